/*
 * Runs a single scrolling announcement bar. Each queued message slides as one line of rich text
 * from the bar's right edge until it has passed the left edge. The bar then fades out and the next
 * message starts. getInstance creates the one instance, which adds itself to the alert layer on
 * construction and stays there; an empty queue only clears showing.
 */
using System;
using System.Collections.Generic;
using CommonUI.UI;
using CommonUI.Display.Text;
using CommonUI.Editor.UI;
using CommonUI.Action;
using CommonUI.Gemo;
using CommonUI.Layout;

public class MFUISclAnnounce : UECanvas {
    private List<AttributedString> msgList = new List<AttributedString>();

    private const int LINE_CHARACTOR_NUM = 20;
    private const float ALPHA_STEP = 0.2f;

    private bool appearing = false;
    private bool disappearing = false;

    private UERoot root;

    private UETextBoxHtml tbh_zoumadeng;

    private bool showing = false;

    private UECanvas cav_zoumadeng;

    /// <summary>
    /// Set by getInstance on its first call; after that every call returns the same object.
    /// </summary>
    public static  MFUISclAnnounce Instance = null;

    private MFUISclAnnounce() {
        root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/main/ui_main_zhujiemian_gundongtiao.gui.xml") as UERoot;
        // Centres the bar horizontally at a fixed vertical position of 88.
        root.X = (MFUI.UIStage.SCREEN_WIDTH - root.Width) / 2;
        root.Y = 88;
        AddChild(root);
        MFUI.MFUISystem.AddToAlertLayer(this);

        tbh_zoumadeng = root.GetUI("tbh_zoumadeng") as UETextBoxHtml;

        int borderTimes= UILayoutManager.Instance.RichTextBorderTimes;
        tbh_zoumadeng.RichTextLayer.SetBorder(borderTimes);

        //跑马灯容器
        cav_zoumadeng = root.GetUI("cav_zoumadeng") as UECanvas;
        //增加Mask参数
        cav_zoumadeng.ScrollRect = new Rectangle2D(cav_zoumadeng.Bounds.x, cav_zoumadeng.Bounds.y, cav_zoumadeng.Bounds.width-40, cav_zoumadeng.Bounds.height);

        cav_zoumadeng.TouchPassHere = true;
        root.TouchPassHere = true;
        tbh_zoumadeng.TouchPassHere = true;
        cav_zoumadeng.TouchPassHere = true;
        this.TouchPassHere = true;
    }

    public static MFUISclAnnounce getInstance () {
        if (MFUISclAnnounce.Instance == null) {
            MFUISclAnnounce.Instance = new MFUISclAnnounce ();
        }
        return MFUISclAnnounce.Instance;
    }



    /// <summary>
    /// 显示消息
    /// </summary>
    public void Show(AttributedString msg) {
        // Only messages whose text is null or empty are dropped; the queue has no duplicate check
        // and no length limit.
        if(String.IsNullOrEmpty(msg.ToString())) {
            return;
        }
        msgList.Add(msg);
        if(showing) {
            return;
        }
        ShowNext();
    }

    private void ShowNext() {

        if(msgList.Count == 0) {
            showing = false;
            // Unlike the toast, the bar is not removed here; it stays attached at alpha 0 until
            // the next Show starts a message.
            return;
        }

        AttributedString msg = msgList[0];
        msgList.RemoveAt(0);

        showing = true;
        tbh_zoumadeng.RichTextLayer.SetString(msg);
        tbh_zoumadeng.RichTextLayer.SetEnableMultiline(false);
        // Starting at root.Width and ending at minus the content width makes the text cross the
        // whole bar; e.g. a 400-wide bar and 250-wide text travel 650.
        tbh_zoumadeng.X = root.Width;
        tbh_zoumadeng.Y = 3;
        MoveAction ma = new MoveAction();
        ma.TargetX = -tbh_zoumadeng.RichTextLayer.ContentWidth;
        ma.TransitionsType = 0;
        ma.Duration = 18;
        // Duration defaults to 18 and is set by content-width bands: under 200 gives 11, under 300
        // gives 13, under 400 gives 15, under 500 gives 16, under 700 gives 17, under 800 gives
        // 18, and 800 or more keeps 18; e.g. 250 gives 13.
        float ContentWidth = tbh_zoumadeng.RichTextLayer.ContentWidth;
        if(ContentWidth < 100) {
            ma.Duration = 11;
        }else if(ContentWidth< 200) {
            ma.Duration =11;
        } else if(ContentWidth<300) {
            ma.Duration = 13;
        } else if(ContentWidth<400) {
            ma.Duration = 15;
        } else if(ContentWidth<500) {
            ma.Duration = 16;
        } else if(ContentWidth<600) {
            ma.Duration = 17;
        } else if(ContentWidth<700) {
            ma.Duration = 17;
        } else if(ContentWidth<800) {
            ma.Duration = 18;
        }

        ma.ActionFinishCallBack = delegate(IActionCompment sender) {
            disappearing = true;
        };
        // The move runs on the text box while the fade applies to this whole canvas, so the two
        // start together and the fade-out waits for the move to end.
        tbh_zoumadeng.AddAction(ma);

        this.Alpha = 0;
        appearing = true;
        disappearing = false;
    }

    /// <summary>
    /// Alpha changes by 0.2 per frame; when the fade-out reaches zero, ShowNext takes the next
    /// queued message or marks the bar idle.
    /// </summary>
    protected override void Update(float deltaTime) {
        base.Update(deltaTime);
        if(appearing) {
            this.Alpha += ALPHA_STEP;
            if(this.Alpha > 1) {
                this.Alpha = 1;
            }

            if(this.Alpha == 1) {
                appearing = false;
            }
        }

        if(disappearing) {
            this.Alpha -= ALPHA_STEP;
            if(this.Alpha < 0) {
                this.Alpha = 0;
            }

            if(this.Alpha == 0) {
                disappearing = false;
                ShowNext();
            }
        }



    }


}
