/*
 * Forwards Lua calls to the static auction-house requests on AuctionSession and provides a
 * no-argument constructor. Each request has one wrapper, which reads its arguments by position and
 * turns the trailing Lua function into the matching protocol callback delegate. It then calls
 * AuctionSession and returns 0, so any result reaches Lua only through that callback. Exceptions
 * become Lua errors carrying the exception text. Lua cannot use any of these until reg has
 * installed them on the AuctionSession type table.
 */
using System;
using UnityEngine;
using com.GardeVan.Protocol;
using SLua;
using LuaInterface;
public class Lua_AuctionSession : LuaObject {
	/// <summary>
	/// Pushes one new AuctionSession and reports one result; it reads no arguments from the stack.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			AuctionSession o;
			o=new AuctionSession();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Static entry: no self is checked, so arguments start at slot 1. Slots 1–3 and 5 must convert
	/// to Int32, and slot 4 must convert to a string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int getAuctionHouseItems_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			System.Int32 a5;
			checkType(l,5,out a5);
			com.GardeVan.Protocol.Callback_AuctionHouse_getAuctionHouseItems a6;
			// Slot 6 must hold something LuaDelegation can turn into this callback type. If the
			// conversion fails, it throws and surfaces as a Lua error before the request is made.
			LuaDelegation.checkDelegate(l,6,out a6);
			AuctionSession.getAuctionHouseItems(a1,a2,a3,a4,a5,a6);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int getMyBidItems_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			System.Int32 a5;
			checkType(l,5,out a5);
			com.GardeVan.Protocol.Callback_AuctionHouse_getMyBidItems a6;
			LuaDelegation.checkDelegate(l,6,out a6);
			AuctionSession.getMyBidItems(a1,a2,a3,a4,a5,a6);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int getMySellItems_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			System.Int32 a5;
			checkType(l,5,out a5);
			com.GardeVan.Protocol.Callback_AuctionHouse_getMySellItems a6;
			LuaDelegation.checkDelegate(l,6,out a6);
			AuctionSession.getMySellItems(a1,a2,a3,a4,a5,a6);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slot 1 is read as Int64, so values wider than Int32 are accepted; the callback sits in slot
	/// 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int exchange_s(IntPtr l) {
		try {
			System.Int64 a1;
			checkType(l,1,out a1);
			com.GardeVan.Protocol.Callback_AuctionHouse_exchange a2;
			LuaDelegation.checkDelegate(l,2,out a2);
			AuctionSession.exchange(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Arguments in order: string, Int32, Int64, Int64, then the callback in slot 5.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int sell_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int64 a3;
			checkType(l,3,out a3);
			System.Int64 a4;
			checkType(l,4,out a4);
			com.GardeVan.Protocol.Callback_AuctionHouse_sell a5;
			LuaDelegation.checkDelegate(l,5,out a5);
			AuctionSession.sell(a1,a2,a3,a4,a5);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int buy_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			com.GardeVan.Protocol.Callback_AuctionHouse_buy a3;
			LuaDelegation.checkDelegate(l,3,out a3);
			AuctionSession.buy(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int cancelAuction_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			com.GardeVan.Protocol.Callback_AuctionHouse_cancelAuction a2;
			LuaDelegation.checkDelegate(l,2,out a2);
			AuctionSession.cancelAuction(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registers the seven static wrappers and the constructor; no parent type is given to
	/// createTypeMetatable here.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"AuctionSession");
		addMember(l,getAuctionHouseItems_s);
		addMember(l,getMyBidItems_s);
		addMember(l,getMySellItems_s);
		addMember(l,exchange_s);
		addMember(l,sell_s);
		addMember(l,buy_s);
		addMember(l,cancelAuction_s);
		createTypeMetatable(l,constructor, typeof(AuctionSession));
	}
}
