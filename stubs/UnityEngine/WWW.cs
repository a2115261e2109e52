// Stand-in for UnityEngine (the Unity engine): WWW and WWWForm. No server (and no packaged jar asset) is reachable: every request is done at once with an error and no data.
using System.Collections.Generic;
using System.Text;
namespace UnityEngine
{
	public class WWW : CustomYieldInstruction
	{
		public string url { get; }
		public WWW(string url) { this.url = url; error = url.StartsWith("jar:") ? "File not found: " + url : "Cannot resolve destination host"; Debug.Log("WWW " + url + ": " + error); }
		public WWW(string url, WWWForm form) : this(url) { }
		public override bool keepWaiting => false;
		public bool isDone => true;
		public float progress => 1;
		public string error { get; }
		public string text => "";
		public byte[] bytes => new byte[0];
		public static string EscapeURL(string s) => System.Uri.EscapeDataString(s);
		public Texture2D texture => new Texture2D(8, 8) { name = url };
	}

	public class WWWForm
	{
		readonly StringBuilder sb = new StringBuilder();
		public void AddField(string k, string v) { if (sb.Length > 0) sb.Append('&'); sb.Append(System.Uri.EscapeDataString(k)).Append('=').Append(System.Uri.EscapeDataString(v ?? "")); }
		public void AddField(string k, int v) => AddField(k, v.ToString());
		public byte[] data => Encoding.UTF8.GetBytes(sb.ToString());
	}
}
