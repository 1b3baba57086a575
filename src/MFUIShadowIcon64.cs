/*
 * A quality box built from the 6464 shadow-icon layout that binds its container, shadow, display,
 * frame and flag nodes by name and adds no behavior of its own.
 */
using CommonUI.UI;
using CommonUI.Node;
using CommonUI.Editor.UI;

public class MFUIShadowIcon64 : MFUIQualityBox {
	public MFUIShadowIcon64() {
	}

	/// <summary>
	/// Runs from the base constructor. A node that is not of the cast type leaves its field null.
	/// </summary>
	protected override void Init() {
		mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/common/ui_common_touying6464.gui.xml") as UERoot;
		mRoot.X = 0;
		mRoot.Y = 0;
		mContainer 		= mRoot.GetUI("cav_touying6464") 	as UECanvas;
		mImgShadow 		= mRoot.GetUI("img_ty6464di")  		as UEImageBox;
		mImgDisplay 	= mRoot.GetUI("img_ty6464")  		as UEImageBox;
		mImgQuality 	= mRoot.GetUI("img_ty6464kuang") 	as UEImageBox;
        mImgFlag 		= mRoot.GetUI("img_ty6464suipian") 	as UEImageBox;
	}
}
