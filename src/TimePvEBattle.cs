/*
 * Runs a timed PvE battle that spans several scenes, built on UnityBaseBattle. setup reads a Lua
 * config, stores the stage data, builds our units from the formation and the enemy units from the
 * first scene, then enters the battle. stageIndex selects the current scene through GetCurrScene;
 * OnIntoNext advances it and rebuilds the enemies. In solo stages GetLootList hands out SoloItems
 * one at a time after a randomly chosen number of calls, and isNeverEndRescue swaps the base
 * rescue logic for random monsters, capped by maxHelpHeroNum. When the game ends, BattleStop
 * waits, merges the collected items and reports the result through the handler given to setup.
 */
using CommonAI.Zone;
using CommonAI.Zone.Instance;
using CommonUI.Display;
using com.GardeVan.Protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using XSangoCommon.Zone;
using SLua;

public class TimePvEBattle : UnityBaseBattle
{
	/// <summary>
	/// Called from BattleStop. remainHeroNum is our unit count when xp is true, otherwise 0. items
	/// is a "templateId,num;" string in solo stages and empty otherwise. itemObjs is null for
	/// non-solo stages.
	/// </summary>
	public delegate void BattleStopHandler(int remainHeroNum, string items, List<ItemView> itemObjs, TimePvEStageData data);

    private BattleStopHandler OnBattleStop;

    private TimePvEStageData mStageData;

    /// <summary>
    /// Number of GetLootList calls needed before the next solo item drops. It starts at 1, so the
    /// first call drops an item: currNum becomes 1 and matches.
    /// </summary>
    private int currRandomNum = 1;

    /// <summary>
    /// Counts GetLootList calls since the last drop. It is reset to 0 on a drop, and also when a
    /// threshold is reached after all SoloItems are used up.
    /// </summary>
    private int currNum;

    /// <summary>
    /// Index of the next entry in SoloItems to hand out.
    /// </summary>
    private int itemIndex;

    /// <summary>
    /// Items handed out by GetLootList. It stays null until the first drop, and ComposeItems treats
    /// null as an empty list.
    /// </summary>
    private List<ItemView> awardItems;

    //援助上限
    private int maxHelpHeroNum;

    // 从lua中获得的 随机数table
    private List<int> randomLst;

    //当前已援助次数
    private int resueHeroNum;

    //永无止境回合 的援助 数据
    private List<XSanguoUnitDimic> neverEndRescueList;

    // 永无止境回合标记
    private bool isNeverEndRescue;

    /// <summary>
    /// Incremented before each use in GetRandomRescue, so the first random rescue gets index 10,
    /// then 11, and so on. Slots below 9 are front-line units.
    /// </summary>
    private int neverEndRescueIndex = 9;

	public TimePvEBattle()
	{
	}

    /// <summary>
    /// Runs the Lua config script and reads two keys. "randomNum" is a comma-separated list; for
    /// example "2,3,5" gives [2,3,5]. A non-numeric value makes int.Parse throw, which setup
    /// catches. If a key is absent, its field keeps its earlier value. A null randomLst makes
    /// GetLootList return null.
    /// </summary>
    private void parseTimePvEConfig()
    {
        LuaTable mLuaTable = (LuaTable)XSanguoLuaEngine.Lua.doFile("script.State.StateTimePvE.TimePvEConfig");
        foreach (LuaTable.TablePair pair in mLuaTable)
        {
            string key = pair.key.ToString();
            if (key.Equals("maxHelpHeroNum"))
            {
                maxHelpHeroNum = int.Parse(pair.value.ToString());
            }
            else if (key.Equals("randomNum"))
            {
                string[] value = pair.value.ToString().Split(',');
                randomLst = new List<int>();
                foreach (string s in value)
                {
                    randomLst.Add(int.Parse(s));
                }
            }
        }
    }

