// Lua-started battles: the screens that start them are Lua screens the first commit does not hold, so each test
// types into the debug console the Lua such a screen would run, calling only the bound C# (the sessions, BattleMgr's
// *Init, the battle classes); the battle plays in its state and ends in its result. The server's answers are the
// facets' reply files (their movies are battles recorded by the game's own recorder).
using System.Linq;
using CommonUI.Editor.UI;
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

    // Retreat, as the battle HUD's portrait button does (UnityBaseBattle.OnBtnRetreatClicked), once the battle lets
    // the player act; the pause dialog's 退出战斗 leaves.
    static void Retreat(Play p)
    {
        p.Expect(() => Util.BattleMgr.clientBattle != null && Util.BattleMgr.clientBattle.isCanControlUI, 300, "the battle begun");
        Lua(p, "Util.BattleMgr.clientBattle:OnBtnRetreatClicked(nil)");
        p.Tap("btn_tui");
    }

    // The game's log as the console shows it, one row a line.
    static bool Logged(string text)
    {
        return UnityEngine.GameObject.Find("GameDebug").GetComponentsInChildren<LogCell>().Any(row => row.message.Contains(text));
    }

    // The note the game shows (Tip.Toast).
    static string Toast()
    {
        UELabel label = UIStage.Instance.FindNode("lbl_tishiwenzi") as UELabel;
        return label == null ? null : label.Text;
    }

    static void ExpectShown(Play p, string text, int frames)
    {
        p.Expect(() => Toast() == text, frames, "shown: " + text);
    }

    // Out of a battle left on its screen (where the screen it goes to is a Lua one) and back to the city.
    static void Leave(Play p)
    {
        Lua(p, Exit);
        Lua(p, Nav);
        p.Expect(() => Play.State() == "StateMainMenu" && ScreenViewMgr.Instance.currentView.isRunning, 100, "back in the city");
        Assert.Null(Util.BattleMgr.clientBattle);
    }

    // The battle over, the city again with the result shown.
    static void ExpectResult(Play p, string text, int frames)
    {
        p.Expect(() => Play.State() == "StateMainMenu" && ScreenViewMgr.Instance.currentView.isRunning
            && Toast() == text, frames, "back in the city showing: " + text);
    }

    // Arena (79): the server fights the challenge (arenaRank:challenge) and the client replays its movie in
    // StateBattleReplay; the screen shows the new rank. With DataManager.pvp.pvpType 2 (the cross-server tab)
    // challengeForPVP asks crossFight, whose answer holds the cross-server rank.
    [Fact]
    public void ArenaChallengeReplaysTheServersFightAndCrossFightItsOwn()
    {
        using (Play p = ToConsole(new Play()))
        {
            const string Result = "function(heroes, orig, remain, win, args) " + Back
                + "Tip.Toast((win and '胜利' or '失败') .. ' 排名第' .. args[0].result.maxRank .. '名') end";
            Lua(p, "DataManager.pvp = {pvpType = 1}; PvPSession.challenge('role9', GameDataManager.Instance.formationData:GetDefaultFormation().id, " + Result + ")");
            p.Expect(() => Play.State() == "StateBattleReplay", 300, "the replay plays");
            Assert.True(Util.BattleMgr.isBattleReportReplay);
            ExpectResult(p, "胜利 排名第2名", 1500);

            Lua(p, "DataManager.pvp.pvpType = 2; PvPSession.challengeForPVP('role9', '', false, " + Result + ")");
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
            Leave(p);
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

    // Battle report replay (86): a report by its id (arenaRank:getFightMovie) opens BattleReplayDialog with both
    // sides; 查看战斗 plays it in StateBattleReplay, at its end 再看一次 plays it again and 退出 leaves. No id: a note.
    [Fact]
    public void ReportReplayShowsBothSidesPlaysAgainAndLeaves()
    {
        using (Play p = ToConsole(new Play()))
        {
            Lua(p, "Util.BattleMgr:BattleReportReplayInit(nil, true, nil)");
            ExpectShown(p, "战报不存在或正在播放其他战斗", 10);

            Lua(p, "DataManager.pvp = {pvpType = 1}; Util.BattleMgr:BattleReportReplayInit('amv1', true, function(heroes, orig, remain, win) "
                + Back + "Tip.Toast(win and '战报：胜利' or '战报：失败') end)");
            p.Expect(() => UIStage.Instance.FindNode("btn_chakan") != null, 300, "the report's dialog");
            string dialog = Program.Screen();
            Assert.Contains("\"刘玄德\"", dialog);
            Assert.Contains("\"孙仲谋\"", dialog);
            p.Tap("btn_chakan");
            p.Expect(() => Play.State() == "StateBattleReplay", 300, "the report plays");
            p.Expect(() => UIStage.Instance.FindNode("btn_zaikan") != null, 1500, "the report's end");
            p.Tap("btn_zaikan");
            p.Expect(() => UIStage.Instance.FindNode("btn_zaikan") == null, 10, "played again");
            p.Expect(() => UIStage.Instance.FindNode("btn_tuichu") != null, 1500, "the report's end again");
            Assert.Equal("StateBattleReplay", Play.State());
            p.Tap("btn_tuichu");
            ExpectResult(p, "战报：胜利", 100);
        }
    }

    // Chat sparring (88): the lineup of the role met in chat (chat:beginChallenge) is fought as ChatQiecuoBattle in
    // StatePVPBattle; chat:endChallenge answers the sparring's record id.
    [Fact]
    public void ChatSparringFightsTheRoleAndEndsWithItsRecord()
    {
        using (Play p = ToConsole(new Play()))
        {
            Lua(p, Me + "GameDataManager.Instance.isFactionBattle = false; ChatSession.beginChallenge(f.id, 'role17', '马寿成', 'head_mateng', 2, 1, 13, function(opp) "
                + "Util.BattleMgr:ChatQiecuoInit(me, opp, function(remain, win, movie) " + Exit
                + "ChatSession.endChallenge(opp.roleID, win, remain, function(id) " + Nav + "Tip.Toast('切磋结束 战报' .. id) end) end) end)");
            p.Expect(() => Play.State() == "StatePVPBattle", 300, "the sparring plays");
            Assert.Equal("切磋", Util.BattleMgr.clientBattle.GetStageName());
            ExpectResult(p, "切磋结束 战报qc1", 1500);
        }
    }

    // Guild war (92): the rival's lineup (faction:getRivalFormation) is fought as a guild battle; a guild war's
    // report (faction:lookFactionBattleMovieView) replays and ends in the report's dialog.
    [Fact]
    public void GuildWarFightsTheRivalAndReplaysItsReport()
    {
        using (Play p = ToConsole(new Play()))
        {
            Lua(p, Me + "FactionSession.GetRivalFormation('role15', function(opp) GameDataManager.Instance.isFactionBattle = true; "
                + "Util.BattleMgr:ChatQiecuoInit(me, opp, function(remain, win, movie) GameDataManager.Instance.isFactionBattle = false; "
                + Back + "Tip.Toast((win == 1 and '帮派战胜利 ' or '帮派战失败 ') .. opp.roleName) end) end)");
            p.Expect(() => Play.State() == "StatePVPBattle", 300, "the guild battle plays");
            Assert.Equal("帮派战", Util.BattleMgr.clientBattle.GetStageName());
            ExpectResult(p, "帮派战胜利 刘景升", 1500);

            Lua(p, "DataManager.pvp = {pvpType = 1}; FactionSession.getBattleMovie(1, 0, true, true, function(heroes, orig, remain, win) "
                + Back + "Tip.Toast(win and '帮派战战报：胜利' or '帮派战战报：失败') end)");
            p.Expect(() => Play.State() == "StateBattleReplay", 300, "the report plays");
            p.Expect(() => UIStage.Instance.FindNode("btn_tuichu") != null, 1500, "the report's end");
            p.Tap("btn_tuichu");
            ExpectResult(p, "帮派战战报：胜利", 100);
        }
    }

    // Pillage (85): the holder's lineup (looked up as a rival's, faction:getRivalFormation) is fought as
    // PillagePvPBattle in StatePVPBattle.
    [Fact]
    public void PillageFightsTheHoldersLineup()
    {
        using (Play p = ToConsole(new Play()))
        {
            Lua(p, Me + "FactionSession.GetRivalFormation('role15', function(opp) Util.BattleMgr:PillagePvPInit(me, opp, function(remain, win) "
                + Back + "Tip.Toast(remain > 0 and '洗劫成功' or '洗劫失败') end) end)");
            p.Expect(() => Play.State() == "StatePVPBattle", 300, "the pillage plays");
            Assert.True(Util.BattleMgr.isPillagePvPBattle);
            Assert.Equal("洗劫", Util.BattleMgr.clientBattle.GetStageName());
            ExpectResult(p, "洗劫成功", 1500);
        }
    }

    // Tower (69): the server fights a floor (copy:autoChallengeTa) and the client replays it; a floor fought here
    // takes the guard's lineup from copy:beginChallengeTa, fights it with BattleMgr.BattlePVPCommonInit and ends
    // with copy:endChallengeTa.
    [Fact]
    public void TowerFloorReplaysTheServersFightOrIsFoughtHere()
    {
        using (Play p = ToConsole(new Play()))
        {
            Lua(p, "PvESession.AutoChallengeTa(1, function(heroes, orig, remain, win, args) "
                + Back + "Tip.Toast((win and '过关 守将' or '失败 守将') .. args[0].rivalName) end)");
            p.Expect(() => Play.State() == "StateBattleReplay", 300, "the floor's replay plays");
            ExpectResult(p, "过关 守将吕奉先", 1500);

            Lua(p, Me + "PvESession.BeginChallengeTa(1, function(opp) Util.BattleMgr:BattlePVPCommonInit(me, opp, function(remain, win, movie) " + Exit
                + "PvESession.EndChallengeTa(win, function(flag, movieId) " + Nav + "Tip.Toast((flag == 0 and '通过第1层 ' or '未通过 ') .. movieId) end) end, "
                + "'千层塔 第1层', 1100001, true, false, false, false, false, false, nil) end)");
            p.Expect(() => Play.State() == "StatePVPBattle", 300, "the floor plays");
            Assert.Equal("千层塔 第1层", Util.BattleMgr.clientBattle.GetStageName());
            ExpectResult(p, "通过第1层 tmv1", 1500);
        }
    }

    // World boss and common battle (78): BattlePVPCommonInit with a boss unit (the one-unit overload, passed on as an
    // array and a list) fights it as BattlePVPCommon in StatePVPBattle; with a table of monsters it fights them all.
    [Fact]
    public void WorldBossAndMonstersAreFoughtAsCommonBattles()
    {
        using (Play p = ToConsole(new Play()))
        {
            const string Unit = "local function unit(id, index, boss) local u = XSanguoUnitDimic(); u.templateID = id; u.index = index; "
                + "u.force = 1; u.level = 20; u.isBoss = boss; return u end; ";
            Lua(p, Me + Unit + "Util.BattleMgr:BattlePVPCommonInit(me, unit(3001, 4, true), function(remain, win, movie) "
                + Back + "Tip.Toast(win == 1 and '击败董卓' or '讨伐失败') end, '世界BOSS', 1100001, true, false, false, false, false, false, nil)");
            p.Expect(() => Play.State() == "StatePVPBattle", 300, "the boss battle plays");
            BattlePVPCommon battle = Assert.IsType<BattlePVPCommon>(Util.BattleMgr.clientBattle);
            Assert.Equal(3001, Assert.Single(battle.EnermyUnitDimicList).templateID);
            ExpectResult(p, "击败董卓", 3000);

            Lua(p, Me + Unit + "Util.BattleMgr:BattlePVPCommonInit(me, {unit(2001, 3, false), unit(2001, 5, false), unit(3001, 4, true)}, "
                + "function(remain, win, movie) " + Back + "Tip.Toast(win == 1 and '异世界胜利' or '异世界失败') end, '异世界', 1100001, true, false, false, false, false, false, nil)");
            p.Expect(() => Play.State() == "StatePVPBattle", 300, "the monsters' battle plays");
            Assert.Equal(3, Util.BattleMgr.clientBattle.EnermyUnitDimicList.Count);
            ExpectResult(p, "异世界胜利", 3000);
        }
    }

    // Time-limited PvE (70): timeBattle:beginChallenge begins the stage, BattleMgr.TimePvEEnter fights its two scenes
    // (TimePvEStage, TimePvEScene) in StateTimePVEBattle, exits the battle and calls the screen back, which uploads
    // the battle (PvESession.UploadTimePvEBattle); a retreat fails the stage.
    [Fact]
    public void TimeLimitedStageFightsItsScenesAndUploadsTheBattle()
    {
        using (Play p = ToConsole(new Play()))
        {
            Lua(p, Me + "PvESession.TimePvEChallenge(f.id, 1, function(result) Util.BattleMgr:TimePvEEnter(1, f, nil, result, function(remain, items, itemObjs, stage) "
                + "PvESession.UploadTimePvEBattle(stage); " + Back + "Tip.Toast((remain > 0 and '限时挑战成功 ' or '限时挑战失败 ') .. stage.Stage.Name) end) end)");
            p.Expect(() => Play.State() == "StateTimePVEBattle", 300, "the stage plays");
            TimePvEBattle battle = Assert.IsType<TimePvEBattle>(Util.BattleMgr.clientBattle);
            Assert.Equal(2, battle.EnermyUnitDimicList.Count);
            p.Expect(() => battle.EnermyUnitDimicList.Count == 1 && battle.EnermyUnitDimicList[0].isBoss, 1500, "the lord's scene");
            ExpectResult(p, "限时挑战成功 黄巾余党", 1500);

            // a retreat fails the stage (timeBattle:failChallenge) and goes back
            Lua(p, Me + "PvESession.TimePvEChallenge(f.id, 1, function(result) Util.BattleMgr:TimePvEEnter(1, f, nil, result, nil) end)");
            p.Expect(() => Play.State() == "StateTimePVEBattle", 300, "the stage plays again");
            Retreat(p);
            p.Expect(() => Logged("failChallenge"), 10, "the stage failed");
            p.Expect(() => Play.State() == "StateMainMenu" && ScreenViewMgr.Instance.currentView.isRunning, 100, "back in the city");
            Assert.Null(Util.BattleMgr.clientBattle);
        }
    }

    // North battle (84): the castle's defender (attackCastle:beginAttackCastle) is fought as NorthBattle in
    // StatePVPBattle under the castle's name; the recorded battle goes up under the castle's movie id. A retreat gives
    // the castle up.
    [Fact]
    public void NorthBattleFightsTheCastlesDefender()
    {
        using (Play p = ToConsole(new Play()))
        {
            Lua(p, Me + "NorthBattleSession.beginChallenge(1, 'role13', '董仲颖', 'head_dongzhuo', 4, 1, 14, function(opp, movieId) "
                + "Util.BattleMgr:NorthBattleInit(me, opp, function(remain, win, movie) PvPSession.uploadBattleRecord(movieId, movie); "
                + Back + "Tip.Toast((win == 1 and '攻下城池 ' or '攻城失败 ') .. opp.roleName) end, 1100001, '北门决战 第1关', 1) end)");
            p.Expect(() => Play.State() == "StatePVPBattle", 300, "the castle's battle plays");
            Assert.IsType<NorthBattle>(Util.BattleMgr.clientBattle);
            Assert.Equal("北门决战 第1关", Util.BattleMgr.clientBattle.GetStageName());
            ExpectResult(p, "攻下城池 董仲颖", 1500);

            // a retreat gives the castle up (attackCastle:exitAttackCastle) and goes to the Lua screen StateNorthBattle
            Lua(p, Me + "NorthBattleSession.beginChallenge(1, 'role13', '董仲颖', 'head_dongzhuo', 4, 1, 14, function(opp, movieId) "
                + "Util.BattleMgr:NorthBattleInit(me, opp, nil, 1100001, '北门决战 第1关', 1) end)");
            Retreat(p);
            p.Expect(() => Logged("exitAttackCastle"), 10, "the castle given up");
            Assert.Null(Util.BattleMgr.clientBattle);
            Assert.Equal("StatePVPBattle", Play.State());
            Leave(p);
        }
    }

    // Guild copy (91): Util.showGuildCopyInfo opens MFUIGuildCopyInfo on the copy's seven stages (copyScene) with the
    // member fighting now (script.common.HeroHead96); 战斗 begins the stage (faction:beginChallenge), GuildCopyBattle
    // fights its monsters in StatePVPBattle, faction:endChallenge reports them and GuildCopyBattleResultUI shows the
    // gold of the damage done. With no attempts left the copy says so and sends nothing.
    [Fact]
    public void GuildCopyShowsTheCopyFightsItsStageAndShowsTheResult()
    {
        const string Copy = "Util.showGuildCopyInfo('1', '黄巾之乱·广宗之战', '', 'fort_1', '0', '90', '0.1', '500', '1500', '1', '35', '{0}', '3', "
            + "'孙仲谋', 'head_sunquan', '5', '本周无加成')";
        using (Play p = ToConsole(new Play()))
        {
            Lua(p, string.Format(Copy, 0));
            p.Tap("btn_zhandou");
            ExpectShown(p, "今日挑战次数已用完", 10);
            p.Tap("btn_guanbi");

            Lua(p, string.Format(Copy, 2));
            Assert.Equal("1天1小时", ((UELabel)UIStage.Instance.FindNode("lbl_zi08")).Text);
            Assert.Equal("孙仲谋", ((UELabel)UIStage.Instance.FindNode("lbl_zi09")).Text);
            Assert.Equal(7, Enumerable.Range(3, 7).Count(i => ((UECanvas)UIStage.Instance.FindNode("cav_tu0" + i)).NumChildren == 1));
            Assert.Equal(3, ((UECanvas)UIStage.Instance.FindNode("cav_difang")).GetChildren().OfType<MFUIHeroIcon>().Count());
            p.Tap("btn_zhandou");
            p.Expect(() => Play.State() == "StatePVPBattle", 300, "the copy's stage plays");
            GuildCopyBattle battle = Assert.IsType<GuildCopyBattle>(Util.BattleMgr.clientBattle);
            Assert.Equal("广宗之战", battle.GetStageName());
            p.Expect(() => UIStage.Instance.FindNode("btn_jieshu2") != null, 1500, "the copy's result");
            Assert.Equal("110", ((UELabel)UIStage.Instance.FindNode("lbl_shengli_gold")).Text);
            p.Tap("btn_jieshu2");
            p.Expect(() => UIStage.Instance.FindNode("btn_jieshu2") == null, 10, "the result closed");
            // the result goes on to the Lua screen StateGuildCopyInfo, which the first commit does not hold
            Assert.Equal("StatePVPBattle", Play.State());
            Leave(p);
        }
    }

    // Famous-hero visit duel (95): the visit's duel (trader:beginChallenge: the role's 关羽 against 诸葛亮) is fought on
    // the duel's arena over the city (OneVsOneLocal, OneVsOneUI); the Lua hears when it shows and, once
    // trader:endChallenge has answered, that it is over, and the arena is cleared.
    [Fact]
    public void FamousHeroVisitEndsInADuel()
    {
        using (Play p = ToConsole(new Play()))
        {
            Lua(p, "UIUtils.challenge('1004', function() Tip.Toast('单挑开始') end, function() Tip.Toast('拜访结束') end)");
            ExpectShown(p, "单挑开始", 600);
            Assert.Equal("诸葛亮", Util.OneVsOneLocal.GetPlayerByPos(Util.OneVsOneLocal.AiPos).Info.Name);
            ExpectShown(p, "拜访结束", 3000);
            Assert.Null(Util.OneVsOneLocal.Ui);
            Assert.Equal("StateMainMenu", Play.State());
        }
    }

    // A second famous hero: the server answers a visit to 黄忠 from his reply file, whose duel has his hit frames
    // (SoloAction), big skill, words and sounds, and is fought to its end as 诸葛亮's is.
    [Fact]
    public void SecondFamousHeroIsVisitedToo()
    {
        using (Play p = ToConsole(new Play()))
        {
            Lua(p, "UIUtils.challenge('1005', function() Tip.Toast('单挑开始') end, function() Tip.Toast('拜访结束') end)");
            ExpectShown(p, "单挑开始", 600);
            Assert.Equal("黄忠", Util.OneVsOneLocal.GetPlayerByPos(Util.OneVsOneLocal.AiPos).Info.Name);
            ExpectShown(p, "拜访结束", 3000);
            Assert.Null(Util.OneVsOneLocal.Ui);
        }
    }

    // The report's way out (86): 退出 in its first dialog ends the replay (BattleExit) and the city stays whole, so
    // its buildings still open their screens.
    [Fact]
    public void LeavingAReportsDialogKeepsTheCity()
    {
        using (Play p = ToConsole(new Play()))
        {
            Lua(p, "DataManager.pvp = {pvpType = 1}; Util.BattleMgr:BattleReportReplayInit('amv1', true, function(heroes, orig, remain, win) "
                + Back + "Tip.Toast(win and '战报：胜利' or '战报：失败') end)");
            p.Expect(() => UIStage.Instance.FindNode("btn_tuichu") != null, 300, "the report's dialog");
            p.Tap("btn_tuichu");
            ExpectResult(p, "战报：胜利", 100);
            p.Tap("citynew_hero");
            p.Expect(() => Play.State() == "StateHeroView", 300, "the heroes' screen");
        }
    }

    // The replay's statistics (86): at the report's end 数据统计 lists each side's units by name (the replay's units
    // have lost their battle units by then), 关闭 closes the list and 再看一次 plays the report again.
    [Fact]
    public void ReportsStatisticsNameTheUnitsAndTheReportPlaysAgain()
    {
        using (Play p = ToConsole(new Play()))
        {
            Lua(p, "DataManager.pvp = {pvpType = 1}; Util.BattleMgr:BattleReportReplayInit('amv1', true, nil)");
            p.Expect(() => UIStage.Instance.FindNode("btn_chakan") != null, 300, "the report's dialog");
            p.Tap("btn_chakan");
            p.Expect(() => UIStage.Instance.FindNode("btn_tongji") != null, 1500, "the report's end");
            p.Tap("btn_tongji");
            p.Expect(() => UIStage.Instance.FindNode("tbx_wofang") != null, 10, "the statistics");
            Assert.StartsWith("关羽  伤害", Play.Text("tbx_wofang"));
            Assert.StartsWith("诸葛亮  伤害", Play.Text("tbx_difang"));
            p.Tap("btn_guanbi");
            p.Tap("btn_zaikan");
            p.Expect(() => UIStage.Instance.FindNode("btn_zaikan") == null, 10, "played again");
            Assert.Equal("StateBattleReplay", Play.State());
            Leave(p);
        }
    }

    // A won pillage (85), a battle without a recorder, calls the screen back with the win (1).
    [Fact]
    public void PillageWonIsReportedAsAWin()
    {
        using (Play p = ToConsole(new Play()))
        {
            Lua(p, Me + "FactionSession.GetRivalFormation('role15', function(opp) Util.BattleMgr:PillagePvPInit(me, opp, function(remain, win) "
                + Back + "Tip.Toast(win == 1 and '洗劫胜利' or '洗劫失败') end) end)");
            ExpectResult(p, "洗劫胜利", 1500);
        }
    }
}
