/// <summary>
/// Exposes XSGFormulaHelper to Lua through SLua. Each static wrapper reads its arguments from fixed
/// Lua stack slots, calls the matching helper member and pushes any result back. reg then builds
/// the Lua type table that maps member names to these wrappers. Instance wrappers take the helper
/// from slot 1 through checkSelf, so scripts call them with colon syntax on an object obtained from
/// GetInstance_s. The type is registered without a constructor, so GetInstance_s is how scripts get
/// that object. Wrappers ending in _s have no self slot, so their arguments start at slot 1, and
/// every wrapper turns a managed exception into a Lua error.
/// </summary>
public class Lua_XSangoCommon_Plugin_XSGFormulaHelper : SLua.LuaObject {

    public Lua_XSangoCommon_Plugin_XSGFormulaHelper() {
    }
    /// <summary>
    /// The attribute marks the method as a native-callable Lua callback, which reverse P/Invoke
    /// needs on AOT platforms; the int return is how many values were pushed. IsMissHit expects the
    /// helper in slot 1, two XSangoVirtualUnit values in slots 2 and 3, and an AttackSource in slot
    /// 4.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int IsMissHit(System.IntPtr l) {
        try {
                // checkSelf resolves slot 1 to the bound C# object; if that object is not an
                // XSGFormulaHelper, the cast throws and the catch reports it to Lua.
                XSangoCommon.Plugin.XSGFormulaHelper self = (XSangoCommon.Plugin.XSGFormulaHelper)SLua.LuaObject.checkSelf(l);
                XSangoCommon.Plugin.XSangoVirtualUnit a1;
                // The slot indices are fixed, so the argument order in the Lua call must match
                // slots 2, 3 and 4 exactly.
                SLua.LuaObject.checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l, 2, out a1);
                XSangoCommon.Plugin.XSangoVirtualUnit a2;
                SLua.LuaObject.checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l, 3, out a2);
                CommonAI.Zone.Instance.Formula.AttackSource a3;
                SLua.LuaObject.checkType<CommonAI.Zone.Instance.Formula.AttackSource>(l, 4, out a3);
                XSangoCommon.Plugin.XSangoVirtualUnit.UnitBattleStatus v=self.IsMissHit(a1,a2,a3);
                // The UnitBattleStatus result crosses to Lua as its integer value, so scripts
                // receive a number rather than an enum object.
                SLua.LuaObject.pushEnum(l,(int)v);
                // Returning 1 tells Lua that one result is on the stack.
                return 1;
        }
        catch(System.Exception e) {
            // luaL_error raises a Lua error carrying the full exception text, so a script can trap
            // it with pcall; the return 0 that follows reports no results.
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Same slot layout as IsMissHit, but the bool result is pushed as a Lua boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int IsCritical(System.IntPtr l) {
        try {
                XSangoCommon.Plugin.XSGFormulaHelper self = (XSangoCommon.Plugin.XSGFormulaHelper)SLua.LuaObject.checkSelf(l);
                XSangoCommon.Plugin.XSangoVirtualUnit a1;
                SLua.LuaObject.checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l, 2, out a1);
                XSangoCommon.Plugin.XSangoVirtualUnit a2;
                SLua.LuaObject.checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l, 3, out a2);
                CommonAI.Zone.Instance.Formula.AttackSource a3;
                SLua.LuaObject.checkType<CommonAI.Zone.Instance.Formula.AttackSource>(l, 4, out a3);
                bool v=self.IsCritical(a1,a2,a3);
                SLua.LuaObject.pushValue(l,v);
                return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Unlike the checks above, the int comes first: slot 2 is an int, slots 3 and 4 are units and
    /// slot 5 is an AttackSource. For example, helper:GetCriticalDamage(150, u1, u2, src) reads a1
    /// = 150, and the int the helper returns becomes the single Lua result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int GetCriticalDamage(System.IntPtr l) {
        try {
                XSangoCommon.Plugin.XSGFormulaHelper self = (XSangoCommon.Plugin.XSGFormulaHelper)SLua.LuaObject.checkSelf(l);
                int a1;
                SLua.LuaObject.checkType(l, 2, out a1);
                XSangoCommon.Plugin.XSangoVirtualUnit a2;
                SLua.LuaObject.checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l, 3, out a2);
                XSangoCommon.Plugin.XSangoVirtualUnit a3;
                SLua.LuaObject.checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l, 4, out a3);
                CommonAI.Zone.Instance.Formula.AttackSource a4;
                SLua.LuaObject.checkType<CommonAI.Zone.Instance.Formula.AttackSource>(l, 5, out a4);
                int v=self.GetCriticalDamage(a1,a2,a3,a4);
                SLua.LuaObject.pushValue(l,v);
                return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Reads one unit from slot 2 and pushes the helper's int result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int GetUnitAttckAddMP(System.IntPtr l) {
        try {
                XSangoCommon.Plugin.XSGFormulaHelper self = (XSangoCommon.Plugin.XSGFormulaHelper)SLua.LuaObject.checkSelf(l);
                XSangoCommon.Plugin.XSangoVirtualUnit a1;
                SLua.LuaObject.checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l, 2, out a1);
                int v=self.GetUnitAttckAddMP(a1);
                SLua.LuaObject.pushValue(l,v);
                return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Reads a unit from slot 2 and then an int from slot 3, the reverse of GetCriticalDamage's
    /// int-first order.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int GetUnitHitedAddMP(System.IntPtr l) {
        try {
                XSangoCommon.Plugin.XSGFormulaHelper self = (XSangoCommon.Plugin.XSGFormulaHelper)SLua.LuaObject.checkSelf(l);
                XSangoCommon.Plugin.XSangoVirtualUnit a1;
                SLua.LuaObject.checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l, 2, out a1);
                int a2;
                SLua.LuaObject.checkType(l, 3, out a2);
                int v=self.GetUnitHitedAddMP(a1,a2);
                SLua.LuaObject.pushValue(l,v);
                return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Reads one unit from slot 2 and pushes the int the helper returns.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int GetKillRewardMP(System.IntPtr l) {
        try {
                XSangoCommon.Plugin.XSGFormulaHelper self = (XSangoCommon.Plugin.XSGFormulaHelper)SLua.LuaObject.checkSelf(l);
                XSangoCommon.Plugin.XSangoVirtualUnit a1;
                SLua.LuaObject.checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l, 2, out a1);
                int v=self.GetKillRewardMP(a1);
                SLua.LuaObject.pushValue(l,v);
                return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Uses the same argument layout as GetCriticalDamage, but nothing is pushed after the call, so
    /// returning 0 leaves the Lua call with no results.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int CalIronMaidenDamage(System.IntPtr l) {
        try {
                XSangoCommon.Plugin.XSGFormulaHelper self = (XSangoCommon.Plugin.XSGFormulaHelper)SLua.LuaObject.checkSelf(l);
                int a1;
                SLua.LuaObject.checkType(l, 2, out a1);
                XSangoCommon.Plugin.XSangoVirtualUnit a2;
                SLua.LuaObject.checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l, 3, out a2);
                XSangoCommon.Plugin.XSangoVirtualUnit a3;
                SLua.LuaObject.checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l, 4, out a3);
                CommonAI.Zone.Instance.Formula.AttackSource a4;
                SLua.LuaObject.checkType<CommonAI.Zone.Instance.Formula.AttackSource>(l, 5, out a4);
                self.CalIronMaidenDamage(a1,a2,a3,a4);
                return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Same three arguments as IsMissHit, but this wrapper pushes a boolean instead of an enum
    /// integer.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int IsMissDebuff(System.IntPtr l) {
        try {
                XSangoCommon.Plugin.XSGFormulaHelper self = (XSangoCommon.Plugin.XSGFormulaHelper)SLua.LuaObject.checkSelf(l);
                XSangoCommon.Plugin.XSangoVirtualUnit a1;
                SLua.LuaObject.checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l, 2, out a1);
                XSangoCommon.Plugin.XSangoVirtualUnit a2;
                SLua.LuaObject.checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l, 3, out a2);
                CommonAI.Zone.Instance.Formula.AttackSource a3;
                SLua.LuaObject.checkType<CommonAI.Zone.Instance.Formula.AttackSource>(l, 4, out a3);
                bool v=self.IsMissDebuff(a1,a2,a3);
                SLua.LuaObject.pushValue(l,v);
                return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Takes IsMissDebuff's three arguments plus an extra int in slot 5, passed to the helper as
    /// its fourth parameter.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int IsRateMissDebuff(System.IntPtr l) {
        try {
                XSangoCommon.Plugin.XSGFormulaHelper self = (XSangoCommon.Plugin.XSGFormulaHelper)SLua.LuaObject.checkSelf(l);
                XSangoCommon.Plugin.XSangoVirtualUnit a1;
                SLua.LuaObject.checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l, 2, out a1);
                XSangoCommon.Plugin.XSangoVirtualUnit a2;
                SLua.LuaObject.checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l, 3, out a2);
                CommonAI.Zone.Instance.Formula.AttackSource a3;
                SLua.LuaObject.checkType<CommonAI.Zone.Instance.Formula.AttackSource>(l, 4, out a3);
                int a4;
                SLua.LuaObject.checkType(l, 5, out a4);
                bool v=self.IsRateMissDebuff(a1,a2,a3,a4);
                SLua.LuaObject.pushValue(l,v);
                return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Static wrapper with no self slot, so the EditorTemplates argument sits in slot 1; it pushes
    /// nothing.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int Init_s(System.IntPtr l) {
        try {
                CommonAI.Zone.ZoneEditor.EditorTemplates a1;
                SLua.LuaObject.checkType<CommonAI.Zone.ZoneEditor.EditorTemplates>(l, 1, out a1);
                XSangoCommon.Plugin.XSGFormulaHelper.Init(a1);
                return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Pushes the helper returned by GetInstance as the single result. Because reg registers no
    /// constructor, this is the route by which scripts obtain an object for the instance wrappers.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int GetInstance_s(System.IntPtr l) {
        try {
                XSangoCommon.Plugin.XSGFormulaHelper v=XSangoCommon.Plugin.XSGFormulaHelper.GetInstance();
                SLua.LuaObject.pushValue(l,v);
                return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Takes no arguments and pushes no results; it only forwards the call.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int BuffHitRateInit_s(System.IntPtr l) {
        try {
                XSangoCommon.Plugin.XSGFormulaHelper.BuffHitRateInit();
                return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Reads two ints from slots 1 and 2 and passes them in that order; it returns no values to
    /// Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int AddBuffHitRate_s(System.IntPtr l) {
        try {
                int a1;
                SLua.LuaObject.checkType(l, 1, out a1);
                int a2;
                SLua.LuaObject.checkType(l, 2, out a2);
                XSangoCommon.Plugin.XSGFormulaHelper.AddBuffHitRate(a1,a2);
                return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Getter for a static property, so no self slot is read before pushing DataRoot.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_DataRoot(System.IntPtr l) {
        try {
                SLua.LuaObject.pushValue(l, XSangoCommon.Plugin.XSGFormulaHelper.DataRoot);
                return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Getter for an instance property: the helper is in slot 1 when Lua indexes it, for example
    /// helper.MaxCritRateLimit.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_MaxCritRateLimit(System.IntPtr l) {
        try {
                XSangoCommon.Plugin.XSGFormulaHelper self = (XSangoCommon.Plugin.XSGFormulaHelper)SLua.LuaObject.checkSelf(l);
                SLua.LuaObject.pushValue(l, self.MaxCritRateLimit);
                return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// getTypeTable opens the table that the following addMember calls fill, and
    /// createTypeMetatable finishes it, so every member must be added between those two calls.
    /// </summary>
    public static void reg(System.IntPtr l) {
        SLua.LuaObject.getTypeTable(l, "XSangoCommon.Plugin.XSGFormulaHelper");
        SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(IsMissHit));
        SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(IsCritical));
        SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(GetCriticalDamage));
        SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(GetUnitAttckAddMP));
        SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(GetUnitHitedAddMP));
        SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(GetKillRewardMP));
        SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(CalIronMaidenDamage));
        SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(IsMissDebuff));
        SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(IsRateMissDebuff));
        SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Init_s));
        SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(GetInstance_s));
        SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(BuffHitRateInit_s));
        SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(AddBuffHitRate_s));
        // Each property row passes a getter, a null setter and a flag. The flag is false for
        // static DataRoot and true for MaxCritRateLimit, matching whether the getter reads self.
        SLua.LuaObject.addMember(l,"DataRoot", get_DataRoot, null, false);
        SLua.LuaObject.addMember(l,"MaxCritRateLimit", get_MaxCritRateLimit, null, true);
        // The null constructor argument means Lua cannot create XSGFormulaHelper objects directly.
        SLua.LuaObject.createTypeMetatable(l,null, typeof(XSangoCommon.Plugin.XSGFormulaHelper));
    }
}
