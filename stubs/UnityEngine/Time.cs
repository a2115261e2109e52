// Stand-in for UnityEngine (the Unity engine): Time at a fixed 1/60 s frame, Random seeded anew at each start (InitState sets a seed), Debug log.
using System;
namespace UnityEngine
{
	public static class Time
	{
		internal const float Frame = 1f / 60f;
		internal static double t, unscaled, fixedT, levelStart;
		public static float timeScale = 1;
		public static float fixedDeltaTime = Frame;
		public static int frameCount { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		/// <summary>
		/// It is simply deltaTime here, while Unity smooths it over recent frames.
		/// </summary>
		public static float smoothDeltaTime => deltaTime;
		public static float time => (float)t;
		public static double timeAsDouble => t;
		public static float timeSinceLevelLoad => (float)(t - levelStart);
		internal static void Reset() { t = unscaled = fixedT = levelStart = 0; timeScale = 1; fixedDeltaTime = Frame; frameCount = 0; deltaTime = unscaledDeltaTime = 0; }
		/// <summary>
		/// Every frame lasts a fixed 1/60 s times timeScale, unlike Unity, whose deltaTime follows
		/// real frame time.
		/// </summary>
		internal static void Advance() { frameCount++; unscaledDeltaTime = Frame; deltaTime = Frame * timeScale; t += deltaTime; unscaled += Frame; }
	}

	public static class Random
	{
		static System.Random r = new System.Random();
		public static void InitState(int seed) { r = new System.Random(seed); }
		public static float value => (float)r.NextDouble();
		public static float Range(float a, float b) => a + (b - a) * (float)r.NextDouble();
		public static int Range(int a, int b) => a < b ? r.Next(a, b) : a;
	}


	public static class Debug
	{
		internal static readonly bool on = Environment.GetEnvironmentVariable("UNITY_LOG") == "1";
		static void W(string k, object m) { if (on) Console.Error.WriteLine(k + m); }
		public static void Log(object m) => W("", m);
		public static void Log(object m, Object ctx) => W("", m);
		public static void LogWarning(object m) => W("Warning: ", m);
		public static void LogWarning(object m, Object ctx) => W("Warning: ", m);
		public static void LogError(object m) => W("Error: ", m);
		public static void LogError(object m, Object ctx) => W("Error: ", m);
	}
}
