/*
 * Timed PvE battle screen state. Entry hides the main-city root, turns off blur and the formation,
 * clears tips, shows the battle panel when allowed and starts battle music. Exit ends the battle,
 * hides the panel, plays main-city music and restores the city and blur.
 */
using UnityEngine;

public class StateTimePVEBattle : ScreenView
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

        Util.BattleMgr.clientBattle.SetBgMusic();
    }

    public override void OnExit()
    {
        Util.BattleMgr.BattleExit();

        NGUIExtraPanel<PanelBaseBattle>.Hide(0f);
        MusicMgr.Instance.PlayBackgroundMusic("/res/xSanguo/sound/bg/music_zhucheng.assetBundles");

        Util.GetRoot("ConstMainCity").SetActive(true);
        Camera.main.GetComponent<BlurBackground>().enabled = true;
    }
}
