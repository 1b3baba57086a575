/*
 * Plays back a recorded battle report from a stream as a watchable battle, with a start dialog,
 * pause, skip, and an end dialog that can replay it. setup stores the options and hands the stream
 * to InitReportReplay, which raises the report events handled here. OnReportFormation builds both
 * sides' unit records and shows the start dialog, OnZoneUnitEnter binds spawned units to those
 * records, and OnReportOver shows the result. When the start dialog is used, entering the battle
 * waits for both the dialog to close and all units to load, whichever comes last, through
 * isCloseStartUI and isLoadAll. ReplayReport rewinds the same stream and runs the events again
 * without the start dialog.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using CommonUI.Display;
using UnityEngine;
using com.GardeVan.Protocol;
using XSangoCommon;
using XSangoCommon.Plugin;
using CommonAI.ZoneClient;
using GameConstValue = XSangoCommon.GameConstValue;

public class BattleReportReplay : UnityBaseBattle
{
    protected string stageName;
    protected int ourVip;
    protected int enemyVip;
    protected string ourName;
    protected string enemyName;
    protected short ourLevel;
    protected short enemyLevel;
    protected int ourCombatScore;
    protected int enemyCombatScore;
    protected byte ourSex;
    protected byte enemySex;
    protected int ourServerShowID;
    protected string ourServerName;
    protected string ourGuildName;

    protected int enemyServerShowID;
    protected string enemyServerName;
    public string enemyGuildName;
    
    /// <summary>
    /// Duel views for solo events. OnReportSolo reads element 0, so this must hold at least one
    /// view whenever the report contains a solo event.
    /// </summary>
    protected SceneDuelView[] soloViews;

    /// <summary>
    /// Sum of the base ourFormateCount and the number of our rescue units, set in
    /// OnReportFormation.
    /// </summary>
    private int origHeroNum;
    
    /// <summary>
    /// Invoked when the viewer leaves, with null, 0, a type and a win flag. The type is 0 on every
    /// path here except retreat.
    /// </summary>
    private Action<List<HeroData>,int,int,bool> callback;

    private string reportID;
    
    /// <summary>
    /// Outcome given to setup. The start and end dialogs and several callbacks use it, while
    /// ShowResult and BattleStop's callbacks use the outcome carried by the battle events.
    /// </summary>
    private bool isWin;

    /// <summary>
    /// Set by ReplayReport and not cleared anywhere here. Once it is set, the start dialog is
    /// skipped and EnterReportBattle only reshows the battle panel.
    /// </summary>
    private bool isReplayReport;

    /// <summary>
    /// Whether the first playback shows the start dialog. Both setup overloads overwrite this
    /// default.
    /// </summary>
    private bool isShowStartDialog=true;

    /// <summary>
    /// Kept so that ReplayReport can rewind it to offset 0, so it must stay open and seekable for
    /// replays.
    /// </summary>
    private Stream stream;

    /// <summary>
    /// Counts replays. Each replay names its scene root from this counter.
    /// </summary>
    private int replayTimes;

    /// <summary>
    /// Built in OnReportFormation and reused by the end dialog. BattleStop rebuilds them if either
    /// one is null.
    /// </summary>
    private FormationDetail ourFormation;
    private FormationDetail enemyFormation;
    
    /// <summary>
    /// Prepares a first playback. It hides the speed and auto buttons, unpauses, creates an
    /// inactive scene root named from preStageName and stageIndex, and then starts reading the
    /// report. Unlike the other overload, it records reportID and leaves IsServerReport as it is.
    /// </summary>
    public void setup(string reportID,bool isWin,bool showStartDialog,Stream stream, SceneDuelView[] soloViews = null, Action<List<HeroData>,int,int,bool> callback=null)
    {
        this.isShowAddSpeed = false;
        this.isShowAuto = false;
        this.isWin = isWin;
        this.reportID = reportID;
        this.soloViews = soloViews;
        isShowStartDialog = showStartDialog;
        Pause(false);
        Util.NextRoot = Util.GetRoot(preStageName + stageIndex);
        Util.NextRoot.SetActive(false);
        this.stream = stream;
        InitReportReplay(stream);
        this.callback = callback;
        Util.LoadingCount = 0;
        isShowTreasure = false;
    }

    /// <summary>
    /// Same steps as the other setup, but it also sets IsServerReport, which changes the retreat
    /// rules and end handling. No report ID is stored.
    /// </summary>
    public void setup(Stream stream, SceneDuelView[] soloViews, bool isWin, bool showStartDialog, bool isServerReport, Action<List<HeroData>, int, int, bool> callback = null)
    {
        isShowAddSpeed = false;
        isShowAuto = false;
        this.isWin = isWin;
        this.soloViews = soloViews;
        isShowStartDialog = showStartDialog;
        this.IsServerReport = isServerReport;
        Pause(false);
        Util.NextRoot = Util.GetRoot(preStageName + stageIndex);
        Util.NextRoot.SetActive(false);
        this.stream = stream;
        InitReportReplay(stream);
        this.callback = callback;
        Util.LoadingCount = 0;
        isShowTreasure = false;
    }

    /// <summary>
    /// Restarts the same report from the beginning. It resets the loading and battle flags and
    /// drops the event listeners before re-reading the stream.
    /// </summary>
    public void ReplayReport()
    {
        Util.BattleMgr.isEnermyFirstDead = false;
        clearStageEffect();
        isLoadAll = false;
        isCanControlUI = true;
        Util.LoadingCount = 0;
        isBegin = false;
        isOver = false;
        UnListenEvent();
        Pause(false);
        // Setting this makes isCanShowStartUI false, so OnLoadAllUnitEvent enters the battle as
        // soon as the units load.
        isReplayReport = true;
        replayTimes++;
        // The new root is named from the replay counter, e.g. the second replay uses preStageName
        // + 2, and it starts inactive.
        Util.NextRoot = Util.GetRoot(preStageName + replayTimes);
        Util.NextRoot.SetActive(false);
        // Rewinds to offset 0. Without this, InitReportReplay would read from wherever the
        // previous playback stopped.
        stream.Seek(0,SeekOrigin.Begin);
        InitReportReplay(stream);
    }

    protected override void OnReportFormation(XSGReportFormationEvent evt)
    {
        // Stays paused while the formation is processed. The start dialog's confirm, or the
        // no-dialog branch at the end, resumes play.
        Pause(true);
        ourFormteUnitDic.Clear();
        enemyFormteUnitDic.Clear();
        ourUnitDimicList.Clear();
        enemyUnitDimicList.Clear();
        stageName = evt.stageName;
        ourVip = evt.ourVip;
        enemyVip = evt.enemyVip;
        // Head strings pack a head and an optional frame separated by '~'. For example, "h1~f2"
        // gives head "h1" and frame "f2"; with no '~', only the head is assigned.
        string[] head = evt.ourHead.Split('~');
        if(head.IsNotEmpty())
        {
            ourHead = head[0];
            if(head.Length>1){
                ourHeadFrame = head[1];
            }
        }else{
            ourHead = evt.ourHead;
        }
        // The privilege display follows whether a frame value is present.
        isOurPrivilege = ourHeadFrame.IsNotEmpty();
        head = evt.enemyHead.Split('~');
        if(head.IsNotEmpty())
        {
            enemyHead = head[0];
            if(head.Length>1){
                enemyHeadFrame = head[1];
            }
        }else{
            enemyHead = evt.enemyHead;
        }
        isEnemyPrivilege = enemyHeadFrame.IsNotEmpty();
        ourName = evt.ourName;
        enemyName = evt.enemyName;
        ourLevel = evt.ourLevel;
        enemyLevel = evt.enemyLevel;
        ourCombatScore = evt.ourCombatScore;
        enemyCombatScore = evt.enemyCombatScore;
        ourSex = evt.ourSex;
        enemySex = evt.enemySex;
        // Server IDs from the report are mapped to a display ID and a display name through the
        // login session.
        ourServerShowID = LoginSession.Instance.GetServerShowID( evt.ourServerID);
        enemyServerShowID = LoginSession.Instance.GetServerShowID(evt.enemyServerID);
        ourServerName = LoginSession.Instance.GetServerName(evt.ourServerID);
        enemyServerName = LoginSession.Instance.GetServerName(evt.enemyServerID);
        ourGuildName = evt.ourGuildName;
        enemyGuildName = evt.enemyGuildName;

        // Indexes below 9 are formation slots keyed by index. Higher indexes are rescue units, and
        // their rescueIndex copies the index; e.g. index 3 goes to the formation and index 11 to
        // the rescue dictionary. Every unit also goes into the flat list that the statistics view
        // receives.
        foreach(XSGFormationUnitInfo reportUnitInfo in evt.ourFormation)
        {
            XSanguoUnitDimic unitDimic = CreateUnitDimic(reportUnitInfo);
            if(unitDimic.index<9)
            {
                ourFormteUnitDic[unitDimic.index] = unitDimic;
            }else{
                unitDimic.rescueIndex = unitDimic.index;
                ourRescueUnitDic[unitDimic.index] = unitDimic;
            }
            ourUnitDimicList.Add(unitDimic);
        }
        foreach(XSGFormationUnitInfo reportUnitInfo in evt.enemyFormation)
        {
            XSanguoUnitDimic unitDimic = CreateUnitDimic(reportUnitInfo);
            if(unitDimic.index<9)
            {
                enemyFormteUnitDic[unitDimic.index] = unitDimic;
            }else{
                unitDimic.rescueIndex = unitDimic.index;
                enemyRescueUnitDic[unitDimic.index] = unitDimic;
            }
            enemyUnitDimicList.Add(unitDimic);
        }
        
        origHeroNum = ourFormateCount + ourRescueUnitDic.Count;
        // Loading counts formation units on both sides only; rescue units are not included.
        Util.LoadingCount = ourFormteUnitDic.Count+enemyFormteUnitDic.Count;

       
        // Built from the fields just set, so the start dialog and the end dialog show the same
        // headers.
        FormationDetail form = CreateMyFormationDetail();
        FormationDetail enemyform = CreateEnemyFormationDetail();
        ourFormation = form;
        enemyFormation = enemyform;
        // Confirm enters the battle only if loading has already finished; otherwise
        // OnLoadAllUnitEvent enters it later. Cancel exits without playing and reports type 0.
        if(isCanShowStartUI)
        {
            try {
                BattleReplayDialog dialog = new BattleReplayDialog(form, enemyform, isWin);
                dialog.Show(()=>{
                    Pause(false);
                    isCloseStartUI = true;
                    if(isLoadAll)
                    {
                        EnterReportBattle();
                    }
                }, ()=>{
                        Util.BattleMgr.BattleExit();
                        if(callback!=null)
                        {
                             callback(null,0,0,isWin);
                         }
                });
            }catch(Exception e){
                Debuger.LogError(string.Format("开始查看战斗异常 :{0}",e));
            }
        }else{
            Pause(false);
        }
    }

    /// <summary>
    /// True only on a first playback with the start dialog enabled.
    /// </summary>
    bool isCanShowStartUI
    {
        get
        {
            return isShowStartDialog && isReplayReport ==false;
        }
    }

    /// <summary>
    /// Set when the start dialog is confirmed. ReplayReport does not reset it, because replays
    /// never use the dialog.
    /// </summary>
    private bool isCloseStartUI;
    /// <summary>
    /// Set once all units have loaded while the start dialog is in use. ReplayReport clears it.
    /// </summary>
    private bool isLoadAll;
    /// <summary>
    /// Set in OnReportBegin. From then on, entering units are also announced as rescue arrivals.
    /// </summary>
    private bool isBegin;

    /// <summary>
    /// Copies the report's unit info into a unit record, including awaken state and active skills.
    /// </summary>
    XSanguoUnitDimic CreateUnitDimic(XSGFormationUnitInfo reportUnitInfo)
    {
        return new XSanguoUnitDimic()
        {
            IsAwaken = reportUnitInfo.isAwaken,
            templateID = reportUnitInfo.templateID,
            index = reportUnitInfo.index,
            qualityColor = reportUnitInfo.qualityColor,
            qualityPlus = reportUnitInfo.qualityPlus,
            qualityBreakLevel = reportUnitInfo.qualityBreakLevel,
            iconName = reportUnitInfo.iconName,
            starCount = reportUnitInfo.starCount,
            exp = reportUnitInfo.exp,
            level = reportUnitInfo.level,
            isSolo = reportUnitInfo.isSolo,
            ActiveSkillList = reportUnitInfo.activeSkillList,
        };
    }

    /// <summary>
    /// Binds the spawned zone unit to its record, tags the record with the unit's force, and shows
    /// it under the next root.
    /// </summary>
    protected override void OnZoneUnitEnter(ZoneUnit zoneUnit)
    {
       XSanguoUnitDimic unitDimic = GetUnitDimicByTemplateID(zoneUnit.Force,zoneUnit.Info.TemplateID);
       unitDimic.SetZoneUnit(zoneUnit);
       unitDimic.force = zoneUnit.Force;
       UnitMono.show(unitDimic,Util.NextRoot,false);
       if(isBegin)
       {
           SignalSlot.ExcAddRescueUnitEvent(zoneUnit.Info.TemplateID,zoneUnit.Force);
       }
    }

    /// <summary>
    /// Searches formation units first and then rescue units for the given force. The first record
    /// wins if its template ID is equal, or if its decimal text passes a Contain test against the
    /// requested ID's text. With no match, a fresh record holding only the template ID and force is
    /// returned, and it is not stored in any dictionary.
    /// </summary>
    protected XSanguoUnitDimic GetUnitDimicByTemplateID(byte force,int templateID)
    {
        if(force == GameConstValue.SceneOur)
        {
            foreach(XSanguoUnitDimic unitDimic in  ourFormteUnitDic.Values)
            {
                if(unitDimic.templateID == templateID || unitDimic.templateID.ToString().Contain(templateID.ToString()))
                {
                    return unitDimic;
                }
            }

            foreach(XSanguoUnitDimic unitDimic in  ourRescueUnitDic.Values)
            {
                if(unitDimic.templateID == templateID || unitDimic.templateID.ToString().Contain(templateID.ToString())){
                    return unitDimic;
                }
            }
        }else{
            foreach(XSanguoUnitDimic unitDimic in  enemyFormteUnitDic.Values)
            {
                if(unitDimic.templateID == templateID || unitDimic.templateID.ToString().Contain(templateID.ToString())){
                    return unitDimic;
                }
            }

            foreach(XSanguoUnitDimic unitDimic in  enemyRescueUnitDic.Values)
            {
                if(unitDimic.templateID == templateID || unitDimic.templateID.ToString().Contain(templateID.ToString()))
                {
                    return unitDimic;
                }
            }
        }
        
        return new XSanguoUnitDimic(){ templateID = templateID,force = force };
    }

    /// <summary>
    /// Hero data for our formation units, followed by our rescue units.
    /// </summary>
    public List<HeroData> GetOurHeroList()
    {
        List<HeroData> list = new List<HeroData>();
        foreach(XSanguoUnitDimic unitDimic in ourFormteUnitDic.Values)
        {
            HeroData HeroData = CreateHeroData(unitDimic);
            list.Add(HeroData);
        }

        foreach(XSanguoUnitDimic unitDimic in ourRescueUnitDic.Values)
        {
            HeroData HeroData = CreateHeroData(unitDimic);
            list.Add(HeroData);
        }
        return list;
    }

    /// <summary>
    /// Header for our side with roleID "1". Heroes are keyed by their config ID as text, and only
    /// formation units are included, not rescue units.
    /// </summary>
    public FormationDetail CreateMyFormationDetail()
    {
        FormationDetail data = new FormationDetail();
        data.roleID = "1";
        data.roleName = ourName;
        data.roleHead = ourHead;
        data.roleHeadFrame = ourHeadFrame;
        data.roleVip = ourVip;
        data.roleLevel = ourLevel;
        data.roleFightVal = ourCombatScore;
        data.roleSex = ourSex;
        data.roleServerShowID = ourServerShowID;
        data.roleServerName = ourServerName;
        data.roleGuildName = ourGuildName;
        data.formation = new Formation();
        foreach(XSanguoUnitDimic unitDimic in ourFormteUnitDic.Values)
        {
            HeroData HeroData = CreateHeroData(unitDimic);
            data.heros.Add(HeroData.heroConfig.ID+string.Empty, HeroData);
        }
        return data;
    }

    /// <summary>
    /// Mirror of CreateMyFormationDetail for the enemy side, with roleID "2".
    /// </summary>
    public FormationDetail CreateEnemyFormationDetail()
    {
        FormationDetail data = new FormationDetail();
        data.roleID = "2";
        data.roleName = enemyName;
        data.roleHead = enemyHead;
        data.roleHeadFrame = enemyHeadFrame;
        data.roleVip = enemyVip;
        data.roleLevel = enemyLevel;
        data.roleFightVal = enemyCombatScore;
        data.roleSex = enemySex;
        data.roleServerShowID = enemyServerShowID;
        data.roleServerName = enemyServerName;
        data.roleGuildName = enemyGuildName;
        data.formation = new Formation();
        foreach(XSanguoUnitDimic unitDimic in enemyFormteUnitDic.Values)
        {
            HeroData HeroData = CreateHeroData(unitDimic);
            data.heros.Add(HeroData.heroConfig.ID+string.Empty, HeroData);
        }
        return data;
    }

    /// <summary>
    /// Turns a unit record into hero data, using the hero config for its template ID. HP growth is
    /// fixed at 0.
    /// </summary>
    private HeroData CreateHeroData(XSanguoUnitDimic unitDimic)
    {
        HeroData HeroData = new HeroData();
        HeroData.heroConfig = GameConfigManager.Instance.heroConfig.QueryAllHeroById(unitDimic.templateID);
        HeroData.heroView = new HeroView();
        HeroData.heroView.star = unitDimic.starCount;
        HeroData.heroView.exp= unitDimic.exp;
        HeroData.heroView.hpGrow = 0f;
        HeroData.heroView.qColor = unitDimic.qualityColor;
        HeroData.heroView.qualityLevel = unitDimic.qualityPlus;
        HeroData.heroView.breakLevel = unitDimic.qualityBreakLevel;
        HeroData.heroView.level = (short)unitDimic.level;
        // Awakened units map to awaken state 2, and all others to 0.
        HeroData.heroView.awakenState = unitDimic.IsAwaken ? (byte)2 : (byte)0;
        return HeroData;
    }
    
    /// <summary>
    /// A solo duel pauses the battle and locks the UI until OnOneVsOneOver resumes it.
    /// </summary>
    protected override void OnReportSolo(XSGReportSoloEvent evt)
    {
        Pause(true);
        isCanControlUI = false;
        PanelSingleTips.Show().setup(soloViews[0], false, null, true, false);
    }

    /// <summary>
    /// Re-enables UI control and marks the start, so units entering later raise rescue events.
    /// </summary>
    protected override void OnReportBegin(XSGReportBeginEvent evt)
    {
        isCanControlUI = true;
        isBegin = true;
        SignalSlot.ExcBattleStart();
    }

    protected override void OnZoneUnitLeave(ZoneUnit zoneUnit)
    {
    }

    protected override void OnReportOver(XSGReportOverEvent evt)
    {
        ShowResult(evt.IsWin);
    }
    
    /// <summary>
    /// Compensates for the difference between this screen's aspect and the recorded one. For
    /// example, 1.78 here over 1.5 recorded gives about 1.19. A ratio of zero or below leaves the
    /// value unchanged and avoids a division by zero.
    /// </summary>
    public override void OnAspectRatio(XSGAspectRatioEvent evt)
    {
        if(evt.aspectRatio>0f)
        {
            Util.BattleMgr.aspectRatioFit = Camera.main.aspect/evt.aspectRatio;
        }
    }

    public override void OnBtnRetreatClicked(NGUIExtraControl sender)
    {
        // Ignored while UI control is off. A server report shows a toast and stays in the battle
        // when it is auto-played or skipping is not allowed.
        if(!isCanControlUI) return;
        if (IsServerReport)
        {
            if (IsServerReportAuto || !IsServerReportSkip)
            {
                Tip.Toast(LangManager.GetMsg(LangMsgType.common, "pvp_tip_71"));
                return;
            }
        }
        MusicMgr.Instance.PlayEffectMusic("/res/xSanguo/sound/common/ui_anniu.assetBundles",ObjectPoolType.ENEMY);
        // Pauses the battle while the dialog is open. Confirm exits and navigates back, and cancel
        // resumes play.
        SignalSlot.ExcBattlePauseEvent(true ,true);
        BattlePauseDialog dialog = new BattlePauseDialog();
        dialog.Show(()=>{
                Util.BattleMgr.BattleExit();
                if(callback!=null)
                {
                    // Type 1 marks a retreat.
                    callback(null,0,1,isWin);
                }
                ScreenViewMgr.Instance.NavBack();
        },
        ()=>{
            SignalSlot.ExcBattlePauseEvent(false,true);
        });
    }

    /// <summary>
    /// With the start dialog in use, finishing the load does not start the battle on its own: it
    /// waits paused for confirm, unless confirm already happened. Without the dialog, entry is
    /// immediate. Exceptions are logged and not rethrown.
    /// </summary>
    protected override void OnLoadAllUnitEvent()
    {
        try
        {
            if(isCanShowStartUI)
            {
                isLoadAll = true;
                if(isCloseStartUI)
                {
                    EnterReportBattle();
                }else{
                    Pause(true);
                }

            }else{
                EnterReportBattle();
            }
        }catch(Exception e)
        {
            Debuger.LogError(e.ToString());
        }
    }

    private void EnterReportBattle()
    {
        base.OnLoadAllUnitEvent();
        // On a replay, the first playback has already set the camera, screen and music, so only
        // the battle panel is shown again.
        if (isReplayReport)
        {
            PanelBaseBattle.Show();
        }
        else
        {
            SetBattleCamera();
			ScreenViewMgr.Instance.NavTo("StateBattleReplay");

            SetBgMusic();
        }
    }
    protected override void OnInitPoolFinish()
    {
    }

    /// <summary>
    /// Resumes after a solo duel. It restores UI control, restarts the stage, shows the battle and
    /// unit panels, and reactivates the current root.
    /// </summary>
    public override void OnOneVsOneOver(SceneDuelView sceneDueView, int resultType, bool resultBool)
    {
        Pause(false);
        isCanControlUI = true;
        SignalSlot.ExcBattleStart();
        UnitStageStart();
        NGUIExtraPanel<PanelBaseBattle>.Get().Visible = true;
        NGUIExtraPanel<PanelUnitControl>.Get().Visible = true;
        SetPrefs();
        MusicMgr.Instance.PlayBackgroundMusic(CurBattleMusic);
        Util.CurrentRoot.SetActive(true);
    }
    
    protected override void OnUnitUnloadedEvent(ZoneUnit zoneUnit)
    {
    }
    
    public override void OnBtnSkipClicked(NGUIExtraControl sender)
    {
        if(!isCanControlUI) return;
        // The button named "btnEnemyHero" jumps straight to the result with no delay. Any other
        // sender exits with type 0 and navigates back.
        if (sender.name == "btnEnemyHero")
        {
            DelayShowResult = 0.0f;
            ShowResult(isWin);
        } else
        {
            Util.BattleMgr.BattleExit();
            if(callback!=null)
            {
                callback(null,0,0,isWin);
             }
			ScreenViewMgr.Instance.NavBack();
        }
    }
    
    /// <summary>
    /// Stops stage effects, pauses, and plays the win sound on victory. It then waits 2.6 seconds
    /// on the singleton's coroutine runner before showing the end options.
    /// </summary>
    protected override void OnBattleGameOverEvent(bool isWin)
    {
        clearStageEffect();
        Pause(true);
        if (isWin)
        {
            MusicMgr.Instance.PlayFightEffectMusic("win");
        }
        UnitySingleton.Instance.StartCoroutine(BattleStop(2.6F, isWin));
    }

    /// <summary>
    /// Server reports only notify the callback. Otherwise, the end dialog offers three actions:
    /// replay, leave, or show statistics, which Lua builds from both unit lists. Leaving sets the
    /// Lua pvp tab index to 3, notifies the callback and navigates back.
    /// </summary>
    private IEnumerator BattleStop(float delay, bool isWin)
    {
        yield return new WaitForSeconds(delay);
        NGUIExtraPanel<PanelBaseBattle>.Hide(0f);
        int origHero = origHeroNum;
        int remainHero = GetOurRemainUnitCount();
        List<HeroData> heroList = GetOurHeroList();
        FormationDetail our = ourFormation;
        FormationDetail enemy = enemyFormation;
        // Falls back to building the details if OnReportFormation never set them.
        if(our==null||enemy==null)
        {
            our = CreateMyFormationDetail();
            enemy = CreateEnemyFormationDetail();
        }
        if(IsServerReport)
        {
            if(callback!=null)
            {
                callback(null,0,0,isWin);
             }
        }
        else
        {
            // The dialog uses the outcome given to setup, while the callbacks here pass the
            // outcome from the game-over event.
            BattleReplayDialog dialog = new BattleReplayDialog(our, enemy, this.isWin);
            dialog.ShowWhenEnd(()=>{
                    ReplayReport();
            }, ()=>{
                XSanguoLuaEngine.Lua.doString("DataManager.pvp.currTabIndex = 3");
                if(callback!=null)
                {
                     callback(null,0,0,isWin);
                 }
                ScreenViewMgr.Instance.NavBack();
            },()=>{
                      LuaSupport.CallLuaClassStaticMethod("script.common.BattleCalc","Show",new object[]{ourUnitDimicList,enemyUnitDimicList});
            });
        }

    }
    

    public override Image GetOurImage()
    {
        return OurHeadImage;
    }

    public override Image GetOurImageFrame()
    {
        return OurHeadFrameImage;
    }

    /// <summary>
    /// Quality names come from Lua functions keyed by VIP level.
    /// </summary>
    public override string GetOurQuality()
    {
        return (string)XSanguoLuaEngine.Lua.getFunction("GetVIPQualityName").call(ourVip);
    }

    public override string GetOurQualityAdvance()
    {
        return (string)XSanguoLuaEngine.Lua.getFunction("GetVIPQualityAdvancePlusName").call(ourVip);
    }

    public override string GetEnemyQuality()
    {
        return (string)XSanguoLuaEngine.Lua.getFunction("GetVIPQualityName").call(enemyVip);
    }

    public override string GetEnemyQualityAdvance()
    {
        return (string)XSanguoLuaEngine.Lua.getFunction("GetVIPQualityAdvancePlusName").call(enemyVip);
    }

    public override Image GetEnemyImage()
    {
        return EnemyHeadImage;
    }

    public override Image GetEnemyImageFrame()
    {
        return EnemyHeadFrameImage;
    }
    
    public override string GetStageName()
    {
       return stageName;
    }

    /// <summary>
    /// Only exact template matches count, searching formation units before rescue units, with an
    /// empty string when nothing is found. The three lookups that follow use the same order.
    /// </summary>
    public override string GetOurHeroQuality(int templateID)
    {
        foreach(XSanguoUnitDimic unitDimic in ourFormteUnitDic.Values)
        {
            if(unitDimic.templateID == templateID)
            {
                return unitDimic.QualityColorName;
            }
        }

        foreach(XSanguoUnitDimic unitDimic in  ourRescueUnitDic.Values)
        {
            if(unitDimic.templateID == templateID)
            {
                return unitDimic.QualityColorName;
            }
        }
        return string.Empty;
    }

    public override string GetOurHeroQualityAdvance(int templateID)
    {
        foreach(XSanguoUnitDimic unitDimic in ourFormteUnitDic.Values)
        {
            if(unitDimic.templateID == templateID)
            {
                return unitDimic.QualityPlusName;
            }
        }

        foreach(XSanguoUnitDimic unitDimic in  ourRescueUnitDic.Values)
        {
            if(unitDimic.templateID == templateID)
            {
                return unitDimic.QualityPlusName;
            }
        }
        return string.Empty;
    }

    public override string GetEnemyHeroQuality(int templateID)
    {
        foreach(XSanguoUnitDimic unitDimic in enemyFormteUnitDic.Values)
        {
            if(unitDimic.templateID == templateID)
            {
                return unitDimic.QualityColorName;
            }
        }

        foreach(XSanguoUnitDimic unitDimic in  enemyRescueUnitDic.Values)
        {
            if(unitDimic.templateID == templateID)
            {
                return unitDimic.QualityColorName;
            }
        }
        return string.Empty;
    }

    public override string GetEnemyHeroQualityAdvance(int templateID)
    {
        foreach(XSanguoUnitDimic unitDimic in enemyFormteUnitDic.Values)
        {
            if(unitDimic.templateID == templateID)
            {
                return unitDimic.QualityPlusName;
            }
        }

        foreach(XSanguoUnitDimic unitDimic in  enemyRescueUnitDic.Values)
        {
            if(unitDimic.templateID == templateID)
            {
                return unitDimic.QualityPlusName;
            }
        }
        return string.Empty;
    }
    
    public override void OnBtnAutoClicked(NGUIExtraControl sender)
    {
        // Toggling auto is allowed only when manual auto control is permitted; otherwise a toast
        // is shown.
        if(isCanManualControlAuto)
        {
            base.OnBtnAutoClicked(sender);
        }else{
            string stagename = GetStageName();
            Tip.Toast(LangManager.GetMsg(LangMsgType.Battle, "NoControlAuto"));
        }
    }

    /// <summary>
    /// Report playback has no countdown handling.
    /// </summary>
    public override void CountDownOver()
    {

    }
}
