/*
 * Drives a formation tab that shows the player's heroes not yet placed in the 3D formation as a
 * horizontal, paged strip, where each hero can be long-pressed and dragged onto that formation.
 * The constructor and Init build the UI and the hero nodes once. Show attaches the tab, fills the
 * formation-buff panel and the help-position flags, and installs handlers on the formation data
 * and Formation3DManager; Close removes those handlers again. Each arrange, each remove and each
 * hero-changing formation update rebuilds the hero nodes through ParseData and RefreshScrollPan,
 * while mCurrIndex, kept up to date by the scroll pan's enter and exit callbacks, decides which
 * page buttons show. A drag runs from OnDropHeroHead through MFUIDropManager to ChildDrop, which
 * asks Formation3DManager to place the hero; while the choose-team guide is pending, the overlay
 * hints switch between a press state and a drag state along this path.
 */
using System.Collections.Generic;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Node;
using CommonUI.UI;
using CommonUI;

using com.GardeVan.Protocol;
using CommonUI.Loader;
using CommonUI.Cell;
using CommonUI.Cell.Game;
using CommonUI.Display.Text;

public class TabUIBuzhen3 : MFUIIDrop
{
    private const int PAGE_STEP = 1;
    /// <summary>
    /// Number of hero columns visible at once. Lists shorter than this are padded with blank
    /// columns; longer lists scroll one column at a time.
    /// </summary>
    private const int PAGE_SIZE = 7;

    private UERoot mRoot;
    private ZhenfaUI mUIParent;
    private UECanvas cav_zhenfa;
    private Formation mCurrFormation;
    private MFUIShadowIcon108 mUICurrFormation;
    /// <summary>
    /// Four effect text boxes, filled by index 0 to 3 in UpdateZhenfa from the buff config arrays
    /// of the same index.
    /// </summary>
    private UETextBoxHtml[] mTxtHtmlEffects;
    private UEScrollPan mScrollHeros;
    private List<HeroData> mHeroList;
    /// <summary>
    /// Built in ParseData with one item per entry of mHeroList at the same index; null while the
    /// hero list is null.
    /// </summary>
    private List<HeroDragItemUI> mHeroNodes;
    private UETextButton mBtnNextPage, mBtnLastPage;
    private UELabel mLblFight;
    private UELabel mLblHelpHeroNum;
    private UELabel mLblHeroNum;
    private FormationHeroBriefUI mHeroBriefUI;

    /// <summary>
    /// Leftmost visible column of the scroll pan, or -1 before any column has entered. It is kept
    /// by the enter and exit callbacks and by GotoLast, and read by updateNavButtons, navLeft and
    /// navRight.
    /// </summary>
    private int mCurrIndex = -1;
    /// <summary>
    /// Index into mHeroNodes of the item being dragged, or -1 when no drag is in progress.
    /// </summary>
    private int mCurrDragIndex = -1;

    /// <summary>
    /// Editor roots loaded for the choose-team guide. Nodes are taken from them and added to the
    /// parent's root, and DisposeGuide releases them all.
    /// </summary>
    private UERoot gRoot = null;
    private UERoot cRoot = null;
    
    private UEImageBox img_tuozhuai = null;
    private UEImageBox img_changan = null;
    private UEImageBox img_quan = null;
    private UEImageBox img_quan_dest = null;

    private UECanvas cav_hua = null;

    /// <summary>
    /// Set while a drag is in progress, so a second long touch cannot start another drag before
    /// ChildDrop runs.
    /// </summary>
    private bool mDragging;

    /// <summary>
    /// Clones added to the HUD layer by ShowHelpFlag. Each call to UpdateHelpPosFlag adds to this
    /// list, and it is emptied only in Close.
    /// </summary>
    private List<DisplayNode> flags = new List<DisplayNode>();

    /// <summary>
    /// The default formation becomes the current one before Init runs, because Init reads
    /// mCurrFormation for the combat label.
    /// </summary>
    public TabUIBuzhen3(ZhenfaUI parent)
    {
        mUIParent = parent;

        //Set current formation
        mCurrFormation = GameDataManager.Instance.formationData.GetDefaultFormation();
        Init();
    }

