/*
 * Reads formation buff, buff level-up, position unlock, master skill and formation break rows from
 * the static database and turns them into display values. FormationConfigManager lives inside
 * GameConfigManager: its buff list loads on first lookup, and its position-level map stays empty
 * until LoadPosLevelConfigs runs. The buff loaders set QualityType from qColorId, mark rows the
 * player owns through formationData, and sort by qColorId, highest first. MasterSkillConfig tracks
 * launch readiness from an energy value pushed in with FreshEnegy and a cooldown flag.
 * FormationBreakConfig indexes break rows by (BrokeLv, Direction) and by Direction, and Parse
 * writes a break effect onto units keyed 11, 10 and 9.
 */
using com.GardeVan.Protocol;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public class FormationConfigManager
{
    /// <summary>
    /// Filled by LoadFormationBuffconfigs and stays null until then; GetFormationBuffByID loads it
    /// on first use.
    /// </summary>
    public List<FormationBuffConfig> formationBuffConfigs;
    /// <summary>
    /// Maps a position number to its required level; empty until LoadPosLevelConfigs runs, so
    /// GetPosNeedLevel returns 0 before that.
    /// </summary>
    private Dictionary<int, int> posLevelConfigs = new Dictionary<int, int>();

    public FormationConfigManager()
    {
    }

    /// <summary>
    /// Not a singleton of its own: it returns whatever GameConfigManager currently holds, so after
    /// GameConfigManager.Reset it is a new object with an empty cache.
    /// </summary>
    public static FormationConfigManager Instance
    {
        get { return GameConfigManager.Instance.formationConfig; }
    }

    /// <summary>
    /// Returns four localized labels in a fixed order, one per buff slot, matching the four
    /// Prop/Value columns used by GetFormationBuffType and GetFormationBuffEffect.
    /// </summary>
    public string[] GetFormationBuffPos()
    {
        string[] ret = new string[4];
        ret[0] = LangManager.GetMsg(LangMsgType.lmtGlobe, "f_effect_pos_1");
        ret[1] = LangManager.GetMsg(LangMsgType.lmtGlobe, "f_effect_pos_2");
        ret[2] = LangManager.GetMsg(LangMsgType.lmtGlobe, "f_effect_pos_3");
        ret[3] = LangManager.GetMsg(LangMsgType.lmtGlobe, "f_effect_pos_4");
        return ret;
    }

    public string[] GetFormationBuffPos2()
    {
        string[] ret = new string[4];
        ret[0] = LangManager.GetMsg(LangMsgType.lmtGlobe, "f_effect_pos2_1");
        ret[1] = LangManager.GetMsg(LangMsgType.lmtGlobe, "f_effect_pos2_2");
        ret[2] = LangManager.GetMsg(LangMsgType.lmtGlobe, "f_effect_pos2_3");
        ret[3] = LangManager.GetMsg(LangMsgType.lmtGlobe, "f_effect_pos2_4");
        return ret;
    }

    /// <summary>
    /// Index i of the result names the property whose amount is at index i of
    /// GetFormationBuffEffect, so the two arrays can be shown side by side.
    /// </summary>
    public string[] GetFormationBuffType(FormationBuffConfig config)
    {
        string[] ret = new string[4];
        ret[0] = PropertyCompareUtil.Instance.GetShowTextWithName(config.Prop1);
        ret[1] = PropertyCompareUtil.Instance.GetShowTextWithName(config.Prop2);
        ret[2] = PropertyCompareUtil.Instance.GetShowTextWithName(config.Prop3);
        ret[3] = PropertyCompareUtil.Instance.GetShowTextWithName(config.Prop4);
        return ret;
    }

    /// <summary>
    /// Compares the given text with eight localized data-config strings in order; the first match
    /// picks the matching global label, and no match returns the f_effect_0 label.
    /// </summary>
    private string ParseHeroPro(string pro)
    {
        if (LangManager.GetMsg(LangMsgType.lmtDataConfig, "config_108").Equals(pro))
        {
            return LangManager.GetMsg(LangMsgType.lmtGlobe, "f_effect_1");
        }
        else if (LangManager.GetMsg(LangMsgType.lmtDataConfig, "config_109").Equals(pro))
        {
            return LangManager.GetMsg(LangMsgType.lmtGlobe, "f_effect_2");
        }
        else if (LangManager.GetMsg(LangMsgType.lmtDataConfig, "config_110").Equals(pro))
        {
            return LangManager.GetMsg(LangMsgType.lmtGlobe, "f_effect_3");
        }
        else if (LangManager.GetMsg(LangMsgType.lmtDataConfig, "config_111").Equals(pro))
        {
            return LangManager.GetMsg(LangMsgType.lmtGlobe, "f_effect_4");
        }
        else if (LangManager.GetMsg(LangMsgType.lmtDataConfig, "config_112").Equals(pro))
        {
            return LangManager.GetMsg(LangMsgType.lmtGlobe, "f_effect_5");
        }
        else if (LangManager.GetMsg(LangMsgType.lmtDataConfig, "config_113").Equals(pro))
        {
            return LangManager.GetMsg(LangMsgType.lmtGlobe, "f_effect_6");
        }
        else if (LangManager.GetMsg(LangMsgType.lmtDataConfig, "config_114").Equals(pro))
        {
            return LangManager.GetMsg(LangMsgType.lmtGlobe, "f_effect_7");
        }
        else if (LangManager.GetMsg(LangMsgType.lmtDataConfig, "config_115").Equals(pro))
        {
            return LangManager.GetMsg(LangMsgType.lmtGlobe, "f_effect_8");
        }
        return LangManager.GetMsg(LangMsgType.lmtGlobe, "f_effect_0");
    }

    /// <summary>
    /// Levels outside 0 to 6 return null, as does a missing level-up row for the buff's qColorId.
    /// </summary>
    public int[] GetFormationBuffEffect(FormationBuffConfig config, int level)
    {
        if (level < 0 || level > 6)
        {
            return null;
        }
        FormationBuffLevelUpConfig lvUpConfig = GetFormationBuffLevelUpConfig(config.qColorId);
        if (lvUpConfig == null)
        {
            Debug.Log("The formation level up config is not exists.qColorId:" + config.qColorId);
            return null;
        }
        int[] ret = new int[4];
        // Level 1 adds nothing; each level above it adds PropUpPerLvl to every slot.
        int upProp = lvUpConfig.PropUpPerLvl * (level - 1);
        // Integer division drops the remainder: with Value1 = 1250, PropUpPerLvl = 3 and level 3,
        // the slot is 12 + 6 = 18.
        ret[0] = config.Value1/100 + upProp;
        ret[1] = config.Value2 / 100 + upProp;
        ret[2] = config.Value3 / 100 + upProp;
        ret[3] = config.Value4 / 100 + upProp;
        return ret;
    }

    /// <summary>
    /// Linear search over the cached open buffs, which are sorted by qColorId descending; returns
    /// the first row whose Code equals ID, or null.
    /// </summary>
    public FormationBuffConfig GetFormationBuffByID(string ID)
    {
        if (null == formationBuffConfigs)
        {
            LoadFormationBuffconfigs();
        }
        foreach (FormationBuffConfig config in formationBuffConfigs)
        {
            if (config.Code.Equals(ID))
            {
                return config;
            }
        }
        return null;
    }

    /// <summary>
    /// Fetches several buffs in one query and returns them keyed by Code; returns null, not an
    /// empty map, when IDs is null or empty or no rows match.
    /// </summary>
    public Dictionary<string, FormationBuffConfig> GetFormationBuffMapByIDs(List<string> IDs)
    {
        if (null == IDs || IDs.Count == 0)
        {
            return null;
        }
        StringBuilder builder = new StringBuilder("select * from formation where Code in ");
        builder.Append("(");
        foreach (string ID in IDs)
        {
            // Each ID is wrapped in single quotes with inner quotes doubled, and a null ID becomes
            // an empty quoted string: for "a" and "b'c" the list reads ('a','b''c').
            builder.Append("'").Append((ID ?? string.Empty).Replace("'", "''")).Append("'").Append(",");
        }
        // Drops the trailing comma left by the loop; the empty-list return above ensures there is
        // one to drop.
        builder.Remove(builder.Length - 1, 1);
        builder.Append(")");
        List<FormationBuffConfig> configs = StaticDatabase.Instance.queryData<FormationBuffConfig>(builder.ToString());
        if (null==configs || configs.Count == 0)
        {
            return null;
        }
        Dictionary<string, FormationBuffConfig> retConfigs = new Dictionary<string, FormationBuffConfig>();
        foreach (FormationBuffConfig config in configs)
        {
            config.QualityType = (QualityColor)config.qColorId;
            // If two rows share a Code, the later one replaces the earlier.
            retConfigs[config.Code] = config;
        }
        return retConfigs;
    }

    /// <summary>
    /// Queries on every call without caching and uses only the first matching row.
    /// </summary>
    public FormationBuffLevelUpConfig GetFormationBuffLevelUpConfig(int qColorId)
    {
        string sql = string.Format("select * from formation_levelup where qColorId = {0}", qColorId);
        List<FormationBuffLevelUpConfig> retList = StaticDatabase.Instance.queryData<FormationBuffLevelUpConfig>(sql);
        if (null==retList ||retList.Count==0)
        {
            Debug.Log("The formation level up config is not exists . qColorId:" + qColorId);
            return null;
        }
        FormationBuffLevelUpConfig ret = retList[0];
        // Experience is keyed by levels 1 to 6, while money below starts at level 2, so
        // LvMoneyParsed has no entry for level 1.
        ret.LvExpParsed = new Dictionary<int, int>();
        ret.LvExpParsed[1] = ret.Lv1Exp;
        ret.LvExpParsed[2] = ret.Lv2Exp;
        ret.LvExpParsed[3] = ret.Lv3Exp;
        ret.LvExpParsed[4] = ret.Lv4Exp;
        ret.LvExpParsed[5] = ret.Lv5Exp;
        ret.LvExpParsed[6] = ret.Lv6Exp;

        ret.LvMoneyParsed = new Dictionary<int, int>();
        ret.LvMoneyParsed[2] = ret.Lv2Money;
        ret.LvMoneyParsed[3] = ret.Lv3Money;
        ret.LvMoneyParsed[4] = ret.Lv4Money;
        ret.LvMoneyParsed[5] = ret.Lv5Money;
        ret.LvMoneyParsed[6] = ret.Lv6Money;

        return ret;
    }


    public List<MasterSkillConfig> GetAllMasterSkills()
    {
        // Sorted by Star ascending.
        string sql = string.Format("select * from masterskill order by Star");
        return StaticDatabase.Instance.queryData<MasterSkillConfig>(sql);
    }

    public MasterSkillConfig GetMasterSkill(int ID)
    {
        string sql = string.Format("select * from masterskill where ID = " + ID);
        List<MasterSkillConfig> ret = StaticDatabase.Instance.queryData<MasterSkillConfig>(sql);
        return ret != null && ret.Count > 0 ? ret.First() : null; 
    }

    /// <summary>
    /// Returns null when there is no PvE data; otherwise returns skills whose Star is at most the
    /// player's total star count.
    /// </summary>
    public List<MasterSkillConfig> GetOpenMasterSkills()
    {
        PvEData data = GameDataManager.Instance.pveData;
        if (data == null)
        {
            return null;
        }
        int star = data.GetTotalStar();
        string sql = string.Format("select * from masterskill where Star <= " + star);
        return StaticDatabase.Instance.queryData<MasterSkillConfig>(sql);
    }

    public List<FormationBuffConfig> GetQualityFormationBuffs()
    {
        // Only open buffs with qColorId of at least 2; the rows are queried again on each call.
        string sql = string.Format("select * from formation where qColorId >= 2 and isOpen = 1");
        List<FormationBuffConfig> configs = StaticDatabase.Instance.queryData<FormationBuffConfig>(sql);
        foreach (FormationBuffConfig config in configs)
        {
            config.QualityType = (com.GardeVan.Protocol.QualityColor)config.qColorId;
            Debug.LogWarning("The quality type is " + config.QualityType);
            List<FormationBuffItem> items = GameDataManager.Instance.formationData.GetFormationBuffsByTemplateID(config.Code);
            // IsGot is set when the player holds at least one buff made from this template; it is
            // never set back to false here.
            if (null != items && items.Count > 0)
            {
                config.IsGot = true;
            }
        }
        // Comparing config2 with config1 sorts by qColorId descending; List.Sort is not stable, so
        // equal qualities may come out in any order.
        configs.Sort(delegate(FormationBuffConfig config1, FormationBuffConfig config2)
        {
            return config2.qColorId - config1.qColorId;
        });
        return configs;
    }

    /// <summary>
    /// Returns 0 when the position has no row or LoadPosLevelConfigs has not run.
    /// </summary>
    public int GetPosNeedLevel(Constants.HeroPositionType pos)
    {
        int intPos = (int)pos;
        if (posLevelConfigs.ContainsKey(intPos))
        {
            return posLevelConfigs[intPos];
        }
        return 0;
    }

    public void LoadPosLevelConfigs()
    {
        string sql = "select * from formation_poslevel";
        List<PosLevelConfig> posLevelConfigList = StaticDatabase.Instance.queryData<PosLevelConfig>(sql);
        // Clearing first makes a reload replace the map rather than merge into it; a repeated pos
        // keeps the last row's level.
        posLevelConfigs.Clear();
        foreach (PosLevelConfig config in posLevelConfigList)
        {
            posLevelConfigs[config.pos] = config.level;
        }
    }

    /// <summary>
    /// Replaces the cached list with a fresh query of open buffs.
    /// </summary>
    public void LoadFormationBuffconfigs()
    {
        string sql = string.Format("select * from formation where isOpen = 1");
        formationBuffConfigs = StaticDatabase.Instance.queryData<FormationBuffConfig>(sql);
        foreach (FormationBuffConfig config in formationBuffConfigs)
        {
            config.QualityType = (QualityColor)config.qColorId;
            // Without formation data, QualityType is still set but IsGot keeps whatever value the
            // row already has.
            if (GameDataManager.Instance.formationData == null)
            {
                continue;
            }
            List<FormationBuffItem> items = GameDataManager.Instance.formationData.GetFormationBuffsByTemplateID(config.Code);
            if (null != items && items.Count > 0)
            {
                config.IsGot = true;
            }
        }
        formationBuffConfigs.Sort(delegate(FormationBuffConfig config1, FormationBuffConfig config2)
        {
            return config2.qColorId - config1.qColorId;
        });
    }
}

