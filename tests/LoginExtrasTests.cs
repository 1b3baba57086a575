// The login extras, the connection's lifecycle and the server's pushes, from the program's start (Play): the splash,
// the server list, the SDK's logout and account switch, a refused, lost or closed connection, the game server's
// pushes to the client's servants, and the asset version re-check that reboots the program.
using System;
using System.Collections.Generic;
using System.IO;
using CommonUI.Editor.UI;
using CommonUI.UI;
using MFUI;
using UnityEngine;
using Xunit;
using static Play;

[Collection("Engine")]
public class LoginExtrasTests
{
    // A start command as the program runs it; fails when the server or the SDK could not do it.
    static void Run(string line)
    {
        StringWriter output = new StringWriter();
        TextWriter stdout = Console.Out;
        Console.SetOut(output);
        try
        {
            Program.Command(line);
        }
        finally
        {
            Console.SetOut(stdout);
        }
        Assert.True(output.ToString().Length == 0, line + ": " + output);
    }

    static bool Loaded()
    {
        return GameSession.Instance.state == GameSession.State.Loaded;
    }

    static string Toast()
    {
        return Text("lbl_tishiwenzi");
    }

    // With OpenCustomSplash=1 the scene leaves initState empty: the splash shows for 2 s, then the loading screen.
    [Fact]
    public void SplashShowsBeforeLoading()
    {
        using (Play p = new Play())
        {
            p.Login = Program.Install(p.Root, new Dictionary<string, string> { { "OpenCustomSplash", "1" } });
            Program.BuildScene(Program.InitState());
            p.Expect(() => Play.State() == "StateSplash", 5, "splash");
            Assert.Contains("SplashPrefab(Clone)", Program.Screen());
            UnityHost.RunSeconds(1.5f);
            Assert.Equal("StateSplash", Play.State());
            p.Expect(() => Play.State() == "StateLoading", 30, "loading after the splash");
            Assert.DoesNotContain("SplashPrefab", Program.Screen());
        }
    }

    // The tapped server of the list (the login server's data holds two) is the one Enter selects and connects to.
    [Fact]
    public void ServerListSelectsTheServerEnterUses()
    {
        using (Play p = new Play())
        {
            p.ToLogin().Tap("cav_qubeijing");
            p.Expect(() => Shows("cav_fuwuqi1") && Shows("cav_fuwuqi2"), 30, "server list");
            Assert.Contains("lbl_server \"本地二服\"", UIStage.Instance.DumpTree());
            UnityHost.RunSeconds(1);
            p.Tap("cav_fuwuqi2").Expect(() => Text("lbl_server") == "本地二服", 30, "second server chosen");
            Assert.Equal("02区", Text("lbl_qu"));
            p.Expect(() => !Shows("cav_fuwuqi2"), 60, "list closed");
            p.Tap("btn_jinru").Expect(() => Play.State() == "StateMainLoading", 300, "entered");
            Assert.Equal(2, GameSession.Instance.server.ID);
        }
    }

    // The SDK's logout empties the login form and its session (Enter signs in again), a switch signs in with the
    // new account; on the main loading screen and in the city either goes back to the login screen, which signs in
    // through the SDK's switch. The age tip opens the common info popup.
    [Fact]
    public void SdkLogoutAndSwitchGoBackToLogin()
    {
        using (Play p = new Play())
        {
            p.ToLogin().Tap("yearTips");
            p.Expect(() => UIStage.Instance.FindNode("tbh_ggnr") != null, 10, "age tip");
            UnityHost.RunSeconds(0.5f);
            p.Tap("btn_queding").Expect(() => UIStage.Instance.FindNode("tbh_ggnr") == null, 30, "age tip closed");
            Run("sdk logout");
            Assert.Null(LoginSession.Instance.ServerList);
            Assert.True(string.IsNullOrEmpty(Text("lbl_id")));
            Assert.False(MFSDKWrapper.Instance.UserLogout());
            Run("sdk switch player2");
            p.Expect(() => Text("lbl_id") == "player2" && LoginSession.Instance.ServerList != null, 100, "signed in as player2");

            p.Tap("btn_jinru").Expect(() => Play.State() == "StateMainLoading", 300, "main loading");
            Run("sdk switch player3");
            p.Expect(() => Play.State() == "StateLogin" && Text("lbl_id") == "player3", 300, "back at login as player3");

            p.Tap("btn_jinru").Expect(() => Play.State() == "StateMainMenu" && ScreenViewMgr.Instance.currentView.isRunning, 3000, "city");
            Run("sdk logout");
            p.Expect(() => Play.State() == "StateLogin" && Text("lbl_id") == "player3", 300, "back at login");
            Assert.Equal(GameSession.State.Disconnected, GameSession.Instance.state);
            // the city is built again, under the camera rig the first one left
            p.Tap("btn_jinru").Expect(() => Play.State() == "StateMainMenu" && ScreenViewMgr.Instance.currentView.isRunning, 3000, "city again");
        }
    }

