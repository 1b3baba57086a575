/*
 * Turns monster table rows into battle unit descriptions. A HeroMonsterConfig row, joined to its
 * HeroMonsterTemplateConfig through Template, is converted by GetUnitDimic. GetUnitDimic calls
 * GetXSangoProp, which reads the lazily built, cached skill table (SkillDataDic) and the
 * ActiveSkill, RebirthTimes and SkillQueue values derived from it. Template must be set before any
 * of these run, since they dereference it. The file also holds a hero position visibility query
 * and a voice line record that picks a random line from newline-separated text.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using CommonAI.Zone;
using XSangoCommon.Plugin;

public class HeroMonsterConfig
{ 
    /// <summary>
    /// Cache filled on the first SkillDataDic read; slots 0 to 4 map to the template's att_AS and
    /// skill1 to skill4 columns.
    /// </summary>
    private Dictionary<int, SkillLevelData> skillDataDic;
    /// <summary>
    /// Null means not yet built; once built, even an empty string is kept, so the join happens only
    /// once.
    /// </summary>
    private string activeSkill;
    private string skillQueue;
    /// <summary>
    /// -1 marks not yet computed; RebirthTimes replaces it with a sum of zero or more.
    /// </summary>
    private int rebirthTimes = -1;
    
    /// <summary>
    /// Both ID lookups go through the shared monster config held by GameConfigManager.
    /// </summary>
    public static HeroMonsterConfig QueryHeroMonsterByID(int id)
    {
        return GameConfigManager.Instance.monsterConfig.QueryHeroMonsterByID(id); 
    }

    public static HeroMonsterConfig QueryHeroMonsterByTempID(int id)
    {
        return GameConfigManager.Instance.monsterConfig.QueryHeroMonsterByTempID(id); 
    }

    /// <summary>
    /// Builds a unit from 28 string fields of one monster row, in column order ID, Class, Name,
    /// Color, QLevel, Star, LV, MTemID, then the stat, buff and skill level columns. Returns null,
    /// with an error log, when no template matches.
    /// </summary>
    public static XSanguoUnitDimic QueryHeroMonsterByBoss(string numStack0, string numStack1, string numStack2, string numStack3, string numStack4, string numStack5, string numStack6, string numStack7, string numStack8, string numStack9, string numStack10, string numStack11, string numStack12, string numStack13, string numStack14, string numStack15, string numStack16, string numStack17, string numStack18, string numStack19, string numStack20, string numStack21, string numStack22, string numStack23, string numStack24, string numStack25, string numStack26, string numStack27)
    {
        HeroMonsterConfig Result = new HeroMonsterConfig();
        Dictionary< int, HeroMonsterTemplateConfig> htemplateListconfig = new Dictionary<int, HeroMonsterTemplateConfig>();
        
        string sql = "select * from HeroMonsterTemplate";
        // Reads the whole HeroMonsterTemplate table on every call and indexes it by Resourc; if
        // two rows share a Resourc, the later row wins.
        var sqlDateList = StaticDatabase.Instance.queryDataEnum<HeroMonsterTemplateConfig>(sql);//查询数据   
        foreach (HeroMonsterTemplateConfig each in sqlDateList)
        {
            htemplateListconfig[each.Resourc] = each;
        }

        // ID, Class, Color, QLevel, Star, LV and MTemID have no empty-string fallback, so these
        // fields must hold numbers or Parse throws.
        Result.ID =int.Parse(numStack0);
        Result.Class =int.Parse( numStack1);
        Result.Name =  numStack2;
        Result.Color =int.Parse(  numStack3);
        Result.QLevel =int.Parse(  numStack4);
        Result.Star = byte.Parse(  numStack5);
        Result.LV=int.Parse(  numStack6);
        Result.MTemID=int.Parse(  numStack7);
        // From here on an empty field becomes 0; any other non-numeric text still throws from
        // int.Parse.
        Result.Enmity= numStack8 == string.Empty ? 0 : int.Parse(numStack8)  ;    
        Result.IsSolo= numStack9 == string.Empty ? 0 : int.Parse(numStack9)  ;    
        Result.Valor=numStack10 == string.Empty ? 0 : int.Parse(numStack10)  ;    
        Result.Sober=numStack11 == string.Empty ? 0 : int.Parse(numStack11)  ;   
        Result.HP= numStack12 == string.Empty ? 0 : int.Parse(numStack12)  ;   
        Result.STR= numStack13 == string.Empty ? 0 : int.Parse(numStack13)  ;  
        Result.INT=numStack14 == string.Empty ? 0 : int.Parse(numStack14)  ;  
        Result.DEF=numStack15 == string.Empty ? 0 : int.Parse(numStack15)  ;  
        Result.RES= numStack16 == string.Empty ? 0 : int.Parse(numStack16)  ; 
        Result.REC= numStack17 == string.Empty ? 0 : int.Parse(numStack17)  ; 
        Result.Crit=numStack18 == string.Empty ? 0 : int.Parse(numStack18)  ; 
        Result.CritRes=numStack19 == string.Empty ? 0 : int.Parse(numStack19)  ; 
        Result.Hit =numStack20 == string.Empty ? 0 : int.Parse(numStack20)  ; 
        Result.EVD= numStack21 == string.Empty ? 0 : int.Parse(numStack21)  ; 
        Result.att_AS=numStack22 == string.Empty ? 0 : int.Parse(numStack22)  ;
        // Buff is kept as raw text, with no parsing.
        Result.Buff= numStack23   ;
        Result.SLv1= numStack24 == string.Empty ? 0 : int.Parse(numStack24)  ;
        Result.SLv2= numStack25 == string.Empty ? 0 : int.Parse(numStack25)  ;
        Result.SLv3= numStack26 == string.Empty ? 0 : int.Parse(numStack26)  ;
        Result.SLv4= numStack27 == string.Empty ? 0 : int.Parse(numStack27)  ;

        HeroMonsterTemplateConfig htemplate;
        // The dictionary key is Resourc, so this match succeeds only when the row's MTemID equals
        // some template's Resourc value.
        if (htemplateListconfig.TryGetValue(Result.MTemID, out htemplate))
        {
            Result.Template = htemplate;
        }
        else
        {

            Debuger.LogError(string.Format("monster template not found ID:{0} MTempID:{1}", Result.ID, Result.MTemID));
            return null;
        }

        // Template is assigned by this point, which GetUnitDimic requires.
        XSanguoUnitDimic temp = Result.GetUnitDimic();


        return temp;
    }
    /// <summary>
    /// 对应monster表
    /// </summary>
    public int ID { get; set; }
    public int Class { get; set; }
    public string Name { get; set; }
    public int Color { get; set; }
    public int QLevel { get; set; }
    public byte Star { get; set; }
    public int LV { get; set; }
    public int MTemID { get; set; }
    public int Enmity { get; set; }
    public int IsSolo { get; set; }
    public int Valor { get; set; }
    public int Sober { get; set; }
    public int HP { get; set; }
    public int STR { get; set; }
    public int INT { get; set; }
    public int DEF { get; set; }
    public int RES { get; set; }
    public int REC { get; set; }
    public int Crit { get; set; }
    public int CritRes { get; set; }
    public int Hit { get; set; }
    public int EVD { get; set; }
    public int att_AS { get; set; }
    public string Buff { get; set; }
    public int SLv1 { get; set; }
    public int SLv2 { get; set; }
    public int SLv3 { get; set; }
    public int SLv4 { get; set; }

    /// <summary>
    /// 对应monstertemplate表
    /// </summary>
    public HeroMonsterTemplateConfig Template { get; set; }//连表
    /// <summary>
    /// Copies identity, level and quality fields into a new unit and fixes force at 1 and break
    /// level at 0. It derives the property block through GetXSangoProp. Template must be non-null
    /// because its Resourc is read directly.
    /// </summary>
    public XSanguoUnitDimic GetUnitDimic()
    {
        XSanguoUnitDimic ret = new XSanguoUnitDimic();
        ret.monsterID = this.ID;
        ret.templateID = this.Template.Resourc;
        ret.level = this.LV;
        ret.force = 1;
        ret.starCount = Star;
        ret.qualityColor = Color;
        ret.qualityPlus = QLevel;
        ret.qualityBreakLevel = 0;
        // Only the value 1 counts as solo; 0, 2 or any other value gives false.
        ret.isSolo = this.IsSolo==1;
        ret.prop = this.GetXSangoProp();
        // MaxHP mirrors the starting HP computed in the property block.
        ret.MaxHP = ret.prop.HP;  
        ret.iconName = this.icon;
        ret.name = this.Name;
        
        return ret;
    }
    /// <summary>
    /// (monsterID,index);(monsterID,index);...
    /// the last entry is the boss
    /// </summary>
    /// <param name="monsterIDs"></param>
    /// <returns></returns>
    public static List<XSanguoUnitDimic> GetUnitDimics(string monsterIDs)
    {
        Debug.Log("the monsterIDs is " + monsterIDs);
        string[] monsterIDArr = monsterIDs.Split(';');
        List<XSanguoUnitDimic> retList = new List<XSanguoUnitDimic>();
        for (int i = 0; i < monsterIDArr.Length; i++)
        {
            string oneComb = monsterIDArr[i];
            // Drops the first and last characters of each entry; an entry shorter than two
            // characters, such as one left by a trailing semicolon, throws here.
            oneComb = oneComb.Substring(1);
            oneComb = oneComb.Substring(0, oneComb.Length - 1);
            string[] arr = oneComb.Split(',');
            // A lookup that yields null is skipped without any log here.
            var monster = QueryHeroMonsterByID(int.Parse(arr[0]));
            if (monster != null)
            {
                var unitDimic = monster.GetUnitDimic();
                unitDimic.index = int.Parse(arr[1]);
                retList.Add(unitDimic);
                // Only the unit from the final entry is marked boss; if that entry's monster ID is
                // not found, no unit in the list is marked.
                if (i == monsterIDArr.Length - 1)
                {
                    unitDimic.isBoss = true;
                }
            }
        }
        return retList;
    }

    /// <summary>
    /// Maps the stat columns one to one onto property names, then adds skill data taken from the
    /// cached skill table.
    /// </summary>
    public XSangoUnitProperties GetXSangoProp()
    {
        XSangoUnitProperties prop = new XSangoUnitProperties();
        // Both current and maximum HP start at the configured HP.
        prop.HPMax = prop.HP=this.HP;
        prop.PhysicsAttack = this.STR;
        prop.MagicAttack = this.INT;
        prop.PhysicsDefense = this.DEF;
        prop.MagicDefence = this.RES;
        prop.HPRecover = this.REC;
        prop.CriticalStrike = this.Crit;
        prop.CriticalStrikeDefense = this.CritRes;
        prop.HitRate = this.Hit;
        prop.DodgeRate = this.EVD;
        prop.AttackSpeedRate = this.att_AS;
        prop.LaunchSkillActive = ActiveSkill;
        prop.rebirthTimes = RebirthTimes;
        // Rebirth time is read from the battle manager's unit properties for this template's
        // Resourc, and only when at least one rebirth is granted.
        if(prop.rebirthTimes>0)
        {
            prop.rebirthTimeMS = Util.BattleMgr.GetUnitProp(Template.Resourc).rebirthTimeMS;
        }
        prop.LaunchSkillQueue = SkillQueue;
        // The template's ActSpace value becomes the skill launch interval.
        prop.LaunchSkillInterval = Template.ActSpace;
        prop.SkillInfo = getSkillInfoList();
        // Runs after every field above is assigned.
        prop.InitUnitPropertiesData();
        return prop;
    }

    /// <summary>
    /// Built once, on the first read. Slot 0 takes the template's att_AS entry at level LV, and
    /// slots 1 to 4 take skill1 to skill4 at SLv1 to SLv4. A slot is then removed when it is empty,
    /// has a level of 0 or below, or is not yet unlocked. For example, with skill2 "[5002,10]",
    /// SLv2 3 and LV 8, slot 2 is removed because 8 is below 10. On an exception the error is
    /// logged, and the partly filled dictionary stays cached.
    /// </summary>
    private Dictionary<int, SkillLevelData> SkillDataDic
    {
        get
        {
            if (skillDataDic == null)
            {
                try
                {
                    skillDataDic = new Dictionary<int, SkillLevelData>();
                    int index = 0;
                    int levelInstance = LV;
                    // GetSkillData may return null; the loop below removes such slots.
                    skillDataDic[index] = Template.GetSkillData(index, levelInstance);
                    levelInstance = SLv1;
                    ++index;
                    skillDataDic[index] = Template.GetSkillData(index, levelInstance);
                    levelInstance = SLv2;
                    ++index;
                    skillDataDic[index] = Template.GetSkillData(index, levelInstance);
                    levelInstance = SLv3;
                    ++index;
                    skillDataDic[index] = Template.GetSkillData(index, levelInstance);
                    levelInstance = SLv4;
                    ++index;
                    skillDataDic[index] = Template.GetSkillData(index, levelInstance);

                    // Keys 0 to 4 match the five lookups above.
                    for(int i = 0; i < 5; ++i)
                    {
                        if(skillDataDic.ContainsKey(i))
                        {
                            SkillLevelData data = skillDataDic[i];
                            if(data == null || data.skillLv <= 0 || LV < data.skillOpenLv)
                            {
                                skillDataDic.Remove(i);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Debuger.LogError(e);
                }
            }
            return skillDataDic;
        }
    }

    /// <summary>
    /// Comma-joined skill IDs of the surviving slots, in dictionary enumeration order; slots
    /// holding 3001 and 5002 give "3001,5002".
    /// </summary>
    private string ActiveSkill
    {
        get
        {
            if (activeSkill == null)
            {
                activeSkill = string.Empty;
                foreach (var data in SkillDataDic.Values)
                {
                    if (data == null)
                    {
                        continue;
                    }
                    if (!string.IsNullOrEmpty(activeSkill))
                    {
                        activeSkill += ",";
                    }
                    activeSkill += data.skillID;
                }
            }
            return activeSkill;
        }
    }

    /// <summary>
    /// Sums SkillEffectValue1 over active skills whose ability is UnitRebirth; two such skills with
    /// values 1 and 2 give 3. With no active skills the total settles at 0.
    /// </summary>
    private int RebirthTimes
    {
        get
        {
            if(rebirthTimes < 0)
            {
                rebirthTimes = 0;
                if(string.IsNullOrEmpty(ActiveSkill))
                {
                    return rebirthTimes;
                }
                string[] ids = ActiveSkill.Split(',');
                foreach(var id in ids)
                {
                    if(string.IsNullOrEmpty(id))
                    {
                        continue;
                    }
                    // Convert.ToInt32 throws on non-numeric text, and this getter has no catch.
                    int skillId = Convert.ToInt32(id);
                    SkillTemplate skillTemplate = Util.BattleMgr.TemplatesMgr.getSkill(skillId);
                    if(skillTemplate != null)
                    {
                        XSangoSkillProperties skillPro = skillTemplate.Properties as XSangoSkillProperties;
                        if(skillPro.SkillAbility == XSangoSkillAbility.UnitRebirth)
                        {
                            rebirthTimes += skillPro.SkillEffectValue1;
                        }
                    }
                }
            }
            return rebirthTimes;
        }
    }

    /// <summary>
    /// SkillOrder lists slot numbers, not skill IDs, and each one is mapped through SkillDataDic to
    /// its skill ID. With SkillOrder "2,1", slot 1 = 3001 and slot 2 = 5002, the result is
    /// "5002,3001". Slots missing from the table are skipped, and unparsable entries are logged and
    /// skipped.
    /// </summary>
    private string SkillQueue
    {
        get
        {
            if (string.IsNullOrEmpty(skillQueue))
            {
                if (string.IsNullOrEmpty(ActiveSkill) || string.IsNullOrEmpty(Template.SkillOrder))
                {
                    return string.Empty;
                }
                List<string> actSkillIdList = new List<string>(ActiveSkill.Split(','));
                string idStr = string.Empty;
                string[] idStrArr = Template.SkillOrder.Split(',');
                
                foreach (string strId in idStrArr)
                {
                    if(string.IsNullOrEmpty(strId))
                    {
                        continue;
                    }
                    try
                    {
                        int id = Convert.ToInt32(strId);
                        if (SkillDataDic.ContainsKey(id))
                        {
                            SkillLevelData data = SkillDataDic[id];

                            if (!string.IsNullOrEmpty(idStr))
                            {
                                idStr += ",";
                            }

                            idStr += data.skillID;
                        }
                    }
                    catch (Exception e)
                    {
                        Debuger.LogError(e);
                    }
                }

                return idStr;
            }
            return skillQueue;
        }
    }

    public string GetQualitySpriteName()
    {
        return GameConfigManager.Instance.qualityMapConfig.GetQualityColorName(this.Color);
    }

    /// <summary>
    /// 进阶图片
    /// </summary>
    /// <returns></returns>
    public string GetQualityAdvanceSpriteName()
    {
        return GameConfigManager.Instance.qualityMapConfig.GetQualityPlusName(this.Color, this.QLevel, 0 );
    }

    /// <summary>
    /// Copies each surviving slot into a new SkillLevelData keyed by skillID. Two slots that share
    /// a skill ID collapse into one entry, and the slot enumerated later wins.
    /// </summary>
    private List<SkillLevelData> getSkillInfoList()
    {
        Dictionary<int, SkillLevelData> dictionary = new Dictionary<int, SkillLevelData>();
        foreach(var skillLevelData in SkillDataDic.Values)
        {
            SkillLevelData tempData = new SkillLevelData();
            tempData.skillID = skillLevelData.skillID;
            tempData.skillLv = skillLevelData.skillLv;
            tempData.skillOpenLv = skillLevelData.skillOpenLv;

            dictionary[tempData.skillID] = tempData;
        }


        return new List<SkillLevelData>(dictionary.Values);
    }

    public string Depict
    {
        get
        {
            if (Template != null)
            {
                // Concatenating an empty string turns a null Depict into an empty string.
                return Template.Depict + "";
            }
            return string.Empty;
        }
    }

    public string icon
    {
        get
        {
            return Template != null ? Template.icon : string.Empty;
        }
    }
}

/// <summary>
/// Template row whose skill columns hold text such as "[3001,5]", read by GetSkillData.
/// </summary>
public class HeroMonsterTemplateConfig
{
    public int MTemID { get; set; }
        public string Name{ get; set; }

        public string  Nick { get; set; }//英文缩写
        public int Type{ get; set; }//职业
        public string  icon{ get; set; }
        public int Resourc { get; set; }
        public string Depict { get; set;
        }
        public int IsSolo{ get; set; }//是否为独立英雄
        public string att_AS{ get; set; }
        public string skill1 { get; set; }
        public string skill2 { get; set; }
        public string skill3 { get; set; }
        public string skill4 { get; set; }
        public string SkillOrder { get; set; }
        /// <summary>
        /// Picks the column for a slot index: 0 is att_AS, 1 to 4 are skill1 to skill4, and any
        /// other index gives null. It strips square brackets and splits on commas, so "[3001,5]"
        /// gives skillID 3001 and skillOpenLv 5, with skillLv set to the lv argument. An empty
        /// column gives null; a parse error is logged and also gives null.
        /// </summary>
        public SkillLevelData GetSkillData(int index, int lv)
        {
            try
            {
                string itemValue = null;
                if (index == 0)
                {
                    itemValue = att_AS;
                }
                else if (index == 1)
                {
                    itemValue = skill1;
                }
                else if (index == 2)
                {
                    itemValue = skill2;
                }
                else if (index == 3)
                {
                    itemValue = skill3;
                }
                else if (index == 4)
                {
                    itemValue = skill4;
                }
                if (string.IsNullOrEmpty(itemValue))
                {
                    return null;
                }
                SkillLevelData skillLevelData = new SkillLevelData();
                string[] arr = itemValue.Replace("[", string.Empty).Replace("]", string.Empty).Split(',');
                skillLevelData.skillID = Convert.ToInt32(arr[0]);
                skillLevelData.skillOpenLv = Convert.ToInt32(arr[1]);
                skillLevelData.skillLv = lv;
                return skillLevelData;
            }
            catch (Exception e)
            {
                Debuger.LogError(e);
                return null;
            }
        }
        public int ActSpace { get; set; }//技能释放间隔
        public int SoloSkill { get; set; }//是否拥有个人技
        public int SoloPasSkill { get; set; }// 是否拥有个人被动技
        public int Relationship { get; set; } //命运书目
        public string img { get; set; }  //  新手引导 人物图片
        public CommonUI.Display.Image DialogHeroImage { get; set; } //立绘
    public string Sex { get; set; } //性别
}
/// <summary>
/// 魂师位置解锁
/// </summary>
public class HeroPosConfig
{
    /// <summary>
    /// 魂师位置
    /// </summary>
    public int pos
    {
        get;
        set;
    }
    /// <summary>
    /// 是否显示，0-不显示，1-显示
    /// </summary>
    public int IsShow
    {
        get;
        set;
    }

    /// <summary>
    /// 查询
    /// </summary>
    public static Dictionary<Constants.HeroPositionType, bool> Query()
    {
        string sql = "select * from HeroPosConfig";
        List<HeroPosConfig> list = StaticDatabase.Instance.queryData<HeroPosConfig>(sql);

        Dictionary<Constants.HeroPositionType, bool> dic = new Dictionary<Constants.HeroPositionType, bool>();

        foreach(var c in list)
        {
            Constants.HeroPositionType key = (Constants.HeroPositionType)c.pos;
            dic[key] = c.IsShow == 1;
        }

        return dic;
    }

}

/// <summary>
/// 魂师语音数据
/// </summary>
public class HeroVoiceLinesConfig
{
    public int ID
    {
        get;
        set;
    }
    public string Profession//职业（与HeroConfig表对应） 
    {
        get;
        set;
    }
    public string Name //名称（与HeroConfig表对应）
    {
        get;
        set;
    }
    public string words1 //大招
    {
        get;
        set;
    }
    public string words2    //获救
    {
        get;
        set;
    }
    public string words3//死亡
    {
        get;
        set;
    }
    public string words4//击杀
    {
        get;
        set;
    }
    public string words5//1v1文字图片对话（动作方）
    {
        get;
        set;
    }
    public string words6 //1v1文字图片对话（被动方）
    {
        get;
        set;
    }
    public string words7//1v1直接开大
    {
        get;
        set;
    }
    public string words8   //PK胜利
    {
        get;
        set;
    }
    public string words9    //pk 失败
    {
        get;
        set;
    }
    public string words10//开局
    {
        get;
        set;
    }
    public string words11//大局胜利的时候,和teamPK胜利时玩家血最多的魂师
    {
        get;
        set;
    }
    public string words12//大局失败的时候,和teamPK失败时玩家血最多的魂师
    {
        get;
        set;
    }
    public string words13//staRAM战胜利发言
    {
        get;
        set;
    }
    public string words14//staRAM战失败发言
    {
        get;
        set;
    }
    public string words15//指引
    {
        get;
        set;
    }
    public string words16//3种主角巡游相关发言
    {
        get;
        set;
    }
    public string words17//3种主角巡游相关发言
    {
        get;
        set;
    }
    public string words18//主角巡游
    {
        get;
        set;
    }
    public string words19//主角1v1战cogcount
    {
        get;
        set;
    }
    public string words20//主角1v1战cogcount
    {
        get;
        set;
    }
    public string words21//主角1v1战cogcount
    {
        get;
        set;
    }
    public string voice1
    {
        get;
        set;
    }
    /// <summary>
    /// Splits on newlines and picks one piece uniformly, since Random.Range with int arguments
    /// excludes the upper bound; "a\nb\nc" yields index 0, 1 or 2. Null or empty input is returned
    /// as is.
    /// </summary>
    public string getRandomLine(string lines)
    {
        if(string.IsNullOrEmpty(lines))
        {
            return lines;
        }
        string[] lineArr = lines.Split('\n');
        int index = UnityEngine.Random.Range(0, lineArr.Length);
        return lineArr[index];
    }

    public string getBigSkillLine()
    {
        return getRandomLine(words1);
    }
    public string getRescueLine()
    {
        return getRandomLine(words2);
    }
    public string getHeroDeadLine()
    {
        return getRandomLine(words3);
    }
    public string getMonsterDeadLine()
    {
        return getRandomLine(words4);
    }
    /// <summary>
    /// The launcher side reads words5 and the other side reads words6.
    /// </summary>
    public string getOneVsOneTalk(bool isLauncher)
    {
        if(isLauncher)
        {
            return getRandomLine(words5);
        }
        return getRandomLine(words6);
    }
    public string getBeSneakedTalk()
    {
        return getRandomLine(words10);
    }
    public string getWinTalk()
    {
        return getRandomLine(words8);
    }
    public string getLoseTalk()
    {
        return getRandomLine(words9);
    }
    public string getOneVsOneBigSkillTalk()
    {
        return getRandomLine(words7);
    }
    public string getEscapeTalk()
    {
        return getRandomLine(words11);
    }
    public string getShotEscapeTalk()
    {
        return getRandomLine(words12);
    }
}
