/*
 * Manages one tooltip panel that holds several boards, each made of a component, a label, a
 * background sprite and an optional close button. setText wraps a board's text and sizes its
 * background around it. show and showAt then place the board next to the pointer or a given point,
 * choosing a side by screen quadrant and keeping it on screen. Positions are converted between
 * screen pixels and UI units with a factor based on screen height. Update hides all boards on any
 * touch or mouse release once a short grace time has passed. showFrameOfSender places a highlight
 * frame, copied from a template, on the button that opened the tooltip.
 */
using UnityEngine;
using System;

[AddComponentMenu("NGUIExtra/Tooltip")]
public class NGUIExtraTooltip : NGUIExtraPanel<NGUIExtraTooltip>
{
    static NGUIExtraTooltip()
    {
        // Registers the panel name panel_tooltip with the shared show logic, with no group and no
        // loading indicator.
        CreateSetup("panel_tooltip");
    }

    public NGUIExtraCursor cursor;

    [Serializable]
    public sealed class TooltipBoard
    {
        public NGUIExtraComponent cmp;
        public UILabel labText;
        public UISprite sprBG;
        public NGUIExtraButton btnClose;
    }

    /// <summary>
    /// Each entry is a separate board; the index parameters of the methods below point into this
    /// array.
    /// </summary>
    public TooltipBoard[] tooltipBoards;

    /// <summary>
    /// Time before which release events do not clear the boards; show sets it to half a second
    /// ahead.
    /// </summary>
    float timeClicked = 0;

    UISprite sprSenderFrameTemplate;
    /// <summary>
    /// Frame copied from the template on first use and moved to each new sender, so at most one is
    /// in use at a time.
    /// </summary>
    UISprite sprSenderFrame;
    NGUIExtraIconButton2 btnFrameSender = null;

    public int GetBGWidth(int idx)
    {
        return tooltipBoards[idx].sprBG.width;
    }

    public int GetBGHeight(int idx)
    {
        return tooltipBoards[idx].sprBG.height;
    }

    public void SetBGWidth(int idx, int size)
    {
        tooltipBoards[idx].sprBG.width = size;
    }

    public void SetBGHeight(int idx, int size)
    {
        tooltipBoards[idx].sprBG.height = size;
    }

    public int GetTextWidth(int idx)
    {
        return tooltipBoards[idx].labText.width;
    }

    public int GetTextHeight(int idx)
    {
        return tooltipBoards[idx].labText.height;
    }

    public void SetTextWidth(int idx, int size)
    {
        tooltipBoards[idx].labText.width = size;
    }

    public void SetTextHeight(int idx, int size)
    {
        tooltipBoards[idx].labText.height = size;
    }

    public void setText(string text, UILabel.Effect effect = UILabel.Effect.Shadow, int index = 0)
    {
        // Turns a literal backslash-n pair in the text into a real line break.
        text = text.Replace("\\n", "\n");

        string textTemp;
        // update label.
        tooltipBoards[index].labText.UpdateNGUIText();
        NGUIText.WrapText(text, out textTemp);

        tooltipBoards[index].labText.text = textTemp;

        tooltipBoards[index].labText.effectStyle = effect;

        // update background.
        Vector2 size = NGUIText.CalculatePrintedSize(textTemp);
        // Background width uses at least 220: a printed width of 150 is raised to 220, giving a
        // background width of 194 (220 - 26) and a height of the printed height plus 20.
        if (size.x < 220)
        {
            size.x = 220;
        }
        tooltipBoards[index].sprBG.width = (int)(size.x) - 26;
        tooltipBoards[index].sprBG.height = (int)(size.y) + 20;

        // make cross btn into bg last.
        if (tooltipBoards[index].btnClose != null)
        {
            // Places the close button at the raised width plus 20, minus half its background
            // width, so it sits at the board's right end; y and z are kept.
            tooltipBoards[index].btnClose.transform.localPosition = new Vector3(
                size.x + 20 - tooltipBoards[index].btnClose.sprBackground.width / 2,
                tooltipBoards[index].btnClose.transform.localPosition.y,
                tooltipBoards[index].btnClose.transform.localPosition.z);
        }
    }

    public void setColor(Color color, int index = 0)
    {
        tooltipBoards[index].sprBG.color = color;
    }

    public TooltipBoard getTooltipBoard(int index = 0)
    {
        return tooltipBoards[index];
    }

