using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;

public partial class CALVILIO_Hero : MonoBehaviour, CALVILIO_PurchaseFlowListner {
	// Hero in normal game mode
	public void Game_LevelUp() {
		bGameOver = true;
		bLevelUp = true;

		if (nGameMode == 1 && pMissionData.nMissionType == 1) {
			// End the mission
			bMissionManualEnding = true;
		}

		// Can't throw objects while leveling up. So, hiding the picked object.
		if (!bPickdObjCanThrow && bThrwObjPicked && CALVILIO_Objects.PickedObj_InstanceID != -1) {
			// The held object is shrunk rather than removed, so its index in dynObjList stays
			// valid. The instance ID is then reset to -1 so nothing treats it as held.
			CALVILIO_ObjPlacing.dynObjList.ElementAt(CALVILIO_Objects.PickedObj_InstanceID).transform.localScale = new Vector3(0.01f,0.01f,0.01f);
			bThrwObjPicked = false;
			CALVILIO_Objects.PickedObj_InstanceID = -1;
		}

		CALVILIO_GameView.setScreenMode(20); // Leveled Up Screen

		CALVILIO_Constants.fLevelUpStartTime = Time.time;

		// Hero has to stay in center. So, deciding whether the offset has to increase on Left or Right
		// so that, Hero will be in center.
		if (CALVILIO_AIPlayer.AI_offset_Laneoffset == centerOffset) { // Center
			bLeftLaneShift = true;
			fprevOffet = offset_Laneoffset;
			fDestinationLaneOffset = -PlayerObj.fTotalOffsetDeviation;
		} else if (CALVILIO_AIPlayer.AI_offset_Laneoffset == -PlayerObj.fTotalOffsetDeviation) { // Left
			bRightLaneShift = true;
			fprevOffet = offset_Laneoffset;
			fDestinationLaneOffset = centerOffset;
		} else if (CALVILIO_AIPlayer.AI_offset_Laneoffset == PlayerObj.fTotalOffsetDeviation) { // Right
			bLeftLaneShift = true;
			fprevOffet = offset_Laneoffset;
			fDestinationLaneOffset = centerOffset;
		}

		// The start and current direction vectors begin equal. Only the current one is updated
		// during the level-up screen.
		AIplayerToHeroStrtVecInGameLevelUpScreen = new Vector3((CALVILIO_AIPlayer.AI_Player.transform.position.x - player.transform.position.x),
		                                                       (CALVILIO_AIPlayer.AI_Player.transform.position.y - player.transform.position.y),
		                                                       (CALVILIO_AIPlayer.AI_Player.transform.position.z - player.transform.position.z));
		AIplayerToHeroStrtVecInGameLevelUpScreen.Normalize();

		AIplayerToHeroCurVecInGameLevelUpScreen = new Vector3((CALVILIO_AIPlayer.AI_Player.transform.position.x - player.transform.position.x),
		                                                      (CALVILIO_AIPlayer.AI_Player.transform.position.y - player.transform.position.y),
		                                                      (CALVILIO_AIPlayer.AI_Player.transform.position.z - player.transform.position.z));
		AIplayerToHeroCurVecInGameLevelUpScreen.Normalize();

		// Removes all the displayed coins.
		removeCoinAnimationDatas();

		// Speed is dropped to the minimum during the level-up screen.
		CALVILIO_Constants.fGlobal_Spd_Multiplier = CALVILIO_Constants.fGlobal_Spd_Multiplier_Min;

		// While leveling up, special power will be hidden.
		splPower_Hide();
		ReducingPlayerAlphaWhileUsingUseKey(true);
	}

	private void GameOver_AnimationSelection(int flag = -1) {
		
		// Set before the switch. The energy-out default overrides it with state 5, while
		// collisions keep 7 and play a clip directly.
		CALVILIO_AnimStatesCntrler.nHeroAnimState = 7; // RunToStop animation
		bGameOver = true;

		if (nGameMode == 1 && !CALVILIO_GameView.bDailyChallenge) {
			if (nMissionID == 3 || nMissionID == 4) {
				// End the mission
				bMissionManualEnding = true;
			}
		}

		// When the out-of-energy alert is showing, only the run-to-stop state is applied and no
		// collision clip plays.
		if (!CALVILIO_GameView.bOutOfEnergyTextAlert) {

			switch (flag) {
				case 1: // Hero Collides with enemy
					CALVILIO_AnimStatesCntrler.HeroAnimator.Play("FallBack", 0);
					break;
				case 2: // Hero Collides with obstacle
					CALVILIO_AnimStatesCntrler.HeroAnimator.Play("360SpinDeath", 0);
					break;
				case 3: // Hero Collides with Schedule screen button
					CALVILIO_AnimStatesCntrler.HeroAnimator.Play("RunToStop", 0);
					break;
				default: // using Energy Meter (Default Condition)
					CALVILIO_AnimStatesCntrler.nHeroAnimState = 5; // Dying boy animation
					break;
			}
		}

		gameoverHideItems();
	}

