/*
 * Binds MFUIMyHeroIcon for Lua with a constructor, the setLevel and SetInactive calls, and
 * write-only properties of int, float, string and enum type. It also binds one read-write property
 * holding a HeroData object. Each callback reads the object from stack slot 1 and any argument
 * from slot 2, then forwards it. It returns the count of values pushed: 1 for the constructor and
 * the Hero getter, 0 for the rest. Exceptions thrown by the wrapped members reach Lua as errors
 * with their full text. reg fills the type table and names MFUIQualityBox as its parent.
 */
using System;

public class Lua_MFUIMyHeroIcon : SLua.LuaObject {
	public Lua_MFUIMyHeroIcon() {
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			var ret = new MFUIMyHeroIcon();
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch (Exception e) {
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int setLevel(System.IntPtr l) {
		try {
			// A Lua call icon:setLevel(10) puts icon in slot 1 and 10 in slot 2, which checkType
			// reads as an Int32.
			MFUIMyHeroIcon self = (MFUIMyHeroIcon)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			self.setLevel(a1);
			return 0;
		}
		catch (Exception e) {
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int SetInactive(System.IntPtr l) {
		try {
			MFUIMyHeroIcon self = (MFUIMyHeroIcon)SLua.LuaObject.checkSelf(l);
			System.Boolean a1;
			// The flag is read from slot 2 as a Lua boolean.
			SLua.LuaObject.checkType(l, 2, out a1);
			self.SetInactive(a1);
			return 0;
		}
		catch (Exception e) {
		    // luaL_error raises a Lua error, so the return 0 only completes the method.
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_StarNum(System.IntPtr l) {
		try {
			MFUIMyHeroIcon self = (MFUIMyHeroIcon)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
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
			MFUIMyHeroIcon self = (MFUIMyHeroIcon)SLua.LuaObject.checkSelf(l);
			System.Single v;
			// The offset is read as a Single, so a Lua number such as 1.5 arrives as 1.5f.
			SLua.LuaObject.checkType(l, 2, out v);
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
			MFUIMyHeroIcon self = (MFUIMyHeroIcon)SLua.LuaObject.checkSelf(l);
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
			MFUIMyHeroIcon self = (MFUIMyHeroIcon)SLua.LuaObject.checkSelf(l);
			com.GardeVan.Protocol.QualityColor v;
			// checkEnum converts the Lua value in slot 2 into a QualityColor, so Lua passes the
			// enum's numeric value.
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
			MFUIMyHeroIcon self = (MFUIMyHeroIcon)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l, 2, out v);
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
			MFUIMyHeroIcon self = (MFUIMyHeroIcon)SLua.LuaObject.checkSelf(l);
			// Pushes whatever the Hero property currently holds back to Lua as the one result.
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
			MFUIMyHeroIcon self = (MFUIMyHeroIcon)SLua.LuaObject.checkSelf(l);
			HeroData v;
			// The value in slot 2 must be a HeroData object; a value of another type ends the call
			// with a Lua error.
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
		SLua.LuaObject.getTypeTable(l, "MFUIMyHeroIcon");
		SLua.LuaObject.addMember(l, setLevel);
		SLua.LuaObject.addMember(l, SetInactive);
		// These setter-only registrations leave no getter, so Lua can assign the properties but
		// this binding offers no way to read them back.
		SLua.LuaObject.addMember(l, "StarNum", null, set_StarNum, true);
		SLua.LuaObject.addMember(l, "StarOffsetY", null, set_StarOffsetY, true);
		SLua.LuaObject.addMember(l, "StarOffsetX", null, set_StarOffsetX, true);
		SLua.LuaObject.addMember(l, "Quality", null, set_Quality, true);
		SLua.LuaObject.addMember(l, "HeroImageName", null, set_HeroImageName, true);
		// Hero is the only property here with both callbacks, so Lua can read it as well as assign
		// it.
		SLua.LuaObject.addMember(l, "Hero", get_Hero, set_Hero, true);
		// The parent type lets lookups that miss this table continue into the MFUIQualityBox
		// binding.
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(MFUIMyHeroIcon), typeof(MFUIQualityBox));
	}
}
