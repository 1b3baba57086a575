// Stand-in for NGUI's UIProgressBar and the UISlider and UIScrollBar built on it: a value from 0 to 1
// that runs onChange when it changes. Nothing is drawn; the bar keeps its fill direction, foreground
// widget and alpha.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	public enum FillDirection
	{
		LeftToRight,
		RightToLeft,
		BottomToTop,
		TopToBottom,
	}

	// The bar whose onChange is running.
	public static UIProgressBar current;

	public List<EventDelegate> onChange = new List<EventDelegate>();

	float mValue = 1f;
	FillDirection mFill = FillDirection.LeftToRight;
	[SerializeField] UIWidget mFG;
	float mAlpha = 1f;

	public float value
	{
		get { return mValue; }
		set
		{
			float v = Mathf.Clamp01(value);
			if (mValue == v)
			{
				return;
			}
			mValue = v;
			UIProgressBar before = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = before;
		}
	}

	public FillDirection fillDirection
	{
		get { return mFill; }
		set { mFill = value; }
	}

	public UIWidget foregroundWidget
	{
		get { return mFG; }
		set { mFG = value; }
	}

	public float alpha
	{
		get { return mAlpha; }
		set
		{
			mAlpha = value;
			if (mFG != null)
			{
				mFG.alpha = value;
			}
		}
	}
}

public class UISlider : UIProgressBar
{
}

public class UIScrollBar : UISlider
{
}
