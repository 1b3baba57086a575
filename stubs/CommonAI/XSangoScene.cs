// Stand-in for the game's battle plug-in XSangoCommon (maker's library): XSangoScene, the formation battle that
// runs in a zone (where each side's slots are, and the phases it moves all units through: wait, formation,
// guard/fight, next stage, game over), the zone factory that builds it, and XSGBattleLocalPlay, the local
// battle the client drives each frame.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using CommonAI.RTS;
using CommonAI.Zone;
using CommonAI.Zone.Instance;
using CommonAI.Zone.ZoneEditor;
using CommonAIClient.Client;
using CommonLang.Protocol;
using XSangoCommon.Plugin;
using XSangoCommon.Zone;

namespace XSangoCommon.Zone
{
	public class XSangoScene
	{
		private enum Phase
		{
			Wait,
			Formate,
			Ready,
			Guard,
			GotoNext,
			Over,
		}

		private static readonly ConditionalWeakTable<InstanceZone, XSangoScene> scenes = new ConditionalWeakTable<InstanceZone, XSangoScene>();

		/// <summary>The scene running in zone, or null.</summary>
		internal static XSangoScene Of(InstanceZone zone)
		{
			XSangoScene scene;
			return zone != null && scenes.TryGetValue(zone, out scene) ? scene : null;
		}

		private readonly InstanceZone zone;
		private readonly Dictionary<int, int> unitIndex = new Dictionary<int, int>();
		private Phase phase = Phase.Wait;
		private Vector2 center = new Vector2(15, 9);
		private float sceneWidth = 16;
		private float rowSpace = 1.2f;
		private float colSpace = 2.4f;

		/// <summary>Called once when every unit has reached its formation slot.</summary>
		public Action OnFormateReady;
		/// <summary>Called once when our units have walked off to the next stage.</summary>
		public Action OnIntoNext;

		public XSangoScene(InstanceZone zone)
		{
			this.zone = zone;
			scenes.Add(zone, this);
			zone.OnUpdate += update;
		}

		public InstanceZone Zone
		{
			get { return zone; }
		}

		/// <summary>Centre of the field, its visible width and the spacing of formation rows and columns.</summary>
		public void InitData(Vector2 center, float sceneWidth, float rowSpace, float colSpace)
		{
			this.center = center;
			this.sceneWidth = sceneWidth;
			this.rowSpace = rowSpace;
			this.colSpace = colSpace;
		}

		internal bool IsGuard
		{
			get { return phase == Phase.Guard; }
		}

		internal float LeftExitX
		{
			get { return center.x - sceneWidth / 2 - colSpace; }
		}

		internal float RightExitX
		{
			get { return center.x + sceneWidth / 2 + colSpace; }
		}

		internal bool IsInside(float x)
		{
			return x >= center.x - sceneWidth / 2 && x <= center.x + sceneWidth / 2;
		}

		internal int GetIndex(XSangoUnit unit)
		{
			int index;
			return unitIndex.TryGetValue(unit.ID, out index) ? index : -1;
		}

		/// <summary>
		/// Slot index of a side's 3x3 formation (rescue indexes wrap onto it): columns run away from the centre,
		/// our side on the left, rows from front to back.
		/// </summary>
		internal Vector2 GetFormatePos(byte force, int index)
		{
			int slot = ((index % 9) + 9) % 9;
			int col = slot / 3;
			int row = slot % 3;
			float dx = colSpace * (col + 1);
			return new Vector2(force == 0 ? center.x - dx : center.x + dx, center.y + (row - 1) * rowSpace);
		}

		internal Vector2 GetFormatePos(XSangoUnit unit)
		{
			return GetFormatePos(unit.Force, Math.Max(0, GetIndex(unit)));
		}

		private List<XSangoUnit> units()
		{
			List<XSangoUnit> list = new List<XSangoUnit>();
			foreach (InstanceUnit u in zone.AllUnits)
			{
				if (u is XSangoUnit)
					list.Add((XSangoUnit)u);
			}
			return list;
		}

		private List<XSangoUnit> living()
		{
			return units().FindAll(u => !u.IsDead);
		}

		// ------------------------------------------------------------------ units

