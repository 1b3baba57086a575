// The formation area from the city: the formation screen (StateZhenfa → ZhenfaUI) with the lineup standing on the
// formation scene's slots, placing heroes by dragging as a finger does, the formation buffs and their levelling, and
// choosing the team before a battle (StateBattlePrepare → PvEBattlePrepareUI) with its lord skills. The data is the
// app's own: the role's formations and buff items (getRoleViewList), the formation config rows, the formation
// facet's replies and the pushes of the formation's changes (Persistent/pushes).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.GardeVan.Protocol;
using CommonUI.Editor.UI;
using CommonUI.UI;
using MFUI;
using UnityEngine;
using Xunit;
using static Play;

[Collection("Engine")]
public class FormationTests
{
    // The formation scene's slots as the start program shows them: "plan04 guanyu, plan05 -, …" (null when hidden).
    static string Lineup()
    {
        string line = Program.Screen().Split('\n').FirstOrDefault(l => l.StartsWith("3D "));
        return line == null ? null : string.Join(", ", line.Substring(3).Split(", ").Where(s => !s.EndsWith(" -")));
    }

    static Formation Default()
    {
        return GameDataManager.Instance.formationData.GetDefaultFormation();
    }

    // The city, once its entry has put the formation scene and its slot highlight under their root; then 战阵.
    static Play ToFormation(Play p)
    {
        p.ToCity().Expect(() => Util.GetRoot("ConstFormation").transform.childCount == 2, 600, "formation scene loaded");
        p.Tap("btn_zhanzhen");
        return p.Expect(() => Play.State() == "StateZhenfa" && Lineup() == "plan04 guanyu, plan05 zhangfei", 300, "formation screen");
    }

    // The screen the Lua callers open before a battle (the debug console does it the same way).
    static Play ToBattlePrepare(Play p)
    {
        p.ToCity();
        ScreenViewMgr.Instance.NavTo("StateBattlePrepare");
        return p.Expect(() => Play.State() == "StateBattlePrepare" && Text("lbl_dianjixuanze") == "鱼鳞阵", 300, "team before a battle");
    }

    // Job 43: the city's 战阵 opens the formation screen on its lineup tab: the default formation's heroes stand on
    // their slots (C_UP plan04, C_CENTER plan05), its buff and counts show; the buff tab hides the formation scene.
    [Fact]
    public void FormationScreenStandsTheLineupOnTheFormationScene()
    {
        using (Play p = new Play())
        {
            ToFormation(p);
            Assert.Equal("主将：2/5", Text("lbl_zhujunts"));
            Assert.Equal("鱼鳞阵", Text("lbl_baguazhen"));
            Assert.Equal("前军：护甲+18", Text("tbh_qianjun"));
            Assert.True(Shows("赵云"));
            p.Tap("tbn_zhenfa").Expect(() => Shows("鹤翼阵"), 30, "buff tab");
            Assert.Null(Lineup());
        }
    }

    // Job 44: a hero held in the list and dragged onto a slot joins the lineup; a hero's model dragged onto an empty
    // slot moves there; onto a support slot the role's level (15) has not opened (H_CENTER, 20) it stays, and the
    // slot's lock shows. The server takes each change (setFormationPosition) and the formation keeps it. A touch on a
    // model opens the hero's brief, whose 详情 opens the hero's info; back returns to the lineup.
    [Fact]
    public void DraggingPlacesAndMovesHeroesAndALockedSlotRefusesThem()
    {
        using (Play p = new Play())
        {
            ToFormation(p);
            Assert.True(Program.Drag("btn_wujiang", "plan07"));
            p.Expect(() => Lineup() == "plan04 guanyu, plan05 zhangfei, plan07 zhaoyun", 30, "赵云 placed");
            Assert.Equal("h3", Default().PosInfo[Constants.HeroPositionType.B_UP].heroId);

            Assert.True(Program.Drag("guanyu", "plan06"));
            p.Expect(() => Lineup() == "plan05 zhangfei, plan06 guanyu, plan07 zhaoyun", 30, "关羽 moved");
            Assert.Equal("h1", Default().PosInfo[Constants.HeroPositionType.C_DOWN].heroId);
            Assert.False(Default().PosInfo.ContainsKey(Constants.HeroPositionType.C_UP));

            Assert.True(Text("lbl_suo02") == "未开启");
            Assert.True(Program.Drag("guanyu", "plan11"));
            UnityHost.RunFrames(10);
            Assert.Equal("plan05 zhangfei, plan06 guanyu, plan07 zhaoyun", Lineup());
            Assert.False(Default().PosInfo.ContainsKey(Constants.HeroPositionType.H_CENTER));

            p.Tap("plan06").Expect(() => Text("lbl_wujiangming") == "关羽（Lv.15）", 30, "brief");
            p.Tap("btn_xiangqing").Expect(() => Text("lbl_wujiangshuxing_ming") == "关羽", 60, "hero info");
            UnityHost.RunSeconds(1);
            p.Tap("btn_fanhui").Expect(() => Text("lbl_wujiangshuxing_ming") == null && Text("lbl_zhujunts") == "主将：2/5", 60, "back to the lineup");
        }
    }

