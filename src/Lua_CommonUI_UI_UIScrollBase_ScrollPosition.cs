/*
 * Registers the UIScrollBase.ScrollPosition enum with Lua as a table that maps each member name to
 * its integer value, which matches the integers GetScrollPosition pushes.
 */
using System;
public class Lua_CommonUI_UI_UIScrollBase_ScrollPosition : SLua.LuaObject
{
	public Lua_CommonUI_UI_UIScrollBase_ScrollPosition ()
	{
	}
	static public void reg (System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable (l, "CommonUI.UI.UIScrollBase.ScrollPosition");
		SLua.LuaObject.addMember (l, (int)CommonUI.UI.UIScrollBase.ScrollPosition.eTop, "eTop");
		SLua.LuaObject.addMember (l, (int)CommonUI.UI.UIScrollBase.ScrollPosition.eBottom, "eBottom");
		SLua.LuaObject.addMember (l, (int)CommonUI.UI.UIScrollBase.ScrollPosition.eLeft, "eLeft");
		SLua.LuaObject.addMember (l, (int)CommonUI.UI.UIScrollBase.ScrollPosition.eRight, "eRight");
		SLua.LuaObject.addMember (l, (int)CommonUI.UI.UIScrollBase.ScrollPosition.eMiddle, "eMiddle");
		SLua.LuaObject.addMember (l, (int)CommonUI.UI.UIScrollBase.ScrollPosition.eNone, "eNone");
		// Pops the enum table that getEnumTable left on the stack, so the Lua stack is balanced
		// after reg.
		LuaInterface.LuaDLL.lua_pop (l, 1);
	}
}
