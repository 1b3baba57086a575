// Stand-in for the maker's battle engine CommonAI: CommonAI.Zone.Instance.InstanceUnit, a fighting unit of the
// server-side zone. Plain rules: a unit stands, walks in straight lines, launches its skills (each action of a
// skill lands its blow halfway through), takes damage until its HP is gone, carries buffs for their lifetime
// and tells its clients every step through unit events.
using System;
using System.Collections.Generic;
using CommonAI.Zone.Helper;
using CommonAI.Zone.Instance.Formula;
using CommonAI.Zone.UnitTriggers;
using CommonAI.ZoneClient;
using CommonAI.ZoneServer;

namespace CommonAI.Zone.Instance
{
	/// <summary>What a unit did in its battle.</summary>
	public class UnitStatistic
	{
		public int KillUnitCount;
		public long DamageToEnemy;
		public long DamageFromEnemy;
		public long HealingGiven;
		public long HealingReceived;
	}

	public class InstanceUnit : InstanceZoneObject
	{
		/// <summary>Something a unit is busy with; one at a time.</summary>
		public abstract class State
		{
			protected readonly InstanceUnit unit;

			protected State(InstanceUnit unit)
			{
				this.unit = unit;
			}

			public InstanceUnit Unit
			{
				get { return unit; }
			}

			/// <summary>False keeps this state when the unit is asked to change to next.</summary>
			public virtual bool onBlock(State next)
			{
				return true;
			}

			public virtual UnitActionStatus Status
			{
				get { return UnitActionStatus.Idle; }
			}

			protected internal virtual void onStart()
			{
			}

			protected internal virtual void onUpdate(int intervalMS)
			{
			}

			protected internal virtual void onStop()
			{
			}
		}

		public class StateIdle : State
		{
			public StateIdle(InstanceUnit unit) : base(unit)
			{
			}
		}

		/// <summary>Walks to a point, then calls back.</summary>
		public class StateMove : State
		{
			private readonly float tx, ty;
			private readonly Func<float> speed;
			private readonly Action onArrive;
			private readonly UnitActionStatus status;

			public StateMove(InstanceUnit unit, float x, float y, Func<float> speed, Action onArrive, UnitActionStatus status = UnitActionStatus.Run)
				: base(unit)
			{
				tx = x;
				ty = y;
				this.speed = speed;
				this.onArrive = onArrive;
				this.status = status;
			}

			public override UnitActionStatus Status
			{
				get { return status; }
			}

			protected internal override void onUpdate(int intervalMS)
			{
				if (unit.stepTo(tx, ty, speed(), intervalMS))
				{
					if (onArrive != null)
						onArrive();
					else
						unit.changeState(new StateIdle(unit));
				}
			}
		}

		/// <summary>Plays a skill's actions in turn; each lands its blow halfway through.</summary>
		public class StateSkill : State
		{
			private readonly SkillTemplate skill;
			private readonly InstanceUnit target;
			private int actionIndex = -1;
			private int actionTimeMS;
			private int actionPassMS;
			private bool actionHit;

			public StateSkill(InstanceUnit unit, SkillTemplate skill, InstanceUnit target) : base(unit)
			{
				this.skill = skill;
				this.target = target;
			}

			public SkillTemplate Skill
			{
				get { return skill; }
			}

			public InstanceUnit Target
			{
				get { return target; }
			}

			public override UnitActionStatus Status
			{
				get { return UnitActionStatus.Attack; }
			}

			protected internal override void onStart()
			{
				nextAction();
			}

			private void nextAction()
			{
				actionIndex++;
				int count = Math.Max(1, skill.ActionQueue.Count);
				if (actionIndex >= count)
				{
					unit.onSkillDone(this);
					return;
				}
				int total = skill.ActionQueue.Count > 0 ? skill.ActionQueue[actionIndex].TotalTimeMS : skill.ActionQueueTimeMS;
				float rate = skill.ActionSpeedRate * unit.FastCastRate;
				actionTimeMS = Math.Max(1, (int)(total / (rate > 0 ? rate : 1)));
				actionPassMS = 0;
				actionHit = false;
				if (target != null)
					unit.faceTo(target.X, target.Y);
				UnitLaunchSkillEvent e = new UnitLaunchSkillEvent();
				e.skill_id = skill.ID;
				e.action_index = actionIndex;
				e.target_id = target == null ? 0 : target.ID;
				unit.lastSkillEvent = e;
				unit.queueEvent(e);
			}

			protected internal override void onUpdate(int intervalMS)
			{
				actionPassMS += intervalMS;
				if (!actionHit && actionPassMS * 2 >= actionTimeMS)
				{
					actionHit = true;
					if (target != null && !target.IsDead && target.IsInZone)
						unit.onSkillHit(skill, target);
				}
				if (actionPassMS >= actionTimeMS)
					nextAction();
			}
		}

		public class StateDead : State
		{
			private int passMS;

			public StateDead(InstanceUnit unit) : base(unit)
			{
			}

			public override UnitActionStatus Status
			{
				get { return UnitActionStatus.Dead; }
			}

			public override bool onBlock(State next)
			{
				return unit.current_hp > 0;
			}

