/*
 * Static entry points for short messages. Toast shows text through one MFUICacheToast on the alert
 * layer, and the bubble methods call Lua functions looked up by name.
 */
using System;
using CommonUI.Display;
using CommonUI.Display.Text;
using UnityEngine;
using CommonUI.Action;
using CommonUI.Node;
using CommonUI.Gemo;

public class Tip {

    /// <summary>
    /// Holds the latest toast so that the next call can remove it first.
    /// </summary>
    private static MFUICacheToast mCurrToast = null;

    /// <summary>
    /// Only forgets the reference; the toast itself is neither removed nor disposed.
    /// </summary>
    public static void Dispose() {
        mCurrToast = null;
    }

    /// <param name="msg"></param>
    public static void Toast(string msg) {
        Toast(msg, 2);
    }

    /// <param name="msg"></param>
    public static void Toast(string msg, float delay, float x = 0, float y = 0) {
        if(String.IsNullOrEmpty(msg)) {
            return;
        }

        // Any earlier toast is removed and disposed, so a new message replaces the old one at once
        // instead of waiting behind it; exceptions are logged, not thrown.
        try {
            if(mCurrToast != null) {
                mCurrToast.RemoveFromParent(true);
                mCurrToast.Dispose();
                mCurrToast = null;
            }

            if(mCurrToast == null) {
                mCurrToast = new MFUICacheToast();
                MFUI.MFUISystem.AddToAlertLayer(mCurrToast);
            }

            mCurrToast.Show(msg, delay,x,y);
        } catch(Exception e) {
            Debug.Log(e);
        }
    }

    /// <param name="msg"></param>
    public static void BubbleTips(string msg, int fontsize = 26, Point2D pos = null, uint color = 0xffffffff) {
        // The Lua function is looked up by name on every call.
        SLua.LuaFunction func = XSanguoLuaEngine.Lua.getFunction("BubbleTips.ShowText");
        func.vcall(msg, fontsize, pos, color);
    }

    public static void BubbleTipsSpecial(string msg, int fontsize = 26, Point2D pos = null, uint color = 0xffffffff) {
        SLua.LuaFunction func = XSanguoLuaEngine.Lua.getFunction("BubbleTips.SpecialShowText");
        func.vcall(msg, fontsize, pos, color);
    }
}
