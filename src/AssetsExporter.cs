using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using MiniJSON;
using UnityEngine;

/// <summary>
/// Copies the assets shipped with the app (StreamingAssets/assets: version.json, config.db,
/// UpdateTips.json ...) out to the local assets folder (ProjectSystem.AssetsRoot), where the update
/// works on them. checkNeedExport says whether that is needed: when the local folder has no
/// version yet, or the shipped version is newer (an app installed over an older one). Added to the
/// loading screen's object, the exporter copies, shows its progress on the loading screen, and
/// clears ResUpdateUI.needCopyAssets when done.
/// </summary>
public class AssetsExporter : MonoBehaviour
{
    public const string BUNDLED_DIR = "assets";

    static string BundledUrl(string file)
    {
        string path = Application.streamingAssetsPath + "/" + BUNDLED_DIR + "/" + file;
        return path.Contains("://") ? path : "file://" + path;
    }

    public static IEnumerator checkNeedExport(bool[] needExport)
    {
        string bundledVersion = null;
        using (WWW www = new WWW(BundledUrl(AssetsUpdater.VERSION_FILE)))
        {
            yield return www;
            if (string.IsNullOrEmpty(www.error))
                bundledVersion = ReadVersion(www.text);
        }
        string localFile = Path.Combine(ProjectSystem.AssetsRoot, AssetsUpdater.VERSION_FILE);
        string localVersion = File.Exists(localFile) ? ReadVersion(File.ReadAllText(localFile)) : null;
        needExport[0] = bundledVersion != null && (localVersion == null || IsNewer(bundledVersion, localVersion));
    }

    static bool IsNewer(string version, string than)
    {
        Version a, b;
        if (Version.TryParse(version, out a) && Version.TryParse(than, out b))
            return a > b;
        return version != than;
    }

    static string ReadVersion(string json)
    {
        var info = Json.Deserialize(json) as Dictionary<string, object>;
        object version;
        if (info == null || !info.TryGetValue("Version", out version) || version == null)
            return null;
        return version.ToString();
    }

    IEnumerator Start()
    {
        ResUpdateUI ui = FindObjectOfType<ResUpdateUI>();
        string from = Path.Combine(Application.streamingAssetsPath, BUNDLED_DIR);
        string[] files = Directory.Exists(from) ? Directory.GetFiles(from, "*", SearchOption.AllDirectories) : new string[0];
        // version.json last, so that an export cut short is done again on the next start.
        Array.Sort(files, (a, b) => (Path.GetFileName(a) == AssetsUpdater.VERSION_FILE).CompareTo(Path.GetFileName(b) == AssetsUpdater.VERSION_FILE));
        for (int i = 0; i < files.Length; i++)
        {
            string to = Path.Combine(ProjectSystem.AssetsRoot, Path.GetRelativePath(from, files[i]));
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            File.Copy(files[i], to, true);
            if (ui != null)
                ui.SetProgress((float)(i + 1) / files.Length);
            yield return null;
        }
        if (ui != null)
            ui.needCopyAssets = false;
        Destroy(this);
    }
}
