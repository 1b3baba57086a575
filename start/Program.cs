// The program: plays Unity's part for the game (see README). It installs the app's files (assets/, copied beside
// the program by the build) into a run folder, starts the login server's stand-in on 127.0.0.1, builds the scene
// objects the game finds by name, adds com_main and runs the frame loop. As the device and the display it reads
// commands on standard input and prints the screen as the visible UI tree.
//
//   dotnet run --project start [-- <run folder>]      (default: the folder "run" beside the program)
//
// Commands, one a line:
//   tap <name> [n]        touch the visible element of that name (a CommonUI node, else an NGUI object); with n,
//                         the n-th CommonUI node of that name in the order print lists them (cells of a grid)
//   type <name> <text>    type text into the (CommonUI) input of that name
//   back                  press the Back key
//   wait <seconds>        let that much game time pass
//   print                 print the screen: the current state, the NGUI objects under "UI Root", then the
//                         CommonUI stage, one element a line (kind, name, "text")
//   quit                  end
// Time passes only in commands (a tap or Back takes two frames) when the input is a file or a pipe; at a terminal
// the frames also run in real time while the program waits for a line. It ends at quit, at the end of the input,
// or when the game quits. The game's log goes to standard error.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using CommonUI.Node;
using CommonUI.UI;
using LoginServer;
using MFUI;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        Console.OutputEncoding = new UTF8Encoding(false);
        string root = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "run");
        using (LoginHttpServer login = Install(root))
        {
            BuildScene("StateLoading");
            if (Console.IsInputRedirected)
            {
                string line;
                while (!UnityHost.QuitRequested && (line = Console.ReadLine()) != null)
                {
                    if (!Command(line))
                        break;
                }
            }
            else
            {
                RunInteractive();
            }
        }
        return 0;
    }

    // At a terminal the frames run in real time while a line is being typed.
    static void RunInteractive()
    {
        BlockingCollection<string> lines = new BlockingCollection<string>();
        Thread reader = new Thread(() =>
        {
            string l;
            while ((l = Console.ReadLine()) != null)
                lines.Add(l);
            lines.CompleteAdding();
        });
        reader.IsBackground = true;
        reader.Start();
        while (!UnityHost.QuitRequested)
        {
            string line;
            if (lines.TryTake(out line, TimeSpan.FromSeconds(UnityHost.FrameTime)))
            {
                if (!Command(line))
                    break;
            }
            else if (lines.IsCompleted)
                break;
            else
                UnityHost.Step();
        }
    }

    /// <summary>
    /// Installs the app's files into root (StreamingAssets, the stand-ins' files in Persistent, the update folder,
    /// the login server's data; what the game wrote there before stays), points the engine's paths at it, starts
    /// the login server's stand-in and writes its address and the update folder's into the settings file.
    /// </summary>
    public static LoginHttpServer Install(string root)
    {
        root = Path.GetFullPath(root);
        CopyTree(Path.Combine(AppContext.BaseDirectory, "assets"), root);
        UnityHost.Configure(root);

        LoginHttpServer login = new LoginHttpServer(Path.Combine(root, "LoginServer", "login.json"));
        string settings = Path.Combine(UnityHost.StreamingAssetsPath, AppConfig.FILE_NAME);
        XmlDocument doc = new XmlDocument();
        doc.Load(settings);
        SetSetting(doc, "LoginUrl", login.BaseUrl);
        SetSetting(doc, "UpdateUrl", new Uri(Path.Combine(root, "update") + "/").AbsoluteUri);
        doc.Save(settings);
        // the settings may have been read already in this process (tests)
        AppConfig.Instance.ParseXml(File.ReadAllText(settings));
        return login;
    }

    static void SetSetting(XmlDocument doc, string key, string value)
    {
        XmlElement e = doc.DocumentElement[key];
        if (e == null)
            e = (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement(key));
        e.InnerText = value;
    }

    static void CopyTree(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string dir in Directory.GetDirectories(from))
            CopyTree(dir, Path.Combine(to, Path.GetFileName(dir)));
        foreach (string file in Directory.GetFiles(from))
            File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
    }

    /// <summary>
    /// The scene: the main camera carrying com_main (fields set as the scene sets them, then started), the NGUI
    /// root with its camera and the loading screen "ui_loading", the UI effect camera, "Systems" with BattleMgr,
    /// and the login background "login_bg".
    /// </summary>
    public static com_main BuildScene(string initState)
    {
        GameObject uiRoot = new GameObject("UI Root");
        uiRoot.AddComponent<UIRoot>();
        GameObject uiCamera = new GameObject("Camera");
        uiCamera.transform.parent = uiRoot.transform;
        uiCamera.AddComponent<Camera>();
        uiCamera.AddComponent<UICamera>();

        GameObject bg = new GameObject("bg");
        bg.transform.parent = uiRoot.transform;

        GameObject loading = new GameObject("ui_loading");
        loading.SetActive(false);
        loading.transform.parent = uiRoot.transform;
        loading.AddComponent<ResUpdateUI>();

        GameObject effectCamera = new GameObject("UiEffectCamera");
        effectCamera.AddComponent<Camera>();

        // the game's own mode, not the battle editor's runtime debug mode (isAuto)
        GameObject systems = new GameObject("Systems");
        systems.SetActive(false);
        BattleMgr battle = systems.AddComponent<BattleMgr>();
        battle.isAuto = false;
        systems.SetActive(true);

        GameObject loginBg = new GameObject("login_bg");
        loginBg.AddComponent<SpriteRenderer>();

        GameObject main = new GameObject("Main Camera");
        main.tag = "MainCamera";
        main.SetActive(false);
        main.AddComponent<Camera>();
        main.AddComponent<BlurBackground>();
        com_main com = main.AddComponent<com_main>();
        com.initState = initState;
        com.ui_loading = loading;
        com.bg = bg;
        main.SetActive(true);
        return com;
    }

    /// <summary>Runs one command line; false when the program is to end.</summary>
    public static bool Command(string line)
    {
        line = line.Trim();
        if (line.Length == 0 || line.StartsWith("#"))
            return true;
        string[] parts = line.Split(new char[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
        string cmd = parts[0].ToLowerInvariant();
        float seconds;
        int n;
        if (cmd == "quit" || cmd == "exit")
            return false;
        else if (cmd == "print" || cmd == "screen")
            Console.Write(Screen());
        else if (cmd == "wait" && parts.Length == 2 && float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
            UnityHost.RunSeconds(seconds);
        else if (cmd == "back")
            Back();
        else if (cmd == "tap" && parts.Length == 2)
            Report(Tap(parts[1]), "no visible element " + parts[1] + " that takes a touch");
        else if (cmd == "tap" && parts.Length == 3 && int.TryParse(parts[2], out n))
            Report(Tap(parts[1], n), "no visible element " + parts[1] + " number " + n);
        else if (cmd == "type" && parts.Length >= 2)
            Report(Type(parts[1], parts.Length == 3 ? parts[2] : ""), "no visible input " + parts[1]);
        else
            Console.WriteLine("? commands: tap <name> | type <name> <text> | back | wait <seconds> | print | quit");
        return true;
    }

    static void Report(bool done, string error)
    {
        if (!done)
            Console.WriteLine("! " + error);
    }

    /// <summary>A finger down on the visible element of that name and up again (a CommonUI node, else an NGUI object).</summary>
    public static bool Tap(string name)
    {
        DisplayNode node = UIStage.Instance.FindNode(name);
        if (node != null)
            return Touch(node);
        GameObject go = FindUIObject(name);
        if (go == null || !UICamera.Tap(go))
            return false;
        UnityHost.Step();
        return true;
    }

    /// <summary>A finger down and up on the n-th (from 1) visible CommonUI node of that name, in the order print lists them.</summary>
    public static bool Tap(string name, int n)
    {
        DisplayNode node = UIStage.Instance.FindNode(name, n);
        return node != null && Touch(node);
    }

    static bool Touch(DisplayNode node)
    {
        UnityHost.TouchDown(0, UIStage.Instance.ScreenPointOf(node));
        UnityHost.Step();
        UnityHost.TouchUp(0);
        UnityHost.Step();
        return true;
    }

    /// <summary>Types text into the visible input of that name, as the keyboard does when it closes.</summary>
    public static bool Type(string name, string text)
    {
        UITextInput input = UIStage.Instance.FindNode(name) as UITextInput;
        if (input == null)
            return false;
        input.SetInputFinish(text);
        UnityHost.Step();
        return true;
    }

    public static void Back()
    {
        UnityHost.SetKey(KeyCode.Escape, true);
        UnityHost.Step();
        UnityHost.SetKey(KeyCode.Escape, false);
        UnityHost.Step();
    }

    static GameObject FindUIObject(string name)
    {
        GameObject root = GameObject.Find("UI Root");
        return root == null ? null : FindActive(root.transform, name);
    }

    static GameObject FindActive(Transform t, string name)
    {
        if (!t.gameObject.activeInHierarchy)
            return null;
        if (t.name == name)
            return t.gameObject;
        foreach (Transform c in t)
        {
            GameObject found = FindActive(c, name);
            if (found != null)
                return found;
        }
        return null;
    }

    /// <summary>The screen as text: the current state, the NGUI objects shown, then the CommonUI stage's visible tree.</summary>
    public static string Screen()
    {
        StringBuilder sb = new StringBuilder();
        ScreenView view = ScreenViewMgr.Instance.currentView;
        sb.Append("== ").Append(view != null ? view.name : "(no state)")
            .Append(string.Format(CultureInfo.InvariantCulture, " at {0:0.0} s\n", Time.realtimeSinceStartup));
        GameObject bg = GameObject.Find("login_bg");
        if (bg != null)
            sb.Append("SpriteRenderer login_bg\n");
        GameObject root = GameObject.Find("UI Root");
        if (root != null)
            foreach (Transform c in root.transform)
                DumpObject(sb, c, 0);
        sb.Append(UIStage.Instance.DumpTree());
        return sb.ToString();
    }

    // An active object with a script is a line (its first script's kind, its name, a label's text or a bar's
    // value); objects that hold only engine parts (the UI camera) are left out.
    static void DumpObject(StringBuilder sb, Transform t, int depth)
    {
        if (!t.gameObject.activeInHierarchy)
            return;
        MonoBehaviour kind = null;
        foreach (MonoBehaviour mb in t.GetComponents<MonoBehaviour>())
            if (!(mb is UICamera))
            {
                kind = mb;
                break;
            }
        if (kind != null)
        {
            sb.Append(' ', depth * 2).Append(kind.GetType().Name).Append(' ').Append(t.name);
            UILabel label = t.GetComponent<UILabel>();
            UIProgressBar bar = t.GetComponent<UIProgressBar>();
            if (label != null && !string.IsNullOrEmpty(label.text))
                sb.Append(" \"").Append(label.text.Replace("\n", "\\n")).Append('"');
            if (bar != null)
                sb.Append(string.Format(CultureInfo.InvariantCulture, " {0:0.00}", bar.value));
            sb.Append('\n');
        }
        foreach (Transform c in t)
            DumpObject(sb, c, kind != null ? depth + 1 : depth);
    }
}
