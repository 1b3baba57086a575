/*
 * Exposes the Transitions type to Lua scripts through SLua. reg builds a type table named
 * CommonUI.Action.Transitions and fills it with one static function and seventeen read-only static
 * fields. It then attaches a metatable whose constructor creates a Transitions with no arguments.
 * Each callback follows the Lua C-function convention: it reads arguments from the Lua stack,
 * pushes results and returns how many it pushed. A managed exception is caught inside the callback
 * and reported as a Lua error carrying the exception text.
 */
using System;
using LuaInterface;
using SLua;
using CommonUI.Action;
public class Lua_CommonUI_Action_Transitions : LuaObject {
	/// <summary>
	/// The attribute marks the method as a native callback of the LuaCSFunction delegate type,
	/// which ahead-of-time platforms such as IL2CPP require before a static method can be handed to
	/// native Lua code.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			Transitions o;
			// No Lua arguments are read, so any values passed with the call are ignored.
			o=new Transitions();
			// pushValue leaves the new object on the stack, and returning 1 tells Lua that one
			// result was pushed.
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// luaL_error raises a Lua error whose message is the full ToString text of the
			// exception, including its stack trace.
			LuaDLL.luaL_error(l, e.ToString());
		}
		// Reached only if the error call returns; 0 reports that no results were pushed.
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetTransitionValue_s(IntPtr l) {
		try {
			System.Int32 a1;
			// There is no self on the stack, so the first argument is at index 1 and the second at
			// index 2; a Lua call GetTransitionValue(x, 0.5) maps x to a1 and 0.5 to a2.
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			// The value itself comes entirely from Transitions.GetTransitionValue; this wrapper
			// only converts the arguments and the result.
			var ret=Transitions.GetTransitionValue(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_LINEAR(IntPtr l) {
		try {
			// Static getter with no checkSelf; it pushes the field's value at the moment Lua reads
			// it rather than a value captured at registration.
			pushValue(l, CommonUI.Action.Transitions.LINEAR);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_EASE_IN(IntPtr l) {
		try {
			pushValue(l, CommonUI.Action.Transitions.EASE_IN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_EASE_OUT(IntPtr l) {
		try {
			pushValue(l, CommonUI.Action.Transitions.EASE_OUT);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_EASE_IN_OUT(IntPtr l) {
		try {
			pushValue(l, CommonUI.Action.Transitions.EASE_IN_OUT);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_EASE_OUT_IN(IntPtr l) {
		try {
			pushValue(l, CommonUI.Action.Transitions.EASE_OUT_IN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_EASE_IN_BACK(IntPtr l) {
		try {
			// The BACK, ELASTIC and BOUNCE getters repeat the same pattern, one callback per
			// field, each pushing exactly one value.
			pushValue(l, CommonUI.Action.Transitions.EASE_IN_BACK);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_EASE_OUT_BACK(IntPtr l) {
		try {
			pushValue(l, CommonUI.Action.Transitions.EASE_OUT_BACK);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_EASE_IN_OUT_BACK(IntPtr l) {
		try {
			pushValue(l, CommonUI.Action.Transitions.EASE_IN_OUT_BACK);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_EASE_OUT_IN_BACK(IntPtr l) {
		try {
			pushValue(l, CommonUI.Action.Transitions.EASE_OUT_IN_BACK);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_EASE_IN_ELASTIC(IntPtr l) {
		try {
			pushValue(l, CommonUI.Action.Transitions.EASE_IN_ELASTIC);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_EASE_OUT_ELASTIC(IntPtr l) {
		try {
			pushValue(l, CommonUI.Action.Transitions.EASE_OUT_ELASTIC);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_EASE_IN_OUT_ELASTIC(IntPtr l) {
		try {
			pushValue(l, CommonUI.Action.Transitions.EASE_IN_OUT_ELASTIC);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_EASE_OUT_IN_ELASTIC(IntPtr l) {
		try {
			pushValue(l, CommonUI.Action.Transitions.EASE_OUT_IN_ELASTIC);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_EASE_IN_BOUNCE(IntPtr l) {
		try {
			pushValue(l, CommonUI.Action.Transitions.EASE_IN_BOUNCE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_EASE_OUT_BOUNCE(IntPtr l) {
		try {
			pushValue(l, CommonUI.Action.Transitions.EASE_OUT_BOUNCE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_EASE_IN_OUT_BOUNCE(IntPtr l) {
		try {
			pushValue(l, CommonUI.Action.Transitions.EASE_IN_OUT_BOUNCE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_EASE_OUT_IN_BOUNCE(IntPtr l) {
		try {
			pushValue(l, CommonUI.Action.Transitions.EASE_OUT_IN_BOUNCE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// Must run once per Lua state before scripts use CommonUI.Action.Transitions, since it creates
	/// the type table they look up.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Action.Transitions");
		// The _s suffix marks a callback that reads no self, so it is registered as a function on
		// the type table rather than on instances.
		addMember(l,GetTransitionValue_s);
		// The null setter makes each field read-only from Lua, and false registers the getter as
		// static, matching the fact that it never calls checkSelf.
		addMember(l,"LINEAR",get_LINEAR,null,false);
		addMember(l,"EASE_IN",get_EASE_IN,null,false);
		addMember(l,"EASE_OUT",get_EASE_OUT,null,false);
		addMember(l,"EASE_IN_OUT",get_EASE_IN_OUT,null,false);
		addMember(l,"EASE_OUT_IN",get_EASE_OUT_IN,null,false);
		addMember(l,"EASE_IN_BACK",get_EASE_IN_BACK,null,false);
		addMember(l,"EASE_OUT_BACK",get_EASE_OUT_BACK,null,false);
		addMember(l,"EASE_IN_OUT_BACK",get_EASE_IN_OUT_BACK,null,false);
		addMember(l,"EASE_OUT_IN_BACK",get_EASE_OUT_IN_BACK,null,false);
		addMember(l,"EASE_IN_ELASTIC",get_EASE_IN_ELASTIC,null,false);
		addMember(l,"EASE_OUT_ELASTIC",get_EASE_OUT_ELASTIC,null,false);
		addMember(l,"EASE_IN_OUT_ELASTIC",get_EASE_IN_OUT_ELASTIC,null,false);
		addMember(l,"EASE_OUT_IN_ELASTIC",get_EASE_OUT_IN_ELASTIC,null,false);
		addMember(l,"EASE_IN_BOUNCE",get_EASE_IN_BOUNCE,null,false);
		addMember(l,"EASE_OUT_BOUNCE",get_EASE_OUT_BOUNCE,null,false);
		addMember(l,"EASE_IN_OUT_BOUNCE",get_EASE_IN_OUT_BOUNCE,null,false);
		addMember(l,"EASE_OUT_IN_BOUNCE",get_EASE_OUT_IN_BOUNCE,null,false);
		// Must come after every addMember call, because it finishes the table opened by
		// getTypeTable and binds constructor as the way Lua creates instances.
		createTypeMetatable(l,constructor, typeof(Transitions));
	}
}
