/*
 * Lists the player's heroes in a three-column scroll grid so an item (props) can be used on one,
 * with tabs that filter by country. Each grid cell is built by a Lua module. On first show, the
 * LoadHeros coroutine sorts the shared hero list and builds one cell node and its Lua functions
 * per hero, in list order. Changing tabs runs FilterHeros, which collects the indices of the
 * heroes to show, and then resizes the grid. The grid asks OnChildEnterBounds for cells as they
 * scroll into view. While the form is open, hero view changes from roleData are passed on to the
 * matching cell.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using CommonUI.Editor.UI;
using CommonUI.Node;

using SLua;
using UnityEngine;

class PropsUseDanyaoUI : MFUIFormBase
{
    private UEToggleButton[] tbn_horizontal;
    private UEToggleButton tbn_currentH;
    private UEScrollPan scl_wujiang;

    /// <summary>
    /// Same list object as roleData.heroList, sorted in place by LoadHeros; heroNodes and luaFuncs
    /// are filled in the same order, so one index addresses all three.
    /// </summary>
    private List<HeroData> heroList;
    private List<DisplayNode> heroNodes;
    /// <summary>
    /// Per hero: the module table, new, Show, SetData, RefreshHeroExp and the cell instance;
    /// heroChange calls entry 4 with entry 5 as self.
    /// </summary>
    private List<object[]> luaFuncs;

    private DisplayNode previousSelectedNode = null;

    /// <summary>
    /// Indices into heroList, and so into heroNodes, for the heroes the current tab shows, in grid
    /// order.
    /// </summary>
    private List<int> heroIndexDisplay;

    /// <summary>
    /// Paired busy/stop flags for the coroutines. A new run raises its stop flag so a running one
    /// breaks out, waits for the busy flag to clear, then resets stop and marks itself busy.
    /// </summary>
    private bool refreshing = false;
    private bool loading = false;
    private bool stopLoad = false;
    private bool stopRefresh = false;

    /// <summary>
    /// Heroes whose config ID equals this value are left out of the grid.
    /// </summary>
    private int selectedHeroID = 0;

    public byte state = 0;

    private PropsItemData props;

    public PropsUseDanyaoUI(PropsItemData props)
    {
        this.props = props;
    }

    public override void Init()
    {
        LoadFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_chijingyan001.gui.xml", false);
    }

    //界面生成之后，绑定事件
    protected override void OnInit()
    {
        //关闭按钮
        UETextButton btn_close = root.GetUI("btn_guanbi") as UETextButton;
        UETextButton btn_goback = root.GetUI("btn_fanhui") as UETextButton;

        //toggle buttons
        tbn_horizontal = new UEToggleButton[5];
        tbn_horizontal[0] = root.GetUI("tbn_quanbuheng") as UEToggleButton;
        tbn_horizontal[1] = root.GetUI("tbn_weiguo") as UEToggleButton;
        tbn_horizontal[2] = root.GetUI("tbn_shuguo") as UEToggleButton;
        tbn_horizontal[3] = root.GetUI("tbn_wuguo") as UEToggleButton;
        tbn_horizontal[4] = root.GetUI("tbn_qunying") as UEToggleButton;

        //scrollpan
        scl_wujiang = root.GetUI("scl_wujiang") as UEScrollPan;
        // When a cell scrolls out, its node is removed from the grid while heroNodes still refers
        // to it, so OnChildEnterBounds can hand it back later.
        scl_wujiang.OnChildEnterBounds += OnChildEnterBounds;
        scl_wujiang.OnChildExitBounds += delegate(int gx, int gy, DisplayNode obj)
        {
            obj.RemoveFromParent(true);
        };


        btn_close.OnTouchClick = delegate(DisplayNode s)
        {
            //关闭
            Close();
            ScreenViewMgr.Instance.NavBack();
        };
        btn_goback.OnTouchClick = delegate(DisplayNode s)
        {
            Close();
        };

        foreach (UEToggleButton btn in tbn_horizontal)
        {
            // Every country tab goes through SetCurrentTab, which refreshes only when the tab
            // actually changes.
            btn.OnTouchBegin = OnTabButtonHClick;
        }
    }

    private DisplayNode OnChildEnterBounds(int gx, int gy)
    {
        // Maps a grid position to a display slot in three columns. For example, gx=2 and gy=1 give
        // slot 5, the sixth shown hero; a position past the filtered list returns null.
        int index = gy * 3 + gx;
        if (heroIndexDisplay.Count <= index)
        {
            return null;
        }

        // The slot holds a heroList index, which is also that hero's cell index in heroNodes; the
        // count check covers a cell that has not been built.
        int time = heroIndexDisplay[index];
        if (heroNodes.Count > time)
        {
            return heroNodes[time];
        }
        return null;
    }

    private void heroChange(com.GardeVan.Protocol.HeroView view)
    {
        int index = 0;
        foreach (HeroData heroData in heroList)
        {
            // Heroes without a heroView are skipped, and only the first id match is updated.
            if (heroData.heroView != null && heroData.heroView.id.Equals(view.id))
            {
                // Stores the new view, then calls that cell's RefreshHeroExp with its instance and
                // the view; luaFuncs shares heroList's index.
                heroData.heroView = view;
                ((LuaFunction)luaFuncs[index][4]).call(luaFuncs[index][5], view);
                break;
            }
            index++;
        }
    }

    protected override void OnShow()
    {
        // Subscribed on each show and removed in OnClose, so heroChange runs only while the form
        // is open.
        GameDataManager.Instance.roleData.OnCurrentHeroChange += heroChange;
        // heroList is set only by LoadHeros, so the grid, the load and the default tab are set up
        // once; later shows keep the existing cells.
        if (heroList == null)
        {
            // Starts with zero rows; RefreshScrolPan initializes the grid again with the real row
            // count once the list is filtered.
            scl_wujiang.Initialize(scl_wujiang.Width / 3, 184, 0, 3);
            UnitySingleton.Instance.StartCoroutine(LoadHeros());

            for (int i = 1; i < tbn_horizontal.Length; ++i)
                tbn_horizontal[i].IsSelect = false;

            // forceRefresh makes the first build run even when tab 0 is already current.
            SetCurrentTab(tbn_horizontal[0], true);

            int curIndex = 0;

            if (GuideUtil.need_guide("GUIDE_INDEX_ITEM_USE"))
            {
                // curIndex 0 gives the offset (0, 0), the first cell; in this offset each column
                // is 304 wide and each row 187 tall.
                LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_bag_item_use", curIndex % 3 * 304, curIndex / 3 * 187, this.root, this.root, "GUIDE_INDEX_ITEM_USE");
            }
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        GameDataManager.Instance.roleData.OnCurrentHeroChange -= heroChange;
    }

    protected override void OnDispose()
    {
        base.OnDispose();
        // Raising the stop flags makes a running load or filter loop break out at its next check.
        stopLoad = true;
        stopRefresh = true;
        foreach (DisplayNode node in heroNodes)
        {
            node.Dispose();
        }
    }

    void OnTabButtonHClick(DisplayNode s)
    {
        UEToggleButton tb = s as UEToggleButton;
        // Keeps a tapped tab selected even if the toggle would clear it, so the tabs behave as a
        // single-choice group.
        if (!tb.IsSelect)
            tb.IsSelect = true;
        SetCurrentTab(tb);
    }

    void OnTabButtonVClick(DisplayNode s)
    {
        UEToggleButton tb = s as UEToggleButton;
        if (!tb.IsSelect)
            tb.IsSelect = true;
        SetCurrentTab(tbn_currentH);
    }

    void SetCurrentTab(UEToggleButton th, bool forceRefresh = false)
    {
        // A refresh runs when forced or when a different tab is picked; tapping the current tab
        // again does nothing.
        bool refreshNow = forceRefresh;
        if (tbn_currentH != th)
        {
            // Deselects the previous tab first, so only one tab stays selected.
            if (tbn_currentH != null)
                tbn_currentH.IsSelect = false;

            tbn_currentH = th;
            th.IsSelect = true;

            refreshNow = true;
        }

        if (refreshNow)
        {
            UnitySingleton.Instance.StartCoroutine(RefreshScrolPan());
        }
    }

    IEnumerator LoadHeros()
    {
        while (stopLoad) yield return null;
        // Having waited out any pending stop request, this run asks a running load to stop, waits
        // for it to end, then takes over the loader.
        stopLoad = true;
        while (loading) yield return null;
        stopLoad = false;
        loading = true;
        //查询已经拥有的武将
        IEnumerable<HeroConfig> heros = GameConfigManager.Instance.heroConfig.QueryHeros();
        heroList = GameDataManager.Instance.roleData.heroList;
        heroNodes = new List<DisplayNode>();
        luaFuncs = new List<object[]>();

        if (!stopLoad)
        {
            // Sorts roleData.heroList itself with HeroComparer before any cells are made, so the
            // cells follow the sorted order.
            heroList.Sort(new HeroComparer());
        }

        foreach (HeroData hd in heroList)
        {
            if (stopLoad)
                break;
            // The Lua module is fetched once per hero. Each new() call makes a separate cell
            // instance, which Show turns into the cell's DisplayNode and SetData fills with the
            // hero.
            LuaTable tbl = XSanguoLuaEngine.Lua.doString("return require('script.State.StateEquip.PropsUseDanyaoUI')") as LuaTable;
            LuaFunction newFunc = tbl["new"] as LuaFunction;
            LuaFunction showFunc = tbl["Show"] as LuaFunction;
            LuaFunction setDataFunc = tbl["SetData"] as LuaFunction;
            LuaFunction refreshExpFunc = tbl["RefreshHeroExp"] as LuaFunction;

            object self = newFunc.call();
            //Show函数
            DisplayNode cellRoot = showFunc.call(self, hd, this.props) as DisplayNode;
            setDataFunc.call(self, hd);

            heroNodes.Add(cellRoot);
            luaFuncs.Add(new object[] { tbl, newFunc, showFunc, setDataFunc, refreshExpFunc, self });
        }
        loading = false;
    }

    IEnumerator RefreshScrolPan()
    {
        FilterHeros();

        // Rounds up to whole rows of three: 7 shown heroes give (7 + 2) / 3 = 3 rows.
        int row = (heroIndexDisplay.Count + 2) / 3;
        scl_wujiang.StopScroll();
        // Scrolling is stopped and the grid cleared before it is resized to the filtered row
        // count.
        scl_wujiang.ClearGrid(false);
        scl_wujiang.Initialize(scl_wujiang.Width / 3, 184, row, 3);

        while (stopRefresh) yield return null;
        stopRefresh = true;
        while (refreshing) yield return null;
        stopRefresh = false;
        refreshing = true;//开始刷新

        refreshing = false;
    }

    void FilterHeros()
    {
        // Stays null for the first tab, so no country filter applies there.
        string countryMaping = null;
        // Every bit is set, so the profession check passes for any ProfType from 0 to 31.
        uint profTypeMaping = uint.MaxValue;

        if (tbn_currentH == tbn_horizontal[1])
        {
            countryMaping = LangManager.GetMsg(LangMsgType.UILabel, "state_584"); //魏国
        }
        else if (tbn_currentH == tbn_horizontal[2])
        {
            countryMaping = LangManager.GetMsg(LangMsgType.UILabel, "state_575"); //蜀国
        }
        else if (tbn_currentH == tbn_horizontal[3])
        {
            countryMaping = LangManager.GetMsg(LangMsgType.UILabel, "state_576"); //吴国
        }
        else if (tbn_currentH == tbn_horizontal[4])
        {
            countryMaping = LangManager.GetMsg(LangMsgType.UILabel, "state_577"); //群雄
        }

        heroIndexDisplay = new List<int>();
        for (int i = 0; i < heroList.Count; ++i)
        {
            // A raised stop flag ends the pass early, leaving heroIndexDisplay with only the
            // heroes checked so far.
            if (stopRefresh)
                break;

            HeroData hroData = heroList[i];

            //选中武将跳过
            if (hroData.heroConfig.ID == selectedHeroID)
                continue;

            //过滤
            if (countryMaping != null)
            {
                // Skips a hero whose country differs from the tab's, except that heroes with no
                // country are kept under the state_577 tab.
                if (
                    countryMaping != hroData.heroConfig.Country
                    &&
                    (hroData.heroConfig.Country != null || countryMaping != LangManager.GetMsg(LangMsgType.UILabel, "state_577"))
                    )
                    continue;
            }

            //过滤兵种
            if ((profTypeMaping & (1L << (int)hroData.heroConfig.ProfType)) == 0)
                continue;

            // Stores the heroList index rather than the hero, so OnChildEnterBounds can look up
            // the matching cell.
            heroIndexDisplay.Add(i);
        }
    }

    /// <summary>
    /// Owned heroes come before unowned ones, except that an unowned hero with enough souls comes
    /// first. Owned heroes are then ordered by state, then higher star, colour and level. Unowned
    /// heroes with enough souls lead the other unowned ones, then go by soul count. Ties fall to the higher config ID.
    /// </summary>
    class HeroComparer : IComparer<HeroData>
    {
        int IComparer<HeroData>.Compare(HeroData x, HeroData y)
        {
            // Counts as enough soul only when soul, its itemView and isEnoughSoul are all present;
            // a hero counts as owned when heroView is set.
            if (x.heroView == null && x.soul != null && x.soul.itemView != null && x.isEnoughSoul && y.heroView != null)
            {
                return -1;
            }
            if (x.heroView != null && y.heroView == null && y.soul != null && y.soul.itemView != null && y.isEnoughSoul)
            {
                return 1;
            }
            if (x.heroView != null && y.heroView == null && y.soul != null && y.soul.itemView != null && !y.isEnoughSoul)
            {
                return -1;
            }
            if (x.heroView == null && x.soul != null && x.soul.itemView != null && !x.isEnoughSoul && y.heroView != null)
            {
                return 1;
            }
            if (x.heroView != null && y.heroView == null)
            {
                if (y.soul == null || y.soul.itemView == null || !y.isEnoughSoul)
                {
                    return -1;
                }
            }
            if (x.heroView == null)
            {
                if (x.soul == null || x.soul.itemView == null || !x.isEnoughSoul)
                {
                    if (y.heroView != null)
                        return 1;
                }
            }
            // For two owned heroes, the lower state value comes first; star, colour and level then
            // sort high to low. For example, stars 5 and 3 give 3 - 5 = -2, so the 5-star hero
            // leads.
            if (x.heroView != null && y.heroView != null)
            {
                //出战
                if (x.heroView.state != y.heroView.state)
                    return x.heroView.state - y.heroView.state;

                //星级
                if (x.heroView.star != y.heroView.star)
                    return y.heroView.star - x.heroView.star;

                if (x.Color != y.Color)
                    return y.Color - x.Color;

                //等级
                if (x.heroView.level != y.heroView.level)
                    return y.heroView.level - x.heroView.level;
            }
            // For two unowned heroes, after the enough-soul test a hero with a soul entry leads
            // one without, then the larger itemView.num comes first.
            if ((x.heroView == null && y.heroView == null))
            {
                bool xEnough = x.soul != null && x.soul.itemView != null && x.isEnoughSoul;
                bool yEnough = y.soul != null && y.soul.itemView != null && y.isEnoughSoul;
                if (xEnough != yEnough)
                    return xEnough ? -1 : 1;
                if (x.soul != null && y.soul == null)
                    return -1;
                else if (x.soul == null && y.soul != null)
                    return 1;
                else if (x.soul != null && y.soul != null && x.soul.itemView != null && y.soul.itemView != null)
                    return y.soul.itemView.num - x.soul.itemView.num;
            }
            // Fallback for any tie left above: y.ID - x.ID puts the higher config ID first. For
            // example, IDs 10 and 12 give 2, so 12 sorts before 10.
            return y.heroConfig.ID - x.heroConfig.ID;
        }
    }
}
