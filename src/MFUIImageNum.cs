/*
 * Draws an integer as a row of digit images, one image box added to the parent per digit. Each
 * image is loaded from imgPath under imgPrefix plus the digit. Show returns the size the row
 * covers. num must be non-negative, because each character is parsed as a single digit.
 */
using System;
using CommonUI.Display;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Layout;
using CommonUI.Node;

public class MFUIImageNum {

    private string mImgPath;
    private string mImgPrefix;

    public MFUIImageNum() {

    }

    public float PaddingX {
        get;
        set;
    }

    public float PaddingY {
        get;
        set;
    }

    public Rectangle2D Show(DisplayNode parent, int num, string imgPath = "/common/", string imgPrefix = "ui_common_shuzi") {
        string numStr = num + "";


        mImgPath = imgPath;
        mImgPrefix = imgPrefix;

        int index = 0;
        Rectangle2D actualRect = new Rectangle2D();
        // The do-while gives 0 one image.
        do {
            string numChar = numStr.Substring(0, 1);
            numStr = numStr.Substring(1);

            Image img = GetNumImage(System.Int32.Parse(numChar));
            float imgHeight = img.Height;
            float imgWidth = img.Width;

            var imgNum = new UEImageBox();
            imgNum.setSize(imgWidth, imgHeight);
            imgNum.Layout.SetImage(img, UILayoutStyle.Style.IMAGE_STYLE_BACK_4);
            // Padding is added once, not per digit: with width 20 and padding 4, the digits sit at
            // x = 0, 24 and 44. Each digit is placed by its own width.
            imgNum.X = index * imgWidth + (index > 0 ? PaddingX : 0);

            imgNum.Y = PaddingY;
            parent.AddChild(imgNum);
            // For three 20-wide digits with padding 4 the width is 64; the height comes from the
            // last image.
            actualRect.width = (index + 1) * imgWidth + PaddingX;
            actualRect.height = imgHeight + PaddingY;
            index++;
        } while (numStr.Length > 0);
        return actualRect;
    }

    /// <summary>
    /// Uses the path and prefix stored by the current Show call.
    /// </summary>
    private Image GetNumImage(int num) {
        return LoaderUtils.LoadImage(this.mImgPath, mImgPrefix + num);
    }
}
