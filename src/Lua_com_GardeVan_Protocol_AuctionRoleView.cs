/*
 * Lets Lua scripts create an AuctionRoleView, decode it from an Ice stream, and get or set its id,
 * name and vipLv fields. Every accessor checks that slot 1 holds the wrapped object, and setters
 * read the new value from slot 2. A thrown exception becomes a Lua error instead of crossing back
 * into native code.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_com_GardeVan_Protocol_AuctionRoleView : LuaObject {
	/// <summary>
	/// reg registers this as the constructor. It pushes a new, empty AuctionRoleView as its single
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			com.GardeVan.Protocol.AuctionRoleView o;
			o=new com.GardeVan.Protocol.AuctionRoleView();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Fills the fields of the object in slot 1 from the Ice.BasicStream in slot 2. It pushes
	/// nothing, so the returned 0 means no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int __read(IntPtr l) {
		try {
			com.GardeVan.Protocol.AuctionRoleView self=(com.GardeVan.Protocol.AuctionRoleView)checkSelf(l);
			Ice.BasicStream a1;
			checkType(l,2,out a1);
			self.__read(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_id(IntPtr l) {
		try {
			com.GardeVan.Protocol.AuctionRoleView self=(com.GardeVan.Protocol.AuctionRoleView)checkSelf(l);
			pushValue(l,self.id);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// id is stored as a C# string, while vipLv below is an int, so each setter converts slot 2 to
	/// a different type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_id(IntPtr l) {
		try {
			com.GardeVan.Protocol.AuctionRoleView self=(com.GardeVan.Protocol.AuctionRoleView)checkSelf(l);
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
	static public int get_name(IntPtr l) {
		try {
			com.GardeVan.Protocol.AuctionRoleView self=(com.GardeVan.Protocol.AuctionRoleView)checkSelf(l);
			pushValue(l,self.name);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_name(IntPtr l) {
		try {
			com.GardeVan.Protocol.AuctionRoleView self=(com.GardeVan.Protocol.AuctionRoleView)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.name=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_vipLv(IntPtr l) {
		try {
			com.GardeVan.Protocol.AuctionRoleView self=(com.GardeVan.Protocol.AuctionRoleView)checkSelf(l);
			pushValue(l,self.vipLv);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// For view.vipLv = 3, checkType reads 3 from slot 2 as an int and assigns it. Returning 0
	/// gives the Lua assignment no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_vipLv(IntPtr l) {
		try {
			com.GardeVan.Protocol.AuctionRoleView self=(com.GardeVan.Protocol.AuctionRoleView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.vipLv=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Opens the type table by full name, adds __read and the three instance properties, and then
	/// creates the metatable with the constructor. getTypeTable comes first because the addMember
	/// calls fill the table it opens.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"com.GardeVan.Protocol.AuctionRoleView");
		addMember(l,__read);
		addMember(l,"id",get_id,set_id,true);
		addMember(l,"name",get_name,set_name,true);
		addMember(l,"vipLv",get_vipLv,set_vipLv,true);
		createTypeMetatable(l,constructor, typeof(com.GardeVan.Protocol.AuctionRoleView));
	}
}
