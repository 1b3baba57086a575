/*
 * Publishes the Anchor enum to Lua as a table of named numbers, then pops that table.
 */
using System;
using LuaInterface;
using SLua;
using CommonUI;
using CommonUI.Display;
using CommonUI.Display.Text;
public class Lua_CommonUI_Display_Anchor : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"CommonUI.Display.Anchor");
		addMember(l,0,"NONE");
		// Non-zero values are single bits, so any OR of them is unique, for example 1|8 = 9.
		addMember(l,1,"ANCHOR_LEFT");
		addMember(l,2,"ANCHOR_HCENTER");
		addMember(l,4,"ANCHOR_RIGHT");
		addMember(l,8,"ANCHOR_TOP");
		addMember(l,16,"ANCHOR_VCENTER");
		addMember(l,32,"ANCHOR_BOTTOM");
		LuaDLL.lua_pop(l, 1);
	}
}
