/*
 * Drives an icon-style button built from named children. initialize finds children by exact name,
 * hides most of them and records a show flag for each. The public show and set methods change a
 * part's sprite, text or color and update its flag. onVisible reapplies every flag when the button
 * becomes visible again, so the flags, not the current active states, decide what reappears. Each
 * method does nothing for a part whose child was not found.
 */
using UnityEngine;
using System;

[AddComponentMenu("NGUIExtra/IconButton")]
public class NGUIExtraIconButton : NGUIExtraButton {
	
	public bool isCountBackgroundShow() {return isCountBGShow;}
	public bool IsIconShow() {return isIconShow;}
	public UISprite getIconSprite() {return sprIcon;}
	public UISprite getBGSprite() {return sprBG;}
	public UILabel getCountLabel () {return labCount;}
	public UISprite getOverSprite () { return sprOver; }
	public UISprite getFrameSprite () { return sprFrame; }

	/// <summary>
	/// setCount and setText write to the same label, so whichever is called last wins.
	/// </summary>
	public void setCount(int count) {
		if(labCount != null) {
			labCount.text = count.ToString ();
		}
	}

	public void setText(string txt) {
		if(labCount != null) {
			labCount.text = txt;
		}
	}
	
	public void setTextColor(Color color) {
		if (labCount != null)
		{
			labCount.color = color;
		}
	}
	
	/// <summary>
	/// The flag changes only when the label exists, so a missing "Passive" child leaves it false.
	/// </summary>
	public void showPassive(bool show)
	{
		if (labPassive != null)
		{
			labPassive.gameObject.SetActive(show);
			isPassiveShow = show;
		}
	}
	
	public void showEquipmentTag(bool show)
	{
		if(sprEquipmentTag != null)
		{
			sprEquipmentTag.gameObject.SetActive(show);
			isEquipmentTagShow = show;
		}
	}

	/// <summary>
	/// spriteName is a prefix: for "glow" the frame sprite first shows "glow001", and the animation
	/// plays sprites named with that prefix at framesPerSecond. Passing neither atlas nor
	/// spriteName only toggles visibility and keeps the current art. The whole call depends on the
	/// "FrameAnim" child having been found as an animation.
	/// </summary>
	public void showFrame (bool show = true, UIAtlas atlas = null, string spriteName = null, int framesPerSecond = 12) {
		if(sprAniFrame != null) 
		{
			if(atlas != null || spriteName != null)
			{
				if(atlas != null) {
					sprFrame.atlas = atlas;
				}
				if(spriteName != null) {
					sprFrame.spriteName = spriteName + "001";
					sprAniFrame.namePrefix = spriteName;
					sprAniFrame.framesPerSecond = framesPerSecond;
				}
			}
			sprAniFrame.gameObject.SetActive (show);
			isFrameShow = show;
		}
	}

	/// <summary>
	/// Works like showFrame, but for the "OverAnim" child.
	/// </summary>
	public void showOver (bool show = true, UIAtlas atlas = null, string spriteName = null, int framesPerSecond = 12) {
		if(sprAniOver != null) 
		{
			if(atlas != null || spriteName != null)
			{
				if(atlas != null) {
					sprOver.atlas = atlas;
				}
				if(spriteName != null) {
					sprOver.spriteName = spriteName + "001";
					sprAniOver.namePrefix = spriteName;
					sprAniOver.framesPerSecond = framesPerSecond;
				}
			}
			sprAniOver.gameObject.SetActive (show);
			isOverShow = show;
		}
	}

	public void showText (bool show = true) {
		if(labCount != null) {
			labCount.gameObject.SetActive (show);
			isCountShow = show;

			if(show == true) {
				// Counter-scales the count anchor so the count keeps unit size: a button with x
				// scale 2 gives CountPoint a scale of 0.5 on every axis. Only the x scale is used.
				var xScale = this.transform.localScale.x;
				if (countPoint != null)
					countPoint.transform.localScale = Vector3.one / xScale;
			}
		}
	}
	
	public void showCountBackground (bool show = true, UIAtlas atlas = null, string spriteName = null) {
		if(countBG != null) {
			// The art changes only when both atlas and spriteName are given; passing just one of
			// them only toggles visibility.
			if(atlas != null && spriteName != null) {
				countBG.atlas = atlas;
				if(spriteName != null) {
					countBG.spriteName = spriteName;
				}
			}
			countBG.gameObject.SetActive (show);
			isCountBGShow = show;
		}
	}
	
