// Stand-in for SLua's LuaState, written from its callers in src (XSanguoLuaEngine.Lua, XSGLuaManager's battle
// state, StaticDatabase.registerLua). A real Lua 5.4 runs underneath: the state is made by the NuGet package
// KeraLua, and LuaDLL calls its native lua54.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using LuaInterface;

namespace SLua
{
	/// <summary>
	/// One Lua state. Creating it opens the standard libraries, installs the module loader (see
	/// <see cref="scriptLoader"/>) and runs every [LuaBinder(n)] class's static Bind(IntPtr) in ascending n,
	/// so every binding's reg has run before the first script does.
	/// Lua errors reaching C# (doString, doFile, LuaFunction.call) are thrown as exceptions carrying the Lua
	/// message and traceback.
	/// </summary>
	public class LuaState : IDisposable
	{
		/// <summary>
		/// Where script modules come from: called by require and by doFile with the module name, dotted as
		/// scripts write it (`script.common.HelpInfoUI`); returns the module's source (or precompiled chunk)
		/// bytes, or null when there is no such module. The game's engine sets it to read from its file systems.
		/// A state keeps the loader set when it was created; with none, a module is read from the file
		/// name/with/slashes.lua under the current directory.
		/// </summary>
		public static Func<string, byte[]> scriptLoader;

		static readonly ConcurrentDictionary<IntPtr, LuaState> states = new ConcurrentDictionary<IntPtr, LuaState>();
		static readonly List<LuaCSFunction> functions = new List<LuaCSFunction>();
		static readonly Dictionary<LuaCSFunction, int> functionIds = new Dictionary<LuaCSFunction, int>();
		// A unique light userdata: a C# function that failed returns it, then the message, to its Lua wrapper.
		static readonly IntPtr errorMarker = Marshal.AllocHGlobal(1);

		[ThreadStatic] static string pendingError;
		[ThreadStatic] static IntPtr currentL;

		KeraLua.Lua lua;
		IntPtr l;
		readonly Func<string, byte[]> loader;
		int wrapRef, tracebackRef, getRef, setRef, newClassRef, finishRef, cacheRef, defaultMetaRef;

		internal readonly Dictionary<int, object> objects = new Dictionary<int, object>();
		readonly Dictionary<object, int> objectIds = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
		int nextObjectId = 1;
		readonly Dictionary<Type, int> typeMetas = new Dictionary<Type, int>();
		readonly Dictionary<Type, int> metaCache = new Dictionary<Type, int>();
		readonly HashSet<IntPtr> ourMetas = new HashSet<IntPtr>();
		readonly ConcurrentQueue<int> deadRefs = new ConcurrentQueue<int>();
		internal readonly Dictionary<(IntPtr, Type), Delegate> delegates = new Dictionary<(IntPtr, Type), Delegate>();

		/// <summary>The main thread's lua_State.</summary>
		public IntPtr L
		{
			get { return l; }
		}

		public LuaState()
		{
			loader = scriptLoader;
			lua = new KeraLua.Lua(true);
			l = lua.Handle;
			states[l] = this;
			setupRuntime();
			bindAll();
		}

		public void Dispose()
		{
			if (l == IntPtr.Zero)
				return;
			IntPtr old = l;
			lua.Close();
			l = IntPtr.Zero;
			states.TryRemove(old, out _);
			objects.Clear();
			objectIds.Clear();
			delegates.Clear();
		}

		// ---------------------------------------------------------------- scripts

		/// <summary>Runs a chunk and returns its first result (null if none).</summary>
		public object doString(string str)
		{
			return run(Encoding.UTF8.GetBytes(str), str, typeof(object));
		}

		/// <summary>Runs a chunk and returns its first result read as T.</summary>
		public T doString<T>(string str)
		{
			return (T)run(Encoding.UTF8.GetBytes(str), str, typeof(T));
		}

		/// <summary>Runs the module `fn` (dotted name, read through <see cref="scriptLoader"/>) and returns its first result.</summary>
		public object doFile(string fn)
		{
			byte[] bytes = readScript(fn);
			if (bytes == null)
				throw new Exception("can't find script " + fn);
			return run(bytes, "@" + fn, typeof(object));
		}

