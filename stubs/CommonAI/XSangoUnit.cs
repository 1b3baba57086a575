// Stand-in for the game's battle plug-in XSangoCommon.Zone (maker's library): XSangoUnit, a hero or monster in a
// formation battle, with the states the battle scene moves it through (wait, walk to its formation slot, guard
// and fight, walk on to the next stage, escape, game over). Plain rules: in guard a unit picks the nearest enemy,
// walks into reach and strikes on a fixed rhythm (its LaunchSkillInterval); every blow gives anger (MP), and a
// unit on auto launches its big skill when its anger is full.
using System;
using System.Collections.Generic;
using CommonAI.RTS;
using CommonAI.Zone;
using CommonAI.Zone.Helper;
using CommonAI.Zone.Instance;
using CommonAI.Zone.Instance.Formula;
using CommonLang;
using XSangoCommon.Plugin;

namespace XSangoCommon.Zone
{
	/// <summary>A buff waiting to be put on a unit (or put on it by the battle Lua).</summary>
	public class BuffData
	{
		public XSangoVirtualUnit attacker;
		public BuffTemplate buffTemplate;
		public int buffID;
		public int lifeTime;
		public int effectValue;
		public int effectTimes;
		public bool isDebuff;
		public bool isSuperPosition;
		public bool IsDispelable;
		public bool isHaloBuff;
		/// <summary>Frames to wait before the buff is put on.</summary>
		public int delayFrame;
	}

	public class XSangoUnit : InstanceUnit
	{
		public const float DIRECTION_L2R = 0f;
		public const float DIRECTION_R2L = (float)Math.PI;

		/// <summary>The battle editor's auto guard, off in the game (StateLogin.OnEnter); units here guard when the scene orders it.</summary>
		public static void UseAutoGuard(bool use)
		{
		}

		/// <summary>Guard: pick the nearest enemy, walk into reach and strike on the unit's rhythm.</summary>
		public class StateGuard : State
		{
			private readonly XSangoUnit xunit;

			public StateGuard(XSangoUnit unit) : base(unit)
			{
				xunit = unit;
			}

			public override UnitActionStatus Status
			{
				get { return xunit.isMovingToTarget ? UnitActionStatus.MoveToCombat : UnitActionStatus.Idle; }
			}

			/// <summary>A guard gives way to anything but another guard.</summary>
			public override bool onBlock(State next)
			{
				return !(next is StateGuard) || next.Unit != unit;
			}

			public bool IsCanDoAction()
			{
				return !xunit.IsDead && !xunit.IsStun && !xunit.IsPaused;
			}

			/// <summary>Strikes the target with the next skill of the unit's queue.</summary>
			public void UnitLaunchSkill(InstanceUnit target)
			{
				xunit.launchNextSkill(target);
			}

			protected internal override void onUpdate(int intervalMS)
			{
				xunit.guardUpdate(intervalMS, this);
			}
		}

		/// <summary>A scene-ordered walk (formation, next stage, escape, rescue entry).</summary>
		private class StateWalk : State
		{
			public readonly string Kind;
			private readonly float tx, ty;
			private readonly Func<float> speed;
			private readonly Action onArrive;
			private bool arrived;

			public StateWalk(XSangoUnit unit, string kind, float x, float y, Func<float> speed, Action onArrive) : base(unit)
			{
				Kind = kind;
				tx = x;
				ty = y;
				this.speed = speed;
				this.onArrive = onArrive;
			}

			public bool Arrived
			{
				get { return arrived; }
			}

			public override UnitActionStatus Status
			{
				get { return arrived ? UnitActionStatus.Idle : UnitActionStatus.Run; }
			}

			protected internal override void onUpdate(int intervalMS)
			{
				if (arrived)
					return;
				if (unit.stepTo(tx, ty, speed(), intervalMS))
				{
					arrived = true;
					unit.Direction = ((XSangoUnit)unit).GetForceDirection();
					if (onArrive != null)
						onArrive();
				}
			}
		}

		/// <summary>Stands still until the scene moves the unit on (wait, game over).</summary>
		private class StateHold : State
		{
			public readonly string Kind;

			public StateHold(XSangoUnit unit, string kind) : base(unit)
			{
				Kind = kind;
			}
		}

		/// <summary>Runs away from its enemies for a while, then guards again.</summary>
		private class StateFear : State
		{
			private int remainMS;
			private readonly float speedRate;

			public StateFear(XSangoUnit unit, int timeMS, float speedRate) : base(unit)
			{
				remainMS = timeMS;
				this.speedRate = speedRate;
			}

			public override UnitActionStatus Status
			{
				get { return UnitActionStatus.Run; }
			}

			protected internal override void onUpdate(int intervalMS)
			{
				XSangoUnit xu = (XSangoUnit)unit;
				remainMS -= intervalMS;
				if (remainMS <= 0)
				{
					xu.StopFear();
					return;
				}
				float back = xu.GetForceBackDirection();
				xu.moveBypass(back, xu.MoveSpeedSEC * speedRate, intervalMS);
			}
		}

