// Stand-in for Firebase for Unity (remote config, analytics): RemoteConfig's server is a plain file in the data folder, remoteconfig.txt (one key=value a line): FetchAsync reads it when it is there (status Success, else Failure), ActivateFetched applies what was fetched, GetValue answers the applied value or the default; Analytics records nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
namespace Firebase.RemoteConfig
{
	public enum LastFetchStatus { Success, Failure, Pending }
	public class ConfigInfo { public LastFetchStatus LastFetchStatus { get; internal set; } = LastFetchStatus.Pending; }
	public struct ConfigValue
	{
		readonly object value;
		internal ConfigValue(object value) { this.value = value; }
		public double DoubleValue => value == null ? 0 : Convert.ToDouble(value, CultureInfo.InvariantCulture);
	}

	public static class FirebaseRemoteConfig
	{
		/// <summary>The config server's values: this file in the data folder, one key=value a line (e.g. back_method=1).</summary>
		public const string ServerFile = "remoteconfig.txt";
		static readonly Dictionary<string, object> defaults = new Dictionary<string, object>(), active = new Dictionary<string, object>();
		static Dictionary<string, string> fetched;
		public static ConfigInfo Info { get; } = new ConfigInfo();
		internal static void Reset() { lock (active) { defaults.Clear(); active.Clear(); fetched = null; Info.LastFetchStatus = LastFetchStatus.Pending; } } // an app start (EngineHost.Reset)
		public static void SetDefaults(IDictionary<string, object> values)
		{
			lock (active)
			{
				defaults.Clear();
				foreach (KeyValuePair<string, object> kv in values) defaults[kv.Key] = kv.Value;
			}
		}
		public static Task FetchAsync()
		{
			string path = Path.Combine(UnityEngine.Application.persistentDataPath, ServerFile);
			lock (active)
			{
				fetched = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=', 2)).Where(p => p.Length == 2).ToDictionary(p => p[0].Trim(), p => p[1].Trim()) : null;
				Info.LastFetchStatus = fetched != null ? LastFetchStatus.Success : LastFetchStatus.Failure;
				UnityEngine.Debug.Log("RemoteConfig: fetched " + (fetched != null ? string.Join(", ", fetched.Select(kv => kv.Key + "=" + kv.Value)) + " from " + ServerFile : "nothing, no " + ServerFile));
			}
			return Task.CompletedTask;
		}
		public static bool ActivateFetched()
		{
			lock (active)
			{
				if (fetched == null) return false;
				foreach (KeyValuePair<string, string> kv in fetched) active[kv.Key] = kv.Value;
				fetched = null;
				return true;
			}
		}
		public static ConfigValue GetValue(string key) { lock (active) return new ConfigValue(active.TryGetValue(key, out object v) || defaults.TryGetValue(key, out v) ? v : null); }
	}
}
namespace Firebase.Analytics
{
	public class Parameter
	{
		public Parameter(string name, string value) { }
		public Parameter(string name, long value) { }
		public Parameter(string name, double value) { }
	}
	public static class FirebaseAnalytics
	{
		public static void LogEvent(string name) { }
		public static void LogEvent(string name, params Parameter[] parameters) { }
	}
}