	private void gameoverHideItems() {
		
		Hero_shadow_projector.SetActive(false);
		Hero_shadow_projector1.SetActive(false);

		// Same hiding rule as on level up: shrink the held object and clear the held index.
		if (!bPickdObjCanThrow && bThrwObjPicked && CALVILIO_Objects.PickedObj_InstanceID != -1) {
			CALVILIO_ObjPlacing.dynObjList.ElementAt(CALVILIO_Objects.PickedObj_InstanceID).transform.localScale = new Vector3(0.01f,0.01f,0.01f);
			bThrwObjPicked = false;
			CALVILIO_Objects.PickedObj_InstanceID = -1;
		}
		
		splPower_Hide();
	}

	public void Movement() {
		if (!PlayerObj.bMovingFinishdInPath) {
			PlayerMovement();

			// Placing objects at best places when H is moving forward in a skeleton
			if (nAIPlayerActionState == 0 && PartialObjPlacement_curStep < CALVILIO_Constants.PartialObjPlacement_MaxStep && !bMissionManualEnding) {

				// Placement needs the AI energy above 0.1 in mode 0, or a story mission above 3
				// other than 13, or a daily challenge.
				if ((nGameMode == 0 && CALVILIO_AIPlayer.AI_PlayerObj.nEnergyMeter > 0.1f) ||
				    (nGameMode == 1 && nMissionID > 3 && nMissionID != 13) || CALVILIO_GameView.bDailyChallenge) {
					// H is not in game over state and it is needed to be in random mode
					// + if it is in story mode, it should be in the mission 5th or after that
					PartialObjPlacementTechnique();
				}
			} else if (bMissionManualEnding && missionEndWall == null) { // On mission end, creating the wall to restrict child movement

				createEndingWall();
			} else if (bMissionManualEnding && missionEndWall != null &&
			           (CALVILIO_Constants.nDistBtwHero_MissionEndGate - 3.5f) < PlayerObj.fDistFrmStrtPnt
			           && !missionEndWall.GetComponent<Animation>().playAutomatically) {
				// 3.5f is offset value between player and animation.

				// Ending Wall Animation
				missionEndWall.GetComponent<Animation>().Play();
				missionEndWall.GetComponent<Animation>().playAutomatically = true;
				playSound(34, 1, false);
			}
		} else {

			if (!bSelectDataFrMovingBWPath) {

				// Reverse traversal walks waypoints backwards, so currentPoint must be at least 2
				// here. Forward traversal needs currentPoint + 1 to exist.
				if (!PlayerObj.bTraverseReverse) {
					PlayerObj._nextPos = PlayerObj.waypoints [PlayerObj.currentPoint].position;
					PlayerObj._nextToTarPos = PlayerObj.waypoints [PlayerObj.currentPoint + 1].position;
					pathIDFrFindingPosBasedGivenDist = PlayerObj.currentPathIndex;
					StrtPosIDFrFindingPosBasedGivenDist = PlayerObj.currentPoint;
				} else {
					PlayerObj._nextPos = PlayerObj.waypoints [PlayerObj.currentPoint - 1].position;
					PlayerObj._nextToTarPos = PlayerObj.waypoints [PlayerObj.currentPoint - 2].position;
					pathIDFrFindingPosBasedGivenDist = PlayerObj.currentPathIndex;
					StrtPosIDFrFindingPosBasedGivenDist = PlayerObj.currentPoint - 1;
				}

				// The previous and current positions come from the last two points of the path
				// just left, so the blend between paths starts from its real end direction.
				PlayerObj._prevPos.x = PlayerObj.pointPos [PlayerObj.prevPathID_BeforeLastPointID [0, 0], PlayerObj.prevPathID_BeforeLastPointID [0, 1], 0];
				PlayerObj._prevPos.y = PlayerObj.pointPos [PlayerObj.prevPathID_BeforeLastPointID [0, 0], PlayerObj.prevPathID_BeforeLastPointID [0, 1], 1];
				PlayerObj._prevPos.z = PlayerObj.pointPos [PlayerObj.prevPathID_BeforeLastPointID [0, 0], PlayerObj.prevPathID_BeforeLastPointID [0, 1], 2];

				PlayerObj._curPos.x = PlayerObj.pointPos [PlayerObj.prevPathID_LastPointID [0, 0], PlayerObj.prevPathID_LastPointID [0, 1], 0];
				PlayerObj._curPos.y = PlayerObj.pointPos [PlayerObj.prevPathID_LastPointID [0, 0], PlayerObj.prevPathID_LastPointID [0, 1], 1];
				PlayerObj._curPos.z = PlayerObj.pointPos [PlayerObj.prevPathID_LastPointID [0, 0], PlayerObj.prevPathID_LastPointID [0, 1], 2];

				// The selection runs once per transition. It is cleared again when the in-between
				// movement ends.
				bSelectDataFrMovingBWPath = true;
			}

			// Everything in this block runs once, on the first frame after the hero finishes
			// moving between paths, to set up the new path.
			if (!MovingInBetweenPath(PlayerObj._curPos,PlayerObj._nextPos,PlayerObj._prevPos,PlayerObj._nextToTarPos) && !PlayerObj.bMovingFinishdInPath) {
				bSelectDataFrMovingBWPath = false;

				bHeroPathSelctionUptoReachAnotherPathEndFinishd = true;
				bTurning = false;
				bSplTurning = false;
				nCoinSoundIdx = 0;
				PartialObjPlacement_curStep = 0;
				// Placement spacing is 40% of this path's length split into MaxStep steps. It must
				// be set here, with curStep reset to 0, before the hero starts moving on the new
				// path.
				PartialObjPlacement_MinDist = PlayerObj.pathLength [PlayerObj.currentPathIndex]*0.4f / CALVILIO_Constants.PartialObjPlacement_MaxStep;

				PlayerObj.pObj.ObjListInCurPathOfHero = PlayerObj.objDetInGivenPath(PlayerObj.currentPathIndex);
				PlayerObj.pObj.nPathID = PlayerObj.currentPathIndex;

				// Diplaying the street map information
				int nPointCount = PlayerObj.pointCount [PlayerObj.currentPathIndex] / 2;
				Vector3 objPos = new Vector3 (PlayerObj.pointPos [PlayerObj.currentPathIndex, nPointCount, 0], 
				                              PlayerObj.pointPos [PlayerObj.currentPathIndex, nPointCount, 1], 
				                              PlayerObj.pointPos [PlayerObj.currentPathIndex, nPointCount, 2]);

				float fMinDist = 8.0f;
				// The audible range reaches to 2 units short of half the path length. Example: a
				// 60 long path gives 28.
				float fMaxDist = (float)(PlayerObj.pathLength [PlayerObj.currentPathIndex] / 2.0f - 2f);

				if (nSound == 0) {
					if (PlayerObj.pathLocation [PlayerObj.currentPathIndex] == 1) { // Mekong River
						playEnvironmentSound (14, 0, objPos, 1.0f, true, true, fMinDist, fMaxDist);
					} else if (PlayerObj.pathLocation [PlayerObj.currentPathIndex] == 3) { // Solomon paths / Backstreets, Temples, Roof top
						if (PlayerObj.currentPathIndex == 20 ||
						PlayerObj.currentPathIndex == 24 ||
						PlayerObj.currentPathIndex == 16) {
							playEnvironmentSound (15, 0, objPos, 0.2f, true, true, fMinDist, fMaxDist);
						} else {
							playEnvironmentSound (13, 0, objPos, 0.2f, true, true, fMinDist, fMaxDist);
						}
					} else if (PlayerObj.pathLocation [PlayerObj.currentPathIndex] == 2) { // Main Streets
						// Internation classroom, Alt2 (Presidential Palace closed to dock), Alt1(Presidential Palace), Orphanage, Teachers Home
						playEnvironmentSound (18, 0, objPos, 0.1f, true, true, fMinDist, fMaxDist);
					}
				}

				if (nGameMode == 1 && nMissionID < nTutorialLevelCount && !CALVILIO_GameView.bDailyChallenge) {
					if (nMissionID == 1 || nMissionID == 2) {
						PlayerObj.tutorial_ObjPlacing_AdjPath(nMissionID, PlayerObj.currentPathIndex, PlayerObj.bTraverseReverse);
					}
				}

				// Heroine visibility on the skeleton
				if (Heroine != null && Heroine.activeSelf) {
					if (nGameMode != 1 || pMissionData.nMissionType != 4) {
						// In Catch mission, Don't inactivate Heroine.
						Heroine.SetActive(false);
					}
				}

				// Spirit Icon visibility on the skeleton
				if (PlayerObj.bTraverseReverse) {
					for (int i = 0; i < PlayerObj.pObj.ObjListInCurPathOfHero.Count; i++) {
						if (PlayerObj.pObj.ObjListInCurPathOfHero [i].objType == 9) { // Special Power Icon placed on the street
							if (PlayerObj.pObj.ObjListInCurPathOfHero [i].objID == 908
							|| PlayerObj.pObj.ObjListInCurPathOfHero [i].objID == 909) { // Knife and Golden Star

								for (int j = 0; j < CALVILIO_ObjPlacing.splPowersInstanceList.Count; j++) {
									if (CALVILIO_ObjPlacing.splPowersInstanceList.ElementAt(j) == null) {
										continue;
									}

									// Only x and z are compared, with y fixed at 0.1, so height
									// differences do not stop a match. The match is an exact
									// equality, so positions must be copied, not recomputed.
									Vector3 v1 = new Vector3(CALVILIO_ObjPlacing.splPowersInstanceList.ElementAt (j).transform.position.x, 0.1f, CALVILIO_ObjPlacing.splPowersInstanceList.ElementAt (j).transform.position.z);
									Vector3 v2 = new Vector3(PlayerObj.pObj.ObjListInCurPathOfHero [i].ObjPos.x, 0.1f, PlayerObj.pObj.ObjListInCurPathOfHero [i].ObjPos.z);

									if (v1 == v2) {
										// When the path is walked in reverse, the street icon is
										// turned 180 degrees to face the hero. The placed details
										// are updated too so they keep the same yaw.
										float newY = CALVILIO_ObjPlacing.splPowersInstanceList.ElementAt (j).transform.rotation.eulerAngles.y - 180;

										CALVILIO_ObjPlacing.splPowersInstanceList.ElementAt (j).transform.rotation = Quaternion.Euler (new Vector3 
											(CALVILIO_ObjPlacing.splPowersInstanceList.ElementAt (j).transform.rotation.eulerAngles.x,
											newY, 
											CALVILIO_ObjPlacing.splPowersInstanceList.ElementAt (j).transform.rotation.eulerAngles.z));

										for (int k = 0; k < PlayerObj.pObj.splPowersObj_PlacedDetails.Count; k++) {
											v2 = new Vector3(PlayerObj.pObj.splPowersObj_PlacedDetails [k].ObjPos.x, 0.1f, PlayerObj.pObj.splPowersObj_PlacedDetails [k].ObjPos.z);

											if (v1 == v2) {
												PlayerObj.pObj.splPowersObj_PlacedDetails [k].objRot.z = newY;
												break;
											}
										}

										break;
									}
								}
							}
						}
					}
				}

				// Populating the Hero adjacent path information
				nHeroAdjPath.Clear ();

				// Indices 0..2 are filled in order; OffsetFixing reads [1] and [2] as the left and
				// right branches.
				for (int i = 0; i < 3; i++) {
					nHeroAdjPath.Add (PlayerObj.getAdjPathID (PlayerObj.currentPathIndex, PlayerObj.bTraverseReverse, i));
				}

				// Chase Special power placing based on time.
				if (CALVILIO_GameView.pHero.nGameMode == 0 && Time.time - CALVILIO_Constants.splPowers_Chase_LastPlacedTime > CALVILIO_Constants.splPowers_Chase_Interval) { // Chase special power placing at every 5 seconds
					PlayerObj.splPowersInfoSelection_Chase(PlayerObj.currentPathIndex);
				}

				// Displaying Green street map
				PlayerObj.ShowGiven_Streets (PlayerObj.currentPathIndex, PlayerObj.bTraverseReverse, true);
			}

			if(!bHeroPathSelctionUptoReachAnotherPathEndFinishd)
			{
				pathSelctionUptoReachAnotherPathEnd();
			}
		}
	}

