/*
 * A quality box built from the 108108 shadow-icon layout that binds its container, shadow,
 * display, frame and flag nodes by name and adds no behavior of its own.
 */
using CommonUI.UI;
using CommonUI.Node;
using CommonUI.Editor.UI;

public class MFUIShadowIcon108 : MFUIQualityBox {
	public MFUIShadowIcon108() {
	}

	/// <summary>
	/// Runs from the base constructor. A node that is not of the cast type leaves its field null.
	/// </summary>
	protected override void Init() {
		mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/common/ui_common_touying108108.gui.xml") as UERoot;
		mRoot.X = 0;
		mRoot.Y = 0;
		mContainer 		= mRoot.GetUI("cav_touying108108") 	as UECanvas;
		mImgShadow 		= mRoot.GetUI("img_ty108108di")  		as UEImageBox;
		mImgDisplay 	= mRoot.GetUI("img_ty108108")  		as UEImageBox;
		mImgQuality 	= mRoot.GetUI("img_ty108108kuang") 	as UEImageBox;
        mImgFlag 		= mRoot.GetUI("img_ty108108suipian") 	as UEImageBox;
	}
}