    /// <summary>
    /// Replaces the hero list and rebuilds one drag item per hero, disposing the previous items
    /// first. A null list leaves mHeroNodes null, which RefreshScrollPan treats as empty. The list
    /// passed in is sorted in place, so item index i always matches mHeroList[i].
    /// </summary>
    private void ParseData(List<HeroData> data)
    {
        mHeroList = data;

        if (mHeroNodes != null)
        {
            foreach (HeroDragItemUI item in mHeroNodes)
            {
                item.RemoveFromParent(true);
                item.Dispose();
            }

            mHeroNodes.Clear();
            mHeroNodes = null;
        }
        if (mHeroList == null)
            return;

        // Sorting must happen before the items are created, so that the captured index and hero
        // agree with showHeroItem's lookup by data index.
        mHeroList.Sort(sortHero);

        mHeroNodes = new List<HeroDragItemUI>();

        for (int i = 0; i < mHeroList.Count; i++)
        {
            HeroData hero = mHeroList[i];
            HeroDragItemUI heroItemRoot = new HeroDragItemUI();

            // On touch start, every other item has its button touch state cleared, so only one
            // item in the strip stays pressed.
            DisplayNode.TouchBeginEventHandler ParamTouchBegin = delegate(DisplayNode node)
            {
                ResetHeroButtonStates(heroItemRoot);
            };
            heroItemRoot.ClickableNode.OnTouchBegin = ParamTouchBegin;

            DisplayNode.TouchClickEventHandler ParamClicked = delegate(DisplayNode node)
            {
                ShowHeroBriefUI(hero);
            };
            heroItemRoot.ClickableNode.OnTouchClick = ParamClicked;

            // A long touch of 0.1 seconds starts the drag; a shorter touch ends as a click that
            // opens the hero detail.
            heroItemRoot.ClickableNode.LongTouchTime = 0.1f;
            // A per-iteration copy is needed because the for loop variable i is shared by all
            // closures and would read as mHeroList.Count by the time any handler fires.
            int index = i;

            DisplayNode.LongTouchEventHandler ParamLongClicked = delegate(DisplayNode node)
            {
                OnDropHeroHead(heroItemRoot,index);
                
                // During the choose-team guide, the press hints are hidden and the destination
                // circle and drag image are shown; showSrcGuide reverses this if the drop fails.
                if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_TEAM"))
                {
                    cav_hua.Visible = false;
                    img_quan.Visible = false;
                    img_changan.Visible = false;
                    if (img_quan_dest != null)
                        img_quan_dest.Visible = true;
                    img_tuozhuai.Visible = true;
                }
            };
            heroItemRoot.ClickableNode.OnLongTouch = ParamLongClicked;

            mHeroNodes.Add(heroItemRoot);

        }
    }

    /// <summary>
    /// Called on touch start with the item being touched, which is skipped in the loop.
    /// </summary>
    private void ResetHeroButtonStates(HeroDragItemUI curr)
    {
        foreach (HeroDragItemUI node in mHeroNodes)
        {
            if (curr != node)
            {
                node.ClickableNode.GetBaseButton().IsTouching = false;
            }
            
        }
    }

    /// <summary>
    /// Orders Attendant heroes before all others, then orders by ascending compositeCombat. For
    /// example, combat values 500 and 300 give 200, which is positive, so the 300 hero sorts first.
    /// </summary>
    private int sortHero(HeroData hero1, HeroData hero2)
    {
        int orderByState1 = getHeroTempState(hero1);
        int orderByState2 = getHeroTempState(hero2);

        if (hero1.heroView.state == HeroState.Attendant && hero2.heroView.state != HeroState.Attendant)
            return -1;

        if (hero1.heroView.state != HeroState.Attendant && hero2.heroView.state == HeroState.Attendant)
            return 1;

        return hero1.heroView.compositeCombat - hero2.heroView.compositeCombat;
    }

