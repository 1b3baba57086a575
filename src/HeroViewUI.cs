/*
 * Builds and drives a hero roster form: a two-column grid of heroes, or a six-column catalogue of
 * every configured hero, chosen by two rows of tab toggles, where a tap leads to a selection
 * callback, a summon request, a shard acquisition popup or a hero detail form. LoadHeros merges
 * hero config with the player's owned heroes and shards into heroList, sorts it with HeroComparer
 * and has CreateHeroNode build cells. SetCurrentTab then calls FilterHeros, which maps grid slots
 * to list indices, and the scroll pane pulls cells on demand through OnChildEnterBounds. The
 * loading, stopLoad and sortingCount fields keep the coroutines that rebuild or reorder heroList
 * from overlapping. ShowSelect, ShowSelectWithJudge and ShowTab must set their fields before Show,
 * since OnShow reads them on the first display.
 */
using System.Collections;
using System.Collections.Generic;
using CommonUI;
using CommonUI.Action;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Layout;
using CommonUI.Node;
using CommonUI.UI;
using com.GardeVan.Protocol;
using System;
using UnityEngine;
using SLua;

public class HeroViewUI : MFUIFormBase
{
	/// <summary>
	/// Values of the public state field. STATE_HEROVIEW also serves as filter category 0 in
	/// CreateHeroNode and FilterHeros.
	/// </summary>
	public const byte STATE_HEROVIEW = 0;
	public const byte STATE_HEROINFO = 1;

	/// <summary>
	/// Forms opened from this one and registered through logUI; OnDispose clears and closes each of
	/// them.
	/// </summary>
	private List<MFUIFormBase> lst = new List<MFUIFormBase>();
	/// <summary>
	/// Set only by ShowTabInLua; the back button invokes it after closing or navigating back.
	/// </summary>
	private Action onBackCallback;

	#region Tabs

	private UEToggleButton tbn_shangzhen;
	private UEToggleButton tbn_suicong;
	private UEToggleButton tbn_huoban;
	private UEToggleButton tbn_weiyong;
	private UEToggleButton tbn_weide;
	private UEToggleButton tbn_wjlb;
	private UEToggleButton tbn_swhd;
	/// <summary>
	/// Holds three entries, or two when the guide constant is 0, in which case index 1 is the
	/// button looked up as tbn_jxlb; whichever button sits at index 1 drives the six-column
	/// catalogue branch in OnChildEnterBounds and SetCurrentTab.
	/// </summary>
	private UEToggleButton[] tbn_horizontal;
	private UEToggleButton[] tbn_vertical;

	/// <summary>
	/// The selected button of each tab group; SetCurrentTab compares against these to decide
	/// whether a refresh is needed.
	/// </summary>
	private UEToggleButton tbn_currentH;
	private UEToggleButton tbn_currentV;
	/// <summary>
	/// Set once by OnShow to tbn_horizontal[0]; both click handlers pass it back unchanged.
	/// </summary>
	private UEToggleButton tbn_currentHL;

	#endregion

	//武将
	private UEScrollPanEx scl_wujiang;
	private ScrollEdgeBar scrollEdge;
	/// <summary>
	/// Made visible only when the filtered grid is empty while tbn_huoban is the vertical tab.
	/// </summary>
	private UELabel lbl_tishi;

	//模具
	private HeroViewCell cell_owned;
	/// <summary>
	/// Templates cloned by CreateHeroCell: cell_miss for heroes with no heroView, cell_owned for
	/// owned ones; OnDispose disposes both.
	/// </summary>
	private HeroViewCellInactive cell_miss;
	/// <summary>
	/// The height of cell_owned sets the row height of the two-column grid.
	/// </summary>
	private Size2D cell_space;

	#region the data

	/// <summary>
	/// Null until the first OnShow starts LoadHeros; one entry per configured hero that passes
	/// LoadHeros' select-mode check, kept in HeroComparer order, and its indices also address
	/// heroScrollNode.
	/// </summary>
	private List<HeroDataNode> heroList;

	/// <summary>
	/// Filled lazily, once, from the star-up config.
	/// </summary>
	private List<StarUpConfig> starUpList;

	#endregion

	/// <summary>
	/// One holder node per heroList index; the scroll pane receives the holder and the hero's cell
	/// is re-parented into it, so a cell can be swapped or moved without the pane being given a new
	/// node.
	/// </summary>
	private DisplayNode[] heroScrollNode;

	/// <summary>
	/// Pairs a hero with its grid cell, which is null until built, and with its position in
	/// heroIndexDisplay, which is -1 when the current filter hides it.
	/// </summary>
	private class HeroDataNode
	{
		public HeroData data;
		public DisplayNode node;
		/// <summary>
		/// Set by FilterHeros on each pass: reset to -1, then set to the slot number if the hero is
		/// shown.
		/// </summary>
		public int index = -1;
	}

	/// <summary>
	/// The last owned cell the player tapped.
	/// </summary>
	private HeroViewCell cuurentHeroNode;

	/// <summary>
	/// The cell whose highlight stays on; the touch-out and touch-end handlers compare each cell
	/// against it to decide whether to keep the highlight.
	/// </summary>
	private DisplayNode previousSelectedNode;

	/// <summary>
	/// Grid slot number to list index. On the roster tabs it indexes heroList, on the catalogue tab
	/// atalasHeroList. heroIndexMap maps a hero config ID to its heroList index and is used to
	/// place guide prompts.
	/// </summary>
	private List<int> heroIndexDisplay;
	private Dictionary<int, int> heroIndexMap;

	#region the atalasData 
	/// <summary>
	/// Synthetic level-1 entries for every configured hero, rebuilt by RefreshAtalasScrolPan; the
	/// node array is indexed the same way and filled lazily by createAtalasHeroNode.
	/// </summary>
	private List<HeroData> atalasHeroList;
	private HeroDragItemUI[] atalasHeroNode;

	#endregion

	/// <summary>
	/// True from the moment LoadHeros starts building heroList until one frame after it finishes;
	/// UpadateRecallHero waits while it is set.
	/// </summary>
	private bool loading;
	/// <summary>
	/// Asks a running LoadHeros or CreateHeroNode loop to break and holds back a new LoadHeros
	/// until cleared; OnDispose sets it to end all loading.
	/// </summary>
	private bool stopLoad;
	/// <summary>
	/// Set by FilterHeros when any hero in heroList is unowned but has enough shards; drives the
	/// img_wytixing indicator.
	/// </summary>
	private bool recallRedDot;
	/// <summary>
	/// Above zero while UpadateRecallHero rewrites heroList; GoToHeroInfo, LoadHeros and the shard
	/// popup in OnHeroClick hold off while it is set.
	/// </summary>
	private int sortingCount;
	/// <summary>
	/// Set after a summon so the next initInfoHeroList refetches each owned hero from role data,
	/// then cleared.
	/// </summary>
	private bool needReloadData;

	/// <summary>
	/// Index into tbn_vertical used for the first display, so it must be 0 to 4.
	/// </summary>
	private byte tabIndex;
	/// <summary>
	/// STATE_HEROINFO while a detail form opened here is showing; OnHeroClick opens a detail form
	/// only in STATE_HEROVIEW.
	/// </summary>
	public byte state;
	/// <summary>
	/// Limits the attendant guide prompt in OnChildEnterBounds to one per form instance.
	/// </summary>
	public bool hero_equip_more_guided;

	/// <summary>
	/// The hero with this config ID is never listed by FilterHeros.
	/// </summary>
	private int selectedHeroID;

	public delegate void DelegateHeroSelect(HeroData hero);
	public delegate bool DelegateHeroFilter(HeroData hero);
	public delegate void DelegateHeroSelectWithJudge(HeroData hero);

	/// <summary>
	/// eventHeroSelect set means select mode: tapping an owned hero hands it to the callback and
	/// closes. eventHeroSelectWithJudge does the same but rejects heroes with attendants.
	/// filterDelegate returning true hides a hero.
	/// </summary>
	private DelegateHeroSelect eventHeroSelect;
	private DelegateHeroFilter filterDelegate;
	private DelegateHeroSelectWithJudge eventHeroSelectWithJudge;
	
	/// <summary>
	/// The catalogue node array is sized by the configured hero count, so RefreshAtalasScrolPan
	/// must produce one entry per hero from the same query or the lazy node lookup goes out of
	/// range.
	/// </summary>
	public HeroViewUI()
	{
		atalasHeroList = new List<HeroData> ();
		atalasHeroNode = new HeroDragItemUI[GameConfigManager.Instance.heroConfig.QueryHeros().Count];
	}

	/// <summary>
	/// Opens in select mode; OnShow then forces the first vertical tab to tbn_vertical[3] rather
	/// than tabIndex.
	/// </summary>
	public void ShowSelect(int heroID, DelegateHeroSelect callback, DelegateHeroFilter filter)
	{
		selectedHeroID = heroID;
		eventHeroSelect = callback;
		filterDelegate = filter;

		Show();
	}

