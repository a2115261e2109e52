// Stand-in for UnityEngine (the Unity engine): Input (touches, keys, mouse, acceleration) as fed by the host for each frame.
using System.Collections.Generic;
namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
		public Touch(int fingerId, Vector2 position, Vector2 deltaPosition, TouchPhase phase, int tapCount = 1)
		{ this.fingerId = fingerId; this.position = position; this.deltaPosition = deltaPosition; this.phase = phase; this.tapCount = tapCount; deltaTime = Time.Frame; }
	}

	public static class Input
	{
		internal static Touch[] cur = new Touch[0], next;
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), held = new HashSet<KeyCode>(), up = new HashSet<KeyCode>(), queued = new HashSet<KeyCode>();
		internal static Vector3 mouse;
		public static bool multiTouchEnabled = true;
		public static Vector3 acceleration { get; internal set; } = new Vector3(0, 0, -1);
		public static Touch[] touches => (Touch[])cur.Clone();
		public static Vector3 mousePosition => mouse;
		public static bool GetKeyUp(KeyCode k) => up.Contains(k);

		internal static void Reset() { cur = new Touch[0]; next = null; down.Clear(); held.Clear(); up.Clear(); queued.Clear(); mouse = Vector3.zero; acceleration = new Vector3(0, 0, -1); multiTouchEnabled = true; }
		// at frame start: keys pressed last frame are released now, queued ones go down; the fed touches become current
		internal static void BeginFrame()
		{
			up.Clear(); up.UnionWith(held); held.Clear(); down.Clear();
			down.UnionWith(queued); held.UnionWith(queued); queued.Clear();
			cur = next ?? new Touch[0]; next = null;
			if (cur.Length > 0) mouse = cur[0].position;
		}
	}

	public enum KeyCode { None = 0, Backspace = 8, Return = 13, Escape = 27, Space = 32, Menu = 319 }
}
