/*
 * A modal PvE purchase confirm dialog. It shows a caller-supplied tip, a remaining-out-of-maximum
 * count and, optionally, a current count, then reports the choice through comfirmHandler. Init
 * loads the layout file, and OnInit and OnShow both read widgets from root, so they need that
 * layout loaded first. Callers assign comfirmHandler before a button is pressed: OK passes true,
 * cancel passes false, and either one closes the form.
 */
using CommonUI.Editor.UI;

namespace XSanGo.Lang
{
    public class PvEBuyConfirmUI : MFUIFormBase
    {
        UETextBoxHtml html_tishiwenzi;
        UETextButton btn_quxiaoanniu;
        UETextButton btn_quedinganniu;
        UETextButton btn_guanbi;
        /// <summary>
        /// Receives true from the OK button and false from the cancel buttons, and is invoked
        /// before the form closes.
        /// </summary>
        public delegate void ComfirmAction(bool ok);
        public ComfirmAction comfirmHandler;
        int rmby;
        int currTimes;
        int maxTimes;
        bool showMedNum;
        int currMedNum;
        string tip;

        /// <summary>
        /// showMedNum and medNum control the extra count pair in ShowTips; by default that pair is
        /// hidden.
        /// </summary>
        public PvEBuyConfirmUI(int rmby, int currTimes, int maxTimes, string tip, bool showMedNum = false, int medNum = 0)
        {
            this.rmby = rmby;
            this.currTimes = currTimes;
            this.maxTimes = maxTimes;
            this.showMedNum = showMedNum;
            this.currMedNum = medNum;
            this.tip = tip;
        }

        public override void Init()
        {
            AddOpacity();
            IsFullScreen = false;
            IsClickClose = false;
            LoadFromFile("/ui_edit/xml/xSanguo/tanchuang/ui_tanchuang_duoxuan.gui.xml", true);
        }

        protected override void OnInit()
        {
            btn_quedinganniu = root.GetUI("btn_queding") as UETextButton;
            btn_quxiaoanniu = root.GetUI("btn_quxiao") as UETextButton;
            btn_quedinganniu.OnTouchClick += OnClick_OK;
            // Both button labels come from the pve language table.
            btn_quedinganniu.SetButtonText(LangManager.GetMsg(LangMsgType.pve, "pve_txt_4"));
            btn_quxiaoanniu.SetButtonText(LangManager.GetMsg(LangMsgType.pve, "pve_txt_3"));
            btn_guanbi = root.GetUI("btn_guanbi") as UETextButton;
            btn_quxiaoanniu.OnTouchClick += OnClick_Cancel;
            btn_guanbi.OnTouchClick += OnClick_Cancel;
            var tishilan = root.GetUI("lbl_tishilan") as UELabel;
            // lbl_tishilan is optional in the layout; if the lookup returns null, its text is
            // simply skipped.
            if (tishilan != null)
            {
                tishilan.Text = LangManager.GetMsg(LangMsgType.pve, "pve_txt_5");
            }
            // btn_guanbi already has OnClick_Cancel attached above; here it is looked up again and
            // hidden when it is present.
            btn_guanbi = root.GetUI("btn_guanbi") as UETextButton;
            if (btn_guanbi != null)
            {
                btn_guanbi.Visible = false;
            }
            html_tishiwenzi = root.GetUI("tbx_wenben") as UETextBoxHtml;
        }

        protected override void OnShow()
        {
            // The tip is inserted as-is into a fixed size-24 font tag before
            // UIUtils.FormatHtmlText processes it, so any markup inside tip becomes part of the
            // HTML.
            string html = "<font size='24' face='Helvetica' color='ffeeeb9e'>{0}</font>";
            html_tishiwenzi.RichTextLayer.SetString(UIUtils.FormatHtmlText(string.Format(html, tip)));
            int linecount = html_tishiwenzi.RichTextLayer.LineCount;
            // The position is adjusted from the laid-out line count: one line adds 50 to Y, two
            // lines add 35, and three or more leave Y unchanged, so short messages sit lower in
            // the box.
            if (linecount == 1)
            {
                html_tishiwenzi.Y += 50;
            }
            else if (linecount == 2)
            {
                html_tishiwenzi.Y += 35;
            }
            ShowTips();
        }

        void ShowTips()
        {
            var cav = root.GetUI("cav_tishi") as UECanvas;
            // Layouts without cav_tishi skip the count row entirely.
            if (cav == null)
            {
                return;
            }
            cav.Visible = true;
            var jl1 = root.GetUI("lbl_jl001") as UELabel;
            // lbl_jl001 and tbh_jl002 follow showMedNum, but tbh_jl002's text is set even when it
            // is hidden.
            jl1.Visible = showMedNum;
            string html = "<font size='20' face='Helvetica' color='ffeeeb9e'>{0}</font>";
            var jl2 = root.GetUI("tbh_jl002") as UETextBoxHtml;
            jl2.Visible = showMedNum;
            jl2.RichTextLayer.SetString(UIUtils.FormatHtmlText(string.Format(html, currMedNum)));
            var ky2 = root.GetUI("tbh_ky002") as UETextBoxHtml;
            // This is the remaining count over the maximum, so maxTimes 10 with currTimes 3 shows
            // "7/10".
            string number = string.Format("{0}/{1}", maxTimes - currTimes, maxTimes);
            ky2.RichTextLayer.SetString(UIUtils.FormatHtmlText(string.Format(html, number)));
        }

        void OnClick_OK(CommonUI.Node.DisplayNode s)
        {
            // With no handler set, the button only closes the form.
            if (comfirmHandler != null)
            {
                comfirmHandler(true);
            }
            Close();
        }

        void OnClick_Cancel(CommonUI.Node.DisplayNode s)
        {
            if (comfirmHandler != null)
            {
                comfirmHandler(false);
            }
            Close();
        }
    }
}
