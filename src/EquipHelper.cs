/*
 * Models the player's equipment items and keeps them in one list that hero slots and other code
 * read. EquipsItemData pairs an item's config row with its server view and the ID of the hero
 * wearing it, and derives slot, quality and property lists from them. EquipData.LoadConfig must
 * run first: it loads the equipment config tables, builds items from the role's item views and
 * links each worn piece to its hero. EquipChange then applies item updates to the list and raises
 * C# and Lua events. The lookup, fragment-sorting and upgrade-hint helpers read the same list.
 */
using System;
using System.Collections.Generic;
using SLua;
using com.GardeVan.Protocol;

/*
 * 装备
 * 
 */
public class EquipsItemData : Item
{
    /// <summary>
    /// Config row for this equipment; position, qualityColor and the config-based property lists in
    /// EquipData read it.
    /// </summary>
    public EquipConfig equipsConfig;
    /// <summary>
    /// Server state of the item; when it is null, position falls back to the config's EquipID.
    /// </summary>
    public EquipView equipView;
    public int heroID = 0;//装备所属英雄 0 为未装备

    /// <summary>
    /// Returns a new EquipView with the scalar fields copied and each growable and secondary
    /// property replaced by its Clone, so the copy has its own arrays; both source arrays must be
    /// non-null.
    /// </summary>
    public EquipView equipViewCopy
    {
        get
        {
            EquipView copyEquipView = new EquipView();
            copyEquipView.id = equipView.id;
            copyEquipView.iType = equipView.iType;
            copyEquipView.templateId = equipView.templateId;
            copyEquipView.num = equipView.num;
            copyEquipView.type = equipView.type;
            copyEquipView.level = equipView.level;
            copyEquipView.star = equipView.star;
            copyEquipView.starExp = equipView.starExp;
            copyEquipView.battlePower = equipView.battlePower;

            copyEquipView.growableProperties = equipView.growableProperties;
            copyEquipView.properties = equipView.properties;
            copyEquipView.growableProperties = new GrowableProperty[equipView.growableProperties.Length];
            for (int i = 0; i < equipView.growableProperties.Length; i++)
            {
                copyEquipView.growableProperties[i] = equipView.growableProperties[i].Clone();
            }
            copyEquipView.properties = new Property[equipView.properties.Length];
            for (int i = 0; i < equipView.properties.Length; i++)
            {
                copyEquipView.properties[i] = equipView.properties[i].Clone();
            }
            return copyEquipView;
        }

    }

    public QualityColor qualityColor
    {
        get
        {
			// Casts qColorId straight to the enum with no range check.
			return (QualityColor)(this.equipsConfig.qColorId);
        }
    }

    public int positionInt
    {
        get
        {
            // Integer form of position, the same value LoadConfig uses to index hero.equips.
            return (int)this.position;
        }
    }

    public EquipPositionUI position
    {
        get
        {
            EquipType type;

            // With a server view, the type comes from the view; otherwise the config's EquipID is
            // reduced by one, so EquipID 3 becomes EquipType value 2.
            if (equipView != null)
            {//已穿装备
                type = equipView.type;
            }
            else
            {//未穿装备
                type = (EquipType)(equipsConfig.EquipID - 1);
            }

            switch (type)
            {
                case EquipType.EquipTypeHead: return EquipPositionUI.EquipPositionHead;
                case EquipType.EquipTypeWeapon: return EquipPositionUI.EquipPositionWeapon;
                case EquipType.EquipTypeClothes: return EquipPositionUI.EquipPositionClothes;
                case EquipType.EquipTypeShoe: return EquipPositionUI.EquipPositionShoe;
                case EquipType.EquipTypeDecoration: return EquipPositionUI.EquipPositionDecoration;
				// Treasure and horse map to one UI slot, so a hero's slot array holds only one of
				// them.
				case EquipType.EquipTypeTreasure: return EquipPositionUI.EquipPositionTreasureOrHorse;
				case EquipType.EquipTypeHorse: return EquipPositionUI.EquipPositionTreasureOrHorse;
				// Unknown types are logged and fall back to the head slot instead of throwing.
				default: Debuger.LogError(LangManager.GetMsg(LangMsgType.Data,"data_12") + type); return EquipPositionUI.EquipPositionHead;
            }
        }
    }
    /// <summary>
    /// 装备的主属性
    /// </summary>
    /// <returns></returns>
    public List<GrowableProperty> MainProperty()
    {
        // Copies references into a new list without cloning, so changes to the elements affect
        // equipView; a null view or array gives an empty list.
        List<GrowableProperty> growableProperties = new List<GrowableProperty>();
        if (equipView != null && equipView.growableProperties != null)
        {
            for (int i = 0; i < equipView.growableProperties.Length; i++)
            {
                growableProperties.Add(equipView.growableProperties[i]);
            }
        }
        return growableProperties;
    }
    /// <summary>
    /// 装备的副属性
    /// </summary>
    /// <returns></returns>
    public List<Property> SecondProperty()
    {
        // Same as MainProperty, but for the secondary property array; gives an empty list when the
        // view or the array is null.
        List<Property> properties = new List<Property>();
        if (equipView != null && equipView.properties != null)
        {
            for (int i = 0; i < equipView.properties.Length; i++)
            {
                properties.Add(equipView.properties[i]);
            }
        }
        return properties;
    }