/// <summary>
/// One row of formation_poslevel, read into the manager's position-to-level map.
/// </summary>
public class PosLevelConfig
{
    public int pos { get; set; }
    public int level { get; set; }
}

/// <summary>
/// One formation buff row; the manager's load methods set QualityType from qColorId and set IsGot
/// from the player's formation data.
/// </summary>
public class FormationBuffConfig
{
    public int Type { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public int qColorId { get; set; }
    public int isGroup { get; set; }
    /// <summary>
    /// Integer form of QualityType, so it only reflects qColorId after a loader has set
    /// QualityType.
    /// </summary>
    public int QualityTypeInt
    {
        get
        {
            return (int)QualityType;
        }
    }
    public QualityColor QualityType { get; set; }
    public int pieceCount { get; set; }
    public int Price { get; set; }
    public int RMB { get; set; }
    public string Prop1 { get; set; }
    /// <summary>
    /// Each Value pairs with the Prop of the same number and is divided by 100 in
    /// GetFormationBuffEffect.
    /// </summary>
    public int Value1 { get; set; }
    public string Prop2 { get; set; }
    public int Value2 { get; set; }
    public string Prop3 { get; set; }
    public int Value3 { get; set; }
    public string Prop4 { get; set; }
    public int Value4 { get; set; }
    public string Desc { get; set; }
    public string[] bufferDesc { get; set; }
    public string icon { get; set; }
    public string pieceCtNo { get; set; }
    public bool IsGot { get; set; }
    public int IsAuction { get; set; }
    public int isOpen { get; set; }
    public int ReqExdItem { get; set; }
    public string Item1 { get; set; }
    public string Item2 { get; set; }
}

/// <summary>
/// One level-up row per qColorId; the two parsed maps are built by GetFormationBuffLevelUpConfig
/// from the flat LvNExp and LvNMoney columns.
/// </summary>
public class FormationBuffLevelUpConfig
{
    public int qColorId { get; set; }
    public int PropUpPerLvl { get; set; }
    public int Lv1Exp { get; set; }
    public int Lv2Exp { get; set; }
    public int Lv2Money { get; set; }
    public int Lv3Exp { get; set; }
    public int Lv3Money { get; set; }
    public int Lv4Exp { get; set; }
    public int Lv4Money { get; set; }
    public int Lv5Exp { get; set; }
    public int Lv5Money { get; set; }
    public int Lv6Exp { get; set; }
    public int Lv6Money { get; set; }
    public Dictionary<int, int> LvExpParsed { get; set; }
    public Dictionary<int, int> LvMoneyParsed { get; set; }
}

public class MasterSkillConfig
{
    public int ID { get; set; }
    public string Name { get; set; }
    public string Icon { get; set; }
    public int Star { get; set; }
    public string Desc1 { get; set; }
    public string Desc2 { get; set; }
    public int ReqEng { get; set; }

