/*
 * Draws an icon at the pointer position, for example as a drag-and-drop ghost carrying userData,
 * and can replay click tweens whenever the pointer is pressed. Start caches the transform and the
 * sprite and texture the icons were set up with, so it must run before setup or Update use them.
 * setup records the currently hovered object, stores the icon, data and callback, and positions
 * the icon at once. Update moves the icon each frame and latches a release into mouseOrTouchUp.
 * FixedUpdate consumes that latch: it fires emptyDropCB when the hovered object differs from the
 * one recorded at setup, then clear restores the defaults.
 */
using UnityEngine;

[AddComponentMenu("NGUIExtra/Cursor")]
public class NGUIExtraCursor : MonoBehaviour
{
	public delegate void EmptyDropCallback(object userData);

	public UISprite sprIcon;
	public UITexture texIcon;
	public GameObject goClicker = null;

	/// <summary>
	/// The atlas, sprite name and texture fields hold the defaults captured in Start, and clear
	/// restores them.
	/// </summary>
	private Transform	tr;
	private UIAtlas		atlas;
	private string		spriteName;
	private Texture		mainTexture;
	private object		userData;
	private bool		isDragAndDrop;

	private EmptyDropCallback	emptyDropCB;
	private bool				mouseOrTouchUp = false;
	private GameObject			lastHoveredObject = null;

	private UITweener[]			tweenClickerArray = null;
	private bool				isDrawClicker = false;

	public object UserData {
		get { return userData; }
	}

	public UISprite getSprite()
	{
		return sprIcon;
	}

	/// <summary>
	/// The texture setup nulls the sprite atlas and name, so both must be reapplied afterwards;
	/// userData, isDragAndDrop and emptyDropCB go back to null, true and null.
	/// </summary>
	public void clear()
	{
		setup(atlas, spriteName);
		setup(mainTexture);
		sprIcon.atlas = atlas;
		sprIcon.spriteName = spriteName;
	}

	public void setup(UIAtlas atlas, string spriteName, object userData = null, bool isDragAndDrop = true, EmptyDropCallback emptyDropCB = null)
	{
		// Recorded so FixedUpdate can tell whether the release happened over a different object
		// than the one under the pointer at setup.
		lastHoveredObject = UICamera.hoveredObject;

		sprIcon.atlas = atlas;
		sprIcon.spriteName = spriteName;
		// The sprite stays visible only with a non-null atlas; the texture is cleared just below
		// so that the sprite is the only icon shown.
		sprIcon.enabled = sprIcon.atlas != null;
		sprIcon.MakePixelPerfect();
		texIcon.mainTexture = null;
		this.userData = userData;
		this.isDragAndDrop = isDragAndDrop;
		this.emptyDropCB = emptyDropCB;
		// Positions the icon at the pointer in the same frame instead of waiting for the next
		// Update.
		Update();
	}

	public void setup(Texture tex, object userData = null, bool isDragAndDrop = true, EmptyDropCallback emptyDropCB = null)
	{
		lastHoveredObject = UICamera.hoveredObject;

		sprIcon.atlas = null;
		sprIcon.spriteName = string.Empty;

		texIcon.mainTexture = tex;
		texIcon.enabled = texIcon.mainTexture != null;
		texIcon.MakePixelPerfect();
		this.userData = userData;
		this.isDragAndDrop = isDragAndDrop;
		this.emptyDropCB = emptyDropCB;
		Update();
	}

	void Start()
	{
		tr = transform;
		if (sprIcon != null)
		{
			atlas = sprIcon.atlas;
			spriteName = sprIcon.spriteName;
		}

		if (texIcon != null)
		{
			mainTexture = texIcon.mainTexture;
		}

		userData = null;

		// Click tweens are collected once here, so tweens added to goClicker later are not played.
		if (goClicker != null) tweenClickerArray = goClicker.GetComponents<UITweener>();
	}

	void Update()
	{
		// A press is only detected when a clicker object exists; any touch that began this frame,
		// or any of the three mouse buttons, schedules the click effect.
		if (goClicker != null)
		{
			bool anyTouchDown = false;
			int tmp; for (tmp = 0; tmp < Input.touchCount; ++tmp)
			{
				Touch finger = Input.GetTouch(tmp);
				if (finger.phase == TouchPhase.Began) 
				{
					anyTouchDown = true;
					break;
				}
				
			}
			
			if (anyTouchDown || Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1) || Input.GetMouseButtonDown(2)) isDrawClicker = true;
		}
		// Pointer tracking runs while an icon is set or a click effect is pending.
		if (sprIcon.atlas != null || texIcon.mainTexture != null || isDrawClicker)
		{
			Vector3 pos = Input.mousePosition;
			if (Util.UICamera != null)
			{
				// The pixel position is normalised to 0 to 1 viewport space; for example, (960,
				// 540) on a 1920x1080 screen becomes (0.5, 0.5), the camera centre.
				pos.x = Mathf.Clamp01(pos.x / Screen.width);
				pos.y = Mathf.Clamp01(pos.y / Screen.height);
				tr.position = Util.UICamera.camera.ViewportToWorldPoint(pos);
			}
			else
			{
				// Without a UI camera, the position is placed relative to the screen centre: (960,
				// 540) on 1920x1080 gives local (0, 0, -50).
				pos.x -= Screen.width * 0.5f;
				pos.y -= Screen.height * 0.5f;
				tr.localPosition = new Vector3(pos.x, pos.y, -50f);
			}

			if (isDragAndDrop)
			{
				bool anyTouchUp = false;
				int tmp; for (tmp = 0; tmp < Input.touchCount; ++tmp)
				{
					Touch finger = Input.GetTouch(tmp);
					if (finger.phase == TouchPhase.Ended) 
					{
						anyTouchUp = true;
						break;
					}
					
				}
				
				// Once latched, the flag stays set until FixedUpdate handles it, so a release
				// between fixed steps is not lost.
				if (anyTouchUp || Input.GetMouseButtonUp(0) || Input.GetMouseButtonUp(1) || Input.GetMouseButtonUp(2))
				{
					mouseOrTouchUp = true;
				}
			}

			if (isDrawClicker && tweenClickerArray != null)
			{
				// Each tween restarts from its beginning so that repeated clicks replay the full
				// effect.
				for (int tmp = 0, icount = tweenClickerArray.Length; tmp < icount; ++tmp)
				{
					tweenClickerArray[tmp].ResetToBeginning();
					tweenClickerArray[tmp].Play(true);
				}

				isDrawClicker = false;
			}
		}
	}

	void FixedUpdate()
	{
		if (sprIcon.atlas != null || texIcon.mainTexture != null)
		{
			if (isDragAndDrop && mouseOrTouchUp)
			{
				// The empty-drop callback fires only when the hovered object changed since setup;
				// a release over the original object just clears the icon.
				if (emptyDropCB != null && lastHoveredObject != UICamera.hoveredObject)
				{
					emptyDropCB(userData);
				}
				clear();
				mouseOrTouchUp = false;
			}
		}
	}
}
