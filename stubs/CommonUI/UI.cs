// Stand-in for the maker's CommonUI library (CommonUI.UI): the components built on ActionNode — UICompment (a node
// with a UILayout background, an editor name and a recursive GetUI), canvases, image boxes, buttons and toggles,
// text boxes, text inputs, gauges and scroll pans. Written from the game's callers and the Lua_CommonUI_UI_*
// bindings. Components keep what they are given (text, image, value, state) and fire their events; drawing is
// not rebuilt.
using System;
using System.Collections.Generic;
using CommonUI.Action;
using CommonUI.Display;
using CommonUI.Display.Text;
using CommonUI.Events;
using CommonUI.Gemo;
using CommonUI.Layout;
using CommonUI.Node;

namespace CommonUI.UI
{
	/// <summary>Something that finds its components by editor name.</summary>
	public interface IUIContainer
	{
		UICompment GetUI(string name);
	}

	public class UICompment : ActionNode, IUIContainer
	{
		UILayout mLayout;

		public UICompment() : this(null) { }

		public UICompment(UILayout layout) : base(string.Empty)
		{
			mLayout = layout ?? new UILayout(UILayoutStyle.Style.NULL);
		}

		/// <summary>Background: colour, image or sprite.</summary>
		public UILayout Layout
		{
			get { return mLayout; }
			set { mLayout = value ?? new UILayout(UILayoutStyle.Style.NULL); }
		}

		/// <summary>The name the layout gives the component (what GetUI looks for).</summary>
		public string EditName { get; set; }

		public int UserTag { get; set; }

		/// <summary>Text the component shows (null when it shows none); the text screen prints it.</summary>
		public virtual string DisplayText { get { return null; } }

		public virtual void SetLocation(float x, float y)
		{
			X = x;
			Y = y;
		}

		public void SetImage(Image image, Rectangle2D region = null)
		{
			mLayout.SetImage(image, mLayout.Style == UILayoutStyle.Style.NULL ? UILayoutStyle.Style.IMAGE_STYLE_BACK_4 : mLayout.Style, mLayout.ClipSize, region);
		}

		/// <summary>The first component below this one (depth first, in child order) whose EditName is name.</summary>
		public UICompment GetUI(string name)
		{
			return Find(this, name);
		}

		static UICompment Find(DisplayNode node, string name)
		{
			for (int i = 0; i < node.NumChildren; i++)
			{
				DisplayNode c = node.GetChildAt(i);
				UICompment u = c as UICompment;
				if (u != null && u.EditName == name) return u;
				UICompment found = Find(c, name);
				if (found != null) return found;
			}
			return null;
		}

		protected override void CopyFrom(DisplayNode source)
		{
			base.CopyFrom(source);
			mLayout = ((UICompment)source).mLayout.Copy();
		}

		public override void Draw(Graphics g) { }

		public override void Dispose()
		{
			base.Dispose();
		}
	}

	public class UICanvas : UICompment
	{
		public UICanvas() : base(new UILayout(UILayoutStyle.Style.NULL)) { }

		/// <summary>Area (in the parent's coordinates) the canvas's moving content is shown in; null for its bounds.</summary>
		public Rectangle2D ScrollRect { get; set; }

		public override void Visit(Graphics g)
		{
			base.Visit(g);
		}
	}

	public class UIImageBox : UICompment
	{
		/// <summary>Frames one play of a sprite animation lasts here (sprite frames are not decoded).</summary>
		public const int ANIMATE_FRAMES = 10;

		public delegate void PlayAnimationCallBack(UIImageBox sender);

		public PlayAnimationCallBack OnAnimationCallBack;
		public PlayAnimationCallBack OnAppointFrameCallBack;

		int mImg;
		string mAnimate;
		int mTimes;
		int mFrame;
		int mAppointFrame = -1;
		bool mPlaying;
		PlayAnimationCallBack mFinish;
		PlayAnimationCallBack mAppoint;