    /// <summary>
    /// Maps a hero state to a rank from 1 to 4, and returns 0 for any other state.
    /// </summary>
    private int getHeroTempState(HeroData hero)
    {
        switch (hero.heroView.state)
        {
            case HeroState.Default:
                return 1;
            case HeroState.InTheFormation:
                return 2;
            case HeroState.InTheSupport:
                return 3;
            case HeroState.Attendant:
                return 4;
            default:
                return 0;
        }
    }
    /// <summary>
    /// Builds the hero items, then loads the tab layout, wires the paging scroll pan, buttons and
    /// labels, and scrolls to the last page.
    /// </summary>
    public void Init()
    {
        // Hero items are built before the layout because RefreshScrollPan, called below, measures
        // mHeroNodes[0] to size the grid cells.
        ParseData(GameDataManager.Instance.roleData.GetFormatableHeros());
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/buzhen/ui_buzhen_buzhenxiangqing.gui.xml") as UERoot;
        cav_zhenfa = mRoot.GetUI("cav_genhuan") as UECanvas;
        cav_zhenfa.Enable = false;
        UETextButton btn_zhenfa = mRoot.GetUI("btn_zhenfa") as UETextButton;
        btn_zhenfa.OnTouchClick = showZhenfaUI;

        // Slots 0 to 3 must stay in this order because UpdateZhenfa fills them with position, type
        // and effect values of the same index.
        mTxtHtmlEffects = new UETextBoxHtml[4];
        mTxtHtmlEffects[0] = mRoot.GetUI("tbh_qianjun") as UETextBoxHtml;
        mTxtHtmlEffects[1] = mRoot.GetUI("tbh_zhongjun") as UETextBoxHtml;
        mTxtHtmlEffects[2] = mRoot.GetUI("tbh_houjun") as UETextBoxHtml;
        mTxtHtmlEffects[3] = mRoot.GetUI("tbh_yuanjun") as UETextBoxHtml;

        mScrollHeros = mRoot.GetUI("scl_shangpin") as UEScrollPan;
        mScrollHeros.EnableElasticity = true;
        mScrollHeros.EnableScrollV = false;
        mScrollHeros.EnableScrollH = true;

        mBtnLastPage = mRoot.GetUI("btn_shangyiye") as UETextButton;
        mBtnNextPage = mRoot.GetUI("btn_xiayiye") as UETextButton;
        mBtnLastPage.TouchScale = 0.9f;
        mBtnNextPage.TouchScale = 0.9f;
        mBtnLastPage.OnTouchClick = (node) => { navLeft(); };
        mBtnNextPage.OnTouchClick = (node) => { navRight(); };

        UECanvas cav_suo01 = mRoot.GetUI("cav_suo01") as UECanvas;
        UECanvas cav_suo02 = mRoot.GetUI("cav_suo02") as UECanvas;
        UECanvas cav_suo03 = mRoot.GetUI("cav_suo03") as UECanvas;

        // Lock flag templates start hidden; UpdateHelpPosFlag only clones them, and never shows a
        // template itself.
        cav_suo01.Visible = false;
        cav_suo02.Visible = false;
        cav_suo03.Visible = false;

        // Supplies the node for column gx whenever it scrolls into view, and moves mCurrIndex left
        // when a column further left than the current one enters.
        mScrollHeros.OnChildEnterBounds = (int gx, int gy) =>
        {
            if (mCurrIndex < 0 || mCurrIndex > gx)
            {
                mCurrIndex = gx;
            }
            
            // With fewer heroes than PAGE_SIZE, the leading columns are blank placeholders, so the
            // heroes sit at the right end of the strip.
            if (mHeroList.Count < PAGE_SIZE && gx < (PAGE_SIZE - mHeroList.Count))
            {
                return new DisplayNode(string.Empty) { Bounds = new Rectangle2D(126F, 151F) };
            }
            else if(mHeroList.Count < PAGE_SIZE)
            {
                // With 4 heroes, columns 0 to 2 are blank and column 5 maps to hero 5 - (7 - 4) =
                // 2.
                gx = gx - (PAGE_SIZE - mHeroList.Count);
              
            }

            return showHeroItem(gx);
        };

        // When the column at or right of mCurrIndex leaves, the leftmost visible column has moved
        // one step right.
        mScrollHeros.OnChildExitBounds = (int gx, int gy, DisplayNode node) =>
        {
            if (mCurrIndex >= gx)
            {
                mCurrIndex = mCurrIndex + 1;
            }

            // Blank placeholders are created fresh on every enter, so they are disposed here; hero
            // items are reused from mHeroNodes, so they are only detached.
            if (mHeroList.Count < PAGE_SIZE && gx < (PAGE_SIZE - mHeroList.Count))
            {
                node.RemoveFromParent(true);
                node.Dispose();
            }
            else
            {
                node.RemoveFromParent(false);
            }


        };


        // The page buttons are refreshed once scrolling settles, because that is when mCurrIndex
        // is final.
        mScrollHeros.OnStop = node =>
        {
            updateNavButtons();
        };

        RefreshScrollPan();

        mRoot.GetUI("cav_buzhen").TouchPassHere = true;
        mRoot.GetUI("cav_beijing").TouchPassHere = true;

        mRoot.TouchPassHere = true;

        mLblFight = mRoot.GetUI("lbl_zhandouli02") as UELabel;
        // Shows the CompositeCombat of the formation; OnFormationChanged keeps it current.
        mLblFight.Text = "" + mCurrFormation.CompositeCombat;

        UETextButton btn_clear = mRoot.GetUI("btn_qingkong") as UETextButton;
        btn_clear.OnTouchClick = (node) => { ClearFormation(); };

        mLblHeroNum = mRoot.GetUI("lbl_zhujunts") as UELabel;
        mLblHelpHeroNum = mRoot.GetUI("lbl_yuanjunts") as UELabel;
        UpdateHeroNum();

    }

    /// <summary>
    /// Counts are read from the default formation, not from mCurrFormation. Each label is formatted
    /// with its localized pattern, a current count, and a fixed literal second value.
    /// </summary>
    public void UpdateHeroNum()
    {
        Formation formationData = GameDataManager.Instance.formationData.GetDefaultFormation();
        int heroPosNum = formationData.GetHeroPosNum();
        int helpPosNum = formationData.GetHelpHeros().Count;
        string format1 = LangManager.GetMsg(LangMsgType.Formation,"f_hero_num");
        string format2 = LangManager.GetMsg(LangMsgType.Formation, "f_hero_helper_num2");
        mLblHeroNum.Text = string.Format(format1, heroPosNum, 5);
        mLblHelpHeroNum.Text = string.Format(format2, helpPosNum, 3);
    }


    /// <summary>
    /// Moves the template to the help position's local coordinates, then centres a visible clone on
    /// the global point in the HUD layer and records it in flags for Close.
    /// </summary>
    private void ShowHelpFlag(UECanvas flagNode, Constants.HeroPositionType pos)
    {
        Point2D point = Formation3DManager.Instance.GetMFUIPos(pos);
        Point2D local = flagNode.Parent.GlobalToLocal(point);
        flagNode.X = local.x;
        flagNode.Y = local.y;

        UECanvas flag = flagNode.Clone() as UECanvas;
        flag.Visible = true;
        // For a 40 by 30 clone at point (200, 100), X = 180 and Y = 100 - 15 + 5 = 90, since
        // division binds before the added 5.
        flag.X = point.x - flag.Width / 2;
        flag.Y = point.y - flag.Height / 2+5;
        
        MFUI.UIStage.Instance.HUDLayerAddChild(flag);

        this.flags.Add(flag);
    }

