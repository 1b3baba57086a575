/*
 * A PvP battle variant whose only change is a localized stage title taken from the pillage message
 * table.
 */
using UnityEngine;

using CommonAI;
using CommonAI.ZoneClient;
using CommonUI;

using CommonLang;
/// <summary>
/// 洗劫
/// </summary>
public class PillagePvPBattle : UnityPVPBattle
{
    public PillagePvPBattle()
        : base()
    { }

    public override string GetStageName()
    {
        return LangManager.GetMsg(LangMsgType.PillageLang, "p_txt_28");
    }
}
