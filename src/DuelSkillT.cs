/*
 * Holds duel skill definitions and the countdown of a buff that a duel skill has put on a player.
 * AbsDuelBuff steps down once per decreaseAndCheckExpire call. On reaching zero it subtracts the
 * skill's effect value from the target's matching buff total.
 */
using com.GardeVan.Protocol;
using System;

public class DuelSkillT
{
    public int id;         /*技能Id */
    public string target;    /* 技能目标 */
    public string effectProperty;  /* 技能影响的属性类型 */
    public int effectValue;  /* 技能作用值 */
    public int time;       /* 技能的作用时间 */
    public string desc;    /* 描述 */
    public string icon;

    public DuelSkillT(int id, string target, string effectProperty, int effectValue, int time, string desc, string icon)
    {
        this.id = id;
        this.target = target;
        this.effectProperty = effectProperty;
        this.effectValue = effectValue;
        this.time = time;
        this.desc = desc;
        this.icon = icon;
    }

    public bool buffSelf()
    {
        return target.Equals("self");
    }
}

public class AbsDuelBuff
{
    private int targetId;
    public int expireTime;
    private DuelSkillTemplateView duelSkillT;

    public AbsDuelBuff(DuelSkillTemplateView duelSkillT, int targetId, int expireTime)
    {
        this.duelSkillT = duelSkillT;
        this.targetId = targetId;
        this.expireTime = expireTime;
    }
    /// <summary>
    /// Only the power, damage-resistance and dodge properties are subtracted; any other
    /// effectProperty leaves the target unchanged.
    /// </summary>
    public void expire(PlayerInfo buffTarget)
    {
        if (duelSkillT.effectProperty.Equals(SoloUtil.POWER_STRING))
        {
            buffTarget.powerBuff -= duelSkillT.effectValue;
        }
        else if (duelSkillT.effectProperty.Equals(SoloUtil.RES_DAMAGE_STRING))
        {
            buffTarget.damageResBuff -= duelSkillT.effectValue;
        }
        else if (duelSkillT.effectProperty.Equals(SoloUtil.DODGE_STRING))
        {
            buffTarget.dodgeBuff -= duelSkillT.effectValue;
        }
    }

    /// <summary>
    /// Decrements first, then expires only on exactly zero. A buff created with 3 expires on the
    /// third call, while one created with 0 or less never reaches zero here.
    /// </summary>
    public bool decreaseAndCheckExpire(PlayerInfo buffTarget)
    {
        expireTime--;
        bool expired = expireTime == 0;
        if (expired)
        {
            expire(buffTarget);
        }
        return expired;
    }

    public int getTargetId()
    {
        return targetId;
    }

    public DuelSkillTemplateView getSkillT()
    {
        return duelSkillT;
    }
}