    public void show(bool show, bool isAbs = false, float posX = 0, float posY = 0, int index = 0, float requireWidth = 0)
    {
        // Showing board 0 first hides every board and the sender frame. clear calls show with
        // false, so this branch does not run again inside it.
        if (index == 0 && (bool)tooltipBoards[0].cmp.gameObject)
        {
            if (show)
                clear();
        }

        if (show)
        {
            if (tooltipBoards[index].labText != null && tooltipBoards[index].sprBG != null)
            {
                float width = tooltipBoards[index].sprBG.width;
                // Screen-height factor: h/640 below 640 pixels, h/800 above 800, otherwise 1. At
                // 1080 the factor is 1.35, so a 200-wide background takes 270 pixels; at 480 the
                // factor is 0.75.
                width *= Screen.height < 640 ? ((float)Screen.height / 640) : (Screen.height > 800 ? ((float)Screen.height / 800) : 1);
                float height = tooltipBoards[index].sprBG.height;
                height *= Screen.height < 640 ? ((float)Screen.height / 640) : (Screen.height > 800 ? ((float)Screen.height / 800) : 1);

                // With isAbs the offsets are added to the mouse position at once; otherwise they
                // are applied to the rectangle below, after posX is scaled.
                Vector2 pos = isAbs ? new Vector2((float)posX + Input.mousePosition.x, (float)posY + Input.mousePosition.y) : Input.mousePosition;
                requireWidth *= Screen.height < 640 ? ((float)Screen.height / 640) : (Screen.height > 800 ? ((float)Screen.height / 800) : 1);
                posX *= Screen.height < 640 ? ((float)Screen.height / 640) : (Screen.height > 800 ? ((float)Screen.height / 800) : 1);
                // down.
                Rect rect;
                // Lower part of the screen: mouse y below 0.382 of the screen height, since
                // Input.mousePosition counts y from the bottom.
                if (pos.y < (float)Screen.height * (1f - 0.618f))
                {
                    // right
                    if (pos.x > (float)Screen.width * 0.618f)
                    {
                        // On the right side (x beyond 0.618 of the width), the board is placed
                        // left of the pointer, with its y one board height above it.
                        rect = new Rect(pos.x - width, pos.y + height, width, height);

                        // x.
                        if (!isAbs)
                        {
                            rect.x -= posX;
                        }

                        // With requireWidth 0 this keeps x at 0 or more. Otherwise x is kept at
                        // least requireWidth - width: width 150 and requireWidth 200 push x up to
                        // 50.
                        if (rect.x - (requireWidth == 0 ? 0 : requireWidth - width) < 0)
                        {
                            rect.x += ((requireWidth == 0 ? 0 : requireWidth - width) - rect.x);
                        }

                        // y.
                        if (rect.y > (float)Screen.height)
                        {
                            // Limits y to the screen height.
                            rect.y -= (rect.y - (float)Screen.height);
                        }
                    }
                    else
                    {
                        rect = new Rect(pos.x, pos.y + height, width, height);

                        // x.
                        if (!isAbs)
                        {
                            rect.x += posX;
                        }

                        // Keeps the right edge on screen: on a 1024-pixel screen, x 900 with width
                        // 200 moves to 824; requireWidth, when set, takes the place of width.
                        if (rect.x + (requireWidth == 0 ? rect.width : requireWidth) > Screen.width)
                        {
                            rect.x -= (rect.x + (requireWidth == 0 ? rect.width : requireWidth) - Screen.width);
                        }

                        // y.
                        if (rect.y > (float)Screen.height)
                        {
                            rect.y -= (rect.y - (float)Screen.height);
                        }
                    }

                    // y.
                    if (!isAbs)
                    {
                        // The y offset is added in the lower half but subtracted in the upper
                        // half.
                        rect.y += posY;
                    }
                }
                // up.
                else
                {
                    // right
                    if (pos.x > (float)Screen.width * 0.618f)
                    {
                        // In the upper part the board's y starts at the pointer instead of one
                        // height above it.
                        rect = new Rect(pos.x - width, pos.y, width, height);

                        // x.
                        if (!isAbs)
                        {
                            rect.x -= posX;
                        }

                        if (rect.x - (requireWidth == 0 ? 0 : requireWidth - width) < 0)
                        {
                            rect.x += ((requireWidth == 0 ? 0 : requireWidth - width) - rect.x);
                        }

                        // y.
                        if (rect.y - rect.height < 0)
                        {
                            // Sets y to the board height when the board would reach below the
                            // screen bottom.
                            rect.y -= (rect.y - rect.height);
                        }
                    }
                    else
                    {
                        rect = new Rect(pos.x, pos.y, width, height);

                        // x.
                        if (!isAbs)
                        {
                            rect.x += posX;
                        }

                        if (rect.x + (requireWidth == 0 ? rect.width : requireWidth) > Screen.width)
                        {
                            rect.x -= (rect.x + (requireWidth == 0 ? rect.width : requireWidth) - Screen.width);
                        }

                        // y.
                        if (rect.y - rect.height < 0)
                        {
                            rect.y -= (rect.y - rect.height);
                        }
                    }

                    // y.
                    if (!isAbs)
                    {
                        rect.y -= posY;
                    }

                    // Upper-half placements are then lifted by a fixed 80.
                    rect.y += 80;
                }

                // pixel to normal.
                rect.x *= Screen.height < 640 ? (640f / Screen.height) : (Screen.height > 800 ? (800f / Screen.height) : 1);
                // Converts pixels back to UI units with the inverse factor: at 1080 pixels, x 540
                // becomes 400.
                rect.y *= Screen.height < 640 ? (640f / Screen.height) : (Screen.height > 800 ? (800f / Screen.height) : 1);

                // Starts the half-second grace time, so a release that comes right after showing
                // does not hide the board in Update.
                timeClicked = Time.realtimeSinceStartup + 0.5f;
                tooltipBoards[index].cmp.CachedTr.localPosition = new Vector3(rect.x, rect.y, tooltipBoards[index].cmp.CachedTr.localPosition.z);
            }
        }

        // The bool cast on a Unity object is false once it has been destroyed, so a destroyed
        // board is skipped.
        if ((bool)tooltipBoards[index].cmp.gameObject)
        {
            tooltipBoards[index].cmp.Visible = show;
        }

        if (!show)
        {
            // Any hide also hides the sender frame.
            showFrameOfSender(show, null);
        }
    }

