// Stand-in for the maker's battle engine CommonAI: the server-side zone of CommonAI.Zone.Instance (the zone,
// its objects, the factory that builds them) and the messages it sends to clients. A plain simulation: objects
// stand on a flat plane, move in straight lines and tell their clients what changed after every tick.
using System;
using System.Collections.Generic;
using CommonAI.Zone.Helper;
using CommonAI.Zone.ZoneEditor;
using CommonAI.ZoneClient;
using CommonLang.Protocol;

namespace CommonAI.Zone
{
	/// <summary>The zone is set up on this scene; first message a client gets.</summary>
	public class ZoneInitEvent : ZoneEvent
	{
		public int SceneID;
		public string SceneName;
		public string FileName;
	}

	/// <summary>An object left the zone.</summary>
	public class RemoveObjectEvent : ZoneEvent
	{
		public int object_id;
	}
}

namespace CommonAI.ZoneClient
{
	/// <summary>Everything a client shows of one unit: sent when it enters and whenever any of it changes.</summary>
	public class SyncUnitInfo : IMessage
	{
		public int ObjectID;
		public int TemplateID;
		public byte Force;
		public int Level;
		public string Name;
		public float X;
		public float Y;
		public float Z;
		public float Direction;
		public int HP;
		public int MP;
		public int MaxHP;
		public int MaxMP;
		public bool IsActive;
		public UnitActionStatus Status;

		public bool SameAs(SyncUnitInfo o)
		{
			return o != null && o.ObjectID == ObjectID && o.X == X && o.Y == Y && o.Z == Z && o.Direction == Direction
				&& o.HP == HP && o.MP == MP && o.MaxHP == MaxHP && o.MaxMP == MaxMP && o.IsActive == IsActive
				&& o.Status == Status && o.Force == Force && o.Level == Level;
		}
	}
}

namespace CommonAI.ZoneServer
{
	/// <summary>Who controls a unit on a game server (player id and name); local battles leave it empty.</summary>
	public class CreateUnitInfoR2B
	{
		public string PlayerUUID;
		public string PlayerName;
		public int Level;
	}
}

namespace CommonAI.Zone.Instance
{
	/// <summary>
	/// Builds zones and units. TemplateManager.setFactory installs the game's factory, so the game's own
	/// unit class is what every zone makes.
	/// </summary>
	public class InstanceZoneFactory
	{
		public virtual InstanceZone CreateZone(TemplateManager templates, SceneData data)
		{
			return new InstanceZone(templates, data);
		}

		public virtual InstanceUnit CreateUnit(InstanceZone zone, UnitInfo info, string name, byte force, int level)
		{
			return new InstanceUnit(zone, info, name, force, level);
		}
	}

	/// <summary>
	/// One battle field. Update advances zone time: every object acts, then the messages for clients
	/// (unit states, unit events, zone events) are queued in the order they happened.
	/// </summary>
	public class InstanceZone
	{
		private readonly TemplateManager templates;
		private readonly SceneData data;
		private readonly List<InstanceZoneObject> objects = new List<InstanceZoneObject>();
		private readonly List<IMessage> messages = new List<IMessage>();
		private readonly List<TimeTaskMS> tasks = new List<TimeTaskMS>();
		private readonly Random random;
		private int nextID = 1;
		private int passTimeMS;
		private bool isPaused;

		/// <summary>Raised after the objects acted in an Update, with its interval.</summary>
		public event Action<int> OnUpdate;
		/// <summary>Raised for every message as it is queued for the clients, with the zone time.</summary>
		public event Action<int, IMessage> OnMessageQueued;

		public InstanceZone(TemplateManager templates, SceneData data)
		{
			this.templates = templates ?? new TemplateManager();
			this.data = data;
			random = new Random(data == null ? 0 : data.ID);
			ZoneInitEvent init = new ZoneInitEvent();
			if (data != null)
			{
				init.SceneID = data.ID;
				init.SceneName = data.Name;
				init.FileName = data.FileName;
			}
			InitEvent = init;
			queueMessage(init);
		}

