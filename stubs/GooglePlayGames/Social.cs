// Stand-in for Google Play Games for Unity and UnityEngine.Social (sign-in, leaderboards, achievements): a local player signs in at once; score and achievement reports succeed and are recorded in Local.Reports and the log; the UIs show nothing (their opening is recorded there too).
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;
namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser { string id { get; } string userName { get; } bool authenticated { get; } void Authenticate(Action<bool> callback); }
	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ShowAchievementsUI();
		void ShowLeaderboardUI();
	}

	public class Local : ISocialPlatform
	{
		internal class LocalUser : ILocalUser
		{
			public string id => "local";
			public string userName => "Player";
			public bool authenticated { get; internal set; }
			public void Authenticate(Action<bool> callback)
			{
				authenticated = true;
				callback?.Invoke(true);
			}
		}

		// Every report accepted and UI opened, in order, for tests: ("score", board, score), ("progress", achievement, percent) or ("ui", name, 0).
		public static readonly List<(string kind, string id, double value)> Reports = new List<(string kind, string id, double value)>();
		internal readonly LocalUser user = new LocalUser();
		public ILocalUser localUser => user;
		public void ReportScore(long score, string board, Action<bool> callback) => Report("score", board, score, callback);
		public void ReportProgress(string achievementID, double progress, Action<bool> callback) => Report("progress", achievementID, progress, callback);
		void Report(string kind, string id, double value, Action<bool> callback)
		{
			if (user.authenticated) Record((kind, id, value));
			callback?.Invoke(user.authenticated);
		}
		public void ShowAchievementsUI() => Record(("ui", "achievements", 0));
		public void ShowLeaderboardUI() => Record(("ui", "leaderboard", 0));
		static void Record((string kind, string id, double value) r)
		{
			Reports.Add(r);
			Debug.Log("Social: " + r.kind + " " + r.id + " " + r.value);
		}
	}
}
namespace UnityEngine
{
	public static class Social
	{
		public static ISocialPlatform Active { get; set; } = new Local();
		internal static void Reset() { Active = new Local(); GooglePlayGames.PlayGamesPlatform.Instance.user.authenticated = false; Local.Reports.Clear(); } // an app start (EngineHost.Reset)
		public static ILocalUser localUser => Active.localUser;
		public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => Active.ReportProgress(achievementID, progress, callback);
		public static void ShowAchievementsUI() => Active.ShowAchievementsUI();
		public static void ShowLeaderboardUI() => Active.ShowLeaderboardUI();
	}
}
namespace GooglePlayGames
{
	public class PlayGamesPlatform : Local
	{
		public static bool DebugLogEnabled { get; set; }
		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();
		public static PlayGamesPlatform Activate()
		{
			UnityEngine.Social.Active = Instance;
			return Instance;
		}
		public void SignOut() => user.authenticated = false;
	}
}
