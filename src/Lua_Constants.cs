using System;
using LuaInterface;
using SLua;

public class Lua_Constants : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			Constants o;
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
	static public int get_COLOR_GOLD_YELLOW(IntPtr l) {
		try {
			pushValue(l,Constants.COLOR_GOLD_YELLOW);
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
			pushValue(l,Constants.COLOR_GREEN);
			return 1;
		}
		catch(Exception e) {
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
	static public int get_V_ITEM_RMBY(IntPtr l) {
		try {
			pushValue(l,Constants.V_ITEM_RMBY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_V_ITEM_RMBY(IntPtr l) {
		try {
			string v;
			checkType(l,2,out v);
			Constants.V_ITEM_RMBY=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_V_ITEM_GOLD(IntPtr l) {
		try {
			pushValue(l,Constants.V_ITEM_GOLD);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_V_ITEM_GOLD(IntPtr l) {
		try {
			string v;
			checkType(l,2,out v);
			Constants.V_ITEM_GOLD=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_V_ITEM_EXP(IntPtr l) {
		try {
			pushValue(l,Constants.V_ITEM_EXP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_V_ITEM_EXP(IntPtr l) {
		try {
			string v;
			checkType(l,2,out v);
			Constants.V_ITEM_EXP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_V_LEVEL(IntPtr l) {
		try {
			pushValue(l,Constants.V_LEVEL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_V_LEVEL(IntPtr l) {
		try {
			string v;
			checkType(l,2,out v);
			Constants.V_LEVEL=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_V_VIT(IntPtr l) {
		try {
			pushValue(l,Constants.V_VIT);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_V_VIT(IntPtr l) {
		try {
			string v;
			checkType(l,2,out v);
			Constants.V_VIT=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_V_VITNUM(IntPtr l) {
		try {
			pushValue(l,Constants.V_VITNUM);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_V_VITNUM(IntPtr l) {
		try {
			string v;
			checkType(l,2,out v);
			Constants.V_VITNUM=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_V_VIP(IntPtr l) {
		try {
			pushValue(l,Constants.V_VIP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_V_VIP(IntPtr l) {
		try {
			string v;
			checkType(l,2,out v);
			Constants.V_VIP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_V_VIP_EXP(IntPtr l) {
		try {
			pushValue(l,Constants.V_VIP_EXP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_V_VIP_EXP(IntPtr l) {
		try {
			string v;
			checkType(l,2,out v);
			Constants.V_VIP_EXP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_V_HERO_EXP(IntPtr l) {
		try {
			pushValue(l,Constants.V_HERO_EXP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_V_HERO_EXP(IntPtr l) {
		try {
			string v;
			checkType(l,2,out v);
			Constants.V_HERO_EXP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_V_HERO_lV(IntPtr l) {
		try {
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
			checkType(l,2,out v);
			Constants.V_HERO_lV=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_V_RANK_ID(IntPtr l) {
		try {
			pushValue(l,Constants.V_RANK_ID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_V_RANK_ID(IntPtr l) {
		try {
			string v;
			checkType(l,2,out v);
			Constants.V_RANK_ID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_V_FACTION(IntPtr l) {
		try {
			pushValue(l,Constants.V_FACTION);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_V_FACTION(IntPtr l) {
		try {
			string v;
			checkType(l,2,out v);
			Constants.V_FACTION=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_V_FIRST_CHARGE(IntPtr l) {
		try {
			pushValue(l,Constants.V_FIRST_CHARGE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_V_FIRST_CHARGE(IntPtr l) {
		try {
			string v;
			checkType(l,2,out v);
			Constants.V_FIRST_CHARGE=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_V_NOTIFY_CHARGE(IntPtr l) {
		try {
			pushValue(l,Constants.V_NOTIFY_CHARGE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_V_NOTIFY_CHARGE(IntPtr l) {
		try {
			string v;
			checkType(l,2,out v);
			Constants.V_NOTIFY_CHARGE=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_V_FIGHT(IntPtr l) {
		try {
			pushValue(l,Constants.V_FIGHT);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_V_FIGHT(IntPtr l) {
		try {
			string v;
			checkType(l,2,out v);
			Constants.V_FIGHT=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_V_STH(IntPtr l) {
		try {
			pushValue(l,Constants.V_STH);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_V_STH(IntPtr l) {
		try {
			string v;
			checkType(l,2,out v);
			Constants.V_STH=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_V_HEAD_IMAGE(IntPtr l) {
		try {
			pushValue(l,Constants.V_HEAD_IMAGE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_V_HEAD_IMAGE(IntPtr l) {
		try {
			string v;
			checkType(l,2,out v);
			Constants.V_HEAD_IMAGE=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_V_HEAD_IMAGE_BODER(IntPtr l) {
		try {
			pushValue(l,Constants.V_HEAD_IMAGE_BODER);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_V_HEAD_IMAGE_BODER(IntPtr l) {
		try {
			string v;
			checkType(l,2,out v);
			Constants.V_HEAD_IMAGE_BODER=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MUSIC_STORY(IntPtr l) {
		try {
			pushValue(l,Constants.MUSIC_STORY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_MUSIC_STORY(IntPtr l) {
		try {
			string[] v;
			checkType(l,2,out v);
			Constants.MUSIC_STORY=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_STORY(IntPtr l) {
		try {
			pushValue(l,Constants.STORY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_STORY(IntPtr l) {
		try {
			string[] v;
			checkType(l,2,out v);
			Constants.STORY=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ROTATION_FORCE_0(IntPtr l) {
		try {
			pushValue(l,Constants.ROTATION_FORCE_0);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ROTATION_FORCE_1(IntPtr l) {
		try {
			pushValue(l,Constants.ROTATION_FORCE_1);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CONST_AWAKESTATE_NO(IntPtr l) {
		try {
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
	static public int get_HeroHelpBeginPos(IntPtr l) {
		try {
			pushValue(l,Constants.HeroHelpBeginPos);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SEX_MAN(IntPtr l) {
		try {
			pushValue(l,Constants.SEX_MAN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SEX_GIRL(IntPtr l) {
		try {
			pushValue(l,Constants.SEX_GIRL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MAN_HEAD(IntPtr l) {
		try {
			pushValue(l,Constants.MAN_HEAD);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_GIRL_HEAD(IntPtr l) {
		try {
			pushValue(l,Constants.GIRL_HEAD);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HERO_STAR_PADDING(IntPtr l) {
		try {
			pushValue(l,Constants.HERO_STAR_PADDING);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_STAGE_TYPE_BIG(IntPtr l) {
		try {
			pushValue(l,Constants.STAGE_TYPE_BIG);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_STAGE_TYPE_SMALL(IntPtr l) {
		try {
			pushValue(l,Constants.STAGE_TYPE_SMALL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HERO_TYPE_POWER(IntPtr l) {
		try {
			pushValue(l,Constants.HERO_TYPE_POWER);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HERO_TYPE_INTEL(IntPtr l) {
		try {
			pushValue(l,Constants.HERO_TYPE_INTEL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_FORMATION_MAX_HERO(IntPtr l) {
		try {
			pushValue(l,Constants.FORMATION_MAX_HERO);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_FORMATION_BUFF_MAX_LEVEL(IntPtr l) {
		try {
			pushValue(l,Constants.FORMATION_BUFF_MAX_LEVEL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PVE_MAX_STAR(IntPtr l) {
		try {
			pushValue(l,Constants.PVE_MAX_STAR);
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
			pushValue(l,Constants.PATH_SOUL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UI_NORMAL_SKIP(IntPtr l) {
		try {
			pushValue(l,Constants.UI_NORMAL_SKIP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UI_PRESS_SKIP(IntPtr l) {
		try {
			pushValue(l,Constants.UI_PRESS_SKIP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UI_PRESS_AUTO_ACTIVE(IntPtr l) {
		try {
			pushValue(l,Constants.UI_PRESS_AUTO_ACTIVE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UI_PRESS_AUTO_DEACTIVE(IntPtr l) {
		try {
			pushValue(l,Constants.UI_PRESS_AUTO_DEACTIVE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MainCityMusic(IntPtr l) {
		try {
			pushValue(l,Constants.MainCityMusic);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BattleMusic01(IntPtr l) {
		try {
			pushValue(l,Constants.BattleMusic01);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BattleMusic02(IntPtr l) {
		try {
			pushValue(l,Constants.BattleMusic02);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BattleMusic03(IntPtr l) {
		try {
			pushValue(l,Constants.BattleMusic03);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UI_MUSIC_BUTTON(IntPtr l) {
		try {
			pushValue(l,Constants.UI_MUSIC_BUTTON);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UI_BATTLE_WIN(IntPtr l) {
		try {
			pushValue(l,Constants.UI_BATTLE_WIN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UI_BATTLE_STAR(IntPtr l) {
		try {
			pushValue(l,Constants.UI_BATTLE_STAR);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UI_BATTLE_FAILURE(IntPtr l) {
		try {
			pushValue(l,Constants.UI_BATTLE_FAILURE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LOOT_TREASURE(IntPtr l) {
		try {
			pushValue(l,Constants.LOOT_TREASURE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SOLO_TRIGGER(IntPtr l) {
		try {
			pushValue(l,Constants.SOLO_TRIGGER);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MUSIC_COLLECT_LOOT(IntPtr l) {
		try {
			pushValue(l,Constants.MUSIC_COLLECT_LOOT);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CONSTANT_BUZHEN(IntPtr l) {
		try {
			pushValue(l,Constants.CONSTANT_BUZHEN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EFFECT_BOSS(IntPtr l) {
		try {
			pushValue(l,Constants.EFFECT_BOSS);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ROOT_POOL(IntPtr l) {
		try {
			pushValue(l,Constants.ROOT_POOL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ROOT_EFFECT_SCENE(IntPtr l) {
		try {
			pushValue(l,Constants.ROOT_EFFECT_SCENE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ROOT_EFFECT_SPELL(IntPtr l) {
		try {
			pushValue(l,Constants.ROOT_EFFECT_SPELL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ROOT_EFFECT_MOUNT(IntPtr l) {
		try {
			pushValue(l,Constants.ROOT_EFFECT_MOUNT);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EFFECT_FEATURE(IntPtr l) {
		try {
			pushValue(l,Constants.EFFECT_FEATURE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EFFECT_NAME_CONTAIN_CAMERA(IntPtr l) {
		try {
			pushValue(l,Constants.EFFECT_NAME_CONTAIN_CAMERA);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EFFECT_NAME_CONTAIN_WORD(IntPtr l) {
		try {
			pushValue(l,Constants.EFFECT_NAME_CONTAIN_WORD);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EFFECT_NAME_CONTAIN_LOOP(IntPtr l) {
		try {
			pushValue(l,Constants.EFFECT_NAME_CONTAIN_LOOP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EFFECT_NAME_CONTAIN_FOLLOW(IntPtr l) {
		try {
			pushValue(l,Constants.EFFECT_NAME_CONTAIN_FOLLOW);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PVE_IDLE_Fade(IntPtr l) {
		try {
			pushValue(l,Constants.PVE_IDLE_Fade);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PVE_IDLE_NAME(IntPtr l) {
		try {
			pushValue(l,Constants.PVE_IDLE_NAME);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PVE_RUN_NAME(IntPtr l) {
		try {
			pushValue(l,Constants.PVE_RUN_NAME);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PVE_HURT_NAME(IntPtr l) {
		try {
			pushValue(l,Constants.PVE_HURT_NAME);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PVE_WIN_NAME(IntPtr l) {
		try {
			pushValue(l,Constants.PVE_WIN_NAME);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PVE_DEAD_NAME(IntPtr l) {
		try {
			pushValue(l,Constants.PVE_DEAD_NAME);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UI_RESCUE_OffsetX(IntPtr l) {
		try {
			pushValue(l,Constants.UI_RESCUE_OffsetX);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UI_RESCUE_ENTER(IntPtr l) {
		try {
			pushValue(l,Constants.UI_RESCUE_ENTER);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UI_RESCUE_MASK(IntPtr l) {
		try {
			pushValue(l,Constants.UI_RESCUE_MASK);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UI_UNIT_DEAD(IntPtr l) {
		try {
			pushValue(l,Constants.UI_UNIT_DEAD);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_REWARD_KILL_ENEGY(IntPtr l) {
		try {
			pushValue(l,Constants.REWARD_KILL_ENEGY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_REWARD_DEAD_ENEGY(IntPtr l) {
		try {
			pushValue(l,Constants.REWARD_DEAD_ENEGY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PLAY_HURT_INTERVAL(IntPtr l) {
		try {
			pushValue(l,Constants.PLAY_HURT_INTERVAL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MAX_MP(IntPtr l) {
		try {
			pushValue(l,Constants.MAX_MP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MASK_BLACK(IntPtr l) {
		try {
			pushValue(l,Constants.MASK_BLACK);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_REPORT_PVP(IntPtr l) {
		try {
			pushValue(l,Constants.REPORT_PVP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_REPORT_RUN_TIME(IntPtr l) {
		try {
			pushValue(l,Constants.REPORT_RUN_TIME);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_REPORT_REPLAY(IntPtr l) {
		try {
			pushValue(l,Constants.REPORT_REPLAY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_REPORT_REPLAY_ZIP(IntPtr l) {
		try {
			pushValue(l,Constants.REPORT_REPLAY_ZIP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_REPORT_VALIDATE(IntPtr l) {
		try {
			pushValue(l,Constants.REPORT_VALIDATE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_REPORT_VALIDATE_ZIP(IntPtr l) {
		try {
			pushValue(l,Constants.REPORT_VALIDATE_ZIP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_REPORT_Generate_ZIP(IntPtr l) {
		try {
			pushValue(l,Constants.REPORT_Generate_ZIP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_REPORT_Generate_PVP_ZIP(IntPtr l) {
		try {
			pushValue(l,Constants.REPORT_Generate_PVP_ZIP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LAYER_DEFAULT(IntPtr l) {
		try {
			pushValue(l,Constants.LAYER_DEFAULT);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LAYER_FRONT(IntPtr l) {
		try {
			pushValue(l,Constants.LAYER_FRONT);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BUFF_NAME(IntPtr l) {
		try {
			pushValue(l,Constants.BUFF_NAME);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BUFF_HEAD(IntPtr l) {
		try {
			pushValue(l,Constants.BUFF_HEAD);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BUFF_CHEST(IntPtr l) {
		try {
			pushValue(l,Constants.BUFF_CHEST);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BUFF_L_HAND(IntPtr l) {
		try {
			pushValue(l,Constants.BUFF_L_HAND);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BUFF_R_HAND(IntPtr l) {
		try {
			pushValue(l,Constants.BUFF_R_HAND);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BUFF_FOOT(IntPtr l) {
		try {
			pushValue(l,Constants.BUFF_FOOT);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Buff_Extra(IntPtr l) {
		try {
			pushValue(l,Constants.Buff_Extra);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SHADER_T4M_4(IntPtr l) {
		try {
			pushValue(l,Constants.SHADER_T4M_4);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SHADER_EASY_WATER_10(IntPtr l) {
		try {
			pushValue(l,Constants.SHADER_EASY_WATER_10);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SHADER_MFUI_IMAGE_MASK(IntPtr l) {
		try {
			pushValue(l,Constants.SHADER_MFUI_IMAGE_MASK);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SHADER_MFUI_IMAGE_MASK_GRAY(IntPtr l) {
		try {
			pushValue(l,Constants.SHADER_MFUI_IMAGE_MASK_GRAY);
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
			pushValue(l,Constants.DEFAULT_TIME_SCALE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Constants");
		addMember(l,"COLOR_GOLD_YELLOW",get_COLOR_GOLD_YELLOW,null,false);
		addMember(l,"COLOR_GREEN",get_COLOR_GREEN,null,false);
		addMember(l,"COLOR_RED",get_COLOR_RED,null,false);
		addMember(l,"COLOR_GRAY",get_COLOR_GRAY,null,false);
		addMember(l,"V_ITEM_RMBY",get_V_ITEM_RMBY,set_V_ITEM_RMBY,false);
		addMember(l,"V_ITEM_GOLD",get_V_ITEM_GOLD,set_V_ITEM_GOLD,false);
		addMember(l,"V_ITEM_EXP",get_V_ITEM_EXP,set_V_ITEM_EXP,false);
		addMember(l,"V_LEVEL",get_V_LEVEL,set_V_LEVEL,false);
		addMember(l,"V_VIT",get_V_VIT,set_V_VIT,false);
		addMember(l,"V_VITNUM",get_V_VITNUM,set_V_VITNUM,false);
		addMember(l,"V_VIP",get_V_VIP,set_V_VIP,false);
		addMember(l,"V_VIP_EXP",get_V_VIP_EXP,set_V_VIP_EXP,false);
		addMember(l,"V_HERO_EXP",get_V_HERO_EXP,set_V_HERO_EXP,false);
		addMember(l,"V_HERO_lV",get_V_HERO_lV,set_V_HERO_lV,false);
		addMember(l,"V_RANK_ID",get_V_RANK_ID,set_V_RANK_ID,false);
		addMember(l,"V_FACTION",get_V_FACTION,set_V_FACTION,false);
		addMember(l,"V_FIRST_CHARGE",get_V_FIRST_CHARGE,set_V_FIRST_CHARGE,false);
		addMember(l,"V_NOTIFY_CHARGE",get_V_NOTIFY_CHARGE,set_V_NOTIFY_CHARGE,false);
		addMember(l,"V_FIGHT",get_V_FIGHT,set_V_FIGHT,false);
		addMember(l,"V_STH",get_V_STH,set_V_STH,false);
		addMember(l,"V_HEAD_IMAGE",get_V_HEAD_IMAGE,set_V_HEAD_IMAGE,false);
		addMember(l,"V_HEAD_IMAGE_BODER",get_V_HEAD_IMAGE_BODER,set_V_HEAD_IMAGE_BODER,false);
		addMember(l,"MUSIC_STORY",get_MUSIC_STORY,set_MUSIC_STORY,false);
		addMember(l,"STORY",get_STORY,set_STORY,false);
		addMember(l,"ROTATION_FORCE_0",get_ROTATION_FORCE_0,null,false);
		addMember(l,"ROTATION_FORCE_1",get_ROTATION_FORCE_1,null,false);
		addMember(l,"CONST_AWAKESTATE_NO",get_CONST_AWAKESTATE_NO,null,false);
		addMember(l,"CONST_AWAKESTATE_YES",get_CONST_AWAKESTATE_YES,null,false);
		addMember(l,"CONST_AWAKESTATE_ING",get_CONST_AWAKESTATE_ING,null,false);
		addMember(l,"CONST_AWAKESTATE_ED",get_CONST_AWAKESTATE_ED,null,false);
		addMember(l,"CONST_AWAKE_CONFIG_OPEN",get_CONST_AWAKE_CONFIG_OPEN,null,false);
		addMember(l,"HeroHelpBeginPos",get_HeroHelpBeginPos,null,false);
		addMember(l,"SEX_MAN",get_SEX_MAN,null,false);
		addMember(l,"SEX_GIRL",get_SEX_GIRL,null,false);
		addMember(l,"MAN_HEAD",get_MAN_HEAD,null,false);
		addMember(l,"GIRL_HEAD",get_GIRL_HEAD,null,false);
		addMember(l,"HERO_STAR_PADDING",get_HERO_STAR_PADDING,null,false);
		addMember(l,"STAGE_TYPE_BIG",get_STAGE_TYPE_BIG,null,false);
		addMember(l,"STAGE_TYPE_SMALL",get_STAGE_TYPE_SMALL,null,false);
		addMember(l,"HERO_TYPE_POWER",get_HERO_TYPE_POWER,null,false);
		addMember(l,"HERO_TYPE_INTEL",get_HERO_TYPE_INTEL,null,false);
		addMember(l,"FORMATION_MAX_HERO",get_FORMATION_MAX_HERO,null,false);
		addMember(l,"FORMATION_BUFF_MAX_LEVEL",get_FORMATION_BUFF_MAX_LEVEL,null,false);
		addMember(l,"PVE_MAX_STAR",get_PVE_MAX_STAR,null,false);
		addMember(l,"EQUIP_STAR_MAX_LEVEL",get_EQUIP_STAR_MAX_LEVEL,null,false);
		addMember(l,"TIPS_MASK_COLOR",get_TIPS_MASK_COLOR,null,false);
		addMember(l,"WINDOW_MASK_COLOR",get_WINDOW_MASK_COLOR,null,false);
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
		addMember(l,"UI_NORMAL_SKIP",get_UI_NORMAL_SKIP,null,false);
		addMember(l,"UI_PRESS_SKIP",get_UI_PRESS_SKIP,null,false);
		addMember(l,"UI_PRESS_AUTO_ACTIVE",get_UI_PRESS_AUTO_ACTIVE,null,false);
		addMember(l,"UI_PRESS_AUTO_DEACTIVE",get_UI_PRESS_AUTO_DEACTIVE,null,false);
		addMember(l,"MainCityMusic",get_MainCityMusic,null,false);
		addMember(l,"BattleMusic01",get_BattleMusic01,null,false);
		addMember(l,"BattleMusic02",get_BattleMusic02,null,false);
		addMember(l,"BattleMusic03",get_BattleMusic03,null,false);
		addMember(l,"UI_MUSIC_BUTTON",get_UI_MUSIC_BUTTON,null,false);
		addMember(l,"UI_BATTLE_WIN",get_UI_BATTLE_WIN,null,false);
		addMember(l,"UI_BATTLE_STAR",get_UI_BATTLE_STAR,null,false);
		addMember(l,"UI_BATTLE_FAILURE",get_UI_BATTLE_FAILURE,null,false);
		addMember(l,"LOOT_TREASURE",get_LOOT_TREASURE,null,false);
		addMember(l,"SOLO_TRIGGER",get_SOLO_TRIGGER,null,false);
		addMember(l,"MUSIC_COLLECT_LOOT",get_MUSIC_COLLECT_LOOT,null,false);
		addMember(l,"CONSTANT_BUZHEN",get_CONSTANT_BUZHEN,null,false);
		addMember(l,"EFFECT_BOSS",get_EFFECT_BOSS,null,false);
		addMember(l,"ROOT_POOL",get_ROOT_POOL,null,false);
		addMember(l,"ROOT_EFFECT_SCENE",get_ROOT_EFFECT_SCENE,null,false);
		addMember(l,"ROOT_EFFECT_SPELL",get_ROOT_EFFECT_SPELL,null,false);
		addMember(l,"ROOT_EFFECT_MOUNT",get_ROOT_EFFECT_MOUNT,null,false);
		addMember(l,"EFFECT_FEATURE",get_EFFECT_FEATURE,null,false);
		addMember(l,"EFFECT_NAME_CONTAIN_CAMERA",get_EFFECT_NAME_CONTAIN_CAMERA,null,false);
		addMember(l,"EFFECT_NAME_CONTAIN_WORD",get_EFFECT_NAME_CONTAIN_WORD,null,false);
		addMember(l,"EFFECT_NAME_CONTAIN_LOOP",get_EFFECT_NAME_CONTAIN_LOOP,null,false);
		addMember(l,"EFFECT_NAME_CONTAIN_FOLLOW",get_EFFECT_NAME_CONTAIN_FOLLOW,null,false);
		addMember(l,"PVE_IDLE_Fade",get_PVE_IDLE_Fade,null,false);
		addMember(l,"PVE_IDLE_NAME",get_PVE_IDLE_NAME,null,false);
		addMember(l,"PVE_RUN_NAME",get_PVE_RUN_NAME,null,false);
		addMember(l,"PVE_HURT_NAME",get_PVE_HURT_NAME,null,false);
		addMember(l,"PVE_WIN_NAME",get_PVE_WIN_NAME,null,false);
		addMember(l,"PVE_DEAD_NAME",get_PVE_DEAD_NAME,null,false);
		addMember(l,"UI_RESCUE_OffsetX",get_UI_RESCUE_OffsetX,null,false);
		addMember(l,"UI_RESCUE_ENTER",get_UI_RESCUE_ENTER,null,false);
		addMember(l,"UI_RESCUE_MASK",get_UI_RESCUE_MASK,null,false);
		addMember(l,"UI_UNIT_DEAD",get_UI_UNIT_DEAD,null,false);
		addMember(l,"REWARD_KILL_ENEGY",get_REWARD_KILL_ENEGY,null,false);
		addMember(l,"REWARD_DEAD_ENEGY",get_REWARD_DEAD_ENEGY,null,false);
		addMember(l,"PLAY_HURT_INTERVAL",get_PLAY_HURT_INTERVAL,null,false);
		addMember(l,"MAX_MP",get_MAX_MP,null,false);
		addMember(l,"MASK_BLACK",get_MASK_BLACK,null,false);
		addMember(l,"REPORT_PVP",get_REPORT_PVP,null,false);
		addMember(l,"REPORT_RUN_TIME",get_REPORT_RUN_TIME,null,false);
		addMember(l,"REPORT_REPLAY",get_REPORT_REPLAY,null,false);
		addMember(l,"REPORT_REPLAY_ZIP",get_REPORT_REPLAY_ZIP,null,false);
		addMember(l,"REPORT_VALIDATE",get_REPORT_VALIDATE,null,false);
		addMember(l,"REPORT_VALIDATE_ZIP",get_REPORT_VALIDATE_ZIP,null,false);
		addMember(l,"REPORT_Generate_ZIP",get_REPORT_Generate_ZIP,null,false);
		addMember(l,"REPORT_Generate_PVP_ZIP",get_REPORT_Generate_PVP_ZIP,null,false);
		addMember(l,"LAYER_DEFAULT",get_LAYER_DEFAULT,null,false);
		addMember(l,"LAYER_FRONT",get_LAYER_FRONT,null,false);
		addMember(l,"BUFF_NAME",get_BUFF_NAME,null,false);
		addMember(l,"BUFF_HEAD",get_BUFF_HEAD,null,false);
		addMember(l,"BUFF_CHEST",get_BUFF_CHEST,null,false);
		addMember(l,"BUFF_L_HAND",get_BUFF_L_HAND,null,false);
		addMember(l,"BUFF_R_HAND",get_BUFF_R_HAND,null,false);
		addMember(l,"BUFF_FOOT",get_BUFF_FOOT,null,false);
		addMember(l,"Buff_Extra",get_Buff_Extra,null,false);
		addMember(l,"SHADER_T4M_4",get_SHADER_T4M_4,null,false);
		addMember(l,"SHADER_EASY_WATER_10",get_SHADER_EASY_WATER_10,null,false);
		addMember(l,"SHADER_MFUI_IMAGE_MASK",get_SHADER_MFUI_IMAGE_MASK,null,false);
		addMember(l,"SHADER_MFUI_IMAGE_MASK_GRAY",get_SHADER_MFUI_IMAGE_MASK_GRAY,null,false);
		addMember(l,"DEFAULT_TIME_SCALE",get_DEFAULT_TIME_SCALE,null,false);
		createTypeMetatable(l,constructor, typeof(Constants));
	}
}
