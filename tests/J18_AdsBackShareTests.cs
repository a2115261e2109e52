using System;
using System.IO;
using System.Linq;
using Firebase.RemoteConfig;
using GoogleMobileAds.Api;
using Player;
using UnityEngine;
using Xunit;

static class J18_Start
{
	// A fresh data folder; strPrefs (the game's own PlayerPrefs keys, as a PlayerPrefs.json "strings"/"ints" body) stands for state an earlier run left,
	// strRemoteConfig for what the remote config server sends (its stand-in's file)
	public static Session Open(out string strDir, string strPrefs = null, string strRemoteConfig = null)
	{
		strDir = Path.Combine(Path.GetTempPath(), "j18_" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(strDir);
		if (strPrefs != null)
			File.WriteAllText(Path.Combine(strDir, "PlayerPrefs.json"), "{" + strPrefs + "}");
		if (strRemoteConfig != null)
			File.WriteAllText(Path.Combine(strDir, FirebaseRemoteConfig.ServerFile), strRemoteConfig);
		Session pSession = new Session(strDir);
		pSession.Execute("frames 600");
		pSession.Execute("tap 326 578");	// the privacy alert's OK
		pSession.Execute("frames 90");
		return pSession;
	}
	public static void Close(Session pSession, string strDir)
	{
		pSession.Execute("quit");
		Directory.Delete(strDir, true);
	}
	// the first-install ad grace (300 s on the clock) is over: playerPref_AdsIgonreFirstInstall = 1, in the game's encoding
	public const string GraceOver = "\"mfoicjwaef3485esldjfcb\":\"1@2993293811\"";
	// the tutorial missions are done (playerPref_Tutorial = 1), so the chase is open: playing them takes long
	public const string ChaseOpen = "\"strings\":{\"gavh4ieghnvfcs5e\":\"1@2993293811\"}";
	public static int Mode(Session pSession) => (int)pSession.Static("CALVILIO_GameView", "nScreenMode");
}

public class J18_AdsTests
{
	[Fact]
	public void StartupInterstitialThenVideoGivesALife()
	{
		// a second run with 3 of 12 lives left (playerPref_currentLifeCount = 3): playing them away takes long
		Session pSession = J18_Start.Open(out string strDir, "\"strings\":{" + J18_Start.GraceOver + ",\"aw0eiufcv32bn6\":\"3@2997619189\"}");
		Assert.Equal(new[] { "InterstitialAd" }, FullScreenAd.Shown);	// the startup interstitial
		pSession.Execute("tap 583 156");	// home's watch-video button opens the store's free tab
		pSession.Execute("frames 90");
		Assert.Contains("label \"Watch\"", pSession.Execute("screen"));
		pSession.Execute("tap 540 245");
		pSession.Execute("frames 30");
		Assert.Equal(new[] { "InterstitialAd", "RewardBasedVideoAd" }, FullScreenAd.Shown);
		Assert.Contains("label \"4\"  [x=80", pSession.Execute("screen"));
		// back home: an interstitial waits its 3 minutes after the last ad
		pSession.Execute("key escape");
		pSession.Execute("frames 60");
		Assert.Equal(0, J18_Start.Mode(pSession));
		Assert.Equal(2, FullScreenAd.Shown.Count);
		J18_Start.Close(pSession, strDir);
	}

	static int ShopAndBack(Session pSession)
	{
		pSession.Execute("tap 90 885");
		pSession.Execute("frames 90");
		pSession.Execute("key escape");
		pSession.Execute("frames 60");
		return FullScreenAd.Shown.Count(s => s == "InterstitialAd");
	}

	// the server's interval of 0 minutes (kInetrShowIntervel, as a fetch saves it): every return home may show one
	const string strNoInterval = "\"ints\":{\"kInetrShowIntervel\":0}";

