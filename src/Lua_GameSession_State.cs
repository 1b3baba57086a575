/*
 * Publishes the five GameSession.State names to Lua as one enum table, mapping each name to its
 * integer 0 through 4.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_GameSession_State : LuaObject {
	public Lua_GameSession_State() {}

	static public void reg(System.IntPtr l) {
		getEnumTable(l,"GameSession.State");
		addMember(l,0,"Disconnected");
		addMember(l,1,"Connecting");
		addMember(l,2,"Connected");
		addMember(l,3,"Loading");
		addMember(l,4,"Loaded");
		LuaDLL.lua_pop(l, 1);
	}
}
