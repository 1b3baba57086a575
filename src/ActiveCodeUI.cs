/*
 * Shows a small form where the user types or pastes a code of at most six characters and sends it
 * with the current login session ID through LoginHttpAgent.Active. A third button opens an address
 * picked by the SDK channel. Show must load the layout before Init runs, because Init looks up
 * every control by name from root and binds the button handlers. A successful request closes the
 * form and marks the session active; a failed one only shows the message returned by the call.
 */
using System;
using CommonUI.Editor.UI;
using CommonUI;
using CommonUI.Node;

public class ActiveCodeUI : MFUIFormBase
{
    UETextInput uiText;

    public ActiveCodeUI()
    {

    }

    public override void Init()
    {
        IsFullScreen = false;
        IsClickClose = false;
        AddOpacity();

        uiText = root.GetUI("ipt_shuru") as UETextInput;
        // This six-character limit is the same one ReqPaste checks by hand, because pasted text is
        // assigned to Text directly.
        uiText.MaxLength = 6;

        UETextButton btn1 = root.GetUI("btn_queding") as UETextButton;
        UETextButton btn2 = root.GetUI("btn_niantie") as UETextButton;

        btn1.OnTouchClick = delegate(DisplayNode node){
            ReqActive();
        };

        btn2.OnTouchClick = delegate(DisplayNode node)
        {
            ReqPaste();
        };

        UETextButton btn_lingqu = root.GetUI("btn_lingqu") as UETextButton;
        btn_lingqu.OnTouchClick = delegate(DisplayNode node)
        {
            ReqGoto();
        };

    }

    void ReqGoto()
    {
        // The address depends on the SDK channel; when the lookup returns null, nothing is opened.
        string url = GameConfigManager.Instance.roleConfig.GetActiveAddr(MFSDKWrapper.Instance.Channel);
        if (null != url)
        {
            MFSDKWrapper.Instance.OpenURL(url);
        }
    }

    void ReqActive()
    {
        string code = uiText.Text;
        // Input that is empty or only whitespace is rejected before any request, but the untrimmed
        // text is what gets sent.
        if(code == null || string.IsNullOrEmpty(code.Trim()))return;
        LoginHttpAgent.Active(LoginSession.Instance.LoginSessionID, code, delegate(bool suc, string msg)
        {
            if (suc)
            {
                // The form closes before the session flag is set and the toast is shown.
                Close();

                LoginSession.Instance.IsActive = true;
                Tip.Toast(LangManager.GetMsg(LangMsgType.Login, "state_534"));
            }
            else {
                Tip.Toast(msg);
            }
        });
    }
	
	void ReqPaste(){
		string code = ClipboardHelper.getClipBoard();
		if(code == null || string.IsNullOrEmpty(code))return;
		// Clipboard text longer than six characters is refused with a toast rather than cut down,
		// so the field never holds more than MaxLength.
		if(code.Length > 6){
			Tip.Toast(LangManager.GetMsg(LangMsgType.Login, "state_535"));
			return;
		}
		uiText.Text = code;
	}

    public override void Show()
    {
        // Init runs on every Show, after the layout loads, so handlers are bound to the freshly
        // loaded controls.
        LoadFromFile("/ui_edit/xml/xSanguo/login/ui_login_jihuoma.gui.xml", true);
        Init();
        base.Show();
    }
}