    /// <summary>
    /// Shows one lock flag for each help position still locked at the role's level.
    /// </summary>
    public void UpdateHelpPosFlag()
    {
        UECanvas cav_suo01 = mRoot.GetUI("cav_suo01") as UECanvas;
        UECanvas cav_suo02 = mRoot.GetUI("cav_suo02") as UECanvas;
        UECanvas cav_suo03 = mRoot.GetUI("cav_suo03") as UECanvas;

        // Levels below 10 show all three flags, 10 to 19 show the centre and lower flags, 20 to 29
        // show only the lower one, and 30 or more show none.
        int level = GameDataManager.Instance.roleData.roleView.level;
        if (level < 10)
        {
            ShowHelpFlag(cav_suo01, Constants.HeroPositionType.H_UP);
            ShowHelpFlag(cav_suo02, Constants.HeroPositionType.H_CENTER);
            ShowHelpFlag(cav_suo03, Constants.HeroPositionType.H_DOWN);
        }
        else if (level >= 10 && level < 20)
        {
            cav_suo01.Visible = false;
            ShowHelpFlag(cav_suo02, Constants.HeroPositionType.H_CENTER);
            ShowHelpFlag(cav_suo03, Constants.HeroPositionType.H_DOWN);
        }
        else if (level >= 20 && level < 30)
        {
            cav_suo01.Visible = false;
            cav_suo02.Visible = false;
            ShowHelpFlag(cav_suo03, Constants.HeroPositionType.H_DOWN);
        }
        else
        {
            cav_suo01.Visible = false;
            cav_suo02.Visible = false;
            cav_suo03.Visible = false;
        }
    }

    /// <summary>
    /// Shows the last page. With 10 heroes, page is 3, so columns 3 to 9 are visible; with 7 or
    /// fewer, mCurrIndex is set to 0.
    /// </summary>
    private void GotoLast(bool scroll)
    {
        int page = (mHeroList.Count - PAGE_SIZE);
        if (page < 0)
        {
            mCurrIndex = 0;
            updateNavButtons();
            return;
        }
        mScrollHeros.ShowAt(page, 0, scroll);
        // An animated scroll leaves mCurrIndex to the enter and exit callbacks and OnStop; a jump
        // sets it directly here.
        if (!scroll)
        {
            mCurrIndex = page;
            updateNavButtons();
        }
    }

    /// <summary>
    /// Sizes the grid to the current hero items and jumps without animation to the last page. When
    /// there are no items, the pan is initialized with no arguments.
    /// </summary>
    private void RefreshScrollPan()
    {
        if (mHeroNodes != null && mHeroNodes.Count > 0)
        {
            // Each cell is 3 units narrower than the item, so neighbouring items overlap slightly.
            float adjust = mHeroNodes[0].Width - 3;
            float gridHeight = mHeroNodes[0].Height;

            // Uses one row and at least PAGE_SIZE columns, so that padding placeholders have cells
            // to occupy.
            mScrollHeros.Initialize(adjust, gridHeight, 1, System.Math.Max(mHeroList.Count, PAGE_SIZE));

            GotoLast(false);
        }
        else
        {
            mScrollHeros.Initialize();
        }
    }

    /// <summary>
    /// Asks for confirmation before clearing the current formation, and blocks 3D formation clicks
    /// while the popup is open.
    /// </summary>
    private void ClearFormation()
    {
        Formation3DManager.Instance.Clickable = false;
        string title = LangManager.GetMsg(LangMsgType.Formation, "f_tip_5");
        string content = LangManager.GetMsg(LangMsgType.Formation, "f_tip_6");
        ComfirmPop.Popup(title, content, (bool ok) =>
        {
            if (ok)
            {
                // NeedRefresh is raised before the request is sent and lowered again only if the
                // request fails with an Ice exception.
                Formation3DManager.Instance.NeedRefresh = true;

                FormationSession.ClearFormation(mCurrFormation.id, () =>
                {
                    Tip.Toast(LangManager.GetMsg(LangMsgType.Formation, "f_tip_7"));
                }, (Ice.Exception e) =>
                {
                    Formation3DManager.Instance.NeedRefresh = false;
                });
            }
            // Clicks are re-enabled as soon as either answer is given, without waiting for the
            // server response.
            Formation3DManager.Instance.Clickable = true;
        }, false, true, null, null);
    }

    /// <summary>
    /// Returns the role's heroes whose config ID is not already present in the 3D formation, or
    /// null when the role has no heroes. In that case ParseData builds no items.
    /// </summary>
    private List<HeroData> GetFormatableHeros()
    {

        List<HeroData> herolist = GameDataManager.Instance.roleData.heroList;
        if (herolist == null || herolist.Count == 0)
        {
            return null;
        }
        List<HeroData> formatableHeroList = new List<HeroData>();
        foreach (var hero in herolist)
        {
            if (Formation3DManager.Instance.IsHeroExists(hero.heroConfig.ID) == false)
                formatableHeroList.Add(hero);
        }

        return formatableHeroList;

    }

    /// <summary>
    /// Handles formation data changes. Only the current formation is updated, and the hero strip is
    /// rebuilt only when the change involves heroes and Formation3DManager reports a refresh.
    /// </summary>
    private void OnFormationChanged(Formation f, bool heroChange = false)
    {
        Debuger.LogError("The formation change " + Formation3DManager.Instance.NeedRefresh);
        if (f.id == mCurrFormation.id)
        {
            Debuger.LogError("The formation changed ::" + Formation3DManager.Instance.NeedRefresh);
            mCurrFormation = f;
            mLblFight.Text = "" + f.CompositeCombat;
            if (heroChange)
            {
                Debuger.LogError("The formation change hero change:" + Formation3DManager.Instance.NeedRefresh);
                bool flag = Formation3DManager.Instance.RefreshFormation();
                if (flag)
                {
                    Debuger.LogError("Fresh Hero List...");
                    // ParseData must run before RefreshScrollPan, because RefreshScrollPan
                    // measures the new items and GotoLast reads the new count.
                    ParseData(GetFormatableHeros());
                    updateNavButtons();
                    RefreshScrollPan();
                }
            }

         
            UpdateHeroNum();
        }
    }

