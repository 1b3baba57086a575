// The login extras, the connection's lifecycle and the server's pushes, from the program's start (Play): the splash,
// the server list, the SDK's logout and account switch, a refused, lost or closed connection, the game server's
// pushes to the client's servants, and the asset version re-check that reboots the program.
using System;
using System.Collections.Generic;
using System.IO;
using CommonUI.Editor.UI;
using CommonUI.Node;
using MFUI;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class LoginExtrasTests
{
    static string Text(string name)
    {
        UELabel label = UIStage.Instance.FindNode(name) as UELabel;
        return label == null ? null : label.Text;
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

    // On the login screen the SDK's logout empties the form and the login session (Enter then signs in again);
    // a switch signs in with the new account. The age tip opens the common info popup.
    [Fact]
    public void SdkLogoutAndSwitchOnLoginScreen()
    {
        using (Play p = new Play())
        {
            p.ToLogin().Tap("yearTips");
            p.Expect(() => UIStage.Instance.FindNode("tbh_ggnr") != null, 10, "age tip");
            Assert.True(MFSDKWrapper.Instance.UserLogout());
            UnityHost.Step();
            Assert.Null(LoginSession.Instance.ServerList);
            Assert.True(string.IsNullOrEmpty(Text("lbl_id")));
            Assert.False(MFSDKWrapper.Instance.UserLogout());

            Assert.True(MFSDKWrapper.Instance.UserSwitchAccount("player2"));
            p.Expect(() => Text("lbl_id") == "player2" && LoginSession.Instance.ServerList != null, 100, "signed in as player2");
            Assert.Equal("本地一服", Text("lbl_server"));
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
}
