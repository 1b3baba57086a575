/*
 * A modal confirmation dialog built from a GUI layout file, with cancel, confirm and close
 * buttons, a title, a message and a "need/current" count line. Init marks the form as
 * non-fullscreen and not closed by tapping outside, then loads the layout. OnInit looks up the
 * buttons, wires them and fills in button and title texts. OnShow fills the message and the count
 * line. Confirm calls comfirmHandler with true and cancel or close calls it with false, each then
 * closing the form, so the caller must assign the handler before the user can click.
 */
using MFUI;
using CommonUI.Action;
using CommonUI.Node;
using CommonUI.UI;
using CommonUI.Editor.UI;
using UnityEngine;

public class ClearConfirmUI : MFUIFormBase
{
    /// <summary>
    /// The callback receives true from the confirm button and false from the cancel or close
    /// button.
    /// </summary>
    public delegate void ComfirmAction (bool ok);
    /// <summary>
    /// Assigned by the caller after construction; when left null, a click only closes the dialog.
    /// </summary>
    public ComfirmAction comfirmHandler;
    private UETextBoxHtml html_tishiwenzi;
    private UETextButton btn_quxiaoanniu;
    private UETextButton btn_quedinganniu;
    private UETextButton btn_guanbi;
    /// <summary>
    /// Substituted into the default message template in OnShow; it is not shown when a tips text is
    /// supplied.
    /// </summary>
    private int rmby;
    /// <summary>
    /// Shown with currCount as "need/current", for example 3 and 5 display as "3/5".
    /// </summary>
    private int needCount;
    private int currCount;
    private string title;
    private string tips;
    private string leftBtnText;
    private string rightBtnText;

    /// <summary>
    /// A null text argument means the localized default is used; all values are only stored here
    /// and applied later in OnInit and OnShow.
    /// </summary>
    public ClearConfirmUI(int rmby, int needCount, int currCount, string title = null, string tips = null, string leftBtnText = null, string rightBtnText = null)
        : base()
    {
        this.rmby = rmby;
        this.needCount = needCount;
        this.currCount = currCount;
        this.title = title;
        this.tips = tips;
        this.leftBtnText = leftBtnText;
        this.rightBtnText = rightBtnText;
    }

    public override void Init()
    {
        AddOpacity();
        this.IsFullScreen = false;
        this.IsClickClose = false;
        // The element names that OnInit and ShowTips pass to GetUI must exist in this layout file.
        this.LoadFromFile("/ui_edit/xml/xSanguo/tanchuang/ui_tanchuang_duoxuan.gui.xml", true);
    }
    
    protected override void OnInit()
    {
        // The as-casts yield null for a missing or differently typed element; these two buttons
        // are used without a null check just below.
        this.btn_quedinganniu = this.root.GetUI("btn_queding") as UETextButton;
        this.btn_quxiaoanniu = this.root.GetUI("btn_quxiao") as UETextButton;
        this.btn_quedinganniu.OnTouchClick += OnClick_OK;
        if (this.leftBtnText != null)
        {
            this.btn_quxiaoanniu.SetButtonText(this.leftBtnText);
        }
        else
        {
            this.btn_quxiaoanniu.SetButtonText(LangManager.GetMsg(LangMsgType.FORM_PVE, "pve_txt_3"));
        }
        if (this.rightBtnText != null)
        {
            this.btn_quedinganniu.SetButtonText(this.rightBtnText);
        }
        else
        {
            this.btn_quedinganniu.SetButtonText(LangManager.GetMsg(LangMsgType.FORM_PVE, "pve_txt_4"));
        }

        this.btn_guanbi = this.root.GetUI("btn_guanbi") as UETextButton;
        this.btn_quxiaoanniu.OnTouchClick += OnClick_Cancel;
        this.btn_guanbi.OnTouchClick += OnClick_Cancel;

        // 标题
        var lbl_title = this.root.GetUI("lbl_tishilan") as UELabel;
        // The title label is optional in the layout; without it the title text is skipped.
        if (lbl_title != null)
        {
            if (this.title != null)
            {
                lbl_title.Text = this.title;
            }
            else
            {
                lbl_title.Text = LangManager.GetMsg(LangMsgType.FORM_PVE, "pve_txt_9");
            }
        }


        this.btn_guanbi = this.root.GetUI("btn_guanbi") as UETextButton;
        if (this.btn_guanbi != null)
        {
            // The close button is hidden, which leaves cancel and confirm as the visible choices.
            this.btn_guanbi.Visible = false;
        }

        this.html_tishiwenzi = this.root.GetUI("tbx_wenben") as UETextBoxHtml;
    }

    protected override void OnShow()
    {
        // 抵扣消耗文案
        string deductionTips = string.Format(LangManager.GetMsg(LangMsgType.FORM_PVE, "pve_txt_8"), rmby);
        if (this.tips != null)
        {
            deductionTips = tips;
        }
        string htmlStr = "<font size='24' face='Helvetica' color='ffeeeb9e'>{0}</font>";

        deductionTips = string.Format(htmlStr, deductionTips);

        this.html_tishiwenzi.RichTextLayer.SetString(UIUtils.FormatHtmlText(deductionTips, null));
        int lineCount = this.html_tishiwenzi.RichTextLayer.LineCount;
        if (lineCount == 1)
        {
            this.html_tishiwenzi.Y += 50;
        }
        else if (lineCount == 2)
        {
            this.html_tishiwenzi.Y += 35;
        }

        ShowTips();
    }

    private void ShowTips()
    {
        // When the layout has no count canvas, the count line is not shown.
        UECanvas cav_tishi = this.root.GetUI("cav_tishi") as UECanvas;

        if (cav_tishi == null)
        {
            return;
        }

        cav_tishi.Visible = true;
        // Once the canvas exists, these labels and text boxes are used without null checks.
        UELabel lbl_ky001 = this.root.GetUI("lbl_ky001") as UELabel;
        lbl_ky001.Text = LangManager.GetMsg(LangMsgType.FORM_PVE, "pve_txt_34");
        UELabel lbl_jl001 = this.root.GetUI("lbl_jl001") as UELabel;
        lbl_jl001.Visible = false;
        UETextBoxHtml tbh_jl002 = this.root.GetUI("tbh_jl002") as UETextBoxHtml;
        tbh_jl002.Visible = false;

        UETextBoxHtml tbh_ky002 = this.root.GetUI("tbh_ky002") as UETextBoxHtml;

        string richtTextFormat = "<font size='20' face='Helvetica' color='ffeeeb9e'>{0}</font>";
        string text = string.Format("{0}/{1}", needCount, currCount);
        tbh_ky002.RichTextLayer.SetString(UIUtils.FormatHtmlText(string.Format(richtTextFormat, text), null));
    }

    ///=============================
    /// 确认
    private void OnClick_OK(DisplayNode s)
    {
        // The handler runs before Close, while the form is still open.
        if (this.comfirmHandler != null)
        {
            this.comfirmHandler(true);
        }
        this.Close();
    }

    ///=============================
    /// 取消
    private void OnClick_Cancel(DisplayNode s)
    {
        if (this.comfirmHandler != null)
        {
            this.comfirmHandler(false);
        }
        this.Close();
    }
}
