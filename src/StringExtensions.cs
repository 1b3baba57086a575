/*
 * Provides general extension helpers. They cover null and empty checks for objects, strings,
 * arrays, lists and dictionaries, and type and caller names via reflection. They also parse ints,
 * trailing numbers and separated int lists, format byte counts as KB/MB, give min/max, and read an
 * enum's Description attribute. Parsing failures are logged or turned into fallback values rather
 * than thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.ComponentModel;

public static class StringExtensions
{
    /// <summary>
    /// Object here is System.Object, so == is a plain reference check; destroyed Unity objects are
    /// not reported as null.
    /// </summary>
    public static bool IsNull(this Object obj)
    {
        return obj == null;
    }

    public static bool IsNotNull(this object obj)
    {
        return !IsNull(obj);
    }

    /// <summary>
    /// 获取类名字
    /// </summary>
    public static string GetClassName<T>(this T obj)
    {
        // A null obj throws from GetType.
        return obj.GetType().Name;
    }

    /// <summary>
    /// Fulls the name of the class.
    /// </summary>
    public static string GetFullClassName<T>(this T obj)
    {
        return obj.GetType().FullName;
    }

    /// <summary>
    /// 获取方法名称
    /// </summary>
    public static string GetFuncName<T>(this T obj)
    {
        // Frame 0 is this method, so frame 1 names the method that called GetFuncName; obj itself
        // is not used.
        StackTrace st = new StackTrace();
        StackFrame sf = st.GetFrame(1);
        return sf.GetMethod().Name;
    }

    /// <summary>
    /// 字符处理
    /// </summary>
    public static bool IsNullOrEmpty(this string resName)
    {
        // Whitespace-only strings count as not empty.
        return IsNull(resName) || resName == string.Empty;
    }

    public static bool IsNullOrEmpty<T>(this T[] array)
    {
        return IsNull(array) || !(array.Length > 0);
    }

    public static bool IsNotEmpty<T>(this T[] array)
    {
        return !IsNullOrEmpty(array);
    }

    public static bool IsNullOrEmpty<T>(this List<T> array)
    {
        return IsNull(array) || !(array.Count > 0);
    }

    public static bool IsNotEmpty<T>(this List<T> list)
    {
        return !IsNullOrEmpty(list);
    }

    public static bool IsNullOrEmpty<T1, T2>(this Dictionary<T1, T2> dic)
    {
        return IsNull(dic) || !(dic.Count > 0);
    }

    public static bool IsNotEmpty<T1, T2>(this Dictionary<T1, T2> dic)
    {
        return !IsNullOrEmpty(dic);
    }

    public static bool IsNullOrEmpty<T1, T2>(this SortedDictionary<T1, T2> dic)
    {
        return IsNull(dic) || !(dic.Count > 0);
    }

    public static bool IsNotEmpty<T1, T2>(this SortedDictionary<T1, T2> dic)
    {
        return !IsNullOrEmpty(dic);
    }

    /// <summary>
    /// Parses to int.
    /// </summary>
    public static int ParseToInt(this string resName)
    {
        // int.TryParse sets num to 0 on failure, so bad input logs an error and returns 0, not
        // int.MinValue.
        int num = int.MinValue;
        if (!int.TryParse(resName, out num))
        {
            Debuger.LogError("转换数据格式错误 value=" + resName);
        }
        return num;
    }

    public static bool IsNotEmpty(this string resName)
    {
        return !IsNullOrEmpty(resName);
    }

    /// <summary>
    /// Tries the get surfix number.
    /// </summary>
    public static bool TryGetSurfixNum(this string resName, out int num)
    {
        //解析"ObjectPool(Clone).EnemyList.1"类似这种格式的数据
        num = 0;
        // Grows a suffix one character at a time while it still parses and keeps the last value.
        // For "EnemyList.12": "2" gives 2, "12" gives 12, and ".12" fails after the first step, so
        // the result is true with 12. "abc" fails on its first character and returns false with 0.
        // A fully numeric string ends the loop with true.
        int tempNum = 0;
        bool isSuccess = false;
        if (IsNotEmpty(resName))
        {
            resName = resName.Trim();
           
            if (IsNotEmpty(resName))
            {
                isSuccess = true;
                for (int i = 1; isSuccess && i <= resName.Length; ++i)
                {
                    isSuccess = int.TryParse(resName.Substring(resName.Length - i, i), out tempNum);
                    if (!isSuccess)
                    {
                        if (i > 1)
                        {
                            isSuccess = true;
                        }
                        break;
                    }
                    num = tempNum;
                }
            }
        }
        return isSuccess;
    }

    /// <summary>
    /// Froms the file stream.
    /// </summary>
    public static byte[] ToArray(this FileStream fileStream)
    {
        if (IsNull(fileStream)) return null;
        // The reader is not disposed, so fileStream stays open. The whole file is read from its
        // start.
        BinaryReader br = new BinaryReader(fileStream);
        br.BaseStream.Seek(0, SeekOrigin.Begin);
        byte[] datas = br.ReadBytes((int)br.BaseStream.Length);
        return datas;
    }

    /// <summary>
    /// 是否包含
    /// </summary>
    public static bool Contain(this string self, string target)
    {
        // True when either string contains the other, so "Enemy" and "EnemyList" match in both
        // orders. A null on either side throws.
        return self.Contains(target) || target.Contains(self);
    }
    #region 数据大小转化
    /// <summary>
    /// Negative input gives an empty string. isBit divides by 8 first. The division truncates, so
    /// 3,000,000 gives "2MB".
    /// </summary>
    public static string ToMB(this int num, bool isBit = false)
    {
        if (num < 0)
        {
            return string.Empty;
        }
        if (isBit)
        {
            //B
            num /= 8;
        }

        return string.Format("{0}MB", num / 1024 / 1024);
    }

    public static string ToKB(this int num, bool isBit = false)
    {
        if (num < 0)
        {
            return string.Empty;
        }
        if (isBit)
        {
            //B
            num /= 8;
        }
        return string.Format("{0}KB", num / 1024);
    }

    public static string ToMB(this long num, bool isBit = false)
    {
        if (num < 0)
        {
            return string.Empty;
        }
        if (isBit)
        {
            //B
            num /= 8;
        }
        return string.Format("{0}MB", num / 1024 / 1024);
    }

    public static string ToKB(this long num, bool isBit = false)
    {
        if (num < 0)
        {
            return string.Empty;
        }
        if (isBit)
        {
            //B
            num /= 8;
        }
        // Unlike the other size helpers, this keeps five decimals: 1536 gives "1.50000KB".
        return string.Format("{0:F5}KB", (float)num / 1024f);
    }

    public static int Min(this int num, int other)
    {
        if(other < num)
        {
            num = other;
        }
        return num;
    }
	
	/// <summary>
	/// If other is NaN the comparison is false and num is returned unchanged.
	/// </summary>
	public static float Min(this float num, float other)
    {
        if(other < num)
        {
            num = other;
        }
        return num;
    }
	
	public static int Max(this int num , int other)
    {
        if(other > num)
        {
            num = other;
        }
        return num;
    }
	public static float Max(this float num , float other)
    {
        if(other > num)
        {
            num = other;
        }
        return num;
    }
    #endregion

    /// <summary>
    /// Null or empty data returns null, and no separators means a comma. Empty pieces are dropped,
    /// so "1,,2" gives [1,2]. Any piece that fails int.Parse, as in "3,5,x", makes the result an
    /// empty array.
    /// </summary>
    public static int[] SplitToIntArray(this string data, params char[] separator)
    {
        try
        {
            if (string.IsNullOrEmpty(data)) return null;
            if (separator.IsNullOrEmpty())
            {
                separator = new char[] { ',' };
            }
            string[] shellIDs = data.Split(separator, StringSplitOptions.RemoveEmptyEntries);
            int[] IDs = new int[shellIDs.Length];
            for (int i = 0; i < shellIDs.Length; ++i)
            {
                IDs[i] = int.Parse(shellIDs[i]);
            }
            return IDs;
        }
        catch (Exception)
        {
            return new int[0];
        }
    }

    #region 枚举的Description个性化输出
    /// <summary>  
    /// 获取枚举Description个性化输出  
    /// </summary>  
    /// <returns>如果没有定义或者为空，返回类型的名称</returns>  
    public static string GetDescription<T>(this T data) where T : struct
    {
        // Looks up the enum field whose name matches the value's ToString. It returns the text of
        // the first Description attribute, or that name when none exists.
        FieldInfo fi = data.GetType().GetField(data.ToString());
        DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
        return attributes.Length > 0 ? attributes[0].Description : data.ToString();
    }
    #endregion
}
