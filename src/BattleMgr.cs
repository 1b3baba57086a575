/*
 * Owns a single active battle in clientBattle and is the one entry point through which game code
 * and Lua start, drive, query and end battles. Each Init method follows the same path: check its
 * inputs, refuse to run while isEnter is set, set isEnter, usually record a BattleConfigType,
 * create a concrete battle subclass into clientBattle and call its setup. BattleExit undoes this
 * by disposing the battle, clearing isEnter, resetting battleConfig and disposing the Lua manager.
 * LateUpdate ticks the active battle every frame and handles clicks on loot chests. Editor
 * templates load lazily after InitPath fixes the data root, and the resource helpers use them to
 * list prefab names for pool preloading.
 */
using System;
using System.IO;
using System.ComponentModel;
using SLua;
using MFUI;
using UnityEngine;
using CommonAI.Zone;
using CommonAI.Zone.ZoneEditor;
using CommonLang.IO;
using CommonLang.Protocol;
using XSangoCommon.Plugin;
using com.GardeVan.Protocol;

using XSangoCommon;
using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// Every typed accessor below (clientPVP, clientTimePvE, guildCopyBattle and the rest) reads
/// clientBattle with an "as" cast and writes clientBattle directly, so assigning through any of
/// them replaces whatever battle was active.
/// </summary>
public class BattleMgr : MonoBehaviour
{
	/// <summary>
	/// Read by ShowRunTimeUI to load the editor scene and its background map, and passed to
	/// RunTimeBattle.setup by InitRuntime.
	/// </summary>
	public int sceneID; //场景ID
	/// <summary>
	/// Set before any other work in InitPath, so path setup and the runtime UI run once per
	/// component, and nested InitPath calls made while that UI loads templates return at once.
	/// </summary>
	private bool isInitPath = false;
	/// <summary>
	/// Stays null until LoadTemplates builds it; the Templates getter triggers that build on first
	/// access.
	/// </summary>
	private EditorTemplates templates = null;
	/// <summary>
	/// Public, so it can already be filled from outside; TemplatesMgr only pulls it from
	/// Templates.Templates while it is still null.
	/// </summary>
	public TemplateManager templatesMgr = null;
	/// <summary>
	/// Built lazily by the MessageFactory getter and then reused for the component's lifetime.
	/// </summary>
	private MessageFactoryGenerator message_factory = null;
	/// <summary>
	/// Cleared by BattleExit through Util.BattleMgr, so each new battle starts with it false.
	/// </summary>
	[HideInInspector] public bool isEnermyFirstDead = false;
	/// <summary>
	/// Gates the extra Debug.Log output in the PvP init methods and in GetMasterSkillcRes.
	/// </summary>
	public bool isShowLog = false;
	public bool isSaveReport; //是否保存战报数据

    [HideInInspector]public bool isDrawBody = false;
    [HideInInspector]public bool isDrawAttack = false;

	//for XSangoBattle-------------b
	public string Path = string.Empty;
	/// <summary>
	/// Start and InitPath branch on this: when true, paths, battle Lua and the runtime debug UI are
	/// set up; when false, Start only installs the cheat handler.
	/// </summary>
	public bool isAuto = true;
	/// <summary>
	/// Applied to XSGLogger in Start and copied into Debuger.EnableLog and XSGLogger by LateUpdate
	/// whenever the two differ, so changing it at run time takes effect on the next frame.
	/// </summary>
	public bool isEnableLog = true;
	public bool isShowSkip = true;
	public bool isShowFPS = true;

	[HideInInspector]public bool isShowEffect = true;
	[HideInInspector]public bool isShowHeadTips = true;
	/// <summary>
	/// Passed to XSGTestHelper once in Start; later changes have no effect.
	/// </summary>
	[HideInInspector]public bool isUseLuaFunction = true;
	[HideInInspector]public bool isShowTalk = true;
	[HideInInspector]public bool isShowKill = true;
	[HideInInspector]public bool isShowUI = true;
	/// <summary>
	/// Read by GetFormationResList to decide whether skill resources are collected along with each
	/// hero's unit resources.
	/// </summary>
	[HideInInspector]public bool isIncludeSkill = true;//包含技能
 
	public LoaderType loaderType;

	public LoaderAsyncType loaderAsyncType;
	public LoaderSourceType LOADER_SOURCE_TYPE;
	public LoaderMode loaderMode;


    //for XSangoBattle-------------e
    // 一次多少个进程
    public int loadSyncCount = 5;
    public float networkReconnectDelay = 5;

    #region battle config
    /// <summary>
    /// Selects a platform connection profile; each enum member carries a relative config file path
    /// in its Description attribute.
    /// </summary>
    public PlateformConnectConfig PlatformConnect;

    /// <summary>
    /// Key into BattleHpConfig for the HP, anger and feature-flag getters. Most Init methods set
    /// it, but InitRuntime, TimePvE's story path, StoryPvEInit, PillagePvPInit, GuildCopyInit, the
    /// formation overload of BattlePVPCommonInit and the replay entries leave it untouched. After a
    /// BattleExit it is Defalut for those battles.
    /// </summary>
    private BattleConfigType battleConfig;
    /// <summary>
    /// Re-entry guard shared by every Init method: it is set before a battle is created and cleared
    /// only by BattleExit (when a battle exists) or by the catch block of a failed Init. While it
    /// is true, each Init returns without doing anything; the replay entries show a toast first.
    /// </summary>
    private bool isEnter;

    /// <summary>
    /// The underlying values start at 0 and go up by one in declaration order, so Intranet_Test is
    /// 1 and Online_Appstore is 5.
    /// </summary>
    public enum PlateformConnectConfig
    {
        [Description("./config_intranet_develop.json")]
        Intranet_Develop = 0,

        [Description("./config_intranet_test.json")]
        Intranet_Test,

        [Description("./config_online_android_test.json")]
        Online_Android_Test,

        [Description("./config_online_appstore_test.json")]
        Online_Appstore_Test,

        [Description("./config_online_android.json")]
        Online_Android,

        [Description("./config_online_appstore.json")]
        Online_Appstore,
    }
    #endregion
    
    #region Property and Common
    /// <summary>
    /// The only battle slot; a private setter means only this class can replace it, directly or
    /// through the typed accessors.
    /// </summary>
    public UnityBaseBattle clientBattle { get; private set; }
    /// <summary>
    /// True from the moment an Init method assigns a battle until BattleExit clears it, even if
    /// that battle's setup later failed.
    /// </summary>
    public bool IsInBattle
    {
        get
        {
            return clientBattle != null;
        }
    }
    /// <summary>
    /// Calls LoadTemplates on every read; after the first successful construction that call is a
    /// no-op, so the cost is a single null check.
    /// </summary>
    public EditorTemplates Templates
    {
        get {
            LoadTemplates();
            return templates;
        }
    }
	/// <summary>
	/// Filled once from the loaded EditorTemplates; if templates failed to build, Templates returns
	/// null and this getter would dereference it.
	/// </summary>
	public TemplateManager TemplatesMgr
	{
		get {
			if(templatesMgr == null)
			{
				templatesMgr = Templates.Templates;
			}
			return templatesMgr;
		}
	}

    /// <summary>
    /// Builds the editor templates once. InitPath must run first because it sets
    /// ProjectSystem.PathGamEdiXML, which the EditorTemplates constructor reads.
    /// </summary>
    public void LoadTemplates()
    {
        if (templates == null)
        {
            try
            {
                InitPath();

                // The message factory is created on demand here, so all loaded assemblies are
                // registered before templates are parsed.
                templates = new EditorTemplates(ProjectSystem.PathGamEdiXML, MessageFactory);

                // Unity logging is switched off only around LoadAllTemplates, to silence its
                // output. It is then switched back on before the formula helper is pointed at the
                // new templates.
                UnityLogFactory.UnityLogger.Enable = false;

                templates.LoadAllTemplates();

                UnityLogFactory.UnityLogger.Enable = true;

				//设置战斗公式中适配器
				XSGFormulaHelper.Init(templates);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. Because templates is assigned before
                // LoadAllTemplates, a failure there still leaves a non-null object, so the null
                // check above will not retry.
                Debuger.LogError(ex.Message);
            }
        }
    }
	

