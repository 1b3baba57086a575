/*
 * Loads every VitBuyConfig row and indexes it by Times. The map comes back empty, never null, when
 * the table is empty or the query fails.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

public class VitBuyConfig
{
    public VitBuyConfig()
    {
    }

    public int Times { get; set; }
    public int Cost { get; set; }

    public int GetMednum { get; set; }
    
    public static Dictionary<int, VitBuyConfig> LoadAllConfigs()
    {
        string sql = string.Format("select * from VitBuyConfig");
        List<VitBuyConfig> vbList = StaticDatabase.Instance.queryData<VitBuyConfig>(sql);
        Dictionary<int, VitBuyConfig> vbMap = new Dictionary<int, VitBuyConfig>();
        if (vbList != null && vbList.Count > 0)
        {
            foreach (var item in vbList)
            {
                // If two rows share a Times value, the first one read is kept and later ones are
                // dropped.
                if (!vbMap.ContainsKey(item.Times)) 
                {
                    vbMap[item.Times] = item;
                }
            }
        }
        return vbMap;
    }
}
