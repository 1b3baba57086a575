// Stand-in for the Unity engine (UnityEngine.GameObject): a named node holding components. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		[NonSerialized] internal readonly List<Component> m_Components = new List<Component>();
		[NonSerialized] internal bool m_ActiveSelf = true;
		[NonSerialized] internal bool m_DontDestroyOnLoad;
		[NonSerialized] internal bool m_Registered;
		[NonSerialized] internal bool m_IsAsset;
		Transform m_Transform;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, true) { }

		public GameObject(string name, params Type[] components) : this(name, true)
		{
			foreach (Type t in components) AddComponent(t);
		}

		internal GameObject(string name, bool register)
		{
			this.name = name;
			m_Transform = new Transform();
			m_Transform.m_GameObject = this;
			m_Components.Add(m_Transform);
			if (register)
			{
				m_Registered = true;
				UnityHost.Register(this);
			}
		}

		public Transform transform { get { return m_Transform; } }
		public GameObject gameObject { get { return this; } }
		/// <summary>
		/// Any string is accepted as a tag in this stub, unlike Unity, which throws when the tag
		/// has not been defined in the project.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		/// <summary>
		/// Any int is stored as the layer in this stub, with no range check; Unity only allows
		/// layers 0 to 31.
		/// </summary>
		public int layer { get; set; }

		// ---- active state ----

		public bool activeSelf { get { return m_ActiveSelf; } }

		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = m_Transform; t != null; t = t.m_Parent)
					if (!t.gameObject.m_ActiveSelf || t.gameObject.m_IsAsset) return false;
				return !m_Destroyed;
			}
		}

		[Obsolete("use activeSelf / SetActive")]
		public bool active
		{
			get { return activeInHierarchy; }
			set { SetActive(value); }
		}

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value || m_Destroyed) return;
			bool before = activeInHierarchy;
			m_ActiveSelf = value;
			bool after = activeInHierarchy;
			if (before == after) return;
			if (after) AwakeTree();
			else DisableTree(this);
		}

		// Awake / OnEnable for every behaviour of the tree that is now active.
		internal void AwakeTree()
		{
			if (!activeInHierarchy) return;
			foreach (Component c in m_Components.ToArray())
			{
				Behaviour b = c as Behaviour;
				if (b != null && !b.m_Destroyed && activeInHierarchy) b.Activate();
			}
			foreach (Transform c in m_Transform.m_Children.ToArray())
				if (c.gameObject.m_ActiveSelf) c.gameObject.AwakeTree();
		}

		internal static void DisableTree(GameObject go)
		{
			foreach (Component c in go.m_Components.ToArray())
			{
				Behaviour b = c as Behaviour;
				if (b != null) b.Deactivate();
			}
			foreach (Transform c in go.m_Transform.m_Children.ToArray())
				if (c.gameObject.m_ActiveSelf) DisableTree(c.gameObject);
		}

		// ---- components ----

		public Component AddComponent(Type componentType)
		{
			if (componentType == typeof(Transform)) return m_Transform;
			if (componentType == typeof(RectTransform)) return ToRectTransform();
			Component c = (Component)Activator.CreateInstance(componentType, true);
			c.m_GameObject = this;
			m_Components.Add(c);
			foreach (object a in componentType.GetCustomAttributes(typeof(RequireComponent), true))
			{
				RequireComponent rc = (RequireComponent)a;
				foreach (Type t in new Type[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
					if (t != null && GetComponent(t) == null) AddComponent(t);
			}
			Behaviour b = c as Behaviour;
			if (b != null && activeInHierarchy) b.Activate();
			return c;
		}

		// A RectTransform takes the plain Transform's place, with its values and tree.
		internal RectTransform ToRectTransform()
		{
			RectTransform rt = m_Transform as RectTransform;
			if (rt != null) return rt;
			Transform old = m_Transform;
			rt = new RectTransform();
			rt.m_GameObject = this;
			rt.m_LocalPosition = old.m_LocalPosition;
			rt.m_LocalRotation = old.m_LocalRotation;
			rt.m_LocalScale = old.m_LocalScale;
			rt.m_Parent = old.m_Parent;
			if (old.m_Parent != null) old.m_Parent.m_Children[old.m_Parent.m_Children.IndexOf(old)] = rt;
			rt.m_Children.AddRange(old.m_Children);
			foreach (Transform c in rt.m_Children) c.m_Parent = rt;
			m_Components[0] = rt;
			m_Transform = rt;
			old.m_Destroyed = true;
			return rt;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(string className)
		{
			Type t = UnityHost.FindType(className);
			return t == null ? null : AddComponent(t);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in m_Components)
				if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		public Component GetComponent(string type)
		{
			foreach (Component c in m_Components)
				if (!c.m_Destroyed && (c.GetType().Name == type || c.GetType().FullName == type)) return c;
			return null;
		}

		public Component[] GetComponents(Type type)
		{
			List<Component> res = new List<Component>();
			foreach (Component c in m_Components)
				if (!c.m_Destroyed && type.IsInstanceOfType(c)) res.Add(c);
			return res.ToArray();
		}

		public T[] GetComponents<T>() { return Cast<T>(GetComponents(typeof(T))); }

		public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }

		public Component GetComponentInChildren(Type type, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) return null;
			Component c = GetComponent(type);
			if (c != null) return c;
			foreach (Transform t in m_Transform.m_Children)
			{
				c = t.gameObject.GetComponentInChildren(type, includeInactive);
				if (c != null) return c;
			}
			return null;
		}

		public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T), false); }
		public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }

		public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }

		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			List<Component> res = new List<Component>();
			CollectInChildren(type, includeInactive, res);
			return res.ToArray();
		}

		void CollectInChildren(Type type, bool includeInactive, List<Component> res)
		{
			if (!includeInactive && !activeInHierarchy) return;
			foreach (Component c in m_Components)
				if (!c.m_Destroyed && type.IsInstanceOfType(c)) res.Add(c);
			foreach (Transform t in m_Transform.m_Children)
				t.gameObject.CollectInChildren(type, includeInactive, res);
		}

		public T[] GetComponentsInChildren<T>() { return Cast<T>(GetComponentsInChildren(typeof(T), false)); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return Cast<T>(GetComponentsInChildren(typeof(T), includeInactive)); }

		public void GetComponentsInChildren<T>(bool includeInactive, List<T> result)
		{
			result.Clear();
			result.AddRange(GetComponentsInChildren<T>(includeInactive));
		}

		internal static T[] Cast<T>(Component[] cs)
		{
			T[] res = new T[cs.Length];
			for (int i = 0; i < cs.Length; i++) res[i] = (T)(object)cs[i];
			return res;
		}

		// legacy shortcuts (Unity 4)
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		// ---- messages ----

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		/// <summary>
		/// Receivers are called whether or not this object is active in the hierarchy in this stub,
		/// unlike Unity, which does not deliver messages to inactive objects.
		/// </summary>
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in m_Components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.m_Destroyed && UnityHost.CallMessage(mb, methodName, value, true)) received = true;
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string methodName, object parameter) { BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }

		/// <summary>
		/// The options argument is only passed down to the children: each object, this one
		/// included, is sent DontRequireReceiver, so in this stub RequireReceiver never logs a "has
		/// no receiver" error, while Unity logs one when nothing in the hierarchy received the
		/// message.
		/// </summary>
		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			if (!activeInHierarchy) return;
			SendMessage(methodName, parameter, SendMessageOptions.DontRequireReceiver);
			foreach (Transform t in m_Transform.m_Children.ToArray())
				t.gameObject.BroadcastMessage(methodName, parameter, options);
		}

		// ---- finding ----

		public static GameObject Find(string name)
		{
			if (name == null) return null;
			bool rootOnly = name.StartsWith("/");
			if (rootOnly) name = name.Substring(1);
			int slash = name.IndexOf('/');
			string first = slash < 0 ? name : name.Substring(0, slash);
			foreach (GameObject go in UnityHost.AllGameObjects())
			{
				if (go.name != first || !go.activeInHierarchy) continue;
				if (rootOnly && go.transform.m_Parent != null) continue;
				if (slash < 0) return go;
				Transform t = go.transform.Find(name.Substring(slash + 1));
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			return null;
		}

		// ---- destruction ----

		internal override void DestroyNow()
		{
			if (m_Destroyed) return;
			if (activeInHierarchy) DisableTree(this);
			DestroyTree(this);
			Transform parent = m_Transform.m_Parent;
			if (parent != null) parent.m_Children.Remove(m_Transform);
			m_Transform.m_Parent = null;
		}

		static void DestroyTree(GameObject go)
		{
			foreach (Transform c in go.m_Transform.m_Children.ToArray()) DestroyTree(c.gameObject);
			foreach (Component c in go.m_Components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && mb.m_Awoken) UnityHost.CallMessage(mb, "OnDestroy", null, false);
				if (mb != null) mb.StopAllCoroutines();
				c.m_Destroyed = true;
			}
			go.m_Destroyed = true;
			UnityHost.Unregister(go);
		}
	}
}
