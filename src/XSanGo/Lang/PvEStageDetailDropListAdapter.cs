/*
 * Adapts a list of DropItemInfo to MFUIShadowIcon64 cells. CreateItem makes an offset icon,
 * ParseData fills that icon from the item data, and GetClickableNode returns the icon's own
 * clickable part for tap handling.
 */
using CommonUI.Node;
using com.GardeVan.Protocol;

namespace XSanGo.Lang
{
    internal class PvEStageDetailDropListAdapter : MFUICollectionAdapter<DropItemInfo>
    {
        public override DisplayNode CreateItem()
        {
            MFUIShadowIcon64 item = new MFUIShadowIcon64();
            item.SetOffset(5, 10);
            return item;
        }
        public override void ParseData(DisplayNode item, DropItemInfo itemData, int dataIndex)
        {
            MFUIShadowIcon64 icon = item as MFUIShadowIcon64;
            icon.SetItem(itemData);
        }
        public override DisplayNode GetClickableNode(DisplayNode item)
        {
            MFUIShadowIcon64 icon = item as MFUIShadowIcon64;
            return icon.ClickableNode;
        }
    }
}
