/*
 * A scroll grid reduced to a single column by setting ColumnNum to 1 before each base update.
 */
using UnityEngine;
using CommonUI.UI;
using CommonUI.Node;
using CommonUI.Editor.UI;

public class MFUIVScrollList<T> : MFUIVScrollGrid<T> {
	public MFUIVScrollList()
		: base() {
	}
	
	override protected void UpdateList()
    {
        ColumnNum = 1;
        base.UpdateList();
    }
	
}
