using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Player;
using UnityEngine;
using Xunit;

// The chase (J2-J5): each test starts the game on a fresh data folder, presses Chase on the home screen and plays.
static class ChasePlay
{
	// The Chase button shows its locked alert until the five tutorial missions are done; playing them first would take
	// very long, so the folder holds the game's own tutorial-done key (playerPref_Tutorial = 1, written through the game's
	// CALVILIO_Preference as the game stores it), plus any other game key the test passes (int values).
	public static string Folder(params (string strKey, int nValue)[] pKeys)
	{
		string strDir = Path.Combine(Path.GetTempPath(), "chase_" + Guid.NewGuid().ToString("N"));
		EngineHost.Reset(strDir);
		CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_Tutorial, 1);
		foreach (var k in pKeys)
			CALVILIO_Preference.getInstance()._Set(k.strKey, k.nValue);
		PlayerPrefs.Save();
		return strDir;
	}

	// home screen, the first run's privacy alert closed, Chase pressed: the robbing scene (mode 20), then the run (mode 1)
	public static Session Start(string strDir)
	{
		Session s = new Session(strDir);
		UnityEngine.Random.InitState(1);	// Unity seeds anew at each start; these runs' swipes were laid out on seed 1's street
		s.Execute("frames 600");
		s.Execute("tap 326 578");
		s.Execute("frames 30");
		s.Execute("tap 500 720");
		s.Execute("frames 5");
		Assert.Equal(20, Mode(s));
		s.Execute("frames 340");
		Assert.Equal(1, Mode(s));
		return s;
	}

	public static int Mode(Session s) => (int)s.Static("CALVILIO_GameView", "nScreenMode");
	public static int HeroAnim(Session s) => (int)s.Static("CALVILIO_AnimStatesCntrler", "nHeroAnimState");

	// plays as a person watching the minimap and the street: jumps a hurdle (1xx) or steps aside from a barrier or car (5xx, 4xx)
	// that the screen shows close ahead in his lane (the middle of the screen), swipes toward the robber when he is off to a side (a
	// turn at a junction), and on the survive alert spends a key; until bDone or nSteps steps of 6 frames
	public static void Follow(Session s, Func<bool> bDone, int nSteps)
	{
		for (int i = 0; i < nSteps && !bDone(); i++)
		{
			s.Execute("frames 6");
			if (Mode(s) == 3 && (int)s.Static("CALVILIO_Constants", "nTotKeysCount") >= (int)s.Static("CALVILIO_Constants", "nNoOfKeysToRevive"))
			{
				s.Execute("frames 40");
				s.Execute("tap 420 566");
			}
			else if (Mode(s) == 1 && Ahead(s.Execute("screen")) is Match m)
				s.Execute(m.Groups[1].Value == "1" ? "swipe 320 500 320 300" : float.Parse(m.Groups[2].Value) + float.Parse(m.Groups[3].Value) / 2 < 320 ? "swipe 320 500 520 500" : "swipe 320 500 120 500");
			else if (Mode(s) == 1)
			{
				float fAngle = (float)s.Static("CALVILIO_GameView", "enemyAngle");
				if (Math.Abs(fAngle) > 25 && Math.Abs(fAngle) < 155)
					s.Execute(fAngle < 0 ? "swipe 320 500 120 500" : "swipe 320 500 520 500");
			}
		}
	}

	static Match Ahead(string strScreen) => Regex.Matches(strScreen, "3d \"([145])\\d\\d\" tag Obj  \\[x=([0-9.]+) y=[0-9.]+ w=([0-9.]+) h=[0-9.]+\\] ([0-9.]+) m")
		.FirstOrDefault(m => float.Parse(m.Groups[4].Value) < 3 && float.Parse(m.Groups[2].Value) < 320 && float.Parse(m.Groups[2].Value) + float.Parse(m.Groups[3].Value) > 320);

	// a game key as the game reads it back (decoded by CALVILIO_Preference), after the session's last frame saved it
	public static T Pref<T>(string strKey, T pDefault) => CALVILIO_Preference.getInstance()._Get(strKey, pDefault);

	public static void End(Session s, string strDir)
	{
		s.Execute("quit");
		Directory.Delete(strDir, true);
	}
}

