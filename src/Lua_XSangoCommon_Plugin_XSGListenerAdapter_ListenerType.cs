/// <summary>
/// Registers ListenerType as a Lua enum table that maps each name to its integer value, then pops
/// that table off the stack once registration is done.
/// </summary>
public class Lua_XSangoCommon_Plugin_XSGListenerAdapter_ListenerType : SLua.LuaObject {

    public Lua_XSangoCommon_Plugin_XSGListenerAdapter_ListenerType() {
    }
    public static void reg(System.IntPtr l) {
        SLua.LuaObject.getEnumTable(l,"XSangoCommon.Plugin.XSGListenerAdapter.ListenerType");
        // These numbers are what scripts pass to AddListener's checkEnum slot, so they must match
        // the C# enum's values.
        SLua.LuaObject.addMember(l,0,"None");
        SLua.LuaObject.addMember(l,1,"OnUnitDead");
        SLua.LuaObject.addMember(l,2,"OnEnemyDead");
        SLua.LuaObject.addMember(l,3,"OnAllianceDead");
        SLua.LuaObject.addMember(l,4,"OnSelfUnitRebirth");
        SLua.LuaObject.addMember(l,5,"OnRebirthBegion");
        SLua.LuaObject.addMember(l,6,"OnFatalDeadHit");
        SLua.LuaObject.addMember(l,7,"OnRescueEnter");
        // Pops the table that getEnumTable left on the stack, so registration leaves the stack as
        // it found it.
        LuaInterface.LuaDLL.lua_pop(l, 1);
    }
}
