// Stand-in for the game's battle plug-in XSangoCommon (maker's library): the smaller pieces the game's code and
// its Lua bindings name: hate lists, listeners, the battle logger, event constants, test switches and the
// plug-in's constants.
using System;
using System.Collections.Generic;
using CommonAI.Zone;
using CommonAI.Zone.Helper;
using CommonAI.Zone.Instance;
using CommonAI.Zone.Instance.Formula;
using XSangoCommon.Plugin;
using XSangoCommon.Zone;

namespace XSangoCommon
{
	public static class GameConstValue
	{
		/// <summary>Force of the player's side.</summary>
		public const byte SceneOur = 0;
		/// <summary>Force of the enemy side.</summary>
		public const byte SceneEnemy = 1;
	}

	/// <summary>The battle library's logging to the Unity console, which can be switched off.</summary>
	public static class UnityLogFactory
	{
		public class LogSwitch
		{
			public bool Enable = true;
		}

		public static readonly LogSwitch UnityLogger = new LogSwitch();
	}

	/// <summary>Anti-cheat: the battle library reports tampered values to CheatDeal.</summary>
	public static class Encryption
	{
		public static Action<string> CheatDeal;

		public static void ReportCheat(string error)
		{
			if (CheatDeal != null)
				CheatDeal(error);
		}
	}
}

namespace XSangoCommon.Zone
{
	public static class XSGHateSystemHelper
	{
		public enum CompareType
		{
			eClosest = 0,
			eFarest = 1,
			eWeakest = 2,
			eMAGIC = 3,
			eMP = 4,
			eCombatValue = 5,
			ePOWER = 6,
		}
	}

	/// <summary>A unit's allies and enemies in its zone, and ways to pick one of them.</summary>
	public class XSangoHateSystem : HateSystem
	{
		private readonly List<XSangoUnit> alliance = new List<XSangoUnit>();
		private readonly List<XSangoUnit> enemies = new List<XSangoUnit>();
		private bool realTimeFresh;
		private XSangoUnit lastClosest;

		public XSangoHateSystem(InstanceUnit owner) : base(owner)
		{
		}

		/// <summary>The unit its owner attacks now.</summary>
		public InstanceUnit targetInsUnit { get; set; }

		public override InstanceUnit GetHated()
		{
			if (targetInsUnit != null && !targetInsUnit.IsDead && targetInsUnit.IsInZone)
				return targetInsUnit;
			return base.GetHated() ?? GetClosestUnit(true);
		}

		/// <summary>Rebuilds both lists from the living units of the owner's zone.</summary>
		public void FreshHateList()
		{
			alliance.Clear();
			enemies.Clear();
			if (owner.Parent == null)
				return;
			foreach (InstanceUnit u in owner.Parent.AllUnits)
			{
				XSangoUnit xu = u as XSangoUnit;
				if (xu == null || xu.IsDead)
					continue;
				if (xu.Force == owner.Force)
					alliance.Add(xu);
				else
				{
					enemies.Add(xu);
					Add(xu);
				}
			}
			hateList.RemoveAll(h => h.Unit.IsDead || !h.Unit.IsInZone);
		}

		public override int Compare(HateInfo a, HateInfo b)
		{
			int c = b.HateValue.CompareTo(a.HateValue);
			return c != 0 ? c : owner.DistanceTo(a.Unit).CompareTo(owner.DistanceTo(b.Unit));
		}

		public void InitFirstTarget()
		{
			FreshHateList();
			targetInsUnit = GetClosestUnit(true);
		}

		public void setRealTimeFresh(bool fresh)
		{
			realTimeFresh = fresh;
		}

