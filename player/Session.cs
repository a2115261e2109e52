using System;
using System.Globalization;
using System.IO;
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
			return sb.ToString();
		}
	}
}
