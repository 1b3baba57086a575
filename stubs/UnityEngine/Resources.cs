// Stand-in for the Unity engine (UnityEngine.Resources, AssetBundle and their requests). Resources.Load answers, in
// order: UnityHost.ResourceProvider; a file <DataPath>/Resources/<path>.<ext> (.txt/.bytes/.json/.xml/.lua/.csv give a
// TextAsset with the file's bytes, .png/.jpg a Texture2D of the image's size, a .prefab the GameObject its text
// describes, see below); else a blank placeholder of the type asked for (a prefab GameObject when no type is given).
// Asset bundles hold no assets: what is loaded from one is a blank placeholder of the type asked for; a GameObject
// carries what the bundle file describes, as a .prefab does. Prefabs are assets: they get no messages until
// instantiated. Not Unity's code.
//
// PREFAB TEXT: one entry a line; blank lines and lines starting with # are skipped; the indentation (spaces) nests.
//   ClassName [field=value]   a component on the object the line is indented under (at the left edge: the prefab's
//                             root); the setting, when there is one, gives a field or property of it a value (string,
//                             number, bool or enum; the rest of the line; an Animation's clips: m_Animations=
//                             then the clips' names, each a blank one-second clip)
//   Name/ [inactive]          a child object, described by the lines indented under it; "inactive" starts it inactive
//   /path [@ x y z] [: Class ...]   a child at that path under the prefab (its parents made as needed), at that local
//                             position, with those components: "/Models/citynew_hero @ -6 20 0 : BoxCollider"
// When the tree is built, the fields a prefab's references would fill (public or [SerializeField], holding a
// GameObject, a Component or an array of Components) that are still empty are filled by name: from the nearest object
// at or below the component's own named like the field (an array from the objects named field[0], field[1], ...): the
// object itself or its component of the field's type. An array field left without values is empty, as Unity leaves it.
//
//   PanelHeadTips
//   labTemplate/
//     UILabel text=0
//     TweenPosition
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public sealed class Resources
	{
		static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();

		public static Object Load(string path) { return Load(path, typeof(Object)); }

		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (path == null) return null;
			Type type = systemTypeInstance ?? typeof(Object);
			string key = path + "|" + type.FullName;
			Object cached;
			if (s_Cache.TryGetValue(key, out cached) && cached) return cached;
			Object o = null;
			if (UnityHost.ResourceProvider != null) o = UnityHost.ResourceProvider(path, type);
			if (o == null) o = FromFile(path, type);
			if (o == null) o = Placeholder(path, type);
			if (o != null) s_Cache[key] = o;
			return o;
		}

		public static Object[] LoadAll(string path) { return new Object[0]; }
		public static Object[] LoadAll(string path, Type systemTypeInstance) { return new Object[0]; }
		public static T[] LoadAll<T>(string path) where T : Object { return new T[0]; }

		public static void UnloadAsset(Object assetToUnload)
		{
			foreach (KeyValuePair<string, Object> kv in new List<KeyValuePair<string, Object>>(s_Cache))
				if (ReferenceEquals(kv.Value, assetToUnload)) s_Cache.Remove(kv.Key);
		}

		public static AsyncOperation UnloadUnusedAssets()
		{
			AsyncOperation op = new AsyncOperation();
			op.Finish();
			return op;
		}

		internal static void ResetStatics() { s_Cache.Clear(); }

		static Object FromFile(string path, Type type)
		{
			string dir = Path.Combine(UnityHost.DataPath, "Resources");
			string baseName = Path.Combine(dir, path.Replace('\\', '/'));
			string folder = Path.GetDirectoryName(baseName);
			if (!Directory.Exists(folder)) return null;
			foreach (string file in Directory.GetFiles(folder, Path.GetFileName(baseName) + ".*"))
			{
				string ext = Path.GetExtension(file).ToLowerInvariant();
				Object o = null;
				switch (ext)
				{
					case ".txt": case ".bytes": case ".json": case ".xml": case ".lua": case ".csv": case ".html": case ".yaml":
						o = new TextAsset { m_Bytes = File.ReadAllBytes(file) };
						break;
					case ".png": case ".jpg": case ".jpeg":
						Texture2D t = new Texture2D(2, 2);
						t.LoadImage(File.ReadAllBytes(file));
						o = t;
						break;
					case ".prefab":
						o = NewPrefab(Path.GetFileNameWithoutExtension(file), File.ReadAllText(file), file);
						break;
					default:
						continue;
				}
				o.name = Path.GetFileNameWithoutExtension(file);
				if (type.IsInstanceOfType(o)) return o;
				GameObject pgo = o as GameObject;
				if (pgo != null && typeof(Component).IsAssignableFrom(type)) return pgo.GetComponent(type) ?? pgo.AddComponent(type);
			}
			return null;
		}

		internal static GameObject NewPrefab(string name)
		{
			GameObject go = new GameObject(name, false);
			go.m_IsAsset = true;
			return go;
		}

		// the prefab the text describes (see PREFAB TEXT at the top of this file)
		internal static GameObject NewPrefab(string name, string text, string source)
		{
			GameObject root = NewPrefab(name);
			List<KeyValuePair<int, GameObject>> open = new List<KeyValuePair<int, GameObject>>();
			open.Add(new KeyValuePair<int, GameObject>(-1, root));
			foreach (string raw in text.Split('\n'))
			{
				string line = raw.TrimEnd('\r', ' ', '\t');
				string entry = line.TrimStart(' ', '\t');
				if (entry.Length == 0 || entry.StartsWith("#")) continue;
				if (entry.StartsWith("/"))
				{
					AddChild(root, entry, source);
					continue;
				}
				int indent = line.Length - entry.Length;
				while (open[open.Count - 1].Key >= indent) open.RemoveAt(open.Count - 1);
				GameObject go = open[open.Count - 1].Value;
				int sp = entry.IndexOf(' ');
				string head = sp < 0 ? entry : entry.Substring(0, sp);
				string rest = sp < 0 ? "" : entry.Substring(sp + 1).Trim();
				if (head.EndsWith("/"))
				{
					GameObject child = NewPrefab(head.Substring(0, head.Length - 1));
					child.m_ActiveSelf = rest != "inactive";
					child.transform.SetParent(go.transform, false);
					open.Add(new KeyValuePair<int, GameObject>(indent, child));
					continue;
				}
				Component c = go.AddComponent(head);
				if (c == null) Debug.LogWarning("Resources: no component class " + head + " for " + source);
				else if (rest.Length > 0) SetValue(c, rest, source);
			}
			Wire(root);
			return root;
		}

		// field=value on a component: the value converted to the member's type
		static void SetValue(Component c, string setting, string source)
		{
			int eq = setting.IndexOf('=');
			string member = eq < 0 ? setting : setting.Substring(0, eq).Trim();
			string value = eq < 0 ? "" : setting.Substring(eq + 1);
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			FieldInfo f = c.GetType().GetField(member, flags);
			PropertyInfo p = f == null ? c.GetType().GetProperty(member, flags) : null;
			Type t = f != null ? f.FieldType : p != null && p.CanWrite ? p.PropertyType : null;
			if (t == null)
			{
				Debug.LogWarning("Resources: no member " + member + " in " + c.GetType().Name + " for " + source);
				return;
			}
			object v = t.IsEnum ? Enum.Parse(t, value) : t == typeof(AnimationClip[]) ? Clips(value)
				: Convert.ChangeType(value, t, System.Globalization.CultureInfo.InvariantCulture);
			if (f != null) f.SetValue(c, v);
			else p.SetValue(c, v);
		}

		// a list of clip names: blank clips of one second
		static AnimationClip[] Clips(string names)
		{
			List<AnimationClip> clips = new List<AnimationClip>();
			foreach (string n in names.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
				clips.Add(new AnimationClip { name = n });
			return clips.ToArray();
		}

		// fills each component's empty object fields from the objects named like them (see PREFAB TEXT)
		static void Wire(GameObject go)
		{
			foreach (Component c in go.m_Components)
			{
				for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (f.IsStatic || f.IsInitOnly || (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false))) continue;
						Type ft = f.FieldType;
						if (ft.IsArray && !IsReference(ft.GetElementType()))
						{
							if (f.GetValue(c) == null) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
						}
						else if (ft.IsArray)
						{
							Array a = f.GetValue(c) as Array;
							if (a != null && a.Length > 0) continue;
							List<Object> found = new List<Object>();
							Object o;
							while ((o = Find(go, f.Name + "[" + found.Count + "]", ft.GetElementType())) != null) found.Add(o);
							a = Array.CreateInstance(ft.GetElementType(), found.Count);
							for (int i = 0; i < found.Count; i++) a.SetValue(found[i], i);
							f.SetValue(c, a);
						}
						else if (IsReference(ft) && !(f.GetValue(c) as Object))
						{
							Object o = Find(go, f.Name, ft);
							if (o != null) f.SetValue(c, o);
						}
					}
				}
			}
			foreach (Transform child in go.transform.m_Children) Wire(child.gameObject);
		}

		static bool IsReference(Type t) { return t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t); }

		// the nearest object at or below go (breadth first) named name: itself, or its component of the type
		static Object Find(GameObject go, string name, Type type)
		{
			Queue<Transform> queue = new Queue<Transform>();
			queue.Enqueue(go.transform);
			while (queue.Count > 0)
			{
				Transform t = queue.Dequeue();
				if (t.gameObject.name == name)
					return type == typeof(GameObject) ? (Object)t.gameObject : t.gameObject.GetComponent(type);
				foreach (Transform child in t.m_Children) queue.Enqueue(child);
			}
			return null;
		}

		// "/path/of/child [@ x y z] [: Component …]"
		static void AddChild(GameObject root, string line, string source)
		{
			string[] parts = line.Split(new char[] { ':' }, 2);
			string[] place = parts[0].Split('@');
			Transform t = root.transform;
			foreach (string n in place[0].Trim().Trim('/').Split('/'))
			{
				Transform c = t.Find(n);
				if (c == null)
				{
					GameObject child = NewPrefab(n);
					child.transform.SetParent(t, false);
					c = child.transform;
				}
				t = c;
			}
			if (place.Length > 1)
			{
				string[] xyz = place[1].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (xyz.Length == 3)
					t.localPosition = new Vector3(float.Parse(xyz[0], System.Globalization.CultureInfo.InvariantCulture),
						float.Parse(xyz[1], System.Globalization.CultureInfo.InvariantCulture), float.Parse(xyz[2], System.Globalization.CultureInfo.InvariantCulture));
			}
			if (parts.Length > 1)
				foreach (string n in parts[1].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
					if (t.gameObject.AddComponent(n) == null) Debug.LogWarning("Resources: no component class " + n + " for " + source);
		}

		// a blank asset of the type asked for, named after the path's last part
		internal static Object Placeholder(string path, Type type)
		{
			string name = Path.GetFileNameWithoutExtension((path ?? "").Replace('\\', '/'));
			if (type == null || type == typeof(Object) || type == typeof(GameObject)) return NewPrefab(name);
			if (typeof(Component).IsAssignableFrom(type))
			{
				if (type.IsAbstract) return null;
				GameObject go = NewPrefab(name);
				return go.AddComponent(type);
			}
			if (!typeof(Object).IsAssignableFrom(type) || type.IsAbstract) return null;
			Object o;
			if (type == typeof(Texture2D) || type == typeof(Texture)) o = new Texture2D(2, 2);
			else if (type == typeof(Material)) o = new Material(Shader.Find("Diffuse"));
			else
			{
				try { o = (Object)Activator.CreateInstance(type, true); }
				catch (MissingMethodException) { return null; }
			}
			o.name = name;
			return o;
		}
	}

	public sealed class AssetBundleRequest : AsyncOperation
	{
		internal Object m_Asset;
		public Object asset { get { return m_Asset; } }
	}

	public sealed class AssetBundleCreateRequest : AsyncOperation
	{
		internal AssetBundle m_Bundle;
		public AssetBundle assetBundle { get { return m_Bundle; } }
	}

	public sealed class AssetBundle : Object
	{
		readonly Dictionary<string, Object> m_Loaded = new Dictionary<string, Object>();
		Object m_MainAsset;

		internal byte[] m_Bytes;

		internal static AssetBundle FromBytes(byte[] bytes, string name)
		{
			return new AssetBundle { m_Bytes = bytes, name = name ?? "" };
		}

		public static AssetBundle CreateFromFile(string path)
		{
			if (!File.Exists(path)) return null;
			return FromBytes(File.ReadAllBytes(path), Path.GetFileNameWithoutExtension(path));
		}

		public static AssetBundle LoadFromFile(string path) { return CreateFromFile(path); }

		public static AssetBundle CreateFromMemoryImmediate(byte[] bytes) { return FromBytes(bytes, null); }

		public static AssetBundleCreateRequest CreateFromMemory(byte[] bytes)
		{
			var request = new AssetBundleCreateRequest { m_Bundle = FromBytes(bytes, null) };
			request.Finish();
			return request;
		}

		public Object mainAsset
		{
			get
			{
				if (m_MainAsset == null) m_MainAsset = Placeholder(name, typeof(GameObject));
				return m_MainAsset;
			}
		}

		// A GameObject from a bundle carries the components the bundle file lists, as a .prefab file does.
		Object Placeholder(string asset, Type type)
		{
			if (type == null || type == typeof(Object) || type == typeof(GameObject))
				return Resources.NewPrefab(Path.GetFileNameWithoutExtension(asset ?? ""), System.Text.Encoding.UTF8.GetString(m_Bytes ?? new byte[0]), name);
			return Resources.Placeholder(asset, type);
		}

		public bool Contains(string name) { return true; }

		public Object Load(string name) { return Load(name, typeof(Object)); }

		public Object Load(string name, Type type)
		{
			string key = name + "|" + (type == null ? "" : type.FullName);
			Object o;
			if (m_Loaded.TryGetValue(key, out o) && o) return o;
			o = Placeholder(name, type);
			if (o != null) m_Loaded[key] = o;
			return o;
		}

		public T LoadAsset<T>(string name) where T : Object { return (T)Load(name, typeof(T)); }
		public Object LoadAsset(string name) { return Load(name, typeof(Object)); }
		public Object LoadAsset(string name, Type type) { return Load(name, type); }

		public AssetBundleRequest LoadAsync(string name, Type type)
		{
			AssetBundleRequest r = new AssetBundleRequest();
			r.m_Asset = Load(name, type);
			r.Finish();
			return r;
		}

		public Object[] LoadAll() { return new Object[] { mainAsset }; }
		public Object[] LoadAll(Type type) { return new Object[] { Load(name, type) }; }

		public void Unload(bool unloadAllLoadedObjects)
		{
			if (unloadAllLoadedObjects)
				foreach (Object o in m_Loaded.Values) DestroyImmediate(o);
			m_Loaded.Clear();
			m_Destroyed = true;
		}
	}
}
