// Stand-in for the Unity engine's built-in components (Camera, renderers, BoxCollider, Animation, AudioSource,
// ParticleSystem, GUIText): they keep the values they are given. Nothing is drawn, simulated or
// heard; an animation or a sound "plays" for its clip's length in frame time. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

	public sealed class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject go in UnityHost.AllGameObjects())
				{
					if (go.tag != "MainCamera" || !go.activeInHierarchy) continue;
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}

		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
		public RenderTexture targetTexture { get; set; }

		float? m_Aspect;
		public float aspect
		{
			get { return m_Aspect ?? (pixelHeight == 0 ? 1f : (float)pixelWidth / pixelHeight); }
			set { m_Aspect = value; }
		}

		public Rect pixelRect
		{
			get
			{
				float w = targetTexture != null ? targetTexture.width : Screen.width;
				float h = targetTexture != null ? targetTexture.height : Screen.height;
				Rect r = rect;
				return new Rect(r.x * w, r.y * h, r.width * w, r.height * h);
			}
		}

		public int pixelWidth { get { return (int)pixelRect.width; } }
		public int pixelHeight { get { return (int)pixelRect.height; } }

		// the other camera's settings, place and layer
		public void CopyFrom(Camera other)
		{
			if (other == null) return;
			fieldOfView = other.fieldOfView; nearClipPlane = other.nearClipPlane; farClipPlane = other.farClipPlane;
			orthographic = other.orthographic; orthographicSize = other.orthographicSize; depth = other.depth;
			backgroundColor = other.backgroundColor; rect = other.rect; targetTexture = other.targetTexture;
			transform.position = other.transform.position;
			transform.rotation = other.transform.rotation;
			gameObject.layer = other.gameObject.layer;
		}

		/// <summary>
		/// Render draws nothing here, whereas Unity renders the camera's view into its target.
		/// </summary>
		public void Render() { }

		// camera space: x right, y up, z forward (distance along the view)
		Vector3 ToView(Vector3 world)
		{
			Transform t = transform;
			return Quaternion.Inverse(t.rotation) * (world - t.position);
		}

		Vector3 FromView(Vector3 view)
		{
			Transform t = transform;
			return t.position + t.rotation * view;
		}

		void HalfExtents(float z, out float hw, out float hh)
		{
			if (orthographic) { hh = orthographicSize; }
			else hh = Mathf.Abs(z) * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			hw = hh * aspect;
		}

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 v = ToView(position);
			float hw, hh;
			HalfExtents(v.z, out hw, out hh);
			if (hw == 0f || hh == 0f) return new Vector3(0.5f, 0.5f, v.z);
			float sign = !orthographic && v.z < 0f ? -1f : 1f;
			return new Vector3(0.5f + 0.5f * sign * v.x / hw, 0.5f + 0.5f * sign * v.y / hh, v.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			float hw, hh;
			HalfExtents(position.z, out hw, out hh);
			return FromView(new Vector3((position.x - 0.5f) * 2f * hw, (position.y - 0.5f) * 2f * hh, position.z));
		}

		public Vector3 ViewportToScreenPoint(Vector3 p)
		{
			Rect r = pixelRect;
			return new Vector3(r.x + p.x * r.width, r.y + p.y * r.height, p.z);
		}

		public Vector3 ScreenToViewportPoint(Vector3 p)
		{
			Rect r = pixelRect;
			return new Vector3(r.width == 0f ? 0f : (p.x - r.x) / r.width, r.height == 0f ? 0f : (p.y - r.y) / r.height, p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position) { return ViewportToScreenPoint(WorldToViewportPoint(position)); }
		public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }

		public Ray ViewportPointToRay(Vector3 position)
		{
			if (orthographic)
			{
				Vector3 o = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
				return new Ray(o, transform.forward);
			}
			Vector3 p = ViewportToWorldPoint(new Vector3(position.x, position.y, 1f));
			return new Ray(transform.position, p - transform.position);
		}

		public Ray ScreenPointToRay(Vector3 position) { return ViewportPointToRay(ScreenToViewportPoint(position)); }
	}

	public class Renderer : Component
	{
		Material[] m_Materials = new Material[0];

		public bool enabled { get; set; } = true;
		/// <summary>
		/// Unity answers whether any camera sees the renderer; here it is only enabled and the
		/// object active in the hierarchy.
		/// </summary>
		public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
		public int sortingOrder { get; set; }

		/// <summary>
		/// Always a zero-size box at the object's position here, whereas Unity gives the
		/// world-space box around the rendered mesh.
		/// </summary>
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

		public Material sharedMaterial
		{
			get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
			set { if (m_Materials.Length == 0) m_Materials = new Material[1]; m_Materials[0] = value; }
		}

		public Material[] sharedMaterials
		{
			get { return (Material[])m_Materials.Clone(); }
			set { m_Materials = value == null ? new Material[0] : (Material[])value.Clone(); }
		}

		// the renderer's own copy, made on first use, as the engine does
		public Material material
		{
			get
			{
				if (m_Materials.Length == 0) m_Materials = new Material[] { new Material(Shader.Find("Diffuse")) };
				else if (m_Materials[0] != null && !m_Materials[0].name.EndsWith(" (Instance)"))
				{
					m_Materials[0] = new Material(m_Materials[0]);
					m_Materials[0].name += " (Instance)";
				}
				return m_Materials[0];
			}
			set { sharedMaterial = value; }
		}

		public Material[] materials
		{
			get
			{
				for (int i = 0; i < m_Materials.Length; i++)
					if (m_Materials[i] != null && !m_Materials[i].name.EndsWith(" (Instance)"))
					{
						m_Materials[i] = new Material(m_Materials[i]);
						m_Materials[i].name += " (Instance)";
					}
				return (Material[])m_Materials.Clone();
			}
			set { sharedMaterials = value; }
		}
	}

	public class MeshRenderer : Renderer { }

	public class SkinnedMeshRenderer : Renderer { }

	public sealed class TrailRenderer : Renderer
	{
		public float time { get; set; } = 5f;
		public void Clear() { }
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		/// <summary>
		/// A zero-size box at the object's position here, whereas Unity gives the collider's
		/// world-space box.
		/// </summary>
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	public sealed class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
		/// <summary>
		/// Scale is applied but rotation is not, so a rotated box keeps its unrotated extents;
		/// Unity gives the axis-aligned box enclosing the rotated collider.
		/// </summary>
		public override Bounds bounds { get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale)); } }
	}

	// ---------------- legacy animation ----------------

	public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
	public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
	public enum AnimationPlayMode { Stop = 0, Queue = 1, Mix = 2 }
	public enum AnimationCullingType { AlwaysAnimate = 0, BasedOnRenderers = 1, BasedOnClipBounds = 2, BasedOnUserBounds = 3 }

	public sealed class AnimationState
	{
		internal Animation m_Owner;
		internal bool m_Playing;
		internal double m_StartTime;
		float m_Time;

		public string name { get; set; }
		public AnimationClip clip { get; internal set; }
		public bool enabled { get; set; }
		public WrapMode wrapMode { get; set; }
		public float speed { get; set; } = 1f;
		public int layer { get; set; }
		public float length { get { return clip == null ? 0f : clip.length; } }

		// time since Play, in frame time, times speed
		public float time
		{
			get { return m_Playing ? m_Time + (float)Math.Max(0.0, Time.s_Time - m_StartTime) * speed : m_Time; }
			set { m_Time = value; m_StartTime = Time.s_Time; }
		}

		public float normalizedTime
		{
			get { return length > 0f ? time / length : 0f; }
			set { time = value * length; }
		}

		internal bool Running
		{
			get
			{
				if (!m_Playing || Time.s_Time < m_StartTime) return false;
				WrapMode w = wrapMode == WrapMode.Default && m_Owner != null ? m_Owner.wrapMode : wrapMode;
				if (w == WrapMode.Loop || w == WrapMode.PingPong || w == WrapMode.ClampForever) return true;
				float t = time;
				return speed >= 0f ? t < length : t > 0f;
			}
		}

		internal void Play() { PlayAfter(0.0); }

		// time left to play; infinite for a looping clip
		internal double Remaining
		{
			get
			{
				if (!m_Playing) return 0.0;
				WrapMode w = wrapMode == WrapMode.Default && m_Owner != null ? m_Owner.wrapMode : wrapMode;
				if (w == WrapMode.Loop || w == WrapMode.PingPong || w == WrapMode.ClampForever) return double.PositiveInfinity;
				if (speed == 0f) return double.PositiveInfinity;
				double left = speed > 0f ? (length - time) / speed : time / -speed;
				return Math.Max(0.0, left) + Math.Max(0.0, m_StartTime - Time.s_Time);
			}
		}

		internal void PlayAfter(double delay)
		{
			m_Playing = true;
			enabled = true;
			m_Time = speed < 0f ? length : 0f;
			m_StartTime = Time.s_Time + delay;
		}

		internal void Stop()
		{
			m_Playing = false;
			enabled = false;
			m_Time = 0f;
		}
	}

	public sealed class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> m_States = new List<AnimationState>();
		AnimationClip m_Clip;

		public AnimationClip clip
		{
			get { return m_Clip; }
			set { m_Clip = value; if (value != null) AddClip(value, value.name); }
		}

		public bool playAutomatically { get; set; } = true;
		public WrapMode wrapMode { get; set; }
		public AnimationCullingType cullingType { get; set; }

		// the clips a prefab lists (Unity keeps them serialized under this name; a copy keeps them): each has its state
		AnimationClip[] m_Animations;

		void Listed()
		{
			if (m_Animations == null) return;
			foreach (AnimationClip c in m_Animations)
				if (!m_States.Exists(x => x.name == c.name)) AddState(c, c.name);
		}

		public bool isPlaying
		{
			get { foreach (AnimationState s in m_States) if (s.Running) return true; return false; }
		}

		// A clip name this stand-in has not seen gets a blank one-second clip, so that callers find a state.
		public AnimationState this[string name]
		{
			get
			{
				if (name == null) return null;
				Listed();
				AnimationState s = m_States.Find(x => x.name == name);
				if (s == null)
				{
					AnimationClip c = new AnimationClip();
					c.name = name;
					s = AddState(c, name);
				}
				return s;
			}
		}

		AnimationState AddState(AnimationClip c, string name)
		{
			AnimationState s = new AnimationState { name = name, clip = c, m_Owner = this, wrapMode = c.wrapMode };
			m_States.Add(s);
			return s;
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			AnimationState s = m_States.Find(x => x.name == newName);
			if (s != null) s.clip = clip;
			else AddState(clip, newName);
		}

		public AnimationClip GetClip(string name) { AnimationState s = m_States.Find(x => x.name == name); return s == null ? null : s.clip; }

		public bool IsPlaying(string name)
		{
			AnimationState s = m_States.Find(x => x.name == name);
			return s != null && s.Running;
		}

		public bool Play() { return m_Clip != null && Play(m_Clip.name, PlayMode.StopSameLayer); }
		public bool Play(PlayMode mode) { return m_Clip != null && Play(m_Clip.name, mode); }
		public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }

		public bool Play(string animation, PlayMode mode)
		{
			// Any name plays and the method returns true, because the indexer makes a blank state
			// for unknown names; Unity returns false when there is no such clip.
			AnimationState s = this[animation];
			foreach (AnimationState o in m_States)
				if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer)) o.Stop();
			s.Play();
			return true;
		}

		[Obsolete("use Play(string, PlayMode), PlayQueued or Blend")]
		public bool Play(string animation, AnimationPlayMode mode)
		{
			if (mode == AnimationPlayMode.Queue) { PlayQueued(animation); return true; }
			if (mode == AnimationPlayMode.Mix) { this[animation].Play(); return true; }
			return Play(animation, PlayMode.StopSameLayer);
		}

		/// <summary>
		/// The fade length is ignored and the clip starts at once; Unity blends it in over the
		/// fade. The CrossFadeQueued overloads below likewise ignore it.
		/// </summary>
		public void CrossFade(string animation) { Play(animation); }
		public void CrossFade(string animation, float fadeLength) { Play(animation); }
		public void CrossFade(string animation, float fadeLength, PlayMode mode) { Play(animation, mode); }

		// the queued clip starts when the others (same layer, or all with StopAll) have ended
		public AnimationState PlayQueued(string animation) { return PlayQueued(animation, QueueMode.CompleteOthers, PlayMode.StopSameLayer); }
		public AnimationState PlayQueued(string animation, QueueMode queue) { return PlayQueued(animation, queue, PlayMode.StopSameLayer); }
		public AnimationState PlayQueued(string animation, QueueMode queue, PlayMode mode)
		{
			AnimationState s = this[animation];
			if (queue == QueueMode.PlayNow)
			{
				Play(animation, mode);
				return s;
			}
			double delay = 0.0;
			foreach (AnimationState o in m_States)
				if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer)) delay = Math.Max(delay, o.Remaining);
			// The named state itself is delayed and returned; Unity plays a duplicate of the state
			// instead, leaving the original untouched.
			s.PlayAfter(delay);
			return s;
		}

		public AnimationState CrossFadeQueued(string animation) { return PlayQueued(animation); }
		public AnimationState CrossFadeQueued(string animation, float fadeLength) { return PlayQueued(animation); }
		public AnimationState CrossFadeQueued(string animation, float fadeLength, QueueMode queue) { return PlayQueued(animation, queue); }
		public AnimationState CrossFadeQueued(string animation, float fadeLength, QueueMode queue, PlayMode mode) { return PlayQueued(animation, queue, mode); }

		public void Stop() { foreach (AnimationState s in m_States) s.Stop(); }
		public void Stop(string name) { AnimationState s = m_States.Find(x => x.name == name); if (s != null) s.Stop(); }
		/// <summary>
		/// Sample does nothing here, whereas Unity applies the current animation states to the
		/// object.
		/// </summary>
		public void Sample() { }

		public IEnumerator GetEnumerator() { Listed(); return m_States.ToArray().GetEnumerator(); }
	}

	// ---------------- sound ----------------

	public sealed class AudioSource : Behaviour
	{
		double m_PlayStart = -1;

		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool loop { get; set; }
		/// <summary>
		/// Only stored: it neither seeks nor follows playback, whereas in Unity it reads and sets
		/// the play position.
		/// </summary>
		public float time { get; set; }
		public int priority { get; set; } = 128;

		public bool isPlaying
		{
			get
			{
				if (m_PlayStart < 0) return false;
				if (loop) return true;
				float len = clip == null ? 0f : clip.length;
				return Time.s_UnscaledTime - m_PlayStart < len;
			}
		}

		public void Play() { m_PlayStart = Time.s_UnscaledTime; }
		/// <summary>
		/// The delay is ignored and the clip starts at once.
		/// </summary>
		public void Play(ulong delay) { Play(); }
		public void Stop() { m_PlayStart = -1; }
		/// <summary>
		/// Pause forgets the position like Stop, so a later Play starts over; in Unity, playing
		/// after Pause resumes where it stopped.
		/// </summary>
		public void Pause() { m_PlayStart = -1; }
	}

	// ---------------- particles ----------------

	public sealed class ParticleSystem : Component
	{
		double m_PlayStart = -1;

		public float duration { get; set; } = 5f;
		public bool loop { get; set; } = true;
		public float startDelay { get; set; }
		/// <summary>
		/// Setting time is ignored here, whereas Unity moves the system's playback time.
		/// </summary>
		public float time { get { return m_PlayStart < 0 ? 0f : (float)(Time.s_Time - m_PlayStart); } set { } }

		public bool isPlaying
		{
			get { return m_PlayStart >= 0 && (loop || Time.s_Time - m_PlayStart < duration + startDelay); }
		}

		public void Play() { Play(true); }
		public void Play(bool withChildren)
		{
			m_PlayStart = Time.s_Time;
			if (withChildren) foreach (ParticleSystem c in GetComponentsInChildren<ParticleSystem>(true)) if (c != this) c.Play(false);
		}

		public void Stop() { Stop(true); }
		public void Stop(bool withChildren)
		{
			m_PlayStart = -1;
			if (withChildren) foreach (ParticleSystem c in GetComponentsInChildren<ParticleSystem>(true)) if (c != this) c.Stop(false);
		}

		/// <summary>
		/// Pause does nothing here, so time keeps running and isPlaying stays true; Unity freezes
		/// the system.
		/// </summary>
		public void Pause() { }
		public void Clear() { }
	}

	// ---------------- legacy GUI components ----------------

	public sealed class GUIText : Behaviour
	{
		Material m_Material;

		public string text { get; set; } = "";
		// the font's material unless one is set, as in the engine
		public Material material
		{
			get { return m_Material ?? (m_Material = new Material(Shader.Find("GUI/Text Shader"))); }
			set { m_Material = value; }
		}
		public Color color { get; set; } = Color.white;
		public Font font { get; set; }
		public int fontSize { get; set; }
		public bool richText { get; set; } = true;
	}
}
