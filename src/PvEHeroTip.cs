/*
 * Builds the same tip layout as PvEDropItemTip, but for an EnemyHero, reading the name, colour,
 * level, icon and description from hero.config. The constructor runs Init once. Unlike the item
 * tip, the level label is always filled, and lbl_dengji01 keeps whatever the layout gives it.
 */
using CommonUI.Action;
using CommonUI.Editor.UI;
using CommonUI.Layout;
using CommonUI.Node;
using CommonUI.UI;
using com.GardeVan.Protocol;
using CommonUI.Gemo;

public class PvEHeroTip:DisplayNode
{
    public PvEHeroTip(EnemyHero hero)
        : base(string.Empty)
    {
        Init(hero);
    }
    public void Init(EnemyHero hero)
    {
        UERoot root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/common/ui_common_tishixinxi.gui.xml") as UERoot;
        UELabel lblname = root.GetUI("lbl_mingzi") as UELabel;
        lblname.Text = hero.config.Name;
        // A positive QLevel is appended to the name, so Name "X" with QLevel 2 becomes "X+2"; a
        // QLevel of 0 or below leaves the plain name.
        if (hero.config.QLevel > 0)
        {
            lblname.Text = hero.config.Name + "+" + hero.config.QLevel;
        }
        // Color is an int in the config: it is cast to QualityColor for the text colour and passed
        // as an int to SetQualityInt and SetJiaImage.
        lblname.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA((QualityColor)hero.config.Color));
        UELabel lblLevel = root.GetUI("lbl_dengji02") as UELabel;
        lblLevel.Text = hero.config.LV + string.Empty;
        UECanvas canvas = root.GetUI("cav_tubiao") as UECanvas;
        MFUIShadowIcon44 icon = new MFUIShadowIcon44();
        icon.SetQualityInt(hero.config.Color);
        icon.SetJiaImage(hero.config.Color, hero.config.QLevel, 0);
        icon.SetImage("/icons/spicon/", hero.config.icon);
        canvas.AddChild(icon);
        UECanvas jiancav = root.GetUI("cav_jianjie") as UECanvas;
        jiancav.TouchPassHere = true;
        UECanvas unclickcav = root.GetUI("cav_beijing") as UECanvas;
        unclickcav.TouchPassHere = true;
        UETextBox txt = jiancav.GetUI("tbx_jianjie") as UETextBox;
        txt.Text = hero.config.Depict;

        AddChild(root);
        // The size is taken after root is attached, so the node's bounds equal the layout's.
        Bounds = new Rectangle2D(root.Width, root.Height);
    }
}
