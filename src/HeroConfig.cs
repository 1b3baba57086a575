/*
 * Describes one row of the hero table, with its skills, growth strings, relations and images.
 * Skill columns hold bracketed, comma-separated lists. `GetSkillID` and `SkillDic` take their
 * first number, while `ParseHeroConfig` takes the token after the opening bracket and resolves it
 * into `SkillParsed`. The manager calls `ParseHeroConfig` once per row on load. `DialogHeroImage`,
 * `SkillDic` and `SkillAwaken` are computed on first access and cached in private fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonUI.Display;



/// <summary>
/// 武将配置
/// </summary>
public class HeroConfig
{
    /// <summary>
    /// Cache for DialogHeroImage.
    /// </summary>
    private Image diaImg;

    public HeroConfig()
    { }

    /// <summary>
    /// 是否开启觉醒
    /// </summary>
    public int IsAwaken { get; set; }

    /// <summary>
    /// 是否开启觉醒
    /// </summary>
    public Boolean OpenAwaken { get { return IsAwaken == 1; } }

    /// <summary>
    /// 觉醒等级
    /// </summary>
    public int AwakenLv { get; set; }

    /// <summary>
    /// 觉醒技能
    /// </summary>
    public string AwakenSkill { get; set; }

    /// <summary>
    /// 觉醒图标
    /// </summary>
    public string AwakenIcon { get; set; }

    /// <summary>
    /// 觉醒半身图
    /// </summary>
    public string AwakenImg { get; set; }

    /// <summary>
    /// 3D模型编号
    /// </summary>
    public int Awaken3DID { get; set; }

    /// <summary>
    /// 编号
    /// </summary>
    public int ID { get; set; }

    /// <summary>
    /// 名字
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 阵营
    /// </summary>
    public string Country { get; set; }

    /// <summary>
    /// 性别
    /// </summary>
    public string sex { get; set; }

    /// <summary>
    /// 职业分类
    /// </summary>
    public int ProfType { get; set; }

	/// <summary>
	/// 兵种
	/// </summary>
	public string Profession { get; set;}

    /// <summary>
    /// 定位
    /// </summary>
    public int Type { get; set; }

    /// <summary>
    /// 星级
    /// </summary>
    public int Star { get; set; }

    /// <summary>
    /// 品阶
    /// </summary>
    public int QColor { get; set; }

    /// <summary>
    /// 描述
    /// </summary>
    public string Depict { get; set; }

    /// <summary>
    /// 是否开启
    /// </summary>
    public int IsOpen { get; set; }
    //#单将
    /// <summary>
    /// 单将
    /// </summary>
    public int IsSolo { get; set; }
    //#武将属性的
    /// <summary>
    /// 武力
    /// </summary>
    public float Valor { get; set; }
    /// <summary>
    /// 知力
    /// </summary>
    public float Sober { get; set; }
    /// <summary>
    /// 武将单将的被动技能ID
    /// </summary>
    public int SoloSkill { get; set; }
    //#关系数
    /// <summary>
    /// 武将关系表
    /// </summary>
    public string Relationship { get; set; }
    /// <summary>
    /// 武将传记
    /// </summary>
    public string Biography { get; set; }

    /// <summary>
    /// 各星级的成长值
    /// </summary>
    public string Star1 { get; set; }
    public string Star2 { get; set; }
    public string Star3 { get; set; }
    public string Star4 { get; set; }
    public string Star5 { get; set; }
    public string Star6 { get; set; }
    public string Star7 { get; set; }
    public string Star8 { get; set; }
    public string Star9 { get; set; }
    public string Star10 { get; set; }
    public string Star11 { get; set; }
    public string Star12 { get; set; }
    public string Star13 { get; set; }
    public string Star14 { get; set; }
    public string Star15 { get; set; }

    /// <summary>
    /// 单将特性描述
    /// </summary>
    public string SoloDesc { get; set; }

    /// <summary>
    /// 头像图纸
    /// </summary>
    public string icon { get; set; }

    /// <summary>
    /// 武将全身图片
    /// </summary>
    public string img { get; set; }

    public Image DialogHeroImage
    {
        get
        {
            // The image is loaded once and reused; if both loads return null, the next access
            // tries again.
            if (diaImg == null)
            {
                diaImg = LoaderUtils.LoadImage("/icons/hero/dia/", img);
                if (diaImg == null)
                {
					// When the hero's own dialog image cannot be loaded, a fixed default image
					// from the same folder is used instead.
					diaImg = LoaderUtils.LoadImage("/icons/hero/dia/", "caohong");	
                }
            }
            return diaImg;
        }
    }

    /// <summary>
    /// 普攻
    /// </summary>
    public string att_AS { get; set; }

    /// <summary>
    /// 技能1
    /// </summary>
    public string skill1 { get; set; }

    /// <summary>
    /// 技能2
    /// </summary>
    public string skill2 { get; set; }

    /// <summary>
    /// 技能3
    /// </summary>
    public string skill3 { get; set; }
    
    /// <summary>
    /// 技能4
    /// </summary>
	public string skill4 { get; set;}

    //#介绍
    /// <summary>
    /// 趣事介绍
    /// </summary>
    public string Joke { get; set; }
    /// <summary>
    /// 扩展元劫
    /// </summary>
    public string ExdRelation { get; set; }

    /// <summary>
    /// 技能图标顺序
    /// </summary>
    public string SkillOrder { get; set; }

    /// <summary>
    /// Keys 0 to 4 hold the skill IDs of att_AS and skill1..skill4; a missing or unparsable column
    /// gives 0.
    /// </summary>
    private Dictionary<int, int> skillDic;

    /// <summary>
    /// 技能ID字典
    /// </summary>
    public Dictionary<int, int> SkillDic
    {
        get
        {
            // Built once from the current skill strings, so later changes to those properties are
            // not reflected.
            if (skillDic == null)
            {
                skillDic = new Dictionary<int, int>();
                skillDic[0] = GetSkillID(att_AS);
                skillDic[1] = GetSkillID(skill1);
                skillDic[2] = GetSkillID(skill2);
                skillDic[3] = GetSkillID(skill3);
                skillDic[4] = GetSkillID(skill4);
            }
            return skillDic;
        }
    }

    private int skillAwaken = 0;
    public int SkillAwaken 
    {
        get
        {
            // Because 0 means "not computed", a hero with no parsable awaken skill has AwakenSkill
            // reparsed on every access.
            if (skillAwaken <= 0)
                skillAwaken = GetSkillID(AwakenSkill);
            return skillAwaken;
        }
    }

    public int GetSkillID(string skills)
    {
        if (string.IsNullOrEmpty(skills))
            return 0;

        try
        {
            // Example: "[101,2]" loses its brackets to become "101,2", and the first part gives
            // 101. Any non-numeric first part falls into the catch and returns 0.
            return Convert.ToInt32(skills.Replace("[", string.Empty).Replace("]", string.Empty).Split(',')[0]);

        }catch(Exception)
        {
            return 0;
        }
    }

    /// <summary>
    /// 根据主动技能组合技能队列的字符串
    /// </summary>
    /// <param name="activeSkill"></param>
    /// <returns></returns>
    public string getSkillQueue(string activeSkill)
    {
        if (string.IsNullOrEmpty(SkillOrder))
            return string.Empty;

        List<string> activeType = new List<string>(activeSkill.Split(','));

        string queue = string.Empty;
        string[] skills = SkillOrder.Split(',');
        foreach (string skill in skills)
        {
            if (string.IsNullOrEmpty(skill))
                continue;

            // A non-numeric SkillOrder entry is logged and skipped, and the loop continues.
            try
            {
                int peddingId = Convert.ToInt32(skill);
                if (SkillDic.ContainsKey(peddingId))
                {
                    if (SkillDic[peddingId] <= 0)
                        continue;

                    if (!activeType.Contains(SkillDic[peddingId].ToString()))
                        continue;

                    if(queue == string.Empty)
                        queue += SkillDic[peddingId];
                    else
                        queue += "," + SkillDic[peddingId];
                }
            }catch(Exception ex)
            {
                Debuger.LogError(ex);
            }
        }

        return queue;
    }

    /// <summary>
    /// 间隔
    /// </summary>
    public int ActSpace { get; set; }

    /// <summary>
    /// Filled only by ParseHeroConfig; it stays null until that has run on this instance.
    /// </summary>
    public List<SkillConfig> SkillParsed { get; set; }

    public double[] GetGrowValue(int star)
    {
        // star maps 1..15 to Star1..Star15, so any star outside that range throws an index
        // exception.
        string[] gstart = new string[15] {Star1,Star2,Star3,Star4,Star5,Star6,Star7,Star8,Star9,
            Star10,Star11,Star12,Star13,Star14,Star15};

        return StringUtils.ParseNumberArray(gstart[star - 1]);
    }

    /// <summary>
    /// 获取需要灵魂数
    /// </summary>
    /// <returns></returns>
    public int getNeedSoulNum()
    {
        List<StarUpConfig> start = GameConfigManager.Instance.roleConfig.starupConfig;
        int needStart = 0;
        // Uses the StarUp value of the first star-up row for this QColor, so that QColor must have
        // at least one row.
        needStart = GameConfigManager.Instance.heroConfig.QueryStarUpsByQColor(QColor)[0].StarUp;
        return needStart;
    }

    public static void ParseHeroConfig(HeroConfig config)
    {
        try
        {
            // Reset on every call, so parsing twice does not duplicate entries.
            config.SkillParsed = new List<SkillConfig>();
            string[] skill1 = (config.skill1 ?? string.Empty).Split(new char[] { ',', '[', ']' });
            string[] skill2 = (config.skill2 ?? string.Empty).Split(new char[] { ',', '[', ']' });
            string[] skill3 = (config.skill3 ?? string.Empty).Split(new char[] { ',', '[', ']' });
            string[] skill4 = (config.skill4 ?? string.Empty).Split(new char[] { ',', '[', ']' });
            string[] AwakenSkill = (config.AwakenSkill ?? string.Empty).Split(new char[] { ',', '[', ']' });
            // The awaken skill adds a fifth ID when it is bracketed ("[301,1]" splits to "",
            // "301", …) or is a plain non-empty value ("301" is kept whole). A null or empty value
            // keeps the length at 4.
            int length = 4;
            if (AwakenSkill.Length > 1)
                length = 5;
            else
                AwakenSkill = new string[] { config.AwakenSkill };
            if (AwakenSkill.Length == 1 && !string.IsNullOrEmpty(AwakenSkill[0]))
                length = 5;

            string[] skillId;
            if (length == 4)
                skillId = new string[] { SkillToken(skill1), SkillToken(skill2), SkillToken(skill3), SkillToken(skill4) };
            else
                skillId = new string[] { SkillToken(skill1), SkillToken(skill2), SkillToken(skill3), SkillToken(skill4), AwakenSkill.Length > 1 ? AwakenSkill[1] : AwakenSkill[0] };

            for (int i = 0; i < skillId.Length; i++)
            {
                if (string.IsNullOrEmpty(skillId[i]))
                    continue;
                // int.Parse throws on a non-numeric token, and the catch then ends parsing,
                // leaving only the skills added so far.
                SkillConfig skillInfo = GameConfigManager.Instance.skillConfig.GetSkillConfigByID(int.Parse(skillId[i]));
                if (skillInfo != null)
                {
                    config.SkillParsed.Add(skillInfo);
                }
            }
        }
        catch (System.Exception ex)
        {
            Debuger.LogError(ex);
        }
    }

    /// <summary>
    /// Index 1 is used because the leading '[' makes the first part empty; a value without a
    /// bracket or comma gives null and is skipped.
    /// </summary>
    private static string SkillToken(string[] parts)
    {
        return parts.Length > 1 ? parts[1] : null;
    }

    public int HP { get; set; }

    public int Power { get; set; }

    public int Magic { get; set; }

    public int Crit { get; set; }
    
    public int Hp_rec { get; set; }

    public int Armor { get; set; }

    public int Resist { get; set; }

    public int CritRes { get; set; }

    /// <summary>
    /// 总元劫字符串
    /// </summary>
    public string YuanfenAll
    {
        get
        {
            // An ExdRelation that is null or only whitespace is ignored, and Relationship is
            // returned alone.
            if ((this.ExdRelation != null) && (this.ExdRelation.Trim().Length > 0))
            {
                return (this.Relationship + "," + this.ExdRelation);
            }
            return this.Relationship;
        }
    }

    /// <summary>
    /// 元劫扩展后的数组
    /// </summary>
    public string[] ExdRealtionArray
    {
        get
        {
            if ((this.ExdRelation != null) && (this.ExdRelation.Trim().Length > 0))
            {
                // Returns null rather than an empty array when there is no extension.
                return this.ExdRelation.Split(new char[] { ',' });
            }
            return null;
        }
    }

    /// <summary>
    /// 获取进阶等级名
    /// </summary>
    /// <param name="cLevel"></param>
    /// <returns></returns>
    public string GetCLevelName(int cLevel)
    {
        // Returns the RankName of the first row for that CLevel, or an empty string when no row
        // matches.
        string querystring = "SELECT * FROM yuanfen_unlock where CLevel = " + cLevel;
        List<YuanfenUnLock> yflist = StaticDatabase.Instance.queryData<YuanfenUnLock>(querystring);
        if (yflist == null || yflist.Count == 0)
            return string.Empty;
        return yflist[0].RankName;
    }
}