	/// <summary>
	/// Like ShowSelect, but OnHeroClick refuses heroes that have attendants and also refuses
	/// unowned heroes.
	/// </summary>
	public void ShowSelectWithJudge(int heroID, DelegateHeroSelectWithJudge callback, DelegateHeroFilter filter = null)
	{
		selectedHeroID = heroID;
		eventHeroSelectWithJudge = callback;
		filterDelegate = filter;

		Show();
	}

	/// <summary>
	/// The closure captures the Lua function parameter, which hides the field of the same name, and
	/// tests it for null only when the back button fires.
	/// </summary>
	public void ShowTabInLua(byte typeHero, SLua.LuaFunction onBackCallback)
	{
		this.onBackCallback = delegate{
			if(onBackCallback != null)
				onBackCallback.vcall();
		};

		ShowTab(typeHero);
	}

	public void ShowTab(byte typeHero)
	{
		tabIndex = typeHero;

		Show();
	}

	/// <summary>
	/// Loads the layout and builds the two cell templates before OnInit looks up controls, and
	/// resets the shared detail tab to 1.
	/// </summary>
	public override void Init()
	{
        LoadFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_xuanze.gui.xml");

		cell_miss = new HeroViewCellInactive();
		cell_owned = new HeroViewCell();

        HeroInfoUI.mCurrTab = 1;
    }

    /// <summary>
    /// In the shard and relation flows the root starts hidden; the matching branches in OnShow or
    /// OnHeroClick set it visible again after pushing their popup.
    /// </summary>
    protected override void OnInit()
	{
		if (HeroSoulAcquire.uiFromHeroSoulAcquire && HeroSoulAcquire.herodata != null ||
			HeroSoulAcquire.uiFromRelationActive || HeroSoulAcquire.uiFromRelationListActive)
		{
			root.Visible = false;
		}
		lbl_tishi = root.GetUI("lbl_tishi") as UELabel;

		var btn_close = root.GetUI("btn_guanbi") as UETextButton;
		var btn_back = root.GetUI("btn_fanhui") as UETextButton;

		#region Tabs

		tbn_horizontal = new UEToggleButton[3];
		tbn_vertical = new UEToggleButton[5];

		tbn_horizontal[0] = root.GetUI("tbn_wjttd") as UEToggleButton;
		tbn_horizontal[1] = root.GetUI("tbn_wjtj") as UEToggleButton;
		tbn_horizontal[2] = root.GetUI("tbn_jxlb") as UEToggleButton;

        // With the guide constant at 0 the middle tab is dropped: the array shrinks to two, the
        // remaining button gets the wake-up list text, and tbn_wjtj is hidden.
        if (0 == GuideUtil.GetGuideConstantsInt("wakeup_herolist_open"))
        {
            tbn_horizontal = new UEToggleButton[2];
            tbn_horizontal[0] = root.GetUI("tbn_wjttd") as UEToggleButton;
            tbn_horizontal[1] = root.GetUI("tbn_jxlb") as UEToggleButton;

            ((UITextButton)tbn_horizontal[1]).SetButtonText(LangManager.GetMsg(LangMsgType.UIMsg, "hero_wakeup_list_btnstring"));
            root.GetUI("tbn_wjtj").Visible = false;
        }

		tbn_vertical[0] = tbn_shangzhen = root.GetUI("tbn_shangzhen") as UEToggleButton;
		tbn_vertical[1] = tbn_suicong = root.GetUI("tbn_suicong") as UEToggleButton;
		tbn_vertical[2] = tbn_huoban = root.GetUI("tbn_huoban") as UEToggleButton;
		tbn_vertical[3] = tbn_weiyong = root.GetUI("tbn_weiyong") as UEToggleButton;
		tbn_vertical[4] = tbn_weide = root.GetUI("tbn_weide") as UEToggleButton;

		#endregion

		#region ScollPan

		scl_wujiang = root.GetUICustom<UEScrollPanEx>("scl_wujiang");
		// The pane calls this with a column gx and row gy whenever a grid cell scrolls into view
		// and expects the node to show there, or null.
		scl_wujiang.OnChildEnterBounds += OnChildEnterBounds;

		scrollEdge = new ScrollEdgeBar();
		scrollEdge.Initialize(scl_wujiang, "img_zhezhao1", "img_zhezhao2");

		// The node handed in is the holder or catalogue node, so a holder is detached here but
		// kept in heroScrollNode for reuse when the slot scrolls back in.
		scl_wujiang.OnChildExitBounds += delegate (int gx, int gy, DisplayNode obj)
		{
			obj.RemoveFromParent(true);
		};

		#endregion

		// Leaves to the main menu unless in select mode, then clears the catalogue, shard-acquire
		// and attendant entry flags so the next opening starts plain.
		btn_close.OnTouchClick = delegate
		{
			Close();

            if(null == eventHeroSelect)
                ScreenViewMgr.Instance.NavTo("StateMainMenu");

            GameDataManager.Instance.roleData.isAtlas = false;
            HeroSoulAcquire.uiFromHeroSoulAcquire = false;
            GameDataManager.Instance.roleData.extendData["intoAttendant"] = false;
		};
		// Closes in place when this form is not the screen's own state or is in either select
		// mode; otherwise steps the navigation back. The Lua callback and the flag resets run
		// either way.
		btn_back.OnTouchClick = delegate
		{
			if (ScreenViewMgr.Instance.currentState != "StateHeroView" || eventHeroSelect != null || eventHeroSelectWithJudge != null)
			{
				Close();
			}
			else
			{
				ScreenViewMgr.Instance.NavBack();
			}
            if (onBackCallback != null)
            {
                onBackCallback();
            }
            GameDataManager.Instance.roleData.isAtlas = false;
            HeroSoulAcquire.uiFromHeroSoulAcquire = false; 
            GameDataManager.Instance.roleData.extendData["intoAttendant"] = false;
        };

		foreach (var v in tbn_horizontal)
		{
			// Tabs switch on touch begin rather than on click.
			v.OnTouchBegin += OnTabButtonHClick;
		}

		foreach (var v in tbn_vertical)
		{
			v.OnTouchBegin += OnTabButtonVClick;
		}
	}

	/// <summary>
	/// Passed to HeroInfoUI as its close callback.
	/// </summary>
	private void CloseView()
	{
		if (ScreenViewMgr.Instance.currentState != "StateHeroView")
		{
			Close();
		}
		else
		{
			ScreenViewMgr.Instance.NavBack();
		}
	}

	/// <summary>
	/// Chooses the layout by the current horizontal tab. The roster grids map slot to idx = gy * 2
	/// + gx, so column 1 of row 3 is slot 7; the catalogue uses gy * 6 + gx. A slot past
	/// heroIndexDisplay yields null. If CreateHeroNode has not yet built the cell, the empty holder
	/// is returned and gets its cell later.
	/// </summary>
	private DisplayNode OnChildEnterBounds(int gx, int gy)
	{
		if (tbn_currentH == tbn_horizontal[0])
		{
			var idx = gy * 2 + gx;
			if (heroIndexDisplay.Count <= idx)
				return null;
			var hidx = heroIndexDisplay[idx];
			if (heroScrollNode[hidx] == null)
				heroScrollNode[hidx] = new DisplayNode(string.Empty);
			// 计算当前的武将是否已经加载完成
			if(heroList [hidx].node != null)
			{
				// A holder may still hold the cell of the hero that had this index before the list
				// was built again (after a reload).
				heroScrollNode[hidx].RemoveAllChildren();
				heroScrollNode[hidx].AddChild(heroList[hidx].node);
			}

			// The guide receives pixel offsets gx * 434 and gy * 230, so the cell at column 1, row
			// 2 is reported at (434, 460). The recruit prompt targets the configured guide hero
			// when it is unowned with enough shards.
			if(GuideUtil.need_guide("GUIDE_INDEX_HERO_RECRUIT") 
				&& GuideUtil.GetGuideConstantsInt("recruit_heroId") == heroList[hidx].data.heroConfig.ID
				&& heroList[hidx].data.soul != null && heroList[hidx].data.isEnoughSoul && heroList[hidx].data.heroView == null)
				LuaSupport.CallLuaModuleMethod("GuideUtil", "hero_prepare_recruit", gx * 434, gy * 230, root, root);
            else if (GuideUtil.need_guide("GUIDE_INDEX_ATTENDANT") 
                && UETutoialSystem.GetInstance().GuidingIndex == UETutoialSystem.GuidingIndexType.ATTENDANT &&
                GameDataManager.Instance.roleData.heroList.Count > 8
                && heroList[hidx].data.heroView != null && heroList[hidx].data.heroView.state != HeroState.InTheFormation && heroList[hidx].data.heroView.state != HeroState.InTheSupport && heroList[hidx].data.heroView.state != HeroState.Attendant
                && !hero_equip_more_guided)
            {
                
                // Fires only while the attendant guide is active, the player owns more than 8
                // heroes, and the hero is owned but not in formation, support or attendant state;
                // the flag set next stops it firing for later cells.
                LuaSupport.CallLuaModuleMethod("GuideUtil", "hero_prepare_recruit", 0, 0, root, root, "GUIDE_INDEX_ATTENDANT");
                hero_equip_more_guided = true;
            }
			return heroScrollNode[hidx];
		}
		else if (tbn_currentH == tbn_horizontal[1])
		{
			var idx = gy * 6 + gx;
			if (heroIndexDisplay.Count <= idx)
				return null;
			var hidx = heroIndexDisplay[idx];
			// A slot can point past atalasHeroList if the list shrank, which falls through to the
			// final return null.
			if (hidx < atalasHeroList.Count)
			{
				if (this.atalasHeroNode [hidx] == null) {
						createAtalasHeroNode (hidx);
				}
				return this.atalasHeroNode [hidx];
			}
		}
		else
		{
			var idx = gy * 2 + gx;
			if (heroIndexDisplay.Count <= idx)
				return null;
			var hidx = heroIndexDisplay[idx];
			if (heroScrollNode[hidx] == null)
				heroScrollNode[hidx] = new DisplayNode(string.Empty);
			// 计算当前的武将是否已经加载完成
			if(heroList[hidx].node != null)
			{
				heroScrollNode[hidx].RemoveAllChildren();
				heroScrollNode[hidx].AddChild(heroList[hidx].node);
			}
			return heroScrollNode[hidx];
		}
		return null;
	}

