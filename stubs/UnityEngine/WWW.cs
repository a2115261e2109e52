// Stand-in for UnityEngine (the Unity engine): WWW and WWWForm. The game studio's pages answer through their stand-in (StudioServers, from files in the data folder); any other server
// (and any packaged jar asset) is not reachable, so that request ends with an error and no data. A network request finishes a frame later, a jar asset at once.
using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace UnityEngine
{
	public class WWW : CustomYieldInstruction
	{
		public string url { get; }
		readonly string reply;
		readonly int frame = Time.frameCount;
		public WWW(string url) : this(url, null) { }
		public WWW(string url, WWWForm form)
		{
			this.url = url;
			reply = StudioServers.Servers.Answer(url, form?.fields);
			error = reply != null ? null : url.StartsWith("jar:") ? "File not found: " + url : "Cannot resolve destination host";
			Debug.Log("WWW " + url + (form == null ? "" : " " + string.Join("&", form.fields.Select(kv => kv.Key + "=" + kv.Value))) + ": " + (error ?? reply.Replace("\n", " | ")));
		}
		public override bool keepWaiting => !url.StartsWith("jar:") && Time.frameCount == frame;	// over the network, an answer or a failure comes a frame later at the soonest
		public bool isDone => !keepWaiting;
		public float progress => 1;
		public string error { get; }
		public string text => reply ?? "";
		public byte[] bytes => Encoding.UTF8.GetBytes(text);
		public static string EscapeURL(string s) => System.Uri.EscapeDataString(s);
		public Texture2D texture => new Texture2D(8, 8) { name = url };
	}

	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string k, string v) => fields.Add(new KeyValuePair<string, string>(k, v ?? ""));
		public void AddField(string k, int v) => AddField(k, v.ToString());
	}
}
