// Stand-in for the maker's battle engine CommonAI: helpers of CommonAI.Zone.Helper (unit action states,
// timed tasks, the hate list a unit picks its targets from) and CommonAI.Zone.Instance.Formula.AttackSource.
using System;
using System.Collections.Generic;
using CommonAI.Zone.Instance;

namespace CommonAI.Zone.Helper
{
	/// <summary>What a unit is doing, as its client copy shows it.</summary>
	public enum UnitActionStatus
	{
		Normal,
		Idle,
		Run,
		MoveToCombat,
		Attack,
		Magic,
		Dead,
		Rebirth,
	}

	public enum MoveBlockResult
	{
		Moved,
		Arrived,
		Blocked,
	}

	public delegate void TickHandler();

	/// <summary>A callback that runs once after a delay of zone time.</summary>
	public class TimeTaskMS
	{
		private int remainMS;
		private readonly TickHandler handler;

		public TimeTaskMS(int delayMS, TickHandler handler)
		{
			this.remainMS = delayMS;
			this.handler = handler;
		}

		public bool IsDone { get; private set; }

		public void Stop()
		{
			IsDone = true;
		}

		/// <summary>Counts the time down and runs the callback once it is up.</summary>
		public void Update(int intervalMS)
		{
			if (IsDone)
				return;
			remainMS -= intervalMS;
			if (remainMS <= 0)
			{
				IsDone = true;
				if (handler != null)
					handler();
			}
		}
	}

	/// <summary>The units its owner may attack, each with how much the owner hates it.</summary>
	public class HateSystem
	{
		public class HateInfo
		{
			public InstanceUnit Unit;
			public long HateValue;

			public HateInfo(InstanceUnit unit)
			{
				Unit = unit;
			}
		}

		protected readonly InstanceUnit owner;
		protected readonly List<HateInfo> hateList = new List<HateInfo>();

		public HateSystem(InstanceUnit owner)
		{
			this.owner = owner;
		}

		public InstanceUnit Owner
		{
			get { return owner; }
		}

		public int Count
		{
			get { return hateList.Count; }
		}

		public void Add(InstanceUnit unit)
		{
			if (Contains(unit))
				return;
			hateList.Add(new HateInfo(unit));
		}

		public bool Contains(InstanceUnit unit)
		{
			return hateList.Exists(h => h.Unit == unit);
		}

		public void Remove(InstanceUnit unit)
		{
			hateList.RemoveAll(h => h.Unit == unit);
		}

		public void Clear()
		{
			hateList.Clear();
		}

		/// <summary>Adds hate for a unit (added to the list when missing), for example the damage it did.</summary>
		public void AddHate(InstanceUnit unit, long value)
		{
			HateInfo info = hateList.Find(h => h.Unit == unit);
			if (info == null)
			{
				info = new HateInfo(unit);
				hateList.Add(info);
			}
			info.HateValue += value;
		}

		/// <summary>The living unit hated most (ties: the first added), or null.</summary>
		public virtual InstanceUnit GetHated()
		{
			HateInfo best = null;
			foreach (HateInfo h in hateList)
			{
				if (h.Unit.IsDead || !h.Unit.IsInZone)
					continue;
				if (best == null || Compare(h, best) < 0)
					best = h;
			}
			return best == null ? null : best.Unit;
		}

		/// <summary>Negative when a should be attacked before b.</summary>
		public virtual int Compare(HateInfo a, HateInfo b)
		{
			return b.HateValue.CompareTo(a.HateValue);
		}
	}
}

namespace CommonAI.Zone.Instance.Formula
{
	/// <summary>One blow: who strikes with which skill, and what it came to.</summary>
	public class AttackSource
	{
		public InstanceUnit Attacker;
		public SkillTemplate FromSkill;
		public BuffTemplate FromBuff;
		public int OutHP;
		public bool OutIsCritical;
		public bool OutIsDodge;

		public AttackSource()
		{
		}

		public AttackSource(InstanceUnit attacker, SkillTemplate skill)
		{
			Attacker = attacker;
			FromSkill = skill;
		}
	}
}
