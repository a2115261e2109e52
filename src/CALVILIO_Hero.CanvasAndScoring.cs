/*
 * Drives the in-game HUD and scores a finished mission. HandlingCanvasManager reads the screen
 * mode, game mode and mission data and turns numbered canvases on or off through CanvasManager,
 * refreshing the timer, distance, count and life-bar widgets as it goes. update_SplPowerDisplayPos
 * lays out one to three SplPower icons from CALVILIO_GameView.pCalvilioDispProp, and
 * remove_SplPowerDisplayPos calls it again after an entry is removed. ScoreCalculation adds to the
 * chase score frame by frame. ScoreCalc_Missions turns the mission result into a score and stars,
 * updates the saved totals, coins and achievements, and then hands off to the level-complete,
 * rate-it and feed-post hooks.
 */
using UnityEngine;
using System.Linq;

public partial class CALVILIO_Hero : MonoBehaviour, CALVILIO_PurchaseFlowListner
{
		/// <summary>
		/// Picks canvases from the static screen mode, nGameMode and pMissionData. Several widget
		/// texts are rewritten on every pass while their canvas is being shown, so the displayed
		/// timers track Time.time.
		/// </summary>
		public void HandlingCanvasManager ()
		{
				if (CALVILIO_GameView.nScreenMode == 1) {
						// On mission 13 in mission mode, outside the daily challenge, canvas 9
						// stays off while bBringBackDemoTapToContinueAlert is set.
						if (nGameMode == 1 && nMissionID == 13 && !CALVILIO_GameView.bDailyChallenge) {
								if (!CALVILIO_GameView.bBringBackDemoTapToContinueAlert)
										CanvasManager.enableCanvas (9, true);
						} else {
								CanvasManager.enableCanvas (9, true);
						}
				}

				// In screen mode 9, canvas 10 turns on only when exactly one map button is
				// unlocked; for any other count in mode 9 its state is left as it is.
				if (CALVILIO_GameView.nScreenMode == 9 && CALVILIO_GameView.pMapObj.nBtnUnlockedCnt == 1) {
						CanvasManager.enableCanvas (10, true);
				} else if (CALVILIO_GameView.nScreenMode != 9) {
						CanvasManager.enableCanvas (10, false);
				}
		
				//SplPowers
				if (CALVILIO_GameView.nScreenMode == 1 && bSplPowersActivated) {
						CanvasManager.enableCanvas (8, true);
				} else if (!bSplPowersActivated && CanvasManager.isCanvasEnabled (8)) {
						CanvasManager.enableCanvas (8, false);
				}
		
				// This HUD branch covers game mode 0, mission type 2, and mission type 1 with
				// inner item type 0 or 1. Type 1 with inner types 2 or 3 falls through to the
				// later mission-mode branch, which uses canvas 6.
				if (CALVILIO_GameView.nScreenMode == 1 && (nGameMode == 0 || (nGameMode == 1 && pMissionData.nMissionType == 2) || (nGameMode == 1 && pMissionData.nMissionType == 1 && (pMissionData.nChallengesInnerItemType == 0 || pMissionData.nChallengesInnerItemType == 1)))) {
						// The widgets are set up only while canvas 0 is still off, so this block
						// runs once each time the canvas is enabled.
						if (!CanvasManager.isCanvasEnabled (0)) {					
								if (nGameMode == 0) {
										CALVILIO_GameView.ChallengeImg.enabled = false;
										CALVILIO_GameView.ChallengeCountTxt.enabled = false;
										CALVILIO_GameView.headingTxt.enabled = true;
										CALVILIO_GameView.scoreTxt.enabled = true;
								} else if (nGameMode == 1) {
										if (pMissionData.nMissionType == 2) {
												CALVILIO_GameView.ChallengeImg.enabled = false;
												CALVILIO_GameView.ChallengeCountTxt.enabled = false;
					
												switch (pMissionData.nCatchingInnerItemType) {
												case 0:
														CALVILIO_GameView.headingTxt.text = CALVILIO_Constants.Time;					
														// The time left is the target minus elapsed time,
														// with 2 seconds taken off the elapsed part. For
														// example, a target of 120 with 32 seconds since the
														// start gives 120 - 30 = 90, which shows as "1:30".
														float fTarget = (float)pMissionData.nTargetCount - (float)(Time.time - (float)dMissionStrtTime - 2f);
														CALVILIO_GameView.scoreTxt.text = (Mathf.Floor (fTarget / 60) + ":" + string.Format ("{0:00}", fTarget % 60)).ToString ();
														CALVILIO_GameView.headingTxt.enabled = true;
														CALVILIO_GameView.scoreTxt.enabled = true;
														break;
												case 1:
														CALVILIO_GameView.headingTxt.text = CALVILIO_Constants.Distance;
														// Distance is scaled to real-world units and
														// truncated to an int before it is shown against the
														// target, as in "340 / 500".
														CALVILIO_GameView.scoreTxt.text = ((int)(PlayerObj.fTotDistTraveled * CALVILIO_Constants.GAME_TO_REAL_WORLD_DIST_MULTIPLIER)) + " / " + pMissionData.nTargetCount;
														CALVILIO_GameView.headingTxt.enabled = true;
														CALVILIO_GameView.scoreTxt.enabled = true;
														break;
												case 2:
														CALVILIO_GameView.headingTxt.enabled = false;
														CALVILIO_GameView.scoreTxt.enabled = false;
														break;
												}
										} else if (pMissionData.nMissionType == 1) {
												CALVILIO_GameView.ChallengeImg.enabled = true;
												CALVILIO_GameView.headingTxt.enabled = false;
												CALVILIO_GameView.scoreTxt.enabled = false;
												CALVILIO_GameView.ChallengeCountTxt.text = nCollectedItemCount.ToString () + " / " + pMissionData.nTargetCount.ToString ();
												CALVILIO_GameView.ChallengeCountTxt.enabled = true;
										}
								}
			
								// The red bars fill with the missing share of health, 1 - health,
								// so full health leaves them empty.
								CALVILIO_GameView.heroLifeRedBar.fillAmount = 1 - CALVILIO_GameView.nHealth_hero;
								CALVILIO_GameView.EnemyLifeRedBar.fillAmount = 1 - CALVILIO_GameView.nHelath_Enemy;
			
								CanvasManager.enableCanvas (0, true);
			
						} else if (CALVILIO_GameView.nScreenMode != 1 && CanvasManager.isCanvasEnabled (0)) {
								CanvasManager.enableCanvas (0, false);
						}
		
				} else if (nMissionID < nTutorialLevelCount && CALVILIO_GameView.nScreenMode == 21) {
						CALVILIO_GameView.ChallengeImg.enabled = false;
						CALVILIO_GameView.headingTxt.enabled = false;
						CALVILIO_GameView.scoreTxt.enabled = false;
						CALVILIO_GameView.ChallengeCountTxt.enabled = false;
		
						switch (nMissionID) {
						case 0:
								CanvasManager.enableCanvas (0, true);
								break;
						case 1:
								CanvasManager.enableCanvas (2, true);
								break;
						case 2:
								CanvasManager.enableCanvas (2, true);
								break;
						case 3:
								CanvasManager.enableCanvas (0, true);
								break;
						}
				} else if (nGameMode == 1 && CALVILIO_GameView.nScreenMode == 1) {				
						switch (pMissionData.nMissionType) {
						case 0:
								CanvasManager.enableCanvas (2, true);											
								break;
						case 5:
								// Only collection counts 2 and 3 have a tick layout. All ticks
								// start hidden, and any other count opens no canvas.
								if (pMissionData.nNumOfMultipleCollection == 2) {
										CALVILIO_GameView.Double_Tick1.enabled = false;
										CALVILIO_GameView.Double_Tick2.enabled = false;
										CanvasManager.enableCanvas (3, true);			
								} else if (pMissionData.nNumOfMultipleCollection == 3) {
										CALVILIO_GameView.Triple_Tick1.enabled = false;
										CALVILIO_GameView.Triple_Tick2.enabled = false;
										CALVILIO_GameView.Triple_Tick3.enabled = false;
										CanvasManager.enableCanvas (4, true);			
								}
								break;							
						case 4:
								CanvasManager.enableCanvas (5, true);
								break;
						case 1:
								if (pMissionData.nChallengesInnerItemType == 2 || pMissionData.nChallengesInnerItemType == 3) {
										CanvasManager.enableCanvas (6, true);
								}
								break;
						case 3:
								CALVILIO_GameView.WF_Heading.text = CALVILIO_Constants.Time;
								// The value is truncated to int, so the minutes and seconds below
								// use integer division. For example, a lifetime of 90 with 11
								// seconds elapsed gives 90 - 10 = 80, shown as "1:20".
								nTimeLeft_in_WordFindingMode = (int)(dLiftTime_of_WordFindingMode - (Time.time - dMissionStrtTime - 1));
								CALVILIO_GameView.WF_TimeCount.text =  (Mathf.Floor(nTimeLeft_in_WordFindingMode / 60) + ":" + string.Format("{0:00}", (nTimeLeft_in_WordFindingMode % 60))).ToString();
								CALVILIO_GameView.WF_LifeBarHeroRed.fillAmount = 1 - CALVILIO_GameView.nHealth_hero;
								CALVILIO_GameView.WF_NickName.text = CALVILIO_GameView.strNickName;
								// Health is treated as a 0–1 fraction and truncated to a whole
								// percent; 0.756 shows as "75%".
								CALVILIO_GameView.WF_HeroLifePercent.text = ((int)(CALVILIO_GameView.nHealth_hero * 100)).ToString() + "%";

				CanvasManager.enableCanvas (7, true);
					break;
				}
				
		} else if ((CALVILIO_GameView.nScreenMode != 9 && CALVILIO_GameView.nScreenMode != 1 && CALVILIO_GameView.nScreenMode != 3 && CALVILIO_GameView.nScreenMode != 20 && CALVILIO_GameView.nScreenMode != 16) || (bLevelUp && nMissionID < 5)) {
				disableAllCanvas ();
		}
		
		// Canvas 9 is only meant for screen mode 1, so it is forced off elsewhere, whichever
		// branch ran above.
		if (CALVILIO_GameView.nScreenMode != 1) {
				CanvasManager.enableCanvas (9, false);
		}
	}