		public void AddAllianceUnit(XSangoUnit u) { if (!alliance.Contains(u)) alliance.Add(u); }
		public bool AllianceListContainUnit(XSangoUnit u) { return alliance.Contains(u); }
		public void RemoveAllianceUnit(XSangoUnit u) { alliance.Remove(u); }
		public void AddEnemyUnit(XSangoUnit u) { if (!enemies.Contains(u)) enemies.Add(u); }
		public bool EnemyListContainUnit(XSangoUnit u) { return enemies.Contains(u); }
		public void RemoveEnemyUnit(XSangoUnit u) { enemies.Remove(u); Remove(u); }
		public List<XSangoUnit> GetAllianceUnitList() { return new List<XSangoUnit>(alliance); }
		public List<XSangoUnit> GetEnemyUnitList() { return new List<XSangoUnit>(enemies); }

		private List<XSangoUnit> living(bool isEnemy)
		{
			if (realTimeFresh)
				FreshHateList();
			return (isEnemy ? enemies : alliance).FindAll(u => !u.IsDead && u.IsInZone);
		}

		private XSangoUnit best(bool isEnemy, Comparison<XSangoUnit> order)
		{
			List<XSangoUnit> list = living(isEnemy);
			if (list.Count == 0)
				return null;
			list.Sort(order);
			return list[0];
		}

		public XSangoUnit GetWeakestUnit(bool isEnemy) { return best(isEnemy, (a, b) => a.CurrentHP.CompareTo(b.CurrentHP)); }
		public XSangoUnit GetFarestUnit(bool isEnemy) { return best(isEnemy, (a, b) => owner.DistanceTo(b).CompareTo(owner.DistanceTo(a))); }
		public XSangoUnit GetMP1STUnit(bool isEnemy) { return best(isEnemy, (a, b) => b.CurrentMP.CompareTo(a.CurrentMP)); }
		public XSangoUnit GetMPLastUnit(bool isEnemy) { return best(isEnemy, (a, b) => a.CurrentMP.CompareTo(b.CurrentMP)); }
		public XSangoUnit GetMagic1STUnit(bool isEnemy) { return best(isEnemy, (a, b) => b.xSangoProp.MagicAttack.CompareTo(a.xSangoProp.MagicAttack)); }
		public XSangoUnit GetCombatValue1STUnit(bool isEnemy) { return best(isEnemy, (a, b) => b.xSangoProp.combatValue.CompareTo(a.xSangoProp.combatValue)); }

		/// <summary>The nearest living unit of the side; ties go to the lower id.</summary>
		public XSangoUnit GetClosestUnit(bool isEnemy)
		{
			XSangoUnit u = best(isEnemy, (a, b) =>
			{
				int c = owner.DistanceTo(a).CompareTo(owner.DistanceTo(b));
				return c != 0 ? c : a.ID.CompareTo(b.ID);
			});
			if (u != null)
				lastClosest = u;
			return u;
		}

		public XSangoUnit GetRandomUnit(bool isEnemy)
		{
			List<XSangoUnit> list = living(isEnemy);
			return list.Count == 0 ? null : list[(owner.RandomN ?? new Random(0)).Next(list.Count)];
		}

		/// <summary>The unit standing at formation slot index of the side, or null.</summary>
		public XSangoUnit GetAppointIndexUnit(bool isEnemy, int index)
		{
			XSangoScene scene = XSangoScene.Of(owner.Parent);
			if (scene == null)
				return null;
			return living(isEnemy).Find(u => scene.GetIndex(u) == index);
		}

		public List<XSangoUnit> GetPowerUnitList(bool isEnemy)
		{
			return living(isEnemy).FindAll(u => u.xSangoProp.PhysicsAttack >= u.xSangoProp.MagicAttack);
		}

		public List<XSangoUnit> GetMagicUnitList(bool isEnemy)
		{
			return living(isEnemy).FindAll(u => u.xSangoProp.MagicAttack > u.xSangoProp.PhysicsAttack);
		}

		public InstanceUnit GetLastClosestUnit()
		{
			return lastClosest;
		}
	}
}

