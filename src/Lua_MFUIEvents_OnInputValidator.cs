/*
 * Invoke takes the delegate from slot 1, a string from slot 2 and a char from slot 3. It pushes
 * the delegate's result as one Lua value.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// MFUIEvents.OnInputValidator: the delegate type of UITextInput.OnValidator (CommonUI.UI.UITextInput.Validator).
/// Calling the table with a Lua function makes that delegate.
/// </summary>
public class Lua_MFUIEvents_OnInputValidator : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.UI.UITextInput.Validator o;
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
			CommonUI.UI.UITextInput.Validator self=(CommonUI.UI.UITextInput.Validator)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			char a2;
			// checkType converts the Lua value in slot 3 into a C# char.
			checkType(l,3,out a2);
			var ret=self.Invoke(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MFUIEvents.OnInputValidator");
		addMember(l,Invoke);
		createTypeMetatable(l,constructor, typeof(CommonUI.UI.UITextInput.Validator));
	}
}
