/*
 * Turns a child of an NGUIExtraHyperText2 object into a clickable link, reading its role and data
 * from GameObject names in Start. A "label" object takes its link command from its first child's
 * name, and an "image" object takes hover, active and link values from its descendants' names.
 * NGUI's OnHover and OnPress messages then recolor the label or swap the sprite, and pass the link
 * command to the registered callbacks in list order.
 */
using UnityEngine;
using System.Collections.Generic;

public class NGUIExtraHyperTextControl2 : MonoBehaviour
{
	public delegate void LinkClickedCallback(string param);
	public delegate void LinkHoveredCallback(string param, bool isHovering);
	
	private UILabel label = null;
	private UISprite sprite = null;
	private NGUIExtraHyperText2 hyperText = null;
	private string spriteNormalImage = null;
	private string spriteHoverImage = null;
	private string spriteActiveImage = null;
	private string linkCommand = null;
	private Component[] childList = null;
	private Component firstChild = null;
	/// <summary>
	/// Callbacks run in list order, and each call is wrapped so that an exception is logged and the
	/// remaining callbacks still run.
	/// </summary>
	public List<LinkClickedCallback> linkClickedCallbacks = new List<LinkClickedCallback>();
	public List<LinkHoveredCallback> linkHoveredCallbacks = new List<LinkHoveredCallback>();
	
	private Color originColor = Color.white; 
	
	// Use this for initialization
	void Start ()
	{
		// The parent must carry NGUIExtraHyperText2, because OnHover on a label reads its hover
		// color settings from it.
		hyperText = transform.parent.gameObject.GetComponent<NGUIExtraHyperText2>();
		if(transform.name.StartsWith("label"))
		{
			label = GetComponent<UILabel>();
			originColor = label.color;
			// A label needs at least one child, and only that first child is checked: a child
			// named "linkshop" gives the command "shop".
			firstChild = transform.GetChild(0);
			if(firstChild.name.StartsWith("link"))
			{
				linkCommand = firstChild.name.Substring(4);
			}
		}
		
		if(transform.name.StartsWith("image"))
		{
			sprite = GetComponent<UISprite>();
			spriteNormalImage = sprite.spriteName;
			// This returns every component on this object and its descendants, so this object and
			// each child appear once per component, and a repeated name just assigns the same
			// value again. A child named "hoverbtn_h" sets spriteHoverImage to "btn_h".
			childList = transform.GetComponentsInChildren<Component>();
			foreach(Component child in childList)
			{
				if(child.name.StartsWith("hover"))
				{
					spriteHoverImage = child.name.Substring(5);
				}
				else if(child.name.StartsWith("active"))
				{
					spriteActiveImage = child.name.Substring(6);
				}
				else if(child.name.StartsWith("link"))
				{
					linkCommand = child.name.Substring(4);
				}
			}
		}
		
	}
	
	void OnHover(bool isOver)
	{	
		if(label != null)
		{
			if(isOver == true)
			{
				// Recoloring on enter is optional, but leaving always restores the color captured
				// in Start.
				if(hyperText.changeColorOnHovered == true)
				{
					label.color = hyperText.hoveredColor;
				}
				foreach(LinkHoveredCallback callback in linkHoveredCallbacks)
				{
					try
					{
						// linkCommand is still null here if the label had no "link" child.
						callback(linkCommand, true);
					}
					catch(System.Exception exc)
					{
						Debuger.LogError(exc);
					}
				}
			}
			else
			{
				label.color = originColor;
				foreach(LinkHoveredCallback callback in linkHoveredCallbacks)
				{
					try
					{
						callback(linkCommand, false);
					}
					catch(System.Exception exc)
					{
						Debuger.LogError(exc);
					}
				}
			}
		}
		else
		{
			if(isOver == true)
			{
				onImageHovered(true);
			}
			else
			{
				onImageHovered(false);
			}
		}
	}
	
	/// <summary>
	/// Clicks fire on press down, not on release, and only when a link command was found.
	/// </summary>
	void OnPress(bool isDown)
	{	
		if(label != null)
		{
			if(isDown == true)
			{
				if(linkCommand != null)
				{
					foreach(LinkClickedCallback callback in linkClickedCallbacks)
					{
						try
						{
							callback(linkCommand);
						}
						catch(System.Exception exc)
						{
							Debuger.LogError(exc);
						}
					}
				}
			}
		}
		else
		{
			if(isDown == true)
			{
				if(linkCommand != null)
				{
					onImageActived(true);
					foreach(LinkClickedCallback callback in linkClickedCallbacks)
					{
						try
						{
							callback(linkCommand);
						}
						catch(System.Exception exc)
						{
							Debuger.LogError(exc);
						}
					}
				}
			}
			else
			{
				// Release restores the normal sprite whether or not a link command was found.
				onImageActived(false);
			}
		}
	}
	
	private void onImageActived(bool isActive)
	{
		if(sprite == null)
			return;
		if(isActive == true)
			sprite.spriteName = spriteActiveImage;
		else
			sprite.spriteName = spriteNormalImage;
		// Resizes the sprite to the new image's native size, so hover and active images that
		// differ in size display correctly.
		sprite.MakePixelPerfect();
	}
	
	private void onImageHovered(bool isOver)
	{
		if(sprite == null)
			return;
		if(isOver == true)
			sprite.spriteName = spriteHoverImage;
		else
			sprite.spriteName = spriteNormalImage;
		sprite.MakePixelPerfect();
	}
}
