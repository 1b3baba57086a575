/*
 * Binds CommonUI.Action.ActionBase for Lua without a constructor, because reg passes null. Lua
 * therefore reaches these members only on action objects created by other code. It forwards
 * onStart, onUpdate, IsEnd and GetActionType, exposes the static ACTIONTYPE, and lets Lua read or
 * change the ActionFinishCallBack delegate.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonUI_Action_ActionBase : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int onStart(IntPtr l) {
		try {
			CommonUI.Action.ActionBase self=(CommonUI.Action.ActionBase)checkSelf(l);
			CommonUI.Action.IActionCompment a1;
			checkType(l,2,out a1);
			self.onStart(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The component is read from index 2 and the float from index 3. The order matters because
	/// both are passed straight to onUpdate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int onUpdate(IntPtr l) {
		try {
			CommonUI.Action.ActionBase self=(CommonUI.Action.ActionBase)checkSelf(l);
			CommonUI.Action.IActionCompment a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			self.onUpdate(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsEnd(IntPtr l) {
		try {
			CommonUI.Action.ActionBase self=(CommonUI.Action.ActionBase)checkSelf(l);
			var ret=self.IsEnd();
			pushValue(l,ret);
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
			CommonUI.Action.ActionBase self=(CommonUI.Action.ActionBase)checkSelf(l);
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
	/// Reads the static ACTIONTYPE field, so no self is taken off the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ACTIONTYPE(IntPtr l) {
		try {
			pushValue(l,CommonUI.Action.ActionBase.ACTIONTYPE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ActionFinishCallBack(IntPtr l) {
		try {
			CommonUI.Action.ActionBase self=(CommonUI.Action.ActionBase)checkSelf(l);
			pushValue(l,self.ActionFinishCallBack);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// checkDelegate converts the Lua value at index 2 and reports which operation to apply. 0
	/// replaces the whole delegate, 1 adds v to it, and 2 removes v; any other result leaves the
	/// delegate unchanged. For example, after one handler is set, op 1 with a second handler leaves
	/// both in the invocation list.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ActionFinishCallBack(IntPtr l) {
		try {
			CommonUI.Action.ActionBase self=(CommonUI.Action.ActionBase)checkSelf(l);
			CommonUI.Action.ActionFinishCallBackHandler v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.ActionFinishCallBack=v;
			else if(op==1) self.ActionFinishCallBack+=v;
			else if(op==2) self.ActionFinishCallBack-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// ACTIONTYPE is registered as static and read-only. ActionFinishCallBack is registered
	/// per-instance with a setter, so Lua can assign, add or remove handlers.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Action.ActionBase");
		addMember(l,onStart);
		addMember(l,onUpdate);
		addMember(l,IsEnd);
		addMember(l,GetActionType);
		addMember(l,"ACTIONTYPE",get_ACTIONTYPE,null,false);
		addMember(l,"ActionFinishCallBack",get_ActionFinishCallBack,set_ActionFinishCallBack,true);
		createTypeMetatable(l,null, typeof(CommonUI.Action.ActionBase));
	}
}
