/*
 * Invoke takes the delegate from slot 1, then two ints and a DisplayNode from slots 2 to 4, and
 * pushes nothing. The constructor turns slot 2 into the delegate.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// MFUIEvents.OnChildExitBounds: the delegate type of UIScrollPan.OnChildExitBounds (CommonUI.UI.UIScrollPan.ScrollPanRemoveChildHandler).
/// Calling the table with a Lua function makes that delegate.
/// </summary>
public class Lua_MFUIEvents_OnChildExitBounds : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.UI.UIScrollPan.ScrollPanRemoveChildHandler o;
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
			CommonUI.UI.UIScrollPan.ScrollPanRemoveChildHandler self=(CommonUI.UI.UIScrollPan.ScrollPanRemoveChildHandler)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			CommonUI.Node.DisplayNode a3;
			// Slot 4 must convert to a CommonUI.Node.DisplayNode before the delegate runs.
			checkType(l,4,out a3);
			self.Invoke(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MFUIEvents.OnChildExitBounds");
		addMember(l,Invoke);
		// The type is registered under the dotted MFUIEvents name given to getTypeTable.
		createTypeMetatable(l,constructor, typeof(CommonUI.UI.UIScrollPan.ScrollPanRemoveChildHandler));
	}
}
