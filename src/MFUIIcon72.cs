/*
 * Builds a 72-pixel item icon from an editor layout file and binds its named elements to fields,
 * some of them inherited, so the rest of the class can drive them. Init must run first, since
 * every setter writes to the elements it looks up. Callers then pass an item to SetItem, which
 * lets the base class draw it and adds a five-star row for equipment. The count, level badge, plus
 * badge and check mark are set through their own properties. SetAllExpectedSize resizes the whole
 * icon relative to the portrait image's current size.
 */
using CommonUI.Gemo;
using CommonUI.Display;
using CommonUI.Action;
using CommonUI.Node;
using CommonUI.Editor;
using CommonUI.Editor.UI;
using CommonUI.UI;
using CommonUI.Layout;
using com.GardeVan.Protocol;

/// <summary>
/// 游戏常用物品显示图标&使用ui_edit中的ui_common_tubiao7272.gui.xml
/// </summary>
public class MFUIIcon72:MFUIQualityBox {

  
    /// <summary>
    /// Count label; the Num setter hides it for values of 1 or less.
    /// </summary>
    public UELabel mLblNum;
    public UEImageBox img_yizhuangbei;
    public UEImageBox img_gou;
    public UECanvas cav_tb7272xing;
    /// <summary>
    /// Plus badge, hidden in Init and shown only when SetHeadQualityImg finds an image;
    /// SetAllExpectedSize scales it separately from the root.
    /// </summary>
    private UEImageBox img_tb7272jia;
    public UEImageBox img_tixing;
    public UECanvas cavLevel;
    private UELabel lblLevel;
    /// <summary>
    /// Five star slots, filled in Init in the order of the element names ending 001 to 005; SetItem
    /// lights them from the left.
    /// </summary>
    protected UEImageBox[] stars = new UEImageBox[5];

    public MFUIIcon72()
        : base()
    {
    	
    }
    protected override void Init()
    {
        // The root must be created first, because every lookup below goes through it; each lookup
        // uses as, so a missing or differently typed element leaves its field null.
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/common/ui_common_tubiao7272.gui.xml") as UERoot;
        mRoot.X = 0;
        mRoot.Y = 0;
        mContainer = mRoot.GetUI("cav_tubiao7272") as UECanvas;
        mImgShadow = mRoot.GetUI("img_tb7272di") as UEImageBox;
        mImgDisplay = mRoot.GetUI("img_tb7272") as UEImageBox;
        mImgQuality = mRoot.GetUI("img_tb7272kuang") as UEImageBox;
        mImgFlag = mRoot.GetUI("img_tb7272suipian") as UEImageBox;
        mLblNum = mRoot.GetUI("lbl_tb7272shu") as UELabel;
        // Clears any text stored in the layout, so the icon shows no count until Num is set.
        mLblNum.Text = string.Empty;
        img_xuanzhong = mRoot.GetUI("img_tb7272zhong") as UEImageBox;
        img_yizhuangbei = mRoot.GetUI("img_yizhuangbei") as UEImageBox;
        img_gou = mRoot.GetUI("img_xuanzhong") as UEImageBox;
        cav_tb7272xing = mRoot.GetUI("cav_tb7272xing") as UECanvas;
        stars[0] = mRoot.GetUI("img_xing001") as UEImageBox;
        stars[1] = mRoot.GetUI("img_xing002") as UEImageBox;
        stars[2] = mRoot.GetUI("img_xing003") as UEImageBox;
        stars[3] = mRoot.GetUI("img_xing004") as UEImageBox;
        stars[4] = mRoot.GetUI("img_xing005") as UEImageBox;
        // The star canvas and its children are switched off for Enable; SetItem sets its
        // visibility later.
        cav_tb7272xing.EnableChildren = false;
        cav_tb7272xing.Enable = false;

        img_tb7272jia = mRoot.GetUI("img_tb7272jia") as UEImageBox;
        img_tb7272jia.Visible = false;
        img_tixing = mRoot.GetUI("img_tixing") as UEImageBox;
        cavLevel = mRoot.GetUI("cav_dengji") as UECanvas;
        lblLevel = mRoot.GetUI("lbl_dengji") as UELabel;



    }
    public HeroConfig Hero { get; set; }

