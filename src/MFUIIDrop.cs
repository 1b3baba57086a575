using System.Collections.Generic;
using CommonUI.Node;
using CommonUI.Gemo;

/// <summary>
/// A form that lets MFUIDropManager drag a copy of one of its nodes: the node the drop canvas is
/// added to, the cells a drop can land on, the canvas size, and the answer when the drag ends.
/// </summary>
public interface MFUIIDrop
{
    DisplayNode GetStage();

    List<DisplayNode> GetGridList();

    Rectangle2D GetBounds();

    /// <summary>
    /// target is the cell under the touch point, or null (with a null mousePos) when no cell is hit.
    /// </summary>
    void ChildDrop(DisplayNode target, Point2D mousePos);
}
