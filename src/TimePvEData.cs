/*
 * Builds the data for a TimePvE stage made of several scenes and spreads the stage loot over them.
 * TimePvEStageData.Load creates one TimePvESceneData per scene up to the first scene with no next
 * scene, and each one parses its monster and help-monster lists. It then splits the loot: solo
 * stages get one shuffled list, and other stages split it evenly across scenes and, inside each
 * scene, between the lord and the other monsters. Duel reports are then attached to scenes by
 * scene number. MonsterDimicDic turns a scene's monsters into unit dimics that carry that loot, so
 * it should be read only after the loot is allotted.
 */
using System;
using System.Collections.Generic;

public class TimePvESceneData
{
    private TimePvEScene mScene;
    /// <summary>
    /// Keyed by the position parsed from the Monster string.
    /// </summary>
    private Dictionary<int, HeroMonsterConfig> mMonsters;

    private List<HeroMonsterConfig> mHelpMonsters;
    /// <summary>
    /// Keyed by monster config ID, so positions that hold the same monster share one loot list.
    /// </summary>
    private Dictionary<int, List<com.GardeVan.Protocol.ItemView>> mMonsterDropItems;

    public TimePvESceneData(TimePvEScene config)
    {
        mScene = config;
        // Only the drop map exists after construction. Load must run before Monsters,
        // GetMonsterIDList or MonsterDimicDic are used.
        mMonsterDropItems = new Dictionary<int, List<com.GardeVan.Protocol.ItemView>>();
    }

    public void Load()
    {
        LoadMonsters();
    }

    private void LoadMonsters()
    {
        // Both collections are recreated on each call, so a reload discards earlier monsters. A
        // null Monster string leaves them empty.
        mMonsters = new Dictionary<int, HeroMonsterConfig>();
        mHelpMonsters = new List<HeroMonsterConfig>();

        if (mScene.Monster == null)
        {
            return;
        }

        //怪物
        string[] list = mScene.Monster.Split(';');
        foreach (string item in list)
        {
            try
            {
                // Each ';'-separated entry has its braces removed and is split on commas: the
                // first field is the monster ID and the second is the position, so "{101,3}"
                // stores config 101 at position 3. A malformed entry throws, is logged and is
                // skipped, and a repeated position keeps the last entry.
                string[] scripts = item.Replace("{", string.Empty).Replace("}", string.Empty).Split(',');
                int monsterID = int.Parse(scripts[0]);
                int position = int.Parse(scripts[1]);

                HeroMonsterConfig config = HeroMonsterConfig.QueryHeroMonsterByID(monsterID);

                if (config == null)
                {
                    Util.PopDebugError("The monster is not exists.id:" + monsterID, null);
                    continue;
                }

                mMonsters[position] = config;
            }
            catch (Exception ex)
            {
                Debuger.LogError(ex);
            }
        }

        if (!string.IsNullOrEmpty(mScene.MonsterYuanjun))
        {
            // The help list is comma-separated IDs kept in order. Unparsable or unknown IDs are
            // logged and skipped.
            string[] helpMonsters = mScene.MonsterYuanjun.Split(',');
            foreach (string item in helpMonsters)
            {
                try
                {
                    HeroMonsterConfig config = HeroMonsterConfig.QueryHeroMonsterByID(int.Parse(item));

                    if (config == null)
                    {
                        Util.PopDebugError("The monster is not exists.id:" + item, null);
                        continue;
                    }

                    mHelpMonsters.Add(config);
                }
                catch (Exception ex)
                {
                    Debuger.LogError(ex);
                }
            }
        }
    }