		public UIImageBox()
		{
			Enable = false;
		}

		/// <summary>Shows tile index of the image's atlas.</summary>
		public void SetImg(int index)
		{
			mImg = index;
			Layout.SetAtlasTile(index);
		}

		public bool IsPlayAnimation() { return mPlaying; }

		/// <summary>Plays animation anim times times (-1: until stopped), then calls callBack.</summary>
		public void PlayAnimate(int anim, int times, PlayAnimationCallBack callBack)
		{
			PlayAnimate(anim.ToString(), times, callBack);
		}

		public void PlayAnimate(string anim, int times, PlayAnimationCallBack callBack)
		{
			mAnimate = anim;
			mTimes = times;
			mFrame = 0;
			mAppointFrame = -1;
			mFinish = callBack;
			mAppoint = null;
			mPlaying = true;
			Layout.PlayAnimate(anim);
		}

		/// <summary>As PlayAnimate, and calls frameCallBack when frame appointFrame of a play is reached.</summary>
		public void PlayAnimate(int anim, int times, PlayAnimationCallBack callBack, int appointFrame, PlayAnimationCallBack frameCallBack)
		{
			PlayAnimate(anim, times, callBack);
			mAppointFrame = appointFrame;
			mAppoint = frameCallBack;
		}

		public void StopAnimate(bool callBack = false)
		{
			if (!mPlaying) return;
			mPlaying = false;
			Layout.StopAnimate();
			if (callBack) Finished();
		}

		void Finished()
		{
			PlayAnimationCallBack cb = mFinish;
			mFinish = null;
			if (cb != null) cb(this);
			if (OnAnimationCallBack != null) OnAnimationCallBack(this);
		}

		protected override void Update(float deltaTime)
		{
			base.Update(deltaTime);
			if (!mPlaying) return;
			mFrame++;
			Layout.Update();
			int inPlay = mFrame % ANIMATE_FRAMES;
			if (inPlay == mAppointFrame || (mAppointFrame >= ANIMATE_FRAMES && mFrame == mAppointFrame))
			{
				if (mAppoint != null) mAppoint(this);
				if (OnAppointFrameCallBack != null) OnAppointFrameCallBack(this);
			}
			if (mTimes > 0 && mFrame >= mTimes * ANIMATE_FRAMES)
			{
				mPlaying = false;
				Layout.StopAnimate();
				Finished();
			}
		}
	}

	public enum TextSizeEnum
	{
		DEFAULT = 0,
	}

	/// <summary>A button with a text.</summary>
	public class UITextButton : UICompment
	{
		string mText = "";
		Rectangle2D mButtonBounds;

		public UITextButton() { }

		/// <summary>Scale the button is drawn at while pressed.</summary>
		public float TouchScale { get; set; }

		public TextSizeEnum ButtonTextSize { get; private set; }

		public void SetButtonTextSize(TextSizeEnum size) { ButtonTextSize = size; }

		public UILayout PressedLayout { get; private set; }
		public UILayout DisabledLayout { get; private set; }
		public UILayout SelectedLayout { get; private set; }

		/// <summary>Layouts for the normal, pressed, disabled and selected looks (null keeps the current one).</summary>
		public void SetButtonLayout(UILayout normal, UILayout pressed, UILayout disabled, UILayout selected)
		{
			if (normal != null) Layout = normal;
			if (pressed != null) PressedLayout = pressed;
			if (disabled != null) DisabledLayout = disabled;
			if (selected != null) SelectedLayout = selected;
		}

		/// <summary>Area (in the button's coordinates) that takes touches, instead of its bounds.</summary>
		public void SetButtonBounds(Rectangle2D bounds) { mButtonBounds = bounds; }

		internal override bool HitsLocal(float x, float y)
		{
			return mButtonBounds != null ? mButtonBounds.contains(x, y) : base.HitsLocal(x, y);
		}

		/// <summary>The button part that tracks the touch.</summary>
		public UITextButton GetBaseButton() { return this; }

