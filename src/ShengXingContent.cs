/*
 * A popup for raising a hero's star level. It shows the current and next star rows, the
 * numJianghun count against the required StarUp, the Spend cost against the role's jinbi, and
 * three comma-separated config values for the current and next star. Init loads the XML layout;
 * OnInit then wires the buttons, copies the star-up config, fills every widget through update, may
 * start the Lua guide, and snapshots jinbi. The confirm button sends HeroSession.heroStarUp, and
 * its callback hides the form. Both that path and closing reset TabUIHeroValue.current_stat to 0.
 */
using System;
using System.Collections.Generic;
using CommonUI.Editor.UI;
using CommonUI.Display;
using CommonUI.Node;
using CommonUI.UI;
using XSanGo.Lang;
using UnityEngine;

public class ShengXingContent : MFUIFormBase
{
    /// <summary>
    /// Root of the loaded layout; every widget lookup in this class goes through it, so it must be
    /// set before update or OnGoldChange runs.
    /// </summary>
    private UERoot mRoot;
    private UETextButton btn_guanbi;
    private UETextButton btn_quedingshengxing;
    private HeroData hero;
    private TabUIHeroValue tabUIHeroValue;
    private UECanvas alphaBg;
    /// <summary>
    /// jinbi as it stood at the end of Init; OnGoldChange compares against it and never updates it.
    /// </summary>
    private long lastJinbi;
    private int numJianghun;
    /// <summary>
    /// Filled once from roleConfig.starupConfig; its Count is used as the highest star the confirm
    /// button will request.
    /// </summary>
    private List<StarUpConfig> starUpList = new List<StarUpConfig>();

    public ShengXingContent(TabUIHeroValue tabUIHeroValue, HeroData heroData,int numJianghun) : base()
    {
        this.IsFullScreen = false;
        // Clicking outside closes the popup.
        this.IsClickClose = true;
        this.hero = heroData;
        this.tabUIHeroValue = tabUIHeroValue;
        this.numJianghun = numJianghun;
    }

    public override void Init()
    {
        // The opacity layer is added before the layout is loaded.
        AddOpacity();
        base.LoadFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_wujiangshengxing.gui.xml", true);
    }

    protected override void OnInit()
    {
        Init(hero);      
    }

    private void Init(HeroData hero )
    {
        mRoot = root as UERoot;

        // Every entry is copied, so a second Init call would append duplicates.
        IEnumerable<StarUpConfig> s = GameConfigManager.Instance.roleConfig.starupConfig; ;

        foreach(StarUpConfig c in s)
        {
            starUpList.Add(c);
        }
        btn_quedingshengxing = mRoot.GetUI("btn_quedingshengxing") as UETextButton;
        btn_quedingshengxing.OnTouchClick = this.OnTextButtonClick;
        btn_guanbi = mRoot.GetUI("btn_guanbi") as UETextButton;
        btn_guanbi.OnTouchClick = this.OnTextButtonClick;

        // Assignment replaces any handler already on OnJumpToVIP; CloseStarup removes Close again.
        GameSession.Instance.OnJumpToVIP = Close;

        // Widgets are filled only after the buttons are wired, and before the guide starts so it
        // sees populated labels.
        update();

        if (GuideUtil.need_guide("GUIDE_INDEX_HERO_STAR") && tabUIHeroValue.canShengxing())
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_hero_star_up", root, root, "GUIDE_INDEX_HERO_STAR");
        }