		/// <summary>
		/// Puts a unit of template templateID on the field, off screen behind its formation slot; it walks in
		/// with the current phase (and fights at once while the scene is in guard).
		/// </summary>
		public XSangoUnit AddXSangoUnit(int templateID, int level, byte force, int index, XSangoUnitProperties prop, bool isRescue)
		{
			UnitInfo template = zone.Templates.getUnit(templateID);
			if (template == null)
				throw new ArgumentException("no unit template " + templateID);
			UnitInfo info = (UnitInfo)template.Clone();
			if (prop != null)
				info.Properties = (XSangoUnitProperties)prop.Clone();
			Vector2 slot = GetFormatePos(force, index);
			float entryX = force == 0 ? slot.x - sceneWidth / 2 : slot.x + sceneWidth / 2;
			XSangoUnit unit = (XSangoUnit)zone.AddUnit(info, info.Name, force, level, entryX, slot.y,
				force == 0 ? XSangoUnit.DIRECTION_L2R : XSangoUnit.DIRECTION_R2L);
			unitIndex[unit.ID] = index;
			switch (phase)
			{
				case Phase.Formate:
					unit.ChangeToFormate();
					break;
				case Phase.Guard:
					unit.ChangeToGuardState();
					break;
			}
			if (isRescue && unit.OnRescueEnter != null)
				unit.OnRescueEnter(unit);
			return unit;
		}

		public XSangoUnit GetXUnitByID(int id)
		{
			return zone.getUnit(id) as XSangoUnit;
		}

		public InstanceUnit getUnit(int id)
		{
			return zone.getUnit(id);
		}

		// ------------------------------------------------------------------ phases

		public void ChangeToWaitState()
		{
			phase = Phase.Wait;
			foreach (XSangoUnit u in living())
				u.ChangeToWaitState();
		}

		/// <summary>Every unit walks to its slot; OnFormateReady follows when all are there.</summary>
		public void BeginFormate()
		{
			phase = Phase.Formate;
			foreach (XSangoUnit u in living())
				u.ChangeToFormate();
		}

		/// <summary>The fight: every unit guards (picks an enemy and strikes).</summary>
		public void ChangeToGuardState()
		{
			phase = Phase.Guard;
			foreach (XSangoUnit u in living())
				u.ChangeToGuardState();
		}

		/// <summary>Our units walk off to the right; OnIntoNext follows when all are gone.</summary>
		public void BeginGotoNext()
		{
			phase = Phase.GotoNext;
			foreach (XSangoUnit u in living())
			{
				if (u.Force == 0)
					u.ChangeToGotoNext();
			}
		}

		public void BeginEscape(List<XSangoUnit> list)
		{
			foreach (XSangoUnit u in list)
			{
				if (u != null && u.IsInZone)
					u.ChangeToBackEscapeState();
			}
		}

		public void ChangeToGameOverState()
		{
			phase = Phase.Over;
			foreach (XSangoUnit u in living())
				u.ChangeToGameOver();
		}

		public void ChangeToSecKillState(XSangoUnit attacker, XSangoUnit target, int timeMS)
		{
			if (attacker != null && target != null)
				attacker.ChangeToSecKill(target, timeMS);
		}

		/// <summary>A unit's big-skill close-up: everyone else stands still until FeatureOver.</summary>
		public void FeatureStart(int unitID)
		{
			foreach (XSangoUnit u in units())
			{
				if (u.ID == unitID)
					u.setBigSkillFeature(true);
				else if (!u.IsBigSkillFeature)
					u.Pause(true);
			}
		}

		public void FeatureOver()
		{
			foreach (XSangoUnit u in units())
			{
				u.Pause(false);
				if (u.IsBigSkillFeature)
					u.setBigSkillFeature(false);
			}
		}

		public void KillAllSummonUnit()
		{
			foreach (XSangoUnit u in living())
			{
				if (u.isSummon)
					u.kill(null);
			}
		}

