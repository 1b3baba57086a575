// Stand-in for the game's battle plug-in XSangoCommon.Plugin (maker's library): XSangoVirtualUnit, the battle
// formulas of one unit (damage, critical hits, dodging, anger gain, buff effects, rebirth), and
// XSGFormulaHelper, the shared formula entry the battle Lua also calls. Plain formulas: damage is attack reduced
// by defence, a critical hit multiplies it, a dodge avoids it; random draws come from the zone's seeded random.
using System;
using System.Collections.Generic;
using CommonAI.Zone;
using CommonAI.Zone.Instance;
using CommonAI.Zone.Instance.Formula;
using CommonAI.Zone.ZoneEditor;
using XSangoCommon.Zone;

namespace XSangoCommon.Plugin
{
	public class XSangoVirtualUnit
	{
		public enum UnitBattleStatus
		{
			eHitAble = 0,
			eMiss = 1,
			eImmunity = 2,
			eNone = 3,
			eDodge = 4,
			eLOCKHP = 5,
			eABSORB = 6,
			eTrans = 7,
		}

		/// <summary>Anger for each blow dealt, each blow taken and each kill.</summary>
		public static readonly int NORMAL_ATTACK_MP = 100;
		public static readonly int NORMAL_HIT_MP = 50;
		public static readonly int KILL_REWARD_MP = 200;
		/// <summary>Base of all rates (hit, dodge, critical, pierce, bonus rates): 10000 is 100%.</summary>
		public static readonly float PERPER = 10000f;
		/// <summary>Chance to miss: (dodge - hit) * COEFFICIENT_2, at most COEFFICIENT_1 (of PERPER).</summary>
		public static readonly float HIT_COEFFICIENT_1 = 5000f;
		public static readonly float HIT_COEFFICIENT_2 = 1f;
		/// <summary>Defence keeps CONST1 / (CONST1 + def * CONST2) of a blow.</summary>
		public static readonly float PHY_DEFENCE_CONST1 = 100f;
		public static readonly float PHY_DEFENCE_CONST2 = 1f;
		public static readonly float MAG_DEFENCE_CONST1 = 100f;
		public static readonly float MAG_DEFENCE_CONST2 = 1f;
		/// <summary>Critical chance: CONST1 + (crit rate - crit defence rate) * CONST2; damage rate CONST3 + (add - reduce) * CONST4 (of PERPER).</summary>
		public static readonly float CRIT_CONST1 = 0f;
		public static readonly float CRIT_CONST2 = 1f;
		public static readonly float CRIT_CONST3 = 15000f;
		public static readonly float CRIT_CONST4 = 1f;
		/// <summary>Share of attack a physical, or magic, blow deals, and of armour that counts (of PERPER).</summary>
		public static readonly float PHY_DAMAGE = 10000f;
		public static readonly float ARMOR_EF = 10000f;
		public static readonly float MAGIC_DAMAGE = 10000f;

		private readonly InstanceUnit unit;
		private readonly UnitInfo info;
		private readonly XSangoUnitProperties prop;
		private readonly List<int> buffRemoveList = new List<int>();
		private readonly List<XSGListenerAdapter> listeners = new List<XSGListenerAdapter>();
		private readonly List<XSangoUnit> haloTargets = new List<XSangoUnit>();
		private int rebirthTimes;
		private int rebirthTimeMS;
		private bool rebirthPending;

		public bool hasStunBuff;
		public bool hasNOMOVEBuff;
		public bool hasNOPOWERBuff;
		public bool hasNOCONTROLBuff;
		public bool hasSCOFFBuff;
		public bool hasSilenceBuff;
		public bool hasInvincibleBuff;
		public bool hasFearBuff;

		public XSangoVirtualUnit(InstanceUnit unit, UnitInfo info, XSangoUnitProperties prop)
		{
			this.unit = unit;
			this.info = info;
			this.prop = prop ?? new XSangoUnitProperties();
			mMirrorProp = (XSangoUnitProperties)this.prop.Clone();
			rebirthTimes = this.prop.rebirthTimes;
			rebirthTimeMS = this.prop.rebirthTimeMS;
		}

		public UnitInfo mInfo { get { return info; } }
		public InstanceUnit mUnit { get { return unit; } }
		public XSangoUnitProperties mProp { get { return prop; } }
		/// <summary>The unit's values as the battle has changed them (buffs included).</summary>
		public XSangoUnitProperties mMirrorProp { get; set; }
		public bool IsLockHP { get; set; }

