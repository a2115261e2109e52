// Stand-in for the unity-webview plug-in (WebViewObject): opens nothing, records the last URL asked (LastURL, and the log), and reports itself as shown or hidden as it was last set.
using System;
using UnityEngine;
public class WebViewObject : MonoBehaviour
{
	public static string LastURL;
	bool visible;
	public void Init(Action<string> cb = null, bool transparent = false, string ua = "", Action<string> err = null, Action<string> httpErr = null, Action<string> ld = null) { }
	public void LoadURL(string url) { LastURL = url; Debug.Log("WebView " + url); }
	public void SetMargins(int left, int top, int right, int bottom) { }
	public void SetVisibility(bool v) => visible = v;
	public bool GetVisibility() => visible;
}