	/// <summary>
	/// Creates the factory on first access and registers every assembly loaded in the current
	/// AppDomain at that moment; assemblies loaded afterwards are not registered.
	/// </summary>
	public MessageFactoryGenerator MessageFactory
	{
		get {
			if(message_factory == null)
			{
				message_factory = new MessageFactoryGenerator();
				message_factory.RegistAssembly(AppDomain.CurrentDomain.GetAssemblies());
			}
			return message_factory;
		}
	}

    #endregion
        /// <summary>
        /// Runs once at component start. Logging is bound first so later steps can report through
        /// it. The zone factory must be set on TemplateManager before InitPath, because in auto
        /// mode InitPath shows the runtime UI, and that loads templates. Any exception is logged
        /// and the rest of Start is skipped.
        /// </summary>
        void Start()
        {
            try
            {
                XSangoCommon.Plugin.XSGLogger.LogEnable = isEnableLog;
                // One logger instance receives normal, warning and error output, so all three go
                // through XSGBattleLogger.
                XSGBattleLogger logger = new XSGBattleLogger();
                XSGLogger.Instance.BindLog(logger);
                XSGLogger.Instance.BindWaringError(
                    new Action<string>(logger.OnLogWarning),
                    new Action<string>(logger.OnLogError));

                // Writes a test line at two levels right after binding, so both the log and the
                // warning routes show output immediately.
                XSGLogger.Instance.Log("Bind loger .");
                XSGLogger.Instance.LogWarning("Bind loger .");

                XSangoCommon.Plugin.XSangoZoneFactory cf = new XSangoCommon.Plugin.XSangoZoneFactory();
                TemplateManager.setFactory(cf);
                XSangoCommon.Plugin.XSGTestHelper.GetInstance().UseLuaFunction = isUseLuaFunction;
                // Auto mode runs the editor-style setup here. Otherwise paths and Lua are left for
                // later callers, and only the cheat hook is installed.
                if (isAuto)
                {
                    InitPath();
                    InitXSGBattleLua();

                }
                else
                {
                    // Routes cheat detections from Encryption to the Lua global CheatModifyValue
                    // with the error text, then logs it. The Lua state must be running when a
                    // detection fires, or getFunction has nothing to call.
                    Encryption.CheatDeal = delegate(string error)
                    {
                        XSanguoLuaEngine.Lua.getFunction("CheatModifyValue").call(error);
                        Debuger.LogError(error);
                    };
                }
            }
            catch (Exception ex)
            {
                Debuger.LogError(ex);
            }
        }
    
        /// <summary>
        /// Points the Lua manager at the battle script folder before LoadBaseLua, so the base
        /// scripts resolve from that path.
        /// </summary>
        public void InitXSGBattleLua()
        {
            XSGLuaManager.GetInstance().SetTestPath(ProjectSystem.GetBattleLuaPath());
            LoadBaseLua();
		}


	/// <summary>
	/// Static so it can be called without an instance. It initializes the Lua state and then loads
	/// XSGLuaMain, func and battleFormula in that order, so later scripts can rely on the earlier
	/// ones.
	/// </summary>
	public static void LoadBaseLua()
	{
		XSGLuaManager xslm = XSGLuaManager.GetInstance();
		xslm.InitLua();
		xslm.Load("XSGLuaMain");
		xslm.Load("func");
		xslm.Load("battleFormula");
	}


    #region path


    /// <summary>
    /// Sets the editor data root and derives the XML folder from it, for example "/GameEditor"
    /// gives "/GameEditor/data" in PathGamEdiXML.
    /// </summary>
    public void InitPath()
    {
        if (isInitPath) return;
        isInitPath = true;

        ProjectSystem.PathGamEdiRoot = "/GameEditor";


        if (string.IsNullOrEmpty(ProjectSystem.PathGamEdiRoot))
        {
            Debuger.LogError("编辑器资源场景路径不能为空!");
        }

        ProjectSystem.PathGamEdiXML = (ProjectSystem.PathGamEdiRoot + "/data");

		// Showing the runtime UI loads a scene through Templates. That calls LoadTemplates, which
		// calls InitPath again; the flag set above makes that nested call return at once.
		if(isAuto)
		{
		  ShowRunTimeUI(true);
		}
    }

	/// <summary>
	/// Per-frame order: sync the log switches only when they changed, advance the active battle,
	/// then check for a chest click, so a click acts on the state after this frame's update.
	/// </summary>
	void LateUpdate()
	{
		if (Debuger.EnableLog != isEnableLog)
		{
			Debuger.EnableLog = isEnableLog;
			XSangoCommon.Plugin.XSGLogger.LogEnable = isEnableLog;
		}

		ClientUpdate();
		freshPressUp();
	}

	/// <summary>
	/// Reused as the out target of Physics.Raycast in each click check; a miss gives it a default
	/// hit whose transform is null.
	/// </summary>
	private RaycastHit hitt = new RaycastHit(); 
	
	/// <summary>
	/// Acts only while a battle exists and only on the frame the left mouse button is released. It
	/// casts a ray from the main camera up to 100 units. If the hit object is named "baoxiang", it
	/// finds the LootItemMono on that object or a parent and triggers its OnClick.
	/// </summary>
	private void freshPressUp()
	{
		if (clientBattle == null)
		{
			return;
		}
		
		if (!Input.GetMouseButtonUp(0))
		{
			return;
		}
		
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		Physics.Raycast(ray, out hitt, 100);
		// The null transform check covers a miss, since the raycast result is not tested directly.
		if (null != hitt.transform && hitt.transform.name.Equals("baoxiang") )
		{
			LootItemMono itemMono = NGUITools.FindInParents<LootItemMono>(hitt.transform.gameObject);//鼠标点击获取卡牌奖励设置
			itemMono.OnClick();
		}
	}

	/// <summary>
	/// Null-safe per-frame tick; does nothing between battles.
	/// </summary>
	public void ClientUpdate()
	{
		if (clientBattle != null)
		{
			clientBattle.Update();
		}
	}
	
	/// <summary>
	/// Unlike ClientUpdate this dereferences clientBattle directly, so it may only be called while
	/// a battle is active.
	/// </summary>
	public void BattleResume()
	{
		clientBattle.TryLoadOneVsOne();
	}
	
	/// <summary>
	/// Null-safe forward; between battles the call is simply ignored.
	/// </summary>
	public void BattleContinue()
	{
		if (clientBattle != null)
		{
			clientBattle.BattleContinue();
		}
	}
	/// <summary>
	/// Null-safe; reaches into the battle's XSangoScene to switch it to its wait state.
	/// </summary>
	public void ChangeToWaitState()
	{
		if (clientBattle != null)
		{
			clientBattle.XSangoScene.ChangeToWaitState();
		}
	}

	/// <summary>
	/// Forwards to the active battle and requires one to exist; the same holds for the query and
	/// action forwards that follow.
	/// </summary>
	public SceneDuelView[] GetPvESingleReports()
	{
		return clientBattle.GetPvESingleReports();
	}

	/// <summary>
	/// For a troops PvE battle with isStory true, the story-single flag is set before the load, so
	/// isTroopsPVEBattleStorySingle already reports true while the single battle is loading.
	/// </summary>
	public void LoadBattleSingle(SceneDuelView singleReport, bool isStory = true)
	{
		if (isTroopsPVEBattle && isStory)
		{
			(clientBattle as TroopsPVEBattle).isStorySingle = true;
		}
		clientBattle.LoadBattleSingle(singleReport, isStory);
	}

	/// <summary>
	/// Returns whatever the active battle builds as an object array, typed loosely so it can be
	/// handed to Lua.
	/// </summary>
	public object[] GetOneHero()
	{
		return clientBattle.GetOneHero();
	}

	public object[] GetHeroById(int templateId)
	{
		return clientBattle.GetHeroById(templateId);
	}

	public object[] GetOneEnemy()
	{
		return clientBattle.GetOneEnemy();
	}

	public object[] GetEnemyById(int templateId)
	{
		return clientBattle.GetEnemyById(templateId);
	}

	/// <summary>
	/// Forwards the rescue unit ID string unchanged to the active battle.
	/// </summary>
	public void AddStoryRescueUnit(string rescueUnitID)
	{
		clientBattle.AddStoryRescueUnit(rescueUnitID);
	}

