/*
 * Exposes the QualityColor enum to Lua as a table mapping its six colour names to their int
 * values; the table that getEnumTable pushes is popped once it is filled.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_com_GardeVan_Protocol_QualityColor : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"com.GardeVan.Protocol.QualityColor");
		addMember(l,(int)com.GardeVan.Protocol.QualityColor.Silver,"Silver");
		addMember(l,(int)com.GardeVan.Protocol.QualityColor.Green,"Green");
		addMember(l,(int)com.GardeVan.Protocol.QualityColor.Blue,"Blue");
		addMember(l,(int)com.GardeVan.Protocol.QualityColor.Violet,"Violet");
		addMember(l,(int)com.GardeVan.Protocol.QualityColor.Orange,"Orange");
		addMember(l,(int)com.GardeVan.Protocol.QualityColor.Red,"Red");
		LuaDLL.lua_pop(l, 1);
	}
}
