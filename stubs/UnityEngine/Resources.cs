// Stand-in for the Unity engine (UnityEngine.Resources, AssetBundle and their requests). Resources.Load answers, in
// order: UnityHost.ResourceProvider; a file <DataPath>/Resources/<path>.<ext> (.txt/.bytes/.json/.xml/.lua/.csv give a
// TextAsset with the file's bytes, .png/.jpg a Texture2D of the image's size, a .prefab a GameObject whose file
// lists, one a line, the component class names to put on it); else a blank placeholder of the type asked for
// (a prefab GameObject when no type is given). A line starting with / in a .prefab names a child by its path
// under the prefab (parents made as needed), then optionally "@ x y z", its local position, and ": " the class
// names of its components: "/Models/citynew_hero @ -6 20 0 : BoxCollider". Asset bundles hold no assets: what is
// loaded from one is a blank placeholder of the type asked for; a GameObject carries what the bundle file lists,
// as a .prefab does.
// Prefabs are assets: they get no messages until instantiated. Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;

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

		// a prefab carrying the components whose class names the text lists, one a line (# starts a comment), and
		// the children its lines starting with / describe
		internal static GameObject NewPrefab(string name, string components, string source)
		{
			GameObject go = NewPrefab(name);
			foreach (string line in components.Split('\n'))
			{
				string n = line.Trim();
				if (n.Length == 0 || n.StartsWith("#")) continue;
				if (n.StartsWith("/"))
				{
					AddChild(go, n, source);
					continue;
				}
				if (go.AddComponent(n) == null) Debug.LogWarning("Resources: no component class " + n + " for " + source);
			}
			return go;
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
