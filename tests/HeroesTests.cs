// The heroes: from the city's hero building, the hero list (HeroViewUI) sorted by HeroComparer, summoning from soul
// shards, where shards come from (HeroSoulAcquire), a hero's detail (HeroInfoUI) with its attribute tab, gear slots,
// one-key strengthen, quality advance, star up, skills, bonds and attendants, as the session's heroes, items and
// config rows give them and the game server's replies and pushes answer.
using System.Collections.Generic;
using System.Linq;
using CommonUI.Editor.UI;
using CommonUI.Node;
using CommonUI.UI;
using MFUI;
using UnityEngine;
using Xunit;
using static Play;

[Collection("Engine")]
public class HeroesTests
{
    // The texts of the visible elements of that name, in the order the screen lists them.
    static List<string> Texts(string name)
    {
        List<string> texts = new List<string>();
        Collect(UIStage.Instance, name, texts);
        return texts;
    }

    static void Collect(DisplayNode node, string name, List<string> texts)
    {
        foreach (DisplayNode c in node.GetChildren())
        {
            if (!c.Visible || c.IsDispose)
                continue;
            UICompment u = c as UICompment;
            if (u != null && u.EditName == name)
                texts.Add(u.DisplayText);
            Collect(c, name, texts);
        }
    }

    static string Text(string name)
    {
        return Texts(name).LastOrDefault();
    }

    // The screen's forms are put away while the engine's objects are still there: the advance effect of the
    // attribute tab hands its camera back to EffectCameraManager on disposal, which the engine's reset (the Play's
    // end) would have destroyed.
    sealed class StageCleared : System.IDisposable
    {
        public void Dispose()
        {
            UIStage.Instance.Dispose();
        }
    }

    // A tap and the half second the screen's forms take to open or close.
    static void Tap(Play p, string name)
    {
        p.Tap(name);
        UnityHost.RunSeconds(0.5f);
    }

    static void Push(string file)
    {
        Push("heroChange", file);
    }

    static void Push(string operation, string file)
    {
        Assert.True(Program.StandIn("push", "role", operation + " " + file));
        UnityHost.RunSeconds(0.5f);
    }

    static Play ToHeroList()
    {
        Play p = new Play();
        p.ToCity();
        p.Tap("citynew_hero");
        p.Expect(() => Play.State() == "StateHeroView" && Texts("lbl_wujiangming").Count > 0, 300, "hero list");
        return p;
    }

    // 关羽's detail: the list's last hero in the formation is 张飞; paging back shows 关羽.
    static Play ToGuanyu()
    {
        Play p = ToHeroList();
        Tap(p, "cav_wujiang001");
        p.Expect(() => Text("lbl_wujiangshuxing_ming") == "张飞", 120, "张飞's detail");
        Tap(p, "img_shangyige");
        Assert.Equal("关羽", Text("lbl_wujiangshuxing_ming"));
        return p;
    }

    // The list's tabs: in the formation (higher stars first), idle owned heroes before those with shards enough to
    // summon, and the ones still short of shards with the shards held against those needed.
    [Fact]
    public void HeroListSortsTheHeroesByTab()
    {
        using (Play p = ToHeroList())
        using (new StageCleared())
        {
            Assert.Equal(new[] { "关羽", "张飞" }, Texts("lbl_wujiangming"));
            Tap(p, "tbn_weiyong");
            Assert.Equal(new[] { "赵云", "诸葛亮" }, Texts("lbl_wujiangming"));
            Assert.Equal("90/80", Text("gag_jianghun"));
            Tap(p, "tbn_weide");
            Assert.Equal(new[] { "黄忠" }, Texts("lbl_wujiangming"));
            Assert.Equal("12/50", Text("gag_jianghun"));
        }
    }

