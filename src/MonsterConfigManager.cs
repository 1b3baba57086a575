/*
 * Loads monster rows once from HeroMonster and attaches to each the HeroMonsterTemplate row whose
 * Resourc equals the monster's MTemID. Each matched monster is indexed twice, by ID and by MTemID.
 * Both query methods call `LoadMonsters` first, so loading happens on the first lookup, and the
 * null check on `monsters` keeps it from repeating.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

public class MonsterConfigManager
{
    private Dictionary<int, HeroMonsterConfig> monsters;        //key:ID
    private Dictionary<int, HeroMonsterConfig> monstersTemp;    //key:MTempID

    public void LoadMonsters()
    {
        // The monsters field is the only load guard; both maps are set up together further down.
        if (monsters != null) return;

        //1.加载模型和怪物关系表
        Dictionary<int, HeroMonsterTemplateConfig> tempDict = new Dictionary<int, HeroMonsterTemplateConfig>();
        string queryString = "select * from HeroMonsterTemplate";
        IEnumerable<HeroMonsterTemplateConfig> tempList = StaticDatabase.Instance.queryDataEnum <HeroMonsterTemplateConfig>(queryString);
        foreach (HeroMonsterTemplateConfig config in tempList)
        {
            // If two templates share a Resourc value, the one read last wins.
            tempDict[config.Resourc] = config;
        }

        //2.怪物数据
        monsters = new Dictionary<int, HeroMonsterConfig>();
        monstersTemp = new Dictionary<int, HeroMonsterConfig>();
        // The reader below reads columns by position, so any change to this column list must keep
        // the indices 0..27 in the same order.
        queryString = "select `ID`,`Class`,`Name`,`Color`,`QLevel`,`Star`,`LV`,`MTemID`,`Enmity`,`IsSolo`,`Valor`,`Sober`,"
                + "`HP`,`STR`,`INT`,`DEF`,`RES`,`REC`,`Crit`,`CritRes`,`Hit`,`EVD`,`att_AS`,`Buff`,`SLv1`,`SLv2`,`SLv3`,`SLv4` "
                + "from HeroMonster";
        // The using block disposes the query result even if a column read throws.
        using (QueryResult result = StaticDatabase.Instance.query(queryString))
        {
            while (result.Read())
            {
                HeroMonsterConfig config = new HeroMonsterConfig();
                config.ID = result.reader.GetInt32(0);
                config.Class = result.reader.GetInt32(1);
                config.Name = result.reader.GetString(2);
                config.Color = result.reader.GetInt32(3);
                config.QLevel = result.reader.GetInt32(4);
                config.Star = (byte)result.reader.GetInt32(5);
                config.LV = result.reader.GetInt32(6);
                config.MTemID = result.reader.GetInt32(7);
                config.Enmity = result.reader.GetInt32(8);
				config.IsSolo = result.reader.GetInt32 (9);
                config.Valor = result.reader.GetInt32(10);
                config.Sober = result.reader.GetInt32(11);

                config.HP = result.reader.GetInt32(12);
                config.STR = result.reader.GetInt32(13);
                config.INT = result.reader.GetInt32(14);
                config.DEF = result.reader.GetInt32(15);
                config.RES = result.reader.GetInt32(16);
                config.REC = result.reader.GetInt32(17);
                config.Crit = result.reader.GetInt32(18);
                config.CritRes = result.reader.GetInt32(19);
                config.Hit = result.reader.GetInt32(20);
                config.EVD = result.reader.GetInt32(21);
                config.att_AS = result.reader.GetInt32(22);
                config.Buff = result.reader.GetString(23);

                config.SLv1 = result.reader.GetInt32(24);
                config.SLv2 = result.reader.GetInt32(25);
                config.SLv3 = result.reader.GetInt32(26);
                config.SLv4 = result.reader.GetInt32(27);


                HeroMonsterTemplateConfig template;
                // A monster without a matching template is logged and left out of both maps, so
                // both lookups return null for it.
                if (tempDict.TryGetValue(config.MTemID, out template))
                {
                    config.Template = template;
                    monsters[config.ID] = config;
                    // When several monsters share an MTemID, the last one read replaces the others
                    // in this map.
                    monstersTemp[config.MTemID] = config;
                }
                else
                {
                    Debuger.LogError(string.Format("monster template not found ID:{0} MTempID:{1}", config.ID, config.MTemID));
                }
            }
        }
    }

    public HeroMonsterConfig QueryHeroMonsterByID(int ID)
    {
        LoadMonsters();
        HeroMonsterConfig config = null;
        // An unknown ID leaves config null and returns null.
        monsters.TryGetValue(ID, out config);
        return config;
    }

    public HeroMonsterConfig QueryHeroMonsterByTempID(int tempID)
    {
        LoadMonsters();
        HeroMonsterConfig config = null;
        monstersTemp.TryGetValue(tempID, out config);
        return config;
    }
}
