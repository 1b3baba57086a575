/*
 * Wraps one formation buff's server view and its config, and reads per-level experience and money
 * costs from the level-up table selected by config.qColorId. Clone builds a new view with each
 * field copied, but the new item shares the same config reference.
 */
using com.GardeVan.Protocol;

public class FormationBuffItem : Item
{
    public FormationBuffItem():base()
    {

    }
    public FormationBuffView info { get; set; }
    public FormationBuffConfig config { get; set; }

    // 计算总共使用的经验点
    public int GetProvideExp()
    {
        // The total is the sum of the LvExpParsed entries for levels 1 through info.level, plus
        // the experience already gained toward the next level. For example, level 2 with entries
        // 10 and 20 and an exp of 5 gives 35.
        int provideExp = 0;
        FormationBuffLevelUpConfig lvconfig = GameConfigManager.Instance.formationConfig.GetFormationBuffLevelUpConfig(config.qColorId);
        for (int i = 1; i <= info.level; i++)
        {
            provideExp += lvconfig.LvExpParsed[i];
        }
        if (info != null)
        {
            provideExp += info.exp;
        }
        return provideExp;
    }

    // 获得升级到下一等级需要经验点
    public int GetNextLvNeedExp()
    {
        FormationBuffLevelUpConfig lvconfig = GameConfigManager.Instance.formationConfig.GetFormationBuffLevelUpConfig(config.qColorId);
        // Level 6 acts as the cap, so a buff at or above it reports no further cost.
        if (info.level >= 6) return 0;

        return lvconfig.LvExpParsed[info.level + 1];
    }

    // 获得当前等级需要铜钱
    public int GetNeedMoney()
    {
        FormationBuffLevelUpConfig lvconfig = GameConfigManager.Instance.formationConfig.GetFormationBuffLevelUpConfig(config.qColorId);
        return lvconfig.LvMoneyParsed[(int)info.level];
    }

    // 获得升级到下一等级需要铜钱
    public int GetNextLvNeedMoney()
    {
        FormationBuffLevelUpConfig lvconfig = GameConfigManager.Instance.formationConfig.GetFormationBuffLevelUpConfig(config.qColorId);
        // Same cap as GetNextLvNeedExp: from level 6 on, the next-level money cost is 0.
        if (info.level >= 6) return 0;

        return lvconfig.LvMoneyParsed[info.level + 1];
    }

    public FormationBuffItem Clone()
    {
        FormationBuffItem f = new FormationBuffItem();
        f.info = new FormationBuffView();
        f.info.id = info.id;
        f.info.iType = info.iType;
        f.info.level = info.level;
        f.info.num = info.num;
        f.info.templateId = info.templateId;
        f.info.exp = info.exp;
        f.info.provideExp = info.provideExp;
        f.config = config;
        return f;
    }
}
