/*
 * Holds one shared instance of every config manager, built on first access to Instance. Reset
 * creates each manager anew and reloads the GlobalConfig table, and Dispose only calls Reset, so
 * disposing leaves a freshly rebuilt set rather than an empty one. The file also carries small row
 * classes that query their own tables: a global ID-to-parameter map, a single hero placement row,
 * and guild copy scenes looked up by stage and stage number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class GameConfigManager
{
	private static GameConfigManager _instance;
	
	public static GameConfigManager Instance
	{
		get
		{
			// Created on first read; later reads return the same object until something replaces
			// it.
			if (_instance == null)
				_instance = new GameConfigManager();
			return _instance;
		}
		
	}

    public GameConfigManager()
    {
        Reset();
    }

    /// <summary>
    /// Each call swaps in new manager objects, so callers holding an old manager keep the old
    /// object and its caches.
    /// </summary>
    private void Reset()
    {
        roleConfig = new RoleConfigManager();
        heroConfig = new HeroConfigManager();
        equipConfig = new EquipConfigManager();
        propsConfig = new PropsConfigManager();
        formationConfig = new FormationConfigManager();
        levelUpConfig = new LevelUpConfigManager();
        pveConfig = new PveConfigManager();
        qualityMapConfig = new QualityMapConfigManager();
        skillConfig = new SkillConfigManager();
        startUpConfig = new StarUpConfigManager();
        suiCongConfig = new SuiCongConfigManager();
        yuanfenConfig = new YuanfenConfigManager();
        monsterConfig = new MonsterConfigManager();
        notifyConfig = new NotifyConfigManager();
        GlobalConfigs = GlobalConfig.LoadGlobalConfig();
    }

    /// <summary>
    /// Rebuilds the managers instead of releasing them, so Instance is still usable afterwards.
    /// </summary>
    public void Dispose()
    {
        Reset();
    }

    public RoleConfigManager roleConfig ;
    public HeroConfigManager heroConfig;
    public EquipConfigManager equipConfig;
    public PropsConfigManager propsConfig;
    public FormationConfigManager formationConfig;
    public LevelUpConfigManager levelUpConfig;
    public PveConfigManager pveConfig;
    public QualityMapConfigManager qualityMapConfig;
    public SkillConfigManager skillConfig;
    public StarUpConfigManager startUpConfig;
    public SuiCongConfigManager suiCongConfig;
    public YuanfenConfigManager yuanfenConfig;
    public MonsterConfigManager monsterConfig;
    public NotifyConfigManager notifyConfig;
    public Dictionary<string, string> GlobalConfigs { get; set; }
}

public class GlobalConfig
{
    public string ID { get; set; }
    public string Par { get; set; }

    /// <summary>
    /// Maps each row's ID to its Par; a repeated ID keeps the later row's value.
    /// </summary>
    public static Dictionary<string, string> LoadGlobalConfig()
    {
        string sql = "select * from GlobalConfig";
        List<GlobalConfig> list = StaticDatabase.Instance.queryData<GlobalConfig>(sql);
        Dictionary<string, string> retDict = new Dictionary<string, string>();
        foreach (GlobalConfig item in list)
        {
            retDict[item.ID] = item.Par;
        }
        return retDict;
        
    }
}

public class GuideHeroPosConfig
{
    public int HeroID1 { get; set; }
    public string HeroName1 { get; set; }
    public int Pos1 { get; set; }
    public string Words { get; set; }
    public int HeroID2 { get; set; }
    public string HeroName2 { get; set; }
    public int Pos2 { get; set; }
    public int HeroID3 { get; set; }
    public string HeroName3 { get; set; }
    public int Pos3 { get; set; }
    public int Pos4;

    /// <summary>
    /// Reads only the first hero_pos row; LINQ First throws InvalidOperationException if the table
    /// is empty.
    /// </summary>
    public static GuideHeroPosConfig QueryConfigs()
    {
        string sql = "SELECT * FROM hero_pos";
        return StaticDatabase.Instance.queryData<GuideHeroPosConfig>(sql).First();
    }

}

public class GuildCopySceneConfig : PvESceneConfig
{
    public string Add { get; set; }

    public string ItemShow { get; set; }

    /// <summary>
    /// Converts the Add column into integers through StringUtils.ParseIntArray.
    /// </summary>
    public int[] getBossTarget() {
        return StringUtils.ParseIntArray(Add);
    }

    public static List<GuildCopySceneConfig> GetScenesByStage(int stageID)
    {
        // Ordered by StageNum, so the lookups below find the lowest-ordered match first.
        string sql = "select * from copyScene where StageID = {0} order by StageNum";
        return StaticDatabase.Instance.queryData<GuildCopySceneConfig>(string.Format(sql, stageID));
    }

    /// <summary>
    /// Returns the parsed Monster value for the first scene whose StageNum matches, or null if none
    /// does.
    /// </summary>
    public static int[] GetSceneMonsterByStageNum(int stageID, int StageNum)
    {
        List<GuildCopySceneConfig> configs = GetScenesByStage(stageID);
        foreach (GuildCopySceneConfig config in configs)
        {
            if (config.StageNum == StageNum)
            {
                return StringUtils.ParseIntArrayFirst(config.Monster);
            }
        }
        return null;
    }

    public string titleName;
    
    public float battleTime;
    
    public float goldRate;

    public float goldMax;

    /// <summary>
    /// Copies the runtime title, battle time and gold values onto the matching scene; float.Parse
    /// throws if fightTime is not a number in the current culture.
    /// </summary>
    public static GuildCopySceneConfig GetSceneConfigByStageNum(int stageID, int StageNum, string titleName, string fightTime, float goldRate, float goldMax)
    {
        List<GuildCopySceneConfig> configs = GetScenesByStage(stageID);
        foreach (GuildCopySceneConfig config in configs)
        {
            if (config.StageNum == StageNum)
            {
                config.titleName = titleName;
                config.battleTime = float.Parse(fightTime);
                config.goldRate = goldRate;
                config.goldMax = goldMax;
                return config;
            }
        }
        return null;
    }

    /// <summary>
    /// Splits ItemShow on commas, so "1,2,3" gives three strings; returns null when no scene
    /// matches.
    /// </summary>
    public static string[] GetSceneItemShowsByStageNum(int stageID, int StageNum)
    {
        List<GuildCopySceneConfig> configs = GetScenesByStage(stageID);
        foreach (GuildCopySceneConfig config in configs)
        {
            if (config.StageNum == StageNum)
            {
                return config.ItemShow.Split(',');
            }
        }
        return null;
    }
}
