// Stand-in for NGUI's UITweener, the base of TweenPosition, TweenAlpha and TweenScale: while enabled it
// moves its value from the start to the end over duration seconds (after delay), one frame at a time
// from Update and Time.deltaTime, then disables itself and runs onFinished.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	// The tween whose onFinished is running.
	public static UITweener current;

	public float delay = 0f;
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	float mFactor = 0f;
	float mDirection = 1f;
	bool mStarted = false;
	float mDelayLeft = 0f;
	bool mPaused = false;

	// A paused tween keeps its place until unpaused.
	public bool IsPause
	{
		get { return mPaused; }
		set { mPaused = value; }
	}

	protected abstract void OnUpdate(float factor);

	void Update()
	{
		if (mPaused)
		{
			return;
		}
		float delta = Time.deltaTime;
		if (!mStarted)
		{
			mStarted = true;
			mDelayLeft = delay;
		}
		if (mDelayLeft > 0f)
		{
			mDelayLeft -= delta;
			if (mDelayLeft > 0f)
			{
				return;
			}
			delta = -mDelayLeft;
			mDelayLeft = 0f;
		}
		mFactor += duration > 0f ? mDirection * delta / duration : mDirection;
		mFactor = Mathf.Clamp01(mFactor);
		OnUpdate(mFactor);
		if ((mDirection > 0f && mFactor >= 1f) || (mDirection < 0f && mFactor <= 0f))
		{
			enabled = false;
			UITweener before = current;
			current = this;
			EventDelegate.Execute(onFinished);
			current = before;
		}
	}

	public void Play(bool forward)
	{
		mDirection = forward ? 1f : -1f;
		enabled = true;
	}

	public void PlayForward()
	{
		Play(true);
	}

	// Plays back towards the start once it has moved forward, else forward again.
	public void Toggle()
	{
		Play(!(mDirection > 0f && mFactor > 0f));
	}

	// Back to the start of the current direction; the delay applies again.
	public void ResetToBeginning()
	{
		mStarted = false;
		mFactor = mDirection < 0f ? 1f : 0f;
		OnUpdate(mFactor);
	}
}
