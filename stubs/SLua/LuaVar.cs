// Stand-in for SLua's LuaVar, LuaTable and LuaFunction (Lua values held from C#), written from their callers in
// src: table indexing and foreach over TablePair, function call/Call returning a result.
using System;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;

namespace SLua
{
	/// <summary>A Lua value held from C# by a registry reference; released by Dispose or when collected.</summary>
	public abstract class LuaVar : IDisposable
	{
		internal LuaState state;
		internal int valueref;

		internal LuaVar(IntPtr l, int p)
		{
			state = LuaState.check(l);
			LuaDLL.lua_pushvalue(l, p);
			valueref = LuaDLL.luaL_ref(l, LuaDLL.LUA_REGISTRYINDEX);
		}

		~LuaVar()
		{
			if (valueref > 0 && state != null && state.isOpen)
				state.deferUnref(valueref);
		}

		public void Dispose()
		{
			if (valueref > 0 && state.isOpen)
				LuaDLL.luaL_unref(state.L, LuaDLL.LUA_REGISTRYINDEX, valueref);
			valueref = 0;
			GC.SuppressFinalize(this);
		}

		/// <summary>Pushes the value (nil if released or of another state).</summary>
		internal void push(IntPtr l)
		{
			if (valueref > 0 && state.isOpen && LuaState.get(l) == state)
				LuaDLL.lua_getref(l, valueref);
			else
				LuaDLL.lua_pushnil(l);
		}
	}

	/// <summary>A Lua table. Indexing runs the table's metamethods; foreach yields a snapshot of its pairs.</summary>
	public class LuaTable : LuaVar, IEnumerable<LuaTable.TablePair>
	{
		public struct TablePair
		{
			public object key;
			public object value;
		}

		internal LuaTable(IntPtr l, int p) : base(l, p)
		{
		}

		public object this[string key]
		{
			get { return get(key); }
			set { set(key, value); }
		}

		public object this[int index]
		{
			get { return get(index); }
			set { set(index, value); }
		}

		/// <summary>The length of the table's sequence part (#t without metamethods).</summary>
		public int length
		{
			get
			{
				IntPtr l = state.callL();
				push(l);
				int n = (int)LuaDLL.lua_rawlen(l, -1);
				LuaDLL.lua_pop(l, 1);
				return n;
			}
		}

		object get(object key)
		{
			IntPtr l = state.callL();
			int top = LuaDLL.lua_gettop(l);
			try
			{
				push(l);
				LuaObject.pushVar(l, key);
				state.protectedGet(l, top + 1);
				return LuaObject.toObject(l, -1);
			}
			finally
			{
				LuaDLL.lua_settop(l, top);
			}
		}

		void set(object key, object value)
		{
			IntPtr l = state.callL();
			int top = LuaDLL.lua_gettop(l);
			try
			{
				push(l);
				LuaObject.pushVar(l, key);
				LuaObject.pushVar(l, value);
				state.protectedSet(l, top + 1);
			}
			finally
			{
				LuaDLL.lua_settop(l, top);
			}
		}

		public IEnumerator<TablePair> GetEnumerator()
		{
			List<TablePair> pairs = new List<TablePair>();
			IntPtr l = state.callL();
			int top = LuaDLL.lua_gettop(l);
			try
			{
				LuaDLL.lua_checkstack(l, 3);
				push(l);
				LuaDLL.lua_pushnil(l);
				while (LuaDLL.lua_next(l, top + 1) != 0)
				{
					TablePair pair;
					pair.key = LuaObject.toObject(l, -2);
					pair.value = LuaObject.toObject(l, -1);
					pairs.Add(pair);
					LuaDLL.lua_pop(l, 1);
				}
			}
			finally
			{
				LuaDLL.lua_settop(l, top);
			}
			return pairs.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>A Lua function. call/Call run it protected and return its first result; a Lua error is thrown as an exception.</summary>
	public class LuaFunction : LuaVar
	{
		internal LuaFunction(IntPtr l, int p) : base(l, p)
		{
		}

		public object call(params object[] args)
		{
			return invoke(typeof(object), args);
		}

		public object Call(params object[] args)
		{
			return invoke(typeof(object), args);
		}

		/// <summary>Calls and drops the results.</summary>
		public void vcall(params object[] args)
		{
			invoke(typeof(void), args);
		}

		/// <summary>Calls with args and returns the first result read as `result` (null for void).</summary>
		internal object invoke(Type result, object[] args)
		{
			IntPtr l = state.callL();
			state.drainRefs(l);
			int top = LuaDLL.lua_gettop(l);
			try
			{
				int n = args == null ? 0 : args.Length;
				LuaDLL.lua_checkstack(l, n + 3);
				state.pushTraceback(l);
				push(l);
				for (int i = 0; i < n; i++)
					LuaObject.pushVar(l, args[i]);
				if (LuaDLL.lua_pcall(l, n, 1, top + 1) != 0)
					throw new Exception(LuaState.errorText(l));
				if (result == typeof(void))
					return null;
				if (result.IsValueType && LuaDLL.lua_isnoneornil(l, -1))
					return Activator.CreateInstance(result);
				return LuaObject.toType(l, -1, result);
			}
			finally
			{
				LuaDLL.lua_settop(l, top);
			}
		}
	}
}
