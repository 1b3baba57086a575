/*
 * Exposes RecruitEquipInfoUI to Lua through SLua: construction from either of two data types,
 * Init, Close, a confirm-handler setter that takes a Lua function, and a readable and writable
 * root property. Each callback converts stack arguments, calls the C# member and turns exceptions
 * into Lua errors.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_RecruitEquipInfoUI : SLua.LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			RecruitEquipInfoUI o;

			// The constructor overload is chosen from the type of slot 2: EquipsItemData is tried
			// first, then EquipConfig.
			if (matchType(l, argc, 2, typeof(EquipsItemData)))
			{
				EquipsItemData a1;
				checkType(l, 2, out a1);
				o = new RecruitEquipInfoUI(a1);
				pushValue(l, o);
				return 1;
			}
			else if (matchType(l, argc, 2, typeof(EquipConfig)))
			{
				EquipConfig a1;
				checkType(l, 2, out a1);
				o = new RecruitEquipInfoUI(a1);
				pushValue(l, o);
				return 1;
			}
			// Raised when slot 2 fits neither type, so no object is created or pushed.
			LuaDLL.luaL_error(l, "New object failed.");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Init(IntPtr l)
	{
		try
		{
			RecruitEquipInfoUI self = (RecruitEquipInfoUI)checkSelf(l);
			self.Init();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Close(IntPtr l)
	{
		try
		{
			RecruitEquipInfoUI self = (RecruitEquipInfoUI)checkSelf(l);
			self.Close();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetSureHandler(IntPtr l)
	{
		try
		{
			RecruitEquipInfoUI self = (RecruitEquipInfoUI)checkSelf(l);
			SLua.LuaFunction a1;
			// Slot 2 is read as an SLua.LuaFunction reference and passed to SetSureHandler
			// unchanged.
			checkType(l, 2, out a1);
			self.SetSureHandler(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_root(IntPtr l)
	{
		try
		{
			RecruitEquipInfoUI self = (RecruitEquipInfoUI)checkSelf(l);
			pushValue(l, self.root);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_root(IntPtr l)
	{
		try
		{
			RecruitEquipInfoUI self = (RecruitEquipInfoUI)checkSelf(l);
			CommonUI.Editor.UI.UERoot v;
			checkType(l, 2, out v);
			self.root = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l)
	{
		getTypeTable(l, "RecruitEquipInfoUI");
		addMember(l, Init);
		addMember(l, Close);
		addMember(l, SetSureHandler);
		// The true flag marks root as an instance property, and because both getter and setter are
		// given, Lua can read it and assign a new UERoot.
		addMember(l, "root", get_root, set_root, true);
		createTypeMetatable(l, constructor, typeof(RecruitEquipInfoUI));
	}
}
