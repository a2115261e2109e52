using System;
using System.IO;
using System.Linq;
using Player;
using Xunit;

// the engine stand-in is one static host: tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class J1_StartTests
{
	[Fact]
	public void StartReachesHomeScreenAndSettingsOpen()
	{
		string strDir = Path.Combine(Path.GetTempPath(), "j1_" + Guid.NewGuid().ToString("N"));
		Session pSession = new Session(strDir);
		Assert.Contains("Images/LoadingScreen_BG", pSession.Execute("frames 3") + pSession.Execute("screen"));
		pSession.Execute("frames 100");
		Assert.Equal(20, pSession.Static("CALVILIO_GameView", "nScreenMode"));	// the intro camera path
		pSession.Execute("frames 500");
		Assert.Equal(0, pSession.Static("CALVILIO_GameView", "nScreenMode"));
		string strHome = pSession.Execute("screen");
		foreach (string s in new[] { "Images/UI/Chase_btn", "Images/UI/Mission_Btn", "Images/UI/Setting ", "Images/UI/Shop ", "Images/UI/Coin ", "Images/UI/Key ", "Images/UI/Life ",
			"label \"100\"  [x=198", "label \"3\"  [x=424", "label \"12\"  [x=290" })
			Assert.Contains(s, strHome);
		// a first run shows the privacy alert over the home screen: OK closes it, then Settings opens
		Assert.Contains("privacy policy", strHome);
		pSession.Execute("tap 326 578");
		pSession.Execute("frames 30");
		Assert.DoesNotContain("privacy policy", pSession.Execute("screen"));
		pSession.Execute("tap 602 42");
		pSession.Execute("frames 60");
		string strSettings = pSession.Execute("screen");
		Assert.Contains("Images/UI/SettingBoard", strSettings);
		Assert.Contains("label \"Music\"", strSettings);
		pSession.Execute("quit");
		Directory.Delete(strDir, true);
	}

	[Fact]
	public void SavedDecimalsReadBackTheSameOnACommaDecimalPhone()
	{
		string strDir = Path.Combine(Path.GetTempPath(), "j1_" + Guid.NewGuid().ToString("N"));
		Session pSession = new Session(strDir);
		Type t = pSession.Game.GetType("CALVILIO_Preference");
		object pPrefs = t.GetMethod("getInstance").Invoke(null, null);
		System.Globalization.CultureInfo pCulture = System.Globalization.CultureInfo.CurrentCulture;
		System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
		try
		{
			t.GetMethod("_Set").MakeGenericMethod(typeof(float)).Invoke(pPrefs, new object[] { "volume", 2.5f });
			Assert.Equal(2.5f, t.GetMethod("_Get").MakeGenericMethod(typeof(float)).Invoke(pPrefs, new object[] { "volume", 0f }));
		}
		finally { System.Globalization.CultureInfo.CurrentCulture = pCulture; }
		pSession.Execute("quit");
		Directory.Delete(strDir, true);
	}

	[Fact]
	public void UpdateAlertShowsAtTheStartAfterANewerVersionIsFetched()
	{
		// the studio's version page (its stand-in's file) names a version above the app's: a start fetches it, the next start shows the alert
		string strDir = Path.Combine(Path.GetTempPath(), "j1_" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(strDir);
		File.WriteAllText(Path.Combine(strDir, StudioServers.Servers.VersionFile), "2.0.0");
		Session pSession = new Session(strDir);
		pSession.Execute("frames 600");
		pSession.Execute("tap 326 578");	// the privacy alert's OK
		Assert.DoesNotContain("A new version is available", pSession.Execute("screen"));
		pSession.Execute("quit");
		pSession = new Session(strDir);
		pSession.Execute("frames 600");
		Assert.Contains("label \"A new version is available.", pSession.Execute("screen"));
		pSession.Execute("tap 320 605");	// Update: the store's page
		Assert.StartsWith("market://details?id=", UnityEngine.Application.OpenedURLs.Last());
		pSession.Execute("tap 562 332");	// close: the alert slides out
		pSession.Execute("frames 60");
		Assert.DoesNotContain("A new version is available", pSession.Execute("screen"));
		pSession.Execute("quit");
		Directory.Delete(strDir, true);
	}
}