		/// <summary>The function at a global, dotted path (`BubbleTips.SpecialShowText`), or null.</summary>
		public LuaFunction getFunction(string name)
		{
			return this[name] as LuaFunction;
		}

		public LuaFunction GetFunction(string name)
		{
			return getFunction(name);
		}

		/// <summary>The table at a global, dotted path, or null.</summary>
		public LuaTable getTable(string name)
		{
			return this[name] as LuaTable;
		}

		/// <summary>The value at a global, dotted path (`DataManager.pvp`); setting creates no missing tables.</summary>
		public object this[string path]
		{
			get
			{
				IntPtr cl = callL();
				int top = LuaDLL.lua_gettop(cl);
				try
				{
					if (!pushPath(cl, path))
						return null;
					return LuaObject.toObject(cl, -1);
				}
				finally
				{
					LuaDLL.lua_settop(cl, top);
				}
			}
			set
			{
				IntPtr cl = callL();
				int top = LuaDLL.lua_gettop(cl);
				try
				{
					int dot = path.LastIndexOf('.');
					if (dot < 0)
						LuaDLL.lua_rawgeti(cl, LuaDLL.LUA_REGISTRYINDEX, LuaDLL.LUA_RIDX_GLOBALS);
					else if (!pushPath(cl, path.Substring(0, dot)))
						throw new Exception("no table at " + path.Substring(0, dot));
					LuaDLL.lua_pushstring(cl, path.Substring(dot + 1));
					LuaObject.pushVar(cl, value);
					protectedSet(cl, top + 1);
				}
				finally
				{
					LuaDLL.lua_settop(cl, top);
				}
			}
		}

		object run(byte[] chunk, string name, Type result)
		{
			IntPtr cl = callL();
			drainRefs(cl);
			int top = LuaDLL.lua_gettop(cl);
			try
			{
				LuaDLL.lua_getref(cl, tracebackRef);
				if (LuaDLL.luaL_loadbuffer(cl, chunk, name) != 0)
					throw new Exception(LuaDLL.lua_tostring(cl, -1));
				if (LuaDLL.lua_pcall(cl, 0, 1, top + 1) != 0)
					throw new Exception(errorText(cl));
				return LuaObject.toType(cl, -1, result);
			}
			finally
			{
				LuaDLL.lua_settop(cl, top);
			}
		}

		internal static string errorText(IntPtr l)
		{
			return LuaDLL.lua_tostring(l, -1) ?? ("(error object is a " + LuaDLL.lua_typenamestr(l, LuaDLL.lua_type(l, -1)) + " value)");
		}

		byte[] readScript(string name)
		{
			if (loader != null)
				return loader(name);
			string file = name.Replace('.', '/') + ".lua";
			return File.Exists(file) ? File.ReadAllBytes(file) : null;
		}

		/// <summary>Pushes the value at a dotted global path; false (nothing pushed) if a step is not indexable.</summary>
		bool pushPath(IntPtr cl, string path)
		{
			LuaDLL.lua_rawgeti(cl, LuaDLL.LUA_REGISTRYINDEX, LuaDLL.LUA_RIDX_GLOBALS);
			foreach (string part in path.Split('.'))
			{
				int t = LuaDLL.lua_type(cl, -1);
				if (t != LuaDLL.LUA_TTABLE && t != LuaDLL.LUA_TUSERDATA)
				{
					LuaDLL.lua_pop(cl, 1);
					return false;
				}
				LuaDLL.lua_pushstring(cl, part);
				protectedGet(cl, -2);
				LuaDLL.lua_remove(cl, -2);
			}
			return true;
		}

