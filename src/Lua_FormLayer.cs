/*
 * Publishes FormLayer to Lua with the values 0 to 2.
 */
using System;
using SLua;
using LuaInterface;

public class Lua_FormLayer : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"FormLayer");
		addMember(l,0,"FORM_LAYER_HUD");
		addMember(l,1,"FORM_LAYER_UI");
		addMember(l,2,"FORM_LAYER_ALERT");
		// Pops the enum table left by getEnumTable.
		LuaDLL.lua_pop(l, 1);
	}
}