			protected internal override void onUpdate(int intervalMS)
			{
				passMS += intervalMS;
				if (passMS >= Math.Max(0, unit.Info.DeadTimeMS) && unit.Parent != null)
					unit.onDeadTimeOver();
			}
		}

		/// <summary>Walks to an object and picks it up.</summary>
		public class StatePickObject : State
		{
			public delegate void OnPickDone(InstanceUnit unit, InstanceZoneObject obj);

			private readonly InstanceZoneObject obj;
			private readonly int timeMS;
			private readonly OnPickDone done;
			private int passMS;

			public StatePickObject(InstanceUnit unit, InstanceZoneObject obj, int timeMS, OnPickDone done) : base(unit)
			{
				this.obj = obj;
				this.timeMS = timeMS;
				this.done = done;
			}

			protected internal override void onUpdate(int intervalMS)
			{
				passMS += intervalMS;
				if (passMS >= timeMS)
				{
					if (done != null)
						done(unit, obj);
					unit.changeState(new StateIdle(unit));
				}
			}
		}

		/// <summary>A buff on this unit, with the time it has left.</summary>
		public class BuffState
		{
			public BuffTemplate Data;
			public InstanceUnit Sender;
			public int LifeTimeMS;
			public int PassTimeMS;
			public int OverlayLevel = 1;
			private int hitPassMS;

			public BuffState(BuffTemplate data, InstanceUnit sender)
			{
				Data = data;
				Sender = sender;
				LifeTimeMS = data.LifeTimeMS;
			}

			public int ID
			{
				get { return Data.ID; }
			}

			public bool IsEnd
			{
				get { return LifeTimeMS > 0 && PassTimeMS >= LifeTimeMS; }
			}

			internal void update(InstanceUnit owner, int intervalMS)
			{
				PassTimeMS += intervalMS;
				if (Data.HitHP != 0 && Data.HitIntervalMS > 0)
				{
					hitPassMS += intervalMS;
					while (hitPassMS >= Data.HitIntervalMS && !owner.IsDead)
					{
						hitPassMS -= Data.HitIntervalMS;
						if (Data.HitHP > 0)
							owner.AddHP(Data.HitHP, Sender);
						else
							owner.ReduceHP(-Data.HitHP, Sender);
					}
				}
			}
		}

		/// <summary>A trigger this unit carries.</summary>
		public class TriggerState
		{
			public UnitTriggerTemplate Data;

			public TriggerState(UnitTriggerTemplate data)
			{
				Data = data;
			}

			public int ID
			{
				get { return Data.ID; }
			}
		}

		/// <summary>A skill this unit has, with its cool-down.</summary>
		public class SkillState
		{
			public SkillTemplate Data;
			public LaunchSkill Launch;
			public int CoolDownRemainMS;

			public SkillState(SkillTemplate data, LaunchSkill launch)
			{
				Data = data;
				Launch = launch;
			}

			public int ID
			{
				get { return Data.ID; }
			}

			public bool IsCD
			{
				get { return CoolDownRemainMS > 0; }
			}
		}

		/// <summary>Where a skill is aimed: a unit, else the unit's current target.</summary>
		public class LaunchSkillParam
		{
			public int TargetUnitID;
			public bool AutoFocusNearTarget;

			public LaunchSkillParam()
			{
			}

			public LaunchSkillParam(int targetUnitID)
			{
				TargetUnitID = targetUnitID;
			}
		}

		public class InventorySlot
		{
			public ItemTemplate Item;
			public int Count;
		}

		private readonly UnitInfo info;
		private readonly string name;
		private readonly byte force;
		private readonly int level;
		/// <summary>The unit's HP now (what CurrentHP reads).</summary>
		public int current_hp;
		internal int mp;
		private int sp, maxHP, maxMP, money;
		private float moveSpeed;
		private float fastCastRate = 1;
		private State state;
		private int stunMS, invisibleMS, invincibleMS, noneBlockMS;
		private bool isNoneSkill;
		private int deadCount, lastDeadTimeMS;
		private SkillState defaultSkill;
		private readonly List<SkillState> skills = new List<SkillState>();
		private readonly List<BuffState> buffs = new List<BuffState>();
		private readonly List<TriggerState> triggers = new List<TriggerState>();
		private readonly InventorySlot[] inventory;
		private readonly Dictionary<int, int> itemCoolDown = new Dictionary<int, int>();
		private readonly Dictionary<string, object> vars = new Dictionary<string, object>();
		private readonly UnitStatistic statistic = new UnitStatistic();
		private UnitLaunchSkillEvent lastSkillEvent;
		private InstanceZoneObject followTarget;
		// The templates of the zone the unit is built for, before it joins that zone.
		private readonly TemplateManager zoneTemplates;

		public InstanceUnit(InstanceZone zone, UnitInfo info, string name, byte force, int level)
		{
			this.info = info;
			this.zoneTemplates = zone == null ? null : zone.Templates;
			this.name = name ?? info.Name;
			this.Alias = this.name;
			this.force = force;
			this.level = level;
			maxHP = current_hp = Math.Max(1, info.HealthPoint);
			maxMP = info.ManaPoint;
			mp = 0;
			sp = info.StaminaPoint;
			moveSpeed = info.MoveSpeedSEC;
			inventory = new InventorySlot[Math.Max(0, info.InventorySize)];
			state = new StateIdle(this);
			InitSkills(info.BaseSkillID, info.Skills.ToArray());
			foreach (LaunchTrigger t in info.Triggers)
				addTrigger(t.TriggerID);
		}

