/*
 * Invoke takes the delegate from slot 1 and a UITextInput from slot 2. It calls the delegate and
 * returns no values to Lua.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// MFUIEvents.OnInputFinish: the delegate type of UITextInput.OnInputFinishCallBack (CommonUI.UI.UITextInput.InputFinishCallBack).
/// Calling the table with a Lua function makes that delegate.
/// </summary>
public class Lua_MFUIEvents_OnInputFinish : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.UI.UITextInput.InputFinishCallBack o;
			// Slot 2 holds the function because the called type table occupies slot 1.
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
			CommonUI.UI.UITextInput.InputFinishCallBack self=(CommonUI.UI.UITextInput.InputFinishCallBack)checkSelf(l);
			CommonUI.UI.UITextInput a1;
			checkType(l,2,out a1);
			// Nothing is pushed afterward, so the Lua call yields no values.
			self.Invoke(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MFUIEvents.OnInputFinish");
		addMember(l,Invoke);
		createTypeMetatable(l,constructor, typeof(CommonUI.UI.UITextInput.InputFinishCallBack));
	}
}
