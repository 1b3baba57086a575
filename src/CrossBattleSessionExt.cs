/*
 * Fetches a recorded tournament fight and hands it to the battle manager for replay. InitSession
 * stores the "tournament" facet of the role proxy, and the request is sent to that facet.
 */
using Ice;
using com.GardeVan.Protocol;
using SLua;

/// <summary>
/// 跨服战Session
/// </summary>
public class CrossBattleSessionExt
{
    internal static bool InitSession(GameSession gameSession, GameSession.InitExceptionCallback expCallback)
    {
        gameSession.tournament = gameSession.role.ice_facet("tournament");

        return true;
    }


    /// <summary>
    /// 库 寻 战 获 取 录 像
    /// </summary>
    /// <param name="id"></param>
    /// <param name="index"></param>
    /// <param name="win"></param>
    /// <param name="isCompress"></param>
    /// <param name="callback"></param>
    public static void getKnockOutMovie(int id, int index, bool win, bool isCompress, LuaFunction callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("getKnockOutMovie", 3);

        task.prepare = delegate(Ice.OutputStream stream)
        {
            // Only id and index are written. win and isCompress stay local and steer how BattleMgr
            // replays the fight and solo movies, with the Lua callback passed through to it.
            stream.writeInt(id);
            stream.writeInt(index);
            return GameSession.Instance.tournament;
        };

        task.eventResponse = delegate(Ice.BasicStream stream)
        {
            CrossMovieView info = new CrossMovieView();
            info.__read(stream);
            Util.BattleMgr.BattleReportReplayInit(info.fightMovie, info.soloMovie, win, false, isCompress, false, callback);
        };

        GameSession.Instance.queueAsyncTask(task);
    }




}
