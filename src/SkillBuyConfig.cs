/*
 * Row type for the SkillBuyConfig table. GetSkillBuyConfig queries the rows whose time equals the
 * given number and returns the first match, or null when none match.
 */
using System.Collections.Generic;
using System.Linq;
public class SkillBuyConfig
{
    public SkillBuyConfig()
    {
    }

    public int time { get; set; }
    public int Spendingot { get; set; }
    public int Getskillnum { get; set; }
    public int viplv { get; set; }

    public static SkillBuyConfig GetSkillBuyConfig(int num)
    {
        string sql = "select * from SkillBuyConfig where time = " + num;
        List<SkillBuyConfig> buyConfigs = StaticDatabase.Instance.queryData<SkillBuyConfig>(sql);
        if (null != buyConfigs && buyConfigs.Count > 0)
        {
			return buyConfigs.First ();
        }
		return null;
    }
	
}
