using CommonUI.Display;
using CommonUI.Display.Text;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.UI;

/// <summary>
/// Text measuring and layout helpers for the forms (GetUICustom also as root.GetUICustom&lt;T&gt;(name));
/// text sizes come from the UI's own text layout.
/// </summary>
public static class MFUIExt
{
    /// <summary>
    /// Width and height of a text on one line at a font size: { width, height }.
    /// </summary>
    public static float[] StringWidth(string text, int fontSize)
    {
        RichTextLayer layer = Layout(text, float.MaxValue, fontSize, FontStyle.Normal);
        layer.SetEnableMultiline(false);
        return new float[] { layer.ContentWidth, layer.ContentHeight };
    }

    /// <summary>
    /// Size of a text wrapped to a width at a font size.
    /// </summary>
    public static Rectangle2D StringSize(string text, float width, int fontSize)
    {
        RichTextLayer layer = Layout(text, width, fontSize, FontStyle.Normal);
        return new Rectangle2D(layer.ContentWidth, layer.ContentHeight);
    }

    /// <summary>
    /// Puts the value label right after the text of its name label, both at that font size.
    /// </summary>
    public static void AjustLabelPos(UELabel name, UELabel value, int fontSize, FontStyle style = FontStyle.Normal)
    {
        RichTextLayer layer = Layout(name.Text, float.MaxValue, fontSize, style);
        layer.SetEnableMultiline(false);
        value.X = name.X + layer.ContentWidth;
    }

    /// <summary>
    /// The layout's element of a custom kind (UEScrollPanEx, ScrollBar ...), as the layout declares
    /// it; null when the element is missing or of another kind.
    /// </summary>
    public static T GetUICustom<T>(this UICompment root, string name) where T : UICompment
    {
        return root.GetUI(name) as T;
    }

    static RichTextLayer Layout(string text, float width, int fontSize, FontStyle style)
    {
        RichTextLayer layer = new RichTextLayer(width, RichTextAnchor.taLEFT);
        TextAttribute attribute = new TextAttribute(0xFFFFFFFF, fontSize, null, style, RichTextAnchor.taLEFT, 0, 0);
        layer.SetString(new AttributedString(text ?? string.Empty, attribute));
        return layer;
    }
}