	[Fact]
	public void InterstitialsWaitForTheGraceAndStopWhenAdsAreRemoved()
	{
		Session pSession = J18_Start.Open(out string strDir, strNoInterval);
		Assert.Equal(0, ShopAndBack(pSession));	// a first install: no ad in its first 5 minutes
		J18_Start.Close(pSession, strDir);

		pSession = J18_Start.Open(out strDir, strNoInterval + ",\"strings\":{" + J18_Start.GraceOver + "}");
		Assert.Equal(2, ShopAndBack(pSession));
		try
		{
			UnityEngine.Purchasing.StoreStandIn.AnswerPaidForTests = true;
			pSession.Execute("tap 90 885");
			pSession.Execute("frames 90");
			pSession.Execute("tap 540 245");	// buy the first store item: any purchase removes ads
			pSession.Execute("frames 30");
		}
		finally { UnityEngine.Purchasing.StoreStandIn.AnswerPaidForTests = false; }
		pSession.Execute("key escape");
		pSession.Execute("frames 60");
		Assert.Equal(2, ShopAndBack(pSession));
		J18_Start.Close(pSession, strDir);
	}

	[Fact]
	public void AfterAShareTheNextInterstitialShows()
	{
		// the share hands the game to WhatsApp and back (OnApplicationPause), which lets ads show again
		Session pSession = J18_Start.Open(out string strDir, strNoInterval + ",\"strings\":{" + J18_Start.GraceOver + "}");
		pSession.Execute("tap 588 440");	// home's share alert: WhatsApp
		pSession.Execute("frames 90");
		pSession.Execute("tap 160 380");
		pSession.Execute("frames 10");
		pSession.Execute("key escape");
		pSession.Execute("frames 120");
		Assert.Equal(2, ShopAndBack(pSession));	// the startup one and the one on coming home
		J18_Start.Close(pSession, strDir);
	}
}

public class J18_RunAdsTests
{
	static int Count(Session pSession, string strField) => (int)pSession.Static("CALVILIO_Constants", strField);

	static void ChaseUntil(Session pSession, int nMode)
	{
		pSession.Execute("tap 504 722");	// Chase
		for (int i = 0; i < 300 && J18_Start.Mode(pSession) != nMode; i++)	// a robber caught on the way is let go on with; the survive alert is declined (back)
			foreach (string strCommand in J18_Start.Mode(pSession) == 4 ? new[] { "frames 60", "tap 564 420", "frames 90", "tap 320 700" } : J18_Start.Mode(pSession) == 3 ? new[] { "frames 30", "key escape", "frames 10" } : new[] { "frames 10" })
				pSession.Execute(strCommand);
		Assert.Equal(nMode, J18_Start.Mode(pSession));
		pSession.Execute("frames 90");
	}

	[Fact]
	public void VideoDoublesTheCoins()
	{
		Session pSession = J18_Start.Open(out string strDir, J18_Start.ChaseOpen);
		ChaseUntil(pSession, 5);	// not revived: the chase-over screen
		int nCoins = Count(pSession, "nNoOfCollectedCoins"), nTotal = Count(pSession, "nTotNoOfCoins");
		pSession.Execute("tap 542 772");	// the coins' video
		pSession.Execute("frames 120");
		Assert.Equal(nTotal + nCoins, Count(pSession, "nTotNoOfCoins"));
		Assert.Contains("label \"" + 2 * nCoins + "\"  [x=447", pSession.Execute("screen"));
		J18_Start.Close(pSession, strDir);
	}
}

public class J19_BackTests
{
	static bool Flag(Session pSession, string strField) => (bool)pSession.Static("CALVILIO_GameView", strField);

	[Fact]
	public void BackClosesEachScreenAndMinimisesFromHome()
	{
		Session pSession = J18_Start.Open(out string strDir);
		// tap, wait, back: the flag or screen it opened is closed again
		foreach (var (strTap, strFlag) in new[] { ("602 42", "bHS_settings"), ("588 440", "bHS_allshare"), ("40 45", "bleaderboardHSbtnClick"), ("272 76", "bHS_mailbox"),
			("60 166", "bHS_moregames"), ("318 30", "bNoMoreLiveAlert"), ("578 310", "bLuckyWheel"), ("320 780", "bShowNickName"), ("90 885", null), ("315 891", null) })
		{
			pSession.Execute("tap " + strTap);
			pSession.Execute("frames 90");
			Assert.True(strFlag == null ? J18_Start.Mode(pSession) != 0 : Flag(pSession, strFlag), strTap);
			pSession.Execute("key escape");
			pSession.Execute("frames 90");
			Assert.True(strFlag == null || !Flag(pSession, strFlag), strTap);
			Assert.Equal(0, J18_Start.Mode(pSession));
		}
		// the map (after a nickname): back goes home
		foreach (string strCmd in new[] { "tap 320 780", "frames 90", "tap 320 453", "type Robin", "tap 320 517", "frames 240" })
			pSession.Execute(strCmd);
		Assert.Equal(9, J18_Start.Mode(pSession));
		pSession.Execute("key escape");
		pSession.Execute("frames 90");
		Assert.Equal(0, J18_Start.Mode(pSession));
		// back_method is 0 (the remote config default): home's back minimises the app
		int nCalls = AndroidJavaObject.Calls.Count;
		pSession.Execute("key escape");
		Assert.Contains("com.unity3d.player.UnityPlayer.currentActivity.moveTaskToBack(True)", AndroidJavaObject.Calls.Skip(nCalls));
		Assert.False(Flag(pSession, "bExitAlert"));
		J18_Start.Close(pSession, strDir);
	}

