// Stand-in for the maker's battle engine CommonAI: CommonAI.Zone.Replay (reading a recorded battle back and
// replaying it to a client) and the game plug-in's recorders (XSangoCommon.Plugin.XSGReplayRecorder and
// XSGValidateRecorder). A record is "BREC", a version, then each message a zone sent with its zone time
// (see CommonLang.Protocol.MessageFactoryGenerator); a battle of several stages holds one zone after another.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CommonAI.Zone;
using CommonAI.Zone.Instance;
using CommonAI.Zone.ZoneEditor;
using CommonAIClient.Client;
using CommonLang.IO;
using CommonLang.Protocol;

namespace CommonAI.Zone.Replay
{
	/// <summary>Writes the messages of a zone to a stream as they happen.</summary>
	public abstract class BattleRecorder
	{
		internal const string Magic = "BREC";
		internal const int Version = 1;

		private static MessageFactoryGenerator codec;

		/// <summary>The codec of every message type loaded.</summary>
		internal static MessageFactoryGenerator Codec
		{
			get
			{
				if (codec == null)
				{
					MessageFactoryGenerator c = new MessageFactoryGenerator();
					c.RegistAssembly(AppDomain.CurrentDomain.GetAssemblies());
					codec = c;
				}
				return codec;
			}
		}

		private readonly TemplateManager templates;
		private Stream stream;
		private OutputStream output;

		protected BattleRecorder(TemplateManager templates, int sceneID, string name)
		{
			this.templates = templates;
			SceneID = sceneID;
			Name = name;
		}

		public int SceneID { get; private set; }
		public string Name { get; private set; }

		public void SetOut(Stream stream)
		{
			this.stream = stream;
			output = new OutputStream(stream);
			if (stream.CanSeek && stream.Length == 0)
			{
				stream.Write(Encoding.ASCII.GetBytes(Magic), 0, Magic.Length);
				output.PutS32(Version);
				output.Flush();
			}
		}

		/// <summary>Starts recording zone: its set-up message first.</summary>
		public void Begin(InstanceZone zone)
		{
			Record(0, zone.InitEvent);
		}

		/// <summary>Writes msg with the zone time it happened at, when this recorder keeps that kind.</summary>
		public void Record(int timeMS, IMessage msg)
		{
			if (output == null || !Accept(msg))
				return;
			output.PutS32(timeMS);
			Codec.WriteMessage(output, msg);
			output.Flush();
		}

		protected abstract bool Accept(IMessage msg);
	}

	/// <summary>All the messages of a recorded battle, each at its time from the start of the record.</summary>
	public class BattleRecordPlayer
	{
		public struct Entry
		{
			public int TimeMS;
			public IMessage Message;
		}

		private readonly TemplateManager templates;
		private readonly List<Entry> entries = new List<Entry>();

		/// <summary>Reads the whole record from stream's current position.</summary>
		public BattleRecordPlayer(TemplateManager templates, Stream stream)
		{
			this.templates = templates;
			byte[] magic = new byte[BattleRecorder.Magic.Length];
			if (stream.Read(magic, 0, magic.Length) != magic.Length || Encoding.ASCII.GetString(magic) != BattleRecorder.Magic)
				throw new IOException("not a battle record");
			InputStream input = new InputStream(stream);
			int version = input.GetS32();
			if (version != BattleRecorder.Version)
				throw new IOException("battle record version " + version);
			int offset = 0, last = 0;
			bool first = true;
			while (stream.Position < stream.Length)
			{
				int time = input.GetS32();
				IMessage msg = BattleRecorder.Codec.ReadMessage(input);
				if (msg is ZoneInitEvent && !first)
					offset = last;
				first = false;
				last = offset + time;
				Entry e;
				e.TimeMS = last;
				e.Message = msg;
				entries.Add(e);
			}
		}

		public TemplateManager Templates
		{
			get { return templates; }
		}

		public IList<Entry> Entries
		{
			get { return entries.AsReadOnly(); }
		}

		/// <summary>Time of the last message.</summary>
		public int TotalTimeMS
		{
			get { return entries.Count == 0 ? 0 : entries[entries.Count - 1].TimeMS; }
		}
	}

	/// <summary>Plays a record back to a client: each message reaches the layer when its time comes.</summary>
	public class BattleReplay : AbstractBattle
	{
		private readonly BattleRecordPlayer player;
		private int passTimeMS;
		private int next;

		public BattleReplay(EditorTemplates templates, BattleRecordPlayer player) : base(templates)
		{
			this.player = player;
		}

		public BattleRecordPlayer Player
		{
			get { return player; }
		}

		public int PassTimeMS
		{
			get { return passTimeMS; }
		}

		public bool IsEnd
		{
			get { return next >= player.Entries.Count; }
		}

		protected override List<IMessage> takeMessages(int intervalMS)
		{
			passTimeMS += Math.Max(0, intervalMS);
			List<IMessage> list = new List<IMessage>();
			IList<BattleRecordPlayer.Entry> entries = player.Entries;
			while (next < entries.Count && entries[next].TimeMS <= passTimeMS)
				list.Add(entries[next++].Message);
			return list;
		}
	}
}

namespace XSangoCommon.Plugin
{
	/// <summary>Records everything a battle's clients see, for replaying it.</summary>
	public class XSGReplayRecorder : CommonAI.Zone.Replay.BattleRecorder
	{
		public XSGReplayRecorder(TemplateManager templates, int sceneID, string name) : base(templates, sceneID, name)
		{
		}

		protected override bool Accept(IMessage msg)
		{
			return true;
		}
	}

	/// <summary>
	/// Records what the server checks a battle with: all the battle's clients see, the validation events among it
	/// (the client plays it back too: BattleRuntimeReplay shows its formation, units and result).
	/// </summary>
	public class XSGValidateRecorder : CommonAI.Zone.Replay.BattleRecorder
	{
		public XSGValidateRecorder(TemplateManager templates, int sceneID, string name) : base(templates, sceneID, name)
		{
		}

		protected override bool Accept(IMessage msg)
		{
			return true;
		}
	}
}
