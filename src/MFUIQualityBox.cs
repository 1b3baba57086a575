/*
 * Base class for icon boxes that show an item picture inside a quality frame, with an optional
 * shadow, a fragment or soul flag and a selection highlight. The constructor calls the abstract
 * Init, where a subclass builds mRoot from a layout file and looks up its child nodes; the
 * constructor then adds mRoot as a child, and every other member relies on those fields. SetItem
 * chooses the icon, the quality and the flag from the item's config according to its runtime type.
 * SetQuality maps a quality to a frame image through the game config. The sizing helpers scale the
 * parts relative to the display image's current size.
 */
using CommonUI.Display;
using CommonUI.UI;
using UnityEngine;
using com.GardeVan.Protocol;
using CommonUI.Node;
using CommonUI.Gemo;
using CommonUI.Layout;
using CommonUI.Editor.UI;

public abstract class MFUIQualityBox : UICompment {
	protected UERoot mRoot;
	protected UECanvas mContainer;
	
	protected UEImageBox mImgShadow;
	public UEImageBox mImgDisplay;
	public UEImageBox mImgQuality;
	public UEImageBox mImgFlag;
    public UEImageBox img_xuanzhong;
    protected bool mShowShadow = true;
	
	protected QualityColor mQuality;
	
	/// <summary>
	/// Init is dispatched to the subclass from here, so it runs before any subclass constructor
	/// body. It must assign mRoot, because AddChild follows straight after.
	/// </summary>
	internal MFUIQualityBox() : base((UILayout)null) {
		Init();
		AddChild(mRoot);
	}

    /// <summary>
    /// Does nothing if the layout has no selection image.
    /// </summary>
    public void setFocus(bool select) {
        if (select) {
            if (img_xuanzhong != null) {
                img_xuanzhong.Visible = true;
            }
        } else {
            if (img_xuanzhong != null) {
                img_xuanzhong.Visible = false;
            }
        }
    }

    /// <summary>
    /// Sets the pass-through flag on the container, the root and this component together, so a
    /// touch is treated the same at all three levels.
    /// </summary>
    public bool TouchPass {
        set {
            mContainer.TouchPassHere = value;
            mRoot.TouchPassHere = value;
            TouchPassHere = value;
        }
    }

    public override CommonUI.Gemo.Rectangle2D Bounds {
        get { return mRoot.Bounds; }
    }

    /// <summary>
    /// Adds to the root position rather than setting it, so repeated assignments add up; setting 5
    /// twice moves the root by 10.
    /// </summary>
    public float OffsetX {
        set { mRoot.X += value; }
    }

    public float OffsetY {
        set { mRoot.Y += value; }
    }

    public object UserData { get; set; }

    public DisplayNode ClickableNode {
        get { return mContainer; }
    }

    public bool ShowShadow {
        set {
            if (mImgShadow != null) {
                mImgShadow.Visible = value;
            }
        }
    }

    protected abstract void Init();

    public DisplayNode GetUI(string name) {
        return mRoot.GetUI(name);
    }
    /// <summary>
    /// The ratios are relative to the display image's current size. Example: a width of 88 and a
    /// target of 64 give about 0.727. Unlike SetAllExpectedSize, the root keeps its size.
    /// </summary>
    public void SetExpectedSize(float width , float height ){
    	float wRatio = width / mImgDisplay.Width;
    	float hRatio = height / mImgDisplay.Height;
    	SetExpectedScale(wRatio ,hRatio);
    }
    /// <summary>
    /// Also scales the root by the same ratios before scaling the parts.
    /// </summary>
    public virtual void SetAllExpectedSize(float width , float height ){
    	float wRatio = width / mImgDisplay.Width;
    	float hRatio = height / mImgDisplay.Height;
    	mRoot.setSize(mRoot.Width * wRatio, mRoot.Height * hRatio );
    	SetExpectedScale(wRatio ,hRatio);
    }
    /// <summary>
    /// Multiplies the current sizes, so a second call compounds the first. The flag image is not
    /// resized, and the shadow is skipped when the layout has none.
    /// </summary>
    public virtual void SetExpectedScale(float wRatio , float hRatio){
    	mImgDisplay.setSize(mImgDisplay.Width * wRatio,mImgDisplay.Height * hRatio );
    	mImgQuality.setSize(mImgQuality.Width * wRatio,mImgQuality.Height * hRatio );
    	if( mImgShadow != null ){
			mImgShadow.setSize(mImgShadow.Width * wRatio,mImgShadow.Height * hRatio );	
    	}
    	mContainer.setSize(mContainer.Width * wRatio,mContainer.Height * hRatio );
    }
	
