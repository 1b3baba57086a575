// Stand-in for the Bugly crash-report plug-in's BuglyAgent. There is no Bugly SDK to start, so it is
// never initialized; scene data and log callbacks handed to it are only kept.
using System.Collections.Generic;
using UnityEngine;

public static class BuglyAgent
{
	public delegate void LogCallbackDelegate(string condition, string stackTrace, LogType type);

	static readonly Dictionary<string, string> sceneData = new Dictionary<string, string>();
	static LogCallbackDelegate logCallback;

	public static bool IsInitialized
	{
		get { return false; }
	}

	public static void AddSceneData(string key, string value)
	{
		sceneData[key] = value;
	}

	public static void RegisterLogCallback(LogCallbackDelegate handler)
	{
		logCallback += handler;
	}

	public static void UnregisterLogCallback(LogCallbackDelegate handler)
	{
		logCallback -= handler;
	}
}
