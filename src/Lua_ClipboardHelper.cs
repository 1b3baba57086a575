/*
 * Binds ClipboardHelper for Lua: a constructor and two static calls, one pushing the clipboard
 * text back and one copying the string at slot 1.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_ClipboardHelper : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			ClipboardHelper o;
			o=new ClipboardHelper();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getClipBoard_s(IntPtr l) {
		try {
			// Returning 1 tells Lua that one value, the clipboard text, is on the stack.
			var ret=ClipboardHelper.getClipBoard();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int copyToClipBoard_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			ClipboardHelper.copyToClipBoard(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"ClipboardHelper");
		addMember(l,getClipBoard_s);
		addMember(l,copyToClipBoard_s);
		createTypeMetatable(l,constructor, typeof(ClipboardHelper));
	}
}
