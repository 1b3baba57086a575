// Stand-in for the maker's battle engine CommonAI: the template classes of CommonAI.Zone (units, skills,
// spells, buffs, items, triggers) and the TemplateManager that holds them. Templates are plain data loaded
// by EditorTemplates from XML; only members the game's code and its Lua bindings use are here.
using System;
using System.Collections.Generic;
using CommonLang.IO;

namespace CommonAI
{
	/// <summary>Kinds of battle talk lines the client shows over a unit.</summary>
	public enum TalkLineType
	{
		BigSkill,
		Dead,
		Rescue,
	}
}

namespace CommonAI.RTS
{
	/// <summary>A point on the zone's ground plane.</summary>
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static float Distance(Vector2 a, Vector2 b)
		{
			float dx = a.x - b.x;
			float dy = a.y - b.y;
			return (float)Math.Sqrt(dx * dx + dy * dy);
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ")";
		}
	}
}

namespace CommonAI.Zone
{
	/// <summary>A value that writes itself to and reads itself from a binary stream.</summary>
	public interface ISNData
	{
		void WriteExternal(IOutputStream output);
		void ReadExternal(IInputStream input);
	}

	/// <summary>Game-specific extra data of a unit template (the plug-in's XSangoUnitProperties).</summary>
	public interface IUnitProperties : ICloneable
	{
	}

	public interface ISkillProperties : ICloneable
	{
	}

	public interface ISpellProperties : ICloneable
	{
	}

	public interface IBuffProperties : ICloneable
	{
	}

	public interface IItemProperties : ICloneable
	{
	}

	/// <summary>Base of all templates: a numbered piece of editor data that can be copied.</summary>
	public abstract class TemplateBase : ICloneable
	{
		public int ID { get; set; }

		public int TemplateID
		{
			get { return ID; }
		}

		public int GetID()
		{
			return ID;
		}

		/// <summary>A copy whose lists and properties are copies too, so changing it leaves the template alone.</summary>
		public virtual object Clone()
		{
			TemplateBase copy = (TemplateBase)MemberwiseClone();
			foreach (System.Reflection.PropertyInfo p in GetType().GetProperties())
			{
				if (!p.CanWrite || !p.CanRead || p.GetIndexParameters().Length != 0)
					continue;
				object v = p.GetValue(copy, null);
				if (v is ICloneable && !(v is string))
					p.SetValue(copy, ((ICloneable)v).Clone(), null);
				else if (v is System.Collections.IList && !(v is Array))
				{
					System.Collections.IList src = (System.Collections.IList)v;
					System.Collections.IList dst = (System.Collections.IList)Activator.CreateInstance(v.GetType());
					foreach (object e in src)
						dst.Add(e is ICloneable && !(e is string) ? ((ICloneable)e).Clone() : e);
					p.SetValue(copy, dst, null);
				}
			}
			return copy;
		}

		public virtual void WriteExternal(IOutputStream output)
		{
			output.PutS32(ID);
		}

		public virtual void ReadExternal(IInputStream input)
		{
			ID = input.GetS32();
		}

		public override string ToString()
		{
			return GetType().Name + "[" + ID + "]";
		}
	}

	/// <summary>An effect (model, particles, sound) played at a unit or position.</summary>
	public class LaunchEffect : ICloneable
	{
		public string Name { get; set; }
		public string SoundName { get; set; }
		public int EffectTimeMS { get; set; }
		public bool IsLoop { get; set; }
		/// <summary>Bone of the unit's model the effect is attached to.</summary>
		public string BindPartName { get; set; }
		/// <summary>Camera shake the effect makes: how long (ms) and how far.</summary>
		public int EarthQuakeMS { get; set; }
		public float EarthQuakeXYZ { get; set; }

		public object Clone()
		{
			return MemberwiseClone();
		}
	}

	/// <summary>A skill a unit template carries.</summary>
	public class LaunchSkill : ISNData, ICloneable
	{
		public int SkillID { get; set; }
		public int Priority { get; set; }
		public bool AutoLaunch { get; set; }

		public LaunchSkill()
		{
			AutoLaunch = true;
		}

		public LaunchSkill(int skillID) : this()
		{
			SkillID = skillID;
		}

		public void WriteExternal(IOutputStream output)
		{
			output.PutS32(SkillID);
			output.PutS32(Priority);
			output.PutBool(AutoLaunch);
		}

		public void ReadExternal(IInputStream input)
		{
			SkillID = input.GetS32();
			Priority = input.GetS32();
			AutoLaunch = input.GetBool();
		}

