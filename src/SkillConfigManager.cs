/*
 * Caches skill rows by ID and renders skill descriptions for a given skill level and hero level.
 * The skill table is loaded once, either on the first lookup or by an explicit LoadSkills call.
 * ParseSkillEffect fills the placeholder tags in DescEffect with values that grow linearly with
 * level. GetSkillLevelUpConfig reads one upgrade cost entry from the SkillLevelUpConfig singleton.
 */
using System;
using com.GardeVan.Protocol;
using System.Collections.Generic;

public class SkillConfigManager
{
    public SkillConfigManager()
    {
    }
    public static SkillConfigManager Instance
    {
        get
        {
            return GameConfigManager.Instance.skillConfig;
        }
    }

    private Dictionary<int, SkillConfig> configs;

    /// <summary>
    /// Loads the table on first use; returns null for an unknown ID.
    /// </summary>
    public SkillConfig GetSkillConfigByID(int skillID)
    {
        if (this.configs == null)
            this.LoadSkills();

        SkillConfig skillConfig = null;
        this.configs.TryGetValue(skillID, out skillConfig);
        return skillConfig;
    }

    public void LoadSkills()
    {
        if (this.configs != null)
            return;

        this.configs = new Dictionary<int, SkillConfig>();
        string sql = "select * from skill";
        List<SkillConfig> skillConfigs = StaticDatabase.Instance.queryData<SkillConfig>(sql);
        foreach (SkillConfig skillConfig in skillConfigs)
        {
            // Rows sharing an ID overwrite earlier ones.
            this.configs[skillConfig.ID] = skillConfig;
        }
    }

    /// <summary>
    /// Each value is base + growth * (level - 1): Damage_x 100 with Damage_xup 20 at level 3 gives
    /// 140, or FormatDoubleDisplay(1.4) followed by % for the percent type. A damage type matching
    /// neither code replaces the tag with an empty string.
    /// </summary>
    public string ParseSkillEffect(SkillConfig skill, int level, int heroLv)
    {
        string result = skill.DescEffect;
		if(string.IsNullOrEmpty(result))
		{
			return string.Empty;
		}

        if (result.Contains("<x>"))
        {
            string replaceStr = string.Empty;
            if (skill.DamageTypeX == SkillConfig.TYPE_VAL)
            {
                // Damage_xup is a float, so the sum is a float and is printed in float form.
                replaceStr = string.Empty + (skill.Damage_x + skill.Damage_xup * (level - 1));
            }
            else if (skill.DamageTypeX == SkillConfig.TYPE_PERCENT)
            {
                replaceStr = string.Empty + StringUtils.FormatDoubleDisplay((skill.Damage_x + skill.Damage_xup * (level - 1)) / 100f) + "%";
            }
            result = result.Replace("<x>", replaceStr);
        }
        if (result.Contains("<y>"))
        {
            string replaceStr = string.Empty;
            if (skill.DamageTypeY == SkillConfig.TYPE_VAL)
            {
                replaceStr = string.Empty + (skill.Damage_y + skill.Damage_yup * (level - 1));
            }
            else if (skill.DamageTypeY == SkillConfig.TYPE_PERCENT)
            {
                replaceStr = string.Empty + StringUtils.FormatDoubleDisplay((skill.Damage_y + skill.Damage_yup * (level - 1)) / 100f) + "%";
            }
            result = result.Replace("<y>", replaceStr);
        }
        if (result.Contains("<z>"))
        {
            string replaceStr = string.Empty;
            if (skill.DamageTypeZ == SkillConfig.TYPE_VAL)
            {
                replaceStr = string.Empty + (skill.Damage_z + skill.Damage_zup * (level - 1));
            }
            else if (skill.DamageTypeZ == SkillConfig.TYPE_PERCENT)
            {
                replaceStr = string.Empty + StringUtils.FormatDoubleDisplay((skill.Damage_z + skill.Damage_zup * (level - 1)) / 100f) + "%";
            }
            result = result.Replace("<z>", replaceStr);
        }
        if (result.Contains(SkillConfig.TAG_AP))
        {
            result = result.Replace(SkillConfig.TAG_AP, StringUtils.FormatDoubleDisplay(skill.AP / 100f) + "%");
        }
        if (result.Contains(SkillConfig.TAG_AM))
        {
            result = result.Replace(SkillConfig.TAG_AM, StringUtils.FormatDoubleDisplay(skill.AM / 100f) + "%");
        }
        if (result.Contains(SkillConfig.TAG_LVL))
        {
            result = result.Replace(SkillConfig.TAG_LVL, (level) + string.Empty);
        }
        if (result.Contains(SkillConfig.TAG_HEROLVL))
        {
            // Example: level 2 with heroLv 10 renders as 11.
            int heroSkillLv = level + heroLv - 1;
            result = result.Replace(SkillConfig.TAG_HEROLVL, heroSkillLv + string.Empty);
        }
        return result;
    }

    /// <summary>
    /// index picks one of the five items for level lv: 0 to 3 are the numbered tiers and 4 is the
    /// awaken tier. An unknown level or an out-of-range index returns null.
    /// </summary>
    public SkillLevelUpConfigItem GetSkillLevelUpConfig(int lv, int index)
    {
        List<SkillLevelUpConfigItem> itemList = Singleton<SkillLevelUpConfig>.Instance.GetSkillLevelUpConfig(lv);
        if (null != itemList && index >= 0 && index < itemList.Count)
        {
            return itemList[index];
        }
        return null;
    }
} 
