/*
 * Requests level-welfare information from the role's "activity" facet, which InitSession stores as
 * events. The request has no arguments: prepare only returns the proxy, and the single
 * LevelWealView reply goes to an Action callback.
 */
using System;
using Ice;
using com.GardeVan.Protocol;

class EventsSession
{
    internal static bool InitSession(GameSession gameSession)
    {
        gameSession.events = gameSession.role.ice_facet("activity");
        return true;
    }

    public static void levelWealInfo(Action<LevelWealView> callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("levelWealInfo", 3);

        task.prepare = delegate(Ice.OutputStream stream)
        {
            return GameSession.Instance.events;
        };

        task.eventResponse = delegate(Ice.BasicStream stream)
        {
            LevelWealView info = new LevelWealView();
            info.__read(stream);
            callback(info);
        };

        GameSession.Instance.queueAsyncTask(task);
    }
}
