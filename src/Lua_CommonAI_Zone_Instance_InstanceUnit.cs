/*
 * Exposes the zone engine's InstanceUnit objects to Lua scripts through SLua. Each static wrapper
 * takes the unit from Lua stack slot 1 with checkSelf and converts slots 2 and up into C#
 * arguments with checkType, checkEnum, checkParams or LuaDelegation.checkDelegate. It then calls
 * the matching InstanceUnit member and pushes any result back, returning the count of values it
 * left for Lua: 0, 1, or 2 for getSkillAttackableFirstTarget. Every wrapper catches exceptions and
 * re-raises their text through luaL_error. reg installs all wrappers and property accessors into
 * the type's table and must run on a Lua state before scripts touch this type.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using SLua;

/// <summary>
/// Holds no fields or state of its own. Everything it does comes from the static wrappers below and
/// the helpers inherited from LuaObject, such as checkSelf, checkType, matchType, pushValue and
/// addMember, which all operate on the Lua state passed in as l.
/// </summary>
public class Lua_CommonAI_Zone_Instance_InstanceUnit : LuaObject
{
    /// <summary>
    /// MonoPInvokeCallback, repeated on every wrapper, marks the static method as a LuaCSFunction
    /// callable from native Lua code. Ahead-of-time builds need it to produce the native entry
    /// point, so a new wrapper should carry the same attribute.
    /// </summary>
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int is_dead(IntPtr l)
    {
        try
        {
            // Slot 1 holds the receiver for a colon call such as unit:is_dead(). A dot call
            // without the unit leaves checkSelf nothing usable there, so it throws and the catch
            // below reports it.
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            var ret = self.is_dead();
            // The returned value is converted by pushValue according to its C# type, and the
            // following return 1 tells Lua that exactly one result sits on the stack.
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            // Any managed exception, including a failed argument conversion, becomes a Lua error
            // carrying the full exception text. The script sees an ordinary Lua error instead of
            // an exception escaping into native code.
            LuaDLL.luaL_error(l, e.ToString());
            // Zero declares that no results were pushed on this path.
            return 0;
        }
    }

    /// <summary>
    /// Same shape as is_dead: only the receiver is read and a single value is returned, so local on
    /// = unit:is_enable() receives that value.
    /// </summary>
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int is_enable(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            var ret = self.is_enable();
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Lua keys are case-sensitive, so this lowercase is_paused and the IsPaused property
    /// registered in reg are separate entries, each reached only by its exact spelling.
    /// </summary>
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int is_paused(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            var ret = self.is_paused();
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Only the receiver is read. Extra values a script passes after slot 1 are never inspected and
    /// do not change which member is called.
    /// </summary>
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int is_none_block(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            var ret = self.is_none_block();
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int is_none_skill(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // Whatever InstanceUnit.is_none_skill returns reaches the script as one converted
            // value, following the same return-1 contract as the other query wrappers.
            var ret = self.is_none_skill();
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int SetMaxHP(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // Slot 2 is read as an int. A value checkType cannot turn into an int throws, and the
            // catch turns that into a Lua error.
            int arg0;
            checkType(l, 2, out arg0);
            // Slot 3 is read as the bool second argument, so a call looks like unit:SetMaxHP(500,
            // true), giving arg0 = 500 and arg1 = true; what the flag does is decided inside
            // InstanceUnit.SetMaxHP.
            bool arg1;
            checkType(l, 3, out arg1);
            self.SetMaxHP(arg0, arg1);
            // Nothing is pushed, so the Lua call evaluates to no values; scripts that need the new
            // maximum read the MaxHP property afterwards.
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Mirrors SetMaxHP with the same argument order, an int in slot 2 then a bool in slot 3,
    /// forwarded unchanged to InstanceUnit.SetMaxMP.
    /// </summary>
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int SetMaxMP(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            bool arg1;
            checkType(l, 3, out arg1);
            self.SetMaxMP(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Takes only the receiver. This lowercase clear_buff and the clearBuffs wrapper further down
    /// are separate Lua entries that forward to separate C# members.
    /// </summary>
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int clear_buff(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            self.clear_buff();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Reads a single int from slot 2 and returns nothing. The differently cased UseItem wrapper is
    /// distinct: it takes a second unit argument, picks an overload by type and returns a result.
    /// </summary>
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int use_item(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            self.use_item(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// pause and the capitalised Pause below are registered separately. Both read one bool from
    /// slot 2 and push nothing back.
    /// </summary>
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int pause(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            bool arg0;
            checkType(l, 2, out arg0);
            self.pause(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int is_attribute(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // Slot 2 is converted to a C# string before the call, and the member's answer is
            // pushed as the single result of the Lua call.
            string arg0;
            checkType(l, 2, out arg0);
            var ret = self.is_attribute(arg0);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// trace and Trace further down have identical Lua call shapes, one string in slot 2 and no
    /// result, but are distinct keys in the type table.
    /// </summary>
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int trace(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            string arg0;
            checkType(l, 2, out arg0);
            self.trace(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int queueEvent(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // Slot 2 must hold a value checkType can convert to CommonAI.Zone.ObjectEvent, usually
            // an object that came from C# through SLua. A value it cannot convert throws and is
            // reported as a Lua error.
            CommonAI.Zone.ObjectEvent arg0;
            checkType(l, 2, out arg0);
            self.queueEvent(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int Trace(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            string arg0;
            checkType(l, 2, out arg0);
            // Forwards to the capitalised Trace member, not to trace, even though the script
            // passes the same single string argument.
            self.Trace(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int AddHP(IntPtr l)
    {
        try
        {
            // Counts every value on the stack, receiver included, so unit:AddHP(50) gives argc 2
            // and unit:AddHP(50, source) gives argc 3. The count alone chooses the C# overload.
            int argc = LuaDLL.lua_gettop(l);
            if (argc == 2)
            {
                // Two stack values: the receiver plus an int, forwarded to the one-argument AddHP.
                var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
                int arg0;
                checkType(l, 2, out arg0);
                self.AddHP(arg0);
                return 0;
            }
            else if (argc == 3)
            {
                // Three stack values: the int from slot 2 and an InstanceUnit from slot 3 go to
                // the two-argument AddHP. Types are not tested before this branch, so an unusable
                // slot-3 value fails inside checkType rather than falling through to the error
                // below.
                var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
                int arg0;
                checkType(l, 2, out arg0);
                CommonAI.Zone.Instance.InstanceUnit arg1;
                checkType(l, 3, out arg1);
                self.AddHP(arg0, arg1);
                return 0;
            }
            // Reached for any other count, e.g. unit:AddHP() with argc 1 or four values with argc
            // 4. The script gets this message as a Lua error and no C# member is called.
            LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int AddHP_Pct(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // Slot 2 is read as a float and slot 3 as an InstanceUnit. Unlike AddHP, there is only
            // one C# form, so both slots are read on every call regardless of how many values were
            // passed.
            float arg0;
            checkType(l, 2, out arg0);
            CommonAI.Zone.Instance.InstanceUnit arg1;
            checkType(l, 3, out arg1);
            self.AddHP_Pct(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// A single int from slot 2, with no argument-count dispatch as in AddHP, so unit:AddMP(20)
    /// passes 20 and any further values are ignored.
    /// </summary>
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int AddMP(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            self.AddMP(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int AddSP(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            // The int from slot 2 goes straight to InstanceUnit.AddSP. This wrapper does no
            // clamping or sign check, so unit:AddSP(-5) reaches the unit as -5.
            self.AddSP(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int AddBuff(IntPtr l)
    {
        try
        {
            // Dispatches on stack size as AddHP does. unit:AddBuff(id) has 2 values and takes the
            // first branch; unit:AddBuff(id, sender) has 3 and takes the second.
            int argc = LuaDLL.lua_gettop(l);
            if (argc == 2)
            {
                var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
                int arg0;
                checkType(l, 2, out arg0);
                self.AddBuff(arg0);
                return 0;
            }
            else if (argc == 3)
            {
                // The second int-plus-unit form reads the sender from slot 3 and forwards both
                // values in slot order.
                var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
                int arg0;
                checkType(l, 2, out arg0);
                CommonAI.Zone.Instance.InstanceUnit arg1;
                checkType(l, 3, out arg1);
                self.AddBuff(arg0, arg1);
                return 0;
            }
            // Any other count ends here. The lowercase addBuff further down is a separate wrapper
            // that picks among its overloads by argument type, not by count.
            LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int AddMoveSpeedPct(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // Slot 2 is read as a float, so a fractional value such as 0.25 keeps its fraction,
            // unlike the int readers used by AddMP or AddSP.
            float arg0;
            checkType(l, 2, out arg0);
            self.AddMoveSpeedPct(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int SetMoveSpeed(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // Reads one float from slot 2 and returns nothing. The MoveSpeedSEC property is
            // registered in reg with a null setter, so it cannot be assigned from Lua.
            float arg0;
            checkType(l, 2, out arg0);
            self.SetMoveSpeed(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int SetFastCastRate(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // One float from slot 2. The FastCastRate property is likewise registered without a
            // setter, so this wrapper is the only path here that passes a cast rate from Lua.
            float arg0;
            checkType(l, 2, out arg0);
            self.SetFastCastRate(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int Pause(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            bool arg0;
            checkType(l, 2, out arg0);
            // Capitalised counterpart of pause, forwarding one bool to Pause. IsPaused is exposed
            // only as a read-only property.
            self.Pause(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// This and the next three Set...TimeMS wrappers each read one int from slot 2 and forward it
    /// unchanged; nothing converts units here, so unit:SetStunTimeMS(1500) passes 1500 as is.
    /// </summary>
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int SetNoneBlockTimeMS(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            self.SetNoneBlockTimeMS(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int SetStunTimeMS(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            // Same single-int contract as SetNoneBlockTimeMS; a negative or zero value is passed
            // through without any check on this side.
            self.SetStunTimeMS(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int SetInvisibleTimeMS(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            self.SetInvisibleTimeMS(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int SetInvincibleTimeMS(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            self.SetInvincibleTimeMS(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// This and the following three Clear wrappers take no argument beyond the receiver and push
    /// nothing, so their Lua calls evaluate to no values.
    /// </summary>
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int ClearNoneBlock(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            self.ClearNoneBlock();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int ClearStun(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            self.ClearStun();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int ClearInvisible(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            self.ClearInvisible();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int ClearInvincible(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            self.ClearInvincible();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int UseItem(IntPtr l)
    {
        try
        {
            // Unlike AddHP, both C# overloads here take two arguments, so the count cannot tell
            // them apart. matchType instead checks the Lua types of the slots from index 2 onward.
            int argc = LuaDLL.lua_gettop(l);
            // The int overload is tried first. A Lua number in slot 2 matches it, so an
            // ItemTemplate must be passed as an object to reach the second branch.
            if (matchType(l, argc, 2, typeof (int), typeof (CommonAI.Zone.Instance.InstanceUnit)))
            {
                var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
                int arg0;
                checkType(l, 2, out arg0);
                CommonAI.Zone.Instance.InstanceUnit arg1;
                checkType(l, 3, out arg1);
                // Either overload's result becomes the single value the Lua call returns.
                var ret = self.UseItem(arg0, arg1);
                pushValue(l, ret);
                return 1;
            }
            else if (matchType(l, argc, 2, typeof (CommonAI.Zone.ItemTemplate),
                typeof (CommonAI.Zone.Instance.InstanceUnit)))
            {
                // Reached only when slot 2 is an ItemTemplate object and slot 3 an InstanceUnit;
                // the reads repeat those of the first branch with the template type.
                var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
                CommonAI.Zone.ItemTemplate arg0;
                checkType(l, 2, out arg0);
                CommonAI.Zone.Instance.InstanceUnit arg1;
                checkType(l, 3, out arg1);
                var ret = self.UseItem(arg0, arg1);
                pushValue(l, ret);
                return 1;
            }
            // Raised when neither type list matches, e.g. a string in slot 2.
            LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int ReduceHP(IntPtr l)
    {
        try
        {
            // Always reads both an int from slot 2 and an InstanceUnit from slot 3. Unlike AddHP
            // there is no one-argument form, so unit:ReduceHP(30) still passes whatever checkType
            // makes of the missing slot 3.
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            CommonAI.Zone.Instance.InstanceUnit arg1;
            checkType(l, 3, out arg1);
            self.ReduceHP(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int removeFromParent(IntPtr l)
    {
        try
        {
            // Takes only the receiver and pushes nothing; the call returns no values to the
            // script.
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            self.removeFromParent();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int kill(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            CommonAI.Zone.Instance.InstanceUnit arg0;
            // Slot 2 is converted to an InstanceUnit and passed as the sole argument, while the
            // receiver in slot 1 is the unit the member is invoked on.
            checkType(l, 2, out arg0);
            self.kill(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int idle(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // No arguments beyond the receiver and no result; rebirth below has the same shape.
            self.idle();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int rebirth(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // Same receiver-only shape as idle, returning no values.
            self.rebirth();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int transport(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            float arg0;
            // Two floats from slots 2 and 3, passed in that order; unit:transport(10.5, 20) passes
            // 10.5 then 20.0. moveTo below reads the same shape.
            checkType(l, 2, out arg0);
            float arg1;
            checkType(l, 3, out arg1);
            self.transport(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int moveTo(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            float arg0;
            checkType(l, 2, out arg0);
            float arg1;
            checkType(l, 3, out arg1);
            // Same float pair as transport, forwarded as x then y in slot order to
            // InstanceUnit.moveTo.
            self.moveTo(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int followTo(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            CommonAI.Zone.Instance.InstanceZoneObject arg0;
            // Slot 2 is read as an InstanceZoneObject, a wider type than the InstanceUnit that
            // kill and ReduceHP read.
            checkType(l, 2, out arg0);
            self.followTo(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int IsTargetInSkillRange(IntPtr l)
    {
        try
        {
            // The skill template comes from slot 2 and the target unit from slot 3; the member's
            // answer is pushed as one value.
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            CommonAI.Zone.SkillTemplate arg0;
            checkType(l, 2, out arg0);
            CommonAI.Zone.Instance.InstanceUnit arg1;
            checkType(l, 3, out arg1);
            var ret = self.IsTargetInSkillRange(arg0, arg1);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int getSkillAttackableTargets(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            CommonAI.Zone.SkillTemplate arg0;
            checkType(l, 2, out arg0);
            // Whatever the member returns is handed to pushValue as one value, so Lua receives a
            // single result rather than several unpacked values.
            var ret = self.getSkillAttackableTargets(arg0);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int getSkillAttackableFirstTarget(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            CommonAI.Zone.SkillTemplate arg0;
            checkType(l, 2, out arg0);
            // The bool in slot 3 only seeds a ref parameter; the C# member may overwrite it during
            // the call.
            bool arg1;
            checkType(l, 3, out arg1);
            // arg1 is passed by reference, so after the call it holds whatever value InstanceUnit
            // left in it.
            var ret = self.getSkillAttackableFirstTarget(arg0, ref arg1);
            pushValue(l, ret);
            // Lua has no by-reference arguments, so the updated flag is returned as a second
            // value, as in local target, flag = unit:getSkillAttackableFirstTarget(skill, false).
            pushValue(l, arg1);
            // 2 tells Lua that two results are on the stack, the target first and the flag second.
            // Returning 1 would drop the flag.
            return 2;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int tryLaunchSkill(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            // The int from slot 2 is forwarded and the member's result is pushed as the single
            // return value.
            var ret = self.tryLaunchSkill(arg0);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int launchDefaultSkill(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            CommonAI.Zone.Instance.InstanceUnit.LaunchSkillParam arg0;
            // Slot 2 supplies the nested InstanceUnit.LaunchSkillParam type, which launchSkill,
            // launchRandomSkill and launchRandomSkillForAll also take.
            checkType(l, 2, out arg0);
            var ret = self.launchDefaultSkill(arg0);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int launchSkill(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            // The Lua argument order matches C#: the int in slot 2 comes first and the
            // LaunchSkillParam in slot 3 second.
            checkType(l, 2, out arg0);
            CommonAI.Zone.Instance.InstanceUnit.LaunchSkillParam arg1;
            checkType(l, 3, out arg1);
            var ret = self.launchSkill(arg0, arg1);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int launchRandomSkill(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            CommonAI.Zone.SkillTemplate.CastTarget arg0;
            // checkEnum converts slot 2 into a SkillTemplate.CastTarget value;
            // getRandomLaunchableExpectSkill reads the same enum the same way.
            checkEnum(l, 2, out arg0);
            CommonAI.Zone.Instance.InstanceUnit.LaunchSkillParam arg1;
            // The launch parameter sits in slot 3, one position later than in launchDefaultSkill,
            // because the enum occupies slot 2.
            checkType(l, 3, out arg1);
            var ret = self.launchRandomSkill(arg0, arg1);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int launchRandomSkillForAll(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            CommonAI.Zone.Instance.InstanceUnit.LaunchSkillParam arg0;
            // No CastTarget argument here; the LaunchSkillParam is in slot 2, directly after the
            // receiver.
            checkType(l, 2, out arg0);
            var ret = self.launchRandomSkillForAll(arg0);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int cancelCurrentSkillToTarget(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            CommonAI.Zone.Instance.InstanceUnit arg0;
            // The target unit comes from slot 2 and a bool from slot 3, followed by one pushed
            // result.
            checkType(l, 2, out arg0);
            bool arg1;
            checkType(l, 3, out arg1);
            var ret = self.cancelCurrentSkillToTarget(arg0, arg1);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int pickObject(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            CommonAI.Zone.Instance.InstanceZoneObject arg0;
            checkType(l, 2, out arg0);
            // Slot 2 is the zone object and slot 3 an int, which becomes the middle argument of
            // pickObject.
            int arg1;
            checkType(l, 3, out arg1);
            CommonAI.Zone.Instance.InstanceUnit.StatePickObject.OnPickDone arg2;
            // LuaDelegation.checkDelegate turns the value in slot 4, normally a Lua function, into
            // a StatePickObject.OnPickDone delegate, so C# code holding it can invoke the script
            // function.
            LuaDelegation.checkDelegate(l, 4, out arg2);
            self.pickObject(arg0, arg1, arg2);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int syncFields(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            UInt16 arg0;
            // Slot 2 is read into a UInt16, whose range is 0 to 65535; the value is forwarded
            // without further checks.
            checkType(l, 2, out arg0);
            self.syncFields(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int GenSyncFields(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            CommonAI.Zone.UnitFieldChangedEvent arg0;
            // Takes a UnitFieldChangedEvent object from slot 2 and pushes nothing back.
            checkType(l, 2, out arg0);
            self.GenSyncFields(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int GenSyncInfo(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // No arguments; the produced value is the only result of the Lua call.
            var ret = self.GenSyncInfo();
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int SetGameServerPlayerInfo(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            CommonAI.ZoneServer.CreateUnitInfoR2B arg0;
            // Takes a CreateUnitInfoR2B object from slot 2 and forwards it. The
            // GameServerPlayerInfo property is registered in reg with a null setter, so it cannot
            // be assigned from Lua.
            checkType(l, 2, out arg0);
            self.SetGameServerPlayerInfo(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int SetEnvironmentVar(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            string arg0;
            checkType(l, 2, out arg0);
            // Slot 3 is read as a plain object, so checkType accepts it without requiring a
            // specific C# type before passing it on.
            object arg1;
            checkType(l, 3, out arg1);
            bool arg2;
            // The bool in slot 4 is the third argument. All three slots are read on every call,
            // with the string name from slot 2 first.
            checkType(l, 4, out arg2);
            self.SetEnvironmentVar(arg0, arg1, arg2);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// This and the following GetCurrentBuffStatus, GetCurrentSkillStatus, GetCurrentItemStatus and
    /// GetSkillEvent wrappers take no arguments and push one value each.
    /// </summary>
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int GetCurrentUnitVars(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            var ret = self.GetCurrentUnitVars();
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int GetCurrentBuffStatus(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            var ret = self.GetCurrentBuffStatus();
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int GetCurrentSkillStatus(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            var ret = self.GetCurrentSkillStatus();
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int GetCurrentItemStatus(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            var ret = self.GetCurrentItemStatus();
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int GetSkillEvent(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            var ret = self.GetSkillEvent();
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int ResetSkills(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // Receiver only; the call returns nothing to the script.
            self.ResetSkills();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int InitSkills(IntPtr l)
    {
        try
        {
            int argc = LuaDLL.lua_gettop(l);
            // Both overloads take a single value followed by an array, so they are told apart by
            // the type of slot 2. A LaunchSkill object is tried before a SkillTemplate object.
            if (matchType(l, argc, 2, typeof (CommonAI.Zone.LaunchSkill), typeof (CommonAI.Zone.LaunchSkill[])))
            {
                var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
                CommonAI.Zone.LaunchSkill arg0;
                checkType(l, 2, out arg0);
                CommonAI.Zone.LaunchSkill[] arg1;
                // checkParams collects slot 3 and every later value into the array, so
                // unit:InitSkills(a, b, c) gives arg0 = a and arg1 holding b and c.
                checkParams(l, 3, out arg1);
                self.InitSkills(arg0, arg1);
                return 0;
            }
            else if (matchType(l, argc, 2, typeof (CommonAI.Zone.SkillTemplate),
                typeof (CommonAI.Zone.SkillTemplate[])))
            {
                var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
                CommonAI.Zone.SkillTemplate arg0;
                checkType(l, 2, out arg0);
                CommonAI.Zone.SkillTemplate[] arg1;
                // Same collection from slot 3 onward, producing a SkillTemplate array for the
                // second overload.
                checkParams(l, 3, out arg1);
                self.InitSkills(arg0, arg1);
                return 0;
            }
            // Raised when slot 2 matches neither a LaunchSkill nor a SkillTemplate.
            LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int getSkill(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            // Looks up by the int from slot 2 and pushes the result; getSkillState below takes the
            // same single int.
            var ret = self.getSkill(arg0);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int getSkillState(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            var ret = self.getSkillState(arg0);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int getRandomLaunchableExpectSkill(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            CommonAI.Zone.SkillTemplate.CastTarget arg0;
            // Reads a CastTarget with checkEnum from slot 2, as launchRandomSkill does.
            // getRandomLaunchableSkill below takes no argument at all.
            checkEnum(l, 2, out arg0);
            var ret = self.getRandomLaunchableExpectSkill(arg0);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int getRandomLaunchableSkill(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            var ret = self.getRandomLaunchableSkill();
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int ClearSkillCD(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            // Takes one int from slot 2; ClearAllSkillCD below takes none.
            self.ClearSkillCD(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int ClearAllSkillCD(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            self.ClearAllSkillCD();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int DecreaseSkillCD(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            int arg1;
            // Two ints in slots 2 and 3, in that order. DecreaseSkillCD_Pct keeps the same first
            // int but reads its second value as a float, and DecreaseAllSkillCD drops the first.
            checkType(l, 3, out arg1);
            self.DecreaseSkillCD(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int DecreaseAllSkillCD(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            // A single int from slot 2 is the only argument forwarded.
            checkType(l, 2, out arg0);
            self.DecreaseAllSkillCD(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int DecreaseSkillCD_Pct(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            float arg1;
            // Slot 3 is read as a float, so a fraction such as 0.5 survives, unlike the int second
            // argument of DecreaseSkillCD.
            checkType(l, 3, out arg1);
            self.DecreaseSkillCD_Pct(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int DecreaseAllSkillCD_Pct(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            float arg0;
            // The float from slot 2 is the only argument, with no int in front of it as in
            // DecreaseSkillCD_Pct.
            checkType(l, 2, out arg0);
            self.DecreaseAllSkillCD_Pct(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int GetChangeSkillBuff(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // No arguments; one result is pushed.
            var ret = self.GetChangeSkillBuff();
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int GetBuffByID(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            // An int from slot 2 is forwarded and the member's result is pushed as one value.
            var ret = self.GetBuffByID(arg0);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int addBuff(IntPtr l)
    {
        try
        {
            // All three overloads need the receiver plus three values, so only the type of slot 2
            // separates them: an int, a LaunchBuff or a BuffTemplate, each followed by an
            // InstanceUnit and a bool.
            int argc = LuaDLL.lua_gettop(l);
            // The int form is tried first, so a Lua number in slot 2 lands here.
            if (matchType(l, argc, 2, typeof (int), typeof (CommonAI.Zone.Instance.InstanceUnit), typeof (bool)))
            {
                var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
                int arg0;
                checkType(l, 2, out arg0);
                CommonAI.Zone.Instance.InstanceUnit arg1;
                checkType(l, 3, out arg1);
                bool arg2;
                checkType(l, 4, out arg2);
                var ret = self.addBuff(arg0, arg1, arg2);
                pushValue(l, ret);
                return 1;
            }
            else if (matchType(l, argc, 2, typeof (CommonAI.Zone.LaunchBuff),
                typeof (CommonAI.Zone.Instance.InstanceUnit), typeof (bool)))
            {
                // Reached when slot 2 is a LaunchBuff object; slots 3 and 4 are read exactly as in
                // the int branch.
                var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
                CommonAI.Zone.LaunchBuff arg0;
                checkType(l, 2, out arg0);
                CommonAI.Zone.Instance.InstanceUnit arg1;
                checkType(l, 3, out arg1);
                bool arg2;
                checkType(l, 4, out arg2);
                var ret = self.addBuff(arg0, arg1, arg2);
                pushValue(l, ret);
                return 1;
            }
            else if (matchType(l, argc, 2, typeof (CommonAI.Zone.BuffTemplate),
                typeof (CommonAI.Zone.Instance.InstanceUnit), typeof (bool)))
            {
                // Last candidate: a BuffTemplate object in slot 2.
                var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
                CommonAI.Zone.BuffTemplate arg0;
                checkType(l, 2, out arg0);
                CommonAI.Zone.Instance.InstanceUnit arg1;
                checkType(l, 3, out arg1);
                bool arg2;
                checkType(l, 4, out arg2);
                var ret = self.addBuff(arg0, arg1, arg2);
                pushValue(l, ret);
                return 1;
            }
            // A call with another count, e.g. unit:addBuff(id) without sender and flag, fails
            // here, even though the capitalised AddBuff accepts that shorter form.
            LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int removeBuff(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            // Forwards one int from slot 2 and pushes nothing.
            self.removeBuff(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int clearBuffs(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // Receiver only. Separate from clear_buff, which is registered under its own name.
            self.clearBuffs();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int addTriggers(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            ICollection<CommonAI.Zone.LaunchTrigger> arg0;
            // Slot 2 is read as an ICollection of LaunchTrigger; that type is the only use of the
            // System.Collections.Generic import in this file.
            checkType(l, 2, out arg0);
            self.addTriggers(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int containsTrigger(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            // An int from slot 2 goes to containsTrigger and one result is pushed; findTrigger
            // below has the same shape.
            var ret = self.containsTrigger(arg0);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int findTrigger(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            var ret = self.findTrigger(arg0);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int addTrigger(IntPtr l)
    {
        try
        {
            // The overloads differ only in the type of slot 2, so matchType tests for a
            // UnitTriggerTemplate object first and a number second.
            int argc = LuaDLL.lua_gettop(l);
            if (matchType(l, argc, 2, typeof (CommonAI.Zone.UnitTriggerTemplate)))
            {
                var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
                CommonAI.Zone.UnitTriggerTemplate arg0;
                checkType(l, 2, out arg0);
                var ret = self.addTrigger(arg0);
                pushValue(l, ret);
                return 1;
            }
            else if (matchType(l, argc, 2, typeof (int)))
            {
                var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
                int arg0;
                checkType(l, 2, out arg0);
                // A Lua number in slot 2 selects the int overload; its result is pushed just as in
                // the template branch.
                var ret = self.addTrigger(arg0);
                pushValue(l, ret);
                return 1;
            }
            // Any other slot-2 type ends here with this message.
            LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int removeTrigger(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            // One int from slot 2; clearTriggers below takes none.
            self.removeTrigger(arg0);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int clearTriggers(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            self.clearTriggers();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int IsItemCoolDown(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            // An int from slot 2, with one result returned to the script.
            var ret = self.IsItemCoolDown(arg0);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int AddItemToEmptyInventory(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            CommonAI.Zone.ItemTemplate arg0;
            // An ItemTemplate in slot 2 and an int in slot 3. Unlike AddItemToInventory, no
            // all-int overload is offered.
            checkType(l, 2, out arg0);
            int arg1;
            checkType(l, 3, out arg1);
            var ret = self.AddItemToEmptyInventory(arg0, arg1);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int AddItemToInventory(IntPtr l)
    {
        try
        {
            int argc = LuaDLL.lua_gettop(l);
            // The ItemTemplate overload is tested before the all-int one. Both need three values
            // after the receiver, so the type of slot 2 decides between them.
            if (matchType(l, argc, 2, typeof (CommonAI.Zone.ItemTemplate), typeof (int), typeof (int)))
            {
                var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
                CommonAI.Zone.ItemTemplate arg0;
                checkType(l, 2, out arg0);
                int arg1;
                checkType(l, 3, out arg1);
                int arg2;
                checkType(l, 4, out arg2);
                var ret = self.AddItemToInventory(arg0, arg1, arg2);
                pushValue(l, ret);
                return 1;
            }
            else if (matchType(l, argc, 2, typeof (int), typeof (int), typeof (int)))
            {
                // Reached when slots 2 to 4 are all numbers; they are forwarded as three ints in
                // slot order.
                var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
                int arg0;
                checkType(l, 2, out arg0);
                int arg1;
                checkType(l, 3, out arg1);
                int arg2;
                checkType(l, 4, out arg2);
                var ret = self.AddItemToInventory(arg0, arg1, arg2);
                pushValue(l, ret);
                return 1;
            }
            // Raised when neither three-value type list matches the arguments.
            LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// This wrapper and the next three each read two ints, from slots 2 and 3 in that order, and
    /// push one result. They differ only in which C# member they call.
    /// </summary>
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int UseInventoryItem(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            int arg1;
            checkType(l, 3, out arg1);
            var ret = self.UseInventoryItem(arg0, arg1);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int UseInventoryItemByType(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            int arg1;
            checkType(l, 3, out arg1);
            var ret = self.UseInventoryItemByType(arg0, arg1);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int DropInventoryItemByIndex(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            int arg1;
            checkType(l, 3, out arg1);
            var ret = self.DropInventoryItemByIndex(arg0, arg1);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int DropInventoryItemByType(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            int arg1;
            checkType(l, 3, out arg1);
            var ret = self.DropInventoryItemByType(arg0, arg1);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int ClearInventoryItemByIndex(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            // A single int from slot 2 with one result. ClearInventoryItemByType,
            // ContainsItemInInventory and GetItemCountInInventory share this shape.
            var ret = self.ClearInventoryItemByIndex(arg0);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int ClearInventoryItemByType(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            var ret = self.ClearInventoryItemByType(arg0);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int ContainsItemInInventory(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            var ret = self.ContainsItemInInventory(arg0);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int GetItemCountInInventory(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int arg0;
            checkType(l, 2, out arg0);
            var ret = self.GetItemCountInInventory(arg0);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int StartFly(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            float arg0;
            checkType(l, 2, out arg0);
            float arg1;
            checkType(l, 3, out arg1);
            // Two floats from slots 2 and 3 are forwarded, and the result is pushed as the single
            // return value.
            var ret = self.StartFly(arg0, arg1);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int StartHitMove(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            float arg0;
            checkType(l, 2, out arg0);
            float arg1;
            checkType(l, 3, out arg1);
            float arg2;
            checkType(l, 4, out arg2);
            int arg3;
            // Slot 5 is the only int among the nine arguments; slots 2 to 4 and 6 to 10 are
            // floats. A script must pass nine values after the receiver, in exactly this order.
            checkType(l, 5, out arg3);
            float arg4;
            checkType(l, 6, out arg4);
            float arg5;
            checkType(l, 7, out arg5);
            float arg6;
            checkType(l, 8, out arg6);
            float arg7;
            checkType(l, 9, out arg7);
            float arg8;
            checkType(l, 10, out arg8);
            // Stack slot k maps to argument k minus 2, so slot 10 becomes arg8, the last
            // parameter.
            var ret = self.StartHitMove(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_isLaunchedDeadSpell(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // Getter half of the isLaunchedDeadSpell property. reg pairs it with
            // set_isLaunchedDeadSpell, so scripts can both read and assign
            // unit.isLaunchedDeadSpell.
            pushValue(l, self.isLaunchedDeadSpell);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int set_isLaunchedDeadSpell(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            bool v;
            // For a property setter the new value sits in slot 2, right after the receiver, and is
            // read here as a bool.
            checkType(l, 2, out v);
            self.isLaunchedDeadSpell = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_Statistic(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // Read-only from Lua, because reg registers Statistic with a null setter.
            pushValue(l, self.Statistic);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_CurrentActionStatus(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // The enum is cast to int and pushed with pushEnum, so scripts receive a number rather
            // than an enum object.
            pushEnum(l, (int) self.CurrentActionStatus);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_Properties(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // Properties and FormulaZone below are both getter-only registrations, pushing the
            // current value as one result.
            pushValue(l, self.Properties);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_FormulaZone(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.FormulaZone);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_MaxHP(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // MaxHP, MaxMP, CurrentHP, CurrentMP, CurrentSP and CurrentMoney are the int
            // properties that reg registers with both a getter and a setter.
            pushValue(l, self.MaxHP);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int set_MaxHP(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int v;
            checkType(l, 2, out v);
            // unit.MaxHP = 800 in Lua arrives here with 800 in slot 2 and is assigned as an int,
            // with no range check on this side.
            self.MaxHP = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_MaxMP(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.MaxMP);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int set_MaxMP(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int v;
            checkType(l, 2, out v);
            // Same path as set_MaxHP: the int from slot 2 is assigned to MaxMP without checks.
            self.MaxMP = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_CurrentHP(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.CurrentHP);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int set_CurrentHP(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int v;
            checkType(l, 2, out v);
            // The int in slot 2 is assigned directly. AddHP and ReduceHP offer separate ways to
            // change this value through their own C# members.
            self.CurrentHP = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_CurrentMP(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.CurrentMP);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int set_CurrentMP(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int v;
            checkType(l, 2, out v);
            // Assignment from unit.CurrentMP = value in Lua; the value is read as an int before it
            // is assigned.
            self.CurrentMP = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_CurrentSP(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.CurrentSP);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int set_CurrentSP(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int v;
            checkType(l, 2, out v);
            // Same int assignment route as the other writable counters.
            self.CurrentSP = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_CurrentMoney(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.CurrentMoney);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int set_CurrentMoney(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            int v;
            checkType(l, 2, out v);
            // CurrentMoney is written as an int read from slot 2, as with the HP and MP setters.
            self.CurrentMoney = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_IsPaused(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // Only a getter is registered for IsPaused, so scripts change the paused state through
            // the pause or Pause calls, not by assigning this property.
            pushValue(l, self.IsPaused);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_Info(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // Info and Name below are registered without setters and only push their current
            // values.
            pushValue(l, self.Info);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_Name(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.Name);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_Alias(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.Alias);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int set_Alias(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            string v;
            checkType(l, 2, out v);
            // Alias is the only string property given a setter here; the new value is read from
            // slot 2 as a string.
            self.Alias = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_Force(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // From Force through Moveable, each getter pushes one property and reg registers it
            // with a null setter, so none of them can be assigned from Lua.
            pushValue(l, self.Force);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_Level(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.Level);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_MoveSpeedSEC(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.MoveSpeedSEC);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_FastCastRate(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.FastCastRate);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_BodyBlockSize(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.BodyBlockSize);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_BodyHitSize(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.BodyHitSize);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_BodyHeight(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.BodyHeight);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_IntersectMap(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.IntersectMap);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_IntersectObj(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.IntersectObj);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_Moveable(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.Moveable);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int set_Direction(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            float v;
            // Direction is write-only from Lua, because reg passes null as its getter. The value
            // in slot 2 is read as a float.
            checkType(l, 2, out v);
            self.Direction = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_ClientVisible(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // ClientVisible and SyncPos below are getter-only and push the current value.
            pushValue(l, self.ClientVisible);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_SyncPos(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.SyncPos);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_IsDead(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // A property distinct from the is_dead method and the IsStateDead property; each
            // forwards to its own C# member.
            pushValue(l, self.IsDead);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_DeadCount(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // DeadCount and LastDeadTimeMS below are read-only and push their values as single
            // results.
            pushValue(l, self.DeadCount);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_LastDeadTimeMS(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.LastDeadTimeMS);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_CanWhiplashDeadBody(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.CanWhiplashDeadBody);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_IsPlayer(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // IsPlayer, IsNature and IsActive are getter-only flags, each read straight from the
            // unit on every access.
            pushValue(l, self.IsPlayer);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_IsNature(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.IsNature);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_IsActive(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.IsActive);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_IsAttackable(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // IsAttackable through IsNoneSkill are read-only here. Writable counterparts exist
            // only as the Set...TimeMS and Clear... method wrappers above, not as property
            // setters.
            pushValue(l, self.IsAttackable);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_IsVisible(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.IsVisible);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_IsInvincible(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.IsInvincible);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_IsNoneBlock(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.IsNoneBlock);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_IsStun(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.IsStun);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_IsNoneSkill(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.IsNoneSkill);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_IsSkillControllableByServer(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // Getter-only, pushing the unit's current value as one result.
            pushValue(l, self.IsSkillControllableByServer);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_ExtProp(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // ExtProp and GameServerPlayerInfo below are exposed for reading only.
            pushValue(l, self.ExtProp);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_GameServerPlayerInfo(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.GameServerPlayerInfo);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_CurrentState(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // CurrentState is pushed as is, while IsStateDead below is a separate getter-only
            // flag.
            pushValue(l, self.CurrentState);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_IsStateDead(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            pushValue(l, self.IsStateDead);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_DefaultSkill(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // DefaultSkill is read-only from Lua and is pushed as a single value.
            pushValue(l, self.DefaultSkill);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_SkillStatus(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // The value is cast to object[] before pushValue, so pushValue receives it typed as an
            // array of objects. A value that cannot be cast throws, and the catch reports it.
            pushValue(l, (object[]) self.SkillStatus);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_IsBuffChangeSkills(IntPtr l)
    {
        try
        {
            var self = (CommonAI.Zone.Instance.InstanceUnit) checkSelf(l);
            // Getter-only flag, pushed as one result.
            pushValue(l, self.IsBuffChangeSkills);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Must run on a Lua state before scripts can reach InstanceUnit through these names. It fills
    /// the type table first and then builds the metatable that ties it to the base type.
    /// </summary>
    public static void reg(IntPtr l)
    {
        // Opens the table for the full type name. Every addMember call until createTypeMetatable
        // adds to this table, so the order getTypeTable, then addMember, then createTypeMetatable
        // must be kept.
        getTypeTable(l, "CommonAI.Zone.Instance.InstanceUnit");
        // Method wrappers are registered under their C# names, so unit:is_dead() in Lua reaches
        // is_dead above; renaming a wrapper changes the name scripts must use.
        addMember(l, is_dead);
        addMember(l, is_enable);
        addMember(l, is_paused);
        addMember(l, is_none_block);
        addMember(l, is_none_skill);
        addMember(l, SetMaxHP);
        addMember(l, SetMaxMP);
        addMember(l, clear_buff);
        addMember(l, use_item);
        addMember(l, pause);
        addMember(l, is_attribute);
        addMember(l, trace);
        addMember(l, queueEvent);
        // Trace is registered in addition to trace. They are separate keys because Lua string keys
        // are case-sensitive.
        addMember(l, Trace);
        addMember(l, AddHP);
        addMember(l, AddHP_Pct);
        addMember(l, AddMP);
        addMember(l, AddSP);
        addMember(l, AddBuff);
        addMember(l, AddMoveSpeedPct);
        addMember(l, SetMoveSpeed);
        addMember(l, SetFastCastRate);
        addMember(l, Pause);
        addMember(l, SetNoneBlockTimeMS);
        addMember(l, SetStunTimeMS);
        addMember(l, SetInvisibleTimeMS);
        addMember(l, SetInvincibleTimeMS);
        addMember(l, ClearNoneBlock);
        addMember(l, ClearStun);
        addMember(l, ClearInvisible);
        addMember(l, ClearInvincible);
        // UseItem is registered alongside use_item from earlier; scripts choose between them by
        // exact spelling.
        addMember(l, UseItem);
        addMember(l, ReduceHP);
        addMember(l, removeFromParent);
        addMember(l, kill);
        addMember(l, idle);
        addMember(l, rebirth);
        addMember(l, transport);
        addMember(l, moveTo);
        addMember(l, followTo);
        addMember(l, IsTargetInSkillRange);
        addMember(l, getSkillAttackableTargets);
        addMember(l, getSkillAttackableFirstTarget);
        addMember(l, tryLaunchSkill);
        addMember(l, launchDefaultSkill);
        addMember(l, launchSkill);
        addMember(l, launchRandomSkill);
        addMember(l, launchRandomSkillForAll);
        addMember(l, cancelCurrentSkillToTarget);
        addMember(l, pickObject);
        addMember(l, syncFields);
        addMember(l, GenSyncFields);
        addMember(l, GenSyncInfo);
        addMember(l, SetGameServerPlayerInfo);
        addMember(l, SetEnvironmentVar);
        addMember(l, GetCurrentUnitVars);
        addMember(l, GetCurrentBuffStatus);
        addMember(l, GetCurrentSkillStatus);
        addMember(l, GetCurrentItemStatus);
        addMember(l, GetSkillEvent);
        addMember(l, ResetSkills);
        addMember(l, InitSkills);
        addMember(l, getSkill);
        addMember(l, getSkillState);
        addMember(l, getRandomLaunchableExpectSkill);
        addMember(l, getRandomLaunchableSkill);
        addMember(l, ClearSkillCD);
        addMember(l, ClearAllSkillCD);
        addMember(l, DecreaseSkillCD);
        addMember(l, DecreaseAllSkillCD);
        addMember(l, DecreaseSkillCD_Pct);
        addMember(l, DecreaseAllSkillCD_Pct);
        addMember(l, GetChangeSkillBuff);
        addMember(l, GetBuffByID);
        // addBuff is registered separately from AddBuff, and the two wrappers dispatch by type and
        // by count respectively.
        addMember(l, addBuff);
        addMember(l, removeBuff);
        addMember(l, clearBuffs);
        addMember(l, addTriggers);
        addMember(l, containsTrigger);
        addMember(l, findTrigger);
        addMember(l, addTrigger);
        addMember(l, removeTrigger);
        addMember(l, clearTriggers);
        addMember(l, IsItemCoolDown);
        addMember(l, AddItemToEmptyInventory);
        addMember(l, AddItemToInventory);
        addMember(l, UseInventoryItem);
        addMember(l, UseInventoryItemByType);
        addMember(l, DropInventoryItemByIndex);
        addMember(l, DropInventoryItemByType);
        addMember(l, ClearInventoryItemByIndex);
        addMember(l, ClearInventoryItemByType);
        addMember(l, ContainsItemInInventory);
        addMember(l, GetItemCountInInventory);
        addMember(l, StartFly);
        addMember(l, StartHitMove);
        // Property registrations take a Lua name, a getter, a setter and true for an instance
        // member. A null setter makes the property read-only from Lua, as for most entries below.
        addMember(l, "isLaunchedDeadSpell", get_isLaunchedDeadSpell, set_isLaunchedDeadSpell, true);
        addMember(l, "Statistic", get_Statistic, null, true);
        addMember(l, "CurrentActionStatus", get_CurrentActionStatus, null, true);
        addMember(l, "Properties", get_Properties, null, true);
        addMember(l, "FormulaZone", get_FormulaZone, null, true);
        addMember(l, "MaxHP", get_MaxHP, set_MaxHP, true);
        addMember(l, "MaxMP", get_MaxMP, set_MaxMP, true);
        addMember(l, "CurrentHP", get_CurrentHP, set_CurrentHP, true);
        addMember(l, "CurrentMP", get_CurrentMP, set_CurrentMP, true);
        addMember(l, "CurrentSP", get_CurrentSP, set_CurrentSP, true);
        addMember(l, "CurrentMoney", get_CurrentMoney, set_CurrentMoney, true);
        addMember(l, "IsPaused", get_IsPaused, null, true);
        addMember(l, "Info", get_Info, null, true);
        addMember(l, "Name", get_Name, null, true);
        addMember(l, "Alias", get_Alias, set_Alias, true);
        addMember(l, "Force", get_Force, null, true);
        addMember(l, "Level", get_Level, null, true);
        addMember(l, "MoveSpeedSEC", get_MoveSpeedSEC, null, true);
        addMember(l, "FastCastRate", get_FastCastRate, null, true);
        addMember(l, "BodyBlockSize", get_BodyBlockSize, null, true);
        addMember(l, "BodyHitSize", get_BodyHitSize, null, true);
        addMember(l, "BodyHeight", get_BodyHeight, null, true);
        addMember(l, "IntersectMap", get_IntersectMap, null, true);
        addMember(l, "IntersectObj", get_IntersectObj, null, true);
        addMember(l, "Moveable", get_Moveable, null, true);
        // The one entry with a null getter, which makes Direction assignable but not readable
        // through these wrappers.
        addMember(l, "Direction", null, set_Direction, true);
        addMember(l, "ClientVisible", get_ClientVisible, null, true);
        addMember(l, "SyncPos", get_SyncPos, null, true);
        addMember(l, "IsDead", get_IsDead, null, true);
        addMember(l, "DeadCount", get_DeadCount, null, true);
        addMember(l, "LastDeadTimeMS", get_LastDeadTimeMS, null, true);
        addMember(l, "CanWhiplashDeadBody", get_CanWhiplashDeadBody, null, true);
        addMember(l, "IsPlayer", get_IsPlayer, null, true);
        addMember(l, "IsNature", get_IsNature, null, true);
        addMember(l, "IsActive", get_IsActive, null, true);
        addMember(l, "IsAttackable", get_IsAttackable, null, true);
        addMember(l, "IsVisible", get_IsVisible, null, true);
        addMember(l, "IsInvincible", get_IsInvincible, null, true);
        addMember(l, "IsNoneBlock", get_IsNoneBlock, null, true);
        addMember(l, "IsStun", get_IsStun, null, true);
        addMember(l, "IsNoneSkill", get_IsNoneSkill, null, true);
        addMember(l, "IsSkillControllableByServer", get_IsSkillControllableByServer, null, true);
        addMember(l, "ExtProp", get_ExtProp, null, true);
        addMember(l, "GameServerPlayerInfo", get_GameServerPlayerInfo, null, true);
        addMember(l, "CurrentState", get_CurrentState, null, true);
        addMember(l, "IsStateDead", get_IsStateDead, null, true);
        addMember(l, "DefaultSkill", get_DefaultSkill, null, true);
        addMember(l, "SkillStatus", get_SkillStatus, null, true);
        addMember(l, "IsBuffChangeSkills", get_IsBuffChangeSkills, null, true);
        // Builds the InstanceUnit metatable and links it to InstanceZoneObject as its parent, so
        // names not found here are looked up on the parent type. The null constructor argument
        // means Lua code cannot create units through this binding.
        createTypeMetatable(l, null, typeof(CommonAI.Zone.Instance.InstanceUnit), typeof(CommonAI.Zone.Instance.InstanceZoneObject));
    }
}
