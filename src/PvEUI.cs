/*
 * Drives the PvE chapter-selection screen. It wires up three difficulty tabs, a paged horizontal
 * scroll panel of chapter panels, left and right arrows, a page indicator and a chapter reward
 * button. Show loads the layout and runs Init, which wires the controls and then calls
 * InitChapterUI; that shows the form, configures the scroll panel and calls ShowTab. ShowTab loads
 * the chapters for a difficulty through InitChapters, rebuilds the page indicator and jumps the
 * scroll panel to a chapter. Chapter panels are built lazily as pages enter view, and each scroll
 * stop runs UpdateUI, which updates the arrows, stage marker, guides and story, and then requests
 * reward info for the page in view. mChapters, mCurrChapterIndex, mDifficultyType and mScrolling
 * are shared by all these callbacks, and the last difficulty and chapter are written back to
 * GameDataManager.Instance.pveData so a later visit can reopen at them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using MFUI;

using CommonUI.Action;
using CommonUI.Node;
using CommonUI.Layout;
using CommonUI.UI;
using CommonUI.Editor.UI;
using CommonUI.Display;
using CommonUI.Gemo;

using com.GardeVan.Protocol;

/// <summary>
/// The constructor stores only the first-occupy flag; every control field stays null until Show has
/// loaded the layout and Init has looked the controls up in root.
/// </summary>
public class PvEUI : MFUIFormBase
{
    public delegate void DelegateHeroCallback();

    //关卡显示位置
    UEScrollPan mLevelScrollPan;

    //导航左右按扭
    UECanvas mNavLastPage;
    UECanvas mNavNextPage;

    //章名称
    UELabel mLblChapterName;

    //分页标记
    MFUIPvEPageIndexes mPageIndexes;

    //关卡标记
    UECanvas mCavFlag;
    /// <summary>
    /// Arrow marker over the player's current stage. UpdateCurrLevelFlag removes the old one before
    /// creating a new one, so the field holds at most one, and it is cleared whenever a chapter
    /// panel enters view.
    /// </summary>
    UEImageBox mImgFlag;
    /// <summary>
    /// Buff icon stacked above mImgFlag. It is created only when the chapter info reports a
    /// positive buff and the current stage has BattleBuffDo equal to 1.
    /// </summary>
    UEImageBox mImgBuff;

    /// <summary>
    /// Effect layer that CheckShowGuild places at the last stage's location. CheckShowGuild removes
    /// it at the start of every call, and OnChildEnterBounds disposes it when a new page is built.
    /// </summary>
    private UERoot mUIGuild;

    //关卡类型选项卡
    Dictionary<Constants.PvEDifficultyType, UEToggleButton> mBtnTabs;

    //章节数据
    private List<PvEChapterConfig> mChapters;

    /// <summary>
    /// Glow shown when the third reward tier is claimable. It is hidden as soon as any chapter
    /// panel enters view and is set again by UpdateClearState after the scroll stops.
    /// </summary>
    private UEImageBox mImgAwardFlag;

    //选择的难度
    private Constants.PvEDifficultyType mDifficultyType;

    //当前章节位置
    private int mCurrChapterIndex;

    //滚动中
    private bool mScrolling;

    /// <summary>
    /// Every chapter panel built by OnChildEnterBounds is appended here. InitChapters disposes them
    /// all and empties the list when the difficulty changes.
    /// </summary>
    private List<MFUIPvEChapterPanel> panelList = new List<MFUIPvEChapterPanel>();

    //父类
    private MFUIFormBase parentUI;

    /// <summary>
    /// The open chapter reward popup, if any. Each place that opens one first closes a live
    /// instance, and the reward and tab guides are skipped while an undisposed instance exists.
    /// </summary>
    private MFUIPvEChapterCompleteAwards chapterOverAwards;
    /// <summary>
    /// UpdateUI sets this when CheckShowGuild placed its effect. While it is true, initGuide and
    /// the reward guides in UpdateClearState do nothing; only OnClose resets it.
    /// </summary>
    private bool isNowGuild = false;

    /// <summary>
    /// Reward button; UpdateClearState switches its normal and pressed images depending on whether
    /// all three tiers have been received.
    /// </summary>
    private UETextButton btnAwards;
    /// <summary>
    /// Shows stars earned against the top tier, e.g. 9/18.
    /// </summary>
    private UELabel lblStars;
    /// <summary>
    /// Red point shown when reward tier one or two can be claimed.
    /// </summary>
    private UEImageBox mImgAwardRedPoint;

    private static UIScrollPan.ScrollPanRemoveChildHandler aor;

    /// <summary>
    /// When true, Init shows a confirm popup once the chapter view has been built.
    /// </summary>
    private bool isFirstOccupy;

    public PvEUI(bool isFirstOccupy)
    {
        this.isFirstOccupy = isFirstOccupy;
    }

    /// <summary>
    /// Every control is looked up by name in root, so this must run after LoadFromFile; Show calls
    /// the two in that order.
    /// </summary>
    public override void Init()
    {
        #region 初始默认数据

        //关卡标记
        mCavFlag = root.GetUI("cav_flag") as UECanvas;
        mCavFlag.TouchPassHere = true;

        //扫荡亲光效果
        mImgAwardFlag = root.GetUI("img_guang") as UEImageBox;

        //关闭按扭
        UETextButton btnClose = root.GetUI("btn_guanbi") as UETextButton;
        UECanvas cav_guanbi = root.GetUI("cav_guanbi") as UECanvas;
        // The canvas itself takes touches while its children do not, and the four handlers below
        // give it pressed and normal images on a nine-slice layout.
        cav_guanbi.Enable = true;
        cav_guanbi.EnableChildren = false;
        cav_guanbi.Layout.Style = UILayoutStyle.Style.IMAGE_STYLE_ALL_9;
        cav_guanbi.Layout.SetImage(LoaderUtils.LoadImage("/common/", "ui_guanka_dingbuanniu001"),
            UILayoutStyle.Style.IMAGE_STYLE_ALL_9, 29);       
		// Begin swaps to the pressed image. End and Out both restore the normal image, so the
		// button does not stay pressed when a touch slides off it.
		cav_guanbi.OnTouchBegin = delegate(DisplayNode node)
		{
			cav_guanbi.Layout.SetImage(LoaderUtils.LoadImage("/common/", "ui_guanka_dingbuanniu002"),
				UILayoutStyle.Style.IMAGE_STYLE_ALL_9, 29);
		};

		cav_guanbi.OnTouchEnd = delegate(DisplayNode node)
        {
            cav_guanbi.Layout.SetImage(LoaderUtils.LoadImage("/common/", "ui_guanka_dingbuanniu001"),
                UILayoutStyle.Style.IMAGE_STYLE_ALL_9, 29);
        };
        cav_guanbi.OnTouchOut = delegate(DisplayNode node)
        {            
            cav_guanbi.Layout.SetImage(LoaderUtils.LoadImage("/common/", "ui_guanka_dingbuanniu001"),
                UILayoutStyle.Style.IMAGE_STYLE_ALL_9, 29);
        };
		// Closing is done through this canvas; the text button btnClose is hidden two statements
		// below.
		cav_guanbi.OnTouchClick = delegate(DisplayNode node)
		{
			MusicMgr.Instance.PlayUIEffectMusic("ui_anniu", ObjectPoolType.CONSTANT);
			CloseUI();
		};

		btnClose.Visible = false;
		mImgAwardRedPoint = root.GetUI("img_baoxiangtixing") as UEImageBox;
		//返回按扭
		UETextButton btnBack = root.GetUI("btn_fanhui") as UETextButton;

        btnClose.OnTouchClick = delegate(DisplayNode sender)
        {
            CloseUI();
        };

        // Back goes to the previous screen instead of the main menu. Both exit paths record the
        // last difficulty and chapter in the same way.
        btnBack.OnTouchClick = delegate(DisplayNode sender)
        {
            CloseUIBack();
        };

        //难度类型
        mBtnTabs = new Dictionary<Constants.PvEDifficultyType, UEToggleButton>();
        mBtnTabs[Constants.PvEDifficultyType.SIMPLE] = root.GetUI("tbn_xinshou") as UEToggleButton;
        mBtnTabs[Constants.PvEDifficultyType.NORMAL] = root.GetUI("tbn_gaoshou") as UEToggleButton;
        mBtnTabs[Constants.PvEDifficultyType.DIFFICULT] = root.GetUI("tbn_dashen") as UEToggleButton;

        for (int i = 0; i < mBtnTabs.Count; i++)
        {
            // btn is declared inside the loop body, so each handler captures its own key and
            // toggle, not the last one.
            KeyValuePair<Constants.PvEDifficultyType, UEToggleButton> btn = mBtnTabs.ElementAt(i);
            btn.Value.OnTouchBegin = delegate (DisplayNode sender)
            {
                // While the scroll panel is moving, a touch cannot change difficulty. The touched
                // toggle is forced back, so only the active difficulty stays selected.
                if (mScrolling)
                {
                    if (mDifficultyType != btn.Key)
                    {
                        btn.Value.IsSelect = false;
                    }
                    else
                    {
                        btn.Value.IsSelect = true;
                    }
                    return;
                }
                // Otherwise the touched difficulty is rebuilt through ShowTab, which may still
                // fall back if its first chapter is locked.
                ShowTab(btn.Key);
            };
        }

        //扫荡
        btnAwards = root.GetUI("btn_tongguanbaoxiang") as UETextButton;
        // A live popup is closed first so that only one reward popup is open. The new one is built
        // for the chapter currently in view, so mChapters must be loaded.
        btnAwards.OnTouchClick = delegate (DisplayNode sender)
        {
            if (chapterOverAwards != null && !chapterOverAwards.IsDispose)
            {
                chapterOverAwards.Close();
                chapterOverAwards = null;
            }
            chapterOverAwards = new MFUIPvEChapterCompleteAwards(this, mDifficultyType, mChapters[mCurrChapterIndex]);
            AddChild(chapterOverAwards);
        };

        lblStars = root.GetUI("lbl_xingshujindu") as UELabel;

        //章名称
        mLblChapterName = root.GetUI("lbl_zhang") as UELabel;
        mLblChapterName.Text = string.Empty;

        // Drops any story-stop callback left from an earlier visit before initGuide may install a
        // new one for this screen.
        StoryManager.Instance.OnStoryStop = null;

        //初始并显示章列表
        InitChapterUI();

        // The first-occupy notice is raised only after InitChapterUI has set up the chapter view
        // and selected a tab.
        if (isFirstOccupy)
        {
            string title = LangManager.GetMsg(LangMsgType.CommonLangMsg, "pve_tip_87");
            string msg = LangManager.GetMsg(LangMsgType.CommonLangMsg, "pve_tip_88");
            ComfirmPop.Popup(title, msg, null, true, false);
        }

        #endregion
    }

    /// <summary>
    /// Clears the challenge counts of the chapter in view after a sweep, so it relies on mChapters
    /// and mCurrChapterIndex already being set by a scroll stop.
    /// </summary>
    public void OnSweepSuccess()
    {
        GameDataManager.Instance.pveData.ClearChpaterChallengeTimes(mChapters[mCurrChapterIndex]);
    }

    private void ReqBuyChapterChallengeTimes(int type)
    {
        PvESession.BuyChapterChallengeTimes(mChapters[mCurrChapterIndex].SceneID, type, delegate(IntIntPair[] data)
        {
            Dictionary<int, int> result = IceConvertHelper.ConvertIntIntPairs(data);
            GameDataManager.Instance.pveData.UpdateChapterResetTimes(mDifficultyType, result);
            Tip.Toast(LangManager.GetMsg(LangMsgType.CommonLangMsg, "pve_tip_29"));
        });
    }

    private void GetTotalValidClearTimes(Action<int> callback)
    {
        List<PvEStageConfig> stages = mChapters[mCurrChapterIndex].Stages;

        string copyIds = string.Empty;
        foreach (PvEStageConfig stage in stages)
        {
            if (stage.IsBigStage)
            {
                copyIds += stage.ID + ",";
            }
        }

        PvESession.GetCopyChallengeInfo(copyIds, delegate(string result)
        {
            object obj = XSanguoLuaEngine.Lua.doString("return " + result);
            SLua.LuaTable table = obj as SLua.LuaTable;

            int totalRemains = 0;
            foreach (SLua.LuaTable.TablePair tPair in table)
            {
                SLua.LuaTable tInfo = tPair.value as SLua.LuaTable;
                object count = tInfo["remainCount"];
                totalRemains += int.Parse(count.ToString());
            }

            if (callback != null)
            {
                callback(totalRemains);
            }
        });
    }

    /// <summary>
    /// Anchor point: flag canvas position plus the stage location, offset by (size - 100) / 2
    /// across and (size - 112) / 2 down. For example, canvas X 0, stage x 200 and width 140 give
    /// 200 + 20 = 220. Type 2 stages pass a fixed 160 by 100 area; other stages pass their own
    /// size.
    /// </summary>
    private void drawFreeGuide(PvEStageConfig psc)
    {
        if (psc.Type == 2)
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_guanka_pos_free",
                mCavFlag.X + psc.LocationParsed.x + (psc.SizeParsed.width - 100f) / 2f,
                mCavFlag.Y + psc.LocationParsed.y + (psc.SizeParsed.height - 112f) / 2f,
                160, 100, this.root, this.root);
        }
        else
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_guanka_pos_free",
                mCavFlag.X + psc.LocationParsed.x + (psc.SizeParsed.width - 100f) / 2f,
                mCavFlag.Y + psc.LocationParsed.y + (psc.SizeParsed.height - 112f) / 2f,
                psc.SizeParsed.width, psc.SizeParsed.height, this.root, this.root);
        }
    }

    /// <summary>
    /// Uses the same geometry as drawFreeGuide and differs only in the Lua function it calls.
    /// </summary>
    private void drawPveGuide(PvEStageConfig psc)
    {
        if (psc.Type == 2)
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_guanka_pos",
                mCavFlag.X + psc.LocationParsed.x + (psc.SizeParsed.width - 100f) / 2f,
                mCavFlag.Y + psc.LocationParsed.y + (psc.SizeParsed.height - 112f) / 2f,
                160, 100, this.root, this.root);
        }
        else
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_guanka_pos",
                mCavFlag.X + psc.LocationParsed.x + (psc.SizeParsed.width - 100f) / 2f,
                mCavFlag.Y + psc.LocationParsed.y + (psc.SizeParsed.height - 112f) / 2f,
                psc.SizeParsed.width, psc.SizeParsed.height, this.root, this.root);
        }
    }

    /// <summary>
    /// Shows the tab-unlock guide only when the first NORMAL chapter passes the silent open check
    /// and the GUIDE_INDEX_PVE_SIMPLE step is still pending.
    /// </summary>
    private void drawSimpleOpen()
    {
        PvEChapterConfig chapterConfig = GameConfigManager.Instance.pveConfig.GetFirstChapter(Constants.PvEDifficultyType.NORMAL);

        if (chapterConfig != null && CheckChapterOpenState(chapterConfig, false) && GuideUtil.need_guide("GUIDE_INDEX_PVE_SIMPLE"))
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_simple_open", this.root, this.root);
        }
    }

    /// <summary>
    /// Same as drawSimpleOpen, but for the first DIFFICULT chapter and its own guide step.
    /// </summary>
    private void drawDifficultOpen()
    {
        PvEChapterConfig chapterConfig = GameConfigManager.Instance.pveConfig.GetFirstChapter(Constants.PvEDifficultyType.DIFFICULT);
        if (chapterConfig != null && CheckChapterOpenState(chapterConfig, false) && GuideUtil.need_guide("GUIDE_INDEX_PVE_DIFFICULT"))
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_difficult_open", this.root, this.root);
        }
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    private void CloseUI()
    {
        // Closes the parent form if one is set and goes to the main menu. The difficulty and
        // chapter stored below let a later ShowTab() reopen here, because IsShowLast is set.
        if (parentUI != null)
        {
            parentUI.Close();
        }

        ScreenViewMgr.Instance.NavTo("StateMainMenu");

        //记录
        GameDataManager.Instance.pveData.LastDiffType = mDifficultyType;
        // A null config at the current index records chapter 0, which ShowTab later resolves to
        // the last open chapter.
        PvEChapterConfig chapterConfig = mChapters[mCurrChapterIndex];
        if (chapterConfig != null)
        {
            GameDataManager.Instance.pveData.LastChapterID = chapterConfig.SceneID;
        }
        else
        {
            GameDataManager.Instance.pveData.LastChapterID = 0;
        }
        GameDataManager.Instance.pveData.IsShowLast = true;
    }

    /// <summary>
    /// Same bookkeeping as CloseUI, but it navigates back instead of to the main menu and leaves
    /// the parent form alone.
    /// </summary>
    private void CloseUIBack()
    {
        ScreenViewMgr.Instance.NavBack();

        //记录
        GameDataManager.Instance.pveData.LastDiffType = mDifficultyType;
        PvEChapterConfig chapterConfig = mChapters[mCurrChapterIndex];
        if (chapterConfig != null)
        {
            GameDataManager.Instance.pveData.LastChapterID = chapterConfig.SceneID;
        }
        else
        {
            GameDataManager.Instance.pveData.LastChapterID = 0;
        }
        GameDataManager.Instance.pveData.IsShowLast = true;
    }

    /// <summary>
    /// Loads the chapter-select layout into root before Init, which looks its controls up by name.
    /// </summary>
    public override void Show()
    {
        LoadFromFile("/ui_edit/xml/xSanguo/guanka/ui_guanka_xuanze_tongyong.gui.xml", false);
        Init();
    }

    /// <summary>
    /// 更新当前章关卡标记
    /// </summary>
    private void UpdateCurrLevelFlag()
    {
        //如果不是当前章卡片，返回
        int realIndex = CurrRealChapterIndex(mDifficultyType);
        // The arrow is drawn only when the page in view is the chapter containing the player's
        // current stage. The method also returns early when there is no current stage or its image
        // cannot be loaded.
        if (realIndex != mCurrChapterIndex)
        {
            return;
        }

        PvEStageConfig currStage = GameDataManager.Instance.pveData.GetCurrStage(mDifficultyType);
        //没有下一个关卡
        if (currStage == null)
        {
            return;
        }

        // The stage image is loaded only for its width, which is used to centre the arrow over the
        // stage.
        Image stagePictrue = LoaderUtils.LoadImage("/icons/guanka/StagePNG/", currStage.StagePNG);
        //读取不到图片
        if (stagePictrue == null)
        {
            return;
        }

        // Old markers are removed before new ones are built, so repeated calls never stack arrows.
        if (mImgFlag != null)
        {
            mImgFlag.RemoveFromParent(true);
            mImgFlag = null;
        }
        if (mImgBuff != null)
        {
            mImgBuff.RemoveFromParent(true);
            mImgBuff = null;
        }

        //新关标记
        mImgFlag = new UEImageBox();

        Image arrowImg = LoaderUtils.LoadImage("/guanka/", "ui_guanka_jiantou005");

        mImgFlag.setSize(arrowImg.Width, arrowImg.Height);
        // Centres the arrow on the stage image. For example, a stage at x 300 with width 120 and
        // an arrow 40 wide give X = 300 + 40 = 340. Type 2 stages raise the arrow by half its
        // height, other stages by its full height.
        mImgFlag.X = currStage.LocationParsed.x + (stagePictrue.Width - arrowImg.Width) / 2;
        if (currStage.Type == 2)
        {            
            mImgFlag.Y = currStage.LocationParsed.y - arrowImg.Height / 2;            
        }
        else
        {            
            mImgFlag.Y = currStage.LocationParsed.y - arrowImg.Height;
        }
        mImgFlag.Layout.SetImage(arrowImg,
            UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 4);
        mCavFlag.AddChild(mImgFlag);

        // Animates the arrow toward a point 20 units below its start over 0.5 seconds with
        // ease-out.
        MoveRoundAction moveAction = new MoveRoundAction();
        moveAction.Duration = 0.5f;
        moveAction.TargetX = mImgFlag.X;
        moveAction.TargetY = mImgFlag.Y + 20;
        moveAction.TransitionsType = Transitions.EASE_OUT;
        mImgFlag.AddAction(moveAction);

        //buff显示
        if (GameDataManager.Instance.pveData.chapterInfo.buff > 0 && currStage.BattleBuffDo == 1)
        {
            //新关标记
            mImgBuff = new UEImageBox();
            // The buff icon shares the arrow's X, sits one icon height above it and gets the same
            // 20-unit, 0.5-second motion.
            Image buffPic = LoaderUtils.LoadImage("/guanka/", "ui_guanka_buff");
            mImgBuff.setSize(buffPic.Width, buffPic.Height);
            mImgBuff.Layout.SetImage(buffPic,
                CommonUI.Layout.UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 4);
            mImgBuff.X = mImgFlag.X;
            mImgBuff.Y = mImgFlag.Y - buffPic.Height;
            mCavFlag.AddChild(mImgBuff);
            MoveRoundAction action = new MoveRoundAction();
            action.Duration = 0.5f;
            action.TargetX = mImgBuff.X;
            action.TargetY = mImgBuff.Y + 20;
            action.TransitionsType = Transitions.EASE_OUT;
            mImgBuff.AddAction(action);

        }
    }
    /// <summary>
    /// 初始章界面
    /// </summary>
    private void InitChapterUI()
    {
        // Any exception while wiring is logged and swallowed, so a failure can leave the form only
        // partly set up.
        try
        {
            //上一页
            UETextButton btnLastPage = root.GetUI("btn_shangyiye") as UETextButton;
            // The text buttons are disabled and the surrounding canvases take the touches instead.
            btnLastPage.Enable = false;
            mNavLastPage = root.GetUI("cav_shangyiye") as UECanvas;
            // The left arrow reacts on click but the right arrow on touch begin, so the right one
            // fires as soon as it is pressed.
            mNavLastPage.OnTouchClick = this.OnLeftNav;
            // Both arrows drift 12 units toward the screen centre over one second with ease-out.
            MoveRoundAction mra = new MoveRoundAction();
            mra.Duration = 1.0f;
            mra.TargetX = mNavLastPage.X + 12;
            mra.TargetY = mNavLastPage.Y;
            mra.TransitionsType = Transitions.EASE_OUT;
            mNavLastPage.AddAction(mra);

            //下一页
            UETextButton btnNextPage = root.GetUI("btn_xiayiye") as UETextButton;
            btnNextPage.Enable = false;
            mNavNextPage = root.GetUI("cav_xiayiye") as UECanvas;
            mNavNextPage.OnTouchBegin = this.OnRightNav;
            MoveRoundAction mrb = new MoveRoundAction();
            mrb.Duration = 1.0f;
            mrb.TargetX = mNavNextPage.X - 12;
            mrb.TargetY = mNavNextPage.Y;
            mrb.TransitionsType = Transitions.EASE_OUT;
            mNavNextPage.AddAction(mrb);

            //滚动面板
            mLevelScrollPan = root.GetUI("scl_xuanguan") as UEScrollPan;

            //显示界面
            base.Show();

            // Runs after base.Show has displayed the form. The scroll callbacks must be set before
            // ShowTab jumps to a page, because that jump builds the first panel.
            InitScrollPan();
            ShowTab();
            // Marks GUIDE_INDEX_PVE_13 complete when that step is pending, the two other listed
            // guides are done and the current stage ID equals the stage_5 constant.
            if (GuideUtil.need_guide("GUIDE_INDEX_PVE_13")
                && !GuideUtil.need_guide("GUIDE_INDEX_ACTIVE")
                && !GuideUtil.need_guide("GUIDE_INDEX_HERO_EQUIP_MORE"))
            {
                PvEStageConfig psc = GameDataManager.Instance.pveData.GetCurrStage(mDifficultyType);
                if (psc != null)
                {
                    if (psc.ID == GuideUtil.GetGuideConstantsInt("stage_5"))
                    {
                        LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_PVE_13"));
                    }
                }
            }

        }
        catch (Exception e)
        {
            Debuger.LogError(e);
        }
    }

    /// <summary>
    /// 重设分页标记
    /// </summary>
    public void ResetPageIndexes()
    {
        // The indicator is rebuilt each time for mChapters.Count chapters, with 7 passed as its
        // count. It is centred horizontally and placed 30 units above the bottom of the screen.
        if (mPageIndexes != null)
        {
            mPageIndexes.RemoveFromParent(true);
            mPageIndexes.Dispose();
            mPageIndexes = null;
        }
        mPageIndexes = new MFUIPvEPageIndexes(mCurrChapterIndex, mChapters.Count, 7); //此处是设置数量
        mPageIndexes.X = (MFUI.UIStage.SCREEN_WIDTH - mPageIndexes.Width) / 2;
        mPageIndexes.Y = MFUI.UIStage.SCREEN_HEIGHT - mPageIndexes.Height - 30;
        //绑定分页事件
        mPageIndexes.OnIndexClicked = delegate(int index, int realIndex)
        {
            // index is the clicked dot and realIndex the chapter it stands for. With more than 7
            // chapters, dot 6 jumps to the last chapter; for example, with 10 chapters dot 6
            // scrolls to index 9. The open check uses realIndex, while the scroll uses index.
            MusicMgr.Instance.PlayUIEffectMusic("ui_fanye");
            if (mChapters.Count > 7)
            {
                if (index == 6)
                {
                    index = mChapters.Count - 1;
                }
                else if(index == 0)
                {
                    index = 0;
                }
            }
            PvEChapterConfig chapterConfig = mChapters[realIndex];
            if (!CheckChapterOpenState(chapterConfig))
            {
                return;
            }
            ((UIScrollPan)mLevelScrollPan).ShowAt(index, 0, false);
        };
        //添加到根节点
        root.AddChild(mPageIndexes);
    }

	private void ReqRewardInfo(int chapterID)
    {
        // Asks the server for the reward state of one chapter by its SceneID and passes the reply
        // to UpdateClearState.
        PvESession.GetCompleteAwardInfo(chapterID, delegate(ChapterRewardView data)
        {
            UpdateClearState(data);
        });
    }

    public void UpdateClearState(ChapterRewardView data)
    {
        // A null reply or list only shows the button. Stars, the red point and the glow are left
        // unchanged.
        if (data == null || data.rewardList == null)
        {
            btnAwards.Visible = true;
            return;
        }
        bool allReceived = true;
        foreach (ChapterReward reward in data.rewardList)
		{
			if(!reward.hasReceived)
			{
                allReceived = false;
                break;
			}
		}
        allReceived = false;
        if (allReceived)
        {
            btnAwards.Visible = false;
        }
        else
        {
            btnAwards.Visible = true;
        }

        // The star count comes from local PvE data for the chapter in view, not from the reply.
        // The reply's rewardList is read at positions 0, 1 and 2, so it must hold at least three
        // tiers.
        PvEChapterConfig curChapter = mChapters[mCurrChapterIndex];
        int curStar = GameDataManager.Instance.pveData.GetTotalStar(mDifficultyType, curChapter.SceneID);

        bool canAward = false;
        // Tiers one and two light the red point when stars reach AwardStarLV1 or AwardStarLV2 and
        // the tier can be claimed but has not been. For example, with 9 stars, LV1 = 6 and LV2 =
        // 12, only tier one can qualify.
        if (curStar >= curChapter.AwardStarLV1 && !data.rewardList[0].hasReceived && data.rewardList[0].canReceive)
        {
            canAward = true;
        }
        if (curStar >= curChapter.AwardStarLV2 && !data.rewardList[1].hasReceived && data.rewardList[1].canReceive)
        {
            canAward = true;
        }
        // Tier three, at AwardStar1, shows the glow instead and sets canAward back to false, even
        // if an earlier tier had set it.
        if (curStar >= curChapter.AwardStar1 && !data.rewardList[2].hasReceived && data.rewardList[2].canReceive)
        {
            canAward = false;
            mImgAwardFlag.Visible = true;
        }
        else
        {
            mImgAwardFlag.Visible = false;
        }
        mImgAwardRedPoint.Visible = canAward;

        // Progress is shown against the top tier threshold AwardStar1, e.g. 9/18.
        lblStars.Text = curStar.ToString() + "/" + curChapter.AwardStar1.ToString();

        // When all three tiers have been received, the button uses the 003 and 004 images;
        // otherwise it uses 001 and 002.
        if (data.rewardList[0].hasReceived && data.rewardList[1].hasReceived && data.rewardList[2].hasReceived)
        {
            UILayout normalBGLayout = new UILayout(UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER);
            normalBGLayout.SetImage(LoaderUtils.LoadImage("/guanka/",
                "ui_guanka_tongguanjiangli003"),
                UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 8);
            UILayout pressdLayout = new UILayout(UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER);
            pressdLayout.SetImage(LoaderUtils.LoadImage("/guanka/", "ui_guanka_tongguanjiangli004"),
                UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 8);
            btnAwards.SetButtonLayout(normalBGLayout, pressdLayout, null, null);
        }
        else
        {
            UILayout normalBGLayout = new UILayout(UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER);
            normalBGLayout.SetImage(LoaderUtils.LoadImage("/guanka/",
                "ui_guanka_tongguanjiangli001"),
                UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 8);
            UILayout pressdLayout = new UILayout(UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER);
            pressdLayout.SetImage(LoaderUtils.LoadImage("/guanka/", "ui_guanka_tongguanjiangli002"),
                UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 8);
            btnAwards.SetButtonLayout(normalBGLayout, pressdLayout, null, null);
        }

        //显示奖励
        if (canAward || mImgAwardFlag.Visible)
        {
            // Reward guides run only when something can be claimed, no reward popup is open and no
            // stage guide effect is showing. The first pending guide step of the three decides
            // which Lua call runs.
            if (!allReceived)
            {
                if (chapterOverAwards == null || chapterOverAwards.IsDispose)
                {
                    if (!isNowGuild)
                    {
                        if (GuideUtil.need_guide("GUIDE_INDEX_PVE_CHAPTER_AWARD_10"))
						{
                            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_chapter_award_open_tip", this.root, this.root);
						}
						else if (GuideUtil.need_guide("GUIDE_INDEX_PVE_CHAPTER_AWARD_15") ||
							GuideUtil.need_guide("GUIDE_INDEX_PVE_CHAPTER_AWARD_25"))
						{
                            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_chapter_award_open", this.root, this.root);
						}
					}
				}
			}
		}
    }

    /// <summary>
    /// 按类型初始化章
    /// </summary>
    /// <param name="diffType"></param>
    private void InitChapters(Constants.PvEDifficultyType diffType, int lastChpaterID)
    {
        // Without current-stage data for this difficulty, a toast is shown and nothing changes, so
        // the previous chapters stay in place.
        PvEData pveData = GameDataManager.Instance.pveData;
        if (pveData == null || !pveData.currStages.ContainsKey(diffType))
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.CommonLangMsg, "pve_tip_1"));
            Debug.Log("Pve stage is not exists . diffType:" + diffType + ";curr pveData:" + pveData);
            return;
        }

        //如果数据没有更新，则直接返回
        if (mChapters != null && mDifficultyType == diffType)
        {
            // When this difficulty's chapters are already loaded, only the index is resolved
            // again; the scroll grid and its panels are kept.
            mCurrChapterIndex = CurrChapterIndex(diffType, lastChpaterID);
            return;
        }

        //难度不同，清空章界面
        if (mDifficultyType != diffType)
        {

            // Panels of the old difficulty are removed and disposed here. A reload within the same
            // difficulty keeps them.
            foreach (MFUIPvEChapterPanel chapter in panelList)
            {
                chapter.RemoveFromParent(true);
                chapter.Dispose();
            }

            panelList.Clear();

        }

        //清空章节信息
        if (mChapters != null)
        {            
            mChapters.Clear();
        }

        // Chapter configs are fetched for this difficulty using the ID of the player's current
        // stage.
        mChapters = GameConfigManager.Instance.pveConfig.GetChapterConfigs(diffType, pveData.currStages[diffType].ID);

        // An empty list returns before mDifficultyType is updated, so a later call with the same
        // difficulty still rebuilds.
        if (mChapters.Count == 0)
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.CommonLangMsg, "pve_tip_2"));
            return;
        }

        mDifficultyType = diffType;
        // The requested chapter ID is resolved to an index here; ShowTab then scrolls to it after
        // the grid is rebuilt.
        mCurrChapterIndex = CurrChapterIndex(diffType, lastChpaterID);

        ((UIScrollPan)mLevelScrollPan).ClearGrid(true);
        // The grid is rebuilt with the last open chapter index + 1 as its last argument, which
        // bounds the gx values OnChildEnterBounds receives. For example, if the last open chapter
        // is at index 4, gx runs from 0 to 4.
        int currIndex = CurrChapterIndex(diffType);
        ((UIScrollPan)mLevelScrollPan).Initialize(((UIScrollPan)mLevelScrollPan).Width, ((UIScrollPan)mLevelScrollPan).Height, 1, currIndex + 1);

    }

    /// <summary>
    /// 初始滚动面板
    /// </summary>
    private void InitScrollPan()
    {
        // Paging is on and elasticity is off, so each scroll stops on a single chapter, which
        // OnStop reads back through GetCurrentPage.
        mScrolling = false;
        ((UIScrollBase)mLevelScrollPan).EnablePage = true;
        ((UIScrollBase)mLevelScrollPan).EnableElasticity = false;
        ((UIScrollBase)mLevelScrollPan).EnableScrollH = true;
        ((UIScrollBase)mLevelScrollPan).ScrollMaxTime = 0.5f;

        //进入屏幕
        ((UIScrollPan)mLevelScrollPan).OnChildEnterBounds = delegate(int gx, int gy)
        {
            // Builds the panel for chapter gx when its page comes into view and sets mScrolling,
            // so tabs and arrows ignore input until OnStop. Flag, buff and guide overlays are
            // cleared because they belong to the previous page. A failure is logged and returns
            // null.
            try
            {
                mImgAwardFlag.Visible = false;
                mScrolling = true;
                MFUIPvEChapterPanel chapterPanel = new MFUIPvEChapterPanel(mChapters[gx], mDifficultyType, mLevelScrollPan.Bounds);
                panelList.Add(chapterPanel);

                if (mImgFlag != null)
                {
                    mImgFlag.RemoveFromParent(true);
                    mImgFlag.Dispose();
                    mImgFlag = null;
                }
                if (mImgBuff != null)
                {
                    mImgBuff.RemoveFromParent(true);
                    mImgBuff.Dispose();
                    mImgBuff = null;
                }
                if (mUIGuild != null)
                {
                    mUIGuild.RemoveFromParent(true);
                    mUIGuild.Dispose();
                    mUIGuild = null;
                }

                return chapterPanel;
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
            return null;
        };


        //离开屏幕
        ((UIScrollPan)mLevelScrollPan).OnChildExitBounds = delegate(int gx, int gy, DisplayNode node)
        {
            // A page leaving the view is disposed; if it comes back, OnChildEnterBounds builds a
            // new panel.
            node.RemoveFromParent(true);
            node.Dispose();
        };

        //滚动结束
        ((UIScrollBase)mLevelScrollPan).OnStop = delegate(DisplayNode node)
        {
            try
            {
                // This is where a page becomes current. The index is updated, UpdateUI redraws the
                // chrome and runs the story and guide logic, the position is recorded, and the
                // reward state of the new chapter is requested.
                mScrolling = false;
                mCurrChapterIndex = ((UIScrollPan)mLevelScrollPan).GetCurrentPage();
                UpdateUI();
                if (GameDataManager.Instance.pveData != null)
                {
                    GameDataManager.Instance.pveData.LastDiffType = mDifficultyType;
                    GameDataManager.Instance.pveData.LastChapterID = mCurrChapterIndex;
                }
                ReqRewardInfo(mChapters[mCurrChapterIndex].SceneID);
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
        };
    }

    /// <summary>
    /// 获取当前章节下表
    /// </summary>
    /// <param name="diffType"></param>
    /// <returns></returns>
    private int CurrChapterIndex(Constants.PvEDifficultyType diffType)
    {
        // Scans from the end for the last chapter that passes the silent open check and returns 0
        // if none does or if there is no PvE data. For example, if chapters 0 to 3 are open and 4
        // and 5 are locked, it returns 3.
        PvEData pveData = GameDataManager.Instance.pveData;
        if (pveData == null || pveData.currStages[diffType] == null)
        {
            return 0;
        }

        //获取当前
        for (int i = mChapters.Count - 1; i >= 0; i--)
        {
            if (CheckChapterOpenState(mChapters[i], false))
            {
                return i;
            }
        }
        return 0;
    }

    /// <summary>
    /// Prefers the chapter whose SceneID equals chapterID. When none matches, as when ShowTab
    /// passes its default 0, it falls back to the last open chapter.
    /// </summary>
    private int CurrChapterIndex(Constants.PvEDifficultyType diffType, int chapterID)
    {
        PvEData pveData = GameDataManager.Instance.pveData;
        if (pveData == null || pveData.currStages[diffType] == null)
        {
            return 0;
        }

        for (int i = 0; i < mChapters.Count; i++)
        {
            if (mChapters[i].SceneID == chapterID)
            {
                return i;
            }
        }

        return CurrChapterIndex(diffType);
    }

    /// <summary>
    /// 获取当前章实际下标
    /// </summary>
    /// <param name="diffType"></param>
    /// <returns></returns>
    private int CurrRealChapterIndex(Constants.PvEDifficultyType diffType)
    {
        // Finds the index of the chapter that holds the current stage by matching its ChapterID,
        // searching from the end; it returns 0 when that chapter is not in the list.
        PvEData pveData = GameDataManager.Instance.pveData;
        if (pveData == null || pveData.currStages[diffType] == null)
        {
            return 0;
        }

        int currChapterID = pveData.currStages[diffType].ChapterID;

        //获取当前
        for (int i = mChapters.Count - 1; i >= 0; i--)
        {
            if (mChapters[i].SceneID == currChapterID)
            {
                return i;
            }
        }
        return 0;
    }

    /// <summary>
    /// 默认播放
    /// </summary>
    private void NextStageStory()
    {
        // Two guide cases take priority over the story. Otherwise the story for the current stage
        // is loaded and started, if one exists.
        PvEStageConfig psc = GameDataManager.Instance.pveData.GetCurrStage(mDifficultyType);

        if (!GuideUtil.need_guide("GUIDE_INDEX_PVE_2") && GuideUtil.need_guide("GUIDE_INDEX_EQUIP_STRENGTH") && psc.ID == GuideUtil.GetGuideConstantsInt("stage_3"))
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_close_for_strenth", this.root, this.root);
        }
        else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_SKILL") && !GuideUtil.need_guide("GUIDE_INDEX_PVE_4"))
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil","pve_close_for_skill", this.root, this.root);
        }
        else
        {
            //可以做回调，由章剧情开始剧情触发关卡剧情，非剧情直接进入关卡
            StoryScript currStoryBase = StoryManager.Instance.LoadStory(psc.ID);
            if (currStoryBase != null)
                currStoryBase.OnStageStart();
        }
    }
    /// <summary>
    /// 更新导航按扭界面
    /// </summary>
    private void UpdateUI()
    {
        //导航按扭
        if (mChapters.Count <= 1)
        {
            // With one chapter or fewer, both arrows hide; at index 0 only next shows, and at the
            // last index only previous shows. For example, with 5 chapters at index 4, next is
            // hidden.
            mNavLastPage.Visible = false;
            mNavNextPage.Visible = false;
        }
        else if (mCurrChapterIndex <= 0)
        {
            mNavLastPage.Visible = false;
            mNavNextPage.Visible = true;
        }
        else if (mCurrChapterIndex >= mChapters.Count - 1)
        {
            mNavLastPage.Visible = true;
            mNavNextPage.Visible = false;
        }
        else
        {
            mNavLastPage.Visible = true;
            mNavNextPage.Visible = true;
        }


        //章名字        
        mLblChapterName.Text = mChapters[mCurrChapterIndex].SceneName;

        //分页标记
        mPageIndexes.UpdateIndex(mCurrChapterIndex);

        // When the guide effect is placed, the arrow marker is skipped, and isNowGuild then blocks
        // the stage guides in initGuide.
        if (!CheckShowGuild())
        {
            //更新标记
            UpdateCurrLevelFlag();
        }
        else
        {
            isNowGuild = true;
        }

        // initGuide installs any OnStoryStop callback before PlayStory may start a story.
        initGuide();
        //播放剧情
        PlayStory();
        // IsStageOver is cleared after PlayStory has read it, so a later UpdateUI does not take
        // the chapter-over branch again unless the flag is set anew.
        GameDataManager.Instance.pveData.IsStageOver = false;
    }

    /// <summary>
    /// Works as a one-shot: IsShowGuild is consumed only when no tutorial is active, and the effect
    /// is placed 10 units left of LastStageID's location. It returns false when the flag is off, a
    /// tutorial is running, the stage is unknown or loading throws.
    /// </summary>
    private bool CheckShowGuild()
    {
        if (mUIGuild != null)
        {
            mUIGuild.RemoveFromParent(true);
            mUIGuild = null;
        }
        try
        {
            if (GameDataManager.Instance.pveData.IsShowGuild && !UETutoialSystem.GetInstance().isGuideStatus())
            {
                GameDataManager.Instance.pveData.IsShowGuild = false;
                PvEStageConfig psc = GameConfigManager.Instance.pveConfig.GetStage(GameDataManager.Instance.pveData.LastStageID);
                
                if (psc == null)
                {
                    GameDataManager.Instance.pveData.IsShowGuild = false;
                    return false;
                }
                mUIGuild = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/yindao/ui_yindao_texiao.gui.xml") as UERoot;
                mUIGuild.EnableChildren = false;
                mUIGuild.Enable = false;
                mUIGuild.X = psc.LocationParsed.x - 10;
                mUIGuild.Y = psc.LocationParsed.y;
                mCavFlag.AddChild(mUIGuild);
                return true;
            }
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }
        return false;
    }

    /// <summary>
    /// 播放剧情
    /// </summary>
    private void PlayStory()
    {
        // The cases are checked in order. A first visit to a chapter shows its reward popup, which
        // then runs the next stage story. A finished stage that completes the chapter shows the
        // chapter-over popup after any running story ends. Otherwise a running story is either
        // ended into the next stage story or dropped, and with no running story the next stage
        // story starts directly.
        if (GameDataManager.Instance.pveData.IsChapterFirstOpen(mChapters[mCurrChapterIndex]))
        {
            GameDataManager.Instance.pveData.SetChapterFirstOpenFlag(mChapters[mCurrChapterIndex].SceneID);

            if (chapterOverAwards != null && !chapterOverAwards.IsDispose)
            {
                chapterOverAwards.Close();
                chapterOverAwards = null;
            }
            chapterOverAwards = new MFUIPvEChapterCompleteAwards(this, mDifficultyType, mChapters[mCurrChapterIndex]);
            chapterOverAwards.Show(NextStageStory);
        }
        else if (GameDataManager.Instance.pveData.IsStageOver
            && GameDataManager.Instance.pveData.IsChapterOver(mChapters[mCurrChapterIndex]))
        {
            GameDataManager.Instance.pveData.SetChapterFirstOverFlag(mChapters[mCurrChapterIndex].SceneID);

            Action afterStoryStop = delegate()
            {
                GameDataManager.Instance.pveData.SetChapterFirstOverFlag(mChapters[mCurrChapterIndex].SceneID);
                chapterOverAwards = new MFUIPvEChapterCompleteAwards(this, mDifficultyType, mChapters[mCurrChapterIndex]);
                chapterOverAwards.ShowWhenChapterOver(delegate
                {
                    GameDataManager.Instance.pveData.IsShowLast = false;
                    // After the chapter-over popup, IsShowLast is turned off, so ShowTab() reopens
                    // the saved difficulty at its last open chapter.
                    ShowTab();
                });
            };
            // With a story running, the popup waits for the story to end through finishCallback;
            // otherwise it opens at once.
            if (StoryManager.Instance.currentStory != null)
            {
                StoryManager.Instance.currentStory.finishCallback = afterStoryStop;
                StoryManager.Instance.currentStory.OnStageEnd();
            }
            else
            {
                afterStoryStop();
            }
        }
        else if (StoryManager.Instance.currentStory != null)
        {
            // The running story plays its ending and chains into the next stage story only when
            // the current stage is cleared; otherwise the story is discarded.
            if (GameDataManager.Instance.pveData.IsOverCurrStage())
            {
                StoryManager.Instance.currentStory.finishCallback = NextStageStory;
                StoryManager.Instance.currentStory.OnStageEnd();
            }
            else
            {
                StoryManager.Instance.currentStory = null;
            }
        }
        else
        {
            NextStageStory();
        }

    }

    /// <summary>
    /// Ignored at the first chapter or while scrolling. No open check is made before moving to the
    /// previous chapter.
    /// </summary>
    void OnLeftNav(DisplayNode sender)
    {
        MusicMgr.Instance.PlayUIEffectMusic("ui_fanye");
        if (mCurrChapterIndex <= 0 || mScrolling)
        {
            return;
        }
        ((UIScrollPan)mLevelScrollPan).ShowAt(mCurrChapterIndex - 1);
    }

    /// <summary>
    /// The next chapter must pass CheckChapterOpenState with tips on, so a locked chapter shows a
    /// toast explaining why instead of scrolling.
    /// </summary>
    void OnRightNav(DisplayNode sender)
    {
        MusicMgr.Instance.PlayUIEffectMusic("ui_fanye");
        if (mCurrChapterIndex >= mChapters.Count - 1 || mScrolling)
        {
            return;
        }
        PvEChapterConfig chapterConfig = mChapters[mCurrChapterIndex + 1];
        if (!CheckChapterOpenState(chapterConfig))
        {
            return;
        }
        ((UIScrollPan)mLevelScrollPan).ShowAt(mCurrChapterIndex + 1);
    }

    /// <summary>
    /// 检测是否第一个章
    /// </summary>
    /// <param name="chapter"></param>
    /// <returns></returns>
    private bool CheckFirstChapter(PvEChapterConfig chapter)
    {
        if (GameDataManager.Instance.pveData.IsChapterThroughMatch(chapter))
        {
            return true;
        }

        string diffTypeName = string.Empty;
        Constants.PvEDifficultyType diff = (Constants.PvEDifficultyType)chapter.Diff;
        switch (diff)
        {
            case Constants.PvEDifficultyType.SIMPLE:
                break;
            case Constants.PvEDifficultyType.NORMAL:
                diffTypeName = LangManager.GetMsg(LangMsgType.CommonLangMsg, "pve_diff_0");
                break;
            case Constants.PvEDifficultyType.DIFFICULT:
                diffTypeName = LangManager.GetMsg(LangMsgType.CommonLangMsg, "pve_diff_1");
                break;
            default:
                break;
        }
        Tip.Toast(string.Format(LangManager.GetMsg(LangMsgType.CommonLangMsg, "pve_tip_6"), diffTypeName));
        return false;
    }
    /// <summary>
    /// 检测章节是否已经开启
    /// </summary>
    /// <param name="chapter"></param>
    /// <returns></returns>
    private bool CheckChapterOpenState(PvEChapterConfig chapter, bool showTip = true, bool first = false)
    {

        // Checks two gates in order: the level requirement, then the prerequisite chapters. With
        // showTip false it only returns the result. With tips on, a level failure toasts KingLV,
        // adding the difficulty name when first is true, and a prerequisite failure lists each
        // known prerequisite as difficulty plus name. Toasts last 2 seconds.
        float time = 2.0f;
        //检测VI条件
        if (!GameDataManager.Instance.pveData.IsChapterLevelMatch(chapter))
        {
            if (!showTip)
            {
                return false;
            }
            if (first)
            {
                string diffTypeName = string.Empty;
                Constants.PvEDifficultyType diff = (Constants.PvEDifficultyType)chapter.Diff;
                switch (diff)
                {
                    case Constants.PvEDifficultyType.SIMPLE:
                        diffTypeName = LangManager.GetMsg(LangMsgType.CommonLangMsg, "pve_diff_0");
                        break;
                    case Constants.PvEDifficultyType.NORMAL:
                        diffTypeName = LangManager.GetMsg(LangMsgType.CommonLangMsg, "pve_diff_1");
                        break;
                    case Constants.PvEDifficultyType.DIFFICULT:
                        diffTypeName = LangManager.GetMsg(LangMsgType.CommonLangMsg, "pve_diff_2");
                        break;
                    default:
                        break;
                }
                Tip.Toast(string.Format(LangManager.GetMsg(LangMsgType.CommonLangMsg, "pve_tip_5"), diffTypeName, chapter.KingLV), time, 0, 0);
            }
            else
            {
                Tip.Toast(string.Format(LangManager.GetMsg(LangMsgType.CommonLangMsg, "pve_tip_0"), chapter.KingLV), time, 0, 0);
            }
            return false;
        }
        //检测通关条件
        if (!GameDataManager.Instance.pveData.IsChapterThroughMatch(chapter))
        {
            if (showTip)
            {
                StringBuilder sb = new StringBuilder();
                foreach (int chapterID in chapter.ThroughParsed)
                {
                    PvEChapterConfig pc = GameConfigManager.Instance.pveConfig.GetPvEChapter(chapterID);
                    if (pc == null)
                    {
                        continue;
                    }
                    string diffTypeName = string.Empty;
                    Constants.PvEDifficultyType diff = (Constants.PvEDifficultyType)pc.Diff;
                    switch (diff)
                    {
                        case Constants.PvEDifficultyType.SIMPLE:
                            diffTypeName = LangManager.GetMsg(LangMsgType.CommonLangMsg, "pve_diff_0");
                            break;
                        case Constants.PvEDifficultyType.NORMAL:
                            diffTypeName = LangManager.GetMsg(LangMsgType.CommonLangMsg, "pve_diff_1");
                            break;
                        case Constants.PvEDifficultyType.DIFFICULT:
                            diffTypeName = LangManager.GetMsg(LangMsgType.CommonLangMsg, "pve_diff_2");
                            break;
                        default:
                            break;
                    }
                    string chapterName = pc.SceneName;
                    string t = string.Format(LangManager.GetMsg(LangMsgType.CommonLangMsg, "pve_tip_4"), diffTypeName, chapterName);
                    sb.Append(t).Append(",");
                }
                // The trailing comma is trimmed. If no prerequisite resolved to a config, no toast
                // appears, but the result is still false.
                if (sb.Length > 0)
                {
                    sb.Remove(sb.Length - 1, 1);
                    string tip = string.Format(LangManager.GetMsg(LangMsgType.CommonLangMsg, "pve_tip_3"), sb.ToString());
                    Tip.Toast(tip, time, 0, 0);
                }
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// 显示选项卡
    /// </summary>
    public void ShowTab()
    {
        try
		{
            // Reopens the saved LastDiffType, and the saved chapter only when IsShowLast is set;
            // otherwise chapter 0 is requested, which resolves to the last open chapter. Errors
            // are logged.
            PvEData pveData = GameDataManager.Instance.pveData;
            Constants.PvEDifficultyType maxDiffType = pveData.GetMaxDiffType();
            int chapterID = 0;
            maxDiffType = pveData.LastDiffType;
            if( pveData != null && pveData.IsShowLast)
            {
                chapterID = pveData.LastChapterID;
            }
            ShowTab(maxDiffType, chapterID);
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// Picking NORMAL or DIFFICULT completes that tab's pending guide once its first chapter is
    /// already open.
    /// </summary>
    public void ShowTab(Constants.PvEDifficultyType diffType, int chapterID = 0)
    {
        if (GuideUtil.need_guide("GUIDE_INDEX_PVE_SIMPLE") && diffType == Constants.PvEDifficultyType.NORMAL)
        {
            PvEChapterConfig chapterConfig = GameConfigManager.Instance.pveConfig.GetFirstChapter(Constants.PvEDifficultyType.NORMAL);
            if (chapterConfig != null && CheckChapterOpenState(chapterConfig, false))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_PVE_SIMPLE"));
            }
        }
        else if (GuideUtil.need_guide("GUIDE_INDEX_PVE_DIFFICULT") && diffType == Constants.PvEDifficultyType.DIFFICULT)
        {
            PvEChapterConfig chapterConfig = GameConfigManager.Instance.pveConfig.GetFirstChapter(Constants.PvEDifficultyType.DIFFICULT);
            if (chapterConfig != null && CheckChapterOpenState(chapterConfig, false))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_PVE_DIFFICULT"));
            }
        }
        //检查当前难度是否没有章节
        PvEChapterConfig firstChapter1 = GameConfigManager.Instance.pveConfig.GetFirstChapter(diffType);
        // If the first chapter of the requested difficulty is locked, a tip is shown. The view
        // then stays on the chapter in view, or, with no chapters loaded, falls back to the enum
        // value one below, floored at 0.
        if (firstChapter1 != null && !CheckChapterOpenState(firstChapter1, true, true))
        {
            if (mChapters != null && mChapters.Count > mCurrChapterIndex)
            {
                //第一个关， 
                diffType = (Constants.PvEDifficultyType)mChapters[mCurrChapterIndex].Diff;
                chapterID = mChapters[mCurrChapterIndex].SceneID;
            }
            else
            {
                //返回上一个难度
                int newDiffType = (int)diffType;
                newDiffType--;
                if (newDiffType < 0)
                {
                    newDiffType = 0;
                }
                diffType = (Constants.PvEDifficultyType)newDiffType;
            }
        }

        //处理选项卡状态
        for (int i = 0; i < mBtnTabs.Count; i++)
        {
            // Tab selection is forced to match the final difficulty, which can differ from the tab
            // the player touched.
            KeyValuePair<Constants.PvEDifficultyType, UEToggleButton> keyValue = mBtnTabs.ElementAt(i);

            if (keyValue.Key != diffType)
            {
                keyValue.Value.IsSelect = false;
            }
            else
            {
                keyValue.Value.IsSelect = true;
            }
        }

        InitChapters(diffType, chapterID);
        ResetPageIndexes();
        // A resolved chapter beyond index 0 that is no longer open steps back by one before the
        // scroll panel jumps to it.
        if (mCurrChapterIndex > 0)
        {
            PvEChapterConfig chapterConfig = mChapters[mCurrChapterIndex];
            if (!CheckChapterOpenState(chapterConfig, false))
            {
                mCurrChapterIndex--;
            }
        }

        if (mCurrChapterIndex >= 0)
        {
            mScrolling = false;
            ((UIScrollPan)mLevelScrollPan).ShowAt(mCurrChapterIndex, 0, false);
        }

    }

    /// <summary>
    /// Chooses which Lua guide to draw for the current stage. For the listed guide stages, the
    /// highlight is drawn at once only when no begin story for this stage and no end story for the
    /// last stage is due; otherwise it is deferred to StoryManager.OnStoryStop. stage_12 and
    /// stage_5 to stage_9 use the free variant, and stage_3 draws immediately once the full-equip
    /// guide is done. Nothing runs while isNowGuild is set.
    /// </summary>
    private void initGuide()
    {
        {
            PvEStageConfig psc = GameDataManager.Instance.pveData.GetCurrStage(mDifficultyType);
            PvEStageData lastStageData = GameDataManager.Instance.pveData.LastStage;
            if (!isNowGuild)
            {
                if (GuideUtil.need_guide("GUIDE_INDEX_PVE_1") && psc.ID == GuideUtil.GetGuideConstantsInt("stage_1") ||
                    GuideUtil.need_guide("GUIDE_INDEX_PVE_2") && psc.ID == GuideUtil.GetGuideConstantsInt("stage_2") ||
                    GuideUtil.need_guide("GUIDE_INDEX_PVE_3") && psc.ID == GuideUtil.GetGuideConstantsInt("stage_3") ||
                    GuideUtil.need_guide("GUIDE_INDEX_PVE_4") && psc.ID == GuideUtil.GetGuideConstantsInt("stage_4") ||
                    GuideUtil.need_guide("GUIDE_INDEX_PVE_5") && psc.ID == GuideUtil.GetGuideConstantsInt("stage_10") ||
                    GuideUtil.need_guide("GUIDE_INDEX_PVE_7") && psc.ID == GuideUtil.GetGuideConstantsInt("stage_12"))
                {

                    if (string.IsNullOrEmpty(psc.Words) || !GameDataManager.Instance.pveData.IsShowStageBeginStory(psc.ID))
                    {
                        // Scenes.Count - 1 passes the index of the previous stage's last scene to
                        // the end-story check.
                        if (lastStageData == null || (lastStageData != null && (string.IsNullOrEmpty(lastStageData.stageConfig.Words2) ||
                            !GameDataManager.Instance.pveData.IsShowStageOverStory(lastStageData.stageConfig, lastStageData.Scenes.Count - 1))))
                        {
                            if (psc.ID == GuideUtil.GetGuideConstantsInt("stage_12") || psc.ID == GuideUtil.GetGuideConstantsInt("stage_5") || psc.ID == GuideUtil.GetGuideConstantsInt("stage_6")
                                || psc.ID == GuideUtil.GetGuideConstantsInt("stage_7") || psc.ID == GuideUtil.GetGuideConstantsInt("stage_8") || psc.ID == GuideUtil.GetGuideConstantsInt("stage_9"))
                            {
                                drawFreeGuide(psc);
                            }
                            else
                            {
                                drawPveGuide(psc);
                            }
                        }
                        else
                        {
                            if (psc.ID == GuideUtil.GetGuideConstantsInt("stage_12") || psc.ID == GuideUtil.GetGuideConstantsInt("stage_5") || psc.ID == GuideUtil.GetGuideConstantsInt("stage_6")
                                || psc.ID == GuideUtil.GetGuideConstantsInt("stage_7") || psc.ID == GuideUtil.GetGuideConstantsInt("stage_8") || psc.ID == GuideUtil.GetGuideConstantsInt("stage_9"))
                            {
                                StoryManager.Instance.OnStoryStop = delegate
                                {
                                    drawFreeGuide(psc);
                                };
                            }
                            else if (psc.ID == GuideUtil.GetGuideConstantsInt("stage_3") && !GuideUtil.need_guide("GUIDE_INDEX_EQUIP_FULL"))
                            {
                                drawPveGuide(psc);
                            }
                            else
                            {
                                //当前进度剧情完毕后面的触发
                                StoryManager.Instance.OnStoryStop = delegate
                                {
                                    drawPveGuide(psc);
                                };
                            }
                        }
                    }
                    else
                    {
                        //当前进度剧情完毕后面的触发
                        if (psc.ID == GuideUtil.GetGuideConstantsInt("stage_12") || psc.ID == GuideUtil.GetGuideConstantsInt("stage_5") || psc.ID == GuideUtil.GetGuideConstantsInt("stage_6")
                                || psc.ID == GuideUtil.GetGuideConstantsInt("stage_7") || psc.ID == GuideUtil.GetGuideConstantsInt("stage_8") || psc.ID == GuideUtil.GetGuideConstantsInt("stage_9"))
                        {
                            StoryManager.Instance.OnStoryStop = delegate
                            {
                                drawFreeGuide(psc);
                            };
                        }
                        else if (psc.ID == GuideUtil.GetGuideConstantsInt("stage_3") && !GuideUtil.need_guide("GUIDE_INDEX_EQUIP_FULL"))
                        {
                            drawPveGuide(psc);
                        }
                        else
                        {
                            //当前进度剧情完毕后面的触发
                            StoryManager.Instance.OnStoryStop = delegate
                            {
                                drawPveGuide(psc);
                            };
                        }
                        
                    }
                    
                }
                else
                {

                    //检查新手引导
                    if (GuideUtil.need_guide("GUIDE_INDEX_HERO_SKILL") && !GuideUtil.need_guide("GUIDE_INDEX_PVE_4"))
                    {
                        LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_close_for_skill", this.root, this.root);
                    }
                    else
                    {
                        // Without a stage guide, the tab-unlock guides run only while no reward
                        // popup is open, and they wait behind a pending begin or end story in the
                        // same way.
                        if (GuideUtil.need_guide("GUIDE_INDEX_PVE_SIMPLE"))
                        {
                            if (chapterOverAwards == null || chapterOverAwards.IsDispose)
                            {
                                if (string.IsNullOrEmpty(psc.Words) || !GameDataManager.Instance.pveData.IsShowStageBeginStory(psc.ID))
                                {
                                    if (lastStageData == null || (lastStageData != null && (string.IsNullOrEmpty(lastStageData.stageConfig.Words2) ||
                                        !GameDataManager.Instance.pveData.IsShowStageOverStory(lastStageData.stageConfig, lastStageData.Scenes.Count - 1))))
                                    {
                                        drawSimpleOpen();
                                    }
                                    else
                                    {
                                        //当前进度剧情完毕后面的触发
                                        StoryManager.Instance.OnStoryStop = delegate
                                        {
                                            drawSimpleOpen();
                                        };
                                    }
                                }
                                else
                                {
                                    //当前进度剧情完毕后面的触发
                                    StoryManager.Instance.OnStoryStop = delegate
                                    {
                                        drawSimpleOpen();
                                    };
                                }
                            }
                        }
                        else if (GuideUtil.need_guide("GUIDE_INDEX_PVE_DIFFICULT"))
                        {
                            //难度引导
                            if (chapterOverAwards == null || chapterOverAwards.IsDispose)
                            {
                                if (string.IsNullOrEmpty(psc.Words) || !GameDataManager.Instance.pveData.IsShowStageBeginStory(psc.ID))
                                {
                                    if (lastStageData == null || (lastStageData != null && (string.IsNullOrEmpty(lastStageData.stageConfig.Words2) ||
                                        !GameDataManager.Instance.pveData.IsShowStageOverStory(lastStageData.stageConfig, lastStageData.Scenes.Count - 1))))
                                    {
                                        drawDifficultOpen();
                                    }
                                    else
                                    {
                                        //当前进度剧情完毕后面的触发
                                        StoryManager.Instance.OnStoryStop = delegate
                                        {
                                            drawDifficultOpen();
                                        };
                                    }
                                }
                                else
                                {
                                    //当前进度剧情完毕后面的触发
                                    StoryManager.Instance.OnStoryStop = delegate
                                    {
                                        drawDifficultOpen();
                                    };
                                }
                            }
                        }
                    }


                }
            }
        }
    }

    /// <summary>
    /// Detaches the form from its parent, passing false where the other removals in this class pass
    /// true.
    /// </summary>
    public void OnExit()
	{
        RemoveFromParent(false);
    }

    /// <summary>
    /// Clears isNowGuild, the only place it is reset, so stage guides can run again the next time
    /// the screen opens.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        isNowGuild = false;
    }
}
