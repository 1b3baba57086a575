/*
 * Makes the PlayerUI form scriptable from Lua. It exposes two methods, the static LAYOUT value,
 * and two Action fields that Lua can read, replace, or add and remove handlers on. reg passes
 * MFUIFormBase as the parent type, which links this binding to the base class's Lua type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_PlayerUI : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			PlayerUI o;
			o=new PlayerUI();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			PlayerUI self=(PlayerUI)checkSelf(l);
			self.Init();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateSalaryState(IntPtr l) {
		try {
			PlayerUI self=(PlayerUI)checkSelf(l);
			self.UpdateSalaryState();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Static field pushed without an object. reg gives it no setter, so it is read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LAYOUT(IntPtr l) {
		try {
			pushValue(l,PlayerUI.LAYOUT);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_changeHead(IntPtr l) {
		try {
			PlayerUI self=(PlayerUI)checkSelf(l);
			pushValue(l,self.changeHead);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// checkDelegate also returns an operation code: 0 replaces the field with the new Action, 1
	/// appends it with +=, and 2 removes it with -=. Any other code leaves changeHead unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_changeHead(IntPtr l) {
		try {
			PlayerUI self=(PlayerUI)checkSelf(l);
			System.Action v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.changeHead=v;
			else if(op==1) self.changeHead+=v;
			else if(op==2) self.changeHead-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_changeSalaryStatus(IntPtr l) {
		try {
			PlayerUI self=(PlayerUI)checkSelf(l);
			pushValue(l,self.changeSalaryStatus);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Applies the same replace, add or remove handling as set_changeHead to changeSalaryStatus.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_changeSalaryStatus(IntPtr l) {
		try {
			PlayerUI self=(PlayerUI)checkSelf(l);
			System.Action v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.changeSalaryStatus=v;
			else if(op==1) self.changeSalaryStatus+=v;
			else if(op==2) self.changeSalaryStatus-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"PlayerUI");
		addMember(l,Init);
		addMember(l,UpdateSalaryState);
		addMember(l,"LAYOUT",get_LAYOUT,null,false);
		addMember(l,"changeHead",get_changeHead,set_changeHead,true);
		addMember(l,"changeSalaryStatus",get_changeSalaryStatus,set_changeSalaryStatus,true);
		// The extra MFUIFormBase argument names the parent type for this metatable. Changing it
		// changes which base binding PlayerUI objects connect to.
		createTypeMetatable(l,constructor, typeof(PlayerUI),typeof(MFUIFormBase));
	}
}