    /// <summary>
    /// The order matters: mStageData, stageIndex and stageCount must be set before GetCurrScene,
    /// which reads all three. Any exception is logged, and the remaining steps, OnEnter included,
    /// are skipped.
    /// </summary>
    public void setup(TimePvEStageData stageData, BattleStopHandler handler)
    {
        try
        {
            isValidateRecorder = true;
            parseTimePvEConfig();
            OnBattleStop = handler;
            mStageData = stageData;
            stageIndex = 0;
            stageCount = stageData.Scenes.Count;
            preStageName = "TimePvE_";
            sceneID = GetCurrScene().Scene.ResID;

            // isNeverEndRescue is set only for solo stages whose first scene has a non-empty
            // rescue list.
            if (stageData.IsSolo)
            {
                neverEndRescueList = GetCurrScene().GetNeverEndRescue();
                isNeverEndRescue = (neverEndRescueList.Count > 0);
            }

            InitMyUnitDimic();
            InitMonsterUnitDimic();
            OnEnter();
        }
        catch (Exception e)
        {
            Debuger.LogError(e);
        }
    }
	/// <summary>
	/// Turns each formation slot into a unit with force 0. Slot values below 9 go to the front
	/// dictionary, and 9 or above go to the rescue dictionary keyed by that same value. The awaken
	/// icon is used only when awakenState is 2 and AwakenIcon is non-empty.
	/// </summary>
	private void InitMyUnitDimic()
	{
		ClearMyUnit();
		ourFormationBreak = mStageData.MyFormation.formation.formationBreak;
        foreach (Constants.HeroPositionType pos in mStageData.MyFormation.formation.PosInfo.Keys)
        {
            int index = (int)pos;
            HeroData data = mStageData.MyFormation.heros[mStageData.MyFormation.formation.PosInfo[pos].heroId];
            XSanguoUnitDimic dimic = new XSanguoUnitDimic();
            dimic.index = index;
            dimic.force = 0;
            dimic.level = data.heroView.level;
            dimic.templateID = data.heroConfig.ID;
            dimic.isSolo = (data.heroConfig.IsSolo == 1);
            dimic.iconName = (data.heroView.awakenState == 2 && !string.IsNullOrEmpty(data.heroConfig.AwakenIcon)) ? data.heroConfig.AwakenIcon : data.heroConfig.icon;
            dimic.qualityColor = data.heroView.qColor;
            dimic.qualityPlus = data.heroView.qualityLevel;
            dimic.qualityBreakLevel = data.heroView.breakLevel;
            dimic.starCount = data.heroView.star;
            dimic.isSolo = data.heroConfig.IsSolo == 1;
            dimic.IsAwaken = data.IsAwaken;
            dimic.AwakenTemID = data.AwakenTemID;
            dimic.prop = data.getXSangoHeroProp();

            if (index < 9)
            {
                ourFormteUnitDic[dimic.index] = dimic;
            }
            else
            {
                dimic.rescueIndex = dimic.index;
                ourRescueUnitDic[dimic.rescueIndex] = dimic;
            }
        }
    }

    /// <summary>
    /// Reloads neverEndRescueList from the current scene and rebuilds our units like
    /// InitMyUnitDimic, but without the icon, quality and star fields.
    /// </summary>
    private void initNeverEndRescue() {
        neverEndRescueList = GetCurrScene().GetNeverEndRescue();
        ClearMyUnit();
        foreach (Constants.HeroPositionType pos in mStageData.MyFormation.formation.PosInfo.Keys) {
            int index = (int)pos ;
            HeroData data = mStageData.MyFormation.heros[mStageData.MyFormation.formation.PosInfo[pos].heroId];
            XSanguoUnitDimic dimic = new XSanguoUnitDimic();
            dimic.index = index;
            dimic.force = 0;
            dimic.level = data.heroView.level;
            dimic.templateID = data.heroConfig.ID;
            dimic.isSolo = (data.heroConfig.IsSolo == 1);
            dimic.IsAwaken = data.IsAwaken;
            dimic.AwakenTemID = data.AwakenTemID;
            dimic.prop = data.getXSangoHeroProp();

            if (index < 9) {
                ourFormteUnitDic[dimic.index] = dimic;
            }
            else {
                dimic.rescueIndex = dimic.index;
                ourRescueUnitDic[dimic.rescueIndex] = dimic;
            }
        }
    }