    // A refused connection leaves the player on the login screen with a toast and the login session cleared; Enter
    // signs in again, and the next connection goes through.
    [Fact]
    public void RefusedConnectionStaysOnLogin()
    {
        using (Play p = new Play())
        {
            p.ToLogin();
            Assert.True(Program.StandIn("server", "refuse", ""));
            p.Tap("btn_jinru").Expect(() => Toast() != null, 100, "toast");
            Assert.Equal("连接被拒绝，请重新登录", Toast());
            Assert.Equal("StateLogin", Play.State());
            Assert.Null(LoginSession.Instance.ServerList);

            p.Tap("btn_jinru").Expect(() => LoginSession.Instance.ServerList != null, 100, "signed in again");
            p.Tap("btn_jinru").Expect(() => Play.State() == "StateMainLoading", 300, "connected");
        }
    }

    // A lost connection reconnects by itself after 2 s (a new connection run that loads the session again); when
    // that connection fails the player is asked to reconnect, and does; the server's close shows its note and sends
    // the player back to the login screen.
    [Fact]
    public void LostConnectionReconnectsAndCloseGoesToLogin()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            Run("server drop");
            Assert.Equal(GameSession.State.Disconnected, GameSession.Instance.state);
            Assert.True(Shows("Loading"));
            UnityHost.RunSeconds(1.5f);
            Assert.Equal(GameSession.State.Disconnected, GameSession.Instance.state);
            p.Expect(Loaded, 600, "loaded again");
            Assert.Equal("StateMainMenu", Play.State());

            Run("server refuse Ice::ConnectFailedException");
            Run("server drop");
            p.Expect(() => Text("lbl_tishilan") == "网络异常", 120, "reconnect prompt");
            Assert.Contains("连接服务器失败", UIStage.Instance.DumpTree());
            UnityHost.RunSeconds(0.5f);
            p.Tap("btn_queding").Expect(Loaded, 600, "reconnected");
            UnityHost.RunSeconds(1);

