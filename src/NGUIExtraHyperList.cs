/*
 * Fills this object with a rowCount by columnCount grid of copies of the cell template when the
 * component initializes. Cell (column i, row j) is placed at (i*cellWidth, -j*cellHeight), so the
 * grid grows right and downward from the local origin. fillDirection only changes the order in
 * which cells are created, named and stored in cells, row by row or column by column; positions
 * are identical either way. createCells clears earlier copies first, so calling it again rebuilds
 * the grid instead of adding to it.
 */
using UnityEngine;
using System.Collections.Generic;

public class NGUIExtraHyperList : NGUIExtraComponent
{
	public enum FILL_DIRECTION
	{
		HORIZONTAL,
		VERTICAL
	}

	//init fill infos
	public FILL_DIRECTION fillDirection = FILL_DIRECTION.HORIZONTAL;
	/// <summary>
	/// When either count is zero, no cells are created.
	/// </summary>
	public int rowCount;
	public int columnCount;
	public float cellWidth;
	public float cellHeight;

	//cell instance
	public Transform cell = null;

	//created cell infos
	public List<Transform> cells = new List<Transform>();

	protected override void initialize()
	{
		base.initialize();

		createCells();
	}

    public void createCells()
    {
        int cellCount = 0;

        // First of all clear all cells.
        clearCells();

        if (fillDirection == FILL_DIRECTION.HORIZONTAL)
        {
            for (int j = 0; j < rowCount; j++)
            {
                for (int i = 0; i < columnCount; ++i)
                {
                    Transform subCell = GameObject.Instantiate(cell) as Transform;
                    // Parenting to the cached transform happens first, so the local position that
                    // follows is relative to the list.
                    subCell.parent = cachedTr;
                    // For example, with cellWidth 100 and cellHeight 50, column 2 of row 1 lands
                    // at (200, -50, 0).
                    subCell.localPosition = new Vector3(i * cellWidth, -(j * cellHeight), 0.0f);
                    // Scale is reset after parenting because reparenting preserves world scale,
                    // which may differ from 1 locally.
                    subCell.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                    // The suffix is the creation index; horizontally with 3 columns, index 4 is
                    // row 1, column 1, while vertically with 2 rows, index 3 is column 1, row 1.
                    subCell.name = cell.name + "_" + cellCount++;
                    cells.Add(subCell);
                }
            }
        }
        else if (fillDirection == FILL_DIRECTION.VERTICAL)
        {
            for (int i = 0; i < columnCount; ++i)
            {
                for (int j = 0; j < rowCount; j++)
                {
                    Transform subCell = GameObject.Instantiate(cell) as Transform;
                    subCell.parent = cachedTr;
                    subCell.localPosition = new Vector3(i * cellWidth, -(j * cellHeight), 0.0f);
                    subCell.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                    subCell.name = cell.name + "_" + cellCount++;
                    cells.Add(subCell);
                }
            }
        }
    }

    public void clearCells()
    {
        // Destroy is deferred to the end of the frame, so the old cells remain in the hierarchy
        // until then even though the list is emptied at once.
        foreach (Transform subCell in cells)
            GameObject.Destroy(subCell.gameObject);

        cells.Clear();
    }
}
