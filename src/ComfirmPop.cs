/*
 * Shows a confirm dialog on the alert layer with a message, an optional title and one or two
 * buttons, and reports the choice through one bool callback. Callers use the static Popup helpers,
 * which build the form and call Show; the Lua entry points wrap a LuaFunction in that callback.
 * The constructors only store settings. Init picks the layout file, OnInit looks up and wires the
 * buttons from it, and OnShow writes the message and moves it by its line count. Every button
 * closes the form first, then calls the callback with true for confirm and false for cancel or
 * close.
 */
using System;
using SLua;
using CommonUI.Editor.UI;
using CommonUI.Node;
using CommonUI.UI;

/// <summary>
/// 弹出询问窗口
/// </summary>

[ConfigAttr(EXPORT = false)]
public class ComfirmPop : MFUIFormBase
{
    private UETextBoxHtml html_tishiwenzi;
    private UETextButton btn_quxiaoanniu;
    private UETextButton btn_quedinganniu;
    private UETextButton btn_guanbi;

    /// <summary>
    /// Receives true when the confirm button was pressed and false for the cancel or close buttons.
    /// </summary>
    public delegate void ComfirmAction(bool ok);
    private ComfirmAction comfirmHandler;
    private string tips;
    private string title;
    /// <summary>
    /// When true, Init loads the layout without a cancel button, and OnInit skips looking up and
    /// wiring cancel and close.
    /// </summary>
    private bool nocancel;
    /// <summary>
    /// The short constructor never sets this, so it stays false and OnInit hides the close button
    /// for dialogs built that way.
    /// </summary>
    private bool isShowcross;
    /// <summary>
    /// Null or empty keeps the button text from the layout file; btnRightTxt works the same way.
    /// </summary>
    private string btnLeftTxt;
    private string btnRightTxt;

    internal ComfirmPop(string tips, ComfirmAction comfirmHandler = null, bool nocancel = false)
    {
        this.nocancel = nocancel;
        this.layer = FormLayer.FORM_LAYER_ALERT;
        this.tips = tips;
        this.comfirmHandler = comfirmHandler;
        this.IsFullScreen = false;
    }

    internal ComfirmPop(string title, string tips, ComfirmAction comfirmHandler = null, bool nocancel = false, bool isShowcross = true, string leftBtnTxt = null, string rightBtnTxt = null)
    {
        this.title = title;
        this.nocancel = nocancel;
        this.isShowcross = isShowcross;
        this.layer = FormLayer.FORM_LAYER_ALERT;
        this.tips = tips;
        this.comfirmHandler = comfirmHandler;
        this.btnLeftTxt = leftBtnTxt;
        this.btnRightTxt = rightBtnTxt;
        this.IsFullScreen = false;
    }

    internal static ComfirmPop Popup(string title, string tips, ComfirmAction comfirmHandler = null, bool nocancel = false, bool isShowcross = true, string leftBtnTxt = null, string rightBtnTxt = null)
    {
        ComfirmPop dialog = new ComfirmPop(title, tips, comfirmHandler, nocancel, isShowcross, leftBtnTxt, rightBtnTxt);
        dialog.Show();
        return dialog;
    }

    internal static ComfirmPop Popup(string tips, ComfirmAction comfirmHandler = null, bool nocancel = false)
    {
        ComfirmPop dialog = new ComfirmPop(tips, comfirmHandler, nocancel);
        dialog.Show();
        return dialog;
    }

    [DoNotToLua]
    public static ComfirmPop PopupLua(string title, string tips, LuaFunction callback, bool nocancel = false)
    {
        // The lambda adapts the Lua function to ComfirmAction, so the dialog's bool result is
        // passed through unchanged.
        return Popup(title, tips, (bool ok) =>
            {
                callback.call(ok);
            }, nocancel);
    }

    [DoNotToLua]
    public static ComfirmPop PopupLuaCustom(string title, string tips, string leftBtnTxt = null, string rightBtnTxt = null, LuaFunction callback = null, bool nocancel = false, bool isShowcross = true)
    {
        // Builds the dialog directly instead of through Popup, so the custom button texts reach
        // the constructor; a null callback just means nothing is called.
        ComfirmPop dialog = new ComfirmPop(title, tips, (bool ok) =>
            {
                if (callback != null)
                {
                    callback.call(ok);
                }
            }, nocancel, isShowcross, leftBtnTxt, rightBtnTxt);

        dialog.Show();
        return dialog;
    }

    /// <summary>
    /// 弹出询问窗口
    /// </summary>
    /// <param name="title">标题</param>
    /// <param name="tips">提醒文本</param>
    /// <param name="leftBtnTxt">左边按钮文本</param>
    /// <param name="rightBtnTxt">右边按钮文本</param>
    /// <param name="callback">点击回掉,ok标识是点击的那个按钮(左按钮为false,右按钮为true)</param>
    /// <param name="nocancel">是否隐藏左按钮</param>
    /// <param name="isShowcross">是否显示右上角关闭按钮</param>
    /// <param name="tip1"> </param>
    /// <param name="tip2"> </param>
    /// <returns>ComfirmPop</returns>
    [DoNotToLua]
    public static ComfirmPop PopupLuaCustomWithTips(string title, string tips, string leftBtnTxt = null, string rightBtnTxt = null, LuaFunction callback = null, bool nocancel = false, bool isShowcross = true, string tip1 = null, string tip2 = null)
    {
        ComfirmPop dialog = new ComfirmPop(title, tips, (bool ok) =>
            {
                if (callback != null)
                {
                    callback.call(ok);
                }
            }, nocancel, isShowcross, leftBtnTxt, rightBtnTxt);

        // ShowTips runs only after Show and only when tip1 or tip2 has text; it reads its controls
        // from root, which Init fills by loading the layout.
        dialog.Show();
        if(!string.IsNullOrEmpty(tip1) || !string.IsNullOrEmpty(tip2))
        {
            dialog.ShowTips(tip1, tip2);
        }
        return dialog;
    }

