/*
 * Registers the client-side callback servant, runs the login-time role load, and wraps one-shot
 * requests to the role proxy. Load is a coroutine that runs up to four calls in order:
 * setRoleCallback, getServerOpenTime, getRoleViewList, and openCeremony when a start scene is
 * configured. It invokes each call directly and polls it every frame, and it stops after reporting
 * the error through expCallback if any call ends in an exception. Only after all of them succeed
 * does it fill RoleData, push extend data into Lua, and store the story reports. The other static
 * methods each queue a single task and pass the decoded reply to a typed callback.
 * RoleSessionCallBackI receives server pushes by operation name and updates GameDataManager, UI
 * state and Lua.
 */
using System;
using System.Collections;
using SLua;
using static XSanguoLuaEngine;
using com.GardeVan.Protocol;

public class RoleSession
{
    internal static bool InitSession(GameSession gameSession)
    {
        // The servant proxy stored here is what Load sends in setRoleCallback, so InitSession must
        // run before Load.
        gameSession.roleCallback = gameSession.AddServant(new RoleSessionCallBackI(), "role");
        return true;
    }

    internal static IEnumerator Load(GameSession gameSession, GameSession.InitExceptionCallback expCallback)
    {
        RoleData roleData = GameDataManager.Instance.roleData;

        // This call comes first so the server holds the callback proxy before any later step; its
        // reply carries the session token.
        AsyncTask task = GameSession.CreateAsyncTask("setRoleCallback", 0);
        task.prepare = (stream) =>
        {
            stream.writeProxy(gameSession.roleCallback);
            return GameSession.Instance.role;
        };

        task.eventResponse = (stream) =>
        {
            string txtToken = stream.readString();
            gameSession.token = txtToken;
        };

        // A failure is turned into tip text for expCallback; the status check after the wait then
        // ends the coroutine.
        task.eventException = (exp) =>
        {
            expCallback(gameSession.GetExceptionTips(exp));
        };

        // Load runs the task immediately with beginInvoke instead of queueing it, and waits on it
        // in the loop below.
        task.beginInvoke();

        // Yielding null waits one frame per check, so the coroutine does not block the main
        // thread.
        while (!task.IsCompleted)
        {
            yield return null;
        }

        // Only the Exception status aborts the load; any other completed status continues to the
        // next step.
        if (task.status == AsyncTask.Status.Exception)
        {
            yield break;
        }


        task = GameSession.CreateAsyncTask("getServerOpenTime", 0);
        task.prepare = (stream) =>
        {
            return gameSession.role;
        };

        task.eventResponse = (stream) =>
        {
            // The reply needs at least two entries that DateTime.Parse accepts; the second one
            // becomes serverTime.
            string[] times = stream.readStringSeq();
            DateTime OpenTime = System.DateTime.Parse(times[0]);
            DateTime roleEndTime = System.DateTime.Parse(times[1]);
            GameDataManager.Instance.serverTime = roleEndTime;
            GameDataManager.Instance.serverOpenTime = OpenTime;
        };

        task.eventException = (exp) =>
        {
            expCallback(gameSession.GetExceptionTips(exp));
        };

        task.beginInvoke();

        while (!task.IsCompleted)
        {
            yield return null;
        }

        if (task.status == AsyncTask.Status.Exception)
        {
            yield break;
        }



        // roleViews is set only by the response lambda, so it stays null if that step never
        // delivers.
        RoleView[] roleViews = null;
        // 取得用户属性
        task = GameSession.CreateAsyncTask("getRoleViewList", 0);
        task.prepare = (stream) =>
        {
            return gameSession.role;
        };

        task.eventResponse = (stream) =>
        {
            roleViews = stream.readSeq<RoleView>();
        };

        task.eventException = (exp) =>
        {
            expCallback(gameSession.GetExceptionTips(exp));
        };
        
        // Of the four load steps, only this one sets a timeout, scaled by 1000 from the session
        // value, e.g. 30 becomes 30000.
        task.setTimeout(gameSession.getSessionTimeout() * 1000);

        task.beginInvoke();

        while (!task.IsCompleted)
        {
            yield return null;
        }

        if (task.status == AsyncTask.Status.Exception)
        {
            yield break;
        }




        // reports stays null when there is no start scene config, and that null is what is later
        // stored as the story reports.
        SceneDuelView[] reports = null;
        StartSceneConfig scene = StartSceneConfig.GetStartSceneConfig();
        if (scene != null)
        {
            GameDataManager.Instance.storySceneConfig = scene;
            task = GameSession.CreateAsyncTask("openCeremony", 0);
            task.prepare = (stream) =>
            {
                // The battle id is narrowed to int for the wire.
                stream.writeInt((int)scene.BattleID);
                return gameSession.role;
            };

            task.eventResponse = (stream) =>
            {
                reports = stream.readSeq<SceneDuelView>();
            };

            task.eventException = (exp) =>
            {
                expCallback(gameSession.GetExceptionTips(exp));
            };

            task.beginInvoke();

            while (!task.IsCompleted)
            {
                yield return null;
            }

            if (task.status == AsyncTask.Status.Exception)
            {
                yield break;
            }
        }

        {
            // The first role view is taken as the active role, so an empty or null list throws
            // here.
            roleData.roleView = roleViews[0];

            // from lua
            GameDataManager.Instance.roleData.extendData = Lua.doString("DataManager.extendData= " + GameDataManager.Instance.roleData.roleView.extend + ";return DataManager.extendData") as LuaTable;

            // Runs after roleView is assigned, and before the flag below is mirrored into the Lua
            // table.
            roleData.LoadAllConfig();

            // The bool is mirrored into the Lua table as 1 or 0.
            if (roleData.roleView.isBuyPushMap)
            {
                GameDataManager.Instance.roleData.extendData["isBuyPushMap"] = 1;
            }
            else
            {
                GameDataManager.Instance.roleData.extendData["isBuyPushMap"] = 0;
            }

            GameDataManager.Instance.roleLoginedTime = UnityEngine.Time.realtimeSinceStartup;
            // The first login on a device (empty default) or a login as a different role stores
            // the new id and clears pending notifications; logging in again as the same role keeps
            // them.
            string lastRoleId = UnityEngine.PlayerPrefs.GetString("LastRole", string.Empty);
            if (lastRoleId != roleData.roleView.id)
            {
                UnityEngine.PlayerPrefs.SetString("LastRole", roleData.roleView.id);
                NoticeManager.Instance.notifications.Clear();
            }

            // Both fields refer to the same array instance.
            GameDataManager.Instance.storyReports = reports;
            GameDataManager.Instance.storyReportsForReplay = reports;
        }
    }

