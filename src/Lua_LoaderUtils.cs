/// <summary>
/// Exposes LoaderUtils' image loading to Lua through SLua. reg opens the LoaderUtils type table,
/// adds the callbacks, then closes it with a metatable tied to the constructor. Each callback reads
/// its arguments from the Lua stack, calls the static LoaderUtils member, pushes the result and
/// returns how many values it pushed. Any .NET exception becomes a Lua error carrying the exception
/// text.
/// </summary>
public class Lua_LoaderUtils : SLua.LuaObject {
	public Lua_LoaderUtils() {
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			LoaderUtils o = new LoaderUtils();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int LoadImage_s(System.IntPtr l) {
		try {
			// The overload is chosen by argument count alone. Two strings call the two-parameter
			// LoadImage and three call the three-parameter one. Any other count, zero included,
			// falls through to the error below.
			int argc = LuaInterface.LuaDLL.lua_gettop(l);
			if (argc == 2) {
				System.String a1;
				checkType(l, 1, out a1);
				System.String a2;
				checkType(l, 2, out a2);
				CommonUI.Display.Image o = LoaderUtils.LoadImage(a1, a2);
				SLua.LuaObject.pushValue(l,o);
				return 1;
			}
			else if (argc == 3) {
				System.String a1;
				checkType(l, 1, out a1);
				System.String a2;
				checkType(l, 2, out a2);
				System.String a3;
				checkType(l, 3, out a3);
				CommonUI.Display.Image o = LoaderUtils.LoadImage(a1, a2, a3);
				SLua.LuaObject.pushValue(l,o);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// LoadImageDirect has one overload, so the count is not checked; strings are read from slots 1
	/// to 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int LoadImageDirect_s(System.IntPtr l) {
		try {
			System.String a1;
			checkType(l, 1, out a1);
			System.String a2;
			checkType(l, 2, out a2);
			System.String a3;
			checkType(l, 3, out a3);
			CommonUI.Display.Image o = LoaderUtils.LoadImageDirect(a1, a2, a3);
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_IMG_DEFAULT_SUFFIX(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,LoaderUtils.IMG_DEFAULT_SUFFIX);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(System.IntPtr l) {
		getTypeTable(l,"LoaderUtils");
		SLua.LuaObject.addMember(l, LoadImage_s);
		SLua.LuaObject.addMember(l, LoadImageDirect_s);
		// No setter is passed, so the suffix is read-only from Lua; false goes with static members
		// here.
		SLua.LuaObject.addMember(l,"IMG_DEFAULT_SUFFIX",get_IMG_DEFAULT_SUFFIX,null,false);
		createTypeMetatable(l,constructor, typeof(LoaderUtils));
	}
}
