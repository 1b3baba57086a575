/*
 * Lets Lua create BattlePrepareHeroBriefUI forms and call their Init and Show, with MFUIFormBase
 * registered as the parent type.
 */
using System;
using UnityEngine;
using SLua;
using LuaInterface;
public class Lua_BattlePrepareHeroBriefUI : LuaObject {
	/// <summary>
	/// Chooses the overload by argument count alone. argc counts slot 1, so one Lua argument gives
	/// argc 2 and the HeroData overload, while two arguments give argc 3 and the HeroConfig plus
	/// Int16 overload. A HeroConfig passed alone still reaches the HeroData branch and fails its
	/// type check. Any other count raises "New object failed."
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			BattlePrepareHeroBriefUI o;
			if(argc==2){
				HeroData a1;
				checkType<HeroData>(l,2,out a1);
				o=new BattlePrepareHeroBriefUI(a1);
				pushValue(l,o);
				return 1;
			}
			else if(argc==3){
				HeroConfig a1;
				checkType<HeroConfig>(l,2,out a1);
				System.Int16 a2;
				checkType(l,3,out a2);
				o=new BattlePrepareHeroBriefUI(a1,a2);
				pushValue(l,o);
				return 1;
			}
			LuaDLL.luaL_error(l, "New object failed.");
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			BattlePrepareHeroBriefUI self=(BattlePrepareHeroBriefUI)checkSelf(l);
			self.Init();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Show(IntPtr l) {
		try {
			BattlePrepareHeroBriefUI self=(BattlePrepareHeroBriefUI)checkSelf(l);
			self.Show();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(IntPtr l) {
		getTypeTable(l,"BattlePrepareHeroBriefUI");
		addMember(l,Init);
		addMember(l,Show);
		createTypeMetatable(l,constructor, typeof(BattlePrepareHeroBriefUI),typeof(MFUIFormBase));
	}
}
