// Stand-in for the game's battle plug-in XSangoCommon.Plugin (maker's library): the game-specific properties
// of unit, skill, spell and buff templates and the enums that go with them.
using System;
using System.Collections.Generic;
using CommonAI.Zone;
using CommonLang.IO;

namespace XSangoCommon.Plugin
{
	public enum XSangoSkillType
	{
		PassiveSkill,
		NormalSkill,
		SmallSkill,
		BigSkill,
	}

	public enum XSangoSkillAbility
	{
		None,
		Rebirth,
		UnitRebirth,
	}

	/// <summary>How an element unit's skill joins its master's.</summary>
	public enum ElementJoinType
	{
		None,
		Join,
	}

	/// <summary>A skill's level as a hero has learnt it.</summary>
	public class SkillLevelData
	{
		public int skillID;
		public int skillLv;
		public int skillOpenLv;
	}

	public class XSangoAttackProperties
	{
		public enum XSangoAttackPropType
		{
			None = 0,
			MAGIC = 1,
			PHYSICAL = 2,
		}
	}

	/// <summary>A hero's or monster's fighting values (rates are of 10000).</summary>
	public class XSangoUnitProperties : IUnitProperties, ISNData
	{
		public int HP;
		public int MP;
		public int HPMax;
		public int MPMax;
		public int PhysicsAttack;
		public int PhysicsDefense;
		public int MagicAttack;
		public int MagicDefence;
		public int CriticalStrike;
		public int CriticalStrikeRate;
		public int CriticalStrikeDefense;
		public int CriticalStrikeDefenseRate;
		public int RecoverHPStage;
		/// <summary>HP recovered per second.</summary>
		public int HPRecover;
		public int HitRate;
		public int DodgeRate;
		public int AttackSpeedRate;
		public int ReducePhysicsDefense;
		public int ReduceMagicDefense;
		public int RecoverMPStage;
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
		/// <summary>Time between two blows, in milliseconds.</summary>
		public int LaunchSkillInterval;
		public int LaunchSkillIntervalRate;
		public int hurtPoro;
		public int defPoro;
		public int magicHurtPoro;
		public int magicDefPoro;
		public int curePoro;
		public int healPoro;
		public int dmgPoro;
		public int combatValue;
		public int rebirthTimeMS;
		public int rebirthTimes;
		public int ChangeBuffLifetime;
		public int DeadAwardMP;
		public bool IsLaunchSkillAwardMP;
		/// <summary>Comma list of the skills the unit launches.</summary>
		public string LaunchSkillActive;
		/// <summary>Comma list of the order the skills are launched in.</summary>
		public string LaunchSkillQueue;
		public List<SkillLevelData> SkillInfo;
		public float ExtraData1;
		public float ExtraData2;

		public XSangoUnitProperties()
		{
			LaunchSkillActive = string.Empty;
			LaunchSkillQueue = string.Empty;
			SkillInfo = new List<SkillLevelData>();
		}

		/// <summary>Values that may not stay zero get their defaults: one second between blows, 1000 anger.</summary>
		public void InitUnitPropertiesData()
		{
			if (LaunchSkillInterval <= 0)
				LaunchSkillInterval = 1000;
			if (MPMax == 0)
				MPMax = 1000;
		}

		public object Clone()
		{
			XSangoUnitProperties copy = (XSangoUnitProperties)MemberwiseClone();
			copy.SkillInfo = SkillInfo == null ? null : new List<SkillLevelData>(SkillInfo);
			return copy;
		}

		public void WriteExternal(IOutputStream output)
		{
			foreach (System.Reflection.FieldInfo f in typeof(XSangoUnitProperties).GetFields())
			{
				if (f.FieldType == typeof(int))
					output.PutS32((int)f.GetValue(this));
				else if (f.FieldType == typeof(bool))
					output.PutBool((bool)f.GetValue(this));
				else if (f.FieldType == typeof(float))
					output.PutF32((float)f.GetValue(this));
				else if (f.FieldType == typeof(string))
					output.PutUTF((string)f.GetValue(this));
			}
		}

		public void ReadExternal(IInputStream input)
		{
			foreach (System.Reflection.FieldInfo f in typeof(XSangoUnitProperties).GetFields())
			{
				if (f.FieldType == typeof(int))
					f.SetValue(this, input.GetS32());
				else if (f.FieldType == typeof(bool))
					f.SetValue(this, input.GetBool());
				else if (f.FieldType == typeof(float))
					f.SetValue(this, input.GetF32());
				else if (f.FieldType == typeof(string))
					f.SetValue(this, input.GetUTF());
			}
		}
	}

	public class XSangoSkillProperties : ISkillProperties, ISNData
	{
		public XSangoSkillType SkillType { get; set; }
		public XSangoSkillAbility SkillAbility { get; set; }
		public int SkillEffectValue1 { get; set; }
		public XSangoAttackProperties.XSangoAttackPropType SkillProp { get; set; }
		public int BuilletTime { get; set; }
		public int magnifyTimeMS { get; set; }
		public int delayActionTimeMS { get; set; }
		public int totalTimeMS { get; set; }
		public bool IsCancelSelf { get; set; }
		public bool IsConsumeMP { get; set; }
		public int BearControlSkillID { get; set; }
		public bool IsAlwaysActive { get; set; }
		public ElementJoinType elementJoinType { get; set; }
		public int awakeReplaceSkillID { get; set; }

