// Stand-in for NGUI's UILabel (global namespace; not the project's CommonUI.UI.UILabel): a text widget.
// It keeps its text, font, size and effect; UpdateNGUIText hands its settings to NGUIText for measuring.
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect
	{
		None,
		Shadow,
		Outline,
	}

	string mText = "";
	UIFont mFont;
	int mFontSize = 16;
	Effect mEffectStyle = Effect.None;
	Color mEffectColor = Color.black;
	bool mEncoding = true;

	public string text
	{
		get { return mText; }
		set { mText = value ?? ""; }
	}

	public UIFont bitmapFont
	{
		get { return mFont; }
		set { mFont = value; }
	}

	public int fontSize
	{
		get { return mFontSize; }
		set { mFontSize = value; }
	}

	public Effect effectStyle
	{
		get { return mEffectStyle; }
		set { mEffectStyle = value; }
	}

	public Color effectColor
	{
		get { return mEffectColor; }
		set { mEffectColor = value; }
	}

	public bool supportEncoding
	{
		get { return mEncoding; }
		set { mEncoding = value; }
	}

	// Makes this label's size, box and encoding the ones NGUIText.WrapText and CalculatePrintedSize use.
	public void UpdateNGUIText()
	{
		NGUIText.fontSize = mFontSize;
		NGUIText.rectWidth = width;
		NGUIText.rectHeight = height;
		NGUIText.encoding = mEncoding;
	}
}
