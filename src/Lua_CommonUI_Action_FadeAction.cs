/*
 * Exposes FadeAction to Lua through SLua. reg fills the type table with the instance method
 * GetActionType, the static read-only ACTIONTYPE and the read-write TargetAlpha property. It then
 * creates the metatable with TweenAction as parent, so Lua also reaches inherited members. Each
 * callback reads its Lua arguments, calls the C# member, pushes any result and returns how many
 * values it pushed. Any exception is raised in Lua as a Lua error carrying the exception text.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonUI_Action_FadeAction : LuaObject {
	/// <summary>
	/// Ignores its arguments, creates a FadeAction with the parameterless constructor and leaves it
	/// on the stack as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.Action.FadeAction o;
			o=new CommonUI.Action.FadeAction();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetActionType(IntPtr l) {
		try {
			CommonUI.Action.FadeAction self=(CommonUI.Action.FadeAction)checkSelf(l);
			var ret=self.GetActionType();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ACTIONTYPE(IntPtr l) {
		try {
			pushValue(l,CommonUI.Action.FadeAction.ACTIONTYPE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TargetAlpha(IntPtr l) {
		try {
			CommonUI.Action.FadeAction self=(CommonUI.Action.FadeAction)checkSelf(l);
			pushValue(l,self.TargetAlpha);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_TargetAlpha(IntPtr l) {
		try {
			CommonUI.Action.FadeAction self=(CommonUI.Action.FadeAction)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.TargetAlpha=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Action.FadeAction");
		addMember(l,GetActionType);
		addMember(l,"ACTIONTYPE",get_ACTIONTYPE,null,false);
		addMember(l,"TargetAlpha",get_TargetAlpha,set_TargetAlpha,true);
		createTypeMetatable(l,constructor, typeof(CommonUI.Action.FadeAction),typeof(CommonUI.Action.TweenAction));
	}
}
