/*
 * Publishes the static members of Constants to Lua as named entries on a type table. Each get_
 * wrapper pushes the current value of one member, with no self lookup because there is no receiver
 * to check. V_HERO_lV alone has a setter, so a script can replace it, and C# code that reads it
 * afterwards sees the new string. reg registers every entry with the static flag and adds a
 * constructor with no base type, so scripts read the values straight off the table named
 * Constants.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_Constants : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			Constants o;
			// The constructor makes a Constants instance for scripts that call the type, but every
			// entry registered in reg is static, so reading a value needs no instance.
			o=new Constants();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_COLOR_GREEN(IntPtr l) {
		try {
			// The value is read at call time, so each access from Lua sees the member's current
			// value rather than one captured at registration.
			pushValue(l,Constants.COLOR_GREEN);
			return 1;
		}
		catch(Exception e) {
			// Each getter has its own catch, so a failure reading one member ends only that access
			// and reaches the script as a Lua error.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_COLOR_RED(IntPtr l) {
		try {
			pushValue(l,Constants.COLOR_RED);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_COLOR_GRAY(IntPtr l) {
		try {
			pushValue(l,Constants.COLOR_GRAY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_V_HERO_lV(IntPtr l) {
		try {
			// V_HERO_lV is a string, the type its setter reads.
			pushValue(l,Constants.V_HERO_lV);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_V_HERO_lV(IntPtr l) {
		try {
			string v;
			// The new value comes from slot 2, the same slot the instance setters use.
			checkType(l,2,out v);
			// The assignment replaces the static value for the whole program, not just for the
			// calling script.
			Constants.V_HERO_lV=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CONST_AWAKESTATE_NO(IntPtr l) {
		try {
			// The four CONST_AWAKESTATE_ getters differ only in the member they push; their values
			// are defined in Constants, not in this binding.
			pushValue(l,Constants.CONST_AWAKESTATE_NO);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CONST_AWAKESTATE_YES(IntPtr l) {
		try {
			pushValue(l,Constants.CONST_AWAKESTATE_YES);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CONST_AWAKESTATE_ING(IntPtr l) {
		try {
			pushValue(l,Constants.CONST_AWAKESTATE_ING);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CONST_AWAKESTATE_ED(IntPtr l) {
		try {
			pushValue(l,Constants.CONST_AWAKESTATE_ED);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CONST_AWAKE_CONFIG_OPEN(IntPtr l) {
		try {
			pushValue(l,Constants.CONST_AWAKE_CONFIG_OPEN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EQUIP_STAR_MAX_LEVEL(IntPtr l) {
		try {
			// pushValue is chosen by the declared type of the member, so the Lua form of
			// EQUIP_STAR_MAX_LEVEL follows whatever type Constants gives it.
			pushValue(l,Constants.EQUIP_STAR_MAX_LEVEL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TIPS_MASK_COLOR(IntPtr l) {
		try {
			// Both mask colours are pushed like the COLOR_ entries, with no conversion added by
			// the binding.
			pushValue(l,Constants.TIPS_MASK_COLOR);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_WINDOW_MASK_COLOR(IntPtr l) {
		try {
			pushValue(l,Constants.WINDOW_MASK_COLOR);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_LOGIN(IntPtr l) {
		try {
			// The PATH_ getters from here on share one shape: push the static value, return one
			// result, or raise a Lua error with the exception text.
			pushValue(l,Constants.PATH_LOGIN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_COMMON(IntPtr l) {
		try {
			pushValue(l,Constants.PATH_COMMON);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_PVE(IntPtr l) {
		try {
			// PATH_PVE and the PATH_PVE_ entries after it are separate members; none is built from
			// another in this binding.
			pushValue(l,Constants.PATH_PVE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_PVE_STAGE(IntPtr l) {
		try {
			pushValue(l,Constants.PATH_PVE_STAGE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_PVE_NAME(IntPtr l) {
		try {
			pushValue(l,Constants.PATH_PVE_NAME);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_PVE_MAP(IntPtr l) {
		try {
			pushValue(l,Constants.PATH_PVE_MAP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_PVE_FORT(IntPtr l) {
		try {
			pushValue(l,Constants.PATH_PVE_FORT);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_HERO_PRO(IntPtr l) {
		try {
			pushValue(l,Constants.PATH_HERO_PRO);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_YUANFEN(IntPtr l) {
		try {
			// Names such as PATH_YUANFEN and PATH_HUNPO reach Lua exactly as spelled in the
			// matching addMember string in reg.
			pushValue(l,Constants.PATH_YUANFEN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_HERO_IMAGE(IntPtr l) {
		try {
			pushValue(l,Constants.PATH_HERO_IMAGE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_HERO_NAME(IntPtr l) {
		try {
			pushValue(l,Constants.PATH_HERO_NAME);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_ICON_ITEM(IntPtr l) {
		try {
			// The PATH_ICON_ getters push their values unchanged; this binding joins no path
			// pieces.
			pushValue(l,Constants.PATH_ICON_ITEM);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_ICON_SKILL(IntPtr l) {
		try {
			pushValue(l,Constants.PATH_ICON_SKILL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_ICON_MASTER_SKILL(IntPtr l) {
		try {
			pushValue(l,Constants.PATH_ICON_MASTER_SKILL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_ICON_SOLO_SKILL(IntPtr l) {
		try {
			pushValue(l,Constants.PATH_ICON_SOLO_SKILL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_CHAT(IntPtr l) {
		try {
			pushValue(l,Constants.PATH_CHAT);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_MAIL(IntPtr l) {
		try {
			pushValue(l,Constants.PATH_MAIL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_SYS_HEAD(IntPtr l) {
		try {
			pushValue(l,Constants.PATH_SYS_HEAD);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_ROLE_RELEASE(IntPtr l) {
		try {
			pushValue(l,Constants.PATH_ROLE_RELEASE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_ROLE_SKILL(IntPtr l) {
		try {
			pushValue(l,Constants.PATH_ROLE_SKILL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_ROLE_RANK(IntPtr l) {
		try {
			pushValue(l,Constants.PATH_ROLE_RANK);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_MALL(IntPtr l) {
		try {
			pushValue(l,Constants.PATH_MALL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_BATTLE_RESULT(IntPtr l) {
		try {
			// Adding a constant takes a getter like this one plus a matching addMember line in
			// reg; without that line Lua never sees the value.
			pushValue(l,Constants.PATH_BATTLE_RESULT);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_HUNPO(IntPtr l) {
		try {
			pushValue(l,Constants.PATH_HUNPO);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_FRAGMENT(IntPtr l) {
		try {
			pushValue(l,Constants.PATH_FRAGMENT);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PATH_SOUL(IntPtr l) {
		try {
			// pushValue leaves the value on the stack, and returning 1 hands it to Lua as the
			// single result; returning 0 would drop it.
			pushValue(l,Constants.PATH_SOUL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DEFAULT_TIME_SCALE(IntPtr l) {
		try {
			// DEFAULT_TIME_SCALE is read-only from Lua, like every entry except V_HERO_lV.
			pushValue(l,Constants.DEFAULT_TIME_SCALE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		// getTypeTable opens the table named Constants that these entries fill, and
		// createTypeMetatable must follow the last addMember.
		getTypeTable(l,"Constants");
		// The false flag registers each entry as static, so Lua finds it on the type table rather
		// than on an instance.
		addMember(l,"COLOR_GREEN",get_COLOR_GREEN,null,false);
		addMember(l,"COLOR_RED",get_COLOR_RED,null,false);
		addMember(l,"COLOR_GRAY",get_COLOR_GRAY,null,false);
		// Here the setter slot holds set_V_HERO_lV; every other entry passes null and stays
		// read-only to scripts.
		addMember(l,"V_HERO_lV",get_V_HERO_lV,set_V_HERO_lV,false);
		addMember(l,"CONST_AWAKESTATE_NO",get_CONST_AWAKESTATE_NO,null,false);
		addMember(l,"CONST_AWAKESTATE_YES",get_CONST_AWAKESTATE_YES,null,false);
		addMember(l,"CONST_AWAKESTATE_ING",get_CONST_AWAKESTATE_ING,null,false);
		addMember(l,"CONST_AWAKESTATE_ED",get_CONST_AWAKESTATE_ED,null,false);
		addMember(l,"CONST_AWAKE_CONFIG_OPEN",get_CONST_AWAKE_CONFIG_OPEN,null,false);
		addMember(l,"EQUIP_STAR_MAX_LEVEL",get_EQUIP_STAR_MAX_LEVEL,null,false);
		addMember(l,"TIPS_MASK_COLOR",get_TIPS_MASK_COLOR,null,false);
		addMember(l,"WINDOW_MASK_COLOR",get_WINDOW_MASK_COLOR,null,false);
		// The string key is the name scripts index by; renaming it changes the Lua name but not
		// the C# member behind it.
		addMember(l,"PATH_LOGIN",get_PATH_LOGIN,null,false);
		addMember(l,"PATH_COMMON",get_PATH_COMMON,null,false);
		addMember(l,"PATH_PVE",get_PATH_PVE,null,false);
		addMember(l,"PATH_PVE_STAGE",get_PATH_PVE_STAGE,null,false);
		addMember(l,"PATH_PVE_NAME",get_PATH_PVE_NAME,null,false);
		addMember(l,"PATH_PVE_MAP",get_PATH_PVE_MAP,null,false);
		addMember(l,"PATH_PVE_FORT",get_PATH_PVE_FORT,null,false);
		addMember(l,"PATH_HERO_PRO",get_PATH_HERO_PRO,null,false);
		addMember(l,"PATH_YUANFEN",get_PATH_YUANFEN,null,false);
		addMember(l,"PATH_HERO_IMAGE",get_PATH_HERO_IMAGE,null,false);
		addMember(l,"PATH_HERO_NAME",get_PATH_HERO_NAME,null,false);
		addMember(l,"PATH_ICON_ITEM",get_PATH_ICON_ITEM,null,false);
		addMember(l,"PATH_ICON_SKILL",get_PATH_ICON_SKILL,null,false);
		addMember(l,"PATH_ICON_MASTER_SKILL",get_PATH_ICON_MASTER_SKILL,null,false);
		addMember(l,"PATH_ICON_SOLO_SKILL",get_PATH_ICON_SOLO_SKILL,null,false);
		addMember(l,"PATH_CHAT",get_PATH_CHAT,null,false);
		addMember(l,"PATH_MAIL",get_PATH_MAIL,null,false);
		addMember(l,"PATH_SYS_HEAD",get_PATH_SYS_HEAD,null,false);
		addMember(l,"PATH_ROLE_RELEASE",get_PATH_ROLE_RELEASE,null,false);
		addMember(l,"PATH_ROLE_SKILL",get_PATH_ROLE_SKILL,null,false);
		addMember(l,"PATH_ROLE_RANK",get_PATH_ROLE_RANK,null,false);
		addMember(l,"PATH_MALL",get_PATH_MALL,null,false);
		addMember(l,"PATH_BATTLE_RESULT",get_PATH_BATTLE_RESULT,null,false);
		addMember(l,"PATH_HUNPO",get_PATH_HUNPO,null,false);
		addMember(l,"PATH_FRAGMENT",get_PATH_FRAGMENT,null,false);
		addMember(l,"PATH_SOUL",get_PATH_SOUL,null,false);
		addMember(l,"DEFAULT_TIME_SCALE",get_DEFAULT_TIME_SCALE,null,false);
		// Unlike the UI bindings, no base type is passed, so this metatable inherits no members
		// from another binding.
		createTypeMetatable(l,constructor, typeof(Constants));
	}
}