	/// <summary>
	/// Only monsters with an index below 9 enter the enemy front dictionary; the enemy rescue
	/// dictionary is left empty. A null scene returns before the clear, so the previous enemies
	/// stay.
	/// </summary>
	private void InitMonsterUnitDimic()
	{
		try
		{
			TimePvESceneData data = GetCurrScene();
			if (data == null)
			{
				return;
			}
			ClearMonsterUnit();
			foreach (XSanguoUnitDimic dimic in data.MonsterDimicDic.Values)
			{
                // In never-end rescue mode monsters get no loot list, so they drop nothing.
                if (!isNeverEndRescue) {
                    dimic.lootList = data.GetMonsterDropItems(dimic.monsterID);
                }
				
				if (dimic.index < 9)
				{
					enemyFormteUnitDic[dimic.index] = dimic;
				}
			}
		}
		catch(Exception e)
		{
			Debuger.LogError(e);
		}
	}
	
	private void ClearMyUnit()
	{
		ourFormteUnitDic.Clear();
		ourRescueUnitDic.Clear();
	}
	
	private void ClearMonsterUnit()
	{
		enemyFormteUnitDic.Clear();
		enemyRescueUnitDic.Clear();
	}
	
	/// <summary>
	/// Returns null when stageIndex is outside [0, stageCount), for example after the last scene.
	/// </summary>
	public TimePvESceneData GetCurrScene()
	{
		if (stageIndex < 0 || stageIndex >= stageCount)
		{
			return null;
		}
		return mStageData.Scenes[stageIndex];
	}
	
	private HeroMonsterConfig GetCurrEnemyLord()
	{
		TimePvESceneData data = GetCurrScene();
		if (data != null)
		{
			return HeroMonsterConfig.QueryHeroMonsterByID(data.Scene.LordID);
		}
		return null;
	}
	
	/// <summary>
	/// Hero data for formation slots 9 and above, in PosInfo key order.
	/// </summary>
	public List<HeroData> GetRescueHeroList()
	{
		List<HeroData> list = new List<HeroData>();
		foreach (Constants.HeroPositionType pos in mStageData.MyFormation.formation.PosInfo.Keys)
		{
			int index = (int)pos ;
			if (index >= 9)
			{
				HeroData data = mStageData.MyFormation.heros[mStageData.MyFormation.formation.PosInfo[pos].heroId];
				list.Add(data);
			}
		}
		return list;
	}
	
	/// <summary>
	/// Front units plus rescue units. BattleStop reports this as the remaining hero count.
	/// </summary>
	private int getRemainHeroCount()
	{
		return ourFormteUnitDic.Count + (ourRescueUnitDic == null ? 0 : ourRescueUnitDic.Count);
	}
	
	public override void OnOneVsOneOver(SceneDuelView sceneDueView, int resultType, bool resultBool)
	{
		try
		{
			base.OnOneVsOneOver(sceneDueView, resultType, resultBool);
			BattleContinue();
		}
		catch(Exception e)
		{
			Debuger.LogError(e);
		}
	}
	
	/// <summary>
	/// Picks a random front unit. The integer Random.Range excludes its maximum, so the index falls
	/// in [0, count). Both array slots stay null when there are no units.
	/// </summary>
	public override object[] GetOneHero()
	{
		object[] objArr = new object[2];
		XSanguoUnitDimic dimic = null;
		List<XSanguoUnitDimic> list = new List<XSanguoUnitDimic>(ourFormteUnitDic.Values);
		int count = list.Count;
		if (count > 0)
		{
			int index = UnityEngine.Random.Range(0, count);
			dimic = list[index];
		}
		if (dimic == null)
		{
			return objArr;
		}
		objArr[0] = GameDataManager.Instance.roleData.GetHeroByTemplateId(dimic.templateID);
		objArr[1] = dimic;
		return objArr;
	}
	
