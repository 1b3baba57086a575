/*
 * Keeps the client's formation data in step with the server. Load rebuilds FormationData from
 * config, disposing the 3D formation view and reopening it when it was showing. GetFormationList
 * fills FormationData.FormationList from the server, and the request methods change buffs, hero
 * positions and master skills or clear a formation. Server pushes arrive through
 * FormationCallbackI, registered in InitSession, which merges each changed formation into the same
 * list and notifies C# and Lua listeners. Both paths read GameDataManager.Instance.formationData,
 * so Load must run before the list is filled.
 */
using System;
using Ice;
using com.GardeVan.Protocol;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

internal class FormationSession
{
    public delegate void OnFormationReturn();

    public delegate void OnFormationChange(Formation f);

    internal static bool InitSession(GameSession gameSession)
    {
        // Initialize formation session.
        gameSession.formation = gameSession.role.ice_facet("formation");
        // Registers the push receiver as the "formationCallback" facet on the role callback, so
        // formationChange notifications reach FormationCallbackI.
        gameSession.AddServantFacet("formationCallback", new FormationCallbackI(), GameSession.Instance.roleCallback);

        return true;
    }

    internal static IEnumerator Load(GameSession gameSession, GameSession.InitExceptionCallback expCallback)
    {
        // Defaults are no refresh, tab 1 and an empty state. They change only when an old 3D
        // formation has to be disposed.
        bool refresh = false;
        int tabIndex = 1;
        string currState = string.Empty;
        if (Formation3DManager.IsNeedDispose)
        {
            Formation3DManager.Instance.DisposeFormation();
            // The tab index is read from the old data before that data is replaced below. If there
            // was no old data, tab 1 is assumed.
            if (GameDataManager.Instance.formationData != null)
            {
                tabIndex = GameDataManager.Instance.formationData.CurrTabIndex;
            }
            currState = ScreenViewMgr.Instance.currentState;
            refresh = true;
        }

        GameDataManager.Instance.formationData = new FormationData();
        GameDataManager.Instance.formationData.LoadConfig();

        // The 3D formation is shown again only if it was disposed, the screen was StateZhenfa and
        // tab 1 was selected. For example, with tab 2 selected it stays hidden here.
        if (refresh && currState == "StateZhenfa" && tabIndex == 1)
        {
            Formation3DManager.Instance.ShowFormation();
        }

        yield return null;
    }