    // Clearing the lineup asks first: cancelled, nothing is sent; confirmed, the server clears the formation
    // (clearFormation) and tells the client (formationChange), and the scene and counts empty. The team before a
    // battle then refuses to go without heroes.
    [Fact]
    public void ClearingTheLineupAsksFirstAndTheServersChangeEmptiesIt()
    {
        using (Play p = new Play())
        {
            ToFormation(p);
            p.Tap("btn_qingkong").Expect(() => Shows("确定要清空当前阵容吗？"), 10, "asked").Tap("btn_quxiao");
            UnityHost.RunFrames(10);
            Assert.False(Shows("阵容已清空"));
            p.Tap("btn_qingkong").Tap("btn_queding").Expect(() => Shows("阵容已清空"), 30, "cleared");
            Assert.True(Program.Command("push formationCallback formationChange formation.cleared.txt"));
            p.Expect(() => Lineup() == "" && Text("lbl_zhujunts") == "主将：0/5", 30, "lineup emptied");
            Assert.Empty(Default().PosInfo);
            ScreenViewMgr.Instance.NavTo("StateBattlePrepare");
            p.Expect(() => Play.State() == "StateBattlePrepare", 60, "team before a battle");
            p.Tap("btn_zhandou").Expect(() => Text("lbl_tishiwenzi") == "出战队伍中没有武将", 10, "empty team refused");
        }
    }

    // Job 45: the buff tab lists the buffs that level (not Orange); the one chosen is given to the default formation
    // (setFormationBuff), leaving the one it had, and its row shows the army using it.
    [Fact]
    public void ABuffChosenInTheListIsGivenToTheFormation()
    {
        using (Play p = new Play())
        {
            ToFormation(p);
            p.Tap("tbn_zhenfa").Expect(() => Shows("鹤翼阵") && Shows("长蛇阵") && Shows("雁行阵"), 30, "buff list");
            Assert.False(Shows("锋矢阵"));
            p.Tap("鹤翼阵").Expect(() => Text("lbl_zhenfaming") == "鹤翼阵", 10, "chosen");
            p.Tap("btn_shiyong").Expect(() => Default().currFormationBuff.info.id == "f5", 30, "given");
            Assert.Null(GameDataManager.Instance.formationData.GetFormationByBuff("f1"));
            p.Tap("tbn_buzhen").Expect(() => Text("lbl_baguazhen") == "鹤翼阵", 30, "lineup tab shows it");
        }
    }

    // Job 46: levelling the formation's buff: with no buff chosen to feed it, it is refused once; 自动放入 feeds it the
    // green buffs until it levels, and the server's answer (levelUpFormationBuff) raises it to level 3; the fed buffs
    // are gone and the gold is spent.
    [Fact]
    public void LevellingABuffFeedsItOthersAndTooFewIsRefused()
    {
        using (Play p = new Play())
        {
            ToFormation(p);
            p.Tap("btn_zhenfa").Expect(() => Text("lbl_zhenfaming") == "鱼鳞阵", 30, "the formation's buff");
            p.Tap("btn_shengji").Expect(() => Text("lbl_dangqiandengji02") == "2", 30, "level-up");
            p.Tap("btn_shengji").Expect(() => Text("lbl_tishiwenzi") == "请先选择用来升级的阵法", 10, "refused");
            p.Tap("btn_zidong");
            UnityHost.RunSeconds(3);
            Assert.Equal("1000", Text("lbl_xiaohao02"));
            p.Tap("btn_shengji").Expect(() => Text("lbl_dangqiandengji02") == "3", 60, "levelled");
            FormationBuffItem buff = Default().currFormationBuff;
            Assert.Equal(3, buff.info.level);
            Assert.Equal(80, buff.info.exp);
            List<string> left = GameDataManager.Instance.formationData.FormationBuffList.Select(b => b.info.id).ToList();
            Assert.Equal(new[] { "f1", "f2", "f5" }, left.OrderBy(id => id));
            Assert.Equal("124000", Text("lbl_yongyou02"));
        }
    }

