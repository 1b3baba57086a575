/*
 * Exposes EquipXiangqing to Lua through SLua, with a constructor taking an EquipsItemData and a
 * HeroData, plus Show and Close, each taking one boolean. Each wrapper reports a thrown exception
 * as a Lua error.
 */
using System;
using SLua;
using LuaInterface;

public class Lua_EquipXiangqing : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			EquipXiangqing o;
			EquipsItemData a1;
			// Arguments start at stack index 2 because index 1 holds the type table when Lua calls
			// the type to construct it.
			checkType<EquipsItemData>(l,2,out a1);
			HeroData a2;
			checkType<HeroData>(l,3,out a2);
			o=new EquipXiangqing(a1,a2);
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
			// checkSelf reads the instance from index 1, so the boolean comes from index 2;
			// returning 0 means no values go back to Lua.
			EquipXiangqing self=(EquipXiangqing)checkSelf(l);
			System.Boolean a1;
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
			EquipXiangqing self=(EquipXiangqing)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.Close(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"EquipXiangqing");
		addMember(l,Show);
		addMember(l,Close);
		createTypeMetatable(l,constructor, typeof(EquipXiangqing),typeof(CommonUI.Node.DisplayNode));
	}
}
