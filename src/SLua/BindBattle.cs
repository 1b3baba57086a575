/*
 * Hands one native Lua state handle, l, to a long, fixed sequence of static reg calls on Lua_
 * wrapper classes. These cover battle, skill, buff, trigger, hate-system and unit types from the
 * CommonAI and XSangoCommon namespaces, plus a few types without a namespace prefix. BindBattle
 * keeps no state, and all of its work happens in the static Bind. Bind neither checks nor stores
 * the handle; it only passes it on.
 */
using System;
using XSangoCommon.Plugin;
using CommonAIClient;
using UnityEngine;

namespace SLua
{
	[LuaBinder(4)]
	public class BindBattle
	{
		/// <summary>
		/// Empty constructor; Bind is static, so callers do not need an instance.
		/// </summary>
		public BindBattle()
		{
		}
		/// <summary>
		/// Calls each wrapper's reg exactly once, one after another on the calling thread, with the
		/// same l. If any reg throws, the calls listed after it do not run.
		/// </summary>
		public static void Bind(IntPtr l)
		{
			Lua_CommonAI_Zone_Instance_Formula_AttackSource.reg(l);
			Lua_CommonAI_Zone_Instance_InstanceZoneObject.reg(l);
			Lua_CommonAI_Zone_Instance_InstanceUnit.reg(l);
			Lua_CommonAI_Zone_LaunchSkill.reg(l);
			Lua_CommonAI_Zone_SkillTemplate.reg(l);
			Lua_XSangoCommon_Plugin_XSangoVirtualUnit_UnitBattleStatus.reg(l);
			Lua_XSangoCommon_Plugin_XSangoAttackProperties_XSangoAttackPropType.reg(l);
			Lua_XSangoCommon_Plugin_XSangoBuffProperties_XSangoBuffType.reg(l);
			Lua_XSangoCommon_Plugin_XSangoBuffProperties_XSGTriggerType.reg(l);
			Lua_XSangoCommon_Plugin_XSangoSkillType.reg(l);
			Lua_XSangoCommon_Plugin_XSangoSkillAbility.reg(l);
			Lua_XSangoCommon_Plugin_XSGListenerAdapter_ListenerType.reg(l);
			Lua_XSangoCommon_Plugin_XSGLuaSkillData_InterceptType.reg(l);
			Lua_XSangoCommon_Plugin_XSGLuaSkillData_CompmentType.reg(l);
			Lua_XSangoCommon_Plugin_XSGLuaSkillData_AttackMode.reg(l);
			Lua_XSangoCommon_Zone_XSGHateSystemHelper_CompareType.reg(l);
			Lua_XSangoCommon_Plugin_XSGSkillTemplateHelper.reg(l);
			Lua_XSangoCommon_Plugin_XSangoUnitProperties.reg(l);
			Lua_XSangoCommon_Plugin_XSangoBuffProperties.reg(l);
			Lua_XSangoCommon_Plugin_XSangoSpellProperties.reg(l);
			Lua_XSangoCommon_Plugin_XSangoSkillProperties.reg(l);
			Lua_CommonAI_Zone_UnitTriggers_AbstractTriggerEvent.reg(l);
			Lua_CommonAI_Zone_UnitTriggerTemplate.reg(l);
			Lua_CommonAI_Zone_UnitTriggers_OnAttackTrigger.reg(l);
			Lua_CommonAI_Zone_UnitTriggers_OnDamageHpChanged.reg(l);
			Lua_CommonAI_Zone_UnitTriggers_OnDamageHpPctChanged.reg(l);
			Lua_XSangoCommon_Plugin_XSGFormulaHelper.reg(l);
			Lua_XSangoCommon_Plugin_XSangoVirtualUnit.reg(l);
			Lua_XSangoCommon_Plugin_FlyWordTips.reg(l);
			Lua_XSangoCommon_Plugin_XSGFlyWordType.reg(l);
			Lua_XSangoCommon_Plugin_XSGEvent.reg(l);
			Lua_XSangoCommon_Plugin_XSGLogger.reg(l);
			Lua_XSangoCommon_Plugin_XSGLuaSkillData.reg(l);
			Lua_XSangoCommon_Plugin_XSGListenerAdapter.reg(l);
			Lua_XSangoCommon_Plugin_XSGValidateHPEvent.reg(l);
			Lua_XSangoCommon_Plugin_XSGValidateHPEvent_HPChange.reg(l);
			Lua_XSangoCommon_Plugin_XSGValidateMPEvent.reg(l);
			Lua_XSangoCommon_Plugin_XSGValidateMPEvent_MPChange.reg(l);
			Lua_XSangoCommon_Plugin_XSGValidatePropertyEvent.reg(l);
			Lua_XSangoCommon_Plugin_XSGValidatePropertyEvent_BaseProperty.reg(l);
			Lua_CommonAI_Zone_LaunchSpell.reg(l);
			Lua_CommonAI_RTS_Vector2.reg(l);
			Lua_XSangoCommon_Zone_XSangoUnit.reg(l);
			// StateGuard, nested in XSangoUnit, has its own wrapper and its own reg call, placed
			// directly after the call for its outer type.
			Lua_XSangoCommon_Zone_XSangoUnit_StateGuard.reg(l);
			Lua_CommonAI_Zone_Helper_HateSystem.reg(l);
			Lua_XSangoCommon_Zone_XSangoHateSystem.reg(l);
			Lua_Util.reg(l);
			Lua_BattleMgr.reg(l);
			Lua_U3DZoneUnit.reg(l);
			Lua_CommonLang_BitSet64.reg(l);
			// Adding a wrapper means adding one reg(l) line to this list; nothing in this method
			// discovers wrappers on its own.
			Lua_XSangoCommon_Zone_BuffData.reg(l);
		}
	}
}
