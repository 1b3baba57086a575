/*
 * Handles drag and drop. A singleton manager lays a DropCanvas over the context's stage, shows a
 * scaled clone of the dragged node, and on release finds the grid cell under it. BeginDrop is
 * ignored while a drag is active. It routes the canvas's touch end and touch out to
 * OnCanvasMouseLeave, which hit-tests against the context's grid list, reports the cell and point
 * through ChildDrop, then calls EndDrop to tear the canvas down. DropCanvas moves its child with
 * the touch, offset so the pointer sits inside the clone.
 */
using System;
using System.Collections.Generic;
using CommonUI.Node;
using CommonUI.Action;
using CommonUI.Gemo;
using CommonUI.UI;
using CommonUI.Events;
using UnityEngine;

public class MFUIDropManager
{
    private DropCanvas mCanvas;
    private List<DisplayNode> mGridList;
    private MFUIIDrop mContext = null;
    private bool mIsBeginDrop = false;
    private DisplayNode mMirrorObject;

    private MFUIDropManager()
    {
        mCanvas = new DropCanvas();
    }

    private static MFUIDropManager mInstance = null;
    public static MFUIDropManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new MFUIDropManager();
        }
        return mInstance;
    }

    public void BeginDrop(MFUIIDrop context, DisplayNode node)
    {
        // A null context throws even while another drag is active.
        if (context == null)
        {
            throw new Exception("DropManager interface can not be null");
        }
        if (!mIsBeginDrop)
        {
            mContext = context;

            // End and out both finish the drop, so leaving the canvas still reports a result,
            // possibly with a null grid.
            mCanvas.OnTouchEnd = new DisplayNode.TouchEndEventHandler(OnCanvasMouseLeave);
            mCanvas.OnTouchOut = new DisplayNode.TouchOutEventHandler(OnCanvasMouseLeave);

            mContext.GetStage().AddChild(mCanvas);

            mGridList = mContext.GetGridList();
            mMirrorObject = CreateMirrorObject(node);

            mCanvas.Bounds = new Rectangle2D(mContext.GetBounds());
            MFUI.UIStage.Instance.SetTouchBeginTarget(mCanvas);
            mCanvas.AddChild(mMirrorObject);
            mIsBeginDrop = true;
        }
    }
    public void EndDrop()
    {
        mContext = null;
        mMirrorObject = null;
        if (mCanvas != null)
        {
            mCanvas.RemoveAllChildren(true);
            mCanvas.RemoveFromParent();
            mCanvas.OnTouchClick = null;
            mCanvas.OnTouchOut = null;
        }
        if (mGridList != null)
        {
            mGridList = null;
        }
        mIsBeginDrop = false;
    }

    protected virtual DisplayNode CreateMirrorObject(DisplayNode node)
    {
        // Converts the node position to global coordinates through its parent, then into canvas
        // coordinates, so the clone starts over the original.
        Point2D pos = node.Parent.LocalToGlobal(new Point2D(node.X, node.Y));
        DisplayNode obj = node.Clone();
        obj.ScaleX = 0.8f;
        obj.ScaleY = 0.8f;
        obj.TouchStopHere = true;
        Point2D localPos = mCanvas.GlobalToLocal(pos);
        obj.X = localPos.x;
        obj.Y = localPos.y;
        return obj;
    }

    private void OnCanvasMouseLeave(DisplayNode sender)
    {
        if (mContext != null)
        {
            Point2D mousePos = null;
            DisplayNode grid = FindGridByPosition(mGridList, mMirrorObject, out mousePos);
            mContext.ChildDrop(grid, mousePos);
            EndDrop();
        }
    }

    private DisplayNode FindGridByPosition(List<DisplayNode> list, DisplayNode obj, out Point2D mousePos)
    {
        mousePos = null;
        if (list == null)
        {
            return null;
        }
        Point2D temp = null;
        // Adds back the offsets DropCanvas subtracted, so the hit test uses the pointer point
        // rather than the clone's corner.
        temp = mCanvas.LocalToGlobal(new Point2D(obj.X + mCanvas.mHorOffset, obj.Y + mCanvas.mVerOffset));
        int count = list.Count;
        for (int index = 0; index < count; index++)
        {
            Rectangle2D rect = list[index].LocalToGlobal(list[index].Bounds);
            // The first matching cell in list order wins; if none matches, both the result and
            // mousePos stay null.
            if (rect.contains(temp.x, temp.y))
            {
                mousePos = new Point2D(temp.x, temp.y);
                return list[index];
            }
        }
        return null;
    }

    public void Dispose()
    {
        EndDrop();
        if (mCanvas != null)
        {
            mCanvas.RemoveFromParent(true);
            mCanvas = null;
        }
        // Clearing the instance makes the next GetInstance build a new manager and canvas.
        mInstance = null;
    }
}

class DropCanvas : UICanvas
{
    private DisplayNode mMirrorObject;
    public float mHorOffset = 0;
    public float mVerOffset = 0;
    public DropCanvas()
        : base()
    {
        EnableChildren = false;
    }
    public override void TouchMove(MFTouch touch)
    {
        UpdateObjectPosition(touch.GlobalX, touch.GlobalY);
    }

    /// <summary>
    /// Each added child replaces the tracked clone. Offsets are 0.6 of its size, e.g. a 100 by 80
    /// node gives 60 and 48.
    /// </summary>
    public override void AddChild(DisplayNode child)
    {
        mMirrorObject = child;
        mHorOffset = mMirrorObject.Bounds.width * 1.2f * 0.5f;
        mVerOffset = mMirrorObject.Bounds.height * 1.2f * 0.5f;
        base.AddChild(mMirrorObject);
    }

    private void UpdateObjectPosition(float gx, float gy)
    {
        if (mMirrorObject == null)
        {
            return;
        }
        Point2D mousePoint = new Point2D(gx, gy);
        mousePoint = GlobalToLocal(mousePoint);
        // Puts the clone's corner up and left of the pointer by the offsets.
        float x = mousePoint.x - mHorOffset;
        float y = mousePoint.y - mVerOffset;
        mMirrorObject.X = x;
        mMirrorObject.Y = y;
    }
}
