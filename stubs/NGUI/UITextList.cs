// Stand-in for NGUI's UITextList (a scrolling log): keeps the latest paragraphs added and a scroll
// position over them, and shows the paragraphs that fit its label (textLabel, by default the one on
// its object: height / fontSize lines, one a paragraph) there. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class UITextList : MonoBehaviour
{
	public UILabel textLabel;

	int paragraphHistory = 100;

	List<string> mParagraphs = new List<string>();
	float mScroll = 0f;

	public void Add(string text)
	{
		mParagraphs.Add(text);
		if (mParagraphs.Count > paragraphHistory)
		{
			mParagraphs.RemoveRange(0, mParagraphs.Count - paragraphHistory);
		}
		UpdateVisibleText();
	}

	// Moves the view back (positive) or forward (negative) through the history, as a fraction of it.
	public void OnScroll(float val)
	{
		mScroll = Mathf.Clamp01(mScroll + val);
		UpdateVisibleText();
	}

	// The lines that fit, ending at the newest paragraph when not scrolled back.
	void UpdateVisibleText()
	{
		if (textLabel == null)
		{
			textLabel = GetComponent<UILabel>();
		}
		if (textLabel == null)
		{
			return;
		}
		int lines = Mathf.Max(1, textLabel.height / Mathf.Max(1, textLabel.fontSize));
		int hidden = Mathf.Max(0, mParagraphs.Count - lines);
		int end = mParagraphs.Count - Mathf.RoundToInt(hidden * mScroll);
		int start = Mathf.Max(0, end - lines);
		textLabel.text = string.Join("\n", mParagraphs.GetRange(start, end - start));
	}
}
