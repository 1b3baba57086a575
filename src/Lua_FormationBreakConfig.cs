/*
 * Exposes FormationBreakConfig to Lua scripts through SLua: every static callback here reads its
 * arguments from the Lua stack, calls the matching C# member, pushes any result, and returns how
 * many values it pushed. Instance callbacks expect the object itself at stack position 1 and their
 * arguments from position 2, while the _s static callbacks read from position 1. reg ties
 * everything together: it must run while a Lua state is being set up, filling the type table with
 * methods and properties before createTypeMetatable closes it with the constructor and base type.
 */
using System;
using System.Collections.Generic;
using SLua;
using LuaInterface;

#pragma warning disable 169

/// <summary>
/// Only the static members are used by Lua; the public parameterless constructor creates a binding
/// object that holds no state.
/// </summary>
public class Lua_FormationBreakConfig : LuaObject {
    public Lua_FormationBreakConfig() {
    }

    /// <summary>
    /// Runs when a script calls FormationBreakConfig(): it builds a fresh instance and pushes it,
    /// so the return value 1 tells Lua that one result sits on the stack.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            FormationBreakConfig o = new FormationBreakConfig();
            pushValue(l, o);
            return 1;
        }
        catch (Exception e) {
            // Any managed exception is turned into a Lua error carrying the full exception text,
            // so a failing call surfaces in the script instead of crossing the native boundary.
            LuaDLL.luaL_error(l, e.ToString());
        }
        // This return is reached only if luaL_error hands control back, and it reports that no
        // values were pushed.
        return 0;
    }
    /// <summary>
    /// Forwards to InitInstance on the object at stack position 1; if that slot holds another type,
    /// the cast throws and the catch reports it as a Lua error.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int InitInstance(IntPtr l) {
        try {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            self.InitInstance();
            // Returning 0 tells Lua that this call yields nothing, so a script that assigns its
            // result receives nil.
            return 0;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// Chooses between the two C# overloads by counting stack slots, because Lua passes arguments
    /// without type signatures.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetData(IntPtr l) {
        try {
            // For cfg:GetData(key), the stack holds the object and key, so argc is 2; for
            // cfg:GetData(3, 1) it holds the object and both numbers, so argc is 3 and the second
            // branch runs.
            int argc = LuaDLL.lua_gettop(l);
            if (argc == 2) {
                FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
                PairsKey a1;
                // The single argument must convert to PairsKey; if it does not, checkType raises
                // an error that the catch below reports.
                checkType<PairsKey>(l, 2, out a1);
                FormationBreakConfig ret = self.GetData(a1);
                pushValue(l, ret);
                return 1;
            }
            else if (argc == 3) {
                FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
                System.Int32 a1;
                // Both integers are read in order from positions 2 and 3 and passed to GetData in
                // that same order.
                checkType(l, 2, out a1);
                System.Int32 a2;
                checkType(l, 3, out a2);
                FormationBreakConfig ret = self.GetData(a1, a2);
                pushValue(l, ret);
                return 1;
            }
            // Any other argument count, such as calling with only the object, ends here with a Lua
            // error.
            LuaDLL.luaL_error(l, "No matched override function to call");
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// Passes a SortedDictionary keyed by int from stack position 2 into the object's Parse, and
    /// pushes nothing back.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int Parse(IntPtr l) {
        try {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            SortedDictionary<int, XSanguoUnitDimic> a1;
            // The Lua value at position 2 must convert to the exact generic dictionary type,
            // otherwise checkType fails and the call errors.
            checkType<SortedDictionary<System.Int32,XSanguoUnitDimic>>(l, 2, out a1);
            self.Parse(a1);
            return 0;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetBreakData_s(IntPtr l) {
        try {
            System.Int32 a1;
            checkType(l, 1, out a1);
            System.Collections.Generic.List<FormationBreakConfig> ret = FormationBreakConfig.GetBreakData(a1);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetDataStatic_s(IntPtr l) {
        try {
            System.Int32 a1;
            // The two integers come from positions 1 and 2, because a static call has no object at
            // position 1.
            checkType(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            FormationBreakConfig ret = FormationBreakConfig.GetDataStatic(a1, a2);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// Property getters follow one pattern: fetch the object from position 1, push the current
    /// field value, and report one result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_BrokeLv(IntPtr l) {
        try {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            pushValue(l, self.BrokeLv);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// Property setters read the new value from position 2, write it to the object, and push
    /// nothing; a value that is not an integer fails in checkType and becomes a Lua error.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_BrokeLv(IntPtr l) {
        try {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            self.BrokeLv = v;
            return 0;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_Direction(IntPtr l) {
        try {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            pushValue(l, self.Direction);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_Direction(IntPtr l) {
        try {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            self.Direction = v;
            return 0;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_PositionNum(IntPtr l) {
        try {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            pushValue(l, self.PositionNum);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_PositionNum(IntPtr l) {
        try {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            self.PositionNum = v;
            return 0;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_Name(IntPtr l) {
        try {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            pushValue(l, self.Name);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_Name(IntPtr l) {
        try {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            System.String v;
            // String properties such as Name read the value at position 2 as System.String before
            // assigning it.
            checkType(l, 2, out v);
            self.Name = v;
            return 0;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_Discription(IntPtr l) {
        try {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            pushValue(l, self.Discription);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_Discription(IntPtr l) {
        try {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            System.String v;
            checkType(l, 2, out v);
            self.Discription = v;
            return 0;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_NeedItem(IntPtr l) {
        try {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            pushValue(l, self.NeedItem);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_NeedItem(IntPtr l) {
        try {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            System.String v;
            checkType(l, 2, out v);
            self.NeedItem = v;
            return 0;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_Gold(IntPtr l) {
        try {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            pushValue(l, self.Gold);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_Gold(IntPtr l) {
        try {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            self.Gold = v;
            return 0;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_Relief1(IntPtr l) {
        try {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            pushValue(l, self.Relief1);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_Relief1(IntPtr l) {
        try {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            System.String v;
            checkType(l, 2, out v);
            self.Relief1 = v;
            return 0;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_Relief2(IntPtr l) {
        try {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            pushValue(l, self.Relief2);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_Relief2(IntPtr l) {
        try {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            System.String v;
            checkType(l, 2, out v);
            self.Relief2 = v;
            return 0;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_Relief3(IntPtr l) {
        try {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            pushValue(l, self.Relief3);
            return 1;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_Relief3(IntPtr l) {
        try {
            FormationBreakConfig self = (FormationBreakConfig)checkSelf(l);
            System.String v;
            checkType(l, 2, out v);
            self.Relief3 = v;
            return 0;
        }
        catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
	/// <summary>
	/// Builds the Lua view of FormationBreakConfig: getTypeTable opens the table first, so every
	/// later addMember lands in it, and createTypeMetatable must come last to finish it.
	/// </summary>
	public static void reg(IntPtr l) {
        getTypeTable(l,"FormationBreakConfig");
        // Method callbacks are registered under their own C# names, so scripts call GetBreakData_s
        // and GetDataStatic_s with the suffix as written.
        addMember(l, InitInstance);
        addMember(l, GetData);
        addMember(l, Parse);
        addMember(l, GetBreakData_s);
        addMember(l, GetDataStatic_s);
        // Each property maps one Lua name to its getter and setter pair; the true flag registers
        // it as an instance member, so it is reached through an object rather than the type table.
        addMember(l,"BrokeLv",get_BrokeLv,set_BrokeLv,true);
        addMember(l,"Direction",get_Direction,set_Direction,true);
        addMember(l,"PositionNum",get_PositionNum,set_PositionNum,true);
        addMember(l,"Name",get_Name,set_Name,true);
        addMember(l,"Discription",get_Discription,set_Discription,true);
        addMember(l,"NeedItem",get_NeedItem,set_NeedItem,true);
        addMember(l,"Gold",get_Gold,set_Gold,true);
        addMember(l,"Relief1",get_Relief1,set_Relief1,true);
        addMember(l,"Relief2",get_Relief2,set_Relief2,true);
        addMember(l,"Relief3",get_Relief3,set_Relief3,true);
        // The constructor callback becomes the type's call handler, and
        // Singleton<FormationBreakConfig> is passed as the base type so members not found here are
        // looked up on that type.
        createTypeMetatable(l, constructor, typeof(FormationBreakConfig),typeof(Singleton<FormationBreakConfig>));
    }
}
