/*
 * Loads a stage's scenes in the order PvESceneConfig returns them, stopping after the first scene
 * whose NextNum is zero or less, and fetches the stage's dialogue config. Monster queries search
 * across all loaded scenes. allotStageLoots splits a stage's loot among its scenes and then has
 * each scene split its share among its monsters.
 */
using System;
using System.Collections.Generic;

using com.GardeVan.Protocol;

using UnityEngine;

/// <summary>
/// pve关卡数据
/// </summary>
public class PvEStageData
{
    /// <summary>
    /// 关卡配置
    /// </summary>
    public PvEStageConfig stageConfig;
    /// <summary>
    /// 该关卡有几个场景
    /// </summary>
    public List<PvESceneData> Scenes;
    /// <summary>
    /// 当前关卡对应的交互剧情数据
    /// </summary>
    public DialogConfig dialogConfig;
    /// <summary>
    /// 构造关卡数据
    /// </summary>
    /// <param name="stage"></param>
    public PvEStageData(PvEStageConfig stage)
    {
        this.stageConfig = stage;
    }

    /// <summary>
    /// 加载数据
    /// </summary>
    public void Load()
    {
        List<PvESceneConfig> scenesConfig = PvESceneConfig.GetScenesByStage(this.stageConfig.ID);
        Scenes = new List<PvESceneData>();
        foreach (var c in scenesConfig)
        {
            PvESceneData d = new PvESceneData();
            d.sceneConfig = c;
            d.Load();
			Scenes.Add(d);
            // The scene that ends the chain is still included.
            if (c.NextNum <= 0)
            {
                break;
            }
        }

        this.dialogConfig = PvEDialogueManager.Instance.GetDialogueConfig(stageConfig.ID);
    }

    /// <summary>
    /// 是否有剧情
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public bool HasDialog(int index)
    {
        // Indexes outside the loaded scenes return false.
        if (index < 0 || index >= Scenes.Count) return false;
        return !string.IsNullOrEmpty(Scenes[index].sceneConfig.VSTips);
    }
    /// <summary>
    /// 随机获取一个怪物
    /// </summary>
    /// <returns></returns>
    public HeroMonsterConfig RandomMonster()
    {
        System.Random generator = new System.Random();

        // 计算全部个数
        int num = 0;
        foreach (var item in Scenes)
        {
            num += item.monsters.Count;
        }
        if (num == 0)
        {
            return null;
        }
        
        // 随机数
        int rand = generator.Next(0, num);
        foreach (var item in Scenes)
        {
            if (rand < item.monsters.Count)
            {
                return item.monsters[rand];
            }

            rand -= item.monsters.Count;
        }

        return null;
    }

    /// <summary>
    /// 通过id获取怪物
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public HeroMonsterConfig GetMonsterById(int id)
    {
        foreach (var scene in Scenes)
        {
            foreach (var monster in scene.monsters)
            {
                // Matches MTemID, unlike PvESceneData.GetMonsterByID, which matches ID.
                if (monster.MTemID == id)
                {
                    return monster;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// 分配关卡的掉落数据到具体的战斗场景当中
    /// </summary>
    /// <param name="lootItemList"></param>
    public void allotStageLoots(List<ItemView> lootItemList)
    {
        if (lootItemList == null || lootItemList.Count == 0)
        {
            return;
        }
        List<PvESceneData> scenes = new List<PvESceneData>();
        List<PvESceneData> bossScenes = new List<PvESceneData>(); //Boss的场景集合
        foreach (var d in Scenes)
        {
            // Every scene's lootList is replaced, so earlier allocations are discarded.
            d.lootList = new List<ItemView>();
            if (d.sceneConfig.IsBoss)
            {
                bossScenes.Add(d);
            }
            else
            {
                scenes.Add(d);
            }
        }

        if (bossScenes.Count > 0)
        {
            // Keeps at least one item per boss scene, and no normal scene gets more than one item.
            // Example: 6 items, 1 boss scene and 3 normal scenes give restLoot = min(5, 3) = 3.
            int restLoot = lootItemList.Count - bossScenes.Count; //剩余掉落
            restLoot = Mathf.Min(restLoot, scenes.Count);
            for (int i = 0; i < restLoot; i++)
            {
                int sceneIndex = UnityEngine.Random.Range(0, scenes.Count);
                int itemIndex = UnityEngine.Random.Range(0, lootItemList.Count);
                scenes[sceneIndex].lootList.Add(lootItemList[itemIndex]);
                // The chosen scene and item are removed so the same scene is not picked twice.
                // Because of this, the caller's list shrinks.
                scenes.RemoveAt(sceneIndex);
                lootItemList.RemoveAt(itemIndex);
            }
            for (int i = 0; i < lootItemList.Count; i++)
            {
                // Leftovers are dealt round-robin across the boss scenes; in the example, the boss
                // scene gets the remaining 3.
                bossScenes[i % bossScenes.Count].lootList.Add(lootItemList[i]);
            }
        }
        else
        {
            foreach (var item in lootItemList)
            {
                // With no boss scenes, scenes holds every scene, so each item goes to a random
                // scene.
                int ri = UnityEngine.Random.Range(0, Scenes.Count);
                scenes[ri].lootList.Add(item);
            }
        }
        
        foreach (var scene in Scenes)
        {
             // Each scene then splits its share among its own monsters.
             scene.allotMonsterLoots();
        }
    }
}