	public virtual void SetDisplayImage(Image image) {
		mImgDisplay.Layout.SetImage(image);
	}
	
	/// <summary>
	/// Virtual so that subclasses can change how the frame image is applied.
	/// </summary>
	public virtual void SetQualityImage(Image image) {
		mImgQuality.Layout.SetImage(image, UILayoutStyle.Style.IMAGE_STYLE_H_012, 20);
	}
	
	/// <summary>
	/// Stores the quality first, then looks up its frame image in the quality map config.
	/// </summary>
	public void SetQuality(QualityColor quality) {
        mQuality = quality;
		Image image = GameConfigManager.Instance.qualityMapConfig.GetImageByQuality(quality);
		SetQualityImage(image);
	}

    public void SetQualityInt(int quality) {
        SetQuality((QualityColor) quality);
    }

    /// <summary>
    /// If no image loads, the current display image stays as it was.
    /// </summary>
    public void SetImage(string path, string name) {
        Image image = LoaderUtils.LoadImage(path,name);
        if (image != null) {
            SetDisplayImage(image);
        }
    }

    /// <summary>
    /// Checks the runtime types in order and stops at the first match. A null item logs an error,
    /// while a missing config or an unknown type returns without changing anything. Only props
    /// items and drop items touch the flag, so equips and formation buffs leave whatever flag was
    /// there before.
    /// </summary>
    public void SetItem(Item item) {
        if (item == null) {
            Debuger.LogError("The Item is Not exits . ");
            return;
        }
        if (item is PropsItemData) {
            PropsItemData pd = (PropsItemData) item;
            if (pd.propsConfig == null) {
                return;
            }
            SetImage("/icons/spicon/", pd.propsConfig.Icon);
            SetQuality(pd.propsConfig.qualityColor);
            UpdateFlag(mImgFlag, pd.propsConfig.ItemTypeID);
            return;
        }
        if (item is EquipsItemData) {
            EquipsItemData ed = (EquipsItemData) item;
            if (ed == null || ed.equipsConfig == null) {
                return;
            }
            SetImage("/icons/spicon/", ed.equipsConfig.Icon);
            SetQuality(((EquipsItemData) item).equipsConfig.qualityColor);
            return;
        }

        if (item is FormationBuffItem) {
            FormationBuffItem fd = (FormationBuffItem)item;
            if (fd == null || fd.config == null) {
                return;
            }
            SetImage("/icons/spicon/", ((FormationBuffItem)item).config.icon);
            SetQuality(((FormationBuffItem)item).config.QualityType);
            return;
        }


        if (item is DropItemInfo) {
            DropItemInfo di = item as DropItemInfo;
            if (di == null) {
                return;
            }
            SetImage("/icons/spicon/", di.icon);
            SetQuality(di.quality);
            // The flag is updated only when the drop's item type is 0, using its props type.
            if (di.ItemType == 0) {
                UpdateFlag(mImgFlag, (int)di.PropsType);
            }
            return;
        }  
    }
    public void UpdateFlag(int propsTypeInt) {
        UpdateFlag(mImgFlag, propsTypeInt);
    }
    
    /// <summary>
    /// Static, so it can set any flag image. The flag is hidden first, and only fragment and soul
    /// have a texture name. Other types pass a null name, and the flag becomes visible only if
    /// LoadImage returns an image.
    /// </summary>
    public static void UpdateFlag(UEImageBox mImgFlag ,int propsTypeInt) {
        PropsType pt = (PropsType) propsTypeInt;
        if (mImgFlag != null) {
            mImgFlag.Visible = false;
            string flagTexture = null;
            switch (pt) {
                case PropsType.PROPS_TYPE_FRAGMENT:
                    flagTexture = "ui_common_suipian";
                    break;
                case PropsType.PROPS_TYPE_SOUL:
                    flagTexture = "ui_guanka_jianghun";
                    break;
            }
            Image img = LoaderUtils.LoadImage("/common/", flagTexture);
            if (img != null) {
                mImgFlag.Visible = true;
                mImgFlag.Layout.SetImage(img);
            }
        }
    }

    /// <summary>
    /// Moves the container and resizes the root to the container size plus the offset. Example: a
    /// 88x88 container with an offset of 4 and 4 gives a 92x92 root.
    /// </summary>
    public void SetOffset(float x, float y) {
        mContainer.X += x;
        mContainer.Y += y;
        mRoot.setSize(mContainer.Width + x, mContainer.Height + y);
    }
}