    public static void GetFormationList(OnFormationReturn callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("getFormationList", 3);
        task.prepare = delegate(Ice.OutputStream stream)
        {
            return GameSession.Instance.formation;
        };

        task.eventResponse = delegate(Ice.BasicStream stream)
        {
            // Each view becomes a fresh Formation stored in FormationList under its index,
            // replacing any earlier entry at that index.
            FormationView[] views = stream.readSeq<FormationView>();
            for (int i = 0; i < views.Length; i++)
            {
                // The try covers one view at a time. A failing entry is logged and skipped, while
                // the rest still load and the callback still runs.
                try
                {
                    Formation formation = new Formation();
                    formation.id = views[i].id;
                    formation.index = views[i].index;
                    formation.CompositeCombat = views[i].battlePower;

                    //Update master skill data
                    Dictionary<int, int> skillData = IceConvertHelper.ConvertIntIntPairs(views[i].skills);
                    // Skills arrive as int pairs and are converted to a map from position to skill
                    // id. Each config that is found gets its Pos set before it is added to the
                    // formation; unknown ids are logged and skipped.
                    if (skillData.Count > 0)
                    {
                        foreach (int pos in skillData.Keys)
                        {
                            int masterSkillID = skillData[pos];
                            MasterSkillConfig masterSkill = FormationConfigManager.Instance.GetMasterSkill(masterSkillID);
                            if (masterSkill != null)
                            {
                                masterSkill.Pos = pos;
                                formation.UpdateMasterSkill(masterSkill);
                            }
                            else
                            {
                                Debuger.LogError("The master skill is not exists. skill id:" + masterSkillID);
                            }
                        }
                    }

                    //Update formation position data.
                    if (views[i].postions != null)
                    {
                        foreach (FormationPosView posView in views[i].postions)
                        {
                            // The wire index is cast directly to HeroPositionType, so the server's
                            // numbering has to match the enum values.
                            Constants.HeroPositionType type = (Constants.HeroPositionType)posView.index;
                            formation.PosInfo[type] = posView;
                        }
                    }
                    // buffItemId is resolved through formationData, which Load must have created.
                    formation.currFormationBuff = GameDataManager.Instance.formationData.GetFormationBuff(views[i].buffItemId);

                    GameDataManager.Instance.formationData.FormationList[formation.index] = formation;
                }
                catch (System.Exception ex)
                {
                    Debug.Log(ex);
                }
            }

            if (callback != null)
            {
                callback();
            }
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    public static void UpdateFormationBuff(string formationId, string formationBuffID, Callback_Formation_setFormationBuff callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("setFormationBuff", 3);

        task.prepare = delegate(Ice.OutputStream stream)
        {
            stream.writeString(formationId);
            stream.writeString(formationBuffID);
            return GameSession.Instance.formation;
        };

        task.eventResponse = delegate(Ice.BasicStream stream)
        {
            callback();
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    public static void UpdateHeroPos(string formationId, Constants.HeroPositionType postion, string heroId, Callback_Formation_setFormationPosition callback, Ice.ExceptionCallback expCallback = null)
    {
        AsyncTask task = GameSession.CreateAsyncTask("setFormationPosition", 3);
        task.prepare = (Ice.OutputStream stream) =>
        {
            stream.writeString(formationId);
            // The position enum is sent as one byte, between the two id strings.
            stream.writeByte((byte)postion);
            stream.writeString(heroId);
            return GameSession.Instance.formation;
        };
        task.eventResponse = (Ice.BasicStream stream) =>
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

    public static void LevelUp(FormationBuffItem currItem, List<FormationBuffItem> selectedItems, Callback_Item_levelUpFormationBuff callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("levelUpFormationBuff", 3);

        // The ids are collected inside prepare, so they reflect selectedItems when the task is
        // sent, not when LevelUp is called.
        task.prepare = (Ice.OutputStream stream) =>
        {
            string[] ids = new string[selectedItems.Count];
            for(int i = 0; i < selectedItems.Count;++i)
            {
                ids[i] = selectedItems[i].info.id;
            }
            stream.writeString(currItem.info.id);
            stream.writeStringSeq(ids);
            // This request goes to the item facet, not the formation facet.
            return GameSession.Instance.item;
        };

        task.eventResponse = (Ice.BasicStream stream) =>
        {
            ItemView info = new ItemView();
            info.__read(stream);

            callback(info);
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    public static void SetMasterSkill(string formationID, int pos, int skillID, Callback_Formation_setFormationSkill callback)
    {
        AsyncTask task = GameSession.CreateAsyncTask("setFormationSkill", 3);
        task.prepare = delegate(Ice.OutputStream stream)
        {
            stream.writeString(formationID);
            // pos is narrowed to a byte, so only 0 to 255 arrive unchanged.
            stream.writeByte((byte)pos);
            stream.writeInt(skillID);
            return GameSession.Instance.formation;
        };
        task.eventResponse = delegate(Ice.BasicStream stream)
        {
            callback();
        };

        GameSession.Instance.queueAsyncTask(task);
    }

    public static void ClearFormation(string formationID, Callback_Formation_clearFormation callback, Ice.ExceptionCallback expCallback = null)
    {
        AsyncTask task = GameSession.CreateAsyncTask("clearFormation", 3);
        task.prepare = delegate(Ice.OutputStream stream)
        {
            stream.writeString(formationID);
            return GameSession.Instance.formation;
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
}

/// <summary>
/// Handles formation updates pushed by the server and merges them into FormationData.
/// </summary>
internal class FormationCallbackI : ServantCallback
{
    /// <summary>
    /// Only "formationChange" is handled; any other operation is ignored, and 0 is returned in
    /// every case.
    /// </summary>
    int ServantCallback.dispatcher(string operation, Ice.BasicStream stream)
    {
        if (operation == "formationChange")
        {
            formationChange(stream, null);
        }
        return 0;
    }

    public void formationChange(Ice.BasicStream stream, Ice.Current current__)
    {
        com.GardeVan.Protocol.FormationView formationView = stream.readObject<FormationView>();
        // An existing formation is updated in place, so other references to that object see the
        // change. An unknown id gets a new Formation.
        Formation f = GameDataManager.Instance.formationData.GetFormationByID(formationView.id);

        if (f == null)
        {
            f = new Formation();
        }

        // The position comparison must run before PosInfo is rewritten below, or it would compare
        // the view with its own data.
        bool isHeroPosChange = f.IsPosChange(formationView);

        f.id = formationView.id;
        f.index = formationView.index;
        f.CompositeCombat = formationView.battlePower;
        // Break levels per type come from int pairs. formationBreak is then looked up for the
        // current type at that type's level.
        f.BreakLevels = IceConvertHelper.ConvertIntIntPairs(formationView.buffAdvanced);
        f.currBreakType = formationView.buffAdvancedType;
        f.formationBreak = Singleton<FormationBreakConfig>.Instance.GetData(formationView.GetBuffAdvancedLevel(formationView.buffAdvancedType), formationView.buffAdvancedType);

        //Update master skill data
        Dictionary<int, int> skillData = IceConvertHelper.ConvertIntIntPairs(formationView.skills);
        if (skillData.Count > 0)
        {
            foreach (int pos in skillData.Keys)
            {
                int masterSkillID = skillData[pos];
                MasterSkillConfig masterSkill = FormationConfigManager.Instance.GetMasterSkill(masterSkillID);
                if (masterSkill != null)
                {
                    masterSkill.Pos = pos;
                    f.UpdateMasterSkill(masterSkill);
                }
                else
                {
                    Debuger.LogError("The master skill is not exists. skill id:" + masterSkillID);
                }
            }
        }

        // PosInfo is cleared first, so positions missing from the push are removed rather than
        // left over from the previous state.
        f.PosInfo.Clear();
        //Update formation position data.
        if (formationView.postions != null)
        {
            foreach (FormationPosView posView in formationView.postions)
            {
                Constants.HeroPositionType type = (Constants.HeroPositionType)posView.index;
                f.PosInfo[type] = posView;
            }
        }
        f.currFormationBuff = GameDataManager.Instance.formationData.GetFormationBuff(formationView.buffItemId);

        // The formation is stored under its index. C# listeners then receive it along with the
        // position-change flag, and the Lua hook receives the formation alone.
        GameDataManager.Instance.formationData.FormationList[f.index] = f;
        if (GameDataManager.Instance.formationData.OnFormationChange != null)
        {
            GameDataManager.Instance.formationData.OnFormationChange(f, isHeroPosChange);
        }
        GameDataManager.Instance.formationData.LuaOnRoleFormationChange.Invoke(f);
    }
}
