/*
 * Binds the scroll edge bar to Lua: an overloaded Initialize plus three read-write members,
 * autoHide, enableFade and FADE_DURATION. Each setter reads slot 2 with checkType and assigns it
 * straight to the object. Each getter pushes the current value and reports one result. reg passes
 * no parent type to createTypeMetatable here, unlike the ScrollBar bindings.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonUI_Editor_UI_ScrollEdgeBar : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.Editor.UI.ScrollEdgeBar o;
			o=new CommonUI.Editor.UI.ScrollEdgeBar();
			pushValue(l,o);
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
			// argc counts self plus the arguments, so both overloads need argc equal to 4.
			// matchType then checks slots 2 to 4 against each signature in turn. A pan followed by
			// two strings takes the first branch. A pan followed by two UICompment objects takes
			// the second.
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(CommonUI.Editor.UI.UEScrollPanEx),typeof(string),typeof(string))){
				CommonUI.Editor.UI.ScrollEdgeBar self=(CommonUI.Editor.UI.ScrollEdgeBar)checkSelf(l);
				CommonUI.Editor.UI.UEScrollPanEx a1;
				checkType(l,2,out a1);
				string a2;
				checkType(l,3,out a2);
				string a3;
				checkType(l,4,out a3);
				self.Initialize(a1,a2,a3);
				return 0;
			}
			else if(matchType(l,argc,2,typeof(CommonUI.Editor.UI.UEScrollPanEx),typeof(CommonUI.UI.UICompment),typeof(CommonUI.UI.UICompment))){
				CommonUI.Editor.UI.ScrollEdgeBar self=(CommonUI.Editor.UI.ScrollEdgeBar)checkSelf(l);
				CommonUI.Editor.UI.UEScrollPanEx a1;
				checkType(l,2,out a1);
				CommonUI.UI.UICompment a2;
				checkType(l,3,out a2);
				CommonUI.UI.UICompment a3;
				checkType(l,4,out a3);
				self.Initialize(a1,a2,a3);
				return 0;
			}
			// Reached when no signature fits. Examples are a pan with one string and one
			// component, or Initialize(pan, "a") with only two arguments.
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_autoHide(IntPtr l) {
		try {
			CommonUI.Editor.UI.ScrollEdgeBar self=(CommonUI.Editor.UI.ScrollEdgeBar)checkSelf(l);
			pushValue(l,self.autoHide);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_autoHide(IntPtr l) {
		try {
			CommonUI.Editor.UI.ScrollEdgeBar self=(CommonUI.Editor.UI.ScrollEdgeBar)checkSelf(l);
			bool v;
			// autoHide and enableFade both convert slot 2 to bool, and FADE_DURATION converts it
			// to float. A value of the wrong type raises a Lua error through the catch block
			// instead of being assigned.
			checkType(l,2,out v);
			self.autoHide=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_enableFade(IntPtr l) {
		try {
			CommonUI.Editor.UI.ScrollEdgeBar self=(CommonUI.Editor.UI.ScrollEdgeBar)checkSelf(l);
			pushValue(l,self.enableFade);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_enableFade(IntPtr l) {
		try {
			CommonUI.Editor.UI.ScrollEdgeBar self=(CommonUI.Editor.UI.ScrollEdgeBar)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.enableFade=v;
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
			CommonUI.Editor.UI.ScrollEdgeBar self=(CommonUI.Editor.UI.ScrollEdgeBar)checkSelf(l);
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
			CommonUI.Editor.UI.ScrollEdgeBar self=(CommonUI.Editor.UI.ScrollEdgeBar)checkSelf(l);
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
		getTypeTable(l,"CommonUI.Editor.UI.ScrollEdgeBar");
		addMember(l,Initialize);
		// Each of the three members has a getter and a setter, so all of them are assignable from
		// Lua.
		addMember(l,"autoHide",get_autoHide,set_autoHide,true);
		addMember(l,"enableFade",get_enableFade,set_enableFade,true);
		addMember(l,"FADE_DURATION",get_FADE_DURATION,set_FADE_DURATION,true);
		createTypeMetatable(l,constructor, typeof(CommonUI.Editor.UI.ScrollEdgeBar));
	}
}
