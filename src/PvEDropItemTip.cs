/*
 * Builds a tip node for a dropped item: it loads the shared tip layout, fills in the name, level,
 * quality-coloured icon and description, and sizes itself to that layout. Both constructors copy
 * their inputs into fields and then call Init, so Init relies on those fields being set just
 * before it runs.
 */
using CommonUI.Action;
using CommonUI.Editor.UI;
using CommonUI.Layout;
using CommonUI.Node;
using CommonUI.UI;
using com.GardeVan.Protocol;
using CommonUI.Display;
using CommonUI.Gemo;

public class PvEDropItemTip : DisplayNode
{
    string name;
    QualityColor color;
    Image img;
    string desc;
    int lv;
    /// <summary>
    /// Takes the name, quality, parsed icon and description from the DropItemInfo. The level is
    /// forced to 0, so Init hides both level labels.
    /// </summary>
    public PvEDropItemTip(DropItemInfo item)
        : base(string.Empty)
    {
        this.name = item.name;
        this.color = item.quality;
        this.img = item.IconParsed;
        this.desc = item.desc;
        lv = 0;
        Init();
    }

    /// <summary>
    /// When lv is omitted it defaults to 0, which hides the level row; any positive value is
    /// displayed.
    /// </summary>
    public PvEDropItemTip(string name, QualityColor color, Image img, string desc, int lv = 0)
        : base(string.Empty)
    {
        this.name = name;
        this.color = color;
        this.img = img;
        this.desc = desc;
        this.lv = lv;

        Init();
    }
    public void Init()
    {
        UERoot root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/common/ui_common_tishixinxi.gui.xml") as UERoot;
        UELabel lblname = root.GetUI("lbl_mingzi") as UELabel;
        lblname.Text = name;
        // The name text takes the RGBA colour mapped from the quality, so the label matches the
        // icon's quality.
        lblname.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(color));

        UELabel lbL1 = root.GetUI("lbl_dengji01") as UELabel;
        UELabel lblLevel = root.GetUI("lbl_dengji02") as UELabel;
        // Only a positive level is shown, so lv 3 displays "3". A level of 0 or below hides both
        // lbl_dengji01 and lbl_dengji02.
        if (lv > 0)
        {
            lblLevel.Text = lv + string.Empty;
        }
        else
        {
            lbL1.Visible = false;
            lblLevel.Visible = false;
        }

        UECanvas canvas = root.GetUI("cav_tubiao") as UECanvas;
        MFUIShadowIcon44 icon = new MFUIShadowIcon44();
        icon.SetQuality(color);
        // With a null image, the icon keeps only the quality set by SetQuality.
        if (img != null)
        {
            icon.SetDisplayImage(img);
        }
        canvas.AddChild(icon);

        UECanvas jiancav = root.GetUI("cav_jianjie") as UECanvas;
        jiancav.TouchPassHere = true;
        UECanvas unclickcav = root.GetUI("cav_beijing") as UECanvas;
        unclickcav.TouchPassHere = true;
        UETextBox txt = jiancav.GetUI("tbx_jianjie") as UETextBox;
        txt.Text = desc + string.Empty;


        AddChild(root);
        // The bounds are copied from the root after it is attached, so the tip's size equals the
        // loaded layout's size.
        Bounds = new Rectangle2D(root.Width, root.Height);
    }
}
