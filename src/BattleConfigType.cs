/// <summary>
/// Kind of battle BattleMgr starts; picks its HP settings.
/// </summary>
public enum BattleConfigType
{
    Defalut,
    PVEDuplicate,
    PVETime,
    PVPNorth,
    PVPExchange,
    PVPRandom,
    PVPOther,
    PVPHegemony,
    PVPArena,
    WordBoss,
}
