/*
 * Sends PvP arena, PvP fight-record, tournament and client-log requests to the server as queued
 * async tasks, and hands the replies to C# delegates, Lua functions or the battle replay manager.
 * InitSession stores three facet proxies on the game session, and every later call returns one of
 * them from its prepare lambda, so InitSession has to run first. Each call's prepare lambda writes
 * the request arguments in wire order, and its eventResponse lambda decodes the reply when it
 * arrives. Several methods read DataManager.pvp.pvpType from Lua to choose between a cross-server
 * operation and the normal one. The begin calls fetch the opponent formation before a fight, and
 * the end calls later report the result.
 */
using System;
using SLua;
using com.GardeVan.Protocol;
using static XSanguoLuaEngine;
using UnityEngine;

public class PvPSession
{
    internal static bool InitSession(GameSession gameSession)
    {
        // The facet proxies are all derived from gameSession.role, so the role proxy must already
        // be set when this runs.
        gameSession.pvp = gameSession.role.ice_facet("arenaRank");
        gameSession.clientLog = gameSession.role.ice_facet("clientLog");
		gameSession.tournament = gameSession.role.ice_facet ("tournament");
        return true;
    }

    //客户端日志
    public static void logReport(string type, int lvlId, string param)
    {
        // Every request in this class is created with the same second argument, 3, and goes
        // through queueAsyncTask instead of being invoked directly.
        AsyncTask task = GameSession.CreateAsyncTask("report", 3);
        // The write order here (type, lvlId, param) is the wire layout; reordering these calls
        // changes what the server decodes.
        task.prepare = (stream) =>
        {
            stream.writeString(type);
            stream.writeInt(lvlId);
            stream.writeString(param);

            return GameSession.Instance.clientLog;
        };

        // The reply body is not read; the task only needs to complete.
        task.eventResponse = (stream) =>
        {
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    public static void uploadBattleRecord(string targetID, com.GardeVan.Protocol.FightMovieView report)
    {
        // Both report and report.fightMovie are dereferenced here, so neither may be null.
        Debug.Log("uploadRecord :: The targetID is " + targetID + ";the reports " + report.fightMovie.Length);
        AsyncTask task = GameSession.CreateAsyncTask("uploadFightMovie", 3);
        task.prepare = (stream) =>
        {
            stream.writeString(targetID);
            // The view serializes itself directly after targetID, in the same stream.
            report.__write(stream);
            return GameSession.Instance.pvp;
        };

        task.eventResponse = (stream) =>
        {
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    public static void getFightMovie(string targetID, Action<FightMovieView[]> callback)
    {
        // pvpType lives in Lua state; a null result or a parse failure leaves pvpTypeInt at 0, so
        // "2" selects getCrossMovie while "1", "abc" or null all select getFightMovie.
        object pvpTypeObe = Lua.doString("return DataManager.pvp.pvpType");
        int pvpTypeInt = 0;
        try
        {
            if (pvpTypeObe != null)
            {
                pvpTypeInt = int.Parse(pvpTypeObe.ToString());
            }
        }
        catch (Exception)
        {
        }
        AsyncTask task = null;
        if (pvpTypeInt == 2)
        {
            task = GameSession.CreateAsyncTask("getCrossMovie", 3);
        }
        else
        {
            task = GameSession.CreateAsyncTask("getFightMovie", 3);
        }
        task.prepare = (stream) =>
        {
            stream.writeString(targetID);
            return GameSession.Instance.pvp;
        };

        task.eventResponse = (stream) =>
        {
            // The callback is called without a null check, so callers must always supply one.
            FightMovieView[] reports = stream.readSeq<FightMovieView>();
            callback(reports);
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    /// <summary>
    /// Only roleID and formationID go to the server, in that order (the reverse of the parameter
    /// list); the name, head, vip, sex and level values are used only locally to build the
    /// FormationDetail.
    /// </summary>
    public static void beginChallenge(string formationID, string roleID, string roleName, string roleHead, int vip, int sex, int level, SLua.LuaFunction callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("beginChallenge", 3);
        task.prepare = (stream) =>
        {
            stream.writeString(roleID);
            stream.writeString(formationID);
            return GameSession.Instance.pvp;
        };

        task.eventResponse = (stream) =>
        {
            var opponentFormationView = new PvpOpponentFormationView();
            opponentFormationView.__read(stream);
            FormationDetail detail = FormationDetail.FromPvpOpponentFormationView(opponentFormationView, roleID, roleName, roleHead, vip, sex, level);

            if (callback != null)
            {
                callback.vcall(detail);
            }
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    public static void endChallenge(string targetID, int resFlag, int remainHero, SLua.LuaFunction callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("endChallenge", 3);
        task.prepare = (stream) =>
        {
            stream.writeString(targetID);
            stream.writeInt(resFlag);
            // remainHero is narrowed to a byte, so values above 255 wrap, e.g. 300 is sent as 44.
            stream.writeByte((byte)remainHero);
            return GameSession.Instance.pvp;
        };

        task.eventResponse = (stream) =>
        {
            if (callback != null)
            {
                // The reply string is read only when a callback exists; without one it is left in
                // the stream.
                string perInfo = stream.readString();
                callback.vcall(perInfo);
            }
		};

        GameSession.Instance.queueAsyncTask(task);
    }

    public static void challenge(string roleID, string formationID, SLua.LuaFunction callback)
    {
        try
        {
            // A null pvpType defaults to "1", but a non-numeric value makes int.Parse throw, and
            // the catch below then logs it without queueing any task.
            object pvpType = Lua.doString("return DataManager.pvp.pvpType");
            if (pvpType == null)
            {
                pvpType = "1";
            }
            int pvpTypeInt = int.Parse(pvpType.ToString());

            AsyncTask task = null;
            if (pvpTypeInt == 2)
            {
                task = GameSession.CreateAsyncTask("crossFight", 3);
            }
            else
            {
                task = GameSession.CreateAsyncTask("challenge", 3);
            }
            task.prepare = (stream) =>
            {
                stream.writeString(roleID);
                // The formation is sent only for type 1: type 2 (crossFight) sends roleID alone,
                // and any other value, such as 3, calls challenge without a formation.
                if (pvpTypeInt == 1)
                {
                    stream.writeString(formationID);
                }
                return GameSession.Instance.pvp;
            };

            task.eventResponse = (stream) =>
            {
                var fightResult = new FightResultView();
                fightResult.__read(stream);
                // Only the first movie entry is replayed, and a fightStar above zero is passed as
                // the outcome flag. This lambda runs later, outside the try block, so exceptions
                // thrown here are not caught by it.
                Util.BattleMgr.BattleReportReplayInit(fightResult.movie[0].fightMovie, fightResult.movie[0].soloMovie, (fightResult.result.fightStar > 0), false, true, true, callback, fightResult);

            };

            GameSession.Instance.queueAsyncTask(task);
        }
        catch (System.Exception e)
        {
            Debug.LogException(e);
        }
    }
    /// <summary>
    /// Builds the same request as challenge with the same pvpType handling; a failure is logged
    /// through Debug.LogError instead of LogException.
    /// </summary>
    public static void challengeForPVP(string roleID, string formationID, bool isSneer, SLua.LuaFunction callback)
    {
        try
        {
            object pvpType = Lua.doString("return DataManager.pvp.pvpType");
            if (pvpType == null)
            {
                pvpType = "1";
            }
            int pvpTypeInt = int.Parse(pvpType.ToString());

            AsyncTask task = null;
            if (pvpTypeInt == 2)
            {
                task = GameSession.CreateAsyncTask("crossFight", 3);
            }
            else
            {
                task = GameSession.CreateAsyncTask("challenge", 3);
            }
            task.prepare = (stream) =>
            {
                stream.writeString(roleID);
                if (pvpTypeInt == 1)
                {
                    stream.writeString(formationID);
                }
                return GameSession.Instance.pvp;
            };

            task.eventResponse = (stream) =>
            {
                var fightResult = new FightResultView();
                fightResult.__read(stream);
                Util.BattleMgr.BattleReportReplayInit(fightResult.movie[0].fightMovie, fightResult.movie[0].soloMovie, (fightResult.result.fightStar > 0), false, true, true, callback, fightResult);

            };

            GameSession.Instance.queueAsyncTask(task);
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
    }

    public static void revenge(string roleID, string formationID, SLua.LuaFunction callback)
    {
        // There is no try block here, so a non-numeric pvpType throws straight to the caller.
        object pvpType = Lua.doString("return DataManager.pvp.pvpType");
        if (pvpType == null)
        {
            pvpType = "1";
        }
        int pvpTypeInt = int.Parse(pvpType.ToString());

        AsyncTask task = null;
        if (pvpTypeInt == 2)
        {
            // Type 2 uses the cross-server revenge operation; the formation rule below matches
            // challenge.
            task = GameSession.CreateAsyncTask("crossRevenge", 3);
        }
        else
        {
            task = GameSession.CreateAsyncTask("revenge", 3);
        }
        task.prepare = (stream) =>
        {
            stream.writeString(roleID);
            if (pvpTypeInt == 1)
            {
                stream.writeString(formationID);
            }
            return GameSession.Instance.pvp;
        };

        task.eventResponse = (stream) =>
        {
            var fightResult = new FightResultView();
            fightResult.__read(stream);

            Util.BattleMgr.BattleReportReplayInit(fightResult.movie[0].fightMovie, fightResult.movie[0].soloMovie, (fightResult.result.fightStar > 0), false, true, true, callback, fightResult);

        };

        GameSession.Instance.queueAsyncTask(task);
    }

    public static void beginRevenge(string formationID, string roleID, string roleName, string roleHead, int vip, int sex, int level, LuaFunction callback)
    {
        // Mirrors beginChallenge: same wire order and the same local FormationDetail construction.
        AsyncTask task = GameSession.CreateAsyncTask("beginRevenge", 3);
        task.prepare = (stream) =>
        {
            stream.writeString(roleID);
            stream.writeString(formationID);
            return GameSession.Instance.pvp;
        };

        task.eventResponse = (stream) =>
        {
            var opponentFormationView = new PvpOpponentFormationView();
            opponentFormationView.__read(stream);
            FormationDetail detail = FormationDetail.FromPvpOpponentFormationView(opponentFormationView, roleID, roleName, roleHead, vip, sex, level);

            if (callback != null)
            {
                callback.vcall(detail);
            }
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    /// <summary>
    /// 结束复仇
    /// </summary>
    public static void endRevenge(string targetID, int resFlag, int remainHero, LuaFunction callback)
    {
        // The wire layout matches endChallenge, including the byte-narrowed hero count.
        AsyncTask task = GameSession.CreateAsyncTask("endRevenge", 3);
        task.prepare = (stream) =>
        {
            stream.writeString(targetID);
            stream.writeInt(resFlag);
            stream.writeByte((byte)remainHero);
            return GameSession.Instance.pvp;
        };

        task.eventResponse = (stream) =>
        {
            if (callback != null)
            {
                string perInfo = stream.readString();
                callback.vcall(perInfo);
            }
		};

        GameSession.Instance.queueAsyncTask(task);
	}
	public static void Tournament(string roleID, string roleName, string roleHead, int vip, int sex, int level, LuaFunction callback)
	{
		// Tournament requests go to the tournament facet and send only the opponent's roleID.
		AsyncTask task = GameSession.CreateAsyncTask("fightWith", 3);
		task.prepare = (stream) =>
		{
			stream.writeString(roleID);
			return GameSession.Instance.tournament;
		};

		task.eventResponse = (stream) =>
		{
			var fightFormations = new FightFormations();
			fightFormations.__read(stream);
			// The player's own detail is filled from the cached role view, and the opponent's from
			// the arguments.
			FormationDetail myDetail = FormationDetail.FromPvpOpponentFormationView(fightFormations.myFormation,GameDataManager.Instance.roleData.roleView.id, GameDataManager.Instance.roleData.roleView.name, GameDataManager.Instance.roleData.roleView.headImg, GameDataManager.Instance.roleData.roleView.vip, GameDataManager.Instance.roleData.roleView.sex, GameDataManager.Instance.roleData.roleView.level);
			FormationDetail oppoDetail = FormationDetail.FromPvpOpponentFormationView(fightFormations.opponentFormation, roleID, roleName, roleHead, vip, sex, level);
			// Unlike challenge, the outcome flag here is true when isWin is 0; isWin and winType
			// are also passed on unchanged.
			Util.BattleMgr.BattleReportReplayInit(fightFormations.movie[0].fightMovie, fightFormations.movie[0].soloMovie, fightFormations.isWin == 0, false, true, true, callback, myDetail, oppoDetail, fightFormations.isWin, fightFormations.winType);
		};

		GameSession.Instance.queueAsyncTask(task);
	}
	public static void beginTournament(string roleID, string roleName, string roleHead, int vip, int sex, int level , LuaFunction callback)
	{
		// Decodes the same FightFormations reply as Tournament, but gives both details to the Lua
		// callback instead of starting a replay.
		AsyncTask task = GameSession.CreateAsyncTask("beginFightWith", 3);
		task.prepare = (stream) =>
		{
			stream.writeString(roleID);
			return GameSession.Instance.tournament;
		};
		
		task.eventResponse = (stream) =>
		{
			var fightFormations = new FightFormations();
			fightFormations.__read(stream);
			FormationDetail myDetail = FormationDetail.FromPvpOpponentFormationView(fightFormations.myFormation,GameDataManager.Instance.roleData.roleView.id, GameDataManager.Instance.roleData.roleView.name, GameDataManager.Instance.roleData.roleView.headImg, GameDataManager.Instance.roleData.roleView.vip, GameDataManager.Instance.roleData.roleView.sex, GameDataManager.Instance.roleData.roleView.level);
			FormationDetail oppoDetail = FormationDetail.FromPvpOpponentFormationView(fightFormations.opponentFormation, roleID, roleName, roleHead, vip, sex, level);

			if (callback != null)
			{
					callback.vcall(myDetail,oppoDetail);
			}
				
		};
		
		GameSession.Instance.queueAsyncTask(task);
	}
	/// <summary>
	/// 结束比武
	/// </summary>
	public static void endTournament(string opponentId, int flag, int remainHeroCount,LuaFunction callback,int battlepower)
	{
		AsyncTask task = GameSession.CreateAsyncTask("endFightWith", 3);
		task.prepare = (stream) =>
		{
			// remainHeroCount is written as a full int, unlike the byte in endChallenge, and
			// battlepower is appended last.
			stream.writeString(opponentId);
			stream.writeInt(flag);
			stream.writeInt(remainHeroCount);
			stream.writeInt(battlepower);
			return GameSession.Instance.tournament;
		};
		
		task.eventResponse = (stream) =>
		{
			if (callback != null)
			{
				string perInfo = stream.readString();
				callback.vcall(perInfo);
			}
		};
		
		GameSession.Instance.queueAsyncTask(task);
	}
}
