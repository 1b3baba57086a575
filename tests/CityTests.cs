// The main city: the main loading (script.MainLoading through GameSession.initSession) loads the session's first data
// from the game server's replies and goes on to StateMainMenu, whose city turns the bundle's buildings into menus and
// whose HUD (MainUI) shows the role; a building's tap (a touch RegionUIForm's raycast resolves) opens its module.
using System;
using System.Linq;
using com.GardeVan.Protocol;
using CommonUI.Editor.UI;
using CommonUI.UI;
using MFUI;
using UnityEngine;
using Xunit;
using static Play;

[Collection("Engine")]
public class CityTests
{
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
            Assert.Equal(10, equips.items.Count);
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

    // The loading screen shows the tips and, when the server pushes a ranking's top three (loginRankList), their
    // heads, names and values under the ranking's title.
    [Fact]
    public void LoadingScreenShowsTipsAndAPushedRankingsTopThree()
    {
        using (Play p = new Play())
        {
            p.ToLogin();
            p.Tap("btn_jinru");
            p.Expect(() => Play.State() == "StateMainLoading" && GameSession.Instance.roleCallback != IntPtr.Zero, 300, "main loading");
            Assert.Contains(((UETextBoxHtml)UIStage.Instance.FindNode("tbx_tips")).RichTextLayer.GetText(),
                new[] { "tips_loading_1", "tips_loading_2", "tips_loading_3", "tips_loading_4" }.Select(LangManager.Get));
            Assert.Null(UIStage.Instance.FindNode("cav_top"));
            Assert.True(Program.StandIn("push", "role", "loginRankList loginRankList.txt"));
            p.Expect(() => UIStage.Instance.FindNode("cav_top") != null, 10, "ranking shown");
            Assert.Equal("竞技场前三名", Text("lbl_biaoti01"));
            Assert.Equal(new[] { "曹孟德", "孙仲谋", "刘玄德" }, new[] { Text("lbl_ming1"), Text("lbl_ming2"), Text("lbl_ming3") });
            Assert.Contains("head_sunquan", UIStage.Instance.DumpTree());
            p.Expect(() => Play.State() == "StateMainMenu", 3000, "main city");
        }
    }

