/*
 * Gives Lua access to LangManager's static text lookups and its FILE_PATH value. Arguments start
 * at slot 1 because there is no receiver.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_LangManager : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMsg_s(IntPtr l) {
		try {
			LangMsgType a1;
			// Slot 1 is read as a LangMsgType enum and slot 2 as the string passed to GetMsg.
			checkEnum(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			var ret=LangManager.GetMsg(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Get_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			var ret=LangManager.Get(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_FILE_PATH(IntPtr l) {
		try {
			pushValue(l,LangManager.FILE_PATH);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"LangManager");
		addMember(l,GetMsg_s);
		addMember(l,Get_s);
		// The null setter and false flag make FILE_PATH a read-only static value on the type.
		addMember(l,"FILE_PATH",get_FILE_PATH,null,false);
		// The null constructor means Lua cannot create a LangManager through this table.
		createTypeMetatable(l,null, typeof(LangManager));
	}
}
