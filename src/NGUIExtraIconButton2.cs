/*
 * Icon button whose parts are wired as public fields rather than found by name. Each part keeps a
 * wanted visibility (isContentVisible or a layer's isVisible). A part is active only when both
 * that value and the button's IsVisible are true. starting applies this to every part after
 * initialize has captured the content's initial state.
 */
using UnityEngine;
using System;

[AddComponentMenu("NGUIExtra/IconButton2")]
public class NGUIExtraIconButton2 : NGUIExtraButton {

	[Serializable]
	public class OverLayer
	{
		public UISprite spr;
		public UISpriteAnimation anim;
		/// <summary>
		/// Wanted visibility, kept while the button is hidden so that starting and showOverlayer
		/// can apply it later.
		/// </summary>
		public bool isVisible = true;
	}
	
	[Serializable]
	public class TextLayer
	{
		public UILabel lab;
		public bool isVisible = true;
	}

	public UITexture texContent;
	public UISprite sprContent;
	public UISprite sprDiWen;
	public UISprite sprQualityAdvance;
	public UITexture headFrame;
	public OverLayer[] overLayers;
	public TextLayer[] txtLayers;

	private bool isContentVisible = true;

	public void showTextureContent(bool show) {
		isContentVisible = show;
		if(texContent != null) {
			texContent.gameObject.SetActive (this.IsVisible ? isContentVisible : false);
		}
		if(sprContent != null) {
			sprContent.gameObject.SetActive (this.IsVisible ? isContentVisible : false);
		}
	}

	public void showOverlayer(int index, bool show) {
		// overLayers must be non-null, and an index at or past its length is ignored.
		if(index < overLayers.Length && overLayers[index] != null) {
			overLayers[index].isVisible = show;
			if(overLayers[index].spr != null) {
				overLayers[index].spr.gameObject.SetActive (this.IsVisible ? overLayers[index].isVisible : false);
			}
		}
	}

	public void showQualityAdvance(bool isShow) {
		if (sprQualityAdvance != null)
			sprQualityAdvance.gameObject.SetActive( isVisible ? isShow : false );
	}
	
	public void showQualityAdvance(string spriteName, bool show = true) 
	{
		if (sprQualityAdvance != null)
		{
			// A null or empty sprite name always hides the quality sprite, whatever show says.
			if (String.IsNullOrEmpty(spriteName))
			{
				show = false;
			}
			sprQualityAdvance.spriteName = spriteName;
			sprQualityAdvance.gameObject.SetActive( isVisible ? show : false);
		}
	}

	public void Selected(bool selected)
	{
		// Not gated by the button's visibility, unlike the show methods.
		if(sprDiWen != null)
			sprDiWen.gameObject.SetActive(selected);
	}

	public void showTextlayer(int index, bool show) {
		if(index < txtLayers.Length && txtLayers[index] != null) {
			txtLayers[index].isVisible = show;
			if(txtLayers[index].lab != null) {
				txtLayers[index].lab.gameObject.SetActive (this.IsVisible ? txtLayers[index].isVisible : false);
			}
		}
	}

	protected override void initialize() {

		base.initialize ();
		// The content's wanted visibility is texContent's active state, or sprContent's if there
		// is no texture, or otherwise false.
		isContentVisible = texContent != null ? texContent.gameObject.activeSelf : sprContent != null ? sprContent.gameObject.activeSelf : false;
		Selected (false);
	}

	protected override void starting() {
		base.starting ();

		if(texContent != null) {
			texContent.gameObject.SetActive (this.IsVisible ? isContentVisible : false);
		}
		if(sprContent != null) {
			sprContent.gameObject.SetActive (this.IsVisible ? isContentVisible : false);
		}
		
		// Both layer arrays and every element in them must be non-null here.
		for(int i = 0; i < overLayers.Length; i++) {
		    if(overLayers[i].spr != null) {
				overLayers[i].spr.gameObject.SetActive (this.IsVisible ? overLayers[i].isVisible : false); 
			}
		}
		
		for(int i = 0; i < txtLayers.Length; i++) {
			if(txtLayers[i].lab != null) {
				txtLayers[i].lab.gameObject.SetActive (this.IsVisible ? txtLayers[i].isVisible : false); 
			}
		}
	}
}
