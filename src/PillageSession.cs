/*
 * Sends a compose request for one item through the "chip" facet proxy set by InitSession. It
 * passes the resulting item name to onSuc, or calls onFail with no details when the task raises an
 * exception.
 */
using System;
using Ice;
using com.GardeVan.Protocol;

public class PillageSession
{
    

    public static bool InitSession(GameSession gameSession)
    {
        gameSession.pillage = gameSession.role.ice_facet("chip");

        return true;
    }

    public static void Compose(string propId, Action<string> onSuc, Action onFail)
    {
        AsyncTask task = GameSession.CreateAsyncTask("compoundChip", AsyncTask.TASK_FLAG_SHOWLOADING);

        task.prepare = (stream) =>
        {
            stream.writeString(propId);
            return GameSession.Instance.pillage;
        };

        task.eventResponse = (stream) =>
        {
            // The reply is one string, the name of the item obtained.
            string getItemName = stream.readString();

            onSuc(getItemName);
        };

        task.eventException = (ex) =>
        {
            onFail();
        };

        GameSession.Instance.queueAsyncTask(task);
    }
}
