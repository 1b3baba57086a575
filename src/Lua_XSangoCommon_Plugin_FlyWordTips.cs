/// <summary>
/// Exposes the FlyWordTips type to Lua scripts through SLua: a constructor callback that creates
/// instances, and a set of read-only getters that each push one fixed string onto the Lua stack.
/// Every callback follows the same contract: it pushes its result and returns the count of pushed
/// values, or turns a caught exception into a Lua error. The strings are literals in this file, so
/// nothing here reads them from FlyWordTips, and changing a value there would not change what Lua
/// sees. The reg method has to run against a Lua state before scripts use the type. It opens the
/// type table, adds each getter under its Lua member name, and then builds the metatable that links
/// the table to the constructor callback and to the C# type.
/// </summary>
public class Lua_XSangoCommon_Plugin_FlyWordTips : SLua.LuaObject {
  /// <summary>
  /// The parameterless C# constructor does no work. Lua-side construction goes through the static
  /// constructor callback below, which reg hands to createTypeMetatable.
  /// </summary>
  public Lua_XSangoCommon_Plugin_FlyWordTips() {
  }
  /// <summary>
  /// Called when Lua constructs the type. It ignores any arguments on the stack, builds a
  /// FlyWordTips with its parameterless constructor, pushes it, and returns 1 as the number of
  /// values it leaves for the caller.
  /// </summary>
  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int constructor(System.IntPtr l) {
    try {
      XSangoCommon.Plugin.FlyWordTips o;
      o=new XSangoCommon.Plugin.FlyWordTips();
      // pushValue places the new object on the Lua stack. The returned 1 tells Lua that exactly
      // this one value is the call's result, so the count must match the number of pushes.
      SLua.LuaObject.pushValue(l,o);
      return 1;
    }
    catch(System.Exception e) {
      // Any exception from construction or pushing becomes a Lua error whose message is
      // e.ToString(), which includes the exception type, message and stack trace. This lets the
      // failure reach the calling script instead of escaping the native callback.
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      // On the error path no value was pushed for the caller, so the reported result count is 0.
      return 0;
    }
  }
  /// <summary>
  /// Each getter takes no arguments from the stack and pushes one string literal. The Lua member
  /// name and the pushed value can differ: EVENT_TIPS_DODEG yields "dodge", so Lua code must
  /// compare against the returned string and not against the member name.
  /// </summary>
  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_DODEG(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"dodge");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_MISS(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"miss");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_IMMUNITY(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"immunity");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_LOCKHP(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"lockHP");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  /// <summary>
  /// This pushes lowercase "absorb", while EVENT_TIPS_ABSORB_UP further down pushes "ABSORB_UP".
  /// String comparison in Lua is case-sensitive, so the exact text and case must be used.
  /// </summary>
  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_ABSORB(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"absorb");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  /// <summary>
  /// From this getter on, most values equal the member name with the EVENT_TIPS_ prefix removed,
  /// e.g. EVENT_TIPS_DAMAGE_DOWN gives "DAMAGE_DOWN". The five getters above use their own casing
  /// instead, e.g. "lockHP".
  /// </summary>
  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_DAMAGE_DOWN(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"DAMAGE_DOWN");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_REDMAGIC_UP(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"REDMAGIC_UP");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_REDMAGIC_DOWN(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"REDMAGIC_DOWN");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_REDPHY_UP(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"REDPHY_UP");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_REDPHY_DOWN(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"REDPHY_DOWN");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_POWER_UP(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"POWER_UP");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_POWER_DOWN(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"POWER_DOWN");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_MAGIC_UP(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"MAGIC_UP");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_MAGIC_DOWN(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"MAGIC_DOWN");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  /// <summary>
  /// Only an HP_UP value appears here, and no matching HP_DOWN getter is registered.
  /// </summary>
  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_HP_UP(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"HP_UP");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_COMBAT_UP(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"COMBAT_UP");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  /// <summary>
  /// The pushed text "COMBAT_DONW" matches the member name letter for letter. Any code that matches
  /// on this tip must use exactly this spelling for the lookup to succeed.
  /// </summary>
  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_COMBAT_DONW(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"COMBAT_DONW");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_DEF_UP(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"DEF_UP");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_DEF_DOWN(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"DEF_DOWN");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_CRIT_UP(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"CRIT_UP");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_CRIT_DOWN(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"CRIT_DOWN");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_ATKSPEED_UP(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"ATKSPEED_UP");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_ATKSPEED_DOWN(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"ATKSPEED_DOWN");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_MP_UP(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"MP_UP");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_MP_DOWN(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"MP_DOWN");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_MAGIC_DEF_UP(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"MAGIC_DEF_UP");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_MAGIC_DEF_DOWN(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"MAGIC_DEF_DOWN");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_ABSORB_UP(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"ABSORB_UP");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_ABSORB_DOWN(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"ABSORB_DOWN");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  /// <summary>
  /// Unlike the neighbouring getters, this value keeps part of the prefix: the Lua member
  /// EVENT_TIPS_IRONMAIDENDAMAGE yields "TIPS_IRONMAIDENDAMAGE".
  /// </summary>
  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_EVENT_TIPS_IRONMAIDENDAMAGE(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"TIPS_IRONMAIDENDAMAGE");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  /// <summary>
  /// This is the only member without the EVENT_TIPS_ prefix, and its Lua name and pushed value are
  /// identical: "ConsumeMPDown".
  /// </summary>
  [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
  static public int get_ConsumeMPDown(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,"ConsumeMPDown");
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  /// <summary>
  /// Registers the type in the given Lua state. The order matters: getTypeTable first, then the
  /// addMember calls that fill that table, and createTypeMetatable last to close the sequence. A
  /// getter that is defined above but never added here stays invisible to Lua.
  /// </summary>
  static public void reg(System.IntPtr l) {
    // Opens the table for the full type name, so the addMember calls that follow attach their
    // members to it.
    SLua.LuaObject.getTypeTable(l,"XSangoCommon.Plugin.FlyWordTips");
    // Each member is given a getter and a null setter, so Lua gets a read path but no write path.
    // The first string is the name scripts use, which need not equal the value the getter pushes.
    SLua.LuaObject.addMember(l,"EVENT_TIPS_DODEG",get_EVENT_TIPS_DODEG,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_MISS",get_EVENT_TIPS_MISS,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_IMMUNITY",get_EVENT_TIPS_IMMUNITY,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_LOCKHP",get_EVENT_TIPS_LOCKHP,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_ABSORB",get_EVENT_TIPS_ABSORB,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_DAMAGE_DOWN",get_EVENT_TIPS_DAMAGE_DOWN,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_REDMAGIC_UP",get_EVENT_TIPS_REDMAGIC_UP,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_REDMAGIC_DOWN",get_EVENT_TIPS_REDMAGIC_DOWN,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_REDPHY_UP",get_EVENT_TIPS_REDPHY_UP,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_REDPHY_DOWN",get_EVENT_TIPS_REDPHY_DOWN,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_POWER_UP",get_EVENT_TIPS_POWER_UP,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_POWER_DOWN",get_EVENT_TIPS_POWER_DOWN,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_MAGIC_UP",get_EVENT_TIPS_MAGIC_UP,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_MAGIC_DOWN",get_EVENT_TIPS_MAGIC_DOWN,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_HP_UP",get_EVENT_TIPS_HP_UP,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_COMBAT_UP",get_EVENT_TIPS_COMBAT_UP,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_COMBAT_DONW",get_EVENT_TIPS_COMBAT_DONW,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_DEF_UP",get_EVENT_TIPS_DEF_UP,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_DEF_DOWN",get_EVENT_TIPS_DEF_DOWN,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_CRIT_UP",get_EVENT_TIPS_CRIT_UP,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_CRIT_DOWN",get_EVENT_TIPS_CRIT_DOWN,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_ATKSPEED_UP",get_EVENT_TIPS_ATKSPEED_UP,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_ATKSPEED_DOWN",get_EVENT_TIPS_ATKSPEED_DOWN,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_MP_UP",get_EVENT_TIPS_MP_UP,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_MP_DOWN",get_EVENT_TIPS_MP_DOWN,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_MAGIC_DEF_UP",get_EVENT_TIPS_MAGIC_DEF_UP,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_MAGIC_DEF_DOWN",get_EVENT_TIPS_MAGIC_DEF_DOWN,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_ABSORB_UP",get_EVENT_TIPS_ABSORB_UP,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_ABSORB_DOWN",get_EVENT_TIPS_ABSORB_DOWN,null,false);
    SLua.LuaObject.addMember(l,"EVENT_TIPS_IRONMAIDENDAMAGE",get_EVENT_TIPS_IRONMAIDENDAMAGE,null,false);
    // This is the last member registration. Any new getter must be added to this list, before the
    // metatable call below, for Lua to be able to reach it.
    SLua.LuaObject.addMember(l,"ConsumeMPDown",get_ConsumeMPDown,null,false);
    // Finishes the registration by binding the constructor callback and typeof(FlyWordTips) to the
    // table filled above. Constructing the type from Lua then runs the constructor callback, which
    // returns a new wrapped instance.
    SLua.LuaObject.createTypeMetatable(l,constructor, typeof(XSangoCommon.Plugin.FlyWordTips));
  }
}