	/// <summary>
	/// Turns off canvases 0 and 2 through 9. Canvases 1 and 10 are not touched here.
	/// </summary>
	public void disableAllCanvas ()
	{
		CanvasManager.enableCanvas(0, false);
		CanvasManager.enableCanvas(3, false);
		CanvasManager.enableCanvas(2, false);
		CanvasManager.enableCanvas(4, false);
		CanvasManager.enableCanvas(5, false);
		CanvasManager.enableCanvas(6, false);
		CanvasManager.enableCanvas(7, false);
		CanvasManager.enableCanvas(8, false);
		CanvasManager.enableCanvas(9, false);
	}

	/// <summary>
	/// Lays out the active SplPower entries. Each entry gets a drawPos rect, and each UI icon gets
	/// an anchored offset and a sprite built from the entry's texture. An empty list turns canvas 8
	/// off and returns early.
	/// </summary>
	private void update_SplPowerDisplayPos ()
	{
		int count = CALVILIO_GameView.pCalvilioDispProp.Count;
		if (count == 0) {
			CanvasManager.enableCanvas (8, false);
			return;
		}
		// Icons sit just below the chase header, at its bottom edge, and are sized with the scaled
		// value of 40.
		float posY = CALVILIO_GameView.rect_Game_ChaseHeader.y + CALVILIO_GameView.rect_Game_ChaseHeader.height;
		float imgSize = CALVILIO_UIcommonFunc.ScaleY (40);
		float imgPts = CALVILIO_UIcommonFunc.ScaleY (40);

		if (CALVILIO_GameView.nScreenMode == 1 && bSplPowersActivated && !CanvasManager.isCanvasEnabled (8)) {
			CanvasManager.enableCanvas (8, true);
		} else if (!bSplPowersActivated && CanvasManager.isCanvasEnabled (8) && CanvasManager.isCanvasEnabled (8)) {
			CanvasManager.enableCanvas(8, false);
		}

		// Only counts of 1, 2 and 3 are laid out. With four or more entries, positions and sprites
		// are left unchanged, though canvas 8 has already been toggled above.
		if (count == 1) {
			CALVILIO_GameView.pCalvilioDispProp.ElementAt (0).drawPos = new Rect (CALVILIO_UIcommonFunc.ScaleX (144), posY, imgSize, imgPts);
			CALVILIO_GameView.SplPowerIcon1Rect.anchoredPosition = new Vector2(0, 0);

			CALVILIO_GameView.SplPowerIcon1.enabled = true;
			CALVILIO_GameView.SplPowerIcon2.enabled = false;
			CALVILIO_GameView.SplPowerIcon3.enabled = false;

			// Sprite.Create uses the whole texture with a zero pivot, so the cast requires
			// pTexture to be a Texture2D.
			CALVILIO_GameView.SplPowerIcon1.sprite = Sprite.Create ((Texture2D)CALVILIO_GameView.pCalvilioDispProp.ElementAt (0).pTexture, new Rect (0, 0, CALVILIO_GameView.pCalvilioDispProp.ElementAt (0).pTexture.width, CALVILIO_GameView.pCalvilioDispProp.ElementAt (0).pTexture.height), Vector2.zero);

			CALVILIO_GameView.SplPowerTimeText1.enabled = true;
			CALVILIO_GameView.SplPowerTimeText2.enabled = false;
			CALVILIO_GameView.SplPowerTimeText3.enabled = false;
		} else if (count == 2) {
			CALVILIO_GameView.pCalvilioDispProp.ElementAt (0).drawPos = new Rect (CALVILIO_UIcommonFunc.ScaleX (120), posY, imgSize, imgPts);
			CALVILIO_GameView.pCalvilioDispProp.ElementAt (1).drawPos = new Rect (CALVILIO_UIcommonFunc.ScaleX (170), posY, imgSize, imgPts);
			// Two icons sit 18 units either side of centre, 36 apart. This matches the spacing
			// used for three icons below.
			CALVILIO_GameView.SplPowerIcon1Rect.anchoredPosition = new Vector2(-18, 0);
			CALVILIO_GameView.SplPowerIcon2Rect.anchoredPosition = new Vector2(18, 0);

			CALVILIO_GameView.SplPowerIcon1.enabled = true;
			CALVILIO_GameView.SplPowerIcon2.enabled = true;
			CALVILIO_GameView.SplPowerIcon3.enabled = false;

			CALVILIO_GameView.SplPowerTimeText1.enabled = true;
			CALVILIO_GameView.SplPowerTimeText2.enabled = true;
			CALVILIO_GameView.SplPowerTimeText3.enabled = false;

			CALVILIO_GameView.SplPowerIcon1.sprite = Sprite.Create ((Texture2D)CALVILIO_GameView.pCalvilioDispProp.ElementAt (0).pTexture, new Rect (0, 0, CALVILIO_GameView.pCalvilioDispProp.ElementAt (0).pTexture.width, CALVILIO_GameView.pCalvilioDispProp.ElementAt (0).pTexture.height), Vector2.zero);
			CALVILIO_GameView.SplPowerIcon2.sprite = Sprite.Create ((Texture2D)CALVILIO_GameView.pCalvilioDispProp.ElementAt (1).pTexture, new Rect (0, 0, CALVILIO_GameView.pCalvilioDispProp.ElementAt (1).pTexture.width, CALVILIO_GameView.pCalvilioDispProp.ElementAt (1).pTexture.height), Vector2.zero);
		} else if (count == 3) {
			CALVILIO_GameView.pCalvilioDispProp.ElementAt (0).drawPos = new Rect (CALVILIO_UIcommonFunc.ScaleX (120), posY, imgSize, imgPts);
			CALVILIO_GameView.pCalvilioDispProp.ElementAt (1).drawPos = new Rect (CALVILIO_UIcommonFunc.ScaleX (144), posY, imgSize, imgPts);
			CALVILIO_GameView.pCalvilioDispProp.ElementAt (2).drawPos = new Rect (CALVILIO_UIcommonFunc.ScaleX (170), posY, imgSize, imgPts);
			
			CALVILIO_GameView.SplPowerIcon1Rect.anchoredPosition = new Vector2(-36, 0);
			CALVILIO_GameView.SplPowerIcon2Rect.anchoredPosition = new Vector2(0, 0);
			CALVILIO_GameView.SplPowerIcon3Rect.anchoredPosition = new Vector2(36, 0);

			CALVILIO_GameView.SplPowerIcon1.enabled = true;
			CALVILIO_GameView.SplPowerIcon2.enabled = true;
			CALVILIO_GameView.SplPowerIcon3.enabled = true;

			CALVILIO_GameView.SplPowerTimeText1.enabled = true;
			CALVILIO_GameView.SplPowerTimeText2.enabled = true;
			CALVILIO_GameView.SplPowerTimeText3.enabled = true;

			CALVILIO_GameView.SplPowerIcon1.sprite = Sprite.Create ((Texture2D)CALVILIO_GameView.pCalvilioDispProp.ElementAt (0).pTexture, new Rect (0, 0, CALVILIO_GameView.pCalvilioDispProp.ElementAt (0).pTexture.width, CALVILIO_GameView.pCalvilioDispProp.ElementAt (0).pTexture.height), Vector2.zero);
			CALVILIO_GameView.SplPowerIcon2.sprite = Sprite.Create ((Texture2D)CALVILIO_GameView.pCalvilioDispProp.ElementAt (1).pTexture, new Rect (0, 0, CALVILIO_GameView.pCalvilioDispProp.ElementAt (1).pTexture.width, CALVILIO_GameView.pCalvilioDispProp.ElementAt (1).pTexture.height), Vector2.zero);
			CALVILIO_GameView.SplPowerIcon3.sprite = Sprite.Create ((Texture2D)CALVILIO_GameView.pCalvilioDispProp.ElementAt (2).pTexture, new Rect (0, 0, CALVILIO_GameView.pCalvilioDispProp.ElementAt (2).pTexture.width, CALVILIO_GameView.pCalvilioDispProp.ElementAt (2).pTexture.height), Vector2.zero);
		}
	}

