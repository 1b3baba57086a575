/*
 * Exposes EquipTaozhuang to Lua as a DisplayNode subtype built from an EquipsItemData and a
 * HeroData. Show and Close each take one bool and Dispose takes none, and none of the three
 * returns a value to Lua.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_EquipTaozhuang : LuaObject {
	/// <summary>
	/// Constructor arguments begin at slot 2, since slot 1 is the class table Lua called.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			EquipsItemData a1;
			checkType(l,2,out a1);
			HeroData a2;
			checkType(l,3,out a2);
			EquipTaozhuang o;
			o=new EquipTaozhuang(a1,a2);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Show(IntPtr l) {
		try {
			EquipTaozhuang self=(EquipTaozhuang)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			self.Show(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Close(IntPtr l) {
		try {
			EquipTaozhuang self=(EquipTaozhuang)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			self.Close(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Dispose(IntPtr l) {
		try {
			EquipTaozhuang self=(EquipTaozhuang)checkSelf(l);
			self.Dispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"EquipTaozhuang");
		addMember(l,Show);
		addMember(l,Close);
		addMember(l,Dispose);
		// The base type argument makes DisplayNode members reachable on EquipTaozhuang instances
		// from Lua.
		createTypeMetatable(l,constructor, typeof(EquipTaozhuang),typeof(CommonUI.Node.DisplayNode));
	}
}
