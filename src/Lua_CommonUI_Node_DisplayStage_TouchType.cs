/*
 * Publishes the seven TouchType values to Lua as a table of name-to-integer entries, so scripts
 * compare touch events against plain numbers rather than C# enum objects.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_CommonUI_Node_DisplayStage_TouchType : LuaObject {
	public Lua_CommonUI_Node_DisplayStage_TouchType() {}
	static public void reg(IntPtr l) {
		getEnumTable(l,"CommonUI.Node.DisplayStage.TouchType");
		addMember(l,(int)CommonUI.Node.DisplayStage.TouchType.eTouchNull,"eTouchNull");
		addMember(l,(int)CommonUI.Node.DisplayStage.TouchType.eTouchBegin,"eTouchBegin");
		addMember(l,(int)CommonUI.Node.DisplayStage.TouchType.eTouchEnd,"eTouchEnd");
		addMember(l,(int)CommonUI.Node.DisplayStage.TouchType.eTouchMove,"eTouchMove");
		addMember(l,(int)CommonUI.Node.DisplayStage.TouchType.eTouchClick,"eTouchClick");
		addMember(l,(int)CommonUI.Node.DisplayStage.TouchType.eTouchLong,"eTouchLong");
		addMember(l,(int)CommonUI.Node.DisplayStage.TouchType.eTouchOut,"eTouchOut");
		// Pops the enum table that getEnumTable left on the Lua stack, so the stack is back as the
		// caller had it.
		LuaDLL.lua_pop(l, 1);
	}
}
