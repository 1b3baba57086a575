/*
 * Maps rows of the VipConfig table. GetVipConfig returns the first row whose VIPLv equals the
 * given level, or null when no row matches or the database is not ready.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

public class VipConfig
{
    public VipConfig(){}

    public int VIPLv { get; set; }
    public int BuyYB { get; set; }
    public int quality { get; set; }
    public int StageNum { get; set; }
    public int SkillNum { get; set; }
    public int SkillLimit { get; set; }
    public int Med1Max { get; set; }
    
    public static VipConfig GetVipConfig(int vip)
    {
        string sql = "select * from VipConfig where VIPLv = " + vip;
        List<VipConfig> level = StaticDatabase.Instance.queryData<VipConfig>(sql);
        if (level != null && level.Count > 0)
        {
            return level.First<VipConfig>();
        }
        return null;
    }
}