		public string Text
		{
			get { return mText; }
			set { mText = value ?? ""; }
		}

		public void SetButtonText(string text) { Text = text; }

		/// <summary>A touch is on the button now.</summary>
		public bool IsTouching { get; set; }

		public uint FontColor { get; set; }

		public override string DisplayText { get { return mText; } }

		public override void TouchBegin(MFTouch touch)
		{
			IsTouching = true;
			base.TouchBegin(touch);
		}

		public override void TouchEnd(MFTouch touch)
		{
			IsTouching = false;
			base.TouchEnd(touch);
		}

		public override void TouchOut(MFTouch touch)
		{
			IsTouching = false;
			base.TouchOut(touch);
		}
	}

	/// <summary>A button that keeps a selected state; a touch flips it before OnTouchBegin runs.</summary>
	public class UIToggleButton : UITextButton
	{
		public UIToggleButton() { }

		public bool IsSelect { get; set; }

		public override void TouchBegin(MFTouch touch)
		{
			IsSelect = !IsSelect;
			base.TouchBegin(touch);
		}
	}

	/// <summary>Plain text.</summary>
	public class UITextBox : UICompment
	{
		string mText = "";

		public UITextBox()
		{
			Enable = false;
		}

		public string Text
		{
			get { return mText; }
			set { mText = value ?? ""; }
		}

		public override string DisplayText { get { return mText; } }

		public uint TextColor { get; private set; }
		public int FontSize { get; private set; }
		public int BorderTimes { get; private set; }
		public uint BorderColor { get; private set; }
		public Size2D ExceptSize { get; private set; }

		public void SetTextColor(uint color) { TextColor = color; }
		public void SetFontSize(int size) { FontSize = size; }
		public void SetBorderTimes(int times) { BorderTimes = times; }
		public void SetBorderColor(uint color) { BorderColor = color; }

		/// <summary>Size the text is laid out in.</summary>
		public void SetExceptSize(Size2D size) { ExceptSize = size; }
	}

	/// <summary>Rich (HTML) text, laid out by its RichTextLayer; the text is kept as text.</summary>
	public class UITextBoxHtml : UICompment
	{
		RichTextLayer mLayer;

		public UITextBoxHtml()
		{
			Enable = false;
			mLayer = new RichTextLayer(0, RichTextAnchor.taLEFT);
		}

		public RichTextLayer RichTextLayer { get { return mLayer; } }

		protected override void CopyFrom(DisplayNode source)
		{
			base.CopyFrom(source);
			RichTextLayer s = ((UITextBoxHtml)source).mLayer;
			mLayer = new RichTextLayer(s.Width, s.Anchor);
			mLayer.SetString(s.GetAttributedString());
		}

		public override string DisplayText { get { return mLayer.GetText(); } }

		public override void setSize(float w, float h)
		{
			base.setSize(w, h);
			mLayer.SetWidth(w);
		}

		public override void Dispose()
		{
			mLayer.Dispose();
			base.Dispose();
		}
	}

	public class UIGauge : UICompment
	{
		public enum GAUGE_TYPE
		{
			NORMAL = 0,
		}

		public enum GAUGE_ORIENTATION
		{
			HORIZONTAL = 0,
			VERTICAL = 1,
		}

		float mPercent;
		string mText = "";
		UILayout mPTLayer;

		public UIGauge()
		{
			Enable = false;
			ShowText = true;
		}

		public GAUGE_TYPE GaugeType { get; set; }
		public GAUGE_ORIENTATION Orientation { get; set; }

		/// <summary>Filled part, 0..1.</summary>
		public float Percent
		{
			get { return mPercent; }
			set { mPercent = value; }
		}

		public bool ShowPercent { get; set; }

		public bool ShowText { get; set; }

		public string Text
		{
			get { return mText; }
			set { mText = value ?? ""; }
		}

