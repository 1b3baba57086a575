/*
 * Registers the ItemType enum in Lua as a table of its three member names mapped to their int
 * values, then pops that table.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_com_GardeVan_Protocol_ItemType : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"com.GardeVan.Protocol.ItemType");
		addMember(l,(int)com.GardeVan.Protocol.ItemType.DefaultItemType,"DefaultItemType");
		addMember(l,(int)com.GardeVan.Protocol.ItemType.EquipItemType,"EquipItemType");
		addMember(l,(int)com.GardeVan.Protocol.ItemType.FormationBuffItemType,"FormationBuffItemType");
		LuaDLL.lua_pop(l, 1);
	}
}