    // A hero with shards enough is summoned after the gold is confirmed; the new hero takes its place in the list.
    [Fact]
    public void SummonTurnsShardsIntoAHero()
    {
        using (Play p = ToHeroList())
        using (new StageCleared())
        {
            Tap(p, "tbn_weiyong");
            Tap(p, "cav_wujiang001");
            Assert.True(Shows("招募需要10000金币，是否招募？"));
            Tap(p, "btn_queding");
            Assert.True(Shows("招募成功"));
            Assert.Equal(new[] { "诸葛亮", "赵云" }, Texts("lbl_wujiangming"));
            Assert.Empty(Texts("gag_jianghun"));
            Push("heroChange.h4.txt");
            Assert.NotNull(GameDataManager.Instance.roleData.GetHeroByTemplateId(1004));
        }
    }

    // A hero short of shards is not summoned: its tap lists where the shards come from, the elite stages of the
    // config and the ways script.Config.AcquireMedConfig gives for its filter; a way to the campaign goes there.
    [Fact]
    public void ShardSourcesListStagesAndWays()
    {
        using (Play p = ToHeroList())
        using (new StageCleared())
        {
            Tap(p, "tbn_weide");
            Tap(p, "cav_wujiang001");
            Assert.Equal("(12/50)", Text("lbl_shuliang"));
            Assert.Equal(new[] { "黄巾精英", "广宗精英" }, Texts("lbl_zhongguanming"));
            Assert.Equal(new[] { "竞技场", "出征" }, Texts("lb_rwname"));
            Tap(p, "btn_qianwang");
            p.Expect(() => Play.State() == "StatePvE", 300, "the campaign");
        }
    }

    // The detail opens from the list with the hero's attributes, pages between the role's heroes and shows the
    // screen's help; StateHeroInfo opens it for the hero its caller leaves in NavToArgs, as a view only.
    [Fact]
    public void HeroDetailFromTheListAndFromStateHeroInfo()
    {
        using (Play p = ToGuanyu())
        using (new StageCleared())
        {
            Assert.Equal("Lv.15", Text("gag_exp2"));
            Assert.Equal("1860", Text("lbl_zhandouli2"));
            Assert.Equal(new[] { "生命：", "武力：", "智力：" }, Texts("lbl_qixue").Take(3));
            Assert.Equal(new[] { "桃园结义", "佩玉" }, Texts("lbl_yuanfen"));
            Tap(p, "btn_bangzhu");
            Assert.True(Shows("武将信息：查看武将的属性"));
            Tap(p, "btn_queding");

            HeroData zhaoyun = GameDataManager.Instance.roleData.GetHeroByTemplateId(1003);
            GameDataManager.Instance.roleData.extendData["NavToArgs"] = new object[] { zhaoyun, true };
            ScreenViewMgr.Instance.NavTo("StateHeroInfo");
            p.Expect(() => Play.State() == "StateHeroInfo" && Text("lbl_wujiangshuxing_ming") == "赵云", 300, "StateHeroInfo");
            UETextButton starUp = UIStage.Instance.FindNode("btn_shengxingzi") as UETextButton;
            Assert.False(starUp.Enable);
        }
    }

    // Gear slots: an empty slot lists the hero's bond gear, whose fragments compose a piece (chip:compoundChip); the
    // pieces not worn go on (hero:setHeroEquip); a long touch on a worn piece takes it off (hero:removeHeroEquip).
    [Fact]
    public void GearSlotsPutOnComposeAndTakeOff()
    {
        using (Play p = ToGuanyu())
        using (new StageCleared())
        {
            HeroData guanyu = GameDataManager.Instance.roleData.GetHeroByTemplateId(1001);
            Tap(p, "cav_shi");
            Assert.Equal(new[] { "残玉(0/10)", "玉佩(20/20)" }, Texts("lbl_wujiangming").Where(t => t.Contains("玉")));
            Assert.Equal("可合成", Texts("lbl_zhuangbeiyu01").Last());
            Tap(p, "cav_dianji");
            Assert.True(Shows("恭喜获得玉佩"));
            Tap(p, "btn_queding");
            Tap(p, "cav_xie");
            Tap(p, "tbn_weizhuang");
            Tap(p, "cav_dianji");
            Assert.Equal("e5", guanyu.equips[3].equipView.id);
            Assert.True(Program.Hold("cav_tubiao8888", 1.5f));
            Assert.True(Shows("是否卸下该装备？"));
            Tap(p, "btn_queding");
            p.Expect(() => guanyu.equips[4] == null, 120, "the blade taken off");
            Assert.NotNull(guanyu.equips[3]);
        }
    }

