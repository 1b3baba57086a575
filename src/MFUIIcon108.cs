/*
 * Two item icon widgets built on MFUIQualityBox, each loading its own layout in Init and binding
 * named nodes to inherited and own fields. MFUIIcon108 adds a five-slot star strip for equipment
 * items, refreshed in SetItem after the base class has handled the item, plus a count label.
 * MFUIIcon58 adds a count label with setters for text, colour and font size. Both look up the plus
 * overlay through the game's quality config and only ever show it, never hide it.
 */
using CommonUI.Display;
using CommonUI.Editor.UI;
using CommonUI.Layout;

public class MFUIIcon108 : MFUIQualityBox
{
    protected UECanvas cav_tb108108xing;
    protected UELabel lbl_shuliang;
    protected UEImageBox img_tb108108jia;
    /// <summary>
    /// Fixed at five slots, which Init fills from the layout; SetItem lights at most these five.
    /// </summary>
    protected UEImageBox[] stars = new UEImageBox[5];

    public MFUIIcon108()
    { }

    protected override void Init()
    {
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/common/ui_common_tubiao108108.gui.xml") as UERoot;
        mRoot.X = 0;
        mRoot.Y = 0;
        mContainer = mRoot.GetUI("cav_touying108108") as UECanvas;
        mImgShadow = mRoot.GetUI("img_ty108108di") as UEImageBox;
        mImgDisplay = mRoot.GetUI("img_ty108108") as UEImageBox;
        mImgQuality = mRoot.GetUI("img_ty108108kuang") as UEImageBox;
        mImgFlag = mRoot.GetUI("img_ty108108suipian") as UEImageBox;
        cav_tb108108xing = mRoot.GetUI("cav_tb108108xing") as UECanvas;
        stars[0] = mRoot.GetUI("img_xing001") as UEImageBox;
        stars[1] = mRoot.GetUI("img_xing002") as UEImageBox;
        stars[2] = mRoot.GetUI("img_xing003") as UEImageBox;
        stars[3] = mRoot.GetUI("img_xing004") as UEImageBox;
        stars[4] = mRoot.GetUI("img_xing005") as UEImageBox;
        cav_tb108108xing.Enable = false;
        cav_tb108108xing.EnableChildren = false;
        lbl_shuliang = mRoot.GetUI("lbl_shuliang") as UELabel;
        // The count stays blank until Num is set.
        lbl_shuliang.Text = string.Empty;
        img_tb108108jia = mRoot.GetUI("img_ty108108jia") as UEImageBox;
        img_tb108108jia.Visible = false;
    }

    public HeroConfig Hero { get;set;}

    public void SetHeadQualityImg(int qColor, int qualityLevel, int breakLevel)
    {
        Image img = GameConfigManager.Instance.qualityMapConfig.GetPlusImage(qColor, qualityLevel, breakLevel);
        if (img != null)
        {
            img_tb108108jia.Layout.SetImage(img, UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER);
            img_tb108108jia.Visible = true;
        }
    }

    /// <summary>
    /// Declared without override, so a call through an MFUIQualityBox reference runs only the base
    /// version and skips the star strip. The base runs first here so the common visuals are set
    /// before the strip is updated.
    /// </summary>
    public void SetItem(Item obj)
    {
        base.SetItem(obj);
        if (obj is EquipsItemData)
        {
            // Returns after the base update, leaving the strip's visibility and stars as the
            // previous item left them.
            if (((EquipsItemData)obj).equipView == null)
                return;
            cav_tb108108xing.Visible = true;
            Image imgLight = LoaderUtils.LoadImage("/common/", "ui_common_zhuangliangxing");
            Image imgDark = LoaderUtils.LoadImage("/common/", "ui_common_zhuanganxing");
            // All five are reset first so a reused icon never keeps lit stars from a previous
            // item.
            stars[0].SetImage(imgDark);
            stars[1].SetImage(imgDark);
            stars[2].SetImage(imgDark);
            stars[3].SetImage(imgDark);
            stars[4].SetImage(imgDark);
            // The first N slots are lit: star 3 lights slots 0 to 2 and leaves 3 and 4 dark, 7
            // lights all five, and 0 or less lights none.
            int star = ((EquipsItemData)obj).equipView.star;
            if (star > 0)
                stars[0].SetImage(imgLight);
            if (star > 1)
                stars[1].SetImage(imgLight);
            if (star > 2)
                stars[2].SetImage(imgLight);
            if (star > 3)
                stars[3].SetImage(imgLight);
            if (star > 4)
                stars[4].SetImage(imgLight);
        }
        else
            cav_tb108108xing.Visible = false;
    }

    /// <summary>
    /// Concatenating with string.Empty formats the int, so 12 shows as "12".
    /// </summary>
    public int Num { set { lbl_shuliang.Visible = true; lbl_shuliang.Text = string.Empty + value; } }
}

/// <summary>
/// Smaller item icon with no shadow node; its count label is protected so subclasses can reach it.
/// </summary>
public class MFUIIcon58 : MFUIQualityBox
{
    private UEImageBox img_tb5858jia;
    protected UELabel mLblNum;

    public MFUIIcon58()
    { }

    protected override void Init()
    {
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/common/ui_common_tubiao5858.gui.xml") as UERoot;
        mRoot.X = 0;
        mRoot.Y = 0;
        mContainer = mRoot.GetUI("cav_tubiao5858") as UECanvas;
        mImgDisplay = mRoot.GetUI("img_tb5858") as UEImageBox;
        mImgQuality = mRoot.GetUI("img_tb5858kuang") as UEImageBox;
        img_tb5858jia = mRoot.GetUI("img_tb5858jia") as UEImageBox;
        img_tb5858jia.Visible = false;

        mImgFlag = mRoot.GetUI("img_suipian") as UEImageBox;
        img_xuanzhong = mRoot.GetUI("img_tbzhong") as UEImageBox;
        
        mLblNum = mRoot.GetUI("lbl_tbshu") as UELabel;
        mLblNum.Text = string.Empty;
    }

    public HeroConfig Hero { get; set; }

    public void SetHeadQualityImg(int qColor, int qualityLevel, int breakLevel)
    {
        Image img = GameConfigManager.Instance.qualityMapConfig.GetPlusImage(qColor, qualityLevel, breakLevel);
        if (img != null)
        {
            img_tb5858jia.Layout.SetImage(img, UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER);
            img_tb5858jia.Visible = true;
        }
    }

    /// <summary>
    /// Num and NumText write the same label, so whichever is assigned last wins.
    /// </summary>
    public int Num
    {
        set
        {
            mLblNum.Visible = true;
            mLblNum.Text = string.Empty + value;
        }
    }

    public string NumText
    {
        set
        {
            mLblNum.Visible = true;
            mLblNum.Text = value;
        }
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
}
