/*
 * Each SkillLevelUp row is both a data object and, through Singleton, the cache of all rows.
 * InitInstance loads the table into dataList and into a dictionary keyed by Lv1. GetData looks up
 * a row, and GetSkillLevelUpConfig expands that row into five cost items for callers such as
 * SkillConfigManager.
 */
using System.Collections.Generic;
using System.Linq;

public class SkillLevelUpConfig : Singleton<SkillLevelUpConfig>
{
    public SkillLevelUpConfig()
    {
    }

    public int Lv1 { get; set; }
    public int Spend1 { get; set; }
    public int HeroLv1 { get; set; }
    public int Spend2 { get; set; }
    public int HeroLv2 { get; set; }
    public int Spend3 { get; set; }
    public int HeroLv3 { get; set; }
    public int Spend4 { get; set; }
    public int HeroLv4 { get; set; }
    public int SpendAwaken { get; set; }
    public int HeroLvAwaken { get; set; }
    public override void InitInstance()
    {
        Singleton<SkillLevelUpConfig>.dataList = StaticDatabase.Instance.queryData<SkillLevelUpConfig>(string.Format("select * from SkillLevelUp "));

        Singleton<SkillLevelUpConfig>.dataDic = new Dictionary<int, SkillLevelUpConfig>();

        foreach (SkillLevelUpConfig item in Singleton<SkillLevelUpConfig>.dataList)
        {
            // A duplicate Lv1 is logged as an error but not skipped, so the later row replaces the
            // earlier one.
            if (Singleton<SkillLevelUpConfig>.dataDic.ContainsKey(item.Lv1))
            {
                Debuger.LogError("怪物脚本配置包含重复ID=" + item.Lv1);
            }
            Singleton<SkillLevelUpConfig>.dataDic[item.Lv1] = item;
        }
    }

    /// <summary>
    /// Returns null when no row has that Lv1.
    /// </summary>
    public override SkillLevelUpConfig GetData(int level)
    {
        if (Singleton<SkillLevelUpConfig>.dataDic.ContainsKey(level))
        {
            return Singleton<SkillLevelUpConfig>.dataDic[level];
        }
        return null;
    }

    public List<SkillLevelUpConfigItem> GetSkillLevelUpConfig(int lv)
    {
        // Reads through the singleton instance rather than this object's own fields, so any
        // instance gives the same result.
        SkillLevelUpConfig item = Singleton<SkillLevelUpConfig>.Instance.GetData(lv);
        if (item != null)
        {
            List<SkillLevelUpConfigItem> result = new List<SkillLevelUpConfigItem>();
            // All five items carry the row's Lv1 as Lv. Their order matters because callers index
            // into the list, and the awaken pair comes last at index 4.
            SkillLevelUpConfigItem skillItem1 = new SkillLevelUpConfigItem(item.Lv1, item.Spend1, item.HeroLv1);
            SkillLevelUpConfigItem skillItem2 = new SkillLevelUpConfigItem(item.Lv1, item.Spend2, item.HeroLv2);
            SkillLevelUpConfigItem skillItem3 = new SkillLevelUpConfigItem(item.Lv1, item.Spend3, item.HeroLv3);
            SkillLevelUpConfigItem skillItem4 = new SkillLevelUpConfigItem(item.Lv1, item.Spend4, item.HeroLv4);
            SkillLevelUpConfigItem skillItem5 = new SkillLevelUpConfigItem(item.Lv1, item.SpendAwaken, item.HeroLvAwaken);
            result.Add(skillItem1);
            result.Add(skillItem2);
            result.Add(skillItem3);
            result.Add(skillItem4);
            result.Add(skillItem5);
            return result;
        }
        return null;
    }
}

/// <summary>
/// One upgrade tier: the skill level it belongs to, its Spend cost and its HeroLv requirement.
/// </summary>
public class SkillLevelUpConfigItem
{
    public SkillLevelUpConfigItem(int lv, int spend, int heroLv)
    {
        Lv = lv;
        Spend = spend;
        HeroLv = heroLv;
    }

    public int Lv { get; set; }

    public int Spend { get; set; }

    public int HeroLv { get; set; }
}