	public void showCountBackgroundFX (bool show = true, UIAtlas atlas = null, string spriteName = null) {
		if(countBGFX != null) {
			if(atlas != null && spriteName != null) {
				countBGFX.atlas = atlas;
				if(spriteName != null) {
					countBGFX.spriteName = spriteName;
				}
			}
			countBGFX.gameObject.SetActive (show);
			isCountBGFXShow = show;
		}
	}

	public void showBackground (bool show = true, UIAtlas atlas = null, string spriteName = null) {
		if(sprBG != null) {
			if(atlas != null && spriteName != null) {
				sprBG.atlas = atlas;
				if(spriteName != null) {
					sprBG.spriteName = spriteName;
				}
			}
			sprBG.gameObject.SetActive (show);
			isBGShow = show;
		}
	}
	
	public void showBackgroundFX (bool show = true, UIAtlas atlas = null, string spriteName = null) {
		if(sprBGFX != null) {
			if(atlas != null && spriteName != null) {
				sprBGFX.atlas = atlas;
				if(spriteName != null) {
					sprBGFX.spriteName = spriteName;
				}
			}
			sprBGFX.gameObject.SetActive (show);
			isBGFXShow = show;
		}
	}

	/// <summary>
	/// A null atlas or sprite name hides the icon. Because initialize hides the icon, this method
	/// is the only way to show it.
	/// </summary>
	public void setIcon(UIAtlas atlas, string spriteName) {
		if(sprIcon != null) {
			if(atlas != null && spriteName != null) {
				sprIcon.atlas = atlas;
				sprIcon.spriteName = spriteName;
				sprIcon.gameObject.SetActive (true);
				isIconShow = true;
			}
			else {
				sprIcon.gameObject.SetActive (false);
				isIconShow = false;
			}
		}
	}

	public void setFrameColor(Color color) {
		if(sprFrame != null) {
			sprFrame.color = color;
		}
	}

	public void setOverColor(Color color) {
		if(sprOver != null) {
			sprOver.color = color;
		}
	}

	public void setBGColor(Color color) {
		if(sprBG != null) {
			sprBG.color = color;
		}
	}

	/// <summary>
	/// Runs base.initialize first, then looks up each part. Every part except Background starts
	/// hidden with its flag false; Background keeps its current state and its flag is set true.
	/// </summary>
	protected override void initialize() {

		base.initialize ();

		countPoint = Util.getChildBone (transform, "CountPoint", Util.MatchPattern.Whole);

		Transform child = Util.getChildBone (transform, "Count", Util.MatchPattern.Whole);
		if(child != null) {
			labCount = child.GetComponent<UILabel>();
		}
		// Clears the count so that no old text appears when showText is called later.
		if(labCount != null) {
			labCount.text = String.Empty;
			labCount.gameObject.SetActive(false);
			isCountShow = false;
		}

		child = Util.getChildBone (transform, "FrameAnim", Util.MatchPattern.Whole);
		if(child != null) {
			sprAniFrame = child.GetComponent<UISpriteAnimation> ();
		}
		if(sprAniFrame != null) {
			sprAniFrame.gameObject.SetActive (false);
			isFrameShow = false;
		}
		
		child = Util.getChildBone (transform, "OverAnim", Util.MatchPattern.Whole);
		if(child != null) {
			sprAniOver = child.GetComponent<UISpriteAnimation> ();
		}
		if(sprAniOver != null) {
			sprAniOver.gameObject.SetActive (false);
			isOverShow = false;
		}

		child = Util.getChildBone (transform, "Icon", Util.MatchPattern.Whole);
		if(child != null) {
			sprIcon = child.GetComponent<UISprite>();
		}
		if(sprIcon != null) {
			sprIcon.gameObject.SetActive(false);
			isIconShow = false;
		}

		child = Util.getChildBone (transform, "EquipmentTag", Util.MatchPattern.Whole);
		if(child != null) {
			sprEquipmentTag = child.GetComponent<UISprite>();
		}
		if(sprEquipmentTag != null) {
			sprEquipmentTag.gameObject.SetActive(false);
			isEquipmentTagShow = false;
		}
		// sprFrame and sprAniFrame come from the same "FrameAnim" child, so showFrame's art
		// changes and the animation act on one object. In the same way, sprOver and sprAniOver
		// both come from "OverAnim".
		child = Util.getChildBone (transform, "FrameAnim", Util.MatchPattern.Whole);
		if(child != null) {
			sprFrame = child.GetComponent<UISprite> ();
		}
		
		child = Util.getChildBone (transform, "OverAnim", Util.MatchPattern.Whole);
		if(child != null) {
			sprOver = child.GetComponent<UISprite> ();
		}

		child = Util.getChildBone (transform, "Background", Util.MatchPattern.Whole);
		if(child != null) {
			sprBG = child.GetComponent<UISprite> ();
		}
		if (sprBG != null) {
			isBGShow = true;
		}

		child = Util.getChildBone (transform, "BackgroundFX", Util.MatchPattern.Whole);
		if(child != null) {
			sprBGFX = child.GetComponent<UISprite> ();
			if(sprBGFX != null) {
				isBGFXShow = false;
				sprBGFX.gameObject.SetActive(false);
			}
		}

		child = Util.getChildBone (transform, "CountBackground", Util.MatchPattern.Whole);
		if(child != null) {
			countBG = child.GetComponent<UISprite> ();
			if(countBG != null) {
				isCountBGShow = false;
				countBG.gameObject.SetActive(false);
			}
		}
		
		child = Util.getChildBone (transform, "CountBackgroundFX", Util.MatchPattern.Whole);
		if(child != null) {
			countBGFX = child.GetComponent<UISprite> ();
			if(countBGFX != null) {
				isCountBGFXShow = false;
				countBGFX.gameObject.SetActive(false);
			}
		}

		child = Util.getChildBone (transform, "Passive", Util.MatchPattern.Whole);
		if (child != null)
		{
			labPassive = child.GetComponent<UILabel>();
			if(labPassive != null)
			{
				isPassiveShow = false;
				labPassive.gameObject.SetActive(false);
			}
		}
	}	
	
