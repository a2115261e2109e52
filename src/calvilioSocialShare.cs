using System;
using UnityEngine;

/// <summary>
/// Hands a share to the phone's apps through their share links (WhatsApp, Twitter, mail, SMS, Google+),
/// then tells the caller it was handed over. A missing WhatsApp raises the not-installed alert instead.
/// </summary>
public class calvilioSocialShare
{
	// The text of the not-installed alert (CALVILIO_GameView.drawAllShareCheckingAlert).
	public string appInstalledMsg;

	public void shareToWhatsApp(string sTitle, string sMsg, string sUrl, Action onShared)
	{
		if (!CALVILIO_GameView.pMoregame.isInstalledApp("com.whatsapp"))
		{
			appInstalledMsg = CALVILIO_Constants.WhatsAppNotInstall;
			CALVILIO_GameView.bAppNotInstalledAlert = true;
			CALVILIO_GameView.bChaseLock_Alpha = false;
			CALVILIO_GameView.fChaseLockAlert_StartTime = Time.time;
			return;
		}
		openShare("whatsapp://send?text=" + Uri.EscapeDataString(sMsg + " " + sUrl), onShared);
	}

	public void shareToTwitter(string sTitle, string sMsg, string sUrl, Action onShared)
	{
		openShare("https://twitter.com/intent/tweet?text=" + Uri.EscapeDataString(sMsg) + "&url=" + Uri.EscapeDataString(sUrl), onShared);
	}

	public void shareToMail(string sTo, string sSubject, string sBody, Action onShared)
	{
		openShare("mailto:" + sTo + "?subject=" + Uri.EscapeDataString(sSubject) + "&body=" + Uri.EscapeDataString(sBody), onShared);
	}

	public void shareToMessage(string sTo, string sMsg, Action onShared)
	{
		openShare("sms:" + sTo + "?body=" + Uri.EscapeDataString(sMsg), onShared);
	}

	public void shareToGooglePluse(string sTitle, string sMsg, string sUrl)
	{
		openShare("https://plus.google.com/share?url=" + Uri.EscapeDataString(sUrl), null);
	}

	private void openShare(string sShareUrl, Action onShared)
	{
		Application.OpenURL(sShareUrl);
		if (onShared != null)
		{
			onShared();
		}
	}
}
