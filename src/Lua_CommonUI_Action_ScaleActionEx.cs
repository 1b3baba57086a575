/*
 * Lets Lua scripts create and drive CommonUI.Action.ScaleActionEx objects through SLua. reg fills
 * a Lua type table with the static wrappers below and links it to the ActionBase type. Each
 * wrapper is a Lua-callable C function: it reads the target object and arguments off the Lua
 * stack, calls the matching member, pushes any result and returns how many values it pushed. Every
 * wrapper turns a thrown exception into a Lua error carrying the exception text, so failures
 * surface in the calling script.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_CommonUI_Action_ScaleActionEx : LuaObject {
	public Lua_CommonUI_Action_ScaleActionEx() {}

	/// <summary>
	/// The attribute lets ahead-of-time compiled runtimes pass this static method to native Lua as
	/// a callback, and every wrapper here carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.Action.ScaleActionEx o;
			o=new CommonUI.Action.ScaleActionEx();
			// The new object is the single value left for Lua, hence the return of 1.
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// Hands the whole exception text, stack trace included, to Lua as an error message;
			// the return after it only gives the method a value on every path.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int onUpdate(IntPtr l) {
		try {
			// Slot 1 holds the object the script called through with colon syntax, so real
			// arguments start at slot 2; if slot 1 is not a ScaleActionEx the cast throws and the
			// catch reports it to Lua.
			CommonUI.Action.ScaleActionEx self=(CommonUI.Action.ScaleActionEx)checkSelf(l);
			CommonUI.Action.IActionCompment a1;
			checkType<CommonUI.Action.IActionCompment>(l,2,out a1);
			System.Single a2;
			// For a call such as action:onUpdate(comp, 0.016), slot 2 gives a1 = comp and slot 3
			// gives a2 = 0.016.
			checkType(l,3,out a2);
			self.onUpdate(a1,a2);
			// Nothing is pushed, so Lua gets no return value.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int onStart(IntPtr l) {
		try {
			CommonUI.Action.ScaleActionEx self=(CommonUI.Action.ScaleActionEx)checkSelf(l);
			CommonUI.Action.IActionCompment a1;
			checkType<CommonUI.Action.IActionCompment>(l,2,out a1);
			self.onStart(a1);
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
			CommonUI.Action.ScaleActionEx self=(CommonUI.Action.ScaleActionEx)checkSelf(l);
			System.Boolean v=self.IsEnd();
			LuaDLL.lua_pushboolean(l,v);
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
			CommonUI.Action.ScaleActionEx self=(CommonUI.Action.ScaleActionEx)checkSelf(l);
			System.String v=self.GetActionType();
			pushValue(l,v);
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
			// ACTIONTYPE is static, so this getter checks no self object.
			pushValue(l,CommonUI.Action.ScaleActionEx.ACTIONTYPE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TransitionsType(IntPtr l) {
		try {
			CommonUI.Action.ScaleActionEx self=(CommonUI.Action.ScaleActionEx)checkSelf(l);
			pushValue(l,self.TransitionsType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_TransitionsType(IntPtr l) {
		try {
			CommonUI.Action.ScaleActionEx self=(CommonUI.Action.ScaleActionEx)checkSelf(l);
			System.Int32 v;
			// Slot 2 carries the value assigned in Lua, as in action.TransitionsType = 2, while
			// slot 1 is the object.
			checkType(l,2,out v);
			self.TransitionsType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ScaleX(IntPtr l) {
		try {
			CommonUI.Action.ScaleActionEx self=(CommonUI.Action.ScaleActionEx)checkSelf(l);
			pushValue(l,self.ScaleX);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ScaleX(IntPtr l) {
		try {
			CommonUI.Action.ScaleActionEx self=(CommonUI.Action.ScaleActionEx)checkSelf(l);
			System.Single v;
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
			CommonUI.Action.ScaleActionEx self=(CommonUI.Action.ScaleActionEx)checkSelf(l);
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
			CommonUI.Action.ScaleActionEx self=(CommonUI.Action.ScaleActionEx)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.ScaleY=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Duration(IntPtr l) {
		try {
			CommonUI.Action.ScaleActionEx self=(CommonUI.Action.ScaleActionEx)checkSelf(l);
			pushValue(l,self.Duration);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Duration(IntPtr l) {
		try {
			CommonUI.Action.ScaleActionEx self=(CommonUI.Action.ScaleActionEx)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.Duration=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// getTypeTable starts the table that the addMember calls fill, and createTypeMetatable comes
	/// last so that every member is already present when it runs.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Action.ScaleActionEx");
		addMember(l,onUpdate);
		addMember(l,onStart);
		addMember(l,IsEnd);
		addMember(l,GetActionType);
		// A null setter leaves ACTIONTYPE read-only from Lua, and its false flag sets it apart
		// from the instance properties below, which pass true.
		addMember(l,"ACTIONTYPE",get_ACTIONTYPE,null,false);
		addMember(l,"TransitionsType",get_TransitionsType,set_TransitionsType,true);
		addMember(l,"ScaleX",get_ScaleX,set_ScaleX,true);
		addMember(l,"ScaleY",get_ScaleY,set_ScaleY,true);
		addMember(l,"Duration",get_Duration,set_Duration,true);
		// Passing ActionBase as the parent type links this table to the base class binding, and
		// constructor backs calls that create new objects from Lua.
		createTypeMetatable(l,constructor, typeof(CommonUI.Action.ScaleActionEx),typeof(CommonUI.Action.ActionBase));
	}
}
