/*
 * Exposes RotateAction to Lua with the same lifecycle access as ProgressAction. reg binds onStart,
 * onUpdate, IsEnd, GetActionType and the static ACTIONTYPE, plus the read-write mRepeatTimes,
 * TransitionsType, Rotate, Duration and RepeatTimes. ActionBase is the metatable parent. Values
 * flow from the Lua stack into the C# instance through checkType and back to Lua through
 * pushValue. Each callback's return count tells Lua how many results it pushed.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonUI_Action_RotateAction : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.Action.RotateAction o;
			o=new CommonUI.Action.RotateAction();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slot 1 holds the action, slot 2 the component and slot 3 a float. They are checked in that
	/// order, so a bad component is reported before the float is examined, and onUpdate runs only
	/// when all three convert.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int onUpdate(IntPtr l) {
		try {
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)checkSelf(l);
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
	/// Forwards the component to onStart with no result. Exceptions thrown inside onStart are
	/// caught below and surface in Lua as an error with the full exception text.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int onStart(IntPtr l) {
		try {
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)checkSelf(l);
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
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)checkSelf(l);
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
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)checkSelf(l);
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
			pushValue(l,CommonUI.Action.RotateAction.ACTIONTYPE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// mRepeatTimes and RepeatTimes are bound as two separate Lua properties. Each getter and
	/// setter pair reads and writes only its own C# member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mRepeatTimes(IntPtr l) {
		try {
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)checkSelf(l);
			pushValue(l,self.mRepeatTimes);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mRepeatTimes(IntPtr l) {
		try {
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.mRepeatTimes=v;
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
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)checkSelf(l);
			pushValue(l,self.TransitionsType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// TransitionsType is stored as an int, so Lua passes a number rather than a named value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_TransitionsType(IntPtr l) {
		try {
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)checkSelf(l);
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
	static public int get_Rotate(IntPtr l) {
		try {
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)checkSelf(l);
			pushValue(l,self.Rotate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Rotate is taken as a float. A non-numeric slot 2 fails checkType and leaves Rotate
	/// unchanged, because the assignment comes after the conversion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Rotate(IntPtr l) {
		try {
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.Rotate=v;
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
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)checkSelf(l);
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
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)checkSelf(l);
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
	static public int get_RepeatTimes(IntPtr l) {
		try {
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)checkSelf(l);
			pushValue(l,self.RepeatTimes);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_RepeatTimes(IntPtr l) {
		try {
			CommonUI.Action.RotateAction self=(CommonUI.Action.RotateAction)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.RepeatTimes=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Named properties pass both a getter and a setter, making them writable from Lua. Passing
	/// null for ACTIONTYPE's setter makes it read-only, and the false flag registers it as static
	/// rather than per instance.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Action.RotateAction");
		addMember(l,onUpdate);
		addMember(l,onStart);
		addMember(l,IsEnd);
		addMember(l,GetActionType);
		addMember(l,"ACTIONTYPE",get_ACTIONTYPE,null,false);
		addMember(l,"mRepeatTimes",get_mRepeatTimes,set_mRepeatTimes,true);
		addMember(l,"TransitionsType",get_TransitionsType,set_TransitionsType,true);
		addMember(l,"Rotate",get_Rotate,set_Rotate,true);
		addMember(l,"Duration",get_Duration,set_Duration,true);
		addMember(l,"RepeatTimes",get_RepeatTimes,set_RepeatTimes,true);
		createTypeMetatable(l,constructor, typeof(CommonUI.Action.RotateAction),typeof(CommonUI.Action.ActionBase));
	}
}
