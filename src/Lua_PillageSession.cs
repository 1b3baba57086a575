/*
 * Binds PillageSession for Lua with a constructor and two static calls. InitSession takes a
 * GameSession and returns a result. Compose takes a string plus two Lua functions, which are
 * converted to an Action<string> and an Action.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_PillageSession : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			PillageSession o;
			o=new PillageSession();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int InitSession_s(IntPtr l) {
		try {
			GameSession a1;
			checkType(l,1,out a1);
			var ret=PillageSession.InitSession(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slots 2 and 3 become C# delegates through LuaDelegation, so the Lua functions run whenever
	/// PillageSession.Compose invokes them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Compose_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			System.Action<string> a2;
			LuaDelegation.checkDelegate(l,2,out a2);
			System.Action a3;
			LuaDelegation.checkDelegate(l,3,out a3);
			PillageSession.Compose(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"PillageSession");
		addMember(l,InitSession_s);
		addMember(l,Compose_s);
		createTypeMetatable(l,constructor, typeof(PillageSession));
	}
}
