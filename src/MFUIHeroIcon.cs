/*
 * Two hero portrait widgets, each loading its own editor layout in Init and binding named nodes to
 * the display, quality and container fields inherited from MFUIClickableQualityBox. Callers then
 * drive them through write-only properties: assigning Hero on MFUIHeroIcon fans out to StarNum,
 * HeroImageName, Quality and the plus overlay, while MFUIHeroIcon108 only stores the hero. The
 * star row and boss badge are created on demand and added to mRoot, and their setters first remove
 * the node made last time, so repeated assignment does not stack copies. Boss size and position
 * can be set before or after the badge exists, and stored values are reapplied each time the badge
 * is rebuilt.
 */
using CommonUI.Display;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Layout;

/// <summary>
/// Portrait variant that adds a number badge, a plus overlay, a recommendation marker and a head
/// frame to the base quality box.
/// </summary>
public class MFUIHeroIcon : MFUIClickableQualityBox
{
    private MFUIStars mStars;
    private UEImageBox mImgIconBoss;
    /// <summary>
    /// Stays null until SetBossIconSize is called; while null, IsShowBossIcon sizes the badge from
    /// its image.
    /// </summary>
    private Size2D mBossSize;
    /// <summary>
    /// Stays null until SetBossIconPosition is called; while null, IsShowBossIcon uses minus half
    /// the container size.
    /// </summary>
    private Point2D mBossPosition;
    /// <summary>
    /// Kept so that Clone can pass the same image name to the copy.
    /// </summary>
    private string mHeroImageName;
    public UEImageBox mImagePlus;
    private UELabel mLblNum;
    private UEImageBox mImgNumBg;
    private UEImageBox mImgFindTreasure;
    private HeroData mHero;
    private UEImageBox mImgHeadFrame;

    public MFUIHeroIcon()
    { }

    /// <summary>
    /// Only stores the hero; nothing visual is applied until the Hero setter runs.
    /// </summary>
    public MFUIHeroIcon(HeroData hero)
    {
        mHero = hero;
    }

    /// <summary>
    /// Every lookup uses an `as` cast, which yields null if the layout has no node of that name and
    /// type, so the Visible assignments below would throw on a changed layout file.
    /// </summary>
    protected override void Init()
    {
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/common/ui_common_suofang8888.gui.xml") as UERoot;
        mRoot.X = 0;
        mRoot.Y = 0;
        mContainer = mRoot.GetUI("cav_sf8888") as UECanvas;
        mImgShadow = mRoot.GetUI("img_sf8888di") as UEImageBox;
        mImgDisplay = mRoot.GetUI("img_sf8888") as UEImageBox;
        mImgQuality = mRoot.GetUI("img_sf8888kuang") as UEImageBox;
        mImgFlag = mRoot.GetUI("img_sf8888suipian") as UEImageBox;
        mScaleNode = mRoot.GetUI("cav_suofang") as UECanvas;
        mImagePlus = mRoot.GetUI("img_sf8888jia") as UEImageBox;
        img_xuanzhong = mRoot.GetUI("img_sf8888zhong") as UEImageBox;
        mImagePlus.Visible = false;
        mLblNum = mRoot.GetUI("lbl_wj8888dj") as UELabel;
        mImgNumBg = mRoot.GetUI("img_wj8888djdi") as UEImageBox;
        mImgFindTreasure = mRoot.GetUI("img_tuijian") as UEImageBox;
        InitChickScale();
        mImgHeadFrame = mRoot.GetUI("img_touxiangkuang") as UEImageBox;
        // The head frame stays hidden until SetHeadFrame finds an image.
        mImgHeadFrame.Visible = false;
    }

    /// <summary>
    /// Showing the text also reveals its background, and nothing in this class hides them again.
    /// </summary>
    public string NumText
    {
        set
        {
            mImgNumBg.Visible = true;
            mLblNum.Visible = true;
            mLblNum.Text = value;
        }
    }

    /// <summary>
    /// If the config returns no image, the overlay keeps its current state (hidden after Init); the
    /// Hero setter, by contrast, hides it explicitly.
    /// </summary>
    public void SetHeadQualityImg(int qColor, int qualityLevel, int breakLevel)
    {
        Image img = GameConfigManager.Instance.qualityMapConfig.GetPlusImage(qColor, qualityLevel, breakLevel);
        if (img != null)
        {
            mImagePlus.Layout.SetImage(img, UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER);
            mImagePlus.Visible = true;
        }
    }

