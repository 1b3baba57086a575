/*
 * Shows one dropped item as an icon that pops in and flies to the battle panel's treasure button,
 * then removes itself. setup fills the icon from the drop config and starts three iTween
 * animations, and iTween calls oncomplete by message when the move ends.
 */
using com.GardeVan.Protocol;
using UnityEngine;

public class PanelLootItem : NGUIExtraPanel<PanelLootItem>
{
	public NGUIExtraIconButton2 btnLootItem;

	public static PanelLootItem Show()
	{
		return NGUIExtraPanel<PanelLootItem>.CreateShow(false, "PanelLootItem", true, null, false, false);
	}

	
	/// <summary>
	/// position is local to the panel's parent. A null item, or one without drop info, destroys the
	/// panel at once. The count shows only for stacks above one.
	/// </summary>
	public void setup(Vector3 position, ItemView itemView) {
		if(itemView == null) {
			GameObject.Destroy(gameObject);
			return;
		}
		
		MusicMgr.Instance.PlayEffectMusic("/res/xSanguo/sound/common/ui_shibaoxiang.assetBundles", ObjectPoolType.ENEMY);
		
		var dropItemInfo = GameConfigManager.Instance.pveConfig.GetDropItemInfo(itemView.templateId);
        if (dropItemInfo == null)
        {
			GameObject.Destroy(gameObject);
			Debuger.LogError("can't find Item by itemView.templateId= " + itemView.templateId);
			return;
		}
		
		Util.SetNGUITexture(btnLootItem.texIcon, dropItemInfo.IconParsed, "iPhone/MFUI_ImageMask");
		Util.SetNGUITexture(btnLootItem.headFrame, dropItemInfo.PropTypeImage, "iPhone/MFUI_ImageMask");
		btnLootItem.sprQuality.spriteName = GameConfigManager.Instance.qualityMapConfig.GetImageNameByQuality(dropItemInfo.quality);
		if(itemView.num > 1) {
			btnLootItem.setText(itemView.num.ToString());
		} else {
			btnLootItem.setText(string.Empty);
		}
		transform.localPosition = position;
		// ScaleFrom then grows from zero to this double size over 0.2 s. After 0.3 s, the move to
		// Util.finalNGUIPosition, stored by PanelBaseBattle, runs in local space for 0.5 s while
		// the scale shrinks to zero over 1 s.
		transform.localScale = Vector3.one * 2;
		
		iTween.ScaleFrom(gameObject, iTween.Hash (
			"scale",
			new Vector3(0, 0, 0),
			"time",
			0.2,
			"easetype",
			iTween.EaseType.easeOutQuad,
			"delay",
			0));
		iTween.MoveTo(gameObject, iTween.Hash (
			"position",
			Util.finalNGUIPosition,
			"time",
			0.5f,
			"easetype",
			iTween.EaseType.easeOutQuad,
			"delay",
			0.3,
			"onstart",
			"onstart",
			"oncomplete",
			"oncomplete",
			"islocal",
			true));

		iTween.ScaleTo(gameObject, iTween.Hash (
			"scale",
			new Vector3(0, 0, 0),
			"time",
			1f,
			"easetype",
			iTween.EaseType.easeOutQuad,
			"delay",
			0.3));
	}

	/// <summary>
	/// Named to match the oncomplete message. It destroys the object after 0.1 s and signals
	/// through SignalSlot that a drop was collected.
	/// </summary>
	private void  oncomplete() {
		GameObject.Destroy(gameObject, 0.1f);

		SignalSlot.ExcCollectDropItem();
	}
}
