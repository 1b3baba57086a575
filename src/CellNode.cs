using CommonUI.Node;
using SLua;

/// <summary>
/// 表格组件。显示某一行或某一列，或者某一个元素
/// </summary>
public class CellNode : DisplayNode
{
    //Cell的下标,动态申请
    public int index;
    //对应Cell池子
    public CellPoolBase container;
    /// <summary>
    /// Lua peer object; its OnSelected function, when present, is called with this table as self.
    /// </summary>
    public LuaTable luaObj;

    /// <summary>
    /// 用来响应鼠标事件的顶层子节点。
    /// </summary>
    private DisplayNode _clickableNode;

    public CellNode()
        : base(string.Empty)
    {
    }

    /// <summary>
    /// 大部分是clickableNode响应TOUCH事件
    /// </summary>
    protected DisplayNode clickableNode
    {
        get
        {
            return _clickableNode;
        }
        set
        {
            _clickableNode = value;
            // Each assignment adds another handler, and the previous node keeps its handler.
            _clickableNode.OnTouchClick += new DisplayNode.TouchClickEventHandler(OnClick);
        }
    }

    protected void OnClick(DisplayNode sender)
    {
        // The click is re-raised with the cell as sender, not the inner node.
        if (OnTouchClick != null)
        {
            OnTouchClick(this);
        }
    }

    /// <summary>
    /// 设置单元格是不是选中
    /// </summary>
    /// <param name="selected"></param>
    public void SetSelected(bool selected)
    {
        // Selecting makes this the pool's selected cell; deselecting clears the selection if it is
        // this cell. The pool notifies the old and new cells.
        if (selected)
        {
            container.selectedIndex = index;
        }
        else if (IsSelected())
        {
            container.selectedIndex = -1;
        }
    }

    /// <summary>
    /// 单元格当前是不是选中
    /// </summary>
    public bool IsSelected() { return container.selectedIndex == index; }

    /// <summary>
    /// 表格委托给单元格的方法，单元格被选中时被回调
    /// </summary>
    /// <param name="selected"></param>
    public virtual void OnSelected(bool selected) 
    {
        if (luaObj != null)
        {
            object ons = luaObj["OnSelected"];
            if (ons != null)
            { 
                LuaFunction onsFun = ons as LuaFunction;
                if (onsFun != null)
                {
                    onsFun.vcall(luaObj, selected);
                }
            }
        }
    }

    public delegate void DelegateTouch(CellNode sender);
};
