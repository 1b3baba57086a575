/*
 * Shows a modal popup with a title and HTML-formatted body text, closed by its confirm button.
 * Callers pass the text through setData before Show. Show loads the layout, looks up the controls
 * through Init, then fills the title and body. It sizes the scroll pane to the body's height.
 */
using CommonUI.Editor.UI;
using CommonUI.Node;
using CommonUI.UI;
using CommonLang;
using UnityEngine;

public class CommonInfoUI : MFUIFormBase
{
    UELabel lbl_biaoti;
    UETextBoxHtml tbh_ggnr;
    UEScrollPan scl_neironghuadong;

    string title;
    string content;
    string resPath = "/ui_edit/xml/xSanguo/main/ui_main_bangzhuxinxi.gui.xml";

	public override void Init()
	{
        this.IsFullScreen = false;
        this.IsClickClose = true;
        this.AddOpacity(128);

        UETextButton btn_queding = root.GetUI("btn_queding") as UETextButton;
        btn_queding.OnTouchClick = new DisplayNode.TouchClickEventHandler((DisplayNode node) => {
            Close();
        });

		lbl_biaoti = root.GetUI ("lbl_biaoti") as UELabel;
        tbh_ggnr = root.GetUI ("tbh_ggnr") as UETextBoxHtml;
		scl_neironghuadong = root.GetUI ("scl_neironghuadong") as UEScrollPan;
    }
   
	public void setData(string title,string content,string resPath = null)
    {
        this.title = title;
        this.content = content;
        // A null path keeps the current layout path, so only a non-null argument replaces it.
        if(resPath != null)
        {
            this.resPath = resPath;
        }
    }
	public override void Show ()
    {
        LoadFromFile(resPath, true);
        // Init must follow LoadFromFile, since it finds controls by name under root.
        Init();
        base.Show();
		lbl_biaoti.Text = title;
        tbh_ggnr.RichTextLayer.SetString(UIUtils.FormatHtmlText("<font size='24' face='Helvetica' color='FFEEEB9E'>" + content + "</font>"));
        // Uses the body's height as measured after the SetString call above, so this must run
        // after it.
        scl_neironghuadong.Initialize(scl_neironghuadong.Width,tbh_ggnr.RichTextLayer.ContentHeight,1,1);
    }
}
