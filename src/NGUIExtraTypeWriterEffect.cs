using UnityEngine;

/// <summary>
/// Sample script showing how easy it is to implement a typewriter effect.
/// </summary>

[RequireComponent(typeof(UILabel))]
[AddComponentMenu("NGUIExtra/Typewriter Effect")]
public class NGUIExtraTypeWriterEffect : MonoBehaviour
{
    public string text;

    /// <summary>
    /// How many characters per second shall the label be revealed.
    /// </summary>

    public int charsPerSecond = 40;

    /// <summary>
    /// When setup() was not called, the label is taken from this object on the first Update.
    /// </summary>
    UILabel mLabel;

    /// <summary>
    /// Current character offset.
    /// </summary>

    int mOffset = 0;

    /// <summary>
    /// Time of next character.
    /// </summary>

    float mNextChar = 0f;

    public void setup(UILabel lab, string text)
    {
        // set ref.
        if (lab != null)
        {
            mLabel = lab;
            mLabel.UpdateNGUIText();

            if (text != null)
            {
                // Stores the wrapped text and leaves the label's shown text as it is until Update.
                NGUIText.WrapText(text, out this.text);
            }
            else
            {
                NGUIText.WrapText(mLabel.text, out this.text);
            }
        }
    }

    /// <summary>
    /// Update, of course.
    /// </summary>

    void Update()
    {
        if (mLabel == null)
        {
            mLabel = GetComponent<UILabel>();
            mLabel.UpdateNGUIText();

            NGUIText.WrapText(mLabel.text, out this.text);
        }

        if (mOffset < text.Length)
        {
            if (mNextChar <= Time.time)
            {
                // Clamped to at least 1, so the delay is never a division by zero.
                charsPerSecond = Mathf.Max(1, charsPerSecond);

                // Periods are pauses
                float delay = 1f / charsPerSecond;

                // Parse BBCode
                char c = text[mOffset];

                if (c == '\r')
                {
                    mOffset++;
                    // Skips a carriage return; one at the very end of the text makes this index
                    // out of range.
                    c = text[mOffset];
                }
                else if (c == '[')
                {
                    int slashIndex = text.IndexOf(']', mOffset);

                    // A bracketed tag is jumped over to its closing bracket, so the tag appears
                    // all at once instead of letter by letter.
                    if (slashIndex > mOffset)
                    {
                        mOffset = slashIndex;
                    }
                }
                if (c == '.' || c == '\n' || c == '!' || c == '?' || c == ' ')
                {
                    // Punctuation, spaces and line breaks wait four times as long, e.g. 0.1 s at
                    // 40 per second.
                    delay *= 4f;
                }

                mNextChar = Time.time + delay;
                mLabel.text = text.Substring(0, ++mOffset);
            }
        }
        else
        {
            // Removes only this component when the reveal is done, leaving the full text on the
            // label.
            Destroy(this);
        }
    }
}
