/*
 * Binds MFUIVScrollGridLua for Lua with a no-argument constructor and three methods. These hand
 * Lua tables and a DisplayNode to the grid to set it up, and later replace its data. Scripts call
 * one of the two Init methods first and then ResetDataLua with new data.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// Lua binding for MFUIVScrollGridLua, the vertical scroll grid whose cells a Lua table makes and fills. Members of
/// its C# bases (ColumnNum, ShowAt, GetNodeAt …) have no binding of their own.
/// </summary>
public class Lua_MFUIVScrollGridLua : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			MFUIVScrollGridLua o;
			o=new MFUIVScrollGridLua();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int InitGrid(IntPtr l) {
		try {
			MFUIVScrollGridLua self=(MFUIVScrollGridLua)checkSelf(l);
			SLua.LuaTable a1;
			// The first argument is a Lua table and the second any value passed as object; the
			// DisplayNode comes third.
			checkType(l,2,out a1);
			System.Object a2;
			checkType(l,3,out a2);
			CommonUI.Node.DisplayNode a3;
			checkType(l,4,out a3);
			self.InitGrid(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int InitGridLua(IntPtr l) {
		try {
			MFUIVScrollGridLua self=(MFUIVScrollGridLua)checkSelf(l);
			SLua.LuaTable a1;
			// Same shape as InitGrid, except the second argument must be a Lua table rather than
			// any value.
			checkType(l,2,out a1);
			SLua.LuaTable a2;
			checkType(l,3,out a2);
			CommonUI.Node.DisplayNode a3;
			checkType(l,4,out a3);
			self.InitGridLua(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ResetDataLua(IntPtr l) {
		try {
			MFUIVScrollGridLua self=(MFUIVScrollGridLua)checkSelf(l);
			SLua.LuaTable a1;
			checkType(l,2,out a1);
			// Takes a single Lua table from index 2 and passes it to the grid.
			self.ResetDataLua(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MFUIVScrollGridLua");
		addMember(l,InitGrid);
		addMember(l,InitGridLua);
		addMember(l,ResetDataLua);
		// This call names no base type, unlike the other bindings.
		createTypeMetatable(l,constructor, typeof(MFUIVScrollGridLua));
	}
}
