/*
 * Implements a vertical scroll grid with one prebuilt node per data item, handed to a scroll pan
 * cell by cell. UpdateList rebuilds every node and reinitialises the pan's row and column count.
 * When a cell enters view, its data index picks the node through the identity mapping. A node
 * whose cell leaves view is detached but kept for reuse.
 */
using System;
using CommonUI.Node;
using CommonUI.Editor.UI;
using CommonUI.UI;
using UnityEngine;

//CSPointLuaClass
public class MFUIVScrollGrid<T> : MFUICollection<T>{
	//脚本中的列数
	protected int mColNum = 1;
	
	private bool mEnableElasticity = true;

	public MFUIVScrollGrid() : base(){
	}

	/// <summary>
	/// Stored for AfterInit, and applied at once when a container already exists.
	/// </summary>
	public bool EnableElasticity {
		set {
			mEnableElasticity = value;
			UEScrollPan scrollPan = mContainer as UEScrollPan;
			if(mContainer != null) {
				scrollPan.EnableElasticity = value;
			}
		}
	}
	
	protected override void AfterInit(){
		UEScrollPan scrollPan = mContainer as UEScrollPan;
		
		if(scrollPan == null){
			Debug.Log("MFUIScrollList :: The container of the list must be a UEScrollPan.");
			return;
		}
		
		//只能滚动Y轴
		scrollPan.EnableScrollH = false;
		scrollPan.EnableScrollV = true;
		scrollPan.EnableElasticity = mEnableElasticity;
		scrollPan.X += mItemPadding.x;
		scrollPan.Y += mItemPadding.y;
		
		// Example: with 2 columns, cell (1,3) is data index 7, which is also the node's slot.
		scrollPan.OnChildEnterBounds += (int gx, int gy)=>{
			int index = gy * mColNum + gx;
			int visiableIndex = GlobalToVisible(index);
			// Empty cells at the end of the last row have no node and get null.
			if(visiableIndex >= mChildrenNodes.Count){
				return null;
			}
			return mChildrenNodes[visiableIndex];
		};
		
		// Detached but not disposed, so the same node returns when its cell scrolls back in.
		scrollPan.OnChildExitBounds += (int gx, int gy, DisplayNode node)=>{
			node.RemoveFromParent(false);
		};
		
		// Handlers are in place before Update builds the nodes and sizes the pan.
		Update();
	}
	
	protected override void UpdateList(){
		Clear();
		
		// Unlike the base class, nodes are not added to the container here; the pan receives them
		// through OnChildEnterBounds.
		for(int i = 0; i < mDataList.Count; i ++){
			//生成节点，解析数据
			DisplayNode node = mAdapter.CreateItem();
			mAdapter.ParseData(node, mDataList[i], i);
			
			mChildrenNodes.Add(node);
		}
		
		// Runs after the nodes exist, because the cell size comes from the first node.
		InitScollPan(mContainer as UEScrollPan);
		UpateChildrenEvent();
	}
	
	protected virtual void InitScollPan(UEScrollPan scrollPan){
		if(mChildrenNodes.Count > 0){
			//计算列数与行数
			int yNum = mDataList.Count % mColNum == 0 ? mDataList.Count / mColNum : mDataList.Count / mColNum + 1;
			int xNum = mColNum;
			
			float gridWidth = mChildrenNodes[0].Bounds.width;
			float gridHeight = mChildrenNodes[0].Bounds.height;
			
			//初始化
			scrollPan.Initialize(gridWidth, gridHeight, yNum, xNum);
		}else{
			// With no items, the pan's grid is cleared instead of initialised.
			scrollPan.ClearGrid(false);
		}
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
		ClearDispose();
	}
}
