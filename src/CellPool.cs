/*
 * Keeps track of cells in a scroll panel's grid. CellPoolBase converts between a linear cell index
 * and a row-major row and column, using the panel's column count. It also stores one selected
 * index and notifies the old and new cells whenever that index changes. CellPool adds a FIFO queue
 * of cell nodes for reuse. When it is constructed it subscribes to the panel's child-exit-bounds
 * event, so cells that scroll out are queued again, and Get<T> takes from that queue before it
 * builds a new cell.
 */
using System.Collections.Generic;
using CommonUI.UI;

public class CellPoolBase
{
    public CellPoolBase(UIScrollPan scl)
    {
        this.scl = scl;
    }

    /// <summary>
    /// Row-major layout: with 4 columns, row 2 and column 1 give 2*4+1 = 9.
    /// </summary>
    public int IndexOfRowColumn(int row, int column) { return row * scl.GetColumns() + column; }

    public void GetRowColumn(int index, out int row, out int column)
    {
        int columns = scl.GetColumns();
        // Division and remainder undo IndexOfRowColumn: index 9 with 4 columns gives row 2, column
        // 1.
        row = index / columns;
        column = index % columns;
    }

    public CellNode GetCellAt(int index)
    {
        // -1 stands for "no selection", so it returns null instead of being mapped into the grid.
        if (index < 0) { return null; }
        int row, column;
        GetRowColumn(index, out row, out column);
        return scl.GetGridAt(row, column) as CellNode;
    }

    public int selectedIndex
    {
        get
        {
            return _selectedIndex;
        }
        set
        {
            // Assigning the current index again does nothing, so cells get no repeated OnSelected
            // calls.
            if (value == _selectedIndex) { return; }

            // The old cell is told it is deselected before the field changes, and then the new
            // cell is told it is selected. Either step is skipped when the panel has no cell at
            // that position.
            CellNode it = GetCellAt(_selectedIndex);
            if (it != null)
            {
                it.OnSelected(false);
            }

            _selectedIndex = value;
            it = GetCellAt(_selectedIndex);
            if (it != null)
            {
                it.OnSelected(true);
            }
        }
    }

    UIScrollPan scl;
    /// <summary>
    /// Starting at -1 keeps index 0 free to mean a real first cell.
    /// </summary>
    int _selectedIndex = -1; //避免对0产生冲突
}

/// <summary>
/// 用来管理表格（也就是一个滚动面板）中的单元格CellNode
/// 
/// 每个表格对象可以对应一个或多个CellPool，用来管理对象分配。
/// 如果是静态对象，直接保存在CellPool里面，不用Dispose
/// 如果动态分配，同一个对象可能对应不同的Pool，再放回到Pool里面的时候请明确指定
/// </summary>
public class CellPool : CellPoolBase
{    
    public CellPool(UIScrollPan scl)
        : base(scl)
    {
        // Every child that leaves the visible bounds goes back into the queue, whatever its type.
        scl.OnChildExitBounds += delegate(int gx, int gy, CommonUI.Node.DisplayNode obj)
        {
            Release(obj as CellNode);
        };
    }

	//获取Cell
	public T Get<T>(int index) where T: CellNode, new()
	{
		T item = (T)Get(index);

		if (item == null) {
			item = new T();
			// Only a newly built cell has its container set here. A reused cell keeps the pool it
			// already had.
			item.container = this;
		}
		
		item.index = index;
		// A reused cell may still show the selection state of its previous index, so the state is
		// refreshed for the new index.
		item.OnSelected (index == selectedIndex);
		return item;
	}

	//获取Cell
	public CellNode Get(int index)
	{
		CellNode item = null;

		// An empty queue returns null, and Get<T> then constructs a new cell.
		if (cellPool.Count > 0) {
			item = cellPool.Dequeue();
		}
		return item;
	}


	//当Cell池中有多余的对象，释放池
    public void Dispose()
    {
        foreach (CellNode cell in cellPool)
        {
            // Only queued cells are disposed. Cells still shown in the grid are left alone.
            cell.Dispose();
        }
        cellPool.Clear();
    }

    //回收Cell
    public void Release(CellNode cell)
    {
        cellPool.Enqueue(cell);
        // Clears the click subscribers so that a reused cell does not call its previous owner's
        // handler.
        cell.OnTouchClick = null;
    }

    Queue<CellNode> cellPool = new Queue<CellNode>();
}