		private readonly XSangoUnitProperties prop;
		private XSangoVirtualUnit virtualUnit;
		private readonly XSangoHateSystem hateSystem;
		private readonly List<XSangoUnit> summonList = new List<XSangoUnit>();
		private readonly List<TimeTaskMS> delayTasks = new List<TimeTaskMS>();
		private bool autoLaunchBigSkill;
		private bool bulletTime = true;
		private bool bigSkillCanLaunch;
		private bool isBigSkillFeature;
		private int attackCoolDownMS;
		private int launchSkillInterval;
		internal bool isMovingToTarget;
		private bool hasEnterScene;
		private bool mustCritNext;
		private int attackCallBackLua;
		private int elementItemCount;

		public bool isSummon;
		public bool isElement;
		public Queue<int> launchSkillQueue = new Queue<int>();
		public List<int> launchSkillActive = new List<int>();
		public Dictionary<string, int> elementSkillDic = new Dictionary<string, int>();
		public List<int> launchSkillActiveInit = new List<int>();
		public SkillTemplate currentSkill;
		public float speedFormateOffset;
		public float speedGotoNextOffset;
		public float speedBackEscapeOffset;
		public XSGLuaSkillData mXSGLuaSkillData;
		public bool isAwaken;
		public Dictionary<int, int> awakeReplaceSkillDic = new Dictionary<int, int>();
		public Action<XSangoUnit> OnRescueEnter;
		public List<BuffData> delayBuffDataList = new List<BuffData>();
		/// <summary>Properties changed by the battle itself since the last check (one flag per BaseProperty).</summary>
		public BitSet64 LastMaskProperty;

		public XSangoUnit(InstanceZone zone, UnitInfo info, string name, byte force, int level)
			: base(zone, info, name, force, level)
		{
			prop = info.Properties as XSangoUnitProperties ?? new XSangoUnitProperties();
			prop.InitUnitPropertiesData();
			if (prop.HPMax > 0)
			{
				SetMaxHP(prop.HPMax, true);
				if (prop.HP > 0)
					CurrentHP = prop.HP;
			}
			SetMaxMP(prop.MPMax, false);
			CurrentMP = prop.MP;
			launchSkillInterval = prop.LaunchSkillInterval;
			foreach (string s in (prop.LaunchSkillActive ?? string.Empty).Split(','))
			{
				int id;
				if (int.TryParse(s, out id))
					launchSkillActive.Add(id);
			}
			launchSkillActiveInit.AddRange(launchSkillActive);
			foreach (string s in (prop.LaunchSkillQueue ?? string.Empty).Split(','))
			{
				int id;
				if (int.TryParse(s, out id))
					launchSkillQueue.Enqueue(id);
			}
			hateSystem = new XSangoHateSystem(this);
			virtualUnit = new XSangoVirtualUnit(this, info, prop);
			Direction = force == 0 ? DIRECTION_L2R : DIRECTION_R2L;
			changeState(new StateHold(this, "wait"));
		}

		// ------------------------------------------------------------------ description

		public XSangoHateSystem mHateSystem { get { return hateSystem; } }
		public XSangoUnitProperties xSangoProp { get { return prop; } }
		public XSangoScene XSGScene { get { return XSangoScene.Of(Parent); } }
		public string DesName { get { return (Force == 0 ? "our" : "enemy") + Name + "_" + ID; } }
		public bool IsBigSkillFeature { get { return isBigSkillFeature; } }
		public override bool IntersectObj { get { return false; } }
		public override bool IntersectMap { get { return false; } }

		public bool BuffCanLaunchBigSkill
		{
			get { return !IsNoneSkill && !virtualUnit.HasSilenceBuff() && !virtualUnit.HasStunStatus(); }
		}

		public bool MPCanLaunchBigSkill
		{
			get { return MaxMP > 0 && CurrentMP >= MaxMP; }
		}

		public bool IsInFearState { get { return CurrentState is StateFear; } }
		public bool CanAddElementItem { get { return !IsDead && elementItemCount < 3; } }

		public bool IsInStateAttackTarget { get { return CurrentState is StateGuard || CurrentState is StateSkill; } }
		public bool IsInStateFormate { get { return isWalk("formate"); } }
		public bool IsInStateGotoNext { get { return isWalk("next"); } }
		public bool IsInStateGameOver { get { return CurrentState is StateHold && ((StateHold)CurrentState).Kind == "over"; } }
		public bool IsInStateBackEscape { get { return isWalk("escape"); } }

		private bool isWalk(string kind)
		{
			StateWalk w = CurrentState as StateWalk;
			return w != null && w.Kind == kind;
		}

		internal bool IsWalkArrived(string kind)
		{
			StateWalk w = CurrentState as StateWalk;
			return w != null && w.Kind == kind && w.Arrived;
		}

		public void SetVirtual(XSangoVirtualUnit v)
		{
			virtualUnit = v;
		}

		public XSangoVirtualUnit GetVirtual()
		{
			return virtualUnit;
		}

		public State GetUnitCurrentState()
		{
			return CurrentState;
		}

