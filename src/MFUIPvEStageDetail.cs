/*
 * Drives the PvE stage detail screen: it loads a GUI layout, fills it from the stage chosen in a
 * constructor, and keeps challenge counts, sweep tokens and the med1 stamina item in step with
 * server replies and item events. Show loads the layout, runs Init to bind widgets and handlers,
 * then fills the shared SmallCopyView field data from cached stage details or a server request.
 * Every refresh of that data ends in UpdateUI. Buttons lead to challenging, sweeping, buying
 * challenges or stamina, the awards panel and Lua-side dialogs. OnShow subscribes to role and item
 * events and starts guide steps, and OnClose undoes the subscriptions, stops the tip coroutine and
 * hides the Lua awards UI.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.GardeVan.Protocol;
using XSanGo.Lang;
using CommonUI;
using CommonUI.Editor.UI;
using CommonUI.Node;
using CommonUI.UI;
using CommonUI.Action;
using CommonUI.Display;
using CommonUI.Layout;
using CommonUI.Gemo;
using SLua;

/// <summary>
/// Every widget field is looked up by name from the loaded layout, so Init must run after
/// LoadFromFile and before any handler or update touches a label or button.
/// </summary>
public class MFUIPvEStageDetail : MFUIFormBase
{
    /// <summary>
    /// Stage shown by this form. mStageConfig is null while this is null, and Init and the handlers
    /// read the config throughout, so a stage must be set before Show.
    /// </summary>
    private PvEStageData mStage;
    //当前关卡配置
    private PvEStageConfig mStageConfig
    {
        get { return mStage != null ? mStage.stageConfig : null; }
    }
    /// <summary>
    /// Difficulty used for star lookups, the chapter name lookup and the challenge request.
    /// </summary>
    private Constants.PvEDifficultyType mDiffType;
    private MFUIHList<DropItemInfo> mDropItemList;
    private MFUIHList<EnemyHero> mEnemyHeros;
    private UELabel lblLeftTimes;
    private UELabel lblClearTimes;
    private UELabel lblAllStarName;
    private UETextButton btnChallenge;
    private UELabel lblSmallName;
    private UETextButton btn_goumai;
    /// <summary>
    /// Server counters for this stage: challenges left and max, sweep tokens, reset count and the
    /// full-star holder. Null until Show or ReqStageInfo fills it. Later refreshes copy fields into
    /// the same object instead of replacing it.
    /// </summary>
    private SmallCopyView data = null;
    private UEImageBox imgFormationRedDot;

    private UECanvas cavContent;
    private UECanvas cavAwards;
    private UETextBoxHtml htmlTips;
    private UETextButton btn_tiaozhanta;
    private UEImageBox img_buff_status;
    /// <summary>
    /// Built once, when the class's statics are initialised, from the role id plus "-pve".
    /// OnBattlePrepareConfirm records the formation under this key.
    /// </summary>
    private static string KEY_FORMATION = GameDataManager.Instance.roleData.roleView.id + "-" + "pve";
    /// <summary>
    /// The Lua awards UI is created only on the first ShowAwards. Later calls just toggle the
    /// canvases.
    /// </summary>
    private bool isFirstShowAwards = true;
	/// <summary>
	/// Set only by the bool constructor. When true, OnShow shows a one-off notice popup.
	/// </summary>
	private bool isFirstOccupy = false;
	
    /// <summary>
    /// Opens the last stage recorded in pveData and takes the difficulty from its config. With no
    /// recorded stage the difficulty falls back to 0.
    /// </summary>
    public MFUIPvEStageDetail(bool isFirstOccupy)
    {
        this.isFirstOccupy = isFirstOccupy;
        mStage = GameDataManager.Instance.pveData.LastStage;
        mDiffType = (Constants.PvEDifficultyType)(mStageConfig == null ? 0 : mStageConfig.DiffType);
    }

    /// <summary>
    /// Opens a given stage at a given difficulty. isFirstOccupy keeps its default of false.
    /// </summary>
    public MFUIPvEStageDetail(Constants.PvEDifficultyType diffType, PvEStageData stage)
    {
        mDiffType = diffType;
        mStage = stage;
    }

    /// <summary>
    /// Shows the held med1 count against the cap from the config for the role's current level, with
    /// a cap of 0 when no config exists. Example: cap 100 with 120 held shows "120" in the green
    /// colour and "/100"; 80 held shows white.
    /// </summary>
    private void UpdateMedNum()
    {
        RoleLevelUpConfig roleConfig = GameDataManager.Instance.roleData.GetRoleLevelUpConfig(GameDataManager.Instance.roleData.roleView.level);
        int maxMedNum = 0;
        if(roleConfig != null)
        {
            maxMedNum = roleConfig.Med1Max;
        }
        PropsItemData data = GameDataManager.Instance.itemData.GetItemByTemplateId("med1");
        int num = data == null ? 0 : data.itemView.num;

        lblVit.Text = num + "";
        lblMaxVit.Text = "/" + maxMedNum;
        if (num > maxMedNum)
            lblVit.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#1bf60b"));
        else
            lblVit.SetTextColor(0xFFFFFFFF);
    }

    /// <summary>
    /// Stamina labels for the held count, the cap and the cost of one challenge. Init binds them
    /// before the first UpdateMedNum.
    /// </summary>
    UELabel lblVit;
    UELabel lblMaxVit;
    UELabel lblCostVit;
    public override void Init()
    {
        // Everything up to the enemy and drop lists runs in one try. A throw is logged and the
        // rest of the setup in the block is skipped.
        try
        {
            img_buff_status = root.GetUI("img_kechufa") as UEImageBox;
            lblVit = root.GetUI("lbl_tili") as UELabel;
            lblMaxVit = root.GetUI("lbl_tili2") as UELabel;
            lblCostVit = root.GetUI("lbl_xhtili") as UELabel;
            UpdateMedNum();

            UETextButton btnAddVit = root.GetUI("btn_tianjiatili") as UETextButton;
            btnAddVit.OnTouchClick = delegate
            {
                ReqBuyVit();
            };
            htmlTips = root.GetUI("tbh_tips") as UETextBoxHtml;

            cavContent = root.GetUI("cav_xinxi") as UECanvas;
            cavAwards = root.GetUI("cav_jiangli") as UECanvas;
            // The awards canvas stays hidden until ShowAwards swaps it with the content canvas.
            cavAwards.Visible = false;
            lblLeftTimes = root.GetUI("lbl_cishu02") as UELabel;
            lblLeftTimes.Text = string.Empty;
            lblClearTimes = root.GetUI("lbl_saodangling02") as UELabel;
            lblClearTimes.Text = string.Empty;
            lblAllStarName = root.GetUI("lbl_wanjiaming") as UELabel;
            lblAllStarName.Text = string.Empty;
            btnChallenge = root.GetUI("btn_xiayiye") as UETextButton;
            lblSmallName = root.GetUI("lbl_xiaoguanming") as UELabel;
            lblSmallName.Text = string.Empty;

            UECanvas tip = root.GetUI("cav_tips") as UECanvas;
            UECanvas cavShouman = root.GetUI("cav_shouman") as UECanvas;

            htmlTips.RichTextLayer.AddResource(XSanguoUIEditor.Instance.XmlPathEmotion, XSanguoUIEditor.Instance.CpjEmotion);
            UEImageBox imgJieshao = root.GetUI("img_jieshao01") as UEImageBox;
            UEImageBox img_manxing = root.GetUI("img_manxing") as UEImageBox;

            // Banner image for the stage. If it fails to load, the image box keeps its layout
            // default.
            Image JingXiangPic = LoaderUtils.LoadImage("/icons/guanka/FortPng/", mStageConfig.FortPng);
            if (null != JingXiangPic)
                imgJieshao.Layout.SetImage(JingXiangPic, UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 8, null);

            UELabel zhangName = root.GetUI("lbl_zhang") as UELabel;
            PvEChapterConfig config = GameConfigManager.Instance.pveConfig.GetPvEChapter(mDiffType, mStageConfig.ChapterID);
            // Chapter name for this difficulty and chapter, or empty when the chapter config is
            // missing.
            zhangName.Text = config == null ? string.Empty : config.SceneName;

            btnChallenge.OnTouchClick = (node) => challege(node);

            UETextButton btnAward = root.GetUI("btn_jiangli") as UETextButton;
            btnAward.OnTouchClick = delegate { ShowAwards(); };

            imgFormationRedDot = root.GetUI("img_buduitixing") as UEImageBox;
            UETextButton btnFormation = root.GetUI("btn_budui") as UETextButton;
            btnFormation.OnTouchClick = (node) =>
            {
                //toggle to zhenfa view
                ScreenViewMgr.Instance.NavTo("StateZhenfa");
            };

            UELabel yinbiText = root.GetUI("lbl_yinbi") as UELabel;
            yinbiText.Text = mStageConfig.Gold + "";
            yinbiText.X += 5;//调整
            UEImageBox btnTitle = root.GetUI("img_zhongguanming") as UEImageBox;
            UETextButton btnClose = root.GetUI("btn_guanbi") as UETextButton;
            btnClose.OnTouchClick += s =>
            {
				ScreenViewMgr.Instance.NavTo("StateMainMenu");
            };

            UETextButton btnBack = root.GetUI("btn_fanhui") as UETextButton;
            // Back first closes the awards panel if it is open. Only a second press leaves the
            // screen, setting IsShowLast on the way out.
            btnBack.OnTouchClick += s =>
            {
                if(isShowingAwards)
                {
                    HideAwards();
                }
                else
                {
					GameDataManager.Instance.pveData.IsShowLast = true;
                    ScreenViewMgr.Instance.NavBack();
                }
            };

            btn_goumai = root.GetUI("btn_goumai") as UETextButton;
            btn_goumai.OnTouchClick += s =>
            {
                BuyChallegeTimes();
            };
            // Hidden until UpdateUI or OnWorshipSuc sees zero challenges left.
            btn_goumai.Visible = false;

            UETextButton btnSweep = root.GetUI("btn_saodang") as UETextButton;
            // Sweeping is gated in order: five stars on the stage, at least one challenge left, at
            // least one sweep token (otherwise an offer to open the mall), then enough med1 for
            // the cost (otherwise an offer to buy stamina).
            btnSweep.OnTouchClick += s =>
            {
                if (GameDataManager.Instance.pveData.GetStar(mStageConfig.DiffType, mStageConfig.ID) < 5)
                {
                    Tip.Toast(LangManager.GetMsg(LangMsgType.pve, "pve_tip_25"));
                    return;
                }
                if (data.challengeTime <= 0)
                {
                    Tip.Toast(LangManager.GetMsg(LangMsgType.pve, "pve_tip_7"));
                    return;
                }
                if (data.clearTokenCount <= 0)
                {
                    string ct = LangManager.GetMsg(LangMsgType.pve, "pve_tip_8");
                    string cx = LangManager.GetMsg(LangMsgType.pve, "pve_tip_40");
                    ComfirmPop.Popup(ct, cx, delegate(bool ok)
                    {
                        if (ok) ScreenViewMgr.Instance.NavTo("StateMall");
                    }, false);
                    return;
                }

                PropsItemData itemData = GameDataManager.Instance.itemData.GetItemByTemplateId("med1");
                int num = itemData == null ? 0 : itemData.itemView.num;
                // Compares the held med1 count with the server-given cost of one run. Example:
                // cost 6 with 4 held opens the buy-stamina prompt.
                if (num < data.needMilitaryOrder)
                {
                    string ct = LangManager.GetMsg(LangMsgType.pve, "pve_tip_53");
                    string cx = LangManager.GetMsg(LangMsgType.pve, "pve_tip_54");
                    ComfirmPop.Popup(ct, cx, delegate(bool ok)
                    {
                        if (ok)
                        {
                            ReqBuyVit();
                        }
                    }, false);
                    return;
                }

                // Requests a single sweep. Counter updates come back through OnSweepSuccess.
                PvESession.Sweep(this, mStageConfig, 1);
            };
            btn_tiaozhanta = root.GetUI("btn_tiaozhanta") as UETextButton;
            btn_tiaozhanta.OnTouchClick = (node) =>
            {
                // When the full-star holder's name equals this player's role name, the button
                // collects extra challenges instead of opening the fight dialog.
                if (data.hasAllStar && GameDataManager.Instance.roleData.roleView.name.Equals(data.firstAllStar))
                {
                    PvESession.levyCopy(mStageConfig.ID, delegate (int num)
                    {
                        // The collected count is added to the remaining challenges and cast back
                        // to short. Example: 1 left plus 3 collected shows "4/" followed by the
                        // max.
                        data.challengeTime = (short)(data.challengeTime + num);
                        lblLeftTimes.Text = data.challengeTime + "/" + data.maxTime;
                        Tip.Toast(string.Format(LangManager.GetMsg(LangMsgType.pve, "pve_tip_73"), num));
                    });
                    return;
                }
                // Otherwise the fight against the holder needs at least one star here, a recorded
                // holder, and a holder who is not this player. The last two failures show the same
                // toast.
                if (GameDataManager.Instance.pveData.GetStar(mDiffType, mStageConfig.ID) <= 0)
                {
                    Tip.Toast(LangManager.GetMsg(LangMsgType.pve, "pve_txt_6"));
                    return;
                }
                else if (!data.hasAllStar)
                {
                    Tip.Toast(LangManager.GetMsg(LangMsgType.pve, "pve_tip_38"));
                    return;
                }
                else if (data.firstAllStar != null && data.firstAllStar.Equals(GameDataManager.Instance.roleData.roleView.name))
                {
                    Tip.Toast(LangManager.GetMsg(LangMsgType.pve, "pve_tip_38"));
                    return;
                }
                // Hands the stage id, the holder's name and this form to the Lua module, which
                // runs the fight flow.
                LuaSupport.CallLuaModuleMethod("HeroCardDetailModule", "ShowPvEFuckOtherUI", mStage.stageConfig.ID, data.firstAllStar, this);
            };

            // Big stages show a centred name image and the "shouman" canvas. Small stages show the
            // text name at size 40 plus rotating tips.
            if (mStageConfig.IsBigStage)
            {
                Image NamePic = LoaderUtils.LoadImage("/icons/guanka/NamePNG/", mStageConfig.NamePNG);
                if (null != NamePic)
                {
                    // Centres the name image inside its parent using the loaded image size.
                    btnTitle.X = (btnTitle.Parent.Bounds.width - NamePic.Width) / 2;
                    btnTitle.Y = (btnTitle.Parent.Bounds.height - NamePic.Height) / 2;
                    btnTitle.Layout.SetImage(NamePic, UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 4, null);
                }
                tip.Visible = false;
                cavShouman.Visible = true;
            }
            else
            {
                lblSmallName.Text = mStageConfig.Name;
                lblSmallName.SetFontSize(40);
                btnTitle.Visible = false;
                cavShouman.Visible = false;
                tip.Visible = true;
                PlayTips();
            }

            UECanvas cav_kaishi = root.GetUI("cav_kaishi") as UECanvas;
            // The "kaishi" canvas is hidden only for a small stage with no stars yet. Big stages
            // always show it.
            if (GameDataManager.Instance.pveData.GetStar(mDiffType, mStageConfig.ID) <= 0 && !mStageConfig.IsBigStage)
            {
                cav_kaishi.Visible = false;
            }
            else
            {
                cav_kaishi.Visible = true;
            }
            UECanvas cav_xing = root.GetUI("cav_xing") as UECanvas;
            PvEData pveDataT = GameDataManager.Instance.pveData;
            int nStarNum = 0;
            if (null != pveDataT)
            {
                nStarNum = pveDataT.GetStar(mDiffType, mStageConfig.ID);
                // A five-slot star row is drawn only for big stages and is centred in its canvas.
                if (nStarNum >= 0 && mStageConfig.IsBigStage)
                {
                    MFUIStars uiStar = new MFUIStars(nStarNum, 5, 1.0f);
                    uiStar.X = (cav_xing.Width - uiStar.Width) / 2;
                    uiStar.Y = (cav_xing.Height - uiStar.Height) / 2;
                    uiStar.ShowAll(cav_xing);
                }
            }

            // The dialogue speaker is a random hero from the formation, or any random hero when
            // the formation gives none. With no hero at all, no dialogue is set.
            HeroData hero = GameDataManager.Instance.roleData.RandomHeroInFormation();
            if (hero == null)
            {
                hero = GameDataManager.Instance.roleData.RandomHero();
            }
            if (hero != null)
            {
                UETextBoxHtml helperDesc = root.GetUI("tbh_duihua") as UETextBoxHtml;
                string desc = GetPvEStageDialogue(hero, mStageConfig.ID, nStarNum);
                if (!string.IsNullOrEmpty(desc))
                {
                    helperDesc.RichTextLayer.SetString(UIUtils.FormatHtmlText(desc));
                    int count = helperDesc.RichTextLayer.LineCount;
                    // Pushes short text down so it sits lower in the bubble: 1 line moves it 30, 2
                    // lines move it 10, and 3 or more lines leave it in place.
                    if (count == 1)
                        helperDesc.Y += 30f;
                    else if (count == 2)
                        helperDesc.Y += 10f;
                }
            }

            UECanvas cav_buff = root.GetUI("cav_buff") as UECanvas;
            UEImageBox bg = root.GetUI("img_buff1") as UEImageBox;
            // The buff panel needs an active chapter buff and a stage config flag of 1. If the
            // buff config or its image is missing, the panel keeps its layout visibility.
            if (GameDataManager.Instance.pveData.chapterInfo.buff > 0 && mStageConfig.BattleBuffDo == 1)
            {
                PvEBuffConfig buffConfig = PveConfigManager.Instance.GetPvEBuffConfig(GameDataManager.Instance.pveData.chapterInfo.buff);
                if (null != buffConfig)
                {
                    Image pic = LoaderUtils.LoadImage("/guanka/", buffConfig.ImageName);
                    if (null != pic)
                    {
                        bg.Layout.SetImage(pic, UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 33, null);
                        cav_buff.Visible = true;
                    }
                }
            }
            else
            {
                cav_buff.Visible = false;
            }

            InitEnemyHeros();
            InitDropItems();
        }
        catch (System.Exception ex)
        {
            Debug.LogError(ex);
        }

        //田埂 占领者
        UETextButton btn_mingrentang = root.GetUI("btn_mingrentang") as UETextButton;
        btn_mingrentang.OnTouchClick += s => {
            LuaSupport.CallLuaClassStaticMethod("script.State.StatePvE.PvEStageOccupyListUI", "ShowFromCSharp", this);
        };
    }

    /// <summary>
    /// Called with a stage id; only a match with the shown stage triggers a fresh server request.
    /// </summary>
    public void OnStageGiveUp(int stageID)
    {
        if (stageID == mStageConfig.ID)
        {
            ReqStageInfo();
        }
    }

    /// <summary>
    /// Skipped silently when the tips box or its rich text layer is absent.
    /// </summary>
    private void ShowTip(string tips)
    {
        if (htmlTips != null && htmlTips.RichTextLayer != null)
        {
            htmlTips.RichTextLayer.SetString(UIUtils.FormatHtmlText(tips));
        }
    }

    public void PlayTips()
    {
        // Runs the Lua tips script each call and collects every value in table iteration order as
        // a string.
        LuaTable tipsTable = (LuaTable)XSanguoLuaEngine.Lua.doFile("script.Config.LoadingTips");
        List<string> tipsList = new List<string>();
        foreach (LuaTable.TablePair pair in tipsTable)
        {
            tipsList.Add(pair.value.ToString());
        }
        // Stops any running tip loop first, so at most one cycle is active. Each tip stays up for
        // 6 seconds.
        if (mTipsCoroutine != null)
            UnitySingleton.Instance.StopCoroutine(mTipsCoroutine);
        mTipsCoroutine = UnitySingleton.Instance.StartCoroutine(DoPlayTips(tipsList, 6));
    }

    private Coroutine mTipsCoroutine;

    private IEnumerator DoPlayTips(List<string> tipList, int duration)
    {
        // Shuffles in place, swapping each slot with a randomly chosen strictly later one.
        // Example: with 3 tips, slot 0 swaps with slot 1 or 2, then slot 1 swaps with slot 2.
        System.Random rand = new System.Random();
        for (int i = 0; i < tipList.Count - 1; ++i)
        {
            string tmpTip = tipList[i];
            int index = rand.Next(i + 1, tipList.Count);
            tipList[i] = tipList[index];
            tipList[index] = tmpTip;
        }
        int tipIndex = 0;
        // Loops for the life of the coroutine, cycling through the shuffled tips and showing one
        // every duration seconds. It runs on the UnitySingleton, not on this form, so OnClose
        // stops it when the screen closes. With an empty tip list the first indexing throws.
        while (true)
        {
            string curTip = tipList[tipIndex];
            ShowTip(curTip);
            yield return new WaitForSeconds(duration);
            ++tipIndex;
            if (tipIndex >= tipList.Count)
            {
                tipIndex = 0;
            }
        }
    }

    /// <summary>
    /// Read by the back button to decide between closing the awards panel and leaving the screen.
    /// </summary>
    private bool isShowingAwards = false;
    private LuaTable mAwardSelf;
    private LuaFunction mAwardHide;
    public void ShowAwards()
    {
        cavContent.Visible = false;
        cavAwards.Visible = true;
        isShowingAwards = true;
        // The Lua award UI is built once. Its table and Hide function are kept so OnClose can hide
        // it.
        if (isFirstShowAwards)
        {
            isFirstShowAwards = false;
            LuaTable luat = (LuaTable)LuaSupport.CallLuaClassStaticMethod("script.State.StatePvE.PvEFightOtherAwardUI", "ShowFromCSharp", cavAwards);
            mAwardSelf = luat;
            mAwardHide = luat["Hide"] as LuaFunction;
        }
    }

    private void HideAwards()
    {
        cavAwards.Visible = false;
        cavContent.Visible = true;
        isShowingAwards = false;
    }

    /// <summary>
    /// The formation red dot is shown exactly when the default formation's IsPosValid returns true.
    /// </summary>
    public void UpdateRedDot()
    {
        Formation f = GameDataManager.Instance.formationData.GetDefaultFormation();
        bool flag = f.IsPosValid();
        imgFormationRedDot.Visible = flag;
    }

    /// <summary>
    /// Adds the returned challenge count to the remaining challenges, then shows the buy button
    /// only when none are left. Example: 0 plus 2 shows "2/max" and hides the button.
    /// </summary>
    public void OnWorshipSuc(int challengeCount)
    {
        data.challengeTime = (short)(data.challengeTime + challengeCount);
        lblLeftTimes.Text = data.challengeTime + "/" + data.maxTime;
        if (data.challengeTime <= 0)
            btn_goumai.Visible = true;
        else
            btn_goumai.Visible = false;
    }

    /// <summary>
    /// Shows the cost of one run and changes its colour when the held med1 count is below it. Reads
    /// data, so it needs data to be filled.
    /// </summary>
    private void UpdateCostVit()
    {
        lblCostVit.Text = data.needMilitaryOrder + "";
        PropsItemData itemData = GameDataManager.Instance.itemData.GetItemByTemplateId("med1");
        int num = itemData == null ? 0 : itemData.itemView.num;
        if (num < data.needMilitaryOrder)
            lblCostVit.SetTextColor(0xFF0000FF);
        else
            lblCostVit.SetTextColor(0xFFFFFFFF);
    }

    /// <summary>
    /// After a stamina purchase, only the cost colour is refreshed here. The held-count label
    /// follows through the med1 item events.
    /// </summary>
    private void ReqBuyVit()
    {
        PvESession.ReqBuyVit(() =>
        {
            UpdateCostVit();
        });
    }
	
    //pvp
    private WarmupView currWarmupView = null;

    /// <summary>
    /// Takes the pending warmup view and clears it before the showWarmup check, so a view is
    /// consumed even when the dialog is skipped.
    /// </summary>
    private void startWarmupView()
    {
        WarmupView view = currWarmupView;
        currWarmupView = null;
        if (!showWarmup)
            return;
        LuaSupport.CallLuaClassStaticMethod("script.State.StatePvE.PvEPKDialog", "Show", this, view, mStageConfig.Name);
    }

    /// <summary>
    /// Set to false by Show after the warmup win popup, which stops later challenge taps from
    /// opening the warmup dialog.
    /// </summary>
    bool showWarmup = true;
    private void showWarmupWin()
    {
        LuaSupport.CallLuaClassStaticMethod("script.State.StatePvE.PvEPKAwardUI", "Show", 5, 5);
    }

    /// <summary>
    /// A pending warmup view with showWarmup set opens the PK dialog instead of a fight. Otherwise
    /// the view is dropped and the normal checks run.
    /// </summary>
    private void challege(DisplayNode node)
    {
        if(currWarmupView != null && showWarmup)
        {
            startWarmupView();
            return;
        }
        currWarmupView = null;
        // The challenge count is checked only when data is already filled.
        if (data != null && data.challengeTime <= 0)
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.pve, "pve_tip_7"));
            return;
        }
        PropsItemData itemData = GameDataManager.Instance.itemData.GetItemByTemplateId("med1");
        int num = itemData == null ? 0 : itemData.itemView.num;
        if (num < data.needMilitaryOrder)
        {
            string ct = LangManager.GetMsg(LangMsgType.pve, "pve_tip_53");
            string cx = LangManager.GetMsg(LangMsgType.pve, "pve_tip_54");
            ComfirmPop.Popup(ct, cx, delegate(bool ok)
            {
                if (ok)
                {
                    ReqBuyVit();
                }
            }, false);
            return;
        }
        // The challenge always uses the default formation.
        Formation f = GameDataManager.Instance.formationData.GetDefaultFormation();
        ReqStartChallenge(f);
    }

    /// <summary>
    /// Buying goes through three checks: a challenge config for the next reset, a VIP cap, then a
    /// cost confirmation.
    /// </summary>
    private void BuyChallegeTimes()
    {
        // Looks up the price row for resetCount + 1. Example: after 2 resets it reads row 3, and a
        // missing row means no more purchases.
        PvEChallengeConfig config = GameConfigManager.Instance.pveConfig.GetChallengeConfig(data.resetCount + 1);
        if (config == null)
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.pve, "pve_tip_45"));
            return;
        }
        VipConfig vip = VipConfig.GetVipConfig(GameDataManager.Instance.roleData.roleView.vip);
        // Once the reset count reaches the VIP level's StageNum, or the VIP config is missing, the
        // player is offered a jump to the VIP screen instead. Example: StageNum 2 with 2 resets
        // done opens that prompt.
        if (vip == null || data.resetCount >= vip.StageNum)
        {
            string ct = LangManager.GetMsg(LangMsgType.pve, "pve_tip_41");
            string cx = LangManager.GetMsg(LangMsgType.pve, "pve_tip_42");
            ComfirmPop.Popup(ct, cx, delegate(bool ok)
            {
                if (ok)
                {
                    XSanguoLuaEngine.Lua.doString("DataManager.vip.changeToVip = true");
                    ScreenViewMgr.Instance.NavTo("StateVIP");
                }
            }, false, false, LangManager.GetMsg(LangMsgType.pve, "pve_tip_43"), LangManager.GetMsg(LangMsgType.pve, "pve_tip_44"));
            return;
        }
        string message = string.Format(LangManager.GetMsg(LangMsgType.pve, "pve_tip_17"), config.Spendingot);
        // On confirmation one purchase is made, then the stage is re-requested so counts and the
        // reset count come from the server.
        new PvEBuyConfirmUI(config.Spendingot, data.resetCount, vip.StageNum, message) { comfirmHandler = ok => {
            if (ok)
                PvESession.BuyChallengeTimes(mStageConfig.ID, 1, delegate() {
                    ReqStageInfo();
                    Tip.Toast(LangManager.GetMsg(LangMsgType.pve, "pve_tip_21"));
                });
        } }.Show();
    }

    /// <summary>
    /// Builds the enemy row from the stage's monster ids. Nothing is built when the parsed array is
    /// null.
    /// </summary>
    private void InitEnemyHeros()
    {
        int[] monsterIDs = mStageConfig.MonsterParsed;
        if (null != monsterIDs)
        {
            UECanvas cavHouxuan = root.GetUI("cav_difang") as UECanvas;
            mEnemyHeros = new MFUIHList<EnemyHero>();
            List<EnemyHero> data = new List<EnemyHero>();
            for (int i = 0; i < monsterIDs.Length; i++)
            {
                EnemyHero hero = new EnemyHero();
                hero.config = HeroMonsterConfig.QueryHeroMonsterByID(monsterIDs[i]);
                if(hero.config != null)
                {
                    // Only the last id in the array is marked as boss, and only when its config
                    // exists. If the last config is missing, no hero is a boss.
                    if(i == monsterIDs.Length - 1)
                        hero.isBoss = true;
                    data.Add(hero);
                }
                else
                {
                    // A missing monster config is reported with the stage and monster id, and that
                    // entry is left out.
                    string error = LangManager.GetMsg(LangMsgType.state, "state_545");
                    error = string.Format(error, mStageConfig.ID, monsterIDs[i]);
                    Util.PopDebugError(error);
                }
            }
            
            mEnemyHeros.ItemPaddingY = 35f;
            mEnemyHeros.ItemPaddingX = 8f;

            cavHouxuan.X -= 8f;

            // One tooltip variable is shared by the list. A touch begin creates it above and 100
            // to the left of the item, and touch out or stop removes it.
            PvEHeroTip itemTip = null;
            mEnemyHeros.OnItemTouchBegin = (node, itemData, index) =>
            {
                itemTip = new PvEHeroTip(itemData);
                node.Parent.AddChild(itemTip);
                itemTip.X = node.X - 100;
                itemTip.Y = node.Y - itemTip.Bounds.height - 10;
            };
            mEnemyHeros.OnItemTouchOut = (node, itemData, index) =>
            {
                if (itemTip != null)
                    itemTip.RemoveFromParent(true);
            };
            mEnemyHeros.OnItemTouchStop = (node, itemData, index) =>
            {
                if (itemTip != null)
                    itemTip.RemoveFromParent(true);
            };

            mEnemyHeros.Init(data, new PvEStageDetailHeroListAdapter(), cavHouxuan);
        }
    }

    /// <summary>
    /// Builds the drop row from the stage's item ids. Ids without a drop config are skipped without
    /// a message.
    /// </summary>
    private void InitDropItems()
    {
        //掉落物品
        string[] items = mStageConfig.ItemShowParsed;
        if (null != items)
        {
            UECanvas cavDiao = root.GetUI("cav_diao") as UECanvas;
            cavDiao.X -= 12f;

            mDropItemList = new MFUIHList<DropItemInfo>();
            List<DropItemInfo> data = new List<DropItemInfo>();
            for (int i = 0; i < items.Length; i++)
            {
                DropItemInfo config = GameConfigManager.Instance.pveConfig.GetDropItemInfo(items[i]);
                if (config != null)
                {
                    data.Add(config);
                }
            }

            mDropItemList.ItemPaddingX = 10f;

            PvEDropItemTip itemTip = null;
            mDropItemList.OnItemTouchBegin = (node, itemData, index) =>
            {
                itemTip = new PvEDropItemTip(itemData);
                itemTip.X = node.X - 100;
                itemTip.Y = node.Y - itemTip.Bounds.height - 10;
                node.Parent.AddChild(itemTip);
            };
            mDropItemList.OnItemTouchOut = (node, itemData, index) =>
            {
                if (itemTip != null)
                    itemTip.RemoveFromParent(true);
            };
            mDropItemList.OnItemTouchStop = (node, itemData, index) =>
            {
                if (itemTip != null)
                    itemTip.RemoveFromParent(true);
            };

            mDropItemList.Init(data, new PvEStageDetailDropListAdapter(), cavDiao);
        }
    }

    /// <summary>
    /// The order matters: the layout must load before Init binds widgets, and Init runs before
    /// base.Show.
    /// </summary>
    public override void Show()
    {
        LoadFromFile("/ui_edit/xml/xSanguo/guanka/ui_guanka_xinxi.gui.xml", false);
        Init();
        base.Show();
        // The warmup win flag is consumed here, so the award popup shows once and the warmup
        // dialog is suppressed for this form.
        if(GameDataManager.Instance.pveData.IsShowWarmupWin)
        {
            GameDataManager.Instance.pveData.IsShowWarmupWin = false;
            showWarmupWin();
            showWarmup = false;
        }
        // Cached stage details are shown at once and then refreshed from the server. With no
        // cache, ReqStageInfo fills data instead.
        CopyDetail details = GameDataManager.Instance.pveData.GetStageView(mDiffType, mStageConfig.ID);
        
        if (details != null)
        {
            data = details.smallView;
            // The token count first comes from the local med2 item count. The server reply below
            // then overwrites it with the server value.
            data.clearTokenCount = GameDataManager.Instance.itemData.GetItemNum("med2");
            UpdateUI(data);
            PvESession.GetStage(mStageConfig.ID, delegate(SmallCopyViewWithWarmup view) {
                SmallCopyView _data = view.copyView;
                if (view.warmupViews != null && view.warmupViews.Length > 0)
                {
                    // Only the first warmup view is kept, tagged with this stage id, for the next
                    // challenge tap.
                    currWarmupView = view.warmupViews[0];
                    currWarmupView.currStageID = mStageConfig.ID;
                }
                data.hasAllStar = _data.hasAllStar;
                data.firstAllStar = _data.firstAllStar;
                data.firstAllStarLvl = _data.firstAllStarLvl;
                data.refreshTime = _data.refreshTime;
                data.challengeTime = _data.challengeTime;
                data.maxTime = _data.maxTime;
                data.refreshTime = _data.refreshTime;
                data.clearTokenCount = _data.clearTokenCount;
                data.resetCount = _data.resetCount;
                UpdateUI(data);
            }, 1);
        }
        else
        {
            ReqStageInfo();
        }
    }

    /// <summary>
    /// Fetches the stage from the server. The first reply adopts the server object as data, and
    /// later replies copy fields into it.
    /// </summary>
    private void ReqStageInfo()
    {
        PvESession.GetStage(mStageConfig.ID, delegate(SmallCopyViewWithWarmup view) {
            SmallCopyView _data = view.copyView;
            if (view.warmupViews != null && view.warmupViews.Length > 0)
            {
                currWarmupView = view.warmupViews[0];
                currWarmupView.currStageID = mStageConfig.ID;
            }
            if (data == null)
                data = _data;
            else
            {
                data.challengeTime = _data.challengeTime;
                data.maxTime = _data.maxTime;
                // On refreshes the token count is taken from the local med2 item count, not from
                // the reply.
                data.clearTokenCount = GameDataManager.Instance.itemData.GetItemNum("med2");
                data.hasAllStar = _data.hasAllStar;
                data.firstAllStar = _data.firstAllStar;
                data.resetCount = _data.resetCount;
                data.refreshTime = _data.refreshTime;
                data.firstAllStarLvl = _data.firstAllStarLvl;
            }
            UpdateUI(data);
        }, 3);
    }

    /// <summary>
    /// Takes one challenge off after a sweep, clamping the challenges and tokens at 0 before
    /// redrawing.
    /// </summary>
    public void OnSweepSuccess()
    {
        data.challengeTime--;
        if (data.challengeTime < 0)
            data.challengeTime = 0;
        if (data.clearTokenCount < 0)
            data.clearTokenCount = 0;
        UpdateUI(data);
    }

    /// <summary>
    /// Stores the chosen formation under KEY_FORMATION, then clears the prepare delegate's state.
    /// </summary>
    private void OnBattlePrepareConfirm(Formation f)
    {
        BattlePrepareDelegate.Instance.RecordLastFormation(KEY_FORMATION, f);
        BattlePrepareDelegate.Instance.Clear();
    }

    /// <summary>
    /// Shows a loading indicator and asks the server to start the fight with the difficulty,
    /// formation id and stage id.
    /// </summary>
    private void ReqStartChallenge(Formation f)
    {
		try
		{
	        MFUI.Loading loading = MFUI.Loading.StartLoading();
	        PvESession.StartChallenge(mDiffType, f.id, mStageConfig.ID, delegate(CopyChallengeResultView result)
	        {
	            // On success the difficulty, chapter and IsShowLast are recorded before the battle
	            // manager takes the result, formation, stage and returned buff.
	            GameDataManager.Instance.pveData.LastDiffType = mDiffType;
	            GameDataManager.Instance.pveData.LastChapterID = mStageConfig.ChapterID;
	            PvEStageConfig currStage = GameDataManager.Instance.pveData.GetCurrStage(mDiffType);
				GameDataManager.Instance.pveData.IsShowLast = true;
	            Util.BattleMgr.TroopsPVEInit(result, f, mStage, result.buff);
	        }, delegate(Ice.Exception e)
	        {
	            // The loading indicator is stopped here only on the failure callback.
	            MFUI.Loading.StopLoading(loading);
	        });
		}
		catch(System.Exception ex)
		{
			// If starting throws, the exception is logged and the same request is issued once more
			// with a new loading indicator.
			Debuger.LogError(ex.ToString());
			MFUI.Loading loading = MFUI.Loading.StartLoading();
	        PvESession.StartChallenge(mDiffType, f.id, mStageConfig.ID, delegate(CopyChallengeResultView result)
	        {
	            GameDataManager.Instance.pveData.LastDiffType = mDiffType;
	            GameDataManager.Instance.pveData.LastChapterID = mStageConfig.ChapterID;
	            PvEStageConfig currStage = GameDataManager.Instance.pveData.GetCurrStage(mDiffType);
				GameDataManager.Instance.pveData.IsShowLast = true;
	            Util.BattleMgr.TroopsPVEInit(result, f, mStage, result.buff);
	        }, delegate(Ice.Exception e)
	        {
	            MFUI.Loading.StopLoading(loading);
	        });
		}
    }

    /// <summary>
    /// Handler for the got-item event. A med2 item refreshes the token label from the local count,
    /// and a med1 item refreshes the stamina labels.
    /// </summary>
    private void UpdateClearCount(ItemView item, int num)
    {
        if ("med2".Equals(item.templateId))
        {
            data.clearTokenCount = GameDataManager.Instance.itemData.GetItemNum("med2");
            lblClearTimes.Text = "" + data.clearTokenCount;
        }
        else if("med1".Equals(item.templateId))
        {
            UpdateMedNum();
            UpdateCostVit();
        }
    }

    /// <summary>
    /// Redraws every counter-based widget from the given view. It returns early when the view or
    /// the stage config is null, and it clamps negative challenge and token counts to 0 in the view
    /// itself.
    /// </summary>
    private void UpdateUI(SmallCopyView stage)
    {
        if (null == stage || null == mStageConfig)
            return;

        if (stage.challengeTime < 0)
            stage.challengeTime = 0;
        if (stage.clearTokenCount < 0)
            stage.clearTokenCount = 0;
        
        // 经验
        UELabel lblJingyan = root.GetUI("lbl_jingyan") as UELabel;
        lblJingyan.Text = "" + mStageConfig.EXP;
        // 剩余次数
		lblLeftTimes.Text = stage.challengeTime + "/" + stage.maxTime;
        // 扫荡令牌
        lblClearTimes.Text = "" + stage.clearTokenCount;
        // 奖励触发
        UELabel lblAllStar = root.GetUI("lbl_jlts") as UELabel;
        // With a full-star holder, the name is coloured by the holder's level and the button is
        // enabled. The button text and hint depend on whether the holder is this player.
        if (stage.hasAllStar)
        {
            lblAllStarName.Text = stage.firstAllStar;
            // The colour string comes from the Lua GetVipColor function called with the holder's
            // level, then is parsed as an HTML colour.
            lblAllStarName.SetTextColor(UIUtils.ParseColorRGBAFromHtml("" + XSanguoLuaEngine.Lua.doString("return GetVipColor("+stage.firstAllStarLvl+")")));
            btn_tiaozhanta.Enable = true;
            btn_tiaozhanta.Disable = false;
            if(GameDataManager.Instance.roleData.roleView.name.Equals(stage.firstAllStar))
            {
                btn_tiaozhanta.SetButtonText(LangManager.GetMsg(LangMsgType.pve, "pve_tip_66"));
                lblAllStar.Text = LangManager.GetMsg(LangMsgType.pve, "pve_tip_85");
            }
            else
            {
                btn_tiaozhanta.SetButtonText(LangManager.GetMsg(LangMsgType.pve, "pve_tip_67"));
                lblAllStar.Text = LangManager.GetMsg(LangMsgType.pve, "pve_tip_86");
            }
        }
        else
        {
            // Without a holder, a placeholder name in the level-1 colour is shown and the button
            // is disabled.
            lblAllStarName.Text = LangManager.GetMsg(LangMsgType.pve, "pve_display_0");
            lblAllStarName.SetTextColor(UIUtils.ParseColorRGBAFromHtml("" + XSanguoLuaEngine.Lua.doString("return GetVipColor(" + 1 + ")")));
            btn_tiaozhanta.Enable = false;
            btn_tiaozhanta.Disable = true;
            btn_tiaozhanta.SetButtonText(LangManager.GetMsg(LangMsgType.pve, "pve_tip_66"));
            lblAllStar.Text = LangManager.GetMsg(LangMsgType.pve, "pve_tip_86");
        }
        if (stage.challengeTime <= 0)
        {
            btn_goumai.Visible = true;
        }
        else
        {
            btn_goumai.Visible = false;
        }

        UELabel lbl_shuaxin02 = root.GetUI("lbl_shuaxin02") as UELabel;
        // Drops a trailing ":00" from the refresh time. Example: "05:00:00" becomes "05:00", and
        // "05:30" is shown unchanged.
        if (stage.refreshTime != null && stage.refreshTime.EndsWith(":00"))
        {
            lbl_shuaxin02.Text = stage.refreshTime.Substring(0, stage.refreshTime.Length - 3);
        }
        else
        {
            lbl_shuaxin02.Text = stage.refreshTime;
        }
        // The buff status image follows the stage config's BattleBuff flag, where 1 shows it.
        if (mStageConfig.BattleBuff == 1)
        {
            img_buff_status.Visible = true;
        }
        else 
        {
            img_buff_status.Visible = false;
        }

        UpdateMedNum();
        UpdateCostVit();
    }

    /// <summary>
    /// Handler for the item-changed event. The logic matches UpdateClearCount, but it takes a
    /// PropsItemData and ignores a null item or view.
    /// </summary>
    public void UpdateItemNum(PropsItemData item)
    {
        if (item == null || item.itemView == null)
            return;
        if ("med2".Equals(item.itemView.templateId))
        {
            data.clearTokenCount = GameDataManager.Instance.itemData.GetItemNum("med2");
            lblClearTimes.Text = "" + data.clearTokenCount;
        }
        else if ("med1".Equals(item.itemView.templateId))
        {
            UpdateMedNum();
            UpdateCostVit();
        }
    }

    /// <summary>
    /// A level change can change the med1 cap, so only the stamina labels are redrawn.
    /// </summary>
    private void UpdateRoleLevel()
    {
        UpdateMedNum();
    }

    /// <summary>
    /// Each event subscribed here is removed in OnClose, so a closed form stops receiving item and
    /// level updates.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        GameDataManager.Instance.roleData.OnRoleLevelChange += UpdateRoleLevel;
        GameDataManager.Instance.itemData.eventGotItem += UpdateClearCount;
        GameDataManager.Instance.itemData.itemChanged += UpdateItemNum;
        // Restarts the tip loop for small stages when OnClose stopped it. The null check keeps it
        // from starting a second loop after Init.
        if (mTipsCoroutine == null && !mStageConfig.IsBigStage)
            PlayTips();
        UpdateRedDot();

        // Guide steps run only while a PvE guide is pending for its own configured stage id.
        if (GuideUtil.need_guide("GUIDE_INDEX_PVE_1") && mStageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_1") ||
            GuideUtil.need_guide("GUIDE_INDEX_PVE_2") && mStageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_2") ||
            GuideUtil.need_guide("GUIDE_INDEX_PVE_3") && mStageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_3") ||
            GuideUtil.need_guide("GUIDE_INDEX_PVE_4") && mStageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_4") || 
            GuideUtil.need_guide("GUIDE_INDEX_PVE_5") && mStageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_10"))
        {
            // The team guide runs on stage_3 with the equip-strength guide pending, on stage_4
            // with the choose-team guide pending, or on stage_10 with the formation guide pending.
            // The forced detail guide runs on stages 1 to 3, and the plain detail guide runs
            // otherwise.
            if (GuideUtil.need_guide("GUIDE_INDEX_EQUIP_STRENGTH") && mStageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_3") ||
                GuideUtil.need_guide("GUIDE_INDEX_PVE_4") && mStageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_4") && GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_TEAM") ||
                mStageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_10") && GuideUtil.need_guide("GUIDE_INDEX_FORMATION"))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_detail_team", root, root);
            }
            else if (mStageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_1") ||
                mStageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_2") ||
                mStageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_3"))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_detail_force", root, root);
            }
            else
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_detail", root, root);
            }
        }
        else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP") && GameDataManager.Instance.roleData.heroList.Count >= 5)
        {
            Formation dFormation = GameDataManager.Instance.formationData.GetDefaultFormation();
            if (dFormation.IsPosValid())
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_detail_team_not_force", root, root);
            }
        }
        // Shows the notice popup for a first-time occupy. It passes no callback.
        if (isFirstOccupy)
        {
            string ct = LangManager.GetMsg(LangMsgType.pve, "pve_tip_87");
            string cx = LangManager.GetMsg(LangMsgType.pve, "pve_tip_88");
            ComfirmPop.Popup(ct, cx, null, true);
        }
    }

    /// <summary>
    /// Hides the Lua awards UI through its cached Hide function and drops both references, so a
    /// later Show builds nothing stale.
    /// </summary>
    protected override void OnClose()
    {
        if (mAwardSelf != null && mAwardHide != null)
        {
            mAwardHide.vcall(mAwardSelf, true);
            mAwardSelf = null;
            mAwardHide = null;
        }
        if (mTipsCoroutine != null)
        {
            UnitySingleton.Instance.StopCoroutine(mTipsCoroutine);
            mTipsCoroutine = null;
        }
        // The event handlers are removed after base.OnClose, which pairs with the subscriptions in
        // OnShow.
        base.OnClose();
        GameDataManager.Instance.itemData.eventGotItem -= UpdateClearCount;
        GameDataManager.Instance.itemData.itemChanged -= UpdateItemNum;
        GameDataManager.Instance.roleData.OnRoleLevelChange -= UpdateRoleLevel;
    }

    #region 关卡对白
    /// <summary>
    /// Returns string.Empty when the stage has no dialogue config and null when no line is chosen.
    /// Init skips both through IsNullOrEmpty.
    /// </summary>
    public string GetPvEStageDialogue(HeroData hero, int stageID, int starNum)
    {
        DialogConfig config = PvEDialogueManager.Instance.GetDialogueConfig(stageID);
        if (config == null)
            return string.Empty;
        string text = LangManager.GetMsg(LangMsgType.pve, "pve_guanka_dialog_1");
        string dialogue = string.Empty;
        System.Random rand = new System.Random();
        // The line set is chosen by stars: 0 or fewer uses set 1, 1 to 4 uses set 2, and exactly 5
        // uses set 3. An empty set or any other star count leaves no line.
        if (starNum <= 0 && config.DialogueParsed1 != null && config.DialogueParsed1.Length > 0)
        {
            int i = rand.Next(config.DialogueParsed1.Length);
            dialogue = config.DialogueParsed1[i];
        }
        else if (starNum > 0 && config.DialogueParsed2 != null && starNum < 5 && config.DialogueParsed2.Length > 0)
        {
            int i = rand.Next(config.DialogueParsed2.Length);
            dialogue = config.DialogueParsed2[i];
        }
        else if (starNum == 5 && config.DialogueParsed3 != null && config.DialogueParsed3.Length > 0)
        {
            int i = rand.Next(config.DialogueParsed3.Length);
            dialogue = config.DialogueParsed3[i];
        }
        // Removes every "$N" marker and every space from the chosen line.
        dialogue = dialogue.Replace("$N", string.Empty).Replace(" ", string.Empty);
        string color = GameConfigManager.Instance.qualityMapConfig.GetQualityColorARGBHex(hero.Color);
        // Fills the localised template with the hero's quality colour, the hero's name and the
        // line, in that order.
        return dialogue.Length == 0 ? null : string.Format(text, color, hero.heroView.name, dialogue);
    }
    #endregion
}
