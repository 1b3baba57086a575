/*
 * Invoke reads the delegate itself from slot 1 as its receiver and forwards an IActionCompment
 * from slot 2. It pushes no result. reg registers it under the dotted MFUIEvents name rather than
 * the C# delegate name.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// MFUIEvents.ActionFinishCallBack: the delegate type of ActionBase.ActionFinishCallBack (CommonUI.Action.ActionFinishCallBackHandler).
/// Calling the table with a Lua function makes that delegate.
/// </summary>
public class Lua_MFUIEvents_ActionFinishCallBack : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.Action.ActionFinishCallBackHandler o;
			// Slot 2 holds the function because slot 1 holds the type table being called.
			LuaDelegation.checkDelegate(l,2,out o);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Invoke(IntPtr l) {
		try {
			CommonUI.Action.ActionFinishCallBackHandler self=(CommonUI.Action.ActionFinishCallBackHandler)checkSelf(l);
			CommonUI.Action.IActionCompment a1;
			checkType(l,2,out a1);
			// Returns 0 afterward, so Lua receives nothing from this call.
			self.Invoke(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MFUIEvents.ActionFinishCallBack");
		addMember(l,Invoke);
		createTypeMetatable(l,constructor, typeof(CommonUI.Action.ActionFinishCallBackHandler));
	}
}