	/// <summary>
	/// Slot 0 holds the player's hero data. Slot 1 holds the first front unit with the same
	/// template ID, or null if there is none.
	/// </summary>
	public override object[] GetHeroById(int templateId)
	{
		object[] objArr = new object[2];
		XSanguoUnitDimic dimic = null;
		HeroData heroByTemplateId = GameDataManager.Instance.roleData.GetHeroByTemplateId(templateId);
		if (heroByTemplateId == null)
		{
			return objArr;
		}
		if (mStageData != null)
		{
			foreach (XSanguoUnitDimic dimic2 in ourFormteUnitDic.Values)
			{
				if (dimic2.templateID == heroByTemplateId.heroConfig.ID)
				{
					dimic = dimic2;
					break;
				}
			}
		}
		objArr[0] = heroByTemplateId;
		objArr[1] = dimic;
		return objArr;
	}
	
	/// <summary>
	/// Same shape as GetOneHero, but slot 0 holds the monster config from the current scene.
	/// </summary>
	public override object[] GetOneEnemy()
	{
		object[] objArr = new object[2];
		XSanguoUnitDimic dimic = null;
		List<XSanguoUnitDimic> list = new List<XSanguoUnitDimic>(enemyFormteUnitDic.Values);
		int count = list.Count;
		if (count > 0)
		{
			int index = UnityEngine.Random.Range(0, count);
			dimic = list[index];
		}
		if (dimic == null)
		{
			return objArr;
		}
		objArr[0] = GetCurrScene().GetMonsterById(dimic.monsterID);
		objArr[1] = dimic;
		return objArr;
	}
	
	/// <summary>
	/// Enemy units are matched against the monster template's Resourc value, not its ID.
	/// </summary>
	public override object[] GetEnemyById(int templateId)
	{
		object[] objArr = new object[2];
		XSanguoUnitDimic dimic = null;
		HeroMonsterConfig monsterById = GetCurrScene().GetMonsterById(templateId);
		if (monsterById == null)
		{
			return objArr;
		}
		foreach (XSanguoUnitDimic dimic2 in enemyFormteUnitDic.Values)
		{
			if (dimic2.templateID == monsterById.Template.Resourc)
			{
				dimic = dimic2;
				break;
			}
		}
		objArr[0] = monsterById;
		objArr[1] = dimic;
		return objArr;
	}
	
	/// <summary>
	/// With isAll true, this collects scene and unit resources for every scene; otherwise only for
	/// the scene at stageIndex.
	/// </summary>
	protected override void InitEnemyResList(bool isAll = true)
	{
		enemyFormationResList.Clear();
		if (isAll)
		{
			foreach (TimePvESceneData data in mStageData.Scenes)
			{
				enemyFormationResList.AddRange(GetSceneRes(data.Scene.ResID));
				foreach (XSanguoUnitDimic dimic in data.MonsterDimicDic.Values)
				{
					enemyFormationResList.AddRange(GetUnitDimicRes(dimic, false));
				}
			}
		}
		else
		{
			TimePvESceneData data2 = mStageData.Scenes[stageIndex];
			enemyFormationResList.AddRange(GetSceneRes(data2.Scene.ResID));
			foreach (XSanguoUnitDimic dimic2 in data2.MonsterDimicDic.Values)
			{
				enemyFormationResList.AddRange(GetUnitDimicRes(dimic2, false));
			}
		}
	}
	
	/// <summary>
	/// Returns an empty list when stageIndex is at or past stageCount.
	/// </summary>
	protected override List<string> GetStageEnemyResName(int stageIndex, bool isOnlyModel)
	{
		List<string> list = new List<string>();
		if (stageIndex < stageCount)
		{
			TimePvESceneData data = mStageData.Scenes[stageIndex];
			list.AddRange(GetSceneRes(data.Scene.ResID));
			foreach (XSanguoUnitDimic dimic in data.MonsterDimicDic.Values)
			{
				list.AddRange(GetUnitDimicRes(dimic, isOnlyModel));
			}
		}
		return list;
	}
	
	protected override void OnLoadAllUnitEvent()
	{
		try
		{
			base.OnLoadAllUnitEvent();
			// The battle screen is swapped in only on the first scene. Later scenes keep it.
			if (stageIndex == 0)
			{
				ScreenViewMgr.Instance.ReplaceTop("StateTimePVEBattle", new object[0]);
			}
			XSangoScene.BeginFormate();
		}
		catch(Exception e)
		{
			Debuger.LogError(e);
		}
	}
	
