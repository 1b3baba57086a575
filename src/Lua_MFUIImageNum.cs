/*
 * Exposes MFUIImageNum to Lua through a constructor, a Show method and two read-write float
 * properties. Each callback receives the Lua state pointer and reads the target object from stack
 * slot 1. It reads any arguments from the slots after that, calls the matching C# member, pushes
 * any result, and returns how many values it pushed. Exceptions are turned into Lua errors
 * carrying the full exception text. reg builds the type table that routes Lua calls to these
 * callbacks.
 */
using System;

public class Lua_MFUIImageNum : SLua.LuaObject {
	public Lua_MFUIImageNum() {
	}

	/// <summary>
	/// Returns 1 because exactly one value, the new object, is left on the Lua stack for the
	/// caller.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			var ret = new MFUIImageNum();
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch (Exception e) {
		    // luaL_error raises a Lua error, so control does not normally come back here; the
		    // return 0 only completes the method.
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int Show(System.IntPtr l) {
		try {
			// For a call like obj:Show(node, 3, s1, s2), obj sits at slot 1 and the four arguments
			// sit at slots 2 to 5. A slot of the wrong type ends the call with a Lua error.
			MFUIImageNum self = (MFUIImageNum)SLua.LuaObject.checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			SLua.LuaObject.checkType<CommonUI.Node.DisplayNode>(l, 2, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 3, out a2);
			System.String a3;
			SLua.LuaObject.checkType(l, 4, out a3);
			System.String a4;
			SLua.LuaObject.checkType(l, 5, out a4);
			CommonUI.Gemo.Rectangle2D a5 = self.Show(a1, a2, a3, a4);
			// The Rectangle2D returned by Show is the single value handed back to Lua, hence the
			// return of 1.
			SLua.LuaObject.pushValue(l, a5);
			return 1;
		}
		catch (Exception e) {
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_PaddingX(System.IntPtr l) {
		try {
			MFUIImageNum self = (MFUIImageNum)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.PaddingX);
			return 1;
		}
		catch (Exception e) {
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_PaddingX(System.IntPtr l) {
		try {
			MFUIImageNum self = (MFUIImageNum)SLua.LuaObject.checkSelf(l);
			System.Single v;
			// An assignment obj.PaddingX = 2.5 arrives with obj in slot 1 and 2.5 in slot 2, read
			// as a Single. The setter pushes nothing, so it returns 0.
			SLua.LuaObject.checkType(l, 2, out v);
			self.PaddingX = v;
			return 0;
		}
		catch (Exception e) {
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_PaddingY(System.IntPtr l) {
		try {
			MFUIImageNum self = (MFUIImageNum)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.PaddingY);
			return 1;
		}
		catch (Exception e) {
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_PaddingY(System.IntPtr l) {
		try {
			MFUIImageNum self = (MFUIImageNum)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.PaddingY = v;
			return 0;
		}
		catch (Exception e) {
		    LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l, "MFUIImageNum");
		SLua.LuaObject.addMember(l, Show);
		// Registering both a getter and a setter makes the property readable and writable from
		// Lua. The final true registers it as an instance member.
		SLua.LuaObject.addMember(l, "PaddingX", get_PaddingX, set_PaddingX, true);
		SLua.LuaObject.addMember(l, "PaddingY", get_PaddingY, set_PaddingY, true);
		// Called last, it completes the table opened by getTypeTable and attaches constructor. No
		// parent type is passed, so only the members added above belong to this binding.
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(MFUIImageNum));
	}
}
