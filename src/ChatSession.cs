/*
 * Issues requests on the role's "chat" facet: viewing equipment, items or heroes shared in chat,
 * and starting and finishing a challenge against another role. Each method queues an AsyncTask
 * whose prepare writes its arguments and returns GameSession.Instance.chat, which InitSession
 * sets. Replies are decoded and passed either to a typed callback or to a Lua function.
 */
using Ice;
using com.GardeVan.Protocol;
using SLua;

public class ChatSession
{
    internal static bool InitSession(GameSession gameSession)
    {
        gameSession.chat = gameSession.role.ice_facet("chat");
        return true;
    }

	/// <summary>
	/// viewEquip and viewItem send the same id and decode the same ItemView. They differ only in
	/// the remote operation name.
	/// </summary>
	public static void viewEquip(string id, Callback_Chat_viewEquip successCallback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("viewEquip", 3);

        task.prepare = delegate(Ice.OutputStream stream)
                {
					stream.writeString(id);
                    return GameSession.Instance.chat;
                };

        task.eventResponse = delegate(Ice.BasicStream stream)
                {
					ItemView info = new ItemView();
                    info.__read(stream);
					successCallback(info);
                };

        GameSession.Instance.queueAsyncTask(task);
    }

	public static void viewItem(string id, Callback_Chat_viewItem successCallback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("viewItem", 3);

        task.prepare = delegate(Ice.OutputStream stream)
                {
					stream.writeString(id);
                    return GameSession.Instance.chat;
                };

        task.eventResponse = delegate(Ice.BasicStream stream)
                {
					ItemView info = new ItemView();
                    info.__read(stream);
					successCallback(info);
                };

        GameSession.Instance.queueAsyncTask(task);
    }

    public static void viewHero(string id, LuaFunction callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("viewHero", 3);

        task.prepare = delegate(Ice.OutputStream stream)
                {
					stream.writeString(id);
                    return GameSession.Instance.chat;
                };

        task.eventResponse = delegate(Ice.BasicStream stream)
                {
					HeroView info = new HeroView();
                    info.__read(stream);
                    // The decoded HeroView is passed to Lua through Call.
                    callback.Call(info);
                };

        GameSession.Instance.queueAsyncTask(task);
    }

    /// <summary>
    /// Only roleID and formationID reach the server, in that order. The other parameters are
    /// captured by the closure and used to build the local FormationDetail once the opponent's
    /// formation arrives.
    /// </summary>
    public static void beginChallenge(string formationID, string roleID, string roleName, string roleHead, int vip, int sex, int level, LuaFunction callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("beginChallenge", 3);

        task.prepare = delegate(Ice.OutputStream stream)
        {
            stream.writeString(roleID);
            stream.writeString(formationID);
            return GameSession.Instance.chat;
        };

        task.eventResponse = delegate(Ice.BasicStream stream)
        {
            PvpOpponentFormationView formationInfo = new PvpOpponentFormationView();
            formationInfo.__read(stream);
            FormationDetail formation = FormationDetail.FromPvpOpponentFormationView(formationInfo, roleID, roleName, roleHead, vip, sex, level);
            // A null Lua callback is allowed; the formation is still built but not delivered.
            if (callback != null)
                callback.vcall(formation);
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    public static void endChallenge(string targetID, int resFlag, int remainHero, LuaFunction callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("endChallenge", 3);

        task.prepare = delegate(Ice.OutputStream stream)
        {
            stream.writeString(targetID);
            stream.writeInt(resFlag);
            // remainHero is narrowed to one byte, so only 0 to 255 arrive unchanged; for example,
            // 300 is sent as 44.
            stream.writeByte((byte)remainHero);
            return GameSession.Instance.chat;
        };

        task.eventResponse = delegate(Ice.BasicStream stream)
        {
            // The reply is a single string, passed unchanged to Lua.
            string guid = stream.readString();
            callback.Call(guid);
        };

        GameSession.Instance.queueAsyncTask(task);
    }
}
