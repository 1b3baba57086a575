/*
 * A floating message that fades in, rises by a set distance, then fades out and removes itself.
 * Show builds the label, queues an upward MoveAction, starts Alpha at 0 and attaches the node to
 * the parent. Update adds 0.2 to Alpha each frame until it reaches 1. When the move finishes, its
 * callback sets disappearing, and Update then lowers Alpha, detaches and disposes the node.
 */
using System;
using CommonUI.Action;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Node;
using UnityEngine;

public class MFUIFlyText : UECanvas {

    const int LINE_CHARACTOR_NUM = 20;
    const float DELAY_SECS = 2.0f;
    const float ALPHA_STEP = 0.2f;

    bool appearing = true;
    bool disappearing = false;

    string mMsg;
    float mMoveDis;
    float mDelay;

    UELabel mLblMsg;

    uint mColor;

    public MFUIFlyText(string msg, float moveDis = 20, float delay = 0.6f) {
        this.mMsg = msg;
        this.mMoveDis = moveDis;
        this.mDelay = delay;
        // Bounds are taken from the text measured at font size 22, plus 10 wide and 5 high of
        // padding.
        float[] size = MFUIExt.StringWidth(mMsg, 22);
        Bounds = new Rectangle2D(size[0] + 10, size[1] + 5);
    }

    private Rectangle2D CalSize(string msg) {
        float w = msg.Length * 28;
        float h = 30;
        return new Rectangle2D(w, h);
    }

    public void Show(DisplayNode parent, Action stopCallback, int fontSize = 22) {
        // With a null or empty message nothing is built or attached, and stopCallback is not
        // invoked.
        if (string.IsNullOrEmpty(mMsg)) {
            return;
        }

        mLblMsg = new UELabel();

        mLblMsg.SetFontSize(fontSize);
        mLblMsg.Text = mMsg;
        float[] size = MFUIExt.StringWidth(mMsg, 22);
        mLblMsg.setSize(size[0] + 10, size[1] + 5);
        // A color of 0 counts as unset, so the label keeps its default color; a TextColor set
        // before Show is applied here.
        if (mColor > 0) {
            mLblMsg.SetTextColor(mColor);
        }
        base.AddChild(mLblMsg);

        setSize(mLblMsg.Width, mLblMsg.Height);
        MoveAction moveAction = new MoveAction();
        moveAction.Duration = this.mDelay;
        // The target is measured from the current position, so X and Y must be placed before Show:
        // Y=300 with moveDis 20 rises to 280 over mDelay seconds.
        moveAction.TargetX = this.X;
        moveAction.TargetY = this.Y - this.mMoveDis;
        moveAction.TransitionsType = Transitions.EASE_IN;
        // Only the end of the move starts the fade-out, and stopCallback runs at that point,
        // before the fade has finished.
        moveAction.ActionFinishCallBack = delegate (IActionCompment sender) {
            disappearing = true;
            if (stopCallback != null) {
                stopCallback();
            }
        };
        this.AddAction(moveAction);
        // Starting from 0, the appearing branch reaches full opacity after 5 frames of 0.2 steps.
        Alpha = 0;
        parent.AddChild(this);
    }

    public uint TextColor {
        set {
            mColor = value;
            // Before Show there is no label, so the color is only stored for Show to apply.
            if (mLblMsg != null) {
                mLblMsg.SetTextColor(value);
            }
        }
    }

    protected override void Update(float deltaTime) {
        base.Update(deltaTime);
        if (appearing) {
            Alpha += ALPHA_STEP;
            if (Alpha >= 1) {
                appearing = false;
            }
        }
        if (disappearing) {
            Alpha -= ALPHA_STEP;
            // From 1 the fade-out takes 5 frames; the node then detaches and disposes itself.
            if (Alpha <= 0) {
                this.RemoveFromParent(false);
                this.Dispose();
            }
        }
    }

}