		// ------------------------------------------------------------------ description

		public UnitInfo Info { get { return info; } }
		public string Name { get { return name; } }
		public string Alias { get; set; }
		public byte Force { get { return force; } }
		public int Level { get { return level; } }
		public IUnitProperties Properties { get { return info.Properties; } }
		public InstanceZone FormulaZone { get { return Parent; } }
		public UnitStatistic Statistic { get { return statistic; } }
		public object ExtProp { get; set; }
		public CreateUnitInfoR2B GameServerPlayerInfo { get; private set; }
		public bool isLaunchedDeadSpell { get; set; }
		public float MoveSpeedSEC { get { return moveSpeed; } }
		public float FastCastRate { get { return fastCastRate; } }
		public override float BodyBlockSize { get { return info.BodySize; } }
		public override float BodyHitSize { get { return info.BodyHitSize; } }
		public override float BodyHeight { get { return info.BodyHeight; } }
		public override bool Moveable { get { return info.IsMoveable && stunMS <= 0; } }
		public override bool ClientVisible { get { return invisibleMS <= 0; } }

		public bool IsPlayer { get { return GameServerPlayerInfo != null; } }
		/// <summary>Belongs to no side; every unit of these battles fights for one.</summary>
		public bool IsNature { get { return false; } }

		// ------------------------------------------------------------------ values

		public int MaxHP { get { return maxHP; } set { SetMaxHP(value, false); } }
		public int MaxMP { get { return maxMP; } set { SetMaxMP(value, false); } }
		public int CurrentHP { get { return current_hp; } set { current_hp = Math.Max(0, Math.Min(value, maxHP)); } }
		public int CurrentMP { get { return mp; } set { mp = Math.Max(0, Math.Min(value, maxMP)); } }
		public int CurrentSP { get { return sp; } set { sp = Math.Max(0, value); } }
		public int CurrentMoney { get { return money; } set { money = Math.Max(0, value); } }

		public void set_max_hp(int value)
		{
			SetMaxHP(value, false);
		}

		public void set_current_hp(int value)
		{
			CurrentHP = value;
		}

		/// <summary>New maximum HP; with fill the unit is healed to it, otherwise HP is only capped.</summary>
		public void SetMaxHP(int value, bool fill)
		{
			maxHP = Math.Max(1, value);
			current_hp = fill ? maxHP : Math.Min(current_hp, maxHP);
		}

		public void SetMaxMP(int value, bool fill)
		{
			maxMP = Math.Max(0, value);
			mp = fill ? maxMP : Math.Min(mp, maxMP);
		}

		public void AddHP(int value)
		{
			AddHP(value, null);
		}

		/// <summary>Heals (or with a negative value hurts) the unit; the dead are not healed.</summary>
		public virtual void AddHP(int value, InstanceUnit sender)
		{
			if (IsDead)
				return;
			if (value < 0)
			{
				ReduceHP(-value, sender);
				return;
			}
			int old = current_hp;
			CurrentHP = current_hp + value;
			if (sender != null)
				sender.statistic.HealingGiven += current_hp - old;
			statistic.HealingReceived += current_hp - old;
		}

		public void AddHP_Pct(float percent, InstanceUnit sender)
		{
			AddHP((int)(maxHP * percent / 100f), sender);
		}

		/// <summary>Takes HP away; the unit dies when none is left.</summary>
		public virtual void ReduceHP(int value, InstanceUnit sender)
		{
			if (IsDead || value <= 0 || IsInvincible)
				return;
			int old = current_hp;
			CurrentHP = current_hp - value;
			statistic.DamageFromEnemy += old - current_hp;
			if (sender != null)
				sender.statistic.DamageToEnemy += old - current_hp;
			if (current_hp <= 0)
			{
				kill(sender);
				return;
			}
			foreach (TriggerState t in triggers.ToArray())
			{
				OnDamageHpChanged byHP = t.Data.Event as OnDamageHpChanged;
				OnDamageHpPctChanged byPct = t.Data.Event as OnDamageHpPctChanged;
				if ((byHP != null && old > byHP.HP && current_hp <= byHP.HP)
					|| (byPct != null && old * 100f > byPct.Percent * maxHP && current_hp * 100f <= byPct.Percent * maxHP))
					fireTrigger(t, this);
			}
		}

		/// <summary>A trigger went off: its buff goes on target, its skill is launched at target.</summary>
		protected virtual void fireTrigger(TriggerState trigger, InstanceUnit target)
		{
			if (trigger.Data.BuffID != 0 && target != null && !target.IsDead)
				target.AddBuff(trigger.Data.BuffID, this);
			if (trigger.Data.SkillID != 0 && target != null)
				launchSkill(trigger.Data.SkillID, new LaunchSkillParam(target.ID));
		}

		public virtual void AddMP(int value)
		{
			if (!IsDead)
				CurrentMP = mp + value;
		}

		public void AddSP(int value)
		{
			CurrentSP = sp + value;
		}

		public void AddMoveSpeedPct(float percent)
		{
			moveSpeed = Math.Max(0, moveSpeed * (1 + percent / 100f));
		}

