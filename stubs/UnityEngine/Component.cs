// Stand-in for the Unity engine (UnityEngine.Component, Behaviour, MonoBehaviour): parts attached to a GameObject,
// and the scripts that get the engine's messages and run coroutines. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		[NonSerialized] internal GameObject m_GameObject;

		public GameObject gameObject { get { return m_GameObject; } }
		public Transform transform { get { return m_GameObject == null ? null : m_GameObject.transform; } }

		public string tag
		{
			get { return m_GameObject.tag; }
			set { m_GameObject.tag = value; }
		}

		public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
		public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return m_GameObject.GetComponent(type); }
		public Component[] GetComponents(Type type) { return m_GameObject.GetComponents(type); }
		public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
		public Component GetComponentInChildren(Type t) { return m_GameObject.GetComponentInChildren(t); }
		public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentInChildren<T>(includeInactive); }
		public Component[] GetComponentsInChildren(Type t) { return m_GameObject.GetComponentsInChildren(t); }
		public Component[] GetComponentsInChildren(Type t, bool includeInactive) { return m_GameObject.GetComponentsInChildren(t, includeInactive); }
		public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }
		public void GetComponentsInChildren<T>(bool includeInactive, List<T> result) { m_GameObject.GetComponentsInChildren(includeInactive, result); }

		// legacy shortcuts (Unity 4)
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public void SendMessage(string methodName) { m_GameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { m_GameObject.SendMessage(methodName, value); }
		public void SendMessage(string methodName, SendMessageOptions options) { m_GameObject.SendMessage(methodName, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { m_GameObject.SendMessage(methodName, value, options); }
		public void BroadcastMessage(string methodName) { m_GameObject.BroadcastMessage(methodName); }
		public void BroadcastMessage(string methodName, object parameter) { m_GameObject.BroadcastMessage(methodName, parameter); }
		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) { m_GameObject.BroadcastMessage(methodName, parameter, options); }

		// Destroying a component takes it off its GameObject.
		internal override void DestroyNow()
		{
			if (m_Destroyed) return;
			if (this is Transform)
			{
				Debug.LogError("Can't destroy Transform component of '" + m_GameObject.name + "'.");
				return;
			}
			Behaviour b = this as Behaviour;
			if (b != null) b.Deactivate();
			MonoBehaviour mb = this as MonoBehaviour;
			if (mb != null)
			{
				if (mb.m_Awoken) UnityHost.CallMessage(mb, "OnDestroy", null, false);
				mb.StopAllCoroutines();
				mb.CancelInvoke();
			}
			m_Destroyed = true;
			if (m_GameObject != null) m_GameObject.m_Components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		[NonSerialized] bool m_Enabled = true;
		[NonSerialized] internal bool m_Awoken;
		[NonSerialized] internal bool m_OnEnableCalled;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value) return;
				m_Enabled = value;
				if (m_Destroyed || m_GameObject == null || !m_GameObject.activeInHierarchy) return;
				if (value) Activate();
				else Deactivate();
			}
		}

		public bool isActiveAndEnabled
		{
			get { return m_Enabled && !m_Destroyed && m_GameObject != null && m_GameObject.activeInHierarchy; }
		}

		// Called when the behaviour's object becomes active: Awake once, then OnEnable if enabled.
		internal void Activate()
		{
			MonoBehaviour mb = this as MonoBehaviour;
			if (!m_Awoken)
			{
				m_Awoken = true;
				if (mb != null) UnityHost.CallMessage(mb, "Awake", null, false);
			}
			if (m_Enabled && !m_OnEnableCalled && !m_Destroyed && m_GameObject.activeInHierarchy)
			{
				m_OnEnableCalled = true;
				if (mb != null) UnityHost.CallMessage(mb, "OnEnable", null, false);
			}
		}

		// Called when the behaviour is disabled or its object goes inactive or is destroyed.
		internal void Deactivate()
		{
			MonoBehaviour mb = this as MonoBehaviour;
			if (m_OnEnableCalled)
			{
				m_OnEnableCalled = false;
				if (mb != null) UnityHost.CallMessage(mb, "OnDisable", null, false);
			}
			// coroutines stop when the object goes inactive, not when the script is only disabled
			if (mb != null && (m_GameObject == null || !m_GameObject.activeInHierarchy)) mb.StopAllCoroutines();
		}
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool m_Started;
		[NonSerialized] internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();

		// ---- coroutines ----

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return StartCoroutine(routine, null);
		}

		Coroutine StartCoroutine(IEnumerator routine, string methodName)
		{
			if (routine == null) throw new NullReferenceException("routine is null");
			if (m_GameObject == null || !m_GameObject.activeInHierarchy || m_Destroyed)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + (m_GameObject == null ? "" : m_GameObject.name) + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine(this, routine, methodName);
			m_Coroutines.Add(co);
			UnityHost.StartCoroutine(co);
			return co;
		}

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

		public Coroutine StartCoroutine(string methodName, object value)
		{
			IEnumerator routine = UnityHost.CallForEnumerator(this, methodName, value);
			if (routine == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return StartCoroutine(routine, methodName);
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine co in m_Coroutines.ToArray())
				if (co.m_MethodName == methodName) co.Stop();
		}

		public void StopCoroutine(IEnumerator routine)
		{
			foreach (Coroutine co in m_Coroutines.ToArray())
				if (co.m_Root == routine) co.Stop();
		}

		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null) routine.Stop();
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine co in m_Coroutines.ToArray()) co.Stop();
			m_Coroutines.Clear();
		}

		// ---- Invoke ----

		public void Invoke(string methodName, float time) { UnityHost.AddInvoke(this, methodName, time); }
		public void CancelInvoke() { UnityHost.CancelInvoke(this, null); }
		public void CancelInvoke(string methodName) { UnityHost.CancelInvoke(this, methodName); }
	}
}