public class J2_ChaseTests
{
	[Fact]
	public void ChaseRunsSwipesMoveTheHeroAndTheHudCounts()
	{
		string strDir = ChasePlay.Folder();
		Session s = ChasePlay.Start(strDir);
		string strFirst = s.Execute("screen");
		Assert.Contains("ui-text ChaseGameCanvas/RobberName \"Slick\"", strFirst);
		Assert.Contains("ui-text ChaseGameCanvas/CoinCount \"0\"", strFirst);
		Assert.Matches("MapDock \"[0-9.]+ m\"", strFirst);
		s.Execute("swipe 320 500 320 300");
		Assert.Equal(2, ChasePlay.HeroAnim(s));		// jump
		s.Execute("frames 30");
		s.Execute("swipe 320 500 320 700");
		Assert.Equal(3, ChasePlay.HeroAnim(s));		// slide
		s.Execute("frames 30");
		s.Execute("swipe 320 500 120 500");
		Assert.Equal(10, ChasePlay.HeroAnim(s));	// to the left lane, over its coins
		s.Execute("frames 20");
		s.Execute("swipe 320 500 520 500");
		Assert.Equal(11, ChasePlay.HeroAnim(s));	// back to the middle
		s.Execute("frames 80");
		string strLater = s.Execute("screen");
		Assert.Equal(1, ChasePlay.Mode(s));
		Assert.DoesNotContain("CoinCount \"0\"", strLater);
		Assert.True(int.Parse(Score(strLater)) > int.Parse(Score(strFirst)));
		ChasePlay.End(s, strDir);
	}

	[Fact]
	public void SurpriseBottleThrowerHoldsItsBottleAndThrows()
	{
		// chases from the home screen (Chase, then Pause and Quit) until one brings a surprise bottle thrower by the street
		string strDir = ChasePlay.Folder();
		Session s = ChasePlay.Start(strDir);
		for (int nTry = 0; nTry < 40 && !Thrower(s); nTry++)
		{
			s.Execute("press PauseButtonCanvas/PauseBtn");
			s.Execute("frames 60");
			s.Execute("tap 166 472");
			s.Execute("frames 60");
			s.Execute("tap 500 720");
			s.Execute("frames 345");
			ChasePlay.Follow(s, () => Thrower(s), 40);
		}
		GameObject pThrower = GameObject.FindGameObjectWithTag("SurpriseAIPlayer"), pBottle = GameObject.Find("SurpriseAIPlayerThrowObj");
		Assert.True(Vector3.Distance(pThrower.transform.position, pBottle.transform.position) < 1);	// in his own hand
		ChasePlay.Follow(s, () => ChasePlay.Mode(s) != 1, 100);		// on past him
		Assert.Empty(EngineHost.Errors);
		ChasePlay.End(s, strDir);
	}

	static bool Thrower(Session s) => GameObject.FindGameObjectWithTag("SurpriseAIPlayer") != null && (int)s.Static("CALVILIO_SurpriseAIplayer", "playerAction") == 1;

	static string Score(string strScreen) => System.Text.RegularExpressions.Regex.Match(strScreen, "ScoreNumber \"([0-9]+)\"").Groups[1].Value;
}

public class J3_CatchTests
{
	[Fact]
	public void HeroCatchesTheRobberAndTheNextOneComes()
	{
		string strDir = ChasePlay.Folder();
		Session s = ChasePlay.Start(strDir);
		ChasePlay.Follow(s, () => ChasePlay.Mode(s) == 4, 700);
		Assert.Equal(4, ChasePlay.Mode(s));		// level-up screen
		Assert.Contains("Caught the first robber!", s.Execute("screen"));
		Assert.Matches("\"nCaughtCount\":1,[^}]*\"Name\":\"Slick\"", ChasePlay.Pref(CALVILIO_Constants.playerPref_CaugthDatas, ""));
		s.Execute("frames 90");
		s.Execute("tap 564 420");		// the achievement alert's close, once it has slid in
		s.Execute("frames 90");
		s.Execute("tap 320 700");		// the level-up screen: a tap anywhere goes on
		Assert.Equal(20, ChasePlay.Mode(s));
		s.Execute("frames 400");
		Assert.Equal(1, ChasePlay.Mode(s));
		Assert.Contains("RobberName \"Quickie\"", s.Execute("screen"));
		ChasePlay.End(s, strDir);
	}
}

