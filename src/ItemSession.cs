/*
 * Client wrappers for requests to the "item" facet of the role's Ice proxy. InitSession stores
 * that facet proxy on the session. Each request method creates a loading-flagged AsyncTask. Its
 * prepare writes the arguments in order and returns GameSession.Instance.item, and its
 * eventResponse decodes the reply for the callback before the task is queued. Load builds the item
 * configuration, publishes it on GameDataManager and yields one frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.GardeVan.Protocol;
using SLua;

public class ItemSession {

	internal static bool InitSession(GameSession gameSession){
		gameSession.item = gameSession.role.ice_facet("item");
		return true;
	}

	internal static IEnumerator Load(GameSession gameSession, GameSession.InitExceptionCallback expCallback)
	{
		// LoadConfig runs before the assignment, so GameDataManager.Instance.itemData is set only
		// to an instance whose config has been loaded.
		ItemData object_itemData = new ItemData();
		object_itemData.LoadConfig();
		GameDataManager.Instance.itemData = object_itemData;

		yield return null;
	}

	/**
	 * 出售物品
	 */
	public static void sale(string id, int count,  Callback_Item_sale successCallback, global::Ice.ExceptionCallback expCallback){
		AsyncTask syncTask = GameSession.CreateAsyncTask("sale", AsyncTask.TASK_FLAG_SHOWLOADING);
		// Item id string, then count as int.
		syncTask.prepare = delegate(Ice.OutputStream stream) {
			stream.writeString(id);
			stream.writeInt(count);
			return GameSession.Instance.item;
		};
		syncTask.eventResponse = delegate(Ice.BasicStream stream) {
			successCallback();
		};
		GameSession.Instance.queueAsyncTask(syncTask);
	}

	/**
	 * 使用道具
	 */
	public static void useItem(string id, int count, string parameter, Callback_Item_useItem successCallback){
		AsyncTask syncTask = GameSession.CreateAsyncTask("useItem", AsyncTask.TASK_FLAG_SHOWLOADING);
		// The id, the count and the parameter string are always written, in this order.
		syncTask.prepare = delegate(Ice.OutputStream stream) {
			stream.writeString(id);
			stream.writeInt(count);
			stream.writeString(parameter);
			return GameSession.Instance.item;
		};
		syncTask.eventResponse = delegate(Ice.BasicStream stream) {
			successCallback();
		};
		GameSession.Instance.queueAsyncTask(syncTask);
	}

	/// <summary>
	/// Sends the same "useItem" request with the same argument layout as useItem, but completion
	/// goes to a Lua function called with no arguments, and a null function is allowed.
	/// </summary>
	public static void useItemForLua(string id, int count, string parameter, LuaFunction successCallback){
		AsyncTask syncTask = GameSession.CreateAsyncTask("useItem", AsyncTask.TASK_FLAG_SHOWLOADING);
		syncTask.prepare = delegate(Ice.OutputStream stream) {
			stream.writeString(id);
			stream.writeInt(count);
			stream.writeString(parameter);
			return GameSession.Instance.item;
		};
		syncTask.eventResponse = delegate(Ice.BasicStream stream) {
			if(successCallback != null)
				successCallback.vcall();
		};
		GameSession.Instance.queueAsyncTask(syncTask);
	}

	/**
	 * 使用宝箱道具
	 */
	public static void useChestItem(string id, int count, Callback_Item_useChestItem successCallback){
		AsyncTask syncTask = GameSession.CreateAsyncTask("useChestItem", AsyncTask.TASK_FLAG_SHOWLOADING);
		syncTask.prepare = delegate(Ice.OutputStream stream) {
			stream.writeString(id);
			stream.writeInt(count);
			return GameSession.Instance.item;
		};
		syncTask.eventResponse = delegate(Ice.BasicStream stream) {
			// The reply is a sequence of ItemView read with readSeq and passed on as an array.
			ItemView[] itemViewArray = stream.readSeq<ItemView>();
			successCallback(itemViewArray);
		};
		GameSession.Instance.queueAsyncTask(syncTask);
	}


}
