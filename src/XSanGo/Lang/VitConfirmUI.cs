/*
 * A confirm dialog that uses the same layout file and button flow as PvEBuyConfirmUI, but builds
 * its message from the pve_txt_46 template with vit and rmby and always hides the
 * lbl_jl001/tbh_jl002 pair. Init loads the layout, OnInit wires the buttons and OnShow fills the
 * text, so both later steps need root to exist. The result goes to comfirmHandler: true for OK,
 * false for cancel, and the form then closes.
 */
using CommonUI.Editor.UI;

namespace XSanGo.Lang
{
    public class VitConfirmUI : MFUIFormBase
    {
        UETextBoxHtml html_tishiwenzi;
        UETextButton btn_quxiaoanniu;
        UETextButton btn_quedinganniu;
        UETextButton btn_guanbi;
        /// <summary>
        /// Called with true from OK and false from cancel, before the form closes; it may be left
        /// null.
        /// </summary>
        public delegate void ComfirmAction(bool ok);
        public ComfirmAction comfirmHandler;
        int vit;
        int rmby;
        int currTimes;
        int maxTimes;
        

        /// <summary>
        /// The four values are read only in OnShow and ShowTips, and nothing in this class changes
        /// them after construction.
        /// </summary>
        public VitConfirmUI(int vit, int rmby, int currTimes, int maxTimes)
        {
            this.vit = vit;
            this.rmby = rmby;
            this.currTimes = currTimes;
            this.maxTimes = maxTimes;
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
            // The button labels come from the hero language table, while the dialog's other
            // strings use the pve table.
            btn_quedinganniu.SetButtonText(LangManager.GetMsg(LangMsgType.hero, "hero_txt_4"));
            btn_quxiaoanniu.SetButtonText(LangManager.GetMsg(LangMsgType.hero, "hero_txt_3"));
            btn_guanbi = root.GetUI("btn_guanbi") as UETextButton;
            btn_quxiaoanniu.OnTouchClick += OnClick_Cancel;
            btn_guanbi.OnTouchClick += OnClick_Cancel;
            var tishilan = root.GetUI("lbl_tishilan") as UELabel;
            // A layout without lbl_tishilan keeps its own text.
            if (tishilan != null)
            {
                tishilan.Text = LangManager.GetMsg(LangMsgType.pve, "pve_txt_45");
            }
            // btn_guanbi is looked up again and hidden if present; the cancel handler attached
            // above stays on it.
            btn_guanbi = root.GetUI("btn_guanbi") as UETextButton;
            if (btn_guanbi != null)
            {
                btn_guanbi.Visible = false;
            }
            html_tishiwenzi = root.GetUI("tbx_wenben") as UETextBoxHtml;

        }
        protected override void OnShow()
        {
            string fmt = LangManager.GetMsg(LangMsgType.pve, "pve_txt_46");
            // The pve_txt_46 template receives vit as {0} and rmby as {1}.
            string msg = string.Format(fmt, vit, rmby);
            string html = "<font size='24' face='Helvetica' color='ffeeeb9e'>{0}</font>";
            html_tishiwenzi.RichTextLayer.SetString(UIUtils.FormatHtmlText(string.Format(html, msg)));
            int linecount = html_tishiwenzi.RichTextLayer.LineCount;
            // The line count after layout shifts the box: one line adds 50 to Y, two lines add 35,
            // and three or more leave it in place.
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
            // Without cav_tishi, the count row is skipped and the dialog shows only the message.
            if (cav == null)
            {
                return;
            }
            var tips = root.GetUI("lbl_ky001") as UELabel;
            // The lbl_ky001 caption is replaced with pve_txt_50, whereas PvEBuyConfirmUI keeps the
            // layout's own caption.
            tips.Text = LangManager.GetMsg(LangMsgType.pve, "pve_txt_50");
            cav.Visible = true;
            var jl1 = root.GetUI("lbl_jl001") as UELabel;
            jl1.Visible = false;
            var jl2 = root.GetUI("tbh_jl002") as UETextBoxHtml;
            jl2.Visible = false;
            var ky2 = root.GetUI("tbh_ky002") as UETextBoxHtml;
            string html = "<font size='20' face='Helvetica' color='ffeeeb9e'>{0}</font>";
            // The remaining count over the maximum, so maxTimes 5 with currTimes 5 shows "0/5".
            string number = string.Format("{0}/{1}", maxTimes - currTimes, maxTimes);
            ky2.RichTextLayer.SetString(UIUtils.FormatHtmlText(string.Format(html, number)));
        }

        void OnClick_OK(CommonUI.Node.DisplayNode s)
        {
            // With no handler set, the button still closes the form.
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
