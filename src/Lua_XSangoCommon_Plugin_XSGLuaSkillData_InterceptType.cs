/*
 * Publishes InterceptType's None and Intercept values to Lua as the integers that the
 * interceptType setter of XSGLuaSkillData reads back.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_XSangoCommon_Plugin_XSGLuaSkillData_InterceptType : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"XSangoCommon.Plugin.XSGLuaSkillData.InterceptType");
		addMember(l,(int)XSangoCommon.Plugin.XSGLuaSkillData.InterceptType.None,"None");
		addMember(l,(int)XSangoCommon.Plugin.XSGLuaSkillData.InterceptType.Intercept,"Intercept");
		LuaDLL.lua_pop(l, 1);
	}
}
