/*
 * Drives the login screen from SDK sign-in through server choice to handing off to the game. The
 * constructor builds the form from a layout file, wires clicks and SDK callbacks, and starts a
 * coroutine that opens the SDK login or account switch one frame later. A successful SDK sign-in
 * reaches OnMFSignSuc, which sends the HTTP login. OnLoginSuc stores the session, picks a default
 * server and refreshes the labels through ResetUI. Pressing enter selects that server, and
 * OnSelectSuc fills GameSession before asking the owning StateLogin to load the game. mCurrServer
 * and mCurrAccount are the shared state that ResetUI renders.
 */
using CommonUI.Action;
using CommonUI.Display.Text;
using CommonUI.Editor.UI;
using CommonUI.Node;
using SLua;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A login form owned by a StateLogin, which it calls back through LoadGame once a server token is
/// obtained.
/// </summary>
public class LoginUI : MFUIFormBase
{
    #region filed

    private StateLogin _loginState;//登录状态

    private UELabel mLblAccount;
    private UELabel mLblServerArea;
    private UELabel mLblServerName;
    private UELabel game_bhTips;
    private UEImageBox mImgState;
    private ServerInfo mCurrServer;
    private string mCurrAccount;
    private UEImageBox img_light;
    /// <summary>
    /// Set from the state's first argument or by OnSDKSwitchAccount, and read once by
    /// LoginAndSwitch, which resets it to false.
    /// </summary>
    private bool switchAccount;
    /// <summary>
    /// SDK result handed over for an account switch; when present, LoginAndSwitch signs in with it
    /// directly instead of opening the SDK switch dialog.
    /// </summary>
    private LoginResultBrief loginResult;
    private UECanvas cavNotice;
    private UELabel lblVersion;
    private UECanvas cavAccount;
    private UECanvas cavServer;
    private UETextButton btnEnter;
    /// <summary>
    /// Layout positions captured once in the constructor, so AjustPos can always offset from the
    /// originals and repeated calls do not drift.
    /// </summary>
    private float cavLogoX;
    private float cavNoticeX;
    private float lblVersionY;
    private float cavAccountX;
    private float cavServerX;
    private float btnEnterX;
    private UECanvas cavLogo;

    #endregion filed

