/// <summary>
/// Registers the UnitBattleStatus enumeration with Lua. getEnumTable pushes a table for the type
/// name, and each addMember stores one number under its name, such as eDodge as 4. The pop then
/// removes that table so the stack is left as it was.
/// </summary>
public class Lua_XSangoCommon_Plugin_XSangoVirtualUnit_UnitBattleStatus : SLua.LuaObject {
	public Lua_XSangoCommon_Plugin_XSangoVirtualUnit_UnitBattleStatus() {
	}
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getEnumTable(l, "XSangoCommon.Plugin.XSangoVirtualUnit.UnitBattleStatus");
		SLua.LuaObject.addMember(l,0,"eHitAble");
		SLua.LuaObject.addMember(l,1,"eMiss");
		SLua.LuaObject.addMember(l,2,"eImmunity");
		SLua.LuaObject.addMember(l,3,"eNone");
		SLua.LuaObject.addMember(l,4,"eDodge");
		SLua.LuaObject.addMember(l,5,"eLOCKHP");
		SLua.LuaObject.addMember(l,6,"eABSORB");
		SLua.LuaObject.addMember(l,7,"eTrans");
		LuaInterface.LuaDLL.lua_pop(l, 1);
	}
}
