/*
 * Exposes EquipRelationDetail to Lua: it is built from an EquipConfig and a HeroData in slots 2
 * and 3, then Init is called on the instance and returns nothing.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_EquipRelationDetail : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			EquipConfig a1;
			checkType(l,2,out a1);
			HeroData a2;
			checkType(l,3,out a2);
			EquipRelationDetail o;
			o=new EquipRelationDetail(a1,a2);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			EquipRelationDetail self=(EquipRelationDetail)checkSelf(l);
			self.Init();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"EquipRelationDetail");
		addMember(l,Init);
		// MFUIFormBase is registered as the base, so members inherited from it resolve in Lua.
		createTypeMetatable(l,constructor, typeof(EquipRelationDetail),typeof(MFUIFormBase));
	}
}