    /// <summary>
    /// Set only through FreshEnegy and read by isReqEng and percent.
    /// </summary>
    private int currentEnegyPoint = 0;

    /// <summary>
    /// Builds a new list on each read from this.ID; IDs 6 to 9 and any ID not listed give an empty
    /// list.
    /// </summary>
    public List<int> BuffIDList
    {
        get
        {
            List<int> ret = new List<int>();
            switch (this.ID)
            {
                case 1:
                    ret.Add(121);
                    break;
                case 2:
                    ret.Add(110);
                    break;
                case 3:
                    ret.Add(130);
                    break;
                case 4:
                    ret.Add(141);
                    ret.Add(143);
                    break;
                case 5:
                    ret.Add(121);
                    break;
                case 6:
                    break;
                case 7:
                    break;
                case 8:
                    break;
                case 9:
                    break;
                case 10:
                    ret.Add(101);
                    break;
                default:
                    break;
            }
            return ret;
        }
    }

    public int StartCD { get; set; }
    public int Colddown { get; set; }
    public int Pos { get; set; }
    public bool Open { get; set; }
    public string Sound { get; set; }

    /// <summary>
    /// True once the stored energy reaches ReqEng; with ReqEng at 0 it is true even at zero energy.
    /// </summary>
    public bool isReqEng
    {
        get
        {
            return this.ReqEng <= currentEnegyPoint;
        }
    }

