/*
 * Shows a full-screen detail form for one guild copy stage. The constructor receives every value
 * as a string and parses the numeric ones into typed fields. Init then loads the layout, wires the
 * buttons, fills the labels, draws the row of stage lord heads with cleared markers, and builds
 * touch-tipped lists of enemy heroes and drop items. The current battler's name and head come from
 * RefreshCurrentBattleHead. Init calls it once and also subscribes it to OnGuildCopyChange, and
 * OnClose removes that subscription. The literal string "null" marks a missing role name, icon or
 * VIP level.
 */
using UnityEngine;
using CommonUI.Gemo;
using CommonUI.Editor.UI;
using CommonUI.Action;
using CommonUI.UI;
using CommonUI.Node;
using CommonUI.Layout;
using SLua;
using System;
using System.Collections.Generic;
using CommonUI.Display;
using System.Runtime.InteropServices;
using com.GardeVan.Protocol;
using XSanGo.Lang;

public class MFUIGuildCopyInfo : MFUIFormBase
{
    /// <summary>
    /// These fields identify the stage: its id (used for scene lookups), display name, images and
    /// difficulty.
    /// </summary>
    int checkInfoID;
    string checkInfoName;
    string checkInfoTiltePng;
    string checkInfoFortPng;
    Constants.PvEDifficultyType checkInfoDiff;

    /// <summary>
    /// These fields hold the copy's live state. The role name, icon and VIP level start from
    /// constructor arguments and are overwritten by RefreshCurrentBattleHead.
    /// </summary>
    string copyInfoFightTime;
    float copyInfoGoldRate;
    float copyInfoGoldMax;
    int copyInfoLimitTime;
    int copyInfoStageNum;
    string copyInfoProgress;
    string copyInfoFirst;
    string copyInfoSecond;
    string copyInfoRoleName;
    string copyInfoIcon;
    string copyInfoVip;

    string copyInfoAddType;

    /// <summary>
    /// ConstructNode runs first, so the touch handler exists before any field is set. int.Parse and
    /// float.Parse throw on malformed input, which aborts construction.
    /// </summary>
    public MFUIGuildCopyInfo(string checkInfoID, string checkInfoName, string checkInfoTiltePng, string checkInfoFortPng, string checkInfoDiff, string copyInfoFightTime, string copyInfoGoldRate, string copyInfoGoldMax, string copyInfoLimitTime, string copyInfoStageNum, string copyInfoProgress, string copyInfoFirst, string copyInfoSecond, string copyInfoRoleName, string copyInfoIcon, string copyInfoVip, string addType)
    {
        ConstructNode();

        this.checkInfoID = int.Parse(checkInfoID);
        this.checkInfoName = checkInfoName;
        this.checkInfoTiltePng = checkInfoTiltePng;

        // Only the part before the first underscore is kept, so "a_b" becomes "a". A null argument
        // leaves the field null, and the image load in Init then receives null.
        if (checkInfoFortPng != null)
        {
            int index = checkInfoFortPng.IndexOf("_");
            this.checkInfoFortPng = checkInfoFortPng.Substring(0, index);
        }

        // The difficulty is sent as its integer value and cast to the enum. Values outside the
        // three cases handled in Init are kept but leave the difficulty label unchanged.
        this.checkInfoDiff = (Constants.PvEDifficultyType)(int.Parse(checkInfoDiff));
        this.copyInfoFightTime = copyInfoFightTime;
        this.copyInfoGoldRate = float.Parse(copyInfoGoldRate);
        this.copyInfoGoldMax = float.Parse(copyInfoGoldMax);
        this.copyInfoLimitTime = int.Parse(copyInfoLimitTime);
        this.copyInfoStageNum = int.Parse(copyInfoStageNum);
        this.copyInfoProgress = copyInfoProgress;
        this.copyInfoFirst = copyInfoFirst;
        this.copyInfoSecond = copyInfoSecond;
        this.copyInfoRoleName = copyInfoRoleName;
        this.copyInfoIcon = copyInfoIcon;
        this.copyInfoVip = copyInfoVip;

        this.copyInfoAddType = addType;
    }
    /// <summary>
    /// Sets up a full-screen, touch-blocking form. The click handler closes the form only while
    /// IsClickClose is true, and it is set to false here.
    /// </summary>
    private void ConstructNode()
    {
        this.IsDynamic = true;
        this.IsFullScreen = true;
        this.TouchStopHere = true;
        this.IsClickClose = false;
        this.OnTouchClick += delegate(DisplayNode sender)
        {
            if (IsClickClose)
            {
                this.Close();
            }
        };
    }

