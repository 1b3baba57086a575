/*
 * Exposes a C# RoleData object to Lua scripts through SLua. Each static method is a native
 * callback that reads its receiver from Lua stack slot 1 and any arguments from slots 2 and 3,
 * forwards to the matching RoleData member, and pushes at most one result back. Data moves from
 * the Lua stack through checkSelf and checkType into RoleData, then back through pushValue, and
 * the int each callback returns is the count of values it pushed. Event setters turn a Lua
 * assignment, add or remove into delegate =, += or -=. reg must run once per Lua state, before
 * scripts can build or index RoleData values.
 */
using System;
using System.Collections.Generic;
using SLua;
using LuaInterface;

/// <summary>
/// Holds no state of its own; every callback is static and works only on the RoleData found on the
/// stack, so one registration serves every RoleData instance reached from a Lua state where reg has
/// run.
/// </summary>
public class Lua_RoleData : LuaObject
{
    public Lua_RoleData()
    {

    }
    /// <summary>
    /// Marks the method as callable from native code. Ahead-of-time compiled Mono or IL2CPP builds
    /// need this before a static C# method can be handed to Lua as a function pointer, and every
    /// callback below carries it for the same reason.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l)
    {
        // Exceptions must not unwind back into native Lua code, so each callback catches
        // everything and reports it as a Lua error instead.
        try
        {
            // Builds a RoleData with its parameterless constructor; Lua reaches this through the
            // constructor hook that createTypeMetatable installs in reg, as in RoleData() in a
            // script.
            var o = new RoleData();
            // Pushes the new object and returns 1, so the Lua call yields exactly one value.
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            // Converts the full exception text, including the stack trace that ToString adds, into
            // a Lua error raised in the calling script.
            LuaDLL.luaL_error(l, e.ToString());
            // Gives the method an int on this path as well; nothing was pushed, so a count of 0
            // matches the stack.
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int InitSkillData(IntPtr l)
    {
        try
        {
            // Slot 1 holds the receiver when Lua uses colon syntax, as in role:InitSkillData(v).
            // If the value there is not a RoleData, the cast throws and the catch below reports
            // it.
            RoleData self = (RoleData)checkSelf(l);
            com.GardeVan.Protocol.HeroSkillPointView a1;
            // The argument comes from slot 2 because slot 1 is the receiver; a value of the wrong
            // type makes checkType throw, which ends in the catch.
            checkType<com.GardeVan.Protocol.HeroSkillPointView>(l, 2, out a1);
            self.InitSkillData(a1);
            // InitSkillData returns nothing, so nothing is pushed and the call reports 0 results.
            return 0;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int RefreshSkillData(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            // Takes no arguments, so only slot 1 is read; with 0 results reported, Lua drops
            // anything else left on the stack.
            self.RefreshSkillData();
            return 0;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int getRankName(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            var ret = self.getRankName();
            // Value-returning wrappers push the result and return 1. The count must match what was
            // pushed, because Lua takes that many values from the top of the stack as the call's
            // results.
            pushValue(l, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int getRankMoney(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            // Rank name, money and icon are three getters of the same shape; each call asks
            // RoleData again, and the wrapper caches nothing between calls.
            var ret = self.getRankMoney();
            pushValue(l, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int getRankIcon(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            var ret = self.getRankIcon();
            pushValue(l, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int GetModuleConfigByStateName(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            System.String a1;
            // The wrapper adds no check of the name it reads from slot 2. Any exception thrown
            // during the lookup in GetModuleConfigByStateName comes back to Lua as an error
            // through the catch.
            checkType(l, 2, out a1);
            var ret = self.GetModuleConfigByStateName(a1);
            pushValue(l, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int getRankSalaryItem(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            // getRankSalaryItem and getRankSalaryItem2 are bound as separate members, so Lua sees
            // two distinct functions under those exact names.
            var ret = self.getRankSalaryItem();
            pushValue(l, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int getRankSalaryItem2(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            var ret = self.getRankSalaryItem2();
            pushValue(l, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int GetHeroByTemplateId(IntPtr l)
    {
        try
        {
            // Heroes can be looked up two ways: by an Int32 template id here, or by a String id in
            // GetHeroByID below. Lua must pass the matching type to each.
            RoleData self = (RoleData)checkSelf(l);
            System.Int32 a1;
            checkType(l, 2, out a1);
            var ret = self.GetHeroByTemplateId(a1);
            pushValue(l, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int GetHeroByID(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            var ret = self.GetHeroByID(a1);
            pushValue(l, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int IsAutoLevelUp(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            var ret = self.IsAutoLevelUp();
            pushValue(l, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int GetLevelupNeedExp(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            var ret = self.GetLevelupNeedExp();
            pushValue(l, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int HasHeroIsWaking(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            var ret = self.HasHeroIsWaking();
            pushValue(l, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int GetRoleLevelUpConfig(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            System.Int32 a1;
            // The level to look up comes from slot 2, so role:GetRoleLevelUpConfig(10) puts 10
            // there and passes it through as a1.
            checkType(l, 2, out a1);
            var ret = self.GetRoleLevelUpConfig(a1);
            pushValue(l, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Rename(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            System.String a1;
            // The new name goes from slot 2 to RoleData.Rename without change. The wrapper checks
            // neither its length nor its content, so any such rules live in Rename.
            checkType(l, 2, out a1);
            self.Rename(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int RandomHero(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            // Each Lua call goes straight to RoleData, so a fresh pick is made on every call; the
            // wrapper keeps no result between calls.
            var ret = self.RandomHero();
            pushValue(l, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int RandomHeroInFormation(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            var ret = self.RandomHeroInFormation();
            // Differs from RandomHero only in the RoleData method it forwards to; arguments read
            // and results pushed are the same.
            pushValue(l, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int GetFormatableHeros(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            var ret = self.GetFormatableHeros();
            pushValue(l, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetActivityReaded(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            com.GardeVan.Protocol.ActivityAnnounceView a1;
            // The activity to mark is read from slot 2 as a typed ActivityAnnounceView, and the
            // call returns nothing to Lua.
            checkType<com.GardeVan.Protocol.ActivityAnnounceView>(l, 2, out a1);
            self.SetActivityReaded(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int GetMaxHeroLevel(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            var ret = self.GetMaxHeroLevel();
            pushValue(l, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int GetOpenedModules(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            System.Int32 a1;
            // The two integers are read in order from slots 2 and 3 and passed by position. For
            // example, role:GetOpenedModules(3, 7) calls GetOpenedModules(3, 7); swapping the
            // checkType slots would swap the arguments.
            checkType(l, 2, out a1);
            System.Int32 a2;
            checkType(l, 3, out a2);
            var ret = self.GetOpenedModules(a1, a2);
            pushValue(l, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int GetHeroList(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            // GetHeroList is a method call, while heroList further down is a field accessor; both
            // are bound, and Lua picks between them by name.
            var ret = self.GetHeroList();
            pushValue(l, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int LoadAllConfig(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            // LoadAllConfig takes no arguments and reports no result; any exception it throws
            // while loading comes back as a Lua error.
            self.LoadAllConfig();
            return 0;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int rolePropertyChange(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            com.GardeVan.Protocol.Property a1;
            // The change arrives as a typed protocol Property from slot 2 and is handed to
            // rolePropertyChange; nothing is pushed back.
            checkType<com.GardeVan.Protocol.Property>(l, 2, out a1);
            self.rolePropertyChange(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int strPropertyChange(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            System.String a1;
            // Two strings are read from slots 2 and 3 and passed in the same order. For example,
            // role:strPropertyChange("a", "b") gives a1 = "a" and a2 = "b".
            checkType(l, 2, out a1);
            System.String a2;
            checkType(l, 3, out a2);
            self.strPropertyChange(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int heroChange(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            com.GardeVan.Protocol.HeroView a1;
            // heroChange and heroAdd take the same HeroView type but call different RoleData
            // methods, so Lua must pick the function that fits the message.
            checkType<com.GardeVan.Protocol.HeroView>(l, 2, out a1);
            self.heroChange(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int heroAdd(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            com.GardeVan.Protocol.HeroView a1;
            checkType<com.GardeVan.Protocol.HeroView>(l, 2, out a1);
            self.heroAdd(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int showRenameUI(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            self.showRenameUI();
            return 0;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int getFreeHeroList(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            var ret = self.getFreeHeroList();
            pushValue(l, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int getFormationHeroList(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            var ret = self.getFormationHeroList();
            pushValue(l, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int rankList(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            com.GardeVan.Protocol.LoadingRankList a1;
            // The whole rank list message is passed to rankList in one call, with no result
            // returned.
            checkType<com.GardeVan.Protocol.LoadingRankList>(l, 2, out a1);
            self.rankList(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_OnNameChange(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            RoleData.DelegatePropertyChange v;
            // checkDelegate reads slot 2 and gives back an operation code, along with a delegate
            // built from the Lua function: 0 replaces, 1 adds and 2 removes, matching the branches
            // below.
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            // Assignment with op 0 drops every handler already attached, including handlers added
            // from C#. Any op other than 0, 1 or 2 leaves the field unchanged.
            if (op == 0) self.OnNameChange = v;
            else if (op == 1) self.OnNameChange += v;
            else if (op == 2) self.OnNameChange -= v;
            // Setters push nothing, so they return 0.
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_OnRmbyChange(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            RoleData.DelegatePropertyChange v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            // Removal with op 2 takes a handler off only when checkDelegate returns a delegate
            // equal to one added earlier; with no match, -= leaves the invocation list as it was.
            if (op == 0) self.OnRmbyChange = v;
            else if (op == 1) self.OnRmbyChange += v;
            else if (op == 2) self.OnRmbyChange -= v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_OnGoldChange(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            RoleData.DelegatePropertyChange v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            // Using += on a null delegate field yields the added delegate itself, so op 1 works
            // even before any handler has been attached.
            if (op == 0) self.OnGoldChange = v;
            else if (op == 1) self.OnGoldChange += v;
            else if (op == 2) self.OnGoldChange -= v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_OnExpChange(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            RoleData.DelegatePropertyChange v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0) self.OnExpChange = v;
            else if (op == 1) self.OnExpChange += v;
            else if (op == 2) self.OnExpChange -= v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_OnRoleLevelChange(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            RoleData.DelegatePropertyChange v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0) self.OnRoleLevelChange = v;
            else if (op == 1) self.OnRoleLevelChange += v;
            else if (op == 2) self.OnRoleLevelChange -= v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_OnRoleVIPChange(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            RoleData.DelegatePropertyChange v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0) self.OnRoleVIPChange = v;
            else if (op == 1) self.OnRoleVIPChange += v;
            else if (op == 2) self.OnRoleVIPChange -= v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_OnRoleRankChange(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            RoleData.DelegatePropertyChange v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0) self.OnRoleRankChange = v;
            else if (op == 1) self.OnRoleRankChange += v;
            else if (op == 2) self.OnRoleRankChange -= v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_OnRoleFirstCharge(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            RoleData.DelegatePropertyChange v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0) self.OnRoleFirstCharge = v;
            else if (op == 1) self.OnRoleFirstCharge += v;
            else if (op == 2) self.OnRoleFirstCharge -= v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_OnHeroChange(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            // OnHeroChange uses DelegateHeroChange rather than DelegatePropertyChange, so
            // checkDelegate builds a delegate of that signature from the Lua function.
            RoleData.DelegateHeroChange v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0) self.OnHeroChange = v;
            else if (op == 1) self.OnHeroChange += v;
            else if (op == 2) self.OnHeroChange -= v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_OnCurrentHeroChange(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            // OnCurrentHeroChange, OnCurrentHeroChangeFront and OnEquipeChange all share the
            // DelegateCurrentHeroChange type, so one Lua handler shape fits all three.
            RoleData.DelegateCurrentHeroChange v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0) self.OnCurrentHeroChange = v;
            else if (op == 1) self.OnCurrentHeroChange += v;
            else if (op == 2) self.OnCurrentHeroChange -= v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_OnCurrentHeroChangeFront(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            RoleData.DelegateCurrentHeroChange v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0) self.OnCurrentHeroChangeFront = v;
            else if (op == 1) self.OnCurrentHeroChangeFront += v;
            else if (op == 2) self.OnCurrentHeroChangeFront -= v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_OnEquipeChange(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            RoleData.DelegateCurrentHeroChange v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0) self.OnEquipeChange = v;
            else if (op == 1) self.OnEquipeChange += v;
            else if (op == 2) self.OnEquipeChange -= v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_OnHeroAdd(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            // OnHeroAdd has its own DelegateHeroAdd type, separate from the change delegates.
            RoleData.DelegateHeroAdd v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0) self.OnHeroAdd = v;
            else if (op == 1) self.OnHeroAdd += v;
            else if (op == 2) self.OnHeroAdd -= v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_eventHeroChange(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            // eventHeroChange has the same DelegateHeroChange type as OnHeroChange but is a
            // separate field, so attaching a handler to one does not attach it to the other.
            RoleData.DelegateHeroChange v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0) self.eventHeroChange = v;
            else if (op == 1) self.eventHeroChange += v;
            else if (op == 2) self.eventHeroChange -= v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_LuaOnRoleChange(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            // Unlike the delegate fields above, the LuaEvent fields have both a getter and a
            // setter, so Lua can read the current event object back.
            pushValue(l, self.LuaOnRoleChange);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_LuaOnRoleChange(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            LuaEvent v;
            // A plain assignment with no op code: the LuaEvent read from slot 2 replaces the
            // field's reference outright, unlike the add and remove forms of the delegate setters.
            checkType<LuaEvent>(l, 2, out v);
            self.LuaOnRoleChange = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_LuaOnExtendChange(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            pushValue(l, self.LuaOnExtendChange);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_LuaOnExtendChange(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            LuaEvent v;
            checkType<LuaEvent>(l, 2, out v);
            self.LuaOnExtendChange = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_LuaOnRoleChangeFirst(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            pushValue(l, self.LuaOnRoleChangeFirst);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_LuaOnRoleChangeFirst(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            LuaEvent v;
            checkType<LuaEvent>(l, 2, out v);
            self.LuaOnRoleChangeFirst = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_LuaOnHeroChange(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            pushValue(l, self.LuaOnHeroChange);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_LuaOnHeroChange(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            LuaEvent v;
            checkType<LuaEvent>(l, 2, out v);
            self.LuaOnHeroChange = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_roleView(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            pushValue(l, self.roleView);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_roleView(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            com.GardeVan.Protocol.RoleView v;
            // A replacement RoleView must come from slot 2 as a typed protocol object; the wrapper
            // assigns it and reports no result.
            checkType<com.GardeVan.Protocol.RoleView>(l, 2, out v);
            self.roleView = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_extendData(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            pushValue(l, self.extendData);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_extendData(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            SLua.LuaTable v;
            // extendData holds a reference to a Lua table, read with the LuaTable overload of
            // checkType rather than the generic one used for C# types.
            checkType(l, 2, out v);
            self.extendData = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_isAtlas(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            pushValue(l, self.isAtlas);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_isAtlas(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            System.Boolean v;
            checkType(l, 2, out v);
            self.isAtlas = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_heroList(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            pushValue(l, self.heroList);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_heroList(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            System.Collections.Generic.List<HeroData> v;
            // This wrapper only assigns heroList; it touches neither heroIndexMap nor
            // pendingHeroChange.
            checkType<System.Collections.Generic.List<HeroData>>(l, 2, out v);
            self.heroList = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_heroIndexMap(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            pushValue(l, self.heroIndexMap);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_heroIndexMap(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            System.Collections.Generic.Dictionary<System.String,HeroData> v;
            // heroIndexMap is keyed by String, the same key type GetHeroByID takes.
            checkType<System.Collections.Generic.Dictionary<System.String,HeroData>>(l, 2, out v);
            self.heroIndexMap = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_items(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            pushValue(l, self.items);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_items(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            System.Collections.Generic.Dictionary<System.String,com.GardeVan.Protocol.ItemView> v;
            // items is also a String-keyed map, holding protocol ItemView values.
            checkType<System.Collections.Generic.Dictionary<System.String,com.GardeVan.Protocol.ItemView>>(l, 2, out v);
            self.items = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_pendingHeroChange(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            pushValue(l, self.pendingHeroChange);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_pendingHeroChange(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            System.Collections.Generic.List<com.GardeVan.Protocol.HeroView> v;
            // pendingHeroChange is a list of HeroView messages, the same type that heroChange and
            // heroAdd accept.
            checkType<System.Collections.Generic.List<com.GardeVan.Protocol.HeroView>>(l, 2, out v);
            self.pendingHeroChange = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_skillPointConfig(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            pushValue(l, self.skillPointConfig);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_skillPointConfig(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            HeroSkillPointConfig v;
            // Setting skillPointConfig from Lua assigns the object directly; the wrapper calls
            // neither InitSkillData nor RefreshSkillData.
            checkType<HeroSkillPointConfig>(l, 2, out v);
            self.skillPointConfig = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_skillData(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            pushValue(l, self.skillData);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_skillData(IntPtr l)
    {
        try
        {
            RoleData self = (RoleData)checkSelf(l);
            HeroSkillData v;
            // Setting skillData from Lua replaces the object directly, with the same typed check
            // as the other C# class fields.
            checkType<HeroSkillData>(l, 2, out v);
            self.skillData = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
	/// <summary>
	/// Must run once for each Lua state before scripts use RoleData. The order is fixed: open the
	/// type table, add the members, then create the metatable, which finishes the table.
	/// </summary>
	static public void reg(IntPtr l)
	{
		// Opens the table named RoleData that the addMember calls below fill in.
		getTypeTable(l,"RoleData");
		// Method entries take the name of the C# function passed in, so renaming a wrapper method
		// changes the name Lua sees.
		addMember(l,InitSkillData);
		addMember(l,RefreshSkillData);
		addMember(l,getRankName);
		addMember(l,getRankMoney);
		addMember(l,getRankIcon);
		addMember(l,GetModuleConfigByStateName);
		addMember(l,getRankSalaryItem);
		addMember(l,getRankSalaryItem2);
		addMember(l,GetHeroByTemplateId);
		addMember(l,GetHeroByID);
		addMember(l,IsAutoLevelUp);
		addMember(l,GetLevelupNeedExp);
		addMember(l,HasHeroIsWaking);
		addMember(l,GetRoleLevelUpConfig);
		addMember(l,Rename);
		addMember(l,RandomHero);
		addMember(l,RandomHeroInFormation);
		addMember(l,GetFormatableHeros);
		addMember(l,SetActivityReaded);
		addMember(l,GetMaxHeroLevel);
		addMember(l,GetOpenedModules);
		addMember(l,GetHeroList);
		addMember(l,LoadAllConfig);
		addMember(l,rolePropertyChange);
		addMember(l,strPropertyChange);
		addMember(l,heroChange);
		addMember(l,heroAdd);
		addMember(l,showRenameUI);
		addMember(l,getFreeHeroList);
		addMember(l,getFormationHeroList);
		addMember(l,rankList);
		// Delegate members get a null getter, so Lua can assign, add or remove handlers but cannot
		// read the delegate back. The final true marks each one as an instance member.
		addMember(l,"OnNameChange",null,set_OnNameChange,true);
		addMember(l,"OnRmbyChange",null,set_OnRmbyChange,true);
		addMember(l,"OnGoldChange",null,set_OnGoldChange,true);
		addMember(l,"OnExpChange",null,set_OnExpChange,true);
		addMember(l,"OnRoleLevelChange",null,set_OnRoleLevelChange,true);
		addMember(l,"OnRoleVIPChange",null,set_OnRoleVIPChange,true);
		addMember(l,"OnRoleRankChange",null,set_OnRoleRankChange,true);
		addMember(l,"OnRoleFirstCharge",null,set_OnRoleFirstCharge,true);
		addMember(l,"OnHeroChange",null,set_OnHeroChange,true);
		addMember(l,"OnCurrentHeroChange",null,set_OnCurrentHeroChange,true);
		addMember(l,"OnCurrentHeroChangeFront",null,set_OnCurrentHeroChangeFront,true);
		addMember(l,"OnEquipeChange",null,set_OnEquipeChange,true);
		addMember(l,"OnHeroAdd",null,set_OnHeroAdd,true);
		addMember(l,"eventHeroChange",null,set_eventHeroChange,true);
		// The LuaEvent and data members have both accessors, so reads and writes from Lua go
		// through the get_ and set_ wrappers above.
		addMember(l,"LuaOnRoleChange",get_LuaOnRoleChange,set_LuaOnRoleChange,true);
		addMember(l,"LuaOnExtendChange",get_LuaOnExtendChange,set_LuaOnExtendChange,true);
		addMember(l,"LuaOnRoleChangeFirst",get_LuaOnRoleChangeFirst,set_LuaOnRoleChangeFirst,true);
		addMember(l,"LuaOnHeroChange",get_LuaOnHeroChange,set_LuaOnHeroChange,true);
		addMember(l,"roleView",get_roleView,set_roleView,true);
		addMember(l,"extendData",get_extendData,set_extendData,true);
		addMember(l,"isAtlas",get_isAtlas,set_isAtlas,true);
		addMember(l,"heroList",get_heroList,set_heroList,true);
		addMember(l,"heroIndexMap",get_heroIndexMap,set_heroIndexMap,true);
		addMember(l,"items",get_items,set_items,true);
		addMember(l,"pendingHeroChange",get_pendingHeroChange,set_pendingHeroChange,true);
		addMember(l,"skillPointConfig",get_skillPointConfig,set_skillPointConfig,true);
		addMember(l,"skillData",get_skillData,set_skillData,true);
		// Attaches the constructor callback and the C# type to the table, so RoleData() works in
		// Lua and RoleData objects pushed to Lua get this metatable.
		createTypeMetatable(l,constructor, typeof(RoleData));
	}
}