	public void EnermyBackEscape(string escapeMonsterID)
	{
		clientBattle.EnermyBackEscape(escapeMonsterID);
	}

	/// <summary>
	/// Both IDs are passed through as strings; this method does no lookup or validation of its own.
	/// </summary>
	public void SecKillUnit(string attacker, string target)
	{
		clientBattle.SecKillUnit(attacker, target);
	}

	/// <summary>
	/// Looks up the BattleHpConfig row for the current battleConfig and returns its HPRatio; with
	/// no row the ratio defaults to 1, leaving HP unchanged.
	/// </summary>
	public float GetBattleHPRate()
	{
		BattleHpConfig config = Singleton<BattleHpConfig>.Instance.GetData(battleConfig);
		if (config != null)
		{
			return config.HPRatio;
		}
		return 1;
	}

	/// <summary>
	/// Same lookup as GetBattleHPRate; returns angerMax, or 1000 when the current battleConfig has
	/// no row.
	/// </summary>
	public float GetBattleMaxMP()
	{
		BattleHpConfig config = Singleton<BattleHpConfig>.Instance.GetData(battleConfig);
		if (config != null)
		{
			return config.angerMax;
		}
		return 1000;
	}

	/// <summary>
	/// Runtime and runtime-replay battles can always speed up; other battles use the config row's
	/// isSpeedUp, and default to false with no row.
	/// </summary>
	public bool GetIsCanAddSpeed()
	{
		if (isRunTimeBattle)
		{
			return true;
		}
		BattleHpConfig config = Singleton<BattleHpConfig>.Instance.GetData(battleConfig);
		if (config != null)
		{
			return config.isSpeedUp;
		}
		return false;
	}

	/// <summary>
	/// Same pattern as GetIsCanAddSpeed: always true in runtime battles, otherwise the row's
	/// OneOnOne flag, otherwise false.
	/// </summary>
	public bool GetIsNewSoloResultDeal()
	{
		if (isRunTimeBattle)
		{
			return true;
		}
		BattleHpConfig config = Singleton<BattleHpConfig>.Instance.GetData(battleConfig);
		if (config != null)
		{
			return config.OneOnOne;
		}
		return false;
	}

	/// <summary>
	/// Casts the current battleConfig to its int value and defers to the ID overload.
	/// </summary>
	public bool GetIsServerReport()
	{
		if (isRunTimeBattle)
		{
			return true;
		}
		return GetIsServerReport((int)battleConfig);
	}

	/// <summary>
	/// Takes a raw config ID so callers can ask about a battle type other than the current one.
	/// Runtime battles still answer true, and a missing row answers false.
	/// </summary>
	public bool GetIsServerReport(int battleID)
	{
		if (isRunTimeBattle)
		{
			return true;
		}
		BattleHpConfig config = Singleton<BattleHpConfig>.Instance.GetData(battleID);
		if (config != null)
		{
			return config.NewBattle;
		}
		return false;
	}

    /// <summary>
    /// Reset to 1 by BattleExit.
    /// </summary>
    public float aspectRatioFit = 1;
    /// <summary>
    /// The cleanup that always runs comes first: head tips are cleared, aspectRatioFit and
    /// battleConfig are reset and the first-dead flag is cleared. Only when a battle exists does it
    /// go on to restore the time scale, release isEnter, dispose the battle, cycle Lua garbage
    /// collection around disposing the Lua manager, clear Util's battle state and hide the black
    /// overlay.
    /// </summary>
    public void BattleExit()
    {
        PanelHeadTips.Show().Clear();

        aspectRatioFit = 1;

        battleConfig = BattleConfigType.Defalut;

        Util.BattleMgr.isEnermyFirstDead = false;

        if (null == clientBattle)
        {
            return;
        }
        // Restores normal game speed, so a speed-up set during the battle does not leak into
        // menus.
        Time.timeScale = 1;

        isEnter = false;

        if (clientBattle != null)
        {
            // The battle is disposed before the slot is cleared, so Dispose still runs on the
            // object this manager held.
            clientBattle.Dispose();
            clientBattle = null;
        }

        // The Lua manager is disposed between two GC calls. Battle Lua therefore has to be loaded
        // again, for example through LoadBaseLua, before the next battle that needs it.
        XSGLuaManager.GetInstance().StartLuaGC();
        XSGLuaManager.GetInstance().Dispose();
        XSGLuaManager.GetInstance().DoLuaGC();
        
        Util.clearBattle();

        TransparentBlack.Instance.Visible = false;

    }
    #endregion

    #region Troups PvE 部队攻击野怪战斗

    /// <summary>
    /// Type test on the shared slot; false between battles.
    /// </summary>
    public bool isTroopsPVEBattle
    {
        get { return clientBattle != null && clientBattle is TroopsPVEBattle; }
    }

    /// <summary>
    /// Only a troops PvE battle has the story-single flag, so every other battle type reports
    /// false.
    /// </summary>
    public bool isTroopsPVEBattleStorySingle()
    {
        if (isTroopsPVEBattle)
        {
            return (clientBattle as TroopsPVEBattle).isStorySingle;
        }
        return false;
    }

    public TroopsPVEBattle clientTroopsPVE
    {
        get { return clientBattle as TroopsPVEBattle; }
        set { clientBattle = value; }
    }

	/// <summary>
	/// Sets the PVEDuplicate config before creating the battle, so the config getters already see
	/// the right row while setup runs. On failure the guard is released, the error logged and the
	/// loading screen stopped.
	/// </summary>
	public void TroopsPVEInit(CopyChallengeResultView items, Formation formation, PvEStageData stage, int buff)
    {
        try
        {
            if (isEnter)
            {
                return;
            }
            isEnter = true;
            battleConfig = BattleConfigType.PVEDuplicate;
            // The battle goes into clientBattle before setup, so code that setup reaches through
            // this manager already sees it as the active battle.
            clientTroopsPVE = new TroopsPVEBattle();
            clientTroopsPVE.setup(items, formation, stage, buff);

        }
        catch (System.Exception ex)
        {
            isEnter = false;
            Debuger.LogError(ex);
            Loading.StopLoading();
        }
    }
    #endregion

    #region run time for debug 运行时调试专用
    /// <summary>
    /// Debug-only UI toggle. Showing opens the runtime panel, hides the runtime control panel,
    /// loads the editor scene for sceneID and preloads its background map. Hiding closes the
    /// runtime panel. In both cases the background map's visibility follows isShow.
    /// </summary>
    public void ShowRunTimeUI(bool isShow)
	{
		if(isShow)
		{
			PanelRuntime.Show();
            NGUIExtraPanel<PanelRuntimeControl>.Hide(0);
			
			// Going through Templates here triggers the lazy template load, which is why InitPath
			// has to set the paths before calling this method.
			SceneData sceneData = Templates.LoadScene(sceneID, true, false);
			if (sceneData.IsNull())
			{
				// A missing scene is only logged; the background map is still made visible, just
				// without a preloaded image.
				Debuger.LogError("编辑器不存在场景ID=" + sceneID);
			}else
			{
				RuntimeBgMap.Instance.PreLoadBgMap(sceneData.FileName);
			}
		}else
		{
			NGUIExtraPanel<PanelRuntime>.Hide(0);
		}
        
		RuntimeBgMap.Instance.Visible = isShow;
	}

	/// <summary>
	/// Counts both live runtime battles and runtime replays, so the config getters answer true for
	/// either.
	/// </summary>
	public bool isRunTimeBattle
	{
        get { return clientBattle != null && (clientBattle is RunTimeBattle || clientBattle is BattleRuntimeReplay); }
	}
	
	public RunTimeBattle clientRunTime
	{
        get { return clientBattle as RunTimeBattle; }
		set { clientBattle = value; }
	}
	
