// Lua-started battles: the screens that start them are Lua screens the first commit does not hold, so each test
// types into the debug console the Lua such a screen would run, calling only the bound C# (the sessions, BattleMgr's
// *Init, the battle classes); the battle plays in its state and ends in its result. The server's answers are the
// facets' reply files (their movies are battles recorded by the game's own recorder).
using System;
using Xunit;

[Collection("Engine")]
public class LuaBattlesTests
{
    // The role's default formation (fm0: 关羽, 张飞) and its lineup, as the screens take them.
    const string Me = "f = GameDataManager.Instance.formationData:GetDefaultFormation(); me = FormationDetail.GenerateMyDetailInfo(f); ";
    // Out of the battle and back to the city, the screen the console started it from.
    const string Back = "Util.BattleMgr:BattleExit(); ScreenViewMgr.Instance:NavTo('StateMainMenu'); ";

    static Play ToConsole(Play p)
    {
        p.ToCity();
        return p.Tap("ButtonDebug").Tap("打开控制台");
    }

    static void Lua(Play p, string lua)
    {
        Assert.True(Program.Type("InputLua", lua), "the console's input is shown");
        p.Tap("执行");
    }

    // The battle over, the city again with the result shown.
    static void ExpectResult(Play p, string text, int frames)
    {
        p.Expect(() => Play.State() == "StateMainMenu" && ScreenViewMgr.Instance.currentView.isRunning
            && Program.Screen().Contains(text), frames, "back in the city showing: " + text);
    }

    // Arena (79): the server fights the challenge (arenaRank:challenge) and the client replays its movie in
    // StateBattleReplay; the screen shows the new rank. With DataManager.pvp.pvpType 2 (the cross-server tab) the
    // same call asks crossFight, whose answer holds the cross-server rank.
    [Fact]
    public void ArenaChallengeReplaysTheServersFightAndCrossFightItsOwn()
    {
        using (Play p = ToConsole(new Play()))
        {
            string challenge = "PvPSession.challenge('role9', GameDataManager.Instance.formationData:GetDefaultFormation().id, function(heroes, orig, remain, win, args) "
                + Back + "Tip.Toast((win and '胜利' or '失败') .. ' 排名第' .. args[0].result.maxRank .. '名') end)";
            Lua(p, "DataManager.pvp = {pvpType = 1}; " + challenge);
            p.Expect(() => Play.State() == "StateBattleReplay", 300, "the replay plays");
            Assert.True(Util.BattleMgr.isBattleReportReplay);
            ExpectResult(p, "胜利 排名第2名", 1500);

            Lua(p, "DataManager.pvp.pvpType = 2; " + challenge);
            p.Expect(() => Play.State() == "StateBattleReplay", 300, "the cross-server replay plays");
            ExpectResult(p, "胜利 排名第15名", 1500);
        }
    }
}
