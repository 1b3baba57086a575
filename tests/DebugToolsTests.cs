// The debug tools in the scene: the debug menu on "GameDebug", the Lua console DebugConsole with its log rows, the NGUI
// console DebugPanel and the meters; the runtime debug scene with its runtime battle, the replay of the battle's
// report and the report validation panel.
using System.IO;
using System.Linq;
using ReportServer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[Collection("Engine")]
public class DebugToolsTests
{
    static LogCell[] Rows()
    {
        return GameObject.Find("GameDebug").GetComponentsInChildren<LogCell>();
    }

    static void Exec(Play p, string lua)
    {
        Assert.True(Program.Type("InputLua", lua), "the console's input is shown");
        p.Tap("执行");
    }

    // 打开控制台 shows the console; "=expr" logs its value as a row, a Lua error is logged as a red row and the
    // game goes on; a row opens its detail with the trace; a statement runs in the game's Lua.
    [Fact]
    public void LuaConsoleRunsLuaAndLogsValuesAndErrors()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            p.Tap("ButtonDebug").Tap("打开控制台");
            Exec(p, "=1+2");
            Assert.Equal("3", Rows().Last().message);

            Exec(p, "=nil+1");
            LogCell error = Rows().Last();
            Assert.Contains("attempt to perform arithmetic on a nil value", error.message);
            Assert.Equal(Color.red, error.text.color);
            p.Tap(error.text.text);
            Text detail = GameObject.Find("GameDebug").GetComponentsInChildren<Text>().First(t => t.name == "TextDetail");
            Assert.Contains("ExecLua", detail.text);