    // An orange bond piece (张飞's 丈八蛇矛) composes in its own popup (CompoundYellowEquip): without fragments enough
    // it refuses; with the fragments the server's push brings, it composes (chip:compoundChip) and tells what it gave;
    // leaving the hero's detail clears the popup's flags.
    [Fact]
    public void OrangeGearComposesFromItsFragments()
    {
        using (Play p = ToHeroList())
        using (new StageCleared())
        {
            Tap(p, "cav_wujiang001");
            p.Expect(() => Text("lbl_wujiangshuxing_ming") == "张飞", 120, "张飞's detail");
            Tap(p, "cav_wu");
            Assert.Equal("丈八蛇矛(0/30)", Texts("lbl_wujiangming").Last());
            Tap(p, "cav_dianji");
            Assert.Equal("合成丈八蛇矛", Text("lbl_tishilan"));
            Assert.True(Shows("丈八蛇矛碎片：0/30"));
            Tap(p, "btn_queding");
            Assert.True(Shows("碎片不足，无法合成"));
            Tap(p, "btn_guanbi");
            Push("itemChange", "itemChange.c20104.txt");
            Tap(p, "cav_dianji");
            Assert.True(Shows("丈八蛇矛碎片：30/30"));
            Tap(p, "btn_queding");
            Assert.True(Shows("恭喜获得丈八蛇矛"));
            // leaving the hero's detail (a touch beside the gear list closes it, 返回 the detail) forgets the popup,
            // which the hero list would otherwise open again
            Tap(p, "btn_queding");
            Tap(p, "btn_fanhui");
            Tap(p, "btn_fanhui");
            Assert.False(HeroSoulAcquire.uiFromOrangeCompound || HeroSoulAcquire.uiFromGenghuanOrangeCompound);
        }
    }

    // One-key strengthen shows the cap at the role's level and its gold, and every piece the server raised.
    [Fact]
    public void OneKeyStrengthenRaisesTheWornGear()
    {
        using (Play p = ToGuanyu())
        using (new StageCleared())
        {
            Tap(p, "btn_yijianqiang");
            Assert.Equal("30", Text("lbl_tishi002"));
            Assert.Equal(new[] { "5", "8" }, Texts("lbl_tb8888dj02").Skip(Texts("lbl_tb8888dj02").Count - 2));
            p.Tap("btn_yjqz");
            p.Expect(() => Text("btn_yjqz") == "确定", 300, "the strengthen played");
            Assert.Equal(new[] { "30", "30" }, Texts("lbl_tb8888dj02").Skip(Texts("lbl_tb8888dj02").Count - 2));
        }
    }

    // Quality advance: what the next level adds and costs, merit's sources (script.common.AcquireFeat), the
    // server's advance with the gold it gives back (script.common.ChestInfoUI), then the hero as the server sends it.
    [Fact]
    public void QualityAdvanceShowsCostsReturnsAndTheNewLevel()
    {
        using (Play p = ToGuanyu())
        using (new StageCleared())
        {
            Tap(p, "btn_jinjiezi");
            Assert.Equal("关羽+2", Text("lbl_shensimayi"));
            Assert.Equal("5/5", Text("tbh_shuzi7"));
            Assert.Equal("2000", Text("lbl_shuzi8"));
            Tap(p, "btn_gongxun");
            Assert.Equal(new[] { "广宗精英" }, Texts("lbl_zhongguanming"));
            Tap(p, "btn_guanbi");
            Tap(p, "btn_quedingshengxing");
            Assert.True(Shows("金币×2000"));
            Tap(p, "btn_queding");
            Push("heroChange.h1-quality.txt");
            p.Expect(() => Text("lbl_zhandouli2") == "1950", 300, "the advanced hero");
            Assert.Equal(2, GameDataManager.Instance.roleData.GetHeroByTemplateId(1001).heroView.qualityLevel);
        }
    }

