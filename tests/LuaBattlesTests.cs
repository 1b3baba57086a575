// Lua-started battles: the screens that start them are Lua screens the first commit does not hold, so each test
// types into the debug console the Lua such a screen would run, calling only the bound C# (the sessions, BattleMgr's
// *Init, the battle classes); the battle plays in its state and ends in its result. The server's answers are the
// facets' reply files (their movies are battles recorded by the game's own recorder).
using System;
using System.Linq;
using MFUI;
using Xunit;

[Collection("Engine")]
public class LuaBattlesTests
{
    // The role's default formation (fm0: 关羽, 张飞) and its lineup, as the screens take them.
    const string Me = "f = GameDataManager.Instance.formationData:GetDefaultFormation(); me = FormationDetail.GenerateMyDetailInfo(f); ";
    // Out of the battle (in its result's callback) and back to the city, the screen the console started it from.
    const string Exit = "Util.BattleMgr:BattleExit(); ";
    const string Nav = "ScreenViewMgr.Instance:NavTo('StateMainMenu'); ";
    const string Back = Exit + Nav;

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

    static void ExpectShown(Play p, string text, int frames)
    {
        p.Expect(() => Program.Screen().Contains(text), frames, "shown: " + text);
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

    // Local arena battle (80): the opponent's lineup from arenaRank:beginChallenge, BattleMgr.PVPInit fights it as
    // BattleArena in StatePVPBattle, its result goes to arenaRank:endChallenge, whose text the screen shows.
    [Fact]
    public void ArenaBattleFightsTheOpponentsLineupAndEndsTheChallenge()
    {
        using (Play p = ToConsole(new Play()))
        {
            Lua(p, Me + "PvPSession.beginChallenge(f.id, 'role9', '孙仲谋', 'head_sunquan', 5, 1, 16, function(enemy) "
                + "Util.BattleMgr:PVPInit(me, enemy, function(remain, win, movie) " + Exit
                + "PvPSession.endChallenge(enemy.roleID, win, remain, function(info) " + Nav + "Tip.Toast(info) end) end) end)");
            p.Expect(() => Play.State() == "StatePVPBattle", 300, "the arena battle plays");
            BattleArena battle = Assert.IsType<BattleArena>(Util.BattleMgr.clientBattle);
            Assert.Equal(new[] { 1004, 1005 }, battle.EnermyUnitDimicList.Select(u => u.templateID).OrderBy(id => id));
            ExpectResult(p, "挑战成功，竞技场排名升至第2名", 1500);
        }
    }

    // Revenge (81): the server's revenge fight (arenaRank:revenge) replays; the local one takes the lineup from
    // arenaRank:beginRevenge, fights it in StatePVPBattle and ends with arenaRank:endRevenge.
    [Fact]
    public void RevengeReplaysTheServersFightOrFightsItLocally()
    {
        using (Play p = ToConsole(new Play()))
        {
            Lua(p, Me + "DataManager.pvp = {pvpType = 1}; PvPSession.revenge('role9', f.id, function(heroes, orig, remain, win, args) "
                + Back + "Tip.Toast(win and '复仇成功' or '复仇失败') end)");
            p.Expect(() => Play.State() == "StateBattleReplay", 300, "the revenge's replay plays");
            ExpectResult(p, "复仇成功", 1500);

            Lua(p, Me + "PvPSession.beginRevenge(f.id, 'role9', '孙仲谋', 'head_sunquan', 5, 1, 16, function(enemy) "
                + "Util.BattleMgr:PVPInit(me, enemy, function(remain, win, movie) " + Exit
                + "PvPSession.endRevenge(enemy.roleID, win, remain, function(info) " + Nav + "Tip.Toast(info) end) end) end)");
            p.Expect(() => Play.State() == "StatePVPBattle", 300, "the revenge battle plays");
            ExpectResult(p, "复仇成功，孙仲谋的排名下降", 1500);
        }
    }

    // A lineup without heroes is refused with a note and enters no battle; the next lineup is fought.
    [Fact]
    public void AnEmptyLineupIsRefusedAndTheNextOneFought()
    {
        using (Play p = ToConsole(new Play()))
        {
            Lua(p, Me + "Util.BattleMgr:PVPInit(me, FormationDetail(), nil)");
            ExpectShown(p, "阵容中没有武将", 10);
            Assert.Null(Util.BattleMgr.clientBattle);
            Lua(p, "Util.BattleMgr:PVPInit(me, me, nil)");
            p.Expect(() => Play.State() == "StatePVPBattle", 300, "the next battle plays");
        }
    }

    // Tournament (82): the server's bout (tournament:fightWith) replays with both lineups; a bout fought here takes
    // them from tournament:beginFightWith, fights in StatePVPBattle and ends with tournament:endFightWith; a knockout
    // bout's movie (tournament:getKnockOutMovie, CrossBattleSessionExt) replays.
    [Fact]
    public void TournamentBoutsReplayOrAreFoughtHere()
    {
        using (Play p = ToConsole(new Play()))
        {
            Lua(p, "PvPSession.Tournament('role7', '曹孟德', 'head_caocao', 8, 1, 20, function(heroes, orig, remain, win, args) "
                + Back + "Tip.Toast((win and '胜' or '负') .. ' 对手' .. args[1].roleName) end)");
            p.Expect(() => Play.State() == "StateBattleReplay", 300, "the bout's replay plays");
            ExpectResult(p, "负 对手曹孟德", 2000);

            Lua(p, "PvPSession.beginTournament('role7', '曹孟德', 'head_caocao', 8, 1, 20, function(my, opp) "
                + "Util.BattleMgr:PVPInit(my, opp, function(remain, win, movie) " + Exit
                + "PvPSession.endTournament(opp.roleID, win, remain, function(info) " + Nav + "Tip.Toast(info) end, my.roleFightVal) end, '比武大会') end)");
            p.Expect(() => Play.State() == "StatePVPBattle", 300, "the bout plays");
            Assert.Equal(3, Util.BattleMgr.clientBattle.EnermyUnitDimicList.Count);
            ExpectResult(p, "比武结束，积分已记录", 2000);

            Lua(p, "DataManager.pvp = {pvpType = 1}; CrossBattleSessionExt.getKnockOutMovie(1, 0, false, true, function(heroes, orig, remain, win) "
                + Back + "Tip.Toast(win and '晋级' or '淘汰') end)");
            p.Expect(() => Play.State() == "StateBattleReplay", 300, "the knockout's replay plays");
            p.Expect(() => UIStage.Instance.FindNode("btn_tuichu") != null, 2000, "the report's end dialog");
            p.Tap("btn_tuichu");
            ExpectResult(p, "淘汰", 100);
        }
    }

    // Monthly ladder (83): the opponent from ladder:beginFight is fought as MonthPvPBattle in StatePVPBattle; the
    // server's own fight (ladder:autoFight) replays and its view gives the ladder's score, the rank its name.
    [Fact]
    public void LadderFightsTheOpponentOrReplaysTheServersFight()
    {
        using (Play p = ToConsole(new Play()))
        {
            Lua(p, Me + "MonthBattleSession.beginFight(f.id, function(opp) Util.BattleMgr:MonthBattlePvPInit(me, opp, function(remain, win, movie) "
                + Back + "Tip.Toast((win == 1 and '胜利' or '失败') .. ' 对手' .. opp.roleName) end) end, function(reason) Tip.Toast(reason) end)");
            p.Expect(() => Play.State() == "StatePVPBattle", 300, "the ladder battle plays");
            Assert.True(Util.BattleMgr.isMonthPVP);
            ExpectResult(p, "胜利 对手袁本初", 1500);

            Lua(p, Me + "MonthBattleSession.beginFightFromServer(f.id, true, function(heroes, orig, remain, win, args) "
                + Back + "Tip.Toast(GameDataManager.Instance.roleData:getRankName() .. ' 积分' .. args[0].ladderScore) end, function(reason) Tip.Toast(reason) end)");
            p.Expect(() => Play.State() == "StateBattleReplay", 300, "the ladder's replay plays");
            ExpectResult(p, "伍长 积分1250", 1500);
        }
    }
}