    // Job 47: a lord skill slot of the team before a battle opens the skills; one the campaign's stars open is sent
    // for the slot (setFormationSkill: slot 1, 治疗 2, open from 0 stars) and shows its tip; one they do not open (坚守, 30 stars) only
    // shows its tip. The server's change of the formation (formationChange) puts the skill in the slot.
    [Fact]
    public void ALordSkillTheStarsOpenIsSentForItsSlot()
    {
        using (Play p = new Play())
        {
            ToBattlePrepare(p);
            TextWriter log = Console.Error;
            StringWriter sent = new StringWriter();
            try
            {
                // the game's log (standard error) tells each call the game server answers
                Console.SetError(sent);
                p.Tap("cav_zgjkuang02").Expect(() => Shows("坚守"), 30, "skills");
                p.Tap("坚守").Expect(() => Text("lbl_mingzi") == "坚守", 30, "tip");
                UnityHost.RunFrames(10);
                Assert.DoesNotContain("setFormationSkill", sent.ToString());
                p.Tap("治疗").Expect(() => Text("lbl_mingzi") == "治疗" && sent.ToString().Contains("setFormationSkill: reply from"), 30, "sent");
            }
            finally
            {
                Console.SetError(log);
            }
            Assert.True(Program.Command("push formationCallback formationChange formation.skill.txt"));
            p.Expect(() => Text("lbl_jinengname02") == "治疗", 30, "slot");
            Assert.Equal(2, Default().GetMasterSkillByPos(1).ID);
        }
    }

    // Job 49: the team before a battle shows the chosen formation's heroes, buff and power, a tab for each formation;
    // adjust opens the formation screen and back returns to the same formation; confirm runs the caller's confirm (here, as the campaign's, it begins the stage's challenge with the team) into the battle.
    [Fact]
    public void TheTeamChosenBeforeABattleGoesIntoTheBattle()
    {
        using (Play p = new Play())
        {
            ToBattlePrepare(p);
            Assert.Equal("关羽", Text("lbl_name8"));
            Assert.Equal("张飞", Text("lbl_name7"));
            Assert.Equal("3560", Text("lbl_zhandouli02"));
            Assert.Null(UIStage.Instance.FindNode("tbn_budui3"));
            p.Tap("tbn_budui2").Expect(() => Text("lbl_dianjixuanze") == "锋矢阵" && Text("lbl_name8") == "赵云", 10, "second formation");

            p.Tap("btn_budui").Expect(() => Play.State() == "StateZhenfa", 60, "adjust");
            p.Tap("btn_fanhui").Expect(() => Play.State() == "StateBattlePrepare" && Text("lbl_dianjixuanze") == "锋矢阵", 60, "back");

            Formation confirmed = null;
            PvEData pve = GameDataManager.Instance.pveData;
            PvEStageConfig config = GameConfigManager.Instance.pveConfig.GetStage(101);
            PvEStageData stage = new PvEStageData(config);
            stage.Load();
            BattlePrepareDelegate.Instance.OnConfirm = f =>
            {
                confirmed = f;
                PvESession.StartChallenge(config.DiffType, f.id, config.ID, result =>
                    Util.BattleMgr.TroopsPVEInit(result, f, stage, result.buff));
            };
            p.Tap("btn_zhandou").Expect(() => Util.BattleMgr.isTroopsPVEBattle, 100, "battle begun");
            Assert.Equal("fm1", confirmed.id);
        }
    }

