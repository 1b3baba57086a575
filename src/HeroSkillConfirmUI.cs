/*
 * A modal confirm dialog that shows a cost message and a remaining-count tip, then reports the
 * player's yes/no choice to the caller. The constructor stores the four numbers, Init loads the
 * layout, and OnInit finds the widgets and wires the buttons. OnShow fills the texts from the
 * stored numbers. The caller assigns comfirmHandler. Confirm passes true to it and cancel passes
 * false, and each then closes the form.
 */
using UnityEngine;
using CommonUI;
using CommonUI.UI;
using CommonUI.Action;
using CommonUI.Editor.UI;
using CommonUI.Node;
using CommonUI.Layout;

/// <summary>
/// 提示多选弹出框
/// </summary>
public class HeroSkillConfirmUI : MFUIFormBase
{
    /// <summary>
    /// Called with true from the confirm button and false from the cancel button.
    /// </summary>
    public delegate void ComfirmAction(bool ok);

    private UETextBoxHtml html_tishiwenzi;
    private UETextButton btn_quxiaoanniu;
    private UETextButton btn_quedinganniu;
    private UETextButton btn_guanbi;
    /// <summary>
    /// May stay null, in which case both buttons only close the dialog.
    /// </summary>
    public ComfirmAction comfirmHandler = null;
    private int skillPoint;
    private int rmby;
    /// <summary>
    /// currTimes and maxTimes are read only by ShowTips, which shows how many uses remain out of
    /// the maximum.
    /// </summary>
    private int currTimes;
    private int maxTimes;

    public HeroSkillConfirmUI(int skillPoint, int rmby, int currTimes, int maxTimes)
        : base()
    {
        this.skillPoint = skillPoint;
        this.rmby = rmby;
        this.currTimes = currTimes;
        this.maxTimes = maxTimes;
    }

    public override void Init()
    {
        AddOpacity();
        IsFullScreen = false;
        // Clicks outside the dialog do not dismiss it, so the player has to use a button to leave
        // it.
        IsClickClose = false;
        // 装载UI界面
        LoadFromFile("/ui_edit/xml/xSanguo/tanchuang/ui_tanchuang_duoxuan.gui.xml");
    }

    protected override void OnInit()
    {
        btn_quedinganniu = root.GetUI("btn_queding") as UETextButton;
        btn_quxiaoanniu = root.GetUI("btn_quxiao") as UETextButton;

        btn_quedinganniu.OnTouchClick += OnClick_OK;
        btn_quedinganniu.SetButtonText(LangManager.GetMsg(LangMsgType.hero, "hero_txt_4"));
        btn_quxiaoanniu.SetButtonText(LangManager.GetMsg(LangMsgType.hero, "hero_txt_3"));

        btn_guanbi = root.GetUI("btn_guanbi") as UETextButton;

        btn_quxiaoanniu.OnTouchClick += OnClick_Cancel;
        // The close button shares the cancel handler, so it would report false.
        btn_guanbi.OnTouchClick += OnClick_Cancel;

        UELabel lbl_tishiwenzi = root.GetUI("lbl_tishilan") as UELabel;
        if (lbl_tishiwenzi != null)
        {
            lbl_tishiwenzi.Text = LangManager.GetMsg(LangMsgType.hero, "hero_txt_5");
        }
        // The close button is hidden here even though the cancel handler stays attached to it.
        btn_guanbi = root.GetUI("btn_guanbi") as UETextButton;
        if (btn_guanbi != null)
        {
            btn_guanbi.Visible = false;
        }

        html_tishiwenzi = root.GetUI("tbx_wenben") as UETextBoxHtml;
    }
    protected override void OnShow()
    {
        // In the hero_skill_7 message, skillPoint fills {0} and rmby fills {1}.
        string words = string.Format(LangManager.GetMsg(LangMsgType.hero, "hero_skill_7"), skillPoint, rmby);
        string str = "<font size='24' face='Helvetica' color='ffeeeb9e'>{0}</font>";
        html_tishiwenzi.RichTextLayer.SetString(UIUtils.FormatHtmlText(string.Format(str, words)));

        // LineCount is read after SetString so it reflects the wrapped text. One line moves the
        // box down 50 and two lines move it down 35. Three or more lines leave it where it is.
        int lineCount = html_tishiwenzi.RichTextLayer.LineCount;
        if (lineCount == 1)
        {
            html_tishiwenzi.Y = html_tishiwenzi.Y + 50;
        }
        else if (lineCount == 2)
        {
            html_tishiwenzi.Y = html_tishiwenzi.Y + 35;
        }
        ShowTips();
    }

    private void ShowTips()
    {
        // Without cav_tishi in the layout, the whole remaining-count tip is skipped.
        UECanvas cav_tishi = root.GetUI("cav_tishi") as UECanvas;
        if (cav_tishi == null)
        {
            return;
        }
        cav_tishi.Visible = true;
        UELabel lbl_jl001 = root.GetUI("lbl_jl001") as UELabel;
        lbl_jl001.Visible = false;
        UETextBoxHtml tbh_jl002 = root.GetUI("tbh_jl002") as UETextBoxHtml;
        tbh_jl002.Visible = false;
        UETextBoxHtml tbh_ky002 = root.GetUI("tbh_ky002") as UETextBoxHtml;
        string str = "<font size='20' face='Helvetica' color='ffeeeb9e'>{0}</font>";
        // Remaining over maximum, e.g. currTimes 3 and maxTimes 5 give "2/5".
        string words = string.Format("{0}/{1}", maxTimes - currTimes, maxTimes);
        tbh_ky002.RichTextLayer.SetString(UIUtils.FormatHtmlText(string.Format(str, words)));
    }

    private void OnClick_OK(DisplayNode s)
    {
        if (comfirmHandler != null)
        {
            // The handler runs before Close, so the callback sees the form still open.
            comfirmHandler.Invoke(true);
        }

        Close();
    }

    private void OnClick_Cancel(DisplayNode s)
    {
        if (comfirmHandler != null)
        {
            comfirmHandler.Invoke(false);
        }

        Close();
    }
}
