// The player's path from the program's start, as the start program joins it (Program.Install, Program.BuildScene,
// the frames, Program.Tap): each area's tests begin here and go on with the taps a player makes.
using System;
using System.IO;
using CommonUI.UI;
using LoginServer;
using MFUI;
using UnityEngine;

public sealed class Play : IDisposable
{
    public readonly string Root = Path.Combine(Path.GetTempPath(), "play-" + Guid.NewGuid().ToString("N"));
    public LoginHttpServer Login;

    public Play()
    {
        UnityHost.Reset();
        UnityHost.Configure(Root);
        // the screen starts empty, as at the program's start (the UI stage outlives the scene)
        UIStage.Instance.Dispose();
    }

    public void Dispose()
    {
        if (Login != null)
            Login.Dispose();
        UnityHost.Reset();
        try
        {
            Directory.Delete(Root, true);
        }
        catch (IOException)
        {
        }
    }

    public static string State()
    {
        ScreenView view = ScreenViewMgr.Instance.currentView;
        return view == null ? null : view.name;
    }

    /// <summary>The text the visible element of that name shows, or null.</summary>
    public static string Text(string name)
    {
        UICompment node = UIStage.Instance.FindNode(name) as UICompment;
        return node == null ? null : node.DisplayText;
    }

    /// <summary>Whether the visible UI tree holds that text.</summary>
    public static bool Shows(string text)
    {
        return UIStage.Instance.DumpTree().Contains(text);
    }

    /// <summary>Installs the app, builds the scene and runs until the login form has signed in.</summary>
    public Play ToLogin()
    {
        Login = Program.Install(Root);
        Program.BuildScene("StateLoading");
        Expect(() => State() == "StateLogin" && LoginSession.Instance.ServerList != null, 900, "login form signed in");
        return this;
    }

    /// <summary>From the program's start through login, Enter and the main loading into the main city (loaded and entered).</summary>
    public Play ToCity()
    {
        ToLogin();
        Tap("btn_jinru");
        Expect(() => State() == "StateMainMenu" && ScreenViewMgr.Instance.currentView.isRunning, 3000, "reached the main city");
        return this;
    }

    /// <summary>A tap as the start program makes it; fails when nothing of that name takes a touch.</summary>
    public Play Tap(string name)
    {
        if (!Program.Tap(name))
            throw new InvalidOperationException("nothing visible named " + name + " takes a touch\n" + Program.Screen());
        return this;
    }

    /// <summary>Runs frames until the condition holds; fails with the screen when it does not within maxFrames.</summary>
    public Play Expect(Func<bool> condition, int maxFrames, string what)
    {
        if (!UnityHost.RunUntil(condition, maxFrames))
            throw new InvalidOperationException("not reached: " + what + "\n" + Program.Screen());
        return this;
    }
}
