/*
 * Builds a hero's relation panel, which shows either a two-column scroll grid of yuanfen tiles
 * (one per YuanfenBuffConfig in hero.heroConfig.YuanfenAll) or a SuiCongContent page of attendant
 * slots, chosen by the static currentType. Init loads the layout and wires the arrows, then
 * showContent rebuilds everything for the current hero. Navigation, setData and the upgrade
 * callback all lead back to showContent. Relation state lives in yuanfenPara and yuanfenLevelUp,
 * parsed from the hero view. Both must be parsed again before showContent whenever the hero or its
 * view changes, because GetRelationLevel and isActiveRelations read only these dictionaries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using CommonUI.Node;
using CommonUI.Action;
using CommonUI.UI;
using com.GardeVan.Protocol;
using CommonUI.Editor.UI;
using CommonUI.Display;
using CommonUI.Gemo;
using CommonUI.Layout;
using CommonUI.Display.Text;

/// <summary>
/// Works inside a HeroInfoUI: it reads and writes that object's heroList, heroIndex, hero and root,
/// and calls its ShowTab, red-dot checks and RefreshBtnWakeUp. The constructor that takes a hero
/// builds the panel at once, while the parameterless one leaves building to setData.
/// </summary>
class YuanfenUI : DisplayNode
{
    public const int TAB_YUANFEN_SHUXING = 0;
    public const int TAB_YUANFEN_ZHANCHANGJI = 1;
    public const int TAB_YUANFEN_DANTIAOJI = 2;
    public const int TAB_YUANFEN_XIULIAN = 3;

    /// <summary>
    /// Values for currentType. showContent builds the tile grid only for TYPE_YUANFEN_CONTENT (0)
    /// and builds the attendant page for any other value, so TYPE_SUICONG_CONTENT (1) is simply the
    /// usual non-zero choice.
    /// </summary>
    public const int TYPE_YUANFEN_CONTENT = 0;
    public const int TYPE_SUICONG_CONTENT = 1;

    /// <summary>
    /// Offset of the first yuanfen tile inside cav_yuanfenren. showContent adds one tile width from
    /// tile index 3 on, and one tile height for each step of n % 3.
    /// </summary>
    public const int x = 5;
    public const int y = 2;
    public const int gapw = 328;
    public const int gaph = 168;

    /// <summary>
    /// Layout loaded from ui_wujiang_yuanfen.gui.xml by Init. Every named lookup in showContent
    /// goes through it, so showContent can only run after Init has assigned it.
    /// </summary>
    private UERoot root;

    private UEToggleButton[] mTabs = new UEToggleButton[4];

    private UEToggleButton tbn_currentH;
    private UEScrollPan scl_yuanfen;

    /// <summary>
    /// Scroll pan registered under the name scl_yuanfen in root; it asks for tiles through
    /// OnChildEnterBounds. showContent looks it up lazily when the field is null, which lets
    /// setData force a fresh lookup in the reloaded layout.
    /// </summary>
    private UEScrollPanEx scl_yuanfen_content;

    private bool _refreshing = false;
    /// <summary>
    /// Scroll bar found under cav_bianxian and bound to scl_yuanfen_content. It is created once per
    /// loaded layout in the yuanfen branch of showContent, and setData clears it.
    /// </summary>
    private ScrollBar scrollbar;
    /// <summary>
    /// Tile roots in config order: slot n holds the root of the tile built for configs[n].
    /// OnChildEnterBounds hands these to the scroll pan, and both showContent and Dispose dispose
    /// them and null each slot.
    /// </summary>
    private UERoot[] yuanfenScrollNode;
    /// <summary>
    /// Size of one tile. Every tile built in showContent overwrites it, so the last tile's bounds
    /// become the cell size passed to the scroll pan.
    /// </summary>
    private float yuanfenW;
    private float yuanfenH;

    private UECanvas mTabContainer;
    private UECanvas cav_jieyi1;

    /// <summary>
    /// Needs a hero whose heroView and heroConfig are set, because Init parses its relations and
    /// fills labels straight away. heroInfoUI is read by showContent, which runs at the end of
    /// Init.
    /// </summary>
    public YuanfenUI(HeroData hero, HeroInfoUI heroInfoUI, bool isAtlas)
        : base(string.Empty)
    {
        this.hero = hero;

        this.heroInfoUI = heroInfoUI;

        this.isAtlas = isAtlas;
        Init();
    }

    public YuanfenUI()
        : base(string.Empty)
    {
        // Built by setData, once there is a hero to show.
    }

    /// <summary>
    /// Switches to another hero and rebuilds the whole layout. yuanfenScrollNode is not cleared
    /// here; the next showContent disposes its old entries and resizes it for the new hero's
    /// configs.
    /// </summary>
    public void setData(HeroData hero)
    {
        this.hero = hero;
        // The old layout goes, and the scroll pan and bar are looked up again in the new one.
        RemoveAllChildren(true);
        scl_yuanfen_content = null;
        scrollbar = null;
        Init();
    }

    /// <summary>
    /// Order matters here. The relation dictionaries are parsed first because showContent reads
    /// them through GetRelationLevel. root is then attached and cav_yuanfenren found before the
    /// final showContent call, which fills that canvas.
    /// </summary>
    public void Init()
    {
        // Keyed by relation id. isActiveRelations and isActiveSecondRelations look for a class
        // count, written as text, inside each value string.
        yuanfenPara = IceConvertHelper.ConvertIntIntPairsMulti(hero.heroView.activeRelations);
        // Keyed by relation id. GetRelationLevel parses each value as an int and adds one to get
        // the displayed level.
        yuanfenLevelUp = IceConvertHelper.ConvertIntIntPairsMulti(hero.heroView.levelupRelations);

        root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_yuanfen.gui.xml") as UERoot;

        // The arrows are image boxes rather than buttons; Enable is switched on so their
        // OnTouchClick handlers fire.
        UEImageBox btnprev = root.GetUI("img_shangyige") as UEImageBox;
        UEImageBox btnnext = root.GetUI("img_xiayige") as UEImageBox;

        btnprev.Enable = true;
        btnnext.Enable = true;

        btnprev.OnTouchClick = OnLeftNav;
        btnnext.OnTouchClick = OnRightNav;

        // Each arrow gets a one-second eased move aimed at a point 12 units along X from where it
        // starts: the previous arrow toward +12 and the next arrow toward -12.
        MoveRoundAction mra1 = new MoveRoundAction();
        mra1.Duration = 1f;
        mra1.TargetX = btnprev.X + 12;
        mra1.TargetY = btnprev.Y;
        mra1.TransitionsType = Transitions.EASE_IN_OUT;
        btnprev.AddAction(mra1);

        MoveRoundAction mra2 = new MoveRoundAction();
        mra2.Duration = 1f;
        mra2.TargetX = btnnext.X - 12;
        mra2.TargetY = btnnext.Y;
        mra2.TransitionsType = Transitions.EASE_IN_OUT;
        btnnext.AddAction(mra2);
        UELabel lbl_wujiangname = root.GetUI("lbl_wujiangname") as UELabel;

        // The name label may be absent from the layout and is then skipped. The other lookups in
        // Init assume their node exists.
        if (lbl_wujiangname != null)
        {
            // The name gets a prefix string picked by hero.Color, and the label is colored from
            // the same value. showContent repeats both steps on every redraw.
            lbl_wujiangname.Text = TabUIHeroValue.GetExtraStr((int)hero.Color) + hero.heroConfig.Name;
            lbl_wujiangname.SetTextColor(TabUIHeroValue.GetColorByLevel((int)hero.Color));
        }

        lbl_zhanlizhi = root.GetUI("lbl_zhanlizhi") as UELabel;
        updateCombat();

        // Looked up by the hero's config ID turned into a string. showContent does the lookup
        // again before building the attendant page, so this value matters only until then.
        suiCongBuffConfig = GameConfigManager.Instance.suiCongConfig.GetSuiCongBySuiCongID(hero.heroConfig.ID + "");

        UECanvas cav_wujiangkapaidi = root.GetUI("cav_wujiangkapaidi") as UECanvas;
        // This card does not survive: showContent, called at the end of Init, empties
        // cav_wujiangkapaidi and adds a fresh card for the current hero.
        MFUIHeroCard heroCard = new MFUIHeroCard(hero);
        heroCard.SetAllExpectedSize(cav_wujiangkapaidi.Width, cav_wujiangkapaidi.Height);
        cav_wujiangkapaidi.AddChild(heroCard);

        // A two-column grid with six visible items, filled with YuanfenHeroAdapter and the list
        // below. Dispose calls RemoveAll on it, and nothing else in this class reads it.
        mHeroGrids = new MFUIVCoolScrollGrid<EnemyHero>();
        mHeroGrids.ColumnNum = 2;
        mHeroGrids.VisibleItemNum = 6;

        List<EnemyHero> itemList = new List<EnemyHero>();

        // Twenty EnemyHero items made with their default constructor. Nothing here fills in their
        // fields.
        for (int i = 0; i < 20; ++i)
        {
            EnemyHero item = new EnemyHero();
            itemList.Add(item);
        }

        mHeroGrids.Init(itemList, new YuanfenHeroAdapter(), scl_yuanfen);

        // root is attached before showContent, so the tiles and cards added there go into a layout
        // that is already part of this node.
        AddChild(root);

        cav_yuanfenren = root.GetUI("cav_yuanfenren") as UECanvas;
        // currentType is static, so this reopens whichever page any YuanfenUI showed last: tiles
        // for 0, attendants otherwise.
        showContent(currentType);
    }

    /// <summary>
    /// Moves heroIndex down by one and redraws. At index 0 the click only plays the sound and
    /// returns, and a null heroList does the same. The relation dictionaries are parsed again
    /// before showContent so the tiles reflect the new hero.
    /// </summary>
    void OnLeftNav(DisplayNode s)
    {
        MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");
        if (heroInfoUI.heroList != null)
        {
            if (heroInfoUI.heroIndex > 0)
            {
                heroInfoUI.heroIndex--;
            }
            else
            {
                return;
            }

            // The chosen hero is also written back to heroInfoUI.hero so the host and this panel
            // agree on which hero is shown.
            hero = heroInfoUI.heroList[heroInfoUI.heroIndex];
            yuanfenPara = IceConvertHelper.ConvertIntIntPairsMulti(hero.heroView.activeRelations);
            yuanfenLevelUp = IceConvertHelper.ConvertIntIntPairsMulti(hero.heroView.levelupRelations);
            if (hero != null)
            {
                heroInfoUI.hero = hero;
                showContent(currentType);
            }
        }
    }

    /// <summary>
    /// Mirror of OnLeftNav that stops at Count - 1. Example: with three heroes and heroIndex 2, a
    /// click only plays the sound.
    /// </summary>
    void OnRightNav(DisplayNode s)
    {
        MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");
        if (heroInfoUI.heroList != null)
        {
            if (heroInfoUI.heroIndex < heroInfoUI.heroList.Count - 1)
            {
                heroInfoUI.heroIndex++;
            }
            else
            {
                return;
            }

            hero = heroInfoUI.heroList[heroInfoUI.heroIndex];
            yuanfenPara = IceConvertHelper.ConvertIntIntPairsMulti(hero.heroView.activeRelations);
            yuanfenLevelUp = IceConvertHelper.ConvertIntIntPairsMulti(hero.heroView.levelupRelations);
            if (hero != null)
            {
                heroInfoUI.hero = hero;
                showContent(currentType);
            }
        }
    }

    /// <summary>
    /// Makes sure the clicked toggle ends up selected, then lets SetCurrentTab deselect the
    /// previous one. The sender must be a UEToggleButton, otherwise th is null.
    /// </summary>
    void OnTabButtonHClick(DisplayNode s)
    {
        UEToggleButton th = s as UEToggleButton;
        if (!th.IsSelect)
        {
            th.IsSelect = true;
        }

        SetCurrentTab(th);
    }

    /// <summary>
    /// Matches the sender against the two tab buttons by reference and opens HeroInfoUI tab 3 or
    /// tab 8. Any other sender does nothing.
    /// </summary>
    void OnTextButtonHClick(DisplayNode s)
    {
        if (s == btn_yuanfenanniu)
        {
            heroInfoUI.ShowTab(3);
        }
        else if (s == btn_suiconganniu)
        {
            heroInfoUI.ShowTab(8);
        }
    }

    /// <summary>
    /// Writes compositeCombat into lbl_zhanlizhi. The label must already be looked up, which Init
    /// does just before its first call.
    /// </summary>
    public void updateCombat()
    {
        if (Util.BattleMgr.isShowLog)
        {
            Debug.Log(LangManager.GetMsg(LangMsgType.state, "state_512") + hero.heroView.compositeCombat);
        }
        lbl_zhanlizhi.Text = hero.heroView.compositeCombat.ToString();
    }

    /// <summary>
    /// Tiles are disposed one by one and their slots nulled, then the grid is emptied, the children
    /// removed and the base disposed. Last, the global OnCurrentHeroChange is cleared so a pending
    /// upgrade callback from a tile can no longer redraw this panel.
    /// </summary>
    public override void Dispose()
    {
        if (yuanfenScrollNode != null)
        {
            for (int j = 0; j < yuanfenScrollNode.Length; j++)
            {
                if (yuanfenScrollNode[j] != null)
                {
                    yuanfenScrollNode[j].Dispose();
                    yuanfenScrollNode[j] = null;
                }
            }
        }

        if (mHeroGrids != null)
            mHeroGrids.RemoveAll();

        RemoveAllChildren(true);
        base.Dispose();
        GameDataManager.Instance.roleData.OnCurrentHeroChange = null;
    }

    /// <summary>
    /// Rebuilds the panel for the current hero. Shared steps run first: red dots, dropping old
    /// attendant hooks, replacing the card, the exp gauge, the names, combat and arrow visibility.
    /// Then contentType 0 builds a tile for every yuanfen config and may start one tutorial step,
    /// and any other value builds a SuiCongContent.
    /// </summary>
    public void showContent(byte contentType)
    {
        heroInfoUI.CheckAttendantRedDot(hero);
        heroInfoUI.updateYuanfenRedDot();
        // Stored in the static field before anything is built, so showUpgradeResult and the next
        // Init reopen the same page.
        currentType = contentType;
        // Drops OnHeroChange, which the previous SuiCongContent had pointed at its update. The old
        // attendant page then stops reacting before cav_yuanfenren is emptied on the next line.
        clearUpdate();
        cav_yuanfenren.RemoveAllChildren(true);

        UECanvas cav_wujiangkapaidi = root.GetUI("cav_wujiangkapaidi") as UECanvas;
        cav_wujiangkapaidi.RemoveAllChildren(true);
        MFUIHeroCard heroCard = new MFUIHeroCard(hero);

        UEGauge gag_exp2 = root.GetUI("gag_exp2") as UEGauge;
        gag_exp2.Text = "Lv." + hero.heroView.level.ToString();
        // Ratio of exp to levelupExp, capped at 1. Example: exp 150 and levelupExp 100 give 1.5,
        // shown as 1. With levelupExp 0 and positive exp, the float division gives infinity, and
        // the cap also turns that into 1.
        float percent = (float)hero.heroView.exp / (float)hero.heroView.levelupExp;
        if (percent > 1f)
        {
            percent = 1f;
        }
        gag_exp2.Percent = percent;

        UECanvas cavExp = root.GetUI("cav_chumoquyu") as UECanvas;
        UECanvas cardContainer = root.GetUI("cav_wujiangkapaidi") as UECanvas;
        // The three touch handlers share this tip through the closure. They are reassigned on
        // every showContent, so only the latest set is active.
        ExpTip tip = null;
        cavExp.OnTouchBegin = delegate(DisplayNode node)
        {
            // Built on touch start with the touch area's width and its height less 30, then placed
            // so it ends at the card container's bottom. Example: container Y 100, container
            // height 400 and cavExp height 130 give tip Y 100 + 400 - 100 = 400.
            tip = new ExpTip(hero, cavExp.Width, cavExp.Height - 30f, 9f, 5f);
            tip.X = cardContainer.X;
            tip.Y = cardContainer.Y + cardContainer.Height - (cavExp.Height - 30f);
            cardContainer.Parent.AddChild(tip);
        };
        // Leaving the area and lifting the touch both remove the tip that the last touch start
        // created.
        cavExp.OnTouchOut = delegate(DisplayNode node)
        {
            if (tip != null)
            {
                tip.RemoveFromParent(true);
            }
        };
        cavExp.OnTouchEnd = delegate(DisplayNode node)
        {
            if (tip != null)
            {
                tip.RemoveFromParent(true);
            }
        };

        UELabel lbl_wujiangmingzi = root.GetUI("lbl_wujiangmingzi") as UELabel;
        lbl_wujiangmingzi.Text = hero.heroView.name;
        // Colored through the quality map by heroView.qColor, whereas lbl_wujiangname is colored
        // by hero.Color.
        lbl_wujiangmingzi.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA((QualityColor)hero.heroView.qColor));

        heroCard.SetAllExpectedSize(cav_wujiangkapaidi.Width, cav_wujiangkapaidi.Height);
        cav_wujiangkapaidi.AddChild(heroCard);

        UELabel lbl_wujiangname = root.GetUI("lbl_wujiangname") as UELabel;
        if (lbl_wujiangname != null)
        {
            lbl_wujiangname.Text = TabUIHeroValue.GetExtraStr((int)hero.Color) + hero.heroConfig.Name;
            lbl_wujiangname.SetTextColor(TabUIHeroValue.GetColorByLevel((int)hero.Color));
        }
        updateCombat();

        UEImageBox btnprev = root.GetUI("img_shangyige") as UEImageBox;
        UEImageBox btnnext = root.GetUI("img_xiayige") as UEImageBox;
        // The arrows hide at the ends of heroList. Example: with one hero, index 0 is also Count -
        // 1, so both hide. Without a list, both hide as well.
        if (heroInfoUI.heroList != null)
        {
            if (heroInfoUI.heroIndex == heroInfoUI.heroList.Count - 1)
            {
                btnnext.Visible = false;
            }
            else
            {
                btnnext.Visible = true;
            }

            if (heroInfoUI.heroIndex == 0)
            {
                btnprev.Visible = false;
            }
            else
            {
                btnprev.Visible = true;
            }
        }
        else
        {
            btnnext.Visible = false;
            btnprev.Visible = false;
        }

        heroInfoUI.RefreshBtnWakeUp();

        // The scroll pan is looked up, and its bounds callback subscribed, once for each loaded
        // layout. Repeated showContent calls then do not stack handlers.
        if (scl_yuanfen_content == null)
        {
            scl_yuanfen_content = MFUIExt.GetUICustom<UEScrollPanEx>(root, "scl_yuanfen");
            scl_yuanfen_content.OnChildEnterBounds += OnChildEnterBounds;
        }

        if (contentType == TYPE_YUANFEN_CONTENT)
        {
            HeroSoulAcquire.herodata = hero;
            // Configs in YuanfenAll order. Position n in this list decides the tile's slot, its
            // canvas position and its grid cell.
            List<YuanfenBuffConfig> configs = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByYuanfenIDOriginOrder(hero.heroConfig.YuanfenAll);

            // Old tiles are disposed, then the array is sized for the config count of the hero shown.
            if (yuanfenScrollNode == null)
            {
                yuanfenScrollNode = new UERoot[configs.Count];
            }

            for (int j = 0; j < yuanfenScrollNode.Length; j++)
            {
                if (yuanfenScrollNode[j] != null)
                {
                    yuanfenScrollNode[j].Dispose();
                    yuanfenScrollNode[j] = null;
                }
            }
            Array.Resize(ref yuanfenScrollNode, configs.Count);

            // Set once a tutorial step has started, so the guide loop further down starts at most
            // one.
            bool guideShown = false;
            if (configs != null)
            {
                for (int n = 0; n < configs.Count; n++)
                {
                    YuanfenBuffConfig config = configs[n];
                    // config.IsVIP is passed as the int index. The tile shows a VIP badge only
                    // when that value is above 0.
                    YuanfenContent content = new YuanfenContent(hero, config.IsVIP, heroInfoUI, this, isAtlas);
                    yuanfenScrollNode[n] = content.mRoot;
                    // Every tile overwrites these, so the last tile's bounds become the cell size
                    // for the whole grid.
                    yuanfenW = content.Bounds.width;
                    yuanfenH = content.Bounds.height;

                    UELabel lbl_tyjy1 = content.mRoot.GetUI("lbl_tyjy1") as UELabel;
                    lbl_tyjy1.Text = config.Name;

                    // jumpType selects the click action in OnTextButtonJumpClick and the icon in
                    // loadTypeIcon. Formation tiles end at 2 and other non-equip tiles at 0. For
                    // equip tiles, showUpgradeText below sets the final value.
                    content.jumpType = 0;
                    if (config.Type.Equals(LangManager.GetMsg(LangMsgType.state, "state_513")))
                    {
                        //武将
                        content.jumpType = 0;
                    }
                    else if (config.Type.Equals(LangManager.GetMsg(LangMsgType.state, "state_475")))
                    {
                        // Only equip-type tiles show this button, and it opens the Lua upgrade
                        // screen through showYuanfenUpgrade.
                        UETextButton btn_shengji = content.mRoot.GetUI("btn_shengji") as UETextButton;
                        btn_shengji.Visible = true;
                        btn_shengji.OnTouchClick = delegate(DisplayNode s)
                        {
                            content.showYuanfenUpgrade();
                        };

                        // The level stored here is handed to the Lua upgrade screen by
                        // showYuanfenUpgrade.
                        content.activeLevel = GetRelationLevel(config.ID);

                        // The level decides how far to walk the Next chain: level 1 shows config
                        // itself, level 2 one step, 3 two steps, and 4 three steps with no next
                        // step. A block runs when either Color or the level matches, and the
                        // blocks do not exclude each other. Example: Color 1 at level 3 runs the
                        // first block, then the third block overwrites yuanfenBuffConfig with the
                        // two-step config.
                        if (config.Color == 1 || GetRelationLevel(config.ID) == 1)
                        {
                            lbl_tyjy1.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(QualityColor.Green));
                            content.originBuffConfig = config;
                            content.yuanfenBuffConfig = config;
                            // Only this lookup checks for a missing chain entry. The later blocks
                            // index [0] directly, so a full chain must exist for levels 2 and
                            // above.
                            if (GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(config.Next.ToString()) != null)
                            {
                                content.nextBuffConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(config.Next.ToString())[0];
                            }
                        }

                        if (config.Color == 2 || GetRelationLevel(config.ID) == 2)
                        {
                            lbl_tyjy1.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(QualityColor.Blue));
                            content.originBuffConfig = config;
                            content.yuanfenBuffConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(config.Next.ToString())[0];
                            content.nextBuffConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(content.yuanfenBuffConfig.Next.ToString())[0];
                        }

                        if (config.Color == 3 || GetRelationLevel(config.ID) == 3)
                        {
                            content.yuanfenBuffConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(config.Next.ToString())[0];
                            content.yuanfenBuffConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(content.yuanfenBuffConfig.Next.ToString())[0];
                            content.nextBuffConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(content.yuanfenBuffConfig.Next.ToString())[0];
                            lbl_tyjy1.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(QualityColor.Violet));
                        }

                        if (config.Color == 4 || GetRelationLevel(config.ID) == 4)
                        {
                            content.yuanfenBuffConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(config.Next.ToString())[0];
                            content.yuanfenBuffConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(content.yuanfenBuffConfig.Next.ToString())[0];
                            content.yuanfenBuffConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(content.yuanfenBuffConfig.Next.ToString())[0];
                            // Top of the chain: there is no further step to offer.
                            content.nextBuffConfig = null;
                            lbl_tyjy1.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(QualityColor.Orange));
                        }

                        // Substring(0, 2) needs a Class of at least two characters. A prefix of rd
                        // gives 3, anything else gives 1.
                        if (config.Class.Substring(0, 2).Equals("rd"))
                        {
                            content.jumpType = 3;
                        }
                        else
                        {
                            content.jumpType = 1;
                        }

                        // Settles the final jumpType of an equip tile (4, 5 or 1) and the swap
                        // hint, using the hero's worn equips and the bag.
                        content.showUpgradeText(config);
                    }
                    else if (config.Type.Equals(LangManager.GetMsg(LangMsgType.state, "state_514")))
                    {
                        //阵型
                        content.jumpType = 2;
                    }

                    // Called after jumpType is settled, so the icon matches the action the tile
                    // will run on click.
                    content.loadTypeIcon();
                    // Example with x 5 and y 2: tiles 0 to 2 stack in the first column at Y 2, 2 +
                    // h and 2 + 2h. Tile 4 goes to X 5 + w, Y 2 + h. Tiles from 6 on wrap to the
                    // same rows in that second column.
                    content.X = x;
                    content.Y = y;
                    content.X = n < 3 ? content.X : content.X + content.mRoot.Width;
                    content.Y = content.Y + n % 3 * content.mRoot.Height;
                    cav_yuanfenren.AddChild(content);

                    UETextBoxHtml tbb_yuanfenjiacheng1 = content.mRoot.GetUI("tbb_yuanfenjiacheng1") as UETextBoxHtml;
                    UETextBoxHtml tbb_yuanfenjiacheng2 = content.mRoot.GetUI("tbb_yuanfenjiacheng2") as UETextBoxHtml;
                    UETextBoxHtml tbb_yuanfenshuoming = content.mRoot.GetUI("tbb_yuanfenshuoming") as UETextBoxHtml;

                    // pstr shows a label in the base color followed by a green value, for an
                    // active bonus. pstr0 shows all of it in the base color, for an inactive
                    // bonus. pstrRed shows a red requirement line.
                    string pstr = "<font size='20' color='ffeeeb9e'>{0}<font color='ff00ff00'>{1}</font></font>";
                    string pstr0 = "<font size='20' color='ffeeeb9e'>{0}</font>";
                    string pstrRed = "<font size='20' color='ffff0000'>{0}</font>";
                    string propText = string.Empty;
                    YuanfenBuffConfig shownConfig = config;

                    // A non-zero result is a level that this relation requires. When the hero's
                    // breakLevel is below it, the second text box shows a red line naming the
                    // needed level and the hero.
                    int cLevel = needCLevel(config.ID.ToString(), hero.heroConfig.ExdRealtionArray);
                    if (cLevel > 0)
                    {
                        if (cLevel > hero.heroView.breakLevel)
                        {
                            tbb_yuanfenjiacheng2.RichTextLayer.SetString(UIUtils.FormatHtmlText(pstrRed,
                                LangManager.GetMsg(LangMsgType.state, "state_515") + hero.heroConfig.GetCLevelName(cLevel) + hero.heroConfig.Name));
                        }
                    }

                    bool isEquipType = config.Type.Equals(LangManager.GetMsg(LangMsgType.state, "state_475"));
                    // The bonus text comes from the config at the hero's level along the Next
                    // chain. This matches yuanfenBuffConfig above, but here the level alone
                    // decides it.
                    if (isEquipType && GetRelationLevel(config.ID) == 2)
                    {
                        shownConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(config.Next.ToString())[0];
                    }
                    else if (isEquipType && GetRelationLevel(config.ID) == 3)
                    {
                        YuanfenBuffConfig midConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(config.Next.ToString())[0];
                        shownConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(midConfig.Next.ToString())[0];
                    }
                    else if (isEquipType && GetRelationLevel(config.ID) == 4)
                    {
                        YuanfenBuffConfig midConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(config.Next.ToString())[0];
                        midConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(midConfig.Next.ToString())[0];
                        shownConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(midConfig.Next.ToString())[0];
                    }

                    // Whether the bonus is a percentage is read from the last character of the
                    // base config's Prop1, even when shownConfig is a later step. The value is
                    // divided by 100 before the percent sign, so 500 shows as +5%.
                    if (config.Prop1.Substring(config.Prop1.Length - 1, 1).Equals("%"))
                    {
                        propText = PropertyCompareUtil.Instance.GetShowTextWithName(shownConfig.Prop1) + "+" + shownConfig.Value1 / 100 + "%";
                    }
                    else
                    {
                        propText = PropertyCompareUtil.Instance.GetShowTextWithName(shownConfig.Prop1) + "+" + shownConfig.Value1;
                    }

                    // Hero-type relations can have two thresholds, ClassNum1 and ClassNum2, and
                    // each has its own bonus line.
                    bool isHeroType = config.Type.Equals(LangManager.GetMsg(LangMsgType.state, "state_489"));
                    if (isHeroType)
                    {
                        string countText = string.Empty;
                        // The count prefix is used only when a second threshold exists. Otherwise
                        // the first line shows the bonus alone.
                        if (config.ClassNum2 > 0)
                        {
                            countText = config.ClassNum1 + LangManager.GetMsg(LangMsgType.state, "state_516");
                        }

                        // When more than one hero is required, the first bonus goes in the first
                        // box and turns green once active. With one required hero it goes in the
                        // second box, always in the base color.
                        if (config.ClassNum1 > 1)
                        {
                            if (isActiveRelations(hero, config, config.ClassNum1))
                            {
                                tbb_yuanfenjiacheng1.RichTextLayer.SetString(UIUtils.FormatHtmlText(pstr, countText, propText));
                            }
                            else
                            {
                                tbb_yuanfenjiacheng1.RichTextLayer.SetString(UIUtils.FormatHtmlText(pstr0, countText + propText));
                            }
                        }
                        else
                        {
                            tbb_yuanfenjiacheng2.RichTextLayer.SetString(UIUtils.FormatHtmlText(pstr0, propText));
                        }

                        // The second threshold uses Prop2 and Value2 of the base config, not of
                        // shownConfig. Activity is tested against ClassNum2.
                        if (config.ClassNum2 > 0)
                        {
                            if (config.Prop2.Substring(config.Prop2.Length - 1, 1).Equals("%"))
                            {
                                propText = PropertyCompareUtil.Instance.GetShowTextWithName(config.Prop2) + "+" + config.Value2 / 100 + "%";
                            }
                            else
                            {
                                propText = PropertyCompareUtil.Instance.GetShowTextWithName(config.Prop2) + "+" + config.Value2;
                            }

                            if (isActiveSecondRelations(hero, config.ID, config.ClassNum2))
                            {
                                tbb_yuanfenjiacheng2.RichTextLayer.SetString(UIUtils.FormatHtmlText(pstr,
                                    config.ClassNum2 + LangManager.GetMsg(LangMsgType.state, "state_516"), propText));
                            }
                            else
                            {
                                tbb_yuanfenjiacheng2.RichTextLayer.SetString(UIUtils.FormatHtmlText(pstr0,
                                    config.ClassNum2 + LangManager.GetMsg(LangMsgType.state, "state_516") + propText));
                            }
                        }
                    }
                    else if (isEquipType)
                    {
                        if (isActiveRelations(hero, config, config.ClassNum1))
                        {
                            tbb_yuanfenjiacheng1.RichTextLayer.SetString(UIUtils.FormatHtmlText(pstr, string.Empty, propText));
                        }
                        else
                        {
                            tbb_yuanfenjiacheng1.RichTextLayer.SetString(UIUtils.FormatHtmlText(pstr0, propText));
                        }
                    }
                    else if (isActiveRelations(hero, config, config.ClassNum1))
                    {
                        tbb_yuanfenjiacheng1.RichTextLayer.SetString(UIUtils.FormatHtmlText(pstr, string.Empty, propText));
                    }
                    else
                    {
                        tbb_yuanfenjiacheng1.RichTextLayer.SetString(UIUtils.FormatHtmlText(pstr0, propText));
                    }

                    // With no requirement line and no second bonus line, the first box moves
                    // halfway toward the second to sit alone in the middle. Example: boxes at Y 10
                    // and 40 put the first at 25.
                    if (cLevel == 0)
                    {
                        if (!isHeroType || (isHeroType && config.ClassNum2 <= 0))
                        {
                            tbb_yuanfenjiacheng1.Y += (tbb_yuanfenjiacheng2.Y - tbb_yuanfenjiacheng1.Y) / 2f;
                        }
                    }

                    // The description lists the partners. For hero and equip types it lists their
                    // names, and for formation type it gives the formation's name.
                    if (config.ClassNum1 >= 1)
                    {
                        string names = string.Empty;
                        string[] classIds = config.Class.Split(',');
                        bool hasName = false;
                        if (isHeroType)
                        {
                            for (int k = 0; k < classIds.Length; k++)
                            {
                                // Entries of 0 are skipped, and heroes with the same name as the
                                // shown hero are left out of the list.
                                int heroId = int.Parse(classIds[k]);
                                if (heroId == 0)
                                {
                                    continue;
                                }

                                // A lookup that throws shows a toast with the id, and the loop
                                // goes on with the next entry.
                                try
                                {
                                    HeroConfig heroConfig = GameConfigManager.Instance.heroConfig.QueryAllHeroById(heroId);
                                    if (heroConfig != null && !heroConfig.Name.Equals(hero.heroConfig.Name))
                                    {
                                        // hasName puts a comma before every name except the first.
                                        // Example: three found partners give A,B,C.
                                        if (!hasName)
                                        {
                                            hasName = true;
                                        }
                                        else
                                        {
                                            names += ",";
                                        }
                                        names += heroConfig.Name;
                                    }
                                }
                                catch (Exception)
                                {
                                    Tip.Toast(heroId + LangManager.GetMsg(LangMsgType.state, "state_517"));
                                }
                            }

                            string desc = LangManager.GetMsg(LangMsgType.state, "state_518") + names + LangManager.GetMsg(LangMsgType.state, "state_519");
                            tbb_yuanfenshuoming.RichTextLayer.SetString(UIUtils.FormatHtmlText(pstr0, desc));
                            // StringWidth returns a pair whose element 1 is the text height at
                            // size 20. When the text is at least as tall as the box content, the
                            // box moves by half the spare height minus 10. Example: box height 100
                            // and text height 60 move it by 10.
                            float descHeight = MFUIExt.StringWidth(desc, 20)[1];
                            if (descHeight >= tbb_yuanfenshuoming.RichTextLayer.ContentHeight)
                            {
                                tbb_yuanfenshuoming.Y += (tbb_yuanfenshuoming.Height - descHeight) / 2f - 10f;
                            }
                        }
                        else if (isEquipType)
                        {
                            // Above level 1, the equip names come from shownConfig's Class, that
                            // is, the equips of the step the hero has reached.
                            if (GetRelationLevel(config.ID) == 2 || GetRelationLevel(config.ID) == 3 || GetRelationLevel(config.ID) == 4)
                            {
                                classIds = shownConfig.Class.Split(',');
                            }

                            hasName = false;
                            for (int k = 0; k < classIds.Length; k++)
                            {
                                // Ids with no equip config are skipped silently.
                                EquipConfig equipConfig = GameConfigManager.Instance.equipConfig.GetEquipById(classIds[k]);
                                if (equipConfig != null)
                                {
                                    if (!hasName)
                                    {
                                        hasName = true;
                                    }
                                    else
                                    {
                                        names += ",";
                                    }
                                    names += equipConfig.Name;
                                }
                            }

                            string desc = LangManager.GetMsg(LangMsgType.state, "state_475") + names;
                            tbb_yuanfenshuoming.RichTextLayer.SetString(UIUtils.FormatHtmlText(pstr0, desc));
                            float descHeight = MFUIExt.StringWidth(desc, 20)[1];
                            if (descHeight >= tbb_yuanfenshuoming.RichTextLayer.ContentHeight)
                            {
                                tbb_yuanfenshuoming.Y += (tbb_yuanfenshuoming.Height - descHeight) / 2f - 10f;
                            }
                        }
                        else if (config.Type.Equals(LangManager.GetMsg(LangMsgType.state, "state_514")))
                        {
                            Debug.Log(LangManager.GetMsg(LangMsgType.state, "state_520") + config.Class);
                            // For formation relations, Class holds a formation buff id, and the
                            // lookup result is used without a null check.
                            FormationBuffConfig formationConfig = GameConfigManager.Instance.formationConfig.GetFormationBuffByID(config.Class);
                            string desc = LangManager.GetMsg(LangMsgType.state, "state_521") + formationConfig.Name;
                            tbb_yuanfenshuoming.RichTextLayer.SetString(UIUtils.FormatHtmlText(pstr0, desc));
                            float descHeight = MFUIExt.StringWidth(desc, 20)[1];
                            if (descHeight >= tbb_yuanfenshuoming.RichTextLayer.ContentHeight)
                            {
                                tbb_yuanfenshuoming.Y += (tbb_yuanfenshuoming.Height - descHeight) / 2f - 10f;
                            }
                        }
                    }

                    content.Visible = true;
                }
            }

            // The canvas that holds the tile nodes is hidden. The scroll pan receives the tile
            // roots through OnChildEnterBounds.
            cav_yuanfenren.Visible = false;

            if (scrollbar == null)
            {
                scrollbar = MFUIExt.GetUICustom<ScrollBar>(root, "cav_bianxian");
                scrollbar.Initialize(scl_yuanfen_content, null);
            }

            scl_yuanfen_content.EnableElasticity = true;
            scl_yuanfen_content.ClearGrid(false);
            // Rows round up for two columns. Example: 5 configs give (5 + 1) / 2 = 3 rows, 4 give
            // 2, and 0 give 0.
            int rows = (configs.Count + 1) / 2;
            // Scrolling is stopped and the grid cleared before Initialize, so the pan is laid out
            // again from the new row count and cell size.
            scl_yuanfen_content.StopScroll();
            scl_yuanfen_content.Initialize(yuanfenW, yuanfenH, rows, 2);

            // Outside atlas mode, looks for a bag item that matches the next-step equip of an
            // equip relation, and may start one Lua tutorial step pointing at that tile.
            if (!isAtlas)
            {
                for (int k = 0; k < configs.Count; k++)
                {
                    if (configs[k].Type.Equals(LangManager.GetMsg(LangMsgType.state, "state_475")))
                    {
                        List<YuanfenBuffConfig> buffs = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(configs[k].Next.ToString());
                        if (buffs != null && buffs.Count > 0)
                        {
                            // Bag items whose template is the Class1 of the first config after
                            // this one. Only items with heroID 0 take part below.
                            List<EquipsItemData> equips = GameDataManager.Instance.equipData.GetItemByTemplateId(buffs[0].Class1);
                            if (equips != null && equips.Count > 0)
                            {
                                foreach (EquipsItemData equip in equips)
                                {
                                    // Pointer offsets by config Order; Orders not listed keep 0,0.
                                    // Orders 6 and above first scroll the pan with ShowAt(0, 2).
                                    // Orders 6 and 8 then reuse the offsets of 2 and 4, and Order
                                    // 9 moves to X 190.
                                    int posX = 0, posY = 0;
                                    if (equip.heroID == 0)
                                    {
                                        if (configs[k].Order == 0)
                                        {
                                            posX = -110;
                                            posY = -25;
                                        }
                                        else if (configs[k].Order == 2)
                                        {
                                            posX = -110;
                                            posY = 150;
                                        }
                                        else if (configs[k].Order == 4)
                                        {
                                            posX = -110;
                                            posY = 320;
                                        }
                                        else if (configs[k].Order == 6)
                                        {
                                            posX = -110;
                                            posY = 150;
                                        }
                                        else if (configs[k].Order == 8)
                                        {
                                            posX = -110;
                                            posY = 320;
                                        }
                                        else if (configs[k].Order == 9)
                                        {
                                            posX = 190;
                                            posY = 320;
                                        }

                                        // The first guide needs the relation inactive and below
                                        // level 2, the matching item unworn, and no guide started
                                        // yet.
                                        if (GuideUtil.need_guide("GUIDE_INDEX_YUANFEN_ZB_UP") &&
                                            !isActiveRelations(hero, configs[k], configs[k].ClassNum1) &&
                                            GetRelationLevel(configs[k].ID) < 2 &&
                                            buffs[0].Class1.Equals(equip.equipsConfig.ID) && equip.heroID == 0 && !guideShown)
                                        {
                                            if (configs[k].Order >= 6)
                                            {
                                                scl_yuanfen_content.ShowAt(0, 2);
                                            }
                                            LuaSupport.CallLuaModuleMethod("GuideUtil", "yuanfen_equip_levelup", heroInfoUI.root, heroInfoUI.root, new float[] { posX, posY });
                                            guideShown = true;
                                            // break leaves the equip loop, and the guideShown
                                            // check at the end of each loop then ends the config
                                            // loop too.
                                            break;
                                        }

                                        // The second guide needs exactly level 2 and every listed
                                        // earlier guide finished. It records the equip template in
                                        // the tutorial system, and its pointer sits 120 left and
                                        // 40 up from the table offset.
                                        if (GuideUtil.need_guide("GUIDE_INDEX_YUANFEN_EQUIP") &&
                                            !isActiveRelations(hero, configs[k], configs[k].ClassNum1) &&
                                            buffs[0].Class1.Equals(equip.equipsConfig.ID) && GetRelationLevel(configs[k].ID) == 2 && !guideShown
                                            && !GuideUtil.need_guide("GUIDE_INDEX_SEE_HERO")
                                            && !GuideUtil.need_guide("GUIDE_INDEX_EQUIP_STRENGTH")
                                            && !GuideUtil.need_guide("GUIDE_INDEX_EQUIP_FULL")
                                            && !GuideUtil.need_guide("GUIDE_INDEX_PVE_3")
                                            && !GuideUtil.need_guide("GUIDE_INDEX_HERO_SKILL")
                                            && !GuideUtil.need_guide("GUIDE_INDEX_HERO_EQUIP_MORE")
                                            && !GuideUtil.need_guide("GUIDE_INDEX_YUANFEN_ZB_UP"))
                                        {
                                            if (configs[k].Order >= 6)
                                            {
                                                scl_yuanfen_content.ShowAt(0, 2);
                                            }
                                            UETutoialSystem.GetInstance().GuidingIndex = UETutoialSystem.GuidingIndexType.GUIDE_EQUIP_INDEX_3;
                                            UETutoialSystem.GetInstance().tempData = equip.equipView.templateId;
                                            LuaSupport.CallLuaModuleMethod("GuideUtil", "yuanfen_equip_levelup", heroInfoUI.root, heroInfoUI.root, new float[] { posX - 120, posY - 40 });
                                            guideShown = true;
                                            break;
                                        }
                                    }

                                    if (guideShown)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    if (guideShown)
                    {
                        break;
                    }
                }
            }
        }
        else
        {
            // The attendant page: the config is looked up again for the current hero and a new
            // SuiCongContent fills cav_yuanfenren.
            HeroSoulAcquire.uiFromRelationActive = false;
            suiCongBuffConfig = GameConfigManager.Instance.suiCongConfig.GetSuiCongBySuiCongID(hero.heroConfig.ID + "");
            suiCongContent = new SuiCongContent(hero, suiCongBuffConfig, heroInfoUI, isAtlas);
            // Passes the header combat label so the page's update can refresh it after attendant
            // changes.
            suiCongContent.combatLabel = root.GetUI("lbl_zhanlizhi") as UELabel;
            // The scroll pan is disabled while the attendant page is shown.
            scl_yuanfen_content.Enable = false;
            cav_yuanfenren.AddChild(suiCongContent);

            // Sets the tutorial index whenever this guide is pending. The Lua step starts only if
            // the shown hero is not itself an attendant, the player owns more than 8 heroes, and
            // HeroInfoUI reports a free slot.
            if (GuideUtil.need_guide("GUIDE_INDEX_ATTENDANT"))
            {
                UETutoialSystem.GetInstance().GuidingIndex = UETutoialSystem.GuidingIndexType.GUIDE_EQUIP_INDEX_2;
                if (hero.heroView.state != HeroState.Attendant
                    && GameDataManager.Instance.roleData.heroList.Count > 8
                    && heroInfoUI.isAvailableAttendant())
                {
                    LuaSupport.CallLuaModuleMethod("GuideUtil", "yuanfen_hero_attendant", heroInfoUI.root, heroInfoUI.root, "GUIDE_INDEX_ATTENDANT");
                }
            }
        }
    }

    /// <summary>
    /// Returns the 1-based position of yuanfenid in ExdArray, or 0 when it is absent. Example:
    /// ["11", "12"] and "12" give 2. A null ExdArray makes Contains throw.
    /// </summary>
    private int needCLevel(string yuanfenid, string[] ExdArray)
    {
        if (ExdArray.Contains(yuanfenid))
        {
            return Array.IndexOf(ExdArray, yuanfenid) + 1;
        }
        return 0;
    }

    /// <summary>
    /// Maps a grid cell to its tile row by row in pairs. For example, gx 1 and gy 2 give index 5. With an odd
    /// count the last row's second cell stays empty.
    /// </summary>
    private DisplayNode OnChildEnterBounds(int gx, int gy)
    {
        // Reads yuanfenScrollNode at call time, so it serves the tiles built by the latest
        // showContent.
        int nodeIndex = gy * 2 + gx;
        return nodeIndex < yuanfenScrollNode.Length ? yuanfenScrollNode[nodeIndex] : null;
    }

    /// <summary>
    /// True when the base id's entry contains classNum as text, for example value "2,3" with
    /// classNum 3. For levels 2 to 4 it is also true when any entry's key equals the id of the
    /// config one, two or three Next steps along, whatever that entry's value.
    /// </summary>
    public bool isActiveRelations(HeroData hero, YuanfenBuffConfig yuanfenConfig, int classNum)
    {
        // An empty activeRelations array gives false before yuanfenPara is read.
        if (hero.heroView.activeRelations.Length == 0)
        {
            return false;
        }

        foreach (KeyValuePair<int, string> pair in yuanfenPara)
        {
            if (pair.Key == yuanfenConfig.ID && pair.Value.Contains(classNum.ToString()))
            {
                return true;
            }

            // The level checks run inside the loop, so the chain lookups repeat for each entry,
            // and each of them indexes [0] without a check.
            if (GetRelationLevel(yuanfenConfig.ID) == 2)
            {
                YuanfenBuffConfig blueConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(yuanfenConfig.Next.ToString())[0];
                if (pair.Key == blueConfig.ID)
                {
                    return true;
                }
            }

            if (GetRelationLevel(yuanfenConfig.ID) == 3)
            {
                YuanfenBuffConfig blueConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(yuanfenConfig.Next.ToString())[0];
                YuanfenBuffConfig purpleConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(blueConfig.Next.ToString())[0];
                if (pair.Key == purpleConfig.ID)
                {
                    return true;
                }
            }

            if (GetRelationLevel(yuanfenConfig.ID) == 4)
            {
                YuanfenBuffConfig blueConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(yuanfenConfig.Next.ToString())[0];
                YuanfenBuffConfig goldenConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(blueConfig.Next.ToString())[0];
                goldenConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(goldenConfig.Next.ToString())[0];
                if (pair.Key == goldenConfig.ID)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// The same text test as isActiveRelations, limited to the entry for id. It does not follow the
    /// level chain.
    /// </summary>
    private bool isActiveSecondRelations(HeroData hero, int id, int classNum)
    {
        if (hero.heroView.activeRelations.Length == 0)
        {
            return false;
        }

        foreach (KeyValuePair<int, string> pair in yuanfenPara)
        {
            if (pair.Key == id && pair.Value.Contains(classNum.ToString()))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Keeps a single selected toggle: the previous current one is deselected and the new one is
    /// selected. Clicking the current toggle again changes nothing.
    /// </summary>
    private void SetCurrentTab(UEToggleButton th)
    {
        if (tbn_currentH != th)
        {
            if (tbn_currentH != null)
            {
                tbn_currentH.IsSelect = false;
            }
            tbn_currentH = th;
            th.IsSelect = true;
        }
    }


    /// <summary>
    /// One yuanfen tile. It loads its own layout, shows a type icon and a selection frame, and on
    /// click runs the action chosen by jumpType. showContent fills the public configs, level and
    /// jumpType after construction, so they are unset inside the constructor.
    /// </summary>
    public class YuanfenContent : DisplayNode
    {
        /// <summary>
        /// Tile layout root. The parent also keeps it in yuanfenScrollNode, and it is compared with
        /// the static previousSelectedNode.
        /// </summary>
        public UERoot mRoot;
        UECanvas mCavHeroHeadContainer;
        //占位卡牌容器
        MFUIHeroIcon mHeroHead;

        UEImageBox img_shengjitx;

        public int jumpType;

        HeroData hero;

        HeroInfoUI heroInfoUI;

        YuanfenUI yuanfenUI;

        /// <summary>
        /// Base config of the tile, passed as is to the Lua upgrade screen.
        /// </summary>
        public YuanfenBuffConfig originBuffConfig;

        /// <summary>
        /// Step of the chain matching the hero's level. showUpgradeText tests activity and bag
        /// items against it.
        /// </summary>
        public YuanfenBuffConfig yuanfenBuffConfig;

        /// <summary>
        /// Step after yuanfenBuffConfig, or null at level 4 and when the chain has no next entry.
        /// </summary>
        public YuanfenBuffConfig nextBuffConfig;

        public int activeLevel;

        bool isAtlas = false;

        /// <summary>
        /// index is the VIP value from the config. Bounds copies the loaded layout's size so the
        /// parent can read it right after construction.
        /// </summary>
        public YuanfenContent(HeroData hero, int index, HeroInfoUI heroInfoUI, YuanfenUI yuanfenUI, bool isAtlas)
            : base(string.Empty)
        {
            this.hero = hero;
            this.heroInfoUI = heroInfoUI;
            this.yuanfenUI = yuanfenUI;
            this.isAtlas = isAtlas;
            Init(index);

            AddChild(mRoot);

            Bounds = new Rectangle2D(
               mRoot.Bounds.width,
                mRoot.Bounds.height

            );
        }

        void Init(int index)
        {
            mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_yuanfen_wujiang.gui.xml") as UERoot;
            mCavHeroHeadContainer = mRoot.GetUI("cav_wujiangkuang1") as UECanvas;
            img_shengjitx = mRoot.GetUI("img_shengjitx") as UEImageBox;

            // The badge image name is built from index. Example: index 2 loads ui_yuanfen_vip2jh,
            // drawn at scale 0.76.
            if (index > 0)
            {
                UEImageBox img_vip1 = mRoot.GetUI("img_vip1") as UEImageBox;
                Image image = LoaderUtils.LoadImage("/yuanfen/", "ui_yuanfen_vip" + index + "jh");
                img_vip1.ScaleX = 0.76f;
                img_vip1.ScaleY = 0.76f;
                img_vip1.Layout.SetImage(image, UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER);
                img_vip1.Visible = true;
            }

            UECanvas cav_jieyi1 = mRoot.GetUI("cav_jieyi1") as UECanvas;
            // One selected tile is tracked through the static previousSelectedNode. Touch start
            // hides the previous tile's frame and shows this one's. Leaving or lifting keeps the
            // frame only if this tile is the selected one. A click makes it the selected one and
            // runs the jump action.
            cav_jieyi1.OnTouchBegin = delegate(DisplayNode sender)
            {
                if (YuanfenUI.previousSelectedNode != null)
                {
                    if (YuanfenUI.previousSelectedNode.GetUI("img_xuanzhong") is UEImageBox)
                        (YuanfenUI.previousSelectedNode.GetUI("img_xuanzhong") as UEImageBox).Visible = false;
                }
                ShowSelectBox(sender);
            };
            cav_jieyi1.OnTouchOut = delegate(DisplayNode sender)
            {
                (mRoot.GetUI("img_xuanzhong") as UEImageBox).Visible = (YuanfenUI.previousSelectedNode == mRoot);
            };
            cav_jieyi1.OnTouchEnd = delegate(DisplayNode sender)
            {
                (mRoot.GetUI("img_xuanzhong") as UEImageBox).Visible = (YuanfenUI.previousSelectedNode == mRoot);
            };

            cav_jieyi1.OnTouchClick = delegate(DisplayNode sender)
            {
                YuanfenUI.previousSelectedNode = mRoot;

                (mRoot.GetUI("img_xuanzhong") as UEImageBox).Visible = true;
                OnTextButtonJumpClick(sender);
            };

            // The icon frame passes touches on instead of consuming them.
            UECanvas cav_wujiangkuang1 = mRoot.GetUI("cav_wujiangkuang1") as UECanvas;
            cav_wujiangkuang1.TouchPassHere = true;
        }

        /// <summary>
        /// The default icon ui_yuanfen_wujiang covers 0 and any unlisted value, and 1, 4 and 5
        /// share the equip icon. Switching after the default load means a second image load for
        /// those cases.
        /// </summary>
        public void loadTypeIcon()
        {
            UECanvas cav_wujiangkuang1 = mRoot.GetUI("cav_wujiangkuang1") as UECanvas;

            Image image = LoaderUtils.LoadImage("/yuanfen/", "ui_yuanfen_wujiang");

            switch (jumpType)
            {
                case 0:
                    //武将
                    break;
                case 1:
                case 4:
                case 5:
                    image = LoaderUtils.LoadImage("/yuanfen/", "ui_yuanfen_zhuangbei");
                    break;
                case 2:
                    image = LoaderUtils.LoadImage("/yuanfen/", "ui_yuanfen_zhenfa");
                    break;
                case 3:
                    image = LoaderUtils.LoadImage("/yuanfen/", "ui_yuanfen_zuoqi");
                    break;
            }

            cav_wujiangkuang1.Layout.SetImage(image, UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER);
        }

        /// <summary>
        /// Walks four chain steps from greenConfig through Next, indexing each lookup [0], so the
        /// chain must be complete. isWear is set when the hero wears the Class1 equip of any
        /// inactive step, and isActive when a worn one is active. jumpType becomes 4, or 5 if
        /// active, or 1 when the bag holds an unworn item matching yuanfenBuffConfig's inactive
        /// Class1.
        /// </summary>
        public void showUpgradeText(YuanfenBuffConfig greenConfig)
        {
            bool isWear = false;
            bool isActive = false;
            YuanfenBuffConfig blueConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(greenConfig.Next.ToString())[0];
            YuanfenBuffConfig purpleConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(blueConfig.Next.ToString())[0];
            YuanfenBuffConfig goldenConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(purpleConfig.Next.ToString())[0];
            // Null slots in hero.equips are skipped.
            foreach (EquipsItemData equip in hero.equips)
            {
                if (equip != null)
                {
                    if (equip.equipsConfig.ID == greenConfig.Class1 && !yuanfenUI.isActiveRelations(hero, greenConfig, greenConfig.ClassNum1) ||
                        equip.equipsConfig.ID == blueConfig.Class1 && !yuanfenUI.isActiveRelations(hero, blueConfig, blueConfig.ClassNum1) ||
                        equip.equipsConfig.ID == purpleConfig.Class1 && !yuanfenUI.isActiveRelations(hero, purpleConfig, purpleConfig.ClassNum1) ||
                        equip.equipsConfig.ID == goldenConfig.Class1 && !yuanfenUI.isActiveRelations(hero, goldenConfig, goldenConfig.ClassNum1))
                    {
                        isWear = true;
                    }

                    if (equip.equipsConfig.ID == greenConfig.Class1 && yuanfenUI.isActiveRelations(hero, greenConfig, greenConfig.ClassNum1) ||
                         equip.equipsConfig.ID == blueConfig.Class1 && yuanfenUI.isActiveRelations(hero, blueConfig, blueConfig.ClassNum1) ||
                         equip.equipsConfig.ID == purpleConfig.Class1 && yuanfenUI.isActiveRelations(hero, purpleConfig, purpleConfig.ClassNum1) ||
                        equip.equipsConfig.ID == goldenConfig.Class1 && yuanfenUI.isActiveRelations(hero, goldenConfig, goldenConfig.ClassNum1))
                    {
                        isActive = true;
                    }
                }
            }
            UELabel lbl_ts = mRoot.GetUI("lbl_ts") as UELabel;
            lbl_ts.Visible = false;
            img_shengjitx.Visible = false;
            // Shows the can_switch text and enlarges img_shengjitx to 1.6 at the fixed position
            // 153,77. Both are hidden first so a redraw starts clean.
            if (isWear)
            {
                lbl_ts.Visible = true;
                lbl_ts.Text = LangManager.GetMsg(LangMsgType.state, "can_switch");
                img_shengjitx.ScaleX = 1.6f;
                img_shengjitx.ScaleY = 1.6f;
                img_shengjitx.X = 153;
                img_shengjitx.Y = 77;
                img_shengjitx.Visible = true;
            }

            jumpType = 4;
            if (isActive)
            {
                jumpType = 5;
            }

            // Scans every bag item. With yuanfenBuffConfig null the scan never changes jumpType,
            // and one match is enough to set 1.
            foreach (EquipsItemData equip in GameDataManager.Instance.equipData.items)
            {
                if (yuanfenBuffConfig != null && !yuanfenUI.isActiveRelations(hero, yuanfenBuffConfig, yuanfenBuffConfig.ClassNum1) &&
                 yuanfenBuffConfig.Class1.Equals(equip.equipsConfig.ID) && equip.heroID == 0)
                {
                    jumpType = 1;
                }
            }

            // Atlas mode hides the hints after the fact. jumpType is still set, so a click opens
            // the upgrade screen as usual.
            if (isAtlas)
            {
                lbl_ts.Visible = false;
                img_shengjitx.Visible = false;
            }
        }

        /// <summary>
        /// Shows this tile's frame without touching previousSelectedNode; the touch-start handler
        /// hides the previous frame before calling it.
        /// </summary>
        public void ShowSelectBox(DisplayNode s)
        {
            UEImageBox img_xuanzhong = mRoot.GetUI("img_xuanzhong") as UEImageBox;
            img_xuanzhong.Visible = true;
        }

        /// <summary>
        /// Prepares the return path before opening the Lua screen. showUpgradeResult becomes the
        /// only OnCurrentHeroChange handler, replacing any other, and the pan's row is saved so the
        /// redraw can scroll back. Then YuanfenUpgrade.Show runs. Any exception is swallowed, and
        /// the click then has no visible effect.
        /// </summary>
        public void showYuanfenUpgrade()
        {
            try
            {
                HeroSoulAcquire.uiFromRelationActive = false;
                HeroSoulAcquire.uiFromRelationListActive = false;
                GameDataManager.Instance.roleData.OnCurrentHeroChange = showUpgradeResult;
                GameDataManager.Instance.yuanfenScrollY = yuanfenUI.scl_yuanfen_content.GetRowIndexInView();
                LuaSupport.CallLuaClassStaticMethod("script.common.YuanfenUpgrade", "Show", hero.heroView.id, originBuffConfig, activeLevel, hero.heroConfig.ID, isAtlas);
                HeroInfoUI.herodataRecord = hero;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Tile-side copy of the equip tutorial with its own offset table. It scrolls for Order 6
        /// and above for every unworn match, before the guide conditions are tested.
        /// </summary>
        private void showEquipPutGuide(int order)
        {
            List<YuanfenBuffConfig> buffs = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(yuanfenBuffConfig.Next.ToString());

            if (buffs != null && buffs.Count > 0)
            {
                List<EquipsItemData> equips = GameDataManager.Instance.equipData.GetItemByTemplateId(buffs[0].Class1);
                if (equips != null && equips.Count > 0)
                {
                    bool haveEquip = false;
                    foreach (EquipsItemData equip in equips)
                    {
                        // These locals hide the class constants x and y inside this method.
                        int x = 0, y = 0;
                        if (equip.heroID == 0)
                        {
                            if(yuanfenBuffConfig.Order >= 6){
                                yuanfenUI.scl_yuanfen_content.ShowAt(0, 2);
                            }
                            if (yuanfenBuffConfig.Order == 0)
                            {
                                x = 0;
                                y = 0;
                            }
                            else if (yuanfenBuffConfig.Order == 2)
                            {
                                x = 0;
                                y = 169;
                            }
                            else if (yuanfenBuffConfig.Order == 4)
                            {
                                x = 0;
                                y = 330;
                            }
                            else if (yuanfenBuffConfig.Order == 6)
                            {
                                x = 0;
                                y = 169;
                            }
                            else if (yuanfenBuffConfig.Order == 8)
                            {
                                x = 0;
                                y = 330;
                            }
                            else if (yuanfenBuffConfig.Order == 9)
                            {
                                x = 300;
                                y = 330;
                            }
                            // Same conditions as the second guide in showContent, plus a check
                            // that the tile is not in atlas mode.
                            if (GuideUtil.need_guide("GUIDE_INDEX_YUANFEN_EQUIP") &&
                                !yuanfenUI.isActiveRelations(hero, yuanfenBuffConfig, yuanfenBuffConfig.ClassNum1) &&
                                buffs[0].Class1.Equals(equip.equipsConfig.ID) && yuanfenUI.GetRelationLevel(yuanfenBuffConfig.ID) == 2 && !haveEquip
                                && !isAtlas
                                && !GuideUtil.need_guide("GUIDE_INDEX_SEE_HERO")
                                && !GuideUtil.need_guide("GUIDE_INDEX_EQUIP_STRENGTH")
                                && !GuideUtil.need_guide("GUIDE_INDEX_EQUIP_FULL")
                                && !GuideUtil.need_guide("GUIDE_INDEX_PVE_3")
                                && !GuideUtil.need_guide("GUIDE_INDEX_HERO_SKILL")
                                && !GuideUtil.need_guide("GUIDE_INDEX_HERO_EQUIP_MORE")
                                && !GuideUtil.need_guide("GUIDE_INDEX_YUANFEN_ZB_UP")
                                )
                            {
                                UETutoialSystem.GetInstance().GuidingIndex = UETutoialSystem.GuidingIndexType.GUIDE_EQUIP_INDEX_3;
                                UETutoialSystem.GetInstance().tempData = equip.equipView.templateId;
                                LuaSupport.CallLuaModuleMethod("GuideUtil", "yuanfen_equip_levelup", heroInfoUI.root, heroInfoUI.root, new float[] { x - 120, y - 40 });
                                haveEquip = true;
                                break;
                            }
                        }
                        if (haveEquip)
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates for other heroes are ignored, and the handler stays subscribed. For this hero it
        /// adopts the new view, parses both relation maps on the parent again, rebuilds the current
        /// page, scrolls back to the saved row and then unsubscribes.
        /// </summary>
        public void showUpgradeResult(HeroView view)
        {
            if (!view.id.Equals(hero.heroView.id))
            {
                return;
            }
            hero.heroView = view;
            yuanfenUI.yuanfenPara = IceConvertHelper.ConvertIntIntPairsMulti(hero.heroView.activeRelations);
            yuanfenUI.yuanfenLevelUp = IceConvertHelper.ConvertIntIntPairsMulti(hero.heroView.levelupRelations);
            yuanfenUI.showContent(YuanfenUI.currentType);
            yuanfenUI.scl_yuanfen_content.ShowAt(0, GameDataManager.Instance.yuanfenScrollY);

            // Unsubscribing makes one finished upgrade cause one redraw.
            GameDataManager.Instance.roleData.OnCurrentHeroChange -= showUpgradeResult;
        }

        /// <summary>
        /// 0 and 2 open ZhenfaUI in modes 1 and 2, and its callback returns to HeroInfoUI tab 3. 1,
        /// 3, 4 and 5 all open the upgrade screen. Other values only play the sound.
        /// </summary>
        public void OnTextButtonJumpClick(DisplayNode s)
        {
            MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");
            switch (jumpType)
            {
                case 0:
                    //武将
                    ZhenfaUI ui0 = new ZhenfaUI();
                    ui0.ShowWithCallback(
                    delegate()
                    {
                        HeroInfoUI.mCurrTab = 3;
                        heroInfoUI.ShowTab(HeroInfoUI.mCurrTab);
                    }, 1);
                    break;
                case 1:
                case 3:
                    showYuanfenUpgrade();
                    break;
                case 2:
                    //阵型
                    ZhenfaUI ui2 = new ZhenfaUI();

                    ui2.ShowWithCallback(
                        delegate()
                        {
                            HeroInfoUI.mCurrTab = 3;
                            heroInfoUI.ShowTab(HeroInfoUI.mCurrTab);
                        }, 2);
                    break;
                case 4:
                    showYuanfenUpgrade();
                    break;
                case 5:
                    showYuanfenUpgrade();
                    break;
            }
        }
    }

    /// <summary>
    /// Attendant page for one hero. Each slot shows the attendant's icon, combat and bonus text,
    /// plus a reset button with its item cost. Construction hooks itemChanged with += and
    /// OnHeroChange with =, and Dispose removes both. YuanfenUI.clearUpdate also clears
    /// OnHeroChange before each rebuild.
    /// </summary>
    public class SuiCongContent : DisplayNode
    {
        private UERoot mRoot;

        UECanvas mCavHeroHeadContainer;
        //占位卡牌容器

        MFUIHeroIcon mHeroHead;

        /// <summary>
        /// The two slot backgrounds. Touching one opens hero selection for that slot.
        /// </summary>
        UECanvas[] cav_mengyoudiwen = new UECanvas[2];

        /// <summary>
        /// Per-slot controls. btn_chexiaosuicong and lbl_jiacheng are sized to attendants.Length,
        /// and the other arrays to 2.
        /// </summary>
        UETextButton[] btn_chexiaosuicong;
        UETextBoxHtml[] tbh_chongzhixiaohao;
        UETextButton[] btn_resets;
        UELabel[] lbl_jiacheng;
        UELabel[] lbl_teshusuicong;
        UELabel[] lbl_kaiqishuoming;

        private string defaultColor = "#eae8c5";

        HeroData hero;

        SuiCongBuffConfig suiCongBuffConfig;

        public UELabel combatLabel;

        public HeroInfoUI heroInfoUI;

        bool isAtlas = false;
        /// <summary>
        /// A null config is logged and kept. Init then skips the bonus texts but still builds the
        /// slots, and code reading the config later must check for null.
        /// </summary>
        public SuiCongContent(HeroData hero, SuiCongBuffConfig suiCongBuffConfig, HeroInfoUI heroInfoUI, bool isAtlas)
            : base(string.Empty)
        {
            this.heroInfoUI = heroInfoUI;
            this.hero = hero;

            this.suiCongBuffConfig = suiCongBuffConfig;
            this.isAtlas = isAtlas;
            if (suiCongBuffConfig == null)
            {
                Debug.Log("suicong data null");
            }

            Init();

            AddChild(mRoot);
            Bounds = new Rectangle2D(
              mRoot.Bounds.width,
                mRoot.Bounds.height

           );

            GameDataManager.Instance.itemData.itemChanged += itemChanged;
            // Plain assignment, so this page replaces any other OnHeroChange handler.
            GameDataManager.Instance.roleData.OnHeroChange = update;
        }

        /// <summary>
        /// Builds a slot for every entry in attendants. For each slot it sets the bonus text
        /// (special, normal or empty), then shows either the occupant with a cancel button or a
        /// placeholder gated by level. The reset button is gated by Attendant.Spacial.Open.
        /// </summary>
        void Init()
        {
            mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_yuanfen_suicong.gui.xml") as UERoot;
            mCavHeroHeadContainer = mRoot.GetUI("cav_wujiangkuang1") as UECanvas;
            cav_mengyoudiwen[0] = mRoot.GetUI("cav_wujiangdi1") as UECanvas;
            cav_mengyoudiwen[1] = mRoot.GetUI("cav_wujiangdi2") as UECanvas;
            // Attached to touch start, so selection opens when the finger goes down rather than on
            // click.
            cav_mengyoudiwen[0].OnTouchBegin += OnTextButtonHClick;
            cav_mengyoudiwen[1].OnTouchBegin += OnTextButtonHClick;

            string pstr = "<font size='24' color='ffeeeb9e'>{0}<font color='ff00ff00'>{1}</font><font color='ffeeeb9e'>{2}</font></font>";
            string pstr0 = "<font size='24' color='ffeeeb9e'>{0}</font>";

            tbh_chongzhixiaohao = new UETextBoxHtml[2];
            btn_resets = new UETextButton[2];
            lbl_jiacheng = new UELabel[hero.heroView.attendants.Length];
            lbl_teshusuicong = new UELabel[2];
            lbl_kaiqishuoming = new UELabel[2];

            Debug.Log("attend length is " + hero.heroView.attendants.Length);
            // Hides the frame of the first slot past attendants.Length, then stops. Example: with
            // one attendant the second frame hides, and with none only the first frame hides.
            for (int i = 0; i < 2; i++)
            {
                if (i >= hero.heroView.attendants.Length)
                {
                    UECanvas cav_haoyoubutoudi = mRoot.GetUI("cav_haoyoubutoudi" + (i + 1)) as UECanvas;
                    cav_haoyoubutoudi.Visible = false;
                    break;
                }
                if (hero.heroView.attendants[i] != null)
                {
                    Debug.Log("attend id is " + hero.heroView.attendants[i].attendantId);
                    Debug.Log("attend value is " + hero.heroView.attendants[i].value);
                }
            }
            btn_chexiaosuicong = new UETextButton[hero.heroView.attendants.Length];

            for (int i = 0; i < hero.heroView.attendants.Length; i++)
            {


                // Copy for this iteration, captured by the reset closure so each button acts on
                // its own slot.
                byte index = (byte)i;
                UELabel lbl_guanyufangyu = mRoot.GetUI("lbl_guanyufangyu" + (i + 1)) as UELabel;
                lbl_jiacheng[i] = (UELabel)mRoot.GetUI("lbl_jiacheng" + (i + 1));
                string mColorkey = TabUIHeroValue.GetColorStrByLevel((int)hero.Color);
                UITextBoxHtml tbh_shuoming = (UITextBoxHtml)mRoot.GetUI("tbh_shuoming" + (i + 1));

                string str1 = string.Empty;
                string str2 = string.Empty;
                string plusValue = string.Empty;
                string htmlStr = string.Empty;

                lbl_teshusuicong[i] = (UELabel)mRoot.GetUI("lbl_teshusuicong" + (i + 1));

                UELabel lbl_suicongm = mRoot.GetUI("lbl_suicongm" + (i + 1)) as UELabel;

                if (suiCongBuffConfig != null)
                {

                    switch (i)
                    {
                        
                        case 0:

                            lbl_guanyufangyu.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBAInt(hero.heroView.qColor));
                            lbl_guanyufangyu.Text = hero.heroView.name;

                            // Three cases per slot. A special attendant with value 0 or more gets
                            // the state_501 tag in #3cff00 and both percentages. A normal
                            // attendant gets the name of the special partner. An empty slot gets
                            // plain text. Values are stored in hundredths: Value1 1500 reads 15%.
                            if (hero.heroView.attendants[i] != null
                                && hero.heroView.attendants[i].special && hero.heroView.attendants[i].value >= 0)
                            {
                                lbl_jiacheng[i].Text = PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop1) + "+" + hero.heroView.attendants[i].value.ToString();
                                MFUIExt.AjustLabelPos(lbl_guanyufangyu, lbl_jiacheng[i], 24);
                                lbl_teshusuicong[i].SetTextColor(UIUtils.ParseColorRGBAFromHtml("#3cff00"));
                                lbl_teshusuicong[i].Text = LangManager.GetMsg(LangMsgType.state, "state_501");

                                str1 = LangManager.GetMsg(LangMsgType.state, "state_502") + suiCongBuffConfig.Value1 / 100.0f + "%";
                                str2 = "(" + suiCongBuffConfig.ParValue1 / 100.0f + "%)";
                                plusValue = LangManager.GetMsg(LangMsgType.state, "state_503") + PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop1);
                                tbh_shuoming.RichTextLayer.SetString(
                                   UIUtils.FormatHtmlText(pstr, str1, str2, plusValue));
                            }
                            else if (hero.heroView.attendants[i] != null
                                && hero.heroView.attendants[i].value >= 0)
                            {
                                lbl_jiacheng[i].Text = PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop1) + "+" + hero.heroView.attendants[i].value.ToString();
                                MFUIExt.AjustLabelPos(lbl_guanyufangyu, lbl_jiacheng[i], 24);
                                lbl_teshusuicong[i].SetTextColor(UIUtils.ParseColorRGBAFromHtml(defaultColor));
                                // In atlas mode the partner name comes from ParName1 instead of
                                // the hero table.
                                lbl_teshusuicong[i].Text = LangManager.GetMsg(LangMsgType.state, "state_504") + (isAtlas ? suiCongBuffConfig.ParName1 : GameConfigManager.Instance.heroConfig.QueryHeroById(hero.heroView.attendants[i].specialAttendantId).Name);

                                str1 = LangManager.GetMsg(LangMsgType.state, "state_502");
                                str2 = suiCongBuffConfig.Value1 / 100.0f + "%";
                                plusValue = "(" + suiCongBuffConfig.ParValue1 / 100.0f + LangManager.GetMsg(LangMsgType.state, "state_505") + PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop1);
                                tbh_shuoming.RichTextLayer.SetString(
                                  UIUtils.FormatHtmlText(pstr, str1, str2, plusValue));
                            }
                            else
                            {
                                htmlStr = LangManager.GetMsg(LangMsgType.state, "state_502") + suiCongBuffConfig.Value1 / 100.0f + "%(" + suiCongBuffConfig.ParValue1 / 100.0f + LangManager.GetMsg(LangMsgType.state, "state_505")
                                 + PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop1);
                                tbh_shuoming.RichTextLayer.SetString(
                                UIUtils.FormatHtmlText(pstr0, htmlStr));

                                if (isAtlas)
                                {
                                    lbl_teshusuicong[i].Text = LangManager.GetMsg(LangMsgType.state, "state_504") + suiCongBuffConfig.ParName1;
                                }
                                
                            }
                            

                            break;
                        case 1:

                            lbl_guanyufangyu.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBAInt(hero.heroView.qColor));
                            lbl_guanyufangyu.Text = hero.heroView.name;

                            if (hero.heroView.attendants[i] != null
                                && hero.heroView.attendants[i].special && hero.heroView.attendants[i].value >= 0)
                            {
                                lbl_jiacheng[i].Text = PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop2) + "+" + hero.heroView.attendants[i].value.ToString();
                                MFUIExt.AjustLabelPos(lbl_guanyufangyu, lbl_jiacheng[i], 24);
                                lbl_teshusuicong[i].SetTextColor(UIUtils.ParseColorRGBAFromHtml("#3cff00"));
                                lbl_teshusuicong[i].Text = LangManager.GetMsg(LangMsgType.state, "state_501");

                                str1 = LangManager.GetMsg(LangMsgType.state, "state_502") + suiCongBuffConfig.Value2 / 100.0f + "%";
                                str2 = "(" + suiCongBuffConfig.ParValue2 / 100.0f + "%)";
                                plusValue = LangManager.GetMsg(LangMsgType.state, "state_503") + PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop2);
                                tbh_shuoming.RichTextLayer.SetString(
                                   UIUtils.FormatHtmlText(pstr, str1, str2, plusValue));
                            }
                            else if (hero.heroView.attendants[i] != null
                                && hero.heroView.attendants[i].value >= 0)
                            {
                                lbl_jiacheng[i].Text = PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop2) + "+" + hero.heroView.attendants[i].value.ToString();
                                MFUIExt.AjustLabelPos(lbl_guanyufangyu, lbl_jiacheng[i], 24);
                                lbl_teshusuicong[i].SetTextColor(UIUtils.ParseColorRGBAFromHtml(defaultColor));
                                lbl_teshusuicong[i].Text = LangManager.GetMsg(LangMsgType.state, "state_504") + (isAtlas ? suiCongBuffConfig.ParName2 : GameConfigManager.Instance.heroConfig.QueryHeroById(hero.heroView.attendants[i].specialAttendantId).Name);

                                str1 = LangManager.GetMsg(LangMsgType.state, "state_502");
                                str2 = suiCongBuffConfig.Value2 / 100.0f + "%";
                                plusValue = "(" + suiCongBuffConfig.ParValue2 / 100.0f + LangManager.GetMsg(LangMsgType.state, "state_505") + PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop2);
                                tbh_shuoming.RichTextLayer.SetString(
                                  UIUtils.FormatHtmlText(pstr, str1, str2, plusValue));
                            }
                            else
                            {
                                htmlStr = LangManager.GetMsg(LangMsgType.state, "state_502") + suiCongBuffConfig.Value2 / 100.0f + "%(" + suiCongBuffConfig.ParValue2 / 100.0f + LangManager.GetMsg(LangMsgType.state, "state_505")
                                 + PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop2);
                                tbh_shuoming.RichTextLayer.SetString(
                                UIUtils.FormatHtmlText(pstr0, htmlStr));

                                if (isAtlas)
                                {
                                    lbl_teshusuicong[i].Text = LangManager.GetMsg(LangMsgType.state, "state_504") + suiCongBuffConfig.ParName2;

                                }
                            }
                            

                            break;

                        case 2:
                            lbl_guanyufangyu.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBAInt(hero.heroView.qColor));
                            lbl_guanyufangyu.Text = hero.heroView.name;

                            if (hero.heroView.attendants[i] != null
                                && hero.heroView.attendants[i].special && hero.heroView.attendants[i].value >= 0)
                            {
                                lbl_jiacheng[i].Text = PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop3) + "+" + hero.heroView.attendants[i].value.ToString();
                                MFUIExt.AjustLabelPos(lbl_guanyufangyu, lbl_jiacheng[i], 24);
                                lbl_teshusuicong[i].SetTextColor(UIUtils.ParseColorRGBAFromHtml("#3cff00"));
                                lbl_teshusuicong[i].Text = LangManager.GetMsg(LangMsgType.state, "state_501");

                                str1 = LangManager.GetMsg(LangMsgType.state, "state_502") + suiCongBuffConfig.Value3 / 100.0f + "%";
                                str2 = "(" + suiCongBuffConfig.ParValue3 / 100.0f + "%)";
                                plusValue = LangManager.GetMsg(LangMsgType.state, "state_503") + PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop3);
                                tbh_shuoming.RichTextLayer.SetString(
                                   UIUtils.FormatHtmlText(pstr, str1, str2, plusValue));
                            }
                            else if (hero.heroView.attendants[i] != null
                                && hero.heroView.attendants[i].value >= 0)
                            {
                                lbl_jiacheng[i].Text = PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop3) + "+" + hero.heroView.attendants[i].value.ToString();
                                MFUIExt.AjustLabelPos(lbl_guanyufangyu, lbl_jiacheng[i], 24);
                                lbl_teshusuicong[i].SetTextColor(UIUtils.ParseColorRGBAFromHtml(defaultColor));
                                lbl_teshusuicong[i].Text = LangManager.GetMsg(LangMsgType.state, "state_504") + GameConfigManager.Instance.heroConfig.QueryHeroById(hero.heroView.attendants[i].specialAttendantId).Name;

                                str1 = LangManager.GetMsg(LangMsgType.state, "state_502");
                                str2 = suiCongBuffConfig.Value3 / 100.0f + "%";
                                plusValue = "(" + suiCongBuffConfig.ParValue3 / 100.0f + LangManager.GetMsg(LangMsgType.state, "state_505") + PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop3);
                                tbh_shuoming.RichTextLayer.SetString(
                                   UIUtils.FormatHtmlText(pstr, str1, str2, plusValue));
                            }
                            else
                            {
                                htmlStr = LangManager.GetMsg(LangMsgType.state, "state_502") + suiCongBuffConfig.Value3 / 100.0f + "%(" + suiCongBuffConfig.ParValue3 / 100.0f + LangManager.GetMsg(LangMsgType.state, "state_505")
                                 + PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop3);
                                tbh_shuoming.RichTextLayer.SetString(
                                UIUtils.FormatHtmlText(pstr0, htmlStr));
                            }
                            break;
                    }
                }

                // An occupied slot: the attendant is looked up among the player's heroes and must
                // be found, because its config is read directly.
                if (hero.heroView.attendants[i] != null && !string.IsNullOrEmpty(hero.heroView.attendants[i].attendantId))
                {

                    HeroData attendant = GameDataManager.Instance.roleData.GetHeroByID(hero.heroView.attendants[i].attendantId);
                    HeroConfig config = attendant.heroConfig;

                    UEImageBox img_pinzhikuang = mRoot.GetUI("img_pinzhikuang" + (i + 1)) as UEImageBox;

                    img_pinzhikuang.Visible = true;

                    MFUIHeroIcon heroIcon = new MFUIHeroIcon();
                    heroIcon.Hero = attendant;
                    heroIcon.Quality = (QualityColor)attendant.heroView.qColor;
                    // Awaken state 2 with a non-empty AwakenIcon selects the awakened portrait,
                    // otherwise the normal icon.
                    heroIcon.HeroImageName = attendant.heroView.awakenState == 2 && !string.IsNullOrEmpty(attendant.heroConfig.AwakenIcon) ? attendant.heroConfig.AwakenIcon : attendant.heroConfig.icon;
                    img_pinzhikuang.AddChild(heroIcon);

                    string name = config.Name;
                    UELabel lbl_zhandoulishuzi = mRoot.GetUI("lbl_zhandoulishuzi" + (i + 1)) as UELabel;
                    lbl_zhandoulishuzi.Text = attendant.heroView.compositeCombat.ToString();

                    btn_chexiaosuicong[i] = mRoot.GetUI("btn_chexiaosuicong" + (i + 1)) as UETextButton;

                    if (btn_chexiaosuicong[i] != null)
                    {
                        // Cancel buttons share OnTextButtonHClick with the slot backgrounds, which
                        // tells them apart by reference.
                        btn_chexiaosuicong[i].OnTouchClick += OnTextButtonHClick;
                    }

                    lbl_suicongm.Text = attendant.heroView.name;
                    lbl_suicongm.SetTextColor(TabUIHeroValue.GetColorByLevel((int)attendant.Color));
                }
                else
                {
                    UELabel lbl_zhandoulishuzi = mRoot.GetUI("lbl_zhandoulishuzi" + (i + 1)) as UELabel;
                    lbl_zhandoulishuzi.Visible = false;

                    btn_chexiaosuicong[i] = mRoot.GetUI("btn_chexiaosuicong" + (i + 1)) as UETextButton;
                    if (btn_chexiaosuicong[i] != null)
                    {
                        btn_chexiaosuicong[i].OnTouchClick += OnTextButtonHClick;
                    }

                    btn_chexiaosuicong[i].Visible = false;

                    UEImageBox img_pinzhikuang = mRoot.GetUI("img_pinzhikuang" + (i + 1)) as UEImageBox;
                    img_pinzhikuang.Visible = false;

                    // Unlock level for each slot, taken from GlobalConfigs. Example:
                    // Attendant.Location.No1 "30" with hero level 25 shows "30" plus the state_288
                    // text, and at level 30 or above the state_506 text shows instead.
                    string minLevel="0";
                    if (i == 0)
                    {
                        GameConfigManager.Instance.GlobalConfigs.TryGetValue("Attendant.Location.No1", out minLevel);
                    }
                    else if (i == 1)
                    {
                        GameConfigManager.Instance.GlobalConfigs.TryGetValue("Attendant.Location.No2", out minLevel);
                    }
                                        
                    if (hero.heroView.level < int.Parse(minLevel))
                    {
                        lbl_suicongm.Text = minLevel + LangManager.GetMsg(LangMsgType.state, "state_288");
                    }
                    else
                    {
                        lbl_suicongm.Text = LangManager.GetMsg(LangMsgType.state, "state_506");
                    }
                    lbl_suicongm.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#FFFFFF"));

                    UELabel lbl_zhandou = mRoot.GetUI("lbl_zhandou" + (i + 1)) as UELabel;
                    lbl_zhandou.Visible = false;
                }

                tbh_chongzhixiaohao[i] = (UETextBoxHtml)mRoot.GetUI("tbh_chongzhixiaohao" + (i + 1));
                btn_resets[i] = (UETextButton)mRoot.GetUI("btn_an0" + (i + 1));
                lbl_kaiqishuoming[i] = mRoot.GetUI("lbl_kaiqishuoming" + (i + 1)) as UELabel;

                // Level from which resetting is allowed. Below it the reset button is disabled,
                // its cost text hidden and the opening tip shown.
                string minOpenLev;
                GameConfigManager.Instance.GlobalConfigs.TryGetValue("Attendant.Spacial.Open", out minOpenLev);

                lbl_kaiqishuoming[i].Text = string.Format(LangManager.GetMsg(LangMsgType.MessageBox, "reset_open_tip"),
                  int.Parse(minOpenLev));

                if (hero.heroView.level < int.Parse(minOpenLev))
                {
                    lbl_kaiqishuoming[i].Visible = true;
                    btn_resets[i].Enable = false;
                    btn_resets[i].Disable = true;
                    tbh_chongzhixiaohao[i].Visible = false;
                }
                else
                {
                    lbl_kaiqishuoming[i].Visible = false;
                    btn_resets[i].Enable = true;
                    btn_resets[i].Disable = false;
                    tbh_chongzhixiaohao[i].Visible = true;
                }



                if (!isAtlas)
                {
                    tbh_chongzhixiaohao[i].RichTextLayer.SetAnchor(RichTextAnchor.taCENTER);
                    string itemName = string.Empty;
                    string itemNum = string.Empty;

                    DropItemInfo drop = null;
                    // costItems[0] is the reset cost: the item id is in strValue and the amount in
                    // intValue. Every slot must carry at least one.
                    com.GardeVan.Protocol.IntString cost = hero.heroView.attendants[i].costItems[0];
                    drop = PveConfigManager.Instance.GetDropItemInfo(cost.strValue);
                    itemName = "<font color='" + GameConfigManager.Instance.qualityMapConfig.GetQualityColorARGBHexInt(drop.qualityInt)
                         + "'>" + drop.name + "*" + cost.intValue + "</font>";
                    int hasNum = getHasNum(drop, cost);
                    // The owned count follows a colon, and 0 is drawn in red.
                    itemNum = ":" + ((hasNum > 0) ? (hasNum + "") : "<font color='fffe0000'>0</font>");
                    tbh_chongzhixiaohao[i].RichTextLayer.SetString(UIUtils.FormatHtmlText(
                            string.Format(LangManager.GetMsg(LangMsgType.MessageBox, "attendant_reset_cost"), itemName, itemNum)
                            ));

                    // Checks the owned count again at click time. If it is short, a dialog offers
                    // to go to the mall with the item set as the Lua shop target. If it is enough,
                    // a special attendant asks for confirmation first, and others reset at once.
                    btn_resets[i].OnTouchClick = delegate(DisplayNode s)
                    {
                        hasNum = getHasNum(drop, cost);
                        if (hasNum < cost.intValue)
                        {
                            ComfirmPop.Popup(
                                string.Format(LangManager.GetMsg(LangMsgType.common, "item_not_enough_csharp"), (cost.intValue - hasNum), "<font color='" + GameConfigManager.Instance.qualityMapConfig.GetQualityColorARGBHexInt(drop.qualityInt) + "'>" + drop.name + "</font>"),
                                delegate(bool ok)
                                {
                                    if (ok)
                                    {
                                        HeroSoulAcquire.herodata = hero;
                                        GameDataManager.Instance.roleData.extendData["intoAttendant"] = true;
                                        // drop.ID is placed inside Lua long brackets as the shop
                                        // target before the two screen changes.
                                        XSanguoLuaEngine.Lua.doString("DataManager.shop.targetID = [[" + drop.ID + "]]");
                                        ScreenViewMgr.Instance.NavTo("StateMainMenu");
                                        ScreenViewMgr.Instance.NavTo("StateMall");
                                    }
                                }, false);
                        }
                        else
                        {
                            if (hero.heroView.attendants[index].special)
                            {
                                ComfirmPop.Popup(LangManager.GetMsg(LangMsgType.common, "reset_title"),
                                                 LangManager.GetMsg(LangMsgType.MessageBox, "reset_content"),
                                  delegate(bool ok)
                                  {
                                      if (ok)
                                      {
                                          resetAttendant(hero.heroView.id, index);
                                      }

                                  }, false, true, null, null);
                            }
                            else
                            {
                                resetAttendant(hero.heroView.id, index);
                            }

                        }
                    };
                }


            }

            // Runs once after all slots exist so the combat label, red dots and slot texts match
            // the current view.
            update();

            // Atlas mode disables every slot background and reset button, so the page is for
            // viewing only.
            if (isAtlas)
            {
                foreach (UECanvas cav in cav_mengyoudiwen)
                {
                    cav.Enable = false;
                    cav.Disable = true;
                }

                foreach (UETextButton btn in btn_resets)
                {
                    btn.Enable = false;
                    btn.Disable = true;
                }
            }

        }

        /// <summary>
        /// Server call. On reply it stores the new view in the slot, sets the partner label and its
        /// color from view.special, shows a toast and redraws.
        /// </summary>
        void resetAttendant(string heroId, byte index)
        {
            HeroSession.resetAttendant(heroId, index, delegate(AttendantView view)
            {
                hero.heroView.attendants[index] = view;
                lbl_teshusuicong[index].Text = LangManager.GetMsg(LangMsgType.state, "state_504") + GameConfigManager.Instance.heroConfig.QueryHeroById(view.specialAttendantId).Name;
                if (view.special)
                {
                    lbl_teshusuicong[index].SetTextColor(UIUtils.ParseColorRGBAFromHtml("#3cff00"));
                }
                else
                {
                    lbl_teshusuicong[index].SetTextColor(UIUtils.ParseColorRGBAFromHtml(defaultColor));
                }


                Tip.Toast(LangManager.GetMsg(LangMsgType.MessageBox, "reset_success"));
                update();
            });
        }

        /// <summary>
        /// Finds the hero in heroList that has this hero as an attendant and returns its name in
        /// quotes. Otherwise, and when there is no list, it returns the state_507 text.
        /// </summary>
        public string getHeroName()
        {
            string parent = LangManager.GetMsg(LangMsgType.state, "state_507");


            if (heroInfoUI.heroList == null)
            {
                return parent;
            }
            foreach (HeroData hd in heroInfoUI.heroList)
            {
                if (hd.heroView != null && hd.heroView.attendants != null)
                {
                    for (int i = 0; i < hd.heroView.attendants.Length; i++)
                    {
                        if (hd.heroView.attendants[i] != null
                            && hd.heroView.attendants[i].attendantId != null
                            && hd.heroView.attendants[i].attendantId.Equals(hero.heroView.id))
                        {
                            return "\"" + hd.heroConfig.Name + "\"";
                        }
                    }
                }
            }

            return parent;
        }

        /// <summary>
        /// Shared by slot backgrounds and cancel buttons. A hero that is itself an attendant only
        /// gets a toast. A slot touch checks that slot's unlock level and then opens HeroViewUI
        /// selection. A cancel button calls doCancel for its index. update runs at the end in both
        /// cases.
        /// </summary>
        public void OnTextButtonHClick(DisplayNode s)
        {
            MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");
            if (hero.heroView.state == HeroState.Attendant)
            {
                Tip.Toast(string.Format(LangManager.GetMsg(LangMsgType.MessageBox, "hero_attenandant_2"), getHeroName()));
                return;
            }

            string v;
            if (cav_mengyoudiwen[0] == s)
            {
                GameConfigManager.Instance.GlobalConfigs.TryGetValue("Attendant.Location.No1", out v);
                if (this.hero.heroView.level < int.Parse(v))
                {
                    Tip.Toast(string.Format(LangManager.GetMsg(LangMsgType.MessageBox, "attendant_open"), v, 1));
                    return;
                }
            }
            else if (cav_mengyoudiwen[1] == s)
            {
                GameConfigManager.Instance.GlobalConfigs.TryGetValue("Attendant.Location.No2", out v);
                if (this.hero.heroView.level < int.Parse(v))
                {
                    Tip.Toast(string.Format(LangManager.GetMsg(LangMsgType.MessageBox, "attendant_open"), v, 2));
                    return;
                }
            }

            for (int i = 0; i < 2; i++)
            {
                if (cav_mengyoudiwen[i] == s)
                {

                    HeroViewUI ui = new HeroViewUI();
                    // Inside these delegates, hero is the picked hero and this.hero is the owner
                    // of the page. The tutorial is marked complete before the server call.
                    ui.ShowSelectWithJudge(hero.heroView.templateId, delegate(HeroData hero)
                    {
                        if (GuideUtil.need_guide("GUIDE_INDEX_ATTENDANT") && !isAtlas)
                        {
                            LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_ATTENDANT"));
                            UETutoialSystem.GetInstance().GuidingIndex = UETutoialSystem.GuidingIndexType.GUIDE_EQUIP_INDEX_Null;
                            UETutoialSystem.GetInstance().tempData = null;
                        }

                        HeroSession.setHeroAttendant(this.hero.heroView.id, (byte)i, hero.heroView.id, 
                            delegate()
                        {
                             // A hero can fill only one slot: if the picked hero sat in the other
                             // slot, that slot's attendantId is emptied locally.
                             for (int j = 0; j < 2; j++)
                            {
                                if (j < this.hero.heroView.attendants.Length)
                                {
                                    if (this.hero.heroView.attendants[j] != null && this.hero.heroView.attendants[j].attendantId.Equals(hero.heroView.id)
                                        && i != j)
                                    {
                                        this.hero.heroView.attendants[j].attendantId = string.Empty;
                                        update();

                                    }
                                }
                            }

                            if (suiCongBuffConfig != null)
                            {

                                string strValue = string.Empty;
                                HeroConfig hc = GameConfigManager.Instance.heroConfig.QueryHeroById(this.hero.heroView.attendants[i].specialAttendantId);

                                if (i == 0)
                                {
                                    strValue = PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop1);
                                }

                                if (i == 1)
                                {
                                    strValue = PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop2);
                                }

                                if (i == 2)
                                {
                                    strValue = PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop3);
                                }

                                // A picked hero whose config matches the slot's specialAttendantId
                                // counts as the special partner, so it gets the green tag.
                                if (hero.heroConfig.ID == hc.ID)
                                {
                                    Debug.Log(LangManager.GetMsg(LangMsgType.state, "state_508"));
                                    if (this.hero.heroView.attendants[i] != null
                                        && this.hero.heroView.attendants[i].special && this.hero.heroView.attendants[i].value > 0)
                                    {

                                        UELabel lbl_guanyufangyu = mRoot.GetUI("lbl_guanyufangyu" + (i + 1)) as UELabel;

                                        lbl_jiacheng[i].Text = strValue + "+" + this.hero.heroView.attendants[i].value.ToString();
                                        lbl_jiacheng[i].Visible = true;
                                        MFUIExt.AjustLabelPos(lbl_guanyufangyu, lbl_jiacheng[i], 24);
                                    }
                                    lbl_teshusuicong[i].SetTextColor(UIUtils.ParseColorRGBAFromHtml("#3cff00"));
                                    lbl_teshusuicong[i].Text = LangManager.GetMsg(LangMsgType.state, "state_501");
                                }
                                else
                                {
                                    UELabel lbl_guanyufangyu = mRoot.GetUI("lbl_guanyufangyu" + (i + 1)) as UELabel;
                                    if (this.hero.heroView.attendants[i] != null && this.hero.heroView.attendants[i].value > 0)
                                    {
                                        lbl_jiacheng[i].Text = strValue + "+" + this.hero.heroView.attendants[i].value.ToString();
                                    }
                                    MFUIExt.AjustLabelPos(lbl_guanyufangyu, lbl_jiacheng[i], 24);
                                    lbl_teshusuicong[i].SetTextColor(UIUtils.ParseColorRGBAFromHtml(defaultColor));
                                    if (suiCongBuffConfig != null)
                                    {
                                        lbl_teshusuicong[i].Text = LangManager.GetMsg(LangMsgType.state, "state_504") + GameConfigManager.Instance.heroConfig.QueryHeroById(this.hero.heroView.attendants[i].specialAttendantId).Name;
                                    }

                                }
                            }

                            UEImageBox img_pinzhikuang = mRoot.GetUI("img_pinzhikuang" + (i + 1)) as UEImageBox;
                            img_pinzhikuang.Visible = true;
                            btn_chexiaosuicong[i].Visible = true;

                            UELabel lbl_zhandoulishuzi = mRoot.GetUI("lbl_zhandoulishuzi" + (i + 1)) as UELabel;
                            lbl_zhandoulishuzi.Text = hero.heroView.compositeCombat.ToString();
                            lbl_zhandoulishuzi.Visible = true;

                            lbl_zhandoulishuzi.Text = hero.heroView.compositeCombat.ToString();

                            UEImageBox img_chexiaotubiao = mRoot.GetUI("img_chexiaotubiao" + (i + 1)) as UEImageBox;
                            img_chexiaotubiao.Visible = true;

                            UELabel lbl_zhandou = mRoot.GetUI("lbl_zhandou" + (i + 1)) as UELabel;
                            lbl_zhandou.Visible = true;

                            img_pinzhikuang.RemoveAllChildren(true);
                            MFUIHeroIcon heroIcon = new MFUIHeroIcon();
                            heroIcon.Hero = hero;
                            heroIcon.Quality = (QualityColor)hero.heroView.qColor;
                            heroIcon.HeroImageName = hero.heroView.awakenState == 2 && !string.IsNullOrEmpty(hero.heroConfig.AwakenIcon) ? hero.heroConfig.AwakenIcon : hero.heroConfig.icon;
                            img_pinzhikuang.AddChild(heroIcon);

                            UELabel lbl_suicongm = mRoot.GetUI("lbl_suicongm" + (i + 1)) as UELabel;
                            lbl_suicongm.Text = hero.heroView.name;
                            lbl_suicongm.SetTextColor(TabUIHeroValue.GetColorByLevel((int)hero.Color));

                            Tip.Toast(LangManager.GetMsg(LangMsgType.state, "state_509"));
                            update();

                        });

                    }, delegate(HeroData hero)
                    {
                        // Filter for the selection list. During the attendant tutorial, outside
                        // atlas mode, heroes with no view or in Default or InTheSupport state
                        // return true. Every other case returns false.
                        if (GuideUtil.need_guide("GUIDE_INDEX_ATTENDANT") && !isAtlas)
                        {
                            if (hero.heroView == null || hero.heroView.state == HeroState.Default || hero.heroView.state == HeroState.InTheSupport)
                            {
                                return true;
                            }
                        }

                        return false;
                    });

                    break;

                }
            }

            // Each cancel button is compared by reference, with length and null checks, before
            // doCancel runs for its index.
            if (btn_chexiaosuicong.Length > 0 && btn_chexiaosuicong[0] != null && s == btn_chexiaosuicong[0])
            {
                doCancel(0);

            }
            else if (btn_chexiaosuicong.Length > 1 && btn_chexiaosuicong[1] != null && s == btn_chexiaosuicong[1])
            {
                doCancel(1);

            }
            else if (btn_chexiaosuicong.Length > 2 && btn_chexiaosuicong[2] != null && s == btn_chexiaosuicong[2])
            {
                doCancel(2);

            }
            update();
        }

        /// <summary>
        /// Clears slot i on the server. On reply the former attendant goes back to Default state
        /// and is removed from formation positions, then the slot is emptied locally and the page
        /// redrawn.
        /// </summary>
        public void doCancel(int i)
        {
            MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");
            HeroSession.setHeroAttendant(hero.heroView.id, (byte)i, string.Empty, delegate()
            {
                if (hero.heroView.attendants[i] != null && !hero.heroView.attendants[i].attendantId.Equals(string.Empty))
                {
                    HeroData h = GameDataManager.Instance.roleData.GetHeroByID((string)hero.heroView.attendants[i].attendantId);
                    h.heroView.state = HeroState.Default;
                    GameDataManager.Instance.formationData.RemoveFormationPosByHero((string)hero.heroView.attendants[i].attendantId);
                }
                hero.heroView.attendants[i].attendantId = string.Empty;
                Debug.Log("attendant success..." + hero.Color);
                Tip.Toast(LangManager.GetMsg(LangMsgType.state, "state_510"));
                this.update();

            });
        }

        /// <summary>
        /// Adopts a newer view of the hero and redraws the slots from it.
        /// </summary>
        public void updateHero(HeroView heroView)
        {
            hero.heroView = heroView;
            update();
        }

        /// <summary>
        /// Prop name for slots 0, 1 and 2, empty for any other index. suiCongBuffConfig must not be
        /// null.
        /// </summary>
        public string getSuicongPropStr(int i)
        {
            string str = string.Empty;
            if (i == 0)
            {
                str = PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop1);
            }
            if (i == 1)
            {
                str = PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop2);
            }
            if (i == 2)
            {
                str = PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop3);
            }
            return str;
        }

        /// <summary>
        /// Redraws the slots from hero.heroView. It refreshes combatLabel if it has not been
        /// disposed, then the red dots. Each slot then shows either placeholders with a +0 bonus,
        /// or the occupant's icon, combat and special or normal text. The loop stops at
        /// attendants.Length.
        /// </summary>
        public void update()
        {
            if (combatLabel != null && hero.heroView != null && !combatLabel.IsDispose)
            {
                combatLabel.Text = hero.heroView.compositeCombat.ToString();
            }
            heroInfoUI.CheckAttendantRedDot(hero);
            heroInfoUI.updateYuanfenRedDot();

            for (int i = 0; i < 2; i++)
            {
                if (i >= hero.heroView.attendants.Length)
                {
                    break;
                }
                string pstr = "<font size='24' color='ffeeeb9e'>{0}<font color='ff00ff00'>{1}</font><font color='ffeeeb9e'>{2}</font></font>";
                string pstr0 = "<font size='24' color='ffeeeb9e'>{0}</font>";

                string str1 = string.Empty;
                string str2 = string.Empty;
                string plusValue = string.Empty;
                string htmlStr = string.Empty;
                UETextBoxHtml tbh_shuoming = (UETextBoxHtml)mRoot.GetUI("tbh_shuoming" + (i + 1));

                if (hero.heroView.attendants[i] == null || string.IsNullOrEmpty(hero.heroView.attendants[i].attendantId))
                {
                    UELabel lbl_guanyufangyu = mRoot.GetUI("lbl_guanyufangyu" + (i + 1)) as UELabel;

                    // lbl_jiacheng is built in Init. The check lets update run before that without
                    // throwing.
                    if (lbl_jiacheng == null)
                    {
                        continue;
                    }

                    // An empty slot still shows its property name with +0, so the bonus line never
                    // disappears.
                    lbl_jiacheng[i].Text = getSuicongPropStr(i) + "+0";
                    MFUIExt.AjustLabelPos(lbl_guanyufangyu, lbl_jiacheng[i], 24);

                    UELabel lbl_zhandoulishuzi = mRoot.GetUI("lbl_zhandoulishuzi" + (i + 1)) as UELabel;
                    lbl_zhandoulishuzi.Visible = false;

                    UETextButton btn_chexiaosuicong = mRoot.GetUI("btn_chexiaosuicong" + (i + 1)) as UETextButton;
                    btn_chexiaosuicong.Visible = false;

                    UEImageBox img_chexiaotubiao = mRoot.GetUI("img_chexiaotubiao" + (i + 1)) as UEImageBox;
                    img_chexiaotubiao.Visible = false;

                    UEImageBox img_pinzhikuang = mRoot.GetUI("img_pinzhikuang" + (i + 1)) as UEImageBox;
                    img_pinzhikuang.RemoveAllChildren(true);
                    img_pinzhikuang.Visible = false;

                    UELabel lbl_suicongm = mRoot.GetUI("lbl_suicongm" + (i + 1)) as UELabel;

                    string minLevel = "0";

                    if (i == 0)
                    {
                        GameConfigManager.Instance.GlobalConfigs.TryGetValue("Attendant.Location.No1", out minLevel);
                    }
                    else if (i == 1)
                    {
                        GameConfigManager.Instance.GlobalConfigs.TryGetValue("Attendant.Location.No2", out minLevel);
                    }

                    if (hero.heroView.level < int.Parse(minLevel))
                    {
                        lbl_suicongm.Text = minLevel + LangManager.GetMsg(LangMsgType.state, "state_288");
                    }
                    else
                    {
                        lbl_suicongm.Text = LangManager.GetMsg(LangMsgType.state, "state_506");
                    }
                    lbl_suicongm.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#FFFFFF"));

                    UELabel lbl_zhandou = mRoot.GetUI("lbl_zhandou" + (i + 1)) as UELabel;
                    lbl_zhandou.Visible = false;

                    lbl_teshusuicong[i].SetTextColor(UIUtils.ParseColorRGBAFromHtml(defaultColor));
                    if (suiCongBuffConfig != null)
                    {
                        if (i == 0)
                        {
                            lbl_teshusuicong[i].Text = LangManager.GetMsg(LangMsgType.state, "state_504") + (isAtlas ? suiCongBuffConfig.ParName1 : GameConfigManager.Instance.heroConfig.QueryHeroById(hero.heroView.attendants[i].specialAttendantId).Name);
                            str1 = LangManager.GetMsg(LangMsgType.state, "state_502") + suiCongBuffConfig.Value1 / 100.0f + "%(" + suiCongBuffConfig.ParValue1 / 100.0f + LangManager.GetMsg(LangMsgType.state, "state_505")
                               + PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop1);
                            tbh_shuoming.RichTextLayer.SetString(
                                UIUtils.FormatHtmlText(pstr0, str1));
                        }
                        if (i == 1)
                        {
                            lbl_teshusuicong[i].Text = LangManager.GetMsg(LangMsgType.state, "state_504") + (isAtlas ? suiCongBuffConfig.ParName2 : GameConfigManager.Instance.heroConfig.QueryHeroById(hero.heroView.attendants[i].specialAttendantId).Name);
                            str1 = LangManager.GetMsg(LangMsgType.state, "state_502") + suiCongBuffConfig.Value2 / 100.0f + "%(" + suiCongBuffConfig.ParValue2 / 100.0f + LangManager.GetMsg(LangMsgType.state, "state_505")
                                + PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop2);
                            tbh_shuoming.RichTextLayer.SetString(
                                UIUtils.FormatHtmlText(pstr0, str1));
                        }
                        if (i == 2)
                        {
                            lbl_teshusuicong[i].Text = LangManager.GetMsg(LangMsgType.state, "state_504") + (isAtlas ? suiCongBuffConfig.ParName3 : GameConfigManager.Instance.heroConfig.QueryHeroById(hero.heroView.attendants[i].specialAttendantId).Name);
                            str1 = LangManager.GetMsg(LangMsgType.state, "state_502") + suiCongBuffConfig.Value3 / 100.0f + "%(" + suiCongBuffConfig.ParValue3 / 100.0f + LangManager.GetMsg(LangMsgType.state, "state_505")
                                 + PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop3);
                            tbh_shuoming.RichTextLayer.SetString(
                                UIUtils.FormatHtmlText(pstr0, str1));
                        }
                    }


                }
                else
                {
                    if (hero.heroView.attendants[i] != null
                        && !string.IsNullOrEmpty(hero.heroView.attendants[i].attendantId)
                        && hero.heroView.attendants[i].value >= 0)
                    {
                        UELabel lbl_guanyufangyu = mRoot.GetUI("lbl_guanyufangyu" + (i + 1)) as UELabel;
                        if (lbl_jiacheng[i] != null)
                        {
                            lbl_jiacheng[i].Text = getSuicongPropStr(i) + "+" + hero.heroView.attendants[i].value.ToString();
                            lbl_jiacheng[i].Visible = true;
                            MFUIExt.AjustLabelPos(lbl_guanyufangyu, lbl_jiacheng[i], 24);
                        }
                    }

                    UELabel lbl_zhandoulishuzi = mRoot.GetUI("lbl_zhandoulishuzi" + (i + 1)) as UELabel;

                    // A slot without a combat label is skipped entirely, occupant visuals
                    // included.
                    if (lbl_zhandoulishuzi == null)
                    {
                        continue;
                    }

                    lbl_zhandoulishuzi.Visible = true;

                    UETextButton btn_chexiaosuicong = mRoot.GetUI("btn_chexiaosuicong" + (i + 1)) as UETextButton;
                    btn_chexiaosuicong.Visible = true;

                    UEImageBox img_chexiaotubiao = mRoot.GetUI("img_chexiaotubiao" + (i + 1)) as UEImageBox;
                    img_chexiaotubiao.Visible = true;

                    UEImageBox img_pinzhikuang = mRoot.GetUI("img_pinzhikuang" + (i + 1)) as UEImageBox;
                    img_pinzhikuang.Visible = true;

                    UELabel lbl_zhandou = mRoot.GetUI("lbl_zhandou" + (i + 1)) as UELabel;
                    lbl_zhandou.Visible = true;

                    HeroData attendant = GameDataManager.Instance.roleData.GetHeroByID(hero.heroView.attendants[i].attendantId);
                    HeroConfig config = attendant.heroConfig;

                    img_pinzhikuang.RemoveAllChildren(true);
                    MFUIHeroIcon heroIcon = new MFUIHeroIcon();
                    heroIcon.Hero = attendant;
                    heroIcon.Quality = (QualityColor)attendant.heroView.qColor;
                    heroIcon.HeroImageName = attendant.heroView.awakenState == 2 && !string.IsNullOrEmpty(attendant.heroConfig.AwakenIcon) ? attendant.heroConfig.AwakenIcon : attendant.heroConfig.icon;
                    img_pinzhikuang.AddChild(heroIcon);

                    string name = config.Name;
                    UELabel lbl_zhandoulishuzi2 = mRoot.GetUI("lbl_zhandoulishuzi" + (i + 1)) as UELabel;
                    lbl_zhandoulishuzi2.Text = attendant.heroView.compositeCombat.ToString();

                    UELabel lbl_suicongm = mRoot.GetUI("lbl_suicongm" + (i + 1)) as UELabel;
                    lbl_suicongm.Text = attendant.heroView.name;
                    lbl_suicongm.SetTextColor(TabUIHeroValue.GetColorByLevel((int)attendant.Color));

                    if (suiCongBuffConfig != null)
                    {
                        string btnStr = string.Empty;
                        HeroConfig hc = null;
                        if (i == 0)
                        {
                            // In atlas mode the special partner id comes from the config's ParID
                            // instead of the slot's own record.
                            hc = GameConfigManager.Instance.heroConfig.QueryHeroById(isAtlas ? suiCongBuffConfig.ParID1 : hero.heroView.attendants[i].specialAttendantId);
                            btnStr = PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop1);
                        }

                        if (i == 1)
                        {
                            hc = GameConfigManager.Instance.heroConfig.QueryHeroById(isAtlas ? suiCongBuffConfig.ParID2 : hero.heroView.attendants[i].specialAttendantId);
                            btnStr = PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop2);
                        }

                        if (i == 2)
                        {
                            hc = GameConfigManager.Instance.heroConfig.QueryHeroById(isAtlas ? suiCongBuffConfig.ParID3 : hero.heroView.attendants[i].specialAttendantId);
                            btnStr = PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop3);
                        }

                        // Special only when both configs were found and their IDs match. A value
                        // above 0 then also updates the bonus label.
                        if (config != null && hc != null && config.ID == hc.ID)
                        {
                            Debug.Log(LangManager.GetMsg(LangMsgType.state, "state_508"));
                            if (hero.heroView.attendants[i] != null
                                && hero.heroView.attendants[i].special && hero.heroView.attendants[i].value > 0)
                            {

                                UELabel lbl_guanyufangyu = mRoot.GetUI("lbl_guanyufangyu" + (i + 1)) as UELabel;

                                lbl_jiacheng[i].Text = btnStr + "+" + hero.heroView.attendants[i].value.ToString();
                                lbl_jiacheng[i].Visible = true;
                                MFUIExt.AjustLabelPos(lbl_guanyufangyu, lbl_jiacheng[i], 24);
                            }
                            lbl_teshusuicong[i].SetTextColor(UIUtils.ParseColorRGBAFromHtml("#3cff00"));
                            lbl_teshusuicong[i].Text = LangManager.GetMsg(LangMsgType.state, "state_501");

                            switch (i)
                            {
                                case 0:
                                    str1 = LangManager.GetMsg(LangMsgType.state, "state_502") + suiCongBuffConfig.Value1 / 100.0f + "%";
                                    str2 = "(" + suiCongBuffConfig.ParValue1 / 100.0f + "%)";
                                    plusValue = LangManager.GetMsg(LangMsgType.state, "state_503") + PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop1);
                                    tbh_shuoming.RichTextLayer.SetString(
                                       UIUtils.FormatHtmlText(pstr, str1, str2, plusValue));
                                    break;
                                case 1:
                                    str1 = LangManager.GetMsg(LangMsgType.state, "state_502") + suiCongBuffConfig.Value2 / 100.0f + "%";
                                    str2 = "(" + suiCongBuffConfig.ParValue2 / 100.0f + "%)";
                                    plusValue = LangManager.GetMsg(LangMsgType.state, "state_503") + PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop2);
                                    tbh_shuoming.RichTextLayer.SetString(
                                       UIUtils.FormatHtmlText(pstr, str1, str2, plusValue));
                                    break;
                                case 2:
                                    str1 = LangManager.GetMsg(LangMsgType.state, "state_502") + suiCongBuffConfig.Value3 / 100.0f + "%";
                                    str2 = "(" + suiCongBuffConfig.ParValue3 / 100.0f + "%)";
                                    plusValue = LangManager.GetMsg(LangMsgType.state, "state_503") + PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop3);
                                    tbh_shuoming.RichTextLayer.SetString(
                                       UIUtils.FormatHtmlText(pstr, str1, str2, plusValue));
                                    break;
                            }
                        }
                        else
                        {
                            UELabel lbl_guanyufangyu = mRoot.GetUI("lbl_guanyufangyu" + (i + 1)) as UELabel;
                            if (hero.heroView.attendants[i] != null && hero.heroView.attendants[i].value > 0)
                            {
                                lbl_jiacheng[i].Text = btnStr + "+" + hero.heroView.attendants[i].value.ToString();
                            }
                            MFUIExt.AjustLabelPos(lbl_guanyufangyu, lbl_jiacheng[i], 24);
                            lbl_teshusuicong[i].SetTextColor(UIUtils.ParseColorRGBAFromHtml(defaultColor));
                            if (suiCongBuffConfig != null)
                            {
                                if (i == 0)
                                {
                                    lbl_teshusuicong[i].Text = LangManager.GetMsg(LangMsgType.state, "state_504") + (isAtlas ? suiCongBuffConfig.ParName1 : GameConfigManager.Instance.heroConfig.QueryHeroById(hero.heroView.attendants[i].specialAttendantId).Name);
                                    str1 = LangManager.GetMsg(LangMsgType.state, "state_502");
                                    str2 = suiCongBuffConfig.Value1 / 100.0f + "%";
                                    plusValue = "(" + suiCongBuffConfig.ParValue1 / 100.0f + LangManager.GetMsg(LangMsgType.state, "state_505") + PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop1);
                                    tbh_shuoming.RichTextLayer.SetString(
                                      UIUtils.FormatHtmlText(pstr, str1, str2, plusValue));
                                }
                                if (i == 1)
                                {
                                    lbl_teshusuicong[i].Text = LangManager.GetMsg(LangMsgType.state, "state_504") + (isAtlas ? suiCongBuffConfig.ParName2 : GameConfigManager.Instance.heroConfig.QueryHeroById(hero.heroView.attendants[i].specialAttendantId).Name);
                                    str1 = LangManager.GetMsg(LangMsgType.state, "state_502");
                                    str2 = suiCongBuffConfig.Value2 / 100.0f + "%";
                                    plusValue = "(" + suiCongBuffConfig.ParValue2 / 100.0f + LangManager.GetMsg(LangMsgType.state, "state_505") + PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop2);
                                    tbh_shuoming.RichTextLayer.SetString(
                                        UIUtils.FormatHtmlText(pstr, str1, str2, plusValue));

                                    
                                }
                                if (i == 2)
                                {
                                    lbl_teshusuicong[i].Text = LangManager.GetMsg(LangMsgType.state, "state_504") + (isAtlas ? suiCongBuffConfig.ParName3 : GameConfigManager.Instance.heroConfig.QueryHeroById(hero.heroView.attendants[i].specialAttendantId).Name);
                                    str1 = LangManager.GetMsg(LangMsgType.state, "state_502");
                                    str2 = suiCongBuffConfig.Value3 / 100.0f + "%";
                                    plusValue = "(" + suiCongBuffConfig.ParValue3 / 100.0f + LangManager.GetMsg(LangMsgType.state, "state_505") + PropertyCompareUtil.Instance.GetShowTextWithName(suiCongBuffConfig.Prop3);
                                    tbh_shuoming.RichTextLayer.SetString(
                                        UIUtils.FormatHtmlText(pstr, str1, str2, plusValue));
                                }
                            }

                        }
                    }
                }

            }

        }

        /// <summary>
        /// Any bag change can alter the owned count, so every reset cost line is redrawn.
        /// </summary>
        void itemChanged(PropsItemData item)
        {
            updateResetTBH();
        }

        /// <summary>
        /// Rebuilds each slot's cost line the same way Init does, with the owned count at that
        /// moment.
        /// </summary>
        void updateResetTBH()
        {
            for (int i = 0; i < hero.heroView.attendants.Length; i++)
            {
                string itemName = string.Empty;
                string itemNum = string.Empty;

                DropItemInfo drop = null;
                com.GardeVan.Protocol.IntString cost = hero.heroView.attendants[i].costItems[0];
                drop = PveConfigManager.Instance.GetDropItemInfo(cost.strValue);
                itemName = "<font color='" + GameConfigManager.Instance.qualityMapConfig.GetQualityColorARGBHexInt(drop.qualityInt)
                     + "'>" + drop.name + "*" + cost.intValue + "</font>";
                int hasNum = getHasNum(drop, cost);
                itemNum = ":" + ((hasNum > 0) ? (hasNum + "") : "<font color='fffe0000'>0</font>");
                tbh_chongzhixiaohao[i].RichTextLayer.SetString(UIUtils.FormatHtmlText(
                        string.Format(LangManager.GetMsg(LangMsgType.MessageBox, "attendant_reset_cost"), itemName, itemNum)
                        ));
            }
        }

        /// <summary>
        /// Owned count by item kind: the stack count for default items, the number of equip
        /// instances, or the number of formation buffs. Other kinds and a missing default item give
        /// 0.
        /// </summary>
        int getHasNum(DropItemInfo drop, com.GardeVan.Protocol.IntString cost)
        {
            int r = 0;
            if (drop.ItemType == ItemType.DefaultItemType)
            {
                PropsItemData prop = GameDataManager.Instance.itemData.GetItemByTemplateId(cost.strValue);
                if (prop != null)
                {
                    r = prop.itemView.num;
                }
            }
            else if (drop.ItemType == ItemType.EquipItemType)
            {
                List<EquipsItemData> equipList = GameDataManager.Instance.equipData.GetItemByTemplateId(cost.strValue);
                r = equipList.Count;
            }
            else if (drop.ItemType == ItemType.FormationBuffItemType)
            {
                List<FormationBuffItem> formations = GameDataManager.Instance.formationData.GetFormationBuffsByTemplateID(cost.strValue);
                r = formations.Count;
            }
            return r;
        }
        /// <summary>
        /// Base first, then both global hooks are removed so the page gets no callbacks after
        /// disposal.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            GameDataManager.Instance.itemData.itemChanged -= itemChanged;
            GameDataManager.Instance.roleData.OnHeroChange -= update;
        }
    }

    UECanvas cav_yuanfenren;

    UEToggleButton btn_yuanfenanniu;
    UEToggleButton btn_suiconganniu;

    /// <summary>
    /// The value stored in yuanfenLevelUp, parsed and plus one; absent ids give 1. Example: entry 7
    /// with value "2" gives level 3.
    /// </summary>
    private int GetRelationLevel(int id)
    {
        foreach (KeyValuePair<int, string> pair in yuanfenLevelUp)
        {
            if (pair.Key == id)
            {
                return int.Parse(pair.Value) + 1;
            }
        }
        return 1;

    }
    /// <summary>
    /// Sorts configs by ascending Order: a.Order 2 and b.Order 5 give -3, so a comes first.
    /// </summary>
    class YuanfenComparer : IComparer<YuanfenBuffConfig>
    {
        public YuanfenComparer()
        {
        }

        public int Compare(YuanfenBuffConfig a, YuanfenBuffConfig b)
        {
            return a.Order - b.Order;
        }
    }



    CommonUI.Editor.UI.UELabel lbl_zhanlizhi;

    private MFUIVCoolScrollGrid<EnemyHero> mHeroGrids;

    /// <summary>
    /// 当前武将
    /// </summary>
    HeroData hero;

    HeroInfoUI heroInfoUI;

    int index;

    SuiCongBuffConfig suiCongBuffConfig;

    /// <summary>
    /// Shared with YuanfenContent: showUpgradeResult assigns new dictionaries here before
    /// redrawing.
    /// </summary>
    Dictionary<int, string> yuanfenPara;

    Dictionary<int, string> yuanfenLevelUp;

    /// <summary>
    /// 缘分和随从索引
    /// </summary>
    public static byte currentType = 0;

    SuiCongContent suiCongContent;

    /// <summary>
    /// 选择对象
    /// </summary>
    public static CommonUI.Editor.UI.UERoot previousSelectedNode;

    private bool isAtlas = false;

    /// <summary>
    /// Removes the current attendant page's update, then sets the whole event to null, which drops
    /// any other subscriber as well.
    /// </summary>
    public void clearUpdate()
    {
        if (suiCongContent != null)
        {
            GameDataManager.Instance.roleData.OnHeroChange -= suiCongContent.update;
        }
        GameDataManager.Instance.roleData.OnHeroChange = null;
    }
}
