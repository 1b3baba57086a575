/// <summary>
/// Publishes CompareType to Lua as a table of named numbers, from eClosest as 0 to ePOWER as 6.
/// getEnumTable leaves the table on the stack, the addMember calls fill it, and the pop removes it.
/// </summary>
public class Lua_XSangoCommon_Zone_XSGHateSystemHelper_CompareType : SLua.LuaObject {
	public Lua_XSangoCommon_Zone_XSGHateSystemHelper_CompareType() {
	}
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getEnumTable(l, "XSangoCommon.Zone.XSGHateSystemHelper.CompareType");
		SLua.LuaObject.addMember(l,0,"eClosest");
		SLua.LuaObject.addMember(l,1,"eFarest");
		SLua.LuaObject.addMember(l,2,"eWeakest");
		SLua.LuaObject.addMember(l,3,"eMAGIC");
		SLua.LuaObject.addMember(l,4,"eMP");
		SLua.LuaObject.addMember(l,5,"eCombatValue");
		SLua.LuaObject.addMember(l,6,"ePOWER");
		LuaInterface.LuaDLL.lua_pop(l, 1);
	}
}
