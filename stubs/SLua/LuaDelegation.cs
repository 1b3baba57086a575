// Stand-in for SLua's LuaDelegation, written from its callers in the Lua_*.cs bindings: C# delegates of the
// types the bindings take, made from Lua functions.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using LuaInterface;

namespace SLua
{
	public class LuaDelegation : LuaObject
	{
		static readonly ConcurrentDictionary<Type, Func<LuaFunction, Delegate>> factories = new ConcurrentDictionary<Type, Func<LuaFunction, Delegate>>();

		/// <summary>
		/// Reads the delegate at p and says how a script assigned it. A Lua function (or a C# delegate, or nil)
		/// gives 0: replace. A table { "+=", f } gives 1: add f; { "-=", f } gives 2: remove it (the same Lua
		/// function yields the same delegate it was added as, so removing works). Calling the delegate calls the
		/// Lua function with the delegate's arguments; its first result becomes the delegate's return value.
		/// </summary>
		public static int checkDelegate<T>(IntPtr l, int p, out T ua) where T : Delegate
		{
			switch (LuaDLL.lua_type(l, p))
			{
				case LuaDLL.LUA_TNIL:
				case LuaDLL.LUA_TNONE:
					ua = null;
					return 0;
				case LuaDLL.LUA_TFUNCTION:
					ua = (T)makeDelegate(l, p, typeof(T));
					return 0;
				case LuaDLL.LUA_TTABLE:
				{
					LuaDLL.lua_rawgeti(l, p, 1);
					string op = LuaDLL.lua_type(l, -1) == LuaDLL.LUA_TSTRING ? LuaDLL.lua_tostring(l, -1) : null;
					LuaDLL.lua_rawgeti(l, p, 2);
					try
					{
						if ((op == "+=" || op == "-=") && LuaDLL.lua_type(l, -1) == LuaDLL.LUA_TFUNCTION)
						{
							ua = (T)handler(l, -1, typeof(T), op == "-=");
							return op == "+=" ? 1 : 2;
						}
					}
					finally
					{
						LuaDLL.lua_pop(l, 2);
					}
					break;
				}
			}
			ua = (T)toType(l, p, typeof(T));
			return 0;
		}

		/// <summary>A new delegate of type t that calls the Lua function at p.</summary>
		internal static Delegate makeDelegate(IntPtr l, int p, Type t)
		{
			return factory(t)(new LuaFunction(l, p));
		}

		/// <summary>The delegate an added handler was made as, kept until it is removed.</summary>
		static Delegate handler(IntPtr l, int p, Type t, bool remove)
		{
			LuaState s = LuaState.check(l);
			(IntPtr, Type) key = (LuaDLL.lua_topointer(l, p), t);
			Delegate d;
			if (!s.delegates.TryGetValue(key, out d))
			{
				d = makeDelegate(l, p, t);
				if (!remove)
					s.delegates[key] = d;
			}
			else if (remove)
			{
				s.delegates.Remove(key);
			}
			return d;
		}

		static object[] spread(object[] args)
		{
			Array rest = args[args.Length - 1] as Array;
			if (rest == null)
				return args;
			object[] all = new object[args.Length - 1 + rest.Length];
			Array.Copy(args, all, args.Length - 1);
			Array.Copy(rest, 0, all, args.Length - 1, rest.Length);
			return all;
		}

		static Func<LuaFunction, Delegate> factory(Type t)
		{
			Func<LuaFunction, Delegate> f;
			if (factories.TryGetValue(t, out f))
				return f;
			MethodInfo invoke = t.GetMethod("Invoke");
			ParameterExpression fn = Expression.Parameter(typeof(LuaFunction), "fn");
			ParameterExpression[] ps = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
			Expression args = Expression.NewArrayInit(typeof(object), ps.Select(p => p.IsByRef ? (Expression)Expression.Constant(null) : Expression.Convert(p, typeof(object))));
			ParameterInfo[] infos = invoke.GetParameters();
			// A params array at the end is passed on as that many Lua arguments.
			if (infos.Length > 0 && infos[infos.Length - 1].IsDefined(typeof(ParamArrayAttribute), false))
				args = Expression.Call(typeof(LuaDelegation).GetMethod("spread", BindingFlags.Static | BindingFlags.NonPublic), args);
			MethodInfo call = typeof(LuaFunction).GetMethod("invoke", BindingFlags.Instance | BindingFlags.NonPublic);
			Expression body = Expression.Call(fn, call, Expression.Constant(invoke.ReturnType, typeof(Type)), args);
			body = invoke.ReturnType == typeof(void) ? Expression.Block(typeof(void), body) : Expression.Convert(body, invoke.ReturnType);
			f = Expression.Lambda<Func<LuaFunction, Delegate>>(Expression.Lambda(t, body, ps), fn).Compile();
			factories[t] = f;
			return f;
		}
	}
}
