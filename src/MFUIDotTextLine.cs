/*
 * Renders a marker followed by text wrapped into rows of a fixed number of characters. The
 * constructor stores width, characters per row and text. Init, called directly or through the Text
 * setter, first adds either an 18x18 dot image or an index label at x=5. ShowChars then adds one
 * label per row, each row cut out by GetCurrLine. Finally Init sets Bounds from the row count. Set
 * Index before Init, because the index label reads mCurrIndex when it is created.
 */
using System;
using System.Text;
using CommonUI.Action;
using CommonUI.Display;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Node;

public class MFUIDotTextLine : DisplayNode {
    private int mFontSize = 20;
    private int mCharNumPerLine = 10;
    private float mLineWidth = 100;
    private float mLineHeight = 25;
    private uint mTxtColor = 2694881535U;

    private string mDesc;
    private bool mUseDot;
    private int mCurrIndex;

    /// <summary>
    /// The width is only used for the Bounds width in Init; the node itself is created with an
    /// empty name.
    /// </summary>
    public MFUIDotTextLine(int width, int charNumPerLine, string str = "") :
        base(string.Empty) {
        mDesc = str;
        mLineWidth = width;
        mCharNumPerLine = charNumPerLine;
    }

    public void Init() {
        float startX = 0;
        if (mUseDot) {
            var img = new UEImageBox();
            img.setSize(18, 18);
            var imgRes = LoaderUtils.LoadImage("/common/", "ui_common_landian");
            img.Layout.SetImage(imgRes);
            base.AddChild(img);
            img.X = 5;
            img.Y = 5;
            startX = img.X;
        } else {
            var lblNum = new UELabel();
            lblNum.setSize(18, 18);
            lblNum.Text = mCurrIndex + "";
            lblNum.SetFontSize(mFontSize);
            lblNum.SetTextColor(mTxtColor);
            base.AddChild(lblNum);
            lblNum.X = 5;
            startX = lblNum.X;
        }

        // Ceiling division of length by row size: 25 chars at 10 per row gives 25%10=5, so 2+1=3
        // rows. An empty string gives 0 rows.
        int lineNum = mDesc.Length % mCharNumPerLine == 0 ? mDesc.Length / mCharNumPerLine : mDesc.Length / mCharNumPerLine + 1;
        float activeLineHeight = lineNum * mLineHeight;
        // Rows start 12 units right of the marker's X, so at x=17.
        ShowChars(lineNum, mDesc, this, startX + 12);
        // Height is the rows plus 10 padding, e.g. 3 rows give 3*25+10=85; empty text still gives
        // 10.
        this.Bounds = new Rectangle2D(mLineWidth, activeLineHeight + 10);
    }

    private void ShowChars(int lineNum, string str, DisplayNode parent, float x) {
        for (int i = 0; i < lineNum; i++) {
            var lbl = new UELabel();
            string currLine = GetCurrLine(str, i);
            lbl.Text = currLine;
            lbl.SetFontSize(mFontSize);
            lbl.SetTextColor(mTxtColor);
            lbl.X = x;
            // Row i sits at y = 25*i below the node's top.
            lbl.Y = mLineHeight * i;
            parent.AddChild(lbl);
        }
    }

    private string GetCurrLine(string str, int line) {
        StringBuilder sb = new StringBuilder();
        // Copies the half-open range [line*n, min(line*n+n, length)); with 25 chars and n=10, row
        // 2 takes indexes 20..24, a five-character tail.
        int charPos = line * mCharNumPerLine;
        for (int i = charPos; i < Math.Min(charPos + mCharNumPerLine, str.Length); i++) {
            sb.Append(str[i]);
        }
        return sb.ToString();
    }

    /// <summary>
    /// Write-only: storing new text immediately rebuilds the children through Init.
    /// </summary>
    public string Text {
        set {
            mDesc = value;
            Init();
        }
    }

    public int Index {
        set { mCurrIndex = value; }
    }
}
