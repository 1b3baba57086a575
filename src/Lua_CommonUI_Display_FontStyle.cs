/*
 * Publishes FontStyle to Lua as a table of the Normal and FontStyleUnderline integer values, then
 * pops that table off the stack.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonUI_Display_FontStyle : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"CommonUI.Display.FontStyle");
		addMember(l,(int)CommonUI.Display.FontStyle.Normal,"Normal");
		addMember(l,(int)CommonUI.Display.FontStyle.FontStyleUnderline,"FontStyleUnderline");
		LuaDLL.lua_pop(l, 1);
	}
}
