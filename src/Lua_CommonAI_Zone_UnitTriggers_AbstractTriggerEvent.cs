/*
 * Exposes Clone on AbstractTriggerEvent and pushes the object it returns. reg passes a null
 * constructor, so Lua can't create this type directly. Instances come from subtypes such as
 * OnAttackTrigger, or from a template's Event property.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonAI_Zone_UnitTriggers_AbstractTriggerEvent : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Clone(IntPtr l) {
		try {
			CommonAI.Zone.UnitTriggers.AbstractTriggerEvent self=(CommonAI.Zone.UnitTriggers.AbstractTriggerEvent)checkSelf(l);
			var ret=self.Clone();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonAI.Zone.UnitTriggers.AbstractTriggerEvent");
		addMember(l,Clone);
		createTypeMetatable(l,null, typeof(CommonAI.Zone.UnitTriggers.AbstractTriggerEvent));
	}
}
