using System;
using System.IO;
using Player;
using Xunit;

// J2's tap kicks a ball at the robber: the kick challenge of mission level 6 ("Kick 2 balls at the robber", J6) played to mission complete.
public class J2_KickTests
{
	const string Left = "swipe 400 600 150 600", Right = "swipe 200 600 450 600";

	// one run as a person who watches the street ahead and the minimap: jumps hurdles and pits, slides under bars, steps aside from
	// barriers and parked cars, moves into a ball's lane and taps once as it comes within reach, turns after the robber at the street's
	// end, and on the survive alert spends keys or watches a video
	static void Run(Session s)
	{
		for (int i = 0; i < 3000 && MissionPlay.Mode(s) != 10 && MissionPlay.Mode(s) != 5; i++)
		{
			s.Execute("frames 3");
			if (MissionPlay.Mode(s) == 3)
			{
				s.Execute("frames 40");
				s.Execute((int)s.Static("CALVILIO_Constants", "nTotKeysCount") >= (int)s.Static("CALVILIO_Constants", "nNoOfKeysToRevive") ? "tap 420 566" : "tap 220 566");
			}
			if (MissionPlay.Mode(s) != 1)
				continue;
			bool bRunning = (int)s.Static("CALVILIO_AnimStatesCntrler", "nHeroAnimState") == 1;
			dynamic h = s.Static("CALVILIO_GameView", "pHero"), p = h.PlayerObj;
			float fHero = p.fDistFrmStrtPnt, fEnd = p.pathLength[p.currentPathIndex], fLane = h.offset_Laneoffset, fNearest = 8f;
			string strAct = null;
			foreach (dynamic o in p.pObj.ObjListInCurPathOfHero)
			{
				float fGap = (p.bTraverseReverse ? fEnd - o.fDistFrmStrtPnt : o.fDistFrmStrtPnt) - fHero, fSide = p.bTraverseReverse ? -o.fOffset : o.fOffset;
				int t = o.objType;
				bool bInLane = Math.Abs(fSide - fLane) < o.fLength / 2 + 0.06f;
				string a = t == 4 ? (bInLane ? (fGap < 2.4f && bRunning ? "tap 320 600" : null) : (fGap > 2.6f && bRunning ? (fSide < fLane ? Left : Right) : null))
					: !bInLane ? null : (t == 0 || t == 2) && fGap < 1.2f ? "swipe 320 700 320 400" : t == 1 && fGap < 1.2f ? "swipe 320 400 320 700"
					: (t == 3 || t == 5) && fGap < 2.5f ? (fLane > 0 ? Left : Right) : null;
				if (a != null && o.nPathId == p.currentPathIndex && fGap > 0.3f && fGap < fNearest)
				{
					strAct = a;
					fNearest = fGap;
				}
			}
			float fAngle = (float)s.Static("CALVILIO_GameView", "enemyAngle");
			if (strAct == null && fHero > fEnd - 6 && Math.Abs(fAngle) > 25 && Math.Abs(fAngle) < 155)
				strAct = fAngle < 0 ? Left : Right;
			if (strAct != null)
				s.Execute(strAct);
		}
	}

	[Fact]
	public void KickChallengeMissionCompletes()
	{
		// the street and the robber's turns differ from start to start (the game's unseeded System.Random); on some routes too few
		// balls lie ahead before the hero's energy runs out, so a fresh start is tried then
		for (int nStart = 0; nStart < 20; nStart++)
		{
			string strDir = MissionPlay.NewDir("j2kick");
			// level 6 open with the map at it: playing levels 1-5 first would take very long, so the game's own keys are written
			MissionPlay.WritePrefs(strDir, ("MapAPI", "kUNLOCKLEVELPOINT", 6), ("MapAPI", "kCurrentCameraPosIndex", 6));
			Session s = MissionPlay.Map(strDir);
			Assert.Contains("Kick 2 balls at the robber", MissionPlay.Start(s, MissionPlay.Level(s, 6)));
			Run(s);
			bool bDone = MissionPlay.Mode(s) == 10;
			if (bDone)
			{
				Assert.InRange(MissionPlay.Stars(strDir, 6), 1, 3);
				Assert.Equal(7, MissionPlay.ReadPref(s, "MapAPI", "kUNLOCKLEVELPOINT", 0));
				Assert.True(MissionPlay.ReadPref(s, "CALVILIO_Constants", "playerPref_KickCount", 0) >= 2);
			}
			s.Execute("quit");
			Directory.Delete(strDir, true);
			if (bDone)
				return;
		}
		Assert.Fail("the kick challenge was not completed in 20 starts");
	}
}