		public bool IsLaunchingSkill()
		{
			return CurrentState is StateSkill;
		}

		public float GetForceDirection()
		{
			return Force == 0 ? DIRECTION_L2R : DIRECTION_R2L;
		}

		public float GetForceBackDirection()
		{
			return Force == 0 ? DIRECTION_R2L : DIRECTION_L2R;
		}

		public float GetTargetDirection(InstanceUnit target)
		{
			return (float)Math.Atan2(target.Y - Y, target.X - X);
		}

		public bool isInside()
		{
			XSangoScene scene = XSGScene;
			return scene == null || scene.IsInside(X);
		}

		public bool isOutside()
		{
			return !isInside();
		}

		public bool HasEnterScene()
		{
			return hasEnterScene;
		}

		// ------------------------------------------------------------------ scene orders

		public void ChangeToWaitState()
		{
			changeState(new StateHold(this, "wait"));
		}

		public void ChangeToGameOver()
		{
			if (!IsDead)
				changeState(new StateHold(this, "over"));
		}

		public void ChangeToGuardState()
		{
			if (!IsDead)
				changeState(new StateGuard(this));
		}

		/// <summary>Walks to the unit's formation slot.</summary>
		public void ChangeToFormate()
		{
			XSangoScene scene = XSGScene;
			if (scene == null || IsDead)
				return;
			Vector2 slot = scene.GetFormatePos(this);
			changeState(new StateWalk(this, "formate", slot.x, slot.y, () => MoveSpeedSEC + speedFormateOffset, null));
		}

		/// <summary>Our units walk off to the right, towards the next stage.</summary>
		public void ChangeToGotoNext()
		{
			XSangoScene scene = XSGScene;
			if (scene == null || IsDead)
				return;
			float speedRate = speedGotoNextOffset > 0 ? speedGotoNextOffset : 1;
			changeState(new StateWalk(this, "next", scene.RightExitX, Y, () => MoveSpeedSEC * speedRate, null));
		}

		public bool DetectIntoNext()
		{
			return IsWalkArrived("next");
		}

		/// <summary>Runs back out of the scene and leaves it.</summary>
		public void ChangeToBackEscapeState()
		{
			XSangoScene scene = XSGScene;
			if (scene == null || IsDead)
				return;
			float x = Force == 0 ? scene.LeftExitX : scene.RightExitX;
			float speedRate = speedBackEscapeOffset > 0 ? speedBackEscapeOffset : 1;
			changeState(new StateWalk(this, "escape", x, Y, () => MoveSpeedSEC * speedRate, removeFromParent));
		}

		/// <summary>A rescue unit walks in to pos, then fights.</summary>
		public void ChangeToStoryRescueEnter(Vector2 pos)
		{
			changeState(new StateWalk(this, "rescue", pos.x, pos.y, () => MoveSpeedSEC, ChangeToGuardState));
		}

		public void ChangeToAttackTarget(XSangoUnit target, float range)
		{
			if (target == null || IsDead)
				return;
			hateSystem.targetInsUnit = target;
			ChangeToGuardState();
		}

		/// <summary>After timeMS the unit strikes target down.</summary>
		public void ChangeToSecKill(XSangoUnit target, int timeMS)
		{
			if (target == null || IsDead)
				return;
			faceTo(target.X, target.Y);
			changeState(new StateHold(this, "seckill"));
			AddTimeDelayMS(timeMS, () =>
			{
				if (!target.IsDead)
					target.kill(this);
				ChangeToGuardState();
			});
		}

		public void ChangeToFear(int timeMS, float speedRate, float a3, float a4)
		{
			if (!IsDead)
				changeState(new StateFear(this, timeMS, speedRate > 0 ? speedRate : 1));
		}

		public void StopFear()
		{
			if (CurrentState is StateFear)
				ChangeToGuardState();
		}

		public TimeTaskMS AddTimeDelayMS(int delayMS, TickHandler handler)
		{
			TimeTaskMS task = new TimeTaskMS(delayMS, handler);
			delayTasks.Add(task);
			return task;
		}

		public void Kill(bool isSelf)
		{
			kill(isSelf ? this : null);
		}

		// ------------------------------------------------------------------ fighting

		internal void guardUpdate(int intervalMS, StateGuard guard)
		{
			hasEnterScene = true;
			isMovingToTarget = false;
			if (!guard.IsCanDoAction())
				return;
			InstanceUnit target = hateSystem.targetInsUnit;
			if (target == null || target.IsDead || !target.IsInZone)
			{
				UpdateHateSystemTarget();
				target = hateSystem.targetInsUnit;
			}
			if (target == null)
				return;
			SkillTemplate skill = nextSkill();
			float reach = skill == null ? 1 : skill.AttackRange;
			if (DistanceTo(target) > reach + BodyHitSize + target.BodyHitSize)
			{
				isMovingToTarget = true;
				if (Moveable && !virtualUnit.HasNOMOVEBuff())
					stepTo(target.X, target.Y, MoveSpeedSEC, intervalMS);
				return;
			}
			faceTo(target.X, target.Y);
			if (attackCoolDownMS <= 0)
				guard.UnitLaunchSkill(target);
		}