	/// <summary>
	/// Debug runtime battle built from four unit lists, our and enemy formation and rescue units,
	/// using the sceneID field. It sets no battleConfig, and on failure it releases the guard and
	/// logs without stopping the loading screen.
	/// </summary>
	public void InitRuntime(List<XSanguoUnitDimic> ourFormateUnitDimicList, List<XSanguoUnitDimic> ourRescueUnitDimicList
	                      , List<XSanguoUnitDimic> enermyFormateUnitDimicList, List<XSanguoUnitDimic> enermyRescueUnitDimicList
	                      ,bool isReplayRecorder = false,bool isValidateRecorder = false)
	{ 
		try
		{
			if (isEnter)
			{
				return;
			}
			isEnter = true;

			clientRunTime = new RunTimeBattle();
			clientRunTime.setup(sceneID, ourFormateUnitDimicList, ourRescueUnitDimicList
			                    , enermyFormateUnitDimicList, enermyRescueUnitDimicList, isReplayRecorder, isValidateRecorder);
		}
		catch (System.Exception ex)
		{
			isEnter = false;
			Debuger.LogError(ex);
		}
	}
	#endregion
    #region TimePvE

    public bool isTimePvEBattle
    {
        get { return clientBattle != null && clientBattle is TimePvEBattle; }
    }
    public TimePvEBattle clientTimePvE
    {
        get { return clientBattle as TimePvEBattle; }
        set { clientBattle = value; }
    }

    /// <summary>
    /// Filters experience and gold out of the reward items before building stage data, for example
    /// items exp, gold and a sword leave only the sword. The stop handler ends the TimePvE battle
    /// through its own BattleExit, then passes the remaining hero count, item text, item objects
    /// and stage data to the Lua callback if one was given.
    /// </summary>
    public void TimePvEEnter(int stageID, Formation formation, HeroData soloHero, BattleChallengeResultView battleResult, LuaFunction luaCallback)
    {
        TimePvEStage stage = TimePvEStage.QueryTimePvEStageConfig(stageID);
        List<ItemView> itemList = new List<ItemView>();
		foreach (ItemView item in battleResult.items) {
			if(Constants.V_ITEM_EXP.Equals(item.templateId) || Constants.V_ITEM_GOLD.Equals(item.templateId)) 
				continue;
			itemList.Add (item);
		}


        TimePvEStageData data = new TimePvEStageData(stage, itemList,
                battleResult.reports, formation, soloHero, battleResult.movieId);
        data.Load();
        TimePvEInit(data, delegate(int remainHero, string items, List<ItemView> itemObjs,TimePvEStageData stageData)
        {
            // This calls the battle's own BattleExit, reached through Util.BattleMgr, not this
            // manager's BattleExit.
            Util.BattleMgr.clientTimePvE.BattleExit();
			if(luaCallback!=null)
			{
				luaCallback.vcall(remainHero, items,itemObjs,stageData);
			}
        });
    }
    /// <summary>
    /// Sets PVETime before creating the battle, so the config getters see that row during setup;
    /// failure releases the guard and stops the loading screen.
    /// </summary>
    public void TimePvEInit(TimePvEStageData data, TimePvEBattle.BattleStopHandler handler)
    {
        try
        {
            if (isEnter)
            {
                return;
            }
            isEnter = true;
            battleConfig = BattleConfigType.PVETime;
            clientTimePvE = new TimePvEBattle();
            clientTimePvE.setup(data, handler);
        }
        catch (System.Exception ex)
        {
            isEnter = false;
            Debuger.LogError(ex);
            Loading.StopLoading();
        }
    }
    #endregion
    #region StoryPvE

    public bool isStoryPvEBattle
    {
        get { return clientBattle != null && clientBattle is StoryPvEBattle; }
    }
    public StoryPvEBattle clientStoryPvE
    {
        get { return clientBattle as StoryPvEBattle; }
        set { clientBattle = value; }
    }

    
	/// <summary>
	/// Coroutine variant of StoryEnter. It waits 0.3 seconds, shows the loading screen and loads
	/// story data, then yields a non-instruction value, which Unity treats as waiting one frame
	/// before init runs.
	/// </summary>
	public System.Collections.IEnumerator StoryEnterForReplay()
	{
		yield return new WaitForSeconds(0.3F);
		Loading.StartLoading();
		StoryPvEData data = new StoryPvEData();
		data.Load();
		yield return 1;
        // When the story battle stops, NGUIExtraMan is disabled and a story tip is shown. Closing
        // that tip removes it, clears the stored story reports, switches to StateMainMenu, exits
        // the battle and re-enables NGUIExtraMan, in that order.
        Util.BattleMgr.StoryPvEInit(data, delegate(StoryPvEData storyData)
        {
            Util.NGUIExtraMan.isEnable = false;
            StoryTipUI storyUI = new StoryTipUI(storyData.story, storyData.storyVoice, delegate(StoryTipUI node)
            {
                node.RemoveFromParent(true);
                GameDataManager.Instance.storyReports = null;
                ScreenViewMgr.Instance.Replace("StateMainMenu", null);
                Util.BattleMgr.BattleExit();
                Util.NGUIExtraMan.isEnable = true;
            });
            storyUI.Show();
        });
	}
	
	/// <summary>
	/// Same flow as StoryEnterForReplay without the delay or the loading screen, so story data
	/// loads and the battle starts in the same call.
	/// </summary>
	public void StoryEnter()
	{
		StoryPvEData data = new StoryPvEData();
		data.Load();
        Util.BattleMgr.StoryPvEInit(data, delegate(StoryPvEData storyData)
        {
            Util.NGUIExtraMan.isEnable = false;
            StoryTipUI storyUI = new StoryTipUI(storyData.story, storyData.storyVoice, delegate(StoryTipUI node)
            {
                node.RemoveFromParent(true);
                GameDataManager.Instance.storyReports = null;
                ScreenViewMgr.Instance.Replace("StateMainMenu", null);
                Util.BattleMgr.BattleExit();
                Util.NGUIExtraMan.isEnable = true;
            });
            storyUI.Show();
        });
	}
	
	/// <summary>
	/// Private entry used only by the two story methods. It sets no battleConfig, so the story
	/// battle uses whatever value is current, which is Defalut after a BattleExit.
	/// </summary>
	private void StoryPvEInit(StoryPvEData data,StoryPvEBattle.BattleStopHandler handler)
	{
		try
		{
			if (isEnter)
			{
				return;
			}
			isEnter = true;
			clientStoryPvE = new StoryPvEBattle();
			clientStoryPvE.setup(data, handler);
		}
		catch (System.Exception ex)
		{
			isEnter = false;
			Debuger.LogError(ex);
			Loading.StopLoading();
		}
	}
	#endregion
    #region PVP
    /// <summary>
    /// Shared slot view for every formation-versus-formation battle type; the PvP Init methods
    /// below all assign through it.
    /// </summary>
    public UnityPVPBattle clientPVP
    {
        get { return clientBattle as UnityPVPBattle; }
        set { clientBattle = value; }
    }

    /// <summary>
    /// Formations are validated before the isEnter check, so an empty side fails with a log, a
    /// stopped loading screen and LuaCallback(true) even while another battle is running. The
    /// sceneID parameter hides the field of the same name and is passed to setup unchanged. This is
    /// the only init that turns on isRecordRec before setup.
    /// </summary>
    public void NorthBattleInit(FormationDetail ourFormation, FormationDetail enermyFormation, LuaFunction LuaCallback, int sceneID, string sceneName, int stageID)
    {
        try
        {

            if (ourFormation.heroList.Count <= 0 || enermyFormation.heroList.Count <= 0)
            {
                Debuger.LogError("NorthBattle  ourFormation.heroList.Count=" + ourFormation.heroList.Count + ",enermyFormation.heroList.Count=" + enermyFormation.heroList.Count);
                Loading.StopLoading();
                if (LuaCallback != null)
                {
                    LuaCallback.vcall(true);
                }

                return;
            }
            if (Util.BattleMgr.isShowLog)
            {
                Debug.Log("NorthBattle  ourFormation.heroList.Count=" + ourFormation.heroList.Count + ",enermyFormation.heroList.Count=" + enermyFormation.heroList.Count);
            }



            if (isEnter)
            {
                return;
            }
            isEnter = true;
            battleConfig = BattleConfigType.PVPNorth;
            clientPVP = new NorthBattle();
            clientPVP.isRecordRec = true;
            (clientPVP as NorthBattle).setup(ourFormation, enermyFormation, LuaCallback, sceneID, sceneName, stageID);
        }
        catch (Exception ex)
        {
            isEnter = false;
            Debuger.LogError(ex);
        }
    }

