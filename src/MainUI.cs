/*
 * Builds the main screen and keeps it current. Init loads the layout, adds a menu built in Lua at
 * the bottom-right corner and a status bar at the top-right, and wires their buttons. OnInit
 * stretches the root over the stage and sets up the player head area. OnShow fills the labels from
 * GameDataManager role data, subscribes to role, formation and item events, and then starts at
 * most one tutorial guide; OnClose removes the same subscriptions. The money labels animate toward
 * new totals, and the coroutine reads its starting value back out of the label text, so that text
 * is the state setMoneyText and getMoneyText share.
 */
using System;
using System.Collections;
using com.GardeVan.Protocol;
using XSanGo.Lang;
using CommonUI.Action;
using CommonUI.Display;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Layout;
using CommonUI.Node;
using CommonUI.UI;
using static Constants;
using MFUI;
using SLua;
using UnityEngine;

internal class MainUI : MFUIFormBase
{
    /// <summary>
    /// Created on first use by OpenPlayerUI and set back to null when that window raises
    /// eventClose, so the next open builds a fresh one.
    /// </summary>
    private PlayerUI playerUI;
    private UECanvas cav_changjing;
    private UELabel lbl_name;
    private UELabel lbl_guanjie;
    private UELabel lbl_dengji;
    private UEGauge gag_jingyantiao;
    private UETextButton btn_chongzhi;
    private UECanvas cav_jinbi;
    private UECanvas cav_yuanbao;
    /// <summary>
    /// Floating "+n"/"-n" labels that MoneyChange shows, moves up, fades and hides again.
    /// </summary>
    private UELabel lbl_jinbi_effect;
    private UELabel lbl_yuanbao_effect;
    /// <summary>
    /// These labels hold comma-formatted totals that getMoneyText parses back into numbers, so they
    /// must only ever be written through setMoneyText.
    /// </summary>
    private UELabel lbl_jinbi;
    private UELabel lbl_yuanbao;
    private UELabel lbl_vit;
    private UELabel lbl_maxVit;
    private UEImageBoxEx img_touxiang;
    private UEImageBoxEx img_touxiangframe;
    private UEImageBox img_txkuang;//     解决中间状态头像边框缺失问题
    private UEImageBox img_txjia;//        解决中间状态头像品级边框缺失问题
    /// <summary>
    /// Lua module table for the main menu; its functions are looked up by name and called with
    /// menu_new as the instance argument.
    /// </summary>
    private LuaTable mainMenuUI = null;
    /// <summary>
    /// Instance returned by the Lua module's "new"; it is passed to Init, OnShow, OnClose,
    /// OnDispose and SetGuideIndex, and initGuide also reads its mFolderState.
    /// </summary>
    private System.Object menu_new = null;

    /// <summary>
    /// Second layout, loaded in Init, that holds the money, vitality, recharge, task and shop
    /// controls; it is pinned to the top-right corner of root.
    /// </summary>
    public UERoot statusbar;
    /// <summary>
    /// Invoked with this form at the start of OnDispose, before the base class and the Lua menu are
    /// disposed.
    /// </summary>
    public DelegateClose eventDispose;
    private UEImageBox img_lingqufenglu3;   //白色惊叹号，坐下领取俸禄
    /// <summary>
    /// Lua module table whose "base" entry points back at this form; destroyGuide calls its
    /// functions with the table as the first argument.
    /// </summary>
    public LuaTable listener = null;
    /// <summary>
    /// Shows CompositeCombat of the default formation; it is refreshed on show, on hero add or
    /// change, and on formation changes that report a hero change.
    /// </summary>
    private UELabel mLblFight;

    public MainUI()
        : base()
    {
        // Touches are not stopped at this form by default; only DrawHeroEquipUpForceGuide turns
        // this on.
        TouchStopHere = false;
    }

