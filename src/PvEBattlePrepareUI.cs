/*
 * Builds the pre-battle screen where the player picks one of up to three saved formations, sees
 * its placed and support heroes, its formation buff and four master skill slots, and confirms it.
 * Show loads the layout and runs Init, which wires the buttons and gathers widgets into arrays;
 * ReqFormations then fetches formation data if the cache is empty, and OpenTab selects a tab.
 * ShowTab is the single refresh path: it calls ResetUI, then UpdateZhenfa, UpdateHeroHeads and
 * UpdateMasterSkill. Confirmation hands mCurrFormation to the callbacks held by
 * BattlePrepareDelegate, which also remembers the selected formation across navigation. A second
 * layer opened from a skill slot lists master skills, shows a tip and sends the chosen skill for
 * that slot, while OnShow and OnClose add and remove the formation change listener.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using UnityEngine;

using CommonUI.Display;
using CommonUI.Node;
using CommonUI.Action;
using CommonUI.Editor.UI;
using CommonUI.UI;
using CommonUI.Gemo;
using CommonUI.Layout;

public class PvEBattlePrepareUI : MFUIFormBase
{
    /// <summary>
    /// Values for mFromType. FROM_TYPE_BATTLE shows the start battle button and makes back navigate
    /// back. FROM_TYPE_DEF shows the confirm button, makes back only close the form and retitles
    /// the list.
    /// </summary>
    public const int FROM_TYPE_BATTLE = 0;
    public const int FROM_TYPE_DEF = 1;

    /// <summary>
    /// Tab toggles and their flag images, both keyed 0 to 2 by InitArmyTabButtons. The key is the
    /// formation index passed to GetFormationByIndex, and OpenTab hides any pair whose formation is
    /// missing.
    /// </summary>
    private Dictionary<int, UEToggleButton> mArmyTabBtns = null;
    private Dictionary<int, UEImageBox> mArmyTabFlags = null;
    //Curr. formation.
    private int currSelectedSkill = -1;
    /// <summary>
    /// Formation drawn by the selected tab. It is set only in ShowTab and read by every update
    /// method and by the confirm, adjust and skill handlers, so those expect a tab to have been
    /// shown.
    /// </summary>
    private Formation mCurrFormation = null;
    //formation buff.
    private MFUIShadowIcon108 mUICurrFormation = null; 
    /// <summary>
    /// Placeholder image for the buff slot. It stays visible when the formation has no buff, and it
    /// is hidden while the icon built by UpdateZhenfa sits at its position.
    /// </summary>
    private UEImageBox mImgFormationContainer = null; 
    private UELabel mLblFormationBuffName = null;
    private UEToggleButton mBtnFormationBuffState = null;
    //Heros
    private UEImageBox[] mImgHeroContainers = null;
    /// <summary>
    /// Five placed-hero name labels. With the three support-hero labels, they are filled from the
    /// end by UpdateHeroPos and UpdateHelpHeroPos and blanked by ResetUI.
    /// </summary>
    private UELabel[] mLblHeroNames = null;
    private UEImageBox[] mImgHelpHeroContainers = null;
    private UELabel[] mLblHelpHeroNames = null;
    /// <summary>
    /// Holds every hero icon added for the current tab, so ResetUI can remove them all before the
    /// next tab is drawn.
    /// </summary>
    private List<MFUIHeroIcon> mHeroIcons = null;
    private UELabel mLblCurrHeroNum = null;
    private UELabel mLblCurrHelpHeroNum = null;

    /// <summary>
    /// Four slot records with Pos 0 to 3, built in Init. The list index equals Pos, which
    /// UpdateMasterSkillSelectState relies on when it indexes this list directly.
    /// </summary>
    private List<MasterSkillItem> mMasterSkills = null;

    private MasterSkillConfig mSkill1 = null;
    private MasterSkillConfig mSkill2 = null;

    private int mFromType = FROM_TYPE_BATTLE;

    /// <summary>
    /// 界面类型。
    /// 0：从战斗过来的
    /// 1：从保卫孙策过来的
    /// </summary>
    /// <param name="fromType"></param>
    public PvEBattlePrepareUI(int fromType = 0)
    {
        // fromType decides, during Init and later in the back handler, which buttons show and
        // where back leads, so it must be set before Show.
        mFromType = fromType;
        Debug.Log("fromType:"+fromType+";OnConfirm:"+BattlePrepareDelegate.Instance.OnConfirm);
    }

    public override void Show()
    {
        // The layout must be loaded before Init, because Init looks up every widget by name under
        // root.
        LoadFromFile("/ui_edit/xml/xSanguo/zhandou/ui_zhandou_xuanzechuzhanbudui001.gui.xml", false);

        Init();
        base.Show();

    }

  
    protected override void OnClose()
    {
        base.OnClose();

        // This removal pairs with the subscription in OnShow, so a closed form stops refreshing
        // its skill slots on formation changes.
        GameDataManager.Instance.formationData.OnFormationChange -= OnFormationChange;
    }

    protected override void OnDispose()
    {
        
    }


    public override void Init()
    {

        // Any exception during widget setup is only logged. The guide section below still runs
        // afterwards, even if setup stopped partway.
        try
        {
            //禁用触摸关闭.
            IsClickClose = false;

            // The collections are rebuilt on each Init, so a repeated Show starts with empty icon
            // and slot lists.
            mArmyTabBtns = new Dictionary<int, UEToggleButton>();
            mArmyTabFlags = new Dictionary<int, UEImageBox>();
            mHeroIcons = new List<MFUIHeroIcon>();
            mMasterSkills = new List<MasterSkillItem>();

            //close btn.
            UETextButton closeBtn = root.GetUI("btn_guanbi") as UETextButton;
            // Closing discards the team choice held in BattlePrepareDelegate, then goes to the
            // main menu whatever mFromType is.
            closeBtn.OnTouchClick += (DisplayNode s) =>
            {

                //无战斗时，清除出战队伍的选择
                BattlePrepareDelegate.Instance.Clear();

                Close();  
                ScreenViewMgr.Instance.NavTo("StateMainMenu");
            };


            //back btn.
            UETextButton btnBack = root.GetUI("btn_fanhui") as UETextButton;
            // Clear runs in both cases, so the remembered formation is dropped. With any other
            // mFromType, the click only clears.
            btnBack.OnTouchClick += (DisplayNode s) =>
            {
                //无战斗时，清除出战队伍的选择.
                BattlePrepareDelegate.Instance.Clear();
                if (mFromType == FROM_TYPE_BATTLE)
                {
                    //返回上一级界面
                    ScreenViewMgr.Instance.NavBack();
                }
                else if (mFromType == FROM_TYPE_DEF)
                {
                    Close();
                }

            };

            //start battle btn.
            UETextButton startBattleBtn = root.GetUI("btn_zhandou") as UETextButton;
            UETextButton btnConfirm = root.GetUI("btn_queding") as UETextButton;
            // Only one of the two action buttons is visible. The defend entry uses confirm, and
            // every other value uses start battle.
            if (mFromType == FROM_TYPE_DEF)
            {
                btnConfirm.Visible = true;
                startBattleBtn.Visible = false;
            }
            else
            {
                btnConfirm.Visible = false;
                startBattleBtn.Visible = true; 
            }

            mLblFight = root.GetUI("lbl_zhandouli02") as UELabel;
            // Start battle and confirm share the same body. An empty formation only shows a toast.
            // Otherwise OnConfirm and then OnConfirmLua, whichever are set in
            // BattlePrepareDelegate, receive mCurrFormation. The form does not close itself here,
            // and the assignment with = replaces any earlier handler on the button.
            startBattleBtn.OnTouchClick = (DisplayNode node) =>
            {

                if (mCurrFormation.IsNoneHeros()) 
                {
                	Tip.Toast(LangManager.GetMsg(LangMsgType.UI, "f_tip_1"));
                	return;
                }
                
                if(BattlePrepareDelegate.Instance.OnConfirm != null)
                {
                    BattlePrepareDelegate.Instance.OnConfirm(mCurrFormation);
                }
                    
                if(BattlePrepareDelegate.Instance.OnConfirmLua != null)
                {
                    BattlePrepareDelegate.Instance.OnConfirmLua.Invoke(mCurrFormation);
                }
            };

            //确认
            btnConfirm.OnTouchClick = (DisplayNode node) =>
            {

                if(mCurrFormation.IsNoneHeros())
                {
                    Tip.Toast(LangManager.GetMsg(LangMsgType.UI,"f_tip_1"));
                    return;
                }

                //选择完毕后，返回，并调用
                if(BattlePrepareDelegate.Instance.OnConfirm != null)
                {
                    BattlePrepareDelegate.Instance.OnConfirm(mCurrFormation);
                }

                if(BattlePrepareDelegate.Instance.OnConfirmLua != null)
                {
                    BattlePrepareDelegate.Instance.OnConfirmLua.Invoke(mCurrFormation);
                }
            };

            //goto adjust btn.
            UETextButton btnAdjust = root.GetUI("btn_budui") as UETextButton;
            // The current formation is stored in BattlePrepareDelegate and as the formation data's
            // current index before navigating. OpenTab reads CurrSelectedFormation, so when this
            // form is built again it reopens the same tab.
            btnAdjust.OnTouchClick = (DisplayNode node) =>
            {
                Close();
                BattlePrepareDelegate.Instance.CurrSelectedFormation = mCurrFormation;
                GameDataManager.Instance.formationData.CurrFormationIndex = mCurrFormation.index;
                ScreenViewMgr.Instance.NavTo("StateZhenfa");
                
            };

            UELabel lblListTitle = root.GetUI("lbl_haoyouliebiao") as UELabel;
            // Only the defend entry retitles the list. Otherwise the label keeps the text from the
            // layout.
            if (mFromType == FROM_TYPE_DEF)
            {
                lblListTitle.Text = LangManager.GetMsg(LangMsgType.pve, "pve_title_0");//"保卫孙策";
            }
            //Curr. formation.
            mLblCurrHeroNum = root.GetUI("lbl_zhenfadangqian") as UELabel;
            mLblCurrHelpHeroNum = root.GetUI("lbl_yuanjun1") as UELabel;
            //formation buff.
            mImgFormationContainer = root.GetUI("img_tianjiaan") as UEImageBox;
            mLblFormationBuffName = root.GetUI("lbl_dianjixuanze") as UELabel;
            mBtnFormationBuffState = root.GetUI("tbn_kuang") as UEToggleButton;
            // The buff toggle is display only. UpdateZhenfa selects it when a buff exists, and
            // ResetUI clears it.
            mBtnFormationBuffState.Enable = false;


            mCavSkillList = root.GetUI("cav_zhugongjixuanze") as UECanvas;
            mMasterMask = root.GetUI("cav_zhezhao") as UECanvas;
            // Widget names carry the suffixes 01 to 04 while Pos runs 0 to 3. For i = 2 the slot
            // reads img_biankuang02, tbn_jineng02 and cav_zgjkuang02, and gets Pos 1.
            for (int i = 1; i <= 4; i++)
            {
                MasterSkillItem item = new MasterSkillItem();
                item.Pos = i - 1;
                item.ImgSkill = root.GetUI("img_biankuang0" + i) as UEImageBox;
                item.ImgSkillPos = root.GetUI("img_jineng0" + i) as UEImageBox;
                item.LblMasterSkillName = root.GetUI("lbl_jinengname0" + i) as UELabel;
                item.BtnSkill = root.GetUI("tbn_jineng0" + i) as UEToggleButton;
                // The skill toggles change only from code, through UpdateMasterSkillSelectState,
                // UpdateMasterSkill and ResetUI. Taps are handled by the CavSkill canvas instead.
                item.BtnSkill.Enable = false;
                item.BtnSkill.IsSelect = false;


                root.GetUI("cav_shangzhenxuanze0" + i).TouchPassHere = true;

                item.CavSkill = root.GetUI("cav_zgjkuang0" + i) as UECanvas;
                // item is declared inside the loop, so each closure keeps its own slot and opens
                // the selector for that Pos.
                item.CavSkill.OnTouchClick = (DisplayNode node) => 
                {
                    OpenMasterSkillSelectUI(item.Pos);
                };
                mMasterSkills.Add(item);
            }

            root.GetUI("cav_chuzhandi").TouchPassHere = true;

			

            // Containers and tabs must exist before ReqFormations, because OpenTab and ShowTab
            // write into them, straight away when formations are already cached.
            InitContainers();
            InitArmyTabButtons();
            ReqFormations();

        }
        catch(Exception e)
        {
            Debug.Log(e);
        }
        
        /***************新手引导**************/

        if (GuideUtil.need_guide("GUIDE_INDEX_PVE_1") || ((GuideUtil.need_guide("GUIDE_INDEX_PVE_4") && !GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_TEAM"))
            || (GuideUtil.need_guide("GUIDE_INDEX_PVE_3") && !GuideUtil.need_guide("GUIDE_INDEX_SEE_HERO") && !GuideUtil.need_guide("GUIDE_INDEX_EQUIP_STRENGTH"))
            || (GameDataManager.Instance.pveData.LastStageID == GuideUtil.GetGuideConstantsInt("stage_10") && GuideUtil.need_guide("GUIDE_INDEX_PVE_5") && !GuideUtil.need_guide("GUIDE_INDEX_FORMATION"))
            || (GameDataManager.Instance.pveData.LastStageID == -1 && GuideUtil.need_guide("GUIDE_INDEX_PILLAGE"))))
        {
            // The guide conditions are checked in order, and at most one guide step starts per
            // Init. This first condition groups several stage and guide-state combinations that
            // all lead to the same Lua step, each receiving root twice.
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_choose_fight", root, root);
        }
        else if (GuideUtil.need_guide("GUIDE_INDEX_PVE_2"))//第二章中，因为未解锁孙策所以需要解锁，在进入选择武将界面时玩家布阵的指引
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_choose_team_tip", root, root);
        }
        else if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_SKILL"))
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_choose_skill", root, root);
        }
        else if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_TEAM") || GuideUtil.need_guide("GUIDE_INDEX_EQUIP_STRENGTH") || (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP") && GameDataManager.Instance.roleData.getFreeHeroList().Count > 0) || (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT") && GameDataManager.Instance.roleData.getFreeHeroList().Count > 0))
        {
            // Inside this branch the outer conditions are tested again to pick the step. The two
            // hero-up cases also set the tutorial system's GuidingIndex before the Lua call.
            if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_TEAM") && GameDataManager.Instance.pveData.LastStageID == GuideUtil.GetGuideConstantsInt("stage_4"))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_choose_team_tip", root, root);
            }
            else if (GuideUtil.need_guide("GUIDE_INDEX_EQUIP_STRENGTH"))
            {

                LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_choose_team", root, root);
            }
            else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP") && GameDataManager.Instance.roleData.getFreeHeroList().Count > 0)
            {
                UETutoialSystem.GetInstance().GuidingIndex = UETutoialSystem.GuidingIndexType.GUIDE_INDEX_HERO_UP;
                LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_choose_team", root, root);
            }
            else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT") && GameDataManager.Instance.roleData.getFreeHeroList().Count > 0)
            {
                //阵外武将培养界面的替换武将
                UETutoialSystem.GetInstance().GuidingIndex = UETutoialSystem.GuidingIndexType.GUIDE_INDEX_HERO_UP_SUPPORT;
                LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_choose_team", root, root);
            }
            
        }
        else if (GameDataManager.Instance.pveData.LastStageID == GuideUtil.GetGuideConstantsInt("stage_10")&& GuideUtil.need_guide("GUIDE_INDEX_PVE_5")&& GuideUtil.need_guide("GUIDE_INDEX_FORMATION")) 
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_choose_team", root, root);
        }
        else if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_SKILL_1") && GameConfigManager.Instance.formationConfig.GetOpenMasterSkills().Count >= 3 && GameDataManager.Instance.pveData.LastStageID > 0)
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "open_new_skill_1", root, root);
        }
        else if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_SKILL_2") && GameConfigManager.Instance.formationConfig.GetOpenMasterSkills().Count >= 4 && GameDataManager.Instance.pveData.LastStageID > 0)
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "open_new_skill_2", root, root);
        }
        else if (GuideUtil.need_guide("GUIDE_INDEX_OPEN_MORE_SKILL") && GameConfigManager.Instance.formationConfig.GetOpenMasterSkills().Count >= 5 && mCurrFormation.MasterSkillList.Count == 4 && GameDataManager.Instance.pveData.LastStageID > 0)
        {
            // This check reads mCurrFormation.MasterSkillList, which holds a formation only once
            // ShowTab has run.
            LuaSupport.CallLuaModuleMethod("GuideUtil", "open_new_skill_update", root, root);
        }
    }



    /// <summary>
    /// Marks the tapped slot's toggle, then opens the selector whose click handler writes to that
    /// same slot.
    /// </summary>
    private void OpenMasterSkillSelectUI(int currSelectedSkill)
    {
        UpdateMasterSkillSelectState(currSelectedSkill);
        ShowMasterSkillSelect(currSelectedSkill);
    }


    /// <summary>
    /// 更新可选择的按钮的状态
    /// </summary>
    /// <param name="currSelectedSkill"></param>
    public void UpdateMasterSkillSelectState(int currSelectedSkill)
    {
        // The index is stored even when it is out of range, but only 0 to 3 changes the toggles,
        // leaving exactly one selected. For example, 2 clears all four and then selects the third
        // slot.
        this.currSelectedSkill = currSelectedSkill;
        if(currSelectedSkill < 0 || currSelectedSkill > 3)
        {
            return;
        }
        
        foreach(MasterSkillItem item in mMasterSkills)
        {
            item.BtnSkill.IsSelect = false;
        }
        mMasterSkills[currSelectedSkill].BtnSkill.IsSelect = true;
    }


    private void ReqFormations()
    {


        // Formations come from the cache when it holds any. Otherwise the list is requested and
        // OpenTab runs from the callback, so the tabs are drawn only after the reply arrives.
        if (GameDataManager.Instance.formationData.FormationList.Count == 0)
        {

            FormationSession.GetFormationList(() =>
            {
                OpenTab();
            });

        }
        else
        {
             //布阵数据从Cache里直接拿
             OpenTab();
        }

        
    }

    private void InitContainers()
    {
        mImgHeroContainers = new UEImageBox[5];
        for (int i = 0; i < 5; i++)
        {
            // Placed-hero containers 0 to 4 map to img_shangzhen1 to 5, and support containers 0
            // to 2 map to img_yuanjun1 to 3.
            mImgHeroContainers[i] = root.GetUI("img_shangzhen" + (i + 1)) as UEImageBox;
        }

        mImgHelpHeroContainers = new UEImageBox[3];
        for (int i = 0; i < 3; i++)
        {
            mImgHelpHeroContainers[i] = root.GetUI("img_yuanjun" + (i + 1)) as UEImageBox;
        }

        mLblHelpHeroNames = new UELabel[3];
        for (int i = 0; i < 3; i++)
        {
            mLblHelpHeroNames[i] = root.GetUI("lbl_name" + (i + 1)) as UELabel;
            mLblHelpHeroNames[i].Text = string.Empty;
        }

        mLblHeroNames = new UELabel[5];
        for (int i = 0; i < 5; i++)
        {
            // Support names use lbl_name1 to 3, and placed names use lbl_name4 to 8. For i = 0
            // this reads lbl_name4.
            mLblHeroNames[i] = root.GetUI("lbl_name" + (i + 4)) as UELabel;
            mLblHeroNames[i].Text = string.Empty;


        }
    }

    private void InitArmyTabButtons()
    {
        mArmyTabBtns[0] = root.GetUI("tbn_budui1") as UEToggleButton;
        mArmyTabBtns[1] = root.GetUI("tbn_budui2") as UEToggleButton;
        mArmyTabBtns[2] = root.GetUI("tbn_budui3") as UEToggleButton;

        mArmyTabFlags[0] = root.GetUI("img_buduitu1") as UEImageBox;
        mArmyTabFlags[1] = root.GetUI("img_buduitu2") as UEImageBox;
        mArmyTabFlags[2] = root.GetUI("img_buduitu3") as UEImageBox;

        for (int i = 0; i < mArmyTabBtns.Count; i++)
        {
            // ElementAt walks the dictionary in enumeration order. The local btn copy gives each
            // handler its own key. OnTouchBegin switches the tab as soon as the press starts.
            var btn = mArmyTabBtns.ElementAt(i);
            btn.Value.OnTouchBegin = (sender) =>
            {
                ShowTab(btn.Key);
            };
        }
    }

    private void OpenTab()
    {
        
        // Tabs without a saved formation are hidden, so only indexes 0 to 2 that have a formation
        // remain selectable.
        foreach(int i in mArmyTabBtns.Keys)
        {
            Formation f = GameDataManager.Instance.formationData.GetFormationByIndex(i);
            if(f == null)
            {

                mArmyTabBtns[i].Visible = false;
                mArmyTabFlags[i].Visible = false;


                continue;
            }
            mArmyTabBtns[i].Visible = true;
            mArmyTabFlags[i].Visible = true;

        }

        // Tab 0 is the default. A formation remembered in BattlePrepareDelegate overrides it; for
        // example, one with index 2 after returning from adjusting reopens tab 2.
        int index = 0;

        Debug.Log("Curr Selected Formation:" + BattlePrepareDelegate.Instance.CurrSelectedFormation);

        if (BattlePrepareDelegate.Instance.CurrSelectedFormation != null)
        {
            index = BattlePrepareDelegate.Instance.CurrSelectedFormation.index;
        }

        ShowTab(index);
    }

    private void ShowTab(int tabIndex)
    {

        try
        {
            // ChangeTab runs before the switch. An index outside 0 to 2 keeps the previous
            // mCurrFormation but still redraws it.
            UIUtils.ChangeTab(mArmyTabBtns, tabIndex);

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
            }
            //更新布阵数据前先重置Container和相关UI
            ResetUI();

            // UpdateZhenfa and the hero updates add new nodes without removing old ones, which is
            // why ResetUI runs first on every tab switch.
            UpdateZhenfa();
            UpdateHeroHeads();
            UpdateMasterSkill();
        }
        catch(Exception e)
        {
            Debug.Log(e);
        }
    }

 

    public void UpdateMasterSkill()
    {
        // Each of the four slots asks the formation for the skill at its Pos. Filled slots show
        // the skill icon and name. Empty ones show the add image and the default text, with the
        // toggle cleared.
        foreach (MasterSkillItem item in mMasterSkills)
        {
            MasterSkillConfig skill = mCurrFormation.GetMasterSkillByPos(item.Pos);
            if (skill != null)
            {
                Image img = LoaderUtils.LoadImage("/icons/skill/zhugong/", skill.Icon);
                item.ImgSkillPos.Layout.SetImage(img, UILayoutStyle.Style.IMAGE_STYLE_BACK_4);
                item.LblMasterSkillName.Text = skill.Name;
                item.ImgSkill.Visible = true;
            }
            else
            {
                Image img = LoaderUtils.LoadImage("/common/", "ui_common_tianjia001");
                item.ImgSkillPos.Layout.SetImage(img, UILayoutStyle.Style.IMAGE_STYLE_BACK_4);
                item.LblMasterSkillName.Text = LangManager.GetMsg(LangMsgType.UI, "f_default_0");
                item.BtnSkill.IsSelect = false;
                item.ImgSkill.Visible = false;

            }
        }

        //引导主公技能第3个
        if (GuideUtil.need_guide("GUIDE_INDEX_OPEN_MORE_SKILL") && FormationConfigManager.Instance.GetOpenMasterSkills().Count >= 5 && mCurrFormation.MasterSkillList.Count == 4)
        {
            // Repeats the guide check from Init so the step can start once this formation's slots
            // are drawn.
            LuaSupport.CallLuaModuleMethod("GuideUtil", "open_new_skill_update", root, root);
        }
    }

    
    private void UpdateZhenfa()
    {
        
        try
        {
            // With no formation or no buff, the slot keeps what ResetUI left: the placeholder
            // visible, an empty name and the toggle off.
            if (mCurrFormation == null || mCurrFormation.currFormationBuff == null)
            {
                return;
            }
            mLblFormationBuffName.Text = mCurrFormation.currFormationBuff.config.Name;
            mLblFormationBuffName.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(mCurrFormation.currFormationBuff.config.QualityType));
            // A new icon is made on every call, and ResetUI removes the previous one, so this
            // method must run after ResetUI.
            mUICurrFormation = new MFUIShadowIcon108();
            mUICurrFormation.SetQuality(mCurrFormation.currFormationBuff.config.QualityType);
            mUICurrFormation.SetImage("/icons/spicon/", mCurrFormation.currFormationBuff.config.icon);
            // The icon is sized 5 less than the placeholder in each dimension and placed at the
            // placeholder's X and Y in the same parent.
            mUICurrFormation.SetExpectedSize(mImgFormationContainer.Width - 5, mImgFormationContainer.Height - 5);
            mImgFormationContainer.Visible = false;
            mUICurrFormation.ClickableNode.OnTouchClick = (DisplayNode sender) =>
            {
                CommonFormationBuffUI ui = new CommonFormationBuffUI(mCurrFormation.currFormationBuff);
                ui.Show();
            };
            mImgFormationContainer.Parent.AddChild(mUICurrFormation);
            mUICurrFormation.X = mImgFormationContainer.X;
            mUICurrFormation.Y = mImgFormationContainer.Y;
            mImgFormationContainer.Visible = false;
            mBtnFormationBuffState.IsSelect = true;

        }
        catch(Exception e)
        {
            Debug.Log(e);
        }
        
    }

    private void ResetUI()
    {
        for (int i = 0; i < 5; i++)
        {
            mImgHeroContainers[i].Visible = true;
        }

        for (int i = 0; i < 3; i++)
        {
            mImgHelpHeroContainers[i].Visible = true;
        }

        for (int i = 0; i < 3; i++)
        {
            mLblHelpHeroNames[i].Text = string.Empty;
        }

        for (int i = 0; i < 5; i++)
        {
            mLblHeroNames[i].Text = string.Empty;
        }

        // RemoveFromParent(true) runs on every icon, and then Clear leaves the list empty for the
        // next draw.
        foreach (MFUIHeroIcon icon in mHeroIcons)
        {
            icon.RemoveFromParent(true);
        }
        mHeroIcons.Clear();

        if (mUICurrFormation != null)
        {
            mUICurrFormation.RemoveFromParent(true);
            mUICurrFormation = null;

        }
        mImgFormationContainer.Visible = true;
        mLblFormationBuffName.Text = string.Empty;
        mBtnFormationBuffState.IsSelect = false;

        foreach (MasterSkillItem item in mMasterSkills)
        {
            item.ImgSkill.Visible = false;
            Image img = LoaderUtils.LoadImage("/common/", "ui_common_tianjia001");
            item.ImgSkillPos.Layout.SetImage(img, UILayoutStyle.Style.IMAGE_STYLE_BACK_4);
            item.BtnSkill.IsSelect = false;


        }
    }

    private void UpdateHeroHeads()
    {
        // num and helpNum count the heroes found, and each count is passed as a 1-based order to
        // the slot methods. An entry whose hero ID is unknown is logged and not counted.
        List<com.GardeVan.Protocol.FormationPosView> posList = mCurrFormation.GetFormationPosList();
        int num = 0;
        int helpNum = 0;

        for (int i = 0; i < posList.Count; i++)
        {
            com.GardeVan.Protocol.FormationPosView posItem = posList[i];

            Constants.HeroPositionType type = (Constants.HeroPositionType)posItem.index;
            HeroData hero = GameDataManager.Instance.roleData.GetHeroByID(posItem.heroId);
            if (hero == null)
            {
                Debug.Log(LangManager.GetMsg(LangMsgType.CORE, "state_578") + posItem.heroId);
                continue;
            }
            //Pos9-11
            if ((int)type >= (int)Constants.HeroPositionType.H_UP)
            {
                // Position indexes at or above H_UP count as support heroes, and all others as
                // placed heroes.
                helpNum++;
                UpdateHelpHeroPos(hero, helpNum);
            }
            else
            {
                num++;
                UpdateHeroPos(hero, num);
            }
        }
        // The counts are shown against fixed capacities of 5 and 3, which match the container
        // arrays.
        mLblCurrHeroNum.Text = string.Format(LangManager.GetMsg(LangMsgType.UI, "f_hero_num"), num, 5);

        mLblCurrHelpHeroNum.Text = string.Format(LangManager.GetMsg(LangMsgType.UI, "f_hero_helper_num2"), helpNum, 3);

        // The label shows the formation's CompositeCombat value as plain text.
        mLblFight.Text = "" + mCurrFormation.CompositeCombat;

    }



    
    private void UpdateHeroPos(HeroData hero, int currNum)
    {
        // currNum comes from UpdateHeroHeads and starts at 1, and values above 5 are ignored. Here
        // 1 maps to container and label index 4, and 5 maps to index 0, so heroes fill from the
        // last slot backwards.
        if (currNum > 5 || currNum < 0)
        {
            return;
        }
        DisplayNode container = mImgHeroContainers[5 - currNum];

        MFUIHeroIcon mfHeroIcon = new MFUIHeroIcon(hero);
        mfHeroIcon.Quality = (com.GardeVan.Protocol.QualityColor)hero.heroView.qColor;
        // The awakened icon is used only when awakenState is 2 and the config has a non-empty
        // AwakenIcon. Otherwise the normal icon is used.
        mfHeroIcon.HeroImageName = hero.heroView.awakenState == 2 && !string.IsNullOrEmpty(hero.heroConfig.AwakenIcon) ? hero.heroConfig.AwakenIcon : hero.heroConfig.icon;
        mfHeroIcon.X = container.X;
        mfHeroIcon.Y = container.Y;
        mfHeroIcon.StarNum = hero.heroView.star;
        mfHeroIcon.StarOffsetY = -2;
        mfHeroIcon.IsClickScale = true;
        // The icon is added beside the container and the container is hidden, so ResetUI must make
        // the containers visible again.
        container.Parent.AddChild(mfHeroIcon);
        container.Visible = false;

        //add to list;
        mHeroIcons.Add(mfHeroIcon);

        UELabel heroNameLbl = mLblHeroNames[5 - currNum];
        heroNameLbl.Text = hero.heroView.name;
        heroNameLbl.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(hero.Color));
        mfHeroIcon.ClickableNode.OnTouchClick = (DisplayNode sender) =>
        {
            ShowHeroBriefUI(hero);
        };
    }

    private void UpdateHelpHeroPos(HeroData hero, int currNum)
    {
        if (currNum > 3 || currNum < 0)
        {
            return;
        }

        // Uses the same backwards mapping with three slots. currNum 1 uses index 2 and 3 uses
        // index 0, and a fourth support hero is skipped by the guard above.
        DisplayNode container = mImgHelpHeroContainers[3 - currNum];

        MFUIHeroIcon mfHeroIcon = new MFUIHeroIcon(hero);
        mfHeroIcon.Quality = (com.GardeVan.Protocol.QualityColor)hero.heroView.qColor;
        mfHeroIcon.HeroImageName = hero.heroView.awakenState == 2 && !string.IsNullOrEmpty(hero.heroConfig.AwakenIcon) ? hero.heroConfig.AwakenIcon : hero.heroConfig.icon;
        mfHeroIcon.StarNum = hero.heroView.star;
        mfHeroIcon.StarOffsetY = -2;
        mfHeroIcon.X = container.X;
        mfHeroIcon.Y = container.Y;
        mfHeroIcon.IsClickScale = true;
        container.Parent.AddChild(mfHeroIcon);
        container.Visible = false;

        //add to list;
        mHeroIcons.Add(mfHeroIcon);

        UELabel heroNameLbl = mLblHelpHeroNames[3 - currNum];
        heroNameLbl.Text = hero.heroView.name;
        heroNameLbl.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(hero.Color));
        mfHeroIcon.ClickableNode.OnTouchClick = (DisplayNode sender) =>
        {
            ShowHeroBriefUI(hero);
        };
    }


    private BattlePrepareHeroBriefUI briefUI = null;

    private UELabel mLblFight;
    
    private void ShowHeroBriefUI(HeroData hero)
    {
        // Only one brief is kept. Any previous brief is closed before the new one opens.
        if(briefUI != null)
        {
            briefUI.Close();
        }
        briefUI = new BattlePrepareHeroBriefUI(hero);
        briefUI.Show();
    }


    /// <summary>
    /// Gives read-only access to the formation drawn by the selected tab.
    /// </summary>
    public Formation CurrSelectedFormation
    {
        get
        {
            return mCurrFormation;
        }
    }


    #region MasterSkillUI

    /// <summary>
    /// Host canvas found in Init. The selector layout is added to it on every opening.
    /// </summary>
    private UECanvas mCavSkillList = null;

    private UERoot mMasterSkillSelectRoot = null;
    /// <summary>
    /// Canvas found in Init. It receives the dimming layer while the selector is open.
    /// </summary>
    private UECanvas mMasterMask = null;

    private UECanvas mMasterMaskLayer = null;

    /// <summary>
    /// The list is created when the selector opens and disposed on close. getBlankPos reads its
    /// full data.
    /// </summary>
    private MFUIHScrollList<MasterSkillConfig> mUIMasterSkillList = null;

    /// <summary>
    /// 主公技能详情框
    /// </summary>
    private UERoot mUIMasterSkillTip = null;



    public void CloseUICreated()
    {

    }

    /// <summary>
    /// Tears down the mask layer, list, selector and tip, nulling each one so the next
    /// ShowMasterSkillSelect builds them again.
    /// </summary>
    private void CloseMasterSkillSelectUI()
    {



        if (mMasterMaskLayer != null)
        {
            mMasterMaskLayer.RemoveFromParent(true);
            mMasterMaskLayer = null;
        }

        if (mUIMasterSkillList != null)
        {
            mUIMasterSkillList.Dispose(true);
            mUIMasterSkillList = null;
        }

        if (mMasterSkillSelectRoot != null)
        {
            mMasterSkillSelectRoot.RemoveFromParent(true);
            mMasterSkillSelectRoot = null;

        }

        if (mUIMasterSkillTip != null)
        {
            mUIMasterSkillTip.RemoveFromParent(true);
            mUIMasterSkillTip = null;

        }
    }

    public void ShowMasterSkillSelect(int pos)
    {
        // The selector layout and the mask layer are created only if absent. The mask is attached
        // to mMasterMask on each call.
        if (mMasterSkillSelectRoot == null)
        {
            mMasterSkillSelectRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/zhandou/ui_zhandou_xuanzechuzhanbudui002.gui.xml") as UERoot;
        }

        if (mMasterMaskLayer == null)
        {
           mMasterMaskLayer = MFUIFormBase.AddOpacityCanvas();
        }
        mMasterMaskLayer.Enable = true;
        mMasterMask.AddChild(mMasterMaskLayer);

        UETextButton closeBtn = mMasterSkillSelectRoot.GetUI("btn_guanbi") as UETextButton;

        closeBtn.OnTouchClick += (DisplayNode s) =>
        {
            CloseMasterSkillSelectUI();  
        };


        UETextButton lastOneBtn = mMasterSkillSelectRoot.GetUI("btn_anniu01") as UETextButton;
        UETextButton nextOneBtn = mMasterSkillSelectRoot.GetUI("btn_anniu02") as UETextButton;

        UEScrollPan scrollPan = mMasterSkillSelectRoot.GetUI("scl_hddi") as UEScrollPan;

        if (mUIMasterSkillList == null)
        {
            // The list is built with every master skill from the config, not only unlocked ones.
            // The star check in the click handler decides whether a choice is sent.
            mUIMasterSkillList = new MFUIHScrollList<MasterSkillConfig>();
            mUIMasterSkillList.VisibleItemNum = 9;
            mUIMasterSkillList.IsMultiSelect = false;

            mUIMasterSkillList.InitNav(lastOneBtn, nextOneBtn, 5, true);

            List<MasterSkillConfig> list = GameConfigManager.Instance.formationConfig.GetAllMasterSkills();
            mUIMasterSkillList.Init(list, new MasterSkillAdapter(), scrollPan);

        }


        // The handler is assigned on every opening so it writes to the slot tapped this time. A
        // click always shows the tip, but the skill is sent only when the player's total stars
        // reach itemData.Star; for example, 30 stars against a skill needing 45 shows only the
        // tip.
        mUIMasterSkillList.OnItemClick = (DisplayNode item, MasterSkillConfig itemData, int index) =>
        {
            //显示详细信息
            AppendTips(item, itemData, index, mUIMasterSkillList.CurrBeginIndex);

            if (GameDataManager.Instance.pveData.GetTotalStar() >= itemData.Star)
            {
                ReqSetMasterSkill(itemData, pos);
            }

        };

        mCavSkillList.AddChild(mMasterSkillSelectRoot);

        int openMasterSkillNum = FormationConfigManager.Instance.GetOpenMasterSkills().Count;

        if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_SKILL"))
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_choose_skill_skill", root, root);
        }
        else if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_SKILL_1") && openMasterSkillNum >= 3 && GameDataManager.Instance.pveData.LastStageID > 0)
        {
            // The guide x position is 219 + 135 times getBlankPos(), and y is fixed at 160. A
            // blank at list index 2 gives x = 489.
            LuaSupport.CallLuaModuleMethod("GuideUtil", "open_new_skill_choseone", 219 + 135 * getBlankPos(), 160, root, root);
        }
        else if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_SKILL_2") && openMasterSkillNum >= 4 && GameDataManager.Instance.pveData.LastStageID > 0)
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "open_new_skill_choseone", 219 + 135 * getBlankPos(), 160, root, root);
        }
        else if (GuideUtil.need_guide("GUIDE_INDEX_OPEN_MORE_SKILL") && openMasterSkillNum >= 5 && mCurrFormation.MasterSkillList.Count == 4 && GameDataManager.Instance.pveData.LastStageID > 0)
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "open_new_skill_choseone", 219 + 135 * getBlankPos(), 160, root, root, "GUIDE_INDEX_OPEN_MORE_SKILL"); 
        }
    }
    /// <summary>
    /// 获取新的主公技能插入位置
    /// </summary>
    /// <returns></returns>
    private int getBlankPos()
    {
        // Returns the list index of the first skill that is not already in the formation, compared
        // by ID, or 4 when every listed skill is used. For example, if the formation holds list
        // items 0 and 1 but not 2, the result is 2.
        int pos = 4;
        List<MasterSkillConfig> list = mUIMasterSkillList.GetAll();
        for (int i = 0; i < list.Count; ++i)
        {
            var item = list[i];
            bool isFind = false;

            foreach (MasterSkillConfig skillConfig in mCurrFormation.MasterSkillList)
            {
                if (item.ID == skillConfig.ID)
                {
                    isFind = true;
                    break;
                }
            }
            if (!isFind)
            {
                pos = i;
                break;
            }
        }
        return pos;
    }

    /// <summary>
    /// 添加主公技能的tips
    /// </summary>
    /// <param name="item"></param>
    /// <param name="config"></param>
    private void AppendTips(DisplayNode item, MasterSkillConfig config, int dataIndex, int beginIndex)
    {
        if (mUIMasterSkillTip == null)
        {
            mUIMasterSkillTip = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/zhandou/ui_zhandou_xuanzechuzhanbudui004.gui.xml") as UERoot;


        }
      
        UELabel lblSkillName = mUIMasterSkillTip.GetUI("lbl_mingzi") as UELabel;
        UETextBox tbxSkillDesc = mUIMasterSkillTip.GetUI("tbx_jianjie") as UETextBox;
        UELabel lblStar = mUIMasterSkillTip.GetUI("lbl_xingshu") as UELabel;
        UELabel lblEng = mUIMasterSkillTip.GetUI("lbl_celuedian") as UELabel;
        UELabel lblColddown = mUIMasterSkillTip.GetUI("lbl_cd002") as UELabel;


        lblStar.Text = config.Star + "";
        lblSkillName.Text = config.Name;
        tbxSkillDesc.Text = config.Desc2;
        lblEng.Text = config.ReqEng + "";
        // Colddown is in milliseconds. 2500 gives 2.5 against 2, so one decimal shows "2.5"; 3000
        // gives 3.0 against 3, so "3" is shown.
        float colddownFloat = config.Colddown / 1000f;//秒为单位
        int colddownInt = config.Colddown / 1000; //秒为单位
        if (colddownFloat > colddownInt)
        {
            lblColddown.Text = colddownFloat.ToString("F1");
        }
        else
        {
            lblColddown.Text = colddownInt + "";
        }
        

        // The tapped item's position is converted into root space, where the tip is then added.
        Point2D globalPoint = item.GetGlobalPoint();
        Point2D localPoint = root.GlobalToLocal(globalPoint);
        

        // Items from the third visible one onward (dataIndex at least beginIndex + 2) right-align
        // the tip with the item; for example, tip width 300 and item width 100 shift it 200 left.
        // Earlier items left-align it. The tip sits directly above the item.
        mUIMasterSkillTip.X = dataIndex >= beginIndex + 2 ? localPoint.x - (mUIMasterSkillTip.Width - item.Bounds.width) : localPoint.x;
        mUIMasterSkillTip.Y = localPoint.y - mUIMasterSkillTip.Height;


        root.AddChild(mUIMasterSkillTip);

    }

    private void ReqSetMasterSkill(MasterSkillConfig skill, int newPos)
    {
        try
        {
            //完成各步骤引导
            if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_SKILL") && newPos == 1)
            {
                // Each guide step completes only when the skill goes into the slot that step
                // expects: Pos 1, 2 or 3, or Pos 0 for the later step. Finishing the Pos 2 step
                // may start the next step at once.
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_CHOOSE_SKILL"));
                LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_choose_skill_close", root, root);
            }
            else if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_SKILL_1") && FormationConfigManager.Instance.GetOpenMasterSkills().Count >= 3 && newPos == 2)
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_CHOOSE_SKILL_1"));
                if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_SKILL_2") && FormationConfigManager.Instance.GetOpenMasterSkills().Count >= 4)
                {
                    LuaSupport.CallLuaModuleMethod("GuideUtil", "open_new_skill_2", root, root);
                }
            }
            else if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_SKILL_2") && FormationConfigManager.Instance.GetOpenMasterSkills().Count >= 4 && newPos == 3)
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_CHOOSE_SKILL_2"));
            }
            else if (GuideUtil.need_guide("GUIDE_INDEX_OPEN_MORE_SKILL") && FormationConfigManager.Instance.GetOpenMasterSkills().Count >= 5 && newPos == 0)
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_OPEN_MORE_SKILL"));
            }


            // Only the request is sent here, and its callback is empty. This form redraws slots
            // through UpdateMasterSkill, which OnFormationChange runs for the shown formation.
            FormationSession.SetMasterSkill(mCurrFormation.id, newPos, skill.ID,
            () =>
            {
            }
            );
        }
        catch (System.Exception e) 
        {
            Debuger.LogError(e);
        }
    }

    #endregion MasterSkillUI
    protected override void OnShow()
    {
        // This subscription pairs with the removal in OnClose.
        GameDataManager.Instance.formationData.OnFormationChange += OnFormationChange;
    }


    /// <summary>
    /// 布阵数据变化时刷新UI
    /// </summary>
    /// <param name="f"></param>
    private void OnFormationChange(Formation f, bool heroChange = false)
    {
        // Changes to other formations are ignored. For the shown formation only the skill slots
        // are redrawn, not the heroes or the buff, whatever heroChange says.
        if (f == null)
        {
            return;
        }
        if (f.id.Equals(mCurrFormation.id))
        {
            UpdateMasterSkill();
        }
    }
}
