/*
 * Exposes PropsItemData to Lua through SLua, with a constructor and getter and setter callbacks
 * for propsConfig and itemView that reg registers on the type table, with Item recorded as its
 * base type. Each callback reads its target from the Lua stack and returns how many values it
 * pushed. Any C# exception becomes a Lua error carrying the exception text.
 */
using System;
using com.GardeVan.Protocol;
using LuaInterface;
using SLua;
using UnityEngine;

public class Lua_PropsItemData : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			PropsItemData o;
			o=new PropsItemData();
			// The pushed object is the one return value, which is why the method returns 1.
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_propsConfig(IntPtr l) {
		try {
			PropsItemData self=(PropsItemData)checkSelf(l);
			pushValue(l,self.propsConfig);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_propsConfig(IntPtr l) {
		try {
			PropsItemData self=(PropsItemData)checkSelf(l);
			PropsConfig v;
			// Stack slot 2 holds the value being assigned, and slot 1 is the instance read by
			// checkSelf; a setter pushes nothing, so it returns 0.
			checkType(l,2,out v);
			self.propsConfig=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_itemView(IntPtr l) {
		try {
			PropsItemData self=(PropsItemData)checkSelf(l);
			pushValue(l,self.itemView);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_itemView(IntPtr l) {
		try {
			PropsItemData self=(PropsItemData)checkSelf(l);
			ItemView v;
			checkType(l,2,out v);
			self.itemView=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"PropsItemData");
		addMember(l,"propsConfig",get_propsConfig,set_propsConfig,true);
		addMember(l,"itemView",get_itemView,set_itemView,true);
		// Passing typeof(Item) as the second type links the PropsItemData metatable to Item as its
		// parent.
		createTypeMetatable(l,constructor, typeof(PropsItemData),typeof(Item));
	}
}
