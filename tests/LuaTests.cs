// Scripts running in a real Lua through the SLua stand-in: a script drives LoginSession through its binding
// (Lua_LoginSession), then the rules the bindings rest on: overload choice, members inherited from a base
// type, C# errors becoming Lua errors, delegates made from Lua functions, operators, and modules read by
// dotted name.
using System;
using System.Collections.Generic;
using System.Text;
using LuaInterface;
using SLua;
using Xunit;

/// <summary>
/// Each test makes its own LuaState inside a using block, so no Lua globals or registered functions
/// carry over from one test to the next.
/// </summary>
public class LuaTests
{
	[Fact]
	public void ScriptDrivesLoginSessionThroughItsBinding()
	{
		// Made as XSanguoLuaEngine.Init makes the game's state (every [LuaBinder] class's bindings registered),
		// but not through its static, which other test classes running in parallel replace.
		using (LuaState lua = new LuaState())
		{
			// The IDs (7, 9) differ from the showIds (3, 4), so a lookup by ID cannot pass by
			// returning the wrong field.
			List<ServerInfo> servers = new List<ServerInfo>
			{
				new ServerInfo { ID = 7, Name = "Seven", showId = 3 },
				new ServerInfo { ID = 9, Name = "Nine", showId = 4 },
			};
			// The script hands this same list back to SetData, so `same` and Assert.Same check
			// that the C# object itself crosses into Lua and back.
			lua["servers"] = servers;
			LuaTable r = (LuaTable)lua.doString(@"
				local s = LoginSession()
				s:SetData('acc', 'meta', 'sid', servers, { servers[1] }, true)
				s.Tag = 'tag'
				return { session = s, count = s.ServerCount, name = s:GetServerName(9), show = s:GetServerShowID(7),
					unknown = s:GetServerShowID(1), same = s.ServerList == servers, account = s.Account,
					instance = LoginSession.Instance == LoginSession.Instance }");

			// Convert.ToInt32 accepts whichever numeric type the table value comes back as.
			Assert.Equal(2, Convert.ToInt32(r["count"]));
			Assert.Equal("Nine", r["name"]);
			Assert.Equal(3, Convert.ToInt32(r["show"]));
			Assert.Equal(1, Convert.ToInt32(r["unknown"]));
			Assert.Equal(true, r["same"]);
			Assert.Equal("acc", r["account"]);
			Assert.Equal(true, r["instance"]);
			// The table's `session` entry unwraps to the LoginSession the script built, so its C#
			// state can be checked directly.
			LoginSession session = (LoginSession)r["session"];
			Assert.Same(servers, session.ServerList);
			Assert.Same(servers[1], Assert.Single(session.LastLoginedServers));
			Assert.Equal("sid", session.LoginSessionID);
			Assert.Equal("tag", session.Tag);
			Assert.True(session.IsActive);
		}
	}

	// Overloads in the bindings' style: tried in order, the first whose argument types match wins.
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int pick(IntPtr l)
	{
		// Any exception becomes a Lua error carrying its text, which pcall in the script can
		// catch.
		try
		{
			// argc is the number of arguments Lua passed. Each matchType checks them from stack
			// index 1 against the listed types.
			int argc = LuaDLL.lua_gettop(l);
			// Order decides the winner. `{ servers[0] }` and the empty `{}` both match
			// ServerInfo[] before the List test is reached, so only the real list `servers` gets
			// "session,list".
			if (LuaObject.matchType(l, argc, 1, typeof(int), typeof(LoginSession)))
				LuaObject.pushValue(l, "int,session");
			else if (LuaObject.matchType(l, argc, 1, typeof(LoginSession), typeof(ServerInfo[])))
				LuaObject.pushValue(l, "session,array");
			else if (LuaObject.matchType(l, argc, 1, typeof(LoginSession), typeof(List<ServerInfo>)))
				LuaObject.pushValue(l, "session,list");
			else if (LuaObject.matchType(l, argc, 1, typeof(string)))
				LuaObject.pushValue(l, "string");
			else
			{
				// pick(1) matches no branch, so pcall returns false and this message (r[6], r[7]).
				LuaDLL.luaL_error(l, "No matched override function to call");
				return 0;
			}
			// One value, the chosen overload's name, is left on the stack as the result.
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[Fact]
	public void OverloadIsTheFirstWhoseArgumentTypesMatch()
	{
		using (LuaState lua = new LuaState())
		{
			// This registers pick as a global C function, so scripts can call it directly.
			LuaDLL.lua_pushcfunction(lua.L, pick);
			LuaDLL.lua_setglobal(lua.L, "pick");
			lua["servers"] = new List<ServerInfo> { new ServerInfo { ID = 1 } };
			// `{ s }` is a table holding a LoginSession, which fits neither ServerInfo[] nor
			// List<ServerInfo>, so okWrong is false.
			LuaTable r = (LuaTable)lua.doString(@"
				local s = LoginSession()
				local okNone, none = pcall(pick, 1)
				local okWrong = pcall(pick, s, { s })
				return { pick(1, s), pick(s, { servers[0] }), pick(s, {}), pick(s, servers), pick('x'), okNone, none, okWrong }");

			Assert.Equal("int,session", r[1]);
			Assert.Equal("session,array", r[2]);
			Assert.Equal("session,array", r[3]);
			Assert.Equal("session,list", r[4]);
			Assert.Equal("string", r[5]);
			Assert.Equal(false, r[6]);
			Assert.Contains("No matched override function to call", (string)r[7]);
			Assert.Equal(false, r[8]);
		}
	}

	/// <summary>
	/// Hello is defined only on Base. Derived and Leaf add nothing, so any call on them has to be
	/// found through the base chain.
	/// </summary>
	public class Base
	{
		public string Hello()
		{
			return "base";
		}
	}

	public class Derived : Base
	{
	}

	public class Leaf : Derived
	{
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Hello(IntPtr l)
	{
		try
		{
			// checkSelf returns the receiver. Casting it to Base lets both Derived and Leaf
			// objects through.
			Base self = (Base)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, self.Hello());
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int newDerived(IntPtr l)
	{
		LuaObject.pushValue(l, new Derived());
		return 1;
	}

	[Fact]
	public void ObjectsReachTheMembersOfTheirRegisteredBaseTypes()
	{
		using (LuaState lua = new LuaState())
		{
			// Registered the way the Lua_*.cs reg methods do, the derived type before its base.
			IntPtr l = lua.L;
			// Derived's metatable names Base as its parent before Base's own table exists. The
			// test expects the lookup to work once Base is registered afterwards.
			LuaObject.getTypeTable(l, "LuaTests.Derived");
			LuaObject.createTypeMetatable(l, newDerived, typeof(Derived), typeof(Base));
			LuaObject.getTypeTable(l, "LuaTests.Base");
			// Hello goes only into Base's type table.
			LuaObject.addMember(l, Hello);
			LuaObject.createTypeMetatable(l, null, typeof(Base));
			lua["leaf"] = new Leaf();

			Assert.Equal("base", lua.doString("return LuaTests.Derived():Hello()"));
			Assert.Equal("base", lua.doString("return leaf:Hello()"));
			// An empty stack shows that neither doString call left values behind.
			Assert.Equal(0, LuaDLL.lua_gettop(l));
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int thrower(IntPtr l)
	{
		// Unlike pick and Hello, this throws with no catch. The test expects the message to still
		// arrive in Lua as an error.
		throw new InvalidOperationException("thrown without a catch");
	}

	[Fact]
	public void ErrorsFromCSharpBecomeLuaErrorsAndTheStateGoesOn()
	{
		using (LuaState lua = new LuaState())
		{
			LuaDLL.lua_pushcfunction(lua.L, thrower);
			LuaDLL.lua_setglobal(lua.L, "thrower");
			// With pcall: an unknown ID 1 returns an empty string; 'x' fails with a message naming
			// Int32; assigning ServerCount fails naming it; thrower's text comes through. After
			// all four, `s` still takes a new Tag.
			LuaTable r = (LuaTable)lua.doString(@"
				local s = LoginSession()
				local r = {}
				r[1], r[2] = pcall(s.GetServerName, s, 1)
				r[3], r[4] = pcall(s.GetServerName, s, 'x')
				r[5], r[6] = pcall(function() s.ServerCount = 1 end)
				r[7], r[8] = pcall(thrower)
				s.Tag = 'still usable'
				r[9] = s.Tag
				return r");

			Assert.Equal(true, r[1]);
			Assert.Equal("", r[2]);
			Assert.Equal(false, r[3]);
			Assert.Contains("Int32", (string)r[4]);
			Assert.Equal(false, r[5]);
			Assert.Contains("ServerCount", (string)r[6]);
			Assert.Equal(false, r[7]);
			Assert.Contains("thrown without a catch", (string)r[8]);
			Assert.Equal("still usable", r[9]);

			// An error outside pcall reaches C# as an exception from doString. The next line shows
			// the same state still runs code afterwards.
			Exception e = Assert.ThrowsAny<Exception>(() => lua.doString("local t = nil; return t.field"));
			Assert.Contains("field", e.Message);
			Assert.Equal(2, Convert.ToInt32(lua.doString("return 1 + 1")));
		}
	}

	[Fact]
	public void DelegatesMadeFromLuaFunctionsCallBackIntoLua()
	{
		using (LuaState lua = new LuaState())
		{
			LuaTable r = (LuaTable)lua.doString(@"
				local s = LoginSession()
				local log = {}
				local function a() log[#log + 1] = 'a' end
				local function b() log[#log + 1] = 'b' end
				s.OnSessionClear = a
				s.OnSessionClear = { '+=', b }
				s:Clear()
				s.OnSessionClear = { '-=', b }
				s:Clear()
				local r = { session = s }
				s.OnSessionClear = function() error('raised in the handler') end
				r.ok, r.err = pcall(s.Clear, s)
				s.OnSessionClear = function() log[#log + 1] = 'c' end
				r.log = log
				return r");

			Assert.Equal(false, r["ok"]);
			Assert.Contains("raised in the handler", (string)r["err"]);
			LoginSession session = (LoginSession)r["session"];
			session.Clear();
			List<string> log = new List<string>();
			foreach (LuaTable.TablePair pair in (LuaTable)r["log"])
				log.Add((string)pair.value);
			Assert.Equal(new[] { "a", "b", "a", "c" }, log);
		}
	}

	[Fact]
	public void OperatorsOfABoundTypeWorkOnItsObjects()
	{
		using (LuaState lua = new LuaState())
		{
			// LuaEvent's binding registers op_Addition/op_Subtraction; its handlers take `params object[]`.
			object r = lua.doString(@"
				local e = LuaEvent()
				local got = {}
				local h = e:Add(function(a, b) got[#got + 1] = 'add:' .. a .. b end)
				e = e + function(a, b) got[#got + 1] = 'plus:' .. a .. b end
				e:Invoke('x', 'y')
				e = e - h
				e:Invoke('p', 'q')
				return table.concat(got, ' ')");

			Assert.Equal("add:xy plus:xy plus:pq", r);
		}
	}

	[Fact]
	public void ModulesAreReadByDottedNameThroughTheLoader()
	{
		// Keys are the dotted names exactly as require and doFile pass them to the loader.
		Dictionary<string, string> files = new Dictionary<string, string>
		{
			["script.common.HelpInfoUI"] = "local M = {} function M.Title() return '帮助' end return M",
			["script.Config.LoadingTips"] = "return { 'first', 'second', 'third' }",
		};
		// A state keeps the loader set when it is made.
		Func<string, byte[]> old = LuaState.scriptLoader;
		LuaState.scriptLoader = name => files.ContainsKey(name) ? Encoding.UTF8.GetBytes(files[name]) : null;
		LuaState lua;
		try
		{
			lua = new LuaState();
		}
		finally
		{
			// The static is restored even if construction throws, so other tests never see this
			// loader.
			LuaState.scriptLoader = old;
		}
		using (lua)
		{
			lua.doString("HelpInfo = require('script.common.HelpInfoUI')");
			// getFunction walks the dotted path through the global HelpInfo that require's result
			// was stored in.
			Assert.Equal("帮助", lua.getFunction("HelpInfo.Title").call());

			List<string> tips = new List<string>();
			// doFile goes through the same loader, and the returned table's values are read in
			// order.
			foreach (LuaTable.TablePair pair in (LuaTable)lua.doFile("script.Config.LoadingTips"))
				tips.Add(pair.value.ToString());
			Assert.Equal(new[] { "first", "second", "third" }, tips);

			Exception e = Assert.ThrowsAny<Exception>(() => lua.doString("require('script.common.Missing')"));
			Assert.Contains("script.common.Missing", e.Message);
		}
	}
}
