// Stand-in for the maker's CommonUI library (CommonUI.Editor.UI): the components a layout file is built from
// (UERoot, UECanvas, UEImageBox, UELabel, UETextButton, UEToggleButton, UETextBox, UETextBoxHtml, UETextInput,
// UEGauge, UEScrollPan). UERoot and UELabel derive from UICompment (the game's own CommonUI.UI.UIRoot/UILabel
// are in its assembly, which this library cannot build on). Each reads itself from its layout element in onRead (format: see Editor.cs); the game
// derives its own kinds from them (UECanvasEx, UEImageBoxEx, UEScrollPanEx …).
using System.Xml;
using CommonUI.Display;
using CommonUI.Display.Text;
using CommonUI.Gemo;
using CommonUI.UI;

namespace CommonUI.Editor.UI
{
	/// <summary>A component that can rotate and scale around an anchor point (used by the rotate/scale/shake actions).</summary>
	public interface IRotateable
	{
		Point2D AnchorPoint { get; set; }
		void SetAnchorPoint(float x, float y);
		void SetScaleX(float value);
		void SetScaleY(float value);
		void SetRotate(float value);
		float GetScaleX();
		float GetScaleY();
		float GetRotate();
	}

	public class UERoot : UICompment, IEditorElement
	{
		public UERoot() { }

		public void onRead(UIEditor editor, XmlNode node, UIEditorLoader loader)
		{
			UIEditorLoader.ReadCommon(this, editor, node, loader);
		}
	}

	public class UECanvas : UICanvas, IEditorElement
	{
		public UECanvas() { }

		public void onRead(UIEditor editor, XmlNode node, UIEditorLoader loader)
		{
			UIEditorLoader.ReadCommon(this, editor, node, loader);
		}

		public override void Dispose() { base.Dispose(); }
	}

	public class UEImageBox : UIImageBox, IEditorElement
	{
		public UEImageBox() { }

		public void onRead(UIEditor editor, XmlNode node, UIEditorLoader loader)
		{
			UIEditorLoader.ReadCommon(this, editor, node, loader);
		}

		public override void Dispose() { base.Dispose(); }
	}

	public class UELabel : UICompment, IEditorElement
	{
		string mText = "";

		public UELabel() { Enable = false; }

		public string Text
		{
			get { return mText; }
			set { mText = value ?? ""; }
		}

		public uint FontColor { get; set; }

		public override string DisplayText { get { return mText; } }

		public void SetTextColor(uint color) { FontColor = color; }

		public int FontSize { get; private set; }
		public Anchor TextAnchor { get; private set; }
		public int BorderTimes { get; private set; }
		public uint BorderColor { get; private set; }

		public void SetFontSize(int size) { FontSize = size; }
		public void SetTextAnchor(Anchor anchor) { TextAnchor = anchor; }
		public void SetBorderTimes(int times) { BorderTimes = times; }
		public void SetBorderColor(uint color) { BorderColor = color; }

		public void onRead(UIEditor editor, XmlNode node, UIEditorLoader loader)
		{
			UIEditorLoader.ReadCommon(this, editor, node, loader);
			string text = UIEditorLoader.Text(node);
			if (text != null) Text = text;
		}
	}

	public class UETextButton : UITextButton, IEditorElement
	{
		public UETextButton() { }

		public void onRead(UIEditor editor, XmlNode node, UIEditorLoader loader)
		{
			UIEditorLoader.ReadCommon(this, editor, node, loader);
			string text = UIEditorLoader.Text(node);
			if (text != null) Text = text;
		}

		public override void Dispose() { base.Dispose(); }
	}

	public class UEToggleButton : UIToggleButton, IEditorElement
	{
		public UEToggleButton() { }

		public void onRead(UIEditor editor, XmlNode node, UIEditorLoader loader)
		{
			UIEditorLoader.ReadCommon(this, editor, node, loader);
			string text = UIEditorLoader.Text(node);
			if (text != null) Text = text;
		}
	}

	public class UETextBox : UITextBox, IEditorElement
	{
		public UETextBox() { }

		public void onRead(UIEditor editor, XmlNode node, UIEditorLoader loader)
		{
			UIEditorLoader.ReadCommon(this, editor, node, loader);
			string text = UIEditorLoader.Text(node);
			if (text != null) Text = text;
		}

		public override void Dispose() { base.Dispose(); }
	}

	public class UETextBoxHtml : UITextBoxHtml, IEditorElement
	{
		public UETextBoxHtml() { }

		public void onRead(UIEditor editor, XmlNode node, UIEditorLoader loader)
		{
			UIEditorLoader.ReadCommon(this, editor, node, loader);
			string text = UIEditorLoader.Text(node);
			if (text != null) RichTextLayer.SetString(UIFactory.Instance.DecodeMarkup(text));
		}

		public override void Dispose() { base.Dispose(); }
	}

	public class UETextInput : UITextInput, IEditorElement
	{
		public UETextInput() { }

		public void onRead(UIEditor editor, XmlNode node, UIEditorLoader loader)
		{
			UIEditorLoader.ReadCommon(this, editor, node, loader);
			string text = UIEditorLoader.Text(node);
			if (text != null) Text = text;
		}

		public override void Dispose() { base.Dispose(); }
	}

	public class UEGauge : UIGauge, IEditorElement
	{
		public UEGauge() { }

		public void onRead(UIEditor editor, XmlNode node, UIEditorLoader loader)
		{
			UIEditorLoader.ReadCommon(this, editor, node, loader);
			string text = UIEditorLoader.Text(node);
			if (text != null) Text = text;
		}

		public override void Dispose() { base.Dispose(); }
	}

	public class UEScrollPan : UIScrollPan, IEditorElement
	{
		public UEScrollPan() { }

		public void onRead(UIEditor editor, XmlNode node, UIEditorLoader loader)
		{
			UIEditorLoader.ReadCommon(this, editor, node, loader);
		}

		public override void Dispose() { base.Dispose(); }
	}
}
