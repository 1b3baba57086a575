/*
 * Keeps one persistent Unity component that owns an Ice session reached through a Glacier2 router,
 * tracks its lifecycle in State and recovers from failures. connect and doconnect build a
 * SessionHelper whose callbacks move the state to Connected or Disconnected. reconnectCoroutine
 * then runs initSession, which registers the client servant, fetches the role proxy, initializes
 * and loads the feature sessions and Lua, and reaches Loaded. Requests go through queueAsyncTask:
 * they run at once when Loaded and otherwise wait in the AsyncRequestQueue until a reconnect
 * completes. onSessionException sorts Ice exceptions into disconnect, reconnect, retry or toast,
 * while the reconnect timer, the confirm popup and the loading indicator act as shared flags that
 * keep these paths from overlapping.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using com.GardeVan.Protocol;
using Ice;
using SLua;

[AddComponentMenu("XSanGo/Script/GameSession")]
public class GameSession : MonoBehaviour
{
    /// <summary>
    /// Lifecycle of the session. It is Connecting while the helper's login is pending, Connected
    /// once the router accepts, Loading during initSession, and Loaded only when every load step
    /// finished without an exception. Requests run directly only in Loaded.
    /// </summary>
    public enum State
    {
        Disconnected,
        Connecting,
        Connected,
        Loading,
        Loaded
    }
    /// <summary>
    /// Invoked before the not-enough-money and not-enough-yuanbao popups in onSessionException.
    /// </summary>
    public delegate void DelegateJumpToVIP();
    public DelegateJumpToVIP OnJumpToVIP;
    /// <summary>
    /// Receives the previous state, and the new one is read from state. SetLuaListener adds
    /// LuaOnStateChange to this delegate.
    /// </summary>
    public delegate void DelegateStateChange(State oldState);
    public DelegateStateChange onStateChange;

    private State _state = State.Disconnected;
    /// <summary>
    /// Created in Awake on the same GameObject. It holds tasks that wait for the Loaded state, and
    /// its CanDrop result decides whether cancelling failed work also sends the player back to
    /// login.
    /// </summary>
    public AsyncRequestQueue _requestQueue;
    /// <summary>
    /// Wraps the native session handle. It is replaced on every doconnect and set to null by
    /// disconnect, onDisconnected and OnDisable.
    /// </summary>
    private SessionHelper _helper;
    /// <summary>
    /// Root session proxy handed over by onConnected. InitGameSession sends its setCallback and
    /// getRole requests to it.
    /// </summary>
    private ObjectPrx _session;

    public ServerInfo server { get; set; }
    public string uid { get; set; }
    public string token { get; set; }

    /// <summary>
    /// True only when Unity reports no reachability at all. It is used to show the unreachable tip
    /// instead of attempting a reconnect.
    /// </summary>
    private bool networkUnreachable
    {
        get
        {
            return Application.internetReachability == NetworkReachability.NotReachable;
        }
    }

    public State state
    {
        get
        {
            return _state;
        }

        internal set
        {
            // Listeners are notified only on a real change, so setting Disconnected again, for
            // example from disconnect after onConnectFailed, fires no second notification.
            if (_state != value)
            {
                State oldState = _state;
                _state = value;
                if (onStateChange != null)
                    onStateChange(oldState);
            }
        }
    }

    static GameSession _currentSession = null;
    /// <summary>
    /// Lazy lookup that reuses a GameObject named GameSession when one exists. Otherwise it creates
    /// one, keeps it across scene loads and attaches this component. Once cached, the reference is
    /// returned without another search.
    /// </summary>
    public static GameSession Instance
    {
        get
        {
            if (_currentSession == null)
            {
                GameObject sessionObj = GameObject.Find("GameSession");
                if (sessionObj == null)
                {
                    sessionObj = new GameObject("GameSession");
                    GameObject.DontDestroyOnLoad(sessionObj);
                    _currentSession = sessionObj.AddComponent<GameSession>();
                }
                else
                {
                    _currentSession = sessionObj.GetComponent<GameSession>();
                }
            }
            return _currentSession;
        }
    }

    public void Awake()
    {
        // Awake runs inside the AddComponent call made by Instance, so the queue exists before any
        // caller of Instance can queue a task.
        _requestQueue = gameObject.AddComponent<AsyncRequestQueue>();
    }

    void OnEnable()
    {
        // Routes native Ice log output to the game logger while the component is enabled.
        // OnDisable removes the logger after destroying the helper.
        IceDll.Ice_setLogger(Logger.IceLog);
    }

    void OnDisable()
    {
        if (_helper != null)
        {
            _helper.destroy();
            _helper = null;
        }

        IceDll.Ice_setLogger(null);
    }

    /// <summary>
    /// Pumps the native session every frame. When there is no helper it still calls the update,
    /// passing a zero pointer.
    /// </summary>
    public void Update()
    {
        if (_helper != null)
        {
            IceDll.Session_update(_helper._p);
        }
        else
        {
            IceDll.Session_update(IntPtr.Zero);
        }
    }

    /// <summary>
    /// Drops the Lua listener and every state-change subscriber before disconnecting, so the final
    /// change to Disconnected reaches no listener.
    /// </summary>
    public void Dispose()
    {
        luaListener = null;
        onStateChange = null;
        disconnect();
    }

    /// <summary>
    /// 连接游戏服务器
    /// </summary>
    public void connect()
    {
        // Connect started by the player. It cancels a pending delayed reconnect, hides the loading
        // indicator and resets the attempt counter to 0, which onConnectFailed reads to decide
        // whether to prompt.
        if (reconnectTimer != null)
        {
            Scheduler.Instance.unschedule(reconnectTimer);
            reconnectTimer = null;
        }
        HideLoading();
        reconnectTimes = 0;
        doconnect();
    }

    /// <summary>
    /// background marks a silent attempt. onConnectFailed then prompts only when reconnectTimes is
    /// 0, and reconnectCoroutine skips its prompt after a failed load.
    /// </summary>
    public void doconnect(bool background = false)
    {
        // Cleared so that a later drop by the server is not counted as a disconnect started by the
        // client.
        disconnectInitiative = false;
        connectBackground = background;

        // The old helper is unhooked before it disconnects, so its late callbacks cannot change
        // the state of the new connection. The feature proxies are cleared because they belong to
        // the old session.
        if (_helper != null)
        {
            ClearSession();
            _helper.OnConnected -= onConnected;
            _helper.OnConnectFailed -= onConnectFailed;
            _helper.OnDisconnected -= onDisconnected;
            _helper.OnRefreshFailed -= onRefreshFailed;
            _helper.disconnect();
        }

        // With no server the method returns after the teardown above and leaves state unchanged.
        if (server == null)
        {
            return;
        }

        _helper = new SessionHelper(IceDll.Session_create());
        _helper.OnConnected += onConnected;
        _helper.OnConnectFailed += onConnectFailed;
        _helper.OnDisconnected += onDisconnected;
        _helper.OnRefreshFailed += onRefreshFailed;
        // The router endpoint uses a 15000 ms timeout and appends -z unless the IceEnableZip
        // setting is false. For example, port 4063 and host gs give "Glacier2/router:tcp -p 4063
        // -h gs -t 15000 -z".
        if (AppConfig.Instance.GetBool("IceEnableZip", true))
            _helper.setProperty("Ice.Default.Router", string.Format("Glacier2/router:tcp -p {0} -h {1} -t 15000 -z",
                server.Port, server.IP));
        else
            _helper.setProperty("Ice.Default.Router", string.Format("Glacier2/router:tcp -p {0} -h {1} -t 15000",
                server.Port, server.IP));
        // An optional ice.config in the storage directory is loaded after the router property is
        // set and before init.
        if (File.Exists(ProjectSystem.StorageDir + "/ice.config"))
        {
            _helper.loadProperty(ProjectSystem.StorageDir + "/ice.config");
        }
        // Properties are applied before init. connect then starts the login with uid and token,
        // and the result arrives through OnConnected or OnConnectFailed.
        _helper.init();
        _helper.connect(uid, token);

        // Set after connect is started. reconnectCoroutine waits frame by frame for the state to
        // leave this value.
        state = State.Connecting;
    }

    /// <summary>
    /// The single reconnect or retry dialog. While it is open, reconnect and reconnectLater refuse
    /// to run, and opening a new dialog closes the old one first.
    /// </summary>
    ComfirmPop comfirmPopReconnect;
    /// <summary>
    /// Ignored while a delayed reconnect is pending. If the queue may be dropped and there is no
    /// network, it only toasts and cancels the queued tasks. Otherwise it asks the user: OK
    /// reconnects, or asks again while still unreachable, and Cancel cancels and clears the queue,
    /// also returning to login when the queue held work that may not be dropped.
    /// </summary>
    private void ConfirmReconnect(string tips)
    {
        Debug.LogWarning("ConfirmRetry");
        if (reconnectTimer != null)
        {
            return;
        }
        bool candrop = true;
        candrop = _requestQueue.CanDrop();
        if(candrop && networkUnreachable)
        {
            Tip.Toast(tips);
            _requestQueue.cancelQueuedTasks(tips);
            return;
        }
        if (comfirmPopReconnect != null && !comfirmPopReconnect.IsDispose)
        {
            comfirmPopReconnect.Close();
            comfirmPopReconnect = null;
        }

        // candrop is passed on to the dialog. When it is false a relogin label is supplied,
        // matching the Cancel branch that replaces the screen with StateLogin.
        comfirmPopReconnect = ComfirmPop.Popup(LangManager.GetMsg(LangMsgType.network, "network_10"), tips, delegate (bool ok)
        {
            // Cleared first because reconnect returns early while this dialog reference is still
            // live.
            comfirmPopReconnect = null;
            if (ok)
            {
                if (networkUnreachable)
                {
                    ConfirmReconnect(LangManager.GetMsg(LangMsgType.system, "nettips_unreachable"));
                }
                else
                {
                    reconnect();
                }
            }
            else
            {
                _requestQueue.cancelQueuedTasks(tips);
                _requestQueue.Clear();
                if (!candrop)
                {
                    ScreenViewMgr.Instance.Replace("StateLogin");
                }
            }
        }, false, candrop, candrop ? null : LangManager.GetMsg(LangMsgType.network, "network_relogin"),
            LangManager.GetMsg(LangMsgType.network, "network_11"));
    }

    AsyncTask taskError;
    /// <summary>
    /// The failed task is queued again before CanDrop is read, so the decision includes that task.
    /// OK goes through retryQueuedTask, and Cancel behaves like the Cancel branch in
    /// ConfirmReconnect.
    /// </summary>
    private void ConfirmRetry(AsyncTask task, string tips)
    {
        Debug.LogWarning("ConfirmRetry");

        if (reconnectTimer != null)
        {
            return;
        }

        _requestQueue.Enqueue(task);
        bool candrop = _requestQueue.CanDrop();

        if (comfirmPopReconnect != null && !comfirmPopReconnect.IsDispose)
        {
            comfirmPopReconnect.Close();
            comfirmPopReconnect = null;
        }

        comfirmPopReconnect = ComfirmPop.Popup(LangManager.GetMsg(LangMsgType.network, "network_12"), tips, delegate (bool ok)
        {
            comfirmPopReconnect = null;
            if (ok)
            {
                retryQueuedTask();
            }
            else
            {
                _requestQueue.cancelQueuedTasks(tips);
                _requestQueue.Clear();
                if (!candrop)
                {
                    ScreenViewMgr.Instance.Replace("StateLogin");
                }
            }
        }, false, candrop, candrop ? null : LangManager.GetMsg(LangMsgType.network, "network_relogin"),
            LangManager.GetMsg(LangMsgType.network, "network_11"));
    }

    /// <summary>
    /// Non-null while a delayed reconnect is scheduled. It also works as a lock that makes
    /// ConfirmReconnect, ConfirmRetry, reconnect and reconnectLater return early.
    /// </summary>
    Scheduler.SchedulerEvent reconnectTimer;
    /// <summary>
    /// Shows the loading indicator and schedules one reconnect after delay seconds, unless a dialog
    /// is open or a timer already exists.
    /// </summary>
    private void reconnectLater(float delay, bool inBackground = false)
    {
        if ((comfirmPopReconnect != null && !comfirmPopReconnect.IsDispose) ||
            reconnectTimer != null)
        {
            return;
        }
        ShowLoading();
        reconnectTimer = Scheduler.Instance.schedule(delegate ()
        {
            // Cleared before calling reconnect, which would otherwise return early because the
            // timer is still set.
            reconnectTimer = null;
            reconnect(inBackground);
            return true;
        }, delay);
    }

    /// <summary>
    /// Counts the attempt and starts reconnectCoroutine on UnitySingleton, unless a dialog or a
    /// delayed reconnect is active.
    /// </summary>
    private void reconnect(bool inBackground = false)
    {
        if ((comfirmPopReconnect != null && !comfirmPopReconnect.IsDispose) ||
            reconnectTimer != null)
        {
            return;
        }
        reconnectTimes++;
        UnitySingleton.Instance.StartCoroutine(reconnectCoroutine(inBackground));
    }

    MFUI.Loading loading;
    /// <summary>
    /// The loading indicator is shared by connect, the reconnect paths and disconnect. Each of them
    /// hides it through this method.
    /// </summary>
    private void HideLoading()
    {
        if (loading != null)
        {
            loading.Stop();
            loading = null;
        }
    }

    private void ShowLoading()
    {
        if (loading == null)
        {
            loading = MFUI.Loading.StartLoading(-1);
        }
    }

    /// <summary>
    /// Waits while the state is Connecting. If the connection failed, it hides the loading
    /// indicator unless onConnectFailed already scheduled another delayed attempt. After a full
    /// load it runs the queued requests, checks asset versions and resets the counter. A load that
    /// stops before Loaded prompts for a reconnect, unless the attempt ran in the background.
    /// </summary>
    private IEnumerator reconnectCoroutine(bool inBackground)
    {
        ShowLoading();
        doconnect(inBackground);
        while (state == State.Connecting)
        {
            yield return null;
        }

        if (state != State.Connected)
        {
            if (reconnectTimer == null)
                HideLoading();
            yield break;
        }

        yield return UnitySingleton.Instance.StartCoroutine(initSession());
        HideLoading();

        if (state != State.Loaded)
        {
            Debug.Log(state.ToString());
            if (!connectBackground)
            {
                ConfirmReconnect(LangManager.GetMsg(LangMsgType.network, "network_13"));
            }
            yield break;
        }

        // Queued tasks are released only once the state is Loaded; before that, queueAsyncTask
        // would only queue them again.
        _requestQueue.DequeueAndRun();
        AssetsVersionChecker.checkVersion(false);
        reconnectTimes = 0;
    }

    int reconnectTimes = 0;

    //断连后清空session
    void ClearSession()
    {
        role = null;
        copy = null;
        item = null;
        equip = null;
        formation = null;
        sns = null;
        trader = null;
        chat = null;
        northBattle = null;
        auction = null;
        events = null;
    }

    /// <summary>
    /// Both calls go to the current helper, so they need one to exist. initSession calls AddServant
    /// first, through InitGameSession.
    /// </summary>
    internal IntPtr AddServant(ServantCallback servant, String name)
    {
        return _helper.addServant(servant, name);
    }

    /// <summary>
    /// Arguments are reordered to the helper's order: servant, base servant, then facet name.
    /// </summary>
    internal IntPtr AddServantFacet(String facet, ServantCallback servant, IntPtr baseServant)
    {
        return _helper.addServantFacet(servant, baseServant, facet);
    }

    #region 网络交互接口

    /// <summary>
    /// Base servant that AddCallbackFacet attaches facets to. It has to be set before that call.
    /// </summary>
    public IntPtr roleCallback;
    /// <summary>
    /// Feature proxies used by the feature sessions. role is filled by the getRole response in
    /// InitGameSession.
    /// </summary>
    public ObjectPrx role;
    public ObjectPrx copy;
    public ObjectPrx timePvE;
    public ObjectPrx northBattle;
    public ObjectPrx pvp;
    public ObjectPrx pillage;
    public ObjectPrx item;
    public ObjectPrx equip;
    public ObjectPrx formation;
    public ObjectPrx sns;
    public ObjectPrx trader;
    public ObjectPrx chat;
    public ObjectPrx ladder;
    public ObjectPrx faction;
    public ObjectPrx auction;
    public ObjectPrx hero;
    public ObjectPrx clientLog;
    public ObjectPrx events;
    public ObjectPrx tournament;

    //根据参数判断，如果是主动断开连接则设置为true, 服务器强行断开为false

    public bool disconnectInitiative = false;
    /// <summary>
    /// Remembers whether the current attempt runs in the background. onConnectFailed and
    /// reconnectCoroutine read it to suppress prompts.
    /// </summary>
    private bool connectBackground = false;

    /// <summary>
    /// Cancels the pending timer first so it cannot reopen the connection, clears the queued
    /// requests, then disconnects the helper. state becomes Disconnected even when there was no
    /// helper.
    /// </summary>
    public void disconnect()
    {
        disconnectInitiative = true;
        if (reconnectTimer != null)
        {
            Scheduler.Instance.unschedule(reconnectTimer);
            reconnectTimer = null;
        }
        HideLoading();
        _requestQueue.Clear();
        if (_helper != null)
        {
            _helper.disconnect();
            _helper = null;
        }
        state = State.Disconnected;
    }

    /// <summary>
    /// Ends the tutorial, disconnects and shows the note. Whatever the player answers, the callback
    /// replaces the screen with StateLogin.
    /// </summary>
    public void close(string note)
    {
        UETutoialSystem.GetInstance().EndTutoial();
        disconnect();
        ComfirmPop.Popup(note, (flag) =>
        {
            ScreenViewMgr.Instance.Replace("StateLogin");
        }, true);
    }

    /// <summary>
    /// The native handle is wrapped as the root proxy before the state switches, so listeners
    /// reacting to Connected already find _session set.
    /// </summary>
    private void onConnected(IntPtr session)
    {
        _session = new ObjectPrx(session);
        state = State.Connected;
    }

    /// <summary>
    /// A denied or refused connection prompts for a relogin, or toasts on the login screen, then
    /// cancels the queue and clears the login session. Other failures choose a tip by exception
    /// type and prompt for a reconnect, except for a background attempt after at least one try.
    /// </summary>
    private void onConnectFailed(Ice.Exception e)
    {
        state = State.Disconnected;
        Debug.Log("onConnectFailed " + e.ToString() + e.Message + reconnectTimes.ToString());
        if (e is Glacier2.PermissionDeniedException && reconnectTimes > 0 && reconnectTimes < 1)
        {
            reconnectLater(Util.BattleMgr.networkReconnectDelay, connectBackground);
            return;
        }
        // The tutorial is ended for every failure that reaches this point.
        UETutoialSystem.GetInstance().EndTutoial();
        if (e is Glacier2.PermissionDeniedException || e is ConnectionRefusedException)
        {
            if (ScreenViewMgr.Instance.currentState != "StateLogin")
            {
                // Clicks on the 3D formation stay disabled until the relogin dialog is answered.
                Formation3DManager.Instance.Clickable = false;
                ComfirmPop.Popup(LangManager.GetMsg(LangMsgType.system, "nettips_require_relogin"), (flag) =>
                {
                    ScreenViewMgr.Instance.Replace("StateLogin");
                    Formation3DManager.Instance.Clickable = true;
                }, true);
            }
            else
            {
                Tip.Toast(LangManager.GetMsg(LangMsgType.system, "nettips_connect_denied"));
            }

            // Pending work is cancelled with an empty message, then the queue and the stored login
            // data are cleared.
            _requestQueue.cancelQueuedTasks(string.Empty);
            _requestQueue.Clear();
            LoginSession.Instance.Clear();
        }
        else
        {
            String tips;

            if (e is ConnectionLostException)
            {
                tips = LangManager.GetMsg(LangMsgType.system, "nettips_connect_destroyed");
            }
            else if (e is Ice.TimeoutException)
                tips = LangManager.GetMsg(LangMsgType.system, "nettips_connect_timeout");
            else if (e is CommunicatorDestroyedException)
                tips = LangManager.GetMsg(LangMsgType.system, "nettips_connect_destroyed");
            else
                tips = LangManager.GetMsg(LangMsgType.system, "nettips_connect_fail");
            // For example, a background attempt with reconnectTimes 1 stays silent, while a
            // foreground attempt or one with reconnectTimes 0 shows the dialog.
            if (!connectBackground || reconnectTimes == 0)
            {
                ConfirmReconnect(tips);
            }
        }
    }

    /// <summary>
    /// Handles a close reported by the helper. The proxies are cleared, the helper is destroyed
    /// rather than disconnected, and the state is set; no reconnect is started here.
    /// </summary>
    private void onDisconnected()
    {
        ClearSession();
        if (_helper != null)
        {
            _helper.destroy();
            _helper = null;
        }
        state = State.Disconnected;
    }

    /// <summary>
    /// Acts only while Loaded. The session counts as lost when time exceeds the helper's session
    /// timeout or the error is a missing session or a lost connection. If any request is running or
    /// queued it stops after marking Disconnected; otherwise it sets the counter to 1 and
    /// reconnects in 2 seconds.
    /// </summary>
    private void onRefreshFailed(Ice.Exception ex, int time)
    {
        if (state == State.Loaded)
        {
            if (time > _helper.sessionTimeout || ex is Glacier2.SessionNotExistException
                || ex is ConnectionLostException)
            {
                state = State.Disconnected;
                if (_requestQueue._runningTask.Count > 0 || _requestQueue._queuedTask.Count > 0)
                    return;
                reconnectTimes = 1;
                reconnectLater(2);
            }
        }
    }

    /// <summary>
    /// Overload without a forced disconnect. luaQueueCall2 uses it as the default exception
    /// handler.
    /// </summary>
    public void onSessionException(Ice.Exception e)
    {
        onSessionException(e, false);
    }

    /// <summary>
    /// Maps an exception to player-facing text. UnknownUserException returns its Data and
    /// NoteException returns its reason; every other type returns a localized message, with
    /// unmatched types falling back to nettips_exp.
    /// </summary>
    public string GetExceptionTips(Ice.Exception e)
    {
        if (e is UnknownUserException)
        {
            Debug.Log("Reson::" + ((UnknownUserException)e).Data);
            return ((UnknownUserException)e).Data.ToString();
        }
        else if (e is ConnectionLostException)
            return LangManager.GetMsg(LangMsgType.system, "nettips_exp_destroyed");
        else if (e is ProtocolException)
            return LangManager.GetMsg(LangMsgType.system, "nettips_exp_protocol");
        else if (e is com.GardeVan.Protocol.NoteException)
        {
            return ((com.GardeVan.Protocol.NoteException)e).reason;
        }
        else if (e is Ice.TimeoutException)
            return LangManager.GetMsg(LangMsgType.system, "nettips_exp_timeout");
        else if (e is CommunicatorDestroyedException)
            return LangManager.GetMsg(LangMsgType.system, "nettips_exp_destroyed");
        else if (e is ConnectFailedException)
            return LangManager.GetMsg(LangMsgType.system, "nettips_connect_fail");
        else if (e is SocketException)
        {
            return LangManager.GetMsg(LangMsgType.system, "nettips_exp_destroyed");
        }
        else
        {
            return LangManager.GetMsg(LangMsgType.system, "nettips_exp");
        }
    }

    /// <summary>
    /// Sorts the exception into one action, with a forced disconnect taking priority over
    /// reconnect, then retry, then a plain toast. For example, Ice.TimeoutException sets a tip and
    /// retry, which leads to ConfirmRetry. ConnectionLostException sets only reconnect, so it
    /// reconnects silently after requeuing the task. An unmatched type sets a tip and reconnect,
    /// which opens ConfirmReconnect.
    /// </summary>
    public void onSessionException(Ice.Exception e, bool force_disconnect)
    {
        Debuger.LogWarning("IceException " + e);
        MFUI.Loading.StopLoading();

        bool disconnect = force_disconnect;
        bool reconnect = false;
        bool retry = false;
        string tips = null;
        // The failing task arrives in the exception's Data under "action". Its presence makes
        // retry the default for branches that do not clear it, such as UnknownException.
        AsyncTask task = e.Data["action"] as AsyncTask;
        if (task != null)
        {
            retry = true;
        }
        // No retry. A shortage of the MilitaryOrder currency also starts a request to buy
        // vitality.
        if (e is NotEnoughException)
        {
            retry = false;
            NotEnoughException ex = (e as NotEnoughException);
            if (ex.type == CurrencyType.MilitaryOrder)
            {
                PvESession.ReqBuyVit();
            }
        }
        else if (e is ConnectionLostException)
        {
            reconnect = true;
        }
        else if (e is Ice.TimeoutException)
        {
            tips = GetExceptionTips(e);
            retry = true;
        }
        else if (e is CommunicatorDestroyedException)
        {
            tips = GetExceptionTips(e);
            reconnect = true;
        }
        else if (e is NotEnoughMoneyException)
        {
            retry = false;
            // On the StateBattleTroops screen only a toast is shown. Elsewhere it invokes
            // OnJumpToVIP and offers the Lua gold exchange window.
            if (ScreenViewMgr.Instance.currentState == "StateBattleTroops")
            {
                Tip.Toast(LangManager.GetMsg(LangMsgType.system, "nettips_exp_money"));
            }
            else
            {
                if (OnJumpToVIP != null)
                    OnJumpToVIP();
                ComfirmPop.Popup(LangManager.GetMsg(LangMsgType.system, "nettips_exp_money"), LangManager.GetMsg(LangMsgType.common, "r_ask_gold2money"),
                    (bool ok) =>
                    {
                        if (ok)
                        {
                            LuaSupport.CallLuaClassMethod("script.State.StateMain.GoldExchangeUI", "Show");
                        }
                    }, false, true);
            }
        }
        else if (e is NotEnoughYuanBaoException)
        {
            retry = false;
            if (OnJumpToVIP != null)
                OnJumpToVIP();
            ComfirmPop.Popup(LangManager.GetMsg(LangMsgType.system, "nettips_exp_yuanbao"), LangManager.GetMsg(LangMsgType.common, "r_ask_charge"),
                (bool ok) =>
                {
                    if (ok)
                    {
                        if (ScreenViewMgr.Instance.currentState == "StateBattleTroops")
                            LuaSupport.CallLuaClassMethod("script.State.StateVIP.VipUI", "ShowNoneState");
                        else
                            LuaSupport.CallLuaClassMethod("script.State.StateVIP.VipUI", "ShowNoneState");
                    }
                }, false, true);
        }
        else if (e is UserException)
        {
            tips = GetExceptionTips(e);
            retry = false;
        }
        else if (e is UnknownException)
        {
            tips = GetExceptionTips(e);
        }
        else if (e is TaskCanceledException)
        {
            retry = false;
        }
        else
        {
            tips = GetExceptionTips(e);
            reconnect = true;
        }

        if (disconnect)
        {
            this.disconnect();
        }
        else if (reconnect)
        {
            // Even a silent reconnect becomes a prompt when the network is unreachable, because
            // tips is then non-empty.
            if (networkUnreachable)
            {
                tips = LangManager.GetMsg(LangMsgType.system, "nettips_unreachable");
            }
            // Requeued first so that reconnectCoroutine runs the task once the session is Loaded.
            if (task != null)
            {
                _requestQueue.Enqueue(task);
            }
            if (string.IsNullOrEmpty(tips))
            {
                this.reconnect();
            }
            else
            {
                ConfirmReconnect(tips);
            }
        }
        else if (retry)
        {
            ConfirmRetry(task, tips);
        }
        else if (!string.IsNullOrEmpty(tips))
        {
            Tip.Toast(tips);
        }
    }
    #endregion

    #region 会话流程
    /// <summary>
    /// Every task gets its own GameObject under the session object, and reading Instance here
    /// creates the session if none exists. Flags default to 3; luaQueueCall sets the 1 bit only
    /// when showWait is true.
    /// </summary>
    public static AsyncTask CreateAsyncTask(string operation, int flags = 3)
    {
        GameObject gameObject = new GameObject(operation);
        AsyncTask task = gameObject.AddComponent<AsyncTask>();
        task.operation = operation;
        task.flags = flags;
        gameObject.transform.parent = Instance.gameObject.transform;
        return task;
    }

    /// <summary>
    /// Runs the queue when Loaded. Otherwise it prompts when unreachable and reconnects when
    /// Disconnected; during Connecting or Loading the task simply stays queued for
    /// reconnectCoroutine.
    /// </summary>
    void retryQueuedTask()
    {
        if (state == State.Loaded)
        {
            _requestQueue.DequeueAndRun();
        }
        else
        {
            if (networkUnreachable)
            {
                ConfirmReconnect(LangManager.GetMsg(LangMsgType.system, "nettips_unreachable"));
                return;
            }
            if (state == State.Disconnected)
            {
                GameSession.Instance.reconnect();
            }
        }
    }

    /// <summary>
    /// Runs the task at once when Loaded, otherwise queues it. It then prompts or reconnects under
    /// the same conditions as retryQueuedTask.
    /// </summary>
    public void queueAsyncTask(AsyncTask task)
    {
        if (state == State.Loaded)
        {
            _requestQueue.RunTask(task);
        }
        else
        {
            _requestQueue.Enqueue(task);
            if (networkUnreachable)
            {
                ConfirmReconnect(LangManager.GetMsg(LangMsgType.system, "nettips_unreachable"));
                return;
            }
            if (state == State.Disconnected)
            {
                GameSession.Instance.reconnect();
            }
        }
    }

    public delegate void InitProgressCallback(float progress, String tips = null);
    public delegate void InitExceptionCallback(String tips = null);

    /// <summary>
    /// Registers the client servant as "game" and sends its proxy to the root session with
    /// setCallback, then calls getRole to obtain the role proxy. Failures go to expCallback, and
    /// the role request is skipped if setCallback failed.
    /// </summary>
    public IEnumerator InitGameSession(InitExceptionCallback expCallback)
    {
        Debug.Log("InitGameSession");
        IntPtr prx = AddServant(new GameSessionCallbackI(this), "game");
        AsyncTask task = CreateAsyncTask("setCallback", 0);
        // prepare writes the request arguments and returns the proxy the request is sent to.
        task.prepare = delegate (OutputStream stream)
        {
            stream.writeProxy(prx);
            return _session;
        };
        task.eventException = delegate (Ice.Exception exp)
        {
            expCallback(GetExceptionTips(exp));
        };
        task.beginInvoke();

        while (!task.IsCompleted)
        {
            yield return null;
        }
        if (task.status == AsyncTask.Status.Exception)
        {
            yield break;
        }

        //user profile
        task = CreateAsyncTask("getRole", 0);
        task.prepare = delegate (OutputStream stream)
        {
            return _session;
        };
        task.eventResponse = delegate (BasicStream stream)
        {
            role = new ObjectPrx(stream.readProxy());
        };
        task.eventException = delegate (Ice.Exception exp)
        {
            expCallback(GetExceptionTips(exp));
        };
        task.beginInvoke();

        while (!task.IsCompleted)
        {
            yield return null;
        }
    }

    /// <summary>
    /// Runs a fixed sequence and checks the exception flag after each step. Progress is reported at
    /// 0, 0.2 and 0.4, then Lua maps its own p to 0.6 + 0.4p; for example, p = 0.5 shows 0.8. If
    /// loading stops early, the state stays Loading and reconnectCoroutine prompts.
    /// </summary>
    public IEnumerator initSession(StateMainLoading loadingProgress = null)
    {
        state = State.Loading;

        bool exception = false;
        string errorStr = string.Empty;
        //进度回调
        InitProgressCallback updateProgress = (progress, tips) => { };
        InitExceptionCallback exceptionCallback = (error) =>
        {
            exception = true; errorStr = error;
        };

        if (loadingProgress != null)
        {
            updateProgress = (progress, tips) =>
            {
                //回到主线程去执行UI更新
                AsyncDispatcher.Dispatcher(()=>
                {
                    loadingProgress.UpdateProgress(progress, tips);
                });
            };
            exceptionCallback = (error) =>
            {
                exception = true; errorStr = error;
                loadingProgress.OnException(errorStr);
            };
        }

        updateProgress(0);
        yield return UnitySingleton.Instance.StartCoroutine(InitGameSession(exceptionCallback));
        if (exception) yield break;
        updateProgress(0.2f);

        // Synchronous initialization of each feature session and of Lua. Any thrown exception
        // becomes an exceptionCallback message, which also stops the load.
        try
        {
            RoleSession.InitSession(this);
            PvESession.InitSession(this);
            PvPSession.InitSession(this);
            MonthBattleSession.InitSession(this);
            FactionSession.InitSession(this);
            PillageSession.InitSession(this);
            ItemSession.InitSession(this);
            EquipSession.InitSession(this);
            ChatSession.InitSession(this);
            FormationSession.InitSession(this);
            ShopSession.InitSession(this);
            NorthBattleSession.InitSession(this);
            AuctionSession.InitSession(this);
            HeroSession.InitSession(this);
            EventsSession.InitSession(this);
            LuaSessionInit(exceptionCallback);
        }
        catch (System.Exception e)
        {
            Debug.LogException(e);
            exceptionCallback(e.Message);
        }

        if (exception) yield break;
        updateProgress(0.4f);

        yield return UnitySingleton.Instance.StartCoroutine(RoleSession.Load(this, exceptionCallback));
        // A missing role view stops the load without reporting an exception, which leaves the
        // state at Loading.
        if (exception || GameDataManager.Instance.roleData.roleView == null) yield break;

        //读取战斗数据

        yield return UnitySingleton.Instance.StartCoroutine(PvESession.Load(this, exceptionCallback));
        if (exception) yield break;

        yield return UnitySingleton.Instance.StartCoroutine(ItemSession.Load(this, exceptionCallback));
        if (exception) yield break;

        yield return UnitySingleton.Instance.StartCoroutine(EquipSession.Load(this, exceptionCallback));
        if (exception) yield break;

        yield return UnitySingleton.Instance.StartCoroutine(FormationSession.Load(this, exceptionCallback));
        if (exception) yield break;

        yield return UnitySingleton.Instance.StartCoroutine(HeroSession.Load(this, exceptionCallback));
        if (exception) yield break;

        yield return UnitySingleton.Instance.StartCoroutine(HeroSession.Load(this, exceptionCallback));
        if (exception) yield break;
        //执行lua加载
        yield return null;
        float localProgress = 0;
        // Unlike updateProgress, this calls loadingProgress directly. The stored value is what
        // ends the wait loop below.
        InitProgressCallback luaUpdateProgress = delegate (float progress, string tips)
        {
            localProgress = progress;
            if (loadingProgress != null)
            {
                loadingProgress.UpdateProgress(0.6f + 0.4f * localProgress, tips);
            }
        };
        LuaSessionLoad(luaUpdateProgress, exceptionCallback);
        // Waits every frame until Lua reports progress 1 or any step reports an exception.
        while (localProgress < 1 && !exception)
        {
            yield return null;
        }

        if (!exception)
        {
            state = State.Loaded;
        }
    }

    /// <summary>
    /// Starts the request with no exception callback, so failures are not reported.
    /// </summary>
    public void getBigCopyView()
    {
        UnitySingleton.Instance.StartCoroutine(ReqBigCopyView(this, null));
    }

    /// <summary>
    /// Requests data only when no PvE data is cached. The response is decoded into a BigCopyView,
    /// wrapped in PvEData with its config loaded, and stored globally.
    /// </summary>
    internal IEnumerator ReqBigCopyView(GameSession gameSession, InitExceptionCallback expCallback)
    {
        if (GameDataManager.Instance.pveData == null)
        {
            AsyncTask task = CreateAsyncTask("getBigCopyView", 0);
            task.prepare = delegate (Ice.OutputStream stream)
            {
                return gameSession.copy;
            };
            task.eventResponse = delegate (Ice.BasicStream stream)
            {
                BigCopyView view = new BigCopyView();
                view.__read(stream);

                PvEData result = new PvEData();
                result.chapterInfo = view;
                result.LoadConfig();
                GameDataManager.Instance.pveData = result;
            };
            task.eventException = delegate (Ice.Exception exp)
            {
                if (expCallback != null)
                    expCallback(gameSession.GetExceptionTips(exp));
            };
            task.beginInvoke();
            while (!task.IsCompleted)
            {
                yield return null;
            }
            if (task.status == AsyncTask.Status.Exception)
            {
                yield break;
            }
        }
    }

    /// <summary>
    /// Truncates the helper's timeout to an int and requires a current helper.
    /// </summary>
    public int getSessionTimeout()
    {
        return (int)_helper.sessionTimeout;
    }

    #region Lua
    SLua.LuaTable luaListener;
    SLua.LuaFunction luaOnStateChange;
    SLua.LuaFunction luaSessionInit;
    SLua.LuaFunction luaSessionLoad;

    /// <summary>
    /// Subscribes LuaOnStateChange only on a change from no listener to a listener and unsubscribes
    /// on the reverse, so repeated calls add no duplicates. The Lua table's InitSession entry feeds
    /// luaSessionLoad, not luaSessionInit.
    /// </summary>
    public void SetLuaListener(System.Object listener)
    {
        if (listener == null && luaListener != null)
        {
            onStateChange -= LuaOnStateChange;
        }
        else if (listener != null && luaListener == null)
        {
            onStateChange += LuaOnStateChange;
        }

        if (listener == null)
        {
            luaListener = null;
            luaOnStateChange = null;
            luaSessionInit = null;
            luaSessionLoad = null;
        }
        else
        {
            luaListener = listener as SLua.LuaTable;
            luaOnStateChange = luaListener["OnStateChange"] as SLua.LuaFunction;
            luaSessionInit = luaListener["SessionInit"] as SLua.LuaFunction;
            luaSessionLoad = luaListener["InitSession"] as SLua.LuaFunction;
        }
    }

    /// <summary>
    /// Optional: skipped when the Lua table has no SessionInit function.
    /// </summary>
    void LuaSessionInit(InitExceptionCallback expCallback)
    {
        if (luaSessionInit != null)
        {
            luaSessionInit.vcall(this, expCallback);
        }
    }

    /// <summary>
    /// Unlike LuaSessionInit, this calls the function directly. initSession relies on it to drive
    /// progress to 1.
    /// </summary>
    void LuaSessionLoad(InitProgressCallback progressCallback, InitExceptionCallback expCallback)
    {
        luaSessionLoad.vcall(this, progressCallback, expCallback);
    }

    void LuaOnStateChange(State oldState)
    {
        // Lua receives the current state first, then the previous one.
        luaOnStateChange.vcall(state, oldState);
    }

    /// <summary>
    /// Flags become 2, or 3 when showWait is true, and the default timeout of 15 seconds applies.
    /// </summary>
    public void luaQueueCall(SLua.LuaFunction action, SLua.LuaFunction callback, SLua.LuaFunction expCallback, bool showWait)
    {
        int flags = 2;
        if (showWait)
            flags |= 1;
        luaQueueCall2(action, callback, expCallback, flags);
    }

    /// <summary>
    /// Uses the Lua exception callback when one is given, otherwise onSessionException. The task
    /// passes the response stream to callback, and it is queued through queueAsyncTask, so it waits
    /// while the session is not Loaded.
    /// </summary>
    public void luaQueueCall2(SLua.LuaFunction action, SLua.LuaFunction callback, SLua.LuaFunction expCallback, int flags, float timeout = 15)
    {
        ExceptionCallback expCall = null;
        if (expCallback != null)
        {
            expCall = delegate (Ice.Exception ex)
            {
                expCallback.vcall(ex);
            };
        }
        else
        {
            expCall = onSessionException;
        }
        GameObject gameObject = new GameObject("tasklua");
        AsyncTaskLua task = gameObject.AddComponent<AsyncTaskLua>();
        task.flags = flags;
        task.action = action;
        gameObject.transform.parent = Instance.gameObject.transform;
        task.setTimeout(timeout);
        task.eventException = expCall;
        task.eventResponse = delegate (Ice.BasicStream stream)
        {
            callback.call(stream);
        };
        queueAsyncTask(task);
    }

    /// <summary>
    /// Only bundles proxy, operation and stream into task parameters; nothing is sent here.
    /// </summary>
    public AsyncTaskLua.TaskParams Invoke(ObjectPrx prx, String operation, Ice.OutputStream stream)
    {
        return new AsyncTaskLua.TaskParams { proxy = prx, operation = operation, stream = stream };
    }

    public ObjectPrx GetFacetProxy(ObjectPrx prx, String facetname)
    {
        return prx.ice_facet(facetname);
    }

    /// <summary>
    /// Built on the current helper's native handle with an encapsulation already started, so
    /// callers can write parameters straight away.
    /// </summary>
    public OutputStream createOutStream()
    {
        OutputStream stream = new OutputStream(IceDll.OutStream_create(_helper._p));
        stream.startEncapsulation();
        return stream;
    }

    public System.IntPtr AddCallback(SLua.LuaFunction callback, String name)
    {
        return AddServant(new ServantLua(callback), name);
    }

    public System.IntPtr AddCallbackFacet(String facet, SLua.LuaFunction callback)
    {
        // Attaches the Lua servant as a facet of roleCallback.
        return AddServantFacet(facet, new ServantLua(callback), roleCallback);
    }

    #endregion
    #endregion
}
