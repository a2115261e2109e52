using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using Player;
using UnityEngine.Purchasing;
using Xunit;

// The store, hero selection, lucky wheel and daily challenges (J9-J12), played at the player's prompt.
static class ScreensPlay
{
	public static string NewDir(string strJob) => Path.Combine(Path.GetTempPath(), strJob + "_" + Guid.NewGuid().ToString("N"));

	// the home screen; a first run shows the privacy alert, whose OK closes it
	public static Session Home(string strDir, bool bFirstRun = true)
	{
		Session s = new Session(strDir);
		s.Execute("frames 600");
		if (bFirstRun) { s.Execute("tap 326 578"); s.Execute("frames 30"); }
		return s;
	}

	public static object Field(object o, string strField) => o.GetType().GetField(strField, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
	public static int Mode(Session s) => (int)s.Static("CALVILIO_GameView", "nScreenMode");
	public static int Coins(Session s) => (int)s.Static("CALVILIO_Constants", "nTotNoOfCoins");
	public static int Keys(Session s) => (int)s.Static("CALVILIO_Constants", "nTotKeysCount");
	public static int Spins(Session s) => (int)Field(s.Static("CALVILIO_GameView", "pHero"), "nLuckyWheel_SpinCount");
	public static int Lives(Session s)
	{
		object pLife = Field(s.Static("CALVILIO_GameView", "pHero"), "pCalviLio_LifeCalc");
		return (int)pLife.GetType().GetMethod("getCurrentLifeCount").Invoke(pLife, null);
	}

	// writes one of the game's own preferences the game's way (CALVILIO_Preference), before the run that reads it starts
	public static void WritePref(string strDir, Func<Session, string> pKey, Func<Session, object> pValue)
	{
		Session s = new Session(strDir);
		Type t = s.Game.GetType("CALVILIO_Preference");
		object value = pValue(s);
		t.GetMethod("_Set").MakeGenericMethod(value.GetType()).Invoke(t.GetMethod("getInstance").Invoke(null, null), new[] { pKey(s), value });
		s.Execute("quit");
	}
}

public class J9_StoreTests
{
	[Fact]
	public void MoneyPurchaseFailsAndBoostUpgradesAreSaved()
	{
		string strDir = ScreensPlay.NewDir("j9");
		Session s = ScreensPlay.Home(strDir);
		s.Execute("tap 90 885");	// Shop
		s.Execute("frames 60");
		Assert.Equal(6, ScreensPlay.Mode(s));
		Assert.Contains("label \"5000 Coins\"", s.Execute("screen"));
		s.Execute("tap 540 245");	// Heap of Coins: the billing stand-in declines it
		s.Execute("frames 30");
		Assert.Equal(100, ScreensPlay.Coins(s));
		Assert.False((bool)ScreensPlay.Field(s.Static("CALVILIO_GameView", "pHero"), "bRemoveAds"));
		try
		{
			// a paid answer (tests only) grants what the row shows
			StoreStandIn.AnswerPaidForTests = true;
			s.Execute("tap 540 701");	// Truck of Coins, "1000000 Coins"
			s.Execute("frames 300");
			Assert.Equal(1000100, ScreensPlay.Coins(s));
			s.Execute("tap 240 132");	// Combo tab
			s.Execute("frames 120");
			Assert.Contains("label \"25000 Coins and 25 Keys\"", s.Execute("screen"));
			s.Execute("tap 540 245");
			s.Execute("frames 300");
			Assert.Equal(1025100, ScreensPlay.Coins(s));
			Assert.Equal(28, ScreensPlay.Keys(s));
		}
		finally { StoreStandIn.AnswerPaidForTests = false; }
		s.Execute("tap 400 132");	// Boost tab
		s.Execute("frames 120");
		s.Execute("tap 540 245");	// Bottle Availability: 20 keys
		s.Execute("frames 120");
		s.Execute("tap 540 359");	// Ball Availability: 50000 coins
		s.Execute("frames 120");
		Assert.Equal(8, ScreensPlay.Keys(s));
		Assert.Equal(975100, ScreensPlay.Coins(s));
		// the next bottle level costs 75 keys: the upgrade alert shows and nothing is spent
		s.Execute("tap 540 245");
		s.Execute("frames 30");
		Assert.True((bool)s.Static("CALVILIO_GameView", "bUpgradeAlert"));
		Assert.Equal(8, ScreensPlay.Keys(s));
		s.Execute("quit");

		s = ScreensPlay.Home(strDir, false);
		Assert.Equal(new[] { 1, 1, 0, 0, 0, 0, 0, 0, 0 }, (int[])s.Static("CALVILIO_Constants", "nUpgrade_CurState"));
		Assert.Equal(975100, ScreensPlay.Coins(s));
		s.Execute("quit");
		Directory.Delete(strDir, true);
	}

