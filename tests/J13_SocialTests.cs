using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;
using Player;
using UnityEngine;
using Xunit;

// J13 settings, J14 nickname, J15 Facebook, J16 Google Play, J17 rate the game, J21 about / GDPR / web views
public class J13_SocialTests
{
	// a fresh run to the home screen, privacy alert accepted; strGraph is the Facebook server's data (its stand-in's file)
	static Session Home(out string strDir, bool bAcceptPrivacy = true, string strGraph = null)
	{
		strDir = Path.Combine(Path.GetTempPath(), "j13_" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(strDir);
		if (strGraph != null)
			File.WriteAllText(Path.Combine(strDir, Facebook.Unity.FB.GraphFile), strGraph);
		Session pSession = new Session(strDir);
		pSession.Execute("frames 600");
		if (bAcceptPrivacy)
			Run(pSession, "tap 326 578", "frames 30");
		return pSession;
	}

	static string Run(Session pSession, params string[] strCommands) => string.Concat(strCommands.Select(pSession.Execute));

	// a PlayerPrefs value as the game stored it (CALVILIO_Preference keeps small ints as "N@checksum", PlayerPrefs.SetString plain text)
	static string Pref(string strDir, string strKey)
	{
		JsonElement e = JsonDocument.Parse(File.ReadAllText(Path.Combine(strDir, "PlayerPrefs.json"))).RootElement.GetProperty("strings");
		return e.TryGetProperty(strKey, out JsonElement v) ? v.GetString().Split('@')[0] : null;
	}

	static void End(Session pSession, string strDir)
	{
		pSession.Execute("quit");
		Directory.Delete(strDir, true);
	}

	[Fact]
	public void J13_SettingsTogglesFacebookAndLanguage()
	{
		Session pSession = Home(out string strDir);
		Run(pSession, "tap 602 42", "frames 120", "tap 300 238", "frames 10", "tap 300 322", "frames 10", "tap 300 406", "frames 10");
		Assert.Equal(3, pSession.Execute("screen").Split('\n').Count(s => s.StartsWith("texture Images/UI/OFF")));
		Assert.Equal(new[] { "1", "1", "1" }, new[] { "irtgn26aw78ie", "nvlfu0j27hd", "w7dsvrid1fg65re" }.Select(k => Pref(strDir, k)));	// music, sound, notifications off
		Assert.Contains("cancelAll_Notification", AndroidJavaObject.Calls.Last());
		Run(pSession, "tap 300 406", "frames 10");
		Assert.Contains("setGameNotification(", AndroidJavaObject.Calls.Last());
		Assert.Equal("0", Pref(strDir, "w7dsvrid1fg65re"));
		// Facebook: connect, then log out
		Assert.Contains("label \"Logout\"", Run(pSession, "tap 300 658", "frames 60", "screen"));
		Assert.Equal("5", Pref(strDir, "liststatus"));
		Assert.Contains("label \"Connect\"  [x=109", Run(pSession, "tap 300 658", "frames 30", "screen"));
		Assert.Equal("0", Pref(strDir, "liststatus"));
		// language: Spanish, then OK
		Run(pSession, "tap 300 742", "frames 30", "tap 316 405", "frames 10", "tap 316 720", "frames 120");
		string strScreen = pSession.Execute("screen");
		Assert.Contains("label \"Ajustes\"", strScreen);
		Assert.Contains("label \"Música\"", strScreen);
		Assert.Equal(1, pSession.Static("CALVILIO_GameView", "selectedLanguage"));
		End(pSession, strDir);
	}

	[Fact]
	public void J14_NicknameEmptyRefusedThenSaved()
	{
		Session pSession = Home(out string strDir);
		Run(pSession, "tap 320 780", "frames 60", "tap 320 517", "frames 20");	// Missions, then OK on an empty nickname
		Assert.Contains("textfield nickNameField \"\"", pSession.Execute("screen"));
		Assert.Null(Pref(strDir, "kgetnickname"));
		Run(pSession, "tap 320 453", "type Ann", "tap 320 517", "frames 30");
		Assert.Equal("Ann", Pref(strDir, "kgetnickname"));
		Assert.Equal(9, pSession.Static("CALVILIO_GameView", "nScreenMode"));
		End(pSession, strDir);
	}

	static int Lives(Session pSession)
	{
		object pLifeCalc = pSession.Static("CALVILIO_GameView", "pHero").GetType().GetField("pCalviLio_LifeCalc").GetValue(pSession.Static("CALVILIO_GameView", "pHero"));
		return (int)pLifeCalc.GetType().GetMethod("getCurrentLifeCount").Invoke(pLifeCalc, null);
	}

	[Fact]
	public void J15_FacebookLoginInviteMailboxShareLike()
	{
		Session pSession = Home(out string strDir);
		Run(pSession, "tap 540 893", "frames 60");	// Connect: the first login gives 5 lives
		Assert.Equal(17, Lives(pSession));
		Assert.Equal("1", Pref(strDir, "firsttimefblogin"));
		Run(pSession, "tap 540 893", "frames 60");	// now Invite: 2 lives, then none until the invite time has passed
		Assert.Equal(19, Lives(pSession));
		Assert.Equal("5", Pref(strDir, "liststatus"));
		Run(pSession, "tap 540 893", "frames 60");
		Assert.Equal(19, Lives(pSession));
		// the friends' leaderboard: no score server answers, so it times out
		Assert.Contains("label \"Connection failed\"", Run(pSession, "tap 40 40", "frames 60", "tap 35 135", "wait 31", "screen"));
		Run(pSession, "tap 578 148", "frames 60");
		Assert.Contains("label \"No new messages\"", Run(pSession, "tap 272 76", "frames 300", "screen"));	// the mailbox: no app requests
		Run(pSession, "tap 539 138", "frames 90");
		Assert.Contains("friend list is empty", Run(pSession, "tap 366 76", "frames 120", "screen"));	// send lives: no friends to send to
		Run(pSession, "tap 539 138", "frames 90");
		// logged out and in again: no second login gift
		Run(pSession, "tap 602 42", "frames 120", "tap 300 658", "frames 30", "tap 300 658", "frames 60", "tap 538 142", "frames 120");
		Assert.Equal(19, Lives(pSession));
		// share on Facebook: the life waits 30 s (real time) as pending
		Assert.Contains("label \"Processing...\"", Run(pSession, "tap 588 458", "frames 90", "tap 320 460", "frames 30", "screen"));
		Assert.Equal("1", Pref(strDir, "pendingFBShare"));
		// like the page from the free tab
		Run(pSession, "tap 554 274", "frames 90", "tap 583 166", "frames 90", "tap 540 587", "frames 30");
		Assert.Contains(Application.OpenedURLs, u => u.StartsWith("fb://page/"));
		End(pSession, strDir);
	}

	[Fact]
	public void J15_LifeSentToAFriendAndAFriendsLifeAccepted()
	{
		// a friend, Ann, who sent the player a life
		Session pSession = Home(out string strDir, true, "{\"friends\": [{\"id\": \"2002\", \"first_name\": \"Ann\"}], "
			+ "\"apprequests\": [{\"id\": \"9001\", \"from\": {\"id\": \"2002\", \"name\": \"Ann\"}, \"data\": \"life~Send~1\", \"message\": \"sent a life\"}]}");
		Run(pSession, "tap 540 893", "frames 60");	// Connect
		Assert.Equal(17, Lives(pSession));
		// send lives: Ann checked, Send
		Assert.Contains("label \"Ann\"", Run(pSession, "tap 366 76", "frames 120", "screen"));
		Assert.Contains("label \"Sent successfully\"", Run(pSession, "tap 479 227", "frames 10", "tap 171 720", "frames 60", "screen"));
		JsonElement pSent = JsonDocument.Parse(File.ReadAllText(Path.Combine(strDir, Facebook.Unity.FB.GraphFile))).RootElement.GetProperty("sent")[0];
		Assert.Equal(("2002", "life~Send~1"), (pSent.GetProperty("to").GetString(), pSent.GetProperty("data").GetString()));
		// the mailbox: Ann's life, checked and accepted, is added and her request deleted
		Assert.Contains("label \"sent you a life\"", Run(pSession, "tap 272 76", "frames 120", "screen"));
		Run(pSession, "tap 479 227", "frames 10", "tap 171 720", "frames 120");
		Assert.Equal(18, Lives(pSession));
		Assert.Equal(0, JsonDocument.Parse(File.ReadAllText(Path.Combine(strDir, Facebook.Unity.FB.GraphFile))).RootElement.GetProperty("apprequests").GetArrayLength());
		End(pSession, strDir);
	}

	[Fact]
	public void J15_BoardsListThePostedScoreWithOtherPlayersAndFriends()
	{
		// the score server's file (its stand-in's) holds two other players, Ann and Bob, who are also the player's Facebook friends
		string strDir = ChasePlay.Folder();
		File.WriteAllText(Path.Combine(strDir, StudioServers.Servers.ScoresFile), "0 2002 5200 4 Ann\n0 3003 900 1 Bob\n");
		File.WriteAllText(Path.Combine(strDir, Facebook.Unity.FB.GraphFile), "{\"friends\": [{\"id\": \"2002\", \"first_name\": \"Ann\"}, {\"id\": \"3003\", \"first_name\": \"Bob\"}]}");
		Session pSession = ChasePlay.Start(strDir);
		for (int i = 0; i < 200 && ChasePlay.Mode(pSession) != 5; i++)	// a chase played with no swipes to its end; a robber caught on the way is let go on with
			Run(pSession, ChasePlay.Mode(pSession) == 4 ? new[] { "frames 60", "tap 564 420", "frames 90", "tap 320 700" } : new[] { "frames 30" });
		int nPosted = ChasePlay.Pref(CALVILIO_Constants.playerPref_HighScore_Chase, 0);
		Assert.Equal(Board("Ann 5200", "Bob 900", "Me " + nPosted), Rows(Run(pSession, "frames 60", "tap 320 40", "frames 60", "screen")));	// Top Chase
		Assert.Contains("0 " + pSession.Static("CALVILIO_GameView", "strDeviceID") + " " + nPosted + " 0", File.ReadAllLines(Path.Combine(strDir, StudioServers.Servers.ScoresFile)));
		// the Friends tab: Connect, and the friends with rows are listed
		Assert.Equal(Board("Ann 5200", "Bob 900", "Me " + nPosted), Rows(Run(pSession, "tap 120 40", "frames 60", "tap 316 288", "frames 120", "screen")));
		ChasePlay.End(pSession, strDir);
	}

	// a board's rows as screen shows them (rank, name, score), and the rows expected: ranked by score
	static string[] Rows(string strScreen) => Regex.Matches(strScreen, "label \"(\\d+)\"  \\[x=69 .*\nlabel \"([^\"]+)\"  \\[x=179 .*\nlabel \"(\\d+)\"  \\[x=399 ")
		.Select(m => m.Groups[1] + " " + m.Groups[2] + " " + m.Groups[3]).ToArray();
	static string[] Board(params string[] strRows) => strRows.OrderByDescending(r => int.Parse(r.Split(' ')[1])).Select((r, i) => (i + 1) + " " + r).ToArray();

	[Fact]
	public void J15_LoginKeptAcrossARestartUntilLogout()
	{
		Session pSession = Home(out string strDir, true, "{\"friends\": [{\"id\": \"2002\", \"first_name\": \"Ann\"}], "
			+ "\"apprequests\": [{\"id\": \"9001\", \"from\": {\"id\": \"2002\", \"name\": \"Ann\"}, \"data\": \"life~Send~1\", \"message\": \"sent a life\"}]}");
		Run(pSession, "tap 540 893", "frames 60", "quit");	// Connect, then the app is closed
		pSession = new Session(strDir);	// the next start, not connecting: the start's own calls fetch the requests and the friends
		Assert.Contains("label \"sent you a life\"", Run(pSession, "frames 600", "tap 272 76", "frames 120", "screen"));
		Assert.Contains("label \"Ann\"", Run(pSession, "tap 539 138", "frames 90", "tap 366 76", "frames 120", "screen"));
		Run(pSession, "tap 539 138", "frames 90", "tap 602 42", "frames 120", "tap 300 658", "frames 30", "quit");	// logged out in the settings
		pSession = new Session(strDir);
		Assert.Contains("label \"Log in to Facebook to continue\"", Run(pSession, "frames 600", "tap 272 76", "frames 120", "screen"));
		End(pSession, strDir);
	}

	// level 2 (a tutorial level, playable by following its hints) played to mission complete; the game's own preferences are written first
	// the game's way (CALVILIO_Preference), standing for progress that takes very long to play: level 2 unlocked ("unlocklevelpointkey") and pPrefs
	static Session LevelTwoDone(out string strDir, params (string strKey, object value)[] pPrefs)
	{
		strDir = MissionPlay.NewDir("j13");
		Session s = new Session(strDir);
		Type t = s.Game.GetType("CALVILIO_Preference");
		foreach (var p in pPrefs.Append(("unlocklevelpointkey", 2)))
			t.GetMethod("_Set").MakeGenericMethod(p.value.GetType()).Invoke(t.GetMethod("getInstance").Invoke(null, null), new[] { p.strKey, p.value });
		s.Execute("quit");
		s = MissionPlay.Map(strDir);
		MissionPlay.Start(s, "203 700");
		MissionPlay.Play(s, 6000, 10);
		return s;
	}

	[Fact]
	public void J16_GooglePlaySignInReportsAndButtons()
	{
		// 24 levels with three stars already (playerPref_Tot3StarCount): the 25th reports an achievement
		Session pSession = LevelTwoDone(out string strDir, ("jbcnzflj74374r23jhvsd7dsg", 24));
		Assert.Equal("1", Pref(strDir, "kleaderboardachivementsignin"));	// signed in on the first start
		Assert.Contains(("score", "LEADERBOARD_ID_MISSION_LEADERS", 50000d), UnityEngine.SocialPlatforms.Local.Reports);
		Assert.Contains(("progress", "YOUR_ACHIEVEMENT_ID_STARS_25", 100d), UnityEngine.SocialPlatforms.Local.Reports);
		Assert.Equal("1", Pref(strDir, "YOUR_ACHIEVEMENT_ID_STARS_25"));
		Assert.Contains("label \"3 stars in 25 missions\"", Run(pSession, "frames 120", "screen"));	// the achievement alert
		Run(pSession, "tap 564 420", "frames 90", "tap 66 814", "frames 60");	// closed; Home, then the leaderboard corner's Google button and Achievements
		Run(pSession, "tap 40 40", "frames 60", "tap 100 65", "frames 30", "tap 60 460", "frames 30");
		Assert.Contains(("ui", "leaderboard", 0d), UnityEngine.SocialPlatforms.Local.Reports);
		Assert.Contains(("ui", "achievements", 0d), UnityEngine.SocialPlatforms.Local.Reports);
		End(pSession, strDir);
	}

	// The prompt comes at missions 6 and 10, then again 2 days after the last showing: levels 6 and 10 are the first untutored
	// levels (no hints to follow), so this player saw it once 3 days ago (shown count, last shown time) and finishes level 2.
	static Session RatePrompt(out string strDir)
	{
		Session pSession = LevelTwoDone(out strDir, ("gre9jg0asndkmokpo9jgr", 1), ("vukodhvo84t94ubf", (float)(DateTime.UtcNow - new DateTime(2017, 8, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds - 3 * 86400f));
		Assert.Contains("label \"Rate your experience\"", Run(pSession, "frames 120", "screen"));
		Assert.Equal("2", Pref(strDir, "gre9jg0asndkmokpo9jgr"));
		return pSession;
	}

	[Fact]
	public void J17_RatePromptFiveStarsOpenStore()
	{
		Session pSession = RatePrompt(out string strDir);
		Run(pSession, "tap 480 514", "wait 2");
		Assert.Contains(Application.OpenedURLs, u => u.StartsWith("market://details?id="));
		Assert.Equal("1", Pref(strDir, "juairunvm4tnbjaseb"));	// rated: no more prompts
		End(pSession, strDir);
	}

	[Fact]
	public void J17_RatePromptFewStarsOpenMail()
	{
		Session pSession = RatePrompt(out string strDir);
		Assert.Contains("label \"Send Feedback\"", Run(pSession, "tap 240 514", "frames 90", "screen"));
		Run(pSession, "tap 320 652", "frames 30");
		Assert.Contains(Application.OpenedURLs, u => u.StartsWith("mailto:") && u.Contains("2%20Stars"));
		Assert.Equal("1", Pref(strDir, "juairunvm4tnbjaseb"));
		End(pSession, strDir);
	}

	[Fact]
	public void J21_GdprPrivacyAboutAndMoreGames()
	{
		Session pSession = Home(out string strDir, false);
		Run(pSession, "tap 326 472", "frames 30");	// the alert's Privacy Policy: the web view
		Assert.Contains("privacy", WebViewObject.LastURL);
		Assert.True(WebView(pSession).GetVisibility());
		Run(pSession, "tap 562 70", "frames 30");
		Assert.False(WebView(pSession).GetVisibility());
		Assert.Null(Pref(strDir, "bbnnmmfdertupoddssss"));
		Run(pSession, "tap 326 578", "frames 30");
		Assert.Equal("1", Pref(strDir, "bbnnmmfdertupoddssss"));	// GDPR accepted
		Assert.Contains("label \"Privacy Policy\"", Run(pSession, "tap 315 890", "frames 60", "tap 320 782", "frames 60", "screen"));	// Menu, About
		// the Menu's free tab: More Games open over 2 s, then closed: 200 coins
		Run(pSession, "tap 565 70", "frames 90", "tap 136 604", "frames 60", "tap 540 473", "frames 30");
		Assert.Contains("moregames", WebViewObject.LastURL);
		Run(pSession, "wait 3", "tap 554 56", "frames 30");
		Assert.False(WebView(pSession).GetVisibility());
		Assert.Contains("label \"300\"  [x=510", pSession.Execute("screen"));
		End(pSession, strDir);
	}

	// the web view of more games and the privacy policy (CALVILIO_GameView.pMoregame)
	static WebViewObject WebView(Session pSession) { object p = pSession.Static("CALVILIO_GameView", "pMoregame"); return (WebViewObject)p.GetType().GetField("webViewObject").GetValue(p); }
}
