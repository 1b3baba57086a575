/*
 * Screen for a running battle. On enter it disposes the open forms, the story and resource maps,
 * the formation view, tips and the Lua MFUICache. It then shows the battle panel when isShowUI is
 * set and starts the battle's music. On exit it ends the battle, plays the music_zhucheng
 * background track and hides the panel.
 */
using UnityEngine;
using com.GardeVan.Protocol;

/// <summary>
/// 战斗场景
/// </summary>
public class StateBattleTroops : ScreenView
{
    public StateBattleTroops() { }

    public override void OnEnter()
    {
        MFUIFormManager.Instance.Dispose(true);
        XSanguoUIEditor.Instance.CleanStoryMap();
        XSanguoUIEditor.Instance.CleanResourceMap(true, false);
        Formation3DManager.Instance.HideFormation();
        Tip.Dispose();

        SLua.LuaTable uiCache = XSanguoLuaEngine.Lua.getTable("MFUICache");
        SLua.LuaFunction disposeFunc = uiCache["Dispose"] as SLua.LuaFunction;
        disposeFunc.vcall();

        if (Util.BattleMgr.isShowUI)
            PanelBaseBattle.Show();

        Util.BattleMgr.clientBattle.SetBgMusic();
    }

    public override void OnExit()
    {
        Util.BattleMgr.BattleExit();
        MusicMgr.Instance.PlayBackgroundMusic("/res/xSanguo/sound/bg/music_zhucheng.assetBundles");
        NGUIExtraPanel<PanelBaseBattle>.Hide(0f);
    }
}