	// Placing Partial Objects according to previous path and adj paths logic calculated
	private void PartialObjPlacementTechnique() {
		
		// Catch-up branch: once the hero is past 40% of the path (MinDist * MaxStep), every
		// remaining step runs in one frame. Example: path length 100 and MaxStep 4 give MinDist
		// 10, so beyond 40 all steps left up to 4 are placed at once.
		if (PlayerObj.fDistFrmStrtPnt > (PartialObjPlacement_MinDist * CALVILIO_Constants.PartialObjPlacement_MaxStep)) {
			// The bound is <=, so curStep ends equal to MaxStep, and the curStep < MaxStep check
			// in Movement stops any further placement on this path.
			for (int i = PartialObjPlacement_curStep; i <= CALVILIO_Constants.PartialObjPlacement_MaxStep; i++) {
				PartialObjPlacement_curStep = i;
				PlayerObj.objplaceInfo (PartialObjPlacement_curStep);
			}
		} else if (PlayerObj.fDistFrmStrtPnt >= (PartialObjPlacement_curStep * PartialObjPlacement_MinDist)) {
			PlayerObj.objplaceInfo (PartialObjPlacement_curStep);
			PartialObjPlacement_curStep++;
		}
	}

	// Path making
	private void pathSelctionUptoReachAnotherPathEnd() {
		
		// The turn decision is only taken while the hero is within half of the current-to-next
		// waypoint distance. Beyond that, selection closes for this path without a turn.
		if (Vector3.Distance(PlayerObj._curPos, PlayerCurPos) < (Vector3.Distance(PlayerObj._curPos, PlayerObj._nextPos) * 0.5f))
		{
			if ((nUserInput == 1 && PlayerObj.nAdjpathToCurPath [1] != -1 && PlayerObj.nAdjpathToCurPath [1] != PlayerObj.currentPathIndex) ||
				(nUserInput == 2 && PlayerObj.nAdjpathToCurPath [2] != -1 && PlayerObj.nAdjpathToCurPath [2] != PlayerObj.currentPathIndex)) {
				// Hero is moving either Left or Right of the current path
				
				Vector3 VC1 = new Vector3(PlayerObj.pointPos[PlayerObj.prevPathIndex, PlayerObj.prevPathID_LastPointID[0,1], 0],
				                          PlayerObj.pointPos[PlayerObj.prevPathIndex, PlayerObj.prevPathID_LastPointID[0,1], 1],
				                          PlayerObj.pointPos[PlayerObj.prevPathIndex, PlayerObj.prevPathID_LastPointID[0,1], 2]);
				Vector3 VP1 = new Vector3(PlayerObj.pointPos[PlayerObj.prevPathIndex, PlayerObj.prevPathID_BeforeLastPointID[0,1], 0],
				                          PlayerObj.pointPos[PlayerObj.prevPathIndex, PlayerObj.prevPathID_BeforeLastPointID[0,1], 1],
				                          PlayerObj.pointPos[PlayerObj.prevPathIndex, PlayerObj.prevPathID_BeforeLastPointID[0,1], 2]);

				if (!bCanTurnDisable()) {
					bNxtPathAvail = PlayerObj.findNearstPath(PlayerObj.prevPathIndex, VP1, VC1, nUserInput);

					// Input is consumed only when the turn is actually tried. When it is blocked,
					// the input stays and bTurning is cleared instead.
					nUserInput = 0;
				} else {
					bTurning = false;
				}

				PlayerObj.bMovingFinishdInPath = true;
				bSelectDataFrMovingBWPath = false;
				bHeroPathSelctionUptoReachAnotherPathEndFinishd = true;

				// Resets the step used by the in-between-path movement for the next transition.
				fDistBw2Points = 0.2f;
			}
		} else {
			bHeroPathSelctionUptoReachAnotherPathEndFinishd = true;
		}
	}

