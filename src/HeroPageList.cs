/*
 * Pages a data list through a fixed set of mPageSize display nodes made by the adapter. Show
 * builds the nodes and displays the first page. ShowIndex binds node index % mPageSize to each
 * item on a page, lays the nodes out right to left in mContainer and wires the item touch events.
 * Paging and Refresh index into that node list, so Show must run before them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.GardeVan.Protocol;
using CommonUI.Action;
using CommonUI.Display;
using CommonUI.Display.Text;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Node;

public class HeroPageList<T>
{
    public Action<DisplayNode, T> OnItemTouchBegin;
    public Action<DisplayNode, T> OnItemClick;
    public Action<DisplayNode,T,int> OnItemLongClick;


    private UECanvas mContainer;
    private int mPageSize;
    /// <summary>
    /// Data index of the first item on the current page.
    /// </summary>
    private int mCurrPos;
    /// <summary>
    /// Private copy of the items; the constructor and Refresh copy into it, so later changes to the
    /// caller's list do not show.
    /// </summary>
    private List<T> mData;
    private List<DisplayNode> mNodes;
    private MFUICollectionAdapter<T> mAdapter;

    public HeroPageList(UECanvas parent, List<T> data, MFUICollectionAdapter<T> adapter, int pageSize)
    {
        this.mContainer = parent;
        this.mPageSize = pageSize;
        this.mData = new List<T>();
        if (data != null)
        {
            foreach (T item in data)
            {
                mData.Add(item); 
            }
        }
        this.mCurrPos = 0;
        this.mAdapter = adapter;

        mNodes = new List<DisplayNode>();
       
    }

    /// <summary>
    /// 第一次显示当前页数据
    /// 当前页 0 ～ mPageSize-1;
    /// </summary>
    public void Show()
    {
        // Nodes from an earlier Show are disposed, so calling Show again rebuilds the node set and
        // returns to the first page.
        foreach (DisplayNode node in mNodes)
        {
            node.RemoveFromParent();
            node.Dispose();
        }
        mNodes.Clear();
        mCurrPos = 0;

        for (int index = 0; index < mPageSize; index++)
        {
            DisplayNode node = mAdapter.CreateItem();
            mNodes.Add(node);
        }

        ShowIndex(0);

    }


    public bool HasNextPage
    {
        get
        {
            // True once the page start has moved past 0 and still points inside the data.
            return mCurrPos > 0 && mCurrPos < mData.Count;
        }
    }

    public bool HasLastPage
    {
        get
        {
            // True when items remain after the current page: 12 items, page size 5 and start 5
            // give 10 < 12.
            return mCurrPos + mPageSize < mData.Count;
        }
    }


    public float XPadding
    {
        get;
        set;
    }


    public void ShowNextPage()
    {
        if (mCurrPos <= 0)
        {
            return;
        }
        // Moves the start back one page, clamped at 0.
        mCurrPos = Math.Max(mCurrPos - mPageSize, 0);

        ShowIndex(mCurrPos);

    }

    public void ShowLastPage()
    {
        if (mCurrPos + mPageSize >= mData.Count)
        {
            return;
        }

        // Moves the start forward one page; the guard above stops it at the last page that has
        // items.
        mCurrPos = mCurrPos + mPageSize;

        ShowIndex(mCurrPos);
    }

  
    /// <summary>
    /// A null list is ignored and does not clear the display. If the current page start runs past
    /// the new end, it jumps to the last page: 12 items with a page size of 5 start at 10. That
    /// start stays a multiple of the page size.
    /// </summary>
    public void Refresh(List<T> data)
    {
        if (data == null)
        {
            return;
        }
        mData.Clear();
        foreach (T item in data)
        {
            mData.Add(item);
        }

        if (mCurrPos < 0)
        {
            mCurrPos = 0;
        }
        if (mCurrPos >= mData.Count)
        {
            // With empty data this is 0, because (0 - 1) / mPageSize truncates toward zero in C#.
            mCurrPos = Math.Max(0, (mData.Count - 1) / mPageSize * mPageSize);
        }

        ShowIndex(mCurrPos);
    }

    public DisplayNode GetDisplayNode(int index)
    {
        if (index < 0 || index >= mData.Count)
        {
            return null;
        }

        int startPos = mCurrPos;
        int endPos = Math.Min(mCurrPos + mPageSize, mData.Count);
        if (index >= startPos && index < endPos)
        {
            // Uses the same index % mPageSize slot that ShowIndex bound this item to.
            DisplayNode node = mNodes[index % mPageSize];
            return node;
        }

        return null;

    }

    public void ResetNodeStates(DisplayNode currNode)
    {
        int startPos = mCurrPos;
        int endPos = Math.Min(mCurrPos + mPageSize, mData.Count);
        // Every bound item on the page except currNode's is returned to the unselected state.
        for (int index = startPos; index < endPos; index++)
        {
            DisplayNode node = mNodes[index % mPageSize];
            if (node != currNode)
                mAdapter.OnUnSelect(node, index);
        }
    }

    private void ShowIndex(int startIndex)
    {
        foreach (DisplayNode node in mNodes)
        {
            // All nodes are detached first, so slots with no item on a short last page stay
            // hidden.
            node.RemoveFromParent(false);
        }

        int currEndPos = Math.Min(mData.Count, startIndex + mPageSize);

        for (int index = startIndex; index < currEndPos; index++)
        {
            int nodeIndex = index % mPageSize;
            DisplayNode node = mNodes[nodeIndex];
            // Reset to unselected before new data is bound, so a selection does not carry over to
            // another item.
            mAdapter.OnUnSelect(node, index);

            if (index < mData.Count)
            {
                int trueIndex = index;
                mAdapter.ParseData(node, mData[trueIndex], trueIndex);
                Point2D position = getNodePosition(nodeIndex);
                node.X = position.x;
                node.Y = position.y;
                mContainer.AddChild(node);

                DisplayNode clickableNode = mAdapter.GetClickableNode(node);
                // Handlers are assigned rather than added, so each rebind replaces the previous
                // page's handlers. trueIndex is a per-iteration copy, and mData is read at touch
                // time.
                clickableNode.OnTouchBegin = delegate(DisplayNode sender)
                {
                    if (OnItemTouchBegin != null)
                    {
                        OnItemTouchBegin(node, mData[trueIndex]);
                    }

                };
                clickableNode.OnTouchClick = delegate(DisplayNode sender)
                                                {
                                                    if (OnItemClick != null)
                                                    {
                                                        OnItemClick(node,mData[trueIndex]);
                                                    }
                                                };
                clickableNode.OnLongTouch =
                    delegate(DisplayNode sender)
                    {
                        if (OnItemLongClick != null)
                        {
                            OnItemLongClick(node, mData[trueIndex], trueIndex);
                        }
                    };
            }
            else
            {
                node.RemoveFromParent(false);
            }
        }
    }

    private Point2D getNodePosition(int nodeIndex)
    {
        DisplayNode node = mNodes[nodeIndex];
        // Slot 0 is rightmost: page size 5, width 100 and XPadding 10 put slot 0 at x 440 and slot
        // 4 at x 0.
        Point2D pt = new Point2D((mPageSize - nodeIndex - 1) * (node.Bounds.width + XPadding), 0);
        return pt;
    }

    /// <summary>
    /// Removes and disposes all page nodes; mData is kept, so a later Show can build new nodes.
    /// </summary>
    public void Dispose()
    {
        foreach (DisplayNode node in mNodes)
        {
            node.RemoveFromParent();
            node.Dispose();
        }
        mNodes.Clear();
    }
}