    // Star up: the growth now and after, the shards and gold of the next star, then the hero the server sends.
    [Fact]
    public void StarUpShowsCostsAndTheNewStar()
    {
        using (Play p = ToGuanyu())
        using (new StageCleared())
        {
            Assert.Equal("30/30", Text("gag_shengxing"));
            Tap(p, "btn_shengxingzi");
            Assert.Equal("30/30", Text("lbl_shuzi7"));
            Assert.Equal("8000", Text("lbl_shuzi8"));
            Tap(p, "btn_quedingshengxing");
            Push("heroChange.h1-star.txt");
            p.Expect(() => Text("gag_shengxing") == "30/50", 300, "the next star's shards");
            Assert.Equal("1990", Text("lbl_zhandouli2"));
        }
    }

    // Skills: with no points left a level-up offers to buy points (hero:buyHeroSkillPoint); a point that comes back
    // with time raises a skill (hero:heroSkillLevelUp).
    [Fact]
    public void SkillsBuyPointsWhenNoneAreLeftAndLevelUp()
    {
        using (Play p = ToGuanyu())
        using (new StageCleared())
        {
            Tap(p, "tbn_jineng");
            Assert.Equal(new[] { "拖刀斩", "青龙出海", "武圣" }, Texts("lbl_jinengming"));
            Assert.Equal("0", Text("lbl_jjdszhi"));
            Tap(p, "btn_jiajineng");
            Assert.True(Shows("是否花费20元宝购买10个技能点？"));
            Tap(p, "btn_queding");
            Assert.True(Shows("购买技能点成功"));
            p.Expect(() => Text("lbl_jjdszhi") == "1", 300, "a point back");
            Assert.Equal("Lv.0", Texts("tbh_jinenglv").Last());
            Tap(p, "btn_jiajineng");
            Assert.Equal("Lv.1", Texts("tbh_jinenglv").Last());
            Assert.Equal("0", Text("lbl_jjdszhi"));
        }
    }

    // Bonds and attendants: a gear bond's upgrade (script.common.YuanfenUpgrade, hero:activeHeroRelation); an
    // attendant chosen from the idle heroes (hero:setHeroAttendant), taken away again, and a slot's special partner
    // drawn anew (hero:resetAttendant).
    [Fact]
    public void BondUpgradeAndAttendants()
    {
        using (Play p = ToGuanyu())
        using (new StageCleared())
        {
            Tap(p, "tbn_yuanfen");
            Tap(p, "btn_shengji");
            Assert.True(Shows("佩玉 1级 → 2级"));
            Tap(p, "btn_queding");
            Assert.True(Shows("缘分升级成功"));
            Tap(p, "tbn_suicong");
            Assert.Equal("特殊随从：赵云", Texts("lbl_teshusuicong1").Single());
            Tap(p, "cav_wujiangdi1");
            Tap(p, "cav_wujiang001");
            Assert.True(Shows("随从设置成功"));
            Push("heroChange.h1-attendant.txt");
            Assert.Equal("赵云", Text("lbl_suicongm1"));
            Assert.Equal("特殊随从已激活", Text("lbl_teshusuicong1"));
            Tap(p, "btn_chexiaosuicong1");
            Assert.True(Shows("已撤下随从"));
            Assert.Equal("点击添加随从", Text("lbl_suicongm1"));
            Tap(p, "btn_an01");
            Assert.True(Shows("重置将失去当前的特殊随从，是否继续？"));
            Tap(p, "btn_queding");
            Assert.True(Shows("重置成功"));
            Assert.Equal("特殊随从：张飞", Text("lbl_teshusuicong1"));
        }
    }

