/*
 * Extends the vertical scroll grid with an optional trailing "more" cell. When HasMore is set, the
 * pan gets one extra cell at index Count, filled by the adapter's CreateMoreButton, whose
 * clickable part raises OnMoreButtonClick. The cell position is remembered, so after more data is
 * added and the list is rebuilt, UpdateList scrolls back to it.
 */
using CommonUI.Editor.UI;
using CommonUI.Node;
using CommonUI.UI;
using System;
using UnityEngine;

public class MFUIVPageGrid<T> : MFUIVScrollGrid<T> {

	public delegate void MoreButtonClickEventHandler();
	public MoreButtonClickEventHandler OnMoreButtonClick;

	protected bool mHasMore;
	protected DisplayNode mBtnMore;
	/// <summary>
	/// Cell where the more button last appeared, kept for the scroll-back after loading.
	/// </summary>
	private int mLastPosGx;				//保存相应的值，在加载时调用
	private int mLastPosGy;

	public MFUIVPageGrid() : base() {

	}

	protected override void UpdateList() {
		base.UpdateList();
		// Both zero means no scroll-back position is stored, so no scroll happens.
		if(mLastPosGx > 0 || mLastPosGy > 0) {
			UEScrollPan scrollPan = mContainer as UEScrollPan;
			scrollPan.ShowAt(mLastPosGx, mLastPosGy, false);
		}
	}

	/// <summary>
	/// Replaces the scroll grid's setup instead of calling it. The handlers are added with +=, so a
	/// second Init adds a second pair.
	/// </summary>
	protected override void AfterInit() {
		UEScrollPan scrollPan = mContainer as UEScrollPan;

		if(scrollPan == null) {
			Debug.Log("MFUIScrollList :: The container of the list must be a UEScrollPan.");
			return;
		}

		//只能滚动Y轴
		scrollPan.EnableScrollH = false;
		scrollPan.EnableScrollV = true;
		scrollPan.EnableElasticity = true;
		scrollPan.X += mItemPadding.x;
		scrollPan.Y += mItemPadding.y;

		scrollPan.OnChildEnterBounds += (int gx, int gy) => {
			int index = gy * mColNum + gx;
			// Index equal to Count is the cell just after the last item, which exists only because
			// HasMore raised the cell count.
			if(mHasMore && index == mDataList.Count) {
				mLastPosGx = gx;
				mLastPosGy = gy;
				DisplayNode clickableNode = null;
				// A new button is created each time that cell enters view, and a new handler is
				// attached to it.
				mBtnMore = mAdapter.CreateMoreButton(out clickableNode);
				if(mBtnMore == null) {
					throw new System.Exception("the adapter of MFUIVPageGrid is not implement the CreateMoreButton method");
				}
				if(clickableNode != null && OnMoreButtonClick != null) {
					// Fires on touch begin, not on a completed click.
					clickableNode.OnTouchBegin += (DisplayNode node) => {
						OnMoreButtonClick();
					};
				}
				return mBtnMore;
			}

			int visiableIndex = GlobalToVisible(index);
			// Cells past the node list, such as empty cells in the last row, get no node.
			if(visiableIndex >= mChildrenNodes.Count) {
				return null;
			}
			return mChildrenNodes[visiableIndex];
		};

		scrollPan.OnChildExitBounds += (int gx, int gy, DisplayNode node) => {
			node.RemoveFromParent(false);
		};

		Update();
	}

	protected override void InitScollPan(UEScrollPan scrollPan) {
		if(mChildrenNodes.Count > 0) {
			//计算列数与行数
			int dataCount = mHasMore ? mDataList.Count + 1 : mDataList.Count;	//如果多一个“更多” Button
			int yNum = dataCount % mColNum == 0 ? dataCount / mColNum : dataCount / mColNum + 1;
			int xNum = mColNum;

			float gridWidth = mChildrenNodes[0].Bounds.width;
			float gridHeight = mChildrenNodes[0].Bounds.height;

			//初始化
			scrollPan.Initialize(gridWidth, gridHeight, yNum, xNum);
		} else {
			scrollPan.ClearGrid(false);
		}
	}


	public bool HasMore {
		get {
			return mHasMore;
		}
		set {
			mHasMore = value;
		}
	}
}
