/*
 * Loads equipment lookup tables from the static database and answers interface queries over them.
 * Each small row class (strengthen cost, rebuild, star-up, gem, type grouping, suite) has a static
 * query that returns its table's rows through StaticDatabase. EquipConfig rows are instead read
 * column by column in a fixed order. EquipConfigManager keeps one dictionary or list per table,
 * and each Load method fills its field on the first call and returns early after that. The
 * per-star growth ranges feed GetGrowColor, which turns a rolled growth value into a quality color
 * string.
 */
using System;
using System.Collections.Generic;
using com.GardeVan.Protocol;
using System.Collections;
using System.Linq;

// 强化数值加成
public class EquipsQianghuaConfig
{
    /// <summary>
    /// Level is the key in strengthenMoneyMap, so each level may appear in only one row;
    /// Dictionary.Add throws ArgumentException on a repeated level.
    /// </summary>
    public int Lv { get; set; }
    public int Money0PerLvl { get; set; }
    public int Money1PerLvl { get; set; }
    public int Money2PerLvl { get; set; }
    public int Money3PerLvl { get; set; }
    public int Money4PerLvl { get; set; }

    /// <summary>
    /// Returns every strengthen_money row as an enumerable; LoadStrengthenMoneyConfig walks it once
    /// to build the level map.
    /// </summary>
    public static IEnumerable<EquipsQianghuaConfig> QueryStrengthenMoney()
    {
        string sqlStrengthenMoney = "SELECT * FROM strengthen_money";

        return StaticDatabase.Instance.queryDataEnum<EquipsQianghuaConfig>(sqlStrengthenMoney);
    }
}

// 重铸数值规则
public class EquipsChongzhuConfig
{
    /// <summary>
    /// Quality id used as the key of chongzhuMap, so the rebuild table may hold only one row per
    /// quality.
    /// </summary>
    public int qColor { get; set; }
    public string ItemID { get; set; }
    public int Num { get; set; }

    public int IsAutomatic { get; set; }
    public static IEnumerable<EquipsChongzhuConfig> QueryEquips()
    {
        string sql = "SELECT * FROM rebuild";

        return StaticDatabase.Instance.queryDataEnum<EquipsChongzhuConfig>(sql);
    }
}

// 升星额外加成
public class EquipsShengxingConfig
{
    /// <summary>
    /// Star count is the key of shengxingMap; each star row carries exp and money columns for
    /// quality ids 0 to 4.
    /// </summary>
    public int star { get; set; }
    public int exp0 { get; set; }
    public int money0 { get; set; }
    public int exp1 { get; set; }
    public int money1 { get; set; }
    public int exp2 { get; set; }
    public int money2 { get; set; }
    public int exp3 { get; set; }
    public int money3 { get; set; }
    public int exp4 { get; set; }
    public int money4 { get; set; }

    public static IEnumerable<EquipsShengxingConfig> QueryEquips()
    {
        string sql = "SELECT * FROM shengxing";

        return StaticDatabase.Instance.queryDataEnum<EquipsShengxingConfig>(sql);
    }

    /// <summary>
    /// Picks the exp column whose suffix equals the quality id, so 2 returns exp2; any id outside 0
    /// to 4, negative ones included, returns 0. The int column is widened to float.
    /// </summary>
    public float curExp(int qColorId)
    {
        if (qColorId == 0)
        {
            return exp0;
        }
        else if (qColorId == 1)
        {
            return exp1;
        }
        else if (qColorId == 2)
        {
            return exp2;
        }
        // A plain if here behaves the same as else if, because every earlier branch has already
        // returned.
        if (qColorId == 3)
        {
            return exp3;
        }
        else if (qColorId == 4)
        {
            return exp4;
        }
        return 0;
    }

    /// <summary>
    /// Mirrors curExp for the money columns: 4 returns money4, and any id outside 0 to 4 returns 0.
    /// </summary>
    public int curMoney(int qColorId)
    {
        if (qColorId == 0)
        {
            return money0;
        }
        else if (qColorId == 1)
        {
            return money1;
        }
        else if (qColorId == 2)
        {
            return money2;
        }
        if (qColorId == 3)
        {
            return money3;
        }
        else if (qColorId == 4)
        {
            return money4;
        }
        return 0;
    }
}