    public void allotItems(List<com.GardeVan.Protocol.ItemView> items)
    {
        if (items == null || items.Count <= 0)
        {
            return;
        }

        // Splits the loot inside one scene: a random tail goes to the lord, and the rest is dealt
        // round-robin over all monsters.
        Random rand = new Random();

        //随机分给BOSS掉落的物品
        int randomCount = rand.Next(1, Math.Min(items.Count, 5));

        // The upper bound of Next is exclusive, so with 10 items randomCount is 1 to 4. With 1
        // item, Next(1, 1) returns 1, so the lord gets the only item and otherLoot is empty.
        // GetRange returns new lists, so consuming otherLoot leaves the caller's list unchanged.
        List<com.GardeVan.Protocol.ItemView> lootOfBoss = items.GetRange(items.Count - randomCount, randomCount);
        List<com.GardeVan.Protocol.ItemView> otherLoot = items.GetRange(0, items.Count - randomCount);

        foreach (HeroMonsterConfig item in mMonsters.Values)
        {
            // Only the first monster whose ID equals LordID gets the boss share. If the lord is
            // not in the scene, that share goes to no one.
            if (item.ID == mScene.LordID)
            {
                mMonsterDropItems[item.ID] = lootOfBoss;
                break;
            }
        }

        // The lord is part of the rotation, so it can get more items than its boss share. With 5
        // other items and 2 monsters, they get 3 and 2 items in turn.
        List<HeroMonsterConfig> monsterArray = new List<HeroMonsterConfig>(mMonsters.Values);

        int index = 0;
        while (otherLoot != null && otherLoot.Count > 0 && monsterArray.Count > 0)
        {
            com.GardeVan.Protocol.ItemView item = otherLoot[0];
            HeroMonsterConfig config = monsterArray[index];

            if (!mMonsterDropItems.ContainsKey(config.ID))
            {
                mMonsterDropItems[config.ID] = new List<com.GardeVan.Protocol.ItemView>();
            }
            mMonsterDropItems[config.ID].Add(item);

            index = (index + 1) % monsterArray.Count;
            otherLoot.RemoveAt(0);
        }
    }

    /// <summary>
    /// 关卡内的怪物资源Id列表
    /// </summary>
    /// <returns></returns>
    public List<int> GetMonsterIDList()
    {
        // Distinct resource IDs in first-seen order; monsters that share a resource add it once.
        List<int> list = new List<int>();
        foreach (HeroMonsterConfig monster in mMonsters.Values)
        {
            int resourceID = monster.Template.Resourc;

            if (!list.Contains(resourceID))
            {
                list.Add(resourceID);
            }
        }
        return list;
    }

    public TimePvEScene Scene
    {
        get
        {
            return mScene;
        }
    }

    public Dictionary<int, HeroMonsterConfig> Monsters
    {
        get
        {
            return mMonsters;
        }
    }

    public List<HeroMonsterConfig> HelpMonsters
    {
        get
        {
            return mHelpMonsters;
        }
    }

    private bool IsNeverEndRescue
    {
        get
        {
            // Having any help monster counts as endless rescue.
            return mHelpMonsters != null && mHelpMonsters.Count > 0;
        }
    }

    public List<XSanguoUnitDimic> GetNeverEndRescue()
    {
        // New dimics are made on every call, so callers do not share instances.
        List<XSanguoUnitDimic> list = new List<XSanguoUnitDimic>();

        if (IsNeverEndRescue)
        {
            foreach (HeroMonsterConfig config in mHelpMonsters)
            {
                XSanguoUnitDimic d = config.GetUnitDimic();
                list.Add(d);
            }
        }

        return list;
    }

    public HeroMonsterConfig GetMonsterById(int templateId)
    {
        // Matches the config ID, not the position key; the first match is returned, and null if
        // none.
        foreach (HeroMonsterConfig config in mMonsters.Values)
        {
            if (config.ID == templateId)
            {
                return config;
            }
        }

        return null;
    }

    public List<com.GardeVan.Protocol.ItemView> GetMonsterDropItems(int monsterID)
    {
        // Returns null for a monster that was allotted no loot.
        if (mMonsterDropItems.ContainsKey(monsterID))
        {
            return mMonsterDropItems[monsterID];
        }
        return null;
    }

    public Dictionary<int, List<com.GardeVan.Protocol.ItemView>> MonsterDropItems
    {
        get
        {
            return mMonsterDropItems;
        }
    }

    /// <summary>
    /// Filled by TimePvEStageData.allotReports with the report whose sceneSeq equals this scene's
    /// StageNum.
    /// </summary>
    public com.GardeVan.Protocol.SceneDuelView SoloReport { get; set; }

