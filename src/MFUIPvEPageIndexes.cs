/*
 * Draws a row of page dots, at most maxShowNum of them, and lights the dot that stands for the
 * current page. With more pages than dots, UpdateIndex maps a page onto a dot through
 * UpdateIndexLeft or UpdateIndexRight, depending on the direction of travel. mCurrPageIndex keeps
 * the real page and mCurrVisiablePageIndex keeps the lit dot. A click on a dot passes the dot
 * position and the current page to OnIndexClicked.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using CommonUI;
using CommonUI.UI;
using CommonUI.Editor.UI;
using CommonUI.Node;
using CommonUI.Layout;
using CommonUI.Action;
using CommonUI.Display;
using CommonUI.Gemo;

public class MFUIPvEPageIndexes : DisplayNode
{
	public delegate void OnIndexClickedHandler(int index, int realIndex);
	public OnIndexClickedHandler OnIndexClicked;

	private UECanvas mContainer;

	private int mCurrPageIndex; //当前页
	private int mCurrVisiablePageIndex; //当前显示的页
	private int mTotalPage; //总页码
	private List<UEImageBox> mImgIndexes;
	private float mScale = 1f;
	private int mPadding = 20;
	private int mMaxVisiableNum = 7;

	/**
	 * @param currPageIndex 当前显示页码，从0开始
	 * @param totalPage 分页总数
	 * @param maxShowNum 最大显示7个
	**/
	public MFUIPvEPageIndexes(int currPageIndex, int totalPage, int maxShowNum = 7) : base (string.Empty)
	{
		mContainer = new UECanvas();

		Image gray = LoaderUtils.LoadImage("/common/", "ui_common_huidian");

		mImgIndexes = new List<UEImageBox>();
		float xOfs = 0f;
		float height = gray.Height;
		for (int i = 0; i < Math.Min(totalPage, maxShowNum); i++)
		{
			int index = i;
			UEImageBox imgDot = new UEImageBox();
			Image tempImg = gray;
			imgDot.SetImage(tempImg);
			imgDot.ScaleX = mScale;
			imgDot.ScaleY = mScale;
			imgDot.Enable = true;
			imgDot.OnTouchClick = delegate(DisplayNode node) {
				if (OnIndexClicked != null)
				{
					// The second argument is the current page at click time, not a page tied to
					// the clicked dot.
					OnIndexClicked(index, mCurrPageIndex);
				}
			};

			float width = tempImg.Width * mScale;
			float tempHeight = tempImg.Height * mScale;
			imgDot.setSize(width, tempHeight);
			imgDot.X = i * (width + mPadding);
			imgDot.Y = 0;

			mContainer.AddChild(imgDot);

			mImgIndexes.Add(imgDot);
			xOfs += width + mPadding;
		}

		// Width drops the trailing padding: seven dots 30 wide give 7*50-20 = 330.
		mContainer.setSize(xOfs - mPadding, height);
		AddChild(mContainer);

		// Clamps the starting page into 0..totalPage-1. With zero pages it ends at 0, which
		// UpdateIndex then rejects.
		if (currPageIndex >= totalPage - 1) {
			currPageIndex = totalPage - 1;
		}
		if (currPageIndex < 0) {
			currPageIndex = 0;
		}
		mTotalPage = totalPage;
		mMaxVisiableNum = maxShowNum;
		UpdateIndex(currPageIndex);
	}

	private void updateDot(int grayIndex, int lightIndex)
	{
		Image img = LoaderUtils.LoadImage("/common/", "ui_common_landian");
		Image gray = LoaderUtils.LoadImage("/common/", "ui_common_huidian");

		// Gray is applied before light, so when both indices are the same the dot ends lit.
		mImgIndexes[grayIndex].SetImage(gray);
		mImgIndexes[lightIndex].SetImage(img);
	}

	/// <summary>
	/// Example with 10 pages and 7 dots: moving left to page 2 gives 10-2 = 8, which is at least 6,
	/// so dot 1 lights. Moving to page 7 fails that test and lights dot 7+7-10 = 4. Page 0 always
	/// lights dot 0.
	/// </summary>
	public void UpdateIndexLeft(int targetIndex) {
		int previousIndex = mCurrVisiablePageIndex;
		//显示第一张
		if (targetIndex == 0) {
			mCurrVisiablePageIndex = 0;
		}
		//点数大于最大显示个数上一页全亮
		else if (mTotalPage > mMaxVisiableNum && mTotalPage - targetIndex >= mMaxVisiableNum - 1) {
			mCurrVisiablePageIndex = 1;
		}
		else {
			mCurrVisiablePageIndex = targetIndex + mMaxVisiableNum - mTotalPage;
		}
		updateDot(previousIndex, mCurrVisiablePageIndex);
	}

	/// <summary>
	/// Example with 10 pages and 7 dots: page 8 meets all three tests and lights dot 7-10+8 = 5.
	/// Page 6 fails the last test but is above 5, so it also lights dot 5. Page 3 lights dot 3.
	/// </summary>
	public void UpdateIndexRight(int targetIndex) {
		int previousIndex = mCurrVisiablePageIndex;

		//第二个点大于最大显示个数-2，并且大于第四个 小于总-1 倒数第2个点亮
		if (targetIndex >= mMaxVisiableNum - 2 && targetIndex >= 3 && targetIndex >= mTotalPage - 2) {
			mCurrVisiablePageIndex = mMaxVisiableNum - mTotalPage + targetIndex;
		}
		else if (targetIndex > mMaxVisiableNum - 2){
			mCurrVisiablePageIndex = mMaxVisiableNum - 2; //第几个点亮
		}
		else {
			mCurrVisiablePageIndex = targetIndex;
		}
		updateDot(previousIndex, mCurrVisiablePageIndex);
	}

	//targetIndex 点击第几个分页标签
	public void UpdateIndex(int targetIndex)
	{
		// Out-of-range pages are ignored and leave both indices unchanged.
		if (targetIndex < 0 || targetIndex >= mTotalPage) {
			return;
		}

		//分页数小最大显示个数
		if (mTotalPage < mMaxVisiableNum) {
			// With fewer pages than dots each page has its own dot, so the dot index equals the
			// page.
			updateDot(mCurrPageIndex, targetIndex);
		}
		else if (targetIndex < mCurrPageIndex){
			UpdateIndexLeft(targetIndex);
		}
		else {
			UpdateIndexRight(targetIndex);
		}

		mCurrPageIndex = targetIndex;
	}

	public float Width
	{
		get { return mContainer.Bounds.width;}
	}
	public float Height
	{
		get { return mContainer.Bounds.height;}
	}
}
