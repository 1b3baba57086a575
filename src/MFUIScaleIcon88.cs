/**
 * 88 像素的按钮
 */
using CommonUI.UI;
using CommonUI.Node;
using CommonUI.Editor.UI;

public class MFUIScaleIcon88 : MFUIClickableQualityBox {
	protected UELabel mLblNum;

	public MFUIScaleIcon88() {
	}

	/// <summary>
	/// Binds the layout's nodes by name. The scale node is a separate canvas from the touch
	/// container, so a press shrinks only that canvas. InitChickScale comes last because its
	/// handlers use both fields.
	/// </summary>
	protected override void Init() {
		mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/common/ui_common_suofang8888.gui.xml") as UERoot;
		mRoot.X = 0;
		mRoot.Y = 0;
		mContainer 			= mRoot.GetUI("cav_sf8888") as UECanvas;
		mImgShadow 			= mRoot.GetUI("img_sf8888di") as UEImageBox;
		mImgDisplay 		= mRoot.GetUI("img_sf8888") as UEImageBox;
		mImgQuality 		= mRoot.GetUI("img_sf8888kuang") as UEImageBox;
        mImgFlag            = mRoot.GetUI("img_sf8888suipian") as UEImageBox;
		mScaleNode 			= mRoot.GetUI("cav_suofang")	as UECanvas;
		mLblNum 			= mRoot.GetUI("lbl_tb8888shu") as UELabel;
		mLblNum.Text 		= string.Empty;
		InitChickScale();
	}
	/// <summary>
	/// Any value, 0 included, shows the label. The label starts empty, and there is no getter.
	/// </summary>
	public  int Num {
		set {
			mLblNum.Visible = true;
			mLblNum.Text = string.Empty + value;
		}
	}
}
