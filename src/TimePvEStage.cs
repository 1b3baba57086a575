/*
 * Maps rows of the TimePvEStage table. QueryTimePvEStageConfig fetches a row by ID and returns the
 * first match, or null when there is none or the database is not ready.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

public class TimePvEStage
{
    public TimePvEStage(){}

    public int ID { get;set;}  //id
    public string Name { get;set;}  //wjgc
    public int Diff { get;set;}  //难度
    public int ReqLvl { get;set;}  //开启等级
    public int IsSolo { get;set;}  //是单挑
    public int StageID { get;set;}  //关卡id
    public string ItemShow { get;set;}  //掉落显示
    public int CD { get;set;}  //重置CD

    public static TimePvEStage QueryTimePvEStageConfig(int id)
    {
        string sql = "select * from TimePvEStage where ID = " + id;
        List<TimePvEStage> level = StaticDatabase.Instance.queryData<TimePvEStage>(sql);
        if (level != null && level.Count > 0)
        {
            // If IDs are duplicated, the row SQLite returns first is the one kept.
            return level.First<TimePvEStage>();
        }
        return null;
    }
}
