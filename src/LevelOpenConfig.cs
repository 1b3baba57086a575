/*
 * Holds level cap settings and a schedule of level openings, parsed from text into pairs of level
 * and cumulative day.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class LevelOpenConfig
{
    public int MaxLvl { get; set; }
    /// <summary>
    /// 每周限制
    /// </summary>
    private int LimitLvl { get; set; }
    public int AutoMaxLvl { get; set; }

    private string LevelUpDays
    {
        set
        {
            levelUpDays = ParseLevelUpDays(value);
        }
    }

    public List<int[]> levelUpDays;
    /// <summary>
    /// Returns the first pair whose cumulative day exceeds day, or else the last pair; with the
    /// pairs below, day 7 gives [70,21].
    /// </summary>
    public int[] GetNextOpenLevel(int day)
    {
        foreach(var data in levelUpDays)
        {
            if(data[1] > day)
            {
                return data;
            }
        }
        return levelUpDays.Last();
    }
    /// <summary>
    /// "60-0,65-7,70-14" becomes [60,0], [65,7], [70,21], because each day count is added to a
    /// running total.
    /// </summary>
    private List<int[]> ParseLevelUpDays(string value)
    {
        List<int[]> result = new List<int[]>();
        int day = 0;
        string[] strDayList = value.Split(',');
        foreach(var strDay in strDayList)
        {
            string[] strList = strDay.Split('-');
            int[] data = new int[2];
            data[0] = int.Parse(strList[0]);
            day += int.Parse(strList[1]);
            data[1] = day;
            result.Add(data);
        }
        return result;
    }
 }