namespace XSangoCommon.Plugin
{
	/// <summary>Fly-word keys and script-command kinds the battle sends to its clients.</summary>
	public class XSGEvent
	{
		public static readonly string XSGEventSign = ",";

		/// <summary>Kinds of ScriptCommandEvent ("kind,unitID,value").</summary>
		public static readonly int EVENT_TYPE_TIPS = 1;
		public static readonly int EVENT_TYPE_FLOATINGNUMBER = 2;
		public static readonly int EVENT_TYPE_MP = 3;
		public static readonly int EVENT_TYPE_ATK_SPEED_CHANGE = 4;

		public static readonly string EVENT_TIPS_DODEG = "dodge";
		public static readonly string EVENT_TIPS_MISS = "miss";
		public static readonly string EVENT_TIPS_IMMUNITY = "immunity";
		public static readonly string EVENT_TIPS_LOCKHP = "lockHP";
		public static readonly string EVENT_TIPS_ABSORB = "absorb";
		public static readonly string EVENT_TIPS_DAMAGE_DOWN = "DAMAGE_DOWN";
		public static readonly string EVENT_TIPS_REDMAGIC_UP = "REDMAGIC_UP";
		public static readonly string EVENT_TIPS_REDMAGIC_DOWN = "REDMAGIC_DOWN";
		public static readonly string EVENT_TIPS_REDPHY_UP = "REDPHY_UP";
		public static readonly string EVENT_TIPS_REDPHY_DOWN = "REDPHY_DOWN";
		public static readonly string EVENT_TIPS_POWER_UP = "POWER_UP";
		public static readonly string EVENT_TIPS_POWER_DOWN = "POWER_DOWN";
		public static readonly string EVENT_TIPS_MAGIC_UP = "MAGIC_UP";
		public static readonly string EVENT_TIPS_MAGIC_DOWN = "MAGIC_DOWN";
		public static readonly string EVENT_TIPS_HP_UP = "HP_UP";
		public static readonly string EVENT_TIPS_COMBAT_UP = "COMBAT_UP";
		public static readonly string EVENT_TIPS_COMBAT_DONW = "COMBAT_DONW";
		public static readonly string EVENT_TIPS_DEF_UP = "DEF_UP";
		public static readonly string EVENT_TIPS_DEF_DOWN = "DEF_DOWN";
		public static readonly string EVENT_TIPS_CRIT_UP = "CRIT_UP";
		public static readonly string EVENT_TIPS_CRIT_DOWN = "CRIT_DOWN";
		public static readonly string EVENT_TIPS_ATKSPEED_UP = "ATKSPEED_UP";
		public static readonly string EVENT_TIPS_ATKSPEED_DOWN = "ATKSPEED_DOWN";
		public static readonly string EVENT_TIPS_MP_UP = "MP_UP";
		public static readonly string EVENT_TIPS_MP_DOWN = "MP_DOWN";
		public static readonly string EVENT_TIPS_MAGIC_DEF_UP = "MAGIC_DEF_UP";
		public static readonly string EVENT_TIPS_MAGIC_DEF_DOWN = "MAGIC_DEF_DOWN";
		public static readonly string EVENT_TIPS_ABSORB_UP = "ABSORB_UP";
		public static readonly string EVENT_TIPS_ABSORB_DOWN = "ABSORB_DOWN";
		public static readonly string EVENT_TIPS_IRONMAIDENDAMAGE = "TIPS_IRONMAIDENDAMAGE";
	}

	/// <summary>Fly-word keys for the battle Lua (its binding publishes them).</summary>
	public class FlyWordTips
	{
	}

	/// <summary>Switches for testing the battle library.</summary>
	public class XSGTestHelper
	{
		private static readonly XSGTestHelper instance = new XSGTestHelper();

		public static XSGTestHelper GetInstance()
		{
			return instance;
		}

		/// <summary>Whether skills run their battle Lua functions.</summary>
		public bool UseLuaFunction { get; set; }
	}