	// Predecessor and Successor login in path making to blend the path that player had selected
	private void OffsetFixing(float OffsetSwitchingTime) {
		
		float offsetSwitchingTime = OffsetSwitchingTime;

		if (bTurning) {
			if ((nUserInput == 1 && nHeroAdjPath [1] == -1) || 
				(nUserInput == 2 && nHeroAdjPath [2] == -1)) // If H comes out of the turning path
			{
				// Making the offset to center when turning path is displayed
				if (nUserInput == 1 && offset_Laneoffset != -PlayerObj.fTotalOffsetDeviation && 
				    !bLeftLaneShift && !bRightLaneShift && CALVILIO_AnimStatesCntrler.nHeroAnimState != 10) {
					playSound(25, 0.8f, false);

					bLeftLaneShift = true;
					bRightLaneShift = false;
					fprevOffet = offset_Laneoffset;
					fDestinationLaneOffset = FindNxtLaneOffset (offset_Laneoffset);
					
					// Left shifting animation
					CALVILIO_AnimStatesCntrler.nHeroAnimState = 10;
				} else if (nUserInput == 2 && offset_Laneoffset != PlayerObj.fTotalOffsetDeviation &&
				           !bRightLaneShift && !bLeftLaneShift && CALVILIO_AnimStatesCntrler.nHeroAnimState != 11) {
					playSound(25, 0.8f, false);

					bRightLaneShift = true;
					bLeftLaneShift = false;
					fprevOffet = offset_Laneoffset;
					fDestinationLaneOffset = FindNxtLaneOffset (offset_Laneoffset);

					// Right shifting animation
					CALVILIO_AnimStatesCntrler.nHeroAnimState = 11;
				}
			}
		} else if (!bTurning && nUserInput == 1 && offset_Laneoffset != -PlayerObj.fTotalOffsetDeviation && 
		           !bLeftLaneShift && !bRightLaneShift && CALVILIO_AnimStatesCntrler.nHeroAnimState != 10) {
			playSound(25, 0.8f, false);

			bLeftLaneShift = true;
			bRightLaneShift = false;
			fprevOffet = offset_Laneoffset;
			fDestinationLaneOffset = FindNxtLaneOffset (offset_Laneoffset);

			// Left shifting animation
			CALVILIO_AnimStatesCntrler.nHeroAnimState = 10;
		} else if (!bTurning && nUserInput == 2 && offset_Laneoffset != PlayerObj.fTotalOffsetDeviation && 
		           !bRightLaneShift && !bLeftLaneShift && CALVILIO_AnimStatesCntrler.nHeroAnimState != 11) {
			playSound(25, 0.8f, false);

			bRightLaneShift = true;
			bLeftLaneShift = false;
			fprevOffet = offset_Laneoffset;
			fDestinationLaneOffset = FindNxtLaneOffset (offset_Laneoffset);

			// Right shifting animation
			CALVILIO_AnimStatesCntrler.nHeroAnimState = 11;
		} else if (!bTurning) {
			if (nUserInput == 1 || nUserInput == 2) {
				if (!bLeftLaneShift && !bRightLaneShift) {
					// A left/right press that cannot shift (already in the edge lane) is dropped,
					// so it is not replayed on a later frame.
					nUserInput = 0;
				}
			}
		}

		if (bLeftLaneShift) {
			// Linear ease from fprevOffet to the destination over offsetSwitchingTime. Time
			// advances after sampling, so the first frame returns the start offset.
			fLaneTempOffset = CALVILIO_EaseFunction.Linear_ease (fTimeOffsetChange, fprevOffet, fDestinationLaneOffset, offsetSwitchingTime);
			fTimeOffsetChange += Time.deltaTime;

			if (fTimeOffsetChange >= offsetSwitchingTime) {
				fTimeOffsetChange = 0;
				// Snap to the exact lane value so later equality checks against the lane offsets
				// still match.
				fLaneTempOffset = fDestinationLaneOffset;

				bLeftLaneShift = false;

				// After offset changing, H will be in movement animation.
				if (CALVILIO_AnimStatesCntrler.nHeroAnimState != 4) {
					CALVILIO_AnimStatesCntrler.nHeroAnimState = 1;
				}

				// A pending special turn (3 or 4) must survive the end of a lane shift. Only
				// left/right input is consumed here.
				if (nUserInput != 3 && nUserInput != 4) { // Special turning means 3 or 4
					nUserInput = 0;
				}
			}
		} else if (bRightLaneShift) {
			fLaneTempOffset = CALVILIO_EaseFunction.Linear_ease (fTimeOffsetChange, fprevOffet, fDestinationLaneOffset, offsetSwitchingTime);
			fTimeOffsetChange += Time.deltaTime;

			if (fTimeOffsetChange >= offsetSwitchingTime) {
				fTimeOffsetChange = 0;

				bRightLaneShift = false;
				fLaneTempOffset = fDestinationLaneOffset;

				// After offset changing, H will be in movement animation.
				if (CALVILIO_AnimStatesCntrler.nHeroAnimState != 4) {
					CALVILIO_AnimStatesCntrler.nHeroAnimState = 1;
				}

				if (nUserInput != 3 && nUserInput != 4) { // Special turning means 3 or 4
					nUserInput = 0;
				}
			}
		}

		// Written every frame, including frames with no shift, so offset_Laneoffset always mirrors
		// fLaneTempOffset.
		offset_Laneoffset = fLaneTempOffset;
	}

