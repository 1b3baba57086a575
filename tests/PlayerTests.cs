// The player's panel and the role's own jobs, reached from the city's head (MainUI.OpenPlayerUI -> PlayerUI): the
// role's data, rename (also opened by the showRenameUI push), a nameless role's creation, the salary, head and frame,
// the settings with their notifications, and the level-up notice. The data is the app's own (the role's replies, the
// head, frame, rank and notification rows in config.sql, the Lua modules BubbleItemTips and RoleLevelUpUI).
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
public class PlayerTests
{
    static RoleView Role
    {
        get { return GameDataManager.Instance.roleData.roleView; }
    }

    // A form is there once its element shows and its opening animation is over.
    static Play Opened(Play p, string element)
    {
        p.Expect(() => UIStage.Instance.FindNode(element) != null, 120, element + " shown");
        UnityHost.RunFrames(15);
        return p;
    }

    static Play ToPanel(Play p)
    {
        p.ToCity();
        return Opened(p.Tap("img_touxiang"), "btn_fenglu");
    }

    // The head opens the panel with the role's name, level, exp against the level's, rank and VIP, and the salary
    // marker while there is salary to claim.
    [Fact]
    public void HeadOpensThePanelWithTheRolesData()
    {
        using (Play p = new Play())
        {
            ToPanel(p);
            Assert.True(UIStage.Instance.FindNode("ui_main_wanjiaxinxi") != null);
            Assert.Equal("刘玄德", Text("lbl_name"));
            Assert.Equal("15", Text("lbl_dengji"));
            Assert.Equal("820/1500", Text("lbl_jingyan"));
            Assert.Equal("伍长", Text("lbl_guanjie"));
            Assert.Equal("2", Text("lbl_vip"));
            Assert.NotNull(UIStage.Instance.FindNode("img_lingqufenglu"));
            p.Tap("btn_guanbi");
            p.Expect(() => UIStage.Instance.FindNode("ui_main_wanjiaxinxi") == null, 60, "panel closed");
        }
    }

    // The server's showRenameUI push during the loading opens the rename form in the city; an empty name is refused
    // with the code's message and nothing sent; the random name (with its cost) is taken, and the HUD shows it.
    [Fact]
    public void RenamePushOpensTheFormThatRefusesAnEmptyNameAndRenames()
    {
        using (Play p = new Play())
        {
            p.ToLogin().Tap("btn_jinru");
            p.Expect(() => IceManager.GameServer.Push("role", "showRenameUI", ""), 900, "showRenameUI pushed");
            p.Expect(() => Play.State() == "StateMainMenu", 3000, "reached the main city");
            Opened(p, "ui_main_gaimingzi");
            Assert.Equal("刘玄德", Text("ipt_srname"));
            Assert.Equal("100", Text("lbl_yuanbao1"));
            Assert.True(Program.Type("ipt_srname", "  "));
            p.Tap("btn_queding");
            p.Expect(() => Shows("名字不能为空"), 30, "empty name refused");
            Assert.Equal("刘玄德", Role.name);
            p.Tap("btn_suiji");
            p.Expect(() => Text("ipt_srname") == "马孟起", 30, "random name");
            p.Tap("btn_queding");
            p.Expect(() => Role.name == "马孟起", 30, "renamed");
            p.Expect(() => Shows("改名成功") && UIStage.Instance.FindNode("ui_main_gaimingzi") == null, 60, "form closed");
            Assert.Equal("马孟起", Text("lbl_name"));
        }
    }

    // A role the server has not named yet (server newrole) is created in the city: sex, a random name, setSexAndName; the role takes
    // the name, the sex and the server's head, and the HUD shows them.
    [Fact]
    public void NamelessRoleIsCreatedInTheCity()
    {
        using (Play p = new Play())
        {
            p.ToLogin();
            Assert.True(Program.StandIn("server", "newrole", ""));
            p.Tap("btn_jinru");
            p.Expect(() => Play.State() == "StateMainMenu", 3000, "reached the main city");
            Opened(p, "ui_main_qimingzi");
            Assert.Equal("赵子龙", Text("ipt_srname"));
            p.Tap("cav_nv");
            Assert.Null(UIStage.Instance.FindNode("img_nanxz"));
            Assert.NotNull(UIStage.Instance.FindNode("img_nvxz"));
            Assert.True(Program.Type("ipt_srname", "孙尚香"));
            p.Tap("btn_queding");
            p.Expect(() => Role.name == "孙尚香", 30, "role named");
            Assert.Equal(0, Role.sex);
            Assert.Equal("head_sunshangxiang", Role.headImg);
            p.Expect(() => Shows("角色创建成功") && UIStage.Instance.FindNode("ui_main_qimingzi") == null, 60, "form closed");
            Assert.Equal("孙尚香", Text("lbl_name"));
        }
    }

