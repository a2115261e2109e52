// Stand-in for the Facebook SDK for Unity (sign-in): Init succeeds, a login signs in one local player (its page hands the game over, EngineHost.HandOver) and is kept, as the SDK keeps
// its access token, in facebook_token.txt in the data folder until LogOut, so Init at the next start finds the player logged in; the Graph server is a plain file in the data folder, facebook.json, holding the player's
// friends and the app requests waiting for the player in the Graph API's shape (no file: no friends, no requests); app requests the game sends are kept there under "sent", a request the
// game deletes leaves it; no likes; shares and invites succeed with nothing sent anywhere. Every call is logged.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
namespace Facebook.Unity
{
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);
	public delegate void FacebookDelegate<T>(T result) where T : IResult;
	public enum HttpMethod { GET, POST, DELETE }
	public enum ShareDialogMode { AUTOMATIC, NATIVE, WEB, FEED }
	public enum OGActionType { SEND, ASKFOR, TURN }

	public interface IResult { string Error { get; } IDictionary<string, object> ResultDictionary { get; } string RawResult { get; } bool Cancelled { get; } }
	public interface ILoginResult : IResult { }
	public interface IGraphResult : IResult { }
	public interface IAppRequestResult : IResult { }
	public interface IShareResult : IResult { }
	public interface IAppInviteResult : IResult { }

	// One result type answers every call: the raw JSON, its dictionary, and the error when there is one.
	class Result : ILoginResult, IGraphResult, IAppRequestResult, IShareResult, IAppInviteResult
	{
		public Result(object body, string error = null)
		{
			Error = error;
			RawResult = JsonSerializer.Serialize(error == null ? body : new Dictionary<string, object> { { "error", new Dictionary<string, object> { { "message", error } } } });
			ResultDictionary = (IDictionary<string, object>)MiniJSON.Json.Deserialize(RawResult);
		}
		public string Error { get; }
		public IDictionary<string, object> ResultDictionary { get; }
		public string RawResult { get; }
		public bool Cancelled => false;
	}

	public class AccessToken
	{
		public static AccessToken CurrentAccessToken { get; internal set; }
		public string UserId { get; internal set; }
		public IEnumerable<string> Permissions { get; internal set; }
	}

	public static class Utilities
	{
		public static bool TryGetValue<T>(IDictionary<string, object> dictionary, string key, out T value)
		{
			bool found = dictionary.TryGetValue(key, out object o) && o is T;
			value = found ? (T)o : default;
			return found;
		}
	}

	public static class FB
	{
		// The one local player a login signs in.
		public static string LocalPlayerId = "100000000000001", LocalPlayerName = "Player";
		public static bool IsInitialized { get; private set; }
		public static bool IsLoggedIn => AccessToken.CurrentAccessToken != null;
		internal static void Reset() { IsInitialized = false; AccessToken.CurrentAccessToken = null; } // an app start (EngineHost.Reset)

		public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
		{
			UnityEngine.EngineHost.Later(() =>
			{
				IsInitialized = true;
				if (File.Exists(TokenPath))	// the login kept from an earlier start
					AccessToken.CurrentAccessToken = new AccessToken { UserId = LocalPlayerId, Permissions = File.ReadAllText(TokenPath).Split(',', StringSplitOptions.RemoveEmptyEntries) };
				UnityEngine.Debug.Log("Facebook: init, " + (IsLoggedIn ? "logged in" : "logged out"));
				onInitComplete?.Invoke();
			});
		}
		public static void ActivateApp() { }
		public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null) => LogIn(permissions, callback);
		public static void LogInWithPublishPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null) => LogIn(permissions, callback);
		static void LogIn(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
		{
			List<string> granted = (AccessToken.CurrentAccessToken?.Permissions ?? new string[0]).Union(permissions ?? new string[0]).ToList();
			AccessToken.CurrentAccessToken = new AccessToken { UserId = LocalPlayerId, Permissions = granted };
			File.WriteAllText(TokenPath, string.Join(",", granted));
			UnityEngine.EngineHost.HandOver();	// the login's page is another app: the game pauses and comes back
			callback?.Invoke(new Result(new Dictionary<string, object> { { "user_id", LocalPlayerId }, { "granted_permissions", granted } }));
		}
		public static void LogOut() { AccessToken.CurrentAccessToken = null; File.Delete(TokenPath); }

		/// <summary>The access token kept on the device: the granted permissions, comma-separated.</summary>
		const string TokenFile = "facebook_token.txt";
		static string TokenPath => Path.Combine(UnityEngine.Application.persistentDataPath, TokenFile);

		/// <summary>The Graph server's data: this file in the data folder, {"friends": [{"id", "first_name"}], "apprequests": [{"id", "from": {"id", "name"}, "data", "message"}]}.</summary>
		public const string GraphFile = "facebook.json";
		static string GraphPath => Path.Combine(UnityEngine.Application.persistentDataPath, GraphFile);
		static JsonObject Graph() => File.Exists(GraphPath) ? JsonNode.Parse(File.ReadAllText(GraphPath)).AsObject() : new JsonObject();
		static JsonArray List(JsonObject graph, string name) => graph[name] as JsonArray ?? (JsonArray)(graph[name] = new JsonArray());
		static void Save(JsonObject graph) => File.WriteAllText(GraphPath, graph.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));

		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
		{
			string path = query.TrimStart('/').Split('?')[0];
			JsonObject graph = Graph();
			JsonNode item = List(graph, "friends").Concat(List(graph, "apprequests")).FirstOrDefault(n => (string)n["id"] == path); // a friend or a request by its id
			Result r;
			if (!IsLoggedIn) r = new Result(null, "No active session");
			else if (method == HttpMethod.GET && (path == "me" || path == LocalPlayerId))
				r = new Result(new Dictionary<string, object> { { "id", LocalPlayerId }, { "first_name", LocalPlayerName } });
			else if (method == HttpMethod.GET && (path == "me/friends" || path == "me/apprequests"))
				r = new Result(new JsonObject { ["data"] = List(graph, path.Substring(3)).DeepClone() });
			else if (method == HttpMethod.GET && path.StartsWith("me/"))
				r = new Result(new Dictionary<string, object> { { "data", new List<object>() } });
			else if (method == HttpMethod.GET && item != null && item["first_name"] != null)
				r = new Result(item);
			else if (method == HttpMethod.DELETE && item != null && List(graph, "apprequests").Remove(item))
			{
				Save(graph);
				r = new Result(new Dictionary<string, object> { { "success", true } });
			}
			else r = new Result(null, "Unsupported " + method + " request: " + path);
			UnityEngine.Debug.Log("Facebook: " + method + " " + query + " -> " + r.RawResult);
			callback?.Invoke(r);
		}

		public static void ShareLink(Uri contentURL = null, string contentTitle = "", string contentDescription = "", Uri photoURL = null, FacebookDelegate<IShareResult> callback = null)
		{
			UnityEngine.Debug.Log("Facebook: share " + contentURL);
			callback?.Invoke(new Result(new Dictionary<string, object>()));
		}

		// A request to chosen friends is kept in the Graph file's "sent" list; with no recipients (the SDK's friend picker) nothing is sent. The answer names the recipients.
		public static void AppRequest(string message, OGActionType? actionType = null, string objectId = null, IEnumerable<string> to = null, IEnumerable<object> filters = null, string data = "", string title = "", FacebookDelegate<IAppRequestResult> callback = null)
		{
			var body = new Dictionary<string, object>();
			if (to != null && to.Any())
			{
				JsonObject graph = Graph();
				JsonArray sent = List(graph, "sent");
				body["request"] = LocalPlayerId + "_" + (sent.Count + 1);
				body["to"] = string.Join(",", to);
				sent.Add(new JsonObject { ["id"] = (string)body["request"], ["to"] = (string)body["to"], ["data"] = data, ["message"] = message });
				Save(graph);
			}
			UnityEngine.Debug.Log("Facebook: app request \"" + message + "\" (" + data + ") to " + (body.ContainsKey("to") ? body["to"] : "nobody"));
			callback?.Invoke(new Result(body));
		}

		public static class Mobile
		{
			public static ShareDialogMode ShareDialogMode { get; set; }
			public static void AppInvite(Uri appLinkUrl, Uri previewImageUrl = null, FacebookDelegate<IAppInviteResult> callback = null)
			{
				UnityEngine.Debug.Log("Facebook: app invite " + appLinkUrl);
				callback?.Invoke(new Result(new Dictionary<string, object> { { "didComplete", true } }));
			}
		}
	}
}
