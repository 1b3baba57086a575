/*
 * Exposes FormationConfigManager to Lua through static wrappers that SLua calls with a Lua state
 * handle. Each instance wrapper reads the manager from stack slot 1 with checkSelf and any
 * arguments from slot 2 onward, calls the matching C# member, and pushes at most one result. Each
 * wrapper catches any exception and raises it as a Lua error, so a C# failure reaches the Lua
 * caller as an ordinary Lua error. reg opens the type table with getTypeTable, adds every wrapper
 * and the two properties, then finishes with createTypeMetatable, so new members belong between
 * those calls.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_FormationConfigManager : LuaObject {
	/// <summary>
	/// The attribute marks the method as a callback entered from native Lua code, which
	/// ahead-of-time runtimes need in order to give it a native entry point. The int returned is
	/// the count of values pushed, so 1 means the new object is the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			FormationConfigManager o;
			o=new FormationConfigManager();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// The error text is e.ToString(), so it carries the exception type, message and C#
			// stack trace.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetFormationBuffPos(IntPtr l) {
		try {
			// checkSelf reads slot 1, so Lua must use colon syntax, as in
			// mgr:GetFormationBuffPos(). If that slot holds something else the cast or the call
			// fails, and the catch turns that into a Lua error.
			FormationConfigManager self=(FormationConfigManager)checkSelf(l);
			var ret=self.GetFormationBuffPos();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetFormationBuffPos2(IntPtr l) {
		try {
			FormationConfigManager self=(FormationConfigManager)checkSelf(l);
			var ret=self.GetFormationBuffPos2();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetFormationBuffType(IntPtr l) {
		try {
			FormationConfigManager self=(FormationConfigManager)checkSelf(l);
			FormationBuffConfig a1;
			// The argument sits in slot 2 because slot 1 holds the manager. A value that cannot
			// convert to FormationBuffConfig throws into the catch.
			checkType(l,2,out a1);
			var ret=self.GetFormationBuffType(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetFormationBuffEffect(IntPtr l) {
		try {
			FormationConfigManager self=(FormationConfigManager)checkSelf(l);
			FormationBuffConfig a1;
			checkType(l,2,out a1);
			int a2;
			// The int comes from slot 3, after the config in slot 2, so Lua passes them in the C#
			// parameter order: mgr:GetFormationBuffEffect(cfg, n).
			checkType(l,3,out a2);
			var ret=self.GetFormationBuffEffect(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetFormationBuffByID(IntPtr l) {
		try {
			FormationConfigManager self=(FormationConfigManager)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			var ret=self.GetFormationBuffByID(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetFormationBuffMapByIDs(IntPtr l) {
		try {
			FormationConfigManager self=(FormationConfigManager)checkSelf(l);
			System.Collections.Generic.List<string> a1;
			checkType(l,2,out a1);
			var ret=self.GetFormationBuffMapByIDs(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetFormationBuffLevelUpConfig(IntPtr l) {
		try {
			FormationConfigManager self=(FormationConfigManager)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetFormationBuffLevelUpConfig(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetAllMasterSkills(IntPtr l) {
		try {
			FormationConfigManager self=(FormationConfigManager)checkSelf(l);
			var ret=self.GetAllMasterSkills();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMasterSkill(IntPtr l) {
		try {
			FormationConfigManager self=(FormationConfigManager)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetMasterSkill(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetOpenMasterSkills(IntPtr l) {
		try {
			FormationConfigManager self=(FormationConfigManager)checkSelf(l);
			var ret=self.GetOpenMasterSkills();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetQualityFormationBuffs(IntPtr l) {
		try {
			FormationConfigManager self=(FormationConfigManager)checkSelf(l);
			var ret=self.GetQualityFormationBuffs();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPosNeedLevel(IntPtr l) {
		try {
			FormationConfigManager self=(FormationConfigManager)checkSelf(l);
			Constants.HeroPositionType a1;
			// checkEnum is used instead of checkType because the parameter is an enum type.
			checkEnum(l,2,out a1);
			var ret=self.GetPosNeedLevel(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadPosLevelConfigs(IntPtr l) {
		try {
			FormationConfigManager self=(FormationConfigManager)checkSelf(l);
			// The load method has no result to push, so 0 is returned and Lua receives nothing.
			// LoadFormationBuffconfigs below works the same way.
			self.LoadPosLevelConfigs();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadFormationBuffconfigs(IntPtr l) {
		try {
			FormationConfigManager self=(FormationConfigManager)checkSelf(l);
			self.LoadFormationBuffconfigs();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_formationBuffConfigs(IntPtr l) {
		try {
			FormationConfigManager self=(FormationConfigManager)checkSelf(l);
			pushValue(l,self.formationBuffConfigs);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_formationBuffConfigs(IntPtr l) {
		try {
			FormationConfigManager self=(FormationConfigManager)checkSelf(l);
			System.Collections.Generic.List<FormationBuffConfig> v;
			checkType(l,2,out v);
			// The new list is converted from slot 2 and replaces the field as a whole.
			self.formationBuffConfigs=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Instance(IntPtr l) {
		try {
			// There is no checkSelf because Instance is static, so nothing is read from the stack.
			pushValue(l,FormationConfigManager.Instance);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"FormationConfigManager");
		addMember(l,GetFormationBuffPos);
		addMember(l,GetFormationBuffPos2);
		addMember(l,GetFormationBuffType);
		addMember(l,GetFormationBuffEffect);
		addMember(l,GetFormationBuffByID);
		addMember(l,GetFormationBuffMapByIDs);
		addMember(l,GetFormationBuffLevelUpConfig);
		addMember(l,GetAllMasterSkills);
		addMember(l,GetMasterSkill);
		addMember(l,GetOpenMasterSkills);
		addMember(l,GetQualityFormationBuffs);
		addMember(l,GetPosNeedLevel);
		addMember(l,LoadPosLevelConfigs);
		addMember(l,LoadFormationBuffconfigs);
		// The string is the key Lua code uses. With both a getter and a setter the field is
		// readable and writable, and true registers it as an instance member.
		addMember(l,"formationBuffConfigs",get_formationBuffConfigs,set_formationBuffConfigs,true);
		// The null setter leaves Instance read-only from Lua, and false registers it as a static
		// member.
		addMember(l,"Instance",get_Instance,null,false);
		// Passing constructor lets Lua create a FormationConfigManager by calling the type, using
		// the parameterless constructor wrapped above.
		createTypeMetatable(l,constructor, typeof(FormationConfigManager));
	}
}
