/*
 * A confirm dialog that always loads the two-button layout, can recolour the message, and has a
 * guide entry point that passes the shown form to Lua. The Popup helpers build and show the form.
 * Init loads the layout, OnInit wires the buttons and title, and OnShow renders the message and
 * moves it by line count. The right button and the close button report false and the left button
 * reports true; the callback runs before the form closes.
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
public class ComfirmPopSpecial : MFUIFormBase
{
    private UETextBoxHtml html_tishiwenzi;
    private UETextButton btn_quxiaoanniu;
    private UETextButton btn_quedinganniu;
    private UETextButton btn_guanbi;

    public delegate void ComfirmAction(bool ok);
    private ComfirmAction comfirmHandler;
    private string tips;
    private string title;
    private bool isShowcross;
    /// <summary>
    /// Colour value that OnShow puts into the font tag; when empty, the default colour tag is used.
    /// </summary>
    private string color;
    private string btnLeftTxt;
    private string btnRightTxt;

    /// <summary>
    /// This constructor leaves isShowcross false, so OnInit hides the close button.
    /// </summary>
    public ComfirmPopSpecial(string tips, ComfirmAction comfirmHandler = null)
    {
        layer = FormLayer.FORM_LAYER_ALERT;
        this.tips = tips;
        this.comfirmHandler = comfirmHandler;
    }

    public ComfirmPopSpecial(string title, string tips, ComfirmAction comfirmHandler = null, bool isShowcross = true, string leftBtnTxt = null, string rightBtnTxt = null, string color = "")
    {
        this.title = title;
        this.isShowcross = isShowcross;
        this.layer = FormLayer.FORM_LAYER_ALERT;
        this.tips = tips;
        this.comfirmHandler = comfirmHandler;
        this.btnLeftTxt = leftBtnTxt;
        this.btnRightTxt = rightBtnTxt;
        this.color = color;
    }

    public static ComfirmPopSpecial Popup(string title, string tips, ComfirmAction comfirmHandler = null, bool isShowcross = true, string leftBtnTxt = null, string rightBtnTxt = null)
    {
        // Passes an empty colour, so OnShow keeps its default font colour.
        ComfirmPopSpecial dialog = new ComfirmPopSpecial(title, tips, comfirmHandler, isShowcross, leftBtnTxt, rightBtnTxt, string.Empty);
        dialog.Show();
        return dialog;
    }

    public static ComfirmPopSpecial Popup(string tips, ComfirmAction comfirmHandler = null)
    {
        ComfirmPopSpecial dialog = new ComfirmPopSpecial(tips, comfirmHandler);
        dialog.Show();
        return dialog;
    }

    [DoNotToLua]
    public static ComfirmPopSpecial PopupLua(string title, string tips, LuaFunction callback)
    {
        return Popup(title, tips, (bool ok) =>
        {
            callback.call(ok);
        });
    }

    [DoNotToLua]
    public static ComfirmPopSpecial PopupLuaCustom(string title, string tips, string leftBtnTxt = null, string rightBtnTxt = null, LuaFunction callback = null, bool isShowcross = true, string color = "")
    {
        ComfirmPopSpecial dialog = new ComfirmPopSpecial(title, tips, (bool ok) =>
        {
            if (callback != null)
            {
                callback.call(ok);
            }
        }, isShowcross, leftBtnTxt, rightBtnTxt, color);

        dialog.Show();
        return dialog;
    }

    [DoNotToLua]
    public static ComfirmPopSpecial PopupLuaCustom4Guide(string title, string tips, string leftBtnTxt = null, string rightBtnTxt = null, LuaFunction callback = null, bool isShowcross = true, string color = "")
    {
        ComfirmPopSpecial dialog = new ComfirmPopSpecial(title, tips, (bool ok) =>
        {
            if (callback != null)
            {
                callback.call(ok);
            }
        }, isShowcross, leftBtnTxt, rightBtnTxt, color);
        dialog.Show();
        // Calls the Lua GuideUtil module after Show and passes the form's root as both arguments.
        LuaSupport.CallLuaModuleMethod("GuideUtil", "guide_comfirmpop", new object[] { dialog.root, dialog.root });
        return dialog;
    }

    public override void Init()
    {
        this.AddOpacity();
        // Only the two-button layout is loaded, so OnInit always looks up the cancel and close
        // buttons.
        LoadFromFile("/ui_edit/xml/xSanguo/tanchuang/ui_tanchuang_duoxuan.gui.xml");
    }

    protected override void OnInit()
    {
        this.btn_quedinganniu = this.root.GetUI("btn_queding") as UETextButton;
        // The right button btn_queding is bound to OnClick_Cancel and the left button btn_quxiao
        // to OnClick_OK, so a callback receives false for the right button and true for the left.
        this.btn_quedinganniu.OnTouchClick += OnClick_Cancel;
        if (!string.IsNullOrEmpty(this.btnRightTxt))
        {
            this.btn_quedinganniu.SetButtonText(this.btnRightTxt);
        }
        this.btn_quxiaoanniu = this.root.GetUI("btn_quxiao") as UETextButton;
        this.btn_guanbi = this.root.GetUI("btn_guanbi") as UETextButton;
        this.btn_quxiaoanniu.OnTouchClick += OnClick_OK;
        this.btn_guanbi.OnTouchClick += OnClick_Cancel;
        if (!string.IsNullOrEmpty(this.btnLeftTxt))
        {
            this.btn_quxiaoanniu.SetButtonText(this.btnLeftTxt);
        }
        if (title != null && !title.Equals(String.Empty))
        {
            UELabel title_label = this.root.GetUI("lbl_tishilan") as UELabel;
            if (title_label != null)
            {
                title_label.Text = title;
            }
        }
        // Fetches the close button again before hiding it; if the control is missing, nothing
        // happens.
        if (!isShowcross)
        {
            this.btn_guanbi = this.root.GetUI("btn_guanbi") as UETextButton;
            if (this.btn_guanbi != null)
            {
                this.btn_guanbi.Visible = false;
            }
        }
        this.html_tishiwenzi = this.root.GetUI("tbx_wenben") as UETextBoxHtml;

    }

    protected override void OnShow()
    {
        // The default tag is always rendered first; when a colour is given, the message is
        // rendered again with that colour and replaces the first string.
        string str = "<font size='24' face='Helvetica' color='ffffffff'>{0}</font>";
        this.html_tishiwenzi.RichTextLayer.SetString(UIUtils.FormatHtmlText(string.Format(str, tips)));
        if (!string.IsNullOrEmpty(this.color))
        {
            str = "<font size='24' face='Helvetica' color='{0}'>{1}</font>";
            this.html_tishiwenzi.RichTextLayer.SetString(UIUtils.FormatHtmlText(string.Format(str, color, tips)));
        }
        // Same vertical shift as the plain dialog: one line adds 50 to Y, two add 35, three add
        // 20, and more lines add nothing.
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

    private void OnClick_OK(DisplayNode s)
    {
        // Calls the handler before closing, so the callback runs while the form is still open.
        if (comfirmHandler != null)
            comfirmHandler(true);
        this.Close();
    }

    private void OnClick_Cancel(DisplayNode s)
    {
        if (comfirmHandler != null)
            comfirmHandler(false);
        this.Close();
    }
}