        lastJinbi = GameDataManager.Instance.roleData.roleView.jinbi;
    }

    public void update()
    {
        // Images 1-5 show the current star and 6-10 the next star, each as a count within its
        // block of five.
        for (int i = 1; i <= 10; ++i)
        {
            var ui = mRoot.GetUI("img_xingxing" + i) as UEImageBox;
            ui.Visible = false;
            Image img = LoaderUtils.LoadImage("/common/", "ui_guanka_xing001");
            if (i <= 5)
            {
                // star % 5 with 0 mapped to 5 gives a fill of 1..5. For star 7, index is 2, so 5 -
                // i < 2 lights only images 4 and 5, filling the left row from the right.
                int index = hero.heroView.star % 5 == 0 ? 5 : hero.heroView.star % 5;
                if (5 - i < index)
                {
                    ui.Visible = true;
                }
                else
                {
                    ui.Visible = false;
                }
                // Stars 1-5, 6-10 and 11-15 each pick their own image; outside these ranges the
                // image loaded before the if is kept.
                if (1 <= hero.heroView.star && hero.heroView.star <= 5)
                {
                    img = LoaderUtils.LoadImage("/common/", "ui_guanka_xing001");
                }
                else if (6 <= hero.heroView.star && hero.heroView.star <= 10)
                {
                    img = LoaderUtils.LoadImage("/common/", "ui_guanka_yue001");
                }
                else if (11 <= hero.heroView.star && hero.heroView.star <= 15)
                {
                    img = LoaderUtils.LoadImage("/common/", "ui_guanka_ri001");
                }
            }
            else
            {
                // The same count for star + 1, but filled from the left: for star 7, index is 3,
                // so i < 9 lights images 6, 7 and 8.
                int index = (hero.heroView.star + 1) % 5 == 0 ? 5 : (hero.heroView.star + 1) % 5;
                if (i < index + 6)
                {
                    ui.Visible = true;
                }
                else
                {
                    ui.Visible = false;
                }
                if (1 <= hero.heroView.star + 1 && hero.heroView.star + 1 <= 5)
                {
                    img = LoaderUtils.LoadImage("/common/", "ui_guanka_xing001");
                }
                else if (6 <= hero.heroView.star + 1 && hero.heroView.star + 1 <= 10)
                {
                    img = LoaderUtils.LoadImage("/common/", "ui_guanka_yue001");
                }
                else if (11 <= hero.heroView.star + 1 && hero.heroView.star + 1 <= 15)
                {
                    img = LoaderUtils.LoadImage("/common/", "ui_guanka_ri001");
                }
            }
            ui.SetImage(img);
        }

        UELabel lbl_wenzi2 = mRoot.GetUI("lbl_wenzi2") as UELabel;
        lbl_wenzi2.Text = hero.heroView.name;
        lbl_wenzi2.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBAInt(hero.heroView.qColor));

        UELabel lbl_shuzi7 = mRoot.GetUI("lbl_shuzi7") as UELabel;
        // QueryStarUpsByQColor is indexed by the current star, so that list needs an entry at
        // index star, or the indexer fails.
        lbl_shuzi7.Text = numJianghun + "/" + GameConfigManager.Instance.heroConfig.QueryStarUpsByQColor(hero.heroConfig.QColor)[(int)hero.heroView.star].StarUp.ToString();
        // The requirement is met when numJianghun is at least StarUp: white text, otherwise red.
        if (numJianghun >= GameConfigManager.Instance.heroConfig.QueryStarUpsByQColor(hero.heroConfig.QColor)[(int)hero.heroView.star].StarUp)
        {
            lbl_shuzi7.SetTextColor( UIUtils.ParseColorRGBAFromHtml("#ffffff"));
        }
        else
        {
            lbl_shuzi7.SetTextColor( UIUtils.ParseColorRGBAFromHtml("#fe0000"));
        }
        UELabel lbl_shuzi8 = mRoot.GetUI("lbl_shuzi8") as UELabel;
        lbl_shuzi8.Text = GameConfigManager.Instance.heroConfig.QueryStarUpsByQColor(hero.heroConfig.QColor)[(int)hero.heroView.star].Spend.ToString();
        RoleData roleData = GameDataManager.Instance.roleData;
        // Only the short case sets a color here; otherwise the label keeps whatever color it
        // already has until OnGoldChange sets one.
        if (GameConfigManager.Instance.heroConfig.QueryStarUpsByQColor(hero.heroConfig.QColor)[(int)hero.heroView.star].Spend > GameDataManager.Instance.roleData.roleView.jinbi)
        {
            lbl_shuzi8.SetTextColor(0xFF0000FF);
        }
        string[] starNum;
        string[] newStarNum;
        // Stars 1-14 pair StarN with StarN+1. Any other value, including 0 and anything above 14,
        // shows Star15 on both sides.
        switch (hero.heroView.star)
        {
            case 1:
                starNum = hero.heroConfig.Star1.Split(',');
                newStarNum = hero.heroConfig.Star2.Split(',');
                break;
            case 2:
                starNum = hero.heroConfig.Star2.Split(',');
                newStarNum = hero.heroConfig.Star3.Split(',');
                break;
            case 3:
                starNum = hero.heroConfig.Star3.Split(',');
                newStarNum = hero.heroConfig.Star4.Split(',');
                break;
            case 4:
                starNum = hero.heroConfig.Star4.Split(',');
                newStarNum = hero.heroConfig.Star5.Split(',');
                break;
            case 5:
                starNum = hero.heroConfig.Star5.Split(',');
                newStarNum = hero.heroConfig.Star6.Split(',');
                break;
            case 6:
                starNum = hero.heroConfig.Star6.Split(',');
                newStarNum = hero.heroConfig.Star7.Split(',');
                break;
            case 7:
                starNum = hero.heroConfig.Star7.Split(',');
                newStarNum = hero.heroConfig.Star8.Split(',');
                break;
            case 8:
                starNum = hero.heroConfig.Star8.Split(',');
                newStarNum = hero.heroConfig.Star9.Split(',');
                break;
            case 9:
                starNum = hero.heroConfig.Star9.Split(',');
                newStarNum = hero.heroConfig.Star10.Split(',');
                break;
            case 10:
                starNum = hero.heroConfig.Star10.Split(',');
                newStarNum = hero.heroConfig.Star11.Split(',');
                break;
            case 11:
                starNum = hero.heroConfig.Star11.Split(',');
                newStarNum = hero.heroConfig.Star12.Split(',');
                break;
            case 12:
                starNum = hero.heroConfig.Star12.Split(',');
                newStarNum = hero.heroConfig.Star13.Split(',');
                break;
            case 13:
                starNum = hero.heroConfig.Star13.Split(',');
                newStarNum = hero.heroConfig.Star14.Split(',');
                break;
            case 14:
                starNum = hero.heroConfig.Star14.Split(',');
                newStarNum = hero.heroConfig.Star15.Split(',');
                break;
            default:
                starNum = hero.heroConfig.Star15.Split(',');
                newStarNum = hero.heroConfig.Star15.Split(',');
                break;
        }
        // Each split must give at least three parts, or the indexing below throws.
        UELabel lbl_shuzi1 = mRoot.GetUI("lbl_shuzi1") as UELabel;
        lbl_shuzi1.Text = starNum[0];
        UELabel lbl_shuzi3 = mRoot.GetUI("lbl_shuzi3") as UELabel;
        lbl_shuzi3.Text = starNum[1];
        UELabel lbl_shuzi5 = mRoot.GetUI("lbl_shuzi5") as UELabel;
        lbl_shuzi5.Text = starNum[2];

        UELabel lbl_shuzi2 = mRoot.GetUI("lbl_shuzi2") as UELabel;
        lbl_shuzi2.Text = newStarNum[0];
        UELabel lbl_shuzi4 = mRoot.GetUI("lbl_shuzi4") as UELabel;
        lbl_shuzi4.Text = newStarNum[1];
        UELabel lbl_shuzi6 = mRoot.GetUI("lbl_shuzi6") as UELabel;
        lbl_shuzi6.Text = newStarNum[2];
    }

    public void OnTextButtonClick(DisplayNode s)
    {
        if (s == btn_quedingshengxing)
        {
            if (GuideUtil.need_guide("GUIDE_INDEX_HERO_STAR"))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_HERO_STAR"));
            }

            // At or past the top star no request is sent: a toast shows, the form detaches from
            // its parent, and the state resets.
            if (hero.heroView.star >= starUpList.Count)
            {
                Tip.Toast(LangManager.GetMsg(LangMsgType.BUTTON_TMSG, "state_482"));
                base.RemoveFromParent(false);
                TabUIHeroValue.current_stat = 0;
                return;
            }

            // Props are saved before the request so the tab holds the pre-upgrade values.
            tabUIHeroValue.previousPropValues = tabUIHeroValue.getCurrentProp();
            GameDataManager.Instance.roleData.OnHeroChange = null;
            // Captured before the request so the callback passes the old star to showStatUpEffect
            // even after the hero's star changes.
            int starNum = hero.heroView.star;
            HeroSession.heroStarUp(hero.heroView.id, delegate ()
            {
                tabUIHeroValue.btn_shengxingzi.Enable = false;
                tabUIHeroValue.showStatUpEffect(starNum);
                // The form is hidden rather than closed, so OnClose and its unsubscribe do not run
                // on this path.
                if (hero.heroView.star <= starUpList.Count)
                {
                    root.Visible = false;
                    maskLayer.Visible = false;
                    TabUIHeroValue.current_stat = 0;
                }
            });
        }
        else if (s == btn_guanbi || s == alphaBg)
        {
            this.Close();
        }
    }

    /// <summary>
    /// Order matters: base close first, then the star-up cleanup, then disposal.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        CloseStarup();
        OnDispose();
    }

    public void CloseStarup()
    {
        // Undoes the subscription made in Init so a later VIP jump does not call Close on this
        // form.
        GameSession.Instance.OnJumpToVIP -= Close;
        TabUIHeroValue.current_stat = 0;

        TabUIHeroValue tabUIHeroValue = base.Parent as TabUIHeroValue;
    }

    public void OnGoldChange()
    {
        int i = (int)hero.Color;
        // Only a rise above the Init snapshot triggers a refresh. The cost label is then recolored
        // both ways, unlike update, which colors only the short case.
        if (GameDataManager.Instance.roleData.roleView.jinbi - lastJinbi > 0)
        {
            UELabel lbl_shuzi8 = mRoot.GetUI("lbl_shuzi8") as UELabel;
            lbl_shuzi8.Text = GameConfigManager.Instance.heroConfig.QueryStarUpsByQColor(hero.heroConfig.QColor)[(int)hero.heroView.star].Spend.ToString();
            RoleData roleData = GameDataManager.Instance.roleData;
            if (roleData.roleView.jinbi < GameConfigManager.Instance.heroConfig.QueryStarUpsByQColor(hero.heroConfig.QColor)[(int)hero.heroView.star].Spend)
            {
                lbl_shuzi8.SetTextColor(0xFF0000FF);
            }
            else
            {
                lbl_shuzi8.SetTextColor(0xFFFFFFFF);
            }
        }
    }

}
