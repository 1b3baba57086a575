// Stand-in for the maker's CommonUI library (CommonUI.Gemo): the geometry types Point2D, Size2D and Rectangle2D,
// written from their callers in the game and the Lua_CommonUI_Gemo_* bindings. Reference types, as the callers
// assign through property getters (node.AnchorPoint.x = …) and compare bounds with null.
using System;

namespace CommonUI.Gemo
{
	public class Point2D
	{
		public float x;
		public float y;

		public Point2D() { }

		public Point2D(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public float Length { get { return (float)Math.Sqrt(x * x + y * y); } }

		public void swap()
		{
			float t = x;
			x = y;
			y = t;
		}

		public void flip()
		{
			x = -x;
			y = -y;
		}

		public static float Distance(Point2D a, Point2D b)
		{
			float dx = a.x - b.x, dy = a.y - b.y;
			return (float)Math.Sqrt(dx * dx + dy * dy);
		}

		public override string ToString() { return "(" + x + ", " + y + ")"; }
	}

	public class Size2D
	{
		public float width;
		public float height;

		public Size2D() { }

		public Size2D(float width, float height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Rectangle2D
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rectangle2D() { }

		public Rectangle2D(float width, float height) : this(0, 0, width, height) { }

		public Rectangle2D(float x, float y, float width, float height)
		{
			setBounds(x, y, width, height);
		}

		public Rectangle2D(Rectangle2D r) : this(r.x, r.y, r.width, r.height) { }

		public float Right { get { return x + width; } }
		public float Bottom { get { return y + height; } }

		public void setBounds(Rectangle2D r) { setBounds(r.x, r.y, r.width, r.height); }

		public void setBounds(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool contains(float px, float py) { return px >= x && px <= Right && py >= y && py <= Bottom; }

		public bool contains(Rectangle2D r) { return contains(r.x, r.y, r.width, r.height); }

		public bool contains(float rx, float ry, float rw, float rh)
		{
			return rx >= x && ry >= y && rx + rw <= Right && ry + rh <= Bottom;
		}

		// Strict inside test (edges excluded).
		public bool inside(float px, float py) { return px > x && px < Right && py > y && py < Bottom; }

		public bool floatersects(Rectangle2D r) { return IntersectRectWH(x, y, width, height, r.x, r.y, r.width, r.height); }

		// This rectangle becomes its intersection with r; it returns itself.
		public Rectangle2D floatersection(Rectangle2D r) { return floatersection(r.x, r.y, r.width, r.height); }

		public Rectangle2D floatersection(float rx, float ry, float rw, float rh)
		{
			float l = Math.Max(x, rx), t = Math.Max(y, ry);
			float r = Math.Min(Right, rx + rw), b = Math.Min(Bottom, ry + rh);
			setBounds(l, t, Math.Max(0, r - l), Math.Max(0, b - t));
			return this;
		}

		public Rectangle2D createfloatersection(Rectangle2D r) { return new Rectangle2D(this).floatersection(r); }

		// This rectangle grows to hold r; it returns itself.
		public Rectangle2D union(Rectangle2D r)
		{
			float l = Math.Min(x, r.x), t = Math.Min(y, r.y);
			float rr = Math.Max(Right, r.Right), b = Math.Max(Bottom, r.Bottom);
			setBounds(l, t, rr - l, b - t);
			return this;
		}

		public Rectangle2D createUnion(Rectangle2D r) { return new Rectangle2D(this).union(r); }

		public bool isEmpty() { return width <= 0 || height <= 0; }

		public static bool IntersectRectWH(float x1, float y1, float w1, float h1, float x2, float y2, float w2, float h2)
		{
			return x1 < x2 + w2 && x2 < x1 + w1 && y1 < y2 + h2 && y2 < y1 + h1;
		}

		public static bool IncludeRectPointWH(float x, float y, float w, float h, float px, float py)
		{
			return px >= x && px <= x + w && py >= y && py <= y + h;
		}

		public override string ToString() { return "(" + x + ", " + y + ", " + width + ", " + height + ")"; }
	}
}
