/*
 * Shows one army formation screen: three tabs, each bound to a stored formation by index 0 to 2,
 * with twelve hero slots, the formation buff panel and hero counts. UpdateUI fetches the formation
 * list if needed, then OpenTab and ShowTab pick the current formation and rebuild the buff panel
 * (UpdateZhenfa) and every hero head (UpdateHeroHeads). Placing a hero, clearing the formation and
 * drag swaps all go to the server first and only change local formation data and rebuild the heads
 * inside the success callback. Dragging is driven by MFUIDropManager, which calls back into
 * ChildDrop and uses GetStage, GetGridList and GetBounds from the MFUIIDrop interface.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonUI.Display;
using CommonUI.Display.Text;
using com.GardeVan.Protocol;
using CommonUI.UI;
using CommonUI.Node;
using CommonUI.Editor.UI;
using CommonUI.Layout;
using CommonUI.Gemo;
using Debug = UnityEngine.Debug;

class TabUIFormation : DisplayNode, MFUIIDrop
{
    /// <summary>
    /// Owning screen; it receives the current tab index and selected formation and switches to its
    /// tab 2.
    /// </summary>
    private ZhenfaUI mParentUI;
    private UERoot root;
    /// <summary>
    /// One marker canvas per slot, keyed by all twelve position values; each canvas's UserData
    /// holds its own key so drops can resolve the target slot.
    /// </summary>
    private Dictionary<Constants.HeroPositionType, DisplayNode> mPositionContainers;
    /// <summary>
    /// Heads exist only for occupied slots, so ContainsKey doubles as an occupancy test; the
    /// dictionary is emptied and refilled on every UpdateHeroHeads.
    /// </summary>
    private Dictionary<Constants.HeroPositionType, MFUIFormationPosHeroIcon> mPositionHeroHeads;
    /// <summary>
    /// Name labels for the three helper slots only (H_UP, H_CENTER, H_DOWN); empty slots show a
    /// default prompt.
    /// </summary>
    private Dictionary<Constants.HeroPositionType, UELabel> mPositionHelpHeroNames;
    /// <summary>
    /// Toggle buttons keyed by tab index 0 to 2, and the canvases shown or hidden per tab with the
    /// same keys.
    /// </summary>
    private Dictionary<int, UEToggleButton> mArmyTabBtns;
    private Dictionary<int, UECanvas> mArmyTabs;
    /// <summary>
    /// 当前拖动的位置
    /// </summary>
    private Constants.HeroPositionType mCurrDroppingPos;
    /// <summary>
    /// 是否拖拽中
    /// </summary>
    private bool mDragging;
    /// <summary>
    /// 当前选择的阵形
    /// </summary>
    private Formation mCurrFormation;
    /// <summary>
    /// 当前阵形图
    /// </summary>
    private MFUIShadowIcon108 mUICurrFormation;
    //当前拖动区域
    private UECanvas mCavDragLimit;
    // 当前武将人数
    private UELabel mLblCurrHeroNum;
    // 当前援军人数
    private UELabel mLblCurrHelpHeroNum;
    // 阵形效果
    private UETextBoxHtml[] mTxtHtmlEffects;
    private FormationHeroBriefUI mHeroBriefUI;
    private UELabel mLblFight;
    /// <summary>
    /// Canvas that receives the formation buff icon; it is disabled in Init.
    /// </summary>
    private UECanvas cav_zhenfa;

    /// <summary>
    /// Builds all widgets immediately; no formation data is shown until UpdateUI is called.
    /// </summary>
    public TabUIFormation(ZhenfaUI parent) : base(string.Empty)
    {
        mParentUI = parent;
        // Init must run before any Update method, because they all read widgets it looks up.
        Init();
    }

    public void Init()
    {
        //init base ui
        root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/buzhen/ui_buzhen_buzhenxiangqing.gui.xml") as CommonUI.Editor.UI.UERoot;
        // Every later GetUI lookup reads from this loaded root, so it is added first.
        AddChild(root);
        cav_zhenfa = root.GetUI("cav_genhuan") as UECanvas;
        cav_zhenfa.Enable = false;
        var btnZhenfa = root.GetUI("btn_zhenfa") as UETextButton;
        // Opens the parent's formation selection tab for the formation on screen.
        btnZhenfa.OnTouchClick = showZhenfaUI;
        mCavDragLimit = root.GetUI("cav_wujiangbuzhen") as UECanvas;
        mLblFight = root.GetUI("lbl_zhandouli02") as UELabel;

        mLblCurrHeroNum = root.GetUI("lbl_shangzhenbudui") as UELabel;
        mLblCurrHelpHeroNum = root.GetUI("lbl_xuanzeyuanjun") as UELabel;
        // Order matters: slot i here is filled from element i of the position, type and value
        // arrays in UpdateZhenfa.
        mTxtHtmlEffects = new UETextBoxHtml[4];
        mTxtHtmlEffects[0] = root.GetUI("tbh_qianjun") as UETextBoxHtml;
        mTxtHtmlEffects[1] = root.GetUI("tbh_zhongjun") as UETextBoxHtml;
        mTxtHtmlEffects[2] = root.GetUI("tbh_houjun") as UETextBoxHtml;
        mTxtHtmlEffects[3] = root.GetUI("tbh_yuanjun") as UETextBoxHtml;

        // The dictionaries are created before InitArmyTabButtons and InitHeroPosArea, which fill
        // them.
        mArmyTabBtns = new Dictionary<int, UEToggleButton>();
        mArmyTabs = new Dictionary<int, UECanvas>();
        mPositionContainers = new Dictionary<Constants.HeroPositionType, DisplayNode>();
        mPositionHeroHeads = new Dictionary<Constants.HeroPositionType, MFUIFormationPosHeroIcon>();
        mPositionHelpHeroNames= new Dictionary<Constants.HeroPositionType, UELabel>();
        var btnClear = root.GetUI("btn_qingkong") as UETextButton;
        btnClear.OnTouchClick = (DisplayNode node) =>
        {
            ReqClearFormation();
        };

        InitArmyTabButtons();
        InitHeroPosArea();

        // hero change
        GameDataManager.Instance.roleData.OnCurrentHeroChange = (HeroView view) =>
        {
            mLblFight.Text = "" + mCurrFormation.CompositeCombat;
        };
    }

    /// <summary>
    /// The formation and its buff are passed to the parent before the tab switch, so tab 2 opens
    /// with them selected; the navigation log replays only the tab switch.
    /// </summary>
    private void showZhenfaUI(DisplayNode sender)
    {
        mParentUI.CurrSelectedFormation = mCurrFormation;
        mParentUI.CurrSelectedFormationBuff = mCurrFormation.currFormationBuff;
        mParentUI.ShowTab(2);
        NavOperationFactory.Manager(NavOperationType.Zhenfa).LogNav(
            new NavOperation.NavShowUIHandler(
            () => { mParentUI.ShowTab(2); })
            , null);
    }

    public void Close(bool dispose)
    {
        RemoveFromParent(dispose);
    }

    /// <summary>
    /// One-shot handler armed by ReqClearFormation: it refreshes only when the changed formation is
    /// the one on screen, then removes itself so later changes do not reach it.
    /// </summary>
    private void OnFormationChange(Formation f, bool heroChange = false)
    {
        if (mCurrFormation.id.Equals(f.id))
        {
            mCurrFormation = f;
            UpdateZhenfa();
            UpdateHeroHeads();
        }
        GameDataManager.Instance.formationData.OnFormationChange -= OnFormationChange;
    }

    /// <summary>
    /// Asks for confirmation, then arms OnFormationChange by assignment, replacing any other
    /// handler, before sending the clear request; the screen refresh comes from that handler, while
    /// the request callback only shows a toast.
    /// </summary>
    private void ReqClearFormation()
    {
        string title = LangManager.GetMsg(LangMsgType.Msg_Formation, "f_tip_5");
        string tip = LangManager.GetMsg(LangMsgType.Msg_Formation, "f_tip_6");
        ComfirmPop.Popup(title, tip, (bool ok) =>
            {
                if (ok)
                {
                    GameDataManager.Instance.formationData.OnFormationChange = OnFormationChange;
                    FormationSession.ClearFormation(mCurrFormation.id,
                        new Callback_Formation_clearFormation(
                            () =>
                            {
                                Tip.Toast(LangManager.GetMsg(LangMsgType.Msg_Formation, "f_tip_7"));
                            }
                            ), null);
                }
            });
    }

    /// <summary>
    /// Binds three tab buttons and their canvases under keys 0 to 2; the tab switches on touch
    /// begin, not on click.
    /// </summary>
    private void InitArmyTabButtons()
    {
        mArmyTabBtns[0] = root.GetUI("tbn_budui1") as UEToggleButton;
        mArmyTabBtns[1] = root.GetUI("tbn_budui2") as UEToggleButton;
        mArmyTabBtns[2] = root.GetUI("tbn_budui3") as UEToggleButton;
        mArmyTabs[0] = root.GetUI("cav_budui1") as UECanvas;
        mArmyTabs[1] = root.GetUI("cav_budui2") as UECanvas;
        mArmyTabs[2] = root.GetUI("cav_budui3") as UECanvas;
        for (int i = 0; i < mArmyTabBtns.Count; i++)
        {
            // btn is declared inside the loop, so each lambda captures its own key rather than the
            // final loop value.
            var btn = mArmyTabBtns.ElementAt(i);
            btn.Value.OnTouchBegin = (DisplayNode sender) =>
            {
                ShowTab(btn.Key);
            };
        }
    }

    /// <summary>
    /// Maps buttons btn_1 to btn_12 and canvases cav_1 to cav_12 to positions 0 to 11; tapping any
    /// slot opens hero selection for that position with no preselected hero.
    /// </summary>
    private void InitHeroPosArea()
    {
        for (int i = 0; i < 12; i++)
        {
            UETextButton botton = root.GetUI("btn_" + (i + 1)) as UETextButton;
            botton.TouchScale = 0.9f;
            UECanvas posMarker = root.GetUI("cav_" + (i + 1)) as UECanvas;
            var key = (Constants.HeroPositionType)i;
            botton.OnTouchClick = (DisplayNode sender) =>
            {
                ShowHeroUI(key, 0);
            };
            // Storing the key in UserData lets ChildDrop turn the canvas it receives back into a
            // position.
            mPositionContainers[key] = posMarker;
            // 记录位置
            posMarker.UserData = key;
        }

        mPositionHelpHeroNames[Constants.HeroPositionType.H_UP] = (root.GetUI("lbl_mingzi") as UELabel);
        mPositionHelpHeroNames[Constants.HeroPositionType.H_CENTER] = (root.GetUI("lbl_dianjixuanze") as UELabel);
        mPositionHelpHeroNames[Constants.HeroPositionType.H_DOWN] = (root.GetUI("lbl_xianzhi") as UELabel);
        // Needs the three helper labels set on the lines above.
        ResetHelperPositions();
    }

    /// <summary>
    /// 重置所有援军信息
    /// </summary>
    private void ResetHelperPositions()
    {
        // Each label gets the same default text and colour; UpdateHelpHeroPos overwrites them per
        // occupied slot.
        string defaultName = LangManager.GetMsg(LangMsgType.Msg_Formation, "f_default_0");
        foreach (UELabel l in mPositionHelpHeroNames.Values)
        {
            l.Text = defaultName;
            l.SetTextColor(UIUtils.ParseColorRGBAFromHtml("eeeb9e"));
        }
    }

    /// <summary>
    /// Controls the "add" marker, the first child of each slot canvas. Main slots are capped at
    /// five heroes: with 5 of 9 filled, every main marker is hidden, even on empty slots; with 4
    /// filled, only the empty slots show it.
    /// </summary>
    private void UpdateHeroPosContainer()
    {
        int posNum = 0;
        foreach (FormationPosView view in mCurrFormation.PosInfo.Values)
        {
            Constants.HeroPositionType pos = (Constants.HeroPositionType)view.index;
            // Positions below H_UP are main slots; H_UP and above are helper slots.
            if (pos < Constants.HeroPositionType.H_UP)
            {
                posNum++;
            }
        }

        // 武将
        for (int i = 0; i < 9; i++)
        {
            Constants.HeroPositionType pos = (Constants.HeroPositionType)i;
            var posMarker = mPositionContainers[pos] as UECanvas;
            if (posNum >= 5)
            {
                posMarker.GetChildAt(0).Visible = false;
            }
            else if (mCurrFormation.PosInfo.ContainsKey(pos))
            {
                posMarker.GetChildAt(0).Visible = false;
            }
            else
            {
                posMarker.GetChildAt(0).Visible = true;
            }
        }

        // 援军
        for (int i = 9; i < 12; i++)
        {
            Constants.HeroPositionType pos = (Constants.HeroPositionType)i;
            var posMarker = mPositionContainers[pos] as UECanvas;
            // Helper slots have no cap, so only occupancy decides; the add image layout is set
            // again each time the slot is empty.
            var add = posMarker.GetChildAt(0) as UETextButton;
            if (mCurrFormation.PosInfo.ContainsKey(pos))
            {
                add.Visible = false;
            }
            else
            {
                add.Visible = true;
                UILayout l = new UILayout(UILayoutStyle.Style.IMAGE_STYLE_BACK_4);
                CommonUI.Display.Image image = LoaderUtils.LoadImage("/common/", "ui_common_tianjia001");
                l.SetImage(image, UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 8, null);
                add.SetButtonLayout(l, l, null, null);
            }

        }
    }

    /// <summary>
    /// 获取玩家阵形信息，刷新武将头像信息
    /// </summary>
    private void UpdateHeroHeads()
    {
        // Errors are logged and swallowed, so a failure here leaves the heads partly rebuilt
        // rather than stopping the caller.
        try
        {
            // Reloads by id so the heads reflect stored data, not a possibly stale local object.
            mCurrFormation = GameDataManager.Instance.formationData.GetFormationByID(mCurrFormation.id);
            foreach (MFUIFormationPosHeroIcon head in mPositionHeroHeads.Values)
            {
                // All heads are destroyed and recreated on every call, so any reference to an old
                // head is invalid afterwards.
                head.RemoveFromParent(true);
            }

            mPositionHeroHeads.Clear();

            // Helper names are reset before drawing, so a helper removed from the formation falls
            // back to the default text.
            ResetHelperPositions();

            UpdateHeroPosContainer();

            int heroPosNum = 0;
            int helpHeroPosNum = 0;
            foreach (FormationPosView view in mCurrFormation.PosInfo.Values)
            {
                Constants.HeroPositionType pos = (Constants.HeroPositionType)view.index;
                HeroData hero = GameDataManager.Instance.roleData.GetHeroByID(view.heroId);
                // A position whose hero id is not in the role data is logged and skipped, and is
                // not counted.
                if (hero == null)
                {
                    Debug.Log(LangManager.GetMsg(LangMsgType.Msg_Other, "state_546") + view.heroId);
                    continue;
                }
                else if (pos >= Constants.HeroPositionType.H_UP)
                {
                    helpHeroPosNum++;
                    UpdateHelpHeroPos(hero, pos);
                }
                else
                {
                    heroPosNum++;
                    UpdateHeroPos(hero, pos);
                }
            }

            // Counts are shown against fixed maximums, five main and three helpers, e.g. 3 main
            // placed shows 3 of 5.
            mLblCurrHeroNum.Text = string.Format(LangManager.GetMsg(LangMsgType.Msg_Formation, "f_hero_num"),
                heroPosNum, 5);
            mLblCurrHelpHeroNum.Text = string.Format(LangManager.GetMsg(LangMsgType.Msg_Formation, "f_hero_helper_num"),
                helpHeroPosNum, 3);
            // composite combat
            mLblFight.Text = "" + mCurrFormation.CompositeCombat;
            // Either placement tutorial is marked complete once its group is full.
            if (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP") && heroPosNum >= 5)
            {
                UETutoialSystem.GetInstance().GuidingIndex = UETutoialSystem.GuidingIndexType.NONE;
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_HERO_UP"));
            }
            if (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT") && helpHeroPosNum >= 3)
            {
                UETutoialSystem.GetInstance().GuidingIndex = UETutoialSystem.GuidingIndexType.NONE;
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_HERO_UP_SUPPORT"));
            }
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }
    }

    /// <summary>
    /// Creates the head for a main slot; a 0.15 second long touch starts a drag and a tap opens the
    /// hero brief for that slot.
    /// </summary>
    private void UpdateHeroPos(HeroData hero, Constants.HeroPositionType pos)
    {
        DisplayNode posMarker = mPositionContainers[pos];
        MFUIFormationPosHeroIcon heroHead = new MFUIFormationPosHeroIcon(hero);
        heroHead.ClickableNode.LongTouchTime = 0.15f;
        heroHead.ClickableNode.OnLongTouch += (sender) =>
        {
            OnDropHeroHead(heroHead);
        };

        heroHead.ClickableNode.OnTouchClick += (sender) =>
        {
            ShowHeroBriefUI(pos, hero);
        };

        mPositionHeroHeads[pos] = heroHead;
        // 记录位置
        mPositionHeroHeads[pos].UserData = pos;
        posMarker.AddChild(heroHead);
    }

    /// <summary>
    /// Same as UpdateHeroPos for helper slots, but the head's own name is hidden and offset, and
    /// the slot's separate label shows the name in the hero's quality colour.
    /// </summary>
    private void UpdateHelpHeroPos(HeroData hero, Constants.HeroPositionType pos)
    {
        DisplayNode posMarker = mPositionContainers[pos];
        MFUIFormationPosHeroIcon heroHead = new MFUIFormationPosHeroIcon(hero);
        heroHead.HideName();
        heroHead.X = -14;
        heroHead.Y = 12;

        mPositionHelpHeroNames[pos].Text = hero.heroView.name;
        mPositionHelpHeroNames[pos].SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(hero.Color));


        heroHead.ClickableNode.LongTouchTime = 0.15f;
        heroHead.ClickableNode.OnLongTouch += (sender) =>
        {
            OnDropHeroHead(heroHead);
        };

        heroHead.ClickableNode.OnTouchClick += (sender) =>
        {
            ShowHeroBriefUI(pos, hero);
        };

        mPositionHeroHeads[pos] = heroHead;
        // 记录位置
        mPositionHeroHeads[pos].UserData = pos;
        posMarker.AddChild(heroHead);
    }

    /// <summary>
    /// 武将信息
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="hero"></param>
    private void ShowHeroBriefUI(Constants.HeroPositionType pos, HeroData hero)
    {
        // click an exist hero
        if (mHeroBriefUI != null)
        {
            mHeroBriefUI.RemoveFromParent(true);
            mHeroBriefUI = null;
        }

        mHeroBriefUI = new FormationHeroBriefUI(hero);
        mHeroBriefUI.ShowUI(
            (HeroData newHero) =>
            {
                // A hero picked from the brief panel replaces the one in the same slot through the
                // normal server request.
                ReqSetHeroPos(pos, newHero, true);
            }, null, null);
    }

    private void PlayHeroVoice(HeroData hero)
    {
        HeroVoiceLinesConfig res = GameDataManager.Instance.getHeroVoiceLinesConfig(hero.heroConfig.ID);
        // Plays the first voice line only when the hero has a config with a non-empty voice1.
        if (res != null && !string.IsNullOrEmpty(res.voice1))
        {
            MusicMgr.Instance.PlayHeroVoiceMusic(res.voice1);
        }
    }

    /// <summary>
    /// 选择武将 
    /// </summary>
    /// <param name="pos">要显示的位置</param>
    private void ShowHeroUI(Constants.HeroPositionType pos, int heroID)
    {
        // Nothing opens until a formation has been chosen by ShowTab.
        if (mCurrFormation == null)
        {
            return;
        }
        HeroViewUI ui = new HeroViewUI();
        // 武将选择 回调
        HeroViewUI.DelegateHeroSelect callBackSelect = (HeroData hero) =>
        {
            // The placement request is sent first; at most one of the tutorial branches below then
            // completes a step.
            ReqSetHeroPos(pos, hero, true);
            if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_TEAM"))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_CHOOSE_TEAM"));
                GuideUtil.drawBtnBackGuide(mParentUI.root);
            }
            else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP")
                     && (UETutoialSystem.GetInstance().GuidingIndex == UETutoialSystem.GuidingIndexType.BUZHEN_ADD_HERO1))
            {
                UETutoialSystem.GetInstance().GuidingIndex = UETutoialSystem.GuidingIndexType.NONE;
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_HERO_UP"));
            }
            else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT")
                     && (UETutoialSystem.GetInstance().GuidingIndex == UETutoialSystem.GuidingIndexType.BUZHEN_ADD_HERO2))
            {
                UETutoialSystem.GetInstance().GuidingIndex = UETutoialSystem.GuidingIndexType.NONE;
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_HERO_UP_SUPPORT"));
            }
        };

        // The filter returns true when there is no hero data, and otherwise for heroes in the
        // formation, attendant or support states.
        HeroViewUI.DelegateHeroFilter sideFilter = (HeroData d) =>
        {
            if (d == null || d.heroView == null)
            {
                return true;
            }
            return d.heroView.state == HeroState.InTheFormation || d.heroView.state == HeroState.Attendant || d.heroView.state == HeroState.InTheSupport;
        };
        // heroID is passed as the selector's starting hero; the slot buttons pass 0.
        ui.ShowSelect(heroID, callBackSelect, sideFilter);
    }

    /// <summary>
    ///  请求设置武将位置
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="hero"></param>
    private void ReqSetHeroPos(Constants.HeroPositionType pos, HeroData hero, bool playVoice)
    {
        if (mCurrFormation == null)
        {
            return;
        }
        // Local data changes only in the success callback. That callback reads mCurrFormation when
        // it runs, not when the request was sent.
        FormationSession.UpdateHeroPos(mCurrFormation.id, pos, hero.heroView.id, new Callback_Formation_setFormationPosition(() =>
        {
            GameDataManager.Instance.formationData.UpdateHeroPos(mCurrFormation, hero.heroView.id, pos);
            UpdateHeroHeads();
            if (playVoice)
            {
                PlayHeroVoice(hero);
            }
        }), null);
    }

    /// <summary>
    /// 更新阵形
    /// </summary>
    private void UpdateZhenfa()
    {
        try
        {
            // img_tianjia is the empty placeholder; it is shown again whenever the old icon is
            // removed and hidden once a new icon is placed.
            var img_tianjia = root.GetUI("img_tianjia") as UEImageBox;
            if (mUICurrFormation != null)
            {
                mUICurrFormation.RemoveFromParent(true);
                img_tianjia.Visible = true;
            }

            // 阵形等级
            var lbl_dengji = root.GetUI("lbl_dengji") as UELabel;
            lbl_dengji.Text = string.Empty;
            var lbl_zhenfaName = root.GetUI("lbl_baguazhen") as UELabel;
            lbl_zhenfaName.Text = string.Empty;

            // 重置效果
            for (int i = 0; i < 4; i++)
            {
                // Panel fields are cleared first, so a formation without a buff leaves them blank
                // after the early return.
                mTxtHtmlEffects[i].RichTextLayer.SetString(new AttributedString());
            }

            // 预处理
            if (mCurrFormation == null || mCurrFormation.currFormationBuff == null)
            {
                return;
            }

            // 阵形效果
            var formationPos = GameConfigManager.Instance.formationConfig.GetFormationBuffPos();
            var formationType = GameConfigManager.Instance.formationConfig.GetFormationBuffType(mCurrFormation.currFormationBuff.config);
            var formationValue = GameConfigManager.Instance.formationConfig.GetFormationBuffEffect(mCurrFormation.currFormationBuff.config,
                mCurrFormation.currFormationBuff.info.level);
            string htmlFormat = LangManager.GetMsg(LangMsgType.Msg_Formation, "f_effect_format_2");
            for (int i = 0; i < 4; i++)
            {
                mTxtHtmlEffects[i].RichTextLayer.SetString(UIUtils.FormatHtmlText(htmlFormat, formationPos[i],
                    formationType[i], formationValue[i]));
                mTxtHtmlEffects[i].RichTextLayer.SetAnchor(RichTextAnchor.taLEFT);
            }

            // 阵形等级
            int level = mCurrFormation.currFormationBuff.info.level;
            lbl_dengji.Text = string.Format(LangManager.GetMsg(LangMsgType.Msg_Formation, "f_level_0"), level);
            lbl_zhenfaName.Text = mCurrFormation.currFormationBuff.config.Name;
            lbl_zhenfaName.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(mCurrFormation.currFormationBuff.config.QualityType));
            // 阵形图标
            mUICurrFormation = new MFUIShadowIcon108();
            mUICurrFormation.SetQuality(mCurrFormation.currFormationBuff.config.QualityType);
            mUICurrFormation.SetImage("/icons/spicon/", mCurrFormation.currFormationBuff.config.icon);
            // The icon is sized 5 units smaller than the placeholder in each direction, e.g. a 108
            // by 108 placeholder gives a 103 by 103 icon.
            mUICurrFormation.SetExpectedSize(img_tianjia.Width - 5, img_tianjia.Height - 5);
            img_tianjia.Visible = false;
            mUICurrFormation.Enable = false;
            cav_zhenfa.AddChild(mUICurrFormation);
            mUICurrFormation.X = -1;
            mUICurrFormation.Y = 0;
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }
    }

    private void ShowTab(int tabIndex)
    {
        // The index is stored on the parent so the next OpenTab returns to the same tab.
        mParentUI.CurrFormationTabIndex = tabIndex;
        UIUtils.ChangeTab(mArmyTabBtns, tabIndex);
        // Only indices 0 to 2 change the formation; any other index keeps the current one but
        // still refreshes the panels.
        switch (tabIndex)
        {
            case 0:
                mCurrFormation = GameDataManager.Instance.formationData.GetFormationByIndex(0);
                break;
            case 1:
                mCurrFormation = GameDataManager.Instance.formationData.GetFormationByIndex(1);
                break;
            case 2:
                mCurrFormation = GameDataManager.Instance.formationData.GetFormationByIndex(2);
                break;
            default:
                break;
        }
        UpdateZhenfa();
        UpdateHeroHeads();

        // During the equipment tutorial, the configured slot handles taps itself: its children are
        // disabled and a tap opens the brief for the hero stored there.
        if (GuideUtil.need_guide("GUIDE_INDEX_EQUIP_STRENGTH"))
        {
            var heroPosCfg = GuideHeroPosConfig.QueryConfigs();
            mPositionContainers[(Constants.HeroPositionType)heroPosCfg.Pos2].EnableChildren = false;
            mPositionContainers[(Constants.HeroPositionType)heroPosCfg.Pos2].Enable = true;
            mPositionContainers[(Constants.HeroPositionType)heroPosCfg.Pos2].OnTouchClick = (DisplayNode node) =>
            {
                ShowHeroBriefUI((Constants.HeroPositionType)heroPosCfg.Pos2,
		            GameDataManager.Instance.roleData.GetHeroByID(mCurrFormation.PosInfo[(Constants.HeroPositionType)heroPosCfg.Pos2].heroId));
            };
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_see_hero", "cav_" + (heroPosCfg.Pos2 + 1), mParentUI.root, root);
        }
        else if (UETutoialSystem.GetInstance().GuidingIndex == UETutoialSystem.GuidingIndexType.BUZHEN_ADD_HERO1 
                 && GuideUtil.need_guide("GUIDE_INDEX_HERO_UP")
                 && GameDataManager.Instance.roleData.getFreeHeroList().Count > 0)
        {
            float[] pos = null;
            // The first empty main slot, checked in this order, gets the tutorial pointer at fixed
            // screen coordinates; if all six are filled, no pointer is drawn.
            if (!mPositionHeroHeads.ContainsKey(Constants.HeroPositionType.B_UP))
            {
                pos = new[] { 466f, 180f };
            }
            else if (!mPositionHeroHeads.ContainsKey(Constants.HeroPositionType.B_CENTER))
            {
                pos = new[] { 466f, 308f };
            }
            else if (!mPositionHeroHeads.ContainsKey(Constants.HeroPositionType.B_DOWN))
            {
                pos = new[] {466f, 437f};
            }
            else if (!mPositionHeroHeads.ContainsKey(Constants.HeroPositionType.C_UP))
            {
                pos = new[] { 614f, 180f };
            }
            else if (!mPositionHeroHeads.ContainsKey(Constants.HeroPositionType.C_CENTER))
            {
                pos = new[] { 614f, 308f };
            }
            else if (!mPositionHeroHeads.ContainsKey(Constants.HeroPositionType.C_DOWN))
            {
                pos = new[] { 614f, 437f };
            }
            if (pos != null)
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "buzhen_hero_up", pos[0], pos[1], mParentUI.root, root, "GUIDE_INDEX_HERO_UP");
            }
        }
        else if (UETutoialSystem.GetInstance().GuidingIndex == UETutoialSystem.GuidingIndexType.BUZHEN_ADD_HERO2
                 && GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT")
                 && GameDataManager.Instance.roleData.getFreeHeroList().Count > 0)
        {
            float[] pos = null;
            // Same search over the three helper slots, left to right, for the support tutorial.
            if (!mPositionHeroHeads.ContainsKey(Constants.HeroPositionType.H_UP))
            {
                pos = new[] { 55f, 444f };
            }
            else if (!mPositionHeroHeads.ContainsKey(Constants.HeroPositionType.H_CENTER))
            {
                pos = new[] { 175f, 444f };
            }
            else if (!mPositionHeroHeads.ContainsKey(Constants.HeroPositionType.H_DOWN))
            {
                pos = new[] { 294f, 444f };
            }
            LuaSupport.CallLuaModuleMethod("GuideUtil", "buzhen_support_up", pos[0], pos[1], mParentUI.root, root, "GUIDE_INDEX_HERO_UP_SUPPORT");
        }
    }

    private void ReqFormations()
    {
        // The list is fetched only when none is cached; otherwise the tab opens at once from
        // cached data.
        if (GameDataManager.Instance.formationData.FormationList.Count == 0)
        {
            FormationSession.GetFormationList(() =>
            {
                OpenTab();
            });
        }
        else
        {
            OpenTab();
        }
    }

    /// <summary>
    /// 刷新武将头像
    /// </summary>
    public void UpdateUI()
    {
        ReqFormations();
    }

    /// <summary>
    /// Shows a tab canvas only when a formation exists at its index, then reopens the parent's last
    /// tab.
    /// </summary>
    private void OpenTab()
    {
        // 初始化按钮
        foreach (int i in mArmyTabBtns.Keys)
        {
            Formation f = GameDataManager.Instance.formationData.GetFormationByIndex(i);
            if (f == null)
            {
                // 是否已经开启
                mArmyTabs[i].Visible = false;
            }
            else
            {
                mArmyTabs[i].Visible = true;
            }
        }

        int index = mParentUI.CurrFormationTabIndex;
        // Only the lower bound is checked: any index below 0 becomes 0.
        if (index < 1)
        {
            index = 0;
        }

        ShowTab(index);
    }

    /// <summary>
    /// Clears the lookup tables before the base disposal.
    /// </summary>
    public override void Dispose()
    {
        mPositionContainers.Clear();
        mPositionHeroHeads.Clear();
        mArmyTabBtns.Clear();
        base.Dispose();
    }

    /// <summary>
    /// Starts a drag from a head's long touch; while one drag is active, further long touches are
    /// ignored until ChildDrop clears mDragging.
    /// </summary>
    private void OnDropHeroHead(MFUIFormationPosHeroIcon currHead)
    {
        if (mDragging)
        {
            return;
        }
        currHead.ResetScale();
        // 记录拖动中头像的位置
        mCurrDroppingPos = (Constants.HeroPositionType)currHead.UserData;
        mDragging = true;
        MFUIDropManager.GetInstance().BeginDrop(this, currHead);
    }

    /// <summary>
    /// Called by the drop manager when a drag ends. mDragging is cleared first, so every drop ends
    /// the drag, even when it is then ignored.
    /// </summary>
    public void ChildDrop(DisplayNode target, Point2D mousePos)
    {
        mDragging = false;
        // 是否放到了武将位置容器上
        var targetPosContainer = target as UECanvas;
        // Drops anywhere other than a slot canvas are ignored.
        if (targetPosContainer == null)
        {
            return;
        }

        // 目标容器位置
        Constants.HeroPositionType targetPos = (Constants.HeroPositionType)targetPosContainer.UserData;
        if (targetPos == mCurrDroppingPos)
        {
            // 原地放下
            return;
        }

        MFUIFormationPosHeroIcon targetHead = null;
        mPositionHeroHeads.TryGetValue(targetPos, out targetHead);
        // 目标位置无武将头像
        if (mCurrDroppingPos >= Constants.HeroPositionType.H_UP && mCurrFormation.IsFullHeros()
            && targetHead == null && targetPos < Constants.HeroPositionType.H_UP)
        {
            // 援军位置拖放到为空的主将位置了
            return;
        }

        MFUIFormationPosHeroIcon currHead = mPositionHeroHeads[mCurrDroppingPos];
        // Copied to a local so the callbacks use this drag's origin even if a new drag starts
        // before the reply.
        Constants.HeroPositionType fromPos = mCurrDroppingPos;
        // The dragged hero moves first. For an occupied target, the second request, moving the
        // target's hero back to the origin, is sent only after the first succeeds; local data
        // changes only after the last reply.
        FormationSession.UpdateHeroPos(mCurrFormation.id, targetPos, currHead.Hero.heroView.id, new Callback_Formation_setFormationPosition(() =>
        {
            // 将拖动目的原位置来的头像 挪到 起始位置
            if (targetHead != null)
            {
                FormationSession.UpdateHeroPos(mCurrFormation.id, fromPos, targetHead.Hero.heroView.id, new Callback_Formation_setFormationPosition(() =>
                {
                    // 拖动成功
                    Swap(fromPos, targetPos);
                }), null);
            }
            else
            {
                // 拖动成功 目标位置为空
                Move(fromPos, targetPos);
            }
        }), null);
    }

    public void Move(Constants.HeroPositionType from, Constants.HeroPositionType to)
    {
        // The head must be read before UpdateHeroHeads, because that call destroys every head and
        // rebuilds mPositionHeroHeads.
        MFUIFormationPosHeroIcon currHead = mPositionHeroHeads[from];
        // 请求数据是否与当前相同
        mCurrFormation = GameDataManager.Instance.formationData.GetFormationByID(mCurrFormation.id);
        // Only the local formation copy is updated here; the server change was already confirmed.
        GameDataManager.Instance.formationData.UpdateHeroPos(mCurrFormation, currHead.Hero.heroView.id, to);
        UpdateHeroHeads();
    }

    /// <summary>
    /// Both heads are read before any update, since UpdateHeroHeads destroys them; the two local
    /// updates then exchange the heroes' positions.
    /// </summary>
    private void Swap(Constants.HeroPositionType from, Constants.HeroPositionType to)
    {
        MFUIFormationPosHeroIcon currHead = mPositionHeroHeads[from];
        MFUIFormationPosHeroIcon targetHead = mPositionHeroHeads[to];

        // 请求数据是否与当前相同
        mCurrFormation = GameDataManager.Instance.formationData.GetFormationByID(mCurrFormation.id);
        GameDataManager.Instance.formationData.UpdateHeroPos(mCurrFormation, currHead.Hero.heroView.id, to);
        GameDataManager.Instance.formationData.UpdateHeroPos(mCurrFormation, targetHead.Hero.heroView.id, from);
        UpdateHeroHeads();
    }

    /// <summary>
    /// Drag area supplied to the drop manager.
    /// </summary>
    public DisplayNode GetStage()
    {
        return root;
    }

    /// <summary>
    /// The twelve slot canvases are the only drop targets; ChildDrop relies on each one carrying
    /// its position in UserData.
    /// </summary>
    public List<DisplayNode> GetGridList()
    {
        return mPositionContainers.Values.ToList();
    }

    /// <summary>
    /// Bounds cover the root's full width and height.
    /// </summary>
    public Rectangle2D GetBounds()
    {
        return new Rectangle2D(root.Width, root.Height);
    }
}