		/// <summary>t[k] with metamethods, run protected: t at index t, k on top; replaces k with the value.</summary>
		internal void protectedGet(IntPtr cl, int t)
		{
			t = LuaDLL.lua_absindex(cl, t);
			int top = LuaDLL.lua_gettop(cl);
			LuaDLL.lua_getref(cl, tracebackRef);
			LuaDLL.lua_getref(cl, getRef);
			LuaDLL.lua_pushvalue(cl, t);
			LuaDLL.lua_pushvalue(cl, top);
			if (LuaDLL.lua_pcall(cl, 2, 1, top + 1) != 0)
			{
				string msg = errorText(cl);
				LuaDLL.lua_settop(cl, top - 1);
				throw new Exception(msg);
			}
			LuaDLL.lua_replace(cl, top);
			LuaDLL.lua_settop(cl, top);
		}

		/// <summary>t[k] = v with metamethods, run protected: t at index t, k and v on top; pops k and v.</summary>
		internal void protectedSet(IntPtr cl, int t)
		{
			t = LuaDLL.lua_absindex(cl, t);
			int top = LuaDLL.lua_gettop(cl);
			LuaDLL.lua_getref(cl, tracebackRef);
			LuaDLL.lua_getref(cl, setRef);
			LuaDLL.lua_pushvalue(cl, t);
			LuaDLL.lua_pushvalue(cl, top - 1);
			LuaDLL.lua_pushvalue(cl, top);
			int status = LuaDLL.lua_pcall(cl, 3, 0, top + 1);
			string msg = status != 0 ? errorText(cl) : null;
			LuaDLL.lua_settop(cl, top - 2);
			if (msg != null)
				throw new Exception(msg);
		}

		/// <summary>Pushes the traceback message handler (for a pcall made by LuaFunction).</summary>
		internal void pushTraceback(IntPtr cl)
		{
			LuaDLL.lua_getref(cl, tracebackRef);
		}

		// ---------------------------------------------------------------- states and threads

		/// <summary>The LuaState a lua_State (main thread or coroutine) belongs to, or null.</summary>
		internal static LuaState get(IntPtr l)
		{
			LuaState s;
			if (!states.TryGetValue(l, out s))
			{
				LuaDLL.lua_rawgeti(l, LuaDLL.LUA_REGISTRYINDEX, LuaDLL.LUA_RIDX_MAINTHREAD);
				IntPtr main = LuaDLL.lua_tothread(l, -1);
				LuaDLL.lua_pop(l, 1);
				states.TryGetValue(main, out s);
			}
			return s;
		}

		internal static LuaState check(IntPtr l)
		{
			LuaState s = get(l);
			if (s == null)
				throw new Exception("not a Lua state made by LuaState");
			return s;
		}

		/// <summary>The thread to call Lua on from C#: the one running the current C# callback if it is ours, else the main thread.</summary>
		internal IntPtr callL()
		{
			if (l == IntPtr.Zero)
				throw new ObjectDisposedException("LuaState");
			IntPtr c = currentL;
			if (c != IntPtr.Zero && c != l && get(c) == this)
				return c;
			return l;
		}

		internal void deferUnref(int reference)
		{
			deadRefs.Enqueue(reference);
		}

		internal void drainRefs(IntPtr cl)
		{
			int r;
			while (deadRefs.TryDequeue(out r))
				LuaDLL.luaL_unref(cl, LuaDLL.LUA_REGISTRYINDEX, r);
		}

		internal bool isOpen
		{
			get { return l != IntPtr.Zero; }
		}

		// ---------------------------------------------------------------- C# functions and the error path

		internal static void setPendingError(string message)
		{
			if (pendingError == null)
				pendingError = message;
		}

