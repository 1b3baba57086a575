// The debug tools in the scene: the debug menu on "GameDebug", the Lua console DebugConsole with its log rows.
using System.Linq;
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
            p.ToLogin();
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
            Assert.Equal("StateLogin", Play.State());
        }
    }
}