    public LoginUI(StateLogin loginstate)
    {
        // args[0] must be a bool or the cast throws; args[1] is optional and becomes null when it
        // is not a LoginResultBrief. OnLogoutSuccess passes { true }, so the rebuilt form has
        // switchAccount true and loginResult null and opens the SDK account switch.
        if (loginstate.args != null && loginstate.args.Length > 0)
        {
            switchAccount = (bool)loginstate.args[0];
            if (loginstate.args.Length > 1)
            {
                loginResult = loginstate.args[1] as LoginResultBrief;
            }
        }
        _loginState = loginstate;

        root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/login/ui_login_denglu.gui.xml") as UERoot;
        // Centers the root on the stage; e.g. screen width 1280 and root width 1136 give X = 72.
        root.X = (MFUI.UIStage.SCREEN_WIDTH - root.Bounds.width) / 2;
        root.Y = (MFUI.UIStage.SCREEN_HEIGHT - root.Bounds.height) / 2;
        AddChild(root);

        MFUIFormManager.Instance.AddUIToStage(this);

        UECanvas CovAccount = root.GetUI("cav_zibeijing") as UECanvas;
        CovAccount.OnTouchClick += OnChangeAccount;
        mLblAccount = root.GetUI("lbl_id") as UELabel;
        // Labels stay empty until a login or server selection fills them through ResetUI.
        mLblAccount.Text = string.Empty;

        UECanvas CovServer = root.GetUI("cav_qubeijing") as UECanvas;
        CovServer.OnTouchClick += OnChangeServer;
        mLblServerArea = root.GetUI("lbl_qu") as UELabel;
        mLblServerArea.Text = string.Empty;
        mLblServerName = root.GetUI("lbl_server") as UELabel;
        mLblServerName.Text = string.Empty;
        mImgState = root.GetUI("img_xin") as UEImageBox;
        mImgState.Visible = false;

        UELabel LblVersion = root.GetUI("lbl_banben") as UELabel;
        LblVersion.Text = LangManager.GetMsg(LangMsgType.Client, "version") + VersionInfo.version;
        UETextButton BtnLogin = root.GetUI("btn_jinru") as UETextButton;
        BtnLogin.OnTouchClick += OnBtnLogin;

        UETextButton yearTip = root.GetUI("yearTips") as UETextButton;
        yearTip.OnTouchClick += YearTips;

        img_light = root.GetUI("img_light") as UEImageBox;

        // Both checks read the same flag with default false, so when it is absent the logo is
        // hidden and the light image keeps its layout size and position.
        if (AppConfig.Instance.GetBool("showLogo", false) == false)
            root.GetUI("cav_logo").Visible = false;

        if (AppConfig.Instance.GetBool("showLogo", false))
        {
            img_light.ScaleX = 3;
            img_light.ScaleY = 3;
            img_light.X = -158;
            img_light.Y = -78;
        }

        // SDK callbacks are registered here, and the login prompt they answer is only opened one
        // frame later by the coroutine.
        InitMFSDK();
        LoginSession.Instance.OnSessionClear += OnSessionCleared;
        // Notices load asynchronously; on failure only a log line is written and the notice area
        // stays empty.
        LoginHttpAgent.GetNotices(delegate(NoticeData content)
        {
            UpdateNotice(content);
        },
        delegate(string err)
        {
            Debug.Log("------>>>Class = LoginUi, Fun = LoginUI, Result = Fail\nError = " + err);
        });

        cavLogo = root.GetUI("cav_logo") as UECanvas;
        cavNotice = root.GetUI("cav_gonggao") as UECanvas;
        lblVersion = root.GetUI("lbl_banben") as UELabel;
        cavAccount = root.GetUI("cav_zibeijing") as UECanvas;
        cavServer = root.GetUI("cav_qubeijing") as UECanvas;
        btnEnter = root.GetUI("btn_jinru") as UETextButton;
        // Captured after the layout is loaded and before any AjustPos call, which OnShow triggers.
        cavLogoX = cavLogo.X;
        cavNoticeX = cavNotice.X;
        lblVersionY = lblVersion.Y;
        cavAccountX = cavAccount.X;
        cavServerX = cavServer.X;
        btnEnterX = btnEnter.X;

        // The appstore channel hides the logo regardless of the showLogo setting.
        if (MFSDKWrapper.Instance.getChannelName().Contains("appstore"))
            root.GetUI("cav_logo").Visible = false;
    }
    /// <summary>
    /// Created on first click and reused afterwards; OnClose drops the reference.
    /// </summary>
    CommonInfoUI cmInfoUI = null;
    private void YearTips(DisplayNode node)
    {
        if (cmInfoUI == null)
         {
            cmInfoUI = new CommonInfoUI();
            cmInfoUI.setData(LangManager.GetMsg(LangMsgType.FixMsg, "common_yeartitle"), LangManager.GetMsg(LangMsgType.FixMsg, "common_yeartip"), null);
        }
        cmInfoUI.Show();
    }

    /// <summary>
    /// 点击“进入游戏”按钮
    /// </summary>
    /// <param name="node"></param>
    private void OnBtnLogin(DisplayNode node)
    {
        // Three outcomes: no server list means no login yet, so the SDK login opens; an inactive
        // session does nothing, since activation is handled after OnLoginSuc; with no chosen
        // server a toast is shown, otherwise the server is selected and the token goes to
        // OnSelectSuc.
        if (LoginSession.Instance.ServerList != null)
        {
            if (!LoginSession.Instance.IsActive)
            {
                return;
            }
            if (mCurrServer != null)
            {
                LoginHttpAgent.Select(mCurrServer.ID, LoginSession.Instance.LoginSessionID,
                    delegate(string token)
                    {
                        OnSelectSuc(token);
                    },
                    delegate(string msg)
                    {
                        OnLoginFail(msg);
                    });
            }
            else
            {
                Tip.Toast(LangManager.GetMsg(LangMsgType.MessageBox, "state_580"));
            }
        }
        else
        {
            OpenMFLogin();
        }
    }