		public void SetMoveSpeed(float speed)
		{
			moveSpeed = Math.Max(0, speed);
		}

		public void SetFastCastRate(float rate)
		{
			fastCastRate = rate > 0 ? rate : 1;
		}

		// ------------------------------------------------------------------ condition

		public bool IsDead { get { return current_hp <= 0; } }
		public bool IsStateDead { get { return state is StateDead; } }
		public int DeadCount { get { return deadCount; } }
		public int LastDeadTimeMS { get { return lastDeadTimeMS; } }
		public bool CanWhiplashDeadBody { get { return false; } }
		public bool IsActive { get { return !IsDead && IsInZone; } }
		public bool IsAttackable { get { return IsActive && invisibleMS <= 0; } }
		public bool IsVisible { get { return invisibleMS <= 0; } }
		public bool IsInvincible { get { return invincibleMS > 0; } }
		public bool IsNoneBlock { get { return noneBlockMS > 0; } }
		public bool IsStun { get { return stunMS > 0; } }
		public bool IsNoneSkill { get { return isNoneSkill || stunMS > 0; } }
		public bool IsSkillControllableByServer { get { return false; } }
		public bool IsBuffChangeSkills { get { return false; } }

		public bool is_dead() { return IsDead; }
		public bool is_enable() { return Enable; }
		public bool is_paused() { return IsPaused; }
		public bool is_none_block() { return IsNoneBlock; }
		public bool is_none_skill() { return IsNoneSkill; }

		public bool is_attribute(string attribute)
		{
			return Array.IndexOf(info.Attributes, attribute) >= 0;
		}

		public void pause(bool value) { Pause(value); }

		public void SetNoneBlockTimeMS(int ms) { noneBlockMS = ms; }
		public void SetStunTimeMS(int ms) { stunMS = ms; }
		public void SetInvisibleTimeMS(int ms) { invisibleMS = ms; }
		public void SetInvincibleTimeMS(int ms) { invincibleMS = ms; }
		public void ClearNoneBlock() { noneBlockMS = 0; }
		public void ClearStun() { stunMS = 0; }
		public void ClearInvisible() { invisibleMS = 0; }
		public void ClearInvincible() { invincibleMS = 0; }

		public void trace(string text)
		{
			Console.WriteLine("[" + name + "#" + ID + "] " + text);
		}

		public void Trace(string text)
		{
			trace(text);
		}

		// ------------------------------------------------------------------ state

		public State CurrentState { get { return state; } }

		public UnitActionStatus CurrentActionStatus
		{
			get { return IsDead ? UnitActionStatus.Dead : state.Status; }
		}

		/// <summary>Switches to next unless the current state refuses; true when switched.</summary>
		public bool changeState(State next)
		{
			if (state == next)
				return true;
			if (state != null && !state.onBlock(next))
				return false;
			State old = state;
			state = next;
			if (old != null)
				old.onStop();
			next.onStart();
			return true;
		}

		public void idle()
		{
			changeState(new StateIdle(this));
		}

		public void moveTo(float x, float y)
		{
			changeState(new StateMove(this, x, y, () => moveSpeed, null));
		}

		public void transport(float x, float y)
		{
			setPos(x, y, true);
		}

		public void followTo(InstanceZoneObject target)
		{
			followTarget = target;
		}

		public void pickObject(InstanceZoneObject obj, int timeMS, StatePickObject.OnPickDone done)
		{
			changeState(new StatePickObject(this, obj, timeMS, done));
		}

		/// <summary>Kills the unit: it stops, tells its clients and leaves after its template's dead time.</summary>
		public virtual void kill(InstanceUnit attacker)
		{
			if (state is StateDead)
				return;
			current_hp = 0;
			deadCount++;
			lastDeadTimeMS = PassTimeMS;
			clearBuffs();
			if (attacker != null && attacker != this)
				attacker.statistic.KillUnitCount++;
			UnitDeadEvent e = new UnitDeadEvent();
			e.attacker_id = attacker == null ? 0 : attacker.ID;
			queueEvent(e);
			state = new StateDead(this);
			onDead(attacker);
		}

		protected virtual void onDead(InstanceUnit attacker)
		{
		}

		/// <summary>The dead unit's time is up: it leaves the zone.</summary>
		protected internal virtual void onDeadTimeOver()
		{
			removeFromParent();
		}

		public void rebirth()
		{
			if (!IsDead)
				return;
			current_hp = maxHP;
			state = new StateIdle(this);
			queueEvent(new UnitRebirthEvent());
		}

		public void removeFromParent()
		{
			if (Parent != null)
				Parent.RemoveObject(this);
		}

		public void queueEvent(ObjectEvent e)
		{
			e.object_id = ID;
			if (Parent != null)
				Parent.queueMessage(e);
		}

