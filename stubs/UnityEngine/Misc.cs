// Stand-in for the Unity engine's lighting, fog, device, physics, immediate-mode GUI, profiler and Java bridge
// (LightmapData, LightmapSettings, RenderSettings, SystemInfo, Physics, GUI, GL, Profiler, AndroidJavaClass). They keep
// values; Physics.Raycast tests the ray against the BoxColliders of active objects. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum LightmapsMode { Single = 0, Dual = 1, Directional = 2 }

	public enum FogMode { Linear = 1, Exponential = 2, ExponentialSquared = 3 }

	public sealed class LightmapData
	{
		public Texture2D lightmapFar { get; set; }
		public Texture2D lightmapNear { get; set; }
	}

	public sealed class LightmapSettings
	{
		public static LightmapData[] lightmaps { get; set; } = new LightmapData[0];
		public static LightmapsMode lightmapsMode { get; set; }
	}

	public sealed class RenderSettings
	{
		public static bool fog { get; set; }
		public static Color fogColor { get; set; } = Color.gray;
		public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
		public static float fogDensity { get; set; } = 0.01f;
		public static float fogStartDistance { get; set; }
		public static float fogEndDistance { get; set; } = 300f;
	}

	public sealed class SystemInfo
	{
		public static string deviceModel { get { return UnityHost.DeviceModel; } }
		public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
		public static int graphicsMemorySize { get { return 0; } }
		public static bool supportsImageEffects { get { return false; } }
	}

	public sealed class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity); }

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray, out hitInfo, maxDistance, -1); }

		// nearest enabled BoxCollider of an active object whose box the ray enters within maxDistance
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			float best = maxDistance;
			foreach (GameObject go in UnityHost.AllGameObjects())
			{
				if (!go.activeInHierarchy || ((1 << go.layer) & layerMask) == 0) continue;
				foreach (Component c in go.m_Components)
				{
					BoxCollider box = c as BoxCollider;
					if (box == null || !box.enabled) continue;
					float d;
					Vector3 normal;
					if (!HitBox(ray, box, out d, out normal) || d > best) continue;
					best = d;
					found = true;
					hitInfo = new RaycastHit { collider = box, distance = d, point = ray.GetPoint(d), normal = normal };
				}
			}
			return found;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
		{
			RaycastHit hit;
			return Raycast(new Ray(origin, direction), out hit, maxDistance);
		}

		// slab test in the box's own space
		static bool HitBox(Ray ray, BoxCollider box, out float distance, out Vector3 normal)
		{
			distance = 0f;
			normal = Vector3.zero;
			Transform t = box.transform;
			Vector3 o = t.InverseTransformPoint(ray.origin) - box.center;
			Vector3 dir = t.InverseTransformDirection(ray.direction);
			Vector3 s = t.lossyScale;
			dir = new Vector3(s.x == 0f ? dir.x : dir.x / s.x, s.y == 0f ? dir.y : dir.y / s.y, s.z == 0f ? dir.z : dir.z / s.z);
			Vector3 half = box.size * 0.5f;
			float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
			int axis = -1;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(dir[i]) < 1e-9f)
				{
					if (o[i] < -half[i] || o[i] > half[i]) return false;
					continue;
				}
				float t1 = (-half[i] - o[i]) / dir[i], t2 = (half[i] - o[i]) / dir[i];
				if (t1 > t2) { float x = t1; t1 = t2; t2 = x; }
				if (t1 > tmin) { tmin = t1; axis = i; }
				if (t2 < tmax) tmax = t2;
				if (tmin > tmax) return false;
			}
			if (tmax < 0f) return false;
			float tl = tmin >= 0f ? tmin : 0f;
			Vector3 localHit = o + dir * tl + box.center;
			distance = Vector3.Distance(ray.origin, t.TransformPoint(localHit));
			if (axis >= 0)
			{
				Vector3 n = Vector3.zero;
				n[axis] = dir[axis] > 0f ? -1f : 1f;
				normal = t.TransformDirection(n).normalized;
			}
			return true;
		}
	}

	// immediate-mode GUI: nothing is drawn; while the host draws the GUI (UnityHost.DrawGUI) a label's text is kept
	public sealed class GUI
	{
		internal static System.Collections.Generic.List<string> s_Labels;
		internal static string s_Owner;

		public static Color color { get; set; } = Color.white;
		public static void Label(Rect position, string text) { if (s_Labels != null) s_Labels.Add(s_Owner + " \"" + text + "\""); }
		public static bool Button(Rect position, string text) { return false; }
	}

	// Blits are the renderer's, which is not rebuilt: nothing is drawn.
	public sealed class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest) { }
		public static void BlitMultiTap(Texture source, RenderTexture dest, Material mat, params Vector2[] offsets) { }
	}

	public sealed class GL
	{
		public static void IssuePluginEvent(int eventID) { }
	}

	public sealed class Profiler
	{
		public static uint GetMonoUsedSize() { return (uint)Math.Min(uint.MaxValue, GC.GetTotalMemory(false)); }
		public static uint GetMonoHeapSize() { return (uint)Math.Min(uint.MaxValue, GC.GetGCMemoryInfo().HeapSizeBytes); }
	}

	// There is no Java VM here. A Java class of the platform's own side stands in as the C# class of the same full
	// name (stubs/SDK: the voice chat, the clipboard), whose public static method of the called name runs; a call to
	// any other class is logged and answers the type's default.
	public class AndroidJavaClass : IDisposable
	{
		readonly string m_ClassName;
		readonly Type m_StandIn;

		public AndroidJavaClass(string className)
		{
			m_ClassName = className;
			m_StandIn = Type.GetType(className);
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Call(methodName, args);
		}

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
		{
			object r = Call(methodName, args);
			return r is ReturnType ? (ReturnType)r : default(ReturnType);
		}

		object Call(string methodName, object[] args)
		{
			MethodInfo m = m_StandIn == null ? null : m_StandIn.GetMethod(methodName, BindingFlags.Public | BindingFlags.Static);
			if (m == null)
			{
				Debug.Log("AndroidJavaClass " + m_ClassName + "." + methodName + ": no Java VM in the engine stand-in");
				return null;
			}
			try
			{
				return m.Invoke(null, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException ?? e;
			}
		}

		public void Dispose() { }
	}
}
