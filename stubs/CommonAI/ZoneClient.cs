// Stand-in for the maker's battle engine CommonAI: the client side, CommonAI.ZoneClient (the layer that mirrors a
// zone from the messages it sends, and its objects) and CommonAIClient.Client (a battle a client runs: locally
// against its own zone, or replayed). The layer turns the zone's messages into the events the game listens to.
using System;
using System.Collections.Generic;
using CommonAI.Zone;
using CommonAI.Zone.Helper;
using CommonAI.Zone.Instance;
using CommonAI.Zone.ZoneEditor;
using CommonAI.ZoneClient;
using CommonLang.Protocol;

namespace CommonAI.ZoneClient
{
	/// <summary>The client's copy of a zone object.</summary>
	public class ZoneObject
	{
		public delegate void OnDoEventHandler(ObjectEvent e);

		public event OnDoEventHandler OnDoEvent;

		public int ObjectID { get; internal set; }
		public ZoneLayer Parent { get; internal set; }
		public float X { get; internal set; }
		public float Y { get; internal set; }
		public float Z { get; internal set; }
		/// <summary>Facing in radians: 0 looks towards +X.</summary>
		public float Direction { get; internal set; }

		internal void doEvent(ObjectEvent e)
		{
			if (OnDoEvent != null)
				OnDoEvent(e);
		}
	}

	public class ZoneUnit : ZoneObject
	{
		public delegate void OnActionChangedHandler(ZoneUnit unit, UnitActionStatus status);
		public delegate void OnValueChangedHandler(ZoneUnit unit, int oldValue, int newValue);

		public event OnActionChangedHandler OnActionChanged;
		public event OnValueChangedHandler OnHPChanged;
		public event OnValueChangedHandler OnMPChanged;

		public UnitInfo Info { get; internal set; }
		public string Name { get; internal set; }
		public byte Force { get; internal set; }
		public int Level { get; internal set; }
		public int HP { get; private set; }
		public int MP { get; private set; }
		public int MaxHP { get; private set; }
		public int MaxMP { get; private set; }
		public bool IsActive { get; private set; }
		public UnitActionStatus CurrentState { get; private set; }

		public bool IsDead
		{
			get { return HP <= 0; }
		}

		/// <summary>Takes the zone's values; listeners hear of changed HP, MP and action.</summary>
		internal void sync(SyncUnitInfo s, bool silent)
		{
			X = s.X;
			Y = s.Y;
			Z = s.Z;
			Direction = s.Direction;
			Force = s.Force;
			Level = s.Level;
			Name = s.Name;
			MaxHP = s.MaxHP;
			MaxMP = s.MaxMP;
			IsActive = s.IsActive;
			int oldHP = HP, oldMP = MP;
			UnitActionStatus oldState = CurrentState;
			HP = s.HP;
			MP = s.MP;
			CurrentState = s.Status;
			if (silent)
				return;
			if (oldHP != HP && OnHPChanged != null)
				OnHPChanged(this, oldHP, HP);
			if (oldMP != MP && OnMPChanged != null)
				OnMPChanged(this, oldMP, MP);
			if (oldState != CurrentState && OnActionChanged != null)
				OnActionChanged(this, CurrentState);
		}
	}

	/// <summary>A missile or area spell in flight.</summary>
	public class ZoneSpell : ZoneObject
	{
		public SpellTemplate Info { get; internal set; }
		public ZoneUnit Launcher { get; internal set; }
		public ZoneObject Sender { get; internal set; }
		public float LaunchHeight { get; internal set; }
		public CommonAI.RTS.Vector2 TargetPos { get; internal set; }
	}

	/// <summary>An item lying in the zone.</summary>
	public class ZoneItem : ZoneObject
	{
		public ItemTemplate Info { get; internal set; }
	}

	/// <summary>
	/// The client's picture of a zone, kept up to date from the zone's messages: LayerInit when the zone is set
	/// up on a scene, ObjectEnter/ObjectLeave as units come and go, each unit's OnDoEvent for its events and
	/// MessageReceived for every zone event.
	/// </summary>
	public class ZoneLayer
	{
		public delegate void LayerInitHandler(ZoneLayer layer);
		public delegate void ObjectHandler(ZoneLayer layer, ZoneObject obj);
		public delegate void MessageHandler(ZoneLayer layer, IMessage msg);

		public event LayerInitHandler LayerInit;
		public event ObjectHandler ObjectEnter;
		public event ObjectHandler ObjectLeave;
		public event MessageHandler MessageReceived;

