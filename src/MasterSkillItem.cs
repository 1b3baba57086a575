using CommonUI.Action;
using CommonUI.Display;
using CommonUI.Display.Text;
using CommonUI.Editor.UI;
using CommonUI.Node;
using CommonUI.UI;

#region 战斗准备界面 主公技
/// <summary>
/// Holds the controls and config for one lord-skill slot on the battle preparation screen. Pos is
/// the slot's index.
/// </summary>
public class MasterSkillItem
{
    public MasterSkillItem() 
    {
    }
    /// <summary>
    /// 技能容器
    /// </summary>
    public UECanvas CavSkill
    {
        get;
        set;
    }

    /// <summary>
    /// 技能图标
    /// </summary>
    public UEImageBox ImgSkill
    {
        get;
        set;
    }
    /// <summary>
    /// 技能框选中
    /// </summary>
    public UEImageBox ImgSkillPos
    {
        get;
        set;
    }

    /// <summary>
    /// 技能名称
    /// </summary>
    public UELabel LblMasterSkillName
    {
        get;
        set;
    }
    /// <summary>
    /// 图标
    /// </summary>
    public UEToggleButton BtnSkill
    {
        get;
        set;
    }
    /// <summary>
    /// 技能配置信息
    /// </summary>
    public MasterSkillConfig MasterSkill
    {
        get;
        set;
    }
    /// <summary>
    /// 当前索引
    /// </summary>
    public int Pos
    {
        get;
        set;
    }
}
#endregion
