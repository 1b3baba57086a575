/*
 * A tooltip drawn above a touched control. A header shows an icon, a localized title and the
 * challenge level, and below it a background box holds the tip text wrapped at 15 characters. The
 * constructor measures the text with CalCharsSize, wraps it with HandleText and stacks header and
 * text box in an outer canvas, whose size becomes Height. Show places the tip above the target in
 * the target's parent and subscribes to the target's touch-end and touch-out events. Either event
 * unsubscribes and removes the tip.
 */
using System.Text;
using CommonUI.Display;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Layout;
using CommonUI.Node;
using CommonUI.UI;

public class MFUIHeroTip : DisplayNode {

    float mWidth;
    float mHeight;
    int mCharNumPerLine = 15;
    int mFontSize = 22;
    UICompment mTarget;

    /// <summary>
    /// The text area width is fixed at 270 whatever the tip length; an empty tip gives zero text
    /// height.
    /// </summary>
    public MFUIHeroTip(string tip = "") : base(string.Empty) {
        Size2D charSize = CalCharsSize(tip);

        UECanvas tipBoard = new UECanvas();
        tipBoard.setSize(charSize.width + 10, 60);
        tipBoard.TouchPassHere = true;

        var icon = new UEImageBox();
        icon.setSize(44, 44);
        icon.X = 10;
        icon.Y = 8;
        icon.SetImage(LoaderUtils.LoadImage("/login/", "login_new"));
        tipBoard.AddChild(icon);

        var lblTitle = new UELabel();
        // The title starts at x = 44 + 40 = 84, right of the icon.
        lblTitle.setSize(tipBoard.Width - icon.Width - 10, tipBoard.Height / 2 - 5);
        lblTitle.X = icon.Width + 40;
        lblTitle.Y = 5;
        lblTitle.SetFontSize(mFontSize);
        lblTitle.Text = LangManager.GetMsg(LangMsgType.CommonMsg, "common_38");
        tipBoard.AddChild(lblTitle);
        var lblLv = new UELabel();
        lblLv.setSize(lblTitle.Width, lblTitle.Height);
        lblLv.X = lblTitle.X + 2;
        lblLv.Y = lblTitle.Height + 5;
        lblLv.SetFontSize(mFontSize);
        lblLv.Text = "LV：" + GuideUtil.ChallengeLv;
        tipBoard.AddChild(lblLv);

        var lbl = new UETextBox();
        lbl.setSize(charSize.width, charSize.height);
        lbl.SetFontSize(mFontSize);
        lbl.Text = HandleText(tip);
        lbl.TouchPassHere = true;
        lbl.X = 5;

        var tipBg = new UECanvas();
        tipBg.setSize(charSize.width + 10, charSize.height + 10);
        tipBg.Layout.SetImage(LoaderUtils.LoadImage("/common/", "ui_guanka_zongsedi"), UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 8);
        tipBg.AddChild(lbl);
        tipBg.TouchPassHere = true;

        var tipBoard2 = new UECanvas();
        // The outer height is the 60-unit header plus the text box with its 10 padding.
        tipBoard2.setSize(charSize.width + 10, tipBg.Height + tipBoard.Height);
        tipBoard2.Layout.SetImage(LoaderUtils.LoadImage("/common/", "ui_guanka_tongyongbantouming50"), UILayoutStyle.Style.IMAGE_STYLE_V_036, 22);
        tipBoard2.TouchPassHere = true;

        tipBoard.Y = 0;
        tipBg.Y = tipBoard.Height;

        tipBoard2.AddChild(tipBoard);
        tipBoard2.AddChild(tipBg);

        mWidth = tipBoard2.Width;
        mHeight = tipBoard2.Height;
        AddChild(tipBoard2);

    }

    /// <summary>
    /// The position is in the target's parent coordinates: with target Y 500 and Height 124, the
    /// tip's Y is 366.
    /// </summary>
    public void Show(UICompment target) {
        this.X = target.X - 20;
        this.Y = target.Y - this.Height - 10;
        // Any previous target is unhooked first, so showing on a new target does not leave stale
        // handlers behind.
        DetachTarget();
        mTarget = target;
        target.OnTouchEnd += OnTargetTouchRelease;
        target.OnTouchOut += OnTargetTouchRelease;
        target.Parent.AddChild(this);
    }

    private void OnTargetTouchRelease(object sender) {
        DetachTarget();
        // Removal passes true to RemoveFromParent after the handlers are detached.
        base.RemoveFromParent(true);
    }

    private void DetachTarget() {
        if (mTarget == null) return;
        mTarget.OnTouchEnd -= OnTargetTouchRelease;
        mTarget.OnTouchOut -= OnTargetTouchRelease;
        mTarget = null;
    }

    /// <summary>
    /// Width is 15*(22-4)=270. For 31 chars, 31%15=1, so 3 lines and h=3*24=72.
    /// </summary>
    private Size2D CalCharsSize(string tip) {
        float w = mCharNumPerLine * (mFontSize - 4);
        int lineNum = tip.Length % mCharNumPerLine == 0 ? tip.Length / mCharNumPerLine : tip.Length / mCharNumPerLine + 1;
        float h = lineNum * (mFontSize + 2);
        return new Size2D(w, h);
    }

    private string HandleText(string originalTxt) {
        StringBuilder sb = new StringBuilder();
        // Cuts full 15-character chunks while more than 15 remain: 31 chars become
        // 15+"\n"+15+"\n"+1, and exactly 15 chars get no newline.
        while (originalTxt.Length > mCharNumPerLine) {
            string subStr = originalTxt.Substring(0, mCharNumPerLine);
            sb.Append(subStr).Append("\n");
            originalTxt = originalTxt.Substring(mCharNumPerLine);
        }
        sb.Append(originalTxt);
        return sb.ToString();
    }

    /// <summary>
    /// Returns the outer canvas height recorded in the constructor.
    /// </summary>
    public float Height {
        get {
            return mHeight;
        }
    }
}