	protected override void OnFormateReady()
	{
		// bCopyCha is false only for these four stage IDs. It decides whether the tips panel gets
		// a result view.
		bool bCopyCha = mStageData.Stage.ID != 102 && mStageData.Stage.ID != 112 && mStageData.Stage.ID != 122 && mStageData.Stage.ID != 132;
		TimePvESceneData data = GetCurrScene();
		// A duel runs only for PK scenes that have a solo report accepted by isCanEnterSingle.
		// Otherwise normal formation readiness continues in the base class.
		if (data != null && data.Scene.IsPK > 0 && data.SoloReport != null && isCanEnterSingle(data.SoloReport, bCopyCha))
		{
			XSangoScene.ChangeToWaitState();
			// This enters the wait state, runs two OnUpdate ticks and locks the UI before the duel
			// tips panel is shown.
			OnUpdate();
			OnUpdate();
			isCanControlUI = false;
			if (!bCopyCha)
			{
				PanelSingleTips.Show().setup (data.SoloReport, false, null, false, false);
			}
			else
			{
				PanelSingleTips.Show ().setup (data.SoloReport, true, GenerateCopyChallengeResultView(), false, true);
			}
		}
		else
		{
			base.OnFormateReady();
		}
	}
	
	/// <summary>
	/// For each solo hero ID, builds a DuelUnitView and finds our live unit for it: by template ID
	/// when type is 0, otherwise by monster ID. The unit's current hp is copied into hp and lastHp.
	/// Only entries with a found unit are kept. If none are kept, duelCandidate stays an array of
	/// heroSoloIDs.Count null entries.
	/// </summary>
	private CopyChallengeResultView GenerateCopyChallengeResultView()
	{
		CopyChallengeResultView view = new CopyChallengeResultView();
		List<int> heroSoloIDs = this.mStageData.MyFormation.GetSoloHeroIDs();
		if (heroSoloIDs != null)
		{
            view.duelCandidate = new DuelUnitView[heroSoloIDs.Count];
            List<DuelUnitView> soloHeroApper = new List<DuelUnitView>();
			for (int i = 0; i < view.duelCandidate.Length; i++)
			{
                DuelUnitView view2 = this.mStageData.MyFormation.GetOneSoloHeroUnit(1, this.mStageData.MyFormation.GetSoloHeroByID(heroSoloIDs[i]));
				XSangoUnit xUnit = null;
				if (view2 == null)
				{
					Debuger.LogError("this.our.GetOneSoloHeroUnit(1,this.our.GetSoloHeroByID(heroSoloIDs[i])) == null");
				}
				else
				{
					if (view2.type == 0)
					{
						xUnit = getUnitDimicByTemplateID(view2.templateId, 0);
					}
					else
					{
						xUnit = getUnitDimicByMonsterID(view2.templateId, 0).XUnit;
					}
					if (xUnit != null)
					{
						view2.hp = ((InstanceUnit)xUnit).current_hp;
						view2.lastHp = ((InstanceUnit)xUnit).current_hp;
					}
				}
				if (view2 != null && xUnit != null)
				{
					soloHeroApper.Add(view2);
				}
			}
			if (soloHeroApper.Count > 0)
			{
				view.duelCandidate = soloHeroApper.ToArray();
			}
		}
		else
		{
			Debuger.LogError("this.our.GetSoloHeroIDs () == null");
		}
		return view;
	}
	
	protected override void AddRescueUnit(int index, int force)
	{
        // Our own units use force 0, so the replacement applies only to other forces. Each
        // accepted call increments resueHeroNum, which stops further rescues once it reaches
        // maxHelpHeroNum.
        if (isNeverEndRescue && force != 0) {
            if (resueHeroNum < maxHelpHeroNum) {
                XSanguoUnitDimic dimicTemp = GetRandomRescue();
                if (dimicTemp == null) {
                    return;
                }
                AddRescueUnit(dimicTemp, true);
                resueHeroNum++;
            }
        }
        else {
		    base.AddRescueUnit(index, force);
        }
	}