		public object Clone()
		{
			return MemberwiseClone();
		}
	}

	/// <summary>A spell (missile, area) a skill or a dying unit launches.</summary>
	public class LaunchSpell : ISNData, ICloneable
	{
		public enum PosType
		{
			POS_TYPE_DEFAULT,
			POS_TYPE_TARGET,
			POS_TYPE_RANDOM,
		}

		public int SpellID { get; set; }
		public float LaunchPercent { get; set; }
		public PosType PType { get; set; }
		public int Count { get; set; }
		public float Angle { get; set; }
		public float StartAngle { get; set; }
		public bool FromUnitBody { get; set; }
		public float LaunchSpellHeight { get; set; }
		public float LaunchSpellRadius { get; set; }
		public int ChainLevel { get; set; }

		public LaunchSpell()
		{
			LaunchPercent = 100;
			Count = 1;
		}

		public void WriteExternal(IOutputStream output)
		{
			output.PutS32(SpellID);
			output.PutF32(LaunchPercent);
			output.PutS32((int)PType);
			output.PutS32(Count);
			output.PutF32(Angle);
			output.PutF32(StartAngle);
			output.PutBool(FromUnitBody);
			output.PutF32(LaunchSpellHeight);
			output.PutF32(LaunchSpellRadius);
			output.PutS32(ChainLevel);
		}

		public void ReadExternal(IInputStream input)
		{
			SpellID = input.GetS32();
			LaunchPercent = input.GetF32();
			PType = (PosType)input.GetS32();
			Count = input.GetS32();
			Angle = input.GetF32();
			StartAngle = input.GetF32();
			FromUnitBody = input.GetBool();
			LaunchSpellHeight = input.GetF32();
			LaunchSpellRadius = input.GetF32();
			ChainLevel = input.GetS32();
		}

		public object Clone()
		{
			return MemberwiseClone();
		}
	}

	/// <summary>A buff a skill or item puts on its target.</summary>
	public class LaunchBuff : ICloneable
	{
		public int BuffID { get; set; }
		public int LifeTimeMS { get; set; }

		public object Clone()
		{
			return MemberwiseClone();
		}
	}

	/// <summary>A trigger a unit template starts with.</summary>
	public class LaunchTrigger : ICloneable
	{
		public int TriggerID { get; set; }

		public object Clone()
		{
			return MemberwiseClone();
		}
	}

	/// <summary>What a summon skill calls up.</summary>
	public class SummonUnit : ICloneable
	{
		public int UnitTemplateID { get; set; }
		public int Count { get; set; }
		public int LifeTimeMS { get; set; }

		public object Clone()
		{
			return MemberwiseClone();
		}
	}

	public class DropItem : ICloneable
	{
		public int ItemTemplateID { get; set; }
		public float Percent { get; set; }

		public object Clone()
		{
			return MemberwiseClone();
		}
	}

	public class DropItemList : ICloneable
	{
		public List<DropItem> Items { get; set; }

		public DropItemList()
		{
			Items = new List<DropItem>();
		}

		public object Clone()
		{
			DropItemList copy = new DropItemList();
			foreach (DropItem d in Items)
				copy.Items.Add((DropItem)d.Clone());
			return copy;
		}
	}

	public class InventoryItem : ICloneable
	{
		public int ItemTemplateID { get; set; }
		public int Count { get; set; }

		public object Clone()
		{
			return MemberwiseClone();
		}
	}

	/// <summary>One step of a skill: an animation with its length and what it launches.</summary>
	public class UnitActionData : ICloneable
	{
		public string ActionName { get; set; }
		public int TotalTimeMS { get; set; }
		public List<LaunchSpell> Spells { get; set; }
		public LaunchEffect ActionEffect { get; set; }

		public UnitActionData()
		{
			Spells = new List<LaunchSpell>();
			TotalTimeMS = 1000;
		}

		public object Clone()
		{
			UnitActionData copy = (UnitActionData)MemberwiseClone();
			copy.Spells = new List<LaunchSpell>();
			foreach (LaunchSpell s in Spells)
				copy.Spells.Add((LaunchSpell)s.Clone());
			return copy;
		}
	}

	public class UnitInfo : TemplateBase, ISNData
	{
		/// <summary>A formation unit (the default) or one called up by a skill.</summary>
		public enum UnitType
		{
			NEUTRAL,
			SUMMON,
		}