		public XSangoScene XSGScene
		{
			get { return XSangoScene.Of(unit.Parent); }
		}

		public bool IsImmunityInvincible { get { return hasInvincibleBuff; } }
		public bool IsImmunityDamage { get { return hasInvincibleBuff || hasBuffType(XSangoBuffProperties.XSangoBuffType.ImmuneDamage); } }
		public bool IsImmunityPhysicDamage { get { return hasBuffType(XSangoBuffProperties.XSangoBuffType.eIMP); } }
		public bool IsImmunityMagicDamage { get { return hasBuffType(XSangoBuffProperties.XSangoBuffType.eIMM); } }
		public int MaxArmorLimit { get { return 10000; } }
		public int MaxResistLimit { get { return 10000; } }

		private Random random
		{
			get { return unit.RandomN ?? new Random(0); }
		}

		// ------------------------------------------------------------------ formulas

		public bool TryLaunchSkill(SkillTemplate skill)
		{
			if (unit.IsDead || hasStunBuff || hasFearBuff)
				return false;
			XSangoSkillProperties sp = skill.Properties as XSangoSkillProperties;
			bool normal = sp == null || sp.SkillType == XSangoSkillType.NormalSkill;
			return normal || !hasSilenceBuff;
		}

		/// <summary>The damage this unit takes from attacker's blow (0 on a dodge or immunity).</summary>
		public int OnHit(XSangoVirtualUnit attacker, AttackSource source)
		{
			XSGFormulaHelper formula = XSGFormulaHelper.GetInstance();
			if (formula.IsMissHit(attacker, this, source) != UnitBattleStatus.eHitAble)
			{
				source.OutIsDodge = true;
				XSangoUnit xu = unit as XSangoUnit;
				if (xu != null)
					xu.SendFlyWordTips(XSGEvent.EVENT_TIPS_DODEG, XSGFlyWordType.TIPS);
				return 0;
			}
			int skillDamage = source.FromSkill == null ? 0 : source.FromSkill.Damage;
			XSangoSkillProperties sp = source.FromSkill == null ? null : source.FromSkill.Properties as XSangoSkillProperties;
			bool magic = sp != null && sp.SkillProp == XSangoAttackProperties.XSangoAttackPropType.MAGIC;
			if ((magic && IsImmunityMagicDamage) || (!magic && IsImmunityPhysicDamage) || IsImmunityDamage)
				return 0;
			int damage = magic ? GetMagicDamage(skillDamage, attacker, this) : GetPhyDamage(skillDamage, attacker, this);
			XSangoUnit au = attacker.unit as XSangoUnit;
			if ((au != null && au.takeMustCrit()) || formula.IsCritical(attacker, this, source))
			{
				source.OutIsCritical = true;
				damage = formula.GetCriticalDamage(damage, attacker, this, source);
			}
			damage = CalBuffEffect(attacker, source, damage);
			return CalHPLockEffect(damage);
		}

		private static int defended(float attack, int def, float const1, float const2, int pierce)
		{
			float d = Math.Max(0, def - def * pierce / PERPER) * const2;
			return Math.Max(1, (int)(attack * const1 / (const1 + d)));
		}

		public int GetPhyDamage(int skillDamage, XSangoVirtualUnit attacker, XSangoVirtualUnit target)
		{
			XSangoUnitProperties a = attacker.mMirrorProp, t = target.mMirrorProp;
			float attack = (skillDamage + a.PhysicsAttack) * PHY_DAMAGE / PERPER * (PERPER + a.hurtPoro - t.defPoro) / PERPER;
			int armor = (int)Math.Min(t.PhysicsDefense * ARMOR_EF / PERPER, target.MaxArmorLimit);
			return defended(attack, armor, PHY_DEFENCE_CONST1, PHY_DEFENCE_CONST2, a.ReducePhysicsDefense);
		}

		public int GetMagicDamage(int skillDamage, XSangoVirtualUnit attacker, XSangoVirtualUnit target)
		{
			XSangoUnitProperties a = attacker.mMirrorProp, t = target.mMirrorProp;
			float attack = (skillDamage + a.MagicAttack) * MAGIC_DAMAGE / PERPER * (PERPER + a.magicHurtPoro - t.magicDefPoro) / PERPER;
			int resist = Math.Min(t.MagicDefence, target.MaxResistLimit);
			return defended(attack, resist, MAG_DEFENCE_CONST1, MAG_DEFENCE_CONST2, a.ReduceMagicDefense);
		}