public class EquipGemConfig
{
    /// <summary>
    /// Quality id is the key of gemConfigs, so the gem table may hold only one row per quality.
    /// </summary>
    public int qColor { get; set; }
    public int hole { get; set; }
    public string ItemID { get; set; }
    public int Num { get; set; }
    public static IEnumerable<EquipGemConfig> Query()
    {
        string sql = "SELECT * FROM gem";
        return StaticDatabase.Instance.queryDataEnum<EquipGemConfig>(sql);
    }
}

public class EquipConfigManager
{
    /// <summary>
    /// Keyed by the string ID column and filled only by LoadEquipConfig; it stays null until that
    /// loader has run.
    /// </summary>
    private Dictionary<string, EquipConfig> equipConfigMap;

    public Dictionary<int, EquipsQianghuaConfig> strengthenMoneyMap; // 强化数值规则
    public Dictionary<int, EquipsChongzhuConfig> chongzhuMap; // 重铸数值规则 
    public Dictionary<int, EquipsShengxingConfig> shengxingMap; //升星
    /// <summary>
    /// Maps ShowTypeID to every EquipID listed for it, merged across rows; isSameType reads it
    /// directly.
    /// </summary>
    public Dictionary<int, List<int>> equiptypeConfigs;//装备种类
    public List<EquipsSuiteConfig> suiteConfig;//套装
    public Dictionary<int, EquipGemConfig> gemConfigs;//宝石信息

    /// <summary>
    /// Scans every loaded row and matches the numeric EquipID column, not the EquipType string,
    /// against type. The result follows dictionary enumeration order. LoadEquipConfig must have run
    /// first, because this method reads equipConfigMap without loading it.
    /// </summary>
    public List<EquipConfig> GetEquipsByType(int type)
    {
        List<EquipConfig> ret = new List<EquipConfig>();
        foreach (EquipConfig config in equipConfigMap.Values)
        {
            if (config.EquipID == type)
            {
                ret.Add(config);
            }
        }
        return ret;
    }

    /// <summary>
    /// Builds the list for one tab: rows with qColorId below 2 are skipped, as are rows whose
    /// isOpen is not 1. The remaining rows are filtered by EquipID group and sorted. Each row that
    /// passes the quality and open checks has its IsGot flag refreshed along the way.
    /// </summary>
    public List<EquipConfig> GetEquipsByTypes(int type)
    {
        List<EquipConfig> ret = new List<EquipConfig>();
        foreach (EquipConfig config in equipConfigMap.Values)
        {
            //过滤白，绿
            if(config.qColorId < 2)
            {
                continue;
            }

            if(config.isOpen != 1)//没有开放
            {
                continue;
            }

            // IsGot becomes true when the player holds at least one item with this template ID.
            // The flag is written onto the shared config object, so other holders of that
            // EquipConfig also see the new value.
            var equips = GameDataManager.Instance.equipData.GetItemByTemplateId(config.ID);
            if(equips != null && equips.Count > 0)
            {
                config.IsGot = true;
            }
            else
            {
                config.IsGot = false;
            }

            // Tab to EquipID mapping: 1 takes 2; 2 takes 1, 3 and 4; 3 takes 5; 4 takes 6; 5 takes
            // 7. Any other type matches nothing and returns an empty list.
            switch(type)
            {
                case 1:
                    if (config.EquipID == 2)
                    {
                        ret.Add(config);
                    }
                    break;
                case 2:
                    if (config.EquipID == 3 || config.EquipID == 4 ||config.EquipID == 1)
                    {
                        ret.Add(config);
                    }
                    break;
                case 3:
                    if (config.EquipID == 5)
                    {
                        ret.Add(config);
                    }
                    break;
                case 4:
                    if (config.EquipID == 6)
                    {
                        ret.Add(config);
                    }
                    break;
                case 5:
                    if (config.EquipID == 7)
                    {
                        ret.Add(config);
                    }
                    break;
            }
        }

        // Orders by qColorId descending, then EquipID ascending. For example, quality 4 with
        // EquipID 3 comes before quality 3 with EquipID 1. Between two quality-3 rows, EquipID 1
        // comes before EquipID 4. List.Sort is not stable, so rows that tie on both keys have no
        // fixed order.
        ret.Sort(delegate(EquipConfig config1, EquipConfig config2) { return config2.qColorId - config1.qColorId == 0 ? config1.EquipID - config2.EquipID : config2.qColorId - config1.qColorId; });

        return ret;
    }

