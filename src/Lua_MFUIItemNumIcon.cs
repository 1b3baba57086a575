/*
 * Binds MFUIItemNumIcon for Lua with a constructor, a no-argument HideShadow call, and four
 * write-only properties taking an int, a string, an unsigned int and an int. Each callback reads
 * the object from stack slot 1 and any value from slot 2. It then calls or assigns through and
 * pushes nothing, so it returns 0, except for the constructor. Exceptions become Lua errors with
 * the exception text. reg builds the type table and names MFUIQualityBox as its parent type.
 */
using System;

public class Lua_MFUIItemNumIcon : SLua.LuaObject {
	public Lua_MFUIItemNumIcon() {
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			// The new object is the only value pushed, so the count returned is 1.
			var ret = new MFUIItemNumIcon();
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch (Exception e) {
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int HideShadow(System.IntPtr l) {
		try {
			// HideShadow reads only the object in slot 1; further Lua arguments are not read.
			MFUIItemNumIcon self = (MFUIItemNumIcon)SLua.LuaObject.checkSelf(l);
			self.HideShadow();
			return 0;
		}
		catch (Exception e) {
		    // luaL_error raises a Lua error, so the following return only completes the method.
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Num(System.IntPtr l) {
		try {
			MFUIItemNumIcon self = (MFUIItemNumIcon)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.Num = v;
			return 0;
		}
		catch (Exception e) {
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_NumText(System.IntPtr l) {
		try {
			MFUIItemNumIcon self = (MFUIItemNumIcon)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.NumText = v;
			return 0;
		}
		catch (Exception e) {
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_NumColor(System.IntPtr l) {
		try {
			MFUIItemNumIcon self = (MFUIItemNumIcon)SLua.LuaObject.checkSelf(l);
			// The value is read as a UInt32. A Lua number such as 0xFF00FF00 (4278255360) lies
			// above the Int32 range but still fits this type.
			System.UInt32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.NumColor = v;
			return 0;
		}
		catch (Exception e) {
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_NumFontSize(System.IntPtr l) {
		try {
			MFUIItemNumIcon self = (MFUIItemNumIcon)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.NumFontSize = v;
			return 0;
		}
		catch (Exception e) {
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l, "MFUIItemNumIcon");
		SLua.LuaObject.addMember(l, HideShadow);
		// A null getter registers the property as write-only here: Lua can assign it, but this
		// binding registers no read callback for it.
		SLua.LuaObject.addMember(l, "Num", null, set_Num, true);
		SLua.LuaObject.addMember(l, "NumText", null, set_NumText, true);
		SLua.LuaObject.addMember(l, "NumColor", null, set_NumColor, true);
		SLua.LuaObject.addMember(l, "NumFontSize", null, set_NumFontSize, true);
		// Passing typeof(MFUIQualityBox) as the parent lets member lookups that miss this table
		// continue into that type's binding.
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(MFUIItemNumIcon), typeof(MFUIQualityBox));
	}
}