    public override void Init()
    {
        // Root layout must be loaded first, because every GetUI lookup below and in OnInit
        // searches this tree.
        LoadFromFile("/ui_edit/xml/xSanguo/main/ui_main_zhujiemian.gui.xml", false);
        // These two containers let touches pass through to what lies beneath them.
        root.GetUI("cav_dingbu").TouchPassHere = true;
        root.GetUI("cav_xinxi").TouchPassHere = true;

        // The module is loaded with require and a menu instance is made from its "new" function;
        // that same instance is then used for the menu's whole lifecycle.
        mainMenuUI = XSanguoLuaEngine.Lua.doString<LuaTable>("return require('script.State.StateMain.MainMenuUI')");
        menu_new = (mainMenuUI ["new"] as LuaFunction).call();

        LuaFunction initFunc = mainMenuUI ["Init"] as LuaFunction;
        // Lua Init builds the menu and returns its root node; the cast assumes a UERoot comes
        // back.
        UERoot menuUI = initFunc.call(menu_new) as UERoot;
        // Right and bottom edges of the menu are aligned with those of root, e.g. a root width of
        // 1200 and a menu width of 300 put the menu at X = 900.
        menuUI.X = root.Width - menuUI.Bounds.width;
        menuUI.Y = root.Height - menuUI.Bounds.height;
        root.AddChild(menuUI);

        // Status bar is placed flush with the top-right corner; it is added to root only near the
        // end of Init, after all its controls are wired.
        statusbar = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/main/ui_main_zhujiemian_chongzhi.gui.xml") as UERoot;
        statusbar.X = root.Width - statusbar.Bounds.width;
        statusbar.Y = 0;
        statusbar.TouchPassHere = true;

        // Marker visibility simply follows canDoActivityOpen.
        if (GameDataManager.Instance.canDoActivityOpen == true)
            statusbar.GetUI("img_kaifutixing").Visible = true;
        else
            statusbar.GetUI("img_kaifutixing").Visible = false;

        // Lua listener gets a reference to this form under "base" before it is registered, so its
        // script can call back into the form.
        listener = XSanguoLuaEngine.Lua.doString<LuaTable>("return require('script.State.StateMain.MainUI')");
        listener["base"] = this;
        SetLuaListener(listener);

        mLblFight = root.GetUI("lbl_zhanli02") as UELabel; //战力
        // Combat power is read once here and again in OnShow and the hero/formation handlers.
        mLblFight.Text = "" + GameDataManager.Instance.formationData.GetDefaultFormation().CompositeCombat;

        cav_jinbi = statusbar.GetUI("cav_jinbi") as UECanvas;
        cav_yuanbao = statusbar.GetUI("cav_yuanbao") as UECanvas;

        lbl_jinbi_effect = statusbar.GetUI("lbl_jinbi_effect") as UELabel;
        lbl_yuanbao_effect = statusbar.GetUI("lbl_yuanbao_effect") as UELabel;
        lbl_jinbi = statusbar.GetUI("lbl_jinbi") as UELabel;
        lbl_yuanbao = statusbar.GetUI("lbl_yuanbao") as UELabel;
        lbl_vit = statusbar.GetUI("lbl_tili") as UELabel;
        lbl_maxVit = statusbar.GetUI("lbl_tili2") as UELabel;

        // 添加体力
        UETextButton btn_addvit = statusbar.GetUI("btn_tianjiatili") as UETextButton;
        // Opens the vitality purchase flow, which asks the server first and then shows either a
        // limit popup or a confirm window.
        btn_addvit.OnTouchClick = (s) =>
        {
            ReqBuyVit();
        };

        // 添加元宝
        UETextButton btn_addyuanbao = statusbar.GetUI("btn_tianjiayuanbao") as UETextButton;
        btn_addyuanbao.OnTouchClick = (s) =>
        {
            // Yuanbao top-up goes to the VIP screen, which the recharge button and OnCharge also
            // use.
            ScreenViewMgr.Instance.NavTo("StateVIP");
        };

        // 添加金币
        UETextButton btn_addjinbi = statusbar.GetUI("btn_tianjiajinbi") as UETextButton;
        btn_addjinbi.OnTouchClick = (s) =>
        {
            // Gold exchange is opened by calling the static Show function of a Lua class, with no
            // form created here.
            LuaSupport.CallLuaClassMethod("script.State.StateMain.GoldExchangeUI", "Show");
        };

        // 任务
        UETextButton btn_task = statusbar.GetUI("btn_renwu") as UETextButton;
        btn_task.OnTouchClick = (s) =>
        {
            ScreenViewMgr.Instance.NavTo("StateMission");
        };

        //每日登陆奖励当天没有领取时 图片改为带标签的图片
        if (GameDataManager.Instance.roleData.extendData["sevenTarget"] != null && int.Parse(GameDataManager.Instance.roleData.extendData["sevenTarget"].ToString()) == 1)
        {
            UILayout normalLayout = new UILayout(UILayoutStyle.Style.IMAGE_STYLE_BACK_4);
            normalLayout.SetImage(LoaderUtils.LoadImage("/main/", "ui_main_7ri001"), UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 0
                                                     , null);
            UILayout pushLayout = new UILayout(UILayoutStyle.Style.IMAGE_STYLE_BACK_4);
            pushLayout.SetImage(LoaderUtils.LoadImage("/main/", "ui_main_7ri002"), UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 0
                                                      , null);
            // Only the normal and pressed layouts are replaced; the last two slots are passed as
            // null.
            btn_task.SetButtonLayout(normalLayout, pushLayout, null, null);
        }

        // 商城
        UETextButton btn_shop = statusbar.GetUI("btn_shangcheng") as UETextButton;
        btn_shop.OnTouchClick = (s) =>
        {
            ScreenViewMgr.Instance.NavTo("StateMall");
        };

        // RedDotManager drives these two status bar markers from the mall and mission red-dot
        // types.
        RedDotManager.Instance.RegisteRedDot(RedDotManager.TYPE_MALL, statusbar.GetUI("img_shangchengtixing"));
        RedDotManager.Instance.RegisteRedDot(RedDotManager.TYPE_MISSION, statusbar.GetUI("img_renwutixing"));

        root.AddChild(statusbar);
        // Base initialisation runs only after both child layouts are attached to root.
        base.Init();

        // Labels are seeded straight from role data with no animation, so the first MoneyChange
        // has a number to parse and a base to compute its difference from.
        setMoneyText(0, GameDataManager.Instance.roleData.roleView.jinbi);
        setMoneyText(1, GameDataManager.Instance.roleData.roleView.yuanbao);
    }

    /// <summary>
    /// Asks the server for the current purchase view, then acts in its callback; nothing here
    /// changes the vitality label, which updates through itemChanged when the "med1" item changes.
    /// </summary>
    private void ReqBuyVit()
    {
        PvESession.GetBuyMilitaryOrderView(
        delegate (BuyMilitaryOrderView view)
        {
            // At or over the daily limit, e.g. alreadyCount 5 and maxCount 5, a popup offers the
            // VIP screen instead of a purchase, and the callback returns without opening the buy
            // window.
            if(view.alreadyCount >= view.maxCount)
            {
                string title = LangManager.GetMsg(LangMsgType.pve, "pve_tip_51");
                string tips = LangManager.GetMsg(LangMsgType.pve, "pve_tip_52");
                ComfirmPop.Popup(title, tips, delegate (bool ok)
                {
                    if (ok)
                    {
                        // A flag is set in the Lua DataManager before navigating, so that the VIP
                        // screen opened this way can react to it.
                        XSanguoLuaEngine.Lua.doString("DataManager.vip.changeToVip = true");
                        ScreenViewMgr.Instance.NavTo("StateVIP");
                    }
                },
                false, false,
                LangManager.GetMsg(LangMsgType.pve, "pve_tip_43"),
                LangManager.GetMsg(LangMsgType.pve, "pve_tip_44")
                );
                return;
            }

            // Under the limit, the confirm window gets the order amount, its yuanbao cost and the
            // used and maximum counts; the purchase request is sent only if the player confirms,
            // and the toast appears in its success callback.
            new VitConfirmUI(view.militaryOrder, view.yuanbao, view.alreadyCount, view.maxCount)
            {
                comfirmHandler = delegate (bool ok)
                {
                    if (ok)
                    {
                        PvESession.BuyMilitaryOrder(
                        delegate ()
                        {
                            Tip.Toast(LangManager.GetMsg(LangMsgType.pve, "pve_txt_49"));
                        });
                    }
                }
            }.Show();
            return;
        });
    }

    /// <summary>
    /// Shows how many "med1" items the role owns against the Med1Max of its current level config; a
    /// missing config gives a maximum of 0 and a missing item a count of 0.
    /// </summary>
    private void UpdateMedNum()
    {
        RoleLevelUpConfig currLevelUpConfig = GameDataManager.Instance.roleData.GetRoleLevelUpConfig(GameDataManager.Instance.roleData.roleView.level);
        int vitMax = 0;
        if (currLevelUpConfig != null)
        {
            vitMax = currLevelUpConfig.Med1Max;
        }
        PropsItemData item = GameDataManager.Instance.itemData.GetItemByTemplateId("med1");
        int itemNum = item == null ? 0 : item.itemView.num;
        lbl_vit.Text = "" + itemNum;
        lbl_maxVit.Text = ("/" + vitMax);
        // Owning more than the maximum, e.g. 120 against 100, turns the count the #1bf60b colour;
        // equal or fewer keeps it white.
        if (itemNum > vitMax)
        {
            lbl_vit.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#1bf60b"));

        }
        else
        {
            lbl_vit.SetTextColor(0xFFFFFFFF);
        }
    }