            Exec(p, "debugValue = 6 * 7");
            Exec(p, "=debugValue");
            Assert.Equal("42", Rows().Last().message);
            Assert.Equal("StateMainMenu", Play.State());
        }
    }

    static bool Checked(string item)
    {
        DebugMenuItem menuItem = GameObject.Find("GameDebug").GetComponentsInChildren<DebugMenuItem>().Single(i => i.text.text == item);
        return menuItem.imageCheck.gameObject.activeInHierarchy;
    }

    // The menu's switches: the FPS meter on "Systems" with its label, the game's log (Debuger, through BattleMgr)
    // and the battle log; each item's tick follows its state.
    [Fact]
    public void DebugMenuSwitchesFpsLogAndBattleLog()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            p.Tap("ButtonDebug");
            GameObject systems = GameObject.Find("Systems");
            Assert.False(Checked("显示FPS"));
            p.Tap("显示FPS");
            Assert.True(systems.GetComponent<FPS>().enabled);
            Assert.True(Checked("显示FPS"));
            UnityHost.RunSeconds(1f);
            Assert.Equal("FPS:30", systems.GetComponent<GUIText>().text);
            Assert.Contains("FPS \"FPS:30  \"", UnityHost.DrawGUI());
            p.Tap("显示FPS");
            Assert.False(systems.GetComponent<FPS>().enabled);

            bool log = Debuger.EnableLog;
            p.Tap("开启Log");
            Assert.Equal(!log, Debuger.EnableLog);
            Assert.Equal(!log, Checked("开启Log"));
            p.Tap("开启Battle Log");
            Assert.True(Util.BattleMgr.isShowLog);
            Assert.True(Checked("开启Battle Log"));
        }
    }

    // 断开连接 closes the connection; the next request the player makes (the stamina purchase's view) reconnects,
    // loads the session again and is answered.
    [Fact]
    public void DisconnectThenTheNextRequestReconnects()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            p.Tap("ButtonDebug").Tap("断开连接");
            Assert.Equal(GameSession.State.Disconnected, GameSession.Instance.state);
            p.Tap("btn_tianjiatili");
            p.Expect(() => GameSession.Instance.state == GameSession.State.Loaded, 300, "reconnected");
            p.Expect(() => MFUI.UIStage.Instance.FindNode("btn_queding") != null, 100, "the request answered");
        }
    }

    // 开篇剧情: the opening story battle of StartSceneConfig's row, whose duels openCeremony answered while the session
    // loaded (none), is fought in StateStoryPVEBattle (关羽 and 张飞 against two 黄巾兵); when it is won the story of
    // its EndTips is typed out (StoryTipUI) and the game returns to the main city.
    [Fact]
    public void OpeningStoryBattleFightsTellsItsStoryAndReturnsToTheCity()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            Assert.Equal("桃园起兵", GameDataManager.Instance.storySceneConfig.StageName);
            Assert.Empty(GameDataManager.Instance.storyReports);
            p.Tap("ButtonDebug").Tap("开篇剧情");
            StoryPvEBattle battle = Util.BattleMgr.clientBattle as StoryPvEBattle;
            Assert.NotNull(battle);
            p.Expect(() => Play.State() == "StateStoryPVEBattle", 600, "story battle");
            Assert.Equal(new[] { 1001, 1002 }, battle.OurUnitDimicList.Select(d => d.templateID).OrderBy(id => id));
            Assert.Equal(new[] { 2001, 2001 }, battle.EnermyUnitDimicList.Select(d => d.templateID));
            p.Expect(() => Program.Screen().Contains("UETextBox \"黄巾既退"), 900, "the story told");
            Assert.All(battle.EnermyUnitDimicList, d => Assert.True(d.isRealDead));
            p.Expect(() => Play.State() == "StateMainMenu", 600, "back in the city");
            Assert.Null(GameDataManager.Instance.storyReports);
            Assert.True(Util.NGUIExtraMan.isEnable);
        }
    }

    static string ShownLog()
    {
        return GameObject.Find("txtLog").GetComponent<UILabel>().text;
    }

    // BackQuote brings the console down (not while a field has the focus), three fingers put it away; log lines
    // are numbered and coloured by kind; sent commands come back with Up and Down while the field has the focus.
    [Fact]
    public void NguiConsoleTogglesShowsColouredLogsAndRecallsCommands()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            Transform panel = GameObject.Find("DebugPanel").transform.Find("Panel");
            Assert.True(Program.Key("BackQuote"));
            UnityHost.RunSeconds(0.5f);
            Assert.Equal(Vector3.zero, panel.localPosition);
            Assert.NotNull(GameObject.Find("txtLog"));

            Debug.LogWarning("low on gold");
            Debug.LogError("no such hero");
            string shown = ShownLog();
            Assert.Matches(@"\[00ff00\]\d+ - \[-\]\[ffff00\]low on gold", shown);
            Assert.Matches(@"\[00ff00\]\d+ - \[-\]\[ff0000\]no such hero", shown);

            UIInput input = GameObject.Find("inputCmd").GetComponent<UIInput>();
            foreach (string cmd in new[] { "first", "second", "second" })
            {
                Program.Type("inputCmd", cmd);
                p.Tap("btnSend");
            }
            Assert.EndsWith("[ffffff]second[-]", ShownLog());
            Assert.Equal("", input.value);
            p.Tap("inputCmd");
            Program.Key("UpArrow");
            Assert.Equal("second", input.value);
            Program.Key("UpArrow");
            Assert.Equal("first", input.value);
            Program.Key("UpArrow");
            Assert.Equal("first", input.value);
            Program.Key("DownArrow");
            Assert.Equal("second", input.value);

            Program.Key("BackQuote");
            UnityHost.RunSeconds(0.5f);
            Assert.Equal(Vector3.zero, panel.localPosition);
            Program.Touch(3);
            UnityHost.RunSeconds(0.5f);
            Assert.Equal(new Vector3(0f, UnityHost.ScreenHeight, 0f), panel.localPosition);
            Assert.DoesNotContain("txtLog", Program.Screen());
        }
    }

    // The meters: the FPS label and the counter show the frame rate of the fixed frame time; the leak label counts
    // the live objects by kind, most first.
    [Fact]
    public void MetersShowFrameRateAndObjectCounts()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            p.Tap("ButtonDebug");
            Program.Key("BackQuote");
            UnityHost.RunSeconds(1.5f);
            Assert.StartsWith("Fps:30.0\nSys Mem: ", GameObject.Find("FPSLabel").GetComponent<UILabel>().text);
            Assert.Contains(UnityHost.DrawGUI(), l => l.StartsWith("FpsCounter \"FPS : 3"));
            string[] counts = GameObject.Find("LeaksLabel").GetComponent<UILabel>().text.TrimEnd('\n').Split('\n');
            Assert.Contains(counts, c => c.StartsWith("UnityEngine.GameObject: "));
            Assert.Contains(counts, c => c.StartsWith("UILabel: "));
            int[] numbers = counts.Select(c => int.Parse(c.Substring(c.LastIndexOf(' ') + 1))).ToArray();
            Assert.Equal(numbers.OrderByDescending(n => n), numbers);
        }
    }

    static string Label(string name)
    {
        return GameObject.Find(name).GetComponent<UILabel>().text;
    }

    // The runtime debug scene (BattleMgr.isAuto): PanelRuntime names the editor's scene; both sides typed in fight
    // there (RunTimeBattle, its control panel in place of PanelRuntime) until one side is gone, and the battle's
    // reports are saved; the replay plays the validation report back in StateBattleReplay and returns to the panel;
    // PanelGenerateReport posts the saved report to the validation server three times and shows its answer and the
    // timing.
    [Fact]
    public void RuntimeSceneFightsReplaysAndValidatesItsReport()
    {
        using (Play p = new Play())
        using (ReportHttpServer server = new ReportHttpServer(0))
        {
            string cwd = Directory.GetCurrentDirectory();
            try
            {
                p.Login = Program.Install(p.Root);
                Directory.SetCurrentDirectory(UnityHost.PersistentDataPath);
                Program.BuildScene("StateLoading", true);
                p.Expect(() => Play.State() == "StateLogin" && LoginSession.Instance.ServerList != null, 900, "login form signed in");
                Assert.Equal("1 黄巾之乱", Label("labScene"));

                Program.Type("inputOur", "1001,1001");
                Program.Type("inputEnemy", "2001");
                p.Tap("btnStart");
                RunTimeBattle battle = Util.BattleMgr.clientRunTime;
                Assert.NotNull(battle);
                p.Expect(() => GameObject.Find("PanelRuntimeControl") != null, 300, "battle loaded");
                Assert.Null(GameObject.Find("PanelRuntime"));
                Assert.Equal(2, battle.OurUnitDimicList.Count);
                Assert.Equal(1001, battle.OurUnitDimicList[0].XUnit.Info.TemplateID);
                p.Expect(() => Util.BattleMgr.clientRunTime == null && GameObject.Find("labScene") != null && Label("labScene") != "", 1200, "battle over");
                Assert.True(battle.EnermyUnitDimicList[0].isRealDead);
                Assert.True(RuntimeBgMap.Instance.IsValidate && RuntimeBgMap.Instance.Visible);
                Assert.True(File.Exists(PanelRuntime.ValidateReportFile));

                p.Tap("btnReplay");
                Assert.NotNull(Util.BattleMgr.battleRuntimeReplay);
                p.Expect(() => Play.State() == "StateBattleReplay", 300, "replay shown");
                p.Expect(() => Util.BattleMgr.battleRuntimeReplay == null && GameObject.Find("labScene") != null && Label("labScene") != "", 1200, "replay over");

                Program.Type("inputIP", server.BaseUrl + "validate");
                Program.Type("inputReportName", "Report_Validate.zip");
                Program.Type("inputCount", "3");
                p.Tap("btnTest");
                p.Expect(() => Label("labelError").Contains("执行结果"), 300, "validated");
                string[] lines = Label("labelError").Split('\n');
                Assert.StartsWith("战报大小:", lines[0]);
                Assert.Equal("执行结果:True,1 stage(s), " + lines[1].Split(' ')[2] + " events, won", lines[1]);
                Assert.StartsWith("总时间:", lines[2]);

                p.Tap("toggleSynic");
                Program.Type("inputReportName", "Report_Replay.zip");
                p.Tap("btnTest");
                p.Expect(() => Label("labelError").Contains("执行结果"), 300, "answered");
                Assert.Contains("执行结果:False,stage records do not end at the stream's end", Label("labelError"));
            }
            finally
            {
                Directory.SetCurrentDirectory(cwd);
            }
        }
    }

    // Past 200 rows the Lua console drops the oldest 100: their rows leave the scene and the rest stack from the top
    // again, each row under the one before.
    [Fact]
    public void LuaConsoleDropsItsOldestRowsPastTwoHundred()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            p.Tap("ButtonDebug").Tap("打开控制台");
            for (int i = 0; i < 250; i++)
                Debug.Log("row " + i);
            UnityHost.RunSeconds(0.1f);
            LogCell[] rows = Rows();
            Assert.InRange(rows.Length, 1, 201);
            float height = GameObject.Find("GameDebug").GetComponentInChildren<DebugConsole>().templateSize.y;
            Assert.Equal(rows.Select((row, i) => -i * height), rows.Select(row => row.GetComponent<RectTransform>().anchoredPosition.y));
        }
    }
}
