/*
 * Exposes FormationDetail to Lua through SLua. Each callback reads its arguments off the Lua stack
 * with checkType, calls the matching C# member, pushes any result with pushValue and returns how
 * many values it pushed: 1 for a result and 0 for a setter. Instance callbacks get the object at
 * stack index 1 through checkSelf and their arguments from index 2 on, while the _s callbacks are
 * static and start at index 1. Any exception becomes a Lua error carrying the exception text. reg
 * fills the FormationDetail type table and then creates its metatable with constructor.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using SLua;
using com.GardeVan.Protocol;
using XSangoCommon.Plugin;

/// <summary>
/// Every callback here shares one shape, so a new member needs its callback written the same way
/// and a matching addMember line in reg.
/// </summary>
public class Lua_FormationDetail : LuaObject {
    /// <summary>
    /// The attribute lets this static method be handed to native Lua code as a LuaCSFunction
    /// callback.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            // A new detail starts with heros null, so from Lua its hero lookups return null and
            // its list properties return empty lists until heros is set.
            FormationDetail detail = new FormationDetail();
            pushValue(l, detail);
            return 1;
        } catch (Exception e) {
            // Turns any managed exception, including a failed argument check, into a Lua error
            // whose message is the exception text.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetHeroDataByHeroId(IntPtr l) {
        try {
            // checkSelf takes the receiver at stack index 1, which a Lua colon call supplies, and
            // the cast expects a FormationDetail there.
            FormationDetail self = (FormationDetail)checkSelf(l);
            string heroId;
            // The hero id string is the first real argument, at stack index 2.
            checkType(l, 2, out heroId);
            HeroData ret = self.GetHeroDataByHeroId(heroId);
            // Pushed even when null, which is how a missing hero reaches Lua.
            pushValue(l, ret);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetHeroData(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            int position;
            // Position is read as an int and turned into its string key inside GetHeroData.
            checkType(l, 2, out position);
            HeroData ret = self.GetHeroData(position);
            // A position with no entry gives null, which is pushed as the result.
            pushValue(l, ret);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int inSoloPos(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            string heroIdOrFeId;
            checkType(l, 2, out heroIdOrFeId);
            // Returns the bool from the two-slot solo check, which matches heroId
            // case-sensitively.
            bool ret = self.inSoloPos(heroIdOrFeId);
            pushValue(l, ret);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetSoloHero(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            // Takes no argument beyond the receiver.
            HeroData ret = self.GetSoloHero();
            pushValue(l, ret);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetSoloHeroByID(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            int id;
            // The id is compared with the integer HeroId of the PVP single slot first, then the
            // single slot.
            checkType(l, 2, out id);
            HeroData ret = self.GetSoloHeroByID(id);
            pushValue(l, ret);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetSoloHeroIDs(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            List<int> ret = self.GetSoloHeroIDs();
            // Pushes the two-element list of slot hero ids, with 0 for an empty slot.
            pushValue(l, ret);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetOneSoloHeroUnit(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            int position;
            // Position sits at index 2 and the hero data at index 3, matching the C# parameter
            // order.
            checkType(l, 2, out position);
            HeroData heroData;
            checkType(l, 3, out heroData);
            // GetOneSoloHeroUnit reads heroData fields directly, so the hero passed at index 3 is
            // expected to be set.
            DuelUnitView ret = self.GetOneSoloHeroUnit(position, heroData);
            pushValue(l, ret);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int getSoloHeroProp(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            HeroData heroData;
            checkType(l, 2, out heroData);
            // Only the hero data is read, so calls from Lua always use the default and include
            // hero relationship properties.
            XSangoUnitProperties ret = self.getSoloHeroProp(heroData);
            pushValue(l, ret);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GenerateMyDetailInfo_s(IntPtr l) {
        try {
            Formation formation;
            // Static call, so there is no receiver and the formation is the first stack value, at
            // index 1.
            checkType(l, 1, out formation);
            FormationDetail ret = FormationDetail.GenerateMyDetailInfo(formation);
            // Pushes null when the formation argument was null, since GenerateMyDetailInfo returns
            // null then.
            pushValue(l, ret);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int FromPvpOpponentFormationView_s(IntPtr l) {
        try {
            PvpOpponentFormationView pvpView;
            // The seven arguments are read from indices 1 to 7 in the same order as the C#
            // parameters, so Lua callers pass them in that order.
            checkType(l, 1, out pvpView);
            string roleHead;
            checkType(l, 2, out roleHead);
            string roleHeadFram;
            checkType(l, 3, out roleHeadFram);
            string guildName;
            checkType(l, 4, out guildName);
            int roleVip;
            checkType(l, 5, out roleVip);
            int roleSex;
            checkType(l, 6, out roleSex);
            int roleFightVal;
            checkType(l, 7, out roleFightVal);
            FormationDetail ret = FormationDetail.FromPvpOpponentFormationView(pvpView, roleHead, roleHeadFram, guildName, roleVip, roleSex, roleFightVal);
            // Pushes null when the view argument was null.
            pushValue(l, ret);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_roleID(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            // Getter pattern shared by every field: push the current field value and report one
            // result.
            pushValue(l, self.roleID);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_roleID(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            string value;
            // Setter pattern shared by every field: the new value is at index 2, after the
            // receiver.
            checkType(l, 2, out value);
            self.roleID = value;
            // No value is returned to Lua from a setter.
            return 0;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_roleName(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            pushValue(l, self.roleName);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_roleName(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            string value;
            checkType(l, 2, out value);
            self.roleName = value;
            return 0;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_roleHead(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            pushValue(l, self.roleHead);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_roleHead(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            string value;
            checkType(l, 2, out value);
            self.roleHead = value;
            return 0;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_roleHeadFrame(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            pushValue(l, self.roleHeadFrame);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_roleHeadFrame(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            string value;
            checkType(l, 2, out value);
            self.roleHeadFrame = value;
            return 0;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_roleVip(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            pushValue(l, self.roleVip);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_roleVip(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            int value;
            checkType(l, 2, out value);
            // Only the VIP field changes; no other profile value is recomputed.
            self.roleVip = value;
            return 0;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_roleSex(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            pushValue(l, self.roleSex);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_roleSex(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            int value;
            checkType(l, 2, out value);
            self.roleSex = value;
            return 0;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_roleLevel(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            pushValue(l, self.roleLevel);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_roleLevel(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            int value;
            checkType(l, 2, out value);
            self.roleLevel = value;
            return 0;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_roleFightVal(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            pushValue(l, self.roleFightVal);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_roleFightVal(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            int value;
            checkType(l, 2, out value);
            // Sets the stored fight value only; it is not recomputed from the heroes.
            self.roleFightVal = value;
            return 0;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_roleServerShowID(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            pushValue(l, self.roleServerShowID);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_roleServerShowID(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            int value;
            checkType(l, 2, out value);
            // Writes only the display server ID; roleServerName is set separately and is not kept
            // in step.
            self.roleServerShowID = value;
            return 0;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_roleServerName(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            // Server name is pushed as stored, from RoleInfo.batheName or serverView.batheName
            // depending on which builder filled it.
            pushValue(l, self.roleServerName);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_roleServerName(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            string value;
            checkType(l, 2, out value);
            self.roleServerName = value;
            return 0;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_roleGuildName(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            // Guild name is set by GenerateMyDetailInfo from RoleInfo or passed in to
            // FromPvpOpponentFormationView.
            pushValue(l, self.roleGuildName);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_roleGuildName(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            string value;
            checkType(l, 2, out value);
            self.roleGuildName = value;
            return 0;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_formation(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            // Pushes the Formation object held by the detail.
            pushValue(l, self.formation);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_formation(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            Formation value;
            checkType(l, 2, out value);
            // Replaces the formation reference only. heros is left as it is, so the two can stop
            // describing the same lineup.
            self.formation = value;
            return 0;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_heros(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            // Pushes the position-keyed dictionary held in heros.
            pushValue(l, self.heros);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_heros(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            Dictionary<string, HeroData> value;
            // The new dictionary becomes the source for every lookup. Entries must use decimal
            // position keys such as "0" to "5" to be found by GetHeroData and formationHeroList.
            checkType(l, 2, out value);
            self.heros = value;
            return 0;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_heroList(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            // heroList builds a new list on each read, so changes Lua makes to it do not reach
            // heros.
            pushValue(l, self.heroList);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_formationHeroList(IntPtr l) {
        try {
            FormationDetail self = (FormationDetail)checkSelf(l);
            // Pushes the heroes in positions 0 to 5, with empty slots skipped.
            pushValue(l, self.formationHeroList);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    public static void reg(IntPtr l) {
        // Opens the type table named FormationDetail that the following addMember calls fill.
        getTypeTable(l, "FormationDetail");
        // Methods are registered under their C# callback names, which are the names Lua sees.
        addMember(l, GetHeroDataByHeroId);
        addMember(l, GetHeroData);
        addMember(l, inSoloPos);
        addMember(l, GetSoloHero);
        addMember(l, GetSoloHeroByID);
        addMember(l, GetSoloHeroIDs);
        addMember(l, GetOneSoloHeroUnit);
        addMember(l, getSoloHeroProp);
        // The two static builders are registered from their _s callbacks.
        addMember(l, GenerateMyDetailInfo_s);
        addMember(l, FromPvpOpponentFormationView_s);
        // Each field gets its getter and setter under the field name, and the final true marks it
        // as an instance member.
        addMember(l, "roleID", get_roleID, set_roleID, true);
        addMember(l, "roleName", get_roleName, set_roleName, true);
        addMember(l, "roleHead", get_roleHead, set_roleHead, true);
        addMember(l, "roleHeadFrame", get_roleHeadFrame, set_roleHeadFrame, true);
        addMember(l, "roleVip", get_roleVip, set_roleVip, true);
        addMember(l, "roleSex", get_roleSex, set_roleSex, true);
        addMember(l, "roleLevel", get_roleLevel, set_roleLevel, true);
        addMember(l, "roleFightVal", get_roleFightVal, set_roleFightVal, true);
        addMember(l, "roleServerShowID", get_roleServerShowID, set_roleServerShowID, true);
        addMember(l, "roleServerName", get_roleServerName, set_roleServerName, true);
        addMember(l, "roleGuildName", get_roleGuildName, set_roleGuildName, true);
        addMember(l, "formation", get_formation, set_formation, true);
        addMember(l, "heros", get_heros, set_heros, true);
        // A null setter leaves heroList and formationHeroList readable but not writable from Lua.
        addMember(l, "heroList", get_heroList, null, true);
        addMember(l, "formationHeroList", get_formationHeroList, null, true);
        // Runs last, after all members are added, and makes constructor the Lua-side way to create
        // a FormationDetail.
        createTypeMetatable(l, constructor, typeof(FormationDetail));
    }
}
