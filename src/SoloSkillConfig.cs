using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// One row of the SoloSkill table. Columns map to properties by exact name, so BuffName is set only
/// if the table has a column with that name.
/// </summary>
public class SoloSkillConfig
{

	public SoloSkillConfig ()
	{
	}
	//CREATE TABLE `SoloSkill` (
	//  `ID` INT DEFAULT NULL, 
	//  `Name` VARCHAR (20) DEFAULT NULL, 
	//  `Type` INT DEFAULT NULL COMMENT '类型', 
	//  `Des1` VARCHAR (200) DEFAULT NULL COMMENT '描述1', 
	//  `Des2` VARCHAR (200) DEFAULT NULL COMMENT '描述2', 
	//  `Icon` VARCHAR (50) DEFAULT NULL COMMENT '图标', 
	//  `Target` VARCHAR (20) DEFAULT NULL COMMENT '施放目标', 
	//  `Prop` VARCHAR (20) DEFAULT NULL COMMENT '增减属性', 
	//  `Value` INT DEFAULT NULL COMMENT '增减数值', 
	//  `Time` INT DEFAULT NULL COMMENT '持续时间'
	//) ENGINE = INNODB DEFAULT CHARSET = utf8;

    public int ID { get; set; }
    public string Name { get; set; }
    public int Type { get; set; }
    public string Des1 { get; set; }
    public string Des2 { get; set; }
    public string Icon { get; set; }
    public string Target { get; set; }
    public string Prop { get; set; }
    public int Value { get; set; }
    public int Time { get; set; }
    public string BuffName { get; set; }

    /// <summary>
    /// Returns the first row with this ID, or null when there is none.
    /// </summary>
    public static SoloSkillConfig GetSoloSkillConfig(int ID)
    {
        string sql = "select * from SoloSkill where ID = " + ID;
		List<SoloSkillConfig> level = StaticDatabase.Instance.queryData<SoloSkillConfig> (sql);
        if (level != null && level.Count > 0)
        {
            return level.First<SoloSkillConfig>();
        }
        return null;
    }

}
