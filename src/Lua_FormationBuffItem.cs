/*
 * Exposes FormationBuffItem to Lua scripts through SLua: the four query methods take the object
 * from stack position 1 and push one integer each, while the info and config properties read or
 * replace the object's view and configuration references. Every callback turns exceptions into Lua
 * errors, and reg registers the members before creating the metatable with Item as the base type.
 */
using System;
using SLua;
using LuaInterface;

#pragma warning disable 169

public class Lua_FormationBuffItem : LuaObject {
    public Lua_FormationBuffItem() {
    }

    /// <summary>
    /// Creates a new FormationBuffItem when a script calls the type, and pushes it as the single
    /// return value.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            FormationBuffItem o = new FormationBuffItem();
            pushValue(l, o);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// The four query callbacks take no arguments beyond the object itself, so extra Lua arguments
    /// are ignored and each pushes exactly one integer.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetProvideExp(IntPtr l) {
        try {
            FormationBuffItem self = (FormationBuffItem)checkSelf(l);
            System.Int32 ret = self.GetProvideExp();
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetNextLvNeedExp(IntPtr l) {
        try {
            FormationBuffItem self = (FormationBuffItem)checkSelf(l);
            System.Int32 ret = self.GetNextLvNeedExp();
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetNeedMoney(IntPtr l) {
        try {
            FormationBuffItem self = (FormationBuffItem)checkSelf(l);
            System.Int32 ret = self.GetNeedMoney();
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetNextLvNeedMoney(IntPtr l) {
        try {
            FormationBuffItem self = (FormationBuffItem)checkSelf(l);
            System.Int32 ret = self.GetNextLvNeedMoney();
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// Pushes the object's current FormationBuffView field as one value.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_info(IntPtr l) {
        try {
            FormationBuffItem self = (FormationBuffItem)checkSelf(l);
            pushValue(l, self.info);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_info(IntPtr l) {
        try {
            FormationBuffItem self = (FormationBuffItem)checkSelf(l);
            FormationBuffView v;
            // The value at position 2 must convert to FormationBuffView; a wrong type makes
            // checkType fail and the call errors.
            checkType(l, 2, out v);
            self.info = v;
            return 0;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_config(IntPtr l) {
        try {
            FormationBuffItem self = (FormationBuffItem)checkSelf(l);
            pushValue(l, self.config);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// Replaces the object's FormationBuffConfig with the value at position 2 and returns nothing
    /// to Lua.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_config(IntPtr l) {
        try {
            FormationBuffItem self = (FormationBuffItem)checkSelf(l);
            FormationBuffConfig v;
            checkType(l, 2, out v);
            self.config = v;
            return 0;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
	/// <summary>
	/// Registers the four methods and two instance properties, then createTypeMetatable adds the
	/// constructor and names Item as the base type, so members not defined here are looked up on
	/// Item.
	/// </summary>
	public static void reg(IntPtr l) {
        getTypeTable(l,"FormationBuffItem");
        addMember(l, GetProvideExp);
        addMember(l, GetNextLvNeedExp);
        addMember(l, GetNeedMoney);
        addMember(l, GetNextLvNeedMoney);
        addMember(l,"info",get_info,set_info,true);
        addMember(l,"config",get_config,set_config,true);
        createTypeMetatable(l, constructor, typeof(FormationBuffItem),typeof(Item));
    }
}