    /// <summary>
    /// Candidates are the entries in neverEndRescueList whose templateID matches no current enemy
    /// front unit. Returns null if every entry matches.
    /// </summary>
    private XSanguoUnitDimic GetRandomRescue() {
        List<XSanguoUnitDimic> randomList = new List<XSanguoUnitDimic>();
        bool hasSame = false;
        foreach (XSanguoUnitDimic neverDimic in neverEndRescueList) {
            hasSame = false;
            foreach (XSanguoUnitDimic tempDimic in enemyFormteUnitDic.Values) {
                if (neverDimic.templateID == tempDimic.templateID) { //  防止 同背景前端的头像相同
                    hasSame = true;
                    break;
                }
            }
            if (!hasSame) {
                randomList.Add(neverDimic);
            }
        }
        if (randomList.Count <= 0) {
            return null;
        }
        System.Random random = new System.Random();
        int randomIndex = random.Next(0, randomList.Count);
        // Builds a fresh unit from the monster config. It gets the next rescue index, its runtime
        // unit references are cleared, and it has no loot list.
        XSanguoUnitDimic tempDimic2 = HeroMonsterConfig.QueryHeroMonsterByID(randomList[randomIndex].monsterID).GetUnitDimic();
        neverEndRescueIndex++;
        tempDimic2.index = neverEndRescueIndex;
        tempDimic2.rescueIndex = neverEndRescueIndex;
        tempDimic2.XUnit = null;
        tempDimic2.unit = null;
        tempDimic2.lootList = null;
        return tempDimic2;
    }
	
	protected override void OnIntoNext()
	{
		// If no front units remain, the battle ends as a loss. Otherwise the next scene is loaded
		// and its enemies rebuilt before the base class continues.
		if (ourFormteUnitDic.Count <= 0)
		{
			ShowResult(false);
		}
		else
		{
			stageIndex++;
			sceneID = GetCurrScene().Scene.ResID;
			InitMonsterUnitDimic();
			base.OnIntoNext();
		}
	}

	/// <summary>
	/// Coroutine started at game over. After the delay it hides the battle panel. If a handler is
	/// set, it stores the compressed validation recording in the stage data before clearing the
	/// recorder stream, then reports the result.
	/// </summary>
	private IEnumerator BattleStop(float delay)
	{
		yield return new WaitForSeconds(delay);
        NGUIExtraPanel<PanelBaseBattle>.Hide(0f);
        if (OnBattleStop != null) {
            mStageData.validateMovie = validateStream.ExtGetCompressGZip();
            ClearRecorderStream(false);
			if (mStageData.IsSolo)
			{
				List<ItemView> gotItems = ComposeItems();
				string itemStrs = getSoloItemStrings(gotItems); 
				OnBattleStop(xp ? getRemainHeroCount() : 0, itemStrs, gotItems, mStageData);
			}
			else 
			{
                OnBattleStop(xp ? getRemainHeroCount() : 0, string.Empty, null, mStageData);
            }
        }
	}
	
	/// <summary>
	/// Items of DefaultItemType are summed by templateId into the first entry with that ID. For
	/// example, drops of template 5 with num 2 and then 3 become one entry with num 5. Other item
	/// types are appended one by one.
	/// </summary>
	private List<ItemView> ComposeItems()
	{
		List<ItemView> itemsTemp = new List<ItemView>();
		if (awardItems != null)
		{
			for (int i = 0;i < awardItems.Count;i++)
			{
				ItemView item = awardItems[i];
				DropItemInfo infoRef = PveConfigManager.Instance.GetDropItemInfo(item.templateId);
                if (infoRef != null && infoRef.ItemType == ItemType.DefaultItemType) // 战斗掉落道具,需要相加,其他资源直接返回
				{
					bool hasExist = false;
					for (int j = 0; j < itemsTemp.Count; j++) {
						ItemView temp = itemsTemp[j];
						if (temp.templateId.Equals(item.templateId))
						{
							temp.num += item.num;
							hasExist = true;
							break;
						}
					}
					if (!hasExist)
					{
						itemsTemp.Add(item);
					}
				}
				else
				{
					itemsTemp.Add(item);
				}
			}
		}
		return itemsTemp;
	}
	
