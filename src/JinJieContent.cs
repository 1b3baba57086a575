/*
 * Shows a popup that previews raising a hero's quality level by one and sends that request. OnInit
 * runs Init(hero), which loads the hero's level-up list, wires the buttons and calls update to
 * fill the bonuses, requirements and before/after icons from the config for qualityLevel + 1.
 * Confirming calls HeroSession.heroColorUp and, on reply, hides the popup and opens a Lua item
 * display. RefreshHeroview and CloseChestUI each set a flag, and ShowJinjieEffect fires
 * delegateshoweffect and closes only once both are set. OnClose removes the handlers this popup
 * put on shared role-data and session events.
 */
using CommonUI.Display.Text;
using CommonUI.Editor.UI;
using CommonUI.Node;
using com.GardeVan.Protocol;
using CommonUI.UI;
using System;
using System.Collections.Generic;
using CommonUI.Display;
using SLua;

public class JinJieContent : MFUIFormBase
{
    UETextButton btn_guanbi, btn_quedingshengxing, btn_huoqu;
    UEImageBox img_jiangli;
    UETextButton btn_dengji, btn_jinbi, btn_gongxun;
    /// <summary>
    /// Replaced in Init. Its Count is the number of quality steps, so qualityLevel &gt;= Count
    /// means there is no next level; the guard checks use this before indexing the next level's
    /// consume config.
    /// </summary>
    private List<LevelUpConfig> levelUpList = new List<LevelUpConfig>();

    HeroData hero;
    UECanvas alphaBg;
    /// <summary>
    /// Invoked from ShowJinjieEffect with the stored hero's heroView and cleared to null in
    /// CloseJinjie.
    /// </summary>
    public DelegateShowEffect delegateshoweffect;
    public delegate void DelegateShowEffect(HeroView hv);

    HeroInfoUI heroInfoUI;
    long lastJinbi;
    string tipStr;

    public delegate void DelegateGoldChange();

    /// <summary>
    /// Stores the hero being promoted and the owning HeroInfoUI, whose img_zhe node FinishItemShow
    /// and FinishTipShow toggle.
    /// </summary>
    public JinJieContent(HeroData hero, HeroInfoUI heroInfoUI)
    {
        this.IsFullScreen = false;
        this.IsClickClose = true;
        this.hero = hero;
        this.heroInfoUI = heroInfoUI;
    }

    public override void Init()
    {
        AddOpacity();
        // Init(hero) finds every node by name in this layout, so renaming a node in the xml breaks
        // those lookups.
        LoadFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_wujiangjinjie.gui.xml", true);
    }

    protected override void OnInit()
    {
        Init(hero);
    }

