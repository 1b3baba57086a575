/*
 * Row type for the skill table, plus the placeholder tags that SkillConfigManager.ParseSkillEffect
 * replaces in DescEffect. UpTxtParsed turns Uptxt into display lines, substituting per-level
 * growth values for its own placeholders.
 */
using com.GardeVan.Protocol;
using System.Collections.Generic;
using System;
public class SkillConfig
{
    public SkillConfig()
    {
    }
    public const string TAG_X = "<x>";

    public const string TAG_Y = "<y>";

    public const string TAG_Z = "<z>";

    public const string TAG_AP = "<AP>";

    public const string TAG_AM = "<AM>";
	
	public const string TAG_LVL = "$slv";
	
	public const string TAG_HEROLVL = "$sll";

    /// <summary>
    /// Damage type codes: TYPE_VAL shows a number as it is, and TYPE_PERCENT divides it by 100 and
    /// appends %.
    /// </summary>
    public const int TYPE_VAL = 0;

    public const int TYPE_PERCENT = 1;

    public int ID { get; set; }

    public string Icon { get; set; }

    public string Name { get; set; }

    public int InitLvl { get; set; }

    public string Desc { get; set; }

    public string DescEffect { get; set; }


    public int Lvl { get; set; }

    public int DamageTypeX { get; set; }

    public int Damage_x { get; set; }

    public float Damage_xup { get; set; }

    public int DamageTypeY { get; set; }

    public int Damage_y { get; set; }

    public float Damage_yup { get; set; }

    public int DamageTypeZ { get; set; }

    public int Damage_z { get; set; }

    public float Damage_zup { get; set; }

    public float Damage_wup { get; set; }

    public string Uptxt { get; set; }

    /// <summary>
    /// Built fresh on each read. The first entry is always a localized heading, followed by one
    /// entry per line of Uptxt after substitution; an empty Uptxt yields only the heading.
    /// </summary>
    public List<string> UpTxtParsed
    {
        get
        {
            List<string> result = new List<string>();
            result.Add(LangManager.GetMsg(LangMsgType.archietecture, "hero_skill_12"));

            if (string.IsNullOrEmpty(this.Uptxt))
            {
                return result;
            }

            string replaceStrX = string.Empty;
            // Any type other than TYPE_VAL is shown as a percentage: a Damage_xup of 150 becomes
            // FormatDoubleDisplay(1.5) followed by %.
            if (this.DamageTypeX == SkillConfig.TYPE_VAL)
            {
                replaceStrX = Damage_xup + string.Empty;
            }
            else
            {
                replaceStrX = StringUtils.FormatDoubleDisplay(this.Damage_xup / 100f) + "%";
            }

            string replaceStrY = string.Empty;
            if (this.DamageTypeY == SkillConfig.TYPE_VAL)
            {
                replaceStrY = Damage_yup + string.Empty;
            }
            else
            {
                replaceStrY = StringUtils.FormatDoubleDisplay(this.Damage_yup / 100f) + "%";
            }

            string replaceStrZ = string.Empty;
            if (this.DamageTypeZ == SkillConfig.TYPE_VAL)
            {
                replaceStrZ = Damage_zup + string.Empty;
            }
            else
            {
                replaceStrZ = StringUtils.FormatDoubleDisplay(this.Damage_zup / 100f) + "%";
            }

            // Uptxt uses the <a> to <d> placeholders, not the <x>, <y> and <z> tags. <d> always
            // shows Damage_wup raw, with no type check.
            string tmpStr = this.Uptxt.Replace("<a>", replaceStrX + string.Empty);
            tmpStr = tmpStr.Replace("<b>", replaceStrY + string.Empty);
            tmpStr = tmpStr.Replace("<c>", replaceStrZ + string.Empty);
            tmpStr = tmpStr.Replace("<d>", this.Damage_wup + string.Empty);

            // Splitting on newline gives one list entry per line of text.
            string[] ary = tmpStr.Split('\n');
            foreach (string item in ary)
            {
                result.Add(item);
            }
            return result;
        }
    }

    public int AP { get; set; }

    public int AM { get; set; }

    public int Gold { get; set; }
}
