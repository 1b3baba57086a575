// Stand-in for the game's battle plug-in XSangoCommon.Plugin (maker's library): the battle's own events (unit
// events the client's units listen for, report and validation events a recorder writes down) and the records
// they carry. Plain messages: their public fields are what is recorded and replayed.
using System.Collections.Generic;
using CommonAI.Zone;

namespace XSangoCommon.Plugin
{
	public enum XSGFlyWordType
	{
		TIPS = 0,
		BUFF_UP = 1,
		BUFF_DOWN = 2,
	}

	/// <summary>Words flown over a unit (a key of the fight language table).</summary>
	public class XSGFlyWordTipsEvent : ObjectEvent
	{
		public string tips;
		public XSGFlyWordType type;
	}

	/// <summary>A unit's battle totals.</summary>
	public class XSGStatisticEvent : ObjectEvent
	{
		public long selfDamage;
		public long enemyDamage;
		public long generateHealing;
		public long receiveHealing;
		public int killUnitCount;
	}

	public class XSGModifyHPEvent : ObjectEvent
	{
		public int hp;
	}

	public class XSGModifyMPEvent : ObjectEvent
	{
		public int mp;
	}

	/// <summary>Whether the unit's big skill may be launched now (its anger is full).</summary>
	public class XSGBigSkillLaunchEvent : ObjectEvent
	{
		public bool IsCanLaunch;
	}

	/// <summary>The unit's big skill starts or ends its close-up.</summary>
	public class XSGBigSkillFeatureEvent : ObjectEvent
	{
		public bool IsInFeature;
	}

	public class SummonEvent : ObjectEvent
	{
		public bool IsSummon;
	}

	public class XSGRebirthEvent : ObjectEvent
	{
		public bool IsCanRebirth;
	}

	/// <summary>The unit walked off to the next stage.</summary>
	public class XSGIntoNextEvent : ObjectEvent
	{
	}

	public class XSGSkillSpeedChangeEvent : ObjectEvent
	{
		public float speed;
	}

	public class XSGValidateMirrorPropEvent : ObjectEvent
	{
		public XSangoUnitProperties mirrorProp;
	}

	public class XSGValidateHitHPEvent : ObjectEvent
	{
		public int attackerID;
		public int hp;
		public bool isCritical;
	}

	public class XSGValidateAbsorbHPEvent : ObjectEvent
	{
		public int attackerID;
		public int damage;
		public int hp;
	}

	public class XSGValidateReboundHPEvent : ObjectEvent
	{
		public int attackerID;
		public int damage;
		public int hp;
	}

	public class XSGValidateLockHPEvent : ObjectEvent
	{
		public int hp;
	}

	/// <summary>Parts of an HP change the client checks; each part counts only when its mask is set.</summary>
	public class XSGValidateHPEvent : ObjectEvent
	{
		public enum HPChange
		{
			Hit,
			Absorb,
			Rebound,
			Lock,
			Modify,
			Set,
		}

		public int mask;
		public int hitHP;
		public int absorbHP;
		public int reboundHP;
		public int lockHP;
		public int modifyHP;
		public int setHP;

		public bool IsMask(HPChange c) { return (mask & (1 << (int)c)) != 0; }
		public bool IsMASK_Hit { get { return IsMask(HPChange.Hit); } }
		public bool IsMASK_Absorb { get { return IsMask(HPChange.Absorb); } }
		public bool IsMASK_Rebound { get { return IsMask(HPChange.Rebound); } }
		public bool IsMASK_Lock { get { return IsMask(HPChange.Lock); } }
		public bool IsMASK_Modify { get { return IsMask(HPChange.Modify); } }
		public bool IsMASK_Set { get { return IsMask(HPChange.Set); } }

		/// <summary>Sets one part and its mask.</summary>
		public void Add(HPChange c, int value)
		{
			mask |= 1 << (int)c;
			switch (c)
			{
				case HPChange.Hit: hitHP += value; break;
				case HPChange.Absorb: absorbHP += value; break;
				case HPChange.Rebound: reboundHP += value; break;
				case HPChange.Lock: lockHP = value; break;
				case HPChange.Modify: modifyHP += value; break;
				case HPChange.Set: setHP = value; break;
			}
		}
	}