    /// <summary>
    /// Sets the VIP badge and the recharge button text from roleView.vip and hasFirstCharge. It
    /// uses btn_chongzhi, which OnInit looks up, so it must not run before OnInit; OnShow calls it
    /// and so does the OnRoleFirstCharge event.
    /// </summary>
    public void initVip()
    {
        UECanvas vipImg = root.GetUI("cav_vip") as UECanvas;
        UEImageBox firstDigit = root.GetUI("img_vip001") as UEImageBox;
        UEImageBox secondDigit = root.GetUI("img_vip002") as UEImageBox;
        UECanvas vipImgS = root.GetUI("cav_vips") as UECanvas;
        UEImageBox firstDigitS = root.GetUI("img_vips001") as UEImageBox;
        UEImageBox secondDigitS = root.GetUI("img_vips002") as UEImageBox;
        UEImageBox vip = root.GetUI("img_vip") as UEImageBox;
        UEImageBox shouchong = root.GetUI("img_shouchong") as UEImageBox;
        // Despite its name, this is true when roleView.hasFirstCharge is false.
        bool isHasFirstCharge = !GameDataManager.Instance.roleData.roleView.hasFirstCharge;
        int level = GameDataManager.Instance.roleData.roleView.vip;

        // One-digit levels sit 10 units further right than two-digit ones, so both badges shift
        // together before either is shown.
        if (level < 10)
        {
            vipImg.X = 62f;
            vipImgS.X = 62f;
        }
        else
        {
            vipImg.X = 52f;
            vipImgS.X = 52f;
        }

        // With a level above 0 and hasFirstCharge false, the plain badge is shown, img_shouchong
        // is hidden and the button gets the vip_txt_3 text.
        if (isHasFirstCharge && level > 0)
        {
            shouchong.Visible = false;
            btn_chongzhi.SetButtonText(LangManager.GetMsg(LangMsgType.VIP, "vip_txt_3"));
            vipImgS.Visible = false;
            vipImg.Visible = true;
            // Two digits are drawn from separate images, e.g. level 12 gives tens 1 and units 2;
            // levels of 100 or more would give a tens value above 9.
            if (level >= 10)
            {
                int shiwei = level / 10;
                int gewei = level % 10;
                Image imageShi = GetNumImage(shiwei);
                Image imageGe = GetNumImage(gewei);
                firstDigit.Layout.SetImage(imageShi, UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 0, null);
                secondDigit.Layout.SetImage(imageGe, UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 0, null);
                secondDigit.Visible = true;
            }
            else
            {
                Image image = GetNumImage(level);
                firstDigit.Layout.SetImage(image, UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 0, null);
                secondDigit.Visible = false;
            }
            return;
        }
        else if (!isHasFirstCharge && level > 0)
        {
            shouchong.Visible = true;
            vipImg.Visible = false;
            vipImgS.Visible = true;
            btn_chongzhi.SetButtonText(" ");
            if (level >= 10)
            {
                int shiwei = level / 10;
                int gewei = level % 10;
                Image imageShi = GetNumImage(shiwei);
                Image imageGe = GetNumImage(gewei);
                firstDigitS.Layout.SetImage(imageShi, UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 0, null);
                secondDigitS.Layout.SetImage(imageGe, UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 0, null);
                secondDigitS.Visible = true;
            }
            else
            {
                Image image = GetNumImage(level);
                firstDigitS.Layout.SetImage(image, UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 0, null);
                secondDigitS.Visible = false;
            }
            return;
        }
        else if (level <= 0)
        {
            shouchong.Visible = true;
            vipImg.Visible = false;
            vipImgS.Visible = false;
            btn_chongzhi.SetButtonText(LangManager.GetMsg(LangMsgType.VIP, "vip_txt_3"));
            return;
        }     
    }

    /// <summary>
    /// Loads a digit image by appending the number to the name, e.g. 7 loads "ui_common_shuzi7"
    /// from "/common/".
    /// </summary>
    private Image GetNumImage(int num)
    {
        return LoaderUtils.LoadImage("/common/", "ui_common_shuzi" + num);
    }

    /// <summary>
    /// Stretches root past the visible screen by the stage offset on every side, then looks up the
    /// head, name, level, experience and salary widgets. With an offset of 20 on X, root starts at
    /// x = -20 and is 40 wider than SCREEN_WIDTH.
    /// </summary>
    protected override void OnInit()
    {
        root.X = -(UIStage.Instance.StageOffsetX);
        root.Y = -(UIStage.Instance.StageOffsetY);
        root.Bounds.width = UIStage.SCREEN_WIDTH + 2 * UIStage.Instance.StageOffsetX;
        root.Bounds.height = UIStage.SCREEN_HEIGHT + 2 * UIStage.Instance.StageOffsetY;
        root.TouchPassHere = true;
        TouchPassHere = true;

        lbl_name = root.GetUI("lbl_name") as UELabel;
        // Name colour comes from the Lua GetVipColor function; the VIP level is pasted into the
        // script text and the returned string is parsed as an HTML colour.
        lbl_name.SetTextColor(
            UIUtils.ParseColorRGBAFromHtml(((XSanguoLuaEngine.Lua.doString("return GetVipColor(" + GameDataManager.Instance.roleData.roleView.vip + ")")) as string))
        );

        lbl_dengji = root.GetUI("lbl_dengji") as UELabel;
        lbl_guanjie = root.GetUI("lbl_guanjie") as UELabel;
        btn_chongzhi = root.GetUI("btn_chongzhi") as UETextButton;
        img_touxiang = root.GetUICustom<UEImageBoxEx>("img_touxiang"); 
        img_touxiangframe = root.GetUICustom<UEImageBoxEx>("img_touxiangkuang"); 
        img_touxiangframe.Visible = true;
        
        gag_jingyantiao = root.GetUI("gag_jingyantiao") as UEGauge;
        cav_changjing = root.GetUI("cav_changjing") as UECanvas;
        img_lingqufenglu3 = root.GetUI("img_lingqufenglu3") as UEImageBox; 
        // This runs after img_lingqufenglu3 is found, because UpdateSalaryState writes its Visible
        // flag.
        UpdateSalaryState();
        cav_changjing.TouchPassHere = true;

        // 中间状态头像动态切换边框
        img_txkuang = root.GetUI("img_txkuang") as UEImageBox;
        // Pressing either border image shrinks the head image itself; txkuang is enabled and txjia
        // disabled, and setHeadImg then picks which of them is visible.
        img_txkuang.Enable = true;
        TouchScale(img_txkuang, 0.95f, img_touxiang);
        img_txjia = root.GetUI("img_txjia") as UEImageBox;
        img_txjia.Enable = false;
        TouchScale(img_txjia, 0.95f, img_touxiang);
        setHeadImg();

        // Handlers are added with +=, so running OnInit again on the same widgets would attach
        // them twice.
        btn_chongzhi.OnTouchClick += OnCharge;

        img_touxiang.Visible = true;
        img_touxiang.Enable = true;
        img_touxiang.OnTouchClick += OnPlayerHeaderClick;

        // When GameDataManager asks for a rename, the rename window is shown and a RoleNameUpdate
        // record is sent through the SDK wrapper.
        if (GameDataManager.Instance.showRename)
        {
            GameDataManager.Instance.roleData.showRenameUI();
            UserExtraData GameMes = GameDataManager.Instance.GenerateUserExtraData((int) ExtraDataMethod.RoleNameUpdate);
            MFSDKWrapper.Instance.SubmitExtraData(GameMes);
        }
        // A role the server has not named yet is created here: its sex and name (PlayerNameUI).
        if (string.IsNullOrEmpty(GameDataManager.Instance.roleData.roleView.name))
            new PlayerNameUI().Show();

        base.OnInit();
    }

