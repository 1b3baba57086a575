/*
 * Binds the extended image box to Lua. It exposes transform setters and getters for anchor point,
 * per-axis scale and rotation, a Visit call that takes a graphics object, and five read-write
 * properties. reg registers the methods first and then the properties, and it declares UEImageBox
 * as the parent, so base-type members are reached through that type's bindings. Every wrapper
 * reads self from slot 1, converts the remaining slots with checkType, calls the matching C#
 * member and pushes at most one value back.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonUI_Editor_UI_UEImageBoxEx : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEImageBoxEx o;
			o=new CommonUI.Editor.UI.UEImageBoxEx();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetAnchorPoint(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEImageBoxEx self=(CommonUI.Editor.UI.UEImageBoxEx)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			self.SetAnchorPoint(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Visit(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEImageBoxEx self=(CommonUI.Editor.UI.UEImageBoxEx)checkSelf(l);
			CommonUI.Display.Graphics a1;
			checkType(l,2,out a1);
			self.Visit(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetScaleX(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEImageBoxEx self=(CommonUI.Editor.UI.UEImageBoxEx)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			self.SetScaleX(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetScaleY(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEImageBoxEx self=(CommonUI.Editor.UI.UEImageBoxEx)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			self.SetScaleY(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetRotate(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEImageBoxEx self=(CommonUI.Editor.UI.UEImageBoxEx)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			self.SetRotate(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetScaleX(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEImageBoxEx self=(CommonUI.Editor.UI.UEImageBoxEx)checkSelf(l);
			var ret=self.GetScaleX();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetScaleY(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEImageBoxEx self=(CommonUI.Editor.UI.UEImageBoxEx)checkSelf(l);
			var ret=self.GetScaleY();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetRotate(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEImageBoxEx self=(CommonUI.Editor.UI.UEImageBoxEx)checkSelf(l);
			var ret=self.GetRotate();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AnchorPoint(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEImageBoxEx self=(CommonUI.Editor.UI.UEImageBoxEx)checkSelf(l);
			pushValue(l,self.AnchorPoint);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_AnchorPoint(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEImageBoxEx self=(CommonUI.Editor.UI.UEImageBoxEx)checkSelf(l);
			// The setter expects one Point2D object at slot 2, not two numbers. SetAnchorPoint is
			// the entry point that accepts two floats.
			CommonUI.Gemo.Point2D v;
			checkType(l,2,out v);
			self.AnchorPoint=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Rotate(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEImageBoxEx self=(CommonUI.Editor.UI.UEImageBoxEx)checkSelf(l);
			pushValue(l,self.Rotate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Rotate(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEImageBoxEx self=(CommonUI.Editor.UI.UEImageBoxEx)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.Rotate=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Scale(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEImageBoxEx self=(CommonUI.Editor.UI.UEImageBoxEx)checkSelf(l);
			pushValue(l,self.Scale);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Scale(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEImageBoxEx self=(CommonUI.Editor.UI.UEImageBoxEx)checkSelf(l);
			// Scale is a single float held separately from ScaleX and ScaleY. Any link between the
			// three is decided by the C# type, not by these bindings.
			float v;
			checkType(l,2,out v);
			self.Scale=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ScaleX(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEImageBoxEx self=(CommonUI.Editor.UI.UEImageBoxEx)checkSelf(l);
			pushValue(l,self.ScaleX);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ScaleX(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEImageBoxEx self=(CommonUI.Editor.UI.UEImageBoxEx)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.ScaleX=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ScaleY(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEImageBoxEx self=(CommonUI.Editor.UI.UEImageBoxEx)checkSelf(l);
			pushValue(l,self.ScaleY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ScaleY(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEImageBoxEx self=(CommonUI.Editor.UI.UEImageBoxEx)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.ScaleY=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Editor.UI.UEImageBoxEx");
		addMember(l,SetAnchorPoint);
		addMember(l,Visit);
		addMember(l,SetScaleX);
		addMember(l,SetScaleY);
		addMember(l,SetRotate);
		addMember(l,GetScaleX);
		addMember(l,GetScaleY);
		addMember(l,GetRotate);
		// All five properties are registered with both a getter and a setter, so every one of them
		// can be assigned from Lua.
		addMember(l,"AnchorPoint",get_AnchorPoint,set_AnchorPoint,true);
		addMember(l,"Rotate",get_Rotate,set_Rotate,true);
		addMember(l,"Scale",get_Scale,set_Scale,true);
		addMember(l,"ScaleX",get_ScaleX,set_ScaleX,true);
		addMember(l,"ScaleY",get_ScaleY,set_ScaleY,true);
		// UEImageBox is given as the parent, so lookups that miss this table continue in the base
		// image box bindings.
		createTypeMetatable(l,constructor, typeof(CommonUI.Editor.UI.UEImageBoxEx),typeof(CommonUI.Editor.UI.UEImageBox));
	}
}