    /// <summary>
    /// Places a board at a given point in UI units, not at the pointer. Unlike show, it does not
    /// clear the other boards and does not start the grace time.
    /// </summary>
    public void showAt(bool show, float posX, float posY, int index = 0)
    {
        if (show)
        {
            if (tooltipBoards[index].labText != null && tooltipBoards[index].sprBG != null)
            {
                // The point is scaled to pixels with the same factor as in show; the background
                // size here stays unscaled.
                posX *= Screen.height < 640 ? ((float)Screen.height / 640) : (Screen.height > 800 ? ((float)Screen.height / 800) : 1);
                posY *= Screen.height < 640 ? ((float)Screen.height / 640) : (Screen.height > 800 ? ((float)Screen.height / 800) : 1);
                float width = tooltipBoards[index].sprBG.width;
                float height = tooltipBoards[index].sprBG.height;

                Vector2 pos = new Vector2(posX, posY);
                // down.
                Rect rect;
                if (pos.y < (float)Screen.height * (1f - 0.618f))
                {
                    // right
                    if (pos.x > (float)Screen.width * 0.618f)
                    {
                        rect = new Rect(pos.x - width, pos.y + height, width, height);

                        // x.
                        if (rect.x < 0)
                        {
                            // The left edge is limited to 0 instead of to requireWidth.
                            rect.x = 0;
                        }

                        // y.
                        if (rect.y < 0)
                        {
                            rect.y = 0;
                        }
                    }
                    else
                    {
                        rect = new Rect(pos.x, pos.y + height, width, height);

                        // x.
                        if (rect.x + rect.width > Screen.width)
                        {
                            rect.x -= (rect.x + rect.width - Screen.width);
                        }

                        // y.
                        if (rect.y > (float)Screen.height)
                        {
                            rect.y -= (rect.y - (float)Screen.height);
                        }
                    }
                }
                // up.
                else
                {
                    // right
                    if (pos.x > (float)Screen.width * 0.618f)
                    {
                        rect = new Rect(pos.x - width, pos.y, width, height);

                        // x.
                        if (rect.x < 0)
                        {
                            rect.x = 0;
                        }

                        // y.
                        if (rect.y - rect.height < 0)
                        {
                            // Sets y to the board height, which gives the same result as the
                            // subtraction used in show.
                            rect.y += (rect.height - rect.y);
                        }
                    }
                    else
                    {
                        rect = new Rect(pos.x, pos.y, width, height);

                        // x.
                        if (rect.x + rect.width > Screen.width)
                        {
                            rect.x -= (rect.x + rect.width - Screen.width);
                        }

                        // y.
                        if (rect.y - rect.height < 0)
                        {
                            rect.y += (rect.height - rect.y);
                        }
                    }
                }

                // Converts back to UI units with the inverse factor before placing the board.
                rect.x *= Screen.height < 640 ? (640f / Screen.height) : (Screen.height > 800 ? (800f / Screen.height) : 1);
                rect.y *= Screen.height < 640 ? (640f / Screen.height) : (Screen.height > 800 ? (800f / Screen.height) : 1);
                tooltipBoards[index].cmp.CachedTr.localPosition = new Vector3(rect.x, rect.y, tooltipBoards[index].cmp.CachedTr.localPosition.z);
            }
        }

        if ((bool)tooltipBoards[index].cmp.gameObject)
        {
            tooltipBoards[index].cmp.Visible = show;
        }

        if (!show)
        {
            showFrameOfSender(!show, null);
        }
    }