    private Dictionary<int, XSanguoUnitDimic> mMonsterDimicDic;
    public Dictionary<int, XSanguoUnitDimic> MonsterDimicDic
    {
        get
        {
            // Built once and then cached, so changes to loot or monsters made later are not
            // reflected.
            if (mMonsterDimicDic == null)
            {
                mMonsterDimicDic = new Dictionary<int, XSanguoUnitDimic>();

                foreach (int key in Monsters.Keys)
                {
                    HeroMonsterConfig heroConfig = Monsters[key];
                    XSanguoUnitDimic dimic = heroConfig.GetUnitDimic();

                    if (mScene.MaxEnergy > 0)
                    {
                        // MaxEnergy 600, for example, gives MPMaxReduceRate (1000 - 600) * 10 =
                        // 4000.
                        dimic.prop.MPMax = mScene.MaxEnergy;

                        dimic.prop.MPMaxReduceRate = (1000 - dimic.prop.MPMax) * 10;
                    }

                    // A unit is a boss only when the scene is a boss scene and the unit is the
                    // lord.
                    dimic.isBoss = mScene.IsBoss && heroConfig.ID == mScene.LordID;
                    dimic.index = key;
                    // Loot is attached only when the scene has no help monsters.
                    if (!IsNeverEndRescue)
                    {
                        dimic.lootList = GetMonsterDropItems(heroConfig.ID);
                    }

                    // Positions of 9 and up are left out of the dictionary.
                    if (key < 9)
                    {
                        mMonsterDimicDic[dimic.index] = dimic;
                    }
                }
            }
            return mMonsterDimicDic;
        }
    }
}

public class TimePvEStageData
{
    private TimePvEStage mStage;
    /// <summary>
    /// Null until Load runs, so the allot methods that need it must come after Load.
    /// </summary>
    private List<TimePvESceneData> mScenes;
    private FormationDetail mMyFormation;
    private List<com.GardeVan.Protocol.ItemView> mItems;

    private HeroData mSoloHero;

    private com.GardeVan.Protocol.SceneDuelView[] mReports;

    public string movieId;
    public byte[] validateMovie;

    public TimePvEStageData(TimePvEStage stage, List<com.GardeVan.Protocol.ItemView> items, com.GardeVan.Protocol.SceneDuelView[] reports, Formation myFormation, HeroData soloHero, string movieId)
    {
        this.movieId = movieId;

        mStage = stage;
        mItems = items;

        // With no formation given, MyFormation stays null.
        if (myFormation != null)
        {
            mMyFormation = FormationDetail.GenerateMyDetailInfo(myFormation);
        }

        mReports = reports;
        mSoloHero = soloHero;
    }

    /// <summary>
    /// Null until allotItemsSolo runs with both items and scenes present.
    /// </summary>
    private List<com.GardeVan.Protocol.ItemView> mSoloItems;

    public List<com.GardeVan.Protocol.ItemView> SoloItems
    {
        get
        {
            return mSoloItems;
        }
    }

    public void allotItemsSolo()
    {
        // Scenes are needed only for this guard; the solo loot is not split per scene.
        if (mItems == null || mItems.Count <= 0 || mScenes == null || mScenes.Count <= 0)
        {
            return;
        }

        //把组合掉落道具分解
        List<com.GardeVan.Protocol.ItemView> items = new List<com.GardeVan.Protocol.ItemView>();
        foreach (com.GardeVan.Protocol.ItemView item in mItems)
        {
            // Stacks are expanded into single items: an item with num 3 becomes three entries with
            // num 1, copying id, iType and templateId.
            for (int i = 0; i < item.num; i++)
            {
                com.GardeVan.Protocol.ItemView tmpView = new com.GardeVan.Protocol.ItemView();
                tmpView.id = item.id;
                tmpView.iType = item.iType;
                tmpView.templateId = item.templateId;
                tmpView.num = 1;
                items.Add(tmpView);
            }
        }

        //随机打乱掉落顺序
         Random random = new Random();
         mSoloItems = new List<com.GardeVan.Protocol.ItemView>();

         foreach (var item in items)
         {
             // Next(count) returns a value from 0 to count - 1, so the first item goes at index 0
             // and each later one is inserted before a random existing entry.
             mSoloItems.Insert(random.Next(mSoloItems.Count), item);
         }
    }

