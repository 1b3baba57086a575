/*
 * A quality box with a name label and a count label, both cleared in Init. SetDesc fills in and
 * colors the name, and Num shows the count only when it is above one.
 */
using CommonUI.UI;
using CommonUI.Node;
using CommonUI.Editor.UI;

public class MFUITextIcon80 : MFUIQualityBox {
	protected UELabel mLblName;
	protected UELabel mLblNum;
	
	public MFUITextIcon80() {
		
	}

	protected override void Init() {
		mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/chongzhi/ui_chongzhi_neirong002.gui.xml") as UERoot;
		mRoot.X = 0;
		mRoot.Y = 0;
		mContainer 		= mRoot.GetUI("cav_tubiao7272") 	as UECanvas;
		mImgShadow 		= mRoot.GetUI("img_tb7272di")  		as UEImageBox;
		mImgDisplay 	= mRoot.GetUI("img_tb7272")  		as UEImageBox;
		mImgQuality 	= mRoot.GetUI("img_tb7272kuang") 	as UEImageBox;
        mImgFlag 		= mRoot.GetUI("img_tb7272suipian") 	as UEImageBox;
		mLblName	 	= mRoot.GetUI("lbl_daojuming")  	as UELabel;
		mLblNum 		= mRoot.GetUI("lbl_tb7272shu") 		as UELabel;
		mLblNum.Text = string.Empty;
		mLblName.Text = string.Empty;
	}
	
	/// <summary>
	/// Sets the text and the color together; a later SetDesc replaces both.
	/// </summary>
	public void SetDesc(string  desc , uint  color){
		mLblName.Text = desc;
		mLblName.SetTextColor( color );
	}
	
	/// <summary>
	/// Values of 1 or less, including 0 and negatives, hide the label. So a single item shows no
	/// count, and 5 shows "5".
	/// </summary>
	public int Num {
		set {
			if( value  > 1){		
				mLblNum.Visible = true;
				mLblNum.Text = string.Empty + value;
			}else{
				mLblNum.Visible = false;
			}	
		}
	}
}
