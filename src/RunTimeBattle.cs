/*
 * Runs a single-stage battle from unit lists handed in by the caller rather than from formation
 * data. setup fills the formation and rescue maps for both sides, keyed by unit index, and enters
 * the stage. Resource loading gathers every unit's resources into one list; after all units load,
 * the runtime panels are shown and formation begins. At game over the battle exits after a delay.
 * Dispose destroys the current root and brings back the runtime UI, and InitReportPlay replays a
 * stored report file.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using System.Collections;
using System.IO;


using CommonAI;
using CommonAI.ZoneClient;
using CommonUI;

using XSangoCommon;
public class RunTimeBattle : UnityBaseBattle
{
    public RunTimeBattle()
    { }

    /// <summary>
    /// Any exception is logged and swallowed, so a failure partway through returns without reaching
    /// OnEnter.
    /// </summary>
    public void setup(int sceneID, List<XSanguoUnitDimic> ourFormateUnitDimicList, List<XSanguoUnitDimic> ourRescueUnitDimicList,
        List<XSanguoUnitDimic> enermyFormateUnitDimicList, List<XSanguoUnitDimic> enermyRescueUnitDimicList, bool isReplayRecorder = true, bool isValidateRecorder = true)
    {
        try
        {
            this.isReplayRecorder = isReplayRecorder;
            this.isValidateRecorder = isValidateRecorder;
            // There is one stage with index 0; together with preStageName this gives the root name
            // Runtime_0, which InitReportPlay looks up.
            stageIndex = 0;
            stageCount = 1;
            preStageName = "Runtime_";
            this.sceneID = sceneID;
            InitDimic(ourFormateUnitDimicList, ourRescueUnitDimicList, true);
            InitDimic(enermyFormateUnitDimicList, enermyRescueUnitDimicList, false);
            OnEnter();

        }
        catch (Exception e)
        {
            Debuger.LogError(e);
        }
    }

    /// <summary>
    /// The side's maps are cleared first, so repeated setups do not keep old units. Within a list,
    /// a later unit with the same index replaces an earlier one.
    /// </summary>
    private void InitDimic(List<XSanguoUnitDimic> formateUnitDimicList, List<XSanguoUnitDimic> rescueUnitDimicList, bool isOur)
    {
        if (isOur)
        {
            ourFormteUnitDic.Clear();
            ourRescueUnitDic.Clear();
        }
        else
        {
            enemyFormteUnitDic.Clear();
            enemyRescueUnitDic.Clear();
        }
        foreach (XSanguoUnitDimic unitDimic in formateUnitDimicList)
        {
            if (isOur)
            {
                ourFormteUnitDic[unitDimic.index] = unitDimic;
            }
            else
            {
                enemyFormteUnitDic[unitDimic.index] = unitDimic;
            }
        }
        foreach (XSanguoUnitDimic unitDimic in rescueUnitDimicList)
        {
            if (isOur)
            {
                ourRescueUnitDic[unitDimic.index] = unitDimic;
            }
            else
            {
                enemyRescueUnitDic[unitDimic.index] = unitDimic;
            }
        }
    }


    protected override void PreloadSkillsLua(string avtiveSkills)
    { }

    /// <summary>
    /// Our resource list stays empty because InitEnemyResList collects the resources of both sides.
    /// </summary>
    protected override void InitOurResList()
    { }

    /// <summary>
    /// Collects resources for our formation and rescue units as well as the enemy's, each with the
    /// false flag, so a single list covers every unit in the battle.
    /// </summary>
    protected override void InitEnemyResList(bool isAll = true)
    {
        enemyFormationResList.Clear();
        foreach (XSanguoUnitDimic unit in ourFormteUnitDic.Values)
        {
            enemyFormationResList.AddRange(GetUnitDimicRes(unit, false));
        }
        foreach (XSanguoUnitDimic unit in ourRescueUnitDic.Values)
        {
            enemyFormationResList.AddRange(GetUnitDimicRes(unit, false));
        }
        foreach (XSanguoUnitDimic unit in enemyFormteUnitDic.Values)
        {
            enemyFormationResList.AddRange(GetUnitDimicRes(unit, false));
        }
        foreach (XSanguoUnitDimic unit in enemyRescueUnitDic.Values)
        {
            enemyFormationResList.AddRange(GetUnitDimicRes(unit, false));
        }
        if (Util.BattleMgr.isShowLog)
        { Debug.Log("enemyFormationResList.Count=" + enemyFormationResList.Count); }
    }

    protected override void OnLoadAllUnitEvent()
    {
        try
        {
            base.OnLoadAllUnitEvent();
            // This sets the wait that OnBattleGameOverEvent uses before exiting.
            delayShowResult = 2.5f;
            PanelRuntimeControl.Show();
            Util.BattleMgr.ShowRunTimeUI(false);
            PanelUnitControl.Show();
            XSangoScene.BeginFormate();
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }
    }

    protected override void OnFormateReady()
    {
        XSangoScene.ChangeToWaitState();
        // For recorded battles, the solo report event is sent between two updates, before the base
        // ready handling runs.
        if (isReplayRecorder)
        {
            OnUpdate();
            XSangoScene.SendReportSoloEvent();
            OnUpdate();
        }
        base.OnFormateReady();
    }
    protected override void OnBattleGameOverEvent(bool isWin)
    {
        // The win flag is ignored: the battle simply exits after delayShowResult seconds and shows
        // no result screen.
        Util.BattleMgr.StartCoroutine(WaitSeconds(delayShowResult));
    }

    IEnumerator WaitSeconds(float t)
    {
        yield return new WaitForSeconds(t);
        Util.BattleMgr.BattleExit();
    }

    public override void Dispose()
    {
        base.Dispose();
        UnityEngine.GameObject.Destroy(Util.CurrentRoot);
        NGUIExtraPanel<PanelRuntimeControl>.Hide();
        NGUIExtraPanel<PanelUnitControl>.Hide();
        Util.BattleMgr.ShowRunTimeUI(true);

    }

    public override void OnBtnAutoClicked(NGUIExtraControl sender)
    {
        // Always toggles auto, without the isCanControlUI check that the other battles here make.
        ManualAutoChangge();
    }

    /// <summary>
    /// 我方的已阵亡单位回蓝
    /// </summary>
    public void OurAddMaxMP()
    {
        // Calls AddMaxMP on every unit in our formation map; rescue units are not included.
        foreach (XSanguoUnitDimic unit in ourFormteUnitDic.Values)
        {
            unit.AddMaxMP();
        }
    }
    /// <summary>
    /// 敌方的已阵亡单位回蓝
    /// </summary>
    public void EnemyAddMaxMP()
    {
        foreach (XSanguoUnitDimic unit in enemyFormteUnitDic.Values)
        {
            unit.AddMaxMP();
        }
    }

    /// <summary>
    /// Opens the stored PVP report under the storage directory and passes the stream to
    /// InitReportReplay, then runs one update, unpauses, shows the unit panel and signals that the
    /// pool is finished. FileMode.Open throws if the file does not exist.
    /// </summary>
    public void InitReportPlay()
    {
        Util.NextRoot = Util.GetRoot(preStageName + stageIndex);
        FileStream fs = new FileStream(ProjectSystem.StorageDir + "\\reports/Report_PVP", FileMode.Open, FileAccess.Read);
        InitReportReplay(fs);
        OnUpdate();
        Pause(false);
        PanelUnitControl.Show();
        OnInitPoolFinish();
    }
}
