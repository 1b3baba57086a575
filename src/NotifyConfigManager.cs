/*
 * Keeps NoticeManager's scheduled notifications in line with the cached NotifySetting rows.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class NotifyConfigManager
{
    private List<NotifyConfig> lst;

    public NotifyConfigManager()
    {
    }

    /// <summary>
    /// Takes the IDs NoticeManager currently holds, then adds or updates each open config and
    /// removes its ID from that set. Any IDs left at the end belong to closed or missing configs
    /// and are cleared.
    /// </summary>
    public void UpdateFixtimeNotifications()
    {
        HashSet<string> IDs = new HashSet<string>(NoticeManager.Instance.notifications.Keys);
        var arr = GetAllSettingConfig();
        foreach (var v in arr)
        {
            if (v.IsOpen)
            {
                List<DateTime> trigger;
                NoticeIntervalUnit interval;
                trigger = new List<DateTime>();
                if (v.getTriggerTime(trigger, out interval))
                {
                    NoticeManager.Instance.add(v.ID.ToString(), v.Title, v.Content, trigger.ToArray(), (int)interval);
                }
                else
                {
                    NoticeManager.Instance.update(v.ID.ToString(), v.Title, v.Content);
                }

                IDs.Remove(v.ID.ToString());
            }
        }
        NoticeManager.Instance.clearLocalNotification(IDs);
    }

    /// <summary>
    /// Schedules only the first open config for the function, time seconds from now, with interval
    /// 0; a warning is logged when none match.
    /// </summary>
    public void UpdateNotification(int function, long time)
    {
        foreach (var v in GetAllSettingConfig())
        {
            if (v.IsOpen && v.Function == function)
            {
                NoticeManager.Instance.add(v.ID.ToString(), v.Title, v.Content, DateTime.Now.AddSeconds(time), 0);
                return;
            }
        }
        Debug.LogWarning("No matching notification for function " + function);
    }

    public void RemoveNotification(int function)
    {
        // Unlike UpdateNotification, this removes every open config that matches the function.
        foreach (var v in GetAllSettingConfig())
        {
            if (v.IsOpen && v.Function == function)
            {
                NoticeManager.Instance.remove(v.ID.ToString());
            }
        }
    }

    public List<NotifyConfig> GetAllSettingConfig()
    {
        // The table is read once; later calls return the same list.
        if (lst == null)
        {
            string sql = "select * from NotifySetting";
            lst = StaticDatabase.Instance.queryData<NotifyConfig>(sql);
        }
        return lst;
    }

}