    //参数：按钮、缩放比例、目标类
    public static void TouchScale(UICompment btn, float scale, UEImageBoxEx target = null)
    {

        if (target == null)
        {
            target = btn as UEImageBoxEx;
        }
        // Anchor is placed at half the width and height of target before any touch handler exists.
        target.AnchorPoint.x = target.Width / 2;
        target.AnchorPoint.y = target.Height / 2;
        // Handlers are added and never removed, so calling this twice for the same btn stacks the
        // effects.
        btn.OnTouchBegin += (DisplayNode s) =>
        {
            target.ScaleX = scale;
            target.ScaleY = scale;
        };
        btn.OnTouchEnd += (DisplayNode s) =>
        {
            target.ScaleX = 1;
            target.ScaleY = 1;
        };
        btn.OnTouchOut += (DisplayNode s) =>
        {
            target.ScaleX = 1;
            target.ScaleY = 1;
        };

    }

    /// <summary>
    /// Shows the salary marker when salary claims remain. It is also shown when the level is in
    /// [AutoMaxLvl, MaxLvl) and exp has reached the need for the next level; e.g. AutoMaxLvl 30,
    /// MaxLvl 100, level 40 and exp at or above the need shows it, while level 100 or level 20
    /// hides it.
    /// </summary>
    public void UpdateSalaryState()
    {
        if (GameDataManager.Instance.roleData.roleView.remainSalaryTimes > 0)
        {
            img_lingqufenglu3.Visible = true;
        }
        else if ((((GameDataManager.Instance.roleData.roleView.level < GameConfigManager.Instance.roleConfig.levelOpenConfig.MaxLvl))
            && ((GameDataManager.Instance.roleData.roleView.level >= GameConfigManager.Instance.roleConfig.levelOpenConfig.AutoMaxLvl))
            && ((GameDataManager.Instance.roleData.roleView.exp >= GameDataManager.Instance.roleData.GetLevelupNeedExp()))))
        {
            img_lingqufenglu3.Visible = true;
        }
        else
        {
            img_lingqufenglu3.Visible = false;
        }
    }

    /// <summary>
    /// Runs on OnNameChange and refreshes the head too, since setHeadImg reads role data again.
    /// </summary>
    private void UpdateRoleNameHead()
    {
        lbl_name.Text = GameDataManager.Instance.roleData.roleView.name;
        setHeadImg();
    }

    /// <summary>
    /// Type 1 animates the yuanbao label and type 0 the jinbi label; the coroutine is run by
    /// UnitySingleton.Instance.
    /// </summary>
    private void UpdateRmby()
    {
        UnitySingleton.Instance.StartCoroutine(MoneyChange(1));
    }

    private void UpdateGold()
    {
        UnitySingleton.Instance.StartCoroutine(MoneyChange(0));
    }

    /// <summary>
    /// Called for every itemChanged event; only the "med1" template updates the vitality count.
    /// </summary>
    private void UpdateVit(PropsItemData item)
    {
        if ("med1".Equals(item.itemView.templateId))
            this.UpdateMedNum();
    }

    /// <summary>
    /// A level change also changes the need for the next level, the salary rule and Med1Max, so all
    /// three are refreshed.
    /// </summary>
    private void UpdateRoleLevel()
    {
        lbl_dengji.Text = "" + GameDataManager.Instance.roleData.roleView.level;
        UpdateExp();
        UpdateSalaryState();
        UpdateMedNum();
    }

    /// <summary>
    /// Gauge text shows exp over GetLevelupNeedExp(), while the fill ratio uses roleView.levelupExp
    /// and is clamped to [0, 1]; e.g. exp 150 and levelupExp 100 gives 1.5, drawn as 1.
    /// </summary>
    private void UpdateExp()
    {
        RoleData roleData = GameDataManager.Instance.roleData;
        if (roleData == null)
            return;
        gag_jingyantiao.Text = string.Format("{0}/{1}", roleData.roleView.exp, roleData.GetLevelupNeedExp());
        // A levelupExp of 0 gives an empty gauge, so there is no division by zero.
        if (roleData.roleView.levelupExp == 0)
        {
            gag_jingyantiao.Percent = 0;
        }
        else
        {
            float temp = (float)roleData.roleView.exp / (float)roleData.roleView.levelupExp;
            if (temp < 0)
            {
                temp = 0;
            }
            else if (temp > 1)
            {
                temp = 1;
            }
            gag_jingyantiao.Percent = temp;
        }
        UpdateSalaryState();
    }

    /// <summary>
    /// VIP changes affect both the head border fallback and the name colour from GetVipColor.
    /// </summary>
    private void UpdateVip()
    {
        setHeadImg();
        lbl_name.SetTextColor(
            UIUtils.ParseColorRGBAFromHtml(((XSanguoLuaEngine.Lua.doString("return GetVipColor(" + GameDataManager.Instance.roleData.roleView.vip + ")")) as string))
        );
    }