		public void UpdateHateSystemTarget()
		{
			hateSystem.FreshHateList();
			hateSystem.targetInsUnit = hateSystem.GetClosestUnit(true);
		}

		/// <summary>The skill the unit strikes with next: its big skill when on auto and angry enough, else its queue or normal skill.</summary>
		private SkillTemplate nextSkill()
		{
			if (autoLaunchBigSkill && CanLaunchSkill())
			{
				SkillTemplate big = getBigSkill();
				if (big != null)
					return big;
			}
			if (launchSkillQueue.Count > 0)
			{
				SkillTemplate q = getSkill(launchSkillQueue.Peek());
				if (q != null)
					return q;
			}
			return getNormalSkill();
		}

		internal void launchNextSkill(InstanceUnit target)
		{
			SkillTemplate skill = nextSkill();
			if (skill == null)
				return;
			if (launchSkillQueue.Count > 0 && launchSkillQueue.Peek() == skill.ID)
				launchSkillQueue.Enqueue(launchSkillQueue.Dequeue());
			if (TryLaunchSkill(skill, target))
				attackCoolDownMS = launchSkillInterval;
		}

		public bool TryLaunchSkill(SkillTemplate skill)
		{
			return TryLaunchSkill(skill, hateSystem.targetInsUnit);
		}

		private bool TryLaunchSkill(SkillTemplate skill, InstanceUnit target)
		{
			if (skill == null || !virtualUnit.TryLaunchSkill(skill))
				return false;
			bool big = IsBigSkill(skill.ID);
			LaunchSkillParam param = new LaunchSkillParam(target == null ? 0 : target.ID);
			if (!launchSkill(skill.ID, param))
				return false;
			currentSkill = skill;
			if (big)
			{
				CurrentMP = 0;
				setBigSkillCanLaunch(false);
			}
			return true;
		}

		public override bool launchSkill(int skillID, LaunchSkillParam param)
		{
			if (getSkillState(skillID) == null)
				return false;
			return base.launchSkill(skillID, param);
		}

		public void LaunchSkill(int skillID)
		{
			TryLaunchSkill(getSkill(skillID));
		}

		/// <summary>Launches the big skill now (the player's tap); false when it cannot be.</summary>
		public bool LaunchBigSkill()
		{
			if (!CanLaunchSkill())
				return false;
			SkillTemplate big = getBigSkill();
			if (big == null)
				return false;
			cancelCurrentSkillToTarget(null, false);
			return TryLaunchSkill(big);
		}

		public bool CanLaunchSkill()
		{
			return !IsDead && MPCanLaunchBigSkill && BuffCanLaunchBigSkill;
		}

		public bool IsCanLaunchSkill()
		{
			return !IsDead && !IsNoneSkill && !IsLaunchingSkill();
		}

		public void SetAutoLaunchSkill(bool auto)
		{
			autoLaunchBigSkill = auto;
		}

		public void SetBulletTimeEnable(bool enable)
		{
			bulletTime = enable;
		}

		public void SetMustCritNextAction()
		{
			mustCritNext = true;
		}

		internal bool takeMustCrit()
		{
			bool crit = mustCritNext;
			mustCritNext = false;
			return crit;
		}

		public SkillTemplate getNormalSkill()
		{
			return DefaultSkill;
		}

		public SkillTemplate getBigSkill()
		{
			foreach (SkillState s in SkillStatus)
			{
				if (IsBigSkill(s.ID))
					return s.Data;
			}
			return null;
		}

		public bool IsBigSkill(int skillID)
		{
			return skillType(skillID) == XSangoSkillType.BigSkill;
		}

		public bool IsNormalSkill(int skillID)
		{
			SkillTemplate st = getSkill(skillID);
			return st != null && (st == DefaultSkill || skillType(skillID) == XSangoSkillType.NormalSkill);
		}

		private XSangoSkillType skillType(int skillID)
		{
			SkillTemplate st = getSkill(skillID);
			XSangoSkillProperties sp = st == null ? null : st.Properties as XSangoSkillProperties;
			return sp == null ? XSangoSkillType.NormalSkill : sp.SkillType;
		}

		/// <summary>Turns the next skill of the queue to the front (or back when reset).</summary>
		public void getNextQueueSkill(bool reset)
		{
			if (reset)
			{
				launchSkillQueue.Clear();
				foreach (int id in launchSkillActiveInit)
					launchSkillQueue.Enqueue(id);
			}
			else if (launchSkillQueue.Count > 0)
				launchSkillQueue.Enqueue(launchSkillQueue.Dequeue());
		}

		public void ChangeLaunchSkillInterval(int deltaMS)
		{
			launchSkillInterval = Math.Max(100, launchSkillInterval + deltaMS);
		}

		protected internal override void onSkillHit(SkillTemplate skill, InstanceUnit target)
		{
			base.onSkillHit(skill, target);
			AddMP(XSGFormulaHelper.GetInstance().GetUnitAttckAddMP(virtualUnit));
		}

