// Stand-in for Unity's UnityEngine.Input, Touch, TouchPhase, TouchType and LayerMask (engine not
// available here). Input is a device the host drives: it sets the pointer, buttons, keys, touches and
// axes; "Down"/"Up" edges last until the end of the frame in which the host made them.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began = 0,
		Moved = 1,
		Stationary = 2,
		Ended = 3,
		Canceled = 4
	}

	public enum TouchType
	{
		Direct = 0,
		Indirect = 1,
		Stylus = 2
	}

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 rawPosition { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
		public float pressure { get; set; }
		public float maximumPossiblePressure { get; set; }
		public TouchType type { get; set; }
		public float altitudeAngle { get; set; }
		public float azimuthAngle { get; set; }
		public float radius { get; set; }
		public float radiusVariance { get; set; }
	}

	public sealed class Input
	{
		static readonly HashSet<int> s_Buttons = new HashSet<int>(), s_ButtonsDown = new HashSet<int>(), s_ButtonsUp = new HashSet<int>();
		static readonly HashSet<KeyCode> s_Keys = new HashSet<KeyCode>(), s_KeysDown = new HashSet<KeyCode>(), s_KeysUp = new HashSet<KeyCode>();
		static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();
		static Touch[] s_Touches = new Touch[0];

		// Host: the pointer position in screen pixels.
		public static Vector3 mousePosition { get; set; }

		public static bool multiTouchEnabled { get; set; } = true;

		// Host: presses (true) or releases (false) a mouse button.
		public static void SetMouseButton(int button, bool pressed)
		{
			if (pressed && s_Buttons.Add(button)) s_ButtonsDown.Add(button);
			if (!pressed && s_Buttons.Remove(button)) s_ButtonsUp.Add(button);
		}

		// Host: presses (true) or releases (false) a key.
		public static void SetKey(KeyCode key, bool pressed)
		{
			if (pressed && s_Keys.Add(key)) s_KeysDown.Add(key);
			if (!pressed && s_Keys.Remove(key)) s_KeysUp.Add(key);
		}

		// Host: the value of a named axis.
		public static void SetAxis(string axisName, float value) { s_Axes[axisName] = value; }

		// Host: the touches of this frame.
		public static void SetTouches(params Touch[] touches) { s_Touches = touches ?? new Touch[0]; }

		public static bool GetMouseButton(int button) { return s_Buttons.Contains(button); }
		public static bool GetMouseButtonDown(int button) { return s_ButtonsDown.Contains(button); }
		public static bool GetMouseButtonUp(int button) { return s_ButtonsUp.Contains(button); }
		public static bool GetKey(KeyCode key) { return s_Keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return s_KeysDown.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return s_KeysUp.Contains(key); }
		public static bool anyKey { get { return s_Keys.Count > 0 || s_Buttons.Count > 0; } }
		public static bool anyKeyDown { get { return s_KeysDown.Count > 0 || s_ButtonsDown.Count > 0; } }

		public static float GetAxis(string axisName)
		{
			float v;
			return s_Axes.TryGetValue(axisName, out v) ? v : 0f;
		}

		public static int touchCount { get { return s_Touches.Length; } }

		public static Touch GetTouch(int index) { return s_Touches[index]; }

		public static Touch[] touches { get { return (Touch[])s_Touches.Clone(); } }

		internal static void EndFrame()
		{
			s_ButtonsDown.Clear();
			s_ButtonsUp.Clear();
			s_KeysDown.Clear();
			s_KeysUp.Clear();
		}

	}

	public struct LayerMask
	{
		static readonly string[] s_Names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

		public static string LayerToName(int layer)
		{
			return layer >= 0 && layer < s_Names.Length ? s_Names[layer] : "";
		}
	}
}
