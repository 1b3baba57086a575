/*
 * Exposes QualityMapConfigManager to Lua through SLua. Each callback follows one path: it takes
 * the managed object from stack slot 1 with checkSelf, reads the remaining arguments from slot 2
 * onward, calls the C# method of the same name, pushes any result and returns how many values it
 * pushed. Any managed exception is caught and raised as a Lua error carrying the exception text.
 * The three overloaded methods choose their C# overload at run time from the Lua value in slot 2.
 * reg must run before Lua can reach any of these members, because it attaches them to the type
 * table.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_QualityMapConfigManager : SLua.LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			QualityMapConfigManager o = new QualityMapConfigManager();
			pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			// The exception text becomes the Lua error message; every callback in this class ends
			// with this same catch block.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetQualityColorByQLevel(IntPtr l)
	{
		try
		{
			// Slot 1 holds the object the method was invoked on, as in
			// mgr:GetQualityColorByQLevel(level) in Lua; if it holds some other object, the cast
			// throws and the catch block reports it.
			QualityMapConfigManager self = (QualityMapConfigManager)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			com.GardeVan.Protocol.QualityColor a2 = self.GetQualityColorByQLevel(a1);
			// The enum is pushed as its integer value, so Lua code compares the result against
			// numbers, not enum names.
			pushEnum(l, (int)a2);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetPlusImage(IntPtr l)
	{
		try
		{
			QualityMapConfigManager self = (QualityMapConfigManager)checkSelf(l);
			int a1;
			// The three integers come from slots 2, 3 and 4 in the order the C# method takes them,
			// so a Lua call mgr:GetPlusImage(x, y, z) maps x to a1, y to a2 and z to a3.
			checkType(l, 2, out a1);
			int a2;
			checkType(l, 3, out a2);
			int a3;
			checkType(l, 4, out a3);
			CommonUI.Display.Image a4 = self.GetPlusImage(a1, a2, a3);
			pushValue(l, a4);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetQualityPlusName(IntPtr l)
	{
		try
		{
			QualityMapConfigManager self = (QualityMapConfigManager)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			int a2;
			checkType(l, 3, out a2);
			int a3;
			checkType(l, 4, out a3);
			string a4 = self.GetQualityPlusName(a1, a2, a3);
			pushValue(l, a4);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetBreakLevelName(IntPtr l)
	{
		try
		{
			QualityMapConfigManager self = (QualityMapConfigManager)checkSelf(l);
			int a1;
			// Two integer arguments, read from slots 2 and 3 in parameter order.
			checkType(l, 2, out a1);
			int a2;
			checkType(l, 3, out a2);
			string a3 = self.GetBreakLevelName(a1, a2);
			pushValue(l, a3);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetQualityColorIntByQLevel(IntPtr l)
	{
		try
		{
			QualityMapConfigManager self = (QualityMapConfigManager)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			int a2 = self.GetQualityColorIntByQLevel(a1);
			pushValue(l, a2);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetQualityPlusImageByQLevel(IntPtr l)
	{
		try
		{
			QualityMapConfigManager self = (QualityMapConfigManager)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			CommonUI.Display.Image a2 = self.GetQualityPlusImageByQLevel(a1);
			pushValue(l, a2);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetQualityMapConfig(IntPtr l)
	{
		try
		{
			QualityMapConfigManager self = (QualityMapConfigManager)checkSelf(l);
			com.GardeVan.Protocol.QualityColor a1;
			// checkEnum converts slot 2 to QualityColor, so this method takes the enum value,
			// unlike the ...ByQLevel methods that take a plain int.
			checkEnum(l, 2, out a1);
			QualityMapConfig a2 = self.GetQualityMapConfig(a1);
			pushValue(l, a2);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetQualityShowText(IntPtr l)
	{
		try
		{
			QualityMapConfigManager self = (QualityMapConfigManager)checkSelf(l);
			com.GardeVan.Protocol.QualityColor a1;
			checkEnum(l, 2, out a1);
			string a2 = self.GetQualityShowText(a1);
			pushValue(l, a2);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetQualityShowTextInt(IntPtr l)
	{
		try
		{
			QualityMapConfigManager self = (QualityMapConfigManager)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			string a2 = self.GetQualityShowTextInt(a1);
			pushValue(l, a2);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetQualityColorRGBA(IntPtr l)
	{
		try
		{
			QualityMapConfigManager self = (QualityMapConfigManager)checkSelf(l);
			com.GardeVan.Protocol.QualityColor a1;
			checkEnum(l, 2, out a1);
			uint a2 = self.GetQualityColorRGBA(a1);
			// The uint is widened to long before pushing, so large values such as 0xFFFFFFFF reach
			// Lua as 4294967295 instead of wrapping to -1 as an int would.
			pushValue(l, (long)a2);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetQualityColorRGBAInt(IntPtr l)
	{
		try
		{
			QualityMapConfigManager self = (QualityMapConfigManager)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			uint a2 = self.GetQualityColorRGBAInt(a1);
			// Same widening as GetQualityColorRGBA, keeping the full unsigned range of the
			// returned value.
			pushValue(l, (long)a2);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetQualityColorARGBHex(IntPtr l)
	{
		try
		{
			QualityMapConfigManager self = (QualityMapConfigManager)checkSelf(l);
			com.GardeVan.Protocol.QualityColor a1;
			checkEnum(l, 2, out a1);
			string a2 = self.GetQualityColorARGBHex(a1);
			pushValue(l, a2);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetQualityColor(IntPtr l)
	{
		try
		{
			// argc counts every value on the stack, including self in slot 1, so a normal call
			// with one argument has argc 2.
			int argc = LuaDLL.lua_gettop(l);

			// The int branch is tested before the enum branch; when a Lua value fits both, the int
			// overload wins, so swapping these branches would change which C# method runs.
			if (matchType(l, argc, 2, typeof(int)))
			{
				QualityMapConfigManager self = (QualityMapConfigManager)checkSelf(l);
				int a1;
				checkType(l, 2, out a1);
				UnityEngine.Color32 a2 = self.GetQualityColor(a1);
				// Unity converts Color32 to Color by scaling each byte channel into 0..1, so 255
				// becomes 1.0 and 128 about 0.502; Lua receives float channels.
				pushValue(l, (UnityEngine.Color)a2);
				return 1;
			}
			else if (matchType(l, argc, 2, typeof(com.GardeVan.Protocol.QualityColor)))
			{
				QualityMapConfigManager self = (QualityMapConfigManager)checkSelf(l);
				com.GardeVan.Protocol.QualityColor a1;
				checkEnum(l, 2, out a1);
				UnityEngine.Color32 a2 = self.GetQualityColor(a1);
				pushValue(l, (UnityEngine.Color)a2);
				return 1;
			}
			// Reached when slot 2 fits neither int nor QualityColor, or when the argument count
			// does not match a single argument after self.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetQualityColorARGBHexInt(IntPtr l)
	{
		try
		{
			QualityMapConfigManager self = (QualityMapConfigManager)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			string a2 = self.GetQualityColorARGBHexInt(a1);
			pushValue(l, a2);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetImageByQualityInt(IntPtr l)
	{
		try
		{
			QualityMapConfigManager self = (QualityMapConfigManager)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			CommonUI.Display.Image a2 = self.GetImageByQualityInt(a1);
			pushValue(l, a2);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetImageByQuality(IntPtr l)
	{
		try
		{
			QualityMapConfigManager self = (QualityMapConfigManager)checkSelf(l);
			com.GardeVan.Protocol.QualityColor a1;
			checkEnum(l, 2, out a1);
			CommonUI.Display.Image a2 = self.GetImageByQuality(a1);
			pushValue(l, a2);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetImageByQualityLevel(IntPtr l)
	{
		try
		{
			QualityMapConfigManager self = (QualityMapConfigManager)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			CommonUI.Display.Image a2 = self.GetImageByQualityLevel(a1);
			pushValue(l, a2);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetImageNameByQuality(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);

			// Here the enum branch is tested first, the reverse of GetQualityColor and
			// GetVIPQuality, so a value that fits both types goes to the QualityColor overload.
			if (matchType(l, argc, 2, typeof(com.GardeVan.Protocol.QualityColor)))
			{
				QualityMapConfigManager self = (QualityMapConfigManager)checkSelf(l);
				com.GardeVan.Protocol.QualityColor a1;
				checkEnum(l, 2, out a1);
				string a2 = self.GetImageNameByQuality(a1);
				pushValue(l, a2);
				return 1;
			}
			else if (matchType(l, argc, 2, typeof(int)))
			{
				QualityMapConfigManager self = (QualityMapConfigManager)checkSelf(l);
				int a1;
				checkType(l, 2, out a1);
				string a2 = self.GetImageNameByQuality(a1);
				pushValue(l, a2);
				return 1;
			}
			// Raised when slot 2 matches neither overload.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetQualityColorName(IntPtr l)
	{
		try
		{
			QualityMapConfigManager self = (QualityMapConfigManager)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			string a2 = self.GetQualityColorName(a1);
			pushValue(l, a2);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetQualityAdvanceSpriteName(IntPtr l)
	{
		try
		{
			QualityMapConfigManager self = (QualityMapConfigManager)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			string a2 = self.GetQualityAdvanceSpriteName(a1);
			pushValue(l, a2);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetVIPQuality(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);

			// Like GetQualityColor, the int overload is checked first and takes precedence for
			// values that fit both types.
			if (matchType(l, argc, 2, typeof(int)))
			{
				QualityMapConfigManager self = (QualityMapConfigManager)checkSelf(l);
				int a1;
				checkType(l, 2, out a1);
				string a2 = self.GetVIPQuality(a1);
				pushValue(l, a2);
				return 1;
			}
			else if (matchType(l, argc, 2, typeof(com.GardeVan.Protocol.QualityColor)))
			{
				QualityMapConfigManager self = (QualityMapConfigManager)checkSelf(l);
				com.GardeVan.Protocol.QualityColor a1;
				checkEnum(l, 2, out a1);
				string a2 = self.GetVIPQuality(a1);
				pushValue(l, a2);
				return 1;
			}
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Load(IntPtr l)
	{
		try
		{
			QualityMapConfigManager self = (QualityMapConfigManager)checkSelf(l);
			self.Load();
			// Load has no return value, so nothing is pushed and the Lua call yields no results.
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Instance(IntPtr l)
	{
		try
		{
			// A static getter: there is no checkSelf, and the value pushed is the shared Instance,
			// read from the type rather than from an object.
			pushValue(l, QualityMapConfigManager.Instance);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l)
	{
		// getTypeTable opens the table Lua sees under this name, each addMember adds to it, and
		// createTypeMetatable finishes it, so any new member must be added between these two
		// calls.
		getTypeTable(l, "QualityMapConfigManager");
		addMember(l, GetQualityColorByQLevel);
		addMember(l, GetPlusImage);
		addMember(l, GetQualityPlusName);
		addMember(l, GetBreakLevelName);
		addMember(l, GetQualityColorIntByQLevel);
		addMember(l, GetQualityPlusImageByQLevel);
		addMember(l, GetQualityMapConfig);
		addMember(l, GetQualityShowText);
		addMember(l, GetQualityShowTextInt);
		addMember(l, GetQualityColorRGBA);
		addMember(l, GetQualityColorRGBAInt);
		addMember(l, GetQualityColorARGBHex);
		addMember(l, GetQualityColor);
		addMember(l, GetQualityColorARGBHexInt);
		addMember(l, GetImageByQualityInt);
		addMember(l, GetImageByQuality);
		addMember(l, GetImageByQualityLevel);
		addMember(l, GetImageNameByQuality);
		addMember(l, GetQualityColorName);
		addMember(l, GetQualityAdvanceSpriteName);
		addMember(l, GetVIPQuality);
		addMember(l, Load);
		// Registered with a getter, no setter and the instance flag false, so Lua reads Instance
		// as a read-only static property of the type.
		addMember(l, "Instance", get_Instance, null, false);
		// Binds constructor as the function Lua calls to create a QualityMapConfigManager and ties
		// the metatable to that C# type.
		createTypeMetatable(l, constructor, typeof(QualityMapConfigManager));
	}
}
