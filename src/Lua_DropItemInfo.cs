/*
 * Binds DropItemInfo to Lua as a property bag: reg publishes each member under its C# name with a
 * getter callback and, where writable, a setter callback, and names Item as the parent type in the
 * metatable. Getters take the receiver from slot 1 with checkSelf and push one value; setters read
 * the new value from slot 2 and push nothing. Enum-typed members travel as plain integers in both
 * directions, through pushEnum and checkEnum. ItemTypeInt, IsChest, IconParsed, PropTypeImage,
 * qualityInt and PropsTypeInt have no setter, so Lua can only read them.
 */
using System;
using SLua;
using LuaInterface;

public class Lua_DropItemInfo : LuaObject {
	public Lua_DropItemInfo():base() {
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// No arguments are read, so anything passed after slot 1 is ignored and the
			// parameterless constructor always runs.
			DropItemInfo o;
			o=new DropItemInfo();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_ItemType(IntPtr l) {
		try {
			DropItemInfo self=(DropItemInfo)checkSelf(l);
			// The enum is cast to int before pushing, so Lua receives the numeric value and not a
			// name; an enum member whose value is 3 arrives in Lua as 3.
			pushEnum(l,(int)self.ItemType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_ItemType(IntPtr l) {
		try {
			DropItemInfo self=(DropItemInfo)checkSelf(l);
			com.GardeVan.Protocol.ItemType v;
			// checkEnum turns the integer at slot 2 back into an ItemType, the same form
			// get_ItemType produces, so a value read in Lua can be assigned back unchanged.
			checkEnum(l,2,out v);
			self.ItemType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_ItemTypeInt(IntPtr l) {
		try {
			DropItemInfo self=(DropItemInfo)checkSelf(l);
			// Pushed with pushValue rather than pushEnum; its value comes from
			// DropItemInfo.ItemTypeInt, and it has no setter.
			pushValue(l,self.ItemTypeInt);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_ID(IntPtr l) {
		try {
			DropItemInfo self=(DropItemInfo)checkSelf(l);
			pushValue(l,self.ID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_ID(IntPtr l) {
		try {
			DropItemInfo self=(DropItemInfo)checkSelf(l);
			System.String v;
			// Slot 2 holds the assigned value because slot 1 is the receiver; the string replaces
			// ID as is.
			checkType(l,2,out v);
			self.ID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_icon(IntPtr l) {
		try {
			DropItemInfo self=(DropItemInfo)checkSelf(l);
			pushValue(l,self.icon);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_icon(IntPtr l) {
		try {
			DropItemInfo self=(DropItemInfo)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.icon=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_IsChest(IntPtr l) {
		try {
			DropItemInfo self=(DropItemInfo)checkSelf(l);
			pushValue(l,self.IsChest);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_IconParsed(IntPtr l) {
		try {
			DropItemInfo self=(DropItemInfo)checkSelf(l);
			pushValue(l,self.IconParsed);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_PropTypeImage(IntPtr l) {
		try {
			DropItemInfo self=(DropItemInfo)checkSelf(l);
			pushValue(l,self.PropTypeImage);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_quality(IntPtr l) {
		try {
			DropItemInfo self=(DropItemInfo)checkSelf(l);
			// Follows the ItemType convention: quality leaves as its numeric enum value and
			// set_quality reads it back the same way.
			pushEnum(l,(int)self.quality);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_quality(IntPtr l) {
		try {
			DropItemInfo self=(DropItemInfo)checkSelf(l);
			com.GardeVan.Protocol.QualityColor v;
			checkEnum(l,2,out v);
			self.quality=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_qualityInt(IntPtr l) {
		try {
			DropItemInfo self=(DropItemInfo)checkSelf(l);
			pushValue(l,self.qualityInt);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_name(IntPtr l) {
		try {
			DropItemInfo self=(DropItemInfo)checkSelf(l);
			pushValue(l,self.name);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_name(IntPtr l) {
		try {
			DropItemInfo self=(DropItemInfo)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.name=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_num(IntPtr l) {
		try {
			DropItemInfo self=(DropItemInfo)checkSelf(l);
			pushValue(l,self.num);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_num(IntPtr l) {
		try {
			DropItemInfo self=(DropItemInfo)checkSelf(l);
			System.Int32 v;
			// num is read from slot 2 as Int32 before being stored.
			checkType(l,2,out v);
			self.num=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_desc(IntPtr l) {
		try {
			DropItemInfo self=(DropItemInfo)checkSelf(l);
			pushValue(l,self.desc);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_desc(IntPtr l) {
		try {
			DropItemInfo self=(DropItemInfo)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.desc=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_PropsType(IntPtr l) {
		try {
			DropItemInfo self=(DropItemInfo)checkSelf(l);
			// PropsType uses the unqualified PropsType enum, while ItemType and quality use types
			// from com.GardeVan.Protocol; the integer convention is the same.
			pushEnum(l,(int)self.PropsType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_PropsType(IntPtr l) {
		try {
			DropItemInfo self=(DropItemInfo)checkSelf(l);
			PropsType v;
			checkEnum(l,2,out v);
			self.PropsType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_PropsTypeInt(IntPtr l) {
		try {
			DropItemInfo self=(DropItemInfo)checkSelf(l);
			pushValue(l,self.PropsTypeInt);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"DropItemInfo");
		// Each member is registered with true, making it an instance property; the getter and
		// setter passed here must match the callbacks above.
		addMember(l,"ItemType",get_ItemType,set_ItemType,true);
		// A null setter leaves the member without a write callback, so Lua can read it but no C#
		// setter is reached by an assignment.
		addMember(l,"ItemTypeInt",get_ItemTypeInt,null,true);
		addMember(l,"ID",get_ID,set_ID,true);
		addMember(l,"icon",get_icon,set_icon,true);
		addMember(l,"IsChest",get_IsChest,null,true);
		addMember(l,"IconParsed",get_IconParsed,null,true);
		addMember(l,"PropTypeImage",get_PropTypeImage,null,true);
		addMember(l,"quality",get_quality,set_quality,true);
		addMember(l,"qualityInt",get_qualityInt,null,true);
		addMember(l,"name",get_name,set_name,true);
		addMember(l,"num",get_num,set_num,true);
		addMember(l,"desc",get_desc,set_desc,true);
		addMember(l,"PropsType",get_PropsType,set_PropsType,true);
		addMember(l,"PropsTypeInt",get_PropsTypeInt,null,true);
		// Passing typeof(Item) as the parent links this metatable to Item's, so members registered
		// for Item are looked up on DropItemInfo objects too; this relies on Item's bindings being
		// registered as well.
		createTypeMetatable(l,constructor, typeof(DropItemInfo),typeof(Item));
	}
}
