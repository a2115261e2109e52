using System;
using System.Linq;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using SWS;
using Facebook.Unity;
#if isNeed_In_app
using UnityEngine.Purchasing;
#endif
#if isNeed_Analytics
using Firebase.Analytics;
#endif


public partial class CALVILIO_Hero : MonoBehaviour, CALVILIO_PurchaseFlowListner //Monobehavior : The MonoBehaviour class is the base class from which every Unity script derives.
{   // Use this function to set the level data 
    public void setLevelData(int missionNum = -1)
    {
        nLastLoadedLevel = (missionNum + 1);

        CALVILIO_GameView.bMapButtonAnim = false;

        isSurpriseAiAvailable = false;

        //1. user input clear and re-load from zero
        userInputQueue.Clear();
        nUserInput = 0;

        removeCoinAnimationDatas();

        fGameoverAnimTime = 0;

        //energy items
        bEnergyItemsAnimation = false;

        //bezier animation
        pBezierAnimation.Clear();
        pBezierAnimation_Group.Clear();
        fBezierGroupAnimTime = 0f;
        nBezierAnimUIelementCount = 0;

        bPauseButton = false;//can we support user to tap on pause button.

        bGameOver = false;
        bNxtPathAvail = true;
        bSelectDataFrMovingBWPath = false;
        PlayerObj.bMovingFinishdInPath = false;

        //hero variable initialization
        centerOffset = 0;
        fLaneTempOffset = 0;
        fDestinationLaneOffset = 0;
        offset_Laneoffset = centerOffset;
        fprevOffet = offset_Laneoffset;

        initAccDiff = 10000.0f;
        bAcceleroMeterEnabled = false;
        fInitAccAngle = 0.0f;
        fMinAccRange = 0.0f;
        fMaxAccRange = 0.0f;

        bTurning = false;
        bLeftLaneShift = false;
        bRightLaneShift = false;
        bSplTurning = false;

        CALVILIO_Constants.useKeyLifeStartTime = -100;
        bReduceAlpha = false;
        bCanResume = false;
        bUseKey = false;
        CALVILIO_Constants.fResumeCountDownStartTime = 0;
        CALVILIO_Constants.fUseKeyCountDownStrtTime = 0;
        CALVILIO_Constants.fPauseScreenStrtTime = 0;
        CALVILIO_Constants.nNoOfKeysToRevive = 1; //DEFAULT value ( NOTE: this depends on number of times we can use key in each game level)

        fDistBw2Points = 0;
        nScore_Current = 0;
        nScore_Coin_Chase = 0;
        nStar_Current = -1;

        fDispChaseScoreTime = 0;
        sDispChaseScore = "0";
        fDispChaseScoreTotTime = 0.25f;

        PlayerObj.fTotDistTraveled = 0;

        player.transform.localScale = new Vector3(1, 1, 1);

        PlayerObj.pObj.kickObjId = -1;
        CALVILIO_Objects.kickObj_InstanceID = -1;
        PlayerObj.pObj.PickObjId = -1;
        CALVILIO_Objects.PickedObj_InstanceID = -1;
        CALVILIO_Objects.ThrowObj_Placed_Pos = Vector3.zero;

        bkickObjFly = false;
        bKickObjMoving = false;
        bKickobjCanMove = true;
        bKickWithinAnimRange = false;
        bKickAnimCanEnable = false;
        bKickAnimMissed = false;

        bLevelUp = false;

        bThrwObjPicked = false;
        bPickdObjCanThrow = false;
        bThrowObjCanMove = true;
        bThrowObjMoving = false;
        bPickObjSelected = false;

        nAIPlayerActionState = 0;
        CALVILIO_AnimStatesCntrler.nGameOverAnimFinshd = 0;

        PlayerObj.nEnergyMeter = 1.0f;
        CALVILIO_Constants.nNoOfCollectedCoins = 0;
        CALVILIO_GameView.nHealth_hero = 1.0f;

        lastCollidedCoinPosition = Vector3.zero;

        bHeroPathSelctionUptoReachAnotherPathEndFinishd = true;// if ShowGiven path selection is finished

        PlayerObj.nEnergyMeterNext = PlayerObj.nEnergyMeterPrev = PlayerObj.nEnergyMeter = 1;
        PlayerObj.bEnergyMeterChangesinBezier = false;
        PlayerObj.fTimeForEnergyMeterChanges = 0;

        CALVILIO_GameView.bLowEnergy_Hero = false;
        CALVILIO_GameView.fLowEnergy_Hero_StrtTime = 0;

        CALVILIO_GameView.bDirMapBlink = false;
        CALVILIO_GameView.fDirMapBlink_StartTime = 0;

        fEndlessBag_offset_inPicking = 0;

        PlayerObj.collItemPlacdTimeInPath = new float[WaypointManager.Paths.Count];

        bMissionCompleted = false;
        bMissionManualEnding = false;
        nCoinSoundIdx = 0;

        CALVILIO_Constants.fGlobal_Spd_Multiplier = CALVILIO_Constants.fGlobal_Spd_Multiplier_Min; //--------- IMP should not be 0 to avoid infinite() case

        bSplPowersActivated = false;
        bSpdDec = bSpdInc = bInvisibleMode = bCoin_3x = bCoin_2x = bMagnet = false;
        fSpd_Inc_PrevSpd = fSpd_Dec_PrevSpd = PlayerObj.speed;

		_Go_Smoke.SetActive (false);

	    fAvgSpdFluctuation = 0;
        nMinFrameCount = 100;
        CALVILIO_GameView.bCatchMode_End = false;


        PlayerObj.DestroyAllTypesofObjects(false);

        CALVILIO_Constants.fMission_Spd_Multiplier = 1.0f;

        ReducingPlayerAlphaWhileUsingUseKey(true);

        CALVILIO_GameView.pCalvilioDispProp.Clear();

        if (CALVILIO_AnimStatesCntrler.HeroAnimator != null)
        {
            CALVILIO_AnimStatesCntrler.HeroAnimator.speed = CALVILIO_Constants.nAnimation_Default_Spd;
            CALVILIO_AnimStatesCntrler.HeroAnimator.StopPlayback();
        }

        if (isAIplayerAvailable && CALVILIO_AIPlayer.pAIPlayerAnimController.AIHeroAnimator != null)
            CALVILIO_AIPlayer.pAIPlayerAnimController.AIHeroAnimator.StopPlayback();

        switch (nGameMode)
        {
            case 0://Chase Mode
                //Initialising hero and AI player , So AI player is always available in ChaseMode.
                isAIplayerAvailable = true;
				dChaseModeStrtTime = Time.time;//we can use this for time calculation

                PlayerObj.nGameStrtPath = 25;
                PlayerObj.nGameStrtPoint = 1;

                bNextAIPlayerGonnaPickPurse = false;
                bLevelUpButtonPressed = false;
                bBagMovingInCurve = false;

                CALVILIO_Constants.nCoin_PlacingProb = 100;//100% possibility for Placing Coins in ChaseMode

                pCALVILIO_CaughtDet.ElementAt(nAIPlayerIndex).nAttempts++;
                save_CaugthDetails();

                CALVILIO_GameView.nickNameTxt.text = CALVILIO_GameView.strNickName;
                CALVILIO_GameView.robberNameTxt.text = pAIPlayerData[nAIPlayerIndex].Name;
                CALVILIO_GameView.lifebarHeroTxt.text = ((int)(CALVILIO_GameView.nHealth_hero * 100)).ToString() + "%";
                CALVILIO_GameView.lifebarRobberTxt.text = ((int)(CALVILIO_GameView.nHelath_Enemy * 100)).ToString() + "%";
                CALVILIO_GameView.distanceBetweenTxt.text = CALVILIO_GameView.fDirMapDist.ToString("F1") + " m";

                CALVILIO_GameView.coinCount.text = CALVILIO_Constants.nNoOfCollectedCoins.ToString();

                CALVILIO_GameView.ChallengeImg.enabled = false;
                CALVILIO_GameView.ChallengeCountTxt.enabled = false;

                //Chase Mode has to show these UI Texts
                CALVILIO_GameView.lifebarHeroTxt.enabled = true;
                CALVILIO_GameView.heroLifeRedBar.enabled = true;
                CALVILIO_GameView.heroLifeBar.enabled = true;
                CALVILIO_GameView.nickNameTxt.enabled = true;
                CALVILIO_GameView.lifebarRobberTxt.enabled = true;
                CALVILIO_GameView.robberNameTxt.enabled = true;
                CALVILIO_GameView.EnemyLifeRedBar.enabled = true;
                CALVILIO_GameView.EnemyLifeBar.enabled = true;

                CALVILIO_GameView.headingTxt.text = CALVILIO_Constants.Score;
                CALVILIO_GameView.headingTxt.enabled = true;
                CALVILIO_GameView.scoreTxt.enabled = true;

                break;
            case 1://Mission Mode
                nMissionID = missionNum;
                CALVILIO_GameView.pMissionInfo_TextureName = "Null";

                // Generate level datas
                if (CALVILIO_GameView.bDailyChallenge)
                {
                    if (!pSaveDC_Datas.isAlreadyPresent(nMissionID, (int)Intelligence_Level.Medium)) // Default Medium --> Starter level for 00,15,30 day
                    {
                        select_DailyChallengeData(nMissionID, (int)Intelligence_Level.Medium); // 5 day mission
                    }
                    else
                    {
                        pMissionData = retrive_Saved_DailyChallenge_LevelData(nMissionID, (int)Intelligence_Level.Medium);
                        pCalvilioZoneData = new CALVILIO_ZoneData(pMissionData.nStartPathID, pMissionData.bTravRev);
                    }

					Endless_Mode_DataSel ();

                    #if isNeed_Analytics
                    post_Analytics_DailyChallenge(pCALVILIO_DailyChallenge[nMissionID].nDay, "Diff_B" + pMissionData.nMissionType.ToString() +
                                                   pMissionData.nBaseLevelIdx.ToString() + "_S" + (pCALVILIO_DailyChallenge[nMissionID].nDay / 25).ToString()); //0-Starter, 1-Medium, 2-Expert, 3-Speed 
                    #endif
                }
                else if (nMissionID < nTutorialLevelCount)
                {
                    // for all positions, these are some default values
                    pMissionData.nMissionType = -1;//Tutorial lession
                    pMissionData.nHeroIdx = 0;
                    pMissionData.bIsAiPlayerNeed = true;
                    pMissionData.nAIplayerIdx = nTutorialAIindex[nMissionID];
                    pMissionData.nStaticObjEnablingInPathVal = 0;
                    pMissionData.StaticObjPlacingDifficulty = 0;
                    pMissionData.nDynamicObjPlacingProb = 0;
                    pMissionData.nSurpriseplayerProb = 0;
                    pMissionData.nSplPowersProb = 0;
                    pMissionData.nVehicleProb = 0;

                    switch (nMissionID)
                    {
                        case (int)TutorialMissionTypes.Chase_Mode:
                            pCalvilioZoneData = new CALVILIO_ZoneData(nTutorialStartPath[nMissionID], false); // From start
                            pMissionData.nStartPathID = pCalvilioZoneData.nPathID;
                            pMissionData.bTravRev = pCalvilioZoneData.bIsReverse;

                            pMissionData.nStartPointID = 1;

                            CALVILIO_GameView.MissionInfo = CALVILIO_Constants.LearnChase;

                            CALVILIO_GameView.headingTxt.enabled = false;
                            CALVILIO_GameView.scoreTxt.enabled = false;
                            CALVILIO_GameView.coinCount.enabled = false;

                            CALVILIO_GameView.ChaseTintImg.enabled = false;
                            CALVILIO_GameView.ChaseCoinImg.enabled = false;

                            CALVILIO_GameView.ChallengeImg.enabled = false;
                            CALVILIO_GameView.ChallengeCountTxt.enabled = false;

                            //Chase Mode has to show these UI Texts
                            CALVILIO_GameView.lifebarHeroTxt.enabled = true;
                            CALVILIO_GameView.heroLifeRedBar.enabled = true;
                            CALVILIO_GameView.heroLifeBar.enabled = true;
                            CALVILIO_GameView.nickNameTxt.enabled = true;
                            CALVILIO_GameView.lifebarRobberTxt.enabled = true;
                            CALVILIO_GameView.robberNameTxt.enabled = true;
                            CALVILIO_GameView.EnemyLifeRedBar.enabled = true;
                            CALVILIO_GameView.EnemyLifeBar.enabled = true;

                            CALVILIO_GameView.EnemyFaceImg.sprite = CALVILIO_GameView.enemyFaceSprite[nAIPlayerIndex];
                            CALVILIO_GameView.HeroFaceImg.sprite = CALVILIO_GameView.heroFaceSprites[nHeroIndex];
                            CALVILIO_GameView.nickNameTxt.text = CALVILIO_GameView.strNickName;
                            CALVILIO_GameView.lifebarHeroTxt.text = ((int)(CALVILIO_GameView.nHealth_hero * 100)).ToString() + "%";
                            CALVILIO_GameView.robberNameTxt.text = pAIPlayerData[nAIPlayerIndex].Name;
                            CALVILIO_GameView.lifebarRobberTxt.text = ((int)(CALVILIO_GameView.nHelath_Enemy * 100)).ToString() + "%";
                            CALVILIO_GameView.distanceBetweenTxt.text = "0.2 m";

                            break;
                        case (int)TutorialMissionTypes.Throw_Move:
                            pCalvilioZoneData = new CALVILIO_ZoneData(nTutorialStartPath[nMissionID], false); // From start
                            pMissionData.nStartPathID = pCalvilioZoneData.nPathID;
                            pMissionData.bTravRev = pCalvilioZoneData.bIsReverse;

                            pMissionData.nStartPointID = 1;

                            pMissionData.nTargetCount = 2;

                            CALVILIO_GameView.MissionInfo = CALVILIO_Constants.ThrowBottle;
                            CALVILIO_GameView.pMissionInfo_TextureName = CALVILIO_Constants._Bottle;
                            CALVILIO_GameView.Single_TargetImg.sprite = CALVILIO_Constants.Spr_Bottle;
                            CALVILIO_GameView.Single_CountVsTarget.text = nCollectedItemCount + "/" + pMissionData.nTargetCount;
                            break;

                        case (int)TutorialMissionTypes.Kick_Move:
                            pCalvilioZoneData = new CALVILIO_ZoneData(nTutorialStartPath[nMissionID], false); // From start
                            pMissionData.nStartPathID = pCalvilioZoneData.nPathID;
                            pMissionData.bTravRev = pCalvilioZoneData.bIsReverse;

                            pMissionData.nStartPointID = 1;
                            pMissionData.nTargetCount = 2;
                            CALVILIO_GameView.MissionInfo = CALVILIO_Constants.KickBall;
                            CALVILIO_GameView.pMissionInfo_TextureName = CALVILIO_Constants._Ball;
                            CALVILIO_GameView.Single_TargetImg.sprite = CALVILIO_Constants.Spr_Ball;
                            CALVILIO_GameView.Single_CountVsTarget.text = nCollectedItemCount + "/" + pMissionData.nTargetCount;
                            break;

                        case (int)TutorialMissionTypes.Catch_Robber:
                            pCalvilioZoneData = new CALVILIO_ZoneData(nTutorialStartPath[nMissionID], false); // From start
                            pMissionData.nStartPathID = pCalvilioZoneData.nPathID;
                            pMissionData.bTravRev = pCalvilioZoneData.bIsReverse;

                            if (pCalvilioZoneData.bIsReverse)
                                pMissionData.nStartPointID = PlayerObj.pointCount[pCalvilioZoneData.nPathID] - 3;
                            else
                                pMissionData.nStartPointID = 0;

                            pMissionData.nStaticObjEnablingInPathVal = 0;
                            pMissionData.StaticObjPlacingDifficulty = 0;
                            pMissionData.nDynamicObjPlacingProb = 15;
                            pMissionData.nSurpriseplayerProb = 20;
                            pMissionData.nSplPowersProb = 10;
                            pMissionData.nVehicleProb = 0;

                            pMissionData.nKickThrowAdjVal = 1.25f;
                            pMissionData.nSpl_Pos_AdjVal = 5;
                            pMissionData.nSpl_Neg_AdjVal = 5;
                            pMissionData.nCoinPlacingProb = 30;

                            CALVILIO_GameView.MissionInfo = CALVILIO_Constants.CatchRobber;

                            //Chase Mode has to show these UI Texts
                            CALVILIO_GameView.headingTxt.enabled = false;
                            CALVILIO_GameView.scoreTxt.enabled = false;
                            CALVILIO_GameView.coinCount.enabled = false;
                            CALVILIO_GameView.ChaseTintImg.enabled = false;
                            CALVILIO_GameView.ChaseCoinImg.enabled = false;
                            CALVILIO_GameView.ChallengeCountTxt.enabled = false;

                            CALVILIO_GameView.lifebarHeroTxt.enabled = true;
                            CALVILIO_GameView.heroLifeRedBar.enabled = true;
                            CALVILIO_GameView.heroLifeBar.enabled = true;
                            CALVILIO_GameView.nickNameTxt.enabled = true;
                            CALVILIO_GameView.lifebarRobberTxt.enabled = true;
                            CALVILIO_GameView.robberNameTxt.enabled = true;
                            CALVILIO_GameView.EnemyLifeRedBar.enabled = true;
                            CALVILIO_GameView.EnemyLifeBar.enabled = true;
							CALVILIO_GameView.EnemyFaceImg.sprite = CALVILIO_GameView.enemyFaceSprite[0];
							CALVILIO_GameView.HeroFaceImg.sprite = CALVILIO_GameView.heroFaceSprites[nHeroIndex];
							CALVILIO_GameView.nickNameTxt.text = CALVILIO_GameView.strNickName;
							CALVILIO_GameView.lifebarHeroTxt.text = ((int)(CALVILIO_GameView.nHealth_hero * 100)).ToString() + "%";
							CALVILIO_GameView.robberNameTxt.text = pAIPlayerData[0].Name;
							CALVILIO_GameView.lifebarRobberTxt.text = ((int)(CALVILIO_GameView.nHelath_Enemy * 100)).ToString() + "%";
							CALVILIO_GameView.distanceBetweenTxt.text = CALVILIO_GameView.fDirMapDist.ToString("F1") + " m";
                            break;

                        case (int)TutorialMissionTypes.CollectItems:
                            pCalvilioZoneData = new CALVILIO_ZoneData(nTutorialStartPath[nMissionID], false); // From start
                            pMissionData.nStartPathID = pCalvilioZoneData.nPathID;
                            pMissionData.bTravRev = pCalvilioZoneData.bIsReverse;

                            if (pCalvilioZoneData.bIsReverse)
                                pMissionData.nStartPointID = PlayerObj.pointCount[pCalvilioZoneData.nPathID] - 3;
                            else
                                pMissionData.nStartPointID = 0;

                            pMissionData.bIsAiPlayerNeed = false;
                            pMissionData.nMissionType = (int)MissionTypes.MT_Collection;
                            pMissionData.nTargetCount = 75;
                            pMissionData.nCollectionInnerItemType = (int)Game_Content.CI_Watch;

                            pMissionData.fMinDistBtwCollectionObj = 1;
                            pMissionData.nCollectionItemPlacingProb = 100;

                            pMissionData.nStaticObjEnablingInPathVal = 0;
                            pMissionData.StaticObjPlacingDifficulty = 0;
                            pMissionData.nDynamicObjPlacingProb = 30;
                            pMissionData.nSurpriseplayerProb = 20;
                            pMissionData.nSplPowersProb = 10;
                            pMissionData.nVehicleProb = 0;

                            pMissionData.nKickThrowAdjVal = 0.0f;
                            pMissionData.nSpl_Pos_AdjVal = 2;
                            pMissionData.nSpl_Neg_AdjVal = 5;
                            pMissionData.nCoinPlacingProb = 0; //NO coins 

                            pMissionData.fCollectionItem_MissingProb = 0.1f;
                            pMissionData.spdFactor = 0.8f;

                            break;
                    }
                    if (pMissionData.bIsAiPlayerNeed)
                    {
                        if (nMissionID == (int)TutorialMissionTypes.Catch_Robber)//for robbery scene purpose
                        {
                            if (bRestart == false)
                            {
                                if (nAIPlayerIndex != pMissionData.nAIplayerIdx)
                                {
                                    if (pCalvilioZoneData.bIsReverse)
                                        AIPlayerSelection(pMissionData.nAIplayerIdx, pMissionData.nStartPathID, pMissionData.nStartPointID - 3);
                                    else
                                        AIPlayerSelection(pMissionData.nAIplayerIdx, pMissionData.nStartPathID, pMissionData.nStartPointID + 2);
                                }
                                else
                                {
                                    if (pCalvilioZoneData.bIsReverse)
                                        CALVILIO_AIPlayer.AI_player_Restart(pMissionData.nStartPathID, pMissionData.nStartPointID - 3);
                                    else
                                        CALVILIO_AIPlayer.AI_player_Restart(pMissionData.nStartPathID, pMissionData.nStartPointID + 2);
                                }
                            }
                            else CALVILIO_AIPlayer.AI_player_Restart(CALVILIO_AIPlayer.AI_PlayerObj.nGameStrtPath, CALVILIO_AIPlayer.AI_PlayerObj.nGameStrtPoint);

                        }

                        bNextAIPlayerGonnaPickPurse = false;
                        bLevelUpButtonPressed = false;
                        bBagMovingInCurve = false;

                    }

                    if (!pCalvilioSavelevelData.isAlreadyPresent(nMissionID, (int)Intelligence_Level.Medium)) // Default Medium --> Starter level for 00,15,30 day
                    {
                        pMissionData.nLevelStarCount = -1;
                        pMissionData.nRetryCount = 0;
                        pMissionData.nLevelScore = 0;
                        Save_LevelData(nMissionID, (int)Intelligence_Level.Medium, pMissionData);
                    }
                    else
                    {
                        pMissionData = retrive_Saved_LevelData(nMissionID, (int)Intelligence_Level.Medium);
                    }

                    #if isNeed_Analytics
                    post_Analytics_Missions(nMissionID, "Demo", pMissionData.nRetryCount);
                    #endif
                }
                else
                {
                    //
                    // Loading pMissionData for regular & endless level 
                    //


                    if (!pCalvilioSavelevelData.isAlreadyPresent(nMissionID, (int)Intelligence_Level.Medium)) // Default Medium --> Starter level for 00,15,30 day
                    {
                        //
                        // This is for getting starter level 00,15 & 30 day datas 
                        if (nMissionID < nPreDefinedMissionLevelInfo.GetLength(0))//Total Starter level count  store in PreDefnd..GetLength(0) - First index is level count
                            pMissionData = pCALVILIO_LevGenerator.StarterLevelDatas(nMissionID, (int)nPreDefinedMissionLevelInfo[nMissionID, 0],
                                                                       (int)nPreDefinedMissionLevelInfo[nMissionID, 1]);
                        else if (nMissionID - nPreDefinedMissionLevelInfo.GetLength(0) < GeneratedLevelDatas.Length)
                        {
                            //  This is for getting backup data exist on between  (0,15 & 30 len ) to (Max Day len )
                            //  if wants to play level in between 0 to 30 which is remaining.
                            int nGetData = GeneratedLevelDatas[nMissionID - nPreDefinedMissionLevelInfo.GetLength(0)];

                            int nLvlIdx = (int)nGetData % 5;
                            int nLvlType = (int)(nGetData / 5) % 6;

                            pMissionData = pCALVILIO_LevGenerator.LevelGenerationDatas(nMissionID, nLvlType, nLvlIdx);
                        }
                        else //For missions beyond the backup datas
                            pMissionData = pCALVILIO_LevGenerator.LevelGenerationDatas(nMissionID,-1,-1);

                        //
                        pCalvilioZoneData = selectStartPathInfo(pMissionData.nZoneID);

                        pMissionData.nStartPathID = pCalvilioZoneData.nPathID;
                        pMissionData.bTravRev = pCalvilioZoneData.bIsReverse;

                        if (pMissionData.nMissionType != (int)MissionTypes.MT_BringBackHere)
                        {
                            if (pCalvilioZoneData.bIsReverse)
                                pMissionData.nStartPointID = PlayerObj.pointCount[pCalvilioZoneData.nPathID] - 3;
                            else
                                pMissionData.nStartPointID = 2;
                        }
                        else
                        {
                            if (pCalvilioZoneData.bIsReverse)
                                pMissionData.nStartPointID = PlayerObj.pointCount[pCalvilioZoneData.nPathID] - 7;
                            else
                                pMissionData.nStartPointID = 7;

                        }

                        pMissionData.nRetryCount = 0;
                        pMissionData.nLevelStarCount = -1;
                        pMissionData.spdFactor = Mission_Spd_Adjustments(nMissionID);


                        Save_LevelData(nMissionID, (int)Intelligence_Level.Medium, pMissionData);
                    }
                    else
                    {
                        pMissionData = retrive_Saved_LevelData(nMissionID, (int)Intelligence_Level.Medium);

                        if (pMissionData.nLevelStarCount == -1 && pMissionData.nRetryCount != 0 && pMissionData.nRetryCount % 2 == 0)
                        {
                            pCALVILIO_LevGenerator.Level_Prob_Decrement(ref pMissionData);// decrement the recent failure
                            Save_LevelData(nMissionID, (int)Intelligence_Level.Medium, pMissionData);// then save this to old file
                        }

                        pCalvilioZoneData = new CALVILIO_ZoneData(pMissionData.nStartPathID, pMissionData.bTravRev);
                    }

                    Endless_Mode_DataSel(); // For 0,15 & 30 we wil goto --> check if Re-gen is need for Endless otherwise no re-gen

                    #if isNeed_Analytics
                    post_Analytics_Missions(nMissionID, Enum.GetNames(typeof(MissionTypes)).GetValue(pMissionData.nMissionType).ToString(), pMissionData.nRetryCount);
                    #endif
                }


                PlayerObj.nGameStrtPath = pMissionData.nStartPathID;
                PlayerObj.nGameStrtPoint = pMissionData.nStartPointID;
                PlayerObj.bTraverseReverse = pMissionData.bTravRev;

                fCurVelocity = 0;

                isAIplayerAvailable = pMissionData.bIsAiPlayerNeed;

                nNoOfCollectionObjHeroCrossed = 0;
                nNoOfChallengeObjHeroMissed = 0;
                nNoOf_WF_CharCrossed = 0;

                nCollectedItemCount = 0;
                dMissionStrtTime = Time.time;

                nCollectedMultipleItemCount = new int[3];
                nNoOfMulitpleCollObjHeroCrossed = new int[3];
                nNoOfMultiColObjCrossedUntillTargetAcheived = new int[3];
                //hero var initialization ends

                if ((nMissionID >= (nTutorialLevelCount - 1) && pMissionData.nMissionType != (int)MissionTypes.MT_Catching && pMissionData.nMissionType != (int)MissionTypes.MT_Challenges)
                    || (pMissionData.nMissionType == (int)MissionTypes.MT_Challenges && (pMissionData.nChallengesInnerItemType == (int)ChallengeInnerTypes.JUMP || pMissionData.nChallengesInnerItemType == (int)ChallengeInnerTypes.SLIDE))
                   )
                    DestroyAllAIPlayersUsingTags(); //Destroy or diable all the remaing player

                if (pMissionData.HeroStartEnergy < 25)
                    pMissionData.HeroStartEnergy = 25; //25%

                switch (pMissionData.nMissionType)
                {
                    case (int)MissionTypes.MT_Collection:
                        CALVILIO_GameView.MissionInfo = CALVILIO_Constants.CollectBelowObjects;
                        CALVILIO_GameView.pMissionInfo_TextureName = CALVILIO_Constants.collectionItemsImg[pMissionData.nCollectionInnerItemType];
                        CALVILIO_Constants.fMinDistBtwCollectionItems = pMissionData.fMinDistBtwCollectionObj;
                        CALVILIO_Constants.nCollItemPlacingProb = pMissionData.nCollectionItemPlacingProb;
                        CALVILIO_Constants.fMissionItemMissingProb = pMissionData.fCollectionItem_MissingProb;

                        if (pMissionData.nCollectionInnerItemType == (int)Game_Content.CI_Watch)
                            PlayerObj.speed = 3.75f;
                        else
                            PlayerObj.speed = 3.25f;
                            
                        CALVILIO_Constants.fDiffSpd_CurVal_Mission = Mission_Spd_Adjustments_DecOnRetry(pMissionData.nRetryCount, pMissionData.spdFactor);
                        PlayerObj.speed *= CALVILIO_Constants.fDiffSpd_CurVal_Mission;

                        CALVILIO_GameView.Single_TargetImg.sprite = CALVILIO_Constants.CanvasCollectionImg[pMissionData.nCollectionInnerItemType];
                        CALVILIO_GameView.Single_CountVsTarget.text = nCollectedItemCount + "/" + pMissionData.nTargetCount;
                        break;
                    case (int)MissionTypes.MT_MultipleCollection:

                        CALVILIO_GameView.MissionInfo = CALVILIO_Constants.CollectBelowObjects;
                        CALVILIO_GameView.pMissionInfo_TextureName = CALVILIO_Constants.collectionItemsImg[pMissionData.nMultipleCollectionDatas[0, 0]];
                        CALVILIO_Constants.fMissionItemMissingProb = pMissionData.fCollectionItem_MissingProb;

                        CALVILIO_Constants.fDiffSpd_CurVal_Mission = Mission_Spd_Adjustments_DecOnRetry(pMissionData.nRetryCount, pMissionData.spdFactor);
                        PlayerObj.speed = 3.25f * CALVILIO_Constants.fDiffSpd_CurVal_Mission;

                        if (pMissionData.nNumOfMultipleCollection == 2)
                        {
                            CALVILIO_GameView.Double_TargetImg1.sprite = CALVILIO_Constants.CanvasCollectionImg[pMissionData.nMultipleCollectionDatas[0, 0]];
                            CALVILIO_GameView.Double_TargetImg2.sprite = CALVILIO_Constants.CanvasCollectionImg[pMissionData.nMultipleCollectionDatas[1, 0]];

                            CALVILIO_GameView.Double_CountVsTarget1.text = nCollectedMultipleItemCount[0] + "/" + pMissionData.nMultipleCollectionDatas[0, 2];
                            CALVILIO_GameView.Double_CountVsTarget2.text = nCollectedMultipleItemCount[1] + "/" + pMissionData.nMultipleCollectionDatas[1, 2];
                        }
                        else if (pMissionData.nNumOfMultipleCollection == 3)
                        {
                            CALVILIO_GameView.Triple_TargetImg1.sprite = CALVILIO_Constants.CanvasCollectionImg[pMissionData.nMultipleCollectionDatas[0, 0]];
                            CALVILIO_GameView.Triple_TargetImg2.sprite = CALVILIO_Constants.CanvasCollectionImg[pMissionData.nMultipleCollectionDatas[1, 0]];
                            CALVILIO_GameView.Triple_TargetImg3.sprite = CALVILIO_Constants.CanvasCollectionImg[pMissionData.nMultipleCollectionDatas[2, 0]];

                            CALVILIO_GameView.Triple_CountVsTarget1.text = nCollectedMultipleItemCount[0] + "/" + pMissionData.nMultipleCollectionDatas[0, 2];
                            CALVILIO_GameView.Triple_CountVsTarget2.text = nCollectedMultipleItemCount[1] + "/" + pMissionData.nMultipleCollectionDatas[1, 2];
                            CALVILIO_GameView.Triple_CountVsTarget3.text = nCollectedMultipleItemCount[2] + "/" + pMissionData.nMultipleCollectionDatas[2, 2];
                        }
                        break;

                    case (int)MissionTypes.MT_BringBackHere:

                        CALVILIO_GameView.MissionInfo = pCalvilioTranslator.getString(Enum.GetNames(typeof(BringBackItems)).GetValue(pMissionData.nBringBackItemInnerType).ToString());

                        CALVILIO_GameView.pMissionInfo_TextureName = CALVILIO_Constants.BringBackItemsImg[pMissionData.nBringBackItemInnerType];
                        CALVILIO_GameView.BB_CollectionImg.sprite = CALVILIO_Constants.CanvasBringBack[pMissionData.nBringBackItemInnerType];

                        PlayerObj.pObj.missionObj_PlacedDetails.Clear();
                        Vector3 findPos;
                        if (CALVILIO_GameView.bDailyChallenge)
                        {
                            //
                            // For Daily challenges, Load previously placed missions location,
                            // otherwise regenerate it and save it.
                            //
                            if ((pMissionData.nLevelStarCount == -1 && pMissionData.nRetryCount != 0 && pMissionData.nRetryCount % 2 == 0)
                                || !pSaveDC_Datas.isAlreadyPresent(nMissionID, (int)Intelligence_Level.Starter))
                            {
                                findPos = PlayerObj.findPos_Based_AbsoluteDist(PlayerObj.nGameStrtPath, PlayerObj.nGameStrtPoint,
                                                                               PlayerObj.bTraverseReverse, (float)pMissionData.fBringBackitem_AbsDistfrmStrt); // absolute distance from strt, calculate final pos
                                if (findPos == Vector3.zero)
                                    PlayerObj.bringBackHere_DataSel(PlayerObj.currentPathIndex);

                                Save_DailyChallenge_ObjPlacedInfo(nMissionID, (int)Intelligence_Level.Starter, PlayerObj.pObj.missionObj_PlacedDetails);
                            }
                            else
                            {
                                PlayerObj.pObj.missionObj_PlacedDetails = retrive_Saved_DailyChallenge_ObjPlacedInfos(nMissionID, (int)Intelligence_Level.Starter);
                                findPos = PlayerObj.pObj.missionObj_PlacedDetails.ElementAt(0).ObjPos;
                            }

                            PlayerObj.speed = PlayerObj.BaseSpeed;
                            CALVILIO_Constants.fDiffSpd_CurVal_Mission = Mission_Spd_Adjustments_DecOnRetry(pMissionData.nRetryCount, pMissionData.spdFactor);
                            PlayerObj.speed = PlayerObj.speed * CALVILIO_Constants.fDiffSpd_CurVal_Mission * CALVILIO_Constants.fMission_Spd_Multiplier;
                        }
                        else if (nMissionID != 13)
                        {
                            //
                            // if saved missions are available use it, otherwise regenerate it and save it.
                            //
                            if ((pMissionData.nLevelStarCount == -1 && pMissionData.nRetryCount != 0 && pMissionData.nRetryCount % 2 == 0)
                                || !pCalvilioSavelevelData.isAlreadyPresent(nMissionID, (int)Intelligence_Level.Starter))
                            {
                                findPos = PlayerObj.findPos_Based_AbsoluteDist(PlayerObj.nGameStrtPath, PlayerObj.nGameStrtPoint,
                                                                               PlayerObj.bTraverseReverse, (float)pMissionData.fBringBackitem_AbsDistfrmStrt);
                                if (findPos == Vector3.zero)
                                    PlayerObj.bringBackHere_DataSel(PlayerObj.currentPathIndex);

                                Save_MissionObjPlacedInfo(nMissionID, (int)Intelligence_Level.Starter, PlayerObj.pObj.missionObj_PlacedDetails); // save this chng to old file
                            }
                            else
                            {
                                PlayerObj.pObj.missionObj_PlacedDetails = retrive_Saved_MissionObjPlacedInfos(nMissionID, (int)Intelligence_Level.Starter);
                                findPos = PlayerObj.pObj.missionObj_PlacedDetails.ElementAt(0).ObjPos;
                            }

                            PlayerObj.speed = PlayerObj.BaseSpeed;
                            CALVILIO_Constants.fDiffSpd_CurVal_Mission = Mission_Spd_Adjustments_DecOnRetry(pMissionData.nRetryCount, pMissionData.spdFactor);
                            PlayerObj.speed = PlayerObj.speed * CALVILIO_Constants.fDiffSpd_CurVal_Mission * CALVILIO_Constants.fMission_Spd_Multiplier;
                        }
                        else //this case since Hero path also have one bring back item, this is for locking of Fixed one
                        {
                            pMissionData.nStartPathID = PlayerObj.nGameStrtPath = 22;
                            pMissionData.nStartPointID = PlayerObj.nGameStrtPoint = 5;
                            pMissionData.bTravRev = PlayerObj.bTraverseReverse = false;

                            findPos = PlayerObj.findPos(7, 10, 0);
                            PlayerObj.speed = 2.75f;

                            CALVILIO_ObjInfo collObj = new CALVILIO_ObjInfo((int)CALVILIO_Objects.IGTObjType.MissionObj, 7, 10.0f, 0.0f, findPos, Vector3.zero, -1, -1,
                                                                  "null", 0.5f, 0.25f, 0.35f, 0.25f, false,
                                                                  Time.time, 5.0f, 2.0f, false);


                            PlayerObj.pObj.missionObj_PlacedDetails.Add(collObj);
                        }

                        BringBackItem_instantiation(pMissionData.nBringBackItemInnerType, findPos);

                        dLifeTime_of_BringBackMode = 180; //sec 
                        nTimeLeft_in_BringBackMode = (int)dLifeTime_of_BringBackMode;

                        PlayerObj.nEnergyMeterNext = PlayerObj.nEnergyMeterPrev = PlayerObj.nEnergyMeter = pMissionData.HeroStartEnergy / 100f;
                        CALVILIO_GameView.nHealth_hero = pMissionData.HeroStartEnergy / 100f;
                        CALVILIO_GameView.bBringBackDemoTapToContinueAlert = false;
                        CALVILIO_GameView.bBringBackAlert = false;

                        if (nHeroIndex != 1)
                            CALVILIO_GameView.BB_HeroineFace.sprite = CALVILIO_GameView.heroFaceSprites[1];
                        else
                            CALVILIO_GameView.BB_HeroineFace.sprite = CALVILIO_GameView.heroFaceSprites[0];

                        CALVILIO_GameView.BB_HeroineFace.enabled = false;
                        CALVILIO_GameView.BB_MapCollection.enabled = true;
                        CALVILIO_GameView.BB_MapCollection.sprite = CALVILIO_Constants.CanvasBringBack[pMissionData.nBringBackItemInnerType];
                        CALVILIO_GameView.BB_HeroNameText.text = CALVILIO_GameView.strNickName;
                        CALVILIO_GameView.BB_HeroLifePercent.text = ((int)(CALVILIO_GameView.nHealth_hero * 100)).ToString() + "%";
                        CALVILIO_GameView.BB_Timer.text = Mathf.Floor(nTimeLeft_in_BringBackMode / 60) + ":" + string.Format("{0:00}", (nTimeLeft_in_BringBackMode % 60));
                        CALVILIO_GameView.BB_MapDistance.text = CALVILIO_GameView.fDirMapDist.ToString("F1") + " m";

                        CALVILIO_GameView.BB_HeroLifePercent.enabled = true;
                        CALVILIO_GameView.BB_heroGreenBar.enabled = true;
                        CALVILIO_GameView.BB_heroRedBar.enabled = true;
                        CALVILIO_GameView.BB_HeroNameText.enabled = true;

                        break;
                    case (int)MissionTypes.MT_Challenges:
                        switch (pMissionData.nChallengesInnerItemType)
                        {
                            case (int)ChallengeInnerTypes.JUMP:
                                CALVILIO_GameView.MissionInfo = CALVILIO_GameView.ReplaceWord(CALVILIO_Constants.JumpHurdles, "99", pMissionData.nTargetCount.ToString());

                                CALVILIO_GameView.pMissionInfo_TextureName = CALVILIO_Constants._Jump;
                                CALVILIO_GameView.ChallengeMsnImg.sprite = CALVILIO_Constants.Spr_Jump;
                                CALVILIO_GameView.ChallengeMsnCount.text = nCollectedItemCount + "/" + pMissionData.nTargetCount;
                                CALVILIO_GameView.ChallengeCoinCount.text = CALVILIO_Constants.nNoOfCollectedCoins.ToString();
                                break;
                            case (int)ChallengeInnerTypes.SLIDE:
                                CALVILIO_GameView.MissionInfo = CALVILIO_GameView.ReplaceWord(CALVILIO_Constants.SlideObstacles, "99", pMissionData.nTargetCount.ToString());

                                CALVILIO_GameView.pMissionInfo_TextureName = CALVILIO_Constants._Slide;
                                CALVILIO_GameView.ChallengeMsnImg.sprite = CALVILIO_Constants.Spr_Slide;
                                CALVILIO_GameView.ChallengeMsnCount.text = nCollectedItemCount + "/" + pMissionData.nTargetCount;
                                CALVILIO_GameView.ChallengeCoinCount.text = CALVILIO_Constants.nNoOfCollectedCoins.ToString();
                                break;
                            case (int)ChallengeInnerTypes.KICK:
                                CALVILIO_GameView.pMissionInfo_TextureName = CALVILIO_Constants._Ball;
                                CALVILIO_GameView.MissionInfo = CALVILIO_GameView.ReplaceWord(CALVILIO_Constants.KickBall, "2", pMissionData.nTargetCount.ToString());

                                //Chase Mode has to show these UI Texts
                                CALVILIO_GameView.coinCount.enabled = true;
                                CALVILIO_GameView.ChaseTintImg.enabled = true;
                                CALVILIO_GameView.ChaseCoinImg.enabled = true;
                                CALVILIO_GameView.lifebarHeroTxt.enabled = true;
                                CALVILIO_GameView.heroLifeRedBar.enabled = true;
                                CALVILIO_GameView.heroLifeBar.enabled = true;
                                CALVILIO_GameView.nickNameTxt.enabled = true;
                                CALVILIO_GameView.lifebarRobberTxt.enabled = true;
                                CALVILIO_GameView.robberNameTxt.enabled = true;
                                CALVILIO_GameView.EnemyLifeRedBar.enabled = true;
                                CALVILIO_GameView.EnemyLifeBar.enabled = true;

                                CALVILIO_GameView.ChallengeImg.sprite = CALVILIO_Constants.Spr_Ball;
                                CALVILIO_GameView.scoreTxt.text = "0/2";
                                break;
                            case (int)ChallengeInnerTypes.THROW:
                                CALVILIO_GameView.pMissionInfo_TextureName = CALVILIO_Constants._Bottle;
                                CALVILIO_GameView.MissionInfo = CALVILIO_GameView.ReplaceWord(CALVILIO_Constants.ThrowBottle, "2", pMissionData.nTargetCount.ToString());

                                //Chase Mode has to show these UI Texts
                                CALVILIO_GameView.coinCount.enabled = true;
                                CALVILIO_GameView.ChaseTintImg.enabled = true;
                                CALVILIO_GameView.ChaseCoinImg.enabled = true;
                                CALVILIO_GameView.lifebarHeroTxt.enabled = true;
                                CALVILIO_GameView.heroLifeRedBar.enabled = true;
                                CALVILIO_GameView.heroLifeBar.enabled = true;
                                CALVILIO_GameView.nickNameTxt.enabled = true;
                                CALVILIO_GameView.lifebarRobberTxt.enabled = true;
                                CALVILIO_GameView.robberNameTxt.enabled = true;
                                CALVILIO_GameView.EnemyLifeRedBar.enabled = true;
                                CALVILIO_GameView.EnemyLifeBar.enabled = true;

                                CALVILIO_GameView.ChallengeImg.sprite = CALVILIO_Constants.Spr_Bottle;
                                CALVILIO_GameView.scoreTxt.text = "0/2";
                                break;

                            default:
                                break;
                        }
                        if (isAIplayerAvailable)
                        {
                            if (bRestart == false)
                            {
                                if (nAIPlayerIndex != pMissionData.nAIplayerIdx)
                                {
                                    if (pCalvilioZoneData.bIsReverse)
                                        AIPlayerSelection(pMissionData.nAIplayerIdx, PlayerObj.nGameStrtPath, PlayerObj.nGameStrtPoint - 4);
                                    else
                                        AIPlayerSelection(pMissionData.nAIplayerIdx, PlayerObj.nGameStrtPath, PlayerObj.nGameStrtPoint + 4);
                                }
                                else
                                {
                                    if (pCalvilioZoneData.bIsReverse)
                                    {
                                        if (CALVILIO_AIPlayer.AI_Player != null)
                                            CALVILIO_AIPlayer.AI_player_Restart(PlayerObj.nGameStrtPath, PlayerObj.nGameStrtPoint - 4);
                                        else
                                            AIPlayerSelection(pMissionData.nAIplayerIdx, PlayerObj.nGameStrtPath, PlayerObj.nGameStrtPoint - 4);
                                    }
                                    else
                                    {
                                        if (CALVILIO_AIPlayer.AI_Player != null)
                                            CALVILIO_AIPlayer.AI_player_Restart(PlayerObj.nGameStrtPath, PlayerObj.nGameStrtPoint + 4);
                                        else
                                            AIPlayerSelection(pMissionData.nAIplayerIdx, PlayerObj.nGameStrtPath, PlayerObj.nGameStrtPoint + 4);
                                    }
                                }
                            }
                            else if (CALVILIO_AIPlayer.AI_Player != null)
                                CALVILIO_AIPlayer.AI_player_Restart(CALVILIO_AIPlayer.AI_PlayerObj.nGameStrtPath, CALVILIO_AIPlayer.AI_PlayerObj.nGameStrtPoint);
                            else
                                AIPlayerSelection(pMissionData.nAIplayerIdx, CALVILIO_AIPlayer.AI_PlayerObj.nGameStrtPath,
                                                  CALVILIO_AIPlayer.AI_PlayerObj.nGameStrtPoint);

                            CALVILIO_AIPlayer.AI_PlayerObj.speed = CALVILIO_AIPlayer.AI_PlayerObj.BaseSpeed = pHeroData[nHeroIndex].BaseSpeed;
                            CALVILIO_GameView.EnemyFaceImg.sprite = CALVILIO_GameView.enemyFaceSprite[nAIPlayerIndex];
                        }

                        bNextAIPlayerGonnaPickPurse = false;
                        bLevelUpButtonPressed = false;
                        bBagMovingInCurve = false;

                        CALVILIO_Constants.fMissionItemMissingProb = pMissionData.fCollectionItem_MissingProb;
                        CALVILIO_Constants.fChallengeItemCrossedProb = pMissionData.fChallengeCrossedProb;

                        CALVILIO_Constants.fDiffSpd_CurVal_Mission = Mission_Spd_Adjustments_DecOnRetry(pMissionData.nRetryCount, pMissionData.spdFactor);
                        PlayerObj.nEnergyMeterNext = PlayerObj.nEnergyMeterPrev = PlayerObj.nEnergyMeter = pMissionData.HeroStartEnergy / 100f;
                        CALVILIO_GameView.nHealth_hero = pMissionData.HeroStartEnergy / 100f;
                        if (isAIplayerAvailable)
                        {
                            CALVILIO_AIPlayer.AI_PlayerObj.nEnergyMeterNext = CALVILIO_AIPlayer.AI_PlayerObj.nEnergyMeterPrev =
                              CALVILIO_AIPlayer.AI_PlayerObj.nEnergyMeter = pMissionData.EnemyStartEnergy / 100f;
                            CALVILIO_GameView.nHelath_Enemy = pMissionData.EnemyStartEnergy / 100f;
                        }
                        CALVILIO_Constants.INITIAL_DISTGAP_BTW_HERO_ENEMY = 3;

                        break;
                    case (int)MissionTypes.MT_Catching:
                        CALVILIO_GameView.coinCount.enabled = true;

                        //Chase Mode has to show these UI Texts
                        CALVILIO_GameView.ChaseTintImg.enabled = true;
                        CALVILIO_GameView.ChaseCoinImg.enabled = true;

                        CALVILIO_GameView.lifebarHeroTxt.enabled = true;
                        CALVILIO_GameView.heroLifeRedBar.enabled = true;
                        CALVILIO_GameView.heroLifeBar.enabled = true;
                        CALVILIO_GameView.nickNameTxt.enabled = true;
                        CALVILIO_GameView.lifebarRobberTxt.enabled = true;
                        CALVILIO_GameView.robberNameTxt.enabled = true;
                        CALVILIO_GameView.EnemyLifeRedBar.enabled = true;
                        CALVILIO_GameView.EnemyLifeBar.enabled = true;

                        switch (pMissionData.nCatchingInnerItemType)
                        {
                            case (int)CatchingRobberTypes.TIMER:
                                CALVILIO_GameView.MissionInfo = CALVILIO_GameView.ReplaceWord(pCalvilioTranslator.getString("CatchRobInSec"), "999", "\n" + pMissionData.nTargetCount.ToString());
                                CALVILIO_Constants.fMission_Spd_Multiplier = 1.05f;
                                if (pMissionData.nRetryCount > 4)
                                    pMissionData.nKickThrowAdjVal = 3.0f;

                                //Chase Mode has to show these UI Texts
                                CALVILIO_GameView.headingTxt.text = CALVILIO_Constants.Time;
                                CALVILIO_GameView.scoreTxt.text = pMissionData.nTargetCount.ToString();

                                CALVILIO_GameView.headingTxt.enabled = true;
                                CALVILIO_GameView.scoreTxt.enabled = true;

                                break;
                            case (int)CatchingRobberTypes.DISTANCE:
                                CALVILIO_GameView.MissionInfo = CALVILIO_GameView.ReplaceWord(pCalvilioTranslator.getString("CatchRobInMts"), "999", "\n" + pMissionData.nTargetCount.ToString());

                                if (pMissionData.nStaticObjEnablingInPathVal > 0)
                                    CALVILIO_Constants.fMission_Spd_Multiplier = 1.12f;
                                else
                                    CALVILIO_Constants.fMission_Spd_Multiplier = 1.08f;

                                //Chase Mode has to show these UI Texts
                                CALVILIO_GameView.headingTxt.text = CALVILIO_Constants.Distance;
                                CALVILIO_GameView.scoreTxt.text = "0 / " + pMissionData.nTargetCount.ToString();

                                CALVILIO_GameView.headingTxt.enabled = true;
                                CALVILIO_GameView.scoreTxt.enabled = true;
                                break;
                            case (int)CatchingRobberTypes.CROSSCOUNT:
                                CALVILIO_GameView.MissionInfo = pCalvilioTranslator.getString("CatchRobber");

                                CALVILIO_Constants.fMission_Spd_Multiplier = 1.1f;


                                //Chase Mode has to show these UI Texts
                                CALVILIO_GameView.headingTxt.enabled = false;
                                CALVILIO_GameView.scoreTxt.enabled = false;
                                break;
                        }

                        if (bRestart == false)
                        {
                            if (nAIPlayerIndex != pMissionData.nAIplayerIdx)
                            {
                                if (pCalvilioZoneData.bIsReverse)
                                    AIPlayerSelection(pMissionData.nAIplayerIdx, PlayerObj.nGameStrtPath, PlayerObj.nGameStrtPoint - 4);
                                else
                                    AIPlayerSelection(pMissionData.nAIplayerIdx, PlayerObj.nGameStrtPath, PlayerObj.nGameStrtPoint + 4);
                            }
                            else
                            {
                                if (pCalvilioZoneData.bIsReverse)
                                {
                                    if (CALVILIO_AIPlayer.AI_Player != null)
                                        CALVILIO_AIPlayer.AI_player_Restart(PlayerObj.nGameStrtPath, PlayerObj.nGameStrtPoint - 4);
                                    else
                                        AIPlayerSelection(pMissionData.nAIplayerIdx, PlayerObj.nGameStrtPath, PlayerObj.nGameStrtPoint - 4);
                                }
                                else
                                {
                                    if (CALVILIO_AIPlayer.AI_Player != null)
                                        CALVILIO_AIPlayer.AI_player_Restart(PlayerObj.nGameStrtPath, PlayerObj.nGameStrtPoint + 4);
                                    else
                                        AIPlayerSelection(pMissionData.nAIplayerIdx, PlayerObj.nGameStrtPath, PlayerObj.nGameStrtPoint + 4);
                                }
                            }
                        }
                        else if (isAIplayerAvailable)
                        {
                            if (CALVILIO_AIPlayer.AI_Player != null)
                                CALVILIO_AIPlayer.AI_player_Restart(CALVILIO_AIPlayer.AI_PlayerObj.nGameStrtPath, CALVILIO_AIPlayer.AI_PlayerObj.nGameStrtPoint);
                            else
                                AIPlayerSelection(pMissionData.nAIplayerIdx, CALVILIO_AIPlayer.AI_PlayerObj.nGameStrtPath, CALVILIO_AIPlayer.AI_PlayerObj.nGameStrtPoint);
                        }

                        bNextAIPlayerGonnaPickPurse = false;
                        bLevelUpButtonPressed = false;
                        bBagMovingInCurve = false;

                        CALVILIO_Constants.fDiffSpd_CurVal_Mission = Mission_Spd_Adjustments_DecOnRetry(pMissionData.nRetryCount, pMissionData.spdFactor);



                        PlayerObj.nEnergyMeterNext = PlayerObj.nEnergyMeterPrev = PlayerObj.nEnergyMeter = pMissionData.HeroStartEnergy / 100f;
                        CALVILIO_GameView.nHealth_hero = pMissionData.HeroStartEnergy / 100f;
                        CALVILIO_AIPlayer.AI_PlayerObj.nEnergyMeterNext = CALVILIO_AIPlayer.AI_PlayerObj.nEnergyMeterPrev =
                            CALVILIO_AIPlayer.AI_PlayerObj.nEnergyMeter = pMissionData.EnemyStartEnergy / 100f;
                        CALVILIO_GameView.nHelath_Enemy = pMissionData.EnemyStartEnergy / 100f;

                        CALVILIO_GameView.EnemyFaceImg.sprite = CALVILIO_GameView.enemyFaceSprite[nAIPlayerIndex];
                        break;
                    case (int)MissionTypes.MT_WordFinding:
                        CALVILIO_GameView.MissionInfo = CALVILIO_Constants.FindWord;
                        CALVILIO_Constants.fWF_OriginalCharPlacedTime = Time.time;

                        char[] cWordData = pMissionData.WordTobeFind.ToCharArray();
                        pCharArray = new CALVILIO_CharArray[cWordData.Length];

                       float ScalX = CALVILIO_UIcommonFunc.ScaleX(20.0f);
                       float ScalY = CALVILIO_UIcommonFunc.ScaleY(20.0f);
                       float ScalZ = CALVILIO_UIcommonFunc.ScaleY(4.0f);

                       float ImageDisp = CALVILIO_UIcommonFunc.ScaleX(235.0f);
                       int CharDist = (int)CALVILIO_UIcommonFunc.ScaleX(20.0f);

                        if (cWordData.Length >= 7)
                        {
                            ImageDisp = CALVILIO_UIcommonFunc.ScaleX(205.0f);

                            ScalZ = CALVILIO_UIcommonFunc.ScaleY(6.0f);

                            ScalX = CALVILIO_UIcommonFunc.ScaleX(16.0f);
                            ScalY = CALVILIO_UIcommonFunc.ScaleY(16.0f);

                            CharDist = (int)CALVILIO_UIcommonFunc.ScaleX(12.0f);
                        }
                        else if (cWordData.Length == 6)
                        {
                            ImageDisp = CALVILIO_UIcommonFunc.ScaleX(212.0f);

                            ScalX = CALVILIO_UIcommonFunc.ScaleX(18.0f);
                            ScalY = CALVILIO_UIcommonFunc.ScaleY(18.0f);

                            CharDist = (int)CALVILIO_UIcommonFunc.ScaleX(14.0f);
                        }
                        else if (cWordData.Length == 5)
                        {
                            ImageDisp = CALVILIO_UIcommonFunc.ScaleX(215.0f);

                            CharDist = (int)CALVILIO_UIcommonFunc.ScaleX(15.0f);
                        }
                        else if (cWordData.Length == 4)
                        {
                            ImageDisp = CALVILIO_UIcommonFunc.ScaleX(225.0f);
                        }


                        for (int sD = 0; sD < 7; sD++)
                        {
                            CALVILIO_GameView.WordDocks[sD].enabled = false;
                            CALVILIO_GameView.YellowTextAry[sD].enabled = false;
                        }

                        if (cWordData.Length == 3)
                        {
                            CALVILIO_GameView.WordDocksParentRect.gameObject.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
                            CALVILIO_GameView.WordDocksParentRect.anchoredPosition = new Vector2(39.0f, 0.0f);
                        }
                        else if (cWordData.Length == 4)
                        {
                            CALVILIO_GameView.WordDocksParentRect.gameObject.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
                            CALVILIO_GameView.WordDocksParentRect.anchoredPosition = new Vector2(27.0f, 0.0f);
                        }
                        else if (cWordData.Length == 5)
                        {
                            CALVILIO_GameView.WordDocksParentRect.gameObject.transform.localScale = new Vector3(1.15f, 1.15f, 1.15f);
                            CALVILIO_GameView.WordDocksParentRect.anchoredPosition = new Vector2(17.0f, 0.0f);
                        }
                        else if (cWordData.Length == 6)
                        {
                            CALVILIO_GameView.WordDocksParentRect.gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                            CALVILIO_GameView.WordDocksParentRect.anchoredPosition = new Vector2(11.0f, 0.0f);
                        }
                        else if (cWordData.Length == 7)
                        {
                            CALVILIO_GameView.WordDocksParentRect.gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                            CALVILIO_GameView.WordDocksParentRect.anchoredPosition = new Vector2(1.0f, 0.0f);
                        }



                        for (int ix = 0; ix < cWordData.Length; ix++)
                        {
                            pCharArray[ix] = new CALVILIO_CharArray(cWordData[ix], false,
                                                               ImageDisp + (ix * ScalX),
                                                               ScalZ, ScalX, ScalY, CharDist);
                            CALVILIO_GameView.WordDocks[ix].enabled = true;
                            CALVILIO_GameView.YellowTextAry[ix].text = pCharArray[ix].character.ToString();
                            CALVILIO_GameView.YellowTextAry[ix].enabled = true;
                        }


                        if (pMissionData.WordTobeFind.Length >= 2 && pMissionData.WordTobeFind.Length <= 4)
                        {
                            dLiftTime_of_WordFindingMode = 90; //sec  1min 30sec
                        }
                        else if (pMissionData.WordTobeFind.Length == 5 || pMissionData.WordTobeFind.Length == 6)
                        {
                            dLiftTime_of_WordFindingMode = 120; //sec  2min
                        }
                        else
                        {
                            dLiftTime_of_WordFindingMode = 150; //sec  2min 30 sec
                        }


                        nTimeLeft_in_WordFindingMode = (int)dLiftTime_of_WordFindingMode;

                        PlayerObj.nEnergyMeterNext = PlayerObj.nEnergyMeterPrev = PlayerObj.nEnergyMeter = pMissionData.HeroStartEnergy / 100f;
                        CALVILIO_GameView.nHealth_hero = pMissionData.HeroStartEnergy / 100f;
                        PlayerObj.speed = PlayerObj.BaseSpeed;
                        CALVILIO_Constants.fDiffSpd_CurVal_Mission = Mission_Spd_Adjustments_DecOnRetry(pMissionData.nRetryCount, pMissionData.spdFactor);
                        PlayerObj.speed = PlayerObj.speed * CALVILIO_Constants.fDiffSpd_CurVal_Mission * CALVILIO_Constants.fMission_Spd_Multiplier;

                        CALVILIO_GameView.WF_Heading.text = CALVILIO_Constants.Time;
                        CALVILIO_GameView.WF_TimeCount.text = Mathf.Floor(nTimeLeft_in_WordFindingMode / 60) + ":" + string.Format("{0:00}", (nTimeLeft_in_WordFindingMode % 60));
                        CALVILIO_GameView.WF_NickName.text = CALVILIO_GameView.strNickName;
                        CALVILIO_GameView.WF_HeroLifePercent.text = ((int)(CALVILIO_GameView.nHealth_hero * 100)).ToString() + "%";

                        CALVILIO_GameView.WF_LifeBarHero.enabled = true;
                        CALVILIO_GameView.WF_LifeBarHeroRed.enabled = true;
                        CALVILIO_GameView.WF_NickName.enabled = true;
                        CALVILIO_GameView.WF_HeroLifePercent.enabled = true;
                        break;
                    default:
                        break;
                }

                //3. Mission based values and states passed to active parameters
                CALVILIO_Constants.nValfrStaticObjEnablingInPath = pMissionData.nStaticObjEnablingInPathVal;
                //Still nCount sets only max count of Static object. But for retry case there is RandomValue Selection for the placing obj.
                //So Placing based on Types doesnot work when Retry. But for first time of levelscene works
                CALVILIO_Constants.nValArrForEachStaticObjEnableProbability[(int)StaticObjIndex.Column] = pMissionData.StaticObjPlacingDifficulty;
                CALVILIO_Constants.nValArrForEachStaticObjEnableProbability[(int)StaticObjIndex.BarricadeA] = pMissionData.StaticObjPlacingDifficulty;
                CALVILIO_Constants.nValArrForEachStaticObjEnableProbability[(int)StaticObjIndex.BarricadeB] = pMissionData.StaticObjPlacingDifficulty;

                CALVILIO_Constants.nDynamicObj_PlacingProb = pMissionData.nDynamicObjPlacingProb;
                CALVILIO_Constants.nSurpriseAI_SelProb = pMissionData.nSurpriseplayerProb;
                CALVILIO_Constants.nSplPowers_PlacingProb = pMissionData.nSplPowersProb;
                CALVILIO_Constants.nVehicle_SelProb = pMissionData.nVehicleProb;

                CALVILIO_Constants.nKick_Throw_AdjFactor = pMissionData.nKickThrowAdjVal;

                CALVILIO_Constants.nSplPow_Pos_AdjFactor = pMissionData.nSpl_Pos_AdjVal;
                CALVILIO_Constants.nSplPow_Neg_AdjFactor = pMissionData.nSpl_Neg_AdjVal;

                CALVILIO_Constants.nCoin_PlacingProb = pMissionData.nCoinPlacingProb;

                //hero and AiPlayer gets their respective idle position at the begnining of the mission.
                if (bRobbingSceneFinished)
                {
                    if (CALVILIO_AnimStatesCntrler.HeroAnimator != null)
                    {
                        CALVILIO_AnimStatesCntrler.HeroAnimator.Play("Idle", 0);
                        CALVILIO_AnimStatesCntrler.nHeroAnimState = 0;
                        CALVILIO_AnimStatesCntrler.HeroAnimator.speed = CALVILIO_Constants.nAnimation_Default_Spd;
                    }

                    if (isAIplayerAvailable)
                    {
                        CALVILIO_AIPlayer.pAIPlayerAnimController.AIHeroAnimator.Play("Idle", 0);
                        CALVILIO_AIPlayer.pAIPlayerAnimController.nHeroAnimState = 0;
                    }
                }

                fTempMissionSpdStrtUpAdj = PlayerObj.speed;
                break;
        }
        bRestart = false;

        PlayerObj.PathInit(PlayerObj.nGameStrtPath, PlayerObj.nGameStrtPoint);

        if (!PlayerObj.bTraverseReverse)
        {
            PlayerObj.animPointX = PlayerObj.waypoints[PlayerObj.currentPoint].position.x;
            PlayerObj.animPointY = PlayerObj.waypoints[PlayerObj.currentPoint].position.y;
            PlayerObj.animPointZ = PlayerObj.waypoints[PlayerObj.currentPoint].position.z;
        }
        else
        {
            PlayerObj.animPointX = PlayerObj.waypoints[PlayerObj.currentPoint - 1].position.x;
            PlayerObj.animPointY = PlayerObj.waypoints[PlayerObj.currentPoint - 1].position.y;
            PlayerObj.animPointZ = PlayerObj.waypoints[PlayerObj.currentPoint - 1].position.z;
        }


        PlayerObj.fGameStrtDist = PlayerObj.objDistFrmStrtPoint(PlayerObj.nGameStrtPath, PlayerObj.nGameStrtPoint, //define start dist
                                                                new Vector3(PlayerObj.animPointX, PlayerObj.animPointY, PlayerObj.animPointZ));

        nextExpectedPos = animPointVec_Spline = PlayerCurPos = PlayerprevPos = playerbeforePrevPos =
                                    new Vector3(PlayerObj.animPointX, PlayerObj.animPointY, PlayerObj.animPointZ);

        PlayerObj.fDistFrmStrtPnt = PlayerObj.objDistFrmStrtPoint(PlayerObj.currentPathIndex, PlayerObj.currentPoint,
                                                                  PlayerObj.waypoints[PlayerObj.currentPoint].position);

        if (PlayerObj.bTraverseReverse)
            PlayerObj.fDistFrmStrtPnt = PlayerObj.pathLength[PlayerObj.currentPathIndex] - PlayerObj.fDistFrmStrtPnt;

        fTimeFrObjDiffculty = Time.time;
        CALVILIO_Constants.fRandValFrObjPlacing = ((CALVILIO_Constants.fInitRandValfrObjPlacing / CALVILIO_Constants.nDynamicObj_PlacingProb) + CALVILIO_Constants.nConsValFrRandValSelection);
        PlayerObj.CumulativeProbCalc(); //Cumulative probability to be taken outside the retry case.


        PartialObjPlacement_curStep = 0;
        PartialObjPlacement_MinDist = (PlayerObj.pathLength[PlayerObj.currentPathIndex] * 0.4f) / CALVILIO_Constants.PartialObjPlacement_MaxStep;
        //Atlast partially placed objects will be mapped with (PlayerObj.pathLength[PlayerObj.currentPathIndex] * 0.4)
        //eg: 5 total objects and max Dist is 15. First ObjDist is 5. So total path length should atleast be 5 + (15 * 0.4) to fit in all partial obj
        //i.e) 5 + 6 = 11.  So curPath whih doesnt have this length will be avoided for further objects

        PlayerObj.pObj.ObjListInCurPathOfHero = PlayerObj.objDetInGivenPath(PlayerObj.currentPathIndex); //gives total objects placed in this given path
        PlayerObj.nAdjpathToCurPath.Clear();

        if (bRobbingSceneFinished)
        {
            player.transform.position = PlayerCurPos; //Sometimes Hero player goes to invalid position even before start of mission
            if (!PlayerObj.bTraverseReverse)
                player.transform.LookAt(PlayerObj.waypoints[PlayerObj.currentPoint + 1].position);
            else
                player.transform.LookAt(PlayerObj.waypoints[PlayerObj.currentPoint - 2].position);

            //Placing the BringBack item first so that other objs will not be placed inbw bringback and hero
            if (pMissionData.nMissionType == (int)MissionTypes.MT_BringBackHere)
            {
                BB_TarAbsDistfrmStrt = Vector3.Distance(player.transform.position, BB_CollectionItem.transform.position);
                Vector3 pathstart = new Vector3(PlayerObj.pointPos[PlayerObj.nGameStrtPath, 0, 0],
                                                PlayerObj.pointPos[PlayerObj.nGameStrtPath, 0, 1],
                                                PlayerObj.pointPos[PlayerObj.nGameStrtPath, 0, 2]);

                if (PlayerObj.bTraverseReverse)
                    pathstart = new Vector3(PlayerObj.pointPos[PlayerObj.nGameStrtPath, PlayerObj.pointCount[PlayerObj.nGameStrtPath] - 1, 0],
                                            PlayerObj.pointPos[PlayerObj.nGameStrtPath, PlayerObj.pointCount[PlayerObj.nGameStrtPath] - 1, 1],
                                            PlayerObj.pointPos[PlayerObj.nGameStrtPath, PlayerObj.pointCount[PlayerObj.nGameStrtPath] - 1, 2]);

                Vector3 pushByval = PlayerCurPos - pathstart;
                pushByval.Normalize();

                heroine_DataSel(PlayerCurPos + (0.3f * pushByval) + Vector3.Cross(Vector3.up, pushByval) * 0.25f, player.transform.rotation);
                Heroine.transform.LookAt(player.transform);

                //Placing the obj on Place
                PlayerObj.pObj.missionObj_PlacedDetails.Add(new CALVILIO_ObjInfo((int)CALVILIO_Objects.IGTObjType.MissionObj, PlayerObj.nGameStrtPath, PlayerObj.fDistFrmStrtPnt,
                                                               PlayerObj.fTotalOffsetDeviation, Heroine.transform.position, Vector3.zero, -1, -1,
                                                               "null", 0.5f, 0.5f, 0.25f, 0.25f, false,
                                                               Time.time, 10.0f, 7.0f, false));
            }
        }
        if (nGameMode == 1 && nMissionID < nTutorialLevelCount && !CALVILIO_GameView.bDailyChallenge)
            tutorial_DataSel();
        else if (nGameMode == 0 || (nGameMode == 1 && nMissionID >= nTutorialLevelCount) || CALVILIO_GameView.bDailyChallenge)
        {
            PlayerObj.placingObjAtStartPah(PlayerObj.nGameStrtPath); //First placing the static objects so as to avoid overlap with tutorial dynamic obj placing

            if (nGameMode == 0)
            {
                PlayerObj.coinPlacing_In_GivenPath(PlayerObj.nGameStrtPath, false); // placing the coin
            }
            else if ((nGameMode == 1 && nMissionID >= nTutorialLevelCount) || CALVILIO_GameView.bDailyChallenge)
            {
                pCalvilioCamControl.pCamFollow.currentRotation = Quaternion.Euler(0, Mathf.LerpAngle(Camera.main.transform.eulerAngles.y, pCalvilioCamControl.pCamFollow.camTarget.eulerAngles.y, 0.9f), 0);
                pCalvilioCamControl.pCamFollow.CamCurPos = player.transform.position - (pCalvilioCamControl.pCamFollow.currentRotation * Vector3.forward * pCalvilioCamControl.pCamFollow.CamdistFrmTarget);

                Camera.main.transform.position = new Vector3(pCalvilioCamControl.pCamFollow.CamCurPos.x,
                                                             player.transform.position.y + pCalvilioCamControl.pCamFollow.CamheightFrmGround + (CALVILIO_Constants.fDist_GroundTo_HeroHead * 0.75f),
                                                             pCalvilioCamControl.pCamFollow.CamCurPos.z);

                pCalvilioCamControl.pCamFollow.mCamPrevPos = pCalvilioCamControl.pCamFollow.CamCurPos;
                pCalvilioCamControl.pCamFollow.camPrevDir_Lookat = new Vector3(pCalvilioCamControl.pCamFollow.camTarget.position.x - Camera.main.transform.position.x,
                                                                          pCalvilioCamControl.pCamFollow.camTarget.position.y - Camera.main.transform.position.y,
                                                                          pCalvilioCamControl.pCamFollow.camTarget.position.z - Camera.main.transform.position.z);
                pCalvilioCamControl.pCamFollow.camPrevDir_Lookat.Normalize();
                pCalvilioCamControl.pCamFollow.fAngleNeedtoRotate = pCalvilioCamControl.pCamFollow.fAvgAngleToRotate = 0.0f;


                Camera.main.transform.rotation = player.transform.rotation;

                if (Heroine != null && Heroine.activeSelf && pMissionData.nMissionType != (int)MissionTypes.MT_BringBackHere) Heroine.SetActive(false); //remain everything inactive

                if (nMissionID == 13 && !CALVILIO_GameView.bDailyChallenge)
                    PlayerObj.tutorial_ObjPlacing_atStarting(PlayerObj.nGameStrtPath, nMissionID);
            }
        }


        //--------------------------  Placing the Endless --------------------- Bag         

        if (Endless_Bag == null && isAIplayerAvailable && //Imp: EndlessBag should creatde irrespective of mission mode 
            (CALVILIO_AIPlayer.AI_Wrist.transform != null))
        {
            EndlessBag_Creation(CALVILIO_AIPlayer.AI_Wrist.transform);
        }

        nHeroAdjPath = new List<int>();
        for (int ix = 0; ix < 3; ix++)
            nHeroAdjPath.Add(PlayerObj.getAdjPathID(PlayerObj.currentPathIndex, PlayerObj.bTraverseReverse, ix));


        Hero_shadow_projector.SetActive(false);
        Hero_shadow_projector1.SetActive(true);

        CALVILIO_Constants.splPowers_Chase_placedObj = new float[4, 4];
        CALVILIO_Constants.splPowers_Chase_LastPlacedTime = Time.time;

        CALVILIO_Constants.Interval_Coin = 60f;

        PlayerObj.ShowGiven_Streets(PlayerObj.currentPathIndex, PlayerObj.bTraverseReverse, true);

        nTotSec = nTotFps = 0.0f;


        b10thEnemyCaught = false;
    }
	


}
