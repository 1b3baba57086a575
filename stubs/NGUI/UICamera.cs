// Stand-in for NGUI's UICamera, which turns touches into messages sent to the touched object (OnHover,
// OnPress, OnSelect, OnClick, OnDrag, OnDrop). There is no screen to touch: Tap and Drag play a touch on
// a given object, and Notify sends one message. Its Update reports a change of screen size to
// onScreenResize.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public delegate void OnScreenResize();

	public static OnScreenResize onScreenResize;

	static GameObject mHover;
	static GameObject mSelected;

	int mScreenWidth = -1;
	int mScreenHeight = -1;

	// The object under the finger; it gets OnHover(false) when left and OnHover(true) when entered.
	public static GameObject hoveredObject
	{
		get { return mHover; }
		set
		{
			if (mHover == value)
			{
				return;
			}
			GameObject before = mHover;
			mHover = value;
			Notify(before, "OnHover", false);
			Notify(value, "OnHover", true);
		}
	}

	// The object that has the focus (an input being typed into, for one); it gets OnSelect(false) when
	// the focus leaves and OnSelect(true) when it comes.
	public static GameObject selectedObject
	{
		get { return mSelected; }
		set
		{
			if (mSelected == value)
			{
				return;
			}
			GameObject before = mSelected;
			mSelected = value;
			Notify(before, "OnSelect", false);
			Notify(value, "OnSelect", true);
		}
	}

	// Sends the message to the object's scripts when it is active; no receiver is needed.
	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (go != null && go.activeInHierarchy)
		{
			go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
		}
	}

	// A finger touching the object and lifting off it again. False when the object takes no touch
	// (inactive, its collider or button disabled).
	public static bool Tap(GameObject go)
	{
		if (!TakesTouch(go))
		{
			return false;
		}
		hoveredObject = go;
		Notify(go, "OnPress", true);
		selectedObject = go;
		Notify(go, "OnPress", false);
		Notify(go, "OnClick", null);
		return true;
	}

	// A finger pressing the object, moving by delta and lifting over target (null for none), which then
	// gets OnDrop with the dragged object.
	public static bool Drag(GameObject go, Vector2 delta, GameObject target)
	{
		if (!TakesTouch(go))
		{
			return false;
		}
		hoveredObject = go;
		Notify(go, "OnPress", true);
		selectedObject = go;
		Notify(go, "OnDrag", delta);
		hoveredObject = target;
		Notify(go, "OnPress", false);
		if (target != null)
		{
			Notify(target, "OnDrop", go);
		}
		return true;
	}

	static bool TakesTouch(GameObject go)
	{
		if (go == null || !go.activeInHierarchy)
		{
			return false;
		}
		Collider collider = go.GetComponent<Collider>();
		if (collider != null && !collider.enabled)
		{
			return false;
		}
		UIButton button = go.GetComponent<UIButton>();
		return button == null || button.isEnabled;
	}

	void Update()
	{
		int width = Screen.width;
		int height = Screen.height;
		if (width == mScreenWidth && height == mScreenHeight)
		{
			return;
		}
		bool first = mScreenWidth < 0;
		mScreenWidth = width;
		mScreenHeight = height;
		if (!first && onScreenResize != null)
		{
			onScreenResize();
		}
	}
}
