/*
 * Reads rows of the jinjiexiaohao table into LevelUpConsumeConfig objects; the manager class has
 * no behaviour of its own.
 */
using System.Collections.Generic;

using UnityEngine;


public class LevelUpConsumeConfigManager
{
    public LevelUpConsumeConfigManager()
    {

    }

   
}
public class LevelUpConsumeConfig
{
    public LevelUpConsumeConfig()
    {

    }

    public static List<LevelUpConsumeConfig> QueryLevelUpConsumes()
    {
        string sql = string.Format("SELECT * FROM jinjiexiaohao");
        return StaticDatabase.Instance.queryData<LevelUpConsumeConfig>(sql);
    }



    /// <summary>
    /// Runs the same full-table query as QueryLevelUpConsumes.
    /// </summary>
    public static List<LevelUpConsumeConfig> GetBoeders()
    {
        string sql = string.Format("SELECT * FROM jinjiexiaohao" );
        return StaticDatabase.Instance.queryData<LevelUpConsumeConfig>(sql);
    }
    public static List<LevelUpConsumeConfig> GetLevelUpsByQLevelHeroID(int heroID, int qLevel)
    {
        // Both integers are formatted straight into the SQL text, so the database does the
        // filtering by ID and QLevel.
        string sql = string.Format("SELECT * FROM jinjiexiaohao  where ID = {0} and QLevel = {1}",  heroID, qLevel);
        return StaticDatabase.Instance.queryData<LevelUpConsumeConfig>(sql);
    }

    public int QColor
    {
        get;
        set;
    }

    public int QLevel
    {
        get;
        set;
    }
    public int BorderId
    {
        get;
        set;
    }
    public int Spend
    {
        get;
        set;
    }
    public int Advanced
    {
        get;
        set;
    }
    public int General_Lv
    {
        get;
        set;
    }
    public string Lv
    {
        get;
        set;
    }
    


}
