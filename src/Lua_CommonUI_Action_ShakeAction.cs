/*
 * Binds CommonUI.Action.ShakeAction for Lua through SLua, following the same pattern as the
 * ScaleActionEx binding: reg builds a type table from the static wrappers and attaches it to the
 * ActionBase type. Each wrapper reads its target from stack slot 1 and any arguments from slot 2
 * onward, forwards the call or field access to the C# object, pushes results and returns their
 * count. Besides onStart, onUpdate, IsEnd and GetActionType, scripts can call Delay and read or
 * write seven instance fields and one static constant. Exceptions are reported back to Lua as
 * errors with the exception text.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_CommonUI_Action_ShakeAction : LuaObject {
	public Lua_CommonUI_Action_ShakeAction() {}

	/// <summary>
	/// Takes no Lua arguments, so fields keep their defaults until scripts assign them through the
	/// setters below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.Action.ShakeAction o;
			o=new CommonUI.Action.ShakeAction();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// Reporting the full exception text keeps the C# stack trace visible in the Lua error
			// message.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Delay(IntPtr l) {
		try {
			// The cast throws, and the catch below reports it, when the script calls through
			// something other than a ShakeAction.
			CommonUI.Action.ShakeAction self=(CommonUI.Action.ShakeAction)checkSelf(l);
			CommonUI.Action.IActionCompment a1;
			checkType<CommonUI.Action.IActionCompment>(l,2,out a1);
			System.Single a2;
			// Delay takes the same argument shape as onUpdate: action:Delay(comp, 0.5) gives a1 =
			// comp from slot 2 and a2 = 0.5 from slot 3.
			checkType(l,3,out a2);
			self.Delay(a1,a2);
			// No values are pushed, so Lua receives none from this call.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int onUpdate(IntPtr l) {
		try {
			CommonUI.Action.ShakeAction self=(CommonUI.Action.ShakeAction)checkSelf(l);
			CommonUI.Action.IActionCompment a1;
			checkType<CommonUI.Action.IActionCompment>(l,2,out a1);
			System.Single a2;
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
			CommonUI.Action.ShakeAction self=(CommonUI.Action.ShakeAction)checkSelf(l);
			CommonUI.Action.IActionCompment a1;
			checkType<CommonUI.Action.IActionCompment>(l,2,out a1);
			// onStart takes only the component, so slot 3 and beyond are never read.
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
			CommonUI.Action.ShakeAction self=(CommonUI.Action.ShakeAction)checkSelf(l);
			System.Boolean v=self.IsEnd();
			// The flag goes back as a Lua boolean, so scripts can test it directly in a condition.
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
			CommonUI.Action.ShakeAction self=(CommonUI.Action.ShakeAction)checkSelf(l);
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
			// Reads a static member, so no self is checked and the getter works without an
			// instance.
			pushValue(l,CommonUI.Action.ShakeAction.ACTIONTYPE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mRepeatTimes(IntPtr l) {
		try {
			CommonUI.Action.ShakeAction self=(CommonUI.Action.ShakeAction)checkSelf(l);
			// The pushValue overload is chosen at compile time from the field's C# type.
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
			CommonUI.Action.ShakeAction self=(CommonUI.Action.ShakeAction)checkSelf(l);
			System.Int32 v;
			// Integer fields read slot 2 into an Int32, while the float fields below read a
			// Single; a script writing action.mRepeatTimes = 3 lands here with 3 in slot 2.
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
			CommonUI.Action.ShakeAction self=(CommonUI.Action.ShakeAction)checkSelf(l);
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
			CommonUI.Action.ShakeAction self=(CommonUI.Action.ShakeAction)checkSelf(l);
			System.Int32 v;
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
	static public int get_StartRotate(IntPtr l) {
		try {
			CommonUI.Action.ShakeAction self=(CommonUI.Action.ShakeAction)checkSelf(l);
			pushValue(l,self.StartRotate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_StartRotate(IntPtr l) {
		try {
			CommonUI.Action.ShakeAction self=(CommonUI.Action.ShakeAction)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.StartRotate=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TargetRotate(IntPtr l) {
		try {
			CommonUI.Action.ShakeAction self=(CommonUI.Action.ShakeAction)checkSelf(l);
			pushValue(l,self.TargetRotate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_TargetRotate(IntPtr l) {
		try {
			CommonUI.Action.ShakeAction self=(CommonUI.Action.ShakeAction)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.TargetRotate=v;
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
			CommonUI.Action.ShakeAction self=(CommonUI.Action.ShakeAction)checkSelf(l);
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
			CommonUI.Action.ShakeAction self=(CommonUI.Action.ShakeAction)checkSelf(l);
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
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DelayTime(IntPtr l) {
		try {
			CommonUI.Action.ShakeAction self=(CommonUI.Action.ShakeAction)checkSelf(l);
			pushValue(l,self.DelayTime);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_DelayTime(IntPtr l) {
		try {
			CommonUI.Action.ShakeAction self=(CommonUI.Action.ShakeAction)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.DelayTime=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CurrentCycle(IntPtr l) {
		try {
			CommonUI.Action.ShakeAction self=(CommonUI.Action.ShakeAction)checkSelf(l);
			pushValue(l,self.CurrentCycle);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CurrentCycle(IntPtr l) {
		try {
			CommonUI.Action.ShakeAction self=(CommonUI.Action.ShakeAction)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// Assigning CurrentCycle from Lua overwrites the field directly, with no range check
			// in this wrapper.
			self.CurrentCycle=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registration order matters: the addMember calls go between getTypeTable, which opens the
	/// table under the full C# type name, and createTypeMetatable, which ends the sequence.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Action.ShakeAction");
		// Methods are registered without an explicit name, unlike the properties below, which pass
		// one.
		addMember(l,Delay);
		addMember(l,onUpdate);
		addMember(l,onStart);
		addMember(l,IsEnd);
		addMember(l,GetActionType);
		// ACTIONTYPE gets no setter, so Lua can only read it, and its false flag sets it apart
		// from the seven instance fields after it, which pass both accessors and true.
		addMember(l,"ACTIONTYPE",get_ACTIONTYPE,null,false);
		addMember(l,"mRepeatTimes",get_mRepeatTimes,set_mRepeatTimes,true);
		addMember(l,"TransitionsType",get_TransitionsType,set_TransitionsType,true);
		addMember(l,"StartRotate",get_StartRotate,set_StartRotate,true);
		addMember(l,"TargetRotate",get_TargetRotate,set_TargetRotate,true);
		addMember(l,"Duration",get_Duration,set_Duration,true);
		addMember(l,"DelayTime",get_DelayTime,set_DelayTime,true);
		addMember(l,"CurrentCycle",get_CurrentCycle,set_CurrentCycle,true);
		// The constructor wrapper backs object creation from Lua, and ActionBase is named as the
		// parent type of this binding.
		createTypeMetatable(l,constructor, typeof(CommonUI.Action.ShakeAction),typeof(CommonUI.Action.ActionBase));
	}
}
