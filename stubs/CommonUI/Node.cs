// Stand-in for the maker's CommonUI library (CommonUI.Node): the display-node tree, its touch events and the stage
// that owns the tree, written from the game's callers and the Lua_CommonUI_* bindings. A node sits at X/Y in its
// parent with Width/Height (Bounds) and a scale about its own origin; children are drawn (and hit) after the
// node itself, the last child on top. Drawing is the renderer's: Draw/Visit only walk the tree.
using System;
using System.Collections.Generic;
using CommonUI.Display;
using CommonUI.Events;
using CommonUI.Gemo;

namespace CommonUI.Node
{
	public class DisplayNode : IDisposable
	{
		public delegate void TouchClickEventHandler(DisplayNode sender);
		public delegate void TouchBeginEventHandler(DisplayNode sender);
		public delegate void TouchMoveEventHandler(DisplayNode sender);
		public delegate void TouchEndEventHandler(DisplayNode sender);
		public delegate void TouchOutEventHandler(DisplayNode sender);
		public delegate void LongTouchEventHandler(DisplayNode sender);

		static int sReferenceCount;

		/// <summary>How many nodes are alive (made and not yet disposed).</summary>
		public static int GetDisplayNodeReferenceCount() { return sReferenceCount; }

		public TouchClickEventHandler OnTouchClick;
		public TouchBeginEventHandler OnTouchBegin;
		public TouchMoveEventHandler OnTouchMove;
		public TouchEndEventHandler OnTouchEnd;
		public TouchOutEventHandler OnTouchOut;
		public LongTouchEventHandler OnLongTouch;

		List<DisplayNode> mChildren = new List<DisplayNode>();
		Rectangle2D mBounds = new Rectangle2D();
		DisplayNode mParent;
		bool mDisposed;

		public DisplayNode() : this(string.Empty) { }

		public DisplayNode(string name)
		{
			Name = name;
			ScaleX = 1;
			ScaleY = 1;
			Alpha = 1;
			Visible = true;
			Enable = true;
			EnableChildren = true;
			LongTouchTime = DisplayStage.LONG_TOUCH_TIME;
			sReferenceCount++;
		}

		public string Name { get; set; }

		public DisplayNode Parent { get { return mParent; } }

		public virtual Rectangle2D Bounds
		{
			get { return mBounds; }
			set { mBounds = value == null ? new Rectangle2D() : new Rectangle2D(value); }
		}

		public float X { get { return mBounds.x; } set { mBounds.x = value; } }
		public float Y { get { return mBounds.y; } set { mBounds.y = value; } }
		public float Width { get { return Bounds.width; } }
		public float Height { get { return Bounds.height; } }

		public float ScaleX { get; set; }
		public float ScaleY { get; set; }
		public float Alpha { get; set; }
		public bool Visible { get; set; }

		/// <summary>Shown greyed out (it still takes touches; Enable decides that).</summary>
		public bool Disable { get; set; }

		/// <summary>The node takes touches: one that is not enabled takes none, for itself or its children.</summary>
		public bool Enable { get; set; }

		/// <summary>Touches are looked for among the children.</summary>
		public bool EnableChildren { get; set; }

		/// <summary>A touch that reaches this node and hits nothing in it goes no further down (it is swallowed here).</summary>
		public bool TouchStopHere { get; set; }

		/// <summary>The node itself lets touches through to what lies below; its children still take them.</summary>
		public bool TouchPassHere { get; set; }

		public bool IsDispose { get { return mDisposed; } }

		/// <summary>Seconds a touch is held still on this node before it is a long touch.</summary>
		public float LongTouchTime { get; set; }

		public int NumChildren { get { return mChildren.Count; } }

		public virtual void setSize(float w, float h)
		{
			mBounds.width = w;
			mBounds.height = h;
		}

		public virtual void AddChild(DisplayNode child)
		{
			AddChildAt(child, mChildren.Count);
		}

		public virtual void AddChildAt(DisplayNode child, int index)
		{
			if (child == null || child == this) return;
			if (child.mParent != null) child.mParent.mChildren.Remove(child);
			if (index < 0) index = 0;
			if (index > mChildren.Count) index = mChildren.Count;
			mChildren.Insert(index, child);
			child.mParent = this;
		}