    /// <summary>
    /// 装备并强化加成的主属性
    /// </summary>
    /// <returns></returns>
    public List<GrowableProperty> MainProperty(EquipView _equipView)
    {
        // Works like the overload without parameters, but reads the given view instead of this
        // item's.
        List<GrowableProperty> growableProperties = new List<GrowableProperty>();
        if (_equipView != null && _equipView.growableProperties != null)
        {
            for (int i = 0; i < _equipView.growableProperties.Length; i++)
            {
                growableProperties.Add(_equipView.growableProperties[i]);
            }
        }
        return growableProperties;
    }
    /// <summary>
    /// 装备的副属性
    /// </summary>
    /// <returns></returns>
    public List<Property> SecondProperty(EquipView _equipView)
    {
        List<Property> properties = new List<Property>();
        if (_equipView != null && _equipView.properties != null)
        {
            for (int i = 0; i < _equipView.properties.Length; i++)
            {
                properties.Add(_equipView.properties[i]);
            }
        }
        return properties;
    }
}
/// <summary>
/// Holds the owned-equipment list, builds it from role data and raises events when it changes.
/// </summary>
public class EquipData {
    public delegate void DelegateItemChanged(EquipView ret);
    public delegate void DelegateRefreshEquipView();

    /// <summary>
    /// Every equipment item the role owns; null until LoadConfig assigns it, and replaced by a new
    /// list on each call.
    /// </summary>
    public List<EquipsItemData> items;
    public DelegateItemChanged eventItemChanged;

    public DelegateRefreshEquipView refreshEquipView;
    /// <summary>
    /// Lua-side versions of onEquipGot and OnEquipChange; EquipChange raises each of them alongside
    /// its C# event.
    /// </summary>
    public LuaEvent LuaOnEquipGot = new LuaEvent();
    public LuaEvent LuaOnEquipChange = new LuaEvent();
    public System.Action<EquipView, int> onEquipGot;
    public System.Action<EquipsItemData, string, int> OnEquipChange;
    public int equipClickIndex;

    public void ItemChanged(EquipView ret)
    {
        // Notifies the item listener first and then the view refresher; either one may be unset.
        if (eventItemChanged != null)
            eventItemChanged(ret);

        if (refreshEquipView != null)
            refreshEquipView();
    }

    public EquipsItemData GetItemById(string id)
    {
        // Linear scan that returns the first item whose server view ID matches, or null.
        foreach (EquipsItemData item in items)
        {
            if (item.equipView.id == id)
                return item;
        }
        return null;
    }

    public List<EquipsItemData> GetItemByTemplateId(string id)
    {
        List<EquipsItemData> rlt = new List<EquipsItemData>();
        foreach (EquipsItemData item in items)
        {
            // Matches on the config ID, so it returns every owned copy of one template.
            if (item.equipsConfig.ID == id)
                rlt.Add(item);
        }
        return rlt;
    }


