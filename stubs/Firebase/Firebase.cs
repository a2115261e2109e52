// Stand-in for Firebase for Unity (remote config, analytics): RemoteConfig keeps the defaults it is given and fetches nothing new (the fetch completes at once, status Failure); Analytics records nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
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
		static readonly Dictionary<string, object> defaults = new Dictionary<string, object>();
		public static ConfigInfo Info { get; } = new ConfigInfo();
		public static void SetDefaults(IDictionary<string, object> values)
		{
			defaults.Clear();
			foreach (KeyValuePair<string, object> kv in values) defaults[kv.Key] = kv.Value;
		}
		// No server is reached: nothing is fetched.
		public static Task FetchAsync()
		{
			Info.LastFetchStatus = LastFetchStatus.Failure;
			return Task.CompletedTask;
		}
		public static bool ActivateFetched() => false;
		public static ConfigValue GetValue(string key) => new ConfigValue(defaults.TryGetValue(key, out object v) ? v : null);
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