	/// <summary>
	/// Builds one catalogue tile on first need. Tapping it opens the detail form in catalogue mode,
	/// and heroes the player does not own get the cav_zhezhao overlay.
	/// </summary>
	private void createAtalasHeroNode(int index){
		HeroDragItemUI dataItem = new HeroDragItemUI();
		dataItem.Hero = this.atalasHeroList[index];
		dataItem.ClickableNode.OnTouchClick = delegate(DisplayNode dn )
		{
			GoToHeroInfo(this.atalasHeroList[index], true);
		};
		if(GameDataManager.Instance.roleData.GetHeroByTemplateId(atalasHeroList[index].heroConfig.ID) == null)
		{
			dataItem.cav_zhezhao.Visible = true;
			dataItem.cav_zhezhao.Layout.Style = UILayoutStyle.Style.COLOR;
			dataItem.cav_zhezhao.Layout.Color = 0x00000080;
		}

		dataItem.cav_wujiang.X = 8;
		
		this.atalasHeroNode[index] = dataItem;
	}
		
	/// <summary>
	/// Turns off the highlight on either cell type, testing for the inactive cell type first; null
	/// does nothing.
	/// </summary>
	private void clearPreviousSelected(DisplayNode s)
	{
		if (s != null)
		{
			var heroCell = s as HeroViewCellInactive;
			if (heroCell != null)
			{
				heroCell.img_xuanzhong.Visible = false;
			}
			else
			{
				var cell = s as HeroViewCell;
				if (cell != null)
				{
					cell.img_xuanzhong.Visible = false;
				}
			}
		}
	}

    /// <summary>
    /// Heroes without a heroView get a clone of the inactive template, owned heroes a clone of the
    /// owned one. Touch begin lights the highlight, and touch out or touch end keep it only on the
    /// cell recorded as selected.
    /// </summary>
    private DisplayNode CreateHeroCell(HeroData data)
	{
		if (data.heroView == null)
		{
			var cell = cell_miss.Clone() as HeroViewCellInactive;
			cell.SetData(data);
			cell.cav_wujiang001.OnTouchBegin += delegate
			{
				cell.img_xuanzhong.Visible = true;
			};
			cell.cav_wujiang001.OnTouchOut += delegate
			{
				cell.img_xuanzhong.Visible = (previousSelectedNode == cell);
			};
			cell.cav_wujiang001.OnTouchEnd += delegate
			{
				cell.img_xuanzhong.Visible = (previousSelectedNode == cell);
			};
			// Unowned cells run OnHeroClick at once, while owned cells below defer it by one frame
			// through HeroClick.
			cell.cav_wujiang001.OnTouchClick += delegate
			{
				clearPreviousSelected(previousSelectedNode);
				previousSelectedNode = cell;
				cell.img_xuanzhong.Visible = true;

				OnHeroClick(data);
			};
			return cell;

		}
		else
		{
			var cell = cell_owned.Clone() as HeroViewCell;
			cell.SetData(data);
			// The owned cell assigns OnTouchBegin and OnTouchClick with = instead of +=, replacing
			// any handler already held by those members.
			cell.cav_wujiang001.OnTouchBegin = delegate
			{
				cell.img_xuanzhong.Visible = true;
			};
			cell.cav_wujiang001.OnTouchOut += delegate
			{
				cell.img_xuanzhong.Visible = (previousSelectedNode == cell);
			};
			cell.cav_wujiang001.OnTouchEnd += delegate
			{
				cell.img_xuanzhong.Visible = (previousSelectedNode == cell);
			};
			cell.cav_wujiang001.OnTouchClick = delegate
			{
				clearPreviousSelected(previousSelectedNode);
                cell.img_xuanzhong.Visible = true;
				previousSelectedNode = cell;

				cuurentHeroNode = cell;
				UnitySingleton.Instance.StartCoroutine(HeroClick(data));
			};
			return cell;
		}
	}

    /// <summary>
    /// True only when some attendant slot holds a non-empty attendantId; a null hero, view or
    /// attendant array gives false.
    /// </summary>
    public bool isHasAttendant(HeroData hero)
    {
        if(null != hero && hero.heroView!=null && hero.heroView.attendants != null)
        {
            for(int i = 0; i < hero.heroView.attendants.Length; i ++)
            {
                if (hero.heroView.attendants[i] != null && !string.IsNullOrEmpty(hero.heroView.attendants[i].attendantId))
                    return true;
            }

            return false;
        }
        else
        {
            return false;
        }
    }

	/// <summary>
	/// Scans every star-up entry and keeps the Spend of the last one matching both the hero's
	/// configured star and QColor; with no match it returns 0, which OnHeroClick treats as a free
	/// summon with no confirmation.
	/// </summary>
	public int getRecallMoney(HeroData data){
		int num = 0;
		IEnumerable<StarUpConfig> starupLists = GameConfigManager.Instance.roleConfig.starupConfig;
		foreach (StarUpConfig sc in starupLists) {
			if (data.heroConfig.Star == sc.Star && data.heroConfig.QColor == sc.QColor) {
				num = sc.Spend;
			}
		}
		return num;
	}

	/// <summary>
	/// Waits one frame, then runs the shared click handling.
	/// </summary>
	private IEnumerator HeroClick(HeroData data)
	{
        yield return null;

        OnHeroClick(data);
    }

    /// <summary>
    /// Branches on ownership. Owned heroes go to a select callback or the detail form. Unowned
    /// heroes with enough shards are summoned. Others open the shard acquisition popup unless in
    /// judge mode or while a reorder runs.
    /// </summary>
    private void OnHeroClick(HeroData data)
    {
        MusicMgr.Instance.PlayUIEffectMusic("ui_anniu", ObjectPoolType.CONSTANT);
        if (data.heroView != null)
		{
			if (eventHeroSelect != null)
			{
				eventHeroSelect(data);

				Close();
			}
			else if (eventHeroSelectWithJudge != null)
			{
				if (isHasAttendant(data))
				{
					Tip.Toast(LangManager.GetMsg(LangMsgType.UIMsg, "hero_attenandant_1"));
					return;
				}

				// The detail tab is set before the callback runs, so a detail form opened by that
				// callback starts on tab 4.
				HeroInfoUI.mCurrTab = 4;

                eventHeroSelectWithJudge(data);

				Close();
			}
			else
			{
                switch (state)
                {
                    case HeroViewUI.STATE_HEROVIEW: GoToHeroInfo(data);break;
                }
            }
		}
		else if (data.isEnoughSoul)
		{
			if (eventHeroSelectWithJudge != null)
			{
				Tip.Toast(LangManager.GetMsg(LangMsgType.UIMsg, "hero_tip"));
				return;
			}

			// A cost of 0 summons without asking. Otherwise the confirmation text is formatted
			// with the cost, and the summon is sent only when the player accepts.
			if (getRecallMoney (data) == 0) {
				HeroSession.SummonHero (data.heroConfig.ID,
					(com.GardeVan.Protocol.HeroView recallHeroview) => {
						if (GuideUtil.need_guide ("GUIDE_INDEX_HERO_RECRUIT"))
						{
							LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_HERO_RECRUIT"));
						}
						// StartCoroutine runs UpadateRecallHero up to its first yield, so when no
						// load or reorder is pending data.heroView already holds the new view when
						// recallGen reads its awaken state on the next line; otherwise the
						// assignment comes later.
						UnitySingleton.Instance.StartCoroutine(UpadateRecallHero(data, recallHeroview));
						recallGen (data);
					}
				);
			} else {
				ComfirmPop.Popup(LangManager.GetMsg(LangMsgType.UIMsg, "hero_recall_title"), string.Format(LangManager.GetMsg(LangMsgType.UIMsg, "hero_recall_confirm"), getRecallMoney(data)),(bool ok) => {
					if (ok){
						HeroSession.SummonHero (data.heroConfig.ID,
							(com.GardeVan.Protocol.HeroView recallHeroview) => {
								if (GuideUtil.need_guide ("GUIDE_INDEX_HERO_RECRUIT"))
								{
									LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_HERO_RECRUIT"));
								}
								UnitySingleton.Instance.StartCoroutine(UpadateRecallHero(data, recallHeroview));
								recallGen (data);
							}
						);
					}
				});
			}
		}
		else
		{
			if (data != null && eventHeroSelectWithJudge == null && sortingCount <= 0)
			{
				if (starUpList == null)
				{
					starUpList = new List<StarUpConfig>();
					IEnumerable<StarUpConfig> starupLists = GameConfigManager.Instance.roleConfig.starupConfig;
					foreach (StarUpConfig sc in starupLists)
					{
						starUpList.Add(sc);
					}
				}
				string heroId = "s" + data.heroConfig.ID;
				List<PvEStageConfig> bigPveList = GameConfigManager.Instance.pveConfig.GetBigStageByItemID(heroId);
				int count = 0;
				// The shard count passed to the popup is 0 when the hero has no shard item or
				// holds none.
				if (data.soul != null && data.soul.itemView.num > 0)
				{
					count = data.soul.itemView.num;
				}
				HeroSoulAcquire hsa = new HeroSoulAcquire(this, null, 1, data, count, data.heroConfig.getNeedSoulNum(), bigPveList, heroId);
				hsa.Show(false);
				root.Visible = true;
			}
		}
	}