            Run("server close 你的账号在别处登录");
            Assert.Equal(GameSession.State.Disconnected, GameSession.Instance.state);
            Assert.Contains("你的账号在别处登录", UIStage.Instance.DumpTree());
            UnityHost.RunSeconds(0.5f);
            p.Tap("btn_queding").Expect(() => Play.State() == "StateLogin", 300, "back at login");
        }
    }

    // A user exception in the server's answer: a note is a toast; too little stamina (NotEnoughException, whose only
    // type is MilitaryOrder) goes on to buying stamina, which asks the server for the buy view.
    [Fact]
    public void UserExceptionsShowANoteOrBuyStamina()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            Run("server answer copy.getBuyMilitaryOrderView busy.txt");
            p.Tap("btn_tianjiatili").Expect(() => Toast() != null, 60, "toast");
            Assert.Equal("服务器繁忙，请稍后再试", Toast());
            Assert.False(Shows("ComfirmPop") || Shows("VitConfirmUI"));

            Run("server answer copy.getBuyMilitaryOrderView nostamina.txt");
            p.Tap("btn_tianjiatili").Expect(() => Shows("VitConfirmUI"), 120, "the buy-stamina offer");
        }
    }

    // The game server's pushes to the client's servants change what the city shows: gold (rolePropertyChange),
    // stamina (itemChange), a hero (heroChange) and the default formation's fight power (formationChange).
    [Fact]
    public void PushesChangeTheCity()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            Assert.Equal("3560", Text("lbl_zhanli02"));
            Run("push role rolePropertyChange gold.txt");
            Run("push role itemChange stamina.txt");
            Run("push role heroChange hero.txt");
            Run("push formationCallback formationChange formation.txt");
            Run("push game timeSyncronized time.txt");
            UnityHost.RunSeconds(1);
            Assert.Equal("126,000", Text("lbl_jinbi"));
            Assert.Equal("80", Text("lbl_tili"));
            Assert.Equal(11, GameDataManager.Instance.roleData.GetHeroByID("h3").heroView.level);
            Assert.Equal("5060", Text("lbl_zhanli02"));
            Assert.Equal(3, GameDataManager.Instance.formationData.GetDefaultFormation().PosInfo.Count);
            Assert.Equal(GameSession.State.Loaded, GameSession.Instance.state);
        }
    }

    // A newer asset version on the update server, found when signing in, offers a reboot; rebooting starts the
    // program over at the loading screen, which downloads the version.
    [Fact]
    public void NewerVersionRebootsIntoUpdate()
    {
        using (Play p = new Play())
        {
            p.ToLogin();
            Assert.True(Program.StandIn("server", "publish", "1.0.1"));
            Assert.True(MFSDKWrapper.Instance.UserSwitchAccount("player1"));
            p.Expect(() => UIStage.Instance.FindNode("btn_queding") != null, 100, "new version popup");
            Assert.Contains("tbx_wenben \"发现新版本资源，重启游戏后更新\"", Program.Screen());
            p.Tap("btn_queding");
            Assert.True(UnityHost.QuitRequested && MFSDKWrapper.RebootRequested);

            Program.Reboot();
            p.Expect(() => Play.State() == "StateLoading", 5, "started over");
            p.Expect(() => Play.State() == "StateLogin" && LoginSession.Instance.ServerList != null, 900, "login after the update");
            Assert.Contains("1.0.1", File.ReadAllText(Path.Combine(ProjectSystem.AssetsRoot, "version.json")));
            Assert.Null(UIStage.Instance.FindNode("tbx_wenben"));
        }
    }

    // An account whose login reply carries an announcement (its row in the login server's data) sees it after signing
    // in (the Lua script.State.StateLogin.AnnounceUI); closing it opens the activation popup of an account not yet
    // active, whose code lets it in.
    [Fact]
    public void AnnouncementShowsBeforeActivation()
    {
        using (Play p = new Play())
        {
            p.Login = Program.Install(p.Root, new Dictionary<string, string> { { "SDKAccount", "newcomer" } });
            Program.BuildScene("StateLoading");
            p.Expect(() => Text("tbh_ggnr") != null, 900, "announcement");
            Assert.Equal("新服开启，欢迎各位主公！\n未激活的账号请先输入激活码。", Text("tbh_ggnr"));
            Assert.Null(UIStage.Instance.FindNode("ipt_shuru"));
            UnityHost.RunSeconds(0.5f);
            p.Tap("btn_queding").Expect(() => UIStage.Instance.FindNode("ipt_shuru") != null, 30, "activation popup");
            Assert.True(Program.Type("ipt_shuru", "NEW001"));
            UnityHost.RunSeconds(0.5f);
            p.Tap("btn_queding").Expect(() => LoginSession.Instance.IsActive, 100, "activated");
        }
    }

    // A server in maintenance (state 2 in the login server's data) is refused at select with the reason, which the
    // game shows; it stays on the login screen.
    [Fact]
    public void MaintenanceServerIsRefusedWithTheReason()
    {
        using (Play p = new Play())
        {
            p.ToLogin();
            p.Tap("cav_qubeijing").Expect(() => Shows("cav_fuwuqi3"), 30, "server list");
            p.Tap("cav_fuwuqi3").Expect(() => Text("lbl_server") == "本地三服" && !Shows("cav_fuwuqi3"), 30, "third server chosen");
            p.Tap("btn_jinru").Expect(() => Toast() == "进入服务器失败：本地三服维护中，请稍后再来", 100, "refused");
            UnityHost.RunSeconds(1);
            Assert.Equal("StateLogin", Play.State());
        }
    }

    // On mobile data (the start setting InternetReachability) the loading screen asks before downloading newer assets.
    [Fact]
    public void MobileDataAsksBeforeDownloading()
    {
        using (Play p = new Play())
        {
            p.Login = Program.Install(p.Root, new Dictionary<string, string> { { "InternetReachability", "ReachableViaCarrierDataNetwork" } });
            Assert.True(Program.StandIn("server", "publish", "1.0.1"));
            Program.BuildScene("StateLoading");
            p.Expect(() => Program.Screen().Contains("当前使用移动网络，是否下载？"), 100, "asked");
            p.Tap("btnOk").Expect(() => Play.State() == "StateLogin", 900, "downloaded");
        }
    }

    // The first server is new (its state icon shows); choosing the second, a normal server, hides the icon.
    [Fact]
    public void ServerListHidesTheStateIconOfANormalServer()
    {
        using (Play p = new Play())
        {
            p.ToLogin();
            Assert.NotNull(UIStage.Instance.FindNode("img_xin"));
            p.Tap("cav_qubeijing").Expect(() => Shows("cav_fuwuqi2"), 30, "server list");
            p.Tap("cav_fuwuqi2").Expect(() => Text("lbl_server") == "本地二服", 30, "second server chosen");
            Assert.Null(UIStage.Instance.FindNode("img_xin"));
        }
    }
}