    private void UpdateRank()
    {
        lbl_guanjie.Text = GameDataManager.Instance.roleData.getRankName();
    }

    /// <summary>
    /// Fills every role label, starts the money animations, runs the Lua menu's OnShow, then
    /// subscribes to data events and starts the guide check. It reads widgets that Init and OnInit
    /// look up, so both must have run first.
    /// </summary>
    protected override void OnShow()
    {
        RoleData roleData = GameDataManager.Instance.roleData;
        if (roleData != null)
        {
            mLblFight.Text = "" + GameDataManager.Instance.formationData.GetDefaultFormation().CompositeCombat;

            lbl_name.Text = roleData.roleView.name;
            lbl_dengji.Text = roleData.roleView.level.ToString();
            lbl_guanjie.Text = roleData.getRankName();
            // Rank label is coloured only when the Lua GetNameColor returns a value for the
            // current rank name; otherwise it keeps its colour.
            if (LuaSupport.CallLuaClassStaticMethod("script.State.StateMonthBattle.MonthBattleMainUI", "GetNameColor", new object[] { roleData.getRankName() }) != null)
            {
                if (LuaSupport.CallLuaClassStaticMethod("script.State.StateMonthBattle.MonthBattleMainUI", "GetNameColor", new object[] { roleData.getRankName() }) != null)
                {
                    string color = LuaSupport.CallLuaClassStaticMethod("script.State.StateMonthBattle.MonthBattleMainUI", "GetNameColor", new object[] { roleData.getRankName() }).ToString();
                    lbl_guanjie.SetTextColor(UIUtils.ParseColorRGBAFromHtml(color));
                }
            }
            // Unlike UpdateExp, the text here uses roleView.levelupExp as the denominator; the
            // same clamp and zero guard apply to the fill.
            gag_jingyantiao.Text = string.Format("{0}/{1}", roleData.roleView.exp, roleData.roleView.levelupExp);
            if (roleData.roleView.levelupExp == 0)
            {
                gag_jingyantiao.Percent = 0;
            }
            else
            {
                float temp = (float)roleData.roleView.exp / (float)roleData.roleView.levelupExp;
                if (temp < 0)
                {
                    temp = 0;
                }
                else if (temp > 1)
                {
                    temp = 1;
                }
                gag_jingyantiao.Percent = temp;
            }

            // Each animation compares the label with the current total and exits at once when they
            // match, e.g. when nothing changed while the form was hidden.
            UnitySingleton.Instance.StartCoroutine(MoneyChange(0));
            UnitySingleton.Instance.StartCoroutine(MoneyChange(1));
            this.UpdateMedNum();
        }

        LuaFunction show = mainMenuUI["OnShow"] as LuaFunction;
        show.call(menu_new);
        UpdateVip();
        base.OnShow();

        RoleData m_RoleData = GameDataManager.Instance.roleData;
        if (m_RoleData != null)
        {
            // Every handler added here is removed in OnClose, so OnShow and OnClose must stay
            // paired; a second OnShow without OnClose would attach each handler twice.
            m_RoleData.OnNameChange += UpdateRoleNameHead;
            m_RoleData.OnRmbyChange += UpdateRmby;
            m_RoleData.OnGoldChange += UpdateGold;
            m_RoleData.OnExpChange += UpdateExp;
            m_RoleData.OnRoleLevelChange += UpdateRoleLevel;
            m_RoleData.OnRoleVIPChange += UpdateVip;
            m_RoleData.OnRoleRankChange += UpdateRank;
            m_RoleData.OnRoleFirstCharge += initVip;
            m_RoleData.OnHeroChange += OnHeroChange;
            m_RoleData.OnHeroAdd += OnHeroChange;
            GameDataManager.Instance.formationData.OnFormationChange += OnFormationChange;
        }

        GameDataManager.Instance.itemData.itemChanged += this.UpdateVit;

        // VIP badge and guide setup come after the subscriptions, and initGuide reads mFolderState
        // from the Lua menu after its OnShow has run.
        initVip();
        initGuide();

        // A pending faction message is shown once and then cleared, so it does not toast again on
        // the next show.
        if (!string.IsNullOrEmpty(GameDataManager.Instance.factionTip) && !GameDataManager.Instance.factionTip.Equals(string.Empty))
        {
            Tip.Toast(GameDataManager.Instance.factionTip);
            GameDataManager.Instance.factionTip = string.Empty;
        }
    }

    /// <summary>
    /// Animates one money label toward the current total over 20 frames while a floating difference
    /// label rises and fades. Type 0 uses jinbi and any other value uses yuanbao.
    /// </summary>
    IEnumerator MoneyChange(int type)
    {
        int step = 20;
        // Floating label rises 40 units over the 20 steps, 2 per step, and loses 0.1 alpha per
        // step once fading starts.
        float offset_y = 40f / step;
        float offset_alpha = 1f / (step - 10);
        long moneyDest = 0;
        UELabel lbl_effect = null;
        if (type == 0)
        {
            moneyDest = GameDataManager.Instance.roleData.roleView.jinbi;
            lbl_effect = lbl_jinbi_effect;
        }
        else
        {
            moneyDest = GameDataManager.Instance.roleData.roleView.yuanbao;
            lbl_effect = lbl_yuanbao_effect;
        }

        // Starting value is parsed from the label itself, so an animation already running for the
        // same type changes what this sees.
        long diff = moneyDest - getMoneyText(type);
        if (diff == 0)
            yield break;
        // Step size uses integer division of the long before it becomes a double, e.g. diff 45
        // gives steps of 2, and the exact total is set after the loop.
        double offset = diff / step;
        lbl_effect.Alpha = 1;
        lbl_effect.Y = 30;
        // Negative values already carry their minus sign; positive ones get "+" prepended, e.g. 45
        // shows as "+45".
        lbl_effect.Text = (diff < 0 ? Convert.ToString(diff) : "+" + diff);
        lbl_effect.Visible = true;
        if (diff > 0)
        {
            lbl_effect.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#3cff00"));
        }
        else if (diff < 0)
        {
            lbl_effect.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#fe0000"));
        }

        for (int i = 0; i < step; ++i)
        {
            setMoneyText(type, (getMoneyText(type) + offset));
            lbl_effect.Y = lbl_effect.Y - offset_y;
            // Fading starts at step 11, so 9 steps take alpha from 1 to about 0.1 before the label
            // is hidden; Y moves from 30 to -10.
            if (i > 10)
            {
                lbl_effect.Alpha = lbl_effect.Alpha - offset_alpha;
            }
            // Each step yields once, so the count advances about one frame at a time.
            yield return 5;
        }
        // Final total is set exactly, whatever rounding the steps left, and the floating label is
        // hidden.
        setMoneyText(type, moneyDest);
        if (type == 0)
        {
            lbl_jinbi_effect.Visible = false;
        }
        else
        {
            lbl_yuanbao_effect.Visible = false;
        }
        yield break;
    }

