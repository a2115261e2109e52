using System;
using System.IO;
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
}