		/// <summary>HP a heal of value brings, with the healer's and the healed's heal rates.</summary>
		public int GetRecValue(int value, XSangoVirtualUnit healer, XSangoVirtualUnit target)
		{
			float v = value * (PERPER + healer.mMirrorProp.CureAllAddRate + healer.mMirrorProp.curePoro) / PERPER;
			return Math.Max(0, (int)(v * (PERPER + target.mMirrorProp.healPoro) / PERPER));
		}

		/// <summary>Damage after the buffs of this unit that reduce it.</summary>
		public int CalBuffEffect(XSangoVirtualUnit attacker, AttackSource source, int damage)
		{
			foreach (InstanceUnit.BuffState b in unit.GetCurrentBuffStatus())
			{
				XSangoBuffProperties bp = b.Data.Properties as XSangoBuffProperties;
				if (bp != null && bp.BuffType == XSangoBuffProperties.XSangoBuffType.ExtraReduceDamage)
					damage = (int)(damage * Math.Max(0, PERPER - bp.EffectValue) / PERPER);
			}
			return damage;
		}

		/// <summary>With HP locked a blow leaves at least 1 HP.</summary>
		public int CalHPLockEffect(int damage)
		{
			if (IsLockHP && damage >= unit.CurrentHP)
				return Math.Max(0, unit.CurrentHP - 1);
			return damage;
		}

		public void SetMustCritNextAction()
		{
			XSangoUnit xu = unit as XSangoUnit;
			if (xu != null)
				xu.SetMustCritNextAction();
		}

		public void ChangeMoveSpeedRate(int percent)
		{
			mMirrorProp.MoveSpeedRate += percent;
			unit.AddMoveSpeedPct(percent);
		}

		public void ChangeLaunchSkillInterval(int deltaMS)
		{
			mMirrorProp.LaunchSkillInterval += deltaMS;
			XSangoUnit xu = unit as XSangoUnit;
			if (xu != null)
				xu.ChangeLaunchSkillInterval(deltaMS);
		}

		public void UpdateLaunchSkillInterval()
		{
			mMirrorProp.LaunchSkillInterval = Math.Max(100, mMirrorProp.LaunchSkillInterval);
		}

		// ------------------------------------------------------------------ death and rebirth

		public void SetRebirthTimes(int times, int timeMS)
		{
			rebirthTimes = times;
			rebirthTimeMS = timeMS;
			mMirrorProp.rebirthTimes = times;
			mMirrorProp.rebirthTimeMS = timeMS;
		}

		/// <summary>Dead with no rebirth left.</summary>
		public bool IsRealDead()
		{
			return unit.IsDead && !rebirthPending;
		}

		internal bool IsRebirthPending
		{
			get { return rebirthPending; }
		}

		/// <summary>The unit died: a unit with rebirths left rises again after its rebirth time.</summary>
		public void OnUnitDead(InstanceUnit attacker)
		{
			foreach (XSGListenerAdapter l in listeners.ToArray())
				l.Notify(XSGListenerAdapter.ListenerType.OnUnitDead);
			XSangoUnit xu = unit as XSangoUnit;
			if (xu == null || rebirthTimes <= 0)
				return;
			rebirthTimes--;
			mMirrorProp.rebirthTimes = rebirthTimes;
			rebirthPending = true;
			xu.AddTimeDelayMS(Math.Max(0, rebirthTimeMS), () =>
			{
				rebirthPending = false;
				if (!xu.IsInZone)
					return;
				xu.rebirth();
				xu.SendRebirth();
				XSangoScene scene = XSGScene;
				if (scene != null && scene.IsGuard)
					xu.ChangeToGuardState();
			});
		}

		public bool TryAddBuff(InstanceUnit attacker, InstanceUnit target, ref BuffTemplate buff)
		{
			return buff != null && !target.IsDead && CanAddBuff(buff);
		}

		public bool TrySummonUnit(InstanceUnit summoner, SummonUnit summon, ref UnitInfo info, ref string name)
		{
			return !summoner.IsDead && info != null;
		}

