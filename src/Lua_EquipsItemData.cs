/*
 * Binds EquipsItemData for Lua with a parameterless constructor and two methods, each with two
 * overloads chosen by argument count. equipsConfig, equipView and heroID can be read and written,
 * while equipViewCopy, qualityColor, positionInt and position can only be read. Each wrapper reads
 * the instance from stack index 1 through checkSelf, pushes any result and returns how many values
 * it pushed. Exceptions are reported as Lua errors.
 */
using System;
using SLua;
using LuaInterface;

public class Lua_EquipsItemData : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			EquipsItemData o;
			o=new EquipsItemData();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int MainProperty(IntPtr l) {
		try {
			// argc includes the instance: item:MainProperty() gives 1 and calls the parameterless
			// overload, while item:MainProperty(view) gives 2 and passes the EquipView; any other
			// count falls through to the error below.
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				EquipsItemData self=(EquipsItemData)checkSelf(l);
				var ret=self.MainProperty();
				pushValue(l,ret);
				return 1;
			}
			else if(argc==2){
				EquipsItemData self=(EquipsItemData)checkSelf(l);
				EquipView a1;
				checkType<EquipView>(l,2,out a1);
				var ret=self.MainProperty(a1);
				pushValue(l,ret);
				return 1;
			}
			// Reached for three or more arguments, or for zero when even the instance is missing.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SecondProperty(IntPtr l) {
		try {
			// Uses the same dispatch as MainProperty: 1 means no argument, and 2 means an
			// EquipView at index 2.
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				EquipsItemData self=(EquipsItemData)checkSelf(l);
				var ret=self.SecondProperty();
				pushValue(l,ret);
				return 1;
			}
			else if(argc==2){
				EquipsItemData self=(EquipsItemData)checkSelf(l);
				EquipView a1;
				checkType<EquipView>(l,2,out a1);
				var ret=self.SecondProperty(a1);
				pushValue(l,ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_equipsConfig(IntPtr l) {
		try {
			EquipsItemData self=(EquipsItemData)checkSelf(l);
			pushValue(l,self.equipsConfig);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_equipsConfig(IntPtr l) {
		try {
			EquipsItemData self=(EquipsItemData)checkSelf(l);
			EquipConfig v;
			// The new value sits at index 2, after the instance; if converting it throws, the
			// catch reports it as a Lua error and the field stays unchanged.
			checkType<EquipConfig>(l,2,out v);
			self.equipsConfig=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_equipView(IntPtr l) {
		try {
			EquipsItemData self=(EquipsItemData)checkSelf(l);
			pushValue(l,self.equipView);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_equipView(IntPtr l) {
		try {
			EquipsItemData self=(EquipsItemData)checkSelf(l);
			EquipView v;
			checkType<EquipView>(l,2,out v);
			self.equipView=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_heroID(IntPtr l) {
		try {
			EquipsItemData self=(EquipsItemData)checkSelf(l);
			pushValue(l,self.heroID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_heroID(IntPtr l) {
		try {
			EquipsItemData self=(EquipsItemData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.heroID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_equipViewCopy(IntPtr l) {
		try {
			EquipsItemData self=(EquipsItemData)checkSelf(l);
			pushValue(l,self.equipViewCopy);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_qualityColor(IntPtr l) {
		try {
			EquipsItemData self=(EquipsItemData)checkSelf(l);
			// The enum is cast to int before pushEnum, so Lua sees its numeric value rather than a
			// name.
			pushEnum(l,(int)self.qualityColor);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_positionInt(IntPtr l) {
		try {
			EquipsItemData self=(EquipsItemData)checkSelf(l);
			pushValue(l,self.positionInt);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_position(IntPtr l) {
		try {
			EquipsItemData self=(EquipsItemData)checkSelf(l);
			// Like qualityColor, position reaches Lua as a plain integer.
			pushEnum(l,(int)self.position);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"EquipsItemData");
		addMember(l,MainProperty);
		addMember(l,SecondProperty);
		// The true flag registers these as instance members, and the getter and setter pair makes
		// each field both readable and writable from Lua.
		addMember(l,"equipsConfig",get_equipsConfig,set_equipsConfig,true);
		addMember(l,"equipView",get_equipView,set_equipView,true);
		addMember(l,"heroID",get_heroID,set_heroID,true);
		// Passing null as the setter leaves these four members read-only from Lua.
		addMember(l,"equipViewCopy",get_equipViewCopy,null,true);
		addMember(l,"qualityColor",get_qualityColor,null,true);
		addMember(l,"positionInt",get_positionInt,null,true);
		addMember(l,"position",get_position,null,true);
		// Item is given as the parent type, so the metatable chain reaches members bound for Item.
		createTypeMetatable(l,constructor, typeof(EquipsItemData),typeof(Item));
	}
}
