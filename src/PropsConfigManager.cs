/*
 * Reads the item and gem_property tables into one map of PropsConfig keyed by ItemID, and answers
 * lookups by ID or by PropValue. The map is filled lazily: each lookup calls LoadPorpsConfig,
 * which returns at once after its first run, so the tables are read only once per manager.
 * PropsConfig also turns its ItemShow text into DropItemInfo entries through the PVE config's item
 * resolver.
 */
using System.Collections.Generic;

public class PropsConfigManager
{
    private Dictionary<string, PropsConfig> propsMap;
    public PropsConfigManager() { }

    public void LoadPorpsConfig()
    {
        // propsMap is set before the queries run, so a query that fails partway leaves a partly
        // filled map and later calls will not reload it.
        if (propsMap != null)
            return;

        propsMap = new Dictionary<string, PropsConfig>();

        //加载公共道具表
        string sql = "SELECT ItemTypeID,ItemID,Name,ColorId,IsUse,Property,PropValue,isGroup,IsSale,Price,RMB,Desc,Icon,Produce,Joke,ItemShow,IsAuction,UseLevel,VipLevel FROM item";
        // Columns are read by position, so each index passed to a Get call must match the order of
        // the SELECT list.
        using (QueryResult result = StaticDatabase.Instance.query(sql))
        {
            while (result.Read())
            {
                PropsConfig pc = new PropsConfig();
                pc.ItemTypeID = result.reader.GetInt32(0);
                pc.ItemID = result.reader.GetString(1);
                pc.Name = result.reader.GetString(2);
                pc.ColorId = result.reader.GetInt32(3);
                pc.IsUse = result.reader.GetInt32(4);
                pc.Property = result.reader.GetString(5);
                pc.PropValue = result.reader.GetString(6);
                pc.IsGroup = result.reader.GetInt32(7);
                pc.IsSale = result.reader.GetInt32(8);
                pc.Price = result.reader.GetInt32(9);
                pc.RMB = result.reader.GetInt32(10);
                pc.Desc = result.reader.GetString(11);
                pc.Icon = result.reader.GetString(12);
                pc.Produce = result.reader.GetString(13);
                pc.Joke = result.reader.GetString(14);
                pc.ItemShow = result.reader.GetString(15);
                pc.IsAuction = result.reader.GetInt32(16);
                pc.UseLevel = result.reader.GetInt32(17);
                pc.VipLevel = result.reader.GetInt32(18);

                // Add throws on a repeat ItemID, including an ID that appears in both tables.
                propsMap.Add(pc.ItemID, pc);
            }
        }

        //加载宝石道具表
        string sql2 = "SELECT ItemTypeID,ItemID,Name,ColorId,IsUse,Property,PropValue,isGroup,IsSale,Price,RMB,Desc,Icon,Produce,Joke,ItemShow,IsAuction,UseLevel FROM gem_property";
        // This query has no VipLevel column, so gem rows keep a VipLevel of 0.
        using (QueryResult result = StaticDatabase.Instance.query(sql2))
        {
            while (result.Read())
            {
                PropsConfig pc = new PropsConfig();
                pc.ItemTypeID = result.reader.GetInt32(0);
                pc.ItemID = result.reader.GetString(1);
                pc.Name = result.reader.GetString(2);
                pc.ColorId = result.reader.GetInt32(3);
                pc.IsUse = result.reader.GetInt32(4);
                pc.Property = result.reader.GetString(5);
                pc.PropValue = result.reader.GetString(6);
                pc.IsGroup = result.reader.GetInt32(7);
                pc.IsSale = result.reader.GetInt32(8);
                pc.Price = result.reader.GetInt32(9);
                pc.RMB = result.reader.GetInt32(10);
                pc.Desc = result.reader.GetString(11);
                pc.Icon = result.reader.GetString(12);
                pc.Produce = result.reader.GetString(13);
                pc.Joke = result.reader.GetString(14);
                pc.ItemShow = result.reader.GetString(15);
                pc.IsAuction = result.reader.GetInt32(16);
                pc.UseLevel = result.reader.GetInt32(17);

                propsMap.Add(pc.ItemID, pc);
            }
        }
    }

    public PropsConfig QueryPropsById(string id)
    {
        LoadPorpsConfig();

        PropsConfig pc = null;
        // TryGetValue leaves pc null when the id is absent, so callers get null for unknown items.
        propsMap.TryGetValue(id, out pc);

        return pc;
    }

    public PropsConfig GetPropsTemplateByTemplateId(string itemId)
    {
        return QueryPropsById(itemId);
    }

    /// <summary>
    /// Linear scan; returns the first entry, in the map's enumeration order, whose PropValue equals
    /// the value, or null when none does.
    /// </summary>
    public PropsConfig GetPropsTemplateByPropValue(string value)
    {
        LoadPorpsConfig();

        foreach (var p in propsMap)
        {
            if (p.Value.PropValue.Equals(value))
            {
                return p.Value;
            }
        }

        return null;
    }
}

public class PropsConfig
{
    public PropsConfig() { }

    public string ItemID { get; set; }
    public string Name { get; set; }
    public int ColorId { get; set; }
    public int ItemTypeID { get; set; }
    public int IsUse { get; set; }
    public string Property { get; set; }
    public string PropValue { get; set; }
    public int IsGroup { get; set; }
    public int IsSale { get; set; }
    public int Price { get; set; }
    public int RMB { get; set; }
    public string Desc { get; set; }
    public string Icon { get; set; }
    public string Produce { get; set; }
    public string Joke { get; set; }
    public string ItemShow { get; set; }
    public int IsAuction { get; set; }
    public int UseLevel { get; set; }
    public int VipLevel { get; set; }

    /// <summary>
    /// Parses ItemShow again on every access and returns a new list each time.
    /// </summary>
    public List<DropItemInfo> ItemShowParsed { get { return ParseItemShow(ItemShow); } }

    /// <summary>
    /// 转换质量类型
    /// </summary>
    public com.GardeVan.Protocol.QualityColor qualityColor { get { return (com.GardeVan.Protocol.QualityColor)ColorId; } }

    /// <summary>
    /// Returns null for empty text; otherwise a list holding only the entries that parsed and
    /// resolved, which may be empty.
    /// </summary>
    public static List<DropItemInfo> ParseItemShow(string itemShow)
    {
        if (string.IsNullOrEmpty(itemShow))
        {
            return null;
        }

        List<DropItemInfo> dInfo = new List<DropItemInfo>();

        //"[item002,10];[item001,3]"
        string[] itemArrays = itemShow.Split(new char[] { ';' });
        foreach (string item in itemArrays)
        {
            try
            {
                if (item != null && !string.IsNullOrEmpty(item.Trim()))
                {
                    // For "[item002,10]" the comma is at index 8, so the id is the 7 characters
                    // from index 1, "item002", and the count is the 2 characters between the comma
                    // and the bracket at index 11, "10".
                    string itemId = item.Substring(1, item.IndexOf(",") - 1);
                    string itemNumStr = item.Substring(item.IndexOf(",") + 1, item.IndexOf("]") - item.IndexOf(",") - 1);

                    // An id that no table knows gives null here, so setting num throws; that, like
                    // a missing comma or bracket or a count that is not a number, is caught below,
                    // logged, and the entry is skipped.
                    DropItemInfo dii = GameConfigManager.Instance.pveConfig.GetDropItemInfo(itemId);
                    dii.num = int.Parse(itemNumStr);

                    dInfo.Add(dii);
                }
            }
            catch (System.Exception e)
            {
                UnityEngine.Debug.Log(e);
            }
        }

        return dInfo;
    }
}