		private void update(int intervalMS)
		{
			switch (phase)
			{
				case Phase.Formate:
					if (living().TrueForAll(u => u.isSummon || u.IsWalkArrived("formate")))
					{
						phase = Phase.Ready;
						if (OnFormateReady != null)
							OnFormateReady();
					}
					break;
				case Phase.GotoNext:
					List<XSangoUnit> ours = living().FindAll(u => u.Force == 0 && !u.isSummon);
					if (ours.TrueForAll(u => u.DetectIntoNext()))
					{
						phase = Phase.Wait;
						foreach (XSangoUnit u in ours)
							u.queueEvent(new XSGIntoNextEvent());
						if (OnIntoNext != null)
							OnIntoNext();
					}
					break;
			}
		}

		// ------------------------------------------------------------------ reports

		public void SendReportFormationEvent(XSGReportFormationEvent e)
		{
			zone.queueEvent(e);
		}

		public void SendReportSoloEvent()
		{
			zone.queueEvent(new XSGReportSoloEvent());
		}

		public void SendReportBeginEvent()
		{
			zone.queueEvent(new XSGReportBeginEvent());
		}

		public void SendReportOverEvent(bool isWin)
		{
			XSGReportOverEvent e = new XSGReportOverEvent();
			e.IsWin = isWin;
			zone.queueEvent(e);
		}

		public void SendValidateFormationEvent(XSGValidateFormationEvent e)
		{
			zone.queueEvent(e);
		}

		public void SendValidateResultEvent(bool isWin)
		{
			XSGValidateResultEvent e = new XSGValidateResultEvent();
			e.isWin = isWin;
			zone.queueEvent(e);
		}

		public void SendValidateSoloEvent(XSGValidateSoloEvent e)
		{
			zone.queueEvent(e);
		}
	}
}

namespace XSangoCommon.Plugin
{
	/// <summary>Builds the game's zones (each with its XSangoScene) and units (XSangoUnit).</summary>
	public class XSangoZoneFactory : InstanceZoneFactory
	{
		/// <summary>The scene of the zone built last.</summary>
		public XSangoScene XSangoScene { get; private set; }

		public override InstanceZone CreateZone(TemplateManager templates, SceneData data)
		{
			InstanceZone zone = base.CreateZone(templates, data);
			XSangoScene = new XSangoScene(zone);
			return zone;
		}

		public override InstanceUnit CreateUnit(InstanceZone zone, UnitInfo info, string name, byte force, int level)
		{
			return new XSangoUnit(zone, info, name, force, level);
		}
	}
}

namespace XSangoCommon.Client
{
	/// <summary>
	/// The game's local battle: a zone of its own (driven by the caller's Zone.Update each frame) whose messages
	/// go to the layer and, when set, to a replay and a validation recorder.
	/// </summary>
	public class XSGBattleLocalPlay : AbstractBattle
	{
		private readonly InstanceZone zone;
		private XSGReplayRecorder replayRecorder;
		private XSGValidateRecorder validateRecorder;

		/// <summary>splitDIV and userData are kept for the caller; the plain zone does not split its field.</summary>
		public XSGBattleLocalPlay(EditorTemplates templates, SceneData data, int splitDIV, object userData) : base(templates)
		{
			SplitDIV = splitDIV;
			UserData = userData;
			zone = TemplateManager.Factory.CreateZone(templates.Templates, data);
			zone.OnMessageQueued += onMessage;
		}

		public int SplitDIV { get; private set; }
		public object UserData { get; private set; }

		public InstanceZone Zone
		{
			get { return zone; }
		}

		public void SetRecoder(XSGReplayRecorder replay, XSGValidateRecorder validate)
		{
			replayRecorder = replay;
			validateRecorder = validate;
			if (replayRecorder != null)
				replayRecorder.Begin(zone);
			if (validateRecorder != null)
				validateRecorder.Begin(zone);
		}

		private void onMessage(int timeMS, IMessage msg)
		{
			if (replayRecorder != null)
				replayRecorder.Record(timeMS, msg);
			if (validateRecorder != null)
				validateRecorder.Record(timeMS, msg);
		}

		/// <summary>Stops writing to the recorders.</summary>
		public void StopRecorder()
		{
			replayRecorder = null;
			validateRecorder = null;
		}

		protected override List<IMessage> takeMessages(int intervalMS)
		{
			return zone.TakeMessages();
		}

		public override void Dispose()
		{
			zone.OnMessageQueued -= onMessage;
			base.Dispose();
		}
	}
}
