// Stand-in for the game engine's input (UnityEngine Input, Touch, KeyCode); the host and tests set it for the next frame through the stand-in-only setters; headless, for this project's build, start and tests.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
		public Touch(int fingerId, Vector2 position, Vector2 deltaPosition, TouchPhase phase)
		{
			this.fingerId = fingerId; this.position = position; this.deltaPosition = deltaPosition; this.phase = phase;
		}
	}

	public static class Input
	{
		static Vector3 mouse;
		static bool held, prevHeld, down, up;
		static HashSet<KeyCode> pending = new HashSet<KeyCode>(), keysNow = new HashSet<KeyCode>(), keysLast = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
		static float pendingWheel, wheel;
		static Touch[] pendingTouches, current = new Touch[0];
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		// ---- stand-in-only setters (host and tests)
		public static void SetMouse(Vector3 screenPos, bool buttonHeld) { mouse = screenPos; held = buttonHeld; }
		public static void SetTouches(params Touch[] touches) { pendingTouches = touches ?? new Touch[0]; }
		public static void PressKey(KeyCode key) { pending.Add(key); }
		public static void SetWheel(float delta) { pendingWheel = delta; }
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

		internal static void ResetAll()
		{
			mouse = Vector3.zero; held = prevHeld = down = up = false;
			pending.Clear(); keysNow.Clear(); keysLast.Clear(); keysUp.Clear();
			pendingWheel = wheel = 0; pendingTouches = null; current = new Touch[0]; axes.Clear();
		}
		internal static void BeginFrame()
		{
			down = held && !prevHeld; up = !held && prevHeld; prevHeld = held;
			keysUp = keysLast; keysNow = pending; pending = new HashSet<KeyCode>();
			wheel = pendingWheel; pendingWheel = 0;
			current = pendingTouches ?? new Touch[0]; pendingTouches = null;
		}
		internal static void EndFrame()
		{
			keysLast = keysNow; keysNow = new HashSet<KeyCode>(); keysUp = new HashSet<KeyCode>();
			wheel = 0; down = up = false; current = new Touch[0];
		}

		// ---- engine members
		public static Vector3 mousePosition { get { return mouse; } }
		/// <summary>
		/// The horizontal part of the scroll delta is always 0 here, while Unity fills it on
		/// devices that scroll sideways.
		/// </summary>
		public static Vector2 mouseScrollDelta { get { return new Vector2(0, wheel); } }
		/// <summary>
		/// Only button 0 is tracked, so buttons 1 and 2 always read false here, while Unity reports
		/// the right and middle buttons.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static Touch[] touches { get { return (Touch[])current.Clone(); } }
		public static int touchCount { get { return current.Length; } }
		public static bool GetKeyDown(KeyCode key) { return keysNow.Contains(key) || (key == KeyCode.Mouse0 && down); }
		public static float GetAxis(string axisName)
		{
			if (axisName == "Mouse ScrollWheel") return wheel;
			// An axis that was never set returns 0 here, whereas Unity throws ArgumentException
			// for an axis not defined in its input settings.
			return axes.TryGetValue(axisName, out float v) ? v : 0f;
		}
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
		Exclaim = 33, DoubleQuote = 34, Hash = 35, Dollar = 36, Ampersand = 38, Quote = 39, LeftParen = 40, RightParen = 41,
		Asterisk = 42, Plus = 43, Comma = 44, Minus = 45, Period = 46, Slash = 47,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		Colon = 58, Semicolon = 59, Less = 60, Equals = 61, Greater = 62, Question = 63, At = 64,
		LeftBracket = 91, Backslash = 92, RightBracket = 93, Caret = 94, Underscore = 95, BackQuote = 96,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Delete = 127,
		Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
		KeypadPeriod = 266, KeypadDivide, KeypadMultiply, KeypadMinus, KeypadPlus, KeypadEnter, KeypadEquals,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown,
		F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, F13, F14, F15,
		Numlock = 300, CapsLock, ScrollLock, RightShift, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
		RightCommand = 309, RightApple = 309, LeftCommand = 310, LeftApple = 310,
		Menu = 319,
		Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6,
		JoystickButton0 = 330, JoystickButton1, JoystickButton2, JoystickButton3
	}
}
