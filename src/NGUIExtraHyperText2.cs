/*
 * Turns a marked-up string into NGUI labels and sprites, laid out in wrapped lines under this
 * object's transform. setText and appendText queue text, and createHyperLabel merges the queue
 * into pendingTextSB. analyzeText then splits that text into plain runs and [[n#...]] or [[i#...]]
 * spans, partitionTextParts gives each part an x position and a line index, and createHyperTexts
 * rebuilds the child objects, keeping only the last maxLineNum lines. Every call lays out and
 * rebuilds the whole accumulated text, not only the appended part. Awake must run first because it
 * caches the transforms that the rebuild uses.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public class NGUIExtraHyperText2 : MonoBehaviour
{
    /// <summary>
    /// Matches one span from "[[n#" or "[[i#" up to the first "]]" after it; [\w\W] also matches
    /// line breaks, so a span may contain \r\n.
    /// </summary>
    private const String HYPER_TEXT_RGX_PATTERN = @"(\[\[(n#|i#)[\w\W]*?\]\])";

    public UIFont font;
    public Color fontColor = new Color(0.7f, 0.7f, 0.7f, 1);
    public UILabel.Effect fontEffect;
    public Color effectColor = new Color(0.7f, 0.7f, 0.7f, 1);

    [SerializeField]
    public UIAtlas hyperImageAtlas;
    /// <summary>
    /// Gap added once after each text part and twice after each image, in the same units as
    /// lineWidth.
    /// </summary>
    public float wordSpacing;
    /// <summary>
    /// Lines beyond this count are dropped from the top in createHyperTexts; appendText also
    /// derives its queue cap from it.
    /// </summary>
    public int maxLineNum = 30;
    /// <summary>
    /// Recomputed by createHyperTexts as the summed heights of the lines it keeps.
    /// </summary>
    public float totalHeight;

    /// <summary>
    /// Offset added to every part: x shifts parts right, and y moves the first line down because
    /// createHyperTexts starts at -positon.y.
    /// </summary>
    public Vector2 positon = new Vector2(10, 10);
    /// <summary>
    /// If either component is zero, Awake replaces both with 420 by 300; otherwise it rounds them
    /// to whole units.
    /// </summary>
    public Vector2 panelBox = Vector2.zero;
    /// <summary>
    /// Wrap width used by partitionTextParts; Awake resets any value under 16 to 360.
    /// </summary>
    public float lineWidth = 360;

    [SerializeField]
    public UIAtlas scrollbarButtonAtlas;
    public float scrollbarWidth = 20;
    public float scrollbarHeight = 20;
    public String scrollbarButtonName;
    public String scrollbarBackgroundName;
    public Color scrollbarButtonColor = new Color(0.7f, 0.7f, 0.7f, 1);
    public Color scrollbarBackgroundColor = new Color(0.7f, 0.7f, 0.7f, 1);

    public Color hoveredColor = Color.white;
    public bool changeColorOnHovered;

    /// <summary>
    /// Copied into the control of each linked label and each image when the children are rebuilt,
    /// so a callback added later reaches only objects created after it.
    /// </summary>
    public List<NGUIExtraHyperTextControl2.LinkClickedCallback> linkClickedCallbacks = new List<NGUIExtraHyperTextControl2.LinkClickedCallback>();
    public List<NGUIExtraHyperTextControl2.LinkHoveredCallback> linkHoveredCallbacks = new List<NGUIExtraHyperTextControl2.LinkHoveredCallback>();
    /// <summary>
    /// Set in Awake to a NGUIExtraPanelControl2 newly added to the parent object.
    /// </summary>
    public NGUIExtraPanelControl2 parentPanelControl;

    private Transform trans;
    private Transform parentTrans;

    /// <summary>
    /// Lines of laid-out parts, rebuilt by partitionTextParts and cut to maxLineNum by
    /// createHyperTexts.
    /// </summary>
    private List<HyperTextLine> lineList = new List<HyperTextLine>();
    /// <summary>
    /// Holds the whole text since the last setText; appends extend it and every rebuild parses all
    /// of it again.
    /// </summary>
    private StringBuilder pendingTextSB = new StringBuilder();
    private List<PendingText> pendingList = new List<PendingText>();

    /// <summary>
    /// Replaces all text: the old children are destroyed, the queue is reset to a single INIT
    /// entry, and the block is rebuilt at once.
    /// </summary>
    public void setText(String text)
    {
        foreach (Transform tran in trans)
        {
            Destroy(tran.gameObject);
        }
        PendingText pendingText = PendingText.build(text, PendingText.PendingOperation.INIT);
        pendingList.Clear();
        pendingList.Add(pendingText);

        createHyperLabel();
    }

    /// <summary>
    /// Adds text at the end and rebuilds; the stored text keeps growing, and only the lines shown
    /// are capped by maxLineNum.
    /// </summary>
    public void appendText(String text)
    {
        PendingText pendingText = PendingText.build(text, PendingText.PendingOperation.APPEND);
        pendingList.Add(pendingText);

        // The queue keeps at most maxLineNum * 3 of its newest entries, for example 90 with the
        // default of 30.
        int surplusSize = maxLineNum * 3;
        if (pendingList.Count > surplusSize)
        {
            pendingList = pendingList.GetRange(pendingList.Count - surplusSize, surplusSize);
        }

        createHyperLabel();
    }

    void Awake()
    {
        trans = transform;
        parentTrans = trans.parent;

        // Each run of Awake adds a new NGUIExtraPanelControl2 to the parent, so this object must
        // have a parent.
        parentPanelControl = parentTrans.gameObject.AddComponent<NGUIExtraPanelControl2>();

        if (panelBox.x == 0 || panelBox.y == 0)
        {
            panelBox.x = 420;
            panelBox.y = 300;
        }
        else
        {
            panelBox.x = Mathf.RoundToInt(panelBox.x);
            panelBox.y = Mathf.RoundToInt(panelBox.y);
        }

        if (lineWidth < 16)
        {
            lineWidth = 360;
        }
    }

    /// <summary>
    /// Uses a binary search to find the longest prefix of text that still fits inside lineWidth
    /// when drawn from positionX. Returns the prefix and the remainder. The prefix is null when the
    /// text has one character, when no character fits, or when the whole text fits, and the
    /// remainder is then the whole text.
    /// </summary>
    private String[] splitString(UIFont font, String text, float lineWidth, float positionX)
    {
        String[] resultArray = new String[2];

        if (text.Length == 1)
        {
            resultArray[0] = null;
            resultArray[1] = text;
            return resultArray;
        }

        // binary divide
        int step = text.Length / 2;
        int i = step;
        int forward = 0;
        // min and max bracket the answer: min is the longest length known to fit, and max is the
        // shortest length known to overflow.
        float max = text.Length;
        float min = 0;
        while (true)
        {
            String subText = text.Substring(0, i);
            Vector2 textVector2 = NGUIText.CalculatePrintedSize(subText);
            // The measured size is multiplied by font.defaultSize so that it is in the same units
            // as lineWidth, as everywhere else in the layout.
            float textWidth = positionX + textVector2.x * font.defaultSize;
            if (textWidth > lineWidth)
            {
                max = i;
                forward = -1;
            }
            if (textWidth < lineWidth)
            {
                min = i;
                forward = 1;
            }
            if (textWidth == lineWidth)
            {
                break;
            }
            if (forward == 0)
            {
                break;
            }
            // The step halves before each move and stops shrinking at 1; the search ends once min
            // and max are adjacent.
            step = step > 1 ? step / 2 : step;
            i += forward * step;
            // Example: 8 characters 15 wide each, lineWidth 100, positionX 0. i goes to 4 (60
            // fits), then 6 (90 fits), then 7 (105 is too wide), then back to 6. Now max 7 and min
            // 6 are adjacent, so the prefix has 6 characters.
            if (max - min == 1 && step == 1)
            {
                // Stepping back off max leaves i on the longest length that fit.
                if (max == i)
                {
                    i -= 1;
                }
                break;
            }
        }

        // An i of 0 means that not even one character fits at positionX.
        if (i == 0 || i == text.Length)
        {
            resultArray[0] = null;
            resultArray[1] = text;
            return resultArray;
        }

        resultArray[0] = text.Substring(0, i);
        resultArray[1] = text.Substring(i, text.Length - i);
        return resultArray;
    }

    /// <summary>
    /// Merges the queued entries in order: INIT starts pendingTextSB afresh and APPEND adds to it;
    /// the queue is emptied only after analyzeText has laid out the result.
    /// </summary>
    private void createHyperLabel()
    {
        if (pendingList.Count > 0)
        {
            foreach (PendingText pendingText in pendingList)
            {
                if (pendingText.op == PendingText.PendingOperation.INIT)
                {
                    pendingTextSB = new StringBuilder(pendingText.text);
                }
                else if (pendingText.op == PendingText.PendingOperation.APPEND)
                {
                    pendingTextSB.Append(pendingText.text);
                }
            }

            analyzeText();
            pendingList.Clear();
        }
    }

    /// <summary>
    /// Splits the text into an ordered list of parts. Each matched span is replaced by a marker, so
    /// splitting on the marker leaves the plain runs, n+1 of them for n spans. The loop then
    /// interleaves run i and span i until both lists run out. Example: "a[[n#b]]c" gives the runs
    /// "a" and "c" and one span, so the parts come out as a, b, c.
    /// </summary>
    private void analyzeText()
    {
        List<HyperText> textPartList = new List<HyperText>();
        List<String> hyperTextList = new List<String>();

        Regex hyperTextRgx = new Regex(HYPER_TEXT_RGX_PATTERN, RegexOptions.Multiline);
        MatchCollection matches = hyperTextRgx.Matches(pendingTextSB.ToString());
        if (matches.Count > 0)
        {
            foreach (Match match in matches)
            {
                hyperTextList.Add(match.Value);
            }
        }

        String regex1 = "::H::";
        string result = Regex.Replace(pendingTextSB.ToString(), HYPER_TEXT_RGX_PATTERN, regex1);
        String[] normalTextList = result.Split(new String[] { regex1 }, StringSplitOptions.None);

        int index = 0;
        while (true)
        {
            int k = 0;
            if (normalTextList.Length >= index + 1)
            {
                // An empty run, such as the one before a span at the very start, makes no parts
                // but still uses its index, so runs and spans stay paired.
                if (normalTextList[index] != String.Empty)
                {
                    textPartList.AddRange(HyperText.bulidNormalText(normalTextList[index]));
                }
                k++;
            }

            if (hyperTextList.Count >= index + 1)
            {
                String hyperText = hyperTextList[index];
                textPartList.AddRange(HyperText.bulidHyperText(hyperText));
                k++;
            }

            if (k == 0)
            {
                break;
            }

            index++;
        }

        partitionTextParts(textPartList);
    }

    /// <summary>
    /// Gives each part an x, width, height and lineIndex, and splits any text part that crosses
    /// lineWidth. The results are then grouped into lineList and the children are rebuilt.
    /// positionX is the running pen position on the current line and resets to 0 at each wrap or
    /// newlineFlag.
    /// </summary>
    private void partitionTextParts(List<HyperText> textList)
    {
        int index = 0;
        lineList.Clear();

        float positionX = 0f;
        int lineIndex = 0;

        List<HyperText> tempList = new List<HyperText>();

        foreach (HyperText tempText in textList)
        {
            if (tempText.normalImage != null)
            {
                // Images take their size from their sprite in hyperImageAtlas, so normalImage must
                // name a sprite there.
                tempText.width = hyperImageAtlas.GetSprite(tempText.normalImage).width;
                tempText.height = hyperImageAtlas.GetSprite(tempText.normalImage).height;
                // An image starts a tenth of its width to the left of the pen, overlapping the gap
                // before it.
                tempText.x = positionX - tempText.width / 10;
                tempText.lineIndex = lineIndex;

                // An image that would cross lineWidth moves whole to the start of the next line,
                // because images are never split.
                if (tempText.x + tempText.width > lineWidth)
                {
                    positionX = 0;
                    lineIndex += 1;

                    tempText.x = positionX;
                    tempText.lineIndex = lineIndex;

                    tempList.Add(tempText);
                }
                else if (tempText.x + tempText.width == lineWidth)
                {
                    tempList.Add(tempText);
                    positionX = 0;
                    lineIndex += 1;
                }
                else
                {
                    tempList.Add(tempText);
                }

                positionX += tempText.width + wordSpacing * 2;
                index++;
                continue;
            }

            String showText = tempText.displayText;
            Vector2 textVector2 = NGUIText.CalculatePrintedSize(tempText.displayText);
            // Text width is the printed size times font.defaultSize, the same scale that
            // createHyperTexts gives each label.
            float textWidth = textVector2.x * font.defaultSize;
            float textHeight = textVector2.y * font.defaultSize;

            // When fewer than 16 units are left on the line, the part starts on a new line before
            // it is measured against the width.
            if (positionX + 16 > lineWidth)
            {
                positionX = 0;
                lineIndex += 1;
            }

            tempText.x = positionX;
            tempText.width = textWidth;
            tempText.height = textHeight;
            tempText.lineIndex = lineIndex;

            if (tempText.x + tempText.width == lineWidth)
            {
                tempText.lineIndex = lineIndex;
                tempList.Add(tempText);
                positionX = 0;
                lineIndex += 1;
            }
            else if (tempText.x + tempText.width > lineWidth)
            {
                // Each pass puts the longest prefix that fits at positionX on the current line and
                // then handles the remainder; the loop repeats only while a remainder is still
                // wider than a whole line.
                while (true)
                {
                    String[] tempStrings = splitString(font, showText, lineWidth, positionX);
                    String preText = tempStrings[0];
                    if (preText != null)
                    {
                        // Clones keep the original's colour, link and flags; lineIndex is set here
                        // because clone does not copy it.
                        HyperText preHyperText = tempText.clone();
                        preHyperText.displayText = tempStrings[0];
                        Vector2 preTextVector2 = NGUIText.CalculatePrintedSize(preHyperText.displayText);
                        float preTextWidth = preTextVector2.x * font.defaultSize;
                        float preTextHeight = preTextVector2.y * font.defaultSize;

                        preHyperText.x = positionX;
                        preHyperText.width = preTextWidth;
                        preHyperText.height = preTextHeight;
                        preHyperText.lineIndex = lineIndex;

                        tempList.Add(preHyperText);

                        // After a prefix the line counts as full, so the remainder starts the next
                        // line at 0.
                        positionX = 0;
                        lineIndex += 1;
                        index++;
                    }

                    String subsequentText = tempStrings[1];
                    HyperText subsequentHyperText = tempText.clone();
                    subsequentHyperText.displayText = subsequentText;
                    Vector2 subsequentTextVector2 = NGUIText.CalculatePrintedSize(subsequentHyperText.displayText);
                    float subsequentTextWidth = subsequentTextVector2.x * font.defaultSize;
                    float subsequentTextHeight = subsequentTextVector2.y * font.defaultSize;
                    subsequentHyperText.x = positionX;
                    subsequentHyperText.width = subsequentTextWidth;
                    subsequentHyperText.height = subsequentTextHeight;

                    // A remainder that overflows after other text moves to a fresh line; one that
                    // overflows a whole line is split again from positionX 0.
                    if (subsequentHyperText.x + subsequentHyperText.width > lineWidth
                        && (preText != null || positionX > 0))
                    {
                        if (preText == null)
                        {
                            positionX = 0;
                            lineIndex += 1;
                            subsequentHyperText.x = 0;
                        }
                        if (subsequentHyperText.width > lineWidth)
                        {
                            showText = subsequentText;
                            continue;
                        }
                    }

                    // This point is reached when the remainder fits, or when it overflows but
                    // splitString found no prefix at positionX 0, such as a single character wider
                    // than lineWidth; the remainder is then placed as it is.
                    subsequentHyperText.lineIndex = lineIndex;
                    tempList.Add(subsequentHyperText);
                    if (subsequentHyperText.newlineFlag)
                    {
                        positionX = 0;
                        lineIndex += 1;
                    }
                    else
                    {
                        positionX += subsequentHyperText.width + wordSpacing;
                    }
                    break;
                }
            }
            else
            {
                tempText.lineIndex = lineIndex;
                tempList.Add(tempText);
                positionX += tempText.width + wordSpacing;
                if (tempText.newlineFlag)
                {
                    positionX = 0;
                    lineIndex += 1;
                }
            }
            index++;
        }

        // A new line is added when a part's index first goes past the count, which indexes
        // correctly as long as the line indexes of consecutive parts rise by at most one.
        foreach (HyperText subTempText in tempList)
        {
            if (lineList.Count < subTempText.lineIndex + 1)
            {
                lineList.Add(new HyperTextLine());
            }
            HyperTextLine tempLine = lineList[subTempText.lineIndex];
            tempLine.addHyperText(subTempText);
        }

        createHyperTexts();
    }

    /// <summary>
    /// Rebuilds the child objects from lineList. It drops the oldest lines beyond maxLineNum and
    /// destroys the previous children. It then creates one sprite for each image part and one label
    /// for each text part, placed from the top left using positon and the running totalHeight.
    /// </summary>
    private void createHyperTexts()
    {
        int count = 0;
        float spaceY = 0f;
        float startY = -positon.y;
        int tempLineIndex = 0;
        // currentColor is the running colour for parts that have no colour of their own;
        // colour-change parts update it in reading order.
        Color currentColor = fontColor;
        // Example: 35 lines with maxLineNum 30 drops the first 5, and a part's place in the kept
        // list is then its lineIndex minus 5.
        int overTopLineSize = lineList.Count - maxLineNum > 0 ? lineList.Count - maxLineNum : 0;

        if (overTopLineSize > 0)
        {
            float deviationHeight = 0f;
            for (int i = 0; i < overTopLineSize; i++)
            {
                // A colour change inside a dropped line still sets the running colour, so the
                // text that remains keeps its colour.
                foreach (HyperText hyperText in lineList[i].TextParts)
                {
                    // Opaque black is the default fontColor and is read as "no colour set", so an
                    // explicit 000000 cannot be told apart and falls back to currentColor.
                    if (hyperText.fontColor != new Color(0f, 0f, 0f, 1))
                    {
                        currentColor = hyperText.fontColor;
                    }
                }
                deviationHeight += lineList[i].maxHeight;
            }
            lineList = lineList.GetRange(overTopLineSize, maxLineNum);
        }

        // The old child GameObjects are destroyed along with their UISprite and UILabel
        // components, colliders and controls.
        foreach (Transform tran in trans)
        {
            Destroy(tran.gameObject);
        }
        Component[] objs = trans.GetComponentsInChildren(typeof(UISprite));
        if (objs != null)
        {
            foreach (Component component in objs)
            {
                Destroy(component);
            }
        }

        Component[] objs2 = trans.GetComponentsInChildren(typeof(UILabel));
        if (objs2 != null)
        {
            foreach (Component component in objs2)
            {
                Destroy(component);
            }
        }

        totalHeight = 0f;
        for (int i = 0; i < lineList.Count; i++)
        {
            foreach (HyperText hyperText in lineList[i].TextParts)
            {
                // Turns the part's line index into its position in the cut-down lineList.
                tempLineIndex = hyperText.lineIndex - overTopLineSize;

                if (hyperText.normalImage != null)
                {
                    float adjustY = 0f;

                    // Names begin with "image" or "label", the prefixes by which
                    // NGUIExtraHyperTextControl.Start chooses its behaviour.
                    GameObject go = new GameObject("image" + count + " " + hyperText.lineIndex);
                    go.layer = 9;
                    go.transform.parent = trans;
                    UISprite sprite = go.AddComponent("UISprite") as UISprite;
                    sprite.atlas = hyperImageAtlas;
                    sprite.spriteName = hyperText.normalImage;
                    sprite.pivot = UIWidget.Pivot.TopLeft;

                    // For sprite height h and font size d, adjustY is (h - d) + d/2 when h >= d
                    // and (h - d)/2 otherwise. Example with d 20: h 24 gives 14 and h 16 gives -2.
                    adjustY = (hyperText.height - font.defaultSize);
                    adjustY += adjustY < 0 ? -adjustY / 2 : (font.defaultSize / 2);
                    sprite.transform.localPosition = new Vector3(hyperText.x + positon.x, startY - totalHeight + adjustY, 0f);
                    sprite.MakePixelPerfect();

                    BoxCollider boxCollider = go.AddComponent<BoxCollider>();
                    // The collider centre sits half its size to the right of the origin and half
                    // its size below it, to match the top-left pivot.
                    boxCollider.center = new Vector3(boxCollider.size.x / 2 + 0.1f, -(boxCollider.size.y / 2 + 0.1f), -1f);
                    NGUIExtraHyperTextControl2 hyperTextControl = go.AddComponent<NGUIExtraHyperTextControl2>();
                    hyperTextControl.linkClickedCallbacks.AddRange(linkClickedCallbacks);
                    hyperTextControl.linkHoveredCallbacks.AddRange(linkHoveredCallbacks);

                    // The hover, active and link values are carried as the names of empty child
                    // objects after a fixed prefix, and NGUIExtraHyperTextControl.Start reads them
                    // back by stripping that prefix. A missing hover or active image still creates
                    // a child named with just the prefix.
                    GameObject hoverObj = new GameObject("hover" + hyperText.hoverImage);
                    hoverObj.transform.parent = sprite.transform;

                    GameObject activeObj = new GameObject("active" + hyperText.activeImage);
                    activeObj.transform.parent = sprite.transform;

                    if (hyperText.link != null)
                    {
                        GameObject linkObj = new GameObject("link" + hyperText.link);
                        linkObj.transform.parent = sprite.transform;
                        linkObj.layer = 9;
                    }

                    count++;
                    continue;
                }

                // Parts with no text but a set colour only update currentColor and create nothing;
                // empty parts without a colour, such as newline parts, still get a label.
                if ((hyperText.displayText == null || hyperText.displayText == String.Empty)
                    && hyperText.fontColor != new Color(0f, 0f, 0f, 1))
                {
                    currentColor = hyperText.fontColor;
                    continue;
                }

                GameObject labelObj = new GameObject("label" + count + " " + hyperText.lineIndex);
                labelObj.layer = 9;
                labelObj.transform.parent = trans;
                UILabel label = labelObj.AddComponent("UILabel") as UILabel;
                // With supportEncoding off, NGUI prints bracketed codes in the text literally
                // instead of reading them as colour tags.
                label.supportEncoding = false;
                label.bitmapFont = font;
                label.effectStyle = fontEffect;
                label.effectColor = effectColor;
                label.pivot = UIWidget.Pivot.TopLeft;
                label.text = hyperText.displayText;
                if (hyperText.fontColor == new Color(0f, 0f, 0f, 1))
                {
                    label.color = currentColor;
                }
                else
                {
                    label.color = hyperText.fontColor;
                }
                Vector2 textVector2 = NGUIText.CalculatePrintedSize(hyperText.displayText);
                // Scaling the label by font.defaultSize matches the width that partitionTextParts
                // measured.
                label.transform.localScale = new Vector3(font.defaultSize, font.defaultSize, 0f);
                label.transform.localPosition = new Vector3(hyperText.x + positon.x, startY - totalHeight, 0f);

                count++;

                if (hyperText.link != null)
                {
                    // The collider uses the unscaled printed size in the label's local space, so
                    // after the defaultSize scale it covers the drawn text. It is centred half a
                    // width right and half a height down, for the top-left pivot.
                    Bounds bounds = new Bounds(new Vector3(textVector2.x / 2f, -textVector2.y / 2f, 0f), new Vector3(textVector2.x, textVector2.y, 1f));
                    BoxCollider boxCollider = labelObj.AddComponent<BoxCollider>();
                    boxCollider.center = bounds.center;
                    boxCollider.size = bounds.size;
                    NGUIExtraHyperTextControl2 hyperTextControl = labelObj.AddComponent<NGUIExtraHyperTextControl2>();
                    hyperTextControl.linkClickedCallbacks.AddRange(linkClickedCallbacks);
                    hyperTextControl.linkHoveredCallbacks.AddRange(linkHoveredCallbacks);

                    GameObject heightObj = new GameObject("link" + hyperText.link);
                    heightObj.transform.parent = label.transform;
                    heightObj.layer = 9;
                }
            }

            if (tempLineIndex != lineList.Count - 1)
            {
                totalHeight += lineList[tempLineIndex + 1].maxHeight + spaceY;
            }
        }
        if (lineList.Count > 0)
        {
            totalHeight += lineList[0].maxHeight;
        }
    }

    /// <summary>
    /// A queued edit in which INIT replaces the stored text and APPEND extends it; instances come
    /// only from build because the constructor is private.
    /// </summary>
    private sealed class PendingText
    {
        public enum PendingOperation { INIT, APPEND };

        private PendingText() { }

        public PendingOperation op;
        public String text = String.Empty;

        public static PendingText build(String text, PendingOperation op)
        {
            PendingText pendingText = new PendingText();
            pendingText.text = text;
            pendingText.op = op;
            return pendingText;
        }
    }

    /// <summary>
    /// One piece of the layout: a run of text, a colour change, one segment of a span's text, or an
    /// image. It holds its markup fields plus the position and size that partitionTextParts
    /// assigns.
    /// </summary>
    private sealed class HyperText
    {
        public enum Type { NORMAL_TXT, CHANGE_COLOR, HYPERTXT_WITH_LINK, HYPERTXT_WITHOUT_LINK, HYPERTXT_IMAGE };

        /// <summary>
        /// Takes the text after "n#" up to the next field, written as a word character followed by
        /// "#", or up to the closing brackets.
        /// </summary>
        private static Regex DISPLAY_TXT_RGX = new Regex(@"\[\[n#([\w\W]+?)(\w#.*)*\]\]");
        /// <summary>
        /// FONT_COLOR_RGX and LINK_RGX take the value after "f#" or "l#", which ends the same way
        /// as the display text.
        /// </summary>
        private static Regex FONT_COLOR_RGX = new Regex(@"\[\[[\w\W]*f#(.+?)(\w#.*)*\]\]");
        private static Regex LINK_RGX = new Regex(@"\[\[[\w\W]*l#(.+?)(\w#.*)*\]\]");
        /// <summary>
        /// Image names run from "i#", "ih#" or "ia#" to the next "#", so each name needs a "#"
        /// after it.
        /// </summary>
        private static Regex NORMAL_IMG_RGX = new Regex(@"\[\[.*i#(.*?)#.*\]\]");
        private static Regex HOVER_IMG_RGX = new Regex(@"\[\[.*ih#(.*?)#.*\]\]");
        private static Regex ACTIVE_IMG_RGX = new Regex(@"\[\[.*ia#(.*?)#.*\]\]");
        /// <summary>
        /// The capture group makes Regex.Split keep the [[c#...]] tags among the pieces it returns.
        /// </summary>
        private static Regex CHG_COLOR_RGX = new Regex(@"(\[\[c#\w{6}?\]\])");
        private static Regex NEW_LINE_RGX = new Regex(@"^(\r\n)+");

        public string originText;
        public string displayText;
        public Type type;
        /// <summary>
        /// Opaque black is the "no colour" value that the rest of the class tests for.
        /// </summary>
        public Color fontColor = new Color(0f, 0f, 0f, 1);
        public String link;
        public String normalImage;
        public String hoverImage;
        public String activeImage;
        public float x;
        public float y;
        public float width;
        public float height;
        public int lineIndex;
        /// <summary>
        /// Set to false on every segment after the first of a span that spans several lines.
        /// </summary>
        public bool firstPartFlag = true;
        /// <summary>
        /// Makes the layout end the line after this part.
        /// </summary>
        public bool newlineFlag = false;
        public bool isHovering = false;

        /// <summary>
        /// Turns a plain run into parts. [[c#RRGGBB]] tags become colour changes, each leading \r\n
        /// becomes an empty newline part, and the rest is split at \r\n, with every segment but the
        /// last marked to end its line. Empty segments are dropped, so "a\r\n\r\nb" gives "a" with
        /// one break and then "b", while "\r\n\r\nab" gives two newline parts and then "ab".
        /// </summary>
        public static List<HyperText> bulidNormalText(String originText)
        {
            List<HyperText> tempList = new List<HyperText>();
            String[] chgColorTextList = CHG_COLOR_RGX.Split(originText);
            foreach (String subChgColorText in chgColorTextList)
            {
                if (subChgColorText.StartsWith("[[c") && subChgColorText.EndsWith("]]"))
                {
                    HyperText hyperText = new HyperText();
                    hyperText.originText = subChgColorText;
                    hyperText.type = HyperText.Type.CHANGE_COLOR;
                    // These are the six characters after "[[c#"; for example "ff8000" gives red 1,
                    // green about 0.5 and blue 0.
                    String tempColor = subChgColorText.Substring(4, 6);
                    try
                    {
                        float fontR = Convert.ToInt32(tempColor.Substring(0, 2), 16);
                        float fontG = Convert.ToInt32(tempColor.Substring(2, 2), 16);
                        float fontB = Convert.ToInt32(tempColor.Substring(4, 2), 16);
                        hyperText.fontColor = new Color(fontR / 255, fontG / 255, fontB / 255);
                    }
                    catch (FormatException e)
                    {
                        Debuger.LogError("Bulid change color from \"" + tempColor + "\" failed. Exception: " + e);
                        continue;
                    }
                    tempList.Add(hyperText);
                    continue;
                }
                Match match1 = NEW_LINE_RGX.Match(subChgColorText);
                if (match1.Success)
                {
                    // Each \r\n is two characters long, so half the match length is the number of
                    // breaks.
                    for (int i = 0; i < match1.Value.Length / 2; i++)
                    {
                        HyperText hyperText = new HyperText();
                        hyperText.originText = "\r\n";
                        hyperText.type = HyperText.Type.NORMAL_TXT;
                        hyperText.displayText = String.Empty;
                        hyperText.newlineFlag = true;
                        tempList.Add(hyperText);
                    }
                }
                String textWithoutNewline = NEW_LINE_RGX.Replace(subChgColorText, String.Empty);
                String[] normalTextList = Regex.Split(textWithoutNewline, "\r\n");
                for (int j = 0; j < normalTextList.Length; j++)
                {
                    if (normalTextList[j] == String.Empty)
                    {
                        continue;
                    }
                    HyperText hyperText = new HyperText();
                    hyperText.originText = normalTextList[j];
                    hyperText.type = HyperText.Type.NORMAL_TXT;
                    hyperText.displayText = normalTextList[j];
                    if (j != normalTextList.Length - 1)
                    {
                        hyperText.newlineFlag = true;
                    }
                    tempList.Add(hyperText);
                }
            }
            return tempList;
        }


        /// <summary>
        /// Builds the parts for one span. An "n#" span gives one part for each \r\n-separated
        /// segment, all sharing its link and colour, and an "i#" span gives a single image part. A
        /// colour that fails to parse becomes white rather than dropping the part.
        /// </summary>
        public static List<HyperText> bulidHyperText(String originText)
        {
            List<HyperText> tempList = new List<HyperText>();
            if (originText.StartsWith("[[n#"))
            {
                Match linkMatch = LINK_RGX.Match(originText);
                Type type = Type.HYPERTXT_WITHOUT_LINK;
                String link = null;
                if (linkMatch.Success)
                {
                    type = Type.HYPERTXT_WITH_LINK;
                    link = linkMatch.Groups[1].Value;
                }

                String fontColor = null;
                Match fontColorMatch = FONT_COLOR_RGX.Match(originText);
                if (fontColorMatch.Success)
                {
                    fontColor = fontColorMatch.Groups[1].Value;
                }

                String text = String.Empty;
                Match match = DISPLAY_TXT_RGX.Match(originText);
                if (match.Success)
                {
                    text = match.Groups[1].Value;
                }
                // A span with no display text yields no parts, because text is still empty here.
                String[] textList = Regex.Split(text, "\r\n");
                for (int i = 0; i < textList.Length; i++)
                {
                    if (textList[i] == String.Empty)
                    {
                        continue;
                    }
                    HyperText hyperText = new HyperText();
                    hyperText.originText = originText;
                    hyperText.type = type;
                    hyperText.link = link;
                    if (fontColor != null && fontColor != String.Empty)
                    {
                        try
                        {
                            float fontR = Convert.ToInt32(fontColor.Substring(0, 2), 16);
                            float fontG = Convert.ToInt32(fontColor.Substring(2, 2), 16);
                            float fontB = Convert.ToInt32(fontColor.Substring(4, 2), 16);
                            hyperText.fontColor = new Color(fontR / 255, fontG / 255, fontB / 255);
                        }
                        catch (Exception e)
                        {
                            Debuger.LogError("Bulid hyper text color from \"" + fontColor + "\" failed. Exception: " + e);
                            hyperText.fontColor = new Color(1, 1, 1);
                        }
                    }
                    hyperText.displayText = textList[i];
                    if (i > 0)
                    {
                        hyperText.firstPartFlag = false;
                    }
                    if (i != textList.Length - 1)
                    {
                        hyperText.newlineFlag = true;
                    }
                    tempList.Add(hyperText);
                }
            }
            else if (originText.StartsWith("[[i#"))
            {
                HyperText hyperText = new HyperText();
                hyperText.originText = originText;
                hyperText.type = Type.HYPERTXT_IMAGE;
                Match normalImgMatch = NORMAL_IMG_RGX.Match(originText);
                if (normalImgMatch.Success)
                {
                    hyperText.normalImage = normalImgMatch.Groups[1].Value;
                }
                Match hoverImgMatch = HOVER_IMG_RGX.Match(originText);
                if (hoverImgMatch.Success)
                {
                    hyperText.hoverImage = hoverImgMatch.Groups[1].Value;
                }
                Match activeImgMatch = ACTIVE_IMG_RGX.Match(originText);
                if (activeImgMatch.Success)
                {
                    hyperText.activeImage = activeImgMatch.Groups[1].Value;
                }
                Match linkMatch = LINK_RGX.Match(originText);
                if (linkMatch.Success)
                {
                    hyperText.link = linkMatch.Groups[1].Value;
                }
                tempList.Add(hyperText);
            }
            return tempList;
        }

        /// <summary>
        /// Copies every field except lineIndex and isHovering, which keep their defaults; callers
        /// set lineIndex after cloning.
        /// </summary>
        public HyperText clone()
        {
            HyperText copy = new HyperText();
            copy.originText = originText;
            copy.type = type;
            copy.displayText = displayText;
            copy.fontColor = fontColor;
            copy.link = link;
            copy.normalImage = normalImage;
            copy.hoverImage = hoverImage;
            copy.activeImage = activeImage;
            copy.x = x;
            copy.y = y;
            copy.width = width;
            copy.height = height;
            copy.newlineFlag = newlineFlag;
            copy.firstPartFlag = firstPartFlag;
            return copy;
        }
    }

    /// <summary>
    /// The parts that share one lineIndex, in the order they were added, together with the heights
    /// of the tallest and shortest of them.
    /// </summary>
    private sealed class HyperTextLine
    {
        public float maxHeight = 0f;
        /// <summary>
        /// 9999 is only a starting value, replaced by any real height.
        /// </summary>
        public float minHeight = 9999f;

        private List<HyperText> textParts = new List<HyperText>();

        public List<HyperText> TextParts
        {
            get { return textParts; }
        }

        public void addHyperText(HyperText hyperText)
        {
            textParts.Add(hyperText);
            updateLineHeight();
        }

        /// <summary>
        /// Rescans every part on each add; maxHeight can only grow and minHeight can only shrink.
        /// </summary>
        private void updateLineHeight()
        {
            foreach (HyperText hyperText in textParts)
            {
                if (maxHeight < hyperText.height)
                {
                    maxHeight = hyperText.height;
                }
                if (minHeight > hyperText.height)
                {
                    minHeight = hyperText.height;
                }
            }
        }
    }
}
