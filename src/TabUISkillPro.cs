/*
 * Builds a hero skill tab: it loads a layout file, binds its widgets by id, and shows one hero's
 * card, level gauge, texts, special-skill block and a scrolling skill list, with arrows to step
 * through the parent's hero list. Skill-point data arrives in a chain: ReqSkillGlobalView caches
 * the recovery interval and point cap in shared role data, then ReqHeroSkillView loads or
 * refreshes skill data, wraps it in a HeroSkillData and calls UpdateUIFromServer. Update then
 * counts the recovery timer down once per accumulated second and adds points locally. Buying
 * points passes several config and limit checks before a confirm dialog and a server refetch. Init
 * subscribes to role-data events that Close removes. SkillTip is a separate node that puts HTML
 * text on a nine-sliced background.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CommonUI;
using CommonUI.UI;
using CommonUI.Gemo;
using CommonUI.Display;
using CommonUI.Action;
using CommonUI.Editor.UI;
using CommonUI.Node;

/// <summary>
/// Panel node for one hero's skill tab; it keeps the skill-point count and recovery countdown next
/// to its widgets and passes itself to the skill item adapter.
/// </summary>
public class TabUISkillPro : DisplayNode
{
    /// <summary>
    /// Row height for each skill entry; the scroll pane's content height is this times the skill
    /// count, e.g. 5 skills give 500.
    /// </summary>
    private const int SKILL_LIST_HEIGHT = 100;
    public UERoot mRoot;
    private UELabel lblSkillPoint, lblCDTime;
    private UEImageBox mNavLastPage, mNavNextPage;
    private UELabel lblName;
    private UECanvas cardContainer;
    private UELabel lblFight;
    private UEGauge guageExp;
    private UECanvas cavExp, cavSoloSkill;
    private UETextBox tbxHeroDesc, tbxHeroSay, txtSoloDesc;
    /// <summary>
    /// Rebuilt on each ShowHero; the previous card is removed from its parent first.
    /// </summary>
    private MFUIHeroCard card;
    public UEScrollPan mListContainer;
    public UECanvas mListCav;
    private UETextButton btnBuy;
    private UETextButton btn_help;

    private UECanvas cav_beijing;

    private HeroData mHero;
    private int mMaxSkillPoint;
    private int mSkillPoint;
    /// <summary>
    /// Seconds left until the next point; a negative value hides the timer label and stops Update
    /// from counting.
    /// </summary>
    private int mCDTimeSecs;
    /// <summary>
    /// Default interval used until UpdateUIFromServer copies the server value in.
    /// </summary>
    private int mCDMaxTimeSecs = 60;
    /// <summary>
    /// Value of totalDeltaTime at the last timer tick; the gap between the two decides when a full
    /// second has passed.
    /// </summary>
    private float lastDeltaTime;
    private float totalDeltaTime;
    /// <summary>
    /// Null until server data arrives; ShowBuyDialog returns early while it is null.
    /// </summary>
    public HeroSkillData mHeroSkillPoint;
    private MFUIVList<SkillConfig> mUISkillList;

    /// <summary>
    /// When true, the timer label stays hidden, the buy button is disabled, the guide hook is
    /// skipped and the flag is handed to the item adapter.
    /// </summary>
    private bool isAtlas;

    public TabUISkillPro(HeroData hero) : base(string.Empty)
    {
        // Init runs before the request so the widgets exist when the server callbacks call
        // UpdateUIFromServer; with no parent set, UpdateNav hides both arrows.
        mHero = hero;
        Init();

        // 请求服务器获取数据
        ReqSkillGlobalView();
    }

    public TabUISkillPro(HeroData hero, HeroInfoUI parentUI ,bool isAtlas) : base(string.Empty)
    {
        // ParentUI and isAtlas are set before Init because Init reads both, through
        // ShowHero/UpdateNav and the item adapter.
        mHero = hero;
        this.ParentUI = parentUI;
        this.isAtlas = isAtlas;
        Init();

        // 请求服务器获取数据
        ReqSkillGlobalView();

        // [guide]
        if(GuideUtil.need_guide("GUIDE_INDEX_HERO_SKILL") && !this.isAtlas)
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_hero_add_skill", ParentUI.root, ParentUI.root);
        } 
    }

    public HeroInfoUI ParentUI
    {
        get;
        set;
    }

    /// <summary>
    /// The first call stores the server's recovery seconds and the VIP config's point cap in
    /// roleData.skillPointConfig; later calls reuse that cache. Both paths end in ReqHeroSkillView,
    /// so UpdateUIFromServer only runs once config and skill data both exist.
    /// </summary>
    public void ReqSkillGlobalView()
    {
        if (GameDataManager.Instance.roleData.skillPointConfig == null)
        {
            HeroSession.getSkillPointInterval(getHeroSkillPointTime =>
                {
                    VipConfig vipConfig = VipConfig.GetVipConfig(GameDataManager.Instance.roleData.roleView.vip);
                    GameDataManager.Instance.roleData.skillPointConfig = new HeroSkillPointConfig();
                    GameDataManager.Instance.roleData.skillPointConfig.cdSeconds = getHeroSkillPointTime;
                    GameDataManager.Instance.roleData.skillPointConfig.maxPoint = vipConfig.SkillLimit;
                    ReqHeroSkillView();
                });
        }
        else
        {
			ReqHeroSkillView(); 
        }
    }

    private void ReqHeroSkillView()
    {
        // Cached skill data is refreshed locally instead of fetched; either way a new
        // HeroSkillData wraps it before the UI is updated.
        if (GameDataManager.Instance.roleData.skillData == null)
        {
            HeroSession.getHeroSkillView(view =>
                {
                    GameDataManager.Instance.roleData.InitSkillData(view);
                    mHeroSkillPoint = new HeroSkillData(GameDataManager.Instance.roleData.skillData);
                    UpdateUIFromServer();
                });
        }
        else
        {
            GameDataManager.Instance.roleData.RefreshSkillData();
            mHeroSkillPoint = new HeroSkillData(GameDataManager.Instance.roleData.skillData);
            UpdateUIFromServer();
        }
    }

    /// <summary>
    /// Copies cap, interval, point count and remaining seconds into fields, then runs UpdateCDTime
    /// at once, which itself takes one second off the count and sets the label; finally resets the
    /// list to the current hero's skills so the rows pick up the new data.
    /// </summary>
    public void UpdateUIFromServer()
    {
        mMaxSkillPoint = GameDataManager.Instance.roleData.skillPointConfig.maxPoint;
        mCDMaxTimeSecs = GameDataManager.Instance.roleData.skillPointConfig.cdSeconds;
        mSkillPoint = mHeroSkillPoint.SkillPoint;
        mCDTimeSecs = mHeroSkillPoint.LeftTimeSecsNow;
        lblSkillPoint.Text = string.Format("{0}", mSkillPoint);
        UpdateCDTime();

        if(mUISkillList != null)
        {
            mUISkillList.ResetData(mHero.heroConfig.SkillParsed);
        }
    }

    /// <summary>
    /// Same field and label refresh as UpdateUIFromServer but keeps the existing skill list rows.
    /// </summary>
    public void UpdateUIFromServerNoRefresh()
    {
        mMaxSkillPoint = GameDataManager.Instance.roleData.skillPointConfig.maxPoint;
        mCDMaxTimeSecs = GameDataManager.Instance.roleData.skillPointConfig.cdSeconds;
        mSkillPoint = mHeroSkillPoint.SkillPoint;
        mCDTimeSecs = mHeroSkillPoint.LeftTimeSecsNow;
        lblSkillPoint.Text = string.Format("{0}", mSkillPoint);
        UpdateCDTime();
    }

    /// <summary>
    /// Sets only the count and its label; the timer and cap are untouched.
    /// </summary>
    public void UpdateSkillPoint(int skillPoint)
    {
        mSkillPoint = skillPoint;
        lblSkillPoint.Text = string.Format("{0}", mSkillPoint);
    }

    #region 主逻辑
    /// <summary>
    /// Linear search by config ID; returns -1 when the list is null, empty or lacks the hero, and
    /// the first match wins.
    /// </summary>
    private int GetCurrHeroIndex()
    {
        if (ParentUI.heroList == null || ParentUI.heroList.Count <= 0)
        {
            return -1;
        }

        int result = -1;
        for (int i = 0; i < ParentUI.heroList.Count; i++)
        {
            if (mHero.heroConfig.ID == ParentUI.heroList[i].heroConfig.ID)
            {
                result = i;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// With 3 heroes, index 0 shows only the next arrow, index 2 only the previous arrow, and index
    /// 1 both; no parent, a single hero or an unknown hero hides both.
    /// </summary>
    private void UpdateNav()
    {
        int idx = ParentUI != null ? GetCurrHeroIndex() : -1;
        if (mHero == null || ParentUI == null || ParentUI.heroList == null || ParentUI.heroList.Count <= 1 || idx < 0)
        {
            mNavLastPage.Visible = false;
            mNavNextPage.Visible = false;
            return;
        }

        if (idx == 0)
        {
            mNavLastPage.Visible = false;
            mNavNextPage.Visible = true;
        }
        else if (idx >= ParentUI.heroList.Count - 1)
        {
            mNavLastPage.Visible = true;
            mNavNextPage.Visible = false;
        }
        else
        {
            mNavLastPage.Visible = true;
            mNavNextPage.Visible = true;
        }

        // Reached only when at least one arrow is shown.
        ParentUI.RefreshBtnWakeUp();
    }

    private void NavLeft()
    {
        // The click sound plays even when no move happens.
        MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");

        if (ParentUI.heroList == null)
        {
            return;
        }

        int idx = GetCurrHeroIndex();
        // Already at the first hero, or not found: nothing to show.
        if (idx <= 0)
        {
            return;
        }

        HeroData nextHero = ParentUI.heroList[idx - 1];
        ShowHero(nextHero);
    }

    private void NavRight()
    {
        MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");

        if (ParentUI.heroList == null)
        {
            return;
        }

        int idx = GetCurrHeroIndex();
        // Already at the last hero, or not found: nothing to show.
        if (idx < 0 || idx >= ParentUI.heroList.Count - 1)
        {
            return;
        }

        HeroData nextHero = ParentUI.heroList[idx + 1];
        ShowHero(nextHero);
    }

    private void ShowHero(HeroData hero)
    {
        // The red-dot check gets the new hero before mHero switches; the parent's hero and index
        // are then synced so both show the same hero.
        if (ParentUI != null)
        {
            ParentUI.CheckAttendantRedDot(hero);
        }

        mHero = hero;
        if (ParentUI != null)
        {
            ParentUI.hero = hero;
            ParentUI.heroIndex = GetCurrHeroIndex();
        }
        UpdateNav();

        SoloSkillConfig soloSkillConfig = SoloSkillConfig.GetSoloSkillConfig(mHero.heroConfig.SoloSkill);//获取必杀技
        if (soloSkillConfig == null)
        {
            // Falls back to config 0 when the hero's own id has none; if that is also missing the
            // description is left unchanged.
            soloSkillConfig = SoloSkillConfig.GetSoloSkillConfig(0);
        }
        if (soloSkillConfig != null)
        {
            txtSoloDesc.Text = "(" + soloSkillConfig.Des1 + ")";//替换必杀技
            txtSoloDesc.SetTextColor(Constants.COLOR_GOLD_YELLOW);
        }

        // The tip is shared by the three handlers through the closure; the handlers are replaced
        // on every ShowHero, so only the current hero's set is bound.
        ExpTip tip = null;
        cavExp.OnTouchBegin = (node) =>
        {
            string expTipFmt = LangManager.GetMsg(LangMsgType.HERO_LANG_SKILL, "hero_skill_6");
            string expTip = string.Format(expTipFmt, mHero.heroView.exp,
                mHero.heroView.levelupExp);
            tip = new ExpTip(mHero, cavExp.Width, cavExp.Height, 9, 5);
            tip.X = cardContainer.X;
            // Places the tip at the bottom of the card container, one exp-area height up from its
            // lower edge.
            tip.Y = cardContainer.Y + cardContainer.Height - cavExp.Height;
            cardContainer.Parent.AddChild(tip);
        };
        cavExp.OnTouchOut = (node) =>
            {
                if (tip != null)
                {
                    tip.RemoveFromParent(true);
                }
            };
        cavExp.OnTouchEnd = (node) =>
            {
                if (tip != null)
                {
                    tip.RemoveFromParent(true);
                }
            };

        // 装入当前武将
        if (card != null)
        {
            card.RemoveFromParent(true);
            card = null;
        }

        card = new MFUIHeroCard(mHero);
        card.SetAllExpectedSize(cardContainer.Width, cardContainer.Height);
        cardContainer.AddChild(card);

        // 信息区
        lblFight.Text = string.Empty + mHero.heroView.compositeCombat;

        guageExp.Text = "Lv." + mHero.heroView.level.ToString();

        // e.g. exp 150 of 100 gives 1.5, capped at 1; a levelupExp of 0 with positive exp gives
        // infinity in float division, which the cap also brings to 1.
        float percent = (float)mHero.heroView.exp / (float)mHero.heroView.levelupExp;
        if (percent > 1.0f)
        {
            percent = 1.0f;
        }
        guageExp.Percent = percent;

        tbxHeroDesc.Text = string.Empty + mHero.heroConfig.Depict;
        tbxHeroSay.Text = string.Empty + mHero.heroConfig.Joke;
        tbxHeroSay.SetTextColor(Constants.COLOR_GREEN);
        lblName.Text = mHero.heroView.name;
        lblName.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBAInt(mHero.heroView.qColor));

        // Counts of zero or less show as "0".
        lblSkillPoint.Text = mSkillPoint > 0 ? string.Format("{0}", mSkillPoint) : "0";
        // Cleared here; the next timer tick in Update fills it again.
        lblCDTime.Text = string.Empty;

        // Scrolling is stopped and the grid cleared before resizing for the new hero, e.g. 6
        // skills give 600 high, 1 column and 6 rows.
        mListContainer.StopScroll();
        mListContainer.ClearGrid(true);
        mListContainer.Initialize(mListContainer.Width, SKILL_LIST_HEIGHT * mHero.heroConfig.SkillParsed.Count,
            1, mHero.heroConfig.SkillParsed.Count);
        // More than four skills start the view at y 100; otherwise it starts at the top.
        if (mHero.heroConfig.SkillParsed.Count > 4)
        {
            mListContainer.ShowTo(new Point2D(0, 100), true);
        }
        else
        {
            mListContainer.ShowTo(new Point2D(0, 0), true);
        }
        mUISkillList.ResetData(mHero.heroConfig.SkillParsed);
        ShowSoloInfo(hero);
    }

    public void Init()
    {
        try
        {
            // Everything in this method runs inside one try block; any exception is logged and
            // leaves the panel partly built.
            mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_jineng.gui.xml") as UERoot;
            mRoot.X = 0;
            mRoot.Y = 0;
            AddChild(mRoot);

            #region 下一个英雄， 上一个英雄实现

            mNavLastPage = mRoot.GetUI("img_shangyige") as UEImageBox;
            mNavNextPage = mRoot.GetUI("img_xiayige") as UEImageBox;
            mNavLastPage.Enable = true;
            mNavNextPage.Enable = true;
            // Each arrow gets a 1-second eased move action of 12 pixels, the left arrow toward the
            // right and the right arrow toward the left.
            MoveRoundAction ma = new MoveRoundAction();
            ma.Duration = 1;
            ma.TargetX = mNavLastPage.X + 12;
            ma.TargetY = mNavLastPage.Y;
            ma.TransitionsType = Transitions.EASE_OUT;
            mNavLastPage.AddAction(ma);
            MoveRoundAction mb = new MoveRoundAction();
            mb.Duration = 1;
            mb.TargetX = mNavNextPage.X - 12;
            mb.TargetY = mNavNextPage.Y;
            mb.TransitionsType = Transitions.EASE_OUT;
            mNavNextPage.AddAction(mb);
            mNavLastPage.OnTouchClick = (DisplayNode node) => NavLeft();
            mNavNextPage.OnTouchClick = (DisplayNode node) => NavRight();
            #endregion


            lblName = mRoot.GetUI("lbl_wujiangmingzi") as UELabel;
            cardContainer = mRoot.GetUI("cav_wujiangkapai") as UECanvas;
            lblFight = mRoot.GetUI("lbl_zhanlizhi") as UELabel;
            guageExp = mRoot.GetUI("gag_exp2") as UEGauge;
            cavExp = mRoot.GetUI("cav_chumoquyu") as UECanvas;
            tbxHeroDesc = mRoot.GetUI("tbx_wjjs1") as UETextBox;
            tbxHeroSay = mRoot.GetUI("tbx_wjjs2") as UETextBox;
            txtSoloDesc = mRoot.GetUI("tbx_shuoming") as UETextBox;
            lblSkillPoint = mRoot.GetUI("lbl_jjdszhi") as UELabel;
            lblSkillPoint.Text = string.Empty;
            lblCDTime = mRoot.GetUI("lbl_cdtime") as UELabel;
            txtSoloDesc.Text = string.Empty;
            cavSoloSkill = mRoot.GetUI("cav_chumoquyu1") as UECanvas;
            

            mListContainer = mRoot.GetUI("scl_jineng4") as UEScrollPan;
            mListCav = mRoot.GetUI("cav_jineng4") as UECanvas;
            // This canvas is hidden and lets touches pass through to what lies below.
            mListCav.TouchPassHere = true;
            mListCav.Visible = false;
            mListContainer.EnableScrollH = false;
            mListContainer.EnableScrollV = true;
            mListContainer.EnableElasticity = false;
            // Sized for the starting hero; ShowHero repeats the sizing for every hero shown.
            mListContainer.Initialize(mListContainer.Width, SKILL_LIST_HEIGHT * mHero.heroConfig.SkillParsed.Count,
                1, mHero.heroConfig.SkillParsed.Count);

            btnBuy = mRoot.GetUI("btn_goumai") as UETextButton;
            btnBuy.OnTouchClick = node => ShowBuyDialog();


            cav_beijing = mRoot.GetUI("cav_beijing") as UECanvas;



            btn_help = mRoot.GetUI("btn_help") as UETextButton;



            mUISkillList = new MFUIVList<SkillConfig>();
            mUISkillList.ItemPaddingY = 0;
            // The list starts empty; ShowHero and UpdateUIFromServer fill it with the hero's
            // skills.
            List<SkillConfig> emptySkillConfigList = new List<SkillConfig>();

            mUISkillList.Init(emptySkillConfigList, new MFUISkillItemAdapter(this, isAtlas), mListContainer);

            if (mHero.heroConfig.SkillParsed.Count > 4)
            {
                mListContainer.ShowTo(new Point2D(0, 100), true);
            }
            else
            {
                mListContainer.ShowTo(new Point2D(0, 0), true);
            }
            // Close removes these two handlers; until it runs, roleData holds references to this
            // panel.
            GameDataManager.Instance.roleData.OnCurrentHeroChange += OnCurrentHeroChange;
            GameDataManager.Instance.roleData.OnGoldChange += OnGoldChange;

			// Needs every widget and mUISkillList bound above before it runs.
			ShowHero(mHero);

            if(isAtlas)
            {
                // Set after ShowHero so the atlas view always ends with the buy button off.
                btnBuy.Enable = false;
                btnBuy.Disable = true;
            }
        }
        catch (Exception pEx)
        {
            Debuger.LogError(pEx);
        }
    }

    public void Close()
    {
        GameDataManager.Instance.roleData.OnCurrentHeroChange -= OnCurrentHeroChange;
        GameDataManager.Instance.roleData.OnGoldChange -= OnGoldChange;
    }

    /// <summary>
    /// Only the combat label changes, and only when the changed hero is the one shown.
    /// </summary>
    void OnCurrentHeroChange(com.GardeVan.Protocol.HeroView view)
    {
        if (view.id.Equals(mHero.heroView.id))
        {
            lblFight.Text = string.Empty + view.compositeCombat;
        }
    }

    void OnGoldChange()
    {
        if (mHero != null)
        {
            // A gold change makes every skill row refresh its gold display.
            RefreshSkillItems();
        }
    }

	// 刷新必杀技
	public void ShowSoloInfo(HeroData hero)
	{
		// IsSolo equal to 1 shows the ability labels with Valor and Sober, the special-skill text
		// and the help button; any other value hides them. The help handler is rebound on each
		// call.
		if(hero.heroConfig.IsSolo==1)
		{	
			((UELabel)mRoot.GetUI("lbl_nengli01")).Visible=true;
			((UELabel)mRoot.GetUI("lbl_nengli02")).Visible=true;
			((UELabel)mRoot.GetUI("lbl_nengli03")).Visible=true;
			((UELabel)mRoot.GetUI("lbl_nengli04")).Visible=true;
			((UELabel)mRoot.GetUI("lbl_texing")).Visible=true;
			((UELabel)mRoot.GetUI("lbl_nengli02")).Text=hero.heroConfig.Valor.ToString();
			((UELabel)mRoot.GetUI("lbl_nengli04")).Text=hero.heroConfig.Sober.ToString();
			((UITextBox)mRoot.GetUI("tbx_shuoming")).Text=hero.heroConfig.SoloDesc.ToString();
            btn_help.Visible = true;

            btn_help.OnTouchClick = delegate (DisplayNode s) 
            { 
                // Layout path and section key go as one comma-joined argument.
                LuaSupport.CallLuaClassMethod("script.common.HelpInfoUI", "Show" ,"/ui_edit/xml/xSanguo/wujiang/ui_wujiang_xinxi_tongyong.gui.xml,HeroSkill"); 
            
            };
		}
		else
		{	
			((UELabel)mRoot.GetUI("lbl_nengli01")).Visible=false;
			((UELabel)mRoot.GetUI("lbl_nengli02")).Visible=false;
			((UELabel)mRoot.GetUI("lbl_nengli03")).Visible=false;
			((UELabel)mRoot.GetUI("lbl_nengli04")).Visible=false;
			((UELabel)mRoot.GetUI("lbl_texing")).Visible=false;
            btn_help.Visible = false;
		}
	}

    public void ShowBuyDialog()
    {
        if(mHeroSkillPoint == null)
        {
            return;
        }

        // No buy config for the next purchase number (AlreadyBuyCount + 1) ends the method with no
        // message.
        if(SkillBuyConfig.GetSkillBuyConfig(mHeroSkillPoint.AlreadyBuyCount + 1) == null)
        {
            return;
        }
        // 当前体力值为满的时候
        if (mSkillPoint >= mMaxSkillPoint)
        {
            string tip = LangManager.GetMsg(LangMsgType.HERO_LANG_SKILL, "hero_skill_5");
            Tip.Toast(tip);
            return;
        }
        VipConfig vipConfig = VipConfig.GetVipConfig(GameDataManager.Instance.roleData.roleView.vip);
        // 到达了购买体力值上限的提示
        if (vipConfig == null || mHeroSkillPoint.AlreadyBuyCount >= vipConfig.SkillNum)
        {
            string str1 = LangManager.GetMsg(LangMsgType.COMMON_LANG, "pve_tip_41");
            string str2 = LangManager.GetMsg(LangMsgType.COMMON_LANG, "pve_tip_42");
            ComfirmPop.Popup(str1, str2, delegate (bool ok)
            {
                if (ok)
                {
                    ScreenViewMgr.Instance.NavTo("StateMainMenu");
                    XSanguoLuaEngine.Lua.doString("DataManager.vip.changeToVip = true");
                    LuaSupport.CallLuaClassMethod("script.State.StateVIP.VipUI", "ShowNoneState");
                }
            }, false, false, LangManager.GetMsg(LangMsgType.COMMON_LANG, "pve_tip_43"), LangManager.GetMsg(LangMsgType.COMMON_LANG, "pve_tip_44"));
        }
        else
        {
            SkillBuyConfig skillBuyConfig = SkillBuyConfig.GetSkillBuyConfig(mHeroSkillPoint.AlreadyBuyCount + 1);
            // Dialog gets the points granted, their cost, the buys made so far and the VIP buy
            // limit.
            HeroSkillConfirmUI confirmUI = new HeroSkillConfirmUI(skillBuyConfig.Getskillnum, skillBuyConfig.Spendingot,
                                               mHeroSkillPoint.AlreadyBuyCount,vipConfig.SkillNum);

            confirmUI.comfirmHandler = ok =>
            {
                if (ok)
                {
                    // The buy count goes up locally on confirm, before the server call; on success
                    // the skill view is fetched again and replaces mHeroSkillPoint.
                    mHeroSkillPoint.AlreadyBuyCount++;

                    HeroSession.buyHeroSkillPoint(
                        () =>
                        {
                            string strTip = LangManager.GetMsg(LangMsgType.HERO_LANG_SKILL, "hero_skill_4");
                            Tip.Toast(strTip);
                            HeroSession.getHeroSkillView(
                                view =>
                                {
                                    GameDataManager.Instance.roleData.InitSkillData(view);
                                    mHeroSkillPoint = new HeroSkillData(GameDataManager.Instance.roleData.skillData);
                                    UpdateUIFromServer();
                                });
                        });
                }
                };

            confirmUI.Show();
        }
    }
    #endregion

    #region 属性

    public HeroData CurrHero
    {
        get {return mHero;}
    }

    protected override void Update(float delatTime)
    {
        base.Update(delatTime);

        // Counts only while below the cap and the timer is not negative. Setting lastDeltaTime to
        // the total drops any excess, so frames adding up to 1.03 s give one tick and the next
        // needs another full second.
        if (mSkillPoint < mMaxSkillPoint && mCDTimeSecs >= 0)
        {
            totalDeltaTime += delatTime;
            if (totalDeltaTime - lastDeltaTime >= 1.0f)
            {
                lastDeltaTime = totalDeltaTime;
                UpdateCDTime();
            }
        }
    }

    /// <summary>
    /// Hidden when the timer is negative or in atlas mode, and hidden without counting when full.
    /// Otherwise one second is taken off; at zero a point is added and the timer restarts, e.g.
    /// interval 60 and 1 s left: count reaches 0, points go up by one, the timer goes back to 60
    /// and the label shows "01:00".
    /// </summary>
    private void UpdateCDTime()
    {
        if (mCDTimeSecs < 0 || isAtlas)
        {
            lblCDTime.Visible = false;
        }
        else
        {
            // 已经满了
            if (mSkillPoint >= mMaxSkillPoint)
            {
                lblCDTime.Visible = false;
                return; //已经满了,则不更新了
            }
            mCDTimeSecs--;
            if (mCDTimeSecs <= 0)
            {
                // 本地先表现增加
                mSkillPoint++;
                // The property setter also refreshes the point label.
                SkillPoint = mSkillPoint;

                // 计算增加后的体力值是否已经满了,如果满了那就把恢复时间再重置
                if (mSkillPoint >= mMaxSkillPoint)
                {
                    lblCDTime.Visible = false;
                    // Full after this point: the timer is reloaded and the tick base resynced so
                    // counting restarts cleanly after points are spent.
                    lastDeltaTime = totalDeltaTime;
                    mCDTimeSecs = mCDMaxTimeSecs;
                    return;
                }

                mCDTimeSecs = mCDMaxTimeSecs;
            }

            lblCDTime.Visible = true;
            lblCDTime.Text = FormatCDTime();
        }
    }

    public void RefreshSkillItems()
    {
        // Children that are not MFUISkillItem are skipped; a null child list does nothing.
        List<DisplayNode> skillItems = mUISkillList.GetAllChildren();
        if (skillItems != null)
            foreach (DisplayNode item in skillItems)
            {
                MFUISkillItem skill_item = item as MFUISkillItem;
                if (skill_item != null)
                {
                    skill_item.UpdateGold();
                }
            }
    }

    private string FormatCDTime()
    {
        if (mCDTimeSecs > 0)
        {
            // e.g. 125 seconds give "02:05"; d2 only pads, so 6000 seconds give "100:00".
            return string.Format("{0}:{1}", (mCDTimeSecs / 60).ToString("d2"), (mCDTimeSecs % 60).ToString("d2"));
        }
        else
        {
            // Zero or less shows an empty label.
            return string.Empty;
        }
    }

    public int SkillPoint
    {
        get { return mSkillPoint; }
        // Keeps the label in step with the count; the timer and cap are not touched.
        set
        {
            mSkillPoint = value;
            lblSkillPoint.Text = string.Format("{0}", value);
        }
    }

    public int CurrCDTime
    {
        get { return mCDTimeSecs; }
        // Goes through UpdateCDTime, which takes one second off at once when below the cap and not
        // in atlas mode, e.g. setting 30 shows 00:29.
        set
        {
            mCDTimeSecs = value;
            UpdateCDTime();
        }
    }

    public HeroData Hero
    {
        get { return mHero; }
    }
    #endregion
}

/// <summary>
/// Tooltip node: HTML text wrapped at a set width inside a canvas with a nine-sliced background.
/// </summary>
public class SkillTip : DisplayNode
{
    private int mLineWidth = 360;

    private string mSkillDesc;
    private float expectedWidth;
    private float expectedHeight;

    private float offsetX;
    private float offsetY;

    /// <summary>
    /// A width and height of 0 mean the canvas is sized to the text; x and y offset the text inside
    /// the canvas.
    /// </summary>
    public SkillTip(string htmlTip,int lineWidth=360, float width = 0, float height = 0, float x = 9, float y = 5)
        : base(string.Empty)
    {
        mSkillDesc = htmlTip;
        expectedWidth = width;
        expectedHeight = height;
        offsetX = x;
        offsetY = y;
        mLineWidth = lineWidth;
        Init();
    }

    public void Init()
    {
        UECanvas cavHtmlText = new UECanvas();
        UETextBoxHtml htmlTextbox = new UETextBoxHtml();
        htmlTextbox.RichTextLayer.SetString(UIUtils.FormatHtmlText(mSkillDesc));
        htmlTextbox.RichTextLayer.SetWidth(mLineWidth);
        cavHtmlText.AddChild(htmlTextbox);

        // If either size is positive both are used as given, so width 200 with height 0 sets a
        // height of 0.
        if (expectedWidth > 0 || expectedHeight > 0)
        {
            cavHtmlText.setSize(expectedWidth, expectedHeight);
        }
        else
        {
            // Adds 10 to each content size, e.g. 300 by 40 text gives a 310 by 50 canvas.
            cavHtmlText.setSize(htmlTextbox.RichTextLayer.ContentWidth + 10,
                htmlTextbox.RichTextLayer.ContentHeight + 10);
        }

        htmlTextbox.X = offsetX;
        htmlTextbox.Y = offsetY;

        Image bg = LoaderUtils.LoadImage("/common/", "ui_guanka_tongyongbantouming85");
        cavHtmlText.Layout.SetImage(bg, CommonUI.Layout.UILayoutStyle.Style.IMAGE_STYLE_ALL_9, 16, null);
        AddChild(cavHtmlText);

        // The node reports the canvas size as its own bounds.
        Bounds = new Rectangle2D(cavHtmlText.Width, cavHtmlText.Height);
    }
}
