/*
 * Gives a quality box press feedback: while a touch is held on the container, the scale node
 * shrinks to 90%, and it returns to full size on release or when the touch slides out. The effect
 * only applies after IsClickScale has been set to true.
 */
using UnityEngine;

using CommonUI.Action;
using CommonUI.Node;
using CommonUI.UI;

public abstract class MFUIClickableQualityBox : MFUIQualityBox {
	protected bool mClickScaleable;
	protected DisplayNode mScaleNode;

	protected MFUIClickableQualityBox() {
		
	}
	
	/// <summary>
	/// Must run after mContainer and mScaleNode are assigned, because it subscribes on the
	/// container now and the handlers read the scale node later.
	/// </summary>
	protected void InitChickScale() {
		mContainer.OnTouchBegin += (node) => {
			if(mClickScaleable) {
				mScaleNode.ScaleX = 0.9f;
				mScaleNode.ScaleY = 0.9f;
			}
		};
		mContainer.OnTouchEnd += (node) => {
			if(mClickScaleable) {
                mScaleNode.ScaleX = 1;
                mScaleNode.ScaleY = 1;
			}
		};
		mContainer.OnTouchOut += (node) => {
			if(mClickScaleable) {
                mScaleNode.ScaleX = 1;
                mScaleNode.ScaleY = 1;
			}
		};
	}    
    
	public bool IsClickScale{ 
		set {
			mClickScaleable = value;
		}
	}
	public void ResetScale(){
		mScaleNode.ScaleX = 1 ;
		mScaleNode.ScaleY = 1 ;
	}
}
