/*
 * Lets Lua call ItemSession's static request methods. No receiver is involved, so each wrapper
 * reads its arguments from slot 1 onward. Each one turns Lua functions into the protocol callback
 * delegates or a LuaFunction, forwards the call and pushes no values.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_ItemSession : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			ItemSession o;
			o=new ItemSession();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int sale_s(IntPtr l) {
		try {
			string a1;
			// Slot 1 is the first real argument here, since static wrappers have no self to skip.
			checkType(l,1,out a1);
			int a2;
			checkType(l,2,out a2);
			com.GardeVan.Protocol.Callback_Item_sale a3;
			LuaDelegation.checkDelegate(l,3,out a3);
			Ice.ExceptionCallback a4;
			// The fourth slot supplies the Ice.ExceptionCallback delegate, alongside the protocol
			// callback in slot 3.
			LuaDelegation.checkDelegate(l,4,out a4);
			ItemSession.sale(a1,a2,a3,a4);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int useItem_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			int a2;
			checkType(l,2,out a2);
			string a3;
			checkType(l,3,out a3);
			com.GardeVan.Protocol.Callback_Item_useItem a4;
			LuaDelegation.checkDelegate(l,4,out a4);
			ItemSession.useItem(a1,a2,a3,a4);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int useItemForLua_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			int a2;
			checkType(l,2,out a2);
			string a3;
			checkType(l,3,out a3);
			SLua.LuaFunction a4;
			// Unlike useItem_s, the callback is passed as an SLua LuaFunction rather than
			// converted to a protocol delegate.
			checkType(l,4,out a4);
			ItemSession.useItemForLua(a1,a2,a3,a4);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int useChestItem_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			int a2;
			checkType(l,2,out a2);
			com.GardeVan.Protocol.Callback_Item_useChestItem a3;
			LuaDelegation.checkDelegate(l,3,out a3);
			ItemSession.useChestItem(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"ItemSession");
		// addMember treats the trailing _s in these names as marking a static member.
		addMember(l,sale_s);
		addMember(l,useItem_s);
		addMember(l,useItemForLua_s);
		addMember(l,useChestItem_s);
		createTypeMetatable(l,constructor, typeof(ItemSession));
	}
}