		public XSangoSkillProperties()
		{
			SkillType = XSangoSkillType.NormalSkill;
			SkillProp = XSangoAttackProperties.XSangoAttackPropType.PHYSICAL;
		}

		public object Clone()
		{
			return MemberwiseClone();
		}

		public void WriteExternal(IOutputStream output)
		{
			output.PutS32((int)SkillType);
			output.PutS32((int)SkillAbility);
			output.PutS32(SkillEffectValue1);
			output.PutS32((int)SkillProp);
			output.PutBool(IsConsumeMP);
		}

		public void ReadExternal(IInputStream input)
		{
			SkillType = (XSangoSkillType)input.GetS32();
			SkillAbility = (XSangoSkillAbility)input.GetS32();
			SkillEffectValue1 = input.GetS32();
			SkillProp = (XSangoAttackProperties.XSangoAttackPropType)input.GetS32();
			IsConsumeMP = input.GetBool();
		}
	}

	public class XSangoSpellProperties : ISpellProperties, ISNData
	{
		public float HeightOffset { get; set; }
		public float WidthOffset { get; set; }

		public object Clone()
		{
			return MemberwiseClone();
		}

		public void WriteExternal(IOutputStream output)
		{
			output.PutF32(HeightOffset);
			output.PutF32(WidthOffset);
		}

		public void ReadExternal(IInputStream input)
		{
			HeightOffset = input.GetF32();
			WidthOffset = input.GetF32();
		}
	}

	public class XSangoBuffProperties : IBuffProperties, ISNData
	{
		public enum XSangoBuffType
		{
			eNONE = 100,
			eVERTIGO = 101,
			eLOCK = 102,
			eFROZEN = 103,
			eSLEEP = 104,
			eNOSIGHT = 105,
			eNOMAGIC = 106,
			eNOCONTROL = 107,
			eBLEED = 108,
			ePOSION = 109,
			eFLAME = 110,
			eSCOFF = 111,
			eHIDE = 113,
			eNOMOVE = 114,
			eNOPOWER = 115,
			eHPLOCK = 116,
			eNOPUSH = 117,
			eINVINCIBLE = 118,
			eIMP = 119,
			eIMM = 120,
			eREC = 121,
			eSHP = 122,
			eSHM = 123,
			eIMC = 124,
			eRPD = 125,
			eRMD = 126,
			ExtraReduceDamage = 127,
			ePOWER = 201,
			eMAGIC = 202,
			eHPMAX = 203,
			eARMOR = 204,
			eRESIST = 205,
			eCRIT = 206,
			eCRIT_RESIST = 207,
			eDODGE = 208,
			eATK_SPEED = 210,
			eMOVE_SPEED = 211,
			eMP_SLOW = 212,
			eREC_HP_STAGE = 213,
			eABSORB_HP = 214,
			eSTEALMP = 215,
			eRPA = 216,
			eKRMP = 217,
			eMARK = 218,
			eHURT_PORO = 219,
			eDEF_PORO = 220,
			eEXPAND = 221,
			eMAGIC_HURT_PORO = 222,
			eMAGIC_DEF_PORO = 223,
			eHEAL_PORO = 224,
			eCURE_PORO = 225,
			ePURGE = 226,
			eEXILE = 227,
			eDead_Dmg = 228,
			eMPMax_Reduce = 229,
			ChangeBuffLifetime = 230,
			DeadAwardMP = 231,
			IsLaunchSkillAwardMP = 232,
			ImmuneDamage = 233,
			EmptyControl = 234,
			Fear = 235,
		}

		public enum XSGTriggerType
		{
			eNormal = 0,
			eOnUnitDead = 1,
		}

		public XSangoBuffType BuffType { get; set; }
		public XSangoAttackProperties.XSangoAttackPropType BuffPropType { get; set; }
		public bool IsDispelable { get; set; }
		public bool IsDebuff { get; set; }
		public bool IsHaloBuff { get; set; }
		public int EffectValue { get; set; }
		public int EffectTimes { get; set; }
		public XSGTriggerType TriggerType { get; set; }
		public bool IsSuperposition { get; set; }
		public bool IsFromMaster { get; set; }
		public bool IsChangeLifetime { get; set; }
		public bool IsPercent { get; set; }

		public XSangoBuffProperties()
		{
			BuffType = XSangoBuffType.eNONE;
		}

		public object Clone()
		{
			return MemberwiseClone();
		}

		public void WriteExternal(IOutputStream output)
		{
			output.PutS32((int)BuffType);
			output.PutS32((int)BuffPropType);
			output.PutBool(IsDebuff);
			output.PutS32(EffectValue);
			output.PutS32(EffectTimes);
		}

		public void ReadExternal(IInputStream input)
		{
			BuffType = (XSangoBuffType)input.GetS32();
			BuffPropType = (XSangoAttackProperties.XSangoAttackPropType)input.GetS32();
			IsDebuff = input.GetBool();
			EffectValue = input.GetS32();
			EffectTimes = input.GetS32();
		}
	}
}
