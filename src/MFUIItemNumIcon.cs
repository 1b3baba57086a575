/*
 * Builds an icon from a different layout that reuses the 88-pixel element names for the portrait,
 * frame and flag but has its own count label. It exposes setters for that label's text, colour and
 * font size.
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
/// 使用ui_lueduo_lueduo_hecheng005.gui.xml
/// </summary>
public class MFUIItemNumIcon:MFUIQualityBox {

    /// <summary>
    /// Count label, named lbl_shuliang in this layout, while the other elements use the 88-pixel
    /// names.
    /// </summary>
    protected UELabel mLblNum;
    protected UEImageBox img_tb8888jia;
    protected UECanvas cav_tb8888xing;

    public MFUIItemNumIcon()
        : base()
    {}
    protected override void Init()
    {
        // The root must come first, because every lookup goes through it; a lookup that fails the
        // as cast leaves its field null.
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/lueduo/ui_lueduo_lueduo_hecheng005.gui.xml") as UERoot;
        mRoot.X = 0;
        mRoot.Y = 0;
        mContainer = mRoot.GetUI("cav_tubiao8888") as UECanvas;
        mImgDisplay = mRoot.GetUI("img_tb8888") as UEImageBox;
        mImgQuality = mRoot.GetUI("img_tb8888kuang") as UEImageBox;
        mImgFlag = mRoot.GetUI("img_tb8888suipian") as UEImageBox;
        mLblNum = mRoot.GetUI("lbl_shuliang") as UELabel;
        mLblNum.Text = string.Empty;
        img_xuanzhong = mRoot.GetUI("img_tb8888zhong") as UEImageBox;
        img_tb8888jia = mRoot.GetUI("img_tb8888jia") as UEImageBox;
        img_tb8888jia.Visible = false;
    }
    public int Num
    {
        set
        {
            // Shows the label for every value, 0 included.
            mLblNum.Visible = true;
            mLblNum.Text = string.Empty + value;
        }
    }
    public string NumText
    {
        set
        {
            // Writes the text unchanged, for callers that format the count themselves.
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

}