		public virtual void RemoveChild(DisplayNode child, bool dispose)
		{
			if (child == null || child.mParent != this) return;
			mChildren.Remove(child);
			child.mParent = null;
			if (dispose) child.Dispose();
		}

		/// <summary>
		/// Takes the node off its parent (disposed too when dispose is set); a node that has no parent is left as it
		/// is, so a cell a scroll pan has already taken off can be shown again.
		/// </summary>
		public void RemoveFromParent(bool dispose = false)
		{
			if (mParent != null) mParent.RemoveChild(this, dispose);
		}

		public void RemoveAllChildren(bool dispose = false)
		{
			foreach (DisplayNode c in mChildren.ToArray()) RemoveChild(c, dispose);
		}

		public DisplayNode GetChildAt(int index)
		{
			return index >= 0 && index < mChildren.Count ? mChildren[index] : null;
		}

		public int GetChildIndex(DisplayNode child) { return mChildren.IndexOf(child); }

		/// <summary>A copy of the child list (safe to walk while the tree changes).</summary>
		public DisplayNode[] GetChildren() { return mChildren.ToArray(); }

		/// <summary>Releases the node and its whole subtree and takes it off its parent.</summary>
		public virtual void Dispose()
		{
			if (mDisposed) return;
			mDisposed = true;
			sReferenceCount--;
			if (mParent != null)
			{
				mParent.mChildren.Remove(this);
				mParent = null;
			}
			foreach (DisplayNode c in mChildren.ToArray()) c.Dispose();
			mChildren.Clear();
		}

		/// <summary>A copy of this node and its subtree, not attached anywhere.</summary>
		public virtual DisplayNode Clone()
		{
			DisplayNode copy = (DisplayNode)MemberwiseClone();
			copy.mParent = null;
			copy.mDisposed = false;
			copy.mBounds = new Rectangle2D(mBounds);
			copy.mChildren = new List<DisplayNode>();
			sReferenceCount++;
			foreach (DisplayNode c in mChildren)
			{
				DisplayNode cc = c.Clone();
				copy.mChildren.Add(cc);
				cc.mParent = copy;
			}
			copy.CopyFrom(this);
			return copy;
		}

		/// <summary>Lets a node type fix what a memberwise copy shares (lists, layouts) after Clone has copied the children.</summary>
		protected virtual void CopyFrom(DisplayNode source) { }

		// ---------------- coordinates ----------------

		/// <summary>Parent coordinates of a point in this node's coordinates.</summary>
		public Point2D LocalToParent(Point2D p)
		{
			return new Point2D(X + p.x * ScaleX, Y + p.y * ScaleY);
		}

		public Point2D LocalToGlobal(Point2D p)
		{
			Point2D r = new Point2D(p.x, p.y);
			for (DisplayNode n = this; n != null; n = n.mParent) r = n.LocalToParent(r);
			return r;
		}

		public Rectangle2D LocalToGlobal(Rectangle2D rect)
		{
			Point2D a = LocalToGlobal(new Point2D(rect.x, rect.y));
			Point2D b = LocalToGlobal(new Point2D(rect.Right, rect.Bottom));
			return new Rectangle2D(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Abs(b.x - a.x), Math.Abs(b.y - a.y));
		}

		/// <summary>Stage position of the node's top-left corner.</summary>
		public Point2D GetGlobalPoint() { return LocalToGlobal(new Point2D(0, 0)); }

		public Point2D GlobalToLocal(Point2D p)
		{
			Point2D r = mParent != null ? mParent.GlobalToLocal(p) : new Point2D(p.x, p.y);
			float sx = ScaleX == 0 ? 1 : ScaleX, sy = ScaleY == 0 ? 1 : ScaleY;
			return new Point2D((r.x - X) / sx, (r.y - Y) / sy);
		}

		/// <summary>Visible here and in every ancestor.</summary>
		public bool IsVisibleInTree()
		{
			for (DisplayNode n = this; n != null; n = n.mParent)
				if (!n.Visible || n.mDisposed) return false;
			return true;
		}

		// ---------------- touches ----------------

