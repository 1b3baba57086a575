/*
 * Publishes each PropsType value to Lua under its own name, so scripts can compare against named
 * constants instead of raw integers.
 */
using System;
using LuaInterface;
using SLua;
using UnityEngine;

public class Lua_PropsType : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"PropsType");
		// Each value is stored as its int cast, so Lua sees plain numbers.
		addMember(l,(int)PropsType.PROPS_TYPE_NONE,"PROPS_TYPE_NONE");
		addMember(l,(int)PropsType.PROPS_TYPE_FRAGMENT,"PROPS_TYPE_FRAGMENT");
		addMember(l,(int)PropsType.PROPS_TYPE_SOUL,"PROPS_TYPE_SOUL");
		addMember(l,(int)PropsType.PROPS_TYPE_COMSUMABLES,"PROPS_TYPE_COMSUMABLES");
		addMember(l,(int)PropsType.PROPS_TYPE_MATERIAL,"PROPS_TYPE_MATERIAL");
		addMember(l,(int)PropsType.PROPS_TYPE_CHESTS,"PROPS_TYPE_CHESTS");
		addMember(l,(int)PropsType.PROPS_TYPE_CHESTS_RANDOM,"PROPS_TYPE_CHESTS_RANDOM");
		addMember(l,(int)PropsType.PROPS_TYPE_RABISH,"PROPS_TYPE_RABISH");
		addMember(l,(int)PropsType.PROPS_TYPE_STONE,"PROPS_TYPE_STONE");
		addMember(l,(int)PropsType.PROPS_TYPE_SUPERBOX,"PROPS_TYPE_SUPERBOX");
		// Removes the enum table that getEnumTable left on the stack, so the Lua stack is balanced
		// when reg returns.
		LuaDLL.lua_pop(l, 1);
	}
}