	[Fact]
	public void StoreRowsInSpanishGrantWhatTheyShow()
	{
		string strDir = ScreensPlay.NewDir("j9");
		ScreensPlay.WritePref(strDir, s0 => (string)s0.Static("CALVILIO_Constants", "playerPref_Language_Idx"), s0 => "1");	// Spanish chosen in the settings
		Session s = ScreensPlay.Home(strDir);
		s.Execute("tap 90 885");
		s.Execute("frames 60");
		string strStore = s.Execute("screen");
		Assert.Contains("label \"Montón de monedas\"", strStore);
		Assert.Contains("label \"5000 monedas\"", strStore);
		Assert.DoesNotMatch("label \"[^\"]*(Coins|Keys|Lives|Spins)", strStore);
		try
		{
			StoreStandIn.AnswerPaidForTests = true;
			s.Execute("tap 540 359");	// Bolsa de monedas, "30000 monedas"
			s.Execute("frames 300");
			Assert.Equal(30100, ScreensPlay.Coins(s));
		}
		finally { StoreStandIn.AnswerPaidForTests = false; }
		s.Execute("quit");
		Directory.Delete(strDir, true);
	}

	[Fact]
	public void StartUpAlertOffersGrantWhatTheyShow()
	{
		string strDir = ScreensPlay.NewDir("j9");
		ScreensPlay.Home(strDir).Execute("quit");
		string strPrefs = Path.Combine(strDir, "PlayerPrefs.json");
		// a later start, 6 hours after the last alert, shows one drawn at random: coins, keys, lives, combos or another; the lives' offers
		// and the other show nothing to check here, so the game is started again then
		for (int nStart = 0; nStart < 12; nStart++)
		{
			JsonNode pPrefs = JsonNode.Parse(File.ReadAllText(strPrefs));
			pPrefs["strings"].AsObject().Remove("gbverw3r2afcFgwnfh76wer6t3wn");	// playerPref_startUpAlert: the last alert's time, forgotten as 6 hours' wait leaves it due
			File.WriteAllText(strPrefs, pPrefs.ToJsonString());
			Session s = ScreensPlay.Home(strDir, false);
			int nAlert = (int)s.Static("CALVILIO_GameView", "nAlertWin");
			if (nAlert == 1 || nAlert == 2 || nAlert == 4)
			{
				// the offers' amounts, as "N " labels; each offer bought (tests only: paid) adds them
				int nShown = System.Text.RegularExpressions.Regex.Matches(s.Execute("screen"), "label \"([0-9]+) \"").Sum(m => int.Parse(m.Groups[1].Value));
				int nBefore = ScreensPlay.Coins(s) + ScreensPlay.Keys(s) + ScreensPlay.Lives(s);
				try
				{
					StoreStandIn.AnswerPaidForTests = true;
					foreach (string strTap in new[] { "tap 142 498", "tap 318 498", "tap 494 498" })
					{
						s.Execute(strTap);
						s.Execute("frames 30");
					}
				}
				finally { StoreStandIn.AnswerPaidForTests = false; }
				Assert.Equal(nBefore + nShown, ScreensPlay.Coins(s) + ScreensPlay.Keys(s) + ScreensPlay.Lives(s));
				s.Execute("quit");
				Directory.Delete(strDir, true);
				return;
			}
			s.Execute("quit");
		}
		Assert.Fail("no coin, key or combo offers in 12 starts");
	}