	public class XSGValidateMPEvent : ObjectEvent
	{
		public enum MPChange
		{
			Attack,
			Hit,
			Steal,
			KillReward,
			Recover,
			Skill,
			Set,
		}

		public int mask;
		public int attackMP;
		public int hitMP;
		public int stealMP;
		public int killRewardMP;
		public int recoverMP;
		public int skillMP;
		public int setMP;

		public bool IsMask(MPChange c) { return (mask & (1 << (int)c)) != 0; }
		public bool IsMASK_Attack { get { return IsMask(MPChange.Attack); } }
		public bool IsMASK_Hit { get { return IsMask(MPChange.Hit); } }
		public bool IsMASK_Steal { get { return IsMask(MPChange.Steal); } }
		public bool IsMASK_KillReward { get { return IsMask(MPChange.KillReward); } }
		public bool IsMASK_Recover { get { return IsMask(MPChange.Recover); } }
		public bool IsMASK_Skill { get { return IsMask(MPChange.Skill); } }
		public bool IsMASK_Set { get { return IsMask(MPChange.Set); } }

		public void Add(MPChange c, int value)
		{
			mask |= 1 << (int)c;
			switch (c)
			{
				case MPChange.Attack: attackMP += value; break;
				case MPChange.Hit: hitMP += value; break;
				case MPChange.Steal: stealMP += value; break;
				case MPChange.KillReward: killRewardMP += value; break;
				case MPChange.Recover: recoverMP += value; break;
				case MPChange.Skill: skillMP += value; break;
				case MPChange.Set: setMP = value; break;
			}
		}
	}

	/// <summary>
	/// Property values of a unit: with IsValidateChange they are the values the client should have, otherwise
	/// changes to add; only the properties whose mask is set count.
	/// </summary>
	public class XSGValidatePropertyEvent : ObjectEvent
	{
		public enum BaseProperty
		{
			HPMax = 0,
			PhysicsAttack = 1,
			PhysicsDefense = 2,
			MagicAttack = 3,
			MagicDefence = 4,
			CriticalStrike = 5,
			CriticalStrikeRate = 6,
			CriticalStrikeDefense = 7,
			CriticalStrikeDefenseRate = 8,
			RecoverHPStage = 9,
			HitRate = 10,
			DodgeRate = 11,
			AttackSpeedRate = 12,
			ReducePhysicsDefense = 13,
			ReduceMagicDefense = 14,
			RecoverMPStage = 15,
			MPMax = 16,
			MPMaxReduceRate = 17,
			MPExtra = 18,
			KillRewardMP = 19,
			CricalStrikeDamageRate = 20,
			CricalStrikeDamageAddRate = 21,
			CricalStrikeDamageReduceRate = 22,
			CureAllAddRate = 23,
			MoveSpeedRate = 24,
			AbsorbHP = 25,
			StealMP = 26,
			ImmuneState = 27,
			ReboundPhyAtt = 28,
			AbsorbPhyAtt = 29,
			AbsorbMagAtt = 30,
			AddAllSkillLv = 31,
			LaunchSkillInterval = 32,
			LaunchSkillIntervalRate = 33,
			HurtPoro = 34,
			DefPoro = 35,
			MagicHurtPoro = 36,
			MagicDefPoro = 37,
			CurePoro = 38,
			HealPoro = 39,
			CombatValue = 40,
			RebirthTimeMS = 41,
			RebirthTimes = 42,
			ChangeBuffLifetime = 43,
			DeadAwardMP = 44,
			IsLaunchSkillAwardMP = 45,
		}