    /// <summary>
    /// Everything is inside one try block. Any exception is logged, and every step after the
    /// failing one is skipped, so a bad widget name or data lookup leaves the form partly built.
    /// </summary>
    public override void Init()
    {

        try
        {
            // The subscription is removed in OnClose. Without that removal, a closed form would
            // keep receiving updates.
            GameDataManager.Instance.OnGuildCopyChange += RefreshCurrentBattleHead;

            this.LoadFromFile("/ui_edit/xml/xSanguo/gonghui/ui_gonghui_tdfuben.gui.xml", true);
            (root.GetUI("btn_guanbi") as UETextButton).OnTouchClick += delegate(DisplayNode s)
            {
                BtnClose();
            };
            (root.GetUI("btn_fanhui") as UETextButton).OnTouchClick += delegate(DisplayNode s)
            {
                BtnBack();
            };

            // Passing null draws the head from the values given to the constructor, without
            // changing them.
            RefreshCurrentBattleHead(null);

            (root.GetUI("lbl_jia") as UELabel).Text = copyInfoAddType;
            (root.GetUI("lbl_lueduoding") as UELabel).Text = checkInfoName;

            UEGauge ueguage = root.GetUI("gag_jingyan") as UEGauge;
            // This inner try keeps a malformed progress string from aborting the rest of Init.
            // Only the gauge is left unset.
            try
            {
                // The progress string is a percentage. For "75", Percent becomes 0.75 and the text
                // reads "75%".
                ueguage.Percent = float.Parse(copyInfoProgress) / 100;
                ueguage.Text = copyInfoProgress + "%";
            }
            catch (Exception ex)
            {
                Debuger.LogError(ex.ToString());
            }
            (root.GetUI("lbl_zi06") as UELabel).Text = copyInfoFirst + "/" + copyInfoSecond;
            switch (checkInfoDiff)
            {
                case Constants.PvEDifficultyType.SIMPLE:
                    (root.GetUI("lbl_nan02") as UELabel).Text = LangManager.GetMsg(LangMsgType.Battle, "pve_diff_10");
                    break;
                case Constants.PvEDifficultyType.NORMAL:
                    (root.GetUI("lbl_nan02") as UELabel).Text = LangManager.GetMsg(LangMsgType.Battle, "pve_diff_11");
                    break;
                case Constants.PvEDifficultyType.DIFFICULT:
                    (root.GetUI("lbl_nan02") as UELabel).Text = LangManager.GetMsg(LangMsgType.Battle, "pve_diff_12");
                    break;
            }
            // The limit is read as minutes: 1440 per day and 60 per hour. Leftover minutes below
            // an hour are ignored. For example, 2880 gives 2 days and 0 hours (state_466), 180
            // gives 0 days and 3 hours (state_467), 30 gives 0 and 0 (state_468), and 1500 gives 1
            // day and 1 hour (state_469).
            if (copyInfoLimitTime % (24 * 60) / 60 == 0 && copyInfoLimitTime / (24 * 60) > 0)
            {
                (root.GetUI("lbl_zi08") as UELabel).Text = string.Format(LangManager.GetMsg(LangMsgType.common, "state_466"), copyInfoLimitTime / (24 * 60));
            }
            else if (copyInfoLimitTime % (24 * 60) / 60 > 0 && copyInfoLimitTime / (24 * 60) == 0)
            {
                (root.GetUI("lbl_zi08") as UELabel).Text = string.Format(LangManager.GetMsg(LangMsgType.common, "state_467"), copyInfoLimitTime % (24 * 60) / 60);
            }
            else if (copyInfoLimitTime % (24 * 60) / 60 == 0 && copyInfoLimitTime / (24 * 60) == 0)
            {
                (root.GetUI("lbl_zi08") as UELabel).Text = LangManager.GetMsg(LangMsgType.common, "state_468");
            }
            else
            {
                (root.GetUI("lbl_zi08") as UELabel).Text = string.Format(LangManager.GetMsg(LangMsgType.common, "state_469"), copyInfoLimitTime / (24 * 60), copyInfoLimitTime % (24 * 60) / 60);
            }

            UEImageBox uiimage = root.GetUI("img_tu01") as UEImageBox;
            Image image = LoaderUtils.LoadImage("/icons/guanka/FortPng/", checkInfoFortPng);

            if (image != null)
            {
                uiimage.Layout.SetImage(
                        image,
                        UILayoutStyle.Style.IMAGE_STYLE_BACK_4,
                        8,
                        null
                    );
            }
            // Each scene of this stage contributes its lord's hero config, in scene order.
            List<GuildCopySceneConfig> ls = GuildCopySceneConfig.GetScenesByStage(checkInfoID);


            List<HeroMonsterConfig> heros = new List<HeroMonsterConfig>();
            foreach (GuildCopySceneConfig config in ls)
            {
                heros.Add(HeroMonsterConfig.QueryHeroMonsterByID(config.LordID));
            }
            //显示英雄特殊处理

            int skip = 3;
            // Stages before the current one count as cleared. Stage 4 gives 3 cleared heads, and
            // stage 1 gives none.
            int totalCleaned = copyInfoStageNum - 1;
            // With 8 or more heroes, the first one goes to the extra slot cav_tu10 and uses up one
            // cleared count. skip drops to 2, so slots 3 to 9 show heroes 1 to 7 instead of 0 to
            // 6.
            if (heros.Count >= 8)
            {
                skip = 2;
                HeroMonsterConfig config = heros[0];
                UECanvas can = root.GetUI("cav_tu10") as UECanvas;

                GuildCopyMFUIHeroIcon btn = new GuildCopyMFUIHeroIcon();

                btn.initIconInfo(config);
                can.Visible = true;
                can.AddChild(btn);
                can.Y -= 8f;
                if (totalCleaned > 0)
                {
                    btn.IsShowClean = true;
                    totalCleaned--;
                }
            }
            // Slots cav_tu03 to cav_tu09 take seven heroes, at indices i - skip. The list must
            // therefore hold at least 7 entries, or 8 when skip is 2.
            for (int i = 3; i < 10; i++)
            {
                UECanvas can = root.GetUI("cav_tu0" + i) as UECanvas;
                HeroMonsterConfig config = heros[i - skip];
                GuildCopyMFUIHeroIcon btn = new GuildCopyMFUIHeroIcon();

                btn.initIconInfo(config);
                can.AddChild(btn);
                can.Y -= 8;
                // The last slot is drawn at 1.2 scale with its own clean-icon, star and offset
                // settings. It moves by +30 after the shared -8.
                if (i == 9)
                {
                    btn.SetCleanIconPosition(0, 0);
                    btn.SetCleanIconSize(1.2f, 1.2f);
                    btn.SetExpectedScale(1.2f, 1.2f);
                    btn.OffsetY = -17;
                    btn.StarOffsetX = 4;
                    btn.StarOffsetY = 14;
                    can.Y += 30;
                }
                // Slots before the remaining cleared count are marked clean, and the first
                // uncleared slot shows its img_zhan0 marker. With stage 4 and fewer than 8 heroes,
                // totalCleaned is 3, so slots 3 to 5 are clean and slot 6 shows the marker.
                if (totalCleaned > i - 3)
                {
                    btn.IsShowClean = true;
                }
                else if (totalCleaned == i - 3)
                {
                    root.GetUI("img_zhan0" + i).Visible = true;
                }
            }
            // The enemy list is built only when the stage number has monster ids. Otherwise
            // cav_difang stays empty.
            int[] ids = GuildCopySceneConfig.GetSceneMonsterByStageNum(checkInfoID, copyInfoStageNum);
            if (ids != null)
            {
                UECanvas can = root.GetUI("cav_difang") as UECanvas;

                MFUIHList<EnemyHero> hList = new MFUIHList<EnemyHero>();

                List<EnemyHero> lsHero = new List<EnemyHero>();

                for (int i = 0; i < ids.Length; i++)
                {
                    EnemyHero hero = new EnemyHero();
                    hero.config = HeroMonsterConfig.QueryHeroMonsterByID(ids[i]);
                    if (hero.config != null)
                    {
                        // Only the last id is flagged as boss. If its config is missing, no hero
                        // in the list is the boss.
                        if (i == ids.Length - 1)
                        {
                            hero.isBoss = true;
                        }
                        lsHero.Add(hero);
                    }
                    else
                    {
                        // An unknown monster id is skipped, and a debug error names the stage id
                        // and the missing monster id.
                        string msg = LangManager.GetMsg(LangMsgType.common, "state_470");
                        msg = string.Format(msg, checkInfoID, ids[i]);
                        Util.PopDebugError(msg, null);
                    }
                }
                hList.ItemPaddingY = 35;
                hList.ItemPaddingX = 8;
                can.X -= 8;


                // One tip variable is shared by the three handlers. Begin creates a tip, and out
                // or stop removes the most recent one.
                PvEHeroTip pvetip = null;

                hList.OnItemTouchBegin = delegate(DisplayNode node, EnemyHero itemData, int index)
                {
                    pvetip = new PvEHeroTip(itemData);
                    node.Parent.AddChild(pvetip);

                    // The tip sits 100 to the left of the touched item and above it by its own
                    // height plus 10. It is added to the item's parent, so these coordinates are
                    // in the parent's space.
                    pvetip.X = node.X - 100f;
                    pvetip.Y = node.Y - pvetip.Bounds.height - 10f;
                };

                hList.OnItemTouchOut = delegate(DisplayNode node, EnemyHero itemData, int index)
                {
                    if (pvetip != null)
                    {
                        pvetip.RemoveFromParent(true);
                    }

                };

                hList.OnItemTouchStop = delegate(DisplayNode node, EnemyHero itemData, int index)
                {
                    if (pvetip != null)
                    {
                        pvetip.RemoveFromParent(true);
                    }
                };

                hList.Init(lsHero, new PvEStageDetailHeroListAdapter(), can);
            }

            (root.GetUI("btn_budui") as UETextButton).OnTouchClick = delegate(DisplayNode node)
            {
                this.Close();
                ScreenViewMgr.Instance.NavTo("StateZhenfa");
            };

            // Drop ids with no drop info are left out. The list is built only when the stage has
            // drop ids.
            string[] dropItems = GuildCopySceneConfig.GetSceneItemShowsByStageNum(checkInfoID, copyInfoStageNum);
            if (dropItems != null)
            {
                UECanvas btnDorpItems = (root.GetUI("cav_diaoluo") as UECanvas);
                btnDorpItems.X -= 12f;
                MFUIHList<DropItemInfo> DropItems = new MFUIHList<DropItemInfo>();
                List<DropItemInfo> LsDrop = new List<DropItemInfo>();

                for (int i = 0; i < dropItems.Length; i++)
                {
                    DropItemInfo itemInfo = GameConfigManager.Instance.pveConfig.GetDropItemInfo(dropItems[i]);
                    if (itemInfo != null) { LsDrop.Add(itemInfo); }
                }


                DropItems.ItemPaddingX = 10;
                PvEDropItemTip pvetipp = null;
                DropItems.OnItemTouchBegin = delegate(DisplayNode node, DropItemInfo itemData, int index)
                {
                    // The position is set before the tip is added to the parent. The offsets match
                    // the enemy tip: 100 to the left and height plus 10 above.
                    pvetipp = new PvEDropItemTip(itemData);
                    pvetipp.X = node.X - 100f;
                    pvetipp.Y = node.Y - pvetipp.Bounds.height - 10f;
                    node.Parent.AddChild(pvetipp);
                };

                DropItems.OnItemTouchOut = delegate(DisplayNode node, DropItemInfo itemData, int index)
                {
                    if (pvetipp != null)
                    {
                        pvetipp.RemoveFromParent(true);
                    }

                };
                DropItems.OnItemTouchStop = delegate(DisplayNode node, DropItemInfo itemData, int index)
                {
                    if (pvetipp != null)
                    {
                        pvetipp.RemoveFromParent(true);
                    }
                };

                DropItems.Init(LsDrop, new PvEStageDetailDropListAdapter(), btnDorpItems);

            }
            (root.GetUI("btn_zhandou") as UETextButton).OnTouchClick += delegate(DisplayNode s)
            {
                challege();
            };
        }
        catch (Exception ex1)
        {
            Debuger.LogError(ex1.ToString());
        }
    }

