/*
 * Shows one short text toast built from a GUI layout file. Show queues a message and calls
 * ShowNext when nothing is on screen. ShowNext sizes and places the panel, then starts a
 * DelayAction whose callback sets disappearing. Update fades the toast in, and after the callback
 * fades it out and calls ShowNext again. With nothing pending, ShowNext removes and disposes the
 * toast, so each instance is used only once.
 */
using CommonUI.Action;
using CommonUI.Editor.UI;
using CommonUI.Events;
using CommonUI.Gemo;
using CommonUI.Node;
using CommonUI.Display;
using CommonUI.Layout;
using CommonUI.UI;
using UnityEngine;
using System.Collections.Generic;
using System;
using CommonUI.Display.Text;
using MFUI;

public class MFUICacheToast: UECanvas {

    /// <summary>
    /// Holds at most one pending message; the message on screen has already been taken out of it by
    /// ShowNext.
    /// </summary>
    private List<string> msgList = new List<string>();

    private const int LINE_CHARACTOR_NUM = 20;
    public const float DELAY_SECS = 2F;
    private const float ALPHA_STEP = 0.2f;

    private UERoot mRoot;

    private bool appearing = false;
    private bool disappearing = false;
    private float mDelay = DELAY_SECS;
    private UELabel mLblCurrMsg;

    private bool showing = false;

    /**
     * 背景
     */
    private UECanvas mCavBg;

    private float expectedX = 0;
    private float expectedY = 0;

    public MFUICacheToast() {

        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/tanchuang/ui_tankuang_xitongtishi.gui.xml") as UERoot;
        mLblCurrMsg = mRoot.GetUI("lbl_tishiwenzi") as UELabel;

        this.AddChild(mRoot);

        mCavBg = mRoot.GetUI("cav_tankuangdikuang") as UECanvas;

        mCavBg.TouchPassHere = true;
        mRoot.TouchPassHere = true;
        this.TouchPassHere = true;
    }


    /// <summary>
    /// delay, x and y are stored before the empty-message check, so even an ignored call changes
    /// the timing and placement used by the next ShowNext.
    /// </summary>
    public void Show(string msg,float delay = DELAY_SECS,float x = 0,float y = 0) {
        mDelay = delay;
        expectedX = x;
        expectedY = y;
        if(string.IsNullOrEmpty(msg)) {
            return;
        }
        // Only the pending message is compared, so repeating the text currently on screen still
        // queues it.
        if(msgList.Count > 0 &&
            msgList[0].Equals(msg)) {
            return;
        }
        msgList.Add(msg);
        //当传进来的消息列表的长度大于1的时候则只保存最后一条消息，因
        //为只有最后一条信息是最新的
        if(msgList.Count > 1) {
            msgList.RemoveAt(0);
        }
        if(showing) {
            return;
        }
        ShowNext();
    }

    private void Resize(string msg) {
        /** 调整背景大小 **/
        var size = MFUIExt.StringWidth(msg, 28);
        // Panel width is the measured text width plus 20, but never under 300; e.g. a width of 200
        // gives 300 and 400 gives 420.
        var width = Math.Max(size[0] + 20, 300);
        mCavBg.setSize(width, mCavBg.Height);
        mRoot.setSize(width, mRoot.Height);
        mLblCurrMsg.setSize(width,mLblCurrMsg.Height);
    }

    private void ShowNext() {
        if(msgList.Count == 0) {
            // 没有消息时，将自身从舞台移除并释放
            showing = false;
            this.RemoveFromParent(true);
            this.Dispose();
            return;
        }

        String msg = msgList[0];
        msgList.RemoveAt(0);

        Resize(msg);

        showing = true;
        mLblCurrMsg.Text = msg;
        // A positive x or y is treated as a global point and converted into this canvas's local
        // space; with both at 0 the panel is centred on the screen.
        if(expectedX > 0 || expectedY > 0) {
            Point2D locPoint = this.GlobalToLocal(new Point2D(expectedX,expectedY));
            this.X = this.X + locPoint.x;
            this.Y = this.Y + locPoint.y;
        } else {
            this.X = (MFUI.UIStage.SCREEN_WIDTH - mRoot.Width) / 2;
            this.Y = (MFUI.UIStage.SCREEN_HEIGHT - mRoot.Height) / 2;
        }

        DelayAction da = new DelayAction();
        // Messages of 15 or more characters stay 0.5 longer, e.g. a delay of 2 becomes 2.5.
        if(msg.Length >= 15) {
            da.Duration = mDelay + 0.5f;
        } else {
            da.Duration = mDelay;
        }
        da.ActionFinishCallBack = delegate(IActionCompment sender) {
            disappearing = true;
        };

        this.AddAction(da);

        // The hold timer was added before the fade-in begins, so fade-in time counts toward the
        // delay.
        this.Alpha = 0;
        appearing = true;
        disappearing = false;
    }

    /// <summary>
    /// Alpha moves by 0.2 per frame regardless of deltaTime, so each fade takes about five frames
    /// whatever the frame rate.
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

            // Reaching zero hands control back to ShowNext, which either shows the pending message
            // or tears the toast down.
            if(this.Alpha == 0) {
                disappearing = false;
                ShowNext();
            }
        }
    }
}
