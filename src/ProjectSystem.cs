using System.IO;
using UnityEngine;

/// <summary>
/// Where the game keeps its files. StorageDir and AssetsRoot are folders on disk under the app's
/// persistent data path (AssetsRoot is the folder the asset update fills: version.json, mpq/,
/// config.db); PathGamEdiRoot and PathGamEdiXML are paths in the game's file systems (battle
/// templates under /GameEditor/data, battle Lua under /GameEditor/lua).
/// </summary>
public static class ProjectSystem
{
    public static string PathGamEdiRoot = "/GameEditor";
    public static string PathGamEdiXML = "/GameEditor/data";

    private static string pathGamAssetsBundle;

    public static string StorageDir
    {
        get { return Application.persistentDataPath; }
    }

    public static string AssetsRoot
    {
        get { return Path.Combine(Application.persistentDataPath, "assets"); }
    }

    /// <summary>
    /// Folder the asset bundles are loaded from when the loader does not use MPQ; the update folder
    /// unless SetTestPath or the finished update set it.
    /// </summary>
    public static string PathGamAssetsBundle
    {
        get { return pathGamAssetsBundle ?? AssetsRoot; }
        set { pathGamAssetsBundle = value; }
    }

    public static string GetBattleLuaPath()
    {
        return PathGamEdiRoot + "/lua";
    }

    /// <summary>
    /// Paths for running from the project's own files: the bundles are taken from StreamingAssets.
    /// </summary>
    public static void SetTestPath()
    {
        pathGamAssetsBundle = Application.streamingAssetsPath;
    }
}
