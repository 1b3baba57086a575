// Stand-in for the maker's CommonUI library (CommonUI.UI scroll pans): UIScrollBase (a viewport over a content
// container moved by dragging), UIScrollPan (a grid whose cells are asked for as they come into view and handed
// back as they leave it) and UIDynamicScrollPan (a list of records stacked one after another). Written from the
// game's callers and the Lua_CommonUI_UI_UIScrollBase / UIDynamicScrollPan bindings. Scrolling follows the drag
// directly; there is no inertia.
using System;
using System.Collections.Generic;
using CommonUI.Display;
using CommonUI.Events;
using CommonUI.Gemo;
using CommonUI.Node;

namespace CommonUI.UI
{
	/// <summary>The content container of a scroll pan (not a component of its own).</summary>
	internal class ScrollContainer : DisplayNode
	{
		public ScrollContainer() : base("container") { }
	}

	public class UIScrollBase : UICompment
	{
		public enum ScrollPosition
		{
			eTop = 0,
			eBottom,
			eLeft,
			eRight,
			eMiddle,
			eNone,
		}

		public delegate void UIEventHandler(DisplayNode sender);

		public const float CHANGE_TO_NEXT_PAGE_FACTOR = 0.3f;

		public UIEventHandler OnMove;
		public UIEventHandler OnStop;
		public UIEventHandler OnStart;

		/// <summary>The pan is still moving by itself after the touch ended (never, here: no inertia).</summary>
		protected bool mAutoScrolling;

		protected DisplayNode mContainer;

		float mContentWidth = -1;
		float mContentHeight = -1;
		float mScrollX, mScrollY;
		float mDragX, mDragY, mDragScrollX, mDragScrollY;
		bool mDragging;

		public UIScrollBase()
		{
			mContainer = new ScrollContainer();
			base.AddChild(mContainer);
			EnableScrollV = true;
		}

		public float ScrollMaxTime { get; set; }
		public float ScrollMinTime { get; set; }
		public float AutoElasticityValue { get; set; }
		public bool EnablePage { get; set; }
		public bool EnableElasticity { get; set; }
		public bool EnableScrollV { get; set; }
		public bool EnableScrollH { get; set; }
		public float BorderSize { get; set; }

		/// <summary>Page shown when paging is on (by the scroll direction).</summary>
		public int PageIndex
		{
			get
			{
				// along the way the content runs past the view
				if (EnableScrollV && Height > 0 && ContentHeight > Height) return (int)Math.Round(mScrollY / Height);
				if (EnableScrollH && Width > 0) return (int)Math.Round(mScrollX / Width);
				if (EnableScrollV && Height > 0) return (int)Math.Round(mScrollY / Height);
				return 0;
			}
		}

		/// <summary>Width of the content (the pan's own width until set).</summary>
		public float ContentWidth
		{
			get { return mContentWidth < 0 ? Width : mContentWidth; }
			set { mContentWidth = value; ClampScroll(); }
		}

		public float ContentHeight
		{
			get { return mContentHeight < 0 ? Height : mContentHeight; }
			set { mContentHeight = value; ClampScroll(); }
		}

		internal override bool CapturesDrag { get { return EnableScrollV || EnableScrollH; } }

		public DisplayNode GetmContainer() { return mContainer; }

		protected override void CopyFrom(DisplayNode source)
		{
			base.CopyFrom(source);
			UIScrollBase s = (UIScrollBase)source;
			mContainer = GetChildAt(s.GetChildIndex(s.mContainer));
			mDragging = false;
		}

		/// <summary>The copy (in this pan's container) of a node in source's container.</summary>
		internal DisplayNode CopyOf(UIScrollBase source, DisplayNode node)
		{
			return mContainer.GetChildAt(source.mContainer.GetChildIndex(node));
		}

		/// <summary>(Re)starts the pan at the start of its content.</summary>
		public virtual void Initialize()
		{
			mScrollX = 0;
			mScrollY = 0;
			ApplyScroll();
		}

		/// <summary>The size the children of the content actually take.</summary>
		public Size2D GetContentsRealSize()
		{
			Size2D size = new Size2D();
			for (int i = 0; i < mContainer.NumChildren; i++)
			{
				DisplayNode c = mContainer.GetChildAt(i);
				size.width = Math.Max(size.width, c.X + c.Width);
				size.height = Math.Max(size.height, c.Y + c.Height);
			}
			return size;
		}

