/*
 * Builds a fixed-size popup node that shows a localized label followed by a hero's current and
 * level-up experience as "exp/levelupExp". The text is drawn over a nine-slice background image,
 * and the node's bounds are set to match the canvas.
 */
using CommonUI.Action;
using CommonUI.Display;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Layout;
using CommonUI.Node;
using CommonUI.UI;
using UnityEngine;

public class ExpTip : DisplayNode
{
    string mSkillDesc;
    string mSkillEffect;
    private float expectedWidth;
    private float expectedHeight;
    private float offsetX;
    private float offsetY;
    const int mLineWidth = 600;

    /// <summary>
    /// Size and offset are stored before Init runs, because Init reads them to size the canvas and
    /// place the text. The default offsets are 9 and 5.
    /// </summary>
    public ExpTip(HeroData hero, float w, float h, float x = 9, float y = 5)
        : base(string.Empty)
    {
        expectedWidth = w;
        expectedHeight = h;
        this.offsetX = x;
        this.offsetY = y;
       Init(hero);
    }

    public void Init(HeroData hero)
    {
        UECanvas _can = new UECanvas();
        UETextBoxHtml _html = new UETextBoxHtml();
        string str = "<font size='24' face='Helvetica' color='ffeeeb9e'>{0}<font color='ffffffff'>{1}</font></font>";
        // The outer font tag colors the label, and the nested font tag colors the numbers. Spaces
        // pad the gap between them, so a hero with 120 of 300 exp shows the label, then "120/300".
        _html.RichTextLayer.SetString(UIUtils.FormatHtmlText(str, LangManager.GetMsg(LangMsgType.common, "state_490"), "       " + hero.heroView.exp + "/" + hero.heroView.levelupExp));
        _html.RichTextLayer.SetWidth(mLineWidth);
        _can.AddChild(_html);
        _can.setSize(expectedWidth, expectedHeight);
        _html.X=offsetX;
        _html.Y = offsetY;

        Image back = LoaderUtils.LoadImage("/common/", "ui_guanka_tongyongbantouming85");
        // The image style here is the one named "ALL_9", and 16 is passed alongside it.
        _can.Layout.SetImage(back, UILayoutStyle.Style.IMAGE_STYLE_ALL_9, 16, null);

        this.AddChild(_can);
        // The bounds are copied from the canvas so that callers can position the tip by its size.
        this.Bounds = new Rectangle2D(_can.Width, _can.Height);
    }
}
