/*
 * Builds an 88-pixel item icon from an editor layout file, binding named elements to fields,
 * several of them inherited, in Init before any other member uses them. SetItem passes the item to
 * the base class and then paints a five-star row for equipment that carries an equipView. The
 * other members are direct switches: the count text with its colour and size, a strengthen level
 * panel, a marker image, an equipped image and an optional plus badge from the quality map.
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
/// 游戏常用物品显示图标&使用ui_edit中的ui_common_tubiao8888.gui.xml
/// </summary>
public class MFUIIcon88:MFUIQualityBox {

    /// <summary>
    /// Count label; unlike the 72-pixel icon, both count setters here always show it, even for 0 or
    /// 1.
    /// </summary>
    protected UELabel mLblNum;
    public UEImageBox img_yizhuangbei;

    /// <summary>
    /// Strengthen level panel; Init switches its children off and sets TouchPassHere, and
    /// ShowStrenthLvl and HideStrenthLvl toggle it.
    /// </summary>
    protected UECanvas cav_tb8888di;
    protected UELabel lbl_tb8888dj02;
    protected UEImageBox img_tb8888tx;
    protected UEImageBox img_tb8888jia;
    protected UECanvas cav_tb8888xing;
    protected UEImageBox[] stars = new UEImageBox[5];

    public MFUIIcon88():base()
    {}
    protected override void Init()
    {
        // The root must exist before any lookup; each lookup uses as, so a missing or differently
        // typed element leaves the field null, and the first access to that field throws.
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/common/ui_common_tubiao8888.gui.xml") as UERoot;
        mRoot.X = 0;
        mRoot.Y = 0;
        mContainer = mRoot.GetUI("cav_tubiao8888") as UECanvas;
        mImgDisplay = mRoot.GetUI("img_tb8888") as UEImageBox;
        mImgQuality = mRoot.GetUI("img_tb8888kuang") as UEImageBox;
        mImgFlag = mRoot.GetUI("img_tb8888suipian") as UEImageBox;
        mLblNum = mRoot.GetUI("lbl_tb8888shu") as UELabel;
        mLblNum.Text = string.Empty;
        img_xuanzhong = mRoot.GetUI("img_tb8888zhong") as UEImageBox;
        img_yizhuangbei = mRoot.GetUI("img_yizhuangbei") as UEImageBox;

        cav_tb8888di = mRoot.GetUI("cav_tb8888di") as UECanvas;
        cav_tb8888di.EnableChildren = false;
        cav_tb8888di.TouchPassHere = true;
        lbl_tb8888dj02 = mRoot.GetUI("lbl_tb8888dj02") as UELabel;

        img_tb8888tx = mRoot.GetUI("img_tb8888tx") as UEImageBox;
        cav_tb8888xing = mRoot.GetUI("cav_tb8888xing") as UECanvas;
        stars[0] = mRoot.GetUI("img_xing001") as UEImageBox;
        stars[1] = mRoot.GetUI("img_xing002") as UEImageBox;
        stars[2] = mRoot.GetUI("img_xing003") as UEImageBox;
        stars[3] = mRoot.GetUI("img_xing004") as UEImageBox;
        stars[4] = mRoot.GetUI("img_xing005") as UEImageBox;
        // The star canvas and its children are switched off for Enable; SetItem sets its
        // visibility.
        cav_tb8888xing.Enable = false;
        cav_tb8888xing.EnableChildren = false;
        img_tb8888jia = mRoot.GetUI("img_tb8888jia") as UEImageBox;
        img_tb8888jia.Visible = false;
    }
    public HeroConfig Hero { get; set; }

    public void SetHeadQualityImg(int qColor, int qualityLevel, int breakLevel)
    {
        // No image from the quality map leaves the badge as it was, which is hidden since Init
        // unless an earlier call showed it.
        Image image = GameConfigManager.Instance.qualityMapConfig.GetPlusImage(qColor, qualityLevel, breakLevel);
        if (image != null)
        {
            img_tb8888jia.Layout.SetImage(image, UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 8, null);
            img_tb8888jia.Visible = true;
        }

    }

    public int Num
    {
        set
        {
            // Shows the label for any value, 0 included, and turns the number into text by string
            // concatenation.
            mLblNum.Visible = true;
            mLblNum.Text = string.Empty + value;
        }
    }
    public string NumText
    {
        set
        {
            // Writes the given text as is, for callers that format the count themselves.
            mLblNum.Visible = true;
            mLblNum.Text = value;
        }
    }
    public void HideShadow()
    {
    }
    public uint NumColor
    {
        set
        {
            mLblNum.SetTextColor(value);
        }
    }
    public int NumFontSize
    {
        set
        {
            mLblNum.SetFontSize(value);
        }

    }

    public void hideYinying()
    {

    }

    public void ShowStrenthLvl(int strengthLevel)
    {
        cav_tb8888di.Visible = true;
        // The level text stays in the label after HideStrenthLvl and is replaced only by the next
        // ShowStrenthLvl.
        lbl_tb8888dj02.Text = strengthLevel.ToString();
    }

    public void HideStrenthLvl()
    {
        cav_tb8888di.Visible = false;
    }

    public void SetStrengthIdentify(bool value)
    {
        img_tb8888tx.Visible = value;
    }

    public void setYizhuangbeiShow(bool value)
    {
        img_yizhuangbei.Visible = value;
    }

    /// <summary>
    /// Hides the base SetItem, so calls through the base type skip the stars. Non-equipment items
    /// hide the stars; equipment with no equipView leaves them as they were.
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
            // As in the 72-pixel icon, every slot is reset to XingImg before the first star slots
            // get LvImg: star 2 lights slots 0 and 1, and values above 5 light all five.
            cav_tb8888xing.Visible = true;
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
            cav_tb8888xing.Visible = false;
    }

    /// <summary>
    /// Returns the live array, so a caller that changes its slots affects later SetItem calls.
    /// </summary>
    public UEImageBox[] GetStars()
    {
        return stars;
    }
   

}
