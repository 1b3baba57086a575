// Stand-in for the maker's CommonUI library (CommonUI.Display.Text): attributed (rich) text and the rich-text
// layer that lays it out in lines, written from the game's callers and the Lua_CommonUI_Display_Text_* bindings.
// Glyphs are not drawn; the layer measures text with a plain metric (a character outside ASCII is one font size
// wide, an ASCII one half) so line counts, content sizes and link hit-tests work.
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using CommonUI.Cell;
using CommonUI.Gemo;

namespace CommonUI.Display.Text
{
	public enum RichTextAnchor : byte
	{
		taNA = 0,
		taLEFT = 1,
		taCENTER = 2,
		taRIGHT = 3,
	}

	/// <summary>Something drawn inline in rich text (made by TextDrawableFactory).</summary>
	public class TextDrawable
	{
		public string Name;
		public string Value;
	}

	/// <summary>Makes inline drawables for rich-text attributes; no drawable kinds are registered by default.</summary>
	public class TextDrawableFactory
	{
		static readonly TextDrawableFactory sInstance = new TextDrawableFactory();
		public static TextDrawableFactory Instance { get { return sInstance; } }

		readonly Dictionary<string, Func<string, TextDrawable>> mMakers = new Dictionary<string, Func<string, TextDrawable>>();

		public void Register(string attributeName, Func<string, TextDrawable> maker) { mMakers[attributeName] = maker; }

		/// <summary>A drawable for the attribute, or null when none is registered for that name.</summary>
		public TextDrawable CreateTextDrawable(string name, string value)
		{
			Func<string, TextDrawable> maker;
			return name != null && mMakers.TryGetValue(name, out maker) ? maker(value) : null;
		}
	}

	public class TextAttribute
	{
		public uint fontColor;
		public float fontSize;
		public string fontName;
		public FontStyle fontStyle;
		public RichTextAnchor anchor;
		public int borderCount;
		public uint borderColor;
		public string resImage;
		public string resSprite;
		public ImageZoom resImageZoom;
		public string link;
		public TextDrawable drawable;

		public TextAttribute(uint fontColor, float fontSize, string fontName, FontStyle fontStyle, RichTextAnchor anchor,
			int borderCount, uint borderColor, string resImage = null, string resSprite = null, ImageZoom resImageZoom = null,
			string link = null, TextDrawable drawable = null)
		{
			this.fontColor = fontColor;
			this.fontSize = fontSize;
			this.fontName = fontName;
			this.fontStyle = fontStyle;
			this.anchor = anchor;
			this.borderCount = borderCount;
			this.borderColor = borderColor;
			this.resImage = resImage;
			this.resSprite = resSprite;
			this.resImageZoom = resImageZoom;
			this.link = link;
			this.drawable = drawable;
		}

		public TextAttribute(TextAttribute a)
			: this(a.fontColor, a.fontSize, a.fontName, a.fontStyle, a.anchor, a.borderCount, a.borderColor, a.resImage,
				a.resSprite, a.resImageZoom, a.link, a.drawable)
		{
		}

		/// <summary>A usable style: a visible font size, or an inline image, sprite or drawable.</summary>
		public bool IsValid()
		{
			return fontSize > 0 || resImage != null || resSprite != null || drawable != null;
		}

		/// <summary>The child's settings where it has them, else the parent's.</summary>
		public static TextAttribute Combine(TextAttribute parent, TextAttribute child)
		{
			if (parent == null) return child == null ? null : new TextAttribute(child);
			if (child == null) return new TextAttribute(parent);
			TextAttribute r = new TextAttribute(parent);
			if (child.fontColor != 0) r.fontColor = child.fontColor;
			if (child.fontSize > 0) r.fontSize = child.fontSize;
			if (child.fontName != null) r.fontName = child.fontName;
			if (child.fontStyle != FontStyle.Normal) r.fontStyle = child.fontStyle;
			if (child.anchor != RichTextAnchor.taNA) r.anchor = child.anchor;
			if (child.borderCount >= 0) r.borderCount = child.borderCount;
			if (child.borderColor != 0) r.borderColor = child.borderColor;
			if (child.resImage != null) r.resImage = child.resImage;
			if (child.resSprite != null) r.resSprite = child.resSprite;
			if (child.resImageZoom != null) r.resImageZoom = child.resImageZoom;
			if (child.link != null) r.link = child.link;
			if (child.drawable != null) r.drawable = child.drawable;
			return r;
		}
	}

