/// <summary>
/// Binds XSGListenerAdapter for Lua using SLua's wrapper pattern. A constructor wrapper creates and
/// pushes a new adapter, and instance wrappers read that adapter back from slot 1 with checkSelf
/// and forward to the matching method. reg registers these wrappers, a SkillID getter and the
/// constructor. Nothing here enforces any order among SetEffectTimes, AddListener, RemoveListener
/// and Dispose; each call is forwarded as the script makes it.
/// </summary>
public class Lua_XSangoCommon_Plugin_XSGListenerAdapter : SLua.LuaObject {

    public Lua_XSangoCommon_Plugin_XSGListenerAdapter() {
    }
    /// <summary>
    /// Runs when a script calls the type as a constructor. It reads no arguments and pushes the new
    /// adapter as its single result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int constructor(System.IntPtr l) {
        try {
                XSangoCommon.Plugin.XSGListenerAdapter o=new XSangoCommon.Plugin.XSGListenerAdapter();
                SLua.LuaObject.pushValue(l,o);
                return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Reads one int from slot 2 and passes it to SetEffectTimes; no value is returned to Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int SetEffectTimes(System.IntPtr l) {
        try {
                XSangoCommon.Plugin.XSGListenerAdapter self = (XSangoCommon.Plugin.XSGListenerAdapter)SLua.LuaObject.checkSelf(l);
                int a1;
                SLua.LuaObject.checkType(l, 2, out a1);
                self.SetEffectTimes(a1);
                return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Slot 2 is an InstanceZone, slot 3 an XSangoVirtualUnit, slot 4 a ListenerType read with
    /// checkEnum, and slot 5 an int. For example, adapter:AddListener(zone, unit, 2, 10) selects
    /// OnEnemyDead, the value registered as 2 in the enum table, and sets a4 = 10.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int AddListener(System.IntPtr l) {
        try {
                XSangoCommon.Plugin.XSGListenerAdapter self = (XSangoCommon.Plugin.XSGListenerAdapter)SLua.LuaObject.checkSelf(l);
                CommonAI.Zone.Instance.InstanceZone a1;
                SLua.LuaObject.checkType<CommonAI.Zone.Instance.InstanceZone>(l, 2, out a1);
                XSangoCommon.Plugin.XSangoVirtualUnit a2;
                SLua.LuaObject.checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l, 3, out a2);
                XSangoCommon.Plugin.XSGListenerAdapter.ListenerType a3;
                SLua.LuaObject.checkEnum<XSangoCommon.Plugin.XSGListenerAdapter.ListenerType>(l, 4, out a3);
                int a4;
                SLua.LuaObject.checkType(l, 5, out a4);
                self.AddListener(a1,a2,a3,a4);
                return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Takes only self and forwards the call, pushing nothing back.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int RemoveListener(System.IntPtr l) {
        try {
                XSangoCommon.Plugin.XSGListenerAdapter self = (XSangoCommon.Plugin.XSGListenerAdapter)SLua.LuaObject.checkSelf(l);
                self.RemoveListener();
                return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Takes only self and forwards Dispose; the Lua-side object remains referenced by the script
    /// after the call.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int Dispose(System.IntPtr l) {
        try {
                XSangoCommon.Plugin.XSGListenerAdapter self = (XSangoCommon.Plugin.XSGListenerAdapter)SLua.LuaObject.checkSelf(l);
                self.Dispose();
                return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Forwards a unit from slot 2 and an AttackSource from slot 3 to the adapter's OnFatalDeadHit,
    /// returning nothing.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int OnFatalDeadHit(System.IntPtr l) {
        try {
                XSangoCommon.Plugin.XSGListenerAdapter self = (XSangoCommon.Plugin.XSGListenerAdapter)SLua.LuaObject.checkSelf(l);
                XSangoCommon.Plugin.XSangoVirtualUnit a1;
                SLua.LuaObject.checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l, 2, out a1);
                CommonAI.Zone.Instance.Formula.AttackSource a2;
                SLua.LuaObject.checkType<CommonAI.Zone.Instance.Formula.AttackSource>(l, 3, out a2);
                self.OnFatalDeadHit(a1,a2);
                return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Reads an XSangoUnit from slot 2, unlike the other unit-taking wrappers in this document,
    /// which read XSangoVirtualUnit.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int OnRescueEnter(System.IntPtr l) {
        try {
                XSangoCommon.Plugin.XSGListenerAdapter self = (XSangoCommon.Plugin.XSGListenerAdapter)SLua.LuaObject.checkSelf(l);
                XSangoCommon.Zone.XSangoUnit a1;
                SLua.LuaObject.checkType<XSangoCommon.Zone.XSangoUnit>(l, 2, out a1);
                self.OnRescueEnter(a1);
                return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Instance getter: the adapter comes from slot 1, and SkillID is pushed as the single result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_SkillID(System.IntPtr l) {
        try {
                XSangoCommon.Plugin.XSGListenerAdapter self = (XSangoCommon.Plugin.XSGListenerAdapter)SLua.LuaObject.checkSelf(l);
                SLua.LuaObject.pushValue(l, self.SkillID);
                return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    public static void reg(System.IntPtr l) {
        SLua.LuaObject.getTypeTable(l, "XSangoCommon.Plugin.XSGListenerAdapter");
        SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(SetEffectTimes));
        SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(AddListener));
        SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(RemoveListener));
        SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Dispose));
        SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(OnFatalDeadHit));
        SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(OnRescueEnter));
        // Registered with no setter and the instance flag true, because the getter reads self.
        SLua.LuaObject.addMember(l,"SkillID", get_SkillID, null, true);
        // Passing the constructor wrapper here is what lets scripts create adapters, unlike
        // XSGFormulaHelper, which is registered with null.
        SLua.LuaObject.createTypeMetatable(l, constructor, typeof(XSangoCommon.Plugin.XSGListenerAdapter));
    }
}