	[Fact]
	public void MegaHealthBoosterCostsFifteenLives()
	{
		string strDir = ScreensPlay.NewDir("j9");
		ScreensPlay.WritePref(strDir, s0 => (string)s0.Static("CALVILIO_Constants", "playerPref_currentLifeCount"), s0 => 19);
		Session s = ScreensPlay.Home(strDir);
		s.Execute("tap 90 885");	// Shop
		s.Execute("frames 60");
		s.Execute("tap 400 132");	// Boost tab: Mega Health Booster costs 15 lives
		s.Execute("frames 120");
		s.Execute("tap 540 587");
		s.Execute("frames 120");
		Assert.Equal(4, ScreensPlay.Lives(s));
		s.Execute("quit");
		Directory.Delete(strDir, true);
	}
}

public class J10_HeroSelectionTests
{
	[Fact]
	public void BuyAndSelectHero()
	{
		string strDir = ScreensPlay.NewDir("j10");
		// 60000 coins saved (earning them by playing would take very long)
		ScreensPlay.WritePref(strDir, s0 => (string)s0.Static("CALVILIO_Constants", "playerPref_TotCoins"), s0 => 60000);
		Session s = ScreensPlay.Home(strDir);
		s.Execute("tap 315 890");	// Menu: hero selection
		s.Execute("frames 60");
		Assert.Equal(12, ScreensPlay.Mode(s));
		s.Execute("tap 598 190");	// next hero
		s.Execute("frames 60");
		string strScreen = s.Execute("screen");
		Assert.Contains("label \"Super Agile\"", strScreen);
		Assert.Contains("label \"     50000\"", strScreen);
		s.Execute("tap 320 320");	// buy
		s.Execute("frames 120");
		Assert.Equal(10000, ScreensPlay.Coins(s));
		Assert.Contains("label \"Ready\"", s.Execute("screen"));
		s.Execute("tap 44 920");	// home: the centred hero is the one played
		s.Execute("frames 60");
		Assert.Equal(0, ScreensPlay.Mode(s));
		// the next hero costs 250000: Select opens the store instead
		s.Execute("tap 315 890");
		s.Execute("frames 60");
		s.Execute("tap 598 190");
		s.Execute("frames 60");
		s.Execute("tap 320 320");
		s.Execute("frames 30");
		Assert.Equal(6, ScreensPlay.Mode(s));
		Assert.Equal(10000, ScreensPlay.Coins(s));
		s.Execute("quit");

		s = ScreensPlay.Home(strDir, false);
		Assert.Equal(new[] { 1, 1, 0, 0, 0 }, (int[])s.Static("CALVILIO_GameView", "ready_character_idx"));
		Assert.Equal(1, s.Static("CALVILIO_GameView", "playing_character"));
		Assert.Equal(1, ScreensPlay.Field(s.Static("CALVILIO_GameView", "pHero"), "nHeroIndex"));
		s.Execute("quit");
		Directory.Delete(strDir, true);
	}
}

public class J11_LuckyWheelTests
{
	[Fact]
	public void SwipeSpinsForAPrizeAndAFreeSpinComesEachDay()
	{
		string strDir = ScreensPlay.NewDir("j11");
		Session s = ScreensPlay.Home(strDir);
		Assert.Equal(1, ScreensPlay.Spins(s));	// the first day's free spin
		s.Execute("tap 578 310");	// the lucky wheel
		s.Execute("frames 60");
		int nCoins = ScreensPlay.Coins(s), nKeys = ScreensPlay.Keys(s), nLives = ScreensPlay.Lives(s);
		s.Execute("swipe 500 400 500 700");
		Assert.Equal(0, ScreensPlay.Spins(s));
		s.Execute("frames 1100");	// the wheel slows down and stops
		string[] sPrize = ((string)ScreensPlay.Field(s.Static("CALVILIO_GameView", "pLuckyWheel"), "LuckyOfffer")).Split(' ');
		int nWon = int.Parse(sPrize[0]);
		Assert.Equal(nCoins + (sPrize[1] == "Coins" ? nWon : 0), ScreensPlay.Coins(s));
		Assert.Equal(nKeys + (sPrize[1] == "Keys" ? nWon : 0), ScreensPlay.Keys(s));
		Assert.Equal(nLives + (sPrize[1].StartsWith("Li") ? nWon : 0), ScreensPlay.Lives(s));
		// no spin left: a swipe shows the no-spin alert and wins nothing
		s.Execute("swipe 500 400 500 700");
		s.Execute("frames 60");
		Assert.True((bool)ScreensPlay.Field(s.Static("CALVILIO_GameView", "pLuckyWheel"), "bNoSpinAlert"));
		Assert.Equal(nCoins + (sPrize[1] == "Coins" ? nWon : 0), ScreensPlay.Coins(s));
		// a wheel stopping just short of a full turn points at the last sector: its 5000 coins are shown and given
		object pWheel = s.Static("CALVILIO_GameView", "pLuckyWheel");
		pWheel.GetType().GetField("fWheel_RotationalAngle", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(pWheel, 358f);
		nCoins = ScreensPlay.Coins(s); nLives = ScreensPlay.Lives(s);
		pWheel.GetType().GetMethod("LuckyItems_AddingAnimationSel").Invoke(pWheel, null);
		Assert.Equal("5000 Coins", (string)ScreensPlay.Field(pWheel, "LuckyOfffer"));
		Assert.Equal(nCoins + 5000, ScreensPlay.Coins(s));
		Assert.Equal(nLives, ScreensPlay.Lives(s));
		s.Execute("quit");

		// a day later (the last spin's time written back a day, as a day's wait leaves it) a free spin comes
		ScreensPlay.WritePref(strDir, s0 => (string)s0.Static("CALVILIO_Constants", "playerPref_SpinTime"),
			s0 => (double)((long)s0.Game.GetType("CALVILIO_GameView").GetMethod("currentTimeSecs").Invoke(null, null) - 86401));
		s = ScreensPlay.Home(strDir, false);
		Assert.Equal(1, ScreensPlay.Spins(s));
		s.Execute("quit");
		Directory.Delete(strDir, true);
	}
}

public class J12_DailyChallengeTests
{
	[Fact]
	public void ViewStartAndClaimChallenge()
	{
		string strDir = ScreensPlay.NewDir("j12");
		Session s = ScreensPlay.Home(strDir);
		s.Execute("tap 127 736");	// Daily challenges: locked before 10 missions
		s.Execute("frames 30");
		Assert.Equal(0, ScreensPlay.Mode(s));
		Assert.True((bool)s.Static("CALVILIO_GameView", "bDailyChallenge_LockedAlert"));
		s.Execute("quit");

		// ten missions done (playing them would take very long)
		ScreensPlay.WritePref(strDir, s0 => (string)s0.Game.GetType("MapAPI").GetField("kUNLOCKLEVELPOINT").GetValue(null), s0 => 11);
		s = ScreensPlay.Home(strDir, false);
		s.Execute("tap 127 736");
		s.Execute("frames 90");
		Assert.Equal(22, ScreensPlay.Mode(s));
		string strScreen = s.Execute("screen");
		Assert.Contains("label \"Day\\n1\"", strScreen);
		Assert.Contains("label \"Play\"", strScreen);
		s.Execute("tap 560 268");	// Play: the challenge's mission info, then the run
		s.Execute("frames 360");
		Assert.Equal(7, ScreensPlay.Mode(s));
		s.Execute("tap 320 600");
		s.Execute("frames 60");
		Assert.Equal(1, ScreensPlay.Mode(s));
		Assert.True((bool)s.Static("CALVILIO_GameView", "bDailyChallenge"));
		string strKey = (string)s.Static("CALVILIO_Constants", "playerPref_DailyChallengeDatas_New");
		s.Execute("quit");

		// the challenge finished, as the run's mission complete leaves it saved (finishing it takes a whole mission)
		string strPrefs = Path.Combine(strDir, "PlayerPrefs.json");
		JsonNode pPrefs = JsonNode.Parse(File.ReadAllText(strPrefs));
		pPrefs["strings"][strKey] = pPrefs["strings"][strKey].ToString().Replace("\"bFinished\":false", "\"bFinished\":true");
		File.WriteAllText(strPrefs, pPrefs.ToJsonString());
		s = ScreensPlay.Home(strDir, false);
		s.Execute("tap 127 736");
		s.Execute("frames 90");
		Assert.Contains("label \"Claim\"", s.Execute("screen"));
		object pChallenge = ((System.Collections.IList)ScreensPlay.Field(s.Static("CALVILIO_GameView", "pHero"), "pCALVILIO_DailyChallenge"))[0];
		int nType = (int)ScreensPlay.Field(pChallenge, "nRewardType"), nCount = (int)ScreensPlay.Field(pChallenge, "nRewardCount");
		int[] nBefore = { ScreensPlay.Coins(s), ScreensPlay.Lives(s), ScreensPlay.Spins(s) };	// reward types 0 coins, 1 lives, 2 spins
		s.Execute("tap 560 268");	// Claim
		s.Execute("frames 60");
		int[] nAfter = { ScreensPlay.Coins(s), ScreensPlay.Lives(s), ScreensPlay.Spins(s) };
		for (int i = 0; i < 3; i++)
			Assert.Equal(nBefore[i] + (i == nType ? nCount : 0), nAfter[i]);
		s.Execute("quit");
		Assert.Contains("\"bClaimed\":true", JsonNode.Parse(File.ReadAllText(strPrefs))["strings"][strKey].ToString());
		Directory.Delete(strDir, true);
	}

