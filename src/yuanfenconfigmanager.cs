/*
 * Caches yuanfen rows in map_yuanfen keyed by ID and answers lookups from that cache or from fresh
 * queries. LoadAllYuanfen must run before GetAllYuanfen, GetYuanfenByYuanfenID,
 * GetYuanfenByYuanfenIDOriginOrder and GetYuanfenByUniID, which search only the map;
 * GetYuanfenByID queries the table directly. The origin-order lookup gives each result an Order
 * and sorts by it: entries whose Type matches a localized label are ranked by equipment ID, and
 * the rest take successive odd slots.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using UnityEngine;
public class YuanfenConfigManager
{
    public Dictionary<int, YuanfenBuffConfig> map_yuanfen = new Dictionary<int, YuanfenBuffConfig>();
    public YuanfenConfigManager()
    {
    }

    public void LoadAllYuanfen()
    {
        // Loads only once. A non-empty map skips the query, so later table changes are not seen;
        // an empty result leaves the map empty, and the query runs again on the next call.
        if (map_yuanfen.Count != 0)
        {
            return;
        }
        // Columns are read by position, so this SELECT list must match the indices below.
        // map_yuanfen.Add throws on a duplicate ID, which leaves the map partly filled and,
        // because it is non-empty, never reloaded.
        string sql = @"SELECT ID,Name,Type,Next,Cost,Class1,Class2,Class3,Class4,Class5,IsVIP,ClassNum1,Prop1,Value1,ClassNum2,Prop2,Value2,Color FROM yuanfen";
        using (QueryResult q = StaticDatabase.Instance.query(sql))
        {
            while (q.Read())
            {
                var yuanfen = new YuanfenBuffConfig();
                yuanfen.ID = q.reader.GetInt32(0);
                yuanfen.Name = q.reader.GetString(1);
                yuanfen.Type = q.reader.GetString(2);
                yuanfen.Next = q.reader.GetInt32(3);
                yuanfen.Cost = q.reader.GetInt32(4);
                yuanfen.Class1 = q.reader.GetString(5);
                yuanfen.Class2 = q.reader.GetString(6);
                yuanfen.Class3 = q.reader.GetString(7);
                yuanfen.Class4 = q.reader.GetString(8);
                yuanfen.Class5 = q.reader.GetString(9);
                yuanfen.IsVIP = q.reader.GetInt32(10);
                yuanfen.ClassNum1 = q.reader.GetInt32(11);
                yuanfen.Prop1 = q.reader.GetString(12);
                yuanfen.Value1 = q.reader.GetInt32(13);
                yuanfen.ClassNum2 = q.reader.GetInt32(14);
                yuanfen.Prop2 = q.reader.GetString(15);
                yuanfen.Value2 = q.reader.GetInt32(16);
                yuanfen.Color = q.reader.GetInt32(17);
                map_yuanfen.Add(yuanfen.ID, yuanfen);
            }
        }
    }
    public List<YuanfenBuffConfig> GetYuanfenByID(string ID)
    {
        // Single quotes are doubled so the ID stays inside the SQL string literal, and null
        // becomes an empty string.
        string safeId = (ID ?? string.Empty).Replace("'", "''");
        // The four LIKE patterns match the ID as the first, a middle, the last or the only item of
        // the comma-separated Class column. For example, 12 matches "12,30", "5,12,30", "5,12" and
        // "12", but not "112,30".
        string sql = string.Format("select * from yuanfen where Class like '{0},%' or Class like  '%,{0},%' or Class like  '%,{0}' or Class like  '{0}'", safeId );

        List<YuanfenBuffConfig> yuanfenBuffConfig = StaticDatabase.Instance.queryData<YuanfenBuffConfig>(sql);
        if (yuanfenBuffConfig == null || yuanfenBuffConfig.Count == 0)
        {
            return null;
        }
        return yuanfenBuffConfig;
    }
    /// <summary>
    /// Copies the cached entries into a new list in the dictionary's enumeration order.
    /// </summary>
    public List<YuanfenBuffConfig> GetAllYuanfen()
    {
        List<YuanfenBuffConfig> yuanfenBuffConfig = new List<YuanfenBuffConfig>();
        foreach (KeyValuePair<int, YuanfenBuffConfig> kvp in map_yuanfen)
        {
            yuanfenBuffConfig.Add(kvp.Value);
        }
        return yuanfenBuffConfig;
    }
    /// <summary>
    /// 根据已知的缘分id得到缘分集合
    /// </summary>
    /// <param name="IDs">合法</param>
    public List<YuanfenBuffConfig> GetYuanfenByYuanfenID(string IDs)
    {
        List<YuanfenBuffConfig> yuanfenBuffs = new List<YuanfenBuffConfig>();
        // Every item must parse as an integer, or Convert.ToInt32 throws. Results follow the order
        // of the input IDs, and a repeated ID appears twice. Each item scans the whole map.
        string[] s = Regex.Split(IDs, ",");
        foreach (string c in s)
        {
            foreach (var kvp in map_yuanfen)
            {
                if (Convert.ToInt32(c) == kvp.Value.ID)
                {
                    yuanfenBuffs.Add(kvp.Value);
                }
            }
        }
        if (yuanfenBuffs == null || yuanfenBuffs.Count == 0)
        {
            return null;
        }
        return yuanfenBuffs;
    }
    /// <summary>
    /// 根据已知的缘分id得到按照策划表顺序排序的缘分集合
    /// </summary>
    public List<YuanfenBuffConfig> GetYuanfenByYuanfenIDOriginOrder(string IDs)
    {
        // int.Parse throws on a non-numeric item, and IDs that are not in the map are skipped
        // without notice.
        string[] yuanfenids =  IDs.Split(',');
        List<YuanfenBuffConfig> ret = new List<YuanfenBuffConfig>();
        foreach (string c in yuanfenids)
        {
            YuanfenBuffConfig yuanfenBuff;
            if (map_yuanfen.TryGetValue(int.Parse(c), out yuanfenBuff))
                ret.Add(yuanfenBuff);
        }
        if (ret == null || ret.Count == 0)
        {
            return null;
        }
        // Order is written onto the cached objects shared through map_yuanfen, so each call
        // overwrites the Order values an earlier caller saw.
        initYuanfenOrder(ret);
        return ret;
    }

    private void initYuanfenOrder(
        List<YuanfenBuffConfig> yuanfenBuffConfig)
    {
        if (yuanfenBuffConfig == null)
            return;
        int suiCongIndex = 0;
        for (int i = 0; i < yuanfenBuffConfig.Count; i++)
        {
            // Entries whose Type equals the localized common text config_119 are ranked by the
            // equipment found from Class1: EquipID 1–5 give 0, 2, 4, 6, 8, and EquipID 6 or 7
            // gives 9. All other entries take 1, 3, 5… in list order. For example, [equip 3,
            // other, equip 6, other] get 4, 1, 9, 3 and sort to other, other, equip 3, equip 6.
            if (yuanfenBuffConfig[i].Type.Equals(LangManager.GetMsg(LangMsgType.common, "config_119")))
            {
                EquipConfig equip = GameConfigManager.Instance.equipConfig.GetEquipById(yuanfenBuffConfig[i].Class1);
                if (equip.EquipID == 6 || equip.EquipID == 7)
                {
                    yuanfenBuffConfig[i].Order = 9;
                }
                else
                {
                    yuanfenBuffConfig[i].Order = (equip.EquipID - 1) * 2;
                }
            }
            else
            {
                yuanfenBuffConfig[i].Order = suiCongIndex * 2 + 1;
                suiCongIndex++;
            }
        }
        // List.Sort is unstable, so entries with equal Order, such as EquipID 6 and 7, may come
        // out in either order.
        yuanfenBuffConfig.Sort(new YuanfenComparer());
    }

    private class YuanfenComparer : IComparer<YuanfenBuffConfig>
    {
        int IComparer<YuanfenBuffConfig>.Compare(YuanfenBuffConfig a, YuanfenBuffConfig b)
        {
            // Sorts ascending by Order; the sign of the difference decides the comparison.
            return a.Order-b.Order;//顺序军团小图标的排序由小到大顺序摆放
        }
    }


    /// <summary>
    /// Parses ID once per map entry and returns the matching cached entry. When nothing matches, it
    /// returns an empty list rather than null, unlike the other lookups.
    /// </summary>
    public List<YuanfenBuffConfig> GetYuanfenByUniID(string ID)
    {
        List<YuanfenBuffConfig> yuanfenBuffs = new List<YuanfenBuffConfig>();
        foreach (var kvp in map_yuanfen)
        {
            if (Convert.ToInt32(ID) == kvp.Value.ID)
            {
                yuanfenBuffs.Add(kvp.Value);
            }
        }
        return yuanfenBuffs;
    }


}
public class YuanfenBuffConfig
{
    public YuanfenBuffConfig()
    {
    }

    //ID,Name,Type,Next,Class1,Class2,Class3,Class4,Class5,
    //IsVIP,ClassNum1,Prop1  ,  Value1  ,  ClassNum2,Prop2,Value2
    public int ID { get; set; }
    public int Next { get; set; }
    public string Name { get; set; }
    public string Type { get; set; }
    /// <summary>
    /// Joins the non-empty Class1–Class5 values with commas in that order. For example, "3", "" and
    /// "7" give "3,7", and all empty gives an empty string.
    /// </summary>
    public string Class
    {
        get
        {
            string returnStr = string.Empty;
            string[] strA = { Class1, Class2, Class3, Class4, Class5 };
            for (int i = 0; i < strA.Length; i++)
            {
                if (!string.IsNullOrEmpty(strA[i]))
                {
                    returnStr = returnStr + strA[i] + ",";
                }
            }
            if (returnStr.Length > 0)
            {
                returnStr = returnStr.Substring(0, returnStr.Length - 1);
            }
            return returnStr;
        }
    }
    public string Class1 { get; set; }
    public string Class2 { get; set; }
    public string Class3 { get; set; }
    public string Class4 { get; set; }
    public string Class5 { get; set; }

    /// <summary>
    /// herosNum, col8–col10 and ClassNum3/4 are not among the columns LoadAllYuanfen reads, so
    /// cached entries keep their defaults for these.
    /// </summary>
    public int herosNum { get; set; }

    public string Prop1 { get; set; }
    public int Value1 { get; set; }
    public string Prop2 { get; set; }
    public int Value2 { get; set; }
    public int col8 { get; set; }
    public string col9 { get; set; }
    public int col10 { get; set; }
    public int IsVIP { get; set; }
    public int ClassNum1 { get; set; }
    public int ClassNum2 { get; set; }
    public int ClassNum3 { get; set; }
    public int ClassNum4 { get; set; }

    public int Color { get; set; }
    public int Cost { get; set; }
    /// <summary>
    /// LoadAllYuanfen never reads Order from the table; initYuanfenOrder sets it, so it has meaning
    /// only after GetYuanfenByYuanfenIDOriginOrder.
    /// </summary>
    public int Order { get; set; }
}
