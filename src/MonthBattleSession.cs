/*
 * Sends this battlefield's two ladder-battle requests through GameSession's async task queue.
 * InitSession must run first: it stores a proxy for the role's "ladder" facet on the session, and
 * every prepare lambda returns that proxy as the call target. Each request writes its arguments in
 * prepare, decodes a typed view in eventResponse and hands the result to Lua callbacks. On failure
 * the loading indicator is stopped and a reason string goes to the optional Lua error callback.
 */
using com.GardeVan.Protocol;
using System;
using SLua;
using UnityEngine;

// 烽火战场
public class MonthBattleSession
{
    internal static bool InitSession(GameSession gameSession)
    {
        // ice_facet yields a proxy to the same role object addressed at the "ladder" facet;
        // returning true reports that initialization succeeded.
        gameSession.ladder = gameSession.role.ice_facet("ladder");
        return true;
    }

    /// <summary>
    /// Sends the chosen formation ID and turns the reply into the opponent's FormationDetail, which
    /// the Lua callback receives as its only argument.
    /// </summary>
    public static void beginFight(string formationID, LuaFunction callback, LuaFunction callbackExe)
    {       
        AsyncTask task = GameSession.CreateAsyncTask("beginFight", AsyncTask.TASK_FLAG_SHOWLOADING);

        task.prepare = (Ice.OutputStream stream) =>
        {
            stream.writeString(formationID);
            return GameSession.Instance.ladder;
        };


        task.eventResponse = stream =>
        {
            LadderPvpView view = new LadderPvpView();
            view.__read(stream);

            // The opponent's identity fields (id, name, icon, VIP level, sex, level) all come from
            // the reply view and are attached to its formation.
            FormationDetail oppFormation = FormationDetail.FromPvpOpponentFormationView(view.formationView, view.roleId,
                                                                                        view.roleName, view.icon,
                                                                                        view.vipLevel, view.sex,
                                                                                        view.level);
            if (callback != null)
            {
                callback.vcall(new object[] { oppFormation });
            }
        };

        // 异常处理
        task.eventException = ex =>
        {
            MFUI.Loading.StopLoading(null);
            if (null != callbackExe)
            {
                try
                {
                    // The cast throws if the exception is not a NoteException; that lands in the
                    // catch below, which sends the localized pvp_tip_76 text instead of the
                    // server's reason.
                    callbackExe.vcall(new object[] { ((com.GardeVan.Protocol.NoteException)ex).reason });

                }
                catch (System.Exception)
                {
                    callbackExe.vcall(new object[] { LangManager.GetMsg(LangMsgType.PVP, "pvp_tip_76") });
                }
            }
        };

        GameSession.Instance.queueAsyncTask(task);

    }

    /// <summary>
    /// Runs the fight on the server under task name autoFight. Prepare writes no arguments, and the
    /// reply is replayed locally instead of being returned as data.
    /// </summary>
    public static void beginFightFromServer(string formationID, bool isCompress, LuaFunction callback, LuaFunction callbackExe)
    {
        AsyncTask task = GameSession.CreateAsyncTask("autoFight", AsyncTask.TASK_FLAG_SHOWLOADING);

        task.prepare = (Ice.OutputStream stream) =>
        {
            return GameSession.Instance.ladder;
        };


        task.eventResponse = stream =>
        {
            MonthBattleMovieView view = new MonthBattleMovieView();
            view.__read(stream);
            // The player counts as winner only when winRoleId equals the local role's id. The
            // whole view goes through arg so the callback can read fields beyond the
            // replay.
            Util.BattleMgr.BattleReportReplayInit(view.fightMovie, view.soloMovie, view.winRoleId == GameDataManager.Instance.roleData.roleView.id, false, isCompress: isCompress, isServerReport: true,
                callback: callback, arg:new object[]{ view });
        };

        // 异常处理
        task.eventException = ex =>
        {
            MFUI.Loading.StopLoading(null);
            if (null != callbackExe)
            {
                try
                {
                    // Same fallback as in beginFight: if the cast fails, the localized message is
                    // sent instead.
                    callbackExe.vcall(new object[] { ((com.GardeVan.Protocol.NoteException)ex).reason });
                }
                catch (System.Exception)
                {
                    callbackExe.vcall(new object[] { LangManager.GetMsg(LangMsgType.PVP ,"pvp_tip_76") });
                }
            }
        };

        GameSession.Instance.queueAsyncTask(task);
    }

}
