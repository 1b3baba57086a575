/*
 * Lets Lua scripts create a PropsConfigManager and call its four methods. Each callback takes the
 * receiver with checkSelf, reads any string argument from stack slot 2, calls the C# method and
 * pushes its result. reg wires the callbacks and the constructor into one type table.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_PropsConfigManager : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			PropsConfigManager o;
			o=new PropsConfigManager();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// A thrown exception becomes a Lua error that carries its full text. The same catch
			// closes every callback in this file.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadPorpsConfig(IntPtr l) {
		try {
			PropsConfigManager self=(PropsConfigManager)checkSelf(l);
			self.LoadPorpsConfig();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int QueryPropsById(IntPtr l) {
		try {
			PropsConfigManager self=(PropsConfigManager)checkSelf(l);
			string a1;
			// The lookup key is read as a string from slot 2, the slot after the receiver. The two
			// template lookups below read their key the same way.
			checkType(l,2,out a1);
			var ret=self.QueryPropsById(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPropsTemplateByTemplateId(IntPtr l) {
		try {
			PropsConfigManager self=(PropsConfigManager)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			var ret=self.GetPropsTemplateByTemplateId(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPropsTemplateByPropValue(IntPtr l) {
		try {
			PropsConfigManager self=(PropsConfigManager)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			var ret=self.GetPropsTemplateByPropValue(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		// getTypeTable opens the table that the following addMember calls fill.
		// createTypeMetatable then finishes it and binds constructor, so any new member belongs
		// between the two.
		getTypeTable(l,"PropsConfigManager");
		addMember(l,LoadPorpsConfig);
		addMember(l,QueryPropsById);
		addMember(l,GetPropsTemplateByTemplateId);
		addMember(l,GetPropsTemplateByPropValue);
		createTypeMetatable(l,constructor, typeof(PropsConfigManager));
	}
}