		public int HPMax;
		public int PhysicsAttack;
		public int PhysicsDefense;
		public int MagicAttack;
		public int MagicDefence;
		public int CriticalStrike;
		public int CriticalStrikeRate;
		public int CriticalStrikeDefense;
		public int CriticalStrikeDefenseRate;
		public int RecoverHPStage;
		public int HitRate;
		public int DodgeRate;
		public int AttackSpeedRate;
		public int ReducePhysicsDefense;
		public int ReduceMagicDefense;
		public int RecoverMPStage;
		public int MPMax;
		public int MPMaxReduceRate;
		public int MPExtra;
		public int KillRewardMP;
		public int CricalStrikeDamageRate;
		public int CricalStrikeDamageAddRate;
		public int CricalStrikeDamageReduceRate;
		public int CureAllAddRate;
		public int MoveSpeedRate;
		public int AbsorbHP;
		public int StealMP;
		public int ImmuneState;
		public int ReboundPhyAtt;
		public int AbsorbPhyAtt;
		public int AbsorbMagAtt;
		public int AddAllSkillLv;
		public int LaunchSkillInterval;
		public int LaunchSkillIntervalRate;
		public int hurtPoro;
		public int defPoro;
		public int magicHurtPoro;
		public int magicDefPoro;
		public int curePoro;
		public int healPoro;
		public int combatValue;
		public int rebirthTimeMS;
		public int rebirthTimes;
		public int ChangeBuffLifetime;
		public int DeadAwardMP;
		public bool IsLaunchSkillAwardMP;

		public bool IsMASK_HPMax { get { return IsMask(BaseProperty.HPMax); } }
		public bool IsMASK_PhysicsAttack { get { return IsMask(BaseProperty.PhysicsAttack); } }
		public bool IsMASK_PhysicsDefense { get { return IsMask(BaseProperty.PhysicsDefense); } }
		public bool IsMASK_MagicAttack { get { return IsMask(BaseProperty.MagicAttack); } }
		public bool IsMASK_MagicDefence { get { return IsMask(BaseProperty.MagicDefence); } }
		public bool IsMASK_CriticalStrike { get { return IsMask(BaseProperty.CriticalStrike); } }
		public bool IsMASK_CriticalStrikeRate { get { return IsMask(BaseProperty.CriticalStrikeRate); } }
		public bool IsMASK_CriticalStrikeDefense { get { return IsMask(BaseProperty.CriticalStrikeDefense); } }
		public bool IsMASK_CriticalStrikeDefenseRate { get { return IsMask(BaseProperty.CriticalStrikeDefenseRate); } }
		public bool IsMASK_RecoverHPStage { get { return IsMask(BaseProperty.RecoverHPStage); } }
		public bool IsMASK_HitRate { get { return IsMask(BaseProperty.HitRate); } }
		public bool IsMASK_DodgeRate { get { return IsMask(BaseProperty.DodgeRate); } }
		public bool IsMASK_AttackSpeedRate { get { return IsMask(BaseProperty.AttackSpeedRate); } }
		public bool IsMASK_ReducePhysicsDefense { get { return IsMask(BaseProperty.ReducePhysicsDefense); } }
		public bool IsMASK_ReduceMagicDefense { get { return IsMask(BaseProperty.ReduceMagicDefense); } }
		public bool IsMASK_RecoverMPStage { get { return IsMask(BaseProperty.RecoverMPStage); } }
		public bool IsMASK_MPMax { get { return IsMask(BaseProperty.MPMax); } }
		public bool IsMASK_MPMaxReduceRate { get { return IsMask(BaseProperty.MPMaxReduceRate); } }
		public bool IsMASK_MPExtra { get { return IsMask(BaseProperty.MPExtra); } }
		public bool IsMASK_KillRewardMP { get { return IsMask(BaseProperty.KillRewardMP); } }
		public bool IsMASK_CricalStrikeDamageRate { get { return IsMask(BaseProperty.CricalStrikeDamageRate); } }
		public bool IsMASK_CricalStrikeDamageAddRate { get { return IsMask(BaseProperty.CricalStrikeDamageAddRate); } }
		public bool IsMASK_CricalStrikeDamageReduceRate { get { return IsMask(BaseProperty.CricalStrikeDamageReduceRate); } }
		public bool IsMASK_CureAllAddRate { get { return IsMask(BaseProperty.CureAllAddRate); } }
		public bool IsMASK_MoveSpeedRate { get { return IsMask(BaseProperty.MoveSpeedRate); } }
		public bool IsMASK_AbsorbHP { get { return IsMask(BaseProperty.AbsorbHP); } }
		public bool IsMASK_StealMP { get { return IsMask(BaseProperty.StealMP); } }
		public bool IsMASK_ImmuneState { get { return IsMask(BaseProperty.ImmuneState); } }
		public bool IsMASK_ReboundPhyAtt { get { return IsMask(BaseProperty.ReboundPhyAtt); } }
		public bool IsMASK_AbsorbPhyAtt { get { return IsMask(BaseProperty.AbsorbPhyAtt); } }
		public bool IsMASK_AbsorbMagAtt { get { return IsMask(BaseProperty.AbsorbMagAtt); } }
		public bool IsMASK_AddAllSkillLv { get { return IsMask(BaseProperty.AddAllSkillLv); } }
		public bool IsMASK_LaunchSkillInterval { get { return IsMask(BaseProperty.LaunchSkillInterval); } }
		public bool IsMASK_LaunchSkillIntervalRate { get { return IsMask(BaseProperty.LaunchSkillIntervalRate); } }
		public bool IsMASK_HurtPoro { get { return IsMask(BaseProperty.HurtPoro); } }
		public bool IsMASK_DefPoro { get { return IsMask(BaseProperty.DefPoro); } }
		public bool IsMASK_MagicHurtPoro { get { return IsMask(BaseProperty.MagicHurtPoro); } }
		public bool IsMASK_MagicDefPoro { get { return IsMask(BaseProperty.MagicDefPoro); } }
		public bool IsMASK_CurePoro { get { return IsMask(BaseProperty.CurePoro); } }
		public bool IsMASK_HealPoro { get { return IsMask(BaseProperty.HealPoro); } }
		public bool IsMASK_CombatValue { get { return IsMask(BaseProperty.CombatValue); } }
		public bool IsMASK_RebirthTimeMS { get { return IsMask(BaseProperty.RebirthTimeMS); } }
		public bool IsMASK_RebirthTimes { get { return IsMask(BaseProperty.RebirthTimes); } }
		public bool IsMASK_ChangeBuffLifetime { get { return IsMask(BaseProperty.ChangeBuffLifetime); } }
		public bool IsMASK_DeadAwardMP { get { return IsMask(BaseProperty.DeadAwardMP); } }
		public bool IsMASK_IsLaunchSkillAwardMP { get { return IsMask(BaseProperty.IsLaunchSkillAwardMP); } }