		internal override void update(int intervalMS)
		{
			if (IsPaused)
				return;
			base.update(intervalMS);
			stunMS = Math.Max(0, stunMS - intervalMS);
			invisibleMS = Math.Max(0, invisibleMS - intervalMS);
			invincibleMS = Math.Max(0, invincibleMS - intervalMS);
			noneBlockMS = Math.Max(0, noneBlockMS - intervalMS);
			foreach (SkillState s in skills)
				s.CoolDownRemainMS = Math.Max(0, s.CoolDownRemainMS - intervalMS);
			foreach (int key in new List<int>(itemCoolDown.Keys))
				itemCoolDown[key] = Math.Max(0, itemCoolDown[key] - intervalMS);
			foreach (BuffState b in buffs.ToArray())
			{
				b.update(this, intervalMS);
				if (b.IsEnd)
					removeBuffState(b);
			}
			if (followTarget != null && followTarget.IsInZone && !IsDead && state is StateIdle)
				stepTo(followTarget.X, followTarget.Y, moveSpeed, intervalMS);
			if (stunMS <= 0 || state is StateDead)
				state.onUpdate(intervalMS);
			onUpdate(intervalMS);
		}

		/// <summary>Runs every tick after the current state.</summary>
		protected virtual void onUpdate(int intervalMS)
		{
		}

		public override SyncUnitInfo GenSyncInfo()
		{
			SyncUnitInfo s = new SyncUnitInfo();
			s.ObjectID = ID;
			s.TemplateID = info.ID;
			s.Force = force;
			s.Level = level;
			s.Name = name;
			s.X = X;
			s.Y = Y;
			s.Z = Z;
			s.Direction = Direction;
			s.HP = current_hp;
			s.MP = mp;
			s.MaxHP = maxHP;
			s.MaxMP = maxMP;
			s.IsActive = IsActive;
			s.Status = CurrentActionStatus;
			return s;
		}

		/// <summary>Tells clients the unit's values now (fields is which ones; all are always sent).</summary>
		public void syncFields(ushort fields)
		{
			UnitFieldChangedEvent e = new UnitFieldChangedEvent();
			GenSyncFields(e);
			queueEvent(e);
		}

		public void GenSyncFields(UnitFieldChangedEvent e)
		{
			e.hp = current_hp;
			e.mp = mp;
			e.maxHP = maxHP;
			e.maxMP = maxMP;
		}

		public void SetGameServerPlayerInfo(CreateUnitInfoR2B playerInfo)
		{
			GameServerPlayerInfo = playerInfo;
		}

		public void SetEnvironmentVar(string key, object value, bool sync)
		{
			vars[key] = value;
		}

		public Dictionary<string, object> GetCurrentUnitVars()
		{
			return new Dictionary<string, object>(vars);
		}

		// ------------------------------------------------------------------ skills

		public SkillTemplate DefaultSkill
		{
			get { return defaultSkill == null ? null : defaultSkill.Data; }
		}

		public SkillState[] SkillStatus
		{
			get { return skills.ToArray(); }
		}

		public SkillState[] GetCurrentSkillStatus()
		{
			return skills.ToArray();
		}

		public UnitLaunchSkillEvent GetSkillEvent()
		{
			return lastSkillEvent;
		}

		public void InitSkills(LaunchSkill baseSkill, LaunchSkill[] others)
		{
			skills.Clear();
			TemplateManager templates = Templates ?? zoneTemplates;
			SkillTemplate baseTemplate = baseSkill == null || templates == null ? null : templates.getSkill(baseSkill.SkillID);
			defaultSkill = baseTemplate != null ? new SkillState(baseTemplate, baseSkill) : plainBlow();
			skills.Add(defaultSkill);
			if (others == null || templates == null)
				return;
			foreach (LaunchSkill ls in others)
			{
				SkillTemplate st = templates.getSkill(ls.SkillID);
				if (st != null && getSkillState(st.ID) == null)
					skills.Add(new SkillState(st, ls));
			}
		}

		/// <summary>A unit whose template names no base skill strikes with a plain blow (skill 0).</summary>
		private static SkillState plainBlow()
		{
			SkillTemplate blow = new SkillTemplate(0);
			blow.Name = "attack";
			blow.AttackRange = 1.5f;
			UnitActionData action = new UnitActionData();
			action.ActionName = "attack";
			action.TotalTimeMS = 600;
			blow.ActionQueue.Add(action);
			return new SkillState(blow, new LaunchSkill(0));
		}

		public void InitSkills(SkillTemplate baseSkill, SkillTemplate[] others)
		{
			skills.Clear();
			defaultSkill = baseSkill == null ? plainBlow() : new SkillState(baseSkill, new LaunchSkill(baseSkill.ID));
			skills.Add(defaultSkill);
			if (others == null)
				return;
			foreach (SkillTemplate st in others)
			{
				if (st != null && getSkillState(st.ID) == null)
					skills.Add(new SkillState(st, new LaunchSkill(st.ID)));
			}
		}

		public void ResetSkills()
		{
			InitSkills(info.BaseSkillID, info.Skills.ToArray());
		}

		public SkillTemplate getSkill(int skillID)
		{
			SkillState s = getSkillState(skillID);
			return s == null ? null : s.Data;
		}

		public SkillState getSkillState(int skillID)
		{
			return skills.Find(s => s.ID == skillID);
		}

		public void ClearSkillCD(int skillID)
		{
			SkillState s = getSkillState(skillID);
			if (s != null)
				s.CoolDownRemainMS = 0;
		}

		public void ClearAllSkillCD()
		{
			foreach (SkillState s in skills)
				s.CoolDownRemainMS = 0;
		}

