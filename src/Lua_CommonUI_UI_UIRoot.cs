/*
 * Exposes CommonUI.UI.UIRoot to Lua with only a constructor. reg sets up its metatable under
 * UICompment, so any other member a root offers Lua must come from that registration.
 */
using System;
using CommonUI.UI;
using LuaInterface;
using SLua;

public class Lua_CommonUI_UI_UIRoot : LuaObject
{
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            // Builds the root without reading any Lua arguments and pushes it as the single return
            // value.
            CommonUI.UI.UIRoot root = new CommonUI.UI.UIRoot();
            pushValue(l, (object)root);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    public static void reg(IntPtr l)
    {
        getTypeTable(l, "CommonUI.UI.UIRoot");
        createTypeMetatable(l, constructor, typeof(CommonUI.UI.UIRoot), typeof(UICompment));
    }
}
