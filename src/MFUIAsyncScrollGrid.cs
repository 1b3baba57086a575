/*
 * Virtualized vertical scroll grid that builds its item nodes across several frames with a
 * coroutine. It keeps at most mVisiableNum slots and maps each global data index to a slot by
 * modulo; mIndexMap records which global index each slot currently shows. UpdateListAsyc fills the
 * slots with empty placeholders sized like one adapter item and sizes the scroll pane for all
 * rows. It then starts CreateNodes, which replaces the placeholders with real items one per frame.
 * As cells scroll into view, ChildEnter returns either a placeholder or a reused item refilled
 * with the new data and selection state.
 */
using CommonUI.Action;
using CommonUI.Editor.UI;
using CommonUI.Events;
using CommonUI.Gemo;
using CommonUI.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CommonUI.Node;
public class MFUIAsyncScrollGrid<T> : MFUICollection<T>
{
    public delegate void AllChildEnterBoundsHandler();
    public delegate void FirstChildEnterBoundsHandler(DisplayNode node, T data);
    public FirstChildEnterBoundsHandler OnFirstChildEnterBounds;
    public AllChildEnterBoundsHandler OnAllChildEnterBounds;
    private List<DisplayNode> mTempNodes = new List<DisplayNode>();
    private Coroutine mCreateRoutine;
    protected int mColNum = 1;

    protected Dictionary<int, int> mIndexMap = new Dictionary<int, int>();

    public MFUIAsyncScrollGrid()
    {
    }

    protected override int GlobalToVisible(int globalIndex)
    {
        // Slots repeat every num indexes; e.g. with 12 slots and 100 items, global index 25 uses
        // slot 1.
        int num = Math.Min(mVisiableNum, mDataList.Count);
        return globalIndex % num;
    }

    protected override int VisibleToGlobal(int visibleIndex)
    {
        return mIndexMap[visibleIndex];
    }

    protected override void UpdateList()
    {
        try
        {
            UpdateListAsyc();
        }
        catch (Exception e)
        {
            Debuger.LogError(e);
        }
    }

    protected override void Clear()
    {
        base.Clear();
        mTempNodes.Clear();
    }

    public void UpdateListAsyc()
    {
        // Stops an earlier build so two coroutines never fill the same slots.
        if (mCreateRoutine != null)
        {
            UnitySingleton.Instance.StopCoroutine(mCreateRoutine);
            mCreateRoutine = null;
        }
        Clear();

        int count = Math.Min(mVisiableNum, mDataList.Count);

        // Serves only as a size template for the placeholders.
        DisplayNode node = mAdapter.CreateItem();
        for (int i = 0; i < count; i++)
        {
            DisplayNode n = new DisplayNode(string.Empty);
            n.Bounds = new Rectangle2D(node.Bounds.width, node.Bounds.height);
            mTempNodes.Add(n);
        }

        InitScollPan(mContainer as UEScrollPan);
        mCreateRoutine = UnitySingleton.Instance.StartCoroutine(CreateNodes());
    }
    private void InitScollPan(UEScrollPan scrollPan)
    {
        if (mTempNodes.Count > 0)
        {
            // Rows round up, e.g. 10 items in 3 columns give 4 rows.
            int rows = (mDataList.Count % mColNum == 0
                ? mDataList.Count / mColNum
                : mDataList.Count / mColNum + 1);
            int cols = mColNum;
            float w = mTempNodes[0].Bounds.width;
            float h = mTempNodes[0].Bounds.height;
            scrollPan.Initialize(w, h, rows, cols);
        }
        else
        {
            scrollPan.ClearGrid();
        }
    }
    IEnumerator CreateNodes()
    {
        int count = Math.Min(mVisiableNum, mDataList.Count);
        for (int i = 0; i < count; i++)
        {
            DisplayNode node = mAdapter.CreateItem();
            int visiableIndex = GlobalToVisible(i);
            DisplayNode nodeDis = mTempNodes[visiableIndex];
            node.X = nodeDis.X;
            node.Y = nodeDis.Y;
            // A placeholder has a parent only once the pane has placed it through ChildEnter; the
            // real node then takes its position and its place in the pane.
            if (nodeDis.Parent != null)
            {
                nodeDis.Parent.AddChild(node);
                nodeDis.RemoveFromParent(true);
            }
            mAdapter.ParseData(node, mDataList[i], i);
            mChildrenNodes.Add(node);
            if (i == 0 && OnFirstChildEnterBounds != null)
            {
                OnFirstChildEnterBounds(node, mDataList[0]);
            }
            if (i == count - 1 && OnAllChildEnterBounds != null)
            {
                OnAllChildEnterBounds();
            }
            // Yields one frame per item to spread the creation cost.
            yield return 0;
        }
        UpateChildrenEvent();
    }

    protected override void AfterInit()
    {
        try
        {
            // Adds four rows' worth of extra slots, e.g. 12 more with 3 columns, so cells entering
            // while scrolling have a slot.
            mVisiableNum += 4 * mColNum;
            UEScrollPan scrollPan = mContainer as UEScrollPan;
            if (scrollPan == null)
            {
                UnityEngine.Debug.Log("MFUIScrollList :: The container of the list must be a UEScrollPan.");
                return;
            }
            scrollPan.EnableScrollH = false;
            scrollPan.EnableScrollV = true;
            scrollPan.EnableElasticity = false;
            scrollPan.X += mItemPadding.x;
            scrollPan.Y += mItemPadding.y;
            scrollPan.OnChildEnterBounds = ChildEnter;
            base.AfterInit();
        }
        catch (Exception e)
        {
            Debuger.LogError(e);
        }
    }

    DisplayNode ChildEnter(int gx, int gy)
    {
        // Row-major: cell (gx 2, gy 3) with 3 columns is index 11.
        int globalIndex = gy * mColNum + gx;
        if (globalIndex < mDataList.Count)
        {
            int visiableIndex = GlobalToVisible(globalIndex);
            mIndexMap[visiableIndex] = globalIndex;
            // Slots the coroutine has not built yet still hold placeholders, which are returned
            // unchanged.
            if (mChildrenNodes.Count <= visiableIndex)
            {
                return mTempNodes[visiableIndex];
            }
            else
            {
                DisplayNode node = mChildrenNodes[visiableIndex];
                mAdapter.ParseData(node, mDataList[globalIndex], globalIndex);
                UpdateSelectOnScroll(visiableIndex);
                return mChildrenNodes[visiableIndex];
            }
        }
        // Null for cells past the end of the data, such as the empty tail of the last row.
        return null;
    }

    /// <summary>
    /// Reapplies select or unselect so a reused node drops the highlight of the item it showed
    /// before.
    /// </summary>
    protected void UpdateSelectOnScroll(int visiableIndex)
    {
        int globalIndex = VisibleToGlobal(visiableIndex);
        if (visiableIndex < 0 || visiableIndex >= mChildrenNodes.Count)
        {
            return;
        }
        DisplayNode node = mChildrenNodes[visiableIndex];
        if (mCurrSelectedIndexes.Contains(globalIndex))
        {
            mAdapter.OnSelect(node, globalIndex);
        }
        else
        {
            mAdapter.OnUnSelect(node, globalIndex);
        }
    }

    public int ColumnNum
    {
        get { return mColNum; }
        set { mColNum = value; }
    }
}
