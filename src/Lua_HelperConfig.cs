public class Lua_HelperConfig : SLua.LuaObject
{
	public Lua_HelperConfig()
	{
	}

	/// <summary>
	/// Called from Lua to create a HelperConfig. It reads no arguments from the stack, pushes the
	/// new object and returns 1, the count of values handed back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l)
	{
		try
		{
			HelperConfig o;
			o = new HelperConfig();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (System.Exception e)
		{
			// Any exception from the constructor or the push is turned into a Lua error carrying
			// the exception text, so it surfaces in the calling script.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Static call: the integer key is read from stack slot 1 because no self object comes before
	/// it. The string from HelperConfig.GetHelperContent is pushed as the single result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetHelperContent_s(System.IntPtr l)
	{
		try
		{
			int a1;
			// checkType throws if slot 1 cannot be read as an int, and the catch below reports
			// that as a Lua error.
			SLua.LuaObject.checkType(l, 1, out a1);
			System.String o;
			o = HelperConfig.GetHelperContent(a1);
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Follows the same pattern as GetHelperContent_s, but the value pushed to Lua is an
	/// AttributedString object rather than plain text.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetHelperAttributedString_s(System.IntPtr l)
	{
		try
		{
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			CommonUI.Display.Text.AttributedString o;
			o = HelperConfig.GetHelperAttributedString(a1);
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Pushes the whole HelperConfig record for the integer key, so a script can read ID, Content
	/// and IsEffect through the instance accessors below.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetHelperConfig_s(System.IntPtr l)
	{
		try
		{
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			HelperConfig o;
			o = HelperConfig.GetHelperConfig(a1);
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Read-only constant getter: it pushes the literal 1 without touching any HelperConfig
	/// instance, so Lua sees ID_PVP_OVO as 1. The next three getters follow the same form with 2, 3
	/// and 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_ID_PVP_OVO(System.IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, 1);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_ID_PVP_MVM(System.IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, 2);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_ID_MASTER_SKILL(System.IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, 3);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_ID_PVP_SNEER(System.IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, 4);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Instance getter: checkSelf takes the HelperConfig from slot 1, and its ID is pushed as the
	/// single result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_ID(System.IntPtr l)
	{
		try
		{
			HelperConfig self = (HelperConfig)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.ID);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Instance setter: the object is at slot 1 and the new value at slot 2, as Lua passes them for
	/// an assignment such as cfg.ID = 5. Returning 0 means nothing is pushed back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_ID(System.IntPtr l)
	{
		try
		{
			HelperConfig self = (HelperConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.ID = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Content(System.IntPtr l)
	{
		try
		{
			HelperConfig self = (HelperConfig)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.Content);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_Content(System.IntPtr l)
	{
		try
		{
			HelperConfig self = (HelperConfig)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.Content = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// IsEffect is exchanged as an Int32, not a boolean, so scripts read and write it as a number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_IsEffect(System.IntPtr l)
	{
		try
		{
			HelperConfig self = (HelperConfig)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.IsEffect);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_IsEffect(System.IntPtr l)
	{
		try
		{
			HelperConfig self = (HelperConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.IsEffect = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Registers the binding in Lua. getTypeTable opens the HelperConfig table and each addMember
	/// adds to it. createTypeMetatable then closes it with the constructor and the type, so that
	/// call must come last.
	/// </summary>
	public static void reg(System.IntPtr l)
	{
		SLua.LuaObject.getTypeTable(l, "HelperConfig");
		SLua.LuaObject.addMember(l, GetHelperContent_s);
		SLua.LuaObject.addMember(l, GetHelperAttributedString_s);
		SLua.LuaObject.addMember(l, GetHelperConfig_s);
		// The false flag and null setter register these constants as read-only static members on
		// the type table rather than on instances.
		SLua.LuaObject.addMember(l, "ID_PVP_OVO", get_ID_PVP_OVO, null, false);
		SLua.LuaObject.addMember(l, "ID_PVP_MVM", get_ID_PVP_MVM, null, false);
		SLua.LuaObject.addMember(l, "ID_MASTER_SKILL", get_ID_MASTER_SKILL, null, false);
		SLua.LuaObject.addMember(l, "ID_PVP_SNEER", get_ID_PVP_SNEER, null, false);
		// The true flag registers ID, Content and IsEffect as instance members, each with both a
		// getter and a setter.
		SLua.LuaObject.addMember(l, "ID", get_ID, set_ID, true);
		SLua.LuaObject.addMember(l, "Content", get_Content, set_Content, true);
		SLua.LuaObject.addMember(l, "IsEffect", get_IsEffect, set_IsEffect, true);
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(HelperConfig));
	}
}
