// Stand-in for UnityEngine (the Unity engine): the host side of IMGUI/uGUI: runs the OnGUI passes with the fed input and records what was drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine.UI;
namespace UnityEngine
{
	public class GUIRecord
	{
		public string Kind, Name, Text;
		public Rect Rect;
		public override string ToString()
		{
			string s = Kind + (Name != null ? " " + Name : "");
			if (Text != null) s += Kind == "ui-image" ? " " + Text : " \"" + Text.Replace("\n", "\\n") + "\"";
			if (Rect.width != 0 || Rect.height != 0)
				s += string.Format(CultureInfo.InvariantCulture, "  [x={0:0.#} y={1:0.#} w={2:0.#} h={3:0.#}]", Rect.x, Rect.y, Rect.width, Rect.height);
			return s;
		}
	}

	public static class GUIHost
	{
		static readonly List<Event> pQueue = new List<Event>();
		public static List<GUIRecord> LastFrame = new List<GUIRecord>();

		public static void Reset()
		{
			pQueue.Clear(); LastFrame = new List<GUIRecord>();
			GUI.nHot = GUI.nFocus = 0; GUI.strFocusName = null; Event.current = null; GUI.BeginPass();
		}

		public static void QueueMouse(EventType type, Vector2 guiPos) => pQueue.Add(new Event { type = type, mousePosition = guiPos });
		public static void QueueKey(KeyCode k) => pQueue.Add(new Event { type = EventType.KeyDown, keyCode = k });
		public static void QueueText(string s) { if (!string.IsNullOrEmpty(s)) pQueue.Add(new Event { type = EventType.KeyDown, character = s[0], strTyped = s }); }

		static void Pass(Event e, Action call) { Event.current = e; GUI.BeginPass(); call(); }

		public static void RunOnGUI(Action callAllOnGUI)
		{
			Pass(new Event { type = EventType.Layout }, callAllOnGUI);
			foreach (Event e in pQueue.ToArray())
			{
				EventType t = e.type;
				GUI.bFocusTaken = false;
				Pass(e, callAllOnGUI);
				if (t == EventType.MouseDown && !GUI.bFocusTaken) GUI.nFocus = 0;
				if (t == EventType.MouseUp) GUI.nHot = 0;
			}
			pQueue.Clear();
			LastFrame = new List<GUIRecord>();
			Pass(new Event { type = EventType.Repaint }, callAllOnGUI);
			RecordUI();
		}

		// uGUI: every active, enabled Text and Image, and every Button a click reaches (PressButton); no scene layout here, so the rect stays empty
		static void RecordUI()
		{
			foreach (GameObject go in EngineHost.AllGameObjects)
			{
				if (go == null || !go.activeInHierarchy) continue;
				foreach (Button b in go.GetComponents<Button>())
					if (b.interactable && b.isActiveAndEnabled) LastFrame.Add(new GUIRecord { Kind = "ui-button", Name = Path(go.transform) });
				foreach (Text t in go.GetComponents<Text>())
					if (t.enabled) LastFrame.Add(new GUIRecord { Kind = "ui-text", Name = Path(go.transform), Text = t.text ?? "" });
				foreach (Image i in go.GetComponents<Image>())
					if (i.enabled) LastFrame.Add(new GUIRecord { Kind = "ui-image", Name = Path(go.transform),
						Text = "sprite=" + (i.sprite != null ? i.sprite.name : "none") + (i.fillAmount < 1f ? string.Format(CultureInfo.InvariantCulture, " fill={0:0.##}", i.fillAmount) : "") });
			}
		}

		/// <summary>A click on the uGUI button listed by that name (its object's path, as `screen` prints it); false if none is there to click.</summary>
		public static bool PressButton(string name)
		{
			foreach (GameObject go in EngineHost.AllGameObjects)
				if (go != null && go.activeInHierarchy && Path(go.transform) == name)
					foreach (Button b in go.GetComponents<Button>())
						if (b.interactable && b.isActiveAndEnabled) { b.Press(); return true; }
			return false;
		}

		static string Path(Transform t) => t.parent == null ? t.gameObject.name : Path(t.parent) + "/" + t.gameObject.name;
	}
}
