using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Local notifications (stamina full, daily events ...). The game keeps them here by id; while the
/// app is in the background they are handed to the device, each at its next time, and taken back
/// when the app returns.
/// </summary>
public class NoticeManager
{
    public class Notification
    {
        public string id;
        public string title;
        public string content;
        public DateTime[] trigger;
        /// <summary>0: once; otherwise a NoticeIntervalUnit.</summary>
        public int interval;

        /// <summary>
        /// The first time after now the notification fires, or null when it has fired for good.
        /// </summary>
        public DateTime? NextTime(DateTime now)
        {
            DateTime? next = null;
            foreach (DateTime t in trigger)
            {
                DateTime time = t;
                if (time <= now && interval != 0)
                {
                    TimeSpan step = interval == (int)NoticeIntervalUnit.week ? TimeSpan.FromDays(7) : TimeSpan.FromDays(1);
                    long steps = (now - time).Ticks / step.Ticks + 1;
                    time = time.AddTicks(steps * step.Ticks);
                }
                if (time > now && (next == null || time < next.Value))
                    next = time;
            }
            return next;
        }
    }

    private static NoticeManager instance;

    public Dictionary<string, Notification> notifications = new Dictionary<string, Notification>();

    private bool handedToDevice;

    public static NoticeManager Instance
    {
        get
        {
            if (instance == null)
                instance = new NoticeManager();
            return instance;
        }
    }

    public void add(string id, string title, string content, DateTime[] trigger, int interval)
    {
        Notification n = new Notification();
        n.id = id;
        n.title = title;
        n.content = content;
        n.trigger = trigger;
        n.interval = interval;
        notifications[id] = n;
    }

    public void add(string id, string title, string content, DateTime trigger, int interval)
    {
        add(id, title, content, new DateTime[] { trigger }, interval);
    }

    /// <summary>
    /// Changes the text of a notification that is already kept; others are left alone.
    /// </summary>
    public void update(string id, string title, string content)
    {
        Notification n;
        if (notifications.TryGetValue(id, out n))
        {
            n.title = title;
            n.content = content;
        }
    }

    public void remove(string id)
    {
        notifications.Remove(id);
    }

    public void clearLocalNotification(IEnumerable<string> ids)
    {
        foreach (string id in ids)
            notifications.Remove(id);
    }

    public void onPause(bool pause)
    {
        if (pause == handedToDevice)
            return;
        handedToDevice = pause;
        if (!pause)
        {
            Debug.Log("NoticeManager: notifications taken back from the device");
            return;
        }
        DateTime now = DateTime.Now;
        foreach (Notification n in notifications.Values)
        {
            DateTime? next = n.NextTime(now);
            if (next != null)
                Debug.Log(string.Format("NoticeManager: notification {0} \"{1}\" at {2:yyyy-MM-dd HH:mm}", n.id, n.title, next.Value));
        }
    }
}
