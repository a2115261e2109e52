/*
 * Runs the hero's per-frame loop as a state machine driven by flags shared with static fields on
 * CALVILIO_AIPlayer, CALVILIO_AnimStatesCntrler, CALVILIO_GameView and CALVILIO_Constants. Before
 * bRobbingSceneFinished is set, it keeps the bag attached to a wrist and plays a scripted intro in
 * two phases: the thief runs a curve, then the hero follows one. Afterwards one of three branches
 * runs each frame: the game-over sequences (catching the thief and throwing the bag on, mission
 * completion, or failure and the continue screen), normal play (input, movement, collisions, speed
 * and score), or the handover in which the next thief picks up the bag. A fixed set of
 * housekeeping calls runs at the end of every frame, paused or not.
 */
using System.Linq;
using UnityEngine;

public partial class CALVILIO_Hero : MonoBehaviour, CALVILIO_PurchaseFlowListner
{
	private void Update()
	{
		// Stamped on every frame, including paused ones, before any branch is chosen.
		startFrame = Time.time;

		// While paused, neither this branch nor the post-intro branch below runs, because both
		// require !bPauseButton, so only the housekeeping calls at the end execute.
		if (!bRobbingSceneFinished && !bPauseButton)
		{
			// Keep the bag in the hand of whoever is carrying it.
			if (Endless_Bag != null && !bAIplayerStart)
			{
				if (!bBagInHeroinHand)
				{
					// The wrist object is looked up by name only while the cached reference is
					// null, so GameObject.Find runs once rather than every frame.
					if (Heroine_Wrist == null)
					{
						Heroine_Wrist = GameObject.Find(CALVILIO_Constants.Heroine_String + CALVILIO_Constants.Path_Hero_Wrist);
					}
					Endless_Bag.transform.position = Heroine_Wrist.transform.position;
					// The bag copies the heroine's rotation with 80 degrees added to the yaw; a
					// heroine facing 10 degrees gives a bag facing 90 degrees.
					Endless_Bag.transform.rotation = Quaternion.Euler(new Vector3(Heroine.transform.rotation.eulerAngles.x, Heroine.transform.rotation.eulerAngles.y + 80f, Heroine.transform.rotation.eulerAngles.z));
				}
				else
				{
					// When the AI carries the bag it takes the AI wrist position and the AI body's
					// rotation as they are, with no yaw offset.
					Endless_Bag.transform.position = CALVILIO_AIPlayer.AI_Wrist.transform.position;
					Endless_Bag.transform.rotation = CALVILIO_AIPlayer.AI_Player.transform.rotation;
				}
			}

			if (bMissionIntro && bStrtButton && !bAIplayerStart)
			{
				// Robbing scene: the thief runs along a curve towards the victim.
				Vector3 curveStart = new Vector3(-0.46f, 0.04f, -71.232f);
				// The first two curve points are fixed world positions; the last two come from
				// points 0 and 1 of path 25 in PlayerObj.pointPos.
				Vector3 curveControl1 = new Vector3(0.346f, 0.04f, -71.007f);
				Vector3 curveControl2 = new Vector3(PlayerObj.pointPos[25, 0, 0], PlayerObj.pointPos[25, 0, 1], PlayerObj.pointPos[25, 0, 2]);
				Vector3 curveEnd = new Vector3(PlayerObj.pointPos[25, 1, 0], PlayerObj.pointPos[25, 1, 1], PlayerObj.pointPos[25, 1, 2]);

				// fdist_robbingscene is the curve parameter; the run ends once it passes 0.75
				// times the control1-to-control2 distance. With a distance of 2 the limit is 1.5,
				// which the 0.65-per-second increment covers in about 2.3 seconds from 0.
				if (Vector3.Distance(curveControl1, curveControl2) * 0.75f < fdist_robbingscene)
				{
					// The inequality guard makes the switch to state 29 and sound 5 happen on one
					// frame only, not on every frame past the limit.
					if (CALVILIO_AIPlayer.pAIPlayerAnimController.nHeroAnimState != 29)
					{
						CALVILIO_AIPlayer.pAIPlayerAnimController.nHeroAnimState = 29;
						playSound(5, 0.1f, false);
					}
				}
				else
				{
					// The AI components are created lazily here, because the next line writes
					// through AI_Player.
					if (CALVILIO_AIPlayer.AI_Player == null)
					{
						CALVILIO_AIPlayer.init_AiplayerComponents();
					}
					CALVILIO_AIPlayer.AI_Player.transform.position = PlayerObj.CurvePoints(curveStart, curveControl1, curveControl2, curveEnd, fdist_robbingscene);
					// The parameter is advanced after sampling, so each frame places the thief at
					// the value from the end of the previous frame.
					fdist_robbingscene += 0.65f * Time.deltaTime;
					CALVILIO_AIPlayer.pAIPlayerAnimController.nHeroAnimState = 18;
				}
				// Runs in both branches, so the thief keeps facing the same fixed point both while
				// running and after stopping.
				CALVILIO_AIPlayer.AI_Player.transform.LookAt(new Vector3(0.88f, 0.042f, -68.22f));
			}
			else if (bMissionIntro && bStrtButton && bAIplayerStart && CALVILIO_AIPlayer.AI_PlayerObj.fDistFrmStrtPnt > CALVILIO_Constants.INITIAL_DISTGAP_BTW_HERO_ENEMY - 2f)
			{
				// Phase two starts once bAIplayerStart is set and the thief is more than
				// INITIAL_DISTGAP_BTW_HERO_ENEMY minus 2 from its start point; camera following is
				// re-enabled on every frame of this phase.
				bCamStartFollow = true;

				// fTime_robbScene grows by 1.05 × deltaTime, so the hero's curve lasts about 0.95
				// seconds; at 1 the intro is marked finished and the post-intro branch takes over
				// on the next frame.
				if (fTime_robbScene >= 1f)
				{
					bRobbingSceneFinished = true;
					CALVILIO_AnimStatesCntrler.HeroAnimator.speed = CALVILIO_Constants.nAnimation_Default_Spd;

					// Because && binds tighter than ||, this means mode 0, or mode 1 with a
					// mission ID above 2; mission 2 in mode 1 leaves the screen mode unchanged.
					if (nGameMode == 0 || nGameMode == 1 && nMissionID > 2)
					{
						CALVILIO_GameView.setScreenMode(1);
					}

					// Play is called only when Running is not already the current state, so a
					// running cycle is not restarted.
					if (!CALVILIO_AnimStatesCntrler.HeroAnimator.GetCurrentAnimatorStateInfo(0).IsName("Running"))
					{
						CALVILIO_AnimStatesCntrler.HeroAnimator.Play("Running", 0);
					}
				}
				else
				{
					// LeftLaneShift is started only while the parameter is below 0.05 (roughly the
					// first 48 ms), so it is not replayed once it finishes.
					if (!CALVILIO_AnimStatesCntrler.HeroAnimator.GetCurrentAnimatorStateInfo(0).IsName("LeftLaneShift") && fTime_robbScene < 0.05f)
					{
						CALVILIO_AnimStatesCntrler.HeroAnimator.Play("LeftLaneShift", 0);
					}
					CALVILIO_AnimStatesCntrler.nHeroAnimState = 1;
					// The hero curve ends at point 1 of path 25, the same point the thief's curve
					// ends on.
					player.transform.position = CALVILIO_Animator.Bezier_3D(new Vector3(1.1f, 0.042f, -69.751f), new Vector3(0.583f, 0f, -69.652f), new Vector3(PlayerObj.pointPos[25, 1, 0], PlayerObj.pointPos[25, 1, 1], PlayerObj.pointPos[25, 1, 2]), fTime_robbScene, 1.75f);
					player.transform.LookAt(new Vector3(PlayerObj.pointPos[25, 2, 0], PlayerObj.pointPos[25, 2, 1], PlayerObj.pointPos[25, 2, 2]));
					fTime_robbScene += Time.deltaTime * 1.05f;
				}
			}
		}
		else if (bStrtButton && !bPauseButton && bRobbingSceneFinished && bMissionIntro)
		{
			// After the intro, bGameOver selects the end sequences, the !bGameOver branch runs
			// normal play, and bNextAIPlayerGonnaPickPurse selects the bag handover.
			if (bGameOver && !bNextAIPlayerGonnaPickPurse)
			{
				// Mode 20 replaces mode 1 only, so any other mode already set by the branches
				// below is left alone.
				if (CALVILIO_GameView.nScreenMode == 1)
				{
					CALVILIO_GameView.setScreenMode(20);
				}

				if (isAIplayerAvailable && bLevelUp)
				{
					// Needs the game-over animation marked finished (1), no level-up press, and
					// screen not 4 or 5. It also needs one of three: the hero inside
					// fLevelUpOuterRadius, the start and current AI-to-hero directions giving a
					// dot product of at most 0.35 (about 69.5 degrees apart for unit vectors), or
					// fLevelUpAnimTotTime exceeded.
					if (CALVILIO_GameView.nScreenMode != 4 && CALVILIO_GameView.nScreenMode != 5 && !bLevelUpButtonPressed && CALVILIO_AnimStatesCntrler.nGameOverAnimFinshd == 1
						&& (Vector3.Distance(player.transform.position, CALVILIO_AIPlayer.AI_Player.transform.position) < CALVILIO_Constants.fLevelUpOuterRadius
							|| Vector3.Dot(AIplayerToHeroStrtVecInGameLevelUpScreen, AIplayerToHeroCurVecInGameLevelUpScreen) <= 0.35f
							|| Time.time - CALVILIO_Constants.fLevelUpStartTime > CALVILIO_Constants.fLevelUpAnimTotTime))
					{
						// The thief has been caught.
						CALVILIO_AIPlayer.pAIPlayerAnimController.nHeroAnimState = 16;
						CALVILIO_AnimStatesCntrler.nHeroAnimState = 0;

						// In mode 0 the branch sets screen 4 or 5, and the screen test above then
						// stops it from running again.
						if (nGameMode == 0)
						{
							playSound(3, 0.35f, false);

							// Index 9 is the one that sets b10thEnemyCaught; it gets screen 5, the
							// high-score pass and the completion callback, while every other index
							// gets screen 4.
							if (nAIPlayerIndex == 9)
							{
								CALVILIO_GameView.setScreenMode(5);

								// The count is read before the increment further down, so a value
								// of 1 means this thief was already caught once and the current
								// catch is the second.
								if (pCALVILIO_CaughtDet.ElementAt(9).nCaughtCount == 1)
								{
									post_Analytics_Screen_Button_Datas("EndlessRunFinished", string.Empty, false);
									if (isConnectedInternet())
									{
										// The rate prompt is only forced when isConnectedInternet
										// reports a connection.
										CALVILIO_GameView.pRateit.ForceShowRateitAlert();
									}
								}

								b10thEnemyCaught = true;
								// HighScore_calc runs before the callback, so the callback is
								// passed nHigh_Score_Chase after that calculation.
								HighScore_calc();

								if (CALVILIO_GameView.pMissionLevelComplitedInfo != null)
								{
									CALVILIO_GameView.pMissionLevelComplitedInfo(nAIPlayerIndex, 0, nHigh_Score_Chase, 0);
								}
							}
							else
							{
								CALVILIO_GameView.setScreenMode(4);
							}

							if (_AudioSource3.isPlaying)
							{
								_AudioSource3.Stop();
							}

							// ElementAt throws if nAIPlayerIndex is outside the collection. The
							// new count is written out by save_CaugthDetails straight away.
							pCALVILIO_CaughtDet.ElementAt(nAIPlayerIndex).nCaughtCount++;
							save_CaugthDetails();
							CALVILIO_Achivements.completeAchivements(4, nAIPlayerIndex + 1, -1);

							// Whenever the rate-prompt flag is set, the achievement alert flag is
							// cleared.
							if (CALVILIO_GameView.pRateit.bShowRateItAlert)
							{
								CALVILIO_GameView.bAchievementAlert = false;
							}
						}
						else if (nGameMode == 1 && (pMissionData.nMissionType == 2 || nMissionID < nTutorialLevelCount) && CALVILIO_GameView.nScreenMode != 10 && CALVILIO_GameView.nScreenMode != 9)
						{
							// This runs in two passes. The first pass starts MissionSuccess and
							// sets nGameOverAnimFinshd to -1, which keeps the enclosing branch
							// closed until the value returns to 1. On the later pass, with
							// MissionSuccess current, screen 10 is opened, and the 10/9 test
							// blocks any repeat.
							if (CALVILIO_AnimStatesCntrler.HeroAnimator.GetCurrentAnimatorStateInfo(0).IsName("MissionSuccess") && CALVILIO_AnimStatesCntrler.nGameOverAnimFinshd == 1)
							{
								nLastLoadedLevel = 0;
								CALVILIO_GameView.setScreenMode(10);

								if (_AudioSource3.isPlaying)
								{
									_AudioSource3.Stop();
								}

								// Scene objects are cleared before ScoreCalc_Missions runs.
								PlayerObj.DestroyAllTypesofObjects(false);
								ScoreCalc_Missions();
							}
							else if (CALVILIO_AnimStatesCntrler.nHeroAnimState != 24)
							{
								CALVILIO_AnimStatesCntrler.nHeroAnimState = 24;
								CALVILIO_AnimStatesCntrler.HeroAnimator.Play("MissionSuccess", 0);
								CALVILIO_AnimStatesCntrler.nGameOverAnimFinshd = -1;
								playSound(3, 0.35f, false);
							}
						}
						else if (nGameMode == 1 && pMissionData.nMissionType == 1 && bMissionManualEnding)
						{
							// Clearing bLevelUp makes the catch branch fail its test on the next
							// frame, so flow moves to the branches below, where bLevelFailed is
							// handled.
							bLevelFailed = true;
							bLevelUp = false;
							PlayerObj.DestroyAllTypesofObjects(false);
						}
					}
					else if (!bLevelUpButtonPressed && CALVILIO_GameView.nScreenMode != 4 && CALVILIO_GameView.nScreenMode != 5 && Vector3.Dot(AIplayerToHeroStrtVecInGameLevelUpScreen, AIplayerToHeroCurVecInGameLevelUpScreen) > 0.15f)
					{
						// Until the catch conditions hold, the hero keeps chasing with a
						// lane-offset factor of 0.5, as long as the direction dot stays above
						// 0.15.
						OffsetFixing(0.5f);
						Movement();
						// Uses AI minus hero, normalized, so the dot product with the start vector
						// in the catch test is the cosine of how far the direction has turned.
						AIplayerToHeroCurVecInGameLevelUpScreen = new Vector3(CALVILIO_AIPlayer.AI_Player.transform.position.x - player.transform.position.x, CALVILIO_AIPlayer.AI_Player.transform.position.y - player.transform.position.y, CALVILIO_AIPlayer.AI_Player.transform.position.z - player.transform.position.z);
						AIplayerToHeroCurVecInGameLevelUpScreen.Normalize();
					}
					else if (bLevelUpButtonPressed && CALVILIO_AnimStatesCntrler.nGameOverAnimFinshd == 6)
					{
						// Throw the bag to the next thief along a curve.
						Vector3[] targetPositions = new Vector3[6];
						// Throw setup runs on one frame only: nGameOverAnimFinshd must be 6, and
						// it is reset to 0 below. The following frames are handled by
						// BagMovementinCurveShape through bBagMovingInCurve.
						Vector3 bagStartPos = CALVILIO_AIPlayer.AI_Wrist.transform.position;
						Vector3 bagEndPos, bagControlPos;
						int pointIndex;
						int adjPathSlot = 0;
						// Probes adjacent path slots 0 and 1 in turn. If both return -1, slot 2 is
						// used without a further check.
						int adjPathId = PlayerObj.getAdjPathID(PlayerObj.currentPathIndex, PlayerObj.bTraverseReverse, adjPathSlot);

						if (adjPathId == -1)
						{
							adjPathSlot = 1;
							adjPathId = PlayerObj.getAdjPathID(PlayerObj.currentPathIndex, PlayerObj.bTraverseReverse, adjPathSlot);
							if (adjPathId == -1)
							{
								adjPathSlot = 2;
							}
						}

						// If the hero is still moving along the current path, the throw is aimed
						// from the current path. Otherwise it uses the previous path and its own
						// reverse flag.
						if (!PlayerObj.bMovingFinishdInPath)
						{
							if (!PlayerObj.bTraverseReverse)
							{
								pointIndex = PlayerObj.currentPoint;
								// Going forward, the last point is pulled back by one; with 10
								// points and currentPoint 9, pointIndex becomes 8.
								if (PlayerObj.currentPoint == PlayerObj.pointCount[PlayerObj.currentPathIndex] - 1)
								{
									pointIndex = PlayerObj.currentPoint - 1;
								}
							}
							else
							{
								pointIndex = PlayerObj.currentPoint - 1;
								// In reverse, any result of 1 or less becomes 1: currentPoint 1
								// gives 0 and then 1, and currentPoint 2 gives 1 directly.
								if (pointIndex - 1 <= 0)
								{
									pointIndex = 1;
								}
							}

							// Two queries at increasing distances supply the arc. The control
							// point is raised 0.85 and the end point 0.1. Only element 0 of each
							// result is used as a position, and the second result is kept for the
							// direction below.
							targetPositions = PlayerObj.TarPosFindngfrKickThrowObjBasedDist(PlayerObj.currentPathIndex, pointIndex, 1f, PlayerObj.bTraverseReverse, adjPathSlot);
							bagControlPos = new Vector3(targetPositions[0].x, targetPositions[0].y + 0.85f, targetPositions[0].z);
							targetPositions = PlayerObj.TarPosFindngfrKickThrowObjBasedDist(PlayerObj.currentPathIndex, pointIndex, 2.5f, PlayerObj.bTraverseReverse, adjPathSlot);
							bagEndPos = new Vector3(targetPositions[0].x, targetPositions[0].y + 0.1f, targetPositions[0].z);
						}
						else
						{
							adjPathSlot = 0;
							adjPathId = PlayerObj.getAdjPathID(PlayerObj.prevPathIndex, PlayerObj.bTravRevFrPrevPath, adjPathSlot);

							if (adjPathId == -1)
							{
								adjPathSlot = 1;
								adjPathId = PlayerObj.getAdjPathID(PlayerObj.prevPathIndex, PlayerObj.bTravRevFrPrevPath, adjPathSlot);
								if (adjPathId == -1)
								{
									adjPathSlot = 2;
								}
							}

							if (!PlayerObj.bTravRevFrPrevPath)
							{
								// A forward previous path uses its second-to-last point; a reverse
								// one uses point 1.
								pointIndex = PlayerObj.pointCount[PlayerObj.prevPathIndex] - 2;
							}
							else
							{
								pointIndex = 1;
							}

							targetPositions = PlayerObj.TarPosFindngfrKickThrowObjBasedDist(PlayerObj.prevPathIndex, pointIndex, 2f, PlayerObj.bTravRevFrPrevPath, adjPathSlot);
							bagControlPos = new Vector3(targetPositions[0].x, targetPositions[0].y + 0.85f, targetPositions[0].z);
							targetPositions = PlayerObj.TarPosFindngfrKickThrowObjBasedDist(PlayerObj.prevPathIndex, pointIndex, 3.5f, PlayerObj.bTravRevFrPrevPath, adjPathSlot);
							bagEndPos = new Vector3(targetPositions[0].x, targetPositions[0].y + 0.1f, targetPositions[0].z);
						}

						// Kept in a field because the AI pickup in the handover branch reuses it
						// as its destination lane offset.
						fEndlessBag_offset_inPicking = findOffsetforPurseandAIinLevelup();

						// Runs from element 2 to element 0 of the last query. Crossing up with it
						// gives a horizontal perpendicular: direction (0,0,1) yields (1,0,0), so
						// an offset of 0.3 moves the end point 0.3 along x.
						Vector3 pathDirection = new Vector3(targetPositions[0].x - targetPositions[2].x, targetPositions[0].y - targetPositions[2].y, targetPositions[0].z - targetPositions[2].z);
						pathDirection.Normalize();
						bagEndPos += Vector3.Cross(Vector3.up, pathDirection) * fEndlessBag_offset_inPicking;

						// The bag reuses the coin-animation lists: its curve record and the bag
						// object are added in the same step, and the next branch runs while
						// pCoinObj is non-empty.
						pCoinAnim.Add(new CALVILIO_CoinAnimation(bagStartPos, bagControlPos, bagEndPos, 0f));
						pCoinObj.Add(Endless_Bag);

						CALVILIO_AIPlayer.pAIPlayerAnimController.nHeroAnimState = 16;
						CALVILIO_AnimStatesCntrler.nGameOverAnimFinshd = 0;
						bBagMovingInCurve = true;
					}
					else if (bLevelUpButtonPressed && bBagMovingInCurve && pCoinObj.Count > 0)
					{
						BagMovementinCurveShape();
					}
				}
				else if (nGameMode == 1 && bMissionCompleted)
				{
					// Mission completion in mode 1 waits for the game-over animation flag to reach
					// 1. Screen 10 is then shown once, with the 10/9 test preventing repeats.
					if (CALVILIO_AnimStatesCntrler.nGameOverAnimFinshd == 1 && CALVILIO_GameView.nScreenMode != 10 && CALVILIO_GameView.nScreenMode != 9)
					{
						nLastLoadedLevel = 0;
						CALVILIO_GameView.setScreenMode(10);
						CALVILIO_AnimStatesCntrler.HeroAnimator.Play("Idle", 0);
						CALVILIO_AnimStatesCntrler.nHeroAnimState = 0;

						if (_AudioSource3.isPlaying)
						{
							_AudioSource3.Stop();
						}

						PlayerObj.DestroyAllTypesofObjects(false);
						ScoreCalc_Missions();
					}
				}
				else
				{
					// Collision state 2 shrinks the hero toward HeroMinimumScale in steps each
					// frame. Unity's Vector3 inequality compares approximately, so the shrinking
					// stops once the scale is within a tiny distance of the target.
					if (playerCollisionStates == 2 && player.transform.localScale != new Vector3(CALVILIO_Constants.HeroMinimumScale, CALVILIO_Constants.HeroMinimumScale, CALVILIO_Constants.HeroMinimumScale))
					{
						player.transform.localScale = PlayerObj.ScaleDownObject(player.transform.localScale, new Vector3(CALVILIO_Constants.HeroMinimumScale, CALVILIO_Constants.HeroMinimumScale, CALVILIO_Constants.HeroMinimumScale), 0.5f);
						ScaleDownObjectHeight();
					}

					// Opens the post-failure flow once the game-over animation is done. Setting
					// screen 3 and the 3/16 test keep it from firing again on later frames.
					if (!bLevelUp && CALVILIO_AnimStatesCntrler.nGameOverAnimFinshd == 1 && !CALVILIO_GameView.bOutOfEnergyTextAlert && !bUseKey && CALVILIO_GameView.nScreenMode != 3 && CALVILIO_GameView.nScreenMode != 16)
					{
						// Outside daily challenges, missions below 5 and mission 13 restart
						// directly instead of showing screen 3.
						if (nGameMode == 1 && !CALVILIO_GameView.bDailyChallenge && (nMissionID < 5 || nMissionID == 13))
						{
							// The retry count is bumped and saved only while nLevelStarCount is
							// -1.
							if (pMissionData.nLevelStarCount == -1)
							{
								pMissionData.nRetryCount += 1;
								Save_LevelData(nMissionID, 1, pMissionData);
							}
							CALVILIO_GameView.mission_ButtonEvents(nMissionID);
							playSound(7, 1f, false);
						}
						else if (!bMissionManualEnding)
						{
							CALVILIO_GameView.setScreenMode(3);
							// These timestamps start the screen-3 countdown that the next branch
							// checks.
							CALVILIO_Constants.useKeyLifeStartTime = Time.time;
							CALVILIO_GameView.fSaveMeTextFillingCurTime = 0f;
							CALVILIO_Constants.fSurviveScreenStrtTime = Time.time;
						}
						else
						{
							CALVILIO_GameView.surviveCloseButEvents();
						}

						// Runs after whichever of the three outcomes above was taken.
						removeCoinAnimationDatas();
					}
					else if (!bUseKey && CALVILIO_GameView.nScreenMode == 3 && Time.time - CALVILIO_Constants.useKeyLifeStartTime > CALVILIO_Constants.useKeyTotLifeTime && CALVILIO_AnimStatesCntrler.nGameOverAnimFinshd == 1)
					{
						// Screen 3 times out: with useKeyTotLifeTime of 5 and a start at 100 s,
						// the close runs on the first frame after 105 s.
						CALVILIO_GameView.surviveCloseButEvents();
					}
					else if (bLevelFailed && !bUseKey)
					{
						// Runs once per failure because bLevelFailed is cleared right after.
						nLastLoadedLevel = 0;
						CALVILIO_GameView.setScreenMode(5);
						HighScore_calc();
						bLevelFailed = false;

						if (!CALVILIO_GameView.bDailyChallenge)
						{
							// Lives are only decreased outside daily challenges.
							canDecrease_Life();

							if (nGameMode == 1)
							{
								if (pMissionData.nLevelStarCount == -1)
								{
									pMissionData.nRetryCount += 1;
									Save_LevelData(nMissionID, 1, pMissionData);
								}

								// Scores are requested only when the list exists and is still
								// empty.
								if (CALVILIO_GameView.pCALVILIO_ScrollData_MC_FbGlobal != null && CALVILIO_GameView.pCALVILIO_ScrollData_MC_FbGlobal.Count == 0)
								{
									CALVILIO_GameView.CallGetScoreFunction_Action(1);
								}
							}
							else
							{
								// UnityEngine.Random.Range with ints excludes the upper bound, so
								// the result is a valid index into the GameoverScrollType names.
								CALVILIO_GameView.nGameoverScrollType = Random.Range(0, System.Enum.GetNames(typeof(GameoverScrollType)).Length);

								if (isConnectedInternet())
								{
									// Forces the rate prompt at most once: it fires on the first
									// earlier thief whose catch count is exactly 1, then the loop
									// breaks.
									for (int aiIndex = 0; aiIndex < pAIPlayerData.Count; aiIndex++)
									{
										if (aiIndex < nAIPlayerIndex && pCALVILIO_CaughtDet.ElementAt(aiIndex).nCaughtCount == 1)
										{
											CALVILIO_GameView.pRateit.ForceShowRateitAlert();
											break;
										}
									}
								}

								if (CALVILIO_GameView.pMissionLevelComplitedInfo != null)
								{
									CALVILIO_GameView.pMissionLevelComplitedInfo(nAIPlayerIndex, 0, nHigh_Score_Chase, 0);
								}

								post_Analytics_EndlessRun(nAIPlayerIndex);
							}

							if (CALVILIO_GameView.pRateit.bShowRateItAlert)
							{
								CALVILIO_GameView.bAchievementAlert = false;
							}
						}

						// Object cleanup and audio stops happen whether or not this is a daily
						// challenge.
						PlayerObj.DestroyAllTypesofObjects(false);

						if (_AudioSource3.isPlaying)
						{
							_AudioSource3.Stop();
						}

						if (_AudioSource2.isPlaying)
						{
							_AudioSource2.Stop();
						}
					}
				}
			}
			else if (!bGameOver && !bNextAIPlayerGonnaPickPurse)
			{
				// Level-up checks are skipped while a speed increase or decrease is in progress.
				// Tutorial levels in mode 1 use the demo variant.
				if (isAIplayerAvailable && !bSpdInc && !bSpdDec)
				{
					if (nGameMode == 1 && nMissionID < nTutorialLevelCount && !CALVILIO_GameView.bDailyChallenge)
					{
						DemoLevels_LevelUp_Checking();
					}
					else
					{
						Checking_LevelUp();
					}
				}

				if (!bAIMode)
				{
					// While nAIPlayerActionState is 2, touch input is neither processed nor
					// dequeued.
					if (nAIPlayerActionState != 2)
					{
						TchObj.TouchProcessingArea();

						if (userInputQueue.Count > 0)
						{
							// A new value at the head replaces nUserInput. A repeat of the current
							// value is dropped unless it is 1 or 2, which stay queued; with
							// nUserInput 3, a queue of [3,3] loses one entry per frame, while [1]
							// with nUserInput 1 stays.
							if (userInputQueue.Peek() != nUserInput)
							{
								nUserInput = userInputQueue.Dequeue();
							}
							else if (userInputQueue.Peek() != 1 && userInputQueue.Peek() != 2)
							{
								userInputQueue.Dequeue();
							}
						}
					}

					// Normal play uses a lane-offset factor of 0.2, against 0.5 during the catch
					// chase.
					OffsetFixing(0.2f);
					Movement();

					// Turning starts within 2 units of the path's end, unless bSplTurning is set,
					// and the adjacent streets are shown.
					if (PlayerObj.fDistFrmStrtPnt >= PlayerObj.pathLength[PlayerObj.currentPathIndex] - 2f && !bSplTurning)
					{
						bTurning = true;
						PlayerObj.Show_AdjStreets(PlayerObj.currentPathIndex, PlayerObj.bTraverseReverse);
					}

					surprisePlayerActionInit();

					// Inputs 3 and 4 are not cleared here, so they persist until the queue
					// supplies a new value; input 5 is cleared after one pass.
					switch (nUserInput)
					{
					case 3:
						if (CALVILIO_AnimStatesCntrler.nHeroAnimState != 2 && !bLeftLaneShift && !bRightLaneShift)
						{
							CALVILIO_AnimStatesCntrler.nHeroAnimState = 2;
							playSound(9, 1f, false);
						}
						break;
					case 4:
						if (!CALVILIO_AnimStatesCntrler.HeroAnimator.GetCurrentAnimatorStateInfo(0).IsName("Pick")
							&& CALVILIO_AnimStatesCntrler.nHeroAnimState != 3 && !bLeftLaneShift && !bRightLaneShift)
						{
							CALVILIO_AnimStatesCntrler.nHeroAnimState = 3;
							playSound(8, 0.9f, false);
						}
						break;
					case 5:
						// Input 5 acts only in screen modes 1 and 21. A kick in range takes
						// priority over a throw, and the kick itself only sets bKickAnimCanEnable
						// here.
						if (CALVILIO_GameView.nScreenMode == 1 || CALVILIO_GameView.nScreenMode == 21)
						{
							if (bKickWithinAnimRange && CALVILIO_AnimStatesCntrler.nHeroAnimState != 2
								&& !CALVILIO_AnimStatesCntrler.HeroAnimator.GetCurrentAnimatorStateInfo(0).IsName("Leftkick")
								&& !CALVILIO_AnimStatesCntrler.HeroAnimator.GetCurrentAnimatorStateInfo(0).IsName("Kick"))
							{
								bKickAnimCanEnable = true;
							}
							else if (bThrwObjPicked && CALVILIO_AnimStatesCntrler.nHeroAnimState != 2
								&& !CALVILIO_AnimStatesCntrler.HeroAnimator.GetCurrentAnimatorStateInfo(0).IsName("Throw"))
							{
								CALVILIO_AnimStatesCntrler.nHeroAnimState = 13;
								playSound(12, 1f, false);
							}
						}
						nUserInput = 0;
						break;
					}

					// Outside kick range, both kick identifiers are reset to -1.
					if (!bKickWithinAnimRange)
					{
						PlayerObj.pObj.kickObjId = -1;
						CALVILIO_Objects.kickObj_InstanceID = -1;
					}

					// A pick selection expires after 2 seconds; if Pick is still playing, the
					// check is repeated on later frames until it is not.
					if (bPickObjSelected && Time.time - dPickobjSelectdTime > 2d)
					{
						if (!CALVILIO_AnimStatesCntrler.HeroAnimator.GetCurrentAnimatorStateInfo(0).IsName("Pick"))
						{
							CALVILIO_AnimStatesCntrler.nHeroAnimState = 1;
							bPickObjSelected = false;
						}
					}

					// The result is stored in a field because the game-over branch also reads it,
					// shrinking the hero when it is 2.
					playerCollisionStates = PlayerObj.pObj.CheckCollisions(PlayerObj.fDistFrmStrtPnt, player.transform.position, offset_Laneoffset, PlayerObj.bTraverseReverse, PlayerObj.pathLength[PlayerObj.currentPathIndex], PlayerObj.speed);

					switch (playerCollisionStates)
					{
					case 10:
						// States 10 and 2 are ignored until useKeyTotLifeTime has passed since
						// useKeyLifeStartTime, and also while invisible mode is on.
						if (Time.time - CALVILIO_Constants.useKeyLifeStartTime >= CALVILIO_Constants.useKeyTotLifeTime && !bInvisibleMode)
						{
							GameOver_AnimationSelection(-1);
						}
						break;
					case 2:
						if (Time.time - CALVILIO_Constants.useKeyLifeStartTime >= CALVILIO_Constants.useKeyTotLifeTime && !bInvisibleMode && !bAutoMaticModefrTesting)
						{
							CALVILIO_AnimStatesCntrler.nHeroAnimState = 8;
							playSound(28, 0.3f, false);
							// Setting bGameOver and clearing bLevelUp sends the next frame into
							// the final game-over branch.
							bGameOver = true;
							bLevelUp = false;
							gameoverHideItems();
						}
						break;
					case 6:
						// PickObjId and kickObjId are used as indices into the hero's path object
						// list; objects the player has already crossed are skipped.
						if (!PlayerObj.pObj.ObjListInCurPathOfHero[PlayerObj.pObj.PickObjId].bplyrCrsd)
						{
							pickingThrowObjects();
						}
						break;
					case 4:
						if (!PlayerObj.pObj.ObjListInCurPathOfHero[PlayerObj.pObj.kickObjId].bplyrCrsd && CALVILIO_AnimStatesCntrler.nHeroAnimState != 2)
						{
							bKickWithinAnimRange = true;
							kickObjects();
						}
						break;
					}

					if (nGameMode == 1 && nMissionID < 3)
					{
						// Tutorial collision checks run as well as the normal ones for mode-1
						// missions below 3.
						PlayerObj.pObj.CheckCollisions_Tutorial(PlayerObj.fDistFrmStrtPnt, player.transform.position, offset_Laneoffset, PlayerObj.bTraverseReverse, PlayerObj.pathLength[PlayerObj.currentPathIndex], PlayerObj.speed, PlayerObj.currentPathIndex, bThrwObjPicked, nMissionID);
					}
				}
				else
				{
					if (offset_Laneoffset != fDestinationLaneOffset)
					{
						// In automatic mode the lane offset eases from fprevOffet toward
						// fDestinationLaneOffset over 0.25 seconds (about 15 frames at 60 fps),
						// then snaps exactly to the target.
						offset_Laneoffset = CALVILIO_EaseFunction.Linear_ease(fTimeOffsetChange, fprevOffet, fDestinationLaneOffset, 0.25f);
						fTimeOffsetChange += Time.deltaTime;

						if (fTimeOffsetChange >= 0.25f)
						{
							fTimeOffsetChange = 0f;
							offset_Laneoffset = fDestinationLaneOffset;
						}
					}

					Movement();

					// Checks 1.2 units ahead of the hero. Results 0 and 2 both set state 2, result
					// 1 sets state 3, and any other result leaves the state unchanged.
					switch (AIMode_CollisonCheck(PlayerObj.fDistFrmStrtPnt + 1.2f, player.transform.position, offset_Laneoffset, PlayerObj.bTraverseReverse, PlayerObj.pathLength[PlayerObj.currentPathIndex], PlayerObj.speed, PlayerObj.currentPathIndex))
					{
					case 0:
						CALVILIO_AnimStatesCntrler.nHeroAnimState = 2;
						break;
					case 1:
						CALVILIO_AnimStatesCntrler.nHeroAnimState = 3;
						break;
					case 2:
						CALVILIO_AnimStatesCntrler.nHeroAnimState = 2;
						break;
					}
				}

				if (bReduceAlpha)
				{
					ReducingPlayerAlphaWhileUsingUseKey(false);
				}

				if (isAIplayerAvailable)
				{
					DisplayDirectionOfEnemy();
					EnergyMeterCalcHero();

					if (nAIPlayerActionState == 0)
					{
						// This parses as (no speed change and mode 0) or (mode 1 with mission type
						// 1 or 2), so in mode 1 this line does not test the speed-change flags.
						if (!bSpdDec && !bSpdInc && nGameMode == 0 || nGameMode == 1 && (pMissionData.nMissionType == 2 || pMissionData.nMissionType == 1))
						{
							SpeedCalc();
						}
					}
				}

				// This call does not depend on isAIplayerAvailable and applies only to mission
				// type 1 with inner item types 2, 3 or 4.
				if (nAIPlayerActionState == 0 && !bSpdDec && !bSpdInc && nGameMode == 1 && pMissionData.nMissionType == 1)
				{
					if (pMissionData.nChallengesInnerItemType == 4 || pMissionData.nChallengesInnerItemType == 3 || pMissionData.nChallengesInnerItemType == 2)
					{
						SpeedCalc();
					}
				}

				AnimationSpeedCalc();
				ScoreCalculation();

				if (nGameMode == 0)
				{
					GlobalSpdMultiplierCalc();
				}

				// A picked throw object is re-pinned to the hand wrist every frame, with the
				// player's rotation and a scale of 40. If the conditions fail while bThrwObjPicked
				// is set, the pick is cleared in the else branch.
				if (!bPickdObjCanThrow && bThrwObjPicked && CALVILIO_Objects.PickedObj_InstanceID != -1 && CALVILIO_ObjPlacing.dynObjList.ElementAt(CALVILIO_Objects.PickedObj_InstanceID).name == "700")
				{
					CALVILIO_ObjPlacing.dynObjList.ElementAt(CALVILIO_Objects.PickedObj_InstanceID).transform.position = Hero_HandWristPos.transform.position;
					CALVILIO_ObjPlacing.dynObjList.ElementAt(CALVILIO_Objects.PickedObj_InstanceID).transform.rotation = player.transform.rotation;
					CALVILIO_ObjPlacing.dynObjList.ElementAt(CALVILIO_Objects.PickedObj_InstanceID).transform.localScale = new Vector3(40f, 40f, 40f);

					if (nGameMode == 1 && nMissionID < 3 && PlayerObj.currentPathIndex == CALVILIO_AIPlayer.AI_PlayerObj.currentPathIndex && PlayerObj.fDistFrmStrtPnt > 1f && Vector3.Distance(player.transform.position, CALVILIO_AIPlayer.AI_Player.transform.position) < 8f)
					{
						// The hint arrow is set when the hero is on the thief's path, past 1 unit
						// and within 8 units, except on path 23 in mission 0.
						if (PlayerObj.currentPathIndex != 23 || nMissionID != 0)
						{
							CALVILIO_GameView.nArrowAnimType = 4;
						}
					}
				}
				else if (bThrwObjPicked)
				{
					CALVILIO_Objects.PickedObj_InstanceID = -1;
					bThrwObjPicked = false;
				}

				if (nGameMode == 1 && !bMissionCompleted)
				{
					MissionCompletionChecking();
				}

				if (bSplPowersActivated)
				{
					splPowersFunctionalities();
				}

				// Also advances the thrown bag, since the bag shares these lists.
				if (pCoinObj.Count > 0)
				{
					CoinAnimation();
				}
			}
			else if (bNextAIPlayerGonnaPickPurse)
			{
				// Uses hero minus AI, normalized; a dot product of 0 or less against the start
				// vector means the hero has turned at least 90 degrees around the thief.
				PlayerToAICurVecwhileGonnaPickPurse = new Vector3(player.transform.position.x - CALVILIO_AIPlayer.AI_Player.transform.position.x, player.transform.position.y - CALVILIO_AIPlayer.AI_Player.transform.position.y, player.transform.position.z - CALVILIO_AIPlayer.AI_Player.transform.position.z);
				PlayerToAICurVecwhileGonnaPickPurse.Normalize();

				// The pickup starts when the bag is within 1 unit of the AI while still on its
				// curve. The state-4 guard limits it to one frame, and the AI then eases toward
				// the lateral offset chosen for the bag's end point.
				if (Vector3.Dot(PlayerToAIStrtVecwhileGonnaPickPurse, PlayerToAICurVecwhileGonnaPickPurse) <= 0f && Endless_Bag != null && Vector3.Distance(Endless_Bag.transform.position, CALVILIO_AIPlayer.AI_Player.transform.position) < 1f && bBagMovingInCurve && CALVILIO_AIPlayer.pAIPlayerAnimController.nHeroAnimState != 4)
				{
					CALVILIO_AIPlayer.pAIPlayerAnimController.nHeroAnimState = 4;
					CALVILIO_AIPlayer.AI_fprevOffet = CALVILIO_AIPlayer.AI_offset_Laneoffset;
					CALVILIO_AIPlayer.AI_DestinationOffset = fEndlessBag_offset_inPicking;
					CALVILIO_AIPlayer.fTimeOffsetChange = 0f;
					CALVILIO_Constants.AI_dStrtTimefrOffsetSwitchng = Time.time;
				}
				else if (Vector3.Dot(PlayerToAIStrtVecwhileGonnaPickPurse, PlayerToAICurVecwhileGonnaPickPurse) <= 0f && Vector3.Distance(player.transform.position, CALVILIO_AIPlayer.AI_Player.transform.position) > CALVILIO_Constants.fRadius_heroStrtToChaseNewAiPlayer)
				{
					// Once the hero is beyond fRadius_heroStrtToChaseNewAiPlayer, the handover
					// ends and normal play resumes, with IdleToRun starting at normalized time
					// 0.35.
					bNextAIPlayerGonnaPickPurse = false;
					bBagMovingInCurve = false;
					nAIPlayerActionState = 0;
					CALVILIO_GameView.setScreenMode(1);
					CALVILIO_GameView.pAnim_MissionCompleted_star1.resetAllValues();
					CALVILIO_AnimStatesCntrler.HeroAnimator.Play("IdleToRun", 0, 0.35f);
					CALVILIO_AnimStatesCntrler.nHeroAnimState = 1;
				}
			}
		}

		// These run every frame, whatever the pause, intro or game-over state.
		AndroidMobileButtonEvents();
		calcFPS();
		CountDownAnimation();
		pCalviLio_LifeCalc.lifeAddingProcessCalc();
	}
}
