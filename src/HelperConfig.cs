/*
 * Looks up help text rows in the HelpDesc table of the static database by ID. Both the plain and
 * the formatted lookup go through `GetHelperConfig`, which queries the database again on every
 * call without caching.
 */
using System.Collections.Generic;
using System.Linq;

using CommonUI.Display.Text;


using CommonUI.Display;

/// <summary>
/// Helper配置
/// </summary>
public class HelperConfig
{
	public const int ID_PVP_OVO = 1;		//跨服竞技场一对一模式
	public const int ID_PVP_MVM = 2;		//跨服竞技场群对群模式
	public const int ID_MASTER_SKILL = 3;	//主将技能
    public const int ID_PVP_SNEER = 4;     //冷嘲规则

    public int ID { get; set; }

    public string Content { get; set; }

    public int IsEffect{get;set;}

    /// <summary>
    /// 根据指定的Id查询Helper并返回其值
    /// </summary>
    /// <param name="ID"></param>
	/// <returns></returns>
	public static string GetHelperContent(int ID)
    {
        HelperConfig config = GetHelperConfig(ID);
        // A missing row gives an empty string instead of null.
        return config == null ? string.Empty : config.Content;
    }
	
	/// <summary>
	/// 获取格式化的BBCodeString，有默认格式，适用于弹出框等
	/// </summary>
	/// <param name="ID"></param>
	public static AttributedString GetHelperAttributedString(int ID)
    {
        string content = GetHelperContent(ID);
        // Empty content skips formatting and returns an empty AttributedString.
        if (!string.IsNullOrEmpty(content))
        {
			return UIUtils.FormatHtmlText (content);
        }
        return new AttributedString();
    }

    /// <summary>
    /// 根据指定的Id查询Helper并返回其对应的实体类型对象
    /// </summary>
    /// <param name="ID"></param>
    /// <returns></returns>
    public static HelperConfig GetHelperConfig(int ID)
    {
        string queryString = "select * from HelpDesc where ID = " + ID;
        List<HelperConfig> roleConfigList = StaticDatabase.Instance.queryData<HelperConfig>(queryString);
        if (roleConfigList != null && roleConfigList.Count > 0)
        {
            // If several rows share the ID, only the first is used.
            return roleConfigList.First();
        }
        return null;
    }
}