		[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvCdecl) })]
		static int trampoline(IntPtr l)
		{
			string saved = pendingError;
			IntPtr savedL = currentL;
			pendingError = null;
			currentL = l;
			int n = 0;
			try
			{
				int isnum;
				int id = (int)LuaDLL.lua_tointegerx(l, LuaDLL.lua_upvalueindex(1), out isnum);
				LuaCSFunction f;
				lock (functions)
					f = functions[id];
				n = f(l);
			}
			catch (Exception e)
			{
				setPendingError(e.ToString());
				n = 0;
			}
			string err = pendingError;
			pendingError = saved;
			currentL = savedL;
			try
			{
				if (err != null)
				{
					LuaDLL.lua_checkstack(l, 2);
					LuaDLL.lua_pushlightuserdata(l, errorMarker);
					LuaDLL.lua_pushstring(l, err);
					return 2;
				}
				int top = LuaDLL.lua_gettop(l);
				if (n < 0)
					n = 0;
				if (n > top)
					n = top;
				return n;
			}
			catch
			{
				return 0;
			}
		}

		static unsafe void pushRaw(IntPtr l, LuaCSFunction f)
		{
			int id;
			lock (functions)
			{
				if (!functionIds.TryGetValue(f, out id))
				{
					id = functions.Count;
					functions.Add(f);
					functionIds[f] = id;
				}
			}
			LuaDLL.lua_pushinteger(l, id);
			LuaDLL.lua_pushcclosure(l, (IntPtr)(delegate* unmanaged[Cdecl]<IntPtr, int>)&trampoline, 1);
		}

		/// <summary>
		/// Pushes a C# function as a Lua function. It runs inside a Lua wrapper that turns a recorded luaL_error or
		/// a thrown exception into a real Lua error, raised from Lua code after the C# frame has returned.
		/// </summary>
		internal static void pushFunction(IntPtr l, LuaCSFunction f)
		{
			if (f == null)
			{
				LuaDLL.lua_pushnil(l);
				return;
			}
			LuaState s = check(l);
			LuaDLL.lua_getref(l, s.wrapRef);
			pushRaw(l, f);
			if (LuaDLL.lua_pcall(l, 1, 1, 0) != 0)
			{
				string msg = errorText(l);
				LuaDLL.lua_pop(l, 1);
				throw new Exception(msg);
			}
		}

		// ---------------------------------------------------------------- C# objects as userdata

		/// <summary>
		/// Pushes a C# object as a userdata. A reference object keeps one userdata while Lua holds it, so the same
		/// object always arrives as the same Lua value; when Lua drops it, the userdata's __gc releases the object.
		/// </summary>
		internal unsafe void pushObject(IntPtr cl, object o)
		{
			int id;
			bool byRef = !o.GetType().IsValueType;
			LuaDLL.lua_checkstack(cl, 4);
			if (byRef && objectIds.TryGetValue(o, out id))
			{
				LuaDLL.lua_getref(cl, cacheRef);
				if (LuaDLL.lua_rawgeti(cl, -1, id) == LuaDLL.LUA_TUSERDATA)
				{
					LuaDLL.lua_remove(cl, -2);
					return;
				}
				LuaDLL.lua_pop(cl, 2);
			}
			id = nextObjectId++;
			IntPtr ud = LuaDLL.lua_newuserdatauv(cl, (UIntPtr)sizeof(int), 0);
			*(int*)ud = id;
			LuaDLL.lua_getref(cl, metaFor(o.GetType()));
			LuaDLL.lua_setmetatable(cl, -2);
			objects[id] = o;
			if (byRef)
			{
				objectIds[o] = id;
				LuaDLL.lua_getref(cl, cacheRef);
				LuaDLL.lua_pushvalue(cl, -2);
				LuaDLL.lua_rawseti(cl, -2, id);
				LuaDLL.lua_pop(cl, 1);
			}
		}

		/// <summary>The C# object behind the userdata at index, or false if the value is not one of ours.</summary>
		internal unsafe bool tryGetObject(IntPtr cl, int index, out object o)
		{
			o = null;
			IntPtr ud = LuaDLL.lua_touserdata(cl, index);
			if (ud == IntPtr.Zero || LuaDLL.lua_type(cl, index) != LuaDLL.LUA_TUSERDATA)
				return false;
			if (LuaDLL.lua_getmetatable(cl, index) == 0)
				return false;
			IntPtr mt = LuaDLL.lua_topointer(cl, -1);
			LuaDLL.lua_pop(cl, 1);
			if (!ourMetas.Contains(mt))
				return false;
			return objects.TryGetValue(*(int*)ud, out o);
		}

		/// <summary>Whether a binding registered the type itself.</summary>
		internal bool isBound(Type t)
		{
			return typeMetas.ContainsKey(t);
		}

		int metaFor(Type t)
		{
			int r;
			if (metaCache.TryGetValue(t, out r))
				return r;
			r = defaultMetaRef;
			for (Type c = t; c != null; c = c.BaseType)
			{
				int m;
				if (typeMetas.TryGetValue(c, out m))
				{
					r = m;
					break;
				}
			}
			metaCache[t] = r;
			return r;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static unsafe int gcObject(IntPtr l)
		{
			LuaState s = get(l);
			IntPtr ud = LuaDLL.lua_touserdata(l, 1);
			if (s == null || ud == IntPtr.Zero)
				return 0;
			int id = *(int*)ud;
			object o;
			if (s.objects.Remove(id, out o) && o != null)
			{
				int cur;
				if (s.objectIds.TryGetValue(o, out cur) && cur == id)
					s.objectIds.Remove(o);
			}
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int toString(IntPtr l)
		{
			object o;
			if (check(l).tryGetObject(l, 1, out o))
				LuaDLL.lua_pushstring(l, o == null ? "null" : o.ToString());
			else
				LuaDLL.lua_pushstring(l, "userdata");
			return 1;
		}

		// ---------------------------------------------------------------- type registration (used by LuaObject)

		/// <summary>Pushes the table at a dotted global path, creating missing tables on the way.</summary>
		internal static void pushOrCreatePath(IntPtr l, string path)
		{
			LuaDLL.lua_rawgeti(l, LuaDLL.LUA_REGISTRYINDEX, LuaDLL.LUA_RIDX_GLOBALS);
			foreach (string part in path.Split('.'))
			{
				LuaDLL.lua_pushstring(l, part);
				if (LuaDLL.lua_rawget(l, -2) != LuaDLL.LUA_TTABLE)
				{
					LuaDLL.lua_pop(l, 1);
					LuaDLL.lua_newtable(l);
					LuaDLL.lua_pushstring(l, part);
					LuaDLL.lua_pushvalue(l, -2);
					LuaDLL.lua_rawset(l, -4);
				}
				LuaDLL.lua_remove(l, -2);
			}
		}

		/// <summary>Pushes a new class record for the type table at `name` (see the runtime's newclass).</summary>
		internal void newClass(IntPtr cl, string name)
		{
			LuaDLL.lua_getref(cl, newClassRef);
			LuaDLL.lua_pushstring(cl, name);
			pushOrCreatePath(cl, name);
			if (LuaDLL.lua_pcall(cl, 2, 1, 0) != 0)
				throw new Exception(errorText(cl));
		}

		/// <summary>Pops the class record on top and makes the metatable for `self`'s objects from it.</summary>
		internal void finishClass(IntPtr cl, LuaCSFunction ctor, Type self, Type parent)
		{
			LuaDLL.lua_getref(cl, finishRef);
			LuaDLL.lua_pushvalue(cl, -2);
			pushFunction(cl, ctor);
			LuaDLL.lua_newtable(cl);
			int i = 1;
			for (Type b = parent ?? self.BaseType; b != null && b != typeof(object); b = b.BaseType)
			{
				LuaDLL.lua_pushstring(cl, luaName(b));
				LuaDLL.lua_rawseti(cl, -2, i++);
			}
			LuaDLL.lua_pushstring(cl, luaName(self));
			if (LuaDLL.lua_pcall(cl, 4, 1, 0) != 0)
				throw new Exception(errorText(cl));
			ourMetas.Add(LuaDLL.lua_topointer(cl, -1));
			typeMetas[self] = LuaDLL.luaL_ref(cl, LuaDLL.LUA_REGISTRYINDEX);
			metaCache.Clear();
			LuaDLL.lua_pop(cl, 1);
		}

		/// <summary>A type's key among the registered classes (besides the name its reg gave): its full name, nested types joined by dots.</summary>
		internal static string luaName(Type t)
		{
			return (t.FullName ?? t.Name).Replace('+', '.');
		}

		// ---------------------------------------------------------------- setup

		// The Lua half of the runtime. `wrap` gives each C# function the wrapper that raises its recorded error;
		// classes hold each bound type's members (methods, property getters/setters, their static forms) and
		// the keys of its base types, looked up when a member is missing, so base and derived types may be
		// registered in any order.
		const string runtime = @"
local R, ERR = ...
local error, select, rawset, setmetatable, tostring = error, select, rawset, setmetatable, tostring

local function check(...)
	if ... == ERR then error((select(2, ...)), 2) end
	return ...
end
local function wrap(f)
	return function(...) return check(f(...)) end
end
R.wrap = wrap
R.traceback = function(msg)
	if type(msg) == 'string' then return debug.traceback(msg, 2) end
	return msg
end
R.get = function(t, k) return t[k] end
R.set = function(t, k, v) t[k] = v end
R.cache = setmetatable({}, { __mode = 'v' })

local classes = {}
local function lookup(cls, field, k)
	local v = cls[field][k]
	if v ~= nil then return v end
	local bases = cls.bases
	for i = 1, #bases do
		local b = classes[bases[i]]
		if b then
			v = b[field][k]
			if v ~= nil then return v end
		end
	end
	return nil
end

function R.newclass(name, static)
	local cls = { ['.class'] = true, name = name, static = static, bases = {},
		methods = {}, smethods = {}, get = {}, set = {}, sget = {}, sset = {} }
	classes[name] = cls
	return cls
end

-- C# operators registered as methods become the operators' metamethods.
local operators = { op_Addition = '__add', op_Subtraction = '__sub', op_Multiply = '__mul', op_Division = '__div',
	op_Modulus = '__mod', op_UnaryNegation = '__unm', op_Equality = '__eq', op_LessThan = '__lt', op_LessThanOrEqual = '__le' }

local gc, tostr = R.gc, R.tostring
local rindex, rcall, bindex = wrap(R.rindex), wrap(R.rcall), wrap(R.bindex)
local function reflected(o, k, index)
	local v, method = index(o, k)
	if method then return function(self, ...) return rcall(self, k, ...) end end
	return v
end
function R.finish(cls, ctor, bases, key)
	cls.bases = bases
	classes[key] = cls
	local name = cls.name
	local mt = { __name = name, __gc = gc, __tostring = tostr }
	for op, event in pairs(operators) do
		mt[event] = cls.methods[op]
	end
	function mt.__index(o, k)
		local v = lookup(cls, 'methods', k)
		if v ~= nil then return v end
		local g = lookup(cls, 'get', k)
		if g ~= nil then return g(o) end
		return reflected(o, k, bindex)
	end
	function mt.__newindex(o, k, v)
		local s = lookup(cls, 'set', k)
		if s == nil then error('no writable member ' .. tostring(k) .. ' in ' .. name, 2) end
		return s(o, v)
	end
	local smt = { __call = ctor }
	function smt.__index(t, k)
		local g = lookup(cls, 'sget', k)
		if g ~= nil then return g(t) end
		local v = lookup(cls, 'smethods', k)
		if v ~= nil then return v end
		return lookup(cls, 'methods', k)
	end
	function smt.__newindex(t, k, v)
		local s = lookup(cls, 'sset', k)
		if s ~= nil then return s(t, v) end
		rawset(t, k, v)
	end
	setmetatable(cls.static, smt)
	return mt
end

local dmt = { __name = 'object', __gc = gc, __tostring = tostr, __newindex = wrap(R.rnewindex), __len = wrap(R.rlen) }
function dmt.__index(o, k)
	return reflected(o, k, rindex)
end
R.defaultmt = dmt

local load = wrap(R.load)
table.insert(package.searchers, 2, function(name) return load(name) end)
";

		void setupRuntime()
		{
			LuaDLL.lua_newtable(l);
			setRaw("gc", gcObject);
			setRaw("tostring", toString);
			setRaw("rindex", LuaObject.reflectIndex);
			setRaw("bindex", LuaObject.reflectBaseIndex);
			setRaw("rnewindex", LuaObject.reflectNewIndex);
			setRaw("rcall", LuaObject.reflectCall);
			setRaw("rlen", LuaObject.reflectLength);
			setRaw("load", loadModule);
			if (LuaDLL.luaL_loadbuffer(l, Encoding.UTF8.GetBytes(runtime), "=SLua") != 0)
				throw new Exception(errorText(l));
			LuaDLL.lua_pushvalue(l, -2);
			LuaDLL.lua_pushlightuserdata(l, errorMarker);
			if (LuaDLL.lua_pcall(l, 2, 0, 0) != 0)
				throw new Exception(errorText(l));
			wrapRef = refField("wrap");
			tracebackRef = refField("traceback");
			getRef = refField("get");
			setRef = refField("set");
			newClassRef = refField("newclass");
			finishRef = refField("finish");
			cacheRef = refField("cache");
			LuaDLL.lua_getfield(l, -1, "defaultmt");
			ourMetas.Add(LuaDLL.lua_topointer(l, -1));
			defaultMetaRef = LuaDLL.luaL_ref(l, LuaDLL.LUA_REGISTRYINDEX);
			LuaDLL.lua_pop(l, 1);
		}

		void setRaw(string name, LuaCSFunction f)
		{
			pushRaw(l, f);
			LuaDLL.lua_setfield(l, -2, name);
		}

		int refField(string name)
		{
			LuaDLL.lua_getfield(l, -1, name);
			return LuaDLL.luaL_ref(l, LuaDLL.LUA_REGISTRYINDEX);
		}

		/// <summary>The module searcher: the loader's chunk for `name`, or a message saying it was not found.</summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int loadModule(IntPtr l)
		{
			string name = LuaDLL.lua_tostring(l, 1);
			byte[] bytes = check(l).readScript(name);
			if (bytes == null)
			{
				LuaDLL.lua_pushstring(l, "no script '" + name + "' in the game's files");
				return 1;
			}
			if (LuaDLL.luaL_loadbuffer(l, bytes, "@" + name) != 0)
			{
				LuaDLL.luaL_error(l, "error loading module '" + name + "': " + LuaDLL.lua_tostring(l, -1));
				return 0;
			}
			LuaDLL.lua_pushstring(l, name);
			return 2;
		}

		/// <summary>Runs every [LuaBinder(n)] class's static Bind(IntPtr) in ascending n.</summary>
		void bindAll()
		{
			string self = typeof(LuaBinderAttribute).Assembly.GetName().Name;
			List<KeyValuePair<int, MethodInfo>> binders = new List<KeyValuePair<int, MethodInfo>>();
			foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (asm.IsDynamic)
					continue;
				bool refers = asm.GetName().Name == self;
				foreach (AssemblyName an in asm.GetReferencedAssemblies())
					refers |= an.Name == self;
				if (!refers)
					continue;
				Type[] types;
				try
				{
					types = asm.GetTypes();
				}
				catch (ReflectionTypeLoadException e)
				{
					types = e.Types;
				}
				foreach (Type t in types)
				{
					if (t == null)
						continue;
					LuaBinderAttribute a = t.GetCustomAttribute<LuaBinderAttribute>(false);
					MethodInfo m = a == null ? null : t.GetMethod("Bind", BindingFlags.Public | BindingFlags.Static, null, new Type[] { typeof(IntPtr) }, null);
					if (m != null)
						binders.Add(new KeyValuePair<int, MethodInfo>(a.order, m));
				}
			}
			binders.Sort((a, b) => a.Key != b.Key ? a.Key.CompareTo(b.Key) : string.CompareOrdinal(a.Value.DeclaringType.FullName, b.Value.DeclaringType.FullName));
			foreach (KeyValuePair<int, MethodInfo> b in binders)
			{
				int top = LuaDLL.lua_gettop(l);
				try
				{
					b.Value.Invoke(null, new object[] { l });
				}
				catch (Exception e)
				{
					Console.Error.WriteLine("SLua: binder " + b.Value.DeclaringType.FullName + " failed: " + (e.InnerException ?? e));
				}
				LuaDLL.lua_settop(l, top);
			}
		}
	}
}
