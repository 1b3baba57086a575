/*
 * Lets Lua create and drive an EquipChongzhu01 node: the constructor turns two Lua functions into
 * TouchClickEventHandler delegates and pairs them with an EquipsItemData object. Show and Close
 * each forward one boolean, and Dispose forwards with no arguments. REBUILD_MATERIAL is a static
 * string exposed on the type itself. DisplayNode is registered as the parent type, so its Lua
 * members also apply to this node.
 */
using System;
using SLua;
using LuaInterface;
using CommonUI.Node;

public class Lua_EquipChongzhu01 : LuaObject {
	public Lua_EquipChongzhu01():base() {
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			EquipChongzhu01 o;
			CommonUI.Node.DisplayNode.TouchClickEventHandler a1;
			// Arguments start at slot 2 because slot 1 holds the type being called; checkDelegate
			// wraps the Lua function found at each slot in a C# delegate.
			LuaDelegation.checkDelegate(l,2,out a1);
			CommonUI.Node.DisplayNode.TouchClickEventHandler a2;
			LuaDelegation.checkDelegate(l,3,out a2);
			EquipsItemData a3;
			checkType(l,4,out a3);
			o=new EquipChongzhu01(a1,a2,a3);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Show(IntPtr l) {
		try {
			EquipChongzhu01 self=(EquipChongzhu01)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			// The boolean at slot 2 is forwarded unchanged, and no value is returned to Lua.
			self.Show(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Close(IntPtr l) {
		try {
			EquipChongzhu01 self=(EquipChongzhu01)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.Close(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Dispose(IntPtr l) {
		try {
			EquipChongzhu01 self=(EquipChongzhu01)checkSelf(l);
			self.Dispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_REBUILD_MATERIAL(IntPtr l) {
		try {
			pushValue(l,EquipChongzhu01.REBUILD_MATERIAL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_REBUILD_MATERIAL(IntPtr l) {
		try {
			string v;
			checkType(l,2,out v);
			// The string at slot 2 replaces the shared static field, so the change is visible
			// through every instance and to C# code.
			EquipChongzhu01.REBUILD_MATERIAL=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"EquipChongzhu01");
		addMember(l,Show);
		addMember(l,Close);
		addMember(l,Dispose);
		// false registers REBUILD_MATERIAL as a static member, reached on the type table and not
		// on an instance.
		addMember(l,"REBUILD_MATERIAL",get_REBUILD_MATERIAL,set_REBUILD_MATERIAL,false);
		createTypeMetatable(l,constructor, typeof(EquipChongzhu01),typeof(DisplayNode));
	}
}
