/*
 * Registers the XSGTriggerType enum in Lua as eNormal = 0 and eOnUnitDead = 1.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_XSangoCommon_Plugin_XSangoBuffProperties_XSGTriggerType : LuaObject{
	public Lua_XSangoCommon_Plugin_XSangoBuffProperties_XSGTriggerType()
	{
	}
	static public void reg(IntPtr l) {
		getEnumTable(l,"XSangoCommon.Plugin.XSangoBuffProperties.XSGTriggerType");
		addMember(l,0,"eNormal");
		addMember(l,1,"eOnUnitDead");
		LuaDLL.lua_pop(l, 1);
	}
}
