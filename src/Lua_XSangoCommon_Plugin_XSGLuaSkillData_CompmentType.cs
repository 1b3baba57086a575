/*
 * Publishes CompmentType's three values to Lua as integers, then pops the enum table so that reg
 * leaves the Lua stack as it found it.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_XSangoCommon_Plugin_XSGLuaSkillData_CompmentType : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"XSangoCommon.Plugin.XSGLuaSkillData.CompmentType");
		addMember(l,(int)XSangoCommon.Plugin.XSGLuaSkillData.CompmentType.None,"None");
		addMember(l,(int)XSangoCommon.Plugin.XSGLuaSkillData.CompmentType.Spell,"Spell");
		addMember(l,(int)XSangoCommon.Plugin.XSGLuaSkillData.CompmentType.Buff,"Buff");
		LuaDLL.lua_pop(l, 1);
	}
}
