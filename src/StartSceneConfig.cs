using System;
using System.Collections.Generic;
using System.Linq;

public class StartSceneConfig
{

	public StartSceneConfig ()
	{
	}
//CREATE TABLE `StartSceneConfig` (
//  `BattleID` INT DEFAULT NULL COMMENT '战斗ID', 
//  `StageID` INT DEFAULT NULL COMMENT '战斗关卡ID', 
//  `StageName` VARCHAR (20) DEFAULT NULL COMMENT '关卡名', 
//  `MasterSkill` VARCHAR (20) DEFAULT NULL COMMENT '上场时自带主技', 
//  `Monster1` VARCHAR (20) NOT NULL COMMENT '我方怪物', 
//  `MonsterBack1` VARCHAR (20) NOT NULL, 
//  `LordID1` INT NOT NULL DEFAULT '0', 
//  `Monster2` VARCHAR (20) NOT NULL COMMENT '敌方怪物', 
//  `MonsterBack2` VARCHAR (20) NOT NULL, 
//  `LordID2` INT NOT NULL DEFAULT '0', 
//  `VSTips` VARCHAR (200) DEFAULT NULL COMMENT 'VS面板下的提示消息', 
//  `EndTips` VARCHAR (200) DEFAULT NULL COMMENT '结算画面下的提示问题', 
//  `MaxEnergy1` INT NOT NULL DEFAULT '20', 
//  `MaxEnergy2` INT NOT NULL DEFAULT '20'
//) ENGINE = INNODB DEFAULT CHARSET = utf8;

    public int BattleID { get; set; }
    public int StageID { get; set; }
    public string StageName { get; set; }
    public string MasterSkill { get; set; }
    public string Monster1 { get; set; }
    public string MonsterBack1 { get; set; }
    public int LordID1 { get; set; }
    public string Monster2 { get; set; }
    public string MonsterBack2 { get; set; }
    public int LordID2 { get; set; }
    public string VSTips { get; set; }
    public string EndTips { get; set; }
    public int MaxEnergy1 { get; set; }
    public int MaxEnergy2 { get; set; }

    /// <summary>
    /// Picks one row of StartSceneConfig at random, each row equally likely. Returns null when the
    /// table is empty.
    /// </summary>
    public static StartSceneConfig GetStartSceneConfig()
    {
        string sql = "select * from StartSceneConfig";
        List<StartSceneConfig> level = StaticDatabase.Instance.queryData<StartSceneConfig>(sql);
        if (level != null && level.Count>0) 
        {
            System.Random rd = new System.Random();        
            // Next(n) returns 0 to n-1, so the index always stays inside the list.
            int rdIndex = rd.Next(level.Count);
            return level[rdIndex];
        }
        return null;
    }
}
