// Stand-in for the maker's battle engine CommonAI: CommonAI.Zone.ZoneEditor, which loads the battle editor's
// data. The data is plain XML in the game's file systems (the mounted MPQ folders), one file
// <root>/templates.xml, for example:
//
//   <templates>
//     <UnitInfo ID="1001" Name="Guan Yu" FileName="/res/xSanguo/model/guanyu.assetBundles" HealthPoint="1000">
//       <BaseSkillID SkillID="1"/>
//       <Skills><LaunchSkill SkillID="2"/></Skills>
//       <Properties><XSangoUnitProperties HPMax="1000" PhysicsAttack="120" PhysicsDefense="40"/></Properties>
//     </UnitInfo>
//     <SkillTemplate ID="1" Name="attack" CoolDownMS="1500" AttackRange="1.5" Damage="10">
//       <ActionQueue><UnitActionData ActionName="f_attack01" TotalTimeMS="800"/></ActionQueue>
//     </SkillTemplate>
//     <BuffTemplate ID="7" Name="burn" LifeTimeMS="3000" HitIntervalMS="1000" HitHP="-20"/>
//     <SceneData ID="101" Name="field" FileName="/res/xSanguo/scene/field.assetBundles"/>
//   </templates>
//
// Every child of the root is a template named by its class; attributes set its properties or fields of the
// same name, child elements set object and list properties (an interface-typed property holds one element
// named by its concrete class). No file, or no template with an id, simply means none.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Xml;
using CommonLang.Protocol;

namespace CommonAI.Zone.ZoneEditor
{
	/// <summary>A battle scene: its id, name and the scene model loaded as background.</summary>
	public class SceneData : TemplateBase
	{
		public string Name { get; set; }
		public string FileName { get; set; }
		public float Width { get; set; }
		public float Height { get; set; }
		public string BGM { get; set; }

		public SceneData()
		{
			Name = string.Empty;
			FileName = string.Empty;
		}
	}

	public class EditorTemplates
	{
		public const string TemplatesFile = "templates.xml";

		private readonly string dataRoot;
		private readonly MessageFactoryGenerator messageFactory;
		private readonly TemplateManager templates = new TemplateManager();
		private readonly Dictionary<int, SceneData> scenes = new Dictionary<int, SceneData>();

		public EditorTemplates(string dataRoot, MessageFactoryGenerator messageFactory)
		{
			this.dataRoot = dataRoot;
			this.messageFactory = messageFactory;
		}

		public string DataRoot
		{
			get { return dataRoot; }
		}

		public MessageFactoryGenerator MessageFactory
		{
			get { return messageFactory; }
		}

		public TemplateManager Templates
		{
			get
			{
				if (!loaded)
					LoadAllTemplates();
				return templates;
			}
		}

		// The engine reads its data from disk at once; here it comes from the game's file systems, which are
		// mounted some frames after the start: until one holds the file, each use looks again.
		private bool loaded;

		/// <summary>Reads every template of the data root's templates.xml; without the file there are none.</summary>
		public void LoadAllTemplates()
		{
			byte[] data = MPQ.FileSystem.MPQFileSystem.FindData(dataRoot.TrimEnd('/') + "/" + TemplatesFile);
			if (data == null)
				return;
			loaded = true;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(Encoding.UTF8.GetString(data).TrimStart('\uFEFF'));
			foreach (XmlNode node in doc.DocumentElement.ChildNodes)
			{
				XmlElement e = node as XmlElement;
				if (e == null)
					continue;
				Type t = TemplateXml.FindType(e.Name);
				if (t == null || !typeof(TemplateBase).IsAssignableFrom(t))
					throw new XmlException("unknown template " + e.Name + " in " + TemplatesFile);
				TemplateBase tpl = (TemplateBase)TemplateXml.Read(e, t);
				if (tpl is SceneData)
					scenes[tpl.ID] = (SceneData)tpl;
				else
					templates.Add(tpl);
			}
		}

		/// <summary>A copy of the scene with this id, or null.</summary>
		public SceneData LoadScene(int sceneID, bool loadUnits, bool loadRegions)
		{
			SceneData scene;
			if (!loaded)
				LoadAllTemplates();
			if (!scenes.TryGetValue(sceneID, out scene))
				return null;
			return (SceneData)scene.Clone();
		}

		/// <summary>The resource names (models, effects, sounds) a template and the templates it names use.</summary>
		public List<string> SelectTemplates(object template)
		{
			List<string> res = new List<string>();
			collect(template, res, new HashSet<object>());
			return res;
		}

