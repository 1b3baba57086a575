/*
 * Exposes fonts, text assets and a size and style as Inspector fields.
 */
using UnityEngine;

public class NGUIExtraFontPreBuilder : MonoBehaviour
{
	public Font[] fonts;
	public TextAsset[] textSmall;
	public int sizeSmall = 18;
	public FontStyle styleSmall = FontStyle.Bold;

	void Awake()
	{
	}
}