		public void OnTriggerStart(InstanceUnit owner, InstanceUnit.TriggerState trigger, InstanceUnit target)
		{
			if (trigger == null || trigger.Data == null)
				return;
			if (trigger.Data.BuffID != 0 && target != null)
				target.AddBuff(trigger.Data.BuffID, owner);
			if (trigger.Data.SkillID != 0)
				owner.launchSkill(trigger.Data.SkillID, new InstanceUnit.LaunchSkillParam(target == null ? 0 : target.ID));
		}

		/// <summary>Each tick: buffs marked for removal go.</summary>
		public void Update()
		{
			SettleBuffRemoveList();
		}

		// ------------------------------------------------------------------ listeners

		public void AddSceneListener(XSGListenerAdapter.ListenerType type, int skillID, int effectTimes)
		{
			XSGListenerAdapter l = new XSGListenerAdapter();
			l.SetEffectTimes(effectTimes);
			l.AddListener(unit.Parent, this, type, skillID);
			listeners.Add(l);
		}

		public void RemoveSceneListener(int skillID)
		{
			foreach (XSGListenerAdapter l in listeners.FindAll(x => x.SkillID == skillID))
			{
				l.Dispose();
				listeners.Remove(l);
			}
		}

		public void ClearSceneListener()
		{
			foreach (XSGListenerAdapter l in listeners)
				l.Dispose();
			listeners.Clear();
		}

		// ------------------------------------------------------------------ buffs

		private XSangoBuffProperties.XSangoBuffType buffType(InstanceUnit.BuffState b)
		{
			XSangoBuffProperties bp = b.Data.Properties as XSangoBuffProperties;
			return bp == null ? XSangoBuffProperties.XSangoBuffType.eNONE : bp.BuffType;
		}

		private bool hasBuffType(XSangoBuffProperties.XSangoBuffType type)
		{
			foreach (InstanceUnit.BuffState b in unit.GetCurrentBuffStatus())
			{
				if (buffType(b) == type)
					return true;
			}
			return false;
		}

		public void OnBuffBegin(InstanceUnit.BuffState buff, XSangoVirtualUnit sender)
		{
			UpdateUnitBattleStatus();
			if (hasStunBuff)
				unit.cancelCurrentSkillToTarget(null, false);
			XSangoUnit xu = unit as XSangoUnit;
			if (hasFearBuff && xu != null && !xu.IsInFearState)
				xu.ChangeToFear(buff.LifeTimeMS, 1, 0, 0);
		}

		public void OnBuffUpdate(InstanceUnit.BuffState buff, int intervalMS)
		{
		}

		public void OnBuffEnd(InstanceUnit.BuffState buff)
		{
			UpdateUnitBattleStatus();
		}

		/// <summary>Sets the status flags from the buffs the unit carries now.</summary>
		public void UpdateUnitBattleStatus()
		{
			hasStunBuff = hasNOMOVEBuff = hasNOPOWERBuff = hasNOCONTROLBuff = false;
			hasSCOFFBuff = hasSilenceBuff = hasInvincibleBuff = hasFearBuff = false;
			IsLockHP = false;
			foreach (InstanceUnit.BuffState b in unit.GetCurrentBuffStatus())
			{
				switch (buffType(b))
				{
					case XSangoBuffProperties.XSangoBuffType.eVERTIGO:
					case XSangoBuffProperties.XSangoBuffType.eFROZEN:
					case XSangoBuffProperties.XSangoBuffType.eSLEEP:
					case XSangoBuffProperties.XSangoBuffType.eLOCK:
						hasStunBuff = true;
						break;
					case XSangoBuffProperties.XSangoBuffType.eNOMOVE:
						hasNOMOVEBuff = true;
						break;
					case XSangoBuffProperties.XSangoBuffType.eNOPOWER:
						hasNOPOWERBuff = true;
						break;
					case XSangoBuffProperties.XSangoBuffType.eNOCONTROL:
						hasNOCONTROLBuff = true;
						break;
					case XSangoBuffProperties.XSangoBuffType.eSCOFF:
						hasSCOFFBuff = true;
						break;
					case XSangoBuffProperties.XSangoBuffType.eNOMAGIC:
						hasSilenceBuff = true;
						break;
					case XSangoBuffProperties.XSangoBuffType.eINVINCIBLE:
						hasInvincibleBuff = true;
						break;
					case XSangoBuffProperties.XSangoBuffType.Fear:
						hasFearBuff = true;
						break;
					case XSangoBuffProperties.XSangoBuffType.eHPLOCK:
						IsLockHP = true;
						break;
				}
			}
		}

