/*
 * Handles pointer events for one generated label or image. On Start it finds the
 * NGUIExtraHyperText on the parent and decodes the link, hover and active values from the names of
 * child objects by their prefixes. OnHover and OnPress, which NGUI sends to objects that have
 * colliders, then recolour the label or swap the sprite and pass the link value to the registered
 * callbacks. Each callback runs in its own try block, so one that throws is logged and the others
 * still run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NGUIExtraHyperTextControl : MonoBehaviour
{
    public List<LinkClickedCallback> linkClickedCallbacks = new List<LinkClickedCallback>();
    public List<LinkHoveredCallback> linkHoveredCallbacks = new List<LinkHoveredCallback>();

    private UILabel label;
    private UISprite sprite;
    private NGUIExtraHyperText hyperText;

    /// <summary>
    /// The label colour read at Start and restored when the pointer leaves.
    /// </summary>
    private Color originColor = Color.white;
    private String spriteNormalImage;
    private String spriteHoverImage;
    private String spriteActiveImage;
    /// <summary>
    /// Stays null when no child has a name starting with "link".
    /// </summary>
    private String linkCommand;

    private Component[] childList;
    private Component child;

    public delegate void LinkClickedCallback(String param);
    public delegate void LinkHoveredCallback(String param, bool isHovering);


    void Start()
    {
        // The parent must carry NGUIExtraHyperText; only its hover colour settings are read here.
        hyperText = transform.parent.gameObject.GetComponent<NGUIExtraHyperText>();

        // The object's name prefix, "label" or "image", decides its behaviour; any other name
        // leaves both label and sprite null.
        if (transform.name.StartsWith("label"))
        {
            label = GetComponent<UILabel>();
            originColor = label.color;

            // A label reads only its first child, so it needs at least one child.
            child = transform.GetChild(0);
            if (child.name.StartsWith("link"))
            {
                linkCommand = child.name.Substring("link".Length);
            }
        }

        if (transform.name.StartsWith("image"))
        {
            sprite = GetComponent<UISprite>();
            spriteNormalImage = sprite.spriteName;

            // This also returns the object's own components, but their name starts with "image",
            // so only the named children match.
            childList = transform.GetComponentsInChildren<Component>();
            foreach (Component component in childList)
            {
                if (component.name.StartsWith("hover"))
                {
                    spriteHoverImage = component.name.Substring("hover".Length);
                }
                else if (component.name.StartsWith("active"))
                {
                    spriteActiveImage = component.name.Substring("active".Length);
                }
                else if (component.name.StartsWith("link"))
                {
                    linkCommand = component.name.Substring("link".Length);
                }
            }
        }
    }

    void OnHover(bool isOver)
    {
        if (label != null)
        {
            if (isOver)
            {
                if (hyperText.enabledHypertextColorOnHover)
                {
                    // Recolouring on hover is optional, but leaving always restores originColor.
                    label.color = hyperText.hypertextColorOnHover;
                }
                foreach (LinkHoveredCallback callback in linkHoveredCallbacks)
                {
                    try
                    {
                        callback(linkCommand, true);
                    }
                    catch (Exception e)
                    {
                        Debuger.LogError(e);
                    }
                }
            }
            else
            {
                label.color = originColor;
                foreach (LinkHoveredCallback callback in linkHoveredCallbacks)
                {
                    try
                    {
                        callback(linkCommand, false);
                    }
                    catch (Exception e)
                    {
                        Debuger.LogError(e);
                    }
                }
            }
        }
        else
        {
            // Images only swap between the normal and hover sprites; no hover callbacks fire for
            // them.
            if (isOver)
            {
                sprite.spriteName = spriteHoverImage;
                sprite.MakePixelPerfect();
            }
            else
            {
                sprite.spriteName = spriteNormalImage;
                sprite.MakePixelPerfect();
            }
        }
    }

    void OnPress(bool isDown)
    {
        if (label != null)
        {
            // Labels fire click callbacks on press down, and only when they have a link.
            if (isDown && linkCommand != null)
            {
                foreach (LinkClickedCallback callback in linkClickedCallbacks)
                {
                    try
                    {
                        callback(linkCommand);
                    }
                    catch (Exception e)
                    {
                        Debuger.LogError(e);
                    }
                }
            }
        }
        else
        {
            if (isDown)
            {
                // An image without a link keeps its sprite when pressed but still resets to the
                // normal image on release.
                if (linkCommand != null)
                {
                    sprite.spriteName = spriteActiveImage;
                    sprite.MakePixelPerfect();
                    foreach (LinkClickedCallback callback in linkClickedCallbacks)
                    {
                        try
                        {
                            callback(linkCommand);
                        }
                        catch (Exception e)
                        {
                            Debuger.LogError(e);
                        }
                    }
                }
            }
            else
            {
                // On release the sprite returns to the normal image.
                sprite.spriteName = spriteNormalImage;
                sprite.MakePixelPerfect();
            }
        }
    }
}
