/*
 * Loads hero advancement and break configurations from the static database and filters them per
 * hero. Each list is loaded on the first query that needs it and kept for later calls. Every query
 * then scans the whole list in table order. LevelUpConfig and BreakLevelUpConfig are row holders
 * whose members match table columns, and each has a static method that reads its full table.
 */
using System.Collections.Generic;

using UnityEngine;

public class LevelUpConfigManager
{
    /// <summary>
    /// Null until LoadBreakPropsConfigs runs; then holds every break_props row.
    /// </summary>
    public List<BreakLevelUpConfig> list_break_props;
    public List<LevelUpConfig> list_levelups;
    public LevelUpConfigManager()
    {
    }

    /// <summary>
    /// Returns at once when the list is already loaded, so the database is queried only once while
    /// the result stays non-null.
    /// </summary>
    public void LoadBreakPropsConfigs()
    {
        if(list_break_props != null)
        {
            return;
        }
        list_break_props = BreakLevelUpConfig.GetLevelUps();
    }

    public void LoadLevelUpConfigs()
    {
        if (list_levelups != null)
        {
            return;
        }
        list_levelups = LevelUpConfig.QueryLevelUps();
    }
    /// <summary>
    /// 取英雄的所有突破升级配置
    /// </summary>
    /// <param name="heroID"></param>
    /// <returns></returns>
    public List<BreakLevelUpConfig> GetBreakLevelUpsByHeroID(int heroID)
    {
        LoadBreakPropsConfigs();
        List<BreakLevelUpConfig> retList = new List<BreakLevelUpConfig>();
        foreach (BreakLevelUpConfig each in list_break_props)
        {
            if (each.ID == heroID)
            {
                retList.Add( each);
            }
        }
        return retList;
    }
    /// <summary>
    /// 取英雄的品级对应的突破升级配置
    /// </summary>
    /// <param name="heroID"></param>
    /// <param name="qLevel"></param>
    /// <returns></returns>
    public BreakLevelUpConfig GetBreakLevelUpsByQLevelHeroID(int heroID,int qLevel)
    {
        LoadBreakPropsConfigs();
        foreach(BreakLevelUpConfig each in list_break_props)
        {
            if (each.ID == heroID && each.CLevel == qLevel)
            {
                return each;
            }
        }
        return null;
    }
    /// <summary>
    /// 取英雄的所有进阶升级配置
    /// </summary>
    /// <param name="heroID"></param>
    /// <returns></returns>
    public List<LevelUpConfig> GetLevelUpsByHeroID(int heroID)
    {
        LoadLevelUpConfigs();
        List<LevelUpConfig> retList = new List<LevelUpConfig>();
        foreach (LevelUpConfig each in list_levelups)
        {
            if (each.ID == heroID)
            {
                retList.Add(each);
            }
        }
        return retList;
    }
    /// <summary>
    /// 取英雄的品级对应的进阶升级配置
    /// </summary>
    /// <param name="heroID"></param>
    /// <param name="qLevel"></param>
    /// <returns></returns>
    public List<LevelUpConfig> GetLevelUpsByQLevelHeroID(int heroID, int qLevel)
    {
        LoadLevelUpConfigs();
        List<LevelUpConfig> ret = new List<LevelUpConfig>();
        foreach (LevelUpConfig each in list_levelups)
        {
            if (each.ID == heroID && each.QLevel == qLevel)
            {
                ret.Add( each);
            }
        }
        return ret;
    }
}

public class LevelUpConfig
{
    public LevelUpConfig()
    {
    }

    public static List<LevelUpConfig> QueryLevelUps()
    {
        // string.Format with no arguments returns the text unchanged.
        string sql = string.Format("SELECT * FROM jinjiepeizhi");
        return StaticDatabase.Instance.queryData<LevelUpConfig>(sql);
    }
    
    public int ID
    {
        get;
        set;
    }
    public string Name
    {
        get;
        set;
    }
    public int BorderId
    {
        get;
        set;
    }
    public int ProfType
    {
        get;
        set;
    }
    public int QLevel
    {
        get;
        set;
    }
    public int ColorId
    {
        get;
        set;
    }
    public string PreFix
    {
        get;
        set;
    }
    /// <summary>
    /// Appends a middle dot to a non-empty prefix, so "X" becomes "X·"; a null or empty prefix
    /// gives an empty string.
    /// </summary>
    public string PreFixWithDot
    {
        get
        {
            if (string.IsNullOrEmpty(PreFix))
            {
                return string.Empty;
            }
            else
            {
                return PreFix + "·";
            }
        }
    }
    public int IsOpen
    {
        get;
        set;
    }
    public int Advanced
    {
        get;
        set;
    }
    public int Spend
    {
        get;
        set;
    }
    public int RefundGold
    {
        get;
        set;
    }
    public int General_Lv
    {
        get;
        set;
    }
    public int PropCount
    {
        get;
        set;
    }
    public string Prop1
    {
        get;
        set;
    }
    public int Value1
    {
        get;
        set;
    }
    public string Prop2
    {
        get;
        set;
    }
    public int Value2
    {
        get;
        set;
    }

    public string Prop3
    {
        get;
        set;
    }
    public int Value3
    {
        get;
        set;
    }
    public string Prop4
    {
        get;
        set;
    }
    public int Value4
    {
        get;
        set;
    }
    public string Prop5
    {
        get;
        set;
    }
    public int Value5
    {
        get;
        set;
    }
    public string Prop6
    {
        get;
        set;
    }
    public int Value6
    {
        get;
        set;
    }
    public string Prop7
    {
        get;
        set;
    }
    public int Value7
    {
        get;
        set;
    }
    public string Prop8
    {
        get;
        set;
    }
    public int Value8
    {
        get;
        set;
    }

   
}

/// <summary>
/// Row of break_props; CLevel is the value GetBreakLevelUpsByQLevelHeroID matches against.
/// </summary>
public class BreakLevelUpConfig
{
    public string FateDes;
    public string name_pre;
    public int need_med;
    public int need_ted;
    public int need_money;
    public int need_level;

    public BreakLevelUpConfig()
    {
    }

    public static List<BreakLevelUpConfig> GetLevelUps()
    {
        string sql = string.Format("SELECT * FROM break_props");
        return StaticDatabase.Instance.queryData<BreakLevelUpConfig>(sql);
    }

    public int ID
    {
        get;
        set;
    }
    public string Name
    {
        get;
        set;
    }
    public int ProfType
    {
        get;
        set;
    }
    public int CLevel
    {
        get;
        set;
    }
    
    public int PropCount
    {
        get;
        set;
    }
    public string Prop1
    {
        get;
        set;
    }
    public int Value1
    {
        get;
        set;
    }
    public string Prop2
    {
        get;
        set;
    }
    public int Value2
    {
        get;
        set;
    }

    public string Prop3
    {
        get;
        set;
    }
    public int Value3
    {
        get;
        set;
    }
    public string Prop4
    {
        get;
        set;
    }
    public int Value4
    {
        get;
        set;
    }
    public string Prop5
    {
        get;
        set;
    }
    public int Value5
    {
        get;
        set;
    }
    public string Prop6
    {
        get;
        set;
    }
    public int Value6
    {
        get;
        set;
    }
    public string Prop7
    {
        get;
        set;
    }
    public int Value7
    {
        get;
        set;
    }
    public string Prop8
    {
        get;
        set;
    }
    public int Value8
    {
        get;
        set;
    }

}
