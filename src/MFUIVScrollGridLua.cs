/*
 * Lets Lua drive a vertical scroll grid of untyped items. Each entry point converts C# or Lua data
 * through GridLuaHelper and wraps the Lua table in an adapter before calling the base Init or
 * ResetData.
 */
using System;
using com.GardeVan.Protocol;
using CommonUI.Node;
using CommonUI.Editor.UI;
using SLua;
public class MFUIVScrollGridLua:MFUIVCoolScrollGrid<object>
{
    public MFUIVScrollGridLua()
    {}

    public void InitGrid(LuaTable lua, System.Object data, CommonUI.Node.DisplayNode container)
    {
        Init(GridLuaHelper.ParseDataFromCSharp(data), new MFUICollectionAdapterLua(lua), container);
    }

    public void InitGridLua(LuaTable lua, LuaTable data, CommonUI.Node.DisplayNode container)
    {
        Init(GridLuaHelper.ParseDataFromLua(data), new MFUICollectionAdapterLua(lua), container);
    }

    public void ResetDataLua(LuaTable data)
    {
        ResetData(GridLuaHelper.ParseDataFromLua(data));
    }
}