    /// <summary>
    /// 点击“切换账号”
    /// </summary>
    /// <param name="node"></param>
    void OnChangeAccount(DisplayNode node)
    {
        OpenChangeAccount();
    }

    /// <summary>
    /// 点击“切换服务器”
    /// </summary>
    /// <param name="node"></param>
    void OnChangeServer(DisplayNode node)
    {
        // Without a server list the SDK login opens instead of the list; the Lua panel receives
        // this form as its argument.
        if (LoginSession.Instance.ServerList == null)
        {
            OpenMFLogin();
            return;
        }
        LuaSupport.CallLuaClassMethod("script.State.StateLogin.MFServerListScrollPan", "Show", this);
    }

    /// <summary>
    /// Each callback slot holds a single delegate, so the latest LoginUI replaces any earlier one.
    /// The coroutine runs on UnitySingleton rather than on this form, which is why LoginAndSwitch
    /// checks IsDispose.
    /// </summary>
    private void InitMFSDK()
    {
        MFSDKWrapper.Instance.onLoginSuccess = OnMFSignSuc;
        MFSDKWrapper.Instance.onLoginFailed = OnLoginFail;
        MFSDKWrapper.Instance.onLogoutSuccess = OnLogoutSuccess;
        UnitySingleton.Instance.StartCoroutine(LoginAndSwitch());
        VoiceCallBack.GetInstance();
    }

    private void OpenMFLogin()
    {
        MFSDKWrapper.Instance.Login();
    }

    private void OpenChangeAccount()
    {
        MFSDKWrapper.Instance.SwitchAccount();
    }

    private IEnumerator LoginAndSwitch()
    {
        // Waits one frame, then does nothing if the form was disposed in the meantime.
        yield return 0;
        if (!IsDispose)
        {
            if (switchAccount)
            {
                // Cleared before use, so a later run opens the plain SDK login unless
                // OnSDKSwitchAccount sets the flag again.
                switchAccount = false;
                if (loginResult != null)
                {
                    OnMFSignSuc(loginResult.username, loginResult.sign, loginResult.time);
                }
                else
                {
                    OpenChangeAccount();
                }
            }
            else
            {
                OpenMFLogin();
            }
        }
    }

    /// <summary>
    /// Stacks each notice's title, then its content, in the scroll pane, 10 units below the
    /// previous block. Example: a title 30 high and content 50 high give title Y = 10, content Y =
    /// 50 and height 100; the pane is then sized to max(100, pane height) + 20. Blank titles or
    /// contents are skipped.
    /// </summary>
    private void UpdateNotice(NoticeData notice)
    {
        if (notice == null || notice.noticeList == null || notice.noticeList.Count <= 0)
        {
            return;
        }

        UEScrollPan mccm = root.GetUI("scl_gonggao") as UEScrollPan;
        float height = 0;

        foreach (Notice ce in notice.noticeList)
        {
            if(ce.title != null && ce.title.Trim().Length > 0)
            {
                UETextBoxHtml textHtml = new UETextBoxHtml();
                textHtml.RichTextLayer.SetAnchor(RichTextAnchor.taLEFT);
                textHtml.RichTextLayer.SetString(UIUtils.FormatHtmlText(ce.title.Trim()));
                textHtml.RichTextLayer.SetWidth(mccm.Width);
                mccm.AddChild(textHtml);
                textHtml.Y = height + 10;
                height += (textHtml.RichTextLayer.ContentHeight + 10);
            }

            if (ce.content != null && ce.content.Trim().Length > 0)
            {
                UETextBoxHtml textHtml = new UETextBoxHtml();
                textHtml.RichTextLayer.SetString(UIUtils.FormatHtmlText(ce.content));
                textHtml.RichTextLayer.SetWidth(mccm.Width);
                mccm.AddChild(textHtml);
                textHtml.Y = height + 10;
                height += (textHtml.RichTextLayer.ContentHeight + 10);
            }
        }

        float maxHeight = Math.Max(height, mccm.Height);
        mccm.Initialize(mccm.Width, maxHeight + 20, 1, 1);
    }