    /// <summary>
    /// Reads a label back as a number after removing commas, e.g. "1,234,567" becomes 1234567; any
    /// other non-digit text makes long.Parse throw.
    /// </summary>
    private long getMoneyText(int type)
    {
        if (type == 0)
        {
            return long.Parse(lbl_jinbi.Text.Replace(",", ""));
        }
        else
        {
            return long.Parse(lbl_yuanbao.Text.Replace(",", ""));
        }
    }


    /// <summary>
    /// Writes a total through StringUtils.FormatMoney; the double is turned into a string and
    /// parsed as a long, so only whole values can be passed.
    /// </summary>
    private void setMoneyText(int type, double value)
    {
        if (type == 0)
        {
            lbl_jinbi.Text = StringUtils.FormatMoney(long.Parse(value.ToString()));
        }
        else
        {
            lbl_yuanbao.Text = StringUtils.FormatMoney(long.Parse(value.ToString()));
        }
    }

    //阵容
    private void OnHeroChange()
    {
        mLblFight.Text = "" + GameDataManager.Instance.formationData.GetDefaultFormation().CompositeCombat;
    }

    /// <summary>
    /// Combat power is refreshed only when the formation change reports heroChange.
    /// </summary>
    private void OnFormationChange(Formation f, bool heroChange)
    {
        if (heroChange)
        {
            mLblFight.Text = "" + GameDataManager.Instance.formationData.GetDefaultFormation().CompositeCombat;
        }
    }


    private void OnCharge(DisplayNode s)
    {
        ScreenViewMgr.Instance.NavTo("StateVIP");
    }

    private void OnPlayerHeaderClick(DisplayNode s)
    {
        MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");

        OpenPlayerUI();
    }

    /// <summary>
    /// Reuses an open window or creates one, then shows it. Each call adds another eventClose
    /// handler, while changeHead and changeSalaryStatus are assigned and so replace earlier
    /// callbacks; the window can ask this form to redraw the head and the salary marker.
    /// </summary>
    public void OpenPlayerUI()
    {
        if (null == playerUI)
        {
            playerUI = new PlayerUI();
        }
        playerUI.Show();
        playerUI.eventClose += delegate (MFUIFormBase s)
        {
            this.playerUI = null;
        };

        playerUI.changeHead = () =>
        {
            setHeadImg();
        };

        playerUI.changeSalaryStatus = () =>
        {
            UpdateSalaryState();
        };
    }

    /// <summary>
    /// Head image is element 0 of GetMineHeadImgBorder and the frame is element 1. When the frame
    /// image loads, it hides both fallback borders; otherwise a VIP-based border is drawn, plus an
    /// extra image from the Lua GetHeroQualityImg(vip), which is hidden when Lua returns nothing
    /// that casts to Image.
    /// </summary>
    private void setHeadImg()
    {
        int vip = GameDataManager.Instance.roleData.roleView.vip;
        //UE编辑的时候内部设置的不会用到，会用到下面的图片覆盖
        img_touxiang.Layout.SetImage(LoaderUtils.LoadImage("/icons/role/head/", UIUtils.GetMineHeadImgBorder()[0])
            , UILayoutStyle.Style.IMAGE_STYLE_BACK_4
            , 0
            , null);
        var image = LoaderUtils.LoadImage("/icons/role/head/", UIUtils.GetMineHeadImgBorder()[1]);
        if (image.IsNotNull())
        {
            img_touxiangframe.Layout.SetImage(image
               , UILayoutStyle.Style.IMAGE_STYLE_BACK_4
               , 0
               , null);
            img_touxiangframe.Visible = true;
            img_txkuang.Visible = false;
            img_txjia.Visible = false;
        }
        else
        {
            img_touxiangframe.Visible = false;
            img_txkuang.Visible = true;
            img_txkuang.Layout.SetImage(UIUtils.RoleHeadBorder(vip)
                     , UILayoutStyle.Style.IMAGE_STYLE_BACK_4
                     , 0
                     , null);
            Image txjia = XSanguoLuaEngine.Lua.getFunction("GetHeroQualityImg").call(vip) as Image;
            if (txjia != null)
            {
                img_txjia.Visible = true;
                img_txjia.Layout.SetImage(txjia
                     , UILayoutStyle.Style.IMAGE_STYLE_BACK_4
                     , 0
                     , null);
            }
            else
            {
                img_txjia.Visible = false;
            }
        }
    }
    /// <summary>
    /// Passes the Lua guide helper two menu entry ids, root as both nodes, twice the stage offset
    /// on each axis and the "huodong" tag; the other Draw*Guide methods build the same shape of
    /// array.
    /// </summary>
    private void DrawActiveGuide()
    {
        object[] node = { 933, // 世界
                          337,   // 活动
                          root, root,
                          new float[] { UIStage.Instance.StageOffsetX * 2, UIStage.Instance.StageOffsetY * 2 },
                          "huodong"
        };
        LuaSupport.CallLuaModuleMethod("GuideUtil", "main_menu_chose_one", node);
    }

    private void DrawFriendGuide()
    {
        object[] node = { 933, // 世界
                        257,    // 社交
                        root, root,
                          new float[] { UIStage.Instance.StageOffsetX * 2, UIStage.Instance.StageOffsetY * 2 }
        };
        LuaSupport.CallLuaModuleMethod("GuideUtil", "main_menu_chose_one", node);
    }

    private void DrawHeroEquipUpGuide()
    {
        object[] node = { 659, // 武将
                       535,  // 战阵
                       root, root,
                       new float[] { UIStage.Instance.StageOffsetX * 2, UIStage.Instance.StageOffsetY * 2 }
        };
        LuaSupport.CallLuaModuleMethod("GuideUtil", "main_menu_chose_one", node);
    }

    private void DrawHeroEquipUpForceGuide()
    {
        // Touches now stop at this form, and nothing in this class turns that off again.
        this.TouchStopHere = true;
        object[] node = { 659, // 武将
                       535,  // 战阵
                       root, root,
                       new float[] { UIStage.Instance.StageOffsetX * 2, UIStage.Instance.StageOffsetY * 2 }
        };
        LuaSupport.CallLuaModuleMethod("GuideUtil", "main_menu_chose_one_force", node);
    }

