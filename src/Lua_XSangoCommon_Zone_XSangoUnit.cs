/*
 * Exposes XSangoUnit to Lua scripts through SLua. Each static callback reads self and its
 * arguments from numbered Lua stack slots, forwards them to the unit, pushes any result back, and
 * returns how many values it pushed. reg builds the named type table, attaches every callback and
 * member accessor, then creates the metatable with the constructor and InstanceUnit as the base
 * type; it must run on a Lua state before scripts use XSangoUnit there. Every callback turns a
 * thrown .NET exception into a Lua error. AddUnitBuff picks its overload by argument count and
 * AddTrigger by argument type.
 */
using System;
using SLua;
using LuaInterface;
using XSangoCommon.Zone;
using System.Collections.Generic;

/// <summary>
/// Inherits LuaObject, whose static helpers (checkSelf, checkType, checkEnum, checkParams,
/// matchType, pushValue, addMember, getTypeTable, createTypeMetatable) are what every member here
/// calls. The class declares no fields, so all state touched by the callbacks lives in the
/// XSangoUnit objects and in the Lua state handle passed to each call.
/// </summary>
public class Lua_XSangoCommon_Zone_XSangoUnit : LuaObject {
    /// <summary>
    /// Empty constructor; every callback below is static, so no instance of this class is needed to
    /// serve Lua calls.
    /// </summary>
    public Lua_XSangoCommon_Zone_XSangoUnit() {}