	/// <summary>
	/// For example, items (5, 5) and (7, 1) give "5,5;7,1;". A null list gives an empty string.
	/// </summary>
	private string getSoloItemStrings(List<ItemView> items)
	{
		if (items != null)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0;i < items.Count;i++)
			{
				ItemView item = items[i];
				sb.Append(item.templateId).Append(",").Append(item.num).Append(";");
			}
			return sb.ToString();
		}
		return string.Empty;
	}

    protected override void OnBattleGameOverEvent(bool isWin)
    {
        base.OnBattleGameOverEvent(isWin);
        // The 2.6 second delay lets the game-over display run before BattleStop hides the panel.
        UnitySingleton.Instance.StartCoroutine(BattleStop(2.6f));
    }
	
	/// <summary>
	/// Returns null unless this is a solo stage with SoloItems and a non-empty randomLst. Trace:
	/// the first call drops SoloItems[0] and picks a new threshold, say 3, from randomLst; the next
	/// item drops on the third call after that. Once itemIndex reaches the item count, each
	/// threshold hit resets the counter and returns null.
	/// </summary>
	public override List<ItemView> GetLootList()
	{
		if (!mStageData.IsSolo || mStageData.SoloItems == null || randomLst == null || randomLst.Count <= 0)
		{
			return null;
		}
		else
		{
			currNum++;
			Debug.Log("currNum:" + currNum + "; curr RandomNum:" + currRandomNum);
			if (currNum == currRandomNum)
			{
				if (itemIndex >= mStageData.SoloItems.Count)
				{
					currNum = 0;
					return null;
				}
				System.Random random = new System.Random();
				int randomIndex = random.Next(randomLst.Count);
				currRandomNum = randomLst[randomIndex];
				currNum = 0;
				List<ItemView> list = mStageData.SoloItems.GetRange(itemIndex, 1);
				itemIndex++;
				SaveAwardItems(list);
				return list;
			}
			return null;
		}
	}
	
	/// <summary>
	/// Ignores a null or empty list and creates awardItems on first use.
	/// </summary>
	private void SaveAwardItems(List<ItemView> items)
	{
		if (items == null || items.Count <= 0) return;
		if (awardItems == null)
		{
			awardItems = new List<ItemView>();
		}
		awardItems.AddRange(items);
	}
	
	/// <summary>
	/// Quality sprite of the current scene's lord. Returns an empty string when there is no scene
	/// or config.
	/// </summary>
	public override string GetEnemyQuality()
	{
		HeroMonsterConfig config = GetCurrEnemyLord();
		if (config != null)
		{
			return config.GetQualitySpriteName();
		}
		return string.Empty;
	}

    /// <summary>
    /// Advanced quality sprite of the current scene's lord. Returns an empty string when there is
    /// no scene or config.
    /// </summary>
    public override string GetEnemyQualityAdvance()
    {
        HeroMonsterConfig config = GetCurrEnemyLord();
        if (config != null)
        {
            return config.GetQualityAdvanceSpriteName();
        }
        return string.Empty;
    }

	/// <summary>
	/// Icon of the current scene's lord, loaded from the spicon folder. Returns null without a
	/// config.
	/// </summary>
	public override Image GetEnemyImage()
	{
		HeroMonsterConfig config = GetCurrEnemyLord();
		if (config != null)
		{
			return LoaderUtils.LoadImage("/icons/spicon/", config.icon);
		}
		return null;
	}
	
	/// <summary>
	/// For example, stage "X" at stageIndex 1 with 3 scenes gives "X 2/3".
	/// </summary>
	public override string GetStageName()
	{
		string name = mStageData.Stage.Name;
		int sceneCount = mStageData.Scenes.Count;
		return name + " " + (stageIndex+1) + "/" + sceneCount;
	}
	
	/// <summary>
	/// The result is shown with no delay. In never-end rescue mode, running out of time counts as a
	/// win; otherwise it is a loss.
	/// </summary>
	public override void CountDownOver()
	{
		DelayShowResult = 0f;
        if (isNeverEndRescue) {
            ShowResult(true);
        }
        else {
            ShowResult(false);
        }
	}
}
