// The program's start: com_main through the loading screen and the login to the game server (the start program's
// scene, the assets beside it, the login server's stand-in), and the rules of the loading screen's asset export
// and update that the path rests on.
using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Text;
using CommonUI.Editor.UI;
using LoginServer;
using MFUI;
using UnityEngine;
using Xunit;
using static Play;

[Collection("Engine")]
public class StartTests : IDisposable
{
    readonly string root = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));

    public StartTests()
    {
        UnityHost.Reset();
        UnityHost.Configure(root);
    }

    public void Dispose()
    {
        UnityHost.Reset();
        try
        {
            Directory.Delete(root, true);
        }
        catch (IOException)
        {
        }
    }

    // The first start: the bundled assets are exported, the update server has the same version, the game files
    // are mounted and the login form signs in with the SDK's account and shows the login server's first server;
    // Enter selects it, GameSession connects with the account and the select token, and StateMainLoading follows.
    [Fact]
    public void StartSignsInAndEntersMainLoading()
    {
        using (LoginHttpServer login = Program.Install(root))
        {
            Program.BuildScene("StateLoading");
            Assert.True(UnityHost.RunUntil(() => State() == "StateLogin" && LoginSession.Instance.ServerList != null, 900), "login form signed in");
            Assert.True(File.Exists(Path.Combine(ProjectSystem.AssetsRoot, "config.db")));
            Assert.Equal("player1", Text("lbl_id"));
            Assert.Equal("本地一服", Text("lbl_server"));

            Assert.True(Program.Tap("btn_jinru"));
            Assert.True(UnityHost.RunUntil(() => State() == "StateMainLoading", 900), "entered StateMainLoading");
            Assert.Equal(GameSession.State.Connected, GameSession.Instance.state);
            Assert.Equal("player1", GameSession.Instance.uid);
            Assert.False(string.IsNullOrEmpty(GameSession.Instance.token));
        }
    }

    // An account the login server does not count as active gets the activation popup after signing in, and
    // Enter does nothing until a code the server takes has been entered there.
    [Fact]
    public void InactiveAccountEntersOnlyAfterActivation()
    {
        using (LoginHttpServer installed = Program.Install(root))
        {
            string data = Path.Combine(root, "LoginServer", "inactive.json");
            File.WriteAllText(data, File.ReadAllText(Path.Combine(root, "LoginServer", "login.json"))
                .Replace("\"activeCodes\": []", "\"activeCodes\": [\"ABC123\"]"), new UTF8Encoding(false));
            using (LoginHttpServer login = new LoginHttpServer(data))
            {
                AppConfig.Instance.data["LoginUrl"] = login.BaseUrl;
                Program.BuildScene("StateLoading");
                Assert.True(UnityHost.RunUntil(() => UIStage.Instance.FindNode("ipt_shuru") != null, 900), "activation popup shown");
                Assert.False(LoginSession.Instance.IsActive);

                Assert.True(Program.Type("ipt_shuru", "WRONG1"));
                Assert.True(Program.Tap("btn_queding"));
                UnityHost.RunFrames(10);
                Assert.False(LoginSession.Instance.IsActive);

                Assert.True(Program.Type("ipt_shuru", "ABC123"));
                Assert.True(Program.Tap("btn_queding"));
                Assert.True(UnityHost.RunUntil(() => LoginSession.Instance.IsActive, 100), "account activated");
                Assert.True(UnityHost.RunUntil(() => UIStage.Instance.FindNode("ipt_shuru") == null, 100), "activation popup closed");

                Assert.True(Program.Tap("btn_jinru"));
                Assert.True(UnityHost.RunUntil(() => State() == "StateMainLoading", 900), "entered StateMainLoading");
            }
        }
    }

    // The first start exports the bundled assets, and so does an app installed over older assets; a later start,
    // or assets already newer than the app's, do not. Versions compare by number (1.0.10 is newer than 1.0.9).
    [Theory]
    [InlineData("1.0.0", null, true)]
    [InlineData("1.0.0", "1.0.0", false)]
    [InlineData("1.0.10", "1.0.9", true)]
    [InlineData("1.0.9", "1.0.10", false)]
    public void BundledAssetsAreExportedWhenNewer(string bundled, string local, bool export)
    {
        WriteVersion(Path.Combine(UnityHost.StreamingAssetsPath, AssetsExporter.BUNDLED_DIR), bundled, null, 0);
        if (local != null)
            WriteVersion(ProjectSystem.AssetsRoot, local, null, 0);
        bool[] needExport = new bool[] { !export };
        IEnumerator check = AssetsExporter.checkNeedExport(needExport);
        while (check.MoveNext())
        {
        }
        Assert.Equal(export, needExport[0]);
    }

    // A newer version.json on the update server makes the updater download its package and unzip it over the
    // local assets, which then carry the new version; the package is removed.
    [Fact]
    public void NewerRemoteVersionIsDownloadedAndUnzipped()
    {
        string remote = Path.Combine(root, "update"), local = Path.Combine(root, "local");
        WriteVersion(local, "1.0.0", null, 0);
        File.WriteAllText(Path.Combine(local, "config.db"), "old");
        byte[] zip = Zip("config.db", "new", "mpq/lang/lang.txt", "k=v");
        Directory.CreateDirectory(remote);
        File.WriteAllBytes(Path.Combine(remote, "assets_1.0.1.zip"), zip);
        WriteVersion(remote, "1.0.1", "assets_1.0.1.zip", zip.Length);

        AssetsUpdater updater = Updater(remote, local);
        Assert.Equal(AssetsUpdater.State.CheckRemote, updater.state);
        Assert.Equal(zip.Length, updater.totalSize);
        updater.StartUpdate();
        UnityHost.RunUntil(() => updater.state == AssetsUpdater.State.Success || updater.state == AssetsUpdater.State.Fail, 100);

        Assert.Equal(AssetsUpdater.State.Success, updater.state);
        Assert.Equal("new", File.ReadAllText(Path.Combine(local, "config.db")));
        Assert.Equal("k=v", File.ReadAllText(Path.Combine(local, "mpq", "lang", "lang.txt")));
        Assert.Contains("\"1.0.1\"", File.ReadAllText(Path.Combine(local, "version.json")));
        Assert.False(File.Exists(Path.Combine(local, "assets_1.0.1.zip")));
    }

    // A package of another size than version.json says fails with SizeDiff (the loading screen then offers to
    // unzip again) and leaves the local assets and their version as they were.
    [Fact]
    public void PackageOfWrongSizeFailsAndKeepsLocalAssets()
    {
        string remote = Path.Combine(root, "update"), local = Path.Combine(root, "local");
        WriteVersion(local, "1.0.0", null, 0);
        File.WriteAllText(Path.Combine(local, "config.db"), "old");
        byte[] zip = Zip("config.db", "new");
        Directory.CreateDirectory(remote);
        File.WriteAllBytes(Path.Combine(remote, "assets_1.0.1.zip"), zip);
        WriteVersion(remote, "1.0.1", "assets_1.0.1.zip", zip.Length + 1);

        AssetsUpdater updater = Updater(remote, local);
        updater.StartUpdate();
        UnityHost.RunUntil(() => updater.state == AssetsUpdater.State.Success || updater.state == AssetsUpdater.State.Fail, 100);

        Assert.Equal(AssetsUpdater.State.Fail, updater.state);
        Assert.Equal(AssetsUpdater.ErrorCode.SizeDiff, updater.errorCode);
        Assert.Equal("old", File.ReadAllText(Path.Combine(local, "config.db")));
        Assert.Contains("\"1.0.0\"", File.ReadAllText(Path.Combine(local, "version.json")));
    }

    // An updater on a new object, checked against the update folder (as a file:// URL) up to CheckRemote.
    static AssetsUpdater Updater(string remote, string local)
    {
        AssetsUpdater updater = new GameObject("updater").AddComponent<AssetsUpdater>();
        updater.Init(new Uri(remote + "/").AbsoluteUri, new DirectoryInfo(local));
        updater.CheckVersion();
        UnityHost.RunUntil(() => updater.state == AssetsUpdater.State.CheckRemote || updater.state == AssetsUpdater.State.Fail, 100);
        return updater;
    }

    static void WriteVersion(string dir, string version, string package, long size)
    {
        Directory.CreateDirectory(dir);
        string json = package == null
            ? "{\"Version\": \"" + version + "\"}"
            : "{\"Version\": \"" + version + "\", \"Package\": \"" + package + "\", \"Size\": " + size + "}";
        File.WriteAllText(Path.Combine(dir, AssetsUpdater.VERSION_FILE), json);
    }

    // A zip of (path, text) pairs.
    static byte[] Zip(params string[] entries)
    {
        using (MemoryStream ms = new MemoryStream())
        {
            using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                for (int i = 0; i < entries.Length; i += 2)
                    using (StreamWriter w = new StreamWriter(zip.CreateEntry(entries[i]).Open()))
                        w.Write(entries[i + 1]);
            return ms.ToArray();
        }
    }
}
