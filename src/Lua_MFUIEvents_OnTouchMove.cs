/*
 * Lets Lua create and fire the touch-move handler type, whose only argument is a DisplayNode. reg
 * fills the type table with Invoke and hooks up constructor; exceptions in either are raised in
 * Lua as errors carrying the exception text.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// MFUIEvents.OnTouchMove: the delegate type of DisplayNode.OnTouchMove (CommonUI.Node.DisplayNode.TouchMoveEventHandler).
/// Calling the table with a Lua function makes that delegate.
/// </summary>
public class Lua_MFUIEvents_OnTouchMove : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode.TouchMoveEventHandler o;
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
			CommonUI.Node.DisplayNode.TouchMoveEventHandler self=(CommonUI.Node.DisplayNode.TouchMoveEventHandler)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			checkType(l,2,out a1);
			// Returns 0 after the call, so Lua gets no result from the handler.
			self.Invoke(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MFUIEvents.OnTouchMove");
		addMember(l,Invoke);
		createTypeMetatable(l,constructor, typeof(CommonUI.Node.DisplayNode.TouchMoveEventHandler));
	}
}
