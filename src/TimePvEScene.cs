/*
 * Maps rows of the TimePvEScene table. GetScenesByStage returns every row for one stage in
 * ascending StageNum order, or an empty list when the database is not ready or the query fails.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

public class TimePvEScene
{
    public TimePvEScene(){}

    public string StageID { get;set;}
    public int StageNum { get; set; }
    public int NextNum { get;set;}
    public int ResID { get;set;}  //地图资源id
    public string Monster { get; set; }

    public string MonsterYuanjun { get;set;}
    public bool IsBoss { get;set;}
    public int LordID { get;set;}
    public int IsPK { get; set; }

    public string VSTips { get;set;}
    public int MaxEnergy { get;set;}

    public static List<TimePvEScene> GetScenesByStage(int stageID)
    {
        // stageID is an int formatted into the text, so only a number reaches the SQL.
        string sql = "select * from TimePvEScene where StageID = {0} order by StageNum";
        return StaticDatabase.Instance.queryData<TimePvEScene>(string.Format(sql,stageID));
    }
}
