/*
 * Gives Lua full access to ProgressAction, including its lifecycle hooks. Besides GetActionType
 * and the static ACTIONTYPE, reg binds onStart, onUpdate and IsEnd so a script can drive the
 * action itself. It also binds the read-write TargetPercent, StartPercent, TransitionsType,
 * Duration and ShowText. The metatable's parent is ActionBase rather than TweenAction, unlike the
 * fade, move and scale wrappers. All callbacks share one pattern: instance from slot 1, arguments
 * from slot 2 upward, result count returned, exceptions turned into Lua errors.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonUI_Action_ProgressAction : LuaObject {
	/// <summary>
	/// Takes no arguments and pushes a fresh ProgressAction as the only return value. Any property
	/// values are therefore assigned afterwards from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.Action.ProgressAction o;
			o=new CommonUI.Action.ProgressAction();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Expects (self, component, number): slot 2 must convert to IActionCompment and slot 3 to a
	/// float, then both go to onUpdate. Nothing is pushed, so the Lua call yields no values. For
	/// example, action:onUpdate(comp, 0.5) passes comp as a1 and 0.5 as a2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int onUpdate(IntPtr l) {
		try {
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)checkSelf(l);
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
	/// <summary>
	/// Passes the component in slot 2 to onStart. A missing or wrongly typed slot 2 makes checkType
	/// fail, and the call ends in a Lua error before onStart runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int onStart(IntPtr l) {
		try {
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)checkSelf(l);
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
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsEnd(IntPtr l) {
		try {
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)checkSelf(l);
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
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)checkSelf(l);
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
			pushValue(l,CommonUI.Action.ProgressAction.ACTIONTYPE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TargetPercent(IntPtr l) {
		try {
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)checkSelf(l);
			pushValue(l,self.TargetPercent);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_TargetPercent(IntPtr l) {
		try {
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.TargetPercent=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_StartPercent(IntPtr l) {
		try {
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)checkSelf(l);
			pushValue(l,self.StartPercent);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_StartPercent(IntPtr l) {
		try {
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.StartPercent=v;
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
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)checkSelf(l);
			pushValue(l,self.TransitionsType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// TransitionsType is an int on the C# side, so checkType converts the Lua number to int. The
	/// meaning of each value is decided inside ProgressAction, not here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_TransitionsType(IntPtr l) {
		try {
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)checkSelf(l);
			int v;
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
	static public int get_Duration(IntPtr l) {
		try {
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)checkSelf(l);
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
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.Duration=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ShowText(IntPtr l) {
		try {
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)checkSelf(l);
			pushValue(l,self.ShowText);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// ShowText takes a Lua boolean from slot 2 through checkType; a value that does not convert
	/// raises an error and leaves ShowText unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ShowText(IntPtr l) {
		try {
			CommonUI.Action.ProgressAction self=(CommonUI.Action.ProgressAction)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.ShowText=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Methods added without a name are registered under their own C# method names. Each property's
	/// final flag true marks it as an instance member. ACTIONTYPE alone passes false and a null
	/// setter, making it static and read-only.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Action.ProgressAction");
		addMember(l,onUpdate);
		addMember(l,onStart);
		addMember(l,IsEnd);
		addMember(l,GetActionType);
		addMember(l,"ACTIONTYPE",get_ACTIONTYPE,null,false);
		addMember(l,"TargetPercent",get_TargetPercent,set_TargetPercent,true);
		addMember(l,"StartPercent",get_StartPercent,set_StartPercent,true);
		addMember(l,"TransitionsType",get_TransitionsType,set_TransitionsType,true);
		addMember(l,"Duration",get_Duration,set_Duration,true);
		addMember(l,"ShowText",get_ShowText,set_ShowText,true);
		createTypeMetatable(l,constructor, typeof(CommonUI.Action.ProgressAction),typeof(CommonUI.Action.ActionBase));
	}
}