    public void FreshEnegy(int currentEnegyPoint)
    {
        this.currentEnegyPoint = currentEnegyPoint;
    }

    /// <summary>
    /// Fill fraction clamped to 0..1: with ReqEng 200 and energy 50 it is 0.25; zero or negative
    /// energy gives 0, and energy at or above ReqEng gives 1.
    /// </summary>
    public float percent
    {
        get
        {
            if (currentEnegyPoint <= 0)
            {
                return 0;
            }
            else if (currentEnegyPoint < ReqEng)
            {
                return currentEnegyPoint / (float)ReqEng;
            }
            else {
                return 1;
            }
        }
    }

    /// <summary>
    /// Cooldown flag that starts true; nothing in this class changes it.
    /// </summary>
    public bool isMeetCD = true;

    /// <summary>
    /// Needs both enough energy and the cooldown flag.
    /// </summary>
    public bool isCanLaunch
    {
        get
        {
            return (isReqEng && isMeetCD);
        }
    }
}

//阵法进阶config
public class FormationBreakConfig : Singleton<FormationBreakConfig>
{
    public int BrokeLv { get; set; }
    public int Direction { get; set; }
    public int PositionNum { get; set; }
    public string Name { get; set; }
    public string Discription { get; set; }
    public string NeedItem { get; set; }
    public int Gold { get; set; }
    public string Relief1 { get; set; }
    public string Relief2 { get; set; }
    public string Relief3 { get; set; }