    /// <summary>
    /// The early return makes repeated calls cheap; the table is read once per manager.
    /// </summary>
    public void LoadEquipConfig()
    {
        if (equipConfigMap != null) return;
        equipConfigMap = new Dictionary<string, EquipConfig>();
        // The reader below reads fields by position, so the order of this column list must match
        // indices 0 to 39 exactly; adding or moving a column means renumbering every Get call
        // after it.
        string sql = @"SELECT EquipType,EquipID,ID,SetID,Name,qColor,qColorId,lv,pieceCount,isGroup,Price,
		RMB,MainProp1,Value1,MainProp2,Value2,SecProp1,SecValue1,SecProp2,SecValue2,Growup10,Growup11,Growup12,
		Growup13,Growup14,Growup15,Growup20,Growup21,Growup22,Growup23,Growup24,Growup25,Desc,Icon,Produce,isOpen,IsAuction,ReqExdItem,Item1,Item2 " +
                    "         FROM equipment";
        // The using block disposes the query result even if a read throws partway through the
        // table.
        using (QueryResult result = StaticDatabase.Instance.query(sql))
        {
            while (result.Read())
            {
                EquipConfig config = new EquipConfig();

                config.EquipType = result.reader.GetString(0);
                config.EquipID = result.reader.GetInt32(1);
                config.ID = result.reader.GetString(2);
                config.SetID = result.reader.GetInt32(3);
                config.Name = result.reader.GetString(4);
                config.qColor = result.reader.GetString(5);
                config.qColorId = result.reader.GetInt32(6);
                config.lv = result.reader.GetInt32(7);
                config.pieceCount = result.reader.GetInt32(8);
                config.isGroup = result.reader.GetInt32(9);
                config.Price = result.reader.GetInt32(10);
                config.RMB = result.reader.GetInt32(11);
                config.MainProp1 = result.reader.GetString(12);
                config.Value1 = result.reader.GetInt32(13);
                config.MainProp2 = result.reader.GetString(14);
                config.Value2 = result.reader.GetInt32(15);
                config.SecProp1 = result.reader.GetString(16);
                config.SecValue1 = result.reader.GetInt32(17);
                config.SecProp2 = result.reader.GetString(18);
                config.SecValue2 = result.reader.GetInt32(19);
                // The twelve growth columns are read as double and narrowed to float. Growup10 to
                // Growup15 are the bounds for the first property, and Growup20 to Growup25 are the
                // bounds for the second.
                config.Growup10 = (float) result.reader.GetDouble(20);
                config.Growup11 = (float)result.reader.GetDouble(21);
                config.Growup12 = (float)result.reader.GetDouble(22);
                config.Growup13 = (float)result.reader.GetDouble(23);
                config.Growup14 = (float)result.reader.GetDouble(24);
                config.Growup15 = (float)result.reader.GetDouble(25);
                config.Growup20 = (float)result.reader.GetDouble(26);
                config.Growup21 = (float)result.reader.GetDouble(27);
                config.Growup22 = (float)result.reader.GetDouble(28);
                config.Growup23 = (float)result.reader.GetDouble(29);
                config.Growup24 = (float)result.reader.GetDouble(30);
                config.Growup25 = (float)result.reader.GetDouble(31);
                config.Desc = result.reader.GetString(32);
                config.Icon = result.reader.GetString(33);
                config.Produce = result.reader.GetString(34);
                config.isOpen = result.reader.GetInt32(35);
                config.IsAuction = result.reader.GetInt32(36);
                config.ReqExdItem = result.reader.GetInt32(37);
                config.Item1 = result.reader.GetString(38);
                config.Item2 = result.reader.GetString(39);

                // When an ID repeats, the first row read is kept and later rows with that ID are
                // dropped.
                if (!equipConfigMap.ContainsKey(config.ID))
                {
                    equipConfigMap.Add(config.ID, config);
                }
            }
        }
    }

