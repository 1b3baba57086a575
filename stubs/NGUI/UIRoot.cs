// Stand-in for NGUI's UIRoot (global namespace; not the project's CommonUI.UI.UIRoot): the top of the
// NGUI tree, laid out for a screen manualHeight virtual pixels high.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
	public int manualHeight = 720;

	// Virtual pixels per screen pixel.
	public float pixelSizeAdjustment
	{
		get
		{
			int screenHeight = Screen.height;
			return screenHeight > 0 ? (float)manualHeight / screenHeight : 1f;
		}
	}
}
