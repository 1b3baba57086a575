/**
 * 横向滚动列表
 * */
using System;
using UnityEngine;
using CommonUI.UI;
using CommonUI.Node;
using CommonUI.Editor.UI;

/// <summary>
/// Builds one node per data item inside a horizontal-only UEScrollPan. It tracks the leftmost
/// visible column through the pan's enter and exit callbacks, and it can drive optional left and
/// right buttons that jump by a fixed number of columns.
/// </summary>
public class MFUIHScrollList<T> : MFUICollection<T> {
	private bool openNav = false;
	private bool hideNavWhenEdge = false;
	private int navStepNum = 1;
	private DisplayNode btnNavLeft;
	private DisplayNode btnNavRight;
	
	/// <summary>
	/// Leftmost visible column, or -1 until the first column enters bounds; NavLeft, NavRight and
	/// UpdateNav all read it.
	/// </summary>
	private int currBeginIndex = -1 ;
	
	public MFUIHScrollList()
		: base() {
	}
	/// <summary>
	/// Turns navigation on and wires both buttons; the button visibility is refreshed only when the
	/// pan stops scrolling.
	/// </summary>
	public void InitNav(DisplayNode navLeft, DisplayNode navRight, int navStepNum, bool hideWhenEdge)
    {
    	this.openNav = true;
		this.btnNavLeft = navLeft;
		this.btnNavRight = navRight;
		this.navStepNum = navStepNum;
		this.hideNavWhenEdge = hideWhenEdge;
		this.btnNavLeft.OnTouchClick = delegate(DisplayNode node)
		{
			this.NavLeft();
		};
		this.btnNavRight.OnTouchClick = delegate(DisplayNode node)
		{
			this.NavRight();
		};
	}
	/// <summary>
	/// If the container is not a UEScrollPan, this logs and returns early, and base.AfterInit is
	/// then never called. Otherwise the pan is set to scroll horizontally only, without elasticity,
	/// and is shifted by the item padding.
	/// </summary>
	override protected void  AfterInit()
	{
		UEScrollPan listRoot = mContainer as UEScrollPan;
        if (listRoot == null)
        {
            Debug.Log("MFUIScrollList :: The container of the list must be a UEScrollPan.");
            return;
        }
		listRoot.EnableScrollV = false;
        listRoot.EnableScrollH = true;
        listRoot.EnableElasticity = false;
        listRoot.X += mItemPadding.x;
        listRoot.Y += mItemPadding.y;
        // Keeps the smallest column index seen as the begin index, then hands the pan the matching
        // child node, or null when the column is past the created children.
        listRoot.OnChildEnterBounds += delegate(int gx, int gy)
        {
        	int x = gx;
        	if(this.currBeginIndex == -1)
        	{
        		this.currBeginIndex = x;
        	}else if(this.currBeginIndex > x){
        		this.currBeginIndex = x;
        	}
        	
            int index = GlobalToVisible(gx);
            if (index >= mChildrenNodes.Count)
            {
                return null;
            }
            return mChildrenNodes[index];
        };
        // When a column at or left of the begin index leaves the view, the next column becomes
        // leftmost, so the index moves up by one.
        listRoot.OnChildExitBounds += delegate(int gx, int gy, DisplayNode node)
        {
        	int x = gx;
        	if(this.currBeginIndex >= x)
        	{
        		this.currBeginIndex++;
        	}
        };
        listRoot.OnStop += delegate(DisplayNode node)
        {
        	this.UpdateNav();
        };
		base.AfterInit();
	}
	
	/// <summary>
	/// The nav buttons are shown according to where the view sits. Example: 10 items with a step of
	/// 4 give a last begin index of 6; begin 0 shows only right, begin 6 or more shows only left,
	/// and 1 to 5 shows both.
	/// </summary>
	private void UpdateNav()
	{
		if(!openNav)
		{
			return;
		}
		if(!hideNavWhenEdge)
		{
			btnNavLeft.Visible = true;
			btnNavRight.Visible = true;
			return;//直接显示
		}
		// When there are no more items than the step (10 items, step 10 gives 0), the buttons are
		// hidden.
		int minBeginIndex = mDataList.Count - navStepNum;
		if(minBeginIndex <= 0)
		{
				//数据不够列表内显示
			btnNavLeft.Visible = false;
			btnNavRight.Visible = false;
			return;
		}
		if(currBeginIndex <= 0) //小于0代表左无需显示
		{
			btnNavLeft.Visible = false;
			btnNavRight.Visible = true;
		}
		else if(currBeginIndex >= minBeginIndex)
		{
			btnNavLeft.Visible = true;
			btnNavRight.Visible = false;
		}else
		{
			btnNavLeft.Visible = true;
			btnNavRight.Visible = true;
		}
	}
	/// <summary>
	/// Moves the view back by one step and clamps at column 0. Example: begin 3 with a step of 4
	/// scrolls to 0.
	/// </summary>
	private void NavLeft()
	{
		if(!openNav)
		{
			return;
		}
		int beginIndex = currBeginIndex - navStepNum;
		if(beginIndex < 0)
		{
			beginIndex = 0;
		}
		UEScrollPan listRoot = mContainer as UEScrollPan;
		listRoot.ShowAt(beginIndex,0,true);
	}
	
	/// <summary>
	/// Moves the view forward by one step and clamps to count minus step. Example: begin 5, step 4
	/// and 10 items give 9, which is clamped to 6.
	/// </summary>
	private void NavRight()
	{
		if(!openNav)
		{
			return;
		}
		int beginIndex = currBeginIndex + navStepNum;
		if(beginIndex > mDataList.Count - navStepNum)
		{
			beginIndex = mDataList.Count - navStepNum;
		}
		
		UEScrollPan listRoot = mContainer as UEScrollPan;
		listRoot.ShowAt(beginIndex,0,true);
	}
	
	public int CurrBeginIndex{
		get{
			return this.currBeginIndex;
		}
	}
	/// <summary>
	/// Rebuilds every item node from scratch through the adapter. It then sizes the pan grid before
	/// child events are wired.
	/// </summary>
	protected override void UpdateList()
    {
        Clear();
        for (int index = 0; index < mDataList.Count; ++index)
        {
            DisplayNode item = mAdapter.CreateItem();
            mAdapter.ParseData(item, mDataList[index], index);
            mChildrenNodes.Add(item);
        }
        this.InitScollPan(mContainer as UEScrollPan);
        UpateChildrenEvent();
    }	
	
    /// <summary>
    /// Uses the first item's bounds as the cell size for every item and passes the full data count.
    /// An empty list clears the grid instead.
    /// </summary>
    private void InitScollPan(UEScrollPan listRoot)
    {
        if (mChildrenNodes.Count > 0)
        {
            float itemWidth = mChildrenNodes[0].Bounds.width;
            float itemHeight = mChildrenNodes[0].Bounds.height;
            int maxNum = mDataList.Count;
            listRoot.Initialize(itemWidth, itemHeight, 1, maxNum);
        }
        else
        {
            listRoot.ClearGrid(true);
        }
    }
	
}