		/// <summary>The value of one property in this event.</summary>
		public int this[BaseProperty p]
		{
			get
			{
				switch (p)
				{
					case BaseProperty.HPMax: return HPMax;
					case BaseProperty.PhysicsAttack: return PhysicsAttack;
					case BaseProperty.PhysicsDefense: return PhysicsDefense;
					case BaseProperty.MagicAttack: return MagicAttack;
					case BaseProperty.MagicDefence: return MagicDefence;
					case BaseProperty.CriticalStrike: return CriticalStrike;
					case BaseProperty.CriticalStrikeRate: return CriticalStrikeRate;
					case BaseProperty.CriticalStrikeDefense: return CriticalStrikeDefense;
					case BaseProperty.CriticalStrikeDefenseRate: return CriticalStrikeDefenseRate;
					case BaseProperty.RecoverHPStage: return RecoverHPStage;
					case BaseProperty.HitRate: return HitRate;
					case BaseProperty.DodgeRate: return DodgeRate;
					case BaseProperty.AttackSpeedRate: return AttackSpeedRate;
					case BaseProperty.ReducePhysicsDefense: return ReducePhysicsDefense;
					case BaseProperty.ReduceMagicDefense: return ReduceMagicDefense;
					case BaseProperty.RecoverMPStage: return RecoverMPStage;
					case BaseProperty.MPMax: return MPMax;
					case BaseProperty.MPMaxReduceRate: return MPMaxReduceRate;
					case BaseProperty.MPExtra: return MPExtra;
					case BaseProperty.KillRewardMP: return KillRewardMP;
					case BaseProperty.CricalStrikeDamageRate: return CricalStrikeDamageRate;
					case BaseProperty.CricalStrikeDamageAddRate: return CricalStrikeDamageAddRate;
					case BaseProperty.CricalStrikeDamageReduceRate: return CricalStrikeDamageReduceRate;
					case BaseProperty.CureAllAddRate: return CureAllAddRate;
					case BaseProperty.MoveSpeedRate: return MoveSpeedRate;
					case BaseProperty.AbsorbHP: return AbsorbHP;
					case BaseProperty.StealMP: return StealMP;
					case BaseProperty.ImmuneState: return ImmuneState;
					case BaseProperty.ReboundPhyAtt: return ReboundPhyAtt;
					case BaseProperty.AbsorbPhyAtt: return AbsorbPhyAtt;
					case BaseProperty.AbsorbMagAtt: return AbsorbMagAtt;
					case BaseProperty.AddAllSkillLv: return AddAllSkillLv;
					case BaseProperty.LaunchSkillInterval: return LaunchSkillInterval;
					case BaseProperty.LaunchSkillIntervalRate: return LaunchSkillIntervalRate;
					case BaseProperty.HurtPoro: return hurtPoro;
					case BaseProperty.DefPoro: return defPoro;
					case BaseProperty.MagicHurtPoro: return magicHurtPoro;
					case BaseProperty.MagicDefPoro: return magicDefPoro;
					case BaseProperty.CurePoro: return curePoro;
					case BaseProperty.HealPoro: return healPoro;
					case BaseProperty.CombatValue: return combatValue;
					case BaseProperty.RebirthTimeMS: return rebirthTimeMS;
					case BaseProperty.RebirthTimes: return rebirthTimes;
					case BaseProperty.ChangeBuffLifetime: return ChangeBuffLifetime;
					case BaseProperty.DeadAwardMP: return DeadAwardMP;
					case BaseProperty.IsLaunchSkillAwardMP: return IsLaunchSkillAwardMP ? 1 : 0;
					default: return 0;
				}
			}
			set
			{
				switch (p)
				{
					case BaseProperty.HPMax: HPMax = value; break;
					case BaseProperty.PhysicsAttack: PhysicsAttack = value; break;
					case BaseProperty.PhysicsDefense: PhysicsDefense = value; break;
					case BaseProperty.MagicAttack: MagicAttack = value; break;
					case BaseProperty.MagicDefence: MagicDefence = value; break;
					case BaseProperty.CriticalStrike: CriticalStrike = value; break;
					case BaseProperty.CriticalStrikeRate: CriticalStrikeRate = value; break;
					case BaseProperty.CriticalStrikeDefense: CriticalStrikeDefense = value; break;
					case BaseProperty.CriticalStrikeDefenseRate: CriticalStrikeDefenseRate = value; break;
					case BaseProperty.RecoverHPStage: RecoverHPStage = value; break;
					case BaseProperty.HitRate: HitRate = value; break;
					case BaseProperty.DodgeRate: DodgeRate = value; break;
					case BaseProperty.AttackSpeedRate: AttackSpeedRate = value; break;
					case BaseProperty.ReducePhysicsDefense: ReducePhysicsDefense = value; break;
					case BaseProperty.ReduceMagicDefense: ReduceMagicDefense = value; break;
					case BaseProperty.RecoverMPStage: RecoverMPStage = value; break;
					case BaseProperty.MPMax: MPMax = value; break;
					case BaseProperty.MPMaxReduceRate: MPMaxReduceRate = value; break;
					case BaseProperty.MPExtra: MPExtra = value; break;
					case BaseProperty.KillRewardMP: KillRewardMP = value; break;
					case BaseProperty.CricalStrikeDamageRate: CricalStrikeDamageRate = value; break;
					case BaseProperty.CricalStrikeDamageAddRate: CricalStrikeDamageAddRate = value; break;
					case BaseProperty.CricalStrikeDamageReduceRate: CricalStrikeDamageReduceRate = value; break;
					case BaseProperty.CureAllAddRate: CureAllAddRate = value; break;
					case BaseProperty.MoveSpeedRate: MoveSpeedRate = value; break;
					case BaseProperty.AbsorbHP: AbsorbHP = value; break;
					case BaseProperty.StealMP: StealMP = value; break;
					case BaseProperty.ImmuneState: ImmuneState = value; break;
					case BaseProperty.ReboundPhyAtt: ReboundPhyAtt = value; break;
					case BaseProperty.AbsorbPhyAtt: AbsorbPhyAtt = value; break;
					case BaseProperty.AbsorbMagAtt: AbsorbMagAtt = value; break;
					case BaseProperty.AddAllSkillLv: AddAllSkillLv = value; break;
					case BaseProperty.LaunchSkillInterval: LaunchSkillInterval = value; break;
					case BaseProperty.LaunchSkillIntervalRate: LaunchSkillIntervalRate = value; break;
					case BaseProperty.HurtPoro: hurtPoro = value; break;
					case BaseProperty.DefPoro: defPoro = value; break;
					case BaseProperty.MagicHurtPoro: magicHurtPoro = value; break;
					case BaseProperty.MagicDefPoro: magicDefPoro = value; break;
					case BaseProperty.CurePoro: curePoro = value; break;
					case BaseProperty.HealPoro: healPoro = value; break;
					case BaseProperty.CombatValue: combatValue = value; break;
					case BaseProperty.RebirthTimeMS: rebirthTimeMS = value; break;
					case BaseProperty.RebirthTimes: rebirthTimes = value; break;
					case BaseProperty.ChangeBuffLifetime: ChangeBuffLifetime = value; break;
					case BaseProperty.DeadAwardMP: DeadAwardMP = value; break;
					case BaseProperty.IsLaunchSkillAwardMP: IsLaunchSkillAwardMP = value != 0; break;
				}
			}
		}
		public long mask;
		public bool IsValidateChange;

