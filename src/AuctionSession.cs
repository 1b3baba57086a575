/*
 * Sends auction house requests to the server and passes the decoded replies to callers. Each
 * public method builds an AsyncTask named after the remote operation and sets a prepare delegate
 * that writes the arguments and returns GameSession.Instance.auction. The same task also gets an
 * eventResponse delegate that reads the reply from the stream before the task is queued on the
 * session. InitSession has to run first, because every prepare reads the auction proxy it stores.
 * The three listing queries share one argument layout and one reply type; the trade calls return a
 * long, an AuctionBuyResView or nothing.
 */
using System;
using Ice;
using com.GardeVan.Protocol;

public class AuctionSession
{
    internal static bool InitSession(GameSession gameSession)
    {
        // The auction proxy is the "auctionHouse" facet of the role proxy. Requests read it back
        // through GameSession.Instance.auction when they are prepared, so it must be set before
        // any of them are queued.
        gameSession.auction = gameSession.role.ice_facet("auctionHouse");
        return true;
    }

    public static void getAuctionHouseItems(int startIndex, int count, int type, string key, int quality, Callback_AuctionHouse_getAuctionHouseItems successCallback)
    {
        // The first argument is the remote operation name the server dispatches on.
        AsyncTask task = GameSession.CreateAsyncTask("getAuctionHouseItems", 3);

        // Prepare runs when the task is sent, not here. It writes the arguments in the exact order
        // the server reads them: start index, count, type, key, then quality. Reordering or
        // dropping a write shifts every later field on the server side.
        task.prepare = delegate(Ice.OutputStream stream)
                {
					stream.writeInt(startIndex);
					stream.writeInt(count);
					stream.writeInt(type);
                    stream.writeString(key);
					stream.writeInt(quality);
                    return GameSession.Instance.auction;
                };

        // The reply is one AuctionHouseView, decoded in place from the stream and handed to the
        // caller's callback.
        task.eventResponse = delegate(Ice.BasicStream stream)
                {
					AuctionHouseView info = new AuctionHouseView();
                    info.__read(stream);
					successCallback(info);
                };

        // Errors go only to the session-wide handler, and the caller's callback is not invoked for
        // them.
        task.eventException = delegate(Ice.Exception ex)
        {
            GameSession.Instance.onSessionException(ex);
        };

        GameSession.Instance.queueAsyncTask(task);
    }

	/// <summary>
	/// Same argument layout and reply type as getAuctionHouseItems. Only the operation name
	/// differs, so the server decides which listing comes back.
	/// </summary>
	public static void getMyBidItems(int startIndex, int count, int type, string key, int quality, Callback_AuctionHouse_getMyBidItems successCallback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("getMyBidItems", 3);

        task.prepare = delegate(Ice.OutputStream stream)
                {
					stream.writeInt(startIndex);
					stream.writeInt(count);
					stream.writeInt(type);
                    stream.writeString(key);
					stream.writeInt(quality);
                    return GameSession.Instance.auction;
                };

        task.eventResponse = delegate(Ice.BasicStream stream)
                {
					AuctionHouseView info = new AuctionHouseView();
                    info.__read(stream);
					successCallback(info);
                };

        task.eventException = delegate(Ice.Exception ex)
        {
            GameSession.Instance.onSessionException(ex);
        };

        GameSession.Instance.queueAsyncTask(task);
    }

	/// <summary>
	/// Again the same five arguments and an AuctionHouseView reply, under the operation name
	/// "getMySellItems".
	/// </summary>
	public static void getMySellItems(int startIndex, int count, int type, string key, int quality, Callback_AuctionHouse_getMySellItems successCallback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("getMySellItems", 3);

        task.prepare = delegate(Ice.OutputStream stream)
                {
					stream.writeInt(startIndex);
					stream.writeInt(count);
					stream.writeInt(type);
                    stream.writeString(key);
					stream.writeInt(quality);
                    return GameSession.Instance.auction;
                };

        task.eventResponse = delegate(Ice.BasicStream stream)
                {
					AuctionHouseView info = new AuctionHouseView();
                    info.__read(stream);
					successCallback(info);
                };

        task.eventException = delegate(Ice.Exception ex)
        {
            GameSession.Instance.onSessionException(ex);
        };

        GameSession.Instance.queueAsyncTask(task);
    }

	/// <summary>
	/// The single argument is a 64-bit price, and the reply is a single long read straight from the
	/// stream.
	/// </summary>
	public static void exchange(long price, Callback_AuctionHouse_exchange successCallback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("exchange", 3);

        task.prepare = delegate(Ice.OutputStream stream)
                {
					stream.writeLong(price);
                    return GameSession.Instance.auction;
                };

        task.eventResponse = delegate(Ice.BasicStream stream)
                {
					long result = stream.readLong();
					successCallback(result);
                };

        task.eventException = delegate(Ice.Exception ex)
        {
            GameSession.Instance.onSessionException(ex);
        };

        GameSession.Instance.queueAsyncTask(task);
    }

	/// <summary>
	/// The id comes first, then the int count, then price and fixedPrice as 64-bit values. The
	/// reply carries no payload, so success is signalled only by the callback firing.
	/// </summary>
	public static void sell(string id, int num, long price, long fixedPrice, Callback_AuctionHouse_sell successCallback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("sell", 3);

        task.prepare = delegate(Ice.OutputStream stream)
                {
					stream.writeString(id);
					stream.writeInt(num);
					stream.writeLong(price);
					stream.writeLong(fixedPrice);
                    return GameSession.Instance.auction;
                };

        task.eventResponse = delegate(Ice.BasicStream stream)
                {
					successCallback();
                };

        GameSession.Instance.queueAsyncTask(task);
    }

	/// <summary>
	/// The id and an int type are sent, and the reply is decoded as an AuctionBuyResView.
	/// </summary>
	public static void buy(string id, int type, Callback_AuctionHouse_buy successCallback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("buy", 3);

        task.prepare = delegate(Ice.OutputStream stream)
                {
					stream.writeString(id);
					stream.writeInt(type);
                    return GameSession.Instance.auction;
                };

        task.eventResponse = delegate(Ice.BasicStream stream)
                {
					AuctionBuyResView info = new AuctionBuyResView();
                    info.__read(stream);
					successCallback(info);
                };

        GameSession.Instance.queueAsyncTask(task);
    }

	/// <summary>
	/// Sends only the listing id and reports success through an argument-less callback.
	/// </summary>
	public static void cancelAuction(string id, Callback_AuctionHouse_cancelAuction successCallback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("cancelAuction", 3);

        task.prepare = delegate(Ice.OutputStream stream)
                {
					stream.writeString(id);
                    return GameSession.Instance.auction;
                };

        task.eventResponse = delegate(Ice.BasicStream stream)
                {
					successCallback();
                };

        GameSession.Instance.queueAsyncTask(task);
    }
}
