/*
 * Shows battle result dialogs and runs the replay game state. BattleReplayDialog keeps both
 * formations and a win flag. A caller picks Show, which stores play and exit callbacks, or
 * ShowWhenEnd, which stores replay, exit and stat callbacks. OnInit then shows only the buttons
 * whose callback is set. Each side gets a BattleReplayHeroPanel filled from its FormationDetail
 * with name, VIP color, head, power, server and a row of hero icons. StateBattleReplay clears city
 * UI and caches on enter and starts battle UI and music; on exit it ends the battle and restores
 * the city music.
 */
using System;
using UnityEngine;
using CommonAI;
using System.Timers;
using CommonUI.Node;
using CommonUI.Gemo;
using CommonUI.UI;
using CommonUI.Editor.UI;
using SLua;
using CommonUI.Action;
using CommonUI.Display;
using CommonUI.Layout;

// 战斗回放dialog
public class BattleReplayDialog : MFUIFormBase
{
    private System.Action playCallback;
    private System.Action replayCallback;
    private System.Action exitCallback;
    private System.Action statCallback;
    private FormationDetail ourFormation;
    private FormationDetail enemyFormation;
    private bool isWin;
    public BattleReplayDialog(FormationDetail our, FormationDetail enemy, bool isWin)
    {
        this.ourFormation = our;
        this.enemyFormation = enemy;
        this.isWin = isWin;
    }
    public override void Init()
    {
        // Init only loads the layout; the node lookups and handler wiring happen in OnInit, which
        // needs the loaded root.
        LoadFromFile("/ui_edit/xml/xSanguo/zhandou/ui_zhandou_zhanbao001.gui.xml");
    }

    protected override void OnInit()
    {
        // IsClickClose is off, but the form's own OnTouchClick set below still closes it and calls
        // exitCallback.
        IsFullScreen = false;
        IsClickClose = false;
        AddOpacity();

        UETextButton guanbi = root.GetUI("btn_guanbi") as UETextButton;
        guanbi.OnTouchClick = (node) =>
        {
            Close();
            if (exitCallback != null)
            {
                exitCallback();
            }
        };
        this.OnTouchClick = (node) =>
        {
            Close();
            if (exitCallback != null)
            {
                exitCallback();
            }
        };

        UETextButton chakan = (root.GetUI("btn_chakan") as UETextButton);
        chakan.OnTouchClick = (node) =>
        {
            // Each closing handler calls Close first and then its callback, so the callback runs
            // after the dialog has closed.
            Close();
            if (playCallback != null)
            {
                playCallback();
            }
        };
        UECanvas wofangParent = root.GetUI("cav_wofang") as UECanvas;
        UECanvas difangParent = root.GetUI("cav_difang") as UECanvas;
        BattleReplayHeroPanel ourPanel = new BattleReplayHeroPanel(ourFormation, isWin);
        // The enemy panel gets the inverse flag, so one side shows the victory image and the other
        // the defeat image.
        BattleReplayHeroPanel enemyPanel = new BattleReplayHeroPanel(enemyFormation, !isWin);
        ourPanel.Show(wofangParent);
        enemyPanel.Show(difangParent);
        UETextButton zaikan = root.GetUI("btn_zaikan") as UETextButton;
        zaikan.OnTouchClick = (node) =>
        {
            Close();
            if (replayCallback != null)
            {
                replayCallback();
            }
        };
        UETextButton tongji = root.GetUI("btn_tongji") as UETextButton;
        // The stat button is the one handler that leaves the dialog open.
        tongji.OnTouchClick = (node) =>
        {
            if (statCallback != null)
            {
                statCallback();
            }
        };
        UETextButton close = root.GetUI("btn_tuichu") as UETextButton;
        close.OnTouchClick = (node) =>
        {
            Close();
            if (exitCallback != null)
            {
                exitCallback();
            }
        };
        // Button visibility follows the callbacks. On a new dialog, Show(play, exit) shows the
        // view, corner close and exit buttons. ShowWhenEnd(replay, exit, null) shows only the
        // replay and exit buttons.
        zaikan.Visible = replayCallback == null ? false : true;
        close.Visible = exitCallback == null ? false : true;
        tongji.Visible = statCallback == null ? false : true;

        chakan.Visible = playCallback == null ? false : true;
        guanbi.Visible = playCallback == null ? false : true;
    }

    protected override void OnShow()
    {
        base.OnShow();
    }

    public void Show(System.Action playCallback, System.Action exitCallback)
    {
        // The callbacks must be set before OnInit runs, because it reads them to set button
        // visibility.
        this.playCallback = playCallback;
        this.exitCallback = exitCallback;
        base.Show();
    }

