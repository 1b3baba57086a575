// Stand-in for the Unity engine (UnityEngine.PlayerPrefs): keys kept in a file, PlayerPrefs.txt under the persistent
// data path, one "type<TAB>key<TAB>value" line each, written on Save and on every change. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	/// <summary>
	/// Values loads the file into a dictionary on first use and loads it again whenever the
	/// persistent data path changes. Each value keeps its C# type, so a getter on a key holding
	/// another type returns the default. Every Set rewrites the whole file, and Unload drops only
	/// the cache.
	/// </summary>
	public sealed class PlayerPrefs
	{
		static Dictionary<string, object> s_Values;
		static string s_File;

		static string FilePath { get { return Path.Combine(UnityHost.PersistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, object> Values
		{
			get
			{
				string file = FilePath;
				if (s_Values != null && s_File == file) return s_Values;
				s_File = file;
				s_Values = new Dictionary<string, object>();
				if (File.Exists(file))
				{
					foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
					{
						string[] parts = line.Split(new char[] { '\t' }, 3);
						if (parts.Length < 3) continue;
						string key = Unescape(parts[1]), value = Unescape(parts[2]);
						if (parts[0] == "i") s_Values[key] = int.Parse(value, CultureInfo.InvariantCulture);
						else if (parts[0] == "f") s_Values[key] = float.Parse(value, CultureInfo.InvariantCulture);
						else s_Values[key] = value;
					}
				}
				return s_Values;
			}
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

		static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder(s.Length);
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length)
				{
					char n = s[++i];
					sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
				}
				else sb.Append(c);
			}
			return sb.ToString();
		}

		public static void Save()
		{
			Dictionary<string, object> values = Values;
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in values)
			{
				string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				string v = kv.Value is float ? ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
				sb.Append(type).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(v)).Append('\n');
			}
			Directory.CreateDirectory(Path.GetDirectoryName(s_File));
			File.WriteAllText(s_File, sb.ToString(), new UTF8Encoding(false));
		}

		static void Set(string key, object value)
		{
			Values[key] = value;
			Save();
		}

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
		}

		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }

		// forget the cache (the file stays); the next call reads the file again
		internal static void Unload()
		{
			s_Values = null;
			s_File = null;
		}
	}
}
