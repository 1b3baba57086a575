/*
 * StarUpConfig maps rows of the shengxingpeizhi table, and QueryStarUps loads all of them at once
 * through StaticDatabase's reflection mapper. StarUpConfigManager holds no data; its Instance
 * returns the object stored in GameConfigManager rather than creating one.
 */
using System.Collections.Generic;

public class StarUpConfigManager
{
    public StarUpConfigManager()
	{
 
    }

    public static StarUpConfigManager Instance
    {
        get
        {
            
            return GameConfigManager.Instance.startUpConfig;
        }
    }

}
public class StarUpConfig
{
    public StarUpConfig()
    {
    }

    public int QColor { get; set; }      //品质
    public int Star { get; set; }        //星级
    public int IsOpen { get; set; }      //是否开启,1=开启
    public int StarUp { get; set; }      //提升星级
    public int Spend { get; set; }       //提升消耗

    public static List<StarUpConfig> QueryStarUps(  )
    {
        // Columns fill properties whose names match exactly. Properties with no matching column
        // keep their defaults.
        string sql = "SELECT * FROM shengxingpeizhi"  ;

		return StaticDatabase.Instance.queryData<StarUpConfig>(sql);
	}

    public override string ToString()
    {
        return "star=" + Star + ";" +
               "isopen=" + IsOpen + ";" +
               "starup=" + StarUp + ";" +
               "spend=" + Spend;
    }
}
