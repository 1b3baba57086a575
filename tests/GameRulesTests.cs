// The rules of the game's own classes: the language table's lookup, the settings' typed getters, the
// scheduler's timing, the asset update's version decision and the role's derived values. Each runs the
// game's code on the engine stand-in's frames, with its files in a temporary folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using com.GardeVan.Protocol;
using CommonUI_Unity3D.Impl;
using MPQ.FileSystem;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test, so every test starts after UnityHost.Reset with its
/// own empty folder, and Dispose removes that folder and puts the frame time back.
/// </summary>
public class GameRulesTests : IDisposable
{
    /// <summary>
    /// The "N" format gives 32 hex digits without hyphens, so parallel or repeated runs never share
    /// a folder.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "gamerules-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Captured before any test changes UnityHost.FrameTime (the scheduler and role tests set 0.1
    /// or 0.5), so Dispose can restore it for the tests that run later in the process.
    /// </summary>
    readonly float frameTime = UnityHost.FrameTime;

    public GameRulesTests()
    {
        UnityHost.Reset();
        Directory.CreateDirectory(dir);
    }

    public void Dispose()
    {
        UnityHost.FrameTime = frameTime;
        // Recursive, because the asset updater leaves nested folders such as assets/mpq/lang
        // behind.
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// Creates any missing parent folders before writing and returns the full path under the test's
    /// folder.
    /// </summary>
    string WriteFile(string relative, string text)
    {
        string path = Path.Combine(dir, relative);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        // UTF8Encoding(true) writes a byte order mark first, so the version.json files the updater
        // reads start with one.
        File.WriteAllText(path, text, new UTF8Encoding(true));
        return path;
    }

    // The shipped table (the start build puts assets/ beside the tests): LangManager keeps the table it first reads
    // for the whole process, as the game does, so every test reads this one.
    [Fact]
    public void LanguageTableIsOneKeyTableReadThroughTheFileSystems()
    {
        MPQFileSystem fs = new MPQFileSystem();
        fs.init(new DirectoryInfo(Path.Combine(AppContext.BaseDirectory, "assets", "StreamingAssets", "mpq")));
        UnityDriver.AddFileSystem(fs);

        // The same key read as StateDefault and as network gives the same text, so the lookup does
        // not depend on the message type.
        Assert.Equal("正在检查资源版本...", LangManager.GetMsg(LangMsgType.StateDefault, "state_524"));
        Assert.Equal("正在检查资源版本...", LangManager.GetMsg(LangMsgType.network, "state_524"));
        Assert.StartsWith("抵制不良游戏，拒绝盗版游戏。\n注意自我保护", LangManager.GetMsg(LangMsgType.common, "common_yeartip"));
        // A key the table lacks comes back unchanged rather than as null or an error.
        Assert.Equal("no_such_key", LangManager.GetMsg(LangMsgType.common, "no_such_key"));
    }

    [Fact]
    public void SettingsGettersConvertOrFallBackToTheCallersDefault()
    {
        AppConfig config = new AppConfig();
        // ParseXml returns true for well-formed XML and false otherwise. The values cover the
        // getters' edge cases: the padded LoginUrl, the word "maybe" for a bool, and a number too
        // big for an int.
        Assert.True(config.ParseXml(
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<AppConfig>\n" +
            "  <LoginUrl> http://127.0.0.1:8080/ </LoginUrl>\n" +
            "  <OpenCustomSplash>1</OpenCustomSplash>\n" +
            "  <IceEnableZip>false</IceEnableZip>\n" +
            "  <EnableLog>1</EnableLog>\n" +
            "  <showLogo>maybe</showLogo>\n" +
            "  <Scale>1.5</Scale>\n" +
            "  <Big>12345678901</Big>\n" +
            "</AppConfig>"));

        Assert.Equal("http://127.0.0.1:8080/", config.GetString("LoginUrl"));
        Assert.Equal(string.Empty, config.GetString("UpdateUrl", string.Empty));
        Assert.Null(config.GetString("AppKey"));
        Assert.Equal(1, config.GetInt("OpenCustomSplash", 0));
        Assert.Equal(7, config.GetInt("Missing", 7));
        // A value that is not a number, like the URL, gives the caller's default.
        Assert.Equal(3, config.GetInt("LoginUrl", 3));
        Assert.False(config.GetBool("IceEnableZip", true));
        Assert.True(config.GetBool("EnableLog", false));
        // "maybe" is neither a true nor a false value, so the getter returns whichever default it
        // is given, as the next line checks.
        Assert.True(config.GetBool("showLogo", true));
        Assert.False(config.GetBool("showLogo", false));
        Assert.Equal(1.5f, config.GetFloat("Scale", 0));
        Assert.Equal(12345678901L, config.GetInt64("Big", 0));
        // 12345678901 overflows an int, so GetInt returns the default while GetInt64 reads it.
        Assert.Equal(-1, config.GetInt("Big", -1));
        Assert.False(new AppConfig().ParseXml("not xml"));
    }

    [Fact]
    public void SchedulerCallsEachIntervalOfGameTimeUntilDone()
    {
        UnityHost.FrameTime = 0.1f;
        Scheduler.CreateInstance();
        List<int> calls = new List<int>();
        int frame = 0;
        // With 0.1 s frames the 0.25 s interval falls due at game times 0.25, 0.5, 0.75 and 1.0,
        // first reached at frames 3, 5, 8 and 10. The callback's true on its fourth call stops it,
        // or a fifth call would come at 1.25 s, frame 13.
        Scheduler.SchedulerEvent typing = Scheduler.Instance.schedule(delegate
        {
            calls.Add(frame);
            return calls.Count == 4;
        }, 0.25f, 0u);
        // As GameSession.reconnectLater: once after the delay.
        int reconnects = 0;
        // Returning true after its first call makes this one run once, at 0.4 s (frame 4), so
        // reconnects stays 1.
        Scheduler.Instance.schedule(delegate () { reconnects++; return true; }, 0.35f);
        Scheduler.SchedulerEvent stopped = Scheduler.Instance.schedule(delegate () { reconnects += 100; return false; }, 0.1f);
        // Removed before any frame runs, so its +100 never reaches reconnects.
        Scheduler.Instance.unschedule(stopped);

        // The callbacks capture frame, so each call records the number of the frame being stepped.
        for (frame = 1; frame <= 15; frame++)
            UnityHost.Step();

        Assert.Equal(new List<int> { 3, 5, 8, 10 }, calls);
        Assert.Equal(1, reconnects);

        // A frame longer than two intervals calls twice; repeat ends it.
        int ticks = 0;
        UnityHost.FrameTime = 0.5f;
        // A 0.5 s frame holds two 0.2 s intervals, so the first step calls twice. The count 3u
        // ends it at three calls in all, though the later frames pass further intervals.
        Scheduler.Instance.schedule(delegate () { ticks++; return false; }, 0.2f, 3u);
        UnityHost.Step();
        Assert.Equal(2, ticks);
        UnityHost.Step();
        UnityHost.Step();
        Assert.Equal(3, ticks);
    }

    AssetsUpdater Updater(string localVersion, string remoteVersionJson)
    {
        string local = Path.Combine(dir, "assets");
        Directory.CreateDirectory(local);
        WriteFile("assets/version.json", "{\"Version\": \"" + localVersion + "\"}");
        WriteFile("server/version.json", remoteVersionJson);
        AssetsUpdater updater = new GameObject("StateLoading").AddComponent<AssetsUpdater>();
        updater.Init("file://" + Path.Combine(dir, "server"), new DirectoryInfo(local));
        return updater;
    }

    [Fact]
    public void AssetUpdateDownloadsANewerVersionAndRecordsIt()
    {
        string package = Path.Combine(dir, "server", "assets_1.1.zip");
        Directory.CreateDirectory(Path.GetDirectoryName(package));
        using (ZipArchive zip = ZipFile.Open(package, ZipArchiveMode.Create))
        using (StreamWriter w = new StreamWriter(zip.CreateEntry("mpq/lang/lang.txt").Open()))
            w.Write("state_531=Done");
        // The declared Size is the real zip length, so totalSize and loadedSize can be compared
        // with it.
        long size = new FileInfo(package).Length;
        AssetsUpdater updater = Updater("1.0", "{\"Version\": \"1.1\", \"MinAppVersion\": \"1.0\", \"Package\": \"assets_1.1.zip\", \"Size\": " + size + "}");
        List<AssetsUpdater.State> states = new List<AssetsUpdater.State>();
        // Records the new state on each change, giving the exact sequence the update passes
        // through.
        updater.OnStateChange += delegate (AssetsUpdater.State old) { states.Add(updater.state); };

        updater.CheckVersion();
        Assert.True(UnityHost.RunUntil(() => updater.state == AssetsUpdater.State.CheckRemote, 10));
        Assert.Equal(size, updater.totalSize);
        updater.StartUpdate();
        Assert.True(UnityHost.RunUntil(() => updater.state == AssetsUpdater.State.Success, 10));

        Assert.Equal(new List<AssetsUpdater.State> { AssetsUpdater.State.CheckLocal, AssetsUpdater.State.CheckRemote,
            AssetsUpdater.State.UpdateRes, AssetsUpdater.State.DownloadFile, AssetsUpdater.State.Decompress,
            AssetsUpdater.State.Success }, states);
        Assert.Equal(size, updater.loadedSize);
        // The zip's one entry is unpacked under assets, version.json now names 1.1, and the
        // package itself is not left beside the assets.
        Assert.Equal("state_531=Done", File.ReadAllText(Path.Combine(dir, "assets", "mpq", "lang", "lang.txt")));
        Assert.Contains("1.1", File.ReadAllText(Path.Combine(dir, "assets", "version.json")));
        Assert.False(File.Exists(Path.Combine(dir, "assets", "assets_1.1.zip")));
    }

    [Fact]
    public void AssetUpdateSkipsTheSameVersionAndRefusesAnAppTooOld()
    {
        AssetsUpdater same = Updater("1.1", "{\"Version\": \"1.1\", \"Package\": \"assets_1.1.zip\", \"Size\": 99}");
        same.CheckVersion();
        Assert.True(UnityHost.RunUntil(() => same.state == AssetsUpdater.State.CheckRemote, 10));
        // The same version means nothing to load: totalSize stays 0, and StartUpdate reaches
        // Success at once, without any frames run.
        Assert.Equal(0, same.totalSize);
        same.StartUpdate();
        Assert.Equal(AssetsUpdater.State.Success, same.state);

        // A MinAppVersion of 99.0 fails during CheckVersion itself with AppVersion, before any
        // download is started.
        AssetsUpdater old = Updater("1.0", "{\"Version\": \"1.1\", \"MinAppVersion\": \"99.0\", \"Package\": \"p.zip\", \"Size\": 5}");
        old.CheckVersion();
        Assert.True(UnityHost.RunUntil(() => old.state == AssetsUpdater.State.Fail, 10));
        Assert.Equal(AssetsUpdater.ErrorCode.AppVersion, old.errorCode);

        AssetsUpdater missing = Updater("1.0", "{\"Version\": \"1.1\", \"Package\": \"absent.zip\", \"Size\": 5}");
        missing.CheckVersion();
        Assert.True(UnityHost.RunUntil(() => missing.state == AssetsUpdater.State.CheckRemote, 10));
        // totalSize comes from the declared Size even though the package does not exist. Only the
        // download then fails, with Network.
        Assert.Equal(5, missing.totalSize);
        missing.StartUpdate();
        Assert.True(UnityHost.RunUntil(() => missing.state == AssetsUpdater.State.Fail, 10));
        Assert.Equal(AssetsUpdater.ErrorCode.Network, missing.errorCode);
    }

    [Fact]
    public void RoleDataFollowsTheServersPushesAndTheClock()
    {
        UnityHost.FrameTime = 0.5f;
        RoleData role = new RoleData();
        role.roleView = new RoleView { jinbi = 10, level = 3 };
        int goldChanges = 0, levelChanges = 0;
        role.OnGoldChange += delegate () { goldChanges++; };
        role.OnRoleLevelChange += delegate () { levelChanges++; };

        // Each property code sets its own field. The gold and level changes each raise their event
        // once, and the vit change raises neither of the two counted events.
        role.rolePropertyChange(new Property(Constants.V_ITEM_GOLD, 250));
        role.rolePropertyChange(new Property(Constants.V_LEVEL, 4));
        role.rolePropertyChange(new Property(Constants.V_VIT, 60));
        Assert.Equal(250, role.roleView.jinbi);
        Assert.Equal(4, role.roleView.level);
        Assert.Equal(60, role.roleView.vit);
        Assert.Equal(1, goldChanges);
        Assert.Equal(1, levelChanges);

        // Skill points: the first wait is what the server said was left, then one every cdSeconds.
        role.skillPointConfig = new HeroSkillPointConfig { maxPoint = 5, cdSeconds = 10 };
        // Worked example: starting from 2 points, a point comes at 4 s and another at 14 s, so
        // after 15 s there are 4 points and the next is 9 s away. After 100 s more the count stops
        // at maxPoint 5 and no wait is left.
        role.InitSkillData(new HeroSkillPointView { heroSkillPoint = 2, skillPointRemainSecond = 4, buyTime = 1 });
        UnityHost.RunSeconds(15);
        role.RefreshSkillData();
        Assert.Equal(4, role.skillData.SkillPoint);
        Assert.Equal(9, role.skillData.LeftTimeSecsNow);
        Assert.Equal(1, role.skillData.AlreadyBuyCount);
        UnityHost.RunSeconds(100);
        role.RefreshSkillData();
        Assert.Equal(5, role.skillData.SkillPoint);
        Assert.Equal(0, role.skillData.LeftTimeSecsNow);

        // Heroes by what they are doing.
        role.heroList = new List<HeroData>();
        // Two idle heroes, one in the formation and one attendant: the free list holds the two
        // idle ones, and the formatable list holds the idle and formation heroes (3), leaving out
        // the attendant.
        foreach (HeroState state in new[] { HeroState.Default, HeroState.InTheFormation, HeroState.Attendant, HeroState.Default })
            role.heroList.Add(new HeroData { heroView = new HeroView { state = state } });
        Assert.Equal(2, role.getFreeHeroList().Count);
        Assert.Single(role.getFormationHeroList());
        Assert.Equal(3, role.GetFormatableHeros().Count);
        // GetFormatableHeros builds a new list, so changing it leaves heroList as it is.
        Assert.NotSame(role.heroList, role.GetFormatableHeros());
    }
}
