/*
 * Describes a module's open flag and the role level it requires.
 */
using UnityEngine;

public class ModuleConfig
{
    public ModuleConfig()
    {
    }

    public string ID
    {
        get;
        set;
    }
    public string name
    {
        get;
        set;
    }

    public int isOpen { get; set; }

    /// <summary>
    /// 需要的人物等级
    /// </summary>
    public int needLevel { get; set; }

    public string menuName{ get; set; }

    public string stateName{get;set;}

    /// <summary>
    /// True when the module is closed or the role's level is below needLevel; needLevel 20 at level
    /// 15 gives true.
    /// </summary>
    public bool notShowName()
    {
        return isOpen == 0 || needLevel > GameDataManager.Instance.roleData.roleView.level;
    }
}
