/*
 * Exposes HeroViewUI to Lua through SLua. Each callback reads its receiver from stack slot 1 with
 * checkSelf and converts the later slots to C# arguments. It then calls the matching HeroViewUI
 * member and pushes any result back. Every callback catches exceptions and reports them to Lua as
 * an error carrying the exception text. reg must run on a Lua state to build the type table,
 * register these callbacks and fields, and link the table to MFUIFormBase.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_HeroViewUI : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			HeroViewUI o;
			o=new HeroViewUI();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// luaL_error raises a Lua error with the full exception text. The return after it only
			// satisfies C#'s rule that every path returns an int.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowSelect(IntPtr l) {
		try {
			HeroViewUI self=(HeroViewUI)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			HeroViewUI.DelegateHeroSelect a2;
			// LuaDelegation converts the Lua values in slots 3 and 4 into C# delegates of the two
			// listed types, so the view can call back into Lua later.
			LuaDelegation.checkDelegate(l,3,out a2);
			HeroViewUI.DelegateHeroFilter a3;
			LuaDelegation.checkDelegate(l,4,out a3);
			self.ShowSelect(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowSelectWithJudge(IntPtr l) {
		try {
			HeroViewUI self=(HeroViewUI)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			HeroViewUI.DelegateHeroSelectWithJudge a2;
			// Same shape as ShowSelect, but slot 3 must convert to the DelegateHeroSelectWithJudge
			// type instead.
			LuaDelegation.checkDelegate(l,3,out a2);
			HeroViewUI.DelegateHeroFilter a3;
			LuaDelegation.checkDelegate(l,4,out a3);
			self.ShowSelectWithJudge(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowTabInLua(IntPtr l) {
		try {
			HeroViewUI self=(HeroViewUI)checkSelf(l);
			byte a1;
			checkType(l,2,out a1);
			SLua.LuaFunction a2;
			// The Lua function is handed over as an SLua LuaFunction reference, not turned into a
			// typed delegate as in ShowSelect.
			checkType(l,3,out a2);
			self.ShowTabInLua(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowTab(IntPtr l) {
		try {
			HeroViewUI self=(HeroViewUI)checkSelf(l);
			byte a1;
			checkType(l,2,out a1);
			self.ShowTab(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			HeroViewUI self=(HeroViewUI)checkSelf(l);
			self.Init();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int isHasAttendant(IntPtr l) {
		try {
			HeroViewUI self=(HeroViewUI)checkSelf(l);
			HeroData a1;
			checkType(l,2,out a1);
			// Returns 1, so Lua receives the single value produced by isHasAttendant.
			var ret=self.isHasAttendant(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getRecallMoney(IntPtr l) {
		try {
			HeroViewUI self=(HeroViewUI)checkSelf(l);
			HeroData a1;
			checkType(l,2,out a1);
			var ret=self.getRecallMoney(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int logUI(IntPtr l) {
		try {
			HeroViewUI self=(HeroViewUI)checkSelf(l);
			MFUIFormBase a1;
			checkType(l,2,out a1);
			self.logUI(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_STATE_HEROVIEW(IntPtr l) {
		try {
			// STATE_HEROVIEW is read from the type, not an instance, so no checkSelf is needed.
			pushValue(l,HeroViewUI.STATE_HEROVIEW);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_STATE_HEROINFO(IntPtr l) {
		try {
			pushValue(l,HeroViewUI.STATE_HEROINFO);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_state(IntPtr l) {
		try {
			HeroViewUI self=(HeroViewUI)checkSelf(l);
			pushValue(l,self.state);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_state(IntPtr l) {
		try {
			HeroViewUI self=(HeroViewUI)checkSelf(l);
			byte v;
			// For a setter, slot 1 is the receiver and slot 2 holds the value being assigned.
			checkType(l,2,out v);
			self.state=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_hero_equip_more_guided(IntPtr l) {
		try {
			HeroViewUI self=(HeroViewUI)checkSelf(l);
			pushValue(l,self.hero_equip_more_guided);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_hero_equip_more_guided(IntPtr l) {
		try {
			HeroViewUI self=(HeroViewUI)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.hero_equip_more_guided=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"HeroViewUI");
		addMember(l,ShowSelect);
		addMember(l,ShowSelectWithJudge);
		addMember(l,ShowTabInLua);
		addMember(l,ShowTab);
		addMember(l,Init);
		addMember(l,isHasAttendant);
		addMember(l,getRecallMoney);
		addMember(l,logUI);
		// The null setter makes this value read-only from Lua, and false registers it on the type
		// rather than on instances.
		addMember(l,"STATE_HEROVIEW",get_STATE_HEROVIEW,null,false);
		addMember(l,"STATE_HEROINFO",get_STATE_HEROINFO,null,false);
		// true marks state as an instance field, with both a getter and a setter.
		addMember(l,"state",get_state,set_state,true);
		addMember(l,"hero_equip_more_guided",get_hero_equip_more_guided,set_hero_equip_more_guided,true);
		// Passing MFUIFormBase as the base type lets Lua reach inherited members not registered
		// above. constructor is what a call on the type table runs.
		createTypeMetatable(l,constructor, typeof(HeroViewUI),typeof(MFUIFormBase));
	}
}