    /// <summary>
    /// Shows or hides the page buttons. With 10 heroes maxpage is 3: index 0 shows only next, index
    /// 2 shows both, and index 3 shows only previous; 7 or fewer heroes hide both.
    /// </summary>
    private void updateNavButtons()
    {
        int maxpage = (mHeroList.Count - PAGE_SIZE);
        if (maxpage <= 0)
        {
            mBtnLastPage.Visible = false;
            mBtnNextPage.Visible = false;
        }
        else
        {
            if (mCurrIndex <= 0)
            {
                mBtnLastPage.Visible = false;
                mBtnNextPage.Visible = true;
            }
            else if (mCurrIndex >= maxpage)
            {
                mBtnLastPage.Visible = true;
                mBtnNextPage.Visible = false;
            }
            else
            {
                mBtnLastPage.Visible = true;
                mBtnNextPage.Visible = true;
            }
        }
    }

    /// <summary>
    /// Scrolls one column left, clamped at 0. mCurrIndex itself changes through the enter and exit
    /// callbacks as the pan moves.
    /// </summary>
    private void navLeft()
    {
        int page = mCurrIndex - 1;
        if (page < 0)
        {
            page = 0;
        }
        mScrollHeros.ShowAt(page, 0, true);
    }

    /// <summary>
    /// Scrolls one column right, clamped at the last page start, Count - PAGE_SIZE.
    /// </summary>
    private void navRight()
    {
        int page = mCurrIndex + 1;
        if (page > mHeroList.Count - PAGE_SIZE)
        {
            page = (mHeroList.Count - PAGE_SIZE);
        }
        mScrollHeros.ShowAt(page, 0, true);
    }

    /// <summary>
    /// Binds the hero to its prebuilt item each time the column is shown, and returns null if
    /// either entry is null.
    /// </summary>
    private DisplayNode showHeroItem(int dataIndex)
    {
        HeroData hero = mHeroList[dataIndex];
        HeroDragItemUI heroItemRoot = mHeroNodes[dataIndex];
        
        if (hero == null || heroItemRoot == null)
        {
            return null;
        }

        heroItemRoot.Hero = hero;

        return heroItemRoot;
    }

