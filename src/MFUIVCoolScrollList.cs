/**
 * 纵向可过渡滚动列表
 * (只提供了基本的功能)
 * */
using UnityEngine;
using CommonUI.Node;
using CommonUI.UI;
using CommonUI.Editor.UI;

public class MFUIVCoolScrollList<T> : MFUIVCoolScrollGrid<T> {
	public MFUIVCoolScrollList()
		: base() {
	}
	/// <summary>
	/// Forces a single column before the base grid lays out, so each row holds one item.
	/// </summary>
	override protected void UpdateList()
    {
        ColumnNum = 1;
        base.UpdateList();
    } 
	
}
