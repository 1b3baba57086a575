// The program: plays Unity's part for the game (see README). It installs the app's files (assets/, copied beside
// the program by the build) into a run folder, starts the login server's stand-in on 127.0.0.1, builds the scene
// objects the game finds by name, adds com_main and runs the frame loop. As the device and the display it reads
// commands on standard input and prints the screen as the visible UI tree.
//
//   dotnet run --project start [-- [--runtime] [<run folder>] [<setting>=<value> ...]]
//                                      (default: the folder "run" beside the program; each setting=value
//                                      is written into the run's settings, e.g. OpenCustomSplash=1; the
//                                      device's network is InternetReachability=<NetworkReachability>,
//                                      default ReachableViaLocalAreaNetwork)
//
// --runtime builds the runtime debug scene: the battle manager stays in the battle editor's runtime mode (isAuto),
// with the runtime battle's panel and the report validation panel; the stand-in of the report validation service
// then serves at http://127.0.0.1:18090/ (or a free port, which the log names).
//
// Commands, one a line:
//   tap <name> [n]        touch the visible element of that name (a CommonUI node, else one showing that text, such
//                         as a row of a list, else one showing the image of that name, such as a stage on the chapter
//                         map, guanka_<stage>, else an NGUI object, else a uGUI button named so or showing that text,
//                         else a scene object with a collider, such as a building of the city, citynew_<module>, at
//                         its point on the screen as the main camera sees it); with n, the n-th CommonUI node of that
//                         name in the order print lists them (a grid's cells)
//   hold <name> [<seconds>]   keep a finger on the visible CommonUI element of that name (default 1.5 s), then lift it:
//                         a long touch
//   type <name> <text>    type text into the input of that name (CommonUI, NGUI UIInput or uGUI InputField)
//   drag <from> [n] <to>  a finger down on a visible element or scene object (a hero's model, a formation slot
//                         "planNN"), moved to another and lifted there; on an element it first rests for a long touch;
//                         with n, from is the n-th CommonUI node of that name in the order print lists them
//   back                  press the Back key
//   key <name>            press and release a key (a KeyCode name: BackQuote, UpArrow, DownArrow, F1 …)
//   touch <fingers>       that many fingers touch the screen together (along its lower edge) and lift
//   pause | resume        the device sends the app to the background / brings it back (OnApplicationPause)
//   wait <seconds>        let that much game time pass
//   print                 print the screen: the current state, the NGUI objects under "UI Root", the uGUI
//                         objects under "GameDebug", the 3D formation's slots shown with the model standing on each,
//                         then the CommonUI stage, one element a line (kind, name, "text")
//   quit                  end
// The servers' and the platform SDK's own actions (see StandIn below):
//   push <servant-or-facet> <operation> [<file>]   the game server pushes operation to the servant the client
//                         registered under that name or facet, with the file's values (reply-file format; a
//                         file name is looked up in Persistent/pushes first) as arguments
//   server refuse [<Ice exception>]   the next connection attempt fails (default Ice::ConnectionRefusedException)
//   server drop           the connection to the game server is lost
//   server close <note>   the game server closes the session with a note (a push of close to "game")
//   server answer <facet>.<operation> <file>   the game server answers the next call of that operation with the
//                         file's values (a reply file; looked up in Persistent/pushes first) instead of its reply file
//   server publish <version>   the update server publishes assets of that version (version.json and package)
//   server newrole        the game server holds a role it has not named yet: the next role load has no name
//   sdk logout            the player logs out on the SDK's own screen
//   sdk switch <account>  the player switches to that account on the SDK's own screen
// Time passes only in commands (a tap or Back takes two frames) when the input is a file or a pipe; at a terminal
// the frames also run in real time while the program waits for a line. It ends at quit, at the end of the input,
// or when the game quits. The game's log goes to standard error.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading;
using System.Xml;
using CommonUI.Node;
using CommonUI.UI;
using LoginServer;
using MFUI;
using ReportServer;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>The report validation server's port in the runtime debug scene (another, if this one is taken).</summary>
    public const int ReportPort = 18090;

    public static int Main(string[] args)
    {
        Console.OutputEncoding = new UTF8Encoding(false);
        string root = Path.Combine(AppContext.BaseDirectory, "run");
        Dictionary<string, string> settings = new Dictionary<string, string>();
        bool runtime = false;
        foreach (string arg in args)
        {
            int eq = arg.IndexOf('=');
            if (arg == "--runtime")
                runtime = true;
            else if (eq > 0)
                settings[arg.Substring(0, eq)] = arg.Substring(eq + 1);
            else
                root = arg;
        }
        using (LoginHttpServer login = Install(root, settings))
        using (ReportHttpServer reports = runtime ? new ReportHttpServer(ReportPort) : null)
        {
            // the game's working folder holds the reports folder (PanelGenerateReport reads ./reports/)
            Directory.SetCurrentDirectory(UnityHost.PersistentDataPath);
            if (reports != null)
                Console.Error.WriteLine("report validation server: " + reports.BaseUrl);
            BuildScene(InitState(), runtime);
            if (Console.IsInputRedirected)
            {
                string line;
                while (Running() && (line = Console.ReadLine()) != null)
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
        while (Running())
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
    public static LoginHttpServer Install(string root, IDictionary<string, string> settingValues = null)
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
        if (settingValues != null)
            foreach (KeyValuePair<string, string> kv in settingValues)
                SetSetting(doc, kv.Key, kv.Value);
        // the device's network (mobile data: ReachableViaCarrierDataNetwork)
        string reachability;
        UnityHost.InternetReachability = settingValues != null && settingValues.TryGetValue("InternetReachability", out reachability)
            ? (NetworkReachability)Enum.Parse(typeof(NetworkReachability), reachability) : NetworkReachability.ReachableViaLocalAreaNetwork;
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

    /// <summary>The scene's initState: empty where the settings ask for the splash (com_main shows it only then).</summary>
    public static string InitState()
    {
        return AppConfig.Instance.GetInt("OpenCustomSplash", 0) == 1 ? string.Empty : "StateLoading";
    }

    /// <summary>
    /// False when the program is to end. After the SDK's Reboot the program starts over: a new scene at the
    /// loading screen (the run's files stay).
    /// </summary>
    static bool Running()
    {
        if (UnityHost.QuitRequested && MFSDKWrapper.RebootRequested)
            Reboot();
        return !UnityHost.QuitRequested;
    }

    public static void Reboot()
    {
        MFSDKWrapper.RebootRequested = false;
        UnityHost.Reset();
        UIStage.Instance.Dispose();
        BuildScene(InitState());
    }

    /// <summary>
    /// The scene: the main camera carrying com_main (fields set as the scene sets them, then started), the NGUI
    /// root with its camera and the loading screen "ui_loading", the UI effect camera, "Systems" with BattleMgr and
    /// the movie player "MobileMovieTexture" (the login background "login_bg" is the game's own: com_main and
    /// StateLogin make it).
    /// </summary>
    public static com_main BuildScene(string initState, bool runtime = false)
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

        // the game's own mode; the runtime debug scene keeps the battle editor's runtime mode (isAuto) on its
        // scene 1, saving the battles' reports
        GameObject systems = new GameObject("Systems");
        systems.SetActive(false);
        BattleMgr battle = systems.AddComponent<BattleMgr>();
        battle.isAuto = runtime;
        if (runtime)
        {
            battle.sceneID = 1;
            battle.isSaveReport = true;
        }
        // a battle loads the resources of all its stages before it starts: loading the next stage's at a stage's win
        // would pass through the preloading screen, and leaving the battle's screen ends the battle
        battle.loaderMode = LoaderMode.STAGE_ALL;
        // the FPS meter and its label, switched on from the debug menu
        systems.AddComponent<GUIText>();
        systems.AddComponent<FPS>().enabled = false;
        systems.SetActive(true);
        BuildDebug();
        BuildDebugPanel(uiRoot);
        BuildResources();
        if (runtime)
            BuildGenerateReport(uiRoot);

        // the movie player (MovieTextureCtrl, which finds its camera MobileMovieTexture/MovieTextureCamera)
        GameObject movie = new GameObject("MobileMovieTexture");
        GameObject movieCamera = new GameObject("MovieTextureCamera");
        movieCamera.transform.parent = movie.transform;
        movieCamera.AddComponent<Camera>();
        movie.AddComponent<MovieTextureCtrl>();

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

    /// <summary>
    /// The debug tools' uGUI object "GameDebug" as its inspector wires it: GameDebug, DebugMenu and XSGDebugMenu on
    /// it, the button that opens the menu (GameDebug.Open), the menu (GameDebug.debugMenu) with its caption and list,
    /// the Lua console DebugConsole with its input, buttons, list and detail panel, and, under an inactive holder as
    /// prefabs are, the templates of a menu item and a log row.
    /// </summary>
    static void BuildDebug()
    {
        GameObject root = UGUIObject(null, "GameDebug", UnityHost.ScreenWidth, UnityHost.ScreenHeight);
        root.SetActive(false);
        GameDebug gameDebug = root.AddComponent<GameDebug>();
        DebugMenu menu = root.AddComponent<DebugMenu>();
        root.AddComponent<XSGDebugMenu>();
        UGUIButton(root, "ButtonDebug", "调试").onClick.AddListener(gameDebug.Open);

        GameObject panel = UGUIObject(root, "DebugMenu", 400, 600);
        panel.SetActive(false);
        gameDebug.debugMenu = panel;
        menu.textCaption = UGUIText(panel, "TextCaption", "");
        menu.buttonCaption = UGUIButton(panel, "ButtonCaption", "返回");
        menu.buttonCaption.onClick.AddListener(menu.OnCaptionClick);
        menu.scrollRect = UGUIScroll(panel, "ScrollMenu", 400);
        panel.AddComponent<FpsCounter>();

        GameObject prefabs = UGUIObject(root, "Prefabs", 0, 0);
        prefabs.SetActive(false);
        GameObject item = UGUIObject(prefabs, "MenuItem", 400, 40);
        DebugMenuItem menuItem = item.AddComponent<DebugMenuItem>();
        menuItem.button = item.AddComponent<Button>();
        menuItem.text = UGUIText(item, "Text", "");
        menuItem.imageToggle = UGUIObject(item, "Toggle", 30, 30).AddComponent<Image>();
        menuItem.imageCheck = UGUIObject(menuItem.imageToggle.gameObject, "Check", 30, 30).AddComponent<Image>();
        menuItem.arrow = (RectTransform)UGUIObject(item, "Arrow", 20, 20).transform;
        menu.menuTemplate = item;

        GameObject console = UGUIObject(root, "DebugConsole", 800, 600);
        console.SetActive(false);
        menu.debugConsole = console;
        DebugConsole debugConsole = console.AddComponent<DebugConsole>();
        debugConsole.input = UGUIObject(console, "InputLua", 600, 40).AddComponent<InputField>();
        UGUIButton(console, "ButtonExec", "执行").onClick.AddListener(debugConsole.ExecLua);
        UGUIButton(console, "ButtonClear", "清除").onClick.AddListener(debugConsole.Clear);
        debugConsole.scrollRect = UGUIScroll(console, "ScrollLog", 800);
        GameObject detail = UGUIObject(console, "PanelDetail", 800, 400);
        detail.SetActive(false);
        debugConsole.panelDetail = (RectTransform)detail.transform;
        debugConsole.textDetail = UGUIText(detail, "TextDetail", "");
        UGUIButton(detail, "ButtonCloseDetail", "关闭").onClick.AddListener(() => detail.SetActive(false));
        GameObject cell = UGUIObject(prefabs, "LogCell", 800, 30);
        LogCell logCell = cell.AddComponent<LogCell>();
        logCell.button = cell.AddComponent<Button>();
        logCell.text = UGUIText(cell, "Text", "");
        debugConsole.template = cell;
        root.SetActive(true);
    }

    /// <summary>
    /// The NGUI console DebugPanel under the NGUI root, as its inspector wires it (isShowDebug on): its panel waits
    /// above the screen until its tween brings it down, and holds the log list, the command input, the send and
    /// page buttons, and the FPS and leak meters.
    /// </summary>
    static void BuildDebugPanel(GameObject uiRoot)
    {
        GameObject root = new GameObject("DebugPanel");
        root.SetActive(false);
        root.transform.parent = uiRoot.transform;
        DebugPanel debugPanel = root.AddComponent<DebugPanel>();
        debugPanel.isShowDebug = true;
        GameObject panel = new GameObject("Panel");
        panel.transform.parent = root.transform;
        Vector3 hidden = new Vector3(0f, UnityHost.ScreenHeight, 0f);
        panel.transform.localPosition = hidden;
        debugPanel.tweenPosPanel = panel.AddComponent<TweenPosition>();
        debugPanel.tweenPosPanel.from = hidden;
        debugPanel.tweenPosPanel.to = Vector3.zero;
        debugPanel.tweenPosPanel.duration = 0.3f;
        debugPanel.tweenPosPanel.enabled = false;
        UILabel log = NGUIObject(panel, "txtLog", "").GetComponent<UILabel>();
        log.height = 6 * log.fontSize;
        debugPanel.txtLog = log.gameObject.AddComponent<UITextList>();
        debugPanel.inputCmd = NGUIInput(panel, "inputCmd");
        debugPanel.btnSend = ExtraButton(panel, "btnSend", "发送");
        debugPanel.btnPre = ExtraButton(panel, "btnPre", "上翻");
        debugPanel.btnNext = ExtraButton(panel, "btnNext", "下翻");
        GameObject fps = NGUIObject(panel, "FPSLabel", "");
        fps.AddComponent<NGUIExtraFPSLabel>().labText = fps.GetComponent<UILabel>();
        GameObject leaks = NGUIObject(panel, "LeaksLabel", "");
        leaks.AddComponent<NGUIExtraDetectLeaksLabel>().labText = leaks.GetComponent<UILabel>();
        root.SetActive(true);
    }

    /// <summary>
    /// The prefabs the game loads by name (Resources.Load) for the runtime battle, PanelRuntime and
    /// PanelRuntimeControl, kept under an inactive holder as assets are.
    /// </summary>
    static void BuildResources()
    {
        GameObject holder = new GameObject("Resources");
        holder.SetActive(false);
        GameObject runtime = NGUIObject(holder, "PanelRuntime", null);
        PanelRuntime panelRuntime = runtime.AddComponent<PanelRuntime>();
        panelRuntime.labScene = NGUIObject(runtime, "labScene", "").GetComponent<UILabel>();
        panelRuntime.inputOur = NGUIInput(runtime, "inputOur");
        panelRuntime.inputEnemy = NGUIInput(runtime, "inputEnemy");
        panelRuntime.btnStart = ExtraButton(runtime, "btnStart", "开始战斗");
        panelRuntime.btnReplay = ExtraButton(runtime, "btnReplay", "回放战报");
        GameObject control = NGUIObject(holder, "PanelRuntimeControl", null);
        PanelRuntimeControl panelControl = control.AddComponent<PanelRuntimeControl>();
        panelControl.btnOurMP = ExtraButton(control, "btnOurMP", "我方回蓝");
        panelControl.btnEnemyMP = ExtraButton(control, "btnEnemyMP", "敌方回蓝");
        UnityHost.ResourceProvider = (path, type) =>
        {
            Transform prefab = holder ? holder.transform.Find(path) : null;
            return prefab != null && type.IsAssignableFrom(typeof(GameObject)) ? prefab.gameObject : null;
        };
    }

    /// <summary>
    /// The report validation panel PanelGenerateReport of the runtime debug scene, as its inspector wires it: the
    /// address, report file and count inputs, the test buttons, the parallel switch and the result label.
    /// </summary>
    static void BuildGenerateReport(GameObject uiRoot)
    {
        GameObject root = NGUIObject(uiRoot, "PanelGenerateReport", null);
        root.SetActive(false);
        PanelGenerateReport panel = root.AddComponent<PanelGenerateReport>();
        panel.inputIP = NGUIInput(root, "inputIP");
        panel.inputReportName = NGUIInput(root, "inputReportName");
        panel.inputCount = NGUIInput(root, "inputCount");
        panel.btnTest = ExtraButton(root, "btnTest", "验证");
        panel.btnTestNext = ExtraButton(root, "btnTestNext", "下一个");
        GameObject toggle = NGUIObject(root, "toggleSynic", "并发");
        panel.toggleSynic = toggle.AddComponent<UIToggle>();
        panel.labelError = NGUIObject(root, "labelError", "").GetComponent<UILabel>();
        root.SetActive(true);
    }

    static UIInput NGUIInput(GameObject parent, string name)
    {
        return NGUIObject(parent, name, null).AddComponent<NGUIExtraInput>();
    }

    // An NGUI object with a label showing text (none when text is null).
    static GameObject NGUIObject(GameObject parent, string name, string text)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        if (text != null)
            go.AddComponent<UILabel>().text = text;
        return go;
    }

    static NGUIExtraButton ExtraButton(GameObject parent, string name, string text)
    {
        GameObject go = NGUIObject(parent, name, text);
        NGUIExtraButton button = go.AddComponent<NGUIExtraButton>();
        button.labText = go.GetComponent<UILabel>();
        return button;
    }

    static GameObject UGUIObject(GameObject parent, string name, float width, float height)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
            go.transform.SetParent(parent.transform, false);
        go.AddComponent<RectTransform>().sizeDelta = new Vector2(width, height);
        return go;
    }

    static Text UGUIText(GameObject parent, string name, string text)
    {
        Text t = UGUIObject(parent, name, 400, 30).AddComponent<Text>();
        t.text = text;
        return t;
    }

    static Button UGUIButton(GameObject parent, string name, string text)
    {
        GameObject go = UGUIObject(parent, name, 120, 40);
        Button b = go.AddComponent<Button>();
        UGUIText(go, "Text", text);
        return b;
    }

    static ScrollRect UGUIScroll(GameObject parent, string name, float width)
    {
        ScrollRect scroll = UGUIObject(parent, name, width, 400).AddComponent<ScrollRect>();
        scroll.content = (RectTransform)UGUIObject(scroll.gameObject, "Content", width, 0).transform;
        return scroll;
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
        else if (cmd == "pause" || cmd == "resume")
        {
            UnityHost.Pause(cmd == "pause");
            UnityHost.Step();
        }
        else if (cmd == "key" && parts.Length == 2)
            Report(Key(parts[1]), "no key " + parts[1]);
        else if (cmd == "touch" && parts.Length == 2 && int.TryParse(parts[1], out int fingers) && fingers > 0)
            Touch(fingers);
        else if (cmd == "tap" && parts.Length == 3 && int.TryParse(parts[2], out n))
            Report(Tap(parts[1], n), "no visible element " + parts[1] + " number " + n);
        else if (cmd == "tap" && parts.Length >= 2)
        {
            string name = parts.Length == 3 ? parts[1] + " " + parts[2] : parts[1];
            Report(Tap(name), "no visible element " + name + " that takes a touch");
        }
        else if (cmd == "hold" && parts.Length >= 2)
            Report(Hold(parts[1], parts.Length == 3 && float.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) ? seconds : 1.5f),
                "no visible element " + parts[1] + " that takes a touch");
        else if (cmd == "drag" && parts.Length == 3)
        {
            string[] to = parts[2].Split(new char[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (to.Length == 2 && int.TryParse(to[0], out n))
                Report(Drag(parts[1], to[1], n), "no visible element " + parts[1] + " number " + n + " or " + to[1]);
            else
                Report(Drag(parts[1], parts[2]), "no visible element or scene object " + parts[1] + " and " + parts[2]);
        }
        else if (cmd == "type" && parts.Length >= 2)
            Report(Type(parts[1], parts.Length == 3 ? parts[2] : ""), "no visible input " + parts[1]);
        else if ((cmd == "push" || cmd == "server" || cmd == "sdk") && parts.Length >= 2)
            Report(StandIn(cmd, parts[1], parts.Length == 3 ? parts[2] : ""), "not done: " + line);
        else
            Console.WriteLine("? commands: tap <name> | hold <name> [<seconds>] | type <name> <text> | back | key <name>"
                + " | touch <fingers> | pause | resume | wait <seconds> | print | quit | drag <from> <to>"
                + " | push <servant> <operation> [<file>] | server refuse|drop|close|answer|publish|newrole ... | sdk logout|switch ...");
        return true;
    }

    /// <summary>
    /// The servers' and the platform SDK's own actions (push, server, sdk); the frame after it delivers them.
    /// </summary>
    public static bool StandIn(string cmd, string what, string rest)
    {
        bool done;
        string[] a = rest.Split(new char[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
        string values = a.Length == 2 ? ServerFile(a[1].Trim()) : "";
        if ((cmd == "push" || what == "answer") && (a.Length == 0 || values == null))
            return false;
        if (cmd == "push")
            done = IceManager.GameServer.Push(what, a[0], values);
        else if (cmd == "server" && what == "answer")
        {
            IceManager.GameServer.Answer(a[0], values);
            done = true;
        }
        else if (cmd == "server" && what == "refuse")
        {
            IceManager.GameServer.Refuse(rest);
            done = true;
        }
        else if (cmd == "server" && what == "drop")
            done = IceManager.GameServer.Drop();
        else if (cmd == "server" && what == "close")
            done = IceManager.GameServer.Push("game", "close", "string " + rest);
        else if (cmd == "server" && what == "newrole")
            done = NewRole();
        else if (cmd == "server" && what == "publish" && rest.Length > 0)
            done = Publish(new Uri(AppConfig.Instance.GetString("UpdateUrl")).LocalPath, rest);
        else if (cmd == "sdk" && what == "logout")
            done = MFSDKWrapper.Instance.UserLogout();
        else if (cmd == "sdk" && what == "switch" && rest.Length > 0)
            done = MFSDKWrapper.Instance.UserSwitchAccount(rest);
        else
            return false;
        UnityHost.Step();
        return done;
    }

    /// <summary>The text of the server's data file: a path, else a name in Persistent/pushes; null when there is none.</summary>
    static string ServerFile(string name)
    {
        string path = File.Exists(name) ? name : Path.Combine(UnityHost.PersistentDataPath, "pushes", name);
        return File.Exists(path) ? File.ReadAllText(path) : null;
    }

    /// <summary>
    /// The game server holds a new role for the account, one it has not named yet: the role's reply
    /// (getRoleViewList) answers the next load with an empty name, the value after its "# name" line.
    /// </summary>
    public static bool NewRole()
    {
        string file = Path.Combine(UnityHost.PersistentDataPath, "replies", "getRoleViewList.txt");
        List<string> lines = new List<string>(File.ReadAllLines(file));
        int name = lines.FindIndex(l => l.StartsWith("# name"));
        if (name < 0 || name + 1 >= lines.Count)
            return false;
        lines[name + 1] = "string";
        File.WriteAllLines(file, lines);
        return true;
    }

    /// <summary>
    /// The update server publishes assets of that version: its version.json names the version and a package
    /// (a zip that brings the version's version.json) with its size.
    /// </summary>
    public static bool Publish(string updateDir, string version)
    {
        string package = "assets_" + version + ".zip";
        string json = "{\"Version\": \"" + version + "\"}";
        using (FileStream fs = File.Create(Path.Combine(updateDir, package)))
        using (ZipArchive zip = new ZipArchive(fs, ZipArchiveMode.Create))
        using (StreamWriter w = new StreamWriter(zip.CreateEntry(AssetsUpdater.VERSION_FILE).Open()))
            w.Write(json);
        long size = new FileInfo(Path.Combine(updateDir, package)).Length;
        File.WriteAllText(Path.Combine(updateDir, AssetsUpdater.VERSION_FILE), "{\"Version\": \"" + version
            + "\", \"MinAppVersion\": \"" + VersionInfo.version + "\", \"Package\": \"" + package + "\", \"Size\": " + size + "}");
        return true;
    }

    static void Report(bool done, string error)
    {
        if (!done)
            Console.WriteLine("! " + error);
    }

    /// <summary>
    /// A finger down on the visible element of that name and up again (a CommonUI node, else one showing that text,
    /// else an NGUI object, else a uGUI button, else a scene object with a collider on the screen).
    /// </summary>
    public static bool Tap(string name)
    {
        // else one showing that text (the rows of a list share their elements' names), else one showing the image of
        // that name (its file name without the extension: the elements a form makes without a name, a chapter's stages)
        DisplayNode node = UIStage.Instance.FindNode(name)
            ?? UIStage.Instance.FindNode(c => c is UICompment u && u.DisplayText == name)
            ?? UIStage.Instance.FindNode(c => c is UICompment u && Path.GetFileNameWithoutExtension(u.Layout.Describe()) == name);
        if (node != null)
            return Touch(UIStage.Instance.ScreenPointOf(node));
        GameObject go = FindUIObject(name);
        if (go != null && UICamera.Tap(go))
        {
            UnityHost.Step();
            return true;
        }
        Button button = FindUGUI<Button>(name);
        if (button != null)
        {
            // the event system logs what a click's listeners throw, and goes on
            try
            {
                button.onClick.Invoke();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            UnityHost.Step();
            return true;
        }
        go = GameObject.Find(name);
        Camera camera = Camera.main;
        if (go == null || go.GetComponent<Collider>() == null || camera == null)
            return false;
        Vector3 p = camera.WorldToScreenPoint(go.transform.position);
        if (p.z <= 0 || p.x < 0 || p.y < 0 || p.x > UnityEngine.Screen.width || p.y > UnityEngine.Screen.height)
            return false;
        return Touch(new Vector2(p.x, p.y));
    }

    /// <summary>A finger kept that long on the visible CommonUI element of that name, then lifted: a long touch.</summary>
    public static bool Hold(string name, float seconds)
    {
        DisplayNode node = UIStage.Instance.FindNode(name);
        if (node == null)
            return false;
        UnityHost.TouchDown(0, UIStage.Instance.ScreenPointOf(node));
        UnityHost.RunSeconds(seconds);
        UnityHost.TouchUp(0);
        UnityHost.Step();
        return true;
    }

    static bool Touch(Vector2 point)
    {
        UnityHost.TouchDown(0, point);
        UnityHost.Step();
        UnityHost.TouchUp(0);
        UnityHost.Step();
        return true;
    }

    /// <summary>
    /// Types text into the visible input of that name (CommonUI, an NGUI UIInput, which takes the focus, or a uGUI
    /// InputField), as the keyboard does when it closes.
    /// </summary>
    public static bool Type(string name, string text)
    {
        UITextInput input = UIStage.Instance.FindNode(name) as UITextInput;
        GameObject go = FindUIObject(name);
        UIInput nguiInput = go == null ? null : go.GetComponent<UIInput>();
        InputField field = FindUGUI<InputField>(name);
        if (input != null)
            input.SetInputFinish(text);
        else if (nguiInput != null)
        {
            UICamera.selectedObject = go;
            nguiInput.value = text;
        }
        else if (field != null)
            field.text = text;
        else
            return false;
        UnityHost.Step();
        return true;
    }

    /// <summary>A finger down and up on the n-th (from 1) visible CommonUI node of that name, in the order print lists them.</summary>
    public static bool Tap(string name, int n)
    {
        DisplayNode node = UIStage.Instance.FindNode(name, n);
        return node != null && Touch(UIStage.Instance.ScreenPointOf(node));
    }

    /// <summary>
    /// A finger down on from, moved in ten frames to to and lifted there. Each is a visible CommonUI element or else
    /// an active scene object (a hero's model, a formation slot "planNN"), pressed where the main camera shows it.
    /// On an element the finger first rests for a long touch (which starts dragging an element that can be dragged).
    /// With n, from is the n-th (from 1) visible CommonUI element of that name, in the order print lists them.
    /// </summary>
    public static bool Drag(string from, string to, int n = 0)
    {
        Vector2 a, b;
        bool onElement, toElement;
        if (!PointOf(from, n, out a, out onElement) || !PointOf(to, 0, out b, out toElement))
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

    static bool PointOf(string name, int n, out Vector2 point, out bool onElement)
    {
        DisplayNode node = n > 0 ? UIStage.Instance.FindNode(name, n) : UIStage.Instance.FindNode(name);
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
            if (Path.GetFileNameWithoutExtension(go.name.Replace("(Clone)", "")) == name)
                return go;
        return null;
    }

    // The visible uGUI element of that kind under "GameDebug" named so, or showing that text (a button's label).
    static T FindUGUI<T>(string name) where T : Component
    {
        GameObject root = GameObject.Find("GameDebug");
        if (root == null)
            return null;
        foreach (T c in root.GetComponentsInChildren<T>())
        {
            Text label = c.GetComponentInChildren<Text>();
            if (c.name == name || (label != null && label.text == name))
                return c;
        }
        return null;
    }

    /// <summary>A key (a KeyCode name: BackQuote, UpArrow, F1 …) pressed and released.</summary>
    public static bool Key(string name)
    {
        KeyCode key;
        if (!Enum.TryParse(name, true, out key))
            return false;
        UnityHost.SetKey(key, true);
        UnityHost.Step();
        UnityHost.SetKey(key, false);
        UnityHost.Step();
        return true;
    }

    /// <summary>Fingers touching the screen together along its lower edge, and lifting.</summary>
    public static void Touch(int fingers)
    {
        for (int i = 0; i < fingers; i++)
            UnityHost.TouchDown(i, new Vector2(40f * (i + 1), 10f));
        UnityHost.Step();
        for (int i = 0; i < fingers; i++)
            UnityHost.TouchUp(i);
        UnityHost.Step();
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
        GameObject debug = GameObject.Find("GameDebug");
        if (debug != null)
            DumpObject(sb, debug.transform, 0);
        foreach (GUIText guiText in UnityEngine.Object.FindObjectsOfType<GUIText>())
            if (guiText.text.Length > 0)
                sb.Append("GUIText ").Append(guiText.name).Append(" \"").Append(guiText.text).Append("\"\n");
        foreach (string label in UnityHost.DrawGUI())
            sb.Append("GUI ").Append(label.Replace("\n", "\\n")).Append('\n');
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
    // value; a uGUI button its label's text); objects that hold only engine parts (the UI camera) are left out, and
    // so is what is moved off the screen.
    static void DumpObject(StringBuilder sb, Transform t, int depth)
    {
        if (!t.gameObject.activeInHierarchy || Mathf.Abs(t.localPosition.x) >= UnityHost.ScreenWidth || Mathf.Abs(t.localPosition.y) >= UnityHost.ScreenHeight)
            return;
        Text caption = null;
        if (t.GetComponent<Button>() != null)
            foreach (Transform c in t)
                if ((caption = c.GetComponent<Text>()) != null)
                    break;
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
            Text text = t.GetComponent<Text>();
            InputField field = t.GetComponent<InputField>();
            UIProgressBar bar = t.GetComponent<UIProgressBar>();
            if (caption != null)
                text = caption;
            UIInput nguiInput = t.GetComponent<UIInput>();
            string shown = label != null ? label.text : text != null ? text.text : field != null ? field.text
                : nguiInput != null ? nguiInput.value : null;
            if (!string.IsNullOrEmpty(shown))
                sb.Append(" \"").Append(shown.Replace("\n", "\\n")).Append('"');
            if (bar != null)
                sb.Append(string.Format(CultureInfo.InvariantCulture, " {0:0.00}", bar.value));
            UIToggle toggle = t.GetComponent<UIToggle>();
            if (toggle != null)
                sb.Append(toggle.value ? " [x]" : " [ ]");
            sb.Append('\n');
        }
        foreach (Transform c in t)
            if (caption == null || c != caption.transform)
                DumpObject(sb, c, kind != null ? depth + 1 : depth);
    }
}
