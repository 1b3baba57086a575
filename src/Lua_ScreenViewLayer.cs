/*
 * Exposes ScreenViewLayer to Lua as a subtype of ScreenView, adding a static view registry and
 * navigation between named views. RegViews_s, UnRegView_s and GetView_s are static and read from
 * index 1. The navigation methods act on the layer at index 1 and read from index 2. Methods that
 * forward extra arguments collect every remaining Lua value into an object array. Three fields are
 * exposed, and only fadeSpeed is writable.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_ScreenViewLayer : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RegViews_s(IntPtr l) {
		try {
			IScreenViewProxy a1;
			checkType(l,1,out a1);
			// The IScreenViewProxy comes from index 1, and RegViews' result is pushed back as the
			// single return value.
			var ret=ScreenViewLayer.RegViews(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UnRegView_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			// Views are removed by their string name; nothing is returned.
			ScreenViewLayer.UnRegView(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetView_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			// The view looked up by name is pushed as it comes back from GetView.
			var ret=ScreenViewLayer.GetView(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnAppPause(IntPtr l) {
		try {
			// ScreenViewLayer has its own OnAppPause wrapper, which checks self as a
			// ScreenViewLayer rather than a ScreenView.
			ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			self.OnAppPause(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int NavBack(IntPtr l) {
		try {
			ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
			self.NavBack();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int NavTo(IntPtr l) {
		try {
			ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			self.NavTo(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int NavToWithArgs(IntPtr l) {
		try {
			ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			object[] a2;
			// checkParams gathers every value from index 3 to the top of the stack into one array.
			// NavToWithArgs("shop", x, y) forwards {x, y}.
			checkParams(l,3,out a2);
			self.NavToWithArgs(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Push(IntPtr l) {
		try {
			ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			object[] a2;
			checkParams(l,3,out a2);
			// Push, Replace and ReplaceTop read the same shape: a view name, then any number of
			// extra values.
			self.Push(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Replace(IntPtr l) {
		try {
			ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			object[] a2;
			checkParams(l,3,out a2);
			self.Replace(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReplaceTop(IntPtr l) {
		try {
			ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			object[] a2;
			checkParams(l,3,out a2);
			self.ReplaceTop(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PopSafe(IntPtr l) {
		try {
			ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
			ScreenView a1;
			// The view to pop is passed explicitly as a ScreenView at index 2.
			checkType(l,2,out a1);
			self.PopSafe(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Pop(IntPtr l) {
		try {
			ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
			// Pop and PopToRoot take no arguments besides the layer.
			self.Pop();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PopToRoot(IntPtr l) {
		try {
			ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
			self.PopToRoot();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PopTo(IntPtr l) {
		try {
			ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			object[] a2;
			checkParams(l,3,out a2);
			// The int is read first and the extra values from index 3, so PopTo(2, a, b) forwards
			// 2 and {a, b}.
			self.PopTo(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_fadeSpeed(IntPtr l) {
		try {
			ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
			pushValue(l,self.fadeSpeed);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_fadeSpeed(IntPtr l) {
		try {
			ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
			float v;
			checkType(l,2,out v);
			// The float from index 2 overwrites fadeSpeed directly.
			self.fadeSpeed=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_currentState(IntPtr l) {
		try {
			ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
			// currentState goes through pushValue rather than pushEnum, so SLua's general
			// conversion decides how it appears in Lua.
			pushValue(l,self.currentState);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_currentView(IntPtr l) {
		try {
			ScreenViewLayer self=(ScreenViewLayer)checkSelf(l);
			pushValue(l,self.currentView);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"ScreenViewLayer");
		addMember(l,RegViews_s);
		addMember(l,UnRegView_s);
		addMember(l,GetView_s);
		addMember(l,OnAppPause);
		addMember(l,NavBack);
		addMember(l,NavTo);
		addMember(l,NavToWithArgs);
		addMember(l,Push);
		addMember(l,Replace);
		addMember(l,ReplaceTop);
		addMember(l,PopSafe);
		addMember(l,Pop);
		addMember(l,PopToRoot);
		addMember(l,PopTo);
		addMember(l,"fadeSpeed",get_fadeSpeed,set_fadeSpeed,true);
		// currentState and currentView have no setter, so scripts can only read them.
		addMember(l,"currentState",get_currentState,null,true);
		addMember(l,"currentView",get_currentView,null,true);
		// With ScreenView as the base type, a layer also answers to the ScreenView members bound
		// in Lua_ScreenView once that type is registered too.
		createTypeMetatable(l,null, typeof(ScreenViewLayer),typeof(ScreenView));
	}
}
