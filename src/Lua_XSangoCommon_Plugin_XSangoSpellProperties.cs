/*
 * Binds XSangoSpellProperties into Lua with SLua. reg builds the type table with the two stream
 * methods and the float properties HeightOffset and WidthOffset, then creates the metatable with
 * constructor as the factory. Each callback takes the instance from stack slot 1 and any argument
 * from slot 2, and returns the count of values it pushed: 1 for the getters and constructor, 0
 * otherwise. An exception becomes a Lua error carrying the exception text.
 */
using System;
using SLua;
using LuaInterface;
/// <summary>
/// All callbacks are static; the empty instance constructor gives the class no state.
/// </summary>
public class Lua_XSangoCommon_Plugin_XSangoSpellProperties : SLua.LuaObject
{
    public Lua_XSangoCommon_Plugin_XSangoSpellProperties() { }

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int constructor(System.IntPtr l)
    {
        try
        {
        XSangoCommon.Plugin.XSangoSpellProperties o = new XSangoCommon.Plugin.XSangoSpellProperties();
        SLua.LuaObject.pushValue(l, o);
        return 1;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    /// <summary>
    /// Called as obj:WriteExternal(stream); the output stream in slot 2 is passed to the object's
    /// own WriteExternal, and Lua receives nothing back.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int WriteExternal(System.IntPtr l)
    {
        try
        {
		{
			XSangoCommon.Plugin.XSangoSpellProperties self=(XSangoCommon.Plugin.XSangoSpellProperties)SLua.LuaObject.checkSelf(l);
			CommonLang.IO.IOutputStream a1;
			SLua.LuaObject.checkType<CommonLang.IO.IOutputStream>(l,2, out a1);
			self.WriteExternal(a1);
			return 0;
		}
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    /// <summary>
    /// The input stream in slot 2 is passed to the object's ReadExternal, which acts on this
    /// instance; Lua receives nothing back.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int ReadExternal(System.IntPtr l)
    {
        try
        {
		{
			XSangoCommon.Plugin.XSangoSpellProperties self=(XSangoCommon.Plugin.XSangoSpellProperties)SLua.LuaObject.checkSelf(l);
			CommonLang.IO.IInputStream a1;
			SLua.LuaObject.checkType<CommonLang.IO.IInputStream>(l,2, out a1);
			self.ReadExternal(a1);
			return 0;
		}
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_HeightOffset(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSpellProperties self=(XSangoCommon.Plugin.XSangoSpellProperties)SLua.LuaObject.checkSelf(l);
        // HeightOffset is a float and is pushed as a Lua number.
        SLua.LuaObject.pushValue(l, self.HeightOffset);
		return 1;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_HeightOffset(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSpellProperties self=(XSangoCommon.Plugin.XSangoSpellProperties)SLua.LuaObject.checkSelf(l);
		// The Lua number is narrowed to System.Single, so extra precision is lost. For example,
		// 0.1 from Lua is stored as the nearest float.
		System.Single v;SLua.LuaObject.checkType(l,2, out v);
		self.HeightOffset=v;
		return 0;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_WidthOffset(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSpellProperties self=(XSangoCommon.Plugin.XSangoSpellProperties)SLua.LuaObject.checkSelf(l);
        SLua.LuaObject.pushValue(l, self.WidthOffset);
		return 1;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_WidthOffset(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSpellProperties self=(XSangoCommon.Plugin.XSangoSpellProperties)SLua.LuaObject.checkSelf(l);
		System.Single v;SLua.LuaObject.checkType(l,2, out v);
		self.WidthOffset=v;
		return 0;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    /// <summary>
    /// getTypeTable must run first, because each addMember fills the table it leaves on the stack
    /// before createTypeMetatable finishes the type. WriteExternal and ReadExternal take their Lua
    /// names from the methods themselves.
    /// </summary>
    static public void reg(System.IntPtr l)
    {
		SLua.LuaObject.getTypeTable(l,"XSangoCommon.Plugin.XSangoSpellProperties");
		SLua.LuaObject.addMember(l,WriteExternal);
		SLua.LuaObject.addMember(l,ReadExternal);
		SLua.LuaObject.addMember(l,"HeightOffset",get_HeightOffset,set_HeightOffset,true);
		SLua.LuaObject.addMember(l,"WidthOffset",get_WidthOffset,set_WidthOffset,true);
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(XSangoCommon.Plugin.XSangoSpellProperties));
    }
}
