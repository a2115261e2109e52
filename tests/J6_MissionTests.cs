using System;
using System.Collections.Generic;
using System.IO;
using Player;
using Xunit;

// Missions (J6), tutorial missions (J7) and lives (J8), played at the player's prompt.
// The map draws its level buttons in 3D; screen lists them (3d "N_mbtn") with the rect each covers, tapped at its middle.
static class MissionPlay
{
	public static string Level(Session s, int nLevel)
	{
		var m = System.Text.RegularExpressions.Regex.Match(s.Execute("screen"), "3d \"" + nLevel + "_mbtn\"  \\[x=([0-9.]+) y=([0-9.]+) w=([0-9.]+) h=([0-9.]+)\\]");
		Assert.True(m.Success, "no level " + nLevel + " button on the map");
		float F(int i) => float.Parse(m.Groups[i].Value, System.Globalization.CultureInfo.InvariantCulture);
		return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1}", F(1) + F(3) / 2, F(2) + F(4) / 2);
	}

	public static string NewDir(string strJob) => Path.Combine(Path.GetTempPath(), strJob + "_" + Guid.NewGuid().ToString("N"));
	public static int Mode(Session s) => (int)s.Static("CALVILIO_GameView", "nScreenMode");

	// writes the game's own preferences the game's way (CALVILIO_Preference) before the run that reads them, by key name in CALVILIO_Constants or MapAPI
	public static void WritePrefs(string strDir, params (string strType, string strKey, object value)[] pPrefs)
	{
		Session s = new Session(strDir);
		Type t = s.Game.GetType("CALVILIO_Preference");
		foreach (var p in pPrefs)
			t.GetMethod("_Set").MakeGenericMethod(p.value.GetType()).Invoke(t.GetMethod("getInstance").Invoke(null, null), new[] { s.Static(p.strType, p.strKey), p.value });
		s.Execute("quit");
	}

	public static T ReadPref<T>(Session s, string strType, string strKey, T def)
	{
		Type t = s.Game.GetType("CALVILIO_Preference");
		return (T)t.GetMethod("_Get").MakeGenericMethod(typeof(T)).Invoke(t.GetMethod("getInstance").Invoke(null, null), new object[] { s.Static(strType, strKey), def });
	}

	// the map from the home screen (the nickname is asked first when none is saved)
	public static Session Map(string strDir, string strNickName = "Bob")
	{
		Session s = new Session(strDir);
		UnityEngine.Random.InitState(1);	// Unity seeds anew at each start; the levels' runs were laid out on seed 1's street
		s.Execute("frames 600");
		s.Execute("tap 326 578");	// privacy alert OK
		s.Execute("frames 30");
		s.Execute("tap 320 720");	// Missions
		s.Execute("frames 60");
		if (strNickName != null)
		{
			Assert.Contains("label \"Nickname\"", s.Execute("screen"));
			s.Execute("tap 320 450");
			s.Execute("type " + strNickName);
			s.Execute("tap 320 515");
		}
		s.Execute("frames 240");
		return s;
	}

	public static string Until(Session s, string strText, int nMaxFrames = 1200)
	{
		for (int i = 0; i < nMaxFrames; i += 6)
		{
			string strScreen = s.Execute("screen");
			if (strScreen.Contains(strText))
				return strScreen;
			s.Execute("frames 6");
		}
		throw new Xunit.Sdk.XunitException("no \"" + strText + "\" on screen in mode " + Mode(s));
	}

	// a level picked on the map, through its info screen, into the run
	public static string Start(Session s, string strTapLevel)
	{
		s.Execute("tap " + strTapLevel);
		string strInfo = Until(s, "label \"Tap...\"");
		Assert.Equal(7, Mode(s));
		s.Execute("tap 320 480");
		Until(s, "ui-", 300);
		return strInfo;
	}

	static readonly string[,] Hints = { { "Swipe left to move left", "swipe 400 600 150 600" }, { "Swipe right to move right", "swipe 200 600 450 600" },
		{ "Swipe up to jump", "swipe 320 700 320 400" }, { "Swipe down to slide", "swipe 320 400 320 700" }, { "Tap to kick or throw", "tap 320 600" } };

	// runs as a person does who follows the tutorial hints, until the run ends on a screen of the given modes; returns the hints followed
	public static List<string> Play(Session s, int nMaxFrames, params int[] nEndModes)
	{
		List<string> pFollowed = new List<string>();
		for (int i = 0; i < nMaxFrames && Array.IndexOf(nEndModes, Mode(s)) < 0; i += 6)
		{
			string strScreen = s.Execute("screen");
			for (int h = 0; h < Hints.GetLength(0); h++)
				if (strScreen.Contains("label \"" + Hints[h, 0] + "\""))
				{
					s.Execute(Hints[h, 1]);
					pFollowed.Add(Hints[h, 0]);
				}
			s.Execute("frames 6");
		}
		Assert.Contains(Mode(s), nEndModes);
		return pFollowed;
	}

	public static int Stars(string strDir, int nLevel)
	{
		using (var pConn = new SQLite.SQLiteConnection(Path.Combine(strDir, "scmapleveldata.db")))
			return pConn.ExecuteScalar<int>("select LevelStarCount from SQL_LevelStarCount where LevelID = ?", nLevel);
	}
}

