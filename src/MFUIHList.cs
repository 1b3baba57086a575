/**
 * 
 * 横向列表 
 * 
 */
using CommonUI.Node;
using CommonUI.UI;
using UnityEngine;
using CommonUI.Gemo;
using CommonUI.Editor.UI;

public class MFUIHList<T> : MFUIGrid<T> {
	public MFUIHList() : base() {
		
	}
	
	/// <summary>
	/// Sets the column count to the number of data items before the base grid lays them out, so all
	/// items fall into one row.
	/// </summary>
	override protected void UpdateList() {
        ColumnNum = mDataList.Count;
		base.UpdateList();
    }
}
