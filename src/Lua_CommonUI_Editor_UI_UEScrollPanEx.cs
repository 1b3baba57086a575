/*
 * Binds the extended scroll pan to Lua: an overloaded Initialize, viewport and content-size
 * queries, an isAutoScroll check and the OnInitialize event. Its parent is UEScrollPan, whose own
 * parent is UIScrollPan, so onRead and Dispose reach it through that chain. The ScrollBar and
 * ScrollEdgeBar bindings take objects of this type as their pan argument.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonUI_Editor_UI_UEScrollPanEx : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEScrollPanEx o;
			o=new CommonUI.Editor.UI.UEScrollPanEx();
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
			// Initialize picks an overload by argument count. With only self (argc 1), the
			// parameterless Initialize runs. With four more values typed float, float, int, int at
			// slots 2 to 5, the second overload runs. For example, pan:Initialize(0.5, 1, 10, 20)
			// takes the second branch, while three arguments match neither and raise the error
			// below.
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2)){
				CommonUI.Editor.UI.UEScrollPanEx self=(CommonUI.Editor.UI.UEScrollPanEx)checkSelf(l);
				self.Initialize();
				return 0;
			}
			else if(matchType(l,argc,2,typeof(float),typeof(float),typeof(int),typeof(int))){
				CommonUI.Editor.UI.UEScrollPanEx self=(CommonUI.Editor.UI.UEScrollPanEx)checkSelf(l);
				float a1;
				checkType(l,2,out a1);
				float a2;
				checkType(l,3,out a2);
				int a3;
				checkType(l,4,out a3);
				int a4;
				checkType(l,5,out a4);
				self.Initialize(a1,a2,a3,a4);
				return 0;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetViewPort(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEScrollPanEx self=(CommonUI.Editor.UI.UEScrollPanEx)checkSelf(l);
			// GetViewPort and GetContentRealSize push whatever the C# methods return, as a single
			// result.
			var ret=self.GetViewPort();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetContentRealSize(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEScrollPanEx self=(CommonUI.Editor.UI.UEScrollPanEx)checkSelf(l);
			var ret=self.GetContentRealSize();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int isAutoScroll(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEScrollPanEx self=(CommonUI.Editor.UI.UEScrollPanEx)checkSelf(l);
			// isAutoScroll is a method, not a property, so Lua must call it with parentheses to
			// get its value.
			var ret=self.isAutoScroll();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_OnInitialize(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEScrollPanEx self=(CommonUI.Editor.UI.UEScrollPanEx)checkSelf(l);
			pushValue(l,self.OnInitialize);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnInitialize(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEScrollPanEx self=(CommonUI.Editor.UI.UEScrollPanEx)checkSelf(l);
			CommonUI.UI.UIScrollBase.UIEventHandler v;
			// checkDelegate reports in op how the Lua value should be applied. A value of 0
			// replaces the handler, 1 adds it and 2 removes it. Any other code leaves OnInitialize
			// unchanged.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnInitialize=v;
			else if(op==1) self.OnInitialize+=v;
			else if(op==2) self.OnInitialize-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Editor.UI.UEScrollPanEx");
		addMember(l,Initialize);
		addMember(l,GetViewPort);
		addMember(l,GetContentRealSize);
		addMember(l,isAutoScroll);
		// OnInitialize has both accessors, and the setter supports assignment, adding and removing
		// through the op code above.
		addMember(l,"OnInitialize",get_OnInitialize,set_OnInitialize,true);
		createTypeMetatable(l,constructor, typeof(CommonUI.Editor.UI.UEScrollPanEx),typeof(CommonUI.Editor.UI.UEScrollPan));
	}
}