    public void ShowWhenEnd(System.Action replayCallback, System.Action exitCallback, System.Action statCallback)
    {
        this.replayCallback = replayCallback;
        this.exitCallback = exitCallback;
        this.statCallback = statCallback;
        base.Show();
    }

    protected override void OnDispose()
    {
        base.OnDispose();
    }
}

public class BattleReplayHeroPanel : DisplayNode
{
    private UERoot root;
    private FormationDetail formationDetail;
    private bool isWin;
    public BattleReplayHeroPanel(FormationDetail roleInfo, bool win) : base(string.Empty)
    {
        this.formationDetail = roleInfo;
        this.isWin = win;
        // The layout is created and filled in the constructor; Show only attaches the finished
        // root to a parent.
        this.root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/zhandou/ui_zhandou_zhanbao002.gui.xml") as UERoot;
        OnInit();
    }

    public void OnInit()
    {
        UEImageBox pan = (root.GetUI("img_jieguo") as UEImageBox);
        // The win flag picks either the victory or the defeat image for the result box.
        if (isWin)
        {
            Image image = LoaderUtils.LoadImage("/common/", "ui_common_shengli");
            pan.Layout.SetImage(image, UILayoutStyle.Style.IMAGE_STYLE_BACK_4);
        }
        else
        {
            Image image = LoaderUtils.LoadImage("/common/", "ui_common_bai");
            pan.Layout.SetImage(image, UILayoutStyle.Style.IMAGE_STYLE_BACK_4);
        }
        UELabel name = (root.GetUI("lbl_ming") as UELabel);
        name.Text = formationDetail.roleName;
        // The VIP level is put into a Lua call, and its result, as a string, is parsed as an HTML
        // color; for example, roleVip 3 runs GetVipColor(3).
        name.SetTextColor(UIUtils.ParseColorRGBAFromHtml(XSanguoLuaEngine.Lua.doString("return GetVipColor(" + formationDetail.roleVip + ")").ToString()));
        UECanvas cavhead = (root.GetUI("cav_touxiang") as UECanvas);
        cavhead.AddChild((ShowHead()));
        UELabel zdl = (root.GetUI("lbl_zhandouli02") as UELabel);
        zdl.Text = string.Empty + formationDetail.roleFightVal;
        // The server labels are shown only when the show ID is positive and the server name is not
        // empty. One gets the ID formatted into a localized message, the other gets the name.
        if (formationDetail.roleServerShowID > 0 && !string.IsNullOrEmpty(formationDetail.roleServerName))
        {
            UELabel lblSvrName = (root.GetUI("lbl_server") as UELabel);
            lblSvrName.Visible = true;
            lblSvrName.Text = string.Format(LangManager.GetMsg(LangMsgType.ERR, "serverID"), formationDetail.roleServerShowID);
            UELabel lblSvrID = (root.GetUI("lbl_server01") as UELabel);
            lblSvrID.Visible = true;
            lblSvrID.Text = formationDetail.roleServerName;
        }
        UECanvas cavhero = (root.GetUI("cav_wjdi") as UECanvas);
        int index = 0;
        // index counts heroes in list order, and ShowHero uses it to place each icon one width to
        // the right of the one before.
        foreach (HeroData heroTemp in formationDetail.heroList)
        {
            ShowHero(cavhero, heroTemp, index);
            index++;
        }
    }

    /// <summary>
    /// 显示武将
    /// </summary>
    private void ShowHero(UECanvas parent, HeroData hero, int index)
    {
        HeroConfig config = hero.heroConfig;
        MFUIIcon72 icon72 = new MFUIIcon72();
        icon72.SetQualityInt(hero.heroView.qColor);
        // An awakened hero with a non-empty AwakenIcon uses that icon; otherwise the base icon is
        // used.
        Image icon = LoaderUtils.LoadImage("/icons/spicon/", hero.heroView.awakenState == Constants.CONST_AWAKESTATE_ED && !string.IsNullOrEmpty(hero.heroConfig.AwakenIcon) ? hero.heroConfig.AwakenIcon : hero.heroConfig.icon);
        icon72.SetDisplayImage(icon);
        icon72.Hero = config;
        icon72.SetHeadQualityImg(hero.heroView.qColor, hero.heroView.qualityLevel, hero.heroView.breakLevel);
        icon72.TouchPass = true;
        icon72.SetAllExpectedSize(57f, 57f);
        //创建星级
        Image starImage = LoaderUtils.LoadImage("/common/", "ui_guanka_touxiangxing");
        MFUIStars star = new MFUIStars(hero.heroView.star, hero.heroView.star, 0.7f, -5);
        star.SetStarImages(starImage, null);
        // The stars are centered on the icon and moved 5 left, and their vertical middle sits 2
        // above the icon's bottom edge. With an icon 60 high and stars 20 high, Y = 60 - 10 - 2 =
        // 48.
        star.X = (icon72.Width - star.Width) / 2f - 5;
        star.Y = icon72.Height - star.Height / 2f - 2;
        star.ShowAll(icon72);
        // X grows by one icon width per hero; the third hero (index 2) with width 60 sits at 120,
        // with OffsetX -5 on top.
        icon72.X = index * icon72.Width;
        icon72.OffsetX = -5;
        icon72.Y = 0;
        parent.AddChild(icon72);
    }

