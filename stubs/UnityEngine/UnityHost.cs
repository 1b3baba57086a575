// Stand-in for the Unity engine: UnityHost is NOT part of Unity's API. It is this stand-in's host API, the part of
// the engine that the start program (start/) and the tests drive instead of a real player.
//
// Settings (set before the first frame; Reset() keeps them):
//   static void Configure(string rootFolder)     paths below rootFolder: Data (dataPath), StreamingAssets
//                                                (streamingAssetsPath), Persistent (persistentDataPath), Cache
//                                                (temporaryCachePath); each is also settable on its own:
//   static string DataPath, StreamingAssetsPath, PersistentDataPath, TemporaryCachePath { get; set; }
//   static RuntimePlatform Platform { get; set; }                  Application.platform (default Android)
//   static NetworkReachability InternetReachability { get; set; }  (default ReachableViaLocalAreaNetwork)
//   static float FrameTime { get; set; }         fixed seconds per frame (default 1/30): Time is deterministic
//   static int ScreenWidth, ScreenHeight { get; set; }  Screen.width/height (default 1280 x 720)
//   static string DeviceModel { get; set; }         SystemInfo.deviceModel
//   static string Version { get; set; }             Application.version, the installed build's version (default 1.0.0)
//   static string[] Levels { get; set; }          scene names by build index (Application.loadedLevel/LoadLevel)
//   static Action<string> SceneLoader { get; set; }  called to build a scene's objects when a level loads
//                                                (after the old scene's objects, except DontDestroyOnLoad ones, are gone)
//   static Func<string, Type, Object> ResourceProvider { get; set; }  optional: answers Resources.Load before the
//                                                stand-in's own answer (a file under Data/Resources, else a blank placeholder)
// Scene objects: a script added to an active GameObject gets Awake and OnEnable at once. To give a script its
// field values first, as a scene file would, add it to an inactive GameObject, set the fields, then SetActive(true).
// Frame loop:
//   static void Step()                   one frame: time advances by FrameTime; Start for scripts not yet started;
//                                        FixedUpdate steps; OnMouseDown/Drag/Up; Update; Invoke timers; coroutines;
//                                        LateUpdate; WaitForEndOfFrame coroutines; queued Destroy; level load; input ages
//   static void RunFrames(int frames)    Step() n times (stops early when Application.Quit was called)
//   static void RunSeconds(float seconds) Step() until that much frame time (unscaled) has passed (or Quit)
//   static bool RunUntil(Func<bool> condition, int maxFrames)  Step() until condition is true; returns it
//   static bool QuitRequested { get; }   Application.Quit was called
//   static void Pause(bool paused)       sends OnApplicationPause(paused) to every active script
//   static List<string> DrawGUI()        runs OnGUI of every active script; returns the GUI.Label texts drawn
//   static void Reset()                  for tests: destroys every object, clears coroutines, timers, input,
//                                        PlayerPrefs cache, log callbacks, time and Quit
//   static int ExceptionCount { get; }; static Exception LastException { get; }  exceptions the engine caught and
//                                        logged from scripts (messages, coroutines), as the engine does
// Input (what Input reports; state ages at the end of each Step, so press, Step, release, Step):
//   static void TouchDown(int fingerId, Vector2 position)   a touch Began (finger 0 also presses mouse button 0)
//   static void TouchMove(int fingerId, Vector2 position)   Moved, with deltaPosition
//   static void TouchUp(int fingerId)                       Ended (removed after the next frame)
//   static void SetTouches(params Touch[] touches)          raw touch list
//   static void SetMousePosition(Vector3 position); static void SetMouseButton(int button, bool down)
//   static void SetKey(KeyCode key, bool down); static void SetAxis(string name, float value)
//   static void SetDeviceOrientation(DeviceOrientation o)
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class UnityHost
	{
		// ---------------- settings ----------------

		static string s_Root = Path.Combine(Path.GetTempPath(), "unity-standin");

		public static string DataPath { get; set; } = Path.Combine(s_Root, "Data");
		public static string StreamingAssetsPath { get; set; } = Path.Combine(s_Root, "StreamingAssets");
		public static string PersistentDataPath { get; set; } = Path.Combine(s_Root, "Persistent");
		public static string TemporaryCachePath { get; set; } = Path.Combine(s_Root, "Cache");

		public static void Configure(string rootFolder)
		{
			s_Root = Path.GetFullPath(rootFolder);
			DataPath = Path.Combine(s_Root, "Data");
			StreamingAssetsPath = Path.Combine(s_Root, "StreamingAssets");
			PersistentDataPath = Path.Combine(s_Root, "Persistent");
			TemporaryCachePath = Path.Combine(s_Root, "Cache");
			PlayerPrefs.Unload();
		}

		public static RuntimePlatform Platform { get; set; } = RuntimePlatform.Android;
		public static NetworkReachability InternetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static int ScreenWidth { get; set; } = 1280;
		public static int ScreenHeight { get; set; } = 720;
		public static string DeviceModel { get; set; } = "Headless";
		public static string Version { get; set; } = "1.0.0";
		public static string[] Levels { get; set; } = new string[] { "Main" };
		public static Action<string> SceneLoader { get; set; }
		public static Func<string, Type, Object> ResourceProvider { get; set; }

		static float s_FrameTime = 1f / 30f;

		public static float FrameTime
		{
			get { return s_FrameTime; }
			set { if (value <= 0f) throw new ArgumentOutOfRangeException("value"); s_FrameTime = value; }
		}

		public static bool QuitRequested { get { return Application.s_QuitRequested; } }

		internal static Exception s_LastException;
		internal static int s_ExceptionCount;
		public static Exception LastException { get { return s_LastException; } }
		public static int ExceptionCount { get { return s_ExceptionCount; } }

		// ---------------- objects ----------------

		static readonly List<GameObject> s_Objects = new List<GameObject>();
		static bool s_NeedsCompact;

		internal static void Register(GameObject go)
		{
			s_Objects.Add(go);
			foreach (Transform c in go.transform.m_Children)
				if (!c.gameObject.m_Registered)
				{
					c.gameObject.m_Registered = true;
					Register(c.gameObject);
				}
		}

		internal static void Unregister(GameObject go) { s_NeedsCompact = true; }

		// every live GameObject, in creation order
		internal static IEnumerable<GameObject> AllGameObjects()
		{
			for (int i = 0; i < s_Objects.Count; i++)
				if (!s_Objects[i].m_Destroyed) yield return s_Objects[i];
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> res = new List<MonoBehaviour>();
			int n = s_Objects.Count;
			for (int i = 0; i < n; i++)
			{
				GameObject go = s_Objects[i];
				if (go.m_Destroyed) continue;
				foreach (Component c in go.m_Components)
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null) res.Add(mb);
				}
			}
			return res;
		}

		static readonly Dictionary<string, Type> s_TypeCache = new Dictionary<string, Type>();

		internal static Type FindType(string name)
		{
			Type found;
			if (s_TypeCache.TryGetValue(name, out found)) return found;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try { types = a.GetTypes(); }
				catch (ReflectionTypeLoadException e) { types = e.Types; }
				foreach (Type t in types)
					if (t != null && (t.Name == name || t.FullName == name) && typeof(Component).IsAssignableFrom(t)) { found = t; break; }
				if (found != null) break;
			}
			s_TypeCache[name] = found;
			return found;
		}

		// ---------------- messages ----------------

		static readonly Dictionary<Type, Dictionary<string, MethodInfo[]>> s_Methods = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();

		static MethodInfo[] Methods(Type type, string name)
		{
			Dictionary<string, MethodInfo[]> byName;
			if (!s_Methods.TryGetValue(type, out byName)) s_Methods[type] = byName = new Dictionary<string, MethodInfo[]>();
			MethodInfo[] ms;
			if (byName.TryGetValue(name, out ms)) return ms;
			List<MethodInfo> list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsAbstract && !m.ContainsGenericParameters
						&& !list.Exists(x => x.GetBaseDefinition() == m.GetBaseDefinition()))
						list.Add(m);
			ms = list.ToArray();
			byName[name] = ms;
			return ms;
		}

		static MethodInfo Pick(MethodInfo[] ms, object value, bool withValue)
		{
			MethodInfo none = null;
			foreach (MethodInfo m in ms)
			{
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 0) { if (none == null) none = m; continue; }
				if (!withValue) continue;
				if (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value)) return m;
			}
			return none;
		}

		internal static bool HasMessage(MonoBehaviour mb, string name) { return Methods(mb.GetType(), name).Length > 0; }

		// Calls the script's method of that name (with value when it takes one). A method returning IEnumerator runs as
		// a coroutine. An exception is logged and the frame goes on, as in the engine. True when the method exists.
		internal static bool CallMessage(MonoBehaviour mb, string name, object value, bool withValue)
		{
			MethodInfo m = Pick(Methods(mb.GetType(), name), value, withValue);
			if (m == null) return false;
			object result;
			try
			{
				object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
				result = m.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				return true;
			}
			IEnumerator routine = result as IEnumerator;
			if (routine != null && !mb.m_Destroyed) mb.StartCoroutine(routine);
			return true;
		}

		internal static IEnumerator CallForEnumerator(MonoBehaviour mb, string name, object value)
		{
			MethodInfo m = Pick(Methods(mb.GetType(), name), value, true);
			if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType)) return null;
			object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
			return (IEnumerator)m.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		static void Broadcast(string name, object value, bool withValue)
		{
			foreach (MonoBehaviour mb in Behaviours())
				if (mb.isActiveAndEnabled) CallMessage(mb, name, value, withValue);
		}

		// ---------------- coroutines ----------------

		static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();

		internal static void StartCoroutine(Coroutine co)
		{
			s_Coroutines.Add(co);
			Advance(co);
		}

		// Runs the coroutine to its next wait.
		static void Advance(Coroutine co)
		{
			while (!co.m_Done)
			{
				if (co.m_Stack.Count == 0) { co.Stop(); return; }
				IEnumerator top = co.m_Stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e)
				{
					Debug.LogException(e);
					co.Stop();
					return;
				}
				if (co.m_Done) return;
				if (!more)
				{
					co.m_Stack.Pop();
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator)
				{
					co.m_Stack.Push((IEnumerator)current);
					continue;
				}
				co.m_Waiting = current;
				co.m_ResumeFrame = Time.s_FrameCount + 1;
				WaitForSeconds wfs = current as WaitForSeconds;
				if (wfs != null) co.m_ResumeTime = Time.s_Time + wfs.m_Seconds - 1e-6;
				return;
			}
		}

		static bool Ready(Coroutine co, bool endOfFrame)
		{
			object w = co.m_Waiting;
			if (w is WaitForEndOfFrame) return endOfFrame;
			if (endOfFrame) return false;
			if (Time.s_FrameCount < co.m_ResumeFrame) return false;
			if (w is WaitForSeconds) return Time.s_Time >= co.m_ResumeTime;
			Coroutine other = w as Coroutine;
			if (other != null) return other.m_Done;
			WWW www = w as WWW;
			if (www != null) { www.Wait(); return true; }
			AsyncOperation op = w as AsyncOperation;
			if (op != null) return op.isDone;
			return true;
		}

		static void RunCoroutines(bool endOfFrame)
		{
			Coroutine[] snapshot = s_Coroutines.ToArray();
			foreach (Coroutine co in snapshot)
			{
				if (co.m_Done) continue;
				MonoBehaviour owner = co.m_Owner;
				if (owner == null || owner.m_Destroyed || !owner.gameObject.activeInHierarchy) { co.Stop(); continue; }
				if (!Ready(co, endOfFrame)) continue;
				co.m_Waiting = null;
				Advance(co);
			}
			s_Coroutines.RemoveAll(c => c.m_Done);
		}

		// ---------------- Invoke ----------------

		sealed class InvokeEntry
		{
			public MonoBehaviour Owner;
			public string Method;
			public double Due;
		}

		static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();

		internal static void AddInvoke(MonoBehaviour mb, string method, float delay)
		{
			s_Invokes.Add(new InvokeEntry { Owner = mb, Method = method, Due = Time.s_Time + Math.Max(0f, delay) - 1e-6 });
		}

		internal static void CancelInvoke(MonoBehaviour mb, string method)
		{
			s_Invokes.RemoveAll(e => e.Owner == (object)mb && (method == null || e.Method == method));
		}

		static void RunInvokes()
		{
			foreach (InvokeEntry e in s_Invokes.ToArray())
			{
				if (!s_Invokes.Contains(e)) continue;
				if (e.Owner.m_Destroyed) { s_Invokes.Remove(e); continue; }
				if (Time.s_Time < e.Due || !e.Owner.gameObject.activeInHierarchy) continue;
				s_Invokes.Remove(e);
				CallMessage(e.Owner, e.Method, null, false);
			}
		}

		// ---------------- destroy queue ----------------

		static readonly List<KeyValuePair<Object, double>> s_DestroyQueue = new List<KeyValuePair<Object, double>>();

		internal static void QueueDestroy(Object obj, float delay)
		{
			if (obj.m_DestroyQueued && delay <= 0f)
			{
				s_DestroyQueue.RemoveAll(p => ReferenceEquals(p.Key, obj));
			}
			obj.m_DestroyQueued = true;
			s_DestroyQueue.Add(new KeyValuePair<Object, double>(obj, Time.s_Time + Math.Max(0f, delay) - 1e-6));
		}

		static void RunDestroyQueue()
		{
			foreach (KeyValuePair<Object, double> p in s_DestroyQueue.ToArray())
			{
				if (Time.s_Time < p.Value) continue;
				s_DestroyQueue.Remove(p);
				if (!p.Key.m_Destroyed) p.Key.DestroyNow();
			}
		}

		// ---------------- levels ----------------

		sealed class LevelLoad
		{
			public string Name;
			public bool Additive;
			public AsyncOperation Op;
		}

		static readonly List<LevelLoad> s_LevelLoads = new List<LevelLoad>();

		internal static bool LevelLoadPending { get { return s_LevelLoads.Count > 0; } }

		internal static AsyncOperation QueueLevelLoad(string name, bool additive)
		{
			LevelLoad l = new LevelLoad { Name = name, Additive = additive, Op = new AsyncOperation() };
			s_LevelLoads.Add(l);
			return l.Op;
		}

		static void RunLevelLoads()
		{
			while (s_LevelLoads.Count > 0)
			{
				LevelLoad l = s_LevelLoads[0];
				s_LevelLoads.RemoveAt(0);
				if (!l.Additive)
				{
					foreach (GameObject go in new List<GameObject>(AllGameObjects()))
						if (!go.m_Destroyed && go.transform.m_Parent == null && !go.m_DontDestroyOnLoad) go.DestroyNow();
					int index = Array.IndexOf(Levels, l.Name);
					Application.s_LoadedLevel = index < 0 ? 0 : index;
				}
				if (SceneLoader != null)
				{
					try { SceneLoader(l.Name); }
					catch (Exception e) { Debug.LogException(e); }
				}
				l.Op.Finish();
			}
		}

		// ---------------- the frame ----------------

		public static void Step()
		{
			Time.s_FrameCount++;
			Time.s_UnscaledDeltaTime = s_FrameTime;
			Time.s_UnscaledTime += s_FrameTime;
			Time.s_DeltaTime = s_FrameTime * Time.timeScale;
			Time.s_Time += Time.s_DeltaTime;

			// Start, before a script's first Update
			foreach (MonoBehaviour mb in Behaviours())
			{
				if (mb.m_Started || !mb.isActiveAndEnabled) continue;
				mb.m_Started = true;
				CallMessage(mb, "Start", null, false);
			}

			// FixedUpdate at its own fixed step
			if (Time.timeScale > 0f)
			{
				Time.s_InFixedUpdate = true;
				try
				{
					while (Time.s_FixedTime + Time.fixedDeltaTime <= Time.s_Time + 1e-6)
					{
						Time.s_FixedTime += Time.fixedDeltaTime;
						foreach (MonoBehaviour mb in Behaviours())
							if (mb.m_Started && mb.isActiveAndEnabled) CallMessage(mb, "FixedUpdate", null, false);
					}
				}
				finally { Time.s_InFixedUpdate = false; }
			}

			SendMouseEvents();

			foreach (MonoBehaviour mb in Behaviours())
				if (mb.m_Started && mb.isActiveAndEnabled) CallMessage(mb, "Update", null, false);

			RunInvokes();
			RunCoroutines(false);

			foreach (MonoBehaviour mb in Behaviours())
				if (mb.m_Started && mb.isActiveAndEnabled) CallMessage(mb, "LateUpdate", null, false);

			RunCoroutines(true);
			RunDestroyQueue();
			RunLevelLoads();
			Input.EndFrame();
			if (s_NeedsCompact)
			{
				s_Objects.RemoveAll(go => go.m_Destroyed);
				s_NeedsCompact = false;
			}
		}

		public static void RunFrames(int frames)
		{
			for (int i = 0; i < frames && !QuitRequested; i++) Step();
		}

		public static void RunSeconds(float seconds)
		{
			double end = Time.s_UnscaledTime + seconds - 1e-6;
			while (Time.s_UnscaledTime < end && !QuitRequested) Step();
		}

		public static bool RunUntil(Func<bool> condition, int maxFrames)
		{
			for (int i = 0; i < maxFrames && !QuitRequested; i++)
			{
				if (condition()) return true;
				Step();
			}
			return condition();
		}

		public static void Pause(bool paused) { Broadcast("OnApplicationPause", paused, true); }

		// The immediate-mode GUI as the display draws it: OnGUI of every started, active script; the labels drawn,
		// one a line (the script's kind, "text").
		public static List<string> DrawGUI()
		{
			GUI.s_Labels = new List<string>();
			try
			{
				foreach (MonoBehaviour mb in Behaviours())
				{
					if (!mb.m_Started || !mb.isActiveAndEnabled) continue;
					GUI.s_Owner = mb.GetType().Name;
					CallMessage(mb, "OnGUI", null, false);
				}
				return GUI.s_Labels;
			}
			finally { GUI.s_Labels = null; }
		}

		// OnMouseDown goes to the scripts of the collider under the mouse (a ray from the main camera) when button 0
		// goes down, OnMouseDrag to the same object each frame the button stays down, OnMouseUp when it comes up
		static GameObject s_MouseTarget;

		static void SendMouseEvents()
		{
			GameObject target = s_MouseTarget;
			string message = null;
			if (Input.GetMouseButtonDown(0))
			{
				Camera cam = Camera.main;
				RaycastHit hit;
				target = s_MouseTarget = cam != null && Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, cam.farClipPlane)
					? hit.collider.gameObject : null;
				message = "OnMouseDown";
			}
			else if (Input.s_Mouse[0])
				message = "OnMouseDrag";
			else if (Input.GetMouseButtonUp(0))
			{
				s_MouseTarget = null;
				message = "OnMouseUp";
			}
			if (target == null || message == null || !target.activeInHierarchy) return;
			foreach (Component c in target.m_Components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && mb.isActiveAndEnabled) CallMessage(mb, message, null, false);
			}
		}

		public static void Reset()
		{
			foreach (GameObject go in new List<GameObject>(AllGameObjects()))
				if (!go.m_Destroyed && go.transform.m_Parent == null) go.DestroyNow();
			s_Objects.Clear();
			s_Coroutines.Clear();
			s_Invokes.Clear();
			s_DestroyQueue.Clear();
			s_LevelLoads.Clear();
			s_MouseTarget = null;
			s_LastException = null;
			s_ExceptionCount = 0;
			Time.ResetClock();
			Application.ResetStatics();
			Input.ResetAll();
			PlayerPrefs.Unload();
			Resources.ResetStatics();
			Screen.sleepTimeout = -2;
			LightmapSettings.lightmaps = new LightmapData[0];
			RenderSettings.fog = false;
		}

		// ---------------- input ----------------

		public static void TouchDown(int fingerId, Vector2 position)
		{
			Input.s_Touches.RemoveAll(t => t.fingerId == fingerId);
			Input.s_Touches.Add(new Touch { fingerId = fingerId, position = position, phase = TouchPhase.Began });
			if (fingerId == 0)
			{
				Input.s_MousePosition = position;
				Input.s_Mouse[0] = true;
			}
		}

		public static void TouchMove(int fingerId, Vector2 position)
		{
			int i = Input.s_Touches.FindIndex(t => t.fingerId == fingerId);
			if (i < 0) { TouchDown(fingerId, position); return; }
			Touch touch = Input.s_Touches[i];
			touch.deltaPosition = touch.deltaPosition + (position - touch.position);
			touch.position = position;
			if (touch.phase != TouchPhase.Began) touch.phase = TouchPhase.Moved;
			Input.s_Touches[i] = touch;
			if (fingerId == 0) Input.s_MousePosition = position;
		}

		public static void TouchUp(int fingerId)
		{
			int i = Input.s_Touches.FindIndex(t => t.fingerId == fingerId);
			if (i < 0) return;
			Touch touch = Input.s_Touches[i];
			touch.phase = TouchPhase.Ended;
			Input.s_Touches[i] = touch;
			if (fingerId == 0) Input.s_Mouse[0] = false;
		}

		public static void SetTouches(params Touch[] touches)
		{
			Input.s_Touches.Clear();
			if (touches != null) Input.s_Touches.AddRange(touches);
		}

		public static void SetMousePosition(Vector3 position) { Input.s_MousePosition = position; }
		public static void SetMouseButton(int button, bool down) { Input.s_Mouse[button] = down; }

		public static void SetKey(KeyCode key, bool down)
		{
			if (down) Input.s_Keys.Add(key);
			else Input.s_Keys.Remove(key);
		}

		public static void SetAxis(string name, float value) { Input.s_Axes[name] = value; }
		public static void SetDeviceOrientation(DeviceOrientation orientation) { Input.s_DeviceOrientation = orientation; }
	}
}
