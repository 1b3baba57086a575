// Stand-in for SLua's LuaObject, the base of every Lua_*.cs binding class, written from those callers: type
// registration (getTypeTable, addMember, createTypeMetatable, getEnumTable), argument reading (checkSelf,
// checkType, checkEnum, checkParams, matchType) and result pushing (pushValue, pushEnum) over a real Lua 5.4.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using LuaInterface;

namespace SLua
{
	/// <summary>
	/// Values cross the boundary like this: nil is null; booleans, numbers and strings are C# primitives (a
	/// number read untyped is a double; integral C# values arrive as Lua integers); enums are integers; Lua
	/// tables and functions are LuaTable and LuaFunction (or, where a parameter asks for one, an array, List,
	/// Dictionary or delegate built from them); any other C# object is a userdata whose methods and properties
	/// are those its binding registered (or, for a type no binding registered, found by reflection).
	/// </summary>
	public class LuaObject
	{
		public LuaObject()
		{
		}

		// ------------------------------------------------------------ registration

		/// <summary>Starts a type's registration: the type table is the global at the dotted path `t`.</summary>
		public static void getTypeTable(IntPtr l, string t)
		{
			LuaState.check(l).newClass(l, t);
		}

		/// <summary>Pushes the enum table at the dotted global path `t` (the caller pops it).</summary>
		public static void getEnumTable(IntPtr l, string t)
		{
			LuaState.pushOrCreatePath(l, t);
		}

		/// <summary>Ends a type's registration: calling the type table runs `con`; objects of `self` get its members, then those of `parent` (by default self's base type) and its bases.</summary>
		public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self)
		{
			createTypeMetatable(l, con, self, null);
		}