	/// <summary>
	/// Removes the first entry whose ID matches and redraws the remaining icons. The break stops
	/// the loop from reading shifted indices after RemoveAt. If no ID matches, nothing changes and
	/// no redraw happens.
	/// </summary>
	private void remove_SplPowerDisplayPos (int id)
	{
		for (int i = 0; i < CALVILIO_GameView.pCalvilioDispProp.Count; i++) {
			if (CALVILIO_GameView.pCalvilioDispProp.ElementAt (i).ID == id) {
				CALVILIO_GameView.pCalvilioDispProp.RemoveAt (i);
				update_SplPowerDisplayPos ();
				break;
			}
		}
	}

	/// <summary>
	/// In chase mode (game mode 0), score grows each frame only while the player is within 30 units
	/// of the AI player.
	/// </summary>
	void ScoreCalculation ()
	{
		if (nGameMode == 0 && Vector3.Distance (player.transform.position, CALVILIO_AIPlayer.AI_Player.transform.position) < 30) {
			// The frame's gain is truncated to int before the score multiplier is applied. For
			// example, speed 20 with a 0.02 s frame and AI index 1 gives int(100 * 0.4 * 4) = 160,
			// which is then multiplied by Multiplier_Score.
			nScore_Current += ((int)((100 * (PlayerObj.speed * Time.deltaTime)) * ((nAIPlayerIndex + 1) * (nAIPlayerIndex + 1)))) * CALVILIO_Constants.Multiplier_Score;
			// Coin score saved up in nScore_Chase is added in once and then cleared, so it is not
			// counted twice.
			nScore_Current += nScore_Coin_Chase;
			nScore_Coin_Chase = 0;
			// The displayed score string refreshes only after fDispChaseScoreTotTime has passed,
			// which throttles how often the text changes.
			if (Time.time - fDispChaseScoreTime > fDispChaseScoreTotTime) {
				sDispChaseScore = nScore_Current.ToString ();
				fDispChaseScoreTime = Time.time;
			}
		}
		if (nScore_Current < 0) {
			nScore_Current = 0;
		}
	}