		/// <summary>The part of the content in view, in content coordinates.</summary>
		public Rectangle2D GetViewPort()
		{
			return new Rectangle2D(mScrollX, mScrollY, Width, Height);
		}

		/// <summary>Scrolls so the content point (x, y) is at the pan's top-left (kept inside the content).</summary>
		public void ScrollTo(float x, float y)
		{
			mScrollX = x;
			mScrollY = y;
			ClampScroll();
		}

		public void StopScroll()
		{
			mAutoScrolling = false;
			mDragging = false;
		}

		public ScrollPosition GetScrollPosition()
		{
			if (EnableScrollV && ContentHeight > Height)
			{
				if (mScrollY <= 0) return ScrollPosition.eTop;
				if (mScrollY >= ContentHeight - Height) return ScrollPosition.eBottom;
				return ScrollPosition.eMiddle;
			}
			if (EnableScrollH && ContentWidth > Width)
			{
				if (mScrollX <= 0) return ScrollPosition.eLeft;
				if (mScrollX >= ContentWidth - Width) return ScrollPosition.eRight;
				return ScrollPosition.eMiddle;
			}
			return ScrollPosition.eNone;
		}

		/// <summary>Called whenever the content has moved.</summary>
		protected virtual void OnScrolling() { }

		/// <summary>Adds to the content.</summary>
		public override void AddChild(DisplayNode child)
		{
			mContainer.AddChild(child);
		}

		void ClampScroll()
		{
			mScrollX = Math.Max(0, Math.Min(mScrollX, ContentWidth - Width));
			mScrollY = Math.Max(0, Math.Min(mScrollY, ContentHeight - Height));
			ApplyScroll();
		}

		void ApplyScroll()
		{
			mContainer.X = -mScrollX;
			mContainer.Y = -mScrollY;
			ViewChanged();
		}

		/// <summary>Lets a pan bring content into view after the viewport changed.</summary>
		internal virtual void ViewChanged() { }

		public override void TouchBegin(MFTouch touch)
		{
			mDragging = true;
			mDragX = touch.GlobalX;
			mDragY = touch.GlobalY;
			mDragScrollX = mScrollX;
			mDragScrollY = mScrollY;
			if (OnStart != null) OnStart(this);
			base.TouchBegin(touch);
		}

		public override void TouchMove(MFTouch touch)
		{
			if (mDragging)
			{
				float sx = ScaleX == 0 ? 1 : ScaleX, sy = ScaleY == 0 ? 1 : ScaleY;
				float oldX = mScrollX, oldY = mScrollY;
				if (EnableScrollH) mScrollX = mDragScrollX - (touch.GlobalX - mDragX) / sx;
				if (EnableScrollV) mScrollY = mDragScrollY - (touch.GlobalY - mDragY) / sy;
				ClampScroll();
				if (mScrollX != oldX || mScrollY != oldY) OnScrolling();
			}
			base.TouchMove(touch);
		}

		public override void TouchEnd(MFTouch touch)
		{
			EndDrag();
			base.TouchEnd(touch);
		}

		public override void TouchOut(MFTouch touch)
		{
			base.TouchOut(touch);
		}

		void EndDrag()
		{
			if (!mDragging) return;
			mDragging = false;
			mAutoScrolling = false;
			if (OnStop != null) OnStop(this);
		}

		/// <summary>Content outside the viewport cannot be touched.</summary>
		protected override DisplayNode HitTest(Point2D globalPoint)
		{
			if (!Visible || !Enable) return null;
			Point2D local = GlobalToLocal(globalPoint);
			if (local.x < 0 || local.y < 0 || local.x > Width || local.y > Height) return TouchStopHere && !TouchPassHere ? this : null;
			return base.HitTest(globalPoint);
		}

		public override void setSize(float w, float h)
		{
			base.setSize(w, h);
			ClampScroll();
		}

		public override void Visit(Graphics g)
		{
			base.Visit(g);
		}
	}

	/// <summary>A grid of cells (unit size, rows × columns) made on demand as they come into view.</summary>
	public class UIScrollPan : UIScrollBase
	{
		/// <summary>Asked for the cell at column gx, row gy as it comes into view (null: leave it empty).</summary>
		public delegate DisplayNode ScrollPanAddChildHandler(int gx, int gy);

		/// <summary>Told that the cell at column gx, row gy has left the view (it is taken off the pan, not disposed).</summary>
		public delegate void ScrollPanRemoveChildHandler(int gx, int gy, DisplayNode obj);

