/*
 * Reads rows of the battle_hp_config table from StaticDatabase in two ways. QueryConfig runs a
 * fresh query for one ID on every call. InitInstance loads the whole table once into the inherited
 * dataList and dataDic. Both GetData overloads read only dataDic, so they see the rows as of the
 * last InitInstance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

// Battle血量强制设置配置
public class BattleHpConfig : Singleton<BattleHpConfig>
{
    public int ID { get; set; }
    public string FunctionName { get; set; }
    public string Type { get; set; }
    public float HPRatio { get; set; }
    public int angerMax { get; set; }
    public bool isSpeedUp { get; set; }
    public bool OneOnOne { get; set; }
    public bool NewBattle { get; set; }

    public static BattleHpConfig QueryConfig(int battleID)
    {
        // An ID with no row returns null, and when several rows come back only the first is kept.
        string sql = "SELECT * FROM battle_hp_config where ID = " + battleID;
        List<BattleHpConfig> queryResult = StaticDatabase.Instance.queryData<BattleHpConfig>(sql);
        if (queryResult != null && queryResult.Count > 0)
        {
            return queryResult.First();
        }
        return null;
    }

    public override void InitInstance()
    {
        dataList = StaticDatabase.Instance.queryData<BattleHpConfig>(string.Format("select * from battle_hp_config "));
        dataDic = new Dictionary<int, BattleHpConfig>();

        foreach (BattleHpConfig config in dataList)
        {
            // A repeated ID is logged, and the later row then replaces the earlier one.
            if (dataDic.ContainsKey(config.ID))
                Debuger.LogError("怪物脚本配置包含重复ID=" + config.ID);
            dataDic[config.ID] = config;
        }
    }

    public override BattleHpConfig GetData(int stageID)
    {
        if (dataDic.ContainsKey(stageID))
            return dataDic[stageID];

        return null;
    }


    public BattleHpConfig GetData(BattleConfigType battleConfigType)
    {
        // The enum's numeric value is the lookup key, so a member with value 5 fetches the row
        // with ID 5.
        int stageId = (int)battleConfigType;
        return GetData(stageId);
    }
}
