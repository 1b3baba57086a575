/*
 * Binds MFUIMyHeroIcon108 for Lua with the same members as the MFUIMyHeroIcon binding plus
 * refreshLevel, which takes no arguments. Each callback reads the object from stack slot 1 and any
 * argument from slot 2, then calls or assigns the C# member. It returns how many values it pushed:
 * 1 for the constructor and the Hero getter, 0 otherwise. Exceptions are converted into Lua errors
 * carrying the exception text. reg registers the methods and properties, then links the type to
 * MFUIQualityBox as its parent.
 */
using System;

public class Lua_MFUIMyHeroIcon108 : SLua.LuaObject {
	public Lua_MFUIMyHeroIcon108() {
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			// Only the new object is pushed, so the count returned is 1.
			var ret = new MFUIMyHeroIcon108();
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch (Exception e) {
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int SetInactive(System.IntPtr l) {
		try {
			MFUIMyHeroIcon108 self = (MFUIMyHeroIcon108)SLua.LuaObject.checkSelf(l);
			System.Boolean a1;
			// The flag is read from slot 2 as a Lua boolean before being forwarded.
			SLua.LuaObject.checkType(l, 2, out a1);
			self.SetInactive(a1);
			return 0;
		}
		catch (Exception e) {
		    // luaL_error raises a Lua error, so the following return only completes the method.
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int refreshLevel(System.IntPtr l) {
		try {
			MFUIMyHeroIcon108 self = (MFUIMyHeroIcon108)SLua.LuaObject.checkSelf(l);
			// refreshLevel reads nothing beyond the object in slot 1 and pushes nothing, so the
			// callback returns 0.
			self.refreshLevel();
			return 0;
		}
		catch (Exception e) {
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int setLevel(System.IntPtr l) {
		try {
			MFUIMyHeroIcon108 self = (MFUIMyHeroIcon108)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			// A call icon:setLevel(7) arrives with 7 in slot 2, read as an Int32 and passed
			// straight through.
			self.setLevel(a1);
			return 0;
		}
		catch (Exception e) {
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_StarNum(System.IntPtr l) {
		try {
			MFUIMyHeroIcon108 self = (MFUIMyHeroIcon108)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			// StarNum is read as an Int32, while the two offset setters below read Single values.
			self.StarNum = v;
			return 0;
		}
		catch (Exception e) {
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_StarOffsetY(System.IntPtr l) {
		try {
			MFUIMyHeroIcon108 self = (MFUIMyHeroIcon108)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l, 2, out v);
			// A Lua number such as 1.5 in slot 2 arrives here as 1.5f.
			self.StarOffsetY = v;
			return 0;
		}
		catch (Exception e) {
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_StarOffsetX(System.IntPtr l) {
		try {
			MFUIMyHeroIcon108 self = (MFUIMyHeroIcon108)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.StarOffsetX = v;
			return 0;
		}
		catch (Exception e) {
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Quality(System.IntPtr l) {
		try {
			MFUIMyHeroIcon108 self = (MFUIMyHeroIcon108)SLua.LuaObject.checkSelf(l);
			com.GardeVan.Protocol.QualityColor v;
			// checkEnum converts the numeric Lua value in slot 2 into a QualityColor before the
			// assignment.
			SLua.LuaObject.checkEnum<com.GardeVan.Protocol.QualityColor>(l, 2, out v);
			self.Quality = v;
			return 0;
		}
		catch (Exception e) {
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_HeroImageName(System.IntPtr l) {
		try {
			MFUIMyHeroIcon108 self = (MFUIMyHeroIcon108)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l, 2, out v);
			// The string in slot 2 is assigned as read.
			self.HeroImageName = v;
			return 0;
		}
		catch (Exception e) {
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Hero(System.IntPtr l) {
		try {
			MFUIMyHeroIcon108 self = (MFUIMyHeroIcon108)SLua.LuaObject.checkSelf(l);
			// Pushes the current Hero value as the single result, hence the return of 1.
			SLua.LuaObject.pushValue(l, self.Hero);
			return 1;
		}
		catch (Exception e) {
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Hero(System.IntPtr l) {
		try {
			MFUIMyHeroIcon108 self = (MFUIMyHeroIcon108)SLua.LuaObject.checkSelf(l);
			HeroData v;
			// Slot 2 must hold a HeroData object; any other type ends the call with a Lua error.
			SLua.LuaObject.checkType<HeroData>(l, 2, out v);
			self.Hero = v;
			return 0;
		}
		catch (Exception e) {
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(System.IntPtr l) {
		// Opens the type table under this name; the addMember calls below fill it, and
		// createTypeMetatable finishes it, so this call must come first.
		SLua.LuaObject.getTypeTable(l, "MFUIMyHeroIcon108");
		// addMember without a name uses the callback's method name as the Lua name, so renaming
		// refreshLevel or setLevel here renames them in Lua.
		SLua.LuaObject.addMember(l, SetInactive);
		SLua.LuaObject.addMember(l, refreshLevel);
		SLua.LuaObject.addMember(l, setLevel);
		// A null getter makes each of these properties assignable but not readable through this
		// binding.
		SLua.LuaObject.addMember(l, "StarNum", null, set_StarNum, true);
		SLua.LuaObject.addMember(l, "StarOffsetY", null, set_StarOffsetY, true);
		SLua.LuaObject.addMember(l, "StarOffsetX", null, set_StarOffsetX, true);
		SLua.LuaObject.addMember(l, "Quality", null, set_Quality, true);
		SLua.LuaObject.addMember(l, "HeroImageName", null, set_HeroImageName, true);
		// Hero registers both callbacks, so it can be read as well as assigned.
		SLua.LuaObject.addMember(l, "Hero", get_Hero, set_Hero, true);
		// Naming MFUIQualityBox as the parent lets lookups that miss this table continue into that
		// type's binding.
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(MFUIMyHeroIcon108), typeof(MFUIQualityBox));
	}
}
