// Stand-in for the maker's CommonUI library (CommonUI.Layout): UILayout, the background/image of a component
// (a colour, an image cut by a style, or a sprite), and UILayoutStyle with its Style enum (the members the
// Lua_CommonUI_Layout_UILayoutStyle_Style binding registers). It keeps what it is given; it draws nothing.
using System;
using CommonUI.Cell;
using CommonUI.Cell.Game;
using CommonUI.Display;
using CommonUI.Gemo;

namespace CommonUI.Layout
{
	public class UILayoutStyle
	{
		public enum Style
		{
			NULL = 0,
			COLOR = 1,
			IMAGE_STYLE_ALL_8 = 2,
			IMAGE_STYLE_ALL_9 = 3,
			IMAGE_STYLE_H_012 = 4,
			IMAGE_STYLE_V_036 = 5,
			HLM = 6,
			VTM = 7,
			IMAGE_STYLE_BACK_4 = 8,
			IMAGE_STYLE_BACK_4_CENTER = 9,
			SPRITE = 10,
		}

		/// <summary>The style named by text (case-insensitive, or its number); NULL when none matches.</summary>
		public static Style FromString(string text)
		{
			Style s;
			if (!string.IsNullOrEmpty(text) && Enum.TryParse(text.Trim(), true, out s) && Enum.IsDefined(typeof(Style), s)) return s;
			return Style.NULL;
		}
	}

	/// <summary>Global layout settings.</summary>
	public class UILayoutManager
	{
		static readonly UILayoutManager sInstance = new UILayoutManager();
		public static UILayoutManager Instance { get { return sInstance; } }

		/// <summary>Outline passes drawn around rich text.</summary>
		public int RichTextBorderTimes { get; set; }
	}

	public class UILayout
	{
		public static bool IsVertexBuffer;

		Image mImage;
		CPJAtlas mAtlas;
		CSpriteMeta mSprite;
		int mTile;
		int mFrame;
		string mAnimate;
		bool mPlaying;

		public UILayout(UILayoutStyle.Style style)
		{
			Style = style;
		}

		public UILayoutStyle.Style Style { get; set; }

		/// <summary>Colour (RGBA) used by the COLOR style.</summary>
		public uint Color { get; set; }

		/// <summary>Border size the image is cut at (its meaning depends on the style).</summary>
		public int ClipSize { get; set; }

		/// <summary>Part of the image used; null for the whole image.</summary>
		public Rectangle2D ImageRegion { get; private set; }

		public bool IsAutoPlay { get; set; }

		public bool IsEndFrame { get { return !mPlaying; } }

		/// <summary>The image this layout shows (null for none or a colour).</summary>
		public Image Image { get { return mImage; } }

		/// <summary>The sprite this layout shows, if it was made from one.</summary>
		public CSpriteMeta Sprite { get { return mSprite; } }

		/// <summary>What the layout shows, as text: the image name, the sprite or atlas, or "".</summary>
		public string Describe()
		{
			if (mImage != null) return mImage.Name ?? "";
			if (mSprite != null) return mSprite.ToString();
			if (mAtlas != null) return mAtlas.ToString() + "#" + mTile;
			return "";
		}

		/// <summary>Shows image in the current style (IMAGE_STYLE_BACK_4 when there is none).</summary>
		public void SetImage(Image image)
		{
			SetImage(image, Style == UILayoutStyle.Style.NULL || Style == UILayoutStyle.Style.COLOR ? UILayoutStyle.Style.IMAGE_STYLE_BACK_4 : Style, ClipSize, null);
		}

		public void SetImage(Image image, UILayoutStyle.Style style, int clipSize = 0, Rectangle2D region = null)
		{
			mImage = image;
			mAtlas = null;
			mSprite = null;
			Style = style;
			ClipSize = clipSize;
			ImageRegion = region;
		}

		public void InitFromImage(UILayoutStyle.Style style, Image image, int clipSize)
		{
			SetImage(image, style, clipSize, null);
		}

		public void InitFromAtlas(UILayoutStyle.Style style, CPJAtlas atlas, int tile, int clipSize)
		{
			mImage = null;
			mSprite = null;
			mAtlas = atlas;
			mTile = tile;
			Style = style;
			ClipSize = clipSize;
		}

		public void InitFromSprite(UILayoutStyle.Style style, CSpriteMeta sprite, int animate)
		{
			mImage = null;
			mAtlas = null;
			mSprite = sprite;
			Style = style;
			mAnimate = animate.ToString();
			mFrame = 0;
			ImageRegion = sprite == null ? null : new Rectangle2D();
		}

		/// <summary>Takes the other layout's style, colour, image and cut; false when other is null.</summary>
		public bool SetInfo(UILayout other)
		{
			if (other == null) return false;
			Style = other.Style;
			Color = other.Color;
			ClipSize = other.ClipSize;
			ImageRegion = other.ImageRegion;
			mImage = other.mImage;
			mAtlas = other.mAtlas;
			mSprite = other.mSprite;
			mTile = other.mTile;
			return true;
		}

		public void SetAtlasTile(int tile) { mTile = tile; }

		public void Dispose()
		{
			mImage = null;
			mAtlas = null;
			mSprite = null;
			mPlaying = false;
		}

		public void Render(Graphics g, float x, float y) { }
		public void RenderRegion(Graphics g, float x, float y, float w, float h, float rx, float ry, float rw, float rh) { }
		public void RenderCircle(Graphics g, float x, float y) { }

		public void PlayAnimate(string name) { mAnimate = name; mFrame = 0; mPlaying = true; }
		public void PlayAnimate(int index) { PlayAnimate(index.ToString()); }
		public void StopAnimate() { mPlaying = false; }
		public void SetCurrentAnimate(string name) { mAnimate = name; mFrame = 0; }
		public void SetCurrentAnimate(int index) { SetCurrentAnimate(index.ToString()); }
		public void SetCurrentFrame(int frame) { mFrame = frame; }
		public int GetCurrentFrame() { return mFrame; }

		/// <summary>Advances a playing sprite animation by one frame.</summary>
		public void Update()
		{
			if (mPlaying) mFrame++;
		}

		public UILayout Copy()
		{
			UILayout l = new UILayout(Style);
			l.SetInfo(this);
			l.IsAutoPlay = IsAutoPlay;
			return l;
		}
	}
}
