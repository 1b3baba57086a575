// Stand-in for the Unity engine (UnityEngine.Application and its enums): paths, platform and reachability come from
// UnityHost's settings; level loads are done by UnityHost at the end of the frame. Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, OSXDashboardPlayer = 4, WindowsWebPlayer = 5,
		WindowsEditor = 7, IPhonePlayer = 8, XBOX360 = 10, PS3 = 9, Android = 11, NaCl = 12, LinuxPlayer = 13,
		FlashPlayer = 15, LinuxEditor = 16, WebGLPlayer = 17, MetroPlayerX86 = 18, WSAPlayerX86 = 18,
		MetroPlayerX64 = 19, WSAPlayerX64 = 19, MetroPlayerARM = 20, WSAPlayerARM = 20, WP8Player = 21,
		BlackBerryPlayer = 22, TizenPlayer = 23, PSP2 = 24, PS4 = 25, PSM = 26, XboxOne = 27
	}

	public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

	public sealed class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		static LogCallback s_LogCallback;

		internal static bool s_QuitRequested;
		internal static int s_LoadedLevel;

		public static string dataPath { get { return UnityHost.DataPath; } }
		public static string streamingAssetsPath { get { return UnityHost.StreamingAssetsPath; } }
		public static string persistentDataPath { get { return Ensure(UnityHost.PersistentDataPath); } }
		public static string temporaryCachePath { get { return Ensure(UnityHost.TemporaryCachePath); } }

		static string Ensure(string dir)
		{
			if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
			return dir;
		}

		public static RuntimePlatform platform { get { return UnityHost.Platform; } }
		public static NetworkReachability internetReachability { get { return UnityHost.InternetReachability; } }
		public static bool isPlaying { get { return true; } }
		public static string version { get { return UnityHost.Version; } }

		// nothing is opened
		public static void OpenURL(string url)
		{
			Debug.Log("Application.OpenURL: " + url);
		}

		/// <summary>
		/// Unity's player exits here, but this method only sets s_QuitRequested, and the program
		/// keeps running.
		/// </summary>
		public static void Quit() { s_QuitRequested = true; }

		public static void RegisterLogCallback(LogCallback handler) { s_LogCallback = handler; }

		internal static void CallLogCallbacks(string condition, string stackTrace, LogType type)
		{
			LogCallback cb = s_LogCallback;
			try
			{
				if (cb != null) cb(condition, stackTrace, type);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("Exception in log callback: " + e);
			}
		}

		internal static void ResetStatics()
		{
			s_LogCallback = null;
			s_QuitRequested = false;
			s_LoadedLevel = 0;
		}

		// ---- levels ----

		public static int loadedLevel { get { return s_LoadedLevel; } }

		public static void LoadLevel(int index) { UnityHost.QueueLevelLoad(LevelName(index), false); }
		public static void LoadLevel(string name) { UnityHost.QueueLevelLoad(name, false); }
		public static AsyncOperation LoadLevelAdditiveAsync(string name) { return UnityHost.QueueLevelLoad(name, true); }

		static string LevelName(int index)
		{
			string[] levels = UnityHost.Levels;
			return index >= 0 && index < levels.Length ? levels[index] : index.ToString();
		}
	}

	public sealed class Screen
	{
		public static int width { get { return UnityHost.ScreenWidth; } }
		public static int height { get { return UnityHost.ScreenHeight; } }
		public static int sleepTimeout { get; set; } = -2;
	}

	public sealed class SleepTimeout
	{
		public const int NeverSleep = -1;
	}
}
