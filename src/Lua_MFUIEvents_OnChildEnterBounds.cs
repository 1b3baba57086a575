/*
 * Invoke takes the delegate from slot 1 and two ints from slots 2 and 3. It then returns the
 * delegate's result to Lua as a single value.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// MFUIEvents.OnChildEnterBounds: the delegate type of UIScrollPan.OnChildEnterBounds (CommonUI.UI.UIScrollPan.ScrollPanAddChildHandler).
/// Calling the table with a Lua function makes that delegate.
/// </summary>
public class Lua_MFUIEvents_OnChildEnterBounds : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.UI.UIScrollPan.ScrollPanAddChildHandler o;
			// Slot 2 is used because the called type table sits in slot 1.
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
			CommonUI.UI.UIScrollPan.ScrollPanAddChildHandler self=(CommonUI.UI.UIScrollPan.ScrollPanAddChildHandler)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			// The value returned by the delegate is pushed, so Lua sees exactly one result.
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
		getTypeTable(l,"MFUIEvents.OnChildEnterBounds");
		addMember(l,Invoke);
		// The constructor defined above is what runs when Lua calls this type table.
		createTypeMetatable(l,constructor, typeof(CommonUI.UI.UIScrollPan.ScrollPanAddChildHandler));
	}
}