    /// <summary>
    /// A failed load leaves the frame as it was, so a previously shown frame stays visible.
    /// </summary>
    public void SetHeadFrame(string headFrame)
    {
        Image img = LoaderUtils.LoadImage("/icons/role/head/", headFrame);
        if (img != null)
        {
            mImgHeadFrame.Layout.SetImage(img, UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER);
            mImgHeadFrame.Visible = true;
        }
    }

    /// <summary>
    /// Rebuilds the row on each set. The old row's parent canvas is removed rather than the row
    /// alone, because each row is shown inside its own canvas. A value of 0 or less removes the old
    /// row and adds nothing.
    /// </summary>
    public int StarNum
    {
        set
        {
            if (mStars != null)
            {
                mStars.Parent.RemoveFromParent(true);
            }
            if (value > 0)
            {
                Image img = LoaderUtils.LoadImage("/common/", "ui_guanka_touxiangxing");
                mStars = new MFUIStars(value, value, 1, -5, true);
                mStars.SetStarImages(img);
                UECanvas li = new UECanvas();
                li.setSize(Bounds.width, Bounds.height);
                li.X = -2;
                // The canvas spans the icon's Bounds and is shifted down by the height minus half
                // the row height: Bounds.height 100 and a row 20 high give li.Y = 100 - 10 = 90.
                li.Y = Bounds.height - mStars.Height / 2;
                mRoot.AddChild(li);
                // Centres the row horizontally in the canvas: canvas width 100 and row width 60
                // give X = 20.
                mStars.X = (li.Width - mStars.Width) / 2;
                mStars.ShowAll(li);
            }
        }
    }

    public void SetInactive(bool v)
    {
        mImgDisplay.Disable = v;
    }

    /// <summary>
    /// Offsets are added with +=, so each call shifts the row again. They must be applied after
    /// StarNum, because a new row is positioned afresh and earlier offsets are lost.
    /// </summary>
    public float StarOffsetY
    {
        set { if (mStars != null) mStars.Y += value; }
    }

    public float StarOffsetX
    {
        set { if (mStars != null) mStars.X += value; }
    }

    /// <summary>
    /// Every assignment removes the previous badge first, so false just removes it and true builds
    /// a new one.
    /// </summary>
    public bool IsShowBossIcon
    {
        set
        {
            if (mImgIconBoss != null)
                mImgIconBoss.RemoveFromParent(true);


            if( value )
            {
                Image img = LoaderUtils.LoadImage("/common/", "ui_guanka_boss");
                mImgIconBoss = new UEImageBox();
                if (mBossSize != null)
                {
                    mImgIconBoss.setSize(mBossSize.width, mBossSize.height);
                }
                else
                {
                    mImgIconBoss.setSize(img.Width, img.Height);
                }
                mImgIconBoss.Layout.SetImage(img, UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER);

                if (mBossPosition != null)
                {
                    mImgIconBoss.X = mBossPosition.x;
                    mImgIconBoss.Y = mBossPosition.y;
                }
                else
                {
                    // With no stored position the badge sits at minus half the container size: a
                    // container 80 by 80 gives (-40, -40).
                    mImgIconBoss.X = -mContainer.Width / 2;
                    mImgIconBoss.Y = -mContainer.Height / 2;
                }
                mRoot.AddChild(mImgIconBoss);
            }
        }
    }
    /// <summary>
    /// Stores mQuality so Clone can copy it, then applies the visuals through the inherited
    /// SetQuality.
    /// </summary>
    public com.GardeVan.Protocol.QualityColor Quality
    {
        set
        {
            mQuality = value;
            SetQuality(value);
        }
    }

    public int QualityInt
    {
        set
        {
            // The cast does no range check, so any int becomes a QualityColor value even if no
            // named member matches it.
            com.GardeVan.Protocol.QualityColor quality = (com.GardeVan.Protocol.QualityColor)value;
            Quality = quality;
        }
    }

    public string HeroImageName
    {
        set
        {
            mHeroImageName = value;
            SetImage("/icons/spicon/", value);
        }
    }

    public HeroConfig HeroConfig
    { get; set; }

	public bool IsRecommended
	{
		set
		{ mImgFindTreasure.Visible = value; }
	}

