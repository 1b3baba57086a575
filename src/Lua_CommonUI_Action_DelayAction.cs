/*
 * Binds CommonUI.Action.DelayAction for Lua. It provides a parameterless constructor, the instance
 * method GetActionType and the static read-only ACTIONTYPE. reg names TweenAction as the base
 * type, so members registered for that type are reachable on these objects too.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonUI_Action_DelayAction : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.Action.DelayAction o;
			o=new CommonUI.Action.DelayAction();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes the value this instance returns from GetActionType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetActionType(IntPtr l) {
		try {
			CommonUI.Action.DelayAction self=(CommonUI.Action.DelayAction)checkSelf(l);
			var ret=self.GetActionType();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads the static field, so it gives one value for the type, with no self needed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ACTIONTYPE(IntPtr l) {
		try {
			pushValue(l,CommonUI.Action.DelayAction.ACTIONTYPE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// ACTIONTYPE is registered with the instance flag false, so it is read from the type table,
	/// and with a null setter, so Lua can't change it.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Action.DelayAction");
		addMember(l,GetActionType);
		addMember(l,"ACTIONTYPE",get_ACTIONTYPE,null,false);
		createTypeMetatable(l,constructor, typeof(CommonUI.Action.DelayAction),typeof(CommonUI.Action.TweenAction));
	}
}