		public bool HasStunStatus() { return hasStunBuff; }
		public bool HasFrozenBuff() { return hasBuffType(XSangoBuffProperties.XSangoBuffType.eFROZEN); }
		public bool HasNOPOWERBuff() { return hasNOPOWERBuff; }
		public bool HasNOMOVEBuff() { return hasNOMOVEBuff; }
		public bool HasNOCONTROLBuff() { return hasNOCONTROLBuff; }
		public bool HasSCOFFBuff() { return hasSCOFFBuff; }
		public bool HasSilenceBuff() { return hasSilenceBuff; }
		public bool HasInvincibleBuff() { return hasInvincibleBuff; }
		public bool HasFearBuff() { return hasFearBuff; }
		public bool HasVertigoBuff() { return hasBuffType(XSangoBuffProperties.XSangoBuffType.eVERTIGO); }

		public void RemoveFearBuff()
		{
			foreach (InstanceUnit.BuffState b in unit.GetCurrentBuffStatus())
			{
				if (buffType(b) == XSangoBuffProperties.XSangoBuffType.Fear)
					unit.removeBuff(b.ID);
			}
		}

		public InstanceUnit.BuffState GetScoffBuff()
		{
			foreach (InstanceUnit.BuffState b in unit.GetCurrentBuffStatus())
			{
				if (buffType(b) == XSangoBuffProperties.XSangoBuffType.eSCOFF)
					return b;
			}
			return null;
		}

		public InstanceUnit.BuffState GetMarkBuff(int senderID)
		{
			foreach (InstanceUnit.BuffState b in unit.GetCurrentBuffStatus())
			{
				if (buffType(b) == XSangoBuffProperties.XSangoBuffType.eMARK && b.Sender != null && b.Sender.ID == senderID)
					return b;
			}
			return null;
		}

		public bool IsContainBuff(int buffID)
		{
			return unit.GetBuffByID(buffID) != null;
		}

		public void AddToBuffRemoveList(int buffID)
		{
			if (!buffRemoveList.Contains(buffID))
				buffRemoveList.Add(buffID);
		}

		public void SettleBuffRemoveList()
		{
			foreach (int id in buffRemoveList)
				unit.removeBuff(id);
			buffRemoveList.Clear();
		}

		public void RemoveTargetBuff(int buffID)
		{
			unit.removeBuff(buffID);
		}

		public void RemoveBuff(int buffID)
		{
			unit.removeBuff(buffID);
		}

		/// <summary>An invincible unit takes no harmful buff; the dead take none.</summary>
		public bool CanAddBuff(BuffTemplate buff)
		{
			if (unit.IsDead)
				return false;
			XSangoBuffProperties bp = buff.Properties as XSangoBuffProperties;
			return !(hasInvincibleBuff && bp != null && bp.IsDebuff);
		}

		public void OnHaloBuffBegin(XSangoUnit target)
		{
			if (!haloTargets.Contains(target))
				haloTargets.Add(target);
		}

		public void FreshHaloBuff()
		{
			haloTargets.RemoveAll(u => u.IsDead || !u.IsInZone);
		}

		public void RemoveHaloBuff(int buffID)
		{
			foreach (XSangoUnit u in haloTargets)
				u.removeBuff(buffID);
		}

		public void OnHaloBuffEnd(XSangoUnit target)
		{
			haloTargets.Remove(target);
		}

		public void PurgeAllDebuff()
		{
			foreach (InstanceUnit.BuffState b in unit.GetCurrentBuffStatus())
			{
				XSangoBuffProperties bp = b.Data.Properties as XSangoBuffProperties;
				if (bp != null && bp.IsDebuff && bp.IsDispelable)
					unit.removeBuff(b.ID);
			}
		}

		public void FormatLog(string format, object[] args)
		{
			XSGLogger.Instance.Log(string.Format(format, args ?? new object[0]));
		}
	}

	/// <summary>The battle formulas every unit shares; Init makes the instance for a template set.</summary>
	public class XSGFormulaHelper
	{
		private static XSGFormulaHelper instance;
		private static readonly Dictionary<int, int> buffHitRate = new Dictionary<int, int>();

		public static string DataRoot { get; private set; }