		public void DecreaseSkillCD(int skillID, int ms)
		{
			SkillState s = getSkillState(skillID);
			if (s != null)
				s.CoolDownRemainMS = Math.Max(0, s.CoolDownRemainMS - ms);
		}

		public void DecreaseAllSkillCD(int ms)
		{
			foreach (SkillState s in skills)
				s.CoolDownRemainMS = Math.Max(0, s.CoolDownRemainMS - ms);
		}

		public void DecreaseSkillCD_Pct(int skillID, float percent)
		{
			SkillState s = getSkillState(skillID);
			if (s != null)
				s.CoolDownRemainMS = (int)(s.CoolDownRemainMS * (1 - percent / 100f));
		}

		public void DecreaseAllSkillCD_Pct(float percent)
		{
			foreach (SkillState s in skills)
				s.CoolDownRemainMS = (int)(s.CoolDownRemainMS * (1 - percent / 100f));
		}

		/// <summary>Living units this skill may strike, nearest first.</summary>
		public List<InstanceUnit> getSkillAttackableTargets(SkillTemplate skill)
		{
			List<InstanceUnit> list = new List<InstanceUnit>();
			if (Parent == null)
				return list;
			foreach (InstanceUnit u in Parent.AllUnits)
			{
				if (u.IsAttackable && isExpectTarget(skill, u))
					list.Add(u);
			}
			list.Sort((a, b) => DistanceTo(a).CompareTo(DistanceTo(b)));
			return list;
		}

		public InstanceUnit getSkillAttackableFirstTarget(SkillTemplate skill, ref bool inRange)
		{
			List<InstanceUnit> list = getSkillAttackableTargets(skill);
			if (list.Count == 0)
			{
				inRange = false;
				return null;
			}
			inRange = IsTargetInSkillRange(skill, list[0]);
			return list[0];
		}

		public bool isExpectTarget(SkillTemplate skill, InstanceUnit u)
		{
			switch (skill.ExpectTarget)
			{
				case SkillTemplate.CastTarget.Enemy:
					return u.force != force;
				case SkillTemplate.CastTarget.Alias:
				case SkillTemplate.CastTarget.AlliesIncludeSelf:
					return u.force == force;
				case SkillTemplate.CastTarget.AlliesExcludeSelf:
					return u.force == force && u != this;
				default:
					return true;
			}
		}

		public bool IsTargetInSkillRange(SkillTemplate skill, InstanceUnit target)
		{
			return DistanceTo(target) <= skill.AttackRange + BodyHitSize + target.BodyHitSize;
		}

		public bool tryLaunchSkill(int skillID)
		{
			return launchSkill(skillID, new LaunchSkillParam());
		}

		public bool launchDefaultSkill(LaunchSkillParam param)
		{
			return defaultSkill != null && launchSkill(defaultSkill.ID, param);
		}

		/// <summary>Starts a skill that is ready, at the given target or the nearest one it may strike.</summary>
		public virtual bool launchSkill(int skillID, LaunchSkillParam param)
		{
			SkillState s = getSkillState(skillID);
			if (s == null || s.IsCD || IsDead || IsNoneSkill || state is StateSkill)
				return false;
			if (mp < s.Data.CostMP || current_hp <= s.Data.CostHP)
				return false;
			InstanceUnit target = null;
			if (param != null && param.TargetUnitID != 0 && Parent != null)
				target = Parent.getUnit(param.TargetUnitID);
			if (target == null)
			{
				bool inRange = false;
				target = getSkillAttackableFirstTarget(s.Data, ref inRange);
			}
			if (target == null && s.Data.ExpectTarget == SkillTemplate.CastTarget.Enemy)
				return false;
			if (!changeState(new StateSkill(this, s.Data, target)))
				return false;
			mp -= s.Data.CostMP;
			current_hp -= s.Data.CostHP;
			s.CoolDownRemainMS = s.Data.CoolDownMS;
			return true;
		}

		public bool launchRandomSkill(SkillTemplate.CastTarget expect, LaunchSkillParam param)
		{
			SkillTemplate st = getRandomLaunchableExpectSkill(expect);
			return st != null && launchSkill(st.ID, param);
		}

		public bool launchRandomSkillForAll(LaunchSkillParam param)
		{
			SkillTemplate st = getRandomLaunchableSkill();
			return st != null && launchSkill(st.ID, param);
		}

		public SkillTemplate getRandomLaunchableExpectSkill(SkillTemplate.CastTarget expect)
		{
			List<SkillState> ready = skills.FindAll(s => !s.IsCD && s.Data.ExpectTarget == expect);
			return ready.Count == 0 ? null : ready[RandomN.Next(ready.Count)].Data;
		}

		public SkillTemplate getRandomLaunchableSkill()
		{
			List<SkillState> ready = skills.FindAll(s => !s.IsCD);
			return ready.Count == 0 ? null : ready[RandomN.Next(ready.Count)].Data;
		}

		/// <summary>Stops the skill being launched (at this target only, when one is given).</summary>
		public bool cancelCurrentSkillToTarget(InstanceUnit target, bool sendToClient)
		{
			StateSkill ss = state as StateSkill;
			if (ss == null || (target != null && ss.Target != target))
				return false;
			return changeState(new StateIdle(this));
		}

