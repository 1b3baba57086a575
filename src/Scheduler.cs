using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Timers run from the frame loop. schedule calls the callback every interval seconds of game
/// time until it returns true, or until it has run repeat times when repeat is not 0; unschedule
/// stops it earlier. A frame that spans several intervals calls the callback once per interval.
/// </summary>
public class Scheduler : MonoBehaviour
{
    public class SchedulerEvent
    {
        internal Func<bool> callback;
        internal float interval;
        internal uint repeat;
        internal uint count;
        internal float elapsed;
        internal bool stopped;
    }

    private static Scheduler instance;

    private List<SchedulerEvent> events = new List<SchedulerEvent>();

    public static Scheduler Instance
    {
        get
        {
            if (instance == null)
                CreateInstance();
            return instance;
        }
    }

    public static void CreateInstance()
    {
        if (instance != null)
            return;
        GameObject go = new GameObject("Scheduler");
        DontDestroyOnLoad(go);
        instance = go.AddComponent<Scheduler>();
    }

    public SchedulerEvent schedule(Func<bool> callback, float interval, uint repeat = 0)
    {
        SchedulerEvent e = new SchedulerEvent();
        e.callback = callback;
        e.interval = interval;
        e.repeat = repeat;
        events.Add(e);
        return e;
    }

    public void unschedule(SchedulerEvent e)
    {
        if (e == null)
            return;
        e.stopped = true;
        events.Remove(e);
    }

    void Update()
    {
        float dt = Time.deltaTime;
        // A copy, since callbacks schedule and unschedule.
        foreach (SchedulerEvent e in events.ToArray())
        {
            if (e.stopped)
                continue;
            e.elapsed += dt;
            // An interval of 0 or less runs once a frame.
            int due = e.interval > 0 ? (int)((e.elapsed + 1e-5f) / e.interval) : 1;
            e.elapsed = e.interval > 0 ? e.elapsed - due * e.interval : 0;
            for (int i = 0; i < due && !e.stopped; i++)
            {
                e.count++;
                bool done = e.callback == null || e.callback();
                if (done || (e.repeat != 0 && e.count >= e.repeat))
                    unschedule(e);
            }
        }
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }
}
