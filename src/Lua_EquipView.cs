/*
 * Exposes the EquipView record to Lua with two constructor overloads and twelve read-write
 * instance properties. Each property has a getter that pushes the field of the instance in slot 1,
 * and a setter that reads the new value from slot 2, converts it to the field's C# type and
 * assigns it. The enum fields iType and type cross as integers through pushEnum and checkEnum. reg
 * binds every getter and setter pair to a Lua-side name matching the field.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_EquipView : LuaObject {
	/// <summary>
	/// Picks an overload by checking the argument count and types before any conversion is
	/// attempted.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// argc counts everything on the stack, including the class table in slot 1.
			int argc = LuaDLL.lua_gettop(l);
			// Matches only when nothing follows the class table: EquipView() gives argc 1 and
			// takes this branch.
			if(matchType(l,argc,2)){
				EquipView o;
				o=new EquipView();
				pushValue(l,o);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(com.GardeVan.Protocol.ItemView))){
				com.GardeVan.Protocol.ItemView a1;
				checkType(l,2,out a1);
				EquipView o;
				o=new EquipView(a1);
				pushValue(l,o);
				return 1;
			}
			// Reached when neither overload matches, so Lua gets an error instead of a nil object.
			LuaDLL.luaL_error(l,"New object failed.");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getters take the instance from slot 1 and return 1 because exactly one value is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_id(IntPtr l) {
		try {
			EquipView self=(EquipView)checkSelf(l);
			pushValue(l,self.id);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Setters read the new value from slot 2 and return 0, leaving nothing for Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_id(IntPtr l) {
		try {
			EquipView self=(EquipView)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.id=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_iType(IntPtr l) {
		try {
			EquipView self=(EquipView)checkSelf(l);
			// iType crosses to Lua as the integer value of its ItemType, not as an object.
			pushEnum(l,(int)self.iType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_iType(IntPtr l) {
		try {
			EquipView self=(EquipView)checkSelf(l);
			com.GardeVan.Protocol.ItemType v;
			// checkEnum converts the integer in slot 2 to an ItemType before it is stored.
			checkEnum(l,2,out v);
			self.iType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_templateId(IntPtr l) {
		try {
			EquipView self=(EquipView)checkSelf(l);
			pushValue(l,self.templateId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_templateId(IntPtr l) {
		try {
			EquipView self=(EquipView)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.templateId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_num(IntPtr l) {
		try {
			EquipView self=(EquipView)checkSelf(l);
			pushValue(l,self.num);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_num(IntPtr l) {
		try {
			EquipView self=(EquipView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.num=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_type(IntPtr l) {
		try {
			EquipView self=(EquipView)checkSelf(l);
			// type uses EquipType, a separate enum from iType's ItemType, and is likewise pushed
			// as an integer.
			pushEnum(l,(int)self.type);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_type(IntPtr l) {
		try {
			EquipView self=(EquipView)checkSelf(l);
			com.GardeVan.Protocol.EquipType v;
			checkEnum(l,2,out v);
			self.type=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_level(IntPtr l) {
		try {
			EquipView self=(EquipView)checkSelf(l);
			pushValue(l,self.level);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_level(IntPtr l) {
		try {
			EquipView self=(EquipView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.level=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_star(IntPtr l) {
		try {
			EquipView self=(EquipView)checkSelf(l);
			pushValue(l,self.star);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_star(IntPtr l) {
		try {
			EquipView self=(EquipView)checkSelf(l);
			// star is stored as a byte, so the Lua number is read with the byte overload of
			// checkType.
			byte v;
			checkType(l,2,out v);
			self.star=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_starExp(IntPtr l) {
		try {
			EquipView self=(EquipView)checkSelf(l);
			pushValue(l,self.starExp);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_starExp(IntPtr l) {
		try {
			EquipView self=(EquipView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.starExp=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_battlePower(IntPtr l) {
		try {
			EquipView self=(EquipView)checkSelf(l);
			pushValue(l,self.battlePower);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_battlePower(IntPtr l) {
		try {
			EquipView self=(EquipView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.battlePower=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_growableProperties(IntPtr l) {
		try {
			EquipView self=(EquipView)checkSelf(l);
			pushValue(l,self.growableProperties);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_growableProperties(IntPtr l) {
		try {
			EquipView self=(EquipView)checkSelf(l);
			// The array in slot 2 replaces the field as a whole; no individual elements are edited
			// here.
			com.GardeVan.Protocol.GrowableProperty[] v;
			checkType(l,2,out v);
			self.growableProperties=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_properties(IntPtr l) {
		try {
			EquipView self=(EquipView)checkSelf(l);
			pushValue(l,self.properties);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_properties(IntPtr l) {
		try {
			EquipView self=(EquipView)checkSelf(l);
			com.GardeVan.Protocol.Property[] v;
			checkType(l,2,out v);
			self.properties=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_gems(IntPtr l) {
		try {
			EquipView self=(EquipView)checkSelf(l);
			pushValue(l,self.gems);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_gems(IntPtr l) {
		try {
			EquipView self=(EquipView)checkSelf(l);
			com.GardeVan.Protocol.IntString[] v;
			checkType(l,2,out v);
			self.gems=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Each entry binds a Lua name to its getter and setter; the final true marks an instance
	/// member, reached through an EquipView object rather than the class table.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"EquipView");
		addMember(l,"id",get_id,set_id,true);
		addMember(l,"iType",get_iType,set_iType,true);
		addMember(l,"templateId",get_templateId,set_templateId,true);
		addMember(l,"num",get_num,set_num,true);
		addMember(l,"type",get_type,set_type,true);
		addMember(l,"level",get_level,set_level,true);
		addMember(l,"star",get_star,set_star,true);
		addMember(l,"starExp",get_starExp,set_starExp,true);
		addMember(l,"battlePower",get_battlePower,set_battlePower,true);
		addMember(l,"growableProperties",get_growableProperties,set_growableProperties,true);
		addMember(l,"properties",get_properties,set_properties,true);
		addMember(l,"gems",get_gems,set_gems,true);
		// No base type is passed here, unlike the DisplayNode-derived wrappers.
		createTypeMetatable(l,constructor, typeof(EquipView));
	}
}
