/*
 * A PvP battle with a stage name supplied by the caller. The extra setup overload stores the name
 * and then runs the recording-enabled setup. The auto button is passed to the base handler when
 * manual auto control is allowed; otherwise a toast is shown instead.
 */
using UnityEngine;

using CommonAI;
using CommonAI.ZoneClient;
using CommonUI;

using XSangoCommon;

using SLua;

/// <summary>
/// 剧情的PK 
/// </summary>
public class PvEPKBattle : UnityPVPBattle
{
    public PvEPKBattle()
        : base()
    { }

    public override void setup(FormationDetail ourFormationDetail, FormationDetail enemyFormationDetail, LuaFunction LuaCallback = null, bool inPlayRec = false, bool inRecordRec = false)
    {
        this.isReplayRecorder = true;
        this.isValidateRecorder = true;

        base.setup(ourFormationDetail, enemyFormationDetail, LuaCallback, inPlayRec, inRecordRec);
    }

    public void setup(FormationDetail ourFormationDetail, FormationDetail enemyFormationDetail, string stageName, LuaFunction LuaCallback = null, bool inPlayRec = false, bool inRecordRec = false)
    {
        // Stored before the chained setup runs, so GetStageName already returns it while setup is
        // in progress.
        this.stageName = stageName;
        setup(ourFormationDetail, enemyFormationDetail, LuaCallback, inPlayRec, inRecordRec);
    }

    public override string GetStageName()
    {
        return stageName;
    }


    public override void OnBtnAutoClicked(NGUIExtraControl sender)
    {
        if (!isCanControlUI)
        {
            return;
        }
        // When manual switching is off, the auto state is left as it is and only a localized toast
        // appears.
        if (isCanManualControlAuto)
        {
            base.OnBtnAutoClicked(sender);
        }
        else
        {
            string toast = GetStageName();
            Tip.Toast(LangManager.GetMsg(LangMsgType.PvPLang, "pvp_tip_82"));
        }
    }

    public override void CountDownOver()
    {
        CountDownOverDetail();
    }
}
