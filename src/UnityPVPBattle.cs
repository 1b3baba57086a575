/*
 * Sets up a player-versus-player battle on UnityBaseBattle from two FormationDetail records and
 * reports the result to an optional Lua callback. setup stores both sides, builds unit descriptors
 * for front and rescue slots, enters the stage and puts our side on auto fight. When the formation
 * is ready and both sides have a solo hero, the battle steps a few frames synchronously, pauses
 * and shows the duel panel; OnOneVsOneOver stores the duel result and resumes. After game over, a
 * coroutine waits, hides the battle panel and invokes the callback, adding compressed replay and
 * validation streams when recording. Manual auto and retreat buttons answer with toasts instead of
 * acting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SLua;
using LuaInterface;
using com.GardeVan.Protocol;
using static Constants;
using CommonAI.Zone;
using CommonUI.Display;

public class UnityPVPBattle : UnityBaseBattle
{
    public string stageName;
    /// <summary>
    /// VIP levels copied in setup and passed to Lua to name the quality frames for each side.
    /// </summary>
    protected int ourVIPLv;
    protected int enemyVIPLv;

    /// <summary>
    /// Both set in setup. Most methods below dereference them, so setup must run before the battle
    /// starts.
    /// </summary>
    protected FormationDetail our;
    protected FormationDetail enemy;

    //是否打开回放战报界面
    public bool isPlayRec;
    //是否播放战报录像
    public bool isRecordRec;

    /// <summary>
    /// Last duel result, stored by OnOneVsOneOver and packed into the report in BattleStop.
    /// </summary>
    protected SceneDuelView lastSoloReport;

    /// <summary>
    /// Lua listeners for the battle result. setup adds one only when a callback is given.
    /// </summary>
    protected LuaEvent OnPVPResultLua = new LuaEvent();

    public UnityPVPBattle()
    {
    }

    public virtual void setup(FormationDetail ourFormationDetail, FormationDetail enemyFormationDetail, SLua.LuaFunction LuaCallback = null, bool inPlayRec = false, bool inRecordRec = false)
    {
        // The flags are stored first because they are passed on to the duel panel in
        // OnFormateReady.
        this.isPlayRec = inPlayRec;
        this.isRecordRec = inRecordRec;
        isRescueInvincible = true;
        // Our privilege flag is true whenever our side has a non-empty head frame.
        isOurPrivilege = ourFormationDetail.roleHeadFrame.IsNotEmpty();

        this.enemy = enemyFormationDetail;
        this.our = ourFormationDetail;

        this.ourVIPLv = ourFormationDetail.roleVip;
        this.enemyVIPLv = enemyFormationDetail.roleVip;

        this.enemyHead = enemyFormationDetail.roleHead;
        this.enemyHeadFrame = enemyFormationDetail.roleHeadFrame;

        if (LuaCallback != null)
        {
            OnPVPResultLua.Add(LuaCallback);
        }

        preStageName = "PVP_";

        // Fixed scene ID for PVP; InitEnemyResList loads this scene's resources.
        this.sceneID = 1100001;

        // Our units get force 0 and the enemy's force 1, and each side's dictionaries are filled
        // before OnEnter runs.
        this.InitUnitDimic(ourFormationDetail);
        this.InitUnitDimic(enemyFormationDetail, false);

        OnEnter();

        // Our side is forced to auto fight with features off; together with SetManualContol, the
        // player cannot toggle auto.
        isOurAuto = true;
        isOurEnableFeature = false;

        SetOurAutoFight();

        isShowTreasure = false;
    }

    protected void InitUnitDimic(FormationDetail formationDetail, bool isOurSelf = true, AdditionType addType = AdditionType.NONE, int addPer = 0)
    {
        // Any exception, such as a position whose heroId is missing from heros, is logged. The
        // side's dictionaries are then left holding only the units built before the failure.
        try
        {
            // Only the chosen side's dictionaries are cleared, so the two sides are filled by
            // separate calls.
            if (isOurSelf)
            {
                this.ourFormteUnitDic.Clear();
                this.ourRescueUnitDic.Clear();
                this.ourFormationBreak = formationDetail.formation.formationBreak;
            }
            else
            {
                this.enemyFormteUnitDic.Clear();
                this.enemyRescueUnitDic.Clear();
                this.enemyFormationBreak = formationDetail.formation.formationBreak;
            }

            foreach (HeroPositionType position in formationDetail.formation.PosInfo.Keys)
            {
                HeroData hero = formationDetail.heros[formationDetail.formation.PosInfo[position].heroId];

                XSanguoUnitDimic unitDimic = new XSanguoUnitDimic();

                unitDimic.index = (int)position;
                unitDimic.force = (byte)(isOurSelf ? 0 : 1);
                unitDimic.level = hero.heroView.level;
                unitDimic.isSolo = hero.heroConfig.IsSolo == 1;
                unitDimic.templateID = hero.heroConfig.ID;
                // The awaken icon is used only when awakenState is 2 and the config has an awaken
                // icon; otherwise the normal icon is used.
                unitDimic.iconName = hero.heroView.awakenState == 2 && !string.IsNullOrEmpty(hero.heroConfig.AwakenIcon) ? hero.heroConfig.AwakenIcon : hero.heroConfig.icon;
                unitDimic.qualityColor = hero.heroView.qColor;
                unitDimic.qualityPlus = hero.heroView.qualityLevel;
                unitDimic.qualityBreakLevel = hero.heroView.breakLevel;
                unitDimic.starCount = hero.heroView.star;
                unitDimic.isSolo = hero.heroConfig.IsSolo == 1;
                unitDimic.IsAwaken = hero.IsAwaken;
                unitDimic.AwakenTemID = hero.AwakenTemID;

                unitDimic.prop = hero.getXSangoHeroProp();
                // The damage bonus applies only to our side, with a positive percent and a type
                // other than NONE, and only when the hero's country string matches that type.
                if (isOurSelf && addPer > 0 && addType != AdditionType.NONE)
                {
                    bool addAble = false;
                    if (hero.heroConfig.Country.Equals("蜀国") && addType == AdditionType.SHUGUO)
                    {
                        addAble = true;
                    }
                    else if (hero.heroConfig.Country.Equals("魏国") && addType == AdditionType.WEIGUO)
                    {
                        addAble = true;
                    }
                    else if (hero.heroConfig.Country.Equals("吴国") && addType == AdditionType.WUGUO)
                    {
                        addAble = true;
                    }
                    else if (hero.heroConfig.Country.Equals("群雄") && addType == AdditionType.OTHER)
                    {
                        addAble = true;
                    }

                    if (addAble)
                    {
                        // Sets dmgPoro to the percent, replacing the value from getXSangoHeroProp
                        // rather than adding to it.
                        unitDimic.prop.dmgPoro = addPer;
                    }
                }

                // Positions below 9 are front formation slots keyed by index. Any higher position
                // is a rescue unit keyed by the same number, for example position 10 is rescue
                // slot 10.
                if (unitDimic.index < 9)
                {
                    if (isOurSelf)
                    {
                        this.ourFormteUnitDic[unitDimic.index] = unitDimic;
                    }
                    else
                    {
                        this.enemyFormteUnitDic[unitDimic.index] = unitDimic;
                    }
                }
                else
                {
                    unitDimic.rescueIndex = unitDimic.index;
                    if (isOurSelf)
                    {
                        this.ourRescueUnitDic[unitDimic.rescueIndex] = unitDimic;
                    }
                    else
                    {
                        this.enemyRescueUnitDic[unitDimic.rescueIndex] = unitDimic;
                    }
                }
            }
        }
        catch (Exception e)
        {
            Debuger.LogError(e);
        }
    }

    protected override void SetManualContol()
    {
        // Disables manual auto switching, which makes OnBtnAutoClicked show a toast instead of
        // toggling.
        isCanManualControlAuto = false;
    }

    protected virtual bool isPKable()
    {
        // A duel is possible only when both sides have a solo hero.
        return our.GetSoloHero() != null && enemy.GetSoloHero() != null; ;
    }

    protected override void OnFormateReady()
    {
        // With a duel, the scene goes to its wait state and is stepped synchronously: five
        // OnUpdate calls when recording a replay, with the solo report event sent after the first
        // two, otherwise three. The battle then pauses and the duel panel opens. Without a duel,
        // the base flow continues.
        if (isPKable())
        {
            XSangoScene.ChangeToWaitState();
            if (isReplayRecorder)
            {
                this.OnUpdate();
                this.OnUpdate();

                XSangoScene.SendReportSoloEvent();
            }
            this.OnUpdate();
            this.OnUpdate();
            this.OnUpdate();

            Pause(true);

            PanelSingleTips.Show().setup(GenerateSoloReport(), true, GenerateCopyChallengeResultView(), isPlayRec, isRecordRec);
        }
        else
        {
            base.OnFormateReady();
        }
    }


    public override void OnOneVsOneOver(SceneDuelView sceneDueView, int resultType, bool resultBool)
    {
        try
        {
            // When recording a replay, two extra steps run before the duel result is stored and
            // the battle resumes.
            if (isReplayRecorder)
            {
                this.OnUpdate();
                this.OnUpdate();
            }


            lastSoloReport = sceneDueView;
            base.OnOneVsOneOver(sceneDueView, resultType, resultBool);

            // Resumes the battle paused in OnFormateReady, after the base class has applied the
            // duel result.
            this.BattleContinue();
        }
        catch (Exception e)
        {
            Debuger.LogError(e);
        }
    }

    private CopyChallengeResultView GenerateCopyChallengeResultView()
    {
        // Builds one duel candidate per solo hero ID on our side, using side number 1. Null
        // candidates are logged but kept in the array. A null ID list is logged and leaves
        // duelCandidate unset.
        CopyChallengeResultView ret = new CopyChallengeResultView();

        List<int> heroSoloIDs = our.GetSoloHeroIDs();
        if (heroSoloIDs != null)
        {
            ret.duelCandidate = new DuelUnitView[heroSoloIDs.Count];
            for (int i = 0; i < ret.duelCandidate.Length; i++)
            {
                DuelUnitView temp = our.GetOneSoloHeroUnit(1, our.GetSoloHeroByID(heroSoloIDs[i]));
                if (temp == null)
                {
                    Debuger.LogError("this.our.GetOneSoloHeroUnit(1,this.our.GetSoloHeroByID(heroSoloIDs[i])) == null");
                }
                ret.duelCandidate[i] = temp;
            }
        }
        else
        {
            Debuger.LogError("this.our.GetSoloHeroIDs () == null");
        }

        return ret;
    }

    protected virtual SceneDuelView GenerateSoloReport()
    {
        try
        {
            // Our solo hero is the first unit with side 1 and the enemy's is the second with side
            // 2; sequence and event IDs are zero. Returns null if building throws.
            SceneDuelView dueInfo = new SceneDuelView();
            dueInfo.sceneSeq = 0;
            dueInfo.eventId = 0;

            dueInfo.report = new DuelReportView();
            dueInfo.report.first = our.GetOneSoloHeroUnit(1, our.GetSoloHero());
            dueInfo.report.second = enemy.GetOneSoloHeroUnit(2, enemy.GetSoloHero());

            return dueInfo;
        }
        catch (Exception e)
        {
            Debuger.LogError(e);
        }

        return null;
    }

    protected override void InitEnemyResList(bool isAll = true)
    {
        // Rebuilt from scratch each time: the scene's resources first, then every enemy front and
        // rescue unit.
        enemyFormationResList.Clear();
        enemyFormationResList.AddRange(this.GetSceneRes(sceneID));

        foreach (XSanguoUnitDimic item in enemyFormteUnitDic.Values)
        {
            enemyFormationResList.AddRange(this.GetUnitDimicRes(item, false));
        }

        foreach (XSanguoUnitDimic item in enemyRescueUnitDic.Values)
        {
            enemyFormationResList.AddRange(this.GetUnitDimicRes(item, false));
        }
    }

    protected override void OnLoadAllUnitEvent()
    {
        try
        {
            // After the base loading work, switches to the PVP battle screen and starts the
            // formation phase that leads to OnFormateReady.
            base.OnLoadAllUnitEvent();

            ScreenViewMgr.Instance.NavTo("StatePVPBattle");
            XSangoScene.BeginFormate();
        }
        catch (System.Exception e)
        {
            Debuger.LogError(e);
        }
    }

    IEnumerator BattleStop(float delay, bool isWin)
    {
        // Runs as a coroutine, so the delay lets the game-over moment play before the panel is
        // hidden and the result is sent.
        yield return new UnityEngine.WaitForSeconds(delay);

        NGUIExtraPanel<PanelBaseBattle>.Hide(0f);

        if (OnPVPResultLua != null)
        {
            // The remaining hero count is reported only on a win; a loss reports 0.
            int remainHero = 0;
            if (isWin)
            {
                remainHero = GetOurRemainUnitCount();
            }

            if (isReplayRecorder || isValidateRecorder)
            {
                Pause(true);

                // Each stream is GZip-compressed when present; a missing stream becomes an empty
                // array in the report.
                byte[] replayReports = this.replayStream == null ? null : this.replayStream.ExtGetCompressGZip();
                byte[] validateReports = this.validateStream == null ? null : this.validateStream.ExtGetCompressGZip();

                FightMovieView reportInfo = new FightMovieView();
                reportInfo.winType = this.winType;
                reportInfo.fightMovie = replayReports == null ? new byte[0] : replayReports;
                reportInfo.validateMovie = validateReports == null ? new byte[0] : validateReports;
                // The report holds at most one duel, the last one stored, or an empty array when
                // no duel happened.
                if (lastSoloReport != null)
                {
                    reportInfo.soloMovie = new SceneDuelView[1];
                    reportInfo.soloMovie[0] = lastSoloReport;
                }
                else
                {
                    reportInfo.soloMovie = new SceneDuelView[0];
                }

                reportInfo.isWin = isWin ? 1 : 0;
                reportInfo.starCount = 0;

                // With recording, Lua receives three arguments: remaining heroes, 1 or 0 for the
                // result, and the report. Only after that are the recorder stopped and the streams
                // cleared.
                OnPVPResultLua.Invoke(remainHero, reportInfo.isWin, reportInfo);

                this.battleLocalPlay.StopRecorder();
                ClearRecorderStream(false);
            }
            else
            {
                // Without recording, Lua receives only the remaining hero count and 1 or 0.
                OnPVPResultLua.Invoke(remainHero, isWin ? 1 : 0);
            }
        }
    }


    protected override void OnBattleGameOverEvent(bool isWin)
    {
        base.OnBattleGameOverEvent(isWin);

        // The result is delivered 2.6 seconds after game over through a coroutine on the shared
        // singleton.
        UnitySingleton.Instance.StartCoroutine(BattleStop(2.6f, isWin));
    }

    protected override void InitReplayReportFormation()
    {
        // The replay's formation header is sent from the current PVP data.
        SendFormationEvent();
    }

    protected virtual void SendFormationEvent()
    {
        XSangoCommon.Plugin.XSGReportFormationEvent evt = new XSangoCommon.Plugin.XSGReportFormationEvent();

        evt.stageName = GetStageName();
        // Head and frame are joined with "~"; for example, head "h1" and frame "f2" give "h1~f2".
        // Levels are narrowed to short.
        evt.ourHead = our.roleHead + "~" + our.roleHeadFrame;
        evt.enemyHead = enemy.roleHead + "~" + enemy.roleHeadFrame;
        evt.ourVip = our.roleVip;
        evt.enemyVip = enemy.roleVip;
        evt.ourName = our.roleName;
        evt.enemyName = enemy.roleName;
        evt.ourLevel = (short)our.roleLevel;
        evt.enemyLevel = (short)enemy.roleLevel;
        evt.ourCombatScore = our.roleFightVal;
        evt.enemyCombatScore = enemy.roleFightVal;

        foreach (HeroPositionType position in our.formation.PosInfo.Keys)
        {
            XSangoCommon.Plugin.XSGFormationUnitInfo unitInfo = CreateFormationUnitInfo(our, position);
            evt.ourFormation.Add(unitInfo);
        }

        foreach (HeroPositionType position in enemy.formation.PosInfo.Keys)
        {
            XSangoCommon.Plugin.XSGFormationUnitInfo unitInfo = CreateFormationUnitInfo(enemy, position);
            evt.enemyFormation.Add(unitInfo);
        }

        XSangoScene.SendReportFormationEvent(evt);
    }

    protected XSangoCommon.Plugin.XSGFormationUnitInfo CreateFormationUnitInfo(FormationDetail formationDetail, HeroPositionType index)
    {
        // Throws if the position's heroId is not in heros; this method has no catch of its own.
        HeroData hero = formationDetail.heros[formationDetail.formation.PosInfo[index].heroId];

        XSangoCommon.Plugin.XSGFormationUnitInfo ret = new XSangoCommon.Plugin.XSGFormationUnitInfo();

        ret.templateID = hero.heroConfig.ID;
        ret.index = (int)index;
        ret.qualityColor = hero.heroView.qColor;
        ret.qualityPlus = hero.heroView.qualityLevel;
        ret.qualityBreakLevel = hero.heroView.breakLevel;
        // Awakened here means awakenState 2 with a non-empty awaken icon, the same rule as the
        // icon choice in InitUnitDimic.
        ret.isAwaken = hero.heroView.awakenState == 2 && !string.IsNullOrEmpty(hero.heroConfig.AwakenIcon);
        ret.iconName = ret.isAwaken ? hero.heroConfig.AwakenIcon : hero.heroConfig.icon;
        ret.starCount = hero.heroView.star;
        ret.exp = hero.heroView.exp;
        ret.level = hero.heroView.level;
        ret.isSolo = hero.heroConfig.IsSolo == 1;
        ret.activeSkillList = hero.GetActiveSkillIDList();

        return ret;
    }

    public override string GetOurQuality()
    {
        // The Lua function is looked up by name on every call and its result is cast to string.
        return (string)XSanguoLuaEngine.Lua.getFunction("GetVIPQualityName").call(ourVIPLv);
    }

    public override string GetOurQualityAdvance()
    {
        return (string)XSanguoLuaEngine.Lua.getFunction("GetVIPQualityAdvancePlusName").call(ourVIPLv);
    }

    public override string GetEnemyQuality()
    {
        return (string)XSanguoLuaEngine.Lua.getFunction("GetVIPQualityName").call(enemyVIPLv);
    }

    public override string GetEnemyQualityAdvance()
    {
        return (string)XSanguoLuaEngine.Lua.getFunction("GetVIPQualityAdvancePlusName").call(enemyVIPLv);
    }

    public override Image GetEnemyImage()
    {
        // Returns the enemy head images held by the base class; setup supplies their head and
        // frame names.
        return EnemyHeadImage;
    }

    public override Image GetEnemyImageFrame()
    {
        return EnemyHeadFrameImage;
    }



    public override string GetStageName()
    {
        // The stage name is a fixed localized string. OnBtnAutoClicked also inserts it into its
        // toast.
        return LangManager.GetMsg(LangMsgType.Battle,"pvp_tip_51");
    }

    //获取战斗中英雄对照表
    public override string GetEnemyHeroQuality(int templateID)
    {
        // Returns an empty string when the enemy has no hero with this template ID.
        HeroData hero = null;

        hero = enemy.GetHeroData(templateID);

        if (hero == null)
        {
            return string.Empty;
        }

        return hero.GetQualitySpriteName();
    }

    //获取战斗中英雄对照表
    public override string GetEnemyHeroQualityAdvance(int templateID)
    {
        // Same lookup as GetEnemyHeroQuality, but returns the advance sprite name.
        HeroData hero = null;

        hero = enemy.GetHeroData(templateID);

        if (hero == null)
        {
            return string.Empty;
        }

        return hero.GetQualityAdvanceSpriteName();
    }


    #region Events

    public override void OnBtnAutoClicked(NGUIExtraControl sender)
    {
        // Does nothing while UI control is off. Otherwise the base toggle runs only if manual auto
        // is allowed; if not, a toast shows the stage name with its spaces removed.
        if (!isCanControlUI)
        {
            return;
        }

        if (isCanManualControlAuto)
        {
            base.OnBtnAutoClicked(sender);
        }
        else
        {
            string stageName = GetStageName();
            Tip.Toast(string.Format(LangManager.GetMsg(LangMsgType.Battle,"pvp_tip_74"), stageName.Replace(" ", string.Empty)));
        }
    }

    public override void OnBtnRetreatClicked(NGUIExtraControl sender)
    {
        // Retreat is never performed in PVP; when the UI is controllable, a toast is shown
        // instead.
        if (!isCanControlUI)
        {
            return;
        }

        Tip.Toast(LangManager.GetMsg(LangMsgType.Battle,"pvp_tip_71"));
    }
    #endregion
}
