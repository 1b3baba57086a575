// Stand-in for the Unity engine (UnityEngine.Debug, LogType): log lines go to standard error and to the handler
// registered with Application.RegisterLogCallback. Not Unity's code.
using System;

namespace UnityEngine
{
	public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

	public sealed class Debug
	{
		static string Str(object message) { return message == null ? "Null" : message.ToString(); }

		internal static void Write(LogType type, string message, string stackTrace)
		{
			string prefix = type == LogType.Log ? "" : type == LogType.Warning ? "Warning: " : type == LogType.Exception ? "Exception: " : "Error: ";
			Console.Error.WriteLine(prefix + message);
			Application.CallLogCallbacks(message, stackTrace ?? "", type);
		}

		public static void Log(object message) { Write(LogType.Log, Str(message), null); }
		/// <summary>
		/// The context object is ignored in this stub, and the Log, LogWarning and LogError
		/// overloads below ignore theirs too; in Unity it ties the message to that object in the
		/// Console.
		/// </summary>
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { Write(LogType.Warning, Str(message), null); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogError(object message) { Write(LogType.Error, Str(message), null); }
		public static void LogError(object message, Object context) { LogError(message); }

		public static void LogException(Exception exception)
		{
			UnityHost.s_LastException = exception;
			UnityHost.s_ExceptionCount++;
			Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace);
			if (exception.StackTrace != null) Console.Error.WriteLine(exception.StackTrace);
		}

		public static void LogException(Exception exception, Object context) { LogException(exception); }

		// Lines are drawn by the renderer, which is not rebuilt.
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }

		public static void Assert(bool condition) { if (!condition) Write(LogType.Assert, "Assertion failed", null); }
		public static void Assert(bool condition, object message) { if (!condition) Write(LogType.Assert, Str(message), null); }
	}
}
