using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// One row of the SoloAction table. Properties are filled from columns of exactly the same name, so
/// a property with no matching column, such as code, keeps its default.
/// </summary>
public class SoloActionConfig
{
	public SoloActionConfig ()
	{
	}
	//sql
	//CREATE TABLE `SoloAction` (
	//  `ID` INT DEFAULT NULL COMMENT 'actionID', 
	//  `attack01_key` INT DEFAULT NULL COMMENT '起手攻击判定key帧', 
	//  `attack02_key` INT DEFAULT NULL COMMENT '第二下攻击判定key帧', 
	//  `attack03_key` INT DEFAULT NULL COMMENT '第三下攻击判定key帧', 
	//  `attack04_key` INT DEFAULT NULL COMMENT '第四下攻击判定key帧', 
	//  `attack05_key` INT DEFAULT NULL COMMENT '第五下攻击判定key帧', 
	//  `attack06_key` INT DEFAULT NULL COMMENT '第六下攻击判定key帧', 
	//  `sound` VARCHAR (50) DEFAULT NULL COMMENT '动画音效', 
	//  `sound_attack` VARCHAR (50) DEFAULT NULL COMMENT '攻击音效'
	//) ENGINE = INNODB DEFAULT CHARSET = utf8;
    public int ID { get; set; }
    
    public int attack01_key { get; set; }
    public int attack02_key { get; set; }
    public int attack03_key { get; set; }
    public int attack04_key { get; set; }
    public int attack05_key { get; set; }
    public int attack06_key { get; set; }

    public string code { get; set; }
    public string sound { get; set; }
    public string sound_attack { get; set; }
	public override string ToString ()
	{
		return "id="+ID + ";" 
			+ string.Format("1:{0};2:{1};3:{2};4:{3};5:{4};6:{5};sound_attack:{6}",
				attack01_key,attack02_key,attack03_key,attack04_key,attack05_key,attack06_key,sound_attack);
	}
    /// <summary>
    /// Maps "p_attack01" to "p_attack06" to that hit's key frame, stored in milliseconds. For
    /// example, attack03_key = 450 gives 0.45 seconds. Any other name gives 0, and a null name
    /// throws.
    /// </summary>
    public float getTime(string actionName)
    {
        if (actionName.Equals("p_attack01"))
            return attack01_key / 1000.0f;
        else if (actionName.Equals("p_attack02"))
            return attack02_key / 1000.0f;
        else if (actionName.Equals("p_attack03"))
            return attack03_key / 1000.0f;
        else if (actionName.Equals("p_attack04"))
            return attack04_key / 1000.0f;
        else if (actionName.Equals("p_attack05"))
            return attack05_key / 1000.0f;
        else if (actionName.Equals("p_attack06"))
            return attack06_key / 1000.0f;
        else
            return 0.0f;
    }

	/// <summary>
	/// Returns the first row with this ID, or null when no row matches or the database is not
	/// ready.
	/// </summary>
	public static SoloActionConfig GetSoloActionConfig (int ID)
	{
		string sql = "select * from SoloAction where ID = " + ID;
		List<SoloActionConfig> soloActionList = StaticDatabase.Instance.queryData<SoloActionConfig> (sql);
		if (soloActionList != null && soloActionList.Count > 0) {
			return soloActionList.First ();
		}
		return null;
	}
}