    // The rank's salary: yuanbao and an item, claimed once; each is told in a bubble, and the markers go off.
    [Fact]
    public void SalaryIsClaimedAndToldInBubbles()
    {
        using (Play p = new Play())
        {
            Opened(ToPanel(p).Tap("btn_fenglu"), "ui_tanchuang_mengjiangli");
            Assert.Equal("×20", Text("lbl_huodeshuzi1"));
            Assert.Equal("×5", Text("lbl_huodeshuzi2"));
            Assert.Contains("med2", UIStage.Instance.DumpTree());
            p.Tap("btn_quxiaoanniu");
            p.Expect(() => Shows("元宝 ×20") && Shows("扫荡令 ×5"), 30, "bubbles");
            Assert.Equal(0, Role.remainSalaryTimes);
            Assert.Null(UIStage.Instance.FindNode("img_lingqufenglu"));
            Assert.Null(UIStage.Instance.FindNode("img_lingqufenglu3"));
            p.Expect(() => UIStage.Instance.FindNode("ui_tanchuang_mengjiangli") == null, 60, "salary closed");
            // nothing left to claim: the button opens nothing
            p.Tap("btn_fenglu");
            UnityHost.RunFrames(15);
            Assert.Null(UIStage.Instance.FindNode("ui_tanchuang_mengjiangli"));
        }
    }

    // The head list shows the role's heads with the current one first and a locked one without its button; a head in
    // use goes to the server and to the HUD. The frame list likewise; the frame in use can be taken off.
    [Fact]
    public void HeadAndFrameAreChosenFromTheirLists()
    {
        using (Play p = new Play())
        {
            Opened(ToPanel(p).Tap("btn_touxiang"), "scl_huadongdi");
            string tree = UIStage.Instance.DumpTree();
            Assert.True(tree.IndexOf("head_liubei") < tree.IndexOf("head_guanyu") && tree.IndexOf("head_guanyu") < tree.IndexOf("head_zhaoyun"));
            Assert.Contains("未获得", tree);
            p.Tap("btn_shiyong");
            p.Expect(() => Role.headImg == "head_zhaoyun~frame_vip2", 30, "head set");
            p.Expect(() => UIStage.Instance.FindNode("scl_huadongdi") == null, 60, "heads closed");
            Assert.Contains("img_touxiang [/xSanguo/icons/role/head/head_zhaoyun.png]", UIStage.Instance.DumpTree());

            Opened(p.Tap("btn_touxiangkuang"), "scl_huadongdi");
            tree = UIStage.Instance.DumpTree();
            Assert.True(tree.IndexOf("frame_vip2") < tree.IndexOf("frame_vip5") && tree.IndexOf("frame_vip5") < tree.IndexOf("frame_champion"));
            Assert.Contains("卸下", tree);
            p.Tap("btn_shiyong");
            p.Expect(() => Role.headImg == "head_zhaoyun~frame_vip5", 30, "frame set");
            p.Expect(() => UIStage.Instance.FindNode("scl_huadongdi") == null, 60, "frames closed");
            Assert.Contains("img_touxiangkuang [/xSanguo/icons/role/head/frame_vip5.png]", UIStage.Instance.DumpTree());
        }
    }