	[Fact]
	public void NewPlayersDrawDifferentFirstChallenges()
	{
		// Unity's Random is seeded anew at each start: three new players do not all get the same day-1 challenge (its zone, start, robber and reward)
		var pDraws = new System.Collections.Generic.List<string>();
		for (int i = 0; i < 3; i++)
		{
			string strDir = ScreensPlay.NewDir("j12");
			ScreensPlay.WritePref(strDir, s0 => (string)s0.Game.GetType("MapAPI").GetField("kUNLOCKLEVELPOINT").GetValue(null), s0 => 11);
			Session s = ScreensPlay.Home(strDir);
			s.Execute("tap 127 736");
			s.Execute("frames 90");
			object pHero = s.Static("CALVILIO_GameView", "pHero"), pChallenge = ((System.Collections.IList)ScreensPlay.Field(pHero, "pCALVILIO_DailyChallenge"))[0];
			pDraws.Add(UnityEngine.JsonUtility.ToJson(ScreensPlay.Field(pHero, "pMissionData")) + ScreensPlay.Field(pChallenge, "nRewardType") + "x" + ScreensPlay.Field(pChallenge, "nRewardCount"));
			s.Execute("quit");
			Directory.Delete(strDir, true);
		}
		Assert.True(pDraws.Distinct().Count() > 1, pDraws[0]);
	}
}
