// Stand-in for Unity's immediate-mode UnityEngine.GUI and GUISkin (engine not available here). GUI is
// a device: the host queues a click on a GUI.Button by its label (GUI.QueueClick), and GUI.Drawn holds
// the texts that Label/Box/Button/TextArea/TextField drew in the last frame's OnGUI.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GUISkin : ScriptableObject
	{
		public GUISkin() { }
	}

	public class GUI
	{
		// The texts drawn in the last frame, in drawing order.
		public static readonly List<string> Drawn = new List<string>();

		static List<string> s_Current = new List<string>();
		static readonly List<string> s_Clicks = new List<string>();

		// Host: the next GUI.Button drawn with this label returns true (once).
		public static void QueueClick(string label) { s_Clicks.Add(label); }

		public static GUISkin skin { get; set; }

		internal static void BeginFrame() { s_Current = new List<string>(); }

		internal static void EndFrame()
		{
			Drawn.Clear();
			Drawn.AddRange(s_Current);
		}

		static void Draw(string text) { s_Current.Add(text ?? ""); }

		public static void Label(Rect position, string text) { Draw(text); }

		public static void Box(Rect position, string text) { Draw(text); }

		public static bool Button(Rect position, string text)
		{
			Draw(text);
			int i = s_Clicks.IndexOf(text);
			if (i < 0) return false;
			s_Clicks.RemoveAt(i);
			return true;
		}

		public static string TextField(Rect position, string text) { Draw(text); return text; }

		public static string TextField(Rect position, string text, int maxLength)
		{
			if (text != null && maxLength >= 0 && text.Length > maxLength) text = text.Substring(0, maxLength);
			Draw(text);
			return text;
		}

		public static string TextArea(Rect position, string text) { Draw(text); return text; }

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			float lo = Math.Min(leftValue, rightValue), hi = Math.Max(leftValue, rightValue);
			return value < lo ? lo : value > hi ? hi : value;
		}
	}
}
