/*
 * A page grid that sets mColNum to 1 before each base update, giving a paged list with a single
 * column.
 */
using CommonUI.Node;
using CommonUI.UI;
using UnityEngine;
using CommonUI.Editor.UI;

/**
 * 
 * 
 * 竖向翻页列表，主要用于地图选择
 *
 */
public class MFUIVPageList<T> : MFUIVPageGrid<T> {
	public MFUIVPageList() : base(){}
	
	override protected void UpdateList() {
        mColNum = 1;
		base.UpdateList();
    }
}
