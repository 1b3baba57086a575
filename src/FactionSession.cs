/*
 * Sends faction requests: fetching a rival's formation for a PVP challenge, starting and ending a
 * faction challenge, and fetching a battle record for replay. Every task targets
 * GameSession.Instance.faction, which InitSession sets. Challenge start and end report errors
 * first to the session handler and then, if one is given, to the caller's exception callback.
 */
using System;
using Ice;
using com.GardeVan.Protocol;
using SLua;
using UnityEngine;

public class FactionSession
{
    internal static bool InitSession(GameSession gameSession)
    {
        gameSession.faction = gameSession.role.ice_facet("faction");
        return true;
    }

    /// <summary>
    /// 获取阵容PVP挑战对手信息
    /// </summary>
    public static void GetRivalFormation(string roleID, LuaFunction callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("getRivalFormation", 3);

        task.prepare = (Ice.OutputStream stream) =>
        {
            stream.writeString(roleID);
            return GameSession.Instance.faction;
        };

        task.eventResponse = (Ice.BasicStream stream) =>
        {
            GvgChallengeView info = new GvgChallengeView();
            info.__read(stream);
            // The reply bundles the formation with the rival's identity, so every field for
            // FormationDetail comes from the server rather than from caller arguments.
            FormationDetail formation = FormationDetail.FromPvpOpponentFormationView(info.formationView, info.roleId, info.roleName, info.headImg, info.vipLevel, info.sex, info.level);
            if (callback != null)
                callback.vcall(formation);
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    /// <summary>
    /// Shared prepare for a request with no arguments. As a static field it is built once and
    /// reused by every StartChallenge call.
    /// </summary>
    private static AsyncTask.PrepareAction beginPrepare = delegate(Ice.OutputStream stream)
    {
        return GameSession.Instance.faction;
    };

    public static void StartChallenge(Callback_Faction_beginChallenge callback, Ice.ExceptionCallback expCallback = null)
    {
        AsyncTask task = GameSession.CreateAsyncTask("beginChallenge", 3);
        task.prepare = beginPrepare;
        task.eventResponse = delegate(Ice.BasicStream stream)
           {
               FactionCopyResultView info = new FactionCopyResultView();
               info.__read(stream);

               callback(info);
           };

        // Session-wide handling runs first, then the optional caller handler.
        task.eventException = delegate(Ice.Exception e)
        {
            GameSession.Instance.onSessionException(e);
            if (expCallback != null)
            {
                expCallback(e);
            }
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    public static void EndChallenge(MonsterView[] monsterViews, bool isKill, bool isHurtBlood, int dropBlood, Callback_Faction_endChallenge callback, Ice.ExceptionCallback expCallback = null)
    {
        AsyncTask task = GameSession.CreateAsyncTask("endChallenge", 3);
        task.prepare = delegate(Ice.OutputStream stream)
        {
            // The monster views go out as one sequence, ahead of the two flags and dropBlood. The
            // reply has no payload.
            stream.writeSeq<MonsterView>(monsterViews);
            stream.writeBool(isKill);
            stream.writeBool(isHurtBlood);
            stream.writeInt(dropBlood);
            return GameSession.Instance.faction;
        };
        task.eventResponse = delegate(Ice.BasicStream stream)
        {
            callback();
        };

        task.eventException = delegate(Ice.Exception e)
        {
            GameSession.Instance.onSessionException(e);
            if (expCallback != null)
            {
                expCallback(e);
            }
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    /// <summary>
    /// 获得战报接口
    /// </summary>
    /// <param name="id"></param>
    /// <param name="index"></param>
    /// <param name="win"></param>
    /// <param name="isCompress"></param>
    /// <param name="callback"></param>
    public static void getBattleMovie(int id, int index, bool win, bool isCompress, LuaFunction callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("lookFactionBattleMovieView", 3);

        // The request carries no arguments. win, isCompress and callback are used only for the
        // local replay of the decoded movies.
        task.prepare = delegate(Ice.OutputStream stream)
        {
            return GameSession.Instance.faction;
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