public class J6_MissionTests
{
	// the tutorial's levels are played through by J7 (Next from each mission complete, Home after the last); here level 1 is done
	// (the game's own keys), level 2 is picked on the map, played, saved with its stars, and Retry brings back its info
	[Fact]
	public void PickedLevelIsPlayedToMissionCompleteWithStarsThenRetry()
	{
		string strDir = MissionPlay.NewDir("j6");
		MissionPlay.WritePrefs(strDir, ("MapAPI", "kUNLOCKLEVELPOINT", 2), ("MapAPI", "kCurrentCameraPosIndex", 2));
		Session s = MissionPlay.Map(strDir);
		Assert.Equal(9, MissionPlay.Mode(s));
		Assert.Contains("Throw 2 bottles at the robber", MissionPlay.Start(s, MissionPlay.Level(s, 2)));
		MissionPlay.Play(s, 6000, 10);
		Assert.InRange(MissionPlay.Stars(strDir, 2), 1, 3);
		Assert.Equal(3, MissionPlay.ReadPref(s, "MapAPI", "kUNLOCKLEVELPOINT", 0));
		s.Execute("frames 120");
		s.Execute("tap 66 906");	// Retry
		Assert.Contains("Throw 2 bottles at the robber", MissionPlay.Until(s, "label \"Tap...\""));
		Assert.Equal(7, MissionPlay.Mode(s));
		s.Execute("quit");
		Directory.Delete(strDir, true);
	}

	[Fact]
	public void LevelFailedFourTimesIsSkippedForThousandCoins()
	{
		string strDir = MissionPlay.NewDir("j6skip");
		// reaching level 11 and 1500 coins by playing would take very long
		MissionPlay.WritePrefs(strDir, ("MapAPI", "kUNLOCKLEVELPOINT", 11), ("MapAPI", "kCurrentCameraPosIndex", 11), ("CALVILIO_Constants", "playerPref_TotCoins", 1500));
		Session s = MissionPlay.Map(strDir);
		Assert.Contains("Find the word", MissionPlay.Start(s, MissionPlay.Level(s, 11)));
		// the skip offer comes once the level has been retried four times
		string strOver = null;
		for (int i = 0; i < 8 && (strOver == null || !strOver.Contains("Skip>>")); i++)
		{
			if (strOver != null)
			{
				s.Execute("tap 576 906");	// Replay
				MissionPlay.Until(s, "label \"Tap...\"");
				s.Execute("tap 320 480");
			}
			MissionPlay.Play(s, 9000, 5);
			strOver = MissionPlay.Until(s, "Replay_btn", 300);
		}
		Assert.Contains("Skip>>", strOver);
		int nCoins = (int)s.Static("CALVILIO_Constants", "nTotNoOfCoins");
		s.Execute("tap 450 905");	// Skip >> 1000
		s.Execute("frames 60");
		Assert.Equal(nCoins - 1000, (int)s.Static("CALVILIO_Constants", "nTotNoOfCoins"));
		Assert.Equal(-1, MissionPlay.Stars(strDir, 11));
		Assert.Equal(12, MissionPlay.ReadPref(s, "MapAPI", "kUNLOCKLEVELPOINT", 0));
		Assert.Equal(11, (int)s.Static("CALVILIO_GameView", "pHero").GetType().GetField("nMissionID").GetValue(s.Static("CALVILIO_GameView", "pHero")));
		Assert.Equal(7, MissionPlay.Mode(s));
		s.Execute("quit");
		Directory.Delete(strDir, true);
	}
}

