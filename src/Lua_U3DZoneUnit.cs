/*
 * Exposes U3DZoneUnit to Lua scripts through SLua. reg builds the Lua type table, and the static
 * wrappers run when a script constructs the type, calls a method, reads a field or assigns one.
 * Each wrapper takes the target object from stack index 1 with checkSelf, reads any argument from
 * index 2 onward, touches the C# member, and returns how many values it pushed back. Delegate
 * members can only be written from Lua; SLua.LuaDelegation.checkDelegate decides whether a write
 * assigns, adds or removes a handler. Any exception becomes a Lua error, and reg must run against
 * a Lua state before scripts can use the type.
 */
using System;
using LuaInterface;

/// <summary>
/// Binding holder derived from SLua.LuaObject. Every wrapper calls its static helpers (checkSelf,
/// checkType, checkEnum, pushValue, pushEnum, addMember, getTypeTable, createTypeMetatable) without
/// qualification.
/// </summary>
public class Lua_U3DZoneUnit : SLua.LuaObject {
    /// <summary>
    /// No state lives in an instance; every wrapper is static and receives the Lua state pointer on
    /// each call.
    /// </summary>
    public Lua_U3DZoneUnit() {
    }
    /// <summary>
    /// The attribute marks the static method as a callback from native Lua code, which
    /// ahead-of-time Mono builds need in order to hand the Lua runtime a C function pointer.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            U3DZoneUnit o;
            CommonAI.ZoneClient.ZoneUnit a1;
            checkType<CommonAI.ZoneClient.ZoneUnit>(l,2,out a1);
            XSangoCommon.Plugin.XSangoUnitProperties a2;
            checkType<XSangoCommon.Plugin.XSangoUnitProperties>(l,3,out a2);
            XSangoCommon.Zone.XSangoUnit a3;
            checkType<XSangoCommon.Zone.XSangoUnit>(l,4,out a3);
            // All three arguments are read before new runs, so the Lua call must pass them in zone
            // unit, properties, unit order to match U3DZoneUnit's constructor.
            o=new U3DZoneUnit(a1,a2,a3);
            // pushValue hands the new object to Lua, and returning 1 reports that one result, the
            // new instance, is on the stack.
            pushValue(l,o);
            return 1;
        }
        catch(Exception e) {
            // The full exception text, stack trace included via ToString, becomes the Lua error
            // message, so a C# failure shows up in the calling script instead of escaping through
            // the native callback.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Dispose(IntPtr l) {
        try {
            // checkSelf reads the receiver at index 1, where Lua's colon syntax unit:Dispose()
            // puts the object; the C# cast throws for an object of another type, and the catch
            // below reports it.
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            self.Dispose();
            // Returning 0 means the call yields no values, so a script that uses the result gets
            // nil.
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int ValidateProperty(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            // Only the receiver is read, so any extra values a script passes after it are ignored.
            self.ValidateProperty();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_mirrorProp(IntPtr l) {
        try {
            // Field getters take only the receiver; SLua calls them when a script reads
            // unit.mirrorProp, as wired up in reg.
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            // The field's current value is pushed as is, and the 1 below reports that single
            // result.
            pushValue(l,self.mirrorProp);
            return 1;
        }
        catch(Exception e) {
            // A getter failure, for example a null receiver reaching self.mirrorProp, is reported
            // to Lua the same way as a method failure.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_mirrorProp(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            XSangoCommon.Plugin.XSangoUnitProperties v;
            // Setters find the new value at index 2, after the receiver at index 1, which is how
            // SLua lays out the stack for a property assignment.
            checkType<XSangoCommon.Plugin.XSangoUnitProperties>(l,2,out v);
            self.mirrorProp=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_onHurt(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            U3DZoneUnit.OnHurt v;
            // checkDelegate reads index 2 and returns a code for the branches below: 0 replaces
            // the handler, 1 combines the new delegate onto it, and 2 removes it. Any other code
            // leaves the field unchanged.
            int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
            // Op 0 replaces the whole invocation list, so every handler already attached is
            // dropped, including handlers attached from C#.
            if(op==0) self.onHurt=v;
            else if(op==1) self.onHurt+=v;
            else if(op==2) self.onHurt-=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_onEffect(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            U3DZoneUnit.OnEffect v;
            // The dispatch is the same as for onHurt. v is typed U3DZoneUnit.OnEffect, so
            // checkDelegate must produce a delegate of that signature for the Lua value.
            int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.onEffect=v;
            else if(op==1) self.onEffect+=v;
            else if(op==2) self.onEffect-=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_onSkill(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            U3DZoneUnit.OnSkill v;
            // The delegate type is U3DZoneUnit.OnSkill. Codes 1 and 2 let several scripts share
            // the handler without overwriting each other.
            int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.onSkill=v;
            else if(op==1) self.onSkill+=v;
            else if(op==2) self.onSkill-=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_onBuffBegin(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            U3DZoneUnit.OnBuffBegin v;
            // onBuffBegin and onBuffEnd are separate fields, so a script that wants both buff
            // notifications must attach to each one.
            int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.onBuffBegin=v;
            else if(op==1) self.onBuffBegin+=v;
            else if(op==2) self.onBuffBegin-=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_onBuffEnd(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            U3DZoneUnit.OnBuffEnd v;
            int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.onBuffEnd=v;
            else if(op==1) self.onBuffEnd+=v;
            else if(op==2) self.onBuffEnd-=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_onDead(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            U3DZoneUnit.OnDead v;
            // The delegate type is U3DZoneUnit.OnDead. An op 0 assignment here discards any death
            // handler set elsewhere.
            int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.onDead=v;
            else if(op==1) self.onDead+=v;
            else if(op==2) self.onDead-=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_onDamage(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            // The field is named onDamage but its delegate type is U3DZoneUnit.OnUnitDamageEvent,
            // and that is the type checkDelegate has to produce.
            U3DZoneUnit.OnUnitDamageEvent v;
            int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.onDamage=v;
            else if(op==1) self.onDamage+=v;
            else if(op==2) self.onDamage-=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_onFieldChangedEvent(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            U3DZoneUnit.OnFieldChangedEvent v;
            // onFieldChangedEvent uses the same assign, add and remove codes as the other handler
            // setters.
            int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.onFieldChangedEvent=v;
            else if(op==1) self.onFieldChangedEvent+=v;
            else if(op==2) self.onFieldChangedEvent-=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_zoneUnit(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            // Pushes the CommonAI.ZoneClient.ZoneUnit reference held in the field.
            pushValue(l,self.zoneUnit);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_zoneUnit(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            CommonAI.ZoneClient.ZoneUnit v;
            // The value at index 2 is read as CommonAI.ZoneClient.ZoneUnit and stored without any
            // further check in this wrapper.
            checkType<CommonAI.ZoneClient.ZoneUnit>(l,2,out v);
            self.zoneUnit=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_actionStatus(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            // pushEnum sends the enum as its integer value, so scripts see actionStatus as a
            // number, not a name.
            pushEnum(l,(int)self.actionStatus);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_actionStatus(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            CommonAI.Zone.Helper.UnitActionStatus v;
            // checkEnum is the counterpart of the pushEnum call in get_actionStatus; it turns the
            // number at index 2 back into UnitActionStatus.
            checkEnum<CommonAI.Zone.Helper.UnitActionStatus>(l,2,out v);
            self.actionStatus=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_OnRebirth(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            U3DZoneUnit.Rebirth v;
            // The delegate type is U3DZoneUnit.Rebirth. The Lua name is OnRebirth with a capital
            // O, unlike the lower-case handlers above, and Lua names are case sensitive.
            int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.OnRebirth=v;
            else if(op==1) self.OnRebirth+=v;
            else if(op==2) self.OnRebirth-=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_OnMPChange(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            U3DZoneUnit.OnMPChangeEvent v;
            // OnMPChange has its own delegate type, OnMPChangeEvent, and is a separate field from
            // OnModifyMP below; attaching to one does not attach to the other.
            int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.OnMPChange=v;
            else if(op==1) self.OnMPChange+=v;
            else if(op==2) self.OnMPChange-=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_OnMasterSkill(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            U3DZoneUnit.OnMasterSkillEvent v;
            // The delegate type is U3DZoneUnit.OnMasterSkillEvent, with the same three write
            // codes.
            int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.OnMasterSkill=v;
            else if(op==1) self.OnMasterSkill+=v;
            else if(op==2) self.OnMasterSkill-=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_OnActionChange(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            U3DZoneUnit.OnActionChangeEvent v;
            // OnActionChange is a handler field, separate from the actionStatus value exposed
            // above; writing actionStatus from Lua goes through a different wrapper.
            int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.OnActionChange=v;
            else if(op==1) self.OnActionChange+=v;
            else if(op==2) self.OnActionChange-=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_OnBigSkillLaunchChange(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            U3DZoneUnit.OnBigSkillLaunchChangeEvent v;
            // The delegate type is U3DZoneUnit.OnBigSkillLaunchChangeEvent; it sits next to the
            // IsBigSkillCanLaunch flag but is set independently.
            int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.OnBigSkillLaunchChange=v;
            else if(op==1) self.OnBigSkillLaunchChange+=v;
            else if(op==2) self.OnBigSkillLaunchChange-=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_OnModifyHP(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            System.Action<System.Int32> v;
            // System.Action<Int32> passes one integer on each invocation, so the Lua function
            // bound here receives a single number.
            int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.OnModifyHP=v;
            else if(op==1) self.OnModifyHP+=v;
            else if(op==2) self.OnModifyHP-=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_OnModifyMP(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            System.Action<System.Int32> v;
            // OnModifyMP has the same delegate type as OnModifyHP, so one Lua function can be
            // attached to both, but each field keeps its own list.
            int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.OnModifyMP=v;
            else if(op==1) self.OnModifyMP+=v;
            else if(op==2) self.OnModifyMP-=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_OnStatistic(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            System.Action<XSangoCommon.Plugin.XSGStatisticEvent> v;
            // Handlers receive one XSangoCommon.Plugin.XSGStatisticEvent object per invocation.
            int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.OnStatistic=v;
            else if(op==1) self.OnStatistic+=v;
            else if(op==2) self.OnStatistic-=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_OnIntoNext(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            System.Action v;
            // A parameterless System.Action, so the bound Lua function is called with no
            // arguments.
            int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.OnIntoNext=v;
            else if(op==1) self.OnIntoNext+=v;
            else if(op==2) self.OnIntoNext-=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_OnSkillSpeedChange(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            System.Action v;
            // The handler receives no arguments; a script that needs the new value can read
            // skillSpeed through its getter.
            int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.OnSkillSpeedChange=v;
            else if(op==1) self.OnSkillSpeedChange+=v;
            else if(op==2) self.OnSkillSpeedChange-=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_OnFlyWordTips(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            System.Action<XSangoCommon.Plugin.XSGFlyWordTipsEvent> v;
            // Handlers receive one XSangoCommon.Plugin.XSGFlyWordTipsEvent object per invocation.
            int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.OnFlyWordTips=v;
            else if(op==1) self.OnFlyWordTips+=v;
            else if(op==2) self.OnFlyWordTips-=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_XUnit(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            // Pushes the XSangoCommon.Zone.XSangoUnit held in XUnit, the same type as the third
            // constructor argument.
            pushValue(l,self.XUnit);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_XUnit(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            XSangoCommon.Zone.XSangoUnit v;
            // The generic checkType reads index 2 as XSangoCommon.Zone.XSangoUnit before storing
            // it.
            checkType<XSangoCommon.Zone.XSangoUnit>(l,2,out v);
            self.XUnit=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_isWin(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            pushValue(l,self.isWin);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_isWin(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            System.Boolean v;
            // Primitive fields use the non-generic checkType overloads; here index 2 is read as
            // System.Boolean.
            checkType(l,2,out v);
            self.isWin=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_maskProperty(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            pushValue(l,self.maskProperty);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_maskProperty(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            CommonLang.BitSet64 v;
            // CommonLang.BitSet64 goes through the generic checkType, like the other non-primitive
            // types, not through a primitive overload.
            checkType<CommonLang.BitSet64>(l,2,out v);
            self.maskProperty=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_IsValidateHP(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            pushValue(l,self.IsValidateHP);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_IsValidateHP(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            System.Boolean v;
            // The script passes a Lua boolean; the wrapper stores it and does nothing else.
            checkType(l,2,out v);
            self.IsValidateHP=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_CurrentValidateHP(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            pushValue(l,self.CurrentValidateHP);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_CurrentValidateHP(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            System.Int32 v;
            // Index 2 is read through the Int32 overload of checkType, so the script passes a
            // plain Lua number.
            checkType(l,2,out v);
            self.CurrentValidateHP=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_LastValidateHP(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            pushValue(l,self.LastValidateHP);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_LastValidateHP(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            System.Int32 v;
            // LastValidateHP and CurrentValidateHP are separate fields; this wrapper writes only
            // the one named.
            checkType(l,2,out v);
            self.LastValidateHP=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_IsValidateMP(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            pushValue(l,self.IsValidateMP);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_IsValidateMP(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            // IsValidateMP, CurrentValidateMP and LastValidateMP mirror the three HP fields, and
            // each wrapper writes only its own field.
            self.IsValidateMP=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_CurrentValidateMP(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            pushValue(l,self.CurrentValidateMP);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_CurrentValidateMP(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.CurrentValidateMP=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_LastValidateMP(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            pushValue(l,self.LastValidateMP);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_LastValidateMP(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.LastValidateMP=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_IsBeginBattle(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            pushValue(l,self.IsBeginBattle);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_IsBeginBattle(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            // Stores the bool directly; this wrapper does not invoke any handler.
            self.IsBeginBattle=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_IsBigSkillCanLaunch(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            pushValue(l,self.IsBigSkillCanLaunch);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_IsBigSkillCanLaunch(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            // Stores the flag only; this wrapper does not invoke OnBigSkillLaunchChange itself.
            self.IsBigSkillCanLaunch=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_IsBigSkillInFeature(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            pushValue(l,self.IsBigSkillInFeature);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_IsBigSkillInFeature(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            self.IsBigSkillInFeature=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_skillSpeed(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            pushValue(l,self.skillSpeed);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_skillSpeed(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            System.Single v;
            // Lua numbers are doubles and the field is a System.Single, so 1.1 from a script is
            // kept as about 1.10000002.
            checkType(l,2,out v);
            self.skillSpeed=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_Scale(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            // This getter and those after it through IsCanRebirth have no setter in reg, apart
            // from Prop, so scripts can read them but not assign them.
            pushValue(l,self.Scale);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_Rotation(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            pushValue(l,self.Rotation);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_InitRotation(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            pushValue(l,self.InitRotation);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_ID(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            pushValue(l,self.ID);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_UnitName(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            pushValue(l,self.UnitName);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_HPPercent(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            // HPPercent is pushed exactly as the member returns it; this wrapper does no scaling
            // or rounding.
            pushValue(l,self.HPPercent);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_MPPercent(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            pushValue(l,self.MPPercent);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_Force(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            pushValue(l,self.Force);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_UnitTemlateID(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            // Pushes UnitTemlateID under the same spelling it is registered with in reg.
            pushValue(l,self.UnitTemlateID);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_BodyScle(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            pushValue(l,self.BodyScle);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_Prop(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            pushValue(l,self.Prop);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_Prop(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            XSangoCommon.Plugin.XSangoUnitProperties v;
            // Prop and mirrorProp are both writable from Lua and both take
            // XSangoCommon.Plugin.XSangoUnitProperties; this wrapper does not keep them in step.
            checkType<XSangoCommon.Plugin.XSangoUnitProperties>(l,2,out v);
            self.Prop=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_IsSummon(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            pushValue(l,self.IsSummon);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_IsCanRebirth(IntPtr l) {
        try {
            U3DZoneUnit self=(U3DZoneUnit)checkSelf(l);
            // Read-only from Lua; there is no set_IsCanRebirth wrapper.
            pushValue(l,self.IsCanRebirth);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Builds the Lua-side type: getTypeTable opens the table, each addMember adds an entry, and
    /// createTypeMetatable finishes it, so the calls must keep this order.
    /// </summary>
    static public void reg(IntPtr l) {
        getTypeTable(l,"U3DZoneUnit");
        // Methods are added without a name argument, so each takes its Lua name from the wrapper's
        // method name, Dispose and ValidateProperty here.
        addMember(l,Dispose);
        addMember(l,ValidateProperty);
        // Property form: Lua name, getter, setter, and a final true for an instance member; a null
        // getter or setter leaves that side unavailable to scripts.
        addMember(l,"mirrorProp",get_mirrorProp,set_mirrorProp,true);
        // Every delegate member is registered with a null getter, so scripts can attach or detach
        // handlers but cannot read the current list.
        addMember(l,"onHurt",null,set_onHurt,true);
        addMember(l,"onEffect",null,set_onEffect,true);
        addMember(l,"onSkill",null,set_onSkill,true);
        addMember(l,"onBuffBegin",null,set_onBuffBegin,true);
        addMember(l,"onBuffEnd",null,set_onBuffEnd,true);
        addMember(l,"onDead",null,set_onDead,true);
        addMember(l,"onDamage",null,set_onDamage,true);
        addMember(l,"onFieldChangedEvent",null,set_onFieldChangedEvent,true);
        addMember(l,"zoneUnit",get_zoneUnit,set_zoneUnit,true);
        // actionStatus uses the enum wrappers, so its value travels as an integer in both
        // directions.
        addMember(l,"actionStatus",get_actionStatus,set_actionStatus,true);
        addMember(l,"OnRebirth",null,set_OnRebirth,true);
        addMember(l,"OnMPChange",null,set_OnMPChange,true);
        addMember(l,"OnMasterSkill",null,set_OnMasterSkill,true);
        addMember(l,"OnActionChange",null,set_OnActionChange,true);
        addMember(l,"OnBigSkillLaunchChange",null,set_OnBigSkillLaunchChange,true);
        addMember(l,"OnModifyHP",null,set_OnModifyHP,true);
        addMember(l,"OnModifyMP",null,set_OnModifyMP,true);
        addMember(l,"OnStatistic",null,set_OnStatistic,true);
        addMember(l,"OnIntoNext",null,set_OnIntoNext,true);
        addMember(l,"OnSkillSpeedChange",null,set_OnSkillSpeedChange,true);
        addMember(l,"OnFlyWordTips",null,set_OnFlyWordTips,true);
        addMember(l,"XUnit",get_XUnit,set_XUnit,true);
        addMember(l,"isWin",get_isWin,set_isWin,true);
        addMember(l,"maskProperty",get_maskProperty,set_maskProperty,true);
        addMember(l,"IsValidateHP",get_IsValidateHP,set_IsValidateHP,true);
        addMember(l,"CurrentValidateHP",get_CurrentValidateHP,set_CurrentValidateHP,true);
        addMember(l,"LastValidateHP",get_LastValidateHP,set_LastValidateHP,true);
        addMember(l,"IsValidateMP",get_IsValidateMP,set_IsValidateMP,true);
        addMember(l,"CurrentValidateMP",get_CurrentValidateMP,set_CurrentValidateMP,true);
        addMember(l,"LastValidateMP",get_LastValidateMP,set_LastValidateMP,true);
        addMember(l,"IsBeginBattle",get_IsBeginBattle,set_IsBeginBattle,true);
        addMember(l,"IsBigSkillCanLaunch",get_IsBigSkillCanLaunch,set_IsBigSkillCanLaunch,true);
        addMember(l,"IsBigSkillInFeature",get_IsBigSkillInFeature,set_IsBigSkillInFeature,true);
        addMember(l,"skillSpeed",get_skillSpeed,set_skillSpeed,true);
        // These entries pass null as the setter, so scripts cannot assign to them.
        addMember(l,"Scale",get_Scale,null,true);
        addMember(l,"Rotation",get_Rotation,null,true);
        addMember(l,"InitRotation",get_InitRotation,null,true);
        addMember(l,"ID",get_ID,null,true);
        addMember(l,"UnitName",get_UnitName,null,true);
        addMember(l,"HPPercent",get_HPPercent,null,true);
        addMember(l,"MPPercent",get_MPPercent,null,true);
        addMember(l,"Force",get_Force,null,true);
        addMember(l,"UnitTemlateID",get_UnitTemlateID,null,true);
        addMember(l,"BodyScle",get_BodyScle,null,true);
        // Prop is the one entry among the later getters that also has a setter.
        addMember(l,"Prop",get_Prop,set_Prop,true);
        addMember(l,"IsSummon",get_IsSummon,null,true);
        addMember(l,"IsCanRebirth",get_IsCanRebirth,null,true);
        // createTypeMetatable attaches constructor as the function run when the type is called and
        // names U3DZoneObject as the parent, so names not found here are looked up on
        // U3DZoneObject's binding.
        createTypeMetatable(l,constructor, typeof(U3DZoneUnit),typeof(U3DZoneObject));
    }
}