	// In random mode, left-right movement (or) obstle placing is uncertain. So, conflict can happen.
	// Previously, after confict, it won't take all the positions. So, it confict resolution is used.
	private bool bCanTurnDisable() {
		bool bCanTurnDisable = false;

		// Turning is blocked only when an AI player exists, a turn is in progress, and the hero is
		// not already in the edge lane of the input side.
		if (isAIplayerAvailable && bTurning) {
			if ((nUserInput == 1 && offset_Laneoffset != -PlayerObj.fTotalOffsetDeviation) ||
				(nUserInput == 2 && offset_Laneoffset != PlayerObj.fTotalOffsetDeviation)) {

				if (!PlayerObj.bMovingFinishdInPath) {
					List<int> adjpath = new List<int> ();

					for (int i = 0; i < 3; i++) {
						adjpath.Add (PlayerObj.getAdjPathID (PlayerObj.currentPathIndex, PlayerObj.bTraverseReverse, i));
					}

					// if at least one adj path should be available, both the character (H and AI)  index should match.
					if (adjpath [0] != -1 && adjpath [nUserInput] != -1 && adjpath.Contains (CALVILIO_AIPlayer.AI_PlayerObj.currentPathIndex)
						&& adjpath [nUserInput] != CALVILIO_AIPlayer.AI_PlayerObj.currentPathIndex) 
					{
						bCanTurnDisable = true;
					}
				} else if (PlayerObj.currentPathIndex == CALVILIO_AIPlayer.AI_PlayerObj.currentPathIndex) {
					bCanTurnDisable = true;
				}
			}
		}

		return bCanTurnDisable;
	}