		public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self, Type parent)
		{
			LuaState.check(l).finishClass(l, con, self, parent);
		}

		/// <summary>A method, named after the C# function; a name ending in `_s` is a static method of that name without the suffix.</summary>
		public static void addMember(IntPtr l, LuaCSFunction func)
		{
			string name = func.Method.Name;
			if (name.EndsWith("_s"))
				setMember(l, "smethods", name.Substring(0, name.Length - 2), func);
			else
				setMember(l, "methods", name, func);
		}

		/// <summary>A property: reading runs `get`, assigning runs `set` (with the value at index 2); either may be null.</summary>
		public static void addMember(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set, bool isInstance)
		{
			setMember(l, isInstance ? "get" : "sget", name, get);
			setMember(l, isInstance ? "set" : "sset", name, set);
		}

		/// <summary>A constant in the enum table on top (or in the type table being registered).</summary>
		public static void addMember(IntPtr l, int v, string name)
		{
			LuaDLL.lua_pushstring(l, ".class");
			LuaDLL.lua_rawget(l, -2);
			bool cls = LuaDLL.lua_toboolean(l, -1);
			LuaDLL.lua_pop(l, 1);
			if (cls)
			{
				LuaDLL.lua_pushstring(l, "static");
				LuaDLL.lua_rawget(l, -2);
			}
			else
				LuaDLL.lua_pushvalue(l, -1);
			LuaDLL.lua_pushstring(l, name);
			LuaDLL.lua_pushinteger(l, v);
			LuaDLL.lua_rawset(l, -3);
			LuaDLL.lua_pop(l, 1);
		}

		static void setMember(IntPtr l, string field, string name, LuaCSFunction f)
		{
			if (f == null)
				return;
			if (LuaDLL.lua_getfield(l, -1, field) != LuaDLL.LUA_TTABLE)
			{
				LuaDLL.lua_pop(l, 1);
				throw new Exception("addMember " + name + " outside getTypeTable/createTypeMetatable");
			}
			LuaState.pushFunction(l, f);
			LuaDLL.lua_setfield(l, -2, name);
			LuaDLL.lua_pop(l, 1);
		}

		// ------------------------------------------------------------ reading arguments

		/// <summary>The C# object a method was called on (index 1).</summary>
		public static object checkSelf(IntPtr l)
		{
			object o;
			if (LuaState.check(l).tryGetObject(l, 1, out o) && o != null)
				return o;
			throw new Exception("expect a C# object as self at arg 1, got " + typeName(l, 1) + " (called with . instead of :?)");
		}

		public static bool checkType<T>(IntPtr l, int p, out T v)
		{
			v = (T)toType(l, p, typeof(T));
			return true;
		}

		public static bool checkType(IntPtr l, int p, out int v)
		{
			v = (int)checkInteger(l, p, typeof(int));
			return true;
		}

		public static bool checkType(IntPtr l, int p, out long v)
		{
			v = checkInteger(l, p, typeof(long));
			return true;
		}

		public static bool checkType(IntPtr l, int p, out float v)
		{
			v = (float)checkNumber(l, p, typeof(float));
			return true;
		}

		public static bool checkType(IntPtr l, int p, out double v)
		{
			v = checkNumber(l, p, typeof(double));
			return true;
		}

		public static bool checkType(IntPtr l, int p, out bool v)
		{
			v = LuaDLL.lua_toboolean(l, p);
			return true;
		}

		public static bool checkType(IntPtr l, int p, out string v)
		{
			v = (string)toType(l, p, typeof(string));
			return true;
		}

		/// <summary>An enum argument, given as its integer value.</summary>
		public static bool checkEnum<T>(IntPtr l, int p, out T v)
		{
			v = (T)toType(l, p, typeof(T));
			return true;
		}

		/// <summary>The arguments from index p to the top, as a params array.</summary>
		public static bool checkParams<T>(IntPtr l, int p, out T[] v)
		{
			int n = Math.Max(0, LuaDLL.lua_gettop(l) - p + 1);
			v = new T[n];
			for (int i = 0; i < n; i++)
				v[i] = (T)toType(l, p + i, typeof(T));
			return true;
		}

		/// <summary>
		/// True if there are exactly t.Length arguments from index `from` (argc counts them all, self included)
		/// and each can be read as its type. Bindings try their overloads in order and take the first match.
		/// </summary>
		public static bool matchType(IntPtr l, int argc, int from, params Type[] t)
		{
			if (argc - from + 1 != t.Length)
				return false;
			for (int i = 0; i < t.Length; i++)
			{
				if (!canConvert(l, from + i, t[i]))
					return false;
			}
			return true;
		}

		// ------------------------------------------------------------ pushing results

		public static void pushValue(IntPtr l, object o)
		{
			pushVar(l, o);
		}

		// Unity objects would otherwise go through their implicit bool conversion; a destroyed one arrives as nil.
		public static void pushValue(IntPtr l, UnityEngine.Object o)
		{
			pushVar(l, o ? o : null);
		}

		public static void pushValue(IntPtr l, string s)
		{
			LuaDLL.lua_pushstring(l, s);
		}

		public static void pushValue(IntPtr l, bool b)
		{
			LuaDLL.lua_pushboolean(l, b);
		}

		public static void pushValue(IntPtr l, int i)
		{
			LuaDLL.lua_pushinteger(l, i);
		}

		public static void pushValue(IntPtr l, uint i)
		{
			LuaDLL.lua_pushinteger(l, i);
		}

		public static void pushValue(IntPtr l, long i)
		{
			LuaDLL.lua_pushinteger(l, i);
		}

		public static void pushValue(IntPtr l, short i)
		{
			LuaDLL.lua_pushinteger(l, i);
		}

		public static void pushValue(IntPtr l, byte i)
		{
			LuaDLL.lua_pushinteger(l, i);
		}

		public static void pushValue(IntPtr l, float f)
		{
			pushNumber(l, f);
		}

		public static void pushValue(IntPtr l, double d)
		{
			pushNumber(l, d);
		}

		public static void pushEnum(IntPtr l, int e)
		{
			LuaDLL.lua_pushinteger(l, e);
		}

		// ------------------------------------------------------------ conversions

		internal static string typeName(IntPtr l, int p)
		{
			return LuaDLL.lua_typenamestr(l, LuaDLL.lua_type(l, p));
		}

		static Exception typeError(IntPtr l, int p, Type t)
		{
			return new Exception("expect " + t.Name + " at arg " + p + ", got " + typeName(l, p));
		}

		/// <summary>A number as Lua 5.1 showed it: integral values within 2^53 become Lua integers.</summary>
		static void pushNumber(IntPtr l, double d)
		{
			if (d == Math.Floor(d) && Math.Abs(d) < 9007199254740992.0)
				LuaDLL.lua_pushinteger(l, (long)d);
			else
				LuaDLL.lua_pushnumber(l, d);
		}

		static long checkInteger(IntPtr l, int p, Type t)
		{
			int ok;
			if (LuaDLL.lua_isinteger(l, p) != 0)
				return LuaDLL.lua_tointegerx(l, p, out ok);
			double d = LuaDLL.lua_tonumberx(l, p, out ok);
			if (ok == 0)
				throw typeError(l, p, t);
			return (long)d;
		}

		static double checkNumber(IntPtr l, int p, Type t)
		{
			int ok;
			double d = LuaDLL.lua_tonumberx(l, p, out ok);
			if (ok == 0)
				throw typeError(l, p, t);
			return d;
		}

		static bool isNumeric(Type t)
		{
			switch (Type.GetTypeCode(t))
			{
				case TypeCode.SByte:
				case TypeCode.Byte:
				case TypeCode.Int16:
				case TypeCode.UInt16:
				case TypeCode.Int32:
				case TypeCode.UInt32:
				case TypeCode.Int64:
				case TypeCode.UInt64:
				case TypeCode.Single:
				case TypeCode.Double:
				case TypeCode.Decimal:
					return true;
			}
			return false;
		}

		static bool isGeneric(Type t, Type def)
		{
			return t.IsGenericType && t.GetGenericTypeDefinition() == def;
		}

		/// <summary>The value at p as plain C#: null, bool, double, string, LuaTable, LuaFunction or the object of a userdata.</summary>
		internal static object toObject(IntPtr l, int p)
		{
			switch (LuaDLL.lua_type(l, p))
			{
				case LuaDLL.LUA_TBOOLEAN:
					return LuaDLL.lua_toboolean(l, p);
				case LuaDLL.LUA_TNUMBER:
					return LuaDLL.lua_tonumber(l, p);
				case LuaDLL.LUA_TSTRING:
					return LuaDLL.lua_tostring(l, p);
				case LuaDLL.LUA_TTABLE:
					return new LuaTable(l, p);
				case LuaDLL.LUA_TFUNCTION:
					return new LuaFunction(l, p);
				case LuaDLL.LUA_TUSERDATA:
				{
					object o;
					LuaState.check(l).tryGetObject(l, p, out o);
					return o;
				}
				case LuaDLL.LUA_TLIGHTUSERDATA:
					return LuaDLL.lua_touserdata(l, p);
			}
			return null;
		}

		/// <summary>Whether the value at p can be read as type t (for overload choice).</summary>
		internal static bool canConvert(IntPtr l, int p, Type t)
		{
			if (t == typeof(object))
				return true;
			Type under = Nullable.GetUnderlyingType(t);
			switch (LuaDLL.lua_type(l, p))
			{
				case LuaDLL.LUA_TNIL:
				case LuaDLL.LUA_TNONE:
					return !t.IsValueType || under != null;
				case LuaDLL.LUA_TBOOLEAN:
					return (under ?? t) == typeof(bool);
				case LuaDLL.LUA_TNUMBER:
					t = under ?? t;
					return isNumeric(t) || t.IsEnum;
				case LuaDLL.LUA_TSTRING:
					return t == typeof(string) || t == typeof(byte[]);
				case LuaDLL.LUA_TFUNCTION:
					return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t);
				case LuaDLL.LUA_TLIGHTUSERDATA:
					return t == typeof(IntPtr);
				case LuaDLL.LUA_TUSERDATA:
				{
					object o;
					return LuaState.check(l).tryGetObject(l, p, out o) && t.IsInstanceOfType(o);
				}
				case LuaDLL.LUA_TTABLE:
				{
					if (t == typeof(LuaTable))
						return true;
					Type elem = t.IsArray ? t.GetElementType() : isGeneric(t, typeof(List<>)) ? t.GetGenericArguments()[0] : null;
					if (elem != null)
						return tableElementsAre(l, p, elem);
					return isGeneric(t, typeof(Dictionary<,>));
				}
			}
			return false;
		}

		static bool tableElementsAre(IntPtr l, int p, Type elem)
		{
			p = LuaDLL.lua_absindex(l, p);
			int n = (int)LuaDLL.lua_rawlen(l, p);
			LuaDLL.lua_checkstack(l, 2);
			for (int i = 1; i <= n; i++)
			{
				LuaDLL.lua_rawgeti(l, p, i);
				bool ok = canConvert(l, -1, elem);
				LuaDLL.lua_pop(l, 1);
				if (!ok)
					return false;
			}
			return true;
		}

		/// <summary>The value at p read as type t; throws when it cannot be.</summary>
		internal static object toType(IntPtr l, int p, Type t)
		{
			if (t == typeof(object))
				return toObject(l, p);
			int lt = LuaDLL.lua_type(l, p);
			Type under = Nullable.GetUnderlyingType(t);
			if (under != null)
			{
				if (lt <= LuaDLL.LUA_TNIL)
					return null;
				t = under;
			}
			if (t == typeof(string))
			{
				if (lt == LuaDLL.LUA_TSTRING || lt == LuaDLL.LUA_TNUMBER)
					return LuaDLL.lua_tostring(l, p);
				if (lt <= LuaDLL.LUA_TNIL)
					return null;
				throw typeError(l, p, t);
			}
			if (t == typeof(bool))
				return LuaDLL.lua_toboolean(l, p);
			if (t.IsEnum)
			{
				if (lt == LuaDLL.LUA_TUSERDATA)
				{
					object e = toObject(l, p);
					if (t.IsInstanceOfType(e))
						return e;
				}
				return Enum.ToObject(t, checkInteger(l, p, t));
			}
			if (t.IsPrimitive)
			{
				switch (Type.GetTypeCode(t))
				{
					case TypeCode.SByte: return (sbyte)checkInteger(l, p, t);
					case TypeCode.Byte: return (byte)checkInteger(l, p, t);
					case TypeCode.Int16: return (short)checkInteger(l, p, t);
					case TypeCode.UInt16: return (ushort)checkInteger(l, p, t);
					case TypeCode.Int32: return (int)checkInteger(l, p, t);
					case TypeCode.UInt32: return (uint)checkInteger(l, p, t);
					case TypeCode.Int64: return checkInteger(l, p, t);
					case TypeCode.UInt64: return (ulong)checkInteger(l, p, t);
					case TypeCode.Single: return (float)checkNumber(l, p, t);
					case TypeCode.Double: return checkNumber(l, p, t);
					case TypeCode.Char:
						if (lt == LuaDLL.LUA_TSTRING)
						{
							string s = LuaDLL.lua_tostring(l, p);
							if (s.Length == 1)
								return s[0];
						}
						return (char)checkInteger(l, p, t);
				}
				if (t == typeof(IntPtr) && lt == LuaDLL.LUA_TLIGHTUSERDATA)
					return LuaDLL.lua_touserdata(l, p);
				throw typeError(l, p, t);
			}
			if (t == typeof(decimal))
				return (decimal)checkNumber(l, p, t);
			if (lt <= LuaDLL.LUA_TNIL)
			{
				if (t.IsValueType)
					throw typeError(l, p, t);
				return null;
			}
			if (lt == LuaDLL.LUA_TUSERDATA)
			{
				object o;
				if (LuaState.check(l).tryGetObject(l, p, out o) && t.IsInstanceOfType(o))
					return o;
				throw typeError(l, p, t);
			}
			if (t == typeof(LuaFunction))
			{
				if (lt == LuaDLL.LUA_TFUNCTION)
					return new LuaFunction(l, p);
				throw typeError(l, p, t);
			}
			if (t == typeof(LuaTable))
			{
				if (lt == LuaDLL.LUA_TTABLE)
					return new LuaTable(l, p);
				throw typeError(l, p, t);
			}
			if (typeof(Delegate).IsAssignableFrom(t) && lt == LuaDLL.LUA_TFUNCTION)
				return LuaDelegation.makeDelegate(l, p, t);
			if (t == typeof(byte[]) && lt == LuaDLL.LUA_TSTRING)
				return LuaDLL.lua_tobytes(l, p);
			if (lt == LuaDLL.LUA_TTABLE)
			{
				if (t.IsArray)
				{
					Type elem = t.GetElementType();
					IList items = tableToList(l, p, elem);
					Array a = Array.CreateInstance(elem, items.Count);
					items.CopyTo(a, 0);
					return a;
				}
				if (isGeneric(t, typeof(List<>)))
				{
					IList list = (IList)Activator.CreateInstance(t);
					foreach (object o in tableToList(l, p, t.GetGenericArguments()[0]))
						list.Add(o);
					return list;
				}
				if (isGeneric(t, typeof(Dictionary<,>)))
				{
					Type[] kv = t.GetGenericArguments();
					IDictionary d = (IDictionary)Activator.CreateInstance(t);
					p = LuaDLL.lua_absindex(l, p);
					LuaDLL.lua_checkstack(l, 3);
					LuaDLL.lua_pushnil(l);
					while (LuaDLL.lua_next(l, p) != 0)
					{
						// The key is read from a copy: reading a number as a string converts it in place, which
						// would break lua_next.
						LuaDLL.lua_pushvalue(l, -2);
						try
						{
							object key = toType(l, -1, kv[0]);
							d[key] = toType(l, -2, kv[1]);
						}
						catch
						{
							LuaDLL.lua_pop(l, 3);
							throw;
						}
						LuaDLL.lua_pop(l, 2);
					}
					return d;
				}
			}
			throw typeError(l, p, t);
		}

		static IList tableToList(IntPtr l, int p, Type elem)
		{
			p = LuaDLL.lua_absindex(l, p);
			int n = (int)LuaDLL.lua_rawlen(l, p);
			List<object> items = new List<object>(n);
			LuaDLL.lua_checkstack(l, 2);
			for (int i = 1; i <= n; i++)
			{
				LuaDLL.lua_rawgeti(l, p, i);
				try
				{
					items.Add(toType(l, -1, elem));
				}
				finally
				{
					LuaDLL.lua_pop(l, 1);
				}
			}
			return items;
		}

		/// <summary>Pushes any C# value (see the class summary for how each kind arrives).</summary>
		internal static void pushVar(IntPtr l, object o)
		{
			if (o == null)
			{
				LuaDLL.lua_pushnil(l);
				return;
			}
			switch (o)
			{
				case string s:
					LuaDLL.lua_pushstring(l, s);
					return;
				case bool b:
					LuaDLL.lua_pushboolean(l, b);
					return;
				case int i:
					LuaDLL.lua_pushinteger(l, i);
					return;
				case long i:
					LuaDLL.lua_pushinteger(l, i);
					return;
				case float f:
					pushNumber(l, f);
					return;
				case double d:
					pushNumber(l, d);
					return;
				case LuaVar v:
					v.push(l);
					return;
				case IntPtr ptr:
					LuaDLL.lua_pushlightuserdata(l, ptr);
					return;
				case Enum e:
					LuaDLL.lua_pushinteger(l, Convert.ToInt64(e));
					return;
				case char c:
					LuaDLL.lua_pushinteger(l, c);
					return;
				case decimal m:
					pushNumber(l, (double)m);
					return;
			}
			if (o.GetType().IsPrimitive)
			{
				if (o is ulong u)
					LuaDLL.lua_pushinteger(l, (long)u);
				else
					LuaDLL.lua_pushinteger(l, Convert.ToInt64(o));
				return;
			}
			LuaState.check(l).pushObject(l, o);
		}

		// ------------------------------------------------------------ objects of types no binding registered

		static readonly ConcurrentDictionary<(Type, string), MemberInfo[]> members = new ConcurrentDictionary<(Type, string), MemberInfo[]>();

		static MemberInfo[] membersOf(Type t, string name)
		{
			MemberInfo[] m;
			if (!members.TryGetValue((t, name), out m))
			{
				m = t.GetMember(name, MemberTypes.Property | MemberTypes.Field | MemberTypes.Method, BindingFlags.Public | BindingFlags.Instance);
				members[(t, name)] = m;
			}
			return m;
		}

		static Type listElement(IList list)
		{
			Type t = list.GetType();
			if (t.IsArray)
				return t.GetElementType();
			foreach (Type i in t.GetInterfaces())
			{
				if (isGeneric(i, typeof(IList<>)))
					return i.GetGenericArguments()[0];
			}
			return typeof(object);
		}

		/// <summary>__index: a list's element by (0-based) number, else a public property or field, else (nil, true) for a method.</summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		internal static int reflectIndex(IntPtr l)
		{
			return index(l, false);
		}

		/// <summary>
		/// __index of a bound type for a name its bindings lack: a public member declared by a base type that no
		/// binding registered (the engine's MonoBehaviour, Component …, whose SLua bindings are generated from Unity),
		/// as reflectIndex finds it; else nil.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		internal static int reflectBaseIndex(IntPtr l)
		{
			return index(l, true);
		}

		static int index(IntPtr l, bool unboundOnly)
		{
			object o = checkSelf(l);
			if (unboundOnly && LuaDLL.lua_type(l, 2) == LuaDLL.LUA_TSTRING)
			{
				LuaState s = LuaState.check(l);
				foreach (MemberInfo m in membersOf(o.GetType(), LuaDLL.lua_tostring(l, 2)))
				{
					if (s.isBound(m.DeclaringType))
					{
						LuaDLL.lua_pushnil(l);
						return 1;
					}
				}
			}
			else if (unboundOnly)
			{
				LuaDLL.lua_pushnil(l);
				return 1;
			}
			IList list = o as IList;
			if (list != null && LuaDLL.lua_type(l, 2) == LuaDLL.LUA_TNUMBER)
			{
				pushVar(l, list[(int)checkInteger(l, 2, typeof(int))]);
				return 1;
			}
			if (LuaDLL.lua_type(l, 2) == LuaDLL.LUA_TSTRING)
			{
				foreach (MemberInfo m in membersOf(o.GetType(), LuaDLL.lua_tostring(l, 2)))
				{
					PropertyInfo pi = m as PropertyInfo;
					if (pi != null && pi.CanRead && pi.GetIndexParameters().Length == 0)
					{
						pushVar(l, pi.GetValue(o));
						return 1;
					}
					FieldInfo fi = m as FieldInfo;
					if (fi != null)
					{
						pushVar(l, fi.GetValue(o));
						return 1;
					}
					if (m is MethodInfo)
					{
						LuaDLL.lua_pushnil(l);
						LuaDLL.lua_pushboolean(l, true);
						return 2;
					}
				}
			}
			LuaDLL.lua_pushnil(l);
			return 1;
		}

		/// <summary>__newindex: a list's element by (0-based) number, else a public property or field.</summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		internal static int reflectNewIndex(IntPtr l)
		{
			object o = checkSelf(l);
			IList list = o as IList;
			if (list != null && LuaDLL.lua_type(l, 2) == LuaDLL.LUA_TNUMBER)
			{
				list[(int)checkInteger(l, 2, typeof(int))] = toType(l, 3, listElement(list));
				return 0;
			}
			string name = LuaDLL.lua_tostring(l, 2);
			foreach (MemberInfo m in name == null ? new MemberInfo[0] : membersOf(o.GetType(), name))
			{
				PropertyInfo pi = m as PropertyInfo;
				if (pi != null && pi.CanWrite && pi.GetIndexParameters().Length == 0)
				{
					pi.SetValue(o, toType(l, 3, pi.PropertyType));
					return 0;
				}
				FieldInfo fi = m as FieldInfo;
				if (fi != null)
				{
					fi.SetValue(o, toType(l, 3, fi.FieldType));
					return 0;
				}
			}
			throw new Exception("no writable member " + name + " in " + o.GetType().FullName);
		}

		/// <summary>Calls the public method named at index 2 on self with the arguments from index 3: the first overload whose parameters match.</summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		internal static int reflectCall(IntPtr l)
		{
			object o = checkSelf(l);
			string name = LuaDLL.lua_tostring(l, 2);
			int argc = LuaDLL.lua_gettop(l) - 2;
			foreach (MemberInfo m in membersOf(o.GetType(), name))
			{
				MethodInfo mi = m as MethodInfo;
				if (mi == null || mi.IsGenericMethodDefinition)
					continue;
				ParameterInfo[] ps = mi.GetParameters();
				if (ps.Length != argc)
					continue;
				bool match = true;
				for (int i = 0; i < argc && match; i++)
					match = !ps[i].ParameterType.IsByRef && canConvert(l, i + 3, ps[i].ParameterType);
				if (!match)
					continue;
				object[] args = new object[argc];
				for (int i = 0; i < argc; i++)
					args[i] = toType(l, i + 3, ps[i].ParameterType);
				object r;
				try
				{
					r = mi.Invoke(o, args);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException ?? e;
				}
				if (mi.ReturnType == typeof(void))
					return 0;
				pushVar(l, r);
				return 1;
			}
			throw new Exception("no method " + name + " taking these " + argc + " arguments in " + o.GetType().FullName);
		}

		/// <summary>__len: a collection's Count.</summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		internal static int reflectLength(IntPtr l)
		{
			ICollection c = checkSelf(l) as ICollection;
			if (c == null)
				throw new Exception("attempt to get length of a C# object that is not a collection");
			LuaDLL.lua_pushinteger(l, c.Count);
			return 1;
		}
	}
}
