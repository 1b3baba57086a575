// A campaign battle as the game joins it: signed in through the start program, the player picks a stage and a
// formation and challenges it (PvESession.StartChallenge, then BattleMgr.TroopsPVEInit as the stage detail form does);
// the battle loads its templates, formation and monsters, fights on the frames, ends and reports to the server
// (calculateStar, endChallenge), whose answers the client records for the result screen. The data is the app's own
// (assets/: GameEditor/data/templates.xml, the campaign tables in config.sql, the copy facet's reply files).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using com.GardeVan.Protocol;
using LoginServer;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class BattleTests : IDisposable
{
    readonly string root = Path.Combine(Path.GetTempPath(), "battle-" + Guid.NewGuid().ToString("N"));

    public BattleTests()
    {
        UnityHost.Reset();
        UnityHost.Configure(root);
    }

    public void Dispose()
    {
        ScreenViewLayer.UnRegView("StatePreloader");
        UnityHost.Reset();
        try
        {
            Directory.Delete(root, true);
        }
        catch (IOException)
        {
        }
    }

    static string State()
    {
        ScreenView view = ScreenViewMgr.Instance.currentView;
        return view == null ? null : view.name;
    }

    // The battle's preloading screen "StatePreloader" is one of the game's Lua screens (ScreenViewLuaProxy), and the
    // first commit holds no Lua scripts: in its place this one loads the listed bundles into the object pools and then
    // calls the battle back (an Action, or an Action<float> given the progress).
    class Preloader : ScreenView
    {
        public override void OnEnter()
        {
            Delegate done = (Delegate)args[1];
            ObjectPoolMgr.Instance.PreloadResProgress((List<string>)args[2], progress =>
            {
                if (progress < 1f)
                    return;
                if (done is Action<float>)
                    ((Action<float>)done)(progress);
                else
                    ((Action)done)();
            });
        }
    }

    // Stage 101, cleared before with 2 stars, fought again by one hero against the scene's two monsters: the units
    // come from the templates, the hero's properties and the monster table; the hero wins, the client sends its kills
    // with calculateStar and ends the challenge, and records the stage's 3 stars and the server's new view of it.
    [Fact]
    public void CampaignBattleFightsItsStageAndRecordsTheStars()
    {
        using (LoginHttpServer login = Program.Install(root))
        {
            Program.BuildScene("StateLoading");
            Assert.True(UnityHost.RunUntil(() => State() == "StateLogin" && LoginSession.Instance.ServerList != null, 900), "signed in");
            Assert.True(Program.Tap("btn_jinru"));
            Assert.True(UnityHost.RunUntil(() => State() == "StateMainMenu" && ScreenViewMgr.Instance.currentView.isRunning, 3000), "main city");
            ScreenViewLayer.RegViews(new ScreenViewProxy<Preloader>("StatePreloader"));

            // The main loading (script.MainLoading through GameSession.initSession) has loaded the session and the
            // campaign's progress; the role fights with one hero.
            PvEData pve = GameDataManager.Instance.pveData;
            RoleData role = GameDataManager.Instance.roleData;
            role.roleView = new RoleView { id = "r1", name = "player1", level = 10, completedGuides = new int[0] };
            role.heroList = new List<HeroData>();
            role.heroAdd(new HeroView
            {
                id = "h1", templateId = 1001, name = "关羽", level = 10, star = 3, qColor = 3,
                properties = new GrowableProperty[] { new GrowableProperty("hp", 1000, 0), new GrowableProperty("power", 100, 0) },
            });

            // The stage node (MFUIPvEStageNode) picks the stage; the formation holds the hero in the middle of the front.
            PvEStageConfig config = GameConfigManager.Instance.pveConfig.GetStage(101);
            Assert.Equal(2, pve.GetStar(config.DiffType, config.ID));
            pve.LastStageID = config.ID;
            pve.LastStage = new PvEStageData(config);
            pve.LastStage.Load();
            pve.LastDiffType = config.DiffType;
            pve.LastChapterID = config.ChapterID;
            PvEStageData stage = pve.LastStage;
            Formation formation = new Formation { id = "f1", index = 0 };
            formation.PosInfo[Constants.HeroPositionType.C_CENTER] = new FormationPosView { index = (byte)Constants.HeroPositionType.C_CENTER, heroId = "h1" };

            PvESession.StartChallenge(config.DiffType, formation.id, config.ID, result =>
            {
                pve.LastDiffType = config.DiffType;
                pve.LastChapterID = config.ChapterID;
                pve.IsShowLast = true;
                Util.BattleMgr.TroopsPVEInit(result, formation, stage, result.buff);
            });
            Assert.True(UnityHost.RunUntil(() => Util.BattleMgr.isTroopsPVEBattle, 100), "challenge begun");
            TroopsPVEBattle battle = Util.BattleMgr.clientTroopsPVE;
            Assert.True(UnityHost.RunUntil(() => State() == "StateBattleTroops", 300), "battle loaded");

            XSanguoUnitDimic hero = Assert.Single(battle.OurUnitDimicList);
            Assert.Equal(1001, hero.templateID);
            Assert.Equal((int)Constants.HeroPositionType.C_CENTER, hero.index);
            Assert.Equal("关羽", hero.XUnit.Info.Name);
            Assert.Equal(1000, hero.XUnit.MaxHP);
            Assert.Equal(2, battle.EnermyUnitDimicList.Count);
            foreach (XSanguoUnitDimic monster in battle.EnermyUnitDimicList)
            {
                Assert.Equal(1, monster.monsterID);
                Assert.Equal(2001, monster.templateID);
                Assert.Equal("黄巾兵", monster.XUnit.Info.Name);
                Assert.Equal(200, monster.XUnit.MaxHP);
            }

            Assert.True(UnityHost.RunUntil(() => battle.isStageOver, 900), "battle over");
            Assert.All(battle.EnermyUnitDimicList, monster => Assert.True(monster.isRealDead));
            Assert.False(hero.IsDead);
            Assert.InRange(hero.XUnit.CurrentHP, 1, 999);
            Assert.Equal(2, hero.killUnitCount);
            Assert.Equal(400, hero.enemyDamage);
            Assert.Equal(2, battle.maxKillNum);

            Assert.True(UnityHost.RunUntil(() => pve.GetStar(config.DiffType, config.ID) == 3, 300), "stars recorded");
            CopyDetail view = pve.GetStageView(config.DiffType, config.ID);
            Assert.True(view.smallView.hasAllStar);
            Assert.Equal("关羽", view.smallView.firstAllStar);
        }
    }
}