    /// <summary>
    /// Loads every formation_break row and builds two indexes: rows grouped by Direction, in query
    /// order, and one row per (BrokeLv, Direction) pair.
    /// </summary>
    public override void InitInstance()
    {
        dataList = StaticDatabase.Instance.queryData<FormationBreakConfig>(string.Format("select * from formation_break "));
        pairsKeyDataDic = new Dictionary<PairsKey, FormationBreakConfig>();
        dataListDic = new Dictionary<int, List<FormationBreakConfig>>();
        foreach (var data in dataList)
        {
            if (!dataListDic.ContainsKey(data.Direction))
                dataListDic[data.Direction] = new List<FormationBreakConfig>();
            dataListDic[data.Direction].Add(data);

            PairsKey key = new PairsKey(data.BrokeLv, data.Direction);
            // A repeated (BrokeLv, Direction) pair logs a warning, and then the later row replaces
            // the earlier one.
            if (pairsKeyDataDic.ContainsKey(key))
                Debuger.LogWarning(string.Format("怪物脚本配置包含重复ID firstKey={0},secondKey={1}", key.firstKey, key.secondKey));
            pairsKeyDataDic[key] = data;
        }
    }

    public override FormationBreakConfig GetData(PairsKey pairsKey)
    {
        if (pairsKeyDataDic.ContainsKey(pairsKey))
            return pairsKeyDataDic[pairsKey];
        return null;
    }

    /// <summary>
    /// firstKey is BrokeLv and secondKey is Direction, in the order InitInstance built the keys.
    /// </summary>
    public FormationBreakConfig GetData(int firstKey, int secondKey)
    {
        return GetData(new PairsKey(firstKey, secondKey));
    }

