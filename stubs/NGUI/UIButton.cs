// Stand-in for NGUI's UIButton: only whether the button takes input. A disabled button's object gets
// no press or click from UICamera.
using UnityEngine;

public class UIButton : MonoBehaviour
{
	bool mEnabled = true;

	public bool isEnabled
	{
		get { return mEnabled; }
		set { mEnabled = value; }
	}
}
