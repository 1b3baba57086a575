/*
 * Binds ScaleAction for Lua. reg exposes GetActionType, the static read-only ACTIONTYPE and the
 * read-write floats ScaleX and ScaleY. It parents the metatable on TweenAction, so members
 * declared there are reachable from Lua too. Getters push one value and return 1, setters read
 * slot 2 and return 0, and every callback converts a thrown exception into a Lua error.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonUI_Action_ScaleAction : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.Action.ScaleAction o;
			o=new CommonUI.Action.ScaleAction();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// checkSelf casts slot 1 to ScaleAction, so a call without a ScaleAction in that slot fails
	/// before GetActionType runs. The result is pushed as the one return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetActionType(IntPtr l) {
		try {
			CommonUI.Action.ScaleAction self=(CommonUI.Action.ScaleAction)checkSelf(l);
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
			pushValue(l,CommonUI.Action.ScaleAction.ACTIONTYPE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ScaleX(IntPtr l) {
		try {
			CommonUI.Action.ScaleAction self=(CommonUI.Action.ScaleAction)checkSelf(l);
			pushValue(l,self.ScaleX);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// ScaleX and ScaleY are independent properties; setting one from Lua leaves the other as it
	/// was.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ScaleX(IntPtr l) {
		try {
			CommonUI.Action.ScaleAction self=(CommonUI.Action.ScaleAction)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.ScaleX=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ScaleY(IntPtr l) {
		try {
			CommonUI.Action.ScaleAction self=(CommonUI.Action.ScaleAction)checkSelf(l);
			pushValue(l,self.ScaleY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ScaleY(IntPtr l) {
		try {
			CommonUI.Action.ScaleAction self=(CommonUI.Action.ScaleAction)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.ScaleY=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Action.ScaleAction");
		addMember(l,GetActionType);
		addMember(l,"ACTIONTYPE",get_ACTIONTYPE,null,false);
		addMember(l,"ScaleX",get_ScaleX,set_ScaleX,true);
		addMember(l,"ScaleY",get_ScaleY,set_ScaleY,true);
		createTypeMetatable(l,constructor, typeof(CommonUI.Action.ScaleAction),typeof(CommonUI.Action.TweenAction));
	}
}