		/// <summary>A skill action reached its blow: damage the target.</summary>
		protected internal virtual void onSkillHit(SkillTemplate skill, InstanceUnit target)
		{
			AttackSource source = new AttackSource(this, skill);
			target.doHitAttack(this, source);
			foreach (TriggerState t in triggers.ToArray())
			{
				OnAttackTrigger e = t.Data.Event as OnAttackTrigger;
				if (e != null && (e.SkillID == 0 || e.SkillID == skill.ID))
					fireTrigger(t, target);
			}
			foreach (LaunchBuff lb in skill.Buffs)
			{
				BuffTemplate bt = Templates == null ? null : Templates.getBuff(lb.BuffID);
				if (bt != null && !target.IsDead)
					target.addBuff(bt, this, false);
			}
		}

		protected internal virtual void onSkillDone(StateSkill skill)
		{
			changeState(new StateIdle(this));
		}

		/// <summary>The blow's damage before it is taken off; plain: the skill's damage, at least 1.</summary>
		protected virtual int formulaDamage(InstanceUnit target, AttackSource source)
		{
			return Math.Max(1, source.FromSkill == null ? 1 : source.FromSkill.Damage);
		}

		/// <summary>This unit takes a blow: clients see the hit and the hurt action, then HP goes down.</summary>
		public virtual void doHitAttack(InstanceUnit attacker, AttackSource source)
		{
			if (IsDead)
				return;
			int damage = IsInvincible ? 0 : attacker.formulaDamage(this, source);
			source.OutHP = damage;
			UnitHitEvent hit = new UnitHitEvent();
			hit.senderId = attacker.ID;
			hit.skillId = source.FromSkill == null ? 0 : source.FromSkill.ID;
			hit.hp = damage;
			hit.isCritical = source.OutIsCritical;
			hit.isDead = damage >= current_hp;
			hit.effect = info.DamageEffect;
			queueEvent(hit);
			UnitDamageEvent hurt = new UnitDamageEvent();
			hurt.attacker_id = attacker.ID;
			queueEvent(hurt);
			ReduceHP(damage, attacker);
		}

		// ------------------------------------------------------------------ buffs

		public BuffState[] GetCurrentBuffStatus()
		{
			return buffs.ToArray();
		}

		public BuffState GetChangeSkillBuff()
		{
			return null;
		}

		public BuffState GetBuffByID(int buffID)
		{
			return buffs.Find(b => b.ID == buffID);
		}

		public void AddBuff(int buffID)
		{
			AddBuff(buffID, null);
		}

		public void AddBuff(int buffID, InstanceUnit sender)
		{
			BuffTemplate bt = Templates == null ? null : Templates.getBuff(buffID);
			if (bt != null)
				addBuff(bt, sender, false);
		}

		public BuffState addBuff(int buffID, InstanceUnit sender, bool force)
		{
			BuffTemplate bt = Templates == null ? null : Templates.getBuff(buffID);
			return bt == null ? null : addBuff(bt, sender, force);
		}

		public BuffState addBuff(LaunchBuff launch, InstanceUnit sender, bool force)
		{
			BuffState b = addBuff(launch.BuffID, sender, force);
			if (b != null && launch.LifeTimeMS > 0)
				b.LifeTimeMS = launch.LifeTimeMS;
			return b;
		}

		/// <summary>Puts a buff on the unit (an equal buff is renewed); the clients see it start.</summary>
		public virtual BuffState addBuff(BuffTemplate template, InstanceUnit sender, bool force)
		{
			if (IsDead)
				return null;
			BuffState old = GetBuffByID(template.ID);
			if (old != null)
			{
				old.PassTimeMS = 0;
				old.Sender = sender;
				return old;
			}
			BuffState b = new BuffState(template, sender);
			buffs.Add(b);
			UnitLaunchBuffEvent e = new UnitLaunchBuffEvent();
			e.buffTemplateID = template.ID;
			e.sender_id = sender == null ? 0 : sender.ID;
			queueEvent(e);
			onBuffBegin(b);
			return b;
		}

		protected virtual void onBuffBegin(BuffState buff)
		{
		}

		protected virtual void onBuffEnd(BuffState buff)
		{
		}

		public void removeBuff(int buffID)
		{
			BuffState b = GetBuffByID(buffID);
			if (b != null)
				removeBuffState(b);
		}

		private void removeBuffState(BuffState b)
		{
			if (!buffs.Remove(b))
				return;
			UnitStopBuffEvent e = new UnitStopBuffEvent();
			e.buffTemplateID = b.ID;
			queueEvent(e);
			onBuffEnd(b);
		}

		public void clearBuffs()
		{
			foreach (BuffState b in buffs.ToArray())
				removeBuffState(b);
		}

		public void clear_buff()
		{
			clearBuffs();
		}

		// ------------------------------------------------------------------ triggers

		public void addTriggers(ICollection<LaunchTrigger> list)
		{
			foreach (LaunchTrigger t in list)
				addTrigger(t.TriggerID);
		}

		public bool containsTrigger(int triggerID)
		{
			return findTrigger(triggerID) != null;
		}

		public TriggerState findTrigger(int triggerID)
		{
			return triggers.Find(t => t.ID == triggerID);
		}

		public TriggerState addTrigger(int triggerID)
		{
			TemplateManager templates = Templates ?? zoneTemplates;
			UnitTriggerTemplate tt = templates == null ? null : templates.getTrigger(triggerID);
			return tt == null ? null : addTrigger(tt);
		}