		public ScrollPanAddChildHandler OnChildEnterBounds;
		public ScrollPanRemoveChildHandler OnChildExitBounds;

		float mUnitWidth, mUnitHeight;
		int mRows, mColumns;
		bool mGrid;
		Dictionary<long, DisplayNode> mCells = new Dictionary<long, DisplayNode>();

		public UIScrollPan() { }

		protected override void CopyFrom(DisplayNode source)
		{
			base.CopyFrom(source);
			UIScrollPan s = (UIScrollPan)source;
			mCells = new Dictionary<long, DisplayNode>();
			foreach (KeyValuePair<long, DisplayNode> kv in s.mCells)
			{
				DisplayNode c = CopyOf(s, kv.Value);
				if (c != null) mCells[kv.Key] = c;
			}
		}

		public int GetRows() { return mRows; }
		public int GetColumns() { return mColumns; }
		public float UnitWidth { get { return mUnitWidth; } }
		public float UnitHeight { get { return mUnitHeight; } }

		static long Key(int gx, int gy) { return ((long)gy << 32) | (uint)gx; }

		/// <summary>The cell in view at row, column; null when it is not in view or empty.</summary>
		public DisplayNode GetGridAt(int row, int column)
		{
			DisplayNode n;
			return mCells.TryGetValue(Key(column, row), out n) ? n : null;
		}

		/// <summary>Makes the pan a grid of rows × columns cells of unitWidth × unitHeight and fills the view.</summary>
		public void Initialize(float unitWidth, float unitHeight, int rows, int columns)
		{
			ClearCells();
			mGrid = true;
			mUnitWidth = unitWidth;
			mUnitHeight = unitHeight;
			mRows = Math.Max(0, rows);
			mColumns = Math.Max(0, columns);
			ContentWidth = Math.Max(Width, unitWidth * mColumns);
			ContentHeight = Math.Max(Height, unitHeight * mRows);
			Initialize();
		}

		public override void Initialize()
		{
			base.Initialize();
			ViewChanged();
		}

		/// <summary>Takes every cell off the pan (each is told to OnChildExitBounds; disposed too when dispose is set).</summary>
		public void ClearGrid(bool dispose = false)
		{
			foreach (KeyValuePair<long, DisplayNode> kv in new List<KeyValuePair<long, DisplayNode>>(mCells))
			{
				ExitCell(kv.Key, kv.Value);
				if (dispose) kv.Value.Dispose();
			}
			mCells.Clear();
		}

		/// <summary>Scrolls so the cell at column gx, row gy is at the top-left of the view (as far as the content allows).</summary>
		public void ShowAt(int gx, int gy = 0, bool animate = false)
		{
			ShowTo(new Point2D(gx * mUnitWidth, gy * mUnitHeight), animate);
		}

		/// <summary>
		/// Scrolls so the content point p is at the top-left of the view (as far as the content allows); the move ends
		/// at once, so the pan has stopped (OnStop) when this returns.
		/// </summary>
		public void ShowTo(Point2D p, bool animate)
		{
			Rectangle2D before = GetViewPort();
			ScrollTo(p.x, p.y);
			Rectangle2D after = GetViewPort();
			if (before.x != after.x || before.y != after.y) OnScrolling();
			if (OnStop != null) OnStop(this);
		}

		/// <summary>The page (a view-sized step in the scroll direction) in view.</summary>
		public int GetCurrentPage() { return PageIndex; }

		/// <summary>The first grid row in view.</summary>
		public int GetRowIndexInView()
		{
			return mUnitHeight > 0 ? (int)Math.Floor(GetViewPort().y / mUnitHeight) : 0;
		}

		void ClearCells()
		{
			foreach (KeyValuePair<long, DisplayNode> kv in new List<KeyValuePair<long, DisplayNode>>(mCells))
				ExitCell(kv.Key, kv.Value);
			mCells.Clear();
		}

		void ExitCell(long key, DisplayNode node)
		{
			mCells.Remove(key);
			int gx = (int)(uint)(key & 0xffffffff), gy = (int)(key >> 32);
			if (node.Parent == mContainer) node.RemoveFromParent(false);
			if (OnChildExitBounds != null) OnChildExitBounds(gx, gy, node);
		}

