/// <summary>
/// Lets Lua call LuaSupport.RunCoroutine with an IEnumerator from slot 1 and a Lua function from
/// slot 2. reg passes null as the constructor, so no constructor is registered.
/// </summary>
public class Lua_LuaSupport : SLua.LuaObject {
	public Lua_LuaSupport() {
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int RunCoroutine_s(System.IntPtr l) {
		try {
			System.Collections.IEnumerator a1;
			checkType(l, 1, out a1);
			SLua.LuaFunction a2;
			checkType(l, 2, out a2);
			LuaSupport.RunCoroutine(a1,a2);
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(System.IntPtr l) {
		getTypeTable(l,"LuaSupport");
		SLua.LuaObject.addMember(l, RunCoroutine_s);
		createTypeMetatable(l,null, typeof(LuaSupport));
	}
}