		private void collect(object t, List<string> res, HashSet<object> seen)
		{
			if (t == null || !seen.Add(t))
				return;
			if (t is SceneData)
				add(res, ((SceneData)t).FileName);
			else if (t is UnitInfo)
			{
				UnitInfo u = (UnitInfo)t;
				add(res, u.FileName);
				add(res, u.SpawnEffect);
				add(res, u.DeadEffect);
				add(res, u.RemovedEffect);
				add(res, u.CrushEffect);
				add(res, u.DamageEffect);
				foreach (LaunchSkill ls in u.AllSkills)
					collect(templates.getSkill(ls.SkillID), res, seen);
				if (u.DeadLaunchSpell != null)
					collect(templates.getSpell(u.DeadLaunchSpell.SpellID), res, seen);
			}
			else if (t is SkillTemplate)
			{
				SkillTemplate s = (SkillTemplate)t;
				foreach (UnitActionData a in s.ActionQueue)
				{
					add(res, a.ActionEffect);
					foreach (LaunchSpell ls in a.Spells)
						collect(templates.getSpell(ls.SpellID), res, seen);
				}
				foreach (LaunchBuff lb in s.Buffs)
					collect(templates.getBuff(lb.BuffID), res, seen);
			}
			else if (t is SpellTemplate)
			{
				add(res, ((SpellTemplate)t).FileName);
				add(res, ((SpellTemplate)t).HitIntervalEffect);
			}
			else if (t is BuffTemplate)
				add(res, ((BuffTemplate)t).BindingEffect);
			else if (t is ItemTemplate)
				add(res, ((ItemTemplate)t).FileName);
		}

		private static void add(List<string> res, LaunchEffect e)
		{
			if (e != null)
			{
				add(res, e.Name);
				add(res, e.SoundName);
			}
		}

		private static void add(List<string> res, string name)
		{
			if (!string.IsNullOrEmpty(name) && !res.Contains(name))
				res.Add(name);
		}
	}

	/// <summary>Fills objects from XML elements by member name (see the file's head).</summary>
	internal static class TemplateXml
	{
		public static Type FindType(string name)
		{
			foreach (Type t in typeof(TemplateXml).Assembly.GetTypes())
			{
				if (t.Name == name && !t.IsAbstract && !t.IsInterface && t.GetConstructor(Type.EmptyTypes) != null)
					return t;
			}
			return null;
		}

		public static object Read(XmlElement e, Type t)
		{
			object obj = Activator.CreateInstance(t);
			foreach (XmlAttribute a in e.Attributes)
				set(obj, a.Name, a.Value, null);
			foreach (XmlNode n in e.ChildNodes)
			{
				XmlElement c = n as XmlElement;
				if (c != null)
					set(obj, c.Name, null, c);
			}
			return obj;
		}

		private static void set(object obj, string name, string text, XmlElement element)
		{
			Type t = obj.GetType();
			PropertyInfo p = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
			FieldInfo f = p == null ? t.GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) : null;
			if ((p == null || !p.CanWrite) && f == null)
				throw new XmlException("no " + name + " in " + t.Name);
			Type mt = p != null ? p.PropertyType : f.FieldType;
			object v = element == null ? convert(text, mt) : value(element, mt);
			if (p != null)
				p.SetValue(obj, v, null);
			else
				f.SetValue(obj, v);
		}

		private static object value(XmlElement e, Type t)
		{
			if (t.IsArray || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)))
			{
				Type et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
				IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(et));
				foreach (XmlNode n in e.ChildNodes)
				{
					XmlElement c = n as XmlElement;
					if (c != null)
						list.Add(element(c, et));
				}
				if (!t.IsArray)
					return list;
				Array arr = Array.CreateInstance(et, list.Count);
				list.CopyTo(arr, 0);
				return arr;
			}
			if (t.IsInterface || t.IsAbstract)
			{
				foreach (XmlNode n in e.ChildNodes)
				{
					XmlElement c = n as XmlElement;
					if (c != null)
						return element(c, t);
				}
				return null;
			}
			if (t.IsClass && t != typeof(string))
				return Read(e, t);
			return convert(e.InnerText, t);
		}

		// One list item or interface value: a simple value as text, else an element named by its class.
		private static object element(XmlElement c, Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string))
				return convert(c.InnerText, t);
			Type ct = FindType(c.Name);
			if (ct == null || !t.IsAssignableFrom(ct))
				ct = t;
			return Read(c, ct);
		}

		private static object convert(string text, Type t)
		{
			if (t == typeof(string))
				return text;
			if (t.IsEnum)
				return Enum.Parse(t, text, true);
			if (t == typeof(string[]))
				return text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			if (t == typeof(bool))
				return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
			return Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
		}
	}
}
