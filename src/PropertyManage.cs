/*
 * Loads the property_compare rows once into two lookup tables, one keyed by Eng and one by Name,
 * and answers display questions about a property: its label text, whether it is a main type, its
 * sort rank and how to format its number. Instance builds the single PropertyCompareUtil on first
 * access, which runs the query, so later changes to the table are not seen.
 */
using System.Collections.Generic;

public class PropertyCompareConfig
{
    public PropertyCompareConfig() { }

    public int ID { get; set; }
    public string Name { get; set; }
    /// <summary>
    /// A value of 1 makes GetNumIsPer and GetNumIsPerByName show the number as a percentage.
    /// </summary>
    public int IsPer { get; set; }
    public string Eng { get; set; }
    public string ShowTxt { get; set; }
    public int Sort { get; set; }
    public int ShowType { get; set; }

    #region method

    // 查询数据
    public static List<PropertyCompareConfig> QueryConfigs()
    {
        string sql = "SELECT * FROM property_compare";
        return StaticDatabase.Instance.queryData<PropertyCompareConfig>(sql);
    }

    #endregion
}

public class PropertyCompareUtil
{
    public Dictionary<string, PropertyCompareConfig> propertyConfig = new Dictionary<string, PropertyCompareConfig>();
    public Dictionary<string, PropertyCompareConfig> propertyConfigStr = new Dictionary<string, PropertyCompareConfig>();

    private static PropertyCompareUtil test;
    public PropertyCompareUtil()
    {
        List<PropertyCompareConfig> listC = PropertyCompareConfig.QueryConfigs();
        foreach (PropertyCompareConfig p in listC)
        {
            // Dictionary.Add throws on a repeat key, so Eng and Name must each be unique across
            // rows or the constructor fails.
            propertyConfig.Add(p.Eng, p);
            propertyConfigStr.Add(p.Name, p);
        }
    }

    public static PropertyCompareUtil Instance
    {
        get
        {
            if (test == null)
            {
                test = new PropertyCompareUtil();
            }
            return test;
        }
    }

    /// <summary>
    /// Scans the rows by Name and returns the first match's Eng, or null when no row has that Name.
    /// </summary>
    public string GetEng(string proName)
    {
        foreach (PropertyCompareConfig p in propertyConfig.Values)
        {
            if (p.Name.Equals(proName))
            {
                return p.Eng;
            }
        }
        return null;
    }

    public string GetShowTextWithName(string name)
    {
        if (propertyConfigStr.ContainsKey(name))
        {
            return propertyConfigStr[name].ShowTxt;
        }
        return string.Empty;
    }

    public string GetShowText(string engName)
    {
        if (propertyConfig.ContainsKey(engName))
        {
            return propertyConfig[engName].ShowTxt;
        }
        return string.Empty;
    }

    public bool IsMainType(string engName)
    {
        if (propertyConfig.ContainsKey(engName))
        {
            return propertyConfig[engName].ShowType == 1;
        }
        return false;
    }

    /// <summary>
    /// A stored Sort of 0 and an unknown name both give 200; a Sort of 5 gives 5.
    /// </summary>
    public int GetSort(string engName)
    {
        if (propertyConfig.ContainsKey(engName))
        {
            if (propertyConfig[engName].Sort == 0)
                return 200;
            else
                return propertyConfig[engName].Sort;
        }
        return 200;
    }

    /// <summary>
    /// With IsPer 1 the value is divided by 100 and suffixed with %, so 1250 becomes "12.5%";
    /// otherwise, and for unknown names, the plain number text is returned.
    /// </summary>
    public string GetNumIsPer(float value, string engName)
    {
        if (propertyConfig.ContainsKey(engName))
        {
            return (propertyConfig[engName].IsPer == 1) ? (value / 100f) + "%" : value + string.Empty;
        }
        return System.Convert.ToString(value);
    }

    /// <summary>
    /// Same formatting as GetNumIsPer, but the row is found by Name.
    /// </summary>
    public string GetNumIsPerByName(float value, string cnName)
    {
        if (propertyConfigStr.ContainsKey(cnName))
        {
            return (propertyConfigStr[cnName].IsPer == 1) ? (value / 100f) + "%" : value + string.Empty;
        }
        return System.Convert.ToString(value);
    }
}
