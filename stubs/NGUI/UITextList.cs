// Stand-in for NGUI's UITextList (a scrolling log): keeps the latest paragraphs added and a scroll
// position over them. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class UITextList : MonoBehaviour
{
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
	}

	// Moves the view back (positive) or forward (negative) through the history, as a fraction of it.
	public void OnScroll(float val)
	{
		mScroll = Mathf.Clamp01(mScroll + val);
	}
}
