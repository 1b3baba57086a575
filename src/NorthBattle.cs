/*
 * A PvP battle that does its own setup instead of calling the base one. The six-argument overload
 * stores the scene ID, display name and stage ID, then calls the three-argument overload. That
 * overload copies both sides' VIP level and head data, registers the Lua result callback, builds
 * units for both sides with no addition bonus, and enters the stage. Retreating pauses the battle
 * and asks for confirmation: confirming reports a failed challenge for the stored stage and leaves
 * for the north battle screen, while cancelling resumes.
 */
using UnityEngine;

using CommonAI;
using CommonAI.ZoneClient;
using CommonUI;

using XSangoCommon;

using SLua;

/// <summary>
/// 北们决战
/// </summary>
public class NorthBattle : UnityPVPBattle
{
    public NorthBattle()
        : base()
    { }

    private string sceneName = string.Empty;
    private int stageID = 0;

    public void setup(FormationDetail our, FormationDetail enemy, LuaFunction callback, int sceneID, string sceneName, int stageID)
    {
        this.sceneID = sceneID;
        this.sceneName = sceneName;
        this.stageID = stageID;
        // Resolves to the three-argument overload below, not to the base setup.
        setup(our, enemy, callback);
    }

    public void setup(FormationDetail ourFormationDetail, FormationDetail enemyFormationDetail, LuaFunction LuaCallback = null)
    {
        this.isReplayRecorder = true;
        this.isValidateRecorder = true;

        enemy = enemyFormationDetail;
        our = ourFormationDetail;
        ourVIPLv = ourFormationDetail.roleVip;
        enemyVIPLv = enemyFormationDetail.roleVip;
        enemyHead = enemyFormationDetail.roleHead;
        enemyHeadFrame = enemyFormationDetail.roleHeadFrame;

        // A null callback is skipped, so only real functions are added to the result callback
        // list.
        if (LuaCallback != null)
        {
            OnPVPResultLua.Add(LuaCallback);
        }

        preStageName = "PVP_";

        InitUnitDimic(ourFormationDetail, true, com.GardeVan.Protocol.AdditionType.NONE, 0);
        InitUnitDimic(enemyFormationDetail, false, com.GardeVan.Protocol.AdditionType.NONE, 0);
        this.OnEnter();
    }

    /// <summary>
    /// 设置手动控制的控件状态
    /// </summary>
    protected override void SetManualContol()
    {
        isCanManualControlAuto = true;
    }

    /// <summary>
    /// 获取活动名称
    /// </summary>
    /// <returns></returns>
    public override string GetStageName()
    {
        return sceneName;
    }

    /// <summary>
    /// 点击撤退按钮
    /// </summary>
    /// <param name="sender"></param>
    public override void OnBtnRetreatClicked(NGUIExtraControl sender)
    {
        if (!isCanControlUI)
        {
            return;
        }
        // The battle is paused with the frame flag set, and the cancel callback later resumes it
        // with the same flag.
        SignalSlot.ExcBattlePauseEvent(true, true);
        BattlePauseDialog noteDialog = new BattlePauseDialog();
        noteDialog.Show(() =>
        {
            NorthBattleSession.FailChallenge(stageID);
            Util.BattleMgr.BattleExit();
            ScreenViewMgr.Instance.NavTo("StateNorthBattle");
        }, () => { SignalSlot.ExcBattlePauseEvent(false, true); });
    }
}
