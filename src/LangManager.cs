using System.Collections.Generic;
using System.IO;
using System.Text;
using CommonUI_Unity3D.Impl;
using UnityEngine;

/// <summary>
/// The game's texts. One key→text table, read through the game's file systems from FILE_PATH: one
/// entry per line, key=text, where \n in the text stands for a line break; empty lines and lines
/// starting with # are skipped. The message group a caller names does not change the lookup: keys
/// are unique across groups. A key the table lacks comes back as itself, so it shows where a text
/// is missing. Until a file system holding the table is registered (StateLoading mounts them once the
/// update is done), the table is read from the bundled copy the first file system will serve,
/// StreamingAssets/mpq; it is read again through the file systems once they hold it.
/// </summary>
public static class LangManager
{
    public const string FILE_PATH = "/lang/lang.txt";

    private static Dictionary<string, string> table;
    /// <summary>Whether table is the bundled copy, read before the file systems were mounted.</summary>
    private static bool bundled;

    public static string GetMsg(LangMsgType type, string key)
    {
        return Get(key);
    }

    public static string Get(string key)
    {
        if (key == null)
            return null;
        if (table == null || bundled)
            Load();
        string text;
        if (table != null && table.TryGetValue(key, out text))
            return text;
        return key;
    }

    static void Load()
    {
        byte[] data = UnityDriver.LoadData(FILE_PATH);
        if (data != null)
        {
            table = Parse(data);
            bundled = false;
            return;
        }
        if (table != null || Application.streamingAssetsPath.Contains("://"))
            return;
        string path = Path.Combine(Application.streamingAssetsPath, "mpq") + FILE_PATH;
        if (File.Exists(path))
        {
            table = Parse(File.ReadAllBytes(path));
            bundled = true;
        }
    }

    static Dictionary<string, string> Parse(byte[] data)
    {
        return Parse(Encoding.UTF8.GetString(data).TrimStart('\uFEFF'));
    }

    static Dictionary<string, string> Parse(string text)
    {
        Dictionary<string, string> result = new Dictionary<string, string>();
        using (StringReader reader = new StringReader(text))
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                if (line.Length == 0 || line[0] == '#')
                    continue;
                int eq = line.IndexOf('=');
                if (eq <= 0)
                {
                    Debug.LogWarning("LangManager: bad line in " + FILE_PATH + ": " + line);
                    continue;
                }
                result[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Replace("\\n", "\n");
            }
        }
        return result;
    }
}
