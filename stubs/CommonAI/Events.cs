// Stand-in for the maker's battle engine CommonAI: the events a zone sends to its clients (CommonAI.Zone
// ZoneEvent/ObjectEvent and the unit events the client listens for). Each is a plain message: its public
// fields are what a recorder writes down and a replay reads back (CommonLang.Protocol.MessageFactoryGenerator).
using System.Collections.Generic;
using CommonLang.Protocol;

namespace CommonAI.Zone
{
	/// <summary>A message about the whole zone; the client's layer raises MessageReceived with it.</summary>
	public class ZoneEvent : IMessage
	{
	}

	/// <summary>A message about one zone object; the client's copy of that object raises OnDoEvent with it.</summary>
	public class ObjectEvent : ZoneEvent
	{
		public int object_id;

		public int ObjectID
		{
			get { return object_id; }
		}
	}

	/// <summary>A unit was hit: hp is the amount taken off (negative for healing).</summary>
	public class UnitHitEvent : ObjectEvent
	{
		public int senderId;
		public int skillId;
		public int hp;
		public bool isCritical;
		public bool isDead;
		public LaunchEffect effect;
	}

	/// <summary>A unit plays its hurt action.</summary>
	public class UnitDamageEvent : ObjectEvent
	{
		public int attacker_id;
		public string DamageActionName;
	}

	public class UnitDeadEvent : ObjectEvent
	{
		public int attacker_id;
	}

	public class UnitRebirthEvent : ObjectEvent
	{
	}

	/// <summary>A unit starts one action of a skill.</summary>
	public class UnitLaunchSkillEvent : ObjectEvent
	{
		public int skill_id;
		public int action_index;
		public int target_id;
	}

	public class UnitLaunchBuffEvent : ObjectEvent
	{
		public int buffTemplateID;
		public int sender_id;
	}

	public class UnitStopBuffEvent : ObjectEvent
	{
		public int buffTemplateID;
	}

	public class UnitEffectEvent : ObjectEvent
	{
		public LaunchEffect effect;
	}

	/// <summary>One of the unit's synchronised values changed.</summary>
	public class UnitFieldChangedEvent : ObjectEvent
	{
		public int hp;
		public int mp;
		public int maxHP;
		public int maxMP;
	}

	public class UnitFocuseEvent : ZoneEvent
	{
		public int object_id;
	}

	/// <summary>An effect played at a place in the zone.</summary>
	public class AddEffectEvent : ZoneEvent
	{
		public float x;
		public float y;
		public LaunchEffect effect;
	}

	/// <summary>A text command from the zone's script to the client ("case,unitID,value").</summary>
	public class ScriptCommandEvent : ZoneEvent
	{
		public string message;
	}
}