    /// <summary>
    /// Setter order: stars, image, quality frame, then plus overlay.
    /// </summary>
    public HeroData Hero
    {
        get { return mHero; }
        set
        {
            mHero = value;
            StarNum = mHero.heroView.star;
			// The awakened icon is used only when awakenState is 2 and the config's AwakenIcon is
			// non-empty; otherwise the plain icon is used.
			HeroImageName = mHero.heroView.awakenState == 2 && !string.IsNullOrEmpty(mHero.heroConfig.AwakenIcon) ? 
				mHero.heroConfig.AwakenIcon : mHero.heroConfig.icon;
            Quality = (com.GardeVan.Protocol.QualityColor)mHero.heroView.qColor;

            // This is the same lookup as SetHeadQualityImg, but a missing image hides the overlay,
            // so assigning a new hero clears the previous hero's overlay.
            Image img = GameConfigManager.Instance.qualityMapConfig.GetPlusImage(mHero.heroView.qColor, mHero.heroView.qualityLevel, mHero.heroView.breakLevel);
            if (img != null)
            {
                mImagePlus.Layout.SetImage(img, UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER);
                mImagePlus.Visible = true;
            }
            else
            {
                mImagePlus.Visible = false;
            }
        }
    }

    /// <summary>
    /// Sizes are multiplied from their current values, so repeated calls compound (0.5 twice gives
    /// a quarter). The number label and its background move by fixed pixel amounts whatever the
    /// ratio, and those shifts also add up on every call.
    /// </summary>
    public override void SetExpectedScale(float wRatio, float hRatio)
    {
        mImgDisplay.setSize(mImgDisplay.Width * wRatio, mImgDisplay.Height * hRatio);
        mImgQuality.setSize(mImgQuality.Width * wRatio, mImgQuality.Height * hRatio);
        if (mImgShadow != null)
        {
            mImgShadow.setSize(mImgShadow.Width * wRatio, mImgShadow.Height * hRatio);
        }
        if (mImagePlus != null)
        {
            mImagePlus.setSize(mImagePlus.Width * wRatio, mImagePlus.Height * hRatio);
        }
        if (mLblNum != null)
        {
            mLblNum.X += 1;
            mImgNumBg.X += 5;
            mLblNum.Y += 13;
            mImgNumBg.Y += 13;
        }
        mContainer.setSize(mContainer.Width * wRatio, mContainer.Height * hRatio);
    }

    /// <summary>
    /// Stores the size for badges built later and resizes the badge shown now, if there is one.
    /// </summary>
    public void SetBossIconSize(float width, float height)
    {
        mBossSize = new Size2D(width, height);
        if ( mImgIconBoss != null )
            mImgIconBoss.setSize(mBossSize.width, mBossSize.height);
    }

    public void SetBossIconPosition(float x, float y)
    {
        mBossPosition = new Point2D(x, y);
        if (mImgIconBoss != null)
        {
            mImgIconBoss.X = mBossPosition.x;
            mImgIconBoss.Y = mBossPosition.y;
        }
    }

    /// <summary>
    /// Moves the container inside the root and grows the root by the same offset so the shifted
    /// content still fits: a container 80 by 80 with offset (4, 6) gives a root of 84 by 86.
    /// </summary>
    public void SetOffset(float x, float y)
    {
        this.mContainer.X = x;
        this.mContainer.Y = y;
        this.mRoot.setSize(mContainer.Width + x, mContainer.Height + y);
    }

    /// <summary>
    /// Only the hero reference, quality and image name reach the copy, and the constructor just
    /// stores the hero without applying its stars or overlay.
    /// </summary>
    public override CommonUI.Node.DisplayNode Clone()
    {
        return new MFUIHeroIcon(mHero) { Quality = mQuality, HeroImageName = mHeroImageName };
    }
}

/// <summary>
/// Larger portrait variant. Its number label, label background and one extra image are hidden in
/// Init and held only in locals, so this class cannot show them later.
/// </summary>
public class MFUIHeroIcon108 : MFUIClickableQualityBox
{
    private MFUIStars mStars;
    private UEImageBox mImgIconBoss;
    private Size2D mBossSize;
    private Point2D mBossPosition;
    private string mHeroImageName;
    private HeroData mHero;

    public MFUIHeroIcon108()
    { }

    public MFUIHeroIcon108(HeroData hero)
    {
        mHero = hero;
    }

