// Stand-in for SLua's LuaInterface layer (LuaDLL, LuaCSFunction, MonoPInvokeCallbackAttribute), written from
// its callers in src (the Lua_*.cs bindings, StaticDatabase.registerLua). The native Lua is KeraLua's lua54
// (Lua 5.4); the Lua 5.1-era names the callers use are mapped onto their 5.4 equivalents here.
using System;
using System.Runtime.InteropServices;
using System.Text;
using SLua;

namespace LuaInterface
{
	/// <summary>A C# function callable from Lua: reads its arguments from the stack, pushes results, returns their count.</summary>
	public delegate int LuaCSFunction(IntPtr luaState);

	/// <summary>Marks a method handed to native code as a callback (needed by AOT builds; no effect here).</summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type type)
		{
		}
	}

	/// <summary>
	/// The Lua C API under the names the bindings call. Functions pushed with lua_pushcfunction go through a
	/// Lua-side wrapper, and luaL_error only records the message: the wrapper raises it as a Lua error once the
	/// C# function has returned, so no longjmp ever crosses a managed frame.
	/// </summary>
	public static unsafe class LuaDLL
	{
		const string LIB = "lua54";
		public const int LUA_REGISTRYINDEX = -1001000;
		public const int LUA_RIDX_MAINTHREAD = 1;
		public const int LUA_RIDX_GLOBALS = 2;
		public const int LUA_MULTRET = -1;
		public const int LUA_NOREF = -2;
		public const int LUA_REFNIL = -1;

		public const int LUA_TNONE = -1;
		public const int LUA_TNIL = 0;
		public const int LUA_TBOOLEAN = 1;
		public const int LUA_TLIGHTUSERDATA = 2;
		public const int LUA_TNUMBER = 3;
		public const int LUA_TSTRING = 4;
		public const int LUA_TTABLE = 5;
		public const int LUA_TFUNCTION = 6;
		public const int LUA_TUSERDATA = 7;
		public const int LUA_TTHREAD = 8;

		public static int lua_upvalueindex(int i)
		{
			return LUA_REGISTRYINDEX - i;
		}

		// ---- the error path ----

		/// <summary>
		/// Raises a Lua error with the message from the running C# function. The message is recorded and the
		/// call returns normally (callers write `luaL_error(l, msg); return 0;`); the Lua-side wrapper of the
		/// function raises it, with the caller's position, as soon as the function returns.
		/// </summary>
		public static int luaL_error(IntPtr luaState, string message)
		{
			LuaState.setPendingError(message ?? "error");
			return 0;
		}

		// ---- stack ----

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern int lua_gettop(IntPtr luaState);

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern void lua_settop(IntPtr luaState, int index);

		public static void lua_pop(IntPtr luaState, int amount)
		{
			lua_settop(luaState, -amount - 1);
		}

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern void lua_pushvalue(IntPtr luaState, int index);

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern void lua_rotate(IntPtr luaState, int index, int n);

		public static void lua_insert(IntPtr luaState, int index)
		{
			lua_rotate(luaState, index, 1);
		}

		public static void lua_remove(IntPtr luaState, int index)
		{
			lua_rotate(luaState, index, -1);
			lua_settop(luaState, -2);
		}

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern void lua_copy(IntPtr luaState, int fromIndex, int toIndex);

		public static void lua_replace(IntPtr luaState, int index)
		{
			lua_copy(luaState, -1, index);
			lua_settop(luaState, -2);
		}

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern int lua_absindex(IntPtr luaState, int index);

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern int lua_checkstack(IntPtr luaState, int extra);

		// ---- reading values ----

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern int lua_type(IntPtr luaState, int index);

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr lua_typename(IntPtr luaState, int type);

		internal static string lua_typenamestr(IntPtr luaState, int type)
		{
			return Marshal.PtrToStringAnsi(lua_typename(luaState, type));
		}

		public static bool lua_isnil(IntPtr luaState, int index)
		{
			return lua_type(luaState, index) == LUA_TNIL;
		}

		public static bool lua_isnoneornil(IntPtr luaState, int index)
		{
			return lua_type(luaState, index) <= LUA_TNIL;
		}

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern int lua_isinteger(IntPtr luaState, int index);

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern int lua_isnumber(IntPtr luaState, int index);

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern double lua_tonumberx(IntPtr luaState, int index, out int isnum);

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern long lua_tointegerx(IntPtr luaState, int index, out int isnum);

		public static double lua_tonumber(IntPtr luaState, int index)
		{
			int isnum;
			return lua_tonumberx(luaState, index, out isnum);
		}

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_toboolean")]
		static extern int lua_toboolean_native(IntPtr luaState, int index);

		public static bool lua_toboolean(IntPtr luaState, int index)
		{
			return lua_toboolean_native(luaState, index) != 0;
		}

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr lua_tolstring(IntPtr luaState, int index, out UIntPtr len);

		/// <summary>The string (or number, converted in place as Lua does) at index, decoded as UTF-8; null for other values.</summary>
		public static string lua_tostring(IntPtr luaState, int index)
		{
			UIntPtr len;
			IntPtr p = lua_tolstring(luaState, index, out len);
			if (p == IntPtr.Zero)
				return null;
			return Encoding.UTF8.GetString((byte*)p, (int)len);
		}

		/// <summary>The raw bytes of the string at index; null for other values.</summary>
		internal static byte[] lua_tobytes(IntPtr luaState, int index)
		{
			UIntPtr len;
			IntPtr p = lua_tolstring(luaState, index, out len);
			if (p == IntPtr.Zero)
				return null;
			byte[] b = new byte[(int)len];
			Marshal.Copy(p, b, 0, b.Length);
			return b;
		}

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr lua_touserdata(IntPtr luaState, int index);

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr lua_tothread(IntPtr luaState, int index);

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr lua_topointer(IntPtr luaState, int index);

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern UIntPtr lua_rawlen(IntPtr luaState, int index);

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern int lua_rawequal(IntPtr luaState, int index1, int index2);

		// ---- pushing values ----

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern void lua_pushnil(IntPtr luaState);

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern void lua_pushnumber(IntPtr luaState, double number);

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern void lua_pushinteger(IntPtr luaState, long number);

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_pushboolean")]
		static extern void lua_pushboolean_native(IntPtr luaState, int value);

		public static void lua_pushboolean(IntPtr luaState, bool value)
		{
			lua_pushboolean_native(luaState, value ? 1 : 0);
		}

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr lua_pushlstring(IntPtr luaState, byte* s, UIntPtr len);

		/// <summary>Pushes the string as UTF-8; null pushes nil.</summary>
		public static void lua_pushstring(IntPtr luaState, string str)
		{
			if (str == null)
			{
				lua_pushnil(luaState);
				return;
			}
			int n = Encoding.UTF8.GetByteCount(str);
			if (n <= 512)
			{
				byte* buf = stackalloc byte[n + 1];
				Encoding.UTF8.GetBytes(str, new Span<byte>(buf, n));
				lua_pushlstring(luaState, buf, (UIntPtr)n);
			}
			else
			{
				byte[] bytes = Encoding.UTF8.GetBytes(str);
				lua_pushbytes(luaState, bytes);
			}
		}

		internal static void lua_pushbytes(IntPtr luaState, byte[] bytes)
		{
			fixed (byte* p = bytes)
				lua_pushlstring(luaState, p, (UIntPtr)bytes.Length);
		}

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern void lua_pushlightuserdata(IntPtr luaState, IntPtr udata);

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern void lua_pushcclosure(IntPtr luaState, IntPtr fn, int n);

		/// <summary>Pushes a C# function as a Lua function (through the state's error-raising wrapper).</summary>
		public static void lua_pushcfunction(IntPtr luaState, LuaCSFunction function)
		{
			LuaState.pushFunction(luaState, function);
		}

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr lua_newuserdatauv(IntPtr luaState, UIntPtr size, int nuvalue);

		// ---- tables ----

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern void lua_createtable(IntPtr luaState, int narr, int nrec);

		public static void lua_newtable(IntPtr luaState)
		{
			lua_createtable(luaState, 0, 0);
		}

		// Indexing may run a metamethod that raises a Lua error, and a longjmp must not cross managed frames:
		// plain tables are indexed raw, anything else through a protected call whose error is thrown as a C#
		// exception (which a binding's catch turns back into a Lua error).

		/// <summary>Pushes t[k], t at index, k on top (popped).</summary>
		public static int lua_gettable(IntPtr luaState, int index)
		{
			index = lua_absindex(luaState, index);
			if (isPlainTable(luaState, index))
				return lua_rawget(luaState, index);
			LuaState.check(luaState).protectedGet(luaState, index);
			return lua_type(luaState, -1);
		}

		/// <summary>t[k] = v, t at index, k and v on top (popped).</summary>
		public static void lua_settable(IntPtr luaState, int index)
		{
			index = lua_absindex(luaState, index);
			if (isPlainTable(luaState, index))
				lua_rawset(luaState, index);
			else
				LuaState.check(luaState).protectedSet(luaState, index);
		}

		public static int lua_getfield(IntPtr luaState, int index, string key)
		{
			index = lua_absindex(luaState, index);
			lua_pushstring(luaState, key);
			return lua_gettable(luaState, index);
		}

		/// <summary>t[key] = v, t at index, v on top (popped).</summary>
		public static void lua_setfield(IntPtr luaState, int index, string key)
		{
			index = lua_absindex(luaState, index);
			lua_pushstring(luaState, key);
			lua_insert(luaState, -2);
			lua_settable(luaState, index);
		}

		public static int lua_getglobal(IntPtr luaState, string name)
		{
			int top = lua_gettop(luaState);
			lua_rawgeti(luaState, LUA_REGISTRYINDEX, LUA_RIDX_GLOBALS);
			try
			{
				int t = lua_getfield(luaState, -1, name);
				lua_remove(luaState, -2);
				return t;
			}
			catch
			{
				lua_settop(luaState, top);
				throw;
			}
		}

		/// <summary>Sets the global `name` to the value on top (popped).</summary>
		public static void lua_setglobal(IntPtr luaState, string name)
		{
			lua_rawgeti(luaState, LUA_REGISTRYINDEX, LUA_RIDX_GLOBALS);
			lua_insert(luaState, -2);
			try
			{
				lua_setfield(luaState, -2, name);
			}
			finally
			{
				lua_settop(luaState, -2);
			}
		}

		static bool isPlainTable(IntPtr luaState, int index)
		{
			if (lua_type(luaState, index) != LUA_TTABLE)
				return false;
			if (lua_getmetatable(luaState, index) == 0)
				return true;
			lua_settop(luaState, -2);
			return false;
		}

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern int lua_rawget(IntPtr luaState, int index);

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern void lua_rawset(IntPtr luaState, int index);

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern int lua_rawgeti(IntPtr luaState, int index, long n);

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern void lua_rawseti(IntPtr luaState, int index, long n);

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern int lua_next(IntPtr luaState, int index);

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern int lua_getmetatable(IntPtr luaState, int index);

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern int lua_setmetatable(IntPtr luaState, int index);

		// ---- references ----

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern int luaL_ref(IntPtr luaState, int table);

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern void luaL_unref(IntPtr luaState, int table, int reference);

		internal static void lua_getref(IntPtr luaState, int reference)
		{
			lua_rawgeti(luaState, LUA_REGISTRYINDEX, reference);
		}

		// ---- calls and chunks ----

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		static extern int lua_pcallk(IntPtr luaState, int nargs, int nresults, int errfunc, IntPtr ctx, IntPtr k);

		/// <summary>Protected call; returns 0 on success, else an error status with the message on top.</summary>
		public static int lua_pcall(IntPtr luaState, int nargs, int nresults, int errfunc)
		{
			return lua_pcallk(luaState, nargs, nresults, errfunc, IntPtr.Zero, IntPtr.Zero);
		}

		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
		static extern int luaL_loadbufferx(IntPtr luaState, byte* buff, UIntPtr size, [MarshalAs(UnmanagedType.LPUTF8Str)] string name, IntPtr mode);

		/// <summary>Compiles a chunk without running it; returns 0 and the function, or an error status and the message.</summary>
		public static int luaL_loadbuffer(IntPtr luaState, byte[] buff, string name)
		{
			fixed (byte* p = buff)
				return luaL_loadbufferx(luaState, p, (UIntPtr)buff.Length, name, IntPtr.Zero);
		}
	}
}