		protected internal override void onSkillDone(StateSkill skill)
		{
			currentSkill = null;
			if (IsDead)
				return;
			XSangoScene scene = XSGScene;
			if (scene != null && scene.IsGuard)
				changeState(new StateGuard(this));
			else
				changeState(new StateHold(this, "wait"));
		}

		protected override int formulaDamage(InstanceUnit target, AttackSource source)
		{
			XSangoUnit xt = target as XSangoUnit;
			if (xt == null)
				return base.formulaDamage(target, source);
			return xt.virtualUnit.OnHit(virtualUnit, source);
		}

		public override void doHitAttack(InstanceUnit attacker, AttackSource source)
		{
			if (IsDead)
				return;
			base.doHitAttack(attacker, source);
			if (!IsDead)
				AddMP(XSGFormulaHelper.GetInstance().GetUnitHitedAddMP(virtualUnit, source.OutHP));
			hateSystem.AddHate(attacker, source.OutHP);
		}

		public override void ReduceHP(int value, InstanceUnit sender)
		{
			if (virtualUnit != null && virtualUnit.IsLockHP && value >= CurrentHP)
				value = CurrentHP - 1;
			base.ReduceHP(value, sender);
		}

		public override void AddMP(int value)
		{
			base.AddMP(value);
			if (MPCanLaunchBigSkill && getBigSkill() != null)
				setBigSkillCanLaunch(true);
		}

		private void setBigSkillCanLaunch(bool can)
		{
			if (bigSkillCanLaunch == can)
				return;
			bigSkillCanLaunch = can;
			XSGBigSkillLaunchEvent e = new XSGBigSkillLaunchEvent();
			e.IsCanLaunch = can;
			queueEvent(e);
		}

		public bool isHitAble()
		{
			return !IsDead && IsAttackable && !virtualUnit.HasInvincibleBuff();
		}

		protected override void onDead(InstanceUnit attacker)
		{
			setBigSkillCanLaunch(false);
			XSangoUnit killer = attacker as XSangoUnit;
			if (killer != null && killer != this)
				killer.AddMP(XSGFormulaHelper.GetInstance().GetKillRewardMP(killer.virtualUnit));
			virtualUnit.OnUnitDead(attacker);
			DetectSummonTogetherDead();
		}

		protected override void onUpdate(int intervalMS)
		{
			attackCoolDownMS = Math.Max(0, attackCoolDownMS - intervalMS);
			foreach (TimeTaskMS t in delayTasks.ToArray())
				t.Update(intervalMS);
			delayTasks.RemoveAll(t => t.IsDone);
			FreshDelayBuff();
			virtualUnit.Update();
		}

		protected override void onBuffBegin(BuffState buff)
		{
			virtualUnit.OnBuffBegin(buff, null);
		}

		protected override void onBuffEnd(BuffState buff)
		{
			virtualUnit.OnBuffEnd(buff);
		}

		/// <summary>At the start of a stage a unit gets its stage recovery.</summary>
		public void AddStageHP()
		{
			AddHP(prop.RecoverHPStage, this);
		}

		public void AddStageMP()
		{
			AddMP(prop.RecoverMPStage);
		}

		public void ModifyHP(int value)
		{
			AddHP(value, this);
			SendModifyHPEvent(value);
		}

		public void ModifyMP(int value)
		{
			AddMP(value);
			SendModifyMPEvent(value);
		}

		/// <summary>A one-on-one duel lost outright: the unit falls.</summary>
		public void OnSoloOver()
		{
			kill(null);
		}

		/// <summary>A one-on-one duel ended with the unit at this HP.</summary>
		public void OnSoloOver(int lastHP)
		{
			if (lastHP <= 0)
				kill(null);
			else
				CurrentHP = lastHP;
		}

		public void OnSoloAddMaxHP(int value)
		{
			SetMaxHP(MaxHP + value, false);
			AddHP(value, this);
		}

		public void OnSoloReduceHP(int value)
		{
			ReduceHP(value, null);
		}

		// ------------------------------------------------------------------ hate

		public List<XSangoUnit> GetEnemyList()
		{
			hateSystem.FreshHateList();
			return hateSystem.GetEnemyUnitList();
		}

		public List<XSangoUnit> GetAllianceList()
		{
			hateSystem.FreshHateList();
			return hateSystem.GetAllianceUnitList();
		}

		public XSangoUnit getOneAliace()
		{
			foreach (XSangoUnit u in GetAllianceList())
			{
				if (u != this)
					return u;
			}
			return null;
		}

		public void onObjectEnterView(ViewTrigger trigger, InstanceZoneObject obj)
		{
			XSangoUnit u = obj as XSangoUnit;
			if (u != null && select(trigger, obj))
				hateSystem.AddEnemyUnit(u);
		}

		public void onObjectLeaveView(ViewTrigger trigger, InstanceZoneObject obj)
		{
			XSangoUnit u = obj as XSangoUnit;
			if (u != null)
				hateSystem.RemoveEnemyUnit(u);
		}

