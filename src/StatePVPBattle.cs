/*
 * PvP battle screen state. On entry it hides the main-city root, turns off camera blur, hides the
 * formation, disposes tips, calls the Lua MFUICache Dispose function through SLua, shows the
 * battle panel when allowed and sets battle music. On exit it ends the battle, hides the panel,
 * plays main-city music and turns blur back on.
 */
using UnityEngine;
using SLua;

public class StatePVPBattle : ScreenView
{
    public override void OnEnter()
    {
        Util.GetRoot("ConstMainCity").SetActive(false);
        Camera.main.GetComponent<BlurBackground>().enabled = false;
        Formation3DManager.Instance.HideFormation();
        Tip.Dispose();

        LuaTable MFUICache = XSanguoLuaEngine.Lua.getTable("MFUICache");
        LuaFunction func_dispose = MFUICache["Dispose"] as LuaFunction;
        func_dispose.vcall();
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
        Camera.main.GetComponent<BlurBackground>().enabled = true;
    }
}
