/*
 * Binds ComfirmPop's Init for Lua; with no constructor registered, Lua calls Init on a form made
 * elsewhere, and MFUIFormBase is named as its base.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_ComfirmPop : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			ComfirmPop self=(ComfirmPop)checkSelf(l);
			self.Init();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"ComfirmPop");
		addMember(l,Init);
		createTypeMetatable(l,null, typeof(ComfirmPop),typeof(MFUIFormBase));
	}
}
