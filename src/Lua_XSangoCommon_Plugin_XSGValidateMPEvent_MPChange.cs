/*
 * Builds the Lua table for the MPChange enum, storing each member name against its integer value,
 * so Lua scripts can use MPChange.Hit and pass the number the C# side expects.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_XSangoCommon_Plugin_XSGValidateMPEvent_MPChange : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"XSangoCommon.Plugin.XSGValidateMPEvent.MPChange");
		addMember(l,(int)XSangoCommon.Plugin.XSGValidateMPEvent.MPChange.Attack,"Attack");
		addMember(l,(int)XSangoCommon.Plugin.XSGValidateMPEvent.MPChange.Hit,"Hit");
		addMember(l,(int)XSangoCommon.Plugin.XSGValidateMPEvent.MPChange.Steal,"Steal");
		addMember(l,(int)XSangoCommon.Plugin.XSGValidateMPEvent.MPChange.KillReward,"KillReward");
		addMember(l,(int)XSangoCommon.Plugin.XSGValidateMPEvent.MPChange.Recover,"Recover");
		addMember(l,(int)XSangoCommon.Plugin.XSGValidateMPEvent.MPChange.Skill,"Skill");
		addMember(l,(int)XSangoCommon.Plugin.XSGValidateMPEvent.MPChange.Set,"Set");
		// Pops the enum table that getEnumTable pushed, so the Lua stack is back as it was before
		// reg ran.
		LuaDLL.lua_pop(l, 1);
	}
}