		public bool IsMask(BaseProperty p)
		{
			return (mask & (1L << (int)p)) != 0;
		}

		/// <summary>Sets one property's value and mask.</summary>
		public void Set(BaseProperty p, int value)
		{
			mask |= 1L << (int)p;
			this[p] = value;
		}
	}

	/// <summary>One unit of a formation as a report shows it.</summary>
	public class XSGFormationUnitInfo
	{
		public bool isAwaken;
		public int templateID;
		public int index;
		public int qualityColor;
		public int qualityPlus;
		public byte qualityBreakLevel;
		public string iconName;
		public byte starCount;
		public int exp;
		public short level;
		public bool isSolo;
		public List<int> activeSkillList;
	}

	/// <summary>One unit of a formation as the validation record keeps it.</summary>
	public class XSGValidateUnitInfo
	{
		public int templateID;
		public int index;
		public short level;
		public byte star;
		public int combateScore;
		public XSangoUnitProperties prop;
	}

	/// <summary>Both sides of a reported battle, first thing in a report.</summary>
	public class XSGReportFormationEvent : ZoneEvent
	{
		public string stageName;
		public string ourHead;
		public string enemyHead;
		public int ourVip;
		public int enemyVip;
		public string ourName;
		public string enemyName;
		public short ourLevel;
		public short enemyLevel;
		public int ourCombatScore;
		public int enemyCombatScore;
		public byte ourSex;
		public byte enemySex;
		public int ourServerID;
		public int enemyServerID;
		public string ourGuildName;
		public string enemyGuildName;
		public List<XSGFormationUnitInfo> ourFormation = new List<XSGFormationUnitInfo>();
		public List<XSGFormationUnitInfo> enemyFormation = new List<XSGFormationUnitInfo>();
	}

	/// <summary>A reported battle reaches its one-on-one duel.</summary>
	public class XSGReportSoloEvent : ZoneEvent
	{
	}

	/// <summary>A reported battle starts fighting.</summary>
	public class XSGReportBeginEvent : ZoneEvent
	{
	}

	public class XSGReportOverEvent : ZoneEvent
	{
		public bool IsWin;
	}

	public class XSGValidateFormationEvent : ZoneEvent
	{
		public List<XSGValidateUnitInfo> ourValidateUnitList = new List<XSGValidateUnitInfo>();
		public List<XSGValidateUnitInfo> enemyValidateUnitList = new List<XSGValidateUnitInfo>();
	}

	public class XSGValidateResultEvent : ZoneEvent
	{
		public bool isWin;
	}

	public class XSGValidateSoloEvent : ZoneEvent
	{
		public int ourTemplateID;
		public int enemyTemplateID;
		public bool isSoloOver;
		public int ourRemainHP;
		public int enemyRemainHP;
	}

	/// <summary>The screen shape the battle was fought on, so a replay can fit its positions.</summary>
	public class XSGAspectRatioEvent : ZoneEvent
	{
		public float aspectRatio;
	}
}
