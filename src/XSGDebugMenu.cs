/*
 * Adds five entries to a debug menu's root. Three are toggles that flip the FPS component or
 * Util.BattleMgr log flags and report their state. Two are actions that disconnect GameSession or
 * start the entry story.
 */
using UnityEngine;

public class XSGDebugMenu : MonoBehaviour
{
    #region 调试菜单

    void UpdateDebugMenu(DebugMenu debugMenu)
    {
        debugMenu.rootMenu.AddChild(new MenuSet("显示FPS", SwitchFPS, IsFPSOpen));
        debugMenu.rootMenu.AddChild(new MenuSet("开启Log", SwitchLog, IsLogOpen));
        debugMenu.rootMenu.AddChild(new MenuSet("开启Battle Log", SwitchBattleLog, IsBattleLogOpen));
        // These two entries pass null where the toggles pass a state callback.
        debugMenu.rootMenu.AddChild(new MenuSet("开篇剧情", OpenEntryStory, null));
        debugMenu.rootMenu.AddChild(new MenuSet("断开连接", TestReconnect, null));
     
    }

    bool TestReconnect() {
        GameSession.Instance.disconnect();
        return false;
    }

    bool OpenEntryStory()
    {
        Util.BattleMgr.StoryEnter();
        return false;
    }

    bool SwitchFPS()
    {
        // Needs an object named Systems carrying FPS in the scene.
        GameObject.Find("Systems").GetComponent<FPS>().enabled = !(IsFPSOpen());
        return false;
    }
    bool IsFPSOpen()
    {
        // Find returns null when no Systems object exists, and this line then throws.
        return GameObject.Find("Systems").GetComponent<FPS>().enabled;
    }

    bool SwitchLog()
    {
        // Only the BattleMgr flag changes here; FileLog.IsOn and Debuger.EnableLog, copied from it
        // in com_main.Awake, keep their values.
        Util.BattleMgr.isEnableLog = !Util.BattleMgr.isEnableLog;
        return false;
    }

    bool IsLogOpen()
    {
        return Util.BattleMgr.isEnableLog;
    }

    bool SwitchBattleLog()
    {
        Util.BattleMgr.isShowLog = !Util.BattleMgr.isShowLog;
        return false;
    }

    bool IsBattleLogOpen()
    {
        return Util.BattleMgr.isShowLog;
    }

    #endregion
	
	// Update is called once per frame
	void Update () {
		
	}
}