    /// <summary>
    /// Remembers the user name, starts a version check, then sends the HTTP login. When LoginUrl is
    /// null or contains ".txt", the login is sent only from the notice callback, so if the notices
    /// fail only the log runs and no login request is made. Login failures go to OnLoginFail as a
    /// toast.
    /// </summary>
    public void OnMFSignSuc(string username, string sign, string time)
    {
        PlayerPrefs.SetString("LastLoginName",username);
        AssetsVersionChecker.checkVersion(true);
        if (null == LoginHttpAgent.LoginUrl || LoginHttpAgent.LoginUrl.IndexOf(".txt") != -1) { //远程拉取登陆地址

            LoginHttpAgent.GetNotices(delegate(NoticeData content)
            {
                UpdateNotice(content);
                LoginHttpAgent.Login(username, sign, time, OnLoginSuc, OnLoginFail);
            },
            delegate(string err)
            {
                Debug.Log("------>>>Class = LoginUi, Fun = LoginUI, Result = Fail\nError = " + err);
            });            
        }
        else
        {
            LoginHttpAgent.Login(username, sign, time, OnLoginSuc, OnLoginFail);
        }
    }

    /// <summary>
    /// An empty server list logs a message and returns before anything is stored in the session or
    /// shown.
    /// </summary>
    public void OnLoginSuc(string displayUserName, string account, string sessionID, List<ServerInfo> serverList, List<ServerInfo> lastLogined, bool active, string announce)
    {
        if (serverList == null || serverList.Count == 0)
        {
            Debug.Log(LangManager.GetMsg(LangMsgType.MessageBox, "state_581"));
            return;
        }

        LoginSession.Instance.SetData(displayUserName, account, sessionID, serverList, lastLogined, active);
        mCurrAccount = displayUserName;
        // Defaults to the most recent entry of the last-logged-in list, else the first server
        // overall.
        if (lastLogined != null && lastLogined.Count > 0)
        {
            mCurrServer = lastLogined[0];
        }
        else
        {
            mCurrServer = serverList[0];
        }
        ResetUI();

        // An inactive account gets the activation code form, shown right away or after the
        // announcement when one exists.
        Action callback = () => 
        {
            if (!active)
            {
                ActiveCodeUI acUI = new ActiveCodeUI();
                acUI.Show();
            }
        };

        if (string.IsNullOrEmpty(announce))
        {
            callback();
        }
        else
        {
            ShowAnnouncement(announce, callback);
        }
    }

    public void OnLoginFail(string msg)
    {
        Tip.Toast(msg);
    }

    /// <summary>
    /// Re-enters the login state with { true }, so the new form opens the SDK account switch (see
    /// the constructor).
    /// </summary>
    public void OnLogoutSuccess()
    {
        ScreenViewMgr.Instance.Replace("StateLogin", new object[] { true });
    }

    /// <summary>
    /// Invoked through LoginSession.OnSessionClear; empties the labels as well as the stored
    /// account and server.
    /// </summary>
    public void OnSessionCleared()
    {
        mLblAccount.Text = string.Empty;
        mLblServerArea.Text = string.Empty;
        mLblServerName.Text = string.Empty;
        mImgState.Visible = false;
        mCurrServer = null;
        mCurrAccount = string.Empty;
        ResetUI();
    }

    public void OnSDKLogout()
    {
        loginResult = null;
        switchAccount = false;
        mCurrServer = null;
        mCurrAccount = string.Empty;
        ResetUI();
    }

    /// <summary>
    /// Stores the switch result and reruns LoginAndSwitch, which signs in with it when it is
    /// non-null and otherwise opens the switch dialog.
    /// </summary>
    public void OnSDKSwitchAccount(LoginResultBrief result)
    {
        loginResult = result;
        switchAccount = true;
        mCurrServer = null;
        mCurrAccount = string.Empty;
        UnitySingleton.Instance.StartCoroutine(LoginAndSwitch());
    }

