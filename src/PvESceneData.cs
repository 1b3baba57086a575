/*
 * Builds a battle scene's monster line-up from the scene config's Monster text. Each entry is
 * resolved to a monster config and to a unit keyed by its formation index. The unit whose ID
 * equals the lord ID becomes BossUnitDimic, and it may be marked as boss and rescaled. Once
 * lootList has been assigned, allotMonsterLoots hands out its items. In boss scenes the boss is
 * served first, and the remainder is spread at random across the other units.
 */
using System;
using System.Collections.Generic;

using com.GardeVan.Protocol;

using UnityEngine;

/// <summary>
/// 战斗场景数据
/// </summary>
public class PvESceneData
{
    /// <summary>
    /// 掉落BOSS可掉落最大数量为5件
    /// </summary>
    public const int MaxBossLootCount = 5;
    
    public PvESceneConfig sceneConfig;
    public List<HeroMonsterConfig> monsters;
	/// <summary>
	/// Sorted by formation index, so iteration runs from the lowest index up. A repeated index
	/// keeps the later unit.
	/// </summary>
	private SortedDictionary<int, XSanguoUnitDimic> monsterFormateDic;
    /// <summary>
    /// boss所在的编队，如果场景中没有Boss，则为null
    /// </summary>
    public XSanguoUnitDimic BossUnitDimic;

    public PvESceneData()
    {
    }

    /// <summary>
    /// 所有的掉落,待分配到具体怪物的掉落
    /// </summary>
    /// <value>The loot list.</value>
    public List<ItemView> lootList
    {
        get;
        set;
    }
    /// <summary>
    /// 加载数据
    /// </summary>
    public void Load()
    {
        LoadMonsters();
    }

    /// <summary>
    /// Both collections are recreated on every call, so an empty Monster string leaves an empty
    /// line-up.
    /// </summary>
    private void LoadMonsters()
    {
        monsters = new List<HeroMonsterConfig>();
        this.monsterFormateDic = new SortedDictionary<int, XSanguoUnitDimic>();
        if (sceneConfig.Monster == null || sceneConfig.Monster.Trim().Length <= 0)
            return;
        // Expected form is entries such as {101,2};{102,5}, each giving a monster ID and then a
        // formation index.
        string[] mStrings = sceneConfig.Monster.Split(new char[] { ';' });
        foreach (string str in mStrings)
        {
            // A malformed entry throws during parsing or indexing, is logged and reported, and the
            // remaining entries still load. A monster ID with no config is reported and skipped.
            try
            {
                string[] eles = str.Replace("{", string.Empty).Replace("}", string.Empty).Split(new char[] { ',' });
                int id = System.Convert.ToInt32(eles[0]);
                int index = System.Convert.ToInt32(eles[1]);
                HeroMonsterConfig monster = HeroMonsterConfig.QueryHeroMonsterByID(id);
                if (monster == null)
                {
                    Util.PopDebugError("The monster is not exists.id:" + id, null);
                    continue;
                }
                monsters.Add(monster);
                XSanguoUnitDimic unitDimic = monster.GetUnitDimic();

                if (sceneConfig.MaxEnergy > 0)
                {
                    //只有最大怒气计入了统计，当前怒气数值，暂不考虑
                    unitDimic.prop.MPMax = sceneConfig.MaxEnergy;
                    // Example: MaxEnergy 400 gives MPMax 400 and MPMaxReduceRate (1000 - 400) * 10
                    // = 6000.
                    unitDimic.prop.MPMaxReduceRate = (1000 - unitDimic.prop.MPMax) * 10;
                }

                // The lord unit is stored even when IsBoss is false; only the boss flag depends on
                // IsBoss.
                if (id == sceneConfig.LordID)
                {
                    this.BossUnitDimic = unitDimic;
                    //PVE副本战斗场景是否为BOSS战,这个是PVE的交互模型,数据的BOSS战标记为
                    //PVE场景配置文件判断PvESceneConfig.IsBoss
                    if (sceneConfig.IsBoss)
                    {
                        unitDimic.isBoss = true;
                    }
                    unitDimic.ModelScale = sceneConfig.Modelscale;
                }
                unitDimic.index = index;
                this.monsterFormateDic[unitDimic.index] = unitDimic;
            }
            catch (System.Exception e)
            {
                Debuger.LogError(e);
                Util.PopDebugError(LangManager.GetMsg(LangMsgType.Data, "data_15") + sceneConfig.StageID + LangManager.GetMsg(LangMsgType.Data, "data_16") + sceneConfig.Monster, null);
            }
        }
    }