		private readonly EditorTemplates templates;
		private readonly Dictionary<int, ZoneObject> objects = new Dictionary<int, ZoneObject>();

		public ZoneLayer(EditorTemplates templates)
		{
			this.templates = templates;
		}

		public SceneData Data { get; private set; }

		public int PassTimeMS { get; private set; }

		public ICollection<ZoneObject> Objects
		{
			get { return objects.Values; }
		}

		public ZoneObject GetObject(int id)
		{
			ZoneObject o;
			objects.TryGetValue(id, out o);
			return o;
		}

		public ZoneUnit GetUnit(int id)
		{
			return GetObject(id) as ZoneUnit;
		}

		internal void addTime(int intervalMS)
		{
			PassTimeMS += intervalMS;
		}

		/// <summary>Applies one message from the zone.</summary>
		public void ProcessMessage(IMessage msg)
		{
			if (msg is ZoneInitEvent)
			{
				ZoneInitEvent init = (ZoneInitEvent)msg;
				objects.Clear();
				SceneData data = templates == null ? null : templates.LoadScene(init.SceneID, true, false);
				if (data == null)
				{
					data = new SceneData();
					data.ID = init.SceneID;
					data.Name = init.SceneName ?? string.Empty;
					data.FileName = init.FileName ?? string.Empty;
				}
				Data = data;
				if (LayerInit != null)
					LayerInit(this);
				return;
			}
			if (msg is SyncUnitInfo)
			{
				SyncUnitInfo s = (SyncUnitInfo)msg;
				ZoneUnit unit = GetUnit(s.ObjectID);
				if (unit != null)
				{
					unit.sync(s, false);
					return;
				}
				unit = new ZoneUnit();
				unit.ObjectID = s.ObjectID;
				unit.Parent = this;
				UnitInfo info = templates == null ? null : templates.Templates.getUnit(s.TemplateID);
				if (info == null)
				{
					info = new UnitInfo();
					info.ID = s.TemplateID;
					info.Name = s.Name;
				}
				unit.Info = info;
				unit.sync(s, true);
				objects[unit.ObjectID] = unit;
				if (ObjectEnter != null)
					ObjectEnter(this, unit);
				return;
			}
			if (msg is RemoveObjectEvent)
			{
				int id = ((RemoveObjectEvent)msg).object_id;
				ZoneObject o = GetObject(id);
				if (o != null)
				{
					objects.Remove(id);
					if (ObjectLeave != null)
						ObjectLeave(this, o);
				}
				return;
			}
			if (msg is ObjectEvent)
			{
				ZoneObject o = GetObject(((ObjectEvent)msg).object_id);
				if (o != null)
					o.doEvent((ObjectEvent)msg);
			}
			if (MessageReceived != null)
				MessageReceived(this, msg);
		}
	}
}

namespace CommonAIClient.Client
{
	/// <summary>A battle as a client sees it: a layer fed with a zone's messages.</summary>
	public abstract class AbstractBattle : IDisposable
	{
		private readonly EditorTemplates templates;
		private readonly ZoneLayer layer;

		protected AbstractBattle(EditorTemplates templates)
		{
			this.templates = templates;
			layer = new ZoneLayer(templates);
		}

		public EditorTemplates Templates
		{
			get { return templates; }
		}

		public ZoneLayer Layer
		{
			get { return layer; }
		}

		/// <summary>Start of a frame, before the zone is driven.</summary>
		public virtual void BeginUpdate(int intervalMS)
		{
		}

		/// <summary>End of a frame: the layer takes in what happened.</summary>
		public virtual void Update(int intervalMS)
		{
			layer.addTime(intervalMS);
			foreach (IMessage msg in takeMessages(intervalMS))
				layer.ProcessMessage(msg);
		}

		/// <summary>The messages for the layer this frame.</summary>
		protected abstract List<IMessage> takeMessages(int intervalMS);

		public virtual void Dispose()
		{
		}
	}

	/// <summary>A battle against a zone of the client's own; the caller drives Zone.Update each frame.</summary>
	public class BattleLocalPlay : AbstractBattle
	{
		private readonly InstanceZone zone;

		public BattleLocalPlay(EditorTemplates templates, SceneData data) : base(templates)
		{
			zone = CommonAI.Zone.TemplateManager.Factory.CreateZone(templates.Templates, data);
		}

		public InstanceZone Zone
		{
			get { return zone; }
		}

		protected override List<IMessage> takeMessages(int intervalMS)
		{
			return zone.TakeMessages();
		}
	}
}
