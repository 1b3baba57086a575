// Stand-in for NGUI's UIAtlas (a sprite sheet) and the UISpriteData entries it holds: name and size of
// each sprite. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class UISpriteData
{
	public string name = "";
	public int width;
	public int height;
}

public class UIAtlas : MonoBehaviour
{
	List<UISpriteData> mSprites = new List<UISpriteData>();

	internal List<UISpriteData> spriteList
	{
		get { return mSprites; }
	}

	// The sprite of that name, or null when the atlas holds none.
	public UISpriteData GetSprite(string name)
	{
		if (string.IsNullOrEmpty(name))
		{
			return null;
		}
		for (int i = 0; i < mSprites.Count; ++i)
		{
			if (mSprites[i] != null && mSprites[i].name == name)
			{
				return mSprites[i];
			}
		}
		return null;
	}
}
