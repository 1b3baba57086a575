/*
 * Registers the XSangoAttackPropType enum in Lua, mapping None, MAGIC and PHYSICAL to 0, 1 and 2.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_XSangoCommon_Plugin_XSangoAttackProperties_XSangoAttackPropType : LuaObject{
	public Lua_XSangoCommon_Plugin_XSangoAttackProperties_XSangoAttackPropType()
	{
	}
	static public void reg(IntPtr l) {
		getEnumTable(l,"XSangoCommon.Plugin.XSangoAttackProperties.XSangoAttackPropType");
		addMember(l,0,"None");
		addMember(l,1,"MAGIC");
		addMember(l,2,"PHYSICAL");
		LuaDLL.lua_pop(l, 1);
	}
}
