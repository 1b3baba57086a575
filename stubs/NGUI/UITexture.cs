// Stand-in for NGUI's UITexture: a widget showing a whole texture. It keeps its texture, material and
// uv rectangle; MakePixelPerfect takes the texture's size.
using UnityEngine;

public class UITexture : UIWidget
{
	Texture mTexture;
	Material mMaterial;
	Rect mRect = new Rect(0f, 0f, 1f, 1f);

	public Texture mainTexture
	{
		get { return mTexture; }
		set { mTexture = value; }
	}

	public Material material
	{
		get { return mMaterial; }
		set { mMaterial = value; }
	}

	public Rect uvRect
	{
		get { return mRect; }
		set { mRect = value; }
	}

	public void MakePixelPerfect()
	{
		Texture tex = mTexture != null ? mTexture : (mMaterial != null ? mMaterial.mainTexture : null);
		if (tex != null)
		{
			width = Mathf.RoundToInt(tex.width * mRect.width);
			height = Mathf.RoundToInt(tex.height * mRect.height);
		}
	}
}
