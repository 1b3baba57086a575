/*
 * A PvP battle variant that turns on replay and validation recording before the shared setup runs.
 * Its stage title is a localized message chosen by whether a faction battle is active, and the
 * countdown end goes to the base detail handler.
 */
using UnityEngine;

using CommonAI;
using CommonAI.ZoneClient;
using CommonUI;

using XSangoCommon;

using SLua;

/// <summary>
/// 切磋战场
/// </summary>
class ChatQiecuoBattle : UnityPVPBattle
{
    public ChatQiecuoBattle()
        : base()
    { }

    public override void setup(FormationDetail  ourFormationDetail, FormationDetail enemyFormationDetail, LuaFunction LuaCallback = null, bool inPlayRec = false, bool inRecordRec = false)
    {
        // Both recorder flags are set before base.setup is called, so they are already in place
        // while it runs.
        this.isReplayRecorder = true;
        this.isValidateRecorder = true;

        base.setup(ourFormationDetail, enemyFormationDetail, LuaCallback, inPlayRec, inRecordRec);
    }

    public override string GetStageName()
    {
        if (GameDataManager.Instance.isFactionBattle)
        {
            return LangManager.GetMsg(LangMsgType.PvPLang, "pvp_tip_79");
        }
        return LangManager.GetMsg(LangMsgType.COMMON_LANG, "r_tip_6");
    }

    public override void CountDownOver()
    {
        CountDownOverDetail();
    }
}
