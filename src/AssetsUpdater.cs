using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using MiniJSON;
using UnityEngine;

/// <summary>
/// Brings the local assets folder (localDir) up to the update server's version. The server (url,
/// the UpdateUrl setting) holds version.json: {"Version": "1.0.3", "MinAppVersion": "1.0",
/// "Package": "assets_1.0.3.zip", "Size": 123456}, and the package, a zip of the assets folder's
/// files. The local folder's version.json holds {"Version": ...}.
/// CheckVersion decides: no server set, or the same version on both sides, means nothing to
/// download (totalSize 0); an app older than MinAppVersion cannot take the assets (Fail, AppVersion);
/// any other version, or no local version, means the package is to be downloaded (totalSize = Size).
/// It ends in CheckRemote, where the caller may ask the player before StartUpdate. StartUpdate
/// downloads the package (UpdateRes, DownloadFile), StartDecompress unpacks it over the local folder
/// and records the new version (Decompress), then Success. Each change of state is reported through
/// OnStateChange with the state before it.
/// </summary>
public class AssetsUpdater : MonoBehaviour
{
    public enum State
    {
        None,
        Init,
        Check,
        CheckLocal,
        CheckRemote,
        UpdateRes,
        DownloadFile,
        Decompress,
        Success,
        Fail,
    }

    public enum ErrorCode
    {
        None,
        Network,
        AppVersion,
        SizeDiff,
        ZIP,
    }

    public delegate void StateChangeHandler(State oldState);

    public const string VERSION_FILE = "version.json";

    /// <summary>The update server's address; empty when there is none.</summary>
    public static string url;

    public event StateChangeHandler OnStateChange;

    public State state = State.None;
    public long totalSize;
    public long loadedSize;
    public DirectoryInfo localDir;
    public string error;
    public ErrorCode errorCode = ErrorCode.None;

    private string remoteVersion;
    private string package;

    public static string GetRemoteFileUrl(string url, string file)
    {
        return url.TrimEnd('/') + "/" + file;
    }

    public void Init(string updateUrl, DirectoryInfo localDir)
    {
        url = updateUrl;
        this.localDir = localDir;
        if (!localDir.Exists)
            localDir.Create();
    }

    public void CheckVersion()
    {
        StartCoroutine(Checking());
    }

    public void StartUpdate()
    {
        if (totalSize <= 0 || string.IsNullOrEmpty(package))
        {
            SetState(State.Success);
            return;
        }
        StartCoroutine(Downloading());
    }

    public void StartDecompress()
    {
        StartCoroutine(Decompressing());
    }

    void SetState(State newState)
    {
        State oldState = state;
        state = newState;
        if (OnStateChange != null)
            OnStateChange(oldState);
    }

    void Fail(ErrorCode code, string message)
    {
        errorCode = code;
        error = message;
        Debuger.LogError("AssetsUpdater: " + message);
        SetState(State.Fail);
    }

    IEnumerator Checking()
    {
        errorCode = ErrorCode.None;
        error = null;
        totalSize = 0;
        loadedSize = 0;
        package = null;
        SetState(State.CheckLocal);
        string localVersion = ReadVersion(File.Exists(LocalFile(VERSION_FILE)) ? File.ReadAllText(LocalFile(VERSION_FILE)) : null);
        yield return null;

        if (string.IsNullOrEmpty(url))
        {
            SetState(State.CheckRemote);
            yield break;
        }
        string remoteText;
        using (WWW www = new WWW(GetRemoteFileUrl(url, VERSION_FILE)))
        {
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                Fail(ErrorCode.Network, www.error);
                yield break;
            }
            remoteText = www.text;
        }
        var remote = Json.Deserialize(remoteText) as Dictionary<string, object>;
        remoteVersion = ReadVersion(remoteText);
        if (remote == null || remoteVersion == null)
        {
            Fail(ErrorCode.Network, "bad " + VERSION_FILE + " on the update server");
            yield break;
        }
        object minAppVersion;
        if (remote.TryGetValue("MinAppVersion", out minAppVersion) && minAppVersion != null
            && VersionInfo.AppVersion() < new Version(minAppVersion.ToString()))
        {
            Fail(ErrorCode.AppVersion, "the app " + VersionInfo.version + " is older than " + minAppVersion + ", which these assets need");
            yield break;
        }
        if (remoteVersion != localVersion)
        {
            object pkg, size;
            remote.TryGetValue("Package", out pkg);
            remote.TryGetValue("Size", out size);
            package = pkg == null ? null : pkg.ToString();
            totalSize = size == null ? 0 : Convert.ToInt64(size);
        }
        SetState(State.CheckRemote);
    }

    IEnumerator Downloading()
    {
        loadedSize = 0;
        SetState(State.UpdateRes);
        yield return null;
        SetState(State.DownloadFile);
        byte[] data;
        using (WWW www = new WWW(GetRemoteFileUrl(url, package)))
        {
            while (!www.isDone)
            {
                loadedSize = (long)(www.progress * totalSize);
                yield return null;
            }
            if (!string.IsNullOrEmpty(www.error))
            {
                Fail(ErrorCode.Network, www.error);
                yield break;
            }
            data = www.bytes;
        }
        loadedSize = data.Length;
        File.WriteAllBytes(LocalFile(package), data);
        if (data.Length != totalSize)
        {
            Fail(ErrorCode.SizeDiff, string.Format("{0}: {1} bytes, {2} expected", package, data.Length, totalSize));
            yield break;
        }
        StartDecompress();
    }

    IEnumerator Decompressing()
    {
        SetState(State.Decompress);
        yield return null;
        FileInfo zip = new FileInfo(LocalFile(package));
        if (!zip.Exists || zip.Length != totalSize)
        {
            Fail(ErrorCode.SizeDiff, string.Format("{0}: {1} bytes, {2} expected", package, zip.Exists ? zip.Length : 0, totalSize));
            yield break;
        }
        try
        {
            ZipFile.ExtractToDirectory(zip.FullName, localDir.FullName, true);
        }
        catch (Exception e)
        {
            Fail(ErrorCode.ZIP, e.Message);
            yield break;
        }
        zip.Delete();
        File.WriteAllText(LocalFile(VERSION_FILE), Json.Serialize(new Dictionary<string, object> { { "Version", remoteVersion } }));
        SetState(State.Success);
    }

    string LocalFile(string name)
    {
        return Path.Combine(localDir.FullName, name);
    }

    static string ReadVersion(string json)
    {
        if (json == null)
            return null;
        var info = Json.Deserialize(json) as Dictionary<string, object>;
        object version;
        if (info == null || !info.TryGetValue("Version", out version) || version == null)
            return null;
        return version.ToString();
    }
}
