// Stand-in for NGUI's UIFont, a bitmap font asset. It only keeps the size its glyphs were made at.
using UnityEngine;

public class UIFont : MonoBehaviour
{
	int mSize = 16;

	public int defaultSize
	{
		get { return mSize; }
	}
}