	// Moving with offset or phone leaning to find the direction,
	// When Hero is not moving in skeleton, offset moving is enabled.
	// When Hero is moving smooth btw skeleton, phone leaning to find the direction is disabled
	// Until that movement is finished
	private void OffsetFixing_or_AcceleroMeter(float OffsetSwitchingTime) {
		
		float offsetSwitchingTime = OffsetSwitchingTime;
		Acceleration = AccObj.LowPassFilter (Input.acceleration);

		if (!bAcceleroMeterEnabled) { // Offset moving
			// bTurning is only re-decided at a path end while a branch choice is pending and the
			// AI is on a different path. Otherwise it keeps its previous value.
			if (PlayerObj.bMovingFinishdInPath && !bHeroPathSelctionUptoReachAnotherPathEndFinishd && isAIplayerAvailable
				&& PlayerObj.currentPathIndex != CALVILIO_AIPlayer.AI_PlayerObj.currentPathIndex) {
				// Moving finished in path and there will be left-right switching path is ready and 
				// child is not taking the skeleton directly

				if ((nUserInput == 1 && PlayerObj.nAdjpathToCurPath [1] != -1 && PlayerObj.nAdjpathToCurPath [1] != PlayerObj.currentPathIndex) || 
					(nUserInput == 2 && PlayerObj.nAdjpathToCurPath [2] != -1 && PlayerObj.nAdjpathToCurPath [2] != PlayerObj.currentPathIndex))
				{
					// Hero is moving either Left or Right of the current path
					bTurning = true;
				} else {
					bTurning = false;
				}
			}

			if (!bTurning && nUserInput == 1 && offset_Laneoffset != -PlayerObj.fTotalOffsetDeviation &&
			    !bLeftLaneShift && !bRightLaneShift && CALVILIO_AnimStatesCntrler.nHeroAnimState != 10) {
				
				bLeftLaneShift = true;
				bRightLaneShift = false;
				fprevOffet = offset_Laneoffset;
				fDestinationLaneOffset = FindNxtLaneOffset (offset_Laneoffset);

				// Left shifting animation
				CALVILIO_AnimStatesCntrler.nHeroAnimState = 10;
			} else if (!bTurning && nUserInput == 2 && offset_Laneoffset != PlayerObj.fTotalOffsetDeviation &&
			           !bRightLaneShift && !bLeftLaneShift && CALVILIO_AnimStatesCntrler.nHeroAnimState != 11) {
				bRightLaneShift = true;
				bLeftLaneShift = false;
				fprevOffet = offset_Laneoffset;
				fDestinationLaneOffset = FindNxtLaneOffset (offset_Laneoffset);

				// Right shifting animation
				CALVILIO_AnimStatesCntrler.nHeroAnimState = 11;
			} else if (!bTurning) {
				if (nUserInput == 1 || nUserInput == 2) {
					// Same as above: a press that cannot shift is consumed once and not kept.
					if (!bLeftLaneShift && !bRightLaneShift) { 
						// To overcome continuous input, once only that input will take
						nUserInput = 0;
					}
				}
			}

			if (bLeftLaneShift) {
				
				fLaneTempOffset = CALVILIO_EaseFunction.Linear_ease (fTimeOffsetChange, fprevOffet, fDestinationLaneOffset, offsetSwitchingTime);
				fTimeOffsetChange += Time.deltaTime;

				if (fTimeOffsetChange >= offsetSwitchingTime) {
					fTimeOffsetChange = 0;
					fLaneTempOffset = fDestinationLaneOffset;

					bLeftLaneShift = false;

					// After offset changing, H will be in movement animation.
					if (CALVILIO_AnimStatesCntrler.nHeroAnimState != 4) {
						CALVILIO_AnimStatesCntrler.nHeroAnimState = 1;
					}

					if (nUserInput != 3 && nUserInput != 4) { // Special turning means 3 or 4
						nUserInput = 0;
					}
				}
			} else if (bRightLaneShift) {
				
				fLaneTempOffset = CALVILIO_EaseFunction.Linear_ease (fTimeOffsetChange, fprevOffet, fDestinationLaneOffset, offsetSwitchingTime);
				fTimeOffsetChange += Time.deltaTime;

				if (fTimeOffsetChange >= offsetSwitchingTime) {
					fTimeOffsetChange = 0;

					bRightLaneShift = false;
					fLaneTempOffset = fDestinationLaneOffset;

					// After offset changing, H will be in movement animation.
					if (CALVILIO_AnimStatesCntrler.nHeroAnimState != 4) {
						CALVILIO_AnimStatesCntrler.nHeroAnimState = 1;
					}

					if (nUserInput != 3 && nUserInput != 4) { // Special turning means 3 or 4
						nUserInput = 0;
					}
				}
			}

			offset_Laneoffset = fLaneTempOffset;
		} else { // Phone leaning
			// 10000 marks "not yet calibrated". The first tilt frame stores the resting angle as
			// the zero point, and the window is only computed once.
			if (initAccDiff == 10000f) {
				initAccDiff = Mathf.Round(Input.acceleration.x * 1000) / 1000;
				fInitAccAngle = TchObj.angleBtwTwoPts (0f, 0f, Input.acceleration.x, Input.acceleration.z);

				// % keeps the sign of a negative operand, so a result below 0 is wrapped back into
				// 0..360. Example: initial angle 20 gives -25, then 335.
				fMinAccRange = (fInitAccAngle - 45f) % 360f;
				if (fMinAccRange < 0) {
					fMinAccRange = 360f + fMinAccRange;
				}

				// The upper bound needs no wrap for a negative value, since fInitAccAngle + 45 is
				// not below 0 when the angle is in 0..360.
				fMaxAccRange = (fInitAccAngle + 45f) % 360f;

				// Tilt mode starts from the centre lane, whatever offset the hero had before.
				offset_Laneoffset = 0f;
			}

			Vector2 v = new Vector2 (Acceleration.x, Acceleration.z);
			float v2 = TchObj.angleBtwTwoPts (0f, 0f, v.x, v.y);

			if (v2 > fMinAccRange || v2 < fMaxAccRange) {

				float v3 = v2 - fInitAccAngle;
				// A 45 degree tilt maps to one full lane deviation. Example: deviation 2 and a
				// tilt of 22.5 degrees give an offset of 1.
				float v4 = v3 * PlayerObj.fTotalOffsetDeviation / 45;
				// The offset is rounded to 3 decimals, then clamped to plus or minus half the path
				// width times the deviation. Example: width 3 and deviation 2 allow -3..3.
				v4 = Mathf.Clamp (Mathf.Round (v4 * 1000) / 1000, -((PlayerObj.pathWidth [PlayerObj.currentPathIndex] / 2f) * PlayerObj.fTotalOffsetDeviation), 
				                  (PlayerObj.pathWidth [PlayerObj.currentPathIndex] / 2f) * PlayerObj.fTotalOffsetDeviation);
				offset_Laneoffset = v4;
			}
		}
	}