    public int GetItemNum(string id)
    {
        // Counts list entries rather than summing the num field of their views.
        return GetItemByTemplateId(id).Count;
    }

    /// <summary>
    /// 获取装备场景界面的主属性显示列表
    /// </summary>
    /// <param name="equipData"></param>
    /// <returns></returns>
    public List<GrowableProperty> GetMainProperties(EquipsItemData equipData)//获取装备场景界面的主属性显示列表
    {
        // Replaces the item's equipView with a new empty one, so after this call the item no
        // longer holds its earlier server view. The list is built from config only: each of the
        // two main slots is added when its name is set, and GetEng turns the name into the
        // property code.
        equipData.equipView = new EquipView();
        List<GrowableProperty> growableProperties = new List<GrowableProperty>();
        if (!string.IsNullOrEmpty(equipData.equipsConfig.MainProp1))//存在才赋值
        {
            GrowableProperty growableProperty1 = new GrowableProperty();
            growableProperty1.code = PropertyCompareUtil.Instance.GetEng(equipData.equipsConfig.MainProp1);
            growableProperty1.value = equipData.equipsConfig.Value1;
            growableProperties.Add(growableProperty1);
        }
        if (!string.IsNullOrEmpty(equipData.equipsConfig.MainProp2))//存在才赋值
        {
            GrowableProperty growableProperty2 = new GrowableProperty();
            growableProperty2.code = PropertyCompareUtil.Instance.GetEng(equipData.equipsConfig.MainProp2);
            growableProperty2.value = equipData.equipsConfig.Value2;
            growableProperties.Add(growableProperty2);
        }
        return growableProperties;
    }
    /// <summary>
    /// 获取装备界面的二级属性显示列表
    /// </summary>
    /// <param name="equipData"></param>
    /// <returns></returns>
    public List<Property> GetSecondProperties(EquipsItemData equipData)
    {
        // Also resets equipView to a new empty view, then adds each of the two secondary config
        // slots whose name is set.
        equipData.equipView = new EquipView();
        List<Property> properties = new List<Property>();
        if (!string.IsNullOrEmpty(equipData.equipsConfig.SecProp1))//存在才赋值
        {
            Property pro1 = new Property();
            pro1.code = PropertyCompareUtil.Instance.GetEng(equipData.equipsConfig.SecProp1);
            pro1.value = equipData.equipsConfig.SecValue1;
            properties.Add(pro1);
                    }
        if (!string.IsNullOrEmpty(equipData.equipsConfig.SecProp2))//存在才赋值
        {
            Property pro2 = new Property();
            pro2.code = PropertyCompareUtil.Instance.GetEng(equipData.equipsConfig.SecProp2);
            pro2.value = equipData.equipsConfig.SecValue2;
            properties.Add(pro2);
        }
            return properties;
    }

    /// <summary>
    /// 获取碎片形式的装备列表(多碎片装发返回多个)，按可合成排序（强到弱） ==> 不可合成排序（按颜色）
    /// </summary>
    public List<EquipConfig> GetEquipsInFragment()
    {
        // Keyed by equipment ID, so several items that point to the same equipment add it only
        // once.
        Dictionary<string, EquipConfig> fragHash = new Dictionary<string, EquipConfig>();

        foreach (PropsItemData item in GameDataManager.Instance.itemData.items)
        {
            if(item==null || item.propsConfig == null)
            {
                continue;
            }
            // The item's PropValue is used as an equipment ID; items whose value matches no
            // equipment config are skipped.
            string id = item.propsConfig.PropValue;//每个item对应表有的一对一的 item.propsConfig.PropValue的id
            EquipConfig equipConfig = GameConfigManager.Instance.equipConfig.GetEquipById(id);
            if (equipConfig != null)
            {
                if (!fragHash.ContainsKey(id))
                {
                    fragHash[id] = equipConfig;
                }
            }
        }

        List<EquipConfig> rlt = new List<EquipConfig>(fragHash.Values);//把字典值拿出来放在list中即可

        //可合成的排序（按颜色） ==> 不可合成排序（按颜色）
        rlt.Sort((EquipConfig config1, EquipConfig config2) => {

            // pieceCtNo must parse as an int, or the sort throws.
            bool c1 = GameDataManager.Instance.itemData.IsComposable(config1.ID, int.Parse(config1.pieceCtNo), config1.pieceCount);
            bool c2 = GameDataManager.Instance.itemData.IsComposable(config2.ID, int.Parse(config2.pieceCtNo), config2.pieceCount);
            // Composable configs sort before the others. Within each group, higher qColorId comes
            // first and ties go to the lower EquipID. For example, two composable configs with
            // qColorId 3 and 5 return 5 - 3 = 2, which puts the colour-5 one first.
            if (c1 && c2)
            {
                if (config1.qColorId != config2.qColorId)
                {
                    return config2.qColorId - config1.qColorId;
                }
                else
                {
                    return config1.EquipID - config2.EquipID;
                }
            }
            else if (c1 && !c2)
            {
                return -1;
            }
            else if (!c1 && c2)
            {
                return 1;
            }
            if (config1.qColorId != config2.qColorId)
            {
                return config2.qColorId - config1.qColorId;
            }
            else
            {
                return config1.EquipID - config2.EquipID;
            }
        });

        return rlt;
    }

