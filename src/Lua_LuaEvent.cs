/// <summary>
/// Exposes LuaEvent to Lua so scripts can create events, attach Lua functions, detach them and fire
/// the event. Add pushes the DelegateCallback that LuaEvent.Add returns for a Lua function. Remove
/// and both operators read a DelegateCallback from slot 2, so a script keeps the value Add gave
/// back in order to detach it later.
/// </summary>
public class Lua_LuaEvent : SLua.LuaObject {
	public Lua_LuaEvent() {
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			LuaEvent o = new LuaEvent();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// checkParams gathers the stack values from slot 2 onward into one object array. A Lua call
	/// such as ev:Invoke(1, "a") therefore passes a two-element array to Invoke.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int Invoke(System.IntPtr l) {
		try {
			LuaEvent self = (LuaEvent)checkSelf(l);
			System.Object[] a1;
			checkParams(l,2,out a1);
			self.Invoke(a1);
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int Add(System.IntPtr l) {
		try {
			LuaEvent self = (LuaEvent)checkSelf(l);
			SLua.LuaFunction a1;
			checkType(l, 2, out a1);
			LuaEvent.DelegateCallback o = self.Add(a1);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Unlike set_OnSessionClear, this ignores the operation code from checkDelegate and calls
	/// LuaEvent.Remove with the delegate read from slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int Remove(System.IntPtr l) {
		try {
			LuaEvent self = (LuaEvent)checkSelf(l);
			LuaEvent.DelegateCallback a1;
			SLua.LuaDelegation.checkDelegate(l,2,out a1);
			self.Remove(a1);
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The operators read the event with checkType instead of checkSelf, because slot 1 is an
	/// operand here. Whatever LuaEvent the C# operator returns is pushed as the single result, and
	/// subtraction below mirrors this.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int op_Addition(System.IntPtr l) {
		try {
			LuaEvent a1;
			checkType(l, 1, out a1);
			LuaEvent.DelegateCallback a2;
			SLua.LuaDelegation.checkDelegate(l,2,out a2);
			LuaEvent o = a1+a2;
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int op_Subtraction(System.IntPtr l) {
		try {
			LuaEvent a1;
			checkType(l, 1, out a1);
			LuaEvent.DelegateCallback a2;
			SLua.LuaDelegation.checkDelegate(l,2,out a2);
			LuaEvent o = a1-a2;
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(System.IntPtr l) {
		getTypeTable(l,"LuaEvent");
		SLua.LuaObject.addMember(l, Invoke);
		SLua.LuaObject.addMember(l, Add);
		SLua.LuaObject.addMember(l, Remove);
		SLua.LuaObject.addMember(l, op_Addition);
		SLua.LuaObject.addMember(l, op_Subtraction);
		createTypeMetatable(l,constructor, typeof(LuaEvent));
	}
}