		/// <summary>
		/// The node a touch at globalPoint goes to within this subtree, or null (always when the node is not enabled):
		/// the last child first (the one on top); then the node itself when it does not pass touches, wants touches
		/// (WantsTouches) and holds the point; then the node itself when it stops touches here.
		/// </summary>
		protected virtual DisplayNode HitTest(Point2D globalPoint)
		{
			if (!Visible || !Enable || mDisposed) return null;
			if (EnableChildren)
			{
				for (int i = mChildren.Count - 1; i >= 0; i--)
				{
					if (i >= mChildren.Count) continue;
					DisplayNode hit = mChildren[i].HitTest(globalPoint);
					if (hit != null) return hit;
				}
			}
			if (TouchPassHere) return null;
			if (WantsTouches())
			{
				Point2D local = GlobalToLocal(globalPoint);
				if (HitsLocal(local.x, local.y)) return this;
			}
			return TouchStopHere ? this : null;
		}

		static readonly Dictionary<Type, bool> sHandlesTouches = new Dictionary<Type, bool>();
		static readonly string[] sTouchMethods = { "TouchBegin", "TouchMove", "TouchEnd", "TouchOut", "TouchClick", "LongTouch" };

		/// <summary>
		/// The node does something with touches: it has a touch handler, or its class handles touches itself (overrides
		/// a Touch method). Other nodes (plain canvases, images, labels) let touches through to what is below them.
		/// </summary>
		public bool WantsTouches()
		{
			if (OnTouchClick != null || OnTouchBegin != null || OnTouchMove != null || OnTouchEnd != null || OnTouchOut != null || OnLongTouch != null)
				return true;
			Type t = GetType();
			bool handles;
			lock (sHandlesTouches)
			{
				if (!sHandlesTouches.TryGetValue(t, out handles))
				{
					foreach (string m in sTouchMethods)
					{
						System.Reflection.MethodInfo mi = t.GetMethod(m, new Type[] { typeof(MFTouch) });
						if (mi != null && mi.DeclaringType != typeof(DisplayNode)) handles = true;
					}
					sHandlesTouches[t] = handles;
				}
			}
			return handles;
		}

		internal DisplayNode DoHitTest(Point2D globalPoint) { return HitTest(globalPoint); }

		/// <summary>The point (in this node's coordinates) is on the node's touch area (its bounds).</summary>
		internal virtual bool HitsLocal(float x, float y) { return x >= 0 && y >= 0 && x <= Width && y <= Height; }

		/// <summary>A container that takes over a touch dragged on one of its descendants (scroll pans).</summary>
		internal virtual bool CapturesDrag { get { return false; } }

		public virtual void TouchBegin(MFTouch touch) { if (OnTouchBegin != null) OnTouchBegin(this); }
		public virtual void TouchMove(MFTouch touch) { if (OnTouchMove != null) OnTouchMove(this); }
		public virtual void TouchEnd(MFTouch touch) { if (OnTouchEnd != null) OnTouchEnd(this); }
		public virtual void TouchOut(MFTouch touch) { if (OnTouchOut != null) OnTouchOut(this); }
		public virtual void TouchClick(MFTouch touch) { if (OnTouchClick != null) OnTouchClick(this); }
		public virtual void LongTouch(MFTouch touch) { if (OnLongTouch != null) OnLongTouch(this); }

		// ---------------- frames and drawing ----------------

		/// <summary>Called once a frame for every node on the stage, before its children.</summary>
		protected virtual void Update(float deltaTime) { }

		internal void UpdateTree(float deltaTime)
		{
			if (mDisposed) return;
			Update(deltaTime);
			foreach (DisplayNode c in mChildren.ToArray())
				if (c.mParent == this) c.UpdateTree(deltaTime);
		}

		public virtual void Draw(Graphics g) { }

		public virtual void Visit(Graphics g)
		{
			if (!Visible) return;
			g.pushTransform();
			g.translate(X, Y);
			g.scale(ScaleX, ScaleY);
			Draw(g);
			foreach (DisplayNode c in mChildren.ToArray()) c.Visit(g);
			g.popTransform();
		}

		public override string ToString() { return GetType().Name + (string.IsNullOrEmpty(Name) ? "" : " " + Name); }
	}
}
