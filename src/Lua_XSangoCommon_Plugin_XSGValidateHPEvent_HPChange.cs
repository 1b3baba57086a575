/*
 * Publishes HPChange's six names to Lua with their integer values, which are the numbers that the
 * HP event's IsMask and Add bindings read back through checkEnum.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_XSangoCommon_Plugin_XSGValidateHPEvent_HPChange : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"XSangoCommon.Plugin.XSGValidateHPEvent.HPChange");
		addMember(l,(int)XSangoCommon.Plugin.XSGValidateHPEvent.HPChange.Hit,"Hit");
		addMember(l,(int)XSangoCommon.Plugin.XSGValidateHPEvent.HPChange.Absorb,"Absorb");
		addMember(l,(int)XSangoCommon.Plugin.XSGValidateHPEvent.HPChange.Rebound,"Rebound");
		addMember(l,(int)XSangoCommon.Plugin.XSGValidateHPEvent.HPChange.Lock,"Lock");
		addMember(l,(int)XSangoCommon.Plugin.XSGValidateHPEvent.HPChange.Modify,"Modify");
		addMember(l,(int)XSangoCommon.Plugin.XSGValidateHPEvent.HPChange.Set,"Set");
		// Pops the enum table that getEnumTable pushed, so the Lua stack is balanced after reg.
		LuaDLL.lua_pop(l, 1);
	}
}
