using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A web page shown over the game (more games, the like page, the privacy policy) through the web-view
/// plug-in, inside margins given on the 320 x 480 reference screen; the title image and the close
/// button sit in the top margin.
/// </summary>
public class webView
{
	public WebViewObject webViewObject;
	private float fLeft, fTop, fRight, fBottom;

	public webView(CALVILIO_Textures pTextures, string sTitle)
	{
		if (pTextures != null && sTitle != null)
		{
			pTextures.LoadTexture(sTitle);
		}
	}

	public void setWebViewMargins(float _left, float _top, float _right, float _bottom)
	{
		fLeft = _left;
		fTop = _top;
		fRight = _right;
		fBottom = _bottom;
	}

	// Top right, just above the page.
	public Rect getCloseBtnPos()
	{
		return new Rect(Screen.width - CALVILIO_UIcommonFunc.ScaleX(fRight + 36), CALVILIO_UIcommonFunc.ScaleY(fTop - 40), CALVILIO_UIcommonFunc.ScaleX(36), CALVILIO_UIcommonFunc.ScaleY(36));
	}

	public bool isInstalledApp(string sBundleID)
	{
		AndroidJavaObject pActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
		return pActivity.Call<AndroidJavaObject>("getPackageManager").Call<AndroidJavaObject>("getLaunchIntentForPackage", sBundleID) != null;
	}

	// The maker's apps (iosBundleId, under the package prefix of the game's own id) found on the phone,
	// joined with "~", as the more-games page takes them.
	public string androidInstalledApps()
	{
		string sPrefix = CALVILIO_Constants.androidRateAppID.Substring(0, CALVILIO_Constants.androidRateAppID.LastIndexOf('.') + 1);
		List<string> pInstalled = new List<string>();
		foreach (string sID in CALVILIO_Constants.iosBundleId)
		{
			if (isInstalledApp(sPrefix + sID))
			{
				pInstalled.Add(sID);
			}
		}
		return string.Join("~", pInstalled.ToArray());
	}

	public IEnumerator LoadUrl(string sUrl)
	{
		if (webViewObject == null)
		{
			webViewObject = new GameObject("WebViewObject").AddComponent<WebViewObject>();
			webViewObject.Init();
			// The plug-in is ready a frame after Init.
			yield return null;
		}
		webViewObject.SetMargins((int)CALVILIO_UIcommonFunc.ScaleX(fLeft), (int)CALVILIO_UIcommonFunc.ScaleY(fTop), (int)CALVILIO_UIcommonFunc.ScaleX(fRight), (int)CALVILIO_UIcommonFunc.ScaleY(fBottom));
		webViewObject.SetVisibility(true);
		webViewObject.LoadURL(sUrl);
	}

	public void OnClose()
	{
		if (webViewObject != null)
		{
			webViewObject.SetVisibility(false);
		}
	}

	public void draw(CALVILIO_Textures pTextures, string sTitle)
	{
		if (webViewObject == null || !webViewObject.GetVisibility())
		{
			return;
		}
		Rect rectClose = getCloseBtnPos();
		pTextures.DrawTexture(sTitle, new Rect(CALVILIO_UIcommonFunc.ScaleX(fLeft), rectClose.y, rectClose.x - CALVILIO_UIcommonFunc.ScaleX(fLeft), rectClose.height), false);
		pTextures.DrawTexture(CALVILIO_Constants._CloseRect, rectClose, false);
	}
}