	/// <summary>Text made of runs, each with its own attribute.</summary>
	public class AttributedString
	{
		public class Run
		{
			public string Text;
			public TextAttribute Attribute;
		}

		readonly List<Run> mRuns = new List<Run>();

		public AttributedString() { }

		public AttributedString(string text, TextAttribute attribute)
		{
			Append(text, attribute);
		}

		public IList<Run> Runs { get { return mRuns; } }

		public int Length
		{
			get
			{
				int n = 0;
				foreach (Run r in mRuns) n += r.Text.Length;
				return n;
			}
		}

		public void Append(string text, TextAttribute attribute)
		{
			if (string.IsNullOrEmpty(text)) return;
			mRuns.Add(new Run { Text = text, Attribute = attribute });
		}

		public void Append(AttributedString other)
		{
			if (other == null) return;
			foreach (Run r in other.mRuns) mRuns.Add(new Run { Text = r.Text, Attribute = r.Attribute });
		}

		/// <summary>The plain text, without attributes.</summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			foreach (Run r in mRuns) sb.Append(r.Text);
			return sb.ToString();
		}
	}

	/// <summary>A laid-out piece of one run on one line.</summary>
	public class TextRegion
	{
		public string Text;
		public TextAttribute Attribute;
		public Rectangle2D Bounds;
		public int Line;
	}

	public class RichTextClickInfo
	{
		public TextRegion mRegion;
	}

	public class RichTextLayer
	{
		public static string DefaultImageRoot = "";
		public static bool TestDraw;
		public static uint TestFillContentSize;
		public static uint TestDrawRegionSize;

		/// <summary>Font size used for runs that give none.</summary>
		public const float DEFAULT_FONT_SIZE = 16f;

		AttributedString mText = new AttributedString();
		readonly List<TextRegion> mRegions = new List<TextRegion>();
		readonly List<string> mLines = new List<string>();
		readonly Dictionary<string, Image> mImages = new Dictionary<string, Image>();
		readonly Dictionary<string, CPJResource> mResources = new Dictionary<string, CPJResource>();
		float mWidth;
		float mContentWidth;
		float mContentHeight;
		int mBorderTimes;
		uint mBorderColor;

		public RichTextLayer(float width, RichTextAnchor anchor)
		{
			mWidth = width;
			Anchor = anchor;
			IsMultiline = true;
			IsEnable = true;
			ImageRoot = DefaultImageRoot;
		}

		public string ImageRoot { get; set; }
		public RichTextAnchor Anchor { get; private set; }
		public bool IsMultiline { get; private set; }
		public int LineCount { get { return mLines.Count; } }
		public float LineSpace { get; private set; }
		public float FixedLineSpace { get; private set; }
		public int TextLength { get { return mText.Length; } }
		public float Width { get { return mWidth; } }
		public float ContentWidth { get { return mContentWidth; } }
		public float ContentHeight { get { return mContentHeight; } }
		public bool IsEnable { get; set; }

		public bool SetAnchor(RichTextAnchor anchor)
		{
			if (Anchor == anchor) return false;
			Anchor = anchor;
			Layout();
			return true;
		}

		public bool SetLineSpace(float space)
		{
			if (LineSpace == space) return false;
			LineSpace = space;
			Layout();
			return true;
		}

		public bool SetFixedLineSpace(float space)
		{
			if (FixedLineSpace == space) return false;
			FixedLineSpace = space;
			Layout();
			return true;
		}

		public bool SetEnableMultiline(bool multiline)
		{
			if (IsMultiline == multiline) return false;
			IsMultiline = multiline;
			Layout();
			return true;
		}

		public bool SetWidth(float width)
		{
			if (mWidth == width) return false;
			mWidth = width;
			Layout();
			return true;
		}

		public bool SetBorder(int times, uint color = 0)
		{
			if (mBorderTimes == times && mBorderColor == color) return false;
			mBorderTimes = times;
			mBorderColor = color;
			return true;
		}

		public bool SetString(AttributedString text)
		{
			mText = new AttributedString();
			mText.Append(text);
			Layout();
			return true;
		}

		/// <summary>The plain text of line index, or null past the last line.</summary>
		public string GetLine(int index)
		{
			return index >= 0 && index < mLines.Count ? mLines[index] : null;
		}

		public string GetText() { return mText.ToString(); }

		/// <summary>A copy of the text with its attributes.</summary>
		public AttributedString GetAttributedString()
		{
			AttributedString s = new AttributedString();
			s.Append(mText);
			return s;
		}

		public TextRegion GetRegion(int index)
		{
			return index >= 0 && index < mRegions.Count ? mRegions[index] : null;
		}

		public void Render(Graphics g, float x, float y) { }

		public void Render(Graphics g, float x, float y, float clipX, float clipY, float clipW, float clipH) { }

		/// <summary>Finds the laid-out region at the point (layer coordinates).</summary>
		public bool Click(float x, float y, out RichTextClickInfo info)
		{
			info = new RichTextClickInfo();
			if (!IsEnable) return false;
			foreach (TextRegion r in mRegions)
			{
				if (r.Bounds.contains(x, y))
				{
					info.mRegion = r;
					return true;
				}
			}
			return false;
		}

		public void Dispose()
		{
			mText = new AttributedString();
			mRegions.Clear();
			mLines.Clear();
			mImages.Clear();
			mResources.Clear();
		}

		public void AddImage(string name, Image image) { mImages[name] = image; }

		public void AddResource(string name, CPJResource resource) { mResources[name] = resource; }

		/// <summary>True when text holds an emoji mark "[#n]" (n its number).</summary>
		public static bool IsEmoji(string text, out int index)
		{
			index = -1;
			if (text == null) return false;
			int start = text.IndexOf("[#", StringComparison.Ordinal);
			if (start < 0) return false;
			int end = text.IndexOf(']', start + 2);
			return end > start + 2 && int.TryParse(text.Substring(start + 2, end - start - 2), out index);
		}

		static float CharWidth(char c, float size) { return c < 0x80 ? size / 2 : size; }

		void Layout()
		{
			mRegions.Clear();
			mLines.Clear();
			mContentWidth = 0;
			mContentHeight = 0;

			List<List<TextRegion>> lines = new List<List<TextRegion>>();
			List<float> widths = new List<float>();
			List<float> heights = new List<float>();
			List<TextRegion> line = new List<TextRegion>();
			StringBuilder lineText = new StringBuilder();
			float lineWidth = 0, lineHeight = 0;
			TextRegion cur = null;

			System.Action newLine = () =>
			{
				lines.Add(line);
				widths.Add(lineWidth);
				heights.Add(lineHeight > 0 ? lineHeight : DEFAULT_FONT_SIZE);
				mLines.Add(lineText.ToString());
				line = new List<TextRegion>();
				lineText.Clear();
				lineWidth = 0;
				lineHeight = 0;
				cur = null;
			};

			foreach (AttributedString.Run run in mText.Runs)
			{
				float size = run.Attribute != null && run.Attribute.fontSize > 0 ? run.Attribute.fontSize : DEFAULT_FONT_SIZE;
				cur = null;
				foreach (char c in run.Text)
				{
					if (c == '\r') continue;
					if (c == '\n')
					{
						newLine();
						continue;
					}
					float w = CharWidth(c, size);
					if (IsMultiline && mWidth > 0 && lineWidth > 0 && lineWidth + w > mWidth)
						newLine();
					if (cur == null)
					{
						cur = new TextRegion { Text = "", Attribute = run.Attribute, Bounds = new Rectangle2D(lineWidth, 0, 0, size), Line = lines.Count };
						line.Add(cur);
						mRegions.Add(cur);
					}
					cur.Text += c;
					cur.Bounds.width += w;
					lineText.Append(c);
					lineWidth += w;
					if (size > lineHeight) lineHeight = size;
				}
			}
			if (line.Count > 0 || lineText.Length > 0)
				newLine();

			float y = 0;
			for (int i = 0; i < lines.Count; i++)
			{
				float h = FixedLineSpace > 0 ? FixedLineSpace : heights[i];
				float dx = 0;
				if (Anchor == RichTextAnchor.taCENTER) dx = (mWidth - widths[i]) / 2;
				else if (Anchor == RichTextAnchor.taRIGHT) dx = mWidth - widths[i];
				foreach (TextRegion r in lines[i])
				{
					r.Bounds.x += dx;
					r.Bounds.y = y;
					r.Bounds.height = h;
				}
				if (widths[i] > mContentWidth) mContentWidth = widths[i];
				y += h + (i < lines.Count - 1 ? LineSpace : 0);
			}
			mContentHeight = y;
		}
	}
}
