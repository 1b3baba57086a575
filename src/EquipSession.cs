/*
 * Loads equipment config into GameDataManager and sends equipment operations to the "equip" facet:
 * level-up, star-up, rebuild, bulk and automatic level-up, and smelting. Each request method
 * queues an AsyncTask whose prepare writes the item id and returns GameSession.Instance.equip, so
 * InitSession must have run first. Replies are decoded as one ItemView, an ItemView array or an
 * EquipLevelEntity array and handed to the caller. Only starUp also updates the cached equipment
 * data itself.
 */
using System.Collections;
using Ice;
using com.GardeVan.Protocol;
using System.Collections.Generic;

class EquipSession
{
    internal static bool InitSession(GameSession gameSession)
    {
        gameSession.equip = gameSession.role.ice_facet("equip");
        return true;
    }

    /// <summary>
    /// Coroutine step that builds and configures EquipData fully before publishing it, so
    /// GameDataManager is never handed an unconfigured instance. The single yield returns control
    /// to the caller once.
    /// </summary>
    internal static IEnumerator Load(GameSession gameSession, GameSession.InitExceptionCallback expCallback)
    {
        EquipData equipData = new EquipData();
        equipData.LoadConfig();
        GameDataManager.Instance.equipData = equipData;

        yield return null;
    }

	public static void levelup(string id, Callback_Equip_levelup successCallback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("levelup", 3);

        task.prepare = delegate(Ice.OutputStream stream)
                {
					stream.writeString(id);
                    return GameSession.Instance.equip;
                };

        task.eventResponse = delegate(Ice.BasicStream stream)
                {
					ItemView info = new ItemView();
                    info.__read(stream);
					successCallback(info);
                };

        GameSession.Instance.queueAsyncTask(task);
    }
	
	/// <summary>
	/// The target id is written first, then idArray as a string sequence.
	/// </summary>
	public static void starUp(string id, string[] idArray, Callback_Equip_starUp successCallback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("starUp", 3);

        task.prepare = delegate(Ice.OutputStream stream)
                {
					stream.writeString(id);
					stream.writeStringSeq(idArray);
                    return GameSession.Instance.equip;
                };

        task.eventResponse = delegate(Ice.BasicStream stream)
                {
					ItemView info = new ItemView();
                    info.__read(stream);
					
					// The decoded item is wrapped in EquipView and pushed into equipData before
					// the callback runs, so the callback already sees the updated cache. equipData
					// is assigned only in Load, so Load must have run.
					EquipView equipView = new EquipView(info);
					GameDataManager.Instance.equipData.ItemChanged(equipView);
					successCallback(equipView);
                };

        GameSession.Instance.queueAsyncTask(task);
    }
    
    public static void rebuild(string id, Callback_Equip_rebuild successCallback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("rebuild", 3);

        task.prepare = delegate(Ice.OutputStream stream)
                {
					stream.writeString(id);
                    return GameSession.Instance.equip;
                };

        task.eventResponse = delegate(Ice.BasicStream stream)
                {
					ItemView info = new ItemView();
                    info.__read(stream);
					successCallback(info);
                };

        GameSession.Instance.queueAsyncTask(task);
    }
    
	/// <summary>
	/// Sends one id and receives a whole sequence of EquipLevelEntity rather than a single item.
	/// </summary>
	public static void levelupAll(string id, Callback_Equip_levelupAll successCallback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("levelupAll", 3);

        task.prepare = delegate(Ice.OutputStream stream)
                {
					stream.writeString(id);
                    return GameSession.Instance.equip;
                };

        task.eventResponse = delegate(Ice.BasicStream stream)
                {
					EquipLevelEntity[] info = stream.readSeq<EquipLevelEntity>();
					successCallback(info);
                };

        GameSession.Instance.queueAsyncTask(task);
    }

    /// <summary>
    /// Same request and reply shape as levelup and rebuild, sent under the operation name
    /// "levelupAuto".
    /// </summary>
    public static void levelupAuto(string id, Callback_Equip_levelupAuto successCallback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("levelupAuto", 3);

        task.prepare = delegate(Ice.OutputStream stream)
                {
					stream.writeString(id);
                    return GameSession.Instance.equip;
                };

        task.eventResponse = delegate(Ice.BasicStream stream)
                {
					ItemView info = new ItemView();
                    info.__read(stream);
					successCallback(info);
                };

        GameSession.Instance.queueAsyncTask(task);
    }

    public static void smelt(string id, Callback_Equip_smelt successCallback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("smelt", 3);

        task.prepare = delegate(Ice.OutputStream stream)
                {
					stream.writeString(id);
                    return GameSession.Instance.equip;
                };

        task.eventResponse = delegate(Ice.BasicStream stream)
                {
					// Smelting replies with an ItemView array, passed on unchanged.
					ItemView[] info = stream.readSeq<ItemView>();
					successCallback(info);
                };

        GameSession.Instance.queueAsyncTask(task);
    }

}
