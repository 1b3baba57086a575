/*
 * Binds the scroll bar type to Lua with a static factory, an Initialize method and two read-write
 * members, hasScroll and FADE_DURATION. reg names UECanvasClip as the parent type, so members not
 * registered here are looked up through that type's bindings. Every function follows one pattern:
 * take self from slot 1, convert the later slots with checkType, call the C# member, push a result
 * if there is one, and turn exceptions into Lua errors.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonUI_Editor_UI_ScrollBar : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.Editor.UI.ScrollBar o;
			o=new CommonUI.Editor.UI.ScrollBar();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Create_s(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEScrollPanEx a1;
			checkType(l,1,out a1);
			var ret=CommonUI.Editor.UI.ScrollBar.Create(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Initialize(IntPtr l) {
		try {
			// Initialize takes the scroll pan from slot 2 and the image box from slot 3. It
			// returns nothing, so zero results are reported to Lua.
			CommonUI.Editor.UI.ScrollBar self=(CommonUI.Editor.UI.ScrollBar)checkSelf(l);
			CommonUI.Editor.UI.UEScrollPanEx a1;
			checkType(l,2,out a1);
			CommonUI.Editor.UI.UEImageBox a2;
			checkType(l,3,out a2);
			self.Initialize(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_hasScroll(IntPtr l) {
		try {
			CommonUI.Editor.UI.ScrollBar self=(CommonUI.Editor.UI.ScrollBar)checkSelf(l);
			pushValue(l,self.hasScroll);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_hasScroll(IntPtr l) {
		try {
			CommonUI.Editor.UI.ScrollBar self=(CommonUI.Editor.UI.ScrollBar)checkSelf(l);
			bool v;
			// Slot 2 is converted to bool before assignment, so hasScroll only ever receives a
			// boolean from this path.
			checkType(l,2,out v);
			self.hasScroll=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_FADE_DURATION(IntPtr l) {
		try {
			CommonUI.Editor.UI.ScrollBar self=(CommonUI.Editor.UI.ScrollBar)checkSelf(l);
			pushValue(l,self.FADE_DURATION);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_FADE_DURATION(IntPtr l) {
		try {
			CommonUI.Editor.UI.ScrollBar self=(CommonUI.Editor.UI.ScrollBar)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.FADE_DURATION=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Editor.UI.ScrollBar");
		addMember(l,Create_s);
		addMember(l,Initialize);
		// Both a getter and a setter are supplied, so Lua can read and assign hasScroll and
		// FADE_DURATION like plain fields.
		addMember(l,"hasScroll",get_hasScroll,set_hasScroll,true);
		addMember(l,"FADE_DURATION",get_FADE_DURATION,set_FADE_DURATION,true);
		// The second type argument is the parent, which lets a ScrollBar in Lua also answer to the
		// members bound for UECanvasClip.
		createTypeMetatable(l,constructor, typeof(CommonUI.Editor.UI.ScrollBar),typeof(CommonUI.Editor.UI.UECanvasClip));
	}
}
