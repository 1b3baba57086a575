/// <summary>
/// Exposes the static Tip helpers and a constructor to Lua through SLua. Wrappers ending in _s call
/// static methods, so they read their arguments starting at stack slot 1, with no receiver. Each
/// returns 0 because none of them pushes a result, and any exception is raised as a Lua error with
/// the exception text. reg registers them under the name Tip and must run before Lua code can call
/// them.
/// </summary>
public class Lua_Tip : SLua.LuaObject {
	public Lua_Tip() {}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			Tip o;
			o=new Tip();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int Dispose_s(System.IntPtr l) {
		try {
			Tip.Dispose();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int Toast_s(System.IntPtr l) {
		try {
			// The overload is chosen by argument count. With 1 argument Toast gets the text only;
			// with 4 it gets the text plus three floats. Any other count, such as 2, raises a Lua
			// error instead.
			int argc=LuaInterface.LuaDLL.lua_gettop(l);
			if(argc==1){
				System.String a1;
				SLua.LuaObject.checkType(l,1,out a1);
				Tip.Toast(a1);
				return 0;
			}
			else if(argc==4){
				System.String a1;
				SLua.LuaObject.checkType(l,1,out a1);
				System.Single a2;
				SLua.LuaObject.checkType(l,2,out a2);
				System.Single a3;
				SLua.LuaObject.checkType(l,3,out a3);
				System.Single a4;
				SLua.LuaObject.checkType(l,4,out a4);
				Tip.Toast(a1,a2,a3,a4);
				return 0;
			}
			else{
				LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
				return 0;
			}
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int BubbleTips_s(System.IntPtr l) {
		try {
			System.String a1;
			SLua.LuaObject.checkType(l,1,out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l,2,out a2);
			CommonUI.Gemo.Point2D a3;
			// Slot 3 must hold a Point2D object, and slot 4 is read as an unsigned 32-bit value.
			SLua.LuaObject.checkType<CommonUI.Gemo.Point2D>(l,3,out a3);
			System.UInt32 a4;
			SLua.LuaObject.checkType(l,4,out a4);
			Tip.BubbleTips(a1,a2,a3,a4);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int BubbleTipsSpecial_s(System.IntPtr l) {
		try {
			System.String a1;
			SLua.LuaObject.checkType(l,1,out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l,2,out a2);
			CommonUI.Gemo.Point2D a3;
			SLua.LuaObject.checkType<CommonUI.Gemo.Point2D>(l,3,out a3);
			System.UInt32 a4;
			SLua.LuaObject.checkType(l,4,out a4);
			// Reads the same four slots as BubbleTips_s and differs only in calling
			// BubbleTipsSpecial.
			Tip.BubbleTipsSpecial(a1,a2,a3,a4);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"Tip");
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(Dispose_s));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(Toast_s));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(BubbleTips_s));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(BubbleTipsSpecial_s));
		// Only the type itself is passed, with no parent type, unlike bindings that name a base
		// class.
		SLua.LuaObject.createTypeMetatable(l,new LuaInterface.LuaCSFunction(constructor), typeof(Tip));
	}
}