    public void EquipChange(EquipView equip)
    {
        EquipsItemData item = GetItemById(equip.id);//id等于equip.id

        // A zero or negative count removes the item if it is held; the change events below still
        // fire, with a null item when none was held.
        if (equip.num <= 0)
        {
            if (item != null)
            {
                items.Remove(item);
            }
        }
        else if (item != null)
        {
            // Only increases raise the got events: an old count of 2 and a new count of 5 give
            // changedNum 3, while going from 5 to 2 only replaces the view.
            int changedNum = equip.num - item.equipView.num;
            if (changedNum > 0)
            {
                if (onEquipGot != null)
                {
                    onEquipGot(equip, changedNum);
                }
                LuaOnEquipGot.Invoke(item, changedNum);
            }
            // The whole view is replaced, so the item keeps its config and heroID but takes every
            // other field from the update.
            item.equipView = equip;
        }
        else
        {
            // A new item reports its full count as gained, starts with heroID 0, and gets its
            // config from templateId.
            if (onEquipGot != null)
            {
                onEquipGot(equip, equip.num);
            }
            LuaOnEquipGot.Invoke(equip, equip.num);
            item = new EquipsItemData();
            item.equipView = equip;
            item.equipsConfig = GameConfigManager.Instance.equipConfig.GetEquipById(equip.templateId);//equipConfig
            items.Add(item);
        }

        // Every branch reaches this point, so listeners hear about additions, count changes and
        // removals alike.
        LuaOnEquipChange.Invoke(item);

        if (OnEquipChange != null)
        {
            OnEquipChange(item, equip.id, equip.num);//equip.id
        }
    }

    //读取装备相关配置,id,templateId | 装备ID（EquipID）装备等级（EquipLv）
    public void LoadConfig()
    {
        // The config tables are loaded before the list is built because GetEquipById below reads
        // them.
        GameConfigManager.Instance.equipConfig.LoadEquipConfig();
        GameConfigManager.Instance.equipConfig.LoadStrengthenMoneyConfig();
        GameConfigManager.Instance.equipConfig.LoadChongzhuConfig();
        GameConfigManager.Instance.equipConfig.LoadShengxingConfig();
        GameConfigManager.Instance.equipConfig.LoadTypeCompareConfig();
        GameConfigManager.Instance.equipConfig.LoadSuiteConfig();
        GameConfigManager.Instance.equipConfig.LoadGemConfig();

        // Starts a fresh list, so earlier items and their hero links are dropped.
        items = new List<EquipsItemData>();

        //角色装备信息
        foreach(ItemView item in GameDataManager.Instance.roleData.roleView.items)
        {
            if (item == null)
            {
                continue;
            }
            // Only equipment-type items are kept, and items whose template has no config are
            // skipped.
            if (item.iType == ItemType.EquipItemType)
            {
                EquipsItemData equipsData = new EquipsItemData();
                EquipConfig equipConfig = GameConfigManager.Instance.equipConfig.GetEquipById(item.templateId);
                if (equipConfig == null)
                    continue;
                equipsData.equipsConfig = equipConfig;
                equipsData.equipView = new EquipView(item);
                items.Add(equipsData);
            }
        }
        //设置武将装备信息
        foreach (HeroData hero in GameDataManager.Instance.roleData.heroList)
        {
            // Each worn ID is matched to a loaded item, placed in the hero's slot array at its
            // position index, and tagged with the hero's config ID; IDs with no loaded item are
            // ignored. Treasure and horse share a slot, so the later one wins.
            foreach (string equipID in hero.heroView.equips)
            {
                EquipsItemData equips = GetItemById(equipID);
                if (equips != null)
                {
                    hero.equips[(int)equips.position] = equips;
                    equips.heroID = hero.heroConfig.ID;
                }
            }
        }
    }