    /// <summary>
    /// Points the guide at the button that opens the folded main menu; it is used when mFolderState
    /// is 1, after SetGuideIndex has told the Lua menu which entry to show.
    /// </summary>
    private void DrawMainMenuGuide()
    {
        LuaSupport.CallLuaModuleMethod("GuideUtil", "open_main_menu",
                new object[] {
                    root,
                    root,
                        new float[] {
                            UIStage.Instance.StageOffsetX * 2,
                            UIStage.Instance.StageOffsetY * 2
                        }
                    });
    }
    

    private void DrawHeroUpTeamGuide()
    {
        object[] node = {   570, // 武将
                        535,  // 战阵
                       root, root,
                       new float[] { UIStage.Instance.StageOffsetX * 2, UIStage.Instance.StageOffsetY * 2 }
        };
        LuaSupport.CallLuaModuleMethod("GuideUtil", "main_menu_chose_one", node);
    }

    /// <summary>
    /// Lua helper gets only the two ids here and its result is cast to a LuaTable for
    /// GuideUtil.drawByMainUI with this guide key; the attendant variant below works the same way
    /// with another key.
    /// </summary>
    private void DrawHeroUpSupportGuide()
    {
        GuideUtil.drawByMainUI(
            root,
            root,
            LuaSupport.CallLuaModuleMethod("GuideUtil", "main_menu_chose_one", new object[] { 570, 535 }) as LuaTable,
            false,
            "GUIDE_INDEX_HERO_UP_SUPPORT",
                new float[] {
                                  UIStage.Instance.StageOffsetX * 2,
                                  UIStage.Instance.StageOffsetY * 2
                             }
        );
    }

    private void DrawHeroUpAttendantGuide()
    {
        GuideUtil.drawByMainUI(
            root,
            root,
            LuaSupport.CallLuaModuleMethod("GuideUtil", "main_menu_chose_one", new object[] { 570, 535 })
                           as LuaTable,
            false,
            "GUIDE_INDEX_ATTENDANT",
                new float[] {
                                  UIStage.Instance.StageOffsetX * 2,
                                  UIStage.Instance.StageOffsetY * 2
                             }
        );
    }
    

