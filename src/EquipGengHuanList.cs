/*
 * Shows a popup list of the inventory's equipment for one slot type, so a player can pick an item
 * for a hero. Items are split across three tabs: copies nobody wears, copies worn by other heroes,
 * and the entries built from heroData.GetRelationEquip. The constructor loads the layout,
 * partitions and sorts the data, and builds the relation-tab rows up front. It also subscribes to
 * two equipData events and opens the first tab. The scroll pane then asks OnChildEnterBounds for
 * rows, which are built lazily by UpdateUEItem according to curPage. A row click either equips
 * through heroEquip and HeroSession.SetHeroEquip or opens a compose or acquire flow, and Dispose
 * unsubscribes and releases every cached row.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using CommonUI.Editor.UI;
using CommonUI.UI;
using CommonUI.Action;
using com.GardeVan.Protocol;
using CommonUI.Gemo;
using CommonUI.Node;
using CommonUI.Display;
using CommonUI.Layout;

/// <summary>
/// Until Dispose runs, the onEquipGot and OnEquipChange subscriptions on the shared equipData
/// instance keep this node reachable and keep refreshing its relation rows.
/// </summary>
public class EquipGengHuanList : DisplayNode
{
    /// <summary>
    /// Loaded from one of two layout files depending on putOn; Show and Close animate this node
    /// rather than the outer node.
    /// </summary>
    private UERoot root;
    private UETextButton btn_guanbi;
    private UEScrollPan scl_zhuangbeiliebiao;
    private UELabel lbl_zhuangbeiliebiao;
    /// <summary>
    /// Slot filter applied to every list; when putOn is true its integer value also indexes the
    /// comma-separated "equip_type" message for the title.
    /// </summary>
    private EquipType equipType;
    private HeroData heroData;
    /// <summary>
    /// Called after the popup removes itself, whether by the close button, a blank-area click, or a
    /// successful equip.
    /// </summary>
    private TouchClickEventHandler coloseHandler;
    /// <summary>
    /// Called only from the SetHeroEquip success callback, after coloseHandler.
    /// </summary>
    private TouchClickEventHandler successHandler;
    /// <summary>
    /// Chooses the title layout and decides which HeroSoulAcquire static flags a row click sets.
    /// </summary>
    private bool putOn;
    /// <summary>
    /// Items of this slot type whose heroID is 0, sorted by battle power, highest first.
    /// </summary>
    private List<EquipsItemData> list_equips_not_equiped;
    /// <summary>
    /// Items of this slot type with heroID &gt; 0 worn by heroes other than heroData, sorted like
    /// list_equips_not_equiped.
    /// </summary>
    private List<EquipsItemData> list_equips_equiped;
    /// <summary>
    /// One entry per matching id from heroData.GetRelationEquip; entries can be owned copies or
    /// placeholders built from config data.
    /// </summary>
    private List<EquipsItemData> list_yuanfen_equip;
    /// <summary>
    /// Index 0 is the unequipped tab, 1 the equipped tab, 2 the relation tab; filterEquips maps
    /// them to curPage 1, 2 and 3.
    /// </summary>
    private UEToggleButton[] tbn_tabs = new UEToggleButton[3];
    private UEToggleButton tbn_current;
    /// <summary>
    /// Row caches, index-aligned with the matching data list; a null slot means that row has not
    /// been built yet. They are sized once in the constructor.
    /// </summary>
    private DisplayNode[] list_item_not_equiped; 
    private DisplayNode[] list_item_equiped; 
    private UERoot[] list_item_yuanfen; 
    /// <summary>
    /// 1, 2 or 3 for the active tab; OnChildEnterBounds reads it to know which list and cache to
    /// use. It stays 0 until filterEquips first runs.
    /// </summary>
    private int curPage;  

    /// <summary>
    /// isBlankClick makes this node swallow touches and close itself on a click that reaches it.
    /// </summary>
    public EquipGengHuanList(bool putOn, TouchClickEventHandler touchClickEventHandler, TouchClickEventHandler successHandler, EquipType _equipType, HeroData _heroData, bool isBlankClick = false)
        : base(string.Empty)
    {
        this.putOn = putOn;
        this.equipType = _equipType;
        this.heroData = _heroData;
        this.coloseHandler = touchClickEventHandler;
        this.successHandler = successHandler;
		
		// The title joins "equip_choose" with one entry of the comma-split "equip_type" text; for
		// example, an equipType whose value is 2 selects the third entry.
		if (putOn) {
			root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/zhuangbei/ui_zhuangbei_zhuangbeiliebiaofenlei.gui.xml") as UERoot;
			lbl_zhuangbeiliebiao = root.GetUI("lbl_zhuangbeiliebiao") as UELabel;
			lbl_zhuangbeiliebiao.Text = LangManager.GetMsg (LangMsgType.LangMsgTypeDialog, "equip_choose") + LangManager.GetMsg (LangMsgType.LangMsgTypeDialog, "equip_type").Split(',')[(int)equipType];
		} else {
					root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/zhuangbei/ui_zhuangbei_zhuangbeiliebiao.gui.xml") as UERoot;
		}

        // The close button is optional in the layout, so the handler is attached only if the
        // lookup succeeds.
        btn_guanbi = root.GetUI("btn_guanbi") as UETextButton;
        if (null != btn_guanbi)
            btn_guanbi.OnTouchClick = delegate(DisplayNode s)
            {
                RemoveFromParent(true);
                if (coloseHandler != null)
                    coloseHandler(s);
            };


        // The pane does not hold rows itself; it calls OnChildEnterBounds for each grid cell that
        // scrolls into view.
        scl_zhuangbeiliebiao = root.GetUI("scl_zhuangbeiliebiao") as UEScrollPan;
		scl_zhuangbeiliebiao.EnableElasticity = true;
        scl_zhuangbeiliebiao.OnChildEnterBounds += OnChildEnterBounds;

        list_equips_not_equiped = new List<EquipsItemData>();
        list_equips_equiped = new List<EquipsItemData>();
        // Partition pass: items that are not EquipItemType, belong to a different slot, or are
        // already worn by this hero (heroID equals heroData.heroConfig.ID) are dropped. The rest
        // go to one of the two lists.
        foreach (EquipsItemData item in GameDataManager.Instance.equipData.items)
        {
            if (item.equipView.iType != ItemType.EquipItemType)
                continue;
            if (item.equipView.type != equipType)
                continue;
			if(item.heroID == heroData.heroConfig.ID)
				continue;

            // A positive heroID means another hero wears the item; 0 means it is free.
            if (item.heroID > 0)
                list_equips_equiped.Add(item);
            else
                list_equips_not_equiped.Add(item);
        }
        // EquipCompare orders by battle power descending. List.Sort is not stable, so items with
        // equal power have no fixed relative order.
        list_equips_equiped.Sort(new EquipCompare());
        list_equips_not_equiped.Sort(new EquipCompare());

        // The list must exist before UpdateYuanfenEquip, which reads its Count and fills it.
        list_yuanfen_equip = new List<EquipsItemData>();
        UpdateYuanfenEquip();

        // While the popup is open, new or removed equipment updates the relation rows in place
        // instead of requiring the list to be reopened.
        GameDataManager.Instance.equipData.onEquipGot += onEquipGot;
        GameDataManager.Instance.equipData.OnEquipChange += OnEquipChange;

        // Caches are sized from the list counts at this moment and start with every slot null.
        list_item_equiped = new DisplayNode[list_equips_equiped.Count];
        list_item_not_equiped = new DisplayNode[list_equips_not_equiped.Count];
        list_item_yuanfen = new UERoot[list_yuanfen_equip.Count];

        // Relation rows are built eagerly, unlike the other two tabs. This lets onEquipGot and
        // OnEquipChange find a row at every index of list_yuanfen_equip.
        for (int i = 0; i < list_yuanfen_equip.Count; i++)
        {
            if (null == list_item_yuanfen[i])
            {
                list_item_yuanfen[i] = CreateItem(list_yuanfen_equip[i]);
            }
        }

        // The lookup order fixes which toggle is tab 0, 1 and 2, and therefore which curPage each
        // one selects.
        tbn_tabs[0] = root.GetUI("tbn_weizhuang") as UEToggleButton;
        tbn_tabs[1] = root.GetUI("tbn_zhuang") as UEToggleButton;
        tbn_tabs[2] = root.GetUI("tbn_yuanfen") as UEToggleButton;

        // Tabs respond on touch begin, not on click, and all three share OnTabButtonClick.
        foreach (UEToggleButton tbn in tbn_tabs)
        {
            tbn.OnTouchBegin = new TouchBeginEventHandler(OnTabButtonClick);
        }

        // While any of these three guides is still pending, the popup opens on the unequipped tab;
        // otherwise it opens on the relation tab.
        if (GuideUtil.need_guide("GUIDE_INDEX_SEE_HERO") || GuideUtil.need_guide("GUIDE_INDEX_EQUIP_FULL") || GuideUtil.need_guide("GUIDE_INDEX_HERO_EQUIP_MORE"))
        {
            SetCurrentTab(tbn_tabs[0]);
        }
        else
        {
            SetCurrentTab(tbn_tabs[2]);
        }

        // Bounds take the size of the loaded layout, so the node's touch area matches the popup.
        AddChild(root);
        Bounds = new Rectangle2D(root.Bounds.width, root.Bounds.height);

        // With TouchStopHere set, touches stop at this node, and the click handler closes the
        // popup through the same path as the close button.
        if (isBlankClick)
        {
            TouchStopHere = true;
            OnTouchClick = Onclick_TouchOut;
        }
    }

    /// <summary>
    /// Rebuilds list_yuanfen_equip from the hero's relation equipment ids, keeping only those whose
    /// config EquipID equals the id that equipData maps from equipType. The row caches are not
    /// touched here.
    /// </summary>
    public void UpdateYuanfenEquip()
    {
        if (list_yuanfen_equip.Count > 0)
        {
            list_yuanfen_equip.Clear();
        }
        List<string> allEquipIds = heroData.GetRelationEquip();
        foreach (string id in allEquipIds)
        {
            // GetDefaultEquipByTemplateID never returns null: it falls back to a config-built
            // placeholder when no free copy exists.
            EquipsItemData equip = GetDefaultEquipByTemplateID(id);
            if (equip.equipsConfig.EquipID == GameDataManager.Instance.equipData.EquipType2EquipID(equipType))
                list_yuanfen_equip.Add(equip);
        }
    }

    /// <summary>
    /// Returns the first owned copy of the template that no hero wears. If there is no copy, or
    /// every copy is worn, it returns a new placeholder whose config comes from equipConfig and
    /// whose fresh EquipView carries the computed main and secondary properties.
    /// </summary>
    public EquipsItemData GetDefaultEquipByTemplateID(string templateId)
    {
        List<EquipsItemData> list = GameDataManager.Instance.equipData.GetItemByTemplateId(templateId);
        if (list.Count > 0)
        {
            foreach(EquipsItemData item in list)
            {
                if(item.heroID == 0)
                {
                    return item;
                }
            }
        }
        EquipsItemData _equip = new EquipsItemData();
        _equip.equipsConfig = GameConfigManager.Instance.equipConfig.GetEquipById(templateId);
        _equip.equipView = new EquipView();
        // The property calls need equipsConfig already assigned on _equip, so they must come after
        // the config lookup.
        List<GrowableProperty> growProperty = GameDataManager.Instance.equipData.GetMainProperties(_equip);
        List<Property> property = GameDataManager.Instance.equipData.GetSecondProperties(_equip);
        _equip.equipView.growableProperties = growProperty.ToArray();
        _equip.equipView.properties = property.ToArray();
        return _equip;
    }

    /// <summary>
    /// When num &gt; 0, this finds the first relation entry whose config ID equals view.templateId
    /// and swaps the acquired view into it. It then restyles that row as owned and not equipped,
    /// and its click now equips directly. Only the first match is updated because of the break.
    /// </summary>
    private void onEquipGot(EquipView view, int num)
    {
        if (num > 0)
        {
            for (int i = 0; i < list_item_yuanfen.Length; i++ )
            {
                if (list_yuanfen_equip[i].equipsConfig.ID.Equals(view.templateId))
                {
                    UERoot root = list_item_yuanfen[i];
                    EquipsItemData equip = list_yuanfen_equip[i];
                    // Replaces the placeholder view, so later battle power and heroEquip calls use
                    // the real item's id.
                    equip.equipView = view;
                    (root.GetUI("lbl_wujiangming") as UELabel).Text = equip.equipsConfig.Name;
                    if(IsRelationEquip(equip.equipsConfig.ID))
                    {
                        root.GetUI("img_yfzb").Visible = true;
                    }
                    else
                    {
                        root.GetUI("img_yfzb").Visible = false;
                    }
                    (root.GetUI("cav_zhuangbeiyu") as UECanvas).Layout.SetImage(LoaderUtils.LoadImage("/common/", "ui_common_banheibian"), UILayoutStyle.Style.IMAGE_STYLE_ALL_9, 8);
                         
                    UELabel lbl_zhuangbeiyu01 = root.GetUI("lbl_zhuangbeiyu01") as UELabel;
                    lbl_zhuangbeiyu01.Text = LangManager.GetMsg(LangMsgType.LangMsgTypeDialog, "equip_unequiped");
                    lbl_zhuangbeiyu01.SetFontSize(20);
                    lbl_zhuangbeiyu01.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#fef500"));
                    lbl_zhuangbeiyu01.SetTextAnchor(Anchor.ANCHOR_HCENTER | Anchor.ANCHOR_VCENTER);
                    (root.GetUI("lbl_zhuangbeiyu02") as UELabel).Visible = false;
                    (root.GetUI("lbl_zhandouli02") as UELabel).Text = Convert.ToString(equip.equipView.battlePower);
                    // Overwrites the click handler set by UpdateUEItem, so the compose or acquire
                    // branch no longer runs for this row.
                    root.GetUI("cav_dianji").OnTouchClick = delegate(DisplayNode node)
                    {
                        heroEquip(node, equip);
                    };
                    break;
                }
            }
        }
    }

    /// <summary>
    /// When num &lt;= 0 and a relation entry's view id equals id, that entry reverts to a fresh
    /// EquipView with recomputed properties, making it a placeholder again. Every live relation row
    /// is then refilled through UpdateUEItem, whether or not an entry changed.
    /// </summary>
    private void OnEquipChange(EquipsItemData equip, string id, int num)
    {
        
        foreach (EquipsItemData item in list_yuanfen_equip)
        {
            if (num <= 0 && item.equipView.id == id)
            {
                item.equipView = new EquipView();
                List<GrowableProperty> growProperty = GameDataManager.Instance.equipData.GetMainProperties(item);
                List<Property> property = GameDataManager.Instance.equipData.GetSecondProperties(item);
                item.equipView.growableProperties = growProperty.ToArray();
                item.equipView.properties = property.ToArray();
                break;
            }
        }
        for (int i = 0; i < list_item_yuanfen.Length; i++)
        {
            // Rows that were never built or were already disposed are skipped.
            if (null != list_item_yuanfen[i] && !list_item_yuanfen[i].IsDispose)
            {
                UpdateUEItem(list_item_yuanfen[i], list_yuanfen_equip[i]);
            }
        }
    }

    /// <summary>
    /// The scroll pane calls this with grid coordinates, and gy is used directly as the index into
    /// the current tab's list. Besides the requested row, it builds up to 8 following rows ahead of
    /// scrolling. For example, gy = 3 with 6 items builds rows 3, 4 and 5, then stops when 3 + 3
    /// reaches 6. It returns null when curPage is not 1, 2 or 3.
    /// </summary>
    public DisplayNode OnChildEnterBounds(int gx, int gy)
    {
        DisplayNode node = null;
        if (curPage == 1)
        {
            if (null == list_item_not_equiped[gy])
            {
                list_item_not_equiped[gy] = CreateItem(list_equips_not_equiped[gy]);
            }
            node = (DisplayNode)list_item_not_equiped[gy];

            for (int j = 1; j <= 8; j++)
            {
                if (gy + j >= list_equips_not_equiped.Count)
                    break;
                if (null == list_item_not_equiped[gy + j])
                {
                    list_item_not_equiped[gy + j] = CreateItem(list_equips_not_equiped[gy + j]);
                }
            }
        }
        else if (curPage == 2)
        {
            if (null == list_item_equiped[gy])
            {
                list_item_equiped[gy] = CreateItem(list_equips_equiped[gy]);
            }
            node = (DisplayNode)list_item_equiped[gy];

            for (int j = 1; j <= 8; j++)
            {
                if (gy + j >= list_equips_equiped.Count)
                    break;
                if (null == list_item_equiped[gy + j])
                {
                    list_item_equiped[gy + j] = CreateItem(list_equips_equiped[gy + j]);
                }
            }
        }
        else if (curPage == 3)
        {
            // The relation tab has no look-ahead because its rows were built in the constructor.
            if (null == list_item_yuanfen[gy])
            {
                list_item_yuanfen[gy] = CreateItem(list_yuanfen_equip[gy]);
            }
            node = (DisplayNode)list_item_yuanfen[gy];
        }
        return node;
    }

    /// <summary>
    /// Disposes this node first, then removes both equipData handlers and disposes every cached
    /// row, including rows that were built but never scrolled into view. Null slots are skipped.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();

        GameDataManager.Instance.equipData.onEquipGot -= onEquipGot;
        GameDataManager.Instance.equipData.OnEquipChange -= OnEquipChange;

        foreach (DisplayNode node in list_item_equiped)
        {
            if (null != node)
                node.Dispose();
        }

        foreach (DisplayNode node in list_item_not_equiped)
        {
            if (null != node)
                node.Dispose();
        }

        foreach (DisplayNode node in list_item_yuanfen)
        {
            if (null != node)
                node.Dispose();
        }
    }

    //穿装备
    private void heroEquip(DisplayNode node, EquipsItemData data)
    {
        if (data.heroID == heroData.heroConfig.ID)
        {   
            Tip.Toast (LangManager.GetMsg(LangMsgType.LangMsgTypeDialog, "equip_is_mine"));
            return;	
        }

        // Guide completion runs before the server request, whatever the request's outcome.
        if (GuideUtil.need_guide("GUIDE_INDEX_SEE_HERO"))
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_SEE_HERO")});
        }

        // The relation guide completes only while the tutorial is on the equip-list step. For each
        // relation config, it follows Next once per level above 1 and compares that config's
        // Class1 with the chosen equip ID. For example, level 2 checks
        // GetYuanfenByUniID(config.Next)[0].Class1.
        if (GuideUtil.need_guide("GUIDE_INDEX_YUANFEN_EQUIP") && UETutoialSystem.GetInstance().GuidingIndex == UETutoialSystem.GuidingIndexType.GuidingIndexType_EquipList)
        {
            List<YuanfenBuffConfig> yuanfenConfigList = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByYuanfenID(heroData.heroConfig.Relationship.ToString());
            if (null != yuanfenConfigList)
            {
                for (int i = 0; i < yuanfenConfigList.Count; i++)
                {
                    if (UIUtils.GetRelationLevel(yuanfenConfigList[i], heroData) == 1)
                    {

                        if (yuanfenConfigList[i].Class1.Equals(data.equipsConfig.ID))
                        {
                            LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_YUANFEN_EQUIP") });
                            break;
                        }
                    }
                    else if (UIUtils.GetRelationLevel(yuanfenConfigList[i], heroData) == 2)
                    {
                        List<YuanfenBuffConfig> class2list = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(yuanfenConfigList[i].Next.ToString());
                        if (null != class2list && class2list.Count > 0)
                        {
                            if (null != class2list && class2list.Count > 0 && class2list[0].Class1.Equals(data.equipsConfig.ID))
                            {
                                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_YUANFEN_EQUIP") });
                                break;
                            }
                        }
                    }
                    else if (UIUtils.GetRelationLevel(yuanfenConfigList[i], heroData) == 3)
                    {
                        List<YuanfenBuffConfig> class2list = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(yuanfenConfigList[i].Next.ToString());
                        if (null != class2list && class2list.Count > 0)
                        {
                            List<YuanfenBuffConfig> class3list = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(class2list[0].Next.ToString());
                            if (null != class3list && class3list.Count > 0)
                            {
                                if (null != class3list && class3list.Count > 0 && class3list[0].Class1.Equals(data.equipsConfig.ID))
                                {
                                    LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_YUANFEN_EQUIP") });
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        // When opened from a TabUIHeroValue, that view's equipChangeUpdate is installed as the
        // roleData hook before the request is sent.
        if (this.Parent is TabUIHeroValue)
        {
            GameDataManager.Instance.roleData.OnEquipeChange = ((TabUIHeroValue)this.Parent).equipChangeUpdate;
        }
        HeroSession.SetHeroEquip(heroData.heroView.id, data.equipView.id, delegate()
        {
            // Clears the slot at data.position on the hero who wore the item before, found by
            // data.heroID.
            if (data.heroID > 0)
                GameDataManager.Instance.roleData.GetHeroByTemplateId(data.heroID).equips[(int)data.position] = null;

            // The item that currently fills the target slot on this hero is marked free, so it
            // counts as unequipped afterwards.
            if (heroData.equips[(int)data.position] != null)
            {
                heroData.equips[(int)data.position].heroID = 0;
            }

            // Assignment comes after both clears; reversing the order would make the slot check
            // above find the new item itself.
            data.heroID = heroData.heroConfig.ID;
            heroData.equips[(int)data.position] = data;
            // The popup removes itself before either handler runs, and coloseHandler fires before
            // successHandler.
            RemoveFromParent(true);
            if (null != coloseHandler)
                coloseHandler(node);
            if (null != successHandler)
                successHandler(node);
            MusicMgr.Instance.PlayUIEffectMusic("ui_chuanzhuangbei");
        });
    }

    /// <summary>
    /// Keeps the touched toggle selected, so a second touch on the current tab still leaves it
    /// selected and rebuilds its grid.
    /// </summary>
    private void OnTabButtonClick(DisplayNode s)
    {
        UEToggleButton tbn = s as UEToggleButton;
        if (!tbn.IsSelect)
        {
            tbn.IsSelect = true;
        }
        SetCurrentTab(tbn);
    }

    /// <summary>
    /// Deselects the previous toggle only when the tab actually changes, but always calls
    /// filterEquips. Selecting the same tab again therefore resets its scroll grid.
    /// </summary>
    private void SetCurrentTab(UEToggleButton tbn)
    {
        if (tbn_current != tbn)
        {
            if (tbn_current != null)
                tbn_current.IsSelect = false;
            tbn_current = tbn;
            tbn.IsSelect = true;
        }
        filterEquips();
    }

    /// <summary>
    /// Stops any scrolling and clears the grid before setting curPage and re-initialising with the
    /// new tab's count. curPage must be set before Initialize, because the pane then asks
    /// OnChildEnterBounds for rows. The size arguments are the same for all three tabs; only the
    /// item count differs.
    /// </summary>
    private void filterEquips()
    {
        scl_zhuangbeiliebiao.StopScroll();
        scl_zhuangbeiliebiao.ClearGrid(false);
        if (tbn_current == tbn_tabs[0])
        {
            curPage = 1;
            scl_zhuangbeiliebiao.Initialize(416, 160, list_equips_not_equiped.Count, 1);
        }
        else if (tbn_current == tbn_tabs[1])
        {
            curPage = 2;
            scl_zhuangbeiliebiao.Initialize(416, 160, list_equips_equiped.Count, 1);
        }
        else if (tbn_current == tbn_tabs[2])
        {
            curPage = 3;
            scl_zhuangbeiliebiao.Initialize(416, 160, list_yuanfen_equip.Count, 1);
        }
    }

    

    /// <summary>
    /// Same close sequence as the close button: remove first, then notify.
    /// </summary>
    private void Onclick_TouchOut(DisplayNode s)
    {
        RemoveFromParent(true);
        if (coloseHandler != null)
            coloseHandler(s);
    }

    /// <summary>
    /// Remembers root's current X and Y as the target, moves root one width to the left, and eases
    /// it back in over 0.5 s. With smooth false, this does nothing.
    /// </summary>
    public void Show(bool smooth = true)
    {
        if (smooth)
        {
            MoveAction movein = new MoveAction();
            movein.TargetX = root.X;
            movein.TargetY = root.Y;
            movein.TransitionsType = Transitions.EASE_IN_OUT;
            movein.Duration = 0.5f;
            root.X = -root.Width;
            root.AddAction(movein);
        }
    }
    /// <summary>
    /// Slides root one width to the left over 0.5 s and removes the popup only after the move
    /// finishes; with smooth false, it removes the popup at once.
    /// </summary>
    public void Close(bool smooth = true)
    {
        if (smooth)
        {
            MoveAction moveout = new MoveAction();
            moveout.TargetX = -root.Width;
            moveout.TargetY = root.Y;
            moveout.TransitionsType = Transitions.EASE_IN;
            moveout.Duration = 0.5f;
            root.AddAction(moveout);
            moveout.ActionFinishCallBack += delegate(IActionCompment sender)
            {
                RemoveFromParent(true);
            };
        }
        else
        {
            RemoveFromParent(true);
        }
    }

    /// <summary>
    /// Each call loads a new row layout; callers store the result in the cache slot for that index.
    /// </summary>
    private UERoot CreateItem(EquipsItemData equip)
    {

        UERoot root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/zhuangbei/ui_zhuangbei_genghuan_zhuangbei001.gui.xml") as UERoot;
        UpdateUEItem(root, equip);
        return root;
    }
    
    /// <summary>
    /// Fills one row: name with piece or level suffix, quality colour, a newly added icon, battle
    /// power, the status banner, up to two main and two secondary property lines, and touch
    /// handlers. An equipView.level of 0 means the item is not owned. The click handler captures
    /// hasNum as it was when this method ran.
    /// </summary>
    public void UpdateUEItem(UERoot mRoot, EquipsItemData equip)
    {
        UECanvas cav_wujiang001 = mRoot.GetUI("cav_wujiang001") as UECanvas;
        UELabel lbl_wujiangming = mRoot.GetUI("lbl_wujiangming") as UELabel;
        UECanvas cav_zhuangbei = mRoot.GetUI("cav_zhuangbei") as UECanvas;
        UELabel lbl_zhandouli02 = mRoot.GetUI("lbl_zhandouli02") as UELabel;
        UELabel lbl_zhuangbeiyu01 = mRoot.GetUI("lbl_zhuangbeiyu01") as UELabel;
        UELabel lbl_zhuangbeiyu02 = mRoot.GetUI("lbl_zhuangbeiyu02") as UELabel;
        
        lbl_wujiangming.Text = equip.equipsConfig.Name;

        // hasNum is the count on the first prop item whose value matches the equip ID, or 0 if
        // there is none; it is compared with pieceCount.
        List<PropsItemData> itemList = GameDataManager.Instance.itemData.GetItemByPropValue(equip.equipsConfig.ID);
        int hasNum = itemList.Count == 0 ? 0 : itemList[0].itemView.num;
        // Unowned items of quality 2 or higher show owned/needed pieces, for example "Name(3/10)".
        // Owned items show their level only above 1, for example level 5 gives "Name(5)".
        if (equip.equipView.level == 0)
        {
            if (equip.equipsConfig.qColorId >= 2)
            {
                UELabel bg = lbl_wujiangming;
                bg.Text = bg.Text + "(" + hasNum + "/" + equip.equipsConfig.pieceCount + ")";
            }
        }
        else
        {
            UELabel bg = lbl_wujiangming;
            bg.Text = bg.Text + (equip.equipView.level > 1 ? "(" + equip.equipView.level + ")" : "");

            // img_yfzb is only set in the owned branch, so for level-0 rows it keeps whatever the
            // layout or an earlier refill left.
            if(IsRelationEquip(equip.equipsConfig.ID))
            {
                mRoot.GetUI("img_yfzb").Visible = true;
            }
            else
            {
                mRoot.GetUI("img_yfzb").Visible = false;
            }
        }
        lbl_wujiangming.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA((QualityColor)equip.equipsConfig.qColorId));

        // Adds a new icon child each time this method fills the row.
        MFUIIcon88 icon_item = new MFUIIcon88();
        icon_item.SetItem(equip);
        cav_zhuangbei.AddChild(icon_item);

        // A battle power of 0 shows the "equip_score_unkown" text instead of a number.
        lbl_zhandouli02.Text = equip.equipView.battlePower == 0 ?LangManager.GetMsg(LangMsgType.LangMsgTypeDialog, "equip_score_unkown"):Convert.ToString(equip.equipView.battlePower);

        UECanvas cav_zhuangbeiyu = mRoot.GetUI("cav_zhuangbeiyu") as UECanvas;
        // The wearer is looked up by heroID; a non-null result puts the row in the worn state and
        // shows the wearer's name in quality colour.
        HeroData heroData = GameDataManager.Instance.roleData.GetHeroByTemplateId(equip.heroID);

        if (heroData != null)
        {
            Image img = LoaderUtils.LoadImage("/common/", "ui_common_zhenfaxuanzhong");
            cav_wujiang001.Layout.SetImage(img, UILayoutStyle.Style.IMAGE_STYLE_ALL_9, 30);
            lbl_zhuangbeiyu01.Text = LangManager.GetMsg(LangMsgType.LangMsgTypeDialog, "equip_equiped");
            lbl_zhuangbeiyu01.SetFontSize(20);

            lbl_zhuangbeiyu02.Visible = true;
            lbl_zhuangbeiyu02.Text = heroData.heroConfig.Name;
            lbl_zhuangbeiyu02.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(heroData.Color));
        }
        else
        {
            lbl_zhuangbeiyu02.Visible = false;
            Image img = LoaderUtils.LoadImage("/common/", "ui_common_zhenfaweixuanzhong001");
            cav_wujiang001.Layout.SetImage(img, UILayoutStyle.Style.IMAGE_STYLE_ALL_9, 30);

            // For unowned items, the banner tells whether they can be composed now.
            if (equip.equipView.level == 0)
            {
                cav_zhuangbeiyu.Layout.SetImage(LoaderUtils.LoadImage("/common/", "ui_guanka_tongyongbantouming50"), UILayoutStyle.Style.IMAGE_STYLE_ALL_9, 14);
                int hasPieceNum = 0;
                int needPieceNum = 0;
                int needPieceNum1 = 0;
                int hasPieceNum1 = 0;
                // For quality 4 and higher with ReqExdItem == 1, Item1 and Item2 are
                // "templateId*count" strings. The owned count is the number of copies of that
                // template minus the worn ones. For example, "A*2" with 3 copies of which 1 is
                // worn gives 2 owned and 2 needed.
                if (equip.equipsConfig.qColorId >= 4 && equip.equipsConfig.ReqExdItem == 1)
                {
                    string[] item1 = equip.equipsConfig.Item1.Split('*');
                    needPieceNum = Convert.ToInt32(item1[1]);
                    List<EquipsItemData> equipData = GameDataManager.Instance.equipData.GetItemByTemplateId(item1[0]);
                    hasPieceNum = equipData.Count;
                    for (int i = 0; i < equipData.Count; i++)
                    {
                        if (equipData[i].heroID != 0)
                            hasPieceNum--;
                    }

                    string[] item2 = equip.equipsConfig.Item2.Split('*');
                    needPieceNum1 = Convert.ToInt32(item2[1]);
                    List<EquipsItemData> equipData1 = GameDataManager.Instance.equipData.GetItemByTemplateId(item2[0]);
                    hasPieceNum1 = equipData1.Count;
                    for (int i = 0; i < equipData1.Count; i++)
                    {
                        if (equipData1[i].heroID != 0)
                            hasPieceNum1--;
                    }
                }
                
                // Items below quality 4 need only enough pieces. Items of quality 4 or higher need
                // ReqExdItem == 1, both extra counts met and enough pieces. So quality 4 or higher
                // with ReqExdItem other than 1 always shows "equip_not_got".
                if ((equip.equipsConfig.qColorId < 4 && hasNum >= equip.equipsConfig.pieceCount) || (equip.equipsConfig.qColorId >= 4 && equip.equipsConfig.ReqExdItem == 1 && hasPieceNum >= needPieceNum && hasPieceNum1 >= needPieceNum1 && hasNum >= equip.equipsConfig.pieceCount))
                {
                    lbl_zhuangbeiyu01.Text = LangManager.GetMsg(LangMsgType.LangMsgTypeDialog, "equip_can_composite");
                    lbl_zhuangbeiyu01.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#3cff00"));
                    lbl_zhuangbeiyu01.SetFontSize(20);
                    lbl_zhuangbeiyu01.SetTextAnchor(Anchor.ANCHOR_TOP | Anchor.ANCHOR_HCENTER);
                }
                else
                {
                    lbl_zhuangbeiyu01.Text = LangManager.GetMsg(LangMsgType.LangMsgTypeDialog, "equip_not_got");
                    lbl_zhuangbeiyu01.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#fef500"));
                    lbl_zhuangbeiyu01.SetFontSize(18);
                }
            }
            else
            {
                // Owned but not worn.
                lbl_zhuangbeiyu01.Text = LangManager.GetMsg(LangMsgType.LangMsgTypeDialog, "equip_unequiped");
                lbl_zhuangbeiyu01.SetFontSize(20);
            }
        }

        UETextBoxHtml txt_zsx1 = mRoot.GetUI("tbh_zhushuxing01") as UETextBoxHtml;
        UETextBoxHtml txt_zsx2 = mRoot.GetUI("tbh_zhushuxing02") as UETextBoxHtml;
        UETextBoxHtml txt_fsx1 = mRoot.GetUI("tbh_fushuxing01") as UETextBoxHtml;
        UETextBoxHtml txt_fsx2 = mRoot.GetUI("tbh_fushuxing02") as UETextBoxHtml;
        
        // With a single main property, the secondary lines move up (Y 21 and, if there are two,
        // 43) to fill the gap. MainProperty() must have at least one entry, because index 0 is
        // read below without a check.
        if(equip.MainProperty().Count == 1)
        {
            if (equip.SecondProperty().Count == 2)
            {
                txt_fsx2.Y = 43;
            }
            txt_fsx1.Y = 21;
        }

        // 主属性
        txt_zsx1.RichTextLayer.SetString(UIUtils.FormatHtmlText(LangManager.GetMsg(LangMsgType.LangMsgTypeDialog, "equip_propery"),
            new object[]{
            PropertyCompareUtil.Instance.GetShowText(equip.MainProperty()[0].code),
            PropertyCompareUtil.Instance.GetNumIsPer(equip.MainProperty()[0].value, equip.MainProperty()[0].code),
            UIUtils.ParseColorHexARGBFromHtml("#3CFF00")
            }));

        if (equip.MainProperty().Count >= 2)
        {
            txt_zsx2.RichTextLayer.SetString(UIUtils.FormatHtmlText(LangManager.GetMsg(LangMsgType.LangMsgTypeDialog, "equip_propery"),
            new object[]{
            PropertyCompareUtil.Instance.GetShowText(equip.MainProperty()[1].code),
            PropertyCompareUtil.Instance.GetNumIsPer(equip.MainProperty()[1].value, equip.MainProperty()[1].code),
            UIUtils.ParseColorHexARGBFromHtml("#3CFF00")
            }));
        }

        // 附属性
        if (equip.SecondProperty().Count >= 1)
        {
            txt_fsx1.RichTextLayer.SetString(UIUtils.FormatHtmlText(LangManager.GetMsg(LangMsgType.LangMsgTypeDialog, "equip_propery"),
                new object[]{
            PropertyCompareUtil.Instance.GetShowText(equip.SecondProperty()[0].code),
            PropertyCompareUtil.Instance.GetNumIsPer(equip.SecondProperty()[0].value, equip.SecondProperty()[0].code),
            UIUtils.ParseColorHexARGBFromHtml("#3CFF00")
                }));
            if (equip.SecondProperty().Count >= 2)
            {
                txt_fsx2.RichTextLayer.SetString(UIUtils.FormatHtmlText(LangManager.GetMsg(LangMsgType.LangMsgTypeDialog, "equip_propery"),
                    new object[]{
            PropertyCompareUtil.Instance.GetShowText(equip.SecondProperty()[1].code),
            PropertyCompareUtil.Instance.GetNumIsPer(equip.SecondProperty()[1].value, equip.SecondProperty()[1].code),
            UIUtils.ParseColorHexARGBFromHtml("#3CFF00")
                }));
            }
        }



        // img_xuanzhong shows only while a touch is held on the row, and it hides on release or
        // when the touch leaves.
        UECanvas cav_dianji = mRoot.GetUI("cav_dianji") as UECanvas;
        cav_dianji.OnTouchBegin = delegate(DisplayNode node)
        {
            mRoot.GetUI("img_xuanzhong").Visible = true;
        };
        cav_dianji.OnTouchEnd = delegate(DisplayNode node)
        {
            mRoot.GetUI("img_xuanzhong").Visible = false;
        };
        cav_dianji.OnTouchOut = delegate(DisplayNode node)
        {
            mRoot.GetUI("img_xuanzhong").Visible = false;
        };
        // Owned items are equipped directly. Unowned items below quality 4 are composed when
        // hasNum reaches pieceCount, or else open the acquire view. Items of quality 4 or higher
        // open the compound view, whatever their counts.
        cav_dianji.OnTouchClick = delegate(DisplayNode node)
        {
            MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");
            if (equip.equipView.level == 0)
            {
                if (equip.equipsConfig.qColorId < 4)
                {
                    if (hasNum >= equip.equipsConfig.pieceCount)
                    {
                        // Compose returns a Lua table literal; it is evaluated with "return "
                        // prepended to read its itemId, the id of the new item.
                        PillageSession.Compose(equip.equipsConfig.ID, delegate(string result)
                        {
                            string equipId = ((SLua.LuaTable)XSanguoLuaEngine.Lua.doString("return " + result))["itemId"].ToString();
                            MFUIFormBase gainAward = (MFUIFormBase)LuaSupport.CallLuaClassMethodT("script.State.StatePillage.PopWindowItemUI", "Show4Charp", new object[] { 1, equip.equipsConfig, LangManager.GetMsg(LangMsgType.LangMsgTypePilage, "p_tip_1").Replace("%s", "" + equip.equipsConfig.Name + "") , equipId});
                            gainAward.eventClose += delegate(MFUIFormBase s)
                            {
                                // When the award popup closes, the row is restyled as owned and
                                // its click rebinds to equip the composed item. If that item
                                // cannot be found, the click only plays the sound.
                                lbl_wujiangming.Text = equip.equipsConfig.Name;
                                lbl_zhuangbeiyu01.Text = LangManager.GetMsg(LangMsgType.LangMsgTypeDialog, "equip_unequiped");

                                lbl_zhuangbeiyu01.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#eeeb9e"));

                                EquipsItemData composeEquip = GameDataManager.Instance.equipData.GetItemById(equipId);
                                if(null != composeEquip)
                                {
                                    lbl_zhandouli02.Text = Convert.ToString(composeEquip.equipView.battlePower);
                                }
                                else
                                {
                                    lbl_zhandouli02.Text = LangManager.GetMsg(LangMsgType.LangMsgTypeDialog, "equip_score_unkown");
                                }
                                mRoot.GetUI("img_yfzb").Visible = true;
                                cav_dianji.OnTouchClick = delegate(DisplayNode nd)
                                {
                                    MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");
                                    if (null != composeEquip)
                                        heroEquip(node, composeEquip);
                                };
                            };
                        }, () =>
                        {
                        });

                    }
                    else
                    {
                        // The HeroSoulAcquire static flags are reset and the relation-equip flag
                        // matching putOn is set before the view is built; equip and herodata are
                        // handed over the same way.
                        HeroSoulAcquire.uiFromOrangeCompound = false;
                        HeroSoulAcquire.uiFromGenghuanOrangeCompound = false;
                        HeroSoulAcquire.uiFromHeroSoulAcquire = false;
						if (putOn) {
                	        HeroSoulAcquire.uiFromRelationEquip = true;
						} else {
							HeroSoulAcquire.uiFromGenghuanRelationEquip = true;
						}
                	        HeroSoulAcquire.equip = equip;
                	        HeroSoulAcquire.herodata = this.heroData;
                       // For quality 2 and higher, the id passed is the prop template ItemID found
                       // from the equip ID; for lower qualities, the equip ID itself is passed.
                       new HeroSoulAcquire(null, equip.equipsConfig.ID, equip.equipsConfig.qColorId >= 2 ? GameConfigManager.Instance.propsConfig.GetPropsTemplateByPropValue(equip.equipsConfig.ID).ItemID : equip.equipsConfig.ID, hasNum, equip.equipsConfig.pieceCount).Show();

                    }
                }
                else
                {
                    if (putOn)
                    {
                        // For the compound view, the flag depends on putOn, and the relation-equip
                        // flags are cleared.
                        HeroSoulAcquire.uiFromOrangeCompound = true;
                    }
                    else
                    {
                        HeroSoulAcquire.uiFromGenghuanOrangeCompound = true;
                    }
                    HeroSoulAcquire.uiFromHeroSoulAcquire = false;
                    HeroSoulAcquire.uiFromRelationEquip = false;
                    HeroSoulAcquire.uiFromGenghuanRelationEquip = false;
                    HeroSoulAcquire.equip = equip;
                    HeroSoulAcquire.equipOrange = equip;
                    HeroSoulAcquire.herodata = this.heroData;

					MFUIFormBase compondYellowEquip = (MFUIFormBase)LuaSupport.CallLuaClassMethodT("script.State.StatePillage.CompoundYellowEquip", "Show",new object[]{equip,true});
					// When the Lua compound window closes, this popup is made visible again.
					compondYellowEquip.eventClose += delegate(MFUIFormBase s) {
						this.Visible = true;
					};
                }
            }
            else
            {
                heroEquip(node, equip);
            }
        };
    }

    /// <summary>
    /// Linear scan of list_yuanfen_equip by config ID; the row's img_yfzb marker is shown only when
    /// this returns true.
    /// </summary>
    private bool IsRelationEquip(string templateId)
    {
        foreach(EquipsItemData item in list_yuanfen_equip)
        {
            if(item.equipsConfig.ID.Equals(templateId))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Orders by battle power, highest first: for 500 and 800, Compare returns 800 - 500 = 300, so
    /// the 800 item sorts before the 500 one.
    /// </summary>
    private class EquipCompare : IComparer<EquipsItemData>
    {
        int IComparer<EquipsItemData>.Compare(EquipsItemData item1, EquipsItemData item2)
        {
            int res = 0;
            res = item2.equipView.battlePower - item1.equipView.battlePower;
            return res;
        }
    }
}