    // With no formations in the session, the team before a battle asks the game server for them (getFormationList)
    // and shows what it answers.
    [Fact]
    public void WithoutFormationsTheTeamBeforeABattleAsksTheServer()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            GameDataManager.Instance.formationData.FormationList.Clear();
            ScreenViewMgr.Instance.NavTo("StateBattlePrepare");
            p.Expect(() => Text("lbl_dianjixuanze") == "鱼鳞阵" && Text("lbl_name8") == "关羽", 300, "formations fetched");
            Assert.Equal(2, GameDataManager.Instance.formationData.FormationList.Count);
        }
    }

    // Job 44: each hero of the list is dragged from its own place, the first and the second too (each item keeps its
    // own bounds): 关羽, the first, moves to an empty slot; 张飞's model dragged off the slots leaves the lineup for
    // the list, whose second hero, 赵云, then joins.
    [Fact]
    public void TheListsFirstAndSecondHeroesAreDraggedOntoSlots()
    {
        using (Play p = new Play())
        {
            ToFormation(p);
            Assert.True(Program.Drag("btn_wujiang", "plan07", 1));
            p.Expect(() => Lineup() == "plan05 zhangfei, plan07 guanyu", 30, "关羽 placed");
            Assert.True(Program.Drag("zhangfei", "btn_wujiang"));
            p.Expect(() => Lineup() == "plan07 guanyu" && UIStage.Instance.FindNode("btn_wujiang", 2) != null, 30, "张飞 back in the list");
            Assert.True(Program.Drag("btn_wujiang", "plan08", 2));
            p.Expect(() => Lineup() == "plan07 guanyu, plan08 zhaoyun", 30, "赵云 placed");
        }
    }

    // Job 44: 下阵 takes a hero off (setFormationPosition with no hero) and 清空 takes them all: the server's formation
    // after each (its formationChange) empties the slots, and the counts and the power follow.
    [Fact]
    public void TakingHeroesOffBringsTheServersFormation()
    {
        using (Play p = new Play())
        {
            ToFormation(p);
            p.Tap("plan05").Expect(() => Text("lbl_wujiangming") == "张飞（Lv.12）", 30, "brief");
            p.Tap("btn_xiazhen").Expect(() => Lineup() == "plan04 guanyu" && Text("lbl_zhujunts") == "主将：1/5"
                && Text("lbl_wujiangming") == null, 60, "张飞 off");
            Assert.Equal("1860", Text("lbl_zhandouli02"));
            p.Tap("btn_qingkong").Expect(() => Shows("确定要清空当前阵容吗？"), 10, "asked").Tap("btn_queding");
            p.Expect(() => Lineup() == "" && Text("lbl_zhujunts") == "主将：0/5", 60, "cleared");
        }
    }

    // Job 46: levelling answers about the buff asked for: 鹤翼阵, fed the other green buffs, rises to its own level 2
    // (levelUpFormationBuff by the buff's id) beside the formation's 鱼鳞阵.
    [Fact]
    public void LevellingAnotherBuffRaisesThatBuff()
    {
        using (Play p = new Play())
        {
            ToFormation(p);
            p.Tap("btn_zhenfa").Expect(() => Shows("鹤翼阵"), 30, "buff list");
            p.Tap("鹤翼阵").Expect(() => Text("lbl_zhenfaming") == "鹤翼阵", 10, "chosen");
            p.Tap("btn_shengji").Expect(() => Text("tbh_zhenshengji") == "鹤翼阵", 30, "level-up");
            p.Tap("btn_zidong");
            UnityHost.RunSeconds(3);
            p.Tap("btn_shengji").Expect(() => Text("lbl_dangqiandengji02") == "2", 60, "levelled");
            List<FormationBuffItem> buffs = GameDataManager.Instance.formationData.FormationBuffList;
            Assert.Equal(50, buffs.Single(b => b.info.id == "f5").info.exp);
            Assert.Equal(2, buffs.Single(b => b.info.id == "f1").info.level);
        }
    }

    // Job 44: 张飞's model dragged off the slots and 张飞 dragged back from the list stands as the same model: the
    // formation scene keeps one model a hero (its scene, its highlight, 关羽 and 张飞).
    [Fact]
    public void AHeroPlacedAgainStandsAsTheSameModel()
    {
        using (Play p = new Play())
        {
            ToFormation(p);
            Assert.True(Program.Drag("zhangfei", "btn_wujiang"));
            p.Expect(() => Lineup() == "plan04 guanyu", 30, "张飞 back in the list");
            Assert.True(Program.Drag("btn_wujiang", "plan05", 1));
            p.Expect(() => Lineup() == "plan04 guanyu, plan05 zhangfei", 30, "张飞 placed again");
            Assert.Equal(4, Util.GetRoot("ConstFormation").transform.childCount);
        }
    }

    // The list's hero icon (MFUIMyHeroIcon) given another hero shows that hero's plus badge or none: 关羽 (quality
    // level 1) has one, 赵云 (quality level 0) has none, and the icon shows none once it is given 赵云.
    [Fact]
    public void AHeroIconGivenAHeroWithoutAPlusBadgeShowsNone()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            MFUIMyHeroIcon icon = new MFUIMyHeroIcon();
            UIStage.Instance.UILayerAddChild(icon);
            icon.Hero = GameDataManager.Instance.roleData.GetHeroByID("h1");
            Assert.True(Shows("img_wj8888jia ["));
            icon.Hero = GameDataManager.Instance.roleData.GetHeroByID("h3");
            Assert.False(Shows("img_wj8888jia ["));
        }
    }

    // Login data without the default formation (index 0), or without any, still loads: the other formations load
    // and the lineup's power is 0.
    [Fact]
    public void LoginDataWithoutTheDefaultFormationStillLoads()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            RoleView role = GameDataManager.Instance.roleData.roleView;
            role.formations = role.formations.Where(f => f.index != 0).ToArray();
            FormationData data = new FormationData();
            data.LoadConfig();
            Assert.Null(data.GetDefaultFormation());
            Assert.Equal("fm1", data.GetFormationByIndex(1).id);
            Assert.Equal(0, data.FormationFight);

            role.formations = new FormationView[0];
            data = new FormationData();
            data.LoadConfig();
            Assert.Null(data.GetDefaultFormation());
        }
    }

    // Job 44: a hero's model dragged off the slots leaves the formation's data too (the server answers the
    // setFormationPosition of C_DOWN with nothing more), so the screen opened again does not bring him back.
    [Fact]
    public void AHeroDraggedOffTheSlotsLeavesTheFormation()
    {
        using (Play p = new Play())
        {
            ToFormation(p);
            Assert.True(Program.Drag("guanyu", "plan06"));
            p.Expect(() => Lineup() == "plan05 zhangfei, plan06 guanyu", 30, "关羽 moved");
            Assert.True(Program.Drag("guanyu", "btn_wujiang"));
            p.Expect(() => Lineup() == "plan05 zhangfei", 30, "关羽 back in the list");
            Assert.Equal(new[] { "h2" }, Default().PosInfo.Values.Select(v => v.heroId));
        }
    }

    // A hero in two formations (关羽 in both of the role's) moved within one keeps his place in the other and
    // stands once in the one moved; a hero placed in one formation stays in the other.
    [Fact]
    public void AHeroMovedInOneFormationKeepsHisPlaceInAnother()
    {
        FormationData data = new FormationData();
        Formation first = new Formation();
        first.index = 0;
        first.PosInfo[Constants.HeroPositionType.C_UP] = new FormationPosView { index = 3, heroId = "h1" };
        Formation second = new Formation();
        second.index = 1;
        second.PosInfo[Constants.HeroPositionType.C_CENTER] = new FormationPosView { index = 4, heroId = "h1" };
        second.PosInfo[Constants.HeroPositionType.F_CENTER] = new FormationPosView { index = 1, heroId = "h3" };
        data.FormationList[0] = first;
        data.FormationList[1] = second;

        data.UpdateHeroPos(second, "h1", Constants.HeroPositionType.C_DOWN);
        data.UpdateHeroPos(first, "h3", Constants.HeroPositionType.B_UP);

        Assert.Equal("h1", first.PosInfo[Constants.HeroPositionType.C_UP].heroId);
        Assert.Equal("h3", first.PosInfo[Constants.HeroPositionType.B_UP].heroId);
        Assert.Equal(new[] { "h1", "h3" }, second.PosInfo.Values.Select(v => v.heroId).OrderBy(id => id));
        Assert.Equal("h1", second.PosInfo[Constants.HeroPositionType.C_DOWN].heroId);
    }
}
