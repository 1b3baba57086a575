/*
 * Describes one local notification setting and expands its send times into concrete trigger dates.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public class NotifyConfig
{
    public const int FUNCTION_PVELEVEL = 0;
    public const int FUNCTION_SHOP = 1;
    public const int FUNCTION_SKILLPOINT = 2;

    public int ID { get; set; }
    public string Name { get; set; }
    public int Function { get; set; }
    
    public bool IsOpen { get; set; }
    public string WeekDay { get; set; }
    public string SendTime { get; set; }
    public string Title { get; set; }
    public string Content { get; set; }

    /// <summary>
    /// Adds one date, dated today, for each valid "HH:mm" in SendTime. When WeekDay lists days,
    /// each time is moved forward to each listed weekday (0 Sunday to 6 Saturday) and interval
    /// becomes week. On a Wednesday, "20:00" with WeekDay "1,3" adds next Monday 20:00 and today
    /// 20:00, even if that hour has passed. Returns whether the list is non-empty, which counts
    /// entries the caller already added.
    /// </summary>
    public bool getTriggerTime(List<DateTime> time, out NoticeIntervalUnit interval)
    {
        interval = NoticeIntervalUnit.day;
        if (!string.IsNullOrEmpty(SendTime))
        {
            string[] strTimeArr = SendTime.Split(new char[1] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] strWeekDayArr = WeekDay != null ? WeekDay.Split(new char[1] { ',' }, StringSplitOptions.RemoveEmptyEntries) : null;
            if (strTimeArr != null && strTimeArr.Length > 0)
            {
                DateTime now = DateTime.Now;
                foreach (var strTime in strTimeArr)
                {
                    string[] fullTime = strTime.Split(':');
                    int hour = Convert.ToInt32(fullTime[0]);
                    int min = Convert.ToInt32(fullTime[1]);
                    // Out-of-range times are skipped; non-numeric text or a missing colon throws
                    // instead.
                    if(hour >= 24 || min >= 60)
                    {
                        continue;
                    }
                    DateTime date = new DateTime(now.Year, now.Month, now.Day, hour, min, 0);
                    if(strWeekDayArr != null && strWeekDayArr.Length > 0)
                    {
                        interval = NoticeIntervalUnit.week;
                        for(int i = 0; i < strWeekDayArr.Length; ++i)
                        {
                            int weekday = Convert.ToInt32(strWeekDayArr[i]);
                            // Values above 6 or below 0 become 0, so they schedule on Sunday.
                            weekday = weekday > 6 ? 0 : weekday;
                            weekday = weekday < 0 ? 0 : weekday;
                            DateTime weekDay = date;
                            while ((int)weekDay.DayOfWeek != weekday)
                            {
                                weekDay = weekDay.AddDays(1);
                            }
                            time.Add(weekDay);
                        }
                    }
                    else
                    {
                        time.Add(date);
                    }
                }
            }
        }
        return time.Count() > 0;
    }
}
