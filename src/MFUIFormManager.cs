/*
 * A singleton tracks on-stage forms: full-screen HUD forms as a stack, and all other forms in a
 * plain list. AddUIToStage routes a form by its layer. Pushing a new HUD form hides the one below
 * it. Removing the top HUD form reshows the new top through ShowInternal. Dispose detaches and
 * disposes every tracked form, then clears both lists.
 */
using System;
using System.Collections.Generic;
using CommonUI.Display;
using CommonUI.Gemo;
using CommonUI.Node;
using MFUI;
using UnityEngine;
using Image = CommonUI.Display.Image;

public class MFUIFormManager {

    static MFUIFormManager _instance;

    MFUIFormManager() {

    }

    public static MFUIFormManager Instance {
        get {
            if (_instance == null) {
                _instance = new MFUIFormManager();
            }
            return _instance;
        }
    }

    List<MFUIFormBase> mUIList = new List<MFUIFormBase>();

	public List<MFUIFormBase> mHUDStack = new List<MFUIFormBase>();


    /// <summary>
    /// Attached forms are disposed even when dispose is false; only unattached ones are then
    /// skipped.
    /// </summary>
    public void Dispose(bool dispose = true) {
        foreach (var ui in mUIList) {
            if (ui.Parent != null) {
                ui.RemoveFromParent(dispose);
                ui.Dispose();
            } else if (dispose) {
                ui.Dispose();
            }
        }
		foreach (var ui in mHUDStack) {
            if (ui.Parent != null) {
                ui.RemoveFromParent(dispose);
                ui.Dispose();
            } else if (dispose) {
                ui.Dispose();
            }
        }
        mUIList.Clear();
        mHUDStack.Clear();
    }

    /// <summary>
    /// Counts only non-HUD forms.
    /// </summary>
    public bool HasUIOpened() {
        return mUIList.Count > 0;
    }

    public void AddToHUDStack(MFUIFormBase ui) {
        // Re-adding a form already in the stack neither hides the top nor pushes again, but it is
        // still added to the HUD layer.
        if (!mHUDStack.Contains(ui)) {
            if (mHUDStack.Count > 0) {
                mHUDStack[mHUDStack.Count - 1].Hide();
            }
            mHUDStack.Add(ui);
        }
        UIStage.Instance.HUDLayerAddChild(ui);
    }

    public void AddToUIList(MFUIFormBase ui) {
        if (!mUIList.Contains(ui)) {
            mUIList.Add(ui);
        }

        // Any layer other than the UI layer goes to the alert layer.
        if (ui.layer == FormLayer.FORM_LAYER_UI) {
            UIStage.Instance.UILayerAddChild(ui);
        } else {
            UIStage.Instance.UIAlertLayerAddChild(ui);
        }
    }

    public void AddUIToStage(MFUIFormBase ui) {
        if (ui.layer == FormLayer.FORM_LAYER_HUD) {
            AddToHUDStack(ui);
        } else {
            AddToUIList(ui);
        }
    }

    public void RemoveUIFromStage(MFUIFormBase ui) {
        if (ui.IsFullScreen) {
            int lastIndex = mHUDStack.FindLastIndex(x => x == ui);
            if (lastIndex != -1) {
                mHUDStack.RemoveAt(lastIndex);
                // Reshows only when the removed form was the top: with [A,B,C], removing C at
                // index 2 leaves a count of 2, so B is shown; removing B leaves C on top
                // unchanged.
                if (mHUDStack.Count == lastIndex && mHUDStack.Count > 0) {
                    mHUDStack[mHUDStack.Count - 1].ShowInternal(false);
                }
            }
        } else if (mUIList.Contains(ui)) {
            mUIList.Remove(ui);
        }
    }

}