    /// <summary>
    /// Same validation and guard pattern as NorthBattleInit, with config PVPExchange; unlike the
    /// other PvP inits its catch block does not stop the loading screen.
    /// </summary>
    public void ChatQiecuoInit(FormationDetail ourFormation, FormationDetail enermyFormation, LuaFunction LuaCallback)
    {
        try
        {
            
            if (ourFormation.heroList.Count <= 0 || enermyFormation.heroList.Count <= 0)
            {
                Debuger.LogError("PVP  ourFormation.heroList.Count=" + ourFormation.heroList.Count + ",enermyFormation.heroList.Count=" + enermyFormation.heroList.Count);
                Loading.StopLoading();
                if (LuaCallback != null)
                {
                    LuaCallback.vcall(true);
                }

                return;
            }
            if (Util.BattleMgr.isShowLog)
            {
                Debug.Log("PVP  ourFormation.heroList.Count=" + ourFormation.heroList.Count + ",enermyFormation.heroList.Count=" + enermyFormation.heroList.Count);
            }

                

            if (isEnter)
            {
                return;
            }
            isEnter = true;
            battleConfig = BattleConfigType.PVPExchange;
            clientPVP = new ChatQiecuoBattle();
            clientPVP.setup(ourFormation, enermyFormation, LuaCallback, false, true);
        }
        catch (Exception ex)
        {
            isEnter = false;
            Debuger.LogError(ex);
        }
    }

    /// <summary>
    /// Same pattern with config PVPRandom; the stage name is handed to setup, which requires the
    /// cast to PvEPKBattle.
    /// </summary>
    public void PvEPKBattleInit(FormationDetail ourFormation, FormationDetail enermyFormation, string stageName,
        LuaFunction LuaCallback)
    {
        try
        {
            if (ourFormation.heroList.Count <= 0 || enermyFormation.heroList.Count <= 0)
            {
                Debuger.LogError("PVP  ourFormation.heroList.Count=" + ourFormation.heroList.Count + ",enermyFormation.heroList.Count=" + enermyFormation.heroList.Count);
                Loading.StopLoading();
                if (LuaCallback != null)
                {
                    LuaCallback.vcall(true);
                }

                return;
            }
            if (Util.BattleMgr.isShowLog)
            {
                Debug.Log("PVP  ourFormation.heroList.Count=" + ourFormation.heroList.Count + ",enermyFormation.heroList.Count=" + enermyFormation.heroList.Count);
            }



            if (isEnter)
            {
                return;
            }
            isEnter = true;
            battleConfig = BattleConfigType.PVPRandom;
            clientPVP = new PvEPKBattle();
            (clientPVP as PvEPKBattle).setup(ourFormation, enermyFormation, stageName, LuaCallback, false, true);
        }
        catch (Exception ex)
        {
            isEnter = false;
            Debuger.LogError(ex);
        }
    }

    /// <summary>
    /// Same pattern with config PVPOther; failures after validation also stop the loading screen.
    /// </summary>
    public void FuckOtherPvPInit(FormationDetail ourFormation, FormationDetail enermyFormation, LuaFunction LuaCallback)
    {
        try
        {

            if (ourFormation.heroList.Count <= 0 || enermyFormation.heroList.Count <= 0)
            {
                Debuger.LogError("PVP  ourFormation.heroList.Count=" + ourFormation.heroList.Count +
                                 ",enermyFormation.heroList.Count=" + enermyFormation.heroList.Count);
                Loading.StopLoading();
                if (LuaCallback != null)
                {
                    LuaCallback.vcall(true);
                }

                return;
            }
            if (Util.BattleMgr.isShowLog)
            {
                
                Debug.Log(string.Format("PVP Pillage ourFormation.heroList.Count={0},enermyFormation.heroList.Count={1}",
                    ourFormation.heroList.Count, enermyFormation.heroList.Count));
            }


            if (isEnter)
            {
                return;
            }
            isEnter = true;
            battleConfig = BattleConfigType.PVPOther;

            clientPVP = new FuckOtherPvPBattle();
            clientPVP.setup(ourFormation, enermyFormation, LuaCallback, false, true);
        }
        catch (Exception ex)
        {
            isEnter = false;
            Debuger.LogError(ex);
            Loading.StopLoading();
        }
    }


    /// <summary>
    /// Type test on the shared slot; false between battles.
    /// </summary>
    public bool isPillagePvPBattle
    {
        get { return clientBattle != null && clientBattle is PillagePvPBattle; }
    }
    /// <summary>
    /// True only for a UnityPVPBattle that is not a ChatQiecuoBattle, FuckOtherPvPBattle,
    /// MonthPvPBattle, NorthBattle or PillagePvPBattle. A battle created through PVPInit or
    /// BattlePVPCommonInit counts unless its type derives from one of those five.
    /// </summary>
    public bool isPVP
    {
        get { return (clientBattle != null) && (clientBattle is UnityPVPBattle) && !(clientBattle is ChatQiecuoBattle) && !(clientBattle is FuckOtherPvPBattle) && !(clientBattle is MonthPvPBattle) && !(clientBattle is NorthBattle) && !(clientBattle is PillagePvPBattle); }
    }

    public bool isMonthPVP
    {
        get { return clientBattle != null && clientBattle is MonthPvPBattle; }
    }

    /// <summary>
    /// Like the other PvP inits, but it sets no battleConfig and passes false for both trailing
    /// setup flags where the others pass false, true.
    /// </summary>
    public void PillagePvPInit(FormationDetail ourFormation, FormationDetail enermyFormation, LuaFunction LuaCallback)
    {
        try
        {
            if (ourFormation.heroList.Count <= 0 || enermyFormation.heroList.Count <= 0)
            {
                Debuger.LogError(string.Format("PVP  ourFormation.heroList.Count={0},enermyFormation.heroList.Count={1}",
                    ourFormation.heroList.Count, enermyFormation.heroList.Count));
                Loading.StopLoading();
                if (LuaCallback != null)
                {
                    LuaCallback.vcall(true);
                }

                return;
            }
            if (Util.BattleMgr.isShowLog)
            {

                Debug.Log(string.Format("PVP Pillage ourFormation.heroList.Count={0},enermyFormation.heroList.Count={1}",
                    ourFormation.heroList.Count, enermyFormation.heroList.Count));
            }


            if (isEnter)
            {
                return;
            }
            isEnter = true;
            clientPVP = new PillagePvPBattle();
            clientPVP.setup(ourFormation, enermyFormation, LuaCallback, false, false);
        }
        catch (Exception ex)
        {
            isEnter = false;
            Debuger.LogError(ex);
            Loading.StopLoading();
        }
    }

    /// <summary>
    /// An empty side here shows the pvp_tip_63 toast instead of calling LuaCallback, so Lua gets no
    /// callback on that path. Otherwise it follows the usual guard pattern with config PVPHegemony.
    /// </summary>
    public void MonthBattlePvPInit(FormationDetail ourFormation, FormationDetail enermyFormation, LuaFunction LuaCallback)
    {
        try
        {

            if (ourFormation.heroList.Count <= 0 || enermyFormation.heroList.Count <= 0)
            {
                Debuger.LogError(string.Format("PVP MonthBattlePvPInit ourFormation.heroList.Count={0},enermyFormation.heroList.Count={1}",
                    ourFormation.heroList.Count, enermyFormation.heroList.Count));
                Loading.StopLoading();
                Tip.Toast(LangManager.GetMsg(LangMsgType.CustomError, "pvp_tip_63"));

                return;
            }
            if (Util.BattleMgr.isShowLog)
            {

                Debug.Log(string.Format("PVP MonthBattlePvPInit ourFormation.heroList.Count={0},enermyFormation.heroList.Count={1}",
                    ourFormation.heroList.Count, enermyFormation.heroList.Count));
            }


            if (isEnter)
            {
                return;
            }
            isEnter = true;
            battleConfig = BattleConfigType.PVPHegemony;
            clientPVP = new MonthPvPBattle();
            clientPVP.setup(ourFormation, enermyFormation, LuaCallback, false, true);
        }
        catch (Exception ex)
        {
            isEnter = false;
            Debuger.LogError(ex);
            Loading.StopLoading();
        }
    }
    #endregion
    #region GuildCopy