public class J7_TutorialTests
{
	// levels 4 and 5 have no hints: a person who sees the street ahead jumps a hurdle, slides under a bar, steps out of a blocked
	// lane, and else steps toward the lane of the nearest watch
	static void LookAhead(Session s)
	{
		dynamic h = s.Static("CALVILIO_GameView", "pHero"), p = h.PlayerObj;
		float fHero = p.fDistFrmStrtPnt, fEnd = p.pathLength[p.currentPathIndex], fLane = h.offset_Laneoffset, fStep = p.fTotalOffsetDeviation, fItem = 6f, fItemLane = fLane;
		bool[] bBlocked = new bool[3];
		foreach (dynamic o in p.pObj.ObjListInCurPathOfHero)
		{
			float fGap = (p.bTraverseReverse ? fEnd - o.fDistFrmStrtPnt : o.fDistFrmStrtPnt) - fHero, fSide = p.bTraverseReverse ? -o.fOffset : o.fOffset;
			int t = o.objType;
			if (o.nPathId != p.currentPathIndex || fGap < -o.fWidth / 2 - 0.3f)
				continue;
			if (t == -1 && fGap > 0.2f && fGap < fItem)
			{
				fItem = fGap;
				fItemLane = fSide;
			}
			if ((t == 0 || t == 1) && Math.Abs(fSide - fLane) < o.fLength / 2 + 0.06f && fGap > 0.3f && fGap < 1.2f)
			{
				s.Execute(t == 0 ? "swipe 320 700 320 400" : "swipe 320 400 320 700");
				return;
			}
			for (int k = 0; k < 3; k++)
				bBlocked[k] |= (t == 2 || t == 3 || t == 5) && fGap < 3f && Math.Abs(fSide - (k - 1) * fStep) < o.fLength / 2 + 0.06f;
		}
		int nLane = (int)Math.Round(fLane / fStep) + 1, nWant = (int)Math.Round(fItemLane / fStep) + 1;
		int nTo = bBlocked[nLane] ? (nLane != 1 ? 1 : bBlocked[0] ? 2 : 0) : nLane + Math.Sign(nWant - nLane);
		if (nTo != nLane && !bBlocked[nTo])
			s.Execute(nTo < nLane ? "swipe 400 600 150 600" : "swipe 200 600 450 600");
	}

	// a level played to mission complete; a failed run of levels 4 and 5 brings back the level's info, which starts it again
	static void Complete(Session s, Action<Session> pLook)
	{
		for (int i = 0, nRuns = 1; i < 20000 && MissionPlay.Mode(s) != 10; i++)
		{
			if (MissionPlay.Mode(s) == 7 && s.Execute("screen").Contains("label \"Tap...\""))
			{
				Assert.True(++nRuns <= 3, "no mission complete in 3 runs");
				s.Execute("tap 320 480");
			}
			else if (MissionPlay.Mode(s) == 1 || MissionPlay.Mode(s) == 21)
				pLook(s);
			s.Execute("frames 6");
		}
		Assert.Equal(10, MissionPlay.Mode(s));
	}

