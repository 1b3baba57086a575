// The program: plays Unity's part for the game (see README). It installs the app's files (assets/, copied beside
// the program by the build) into a run folder, starts the login server's stand-in on 127.0.0.1, builds the scene
// objects the game finds by name, adds com_main and runs the frame loop. As the device and the display it reads
// commands on standard input and prints the screen as the visible UI tree.
//
//   dotnet run --project start [-- <run folder>]      (default: the folder "run" beside the program)
//
// Commands, one a line:
//   tap <name>            touch the visible element of that name (a CommonUI node, else an NGUI object)
//   type <name> <text>    type text into the (CommonUI) input of that name
//   drag <from> <to>      a finger down on a visible element or scene object (a hero's model, a formation slot
//                         "planNN"), moved to another and lifted there; on an element it first rests for a long touch
//   back                  press the Back key
//   wait <seconds>        let that much game time pass
//   print                 print the screen: the current state, the NGUI objects under "UI Root", the 3D formation's
//                         slots shown with the model standing on each, then the CommonUI stage, one element a line
//                         (kind, name, "text")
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
        else if (cmd == "drag" && parts.Length == 3)
            Report(Drag(parts[1], parts[2]), "no visible element or scene object " + parts[1] + " and " + parts[2]);
        else if (cmd == "type" && parts.Length >= 2)
            Report(Type(parts[1], parts.Length == 3 ? parts[2] : ""), "no visible input " + parts[1]);
        else
            Console.WriteLine("? commands: tap <name> | type <name> <text> | drag <from> <to> | back | wait <seconds> | print | quit");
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
        {
            UnityHost.TouchDown(0, UIStage.Instance.ScreenPointOf(node));
            UnityHost.Step();
            UnityHost.TouchUp(0);
            UnityHost.Step();
            return true;
        }
        GameObject go = FindUIObject(name);
        if (go == null || !UICamera.Tap(go))
            return false;
        UnityHost.Step();
        return true;
    }

    /// <summary>
    /// A finger down on from, moved in ten frames to to and lifted there. Each is a visible CommonUI element or else
    /// an active scene object (a hero's model, a formation slot "planNN"), pressed where the main camera shows it.
    /// On an element the finger first rests for a long touch (which starts dragging an element that can be dragged).
    /// </summary>
    public static bool Drag(string from, string to)
    {
        Vector2 a, b;
        bool onElement, toElement;
        if (!PointOf(from, out a, out onElement) || !PointOf(to, out b, out toElement))
            return false;
        UnityHost.TouchDown(0, a);
        UnityHost.Step();
        if (onElement)
            UnityHost.RunSeconds(CommonUI.Node.DisplayStage.LONG_TOUCH_TIME + 0.1f);
        for (int i = 1; i <= 10; i++)
        {
            UnityHost.TouchMove(0, Vector2.Lerp(a, b, i / 10f));
            UnityHost.Step();
        }
        UnityHost.TouchUp(0);
        UnityHost.Step();
        return true;
    }

    static bool PointOf(string name, out Vector2 point, out bool onElement)
    {
        DisplayNode node = UIStage.Instance.FindNode(name);
        onElement = node != null;
        point = node != null ? UIStage.Instance.ScreenPointOf(node) : Vector2.zero;
        if (node != null)
            return true;
        GameObject go = FindSceneObject(name);
        if (go == null || Camera.main == null)
            return false;
        Vector3 p = Camera.main.WorldToScreenPoint(go.transform.position);
        point = new Vector2(p.x, p.y);
        return true;
    }

    // an active scene object by its name, a copy's name without "(Clone)" or a bundle's file name without its folder
    static GameObject FindSceneObject(string name)
    {
        foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>())
            if (go.activeInHierarchy && Path.GetFileNameWithoutExtension(go.name.Replace("(Clone)", "")) == name)
                return go;
        return null;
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
        sb.Append(FormationSlots());
        sb.Append(UIStage.Instance.DumpTree());
        return sb.ToString();
    }

    // The formation scene's slots that are shown (active objects "plan01".."plan12"), each with the model (an object
    // with an Animation) standing on it, as one line: "3D plan01 guanyu, plan04 -, ...".
    static string FormationSlots()
    {
        StringBuilder sb = new StringBuilder();
        Animation[] models = UnityEngine.Object.FindObjectsOfType<Animation>();
        for (int i = 1; i <= 12; i++)
        {
            GameObject slot = GameObject.Find("plan" + i.ToString("D2"));
            if (slot == null)
                continue;
            string on = "-";
            foreach (Animation m in models)
            {
                Vector3 d = m.transform.position - slot.transform.position;
                if (Mathf.Abs(d.x) < 0.5f && Mathf.Abs(d.y) < 0.5f && Mathf.Abs(d.z) < 1f)
                    on = Path.GetFileNameWithoutExtension(m.gameObject.name.Replace("(Clone)", ""));
            }
            sb.Append(sb.Length == 0 ? "3D " : ", ").Append(slot.name).Append(' ').Append(on);
        }
        return sb.Length == 0 ? "" : sb.Append('\n').ToString();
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
