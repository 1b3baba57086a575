// Stand-in for the Unity engine (UnityEngine.Object): base of every engine object. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The base object tracks life with m_Destroyed: the bool conversion, == and Equals treat a
	/// destroyed object like null. Destroy hands the object to UnityHost.QueueDestroy, while
	/// DestroyImmediate calls DestroyNow at once. The finders walk UnityHost.AllGameObjects.
	/// Instantiate rebuilds the whole GameObject tree and maps each original to its copy, then
	/// copies each component's fields, pointing references into the tree at the copies. Only after
	/// that does it register the clone and call AwakeTree.
	/// </summary>
	public class Object
	{
		static int s_nextId;

		string m_Name = "";
		[NonSerialized] internal bool m_Destroyed;
		[NonSerialized] internal bool m_DestroyQueued;
		readonly int m_InstanceID = --s_nextId;

		// a component is named as its GameObject
		public string name
		{
			get
			{
				Component c = this as Component;
				return c != null && c.m_GameObject != null ? c.m_GameObject.name : m_Name;
			}
			set
			{
				Component c = this as Component;
				if (c != null && c.m_GameObject != null) c.m_GameObject.name = value;
				else m_Name = value ?? "";
			}
		}

		public HideFlags hideFlags { get; set; }

		public override int GetHashCode() { return m_InstanceID; }

		public override bool Equals(object other)
		{
			Object o = other as Object;
			if (ReferenceEquals(o, null) && other != null) return false;
			return CompareBaseObjects(this, o);
		}

		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		static bool IsAlive(Object o) { return !ReferenceEquals(o, null) && !o.m_Destroyed; }

		static bool CompareBaseObjects(Object a, Object b)
		{
			bool aNull = !IsAlive(a), bNull = !IsAlive(b);
			if (aNull && bNull) return true;
			if (aNull || bNull) return false;
			return ReferenceEquals(a, b);
		}

		public static implicit operator bool(Object exists) { return IsAlive(exists); }
		public static bool operator ==(Object x, Object y) { return CompareBaseObjects(x, y); }
		public static bool operator !=(Object x, Object y) { return !CompareBaseObjects(x, y); }

		// ---- destruction ----

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if (!IsAlive(obj)) return;
			UnityHost.QueueDestroy(obj, t);
		}

		public static void DestroyObject(Object obj) { Destroy(obj, 0f); }
		public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }

		public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }

		/// <summary>
		/// allowDestroyingAssets is ignored here, so anything alive is torn down, whereas Unity
		/// refuses to destroy an asset unless it is true.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
		{
			if (!IsAlive(obj)) return;
			obj.DestroyNow();
		}

		// Tears the object down now; GameObject and Component override this.
		internal virtual void DestroyNow() { m_Destroyed = true; }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (go == null && target is Component) go = ((Component)target).gameObject;
			if (go != null) go.transform.root.gameObject.m_DontDestroyOnLoad = true;
		}

		// ---- finding ----

		public static Object FindObjectOfType(Type type)
		{
			Object[] all = FindObjectsOfType(type);
			return all.Length > 0 ? all[0] : null;
		}

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

		// Active objects and enabled components only, as the engine does.
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in UnityHost.AllGameObjects())
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.m_Components)
				{
					if (!type.IsInstanceOfType(c)) continue;
					Behaviour b = c as Behaviour;
					if (b != null && !b.enabled) continue;
					found.Add(c);
				}
			}
			return found.ToArray();
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			Object[] all = FindObjectsOfType(typeof(T));
			T[] res = new T[all.Length];
			for (int i = 0; i < all.Length; i++) res[i] = (T)all[i];
			return res;
		}

		// ---- instantiation: a copy, as the engine's serializer would make it ----

		public static Object Instantiate(Object original)
		{
			if (!IsAlive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			return Clone(original, null, null, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			if (!IsAlive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			return Clone(original, null, position, rotation);
		}

		public static Object Instantiate(Object original, Transform parent)
		{
			if (!IsAlive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			return Clone(original, parent, null, null);
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

		static Object Clone(Object original, Transform parent, Vector3? position, Quaternion? rotation)
		{
			GameObject srcGo = original as GameObject;
			Component srcComp = original as Component;
			if (srcGo == null && srcComp == null)
			{
				Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
				Dictionary<Object, Object> m = new Dictionary<Object, Object>();
				CopySerialized(original, copy, m);
				copy.name = original.name + "(Clone)";
				return copy;
			}
			if (srcGo == null) srcGo = srcComp.gameObject;

			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			List<KeyValuePair<Object, Object>> pairs = new List<KeyValuePair<Object, Object>>();
			GameObject cloneGo = CloneTree(srcGo, map, pairs);
			cloneGo.name = srcGo.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> p in pairs)
				CopySerialized(p.Key, p.Value, map);

			Transform t = cloneGo.transform;
			if (parent != null) t.SetParent(parent, false);
			if (position.HasValue) t.position = position.Value;
			if (rotation.HasValue) t.rotation = rotation.Value;

			cloneGo.m_Registered = true;
			UnityHost.Register(cloneGo);
			cloneGo.AwakeTree();
			return srcComp != null ? map[srcComp] : cloneGo;
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, List<KeyValuePair<Object, Object>> pairs)
		{
			GameObject dst = new GameObject(src.name, false);
			dst.m_ActiveSelf = src.m_ActiveSelf;
			dst.tag = src.tag;
			dst.layer = src.layer;
			map[src] = dst;
			Transform st = src.transform;
			Transform dt = dst.transform;
			RectTransform srt = st as RectTransform;
			if (srt != null)
			{
				RectTransform drt = dst.ToRectTransform();
				drt.anchoredPosition = srt.anchoredPosition;
				drt.sizeDelta = srt.sizeDelta;
				drt.pivot = srt.pivot;
				dt = drt;
			}
			dt.m_LocalPosition = st.m_LocalPosition;
			dt.m_LocalRotation = st.m_LocalRotation;
			dt.m_LocalScale = st.m_LocalScale;
			map[st] = dt;
			foreach (Component c in src.m_Components)
			{
				if (c is Transform) continue;
				Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
				nc.m_GameObject = dst;
				dst.m_Components.Add(nc);
				map[c] = nc;
				pairs.Add(new KeyValuePair<Object, Object>(c, nc));
			}
			foreach (Transform child in st.m_Children)
			{
				GameObject cc = CloneTree(child.gameObject, map, pairs);
				cc.transform.m_Parent = dt;
				dt.m_Children.Add(cc.transform);
			}
			return dst;
		}

		// A script's copy takes its public and [SerializeField] fields of the kinds the engine saves: numbers, strings,
		// enums, engine objects (pointed at the copy when inside the copied tree), [Serializable] classes and structs
		// (copied), and arrays and List<T> of those. Other fields keep what the new instance's constructor gave them.
		static bool IsSerialized(FieldInfo f)
		{
			if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsNotSerialized) return false;
			if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) return false;
			return CanSerialize(f.FieldType);
		}

		static bool CanSerialize(Type t)
		{
			if (t.IsArray) return t.GetArrayRank() == 1 && !t.GetElementType().IsArray && CanSerialize(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return CanSerialize(t.GetGenericArguments()[0]);
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsAbstract || t.IsInterface || t.IsGenericType || typeof(Delegate).IsAssignableFrom(t)) return false;
			return t.IsSerializable;
		}

		static object Copy(object v, Dictionary<Object, Object> map, int depth)
		{
			// A null field of a serializable class stays null in the copy here, whereas Unity's
			// serializer does not keep null for such classes and gives the copy a new default
			// instance.
			if (v == null || v is string || v.GetType().IsPrimitive || v.GetType().IsEnum) return v;
			if (v is Object) return Remap(v, map);
			Array arr = v as Array;
			if (arr != null)
			{
				Array copy = (Array)arr.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Copy(copy.GetValue(i), map, depth), i);
				return copy;
			}
			Type t = v.GetType();
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList copy = (IList)Activator.CreateInstance(t);
				foreach (object e in (IList)v) copy.Add(Copy(e, map, depth));
				return copy;
			}
			// Nesting deeper than seven levels of serializable classes copies as null; Unity's own
			// limit is ten levels.
			if (depth > 7) return null;
			object dst = t.IsValueType ? v : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
			for (Type bt = t; bt != null && bt != typeof(object) && bt != typeof(ValueType); bt = bt.BaseType)
				foreach (FieldInfo f in bt.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (IsSerialized(f)) f.SetValue(dst, Copy(f.GetValue(v), map, depth + 1));
			return dst;
		}

		// stand-in types: containers are new, what they hold is shared
		static object Remap(object v, Dictionary<Object, Object> map)
		{
			Object o = v as Object;
			if (o != null)
			{
				Object r;
				return map.TryGetValue(o, out r) ? r : o;
			}
			Array arr = v as Array;
			if (arr != null)
			{
				Array copy = (Array)arr.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			IList list = v as IList;
			if (list != null && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				IList copy = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in list) copy.Add(Remap(e, map));
				return copy;
			}
			return v;
		}

		static void CopySerialized(Object src, Object dst, Dictionary<Object, Object> map)
		{
			for (Type t = src.GetType(); t != null && t != typeof(Object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (t.Assembly == typeof(Object).Assembly)
					{
						// stand-in types (engine and plug-ins) copy all the values they keep but their bookkeeping
						if (f.IsStatic || f.IsInitOnly || f.IsNotSerialized) continue;
						// an event's listeners added by scripts stay with the original
						if (f.GetValue(src) is Events.UnityEvent) f.SetValue(dst, Activator.CreateInstance(f.FieldType));
						else f.SetValue(dst, Remap(f.GetValue(src), map));
					}
					else if (IsSerialized(f)) f.SetValue(dst, Copy(f.GetValue(src), map, 0));
				}
			}
		}
	}
}