		/// <summary>Whether this unit takes notice of obj: a living enemy.</summary>
		public bool select(ViewTrigger trigger, InstanceZoneObject obj)
		{
			XSangoUnit u = obj as XSangoUnit;
			return u != null && u.Force != Force && !u.IsDead;
		}

		// ------------------------------------------------------------------ skills the battle Lua drives

		public void SetAttackCallBackLua(int callback)
		{
			attackCallBackLua = callback;
		}

		public void ParseFromAttackCallBack(XSangoVirtualUnit attacker, XSangoVirtualUnit target, AttackSource source, int result)
		{
			if (source != null)
				source.OutHP = result;
		}

		public XSGLuaSkillData CreateXSGLuaSkillData()
		{
			XSGLuaSkillData data = new XSGLuaSkillData();
			data.unit = this;
			data.skill = currentSkill;
			return data;
		}

		public void SetXSGLuaSkillData(XSGLuaSkillData data)
		{
			mXSGLuaSkillData = data;
		}

		/// <summary>A skill's extra effect the battle Lua set up: its spell strikes at once.</summary>
		public bool LaunchTimingSpell(XSGLuaSkillData data)
		{
			if (data == null || data.target == null || data.target.IsDead)
				return false;
			onSkillHit(data.skill ?? currentSkill ?? DefaultSkill, data.target);
			return true;
		}

		public void ParseExtraSkill()
		{
			foreach (int id in launchSkillActive)
			{
				if (getSkill(id) == null && Templates != null && Templates.getSkill(id) != null)
				{
					List<SkillTemplate> all = new List<SkillTemplate>();
					foreach (SkillState s in SkillStatus)
						all.Add(s.Data);
					all.Add(Templates.getSkill(id));
					InitSkills(DefaultSkill, all.ToArray());
				}
			}
		}

		public void DeactiveEnemyFemalePassiveSkill() { }
		public void ActiveEnemyFemalePassiveSkill() { }
		public bool CanFemaleActivePassiveSkill() { return false; }
		public void ActivePassiveSkill() { ActiveSkillsTrigger(0, null); }
		public void DeactivePassiveSkill() { clearTriggers(); }

		public void DelayDeactivePassiveSkill(int delayMS)
		{
			AddTimeDelayMS(delayMS, DeactivePassiveSkill);
		}

		public void ConditionPassiveSkillTrigger(int skillID, string condition, object[] args)
		{
			if (getSkill(skillID) != null)
				ActiveSkillsTrigger(skillID, null);
		}

		/// <summary>Puts on the triggers of the unit's passive skills (one skill, or all with 0).</summary>
		public void ActiveSkillsTrigger(int skillID, StateGuard guard)
		{
			foreach (SkillState s in SkillStatus)
			{
				if ((skillID == 0 || s.ID == skillID) && skillType(s.ID) == XSangoSkillType.PassiveSkill)
					AddUnitTrigger(s.ID);
			}
		}

		public TriggerState AddUnitTrigger(int triggerID)
		{
			return addTrigger(triggerID);
		}

		public UnitTriggerTemplate CreateTriggerByID(int triggerID)
		{
			UnitTriggerTemplate t = Templates == null ? null : Templates.getTrigger(triggerID);
			return t == null ? null : (UnitTriggerTemplate)t.Clone();
		}

		public int GetPropIndex(UnitTriggerTemplate template, int index)
		{
			return template == null ? -1 : template.ID * 100 + index;
		}

		public TriggerState AddTrigger(UnitTriggerTemplate template)
		{
			return template == null ? null : addTrigger(template);
		}

		public TriggerState AddTrigger(int triggerID)
		{
			return addTrigger(triggerID);
		}

		// ------------------------------------------------------------------ buffs

		public bool TryAddBuff(InstanceUnit attacker, InstanceUnit target, ref BuffTemplate buff)
		{
			return virtualUnit.TryAddBuff(attacker, target, ref buff);
		}

		public BuffState AddBuff(BuffTemplate buff, InstanceUnit sender, bool force)
		{
			if (buff == null || (!force && !virtualUnit.CanAddBuff(buff)))
				return null;
			return addBuff(buff, sender, force);
		}

		public bool AddUnitBuff(XSangoVirtualUnit attacker, int buffID, int lifeTime, int effectValue)
		{
			return AddUnitBuff(attacker, buffID, lifeTime, effectValue, 1, false, false, true, false, false);
		}

		/// <summary>Puts buff buffID on the unit for lifeTime ms (the template's when 0).</summary>
		public bool AddUnitBuff(XSangoVirtualUnit attacker, int buffID, int lifeTime, int effectValue, int effectTimes,
			bool isDebuff, bool isSuperPosition, bool isDispelable, bool isHaloBuff, bool force)
		{
			BuffTemplate bt = CreateBuffByID(buffID);
			if (bt == null)
				return false;
			if (lifeTime > 0)
				bt.LifeTimeMS = lifeTime;
			XSangoBuffProperties bp = bt.Properties as XSangoBuffProperties;
			if (bp != null)
			{
				bp.EffectValue = effectValue;
				bp.EffectTimes = effectTimes;
				bp.IsDebuff = isDebuff;
				bp.IsSuperposition = isSuperPosition;
				bp.IsDispelable = isDispelable;
				bp.IsHaloBuff = isHaloBuff;
			}
			return AddBuff(bt, attacker == null ? null : attacker.mUnit, force) != null;
		}

