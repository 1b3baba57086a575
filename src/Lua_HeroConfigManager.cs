/*
 * Exposes HeroConfigManager to Lua scripts through SLua. Each wrapper reads its arguments off the
 * Lua stack and, for instance methods, takes the receiver from slot 1. It calls the matching
 * HeroConfigManager member, pushes any result back and returns how many values it pushed. The reg
 * method opens the type table, adds every wrapper and the three static constants, then finishes
 * the table with a metatable wired to constructor. Any exception is turned into a Lua error
 * carrying the exception text instead of escaping into the native Lua frames.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_HeroConfigManager : LuaObject {
	/// <summary>
	/// The MonoPInvokeCallback attribute lets this static method be handed to native Lua as a
	/// function pointer under ahead-of-time compilation, and every wrapper below carries it for the
	/// same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			HeroConfigManager o;
			o=new HeroConfigManager();
			// Pushing the new object leaves one value on the stack, so returning 1 tells Lua the
			// call produced exactly one result.
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// The managed exception is reported as a Lua error rather than unwinding through
			// native frames, and its message is the full exception text, stack trace included.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetBreakMaxLv(IntPtr l) {
		try {
			// checkSelf reads the receiver from slot 1, so from Lua this must be called with colon
			// syntax or with the object passed as the first argument.
			HeroConfigManager self=(HeroConfigManager)checkSelf(l);
			var ret=self.GetBreakMaxLv();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadAllHeroConfig(IntPtr l) {
		try {
			HeroConfigManager self=(HeroConfigManager)checkSelf(l);
			self.LoadAllHeroConfig();
			// Nothing is pushed, so zero results are reported and a Lua caller that assigns the
			// result gets nil.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetBreakLvUpConfigByBreakLv(IntPtr l) {
		try {
			HeroConfigManager self=(HeroConfigManager)checkSelf(l);
			int a1;
			// Slot 1 holds the receiver, so the first real argument sits at slot 2; if it cannot
			// be read as an int, the failure ends in the catch below.
			checkType(l,2,out a1);
			var ret=self.GetBreakLvUpConfigByBreakLv(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetLevelUpConsumeConfigByQLevel(IntPtr l) {
		try {
			HeroConfigManager self=(HeroConfigManager)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetLevelUpConsumeConfigByQLevel(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int QueryStarUpsByQColor(IntPtr l) {
		try {
			HeroConfigManager self=(HeroConfigManager)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.QueryStarUpsByQColor(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetOpenedHeroConfig(IntPtr l) {
		try {
			HeroConfigManager self=(HeroConfigManager)checkSelf(l);
			var ret=self.GetOpenedHeroConfig();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetAllHeroConfig(IntPtr l) {
		try {
			HeroConfigManager self=(HeroConfigManager)checkSelf(l);
			var ret=self.GetAllHeroConfig();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int QueryAllHeroById(IntPtr l) {
		try {
			HeroConfigManager self=(HeroConfigManager)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.QueryAllHeroById(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int QueryHeroById(IntPtr l) {
		try {
			HeroConfigManager self=(HeroConfigManager)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.QueryHeroById(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int QueryHeroFromDB(IntPtr l) {
		try {
			HeroConfigManager self=(HeroConfigManager)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.QueryHeroFromDB(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int QueryHeros(IntPtr l) {
		try {
			HeroConfigManager self=(HeroConfigManager)checkSelf(l);
			var ret=self.QueryHeros();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetHeroTypeImage(IntPtr l) {
		try {
			HeroConfigManager self=(HeroConfigManager)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetHeroTypeImage(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_QUALITY_LEVEL_MAX(IntPtr l) {
		try {
			// The constant is read statically, so no receiver is checked and Lua can read it
			// straight from the type table.
			pushValue(l,HeroConfigManager.QUALITY_LEVEL_MAX);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BREAK_LEVEL_MAX(IntPtr l) {
		try {
			pushValue(l,HeroConfigManager.BREAK_LEVEL_MAX);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_QUALITY_LEVEL_CANUP(IntPtr l) {
		try {
			pushValue(l,HeroConfigManager.QUALITY_LEVEL_CANUP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// getTypeTable opens the table that every following addMember call fills, so it has to come
	/// first.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"HeroConfigManager");
		addMember(l,GetBreakMaxLv);
		addMember(l,LoadAllHeroConfig);
		addMember(l,GetBreakLvUpConfigByBreakLv);
		addMember(l,GetLevelUpConsumeConfigByQLevel);
		addMember(l,QueryStarUpsByQColor);
		addMember(l,GetOpenedHeroConfig);
		addMember(l,GetAllHeroConfig);
		addMember(l,QueryAllHeroById);
		addMember(l,QueryHeroById);
		addMember(l,QueryHeroFromDB);
		addMember(l,QueryHeros);
		addMember(l,GetHeroTypeImage);
		// The null setter makes each constant read-only from Lua, and the false flag registers it
		// on the type rather than per instance, matching the static reads in the getters.
		addMember(l,"QUALITY_LEVEL_MAX",get_QUALITY_LEVEL_MAX,null,false);
		addMember(l,"BREAK_LEVEL_MAX",get_BREAK_LEVEL_MAX,null,false);
		addMember(l,"QUALITY_LEVEL_CANUP",get_QUALITY_LEVEL_CANUP,null,false);
		// This runs last to finish the table, and passing constructor makes calling
		// HeroConfigManager from Lua build and return a new instance.
		createTypeMetatable(l,constructor, typeof(HeroConfigManager));
	}
}
