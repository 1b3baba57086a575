using UnityEngine;

/// <summary>
/// The game's logger. Errors are always written; ordinary messages and warnings only while
/// EnableLog is on (com_main sets it from the EnableLog setting).
/// </summary>
public static class Debuger
{
    public static bool EnableLog = true;

    public static void Log(object message)
    {
        if (EnableLog)
            Debug.Log(message);
    }

    public static void LogWarning(object message)
    {
        if (EnableLog)
            Debug.LogWarning(message);
    }

    public static void LogError(object message)
    {
        Debug.LogError(message);
    }
}