		public UnitType UType { get; set; }
		public string Name { get; set; }
		public bool IsElite { get; set; }
		public string FileName { get; set; }
		public LaunchEffect SpawnEffect { get; set; }
		public LaunchEffect DeadEffect { get; set; }
		public LaunchEffect RemovedEffect { get; set; }
		public LaunchEffect CrushEffect { get; set; }
		public LaunchEffect DamageEffect { get; set; }
		public float BodyScale { get; set; }
		public float BodyHeight { get; set; }
		public float BodySize { get; set; }
		public float BodyHitSize { get; set; }
		public float GuardRange { get; set; }
		public float GuardRangeLimit { get; set; }
		public float GuardRangeGroup { get; set; }
		public int Weight { get; set; }
		public bool IsMoveable { get; set; }
		public bool IsTurnable { get; set; }
		public float MoveSpeedSEC { get; set; }
		public int DamageTimeMS { get; set; }
		public LaunchSkill BaseSkillID { get; set; }
		public List<LaunchSkill> Skills { get; set; }
		public List<LaunchTrigger> Triggers { get; set; }
		public float LaunchSpellHeight { get; set; }
		public float LaunchSpellRadius { get; set; }
		public LaunchSpell DeadLaunchSpell { get; set; }
		public int HealthPoint { get; set; }
		public int HealthRecoveryPoint { get; set; }
		public int ManaPoint { get; set; }
		public int ManaRecoveryPoint { get; set; }
		public int RecoveryIntervalMS { get; set; }
		public int StaminaPoint { get; set; }
		public int GenExp { get; set; }
		public List<DropItemList> DropItemsSet { get; set; }
		public int DropMoney { get; set; }
		public int InventorySize { get; set; }
		public List<InventoryItem> InventoryList { get; set; }
		public int LifeTimeMS { get; set; }
		public int SpawnTimeMS { get; set; }
		public int DeadTimeMS { get; set; }
		public int RebirthTimeMS { get; set; }
		public string UserTag { get; set; }
		public bool IsDynamic { get; set; }
		public IUnitProperties Properties { get; set; }
		public string[] Attributes { get; set; }

		public UnitInfo()
		{
			Name = string.Empty;
			BodyScale = 1;
			BodySize = 0.5f;
			BodyHitSize = 0.5f;
			BodyHeight = 2;
			GuardRange = 20;
			IsMoveable = true;
			IsTurnable = true;
			MoveSpeedSEC = 3;
			HealthPoint = 100;
			DeadTimeMS = 1000;
			Skills = new List<LaunchSkill>();
			Triggers = new List<LaunchTrigger>();
			DropItemsSet = new List<DropItemList>();
			InventoryList = new List<InventoryItem>();
			Attributes = new string[0];
		}

		public int UTypeAsInt
		{
			get { return (int)UType; }
		}

		/// <summary>The unit's skill with this template id (base skill included), or null.</summary>
		public LaunchSkill GetSkillByID(int skillID)
		{
			if (BaseSkillID != null && BaseSkillID.SkillID == skillID)
				return BaseSkillID;
			foreach (LaunchSkill s in Skills)
			{
				if (s.SkillID == skillID)
					return s;
			}
			return null;
		}

		/// <summary>The base skill followed by the other skills.</summary>
		public List<LaunchSkill> AllSkills
		{
			get
			{
				List<LaunchSkill> all = new List<LaunchSkill>();
				if (BaseSkillID != null)
					all.Add(BaseSkillID);
				all.AddRange(Skills);
				return all;
			}
		}

		public override void WriteExternal(IOutputStream output)
		{
			base.WriteExternal(output);
			output.PutUTF(Name);
			output.PutUTF(FileName);
			output.PutS32(HealthPoint);
			output.PutS32(ManaPoint);
		}

		public override void ReadExternal(IInputStream input)
		{
			base.ReadExternal(input);
			Name = input.GetUTF();
			FileName = input.GetUTF();
			HealthPoint = input.GetS32();
			ManaPoint = input.GetS32();
		}
	}

	public class SkillTemplate : TemplateBase, ISNData
	{
		public enum CastTarget
		{
			Enemy,
			Alias,
			AlliesExcludeSelf,
			AlliesIncludeSelf,
			EveryOne,
			NA,
		}

		public enum SelectRange
		{
			Round,
			Rect,
			Fan,
		}