	/// <summary>
	/// Waits until no load or other reorder runs, stores the summoned view on the data and in
	/// heroList, and swaps the hero's inactive cell for an owned one inside its holder.
	/// sortingCount guards the rewrite; the last reorder to finish detaches every cell, re-sorts
	/// and rebuilds the grid.
	/// </summary>
	private IEnumerator UpadateRecallHero(HeroData data, HeroView recallHeroview)
	{
		while (sortingCount > 0 || loading) yield return null;

		data.heroView = recallHeroview;
		needReloadData = true;

		sortingCount++;
		for (int i = 0; i < heroList.Count; i++)
		{
			if (heroList[i].data.heroConfig.ID == data.heroConfig.ID)
			{
				heroList[i].data.heroView = recallHeroview;
				if (heroList[i].node != null)
				{
					heroList[i].node.RemoveFromParent(true);
					heroList[i].node.Dispose();
				}
				heroList[i].node = CreateHeroCell(data);
				heroScrollNode[i].AddChild(heroList[i].node);
				break;
			}
		}
		sortingCount--;

		if (sortingCount == 0)
		{
			// The sort moves heroes to new indices, so cells are detached from their holders;
			// OnChildEnterBounds re-parents each cell into the holder for its new index as slots
			// come into view.
			foreach (var v in heroList)
			{
				if (v.node != null)
				{
					v.node.RemoveFromParent(false);
				}
			}
			heroList.Sort(new HeroComparer());
			RefreshScrolPan();
		}
	}

	/// <summary>
	/// Shows a toast, then runs a Lua chunk that opens the summon result screen with the hero's
	/// template ID and, as a flag, whether its awakenState equals 2.
	/// </summary>
	private void recallGen (HeroData data)
	{
		Tip.Toast(LangManager.GetMsg(LangMsgType.UIMsg, "hero_recall_result"));
		string heroids = string.Format("heroTemplateId={0},soulTemplateId=\"\"", data.heroConfig.ID);
		string lua = "local RecruitRecallResultUI = require(\"script.State.StateRecruit.RecruitRecallResultUI\"); " +
				"local recruitRecallResultUI = RecruitRecallResultUI.new();" +
				"recruitRecallResultUI:Show({" + heroids + "}, " + (data.heroView != null && data.heroView.awakenState == 2 ? "true" : "false") + ")";
		XSanguoLuaEngine.Lua.doString(lua);
	}

    /// <summary>
    /// Ignored while a reorder runs. Outside catalogue mode the entry and the passed data are
    /// replaced with the role data's current record before the detail form is built.
    /// </summary>
    private void GoToHeroInfo(HeroData data, bool isAtlas = false)
	{
		if (sortingCount > 0)
			return;
        GameDataManager.Instance.roleData.isAtlas = isAtlas;

        state = STATE_HEROINFO;
        if (!GameDataManager.Instance.roleData.isAtlas)
        {
            for (int i = 0; i < heroList.Count; i++)
            {
                if (heroList[i].data.heroConfig.ID == data.heroConfig.ID)
                {
                    //if the hero is strengthened, the upgrade method of hero overview is different from those of hero info by id.in order to use the same view after function through, should be the same.
                    heroList[i].data = GameDataManager.Instance.roleData.GetHeroByTemplateId(data.heroConfig.ID); ;
                    data = GameDataManager.Instance.roleData.GetHeroByTemplateId(data.heroConfig.ID);
                    break;
                }
            }
        }

        // The detail form's close callback closes this form too, or steps back when this is the
        // screen's own state.
        HeroInfoUI hinfo = new HeroInfoUI(data, delegate(DisplayNode dn)
        {
            CloseView();
        }, GameDataManager.Instance.roleData.isAtlas);

        logUI(hinfo);

        initInfoHeroList(hinfo, data, GameDataManager.Instance.roleData.isAtlas);

        // Picks the detail form's start tab: 3 for relation flows with an equipment set, 8 when
        // the attendant entry flag parses as true, otherwise 1.
        if ((HeroSoulAcquire.uiFromRelationActive || HeroSoulAcquire.uiFromRelationListActive)
            && HeroSoulAcquire.equip != null)
        {
            //切换到武将信息界面，为其滚动到关系面板
            HeroInfoUI.mCurrTab = 3;
        }
        else if(GameDataManager.Instance.roleData.extendData["intoAttendant"] != null && bool.Parse(GameDataManager.Instance.roleData.extendData["intoAttendant"].ToString()))
        {
            HeroInfoUI.mCurrTab = 8;
        }
        else
        {
            HeroInfoUI.mCurrTab = 1;
        }

        // When the detail form closes, the state returns to roster and every built owned cell is
        // refreshed from its entry's data, which the detail form may have changed.
        hinfo.ShowWithEvent(() =>
        {
            state = STATE_HEROVIEW;
            int idx = 0;
            foreach (HeroDataNode node in heroList)
            {
                if (node.node is HeroViewCell && heroList[idx].data != null)
                {
                    ((HeroViewCell)node.node).SetData(heroList[idx].data);
                }
                idx++;
            }
        });
    }

    /// <summary>
    /// Fills the detail form's browsing list with every owned hero in grid order, ignoring the
    /// current tab filter, and sets heroIndex to the position whose view name equals the opened
    /// hero's; with duplicate names the last match wins. The branch reads the role data's atlas
    /// flag, which GoToHeroInfo sets just before, and data.heroView must not be null.
    /// </summary>
    private void initInfoHeroList(HeroInfoUI infoview, HeroData data, bool isAtlas)
	{
		if (infoview.heroList == null)
		{
			infoview.heroList = new List<HeroData>();
		}
		else
		{
			infoview.heroList.Clear();
		}

        if (GameDataManager.Instance.roleData.isAtlas)
        {
            int index = 0;
            int i = 0;
            for (; i < atalasHeroList.Count; i++)
            {
                // Every catalogue entry carries a synthetic view, so in catalogue mode the whole
                // catalogue is browsable.
                if (atalasHeroList [i] != null && atalasHeroList [i].heroView != null)
                {
                    if (atalasHeroList[i].heroView.name.Equals(data.heroView.name))
                    {
                        infoview.heroIndex = index;
                    }
                    infoview.heroList.Add(atalasHeroList[i]);
                    index++;
                }
            }
        }
        else
        {
            int index = 0;
            int i = 0;
            for (; i < heroList.Count; i++)
            {
                if (heroList[i] != null && heroList[i].data.heroView != null)
                {
                    if (needReloadData)
                    {
                        heroList[i].data = GameDataManager.Instance.roleData.GetHeroByTemplateId(heroList[i].data.heroConfig.ID);
                    }

                    if (heroList[i].data.heroView.name.Equals(data.heroView.name))
                    {
                        infoview.heroIndex = index;
                    }
                    infoview.heroList.Add(heroList[i].data);
                    index++;
                }
            }
        }

		needReloadData = false;
	}

