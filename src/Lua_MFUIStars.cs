/*
 * Binds MFUIStars, a DisplayNode subclass, for Lua. The constructor takes five arguments, and the
 * bound members set the two star images, show the stars on a DisplayNode, and expose the imgStars
 * array and the read-only Width and Height. Scripts create the node, call SetStarImages, and then
 * call ShowLight or ShowAll on a target node.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MFUIStars : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int a1;
			// Index 1 holds the type table the call was made on, so the five constructor arguments
			// are read from indexes 2 to 6 as int, int, float, int, bool.
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			float a3;
			checkType(l,4,out a3);
			int a4;
			checkType(l,5,out a4);
			bool a5;
			checkType(l,6,out a5);
			MFUIStars o;
			o=new MFUIStars(a1,a2,a3,a4,a5);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetStarImages(IntPtr l) {
		try {
			MFUIStars self=(MFUIStars)checkSelf(l);
			CommonUI.Display.Image a1;
			checkType(l,2,out a1);
			CommonUI.Display.Image a2;
			checkType(l,3,out a2);
			// The two images are read from indexes 2 and 3 in order.
			self.SetStarImages(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowLight(IntPtr l) {
		try {
			MFUIStars self=(MFUIStars)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			checkType(l,2,out a1);
			self.ShowLight(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowAll(IntPtr l) {
		try {
			MFUIStars self=(MFUIStars)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			checkType(l,2,out a1);
			// Unlike ShowLight, ShowAll returns a value, which is pushed as one Lua result.
			var ret=self.ShowAll(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_imgStars(IntPtr l) {
		try {
			MFUIStars self=(MFUIStars)checkSelf(l);
			pushValue(l,self.imgStars);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_imgStars(IntPtr l) {
		try {
			MFUIStars self=(MFUIStars)checkSelf(l);
			CommonUI.Editor.UI.UEImageBox[] v;
			// Replaces the whole array with one converted from the Lua value at index 2, not
			// single elements of it.
			checkType(l,2,out v);
			self.imgStars=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Width(IntPtr l) {
		try {
			MFUIStars self=(MFUIStars)checkSelf(l);
			// Width and Height are registered with null setters, so Lua can only read them.
			pushValue(l,self.Width);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Height(IntPtr l) {
		try {
			MFUIStars self=(MFUIStars)checkSelf(l);
			pushValue(l,self.Height);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MFUIStars");
		addMember(l,SetStarImages);
		addMember(l,ShowLight);
		addMember(l,ShowAll);
		addMember(l,"imgStars",get_imgStars,set_imgStars,true);
		addMember(l,"Width",get_Width,null,true);
		addMember(l,"Height",get_Height,null,true);
		// Registering the constructor makes MFUIStars(...) callable from Lua; DisplayNode is named
		// as the base type.
		createTypeMetatable(l,constructor, typeof(MFUIStars),typeof(CommonUI.Node.DisplayNode));
	}
}