    // A hero's card shows his full picture (hero.img) and his skills' icons (skill.Icon), with no toast of a missing
    // picture.
    [Fact]
    public void HeroCardShowsThePictureAndTheSkillIcons()
    {
        using (Play p = ToHeroList())
        using (new StageCleared())
        {
            Tap(p, "cav_wujiang001");
            p.Expect(() => Text("lbl_wujiangshuxing_ming") == "张飞", 120, "张飞's detail");
            Assert.True(Shows("img_tujian [/xSanguo/icons/hero/img/zhangfei.png]"));
            Assert.True(Shows("skill/icon/skill_1201.png") && Shows("skill/icon/skill_1202.png"));
            Assert.False(Shows("图片缺失"));
        }
    }

    // 张飞's bonds tab lists his three bonds, two a row: the second row's empty cell holds none.
    [Fact]
    public void BondsTabListsAnOddNumberOfBonds()
    {
        using (Play p = ToHeroList())
        using (new StageCleared())
        {
            Tap(p, "cav_wujiang001");
            p.Expect(() => Text("lbl_wujiangshuxing_ming") == "张飞", 120, "张飞's detail");
            Tap(p, "tbn_yuanfen");
            Assert.Equal(new[] { "桃园结义", "蛇矛", "五虎上将" }, Texts("lbl_tyjy1"));
        }
    }

    // Paging from 关羽 (two bonds) to 赵云 (three) shows 赵云 as he is, without gear and with his three bonds, in the
    // detail and in the bonds tab.
    [Fact]
    public void PagingToAHeroWithMoreBondsShowsHisGearAndBonds()
    {
        using (Play p = ToHeroList())
        using (new StageCleared())
        {
            Tap(p, "关羽");
            p.Expect(() => Text("lbl_wujiangshuxing_ming") == "关羽", 120, "关羽's detail");
            Tap(p, "img_shangyige");
            Assert.Equal("赵云", Text("lbl_wujiangshuxing_ming"));
            Assert.Empty(Texts("lbl_tb8888dj02"));
            Assert.Equal(new[] { "桃园结义", "虎威", "五虎上将" }, Texts("lbl_yuanfen"));
            Tap(p, "img_xiayige");
            Tap(p, "tbn_yuanfen");
            Tap(p, "img_shangyige");
            Assert.Equal(new[] { "桃园结义", "虎威", "五虎上将" }, Texts("lbl_tyjy1"));
        }
    }

    // A summon shows the new hero's card (the Lua script.State.StateRecruit.RecruitRecallResultUI) as the table hero
    // describes it, before the server's push brings the hero; the confirm closes it.
    [Fact]
    public void SummonShowsTheNewHerosCard()
    {
        using (Play p = ToHeroList())
        using (new StageCleared())
        {
            Tap(p, "tbn_weiyong");
            Tap(p, "cav_wujiang001");
            Tap(p, "btn_queding");
            Assert.Equal("诸葛亮", Text("lbl_biaoti"));
            Assert.Equal("卧龙先生，运筹帷幄之中。", Text("tbx_jianjie"));
            Assert.NotNull(UIStage.Instance.FindNode("cav_kapian").GetChildren().OfType<MFUIHeroCard>().SingleOrDefault());
            Tap(p, "btn_queding");
            Assert.Null(UIStage.Instance.FindNode("cav_kapian"));
        }
    }

    // A tap on the card of the hero's detail shows the card's detail (the Lua HeroCardDetailModule.ShowHeroCard), and
    // so does its 3D button (RecruitRecallResultUI in its state "stateShow").
    [Fact]
    public void HeroCardTapShowsTheCardsDetail()
    {
        using (Play p = ToGuanyu())
        using (new StageCleared())
        {
            Tap(p, "cav_tujian");
            Assert.Equal("关羽", Text("lbl_biaoti"));
            Assert.Equal("武圣，温酒斩华雄，过五关斩六将。", Text("tbx_jianjie"));
            Tap(p, "btn_queding");
            Tap(p, "btn_3d");
            Assert.Equal("关羽", Text("lbl_biaoti"));
        }
    }

