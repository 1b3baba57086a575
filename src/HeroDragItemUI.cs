/*
 * Builds a hero tile from a layout file loaded once in the constructor, then fills it each time
 * Hero is assigned. Each assignment replaces the portrait icon and sets the type image, the name
 * label tinted by quality colour, and a corner badge chosen by the hero's state.
 */
using CommonUI.Display;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Layout;
using CommonUI.Node;

 public class HeroDragItemUI : DisplayNode
{
	private UERoot heroRoot;
	private HeroData hero;
	private MFUIMyHeroIcon heroIcon;
	
	public HeroDragItemUI() : base(string.Empty)
	{
	    heroRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/buzhen/ui_buzhen_buzhenxiangqing_wujiang001.gui.xml") as UERoot;
	    this.AddChild(heroRoot);
	    // Width and Height below read the layout root directly rather than these Bounds.
	    Bounds = heroRoot.Bounds;

	}

    public UETextButton ClickableNode
    {
	    get{return heroRoot.GetUI("btn_wujiang") as UETextButton;}
    }
    
    public HeroData Hero
    {
        get { return hero; } 
        // Every assignment rebuilds the display, even when the same hero is set again.
        set { Show(value);}
    }
    
    public float Width
    {
        get { return heroRoot.Width; }
    }
    
    public float Height
    {
        get { return heroRoot.Height; }
    }
    
    public UECanvas cav_zhezhao
    {
        get{return heroRoot.GetUI("cav_zhezhao") as UECanvas;}
    }
    
    public UECanvas cav_wujiang
    {
        get{return heroRoot.GetUI("cav_wujiang") as UECanvas;}
    }
    
    /// <summary>
    /// Expects a non-null hero, since heroConfig, heroView and Color are read without checks.
    /// </summary>
    private void Show(HeroData hero)
    {
	    this.hero = hero;
        // The earlier icon is detached and disposed first, so repeated assignments do not stack
        // icons in the portrait canvas.
        if(heroIcon != null)
        {
            heroIcon.RemoveFromParent(true);
            heroIcon.Dispose();
            heroIcon = null;
        }
	    heroIcon = new MFUIMyHeroIcon();
	    heroIcon.Hero = hero;
	    UECanvas uc_cav_t = heroRoot.GetUI("cav_touxiang") as UECanvas;
	    uc_cav_t.AddChild(heroIcon);
	    uc_cav_t.EnableChildren = false;
	    uc_cav_t.Enable = false;
	    
	    UEImageBox uc_img_t = heroRoot.GetUI("img_leixing") as UEImageBox;
	    Image image = GameConfigManager.Instance.heroConfig.GetHeroTypeImage(hero.heroConfig.ProfType);
        uc_img_t.Layout.SetImage(image, UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 8, null);
	    
	    UELabel uc_lbl_t = heroRoot.GetUI("lbl_dengji") as UELabel;
        uc_lbl_t.TouchPassHere = true;
        uc_lbl_t.Text=hero.heroView.name;
	    uc_lbl_t.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(hero.Color));
	    
	    UEImageBox uc_dw_j = heroRoot.GetUI("img_jiaobiao") as UEImageBox;
	    // Only InTheSupport and Attendant show a badge, each with its own image; every other state
	    // hides it, so a badge left from a previous hero does not persist.
	    switch (hero.heroView.state)
        {
            case com.GardeVan.Protocol.HeroState.InTheSupport:
                uc_dw_j.Visible = true;
                uc_dw_j.Layout.SetImage(LoaderUtils.LoadImage("/common/", "ui_common_huoban"), UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 8, null);
                break;
            case com.GardeVan.Protocol.HeroState.Attendant:
                uc_dw_j.Visible = true;
                uc_dw_j.Layout.SetImage(LoaderUtils.LoadImage("/common/", "ui_common_suicong"), UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 8, null);
                break;
            default:
                uc_dw_j.Visible = false;
                break;            
        }
    }
    
    public override DisplayNode Clone()
    {
        // Copies only the portrait icon, not this tile; heroIcon stays null until Hero is first
        // assigned.
        return heroIcon.Clone();
    }
}