    public override void Init()
    {
        this.AddOpacity();
        // OnInit expects btn_queding in both layouts, but looks up btn_quxiao and btn_guanbi only
        // when the second one is loaded.
        if (this.nocancel)
        {
                LoadFromFile("/ui_edit/xml/xSanguo/tanchuang/ui_tanchuang_danxuan.gui.xml");
        }
        else
        {
                LoadFromFile("/ui_edit/xml/xSanguo/tanchuang/ui_tanchuang_duoxuan.gui.xml");
        }
    }

    protected override void OnInit()
    {
        this.btn_quedinganniu = this.root.GetUI("btn_queding") as UETextButton;
        // The confirm button is wired in every layout; a custom right-button text replaces the
        // layout text only when it is non-empty.
        this.btn_quedinganniu.OnTouchClick += OnClick_OK;
        if (!string.IsNullOrEmpty(this.btnRightTxt))
        {
            this.btn_quedinganniu.SetButtonText(this.btnRightTxt);
        }

        if (!this.nocancel)
        {
            this.btn_quxiaoanniu = this.root.GetUI("btn_quxiao") as UETextButton;
            this.btn_guanbi = this.root.GetUI("btn_guanbi") as UETextButton;

            this.btn_quxiaoanniu.OnTouchClick += OnClick_Cancel;
            // Cancel and the top-right close button share one handler, so closing the dialog
            // reports false just as cancel does.
            this.btn_guanbi.OnTouchClick += OnClick_Cancel;

            if (!string.IsNullOrEmpty(this.btnLeftTxt))
            {
                this.btn_quxiaoanniu.SetButtonText(this.btnLeftTxt);
            }
        }

        // A null or empty title leaves the label text from the layout.
        if (title != null && !title.Equals(String.Empty))
        {
            UELabel title_label = this.root.GetUI("lbl_tishilan") as UELabel;
            if(title_label != null)
            {
                title_label.Text = title;
            }
        }
        // Looks the close button up again because the lookup above runs only when nocancel is
        // false; if the control is missing, nothing happens.
        if(!isShowcross)
        {
            this.btn_guanbi = this.root.GetUI("btn_guanbi") as UETextButton;
            if(this.btn_guanbi != null)
            {
                this.btn_guanbi.Visible = false;
            }
        }
        this.html_tishiwenzi = this.root.GetUI("tbx_wenben") as UETextBoxHtml;
        
    }

    protected override void OnShow()
    {
		string str = "<font size='24' face='Helvetica' color='ffeeeb9e'>{0}</font>";
		this.html_tishiwenzi.RichTextLayer.SetString(UIUtils.FormatHtmlText(string.Format(str, tips)));
		// Shorter messages are moved further: one line adds 50 to Y, two lines add 35, three add
		// 20, and four or more leave Y unchanged.
		int line = this.html_tishiwenzi.RichTextLayer.LineCount;
		if (line == 1)
		{
			this.html_tishiwenzi.Y += 50;
		}
		else if (line == 2)
		{
			this.html_tishiwenzi.Y += 35;
		}
		else if (line == 3)
		{
			this.html_tishiwenzi.Y += 20;
		}
    }

    private void ShowTips(string txt1, string txt2)
    {
        // Returns with no change when the layout has no cav_tishi canvas, so the extra lines
        // appear only on layouts that have it.
        UECanvas cav_tishi = this.root.GetUI("cav_tishi") as UECanvas;
        if (cav_tishi == null)
        {
            return;
        }
        else
        {
            cav_tishi.Visible = true;
        }
        UETextBoxHtml tbh_txt1= this.root.GetUI("tbh_ky002") as UETextBoxHtml;
        UETextBoxHtml tbh_txt2 = this.root.GetUI("tbh_jl002") as UETextBoxHtml;
		// Both extra lines use the same 20-size font wrapper; string.Format turns a null tip into
		// an empty body.
		string str = "<font size='20' face='Helvetica' color='ffeeeb9e'>{0}</font>";
		tbh_txt1.RichTextLayer.SetString(UIUtils.FormatHtmlText(string.Format(str, txt1)));
		tbh_txt2.RichTextLayer.SetString(UIUtils.FormatHtmlText(string.Format(str, txt2)));
    }
    
    private void OnClick_OK(DisplayNode s)
    {
        // Closes before calling the handler, so the callback runs with the dialog already closed.
        this.Close();
        if (comfirmHandler != null)
            comfirmHandler(true);
    }

    private void OnClick_Cancel(DisplayNode s)
    {
        this.Close();
        if (comfirmHandler != null)
            comfirmHandler(false);
    }
}