		/// <summary>The message the zone was set up with (the first every client gets).</summary>
		public ZoneInitEvent InitEvent { get; private set; }

		public TemplateManager Templates
		{
			get { return templates; }
		}

		public SceneData Data
		{
			get { return data; }
		}

		public int PassTimeMS
		{
			get { return passTimeMS; }
		}

		public Random RandomN
		{
			get { return random; }
		}

		public bool IsPaused
		{
			get { return isPaused; }
		}

		public void Pause(bool pause)
		{
			isPaused = pause;
		}

		public IList<InstanceZoneObject> AllObjects
		{
			get { return objects.AsReadOnly(); }
		}

		public List<InstanceUnit> AllUnits
		{
			get
			{
				List<InstanceUnit> list = new List<InstanceUnit>();
				foreach (InstanceZoneObject o in objects)
				{
					if (o is InstanceUnit)
						list.Add((InstanceUnit)o);
				}
				return list;
			}
		}

		public InstanceZoneObject getObject(int id)
		{
			foreach (InstanceZoneObject o in objects)
			{
				if (o.ID == id)
					return o;
			}
			return null;
		}

		public InstanceUnit getUnit(int id)
		{
			return getObject(id) as InstanceUnit;
		}

		/// <summary>Builds a unit with the installed factory and puts it at (x, y).</summary>
		public InstanceUnit AddUnit(UnitInfo info, string name, byte force, int level, float x, float y, float direction)
		{
			InstanceUnit unit = TemplateManager.Factory.CreateUnit(this, info, name, force, level);
			unit.setPos(x, y, false);
			unit.Direction = direction;
			AddObject(unit);
			return unit;
		}

		public void AddObject(InstanceZoneObject obj)
		{
			if (obj.ID == 0)
				obj.ID = nextID++;
			obj.Parent = this;
			objects.Add(obj);
			obj.onAdded();
			InstanceZoneObject.ActiveObjectCount++;
			SyncUnitInfo sync = obj.GenSyncInfo();
			if (sync != null)
			{
				obj.lastSync = sync;
				queueMessage(sync);
			}
		}

		public void RemoveObject(InstanceZoneObject obj)
		{
			if (!objects.Remove(obj))
				return;
			InstanceZoneObject.ActiveObjectCount--;
			obj.onRemoved();
			obj.Parent = null;
			RemoveObjectEvent e = new RemoveObjectEvent();
			e.object_id = obj.ID;
			queueMessage(e);
		}

		/// <summary>A message about the zone or one of its objects for every client.</summary>
		public void queueEvent(ZoneEvent e)
		{
			queueMessage(e);
		}

		internal void queueMessage(IMessage msg)
		{
			messages.Add(msg);
			if (OnMessageQueued != null)
				OnMessageQueued(passTimeMS, msg);
		}

		/// <summary>The messages queued since the last call, oldest first.</summary>
		public List<IMessage> TakeMessages()
		{
			List<IMessage> list = new List<IMessage>(messages);
			messages.Clear();
			return list;
		}

		public TimeTaskMS AddTimeDelayMS(int delayMS, TickHandler handler)
		{
			TimeTaskMS task = new TimeTaskMS(delayMS, handler);
			tasks.Add(task);
			return task;
		}

		public void Update(int intervalMS)
		{
			if (isPaused || intervalMS <= 0)
				return;
			passTimeMS += intervalMS;
			foreach (TimeTaskMS t in tasks.ToArray())
				t.Update(intervalMS);
			tasks.RemoveAll(t => t.IsDone);
			foreach (InstanceZoneObject o in objects.ToArray())
			{
				if (o.Parent == this)
					o.update(intervalMS);
			}
			if (OnUpdate != null)
				OnUpdate(intervalMS);
			foreach (InstanceZoneObject o in objects.ToArray())
			{
				SyncUnitInfo sync = o.GenSyncInfo();
				if (sync != null && !sync.SameAs(o.lastSync))
				{
					o.lastSync = sync;
					queueMessage(sync);
				}
			}
		}
	}

