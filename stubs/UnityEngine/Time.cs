// Stand-in for the Unity engine (UnityEngine.Time): the clock that UnityHost advances by a fixed frame time each
// frame, so every value here is deterministic. Not Unity's code.
namespace UnityEngine
{
	public sealed class Time
	{
		internal static double s_Time;
		internal static double s_UnscaledTime;
		internal static double s_FixedTime;
		internal static float s_DeltaTime;
		internal static float s_UnscaledDeltaTime;
		internal static int s_FrameCount;
		internal static bool s_InFixedUpdate;
		static float s_TimeScale = 1f;
		static float s_FixedDeltaTime = 0.02f;

		public static float time { get { return (float)(s_InFixedUpdate ? s_FixedTime : s_Time); } }
		public static float deltaTime { get { return s_InFixedUpdate ? s_FixedDeltaTime : s_DeltaTime; } }
		public static float unscaledTime { get { return (float)s_UnscaledTime; } }
		/// <summary>
		/// Here this reads the frame-stepped unscaled clock, so it only moves when a frame is
		/// stepped; Unity reads the real wall clock, which also moves within a frame.
		/// </summary>
		public static float realtimeSinceStartup { get { return (float)s_UnscaledTime; } }
		public static int frameCount { get { return s_FrameCount; } }

		public static float timeScale
		{
			get { return s_TimeScale; }
			set { s_TimeScale = value < 0f ? 0f : value; }
		}

		public static float fixedDeltaTime
		{
			get { return s_FixedDeltaTime; }
			set { s_FixedDeltaTime = value < 0.0001f ? 0.0001f : value; }
		}

		internal static void ResetClock()
		{
			s_Time = s_UnscaledTime = s_FixedTime = 0.0;
			s_DeltaTime = s_UnscaledDeltaTime = 0f;
			s_FrameCount = 0;
			s_InFixedUpdate = false;
			s_TimeScale = 1f;
			s_FixedDeltaTime = 0.02f;
		}
	}
}
