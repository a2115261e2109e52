// Stand-in for UnityEngine (the Unity engine): IMGUI's GUIStyle, GUIStyleState, GUIContent, TextAnchor, FontStyle.
namespace UnityEngine
{
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public class GUIStyleState
	{
		public Color textColor = Color.black;
		public Texture2D background;
	}

	public class GUIContent
	{
		public string text;
		public static GUIContent none => new GUIContent("");
		public GUIContent(string text) { this.text = text; }
	}

	public class GUIStyle
	{
		public int fontSize;
		public Font font;
		public FontStyle fontStyle;
		public TextAnchor alignment;
		public bool wordWrap;
		public GUIStyleState normal = new GUIStyleState();

		// no font metrics here: an average glyph is 0.55 em wide and a line 1.2 em high (size 0 = the default 13)
		public Vector2 CalcSize(GUIContent content)
		{
			string[] lines = (content?.text ?? "").Split('\n');
			int nMax = 0;
			foreach (string s in lines) nMax = System.Math.Max(nMax, s.Length);
			float fSize = fontSize > 0 ? fontSize : 13;
			return new Vector2(nMax * fSize * 0.55f, lines.Length * fSize * 1.2f);
		}
	}
}
