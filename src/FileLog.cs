using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Log kept in a file for reports from players: while IsOn, each line goes to
/// persistentDataPath/log.txt with its time, level and tag.
/// </summary>
public static class FileLog
{
    public enum Level
    {
        INFO,
    }

    public static bool IsOn = false;

    private static readonly object fileLock = new object();

    public static void Log(string tag, Level level, string msg)
    {
        if (!IsOn)
            return;
        string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}: {3}{4}", DateTime.Now, level, tag, msg, Environment.NewLine);
        lock (fileLock)
        {
            File.AppendAllText(Path.Combine(Application.persistentDataPath, "log.txt"), line);
        }
    }
}