    /// <summary>
    /// 获取战斗双方参战的怪物
    /// </summary>
    /// <returns></returns>
    public SortedDictionary<int,XSanguoUnitDimic> GetBattleMonsters()
    {
        // Returns the live dictionary, not a copy.
        return this.monsterFormateDic;
    }

    public List<int> GetMonsterIDList()
    {
        List<int> list = new List<int>();
        // Collects distinct resource IDs in load order; monsters that share a resource add it
        // once.
        foreach (var heroMonster in this.monsters)
        {
            int resourceID =  heroMonster.Template.Resourc;
            if(!list.Contains(resourceID))
            {
                list.Add(resourceID);
            }
        }

        return list;
    }

     /// <summary>
     /// 通过MTemID获取场景中怪物的配置
     /// </summary>
     /// <param name="templateID"></param>
     /// <returns></returns>
    public HeroMonsterConfig GetMonsterByID(int templateID)
    {
        if (monsters == null || monsters.Count <= 0) return null;

        foreach (var item in monsters)
        {
            // Matches the config ID and returns the first match in load order.
            if (item.ID == templateID)
                return item;
        }
        return null;
    }

    /// <summary>
    /// 通过ResourceID获取场景中怪物的配置
    /// </summary>
    public HeroMonsterConfig GetMonsterByResource(int resourceID)
    {
        if (monsters == null || monsters.Count <= 0) return null;
        
        foreach (var item in monsters)
        {
            if (item.Template.Resourc == resourceID)
                return item;
        }

        return null;
    }

	/// <summary>
	/// 分配战场掉落到指定位置的怪物上
	/// </summary>
    public void allotMonsterLoots() 
    {
        if (this.lootList != null && this.lootList.Count > 0) 
        {
			// This count is taken before any items move and is used by the check at the end.
			int restLoots = this.lootList.Count;
			Debug.Log(string.Format("allot lootItem scene is Bossscene={0} lootList.Count={1} " , 
								this.sceneConfig.IsBoss,this.lootList.Count));
			//处理BOSS掉落只有一个,特殊处理BOSS场景的掉落分配
			XSanguoUnitDimic bossDimic = null;
			List<XSanguoUnitDimic> notBossDimics = new List<XSanguoUnitDimic>();
			foreach(var dimic in this.monsterFormateDic)
			{
				XSanguoUnitDimic value = dimic.Value;
				// Without IsBoss, the lord is treated like any other unit.
				if(sceneConfig.IsBoss && value.templateID == this.sceneConfig.LordID)
				{
					bossDimic = value ;
					
				}
				else
				{
					notBossDimics.Add(value);
				}
			}
			
			
            if (this.sceneConfig.IsBoss && bossDimic != null)
            {
                //只要小于等于5件,全部分配BOSS,最特殊的处理,优先处理BOSS的掉落
                int bossLootCount = this.lootList.Count;
                //当场景中同时存在少将与BOSS时,最大掉落数量不可以超过5件
                if (notBossDimics.Count > 0) 
                {
                    // Example: 8 items with a boss and 2 other units gives the boss 5 items chosen
                    // at random and leaves 3. With no other units, the boss would take all 8.
                    bossLootCount = Mathf.Min(this.lootList.Count, PvESceneData.MaxBossLootCount);
                }
                for (int i = 0; i < bossLootCount; i++)
                {
                    int randIndex = UnityEngine.Random.Range(0, this.lootList.Count);
                    bossDimic.lootList.Add(this.lootList[randIndex]);
                    // Taken items are removed from lootList so they are not dealt again below.
                    this.lootList.RemoveAt(randIndex);
                }
            }
			//中间掉落的数据,如果整个编队都是BOSS的情况下跳过,优先处理少将的,在处理编队的集合
			foreach (var loot in this.lootList)
			{
				 // Each remaining item goes to a randomly chosen non-boss unit, so one unit may
				 // get several items and another none.
				 int	randIndex = UnityEngine.Random.Range(0, notBossDimics.Count);
				notBossDimics[randIndex].lootList.Add(loot);
			}
			//判断统计掉落数量判断掉落是否正常
			foreach (var dimic2 in monsterFormateDic.Values)
			{
				// Subtracts everything the units now hold, including any items they held before
				// this call.
				restLoots -= dimic2.lootList.Count;
			}
			//没有全部掉落
			if(restLoots < 0)
			{
				string msg = "掉落随机分配报错"+restLoots;
				Tip.Toast(msg);
				Debuger.LogError(msg);
			}
			
            
        }
    }


}
