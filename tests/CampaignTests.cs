// The campaign from the main city: the chapter map of the building citynew_pve (StatePvE), a chapter's star rewards,
// a stage's detail (StatePvEDetail) with its attempts, stamina, first full-star player and warm-up, the campaign battle
// (copy:beginChallenge, the Lua StatePreloader, StateBattleTroops and its HUD) to its result and back. The data is the
// app's own: the campaign's config rows, the copy facet's replies (one for each stage where they differ).
using System;
using System.Linq;
using com.GardeVan.Protocol;
using MFUI;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class CampaignTests
{
    static bool Active(string name)
    {
        GameObject root = GameObject.Find("UI Root");
        return root != null && root.GetComponentsInChildren<Transform>().Any(t => t.name == name && t.gameObject.activeInHierarchy);
    }

    static PvEData Pve
    {
        get { return GameDataManager.Instance.pveData; }
    }

    // From the city to the chapter map; a chapter's first opening shows its story and rewards, which "go on" closes.
    static Play ToMap(Play p)
    {
        p.ToCity().Tap("citynew_pve");
        p.Expect(() => Play.State() == "StatePvE" && UIStage.Instance.FindNode("btn_qianjin") != null, 300, "chapter map");
        return p.Tap("btn_qianjin").Expect(() => UIStage.Instance.FindNode("btn_qianjin") == null, 60, "rewards closed");
    }

    static Play ToStage(Play p, string stage)
    {
        if (stage.StartsWith("guanka_1"))
            p.Tap("btn_shangyiye").Expect(() => Play.Text("lbl_zhang") == "黄巾之乱", 60, "chapter 1");
        return p.Tap(stage).Expect(() => Play.State() == "StatePvEDetail" && Play.Text("lbl_cishu02") != "", 300, "stage detail");
    }

    // Challenges stage 401: its warm-up is turned down first, then the battle loads through the preloader.
    static Play ToBattle(Play p)
    {
        ToStage(ToMap(p), "guanka_401").Tap("btn_xiayiye");
        p.Expect(() => Play.Shows("西凉先锋"), 60, "warm-up offered").Tap("btn_quxiao");
        return p.Tap("btn_xiayiye").Expect(() => Play.State() == "StateBattleTroops" && PanelUnitControl.Get() != null
            && PanelUnitControl.Get().btnMaual.clickCallbacks.Count > 0, 900, "battle");
    }

    // The map opens on the current stage's chapter with its stages (the next one locked) and the current stage's
    // opening words (Lua Story), pages back to the first chapter, and a difficulty whose first chapter needs an
    // unfinished one stays closed with a toast.
    [Fact]
    public void ChapterMapShowsTheChaptersAndTheirStages()
    {
        using (Play p = ToMap(new Play()))
        {
            Assert.Equal("讨伐董卓", Play.Text("lbl_zhang"));
            Assert.True(Play.Shows("汜水关下，华雄耀武扬威，连斩数将。"));
            Assert.True(Play.Shows("StagePNG/guanka_401.png") && Play.Shows("StagePNG/guanka_402.png"));
            Assert.Contains("MFUIPvEStageNode (disabled)\n          UECanvas\n            UEImageBox [/xSanguo/icons/guanka/StagePNG/guanka_402.png]", UIStage.Instance.DumpTree());
            p.Tap("btn_shangyiye").Expect(() => Play.Text("lbl_zhang") == "黄巾之乱", 60, "chapter 1");
            Assert.Equal(4, new[] { "101", "102", "103", "104" }.Count(s => Play.Shows("StagePNG/guanka_" + s + ".png")));
            Assert.Equal("11/15", Play.Text("lbl_xingshujindu"));

            p.Tap("tbn_gaoshou").Expect(() => Play.Shows("需先通关普通难度的讨伐董卓"), 30, "normal locked");
            Assert.Equal("黄巾之乱", Play.Text("lbl_zhang"));
        }
    }

    // Chapter 1's rewards: 11 stars of 15, the first tier claimed, the second claimable (shown first); the third
    // needs 15 stars and cannot be claimed.
    [Fact]
    public void ChapterStarRewardsShowTheTiers()
    {
        using (Play p = ToMap(new Play()))
        {
            p.Tap("btn_shangyiye").Expect(() => Play.Text("lbl_zhang") == "黄巾之乱", 60, "chapter 1");
            p.Tap("btn_tongguanbaoxiang").Expect(() => Play.Shows("tbn_tgjl02 \"10星奖励\" (selected)"), 60, "second tier");
            Assert.Equal("（11/15", Play.Text("lbl_xingshu01"));
            Assert.Equal("黄巾作乱，天下大乱。刘关张桃园结义，起兵讨贼。", Play.Text("tbx_juqing"));
            Assert.False(UIStage.Instance.FindNode("btn_lingqu").Disable);
            p.Tap("tbn_tgjl03").Expect(() => UIStage.Instance.FindNode("btn_lingqu").Disable, 30, "third tier");
        }
    }

    // Stage 401's detail: the enemies and drops of its config, the attempts, exp and gold, the stamina against the
    // level's cap; a stage costing more stamina than the player holds offers to buy stamina.
    [Fact]
    public void StageDetailShowsTheStage()
    {
        using (Play p = ToStage(ToMap(new Play()), "guanka_401"))
        {
            Assert.Equal("汜水关", Play.Text("lbl_xiaoguanming"));
            Assert.Equal(2, UIStage.Instance.FindNode("cav_difang").GetChildren().Length);
            Assert.True(Play.Shows("spicon/med2.png") && Play.Shows("spicon/exp1.png"));
            Assert.Equal("5/5", Play.Text("lbl_cishu02"));
            Assert.Equal("12", Play.Text("lbl_jingyan"));
            Assert.Equal("120", Play.Text("lbl_yinbi"));
            Assert.Equal("60", Play.Text("lbl_tili"));
            Assert.Equal("/100", Play.Text("lbl_tili2"));

            // a stage's detail asked for, garbage collected before the answer: the callbacks the game server's side
            // holds for the call stay alive until it answers
            SmallCopyViewWithWarmup view = null;
            PvESession.GetStage(104, v => view = v);
            GC.Collect();
            GC.WaitForPendingFinalizers();
            p.Expect(() => view != null, 30, "stage 104's view");
            Assert.Equal(999, view.copyView.needMilitaryOrder);

            p.Tap("btn_fanhui").Expect(() => Play.State() == "StatePvE", 60, "map");
            ToStage(p, "guanka_104").Tap("btn_xiayiye").Expect(() => Play.Shows("军令不足，是否购买军令？"), 30, "stamina");
        }
    }

    // Stage 401 fought: the challenge loads the battle through the Lua preloader into StateBattleTroops; the two heroes
    // of the default formation (units of the battle templates, their properties the heroes') meet the scene's monsters
    // (their HP the monster table's), kill them, the stars are sent and the stage is done: the next stage is current.
    [Fact]
    public void ChallengeFightsTheStage()
    {
        using (Play p = ToBattle(new Play()))
        {
            TroopsPVEBattle battle = Util.BattleMgr.clientTroopsPVE;
            Assert.Equal(new[] { 1001, 1002 }, battle.OurUnitDimicList.Select(u => u.templateID).OrderBy(t => t));
            Assert.Equal("关羽", battle.OurUnitDimicList.First(u => u.templateID == 1001).XUnit.Info.Name);
            Assert.Equal(new[] { 3, 4 }, battle.EnermyUnitDimicList.Select(u => u.monsterID).OrderBy(m => m));
            Assert.Equal(new[] { "华雄:3000", "西凉兵:1500" }, battle.EnermyUnitDimicList.Select(u => u.XUnit.Info.Name + ":" + u.XUnit.MaxHP).OrderBy(n => n));
            Assert.Equal("汜水关 1/1", GameObject.Find("btnStageName").GetComponentInChildren<UILabel>().text);
            p.Expect(() => Pve.GetStar(Constants.PvEDifficultyType.SIMPLE, 401) == 3, 1800, "won");
            Assert.All(battle.EnermyUnitDimicList, monster => Assert.True(monster.isRealDead));
            Assert.Equal(2, battle.OurUnitDimicList.Sum(u => u.killUnitCount));
            Assert.Equal(4500, battle.OurUnitDimicList.Sum(u => u.enemyDamage));
            Assert.Equal(402, Pve.GetCurrStage(Constants.PvEDifficultyType.SIMPLE).ID);
            Assert.Equal(4, Pve.GetStageView(Constants.PvEDifficultyType.SIMPLE, 401).smallView.challengeTime);
            p.Expect(() => Play.Shows("btn_jieshu2"), 300, "result").Tap("btn_jieshu2").Expect(() => Play.State() == "StatePvE", 60, "map");
        }
    }

    // The won battle's result: 3 stars, exp and gold, the heroes' exp rows, the drops; the stats list both sides;
    // "OK" goes back to the map. A lost battle's result offers ways to grow stronger, each opening the hero's detail.
    [Fact]
    public void ResultShowsTheBattlesOutcome()
    {
        using (Play p = ToBattle(new Play()))
        {
            p.Expect(() => Play.Shows("btn_jieshu2"), 1800, "result");
            Assert.Equal(3, new[] { 4, 5, 6, 7, 8 }.Count(i => UIStage.Instance.FindNode("img_shengli" + i) != null));
            Assert.Equal("12", Play.Text("tbh_shengli_exp"));
            Assert.Equal("120", Play.Text("lbl_shengli_gold"));
            Assert.Equal(2, UIStage.Instance.FindNode("scl_wjtxdi").GetChildren()[0].GetChildren().Length);
            Assert.True(Play.Shows("tubiao7272") && Play.Shows("spicon/med2.png"));
            p.Tap("btn_tongji").Expect(() => Play.Shows("tbx_wofang"), 30, "stats");
            Assert.Contains("关羽  伤害", Play.Text("tbx_wofang"));
            Assert.Contains("华雄  伤害", Play.Text("tbx_difang"));
            p.Tap("btn_guanbi").Tap("btn_jieshu2").Expect(() => Play.State() == "StatePvE", 60, "map");

            ToStage(p, "guanka_102").Tap("btn_goumai").Expect(() => Play.Shows("btn_queding"), 30, "buy");
            p.Tap("btn_queding").Expect(() => Play.Text("lbl_cishu02") == "3/3" && !Play.Shows("PvEBuyConfirmUI"), 60, "bought").Tap("btn_xiayiye");
            p.Expect(() => Play.Shows("ui_zhandou_baijiesuan"), 1800, "lost");
            p.Tap("tbn_qianghuazb").Expect(() => Play.Shows("HeroInfoUI"), 60, "hero detail");
            // the hero detail's attribute tab hands its effect camera back when put away, while the engine still runs
            UIStage.Instance.Dispose();
        }
    }

    // Attempts: a stage with none left offers to buy them at the price of the day's first purchase, and buys them;
    // a stage whose purchases the VIP level has used up offers the VIP screen instead.
    [Fact]
    public void BuyAttemptsAsTheVipLevelAllows()
    {
        using (Play p = ToStage(ToMap(new Play()), "guanka_102"))
        {
            Assert.Equal("0/3", Play.Text("lbl_cishu02"));
            p.Tap("btn_xiayiye").Expect(() => Play.Shows("今日挑战次数已用完"), 30, "no attempts");
            p.Tap("btn_goumai").Expect(() => Play.Shows("花费50元宝购买挑战次数？"), 30, "price");
            p.Tap("btn_queding").Expect(() => Play.Shows("购买成功，挑战次数已恢复") && Play.Text("lbl_cishu02") == "3/3" && !Play.Shows("PvEBuyConfirmUI"), 60, "bought");

            p.Tap("btn_fanhui").Expect(() => Play.State() == "StatePvE", 60, "map");
            p.Tap("guanka_103").Expect(() => Play.Text("lbl_cishu02") == "0/3", 300, "stage 103");
            p.Tap("btn_goumai").Expect(() => Play.Shows("今日购买次数已用完"), 30, "vip too low");
        }
    }

    // The stage's first full-star player collects attempts there; the stage's rewards panel tells what holding it
    // brings, and the hall of fame shows the player's merit and the stages held (copy:getMyOccupy).
    [Fact]
    public void FirstFullStarPlayerCollectsAttempts()
    {
        using (Play p = ToStage(ToMap(new Play()), "guanka_103"))
        {
            Assert.Equal("刘玄德", Play.Text("lbl_wanjiaming"));
            Assert.Equal("领取次数", Play.Text("btn_tiaozhanta"));
            p.Tap("btn_tiaozhanta").Expect(() => Play.Shows("领取了2次挑战次数"), 60, "collected");
            Assert.Equal("2/3", Play.Text("lbl_cishu02"));
            p.Tap("btn_jiangli").Expect(() => Play.Shows("挑战并击败首位满星玩家，可取而代之。"), 30, "rewards");
            p.Tap("btn_fanhui").Expect(() => Play.Text("lbl_cishu02") == "2/3", 30, "stage again");
            p.Tap("btn_mingrentang").Expect(() => Play.Shows("我的功勋：120\\n占领关卡：1"), 60, "hall of fame");
        }
    }

    // A stage with a warm-up: the first challenge offers the opponent; fighting runs the PK battle of the default
    // formation against his (StatePVPBattle), and its win comes back to the stage with the warm-up's reward, after
    // which the challenge goes to the stage itself.
    [Fact]
    public void WarmUpPkComesBeforeTheStage()
    {
        using (Play p = ToStage(ToMap(new Play()), "guanka_401"))
        {
            p.Tap("btn_xiayiye").Expect(() => Play.Shows("汜水关前，西凉先锋拦住了去路！"), 60, "warm-up");
            p.Tap("btn_queding").Expect(() => Play.State() == "StatePVPBattle", 900, "PK battle");
            Assert.Equal(new[] { "张飞", "黄忠" }, Util.BattleMgr.clientBattle.EnermyUnitDimicList.Select(u => u.XUnit.Info.Name).OrderBy(n => n));
            p.Expect(() => Play.State() == "StatePvEDetail" && Play.Shows("获得：初级经验丹×2"), 1800, "won");
            p.Tap("btn_queding").Tap("btn_xiayiye").Expect(() => Play.State() == "StateBattleTroops", 900, "stage battle");
        }
    }

    // The battle's controls: a hero's portrait launches his big skill when his anger is full, auto and speed-up
    // switch, the damage numbers float over the units, and retreating through the pause dialog gives the challenge up
    // and goes back to the map.
    [Fact]
    public void BattleHudControlsTheBattle()
    {
        using (Play p = ToBattle(new Play()))
        {
            // 关羽's portrait: his anger fills in the fight, a touch launches his big skill (青龙出海) and empties it
            UnitControl guanyu = PanelUnitControl.Get().formateUnits[0];
            Assert.False(Util.BattleMgr.clientBattle.IsAuto);
            p.Expect(() => guanyu.unitDimic != null && guanyu.unitDimic.IsCanLaunchBigSkill, 600, "anger full");
            p.Tap("btnHead").Expect(() => !guanyu.unitDimic.IsCanLaunchBigSkill && guanyu.unitDimic.MPercent < 1, 10, "big skill");
            bool auto = Util.BattleMgr.clientBattle.IsAuto;
            p.Tap(auto ? "btnAuto" : "btnMaual").Expect(() => Active(auto ? "btnMaual" : "btnAuto") && Util.BattleMgr.clientBattle.IsAuto != auto, 10, "auto switched");
            p.Tap("btnAddSpeedDeactive").Expect(() => Active("btnAddSpeedActive") && Time.timeScale == 2f, 10, "speed");
            p.Expect(() => GameObject.Find("UI Root").GetComponentsInChildren<UILabel>().Any(l => l.name.StartsWith("tips_") && l.text.StartsWith("-")), 600, "damage shown");
            p.Tap("btnOurHero").Expect(() => Play.Shows("ui_zhandou_zanting"), 30, "paused");
            p.Tap("btn_tui").Expect(() => Play.State() == "StatePvE", 120, "retreated");
            Assert.Equal(0, Pve.GetStar(Constants.PvEDifficultyType.SIMPLE, 401));
        }
    }

    // Stage 103's challenge carries a duel (a SceneDuelView for its first scene): the formation's solo hero 关羽 meets
    // 张角 alone (PanelSingleTips' "VS", then OneVsOneUI on the duel's arena with the duellists' words); the duel's end
    // tells its outcome as the report's last HP has it, and the battle goes on from there to its result.
    [Fact]
    public void DuelInsideTheBattle()
    {
        using (Play p = ToStage(ToMap(new Play()), "guanka_103"))
        {
            p.Tap("btn_tiaozhanta").Expect(() => Play.Text("lbl_cishu02") == "2/3", 60, "collected").Tap("btn_xiayiye");
            p.Expect(() => Active("vsEffect"), 900, "VS");
            p.Expect(() => Active("talkCenter"), 1500, "the duel's end");
            DuelReportView duel = Util.BattleMgr.GetPvESingleReports()[0].report;
            Assert.Equal("关羽", duel.first.name);
            string line = GameObject.Find("UI Root").GetComponentsInChildren<UILabel>().First(l => l.name == "talkCenter_detail").text;
            // the duel's own rolls decide its end: an escape not chased down, else 张角's death or 关羽's defeat
            OneVsOneLocal local = Util.OneVsOneLocal;
            Assert.Equal(local.aiEscape && !local.runEscape ? "被张角逃跑了"
                : local.playerEscape && !local.runEscape ? "你从张角手下逃跑了"
                : duel.second.lastHp == 0 ? "张角被斩于马下！" : "不敌张角，败下阵来……", line);
            p.Expect(() => Active("btnMaual") && !Active("talkCenter"), 300, "the battle goes on");
            p.Expect(() => Play.Shows("btn_jieshu2") || Play.Shows("ui_zhandou_baijiesuan"), 1800, "result");
            // the result's effects hand their cameras back when put away, while the engine still runs
            UIStage.Instance.Dispose();
        }
    }

    // A duel's timed damage-resistance buff (免伤%), applied as PlayerInfo.GenDamage applies it, takes back its own
    // resistance when it runs out and leaves the duellist's power as it was.
    [Fact]
    public void DuelResistanceBuffWearsOffItsOwnStat()
    {
        DuelSkillTemplateView skill = new DuelSkillTemplateView { id = 7, target = "self", effectProperty = "免伤%", effectValue = 2000, time = 1000 };
        PlayerInfo guan = new PlayerInfo(QualityColor.Blue, 2, 0, 3, "关羽", 15, 900, 900, 100, 100, 500, 100, 0, 0, 0, 1000, skill, 1);
        guan.damageResBuff += skill.effectValue;
        Assert.True(new AbsDuelBuff(skill, 1, 1).decreaseAndCheckExpire(guan));
        Assert.Equal(0, guan.damageResBuff);
        Assert.Equal(500, guan.GetPower());
    }

    // Chapter 1's reward tiers list the items of its row (Chapter.ItemShow1-3): the 10-star tier's exp pills and
    // copper chest, the last tier's breakthrough stones and silver chest.
    [Fact]
    public void ChapterRewardTiersListTheirItems()
    {
        using (Play p = ToMap(new Play()))
        {
            p.Tap("btn_shangyiye").Expect(() => Play.Text("lbl_zhang") == "黄巾之乱", 60, "chapter 1");
            p.Tap("btn_tongguanbaoxiang").Expect(() => Play.Shows("中级经验丹×2"), 60, "second tier's items");
            Assert.True(Play.Shows("lbl_jiangli \"铜宝箱\"") && Play.Shows("spicon/box1.png"));
            p.Tap("tbn_tgjl03").Expect(() => Play.Shows("突破石×5") && Play.Shows("lbl_jiangli \"银宝箱\""), 30, "third tier's items");
        }
    }

    // A stage's enemies show their monsters' icons (HeroMonsterTemplate.icon).
    [Fact]
    public void StageDetailShowsTheMonstersIcons()
    {
        using (Play p = ToStage(ToMap(new Play()), "guanka_401"))
        {
            Assert.True(Play.Shows("spicon/huaxiong.png") && Play.Shows("spicon/xiliangbing.png"));
        }
    }

    // Stage 401's words: a hero of the formation speaks the stage's line in its detail (SceneDialog), 关羽 his big
    // skill's line in the battle (diingogue), and two heroes of the battle the stage's win lines in its result.
    [Fact]
    public void StageBattleAndResultSpeakTheirLines()
    {
        using (Play p = ToStage(ToMap(new Play()), "guanka_401"))
        {
            Assert.EndsWith("：华雄连斩数将，不可轻敌。", Play.Text("tbh_duihua"));
            p.Tap("btn_xiayiye").Expect(() => Play.Shows("西凉先锋"), 60, "warm-up offered").Tap("btn_quxiao");
            p.Tap("btn_xiayiye").Expect(() => Play.State() == "StateBattleTroops" && PanelUnitControl.Get() != null, 900, "battle");
            UnitControl guanyu = PanelUnitControl.Get().formateUnits[0];
            p.Expect(() => guanyu.unitDimic != null && guanyu.unitDimic.IsCanLaunchBigSkill, 600, "anger full").Tap("btnHead");
            p.Expect(() => GameObject.Find("btnLeftTalk").GetComponentInChildren<UILabel>().text == "看刀！", 10, "关羽's line");
            p.Expect(() => Play.Shows("btn_jieshu2"), 1800, "result");
            string[] lines = { Play.Text("tbh_duibai1"), Play.Text("tbh_duibai2") };
            Assert.Contains("：华雄已斩，", lines[0]);
            Assert.EndsWith("神勇，诸侯无不叹服！", lines[1]);
            p.Tap("btn_jieshu2").Expect(() => Play.State() == "StatePvE", 60, "map");
        }
    }

    // A stage ahead of the current one is closed (its node not enabled): a tap on it opens nothing.
    [Fact]
    public void AClosedStageAheadOpensNothing()
    {
        using (Play p = ToMap(new Play()))
        {
            p.Tap("guanka_402");
            UnityHost.RunSeconds(0.5f);
            Assert.Equal("StatePvE", Play.State());
        }
    }

    // A chest among a chapter's rewards (chapter 1's second tier holds 铜宝箱 after the exp pills) shows what it
    // holds (the Lua HeroCardDetailModule.ShowChestInfoUI: its item row's ItemShow).
    [Fact]
    public void ChapterRewardChestShowsWhatItHolds()
    {
        using (Play p = ToMap(new Play()))
        {
            p.Tap("btn_shangyiye").Expect(() => Play.Text("lbl_zhang") == "黄巾之乱", 60, "chapter 1");
            p.Tap("btn_tongguanbaoxiang").Expect(() => Play.Shows("lbl_jiangli \"铜宝箱\""), 60, "second tier");
            Assert.True(Program.Tap("cav_jiangli", 2));
            p.Expect(() => Play.Text("lbl_tishilan") == "宝箱内容", 30, "the chest's contents");
            Assert.Equal("初级经验丹×2\n军令×10", Play.Text("tbx_wenben"));
        }
    }

    // A win whose challenge captured a hero (the server's answer capture.txt: 黄忠) shows the captive's card (the Lua
    // HeroCardDetailModule.ShowHeroCaptureUI); closing it shows the battle's result.
    [Fact]
    public void CapturedHeroShowsItsCardBeforeTheResult()
    {
        using (Play p = ToStage(ToMap(new Play()), "guanka_401"))
        {
            p.Tap("btn_xiayiye").Expect(() => Play.Shows("西凉先锋"), 60, "warm-up offered").Tap("btn_quxiao");
            Assert.True(Program.StandIn("server", "answer", "copy.beginChallenge capture.txt"));
            p.Tap("btn_xiayiye").Expect(() => Play.Text("lbl_biaoti") == "俘获武将：黄忠", 2700, "the captive's card");
            Assert.False(Play.Shows("btn_jieshu2"));
            UnityHost.RunSeconds(0.5f);
            p.Tap("btn_queding").Expect(() => Play.Shows("btn_jieshu2"), 60, "result");
            UIStage.Instance.Dispose();
        }
    }

    // The challenge answers about the stage asked for: each stage's exp and gold are its config's (401: 12/120, 104:
    // 10/100), and each challenge's end names its own stage (copy.endChallenge after copy.beginChallenge).
    [Fact]
    public void ChallengesAnswerAboutTheirOwnStage()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            foreach (int[] stage in new[] { new[] { 401, 12, 120 }, new[] { 104, 10, 100 } })
            {
                CopyChallengeResultView begun = null;
                EndChallengeResultView ended = null;
                PvESession.StartChallenge(Constants.PvEDifficultyType.SIMPLE, "fm0", stage[0], v => begun = v);
                p.Expect(() => begun != null, 60, "challenge begun");
                Assert.Equal(stage[1], begun.items.Single(i => i.templateId == "exp").num);
                Assert.Equal(stage[2], begun.items.Single(i => i.templateId == "gold").num);
                PvESession.StopChallenge(v => ended = v);
                p.Expect(() => ended != null, 60, "challenge ended");
                Assert.Equal(stage[0], ended.detail.copyId);
            }
        }
    }
}
