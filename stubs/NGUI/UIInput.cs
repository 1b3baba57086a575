// Stand-in for NGUI's UIInput (a text field): it keeps its text, and is selected while it is
// UICamera.selectedObject.
using UnityEngine;

public class UIInput : MonoBehaviour
{
	string mValue = "";

	public string value
	{
		get { return mValue; }
		set { mValue = value ?? ""; }
	}

	public bool isSelected
	{
		get { return UICamera.selectedObject == gameObject; }
		set
		{
			if (value)
			{
				UICamera.selectedObject = gameObject;
			}
			else if (UICamera.selectedObject == gameObject)
			{
				UICamera.selectedObject = null;
			}
		}
	}
}
