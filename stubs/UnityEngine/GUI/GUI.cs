// Stand-in for UnityEngine (the Unity engine): IMGUI's GUI and GUIUtility; draws nothing, records each Repaint draw for GUIHost.
using System.Collections.Generic;
namespace UnityEngine
{
	public static class GUI
	{
		public static Color color = Color.white;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		internal static int nId, nHot, nFocus;
		internal static string strNextName, strFocusName;
		internal static bool bFocusTaken;
		internal static readonly Stack<(Vector2 off, Rect clip)> pScroll = new Stack<(Vector2, Rect)>();
		internal static Vector2 vOffset;
		internal static Rect rClip = new Rect(-1e6f, -1e6f, 2e6f, 2e6f);

		internal static void BeginPass()
		{
			nId = 0; strNextName = null; color = Color.white; matrix = Matrix4x4.identity;
			pScroll.Clear(); vOffset = Vector2.zero; rClip = new Rect(-1e6f, -1e6f, 2e6f, 2e6f);
		}

		// rect in screen pixels: scroll offset, then GUI.matrix on the corners (bounding box)
		internal static Rect ToScreen(Rect r)
		{
			float x0 = float.MaxValue, y0 = float.MaxValue, x1 = float.MinValue, y1 = float.MinValue;
			for (int i = 0; i < 4; i++)
			{
				Vector3 p = matrix.MultiplyPoint3x4(new Vector3(r.x + vOffset.x + (i & 1) * r.width, r.y + vOffset.y + (i >> 1) * r.height, 0));
				x0 = Mathf.Min(x0, p.x); y0 = Mathf.Min(y0, p.y); x1 = Mathf.Max(x1, p.x); y1 = Mathf.Max(y1, p.y);
			}
			return new Rect(x0, y0, x1 - x0, y1 - y0);
		}

		static bool Visible(Rect r) => r.x + vOffset.x < rClip.xMax && r.x + r.width + vOffset.x > rClip.x && r.y + vOffset.y < rClip.yMax && r.y + r.height + vOffset.y > rClip.y;

		static void Record(string kind, string name, string text, Rect r)
		{
			if (Event.current != null && Event.current.type == EventType.Repaint && Visible(r))
				GUIHost.LastFrame.Add(new GUIRecord { Kind = kind, Name = name, Text = text, Rect = ToScreen(r) });
		}

		static int NextId(out string strName) { strName = strNextName; strNextName = null; return ++nId; }

		static bool Hit(Rect r) => Visible(r) && ToScreen(r).Contains(Event.current.mousePosition);

		public static void DrawTexture(Rect position, Texture image) { if (image != null) Record("texture", image.name, null, position); }
		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords) { if (image != null) Record("texture", image.name, null, position); }
		public static void Label(Rect position, string text, GUIStyle style) => Record("label", null, text, position);
		public static void Box(Rect position, GUIContent content, GUIStyle style) => Record("box", style?.normal.background?.name, content?.text, position);

		public static bool Button(Rect position, string text)
		{
			int id = NextId(out _);
			Event e = Event.current;
			Record("button", null, text, position);
			if (e.type == EventType.MouseDown && Hit(position)) { nHot = id; e.Use(); }
			else if (e.type == EventType.MouseUp && nHot == id) { nHot = 0; bool bIn = Hit(position); e.Use(); return bIn; }
			return false;
		}

		public static string TextField(Rect position, string text, GUIStyle style) => TextField(position, text, -1, style);
		public static string TextArea(Rect position, string text, GUIStyle style) => TextField(position, text, -1, style);
		public static string TextField(Rect position, string text, int maxLength, GUIStyle style)
		{
			int id = NextId(out string strName);
			Event e = Event.current;
			text = text ?? "";
			if (e.type == EventType.MouseDown && Hit(position)) { nFocus = id; strFocusName = strName; bFocusTaken = true; e.Use(); }
			else if (e.type == EventType.KeyDown && nFocus == id && e.strTyped != null)
			{
				// Typed text is only appended at the end, and a queued key has no typed string, so
				// Backspace deletes nothing. Unity's text field edits at the cursor and deletes on
				// Backspace.
				text += e.strTyped;
				if (maxLength >= 0 && text.Length > maxLength) text = text.Substring(0, maxLength);
				e.Use();
			}
			Record("textfield", strName, text, position);
			return text;
		}

		public static void SetNextControlName(string name) => strNextName = name;
		public static string GetNameOfFocusedControl() => nFocus != 0 ? strFocusName ?? "" : "";

		/// <summary>
		/// viewRect is ignored and the scroll position comes back unchanged, since no scrollbars
		/// are drawn or dragged. In Unity the user can scroll the view, and the new position is
		/// returned.
		/// </summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			pScroll.Push((vOffset, rClip));
			rClip = new Rect(Mathf.Max(rClip.x, position.x + vOffset.x), Mathf.Max(rClip.y, position.y + vOffset.y), 0, 0)
				{ xMax = Mathf.Min(rClip.xMax, position.xMax + vOffset.x), yMax = Mathf.Min(rClip.yMax, position.yMax + vOffset.y) };
			vOffset += position.position - scrollPosition;
			return scrollPosition;
		}

		public static void EndScrollView() { if (pScroll.Count > 0) (vOffset, rClip) = pScroll.Pop(); }
	}

	public static class GUIUtility
	{
		// as Unity: the pivot is taken out of the scroll-view space, the new transform applied after GUI.matrix
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) => Around(pivotPoint, Quaternion.Euler(0, 0, angle), Vector3.one);
		public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint) => Around(pivotPoint, Quaternion.identity, new Vector3(scale.x, scale.y, 1));
		static void Around(Vector2 pivot, Quaternion q, Vector3 s)
		{
			Vector3 p = pivot + GUI.vOffset;
			GUI.matrix = Matrix4x4.TRS(p, q, s) * Matrix4x4.TRS(-p, Quaternion.identity, Vector3.one) * GUI.matrix;
		}
	}
}
