/*
 * Lets Lua scripts create an AuctionHouseView, fill it from an Ice stream, and read or change its
 * coin, items and totalItemCount fields. Each accessor and __read takes the object from Lua stack
 * slot 1 and any argument from slot 2. Each one returns the number of values it pushed. An
 * exception is caught and raised as a Lua error carrying the exception text. None of these
 * wrappers can be reached from Lua until reg has run on that state.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_com_GardeVan_Protocol_AuctionHouseView : LuaObject {
	/// <summary>
	/// reg registers this as the type's constructor. It builds an empty object and pushes it, and
	/// returns 1 to report that one result. MonoPInvokeCallback lets native Lua call this static
	/// method in ahead-of-time builds.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			com.GardeVan.Protocol.AuctionHouseView o;
			o=new com.GardeVan.Protocol.AuctionHouseView();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Decodes into the existing object, with slot 2 expected to hold the Ice.BasicStream. Nothing
	/// is pushed, so a script reads the decoded values afterwards through the field getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int __read(IntPtr l) {
		try {
			com.GardeVan.Protocol.AuctionHouseView self=(com.GardeVan.Protocol.AuctionHouseView)checkSelf(l);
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
	static public int get_coin(IntPtr l) {
		try {
			com.GardeVan.Protocol.AuctionHouseView self=(com.GardeVan.Protocol.AuctionHouseView)checkSelf(l);
			pushValue(l,self.coin);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// A Lua assignment such as view.coin = 500 lands here with the object in slot 1 and 500 in
	/// slot 2. checkType converts 500 to a long before it is stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_coin(IntPtr l) {
		try {
			com.GardeVan.Protocol.AuctionHouseView self=(com.GardeVan.Protocol.AuctionHouseView)checkSelf(l);
			long v;
			checkType(l,2,out v);
			self.coin=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_items(IntPtr l) {
		try {
			com.GardeVan.Protocol.AuctionHouseView self=(com.GardeVan.Protocol.AuctionHouseView)checkSelf(l);
			pushValue(l,self.items);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_items(IntPtr l) {
		try {
			com.GardeVan.Protocol.AuctionHouseView self=(com.GardeVan.Protocol.AuctionHouseView)checkSelf(l);
			com.GardeVan.Protocol.AuctionHouseItemView[] v;
			checkType(l,2,out v);
			self.items=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// totalItemCount is a field of its own, and nothing here ties it to the length of items.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_totalItemCount(IntPtr l) {
		try {
			com.GardeVan.Protocol.AuctionHouseView self=(com.GardeVan.Protocol.AuctionHouseView)checkSelf(l);
			pushValue(l,self.totalItemCount);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_totalItemCount(IntPtr l) {
		try {
			com.GardeVan.Protocol.AuctionHouseView self=(com.GardeVan.Protocol.AuctionHouseView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.totalItemCount=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// getTypeTable opens the table under the full class name, and each addMember then adds __read
	/// or a property with its getter and setter. The true flag marks those properties as instance
	/// members. createTypeMetatable finishes the table and attaches the constructor.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"com.GardeVan.Protocol.AuctionHouseView");
		addMember(l,__read);
		addMember(l,"coin",get_coin,set_coin,true);
		addMember(l,"items",get_items,set_items,true);
		addMember(l,"totalItemCount",get_totalItemCount,set_totalItemCount,true);
		createTypeMetatable(l,constructor, typeof(com.GardeVan.Protocol.AuctionHouseView));
	}
}