    /// <summary>
    /// Shifts elements by the stage offset: the notice and logo by the full X offset, and the
    /// account, server and enter controls by half of it. The version label is pinned 20 from the
    /// right edge and 10 from the top, e.g. width 1280, offset 40 and label width 100 give X =
    /// 1200.
    /// </summary>
    public void AjustPos()
    {
        cavNotice.X = cavNoticeX - MFUI.UIStage.Instance.StageOffsetX;
        cavLogo.X =cavLogoX - MFUI.UIStage.Instance.StageOffsetX;
        lblVersion.X = MFUI.UIStage.SCREEN_WIDTH + MFUI.UIStage.Instance.StageOffsetX - lblVersion.Width - 20;
        lblVersion.Y = 10 - MFUI.UIStage.Instance.StageOffsetY;
        cavAccount.X = cavAccountX - MFUI.UIStage.Instance.StageOffsetX / 2;
        cavServer.X = cavServerX - MFUI.UIStage.Instance.StageOffsetX / 2;
        btnEnter.X = btnEnterX - MFUI.UIStage.Instance.StageOffsetX / 2;
    }

    protected override void OnShow()
    {
        base.OnShow();
        AjustPos();
    }

    /// <summary>
    /// GameSession must hold the server, uid and token before LoadGame, because StateLogin's
    /// loading coroutine connects with that session.
    /// </summary>
    public void OnSelectSuc(string token)
    {
        string uid = LoginSession.Instance.AccountMeta;
        GameSession.Instance.server = mCurrServer;
        GameSession.Instance.uid = uid;
        GameSession.Instance.token = token;

        _loginState.LoadGame();
    }

    /// <summary>
    /// Loads the Lua module by require and calls its ShowAnnounce with the text and the callback.
    /// </summary>
    public void ShowAnnouncement(String anouncement, Action callback)
    {
        LuaTable LoginUI = XSanguoLuaEngine.Lua.doString("return require(\"script.State.StateLogin.AnnounceUI\")") as LuaTable;
        LuaFunction showUI = LoginUI["ShowAnnounce"] as LuaFunction;
        showUI.vcall(new object[] { anouncement, callback });
    }

    /// <summary>
    /// 列表中选择服务器后使用
    /// </summary>
    /// <param name="selected"></param>
    public void OnServerSelected(ServerInfo selected)
    {
        mCurrServer = selected;
        ResetUI();
    }

    /// <summary>
    /// Renders mCurrAccount and mCurrServer. The area label pads single-digit ids: showId 7 gives
    /// "07" plus the suffix text and 12 gives "12". The state icon is hidden first, so it is only
    /// shown for states GetServerStateIcon handles.
    /// </summary>
    public void ResetUI()
    {
        mLblAccount.Text = mCurrAccount;
        if (mCurrServer == null)
        {
            mLblServerArea.Text = string.Empty;
            mLblServerName.Text = string.Empty;
            mImgState.Visible = false;
        }
        else
        {
            mLblServerArea.Text = (mCurrServer.showId < 10 ? "0" + mCurrServer.showId : String.Empty + mCurrServer.showId) + LangManager.GetMsg(LangMsgType.MessageBox, "state_582");
            mLblServerName.Text = mCurrServer.Name;
            mImgState.Visible = false;
            GetServerStateIcon(mCurrServer.State, mImgState);
        }
    }

    /// <summary>
    /// Only FULL, DISABLED and NEW set an image and show it; any other state leaves the image as it
    /// is.
    /// </summary>
    public static void GetServerStateIcon(int state, UEImageBox image)
    {
        switch ((ServerState)state)
        {
            case ServerState.FULL:
                image.SetImg(12);
                image.Visible = true;
                break;
            case ServerState.DISABLED:
                image.SetImg(13);
                image.Visible = true;
                break;
            case ServerState.NEW:
                image.SetImg(14);
                image.Visible = true;
                break;
            default: break;
        }
    }

    /// <summary>
    /// Detaches the login callbacks and the session-clear handler before base closing, so SDK or
    /// session events no longer reach this disposed form.
    /// </summary>
    protected override void OnClose()
    {
        MFSDKWrapper.Instance.onLoginSuccess = null;
        MFSDKWrapper.Instance.onLoginFailed = null;
        LoginSession.Instance.OnSessionClear -= OnSessionCleared;
        base.OnClose();
        cmInfoUI = null;
    }
}
