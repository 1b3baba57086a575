// Stand-in for NGUI's UISpriteAnimation: steps the UISprite on its object through the atlas sprites
// whose names start with namePrefix (in name order), framesPerSecond of them a second.
using System.Collections.Generic;
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
	string mPrefix = "";
	int mFPS = 30;
	float mDelta = 0f;
	int mIndex = 0;

	public string namePrefix
	{
		get { return mPrefix; }
		set
		{
			if (mPrefix != value)
			{
				mPrefix = value ?? "";
				mIndex = 0;
			}
		}
	}

	public int framesPerSecond
	{
		get { return mFPS; }
		set { mFPS = value; }
	}

	void Update()
	{
		UISprite sprite = GetComponent<UISprite>();
		if (sprite == null || sprite.atlas == null || mFPS <= 0)
		{
			return;
		}
		List<string> frames = new List<string>();
		foreach (UISpriteData data in sprite.atlas.spriteList)
		{
			if (data != null && data.name.StartsWith(mPrefix))
			{
				frames.Add(data.name);
			}
		}
		if (frames.Count < 2)
		{
			return;
		}
		frames.Sort(string.CompareOrdinal);
		mDelta += Time.deltaTime;
		float rate = 1f / mFPS;
		while (mDelta >= rate)
		{
			mDelta -= rate;
			mIndex = (mIndex + 1) % frames.Count;
		}
		sprite.spriteName = frames[mIndex % frames.Count];
	}
}