    /// <summary>
    /// Rebuilds the formation-buff panel: it removes the old icon, blanks the four effect lines,
    /// and, when the current formation has a buff, fills the lines, level, quality-coloured name
    /// and a new icon.
    /// </summary>
    private void UpdateZhenfa()
    {
        try
        {
            UEImageBox imgTianjia = mRoot.GetUI("img_tianjia") as UEImageBox;
            // The placeholder image is shown again whenever an old icon is removed, so it is
            // visible if the method returns early below.
            if (mUICurrFormation != null)
            {
                mUICurrFormation.RemoveFromParent(true);
                imgTianjia.Visible = true;
            }

            UELabel lblZhenfaLv = mRoot.GetUI("lbl_dengji") as UELabel;
            UELabel lblZhenfaName = mRoot.GetUI("lbl_baguazhen") as UELabel;

            for (int i = 0; i < 4; i++)
            {
                mTxtHtmlEffects[i].RichTextLayer.SetString(new AttributedString());
            }

            // Without a formation or buff, the panel keeps blank effect lines and shows the
            // placeholder image.
            if (mCurrFormation == null || mCurrFormation.currFormationBuff == null)
                return;

            string[] buffposs = GameConfigManager.Instance.formationConfig.GetFormationBuffPos();
            string[] bufftypes = GameConfigManager.Instance.formationConfig.GetFormationBuffType(mCurrFormation.currFormationBuff.config);
            int[] buffeffects = GameConfigManager.Instance.formationConfig.GetFormationBuffEffect(mCurrFormation.currFormationBuff.config, mCurrFormation.currFormationBuff.info.level);
            string format = LangManager.GetMsg(LangMsgType.Formation,"f_effect_format_2");
            // Each line formats the buff's position, type and effect for that index, so the config
            // arrays must each hold at least four entries.
            for (int i = 0; i < 4; i++)
            {
                mTxtHtmlEffects[i].RichTextLayer.SetString(UIUtils.FormatHtmlText(format, buffposs[i], bufftypes[i], buffeffects[i]));
                mTxtHtmlEffects[i].RichTextLayer.SetAnchor(RichTextAnchor.taCENTER);
            }

            int zhenfaLv = mCurrFormation.currFormationBuff.info.level;

            lblZhenfaLv.Text = string.Format(LangManager.GetMsg(LangMsgType.Formation,"f_level_0"), zhenfaLv);
            lblZhenfaName.Text = mCurrFormation.currFormationBuff.config.Name;
            lblZhenfaName.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(mCurrFormation.currFormationBuff.config.QualityType));

            mUICurrFormation = new MFUIShadowIcon108();
            mUICurrFormation.SetQuality(mCurrFormation.currFormationBuff.config.QualityType);
            mUICurrFormation.SetImage("/icons/spicon/", mCurrFormation.currFormationBuff.config.icon);
            // The icon is 5 units smaller than the placeholder in each dimension and takes its
            // place.
            mUICurrFormation.SetExpectedSize(imgTianjia.Width - 5, imgTianjia.Height - 5);
            imgTianjia.Visible = false;

            mUICurrFormation.Enable = false;
            cav_zhenfa.AddChild(mUICurrFormation);
            mUICurrFormation.X = -1;
            mUICurrFormation.Y = 0;
        }
        catch (System.Exception e)
        {
            // Any failure is logged and swallowed, so the panel may be left partly updated.
            UnityEngine.Debug.Log(e);

        }

    }
    /// <summary>
    /// Passes the current formation and its buff to the parent, switches to its formation tab, and
    /// logs a navigation step that reopens the same tab.
    /// </summary>
    private void showZhenfaUI(CommonUI.Node.DisplayNode sender)
    {
        mUIParent.CurrSelectedFormation = mCurrFormation;
        mUIParent.CurrSelectedFormationBuff = mCurrFormation.currFormationBuff;
        mUIParent.ShowTab(ZhenfaUI.TAB_ZHENFA);

        NavOperationFactory.Manager(NavOperationType.Zhenfa).LogNav(()=>
        {
            mUIParent.ShowTab(ZhenfaUI.TAB_ZHENFA); 
        }, null);
    }


    /// <summary>
    /// Detaches the handlers installed by Show, releases the help flags and guide overlays, and
    /// detaches the root. Hero items and the root are disposed only when dispose is true.
    /// </summary>
    public void Close(bool dispose)
    {
        GameDataManager.Instance.formationData.OnFormationChange -= OnFormationChanged;

        Formation3DManager.Instance.OnFormationArraged -= OnFormationArraged;
        Formation3DManager.Instance.OnFormationClicked -= OnFormationClicked;
        Formation3DManager.Instance.OnFormationRemoved -= OnFormationRemoved;

        foreach(var flag in this.flags)
        {
            flag.RemoveFromParent(true);
            flag.Dispose();
        }
        this.flags.Clear();
        this.DisposeGuide();

        if (mRoot != null)
        {
            mRoot.RemoveFromParent(dispose);
            if (dispose)
            {
                foreach (HeroDragItemUI hero in mHeroNodes)
                {
                    hero.RemoveFromParent(true);
                    hero.Dispose();
                }
                mRoot.Dispose();
            }
        }
    }

    /// <summary>
    /// Attaches the tab, refreshes the buff panel and lock flags, then installs the handlers.
    /// Assignment replaces any handler already set on these delegates.
    /// </summary>
    public void Show(DisplayNode parent)
    {
        Formation3DManager.Instance.Clickable = true;
        Formation3DManager.Instance.ShowFormation();
        parent.AddChild(mRoot);
        UpdateZhenfa();
        UpdateHelpPosFlag();

        GameDataManager.Instance.formationData.OnFormationChange = OnFormationChanged;

        Formation3DManager.Instance.OnFormationArraged = OnFormationArraged;
        Formation3DManager.Instance.OnFormationClicked = OnFormationClicked;
        Formation3DManager.Instance.OnFormationRemoved = OnFormationRemoved;
        this.InitGuide();
    }

    /// <summary>
    /// A hero was placed in the 3D formation, so the strip is rebuilt from the heroes still
    /// unplaced.
    /// </summary>
    private void OnFormationArraged(HeroData hero)
    {
        UnityEngine.Debug.Log("Now to arraged refresh hero list...");
        ParseData(GetFormatableHeros());
        updateNavButtons();
        RefreshScrollPan();
    }

    /// <summary>
    /// A hero left the 3D formation, so the strip is rebuilt to include it again.
    /// </summary>
    private void OnFormationRemoved(HeroData hero)
    {
        Debuger.LogError("Now to remove refresh hero list...");
        ParseData(GetFormatableHeros());
        updateNavButtons();
        RefreshScrollPan();
    }
    private void OnFormationClicked(Constants.HeroPositionType pos, HeroData hero)
    {
        Debuger.LogError("Now to click 3d hero...");
        ShowHeroBriefUI(pos, hero);
    }

    /// <summary>
    /// Opens the brief for a hero clicked in the 3D formation, replacing any open brief. The second
    /// callback re-enables 3D clicks, and the third clears position pos by sending an empty value
    /// for it.
    /// </summary>
    private void ShowHeroBriefUI(Constants.HeroPositionType pos, HeroData hero)
    {
        if (mHeroBriefUI != null)
        {
            mHeroBriefUI.RemoveFromParent(true);
            mHeroBriefUI = null;
        }
        Formation3DManager.Instance.Clickable = false;
        mHeroBriefUI = new FormationHeroBriefUI(hero);
        mHeroBriefUI.ShowUI((newHero) =>
        {
            return;
        }
        , () =>
        {
            Formation3DManager.Instance.Clickable = true;
        },
        () =>
        {
            // NeedRefresh is set before the request so that the resulting formation change
            // refreshes the 3D formation; the brief closes only on success.
            Formation formation = GameDataManager.Instance.formationData.GetDefaultFormation();
            Formation3DManager.Instance.NeedRefresh = true;
            FormationSession.UpdateHeroPos(formation.id, pos, string.Empty, () => {
                mHeroBriefUI.Close();
            }, null);
        });
    }

    /// <summary>
    /// Opens the detail view for a hero clicked in the strip, replacing any open brief, and
    /// re-enables 3D clicks through the callback.
    /// </summary>
    private void ShowHeroBriefUI(HeroData hero)
    {
        if (mHeroBriefUI != null)
        {
            mHeroBriefUI.RemoveFromParent(true);
            mHeroBriefUI = null;
        }
        Formation3DManager.Instance.Clickable = false;
        mHeroBriefUI = new FormationHeroBriefUI(hero);
        mHeroBriefUI.ShowUIDetail(() =>
        {
            Formation3DManager.Instance.Clickable = true;
        });
    }

    #region MFUIIDrop


    /// <summary>
    /// Starts dragging the item at index, with this tab as the drop handler, unless a drag is
    /// already running.
    /// </summary>
    private void OnDropHeroHead(HeroDragItemUI heroItem, int index)
    {

        if (mDragging)
            return;

        mDragging = true;
        mCurrDragIndex = index;
        Formation3DManager.Instance.MFMoving = true;
        MFUIDropManager.GetInstance().BeginDrop(this, heroItem);
    }

    /// <summary>
    /// Completes a drag. The hero of the dragged item is offered to Formation3DManager; success
    /// advances the guide, and failure restores the guide's press hints.
    /// </summary>
    public void ChildDrop(DisplayNode target, Point2D mousePos)
    {
        try
        {
            int index = mCurrDragIndex;
            // Drag state is cleared first, so a new drag can start even if the code below throws.
            mDragging = false;
            mCurrDragIndex = -1;


            // index refers to the items as built at drag start; a rebuild during the drag would
            // change what it points to.
            HeroDragItemUI item = mHeroNodes[index];
            if (item == null)
            {
                Debuger.LogError("The itemUI is null. the target is " + target);
                return;
            }
            HeroData hero = item.Hero;
            try
            {
                bool success = Formation3DManager.Instance.ArrageHero(hero);
                if (success)
                {
                    if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_TEAM"))
                    {
                        
                        // After removing the overlays, the first guide step still pending is
                        // completed, checked in the order choose-team, hero-up, hero-up-support.
                        DisposeGuide();
                        if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_TEAM"))
                        {
                            LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_CHOOSE_TEAM"));
                            LuaSupport.CallLuaModuleMethod("GuideUtil", "buzhen_back", this.mUIParent.root, this.mUIParent.root);
                        }
                        else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP"))
                        {
                            LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_HERO_UP"));
                        }
                        else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT"))
                        {
                            LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_HERO_UP_SUPPORT"));
                        }
                        
                    }
                }
                else
                {
                    
                    this.showSrcGuide();
                }

                
            }catch(System.Exception e)
            {
                UnityEngine.Debug.Log(e);
                this.showSrcGuide();
            }
            // MFMoving is reset after the inner try, so an exception from ArrageHero still clears
            // it.
            Formation3DManager.Instance.MFMoving = false;

        }
        catch (System.Exception e)
        {
            Debuger.LogError(e);
        }
    }

    public DisplayNode GetStage()
    {
        return mRoot;
    }

    /// <summary>
    /// The only drop target offered to the drop manager is the cav_buzhen canvas.
    /// </summary>
    public List<DisplayNode> GetGridList()
    {
        UECanvas cav_grid = mRoot.GetUI("cav_buzhen") as UECanvas;
        List<DisplayNode> grids = new List<DisplayNode>();
        grids.Add(cav_grid);
        return grids;
    }

    public Rectangle2D GetBounds()
	{
		return new Rectangle2D(mRoot.Width, mRoot.Height);
	}

    #endregion

    #region 潜武布阵引导
    /// <summary>
    /// Starts one of two guides. The first branch runs when (see-hero is pending and equipment
    /// exists) or equip-strength is pending, since &amp;&amp; binds tighter than ||. The
    /// choose-team branch builds the press and drag overlays at fixed screen positions.
    /// </summary>
    public void InitGuide()
    {

        if (GuideUtil.need_guide("GUIDE_INDEX_SEE_HERO") && GuideUtil.HasEquip(null) || GuideUtil.need_guide("GUIDE_INDEX_EQUIP_STRENGTH"))
        {
            GuideHeroPosConfig config = GuideHeroPosConfig.QueryConfigs();

            // Points at the configured hero; if it has no position, any hero in the team is used
            // instead.
            Point2D point = Formation3DManager.Instance.GetHeroMFUIPos(GameDataManager.Instance.roleData.GetHeroByTemplateId(config.HeroID2));
            if (point == null)
            {
                point = Formation3DManager.Instance.GetOneHeroInTeam();
            }
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_see_hero", point.x, point.y, this.mUIParent.root, this.mUIParent.root);
        }
        else if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_TEAM"))
        {
            // Overlays are built only when there is a hero to drag; with an empty list, none of
            // them exist.
            if (mHeroList.Count > 0)
            {
                gRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/yindao/ui_yindao_changan.gui.xml") as UERoot;

                img_tuozhuai = gRoot.GetUI("img_tx") as UEImageBox;
                img_tuozhuai.X = 759;
                img_tuozhuai.Y = 475;
                mUIParent.root.AddChild(img_tuozhuai);
                img_tuozhuai.Visible = false;

                cRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/yindao/ui_yindao_hua.gui.xml") as UERoot;
                cav_hua = cRoot.GetUI("cav_hua") as UECanvas;

                UEImageBox img_hua = cav_hua.GetUI("img_you") as UEImageBox;
                
                img_hua.Visible = true;
                UETextBox tbx_hua = cav_hua.GetUI("tbx_hua") as UETextBox;
                tbx_hua.Text = LangManager.GetMsg(LangMsgType.newhand, "state_583");
                cav_hua.X = 340;
                cav_hua.Y = 378;
                mUIParent.root.AddChild(cav_hua);

                img_quan = new UEImageBox();

                int index = 0;
                string res = "xSanguo/effect/ui_yindao_quan/output/ui_yindao_quan.xml";
                // The atlas is registered by its relative path, but its resource is looked up by
                // the same path prefixed with the editor root.
                AbstractLoader atlasLoader = XSanguoUIEditor.Instance.AddAtlas(res);

                res = XSanguoUIEditor.Instance.GetRoot() + "/" + res;
                CPJResource sampleResource = atlasLoader.GetAtlasResource(res);

                CSpriteMeta tinySprite = sampleResource.GetSpriteMeta("ui_yindao_quan");
                img_quan.Layout.InitFromSprite(CommonUI.Layout.UILayoutStyle.Style.SPRITE, tinySprite, index);
                img_quan.X = 885;
                img_quan.Y = 500;
                img_quan.PlayAnimate(0, -1, (UIImageBox sender) => { });
                mUIParent.root.AddChild(img_quan);

                img_changan = new UEImageBox();

                index = 0;
                res = "xSanguo/effect/ui_yindao_changan/output/ui_yindao_changan.xml";
                atlasLoader = XSanguoUIEditor.Instance.AddAtlas(res);

                res = XSanguoUIEditor.Instance.GetRoot() + "/" + res;
                sampleResource = atlasLoader.GetAtlasResource(res);

                tinySprite = sampleResource.GetSpriteMeta("ui_yindao_changan");
                img_changan.Layout.InitFromSprite(CommonUI.Layout.UILayoutStyle.Style.SPRITE, tinySprite, index);
                img_changan.X = 925;
                img_changan.Y = 530;
                img_changan.PlayAnimate(0, -1, (UIImageBox sender) => { });
                mUIParent.root.AddChild(img_changan);

                // The destination circle exists only if the lower position has a valid screen
                // point, so every later use checks it for null.
                Point2D point = Formation3DManager.Instance.GetValidMFUIPos(Constants.HeroPositionType.C_DOWN);
                if (point != null)
                {
                    img_quan_dest = new UEImageBox();

                    index = 0;
                    res = "xSanguo/effect/ui_yindao_quan/output/ui_yindao_quan.xml";
                    atlasLoader = XSanguoUIEditor.Instance.AddAtlas(res);

                    res = XSanguoUIEditor.Instance.GetRoot() + "/" + res;
                    sampleResource = atlasLoader.GetAtlasResource(res);

                    tinySprite = sampleResource.GetSpriteMeta("ui_yindao_quan");
                    img_quan_dest.Layout.InitFromSprite(CommonUI.Layout.UILayoutStyle.Style.SPRITE, tinySprite, index);
                    img_quan_dest.X = point.x;
                    img_quan_dest.Y = point.y + 2;
                    img_quan_dest.PlayAnimate(0, -1, (UIImageBox sender) => { });
                    mUIParent.root.AddChild(img_quan_dest);
                    img_quan_dest.Visible = false;
                }
            }
        }
    }

    /// <summary>
    /// Restores the press-state hints after a failed drop: it hides the drag image and destination
    /// circle and shows the hint text, circle and press animation.
    /// </summary>
    private void showSrcGuide()
    {
        if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_TEAM"))
        {
            img_tuozhuai.Visible = false;
            if (img_quan_dest != null)
                img_quan_dest.Visible = false;
            cav_hua.Visible = true;
            img_changan.Visible = true;
            img_quan.Visible = true;
        }
    }

    /// <summary>
    /// Removes each overlay and nulls its reference, so a later call, such as from Close after a
    /// completed drop, does nothing.
    /// </summary>
    private void DisposeGuide()
    {
        if (cav_hua != null)
        {
            cav_hua.RemoveFromParent(true);
            cav_hua = null;
        }
        if (img_quan != null)
        {
            img_quan.RemoveFromParent(true);
            img_quan = null;
        }
        if (img_changan != null)
        {
            img_changan.RemoveFromParent(true);
            img_changan = null;

        }
        if (img_tuozhuai != null)
        {
            img_tuozhuai.RemoveFromParent(true);
            img_tuozhuai = null;

        }
        if (img_quan_dest != null)
        {
            img_quan_dest.RemoveFromParent(true);
            img_quan_dest = null;

        }
        if (gRoot != null)
        {
            gRoot.RemoveAllChildren(true);
            gRoot.Dispose();
            gRoot = null;

        }
        if (cRoot != null)
        {
            cRoot.RemoveAllChildren(true);
            cRoot.Dispose();
            cRoot = null;

        }
    }
    #endregion
}
