/*
 * A quality box built from the 8888 shadow-icon layout with a count label. The label starts empty
 * and is shown by setting Num or NumText, while the color and font size setters pass straight
 * through to it.
 */
using CommonUI.UI;
using CommonUI.Node;
using CommonUI.Editor.UI;

public class MFUIShadowIcon88 : MFUIQualityBox {
	protected UELabel mLblNum;

	public MFUIShadowIcon88() {
	}

	protected override void Init() {
		mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/common/ui_common_touying8888.gui.xml") as UERoot;
		mRoot.X = 0;
		mRoot.Y = 0;
		mContainer 		= mRoot.GetUI("cav_touying8888") 	    as UECanvas;
		mImgShadow 		= mRoot.GetUI("img_ty8888di") 		    as UEImageBox;
		mImgDisplay 	= mRoot.GetUI("img_ty8888")  		    as UEImageBox;
		mImgQuality 	= mRoot.GetUI("img_ty8888kuang") 	    as UEImageBox;
        mImgFlag 		= mRoot.GetUI("img_ty8888suipian") 	    as UEImageBox;
		mLblNum 		= mRoot.GetUI("lbl_tb8888shu") 			as UELabel;
		mLblNum.Text 	= string.Empty;
	}

	/// <summary>
	/// Any value, 0 included, makes the label visible. NumText takes ready-made text instead of a
	/// number.
	/// </summary>
	public  int Num {
		set {
			mLblNum.Visible = true;
			mLblNum.Text = string.Empty + value;
		}
	}
    public  string NumText {
        set {
            mLblNum.Visible = true;
            mLblNum.Text = value;
        }
    }
    /// <summary>
    /// Only changes the color. Visibility and text stay as they were.
    /// </summary>
    public uint NumColor{
    	set {
    		mLblNum.SetTextColor( value  );
    	}
    }
    public int NumFontSize{
    	set {
    		mLblNum.SetFontSize( value  );
    	}
    }
}
