/// <summary>
/// Publishes the four XSangoSkillType members to Lua as name-to-integer entries in one enum table.
/// </summary>
public class Lua_XSangoCommon_Plugin_XSangoSkillType : SLua.LuaObject {
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getEnumTable(l,"XSangoCommon.Plugin.XSangoSkillType");
		SLua.LuaObject.addMember(l,(int)XSangoCommon.Plugin.XSangoSkillType.PassiveSkill,"PassiveSkill");
		SLua.LuaObject.addMember(l,(int)XSangoCommon.Plugin.XSangoSkillType.NormalSkill,"NormalSkill");
		SLua.LuaObject.addMember(l,(int)XSangoCommon.Plugin.XSangoSkillType.SmallSkill,"SmallSkill");
		SLua.LuaObject.addMember(l,(int)XSangoCommon.Plugin.XSangoSkillType.BigSkill,"BigSkill");
		// Pops the enum table, leaving the Lua stack as it was before reg.
		LuaInterface.LuaDLL.lua_pop(l, 1);
	}
}