		public bool AddDelayUnitBuff(XSangoVirtualUnit attacker, int buffID, int lifeTime, int effectValue, int delayFrame)
		{
			BuffData data = new BuffData();
			data.attacker = attacker;
			data.buffID = buffID;
			data.buffTemplate = CreateBuffByID(buffID);
			data.lifeTime = lifeTime;
			data.effectValue = effectValue;
			data.delayFrame = delayFrame;
			if (data.buffTemplate == null)
				return false;
			DelayAddBuff(data);
			return true;
		}

		public bool AddUnitDebuff(XSangoVirtualUnit attacker, int buffID, int lifeTime, int effectValue)
		{
			return AddUnitBuff(attacker, buffID, lifeTime, effectValue, 1, true, false, true, false, false);
		}

		/// <summary>A copy of buff template buffID, or null.</summary>
		public BuffTemplate CreateBuffByID(int buffID)
		{
			BuffTemplate bt = Templates == null ? null : Templates.getBuff(buffID);
			return bt == null ? null : (BuffTemplate)bt.Clone();
		}

		public void DelayAddBuff(BuffData data)
		{
			delayBuffDataList.Add(data);
		}

		/// <summary>Counts the waiting buffs down a frame and puts on those whose wait is over.</summary>
		public void FreshDelayBuff()
		{
			foreach (BuffData d in delayBuffDataList.ToArray())
			{
				if (--d.delayFrame > 0)
					continue;
				delayBuffDataList.Remove(d);
				AddUnitBuff(d.attacker, d.buffID, d.lifeTime, d.effectValue, d.effectTimes, d.isDebuff,
					d.isSuperPosition, d.IsDispelable, d.isHaloBuff, false);
			}
		}

		public void DelayRemoveBuff(int buffID, int delayMS)
		{
			AddTimeDelayMS(delayMS, () => removeBuff(buffID));
		}

		public void RemoveBuff(int buffID)
		{
			removeBuff(buffID);
		}

		// ------------------------------------------------------------------ summons and elements

		public bool TrySummonUnit(InstanceUnit summoner, SummonUnit summon, ref UnitInfo info, ref string name)
		{
			return virtualUnit.TrySummonUnit(summoner, summon, ref info, ref name);
		}

		public void AddToSummonList(XSangoUnit unit)
		{
			if (!summonList.Contains(unit))
				summonList.Add(unit);
			unit.isSummon = true;
			SummonEvent e = new SummonEvent();
			e.IsSummon = true;
			unit.queueEvent(e);
		}

		public List<XSangoUnit> GetSummonList()
		{
			summonList.RemoveAll(u => !u.IsInZone);
			return new List<XSangoUnit>(summonList);
		}

		/// <summary>A dead master's summons die with it.</summary>
		public void DetectSummonTogetherDead()
		{
			if (!IsDead)
				return;
			foreach (XSangoUnit u in GetSummonList())
			{
				if (!u.IsDead)
					u.kill(this);
			}
		}

		public void AddElementItem(int itemID)
		{
			if (CanAddElementItem)
			{
				elementItemCount++;
				use_item(itemID);
			}
		}

		// ------------------------------------------------------------------ events for clients

		public void QueueXSGTipsEvent(string tips)
		{
			SendFlyWordTips(tips, XSGFlyWordType.TIPS);
		}

		/// <summary>A number flown over the unit (ScriptCommandEvent "2,id,value").</summary>
		public void QueueXSGFloatingNumberEvent(int value)
		{
			queueScriptCommand(XSGEvent.EVENT_TYPE_FLOATINGNUMBER, value.ToString());
		}

		public void QueueXSGMPChangeEvent(int value)
		{
			queueScriptCommand(XSGEvent.EVENT_TYPE_MP, value.ToString());
		}

		public void QueueXSGATKSpeedChange(int value)
		{
			queueScriptCommand(XSGEvent.EVENT_TYPE_ATK_SPEED_CHANGE, value.ToString());
		}

		private void queueScriptCommand(int type, string value)
		{
			ScriptCommandEvent e = new ScriptCommandEvent();
			e.message = type + "," + ID + "," + value;
			if (Parent != null)
				Parent.queueEvent(e);
		}

		public void QueueXSGEvent(ZoneEvent e)
		{
			ObjectEvent oe = e as ObjectEvent;
			if (oe != null)
				queueEvent(oe);
			else if (Parent != null)
				Parent.queueEvent(e);
		}

		public void SendRebirth()
		{
			XSGRebirthEvent e = new XSGRebirthEvent();
			e.IsCanRebirth = virtualUnit.mMirrorProp != null && virtualUnit.mMirrorProp.rebirthTimes > 0;
			queueEvent(e);
		}

		public void SendModifyHPEvent(int hp)
		{
			XSGModifyHPEvent e = new XSGModifyHPEvent();
			e.hp = hp;
			queueEvent(e);
		}

