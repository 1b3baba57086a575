/*
 * Wraps two trader calls as queued async tasks that show a loading indicator. Each task's prepare
 * delegate writes the arguments and returns the proxy to call, and eventResponse decodes the reply
 * and hands it to the caller's callback. Both prepare delegates read GameSession.Instance.trader,
 * so InitSession must have set it first.
 */
using System;

using UnityEngine;



using com.GardeVan.Protocol;
using MFUI;
using CommonUI.Layout;
using CommonUI.Gemo;
using Ice;
using CommonUI.Display;

internal class ShopSession
{

    public static void challenge(String heroId, Callback_Trader_beginChallenge successCallback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("beginChallenge", AsyncTask.TASK_FLAG_SHOWLOADING);
        task.prepare = delegate(OutputStream stream)
        {
            stream.writeString(heroId);

            return GameSession.Instance.trader;
        };

        task.eventResponse = (stream) =>
        {
            DuelReportView view = new DuelReportView();
            view.__read(stream);

            successCallback(view);
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    public static void endchallenge(DuelResult result, Callback_Trader_endChallenge successCallback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("endChallenge", AsyncTask.TASK_FLAG_SHOWLOADING);
        task.prepare = delegate(OutputStream stream)
        {
            // The result is sent as its underlying number, with 3 given to the stream as the
            // enum's largest value.
            stream.writeEnum((int)result, 3);

            return GameSession.Instance.trader;
        };

        task.eventResponse = (stream) =>
        {
            successCallback();
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    internal static bool InitSession(GameSession gameSession)
    {
        // ice_facet yields a proxy to the "trader" facet of the same object that role points at.
        gameSession.trader = gameSession.role.ice_facet("trader");

        return true;
    }
}
