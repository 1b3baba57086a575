/*
 * Boots the game once per run. Awake copies the EnableLog setting to the battle manager, FileLog
 * and Debuger, and starts the UI system, music, SDK wrapper and login background. It then switches
 * loading to MPQ bundles under the Android streaming path. Start returns early when a view is
 * already active. Otherwise it keeps this object across scenes, stops screen sleep, publishes the
 * camera, registers every screen view by name, and navigates to the first one before creating
 * AsyncDispatcher and Scheduler. Pause, enable and disable events pass to ScreenViewMgr and
 * NoticeManager, and destruction disposes StateLoading.filesystem.
 */
using UnityEngine;
using MFUI;
using CommonUnity3D.MFUnity.LoadUtil;

/// <summary>
/// 这个mono里面都是敲硬加载上去的数据资源 以及状态机，
/// 最开始plugins里面把统计bi的mono一起创建出来，下面创建的数据类型，都是存在Plugins 里面如GlobalData
/// 暗含了一部分语义 Plugin->mono
/// 再次启动不会重新创建。
/// </summary>
public class com_main : MonoBehaviour
{
    private Camera mainCamera;
    public GameObject bg;
    public string initState;
    public GameObject ui_loading;//loading界面
    void Awake()
    {
        Debug.Log(Application.persistentDataPath);

		//load configue xml
		Util.BattleMgr.isEnableLog = AppConfig.Instance.GetBool("EnableLog", Util.BattleMgr.isEnableLog);
		FileLog.IsOn = Util.BattleMgr.isEnableLog;
		Debuger.EnableLog = Util.BattleMgr.isEnableLog;

        // The check runs before LOADER_SOURCE_TYPE is forced to MPQ below, so the test path is set
        // only when the configured type was something else.
        if (Util.BattleMgr.LOADER_SOURCE_TYPE != LoaderSourceType.MPQ)
        {
            ProjectSystem.SetTestPath();
        }

        MFUISystem.Start(gameObject);
        MusicMgr.GetInstance();
        MFSDKWrapper.Instance.load();

        // Load background(Mainly for android)
        BgStretch.CreateBackground("login_bg.png");

        // From here on the loader is MPQ, whatever its earlier value.
        Util.BattleMgr.LOADER_SOURCE_TYPE = LoaderSourceType.MPQ;
        MFUnityAssetBundleLoader.SetLoadType(MFUnityAssetBundleLoader.MFUnityLoadType.MPQ);
        MFUnityABLoadAdapter.SetLoadRootPath("/StreamingAssets/Android");

    }

    void Start()
    {
  		//已经启动过就退出
        if (ScreenViewMgr.Instance.currentView != null)
            return;
        // A copy that starts while a view is active returns above and is neither kept nor set up.
        DontDestroyOnLoad(this.gameObject);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;//设置屏幕常亮

        if (mainCamera == null)
        {
            // mainCamera is private and set only here, so it is this object's own camera.
            mainCamera = camera;
        }
        GlobalData.Instance.gameCamera = mainCamera;
        InitNav();

        //AsyncDispatcher is a dispatcher invoke by a new background thread.
        AsyncDispatcher.CreateInstance();
        Scheduler.CreateInstance();
    }

    void OnApplicationPause(bool pauseStatus)
    {
        ScreenViewMgr.Instance.OnAppPause(pauseStatus);
        NoticeManager.Instance.onPause(pauseStatus);
    }

    void InitNav()
    {
        // NavTo and GetView find views by the names given here.
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateSplash>("StateSplash"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateLoading>("StateLoading"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateLogin>("StateLogin"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateMainMenu>("StateMainMenu"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StatePvE>("StatePvE"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StatePvEDetail>("StatePvEDetail"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateZhenfa>("StateZhenfa"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateFormation>("StateFormation"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateHeroView>("StateHeroView"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateBattlePrepare>("StateBattlePrepare"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateBag>("StateBag"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateEquip>("StateEquip"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateBattleTroops>("StateBattleTroops"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateMainLoading>("StateMainLoading"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateGameBase>("StateGameBase"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateEmpty>("StateEmpty"));
        // The name StateYuanfen is backed by the StateEmpty type.
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateEmpty>("StateYuanfen"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateShopView>("StateShopView"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateRunTime>("StateRunTime"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StatePVPBattle>("StatePVPBattle"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateStoryPVEBattle>("StateStoryPVEBattle"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateTimePVEBattle>("StateTimePVEBattle"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateBattleReplay>("StateBattleReplay"));
        ScreenViewLayer.RegViews(new ScreenViewProxy<StateHeroInfo>("StateHeroInfo"));

		int openCustomSplash = AppConfig.Instance.GetInt("OpenCustomSplash", 0);
        // The splash opens only when OpenCustomSplash is exactly 1, initState names no registered
        // view, and the channel is neither 5108 nor 5075.
        if (1 == openCustomSplash && ScreenViewLayer.GetView(initState) == null && MFSDKWrapper.Instance.getChannel() != 5108 && MFSDKWrapper.Instance.getChannel() != 5075)
        {
            //显示开机启动界面
            ScreenViewMgr.Instance.NavTo("StateSplash");
        }
        else
        {
            //直接进入登录界面
            ui_loading.SetActive(true);
            // A missing or unregistered initState falls back to StateLoading.
            if (ScreenViewLayer.GetView(initState) == null)
                initState = "StateLoading";

            ScreenViewMgr.Instance.NavTo(initState);
        }
    }

    void OnEnable()
    {
        // OnEnable reports a resume, which matches the pause that OnDisable reports.
        OnApplicationPause(false);
    }

    void OnDisable()
    {
        ScreenViewMgr.instance.OnAppPause(true);
        NoticeManager.Instance.onPause(true);
    }

    void OnDestroy()
    {
        // Setting the field to null after Dispose keeps a later destroyed copy from disposing it
        // again.
        if (StateLoading.filesystem != null)
        {
            StateLoading.filesystem.Dispose();
            StateLoading.filesystem = null;
        }
    }
}