    public void Show()
    {
        base.Show(false);

        //  只有底层引导好了，才需要提示，  激活按钮，关闭上层引导
        if (GuideUtil.need_guide("GUIDE_INDEX_HUOQU_GONGXUN"))
        {
            PropsItemData p = GameDataManager.Instance.itemData.GetItemByTemplateId("med3");
            // A missing item counts as zero held.
            int myGongxun = p == null ? 0 : p.itemView.num;

            // The hint for getting more material shows only when the player holds less material
            // than the next level needs. The consume config is only read when a next quality
            // level exists.
            if (hero.heroView.qualityLevel < this.levelUpList.Count &&
                myGongxun < GameConfigManager.Instance.heroConfig.GetLevelUpConsumeConfigByQLevel(hero.heroView.qualityLevel + 1)[0].Advanced)
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "jinjie_huoqu_gongxun", new object[] { root, root });
            }
        }
    }

    //  刷新弹出框
    private void Init(HeroData hero)
    {
        // Must run before update and the guide checks, which compare qualityLevel with this list's
        // Count.
        levelUpList = GameConfigManager.Instance.levelUpConfig.GetLevelUpsByHeroID(hero.heroView.templateId);

        //  初始化按钮
        //  确定升星
        btn_quedingshengxing = root.GetUI("btn_quedingshengxing") as UETextButton;
        btn_quedingshengxing.OnTouchClick = OnTextButtonClick;

        //  关闭
        btn_guanbi = root.GetUI("btn_guanbi") as UETextButton;
        btn_guanbi.OnTouchClick = OnTextButtonClick;

        //  获取道具, 如果不隐藏，点击时需要处理
        btn_huoqu = root.GetUI("btn_huoqu") as UETextButton;

        // Plain assignment replaces any earlier OnJumpToVIP handler; CloseJinjie removes it again
        // with -=.
        GameSession.Instance.OnJumpToVIP = Close;

        btn_dengji = root.GetUI("btn_dengji") as UETextButton;
        btn_dengji.OnTouchClick = OnTextButtonClick;

        btn_jinbi = root.GetUI("btn_jinbi") as UETextButton;
        btn_jinbi.OnTouchClick = OnTextButtonClick;

        btn_gongxun = root.GetUI("btn_gongxun") as UETextButton;
        btn_gongxun.OnTouchClick = OnTextButtonClick;

        UETextBox tipBox = root.GetUI("tbx_jianjie") as UETextBox;
        tipStr = tipBox.Text;
        // Relies on levelUpList and the node lookups above already being done.
        update();


        //  获取品质代表图片
        UEImageBox img_jianglidi = root.GetUI("img_jianglidi") as UEImageBox;
        CommonUI.Display.Image img = null;

        img = GameConfigManager.Instance.qualityMapConfig.GetImageByQuality(com.GardeVan.Protocol.QualityColor.Violet);

        if (GuideUtil.need_guide("GUIDE_INDEX_HERO_QUALITY_UP"))
        {
            int currenthaveqLv = hero.heroView.qualityLevel;
            float fillamount = 0f;
            int myMaterial = 0;
            PropsItemData p = GameDataManager.Instance.itemData.GetItemByTemplateId("med3");
            if (p != null && p.itemView != null)
            {
                myMaterial = p.itemView.num;
            }
            if (this.levelUpList.Count >= currenthaveqLv + 1)
            {
                // Ratio of held material to the next level's Advanced cost, clamped to 0..1. For
                // example, 30 held against 40 needed gives 0.75; 50 held gives 1.25, clamped to 1.
                fillamount = UnityEngine.Mathf.Clamp01((float)myMaterial / GameConfigManager.Instance.heroConfig.GetLevelUpConsumeConfigByQLevel(currenthaveqLv + 1)[0].Advanced);
            }

            // The guide step starts only when every confirm requirement is met: the ratio reached
            // exactly 1, gold covers Spend, the hero level is at least General_Lv, and a next
            // level exists.
            if (fillamount == 1 && currenthaveqLv < this.levelUpList.Count &&
                GameConfigManager.Instance.heroConfig.GetLevelUpConsumeConfigByQLevel(currenthaveqLv + 1)[0].Spend <= GameDataManager.Instance.roleData.roleView.jinbi &&
                GameConfigManager.Instance.heroConfig.GetLevelUpConsumeConfigByQLevel(currenthaveqLv + 1)[0].General_Lv <= hero.heroView.level &&
                this.levelUpList.Count > currenthaveqLv)
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_hero_quality_up", new object[] { root, root, "GUIDE_INDEX_HERO_QUALITY_UP" });
            }
        }
    }

    //  属性描述
    public void update()
    {
        int currenthaveqLv = hero.heroView.qualityLevel;
        // At max quality there is no next-level config, so the panel keeps whatever it showed
        // before.
        if (currenthaveqLv >= this.levelUpList.Count)
        {
            return;
        }
        int myMaterial = 0;
        PropsItemData p = GameDataManager.Instance.itemData.GetItemByTemplateId("med3");
        if (p != null && p.itemView != null)
        {
            myMaterial = p.itemView.num;
        }

        // The bonuses shown belong to the next level (qualityLevel + 1); only the first matching
        // entry is used.
        LevelUpConfig level = GameConfigManager.Instance.levelUpConfig.GetLevelUpsByQLevelHeroID(hero.heroView.templateId, hero.heroView.qualityLevel + 1)[0];

        // Prop1..Prop8 are separate fields, so each i picks its own pair and writes it into
        // tbh_xiaoguo0i. With PropCount 3, boxes 01 to 03 are filled and the rest are left
        // untouched.
        for (int i = 1; i <= level.PropCount; i++)
        {
            UETextBoxHtml u = root.GetUI("tbh_xiaoguo0" + i) as UETextBoxHtml;
            string name = string.Empty;
            string num = string.Empty;

            if (i == 1)
            {
                name = PropertyCompareUtil.Instance.GetShowTextWithName(level.Prop1) + "：";
                num = "+" + PropertyCompareUtil.Instance.GetNumIsPerByName(level.Value1, level.Prop1);
            }
            if (i == 2)
            {
                name = PropertyCompareUtil.Instance.GetShowTextWithName(level.Prop2) + "：";
                num = "+" + PropertyCompareUtil.Instance.GetNumIsPerByName(level.Value2, level.Prop2);
            }
            if (i == 3)
            {
                name = PropertyCompareUtil.Instance.GetShowTextWithName(level.Prop3) + "：";
                num = "+" + PropertyCompareUtil.Instance.GetNumIsPerByName(level.Value3, level.Prop3);
            }
            if (i == 4)
            {
                name = PropertyCompareUtil.Instance.GetShowTextWithName(level.Prop4) + "：";
                num = "+" + PropertyCompareUtil.Instance.GetNumIsPerByName(level.Value4, level.Prop4);
            }
            if (i == 5)
            {
                name = PropertyCompareUtil.Instance.GetShowTextWithName(level.Prop5) + "：";
                num = "+" + PropertyCompareUtil.Instance.GetNumIsPerByName(level.Value5, level.Prop5);
            }
            if (i == 6)
            {
                name = PropertyCompareUtil.Instance.GetShowTextWithName(level.Prop6) + "：";
                num = "+" + PropertyCompareUtil.Instance.GetNumIsPerByName(level.Value6, level.Prop6);
            }
            if (i == 7)
            {
                name = PropertyCompareUtil.Instance.GetShowTextWithName(level.Prop7) + "：";
                num = "+" + PropertyCompareUtil.Instance.GetNumIsPerByName(level.Value7, level.Prop7);
            }
            if (i == 8)
            {
                name = PropertyCompareUtil.Instance.GetShowTextWithName(level.Prop8) + "：";
                num = "+" + PropertyCompareUtil.Instance.GetNumIsPerByName(level.Value8, level.Prop8);
            }
            string text = string.Format(LangManager.GetMsg(LangMsgType.LangMSG_SYSTEM, "state_jinjie_props"), name, num);

            u.RichTextLayer.SetAnchor(RichTextAnchor.taLEFT);
            u.RichTextLayer.SetString(UIUtils.FormatHtmlText(text));
        }

        UETextBoxHtml lvDescUI = root.GetUI("tbh_shuzi10") as UETextBoxHtml;
        // Each requirement line formats colour, held and needed. It uses "ffff0000" while unmet
        // and switches to "ffffffff" once met. For example, level 35 against General_Lv 40 keeps
        // the first colour, and 40 against 40 switches.
        string lvDesc = string.Format(LangManager.GetMsg(LangMsgType.LangMSG_SYSTEM, "state_jinjie_requirement"), "ffff0000", hero.heroView.level, GameConfigManager.Instance.heroConfig.GetLevelUpConsumeConfigByQLevel(currenthaveqLv + 1)[0].General_Lv);
        if (hero.heroView.level >= GameConfigManager.Instance.heroConfig.GetLevelUpConsumeConfigByQLevel(currenthaveqLv + 1)[0].General_Lv)
        {
            lvDesc = string.Format(LangManager.GetMsg(LangMsgType.LangMSG_SYSTEM, "state_jinjie_requirement"), "ffffffff", hero.heroView.level, GameConfigManager.Instance.heroConfig.GetLevelUpConsumeConfigByQLevel(currenthaveqLv + 1)[0].General_Lv);
        }
        lvDescUI.RichTextLayer.SetString(UIUtils.FormatHtmlText(lvDesc));

        UETextBoxHtml goongxunDescUI = root.GetUI("tbh_shuzi7") as UETextBoxHtml;
        // Same rule for material: 30 held against Advanced 40 keeps the unmet colour.
        string goongxunDesc = string.Format(LangManager.GetMsg(LangMsgType.LangMSG_SYSTEM, "state_jinjie_requirement"), "ffff0000", myMaterial, GameConfigManager.Instance.heroConfig.GetLevelUpConsumeConfigByQLevel(currenthaveqLv + 1)[0].Advanced);
        if (myMaterial >= GameConfigManager.Instance.heroConfig.GetLevelUpConsumeConfigByQLevel(currenthaveqLv + 1)[0].Advanced)
        {
            goongxunDesc = string.Format(LangManager.GetMsg(LangMsgType.LangMSG_SYSTEM, "state_jinjie_requirement"), "ffffffff", myMaterial, GameConfigManager.Instance.heroConfig.GetLevelUpConsumeConfigByQLevel(currenthaveqLv + 1)[0].Advanced);
        }
        goongxunDescUI.RichTextLayer.SetString(UIUtils.FormatHtmlText(goongxunDesc));

        UELabel jinbi = root.GetUI("lbl_shuzi8") as UELabel;
        // Shows the gold cost; the colour switches to 0xFF0000FF when roleView.jinbi is below
        // Spend.
        jinbi.Text = GameConfigManager.Instance.heroConfig.GetLevelUpConsumeConfigByQLevel(currenthaveqLv + 1)[0].Spend.ToString();
        if (GameDataManager.Instance.roleData.roleView.jinbi < GameConfigManager.Instance.heroConfig.GetLevelUpConsumeConfigByQLevel(currenthaveqLv + 1)[0].Spend)
        {
            jinbi.SetTextColor(0xFF0000FF);
        }
        else
        {
            jinbi.SetTextColor(0xFFFFFFFF);
        }

        UECanvas icon = root.GetUI("cav_touxiang1") as UECanvas;
        // Clearing first keeps repeated update calls from stacking icons in the canvas.
        icon.RemoveAllChildren(true);
        MFUIMyHeroIcon108 node = new MFUIMyHeroIcon108();
        node.Hero = hero;
        icon.AddChild(node);


        UECanvas jiaCount1 = root.GetUI("cav_touxiang2") as UECanvas;
        jiaCount1.RemoveAllChildren(true);
        MFUIMyHeroIcon108 node1 = new MFUIMyHeroIcon108();

        // The preview is a partial copy holding only config, star, level, colour, qualityLevel and
        // breakLevel. The icon shows the post-step state without touching the real hero.
        HeroData hero1 = new HeroData();
        hero1.heroConfig = hero.heroConfig;
        hero1.heroView = new HeroView();
        hero1.heroView.star = hero.heroView.star;
        hero1.heroView.level = hero.heroView.level;
        string temp = null;
        // The global key is picked by the current colour. When its number equals the next
        // qualityLevel, the preview moves to the next colour. For example, a Blue hero at
        // qualityLevel 4 with G2BLevel "5" previews qColor Blue+1. With no matching key, temp
        // stays null and the colour is kept.
        if (hero.heroView.qColor == (long)com.GardeVan.Protocol.QualityColor.Blue)
        {
            GameConfigManager.Instance.GlobalConfigs.TryGetValue("Hero.Upgrade.G2BLevel", out temp);
        }
        else if (hero.heroView.qColor == (long)com.GardeVan.Protocol.QualityColor.Violet)
        {
            GameConfigManager.Instance.GlobalConfigs.TryGetValue("Hero.Upgrade.B2PLevel", out temp);
        }
        else if (hero.heroView.qColor == (long)com.GardeVan.Protocol.QualityColor.Red)
        {
            GameConfigManager.Instance.GlobalConfigs.TryGetValue("Hero.Upgrade.P2VLevel", out temp);
        }
        try
        {
            if (temp != null && int.Parse(temp) == hero.heroView.qualityLevel + 1)
            {
                hero1.heroView.qColor = hero.heroView.qColor + 1;
            }
            else { hero1.heroView.qColor = hero.heroView.qColor; }
        }
        catch (Exception ex)
        {
            // A non-numeric config value throws in int.Parse; it is only logged, and the preview's
            // qColor stays as constructed.
            Debuger.LogError(ex.ToString());
        }
        hero1.heroView.qualityLevel = hero.heroView.qualityLevel + 1;
        hero1.heroView.breakLevel = hero.heroView.breakLevel;
        node1.Hero = hero1;
        jiaCount1.AddChild(node1);

        UELabel lbl_zhensimayi = root.GetUI("lbl_zhensimayi") as UELabel;
        // Labels read Name+N and Name+(N+1): qualityLevel 3 gives "Name+3" and "Name+4", each
        // tinted by its own colour.
        lbl_zhensimayi.Text = hero.heroConfig.Name + "+" + currenthaveqLv;
        lbl_zhensimayi.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBAInt(hero.heroView.qColor));
        UELabel lbl_shensimayi = root.GetUI("lbl_shensimayi") as UELabel;
        lbl_shensimayi.Text = hero.heroConfig.Name + "+" + (currenthaveqLv + 1);
        lbl_shensimayi.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBAInt(hero1.heroView.qColor));
    }

    public void OnTextButtonClick(DisplayNode s)
    {
        //  确定升星
        if (s == btn_quedingshengxing)
        {
            // At max level only a toast appears and no request is sent.
            if (levelUpList.Count <= hero.heroView.qualityLevel)
            {
                Tip.Toast(LangManager.GetMsg(LangMsgType.LangMSG_SYSTEM, "state_480"));
                return;
            }
            //  结束最后一步引导
            if (GuideUtil.need_guide("GUIDE_INDEX_HERO_QUALITY_UP"))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_HERO_QUALITY_UP") });
            }

            TabUIHeroValue heroValue = Parent as TabUIHeroValue;
            // Assignments rather than += drop the handlers other tabs put on these shared
            // role-data events. While the request is pending, only RefreshHeroview listens on
            // OnCurrentHeroChange.
            GameDataManager.Instance.roleData.OnHeroChange = null;

            //  清除其他Tab页的回调
            GameDataManager.Instance.roleData.OnCurrentHeroChange = new RoleData.DelegateCurrentHeroChange(RefreshHeroview);
            //  品质升级
            HeroSession.heroColorUp(hero.heroView.id, (ItemView[] items) =>
            {
                // Runs on reply with the returned items. It hides root and mask instead of
                // closing, so the popup and its handlers stay alive for RefreshHeroview and
                // CloseChestUI to finish the flow; this is passed to the Lua display.
                if (levelUpList.Count >= hero.heroView.qualityLevel)
                {
                    root.Visible = false;
                    maskLayer.Visible = false;

                    TabUIHeroValue.current_stat = 0;
                    LuaSupport.CallLuaClassStaticMethod("script.common.ChestInfoUI", "ShowItemView", new object[] { LangManager.GetMsg(LangMsgType.LangMSG_SYSTEM, "state_481"), new System.Collections.Generic.List<ItemView>(items), true, true, this, this });
                }
            });
        }
        //  获取道具
        else if (s == img_jiangli)
        {
            //  播放音效
            MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");
            //  显示道具详情
            PropsConfig pc =
                GameConfigManager.Instance.propsConfig.GetPropsTemplateByTemplateId("med3");
            // Details open only if the template exists; the held count comes from GetItemNum.
            if (pc != null)
            {
                int n = GameDataManager.Instance.itemData.GetItemNum("med3");
                new CommonItemInfoUI(pc, n, true).Show();
            }
        }
        //  关闭
        else if (s == btn_guanbi || s == alphaBg)
        {
            // Close leads to OnClose, which unsubscribes the shared handlers.
            Close();
        }
        //  弹出战功提示
        else if (s == btn_gongxun)
        {
            // Any exception from the guide or Lua calls is swallowed. If the Lua Show throws,
            // herodataRecord is not set, since that assignment comes after it.
            try
            {
                //  结束引导
                if (GuideUtil.need_guide("GUIDE_INDEX_HUOQU_GONGXUN"))
                {
                    LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide",
                        new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_HUOQU_GONGXUN") });
                }

                LuaSupport.CallLuaClassMethod("script.common.AcquireFeat", "Show", 1);
                HeroInfoUI.herodataRecord = hero;
            }
            catch (Exception)  { }
        }
        else if (s == btn_dengji)
        {
            LuaSupport.CallLuaClassMethodT("script.State.StateEatPills.SoldierEatUI", "Show", hero, this);
        }
        else if (s == btn_jinbi)
        {
            LuaSupport.CallLuaClassMethodT("script.State.StateMain.GoldExchangeUI", "ShowWithParent", this);
        }
    }

    protected override void OnClose()
    {
        // Order: base close, then handler removal, then disposal.
        base.OnClose();
        CloseJinjie();
        OnDispose();
    }

    public void CloseJinjie()
    {
        delegateshoweffect = null;
        TabUIHeroValue heroValue = Parent as TabUIHeroValue;
        //  清除其他Tab页的回调
        GameDataManager.Instance.roleData.OnCurrentHeroChange -= new RoleData.DelegateCurrentHeroChange(RefreshHeroview);
        GameDataManager.Instance.roleData.OnCurrentHeroChange -= new RoleData.DelegateCurrentHeroChange(ShowJinjieEffect);
        GameSession.Instance.OnJumpToVIP -= Close;

        TabUIHeroValue.current_stat = 0;
    }

    //  显示进阶特效
    public void ShowJinjieEffect(com.GardeVan.Protocol.HeroView hv)
    {
        // Two events must both have happened, in either order: the hero refresh and the chest
        // display closing. Each caller sets its own flag and then calls here, so only the second
        // call passes.
        if (hasCloseChestUI && hasRefresh)
        {
            // Passes the stored hero.heroView, not the hv argument.
            delegateshoweffect(hero.heroView);

            // Unsubscribes before Close so no further hero change re-enters; OnClose's second
            // removal is then a no-op.
            GameDataManager.Instance.roleData.OnCurrentHeroChange -= new RoleData.DelegateCurrentHeroChange(RefreshHeroview);
            GameDataManager.Instance.roleData.OnCurrentHeroChange -= new RoleData.DelegateCurrentHeroChange(ShowJinjieEffect);

            Close();
        }
    }

    bool hasCloseChestUI = false;
    bool hasRefresh = false;
    public void RefreshHeroview(com.GardeVan.Protocol.HeroView hv)
    {
        hasRefresh = true;
        ShowJinjieEffect(hv);
    }

    public void CloseChestUI()
    {
        hasCloseChestUI = true;
        ShowJinjieEffect(hero.heroView);
    }


    public void ShowFlyTxt(List<string> tips, CommonUI.Gemo.Point2D point, int currIndex = 0)
    {
        // One Lua call per tip, all at the same point; the Lua function is fetched again on every
        // iteration.
        for (int i = 0; i < tips.Count; i++)
        {
            LuaFunction ganciLA = XSanguoLuaEngine.Lua.getFunction("BubbleTips.SpecialShowText");
            ganciLA.Call(new object[] { tips[i], 26, point, 0xFF00FF00, this });
        }
    }



    public void FinishItemShow()
    {
        // Uses qualityLevel, not + 1, so it reads the config for the level the hero now holds.
        // Called after the step, it lists the bonuses just gained, as Name+value strings.
        LevelUpConfig level = GameConfigManager.Instance.levelUpConfig.GetLevelUpsByQLevelHeroID(hero.heroView.templateId, hero.heroView.qualityLevel)[0];

        List<string> finishTip = new List<string>();

        for (int i = 1; i <= level.PropCount; i++)
        {
            if (i == 1)
            {
                finishTip.Add(PropertyCompareUtil.Instance.GetShowTextWithName(level.Prop1) + "+" + 
                    PropertyCompareUtil.Instance.GetNumIsPerByName(level.Value1, level.Prop1));
            }
            if (i == 2)
            {
                finishTip.Add(PropertyCompareUtil.Instance.GetShowTextWithName(level.Prop2) + "+" +
                    PropertyCompareUtil.Instance.GetNumIsPerByName(level.Value2, level.Prop2));
            }
            if (i == 3)
            {
                finishTip.Add(PropertyCompareUtil.Instance.GetShowTextWithName(level.Prop3) + "+" +
                    PropertyCompareUtil.Instance.GetNumIsPerByName(level.Value3, level.Prop3));
            }
            if (i == 4)
            {
                finishTip.Add(PropertyCompareUtil.Instance.GetShowTextWithName(level.Prop4) + "+" +
                    PropertyCompareUtil.Instance.GetNumIsPerByName(level.Value4, level.Prop4));
            }
            if (i == 5)
            {
                finishTip.Add(PropertyCompareUtil.Instance.GetShowTextWithName(level.Prop5) + "+" +
                    PropertyCompareUtil.Instance.GetNumIsPerByName(level.Value5, level.Prop5));
            }
            if (i == 6)
            {
                finishTip.Add(PropertyCompareUtil.Instance.GetShowTextWithName(level.Prop6) + "+" +
                    PropertyCompareUtil.Instance.GetNumIsPerByName(level.Value6, level.Prop6));
            }
            if (i == 7)
            {
                finishTip.Add(PropertyCompareUtil.Instance.GetShowTextWithName(level.Prop7) + "+" +
                     PropertyCompareUtil.Instance.GetNumIsPerByName(level.Value7, level.Prop7));
            }
            if (i == 8)
            {
                finishTip.Add(PropertyCompareUtil.Instance.GetShowTextWithName(level.Prop8) + "+" +
                    PropertyCompareUtil.Instance.GetNumIsPerByName(level.Value8, level.Prop8));
            }
        }

        // img_zhe on the owning HeroInfoUI stays visible until FinishTipShow hides it.
        heroInfoUI.root.GetUI("img_zhe").Visible = true;
        ShowFlyTxt(finishTip, new CommonUI.Gemo.Point2D(500, 400));
    }

    public void FinishTipShow()
    {
        heroInfoUI.root.GetUI("img_zhe").Visible = false;
    }
}
