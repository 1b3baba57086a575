/*
 * Registers the XSGFlyWordType enum with Lua as a table that maps NORMAL, UP and DOWN to 0, 1 and
 * 2.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_XSangoCommon_Plugin_XSGFlyWordType : LuaObject {
	public Lua_XSangoCommon_Plugin_XSGFlyWordType()
	{
	}
	static public void reg(IntPtr l) {
		getEnumTable(l,"XSangoCommon.Plugin.XSGFlyWordType");
		addMember(l,0,"NORMAL");
		addMember(l,1,"UP");
		addMember(l,2,"DOWN");
		LuaDLL.lua_pop(l, 1);
	}
}
