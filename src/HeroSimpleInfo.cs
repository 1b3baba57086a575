using UnityEngine;

/// <summary>
/// 战斗武将信息缓存
/// </summary>
public class HeroSimpleInfo
{
    public HeroSimpleInfo(string id,int tmpID, short lv,int exp,int levelupExp)
    {
        // A snapshot of a hero's progress, taken before a fight.
        ID = id;
        templateID = tmpID;
        level = lv;
        this.exp = exp;
        this.levelupExp = levelupExp;
    }

    
    /// <summary>
    /// 武将ID
    /// </summary>
    public string ID
    {
        get;
        set;
    }

    /// <summary>
    /// 模板ID
    /// </summary>
    public int templateID
    {
        get;
        set;
    }

    /// <summary>
    /// 等级
    /// </summary>
    public short level
    {
        get;
        set;
    }

    /// <summary>
    /// 经验
    /// </summary>
    public int exp
    {
        get;
        set;
    }

    /// <summary>
    /// 升级经验
    /// </summary>
    public int levelupExp
    {
        get;
        set;
    }


}
