/*
 * Issues the two castle-attack requests of this battlefield against the role's "attackCastle"
 * facet proxy. InitSession stores that proxy on the session, and it must be set before either
 * request is queued. beginChallenge sends only the stage ID and joins the returned opponent
 * formation with identity fields the caller supplies. FailChallenge reports a lost stage and
 * ignores the reply.
 */
using com.GardeVan.Protocol;
using SLua;
using UnityEngine;

/// <summary>
///     塞北战场
/// </summary>
public class NorthBattleSession
{
    #region 初始化

    internal static bool InitSession(GameSession gameSession)
    {
        gameSession.northBattle = gameSession.role.ice_facet("attackCastle");
        return true;
    }

    #endregion

    #region 客户端直连请求
    // 战斗失败请求
    public static void FailChallenge(int stageID)
    {
        var task = GameSession.CreateAsyncTask("exitAttackCastle", AsyncTask.TASK_FLAG_SHOWLOADING);

        task.prepare = (stream) =>
        {
            stream.writeInt(stageID);
            return GameSession.Instance.northBattle;
        };

        // The empty handler discards the reply; nothing is read from the stream.
        task.eventResponse = (stream) => { };

        GameSession.Instance.queueAsyncTask(task);
    }

    // 请求挑战关卡信息
    public static void beginChallenge(int stageID, string roleID, string roleName, string roleHead, int vip, int sex, int level, LuaFunction callback)
    {
        var task = GameSession.CreateAsyncTask("beginAttackCastle", AsyncTask.TASK_FLAG_SHOWLOADING);

        task.prepare = (stream) =>
        {
            stream.writeInt(stageID);
            return GameSession.Instance.northBattle;
        };

        task.eventResponse = (stream)=>
        {
            var view = new CastleNodeView();
            view.__read(stream);
            // Only the formation comes from the server. The name, head, VIP, sex and level the
            // caller passed in are attached to it.
            FormationDetail oppFormation = FormationDetail.FromPvpOpponentFormationView(view.opponent, roleID,
                                                                                        roleName, roleHead, vip,
                                                                                        sex, level);
            if (callback != null)
            {
                // The Lua callback gets two arguments in this order: the opponent formation and
                // the server's movieId for this fight.
                callback.vcall(new object[] { oppFormation, view.movieId });
            }
        };

        task.eventException = (ex)=>
        {
            MFUI.Loading.StopLoading(null);
            Debuger.LogError(ex.ToString());
        };

        GameSession.Instance.queueAsyncTask(task);
    }
    #endregion
}