    public void allotItems()
    {
        if (mItems == null || mItems.Count <= 0 || mScenes == null || mScenes.Count <= 0)
        {
            return;
        }

        //把组合掉落道具分解
        List<com.GardeVan.Protocol.ItemView> items = new List<com.GardeVan.Protocol.ItemView>();
        foreach (com.GardeVan.Protocol.ItemView item in mItems)
        {
            for (int i = 0; i < item.num; i++)
            {
                com.GardeVan.Protocol.ItemView tmpView = new com.GardeVan.Protocol.ItemView();
                tmpView.id = item.id;
                tmpView.iType = item.iType;
                tmpView.templateId = item.templateId;
                tmpView.num = 1;
                items.Add(tmpView);
            }
        }

        Dictionary<int, List<com.GardeVan.Protocol.ItemView>> classifyLootDic = new Dictionary<int, List<com.GardeVan.Protocol.ItemView>>();

        // Example with 7 items and 3 scenes: sum 2, so the scenes get items 0–1, 2–3 and 4–5; mod
        // 1 then gives item 6 to the last scene.
        int sum = items.Count / mScenes.Count;

        if (sum > 0)
        {
            for (int i = 0; i < mScenes.Count; i++)
            {
                List<com.GardeVan.Protocol.ItemView> itemList = items.GetRange(i * sum, sum);
                classifyLootDic[mScenes[i].Scene.StageNum] = itemList;
            }
        }

        int mod = items.Count % mScenes.Count;

        if (mod > 0)
        {
            // Leftovers are handed out from the last scene backwards, one each. With 2 items and 3
            // scenes, sum is 0, so only the last two scenes get an item.
            for (int index = sum * mScenes.Count, j = mScenes.Count - 1; j >= 0 && index < items.Count; index++, j--)
            {
                com.GardeVan.Protocol.ItemView item = items[index];

                if (!classifyLootDic.ContainsKey(mScenes[j].Scene.StageNum))
                {
                    classifyLootDic[mScenes[j].Scene.StageNum] = new List<com.GardeVan.Protocol.ItemView>();
                }
                classifyLootDic[mScenes[j].Scene.StageNum].Add(item);
            }
        }

        //把每个小关卡的掉落物品分配给每个怪物

        foreach (TimePvESceneData sceneData in mScenes)
        {
            // Entries are keyed by StageNum, so a scene with no entry gets no loot. Each scene
            // then splits its share among its monsters.
            if (classifyLootDic.ContainsKey(sceneData.Scene.StageNum))
            {
                List<com.GardeVan.Protocol.ItemView> itemList = classifyLootDic[sceneData.Scene.StageNum];
                sceneData.allotItems(itemList);
            }
        }
    }

    /// <summary>
    /// 给SceneData分配战报
    /// </summary>
    public void allotReports()
    {
        // mScenes must already be filled by Load. Each scene takes the first report whose sceneSeq
        // matches its StageNum.
        if (mReports == null)
        {
            return;
        }

        foreach (TimePvESceneData data in mScenes)
        {
            foreach (com.GardeVan.Protocol.SceneDuelView svd in mReports)
            {
                if (svd.sceneSeq == data.Scene.StageNum)
                {
                    data.SoloReport = svd;
                    break;
                }
            }
        }
    }

    public void Load()
    {
        List<TimePvEScene> scenes = TimePvEScene.GetScenesByStage(mStage.ID);
        mScenes = new List<TimePvESceneData>();

        if (scenes != null)
        {
            foreach (TimePvEScene config in scenes)
            {
                TimePvESceneData data = new TimePvESceneData(config);
                data.Load();
                mScenes.Add(data);

                // The scene whose NextNum is zero or less is kept, and any scenes listed after it
                // are ignored.
                if (config.NextNum <= 0)
                {
                    break;
                }
            }
        }
        // Loot is split only after every scene has parsed its monsters, because the per-scene
        // split reads them.
        if (IsSolo)
        {
            allotItemsSolo();
        }
        else
        {
            allotItems();
        }

        allotReports();
    }

    public TimePvEStage Stage
    {
        get
        {
            return mStage;
        }
    }

    public List<TimePvESceneData> Scenes
    {
        get
        {
            return mScenes;
        }
    }

    public FormationDetail MyFormation
    {
        get
        {
            return mMyFormation;
        }
    }

    public HeroData SoloHero
    {
        get
        {
            return mSoloHero;
        }
    }

    public com.GardeVan.Protocol.SceneDuelView[] Reports
    {
        get
        {
            return mReports;
        }
    }

    public bool IsSolo
    {
        get
        {
            // A stage is solo only when IsSolo equals exactly 1.
            return mStage.IsSolo == 1;
        }
    }
}