    /// <summary>
    /// The setup inside the null check runs only on the first display. The grid starts with 0 rows
    /// and 2 columns half the pane wide.
    /// </summary>
    protected override void OnShow()
	{
		if (heroList == null)
		{
			scl_wujiang.Initialize(scl_wujiang.Width / 2, cell_owned.Height, 0, 2);
			// StartCoroutine runs LoadHeros up to its first yield, which comes after heroList is
			// built and sorted and CreateHeroNode has run, so the code below can read heroList at
			// once; loading stays true until the next frame.
			UnitySingleton.Instance.StartCoroutine(LoadHeros(0));
			// Any pending entry flag, set before this form was shown, reopens the detail form for
			// the stored hero, and the branches below reopen the popup that started the flow.
			if (HeroSoulAcquire.uiFromHeroSoulAcquire && HeroSoulAcquire.herodata != null ||
				( HeroSoulAcquire.uiFromRelationEquip && HeroSoulAcquire.equip != null) || 
				( HeroSoulAcquire.uiFromRelationActive && HeroSoulAcquire.equip != null)||
				( HeroSoulAcquire.uiFromRelationListActive && HeroSoulAcquire.equip != null)||
				( HeroSoulAcquire.uiFromOrangeCompound && HeroSoulAcquire.equip != null)||
				( HeroSoulAcquire.uiFromGenghuanRelationEquip && HeroSoulAcquire.equip != null) ||
				( HeroSoulAcquire.uiFromGenghuanOrangeCompound && HeroSoulAcquire.equip != null) ||
                HeroInfoUI.uiFromTupoDanAcquire ||
                (GameDataManager.Instance.roleData.extendData["intoAttendant"] != null &&
                 bool.Parse(GameDataManager.Instance.roleData.extendData["intoAttendant"].ToString()))
				)
			{
				GoToHeroInfo(HeroSoulAcquire.herodata, GameDataManager.Instance.roleData.isAtlas);
				// Reopens the shard popup. needCount is the star-up requirement indexed by the
				// hero's current star; if the star-up list for its QColor has 5 entries and the
				// star is 5, the index is out of range and needCount stays 0.
				if (HeroSoulAcquire.uiFromHeroSoulAcquire 
					&& (!HeroSoulAcquire.uiFromRelationEquip && !HeroSoulAcquire.uiFromGenghuanRelationEquip))
				{
					if (starUpList == null)
					{
						starUpList = new List<StarUpConfig>();
						IEnumerable<StarUpConfig> starupLists = GameConfigManager.Instance.roleConfig.starupConfig;
						foreach (StarUpConfig sc in starupLists)
						{
							starUpList.Add(sc);
						}
					}
					string heroId = "s" + HeroSoulAcquire.herodata.heroConfig.ID;
					List<PvEStageConfig> bigPveList = GameConfigManager.Instance.pveConfig.GetBigStageByItemID(heroId);

					int count = 0;
					if (HeroSoulAcquire.herodata.soul == null || HeroSoulAcquire.herodata.soul.itemView == null)
					{
						count = 0;
					}
					else
					{
						count = HeroSoulAcquire.herodata.soul.itemView.num;
					}

					int needCount = 0;
					if (GameConfigManager.Instance.heroConfig.QueryStarUpsByQColor(HeroSoulAcquire.herodata.heroConfig.QColor).Count > HeroSoulAcquire.herodata.heroView.star)
						needCount = GameConfigManager.Instance.heroConfig.QueryStarUpsByQColor(HeroSoulAcquire.herodata.heroConfig.QColor)[HeroSoulAcquire.herodata.heroView.star].StarUp;
					HeroSoulAcquire hsa = new HeroSoulAcquire(this, null, 1, HeroSoulAcquire.herodata, count, needCount, bigPveList, heroId);
					hsa.Show(false);
					root.Visible = true;
				}
				else if (HeroSoulAcquire.uiFromRelationEquip 
					&& (!HeroSoulAcquire.uiFromHeroSoulAcquire && !HeroSoulAcquire.uiFromOrangeCompound )
					|| HeroSoulAcquire.uiFromGenghuanRelationEquip && !HeroSoulAcquire.uiFromHeroSoulAcquire && !HeroSoulAcquire.uiFromGenghuanOrangeCompound)
				{
					List<PropsItemData> proList = GameDataManager.Instance.itemData.GetItemByPropValue(HeroSoulAcquire.equip.equipsConfig.ID);
					int count = proList.Count == 0 ? 0 : proList[0].itemView.num;
					string itemid;
					// Equipment of quality 2 or higher is looked up through its props template to
					// get the fragment item ID; below that the equipment ID is used directly.
					if (HeroSoulAcquire.equip.equipsConfig.qColorId >= 2)
					{
						itemid = GameConfigManager.Instance.propsConfig.GetPropsTemplateByPropValue(HeroSoulAcquire.equip.equipsConfig.ID).ItemID;
					}
					else
					{
						itemid = HeroSoulAcquire.equip.equipsConfig.ID;
					}
					HeroSoulAcquire hsa = new HeroSoulAcquire(null, HeroSoulAcquire.equip.equipsConfig.ID,
						itemid,
						count, HeroSoulAcquire.equip.equipsConfig.pieceCount);
					hsa.Show();
				}
				else if ((HeroSoulAcquire.uiFromOrangeCompound 
					&& !HeroSoulAcquire.uiFromRelationEquip)
					||(HeroSoulAcquire.uiFromGenghuanOrangeCompound 
						&& !HeroSoulAcquire.uiFromGenghuanRelationEquip))
				{
					LuaSupport.CallLuaClassMethodT("script.State.StatePillage.CompoundYellowEquip", "ShowMulty", HeroSoulAcquire.equipOrange, false);
				}
				else if (HeroSoulAcquire.uiFromRelationActive 
					&& (!HeroSoulAcquire.uiFromHeroSoulAcquire))
				{
					List<PropsItemData> proList = GameDataManager.Instance.itemData.GetItemByPropValue(HeroSoulAcquire.equip.equipsConfig.ID);
					int count = proList.Count == 0 ? 0 : proList[0].itemView.num;
					string itemid;
					if (HeroSoulAcquire.equip.equipsConfig.qColorId >= 2)
					{
						itemid = GameConfigManager.Instance.propsConfig.GetPropsTemplateByPropValue(HeroSoulAcquire.equip.equipsConfig.ID).ItemID;
					}
					else
					{
						itemid = HeroSoulAcquire.equip.equipsConfig.ID;
					}
					HeroSoulAcquire hsa = new HeroSoulAcquire(null,
						HeroSoulAcquire.equip.equipsConfig.ID,
						itemid,
						count, HeroSoulAcquire.equip.equipsConfig.pieceCount);
					hsa.Show();
					root.Visible = true;
				}
				else if (HeroSoulAcquire.uiFromRelationListActive 
					&& (!HeroSoulAcquire.uiFromHeroSoulAcquire))
				{
					// Any exception from the Lua call is swallowed, and the root is shown either
					// way.
					try{
						LuaSupport.CallLuaClassStaticMethod("script.common.YuanfenUpgrade", "Show",HeroSoulAcquire.herodata.heroView.id,
							HeroSoulAcquire.originBuffConfig, HeroSoulAcquire.activeLevel);
                    }
					catch(System.Exception)
					{
						
					}
					root.Visible = true;
				}
            }

			// Index 0 is skipped; SetCurrentTab then selects the one vertical tab in use.
			for (int i = 1; i < tbn_vertical.Length; ++i)
			{
				tbn_vertical[i].IsSelect = false;
			}

			//先进行默认跳转
			if (eventHeroSelect != null || eventHeroSelectWithJudge != null)
			{
				// Select modes ignore tabIndex and open on tbn_vertical[3]; forceRefresh makes
				// sure the grid is built even though the buttons were just set.
				SetCurrentTab(tbn_horizontal[0], tbn_vertical[3], tbn_horizontal[0], true);
			}
			else
			{
				SetCurrentTab(tbn_horizontal[0], tbn_vertical[tabIndex], tbn_horizontal[0], true);
			}

		}

		base.OnShow();

        // hid is the guide hero's heroList index from heroIndexMap, or 0 when the current filter
        // hides it; the prompt goes to (hid % 2 * 434, hid / 2 * 230), so index 5 becomes (434,
        // 460).
        if (GuideUtil.need_guide("GUIDE_INDEX_EQUIP_FULL") || GuideUtil.need_guide("GUIDE_INDEX_EQUIP_STRENGTH"))
        {
            int hid = 0;
            heroIndexMap.TryGetValue(GuideHeroPosConfig.QueryConfigs().HeroID2, out hid);
            LuaSupport.CallLuaModuleMethod("GuideUtil", "hero_prepare_recruit_force", hid % 2 * 434, hid / 2 * 230, root, root);
        }
        else if(GuideUtil.need_guide("GUIDE_INDEX_PVE_3"))
        {
			if (GameDataManager.Instance.pveData.LastChapterID == GuideUtil.GetGuideConstantsInt("stage_3"))
			{
				GuideUtil.drawBtnBackGuide(root);
			}
        }
		else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_SKILL") && !GuideUtil.need_guide("GUIDE_INDEX_PVE_4"))
		{
			int hid = 0;
			heroIndexMap.TryGetValue(GuideHeroPosConfig.QueryConfigs().HeroID2, out hid);
			LuaSupport.CallLuaModuleMethod("GuideUtil", "hero_prepare_recruit_force", hid % 2 * 434, hid / 2 * 230, root, root);
		}
		else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_EQUIP_MORE") && GuideUtil.HasEquip(GameDataManager.Instance.roleData.GetHeroByTemplateId(GuideHeroPosConfig.QueryConfigs().HeroID2)))
		{
			// The tutorial index is switched before the prompt so the tutorial system reports this
			// guide when it next checks.
			UETutoialSystem.GetInstance().GuidingIndex = UETutoialSystem.GuidingIndexType.HERO_EQUIP_MORE;
			int hid = 0;
			heroIndexMap.TryGetValue(GuideHeroPosConfig.QueryConfigs().HeroID2, out hid);
            LuaSupport.CallLuaModuleMethod("GuideUtil", "hero_prepare_recruit", hid % 2 * 434, hid / 2 * 230, root, root);
        }
        else if(GuideUtil.need_guide("GUIDE_INDEX_PRICTICE_OPEN"))
        {
            // Points at the first hero in the formation in sorted order whose level reaches the
            // practice threshold.
            for (int i = 0; i < heroList.Count; i++)
            {
                HeroData data = heroList[i].data;
                if (data != null && data.heroView != null && data.heroView.state == HeroState.InTheFormation && data.heroView.level >= GuideUtil.GetGuideConstantsInt("practice_open_level"))
                {
                    int hid = 0;
                    heroIndexMap.TryGetValue(data.heroConfig.ID, out hid);
                    LuaSupport.CallLuaModuleMethod("GuideUtil", "hero_prepare_recruit", hid % 2 * 434, hid / 2 * 230, root, root);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Registers a form opened from here so OnDispose closes it with this one.
    /// </summary>
    public void logUI(MFUIFormBase ui)
    {
        lst.Add(ui);
    }


    /// <summary>
    /// Ends the attendant guide index if it is still active, closes registered forms and sets
    /// stopLoad so running load loops break. It then disposes the templates, the cells not held by
    /// a holder, the holders and the catalogue tiles.
    /// </summary>
    protected override void OnDispose()
	{
        if(GuideUtil.need_guide("GUIDE_INDEX_ATTENDANT")
            && UETutoialSystem.GetInstance().GuidingIndex == UETutoialSystem.GuidingIndexType.ATTENDANT)
        {
            UETutoialSystem.GetInstance().GuidingIndex = UETutoialSystem.GuidingIndexType.NORMAL;
        }

        base.OnDispose();
        foreach (MFUIFormBase ui in lst)
        {
            ui.RemoveAllChildren(true);
            ui.Close();
        }
        lst.Clear();

		stopLoad = true;

		cell_miss.Dispose();
		cell_owned.Dispose();

		// Only detached cells are disposed here; attached ones sit inside the holders disposed
		// next.
		foreach (var v in heroList)
		{
			if (v.node != null && v.node.Parent == null)
			{
				v.node.Dispose();
			}
		}

		foreach (var v in heroScrollNode)
		{
			if (v != null)
			{
				v.Dispose();
			}
		}

		foreach (var v in atalasHeroNode)
		{
			if (v != null)
			{
				v.Dispose();
			}
		}
	}

	/// <summary>
	/// Pressing a selected toggle could turn it off, so it is forced back on; a new horizontal tab
	/// always resets the vertical tab to the first one.
	/// </summary>
	private void OnTabButtonHClick(DisplayNode s)
	{
		var btn = s as UEToggleButton;
		if (!btn.IsSelect)
			btn.IsSelect = true;
		SetCurrentTab(btn, tbn_vertical[0], tbn_currentHL);
	}

	private void OnTabButtonVClick(DisplayNode s)
	{
		var btn = s as UEToggleButton;
		if (!btn.IsSelect)
			btn.IsSelect = true;
		SetCurrentTab(tbn_currentH, btn, tbn_currentHL);
	}

	/// <summary>
	/// Swaps selection in each group, deselecting the old button, and rebuilds only if a group
	/// changed or refresh is forced. Each horizontal tab sets its own vertical labels, grid
	/// position and width, then rebuilds the matching grid.
	/// </summary>
	private void SetCurrentTab(UEToggleButton th, UEToggleButton tv, UEToggleButton hl, bool forceRefresh = false)
	{
		var needRefresh = forceRefresh;

		#region Fix Current

		if (tbn_currentH != th)
		{
			if (tbn_currentH != null)
			{
				tbn_currentH.IsSelect = false;
			}
			tbn_currentH = th;
			th.IsSelect = true;
			needRefresh = true;
		}

		if (tbn_currentV != tv)
		{
			if (tbn_currentV != null)
			{
				tbn_currentV.IsSelect = false;
			}
			tbn_currentV = tv;
			tv.IsSelect = true;
			needRefresh = true;
		}

		if (tbn_currentHL != hl)
		{
			if (tbn_currentHL != null)
			{
				tbn_currentHL.IsSelect = false;
			}
			tbn_currentHL = hl;
			hl.IsSelect = true;
			needRefresh = true;
		}

        #endregion
        
        if (needRefresh)
		{
			lbl_tishi.Visible = false;
			if (tbn_currentH == tbn_horizontal[1])//is_atlas_herolist
			{
				//筛选条件为武将图鉴
				var texts = LangManager.GetMsg(LangMsgType.UIMsg, "hero_view_tab_tj").Split('~');
				tbn_shangzhen.SetButtonText(texts[0]);
				tbn_suicong.SetButtonText(texts[1]);
				tbn_huoban.SetButtonText(texts[2]);
				tbn_weiyong.SetButtonText(texts[3]);
				tbn_weide.SetButtonText(texts[4]);

				tbn_huoban.Visible = true;
				tbn_weiyong.Visible = true;
				tbn_weide.Visible = true;

				scl_wujiang.X = 118;
				scl_wujiang.Bounds.width = 848;

				(this.root.GetUI ("img_wytixing") as UEImageBox).Visible = false;

				RefreshAtalasScrolPan();
			}
			else if (tbn_currentH == tbn_horizontal[0])
			{
				var texts = LangManager.GetMsg(LangMsgType.UIMsg, "hero_view_tab_wj").Split('~');
				tbn_shangzhen.SetButtonText(texts[0]);
				tbn_suicong.SetButtonText(texts[1]);
				tbn_huoban.SetButtonText(texts[2]);
				tbn_weiyong.SetButtonText(texts[3]);
				tbn_weide.SetButtonText(texts[4]);

				tbn_huoban.Visible = true;
				tbn_weiyong.Visible = true;
				tbn_weide.Visible = true;

                scl_wujiang.X = 108;
                scl_wujiang.Bounds.width = 868;

                RefreshScrolPan();
			}
			else
			{
				var texts = LangManager.GetMsg(LangMsgType.UIMsg, "hero_view_tab_jxlb").Split('~');
				tbn_shangzhen.SetButtonText(texts[0]);
				tbn_suicong.SetButtonText(texts[1]);

				// The wake-up list hides three vertical tabs; the horizontal click handler resets
				// the vertical tab to index 0, so a hidden tab is not left selected.
				tbn_huoban.Visible = false;
				tbn_weiyong.Visible = false;
				tbn_weide.Visible = false;
				scl_wujiang.X = 108;
				scl_wujiang.Bounds.width = 868;

				RefreshScrolPan();
			}
		}
	}

	/// <summary>
	/// Waits for any earlier stop request and any reorder to clear, then sets stopLoad to make a
	/// running load break out, waits for it to finish and clears the flag. The body has no yield
	/// until CreateHeroNode has been started, so heroList is complete once the first step returns.
	/// </summary>
	private IEnumerator LoadHeros(byte type)
	{
		while (stopLoad || sortingCount > 0)
		{
		    yield return null;
		}

		stopLoad = true;
		while (loading)
		{
			yield return null;
		}
		stopLoad = false;

		loading = true;
		IEnumerable<HeroConfig> heros = GameConfigManager.Instance.heroConfig.QueryHeros();
        heroList = new List<HeroDataNode>();
        foreach (HeroConfig hero in heros)
        {
            if (stopLoad)
            {
                break;
            }
            
            var heroData = new HeroDataNode();
            if (GameDataManager.Instance.roleData != null)
            {
                // Owned heroes come from role data. Others get a fresh HeroData with the config
                // and, if present, the shard item from the souls table.
                heroData.data = GameDataManager.Instance.roleData.GetHeroByTemplateId(hero.ID);
            }
            if (heroData.data == null)
            {
                heroData.data = new HeroData();
                HeroConfig.ParseHeroConfig(hero);
                heroData.data.heroConfig = hero;
				if (GameDataManager.Instance.itemData != null)
				{
					PropsItemData soulHas = null;
					if (GameDataManager.Instance.itemData.souls.TryGetValue(hero.ID, out soulHas))
					{
						heroData.data.soul = soulHas;
					}
				}
            }
    		// Outside select mode every configured hero is kept. In select mode one that is
    		// neither owned nor has shards is dropped: with A owned, B holding shards and C
    		// holding neither, only A and B are listed.
    		if (eventHeroSelect == null || heroData.data.heroView != null ||  heroData.data.soul != null)
            {
                heroList.Add(heroData);
            }
        }

        // The holder array is created once, sized by the first heroList, and reused by later
        // loads.
        if (heroScrollNode == null)
        {
            heroScrollNode = new DisplayNode[heroList.Count];
        }

        // A load cut short by stopLoad is left unsorted.
        if (!stopLoad)
        {
            heroList.Sort(new HeroComparer());
        }
        UnitySingleton.Instance.StartCoroutine(CreateHeroNode(type));

        yield return null;

        loading = false;
    }

    /// <summary>
    /// Builds cells for heroes in the given category that have none yet. It runs to completion
    /// without yielding, so one call builds every missing cell, and a repeat finds them built.
    /// Categories 5 and 6 match none of the skips, so they build a cell for every hero.
    /// </summary>
    private IEnumerator CreateHeroNode(byte typeHero)
    {
        foreach (HeroDataNode node in heroList)
        {
            if (stopLoad)
            {
                break;
            }
            // Category codes: 0 = InTheFormation or InTheSupport, 1 = Attendant, 2 = InTheSupport, 3 =
            // Default state or unowned with enough shards, 4 = unowned without enough shards. Only
            // matching heroes get a cell built.
            if (typeHero == STATE_HEROVIEW && (node.data.heroView == null || (node.data.heroView.state != HeroState.InTheFormation && node.data.heroView.state != HeroState.InTheSupport)))
            {
                continue;
            }
            else if (typeHero == 1 && (node.data.heroView == null || node.data.heroView.state != HeroState.Attendant))
            {
                continue;
            }
            else if (typeHero == 2 && (node.data.heroView == null || node.data.heroView.state != HeroState.InTheSupport))
            {
                continue;
            }
            else if (typeHero == 3 && ((node.data.heroView != null && node.data.heroView.state != HeroState.Default) || ((node.data.heroView == null) && !node.data.isEnoughSoul)))
            {
                continue;
            }
            else if (typeHero == 4 &&
              ((node.data.heroView != null) || node.data.isEnoughSoul))
            {
                continue;
            }
			
            if (node.node == null)
            {
                node.node = CreateHeroCell(node.data);
            }
        }

        yield return null;
    }

	/// <summary>
	/// Rows are rounded up: 5 visible heroes give 3 rows. Clearing the grid before re-initializing
	/// makes the pane ask OnChildEnterBounds again for every visible slot.
	/// </summary>
	private void RefreshScrolPan()
	{
		FilterHeros();

		if (heroIndexDisplay.Count == 0)
		{
			if (tbn_currentV == tbn_huoban)
			{
				lbl_tishi.Visible = true;
			}
			else
			{
				lbl_tishi.Visible = false;
			}
		}
		else
		{
			lbl_tishi.Visible = false;
		}

		var row = (heroIndexDisplay.Count + 1) / 2;
		scl_wujiang.StopScroll();
		scl_wujiang.ClearGrid(false);
		scl_wujiang.Initialize(scl_wujiang.Width / 2, cell_owned.Height, row, 2);
	}

	/// <summary>
	/// Rebuilds the catalogue from config: each hero gets a synthetic level-1 view in Default state
	/// with base properties and no skills, so the detail form can show heroes the player does not
	/// own.
	/// </summary>
	private void RefreshAtalasScrolPan(){
		this.atalasHeroList.Clear ();
		List<HeroConfig> heros = GameConfigManager.Instance.heroConfig.QueryHeros();
		foreach (HeroConfig hero in heros)
		{
			HeroData data = null;
			if (data == null) 
			{
				data = new HeroData ();
				data.heroConfig = hero;
				data.heroView = new HeroView ();
				data.heroView.templateId = data.heroConfig.ID;
				data.heroView.name = data.heroConfig.Name;
				data.heroView.compositeCombat = 5;
				data.heroView.level = 1;
				data.heroView.levelupExp = GameConfigManager.Instance.roleConfig.HeroLvUpExpMap[2].HeroExp;
				data.heroView.star = (byte)data.heroConfig.Star;
				data.heroView.qColor = data.heroConfig.QColor;
				data.heroView.qualityLevel = data.heroConfig.QColor;
				data.heroView.equips = new string[6];
				data.heroView.attendants = new AttendantView[2];
				data.heroView.activeRelations = new IntIntPair[0];
				data.heroView.levelupRelations = new IntIntPair[0];
				data.heroView.state = HeroState.Default;
				// Star1 must be a comma list with at least three numbers, taken in order as hp,
				// power and intel growth; otherwise float.Parse or the index throws.
				data.heroView.hpGrow = float.Parse(System.Text.RegularExpressions.Regex.Split(data.heroConfig.Star1,",")[0]);
				data.heroView.powerGrow = float.Parse(System.Text.RegularExpressions.Regex.Split(data.heroConfig.Star1,",")[1]);
				data.heroView.intelGrow = float.Parse(System.Text.RegularExpressions.Regex.Split(data.heroConfig.Star1,",")[2]);

				GrowableProperty hp = new GrowableProperty ("hp", data.heroConfig.HP, 0);
				GrowableProperty hp_rec = new  GrowableProperty ("hp_rec",data.heroConfig.Hp_rec, 0);
				GrowableProperty power = new GrowableProperty("power", data.heroConfig.Power, 0);
				GrowableProperty armor = new GrowableProperty("armor", data.heroConfig.Armor, 0);
				GrowableProperty magic = new GrowableProperty("magic", data.heroConfig.Magic, 0);
				GrowableProperty resist = new GrowableProperty("resist", data.heroConfig.Resist, 0);
				GrowableProperty crit = new GrowableProperty("crit", data.heroConfig.Crit, 0);
				GrowableProperty crit_res = new GrowableProperty("crit_res", data.heroConfig.CritRes, 0);
				data.heroView.properties = new GrowableProperty[]{
					hp,hp_rec,power,armor,magic,resist,crit,crit_res
				};
				data.heroView.skills = new IntIntPair[0];
                data.heroSkillLevels = IceConvertHelper.ConvertIntIntPairs(data.heroView.skills);
			}
			atalasHeroList.Add (data);
        }

        // Highest QColor first: a hero of QColor 5 lands ahead of one of QColor 3. List.Sort is
        // not stable, so heroes of equal QColor have no fixed order.
        atalasHeroList.Sort (
            new System.Comparison<HeroData>(
                delegate(HeroData hero1, HeroData hero2){
                    return hero2.heroConfig.QColor - hero1.heroConfig.QColor;
                }
                )
            );

        heroIndexDisplay = new List<int>();
		// The country message must have at least four comma-separated names. tbn_shangzhen shows
		// every hero, and the other four tabs each match one name by position.
		var qs = System.Text.RegularExpressions.Regex.Split(LangManager.GetMsg(LangMsgType.EquipMsg, "equip_country"),",");
		for (var i = 0; i < atalasHeroList.Count; ++i)
		{
			HeroData data= atalasHeroList [i];
			if (tbn_currentV == tbn_shangzhen)
			{
				heroIndexDisplay.Add(i);
			}
            else if(tbn_currentV == tbn_huoban && data.heroConfig.Country.Equals(qs[0]))
            {
                heroIndexDisplay.Add(i);
            }
            else if (tbn_currentV == tbn_suicong && data.heroConfig.Country.Equals(qs[1]))
            {
                heroIndexDisplay.Add(i);
            }
            else if (tbn_currentV == tbn_weiyong && data.heroConfig.Country.Equals(qs[2]))
            {
                heroIndexDisplay.Add(i);
            }
            else if (tbn_currentV == tbn_weide && data.heroConfig.Country.Equals(qs[3]))
            {
                heroIndexDisplay.Add(i);
            }
        }

        // Rounds up to whole rows of six: 13 heroes give 3 rows; tiles are 151 high and one pixel
        // wider than a sixth of the pane.
        var row = (heroIndexDisplay.Count + 6 - 1) / 6;
        scl_wujiang.StopScroll();
        scl_wujiang.ClearGrid(false);
        scl_wujiang.Initialize(scl_wujiang.Width / 6 + 1, 151, row, 6);
    }

    /// <summary>
    /// Maps the tab pair to a category: tbn_shangzhen gives 0 on the first horizontal tab and 5
    /// otherwise, tbn_suicong 1 or 6, tbn_huoban 2, tbn_weiyong 3, tbn_weide 4. Each hero is tested
    /// against it and the mode filters, and every survivor gets a slot and a heroIndexMap entry.
    /// </summary>
    private void FilterHeros()
    {
		byte typeHero = 0; 
		recallRedDot = false;
		if (tbn_currentV == tbn_shangzhen)
		{
			if (tbn_currentH == tbn_horizontal[0])
			{
				typeHero = STATE_HEROVIEW;
			}
			else
			{
				typeHero = 5;
			}
		}
		else if (tbn_currentV == tbn_suicong)
		{
			if (tbn_currentH == tbn_horizontal[0])
			{
				typeHero = 1;
			}
			else
			{
				typeHero = 6;
			}
		}
		else if (tbn_currentV == tbn_huoban)
		{
			typeHero = 2;
		}
		else if (tbn_currentV == tbn_weiyong)
		{
			typeHero = 3;
		}
		else if (tbn_currentV == tbn_weide)
		{
			typeHero = 4;
		}

		heroIndexDisplay = new List<int> ();
		heroIndexMap = new Dictionary<int, int> ();
		for (var i = 0; i < heroList.Count; ++i)
		{
			HeroDataNode node = heroList[i];
			// The indicator counts every unowned hero with enough shards, before any filter is
			// applied.
			if (node.data.heroView == null && node.data.isEnoughSoul)
			{
				recallRedDot = true;
			}

			node.index = -1;
			if (typeHero == STATE_HEROVIEW && (node.data.heroView == null || (node.data.heroView.state != HeroState.InTheFormation && node.data.heroView.state != HeroState.InTheSupport)))
			{
				continue;
			}
			else if (typeHero == 1 && (node.data.heroView == null || node.data.heroView.state != HeroState.Attendant))
			{
				continue;
			}
			else if (typeHero == 2 && (node.data.heroView == null || node.data.heroView.state != HeroState.InTheSupport))
			{
				continue;
			}
			else if (typeHero == 3 && ((node.data.heroView != null && node.data.heroView.state != HeroState.Default) || ((node.data.heroView == null) && !node.data.isEnoughSoul)))
			{
				continue;
			}
			else if (typeHero == 4 &&
				((node.data.heroView != null) || node.data.isEnoughSoul))
			{
				continue;
			}
			else if (typeHero == 5 && (node.data.heroView == null || ((node.data.heroView.awakenState != 1 && node.data.heroView.awakenState != 1) || !node.data.heroConfig.OpenAwaken || node.data.heroView.level < node.data.heroConfig.AwakenLv)))
			{
				continue;
			}
			else if (typeHero == 6 && (node.data.heroView == null || node.data.heroView.awakenState != 2 ))
			{
				continue;
			}
			// The first missing cell starts CreateHeroNode, which builds all missing cells for the
			// category at once, so later heroes in this loop already have theirs.
			if (node.node == null)
			{
				UnitySingleton.Instance.StartCoroutine(CreateHeroNode(typeHero));
			}

			//Never show it, the current selected heros.
			if (node.data.heroConfig.ID == selectedHeroID)
				continue;

			if (filterDelegate != null && filterDelegate(node.data))
				continue;

			//If we selecting the hero is bench-warming.
			//In team building, should be shown warrios with heroView only.
			//In hero's picture, should show both heros with and without heroView.
			if (eventHeroSelect != null && node.data.heroView == null && node.data.soul == null)
				continue;

			if (eventHeroSelectWithJudge != null && node.data.heroView == null)
				continue;

			{
				heroIndexDisplay.Add(i);
				node.index = heroIndexDisplay.Count - 1;
				// Add throws on a repeated key, so hero config IDs must be unique within heroList.
				heroIndexMap.Add (node.data.heroConfig.ID, i);
			}
		}

		if (recallRedDot)
		{
			//Entrance is red.
			(this.root.GetUI ("img_wytixing") as UEImageBox).Visible = true;
		}
		else
		{
			(this.root.GetUI ("img_wytixing") as UEImageBox).Visible = false;
		}

		// The indicator is hidden on the wake-up categories regardless of recallRedDot.
		if (typeHero == 5||typeHero == 6) {
			(this.root.GetUI ("img_wytixing") as UEImageBox).Visible = false;
		}

	}

    /// <summary>
    /// Orders the roster. Two owned heroes compare by state, Attendant ahead of Default, then by
    /// ascending state value, higher star, higher Color and higher level. Owned heroes in
    /// formation, support or attendant state come before unowned ones, then unowned with enough
    /// shards, then owned Default heroes, then unowned without enough, more shards first. Ties fall
    /// to higher config ID.
    /// </summary>
    class HeroComparer : IComparer<HeroDataNode>
    {
        int IComparer<HeroDataNode>.Compare(HeroDataNode a, HeroDataNode b)
        {
            var d0 = a.data;
            var d1 = b.data;
            if (d0.heroView != null && d1.heroView != null)
            {
				// An Attendant hero goes ahead of a Default one regardless of how the two state
				// values compare numerically.
				if (d0.heroView.state == HeroState.Attendant && d1.heroView.state == HeroState.Default)
                {
                    return -1;
                }
				if (d1.heroView.state == HeroState.Attendant && d0.heroView.state == HeroState.Default)
                {
                    return 1;
                }
            }


            if (d0.heroView != null && d1.heroView != null)
            {
                if (d0.heroView.state != d1.heroView.state)
                    return (int)d0.heroView.state - (int)d1.heroView.state;
                if (d0.heroView.star != d1.heroView.star)
                    return d1.heroView.star - d0.heroView.star;
                if (d0.Color != d1.Color)
                    return (int)d1.Color - (int)d0.Color;
                if (d0.heroView.level != d1.heroView.level)
                    return d1.heroView.level - d0.heroView.level;
            }
			if (d0.heroView != null && ((d0.heroView.state == HeroState.Attendant || d0.heroView.state == HeroState.InTheFormation || d0.heroView.state == HeroState.InTheSupport) && d1.heroView == null))
                return -1;
			if (d1.heroView != null && ((d1.heroView.state == HeroState.Attendant || d1.heroView.state == HeroState.InTheFormation || d1.heroView.state == HeroState.InTheSupport) && d0.heroView == null))
                return 1;

            // An unowned hero with enough shards goes ahead of any owned hero that reached this
            // line, such as a Default one, and ahead of an unowned hero without enough.
            if (d0.heroView == null && d0.isEnoughSoul && (d1.heroView != null || (!d1.isEnoughSoul)))
                return -1;
            if (d1.heroView == null && d1.isEnoughSoul && (d0.heroView != null || (!d0.isEnoughSoul)))
                return 1;
            if (d0.heroView == null && d0.soul != null && d0.isEnoughSoul && (d1.heroView != null || (d1.heroView == null && d1.soul != null && d1.soul.itemView != null && !d1.isEnoughSoul)))
                return -1;
            if (d1.heroView == null && d1.soul != null && d1.soul.itemView != null && d1.isEnoughSoul && (d0.heroView != null || (d0.heroView == null && d0.soul != null && d0.soul.itemView != null && !d0.isEnoughSoul)))
                return 1;
            if (d0.heroView == null && d0.soul != null && d0.soul.itemView != null && d0.isEnoughSoul && (d1.heroView != null || (d1.heroView == null && d1.soul != null && d1.soul.itemView != null && !d1.isEnoughSoul)))
                return -1;
            if (d1.heroView == null && d1.soul != null && d1.soul.itemView != null && d1.isEnoughSoul && (d0.heroView != null || (d0.heroView == null && d0.soul != null && d0.soul.itemView != null && !d0.isEnoughSoul)))
                return 1;
            if (d0.heroView != null && !(d1.heroView != null) && d1.soul != null && d1.soul.itemView != null && d1.isEnoughSoul)
                return 1;
            if (d0.heroView != null && !(d1.heroView != null) && (d1.heroView == null && d1.soul != null && d1.soul.itemView != null && !d1.isEnoughSoul))
                return -1;
            if (d0.heroView == null && d0.soul != null && d0.soul.itemView != null && !d0.isEnoughSoul && (d1.heroView != null))
                return 1;
            // An owned hero goes ahead of an unowned one that lacks shards or enough of them.
            if (d0.heroView != null && !(d0.heroView == null) && (d1.heroView == null) )
            {
                if (d1.soul == null || d1.soul.itemView == null || !d1.isEnoughSoul)
                    return -1;
            }
            if (d0.heroView == null)
            {
                if (d0.soul == null || d0.soul.itemView == null || !d0.isEnoughSoul)
                {
                    if (d1.heroView != null)
                        return 1;
                }
            }
            if (d0.heroView == null && d1.heroView == null && !d0.isEnoughSoul && !d1.isEnoughSoul)
            {
                if (d0.soul != null && d1.soul == null)
                    return -1;
                if (d0.soul == null && d1.soul != null)
                    return 1;
                // Two unowned heroes without enough shards: one with shards goes first, and
                // between two with shards the larger count wins, so 7 against 3 returns -4 and the
                // first stays ahead.
                if (d0.soul != null && d1.soul != null && d0.soul.itemView != null && d1.soul.itemView != null)
                    return d1.soul.itemView.num - d0.soul.itemView.num;
            }

            // Final tie-break puts the higher config ID first: 120 ahead of 105.
            return d1.heroConfig.ID - d0.heroConfig.ID;
        }
    }
}
