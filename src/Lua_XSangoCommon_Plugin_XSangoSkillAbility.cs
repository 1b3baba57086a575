/*
 * Registers the XSangoSkillAbility enum in Lua, mapping None to 0 and Rebirth to 1.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_XSangoCommon_Plugin_XSangoSkillAbility : LuaObject{
	public Lua_XSangoCommon_Plugin_XSangoSkillAbility()
	{
	}
	static public void reg(IntPtr l) {
		getEnumTable(l,"XSangoCommon.Plugin.XSangoSkillAbility");
		addMember(l,0,"None");
		addMember(l,1,"Rebirth");
		LuaDLL.lua_pop(l, 1);
	}
}