		public string Name { get; set; }
		public string IconName { get; set; }
		public List<UnitActionData> ActionQueue { get; set; }
		public bool IsSingleAction { get; set; }
		public int SingleActionCoolDownMS { get; set; }
		public bool IsCoolDownWithAction { get; set; }
		public bool IsMoveable { get; set; }
		public bool IsFaceable { get; set; }
		public bool IsCounter { get; set; }
		public int ActionPriority { get; set; }
		public int CoolDownMS { get; set; }
		public float ActionSpeedRate { get; set; }
		public float BodyScale { get; set; }
		public float AttackRange { get; set; }
		public float AttackAngle { get; set; }
		public bool IsLaunchBody { get; set; }
		public CastTarget ExpectTarget { get; set; }
		public bool IsSelectRange { get; set; }
		public SelectRange SelectRangeType { get; set; }
		public float SelectRangeSize { get; set; }
		public int CostHP { get; set; }
		public int CostMP { get; set; }
		public ISkillProperties Properties { get; set; }
		/// <summary>Plain damage of one hit of this skill before the attacker's attack is added.</summary>
		public int Damage { get; set; }
		/// <summary>Buffs each hit of this skill puts on its target.</summary>
		public List<LaunchBuff> Buffs { get; set; }

		public SkillTemplate()
		{
			Name = string.Empty;
			ActionQueue = new List<UnitActionData>();
			Buffs = new List<LaunchBuff>();
			ActionSpeedRate = 1;
			BodyScale = 1;
			AttackRange = 2;
			CoolDownMS = 1000;
		}

		public SkillTemplate(int id) : this()
		{
			ID = id;
		}

		public UnitActionData GetActionByName(string name)
		{
			foreach (UnitActionData a in ActionQueue)
			{
				if (a.ActionName == name)
					return a;
			}
			return null;
		}

		/// <summary>Length of the whole action queue; a skill without actions takes one second.</summary>
		public int ActionQueueTimeMS
		{
			get
			{
				int total = 0;
				foreach (UnitActionData a in ActionQueue)
					total += a.TotalTimeMS;
				return total > 0 ? total : 1000;
			}
		}

		public int[] ActionQueueTimeArray
		{
			get
			{
				int[] times = new int[ActionQueue.Count];
				for (int i = 0; i < times.Length; i++)
					times[i] = ActionQueue[i].TotalTimeMS;
				return times;
			}
		}

		/// <summary>Time the whole skill takes at the given speed (1 = normal).</summary>
		public int ToUnitSkillTotalTime(float speed)
		{
			if (speed <= 0)
				speed = 1;
			return (int)(ActionQueueTimeMS / (ActionSpeedRate * speed));
		}

		public override void WriteExternal(IOutputStream output)
		{
			base.WriteExternal(output);
			output.PutUTF(Name);
			output.PutS32(CoolDownMS);
			output.PutF32(AttackRange);
		}

		public override void ReadExternal(IInputStream input)
		{
			base.ReadExternal(input);
			Name = input.GetUTF();
			CoolDownMS = input.GetS32();
			AttackRange = input.GetF32();
		}
	}

	public class SpellTemplate : TemplateBase
	{
		public enum MotionType
		{
			Immediately,
			Straight,
			Missile,
			Cannon,
			Binding,
		}

		public string Name { get; set; }
		public string FileName { get; set; }
		public MotionType MType { get; set; }
		public float MSpeedSEC { get; set; }
		public float ParabolaHeight { get; set; }
		public float BodySize { get; set; }
		public int LifeTimeMS { get; set; }
		public int Damage { get; set; }
		public LaunchEffect HitIntervalEffect { get; set; }
		public ISpellProperties Properties { get; set; }

		public SpellTemplate()
		{
			Name = string.Empty;
			MSpeedSEC = 10;
			BodySize = 0.5f;
			LifeTimeMS = 2000;
		}
	}

	public class BuffTemplate : TemplateBase
	{
		public string Name { get; set; }
		public string IconName { get; set; }
		public int LifeTimeMS { get; set; }
		public int HitIntervalMS { get; set; }
		/// <summary>HP added to the carrier at each interval (negative hurts).</summary>
		public int HitHP { get; set; }
		public bool IsHarmful { get; set; }
		public LaunchEffect BindingEffect { get; set; }
		/// <summary>The carrier takes another shape (UnitFileName's model) while the buff lasts.</summary>
		public bool MakeAvatar { get; set; }
		public string UnitFileName { get; set; }
		/// <summary>Action the carrier holds while the buff lasts (empty for none).</summary>
		public string LockStateAction { get; set; }
		public IBuffProperties Properties { get; set; }

		public BuffTemplate()
		{
			Name = string.Empty;
			LifeTimeMS = 3000;
			HitIntervalMS = 1000;
		}
	}