    // The settings: the background music switch reaches MusicMgr; a notification switched off is kept over a
    // restart, and StateLogin's pause hands the device only the open fixed-time notifications.
    [Fact]
    public void SettingsReachTheMusicAndKeepTheNotificationsOverARestart()
    {
        using (Play p = new Play())
        {
            Opened(ToPanel(p).Tap("btn_shezhi"), "scl_gundongdi");
            p.Tap("tbn_anniu1");
            Assert.False(SettingData.Instance.BackgroundSound);
            Assert.False(MusicMgr.Instance.IsPlayBg);
            Assert.Contains("lbl_gongneng \"商店刷新\"\n            UEToggleButton tbn_anniu \"开启\" (selected)", UIStage.Instance.DumpTree());
            p.Tap("tbn_anniu");
            Assert.Contains("lbl_gongneng \"商店刷新\"\n            UEToggleButton tbn_anniu \"开启\"\n", UIStage.Instance.DumpTree());

            // the program starts again on the same files
            p.Login.Dispose();
            UnityHost.Reset();
            UnityHost.Configure(p.Root);
            UIStage.Instance.Dispose();
            NoticeManager.Instance.notifications.Clear();
            p.ToLogin();
            UnityHost.Pause(true);
            UnityHost.Step();
            Assert.Equal(new[] { "2", "3" }, NoticeManager.Instance.notifications.Keys.OrderBy(k => k));
            UnityHost.Pause(false);
            p.Tap("btn_jinru");
            p.Expect(() => Play.State() == "StateMainMenu" && ScreenViewMgr.Instance.currentView.isRunning, 3000, "city again");
            Opened(Opened(p.Tap("img_touxiang"), "btn_shezhi").Tap("btn_shezhi"), "scl_gundongdi");
            Assert.Contains("UEToggleButton tbn_anniu1 \"背景音乐\"\n", UIStage.Instance.DumpTree());
            Assert.Contains("lbl_gongneng \"商店刷新\"\n            UEToggleButton tbn_anniu \"开启\"\n", UIStage.Instance.DumpTree());
        }
    }

    // The role levels up through its Lua binding (role:levelUp), the server pushes the new level, and the notice
    // shows both levels and the heroes' new cap; another role's heroes come through getRoleHeros' binding.
    [Fact]
    public void LevelUpPushShowsTheNoticeAndTheRoleOpsRunFromLua()
    {
        using (Play p = new Play())
        {
            p.ToCity();
            XSanguoLuaEngine.Lua.doString("levelUpAnswered = false; RoleSession.LevelUp(function() levelUpAnswered = true end)"
                + "; RoleSession.getRoleHeros(function(v) otherHeros = v.heroList[0].name .. v.heroList[1].name end, 'role2')");
            p.Expect(() => true.Equals(XSanguoLuaEngine.Lua["levelUpAnswered"]) && XSanguoLuaEngine.Lua["otherHeros"] != null, 30, "answered");
            Assert.Equal("关羽赵云", XSanguoLuaEngine.Lua["otherHeros"]);
            Assert.True(IceManager.GameServer.Push("role", "rolePropertyChange", "string role_lv\nint 16"));
            Opened(p, "ui_main_zhugongshengji");
            Assert.Equal("Lv.15", Text("lbl_dengji1"));
            Assert.Equal("Lv.16", Text("lbl_dengji2"));
            Assert.Equal("武将等级上限 32", Text("lbl_wujiangdengji"));
            Assert.Equal("16", Text("lbl_dengji"));
            p.Tap("btn_queding");
            p.Expect(() => UIStage.Instance.FindNode("ui_main_zhugongshengji") == null, 60, "notice closed");
            // the same level again, or a lower one, is no level-up
            Assert.True(IceManager.GameServer.Push("role", "rolePropertyChange", "string role_lv\nint 16"));
            UnityHost.RunFrames(15);
            Assert.Null(UIStage.Instance.FindNode("ui_main_zhugongshengji"));
        }
    }

    // The new role's head answers the sex chosen: a man (setSexAndName with sex 1) gets a man's head.
    [Fact]
    public void NewRoleGetsAHeadOfTheChosenSex()
    {
        using (Play p = new Play())
        {
            p.ToLogin();
            Assert.True(Program.StandIn("server", "newrole", ""));
            p.Tap("btn_jinru");
            p.Expect(() => Play.State() == "StateMainMenu", 3000, "reached the main city");
            Opened(p, "ui_main_qimingzi");
            p.Tap("btn_queding");
            p.Expect(() => Role.name == "赵子龙", 30, "role named");
            Assert.Equal(1, Role.sex);
            Assert.Equal("head_zhaoyun", Role.headImg);
        }
    }
}
