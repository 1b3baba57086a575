/*
 * Binds ChatSession for Lua: a constructor plus five static calls, each taking a string first and
 * a callback last. Static bindings have no self, so they read arguments from stack slot 1. Every
 * call here returns 0, so Lua gets no value back from the call itself.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_ChatSession : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			ChatSession o;
			o=new ChatSession();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Being static, viewEquip has no self, so its string is read from slot 1 and its callback from
	/// slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int viewEquip_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			com.GardeVan.Protocol.Callback_Chat_viewEquip a2;
			// checkDelegate wraps the Lua function at slot 2 as the protocol's C# callback type;
			// viewHero, beginChallenge and endChallenge pass the raw LuaFunction through instead.
			LuaDelegation.checkDelegate(l,2,out a2);
			ChatSession.viewEquip(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int viewItem_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			com.GardeVan.Protocol.Callback_Chat_viewItem a2;
			LuaDelegation.checkDelegate(l,2,out a2);
			ChatSession.viewItem(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int viewHero_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			SLua.LuaFunction a2;
			checkType(l,2,out a2);
			ChatSession.viewHero(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int beginChallenge_s(IntPtr l) {
		try {
			// The arguments are four strings, then three ints, then the Lua function, in the order
			// ChatSession.beginChallenge takes them, so a Lua caller fills all eight positions.
			string a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			string a3;
			checkType(l,3,out a3);
			string a4;
			checkType(l,4,out a4);
			int a5;
			checkType(l,5,out a5);
			int a6;
			checkType(l,6,out a6);
			int a7;
			checkType(l,7,out a7);
			SLua.LuaFunction a8;
			checkType(l,8,out a8);
			ChatSession.beginChallenge(a1,a2,a3,a4,a5,a6,a7,a8);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int endChallenge_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			int a2;
			checkType(l,2,out a2);
			int a3;
			checkType(l,3,out a3);
			SLua.LuaFunction a4;
			checkType(l,4,out a4);
			ChatSession.endChallenge(a1,a2,a3,a4);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"ChatSession");
		addMember(l,viewEquip_s);
		addMember(l,viewItem_s);
		addMember(l,viewHero_s);
		addMember(l,beginChallenge_s);
		addMember(l,endChallenge_s);
		// With a constructor registered, Lua can also make a ChatSession instance, though every
		// other member bound here is static.
		createTypeMetatable(l,constructor, typeof(ChatSession));
	}
}
