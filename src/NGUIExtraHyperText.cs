/*
 * Turns a marked-up string into a block of NGUI labels and sprites created as children of this
 * object, wrapped to remainingWidth and capped at maxLineNum lines. setText or appendText queues
 * the string, and CreateHyperLabel folds the queue into temporaryText. analyzeText then cuts the
 * buffer into HyperText parts: plain runs, [[c#RRGGBB]] colour changes, [[n#...]] text with
 * optional f# colour and l# link fields, and [[i#...]] images. partitionTextParts gives each part
 * an x position and a line index, splitting parts too wide for a line, and CreateHyperText creates
 * the child objects line by line. Every call destroys the existing children and lays out the whole
 * buffer again, so Awake must have run first to cache the transform they are built under.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// 相比较NGUIHyperText所做出的增强：
/// 支持换行
/// </summary>
public class NGUIExtraHyperText : MonoBehaviour {

    //Pattern to match hyper text format.
    private const string hyperPattern = @"(\[\[(n#|i#)[\w\W]*?\]\])";
    //Pattern to search all different color in hyper text.
    private const string chgColorPattern = @"(\[\[c#\w{6}?\]\])";

    /// <summary>
    /// Parent of every generated label and sprite; it is cached in Awake, so setText and appendText
    /// need Awake to have run before them.
    /// </summary>
    private Transform tr;
    /// <summary>
    /// Cached only so Awake can attach NGUIExtraPanelControl to the parent, so the object must have
    /// a parent.
    /// </summary>
    private Transform parentTransform;

    /// <summary>
    /// Supplies sprite sizes during layout and the sprites drawn for [[i#...]] parts; layout reads
    /// it for any part with an image name, so it must be set whenever the text contains image tags.
    /// </summary>
    [SerializeField]
    public UIAtlas hyperImageAtlas;

    //Font for the text.
    public UIFont font;
    //Effect for the text.
    public UILabel.Effect fontEffect;
    //Color for the text.
    public Color fontColor = new Color(0.7f, 0.7f, 0.7f, 1f);
    //Effect color for the text.
    public Color effectColor = new Color(0.7f, 0.7f, 0.7f, 1f);
    //Size for the text.
    public float fontSize = 14f;

    //Gap for each world.
    public float wordSpacing;

    //The temporary string used to store the appendText.
    private string temporaryText = string.Empty;

    //Display max line counts of this hyper text.
    public int maxLineNum = 30;

    //The display position of this hyper text.
    public Vector2 positon = new Vector2(10, 10);

    //The max value of display.
    public Vector2 dialogbox = Vector2.zero;

    //The width of remaining.
    public float remainingWidth = 400f;

    /// <summary>
    /// Height in local units of the lines last drawn: CreateHyperText adds each following line's
    /// MaxHeight plus 4 units of spacing, then the first line's MaxHeight. setText and appendText
    /// reset it to 0 before rebuilding, because it also serves as the running y offset while labels
    /// are placed.
    /// </summary>
    public float TotalHeight
    {
        get { return totalHeight; }
        set { totalHeight = value; }
    }

    //The total of height.
    private float totalHeight;

    [SerializeField]
    public UIAtlas sliderButtonAtlas;

    //The name of slider button.
    public string sliderButtonName;
    //The name of slider background.
    public string sliderBackgroundName;

    //The width of slider.
    public float sliderWidth = 20f;
    //The height of slider.
    public float sliderHeight = 20f;

    //The color of slider button.
    public Color sliderButtonColor = new Color(0.7f, 0.7f, 0.7f, 1f);
    //The color of slider background.
    public Color sliderBackgroundColor = new Color(0.7f, 0.7f, 0.7f, 1f);

    //Whether the hyper text changes color on hover.
    public bool enabledHypertextColorOnHover;
    //The color of hyper text on hover.
    public Color hypertextColorOnHover = Color.white;

    //List of display lines.
    private List<HyperTextLine> lineList = new List<HyperTextLine>();

    /// <summary>
    /// HyperTextLine.
    /// </summary>
    private sealed class HyperTextLine
    {
        //The max height of line.
        private float maxHeight;

        //List of text parts.
        private List<HyperText> textParts = new List<HyperText>();

        //The min height of line.
        private float minHeight = 9999f;

        #region Properties
        //Get the list of text parts.
        public List<HyperText> Textparts
        {
            get { return textParts; }
        }

        //Get or set the min height of line.
        public float MinHeight
        {
            get { return minHeight; }
            set { minHeight = value; }
        }

        //Get or set the max height of line.
        public float MaxHeight
        {
            get { return maxHeight; }
            set { maxHeight = value; }
        }
        #endregion

        #region Methods
        //Add text to the line.
        public void addHyperText(HyperText hyperText)
        {
            textParts.Add(hyperText);
            refreshLineHeight();
        }

        //Refresh line height.
        private void refreshLineHeight()
        {
            // Both extremes are recomputed over every part on each add; MaxHeight starts at 0 and
            // MinHeight at 9999, so the first part sets both. Example: parts of height 14 and 20
            // give MinHeight 14 and MaxHeight 20, and CreateHyperText uses MaxHeight as the line's
            // height.
            foreach (HyperText hyperText in textParts)
            {
                if (MaxHeight < hyperText.height)
                {
                    MaxHeight = hyperText.height;
                }

                if (MinHeight > hyperText.height)
                {
                    MinHeight = hyperText.height;
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// PendingText.
    /// </summary>
    private sealed class PendingText
    {
        /// <summary>
        /// When CreateHyperLabel replays the queue, INIT replaces the buffered text and APPEND adds
        /// to it.
        /// </summary>
        public enum PendingOperation
        {
            INIT = 0,
            APPEND
        }

        public PendingOperation op;

        public string text = string.Empty;

        /// <summary>
        /// Private, so instances come only from build.
        /// </summary>
        private PendingText()
        {
        }

        //Build pending text data from string and operation.
        public static PendingText build(string text, PendingOperation op)
        {
            PendingText pendingText = new PendingText { text = text, op = op };
            return pendingText;
        }
    }

    /// <summary>
    /// Chosen by the HyperText builders: NORMAL_TXT for plain runs and blank lines, CHANGE_COLOR
    /// for [[c#...]] tags, the two link kinds for [[n#...]] depending on an l# field, and
    /// HYPERTXT_IMAGE for [[i#...]] tags. Layout and drawing test normalImage and displayText
    /// rather than this value.
    /// </summary>
    private enum HyperTextType
    {
        NORMAL_TXT = 0, //normal text
        CHANGE_COLOR,   //change color
        HYPERTXT_WITH_LINK, //hypertext with link
        HYPERTXT_WITHOUT_LINK,  //hypertext without link
        HYPERTXT_IMAGE, //image with or without link
    }

    /// <summary>
    /// HyperText.
    /// </summary>
    private sealed class HyperText
    {
        /// <summary>
        /// The markup this part came from; every piece of a multi-line [[n#...]] tag holds the
        /// whole tag here.
        /// </summary>
        public string originText;

        public HyperTextType type;

        /// <summary>
        /// The text a label shows. It is empty for colour-change and blank-line parts, and it is
        /// cut further when a part is split to fit a line.
        /// </summary>
        public string displayText;

        /// <summary>
        /// Opaque black means no colour was given: CreateHyperText draws such parts in the running
        /// colour, and only parts with another value change that colour. A parsed colour of exactly
        /// 000000 is treated the same way.
        /// </summary>
        public Color fontColor = new Color(0f, 0f, 0f, 1f);

        /// <summary>
        /// Link text from an l# field, or null. For text parts a non-null value adds a collider, a
        /// control component and a child object named after the link; image parts get the collider
        /// and control regardless and the link child only when this is set.
        /// </summary>
        public string link;

        /// <summary>
        /// Sprite names from the i#, ih# and ia# fields; a non-null normalImage marks the part as
        /// an image during layout and drawing.
        /// </summary>
        public string normalImage;
        public string hoverImage;
        public string activeImage;

        /// <summary>
        /// Layout results in local units. x is measured from the left edge before positon.x is
        /// added, and width and height come from the atlas sprite or from the printed size times
        /// fontSize.
        /// </summary>
        public float x;
        public float y;
        public float width;
        public float height;

        /// <summary>
        /// Index of the laid-out line, counted from the first line of the whole buffer before
        /// CreateHyperText drops lines beyond maxLineNum.
        /// </summary>
        public int lineIndex;

        /// <summary>
        /// Set on every piece that ends at a line break, so layout moves the next part to a new
        /// line.
        /// </summary>
        public bool newlineFlag;

        /// <summary>
        /// False on the second and later pieces of a [[n#...]] tag that was split at line breaks.
        /// </summary>
        public bool firstPartFlag = true;

        public bool isHovering;

        #region RegExpress
        /// <summary>
        /// Captures the text after n# up to the next field of the form letter-plus-# or up to the
        /// closing brackets. Example: in [[n#Hi f#ff0000 l#shop]] it yields "Hi " including the
        /// space, fontColorRgx yields "ff0000 " and linkRgx yields "shop".
        /// </summary>
        private static readonly Regex displayTxtRgx = new Regex(@"\[\[n#([\w\W]+?)(\w#.*)*\]\]");
        private static readonly Regex fontColorRgx = new Regex(@"\[\[[\w\W]*f#(.+?)(\w#.*)*\]\]");
        private static readonly Regex linkRgx = new Regex(@"\[\[[\w\W]*l#(.+?)(\w#.*)*\]\]");
        /// <summary>
        /// Each image name runs from its prefix to the next '#', so a name with no '#' after it is
        /// not found.
        /// </summary>
        private static readonly Regex normalImgRgx = new Regex(@"\[\[.*i#(.*?)#.*\]\]");
        private static readonly Regex hoverImgRgx = new Regex(@"\[\[.*ih#(.*?)#.*\]\]");
        private static readonly Regex activeImgRgx = new Regex(@"\[\[.*ia#(.*?)#.*\]\]");
        /// <summary>
        /// The capturing group makes Regex.Split keep each colour tag as its own element between
        /// the text pieces.
        /// </summary>
        private static readonly Regex chgColorRgx = new Regex(@"(\[\[c#\w{6}?\]\])");
        /// <summary>
        /// Matches only a run of CRLF pairs at the very start of a piece.
        /// </summary>
        private static readonly Regex newLineRgx = new Regex(@"^(\r\n)+");
        #endregion


        #region Methods
        //Build normal text;
        public static List<HyperText> bulidNormalText(string originText)
        {
            List<HyperText> normalTextList = new List<HyperText>();
            // Example: "a[[c#ff8000]]b" splits into "a", "[[c#ff8000]]" and "b".
            string[] normalTextLine = chgColorRgx.Split(originText);
            foreach (string s in normalTextLine)
            {
                if (s.StartsWith("[[c") && s.EndsWith("]]"))
                {
                    HyperText hyperText = new HyperText();
                    hyperText.originText = s;
                    hyperText.type = HyperTextType.CHANGE_COLOR;
                    // Skips the four characters "[[c#"; the tag pattern guarantees that exactly
                    // six word characters follow.
                    string cs = s.Substring(4, 6);               //get the code of color
                    try
                    {
                        // The tag pattern admits any word characters, so non-hex ones throw here;
                        // the tag is then logged and dropped, leaving the running colour
                        // unchanged. Example: ff8000 gives 255, 128 and 0, which is Color(1,
                        // 0.502, 0).
                        float r = Convert.ToInt32(cs.Substring(0, 2), 16);
                        float g = Convert.ToInt32(cs.Substring(2, 2), 16);
                        float b = Convert.ToInt32(cs.Substring(4, 2), 16);
                        hyperText.fontColor = new Color(r / 255f, g / 255f, b / 255f);       //analyse the code of color
                    }
                    catch (FormatException e)
                    {
                        Debuger.LogError("Bulid change color from \"" + cs + "\" failed. Exception: " + e);
                        continue;
                    }
                    normalTextList.Add(hyperText);
                }
                else
                {
                    //eat all first blank lines
                    Match newLineMatch = newLineRgx.Match(s);
                    if (newLineMatch.Success)
                    {
                        // Each CRLF is two characters, so two leading CRLF pairs yield two empty
                        // parts, each forcing its own line break.
                        for (int i = 0; i < newLineMatch.Value.Length / 2; i++)
                        {
                            HyperText hyperText = new HyperText();
                            hyperText.originText = "\r\n";
                            hyperText.type = HyperTextType.NORMAL_TXT;
                            hyperText.displayText = string.Empty;
                            hyperText.newlineFlag = true;
                            normalTextList.Add(hyperText);
                        }
                    }

                    //get the left text
                    string leftText = newLineRgx.Replace(s, string.Empty);
                    //deal with other line breaks
                    string[] breakTextList = Regex.Split(leftText, "\r\n");
                    // Every piece except the last is followed by a break and gets newlineFlag.
                    // Empty pieces are skipped, so inner blank lines collapse into one break.
                    // Example: "a", CRLF, CRLF, "b" splits into "a", "" and "b", giving a (with a
                    // break) and then b. A trailing CRLF leaves an empty last piece, so the piece
                    // before it still gets its break.
                    for (int i = 0; i < breakTextList.Length; i++)
                    {
                        if (breakTextList[i] == string.Empty)
                        {
                            continue;
                        }
                        HyperText hyperText = new HyperText();
                        hyperText.originText = breakTextList[i];
                        hyperText.type = HyperTextType.NORMAL_TXT;
                        hyperText.displayText = breakTextList[i];
                        if (i != breakTextList.Length - 1)
                        {
                            hyperText.newlineFlag = true;
                        }
                        normalTextList.Add(hyperText);
                    }
                }
            }
            return normalTextList;
        }

        //Build hyper text.
        public static List<HyperText> bulidHyperText(string originText)
        {
            List<HyperText> hyperTextList = new List<HyperText>();
            // The prefix test is case-sensitive, and a tag starting with neither prefix yields an
            // empty list.
            if (originText.StartsWith("[[n#"))
            {
                //Link
                Match linkMatch = linkRgx.Match(originText);
                // Link and colour are read once and shared by every piece the display text is
                // split into.
                HyperTextType type = HyperTextType.HYPERTXT_WITHOUT_LINK;
                string link = null;
                if (linkMatch.Success)
                {
                    type = HyperTextType.HYPERTXT_WITH_LINK;
                    link = linkMatch.Groups[1].Value;
                }

                //Font color
                string fontColor = null;
                Match fontColorMatch = fontColorRgx.Match(originText);
                if (fontColorMatch.Success)
                {
                    fontColor = fontColorMatch.Groups[1].Value;
                }

                //Display text
                string displayText = string.Empty;
                Match displayTxtMatch = displayTxtRgx.Match(originText);
                if (displayTxtMatch.Success)
                {
                    displayText = displayTxtMatch.Groups[1].Value;
                }

                //split by new line
                string[] splitByNewLineArr = Regex.Split(displayText, "\r\n");
                // Pieces are handled like plain text: empty ones are skipped, all but the last get
                // newlineFlag, and pieces after the first are marked as continuations. An empty
                // display text therefore produces no parts.
                for (int i = 0; i < splitByNewLineArr.Length; i++)
                {
                    if (splitByNewLineArr[i] == string.Empty)
                    {
                        continue;
                    }
                    HyperText hyperText = new HyperText();
                    hyperText.originText = originText;
                    hyperText.type = type;
                    hyperText.link = link;
                    if (fontColor != null && fontColor != string.Empty)
                    {
                        // A colour shorter than six characters throws from Substring and a non-hex
                        // one throws from Convert. Either case is logged and the piece falls back
                        // to white rather than to the running colour.
                        try
                        {
                            float r = Convert.ToInt32(fontColor.Substring(0, 2), 16);
                            float g = Convert.ToInt32(fontColor.Substring(2, 2), 16);
                            float b = Convert.ToInt32(fontColor.Substring(4, 2), 16);
                            hyperText.fontColor = new Color(r / 255f, g / 255f, b / 255f);
                        }
                        catch (Exception e)
                        {
                            Debuger.LogError("Bulid hyper text color from \"" + fontColor + "\" failed. Exception: " + e);
                            hyperText.fontColor = new Color(1f, 1f, 1f);
                        }
                    }
                    hyperText.displayText = splitByNewLineArr[i];
                    if (i > 0)
                    {
                        hyperText.firstPartFlag = false;
                    }
                    if (i != splitByNewLineArr.Length - 1)
                    {
                        hyperText.newlineFlag = true;
                    }

                    hyperTextList.Add(hyperText);
                }
            }
            else if (originText.StartsWith("[[i#"))
            {
                // An image tag always yields exactly one part, and any name that is missing stays
                // null.
                HyperText hyperText = new HyperText();
                hyperText.originText = originText;
                hyperText.type = HyperTextType.HYPERTXT_IMAGE;
                //for image
                Match normalImgMatch = normalImgRgx.Match(originText);
                if (normalImgMatch.Success)
                {
                    hyperText.normalImage = normalImgMatch.Groups[1].Value;
                }

                Match hoverImgMatch = hoverImgRgx.Match(originText);
                if (hoverImgMatch.Success)
                {
                    hyperText.hoverImage = hoverImgMatch.Groups[1].Value;
                }

                Match activeImgMatch = activeImgRgx.Match(originText);
                if (activeImgMatch.Success)
                {
                    hyperText.activeImage = activeImgMatch.Groups[1].Value;
                }

                //for link
                Match linkMatch = linkRgx.Match(originText);
                if (linkMatch.Success)
                {
                    hyperText.link = linkMatch.Groups[1].Value;
                }

                hyperTextList.Add(hyperText);
            }

            return hyperTextList;
        }

        //Clone.
        public HyperText clone()
        {
            // Copies every field except lineIndex and isHovering; layout sets lineIndex on each
            // clone itself.
            HyperText cloneObj = new HyperText();
            cloneObj.originText = this.originText;
            cloneObj.type = this.type;
            cloneObj.displayText = this.displayText;
            cloneObj.fontColor = this.fontColor;
            cloneObj.link = this.link;
            cloneObj.normalImage = this.normalImage;
            cloneObj.hoverImage = this.hoverImage;
            cloneObj.activeImage = this.activeImage;
            cloneObj.x = this.x;
            cloneObj.y = this.y;
            cloneObj.width = this.width;
            cloneObj.height = this.height;
            cloneObj.newlineFlag = this.newlineFlag;
            cloneObj.firstPartFlag = this.firstPartFlag;

            return cloneObj;
        }
        #endregion

    }

    //List of pending text.
    private List<PendingText> pendingList = new List<PendingText>();

    //List of link clicked callback.
    public List<NGUIExtraHyperTextControl.LinkClickedCallback> linkClickedCallbacks = new List<NGUIExtraHyperTextControl.LinkClickedCallback>();
    //List of link hovered callback.
    public List<NGUIExtraHyperTextControl.LinkHoveredCallback> linkHoveredCallbacks = new List<NGUIExtraHyperTextControl.LinkHoveredCallback>();

    //Create hyper text label.
    private void CreateHyperLabel()
    {
        // The queue is replayed in order into temporaryText: an INIT entry resets the buffer to
        // the first entry's text, and each APPEND adds its text. Only the first entry is removed
        // afterwards, so after setText the queue is empty and each appendText adds one APPEND that
        // is replayed and removed. temporaryText therefore keeps all text set or appended since
        // the last setText.
        if (pendingList.Count > 0)
        {
            PendingText firstText = pendingList[0];
            foreach (PendingText pending in pendingList)
            {
                if (pending.op == PendingText.PendingOperation.INIT)
                {
                    temporaryText = firstText.text;
                }
                else if (pending.op == PendingText.PendingOperation.APPEND)
                {
                    temporaryText += pending.text;
                }
            }

            analyzeText();

            pendingList.Remove(firstText);
        }
    }

    //Analyze the text to build a hyper text.
    private void analyzeText()
    {
        //Store all hyper text object.
        List<HyperText> textList = new List<HyperText>();

        //Store all hyper label text.
        List<string> hyperTextPart = new List<string>();

        //Match hyper text format.
        Regex r = new Regex(hyperPattern, RegexOptions.IgnoreCase);
        // Matching ignores case and is lazy, so each tag ends at the first ]]. A [[c#...]] tag is
        // not matched here and stays inside the plain text.
        MatchCollection mc = r.Matches(temporaryText);
        if (mc.Count > 0)
        {
            foreach (Match m in mc)
            {
                hyperTextPart.Add(m.Value);
            }
        }

        //Replace all substring
        string replaceString = "::H::";
        // Tags are swapped for a marker and the string is split on it, so plain pieces, possibly
        // empty, alternate with tags. Example: "a[[n#x]]b" gives plain pieces "a" and "b" and the
        // tag "[[n#x]]".
        string normalTxtPart = Regex.Replace(temporaryText, hyperPattern, replaceString);
        string[] normalTxtPartArr = normalTxtPart.Split(new string[] { replaceString }, StringSplitOptions.None);
        // Adds plain piece i and then tag i, restoring the original order, and stops once both
        // lists are exhausted. In the example, i=0 adds a and the tag, i=1 adds b, and i=2 adds
        // nothing and breaks.
        for (int i = 0; ; i++)
        {
            int processCount = 0;
            //Normal text
            if (normalTxtPartArr.Length >= i + 1)
            {
                if (normalTxtPartArr[i] != string.Empty)
                {
                    textList.AddRange(HyperText.bulidNormalText(normalTxtPartArr[i]));
                }
                processCount++;
            }

            //Hyper text
            if (hyperTextPart.Count >= i + 1)
            {
                string hyperTxt = hyperTextPart[i];
                textList.AddRange(HyperText.bulidHyperText(hyperTxt));
                processCount++;
            }

            if (processCount == 0)
            {
                break;
            }
        }

        partitionTextParts(textList);
    }

    //Set the text of hyper label, which is the first text.Must set here first.
    public void setText(string text)
    {
        // Destroy defers removal to the end of the frame, so the old children still exist while
        // the new ones are created.
        foreach (Transform child in tr)
        {
            Destroy(child.gameObject);
        }
        totalHeight = 0;

        // Clearing the queue first makes this INIT the only entry, so the buffer restarts from
        // this text.
        PendingText pendingLabelText = PendingText.build(text, PendingText.PendingOperation.INIT);
        pendingList.Clear();
        pendingList.Add(pendingLabelText);

        CreateHyperLabel();
    }

    //Append the text to the created hyper label.
    public void appendText(string text)
    {
        PendingText pendingLabelText = PendingText.build(text, PendingText.PendingOperation.APPEND);
        pendingList.Add(pendingLabelText);
        // Appended text is queued here and the whole text is laid out again below.
        int maxPendingCount = maxLineNum * 3;
        // Only the newest maxLineNum * 3 entries are kept, which is 90 with the default of 30.
        if (pendingList.Count > maxPendingCount)
        {
            pendingList = pendingList.GetRange(pendingList.Count - maxPendingCount, maxPendingCount);
        }

        // Every append rebuilds from the whole buffer, so the cost grows with the total text
        // appended, not just with this piece.
        foreach (Transform child in tr)
        {
            Destroy(child.gameObject);
        }
        totalHeight = 0;

        CreateHyperLabel();
    }

    //This function can split one string using different way, if the last string has gap between the border and it, then the next one word will act as the last string to adapt to the remaining width.Except this, just split it at the position (remainingWidth - string's width) is 0.
    private string[] splitString(UIFont font, string text, float remainingWidth, float positionX)
    {
        // Element 0 is the part that fits on the current line, or null when nothing can be split
        // off, and element 1 is the rest. Widths come from NGUIText.CalculatePrintedSize times
        // fontSize.
        string[] splittedStr = new string[2];
        //If there is only one word, just return.
        if (text.Length == 1)
        {
            splittedStr[0] = null;
            splittedStr[1] = text;
            return splittedStr;
        }

        //Define the middle position, we begin it at the middle.
        int middlePosition = text.Length / 2;

        // Binary search over the cut position: minConstant is the shortest prefix known to be too
        // wide, maxConstant is the longest prefix known to fit, and the step halves each round
        // until it reaches 1.
        int position = middlePosition;

        //Flag to mark the plus or subtract to the position.
        int flag = 0;
        float minConstant = text.Length;
        float maxConstant = 0f;

        while (true)
        {

            string splitStr = text.Substring(0, position);
            Vector2 splitStrSize = NGUIText.CalculatePrintedSize(splitStr);
            float splitStrWidth = positionX + splitStrSize.x * fontSize;

            // positionX is where the prefix would start, so the test compares the prefix's right
            // edge against remainingWidth.
            if (splitStrWidth > remainingWidth)
            {
                minConstant = position;
                flag = -1;
            }

            if (splitStrWidth < remainingWidth)
            {
                maxConstant = position;
                flag = 1;
            }

            if (splitStrWidth == remainingWidth)
            {
                break;
            }

            if (flag == 0)
            {
                break;
            }

            if (middlePosition > 1)
            {
                middlePosition = middlePosition / 2;
            }

            position = position + flag * middlePosition;
            // Stops when the fitting length and the too-wide length are adjacent; a cursor that
            // landed on the too-wide length is stepped back one. Example with 8 characters: 4 is
            // too wide (step 2, try 2), 2 fits (step 1, try 3), 3 fits (try 4), then 4 and 3 are
            // adjacent, so the cursor drops from 4 to 3 and the cut falls after 3 characters.
            if (minConstant - maxConstant == 1f && middlePosition == 1)
            {
                if (position == minConstant)
                {
                    --position;
                }

                break;
            }
        }

        //No point to split.
        if (position == 0 || position == text.Length)
        {
            // A cut at 0 or at the full length leaves nothing to move, so the whole text is
            // returned as the remainder.
            splittedStr[0] = null;
            splittedStr[1] = text;
            return splittedStr;
        }

        splittedStr[0] = text.Substring(0, position);
        splittedStr[1] = text.Substring(position, text.Length - position);

        return splittedStr;
    }

    //Partition the text, split all text to each line.And if the remaining width is less than 16, then we move to a new line, we assume the minimum width is 16.
    private void partitionTextParts(List<HyperText> textList)
    {
        // curWidth is the x cursor on the current line and curLine is that line's index. parts
        // collects every placed piece in order, and lineList is rebuilt from it at the end.
        int textCount = 0;
        lineList.Clear();
        float curWidth = 0f;
        int curLine = 0;
        List<HyperText> parts = new List<HyperText>();
        foreach (HyperText hyperText in textList)
        {
            // Images take their size from the atlas sprite and start a tenth of their width left
            // of the cursor. An image that would pass the right edge moves to x 0 on a new line;
            // one that ends exactly at the edge stays and closes the line. The cursor then
            // advances by the width plus two word gaps.
            if (hyperText.normalImage != null)
            {
                hyperText.width = hyperImageAtlas.GetSprite(hyperText.normalImage).width;
                hyperText.height = hyperImageAtlas.GetSprite(hyperText.normalImage).height;

                hyperText.x = curWidth - hyperText.width / 10f;
                hyperText.lineIndex = curLine;

                if (hyperText.x + hyperText.width > remainingWidth)
                {
                    curWidth = 0;
                    curLine++;

                    hyperText.x = curWidth;
                    hyperText.lineIndex = curLine;
                    parts.Add(hyperText);
                }
                else if (hyperText.x + hyperText.width == remainingWidth)
                {
                    parts.Add(hyperText);
                    curWidth = 0;
                    curLine++;
                }
                else
                {
                    parts.Add(hyperText);
                }

                curWidth = curWidth + hyperText.width + wordSpacing * 2;
            }
            else
            {
                // Text size is CalculatePrintedSize times fontSize, the same scale CreateHyperText
                // later applies to the label's transform.
                string text = hyperText.displayText;
                Vector2 ts = NGUIText.CalculatePrintedSize(hyperText.displayText);
                float width = ts.x * fontSize;
                float height = ts.y * fontSize;

                //Wrap when the remaining width is too small.
                if (curWidth + 16 > remainingWidth)
                {
                    // With less than 16 units left, the part starts a new line instead of being
                    // squeezed in. Example: with remainingWidth 400 and the cursor at 390, the
                    // part moves to the next line at x 0.
                    curWidth = 0;
                    curLine++;
                }


                hyperText.x = curWidth;
                hyperText.width = width;
                hyperText.height = height;
                hyperText.lineIndex = curLine;

                // A part that ends exactly at the edge closes the line without being split.
                if (hyperText.x + hyperText.width == remainingWidth)
                {
                    hyperText.lineIndex = curLine;
                    parts.Add(hyperText);

                    curWidth = 0;
                    curLine++;
                }
                else if (hyperText.x + hyperText.width > remainingWidth)
                {
                    // Cuts the text repeatedly: the fitting front goes on the current line and a
                    // new line follows. If nothing fits after earlier parts, the loop moves to a
                    // fresh line and retries there when the part's original width exceeds the
                    // line. The remainder is placed if it fits or if no cut was made; otherwise it
                    // becomes the text for the next round. Example: at cursor 0 with width 400, a
                    // run 1000 wide is cut into about 400, 400 and 200 across three lines.
                    while (true)
                    {
                        string[] splitText = splitString(font, text, remainingWidth, curWidth);

                        string frontText = splitText[0];
                        if (frontText != null)
                        {
                            HyperText htf = hyperText.clone();
                            htf.displayText = splitText[0];
                            Vector2 s1 = NGUIText.CalculatePrintedSize(htf.displayText);
                            float width1 = s1.x * fontSize;
                            float height1 = s1.y * fontSize;

                            htf.x = curWidth;
                            htf.width = width1;

                            htf.height = height1;
                            htf.lineIndex = curLine;
                            parts.Add(htf);

                            curWidth = 0;
                            curLine++;
                            textCount++;
                        }
                        else if (curWidth > 0f)
                        {
                            curWidth = 0;
                            curLine++;
                            if (width > remainingWidth)
                            {
                                continue;
                            }
                        }

                        string latterTxt = splitText[1];
                        HyperText htl = hyperText.clone();
                        htl.displayText = latterTxt;
                        Vector2 s2 = NGUIText.CalculatePrintedSize(htl.displayText);
                        float width2 = s2.x * fontSize;
                        float height2 = s2.y * fontSize;

                        htl.x = curWidth;
                        htl.width = width2;
                        htl.height = height2;

                        //if word is still too long,test it
                        if (htl.x + htl.width > remainingWidth && frontText != null)
                        {
                            text = latterTxt;
                            continue;
                        }
                        else
                        {
                            htl.lineIndex = curLine;
                            parts.Add(htl);
                            // Only this last piece applies newlineFlag; earlier pieces have
                            // already ended their lines.
                            if (htl.newlineFlag)
                            {
                                curWidth = 0;
                                curLine++;
                            }
                            else
                            {
                                curWidth += htl.width + wordSpacing;
                            }
                            break;
                        }
                    }
                }
                else
                {
                    // A part that fits advances the cursor by its width plus one word gap, and
                    // newlineFlag then resets the cursor onto a new line.
                    hyperText.lineIndex = curLine;
                    parts.Add(hyperText);
                    
                    curWidth = curWidth + hyperText.width + wordSpacing;
               
                    if (hyperText.newlineFlag)
                    {
                        curWidth = 0;
                        curLine++;
                    }
                }
            }
            textCount++;
        }
        //Put the parsed text to the respective lines
        foreach (HyperText hyperText in parts)
        {
            // Parts arrive in line order, so a new HyperTextLine is appended whenever a part's
            // lineIndex reaches the current count. Each part is then added to its line, which also
            // updates that line's heights.
            if (lineList.Count < hyperText.lineIndex + 1)
            {
                lineList.Add(new HyperTextLine());
            }
            HyperTextLine line = lineList[hyperText.lineIndex];
            line.addHyperText(hyperText);
        }

        // Drawing follows directly, so every layout immediately replaces the visible children.
        CreateHyperText();
    }

    //Create hyper text.
    public void CreateHyperText()
    {
        // count numbers the created objects for their names, and positionY is the top edge taken
        // from positon.y. currentColor starts at fontColor and follows colour changes in reading
        // order.
        int count = 0;
        float heightSpacing = 4f;

        float positionY = -positon.y;
        int curLine = 0;
        Color currentColor = fontColor;

        int endLineIndex = lineList.Count - maxLineNum >= 0 ? lineList.Count - maxLineNum : 0;

        //添加的行数大于规定显示行数  
        if (endLineIndex > 0)
        {
            float totalHeightNeedRemoved = 0f;
            for (int index = 0; index < endLineIndex; index++)
            {
                // Dropped lines are still scanned for colours, so the kept text continues in the
                // last colour set before it.
                foreach (var item in lineList[index].Textparts)
                {
                    if (item.fontColor != new Color(0f, 0f, 0f, 1f))
                    {
                        currentColor = item.fontColor;
                    }
                }

                totalHeightNeedRemoved += lineList[index].MaxHeight;
            }
            // lineList itself is trimmed, so afterwards the field holds only the drawn lines.
            lineList = lineList.GetRange(endLineIndex, maxLineNum);
        }

        for (int l = 0; l < lineList.Count; l++)
        {
            // A first line taller than 20 units lowers positionY by its height less twice
            // positon.y.
            if (l == 0 && lineList[0].MaxHeight > 20f)
            {
                positionY -= lineList[0].MaxHeight - positon.y * 2f;
            }

            foreach (HyperText hyperText in lineList[l].Textparts)
            {
                // Index into the trimmed list; after the parts loop it holds the line of the last
                // part and selects which line's height is added next.
                curLine = hyperText.lineIndex - endLineIndex;

                //if the text is a image
                if (hyperText.normalImage != null)
                {
                    float offsetHeight = 0f;
                    GameObject childLabel = new GameObject("image" + count + " " + hyperText.lineIndex);
                    childLabel.layer = 9;
                    childLabel.transform.parent = tr;
                    UISprite curSprite = childLabel.AddComponent("UISprite") as UISprite;
                    curSprite.atlas = hyperImageAtlas;
                    curSprite.spriteName = hyperText.normalImage;
                    curSprite.pivot = UIWidget.Pivot.TopLeft;
                    // Images are offset vertically against the font size. Example with fontSize
                    // 14: a sprite 20 high gives 6 + 7 = 13, and one 10 high gives -4 + 2 = -2.
                    offsetHeight = hyperText.height - fontSize;
                    offsetHeight += offsetHeight < 0f ? -offsetHeight / 2f : fontSize / 2f;
                    curSprite.transform.localPosition = new Vector3(hyperText.x + positon.x, positionY - totalHeight + offsetHeight, 0f);
                    curSprite.MakePixelPerfect();

                    //set the collider of this image
                    BoxCollider bc = childLabel.AddComponent<BoxCollider>();
                    // The collider is placed from its current size so that it extends right and
                    // down from the top-left pivot, slightly in front at z -1.
                    bc.center = new Vector3(bc.size.x / 2f + 0.1f, -(bc.size.y / 2f + 0.1f), -1f);


                    // Image parts always receive a collider and a control component, and the
                    // current callbacks are added into the new control's lists.
                    NGUIExtraHyperTextControl hyperTextControl = childLabel.AddComponent<NGUIExtraHyperTextControl>();
                    hyperTextControl.linkClickedCallbacks.AddRange(linkClickedCallbacks);
                    hyperTextControl.linkHoveredCallbacks.AddRange(linkHoveredCallbacks);


                    // Hover and active sprite names, and the link, are attached as empty child
                    // objects whose names carry the value after a fixed prefix. The hover and
                    // active children are created even when their names are null.
                    GameObject hoverLabel = new GameObject("hover" + hyperText.hoverImage);
                    hoverLabel.transform.parent = curSprite.transform;

                    GameObject activeLabel = new GameObject("active" + hyperText.activeImage);
                    activeLabel.transform.parent = curSprite.transform;

                    if (hyperText.link != null)
                    {
                        GameObject linkLabel = new GameObject("link" + hyperText.link);
                        linkLabel.transform.parent = curSprite.transform;
                        linkLabel.layer = 9;
                    }
                    count++;
                }
                else
                {
                    // A textless part with a set colour is a colour change: it only updates
                    // currentColor for the parts after it and creates no label.
                    if ((hyperText.displayText == null || hyperText.displayText == string.Empty) && (hyperText.fontColor != new Color(0f, 0f, 0f, 1f)))
                    {
                        currentColor = hyperText.fontColor;
                        continue;
                    }

                    GameObject childLabel = new GameObject("label" + count + " " + hyperText.lineIndex);
                    childLabel.layer = 9;
                    childLabel.transform.parent = tr;
                    UILabel label = childLabel.AddComponent("UILabel") as UILabel;
                    // Bracketed sequences are shown as written instead of being parsed by NGUI.
                    label.supportEncoding = false;
                    label.bitmapFont = font;
                    label.effectStyle = fontEffect;
                    label.effectColor = effectColor;
                    label.pivot = UIWidget.Pivot.TopLeft;
                    label.text = hyperText.displayText;
                    // Parts without their own colour use the running colour, so a [[c#...]] tag
                    // colours the plain text that follows it.
                    if (hyperText.fontColor == new Color(0f, 0f, 0f, 1f))
                    {
                        label.color = currentColor;
                    }
                    else
                    {
                        label.color = hyperText.fontColor;
                    }
                    Vector2 ts = NGUIText.CalculatePrintedSize(hyperText.displayText);
                    // Labels are sized by scaling the transform by fontSize, which matches the
                    // widths measured during layout.
                    childLabel.transform.localScale = new Vector3(fontSize, fontSize, 0f);
                    // Every part on a line shares the same y: the block top minus the height
                    // accumulated by earlier lines.
                    childLabel.transform.localPosition = new Vector3(hyperText.x + positon.x, positionY - totalHeight, 0f);
                    count++;

                    if (hyperText.link != null)
                    {
                        // The collider covers the printed size in the label's unscaled units,
                        // running down and right from the top-left pivot; the transform's fontSize
                        // scale brings it to the drawn size.
                        Bounds newBounds = new Bounds(
                            new Vector3(ts.x / 2f, -ts.y / 2f, 0f),
                            new Vector3(ts.x, ts.y, 1f)
                            );

                        BoxCollider bc = childLabel.AddComponent<BoxCollider>();
                        bc.center = newBounds.center;
                        bc.size = newBounds.size;
                        NGUIExtraHyperTextControl hyperTextControl = childLabel.AddComponent<NGUIExtraHyperTextControl>();
                        hyperTextControl.linkClickedCallbacks.AddRange(linkClickedCallbacks);
                        hyperTextControl.linkHoveredCallbacks.AddRange(linkHoveredCallbacks);
                        GameObject linkLabel = new GameObject("link" + hyperText.link);
                        linkLabel.transform.parent = label.transform;
                        linkLabel.layer = 9;
                    }
                }
            }
            //the next line is a new line, then recalculate the height
            if (curLine != lineList.Count - 1)
            {
                // Before moving on, the next line's height plus 4 units is added so that line is
                // placed below this one. Example with heights 14, 20 and 14: the lines are placed
                // at 0, 24 and 42, and after the loop adding the first line's 14 gives a
                // totalHeight of 56.
                totalHeight += lineList[curLine + 1].MaxHeight + heightSpacing;
            }
        }
        if (lineList.Count > 0)
        {
            totalHeight += lineList[0].MaxHeight;
        }
    }

    //Start.
    private void Start()
    {
        // A zero in either dimension replaces both with 420 by 300; otherwise both are rounded to
        // whole units.
        if (dialogbox.x == 0f || dialogbox.y == 0f)
        {
            dialogbox.x = 420f;
            dialogbox.y = 300f;
        }
        else
        {
            dialogbox.x = Mathf.RoundToInt(dialogbox.x);
            dialogbox.y = Mathf.RoundToInt(dialogbox.y);
        }

        // Widths below 16 are raised to 380. Start runs after Awake, so any setText or appendText
        // call made before Start lays out with remainingWidth as it stood.
        if (Mathf.FloorToInt(remainingWidth) < 16)
        {
            remainingWidth = 380f;
        }
    }

    // Awake.
    private void Awake()
    {
        // Caches the transforms that setText and appendText need and adds NGUIExtraPanelControl to
        // the parent, so the object needs a parent when it wakes.
        tr = transform;
        parentTransform = tr.parent;
        // Add the panel control to the panel
        parentTransform.gameObject.AddComponent<NGUIExtraPanelControl>();
    }
}