    // 显示头像等级
    private UERoot ShowHead()
    {
        UERoot UIZG = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/common/ui_common_zhugong6464.gui.xml") as UERoot;
        UEImageBox head = (UIZG.GetUI("img_touxiang6464") as UEImageBox);
        UEImageBox headFrame = (UIZG.GetUI("img_touxiangkuang") as UEImageBox);
        UEImageBox headVip = (UIZG.GetUI("img_touxiang6464kuang") as UEImageBox);
        UEImageBox headVipJia = (UIZG.GetUI("img_touxiang6464jia") as UEImageBox);
        Image img = LoaderUtils.LoadImage("/icons/role/head/", formationDetail.roleHead);
        // The head image is set only if it loads; otherwise the layout's own image stays.
        if (img != null)
        {
            head.Layout.SetImage(img, UILayoutStyle.Style.IMAGE_STYLE_BACK_4);
        }
        Image imgOrg = LoaderUtils.LoadImage("/icons/role/head/", formationDetail.roleHeadFrame);
        // A loaded head frame wins and hides both VIP images. Otherwise each VIP image comes from
        // a Lua call with roleVip and is shown only if the result is an Image.
        if (imgOrg.IsNotNull())
        {
            headFrame.Layout.SetImage(imgOrg, UILayoutStyle.Style.IMAGE_STYLE_BACK_4);
            headFrame.Visible = true;
            headVip.Visible = false;
            headVipJia.Visible = false;
        }
        else
        {
            Image headImg = XSanguoLuaEngine.Lua.doString("return GetHeroHeadImg(" + formationDetail.roleVip + ")") as Image;
            if (headImg != null)
            {
                headVip.Visible = true;
                headVip.Layout.SetImage(headImg, UILayoutStyle.Style.IMAGE_STYLE_BACK_4);
            }
            else
            {
                headVip.Visible = false;
            }

            Image headQualityImg = XSanguoLuaEngine.Lua.doString("return GetHeroQualityImg(" + formationDetail.roleVip + ")") as Image;
            if (headQualityImg != null)
            {
                headVipJia.Visible = true;
                headVipJia.Layout.SetImage(headQualityImg, UILayoutStyle.Style.IMAGE_STYLE_BACK_4);
            }
            else
            {
                headVipJia.Visible = false;
            }
        }

        UELabel lv = (UIZG.GetUI("lbl_zg6464dj") as UELabel);
        // Adding the level to string.Empty turns the number into its text.
        lv.Text = string.Empty + formationDetail.roleLevel;
        return UIZG;
    }

    private string[] Split(string content)
    {
        char[] splitter = { '~' };
        // Splits on '~'; text without a '~' gives a one-element array holding the whole string.
        return content.Split(splitter);
    }

    public void Show(UECanvas parentUI)
    {
        parentUI.AddChild(this.root);
    }

}

public class StateBattleReplay : ScreenView
{
    public StateBattleReplay()
    {
    }
    public override void OnEnter()
    {
        // Before the battle view, this hides the main city root and disposes forms, UI editor
        // story and resource maps, the 3D formation and tips.
        Util.GetRoot("ConstMainCity").SetActive(false);
        MFUIFormManager.Instance.Dispose();
        XSanguoUIEditor.Instance.CleanStoryMap();
        XSanguoUIEditor.Instance.CleanResourceMap(true, false);
        Formation3DManager.Instance.HideFormation();
        Tip.Dispose();

        // Fetches the Lua table MFUICache and calls its Dispose function with no arguments, so the
        // Lua-side cache is disposed as well.
        var mfUICache = XSanguoLuaEngine.Lua.getTable("MFUICache");
        var dispose = mfUICache["Dispose"] as LuaFunction;
        dispose.vcall();

        // The battle panel is shown only when BattleMgr's isShowUI is set, but the battle music is
        // set either way.
        if (Util.BattleMgr.isShowUI)
        {
            PanelBaseBattle.Show();
        }
        Util.BattleMgr.clientBattle.SetBgMusic();
    }

    public override void OnExit()
    {
        // Ends the battle first, then switches back to the city music track and hides the battle
        // panel.
        Util.BattleMgr.BattleExit();
        MusicMgr.Instance.PlayBackgroundMusic("/res/xSanguo/sound/bg/music_zhucheng.assetBundles");
        NGUIExtraPanel<PanelBaseBattle>.Hide();
    }

}