		public override string DisplayText
		{
			get
			{
				if (ShowPercent) return ((int)(mPercent * 100)) + "%";
				return ShowText ? mText : null;
			}
		}

		/// <summary>The layout of the filled part.</summary>
		public void SetPTLayer(UILayout layout) { mPTLayer = layout; }

		public void InitTextField(string text, int fontSize, FontStyle style)
		{
			Text = text;
			FontSize = fontSize;
		}

		public Anchor TextAnchor { get; private set; }
		public uint TextColor { get; private set; }
		public int FontSize { get; private set; }

		public void SetTextAnchor(Anchor anchor) { TextAnchor = anchor; }
		public void SetTextColor(uint color) { TextColor = color; }
		public void SetFontSize(int size) { FontSize = size; }

		public override void setSize(float w, float h) { base.setSize(w, h); }

		public override void Draw(Graphics g) { }
	}

	public class UITextInput : UICompment
	{
		public enum KeyBoardType
		{
			Default = 0,
			ASCIICapable = 1,
			NumbersAndPunctuation = 2,
			Url = 3,
			NumberPad = 4,
			PhonePad = 5,
			NamePhonePad = 6,
			EmailAddress = 7,
			DecimalPad = 8,
			Twitter = 9,
		}

		/// <summary>The character to put in when c is typed after text, or '\0' to refuse it.</summary>
		public delegate char Validator(string text, char c);

		public delegate void InputFinishCallBack(UITextInput sender);

		public Validator OnValidator;
		public InputFinishCallBack OnInputFinishCallBack;

		string mText = "";

		public UITextInput() { }

		public string Text
		{
			get { return mText; }
			set { mText = value ?? ""; }
		}

		public bool TextAsPassWord { get; set; }

		/// <summary>Longest text kept (0 or less: no limit).</summary>
		public int MaxLength { get; set; }

		public KeyBoardType InputType { get; set; }
		public bool MutlipleLine { get; set; }

		/// <summary>The keyboard is up for this input (a click opens it; finishing the input closes it).</summary>
		public bool IsEditing { get; private set; }

		public override string DisplayText { get { return TextAsPassWord ? new string('*', mText.Length) : mText; } }

		public int TextSize { get; private set; }
		public Anchor TextAnchor { get; private set; }
		public Size2D ExpectSize { get; private set; }
		public uint FontColor { get; private set; }

		public void SetTextSize(int size) { TextSize = size; }
		public void SetTextAnchor(Anchor anchor) { TextAnchor = anchor; }
		public void SetExpectSize(Size2D size) { ExpectSize = size; }
		public void SetFontColor(uint color) { FontColor = color; }
		public void SetBorderTimes(int times, uint color) { }
		public void ShowText(bool show) { }
		public void FadeTextField(bool fade) { }
		public void SetAlphaFadeFrameFrequency(uint frequency) { }

		public override void TouchClick(MFTouch touch)
		{
			IsEditing = true;
			base.TouchClick(touch);
		}

		public override void TouchOut(MFTouch touch)
		{
			base.TouchOut(touch);
		}

		/// <summary>Runs the validator for c typed after text: OnValidator's answer, or c when there is none.</summary>
		public char DoValidator(string text, char c)
		{
			return OnValidator != null ? OnValidator(text, c) : c;
		}

		/// <summary>
		/// Input typed on the keyboard has finished: each character goes through the validator and MaxLength, the
		/// result becomes Text and OnInputFinishCallBack runs.
		/// </summary>
		public void SetInputFinish(string text)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach (char c in text ?? "")
			{
				if (MaxLength > 0 && sb.Length >= MaxLength) break;
				if (!MutlipleLine && (c == '\n' || c == '\r')) continue;
				char r = DoValidator(sb.ToString(), c);
				if (r != '\0') sb.Append(r);
			}
			mText = sb.ToString();
			IsEditing = false;
			if (OnInputFinishCallBack != null) OnInputFinishCallBack(this);
		}
	}
}