	[Fact]
	public void TutorialLevelsArePlayedThroughThenLevelSixAndTheChaseOpen()
	{
		string strDir = MissionPlay.NewDir("j7");
		Session s = MissionPlay.Map(strDir);
		Assert.Contains("Learn to chase", MissionPlay.Start(s, MissionPlay.Level(s, 1)));
		Assert.Equal(21, MissionPlay.Mode(s));
		foreach (string[] pHint in new[] { new[] { "Swipe left to move left", "swipe 400 600 150 600" }, new[] { "Swipe up to jump", "swipe 320 700 320 400" } })
		{
			MissionPlay.Until(s, "label \"" + pHint[0] + "\"", 900);
			Assert.Equal(21, MissionPlay.Mode(s));
			s.Execute(pHint[1]);
			s.Execute("frames 6");
			Assert.DoesNotContain(pHint[0], s.Execute("screen"));
		}
		// the rest of the run by its hints, then the catch completes the mission
		List<string> pFollowed = MissionPlay.Play(s, 6000, 10);
		Assert.Contains("Swipe right to move right", pFollowed);
		Assert.Contains("Swipe down to slide", pFollowed);
		// Next from each mission complete: levels 2 and 3 by their hints, the catch of level 4 (the robber tires on the street
		// the hero starts on), the watches of level 5
		foreach (string strLevel in new[] { "Throw 2 bottles at the robber", "Kick 2 balls at the robber", "Catch the robber", "Collect the objects shown below" })
		{
			s.Execute("frames 120");
			s.Execute("tap 574 906");	// Next
			Assert.Contains(strLevel, MissionPlay.Until(s, "label \"Tap...\"", 900));
			s.Execute("tap 320 480");
			MissionPlay.Until(s, "ui-", 300);
			if (strLevel.StartsWith("Collect"))
			{
				// the start street's watches, laid before the run, are the mission's items within the hero's reach
				dynamic h = s.Static("CALVILIO_GameView", "pHero");
				for (int i = 0; i < 1500 && h.PlayerObj.currentPathIndex == h.pMissionData.nStartPathID; i++)
				{
					LookAhead(s);
					s.Execute("frames 6");
				}
				Assert.True(h.nCollectedItemCount > 0, "no watch picked on the start street");
			}
			if (strLevel.StartsWith("Catch") || strLevel.StartsWith("Collect"))
				Complete(s, LookAhead);
			else
				MissionPlay.Play(s, 6000, 10);
		}
		for (int nLevel = 1; nLevel <= 5; nLevel++)
			Assert.InRange(MissionPlay.Stars(strDir, nLevel), 1, 3);
		Assert.Equal(6, MissionPlay.ReadPref(s, "MapAPI", "kUNLOCKLEVELPOINT", 0));
		// Home tells the chase is open; its alert's Play closes it, and Chase starts the robbing scene instead of the locked alert
		s.Execute("frames 120");
		s.Execute("tap 66 814");
		s.Execute("frames 60");
		Assert.Equal(0, MissionPlay.Mode(s));
		Assert.Contains("label \"Chase mode unlocked!\"", s.Execute("screen"));
		s.Execute("tap 324 500");
		s.Execute("frames 30");
		s.Execute("tap 500 720");
		s.Execute("frames 5");
		Assert.Equal(20, MissionPlay.Mode(s));
		s.Execute("quit");
		Directory.Delete(strDir, true);
	}
}

public class J8_LivesTests
{
	static int Lives(Session s)
	{
		object pHero = s.Static("CALVILIO_GameView", "pHero"), pLife = pHero.GetType().GetField("pCalviLio_LifeCalc").GetValue(pHero);
		return (int)pLife.GetType().GetMethod("getCurrentLifeCount").Invoke(pLife, null);
	}

