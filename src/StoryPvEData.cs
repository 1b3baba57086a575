/*
 * Holds the data for a story PvE battle, read from the game's current story scene config. Load
 * copies energy caps, stage ID and name, both lords, master skills, tips, the end story text and
 * voice, and story script 0. It also parses each side's heroes into a map keyed by formation slot,
 * which GetOurHero and GetEnemyHero search by hero ID. The hero maps stay null until Load
 * succeeds.
 */
using System.Collections.Generic;

public class StoryPvEData
{
    public int ourMPMax;
    public int enemyMPMax;
    public HeroMonsterConfig ourLordHero;
    public HeroMonsterConfig enemyLordHero;
    public string masterSkills;
    public Dictionary<int, HeroMonsterConfig> ourFormationHeros;
    public Dictionary<int, HeroMonsterConfig> enemyFormationHeros;

    public int sceneID { get; set; }
    public string sceneName { get; set; }

    public string tips { get; set; }
    public string story { get; set; }
    public string storyVoice { get; set; }

    public StoryScript script { get; set; }

    /// <summary>
    /// 根据武将类型查询玩家武将数据
    /// </summary>
    /// <param name="templateID"></param>
    /// <returns></returns>
    public HeroMonsterConfig GetOurHero(int templateID)
    {
        // Linear search over the map's values that returns the first hero with a matching ID, or
        // null. Load must run first, since the map is null before then.
        foreach (HeroMonsterConfig dic in ourFormationHeros.Values)
        {
            if (dic.ID == templateID)
            {
                return dic;
            }
        }
        return null;
    }

    /// <summary>
    /// 根据武将类型查询敌方武将数据
    /// </summary>
    /// <param name="templateID"></param>
    /// <returns></returns>
    public HeroMonsterConfig GetEnemyHero(int templateID)
    {
        foreach (HeroMonsterConfig dic in enemyFormationHeros.Values)
        {
            if (dic.ID == templateID)
            {
                return dic;
            }
        }
        return null;
    }

    /// <summary>
    /// 加载
    /// </summary>
    public void Load()
    {
        StartSceneConfig entity = GameDataManager.Instance.storySceneConfig;

        // With no config, every field keeps its default value.
        if (entity == null)
        {
            return;
        }

        ourMPMax = entity.MaxEnergy1;
        enemyMPMax = entity.MaxEnergy2;
        sceneID = entity.StageID;
        sceneName = entity.StageName;
        ourLordHero = HeroMonsterConfig.QueryHeroMonsterByID(entity.LordID1);
        enemyLordHero = HeroMonsterConfig.QueryHeroMonsterByID(entity.LordID2);
        masterSkills = entity.MasterSkill;
        ourFormationHeros = ParseFormationHeros(entity.Monster1, entity.MonsterBack1);
        enemyFormationHeros = ParseFormationHeros(entity.Monster2, entity.MonsterBack2);
        tips = entity.VSTips;

        PvEStoryConfig storyData = PvEStoryConfig.GetStory(entity.EndTips);
        // If no story matches EndTips, story and storyVoice stay unset.
        if (storyData != null)
        {
            story = storyData.Word1;
            storyVoice = storyData.Voice1;
        }

        StoryScript script = StoryManager.Instance.LoadStory(0);
        this.script = script;
    }


    /// <summary>
    /// heroStr holds ';'-separated {id,slot} entries; for example "{201,4}" puts hero 201 at slot
    /// 4. helpStr is a ','-separated list of IDs placed in backup slots. Unknown IDs are reported
    /// and skipped, int.Parse throws on a malformed number, and Dictionary.Add throws when a slot
    /// repeats.
    /// </summary>
    private Dictionary<int, HeroMonsterConfig> ParseFormationHeros(string heroStr, string helpStr)
    {
        Dictionary<int, HeroMonsterConfig> formationHeros = new Dictionary<int, HeroMonsterConfig>();
        string[] strs = heroStr.Split(';');
        foreach (string item in strs)
        {
            string[] arrs = item.Replace("{", string.Empty).Replace("}", string.Empty).Split(',');
            int id = int.Parse(arrs[0]);
            int formationIndex = int.Parse(arrs[1]);
            HeroMonsterConfig heroMonsterConfig = HeroMonsterConfig.QueryHeroMonsterByID(id);
            if (heroMonsterConfig == null)
            {
                Util.PopDebugError("The monster is not exists.id:" + id);
            }
            else
            {
                formationHeros.Add(formationIndex, heroMonsterConfig);
            }
        }

        if (!string.IsNullOrEmpty(helpStr))
        {
            string[] arrs = helpStr.Split(',');
            
            // Backup heroes fill slots 9, 10 and 11, and the loop stops after the third found
            // hero. Example: IDs 5,6,7,8, all known, fill slots 9, 10 and 11, and 8 is never read.
            // Unknown IDs do not use up a slot.
            int dicIndex = 9; 
            foreach (string item in arrs)
            {
                int id = int.Parse(item);
                HeroMonsterConfig heroMonsterConfig = HeroMonsterConfig.QueryHeroMonsterByID(id);
                if (heroMonsterConfig == null)
                {
                    Util.PopDebugError("The monster is not exists.id:" + id);
                }
                else
                {
                    formationHeros.Add(dicIndex,heroMonsterConfig);
                    dicIndex++;
                    if(dicIndex>=12)
                    break;
                }
            }
        }
        return formationHeros;
    }

}
