/*
 * Binds MoveRoundAction, an ActionBase subclass, for Lua. The action can be driven by hand through
 * onStart, then onUpdate each step until IsEnd is true, and its settings can be read and written
 * as properties. Duration, TransitionsType, TargetX and TargetY all have getters and setters;
 * ACTIONTYPE is a static, read-only value. GetActionType returns the type through the instance.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MoveRoundAction : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			MoveRoundAction o;
			o=new MoveRoundAction();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int onUpdate(IntPtr l) {
		try {
			MoveRoundAction self=(MoveRoundAction)checkSelf(l);
			CommonUI.Action.IActionCompment a1;
			// The component the action works on is at index 2 and the float at index 3.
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
	static public int onStart(IntPtr l) {
		try {
			MoveRoundAction self=(MoveRoundAction)checkSelf(l);
			CommonUI.Action.IActionCompment a1;
			checkType(l,2,out a1);
			// Takes only the component and returns nothing to Lua.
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
			MoveRoundAction self=(MoveRoundAction)checkSelf(l);
			// The result of IsEnd is pushed as one value, so Lua receives it as the call's return.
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
			MoveRoundAction self=(MoveRoundAction)checkSelf(l);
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
			// Static getter: it needs no self and reads the type-level ACTIONTYPE value.
			pushValue(l,MoveRoundAction.ACTIONTYPE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Duration(IntPtr l) {
		try {
			MoveRoundAction self=(MoveRoundAction)checkSelf(l);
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
			MoveRoundAction self=(MoveRoundAction)checkSelf(l);
			float v;
			checkType(l,2,out v);
			// Setters take the value at index 2, as in act.Duration = 0.5, which assigns 0.5 to
			// the C# property.
			self.Duration=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TransitionsType(IntPtr l) {
		try {
			MoveRoundAction self=(MoveRoundAction)checkSelf(l);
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
			MoveRoundAction self=(MoveRoundAction)checkSelf(l);
			int v;
			// TransitionsType is read as an int, so Lua passes it as a number.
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
	static public int get_TargetX(IntPtr l) {
		try {
			MoveRoundAction self=(MoveRoundAction)checkSelf(l);
			pushValue(l,self.TargetX);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_TargetX(IntPtr l) {
		try {
			MoveRoundAction self=(MoveRoundAction)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.TargetX=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TargetY(IntPtr l) {
		try {
			MoveRoundAction self=(MoveRoundAction)checkSelf(l);
			pushValue(l,self.TargetY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_TargetY(IntPtr l) {
		try {
			MoveRoundAction self=(MoveRoundAction)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.TargetY=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MoveRoundAction");
		addMember(l,onUpdate);
		addMember(l,onStart);
		addMember(l,IsEnd);
		addMember(l,GetActionType);
		// false marks ACTIONTYPE as a static property, and the null setter keeps it read-only.
		addMember(l,"ACTIONTYPE",get_ACTIONTYPE,null,false);
		addMember(l,"Duration",get_Duration,set_Duration,true);
		addMember(l,"TransitionsType",get_TransitionsType,set_TransitionsType,true);
		addMember(l,"TargetX",get_TargetX,set_TargetX,true);
		addMember(l,"TargetY",get_TargetY,set_TargetY,true);
		// The constructor lets Lua create the action with MoveRoundAction(); ActionBase is named
		// as the base type.
		createTypeMetatable(l,constructor, typeof(MoveRoundAction),typeof(CommonUI.Action.ActionBase));
	}
}
