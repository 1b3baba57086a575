/*
 * Reads suicong rows into SuiCongBuffConfig objects through StaticDatabase's reflection mapper.
 * SuiCongConfigManager.Instance returns the manager held by GameConfigManager, and both lookups
 * return null instead of an empty list when nothing matches.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
public class SuiCongConfigManager
{
    public SuiCongConfigManager()
    {
    }

    public static SuiCongConfigManager Instance
    {
        get
        {      
            return GameConfigManager.Instance.suiCongConfig;
        }
    }

    public List<SuiCongBuffConfig> GetAllSuiCong()
    {
        string sql = string.Format("select * from suicong");
        List<SuiCongBuffConfig> suiCongBuffConfig = StaticDatabase.Instance.queryData<SuiCongBuffConfig>(sql);
        if (suiCongBuffConfig == null || suiCongBuffConfig.Count == 0)
        {
            // Empty results become null, so callers must check for null rather than test Count.
            return null;
        }
        return suiCongBuffConfig;
    }
    public SuiCongBuffConfig GetSuiCongBySuiCongID(string IDs)
    {
        int heroId;
        // Non-numeric input returns null before any query runs, and because the value is parsed to
        // int, only a number is placed into the SQL.
        if (!int.TryParse(IDs, out heroId))
        {
            return null;
        }
        string sql = string.Format("SELECT * FROM suicong WHERE HeroID={0}", heroId);
        List<SuiCongBuffConfig> suiCongBuffConfig = StaticDatabase.Instance.queryData<SuiCongBuffConfig>(sql);
        if (suiCongBuffConfig != null && suiCongBuffConfig.Count > 0)
        {
            // When several rows share a HeroID, only the first row returned is kept.
            return suiCongBuffConfig.First();
        }
        return null;
    }

}
public class SuiCongBuffConfig
{
    public SuiCongBuffConfig()
    {
    }
    /// <summary>
    /// 随从ID
    /// </summary>
    public int HeroId { get; set; }
    public string HeroName { get; set; }
    /// <summary>
    /// social,mortal 分别表示社会与人世间
    /// </summary>
    public string Camp { get; set; }
    /// <summary>
    /// powerPhy: 初始物理攻击力
    /// </summary>
    public string Prop1 { get; set; }
    /// <summary>
    /// 初始物理攻击力的值
    /// </summary>
    public int Value1 { get; set; }
    /// <summary>
    /// Prop/Value and ParID/ParName/ParValue come in three numbered sets, and each property is
    /// filled only from a column with exactly the same name.
    /// </summary>
    public int ParID1 { get; set; }
    public string ParName1 { get; set; }
    public int ParValue1 { get; set; }

    public string Prop2 { get; set; }
    /// <summary>
    /// 初始物理攻击力的值
    /// </summary>
    public int Value2 { get; set; }

    public int ParID2 { get; set; }
    public string ParName2 { get; set; }
    public int ParValue2 { get; set; }

    /// <summary>
    /// powerPhy: 初始物理攻击力
    /// </summary>
    public string Prop3 { get; set; }
    /// <summary>
    /// 初始物理攻击力的值
    /// </summary>
    public int Value3 { get; set; }
    public int ParID3 { get; set; }
    public string ParName3 { get; set; }
    public int ParValue3 { get; set; }
}