public class J4_FailReviveTests
{
	[Fact]
	public void CrashRevivesWithKeysThenVideoThenChaseOverAndRestart()
	{
		string strDir = ChasePlay.Folder();
		Session s = ChasePlay.Start(strDir);
		Assert.Matches("3d \"5[0-9][0-9]\" tag Obj  \\[x=", s.Execute("screen"));	// screen shows the barriers ahead
		s.Execute("swipe 320 500 120 500");	// the left lane has a barrier ahead
		WaitFor(s, 3);
		Assert.Equal(5, ChasePlay.HeroAnim(s));	// the hero's collision code crashed him on it: dying, with its crash sound
		Assert.Equal("Audio/manscreaming", AudioSource.OneShots[AudioSource.OneShots.Count - 1]);
		s.Execute("frames 60");
		Assert.Contains("Images/UI/saveMeUseKey", s.Execute("screen"));
		s.Execute("tap 420 566");		// use a key
		Assert.Equal(8, ChasePlay.Mode(s));	// the countdown
		Assert.Equal(2, ChasePlay.Pref(CALVILIO_Constants.playerPref_TotKeyCount, 0));
		Assert.Equal(2, s.Static("CALVILIO_Constants", "nNoOfKeysToRevive"));	// the next revive costs double
		s.Execute("frames 200");
		Assert.Equal(1, ChasePlay.Mode(s));
		WaitFor(s, 3);
		s.Execute("frames 60");
		s.Execute("tap 220 566");		// watch a video instead: no key spent
		Assert.Equal(8, ChasePlay.Mode(s));
		Assert.Equal(2, ChasePlay.Pref(CALVILIO_Constants.playerPref_TotKeyCount, 0));
		s.Execute("frames 200");
		WaitFor(s, 3);
		WaitFor(s, 5);					// nothing chosen: the chase-over screen
		s.Execute("frames 60");
		string strOver = s.Execute("screen");
		Assert.Contains("label \"Score\"", strOver);
		Assert.Contains("Images/UI/Replay_btn", strOver);
		Assert.True(ChasePlay.Pref(CALVILIO_Constants.playerPref_HighScore_Chase, 0) > 0);
		Assert.Contains(UnityEngine.SocialPlatforms.Local.Reports, r => r.Item1 == "score" && r.Item2 == "LEADERBOARD_ID_CHASE_LEADERS");	// on the chase's board
		if (strOver.Contains("Rate your experience"))
		{
			s.Execute("frames 120");	// the rate prompt (after a robber caught on the way) slides in, is closed and slides out
			s.Execute("tap 535 373");
			s.Execute("frames 90");
		}
		s.Execute("tap 576 906");		// restart
		Assert.Equal(20, ChasePlay.Mode(s));
		s.Execute("frames 400");
		Assert.Equal(1, ChasePlay.Mode(s));
		ChasePlay.End(s, strDir);
	}

	// runs on until the mode shows; a robber caught on the way is let go on with (the level-up screen's tap)
	static void WaitFor(Session s, int nMode)
	{
		for (int i = 0; i < 100 && ChasePlay.Mode(s) != nMode; i++)
		{
			s.Execute("frames 30");
			if (ChasePlay.Mode(s) == 4 && nMode != 4)
			{
				s.Execute("frames 60");
				s.Execute("tap 564 420");
				s.Execute("frames 90");
				s.Execute("tap 320 700");
			}
		}
		Assert.Equal(nMode, ChasePlay.Mode(s));
	}
}

public class J5_PauseTests
{
	[Fact]
	public void PauseResumesWithCountdownAndQuitGoesHome()
	{
		string strDir = ChasePlay.Folder();
		Session s = ChasePlay.Start(strDir);
		s.Execute("press PauseButtonCanvas/PauseBtn");
		Assert.Equal(2, ChasePlay.Mode(s));
		s.Execute("frames 60");
		string strPaused = s.Execute("screen");
		Assert.Contains("label \"Paused\"", strPaused);
		s.Execute("frames 60");
		Assert.Equal(strPaused, s.Execute("screen"));	// nothing moves while paused
		s.Execute("tap 474 472");		// resume
		Assert.Equal(8, ChasePlay.Mode(s));
		s.Execute("frames 200");
		Assert.Equal(1, ChasePlay.Mode(s));
		s.Execute("press PauseButtonCanvas/PauseBtn");
		s.Execute("frames 60");
		s.Execute("tap 166 472");		// quit: one of the first five attempts, so home at once
		Assert.Equal(0, ChasePlay.Mode(s));
		ChasePlay.End(s, strDir);
	}

	[Fact]
	public void QuitAfterFreeAttemptsAsksAndSpendsALife()
	{
		// five chases already played (the game's own attempts key), so quitting a run of 30 s or more costs a life
		// the run must still be on after 30 s (the street is random: a run that ended sooner is played again)
		string strDir = null;
		Session s = null;
		for (int nTry = 0; nTry < 5 && (s == null || ChasePlay.Mode(s) != 1); nTry++)
		{
			if (s != null)
				ChasePlay.End(s, strDir);
			strDir = ChasePlay.Folder((CALVILIO_Constants.playerPref_chaseTotAttempts, 5));
			s = ChasePlay.Start(strDir);
			ChasePlay.Follow(s, () => ChasePlay.Mode(s) == 4 || ChasePlay.Mode(s) == 5, 300);
		}
		Assert.Equal(1, ChasePlay.Mode(s));
		s.Execute("press PauseButtonCanvas/PauseBtn");
		s.Execute("frames 60");
		s.Execute("tap 166 472");
		Assert.Equal(2, ChasePlay.Mode(s));
		s.Execute("frames 60");
		Assert.Contains("label \"Are you sure?\"", s.Execute("screen"));	// the abort alert
		s.Execute("tap 412 538");		// OK
		Assert.Equal(0, ChasePlay.Mode(s));
		s.Execute("frames 60");
		Assert.Contains("label \"11\"  [x=285.8", s.Execute("screen"));	// a life of 12 spent
		ChasePlay.End(s, strDir);
	}
}
