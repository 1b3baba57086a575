/// <summary>
/// Lets Lua scripts create, read and change LoginSession objects and reach LoginSession.Instance.
/// Instance callbacks take the target session from stack slot 1 through checkSelf, so their own
/// arguments start at slot 2. Property setters read the new value from slot 2 and push nothing. reg
/// opens the LoginSession type table, adds the methods and the getter/setter pairs, and finishes
/// with createTypeMetatable, which binds the table to the constructor callback and the LoginSession
/// type. An exception thrown inside any callback is reported to Lua as an error with its full text.
/// </summary>
public class Lua_LoginSession : SLua.LuaObject {
	public Lua_LoginSession() {
	}
	/// <summary>
	/// Builds a LoginSession with its parameterless constructor and pushes it, so the Lua call
	/// yields one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			LoginSession o = new LoginSession();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Expects seven stack values. The session is at slot 1, followed by three strings, two
	/// List&lt;ServerInfo&gt; values and a boolean at slots 2 to 7, which are passed to SetData in
	/// that order. A value that fails checkType at any slot raises a Lua error before SetData is
	/// reached.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int SetData(System.IntPtr l) {
		try {
			LoginSession self = (LoginSession)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			System.String a2;
			checkType(l, 3, out a2);
			System.String a3;
			checkType(l, 4, out a3);
			System.Collections.Generic.List<ServerInfo> a4;
			checkType(l, 5, out a4);
			System.Collections.Generic.List<ServerInfo> a5;
			checkType(l, 6, out a5);
			System.Boolean a6;
			checkType(l, 7, out a6);
			self.SetData(a1,a2,a3,a4,a5,a6);
			// Returns 0 because SetData has no result, so the Lua call yields nothing.
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Only the session at slot 1 is read, and any extra Lua arguments are ignored.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int Clear(System.IntPtr l) {
		try {
			LoginSession self = (LoginSession)checkSelf(l);
			self.Clear();
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads an integer from slot 2 and pushes the ServerInfo that GetServer returns for it.
	/// GetServerName and GetServerShowID below take the same integer but push a string and an
	/// integer instead.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetServer(System.IntPtr l) {
		try {
			LoginSession self = (LoginSession)checkSelf(l);
			System.Int32 a1;
			checkType(l, 2, out a1);
			ServerInfo o = self.GetServer(a1);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetServerName(System.IntPtr l) {
		try {
			LoginSession self = (LoginSession)checkSelf(l);
			System.Int32 a1;
			checkType(l, 2, out a1);
			System.String o = self.GetServerName(a1);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetServerShowID(System.IntPtr l) {
		try {
			LoginSession self = (LoginSession)checkSelf(l);
			System.Int32 a1;
			checkType(l, 2, out a1);
			System.Int32 o = self.GetServerShowID(a1);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// OnSessionClear has only this setter, so Lua can change its handlers but cannot read them.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_OnSessionClear(System.IntPtr l) {
		try {
			LoginSession self = (LoginSession)checkSelf(l);
			LoginSession.EventSessionClear v;
			// The code from checkDelegate selects the operation. 0 replaces the whole handler
			// list, 1 adds v and 2 removes v, and any other code leaves OnSessionClear untouched.
			// For example, two earlier adds followed by a call that returns 1 leave three handlers
			// attached.
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnSessionClear=v;
			else if(op==1) self.OnSessionClear+=v;
			else if(op==2) self.OnSessionClear-=v;
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// This is a static getter, so no checkSelf is done and nothing is read from the stack. The
	/// current LoginSession.Instance is pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Instance(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,LoginSession.Instance);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Account, Tag, AccountMeta and LoginSessionID share one shape. The getter pushes the current
	/// string, and the setter stores the string read from slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Account(System.IntPtr l) {
		try {
			LoginSession self = (LoginSession)checkSelf(l);
			SLua.LuaObject.pushValue(l,self.Account);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The setter returns 0 because the assignment pushes nothing back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_Account(System.IntPtr l) {
		try {
			LoginSession self = (LoginSession)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.Account=v;
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Tag(System.IntPtr l) {
		try {
			LoginSession self = (LoginSession)checkSelf(l);
			SLua.LuaObject.pushValue(l,self.Tag);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_Tag(System.IntPtr l) {
		try {
			LoginSession self = (LoginSession)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.Tag=v;
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_AccountMeta(System.IntPtr l) {
		try {
			LoginSession self = (LoginSession)checkSelf(l);
			SLua.LuaObject.pushValue(l,self.AccountMeta);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_AccountMeta(System.IntPtr l) {
		try {
			LoginSession self = (LoginSession)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.AccountMeta=v;
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_LoginSessionID(System.IntPtr l) {
		try {
			LoginSession self = (LoginSession)checkSelf(l);
			SLua.LuaObject.pushValue(l,self.LoginSessionID);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_LoginSessionID(System.IntPtr l) {
		try {
			LoginSession self = (LoginSession)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.LoginSessionID=v;
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The getter passes LastLoginedServers to pushValue. The setter assigns whatever
	/// List&lt;ServerInfo&gt; checkType reads from slot 2, and ServerList below works the same way.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_LastLoginedServers(System.IntPtr l) {
		try {
			LoginSession self = (LoginSession)checkSelf(l);
			SLua.LuaObject.pushValue(l,self.LastLoginedServers);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_LastLoginedServers(System.IntPtr l) {
		try {
			LoginSession self = (LoginSession)checkSelf(l);
			System.Collections.Generic.List<ServerInfo> v;
			checkType(l,2,out v);
			self.LastLoginedServers=v;
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_ServerList(System.IntPtr l) {
		try {
			LoginSession self = (LoginSession)checkSelf(l);
			SLua.LuaObject.pushValue(l,self.ServerList);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_ServerList(System.IntPtr l) {
		try {
			LoginSession self = (LoginSession)checkSelf(l);
			System.Collections.Generic.List<ServerInfo> v;
			checkType(l,2,out v);
			self.ServerList=v;
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// IsActive follows the same pattern, with a Boolean read from slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_IsActive(System.IntPtr l) {
		try {
			LoginSession self = (LoginSession)checkSelf(l);
			SLua.LuaObject.pushValue(l,self.IsActive);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_IsActive(System.IntPtr l) {
		try {
			LoginSession self = (LoginSession)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.IsActive=v;
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// ServerCount has no setter here, so Lua can only read it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_ServerCount(System.IntPtr l) {
		try {
			LoginSession self = (LoginSession)checkSelf(l);
			SLua.LuaObject.pushValue(l,self.ServerCount);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// addMember calls land in the table opened by getTypeTable, and createTypeMetatable closes it,
	/// so any new member must be added between those two calls.
	/// </summary>
	public static void reg(System.IntPtr l) {
		getTypeTable(l,"LoginSession");
		SLua.LuaObject.addMember(l, SetData);
		SLua.LuaObject.addMember(l, Clear);
		SLua.LuaObject.addMember(l, GetServer);
		SLua.LuaObject.addMember(l, GetServerName);
		SLua.LuaObject.addMember(l, GetServerShowID);
		// A null getter makes OnSessionClear write-only. true marks it as an instance member,
		// reached through a session object.
		SLua.LuaObject.addMember(l,"OnSessionClear",null,set_OnSessionClear,true);
		// Instance is passed false because it is static and is read from the type itself, not
		// through a session.
		SLua.LuaObject.addMember(l,"Instance",get_Instance,null,false);
		// The string given here is the name Lua uses. It is independent of the C# callback names,
		// so renaming the Lua member only needs this literal changed.
		SLua.LuaObject.addMember(l,"Account",get_Account,set_Account,true);
		SLua.LuaObject.addMember(l,"Tag",get_Tag,set_Tag,true);
		SLua.LuaObject.addMember(l,"AccountMeta",get_AccountMeta,set_AccountMeta,true);
		SLua.LuaObject.addMember(l,"LoginSessionID",get_LoginSessionID,set_LoginSessionID,true);
		SLua.LuaObject.addMember(l,"LastLoginedServers",get_LastLoginedServers,set_LastLoginedServers,true);
		SLua.LuaObject.addMember(l,"ServerList",get_ServerList,set_ServerList,true);
		SLua.LuaObject.addMember(l,"IsActive",get_IsActive,set_IsActive,true);
		SLua.LuaObject.addMember(l,"ServerCount",get_ServerCount,null,true);
		createTypeMetatable(l,constructor, typeof(LoginSession));
	}
}
