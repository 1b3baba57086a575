/*
 * Exposes XSangoCommon.Plugin.XSGEvent to Lua through SLua as a constructor callback plus one
 * read-only getter for each static member, and reg binds them into a Lua type table. Each getter
 * reads its static value on the C# side, pushes it onto the stack of Lua state l, and returns 1,
 * which is the count of values Lua receives. Any exception becomes a Lua error carrying the
 * exception text, so it does not escape across the native callback boundary. reg must run against
 * a live Lua state before scripts touch the type. It opens the table, attaches every getter under
 * its Lua name, and then finishes the metatable with the constructor.
 */
using System;
using SLua;
using LuaInterface;
/// <summary>
/// pushValue, getTypeTable, addMember and createTypeMetatable come from LuaObject. Every callback
/// here is static, so an instance made by the empty constructor carries no state.
/// </summary>
public class Lua_XSangoCommon_Plugin_XSGEvent : LuaObject {
	public Lua_XSangoCommon_Plugin_XSGEvent()
	{
	}
	/// <summary>
	/// MonoPInvokeCallback lets ahead-of-time compiled runtimes hand this static method to native
	/// Lua as a LuaCSFunction. Without it, such builds cannot call the method from native code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGEvent o;
			o=new XSangoCommon.Plugin.XSGEvent();
			// pushValue puts the new object on top of the stack, and the returned 1 tells Lua to
			// take exactly that one value.
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// e.ToString() includes the exception type, message and stack trace. luaL_error hands
			// that text to the calling script as a Lua error instead of leaving a managed
			// exception inside a native call.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_XSGEventSign(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.XSGEventSign);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TYPE_MP(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TYPE_MP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TYPE_FLOATINGNUMBER(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TYPE_FLOATINGNUMBER);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TYPE_TIPS(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TYPE_TIPS);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TYPE_ATK_SPEED_CHANGE(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TYPE_ATK_SPEED_CHANGE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_DODEG(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_DODEG);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_MISS(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_MISS);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_IMMUNITY(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_IMMUNITY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_LOCKHP(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_LOCKHP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_ABSORB(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_ABSORB);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_DAMAGE_DOWN(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_DAMAGE_DOWN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_REDMAGIC_UP(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_REDMAGIC_UP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_REDMAGIC_DOWN(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_REDMAGIC_DOWN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_REDPHY_UP(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_REDPHY_UP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_REDPHY_DOWN(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_REDPHY_DOWN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_POWER_UP(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_POWER_UP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_POWER_DOWN(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_POWER_DOWN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_MAGIC_UP(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_MAGIC_UP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_MAGIC_DOWN(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_MAGIC_DOWN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_HP_UP(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_HP_UP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_COMBAT_UP(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_COMBAT_UP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_COMBAT_DONW(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_COMBAT_DONW);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_DEF_UP(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_DEF_UP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_DEF_DOWN(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_DEF_DOWN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_CRIT_UP(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_CRIT_UP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_CRIT_DOWN(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_CRIT_DOWN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_ATKSPEED_UP(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_ATKSPEED_UP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_ATKSPEED_DOWN(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_ATKSPEED_DOWN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_MP_UP(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_MP_UP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_MP_DOWN(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_MP_DOWN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_MAGIC_DEF_UP(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_MAGIC_DEF_UP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_MAGIC_DEF_DOWN(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_MAGIC_DEF_DOWN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_ABSORB_UP(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_ABSORB_UP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_ABSORB_DOWN(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_ABSORB_DOWN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EVENT_TIPS_IRONMAIDENDAMAGE(IntPtr l) {
		try {
				pushValue(l,XSangoCommon.Plugin.XSGEvent.EVENT_TIPS_IRONMAIDENDAMAGE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes the Lua state to register into. getTypeTable opens the table for the dotted type name
	/// and createTypeMetatable finishes it, and the code keeps every addMember call between those
	/// two.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"XSangoCommon.Plugin.XSGEvent");
		// The arguments are the Lua name, the getter, the setter and the instance flag. A null
		// setter gives the field no write callback, and false registers it on the type itself
		// rather than on instances.
		addMember(l,"XSGEventSign",get_XSGEventSign,null,false);
		addMember(l,"EVENT_TYPE_MP",get_EVENT_TYPE_MP,null,false);
		addMember(l,"EVENT_TYPE_FLOATINGNUMBER",get_EVENT_TYPE_FLOATINGNUMBER,null,false);
		addMember(l,"EVENT_TYPE_TIPS",get_EVENT_TYPE_TIPS,null,false);
		addMember(l,"EVENT_TYPE_ATK_SPEED_CHANGE",get_EVENT_TYPE_ATK_SPEED_CHANGE,null,false);
		addMember(l,"EVENT_TIPS_DODEG",get_EVENT_TIPS_DODEG,null,false);
		addMember(l,"EVENT_TIPS_MISS",get_EVENT_TIPS_MISS,null,false);
		addMember(l,"EVENT_TIPS_IMMUNITY",get_EVENT_TIPS_IMMUNITY,null,false);
		addMember(l,"EVENT_TIPS_LOCKHP",get_EVENT_TIPS_LOCKHP,null,false);
		addMember(l,"EVENT_TIPS_ABSORB",get_EVENT_TIPS_ABSORB,null,false);
		addMember(l,"EVENT_TIPS_DAMAGE_DOWN",get_EVENT_TIPS_DAMAGE_DOWN,null,false);
		addMember(l,"EVENT_TIPS_REDMAGIC_UP",get_EVENT_TIPS_REDMAGIC_UP,null,false);
		addMember(l,"EVENT_TIPS_REDMAGIC_DOWN",get_EVENT_TIPS_REDMAGIC_DOWN,null,false);
		addMember(l,"EVENT_TIPS_REDPHY_UP",get_EVENT_TIPS_REDPHY_UP,null,false);
		addMember(l,"EVENT_TIPS_REDPHY_DOWN",get_EVENT_TIPS_REDPHY_DOWN,null,false);
		addMember(l,"EVENT_TIPS_POWER_UP",get_EVENT_TIPS_POWER_UP,null,false);
		addMember(l,"EVENT_TIPS_POWER_DOWN",get_EVENT_TIPS_POWER_DOWN,null,false);
		addMember(l,"EVENT_TIPS_MAGIC_UP",get_EVENT_TIPS_MAGIC_UP,null,false);
		addMember(l,"EVENT_TIPS_MAGIC_DOWN",get_EVENT_TIPS_MAGIC_DOWN,null,false);
		addMember(l,"EVENT_TIPS_HP_UP",get_EVENT_TIPS_HP_UP,null,false);
		addMember(l,"EVENT_TIPS_COMBAT_UP",get_EVENT_TIPS_COMBAT_UP,null,false);
		addMember(l,"EVENT_TIPS_COMBAT_DONW",get_EVENT_TIPS_COMBAT_DONW,null,false);
		addMember(l,"EVENT_TIPS_DEF_UP",get_EVENT_TIPS_DEF_UP,null,false);
		addMember(l,"EVENT_TIPS_DEF_DOWN",get_EVENT_TIPS_DEF_DOWN,null,false);
		addMember(l,"EVENT_TIPS_CRIT_UP",get_EVENT_TIPS_CRIT_UP,null,false);
		addMember(l,"EVENT_TIPS_CRIT_DOWN",get_EVENT_TIPS_CRIT_DOWN,null,false);
		addMember(l,"EVENT_TIPS_ATKSPEED_UP",get_EVENT_TIPS_ATKSPEED_UP,null,false);
		addMember(l,"EVENT_TIPS_ATKSPEED_DOWN",get_EVENT_TIPS_ATKSPEED_DOWN,null,false);
		addMember(l,"EVENT_TIPS_MP_UP",get_EVENT_TIPS_MP_UP,null,false);
		addMember(l,"EVENT_TIPS_MP_DOWN",get_EVENT_TIPS_MP_DOWN,null,false);
		addMember(l,"EVENT_TIPS_MAGIC_DEF_UP",get_EVENT_TIPS_MAGIC_DEF_UP,null,false);
		addMember(l,"EVENT_TIPS_MAGIC_DEF_DOWN",get_EVENT_TIPS_MAGIC_DEF_DOWN,null,false);
		addMember(l,"EVENT_TIPS_ABSORB_UP",get_EVENT_TIPS_ABSORB_UP,null,false);
		addMember(l,"EVENT_TIPS_ABSORB_DOWN",get_EVENT_TIPS_ABSORB_DOWN,null,false);
		addMember(l,"EVENT_TIPS_IRONMAIDENDAMAGE",get_EVENT_TIPS_IRONMAIDENDAMAGE,null,false);
		// Passes constructor as the handler for calling the type from Lua, links the table to the
		// C# type XSGEvent, and completes the registration that getTypeTable opened.
		createTypeMetatable(l,constructor, typeof(XSangoCommon.Plugin.XSGEvent));
	}
}
