/*
 * Exposes the RedDotManager class to Lua through SLua. Every exported method receives the raw Lua
 * state, reads its arguments from fixed stack slots, calls the matching RedDotManager member,
 * pushes any return value, and returns the number of values pushed. Instance methods take their
 * receiver from slot 1, so Lua must call them with colon syntax on the object that the Instance
 * getter returns. The static TYPE_ getters and the Instance getter need no receiver. reg must run
 * once against a Lua state before any of these members can be reached from scripts.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using LuaInterface;
using com.GardeVan.Protocol;

/// <summary>
/// SLua binding class whose static methods act as Lua C functions; it keeps no state of its own, so
/// every call works only on the Lua stack and on the RedDotManager object or static fields it
/// reaches.
/// </summary>
public class Lua_RedDotManager : SLua.LuaObject {
    public Lua_RedDotManager() {
    }
    /// <summary>
    /// The attribute lets the AOT runtime hand this static method to Lua as a native function
    /// pointer; without it the callback cannot be marshalled on AOT platforms. This wrapper reads
    /// an Int32 from slot 2 and an arbitrary object from slot 3, then forwards both unchanged to
    /// RegisteRedDot.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int RegisteRedDot(IntPtr l) {
        try {
            // Slot 1 holds the receiver that Lua passes implicitly in a colon call such as
            // obj:RegisteRedDot(id, x); calling with a dot and no object shifts every argument by
            // one slot.
            RedDotManager self = (RedDotManager)checkSelf(l);
            System.Int32 a1;
            checkType(l, 2, out a1);
            System.Object a2;
            checkType(l, 3, out a2);
            self.RegisteRedDot(a1,a2);
            // Returning 0 tells Lua that nothing was pushed, so the Lua caller receives no
            // results.
            return 0;
        }
        catch(Exception e) {
            // Any exception from argument reading or from the manager itself is turned into a Lua
            // error carrying the full exception text, so the failure surfaces in the calling
            // script instead of crossing the native boundary.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Reads a single Int32 from slot 2 and forwards it to UpdateStateWhenUIOpen; it yields no
    /// values to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int UpdateStateWhenUIOpen(IntPtr l) {
        try {
            RedDotManager self = (RedDotManager)checkSelf(l);
            System.Int32 a1;
            checkType(l, 2, out a1);
            self.UpdateStateWhenUIOpen(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Takes no arguments besides the receiver in slot 1, so a Lua call with extra arguments simply
    /// ignores them.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int UpdateStateInMainState(IntPtr l) {
        try {
            RedDotManager self = (RedDotManager)checkSelf(l);
            self.UpdateStateInMainState();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Slot 2 must convert to Int32 and slot 3 to Boolean before UpdateState runs; the two values
    /// are passed in that order.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int UpdateState(IntPtr l) {
        try {
            RedDotManager self = (RedDotManager)checkSelf(l);
            System.Int32 a1;
            checkType(l, 2, out a1);
            System.Boolean a2;
            checkType(l, 3, out a2);
            self.UpdateState(a1,a2);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// This is one of the few instance wrappers that returns a value: the result of IsOpen for the
    /// Int32 in slot 2 is pushed, and the method returns 1 so Lua receives exactly that one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int IsOpen(IntPtr l) {
        try {
            RedDotManager self = (RedDotManager)checkSelf(l);
            System.Int32 a1;
            checkType(l, 2, out a1);
            var ret = self.IsOpen(a1);
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Slot 2 must convert to a MajorUIRedPointNote array, which checkType builds from the Lua
    /// value before UpdateStates receives it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int UpdateStates(IntPtr l) {
        try {
            RedDotManager self = (RedDotManager)checkSelf(l);
            MajorUIRedPointNote[] a1;
            checkType(l, 2, out a1);
            self.UpdateStates(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Same argument layout as UpdateState, with an Int32 in slot 2 and a Boolean in slot 3, but
    /// forwarded to UpdateClearWhenOpen.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int UpdateClearWhenOpen(IntPtr l) {
        try {
            RedDotManager self = (RedDotManager)checkSelf(l);
            System.Int32 a1;
            checkType(l, 2, out a1);
            System.Boolean a2;
            checkType(l, 3, out a2);
            self.UpdateClearWhenOpen(a1,a2);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Needs only the receiver; whatever updateActivity returns is pushed as the single Lua result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int updateActivity(IntPtr l) {
        try {
            RedDotManager self = (RedDotManager)checkSelf(l);
            var ret = self.updateActivity();
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Pushes the result of isMenuOpen for the Int32 in slot 2 and reports one return value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int isMenuOpen(IntPtr l) {
        try {
            RedDotManager self = (RedDotManager)checkSelf(l);
            System.Int32 a1;
            checkType(l, 2, out a1);
            var ret = self.isMenuOpen(a1);
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Forwards to Clear with no arguments and pushes nothing back.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int Clear(IntPtr l) {
        try {
            RedDotManager self = (RedDotManager)checkSelf(l);
            self.Clear();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// From here on the getters read static members of RedDotManager, so they never call checkSelf
    /// and ignore any Lua arguments. Each one pushes a single value and returns 1; Lua reaches them
    /// as read-only fields through the registrations in reg.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_PILLAGE(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_PILLAGE);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_FORMATION(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_FORMATION);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_HERO(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_HERO);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_EQUIP(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_EQUIP);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_BAG(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_BAG);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_MISSION(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_MISSION);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_ACTIVITY(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_ACTIVITY);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_RECRUIT(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_RECRUIT);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_MAIL(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_MAIL);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_PVP_OVO(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_PVP_OVO);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_PVP_MVM(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_PVP_MVM);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_SIGN(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_SIGN);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_FRIEND(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_FRIEND);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_EVENTS(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_EVENTS);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_MALL(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_MALL);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_FACTION(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_FACTION);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_MONTH_BATTLE(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_MONTH_BATTLE);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_ACTIVITY_VIP(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_ACTIVITY_VIP);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_ACTIVITY_ADMIRE(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_ACTIVITY_ADMIRE);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_ACTIVITY_CHARGE(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_ACTIVITY_CHARGE);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_ACTIVITY_CONSUME(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_ACTIVITY_CONSUME);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_ACTIVITY_COLLECTHEROSOUL(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_ACTIVITY_COLLECTHEROSOUL);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_ACTIVITY_ALL(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_ACTIVITY_ALL);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_TIME_PVE(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_TIME_PVE);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_ACTIVITY_INVITE(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_ACTIVITY_INVITE);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_TYPE_XUNBAO(IntPtr l) {
        try {
            pushValue(l, RedDotManager.TYPE_XUNBAO);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Pushes the shared RedDotManager.Instance object; Lua code uses this value as the receiver in
    /// slot 1 for every instance wrapper above.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_Instance(IntPtr l) {
        try {
            pushValue(l, RedDotManager.Instance);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Builds the Lua-side type: getTypeTable opens the table named RedDotManager, each addMember
    /// adds an entry to that open table, and createTypeMetatable seals it. The order matters,
    /// because members added after createTypeMetatable would not land in this type's table.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l,"RedDotManager");
        // Methods registered without a name are exposed under their C# method name, so the Lua
        // names match these wrapper names, including the lowercase updateActivity and isMenuOpen.
        addMember(l,RegisteRedDot);
        addMember(l,UpdateStateWhenUIOpen);
        addMember(l,UpdateStateInMainState);
        addMember(l,UpdateState);
        addMember(l,IsOpen);
        addMember(l,UpdateStates);
        addMember(l,UpdateClearWhenOpen);
        addMember(l,updateActivity);
        addMember(l,isMenuOpen);
        addMember(l,Clear);
        // Each property entry passes a getter, null for the setter so Lua cannot assign the field,
        // and false to mark it as a static member that is looked up on the type rather than on an
        // instance.
        addMember(l,"TYPE_PILLAGE",get_TYPE_PILLAGE,null,false);
        addMember(l,"TYPE_FORMATION",get_TYPE_FORMATION,null,false);
        addMember(l,"TYPE_HERO",get_TYPE_HERO,null,false);
        addMember(l,"TYPE_EQUIP",get_TYPE_EQUIP,null,false);
        addMember(l,"TYPE_BAG",get_TYPE_BAG,null,false);
        addMember(l,"TYPE_MISSION",get_TYPE_MISSION,null,false);
        addMember(l,"TYPE_ACTIVITY",get_TYPE_ACTIVITY,null,false);
        addMember(l,"TYPE_RECRUIT",get_TYPE_RECRUIT,null,false);
        addMember(l,"TYPE_MAIL",get_TYPE_MAIL,null,false);
        addMember(l,"TYPE_PVP_OVO",get_TYPE_PVP_OVO,null,false);
        addMember(l,"TYPE_PVP_MVM",get_TYPE_PVP_MVM,null,false);
        addMember(l,"TYPE_SIGN",get_TYPE_SIGN,null,false);
        addMember(l,"TYPE_FRIEND",get_TYPE_FRIEND,null,false);
        addMember(l,"TYPE_EVENTS",get_TYPE_EVENTS,null,false);
        addMember(l,"TYPE_MALL",get_TYPE_MALL,null,false);
        addMember(l,"TYPE_FACTION",get_TYPE_FACTION,null,false);
        addMember(l,"TYPE_MONTH_BATTLE",get_TYPE_MONTH_BATTLE,null,false);
        addMember(l,"TYPE_ACTIVITY_VIP",get_TYPE_ACTIVITY_VIP,null,false);
        addMember(l,"TYPE_ACTIVITY_ADMIRE",get_TYPE_ACTIVITY_ADMIRE,null,false);
        addMember(l,"TYPE_ACTIVITY_CHARGE",get_TYPE_ACTIVITY_CHARGE,null,false);
        addMember(l,"TYPE_ACTIVITY_CONSUME",get_TYPE_ACTIVITY_CONSUME,null,false);
        addMember(l,"TYPE_ACTIVITY_COLLECTHEROSOUL",get_TYPE_ACTIVITY_COLLECTHEROSOUL,null,false);
        addMember(l,"TYPE_ACTIVITY_ALL",get_TYPE_ACTIVITY_ALL,null,false);
        addMember(l,"TYPE_TIME_PVE",get_TYPE_TIME_PVE,null,false);
        addMember(l,"TYPE_ACTIVITY_INVITE",get_TYPE_ACTIVITY_INVITE,null,false);
        addMember(l,"TYPE_XUNBAO",get_TYPE_XUNBAO,null,false);
        addMember(l,"Instance",get_Instance,null,false);
        // Passing null as the constructor argument gives Lua no way to create a RedDotManager;
        // scripts must go through the Instance getter instead.
        createTypeMetatable(l,null, typeof(RedDotManager));
    }
}
