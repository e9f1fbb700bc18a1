// Stand-in for Unity's UnityEngine.Event and EventType (engine not available here): the key event record
// InputField.ProcessEvent reads (the host or tests build one per key press).
namespace UnityEngine
{
	public enum EventType
	{
		MouseDown = 0,
		MouseUp = 1,
		MouseMove = 2,
		MouseDrag = 3,
		KeyDown = 4,
		KeyUp = 5,
		ScrollWheel = 6,
		Repaint = 7,
		Layout = 8
	}

	public sealed class Event
	{
		public Event() { }

		public EventType type { get; set; }
		public KeyCode keyCode { get; set; }
		public char character { get; set; }
	}
}
