/*
 * Provides client calls for stage copies and timed battles, built on GameSession's async tasks.
 * InitSession stores two facet proxies of the role object, "copy" and "timeBattle". Each request's
 * prepare writes its arguments and returns one of these proxies as the call target, so the same
 * task name, such as beginChallenge or failChallenge, reaches a different facet depending on that
 * return. Load runs as a coroutine and fills GameDataManager's PvE data once. Replies are decoded
 * into protocol views for typed delegates or Lua functions; most request failures go to
 * GameSession.onSessionException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ice;
using UnityEngine;
using CommonUI.Node;
using Object = System.Object;
using com.GardeVan.Protocol;
using XSanGo.Lang;
using SLua;

public class PvESession
{
    /// <summary>
    /// Delegate shape for receiving loaded PvEData; GetChapters takes one as its callback.
    /// </summary>
    public delegate void OnPvEInfoReturn(PvEData pveInfo);

    internal static bool InitSession(GameSession gameSession)
    {
        // Both proxies must be set before any request below is queued.
        gameSession.copy = gameSession.role.ice_facet("copy");
        gameSession.timePvE = gameSession.role.ice_facet("timeBattle");
        return true;
    }

    internal static IEnumerator Load(GameSession gameSession, GameSession.InitExceptionCallback expCallback)
    {
        // The fetch is skipped when pveData already exists, so a repeated load keeps the stored
        // data.
        if (GameDataManager.Instance.pveData == null)
        {
            AsyncTask task = GameSession.CreateAsyncTask("getBigCopyView");

            // No arguments are written; the lambda only selects the copy facet of the session that
            // was passed in.
            task.prepare = (stream) => gameSession.copy;

            task.eventResponse = (stream) =>
                                     {
                                         var pveInfo = new com.GardeVan.Protocol.BigCopyView();
                                         pveInfo.__read(stream);
                                         var data = new PvEData();
                                         data.chapterInfo = pveInfo;
                                         // LoadConfig is called before pveData is assigned, so the
                                         // object is stored only after its configuration has
                                         // loaded.
                                         data.LoadConfig();
                                         GameDataManager.Instance.pveData = data;
                                     };
            task.eventException = (exp) =>
                                      {
                                          // The exception is turned into display text by
                                          // GetExceptionTips before it reaches the optional
                                          // callback.
                                          if (expCallback != null)
                                              expCallback(gameSession.GetExceptionTips(exp));
                                      };
            // beginInvoke starts the task directly instead of through queueAsyncTask. The loop
            // below polls it once per frame until IsCompleted turns true.
            task.beginInvoke();
            while (task.IsCompleted == false)
            {
                yield return null;
            }

            // An exception status ends the coroutine here; the error text has already gone to
            // expCallback.
            if (task.status == AsyncTask.Status.Exception)
                yield break;
        }
    }

    #region PvE客户端直连方法

    public static void GetChapters(PvESession.OnPvEInfoReturn callback)
    {
    }

    // 领取通关奖励
    public static void levyCopy(int stageID, System.Action<int> callback)
    {
        // Sends the stage ID; the single int reply goes straight to callback, so callback must not
        // be null.
        AsyncTask task = GameSession.CreateAsyncTask("levyCopy", AsyncTask.TASK_FLAG_SHOWLOADING);

        task.prepare = (Ice.OutputStream stream) =>
        {
            stream.writeInt(stageID);
            return GameSession.Instance.copy;
        };

        task.eventResponse = (Ice.BasicStream stream) =>
        {
            int result = stream.readInt();

            callback(result);
        };

        task.eventException = delegate(Ice.Exception ex) { GameSession.Instance.onSessionException(ex); };

        GameSession.Instance.queueAsyncTask(task);
    }

    // 请求单个关卡信息
    public static void GetStage(int stageID, Callback_Copy_getSmallCopyView callback,int loadingFlag = AsyncTask.TASK_FLAG_SHOWLOADING)
    {
        AsyncTask task = GameSession.CreateAsyncTask("getSmallCopyViewWithWarmup", AsyncTask.TASK_FLAG_SHOWLOADING);
        // The task is created with the loading flag, then flags is overwritten by loadingFlag. The
        // caller's value therefore decides whether loading is shown, and the default keeps
        // TASK_FLAG_SHOWLOADING.
        task.flags = loadingFlag;

        task.prepare = (Ice.OutputStream stream) =>
        {
            stream.writeInt(stageID);
            return GameSession.Instance.copy;
        };

        task.eventResponse = (Ice.BasicStream stream) =>
        {
            SmallCopyViewWithWarmup  stage = new SmallCopyViewWithWarmup();
            stage.__read(stream);

            // The decoded SmallCopyViewWithWarmup is handed over through Invoke, which needs a
            // non-null callback.
            callback.Invoke(stage);
        };

        task.eventException = delegate(Ice.Exception ex) { GameSession.Instance.onSessionException(ex); };

        GameSession.Instance.queueAsyncTask(task);
    }

    // 获取功勋章数和占有次数
    public static void GetOccupyInfo(SLua.LuaFunction callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("getMyOccupy", AsyncTask.TASK_FLAG_SHOWLOADING);

        task.prepare = (Ice.OutputStream stream) => { return GameSession.Instance.copy; };

        task.eventResponse = (Ice.BasicStream stream) =>
        {
            IntIntPair ret = new IntIntPair();
            ret.__read(stream);
            // The pair is split for Lua: first and second become the callback's two arguments, in
            // that order.
            if (callback != null) callback.vcall(new object[] { ret.first, ret.second });
        };

        task.eventException = delegate(Ice.Exception ex) { GameSession.Instance.onSessionException(ex); };

        GameSession.Instance.queueAsyncTask(task);
    }

    public static void StartChallenge(Constants.PvEDifficultyType diffType, string formationID, int stageID, Callback_Copy_beginChallenge callback, Ice.ExceptionCallback expCallback = null)
    {
        AsyncTask task = GameSession.CreateAsyncTask("beginChallenge", AsyncTask.TASK_FLAG_SHOWLOADING);

        task.prepare = (Ice.OutputStream stream) =>
        {
            // Argument order on the stream is fixed: the formation ID string first, then the stage
            // ID int.
            stream.writeString(formationID);
            stream.writeInt(stageID);
            return GameSession.Instance.copy;
        };

        task.eventResponse = (Ice.BasicStream stream) =>
        {
            var battleDetail = new CopyChallengeResultView();
            battleDetail.__read(stream);

            if (callback != null)
            {
                callback(battleDetail);
            }
        };

        task.eventException = delegate(Ice.Exception ex)
        {
            // onSessionException runs first; then the optional expCallback receives the same
            // exception.
            GameSession.Instance.onSessionException(ex);
            if (expCallback != null)
            {
                expCallback(ex);
            }
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    /// <summary>
    /// Ends the current challenge on the copy facet with no arguments and decodes an
    /// EndChallengeResultView for the callback.
    /// </summary>
    public static void StopChallenge(Callback_Copy_endChallenge callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("endChallenge", AsyncTask.TASK_FLAG_SHOWLOADING);

        task.prepare = (Ice.OutputStream stream) => { return GameSession.Instance.copy; };

        task.eventResponse = (Ice.BasicStream stream) =>
        {
            EndChallengeResultView result = new EndChallengeResultView();
            result.__read(stream);
            if (callback != null)
            {
                callback(result);
            }
        };

        task.eventException = delegate(Ice.Exception ex) { GameSession.Instance.onSessionException(ex); };

        GameSession.Instance.queueAsyncTask(task);
    }

    public static void FailPvEChallenge()
    {
        // Uses the same task name as FailTimePvEChallenge; only the returned proxy tells them
        // apart, copy here and timePvE there. The reply is ignored, and no exception handler is
        // set.
        AsyncTask task = GameSession.CreateAsyncTask("failChallenge", AsyncTask.TASK_FLAG_SHOWLOADING);

        task.prepare = (Ice.OutputStream stream) => { return GameSession.Instance.copy; };

        task.eventResponse = (Ice.BasicStream stream) => { };

        GameSession.Instance.queueAsyncTask(task);
    }

    public static void FailTimePvEChallenge()
    {
        AsyncTask task = GameSession.CreateAsyncTask("failChallenge", AsyncTask.TASK_FLAG_SHOWLOADING);

        task.prepare = (Ice.OutputStream stream) => { return GameSession.Instance.timePvE; };

        task.eventResponse = (Ice.BasicStream stream) => { };

        GameSession.Instance.queueAsyncTask(task);
    }

    /// <summary>
    /// Writes two bytes and then two floats, in the order remaining heroes, max kills, min time,
    /// max time. The byte fields hold only 0 to 255. The star count comes back as an int.
    /// </summary>
    public static void calculateStar(byte remainHeroNum, byte maxKillNum, float minTime, float maxTime, Callback_Copy_calculateStar callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("calculateStar", AsyncTask.TASK_FLAG_SHOWLOADING);

        task.prepare = (Ice.OutputStream stream) =>
        {
            stream.writeByte(remainHeroNum);
            stream.writeByte(maxKillNum);
            stream.writeFloat(minTime);
            stream.writeFloat(maxTime);
            return GameSession.Instance.copy;
        };

        task.eventResponse = (Ice.BasicStream stream) =>
        {
            int star = stream.readInt();
            if (callback != null)
                callback(star);
        };

        task.eventException = delegate(Ice.Exception ex) { GameSession.Instance.onSessionException(ex); };

        GameSession.Instance.queueAsyncTask(task);
    }

    public static void GetRmbyPrice(ItemView[] items, Callback_Copy_getYuanbaoPrice callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("getYuanbaoPrice", AsyncTask.TASK_FLAG_SHOWLOADING);

        task.prepare = (Ice.OutputStream stream) =>
        {
            // The whole ItemView array is written as one sequence; the yuanbao price is read back
            // as one int.
            stream.writeSeq(items);
            return GameSession.Instance.copy;
        };

        task.eventResponse = (Ice.BasicStream stream) =>
        {
            var yb = stream.readInt();
            if (callback != null)
                callback(yb);
        };

        task.eventException = delegate(Ice.Exception ex) { GameSession.Instance.onSessionException(ex); };

        GameSession.Instance.queueAsyncTask(task);
    }

    /// <summary>
    /// Sends the same item sequence format as GetRmbyPrice. The reply carries no data and only
    /// triggers the callback.
    /// </summary>
    public static void BuySuccessItems(ItemView[] items, Callback_Copy_buySuccess callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("buySuccess", AsyncTask.TASK_FLAG_SHOWLOADING);

        task.prepare = (Ice.OutputStream stream) =>
        {
            stream.writeSeq(items);
            return GameSession.Instance.copy;
        };

        task.eventResponse = (Ice.BasicStream stream) =>
        {
            if (callback != null)
                callback();
        };

        task.eventException = delegate(Ice.Exception ex) { GameSession.Instance.onSessionException(ex); };

        GameSession.Instance.queueAsyncTask(task);
    }

    /// <summary>
    /// Forwards to the Lua function PvESession.Sweep with the sender, the stage's ID and the count,
    /// looking the table up on each call.
    /// </summary>
    public static void Sweep(DisplayNode sender, PvEStageConfig stage, int count)
    {
        try
        {
            LuaTable pveSessionTable = XSanguoLuaEngine.Lua.getTable("PvESession");
            LuaFunction sweepfun = pveSessionTable["Sweep"] as LuaFunction;
            sweepfun.vcall(new object[] { sender, stage.ID, count });
        }
        catch (System.Exception ex)
        {
            // On any exception the error is logged and the same Lua lookup and call are made
            // again. An exception from this second attempt is not caught here.
            Debuger.LogError(ex.ToString());
            LuaTable pveSessionTable = XSanguoLuaEngine.Lua.getTable("PvESession");
            LuaFunction sweepfun = pveSessionTable["Sweep"] as LuaFunction;
            sweepfun.vcall(new object[] { sender, stage.ID, count });
        }
    }

    /// <summary>
    /// Looks up PvESession.SweepChapter in Lua on each call and passes the chapter ID and UI
    /// through unchanged.
    /// </summary>
    public static void SweepChapter(int chapterID, PvEUI ui)
    {
        LuaTable pveSessionTable = XSanguoLuaEngine.Lua.getTable("PvESession");
        LuaFunction sweepfun = pveSessionTable["SweepChapter"] as LuaFunction;
        sweepfun.vcall(new object[] { chapterID, ui });
    }

    public static void BuyChallengeTimes(int stageID, int type, Callback_Copy_buyChallengeChance callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("buyChallengeChance", AsyncTask.TASK_FLAG_SHOWLOADING);

        task.prepare = (Ice.OutputStream stream) =>
        {
            // Only the stage ID is written; the reply has no data and only triggers the callback.
            stream.writeInt(stageID);
            return GameSession.Instance.copy;
        };

        task.eventResponse = (Ice.BasicStream stream) =>
        {
            if (callback != null)
                callback();
        };

        task.eventException = delegate(Ice.Exception ex) { GameSession.Instance.onSessionException(ex); };

        GameSession.Instance.queueAsyncTask(task);
    }

    public static void GetBuyMilitaryOrderView(Callback_Copy_getBuyMilitaryOrderView callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("getBuyMilitaryOrderView", AsyncTask.TASK_FLAG_SHOWLOADING);

        task.prepare = (Ice.OutputStream stream) => { return GameSession.Instance.copy; };

        task.eventResponse = (Ice.BasicStream stream) =>
        {
            // The decoded view holds militaryOrder, yuanbao, alreadyCount and maxCount, which
            // ReqBuyVit reads.
            var view = new BuyMilitaryOrderView();
            view.__read(stream);
            if (callback != null)
                callback(view);
        };

        task.eventException = delegate(Ice.Exception ex) { GameSession.Instance.onSessionException(ex); };

        GameSession.Instance.queueAsyncTask(task);
    }

    /// <summary>
    /// Fetches the purchase view first and branches on it. Example: alreadyCount 3 with maxCount 3
    /// leaves no buys, so a popup offers to go to the VIP screen. With alreadyCount 1 of 3,
    /// VitConfirmUI shows the cost and counts and buys on confirmation.
    /// </summary>
    public static void ReqBuyVit(Action sucCallback = null)
    {
        GetBuyMilitaryOrderView(view =>
        {
            if (view.alreadyCount >= view.maxCount)
            {
                
                string title = LangManager.GetMsg(LangMsgType.pve,"pve_tip_51");
                string content = LangManager.GetMsg(LangMsgType.pve, "pve_tip_52");
                ComfirmPop.Popup(title, content,
                    ok =>
                    {
                        if (ok)
                        {
                            // The Lua global flag is set before NavTo, so it is already in place
                            // when StateVIP is entered.
                            XSanguoLuaEngine.Lua.doString("DataManager.vip.changeToVip = true");
                            ScreenViewMgr.Instance.NavTo("StateVIP");
                        }
                    }, false, false ,LangManager.GetMsg(LangMsgType.pve,"pve_tip_43"), LangManager.GetMsg(LangMsgType.pve, "pve_tip_44"));
            }
            else
            {
                new VitConfirmUI(view.militaryOrder, view.yuanbao, view.alreadyCount, view.maxCount)
                    {comfirmHandler = ok =>
                    {
                        if (ok)
                            BuyMilitaryOrder(() =>
                            {
                                Tip.Toast(LangManager.GetMsg(LangMsgType.pve,"pve_txt_49"));
                                if (sucCallback != null)
                                    sucCallback();
                            } );
                    }}.Show();
            }
        });
    }

    public static void BuyMilitaryOrder(Callback_Copy_buyMilitaryOrder callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("buyMilitaryOrder", AsyncTask.TASK_FLAG_SHOWLOADING);

        task.prepare = (Ice.OutputStream stream) => { return GameSession.Instance.copy; };

        task.eventResponse = (Ice.BasicStream stream) =>
        {
            if (callback != null)
                callback();
        };

        task.eventException = delegate(Ice.Exception ex) { GameSession.Instance.onSessionException(ex); };

        GameSession.Instance.queueAsyncTask(task);
    }

    //购买月卡挑战次数
    public static void BuyChapterChallengeTimes(int chapterID, int type, Callback_Copy_buyChapterChallengeChance callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("buyChapterChallengeChance", AsyncTask.TASK_FLAG_SHOWLOADING);

        task.prepare = (Ice.OutputStream stream) =>
        {
            stream.writeInt(chapterID);
            return GameSession.Instance.copy;
        };

        task.eventResponse = (Ice.BasicStream stream) =>
        {
            // The reply is a sequence of int pairs, read with readSeq and passed on as an array.
            IntIntPair[] retArr = stream.readSeq<IntIntPair>();
            if (callback != null)
            {
                callback(retArr); 
            }
        };

        task.eventException = delegate (Ice.Exception e) { GameSession.Instance.onSessionException(e); };

        GameSession.Instance.queueAsyncTask(task);
    }

    //获取章节完成奖励buff提示信息
    public static void GetCompleteAwardInfo(int chapterID, Callback_Copy_getChapterRewardView callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("getChapterRewardView", AsyncTask.TASK_FLAG_SHOWLOADING);

        task.prepare = (stream) =>
        {
            // Only the chapter ID is sent; the reply is decoded as a ChapterRewardView for the
            // callback.
            stream.writeInt(chapterID);
            return GameSession.Instance.copy;
        };

        task.eventResponse = (Ice.BasicStream stream) =>
        {
            ChapterRewardView view = new ChapterRewardView();
            view.__read(stream);

            if (callback != null)
            {
                callback(view);
            }
        };

        task.eventException = (ex) => { GameSession.Instance.onSessionException(ex); };

        GameSession.Instance.queueAsyncTask(task);
    }

    public static void GetCopyChallengeInfo(string stageIDs, Callback_Copy_getCopyChallengeInfo callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("getCopyChallengeInfo", AsyncTask.TASK_FLAG_SHOWLOADING);

        task.prepare = (stream) =>
        {
            // stageIDs is sent as one string, and the reply is a single string; neither is parsed
            // here.
            stream.writeString(stageIDs);
            return GameSession.Instance.copy;
        };

        task.eventResponse = (Ice.BasicStream stream) =>
        {
            string retInfo = stream.readString();
            if (callback != null) callback(retInfo);
        };

        task.eventException = (ex) => { GameSession.Instance.onSessionException(ex); };

        GameSession.Instance.queueAsyncTask(task);
    }

    public static void TimePvEChallenge(string formationId, int stageId, LuaFunction callback)
    {
        // Uses task name beginChallenge like StartChallenge, but targets the timePvE facet and
        // decodes a BattleChallengeResultView for Lua.
        AsyncTask task = GameSession.CreateAsyncTask("beginChallenge", AsyncTask.TASK_FLAG_SHOWLOADING);

        task.prepare = (Ice.OutputStream stream) =>
        {
            stream.writeString(formationId);
            stream.writeInt(stageId);
            return GameSession.Instance.timePvE;
        };

        task.eventResponse = (Ice.BasicStream stream) =>
        {
            var result = new BattleChallengeResultView();
            result.__read(stream);

            if (callback != null)
            {
                callback.vcall(new object[] { result });
            }
        };

        task.eventException = delegate(Ice.Exception ex)
        {
            GameSession.Instance.onSessionException(ex);
            // After the session-level handler, the loading indicator is stopped here as well.
            MFUI.Loading.StopLoading(null);
        };
        
        GameSession.Instance.queueAsyncTask(task);
    }

    /// <summary>
    /// Builds a FightMovieView from the local timed-stage data and uploads it through PvPSession
    /// under the stage's movieId. isWin is set to 1, starCount to 5, and fightMovie is always
    /// empty.
    /// </summary>
    public static void UploadTimePvEBattle(TimePvEStageData stage)
    {
        FightMovieView m = new FightMovieView();
        m.isWin = 1;
        m.starCount = 5;
        m.soloMovie = stage.Reports;
        // Null reports or validation bytes are replaced with empty arrays, so the uploaded view
        // holds no null arrays.
        if (m.soloMovie == null)
        {
            m.soloMovie = new SceneDuelView[0];
        }
        m.fightMovie = new byte[0];
        m.validateMovie = stage.validateMovie;
        if (m.validateMovie == null)
        {
            m.validateMovie = new byte[0];
        }

        PvPSession.uploadBattleRecord(stage.movieId, m);
    }

    public static void AutoChallengeTa(int stageID, LuaFunction callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("autoChallengeTa", AsyncTask.TASK_FLAG_SHOWLOADING);

        task.prepare = (Ice.OutputStream stream) =>
        {
            stream.writeInt(stageID);
            return GameSession.Instance.copy;
        };

        task.eventResponse = (Ice.BasicStream stream) =>
        {
            var view = new ChallengeTaAutoResult();
            view.__read(stream);
            // flag == 0 is passed as the win flag. The server report is treated as compressed, and
            // the decoded view reaches the callback through arg.
            Util.BattleMgr.BattleReportReplayInit(view.fightMovie , view.soloMovie , view.flag == 0 , false ,
                isCompress: true, isServerReport: true, callback: callback, arg: new object[] { view });
        };

        task.eventException = delegate(Ice.Exception ex)
        {
            GameSession.Instance.onSessionException(ex);
            MFUI.Loading.StopLoading(null);
        };

        GameSession.Instance.queueAsyncTask(task);

    }

    public static void BeginChallengeTa(int stageID, LuaFunction callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("beginChallengeTa" , AsyncTask.TASK_FLAG_SHOWLOADING);

        task.prepare = (Ice.OutputStream stream) =>
        {
            stream.writeInt(stageID);
            return GameSession.Instance.copy;
        };

        task.eventResponse = (Ice.BasicStream stream) =>
        {
            var view = new ChallengeTaView();
            view.__read(stream);

            // Here the opponent's identity comes from the reply view itself, not from the caller
            // as in NorthBattleSession.beginChallenge.
            FormationDetail oppFormation = FormationDetail.FromPvpOpponentFormationView(view.formationView,
                view.roleId,
                view.roleName, view.headImg, view.vip,
                view.sex, view.level);

            if (callback != null)
                callback.vcall(new object[] { oppFormation });

        };

        task.eventException = delegate(Ice.Exception ex)
        {
            GameSession.Instance.onSessionException(ex);
            MFUI.Loading.StopLoading(null);
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    public static void EndChallengeTa(int resFlag , LuaFunction callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("endChallengeTa" , AsyncTask.TASK_FLAG_SHOWLOADING);

        task.prepare = (Ice.OutputStream stream) =>
        {
            // resFlag is written as the only argument.
            stream.writeInt(resFlag);
            return GameSession.Instance.copy;
        };

        task.eventResponse = (Ice.BasicStream stream) =>
        {
            var result = new ChallengeTaResult();
            result.__read(stream);
            // Lua receives the result's flag and movieId as two arguments, in that order.
            if (callback != null)
                callback.vcall(new object[] { result.flag , result.movieId });
        };
        task.eventException = delegate (Ice.Exception ex)
        {
            // Only the session-level handler runs; the loading indicator is not stopped here.
            GameSession.Instance.onSessionException(ex);
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    #endregion
}
