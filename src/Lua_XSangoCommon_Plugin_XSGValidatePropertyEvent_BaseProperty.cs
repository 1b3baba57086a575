/*
 * Publishes the XSangoCommon.Plugin.XSGValidatePropertyEvent.BaseProperty enum to Lua as a table
 * of named integer constants. Once reg has run, scripts can refer to a property by name (for
 * example HPMax is 0) instead of using raw numbers. reg must run against a live Lua state. It
 * leaves the Lua stack as it found it, because the table it fills is popped at the end.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_XSangoCommon_Plugin_XSGValidatePropertyEvent_BaseProperty : LuaObject{
	public Lua_XSangoCommon_Plugin_XSGValidatePropertyEvent_BaseProperty()
	{
	}
	static public void reg(IntPtr l) {
		// getEnumTable leaves the table for this dotted name on top of the stack, and each
		// addMember below writes one name-to-integer field into it. Each integer must match the C#
		// enum member's value, or scripts will pass a different property than the one named.
		getEnumTable(l,"XSangoCommon.Plugin.XSGValidatePropertyEvent.BaseProperty");
		addMember(l,0,"HPMax");
		addMember(l,1,"PhysicsAttack");
		addMember(l,2,"PhysicsDefense");
		addMember(l,3,"MagicAttack");
		addMember(l,4,"MagicDefence");
		addMember(l,5,"CriticalStrike");
		addMember(l,6,"CriticalStrikeRate");
		addMember(l,7,"CriticalStrikeDefense");
		addMember(l,8,"CriticalStrikeDefenseRate");
		addMember(l,9,"RecoverHPStage");
		addMember(l,10,"HitRate");
		addMember(l,11,"DodgeRate");
		addMember(l,12,"AttackSpeedRate");
		addMember(l,13,"ReducePhysicsDefense");
		addMember(l,14,"ReduceMagicDefense");
		addMember(l,15,"RecoverMPStage");
		addMember(l,16,"MPMax");
		addMember(l,17,"MPMaxReduceRate");
		addMember(l,18,"MPExtra");
		addMember(l,19,"KillRewardMP");
		addMember(l,20,"CricalStrikeDamageRate");
		addMember(l,21,"CricalStrikeDamageAddRate");
		addMember(l,22,"CricalStrikeDamageReduceRate");
		addMember(l,23,"CureAllAddRate");
		addMember(l,24,"MoveSpeedRate");
		addMember(l,25,"AbsorbHP");
		addMember(l,26,"StealMP");
		addMember(l,27,"ImmuneState");
		addMember(l,28,"ReboundPhyAtt");
		addMember(l,29,"AbsorbPhyAtt");
		addMember(l,30,"AbsorbMagAtt");
		addMember(l,31,"AddAllSkillLv");
		addMember(l,32,"LaunchSkillInterval");
		addMember(l,33,"LaunchSkillIntervalRate");
		addMember(l,34,"HurtPoro");
		addMember(l,35,"DefPoro");
		addMember(l,36,"MagicHurtPoro");
		addMember(l,37,"MagicDefPoro");
		addMember(l,38,"CurePoro");
		addMember(l,39,"HealPoro");
		addMember(l,40,"CombatValue");
		addMember(l,41,"RebirthTimeMS");
		addMember(l,42,"RebirthTimes");
		addMember(l,43,"ChangeBuffLifetime");
		addMember(l,44,"DeadAwardMP");
		addMember(l,45,"IsLaunchSkillAwardMP");
		// Pops the enum table that getEnumTable pushed, so the stack is balanced when reg returns.
		LuaDLL.lua_pop(l, 1);
	}
}