	/// <summary>
	/// Works out and saves the result of a finished mission. Daily challenges, tutorials and
	/// mission 13 get fixed values, while other missions are scored from performance plus a time
	/// bonus. Achievements, the level-complete callback, the rate-it prompt and the feed post
	/// follow.
	/// </summary>
	void ScoreCalc_Missions ()
	{
		// A daily challenge is marked finished and saved with a fixed 50000 score and 3 stars. The
		// early return skips the mission total, Save_LevelData and all achievements below.
		if (CALVILIO_GameView.bDailyChallenge) {
			pCALVILIO_DailyChallenge [CALVILIO_GameView.nDailyChallengeCurIndex].bFinished = true;
			save_DailyChallenge_Details ();
			HighScore_calc ();
			pMissionData.nLevelScore = nScore_Current = 50000;
			pMissionData.nLevelStarCount = nStar_Current = 3;
			Save_DailyChallenge_LevelData (nMissionID, 1, pMissionData);
			return;
		}
				
		int nScoreVal_Prev = 0;			
		// A previous star value of -1 marks a level never completed, so any star result counts as
		// an improvement.
		int nStarVal_Prev = -1;			
		 
		if (nMissionID < nTutorialLevelCount || nMissionID == 13) {	// if last tutotrial level or tap to continue
			if (nMissionID == 4) {
				// Coins from mission 4 are credited only on the first completion, while its star
				// count is still -1.
				if (pMissionData.nLevelStarCount == -1)CALVILIO_Constants.nNoOfCollectedCoins += nCollectedItemCount;
			}
			nStarVal_Prev = pMissionData.nLevelStarCount;
			nStar_Current = pMissionData.nLevelStarCount = 3;
			nScoreVal_Prev = pMissionData.nLevelScore;
			nScore_Current = pMissionData.nLevelScore = 50000;
			// The fixed 50000 is added to the mission total only when no earlier score exists, so
			// replays do not inflate it.
			if (nScoreVal_Prev <= 0)
				nTotScore_Mission += nScore_Current;	
		} else {		
			// Score calculation and Coin Calculation
			nScoreVal_Prev = pMissionData.nLevelScore;
			nStarVal_Prev = pMissionData.nLevelStarCount;
			nScore_Current = 0;

			float fHighScore = 0;
			float fTotalTargetCount = 0;
			float fTotalCurrentCount = 0;
			float fTmp1 = 0;
			float fTmp2 = 0;
			switch (pMissionData.nMissionType) {
			case 0:
								
				// The target is padded by the missing-item probability and rounded up. Crossings
				// beyond the base target count against the player. For example, a target of 20
				// with a probability of 0.5 gives 30; crossing 24 counts 4 against, which scores
				// 26 * (35000 / 30) ≈ 30333.
				fTotalTargetCount = (Mathf.Ceil(pMissionData.nTargetCount + pMissionData.nTargetCount * CALVILIO_Constants.fMissionItemMissingProb));
				fTotalCurrentCount = nNoOfCollectionObjHeroCrossed - pMissionData.nTargetCount;
				if (fTotalCurrentCount < 0)
					fTotalCurrentCount = 0;
				fTmp2 = 35000 / fTotalTargetCount;
				fHighScore = (fTotalTargetCount - fTotalCurrentCount) * fTmp2;
				if (pMissionData.nCollectionInnerItemType == 0) {
					if (pMissionData.nLevelStarCount == -1)
						CALVILIO_Constants.nNoOfCollectedCoins += nCollectedItemCount;
				}					
				break;

			case 1:
				fTotalTargetCount = (Mathf.Ceil(pMissionData.nTargetCount + pMissionData.nTargetCount * CALVILIO_Constants.fChallengeItemCrossedProb));							
				fTotalCurrentCount = nNoOfCollectionObjHeroCrossed - pMissionData.nTargetCount;
				if (fTotalCurrentCount < 0)
					fTotalCurrentCount = 0;
				fTmp2 = 35000 / fTotalTargetCount;
				fHighScore = (fTotalTargetCount - fTotalCurrentCount) * fTmp2;
				break;
			case 2:
				switch (pMissionData.nCatchingInnerItemType) {
				case 0:
					fTotalTargetCount = pMissionData.nTargetCount;
					// Remaining time is clamped to between 0 and the target and scaled to 35000.
					// For example, a target of 120 with 30 seconds elapsed gives 90 * 35000 / 120
					// = 26250.
					fTotalCurrentCount = (float)(pMissionData.nTargetCount - (Time.time - dMissionStrtTime));
					if (fTotalCurrentCount > fTotalTargetCount)
						fTotalCurrentCount = fTotalTargetCount;
					if (fTotalCurrentCount < 0)
						fTotalCurrentCount = 0;
					fHighScore = ((35000 / fTotalTargetCount) * fTotalCurrentCount);
					break;
				case 1:						
					fTotalTargetCount = pMissionData.nTargetCount;
					// Remaining distance out of the target is scored the same way as remaining
					// time: the less distance travelled, the higher the score.
					fTotalCurrentCount = pMissionData.nTargetCount - PlayerObj.fTotDistTraveled * CALVILIO_Constants.GAME_TO_REAL_WORLD_DIST_MULTIPLIER;
					if (fTotalCurrentCount > fTotalTargetCount)
						fTotalCurrentCount = fTotalTargetCount;
					if (fTotalCurrentCount < 0)
						fTotalCurrentCount = 0;
					fHighScore = ((35000 / fTotalTargetCount) * fTotalCurrentCount);
					break;
				case 2:
					fTotalTargetCount = pMissionData.HeroStartEnergy;
					// nEnergyMeter is scaled by 100 so it matches HeroStartEnergy, and the energy
					// left is scored against the starting energy.
					fTotalCurrentCount = PlayerObj.nEnergyMeter * 100;
					if (fTotalCurrentCount > fTotalTargetCount)
						fTotalCurrentCount = fTotalTargetCount;
					if (fTotalCurrentCount < 0)
						fTotalCurrentCount = 0;
					fHighScore = ((35000 / fTotalTargetCount) * fTotalCurrentCount);
					break;
				}

				break;
			case 3:
				fTotalTargetCount = pMissionData.WordTobeFind.Length;
				// Crossings beyond the word's length count against the player. For example, a
				// 5-letter word with 7 crossings counts 2 against, for 3 * 7000 = 21000.
				fTotalCurrentCount = nNoOf_WF_CharCrossed - fTotalTargetCount;
				if (fTotalCurrentCount > fTotalTargetCount)
					fTotalCurrentCount = fTotalTargetCount;
				if (fTotalCurrentCount < 0)
					fTotalCurrentCount = 0;
				fTmp2 = 35000 / fTotalTargetCount;
				fHighScore = (fTotalTargetCount - fTotalCurrentCount) * fTmp2;
				break;

			case 4:
				// The score here is kept between 25000 and 35000. The allowed distance is 1.3
				// times three times the target distance, and any overshoot, capped at half of
				// three times the target distance, lowers the score. For example, a target of 100
				// gives totalDist 300, needed 390 and a cap of 150; travelling 450 gives an
				// overshoot of 60, and the score is 25000 + 90 / 150 * 10000 = 31000.
				float totalDist = BB_TarAbsDistfrmStrt * 3;
				float NeededTotalDist = totalDist * 1.3f;
				fTotalTargetCount = (float)totalDist / (float)2;
				fTotalCurrentCount = PlayerObj.fTotDistTraveled - NeededTotalDist;
				if (fTotalCurrentCount > fTotalTargetCount)
					fTotalCurrentCount = fTotalTargetCount;
				if (fTotalCurrentCount < 0)
					fTotalCurrentCount = 0;
				fHighScore = (float)(fTotalTargetCount - fTotalCurrentCount) / (float)fTotalTargetCount;
				fHighScore *= 10000;
				fHighScore = fHighScore + 25000;
				break;

			case 5:			
				fTotalTargetCount = Mathf.Ceil(pMissionData.nMultipleCollectionDatas [0, 2] + pMissionData.nMultipleCollectionDatas [0, 2] * CALVILIO_Constants.fMissionItemMissingProb) +
					Mathf.Ceil(pMissionData.nMultipleCollectionDatas [1, 2] + pMissionData.nMultipleCollectionDatas [1, 2] * CALVILIO_Constants.fMissionItemMissingProb) +
					Mathf.Ceil(pMissionData.nMultipleCollectionDatas [2, 2] + pMissionData.nMultipleCollectionDatas [2, 2] * CALVILIO_Constants.fMissionItemMissingProb);
							
				// The extra crossings for each of the three collections are clamped at zero one by
				// one, so a short count in one collection cannot cancel out an overshoot in
				// another.
				fTmp1 = nNoOfMultiColObjCrossedUntillTargetAcheived [0] - pMissionData.nMultipleCollectionDatas [0, 2];
				if (fTmp1 < 0)
					fTmp1 = 0;
				fTmp2 = nNoOfMultiColObjCrossedUntillTargetAcheived [1] - pMissionData.nMultipleCollectionDatas [1, 2];
				if (fTmp2 < 0)
					fTmp2 = 0;
				float fTmp3 = nNoOfMultiColObjCrossedUntillTargetAcheived [2] - pMissionData.nMultipleCollectionDatas [2, 2];
				if (fTmp3 < 0)
					fTmp3 = 0;
				fTotalCurrentCount = fTmp1 + fTmp2 + fTmp3;						
				if (fTotalCurrentCount < 0)
					fTotalCurrentCount = 0;
				fTmp2 = 35000 / fTotalTargetCount;
				fHighScore = (fTotalTargetCount - fTotalCurrentCount) * fTmp2;
				break;
			}
			// The performance part of the score is kept between 0 and 35000 before the time bonus
			// is added.
			if (fHighScore > 35000)
				fHighScore = 35000;
			if (fHighScore < 0)
				fHighScore = 0;

			// Calculating Time to complete mission
			float totalTime = 300;
			int timeTaken = (int)(Time.time - dMissionStrtTime);
			// The time bonus falls in a straight line over 300 seconds. For example, 120 seconds
			// taken gives (180 / 300) * 15000 = 9000, and anything from 300 seconds on gives 0, so
			// the total can reach 50000.
			float timetakenmultiplier = ((float)totalTime - (float)timeTaken) / (float)totalTime;
			timetakenmultiplier *= (15000);
			if (timetakenmultiplier > 15000)
				timetakenmultiplier = 15000;
			if (timetakenmultiplier < 0)
				timetakenmultiplier = 0;

			nScore_Current = (int)(fHighScore + timetakenmultiplier);
			int nStarsScoredInLevel;
			// Stars depend only on the performance part: above 25000 earns 3 stars, 10000 or below
			// earns 1, and anything else earns 2.
			if (fHighScore > 25000)
				nStarsScoredInLevel = 3;
			else if (fHighScore <= 10000)
				nStarsScoredInLevel = 1;
			else
				nStarsScoredInLevel = 2;
			nStar_Current = nStarsScoredInLevel;
					
			// Coin Reward
			if (pMissionData.nMissionType == 4 || pMissionData.nMissionType == 1 || pMissionData.nMissionType == 2) {
				// For mission types 1, 2 and 4, the saved coin total plus the coins collected is
				// written back to preferences.
				CALVILIO_Constants.nTotNoOfCoins = CALVILIO_Preference.getInstance()._Get(CALVILIO_Constants.playerPref_TotCoins, CALVILIO_Constants.nTotNoOfCoins) + CALVILIO_Constants.nNoOfCollectedCoins;
				CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_TotCoins, CALVILIO_Constants.nTotNoOfCoins);
			}

			// The stored best score is replaced only by an equal or higher score, and the star
			// count is never lowered.
			if (nScore_Current >= nScoreVal_Prev)
				pMissionData.nLevelScore = nScore_Current;
			if (nStarsScoredInLevel > nStarVal_Prev) {
				pMissionData.nLevelStarCount = nStarsScoredInLevel;
			} else {
				pMissionData.nLevelStarCount = nStarVal_Prev;	// Earlier Value																		
			}
			// The mission total keeps the best score for each level. For example, a previous score
			// of 20000 and a new one of 30000 takes away 20000 and adds 30000, while a lower new
			// score leaves the total unchanged.
			if (nScoreVal_Prev > 0 && nScoreVal_Prev < nScore_Current)	// remove earlier score 
				nTotScore_Mission -= nScoreVal_Prev;
			if (nScore_Current > nScoreVal_Prev) {
				nTotScore_Mission += nScore_Current;	// Add current score
			}
		}

