/*
 * Binds CPJResource to Lua. reg registers four instance methods, a static factory that builds a
 * resource from a string, a read-only Loader property, and a constructor that wraps a CPJLoader.
 * Instance callbacks first recover the C# object from the Lua self argument with checkSelf, then
 * read any further arguments from index 2 on.
 */
using System;
using LuaInterface;
using SLua;
using CommonUI.Cell;
using CommonUI.Cell.Game;
public class Lua_CommonUI_Cell_CPJResource : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CPJResource o;
			CPJLoader a1;
			// Index 1 holds the type table that the constructor was called through, so the loader
			// argument is read from index 2.
			checkType<CPJLoader>(l,2,out a1);
			o=new CPJResource(a1);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Dispose(IntPtr l) {
		try {
			CPJResource self=(CPJResource)checkSelf(l);
			self.Dispose();
			// Dispose produces no value, so nothing is pushed.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetAtlas(IntPtr l) {
		try {
			CPJResource self=(CPJResource)checkSelf(l);
			System.String a1;
			// Index 1 is self, so the string key comes from index 2.
			checkType(l,2,out a1);
			var ret=self.GetAtlas(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetSetImages(IntPtr l) {
		try {
			CPJResource self=(CPJResource)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.GetSetImages(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetSpriteMeta(IntPtr l) {
		try {
			CPJResource self=(CPJResource)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.GetSpriteMeta(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int CreateResourceFromXML_s(IntPtr l) {
		try {
			System.String a1;
			// Static factory with no self, so its string argument is at index 1.
			checkType(l,1,out a1);
			var ret=CPJResource.CreateResourceFromXML(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Loader(IntPtr l) {
		try {
			CPJResource self=(CPJResource)checkSelf(l);
			pushValue(l,self.Loader);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Cell.CPJResource");
		addMember(l,Dispose);
		addMember(l,GetAtlas);
		addMember(l,GetSetImages);
		addMember(l,GetSpriteMeta);
		addMember(l,CreateResourceFromXML_s);
		// true registers Loader as an instance property read through self, and the null setter
		// keeps it read-only.
		addMember(l,"Loader",get_Loader,null,true);
		createTypeMetatable(l,constructor, typeof(CPJResource));
	}
}
