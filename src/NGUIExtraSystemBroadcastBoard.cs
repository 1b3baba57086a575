/*
 * Shows a broadcast message as a label over a background sprite that is resized to fit the text.
 * setup stores the message and applies the colors, and starting later passes the stored message to
 * setText. So a message given by setup before starting is what gets shown first. setText wraps the
 * text with the label's own settings and scales the background to the printed size, never narrower
 * than its width at initialize.
 */
using System;
using UnityEngine;

public class NGUIExtraSystemBroadcastBoard : NGUIExtraSubWidget
{
    UILabel labText;
    UISprite sprBackground;

    Transform panelTr;
    public Transform PanelTr
    {
        get { return panelTr; }
    }

    Vector3 localScaleOriginal;

    // data.
    string msg;

    public void setup(string msg, Color textColor, Color backgroundColor)
    {
        this.msg = msg;
        setTextColor(textColor);
        setBackgroundColor(backgroundColor);
    }

    public string getText()
    {
        return msg;
    }

    public void setText(string text)
    {
        if (labText != null)
        {
            // The message is only stored when the label exists; without a label, setText changes
            // nothing.
            msg = text;

            string textTemp;
            // Wraps using this label's NGUIText settings.
            labText.UpdateNGUIText();
            NGUIText.WrapText(text, out textTemp);

            labText.text = textTemp;

            // update background size.
            Vector2 size = NGUIText.CalculatePrintedSize(textTemp);
            size.x *= labText.transform.localScale.x;
            size.y *= labText.transform.localScale.y;
            // Adds 16 units of padding. For example, a printed width of 100 at label scale 1 gives
            // 116; if the original background width was 300, 300 is kept.
            float width = size.x + 16;
            float widthDefault = localScaleOriginal.x;
            float widthAfterSet = Math.Max(width, widthDefault);

            if (sprBackground != null)
            {
                // The background is sized through its localScale, not through widget dimensions;
                // height gets the same 16 padding and z is kept.
                sprBackground.transform.localScale = new Vector3(widthAfterSet, size.y + 16, sprBackground.transform.localScale.z);
            }
        }
    }

    public void setTextColor(Color textColor)
    {
        // Color.clear means leave the current color, so setup can change one color and not the
        // other.
        if (labText != null && textColor != Color.clear)
        {
            labText.color = textColor;

            NGUIExtraAnimColor anim = labText.GetComponent<NGUIExtraAnimColor>();
            if (anim != null)
            {
                // Also updates the color animation component, if there is one, so it uses the new
                // color.
                anim.color = textColor;
            }
        }
    }

    public void setBackgroundColor(Color backgroundColor)
    {
        if (sprBackground != null && backgroundColor != Color.clear)
        {
            sprBackground.color = backgroundColor;

            NGUIExtraAnimColor anim = sprBackground.GetComponent<NGUIExtraAnimColor>();
            if (anim != null)
            {
                anim.color = backgroundColor;
            }
        }
    }

    protected override void initialize()
    {
        base.initialize();

        // Get ref.
        panelTr = this.getChildControl<Transform>("panel");
        labText = this.getChildControl<UILabel>("lab_text");

        Transform backgroundTr = this.getChildControl<Transform>("background");
        if (backgroundTr != null)
        {
            // The sprite is searched for under the background child, not under this object.
            sprBackground = this.getChildControl<UISprite>("spr_beijing", 0, backgroundTr);
        }

        // The starting scale is kept as the smallest width setText will allow.
        localScaleOriginal = sprBackground.transform.localScale;
    }

    protected override void starting()
    {
        base.starting();

        setText(msg);
    }

    protected override void terminate()
    {
        base.terminate();
    }
}