	public class ItemTemplate : TemplateBase
	{
		public string Name { get; set; }
		public string FileName { get; set; }
		public int UseBuffID { get; set; }
		public int AddHP { get; set; }
		public int AddMP { get; set; }
		public int CoolDownMS { get; set; }
		public int MaxStackCount { get; set; }
		public IItemProperties Properties { get; set; }

		public ItemTemplate()
		{
			Name = string.Empty;
			MaxStackCount = 1;
		}
	}

	/// <summary>A trigger a unit can carry: when its event happens, it adds a buff or launches a skill.</summary>
	public class UnitTriggerTemplate : TemplateBase
	{
		public string Name { get; set; }
		/// <summary>What sets the trigger off.</summary>
		public CommonAI.Zone.UnitTriggers.AbstractTriggerEvent Event { get; set; }
		/// <summary>Buff the carrier puts on itself (on its target for an attack trigger).</summary>
		public int BuffID { get; set; }
		public int SkillID { get; set; }

		public UnitTriggerTemplate()
		{
			Name = string.Empty;
		}
	}

	/// <summary>
	/// All templates of a battle by id. The zone factory set with setFactory builds zones and units for
	/// every battle that follows.
	/// </summary>
	public class TemplateManager
	{
		private static CommonAI.Zone.Instance.InstanceZoneFactory factory = new CommonAI.Zone.Instance.InstanceZoneFactory();

		public static CommonAI.Zone.Instance.InstanceZoneFactory Factory
		{
			get { return factory; }
		}

		public static void setFactory(CommonAI.Zone.Instance.InstanceZoneFactory f)
		{
			factory = f;
		}

		private readonly Dictionary<int, UnitInfo> units = new Dictionary<int, UnitInfo>();
		private readonly Dictionary<int, SkillTemplate> skills = new Dictionary<int, SkillTemplate>();
		private readonly Dictionary<int, SpellTemplate> spells = new Dictionary<int, SpellTemplate>();
		private readonly Dictionary<int, BuffTemplate> buffs = new Dictionary<int, BuffTemplate>();
		private readonly Dictionary<int, ItemTemplate> items = new Dictionary<int, ItemTemplate>();
		private readonly Dictionary<int, UnitTriggerTemplate> triggers = new Dictionary<int, UnitTriggerTemplate>();

		public void Add(TemplateBase t)
		{
			if (t is UnitInfo) units[t.ID] = (UnitInfo)t;
			else if (t is SkillTemplate) skills[t.ID] = (SkillTemplate)t;
			else if (t is SpellTemplate) spells[t.ID] = (SpellTemplate)t;
			else if (t is BuffTemplate) buffs[t.ID] = (BuffTemplate)t;
			else if (t is ItemTemplate) items[t.ID] = (ItemTemplate)t;
			else if (t is UnitTriggerTemplate) triggers[t.ID] = (UnitTriggerTemplate)t;
		}

		private static T get<T>(Dictionary<int, T> d, int id) where T : class
		{
			T t;
			d.TryGetValue(id, out t);
			return t;
		}

		public UnitInfo getUnit(int id) { return get(units, id); }
		public SkillTemplate getSkill(int id) { return get(skills, id); }
		public SpellTemplate getSpell(int id) { return get(spells, id); }
		public BuffTemplate getBuff(int id) { return get(buffs, id); }
		public ItemTemplate getItem(int id) { return get(items, id); }
		public UnitTriggerTemplate getTrigger(int id) { return get(triggers, id); }

		public ICollection<UnitInfo> Units { get { return units.Values; } }
		public ICollection<SkillTemplate> Skills { get { return skills.Values; } }
	}
}

namespace CommonAI.Zone.UnitTriggers
{
	/// <summary>What sets a unit trigger off.</summary>
	public abstract class AbstractTriggerEvent : ICloneable
	{
		public object Clone()
		{
			return MemberwiseClone();
		}
	}

	/// <summary>The carrier strikes a blow (with skill SkillID; any skill when 0).</summary>
	public class OnAttackTrigger : AbstractTriggerEvent
	{
		public int SkillID { get; set; }
	}

	/// <summary>A blow leaves the carrier with HP or less.</summary>
	public class OnDamageHpChanged : AbstractTriggerEvent
	{
		public int HP { get; set; }
	}

	/// <summary>A blow leaves the carrier with Percent (0-100) of its maximum HP or less.</summary>
	public class OnDamageHpPctChanged : AbstractTriggerEvent
	{
		public float Percent { get; set; }
	}
}