	/// <summary>
	/// Callers must set bLeftLaneShift or bRightLaneShift before calling, since that flag picks the
	/// direction. Moving from an edge lane outward keeps the same lane.
	/// </summary>
	private float FindNxtLaneOffset(float curOffset) {
		float deviationValue = PlayerObj.fTotalOffsetDeviation;
		
		// These are exact float compares. They only match because a finished shift assigns
		// fDestinationLaneOffset directly, not an eased value. Any other offset falls through and
		// returns curOffset unchanged.
		if (curOffset == (-deviationValue)) {
			// Hero is now in Left lane
			if (bLeftLaneShift) { // LeftKey Input
				return -deviationValue;
			} else if (bRightLaneShift) { // RightKey Input
				return centerOffset;
			}
		} else if (curOffset == centerOffset) {
			//Hero is now in Centre lane
			if (bLeftLaneShift) { // LeftKey Input
				return -deviationValue;
			} else if (bRightLaneShift) { // RightKey Input
				return deviationValue;
			}
		} else if (curOffset == deviationValue) {
			//Hero is now in Right lane
			if (bLeftLaneShift) { // LeftKey Input
				return centerOffset;
			} else if (bRightLaneShift) { // RightKey Input
				return deviationValue;
			}
		}

		return curOffset;
	}

