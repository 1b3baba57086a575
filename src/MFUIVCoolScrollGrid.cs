/*
 * Implements a vertical scroll grid that recycles a small pool of nodes rather than building one
 * node per item. The pan reports cells entering view; each cell's data index picks a pool slot
 * (index modulo pool size), and mIndexMap records which data that slot now shows. The node is then
 * refilled through ParseData and its selection look is reset. Touch events resolve their data
 * through the same map. VisibleItemNum and ColumnNum must be set before Init.
 */
using System;
using System.Collections.Generic;
using CommonUI.Editor.UI;
using CommonUI.Node;
using CommonUI.UI;
using UnityEngine;

//CSPointLuaClass
public class MFUIVCoolScrollGrid<T> : MFUICollection<T>{
	//脚本中的列数
	protected int mColNum = 1;
	//实际列表的行列数
	private float mGridWidth;
	/// <summary>
	/// Cell size comes from the first node's bounds each time the pan is initialised.
	/// </summary>
	private float mGridHeight;
	
	//索引映射表
	protected Dictionary<int, int> mIndexMap = new Dictionary<int, int>();
	
	public MFUIVCoolScrollGrid() : base(){
	}
	
	//scroll pan的事件是 传递的 xyindex(范围为 0-x, 0-y)
	//把 在滚动的网格的可视显示项的xy坐标，转换成 数据容器中的下标
	protected override int GlobalToVisible(int globalIndex){
		// Example: a pool of 12 with 30 items maps data index 13 to slot 1, so items 1, 13 and 25
		// share one node.
		int visibleNum = Math.Min(mVisiableNum, mDataList.Count);
		return globalIndex % visibleNum;
	}
	
	protected override int VisibleToGlobal(int visibleIndex){
		// A slot not yet handed to the pan has no data and gives -1, which UpdateSelect ignores.
		if(mIndexMap.ContainsKey(visibleIndex)){
			return mIndexMap[visibleIndex];
		}
		return -1;
	}
	
	protected override void UpdateList(){
		Clear();
		
		// Only min(pool, data count) nodes are created, and none is filled here; ParseData runs
		// when a cell enters view.
		int num = Math.Min(mVisiableNum, mDataList.Count);
		for(int i = 0; i < num; i ++){
			//生成节点，解析数据
			DisplayNode node = mAdapter.CreateItem();
			mChildrenNodes.Add(node);
		}
		InitScollPan(mContainer as UEScrollPan);
		UpateChildrenEvent();
	}
	
	public override void ResetData(IEnumerable<T> data) {
		UEScrollPan pan = mContainer as UEScrollPan;
		pan.StopScroll();
		base.ResetData(data);
	}
	
	/// <summary>
	/// Adds four spare rows so free nodes exist while cells enter and leave. Each call adds them
	/// again, so a second Init on the same grid grows the pool further.
	/// </summary>
	protected override void AfterInit(){
		//额外加上四行显示项，提供滑动
		mVisiableNum += 4 * mColNum;
		
		UEScrollPan scrollPan = mContainer as UEScrollPan;
			
		if(scrollPan == null){
			Debug.Log("MFUIScrollList :: The container of the list must be a UEScrollPan.");
			return;
		}
			
		//只能滚动Y轴
		scrollPan.EnableScrollH = false;
		scrollPan.EnableScrollV = true;
		scrollPan.EnableElasticity = true;
		scrollPan.X += mItemPadding.x;
		scrollPan.Y += mItemPadding.y;
		
		// Example: with 3 columns, cell (1,4) is data index 13. Cells past the end of the data get
		// null.
		scrollPan.OnChildEnterBounds = (int gx, int gy)=>{
			int index = gy * mColNum + gx;
			if(index < mDataList.Count){
				int visiableIndex = GlobalToVisible(index);
				mIndexMap[visiableIndex] = index;
				UpdateSelectOnScroll(visiableIndex);
				DisplayNode item = mChildrenNodes[visiableIndex];
				mAdapter.ParseData(item, mDataList[index], index);
				return item;
			}
			return null;
		};
		
		// Detached without being disposed, so the node can serve the next cell.
		scrollPan.OnChildExitBounds = (int gx, int gy, DisplayNode node)=>{
			node.RemoveFromParent(false);
		};
		
		// Runs last so the handlers exist before Update builds the pool and sizes the pan.
		base.AfterInit();
	}
	
	private void InitScollPan(UEScrollPan scrollPan){
		scrollPan.ClearGrid(true);
		if(mChildrenNodes.Count > 0){
			//计算列数与行数
			int yNum = mDataList.Count % mColNum == 0 ? mDataList.Count / mColNum : mDataList.Count / mColNum + 1;
			int xNum = mColNum;
			
			mGridWidth = mChildrenNodes[0].Bounds.width;
			mGridHeight = mChildrenNodes[0].Bounds.height;
			
			//初始化
			scrollPan.Initialize(mGridWidth, mGridHeight, yNum, xNum);
		}else{
			scrollPan.ClearGrid(true);
		}
	}
	
	//刷新选择状态
	protected void UpdateSelectOnScroll(int visiableIndex){
		// A recycled node still shows the previous item's selection, so the look is set explicitly
		// in both cases.
		int index = VisibleToGlobal(visiableIndex);
		if(visiableIndex < 0 || visiableIndex >= mChildrenNodes.Count || index < 0){
			return;
		}
		
		//选中
		DisplayNode item = mChildrenNodes[visiableIndex];
		if(mCurrSelectedIndexes.Contains(index)){
			mAdapter.OnSelect(item, index);
			return;
		}
		//反选
		mAdapter.OnUnSelect(item, index);
	}
	
	/// <summary>
	/// Scrolls so the item's row is near the top, with one item before it where possible, and
	/// without passing the end.
	/// </summary>
	public void ShowAt(T data){
		int globalIndex = GetIndex(data);
		if(globalIndex < 0 || mDataList.Count == 0){
			return;
		}
		
		// The slot count before the four spare rows that AfterInit added.
		int visibleNum = mVisiableNum - 4 * mColNum;
		if(globalIndex + visibleNum > mDataList.Count){
			// Example with 1 column: 20 items, 8 visible, target 15 gives 15+8 > 20, so the start
			// becomes 20-8+1 = 13.
			globalIndex = mDataList.Count - visibleNum + 1;
		}else if(globalIndex >= 1){
			globalIndex--;			//垫个底
		}
		if(globalIndex < 0){
			globalIndex = 0;
		}
		UEScrollPan scrollPan = mContainer as UEScrollPan;
		
		int x = globalIndex % mColNum;
		int y = globalIndex / mColNum;
		
		scrollPan.ShowAt(x, y, false);
	}

	public int ColumnNum{
		get{
			return mColNum;
		}
		set{
			mColNum = value;
		}
	}
	
	public void RemoveAll(){
		// Disposes the nodes without detaching them; the data list is kept.
		ClearDispose();
	}
}