    public void SetHeadQualityImg(int qColor, int qualityLevel, int breakLevel)
    {
        // When the quality map gives no image, nothing changes, so the badge keeps its earlier
        // state: hidden after Init, or an earlier image if one was shown.
        Image image = GameConfigManager.Instance.qualityMapConfig.GetPlusImage(qColor, qualityLevel, breakLevel);
        if (image != null)
        {
            img_tb7272jia.Layout.SetImage(image, UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 8, null);
            img_tb7272jia.Visible = true;
        }

    }

    public int Num
    {
        set
        {

            // The text is written even when the label will be hidden, so it is already current if
            // the label is shown later.
            mLblNum.Text = string.Empty + value;
            // Counts of 1 or less are hidden: 5 shows "5", while 1, 0 and negative values show
            // nothing.
            if (value > 1)
            {
                mLblNum.Visible = true;
            }
            else
            {
                mLblNum.Visible = false;
            }
        }
    }
    public int Level
    {
        set
        {
            // A positive level shows the badge with the number; zero or below hides the whole
            // canvas and leaves the old text in the label.
            if (value > 0)
            {
                cavLevel.Visible = true;
                lblLevel.Text = value + string.Empty;
            }
            else
            {
                cavLevel.Visible = false;
            }
        }
    }

    public bool XuanzhongGouShow
    {
        get { return img_gou.Visible; }
        set { img_gou.Visible = value; }
    }

    public void setYizhuangbeiShow(bool value)
    {
        img_yizhuangbei.Visible = value;
    }

    /// <summary>
    /// Hides the base SetItem rather than overriding it, so callers holding the base type skip the
    /// star logic. Non-equipment items hide the stars; equipment with no equipView leaves them
    /// untouched.
    /// </summary>
    public void SetItem(Item obj)
    {
        base.SetItem(obj);
        if (obj is EquipsItemData)
        {
            if (((EquipsItemData)obj).equipView == null)
            {
                return;
            }
            cav_tb7272xing.Visible = true;
            // Every slot is first set to XingImg, and then the first star slots get LvImg, so a
            // reused icon never keeps lit stars from an earlier item: star 3 lights slots 0 to 2,
            // star 5 or more lights all five, and 0 or less lights none.
            Image LvImg = LoaderUtils.LoadImage("/common/", "ui_common_zhuangliangxing");
            Image XingImg = LoaderUtils.LoadImage("/common/", "ui_common_zhuanganxing");
            stars[0].SetImage(XingImg);
            stars[1].SetImage(XingImg);
            stars[2].SetImage(XingImg);
            stars[3].SetImage(XingImg);
            stars[4].SetImage(XingImg);

            int star = ((EquipsItemData)obj).equipView.star;
            if (star > 0) stars[0].SetImage(LvImg);
            if (star > 1) stars[1].SetImage(LvImg);
            if (star > 2) stars[2].SetImage(LvImg);
            if (star > 3) stars[3].SetImage(LvImg);
            if (star > 4) stars[4].SetImage(LvImg);

        }
        else
            cav_tb7272xing.Visible = false;

    }

    
    public override void SetAllExpectedSize(float width, float height)
    {
        // The scale factors come from the portrait image's current size: a request of 36 by 36
        // against a 72 by 72 image gives 0.5 each way, which halves both the root and the plus
        // badge.
        float ScaleWidth = width / mImgDisplay.Width;
        float ScaleHeight = height / mImgDisplay.Height;
        mRoot.setSize(mRoot.Width * ScaleWidth, mRoot.Height * ScaleHeight);
        SetExpectedScale(ScaleWidth, ScaleHeight);
        img_tb7272jia.setSize(img_tb7272jia.Width * ScaleWidth, img_tb7272jia.Height * ScaleHeight);
    }

    /// <summary>
    /// Returns the array itself rather than a copy, so a caller that replaces a slot changes what
    /// SetItem later paints.
    /// </summary>
    public UEImageBox[] GetStars()
    {
        return stars;
    }
   

}