		public void SendModifyMPEvent(int mp)
		{
			XSGModifyMPEvent e = new XSGModifyMPEvent();
			e.mp = mp;
			queueEvent(e);
		}

		public void SendFlyWordTips(string tips, XSGFlyWordType type)
		{
			XSGFlyWordTipsEvent e = new XSGFlyWordTipsEvent();
			e.tips = tips;
			e.type = type;
			queueEvent(e);
		}

		/// <summary>Tells clients the unit's battle totals.</summary>
		public void SendStatisticEvent()
		{
			XSGStatisticEvent e = new XSGStatisticEvent();
			e.selfDamage = Statistic.DamageFromEnemy;
			e.enemyDamage = Statistic.DamageToEnemy;
			e.generateHealing = Statistic.HealingGiven;
			e.receiveHealing = Statistic.HealingReceived;
			e.killUnitCount = Statistic.KillUnitCount;
			queueEvent(e);
		}

		public void SendValidateAbsorbHPEvent(int attackerID, int damage, int hp)
		{
			XSGValidateAbsorbHPEvent e = new XSGValidateAbsorbHPEvent();
			e.attackerID = attackerID;
			e.damage = damage;
			e.hp = hp;
			queueEvent(e);
			SendValidateUniqueHPChangeEvent(XSGValidateHPEvent.HPChange.Absorb, hp);
		}

		public void SendValidateReflectHPEvent(int attackerID, int damage, int hp)
		{
			XSGValidateReboundHPEvent e = new XSGValidateReboundHPEvent();
			e.attackerID = attackerID;
			e.damage = damage;
			e.hp = hp;
			queueEvent(e);
			SendValidateUniqueHPChangeEvent(XSGValidateHPEvent.HPChange.Rebound, hp);
		}

		public void SendValidateLockHPEvent(int hp)
		{
			XSGValidateLockHPEvent e = new XSGValidateLockHPEvent();
			e.hp = hp;
			queueEvent(e);
		}

		public void SendValidateHitHPEvent(XSGValidateHitHPEvent e)
		{
			queueEvent(e);
			SendValidateUniqueHPChangeEvent(XSGValidateHPEvent.HPChange.Hit, -e.hp);
		}

		public void SendValidateMirrorPropEvent(XSangoUnitProperties mirror)
		{
			XSGValidateMirrorPropEvent e = new XSGValidateMirrorPropEvent();
			e.mirrorProp = (XSangoUnitProperties)mirror.Clone();
			queueEvent(e);
		}

		/// <summary>Sends the values the battle changed since the last call, for the client to compare.</summary>
		public void TriggerValidatePropertyChange()
		{
			XSangoUnitProperties mirror = virtualUnit.mMirrorProp;
			if (mirror == null)
				return;
			XSGValidatePropertyEvent e = new XSGValidatePropertyEvent();
			e.IsValidateChange = true;
			foreach (XSGValidatePropertyEvent.BaseProperty p in Enum.GetValues(typeof(XSGValidatePropertyEvent.BaseProperty)))
			{
				if (LastMaskProperty.Get((int)p))
					e.Set(p, propertyValue(mirror, p));
			}
			LastMaskProperty = default(BitSet64);
			if (e.mask != 0)
				queueEvent(e);
		}

		private static int propertyValue(XSangoUnitProperties prop, XSGValidatePropertyEvent.BaseProperty p)
		{
			string name = p.ToString();
			System.Reflection.FieldInfo f = typeof(XSangoUnitProperties).GetField(name,
				System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
			if (f == null)
				return 0;
			if (f.FieldType == typeof(bool))
				return (bool)f.GetValue(prop) ? 1 : 0;
			return f.FieldType == typeof(int) ? (int)f.GetValue(prop) : 0;
		}

		public void SendValidateUniquePropertyEvent(XSGValidatePropertyEvent.BaseProperty p, int value)
		{
			XSGValidatePropertyEvent e = new XSGValidatePropertyEvent();
			e.Set(p, value);
			LastMaskProperty.Set((int)p, true);
			queueEvent(e);
		}

		public void SendValidateUniqueHPChangeEvent(XSGValidateHPEvent.HPChange change, int value)
		{
			XSGValidateHPEvent e = new XSGValidateHPEvent();
			e.Add(change, value);
			queueEvent(e);
		}

		public void SendValidateUniqueMPChangeEvent(XSGValidateMPEvent.MPChange change, int value)
		{
			XSGValidateMPEvent e = new XSGValidateMPEvent();
			e.Add(change, value);
			queueEvent(e);
		}

		public void SendSkillSpeed(int speed)
		{
			XSGSkillSpeedChangeEvent e = new XSGSkillSpeedChangeEvent();
			e.speed = speed;
			queueEvent(e);
		}

		internal void setBigSkillFeature(bool inFeature)
		{
			isBigSkillFeature = inFeature;
			XSGBigSkillFeatureEvent e = new XSGBigSkillFeatureEvent();
			e.IsInFeature = inFeature;
			queueEvent(e);
		}
	}
}
