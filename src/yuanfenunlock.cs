/*
 * Holds one row of the yuanfen_unlock table; QueryAll returns every row, which HeroConfigManager
 * indexes by CLevel for break-level lookups and counts as the maximum break level.
 */
using System.Collections.Generic;


/// <summary>
/// 元劫进阶配置
/// </summary>
public class YuanfenUnLock
{
    public YuanfenUnLock()
    { }

    public int CLevel { get; set; }
    public string RankName { get; set; }
    public int Spend { get; set; }
    public int ReqMed3 { get; set; }
    public int ReqTdan { get; set; }
    public int ReqLevel { get; set; }
    public int UnlockRelation { get; set; }

    public static List<YuanfenUnLock> QueryAll()
    {
        string querystring = "SELECT * FROM yuanfen_unlock";
        return StaticDatabase.Instance.queryData<YuanfenUnLock>(querystring);
    }
}