    public void clear()
    {
        // Hides every non-null board by index, and through show also the sender frame.
        for (int idx = 0; idx < tooltipBoards.Length; idx++)
        {
            if (tooltipBoards[idx] != null)
            {
                show(false, false, 0, 0, idx);
            }
        }
    }

    public void showFrameOfSender(bool show, NGUIExtraControl sender, float xOffset = 0, float yOffset = 0, float xScale = 1, float yScale = 1, float zOffset = 0)
    {
        // A hide request only turns off an existing frame that has not been destroyed; it never
        // creates one.
        if (!show && sprSenderFrame != null && (bool)sprSenderFrame)
        {
            sprSenderFrame.gameObject.SetActive(show);

            return;
        }
        
        // Only NGUIExtraIconButton2 senders get a frame; any other sender, or null, ends the call.
        NGUIExtraIconButton2 btn = sender as NGUIExtraIconButton2;
        if (btn == null)
        {
            return;
        }

        // Makes a new copy of the template when there is none yet or the last one was destroyed.
        if (sprSenderFrame == null || !(bool)sprSenderFrame)
        {
            sprSenderFrame = null;
            sprSenderFrame = UnityEngine.Object.Instantiate(sprSenderFrameTemplate) as UISprite;
        }
        
        btnFrameSender = btn;

        // The frame is parented to the sender, so the offsets below are local to that button.
        sprSenderFrame.transform.parent = btnFrameSender.transform;

        Vector3 senderPos = btn.transform.localPosition;
        // z is one below the sender's own local z, plus zOffset.
        sprSenderFrame.transform.localPosition = new Vector3(xOffset, yOffset, senderPos.z - 1 + zOffset);

        float width = sprSenderFrameTemplate.width;
        float height = sprSenderFrameTemplate.height;
        width *= xScale;
        height *= yScale;
        // Template size times scale, rounded to the nearest whole number: width 100 at xScale
        // 1.234 gives 123.4 + 0.5, which is cut to 123.
        sprSenderFrame.width = (int)(width + 0.5f);
        sprSenderFrame.height = (int)(height + 0.5f);

        sprSenderFrame.gameObject.SetActive(show);
    }

    protected override void initialize()
    {
        base.initialize();

        // check.
        if (cursor == null)
        {
            // A missing cursor is only logged; initialization goes on.
            Debuger.LogError("Cursor isn't set.");
        }

        // get bone.
        sprSenderFrameTemplate = this.getChildControl<UISprite>("spr_sender_frame_template");
    }

    protected override void starting()
    {
        base.starting();

        // control.
        for (int idx = 0; idx < tooltipBoards.Length; idx++)
        {
            // Entries may be null; those get no close callback and are not hidden.
            if (tooltipBoards[idx] != null)
            {
                if (tooltipBoards[idx].btnClose != null)
                {
                    // Each close button hides every board, not only its own.
                    tooltipBoards[idx].btnClose.clickCallbacks.Add(onBtnCloseClicked);
                }

                // obj.
                if (tooltipBoards[idx].cmp != null)
                {
                    // All boards start hidden until show or showAt is called.
                    tooltipBoards[idx].cmp.Visible = false;
                }
            }
        }
    }
    
    // 在Update中panel判断是否需要清空所有对象
    void Update()
    {
        bool isTouched = false;
        for (int i = 0; i < Input.touchCount; i++)
        {
            // Only a touch that has ended counts, matching the mouse button release checks below.
            if (Input.GetTouch(i).phase == TouchPhase.Ended) 
            {
                isTouched = true;
                break;
            }
        }

        if (isTouched || Input.GetMouseButtonUp(0) || Input.GetMouseButtonUp(1) || Input.GetMouseButtonUp(2))
        {
            // Releases during the grace time set by show are ignored.
            if (timeClicked <= Time.realtimeSinceStartup)
                clear();
        }
    }

    void onBtnCloseClicked(NGUIExtraControl sender)
    {
        // hide all.
        clear();
    }
}
