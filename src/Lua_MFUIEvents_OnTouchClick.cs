/*
 * Lets Lua create and fire the touch-click handler type, whose only argument is a DisplayNode. reg
 * fills the type table with Invoke and hooks up constructor; exceptions in either are raised in
 * Lua as errors carrying the exception text.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// MFUIEvents.OnTouchClick: the delegate type of DisplayNode.OnTouchClick (CommonUI.Node.DisplayNode.TouchClickEventHandler).
/// Calling the table with a Lua function makes that delegate.
/// </summary>
public class Lua_MFUIEvents_OnTouchClick : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode.TouchClickEventHandler o;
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
			CommonUI.Node.DisplayNode.TouchClickEventHandler self=(CommonUI.Node.DisplayNode.TouchClickEventHandler)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			// The node comes from index 2, because checkSelf has already taken the handler from
			// index 1.
			checkType(l,2,out a1);
			self.Invoke(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MFUIEvents.OnTouchClick");
		addMember(l,Invoke);
		createTypeMetatable(l,constructor, typeof(CommonUI.Node.DisplayNode.TouchClickEventHandler));
	}
}