	[Fact]
	public void ExitAlertWhenBackMethodAsksForIt()
	{
		Session pSession = J18_Start.Open(out string strDir, null, "back_method=1\n");	// the remote config server sends a back_method of 1
		pSession.Execute("key escape");
		pSession.Execute("frames 90");
		Assert.Contains("label \"Are you sure you want to leave?\"", pSession.Execute("screen"));
		pSession.Execute("key escape");	// a second back closes it
		pSession.Execute("frames 90");
		Assert.False(Flag(pSession, "bExitAlert"));
		pSession.Execute("key escape");
		pSession.Execute("frames 90");
		pSession.Execute("tap 210 530");	// Cancel
		pSession.Execute("frames 90");
		Assert.False(Flag(pSession, "bExitAlert"));
		Assert.Equal(0, J18_Start.Mode(pSession));
		J18_Start.Close(pSession, strDir);
	}

	[Fact]
	public void BackPausesAndResumesTheRun()
	{
		Session pSession = J18_Start.Open(out string strDir, J18_Start.ChaseOpen);
		pSession.Execute("tap 504 722");	// Chase
		pSession.Execute("frames 400");
		Assert.Equal(1, J18_Start.Mode(pSession));
		pSession.Execute("key escape");
		pSession.Execute("frames 30");
		Assert.Equal(2, J18_Start.Mode(pSession));
		Assert.Contains("label \"Paused\"", pSession.Execute("screen"));
		pSession.Execute("key escape");
		pSession.Execute("frames 30");
		Assert.Equal(8, J18_Start.Mode(pSession));	// the resume countdown
		J18_Start.Close(pSession, strDir);
	}
}

public class J20_ShareTests
{
	[Fact]
	public void SharesOpenTheAppsAndGiveLivesOnceTheWaitIsOver()
	{
		// a WhatsApp share an earlier run left pending (pendingwhatsAppShare = 1), made long ago: waiting 30 s on the clock takes long
		Session pSession = J18_Start.Open(out string strDir, "\"strings\":{\"pendingwhatsAppShare\":\"1@2993293811\"}");
		Assert.Contains("label \"13\"  [x=290", pSession.Execute("screen"));
		// the lives alert's Get Free opens the free tab: its WhatsApp row
		foreach (string strTap in new[] { "318 30", "414 680", "540 700" })
		{
			pSession.Execute("tap " + strTap);
			pSession.Execute("frames 90");
		}
		Assert.Contains("label \"Processing...\"  [x=150 y=696", pSession.Execute("screen"));
		pSession.Execute("key escape");
		pSession.Execute("frames 60");
		pSession.Execute("tap 588 440");	// home's share alert: Twitter, mail, SMS
		pSession.Execute("frames 90");
		foreach (string strTap in new[] { "480 380", "160 560", "480 560" })
		{
			pSession.Execute("tap " + strTap);
			pSession.Execute("frames 10");
		}
		Assert.Equal(new[] { "whatsapp://send?text=", "https://twitter.com/intent/tweet?text=", "mailto:?subject=", "sms:?body=" },
			Application.OpenedURLs.Select(s => s.Substring(0, s.IndexOf('=') + 1)));
		string strScreen = pSession.Execute("screen");
		Assert.Equal(4, strScreen.Split("label \"Processing...\"").Length - 1);
		Assert.Contains("label \"13\"  [x=29", strScreen);	// not before the 30 s
		J18_Start.Close(pSession, strDir);
	}
}
