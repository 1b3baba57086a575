/*
 * Story PvE battle screen state. Entry hides the main city, turns off blur and the formation,
 * clears tips, shows the battle panel when BattleMgr allows UI, switches the camera and starts
 * battle music. Exit ends the battle, clears the story map, hides the panel, plays main-city music
 * and restores the city and blur.
 */
using System;
using UnityEngine;

public class StateStoryPVEBattle : ScreenView
{
    public override void OnEnter()
    {
        Util.GetRoot("ConstMainCity").SetActive(false);
        Camera.main.GetComponent<BlurBackground>().enabled = false;
        Formation3DManager.Instance.HideFormation();
        Tip.Dispose();

        if (Util.BattleMgr.isShowUI)
        {
            PanelBaseBattle.Show();
        }

        Util.ChangeCamera(false, false);

        Util.BattleMgr.clientBattle.SetBgMusic();

        // UnitControl compares LastStageID with the stage_1 and stage_2 guide constants to decide
        // which skill guides to show, and this assignment sets it to -6.
        GameDataManager.Instance.pveData.LastStageID = -6;
    }

    /// <summary>
    /// Both login handlers replace this state with StateLogin, passing true and, after an account
    /// switch, also the login result.
    /// </summary>
    public void OnUserLogout()
    {
        ScreenViewMgr.Instance.Replace("StateLogin", new object[] { true });
    }

    public void OnUserSwitchAccountSuc(LoginResultBrief loginResult)
    {
        ScreenViewMgr.Instance.Replace("StateLogin", new object[] { true, loginResult });
    }

    public override void OnExit()
    {
        Util.BattleMgr.BattleExit();
        XSanguoUIEditor.Instance.CleanStoryMap();

        NGUIExtraPanel<PanelBaseBattle>.Hide(0f);
        MusicMgr.Instance.PlayBackgroundMusic("/res/xSanguo/sound/bg/music_zhucheng.assetBundles");

        Util.GetRoot("ConstMainCity").SetActive(true);
        Camera.main.GetComponent<BlurBackground>().enabled = true;
    }
}
