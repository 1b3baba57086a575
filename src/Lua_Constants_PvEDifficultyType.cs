/*
 * Registers the PvE difficulty enum in Lua as a table of three named integer values.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_Constants_PvEDifficultyType : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"Constants.PvEDifficultyType");
		addMember(l,(int)Constants.PvEDifficultyType.SIMPLE,"SIMPLE");
		addMember(l,(int)Constants.PvEDifficultyType.NORMAL,"NORMAL");
		addMember(l,(int)Constants.PvEDifficultyType.DIFFICULT,"DIFFICULT");
		// Pops the enum table that getEnumTable left on the stack, keeping the Lua stack balanced.
		LuaDLL.lua_pop(l, 1);
	}
}