	static float SecondsSince2016() => (float)(DateTime.UtcNow - new DateTime(2016, 10, 3, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;

	[Fact]
	public void FailedLevelAfterThirtySecondsCostsLifeAndSchedulesRefill()
	{
		string strDir = MissionPlay.NewDir("j8");
		// lives are spent from level 11 on; reaching it by playing would take very long
		MissionPlay.WritePrefs(strDir, ("MapAPI", "kUNLOCKLEVELPOINT", 11), ("MapAPI", "kCurrentCameraPosIndex", 11));
		Session s = MissionPlay.Map(strDir);
		MissionPlay.Start(s, MissionPlay.Level(s, 11));
		int nCalls = UnityEngine.AndroidJavaObject.Calls.Count;
		// a run failed within 30 seconds is free; the street differs from run to run, so play until one lasts longer
		for (int i = 0; i < 20 && Lives(s) == 12; i++)
		{
			if (i > 0)
			{
				s.Execute("tap 576 906");	// Replay
				MissionPlay.Until(s, "label \"Tap...\"");
				s.Execute("tap 320 480");
			}
			float fStart = UnityEngine.Time.time;
			MissionPlay.Play(s, 9000, 5);
			float fRun = UnityEngine.Time.time - fStart;
			if (fRun < 28f || fRun > 32f)
				Assert.Equal(fRun < 28f ? 12 : 11, Lives(s));
			MissionPlay.Until(s, "Replay_btn", 300);
		}
		Assert.Equal(11, MissionPlay.ReadPref(s, "CALVILIO_Constants", "playerPref_currentLifeCount", 0));
		Assert.InRange(SecondsSince2016() - MissionPlay.ReadPref(s, "CALVILIO_Constants", "playerPref_LifeLastAddedTime", 0f), -60f, 120f);
		Assert.Contains(UnityEngine.AndroidJavaObject.Calls.GetRange(nCalls, UnityEngine.AndroidJavaObject.Calls.Count - nCalls), c => c.Contains("setLifeNotification") && c.Contains("600000"));
		s.Execute("quit");
		Directory.Delete(strDir, true);
	}

	[Fact]
	public void LivesRefillEveryTenMinutesUpToCapAndNoneLeftShowsAlert()
	{
		string strDir = MissionPlay.NewDir("j8refill");
		// 5 lives, the last one added 25 minutes ago: two have come back since (waiting that long is not a test)
		MissionPlay.WritePrefs(strDir, ("CALVILIO_Constants", "playerPref_currentLifeCount", 5), ("CALVILIO_Constants", "playerPref_LifeLastAddedTime", SecondsSince2016() - 1500f));
		Session s = MissionPlay.Map(strDir);
		Assert.Equal(7, Lives(s));
		Assert.Contains("label \"7\"", s.Execute("screen"));
		s.Execute("quit");
		// 11 lives, the last added an hour ago: refilled up to the cap of 12
		MissionPlay.WritePrefs(strDir, ("CALVILIO_Constants", "playerPref_currentLifeCount", 11), ("CALVILIO_Constants", "playerPref_LifeLastAddedTime", SecondsSince2016() - 3600f));
		s = MissionPlay.Map(strDir, null);
		Assert.Equal(12, Lives(s));
		s.Execute("quit");
		// no lives left: level 11 shows the no-more-lives alert, levels 1-10 stay free
		MissionPlay.WritePrefs(strDir, ("CALVILIO_Constants", "playerPref_currentLifeCount", 0), ("CALVILIO_Constants", "playerPref_LifeLastAddedTime", SecondsSince2016()),
			("MapAPI", "kUNLOCKLEVELPOINT", 11), ("MapAPI", "kCurrentCameraPosIndex", 11));
		s = MissionPlay.Map(strDir, null);
		s.Execute("tap " + MissionPlay.Level(s, 11));
		s.Execute("frames 60");
		Assert.Contains("label \"No more lives!\"", s.Execute("screen"));
		Assert.Equal(9, MissionPlay.Mode(s));
		s.Execute("tap 503 307");	// close
		s.Execute("frames 90");
		MissionPlay.Start(s, MissionPlay.Level(s, 10));
		Assert.Equal(0, Lives(s));
		s.Execute("quit");
		Directory.Delete(strDir, true);
	}
}
