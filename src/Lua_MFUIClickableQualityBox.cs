/*
 * Exposes MFUIClickableQualityBox to Lua with one method, ResetScale, and a write-only
 * IsClickScale flag, registered in a type table whose metatable names MFUIQualityBox as its
 * parent.
 */
using System;
using LuaInterface;
using SLua;
using Object = System.Object;

public class Lua_MFUIClickableQualityBox : LuaObject
{
    public Lua_MFUIClickableQualityBox()
    {
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int ResetScale(IntPtr l)
    {
        try
        {
            var self = (MFUIClickableQualityBox) checkSelf(l);
            self.ResetScale();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int set_IsClickScale(IntPtr l)
    {
        try
        {
            var self = (MFUIClickableQualityBox) checkSelf(l);
            Boolean v;
            // Slot 2 is converted to Boolean. No getter is registered, so Lua can set IsClickScale
            // but cannot read it.
            checkType(l, 2, out v);
            self.IsClickScale = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    public static void reg(IntPtr l)
    {
        getTypeTable(l, "MFUIClickableQualityBox");
        addMember(l, ResetScale);
        addMember(l, "IsClickScale", null, set_IsClickScale, true);
        // Passes no constructor and gives MFUIQualityBox as the base type.
        createTypeMetatable(l, null, typeof (MFUIClickableQualityBox), typeof (MFUIQualityBox));
    }
}
