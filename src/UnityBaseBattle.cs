/*
 * Runs a staged local battle on top of UnityLocalBattle. Four sorted maps hold the units, split
 * into our side and the enemy side and into formation and rescue, each keyed by slot. OnEnter
 * preloads resources through the preloader screen, and every loader mode ends in OnInitPoolFinish,
 * which starts the AsyncLoadSceneUnit coroutine to spawn the formation units. The scene's
 * formate-ready callback then calls BattleContinue to unpause. Each unloaded unit goes through
 * RemoveUnit, AddRescueUnit and TriggerResult, which refill from the rescue pool and then raise a
 * stage win or game over; a stage win runs through OnIntoNext back to OnInitPoolFinish. Optional
 * replay and validate recorders write to memory streams, one validate stream per stage, which are
 * merged at game over and can be saved on dispose.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using System.Linq;

using SLua;

using com.GardeVan.Protocol;

using CommonLang;


using CommonAI;
using CommonAI.Zone;
using XSangoCommon;
using CommonUI.Display;
using CommonUI;
using XSangoCommon.Client;
using CommonAI.RTS;
using CommonAI.Zone.Replay;
using CommonAIClient.Client;
using System.IO;
using CommonAI.Zone.Instance;
using XSangoCommon.Zone;
using CommonAI.ZoneClient;
using XSangoCommon.Plugin;
using CommonAI.Zone.ZoneEditor;
using MFUI;

public class UnityBaseBattle : UnityLocalBattle
{
    /// <summary>
    /// Set by InitHeadFrame to true when our head frame name is non-empty.
    /// </summary>
    public bool isOurPrivilege = false;

    /// <summary>
    /// Set by InitHeadFrame from whether enemyHeadFrame is non-empty, so subclasses must assign
    /// enemyHeadFrame before InitHeadFrame runs.
    /// </summary>
    public bool isEnemyPrivilege = false;

    /// <summary>
    /// Seeded by SetPrefs from IsAuto and flipped by ManualAutoChangge. AddXUnit passes it to every
    /// spawned our-side unit, and AddRescueUnit(int, int) uses it to choose between an automatic
    /// refill and enabling the manual rescue buttons.
    /// </summary>
    protected bool isOurAuto;

    /// <summary>
    /// Defaults to true, so when an enemy formation unit dies, AddRescueUnit(int, int) pulls in the
    /// highest-keyed enemy rescue unit automatically.
    /// </summary>
    protected bool isEnemyAuto = true;

    /// <summary>
    /// Feature flags are handed to unitDimic.AddUnit by force: 0 takes the our value and any other
    /// force takes the enemy value.
    /// </summary>
    protected bool isEnemyEnableFeature = false;

    protected bool isOurEnableFeature = true;

    protected bool isGenerateReprot;

    /// <summary>
    /// When this is false, IsAuto is forced to true whatever the saved setting; the default
    /// SetManualContol sets it to true.
    /// </summary>
    protected bool isCanManualControlAuto = false;
    /// <summary>
    /// Read from BattleMgr in OnEnter; when it is false, IsAddSpeed is false and the speed button
    /// only shows a toast.
    /// </summary>
    protected bool isCanManualControlAddSpeed = false;

    /// <summary>
    /// Zero-based index of the current stage; it indexes validateStreams and builds the stage root
    /// name.
    /// </summary>
    protected int stageIndex = 0;

    /// <summary>
    /// TriggerResult treats a stage as final when stageIndex == stageCount - 1. With stageCount 3,
    /// an enemy wipe at stageIndex 1 raises a stage win, while one at stageIndex 2 shows the final
    /// result.
    /// </summary>
    protected int stageCount = 1;

    /// <summary>
    /// Scene template loaded by AsyncLoadSceneUnit for every stage.
    /// </summary>
    protected int sceneID;

    /// <summary>
    /// One-shot latch: once ShowResult sets it, later ShowResult and CountDownOverDetail calls do
    /// no result work.
    /// </summary>
    protected bool isOver;

    /// <summary>
    /// Holds the win flag from the last OnBattleGameOverEvent.
    /// </summary>
    protected bool xp;

    /// <summary>
    /// True from a stage win or game over until AsyncIntoNext starts the next stage.
    /// </summary>
    public bool isStageOver;

    /// <summary>
    /// Tells InitReportRecorder to attach a replay recorder; it also gates the report begin and
    /// over events.
    /// </summary>
    protected bool isReplayRecorder;

    /// <summary>
    /// Tells InitReportRecorder to attach a validate recorder; it also gates the formation,
    /// per-stage result and final result events.
    /// </summary>
    protected bool isValidateRecorder;

    /// <summary>
    /// Size of our formation captured in OnEnter. FreshManualFormateOurRescue compares it to the
    /// current size: with 5 at start and 4 alive, 5 - 4 = 1 &gt; 0, so the rescue buttons are
    /// enabled.
    /// </summary>
    protected int ourFormateCount;

    protected XSanguoUnitDimic ourLorderUnitDimic;

    protected XSanguoUnitDimic enemyLorderUnitDimic;

    /// <summary>
    /// Head and frame image names are loaded lazily from /icons/role/head/ by the matching image
    /// properties.
    /// </summary>
    protected string ourHead;

    protected string ourHeadFrame;

    protected string enemyHead;

    protected string enemyHeadFrame;

    public bool isShowTimeCD = true;

    public bool isShowTreasure = true;

    public bool isShowAddSpeed = true;

    public bool isShowAuto = true;

    /// <summary>
    /// Gates every button handler and TryPause. ShowResult clears it, and ListenEvent and
    /// OnOneVsOneOver set it again.
    /// </summary>
    public bool isCanControlUI = true;

    /// <summary>
    /// Units actually spawned through AddXUnit(XSanguoUnitDimic), split by force. They are cleared
    /// at the start of AsyncLoadSceneUnit and summed by GetPKDamage, and rescue units join when
    /// they are spawned.
    /// </summary>
    protected List<XSanguoUnitDimic> ourUnitDimicList = new List<XSanguoUnitDimic>();

    protected List<XSanguoUnitDimic> enemyUnitDimicList = new List<XSanguoUnitDimic>();

    /// <summary>
    /// Snapshot of formation plus rescue units, rebuilt by FreshFormation. It is passed to the Lua
    /// OnBeforeBattle hook and scanned for solo icons on stage 0.
    /// </summary>
    protected List<XSanguoUnitDimic> ourFormationList = new List<XSanguoUnitDimic>();

    protected List<XSanguoUnitDimic> enemyFormationList = new List<XSanguoUnitDimic>();

    /// <summary>
    /// Delay before the result is shown; skip and countdown set it to 0.
    /// </summary>
    protected float delayShowResult = 1f;

    protected float battleCD = 90f;

    /// <summary>
    /// Scene loaded for the current stage; its ID tags both recorders.
    /// </summary>
    protected SceneData sceneData;

    /// <summary>
    /// Lazily filled from BattleMgr by the Templates property.
    /// </summary>
    private EditorTemplates templates;

    /// <summary>
    /// When present, OnInitPoolFinish parses it into the matching rescue map before each stage's
    /// spawn.
    /// </summary>
    protected FormationBreakConfig ourFormationBreak;

    protected FormationBreakConfig enemyFormationBreak;

    /// <summary>
    /// Counted once on stage 0 from units with isShowSoloIcon and passed to the Lua OnBeforeBattle
    /// hook.
    /// </summary>
    protected int ourSoloCount = 0;

    protected int enemySoloCount = 0;

    /// <summary>
    /// Forwarded to the Lua OnRescueEnter hook for every rescue unit that enters.
    /// </summary>
    protected bool isRescueInvincible = false; 

    public List<XSanguoUnitDimic> OurUnitDimicList
    {
        get
        {
            return ourUnitDimicList;
        }
    }

    public List<XSanguoUnitDimic> EnermyUnitDimicList
    {
        get
        {
            return enemyUnitDimicList;
        }
    }

    /// <summary>
    /// Living formation units keyed by slot, in ascending key order. A key is removed when its unit
    /// unloads, so Count is the remaining formation strength used for results. Our rescue units are
    /// placed here at a free slot from 0 to 8.
    /// </summary>
    protected SortedDictionary<int, XSanguoUnitDimic> ourFormteUnitDic = new SortedDictionary<int, XSanguoUnitDimic>();

    protected SortedDictionary<int, XSanguoUnitDimic> enemyFormteUnitDic = new SortedDictionary<int, XSanguoUnitDimic>();

    /// <summary>
    /// Rescue units waiting to enter, keyed by rescue index. AddRescueUnit moves an entry from here
    /// into the formation map, and GetLastUnitDimic picks the highest key first.
    /// </summary>
    protected SortedDictionary<int, XSanguoUnitDimic> ourRescueUnitDic = new SortedDictionary<int, XSanguoUnitDimic>();

    protected SortedDictionary<int, XSanguoUnitDimic> enemyRescueUnitDic = new SortedDictionary<int, XSanguoUnitDimic>();

    /// <summary>
    /// Prefix for the per-stage root object; with the default value, stage 0 uses the root
    /// "Battle_0".
    /// </summary>
    protected string preStageName = "Battle_";

    /// <summary>
    /// One model path per unit, with duplicates kept; InitObjPoolRes removes them before preloading
    /// in STAGE_CURRENT_QUEUE mode.
    /// </summary>
    protected List<string> stageModelResList = new List<string>();

    /// <summary>
    /// Five preload batches: unit resources, then the resources for skill slots 0 to 3.
    /// PreLoadStageQueueRes consumes them from the front.
    /// </summary>
    protected List<List<string>> stageQueueResList = new List<List<string>>();

    /// <summary>
    /// Resource paths for our formation and rescue units, rebuilt by InitOurResList; the enemy list
    /// is filled by subclass overrides of InitEnemyResList.
    /// </summary>
    protected List<string> ourFormationResList = new List<string>();

    protected List<string> enemyFormationResList = new List<string>();

    protected EditorTemplates Templates
    {
        get
        {
            if (templates == null)
                templates = Util.BattleMgr.Templates;
            return templates;
        }
    }

    /// <summary>
    /// Cached scene wrapper. ClearCurrentStage and BattleExit set it to null, so the next
    /// XSangoScene access initialises it again and rebinds the callbacks.
    /// </summary>
    XSangoScene xSanguoScene;

    public XSangoScene XSangoScene
    {
        get
        {
            if (xSanguoScene == null)
            {
                // The first access takes the scene from the factory, centres it on the Unity point
                // (15, 0, 11) converted to unit coordinates, and binds OnFormateReady and
                // OnIntoNext. Those two callbacks drive the start of each stage and the move to
                // the next one.
                xSanguoScene = (TemplateManager.Factory as XSangoZoneFactory).XSangoScene;
                CommonAI.RTS.Vector2 centerPos = Util.GetUnitPosByU3DPos(new Vector3(15, 0, 11));
                xSanguoScene.InitData(centerPos, Util.sceneWidth, 1.203f, 2.4f);
                xSanguoScene.OnFormateReady = OnFormateReady;
                xSanguoScene.OnIntoNext = OnIntoNext;
            }
            return xSanguoScene;
        }
    }

    /// <summary>
    /// Local simulation client created for each stage by InitEditorInit; InitReportRecorder
    /// attaches the recorders to it.
    /// </summary>
    protected XSGBattleLocalPlay battleLocalPlay;

    /// <summary>
    /// Builds the local play client for a stage. The aspect fit is forced to 1 while the client
    /// initialises and the first update runs, then set to camera aspect / 1.6; a 16:9 camera gives
    /// about 1.78 / 1.6 ≈ 1.11. Recorders must be attached before InitClient so that they capture
    /// the stage from its start.
    /// </summary>
    protected void InitEditorInit(string data_root, SceneData sceneData, int splitDIV)
    {
        Util.BattleMgr.aspectRatioFit = 1;
        this.sceneData = sceneData;
        battleLocalPlay = new XSGBattleLocalPlay(Util.BattleMgr.Templates, this.sceneData, 4, null);
        // Must run while battleLocalPlay exists and before the client starts ticking, because
        // SetRecoder is called on it.
        InitReportRecorder();
        InitClient(battleLocalPlay);
        OnUpdate();
        Util.BattleMgr.aspectRatioFit = Camera.main.aspect / 1.6f;

        // The replay path runs one more update before the virtual formation hook writes into the
        // recording.
        if (isReplayRecorder)
        {
            OnUpdate();
            InitReplayReportFormation();
        }
        // The formation snapshot is sent after the client has been updated once, so the scene can
        // accept events.
        if (isValidateRecorder)
            InitValidateReportFormation();
        // The final update processes whatever the recorder hooks queued.
        OnUpdate();
    }

    /// <summary>
    /// Alternative to InitEditorInit for playback: it reads a recorded stream and drives a replay
    /// client instead of a live simulation.
    /// </summary>
    protected virtual void InitReportReplay(Stream stream)
    {
        BattleRecordPlayer battleRecord = new BattleRecordPlayer(Templates.Templates, stream);
        BattleReplay replay = new BattleReplay(Util.BattleMgr.Templates, battleRecord);
        InitClient(replay);
    }

    /// <summary>
    /// The replay stream lives for the whole battle. The validate stream covers one stage and is
    /// archived into validateStreams when the stage ends.
    /// </summary>
    protected Stream replayStream = null;
    protected Stream validateStream = null;
    protected Stream[] validateStreams = null;

    /// <summary>
    /// Creates the recorders chosen by the two flags and gives them their output streams. A
    /// recorder whose flag is false is passed as null.
    /// </summary>
    protected void InitReportRecorder()
    {
        XSGReplayRecorder replayRec = null;
        XSGValidateRecorder validateRec = null;
        if (isReplayRecorder)
        {
            // Streams are created only when missing, so a replay stream already in use keeps
            // collecting across stages.
            if (replayStream == null)
                replayStream = new MemoryStream();
            replayRec = new XSGReplayRecorder(Templates.Templates, sceneData.ID, "ReplayRecorder");
            replayRec.SetOut(replayStream);
        }
        if (isValidateRecorder)
        {
            // Sized once by stageCount; each finished stage's validate stream is stored in its own
            // slot.
            if (validateStreams == null)
                validateStreams = new Stream[stageCount];
            // AsyncIntoNext nulls this field after archiving it, so each new stage gets a fresh
            // MemoryStream here.
            if (validateStream == null)
                validateStream = new MemoryStream();
            validateRec = new XSGValidateRecorder(Templates.Templates, sceneData.ID, "ValidateRecorder");
            validateRec.SetOut(validateStream);
        }
        this.battleLocalPlay.SetRecoder(replayRec, validateRec);
    }

    /// <summary>
    /// Hook for subclasses to write formation data into the replay recording; it is empty here.
    /// </summary>
    protected virtual void InitReplayReportFormation()
    {

    }

    /// <summary>
    /// Sends both sides' starting units to the validate recorder, listing our formation, our
    /// rescue, enemy formation and enemy rescue, each in ascending key order. Null entries are
    /// skipped.
    /// </summary>
    protected void InitValidateReportFormation()
    {
        XSGValidateFormationEvent validateFormation = new XSGValidateFormationEvent();
        foreach (XSanguoUnitDimic unitDimic in this.ourFormteUnitDic.Values)
        {
            if (unitDimic != null)
                validateFormation.ourValidateUnitList.Add(CreateValidateUnitInfo(unitDimic));
        }
        foreach (XSanguoUnitDimic unitDimic in this.ourRescueUnitDic.Values)
        {
            if (unitDimic != null)
                validateFormation.ourValidateUnitList.Add(CreateValidateUnitInfo(unitDimic));
        }

        foreach (XSanguoUnitDimic unitDimic in this.enemyFormteUnitDic.Values)
        {
            if (unitDimic != null)
                validateFormation.enemyValidateUnitList.Add(CreateValidateUnitInfo(unitDimic));
        }
        foreach (XSanguoUnitDimic unitDimic in this.enemyRescueUnitDic.Values)
        {
            if (unitDimic != null)
                validateFormation.enemyValidateUnitList.Add(CreateValidateUnitInfo(unitDimic));
        }
        XSangoScene.SendValidateFormationEvent(validateFormation);
    }

    /// <summary>
    /// Copies the fields validation needs; level is narrowed to short.
    /// </summary>
    XSGValidateUnitInfo CreateValidateUnitInfo(XSanguoUnitDimic unitDimic)
    {
        XSGValidateUnitInfo unit = new XSGValidateUnitInfo()
        {
            templateID = unitDimic.templateID,
            index = unitDimic.index,
            level = (short)unitDimic.level,
            star = unitDimic.starCount,

            combateScore = unitDimic.combateScore,
            prop = unitDimic.prop
        };
        return unit;
    }

    /// <summary>
    /// Only runs when BattleMgr.isSaveReport is on. Each enabled stream is compressed into a fixed
    /// file name under the storage reports folder, and FileMode.Create overwrites the previous
    /// battle's file.
    /// </summary>
    protected void SaveRecorderStream()
    {
        if (Util.BattleMgr.isSaveReport)
        {
            if (isReplayRecorder && replayStream != null)
            {
                FileStream fs_replay = new FileStream(ProjectSystem.StorageDir + "/reports/Report_Replay.zip", FileMode.Create, FileAccess.Write);
                this.replayStream.ExtCompressToGZip(fs_replay);
                fs_replay.Close();
            }

            if (isValidateRecorder && validateStream != null)
            {
                FileStream fs_validate = new FileStream(ProjectSystem.StorageDir + "/reports/Report_Validate.zip", FileMode.Create, FileAccess.Write);
                this.validateStream.ExtCompressToGZip(fs_validate);
                fs_validate.Close();
            }
        }
    }

    /// <summary>
    /// A non-final clear keeps the streams when reports are being saved, so Dispose can still write
    /// them. Dispose passes true, which always closes and releases both streams.
    /// </summary>
    protected void ClearRecorderStream(bool isFinalClear = false)
    {
        if (!isFinalClear && Util.BattleMgr.isSaveReport)
            return;
        if (replayStream != null)
        {
            replayStream.Close();
            replayStream.Dispose();
            replayStream = null;
        }
        if (validateStream != null)
        {
            validateStream.Close();
            validateStream.Dispose();
            validateStream = null;
        }
    }

    /// <summary>
    /// Only neutral and summon units are handled here, since formation and rescue units are bound
    /// in AddXUnit. GetUnitDimicByID falls back to a new wrapper for IDs that are not in the
    /// formation maps, and the unit is shown under the stage root that is being prepared.
    /// </summary>
    protected override void OnZoneUnitEnter(ZoneUnit zoneUnit)
    {
        if (zoneUnit.Info.UType == UnitInfo.UnitType.NEUTRAL || zoneUnit.Info.UType == UnitInfo.UnitType.SUMMON)
        {
            XSanguoUnitDimic summonDic = GetUnitDimicByID(zoneUnit.ObjectID);
            summonDic.force = zoneUnit.Force;
            summonDic.SetZoneUnit(zoneUnit);
            UnitMono.show(summonDic, Util.NextRoot);
        }
    }

    /// <summary>
    /// Forwarded as an event; OnUnitUnloadedEvent, subscribed in ListenEvent, does the removal and
    /// result work.
    /// </summary>
    protected override void OnZoneUnitLeave(ZoneUnit zoneUnit)
    {
        SignalSlot.ExcUnitUnloadedEvent(zoneUnit);
    }

    /// <summary>
    /// Clears effects and drops the cached scene before the base class clears the stage, so the
    /// next stage's scene access rebinds the callbacks.
    /// </summary>
    protected override void ClearCurrentStage()
    {
        clearStageEffect();
        xSanguoScene = null;
        base.ClearCurrentStage();
    }

    /// <summary>
    /// RunTimeBattle and BattleRuntimeReplay keep the one-vs-one resources. Saving must come before
    /// the final clear, because the clear disposes the streams that would be saved.
    /// </summary>
    public override void Dispose()
    {
        if (!(this is RunTimeBattle || this is BattleRuntimeReplay))
        {
            Util.OneVsOneLocal.CleanRes();
        }
        SaveRecorderStream();
        ClearRecorderStream(true);

        base.Dispose();
    }

    /// <summary>
    /// Entry point for a battle. It sets up icons, cameras and speed permission, records our
    /// starting formation size, then preloads by loader mode. STAGE_CURRENT_QUEUE preloads one
    /// model per unit, STAGE_CURRENT_ALL preloads our units, the current enemies and the next
    /// stage's enemies, and STAGE_ALL preloads every stage. Each branch ends in DelayPoolFinish,
    /// which calls OnInitPoolFinish. An exception is only logged, so a failure before the switch
    /// leaves no preload callback scheduled.
    /// </summary>
    protected virtual void OnEnter()
    {
        try
        {
            PreloadIconImage();

            FrontCamera.Show().Reset();

            SetManualContol();

            this.isCanManualControlAddSpeed = Util.BattleMgr.GetIsCanAddSpeed();

            SetBattleCamera();

            // Taken before any unit dies; it is the baseline for free-slot checks in manual rescue
            // mode.
            ourFormateCount = ourFormteUnitDic.Count;
            switch (Util.BattleMgr.loaderMode)
            {
                case LoaderMode.STAGE_CURRENT_QUEUE:
                    InitStageModelRes();
                    // The batched queue is built here, but only the model list is handed to the
                    // pool in this branch.
                    InitPreLoadResList();
                    PreLoadStageModelRes();                    
                    break;
                case LoaderMode.STAGE_CURRENT_ALL:
                    PreloadResName(GetCurrentStageResName(), () =>
                        {
                            UnitySingleton.Instance.StartCoroutine(DelayPoolFinish(0.1f));
                        });
                    break;

                case LoaderMode.STAGE_ALL:
                    PreloadResName(GetAllStageResName(), () =>
                       {
                           UnitySingleton.Instance.StartCoroutine(DelayPoolFinish(0.1f));
                       });
                    break;
            }
            // Lua garbage collection is stopped after the preload has been started.
            XSGLuaManager.GetInstance().StopLuaGC();
        }
        catch(Exception ex)
        { 
            Debuger.LogError(ex);
        }
    }

    /// <summary>
    /// Default permission for manual auto control; subclasses override it to lock auto on.
    /// </summary>
    protected virtual void SetManualContol()
    {
        this.isCanManualControlAuto = true;
    }

    protected virtual void SetBattleCamera()
    {
        Util.ChangeCamera(false);
    }

    /// <summary>
    /// Collects resources for all our formation and rescue units. GetUnitDimicRes also loads each
    /// unit's active skill Lua as a side effect.
    /// </summary>
    protected virtual void InitOurResList()
    {
        ourFormationResList.Clear();
        foreach (XSanguoUnitDimic unitdimic in ourFormteUnitDic.Values)
        {
            ourFormationResList.AddRange(GetUnitDimicRes(unitdimic));
        }
        foreach (XSanguoUnitDimic unitdimic in ourRescueUnitDic.Values)
        {
            ourFormationResList.AddRange(GetUnitDimicRes(unitdimic));
        }
        if (Util.BattleMgr.isShowLog)
            Debug.Log("ourFormationResList.Count=" + ourFormationResList.Count);
    }

    /// <summary>
    /// Subclasses fill enemyFormationResList here. Callers pass false when only the current stage
    /// is wanted and true when all stages are wanted.
    /// </summary>
    protected virtual void InitEnemyResList(bool isAll = true)
    {
    }

    /// <summary>
    /// Chains two preloads: the enemy list starts only after our list's callback, and the
    /// pool-finish coroutine starts after the enemy list's callback.
    /// </summary>
    protected virtual void PreloadOurEnemyResList()
    {
        InitObjPoolRes(ourFormationResList, () =>
    {
        InitObjPoolRes(enemyFormationResList, () =>
    {
        UnitySingleton.Instance.StartCoroutine(DelayPoolFinish(0.1f));
    }, ObjectPoolType.ENEMY);
    }, ObjectPoolType.OUR);
    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so at Time.timeScale 2 a delay of 0.1 ends after about 0.05
    /// real seconds.
    /// </summary>
    protected IEnumerator DelayPoolFinish(float delayTime= 0.1f)
    {
        yield return new WaitForSeconds(delayTime);
        OnInitPoolFinish();
    }

    /// <summary>
    /// Removes duplicate names; an empty list calls the callback immediately and synchronously.
    /// Otherwise it opens the preloader screen, which receives the callback and the list.
    /// </summary>
    protected  void InitObjPoolRes(List<string> resNameList, System.Action callback, ObjectPoolType objectPoolType = ObjectPoolType.ENEMY, bool isCreatPool = true)
    {

        resNameList = StringUtils.UnitqueList(resNameList, false);
        if (resNameList.Count <= 0)
        {
            callback();
            return;
        }

        ScreenViewMgr.instance.NavToWithArgs("StatePreloader", "loadBattle", callback, resNameList);
    }

    /// <summary>
    /// Gathers the scene's template resources. If no battle music has been chosen yet, it also adds
    /// a fixed set of sound and effect bundles. It then always appends the chosen music, picking
    /// one now if needed.
    /// </summary>
    protected List<string> GetSceneRes(int SceneID)
    {
        List<string> resNameList = new List<string>();
        SceneData sceneData = Templates.LoadScene(SceneID, true, false);
        if (sceneData == null)
        {
            Debuger.LogError("unitInfo is null by heroID=" + sceneID);
        }
        else
        {
            resNameList = new List<string>(Templates.SelectTemplates(sceneData));
        }
        if (StringExtensions.IsNullOrEmpty(CurBattleMusic))
        {
            resNameList.Add("/res/xSanguo/sound/common/ui_shengli001.assetBundles");
            resNameList.Add("/res/xSanguo/sound/common/ui_shengli002.assetBundles");
            resNameList.Add("/res/xSanguo/sound/common/ui_shibai.assetBundles");
            resNameList.Add("/res/xSanguo/sound/fight/pvp_start.assetBundles");
            resNameList.Add("/res/xSanguo/effect/diaoluobaoxiang.assetBundles");
            resNameList.Add("/res/xSanguo/effect/ui_yuanjunchuxian.assetBundles");
        }
        resNameList.Add(GetRandomMusic());
        return resNameList;
    }

    /// <summary>
    /// Preloads one monster's resources straight into the ENEMY pool, without the preloader screen.
    /// An unknown ID shows a debug popup and loads nothing.
    /// </summary>
    public void PreLoadStroyMonsterRes(int monsterID)
    {
        HeroMonsterConfig heroMonsterConfig = HeroMonsterConfig.QueryHeroMonsterByID(monsterID);
        if (heroMonsterConfig == null)
        {
            Util.PopDebugError("The monster is not exists.id:" + monsterID);
            return;
        }
        XSanguoUnitDimic unitDimic = heroMonsterConfig.GetUnitDimic();
        List<string> resNameList = GetUnitDimicRes(unitDimic);
       
        resNameList = StringUtils.UnitqueList(resNameList);
        foreach (string str in resNameList)
        {
            ObjectPoolMgr.Instance.PreLoad(str, ObjectPoolType.ENEMY);
        }
    }

    /// <summary>
    /// A null unit gives an empty list. The skill Lua from prop.LaunchSkillActive is loaded before
    /// the resource list is built.
    /// </summary>
    protected List<string> GetUnitDimicRes(XSanguoUnitDimic unitDimic, bool isOnlyModel = false)
    {
        List<string> resNameList = new List<string>();
        if (unitDimic != null)
        {
            if(unitDimic.prop!=null)
            {
              PreloadSkillsLua(unitDimic.prop.LaunchSkillActive);
            }
            resNameList = GetUnitTemResList(unitDimic.templateID, unitDimic.ActiveSkillList, isOnlyModel);
        }
        return resNameList;
    }

    /// <summary>
    /// Takes a comma-separated skill ID list. For "101,,102", the empty middle piece is skipped by
    /// PreloadSkillLua.
    /// </summary>
    protected virtual void PreloadSkillsLua(string avtiveSkills)
    {
        if (!string.IsNullOrEmpty(avtiveSkills))
        {
            string[] skills = avtiveSkills.Split(',');
            foreach (string str in skills)
            {
                PreloadSkillLua(str);
            }
        }
    }

    protected void PreloadSkillLua(string skillID)
     {
         if (!string.IsNullOrEmpty(skillID))
         {
             XSGLuaManager.GetInstance().Load(skillID);
             if(Util.BattleMgr.isShowLog)
             Debug.Log("preload skill lua =" + skillID);
         }
     }

    /// <summary>
    /// With isOnlyModel the list holds just the model path; otherwise BattleMgr returns the unit's
    /// full list, with skill resources included according to its isIncludeSkill flag.
    /// </summary>
    public List<string> GetUnitTemResList(int unitTemID, List<int> activeSkillList = null, bool isOnlyModel = false)
    {
        List<string> resList = new List<string>();
        if (isOnlyModel)
            resList.Add(Util.BattleMgr.GetUnitModelRes(unitTemID));
        else
            resList = Util.BattleMgr.GetUnitTemResList(unitTemID, activeSkillList, Util.BattleMgr.isIncludeSkill);
        return resList;
    }

    /// <summary>
    /// One model entry per unit, our units first unless excluded. Two units with the same template
    /// add the same path twice, and InitObjPoolRes removes the duplicate later.
    /// </summary>
    private void InitStageModelRes(bool isIncludeOur = true)
    {
        stageModelResList.Clear();
        List<XSanguoUnitDimic> unitDimicList = GetUnitDimicList(isIncludeOur);
        foreach (XSanguoUnitDimic unitdimic in unitDimicList)
        {
            stageModelResList.Add(GetUnitModelRes(unitdimic.templateID));
        }
    }

    protected virtual void PreLoadStageModelRes()
    {
        InitObjPoolRes(stageModelResList, () =>
{
    UnitySingleton.Instance.StartCoroutine(DelayPoolFinish(0.1f));
}, ObjectPoolType.OUR);
    }

    /// <summary>
    /// Loads batch 0, removes it in the completion callback, then recurses, so the batches load
    /// strictly one after another. The passed list is mutated until it is empty. An empty list
    /// returns without any callback.
    /// </summary>
    protected void PreLoadStageQueueRes(List<List<string>> stageQueueResList)
    {
        if (stageQueueResList == null || stageQueueResList.Count <= 0)
            return;
        InitObjPoolRes(stageQueueResList[0], () =>
        {
            stageQueueResList.RemoveAt(0);
            PreLoadStageQueueRes(stageQueueResList);
        });
    }

    /// <summary>
    /// Builds five batches from the same unit list: unit resources, then the resources for skill
    /// slots 0, 1, 2 and 3.
    /// </summary>
    protected virtual void InitPreLoadResList(bool isIncludeOur = true)
    {
        stageQueueResList.Clear();
        List<XSanguoUnitDimic> unitDimicList = GetUnitDimicList(isIncludeOur);
        stageQueueResList.Add(GetUnitRes(unitDimicList));
        stageQueueResList.Add(GetUnitSkillRes(unitDimicList, 0));
        stageQueueResList.Add(GetUnitSkillRes(unitDimicList, 1));
        stageQueueResList.Add(GetUnitSkillRes(unitDimicList, 2));
        stageQueueResList.Add(GetUnitSkillRes(unitDimicList, 3));
    }

    /// <summary>
    /// Order is our formation, our rescue, enemy formation, enemy rescue, each in ascending key
    /// order.
    /// </summary>
    protected List<XSanguoUnitDimic> GetUnitDimicList(bool isIncludeOur = true)
    {
        List<XSanguoUnitDimic> unitDimicList = new List<XSanguoUnitDimic>();
        if (isIncludeOur)
        {
            unitDimicList.AddRange(ourFormteUnitDic.Values);
            unitDimicList.AddRange(ourRescueUnitDic.Values);
        }
        unitDimicList.AddRange(enemyFormteUnitDic.Values);
        unitDimicList.AddRange(enemyRescueUnitDic.Values);
        return unitDimicList;
    }

    protected string GetUnitModelRes(int templateID)
    {
        return Util.BattleMgr.GetUnitModelRes(templateID);
    }

    protected List<string> GetUnitRes(ICollection<XSanguoUnitDimic> unitDimicList)
    {
        List<string> resList = new List<string>();
        foreach (XSanguoUnitDimic unitdimic in unitDimicList)
        {
            resList.AddRange(GetUnitRes(unitdimic.templateID));
        }
        return resList;
    }

    /// <summary>
    /// A negative skill ID means the unit has no skill at that slot, so nothing is added for it.
    /// </summary>
    protected List<string> GetUnitSkillRes(ICollection<XSanguoUnitDimic> unitDimicList, int index)
    {
        List<string> resList = new List<string>();
        foreach (XSanguoUnitDimic unitdimic in unitDimicList)
        {
            int skillID = unitdimic.GetIndexSkillID(index);
            if (skillID >= 0)
                resList.AddRange(GetSkillRes(skillID));
        }
        return resList;
    }
    protected List<string> GetUnitRes(int templateID)
    {
        return Util.BattleMgr.GetUnitRes(templateID);
    }

    /// <summary>
    /// Covers our units, the current enemies and the enemies of stage stageIndex + 1. At stageIndex
    /// 0, stage 1's enemies are preloaded together with stage 0's. Duplicates are removed twice,
    /// first by UnitqueList and then by Unique.
    /// </summary>
    protected List<string> GetCurrentStageResName()
    {
        List<string> resList = new List<string>();

        InitOurResList();
        InitEnemyResList(false);

        resList.AddRange(ourFormationResList);
        resList.AddRange(enemyFormationResList);
        resList.AddRange(GetStageEnemyResName(stageIndex + 1, false));
        resList = StringUtils.UnitqueList(resList, false);
        resList.Unique();
        return resList;
    }

    /// <summary>
    /// Used after a stage win: it includes the full resources for stage stageIndex + 1 and models
    /// only for stage stageIndex + 2. Both lists go through CheckVerify before duplicates are
    /// removed.
    /// </summary>
    protected List<string> GetNextStageResName()
    {
        List<string> resList = new List<string>();
        InitOurResList();
        resList.AddRange(ourFormationResList);
        resList.AddRange(GetStageEnemyResName(stageIndex + 1, false));
        resList.AddRange(GetStageEnemyResName(stageIndex + 2, true));

        ObjectPoolMgr.Instance.CheckVerify(ourFormationResList);
        ObjectPoolMgr.Instance.CheckVerify(resList, ObjectPoolType.ENEMY);
        resList = StringUtils.UnitqueList(resList, false);
        resList.Unique();
        return resList;
    }

    /// <summary>
    /// Subclasses return resource paths for the given stage; the base class has no stages of its
    /// own.
    /// </summary>
    protected virtual List<string> GetStageEnemyResName(int stageIndex, bool isOnlyModel)
    {
        return new List<string>();
    }

    /// <summary>
    /// Covers our units and all enemy stages, as InitEnemyResList(true) builds them, and checks
    /// both lists with CheckVerify before removing duplicates.
    /// </summary>
    protected List<string> GetAllStageResName()
    {
        List<string> resList = new List<string>();
        InitOurResList();
        InitEnemyResList(true);
        resList.AddRange(ourFormationResList);
        resList.AddRange(enemyFormationResList);
        ObjectPoolMgr.Instance.CheckVerify(ourFormationResList);
        ObjectPoolMgr.Instance.CheckVerify(resList, ObjectPoolType.ENEMY);
        resList = StringUtils.UnitqueList(resList, false);
        resList.Unique();
        return resList;
    }

    /// <summary>
    /// An empty list runs the callback at once. RunTimeBattle preloads through the pool's progress
    /// callback without a screen and fires the callback at progress &gt;= 1. Otherwise it stops the
    /// loading indicator, filters sounds, and opens the preloader screen.
    /// </summary>
    private void PreloadResName(List<string> preloadResNameList, Action callback = null)
    {
        if (preloadResNameList.IsNullOrEmpty())
        {
            if (callback != null)
                callback();
            return;
        }
        else if (this is RunTimeBattle)
        {
            ObjectPoolMgr.Instance.PreloadResProgress(preloadResNameList, (f) =>
            {
                if (f >= 1 && callback != null)
                {
                    callback();
                }
            },ObjectPoolType.ENEMY);
            return;
        }
        Loading.StopLoading();
        if(!MusicMgr.Instance.IsPlayEffect)
        {
            // When effect sound is off, entries containing "sound" are dropped unless they also
            // contain \bg. After RemoveAt(i), the next item moves into slot i, so i-- makes the
            // loop check that slot again.
            for (int i = 0; i < preloadResNameList.Count; i++)
            {
                if (preloadResNameList[i].Contains("sound"))
                {
                    if(preloadResNameList[i].Contains("\\bg"))
                    {
                            continue;
                    }
                    preloadResNameList.RemoveAt(i);
                    i--;
                }
            }
        }
        // The preloader reports progress as a fraction, and the callback only fires once the
        // fraction reaches 1.
        Action<float> loadCallback = (f) =>
       {
           if (f >= 1 && callback != null)
               callback();
       };
        ScreenViewMgr.instance.NavToWithArgs("StatePreloader", "loadBattle", loadCallback, preloadResNameList);
    }

    protected List<string> GetSkillRes(int templateID)
    {
        return Util.BattleMgr.GetSkillRes(templateID);
    }

    #region BGM

    /// <summary>
    /// 战斗音乐资源路径，每次战斗只随机指定一次
    /// </summary>
    public string CurBattleMusic = string.Empty;

    /// <summary>
    /// Returns the same track for the whole battle; a track is only picked while CurBattleMusic is
    /// empty.
    /// </summary>
    public string GetRandomMusic()
    {
        RandomMusic();
        return CurBattleMusic;
    }

    private void RandomMusic()
    {
        if (StringExtensions.IsNullOrEmpty(CurBattleMusic))
        {
            // Random.Range with int bounds excludes the upper bound, so num is 0, 1 or 2, and the
            // default branch handles 2.
            int num = UnityEngine.Random.Range(0, 3);
            switch (num)
            {
                case 0:
                    CurBattleMusic = "/res/xSanguo/sound/bg/music_duizhan001.assetBundles";
                    break;
                case 1:
                    CurBattleMusic = "/res/xSanguo/sound/bg/music_duizhan002.assetBundles";
                    break;
                default:
                    CurBattleMusic = "/res/xSanguo/sound/bg/music_duizhan003.assetBundles";
                    break;
            }
        }
    }

    /// <summary>
    /// 设置战斗背景音乐
    /// </summary>
    public void SetBgMusic()
    {
        if (StringExtensions.IsNullOrEmpty(CurBattleMusic))
        {
            RandomMusic();
        }
        // Plays the track chosen by RandomMusic, which is the one GetSceneRes added to the preload
        // list.
        MusicMgr.Instance.PlayBackgroundMusic(CurBattleMusic);
    }

    #endregion BGM

    /// <summary>
    /// Reset to true before spawning and set to false by AddXUnit when a spawn throws. A failed
    /// spawn stops the loading indicator at the end of AsyncLoadSceneUnit, because the
    /// all-units-loaded event may not close it.
    /// </summary>
    private bool isAddUnitOk = true;
    /// <summary>
    /// Slot indices of our dead formation units in order of death; ManualAddRescueUnit takes from
    /// the front.
    /// </summary>
    Queue<int> ourDeadIndexQueue = new Queue<int>();
    /// <summary>
    /// Spawns the formation units for one stage, spread over frames by yield return null.
    /// LoadingCount is the formation count plus 1, so 5 of ours and 4 enemies give 10. Rescue units
    /// are not spawned here; they enter later through AddRescueUnit.
    /// </summary>
    protected IEnumerator AsyncLoadSceneUnit()
    {
        // The Lua hook receives the formation lists and solo counts that OnInitPoolFinish just
        // refreshed.
        LuaOnBeforeBattle();
        yield return null;
        Util.LoadingCount = ourFormteUnitDic.Count + enemyFormteUnitDic.Count + 1;
        SceneData sceneData = Templates.LoadScene(sceneID, true, false);
        Templates.SelectTemplates(sceneData);
        yield return null;
        InitEditorInit(ProjectSystem.PathGamEdiXML, sceneData, 4);
        yield return null;
        isAddUnitOk = true;
        // These lists are rebuilt from scratch each stage, so GetPKDamage counts only units
        // spawned in the current stage.
        ourUnitDimicList.Clear();
        enemyUnitDimicList.Clear();
        foreach (XSanguoUnitDimic unitDimic in ourFormteUnitDic.Values)
        {
            AddXUnit(unitDimic);
        }

        yield return null;
        foreach (XSanguoUnitDimic unitDimic in enemyFormteUnitDic.Values)
        {
            AddXUnit(unitDimic);
        }
        yield return null;

        OnUpdate();
        if (!isAddUnitOk)
            Loading.StopLoading();
    }

    /// <summary>
    /// The scene raises this once the formation is in place, and BattleContinue then unpauses and
    /// starts the stage.
    /// </summary>
    protected virtual void OnFormateReady()
    {
        BattleContinue();
    }

    /// <summary>
    /// The try only covers starting the coroutine; exceptions inside AsyncIntoNext are not caught
    /// here.
    /// </summary>
    protected virtual void OnIntoNext()
    {
        try
        {
            UnitySingleton.Instance.StartCoroutine(AsyncIntoNext());
        }
        catch (Exception e)
        {
            Debuger.LogError(e);
        }
    }

    /// <summary>
    /// Moves to the next stage. It closes the finished stage's validation, archives its stream,
    /// clears the stage, saves the survivors' state and resets them, then reruns OnInitPoolFinish
    /// to spawn the next stage.
    /// </summary>
    IEnumerator AsyncIntoNext()
    {
        if (isValidateRecorder)
        {
            XSangoScene.SendValidateResultEvent(true);
            OnUpdate();
            yield return null;
        }
        if (validateStream != null)
        {
            // The finished stage's stream goes to slot stageIndex - 1, so stageIndex 2 writes slot
            // 1. The field is then set to null so InitReportRecorder opens a fresh stream for the
            // next stage.
            validateStreams[stageIndex - 1] = validateStream;
            validateStream = null;
        }
        yield return null;

        isStageOver = false;

        ClearCurrentStage();
        yield return null;
        // Only units still in our formation map carry their sync data into the next stage; dead
        // ones were already removed.
        SaveSyncData();
        yield return null;
        ResetOurFormate();
        yield return null;
        OnInitPoolFinish();
    }

    private void ResetOurFormate()
    {
        foreach (XSanguoUnitDimic unitDimic in ourFormteUnitDic.Values)
        {
            unitDimic.Reset();
        }
    }
    /// <summary>
    /// Latch that makes FreshStatistic run at most once per battle object, even though both
    /// GetPKDamage and ShowResult call it.
    /// </summary>
    bool isStatistic = false;
    private void FreshStatistic()
    {
        if (isStatistic)
            return;
        isStatistic = true;
        foreach (XSanguoUnitDimic unitDimic in ourFormteUnitDic.Values)
        {
            unitDimic.FreshUnitStatistic();
        }
        foreach (XSanguoUnitDimic unitDimic in enemyFormteUnitDic.Values)
        {
            unitDimic.FreshUnitStatistic();
        }
        OnUpdate();
        OnUpdate();
        OnUpdate();
    }

    /// <summary>
    /// A spawn exception is logged, clears isAddUnitOk and returns null, so callers receive null
    /// instead of an exception.
    /// </summary>
    public XSangoUnit AddXUnit(int TempID, int level, byte force, int index, XSangoUnitProperties XSangoProp = null, bool isRescue = false)
    {
        XSangoUnit xUnit = null;
        try
        {
            xUnit = XSangoScene.AddXSangoUnit(TempID, level, force, index, XSangoProp, isRescue);
        }
        catch (Exception e)
        {
            isAddUnitOk = false;
            Debuger.LogError("AddXUnit error TempID=" + TempID);
            Debuger.LogError(e);
        }
        return xUnit;
    }

    /// <summary>
    /// Force 0 is our side and any other force is the enemy. Rescue units are spawned at their
    /// rescueIndex, not the formation slot. Auto and feature flags are chosen by force, and a null
    /// unit from a failed spawn is still passed to AddUnit.
    /// </summary>
    public void AddXUnit(XSanguoUnitDimic unitDimic,bool isRescue = false)
    {
        if (unitDimic.force == 0)
            ourUnitDimicList.Add(unitDimic);
        else
            enemyUnitDimicList.Add(unitDimic);
        int index = isRescue ? unitDimic.rescueIndex : unitDimic.index;

        XSangoUnit xUnit = AddXUnit(unitDimic.TemplateID, unitDimic.level, unitDimic.force, index, unitDimic.prop, isRescue);

        bool enableAuto = unitDimic.force == 0 ? isOurAuto : isEnemyAuto;
        bool enableFeature = unitDimic.force == 0 ? isOurEnableFeature : isEnemyEnableFeature;
        unitDimic.AddUnit(xUnit, enableAuto, enableFeature);
    }


    /// <summary>
    /// Runs once per stage after preloading. It parses rescue configuration, rebuilds the formation
    /// snapshots, applies saved auto and speed settings and counts solo icons on stage 0, then
    /// creates the hidden stage root and starts spawning.
    /// </summary>
    protected virtual void OnInitPoolFinish()
    {
        if (ourFormationBreak.IsNotNull())
        {
            ourFormationBreak.Parse(ourRescueUnitDic);
        }
        if (enemyFormationBreak.IsNotNull())
        {
            enemyFormationBreak.Parse(enemyRescueUnitDic);
        }
          
        FreshFormation();

        if (StageIndex == 0)
        {
            SetPrefs();
            foreach (XSanguoUnitDimic dimic in ourFormationList)
            {
                if (dimic.isShowSoloIcon)
                    ourSoloCount++;
            }
            foreach (XSanguoUnitDimic dimic in enemyFormationList)
            {
                if (dimic.isShowSoloIcon)
                    enemySoloCount++;
            }
        }

        Util.NextRoot = Util.GetRoot(preStageName + stageIndex);
        // The new root stays hidden until OnLoadAllUnitEvent swaps it in, so the previous stage
        // stays visible while units load.
        Util.NextRoot.SetActive(false);
        UnitySingleton.Instance.StartCoroutine(AsyncLoadSceneUnit());
    }

    /// <summary>
    /// Formation units come first, then rescue units, each in ascending key order.
    /// </summary>
    private void FreshFormation()
    {
        ourFormationList.Clear();
        enemyFormationList.Clear();
        ourFormationList.AddRange(ourFormteUnitDic.Values);
        ourFormationList.AddRange(ourRescueUnitDic.Values);
        enemyFormationList.AddRange(enemyFormteUnitDic.Values);
        enemyFormationList.AddRange(enemyRescueUnitDic.Values);
    }

    /// <summary>
    /// Re-enables UI input whenever listening starts. Each call must be paired with one
    /// UnListenEvent, because adding the same handler twice makes it fire twice.
    /// </summary>
    protected override void ListenEvent()
    {
        this.isCanControlUI = true;
        base.ListenEvent();
        SignalSlot.LoadAllUnitFinishEvent += OnLoadAllUnitEvent;
        SignalSlot.UnitUnloadedEvent += OnUnitUnloadedEvent;
        SignalSlot.BattlePauseEvent += OnBattlePauseEvent;
        SignalSlot.BattleStageWinEvent += OnBattleStageWinEvent;
        SignalSlot.BattleGameOverEvent += OnBattleGameOverEvent;
    }

    protected override void UnListenEvent()
    {
        SignalSlot.LoadAllUnitFinishEvent -= OnLoadAllUnitEvent;
        SignalSlot.UnitUnloadedEvent -= OnUnitUnloadedEvent;
        SignalSlot.BattlePauseEvent -= OnBattlePauseEvent;
        SignalSlot.BattleStageWinEvent -= OnBattleStageWinEvent;
        SignalSlot.BattleGameOverEvent -= OnBattleGameOverEvent;

        base.UnListenEvent();
    }

    /// <summary>
    /// Unpauses, destroys the previous stage root unless it is the root just loaded, and makes the
    /// new root current. On the first stage CurrentRoot is null, so nothing is destroyed.
    /// </summary>
    protected virtual void OnLoadAllUnitEvent()
    {
        try
        {
            SignalSlot.ExcBattlePauseEvent(false, false);
            if (Util.CurrentRoot != null && Util.CurrentRoot != Util.NextRoot)
                Util.ReleaseDestroy(Util.CurrentRoot);
            Util.NextRoot.SetActive(true);
            Util.CurrentRoot = Util.NextRoot;
            Loading.StopLoading();
        }
        catch (Exception e)
        {
            Debuger.LogError(e);
        }
    }

    /// <summary>
    /// Only units whose LifeTimeMS is 0 affect the formation, and report playback skips this work.
    /// The order matters: the dead unit is removed, a rescue may refill its slot, and only then is
    /// the remaining count checked. A refill therefore keeps the battle going.
    /// </summary>
    protected virtual void OnUnitUnloadedEvent(ZoneUnit zoneUnit)
    {
        if (zoneUnit.Info.LifeTimeMS == 0 && !isPlayReport)
        {
            // Stays 0 if RemoveUnit does not find the unit.
            int index = 0;
            RemoveUnit(zoneUnit, ref index);
            AddRescueUnit(index, zoneUnit.Force);
            TriggerResult(zoneUnit);
        }
    }

    /// <summary>
    /// Finds the dead unit in its side's formation map by object ID and removes it. The method
    /// returns right after Remove, because continuing a foreach over a modified SortedDictionary
    /// would throw. Only our side records the freed slot in ourDeadIndexQueue.
    /// </summary>
    protected void RemoveUnit(ZoneUnit zoneUnit, ref int index)
    {
        if (zoneUnit.Force == 0)
        {
            foreach (XSanguoUnitDimic unitDimic in ourFormteUnitDic.Values)
            {
                if (unitDimic.ID == zoneUnit.ObjectID)
                {
                    index = unitDimic.index;
                    ourFormteUnitDic.Remove(unitDimic.index);
                    int i = index;
                    ourDeadIndexQueue.Enqueue(i);                    
                    return;
                }
            }
            Debuger.LogError("RemoveOurUnit error ,templateID=" + zoneUnit.Info.TemplateID);
        }
        else
        {
            foreach (XSanguoUnitDimic unitDimic in enemyFormteUnitDic.Values)
            {
                if (unitDimic.ID == zoneUnit.ObjectID)
                {
                    index = unitDimic.index;
                    enemyFormteUnitDic.Remove(unitDimic.index);
                    return;
                }
            }
            Debuger.LogError("RemoveEnemyUnit error ,templateID=" + zoneUnit.Info.TemplateID);
        }
    }

    /// <summary>
    /// In auto mode, or when that side has no formation units left, the highest-keyed rescue unit
    /// enters at once. In our manual mode the rescue buttons are refreshed instead. The enemy side
    /// never waits for manual input.
    /// </summary>
    protected virtual void AddRescueUnit(int index, int force)
    {
        if (force == 0)
        {
            if (isOurAuto || ourFormteUnitDic.Count <= 0)
            {
                XSanguoUnitDimic unitDimic = GetLastUnitDimic(ourRescueUnitDic);
                if (unitDimic != null)
                {
                    AddRescueUnit(unitDimic);
                    // The automatic entrant's own button is disabled straight away, so it cannot
                    // also be deployed by hand.
                    unitDimic.ExcOnCanFormate(false);
                }
            }
            else
            {
                FreshManualFormateOurRescue();
            }
        }
        else
        {
            if (isEnemyAuto || enemyFormteUnitDic.Count <= 0)
            {
                XSanguoUnitDimic unitDimic = GetLastUnitDimic(enemyRescueUnitDic);
                if (unitDimic != null)
                    AddRescueUnit(unitDimic);
            }
        }
    }

    /// <summary>
    /// Walks the sorted values to the last one, which is the highest key; keys 9, 10 and 11 return
    /// the unit at 11. A null or empty map returns null.
    /// </summary>
    public XSanguoUnitDimic GetLastUnitDimic(SortedDictionary<int, XSanguoUnitDimic> unitDimicDic)
    {
        if (unitDimicDic != null)
        {
            int count = unitDimicDic.Count;
            int temCount = 0;
            foreach (XSanguoUnitDimic value in unitDimicDic.Values)
            {
                temCount++;
                if (temCount == count)
                {
                    return value;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Rescue buttons are enabled only while our formation is smaller than its size when the battle
    /// started. With a start of 5 and 5 alive, 5 - 5 = 0, so all the buttons are disabled.
    /// </summary>
    public void FreshManualFormateOurRescue()
    {
        bool isCanFormate = ourFormateCount - ourFormteUnitDic.Count > 0;
        foreach (XSanguoUnitDimic unitDimic in ourRescueUnitDic.Values)
        {
            unitDimic.ExcOnCanFormate(isCanFormate);
        }
    }

    /// <summary>
    /// Acts only when the dead unit's side has no formation units left. If our side is wiped, the
    /// battle is lost. If the enemy side is wiped, a stage win is raised while more stages remain,
    /// otherwise the battle is won.
    /// </summary>
    private void TriggerResult(ZoneUnit zoneUnit)
    {
        int count = GetRemainUnitCount(zoneUnit.Force);
        if (count > 0)
            return;
        if (zoneUnit.Force == 0)
            ShowResult(false);
        else if (stageIndex < stageCount - 1)
            SignalSlot.ExcBattleStageWinEvent();
        else
            ShowResult(true);
    }

    /// <summary>
    /// Counts formation units only; rescue units still waiting are not included.
    /// </summary>
    public int GetRemainUnitCount(int Force)
    {
        if (Force == 0)
        {
            return ourFormteUnitDic.Count;
        }
        else
        {
            return enemyFormteUnitDic.Count;
        }
    }

    /// <summary>
    /// Pause state toggled by TryPause and sent with the pause event.
    /// </summary>
    bool pause = false;

    private void OnBattlePauseEvent(bool isPause, bool isPauseFrame)
    {
        Pause(isPause);
    }

    /// <summary>
    /// Locks unit control, collects loot and records win data, then speeds up our units as they
    /// move on. Only local play tells the scene to begin the move. In STAGE_CURRENT_ALL mode the
    /// next stage's resources are preloaded with no callback, ahead of AsyncIntoNext.
    /// </summary>
    protected virtual void OnBattleStageWinEvent()
    {
        try
        {
            isStageOver = true;
            clearUnitEffect();
            UnitStageOver();
            Util.AutoColectLootItem();
            AddStageWinData();
            SetGotoNextSpeed();

            if (IsBattleLocalPlay)
                XSangoScene.BeginGotoNext();
            if (Util.BattleMgr.loaderMode == LoaderMode.STAGE_CURRENT_ALL)
                PreloadResName(GetNextStageResName());
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// Marks our formation units as not yet winners of the new stage and enables control of both
    /// formation and rescue units.
    /// </summary>
    protected void UnitStageStart()
    {
        foreach (XSanguoUnitDimic unitDimic in ourFormteUnitDic.Values)
        {
            unitDimic.isStageWin = false;
            unitDimic.ExcOnCanControlChanggeEvent(true);
        }

        foreach (XSanguoUnitDimic unitDimic in ourRescueUnitDic.Values)
        {
            unitDimic.ExcOnCanControlChanggeEvent(true);
        }
    }

    /// <summary>
    /// Mirror of UnitStageStart for the end of a stage: it marks formation units as stage winners
    /// and disables control.
    /// </summary>
    private void UnitStageOver()
    {
        foreach (XSanguoUnitDimic unitDimic in ourFormteUnitDic.Values)
        {
            unitDimic.isStageWin = true;
            unitDimic.ExcOnCanControlChanggeEvent(false);
        }

        foreach (XSanguoUnitDimic unitDimic in ourRescueUnitDic.Values)
        {
            unitDimic.ExcOnCanControlChanggeEvent(false);
        }
    }

    protected virtual void SetGotoNextSpeed()
    {
        foreach (XSanguoUnitDimic unitDimic in ourFormteUnitDic.Values)
        {
            if (unitDimic.force != 0)
                continue;
            // Speed offset applied while our units move on to the next stage.
            unitDimic.XUnit.speedGotoNextOffset = 2.5f;
        }
    }

    protected void AddStageWinData()
    {
        foreach (XSanguoUnitDimic unitDimic in ourFormteUnitDic.Values)
        {
            unitDimic.AddStageWinData();
        }
    }

    protected void SaveSyncData()
    {
        foreach (XSanguoUnitDimic unitDimic in ourFormteUnitDic.Values)
        {
            unitDimic.SaveSyncData();
        }
    }

    /// <summary>
    /// Ends the stage, clears unit effects, stores the result in xp and runs the shared loot and
    /// win-sound handling.
    /// </summary>
    protected virtual void OnBattleGameOverEvent(bool isWin)
    {
        isStageOver = true;
        clearUnitEffect();
        xp = isWin;
        DefaultGameOver(isWin);
    }

    protected void DefaultGameOver(bool isWin)
    {
        Util.AutoColectLootItem();
        if (isWin)
        {
            MusicMgr.Instance.PlayFightEffectMusic("win");
        }
    }

    /// <summary>
    /// Feature start and end are passed to the scene only during local play; replays ignore them.
    /// </summary>
    public void FeatureStart(int featureID)
    {
        if (IsBattleLocalPlay)
            XSangoScene.FeatureStart(featureID);
    }

    public void FeatureOver()
    {
        if (IsBattleLocalPlay)
            XSangoScene.FeatureOver();
    }

    /// <summary>
    /// Never returns null: an ID missing from both formation maps gives a new summon wrapper, which
    /// is not stored anywhere.
    /// </summary>
    public XSanguoUnitDimic GetUnitDimicByID(int ID)
    {
        return getUnitDimicByID(ID);
    }

    public XSangoUnit GetXUnitByID(int ID)
    {
        return XSangoScene.GetXUnitByID(ID);
    }

    /// <summary>
    /// Starts or resumes a stage. Rescue timers are scheduled and the replay begin event is sent
    /// before unpausing. Units gain control and the battle-start event fires after that, and only
    /// local play switches the scene to guard state.
    /// </summary>
    public virtual void BattleContinue()
    {
        OnUpdate();
        AddScudTask();
        if (IsBattleLocalPlay && isReplayRecorder)
        {
            XSangoScene.SendReportBeginEvent();
        }
        Pause(false);
        UnitStageStart();
        SignalSlot.ExcBattleStart();
        if (IsBattleLocalPlay)
            XSangoScene.ChangeToGuardState();
    }

    /// <summary>
    /// Returns a copy of the formation, so callers can change it without affecting the map.
    /// </summary>
    public List<XSanguoUnitDimic> GetForceUnit(byte force)
    {
        if (force == 0)
            return new List<XSanguoUnitDimic>(ourFormteUnitDic.Values);
        else
            return new List<XSanguoUnitDimic>(enemyFormteUnitDic.Values);
    }

    /// <summary>
    /// Counts our formation units with monsterID 0 plus every waiting rescue unit. Three heroes,
    /// one monster and two rescues give 3 + 2 = 5.
    /// </summary>
    protected int getRemainUnitCount()
    {
        int count = 0;
        foreach (XSanguoUnitDimic unitDimic in ourFormteUnitDic.Values)
        {
            if (unitDimic.monsterID == 0)
                count++;
        }
        count += ourRescueUnitDic.Count;
        return count;
    }

    public virtual void OnExit()
    {

    }
    /// <summary>
    /// Clears the scene-wide effect roots between stages.
    /// </summary>
    protected void clearStageEffect()
    {

        Util.clearRoot("Root_Effect_Scene");
        Util.clearRoot("Root_Effect_Spell");
        Util.clearRoot("Root_Effect_Mount");
    }
    protected void clearUnitEffect()
    {
        foreach (XSanguoUnitDimic unitDimic in ourFormteUnitDic.Values)
        {
            unitDimic.ExcClearAllEffect();
        }
        foreach (XSanguoUnitDimic unitDimic in enemyFormteUnitDic.Values)
        {
            unitDimic.ExcClearAllEffect();
        }
    }

    /// <summary>
    /// Empties all four unit maps and drops the cached scene, so a later access rebuilds it.
    /// </summary>
    public void BattleExit()
    {
        ourFormteUnitDic.Clear();
        ourRescueUnitDic.Clear();
        enemyFormteUnitDic.Clear();
        enemyRescueUnitDic.Clear();
        xSanguoScene = null;
    }

    /// <summary>
    /// Searches our formation first, then the enemy formation, and falls back to a new summon
    /// wrapper.
    /// </summary>
    protected XSanguoUnitDimic getUnitDimicByID(int ID)
    {
        XSanguoUnitDimic unitDimic = null;
        foreach (XSanguoUnitDimic unitdimic in ourFormteUnitDic.Values)
        {
            if (unitdimic.ID == ID)
            {
                unitDimic = unitdimic;
                break;
            }
        }

        if (unitDimic == null)
        {
            foreach (XSanguoUnitDimic unitdimic in enemyFormteUnitDic.Values)
            {
                if (unitdimic.ID == ID)
                {
                    unitDimic = unitdimic;
                    break;
                }
            }
        }

        if (unitDimic == null)
        {
            unitDimic = CreateSummonUnitDimic(ID);
        }
        return unitDimic;
    }

    /// <summary>
    /// During report playback there is no live scene unit, so the wrapper's XUnit stays null.
    /// </summary>
    private XSanguoUnitDimic CreateSummonUnitDimic(int ID)
    {
        XSanguoUnitDimic unitDimic = new XSanguoUnitDimic();
        if (isPlayReport)
        {
            unitDimic.XUnit = null;
        }
        else
        {
            unitDimic.XUnit = XSangoScene.getUnit(ID) as XSangoUnit;
        }
        return unitDimic;
    }

    /// <summary>
    /// Returns the scene unit of the first formation entry with that template, in ascending slot
    /// order, or null if none matches.
    /// </summary>
    protected XSangoUnit getUnitDimicByTemplateID(int templateID, byte force)
    {
        if (force == 0)
        {
            foreach (XSanguoUnitDimic unitDimic in ourFormteUnitDic.Values)
            {
                if (unitDimic.TemplateID == templateID)
                {
                    return unitDimic.XUnit;
                }
            }
        }
        else
        {
            foreach (XSanguoUnitDimic unitDimic in enemyFormteUnitDic.Values)
            {
                if (unitDimic.TemplateID == templateID)
                {
                    return unitDimic.XUnit;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first formation entry on the given side with that monsterID; 0 is our side and
    /// any other value is the enemy side.
    /// </summary>
    protected XSanguoUnitDimic getUnitDimicByMonsterID(int monsterID, byte force)
    {
        if (force == 0)
        {
            foreach (XSanguoUnitDimic unitDimic in ourFormteUnitDic.Values)
            {
                if (unitDimic.monsterID == monsterID)
                {
                    return unitDimic;
                }
            }
        }
        else
        {
            foreach (XSanguoUnitDimic unitDimic in enemyFormteUnitDic.Values)
            {
                if (unitDimic.monsterID == monsterID)
                {
                    return unitDimic;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Searches only our formation map and returns the wrapper, not the scene unit.
    /// </summary>
    public virtual XSanguoUnitDimic GetXSangoUnit(int id)
    {
        foreach (XSanguoUnitDimic unitDimic in ourFormteUnitDic.Values)
        {
            if (unitDimic.ID == id)
            {
                return unitDimic;
            }
        }
        return null;
    }

    #region 自动战斗

    public bool IsAuto
    {
        // Auto is on when manual control is not allowed, or when it is allowed and the saved
        // setting is on. With isCanManualControlAuto false the result is true whatever the
        // setting.
        get { return !this.isCanManualControlAuto || SettingData.Instance.IsBattleAuto; }
    }

    public bool IsAddSpeed
    {
        // Speed-up needs both the permission from BattleMgr and the saved setting to be on.
        get { return this.isCanManualControlAddSpeed && SettingData.Instance.IsBattleAddSpeed; }
    }
    #endregion 自动战斗

    public float DelayShowResult
    {
        get
        {
            return delayShowResult;
        }

        set
        {
            delayShowResult = value;
        }
    }

    public int StageIndex
    {
        get
        {
            return stageIndex;
        }
    }

    public float BattleCD
    {
        get
        {
            return battleCD;
        }
    }

    public virtual string GetOurQuality()
    {
        // Asks the Lua function GetVIPQualityName for the name matching the player's VIP level.
        return (string)XSanguoLuaEngine.Lua.getFunction("GetVIPQualityName").call(GameDataManager.Instance.roleData.roleView.vip);
    }

    public virtual string GetOurQualityAdvance()
    {        
        return (string)XSanguoLuaEngine.Lua.getFunction("GetVIPQualityAdvancePlusName").call(GameDataManager.Instance.roleData.roleView.vip);
    }

    /// <summary>
    /// Each head and frame image loads on first access when its name is set and is cached after
    /// that. While the name is empty the getter returns null and tries again on the next access.
    /// </summary>
    private CommonUI.Display.Image ourHeadImage;
    public CommonUI.Display.Image OurHeadImage
    {
        get
        {
            if (!StringExtensions.IsNull(ourHeadImage))
                return ourHeadImage;
            else if (StringExtensions.IsNotEmpty(ourHead))
            {
                ourHeadImage = LoaderUtils.LoadImage("/icons/role/head/", ourHead);
            }
            return ourHeadImage;
        }
    }

    public virtual CommonUI.Display.Image GetOurImage()
    {
        return OurHeadImage;
    }

    private CommonUI.Display.Image ourHeadFrameImage;

    public CommonUI.Display.Image OurHeadFrameImage
    {
        get
        {
            if (!StringExtensions.IsNull(ourHeadFrameImage))
                return ourHeadFrameImage;
            else if (StringExtensions.IsNotEmpty(ourHeadFrame))
            {
                ourHeadFrameImage = LoaderUtils.LoadImage("/icons/role/head/", ourHeadFrame);
            }
            return ourHeadFrameImage;
        }
    }

    public virtual CommonUI.Display.Image GetOurImageFrame()
    {
        return OurHeadFrameImage;
    }

    public virtual string GetEnemyQuality()
    {
        return string.Empty;
    }

    public virtual string GetEnemyQualityAdvance()
    {
        return string.Empty;
    }

    private CommonUI.Display.Image enemyHeadImage;
    public CommonUI.Display.Image EnemyHeadImage
    {
        get
        {
            if (!StringExtensions.IsNull(enemyHeadImage))
                return enemyHeadImage;
            else if (StringExtensions.IsNotEmpty(enemyHead))
            {
                enemyHeadImage = LoaderUtils.LoadImage("/icons/role/head/", enemyHead);
            }
            return enemyHeadImage;
        }
    }

    public virtual CommonUI.Display.Image GetEnemyImage()
    {
        return EnemyHeadImage;
    }

    private CommonUI.Display.Image enemyHeadFrameImage;
    public CommonUI.Display.Image EnemyHeadFrameImage
    {
        get
        {
            if (!StringExtensions.IsNull(enemyHeadFrameImage))
                return enemyHeadFrameImage;
            else if (StringExtensions.IsNotEmpty(enemyHeadFrame))
            {
                enemyHeadFrameImage = LoaderUtils.LoadImage("/icons/role/head/", enemyHeadFrame);
            }
            return enemyHeadFrameImage;
        }
    }

    public virtual CommonUI.Display.Image GetEnemyImageFrame()
    {
        return EnemyHeadFrameImage;
    }

    /// <summary>
    /// Returns a copy of our waiting rescue units in ascending key order.
    /// </summary>
    public virtual List<XSanguoUnitDimic> GetRescueList()
    {
        return new List<XSanguoUnitDimic>(ourRescueUnitDic.Values);
    }

    /// <summary>
    /// Matches the unit whose index equals index + 9, so index 0 finds index 9.
    /// </summary>
    public virtual XSanguoUnitDimic GetRescueUnitDimic(int index)
    {
        foreach (XSanguoUnitDimic unitDimic in ourRescueUnitDic.Values)
        {
            if (unitDimic.index == (index + 9))
                return unitDimic;
        }
        return null;
    }

    public virtual List<XSanguoUnitDimic> GetFormateUnitDimicList()
    {
        return new List<XSanguoUnitDimic>(ourFormteUnitDic.Values);
    }

    /// <summary>
    /// Control lock and Time.timeScale reset run on every call, so even a repeated call restores
    /// normal speed. Everything after them runs once because of the isOver latch.
    /// </summary>
    public void ShowResult(bool isWin)
    {
        this.isCanControlUI = false;
        Time.timeScale = 1;
        if (isOver)
            return;
        isOver = true;
        // Local play finishes the simulation by killing summons, collecting statistics, switching
        // to game over and closing the recordings.
        if (IsBattleLocalPlay)
        {
            XSangoScene.KillAllSummonUnit();
            FreshStatistic();
            XSangoScene.ChangeToGameOverState();
            if (isReplayRecorder)
                XSangoScene.SendReportOverEvent(isWin);
            if (isValidateRecorder)
            {
                XSangoScene.SendValidateResultEvent(isWin);
                OnUpdate();
                // The last stage's stream goes to slot stageIndex. ExtToMemoryStream then merges
                // all the per-stage streams into one stream, which becomes validateStream for
                // SaveRecorderStream.
                validateStreams[stageIndex] = validateStream;
                validateStream = validateStreams.ExtToMemoryStream();
                validateStreams = null;
            }
        }

        // The game-over event is raised for replays as well as local play.
        SignalSlot.ExcBattleGameOverEvent(isWin);
    }

    public virtual string GetStageName()
    {
        return string.Empty;
    }

    /// <summary>
    /// Looks the hero up in the player's role data and returns an empty string, with a warning,
    /// when the player does not own that template.
    /// </summary>
    public virtual string GetOurHeroQuality(int templateID)
    {
        HeroData heroData = null;
        heroData = GameDataManager.Instance.roleData.GetHeroByTemplateId(templateID);
        if (heroData == null)
        {
            Debuger.LogWarning("OnUnitTalkLineEvent can't find GetOurHeroQuality by TemplateID=" + templateID);
            return string.Empty;
        }
        return heroData.GetQualitySpriteName();
    }

    public virtual string GetOurHeroQualityAdvance(int templateID)
    {
        HeroData heroData = null;
        heroData = GameDataManager.Instance.roleData.GetHeroByTemplateId(templateID);
        if (heroData == null)
        {
            Debuger.LogWarning("OnUnitTalkLineEvent can't find GetOurHeroQuality by TemplateID=" + templateID);
            return string.Empty;
        }
        return heroData.GetQualityAdvanceSpriteName();
    }

    public virtual string GetEnemyHeroQuality(int templateID)
    {
        return string.Empty;
    }

    public virtual string GetEnemyHeroQualityAdvance(int templateID)
    {
        return string.Empty;
    }

    /// <summary>
    /// Looks up a monster's quality sprite name from its config and returns an empty string when
    /// the ID is unknown.
    /// </summary>
    public string GetMonsterQuality(int monsterID)
    {
        HeroMonsterConfig heroMonster = HeroMonsterConfig.QueryHeroMonsterByID(monsterID);
        if (heroMonster == null)
        {
            Debuger.LogError("OnUnitTalkLineEvent can't find GetMonsterQuality by TemplateID=" + monsterID);
            return string.Empty;
        }
        return heroMonster.GetQualitySpriteName();
    }

    public string GetMonsterQualityAdvanceSpriteName(int monsterID)
    {
        HeroMonsterConfig heroMonster = HeroMonsterConfig.QueryHeroMonsterByID(monsterID);
        if (heroMonster == null)
        {
            Debuger.LogError("OnUnitTalkLineEvent can't find GetMonsterQuality by TemplateID=" + monsterID);
            return string.Empty;
        }
        return heroMonster.GetQualityAdvanceSpriteName();
    }

    /// <summary>
    /// Deploys a rescue unit on a button press. It takes the earliest freed slot from
    /// ourDeadIndexQueue, and Queue.Dequeue throws when no our unit has died yet. Afterwards the
    /// buttons are recalculated, since one free slot has been used.
    /// </summary>
    public void ManualAddRescueUnit(XSanguoUnitDimic unitDimic)
    {
        if (IsBattleLocalPlay)
        {
            unitDimic.index = ourDeadIndexQueue.Dequeue();
            AddRescueUnit(unitDimic);
            unitDimic.ExcOnCanFormate(false);
            FreshManualFormateOurRescue();
        }
    }

    /// <summary>
    /// Our strength counts both living formation units and waiting rescue units.
    /// </summary>
    public virtual int GetOurRemainUnitCount()
    {
        return ourFormteUnitDic.Count + ourRescueUnitDic.Count;
    }

    public bool IsCanBattleAuto
    {
        get
        {
            // Asks Lua whether auto battle is unlocked; the result is cast directly to bool.
            return (bool)XSanguoLuaEngine.Lua.getFunction("IsCanBattleAuto").call();
        }
    }

    /// <summary>
    /// Ignored while the UI is locked. When auto is not unlocked, a toast is shown instead of
    /// toggling.
    /// </summary>
    public virtual void OnBtnAutoClicked(NGUIExtraControl sender)
    {
        if (!isCanControlUI)
            return;

        if (IsCanBattleAuto)
        {
            ManualAutoChangge();
        }
        else
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.common, "BtnAuto_Open_Level"));
        }
    }

    public Action OnAutoChange;

    /// <summary>
    /// Flips auto, saves it as the setting and, when turning it on, tries an automatic big skill.
    /// The new state then goes to every formation and rescue unit, and listeners are notified.
    /// </summary>
    protected void ManualAutoChangge()
    {
        this.isOurAuto = !isOurAuto;
        SettingData.Instance.IsBattleAuto = isOurAuto;
        if (isOurAuto)
        {
            PanelUnitControl.Show().TryAutoLaunchBigSkill();
        }
        SetOurAutoFight();
        if (OnAutoChange != null)
        {
            OnAutoChange();
        }
    }

    protected void SetOurAutoFight()
    {
        foreach (XSanguoUnitDimic unitDimic in ourFormteUnitDic.Values)
        {
            if (unitDimic == null)
                continue;
            unitDimic.SetAutoLaunchSkill(isOurAuto);
        }
        foreach (XSanguoUnitDimic unitDimic in ourRescueUnitDic.Values)
        {
            if (unitDimic == null)
                continue;
            unitDimic.SetAutoLaunchSkill(isOurAuto);
        }
    }

    /// <summary>
    /// True while any enemy formation unit is not really dead.
    /// </summary>
    public bool IsCanTriggerGuide
    {
        get
        {
            foreach (XSanguoUnitDimic unitDimic in enemyFormteUnitDic.Values)
            {
                if (!unitDimic.isRealDead)
                    return true;
            }
            return false;
        }
    }

    public bool IsCanBattleAddSpeed
    {
        get
        {
            // RunTimeBattle always allows speed-up; other battles ask Lua.
            if (this is RunTimeBattle)
                return true;
            return (bool)XSanguoLuaEngine.Lua.getFunction("IsCanBattleAddSpeed").call();
        }
    }


    /// <summary>
    /// Needs the UI unlocked, manual speed permission and the Lua unlock, in that order; each
    /// failed check shows its own toast.
    /// </summary>
    public void OnBtnAddSpeedClicked(NGUIExtraControl sender)
    {
        if (!isCanControlUI)
            return;
        if (isCanManualControlAddSpeed)
        {
            if (IsCanBattleAddSpeed)
            {
                SetNextSpeed();
            }
            else
            {
                Tip.Toast(LangManager.GetMsg(LangMsgType.common, "BtnAddSpeedTips"));
            }
        }
        else
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.common, "NoControlAddSpeed"));
        }
    }

    public Action OnAddSpeedTimesChange;
    /// <summary>
    /// Cycles the speed multiplier from 1 up to maxAddSpeedTimes. With a maximum of 3 the sequence
    /// runs 1 → 2 → 3 → 1: 3 + 1 = 4, 4 % 3 = 1. A result of 0 becomes the maximum, so 2 + 1 = 3
    /// with 3 % 3 = 0 gives 3.
    /// </summary>
    protected void SetNextSpeed()
    {
        curAddSpeedTimes++;
        curAddSpeedTimes = curAddSpeedTimes % maxAddSpeedTimes;
        if (curAddSpeedTimes == 0)
            curAddSpeedTimes = maxAddSpeedTimes;
        Time.timeScale = curAddSpeedTimes;
        // The saved setting is true whenever the multiplier is above 1, so SetPrefs restores at
        // least speed 2 next time.
        SettingData.Instance.IsBattleAddSpeed = curAddSpeedTimes > 1f;
        if (OnAddSpeedTimesChange != null)
        {
            OnAddSpeedTimesChange();
        }
    }

    /// <summary>
    /// Toggles pause only while the UI is unlocked. Exceptions from pause handlers are swallowed,
    /// and the current pause state is returned in every case.
    /// </summary>
    public bool TryPause()
    {
        try
        {
            if (isCanControlUI)
            {
                pause = !pause;
                SignalSlot.ExcBattlePauseEvent(pause, true);
            }
        }
        catch (Exception)
        {

        }
        return pause;
    }
    public bool IsBattleReplay
    {
        get
        {
            return this is BattleReportReplay;
        }
    }
    public bool IsServerReport = false;

    /// <summary>
    /// Loads the ClientBattle Lua state on each access and parses the function's result text as a
    /// bool. It returns false when the state cannot be loaded.
    /// </summary>
    public bool IsServerReportAuto
    {
        get
        {
            LuaState luaState = XSGLuaManager.GetInstance().Load("ClientBattle");
            if (luaState != null)
                return bool.Parse(luaState.GetFunction("IsServerReportAuto").Call().ToString());
            return false;
        }
    }

    public bool IsServerReportSkip
    {
        get
        {
            LuaState luaState = XSGLuaManager.GetInstance().Load("ClientBattle");
            if (luaState != null)
                return bool.Parse(luaState.GetFunction("IsServerReportSkip").Call().ToString());
            return false;
        }
    }

    /// <summary>
    /// Skipping ends the battle at once as a win, with no result delay.
    /// </summary>
    public virtual void OnBtnSkipClicked(NGUIExtraControl sender)
    {
        if (!isCanControlUI)
            return;
        DelayShowResult = 0f;
        ShowResult(true);
    }
    /// <summary>
    /// Ignored while the UI is locked or during the story battle state. Otherwise the battle pauses
    /// and a dialog opens. Confirming stops any story, exits the battle and leaves the screen in a
    /// way that depends on the current state; cancelling unpauses.
    /// </summary>
    public virtual void OnBtnRetreatClicked(NGUIExtraControl sender)
    {
        if (!isCanControlUI)
            return;
        if (ScreenViewMgr.Instance.currentState == "StateStoryPVEBattle")
        {
            return;
        }
        MusicMgr.Instance.PlayEffectMusic("/res/xSanguo/sound/common/ui_anniu.assetBundles", ObjectPoolType.ENEMY);
        SignalSlot.ExcBattlePauseEvent(true, true);
        BattlePauseDialog battlePauseDialog = new BattlePauseDialog();
        battlePauseDialog.Show(() =>
            {
                if (StoryManager.Instance.currentStory != null)
                {
                    StoryManager.Instance.currentStory.StopStory();
                }
                Util.BattleMgr.BattleExit();
                if (ScreenViewMgr.Instance.currentState == "StateBattleTroops")
                {
                    PvESession.FailPvEChallenge();
                    ScreenViewMgr.Instance.NavTo("StatePvE");
                }
                else if (ScreenViewMgr.Instance.currentState == "StateStoryPVEBattle")
                {
                    ScreenViewMgr.Instance.Replace("StateMainMenu", null);
                }
                else if (ScreenViewMgr.Instance.currentState == "StateTimePVEBattle")
                {
                    PvESession.FailTimePvEChallenge();
                    ScreenViewMgr.Instance.NavBack();
                }
                else
                {
                    ScreenViewMgr.Instance.NavBack();
                }
            }, () =>
            {
                SignalSlot.ExcBattlePauseEvent(false, true);
            });
    }

    /// <summary>
    /// Pauses both the battle and the frame through the pause event.
    /// </summary>
    public virtual void OnBtnPauseClicked(NGUIExtraControl sender)
    {
        if (!isCanControlUI)
            return;
        SignalSlot.ExcBattlePauseEvent(true, true);
    }

    public virtual List<ItemView> GetLootList()
    {
        return null;
    }

    /// <summary>
    /// Skipped for RunTimeBattle. Otherwise it sets the head names and then loads icons over
    /// several frames.
    /// </summary>
    public void PreloadIconImage()
    {
        if (this is RunTimeBattle)
        {
            return;
        }
        InitHeadFrame();
        UnitySingleton.Instance.StartCoroutine(AsyncPreloadIconImage());
    }

    /// <summary>
    /// GetMineHeadImgBorder gives the head name at position 0 and the frame name at position 1; a
    /// non-empty frame name marks the side as privileged.
    /// </summary>
    protected virtual void InitHeadFrame()
    {
        ourHead = UIUtils.GetMineHeadImgBorder()[0];
        ourHeadFrame = UIUtils.GetMineHeadImgBorder()[1];
        isOurPrivilege = ourHeadFrame.IsNotEmpty();
        isEnemyPrivilege = enemyHeadFrame.IsNotEmpty();
    }

    IEnumerator AsyncPreloadIconImage()
    {
        // Reading each property triggers its lazy load; the local variable only holds the result.
        CommonUI.Display.Image img = OurHeadImage;
        img = OurHeadFrameImage;
        img = EnemyHeadImage;
        img = EnemyHeadFrameImage;
        yield return null;
        // Loads one unit's head icon per frame so the work does not land in a single frame.
        foreach (XSanguoUnitDimic unitDimic in ourFormteUnitDic.Values)
        {
            unitDimic.PreLoadHeadIcon();
            yield return null;
        }
        foreach (XSanguoUnitDimic unitDimic in ourRescueUnitDic.Values)
        {
            unitDimic.PreLoadHeadIcon();
            yield return null;
        }
        foreach (XSanguoUnitDimic unitDimic in enemyFormteUnitDic.Values)
        {
            unitDimic.PreLoadHeadIcon();
            yield return null;
        }
        foreach (XSanguoUnitDimic unitDimic in enemyRescueUnitDic.Values)
        {
            unitDimic.PreLoadHeadIcon();
            yield return null;
        }
        yield return null;
    }

    /// <summary>
    /// Searches our formation, our rescue, enemy formation and enemy rescue in that order, and
    /// returns the first unit whose template matches.
    /// </summary>
    public CommonUI.Display.Image GetTemplateImage(int templateID)
    {
        foreach (XSanguoUnitDimic unitDimic in ourFormteUnitDic.Values)
        {
            if (unitDimic.templateID == templateID)
            {
                return unitDimic.IconImage;
            }
        }
        foreach (XSanguoUnitDimic unitDimic in ourRescueUnitDic.Values)
        {
            if (unitDimic.templateID == templateID)
            {
                return unitDimic.IconImage;
            }
        }

        foreach (XSanguoUnitDimic unitDimic in enemyFormteUnitDic.Values)
        {
            if (unitDimic.templateID == templateID)
            {
                return unitDimic.IconImage;
            }
        }
        foreach (XSanguoUnitDimic unitDimic in enemyRescueUnitDic.Values)
        {
            if (unitDimic.templateID == templateID)
            {
                return unitDimic.IconImage;
            }
        }
        return null;
    }

    /// <summary>
    /// Enemy strength counts formation and waiting rescue units, matching GetOurRemainUnitCount.
    /// </summary>
    public int GetEnemyRemainUnitCount()
    {
        return enemyFormteUnitDic.Count + enemyRescueUnitDic.Count;
    }

    /// <summary>
    /// The default handling of timer expiry is a loss with no result delay.
    /// </summary>
    public virtual void CountDownOver()
    {
        DelayShowResult = 0f;
        ShowResult(false);
    }

    /// <summary>
    /// 1 means the result was decided by remaining unit counts and 2 means it was decided by
    /// damage; it stays 0 for other endings.
    /// </summary>
    protected int winType = 0;
    /// <summary>
    /// Decides a timed-out battle. More remaining units wins: 4 against 3 gives a win with winType
    /// 1. A tie in counts goes to net damage, winType 2, where only a positive difference wins, so
    /// exactly equal damage is a loss.
    /// </summary>
    public void CountDownOverDetail()
    {
        if (isOver)
            return;
        DelayShowResult = 0f;
        bool isWin = false;
        int ourUnitCount = GetOurRemainUnitCount();
        int enemyUnitCount = GetEnemyRemainUnitCount();
        if (ourUnitCount != enemyUnitCount)
        {
            if (ourUnitCount > enemyUnitCount)
            {
                isWin = true;
            }
            else
            {
                isWin = false;
            }
            winType = 1;
        }
        else
        {
            winType = 2;
            isWin = GetPKDamage() > 0;
        }
        ShowResult(isWin);
    }

    /// <summary>
    /// Sums enemyDamage over our spawned units and subtracts the same sum over enemy units. 1200 -
    /// 900 = 300 is positive, which means our side did more. Statistics are refreshed once first
    /// during local play.
    /// </summary>
    public long GetPKDamage()
    {
        if (IsBattleLocalPlay)
            FreshStatistic();
        long ourTotalDamage = 0;
        foreach (XSanguoUnitDimic unitDimic in ourUnitDimicList)
        {
            ourTotalDamage += unitDimic.enemyDamage;
        }
        foreach (XSanguoUnitDimic unitDimic in enemyUnitDimicList)
        {
            ourTotalDamage -= unitDimic.enemyDamage;
        }
        return ourTotalDamage;
    }

    public virtual object[] GetOneHero()
    {
        return null;
    }

    public virtual object[] GetHeroById(int templateId)
    {
        return null;
    }

    public virtual object[] GetOneEnemy()
    {
        return null;
    }

    public virtual object[] GetEnemyById(int templateId)
    {
        return null;
    }

    /// <summary>
    /// Takes a value such as "M-101,102". Every "M-" is removed, leaving "101,102", and each
    /// monster becomes an our-side rescue unit that enters immediately. Rescue indices count up
    /// from 12. A non-numeric ID makes Convert.ToInt32 throw, and the outer catch stops the
    /// remaining IDs.
    /// </summary>
    public void AddStoryRescueUnit(string rescueUnitID)
    {
        try
        {
            if (string.IsNullOrEmpty(rescueUnitID))
            {
                Debuger.LogWarning("rescueUnitID is null or empty .");
                return;
            }
            string monsterIDStr = rescueUnitID.Replace("M-", string.Empty);
            if (string.IsNullOrEmpty(monsterIDStr))
            {
                Debuger.LogError("rescueUnitID formate is error .");
                return;
            }
            List<XSanguoUnitDimic> rescueList = new List<XSanguoUnitDimic>();
            foreach (string str in monsterIDStr.Split(','))
            {
                if (string.IsNullOrEmpty(str))
                {
                    continue;
                }
                int monsterID = Convert.ToInt32(str);
                HeroMonsterConfig heroMonsterConfig = HeroMonsterConfig.QueryHeroMonsterByID(monsterID);
                if (heroMonsterConfig == null)
                {
                    Debuger.LogError("can't find monster by ID =" + monsterID);
                    continue;
                }
                XSanguoUnitDimic unitDimic = heroMonsterConfig.GetUnitDimic();
                unitDimic.PreLoadHeadIcon();
                rescueList.Add(unitDimic);
            }
            int index = 12;
            foreach (XSanguoUnitDimic unitDimic in rescueList)
            {
                if (unitDimic == null)
                    continue;
                unitDimic.force = 0;
                unitDimic.rescueIndex = index;
                AddRescueUnit(unitDimic);
                index++;
            }
        }
        catch (Exception ex)
        {
            Debuger.LogError(ex);
        }
    }

    /// <summary>
    /// Moves a unit from rescue into the formation and spawns it. Our units get a random free slot
    /// from 0 to 8. Enemy units keep their rescueIndex as the formation key. The Lua enter hook and
    /// the rescue and talk events follow the spawn.
    /// </summary>
    protected void AddRescueUnit(XSanguoUnitDimic unitDimic, bool isAutoRemove = true)
    {
        try
        {
            if (unitDimic.force == 0)
            {
                if (ourRescueUnitDic.ContainsKey(unitDimic.rescueIndex))
                {
                    ourRescueUnitDic.Remove(unitDimic.rescueIndex);
                }
                // When all nine slots are taken, GetRescueFormateIndex returns 1 and the indexer
                // replaces whatever sits in slot 1.
                unitDimic.index = GetRescueFormateIndex(true);
                ourFormteUnitDic[unitDimic.index] = unitDimic;
            }
            else
            {
                if (enemyRescueUnitDic.ContainsKey(unitDimic.rescueIndex))
                {
                    enemyRescueUnitDic.Remove(unitDimic.rescueIndex);
                }
                enemyFormteUnitDic[unitDimic.rescueIndex] = unitDimic;
            }
            AddXUnit(unitDimic, true);
            LuaOnRescueEnter(unitDimic.XUnit);
            SignalSlot.ExcAddRescueUnitEvent(unitDimic.templateID, unitDimic.force);
            SignalSlot.ExcUnitTalkLineEvent(unitDimic.templateID, unitDimic.monsterID, TalkLineType.Rescue, unitDimic.force);
        }
        catch (Exception ex)
        {
            Debuger.LogError(ex);
        }
    }

    /// <summary>
    /// Collects the slots from 0 to 8 missing from that side's formation keys and picks one at
    /// random. With keys {0, 2, 3} the candidates are 1 and 4 to 8. When none are free it returns
    /// 1.
    /// </summary>
    public int GetRescueFormateIndex(bool isOur)
    {
        List<int> keyList = null;
        if (isOur)
        {
            keyList = new List<int>(ourFormteUnitDic.Keys);
        }
        else
        {
            keyList = new List<int>(enemyFormteUnitDic.Keys);
        }
        List<int> emptyIndexList = new List<int>();
        for (int i = 0; i < 9; i++)
        {
            if (keyList.Contains(i))
                continue;
            emptyIndexList.Add(i);
        }
        if (emptyIndexList.Count > 0)
        {
            int index = UnityEngine.Random.Range(0, emptyIndexList.Count);
            return emptyIndexList[index];
        }
        return 1;
    }

    /// <summary>
    /// An empty ID list sends every enemy formation unit back in escape. Otherwise it sends only
    /// the listed enemy monster IDs, and IDs that are not found are skipped.
    /// </summary>
    public void EnermyBackEscape(string escapeMonsterID)
    {
        List<XSangoUnit> unitList = new List<XSangoUnit>();
        if (string.IsNullOrEmpty(escapeMonsterID))
        {
            foreach (XSanguoUnitDimic unitDimic in enemyFormteUnitDic.Values)
            {
                if (unitDimic == null)
                    continue;
                unitDimic.XUnit.speedBackEscapeOffset = 2.5f;
                unitList.Add(unitDimic.XUnit);
            }
        }
        else
        {
            string[] monsterIds = escapeMonsterID.Split(',');
            foreach (string monsterid in monsterIds)
            {
                if (string.IsNullOrEmpty(monsterid))
                    continue;
                int monsterID = Convert.ToInt32(monsterid);
                XSanguoUnitDimic unitDimic = getUnitDimicByMonsterID(monsterID, 1);
                if (unitDimic == null)
                    continue;
                unitDimic.XUnit.speedBackEscapeOffset = 2.5f;
                unitList.Add(unitDimic.XUnit);
            }
        }
        XSangoScene.BeginEscape(unitList);
    }

    /// <summary>
    /// The attacker has the form "M-101_800": the "M-" is removed, 101 is the monster ID and 800
    /// the duration. Without the "_" part, as in "101", the duration defaults to 500. Both units
    /// are looked up on the enemy side first, then ours. target must be a plain integer, because
    /// int.Parse throws otherwise and nothing here catches it.
    /// </summary>
    public void SecKillUnit(string attacker, string target)
    {
        if (string.IsNullOrEmpty(attacker) || string.IsNullOrEmpty(target))
        {
            Debuger.LogError("attacker or target is null or empty . ");
            return;
        }
        bool isMonster = attacker.Contains("M-");
        if (isMonster)
        {
            attacker = attacker.Replace("M-", string.Empty);
        }
        int[] ids = attacker.SplitToIntArray('_');
        int duration = ids.Length < 2 ? 500 : ids[1];
        XSanguoUnitDimic attackerUnitDimic = getUnitDimicByMonsterID(ids[0], 1);
        if (attackerUnitDimic.IsNull())
            attackerUnitDimic = getUnitDimicByMonsterID(ids[0], 0);

        XSanguoUnitDimic targetUnitDimic = getUnitDimicByMonsterID(int.Parse(target), 1);
        if (targetUnitDimic.IsNull())
            targetUnitDimic = getUnitDimicByMonsterID(int.Parse(target), 0);
        if (attackerUnitDimic == null || targetUnitDimic == null)
        {
            Debuger.LogError("can't find seckill attackerUnit or targetUnit");
            return;
        }
        XSangoScene.ChangeToSecKillState(attackerUnitDimic.XUnit, targetUnitDimic.XUnit, duration);

    }

    public virtual SceneDuelView[] GetPvESingleReports()
    {
        return null;
    }

    /// <summary>
    /// Plays the current stage's duel when one is set, outside story mode. Otherwise the stage
    /// continues at once.
    /// </summary>
    public virtual void TryLoadOneVsOne()
    {
        if (curStageNormalReport != null)
        {
            LoadBattleSingle(curStageNormalReport, false);
        }
        else
        {
            BattleContinue();
        }
    }

    /// <summary>
    /// The first duel side must be in our formation, matched by templateID for hero duels and by
    /// monsterID otherwise. With needChoice, any unit marked isSolo counts instead. The second side
    /// must be in the enemy formation by monsterID. The loop overwrites the flag on each unit and
    /// stops at the first match.
    /// </summary>
    protected bool isCanEnterSingle(SceneDuelView singleReport, bool needChoice = false)
    {
        bool isOurUnitIn = false;
        bool isEnemyUnitIn = false;
        int unitID = singleReport.report.first.templateId;
        foreach (XSanguoUnitDimic unitDimic in ourFormteUnitDic.Values)
        {
            if (singleReport.report.first.type == DuelTemplateType.DuelTemplateTypeHero)
            {
                if (!needChoice)
                    isOurUnitIn = unitDimic.templateID == unitID;
                else
                    isOurUnitIn = unitDimic.isSolo;
                if (isOurUnitIn)
                    break;
            }
            else
            {
                if (!needChoice)
                    isOurUnitIn = unitDimic.monsterID == unitID;
                else
                    isOurUnitIn = unitDimic.isSolo;
                if (isOurUnitIn)
                    break;
            }
        }

        unitID = singleReport.report.second.templateId;
        foreach (XSanguoUnitDimic unitDimic in enemyFormteUnitDic.Values)
        {
            if (unitDimic.monsterID == unitID)
            {
                isEnemyUnitIn = true;
                break;
            }
        }
        return isOurUnitIn && isEnemyUnitIn;
    }

    /// <summary>
    /// Remaining HP is sent only with the end-of-duel event. The event reaches the scene only
    /// during local play, but the update runs either way.
    /// </summary>
    public void SendValidateSolo(SceneDuelView singleReport,bool isSoloOver=false)
    {
        if (singleReport.IsNull())
            return;
        try
        {
            XSGValidateSoloEvent validateSolo = new XSGValidateSoloEvent();
            validateSolo.ourTemplateID = singleReport.report.first.templateId;
            validateSolo.enemyTemplateID = singleReport.report.second.templateId;

            validateSolo.isSoloOver = isSoloOver;
            if (isSoloOver)
            {
                validateSolo.ourRemainHP = singleReport.report.first.lastHp;
                validateSolo.enemyRemainHP = singleReport.report.second.lastHp;
            }
            if(IsBattleLocalPlay)
             XSangoScene.SendValidateSoloEvent(validateSolo);
            OnUpdate();
        }
        catch (Exception ex)
        {
            Debuger.LogError(ex);
        }
    }

    public virtual void LoadBattleSingle(SceneDuelView singleReport, bool isStory = true)
    {

    }

    /// <summary>
    /// Hides the battle and freezes it while a duel plays on top.
    /// </summary>
    public virtual void OnOneVsOneStart()
    {
        PanelUnitControl.Get().stopGuide();
        Pause(true);
        PanelBaseBattle.Get().Visible = false;
        PanelUnitControl.Get().Visible = false;
        Util.CurrentRoot.SetActive(false);
    }

    /// <summary>
    /// Restores the battle UI, speed, auto setting and music first, so even a null report returns
    /// to a playable state. In the new solo handling, resultType 0 grows the winner's max HP by the
    /// GetSoloSeckKill ratio, for example 10000 * 0.2 = 2000, and ends the loser. Other types grow
    /// the winner's max HP and reduce the loser's HP by the Lua percentages. Old handling has
    /// already set the last HP and passes the winner to Lua.
    /// </summary>
    public virtual void OnOneVsOneOver(SceneDuelView sceneDueView,int resultType,bool resultBool)
    {
        try
        {
            isCanControlUI = true;
            Pause(false);
            PanelBaseBattle.Get().Visible = true;
            PanelUnitControl.Get().Visible = true;
            SetPrefs();
            MusicMgr.Instance.PlayBackgroundMusic(CurBattleMusic);
            Util.CurrentRoot.SetActive(true);
            if (sceneDueView == null)
            {
                return;
            }
            SendValidateSolo(sceneDueView,true);
            bool isNewSoloResultDeal = Util.BattleMgr.GetIsNewSoloResultDeal();
            XSangoUnit ourUnit = ModifySoloUnit(sceneDueView.report.first, 0, isNewSoloResultDeal);
            XSangoUnit enemyUnit = ModifySoloUnit(sceneDueView.report.second, 1, isNewSoloResultDeal);
            if (isNewSoloResultDeal)
            {
                switch (resultType)
                {
                    case 0:
                        if (resultBool)
                        {
                            int addHpSeckKill = (int)(ourUnit.MaxHP * LuaSoloPercent("GetSoloSeckKill"));
                            ourUnit.OnSoloAddMaxHP(addHpSeckKill);
                            enemyUnit.OnSoloOver();
                        }
                        else
                        {
                            ourUnit.OnSoloOver();
                            int addHpSeckKill = (int)(enemyUnit.MaxHP * LuaSoloPercent("GetSoloSeckKill"));
                            enemyUnit.OnSoloAddMaxHP(addHpSeckKill);
                        }
                        break;
                    case 1:
                    case 2:
                    default:
                        {
                            float soloWinPercent = LuaSoloPercent("GetSoloWin");
                            float soloFailurePercent = LuaSoloPercent("GetSoloFailure");
                            if (resultBool)
                            {
                                ourUnit.OnSoloAddMaxHP((int)(ourUnit.MaxHP * soloWinPercent));
                                enemyUnit.OnSoloReduceHP((int)(enemyUnit.MaxHP * soloFailurePercent));
                            }
                            else
                            {
                                ourUnit.OnSoloReduceHP((int)(ourUnit.MaxHP * soloFailurePercent));
                                enemyUnit.OnSoloAddMaxHP((int)(enemyUnit.MaxHP * soloWinPercent));
                            }
                        }
                        break;
                }
            }
            else
            {
                XSangoUnit winUnit = resultBool ? ourUnit : enemyUnit;
                if (winUnit != null)
                    LuaOnSoloOver(winUnit, resultType);
            }
        }
        catch (Exception ex)
        {
            Debuger.LogError(ex);
        }
    }

    /// <summary>
    /// Reapplies the saved auto and speed settings: IsAddSpeed true gives a multiplier and
    /// Time.timeScale of 2, otherwise 1.
    /// </summary>
    protected virtual void SetPrefs()
    {
        isOurAuto = this.IsAuto;
        curAddSpeedTimes = this.IsAddSpeed ? 2 : 1;
        Time.timeScale = curAddSpeedTimes;
    }

    protected void RecoverAddSpeed()
    {
    }

    /// <summary>
    /// Duel report for the current stage; when it is null, TryLoadOneVsOne goes straight to
    /// BattleContinue.
    /// </summary>
    protected SceneDuelView curStageNormalReport;

    /// <summary>
    /// Finds the duel unit, by template for heroes and by monster ID otherwise. In old mode it
    /// applies the HP left after the duel. Any failure is logged and null is returned.
    /// </summary>
    private XSangoUnit ModifySoloUnit(DuelUnitView duelUnit, byte force, bool isNew = false)
    {
        XSangoUnit xSanguoUnit = null;
        try
        {
            if (duelUnit.type == DuelTemplateType.DuelTemplateTypeHero)
            {
                xSanguoUnit = getUnitDimicByTemplateID(duelUnit.templateId, force);
            }
            else
            {
                xSanguoUnit = getUnitDimicByMonsterID(duelUnit.templateId, force).XUnit;
            }
            if (!isNew)
                xSanguoUnit.OnSoloOver(duelUnit.lastHp);

        }
        catch (Exception ex)
        {
            Debuger.LogError(ex);
        }
        return xSanguoUnit;
    }

    public void SendServerErrorMsg(string error)
    {
        PvPSession.logReport(this.GetClassName(), sceneID, error);
    }

    /// <summary>
    /// Each Lua hook loads the ClientBattle state on every call and silently does nothing when the
    /// state is unavailable.
    /// </summary>
    void LuaOnBeforeBattle()
    {
        LuaState luaState = XSGLuaManager.GetInstance().Load("ClientBattle");
        if (luaState != null)
            luaState.GetFunction("OnBeforeBattle").Call(ourFormationList, ourSoloCount, enemyFormationList, enemySoloCount);
    }

    void LuaOnSoloOver(XSangoUnit winUnit, int type)
    {
        LuaState luaState = XSGLuaManager.GetInstance().Load("ClientBattle");
        if (luaState != null)
            luaState.GetFunction("OnSoloOver").Call(winUnit, type);
    }

    /// <summary>
    /// Parses the Lua result's text as a float and returns 0 when the state cannot be loaded.
    /// </summary>
    public float LuaSoloPercent(string funcName)
    {
        LuaState luaState = XSGLuaManager.GetInstance().Load("ClientBattle");
        if (luaState != null)
            return float.Parse(luaState.GetFunction(funcName).Call().ToString());
        return 0;
    }

    void LuaOnRescueEnter(XSangoUnit rescueUnit)
    {
        // Runtime battles skip the rescue-enter Lua hook.
        if (Util.BattleMgr.isRunTimeBattle)
            return;
        LuaState luaState = XSGLuaManager.GetInstance().Load("ClientBattle");
        if (luaState != null)
            luaState.GetFunction("OnRescueEnter").Call(rescueUnit, isRescueInvincible);
    }

    /// <summary>
    /// Schedules a panel task for each rescue unit on either side flagged IsScudRescue, passing
    /// (int)prop.ExtraData2 as the task value. The callback checks the flag again when it fires, so
    /// a unit that lost the flag in the meantime does not enter. BattleContinue calls this every
    /// time it runs.
    /// </summary>
    public void AddScudTask()
    {
        foreach (XSanguoUnitDimic unitDimic in ourRescueUnitDic.Values)
        {
            if (unitDimic.IsScudRescue)
            {
                PanelBaseBattle.Get().AddScudTask((int)unitDimic.prop.ExtraData2, unitDimic, (data) =>
                {
                    XSanguoUnitDimic unit = data as XSanguoUnitDimic;
                    if (unit.IsScudRescue)
                    {
                        AddRescueUnit(unit);
                    }
                });
            }
        }
        foreach (XSanguoUnitDimic unitDimic in enemyRescueUnitDic.Values)
        {
            if (unitDimic.IsScudRescue)
            {
                PanelBaseBattle.Get().AddScudTask((int)unitDimic.prop.ExtraData2, unitDimic, (data) =>
                {
                    XSanguoUnitDimic unit = data as XSanguoUnitDimic;
                    if (unit.IsScudRescue)
                    {
                        AddRescueUnit(unit);
                    }
                });
            }
        }
    }
}