	/// <summary>The battle library's log; lines go to the bound logger while LogEnable is on.</summary>
	public class XSGLogger
	{
		public static bool LogEnable = true;

		private static readonly XSGLogger instance = new XSGLogger();

		public static XSGLogger Instance
		{
			get { return instance; }
		}

		private CommonLang.Log.Logger logger;
		private Action<string> onWarning;
		private Action<string> onError;

		public void BindLog(CommonLang.Log.Logger logger)
		{
			this.logger = logger;
		}

		public void BindWaringError(Action<string> onWarning, Action<string> onError)
		{
			this.onWarning = onWarning;
			this.onError = onError;
		}

		public void Log(string text)
		{
			if (LogEnable && logger != null)
				logger.Log(text);
		}

		public void LogWarning(string text)
		{
			if (LogEnable && onWarning != null)
				onWarning(text);
		}

		public void LogError(string text)
		{
			if (onError != null)
				onError(text);
		}
	}

	/// <summary>What a skill's battle Lua works with while the skill runs.</summary>
	public class XSGLuaSkillData
	{
		public enum InterceptType
		{
			None,
			Intercept,
		}

		public enum CompmentType
		{
			None,
			Spell,
			Buff,
		}

		public enum AttackMode
		{
			Single,
			Range,
		}

		public XSangoUnit unit;
		public SkillTemplate skill;
		public InstanceUnit target;
		public InterceptType interceptType;
		public CompmentType compmentType;
		public AttackMode attackMode;
	}

	public static class XSGSkillTemplateHelper
	{
		public static XSangoSkillType GetSkillType(SkillTemplate skill)
		{
			XSangoSkillProperties sp = skill == null ? null : skill.Properties as XSangoSkillProperties;
			return sp == null ? XSangoSkillType.NormalSkill : sp.SkillType;
		}
	}

	/// <summary>
	/// A skill's watch on its battle (a unit dying, a rescue arriving ...): it counts down its effect times
	/// whenever what it listens for happens, and stops when they are used up.
	/// </summary>
	public class XSGListenerAdapter : IDisposable
	{
		public enum ListenerType
		{
			None = 0,
			OnUnitDead = 1,
			OnEnemyDead = 2,
			OnAllianceDead = 3,
			OnSelfUnitRebirth = 4,
			OnRebirthBegion = 5,
			OnFatalDeadHit = 6,
			OnRescueEnter = 7,
		}

		private InstanceZone zone;
		private XSangoVirtualUnit owner;
		private ListenerType type;
		private int effectTimes = -1;

		public int SkillID { get; private set; }

		public bool IsListening
		{
			get { return zone != null && effectTimes != 0; }
		}

		/// <summary>How many times the listener acts; negative for no limit.</summary>
		public void SetEffectTimes(int times)
		{
			effectTimes = times;
		}

		public void AddListener(InstanceZone zone, XSangoVirtualUnit owner, ListenerType type, int skillID)
		{
			this.zone = zone;
			this.owner = owner;
			this.type = type;
			SkillID = skillID;
		}

		public void RemoveListener()
		{
			zone = null;
		}

		public void Dispose()
		{
			RemoveListener();
			owner = null;
		}

		/// <summary>Counts one effect when the event is the one listened for; true when it acted.</summary>
		internal bool Notify(ListenerType happened)
		{
			if (!IsListening || happened != type)
				return false;
			if (effectTimes > 0)
				effectTimes--;
			XSGLogger.Instance.Log("listener " + type + " of skill " + SkillID + " acts");
			return true;
		}

		public void OnFatalDeadHit(XSangoVirtualUnit unit, AttackSource source)
		{
			if (Notify(ListenerType.OnFatalDeadHit) && owner != null)
				owner.IsLockHP = true;
		}

		public void OnRescueEnter(XSangoCommon.Zone.XSangoUnit unit)
		{
			Notify(ListenerType.OnRescueEnter);
		}
	}
}