    // Stamina: the server's view of the day's purchases is confirmed and bought; once the day's purchases are used
    // up, the game offers the VIP screen instead (a Lua screen: the city stays).
    [Fact]
    public void BuyingStaminaConfirmsAndStopsAtTheDaysLimit()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            p.Tap("btn_tianjiatili");
            p.Expect(() => Shows("是否花费100元宝购买60军令？") && Shows("\"1/2\""), 60, "purchase confirm");
            p.Tap("btn_queding");
            p.Expect(() => Shows("购买成功") && !Shows("是否花费"), 60, "bought");
            p.Tap("btn_tianjiatili");
            p.Expect(() => Shows("今日军令购买次数已用完"), 60, "day's limit told");
            p.Tap("btn_queding");
            Assert.Equal(true, XSanguoLuaEngine.Lua.doString("return DataManager.vip.changeToVip"));
            Assert.Equal("StateMainMenu", Play.State());
        }
    }

    // Back in the city asks whether to quit: cancelling stays, confirming ends the program through the SDK.
    [Fact]
    public void BackAsksToQuitAndConfirmingEndsTheProgram()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            Program.Back();
            Assert.True(Shows("确定要退出游戏吗？"));
            p.Tap("btn_quxiao");
            Assert.False(Shows("确定要退出游戏吗？"));
            Assert.False(UnityHost.QuitRequested);
            Program.Back();
            p.Tap("btn_queding");
            Assert.True(UnityHost.QuitRequested);
        }
    }

    // The server's red dots show on the buttons registered for them: pushed before the city shows, they wait for it.
    [Fact]
    public void PushedRedDotsShowOnTheirButtons()
    {
        using (Play p = new Play())
        {
            p.ToLogin();
            p.Tap("btn_jinru");
            p.Expect(() => Play.State() == "StateMainLoading" && GameSession.Instance.roleCallback != IntPtr.Zero, 300, "main loading");
            Assert.True(Program.StandIn("push", "role", "showRedPointOnMajorUI showRedPointOnMajorUI.txt"));
            p.Expect(() => Play.State() == "StateMainMenu" && ScreenViewMgr.Instance.currentView.isRunning, 3000, "main city");
            Assert.NotNull(UIStage.Instance.FindNode("img_shangchengtixing"));
            Assert.NotNull(UIStage.Instance.FindNode("img_renwutixing"));
        }
    }

    // The announcements open from the HUD with the server's list; the first is shown, another is chosen.
    [Fact]
    public void AnnouncementsOpenWithTheServersList()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            p.Tap("btn_gonggao");
            p.Expect(() => Shows("开服七日内登录即可领取丰厚奖励"), 60, "first announcement");
            Assert.Equal("开服七日庆典", Text("lbl_biaoti"));
            Assert.True(Shows("tbn_gganniu \"系统公告\""));
            p.Tap("tbn_gganniu");
            p.Expect(() => Shows("本服将于每周一凌晨进行例行维护"), 60, "second announcement");
            Assert.Equal("服务器维护公告", Text("lbl_biaoti"));
        }
    }

    // The scrolling banner (MFUISclAnnounce, filled from Lua) carries an announcement across the top of the city.
    [Fact]
    public void BannerScrollsAnAnnouncement()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            p.Tap("ButtonDebug").Tap("打开控制台");
            Assert.True(Program.Type("InputLua", "MFUISclAnnounce.getInstance():Show(UIUtils.FormatHtmlText('<font>曹孟德在竞技场登顶第一！</font>'))"));
            p.Tap("执行").Expect(() => Text("tbh_zoumadeng") == "曹孟德在竞技场登顶第一！", 10, "the banner");
        }
    }

    // The texts of keys the shipped data reaches: the not-enough-yuanbao popup after a purchase the server refuses,
    // and the server's name the SDK is handed (zone, 区, name).
    [Fact]
    public void NotEnoughYuanbaoAndTheServersNameReadAsText()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            Assert.True(Program.StandIn("server", "answer", "copy.buyMilitaryOrder noyuanbao.txt"));
            p.Tap("btn_tianjiatili").Expect(() => Shows("VitConfirmUI"), 60, "stamina offered");
            p.Tap("btn_queding").Expect(() => Text("lbl_tishilan") == "元宝不足", 60, "not enough yuanbao");
            Assert.Equal("是否前往充值？", Text("tbx_wenben"));
            Assert.Equal("01区本地一服", GameDataManager.Instance.GenerateUserExtraData(1).serverName);
        }
    }

    // A tap whose handler throws (the gold "+": its Lua screen GoldExchangeUI is not in the project) loses no later tap.
    [Fact]
    public void AfterATapWhoseHandlerThrowsTheNextTapWorks()
    {
        using (Play p = new Play())
        {
            p.ToCity().Tap("btn_tianjiajinbi");
            UnityHost.RunSeconds(0.1f);
            p.Tap("btn_zhanzhen").Expect(() => Play.State() == "StateZhenfa", 300, "formation screen");
        }
    }

    // Stamina bought: the view opened and cancelled uses nothing of the day; the purchase's pushes (itemChange,
    // rolePropertyChange) show on the HUD, and the day's count follows the purchases.
    [Fact]
    public void BoughtStaminaShowsOnTheHudAndTheDayCountsPurchases()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            p.Tap("btn_tianjiatili");
            p.Expect(() => Shows("\"1/2\""), 60, "purchase confirm").Tap("btn_quxiao");
            p.Expect(() => !Shows("是否花费"), 60, "cancelled").Tap("btn_tianjiatili");
            p.Expect(() => Shows("\"1/2\""), 60, "purchase confirm again").Tap("btn_queding");
            p.Expect(() => Text("lbl_tili") == "120" && Text("lbl_yuanbao") == "780", 300, "the HUD after the purchase");
            p.Tap("btn_tianjiatili");
            p.Expect(() => Shows("今日军令购买次数已用完"), 60, "day's limit told");
        }
    }

    // Back from the formation screen (whose 3D formation pitches the camera), the city camera looks at the city as it
    // first did: its buildings still take a touch.
    [Fact]
    public void BuildingsTakeATouchAfterTheFormationScreen()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            p.Tap("btn_zhanzhen");
            p.Expect(() => Play.State() == "StateZhenfa" && ScreenViewMgr.Instance.currentView.isRunning, 300, "formation screen");
            p.Tap("btn_fanhui");
            p.Expect(() => Play.State() == "StateMainMenu" && ScreenViewMgr.Instance.currentView.isRunning, 300, "back in the city");
            p.Tap("citynew_hero");
            p.Expect(() => Play.State() == "StateHeroView", 300, "the heroes' screen");
        }
    }

    // Entering the city records the role as the last one played, so that entering as another role later clears the
    // notifications kept for this one.
    [Fact]
    public void EnteringTheCityRecordsTheRoleAsTheLastOne()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            Assert.Equal(GameDataManager.Instance.roleData.roleView.id, PlayerPrefs.GetString("LastRole"));
        }
    }
}