    /// <summary>
    /// Shared slot view typed as GuildCopyBattle; null when another battle type is active.
    /// </summary>
    public GuildCopyBattle guildCopyBattle
    {
        get { return clientBattle as GuildCopyBattle; }
        set { clientBattle = value; }
    }

    public bool isGuildCopyBattle
    {
        get { return clientBattle != null && clientBattle is GuildCopyBattle; }
    }

    /// <summary>
    /// Guild copy battles start through init rather than setup and set no battleConfig; failure
    /// releases the guard and stops the loading screen.
    /// </summary>
    public void GuildCopyInit(FactionCopyResultView items, GuildCopySceneConfig config)
    {
        try
        {
            if (isEnter)
            {
                return;
            }
            isEnter = true;
            guildCopyBattle = new GuildCopyBattle();
            guildCopyBattle.init(items, config);
        }
        catch (System.Exception ex)
        {
            isEnter = false;
            Debuger.LogError(ex);
            Loading.StopLoading();
        }
    }
    #endregion
    #region ArenaBattle
    /// <summary>
    /// Arena entry: an empty side gives the pvp_tip_63 toast, otherwise a BattleArena is created
    /// with config PVPArena.
    /// </summary>
    public void PVPInit(FormationDetail ourFormation, FormationDetail enermyFormation, LuaFunction LuaCallback)
    {
        try
        {

            if (ourFormation.heroList.Count <= 0 || enermyFormation.heroList.Count <= 0)
            {
                Debuger.LogError(string.Format("PVP  ourFormation.heroList.Count={0},enermyFormation.heroList.Count={1}",
                    ourFormation.heroList.Count, enermyFormation.heroList.Count));
                Loading.StopLoading();
                Tip.Toast(LangManager.GetMsg(LangMsgType.CustomError, "pvp_tip_63"));

                return;
            }
            if (Util.BattleMgr.isShowLog)
            {

                Debug.Log(string.Format("PVP  ourFormation.heroList.Count={0},enermyFormation.heroList.Count={1}",
                    ourFormation.heroList.Count, enermyFormation.heroList.Count));
            }


            if (isEnter)
            {
                return;
            }
            isEnter = true;
            battleConfig = BattleConfigType.PVPArena;
            clientPVP = new BattleArena();
            clientPVP.setup(ourFormation, enermyFormation, LuaCallback, false, true);
        }
        catch (Exception ex)
        {
            isEnter = false;
            Debuger.LogError(ex);
            Loading.StopLoading();
        }
    }

	/// <summary>
	/// Same as the arena PVPInit above, except stageName is stored on the battle before setup, so
	/// setup can already read it.
	/// </summary>
	public void PVPInit(FormationDetail ourFormation, FormationDetail enermyFormation, LuaFunction LuaCallback,string stageName)
	{
		try
		{
			if (ourFormation.heroList.Count <= 0 || enermyFormation.heroList.Count <= 0)
			{
				Debuger.LogError(string.Format("PVP  ourFormation.heroList.Count={0},enermyFormation.heroList.Count={1}",
				                               ourFormation.heroList.Count, enermyFormation.heroList.Count));
				Loading.StopLoading();
				Tip.Toast(LangManager.GetMsg(LangMsgType.CustomError, "pvp_tip_63"));
				
				return;
			}
			if (Util.BattleMgr.isShowLog)
			{
				
				Debug.Log(string.Format("PVP  ourFormation.heroList.Count={0},enermyFormation.heroList.Count={1}",
				                        ourFormation.heroList.Count, enermyFormation.heroList.Count));
			}
			
			
			if (isEnter)
			{
				return;
			}
			isEnter = true;
			battleConfig = BattleConfigType.PVPArena;
			clientPVP = new BattleArena();
			clientPVP.stageName = stageName;
			clientPVP.setup(ourFormation, enermyFormation, LuaCallback, false, true);
		}
		catch (Exception ex)
		{
			isEnter = false;
			Debuger.LogError(ex);
			Loading.StopLoading();
		}
	}
    #endregion
    #region BattlePvP
    /// <summary>
	///  BattlePvP通用的战斗入口
	/// </summary>
	/// <param name="ourFormationDetail">Our formation.</param>
	/// <param name="enemyFormationDetail">Enermy formation.</param>
	/// <param name="stageName">Stage name.--我方战斗场景</param>
	/// <param name="LuaCallback">Lua callback.</param>
	/// <param name="sceneID">战斗场景ID-编辑器</param>
    /// <param name="isValidateRecorder">是否使用具体的战报进行场景的战斗</param>
	/// <param name="isReplayRecorder">是否是回放录制的战报，增加用户体验</param>
	/// <param name="inPlayRec">是否回放战报类型</param>
	/// <param name="inRecordRec">是否录制战报类型</param>
	/// <param name="isOurControl">是否我方控制</param>
	/// <param name="isCanBack">是否开启后台，退出战斗</param>
	/// <param name="LuaBackCallback">开启回调函数</param>
	public void BattlePVPCommonInit(FormationDetail ourFormationDetail, FormationDetail enemyFormationDetail
		, LuaFunction LuaCallback,string stageName,int sceneID = 1100001
		,bool isValidateRecorder = true, bool isReplayRecorder = false,bool inPlayRec = false , bool inRecordRec=false
		,bool isOurControl=false,bool isCanBack = false,LuaFunction LuaBackCallback=null)
	{
		// This overload sets no battleConfig, while the unit-list overload below sets WordBoss;
		// battles started here read the previous value, Defalut after a BattleExit.
		try
		{
			if (ourFormationDetail.heroList.Count <= 0 || enemyFormationDetail.heroList.Count <= 0)
			{
				Debuger.LogError(string.Format("BattlePVPCommonInit  ourFormation.heroList.Count={0},enermyFormation.heroList.Count={1}",
				                               ourFormationDetail.heroList.Count, enemyFormationDetail.heroList.Count));
				Loading.StopLoading();
				Tip.Toast(LangManager.GetMsg(LangMsgType.CustomError, "pvp_tip_63"));
				
				return;
			}
			if (Util.BattleMgr.isShowLog)
			{
				
				Debug.Log(string.Format("BattlePVPCommonInit  ourFormation.heroList.Count={0},enermyFormation.heroList.Count={1}",
				                        ourFormationDetail.heroList.Count, enemyFormationDetail.heroList.Count));
			}
			
			
			if (isEnter)
			{
				return;
			}
			isEnter = true;
			clientPVP = new BattlePVPCommon();
			BattlePVPCommon enemy = (clientPVP as BattlePVPCommon);
			enemy.InitCommon(ourFormationDetail, enemyFormationDetail, LuaCallback, stageName,sceneID,isValidateRecorder,isReplayRecorder,inPlayRec,inRecordRec,isOurControl,isCanBack,LuaBackCallback);
		}
		catch (Exception ex)
		{
			isEnter = false;
			Debuger.LogError(ex);
			Loading.StopLoading();
		}
	}

    /// <summary>
    /// Wraps a single boss in a one-element array and defers through the array overload to the list
    /// overload, so all three share one validation and guard path.
    /// </summary>
    public void BattlePVPCommonInit(FormationDetail ourFormationDetail, XSanguoUnitDimic bossUnitDimic
        , LuaFunction LuaCallback, string stageName, int sceneID = 1100001
        , bool isValidateRecorder = true, bool isReplayRecorder = false, bool inPlayRec = false, bool inRecordRec = false
        , bool isOurControl = false, bool isCanBack = false, LuaFunction LuaBackCallback = null)
    {
        BattlePVPCommonInit(ourFormationDetail, new XSanguoUnitDimic[] { bossUnitDimic }, LuaCallback, stageName, sceneID,isValidateRecorder, isReplayRecorder,
            inPlayRec, inRecordRec, isOurControl, isCanBack, LuaBackCallback); 
    }

