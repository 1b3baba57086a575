/// <summary>
/// Exposes UILayoutStyle to Lua: reg registers a no-argument constructor and the static FromString
/// under the name FromString_s, which takes a string and returns the resulting Style as its integer
/// value.
/// </summary>
public class Lua_CommonUI_Layout_UILayoutStyle : SLua.LuaObject {
	public Lua_CommonUI_Layout_UILayoutStyle() {}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			CommonUI.Layout.UILayoutStyle o;
			// No arguments are read from the stack.
			o = new CommonUI.Layout.UILayoutStyle();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int FromString_s(System.IntPtr l) {
		try {
			System.String a1;
			// As a static call it has no receiver, so the string is read from slot 1 rather than
			// slot 2.
			SLua.LuaObject.checkType(l, 1, out a1);
			var ret = CommonUI.Layout.UILayoutStyle.FromString(a1);
			// The Style result is pushed as its integer value.
			SLua.LuaObject.pushEnum(l, (int)ret);
			return 1;
		} catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"CommonUI.Layout.UILayoutStyle");
		SLua.LuaObject.addMember(l,FromString_s);
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(CommonUI.Layout.UILayoutStyle));
	}
}
