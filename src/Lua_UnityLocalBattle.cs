/*
 * Exposes UnityLocalBattle to Lua scripts through SLua. reg fills the "UnityLocalBattle" type
 * table with four instance methods and a read-only IsPause property, then builds the metatable
 * with a constructor. Each wrapper reads self from stack slot 1 with checkSelf and any further
 * argument from slot 2. It calls the C# member and returns how many values it pushed. An exception
 * becomes a Lua error carrying the exception text.
 */
using System;
using SLua;
using LuaInterface;
using CommonUI;
public class Lua_UnityLocalBattle : LuaObject {

	static public void reg(IntPtr l) {
		getTypeTable(l, "UnityLocalBattle");
		addMember(l, new LuaCSFunction(Update));
		addMember(l, new LuaCSFunction(Dispose));
		addMember(l, new LuaCSFunction(GetU3DUnitByID));
		addMember(l, new LuaCSFunction(OnAspectRatio));
		// The null setter makes IsPause read-only from Lua, and the final true registers it as an
		// instance member rather than a static one.
		addMember(l, "IsPause", new LuaCSFunction(get_IsPause), (LuaCSFunction)null, true);
		createTypeMetatable(l, new LuaCSFunction(constructor), typeof(UnityLocalBattle));
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			var obj = new UnityLocalBattle();
			pushValue(l, obj);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			// luaL_error raises the error into Lua and does not return normally, so this return 0
			// is not reached in practice.
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Update(IntPtr l) {
		try {
			UnityLocalBattle obj = (UnityLocalBattle)checkSelf(l);
			obj.Update();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Dispose(IntPtr l) {
		try {
			UnityLocalBattle obj = (UnityLocalBattle)checkSelf(l);
			obj.Dispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetU3DUnitByID(IntPtr l) {
		try {
			UnityLocalBattle obj = (UnityLocalBattle)checkSelf(l);
			int arg0;
			checkType(l, 2, out arg0);
			U3DZoneUnit o = obj.GetU3DUnitByID(arg0);
			// Casting to object selects the general object overload of pushValue for the unit.
			pushValue(l, (object)o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnAspectRatio(IntPtr l) {
		try {
			UnityLocalBattle obj = (UnityLocalBattle)checkSelf(l);
			XSangoCommon.Plugin.XSGAspectRatioEvent arg0;
			checkType<XSangoCommon.Plugin.XSGAspectRatioEvent>(l, 2, out arg0);
			obj.OnAspectRatio(arg0);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsPause(IntPtr l) {
		try {
			UnityLocalBattle obj = (UnityLocalBattle)checkSelf(l);
			pushValue(l, obj.IsPause);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
}