    /// <summary>
    /// Creates a unit for Lua. The five constructor arguments are read from slots 2 through 6 in
    /// order: zone, unit info, a string, a byte and an int. Slot 1 is never read. The new object is
    /// pushed as the single result. For example, arguments zone, info, "a", 2, 7 become new
    /// XSangoUnit(zone, info, "a", 2, 7).
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            XSangoUnit o;
            CommonAI.Zone.Instance.InstanceZone a1;
            // checkType fills the out variable from the given stack slot, converting the Lua value
            // into the declared C# type before the constructor sees it.
            checkType<CommonAI.Zone.Instance.InstanceZone>(l,2,out a1);
            CommonAI.Zone.UnitInfo a2;
            checkType<CommonAI.Zone.UnitInfo>(l,3,out a2);
            System.String a3;
            checkType(l,4,out a3);
            System.Byte a4;
            // Slots 5 and 6 both arrive as Lua numbers; checkType converts one to System.Byte and
            // the other to System.Int32 to match the constructor's parameter types.
            checkType(l,5,out a4);
            System.Int32 a5;
            checkType(l,6,out a5);
            o=new XSangoUnit(a1,a2,a3,a4,a5);
            // The new unit goes onto the Lua stack, and returning 1 tells Lua that the call
            // produced one value.
            pushValue(l,o);
            return 1;
        }
        catch(Exception e) {
            // luaL_error raises a Lua error whose message is e.ToString(): the exception type,
            // message and stack trace. A failing call therefore surfaces in the calling script
            // instead of letting a .NET exception leave a callback entered from native code. The
            // return 0 after it only completes the int signature; nothing is pushed.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Lua calls this as unit:ChangeToAttackTarget(target, value). Slot 1 is the unit, slot 2
    /// another XSangoUnit and slot 3 a float. The method is void, so zero results go back to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ChangeToAttackTarget(IntPtr l) {
        try {
            // checkSelf reads slot 1 and the cast demands an XSangoUnit. Any other object there
            // throws InvalidCastException. A nil self makes the later member call throw
            // NullReferenceException. The catch reports either one as a Lua error.
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            XSangoUnit a1;
            checkType<XSangoUnit>(l,2,out a1);
            System.Single a2;
            checkType(l,3,out a2);
            self.ChangeToAttackTarget(a1,a2);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Takes nothing but the unit in slot 1 and pushes nothing, so the Lua call yields no values.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ChangeToFormate(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            self.ChangeToFormate();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// The unit's DetectIntoNext result is pushed as the only return value. pushValue chooses the
    /// Lua representation from the runtime value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int DetectIntoNext(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            var ret=self.DetectIntoNext();
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Self-only call with no arguments and no results; any exception from the unit becomes a Lua
    /// error.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ChangeToGotoNext(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            self.ChangeToGotoNext();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Same shape as ChangeToGotoNext: the unit in slot 1, nothing read after it, zero values
    /// returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ChangeToGameOver(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            self.ChangeToGameOver();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Reads only the unit; returning 0 leaves the Lua caller with no values.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ChangeToBackEscapeState(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            self.ChangeToBackEscapeState();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Slot 2 is an int and slot 3 a Lua function, converted into a CommonAI TickHandler delegate.
    /// Whatever AddTimeDelayMS returns is handed back to Lua as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int AddTimeDelayMS(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            CommonAI.Zone.Helper.TickHandler a2;
            // checkDelegate wraps the Lua function so the unit receives an ordinary C#
            // TickHandler. The operation code checkDelegate returns is not used here, unlike in
            // set_OnRescueEnter.
            LuaDelegation.checkDelegate(l,3,out a2);
            var ret=self.AddTimeDelayMS(a1,a2);
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Only the unit is read; the call is made for its effect on the unit and returns no values.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetMustCritNextAction(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            self.SetMustCritNextAction();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Slot 2 must convert to XSangoCommon.Plugin.XSangoVirtualUnit. The value is passed straight
    /// to SetVirtual and nothing is returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetVirtual(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            XSangoCommon.Plugin.XSangoVirtualUnit a1;
            checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l,2,out a1);
            self.SetVirtual(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Counterpart read of SetVirtual; the unit's GetVirtual result is pushed as a single value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetVirtual(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            var ret=self.GetVirtual();
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes the value returned by GetUnitCurrentState; one result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetUnitCurrentState(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            var ret=self.GetUnitCurrentState();
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes IsLaunchingSkill's result so a script can branch on it; one result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int IsLaunchingSkill(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            var ret=self.IsLaunchingSkill();
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Slot 2 is converted to a bool by checkType before SetBulletTimeEnable is called; no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetBulletTimeEnable(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Boolean a1;
            checkType(l,2,out a1);
            self.SetBulletTimeEnable(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Slot 2 holds a ViewTrigger and slot 3 an InstanceZoneObject, in the same order the unit
    /// method takes them. Nothing is returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int onObjectEnterView(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            CommonAI.Zone.Instance.ViewTrigger a1;
            checkType<CommonAI.Zone.Instance.ViewTrigger>(l,2,out a1);
            CommonAI.Zone.Instance.InstanceZoneObject a2;
            checkType<CommonAI.Zone.Instance.InstanceZoneObject>(l,3,out a2);
            self.onObjectEnterView(a1,a2);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Same argument layout as onObjectEnterView (trigger in slot 2, object in slot 3), with zero
    /// results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int onObjectLeaveView(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            CommonAI.Zone.Instance.ViewTrigger a1;
            checkType<CommonAI.Zone.Instance.ViewTrigger>(l,2,out a1);
            CommonAI.Zone.Instance.InstanceZoneObject a2;
            checkType<CommonAI.Zone.Instance.InstanceZoneObject>(l,3,out a2);
            self.onObjectLeaveView(a1,a2);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Same two arguments as the view callbacks above, but the unit's select result is pushed, so
    /// Lua gets one value back.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int select(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            CommonAI.Zone.Instance.ViewTrigger a1;
            checkType<CommonAI.Zone.Instance.ViewTrigger>(l,2,out a1);
            CommonAI.Zone.Instance.InstanceZoneObject a2;
            checkType<CommonAI.Zone.Instance.InstanceZoneObject>(l,3,out a2);
            var ret=self.select(a1,a2);
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// A single int in slot 2 is forwarded to SetAttackCallBackLua; no values are returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetAttackCallBackLua(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            self.SetAttackCallBackLua(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Reads four arguments after self: XSangoVirtualUnit values in slots 2 and 3, an AttackSource
    /// in slot 4 and an int in slot 5. Their order must match ParseFromAttackCallBack exactly,
    /// since each slot is converted to a fixed type.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ParseFromAttackCallBack(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            XSangoCommon.Plugin.XSangoVirtualUnit a1;
            checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l,2,out a1);
            XSangoCommon.Plugin.XSangoVirtualUnit a2;
            checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l,3,out a2);
            CommonAI.Zone.Instance.Formula.AttackSource a3;
            checkType<CommonAI.Zone.Instance.Formula.AttackSource>(l,4,out a3);
            System.Int32 a4;
            checkType(l,5,out a4);
            self.ParseFromAttackCallBack(a1,a2,a3,a4);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Slot 2 supplies the int passed to LaunchSkill; the call returns nothing to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int LaunchSkill(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            self.LaunchSkill(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Slot 2 is read as a bool and forwarded to Pause; zero results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Pause(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Boolean a1;
            checkType(l,2,out a1);
            self.Pause(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Slot 2 is converted to CommonAI.Zone.Instance.InstanceUnit. The direction the unit computes
    /// for it is returned as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetTargetDirection(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            CommonAI.Zone.Instance.InstanceUnit a1;
            checkType<CommonAI.Zone.Instance.InstanceUnit>(l,2,out a1);
            var ret=self.GetTargetDirection(a1);
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// No arguments beyond self; GetForceDirection's result is pushed as the only value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetForceDirection(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            var ret=self.GetForceDirection();
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Mirrors GetForceDirection with GetForceBackDirection; one value pushed.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetForceBackDirection(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            var ret=self.GetForceBackDirection();
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes getNormalSkill's result; one return value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int getNormalSkill(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            var ret=self.getNormalSkill();
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Slot 2 is read as a bool and passed to getNextQueueSkill. The call is made for its effect
    /// only: no result is pushed, so the Lua call yields nothing.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int getNextQueueSkill(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Boolean a1;
            checkType(l,2,out a1);
            self.getNextQueueSkill(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Self-only call; AddStageHP runs on the unit and zero values return.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int AddStageHP(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            self.AddStageHP();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// The int in slot 2 is passed unchanged to ModifyHP; nothing is pushed.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ModifyHP(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            self.ModifyHP(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Same layout as ModifyHP: self in slot 1, int in slot 2, no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ModifyMP(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            self.ModifyMP(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Self-only counterpart of AddStageHP for AddStageMP; zero results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int AddStageMP(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            self.AddStageMP();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes isHitAble's answer as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int isHitAble(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            var ret=self.isHitAble();
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Slot 2 is an int; AddUnitTrigger's result goes back to Lua as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int AddUnitTrigger(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            var ret=self.AddUnitTrigger(a1);
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// No arguments; getOneAliace's result is pushed as the single value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int getOneAliace(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            var ret=self.getOneAliace();
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Slot 2 is an int checked by IsNormalSkill; the answer is returned as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int IsNormalSkill(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            var ret=self.IsNormalSkill(a1);
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// The int from slot 2 goes to ChangeLaunchSkillInterval; no values are returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ChangeLaunchSkillInterval(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            self.ChangeLaunchSkillInterval(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes the object returned by GetEnemyList as one value. Its Lua form depends on how
    /// pushValue handles that runtime type.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetEnemyList(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            var ret=self.GetEnemyList();
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Same shape as GetEnemyList, for GetAllianceList; one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetAllianceList(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            var ret=self.GetAllianceList();
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes isInside's result; one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int isInside(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            var ret=self.isInside();
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes isOutside's result; one value, computed separately from isInside.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int isOutside(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            var ret=self.isOutside();
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes HasEnterScene's result; one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int HasEnterScene(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            var ret=self.HasEnterScene();
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Self-only call to UpdateHateSystemTarget with no values returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int UpdateHateSystemTarget(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            self.UpdateHateSystemTarget();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Self-only; the unit method runs and nothing is pushed.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int DeactiveEnemyFemalePassiveSkill(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            self.DeactiveEnemyFemalePassiveSkill();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Self-only, the paired call to DeactiveEnemyFemalePassiveSkill; zero results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ActiveEnemyFemalePassiveSkill(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            self.ActiveEnemyFemalePassiveSkill();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes CanFemaleActivePassiveSkill's result as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CanFemaleActivePassiveSkill(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            var ret=self.CanFemaleActivePassiveSkill();
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Self-only call to ActivePassiveSkill; no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ActivePassiveSkill(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            self.ActivePassiveSkill();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Self-only call to DeactivePassiveSkill; no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int DeactivePassiveSkill(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            self.DeactivePassiveSkill();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// The int in slot 2 is passed to DelayDeactivePassiveSkill; no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int DelayDeactivePassiveSkill(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            self.DelayDeactivePassiveSkill(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Takes an int in slot 2, a string in slot 3 and a variable tail. checkParams gathers every
    /// argument from slot 4 onward into one object[]. For example,
    /// unit:ConditionPassiveSkillTrigger(5, "s", a, b) calls the unit with 5, "s" and {a, b}.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ConditionPassiveSkillTrigger(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            System.Object[] a3;
            checkParams(l,4,out a3);
            self.ConditionPassiveSkillTrigger(a1,a2,a3);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Slot 2 is an int and slot 3 must convert to the nested type XSangoUnit.StateGuard; both go
    /// to ActiveSkillsTrigger and nothing is returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ActiveSkillsTrigger(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            XSangoUnit.StateGuard a2;
            checkType<XSangoUnit.StateGuard>(l,3,out a2);
            self.ActiveSkillsTrigger(a1,a2);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes getBigSkill's result as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int getBigSkill(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            var ret=self.getBigSkill();
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// The int in slot 2 is tested by IsBigSkill and the answer is returned as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int IsBigSkill(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            var ret=self.IsBigSkill(a1);
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// A bool from slot 2 is passed to SetAutoLaunchSkill; no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetAutoLaunchSkill(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Boolean a1;
            checkType(l,2,out a1);
            self.SetAutoLaunchSkill(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes CanLaunchSkill's result; one value. It is a separate binding from IsCanLaunchSkill
    /// further down.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CanLaunchSkill(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            var ret=self.CanLaunchSkill();
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Takes no arguments but still returns LaunchBigSkill's result as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int LaunchBigSkill(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            var ret=self.LaunchBigSkill();
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes the object CreateXSGLuaSkillData returns; one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CreateXSGLuaSkillData(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            var ret=self.CreateXSGLuaSkillData();
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Slot 2 must convert to XSangoCommon.Plugin.XSGLuaSkillData. It is handed to
    /// SetXSGLuaSkillData, and nothing is returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetXSGLuaSkillData(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            XSangoCommon.Plugin.XSGLuaSkillData a1;
            checkType<XSangoCommon.Plugin.XSGLuaSkillData>(l,2,out a1);
            self.SetXSGLuaSkillData(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Slot 2 is a CommonAI.Zone.SkillTemplate; TryLaunchSkill's result is returned as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryLaunchSkill(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            CommonAI.Zone.SkillTemplate a1;
            checkType<CommonAI.Zone.SkillTemplate>(l,2,out a1);
            var ret=self.TryLaunchSkill(a1);
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Self-only call to ParseExtraSkill with no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ParseExtraSkill(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            self.ParseExtraSkill();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// The buff template is passed by ref, so TryAddBuff may replace it. The wrapper returns two
    /// values: first the method's result, then a3 as it stands after the call. A Lua caller writes
    /// local ok, tmpl = unit:TryAddBuff(src, dst, tmpl).
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryAddBuff(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            CommonAI.Zone.Instance.InstanceUnit a1;
            checkType<CommonAI.Zone.Instance.InstanceUnit>(l,2,out a1);
            CommonAI.Zone.Instance.InstanceUnit a2;
            checkType<CommonAI.Zone.Instance.InstanceUnit>(l,3,out a2);
            CommonAI.Zone.BuffTemplate a3;
            checkType<CommonAI.Zone.BuffTemplate>(l,4,out a3);
            var ret=self.TryAddBuff(a1,a2,ref a3);
            pushValue(l, ret);
            // Pushes a3 after the call, carrying back any replacement TryAddBuff made through the
            // ref parameter.
            pushValue(l,a3);
            return 2;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// UnitInfo in slot 4 and the string in slot 5 are both passed by ref. The wrapper returns
    /// three values in this order: the method's result, the final UnitInfo and the final string.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TrySummonUnit(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            CommonAI.Zone.Instance.InstanceUnit a1;
            checkType<CommonAI.Zone.Instance.InstanceUnit>(l,2,out a1);
            CommonAI.Zone.SummonUnit a2;
            checkType<CommonAI.Zone.SummonUnit>(l,3,out a2);
            CommonAI.Zone.UnitInfo a3;
            checkType<CommonAI.Zone.UnitInfo>(l,4,out a3);
            System.String a4;
            checkType(l,5,out a4);
            var ret=self.TrySummonUnit(a1,a2,ref a3,ref a4);
            pushValue(l, ret);
            // a3 and a4 are pushed after the call, so Lua sees whatever TrySummonUnit left in them
            // rather than the values it passed in.
            pushValue(l,a3);
            pushValue(l,a4);
            return 3;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Self-only call to DetectSummonTogetherDead; zero results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int DetectSummonTogetherDead(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            self.DetectSummonTogetherDead();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Slot 2 must be another XSangoUnit, which is passed to AddToSummonList; nothing is returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int AddToSummonList(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            XSangoUnit a1;
            checkType<XSangoUnit>(l,2,out a1);
            self.AddToSummonList(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes the object GetSummonList returns; one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetSummonList(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            var ret=self.GetSummonList();
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Takes an XSGLuaSkillData in slot 2 and returns LaunchTimingSpell's result as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int LaunchTimingSpell(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            XSangoCommon.Plugin.XSGLuaSkillData a1;
            checkType<XSangoCommon.Plugin.XSGLuaSkillData>(l,2,out a1);
            var ret=self.LaunchTimingSpell(a1);
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes IsCanLaunchSkill's result; one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int IsCanLaunchSkill(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            var ret=self.IsCanLaunchSkill();
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Arguments are a BuffTemplate in slot 2, an InstanceUnit in slot 3 and a bool in slot 4, in
    /// that order. AddBuff's result is returned as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int AddBuff(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            CommonAI.Zone.BuffTemplate a1;
            checkType<CommonAI.Zone.BuffTemplate>(l,2,out a1);
            CommonAI.Zone.Instance.InstanceUnit a2;
            checkType<CommonAI.Zone.Instance.InstanceUnit>(l,3,out a2);
            System.Boolean a3;
            checkType(l,4,out a3);
            var ret=self.AddBuff(a1,a2,a3);
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Dispatches between two AddUnitBuff overloads by the total number of stack values, self
    /// included. Five values (self plus a virtual unit and three ints) pick the short form. Eleven
    /// values (self, virtual unit, four ints, five bools) pick the long form. Any other count
    /// raises "No matched override function to call". For example, unit:AddUnitBuff(v, 1, 2, 3)
    /// leaves five values on the stack and takes the first branch.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int AddUnitBuff(IntPtr l) {
        try {
            // lua_gettop returns how many values are on the stack, counting the self value in slot
            // 1. That is why the branches compare against 5 and 11 rather than 4 and 10.
            int count = LuaDLL.lua_gettop(l);

            if (count == 5) {
                XSangoUnit self=(XSangoUnit)checkSelf(l);
                XSangoCommon.Plugin.XSangoVirtualUnit a1;
                checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l,2,out a1);
                System.Int32 a2;
                checkType(l,3,out a2);
                System.Int32 a3;
                checkType(l,4,out a3);
                System.Int32 a4;
                checkType(l,5,out a4);
                var ret=self.AddUnitBuff(a1,a2,a3,a4);
                pushValue(l, ret);
                return 1;
            }
            else if (count == 11) {
                // Long form: the int in slot 6 and the five bools in slots 7 through 11 follow the
                // same first four arguments as the short form.
                XSangoUnit self=(XSangoUnit)checkSelf(l);
                XSangoCommon.Plugin.XSangoVirtualUnit a1;
                checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l,2,out a1);
                System.Int32 a2;
                checkType(l,3,out a2);
                System.Int32 a3;
                checkType(l,4,out a3);
                System.Int32 a4;
                checkType(l,5,out a4);
                System.Int32 a5;
                checkType(l,6,out a5);
                System.Boolean a6;
                checkType(l,7,out a6);
                System.Boolean a7;
                checkType(l,8,out a7);
                System.Boolean a8;
                checkType(l,9,out a8);
                System.Boolean a9;
                checkType(l,10,out a9);
                System.Boolean a10;
                checkType(l,11,out a10);
                var ret=self.AddUnitBuff(a1,a2,a3,a4,a5,a6,a7,a8,a9,a10);
                pushValue(l, ret);
                return 1;
            }
            // Reached only when the argument count is neither 5 nor 11; the Lua caller gets an
            // error instead of a silent no-op.
            LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Reads a virtual unit in slot 2 and four ints in slots 3 through 6. AddDelayUnitBuff's result
    /// is returned as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int AddDelayUnitBuff(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            XSangoCommon.Plugin.XSangoVirtualUnit a1;
            checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l,2,out a1);
            System.Int32 a2;
            checkType(l,3,out a2);
            System.Int32 a3;
            checkType(l,4,out a3);
            System.Int32 a4;
            checkType(l,5,out a4);
            System.Int32 a5;
            checkType(l,6,out a5);
            var ret=self.AddDelayUnitBuff(a1,a2,a3,a4,a5);
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Same layout as the five-value AddUnitBuff form (virtual unit plus three ints), but routed to
    /// AddUnitDebuff; one value returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int AddUnitDebuff(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            XSangoCommon.Plugin.XSangoVirtualUnit a1;
            checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l,2,out a1);
            System.Int32 a2;
            checkType(l,3,out a2);
            System.Int32 a3;
            checkType(l,4,out a3);
            System.Int32 a4;
            checkType(l,5,out a4);
            var ret=self.AddUnitDebuff(a1,a2,a3,a4);
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// The int in slot 2 goes to CreateBuffByID, and the object it returns is pushed as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CreateBuffByID(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            var ret=self.CreateBuffByID(a1);
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Slot 2 must convert to BuffData, a type in the global namespace, which DelayAddBuff
    /// receives; no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int DelayAddBuff(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            BuffData a1;
            checkType<BuffData>(l,2,out a1);
            self.DelayAddBuff(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Self-only call to FreshDelayBuff; zero results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int FreshDelayBuff(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            self.FreshDelayBuff();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Two ints, from slots 2 and 3, are passed in order to DelayRemoveBuff; no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int DelayRemoveBuff(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            System.Int32 a2;
            checkType(l,3,out a2);
            self.DelayRemoveBuff(a1,a2);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// The int in slot 2 is passed to RemoveBuff; no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int RemoveBuff(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            self.RemoveBuff(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// The int in slot 2 goes to CreateTriggerByID and its result is returned as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CreateTriggerByID(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            var ret=self.CreateTriggerByID(a1);
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Slot 2 is a UnitTriggerTemplate and slot 3 an int; GetPropIndex's result is returned as one
    /// value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetPropIndex(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            CommonAI.Zone.UnitTriggerTemplate a1;
            checkType<CommonAI.Zone.UnitTriggerTemplate>(l,2,out a1);
            System.Int32 a2;
            checkType(l,3,out a2);
            var ret=self.GetPropIndex(a1,a2);
            pushValue(l, ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Chooses an AddTrigger overload from the type found in slot 2. An Int32 match is tried first;
    /// otherwise a UnitTriggerTemplate match. Because of this order, a Lua number always reaches
    /// the int overload. A value matching neither raises "No matched override function to call".
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int AddTrigger(IntPtr l) {
        try {
            int count = LuaDLL.lua_gettop(l);

            // matchType checks the value in slot 2 against the given C# type, using the stack
            // count it is passed, before any conversion happens. Each branch calls checkType only
            // after its own type has matched.
            if (matchType(l, count, 2, typeof(System.Int32))) {
                XSangoUnit self=(XSangoUnit)checkSelf(l);
                System.Int32 a1;
                checkType(l,2,out a1);
                var ret=self.AddTrigger(a1);
                pushValue(l, ret);
                return 1;
            }
            else if (matchType(l, count, 2, typeof(CommonAI.Zone.UnitTriggerTemplate))) {
                XSangoUnit self=(XSangoUnit)checkSelf(l);
                CommonAI.Zone.UnitTriggerTemplate a1;
                checkType<CommonAI.Zone.UnitTriggerTemplate>(l,2,out a1);
                var ret=self.AddTrigger(a1);
                pushValue(l, ret);
                return 1;
            }
            // Reached when slot 2 matched neither type, including when no argument was given at
            // all.
            LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Self-only call to ChangeToWaitState; no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ChangeToWaitState(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            self.ChangeToWaitState();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Slot 2 must convert to CommonAI.RTS.Vector2, which is passed to ChangeToStoryRescueEnter;
    /// zero results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ChangeToStoryRescueEnter(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            CommonAI.RTS.Vector2 a1;
            checkType<CommonAI.RTS.Vector2>(l,2,out a1);
            self.ChangeToStoryRescueEnter(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Slot 2 is another XSangoUnit and slot 3 an int, in the order ChangeToSecKill takes them;
    /// nothing is returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ChangeToSecKill(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            XSangoUnit a1;
            checkType<XSangoUnit>(l,2,out a1);
            System.Int32 a2;
            checkType(l,3,out a2);
            self.ChangeToSecKill(a1,a2);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Self-only call to ChangeToGuardState; no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ChangeToGuardState(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            self.ChangeToGuardState();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Reads one int (slot 2) followed by three floats (slots 3 to 5). Lua numbers in the float
    /// slots are converted to System.Single before ChangeToFear receives them.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ChangeToFear(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            System.Single a2;
            checkType(l,3,out a2);
            System.Single a3;
            checkType(l,4,out a3);
            System.Single a4;
            checkType(l,5,out a4);
            self.ChangeToFear(a1,a2,a3,a4);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Self-only call to StopFear; zero results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int StopFear(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            self.StopFear();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// The int in slot 2 is forwarded to OnSoloOver; nothing is returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int OnSoloOver(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            self.OnSoloOver(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// The int in slot 2 is forwarded to OnSoloAddMaxHP; nothing is returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int OnSoloAddMaxHP(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            self.OnSoloAddMaxHP(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// The int in slot 2 is forwarded to OnSoloReduceHP; nothing is returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int OnSoloReduceHP(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            self.OnSoloReduceHP(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Slot 2 is read as a bool and passed to Kill; zero results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Kill(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Boolean a1;
            checkType(l,2,out a1);
            self.Kill(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// The string in slot 2 is passed to QueueXSGTipsEvent; no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int QueueXSGTipsEvent(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            self.QueueXSGTipsEvent(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// The int in slot 2 is passed to QueueXSGFloatingNumberEvent; no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int QueueXSGFloatingNumberEvent(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            self.QueueXSGFloatingNumberEvent(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// The int in slot 2 is passed to QueueXSGMPChangeEvent; no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int QueueXSGMPChangeEvent(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            self.QueueXSGMPChangeEvent(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// The int in slot 2 is passed to QueueXSGATKSpeedChange; no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int QueueXSGATKSpeedChange(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            self.QueueXSGATKSpeedChange(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Takes an already built CommonAI.Zone.ZoneEvent from slot 2 and hands it to QueueXSGEvent.
    /// This is the general form of the typed Queue calls above.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int QueueXSGEvent(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            CommonAI.Zone.ZoneEvent a1;
            checkType<CommonAI.Zone.ZoneEvent>(l,2,out a1);
            self.QueueXSGEvent(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Self-only call to SendRebirth; zero results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SendRebirth(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            self.SendRebirth();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// The int in slot 2 is forwarded to SendModifyHPEvent; no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SendModifyHPEvent(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            self.SendModifyHPEvent(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// The int in slot 2 is forwarded to SendModifyMPEvent; no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SendModifyMPEvent(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            self.SendModifyMPEvent(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Slot 2 is a string. Slot 3 is converted by checkEnum into an XSGFlyWordType value, so
    /// scripts pass the enum's numeric value or its bound form.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SendFlyWordTips(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            XSangoCommon.Plugin.XSGFlyWordType a2;
            checkEnum(l,3,out a2);
            self.SendFlyWordTips(a1,a2);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Self-only call to SendStatisticEvent; no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SendStatisticEvent(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            self.SendStatisticEvent();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Three ints from slots 2 to 4 go, in order, to SendValidateAbsorbHPEvent; nothing is
    /// returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SendValidateAbsorbHPEvent(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            System.Int32 a2;
            checkType(l,3,out a2);
            System.Int32 a3;
            checkType(l,4,out a3);
            self.SendValidateAbsorbHPEvent(a1,a2,a3);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Same three-int layout as the absorb variant, routed to SendValidateReflectHPEvent.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SendValidateReflectHPEvent(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            System.Int32 a2;
            checkType(l,3,out a2);
            System.Int32 a3;
            checkType(l,4,out a3);
            self.SendValidateReflectHPEvent(a1,a2,a3);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// One int from slot 2 is passed to SendValidateLockHPEvent; no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SendValidateLockHPEvent(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            self.SendValidateLockHPEvent(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Slot 2 must convert to an XSGValidateHitHPEvent object, which is passed as is; no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SendValidateHitHPEvent(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            XSangoCommon.Plugin.XSGValidateHitHPEvent a1;
            checkType<XSangoCommon.Plugin.XSGValidateHitHPEvent>(l,2,out a1);
            self.SendValidateHitHPEvent(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Slot 2 must convert to XSangoUnitProperties, which SendValidateMirrorPropEvent receives; no
    /// results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SendValidateMirrorPropEvent(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            XSangoCommon.Plugin.XSangoUnitProperties a1;
            checkType<XSangoCommon.Plugin.XSangoUnitProperties>(l,2,out a1);
            self.SendValidateMirrorPropEvent(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Self-only call to TriggerValidatePropertyChange; zero results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TriggerValidatePropertyChange(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            self.TriggerValidatePropertyChange();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Slot 2 goes through checkEnum into the nested XSGValidatePropertyEvent.BaseProperty enum,
    /// and slot 3 is an int value for it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SendValidateUniquePropertyEvent(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            XSangoCommon.Plugin.XSGValidatePropertyEvent.BaseProperty a1;
            checkEnum(l,2,out a1);
            System.Int32 a2;
            checkType(l,3,out a2);
            self.SendValidateUniquePropertyEvent(a1,a2);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Same enum-plus-int layout, using the XSGValidateHPEvent.HPChange enum in slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SendValidateUniqueHPChangeEvent(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            XSangoCommon.Plugin.XSGValidateHPEvent.HPChange a1;
            checkEnum(l,2,out a1);
            System.Int32 a2;
            checkType(l,3,out a2);
            self.SendValidateUniqueHPChangeEvent(a1,a2);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Same enum-plus-int layout, using the XSGValidateMPEvent.MPChange enum in slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SendValidateUniqueMPChangeEvent(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            XSangoCommon.Plugin.XSGValidateMPEvent.MPChange a1;
            checkEnum(l,2,out a1);
            System.Int32 a2;
            checkType(l,3,out a2);
            self.SendValidateUniqueMPChangeEvent(a1,a2);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// The int in slot 2 is forwarded to SendSkillSpeed; no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SendSkillSpeed(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            self.SendSkillSpeed(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// The int in slot 2 is forwarded to AddElementItem; no results. The CanAddElementItem getter
    /// below exposes a related read.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int AddElementItem(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            self.AddElementItem(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Static binding with no self. Its only argument therefore sits in slot 1, not slot 2, and
    /// goes straight to the static XSangoUnit.UseAutoGuard. No results are returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int UseAutoGuard_s(IntPtr l) {
        try {
            System.Boolean a1;
            checkType(l,1,out a1);
            XSangoUnit.UseAutoGuard(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Static read-only value: nothing is read from the stack, and XSangoUnit.DIRECTION_L2R is
    /// pushed as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_DIRECTION_L2R(IntPtr l) {
        try {
            pushValue(l, XSangoUnit.DIRECTION_L2R);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Static read-only counterpart of DIRECTION_L2R, pushing XSangoUnit.DIRECTION_R2L.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_DIRECTION_R2L(IntPtr l) {
        try {
            pushValue(l, XSangoUnit.DIRECTION_R2L);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Reads isSummon from the unit in slot 1 and pushes it. reg pairs it with set_isSummon, so
    /// unit.isSummon is both readable and assignable from Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_isSummon(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.isSummon);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// For property assignment, slot 1 is the unit and slot 2 the new value. The bool is written
    /// straight to the member, with no further checks in this wrapper.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_isSummon(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            self.isSummon=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Reads isElement from the unit and pushes it as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_isElement(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.isElement);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Writes the bool from slot 2 into isElement; zero results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_isElement(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            self.isElement=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes mHateSystem. reg registers a null setter for it, so Lua can read this member but
    /// cannot assign it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_mHateSystem(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.mHateSystem);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes xSangoProp; also registered with a null setter, making it read-only from Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_xSangoProp(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.xSangoProp);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes the launchSkillQueue object as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_launchSkillQueue(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.launchSkillQueue);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Assigns a new Queue&lt;int&gt; reference from slot 2 to launchSkillQueue. It replaces the
    /// unit's queue object rather than changing the contents of the old one.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_launchSkillQueue(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            Queue<System.Int32> v;
            checkType<Queue<System.Int32>>(l,2,out v);
            self.launchSkillQueue=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes the launchSkillActive list as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_launchSkillActive(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.launchSkillActive);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Replaces launchSkillActive with the List&lt;int&gt; read from slot 2; no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_launchSkillActive(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Collections.Generic.List<System.Int32> v;
            checkType<System.Collections.Generic.List<System.Int32>>(l,2,out v);
            self.launchSkillActive=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes the elementSkillDic dictionary as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_elementSkillDic(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.elementSkillDic);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Replaces elementSkillDic with the Dictionary&lt;string,int&gt; from slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_elementSkillDic(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            Dictionary<System.String,System.Int32> v;
            checkType<Dictionary<System.String,System.Int32>>(l,2,out v);
            self.elementSkillDic=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes launchSkillActiveInit as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_launchSkillActiveInit(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.launchSkillActiveInit);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Replaces launchSkillActiveInit with the List&lt;int&gt; from slot 2. It is a separate member
    /// from launchSkillActive, so setting one leaves the other as it was.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_launchSkillActiveInit(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Collections.Generic.List<System.Int32> v;
            checkType<System.Collections.Generic.List<System.Int32>>(l,2,out v);
            self.launchSkillActiveInit=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes currentSkill, a CommonAI.Zone.SkillTemplate, as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_currentSkill(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.currentSkill);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Assigns the SkillTemplate from slot 2 to currentSkill.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_currentSkill(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            CommonAI.Zone.SkillTemplate v;
            checkType<CommonAI.Zone.SkillTemplate>(l,2,out v);
            self.currentSkill=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes the float speedFormateOffset.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_speedFormateOffset(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.speedFormateOffset);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Writes the number in slot 2, converted to System.Single, into speedFormateOffset.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_speedFormateOffset(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.speedFormateOffset=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes the float speedGotoNextOffset.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_speedGotoNextOffset(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.speedGotoNextOffset);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Writes the slot 2 value, as a float, into speedGotoNextOffset.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_speedGotoNextOffset(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.speedGotoNextOffset=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes the float speedBackEscapeOffset.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_speedBackEscapeOffset(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.speedBackEscapeOffset);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Writes the slot 2 value, as a float, into speedBackEscapeOffset.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_speedBackEscapeOffset(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.speedBackEscapeOffset=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes mXSGLuaSkillData as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_mXSGLuaSkillData(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.mXSGLuaSkillData);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Assigns the XSGLuaSkillData from slot 2 directly to the member. The SetXSGLuaSkillData
    /// method binding above is a separate call that scripts may use instead.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_mXSGLuaSkillData(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            XSangoCommon.Plugin.XSGLuaSkillData v;
            checkType<XSangoCommon.Plugin.XSGLuaSkillData>(l,2,out v);
            self.mXSGLuaSkillData=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes isAwaken as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_isAwaken(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.isAwaken);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Writes the bool from slot 2 into isAwaken.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_isAwaken(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            self.isAwaken=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes awakeReplaceSkillDic as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_awakeReplaceSkillDic(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.awakeReplaceSkillDic);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Replaces awakeReplaceSkillDic with the Dictionary&lt;int,int&gt; from slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_awakeReplaceSkillDic(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            Dictionary<System.Int32,System.Int32> v;
            checkType<Dictionary<System.Int32,System.Int32>>(l,2,out v);
            self.awakeReplaceSkillDic=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Handles assignment to the OnRescueEnter event, which reg registers with no getter, so Lua
    /// can change the event but never read it. checkDelegate converts the slot 2 value into an
    /// Action&lt;XSangoUnit&gt; and reports an operation code. 0 replaces the whole invocation
    /// list, 1 adds the handler and 2 removes it. Any other code leaves the event unchanged.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_OnRescueEnter(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            Action<XSangoUnit> v;
            int op=LuaDelegation.checkDelegate(l,2,out v);
            if(op==0) self.OnRescueEnter=v;
            else if(op==1) self.OnRescueEnter+=v;
            else if(op==2) self.OnRescueEnter-=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes delayBuffDataList, the List&lt;BuffData&gt; member, as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_delayBuffDataList(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.delayBuffDataList);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Replaces delayBuffDataList with the List&lt;BuffData&gt; read from slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_delayBuffDataList(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            System.Collections.Generic.List<BuffData> v;
            checkType<System.Collections.Generic.List<BuffData>>(l,2,out v);
            self.delayBuffDataList=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes LastMaskProperty, a CommonLang.BitSet64, as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_LastMaskProperty(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.LastMaskProperty);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Assigns the BitSet64 read from slot 2 to LastMaskProperty.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_LastMaskProperty(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            CommonLang.BitSet64 v;
            checkType<CommonLang.BitSet64>(l,2,out v);
            self.LastMaskProperty=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes IsInStateAttackTarget. It is registered without a setter, so Lua reads it but changes
    /// the unit's state only through calls such as ChangeToAttackTarget.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_IsInStateAttackTarget(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.IsInStateAttackTarget);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes IsInStateFormate; read-only from Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_IsInStateFormate(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.IsInStateFormate);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes IsInStateGotoNext; read-only from Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_IsInStateGotoNext(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.IsInStateGotoNext);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes IsInStateGameOver; read-only from Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_IsInStateGameOver(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.IsInStateGameOver);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes IsInStateBackEscape; read-only from Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_IsInStateBackEscape(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.IsInStateBackEscape);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes the unit's XSGScene as one value; no setter is registered.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_XSGScene(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.XSGScene);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes IsBigSkillFeature; read-only.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_IsBigSkillFeature(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.IsBigSkillFeature);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes DesName; read-only.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_DesName(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.DesName);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes IntersectObj; read-only.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_IntersectObj(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.IntersectObj);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes IntersectMap; read-only.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_IntersectMap(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.IntersectMap);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes BuffCanLaunchBigSkill; read-only. It is exposed separately from MPCanLaunchBigSkill,
    /// so a script sees each value on its own.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_BuffCanLaunchBigSkill(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.BuffCanLaunchBigSkill);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes MPCanLaunchBigSkill; read-only.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_MPCanLaunchBigSkill(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.MPCanLaunchBigSkill);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes IsInFearState; read-only. It is the readable side of the ChangeToFear and StopFear
    /// calls.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_IsInFearState(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.IsInFearState);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes CanAddElementItem; read-only.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_CanAddElementItem(IntPtr l) {
        try {
            XSangoUnit self=(XSangoUnit)checkSelf(l);
            pushValue(l, self.CanAddElementItem);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Registers the whole binding on one Lua state. It opens the type table, adds every method and
    /// member accessor under its name, then builds the metatable. The metatable has to come last
    /// because it is created from the table that the preceding addMember calls populated.
    /// </summary>
    public static void reg(IntPtr l) {
        // Opens the table named after the full C# type name; every addMember call that follows
        // attaches to this table until createTypeMetatable closes it.
        getTypeTable(l,"XSangoCommon.Zone.XSangoUnit");
        // Method bindings are added by delegate alone; addMember takes each Lua-visible name from
        // the callback. Renaming a callback above therefore renames it for scripts too.
        addMember(l,ChangeToAttackTarget);
        addMember(l,ChangeToFormate);
        addMember(l,DetectIntoNext);
        addMember(l,ChangeToGotoNext);
        addMember(l,ChangeToGameOver);
        addMember(l,ChangeToBackEscapeState);
        addMember(l,AddTimeDelayMS);
        addMember(l,SetMustCritNextAction);
        addMember(l,SetVirtual);
        addMember(l,GetVirtual);
        addMember(l,GetUnitCurrentState);
        addMember(l,IsLaunchingSkill);
        addMember(l,SetBulletTimeEnable);
        addMember(l,onObjectEnterView);
        addMember(l,onObjectLeaveView);
        addMember(l,select);
        addMember(l,SetAttackCallBackLua);
        addMember(l,ParseFromAttackCallBack);
        addMember(l,LaunchSkill);
        addMember(l,Pause);
        addMember(l,GetTargetDirection);
        addMember(l,GetForceDirection);
        addMember(l,GetForceBackDirection);
        addMember(l,getNormalSkill);
        addMember(l,getNextQueueSkill);
        addMember(l,AddStageHP);
        addMember(l,ModifyHP);
        addMember(l,ModifyMP);
        addMember(l,AddStageMP);
        addMember(l,isHitAble);
        addMember(l,AddUnitTrigger);
        addMember(l,getOneAliace);
        addMember(l,IsNormalSkill);
        addMember(l,ChangeLaunchSkillInterval);
        addMember(l,GetEnemyList);
        addMember(l,GetAllianceList);
        addMember(l,isInside);
        addMember(l,isOutside);
        addMember(l,HasEnterScene);
        addMember(l,UpdateHateSystemTarget);
        addMember(l,DeactiveEnemyFemalePassiveSkill);
        addMember(l,ActiveEnemyFemalePassiveSkill);
        addMember(l,CanFemaleActivePassiveSkill);
        addMember(l,ActivePassiveSkill);
        addMember(l,DeactivePassiveSkill);
        addMember(l,DelayDeactivePassiveSkill);
        addMember(l,ConditionPassiveSkillTrigger);
        addMember(l,ActiveSkillsTrigger);
        addMember(l,getBigSkill);
        addMember(l,IsBigSkill);
        addMember(l,SetAutoLaunchSkill);
        addMember(l,CanLaunchSkill);
        addMember(l,LaunchBigSkill);
        addMember(l,CreateXSGLuaSkillData);
        addMember(l,SetXSGLuaSkillData);
        addMember(l,TryLaunchSkill);
        addMember(l,ParseExtraSkill);
        addMember(l,TryAddBuff);
        addMember(l,TrySummonUnit);
        addMember(l,DetectSummonTogetherDead);
        addMember(l,AddToSummonList);
        addMember(l,GetSummonList);
        addMember(l,LaunchTimingSpell);
        addMember(l,IsCanLaunchSkill);
        addMember(l,AddBuff);
        addMember(l,AddUnitBuff);
        addMember(l,AddDelayUnitBuff);
        addMember(l,AddUnitDebuff);
        addMember(l,CreateBuffByID);
        addMember(l,DelayAddBuff);
        addMember(l,FreshDelayBuff);
        addMember(l,DelayRemoveBuff);
        addMember(l,RemoveBuff);
        addMember(l,CreateTriggerByID);
        addMember(l,GetPropIndex);
        addMember(l,AddTrigger);
        addMember(l,ChangeToWaitState);
        addMember(l,ChangeToStoryRescueEnter);
        addMember(l,ChangeToSecKill);
        addMember(l,ChangeToGuardState);
        addMember(l,ChangeToFear);
        addMember(l,StopFear);
        addMember(l,OnSoloOver);
        addMember(l,OnSoloAddMaxHP);
        addMember(l,OnSoloReduceHP);
        addMember(l,Kill);
        addMember(l,QueueXSGTipsEvent);
        addMember(l,QueueXSGFloatingNumberEvent);
        addMember(l,QueueXSGMPChangeEvent);
        addMember(l,QueueXSGATKSpeedChange);
        addMember(l,QueueXSGEvent);
        addMember(l,SendRebirth);
        addMember(l,SendModifyHPEvent);
        addMember(l,SendModifyMPEvent);
        addMember(l,SendFlyWordTips);
        addMember(l,SendStatisticEvent);
        addMember(l,SendValidateAbsorbHPEvent);
        addMember(l,SendValidateReflectHPEvent);
        addMember(l,SendValidateLockHPEvent);
        addMember(l,SendValidateHitHPEvent);
        addMember(l,SendValidateMirrorPropEvent);
        addMember(l,TriggerValidatePropertyChange);
        addMember(l,SendValidateUniquePropertyEvent);
        addMember(l,SendValidateUniqueHPChangeEvent);
        addMember(l,SendValidateUniqueMPChangeEvent);
        addMember(l,SendSkillSpeed);
        addMember(l,AddElementItem);
        // The static binding is registered through the same call as the instance methods; it still
        // reads its argument from slot 1 because it has no self.
        addMember(l,UseAutoGuard_s);
        // Named accessors take a getter, a setter (null makes the member read-only) and a final
        // flag. The trailing false here, against true for every line after, registers these two as
        // static values of the type rather than members of each unit.
        addMember(l,"DIRECTION_L2R",get_DIRECTION_L2R, null, false);
        addMember(l,"DIRECTION_R2L",get_DIRECTION_R2L, null, false);
        // Getter and setter both present, so Lua can read and assign isSummon on any unit.
        addMember(l,"isSummon",get_isSummon,set_isSummon,true);
        addMember(l,"isElement",get_isElement,set_isElement,true);
        // A null setter makes mHateSystem readable but not assignable from Lua; xSangoProp and the
        // state flags further down follow the same rule.
        addMember(l,"mHateSystem",get_mHateSystem,null,true);
        addMember(l,"xSangoProp",get_xSangoProp,null,true);
        addMember(l,"launchSkillQueue",get_launchSkillQueue,set_launchSkillQueue,true);
        addMember(l,"launchSkillActive",get_launchSkillActive,set_launchSkillActive,true);
        addMember(l,"elementSkillDic",get_elementSkillDic,set_elementSkillDic,true);
        addMember(l,"launchSkillActiveInit",get_launchSkillActiveInit,set_launchSkillActiveInit,true);
        addMember(l,"currentSkill",get_currentSkill,set_currentSkill,true);
        addMember(l,"speedFormateOffset",get_speedFormateOffset,set_speedFormateOffset,true);
        addMember(l,"speedGotoNextOffset",get_speedGotoNextOffset,set_speedGotoNextOffset,true);
        addMember(l,"speedBackEscapeOffset",get_speedBackEscapeOffset,set_speedBackEscapeOffset,true);
        addMember(l,"mXSGLuaSkillData",get_mXSGLuaSkillData,set_mXSGLuaSkillData,true);
        addMember(l,"isAwaken",get_isAwaken,set_isAwaken,true);
        addMember(l,"awakeReplaceSkillDic",get_awakeReplaceSkillDic,set_awakeReplaceSkillDic,true);
        // The only member with a null getter: scripts can assign, add or remove OnRescueEnter
        // handlers but never read the event.
        addMember(l,"OnRescueEnter",null,set_OnRescueEnter,true);
        addMember(l,"delayBuffDataList",get_delayBuffDataList,set_delayBuffDataList,true);
        addMember(l,"LastMaskProperty",get_LastMaskProperty,set_LastMaskProperty,true);
        // The state, scene and capability values from here on are all read-only to Lua.
        addMember(l,"IsInStateAttackTarget",get_IsInStateAttackTarget,null,true);
        addMember(l,"IsInStateFormate",get_IsInStateFormate,null,true);
        addMember(l,"IsInStateGotoNext",get_IsInStateGotoNext,null,true);
        addMember(l,"IsInStateGameOver",get_IsInStateGameOver,null,true);
        addMember(l,"IsInStateBackEscape",get_IsInStateBackEscape,null,true);
        addMember(l,"XSGScene",get_XSGScene,null,true);
        addMember(l,"IsBigSkillFeature",get_IsBigSkillFeature,null,true);
        addMember(l,"DesName",get_DesName,null,true);
        addMember(l,"IntersectObj",get_IntersectObj,null,true);
        addMember(l,"IntersectMap",get_IntersectMap,null,true);
        addMember(l,"BuffCanLaunchBigSkill",get_BuffCanLaunchBigSkill,null,true);
        addMember(l,"MPCanLaunchBigSkill",get_MPCanLaunchBigSkill,null,true);
        addMember(l,"IsInFearState",get_IsInFearState,null,true);
        addMember(l,"CanAddElementItem",get_CanAddElementItem,null,true);
        // Builds the metatable with constructor as the callable creator, XSangoUnit as the bound
        // type and CommonAI.Zone.Instance.InstanceUnit as the base type, linking this table to
        // that type's binding for members not registered here.
        createTypeMetatable(l,constructor, typeof(XSangoUnit),typeof(CommonAI.Zone.Instance.InstanceUnit));
    }
}
