using com.GardeVan.Protocol;
using UnityEngine;

/// <summary>
/// A dropped 3D chest: it flies from the dead unit to its place on the field and waits there.
/// Clicking its "baoxiang" model (BattleMgr) collects it: the chest turns into a PanelLootItem icon
/// that flies to the treasure counter.
/// </summary>
public class LootItemMono : MonoBehaviour
{
    private const string CHEST_RES_NAME = "/res/xSanguo/effect/diaoluobaoxiang.assetBundles";

    private ItemView itemView;
    private bool isCollected = false;

    #region static show method

    public static void show(Vector3 startPos, Vector3 endPos, ItemView itemView)
    {
        var parent = new GameObject("LootItem");
        parent.transform.parent = Util.GetRoot("Root_Effect_Scene").transform;
        parent.transform.position = startPos;

        var lootMono = parent.AddComponent<LootItemMono>();
        lootMono.itemView = itemView;

        ObjectPoolMgr.Instance.LoadObjecPoolData(CHEST_RES_NAME, (error, objectPoolData) =>
        {
            // The load is asynchronous; the chest may have been collected or cleared with the
            // stage by the time the callback runs.
            if (parent == null)
            {
                Debuger.LogWarning(" parent is null !");
                return;
            }

            if (!objectPoolData.IsCanClone)
            {
                GameObject.Destroy(parent);
                return;
            }
            objectPoolData.ApplyGameObject(parent, false);
        }
            , ObjectPoolType.ENEMY);

        iTween.MoveTo(parent, iTween.Hash(
            "position",
            endPos,
            "time",
            0.5f,
            "easetype",
            iTween.EaseType.easeOutQuad));
    }

    #endregion

    /// <summary>
    /// A chest is collected once; the icon starts where the chest shows on screen.
    /// </summary>
    public void OnClick()
    {
        if (isCollected)
        {
            return;
        }
        isCollected = true;

        PanelLootItem lootItem = PanelLootItem.Show();
        if (lootItem != null)
        {
            lootItem.setup(Util.GetNGUIPosition(transform.position), itemView);
        }
        GameObject.Destroy(gameObject);
    }
}