    /// <summary>
    /// equiptype转位置
    /// 1 : 头
    /// 2 : 武器
    /// 3 : 衣服
    /// 4 : 鞋子
    /// 5 : 饰品
    /// 6 : 宝物
    /// 7 : 坐骑
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public int EquipType2EquipID(EquipType type)
    {
        // Returns the slot number listed above; unknown types return 0.
        switch (type)
        {
            case EquipType.EquipTypeClothes:
                return 3;
            case EquipType.EquipTypeDecoration:
                return 5;
            case EquipType.EquipTypeHead:
                return 1;
            case EquipType.EquipTypeHorse:
                return 7;
            case EquipType.EquipTypeShoe:
                return 4;
            case EquipType.EquipTypeTreasure:
                return 6;
            case EquipType.EquipTypeWeapon:
                return 2;
            default:
                return 0;
        }
    }

    /// <summary>
    /// 依次判断个位置是否有关联装备未装备的，装备穿着颜色比他低的 0~5
    /// </summary>
    /// <param name="hero"></param>
    /// <returns></returns>
    public bool[] HasHighRelationEquip(HeroData hero)
    {
        // Flags follow this order, not EquipPositionUI: 0 head, 1 decoration, 2 clothes, 3 shoe, 4
        // weapon, 5 horse or treasure.
        bool[] hasequip = new bool[6];

        // Only worn pieces that hero.isYuanfenEquip accepts are checked. For each one, a flag is
        // set when an unworn item (heroID 0) with a different ID and the same EquipID, also
        // accepted by isYuanfenEquip, has a higher qColorId. For example, a worn weapon with
        // qColorId 2 and a spare with the same EquipID at qColorId 4 set index 4.
        foreach (EquipsItemData heroequips in hero.equips)
        {
            if (heroequips == null)
                continue;

            // var heroequips关联 && 包里面的 关联装备
            if (hero.isYuanfenEquip(heroequips))
            {
                foreach (EquipsItemData item in items)//装备获得列表
                {
                    if (item.heroID != 0)
                        continue;
                    if (item.equipView.id.Equals(heroequips.equipView.id))//不相等才能做下面的判断
                        continue;
                    if (item.equipsConfig.EquipID != heroequips.equipsConfig.EquipID)
                        continue;
                    if (hero.isYuanfenEquip(item) && item.equipsConfig.qColorId > heroequips.equipsConfig.qColorId)
                    {

                        if (heroequips.equipView.type == EquipType.EquipTypeHead)
                            hasequip[0] = true;
                        else if (heroequips.equipView.type == EquipType.EquipTypeDecoration)
                            hasequip[1] = true;
                        else if (heroequips.equipView.type == EquipType.EquipTypeClothes)
                            hasequip[2] = true;
                        else if (heroequips.equipView.type == EquipType.EquipTypeShoe)
                            hasequip[3] = true;
                        else if (heroequips.equipView.type == EquipType.EquipTypeWeapon)
                            hasequip[4] = true;
                        else if (heroequips.equipView.type == EquipType.EquipTypeHorse || heroequips.equipView.type == EquipType.EquipTypeTreasure)
                            hasequip[5] = true;
                        // One match is enough for this worn piece, so the scan moves on to the
                        // next one.
                        break;
                    }
                }
            }
        }
        return hasequip;
    }


}
