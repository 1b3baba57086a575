// Stand-in for the maker's CommonUI library (CommonUI.Display): Image (what image boxes and layouts hold), the
// Graphics render context handed to Draw/Visit, and the small enums and helpers the game names. Drawing is the
// renderer's and is not rebuilt: Graphics only keeps its transform and clip stacks balanced.
using System;
using System.Collections.Generic;
using CommonUI.Gemo;

namespace CommonUI.Display
{
	/// <summary>An image: a name (the path it was loaded from) and a size.</summary>
	public class Image
	{
		public Image(string name, int width, int height)
		{
			Name = name;
			mWidth = width;
			mHeight = height;
		}

		int mWidth;
		int mHeight;

		/// <summary>The path or name the image was made from (what the text screen shows).</summary>
		public string Name { get; set; }

		public virtual int Width { get { return mWidth; } }
		public virtual int Height { get { return mHeight; } }

		public virtual void Dispose() { }

		public override string ToString() { return Name; }
	}

	/// <summary>Render context passed to Draw and Visit. It draws nothing here.</summary>
	public class Graphics
	{
		readonly Stack<Rectangle2D> mClips = new Stack<Rectangle2D>();
		readonly Stack<float[]> mTransforms = new Stack<float[]>();
		Rectangle2D mClip;
		float mTx, mTy, mRotate, mSx = 1, mSy = 1;

		public void PushClip() { mClips.Push(mClip); }
		public void PopClip() { mClip = mClips.Count > 0 ? mClips.Pop() : null; }
		public void SetClip(Rectangle2D clip) { mClip = clip; }

		public void pushTransform() { mTransforms.Push(new float[] { mTx, mTy, mRotate, mSx, mSy }); }

		public void popTransform()
		{
			if (mTransforms.Count == 0) return;
			float[] t = mTransforms.Pop();
			mTx = t[0]; mTy = t[1]; mRotate = t[2]; mSx = t[3]; mSy = t[4];
		}

		public void translate(float x, float y) { mTx += x * mSx; mTy += y * mSy; }
		public void rotate(float degree) { mRotate += degree; }
		public void scale(float sx, float sy) { mSx *= sx; mSy *= sy; }
	}

	public enum FontStyle
	{
		Normal = 0,
		FontStyleUnderline = 1,
	}

	/// <summary>Text anchor flags (values as the Lua binding registers them).</summary>
	[Flags]
	public enum Anchor
	{
		NONE = 0,
		ANCHOR_LEFT = 1,
		ANCHOR_HCENTER = 2,
		ANCHOR_RIGHT = 4,
		ANCHOR_TOP = 8,
		ANCHOR_VCENTER = 16,
		ANCHOR_BOTTOM = 32,
	}

	public static class Color
	{
		/// <summary>0xAARRGGBB to 0xRRGGBBAA.</summary>
		public static uint toRGBA(uint argb)
		{
			return (argb << 8) | (argb >> 24);
		}

		/// <summary>One byte per channel as 0xRRGGBBAA.</summary>
		public static uint toRGBA(int r, int g, int b, int a)
		{
			return ((uint)(r & 0xff) << 24) | ((uint)(g & 0xff) << 16) | ((uint)(b & 0xff) << 8) | (uint)(a & 0xff);
		}
	}

	/// <summary>Zoom of an image inside rich text: "sx,sy" or one factor for both.</summary>
	public class ImageZoom
	{
		public float ScaleX = 1;
		public float ScaleY = 1;

		public static ImageZoom FromString(string text)
		{
			ImageZoom zoom = new ImageZoom();
			if (string.IsNullOrEmpty(text)) return zoom;
			string[] parts = text.Split(',');
			zoom.ScaleX = float.Parse(parts[0].Trim(), System.Globalization.CultureInfo.InvariantCulture);
			zoom.ScaleY = parts.Length > 1 ? float.Parse(parts[1].Trim(), System.Globalization.CultureInfo.InvariantCulture) : zoom.ScaleX;
			return zoom;
		}
	}
}
