// The main city: the main loading (script.MainLoading through GameSession.initSession) loads the session's first data
// from the game server's replies and goes on to StateMainMenu, whose city turns the bundle's buildings into menus and
// whose HUD (MainUI) shows the role; a building's tap (a touch RegionUIForm's raycast resolves) opens its module.
using System;
using System.Linq;
using CommonUI.Editor.UI;
using CommonUI.UI;
using MFUI;
using Xunit;

[Collection("Engine")]
public class CityTests
{
    static string Text(string name)
    {
        UICompment node = UIStage.Instance.FindNode(name) as UICompment;
        if (node is UELabel)
            return ((UELabel)node).Text;
        if (node is UEGauge)
            return ((UEGauge)node).Text;
        return null;
    }

    static bool Shows(string text)
    {
        return UIStage.Instance.DumpTree().Contains(text);
    }

    // The session loads the role of getRoleViewList with its heroes, items, equipment and formations, each backed by
    // its config row (a hero, item or equipment without one is dropped), then the city is entered.
    [Fact]
    public void MainLoadingLoadsTheSessionsDataAndEntersTheCity()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            Assert.Equal(GameSession.State.Loaded, GameSession.Instance.state);
            RoleData role = GameDataManager.Instance.roleData;
            Assert.Equal(new[] { 1001, 1002, 1003 }, role.heroList.Select(h => h.heroConfig.ID));
            ItemData items = GameDataManager.Instance.itemData;
            Assert.Equal(15, items.items.Count);
            Assert.True(role.GetHeroByID("h1").soul != null && !role.GetHeroByID("h1").isEnoughSoul);
            Assert.Equal(new[] { 1001, 1004, 1005 }, items.souls.Keys.OrderBy(k => k));
            EquipData equips = GameDataManager.Instance.equipData;
            Assert.Equal(9, equips.items.Count);
            Assert.Equal(new[] { "e2", null, null, null, "e1", null }, role.GetHeroByID("h1").equips.Select(e => e == null ? null : e.equipView.id));
            FormationData formations = GameDataManager.Instance.formationData;
            Assert.Equal(2, formations.FormationList.Count);
            Formation formation = formations.GetDefaultFormation();
            Assert.Equal(new[] { "h1", "h2" }, formation.PosInfo.Values.Select(v => v.heroId).OrderBy(id => id));
            Assert.Equal("鱼鳞阵", formation.currFormationBuff.config.Name);
        }
    }

    // The HUD: name, level, rank, experience against the level's, fight power, gold, yuanbao, stamina against the
    // level's cap, the VIP badge and the salary marker.
    [Fact]
    public void HudShowsTheRolesData()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            p.Expect(() => Text("lbl_jinbi") == "125,000", 60, "gold shown");
            Assert.Equal("刘玄德", Text("lbl_name"));
            Assert.Equal("15", Text("lbl_dengji"));
            Assert.Equal("伍长", Text("lbl_guanjie"));
            Assert.Equal("820/1500", Text("gag_jingyantiao"));
            Assert.Equal("3560", Text("lbl_zhanli02"));
            Assert.Equal("880", Text("lbl_yuanbao"));
            Assert.Equal("60", Text("lbl_tili"));
            Assert.Equal("/100", Text("lbl_tili2"));
            Assert.NotNull(UIStage.Instance.FindNode("cav_vip"));
            Assert.Contains("ui_common_shuzi2", UIStage.Instance.DumpTree());
            Assert.NotNull(UIStage.Instance.FindNode("img_lingqufenglu3"));
        }
    }

    // An open module's building opens its screen; one above the role's level, or one not open, says so and stays.
    [Fact]
    public void TappingABuildingOpensItsScreenOrSaysWhyNot()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            p.Tap("citynew_pvp");
            p.Expect(() => Shows("该功能20级开启"), 60, "level told");
            p.Tap("citynew_guild");
            p.Expect(() => Shows("该功能暂未开放"), 300, "closed module told");
            Assert.Equal("StateMainMenu", Play.State());
            p.Tap("citynew_zhenfa");
            p.Expect(() => Play.State() == "StateZhenfa", 300, "formation screen");
        }
    }
}
