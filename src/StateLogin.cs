/*
 * Runs the login screen state. OnEnter first tears down leftovers from a previous session (pools,
 * managers, database connections, network session, login session), then restarts the Lua engine
 * and creates and shows a LoginUI bound to this state. SDK logout and switch events are passed to
 * that form only while it is alive. After a server is selected, the form calls LoadGame, whose
 * coroutine waits for the database, may recheck the asset version, connects and then replaces this
 * state with the main loading state. OnExit closes the form.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MFUI;
using SLua;
using CommonUI.Editor.UI;

/// <summary>
/// 登录状态
/// </summary>
public class StateLogin : ScreenView
{
    #region 成员变量 Fields

    /** 登录界面 */
    private LoginUI loginUI;


    private ComfirmPop confirmUI;

    #endregion Fields


    #region init and update

    public StateLogin()//构造函数
    {
    }

    public IEnumerator Start()
    {
        yield return Resources.UnloadUnusedAssets();
    }
    #endregion init and update

    #region 成员方法 Methods

    /// <summary>
    /// LoginSession is cleared before the new LoginUI subscribes to its clear event, so the new
    /// form never reacts to this reset.
    /// </summary>
    public override void OnEnter()
    {


        //清除设置状态
        SettingData.Instance.ResetPrefs();
        ObjectPoolMgr.Instance.Dispose();
        StoryManager.Instance.Dispose();
        MFUIFormManager.Instance.Dispose(true);
        NGUIExtraPanel<PanelSingleTips>.Hide(0);
        resetData();
        GameDataManager.Instance.needShowformationBuffChange = true;
        GameDataManager.Instance.Dispose();
        GameConfigManager.Instance.Dispose();
        RedDotManager.Instance.Clear();
        StaticDatabase.Instance.ReleaseAllConnections();
        GameSession.Instance.disconnect();
        LoginSession.Instance.Clear();
        //加载游戏设置
        SettingData.Instance.LoadSettings();


        TransparentBlack.Instance.Visible = false;


        Util.BattleMgr.BattleExit();
        Util.OneVsOneLocal.CleanScene();
        Util.clearRoot("ConstMainCity");
        Util.clearRoot("ConstFormation");
        FormationCacheManager.Instance.DisposeAll();
        XSangoCommon.Zone.XSangoUnit.UseAutoGuard(false);
        // The Lua engine is restarted before the form is built, since the form later calls Lua
        // modules for the server list and announcements.
        XSanguoLuaEngine.Instance.Init();
        StaticDatabase.registerLua();
        XSanguoLuaEngine.Instance.Launch();

        Debug.Log("=========== StateLogin  OnInit");
        loginUI = new LoginUI(this);
        Camera.main.GetComponent<BlurBackground>().enabled = false;

        GameObject bg = GameObject.Find("login_bg");
        // The background is created only when no active object named login_bg exists, so
        // re-entering does not add another one.
        if (bg == null || bg.activeSelf == false)
        {
            com_main main = GameObject.FindObjectOfType<com_main>();
            BgStretch.CreateBackground("login_bg.png") ;
        }

        //背景音开关
        MusicMgr.Instance.SetBgMusicOnOff(SettingData.Instance.BackgroundSound);
        //音效开关
        MusicMgr.Instance.SetEffectMusicOnOff(SettingData.Instance.GameSound);
        MusicMgr.Instance.PlayBackgroundLogin();

        loginUI.Show();
        // Preloaded into the CONSTANT pool after the form is shown; progress is not reported since
        // the callback is null.
        var list = new List<string>() {
            "/res/xSanguo/sound/bg/music_zhucheng.assetBundles",
            "/res/xSanguo/sound/common/ui_anniu.assetBundles",
            "/res/xSanguo/scene/buzheng.assetBundles", };
        ObjectPoolMgr.Instance.PreloadResProgress(list, null, ObjectPoolType.CONSTANT);
        Singleton<PreloadSqlitData>.GetInstance();

        PanelHeadTips.Show();

        TransparentBlack.Instance.PreGameObject();
    }

    //===========================deal sdk 消息==============
    public void OnUserLogout()
    {
        // SDK events arriving after the form is closed or disposed are ignored.
        if (loginUI != null && !loginUI.IsDispose)
        {
            loginUI.OnSDKLogout();
            LoginSession.Instance.Clear();
        }
    }

    public void OnUserSwitchAccountSuc(LoginResultBrief loginResult)
    {
        if (loginUI != null && !loginUI.IsDispose)
        {
            // On a switch the session is cleared before the form reruns its login coroutine with
            // the new result.
            LoginSession.Instance.Clear();
            loginUI.OnSDKSwitchAccount(loginResult);
        }
    }
    //=============================================

    public void resetData()
    {
        GameDataManager.Instance.canDoUpgradeAward = false;
        GameDataManager.Instance.canDoActivityVIP = false;
        GameDataManager.Instance.canDoActivityRecall = false;
        GameDataManager.Instance.canDoActivityAdmire = false;
        GameDataManager.Instance.canDoActivityCharge = false;
        GameDataManager.Instance.canDoActivityConsume = false;
        GameDataManager.Instance.hasFactionApply = false;
        GameDataManager.Instance.canDoActivityInvite = false;
    }

    /// <summary>
    /// Called by LoginUI.OnSelectSuc after GameSession has its server, uid and token.
    /// </summary>
    public void LoadGame()
    {
        Debug.Log("Start Enter Game!!!!!!!!!!!!!!!!!!!");
        UnitySingleton.Instance.StartCoroutine(doloading());
    }

    /// <summary>
    /// Waits each frame until the static database is ready. If more than 60 seconds have passed
    /// since the last version check (e.g. last at 100 s, now 175 s), it checks again; two
    /// non-empty, differing versions stop loading and abort. It then connects and polls while
    /// Connecting. Any result other than Connected stops loading and stays here; otherwise the
    /// state is replaced before the loading indicator stops.
    /// </summary>
    private IEnumerator doloading() {
        Loading loading = Loading.StartLoading();

        while (!StaticDatabase.Instance.isReady)
        {
            yield return null;
        }
        float updateTime = Time.realtimeSinceStartup - AssetsVersionChecker.lastCheckTime;
        if (updateTime > 60.0f) {//大于六十秒检查版本更新
            string[] serverVersion = new string[2];
            yield return StartCoroutine(AssetsVersionChecker.DoCheckVersion(true,serverVersion));
            if (!string.IsNullOrEmpty(serverVersion[0]) && !string.IsNullOrEmpty(serverVersion[1])
                && serverVersion[0]!=serverVersion[1]) {
                loading.Stop();
                yield break;
            }
        }


        GameSession session = GameSession.Instance;
        Debug.Log("Start Enter Game@@@@@@@@@@@@@@@@@@");
        session.connect();
        while (session.state == GameSession.State.Connecting) {
            yield return null;
        }
        if (session.state != GameSession.State.Connected) {
            loading.Stop();
            yield break ;
        }
        ScreenViewMgr.Instance.Replace("StateMainLoading");
        loading.Stop();
    }

    /// <summary>
    /// Closes the form, which detaches its SDK and session handlers, and drops the reference so SDK
    /// events are ignored afterwards.
    /// </summary>
    public override void OnExit()
    {
        Debug.Log ("=========== StateLogin  OnExit");
        if (loginUI != null)
        {
            loginUI.Close();
            loginUI = null;
        }
        if (confirmUI != null)
        {
            confirmUI.Close(false);
            confirmUI = null;
        }
    }

    #endregion Methods

    /// <summary>
    /// Only a pause, not a resume, refreshes the fixed-time notifications.
    /// </summary>
    public override void OnAppPause(bool pause)
    {
        if (pause)
        {
            GameConfigManager.Instance.notifyConfig.UpdateFixtimeNotifications();
        }
    }
}