		public TriggerState addTrigger(UnitTriggerTemplate template)
		{
			TriggerState t = findTrigger(template.ID);
			if (t != null)
				return t;
			t = new TriggerState(template);
			triggers.Add(t);
			return t;
		}

		public void removeTrigger(int triggerID)
		{
			triggers.RemoveAll(t => t.ID == triggerID);
		}

		public void clearTriggers()
		{
			triggers.Clear();
		}

		// ------------------------------------------------------------------ items

		public InventorySlot[] GetCurrentItemStatus()
		{
			return (InventorySlot[])inventory.Clone();
		}

		public bool IsItemCoolDown(int itemID)
		{
			int ms;
			return itemCoolDown.TryGetValue(itemID, out ms) && ms > 0;
		}

		/// <summary>Uses an item on target (self when null): its HP, MP and buff apply.</summary>
		public bool UseItem(ItemTemplate item, InstanceUnit target)
		{
			if (item == null || IsItemCoolDown(item.ID) || IsDead)
				return false;
			InstanceUnit t = target ?? this;
			if (item.AddHP != 0)
				t.AddHP(item.AddHP, this);
			if (item.AddMP != 0)
				t.AddMP(item.AddMP);
			if (item.UseBuffID != 0)
				t.AddBuff(item.UseBuffID, this);
			itemCoolDown[item.ID] = item.CoolDownMS;
			return true;
		}

		public bool UseItem(int itemID, InstanceUnit target)
		{
			return UseItem(Templates == null ? null : Templates.getItem(itemID), target);
		}

		public void use_item(int itemID)
		{
			UseItem(itemID, this);
		}

		public int AddItemToEmptyInventory(ItemTemplate item, int count)
		{
			for (int i = 0; i < inventory.Length; i++)
			{
				if (inventory[i] == null)
				{
					inventory[i] = new InventorySlot { Item = item, Count = count };
					return i;
				}
			}
			return -1;
		}

		/// <summary>Adds count of an item at index (any free slot when index is negative); the slot or -1.</summary>
		public int AddItemToInventory(ItemTemplate item, int index, int count)
		{
			if (item == null)
				return -1;
			if (index < 0 || index >= inventory.Length)
				return AddItemToEmptyInventory(item, count);
			InventorySlot slot = inventory[index];
			if (slot == null)
				inventory[index] = new InventorySlot { Item = item, Count = count };
			else if (slot.Item.ID == item.ID)
				slot.Count += count;
			else
				return -1;
			return index;
		}

		public int AddItemToInventory(int itemID, int index, int count)
		{
			return AddItemToInventory(Templates == null ? null : Templates.getItem(itemID), index, count);
		}

		public bool UseInventoryItem(int index, int targetID)
		{
			if (index < 0 || index >= inventory.Length || inventory[index] == null)
				return false;
			InventorySlot slot = inventory[index];
			if (!UseItem(slot.Item, Parent == null ? null : Parent.getUnit(targetID)))
				return false;
			if (--slot.Count <= 0)
				inventory[index] = null;
			return true;
		}

		public bool UseInventoryItemByType(int itemID, int targetID)
		{
			return UseInventoryItem(indexOf(itemID), targetID);
		}

		public bool DropInventoryItemByIndex(int index, int count)
		{
			if (index < 0 || index >= inventory.Length || inventory[index] == null)
				return false;
			inventory[index].Count -= count;
			if (inventory[index].Count <= 0)
				inventory[index] = null;
			return true;
		}

		public bool DropInventoryItemByType(int itemID, int count)
		{
			return DropInventoryItemByIndex(indexOf(itemID), count);
		}

		public bool ClearInventoryItemByIndex(int index)
		{
			if (index < 0 || index >= inventory.Length || inventory[index] == null)
				return false;
			inventory[index] = null;
			return true;
		}

		public bool ClearInventoryItemByType(int itemID)
		{
			return ClearInventoryItemByIndex(indexOf(itemID));
		}

		public bool ContainsItemInInventory(int itemID)
		{
			return indexOf(itemID) >= 0;
		}

		public int GetItemCountInInventory(int itemID)
		{
			int count = 0;
			foreach (InventorySlot s in inventory)
			{
				if (s != null && s.Item.ID == itemID)
					count += s.Count;
			}
			return count;
		}

		private int indexOf(int itemID)
		{
			for (int i = 0; i < inventory.Length; i++)
			{
				if (inventory[i] != null && inventory[i].Item.ID == itemID)
					return i;
			}
			return -1;
		}

		// ------------------------------------------------------------------ moves

		/// <summary>Lifts the unit to height for timeMS.</summary>
		public bool StartFly(float height, float timeMS)
		{
			if (IsDead || Parent == null)
				return false;
			Z = height;
			Parent.AddTimeDelayMS((int)timeMS, () => Z = 0);
			return true;
		}

		/// <summary>Knocks the unit back along angle by distance over timeMS.</summary>
		public bool StartHitMove(float angle, float distance, float height, int timeMS, float a4, float a5, float a6, float a7, float a8)
		{
			if (IsDead || !Moveable)
				return false;
			return moveImpact(angle, distance, timeMS);
		}
	}
}
