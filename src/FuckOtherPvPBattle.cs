/*
 * A PvP battle variant that turns on replay and validation recording before running the shared
 * base setup. It shows a fixed localized stage title from the PvE message table and hands the
 * countdown end to the base detail handler.
 */
using UnityEngine;

using CommonAI;
using CommonAI.ZoneClient;
using CommonUI;

using XSangoCommon;

using SLua;

/// <summary>
/// 推翻县官
/// </summary>
public class FuckOtherPvPBattle : UnityPVPBattle
{
    public FuckOtherPvPBattle()
        : base()
    { }


    public override void setup(FormationDetail ourFormationDetail, FormationDetail enemyFormationDetail, LuaFunction LuaCallback = null, bool inPlayRec = false, bool inRecordRec = false)
    {
        this.isReplayRecorder = true;
        this.isValidateRecorder = true;

        base.setup(ourFormationDetail, enemyFormationDetail, LuaCallback, inPlayRec, inRecordRec);
    }

    public override string GetStageName()
    {
        return LangManager.GetMsg(LangMsgType.PveLang, "pve_tip_50");
    }

    public override void CountDownOver()
    {
        CountDownOverDetail();
    }
}