    /// <summary>
    /// If a duplicate level makes Add throw, the map is left non-null and partly filled, so later
    /// calls return early and the remaining levels are never added.
    /// </summary>
    public void LoadStrengthenMoneyConfig()
    {
        if (strengthenMoneyMap != null) return;
        strengthenMoneyMap = new Dictionary<int, EquipsQianghuaConfig>();
        var configs = EquipsQianghuaConfig.QueryStrengthenMoney();
        foreach (EquipsQianghuaConfig config in configs)
        {
            strengthenMoneyMap.Add(config.Lv, config);
        }
    }

    /// <summary>
    /// Fills chongzhuMap once, keyed by quality id; a second row with the same quality throws from
    /// Add.
    /// </summary>
    public void LoadChongzhuConfig()
    {
        if (chongzhuMap != null) return;
        chongzhuMap = new Dictionary<int, EquipsChongzhuConfig>();
        var configs = EquipsChongzhuConfig.QueryEquips();
        foreach (EquipsChongzhuConfig config in configs)
        {
            chongzhuMap.Add(config.qColor, config);
        }
    }

    /// <summary>
    /// Fills shengxingMap once, keyed by star; a repeated star throws from Add.
    /// </summary>
    public void LoadShengxingConfig()
    {
        if (shengxingMap != null) return;
        shengxingMap = new Dictionary<int, EquipsShengxingConfig>();
        var configs = EquipsShengxingConfig.QueryEquips();
        foreach (EquipsShengxingConfig config in configs)
        {
            shengxingMap.Add(config.star, config);
        }
    }

    /// <summary>
    /// Several rows may share a ShowTypeID; their EquipID lists are concatenated under one key. For
    /// example, "1,3,4" adds 1, 3 and 4. Any piece that is not an integer throws FormatException
    /// from Convert.ToInt32.
    /// </summary>
    public void LoadTypeCompareConfig()
    {
        if (equiptypeConfigs != null) return;
        equiptypeConfigs = new Dictionary<int, List<int>>();
        List<EquipTypeCompareConfig> configs = EquipTypeCompareConfig.QueryConfigs();
        foreach (EquipTypeCompareConfig config in configs)
        {
            if (equiptypeConfigs.ContainsKey(config.ShowTypeID) == false)
            {
                equiptypeConfigs.Add(config.ShowTypeID, new List<int>());
            }

            string[] list = config.EquipID.Split(',');
            foreach (string id in list)
            {
                equiptypeConfigs[config.ShowTypeID].Add(System.Convert.ToInt32(id));
            }
        }
    }

    /// <summary>
    /// Stores the query's list as returned, with no keying; order is whatever the database yields.
    /// </summary>
    public void LoadSuiteConfig()
    {
        if (suiteConfig != null) return;
        suiteConfig = EquipsSuiteConfig.QueryEquips();
    }

    /// <summary>
    /// Fills gemConfigs once, keyed by quality id; duplicates throw from Add.
    /// </summary>
    public void LoadGemConfig()
    {
        if (gemConfigs != null) return;
        gemConfigs = new Dictionary<int, EquipGemConfig>();
        var configs = EquipGemConfig.Query();
        foreach (EquipGemConfig config in configs)
        {
            gemConfigs.Add(config.qColor, config);
        }
    }