    /// <summary>
    /// Closes the form and goes to the main menu.
    /// </summary>
    void BtnClose()
    {
        this.Close();
        ScreenViewMgr.Instance.NavTo("StateMainMenu");
    }
    void BtnBack()
    {
        this.Close();
        // The flag is set before navigating, so the guild screen can see that it was entered from
        // this form.
        GameDataManager.Instance.isFactionCopyBack = true;
        ScreenViewMgr.Instance.NavTo("StateGuild");
    }
    /// <summary>
    /// Starts the battle only when copyInfoFirst, the left side of the "first/second" label, parses
    /// to a positive number. Otherwise a toast is shown and nothing else happens.
    /// </summary>
    void challege()
    {
        int day1 = int.Parse(copyInfoFirst);
        if (day1 <= 0)
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.Battle, "pve_txt_29"));

            return;
        }
        MFUI.Loading loading = MFUI.Loading.StartLoading();
        // On success, the server result's copy id and stage number choose the scene config,
        // together with this form's name, fight time and gold values. The error path only stops
        // the loading indicator.
        FactionSession.StartChallenge(delegate(com.GardeVan.Protocol.FactionCopyResultView result)
        {
            Util.BattleMgr.GuildCopyInit(result, GuildCopySceneConfig.GetSceneConfigByStageNum(result.copyId, result.stageNum, checkInfoName, copyInfoFightTime, copyInfoGoldRate, copyInfoGoldMax));
        }, delegate(Ice.Exception e)
        {
            MFUI.Loading.StopLoading(loading);
        });
    }

    public override void Show()
    {
        base.Show();
    }

    protected override void OnShow()
    {
        base.OnShow();
    }

    protected override void OnClose()
    {
        // This undoes the subscription made in Init, before the base close runs.
        GameDataManager.Instance.OnGuildCopyChange -= RefreshCurrentBattleHead;

        base.OnClose();
    }

    /// <summary>
    /// Takes new data when it is given, then redraws the name label and head canvas from the stored
    /// fields. Init passes null, so the values from the constructor are used.
    /// </summary>
    private void RefreshCurrentBattleHead(GameDataManager.GuildCopyInfos info)
    {
        if (info != null)
        {
            // A null or empty role name stores the "null" sentinel in all three fields. That hides
            // the name, the img_dadou image and the head.
            if (info.roleName != null && info.roleName.Length > 0)
            {
                copyInfoRoleName = info.roleName;
                copyInfoIcon = info.icon;
                copyInfoVip = info.vipLevel.ToString();
            }
            else
            {
                copyInfoRoleName = "null";
                copyInfoIcon = "null";
                copyInfoVip = "null";
            }
        }

        UELabel roleNameLabel = root.GetUI("lbl_zi09") as UELabel;

        if (!copyInfoRoleName.Equals("null"))
        {
            roleNameLabel.Text = copyInfoRoleName;
            if (!copyInfoVip.Equals("null"))
            {
                // The name color comes from the Lua GetVipColor function for this VIP level, and
                // its result is parsed as an HTML color string. Without a VIP level, the label
                // keeps its current color.
                roleNameLabel.SetTextColor(
                UIUtils.ParseColorRGBAFromHtml(
                    (
                    XSanguoLuaEngine.Lua.doString("return GetVipColor(" + int.Parse(copyInfoVip) + ")")
                    ).ToString()
                    )
                 );
            }
            roleNameLabel.Visible = true;
            root.GetUI("img_dadou").Visible = true;
        }
        else
        {
            roleNameLabel.Visible = false;
            root.GetUI("img_dadou").Visible = false;
        }

        UECanvas headCanvas = root.GetUI("cav_touxiang") as UECanvas;

        if (!copyInfoIcon.Equals("null"))
        {
            if (!copyInfoVip.Equals("null"))
            {
                // With a VIP level, the head is built by the Lua HeroHead96 module. Show is called
                // on a new instance with the VIP level and icon, and the result replaces every
                // child of the canvas.
                LuaTable luaTableHeroZiMu30MingYunVip = XSanguoLuaEngine.Lua.doString(@"return require('script.common.HeroHead96')") as LuaTable;
                LuaFunction laterfunction = luaTableHeroZiMu30MingYunVip["new"] as LuaFunction;
                LuaFunction lateIfunction = luaTableHeroZiMu30MingYunVip["Show"] as LuaFunction;
                DisplayNode tempHeroICon = (DisplayNode)lateIfunction.call(laterfunction.call(), int.Parse(copyInfoVip), copyInfoIcon);

                headCanvas.RemoveAllChildren(true);
                headCanvas.AddChild(tempHeroICon);
            }
            else
            {
                // Without a VIP level, the icon is loaded from the role head folder and set as the
                // canvas background. Any children left by an earlier VIP head stay in place.
                headCanvas.Layout.SetImage(
                    LoaderUtils.LoadImage("/icons/role/head/", copyInfoIcon),
                    UILayoutStyle.Style.IMAGE_STYLE_BACK_4,
                    0,
                    null
                    );
            }
            headCanvas.Visible = true;
        }
        else
        {
            headCanvas.Visible = false;
        }
    }
}