    /// <summary>
    /// 初始化角色数据
    /// </summary>
    /// <param name="roleViews">角色的数据内容</param>
    public static void OnRoleInited(RoleView[] roleViews)
    {
    }

    // 修改姓名性别
    public static void SetName(string newName, int sex, string inviteCode, Callback_Role_setSexAndName onSuc)
    {
        // Wire order is sex, name, invite code, which differs from the parameter order; the reply
        // string is passed to onSuc.
        AsyncTask task = GameSession.CreateAsyncTask("setSexAndName", 3);
        task.prepare = (stream) =>
        {
            stream.writeInt(sex);
            stream.writeString(newName);
            stream.writeString(inviteCode);
            return GameSession.Instance.role;
        };

        task.eventResponse = (stream) =>
        {
            onSuc(stream.readString());
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    // 重命名
    public static void Rename(string newName, Callback_Role_rename onSuc)
    {
        AsyncTask task = GameSession.CreateAsyncTask("rename", 3);
        task.prepare = (stream) =>
        {
            stream.writeString(newName);
            return GameSession.Instance.role;
        };

        task.eventResponse = (stream) =>
        {
            onSuc();
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    // 随机名称
    public static void RandomName(int sex, Callback_Role_randomName onSuc)
    {
        AsyncTask task = GameSession.CreateAsyncTask("randomName", 3);
        task.prepare = (stream) =>
        {
            stream.writeInt(sex);
            return GameSession.Instance.role;
        };

        task.eventResponse = (stream) =>
        {
            // The reply is a single Property object that decodes itself from the stream.
            var property = new Property();
            property.__read(stream);
            onSuc(property);
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    // 升级
    public static void LevelUp(Callback_Role_levelUp onSuc)
    {
        AsyncTask task = GameSession.CreateAsyncTask("levelUp", 3);
        task.prepare = (stream) =>
        {
            return GameSession.Instance.role;
        };

        task.eventResponse = (stream) =>
        {
            onSuc();
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    // 领取工资
    public static void GetSalary(Callback_Role_salary onSuc)
    {
        AsyncTask task = GameSession.CreateAsyncTask("salary", 3);
        task.prepare = (stream) =>
        {
            return GameSession.Instance.role;
        };

        task.eventResponse = (stream) =>
        {
            onSuc();
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    // 修改头像
    public static void setHeadImage(string img, Callback_Role_setHeadImage onSuc)
    {
        AsyncTask task = GameSession.CreateAsyncTask("setHeadImage", 3);
        task.prepare = (stream) =>
        {
            stream.writeString(img);
            return GameSession.Instance.role;
        };

        task.eventResponse = (stream) =>
        {
            onSuc();
        };

        GameSession.Instance.queueAsyncTask(task);
    }
    // 修改头像边框
    public static void setHeadBorder(string img, Callback_Role_setHeadImage onSuc)
    {
        AsyncTask task = GameSession.CreateAsyncTask("setHeadBorder", 3);
        task.prepare = (stream) =>
        {
            stream.writeString(img);
            return GameSession.Instance.role;
        };

        task.eventResponse = (stream) =>
        {
            onSuc();
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    // 已读公告
    /// <param name="id">0代表已读；大于0代表未读</param>
    public static void readActivityAnnounce(int id, Callback_Role_readActivityAnnounce onSuc)
    {

        AsyncTask task = GameSession.CreateAsyncTask("readActivityAnnounce", 3);
        task.prepare = (stream) =>
        {
            stream.writeInt(id);

            return GameSession.Instance.role;
        };

        task.eventResponse = (Ice.BasicStream stream) =>
        {
            // The server's boolean reply is passed through to onSuc unchanged.
            bool result = stream.readBool();
            onSuc(result);
        };
        GameSession.Instance.queueAsyncTask(task);
    }

    public static void completeGuide(int guideIndex, Callback_Role_completeGuide onSuc)
    {
        AsyncTask task = GameSession.CreateAsyncTask("completeGuide", 3);
        task.prepare = (stream) =>
        {
            stream.writeInt(guideIndex);
            return GameSession.Instance.role;
        };

        task.eventResponse = (stream) =>
        {
            onSuc();
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    /// <summary>
    /// 获取对战策略配置
    /// </summary>
    /// <param name="onSuc"></param>
    public static void getDuelStrategyConfig (Callback_Role_getDuelStrategyConfig onSuc)
    {
        AsyncTask task = GameSession.CreateAsyncTask("getDuelStrategyConfig", 3);
        task.prepare = (stream) =>
        {
            return GameSession.Instance.role;
        };

        task.eventResponse = (stream) =>
        {
            // The reply is a sequence of strategy templates, possibly empty.
            DuelSkillTemplateView[] str = stream.readSeq<DuelSkillTemplateView>();
            onSuc(str);
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    /// <summary>
    /// 获取活动公告列表
    /// </summary>
    public static void getActivityAnnounce(Callback_Role_getActivityAnnounce onSuc)
    {
        AsyncTask task = GameSession.CreateAsyncTask("getActivityAnnounce", 3);
        task.prepare = (stream) =>
        {
            return GameSession.Instance.role;
        };

        task.eventResponse = (stream) =>
        {
            ActivityAnnounceView[] roleViews = stream.readSeq<ActivityAnnounceView>();
            onSuc(roleViews);
        };

        GameSession.Instance.queueAsyncTask(task);
    }
    
    /// <summary>
    /// 获取角色阵容
    /// </summary>
    public static void getRoleHeros(Callback_Role_getRoleHeros func, string roleId)
    {
        UnityEngine.Debug.Log("getRoleHeros");
        AsyncTask task = GameSession.CreateAsyncTask("getRoleHeros", 3);
        task.prepare = (stream) =>
        {
            stream.writeString(roleId);

            return GameSession.Instance.role;
        };

        task.eventResponse = (stream) =>
        {
            // The reply is a single OtherRoleView, read as an object.
            var roleView = stream.readObject<OtherRoleView>();
            func(roleView);
        };
        GameSession.Instance.queueAsyncTask(task);
    }
}

/// <summary>
/// 服务器的返回值
/// </summary>
class RoleSessionCallBackI : ServantCallback
{
    /// <summary>
    /// Matches the pushed operation name against each known name; unknown names are ignored, every
    /// handler gets a null Current, and the method always returns 0.
    /// </summary>
    int ServantCallback.dispatcher(string operation, Ice.BasicStream stream)
    {
        if (operation == "pushMsgs")
        {
            pushMsgs(stream, null);
        }
        else if (operation == "rolePropertyChange")
        {
            rolePropertyChange(stream, null);
        }
        else if (operation == "strPropertyChange")
        {
            strPropertyChange(stream, null);
        }
        else if (operation == "heroChange")
        {
            heroChange(stream, null);
        }
        else if (operation == "itemChange")
        {
            itemChange(stream, null);
        }
        else if (operation == "showRenameUI")
        {
            showRenameUI(stream, null);
        }
        else if (operation == "showRedPointOnMajorUI")
        {
            showRedPointOnMajorUI(stream, null);
        }
        else if (operation == "showTips")
        {
            showTips(stream, null);
        }
        else if (operation == "factionCopyState")
        {
            factionCopyState(stream, null);
        }
		else if (operation == "loginRankList")
		{
			loginRankList(stream,null);
        }
        else if (operation == "showAchieves")
        {
            showAchieves(stream, null);
        }

        return 0;
    }

    public void pushMsgs(Ice.BasicStream stream, Ice.Current current__)
    {
        string type = stream.readString();
    }
    // 角色属性改变
    public void rolePropertyChange(Ice.BasicStream stream, Ice.Current current__)
    {
        // The old level is captured before the property is applied, so a jump from 9 to 11 shows
        // the level-up UI once, with 9 and 11.
        var property = stream.readObject<Property>();
        RoleData roleData = GameDataManager.Instance.roleData;
        // a higher level is shown to the player (PlayerLevelUpUI) once the role has it
        int level = roleData.roleView.level;
        roleData.rolePropertyChange(property);
        if (roleData.roleView.level > level)
            new PlayerLevelUpUI(level, roleData.roleView.level).Show();
    }

	//String属性改變
	public void strPropertyChange(Ice.BasicStream stream, Ice.Current current__)
	{
		var key = stream.readString();
		var value = stream.readString();
		GameDataManager.Instance.roleData.strPropertyChange(key,value);
	}


    // 英雄变化
    public void heroChange(Ice.BasicStream stream, Ice.Current current__)
    {
        var heroView = stream.readObject<HeroView>();
        GameDataManager.Instance.roleData.heroChange(heroView);
    }

    // 道具变化
    public void itemChange(Ice.BasicStream stream, Ice.Current current__)
    {
        var itemView = stream.readObject<ItemView>();
        // A count of zero or less removes the entry (nothing happens if it is absent); a positive
        // count inserts or replaces it.
        if (itemView.num <= 0)
        {
            if (GameDataManager.Instance.roleData.items.ContainsKey(itemView.id))
            {
                GameDataManager.Instance.roleData.items.Remove(itemView.id);
            }
        }
        else
        {
            if (GameDataManager.Instance.roleData.items.ContainsKey(itemView.id))
            {
                GameDataManager.Instance.roleData.items[itemView.id] = itemView;
            }
            else
            {
                GameDataManager.Instance.roleData.items.Add(itemView.id, itemView);
            }
        }

        // The item is forwarded by type even when it was just removed; types not listed here only
        // update the items dictionary.
        switch (itemView.iType)
        {
            case ItemType.DefaultItemType:
                GameDataManager.Instance.itemData.ItemChange(itemView);
                break;
            case ItemType.EquipItemType:
                GameDataManager.Instance.equipData.EquipChange(new EquipView(itemView));
                break;
            case ItemType.FormationBuffItemType:
                GameDataManager.Instance.formationData.FormationChange(new FormationBuffView(itemView));
                break;
        }
    }

    // 弹出重命名界面
    public void showRenameUI(Ice.BasicStream stream, Ice.Current current__)
    {
        // Only a flag is set, and the stream is not read.
        GameDataManager.Instance.showRename = true;
    }

    public void showRedPointOnMajorUI(Ice.BasicStream stream, Ice.Current current__)
    {
        // The whole sequence of red-point notes is handed to RedDotManager in one call.
        var Param= stream.readSeq<MajorUIRedPointNote>();
        RedDotManager.Instance.UpdateStates(Param);
    }

    public void showTips(Ice.BasicStream stream, Ice.Current current__)
    {
        var tip = stream.readString();
        GameDataManager.Instance.factionTip = tip;
    }

    public void factionCopyState(Ice.BasicStream stream, Ice.Current current__)
    {
        // The fields are read in wire order: battleId, hp as a string, then an int status.
        var battleId = stream.readString();
        var hp = stream.readString();
        var status = stream.readInt();
        GameDataManager.Instance.RefreshGuildCopyInfo(new GameDataManager.GuildCopyInfos(battleId, hp, status));
    }
    
	public void loginRankList(Ice.BasicStream stream, Ice.Current current__)
	{
		// Decoding happens outside the try block, so only errors from rankList are logged and
		// swallowed.
		var data = stream.readObject<LoadingRankList>();
		try
		{
			GameDataManager.Instance.roleData.rankList(data);
		}
		catch(Exception e)
		{
			Debuger.LogError(e);
		}
        }
  
    public void showAchieves(Ice.BasicStream stream, Ice.Current current__)
    {
        try
        {
            // Each id is passed to the Lua function ShowAchieveComplete in turn; an exception
            // stops the remaining ids and is logged.
            var data = stream.readIntSeq();
            foreach (int i in data)
            {
                XSanguoLuaEngine.Lua.getFunction("ShowAchieveComplete").call(i);
            }
        }
        catch (Exception e)
        {
            Debuger.LogError(e);
        }
    }
}