		public static void Init(EditorTemplates templates)
		{
			DataRoot = templates == null ? null : templates.DataRoot;
			instance = new XSGFormulaHelper();
			BuffHitRateInit();
		}

		public static XSGFormulaHelper GetInstance()
		{
			if (instance == null)
				instance = new XSGFormulaHelper();
			return instance;
		}

		public static void BuffHitRateInit()
		{
			buffHitRate.Clear();
		}

		/// <summary>Chance (percent) that buff buffID takes hold; 100 unless set.</summary>
		public static void AddBuffHitRate(int buffID, int rate)
		{
			buffHitRate[buffID] = rate;
		}

		/// <summary>Highest critical chance (of PERPER).</summary>
		public int MaxCritRateLimit
		{
			get { return 8000; }
		}

		private static Random random(XSangoVirtualUnit unit)
		{
			return unit.mUnit.RandomN ?? new Random(0);
		}

		public XSangoVirtualUnit.UnitBattleStatus IsMissHit(XSangoVirtualUnit attacker, XSangoVirtualUnit target, AttackSource source)
		{
			if (target.IsImmunityDamage)
				return XSangoVirtualUnit.UnitBattleStatus.eImmunity;
			float miss = (target.mMirrorProp.DodgeRate - attacker.mMirrorProp.HitRate) * XSangoVirtualUnit.HIT_COEFFICIENT_2;
			miss = Math.Min(miss, XSangoVirtualUnit.HIT_COEFFICIENT_1);
			if (miss > 0 && random(target).Next((int)XSangoVirtualUnit.PERPER) < miss)
				return XSangoVirtualUnit.UnitBattleStatus.eDodge;
			return XSangoVirtualUnit.UnitBattleStatus.eHitAble;
		}

		public bool IsCritical(XSangoVirtualUnit attacker, XSangoVirtualUnit target, AttackSource source)
		{
			float rate = XSangoVirtualUnit.CRIT_CONST1
				+ (attacker.mMirrorProp.CriticalStrikeRate - target.mMirrorProp.CriticalStrikeDefenseRate) * XSangoVirtualUnit.CRIT_CONST2;
			rate = Math.Min(rate, MaxCritRateLimit);
			return rate > 0 && random(target).Next((int)XSangoVirtualUnit.PERPER) < rate;
		}

		public int GetCriticalDamage(int damage, XSangoVirtualUnit attacker, XSangoVirtualUnit target, AttackSource source)
		{
			float rate = XSangoVirtualUnit.CRIT_CONST3
				+ (attacker.mMirrorProp.CricalStrikeDamageAddRate - target.mMirrorProp.CricalStrikeDamageReduceRate) * XSangoVirtualUnit.CRIT_CONST4;
			return Math.Max(damage, (int)(damage * rate / XSangoVirtualUnit.PERPER));
		}

		public int GetUnitAttckAddMP(XSangoVirtualUnit unit)
		{
			return XSangoVirtualUnit.NORMAL_ATTACK_MP;
		}

		public int GetUnitHitedAddMP(XSangoVirtualUnit unit, int damage)
		{
			return damage > 0 ? XSangoVirtualUnit.NORMAL_HIT_MP : 0;
		}

		public int GetKillRewardMP(XSangoVirtualUnit unit)
		{
			return XSangoVirtualUnit.KILL_REWARD_MP + unit.mMirrorProp.KillRewardMP;
		}

		/// <summary>Damage a thorns effect reflects: the unit's rebound rate of the damage taken.</summary>
		public int CalIronMaidenDamage(int damage, XSangoVirtualUnit attacker, XSangoVirtualUnit target, AttackSource source)
		{
			return (int)(damage * target.mMirrorProp.ReboundPhyAtt / XSangoVirtualUnit.PERPER);
		}

		public bool IsMissDebuff(XSangoVirtualUnit attacker, XSangoVirtualUnit target, AttackSource source)
		{
			return source != null && source.FromBuff != null && IsRateMissDebuff(attacker, target, source, rateOf(source.FromBuff.ID));
		}

		public bool IsRateMissDebuff(XSangoVirtualUnit attacker, XSangoVirtualUnit target, AttackSource source, int rate)
		{
			return rate < 100 && random(target).Next(100) >= rate;
		}

		private static int rateOf(int buffID)
		{
			int rate;
			return buffHitRate.TryGetValue(buffID, out rate) ? rate : 100;
		}
	}
}