    /// <summary>
    /// Copies the array into a new List so the list overload owns its own collection.
    /// </summary>
    public void BattlePVPCommonInit(FormationDetail ourFormationDetail, XSanguoUnitDimic[] enemyUnitDimicArry
        , LuaFunction LuaCallback, string stageName, int sceneID = 1100001
        , bool isValidateRecorder = true, bool isReplayRecorder = false, bool inPlayRec = false, bool inRecordRec = false
        , bool isOurControl = false, bool isCanBack = false, LuaFunction LuaBackCallback = null)
    {
        BattlePVPCommonInit(ourFormationDetail, new List<XSanguoUnitDimic>(enemyUnitDimicArry), LuaCallback, stageName, sceneID, isValidateRecorder, isReplayRecorder,
           inPlayRec, inRecordRec, isOurControl, isCanBack, LuaBackCallback); 
    }

    /// <summary>
    /// Checks the enemy side by unit count rather than by formation hero count. It sets WordBoss
    /// before creating the battle, so the config getters use that row during InitCommon.
    /// </summary>
    public void BattlePVPCommonInit(FormationDetail ourFormationDetail, List<XSanguoUnitDimic> enemyUnitDimicList
		, LuaFunction LuaCallback,string stageName,int sceneID = 1100001
		,bool isValidateRecorder = true, bool isReplayRecorder = false,bool inPlayRec = false , bool inRecordRec=false
		,bool isOurControl=false,bool isCanBack = false,LuaFunction LuaBackCallback=null)
	{
		try
		{
			if (ourFormationDetail.heroList.Count <= 0 || enemyUnitDimicList.Count <= 0)
			{
				Debuger.LogError(string.Format("BattlePVPCommonInit  ourFormation.heroList.Count={0},enermyFormation.heroList.Count={1}",
				                               ourFormationDetail.heroList.Count, enemyUnitDimicList.Count));
				Loading.StopLoading();
				Tip.Toast(LangManager.GetMsg(LangMsgType.CustomError, "pvp_tip_63"));
				
				return;
			}
			if (Util.BattleMgr.isShowLog)
			{
				
				Debug.Log(string.Format("BattlePVPCommonInit  ourFormation.heroList.Count={0},enermyFormation.heroList.Count={1}",
				                        ourFormationDetail.heroList.Count, enemyUnitDimicList.Count));
			}
			
			
			if (isEnter)
			{
				return;
			}
			isEnter = true;
			battleConfig = BattleConfigType.WordBoss;
			clientPVP = new BattlePVPCommon();
			BattlePVPCommon enemy = (clientPVP as BattlePVPCommon);
            enemy.InitCommon(ourFormationDetail, enemyUnitDimicList, LuaCallback, stageName, sceneID, isValidateRecorder, isReplayRecorder, inPlayRec, inRecordRec, isOurControl, isCanBack, LuaBackCallback);
		}
		catch (Exception ex)
		{
			isEnter = false;
			Debuger.LogError(ex);
			Loading.StopLoading();
		}
	}
	#endregion

	#region RecordReplay  战报回放控制
	
	/// <summary>
	/// Type test on the shared slot; false between battles.
	/// </summary>
	public bool isBattleReportReplay
	{
		get { return clientBattle != null && clientBattle is BattleReportReplay; }
	}

	public BattleReportReplay clientBattleReportReplay
    {
        get { return clientBattle as BattleReportReplay; }
        set { clientBattle = value; }
    }

	/// <summary>
	/// Shared slot view typed as BattleRuntimeReplay; because isRunTimeBattle includes this type,
	/// the config getters treat such a replay as a runtime battle.
	/// </summary>
	public BattleRuntimeReplay battleRuntimeReplay
    {
        get { return clientBattle as BattleRuntimeReplay; }
        set { clientBattle = value; }
    }


	/// <summary>
	/// Replays a runtime battle from a stream the caller provides; the isValidate flag is passed to
	/// setup unchanged. Failure releases the guard and logs only.
	/// </summary>
	public void BattleRuntimeReplay(System.IO.Stream stream, bool isValidate = false)
	{
		try
		{
			if (isEnter)
			{
				return;
			}
			isEnter = true;
			battleRuntimeReplay = new BattleRuntimeReplay();
			battleRuntimeReplay.setup(stream, isValidate);
		}
		catch (Exception ex)
		{
			isEnter = false;
			Debuger.LogError(ex);
		}
	}
	
	/// <summary>
	/// Fetches a stored report by ID and replays it. A null ID or a busy manager only shows
	/// pvp_tip_78. isEnter is set when the fetch response arrives, and an empty response, or one
	/// missing its first entry or fight movie, clears it again with the same toast. The replay
	/// result goes to the Lua callback as hero list, original count, remaining count and win flag.
	/// </summary>
	public void BattleReportReplayInit(string reportID, bool isShowStartDialog, LuaFunction callback)
    {
        try
        {
            if (reportID == null)
            {
                Tip.Toast(LangManager.GetMsg(LangMsgType.CustomError, "pvp_tip_78"));
                return;
            }

            if (isEnter)
            {
                Tip.Toast(LangManager.GetMsg(LangMsgType.CustomError, "pvp_tip_78"));
                return;
            }
            PvPSession.getFightMovie(reportID, delegate(FightMovieView[] view)
            {
                isEnter = true;

                if (view == null || view.Length == 0 || view[0] == null || view[0].fightMovie == null)
                {
                    Tip.Toast(LangManager.GetMsg(LangMsgType.CustomError, "pvp_tip_78"));
                    isEnter = false;
                    return;
                }
                // The movie is GZip-compressed; the decompressed stream is rewound to offset 0 so
                // setup reads it from the start.
                System.IO.MemoryStream stream = view[0].fightMovie.ExtGetDecompressGZip();
                stream.Seek(0, System.IO.SeekOrigin.Begin);
                clientBattleReportReplay = new BattleReportReplay();
                // isWin comes from the server as an int, and only the value 1 counts as a win.
                clientBattleReportReplay.setup(reportID, view[0].isWin == 1, isShowStartDialog, stream, view[0].soloMovie
                    , delegate(List<HeroData> heroList, int origHeroNum, int remainHeroNum, bool isWin)
                    {
                        if (callback != null)
                        {
                            callback.vcall(heroList, origHeroNum, remainHeroNum, isWin);
                        }
                    });

            });
        }
        catch (Exception ex)
        {
            isEnter = false;
            Debuger.LogError(ex);
            Tip.Toast(LangManager.GetMsg(LangMsgType.CustomError, "pvp_tip_78"));
        }
    }

    /// <summary>
    /// Replays from bytes already in hand. It checks the guard first, then rejects a null or empty
    /// movie, both with pvp_tip_78. isCompress chooses between GZip decompression and wrapping the
    /// bytes directly, and the stream is rewound before setup. The extra params array is passed to
    /// the Lua callback as a fifth argument after the result.
    /// </summary>
    public void BattleReportReplayInit(byte[] fightMovie, SceneDuelView[] soloMovies, bool isWin
        , bool isShowStartDialog, bool isCompress, bool isServerReport, LuaFunction callback,params object[] arg)
    {
        try
        {
            if (isEnter)
            {
                Tip.Toast(LangManager.GetMsg(LangMsgType.CustomError, "pvp_tip_78"));
                return;
            }
            if (fightMovie == null || fightMovie.Length <= 0)
            {
                Tip.Toast(LangManager.GetMsg(LangMsgType.CustomError, "pvp_tip_78"));
                return;
            }

            isEnter = true;
            System.IO.MemoryStream stream = null;
            if (isCompress)
            {
                stream = fightMovie.ExtGetDecompressGZip();
            }
            else
            {
                stream = new System.IO.MemoryStream(fightMovie);
            }
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            clientBattleReportReplay = new BattleReportReplay();
            clientBattleReportReplay.setup(stream, soloMovies, isWin, isShowStartDialog, isServerReport
                , delegate(List<HeroData> heroList, int origHeroNum, int remainHeroNum, bool result)
                {
                    if (callback != null)
                    {
                        callback.vcall(heroList, origHeroNum, remainHeroNum, result, arg);
                    }
                });
        }
        catch (Exception ex)
        {
            isEnter = false;
            Debuger.LogError(ex);
            Tip.Toast(LangManager.GetMsg(LangMsgType.CustomError, "pvp_tip_78"));
        }
    }