    /// <summary>
    /// A showType with no entry returns true, so unknown types do not filter anything out.
    /// Otherwise this is a linear membership test: with a list of [1,3,4], equipId 3 gives true and
    /// 5 gives false. LoadTypeCompareConfig must have run first.
    /// </summary>
    public bool isSameType(int showType, int equipId)
    {
        if (!equiptypeConfigs.ContainsKey(showType))
        {
            return true;
        }

        foreach (int id in equiptypeConfigs[showType])
        {
            if (id == equipId)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Unlike the other lookups, this one loads the equipment table on demand. A null or empty id
    /// returns null, and so does an unknown id, because TryGetValue leaves its output as null.
    /// </summary>
    public EquipConfig GetEquipById(string id)
    {
        if (equipConfigMap == null)
        {
            LoadEquipConfig();
        }
        if (string.IsNullOrEmpty(id)) return null;
        EquipConfig equipConfig = null;
        equipConfigMap.TryGetValue(id, out equipConfig);
        return equipConfig;
    }

    /// <summary>
    /// For star n, returns the lower and upper growth bounds Growup1(n-1) and Growup1n. For
    /// example, star 3 gives [Growup12, Growup13]. A star outside 1 to 5 returns the array's
    /// default [0, 0].
    /// </summary>
    public float[] GetProp1GrowupByStar(EquipConfig equipsConfig, int star)
    {
        float[] growupArr = new float[2];
        if (star == 1)
        {
            growupArr[0] = equipsConfig.Growup10;
            growupArr[1] = equipsConfig.Growup11;
        }
        else if (star == 2)
        {
            growupArr[0] = equipsConfig.Growup11;
            growupArr[1] = equipsConfig.Growup12;
        }
        else if (star == 3)
        {
            growupArr[0] = equipsConfig.Growup12;
            growupArr[1] = equipsConfig.Growup13;
        }
        else if (star == 4)
        {
            growupArr[0] = equipsConfig.Growup13;
            growupArr[1] = equipsConfig.Growup14;
        }
        else if (star == 5)
        {
            growupArr[0] = equipsConfig.Growup14;
            growupArr[1] = equipsConfig.Growup15;
        }

        return growupArr;
    }

    /// <summary>
    /// Normalises grow within the bounds for the current star and picks a color by quarter. With
    /// min 10, max 20 and grow 18, the rate is 0.8, which gives orange; grow 13 gives a rate of
    /// 0.3, which gives blue. propertyType must be 1 or 2, because any other value leaves growupArr
    /// null before it is indexed.
    /// </summary>
    public string GetGrowColor(EquipsItemData equipData, float grow, int propertyType)
    {
        string colorStr = GameConfigManager.Instance.qualityMapConfig.GetQualityColorARGBHex(com.GardeVan.Protocol.QualityColor.Silver);

        float[] growupArr = null;
        if (propertyType == 1)
        {
            growupArr = GetProp1GrowupByStar(equipData.equipsConfig, equipData.equipView.star);
        }
        else if (propertyType == 2)
        {
            growupArr = GetProp2GrowupByStar(equipData.equipsConfig, equipData.equipView.star);
        }

        float min = growupArr[0];
        float max = growupArr[1];

        float rate = 0;
        // When both bounds are equal, rate stays 0, which gives green and avoids dividing by zero.
        if (max != min)
        {
            rate = (grow - min)/(max - min);
        }

        // The thresholds are strict, so a rate of exactly 0.75 gives violet and exactly 0.5 gives
        // blue. A grow value below min makes the rate negative and leaves the silver default.
        if (rate > 0.75)//橙色
        {
            colorStr = GameConfigManager.Instance.qualityMapConfig.GetQualityColorARGBHex(com.GardeVan.Protocol.QualityColor.Orange);
        }
        else if (rate > 0.5)//紫色
        {
            colorStr = GameConfigManager.Instance.qualityMapConfig.GetQualityColorARGBHex(com.GardeVan.Protocol.QualityColor.Violet);
        }
        else if (rate > 0.25)//蓝色
        {
            colorStr = GameConfigManager.Instance.qualityMapConfig.GetQualityColorARGBHex(com.GardeVan.Protocol.QualityColor.Blue);
        }
        else if (rate >= 0)//绿色
        {
            colorStr = GameConfigManager.Instance.qualityMapConfig.GetQualityColorARGBHex(com.GardeVan.Protocol.QualityColor.Green);
        }

        return colorStr;
    }

    /// <summary>
    /// Same scheme as GetProp1GrowupByStar, using the Growup2x columns; for example, star 1 gives
    /// [Growup20, Growup21].
    /// </summary>
    public float[] GetProp2GrowupByStar(EquipConfig equipsConfig, int star)
    {
        float[] growupArr = new float[2];
        if (star == 1)
        {
            growupArr[0] = equipsConfig.Growup20;
            growupArr[1] = equipsConfig.Growup21;
        }
        else if (star == 2)
        {
            growupArr[0] = equipsConfig.Growup21;
            growupArr[1] = equipsConfig.Growup22;
        }
        else if (star == 3)
        {
            growupArr[0] = equipsConfig.Growup22;
            growupArr[1] = equipsConfig.Growup23;
        }
        else if (star == 4)
        {
            growupArr[0] = equipsConfig.Growup23;
            growupArr[1] = equipsConfig.Growup24;
        }
        else if (star == 5)
        {
            growupArr[0] = equipsConfig.Growup24;
            growupArr[1] = equipsConfig.Growup25;
        }
        return growupArr;
    }
}

public class EquipConfig
{
    public string EquipType { get; set; }
    /// <summary>
    /// Casts qColorId straight to the protocol enum with no range check, so the enum's numbering
    /// must match the table's quality ids.
    /// </summary>
    public com.GardeVan.Protocol.QualityColor qualityColor
    {
        get { return (com.GardeVan.Protocol.QualityColor)qColorId; }
    }
    public int EquipID { get; set; }
    public string ID { get; set; }
    public int SetID { get; set; }
    public string Name { get; set; }
    public string qColor { get; set; }
    public int qColorId { get; set; }
    public int lv { get; set; }
    public int pieceCount { get; set; }
    public int isGroup { get; set; }
    public int Price { get; set; }
    public int RMB { get; set; }
    public string MainProp1 { get; set; }
    public int Value1 { get; set; }
    public string MainProp2 { get; set; }
    public int Value2 { get; set; }
    public string SecProp1 { get; set; }
    public int SecValue1 { get; set; }
    public string SecProp2 { get; set; }
    public int SecValue2 { get; set; }
    public float Growup10 { get; set; }
    public float Growup11 { get; set; }
    public float Growup12 { get; set; }
    public float Growup13 { get; set; }
    public float Growup14 { get; set; }
    public float Growup15 { get; set; }
    public float Growup20 { get; set; }
    public float Growup21 { get; set; }
    public float Growup22 { get; set; }
    public float Growup23 { get; set; }
    public float Growup24 { get; set; }
    public float Growup25 { get; set; }
    public string Desc { get; set; }
    public string Icon { get; set; }
    public string Produce { get; set; }
    //以下是非数据项，用于过渡界面表现
    public string pieceCtNo { get; set; }
    /// <summary>
    /// Written by GetEquipsByTypes from the player's inventory; it is not read from the database.
    /// </summary>
    public bool IsGot { get; set; }
    public int IsAuction { get; set; }
    public int isOpen { get; set; }
    public int ReqExdItem { get; set; }
    public string Item1 { get; set; }
    public string Item2 { get; set; }
}

public class EquipTypeCompareConfig
{
    public int ShowTypeID { get; set; }
    public string ShowTypeName { get; set; }
    /// <summary>
    /// A comma-separated list of numeric EquipIDs, which LoadTypeCompareConfig splits and parses.
    /// </summary>
    public string EquipID { get; set; }

    public static List<EquipTypeCompareConfig> QueryConfigs()
    {
        string sql = "SELECT * FROM equiptype_compare";

        // Unlike the queryDataEnum callers above, this returns a List, which LoadTypeCompareConfig
        // iterates directly.
        return StaticDatabase.Instance.queryData<EquipTypeCompareConfig>(sql);
    }
}

//套装装备信息
public class EquipsSuiteConfig
{
    public int ID { get; set; }
    public string Name { get; set; }

    /// <summary>
    /// Six slots hold the equipment template IDs that make up the suite; QueryByTempleteId matches
    /// an ID against any of them.
    /// </summary>
    public string EquipId_p1 { get; set; }
    public string EquipId_p2 { get; set; }
    public string EquipId_p3 { get; set; }
    public string EquipId_p4 { get; set; }
    public string EquipId_p5 { get; set; }
    public string EquipId_p6 { get; set; }
    /// <summary>
    /// Bonus code and value pairs grouped by how many pieces are worn: two pairs for two pieces,
    /// rising to six pairs for six pieces.
    /// </summary>
    public string Two_part_code1 { get; set; }
    public float Two_part_value1 { get; set; }
    public string Two_part_code2 { get; set; }
    public float Two_part_value2 { get; set; }
    public string Three_part_code1 { get; set; }
    public float Three_part_value1 { get; set; }
    public string Three_part_code2 { get; set; }
    public float Three_part_value2 { get; set; }
    public string Three_part_code3 { get; set; }
    public float Three_part_value3 { get; set; }
    public string Four_part_code1 { get; set; }
    public float Four_part_value1 { get; set; }
    public string Four_part_code2 { get; set; }
    public float Four_part_value2 { get; set; }
    public string Four_part_code3 { get; set; }
    public float Four_part_value3 { get; set; }
    public string Four_part_code4 { get; set; }
    public float Four_part_value4 { get; set; }
    public string Five_part_code1 { get; set; }
    public float Five_part_value1 { get; set; }
    public string Five_part_code2 { get; set; }
    public float Five_part_value2 { get; set; }
    public string Five_part_code3 { get; set; }
    public float Five_part_value3 { get; set; }
    public string Five_part_code4 { get; set; }
    public float Five_part_value4 { get; set; }
    public string Five_part_code5 { get; set; }
    public float Five_part_value5 { get; set; }
    public string Six_part_code1 { get; set; }
    public float Six_part_value1 { get; set; }
    public string Six_part_code2 { get; set; }
    public float Six_part_value2 { get; set; }
    public string Six_part_code3 { get; set; }
    public float Six_part_value3 { get; set; }
    public string Six_part_code4 { get; set; }
    public float Six_part_value4 { get; set; }
    public string Six_part_code5 { get; set; }
    public float Six_part_value5 { get; set; }
    public string Six_part_code6 { get; set; }
    public float Six_part_value6 { get; set; }

    /// <summary>
    /// Doubles single quotes so that an ID containing a quote stays inside the SQL string literal.
    /// Only the first returned row is used, so when an item belongs to several suites the
    /// database's row order decides which one is chosen. The method returns null when nothing
    /// matches.
    /// </summary>
    public static EquipsSuiteConfig QueryByTempleteId(string templete_equip_id)
    {
        string safeId = templete_equip_id == null ? null : templete_equip_id.Replace("'", "''");
        string sql = string.Format("SELECT * FROM equipsuite WHERE EquipId_p1='{0}' OR EquipId_p2='{0}' OR EquipId_p3='{0}' OR EquipId_p4='{0}' OR EquipId_p5='{0}' OR EquipId_p6='{0}'", safeId);
        var equipsSuiteConfigs = StaticDatabase.Instance.queryData<EquipsSuiteConfig>(sql);
        if (equipsSuiteConfigs != null && equipsSuiteConfigs.Count > 0)
        {
            return equipsSuiteConfigs.First();
        }
        return null;
    }

    public static List<EquipsSuiteConfig> QueryEquips()
    {
        // Returns every suite row; LoadSuiteConfig stores this list unchanged.
        string sql = "SELECT * FROM equipsuite";
        return StaticDatabase.Instance.queryData<EquipsSuiteConfig>(sql);
    }
}

//套装装备信息，用于点击
public class EquipSuiteItem
{
    /// <summary>
    /// Pairs an equipment row with whether it is currently worn, for suite entries the player can
    /// click.
    /// </summary>
    public EquipConfig equipConfig { get; set; }
    public bool equiped { get; set; }
}