	/// <summary>Base of everything that lives in a zone.</summary>
	public abstract class GameObject
	{
		public int ID { get; internal set; }
	}

	/// <summary>What a unit notices around it (units entering or leaving its view range).</summary>
	public class ViewTrigger
	{
		public InstanceZoneObject Owner;
		public float Range;

		public ViewTrigger(InstanceZoneObject owner, float range)
		{
			Owner = owner;
			Range = range;
		}
	}

	/// <summary>An object on the zone's plane: position, facing and straight-line movement.</summary>
	public abstract class InstanceZoneObject : GameObject
	{
		public static int ActiveObjectCount;

		private InstanceZone parent;
		private float x, y, z, direction;
		private bool isPaused;
		private bool enable = true;
		internal SyncUnitInfo lastSync;

		// Straight-line movement in progress (fly, jump, knock-back): target and speed per second.
		private bool isMoving;
		private float moveX, moveY, moveSpeed;

		public InstanceZone Parent
		{
			get { return parent; }
			internal set { parent = value; }
		}

		public bool IsInZone
		{
			get { return parent != null; }
		}

		public bool Enable
		{
			get { return enable; }
			protected set { enable = value; }
		}

		public float X { get { return x; } }
		public float Y { get { return y; } }
		public float Z { get { return z; } set { z = value; } }

		/// <summary>Facing in radians: 0 looks towards +X.</summary>
		public float Direction
		{
			get { return direction; }
			set { direction = value; }
		}

		public TemplateManager Templates
		{
			get { return parent == null ? null : parent.Templates; }
		}

		public Random RandomN
		{
			get { return parent == null ? null : parent.RandomN; }
		}

		public int PassTimeMS
		{
			get { return parent == null ? 0 : parent.PassTimeMS; }
		}

		/// <summary>Shortest step the zone moves objects by.</summary>
		public float MinStep
		{
			get { return 0.01f; }
		}

		public float MinStepSec
		{
			get { return MinStep * 1000f / 30f; }
		}

		public object CurrentSpaceCellNode
		{
			get { return null; }
		}

		public string UnitTag { get; set; }

		public bool IsPaused
		{
			get { return isPaused; }
		}

		public virtual bool IntersectMap { get { return false; } }
		public virtual bool IntersectObj { get { return false; } }
		public virtual bool Moveable { get { return true; } }
		public virtual float BodyBlockSize { get { return 0.5f; } }
		public virtual float BodyHitSize { get { return 0.5f; } }
		public virtual float BodyHeight { get { return 2f; } }
		public virtual bool ClientVisible { get { return true; } }
		public virtual bool SyncPos { get { return true; } }

		public virtual void Pause(bool pause)
		{
			isPaused = pause;
		}

		public void faceTo(float tx, float ty)
		{
			if (tx != x || ty != y)
				direction = (float)Math.Atan2(ty - y, tx - x);
		}

		public void setPos(float px, float py, bool sync)
		{
			x = px;
			y = py;
		}

		public float DistanceTo(InstanceZoneObject o)
		{
			float dx = o.x - x;
			float dy = o.y - y;
			return (float)Math.Sqrt(dx * dx + dy * dy);
		}

		/// <summary>Steps towards (tx, ty) at speed units per second; true once there.</summary>
		protected internal bool stepTo(float tx, float ty, float speedSEC, int intervalMS)
		{
			float dx = tx - x;
			float dy = ty - y;
			float dist = (float)Math.Sqrt(dx * dx + dy * dy);
			float step = speedSEC * intervalMS / 1000f;
			if (dist <= step || dist < MinStep)
			{
				x = tx;
				y = ty;
				return true;
			}
			faceTo(tx, ty);
			x += dx / dist * step;
			y += dy / dist * step;
			return false;
		}