    /// <summary>
    /// Starts at most one tutorial guide. Each branch checks GuideUtil.need_guide keys and role or
    /// PvE state; when mFolderState is 1 it sets the menu's guide index and points at the menu
    /// button, otherwise it draws the entry guide directly. The order of checks sets priority, so
    /// an earlier match hides later guides.
    /// </summary>
    private void initGuide()
    {
        // mFolderState must be present on the Lua menu instance and must parse as an integer, or
        // this line throws before any guide is chosen.
        int folderState = int.Parse(((LuaTable)menu_new)["mFolderState"].ToString());
        if (GuideUtil.need_guide("GUIDE_INDEX_PVE_5"))
        {
            // While the PVE_5 guide is pending and the current simple stage is the stage_10
            // constant, no guide is started at all.
            if ((GameDataManager.Instance.pveData != null) &&
                (GameDataManager.Instance.pveData.GetCurrStage(PvEDifficultyType.SIMPLE) != null) &&
                (GameDataManager.Instance.pveData.GetCurrStage(PvEDifficultyType.SIMPLE).ID ==
                GuideUtil.GetGuideConstantsInt("stage_10")))
            {
                return;
            }
        }
        if (GuideUtil.need_guide("GUIDE_INDEX_EQUIP_FULL") || GuideUtil.need_guide("GUIDE_INDEX_EQUIP_STRENGTH"))
        {
            // Equipment guides need the current simple stage past the stage_2 constant and
            // GuideUtil.HasEquip(null) to be true; both this and the equip-more branch use index
            // 3.
            if (GameDataManager.Instance.pveData.GetCurrStage(PvEDifficultyType.SIMPLE) != null &&
                GameDataManager.Instance.pveData.GetCurrStage(PvEDifficultyType.SIMPLE).ID >
                    GuideUtil.GetGuideConstantsInt("stage_2")
                    &&
                  GuideUtil.HasEquip(null))
            {
                if (folderState == 1)
                {
                    LuaFunction mainMenuUIfunc = mainMenuUI["SetGuideIndex"] as LuaFunction;
                    mainMenuUIfunc.call(menu_new, 3, root, true);
                    DrawMainMenuGuide();
                }
                else
                {
                    DrawHeroEquipUpForceGuide();
                }
                return;
            }
        }
        // From here only the first matching branch runs; the hero skill guide waits until PVE_4 is
        // no longer needed.
        if (GuideUtil.need_guide("GUIDE_INDEX_HERO_SKILL") && !GuideUtil.need_guide("GUIDE_INDEX_PVE_4"))
        {
            if (folderState == 1)
            {
                LuaFunction mainMenuUIfunc = mainMenuUI["SetGuideIndex"] as LuaFunction;
                mainMenuUIfunc.call(menu_new, 3, root, true);
                DrawMainMenuGuide();
            }
            else
            {
                DrawHeroEquipUpForceGuide();
            }
        }
        else if (!GuideUtil.need_guide("GUIDE_INDEX_HERO_SKILL") && GuideUtil.need_guide("GUIDE_INDEX_ACTIVE") && !GuideUtil.need_guide("GUIDE_INDEX_PVE_4") && (GameDataManager.Instance.roleData.roleView.level >= GuideUtil.GetGuideConstantsInt("active_levelup_level")))
        {
            if (folderState == 1)
            {
                LuaFunction mainMenuUIfunc = mainMenuUI["SetGuideIndex"] as LuaFunction;
                mainMenuUIfunc.call(menu_new, 7, root, false);
                DrawMainMenuGuide();
            }
            else
            {
                DrawActiveGuide();
            }
        }
        else if (GuideUtil.need_guide("GUIDE_INDEX_FRIEND") && (GameDataManager.Instance.roleData.roleView.level >= GameDataManager.Instance.roleData.GetModuleConfigByStateName("StateFriend").needLevel))
        {
            if (folderState == 1)
            {
                LuaFunction mainMenuUIfunc = mainMenuUI["SetGuideIndex"] as LuaFunction;
                mainMenuUIfunc.call(menu_new, 6, root, false);
                DrawMainMenuGuide();
            }
            else
            {
                DrawFriendGuide();
            }
        }
        else if (
            GuideUtil.need_guide("GUIDE_INDEX_HERO_EQUIP_MORE")
            && !GuideUtil.need_guide("GUIDE_INDEX_EQUIP_FULL")
            && !GuideUtil.need_guide("GUIDE_INDEX_PVE_4")
            && GuideUtil.HasEquip(null
        )
        )
        {
            // GuidingIndex is set before either drawing path, so the tutorial system knows the
            // target whichever path is taken.
            UETutoialSystem.GetInstance().GuidingIndex = UETutoialSystem.GuidingIndexType.HERO_LIST;
            if (folderState == 1)
            {
                LuaFunction mainMenuUIfunc = mainMenuUI["SetGuideIndex"] as LuaFunction;
                mainMenuUIfunc.call(menu_new, 3, root, false);
                DrawMainMenuGuide();
            }
            else
            {
                DrawHeroEquipUpGuide();
            }

        }
        else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP") &&
                    GameDataManager.Instance.roleData.getFreeHeroList().Count > 0
                    && GameDataManager.Instance.roleData.heroList.Count >= 5)
        {
            if (folderState == 1)
            {
                LuaFunction mainMenuUIfunc = mainMenuUI["SetGuideIndex"] as LuaFunction;
                mainMenuUIfunc.call(menu_new, 4, root, false);
                DrawMainMenuGuide();
            }
            else
            {
                DrawHeroUpTeamGuide();
            }
        }
        else if (
            (  GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT")
            || GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT_2")
            || GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT_3"))
            && GameDataManager.Instance.roleData.getFreeHeroList().Count > 0
        )
        {
            int support_num = 0;
            int normal_num = 0;
            // Counts default formation slots: a hero id with no hero is logged and counted in
            // neither group, an index at or above H_UP counts as support, and the rest count as
            // normal. E.g. 5 normal and 2 support starts the guide, while 3 support does not.
            foreach (FormationPosView pos in GameDataManager.Instance.formationData.GetDefaultFormation().PosInfo.Values)
            {
                var position = (HeroPositionType)pos.index;
                var hero = GameDataManager.Instance.roleData.GetHeroByID(pos.heroId);
                if (hero == null)
                {
                    Debug.Log(LangManager.GetMsg(LangMsgType.common, "state_539") + pos.heroId);
                }
                else if ((int)position >= (int)(HeroPositionType.H_UP))
                {
                    support_num++;
                    continue;
                }
                else
                    normal_num++;
            }
            if (normal_num >= 5 && support_num < 3)
            {
                UETutoialSystem.GetInstance().GuidingIndex = UETutoialSystem.GuidingIndexType.HERO_LIST_CHANGE;
                if (folderState == 1)
                {
                    LuaFunction mainMenuUIfunc = mainMenuUI["SetGuideIndex"] as LuaFunction;
                    mainMenuUIfunc.call(menu_new, 4, root, false);
                    DrawMainMenuGuide();
                }
                else
                {
                    DrawHeroUpTeamGuide();
                }
            }
        }
        else if (
                GuideUtil.need_guide("GUIDE_INDEX_PRICTICE_OPEN")
                )
        {
            // The first hero at or above practice_open_level with state Default starts the
            // guide, and the loop stops there.
            foreach (HeroData hero in GameDataManager.Instance.roleData.heroList)
            {
                if (
                     hero.heroView.level >= GuideUtil.GetGuideConstantsInt("practice_open_level")
                    &&
                     hero.heroView.state == (int)HeroState.Default
                    )
                {
                    if (folderState == 1)
                    {
                        LuaFunction mainMenuUIfunc = mainMenuUI["SetGuideIndex"] as LuaFunction;
                        mainMenuUIfunc.call(menu_new, 3, root, false);
                        DrawMainMenuGuide();
                    }
                    else
                    {
                        DrawHeroEquipUpGuide();
                    }
                    break;
                }
            }
        }
        else if (
                GuideUtil.need_guide("GUIDE_INDEX_LVL_UP_BY_HAND")
                && GameDataManager.Instance.roleData.roleView.level >= GameConfigManager.Instance.roleConfig.levelOpenConfig.AutoMaxLvl
                && GameDataManager.Instance.roleData.roleView.exp >= GameDataManager.Instance.roleData.GetLevelupNeedExp()
                )
        {
            // Manual level-up guide is drawn straight on the hero head, whatever mFolderState
            // holds.
            LuaSupport.CallLuaModuleMethod("GuideUtil", "lvl_up_click_hero_head", root, root);
        }
    }


    /// <summary>
    /// Calls the listener's destroyNotForceGuideBg with the listener table as its self argument.
    /// </summary>
    private void destroyGuide()
    {
        // 永久隐藏引导提示
        (listener["destroyNotForceGuideBg"] as LuaFunction).call(listener);
    }

    public override void Show()
    {
        base.Show();
    }

    /// <summary>
    /// Base close runs first, then the Lua menu's OnClose and the closing of any open player
    /// window, then every subscription made in OnShow is removed.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        LuaFunction close = mainMenuUI["OnClose"] as LuaFunction;
        close.call(menu_new);
        if (this.playerUI != null)
        {
            playerUI.Close(false);
        }
        RoleData m_RoleData = GameDataManager.Instance.roleData;
        if (m_RoleData != null)
        {
            m_RoleData.OnNameChange -= UpdateRoleNameHead;
            m_RoleData.OnRmbyChange -= UpdateRmby;
            m_RoleData.OnGoldChange -= UpdateGold;
            m_RoleData.OnExpChange -= UpdateExp;
            m_RoleData.OnRoleLevelChange -= UpdateRoleLevel;
            m_RoleData.OnRoleVIPChange -= UpdateVip;
            m_RoleData.OnRoleRankChange -= UpdateRank;
            m_RoleData.OnRoleFirstCharge -= initVip;

            m_RoleData.OnHeroAdd -= OnHeroChange;
            m_RoleData.OnHeroChange -= OnHeroChange;

            GameDataManager.Instance.formationData.OnFormationChange -= OnFormationChange;
        }

        GameDataManager.Instance.itemData.itemChanged -= this.UpdateVit;
    }

    /// <summary>
    /// eventDispose is raised before base disposal, and the Lua menu instance is disposed last.
    /// </summary>
    protected override void OnDispose()
    {
        if (eventDispose != null)
        {
            eventDispose.Invoke(this);
        }
        base.OnDispose();
        LuaFunction dispose = mainMenuUI["OnDispose"] as LuaFunction;
        dispose.call(menu_new);
    }
}
