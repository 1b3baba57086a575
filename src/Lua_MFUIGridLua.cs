using System;
using LuaInterface;
using SLua;

/// <summary>
/// Lua binding for MFUIGridLua, the grid whose cells a Lua table makes and fills; the data comes from a C# list or
/// a Lua table. Members of its C# bases (ColumnNum, Select, GetNodeAt …) have no binding of their own.
/// </summary>
public class Lua_MFUIGridLua : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			MFUIGridLua o;
			o=new MFUIGridLua();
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
			MFUIGridLua self=(MFUIGridLua)checkSelf(l);
			SLua.LuaTable a1;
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
			MFUIGridLua self=(MFUIGridLua)checkSelf(l);
			SLua.LuaTable a1;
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
	static public void reg(IntPtr l) {
		getTypeTable(l,"MFUIGridLua");
		addMember(l,InitGrid);
		addMember(l,InitGridLua);
		createTypeMetatable(l,constructor, typeof(MFUIGridLua));
	}
}
