/*
 * Exposes GameConfigManager to Lua through SLua: reg builds a Lua type table named
 * GameConfigManager whose members call the static callbacks below, and createTypeMetatable
 * attaches constructor so Lua can create instances. Each callback receives the raw Lua state,
 * reads the target object with checkSelf and any argument with checkType, and pushes results with
 * pushValue. Its int return is the number of values it leaves for Lua. The config properties and
 * GlobalConfigs share one get/set pattern, while Instance is static and read-only. Every callback
 * turns a C# exception into a Lua error, so no exception escapes back to the native caller.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Holds only static callbacks. The instance constructor does nothing and the class keeps no state,
/// so each call depends only on the Lua state passed in.
/// </summary>
public class Lua_GameConfigManager : SLua.LuaObject {
	public Lua_GameConfigManager()
	{
		
	}

	/// <summary>
	/// The attribute marks the method as a native callback, which Mono AOT platforms require before
	/// a static C# method can be handed to the Lua library as a function pointer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			GameConfigManager o;
			// Each call builds a new GameConfigManager. An exception thrown by its constructor
			// lands in the catch below and nothing is pushed.
			o=new GameConfigManager();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// luaL_error reports the full exception text, including the stack trace that ToString
			// adds, to the Lua caller. The return 0 after it exists because C# requires every path
			// to return a value.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int Dispose(IntPtr l) {
		try {
			// checkSelf reads the object Lua passed as self. The cast throws InvalidCastException
			// if that object is some other type, and the catch turns the exception into a Lua
			// error.
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			o.Dispose();
			// Returns 0 because Dispose has no result to push back to Lua.
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_roleConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			// Returns 1 because the field value is the only thing pushed. For example,
			// GameConfigManager.Instance.roleConfig in Lua reaches this getter through the
			// "roleConfig" entry added in reg.
			pushValue(l,o.roleConfig);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_roleConfig(IntPtr l) {
		try {
			// For obj.roleConfig = x in Lua, the object arrives as self and the new value as the
			// second stack slot, which is why checkType reads index 2.
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			RoleConfigManager v;
			checkType(l,2,out v);
			// The assignment replaces the reference held by the manager and touches nothing else
			// on the object. The method returns 0 because a setter pushes nothing.
			o.roleConfig=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// heroConfig through notifyConfig follow the same pattern as roleConfig. Only the field
	/// differs and, in setters, the type that checkType converts to.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_heroConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			pushValue(l,o.heroConfig);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_heroConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			HeroConfigManager v;
			// If the Lua value cannot become a HeroConfigManager, checkType fails before the
			// assignment, so the old value of heroConfig stays in place.
			checkType(l,2,out v);
			o.heroConfig=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_equipConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			pushValue(l,o.equipConfig);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_equipConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			EquipConfigManager v;
			checkType(l,2,out v);
			o.equipConfig=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_propsConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			pushValue(l,o.propsConfig);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_propsConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			PropsConfigManager v;
			checkType(l,2,out v);
			o.propsConfig=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_formationConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			pushValue(l,o.formationConfig);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_formationConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			FormationConfigManager v;
			checkType(l,2,out v);
			o.formationConfig=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_levelUpConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			pushValue(l,o.levelUpConfig);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_levelUpConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			LevelUpConfigManager v;
			checkType(l,2,out v);
			o.levelUpConfig=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_pveConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			pushValue(l,o.pveConfig);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_pveConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			PveConfigManager v;
			checkType(l,2,out v);
			o.pveConfig=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_qualityMapConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			pushValue(l,o.qualityMapConfig);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_qualityMapConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			QualityMapConfigManager v;
			checkType(l,2,out v);
			o.qualityMapConfig=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_skillConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			pushValue(l,o.skillConfig);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_skillConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			SkillConfigManager v;
			checkType(l,2,out v);
			o.skillConfig=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_startUpConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			pushValue(l,o.startUpConfig);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_startUpConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			// checkType converts the Lua value to StarUpConfigManager, the type the startUpConfig
			// field takes. A value of another type fails here, before the field is changed.
			StarUpConfigManager v;
			checkType(l,2,out v);
			o.startUpConfig=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_suiCongConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			pushValue(l,o.suiCongConfig);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_suiCongConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			SuiCongConfigManager v;
			checkType(l,2,out v);
			o.suiCongConfig=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_yuanfenConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			pushValue(l,o.yuanfenConfig);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_yuanfenConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			YuanfenConfigManager v;
			checkType(l,2,out v);
			o.yuanfenConfig=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_monsterConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			pushValue(l,o.monsterConfig);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_monsterConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			MonsterConfigManager v;
			checkType(l,2,out v);
			o.monsterConfig=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_notifyConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			pushValue(l,o.notifyConfig);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_notifyConfig(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			NotifyConfigManager v;
			checkType(l,2,out v);
			o.notifyConfig=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Instance(IntPtr l) {
		try {
			// Instance is static, so this getter calls no checkSelf and works without an object
			// argument. That difference is why its reg entry passes false.
			pushValue(l,GameConfigManager.Instance);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_GlobalConfigs(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			// Returns the dictionary that the manager currently holds. How it appears on the Lua
			// side is decided by pushValue's handling of Dictionary<string,string>.
			pushValue(l,o.GlobalConfigs);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_GlobalConfigs(IntPtr l) {
		try {
			GameConfigManager o=(GameConfigManager)checkSelf(l);
			Dictionary<string,string> v;
			// checkType must turn the Lua value into a Dictionary<string,string>. The whole
			// dictionary reference is then replaced rather than merged, so keys missing from the
			// new value are gone after the call.
			checkType(l,2,out v);
			o.GlobalConfigs=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registers the binding with a Lua state. It must run once per state before Lua code can use
	/// GameConfigManager, since it creates the type table these callbacks are reached through.
	/// </summary>
	static public void reg(IntPtr l) {
		// Opens the type table named GameConfigManager. Every addMember call that follows fills in
		// this table, so the calls must sit between this line and createTypeMetatable.
		getTypeTable(l,"GameConfigManager");
		// Dispose is added as a plain method under its own name, with no getter/setter pair.
		addMember(l,Dispose);
		// Each property entry pairs a Lua name with its getter and setter. The final true goes
		// with members whose callbacks call checkSelf. Renaming a string here changes the name Lua
		// code must use, not the C# field.
		addMember(l,"roleConfig",get_roleConfig,set_roleConfig,true);
		addMember(l,"heroConfig",get_heroConfig,set_heroConfig,true);
		addMember(l,"equipConfig",get_equipConfig,set_equipConfig,true);
		addMember(l,"propsConfig",get_propsConfig,set_propsConfig,true);
		addMember(l,"formationConfig",get_formationConfig,set_formationConfig,true);
		addMember(l,"levelUpConfig",get_levelUpConfig,set_levelUpConfig,true);
		addMember(l,"pveConfig",get_pveConfig,set_pveConfig,true);
		addMember(l,"qualityMapConfig",get_qualityMapConfig,set_qualityMapConfig,true);
		addMember(l,"skillConfig",get_skillConfig,set_skillConfig,true);
		addMember(l,"startUpConfig",get_startUpConfig,set_startUpConfig,true);
		addMember(l,"suiCongConfig",get_suiCongConfig,set_suiCongConfig,true);
		addMember(l,"yuanfenConfig",get_yuanfenConfig,set_yuanfenConfig,true);
		addMember(l,"monsterConfig",get_monsterConfig,set_monsterConfig,true);
		addMember(l,"notifyConfig",get_notifyConfig,set_notifyConfig,true);
		// No setter is registered, so Instance can only be read through this table. Its false flag
		// matches a getter that reads the static property rather than an object.
		addMember(l,"Instance",get_Instance,null,false);
		addMember(l,"GlobalConfigs",get_GlobalConfigs,set_GlobalConfigs,true);
		// Finishes the type, with constructor as the function Lua calls to create instances and
		// typeof(GameConfigManager) linking the table to the C# type.
		createTypeMetatable(l,constructor, typeof(GameConfigManager));
	}
}