		// Save Completed Level Data
		CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_TotScore_Mission, nTotScore_Mission);
				
		// Achievement 3 is reported with the running total once the mission total reaches
		// 1,000,000.
		if (nTotScore_Mission >= 1000000) {
			CALVILIO_Achivements.completeAchivements(3, nTotScore_Mission, -1);
		}
		Save_LevelData (nMissionID, 1, pMissionData);
		HighScore_calc ();
		// Level-count achievements fire when the completed level number (ID + 1) is 20, 50, 100,
		// 250 or 500.
		if ((nMissionID + 1) == 20 || (nMissionID + 1) == 50 || (nMissionID + 1) == 100 || (nMissionID + 1) == 250 || (nMissionID + 1) == 500) {
			CALVILIO_Achivements.completeAchivements (1, nMissionID + 1, -1);
		}
		missionStarAcheivemetnsCalc (nStarVal_Prev, nStar_Current);

		// The level-complete callback is optional and runs only when a listener is assigned.
		if (CALVILIO_GameView.pMissionLevelComplitedInfo != null) {
			CALVILIO_GameView.pMissionLevelComplitedInfo (nMissionID, pMissionData.nLevelStarCount, nTotScore_Mission, 1);
		}
		if (isConnectedInternet ()) {
			CALVILIO_GameView.pRateit.canShowRateItAlert ((1 + nMissionID));
		}
		
		// The achievement alert is cleared whenever the rate-it alert is set to show.
		if(CALVILIO_GameView.pRateit.bShowRateItAlert){
			CALVILIO_GameView.bAchievementAlert = false;
		}
		if (!CALVILIO_GameView.pRateit.bShowRateItAlert)
		{
			int times = 0;
		    // A feed post is offered on every fifth level where that level number divided by 5 is
		    // odd, such as 5, 15 and 25 but not 10. It is sent only when the saved share count is
		    // below that quotient.
		    times = (1+nMissionID)/5;
		    int remain = (1+nMissionID)%5;
		    if(times%2 != 0 && remain==0)
			{	
                if(CALVILIO_Preference.getInstance()._Get(CALVILIO_Constants.playerPref_feedShareCount,0)<times)
                {
                        CALVILIO_GameView.postFeedStory(0,(nMissionID + 1).ToString(),"0");
                }
            }
        }
	}

	/// <summary>
	/// Checks star-based achievements. Achievement 5 is reported when missions 0–9 all have 3 stars
	/// (a sum of 30), or when the saved three-star level count reaches exactly 25, 100 or 200.
	/// </summary>
	void missionStarAcheivemetnsCalc (int prevStarVal, int CurStarVal)
	{	

		// Stars are summed only while the stored flag for the all-missions-stars achievement is 0.
		// Missions with no saved data or a -1 star count add nothing.
		if (CALVILIO_Preference.getInstance()._Get("GPGS_ACHIEVEMENT_ID_ALL_MISSIONS_STARS", 0) == 0) {
			// calculate total mission stars	
			int sum = 0;
			for (int i = 0; i < 10; i++) {				
				CALVILIO_Missions missionObj = retrive_Saved_LevelData (i, 1);
				if (missionObj != null) {
					if (missionObj.nLevelStarCount != -1) {
						sum += missionObj.nLevelStarCount;
					}
				}
			}
			if (sum == 30) {								
				CALVILIO_Achivements.completeAchivements (5, sum, -1);
			}
		}

				
		int nCount = CALVILIO_Preference.getInstance()._Get(CALVILIO_Constants.playerPref_Tot3StarCount, 0);
		// The three-star count grows only when a level first reaches 3 stars, so replaying a level
		// that already has 3 stars does not count again.
		if (prevStarVal < 3 && CurStarVal == 3) {
			nCount++;
			CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_Tot3StarCount, nCount);
			CALVILIO_Preference.getInstance()._SaveAll();
		}
		if (nCount >= 25) {				
			if (CALVILIO_Preference.getInstance()._Get("GPGS_ACHIEVEMENT_ID_STARCOUNT_1", 0) == 0 ||
					CALVILIO_Preference.getInstance()._Get("GPGS_ACHIEVEMENT_ID_STARCOUNT_2", 0) == 0 ||
					CALVILIO_Preference.getInstance()._Get("GPGS_ACHIEVEMENT_ID_STARCOUNT_3", 0) == 0) {
				// The count is checked for exact values, so it triggers only when the increment
				// lands on 25, 100 or 200, and only while at least one of the three star-count
				// flags is still 0.
				if (nCount == 25 || nCount == 100 || nCount == 200) {
					CALVILIO_Achivements.completeAchivements (5, nCount, -1);
				}							
			}
		}
	}	
}
