// Stand-in for Unity 4's Input and KeyCode (no engine here): values set by the player program or a test
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		static HashSet<KeyCode> _held = new HashSet<KeyCode>();
		static HashSet<KeyCode> _down = new HashSet<KeyCode>();
		static HashSet<KeyCode> _up = new HashSet<KeyCode>();
		static Dictionary<string, float> _axes = new Dictionary<string, float>();
		static Vector3 _mousePosition;

		public static void SetKey(KeyCode key, bool pressed)
		{
			if (pressed && _held.Add(key))
				_down.Add(key);
			else if (!pressed && _held.Remove(key))
				_up.Add(key);
		}

		public static void SetAxis(string axisName, float value)
		{
			_axes[axisName] = value;
		}

		public static void SetMouse(Vector3 position, bool pressed)
		{
			_mousePosition = position;
			SetKey(KeyCode.Mouse0, pressed);
		}

		internal static void EndFrame()
		{
			_down.Clear();
			_up.Clear();
		}

		internal static void Clear()
		{
			_held.Clear();
			_down.Clear();
			_up.Clear();
			_axes.Clear();
			_mousePosition = Vector3.zero;
		}

		public static bool GetKey(KeyCode key) { return _held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return _down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return _up.Contains(key); }
		public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }

		public static Vector3 mousePosition
		{
			get { return _mousePosition; }
		}

		/// <summary>
		/// An axis that was never set gives 0 here, where Unity throws for an axis missing from the
		/// input settings; the value comes back exactly as set, with no smoothing.
		/// </summary>
		public static float GetAxis(string axisName)
		{
			return _axes.TryGetValue(axisName, out float v) ? v : 0f;
		}

		public static float GetAxisRaw(string axisName)
		{
			float v = GetAxis(axisName);
			return v > 0f ? 1f : v < 0f ? -1f : 0f;
		}
	}

	public enum KeyCode
	{
		None = 0,
		Backspace = 8,
		Tab = 9,
		Return = 13,
		Escape = 27,
		Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Delete = 127,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276,
		LeftShift = 304,
		LeftControl = 306,
		Mouse0 = 323, Mouse1, Mouse2
	}
}