    protected override void Init()
    {
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/common/ui_common_wujiang108108.gui.xml") as UERoot;
        mRoot.X = 0;
        mRoot.Y = 0;
        mContainer = mRoot.GetUI("cav_wujiang108108") as UECanvas;
        mImgShadow = mRoot.GetUI("img_wj108108di") as UEImageBox;
        mImgDisplay = mRoot.GetUI("img_wj108108") as UEImageBox;
        mImgQuality = mRoot.GetUI("img_wj108108kuang") as UEImageBox;

        UEImageBox numBg = mRoot.GetUI("img_wj108108djdi") as UEImageBox;
        UELabel mLblNum = mRoot.GetUI("lbl_wj108108dj") as UELabel;
        UEImageBox img_wj108108jia = mRoot.GetUI("img_wj108108gu") as UEImageBox;
        numBg.Visible = false;
        mLblNum.Visible = false;
        img_wj108108jia.Visible = false;
        InitChickScale();
    }

    public int StarNum
    {
        set
        {
            if (mStars != null)
            {
                mStars.Parent.RemoveFromParent(true);
            }
            if (value > 0)
            {
                Image img = LoaderUtils.LoadImage("/common/", "ui_guanka_touxiangxing");
                mStars = new MFUIStars(value, value, 1, -5, true);
                mStars.SetStarImages(img);
                UECanvas li = new UECanvas();
                li.setSize(Bounds.width, Bounds.height);
                // Same star layout as MFUIHeroIcon, except the canvas is offset 3 to the right
                // instead of 2 to the left.
                li.X = 3;
                li.Y = Bounds.height - mStars.Height / 2;
                mRoot.AddChild(li);
                mStars.X = (li.Width - mStars.Width) / 2;
                mStars.ShowAll(li);
            }
        }
    }

    public void SetInactive(bool v)
    {
        mImgDisplay.Disable = v;
    }

    public float StarOffsetY
    {
        set { if (mStars != null) mStars.Y += value; }
    }

    public float StarOffsetX
    {
        set { if (mStars != null) mStars.X += value; }
    }

    public bool IsShowBossIcon
    {
        set
        {
            if (mImgIconBoss != null)
                mImgIconBoss.RemoveFromParent(true);


            if (value)
            {
                Image img = LoaderUtils.LoadImage("/common/", "ui_guanka_boss");
                mImgIconBoss = new UEImageBox();
                if (mBossSize != null)
                {
                    mImgIconBoss.setSize(mBossSize.width, mBossSize.height);
                }
                else
                {
                    mImgIconBoss.setSize(img.Width, img.Height);
                }
                mImgIconBoss.Layout.SetImage(img, UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER);

                if (mBossPosition != null)
                {
                    mImgIconBoss.X = mBossPosition.x;
                    mImgIconBoss.Y = mBossPosition.y;
                }
                else
                {
                    mImgIconBoss.X = -mContainer.Width / 2;
                    mImgIconBoss.Y = -mContainer.Height / 2;
                }
                mRoot.AddChild(mImgIconBoss);
            }
        }
    }
    public com.GardeVan.Protocol.QualityColor Quality
    {
        set
        {
            mQuality = value;
            SetQuality(value);
        }
    }

    public int QualityInt
    {
        set
        {
            com.GardeVan.Protocol.QualityColor quality = (com.GardeVan.Protocol.QualityColor)value;
            Quality = quality;
        }
    }

    public string HeroImageName
    {
        set
        {
            mHeroImageName = value;
            SetImage("/icons/spicon/", value);
        }
    }

    public HeroData Hero
    {
        get { return mHero; }
        // Unlike MFUIHeroIcon, this setter only stores the hero; stars, image and quality must be
        // set separately.
        set
        {
            mHero = value;
        }
    }

    public void SetBossIconSize(float width, float height)
    {
        mBossSize = new Size2D(width, height);
        if (mImgIconBoss != null)
            mImgIconBoss.setSize(mBossSize.width, mBossSize.height);
    }

    public void SetBossIconPosition(float x, float y)
    {
        mBossPosition = new Point2D(x, y);
        if (mImgIconBoss != null)
        {
            mImgIconBoss.X = mBossPosition.x;
            mImgIconBoss.Y = mBossPosition.y;
        }
    }

    public void SetOffset(float x, float y)
    {
        this.mContainer.X = x;
        this.mContainer.Y = y;
        this.mRoot.setSize(mContainer.Width + x, mContainer.Height + y);
    }

    public override CommonUI.Node.DisplayNode Clone()
    {
        return new MFUIHeroIcon108(mHero) { Quality = mQuality, HeroImageName = mHeroImageName };
    }
}