    #endregion
    #region Worldboss
	/// <summary>
	/// Forwards the force number to the active battle, which must exist.
	/// </summary>
	public int GetRemainUnitCount(int Force)
    {
        return clientBattle.GetRemainUnitCount(Force);
	}
	#endregion

    #region LoadResource
    /// <summary>
    /// Returns the XSango properties of a cloned unit template, so changes the caller makes do not
    /// reach the shared template. A failed lookup or any exception gives null.
    /// </summary>
    public XSangoUnitProperties GetUnitProp(int temID)
    {
        try
        {
            XSangoUnitProperties prop = null;
            UnitInfo unitInfo = Util.BattleMgr.TemplatesMgr.getUnit(temID).Clone() as UnitInfo;
            if (unitInfo == null)
            {
                Debuger.LogError("can't find unit by templateID = " + temID);
                return null;
            }
            prop = unitInfo.Properties as XSangoUnitProperties;
            return prop;
        }
        catch (System.Exception ex)
        {
            Debuger.LogError(ex);
            return null;
        }
    }

    /// <summary>
    /// Preloads into the OUR pool every resource for the formation at index 0, skills included when
    /// isIncludeSkill is set. Names are deduplicated first, nothing is preloaded when the list is
    /// empty, and no progress callback is used.
    /// </summary>
    public void PreloadPoolFormation()
    {
        Formation formation = GameDataManager.Instance.formationData.GetFormationByIndex(0);
        if (formation != null)
        {
            List<string> prefabList = GetFormationResList(formation);
            if (prefabList != null)
            {
                prefabList = StringUtils.UnitqueList(prefabList, false);
                if (prefabList.Count > 0)
                {
                    ObjectPoolMgr.Instance.PreloadResProgress(prefabList, null, ObjectPoolType.OUR);
                }
            }
        }
    }

    /// <summary>
    /// Model-only variant of PreloadPoolFormation. The Lua callback fires once progress reaches 1.
    /// With no formation, no list or an empty list it fires at once, so the caller is not left
    /// waiting on a load that never starts.
    /// </summary>
    public void PreloadPoolFormationModel(LuaFunction callback)
    {
        Formation formation = GameDataManager.Instance.formationData.GetFormationByIndex(0);
        if (formation != null)
        {
            List<string> prefabList = GetFormationResList(formation, true);
            if (prefabList != null)
            {
                prefabList = StringUtils.UnitqueList(prefabList, false);
                if (prefabList.Count > 0)
                {
                    ObjectPoolMgr.Instance.PreloadResProgress(prefabList, delegate(float process)
                    {
                        if (process >= 1)
                        {
                            if (callback != null)
                            {
                                callback.call();
                            }
                        }
                    }, ObjectPoolType.OUR);
                    return;
                }
            }
        }
        if (callback != null)
        {
            callback.call();
        }
    }

    /// <summary>
    /// Collects one entry per formation position. In model-only mode that is the unit file name;
    /// otherwise it is the unit's template resources filtered by the hero's active skills. An
    /// exception is logged and the list gathered up to that point is returned.
    /// </summary>
    public List<string> GetFormationResList(Formation formation, bool isOnlyModel = false)
    {
        List<string> resList = new List<string>();
        try
        {
            foreach (Constants.HeroPositionType posType in formation.PosInfo.Keys)
            {
                HeroData heroData = GameDataManager.Instance.roleData.GetHeroByID(formation.PosInfo[posType].heroId);
                if (isOnlyModel)
                {
                    resList.Add(GetUnitModelRes(heroData.heroConfig.ID));
                }
                else
                {
                    resList.AddRange(GetUnitTemResList(heroData.heroConfig.ID,heroData.GetActiveSkillIDList(), isIncludeSkill));
                }
            }
        }
        catch (Exception ex)
        {
            Debuger.LogError(ex);
        }
        return resList;
    }

    /// <summary>
    /// Clones the unit template so removing skills does not change the shared copy. For example,
    /// skills 101, 102 and 103 with active list 101 and 103 leave 101 and 103, and the index
    /// step-back keeps the loop from skipping the element that shifts into a removed slot. A null
    /// or empty active list keeps every skill. isIncludeSkill false clears the base skill and all
    /// skills, so only the unit's own resources are selected.
    /// </summary>
    public List<string> GetUnitTemResList(int unitTemID, List<int> activeSkillList = null ,bool isIncludeSkill=true)
    {
        List<string> resList = new List<string>();
        try
        {
            UnitInfo unitInfo = Util.BattleMgr.TemplatesMgr.getUnit(unitTemID);
            if (unitInfo != null)
            {
                unitInfo = unitInfo.Clone() as UnitInfo;
                if (isIncludeSkill)
                {
                    if (activeSkillList != null && activeSkillList.Count > 0 && unitInfo.Skills != null)
                    {
                        for (int i = 0; i < unitInfo.Skills.Count; i++)
                        {
                            if (!activeSkillList.Contains(unitInfo.Skills[i].SkillID))
                            {
                                unitInfo.Skills.RemoveAt(i);
                                i--;
                            }
                        }
                    }
                }
                else
                {
                    unitInfo.BaseSkillID = null;
                    unitInfo.Skills.Clear();
                }
                resList.AddRange(Templates.SelectTemplates(unitInfo));
            }
            else
            {
                Debuger.LogWarning("can't find unit by templateID = " + unitTemID);
            }
        }
        catch (Exception ex)
        {
            Debuger.LogError(ex);
        }
        return resList;
    }

    /// <summary>
    /// For each master skill the template ID is the config ID plus 100, so config ID 5 looks up
    /// skill 105. The method collects that skill's resources and each buff's resources, then loads
    /// a Lua script named after the skill ID. A missing skill skips its buffs and its Lua load, and
    /// a missing buff is skipped on its own.
    /// </summary>
    public List<string> GetMasterSkillcRes(List<MasterSkillConfig> masterSkillList)
    {
        List<string> resList = new List<string>();
        if (masterSkillList != null)
        {
            foreach (MasterSkillConfig config in masterSkillList)
            {
                int skillID = config.ID + 100;
                SkillTemplate skillTemplate = Util.BattleMgr.TemplatesMgr.getSkill(skillID);
                if (skillTemplate == null)
                {
                    Debuger.LogWarning("can't find unit by templateID = " + skillID);
                    continue;
                }
                resList.AddRange(Templates.SelectTemplates(skillTemplate));
                foreach (int buffID in config.BuffIDList)
                {
                    BuffTemplate buff = Util.BattleMgr.TemplatesMgr.getBuff(buffID);
                    if (buff == null)
                    {
                        Debuger.LogWarning("can't find unit by buffID = " + buffID);
                        continue;
                    }
                    resList.AddRange(Templates.SelectTemplates(buff));
                }

                XSGLuaManager.GetInstance().Load(skillID.ToString());
                if (Util.BattleMgr.isShowLog)
                {
                    Debug.Log("preload skill lua =" + skillID);
                }
            }
        }
        return resList;
    }

    /// <summary>
    /// Returns the unit's model file name, or an empty string when the template is not found.
    /// </summary>
    public string GetUnitModelRes(int templateID)
    {
        string temRes = string.Empty;
        UnitInfo unitInfo = Util.BattleMgr.TemplatesMgr.getUnit(templateID);
        if(unitInfo != null)
        {
            temRes = unitInfo.FileName; 
        }
        else
        {
            Debuger.LogError("can't find unit by templateID = " + templateID);
        }
        return temRes;
    }

    /// <summary>
    /// Unit resources with all skills stripped, since isIncludeSkill is passed as false.
    /// </summary>
    public List<string> GetUnitRes(int templateID)
    {
        return GetUnitTemResList(templateID, null, false);
    }

    /// <summary>
    /// Returns an empty list when the skill template is missing, so callers can add the result
    /// without a null check.
    /// </summary>
    public List<string> GetSkillRes(int templateID)
    {
        List<string> resList = new List<string>();
        SkillTemplate skillTemplate = Util.BattleMgr.TemplatesMgr.getSkill(templateID);
        if (skillTemplate == null)
        {
            Debuger.LogError("can't find unit by templateID = " + templateID);
        }
        else
        {
            resList.AddRange(Templates.SelectTemplates(skillTemplate));
        }
        return resList;
    }
    #endregion
}
