// Stand-in for NGUI's UISprite: a widget showing one sprite of an atlas. It keeps its atlas, sprite name
// and fill amount; MakePixelPerfect takes the sprite's own size from the atlas.
using UnityEngine;

public class UISprite : UIWidget
{
	UIAtlas mAtlas;
	string mSpriteName = "";
	float mFillAmount = 1f;

	public UIAtlas atlas
	{
		get { return mAtlas; }
		set { mAtlas = value; }
	}

	public string spriteName
	{
		get { return mSpriteName; }
		set { mSpriteName = value ?? ""; }
	}

	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = Mathf.Clamp01(value); }
	}

	public void MakePixelPerfect()
	{
		UISpriteData sprite = mAtlas != null ? mAtlas.GetSprite(mSpriteName) : null;
		if (sprite != null)
		{
			width = sprite.width;
			height = sprite.height;
		}
	}
}
