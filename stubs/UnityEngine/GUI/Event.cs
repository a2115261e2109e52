// Stand-in for UnityEngine (the Unity engine): IMGUI's Event and EventType.
namespace UnityEngine
{
	public enum EventType { MouseDown = 0, MouseUp = 1, MouseDrag = 3, KeyDown = 4, Repaint = 7, Layout = 8, Used = 12 }

	public class Event
	{
		public static Event current;
		public EventType type;
		public Vector2 mousePosition;
		public KeyCode keyCode;
		public char character;
		internal string strTyped;
		public void Use() => type = EventType.Used;
	}
}
