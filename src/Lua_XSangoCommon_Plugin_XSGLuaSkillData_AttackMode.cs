/*
 * Publishes the AttackMode enum to Lua as a table that maps the names Single and Range to their
 * integer values.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_XSangoCommon_Plugin_XSGLuaSkillData_AttackMode : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"XSangoCommon.Plugin.XSGLuaSkillData.AttackMode");
		addMember(l,(int)XSangoCommon.Plugin.XSGLuaSkillData.AttackMode.Single,"Single");
		addMember(l,(int)XSangoCommon.Plugin.XSGLuaSkillData.AttackMode.Range,"Range");
		LuaDLL.lua_pop(l, 1);
	}
}
