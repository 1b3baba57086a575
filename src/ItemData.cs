/*
 * Holds the player's inventory as a list of item records. Each record pairs an item view from the
 * role data with its props config. Soul items are also kept in a dictionary keyed by the number
 * parsed from their template ID after its first character. LoadConfig must run first, because it
 * creates both collections and links soul entries to heroes; the lookups then scan the list
 * linearly. ItemChange applies one changed item view: it refreshes the soul dictionary, then adds,
 * updates or removes the list record. It raises gain events with the quantity gained before
 * raising change notifications through the delegate and the Lua events. HasCanOpenChest checks
 * chests against held keys or against the role's VIP and level.
 */
using UnityEngine;
using System.Collections.Generic;
using com.GardeVan.Protocol;

public class ItemData {
    /// <summary>
    /// Receives the record that changed. In ItemChange this is null when an unknown item arrives
    /// with a quantity of zero or less.
    /// </summary>
    public delegate void DelegateItemChanged(PropsItemData item);
    /// <summary>
    /// num is the amount gained: the full quantity for a new item, or only the increase for an
    /// existing one.
    /// </summary>
    public delegate void DelegateItemGot(ItemView item, int num);
    public List<PropsItemData> items;
    /// <summary>
    /// Keyed by the integer parsed from a soul item's template ID with its first character dropped.
    /// LoadConfig binds these entries to heroes whose config ID equals the key.
    /// </summary>
    public Dictionary<int, PropsItemData> souls;
    public DelegateItemChanged itemChanged;
    public event DelegateItemGot eventGotItem;
    public LuaEvent LuaOnItemChange = new LuaEvent();
    public LuaEvent LuaOnItemChangeChange = new LuaEvent();
    /// <summary>
    /// 根据道具模板 ID 获取道具数据，注意，这里因为和 ID 不同，必须遍历搜索
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public PropsItemData GetItemByTemplateId(string id) {
        // Returns the first record in list order with this template; other stacks of the same
        // template are not considered.
        foreach (PropsItemData item in this.items) {
            if (item.itemView.templateId == id) {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// 根据template获取道具数据
    /// </summary>
    /// <param name="templateId"></param>
    /// <returns></returns>
    public int GetItemNum(string templateId) {
        int num = 0;
        // Sums across every record with the template, so several stacks add up (stacks of 3 and 5
        // give 8). Returns 0 when none is held.
        foreach (PropsItemData item in this.items) {
            if (item.itemView.templateId == templateId) {
                num += item.itemView.num;
            }
        }
        return num;
    }

    /// <summary>
    /// 根据道具 ID 获取道具数据 使用 linq 查询可能会更简洁
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public PropsItemData GetItemById(string id) {
        foreach (PropsItemData item in this.items) {
            // Matches the per-item instance id rather than the template id, unlike
            // GetItemByTemplateId.
            if (item.itemView.id.Equals(id)) {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// 根据模板ID更新道具数量
    /// </summary>
    /// <param name="id"></param>
    /// <param name="num"></param>
    public void UpdateItemNum(string id, int num) {
        // Only the first record with this template changes, and no change events are raised. A
        // quantity of zero or less removes that record from the list.
        PropsItemData item = this.GetItemByTemplateId(id);
        if (item != null) {
            item.itemView.num = num;
            if (num <= 0) {
                this.items.Remove(item);
            }
        }
    }

    /// <summary>
    /// 根据道具类型搜索道具数据
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public List<PropsItemData> GetItemByType(PropsType type) {
        List<PropsItemData> ret = new List<PropsItemData>();
        foreach (PropsItemData item in this.items) {
            // Compares against the enum's integer value; matching records are returned in list
            // order.
            if (item.propsConfig.ItemTypeID == (int)type) {
                ret.Add(item);
            }
        }
        return ret;
    }

    /// <summary>
    /// 根据道具属性搜索道具数据
    /// </summary>
    /// <param name="propValue"></param>
    /// <returns></returns>
    public List<PropsItemData> GetItemByPropValue(string propValue) {
        List<PropsItemData> ret = new List<PropsItemData>();

        // A null or empty value yields an empty list rather than every item.
        if (!string.IsNullOrEmpty(propValue)) {
            foreach (PropsItemData item in this.items) {
                // Records without a config are skipped.
                if (item.propsConfig != null) {
                    if (propValue.Equals(item.propsConfig.PropValue)) {
                        ret.Add(item);

                    }
                }
            }
        }

        return ret;
    }

    public List<PropsItemData> GetItemByPropery(string property) {
        List<PropsItemData> ret = new List<PropsItemData>();

        if (!string.IsNullOrEmpty(property)) {
            foreach (PropsItemData item in this.items) {
                if (item.propsConfig != null) {
                    // Equals is called on the config's Property value, not on the argument.
                    if (item.propsConfig.Property.Equals(property)) {
                        ret.Add(item);

                    }
                }
            }
        }

        return ret;
    }

    /// <summary>
    /// 是否可满足合成条件
    /// </summary>
    /// <param name="propValue">道具属性--由于同一种类的宝石有多种模板ID</param>
    /// <param name="needItemCount">需要道具类型的数量</param>
    /// <param name="needPerNum">每种道具模板ID所需的数量</param>
    /// <returns></returns>
    public bool IsComposable(string propValue, int needPerNum, int needItemCount) {
        // Each matching record counts as one kind, so at least needItemCount records are needed
        // and every one must hold needPerNum or more. Example: records holding 4, 2 and 5 with
        // needPerNum 3 and needItemCount 2 pass the count, but the record holding 2 makes the
        // result false.
        List<PropsItemData> items = GetItemByPropValue(propValue);

        if (items.Count < needItemCount) {
            return false;
        }

        foreach (PropsItemData item in items) {
            if (item.itemView.num < needPerNum) {
                return false;
            }
        }

        return true;
    }


    /// <summary>
    /// 同一属性值下的模板ID 数量
    /// </summary>
    /// <param name="propValue"></param>
    /// <returns></returns>
    public int GetItemNumByPropValue(string propValue) {
        // Counts matching records, not the quantities they hold.
        return GetItemByPropValue(propValue).Count;
    }

    /// <summary>
    /// 道具变更 tmp change 在道具为0数量的时候不发送OnItemChange事件
    /// </summary>
    /// <param name="item"></param>
    public void ItemChange(ItemView item) {
        // Runs before the list update, so the soul dictionary takes the new view even when the
        // item is about to be removed.
        soulItemRefreash(item);
        PropsItemData d = this.GetItemById(item.id);
        // An unknown id with a quantity of zero or less is ignored, which leaves d null for the
        // notifications below.
        if (d == null) {
            if (item.num > 0) {
                d = new PropsItemData();
                d.itemView = item;
                // The config may be null here; unlike in LoadConfig, the record is added anyway.
                d.propsConfig = GameConfigManager.Instance.propsConfig.GetPropsTemplateByTemplateId(item.templateId);
                this.items.Add(d);
                if (eventGotItem != null) {
                    eventGotItem(item, item.num);
                }

                this.LuaOnItemChange.Invoke(new object[]{ item, item.num});
            }
        }
        else {
            // Example: a record holding 3 and a new view with 7 give delta 4 and a gain event of
            // 4. A drop from 7 to 3 gives -4 and no gain event.
            int delta = item.num - d.itemView.num;
            if (delta > 0) {
                if (eventGotItem != null) {
                    eventGotItem(item, delta);
                }
                this.LuaOnItemChange.Invoke(new object[] { item, delta });
            }

            // The record object is kept and only its view is swapped, so references held elsewhere
            // see the new quantity.
            d.itemView = item;

            // A removed record is still passed to the change listeners below.
            if (item.num <= 0) {
                this.items.Remove(d);
            }
        }

        if (null != this.itemChanged) {
            this.itemChanged(d);
        }
        // Fires on every call, including when d is null, and always after any gain events.
        this.LuaOnItemChangeChange.Invoke(new object[] { d });
    }

    /// <summary>
    /// 加载碎片道具
    /// </summary>
    /// <param name="item"></param>
    public void soulItemRefreash(ItemView item) {
        // Only soul items are touched. propsItem serves only for the config lookup. The
        // stored entry carries the view but no propsConfig.
        PropsItemData propsItem = new PropsItemData();
        propsItem.propsConfig = GameConfigManager.Instance.propsConfig.GetPropsTemplateByTemplateId(item.templateId);
        if (propsItem.propsConfig != null && propsItem.propsConfig.ItemTypeID == (int)PropsType.PROPS_TYPE_SOUL) //发起一波强检查
        {
            int id = 0;
            // The key drops the first character of the template ID, so a template such as x12 maps
            // to 12. An unparsable remainder is logged and the item is not stored.
            if (System.Int32.TryParse(item.templateId.Substring(1), out id)) {
                PropsItemData result = null;
                PropsItemData data = new PropsItemData();
                data.itemView = item;
                // A later view with the same key replaces the earlier record. A view with quantity
                // zero is still stored.
                souls.TryGetValue(id, out result);
                if (result == null) {
                    souls.Add(id, data);
                }
                else {
                    souls[id] = data;
                }
            }
            else {
                Debuger.Log(LangManager.GetMsg(LangMsgType.Data, "data_14"));
            }
        }
    }

    /// <summary>
    /// Load 所有道具
    /// </summary>
    public void LoadConfig() {
        // Props config must be loaded before the template lookups below.
        GameConfigManager.Instance.propsConfig.LoadPorpsConfig();
        // Both collections are recreated, discarding any previous contents.
        this.items = new List<PropsItemData>();
        this.souls = new Dictionary<int, PropsItemData>();
        foreach (ItemView item in GameDataManager.Instance.roleData.roleView.items) {
            // Only ItemType.DefaultItemType entries are kept. Entries without a config are logged and left
            // out of both collections.
            if (item.iType == ItemType.DefaultItemType) {
                PropsItemData d = new PropsItemData();
                d.propsConfig = GameConfigManager.Instance.propsConfig.GetPropsTemplateByTemplateId(item.templateId);
                if (d.propsConfig == null) {
                    Debuger.LogError("Can't load props: " + item.templateId);
                }
                else {
                    d.itemView = item;
                    this.items.Add(d);
                    // Uses the same soul-key rule as soulItemRefreash, but here the stored record
                    // is the list record itself, config included.
                    if (d != null && d.propsConfig != null && d.propsConfig.ItemTypeID == (int)PropsType.PROPS_TYPE_SOUL) {
                        int id = 0;
                        if (System.Int32.TryParse(item.templateId.Substring(1), out id)) {
                            // A later soul item that parses to the same number replaces the earlier one.
                            souls[id] = d;
                        }
                        else {
                            Debuger.Log(LangManager.GetMsg(LangMsgType.Data, "data_14"));
                        }
                    }
                }
            }
        }
        // Heroes with no matching soul entry keep whatever soul value they already had.
        foreach (HeroData hero in GameDataManager.Instance.roleData.heroList) {
            PropsItemData data = null;
            if (souls.TryGetValue(hero.heroConfig.ID, out data)) {
                hero.soul = data;
            }
        }
    }

    public bool HasCanOpenChest(){
        // Passing null selects the scan over every held item.
        return HasCanOpenChest(null);
    }

    public bool HasCanOpenChest(PropsItemData props){
        if (props != null && props.propsConfig != null) {
            // Items that are not chests return false at once.
            if (props.propsConfig.ItemTypeID == (int)PropsType.PROPS_TYPE_CHESTS ||
                props.propsConfig.ItemTypeID == (int)PropsType.PROPS_TYPE_CHESTS_RANDOM) {

                // Key items themselves are never openable; ItemID is always compared after
                // trimming.
                if (props.propsConfig.ItemID.Trim() == "key_copper" || props.propsConfig.ItemID.Trim() == "key_silver" || props.propsConfig.ItemID.Trim() == "key_gold") {
                    return false;
                }
                else if (props.propsConfig.ItemID.Trim() == "ch_copper") {
                    // Each named chest needs the key of the matching tier, looked up by template
                    // ID in the list.
                    if (this.GetItemByTemplateId("key_copper") != null) {
                        return true;
                    }
                }
                else if (props.propsConfig.ItemID.Trim() == "ch_silver") {
                    if (this.GetItemByTemplateId("key_silver") != null) {
                        return true;
                    }
                }
                else if (props.propsConfig.ItemID.Trim() == "ch_gold") {
                    if (this.GetItemByTemplateId("key_gold") != null) {
                        return true;
                    }
                }
                else {
                    // Any other chest can be opened when the role's VIP and level both reach the
                    // config's VipLevel and UseLevel.
                    if (GameDataManager.Instance.roleData.roleView.vip >= props.propsConfig.VipLevel &&
                        GameDataManager.Instance.roleData.roleView.level >= props.propsConfig.UseLevel) {
                        return true;
                    }
                }
            }

            return false;
        }
        else {
            // Returns true at the first openable chest in list order. Null records and records
            // without a config are skipped.
            foreach (PropsItemData item in this.items) {
                if (item == null || item.propsConfig == null) {
                    continue;
                }

                if (item.propsConfig.ItemTypeID == (int)PropsType.PROPS_TYPE_CHESTS ||
                    item.propsConfig.ItemTypeID == (int)PropsType.PROPS_TYPE_CHESTS_RANDOM) {

                    if (item.propsConfig.ItemID.Trim() == "ch_copper") {
                        if (this.GetItemByTemplateId("key_copper") != null) {
                            return true;
                        }
                    }
                    else if (item.propsConfig.ItemID.Trim() == "ch_silver") {
                        if (this.GetItemByTemplateId("key_silver") != null) {
                            return true;
                        }
                    }
                    else if (item.propsConfig.ItemID.Trim() == "ch_gold") {
                        if (this.GetItemByTemplateId("key_gold") != null) {
                            return true;
                        }
                    }
                    else if (item.propsConfig.ItemID.Trim() == "key_copper" || item.propsConfig.ItemID.Trim() == "key_silver" || item.propsConfig.ItemID.Trim() == "key_gold") {
                        // Key items are passed over so the scan moves on to the next record.
                        continue;
                    }
                    else {
                        if (GameDataManager.Instance.roleData.roleView.vip >= item.propsConfig.VipLevel &&
                            GameDataManager.Instance.roleData.roleView.level >= item.propsConfig.UseLevel) {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
    }
}