	protected override void terminate() {
		base.terminate ();
	}

	/// <summary>
	/// Hiding is left to base.onVisible. On becoming visible, each found part is reactivated or
	/// kept hidden from its stored flag, so a part that was shown before the button was hidden
	/// comes back.
	/// </summary>
	internal override void onVisible(bool visible) {

		base.onVisible (visible);

		if (visible) {
			if(sprAniFrame != null) {
				sprAniFrame.gameObject.SetActive (isFrameShow);
			}
			if(sprAniOver != null) {
				sprAniOver.gameObject.SetActive(isOverShow);
			}
			if(sprIcon != null) {
				sprIcon.gameObject.SetActive (isIconShow);
			}
			if(sprBG != null) {
				sprBG.gameObject.SetActive (isBGShow);
			}
			if(labCount != null) {
				labCount.gameObject.SetActive (isCountShow);
			}
			if(sprBGFX != null) {
				sprBGFX.gameObject.SetActive (isBGFXShow);
			}
			if(countBG != null) {
				countBG.gameObject.SetActive (isCountBGShow);
			}
			if(countBGFX != null) {
				countBGFX.gameObject.SetActive (isCountBGFXShow);
			}
			if (labPassive != null)
			{
				labPassive.gameObject.SetActive (isPassiveShow);
			}
			if (sprEquipmentTag != null) {
				sprEquipmentTag.gameObject.SetActive(isEquipmentTagShow);
			}
		} 
	}
	
	private UILabel labPassive;
	
	private Transform countPoint;
	private UILabel labCount;

	private UISprite countBG;
	private UISprite countBGFX;
	
	private UISpriteAnimation sprAniFrame;
	private UISpriteAnimation sprAniOver;
	private UISprite sprOver;
	private UISprite sprIcon;
	private UISprite sprEquipmentTag;
	private UISprite sprBG;
	private UISprite sprBGFX;
	
	/// <summary>
	/// These flags record what each part should show while the button is visible, and onVisible
	/// reads them back.
	/// </summary>
	private bool isPassiveShow;
	private bool isCountShow;
	private bool isCountBGShow;
	private bool isCountBGFXShow;
	private bool isFrameShow;
	private bool isOverShow;
	private bool isIconShow;
	private bool isEquipmentTagShow;
	private bool isBGShow;
	private bool isBGFXShow;
}