		/// <summary>The state a client shows; null for objects clients do not see as units.</summary>
		public virtual SyncUnitInfo GenSyncInfo()
		{
			return null;
		}

		internal virtual void onAdded()
		{
		}

		internal virtual void onRemoved()
		{
		}

		internal virtual void update(int intervalMS)
		{
			if (isMoving && stepTo(moveX, moveY, moveSpeed, intervalMS))
				isMoving = false;
		}

		private void startMove(float tx, float ty, float speedSEC)
		{
			moveX = tx;
			moveY = ty;
			moveSpeed = speedSEC;
			isMoving = true;
		}

		// The moves below run over the following ticks; timeMS is how long the whole move takes.
		private static float speedFor(float distance, int timeMS)
		{
			return timeMS <= 0 ? distance * 1000f : distance * 1000f / timeMS;
		}

		public void flyTo(float tx, float ty, int timeMS)
		{
			startMove(tx, ty, speedFor(distanceTo(tx, ty), timeMS));
		}

		public bool flyToTarget(float tx, float ty, float height, int timeMS)
		{
			z = height;
			flyTo(tx, ty, timeMS);
			return true;
		}

		public void flyToTargetTunning(float tx, float ty, float height, float tunning, int timeMS)
		{
			flyToTarget(tx, ty, height, timeMS);
		}

		public void jumpTo(float tx, float ty, int timeMS, bool faceToTarget)
		{
			if (faceToTarget)
				faceTo(tx, ty);
			flyTo(tx, ty, timeMS);
		}

		public MoveBlockResult moveBlockTo(float tx, float ty, float speedSEC)
		{
			startMove(tx, ty, speedSEC);
			return MoveBlockResult.Moved;
		}

		public MoveBlockResult moveBlockTo(float tx, float ty, float speedSEC, int intervalMS)
		{
			return stepTo(tx, ty, speedSEC, intervalMS) ? MoveBlockResult.Arrived : MoveBlockResult.Moved;
		}

		public MoveBlockResult moveBlock(float dx, float dy)
		{
			setPos(x + dx, y + dy, true);
			return MoveBlockResult.Moved;
		}

		/// <summary>One step of a push towards (tx, ty); true once there.</summary>
		public bool moveImpactTo(float tx, float ty, float speedSEC, int intervalMS)
		{
			return stepTo(tx, ty, speedSEC, intervalMS);
		}

		/// <summary>Pushes the object along angle by distance over timeMS; false for a zero push.</summary>
		public bool moveImpact(float angle, float distance, int timeMS)
		{
			if (distance == 0)
				return false;
			float tx = x + (float)Math.Cos(angle) * distance;
			float ty = y + (float)Math.Sin(angle) * distance;
			startMove(tx, ty, speedFor(Math.Abs(distance), timeMS));
			return true;
		}

		public bool moveImpactDistance(float angle, float distance)
		{
			if (distance == 0)
				return false;
			setPos(x + (float)Math.Cos(angle) * distance, y + (float)Math.Sin(angle) * distance, true);
			return true;
		}

		public MoveBlockResult moveBypassTo(float tx, float ty, float speedSEC, int intervalMS)
		{
			return moveBlockTo(tx, ty, speedSEC, intervalMS);
		}

		public MoveBlockResult moveBypass(float angle, float speedSEC, int intervalMS)
		{
			float step = speedSEC * intervalMS / 1000f;
			return moveBlock((float)Math.Cos(angle) * step, (float)Math.Sin(angle) * step);
		}

		private float distanceTo(float tx, float ty)
		{
			float dx = tx - x;
			float dy = ty - y;
			return (float)Math.Sqrt(dx * dx + dy * dy);
		}
	}
}