    // A summon answers about the hero asked for: 黄忠, his shards brought to 50 by the server, is summoned as himself,
    // and the server's push after the summon (heroChange) gives the role the hero, whose detail opens once his new
    // card is closed.
    [Fact]
    public void SummonAnswersTheHeroAskedForAndItsPushOpensHim()
    {
        using (Play p = ToHeroList())
        using (new StageCleared())
        {
            Push("itemChange", "itemChange.s1005.txt");
            Tap(p, "tbn_weiyong");
            Tap(p, "黄忠");
            Tap(p, "btn_queding");
            p.Expect(() => GameDataManager.Instance.roleData.GetHeroByTemplateId(1005) != null, 60, "黄忠 pushed");
            Assert.Equal("h5", GameDataManager.Instance.roleData.GetHeroByTemplateId(1005).heroView.id);
            Assert.Null(GameDataManager.Instance.roleData.GetHeroByTemplateId(1004));
            Tap(p, "btn_queding");
            Tap(p, "黄忠");
            p.Expect(() => Text("lbl_wujiangshuxing_ming") == "黄忠", 120, "黄忠's detail");
        }
    }

    // The attribute rows sort by property_compare's Sort whatever order the hero's properties come in.
    [Fact]
    public void AttributeRowsSortByTheirOrderWhateverOrderTheyComeIn()
    {
        using (Play p = new Play())
        {
            p.ToLogin();
            IComparer<TabUIHeroValue.RowData> comparer = (IComparer<TabUIHeroValue.RowData>)System.Activator.CreateInstance(
                typeof(TabUIHeroValue).GetNestedType("PropertyComparer", System.Reflection.BindingFlags.NonPublic), true);
            List<TabUIHeroValue.RowData> rows = new[] { "magic", "power", "hp" }
                .Select(code => new TabUIHeroValue.RowData { txtLeft = code, txtEn = code }).ToList();
            rows.Sort(comparer);
            Assert.Equal(new[] { "hp", "power", "magic" }, rows.Select(r => r.txtEn));
        }
    }

    // Paging to another hero and back redraws the attribute rows without leaving the old rows' tip canvases on the
    // detail.
    [Fact]
    public void PagingLeavesNoTipCanvasesOfTheOldRows()
    {
        using (Play p = ToGuanyu())
        using (new StageCleared())
        {
            HeroInfoUI form = (HeroInfoUI)UIStage.Instance.FindNode(n => n is HeroInfoUI);
            System.Func<int> tips = () => form.root.GetChildren().Count(c => c.GetType() == typeof(UECanvas) && !c.Visible);
            int before = tips();
            Tap(p, "img_xiayige");
            Tap(p, "img_shangyige");
            Assert.Equal("关羽", Text("lbl_wujiangshuxing_ming"));
            Assert.Equal(before, tips());
        }
    }

    // One-key strengthen answers about the hero asked for: 张飞's armour (e3, level 6) rises, not 关羽's gear.
    [Fact]
    public void OneKeyStrengthenRaisesThatHerosGear()
    {
        using (Play p = ToHeroList())
        using (new StageCleared())
        {
            Tap(p, "cav_wujiang001");
            p.Expect(() => Text("lbl_wujiangshuxing_ming") == "张飞", 120, "张飞's detail");
            Tap(p, "btn_yijianqiang");
            Assert.Equal("6", Texts("lbl_tb8888dj02").Last());
            p.Tap("btn_yjqz");
            p.Expect(() => Text("btn_yjqz") == "确定", 300, "the strengthen played");
            Assert.Equal("30", Texts("lbl_tb8888dj02").Last());
        }
    }
}