	// Hero's energy meter calculation
	public void EnergyMeterCalcHero() {
		if (!PlayerObj.bEnergyMeterChangesinBezier) {
			float EnergyDeAcceleratorFactorPerSecond = PlayerObj.EnergyDeAcceleratorFactorPerSecond;

			if (nGameMode == 1) {
				EnergyDeAcceleratorFactorPerSecond *= CALVILIO_Constants.fDiffSpd_CurVal_Mission;
			}

			// Energy meter speed will be double when Heroine is far away from Hero
			if (isAIplayerAvailable && PlayerObj.currentPathIndex != CALVILIO_AIPlayer.AI_PlayerObj.currentPathIndex
				&& Vector3.Distance(player.transform.position, CALVILIO_AIPlayer.AI_Player.transform.position) > 25f) {
				
				// Drain doubles when the AI is on another path and more than 25 units away.
				// Otherwise energy drains only while the AI action state is 0.
				PlayerObj.nEnergyMeter = PlayerObj.nEnergyMeter - (Time.deltaTime * (EnergyDeAcceleratorFactorPerSecond * 2f));
			} else if (nAIPlayerActionState == 0) {
				// If hero is taking special turning, no changes in energy meter
				PlayerObj.nEnergyMeter = PlayerObj.nEnergyMeter - (Time.deltaTime * EnergyDeAcceleratorFactorPerSecond);
			}

			PlayerObj.nEnergyMeterPrev = PlayerObj.nEnergyMeter;
		} else {
			// Linear blend from the previous to the next energy value. The step grows by 0.5 per
			// second, so a change takes 2 seconds to complete.
			PlayerObj.nEnergyMeter = (1 - PlayerObj.fTimeForEnergyMeterChanges) * PlayerObj.nEnergyMeterPrev + PlayerObj.fTimeForEnergyMeterChanges * PlayerObj.nEnergyMeterNext;
			PlayerObj.fTimeForEnergyMeterChanges += Time.deltaTime * 0.5f;

			// Clamp at 1 and stop blending, so the last frame lands exactly on nEnergyMeterNext.
			if (PlayerObj.fTimeForEnergyMeterChanges > 1) {
				PlayerObj.fTimeForEnergyMeterChanges = 1;
				PlayerObj.bEnergyMeterChangesinBezier = false;
			}
		}

		// Energy is kept within 0..1 before it is published to the view.
		if (PlayerObj.nEnergyMeter < 0) {
			PlayerObj.nEnergyMeter = 0;
		}

		if (PlayerObj.nEnergyMeter > 1) {
			PlayerObj.nEnergyMeter = 1;
		}

		CALVILIO_GameView.nHealth_hero = PlayerObj.nEnergyMeter;

		// Below 0.05 the warning sound loops, started only if it is not already playing. Reaching
		// 0 stops it and raises the out-of-energy alert.
		if (PlayerObj.nEnergyMeter < 0.05f) {
			if (nSound == 0 && !_AudioSource3.isPlaying) {
				_AudioSource3.Play ();
			}

			if (PlayerObj.nEnergyMeter <= 0f) {
				// Player died!
				// Game Over Condition
				_AudioSource3.Stop ();
				CALVILIO_GameView.sAlertText = CALVILIO_Constants.OutOfEnergy;

				// Hero collect the special power icon from street based on game mode and mission
				setMissionFailedInCatchMode ();

				CALVILIO_GameView.nSizeAlertText = CALVILIO_GameView.nSizeOutOfEnergy;
			}

			// The low-energy start time is recorded once, on entry, so the 2 second display counts
			// from the first low frame.
			if (!CALVILIO_GameView.bLowEnergy_Hero) {
				CALVILIO_GameView.bLowEnergy_Hero = true;
				CALVILIO_GameView.fLowEnergy_Hero_StrtTime = Time.time;
			}
		} else {
			// The flag clears only after energy recovers above 0.05 and 2 seconds have passed
			// since it was set.
			if(CALVILIO_GameView.bLowEnergy_Hero && PlayerObj.nEnergyMeter > 0.05f 
				&& Time.time - CALVILIO_GameView.fLowEnergy_Hero_StrtTime > 2f) {
				// Particle Animation will be shown for 2 seconds.
				CALVILIO_GameView.bLowEnergy_Hero = false;
			}
		}
	}
}