    /// <summary>
    /// Returns the shared list for the direction, or null when the direction has no rows.
    /// </summary>
    public static List<FormationBreakConfig> GetBreakData(int direction)
    {
        if (dataListDic.ContainsKey(direction))
            return dataListDic[direction];
        return null;
    }

    /// <summary>
    /// Swaps the arguments into the (level, direction) order that GetData expects.
    /// </summary>
    public static FormationBreakConfig GetDataStatic(int direction, int currLevel)
    {
        return Singleton<FormationBreakConfig>.Instance.GetData(currLevel, direction);
    }

    /// <summary>
    /// Relief1, Relief2 and Relief3 apply to the units at keys 11, 10 and 9; a missing key leaves
    /// unitDimic null, and the helper then skips it.
    /// </summary>
    public void Parse(SortedDictionary<int, XSanguoUnitDimic> dic)
    {
        if (dic.IsNotEmpty())
        {
            XSanguoUnitDimic unitDimic = null;
            // Direction 1 uses Scud, 2 uses Lurk, and 0, 3 or any other value uses Resonate.
            switch (Direction)
            {
                case 1:
                    dic.TryGetValue(11, out unitDimic);
                    Scud(unitDimic, Relief1);
                    dic.TryGetValue(10, out unitDimic);
                    Scud(unitDimic, Relief2);
                    dic.TryGetValue(9, out unitDimic);
                    Scud(unitDimic, Relief3);
                    break;
                case 2:
                    dic.TryGetValue(11, out unitDimic);
                    Lurk(unitDimic, Relief1);
                    dic.TryGetValue(10, out unitDimic);
                    Lurk(unitDimic, Relief2);
                    dic.TryGetValue(9, out unitDimic);
                    Lurk(unitDimic, Relief3);
                    break;
                case 0:
                case 3:
                default:
                    dic.TryGetValue(11, out unitDimic);
                    Resonate(unitDimic, Relief1);
                    dic.TryGetValue(10, out unitDimic);
                    Resonate(unitDimic, Relief2);
                    dic.TryGetValue(9, out unitDimic);
                    Resonate(unitDimic, Relief3);
                    break;
            }
        }
    }

    /// <summary>
    /// The relief text must split into exactly two integers: a chance out of 10000 and the value
    /// stored in ExtraData2.
    /// </summary>
    private void Scud(XSanguoUnitDimic unitDimic, string data)
    {
        if (unitDimic.IsNotNull() && data.IsNotEmpty())
        {
            int[] datas = data.SplitToIntArray();
            if (datas.Length == 2)
            {
                int probability = datas[0];

                // Range(int, int) excludes 10000, so a chance of 2500 succeeds for draws 0 to
                // 2499, a 25 percent rate, and a chance of 10000 always succeeds.
                int cprobability = UnityEngine.Random.Range(0, 10000);
                Debuger.LogWarning(string.Format("阵法进阶 疾行 概率上限={0}, 当前概率={1}", probability, cprobability));
                if (cprobability < probability)
                {
                    unitDimic.prop.ExtraData1 = 1f;
                    unitDimic.prop.ExtraData2 = datas[1];
                }
            }
        }
        unitDimic = null;
    }

    /// <summary>
    /// The whole relief text is one chance out of 10000; int.Parse throws if it is not an integer.
    /// </summary>
    private void Lurk(XSanguoUnitDimic unitDimic, string data)
    {
        if (unitDimic.IsNotNull() && data.IsNotEmpty())
        {
            int probability = int.Parse(data);

            int cprobability = UnityEngine.Random.Range(0, 10000);
            Debuger.LogWarning(string.Format("阵法进阶 埋伏 概率上限={0}, 当前概率={1}", probability, cprobability));
            if (cprobability < probability)
            {
                unitDimic.prop.ExtraData1 = 2f;
                unitDimic.prop.ExtraData2 = 1f;
            }
        }
        unitDimic = null;
    }

    /// <summary>
    /// Always applies with no random roll, storing the parsed number as ExtraData2.
    /// </summary>
    private void Resonate(XSanguoUnitDimic unitDimic, string data)
    {
        if (unitDimic.IsNotNull() && data.IsNotEmpty())
        {
            int energynumber = int.Parse(data);
            Debuger.LogWarning("阵法进阶 共鸣 援军上阵初始怒气 = " + energynumber);
            unitDimic.prop.ExtraData1 = 3f;
            unitDimic.prop.ExtraData2 = energynumber;
        }
        unitDimic = null;
    }
} 
