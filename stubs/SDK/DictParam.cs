// Stand-in for the platform SDK's key/value parameter object (DictParam), which the SDK takes for
// sharing and the game's AppConfig builds on. Values are kept as the objects they were given:
// strings from the settings file, numbers and booleans from JSON text or a Lua table; the typed
// getters convert them and answer the caller's default when a key is missing or does not convert.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using SLua;

public class DictParam
{
    public Dictionary<string, object> data = new Dictionary<string, object>();

    public DictParam()
    {
    }

    public DictParam(LuaTable t)
    {
        foreach (LuaTable.TablePair pair in t)
        {
            if (pair.key != null)
                data[pair.key.ToString()] = pair.value;
        }
    }

    public DictParam(string kv_str)
    {
        Parse(kv_str);
    }

    /// <summary>
    /// Adds the keys of a JSON object text ({"key": value, ...}); false when the text is not one.
    /// </summary>
    public bool Parse(string kv_str)
    {
        if (string.IsNullOrEmpty(kv_str))
            return false;
        Dictionary<string, object> dict;
        try
        {
            dict = MiniJSON.Json.Deserialize(kv_str) as Dictionary<string, object>;
        }
        catch (Exception)
        {
            return false;
        }
        if (dict == null)
            return false;
        foreach (var kv in dict)
            data[kv.Key] = kv.Value;
        return true;
    }

    /// <summary>
    /// Adds the keys of a settings XML text: each element under the root is a key, its text the
    /// value (&lt;AppConfig&gt;&lt;LoginUrl&gt;http://127.0.0.1:8080/&lt;/LoginUrl&gt;&lt;/AppConfig&gt;).
    /// </summary>
    public bool ParseXml(string xml)
    {
        if (string.IsNullOrEmpty(xml))
            return false;
        XmlDocument doc = new XmlDocument();
        try
        {
            doc.LoadXml(xml);
        }
        catch (XmlException)
        {
            return false;
        }
        foreach (XmlNode node in doc.DocumentElement.ChildNodes)
        {
            if (node.NodeType == XmlNodeType.Element)
                data[node.Name] = node.InnerText.Trim();
        }
        return true;
    }

    public bool HasKey(string key)
    {
        return key != null && data.ContainsKey(key);
    }

    public string GetString(string key, string defaultValue = null)
    {
        object v;
        if (key == null || !data.TryGetValue(key, out v) || v == null)
            return defaultValue;
        return Convert.ToString(v, CultureInfo.InvariantCulture);
    }

    public int GetInt(string key, int defaultValue = 0)
    {
        double d;
        if (!TryGetNumber(key, out d) || d < int.MinValue || d > int.MaxValue)
            return defaultValue;
        return (int)d;
    }

    public long GetInt64(string key, long defaultValue = 0)
    {
        object v;
        long l;
        if (key == null || !data.TryGetValue(key, out v) || v == null)
            return defaultValue;
        if (v is long || v is int)
            return Convert.ToInt64(v);
        if (long.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out l))
            return l;
        double d;
        if (TryGetNumber(key, out d) && d >= long.MinValue && d <= long.MaxValue)
            return (long)d;
        return defaultValue;
    }

    /// <summary>
    /// true/false in any case, or a number (non-zero is true).
    /// </summary>
    public bool GetBool(string key, bool defaultValue = false)
    {
        object v;
        if (key == null || !data.TryGetValue(key, out v) || v == null)
            return defaultValue;
        if (v is bool)
            return (bool)v;
        string s = Convert.ToString(v, CultureInfo.InvariantCulture).Trim();
        bool b;
        if (bool.TryParse(s, out b))
            return b;
        double d;
        if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            return d != 0;
        return defaultValue;
    }

    public float GetFloat(string key, float defaultValue = 0)
    {
        double d;
        return TryGetNumber(key, out d) ? (float)d : defaultValue;
    }

    public double GetDouble(string key, double defaultValue = 0)
    {
        double d;
        return TryGetNumber(key, out d) ? d : defaultValue;
    }

    bool TryGetNumber(string key, out double d)
    {
        d = 0;
        object v;
        if (key == null || !data.TryGetValue(key, out v) || v == null || v is bool)
            return false;
        if (v is IConvertible && !(v is string))
            d = Convert.ToDouble(v, CultureInfo.InvariantCulture);
        else if (!double.TryParse(v.ToString().Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            return false;
        return !double.IsNaN(d);
    }
}
