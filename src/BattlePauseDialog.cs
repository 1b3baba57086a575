/*
 * Shows a non-fullscreen pause dialog over a battle, with exit, continue and sound controls. Show
 * stores the exit and continue handlers before the form opens. Continue closes the form and runs
 * its handler at once. Exit only sets mFadeExit and closes, so the exit handler runs later, from
 * OnFadeoutEnd. The sound toggle turns both sound settings on or off together, and NGUIExtraMan
 * stays disabled while the dialog is open.
 */
using System;
using CommonUI.Editor.UI;
using UnityEngine;
using CommonUI.Node;


public class BattlePauseDialog : MFUIFormBase
{
    private System.Action OnBattleExitSelected;
    private System.Action OnBattleContinueSelected;

    /// <summary>
    /// Set only by the exit button; OnFadeoutEnd checks it so that closing through continue never
    /// fires the exit handler.
    /// </summary>
    private bool mFadeExit = false;

    public BattlePauseDialog()
    {

    }

    public override void Init()
    {
        IsFullScreen = false;
        IsClickClose = false;
        layer = FormLayer.FORM_LAYER_ALERT;
        LoadFromFile("/ui_edit/xml/xSanguo/zhandou/ui_zhandou_zanting.gui.xml", true);
    }

    protected override void OnInit()
    {
        
        base.OnInit();
        UETextButton btn_tui = root.GetUI("btn_tui") as UETextButton;
        UETextButton btn_jixu = root.GetUI("btn_jixu") as UETextButton;

        UEToggleButton toggleSound = root.GetUI("tbn_shengyin") as UEToggleButton;
        UEImageBox soundImage = root.GetUI("img_shengyin") as UEImageBox;

        btn_tui.OnTouchClick = delegate (DisplayNode node)
        {
            mFadeExit = true;
            this.Close();
        };

        btn_jixu.OnTouchClick = delegate (DisplayNode node)
        {
            this.Close();
            if (OnBattleContinueSelected != null)
            {
                OnBattleContinueSelected();
            }
        };

        toggleSound.OnTouchBegin = delegate (DisplayNode node)
        {
            // Decides from MusicMgr's playback, not from SettingData. If either background or
            // effect sound is playing, both settings are turned off and the toggle shows as
            // selected.
            if (IsSoundPlaying())
            {
                SettingData.Instance.BackgroundSound = false;
                SettingData.Instance.GameSound = false;

                toggleSound.IsSelect = true;
                toggleSound.SetButtonText(LangManager.GetMsg(LangMsgType.Tips, "b_tip_5"));
            }
            else
            {
                SettingData.Instance.BackgroundSound = true;
                SettingData.Instance.GameSound = true;

                toggleSound.IsSelect = false;
                toggleSound.SetButtonText(LangManager.GetMsg(LangMsgType.Tips, "b_tip_6"));
            }
        };

        // Matches the toggle to current playback when the form is built: selected with b_tip_5
        // while nothing plays, unselected with b_tip_6 while any sound plays.
        if (IsSoundPlaying())
        {
            toggleSound.IsSelect = false;
            toggleSound.SetButtonText(LangManager.GetMsg(LangMsgType.Tips, "b_tip_6"));
        }
        else
        {
            toggleSound.IsSelect = true;
            toggleSound.SetButtonText(LangManager.GetMsg(LangMsgType.Tips, "b_tip_5"));
        }
    }

    private bool IsSoundPlaying()
    {
        return MusicMgr.Instance.IsPlayBg || MusicMgr.Instance.IsPlayEffect;
    }

    protected override void OnShow()
    {
        // Disabled before the base show; OnClose enables it again after the base close, so it
        // stays off for as long as the dialog is open.
        Util.NGUIExtraMan.isEnable = false;
        base.OnShow();
    }

    public void Show(System.Action battleExitHandler, System.Action battleContinueHandler)
    {
        OnBattleExitSelected = battleExitHandler;
        OnBattleContinueSelected = battleContinueHandler;
        this.AddOpacity();
        base.Show();
    }

    protected override void OnClose()
    {
        base.OnClose();
        Util.NGUIExtraMan.isEnable = true;
    }

    public override void OnFadeoutEnd()
    {
        if (OnBattleExitSelected != null && mFadeExit)
        {
            OnBattleExitSelected();
        }
    }
}
