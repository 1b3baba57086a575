using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

/// <summary>
/// Runs actions handed over from other threads (the network's callbacks) on the main thread, in
/// the order they came, at the next frame. The main thread is the one that called CreateInstance.
/// </summary>
public class AsyncDispatcher : MonoBehaviour
{
    private static AsyncDispatcher instance;
    private static int mainThreadId = -1;
    private static readonly Queue<Action> actions = new Queue<Action>();

    public static void CreateInstance()
    {
        if (instance != null)
            return;
        mainThreadId = Thread.CurrentThread.ManagedThreadId;
        GameObject go = new GameObject("AsyncDispatcher");
        DontDestroyOnLoad(go);
        instance = go.AddComponent<AsyncDispatcher>();
    }

    /// <summary>
    /// True on the main thread, and before CreateInstance, when there is no other thread to hand to.
    /// </summary>
    public static bool InMainThread()
    {
        return mainThreadId == -1 || Thread.CurrentThread.ManagedThreadId == mainThreadId;
    }

    public static void Dispatcher(Action action)
    {
        if (action == null)
            return;
        lock (actions)
        {
            actions.Enqueue(action);
        }
    }

    void Update()
    {
        while (true)
        {
            Action action;
            lock (actions)
            {
                if (actions.Count == 0)
                    break;
                action = actions.Dequeue();
            }
            action();
        }
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }
}
