/*
 * Turns the item views of a drop into client-side records. Each view is matched on its item type
 * and joined with its config template by templateId. The result is then appended to the matching
 * list held by GameDataManager.Instance. Props, equipment and formation buffs go to three separate
 * lists, and views of any other type are ignored. Config lookups go through
 * GameConfigManager.Instance, so both managers must be ready before a drop is parsed.
 */
using System.Collections.Generic;
using com.GardeVan.Protocol;
using UnityEngine;

namespace GardeVanEngine
{
	internal static class DropUtils   
	{
        public static void ParseDropItems(ItemView[] items)
        {
            // A null array does nothing.
            if (items == null)
            {
                return;
            }
            foreach (ItemView protocolItemView in items)
            {
                switch (protocolItemView.iType)
                {
                    case ItemType.DefaultItemType:
                        PropsItemData propsItemData = new PropsItemData();
                        propsItemData.itemView = protocolItemView;
                        propsItemData.propsConfig = GameConfigManager.Instance.propsConfig.GetPropsTemplateByTemplateId(protocolItemView.templateId);
                        // A props view whose template is not found ends the whole method, so views
                        // after it in the array are not added.
                        if (null == propsItemData.propsConfig)
                        {
                            return;
                        }
                        // Props whose config has ItemTypeID 0 are skipped, and the loop goes on
                        // with the next view.
                        if (0 == propsItemData.propsConfig.ItemTypeID)
                        {
                            continue;
                        }
                        // The props list is created on first use.
                        if (null == GameDataManager.Instance.itemData.items)
                        {
                            GameDataManager.Instance.itemData.items = new List<PropsItemData>();
                        }
                        GameDataManager.Instance.itemData.items.Add(propsItemData);
                        break;
                    case ItemType.EquipItemType:
                        EquipsItemData propsFormationData = new EquipsItemData();
                        propsFormationData.equipView = new EquipView(protocolItemView);
                        propsFormationData.equipsConfig = GameConfigManager.Instance.equipConfig.GetEquipById(protocolItemView.templateId);
                        if (null == GameDataManager.Instance.itemData.items)
                        {
                            GameDataManager.Instance.itemData.items = new List<PropsItemData>();
                        }
                        GameDataManager.Instance.equipData.items.Add(propsFormationData);
                        break;
                    case ItemType.FormationBuffItemType:
                        FormationBuffItem formationBuffItem = new FormationBuffItem();
                        formationBuffItem.info = new FormationBuffView(protocolItemView);
                        formationBuffItem.config = GameConfigManager.Instance.formationConfig.GetFormationBuffByID(protocolItemView.templateId);
                        // Unlike props, a buff is added even when no config is found for its
                        // templateId.
                        GameDataManager.Instance.formationData.FormationBuffList.Add(formationBuffItem);
                        break;
                }
            }
        }
	}
}
