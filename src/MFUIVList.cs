/**
 * 
 * 纵向列表 
 * 
 */
using CommonUI.Node;
using CommonUI.UI;
using UnityEngine;
using CommonUI.Gemo;
using CommonUI.Editor.UI;

public class MFUIVList<T> : MFUIGrid<T> {
	public MFUIVList() : base() {
		
	}
	
	/// <summary>
	/// Forces a single column before the base grid lays out, giving one item per row.
	/// </summary>
	override protected void UpdateList() {
        ColumnNum = 1;
		base.UpdateList();
    }
}
