/*
 * Copies the items of a C# enumerable or a Lua table into a new List of objects, so grid code can
 * use either kind of source the same way.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using LuaInterface;
using CommonUI.UI;
using CommonLang;
using UnityEngine;
using SLua;
/// <summary>
/// 我们无法直接访问到LuaTable中的数据
/// 因此要先把他转化成List或者Hashtable才能访问
/// 为了避免LuaTable转成List或者Hashtable导致的多余操作
/// 现将所有的List的API加到这个Helper中
/// 这个Helper中，所有带有List关键词的API都能传递LuaTable这种类型
/// 避免了多余的转换操作
/// </summary>
public class GridLuaHelper
{
    public GridLuaHelper()
    {

    }
    /// <summary>
    /// 把数据从C#转化成Lua
    /// </summary>
    public static List<System.Object> ParseDataFromCSharp(System.Object data)
    {
        // A null or non-enumerable argument gives an empty list instead of an error; a string,
        // being enumerable, yields its characters.
        List<System.Object> dataList = new List<System.Object>();
        IEnumerable enumerable = data as IEnumerable;
        if (enumerable != null)
        {
            foreach (object obj in enumerable)
            {
                dataList.Add(obj);
            }
        }
        return dataList;
    }
    /// <summary>
    /// 从Lua的Table中转化成List中
    /// 由于Lua中要返回List给Lua
    /// 因此不得不做这样的转化
    /// 但是因此却可以大大减少C#这边的工作量
    /// </summary>
    public static List<System.Object> ParseDataFromLua(LuaTable data)
    {
       
        List<System.Object> dataList = new List<System.Object>();
        // Where enumeration yields key/value pairs, only the value is kept and the key is dropped.
        foreach(System.Object obj in data)
        {
          System.Object temp = obj;
          if (temp is LuaTable.TablePair)
          {
              temp = ((LuaTable.TablePair)temp).value;
          }
          dataList.Add(temp);
        }
        return dataList;
    }
}
