// Stand-in for the Unity engine (UnityEngine.Input, Touch, KeyCode …): reports the touch, mouse and key state that
// the host sets through UnityHost (TouchDown/TouchMove/TouchUp, SetMouseButton, SetKey …). Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

	public enum DeviceOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, FaceUp = 5, FaceDown = 6 }

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
		Exclaim = 33, DoubleQuote = 34, Hash = 35, Dollar = 36, Ampersand = 38, Quote = 39, LeftParen = 40, RightParen = 41,
		Asterisk = 42, Plus = 43, Comma = 44, Minus = 45, Period = 46, Slash = 47,
		Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
		Colon = 58, Semicolon = 59, Less = 60, Equals = 61, Greater = 62, Question = 63, At = 64,
		LeftBracket = 91, Backslash = 92, RightBracket = 93, Caret = 94, Underscore = 95, BackQuote = 96,
		A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109,
		N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
		Delete = 127,
		Keypad0 = 256, Keypad1 = 257, Keypad2 = 258, Keypad3 = 259, Keypad4 = 260, Keypad5 = 261, Keypad6 = 262, Keypad7 = 263,
		Keypad8 = 264, Keypad9 = 265, KeypadPeriod = 266, KeypadDivide = 267, KeypadMultiply = 268, KeypadMinus = 269,
		KeypadPlus = 270, KeypadEnter = 271, KeypadEquals = 272,
		UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Insert = 277, Home = 278, End = 279, PageUp = 280, PageDown = 281,
		F1 = 282, F2 = 283, F3 = 284, F4 = 285, F5 = 286, F6 = 287, F7 = 288, F8 = 289, F9 = 290, F10 = 291, F11 = 292, F12 = 293,
		Numlock = 300, CapsLock = 301, ScrollLock = 302, RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306,
		RightAlt = 307, LeftAlt = 308, Menu = 319,
		Mouse0 = 323, Mouse1 = 324, Mouse2 = 325
	}

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
	}

	public sealed class Input
	{
		internal static readonly List<Touch> s_Touches = new List<Touch>();
		internal static readonly bool[] s_Mouse = new bool[3];
		internal static readonly bool[] s_MousePrev = new bool[3];
		internal static readonly HashSet<KeyCode> s_Keys = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> s_KeysPrev = new HashSet<KeyCode>();
		internal static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();
		internal static Vector3 s_MousePosition;
		internal static DeviceOrientation s_DeviceOrientation = DeviceOrientation.LandscapeLeft;

		public static int touchCount { get { return s_Touches.Count; } }
		public static Touch[] touches { get { return s_Touches.ToArray(); } }

		public static Touch GetTouch(int index)
		{
			if (index < 0 || index >= s_Touches.Count) throw new ArgumentException("Index out of bounds.");
			return s_Touches[index];
		}

		public static Vector3 mousePosition { get { return s_MousePosition; } }

		public static bool GetMouseButtonDown(int button) { return button >= 0 && button < 3 && s_Mouse[button] && !s_MousePrev[button]; }
		public static bool GetMouseButtonUp(int button) { return button >= 0 && button < 3 && !s_Mouse[button] && s_MousePrev[button]; }

		public static bool GetKeyDown(KeyCode key) { return s_Keys.Contains(key) && !s_KeysPrev.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return !s_Keys.Contains(key) && s_KeysPrev.Contains(key); }

		/// <summary>
		/// In this stub an axis name that was never set gives 0; Unity throws an ArgumentException
		/// when the axis is not set up in the input settings.
		/// </summary>
		public static float GetAxis(string axisName)
		{
			float v;
			return s_Axes.TryGetValue(axisName, out v) ? v : 0f;
		}

		public static DeviceOrientation deviceOrientation { get { return s_DeviceOrientation; } }

		// end of frame: what was pressed becomes the last frame's state; touches age
		internal static void EndFrame()
		{
			for (int i = 0; i < 3; i++) s_MousePrev[i] = s_Mouse[i];
			s_KeysPrev.Clear();
			foreach (KeyCode k in s_Keys) s_KeysPrev.Add(k);
			for (int i = s_Touches.Count - 1; i >= 0; i--)
			{
				Touch t = s_Touches[i];
				if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) { s_Touches.RemoveAt(i); continue; }
				t.phase = TouchPhase.Stationary;
				t.deltaPosition = Vector2.zero;
				s_Touches[i] = t;
			}
		}

		internal static void ResetAll()
		{
			s_Touches.Clear();
			for (int i = 0; i < 3; i++) { s_Mouse[i] = false; s_MousePrev[i] = false; }
			s_Keys.Clear();
			s_KeysPrev.Clear();
			s_Axes.Clear();
			s_MousePosition = Vector3.zero;
			s_DeviceOrientation = DeviceOrientation.LandscapeLeft;
		}
	}
}
