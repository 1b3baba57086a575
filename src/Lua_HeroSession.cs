/*
 * Exposes the static members of HeroSession to Lua through SLua. No receiver is on the stack, so
 * each wrapper reads its arguments from slot 1 upward. checkType converts strings and numbers, and
 * LuaDelegation.checkDelegate turns Lua functions into the protocol callback delegate types. Every
 * wrapper returns 0 because none of them pushes a value, so any outcome Lua receives must come
 * through the delegate argument. The reg method registers each wrapper and then finishes the type
 * table with a constructor. Exceptions become Lua errors carrying the exception text.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_HeroSession : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		// This creates a HeroSession and pushes it so that calling the type from Lua returns one
		// instance, though the wrappers below never touch that instance since they call static
		// methods.
		try {
			HeroSession o;
			o=new HeroSession();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnRoleInited_s(IntPtr l) {
		try {
			com.GardeVan.Protocol.RoleView[] a1;
			// With no receiver, the array argument is at slot 1; checkType converts the Lua value
			// into a RoleView array, and a mismatched value ends in the catch below.
			checkType(l,1,out a1);
			HeroSession.OnRoleInited(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SummonHero_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			com.GardeVan.Protocol.Callback_Hero_summonHero a2;
			// checkDelegate wraps the Lua function at slot 2 as the summon callback delegate, so
			// that Lua function is what runs whenever HeroSession invokes the delegate.
			LuaDelegation.checkDelegate(l,2,out a2);
			HeroSession.SummonHero(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetHeroEquip_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			com.GardeVan.Protocol.Callback_Hero_setHeroEquip a3;
			// The two strings come first and the callback third, so Lua must pass them in exactly
			// that order or the type checks fail.
			LuaDelegation.checkDelegate(l,3,out a3);
			HeroSession.SetHeroEquip(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int removeHeroEquip_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			com.GardeVan.Protocol.Callback_Hero_removeHeroEquip a3;
			LuaDelegation.checkDelegate(l,3,out a3);
			HeroSession.removeHeroEquip(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int heroStarUp_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			com.GardeVan.Protocol.Callback_Hero_heroStarUp a2;
			LuaDelegation.checkDelegate(l,2,out a2);
			HeroSession.heroStarUp(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int heroColorUp_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			com.GardeVan.Protocol.Callback_Hero_heroColorUp a2;
			LuaDelegation.checkDelegate(l,2,out a2);
			HeroSession.heroColorUp(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setHeroAttendant_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			byte a2;
			// The second argument is read as a byte, so the Lua caller must pass a number here,
			// and it is narrowed to the byte type.
			checkType(l,2,out a2);
			string a3;
			checkType(l,3,out a3);
			com.GardeVan.Protocol.Callback_Hero_setHeroAttendant a4;
			LuaDelegation.checkDelegate(l,4,out a4);
			HeroSession.setHeroAttendant(a1,a2,a3,a4);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int resetAttendant_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			byte a2;
			checkType(l,2,out a2);
			com.GardeVan.Protocol.Callback_Hero_resetAttendant a3;
			LuaDelegation.checkDelegate(l,3,out a3);
			HeroSession.resetAttendant(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getSkillPointInterval_s(IntPtr l) {
		try {
			com.GardeVan.Protocol.Callback_Hero_getSkillPointInterval a1;
			// Only a callback is taken, from slot 1, so this request carries nothing from Lua
			// except the function to call back.
			LuaDelegation.checkDelegate(l,1,out a1);
			HeroSession.getSkillPointInterval(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getHeroSkillView_s(IntPtr l) {
		try {
			com.GardeVan.Protocol.Callback_Hero_getHeroSkillView a1;
			LuaDelegation.checkDelegate(l,1,out a1);
			HeroSession.getHeroSkillView(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int heroSkillLevelUp_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			int a2;
			checkType(l,2,out a2);
			int a3;
			// Both numeric arguments are read as int from slots 2 and 3, and the callback must sit
			// at slot 4 after them.
			checkType(l,3,out a3);
			com.GardeVan.Protocol.Callback_Hero_heroSkillLevelUp a4;
			LuaDelegation.checkDelegate(l,4,out a4);
			HeroSession.heroSkillLevelUp(a1,a2,a3,a4);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int buyHeroSkillPoint_s(IntPtr l) {
		try {
			com.GardeVan.Protocol.Callback_Hero_buyHeroSkillPoint a1;
			LuaDelegation.checkDelegate(l,1,out a1);
			HeroSession.buyHeroSkillPoint(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int activeHeroRelation_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			int a2;
			checkType(l,2,out a2);
			int a3;
			checkType(l,3,out a3);
			com.GardeVan.Protocol.Callback_Hero_heroRelationLevelUp a4;
			// The function at slot 4 is converted to Callback_Hero_heroRelationLevelUp, so the Lua
			// function receives that callback's parameters.
			LuaDelegation.checkDelegate(l,4,out a4);
			HeroSession.activeHeroRelation(a1,a2,a3,a4);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		// Every addMember call below fills the table opened here, so this must come first.
		getTypeTable(l,"HeroSession");
		// SLua registers a function whose name ends in _s as a static member of the type, so Lua
		// calls these on HeroSession itself without an instance.
		addMember(l,OnRoleInited_s);
		addMember(l,SummonHero_s);
		addMember(l,SetHeroEquip_s);
		addMember(l,removeHeroEquip_s);
		addMember(l,heroStarUp_s);
		addMember(l,heroColorUp_s);
		addMember(l,setHeroAttendant_s);
		addMember(l,resetAttendant_s);
		addMember(l,getSkillPointInterval_s);
		addMember(l,getHeroSkillView_s);
		addMember(l,heroSkillLevelUp_s);
		addMember(l,buyHeroSkillPoint_s);
		addMember(l,activeHeroRelation_s);
		// This must run after all the addMember calls, because it finishes the table and binds
		// constructor for calls made on the type.
		createTypeMetatable(l,constructor, typeof(HeroSession));
	}
}