		internal override void ViewChanged()
		{
			if (!mGrid || mUnitWidth <= 0 || mUnitHeight <= 0) return;
			Rectangle2D vp = GetViewPort();
			int x0 = Math.Max(0, (int)Math.Floor(vp.x / mUnitWidth));
			int x1 = Math.Min(mColumns - 1, (int)Math.Ceiling(vp.Right / mUnitWidth) - 1);
			int y0 = Math.Max(0, (int)Math.Floor(vp.y / mUnitHeight));
			int y1 = Math.Min(mRows - 1, (int)Math.Ceiling(vp.Bottom / mUnitHeight) - 1);

			foreach (KeyValuePair<long, DisplayNode> kv in new List<KeyValuePair<long, DisplayNode>>(mCells))
			{
				int gx = (int)(uint)(kv.Key & 0xffffffff), gy = (int)(kv.Key >> 32);
				if (gx < x0 || gx > x1 || gy < y0 || gy > y1) ExitCell(kv.Key, kv.Value);
			}
			for (int gy = y0; gy <= y1; gy++)
			{
				for (int gx = x0; gx <= x1; gx++)
				{
					long key = Key(gx, gy);
					if (mCells.ContainsKey(key) || OnChildEnterBounds == null) continue;
					DisplayNode cell = OnChildEnterBounds(gx, gy);
					if (cell == null) continue;
					cell.X = gx * mUnitWidth;
					cell.Y = gy * mUnitHeight;
					mContainer.AddChild(cell);
					mCells[key] = cell;
				}
			}
		}

		public override void Dispose()
		{
			mCells.Clear();
			base.Dispose();
		}
	}

	public enum UIDynamicScrollPan_Direction
	{
		VERTICAL = 0,
		HORIZONTAL = 1,
	}

	/// <summary>Records added one after another (Gap apart); the oldest go when there are more than CacheRecordNum.</summary>
	public class UIDynamicScrollPan : UIScrollBase
	{
		List<DisplayNode> mRecords = new List<DisplayNode>();
		UIDynamicScrollPan_Direction mDirection = UIDynamicScrollPan_Direction.VERTICAL;

		public UIDynamicScrollPan() { }

		/// <summary>Scroll to the newest record when one is added.</summary>
		public bool IsAutoScroll { get; set; }

		/// <summary>Most records kept (0 or less: no limit).</summary>
		public int CacheRecordNum { get; set; }

		public float Gap { get; set; }

		public void SetDirection(UIDynamicScrollPan_Direction direction)
		{
			mDirection = direction;
			EnableScrollV = direction == UIDynamicScrollPan_Direction.VERTICAL;
			EnableScrollH = !EnableScrollV;
			Relayout();
		}

		public List<DisplayNode> GetRecordList() { return new List<DisplayNode>(mRecords); }

		protected override void CopyFrom(DisplayNode source)
		{
			base.CopyFrom(source);
			UIDynamicScrollPan s = (UIDynamicScrollPan)source;
			mRecords = new List<DisplayNode>();
			foreach (DisplayNode r in s.mRecords)
			{
				DisplayNode c = CopyOf(s, r);
				if (c != null) mRecords.Add(c);
			}
		}

		public override void AddChild(DisplayNode child)
		{
			if (child == null) return;
			mRecords.Add(child);
			base.AddChild(child);
			while (CacheRecordNum > 0 && mRecords.Count > CacheRecordNum)
			{
				DisplayNode old = mRecords[0];
				mRecords.RemoveAt(0);
				old.RemoveFromParent(true);
			}
			Relayout();
			if (IsAutoScroll) ScrollTo(ContentWidth, ContentHeight);
		}

		public void ClearRecord()
		{
			foreach (DisplayNode r in mRecords) r.RemoveFromParent(true);
			mRecords.Clear();
			Relayout();
		}

		void Relayout()
		{
			float pos = 0;
			foreach (DisplayNode r in mRecords)
			{
				if (mDirection == UIDynamicScrollPan_Direction.VERTICAL) { r.X = 0; r.Y = pos; pos += r.Height + Gap; }
				else { r.Y = 0; r.X = pos; pos += r.Width + Gap; }
			}
			if (mRecords.Count > 0) pos -= Gap;
			if (mDirection == UIDynamicScrollPan_Direction.VERTICAL) ContentHeight = Math.Max(Height, pos);
			else ContentWidth = Math.Max(Width, pos);
		}

		public override void Dispose()
		{
			mRecords.Clear();
			base.Dispose();
		}
	}
}
