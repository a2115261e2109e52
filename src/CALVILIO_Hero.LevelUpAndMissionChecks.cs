/*
 * Handles the bookkeeping at the end of a run and the checks made during play for a hero chasing
 * an AI opponent. It saves scores and coin totals, starts a surprise AI's action, detects when the
 * hero closes in on the AI, and decides when a mission ends. Checking_LevelUp and
 * DemoLevels_LevelUp_Checking share nAIPlayerActionState with the hero animation state. The state
 * is 0 when idle, 1 once the hero is inside the outer radius and the AI is being drained, and 2
 * once GameOverHit has played; it returns to 0 when the hero drifts beyond twice the outer radius.
 * MissionCompletionChecking first lets manualMissionEnding raise bMissionManualEnding or fail the
 * run, then tests each mission type's target and calls setData_MissionCompleted. Persistent values
 * go through the CALVILIO_Preference singleton; CanPlayLevelUpSeq gates the approach on clear
 * space ahead of the hero.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public partial class CALVILIO_Hero : MonoBehaviour, CALVILIO_PurchaseFlowListner {

    #region Player_Checking and Control Region

    //Function to define high score region
    void HighScore_calc() {

      //Differentiating between Chase and Vanquish, and setting its high score
      if (!CALVILIO_GameView.bDailyChallenge) {
        // Mode 0 is scored against the chase keys and any other mode against the mission key.
        // Daily challenge runs skip high scores entirely but still add their coins further down.
        if (nGameMode == 0) {
          // The stored best is read before it is overwritten, so the check against it a few lines
          // below still sees the old record.
          if (nScore_Current > CALVILIO_Preference.getInstance ()._Get <int> (CALVILIO_Constants.playerPref_HighScore_Chase, 0)) {
            nHigh_Score_Chase = nScore_Current;
            if(!CALVILIO_GameView.pRateit.bShowRateItAlert){
              // A story post is offered only when the new score beats the stored record by more
              // than 100000, and only while the rate-it alert is not showing. For example, a
              // stored 250000 with a current 360000 passes, while 340000 does not.
              if(nScore_Current > CALVILIO_Preference.getInstance ()._Get <int> (CALVILIO_Constants.playerPref_HighScore_Chase, 0)+100000){
                isShowFeedStoryinChase = true;
                string sFeedText = string.Empty;
                // Integer division truncates the shown score: 2750000 gives "2 Million" and 456789
                // gives "456K".
                if(nScore_Current >= 1000000){
                  int nCurScreMillion = (nScore_Current/1000000);
                  sFeedText = ""+nCurScreMillion+" Million";
                }else{
                  int nCurScreThousand = (nScore_Current/1000);
                  sFeedText = ""+nCurScreThousand+"K";
                }
                bool allranperfectRun = false;
                // The flag becomes true if any AI index below nAIPlayerIndex has a caught count of
                // exactly 1 while nRateItFinished is 0. In that case the post is skipped.
                for (int i = 0; i < pAIPlayerData.Count; i++) {
                  if (i < nAIPlayerIndex && pCALVILIO_CaughtDet.ElementAt(i).nCaughtCount == 1 && CALVILIO_RateIt.nRateItFinished == 0) {
                    allranperfectRun = true;
                  }
                }
                
                if (!allranperfectRun) {
                  CALVILIO_GameView.postFeedStory(1, "" + 0, sFeedText);
                }
              }
            }
            // The new record is written only after the feed logic above has compared against the
            // old stored value.
            CALVILIO_Preference.getInstance ()._Set<int> (CALVILIO_Constants.playerPref_HighScore_Chase, nHigh_Score_Chase);
          }
          // The chase total grows by every run's score, whether or not it set a record.
          nTotScore_Chase = nTotScore_Chase + nScore_Current;
          CALVILIO_Preference.getInstance ()._Set<int> (CALVILIO_Constants.playerPref_TotScore_Chase, nTotScore_Chase);

          // This uses the in-memory best, so achievement 2 is reported again on every chase run
          // once the best has reached 100000.
          if (nHigh_Score_Chase >= 100000) {
            CALVILIO_Achivements.completeAchivements (2, nHigh_Score_Chase, -1);
          }
        } else {
          // Mission mode keeps only a best score, with no running total or achievement.
          if (nScore_Current > CALVILIO_Preference.getInstance ()._Get <int> (CALVILIO_Constants.playerPref_HighScore_Mission, 0)) {
            nHigh_Score_Mission = nScore_Current;
            CALVILIO_Preference.getInstance ()._Set<int> (CALVILIO_Constants.playerPref_HighScore_Mission, nHigh_Score_Mission);
          }
        }
      }

      //Analytics: Hero distance vs coins
      int totalCoinCollected = CALVILIO_Constants.nNoOfCollectedCoins;
      // In mission mode the coins added to the total are adjusted. A coin collection mission with
      // nLevelStarCount of -1 also adds the items picked up. A non-collection mission whose
      // nLevelStarCount is not -1 adds no coins at all.
      if (nGameMode == 1) {
        if (pMissionData.nMissionType == CALVILIO_Constants.missionType_Collection && pMissionData.nCollectionInnerItemType == 0 && pMissionData.nLevelStarCount == -1) {
          totalCoinCollected = totalCoinCollected + nCollectedItemCount;
        } else if (pMissionData.nMissionType != CALVILIO_Constants.missionType_Collection && pMissionData.nLevelStarCount != -1) {
          totalCoinCollected = 0;
        }
      }

      // If the total key exists, the stored value is the base. Otherwise the static nTotNoOfCoins
      // already in memory is the base, and the result is written so the key exists next time.
      if (CALVILIO_Preference.getInstance ()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_TotCoins)) {
        
        CALVILIO_Constants.nTotNoOfCoins = CALVILIO_Preference.getInstance ()._Get <int> (CALVILIO_Constants.playerPref_TotCoins, CALVILIO_Constants.nTotNoOfCoins) + totalCoinCollected;

        CALVILIO_Preference.getInstance ()._Set<int> (CALVILIO_Constants.playerPref_TotCoins, CALVILIO_Constants.nTotNoOfCoins);

      } else {
        CALVILIO_Constants.nTotNoOfCoins += totalCoinCollected;
        CALVILIO_Preference.getInstance ()._Set<int> (CALVILIO_Constants.playerPref_TotCoins, CALVILIO_Constants.nTotNoOfCoins);
      }

      // Flushes every preference set above in a single save.
      CALVILIO_Preference.getInstance ()._SaveAll ();

      // For coin collection missions, the static collected count is replaced by the mission's item
      // count only after the total has been updated, so the total above is not affected.
      if (nGameMode == 1) {
        if (pMissionData.nMissionType == CALVILIO_Constants.missionType_Collection) {
          if (pMissionData.nCollectionInnerItemType == 0) {
            CALVILIO_Constants.nNoOfCollectedCoins = nCollectedItemCount;
          }
        }
      }
    }

    /// <summary>
    /// Shows or hides the platform activity indicator through Unity's Handheld API; starting and
    /// stopping are separate calls, so callers must pair true with false.
    /// </summary>
    public void setActivitySpinner (bool bStart) {
      if (bStart) {
        Handheld.StartActivityIndicator ();
      } else {
        Handheld.StopActivityIndicator ();
      }
    }

    //Fucntion to Surprise Player Script
    void surprisePlayerActionInit () {

      // Acts only until bCanStart turns true; after that the switch is skipped for this surprise
      // AI.
      if (isSurpriseAiAvailable) {
        if (CALVILIO_SurpriseAIplayer.SurpriseAI != null) {
          if (!CALVILIO_SurpriseAIplayer.bCanStart) {
            // GTO and ATO start at once. UhHa waits until the hero is within 20 units of the
            // surprise AI. Any other action leaves bCanStart unchanged.
            switch (CALVILIO_SurpriseAIplayer.playerAction)
            {
              case CALVILIO_Constants.Surprise_PlayerAction_GTO:
                CALVILIO_SurpriseAIplayer.bCanStart = true;
                break;
              case CALVILIO_Constants.Surprise_PlayerAction_ATO:
                CALVILIO_SurpriseAIplayer.bCanStart = true;
                break;
              case CALVILIO_Constants.Surprise_PlayerAction_UhHa:
                if (Vector3.Distance (player.transform.position, CALVILIO_SurpriseAIplayer.SurpriseAI.transform.position) < 20) {
                  
                  CALVILIO_SurpriseAIplayer.bCanStart = true;

                  CALVILIO_SurpriseAIplayer.setSurprisePlayerAction (1);

                   
                  //Adding sound
                  if (CALVILIO_SurpriseAIplayer.SurpriseAI.GetComponent<AudioSource> () == null) {
                    // A missing AudioSource is added with spatialBlend 1, so its playback is fully
                    // 3D and positioned at the surprise AI.
                    CALVILIO_SurpriseAIplayer.SurpriseAI.AddComponent <AudioSource> ().spatialBlend = 1;
                  }
                  CALVILIO_SurpriseAIplayer.SurpriseAI.GetComponent <AudioSource> ().volume = 0.6f;
                  // The clip plays only when nSound is 0. Surprise player ids 1 and 4 play at
                  // pitch 1.35 and the others at 1; both branches use clip index 29.
                  if (nSound == 0) {
                    if(surprisePlayerId == 1 || surprisePlayerId == 4) {
                      CALVILIO_SurpriseAIplayer.SurpriseAI.GetComponent <AudioSource> ().pitch = 1.35f;
                      CALVILIO_SurpriseAIplayer.SurpriseAI.GetComponent <AudioSource> ().PlayOneShot (CALVILIO_GameView.pHero._AudioClips [29]);
                    }else{
                      CALVILIO_SurpriseAIplayer.SurpriseAI.GetComponent <AudioSource> ().pitch = 1f;
                      CALVILIO_SurpriseAIplayer.SurpriseAI.GetComponent <AudioSource> ().PlayOneShot (CALVILIO_GameView.pHero._AudioClips [29]);
                    }
                  }
                }
                break;
            }
          }
        }
      }
    }

    //Function to Check whether hero is into level up region or not 
    void Checking_LevelUp () {

      // Challenge missions never run the approach sequence.
      if (nGameMode == 1) {
        if (pMissionData.nMissionType == CALVILIO_Constants.missionType_Challenge) {
          return;
        }
      }

      //Level Up Variant Enabling logic
      if (nAIPlayerActionState != 2 && !bLevelUp) {
        // The approach is evaluated only when the hero and the AI are on the same path in the same
        // direction. Both must have moved off the path start, and the hero animation must not
        // already be in state 16 or 18.
        if (PlayerObj.currentPathIndex == CALVILIO_AIPlayer.AI_PlayerObj.currentPathIndex && PlayerObj.bTraverseReverse == CALVILIO_AIPlayer.AI_PlayerObj.bTraverseReverse &&
          PlayerObj.fDistFrmStrtPnt != 0 && CALVILIO_AIPlayer.AI_PlayerObj.fDistFrmStrtPnt != 0 && CALVILIO_AnimStatesCntrler.nHeroAnimState != 16 && CALVILIO_AnimStatesCntrler.nHeroAnimState != 18) {

          // Entry needs either the straight-line distance or the path gap (AI distance minus hero
          // distance) under the outer radius. Once state 1 is set it satisfies this test by
          // itself, so draining continues until the reset at the end of this method.
          if (nAIPlayerActionState == 1 || (Vector3.Distance (player.transform.position, CALVILIO_AIPlayer.AI_Player.transform.position) < CALVILIO_Constants.fLevelUpOuterRadius || CALVILIO_AIPlayer.AI_PlayerObj.fDistFrmStrtPnt - PlayerObj.fDistFrmStrtPnt < CALVILIO_Constants.fLevelUpOuterRadius)) {
            nAIPlayerActionState = 1;
            // The AI's energy drains at twice its normal per-second rate but never goes below 0.02
            // here. For example, a rate of 0.1 over a 0.016 s frame removes 0.0032.
            if (CALVILIO_AIPlayer.AI_PlayerObj.nEnergyMeter <= 0.02f) {
              CALVILIO_AIPlayer.AI_PlayerObj.nEnergyMeter = 0.02f;
            } else {
              CALVILIO_AIPlayer.AI_PlayerObj.nEnergyMeter = CALVILIO_AIPlayer.AI_PlayerObj.nEnergyMeter - Time.deltaTime * (CALVILIO_AIPlayer.AI_PlayerObj.EnergyDeAcceleratorFactorPerSecond * 2);
            }
            // A chained assignment copies the AI energy into its previous-value field and into the
            // game view's enemy health.
            CALVILIO_GameView.nHelath_Enemy = CALVILIO_AIPlayer.AI_PlayerObj.nEnergyMeterPrev = CALVILIO_AIPlayer.AI_PlayerObj.nEnergyMeter;

            // Inside the inner radius, or once no objects remain on the hero's path, the AI speed
            // moves 10% toward the hero's speed each frame. For example, an AI at 5 and a hero at
            // 6 gives 5.1.
            if (CALVILIO_AIPlayer.AI_PlayerObj.fDistFrmStrtPnt - PlayerObj.fDistFrmStrtPnt < CALVILIO_Constants.fLevelUpInnerRadius || Vector3.Distance (player.transform.position, CALVILIO_AIPlayer.AI_Player.transform.position) < CALVILIO_Constants.fLevelUpInnerRadius || PlayerObj.pObj.ObjListInCurPathOfHero.Count == 0) {
              CALVILIO_AIPlayer.AI_PlayerObj.speed = (CALVILIO_AIPlayer.AI_PlayerObj.speed * 0.9f) + (PlayerObj.speed * 0.1f);

              //Level up always hapen when hero has signalization
              if ((PlayerObj.pObj.ObjListInCurPathOfHero.Count == 0 && PlayerObj.fDistFrmStrtPnt > 1.5f) || CanPlayLevelUpSeq ()) {

                //Moving to ai path corners for moving towards player
                offsetSel_HeroMovingTowardsAI ();

                // While the hero is still beyond the inner radius, the AI is slowed to 75% of the
                // hero's speed and its energy is set to 0. Within the inner radius, GameOverHit
                // plays on animator layer 1 and state 2 blocks further entry into this block.
                if (Vector3.Distance (player.transform.position, CALVILIO_AIPlayer.AI_Player.transform.position) > CALVILIO_Constants.fLevelUpInnerRadius) {
                  CALVILIO_AIPlayer.AI_PlayerObj.speed = PlayerObj.speed * 0.75f;
                  CALVILIO_AIPlayer.AI_PlayerObj.nEnergyMeter = 0;
                } else {
                  CALVILIO_AnimStatesCntrler.nHeroAnimState = 16;
                  CALVILIO_AnimStatesCntrler.HeroAnimator.Play ("GameOverHit", 1);
                  nAIPlayerActionState = 2;
                  CALVILIO_AIPlayer.AI_PlayerObj.speed *= 0.85f;
                  ReducingPlayerAlphaWhileUsingUseKey (true);

                  //Removing Box Powers from the path, whenever level up sequence is 
                  for (int i = PlayerObj.pObj.splPowersObj_PlacedDetails.Count - 1; i >= 0; i--) {
                    // Iterating backwards lets RemoveAt run without skipping the entry that shifts
                    // into the freed slot. Only entries on the hero's current path with object ids
                    // 905 or 906 are removed.
                    if (PlayerObj.pObj.splPowersObj_PlacedDetails [i].nPathId == PlayerObj.currentPathIndex) {
                      if (PlayerObj.pObj.splPowersObj_PlacedDetails [i].objID == 905 || PlayerObj.pObj.splPowersObj_PlacedDetails [i].objID == 906) {
                        PlayerObj.pObj.splPowersObj_PlacedDetails.RemoveAt (i);
                      }
                    }
                  }
                  // The special powers are placed again from the trimmed list, which is passed by
                  // reference.
                  CALVILIO_ObjPlacing.splPowersPlacing (ref PlayerObj.pObj.splPowersObj_PlacedDetails);
                }
              }
            }  
          }
        }
      }


      if (CALVILIO_AnimStatesCntrler.nHeroAnimState != 16 && CALVILIO_AnimStatesCntrler.nHeroAnimState != 18) { //Player cant be speeded up when AI is getting caught

        //Speeding up logic when hero finished travelling path while having enery meter low, level up will happen, as versant speeds up on close to them.
        if (PlayerObj.currentPathIndex == CALVILIO_AIPlayer.AI_PlayerObj.currentPathIndex && PlayerObj.bTraverseReverse == CALVILIO_AIPlayer.AI_PlayerObj.bTraverseReverse &&
          PlayerObj.fDistFrmStrtPnt != 0 && CALVILIO_AIPlayer.AI_PlayerObj.fDistFrmStrtPnt != 0 && CALVILIO_AIPlayer.AI_PlayerObj.fDistFrmStrtPnt - PlayerObj.fDistFrmStrtPnt < 0.2f) {

          // When the AI is less than 0.2 ahead on the shared path, its speed is set to the hero's
          // speed plus 0.8.
          CALVILIO_AIPlayer.AI_PlayerObj.speed = PlayerObj.speed + 0.8f;
        } else if ((PlayerObj.bMovingFinishdInPath && offset_Laneoffset == CALVILIO_AIPlayer.AI_offset_Laneoffset && Vector3.Distance (player.transform.position, CALVILIO_AIPlayer.AI_Player.transform.position) < 0.25f) || (PlayerObj.bMovingFinishdInPath && offset_Laneoffset != CALVILIO_AIPlayer.AI_offset_Laneoffset && Vector3.Distance (player.transform.position, CALVILIO_AIPlayer.AI_Player.transform.position) < 0.35f)) {
          CALVILIO_AIPlayer.AI_PlayerObj.speed = PlayerObj.speed + 0.8f;
        }
      }

      //To make sure hero is far behind AI, current AI state will be again changed to zero, so break Level up sequence
      if (nAIPlayerActionState != 0 && Vector3.Distance (player.transform.position, CALVILIO_AIPlayer.AI_Player.transform.position) > CALVILIO_Constants.fLevelUpOuterRadius*2) {
        // With an outer radius of 6, for example, this reset happens beyond 12 units, and a later
        // approach can then start from state 0.
        bLevelUp = false;
        nAIPlayerActionState = 0;
      }
    }

    //Function to Demo Level Up sequence
    void DemoLevels_LevelUp_Checking () {
      // Demo levels skip the path matching and clear-space checks of Checking_LevelUp; being
      // within the outer radius is enough to start GameOverHit and set state 2.
      if (!bLevelUp) {
        if (nAIPlayerActionState != 2 && CALVILIO_AnimStatesCntrler.nHeroAnimState != 16 && CALVILIO_AnimStatesCntrler.nHeroAnimState != 18 && Vector3.Distance (player.transform.position, CALVILIO_AIPlayer.AI_Player.transform.position) < CALVILIO_Constants.fLevelUpOuterRadius) {

          //Moving to ai path corners for moving towards player
          offsetSel_HeroMovingTowardsAI ();

          CALVILIO_AnimStatesCntrler.nHeroAnimState = 16;
          CALVILIO_AnimStatesCntrler.HeroAnimator.Play ("GameOverHit", 1);
          nAIPlayerActionState = 2;
        }
      }

      // Mission 3 restarts the AI's offset switch timer and targets lane offset 0 while the AI is
      // on path 13 away from offset 0. It also sets the hero's energy drain to 0.075 per second
      // whenever the hero is off paths 13 and 29.
      if (nMissionID == 3) {
        if (CALVILIO_AIPlayer.AI_PlayerObj.currentPathIndex == 13 && CALVILIO_AIPlayer.AI_offset_Laneoffset != 0) { //if Player with Enery is travelling in straight forward path and ai offset is not zero
          CALVILIO_Constants.AI_dStrtTimefrOffsetSwitchng = Time.time;
          CALVILIO_AIPlayer.AI_fprevOffet = CALVILIO_AIPlayer.AI_offset_Laneoffset;
          CALVILIO_AIPlayer.AI_DestinationOffset = 0;
        }

        if (PlayerObj.currentPathIndex != 29 && PlayerObj.currentPathIndex != 13) {
          PlayerObj.EnergyDeAcceleratorFactorPerSecond = 0.075f;
        }
      }
    }

    //Function to Offsetting selection  while HeroMoving Towards AI
    void offsetSel_HeroMovingTowardsAI () {
      // Restarts the shared offset switch timer, then sets the hero's lane shift flag and
      // destination toward the AI's lane. fprevOffet records the lane the shift starts from.
      CALVILIO_Constants.AI_dStrtTimefrOffsetSwitchng = Time.time;  //Preparaing to move towards AI

      // Lanes are matched by exact float equality against centerOffset and plus or minus
      // fTotalOffsetDeviation. Moving to a larger offset sets bRightLaneShift and to a smaller one
      // bLeftLaneShift. When the hero is already in the AI's lane, or either offset matches no
      // lane, nothing changes.
      if (CALVILIO_AIPlayer.AI_offset_Laneoffset == centerOffset) {
        if (offset_Laneoffset == -PlayerObj.fTotalOffsetDeviation) {
          bRightLaneShift = true;
          fprevOffet = offset_Laneoffset;
          fDestinationLaneOffset = centerOffset;
        } else if (offset_Laneoffset == PlayerObj.fTotalOffsetDeviation) {
          bLeftLaneShift = true;
          fprevOffet = offset_Laneoffset;
          fDestinationLaneOffset = centerOffset;
        }
      } else if (CALVILIO_AIPlayer.AI_offset_Laneoffset == -PlayerObj.fTotalOffsetDeviation) {
        if (offset_Laneoffset == centerOffset) {
          bLeftLaneShift = true;
          fprevOffet = offset_Laneoffset;
          fDestinationLaneOffset = -PlayerObj.fTotalOffsetDeviation;
        } else if (offset_Laneoffset == PlayerObj.fTotalOffsetDeviation) {
          bLeftLaneShift = true;
          fprevOffet = offset_Laneoffset;
          fDestinationLaneOffset = -PlayerObj.fTotalOffsetDeviation;
        }
      } else if (CALVILIO_AIPlayer.AI_offset_Laneoffset == PlayerObj.fTotalOffsetDeviation) {
        if (offset_Laneoffset == centerOffset) {
          bRightLaneShift = true;
          fprevOffet = offset_Laneoffset;
          fDestinationLaneOffset = PlayerObj.fTotalOffsetDeviation;
        } else if (offset_Laneoffset == -PlayerObj.fTotalOffsetDeviation) {
          bRightLaneShift = true;
          fprevOffet = offset_Laneoffset;
          fDestinationLaneOffset = PlayerObj.fTotalOffsetDeviation;
        }
      }
    }
    #endregion

    #region Mission Specific Functions

    //Function to Mission Completion Checking
    void MissionCompletionChecking () {

      // The ending check runs only while bMissionManualEnding is false. Once it is raised, the
      // check is skipped until setData_MissionCompleted clears it.
      if (!(bMissionManualEnding)) {
        manualMissionEnding ();
      }

      // Outside daily challenges, missions 1 and 2 complete on an exact target match. No kicked
      // object may still be flying and no picked object may be waiting to be thrown.
      if (nMissionID == 1 || nMissionID == 2) {
        if (!(CALVILIO_GameView.bDailyChallenge)) {
          if (pMissionData.nTargetCount == nCollectedItemCount && !bkickObjFly && !bPickdObjCanThrow) {
            setData_MissionCompleted ();
          }
        }
      }

      switch (pMissionData.nMissionType) {
      case 0: //Collection Task
        // Type 0 compares with >=, so overshooting the target still completes the mission.
        if (pMissionData.nTargetCount <= nCollectedItemCount) {
          setData_MissionCompleted ();
        }
        break;
          case 5:   // Multiple Collection
            // Each of the three item kinds must reach its own target, read from column 2 of
            // nMultipleCollectionDatas.
            if(nCollectedMultipleItemCount[0] >= pMissionData.nMultipleCollectionDatas[0,2] && nCollectedMultipleItemCount[1] >= pMissionData.nMultipleCollectionDatas[1,2] && nCollectedMultipleItemCount[2] >= pMissionData.nMultipleCollectionDatas[2,2]){
                setData_MissionCompleted();
            }
            break;
      case CALVILIO_Constants.missionType_bringBack:

        if (BB_CollectionItem != null && bHasPicked_BBitem) {
          // While carried, the bring-back item is pinned to the hero's wrist each frame, facing
          // the hero's way at scale 25.
          BB_CollectionItem.transform.position = Hero_HandWristPos.transform.position;
          BB_CollectionItem.transform.rotation = player.transform.rotation;
          BB_CollectionItem.transform.localScale = new Vector3 (25, 25, 25);
        }

        // The heroine is considered only after 10 seconds of mission time. She appears once the
        // hero carries the item on or next to the start path, then turns to face the hero on later
        // frames. Completion requires coming within 1.5 units of her.
        if (Heroine.transform != null && Time.time - dMissionStrtTime > 10) {

          bool bNearStartPath = bHasPicked_BBitem && (PlayerObj.nAdjPIDs.Contains (PlayerObj.nGameStrtPath) || PlayerObj.currentPathIndex == PlayerObj.nGameStrtPath);
          if (bNearStartPath) {
              if (!Heroine.activeSelf) {
                Heroine.SetActive (true);
              } else {
                Heroine.transform.LookAt (player.transform);
              }

              if (Vector3.Distance (player.transform.position, Heroine.transform.position) < 1.5f) {
                setData_MissionCompleted ();

                if (bHasPicked_BBitem && BB_CollectionItem != null) {
                  BB_CollectionItem.SetActive (false);
                }
              }
          } else if (Heroine.activeSelf) {
            // Leaving the start path area without meeting her hides her again.
            Heroine.SetActive (false);
          }
        }

        // Bring-back missions also refresh the map display and the hero's energy each frame. The
        // direction map blink stops 3 seconds after it began.
        display_BringBackHereMap ();
        EnergyMeterCalcHero ();
        if (CALVILIO_GameView.bDirMapBlink && Time.time - CALVILIO_GameView.fDirMapBlink_StartTime > 3f) {
          CALVILIO_GameView.bDirMapBlink = false;
        }
        break;
          case 1: // Challenge Task
            // Case 1 completes on an exact match, with the same flying-object and held-object
            // conditions as missions 1 and 2.
            if (pMissionData.nTargetCount == nCollectedItemCount && !bkickObjFly && !bPickdObjCanThrow) {
                  setData_MissionCompleted();
            }
            break;
                case 3: //Vocabulory spelling
                    bool bFoundIncomplete = false;
                    // The word is complete only when every character slot is enabled; the scan
                    // stops at the first disabled one.
                    for (int i = 0; i < pCharArray.Length; i++) {
                        if (!pCharArray[i].isEnable) {
                            bFoundIncomplete = true;
                            break;
                        }
                    }
                    if (!bFoundIncomplete && pCharArray.Length > 0) {  //Length check avoids mission completion at 0 characters
                        setData_MissionCompleted();
                    }

                    // The hero's energy keeps updating in spelling missions whether or not the
                    // word is finished.
                    EnergyMeterCalcHero();
                    break;
      }
    }
    //Function to Set Mission Data to completed
    public void setData_MissionCompleted () {

      // Marks the run as both completed and over. Clearing bMissionManualEnding makes the manual
      // ending check eligible to run again.
      playSound (3, 0.35f, false);  // 3,0.35f
      bMissionCompleted = true;
      bMissionManualEnding = false;
      bGameOver = true;
      CALVILIO_AnimStatesCntrler.nHeroAnimState = 24;
      CALVILIO_AnimStatesCntrler.HeroAnimator.Play ("MissionSuccess", 0);
      CALVILIO_GameView.nArrowAnimType = -1;
      // Destroys every type of placed object with false passed, then calls the alpha reduction
      // with true, as the approach sequence does.
      PlayerObj.DestroyAllTypesofObjects (false);
      ReducingPlayerAlphaWhileUsingUseKey (true);

      //Completing tutorial from chase mission 1 to till specifies limit
      if (nTutorial == 0 && nMissionID == nTutorialLevelCount - 1 && !(CALVILIO_GameView.bDailyChallenge)) {
        // Only finishing the last tutorial mission, index nTutorialLevelCount minus 1, outside
        // daily challenges does this. It sets nTutorial to 1, resets the chase unlock alert and
        // new badge values to 0, starts the alert timer and saves at once. For example, with 4
        // tutorial levels, mission 3 does this.
        nTutorial = 1;
        CALVILIO_Preference.getInstance ()._Set <int> (CALVILIO_Constants.playerPref_Tutorial, nTutorial);
      
        CALVILIO_GameView.fChaseLockAlert_StartTime = Time.time;
        nChaseUnlockAlert = 0;
        CALVILIO_Preference.getInstance ()._Set<int> (CALVILIO_Constants.playerPref_ChaseUnlockAlert, nChaseUnlockAlert);
        nChaseNewBadge = 0;
        CALVILIO_Preference.getInstance ()._Set<int> (CALVILIO_Constants.playerPref_chaseNewBadge, nChaseNewBadge);
            
        CALVILIO_Preference.getInstance ()._SaveAll ();
      
      }

        // These steps run for every completion: the chase locked alert is cleared and the first
        // shadow projector is shown in place of the second.
        CALVILIO_GameView.bChaseLockedAlert = false;
      
        Hero_shadow_projector.SetActive (true);
        Hero_shadow_projector1.SetActive (false);
    }

    //Function to Mission Manual Ending
    void manualMissionEnding () {

      // The collection, multi-collection, challenge, bring-back and default branches only raise
      // bMissionManualEnding. The timed catch, distance catch and word spelling branches fail the
      // run directly.
      switch (pMissionData.nMissionType) {
      case CALVILIO_Constants.missionType_Collection:
        // The hero must pass the target plus an allowance for missed items, rounded up. For
        // example, a target of 10 with a probability of 0.3 needs 13 crossed objects.
        if (nNoOfCollectionObjHeroCrossed >= Mathf.Ceil (pMissionData.nTargetCount + pMissionData.nTargetCount * CALVILIO_Constants.fMissionItemMissingProb)) {
          bMissionManualEnding = true;
        }
        break;
          case CALVILIO_Constants.missionType_multiCollection:
            // All three item kinds must each pass their own rounded-up allowance before the
            // mission ends.
            if (nNoOfMulitpleCollObjHeroCrossed[0] >= Mathf.Ceil(pMissionData.nMultipleCollectionDatas[0,2]  + pMissionData.nMultipleCollectionDatas[0,2] * CALVILIO_Constants.fMissionItemMissingProb) && 
                nNoOfMulitpleCollObjHeroCrossed[1] >= Mathf.Ceil(pMissionData.nMultipleCollectionDatas[1,2]  + pMissionData.nMultipleCollectionDatas[1,2] * CALVILIO_Constants.fMissionItemMissingProb) &&
                nNoOfMulitpleCollObjHeroCrossed[2] >= Mathf.Ceil(pMissionData.nMultipleCollectionDatas[2,2]  + pMissionData.nMultipleCollectionDatas[2,2] * CALVILIO_Constants.fMissionItemMissingProb)) {
                  bMissionManualEnding = true;
            }
            break;
      case CALVILIO_Constants.missionType_caching:
        switch (pMissionData.nCatchingInnerItemType) {
        case CALVILIO_Constants.caching_timeLeft:
          // Here nTargetCount counts seconds. Three seconds before the limit, the game view
          // switches to its end-of-catch state once, guarded by bCatchMode_End.
          if (!CALVILIO_GameView.bCatchMode_End && Time.time - dMissionStrtTime > (pMissionData.nTargetCount - 3)) {  //40-3=37 sec. afterwards show will be having red stars
            CALVILIO_GameView.bCatchMode_End = true;
            CALVILIO_GameView.fCatchMode_StartTime = Time.time;
          }

          // Past the limit the run fails with the time-up alert text and size. The failure sets
          // bMissionManualEnding, so this method is not called again.
          if (Time.time - dMissionStrtTime > pMissionData.nTargetCount) { //Should not exceed time limit 
            setMissionFailedInCatchMode ();
            CALVILIO_GameView.sAlertText = CALVILIO_Constants.TimeUp;
            CALVILIO_GameView.nSizeAlertText = CALVILIO_GameView.nSizeTimeUp;
          }
          break;
        case CALVILIO_Constants.caching_Dist:
          // Here nTargetCount is a distance: the distance travelled is scaled by
          // GAME_TO_REAL_WORLD_DIST_MULTIPLIER, and the end state starts within 30 of the limit.
          // For example, a limit of 500 triggers it after 470.
          if (!CALVILIO_GameView.bCatchMode_End && (PlayerObj.fTotDistTraveled) * (CALVILIO_Constants.GAME_TO_REAL_WORLD_DIST_MULTIPLIER) - pMissionData.nTargetCount > -30) {  //below 30.If less than 30 then it will be having red stars
            CALVILIO_GameView.bCatchMode_End = true;
            CALVILIO_GameView.fCatchMode_StartTime = Time.time;
          }

          // Going past the distance limit fails the run with the distance-exceeded alert.
          if ((PlayerObj.fTotDistTraveled) * (CALVILIO_Constants.GAME_TO_REAL_WORLD_DIST_MULTIPLIER) - pMissionData.nTargetCount > 0) { //Should not exceed distance limit
            setMissionFailedInCatchMode ();
            CALVILIO_GameView.sAlertText = CALVILIO_Constants.DistanceExceed;
            CALVILIO_GameView.nSizeAlertText = CALVILIO_GameView.nSizeDistanceExceeded;
          }
          break;
        }
        break;
      case CALVILIO_Constants.missionType_Challenge:
        // Challenge missions end when either count passes the target plus its allowance, rounded
        // up. Crossed objects use the crossed probability and missed objects use the missing
        // probability.
        if (nNoOfCollectionObjHeroCrossed >= Mathf.Ceil (pMissionData.nTargetCount + pMissionData.nTargetCount * CALVILIO_Constants.fChallengeItemCrossedProb) || nNoOfChallengeObjHeroMissed >= Mathf.Ceil (pMissionData.nTargetCount + pMissionData.nTargetCount * CALVILIO_Constants.fMissionItemMissingProb)) {
          bMissionManualEnding = true;
        }
        break;
      case CALVILIO_Constants.missionType_bringBack:
        // The remaining time is truncated to whole seconds. For example, a 90-second life at 30.7
        // s elapsed gives 59.
        nTimeLeft_in_BringBackMode = (int)(dLifeTime_of_BringBackMode - (Time.time - dMissionStrtTime));
        // The time is clamped at 0, and the branch only raises the ending flag; bring-back runs
        // are not failed here.
        if (nTimeLeft_in_BringBackMode <= 0) {
          bMissionManualEnding = true;
          nTimeLeft_in_BringBackMode = 0;
        }
        break;
      case CALVILIO_Constants.missionType_wordSpelling:
        // Word spelling uses the same countdown but fails the run outright when it reaches 0.
        nTimeLeft_in_WordFindingMode = (int)((dLiftTime_of_WordFindingMode) - (Time.time - dMissionStrtTime));
        if (nTimeLeft_in_WordFindingMode <= 0) {
          nTimeLeft_in_WordFindingMode = 0;
          setMissionFailedInCatchMode ();
          CALVILIO_GameView.sAlertText = CALVILIO_Constants.TimeUp;
          CALVILIO_GameView.nSizeAlertText = CALVILIO_GameView.nSizeTimeUp;
        }
        break;
      default:  //For Tutorial Levels
        // Any other mission type ends after 120 seconds, except mission 0.
        if (nMissionID != 0 && Time.time - dMissionStrtTime > 120) { //Tutorial level exceed time limit : 2 minutes
          bMissionManualEnding = true;
        }
        break;
      }
    }

    //Function to Show Mission Failed in CATCH MODE Alert
    void setMissionFailedInCatchMode () {
      // Raising the ending flag stops MissionCompletionChecking from calling manualMissionEnding
      // again. The looser animation starts 30% of the way through.
      bMissionManualEnding = true;
      CALVILIO_AnimStatesCntrler.nHeroAnimState = 31;
      CALVILIO_AnimStatesCntrler.HeroAnimator.Play ("looser", 0, 0.3f);
      bGameOver = true;
      CALVILIO_GameView.bOutOfEnergyTextAlert = true;
      CALVILIO_GameView.fOutOfEnergyTextAlert_StrtTime = Time.time;
      CALVILIO_GameView.pAnim_MissionCompleted_star2.resetAllValues();
      // Objects are destroyed only while the hero still has energy left.
      if (PlayerObj.nEnergyMeter > 0) {
        PlayerObj.DestroyAllTypesofObjects (false);
      }
      // A picked-up throwable that cannot be thrown yet is shrunk to 0.01 scale, and the pick-up
      // state and instance id are cleared.
      if (!bPickdObjCanThrow && bThrwObjPicked && CALVILIO_Objects.PickedObj_InstanceID != -1) {
        CALVILIO_ObjPlacing.dynObjList.ElementAt (CALVILIO_Objects.PickedObj_InstanceID).transform.localScale = 0.01f * Vector3.one;
        bThrwObjPicked = false;
        CALVILIO_Objects.PickedObj_InstanceID = -1;
      }
      splPower_Hide ();

      Hero_shadow_projector.SetActive (true);
      Hero_shadow_projector1.SetActive (false);
    }

    //Function to EndWall Creation
    void createEndingWall () {
      // The end wall is placed once the hero is 0.5 into a path, only while
      // PartialObjPlacement_curStep is 0 and only on paths longer than 10.
      if (PlayerObj.fDistFrmStrtPnt >= 0.5f && PartialObjPlacement_curStep == 0) {
        if (PlayerObj.pathLength [PlayerObj.currentPathIndex] > 10) {
          // The wall sits nDistBtwHero_MissionEndGate from the path start, or 1 before the path
          // end in tutorial levels outside daily challenges. The value 0.4 is passed to findPos as
          // the angle.
          float fDistFrmStrtOfPath = CALVILIO_Constants.nDistBtwHero_MissionEndGate, angle = 0.4f;
          if (nMissionID < nTutorialLevelCount && !(CALVILIO_GameView.bDailyChallenge)) {
            fDistFrmStrtOfPath = PlayerObj.pathLength [PlayerObj.currentPathIndex] - 1; //for Higlighting Mission targets ,bothside arrows or energy bars
          }

          Vector3 posVec1, posVec2;
          // A second point 0.5 back along the direction of travel is used to get the heading. In
          // reverse the distance is mirrored and the angle negated: a length of 30 with distance
          // 12 becomes 18, and the second point sits at 18.5.
          if (!PlayerObj.bTraverseReverse) {
            posVec1 = PlayerObj.findPos (PlayerObj.currentPathIndex, fDistFrmStrtOfPath, angle);
            posVec2 = PlayerObj.findPos (PlayerObj.currentPathIndex, fDistFrmStrtOfPath - 0.5f, angle);
          } else {
            fDistFrmStrtOfPath = PlayerObj.pathLength [PlayerObj.currentPathIndex] - fDistFrmStrtOfPath;
            angle = -angle;
            posVec1 = PlayerObj.findPos (PlayerObj.currentPathIndex, fDistFrmStrtOfPath, angle);
            posVec2 = PlayerObj.findPos (PlayerObj.currentPathIndex, fDistFrmStrtOfPath + 0.5f, angle);
          }
          // Only the z component of findRotation's result is used, as the wall's yaw.
          Vector3 v = PlayerObj.findRotation (posVec1, posVec2);
          missionEndWall = (GameObject)Instantiate (CALVILIO_ObjPlacing.EndWall, posVec1, Quaternion.Euler (0, v.z, 0));
          missionEndWall.tag = CALVILIO_Constants.Tag_MissionFailedGate;
          missionEndWall.name = "EndGate";
          // Automatic playback is turned off, so the wall's animation must be started explicitly.
          missionEndWall.GetComponent<Animation> ().playAutomatically = false;
        }
      }
    }

    //Function to Check for final LevelUp Sequence
    public bool CanPlayLevelUpSeq () {
      // Refuses within 1.5 of the path start or within 5 of its end. For example, on a path 40
      // long the hero must be between 1.5 and 35.
      if (PlayerObj.pathLength [PlayerObj.currentPathIndex] - PlayerObj.fDistFrmStrtPnt < 5 || PlayerObj.fDistFrmStrtPnt < 1.5f) { //return from this function whenever it's near end or start
        return false;
      }

      // A surprise AI on the same path within 8 units also blocks the sequence, unless its action
      // is UhHa.
      if (isSurpriseAiAvailable) {
        if (CALVILIO_SurpriseAIplayer.SurpriseAI != null) {
          if (CALVILIO_SurpriseAIplayer.playerAction != CALVILIO_Constants.Surprise_PlayerAction_UhHa) {
            if (PlayerObj.currentPathIndex == CALVILIO_SurpriseAIplayer.Surprise_PlayerObj.currentPathIndex && Vector3.Distance (player.transform.position, CALVILIO_SurpriseAIplayer.SurpriseAI.transform.position) < 8) {
              return false;
            }
          }
        }
      }

      float distFrmStrtPntOfPathSinceStrtPnt = PlayerObj.fDistFrmStrtPnt;
      bool CanPlay = false;
      float distOfThisObj;
      int nextObjOfHistListSinceStrt = -1;
      float distOfNextObjSinceStrtPnt = 0;
      List<CALVILIO_ObjInfo> ObjDetInGivenPath = PlayerObj.objDetInGivenPath (PlayerObj.currentPathIndex);


      // Finds the nearest placed object ahead of the hero, ignoring types 6, 4 and 9. Each
      // object's distance is first converted into the hero's direction of travel.
      for (int i = 0; i < ObjDetInGivenPath.Count; i++) { //Find next obj wrt hero
        if (!PlayerObj.bTraverseReverse) {
          distOfThisObj = ObjDetInGivenPath [i].fDistFrmStrtPnt;
        } else {
          distOfThisObj = (PlayerObj.pathLength [PlayerObj.currentPathIndex]) - ObjDetInGivenPath [i].fDistFrmStrtPnt;
        }

        if (distFrmStrtPntOfPathSinceStrtPnt < distOfThisObj && (ObjDetInGivenPath [i].objType != 6 && ObjDetInGivenPath [i].objType != 4 && ObjDetInGivenPath [i].objType != 9)) {
          // A distance of 0 marks that no object has been found yet.
          if (distOfNextObjSinceStrtPnt == 0) {
            distOfNextObjSinceStrtPnt = distOfThisObj;
            nextObjOfHistListSinceStrt = i; //found index
          } else if (distOfNextObjSinceStrtPnt > distOfThisObj) {
            distOfNextObjSinceStrtPnt = distOfThisObj;
            nextObjOfHistListSinceStrt = i; //found index
          }
        }
      }

      if (nextObjOfHistListSinceStrt != -1) {  //if found index
        // The gap to the object's near edge, taken as width divided by 1.5, must exceed 8. For
        // example, an object at 20 with width 3 and the hero at 9 gives 20 minus 2 minus 9, which
        // is 9 and passes.
        if (distOfNextObjSinceStrtPnt - (ObjDetInGivenPath [nextObjOfHistListSinceStrt].fWidth / 1.5f) - distFrmStrtPntOfPathSinceStrtPnt > 8) { //subtracted wrt centre
          CanPlay = true;
        }
      } else {
        // With no placed object ahead, the space is treated as clear.
        CanPlay = true;
      }

      //Dynamic object checking. 
      if (CanPlay) {
        // objDetInCurPath is called for the current path before the next-object lookups below read
        // PlayerObj.pObj.obj.
        PlayerObj.objDetInCurPath (PlayerObj.currentPathIndex);

        if (!PlayerObj.bTraverseReverse) {
          // Forward travel uses the reverse-path finder, and reverse travel uses the forward
          // finder with a mirrored distance. The index returned is into PlayerObj.pObj.obj.
          nextObjOfHistListSinceStrt = PlayerObj.findNxtObjIdBasedDistinRevPath (distFrmStrtPntOfPathSinceStrtPnt);
        } else {
          nextObjOfHistListSinceStrt = PlayerObj.findNxtObjIdBasedDistinFrwdPath (PlayerObj.pathLength [PlayerObj.currentPathIndex] - distFrmStrtPntOfPathSinceStrtPnt);
        }
        if (nextObjOfHistListSinceStrt != -1) { //if found index
          distOfNextObjSinceStrtPnt = PlayerObj.pObj.obj [nextObjOfHistListSinceStrt].fDistFrmStrtPnt;
          // The hero's position is flipped into the opposite measure after moving it 1 back: a
          // length of 40 with distance 12 gives 40 minus 11, which is 29. The sequence is refused
          // if the object's near edge lies before that point.
          distFrmStrtPntOfPathSinceStrtPnt = PlayerObj.pathLength [PlayerObj.currentPathIndex] - (distFrmStrtPntOfPathSinceStrtPnt - 1); //to do level up just 1mt on either direction, from obj. it is inversed here

          if (distOfNextObjSinceStrtPnt - (PlayerObj.pObj.obj [nextObjOfHistListSinceStrt].fWidth / 1.5f) < distFrmStrtPntOfPathSinceStrtPnt) {  //value subtracted to make to warn earlier
            CanPlay = false;
          }
        }
      }
      return CanPlay;
    }
    #endregion
}
