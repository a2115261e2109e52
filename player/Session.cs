using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Text;
using UnityEngine;

namespace Player
{
	// One run of the game on a data folder: the host's part (Unity's) and the typed commands.
	public class Session
	{
		/// <summary>This run's own load of the game's scripts: their static fields start anew, as at an app start.</summary>
		public readonly Assembly Game;

		public Session(string strDataDir)
		{
			Directory.CreateDirectory(strDataDir);
			Game = new AssemblyLoadContext(null).LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, "Game.dll"));
			Scenes pScenes = new Scenes(Game);
			EngineHost.Reset(strDataDir);
			EngineHost.RegisterScene(0, pScenes.Loading);
			EngineHost.RegisterScene(1, pScenes.Street);
			EngineHost.LoadScene(0);
		}

		/// <summary>A static field of the game's scripts, e.g. Static("CALVILIO_GameView", "nScreenMode").</summary>
		public object Static(string strType, string strField) => Game.GetType(strType).GetField(strField, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);

		static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

		/// <summary>Runs one typed command and returns what it prints.</summary>
		public string Execute(string strLine)
		{
			string[] p = strLine.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (p.Length == 0)
				return "";
			try { return Run(strLine, p); }
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) { return "bad arguments: " + strLine.Trim() + "\n"; }
		}

		string Run(string strLine, string[] p)
		{
			switch (p[0])
			{
				case "frames": EngineHost.Frames(int.Parse(p[1])); return "";
				case "wait": EngineHost.Frames((int)Math.Round(F(p[1]) * 60)); return "";
				case "tap": Swipe(F(p[1]), F(p[2]), F(p[1]), F(p[2]), 0); return "";
				case "swipe": Swipe(F(p[1]), F(p[2]), F(p[3]), F(p[4]), 6); return "";
				case "key":
					if (p.Length < 2 || p[1] != "escape")
						return "unknown key\n";
					EngineHost.PressKey(KeyCode.Escape);
					EngineHost.Frames(2);
					return "";
				case "type": GUIHost.QueueText(strLine.Trim().Substring(4).Trim()); EngineHost.Frames(2); return "";
				case "press":
					if (!GUIHost.PressButton(strLine.Trim().Substring(5).Trim()))
						return "no button to press: " + strLine.Trim().Substring(5).Trim() + "\n";
					EngineHost.Frames(2);
					return "";
				case "tilt": EngineHost.SetAcceleration(new Vector3(F(p[1]), Input.acceleration.y, Input.acceleration.z)); EngineHost.Frame(); return "";
				case "screen": return Screen();
				case "quit": EngineHost.Quit(); return "";
			}
			return "unknown command: " + p[0] + " (frames N, wait S, tap X Y, swipe X1 Y1 X2 Y2, key escape, type TEXT, press NAME, tilt X, screen, quit)\n";
		}

		// a finger down at (x1,y1), moved over nMoves frames to (x2,y2), then up; screen pixels, origin top left
		static void Swipe(float x1, float y1, float x2, float y2, int nMoves)
		{
			int h = UnityEngine.Screen.height;
			Vector2 vPrev = new Vector2(x1, h - y1);
			EngineHost.SetTouches(new Touch(0, vPrev, Vector2.zero, TouchPhase.Began));
			GUIHost.QueueMouse(EventType.MouseDown, new Vector2(x1, y1));
			EngineHost.Frame();
			for (int i = 1; i <= nMoves; i++)
			{
				Vector2 vGui = new Vector2(x1 + (x2 - x1) * i / nMoves, y1 + (y2 - y1) * i / nMoves), v = new Vector2(vGui.x, h - vGui.y);
				EngineHost.SetTouches(new Touch(0, v, v - vPrev, TouchPhase.Moved));
				GUIHost.QueueMouse(EventType.MouseDrag, vGui);
				EngineHost.Frame();
				vPrev = v;
			}
			EngineHost.SetTouches(new Touch(0, new Vector2(x2, h - y2), Vector2.zero, TouchPhase.Ended));
			GUIHost.QueueMouse(EventType.MouseUp, new Vector2(x2, y2));
			EngineHost.Frames(2);
		}

		// what the last frame drew, one record a line; a label stroked by drawing it again a few pixels aside shows once
		string Screen()
		{
			var pLines = new System.Collections.Generic.List<GUIRecord>();
			foreach (GUIRecord r in GUIHost.LastFrame)
			{
				GUIRecord q = pLines.Count > 0 ? pLines[pLines.Count - 1] : null;
				if (q != null && q.Kind == r.Kind && q.Name == r.Name && q.Text == r.Text && Mathf.Abs(q.Rect.x - r.Rect.x) <= 6 && Mathf.Abs(q.Rect.y - r.Rect.y) <= 6 && q.Rect.size == r.Rect.size)
					pLines[pLines.Count - 1] = r;
				else
					pLines.Add(r);
			}
			StringBuilder sb = new StringBuilder();
			foreach (GUIRecord r in pLines)
				sb.AppendLine(r.ToString());
			foreach (string strSeen in Scene3D())
				sb.AppendLine(strSeen);
			return sb.ToString();
		}

		// what the main camera sees of the 3D scene, as the renderer would draw it: the active objects with a renderer or collider in its
		// view (a button's stars or a hero's bones go with their object), nearest first and at most 12, each with the screen rect its
		// collider (else its renderer) covers, clipped to the screen, which a tap at its middle reaches, and its distance ahead
		static System.Collections.Generic.IEnumerable<string> Scene3D()
		{
			Camera pCam = Camera.main;
			if (pCam == null)
				return new string[0];
			int w = UnityEngine.Screen.width, h = UnityEngine.Screen.height;
			var pSeen = new System.Collections.Generic.List<(float fDist, string strLine)>();
			foreach (GameObject g in EngineHost.AllGameObjects)
			{
				bool bWithParent = false;
				for (Transform t = g.transform.parent; t != null && !bWithParent; t = t.parent)
					bWithParent = Shows(pCam, t.gameObject);
				if (bWithParent || !Shows(pCam, g))
					continue;
				Collider pBox = g.GetComponents<Collider>().FirstOrDefault(c => c && c.enabled);
				Bounds b = pBox != null ? pBox.bounds : g.GetComponents<Renderer>().First(r => r && r.enabled).bounds;
				Vector3 v = pCam.WorldToScreenPoint(b.center);
				if (v.z < pCam.nearClipPlane || v.z > pCam.farClipPlane)
					continue;
				float x0 = v.x, x1 = v.x, y0 = h - v.y, y1 = h - v.y;
				for (int i = 0; i < 8; i++)
				{
					Vector3 c = pCam.WorldToScreenPoint(b.center + Vector3.Scale(b.extents, new Vector3((i & 1) * 2 - 1, (i & 2) - 1, (i & 4) / 2 - 1)));
					if (c.z > 0)
					{
						x0 = Mathf.Min(x0, c.x); x1 = Mathf.Max(x1, c.x); y0 = Mathf.Min(y0, h - c.y); y1 = Mathf.Max(y1, h - c.y);
					}
				}
				x0 = Mathf.Max(x0, 0); x1 = Mathf.Min(x1, w); y0 = Mathf.Max(y0, 0); y1 = Mathf.Min(y1, h);
				if (x0 <= x1 && y0 <= y1)
					pSeen.Add((v.z, string.Format(CultureInfo.InvariantCulture, "3d \"{0}\"{1}  [x={2:0.#} y={3:0.#} w={4:0.#} h={5:0.#}] {6:0.#} m", g.name, g.tag == "Untagged" ? "" : " tag " + g.tag, x0, y0, x1 - x0, y1 - y0, v.z)));
			}
			return pSeen.OrderBy(p => p.fDist).Take(12).Select(p => p.strLine);
		}

		static bool Shows(Camera pCam, GameObject g) => g.activeInHierarchy && (g.GetComponents<Collider>().Any(c => c && c.enabled)
			|| ((pCam.cullingMask & (1 << g.layer)) != 0 && g.GetComponents<Renderer>().Any(r => r && r.enabled)));
	}
}
