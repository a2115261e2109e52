// Stand-in for UnityEngine (the Unity engine): Application, Screen, SystemInfo, Handheld, QualitySettings, RenderSettings, LayerMask.
using System.Collections.Generic;
namespace UnityEngine
{
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public enum SystemLanguage { English = 10, French = 14, German = 15, Japanese = 22, Portuguese = 28, Spanish = 34, Unknown = 42 }

	public static class Application
	{
		public static string persistentDataPath { get; internal set; } = System.IO.Path.GetTempPath();
		public static string dataPath => "/data/app/base.apk";
		public static string version = "1.0.0";
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		/// <summary>The phone is online but none of the game's servers answer (see WWW).</summary>
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static int targetFrameRate = -1;
		/// <summary>Every URL the game asked to open, in order; opening one hands the game over to another app (EngineHost.HandOver).</summary>
		public static readonly List<string> OpenedURLs = new List<string>();
		public static bool quitRequested { get; internal set; }
		public static void OpenURL(string url) { OpenedURLs.Add(url); Debug.Log("OpenURL " + url); EngineHost.HandOver(); }
		/// <summary>
		/// This only sets quitRequested and the player keeps running, unlike Unity, where Quit ends
		/// the application.
		/// </summary>
		public static void Quit() { quitRequested = true; }
		internal static void Reset(string path) { persistentDataPath = path; OpenedURLs.Clear(); quitRequested = false; targetFrameRate = -1; }
	}

	public static class Screen
	{
		/// <summary>
		/// The screen is a fixed 640 by 960, unlike Unity, which reports the display's real size.
		/// </summary>
		public static int width => 640;
		public static int height => 960;
		public static bool fullScreen = true;
	}


	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier => "0000000000000000";
	}

	public static class Handheld
	{
		public static void StartActivityIndicator() { }
		public static void StopActivityIndicator() { }
	}

	public static class QualitySettings
	{
		static int level = 2;
		public static int GetQualityLevel() => level;
		public static void SetQualityLevel(int i, bool applyExpensive = true) { level = i; }
	}

	public enum FogMode { Linear = 1, Exponential, ExponentialSquared }
	public static class RenderSettings
	{
		public static bool fog;
		public static Color fogColor = Color.gray;
		public static FogMode fogMode = FogMode.ExponentialSquared;
		public static float fogDensity = 0.01f, fogStartDistance, fogEndDistance = 300;
	}

	public struct LayerMask
	{
		public int value;
		static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		public static int NameToLayer(string n) { int i = System.Array.IndexOf(names, n); return i >= 0 ? i : EngineHost.Layer(n); }
		public static implicit operator int(LayerMask m) => m.value;
		public static implicit operator LayerMask(int v) => new LayerMask { value = v };
	}
}
