/*
 * Sets up the AI opponents and checks collisions for the moving vehicles. It parses the opponent
 * records from CALVILIO_FileReading into pAIPlayerData. It spawns an opponent model from Resources
 * and copies that opponent's tuning into shared static fields on CALVILIO_AIPlayer and
 * CALVILIO_Constants. After a level up it swaps in the next opponent behind the hero. It also
 * tests a vehicle against the objects on its path, manages one optional surprise opponent and
 * keeps a frame-rate readout. AIPlayerDataSelfrmFile must fill pAIPlayerData before any selection
 * method indexes into it, because each of them reads entries by nAIPlayerIndex.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using SWS;
using System;
using UnityEngine.SceneManagement;
using Facebook.Unity ;
using System.IO;
using System.Security.Cryptography;

public partial class CALVILIO_Hero : MonoBehaviour, CALVILIO_PurchaseFlowListner
{
    /// <summary>
    /// Returns a code for the vehicle at VehicleID: 11 for no collision, 10 for a collision and 2
    /// for an active objType 2 object. The objects on the vehicle's path are scanned in list order,
    /// and the first one that decides a code ends the scan.
    /// </summary>
    public int Vehicle_Objects_Collision(int VehicleID)
    {
        // The test point is 1.5 units ahead of the vehicle's stored distance along its path, so a
        // vehicle at 10 is tested at 11.5.
        float BikeBackWheelPosition = PlayerObj.pObj.movingObj[VehicleID].fDistFrmStrtPnt + 1.5f;
        // A test point under 6 (a stored distance under 4.5) is treated as too close to the path
        // start to meet anything, so it returns no collision without scanning.
        if (BikeBackWheelPosition < 6f)
        {
            return 11;//no collision -> object not present here.
        }

        float obj_visible_start_point = 0;
        bool TravRev;
        int pathID;

        // Once the vehicle has crossed onto its destination path, objects and direction are read
        // from that path instead of the current one.
        if (PlayerObj.pObj.movingObj[VehicleID].bVehicleCrossedCurPath)
        {
            pathID = PlayerObj.pObj.movingObj[VehicleID].VehicleDestPathID;
            TravRev = PlayerObj.pObj.movingObj[VehicleID].bVehicleDestPathTravRev;
        }
        else
        {
            pathID = PlayerObj.pObj.movingObj[VehicleID].nPathId;
            TravRev = PlayerObj.pObj.movingObj[VehicleID].bTravRev;
        }

        List<CALVILIO_ObjInfo> pObjList = PlayerObj.objDetInGivenPath(pathID);

        for (int i = 0; i < pObjList.Count; i++)
        {

            // Object distances are stored from the path start, so for reverse travel they are
            // mirrored into the vehicle's own direction before comparing.
            if (TravRev == false)
            {
                //vehicle going forword direction within a path
                obj_visible_start_point = pObjList[i].fDistFrmStrtPnt;
            }
            else
            {
                // Example: on a path of length 100, an object stored at 20 sits at 80 for a
                // vehicle travelling in reverse.
                obj_visible_start_point = PlayerObj.pathLength[pathID] - pObjList[i].fDistFrmStrtPnt;
            }

            // Inclusive overlap window of the object's width centred on its position. Example:
            // object at 20 with width 4 spans 18 to 22, so a test point of 19 matches.
            if (BikeBackWheelPosition <= (obj_visible_start_point + (pObjList[i].fWidth / 2)) && BikeBackWheelPosition >= (obj_visible_start_point - (pObjList[i].fWidth / 2)))
            {
                // An enabled objType 2 object returns 2 before its placement type is looked at.
                if (pObjList[i].objType == 2 && pObjList[i].bDisabled == false)
                {
                    //The enemy hit a coin object or enemy power object. return and Do-nothing
                    return 2;
                }

                //collision situation: 11 means "NO COLLISION", 
                //10 means "COLLISION" (game should end for this vehicle)
                if (pObjList[i].objPlaceType == 1 || pObjList[i].objType == 5)//dynamic obj
                {
                    // Dynamic objects of types 9, 6 and 4, and a type 3 object whose objID equals
                    // the vehicle's own objID, return 11 at once, so later objects in the list are
                    // not checked.
                    if (pObjList[i].objType == 9 || pObjList[i].objType == 6 || pObjList[i].objType == 4 || (pObjList[i].objType == 3 && pObjList[i].objID == PlayerObj.pObj.movingObj[VehicleID].objID))
                    {
                        return 11;//no collision                        
                    }
                    // Any other dynamic object, or any objType 5, in the window ends the scan as a
                    // collision. An overlapping object that is neither of these does not return,
                    // and the scan goes on.
                    return 10;//collision                    
                }
            }
        }
        // No object decided a code.
        return 11;
    }

    /// <summary>
    /// Replaces the current opponent after a level up. It removes the old opponent and picks a
    /// spawn point about three waypoints behind the hero, or on the hero's previous path. It then
    /// advances to the next opponent, spawns it and resets both opponent and hero state for a fresh
    /// run.
    /// </summary>
    public void NextAIplayerDataSelectionAftrLevelUp()
    {
        float offset;
        // Lane offset for the new opponent, computed first and applied to its three offset fields
        // further down.
        offset = findOffsetforPurseandAIinLevelup();

        // The tag is built from the old nAIPlayerIndex, so these lookups must run before the index
        // is advanced below.
        Destroy(GameObject.FindGameObjectWithTag(CALVILIO_Constants.AIPlayerString + nAIPlayerIndex.ToString()).GetComponent<CALVILIO_AIPlayer>());
        Destroy(GameObject.FindGameObjectWithTag(CALVILIO_Constants.AIPlayerString + nAIPlayerIndex.ToString()).GetComponent<CALVILIO_AIPlayerAnimStateCtrl>());
        Destroy(GameObject.FindGameObjectWithTag(CALVILIO_Constants.AIPlayerString + nAIPlayerIndex.ToString()).GetComponent<BoxCollider>());

        // The stripped object is removed five seconds later, not at once.
        Destroy(GameObject.FindGameObjectWithTag(CALVILIO_Constants.AIPlayerString + nAIPlayerIndex.ToString()), 5f);
        CALVILIO_AIPlayer.AI_Player.tag = "Untagged";
        
        //*******************
        int pathIndex;
        int startPoint;
        int noOfTargetReached;
        bool bTravRev;

        Vector3 pos;
        float fDistFrmStrt;
        //*******************

        if (PlayerObj.bMovingFinishdInPath == false)
        {
            pathIndex = PlayerObj.currentPathIndex;
            bTravRev = PlayerObj.bTraverseReverse;

            if (bTravRev == false)
            {
                // Forward travel: spawn three points earlier in index order. Example: nStartPoint
                // 10 gives startPoint 7 and noOfTargetReached 8. nStartPoint 3 gives 0, which
                // fails the test and falls back to the previous path.
                if (PlayerObj.nStartPoint - 3 > 0)
                {
                    startPoint = PlayerObj.nStartPoint - 3;
                    noOfTargetReached = startPoint + 1;
                    pos = new Vector3(PlayerObj.pointPos[pathIndex, startPoint, 0], PlayerObj.pointPos[pathIndex, startPoint, 1], PlayerObj.pointPos[pathIndex, startPoint, 2]);
                    fDistFrmStrt = PlayerObj.objDistFrmStrtPoint(pathIndex, startPoint, pos);
                }
                else
                {
                    // Fallback to the previous path, using the direction the hero travelled on it.
                    pathIndex = PlayerObj.prevPathIndex;
                    bTravRev = PlayerObj.bTravRevFrPrevPath;
                    if (bTravRev == false)//going in forward direction.
                    {
                        // Forward on the previous path: second-to-last point. Example: 20 points
                        // gives startPoint 18 and noOfTargetReached 19.
                        startPoint = PlayerObj.pointCount[pathIndex] - 2;
                        noOfTargetReached = startPoint + 1;
                        pos = new Vector3(PlayerObj.pointPos[pathIndex, startPoint, 0], PlayerObj.pointPos[pathIndex, startPoint, 1], PlayerObj.pointPos[pathIndex, startPoint, 2]);
                        fDistFrmStrt = PlayerObj.objDistFrmStrtPoint(pathIndex, startPoint, pos);
                    }
                    else
                    {
                        // Reverse on the previous path: point 3, with targets counted from the far
                        // end. Example: 20 points gives noOfTargetReached 17.
                        startPoint = 3;
                        noOfTargetReached = PlayerObj.pointCount[pathIndex] - startPoint;
                        pos = new Vector3(PlayerObj.pointPos[pathIndex, startPoint, 0], PlayerObj.pointPos[pathIndex, startPoint, 1], PlayerObj.pointPos[pathIndex, startPoint, 2]);
                        fDistFrmStrt = PlayerObj.objDistFrmStrtPoint(pathIndex, startPoint, pos);

                        // Mirror the distance so that it counts along the reverse direction.
                        // Example: length 100 and raw distance 12 give 88.
                        fDistFrmStrt = PlayerObj.pathLength[pathIndex] - fDistFrmStrt;
                    }
                }
            }
            else
            {
                // Reverse travel: spawn three points later in index order, which is behind the
                // hero in its travel direction. Example: nStartPoint 10 on a 20-point path gives
                // startPoint 13 and noOfTargetReached 7.
                if (PlayerObj.nStartPoint + 3 < PlayerObj.pointCount[PlayerObj.currentPathIndex])
                {
                    startPoint = PlayerObj.nStartPoint + 3;
                    noOfTargetReached = PlayerObj.pointCount[pathIndex] - startPoint;
                    pos = new Vector3(PlayerObj.pointPos[pathIndex, startPoint, 0], PlayerObj.pointPos[pathIndex, startPoint, 1], PlayerObj.pointPos[pathIndex, startPoint, 2]);
                    fDistFrmStrt = PlayerObj.objDistFrmStrtPoint(pathIndex, startPoint, pos);

                    fDistFrmStrt = PlayerObj.pathLength[pathIndex] - fDistFrmStrt;
                }
                else
                {
                    pathIndex = PlayerObj.prevPathIndex;
                    bTravRev = PlayerObj.bTravRevFrPrevPath;
                    if (bTravRev == false)
                    {
                        startPoint = PlayerObj.pointCount[pathIndex] - 2;
                        noOfTargetReached = startPoint + 1;
                        pos = new Vector3(PlayerObj.pointPos[pathIndex, startPoint, 0], PlayerObj.pointPos[pathIndex, startPoint, 1], PlayerObj.pointPos[pathIndex, startPoint, 2]);
                        fDistFrmStrt = PlayerObj.objDistFrmStrtPoint(pathIndex, startPoint, pos);
                    }
                    else
                    {
                        startPoint = 3;
                        noOfTargetReached = PlayerObj.pointCount[pathIndex] - startPoint;
                        pos = new Vector3(PlayerObj.pointPos[pathIndex, startPoint, 0], PlayerObj.pointPos[pathIndex, startPoint, 1], PlayerObj.pointPos[pathIndex, startPoint, 2]);
                        fDistFrmStrt = PlayerObj.objDistFrmStrtPoint(pathIndex, startPoint, pos);

                        fDistFrmStrt = PlayerObj.pathLength[pathIndex] - fDistFrmStrt;
                    }
                }
            }
        }
        else     //Hero moving from previous Path and came more than 5km. He crossed 2 paths.
        {
            // Hero has finished moving in its current path, so the spawn is always taken from the
            // previous path with the same end-point rules as above.
            pathIndex = PlayerObj.prevPathIndex;
            bTravRev = PlayerObj.bTravRevFrPrevPath;
            if (bTravRev == false)
            {
                startPoint = PlayerObj.pointCount[pathIndex] - 2;
                noOfTargetReached = startPoint + 1;
                pos = new Vector3(PlayerObj.pointPos[pathIndex, startPoint, 0], PlayerObj.pointPos[pathIndex, startPoint, 1], PlayerObj.pointPos[pathIndex, startPoint, 2]);
                fDistFrmStrt = PlayerObj.objDistFrmStrtPoint(pathIndex, startPoint, pos);
            }
            else
            {
                startPoint = 3;
                noOfTargetReached = PlayerObj.pointCount[pathIndex] - startPoint;
                pos = new Vector3(PlayerObj.pointPos[pathIndex, startPoint, 0], PlayerObj.pointPos[pathIndex, startPoint, 1], PlayerObj.pointPos[pathIndex, startPoint, 2]);
                fDistFrmStrt = PlayerObj.objDistFrmStrtPoint(pathIndex, startPoint, pos);

                fDistFrmStrt = PlayerObj.pathLength[pathIndex] - fDistFrmStrt;
            }
            //Now both pathIndex, startPoint, noOfTargetReached, and bravReve, veh.pos has been set.
        }

        // Advance to the next opponent with wraparound. Example: with 10 opponents, index 9
        // becomes 0.
        nAIPlayerIndex = nAIPlayerIndex + 1;
        if (nAIPlayerIndex >= CALVILIO_FileReading.nAIPlayerCount)
        {
            nAIPlayerIndex = 0;
        }
        // Spawns the model for the already advanced index at the chosen position.
        NextAIPlayerSAelection(pathIndex, startPoint, pos);

        // The new opponent starts with its current point, start point, travelled distance and
        // distance from start set to the spawn values.
        CALVILIO_AIPlayer.AI_PlayerObj.currentPathIndex = pathIndex;
        CALVILIO_AIPlayer.AI_PlayerObj.currentPoint = startPoint;
        CALVILIO_AIPlayer.AI_PlayerObj.nStartPoint = startPoint;
        CALVILIO_AIPlayer.AI_PlayerObj.bTraverseReverse = bTravRev;
        CALVILIO_AIPlayer.AI_PlayerObj.fDistFrmStrtPnt = fDistFrmStrt;
        CALVILIO_AIPlayer.AI_PlayerObj.noOfTargetReached = noOfTargetReached;
        CALVILIO_AIPlayer.AI_PlayerObj.fTotDistTraveled = fDistFrmStrt;
        KeyValuePair<string, PathManager> path;
        // Resolves pathIndex by its position in WaypointManager.Paths, then fetches that entry
        // again by its key.
        path = WaypointManager.Paths.ElementAt(pathIndex);
        CALVILIO_AIPlayer.AI_PlayerObj.SetPath(WaypointManager.Paths[path.Key]);

        CALVILIO_AIPlayer.AI_bGameOver = false;
        CALVILIO_AIPlayer.AI_bNxtPathAvail = true;
        CALVILIO_AIPlayer.AI_PlayerObj.bIncraseSpeed_SplPower = false;

        // Forward travel aims at the waypoint at currentPoint and reverse travel at the one before
        // it. Example: reverse from startPoint 3 aims at waypoint 2.
        if (CALVILIO_AIPlayer.AI_PlayerObj.bTraverseReverse == false)
        {
            CALVILIO_AIPlayer.AI_PlayerObj.animPointX = CALVILIO_AIPlayer.AI_PlayerObj.waypoints[CALVILIO_AIPlayer.AI_PlayerObj.currentPoint].position.x;
            CALVILIO_AIPlayer.AI_PlayerObj.animPointY = CALVILIO_AIPlayer.AI_PlayerObj.waypoints[CALVILIO_AIPlayer.AI_PlayerObj.currentPoint].position.y;
            CALVILIO_AIPlayer.AI_PlayerObj.animPointZ = CALVILIO_AIPlayer.AI_PlayerObj.waypoints[CALVILIO_AIPlayer.AI_PlayerObj.currentPoint].position.z;
        }
        else
        {
            CALVILIO_AIPlayer.AI_PlayerObj.animPointX = CALVILIO_AIPlayer.AI_PlayerObj.waypoints[CALVILIO_AIPlayer.AI_PlayerObj.currentPoint - 1].position.x;
            CALVILIO_AIPlayer.AI_PlayerObj.animPointY = CALVILIO_AIPlayer.AI_PlayerObj.waypoints[CALVILIO_AIPlayer.AI_PlayerObj.currentPoint - 1].position.y;
            CALVILIO_AIPlayer.AI_PlayerObj.animPointZ = CALVILIO_AIPlayer.AI_PlayerObj.waypoints[CALVILIO_AIPlayer.AI_PlayerObj.currentPoint - 1].position.z;
        }
        CALVILIO_AIPlayer.AI_fDistBw2Points = 0;

        // All three animation vectors start at the same aim point, so the first movement step has
        // no jump.
        CALVILIO_AIPlayer.AI_animPointVec = new Vector3(CALVILIO_AIPlayer.AI_PlayerObj.animPointX, CALVILIO_AIPlayer.AI_PlayerObj.animPointY, CALVILIO_AIPlayer.AI_PlayerObj.animPointZ);
        CALVILIO_AIPlayer.AI_animPointVec_Spline = new Vector3(CALVILIO_AIPlayer.AI_PlayerObj.animPointX, CALVILIO_AIPlayer.AI_PlayerObj.animPointY, CALVILIO_AIPlayer.AI_PlayerObj.animPointZ);
        CALVILIO_AIPlayer.AI_prevAnimpointVec = new Vector3(CALVILIO_AIPlayer.AI_PlayerObj.animPointX, CALVILIO_AIPlayer.AI_PlayerObj.animPointY, CALVILIO_AIPlayer.AI_PlayerObj.animPointZ);

        // New opponent starts with full energy, idle animation and full enemy health on screen.
        CALVILIO_AIPlayer.AI_PlayerObj.nEnergyMeter = 1f;
        CALVILIO_AIPlayer.pAIPlayerAnimController.AIHeroAnimator.Play("Idle", 0);
        CALVILIO_AIPlayer.pAIPlayerAnimController.nHeroAnimState = 1;

        CALVILIO_GameView.nHelath_Enemy = 1f;

        CALVILIO_AIPlayer.AI_offset_Laneoffset = offset;
        CALVILIO_AIPlayer.AI_DestinationOffset = offset;
        CALVILIO_AIPlayer.AI_fprevOffet = offset;

        CALVILIO_Constants.AI_dStrtTimefrOffsetSwitchng = Time.time;
        CALVILIO_AIPlayer.bPauseAIPlayer = false;
        CALVILIO_AIPlayer.bRePositionsFinished = false;
        CALVILIO_AIPlayer.AI_bSelectDataFrMovingBWPath = false;
        CALVILIO_AIPlayer.AI_PlayerObj.bMovingFinishdInPath = false;

        CALVILIO_AIPlayer.bUTurnAnimationPlaying = false;

        //******************************************* Hero
        Endless_Mode_DataSel();
        CALVILIO_AnimStatesCntrler.HeroAnimator.Play("Idle", 0);
        nUserInput = 0;
        bPauseButton = false;
        bGameOver = false;
        bLevelUp = false;
        CALVILIO_AnimStatesCntrler.nGameOverAnimFinshd = 0;

        bNextAIPlayerGonnaPickPurse = true;
        bLevelUpButtonPressed = false;

        // Unit direction from the opponent's spawn point to the hero, stored together with the
        // purse flag above.
        PlayerToAIStrtVecwhileGonnaPickPurse = new Vector3(player.transform.position.x - pos.x, player.transform.position.y - pos.y, player.transform.position.z - pos.z);
        PlayerToAIStrtVecwhileGonnaPickPurse.Normalize();

        // Enemy face image follows the new index, so it must come after the increment.
        CALVILIO_GameView.EnemyFaceImg.sprite = CALVILIO_GameView.enemyFaceSprite[nAIPlayerIndex];
    }

    /// <summary>
    /// Spawns and initialises the model for the current nAIPlayerIndex on path strtPathID at point
    /// strtPointID. Model and material are loaded by the same index-built name. A missing model
    /// resource makes Instantiate throw before any component is added. The component is added only
    /// when the prefab lacks it, so there is exactly one to initialise.
    /// </summary>
    public void NextAIPlayerSAelection(int strtPathID, int strtPointID, Vector3 Pos)
    {
        GameObject AIPlayerModel;
        AIPlayerModel = Instantiate(Resources.Load(CALVILIO_Constants.Path_AIPlayerModels_Low + CALVILIO_Constants.AIPlayerString + nAIPlayerIndex.ToString()), Pos, Quaternion.identity) as GameObject;
        SkinnedMeshRenderer skinnedMeshRenderer;
        skinnedMeshRenderer = AIPlayerModel.GetComponentInChildren<SkinnedMeshRenderer>();
        skinnedMeshRenderer.material = (Material)Resources.Load(CALVILIO_Constants.Path_AIPlayerMaterials + CALVILIO_Constants.AIPlayerString + nAIPlayerIndex.ToString(), typeof(Material));
        AIPlayerModel.name = pAIPlayerData[nAIPlayerIndex].Name;

        if (AIPlayerModel.GetComponent<CALVILIO_AIPlayer>() == null)
        {
            AIPlayerModel.AddComponent<CALVILIO_AIPlayer>();
        }
        AIPlayerModel.GetComponent<CALVILIO_AIPlayer>().init(strtPathID, strtPointID);
        AIPlayerModel.layer = LayerMask.NameToLayer(CALVILIO_Constants.layer_Characters);
        CALVILIO_GameView.setScreenMode(20);
    }

    /// <summary>
    /// Rebuilds pAIPlayerData from the nAIPlayerCount raw records, one per opponent, and then fills
    /// the fixed throw and kick count tables.
    /// </summary>
    private void AIPlayerDataSelfrmFile()
    {
        pAIPlayerData = new List<CALVILIO_AIPlayerData>();
        pAIPlayerData.Clear();

        for (int i = 0; i < CALVILIO_FileReading.nAIPlayerCount; i++)
        {
            string AIData;
            AIData = CALVILIO_FileReading.AIPlayerData[i];

            // Each record has at least 23 '~'-separated fields read by position, so a short record
            // throws here. Field 15 is a '-'-joined string that
            // StaticObjEnableDisableValueSelection splits later.
            string[] strFile = AIData.Split('~');
            int LocalAIPlayerID = int.Parse(strFile[0]);
            string Name = strFile[1];
            int Intelligence = int.Parse(strFile[2]);
            // float.Parse follows the current culture's decimal separator.
            float BaseSpeed = float.Parse(strFile[3]);
            float MaxSpeed = float.Parse(strFile[4]);
            float MinSpeed = float.Parse(strFile[5]);

            float Speed_Acceleration = float.Parse(strFile[6]);
            float SpeedDeAcclnFactorPerSeconds = float.Parse(strFile[7]);

            float EnergyDec_MinValue = float.Parse(strFile[8]);
            float EnergyDec_MaxValue = float.Parse(strFile[9]);

            float Energy_IncValue = float.Parse(strFile[10]);
            float prevSpd_Speed_Prop = float.Parse(strFile[11]);

            float AI_Visble_InA_Path = float.Parse(strFile[12]);
            float AI_Visble_InA_Radius = float.Parse(strFile[13]);


            int staticObjPlacingProb = int.Parse(strFile[14]);
            string staticObjPlacingStr = strFile[15];


            int dynamicObj_Placing_Prob = int.Parse(strFile[16]);
            float dynamicObj_Kick_Adj_Fac = float.Parse(strFile[17]);


            int nVehicle_SelProb = int.Parse(strFile[18]);
            int nSurpriseAi_SelProb = int.Parse(strFile[19]);


            int nSplpowers_Placing_Prob = int.Parse(strFile[20]);
            int nSplpowers_Positive_AdjFactor = int.Parse(strFile[21]);
            int nSplpowers_Negative_AdjFactor = int.Parse(strFile[22]);


            // The last argument gives every opponent an energy-picking string of five zeros, which
            // EnergyPickingProbForAIPlayer later parses into all-zero probabilities.
            pAIPlayerData.Add(new CALVILIO_AIPlayerData(LocalAIPlayerID, Name, Intelligence,
            BaseSpeed, MaxSpeed, MinSpeed,
            Speed_Acceleration, SpeedDeAcclnFactorPerSeconds,
            EnergyDec_MinValue, EnergyDec_MaxValue, Energy_IncValue,
            prevSpd_Speed_Prop, AI_Visble_InA_Path, AI_Visble_InA_Radius, staticObjPlacingProb, staticObjPlacingStr,
            dynamicObj_Placing_Prob, dynamicObj_Kick_Adj_Fac, nVehicle_SelProb, nSurpriseAi_SelProb, nSplpowers_Placing_Prob,
            nSplpowers_Positive_AdjFactor, nSplpowers_Negative_AdjFactor, "0-0-0-0-0"));
        }
        // Wanted throw counts by index 0 to 9: 2, 3, 4, 5, 6, 7, 9, 10, 15, 12 (index 8 is 15 and
        // index 9 is 12).
        CALVILIO_Constants.Wanted_Throw_Count = new int[10];
        CALVILIO_Constants.Wanted_Throw_Count[0] = 2;
        CALVILIO_Constants.Wanted_Throw_Count[1] = 3;
        CALVILIO_Constants.Wanted_Throw_Count[2] = 4;
        CALVILIO_Constants.Wanted_Throw_Count[3] = 5;
        CALVILIO_Constants.Wanted_Throw_Count[4] = 6;

        CALVILIO_Constants.Wanted_Throw_Count[5] = 7;
        CALVILIO_Constants.Wanted_Throw_Count[6] = 9;
        CALVILIO_Constants.Wanted_Throw_Count[7] = 10;
        CALVILIO_Constants.Wanted_Throw_Count[9] = 12;
        CALVILIO_Constants.Wanted_Throw_Count[8] = 15;
        

        // Wanted kick counts by index 0 to 9, rising from 3 to 20.
        CALVILIO_Constants.Wanted_Kick_Count = new int[10];
        CALVILIO_Constants.Wanted_Kick_Count[0] = 3;
        CALVILIO_Constants.Wanted_Kick_Count[1] = 4;
        CALVILIO_Constants.Wanted_Kick_Count[2] = 5;
        CALVILIO_Constants.Wanted_Kick_Count[3] = 7;
        CALVILIO_Constants.Wanted_Kick_Count[4] = 9;

        CALVILIO_Constants.Wanted_Kick_Count[5] = 10;
        CALVILIO_Constants.Wanted_Kick_Count[6] = 12;
        CALVILIO_Constants.Wanted_Kick_Count[7] = 14;
        CALVILIO_Constants.Wanted_Kick_Count[8] = 16;
        CALVILIO_Constants.Wanted_Kick_Count[9] = 20;        
    }

    /// <summary>
    /// Removes every tagged opponent and spawns opponent index at a fixed start position. It
    /// initialises that opponent on path and point (25 and 2 by default), then applies its tuning.
    /// </summary>
    public void AIPlayerSelection(int index, int path = 25, int point = 2)
    {
        DestroyAllAIPlayersUsingTags();

        nAIPlayerIndex = index;

        // Clamps the index to the fixed range 0 to 9, whatever the loaded opponent count is.
        // Example: 12 becomes 9 and -1 becomes 0.
        if (nAIPlayerIndex < 0)
        {
            nAIPlayerIndex = 0;
        }
        else if (nAIPlayerIndex > 9)
        {
            nAIPlayerIndex = 9;
        }

        GameObject AIPlayerModel;
        AIPlayerModel = Instantiate(Resources.Load(CALVILIO_Constants.Path_AIPlayerModels_Low + CALVILIO_Constants.AIPlayerString + nAIPlayerIndex.ToString()), new Vector3(0.5f, 0.08f, -63.59f), Quaternion.identity) as GameObject;
        SkinnedMeshRenderer skinnedMeshRenderer;
        skinnedMeshRenderer = AIPlayerModel.GetComponentInChildren<SkinnedMeshRenderer>();
        skinnedMeshRenderer.material = (Material)Resources.Load(CALVILIO_Constants.Path_AIPlayerMaterials + CALVILIO_Constants.AIPlayerString + nAIPlayerIndex.ToString(), typeof(Material));
        AIPlayerModel.name = pAIPlayerData[nAIPlayerIndex].Name;        
        AIPlayerModel.layer = LayerMask.NameToLayer(CALVILIO_Constants.layer_Characters);

        if (AIPlayerModel.GetComponent<CALVILIO_AIPlayer>() == null)
        {
            AIPlayerModel.AddComponent<CALVILIO_AIPlayer>();
        }
        AIPlayerModel.GetComponent<CALVILIO_AIPlayer>().init(path, point);
        Endless_Mode_DataSel();
    }

    /// <summary>
    /// Chasing-mode spawn. Unlike AIPlayerSelection the index is not clamped. The model is placed
    /// at point 1 of path 26 from pointPos, and the component is set up through init_AiPlayerDatas,
    /// whose default point is 0.
    /// </summary>
    public void ChasingMode_AIPlayerInfoSel(int index, int path = 25, int point = 0)
    {
        DestroyAllAIPlayersUsingTags();

        nAIPlayerIndex = index;

        GameObject AIPlayerModel;
        AIPlayerModel = Instantiate(Resources.Load(CALVILIO_Constants.Path_AIPlayerModels_Low + CALVILIO_Constants.AIPlayerString + nAIPlayerIndex.ToString()), new Vector3(PlayerObj.pointPos[26, 1, 0], PlayerObj.pointPos[26, 1, 1], PlayerObj.pointPos[26, 1, 2]), Quaternion.identity) as GameObject;
        SkinnedMeshRenderer skinnedMeshRenderer;
        skinnedMeshRenderer = AIPlayerModel.GetComponentInChildren<SkinnedMeshRenderer>();
        skinnedMeshRenderer.material = (Material)Resources.Load(CALVILIO_Constants.Path_AIPlayerMaterials + CALVILIO_Constants.AIPlayerString + nAIPlayerIndex.ToString(), typeof(Material));
        AIPlayerModel.name = pAIPlayerData[nAIPlayerIndex].Name;
        AIPlayerModel.layer = LayerMask.NameToLayer(CALVILIO_Constants.layer_Characters);

        if (AIPlayerModel.GetComponent<CALVILIO_AIPlayer>() == null)
        {
            AIPlayerModel.AddComponent<CALVILIO_AIPlayer>();
        }
        AIPlayerModel.GetComponent<CALVILIO_AIPlayer>().init_AiPlayerDatas(path, point);
        Endless_Mode_DataSel();

        // Shows the face sprite of the chosen opponent.
        CALVILIO_GameView.EnemyFaceImg.sprite = CALVILIO_GameView.enemyFaceSprite[nAIPlayerIndex];
    }

    /// <summary>
    /// Copies the selected opponent's tuning into the shared static fields, then reapplies the
    /// hero's parameters. An index of -1 skips all opponent tuning, but the hero part still runs.
    /// </summary>
    public void Endless_Mode_DataSel()
    {
        if (nAIPlayerIndex != -1)
        {
            CALVILIO_AIPlayer.nIntelligenceValue = pAIPlayerData[nAIPlayerIndex].nIntelligence;

            // The path object is created on demand, because the energy arrays below are written
            // into it.
            if (CALVILIO_AIPlayer.AI_PlayerObj == null)
            {
                CALVILIO_AIPlayer.AI_PlayerObj = new CALVILIO_PathInfo();
            }

            //Speed parametrs
            CALVILIO_AIPlayer.AI_PlayerObj.speed = CALVILIO_AIPlayer.AI_PlayerObj.BaseSpeed = CALVILIO_AIPlayer.AI_PlayerObj.PrevSpeed = CALVILIO_AIPlayer.AI_PlayerObj.setSpeed = pHeroData[nHeroIndex].BaseSpeed;
            CALVILIO_AIPlayer.AI_PlayerObj.MaxSpeed = CALVILIO_AIPlayer.AI_PlayerObj.PrevMaxSpeed = pHeroData[nHeroIndex].MaxSpeed;
            CALVILIO_AIPlayer.AI_PlayerObj.MinSpeed = pHeroData[nHeroIndex].MinSpeed;

            CALVILIO_AIPlayer.AI_PlayerObj.SpeedAccelerationFactor = pAIPlayerData[nAIPlayerIndex].SpdAccelerationFactor;
            CALVILIO_AIPlayer.AI_PlayerObj.EnergyDeAcceleratorFactorPerSecond = pAIPlayerData[nAIPlayerIndex].SpdDeAccelerationFactorPerSecond;
            
            CALVILIO_AIPlayer.AI_PlayerObj.EnergyDecMinVal = pAIPlayerData[nAIPlayerIndex].EnergyDecMinValue;
            CALVILIO_AIPlayer.AI_PlayerObj.EnergyDecMaxVal = pAIPlayerData[nAIPlayerIndex].EnergyDecMaxVal;

            CALVILIO_AIPlayer.AI_PlayerObj.dEnergyIncValWhenNotVisibleToHero = pAIPlayerData[nAIPlayerIndex].EnergyIncValWhileNotInVisible;
            CALVILIO_AIPlayer.AI_PlayerObj.prevSpeedProportion = pAIPlayerData[nAIPlayerIndex].prevSpdProPortion;

            CALVILIO_Constants.ChasingTime = pAIPlayerData[nAIPlayerIndex].fChasingTime;
            // One chasing radius value sets both the chasing radius and the initial hero-to-enemy
            // gap.
            CALVILIO_Constants.INITIAL_DISTGAP_BTW_HERO_ENEMY = CALVILIO_Constants.ChasingRadius = pAIPlayerData[nAIPlayerIndex].fChasingRadius;

            StaticObjEnableDisableValueSelection(nAIPlayerIndex);

            CALVILIO_Constants.nDynamicObj_PlacingProb = pAIPlayerData[nAIPlayerIndex].DynamicObj_Placing_Prob;
            CALVILIO_Constants.nKick_Throw_AdjFactor = pAIPlayerData[nAIPlayerIndex].DynamicObj_Kick_Throw_AdjFactor;

            CALVILIO_Constants.nVehicle_SelProb = pAIPlayerData[nAIPlayerIndex].nVehicle_Sel_Prob;
            CALVILIO_Constants.nSurpriseAI_SelProb = pAIPlayerData[nAIPlayerIndex].nSurpriseAi_Sel_Prob;

            CALVILIO_Constants.nSplPowers_PlacingProb = pAIPlayerData[nAIPlayerIndex].nSplpowers_Placing_Prob;

            CALVILIO_Constants.nSplPow_Pos_AdjFactor = pAIPlayerData[nAIPlayerIndex].nSplpowers_Positive_AdjFactor;
            CALVILIO_Constants.nSplPow_Neg_AdjFactor = pAIPlayerData[nAIPlayerIndex].nSplpowers_Negative_AdjFactor;

            EnergyPickingProbForAIPlayer(nAIPlayerIndex);
        }

        // Runs whether or not an opponent is selected.
        HeroParametersSel();
        CALVILIO_AnimStatesCntrler.HeroAnimator.speed = CALVILIO_Constants.nAnimation_Default_Spd;
    }

    /// <summary>
    /// Copies an opponent's static-object enable value and the first three '-'-separated numbers of
    /// its placing string into the shared probability array. Example: "40-30-30" gives 40, 30 and
    /// 30. Fewer than three parts throws, and extra parts are ignored.
    /// </summary>
    public void StaticObjEnableDisableValueSelection(int AIPlayerIdx)
    {
        CALVILIO_Constants.nValfrStaticObjEnablingInPath = pAIPlayerData[AIPlayerIdx].nStaticObjEnableDisableinPathVal;
        string[] strStaticObjArr = pAIPlayerData[AIPlayerIdx].StaticObjPlacingArrStrting.Split('-');

        CALVILIO_Constants.nValArrForEachStaticObjEnableProbability[0] = int.Parse(strStaticObjArr[0]);
        CALVILIO_Constants.nValArrForEachStaticObjEnableProbability[1] = int.Parse(strStaticObjArr[1]);
        CALVILIO_Constants.nValArrForEachStaticObjEnableProbability[2] = int.Parse(strStaticObjArr[2]);
    }

    /// <summary>
    /// Pairs five fixed energy thresholds (90, 70, 50, 25, 0) with five probabilities parsed by
    /// position from the opponent's '-'-separated string. Fewer than five parts throws.
    /// </summary>
    public void EnergyPickingProbForAIPlayer(int AIPlayerIndex)
    {
        CALVILIO_AIPlayer.AI_PlayerObj.EnergyLevelsArr[0] = 90;
        CALVILIO_AIPlayer.AI_PlayerObj.EnergyLevelsArr[1] = 70;
        CALVILIO_AIPlayer.AI_PlayerObj.EnergyLevelsArr[2] = 50;
        CALVILIO_AIPlayer.AI_PlayerObj.EnergyLevelsArr[3] = 25;
        CALVILIO_AIPlayer.AI_PlayerObj.EnergyLevelsArr[4] = 0;

        string[] PickingProbArr = pAIPlayerData[AIPlayerIndex].EnergyPickingProbString.Split('-');
        CALVILIO_AIPlayer.AI_PlayerObj.EnergyPickingProbArr[0] = int.Parse(PickingProbArr[0]);
        CALVILIO_AIPlayer.AI_PlayerObj.EnergyPickingProbArr[1] = int.Parse(PickingProbArr[1]);
        CALVILIO_AIPlayer.AI_PlayerObj.EnergyPickingProbArr[2] = int.Parse(PickingProbArr[2]);
        CALVILIO_AIPlayer.AI_PlayerObj.EnergyPickingProbArr[3] = int.Parse(PickingProbArr[3]);
        CALVILIO_AIPlayer.AI_PlayerObj.EnergyPickingProbArr[4] = int.Parse(PickingProbArr[4]);
    }

    //Surprise Player function Start
    private void change_SurprisePlayerOffset()
    {
        // Steers the surprise opponent only while it exists and is in its hitting state, and only
        // when the hero's lane offset equals the surprise opponent's offset or its negation.
        if (isSurpriseAiAvailable && CALVILIO_SurpriseAIplayer.playerAction == (int)CALVILIO_SurpriseAIplayer.E_STATE.eHitting)
        {
            if ((offset_Laneoffset == 0 && CALVILIO_SurpriseAIplayer.offset_Laneoffset == 0) || offset_Laneoffset == -CALVILIO_SurpriseAIplayer.offset_Laneoffset || offset_Laneoffset == CALVILIO_SurpriseAIplayer.offset_Laneoffset)
            {
                fprevOffet = CALVILIO_SurpriseAIplayer.offset_Laneoffset;
                // In mode 0 with hero and opponent on the same path, the target is the negated
                // level-up offset. Otherwise a hero in the centre lane sends it to the negated
                // total deviation, and any other lane sends it to the hero's own lane.
                if (nGameMode == 0 && PlayerObj.currentPathIndex == CALVILIO_AIPlayer.AI_PlayerObj.currentPathIndex)
                {//Endless LevelUp Mode.
                    CALVILIO_SurpriseAIplayer.fDestinationLaneOffset = -findOffsetforPurseandAIinLevelup();
                }
                else if (offset_Laneoffset == 0)
                {
                    CALVILIO_SurpriseAIplayer.fDestinationLaneOffset = -PlayerObj.fTotalOffsetDeviation;
                }
                else
                {
                    CALVILIO_SurpriseAIplayer.fDestinationLaneOffset = offset_Laneoffset;
                }
            }
        }
    }

    /// <summary>
    /// Clears the surprise flag and parks all ten surprise characters far away. It hides any thrown
    /// object, removes the surprise component and deactivates each one. SurpriseCharacters must
    /// hold at least ten entries.
    /// </summary>
    private void destroy_SurprisePlayer()
    {
        isSurpriseAiAvailable = false;
        for (int i = 0; i < 10; i++)
        {
            // Moves each character to -2000 on every axis before it is deactivated.
            SurpriseCharacters[i].transform.position = Vector3.one * (-2000);
            if (SurpriseCharacters[i].GetComponent<CALVILIO_SurpriseAIplayer>() != null)
            {
                if (SurpriseCharacters[i].GetComponent<CALVILIO_SurpriseAIplayer>().ThrwObj != null)
                {
                    SurpriseCharacters[i].GetComponent<CALVILIO_SurpriseAIplayer>().ThrwObj.SetActive(false);
                }
                Destroy(SurpriseCharacters[i].GetComponent<CALVILIO_SurpriseAIplayer>());
            }
            SurpriseCharacters[i].SetActive(false);
        }        
    }

    /// <summary>
    /// Removes the surprise opponent once the hero is on a different path from it. When none
    /// exists, it may spawn one by a probability roll.
    /// </summary>
    public void SurpriseAIPlayerDataSelection()
    {
        if (isSurpriseAiAvailable && PlayerObj.currentPathIndex != CALVILIO_SurpriseAIplayer.nCurPathID)
        {
            destroy_SurprisePlayer();
        }
        else if (isSurpriseAiAvailable == false)
        {
            // Random.Range with ints returns 0 to 99, and the test is inclusive, so a probability
            // of 20 succeeds on 21 of 100 values.
            if (UnityEngine.Random.Range(0, 100) <= CALVILIO_Constants.nSurpriseAI_SelProb)
            {

                // Default surprise character is two after the current opponent, wrapped. Example:
                // 10 opponents and index 9 give 1.
                surprisePlayerId = nAIPlayerIndex + 2;
                surprisePlayerId %= CALVILIO_FileReading.nAIPlayerCount;
                if (nGameMode == 1)
                {
                    // In mode 1 the choice is random, rerolled up to 25 times to avoid the current
                    // opponent. The last roll is kept even if it still matches.
                    surprisePlayerId = UnityEngine.Random.Range(0, CALVILIO_FileReading.nAIPlayerCount);
                    for (int i = 0; surprisePlayerId == nAIPlayerIndex && i < 25; i++)
                    {
                        surprisePlayerId = UnityEngine.Random.Range(0, CALVILIO_FileReading.nAIPlayerCount);
                    }
                }

                SurpriseCharacters[surprisePlayerId].SetActive(true);
                if (SurpriseCharacters[surprisePlayerId].GetComponent<CALVILIO_SurpriseAIplayer>() != null)
                {
                    // Destroy takes effect at the end of the frame, so the old and new components
                    // both exist on the object until then.
                    Destroy(SurpriseCharacters[surprisePlayerId].GetComponent<CALVILIO_SurpriseAIplayer>());
                }
                SurpriseCharacters[surprisePlayerId].AddComponent<CALVILIO_SurpriseAIplayer>();
                isSurpriseAiAvailable = true;
            }
        }
    }
    //Surprise Player function END

    public void calcFPS()
    {
        // Tracks the lowest per-frame rate (1/deltaTime) within each window of just over a second,
        // measured from startFrame against fLastFPSTick. At each window end it stores that
        // minimum, keeps the lowest one seen in nMinFrameCount and computes the average rate over
        // the window.
        if (fMinFrameTime > (1 / Time.deltaTime))
        {
            fMinFrameTime = (1 / Time.deltaTime);
        }

        if (startFrame - fLastFPSTick > 1.0f)
        {
            nMinFramTime = (int)fMinFrameTime;
            // Resets the minimum high so that the next frame's rate replaces it.
            fMinFrameTime = 999;
            if (nMinFrameCount > nMinFramTime)
            {
                nMinFrameCount = nMinFramTime;
            }

            fDispFPS = nDispFrames / (startFrame - fLastFPSTick);
            nDispFrames = 0;
            fLastFPSTick = startFrame;
            // Truncates to two decimals. Example: 59.876 becomes 5987 and then 59.87.
            fDispFPS = (int)(fDispFPS * 100);
            fDispFPS /= 100;

            // Only gameplay and revise screens add to the running totals that an average rate over
            // the session can be derived from.
            if (CALVILIO_GameView.nScreenMode == (int)CALVILIO_GameView.E_GAMESCREENMODE.eSCREEN_GAMEPLAY || CALVILIO_GameView.nScreenMode == (int)CALVILIO_GameView.E_GAMESCREENMODE.eSCREEN_REVISE)
            {
                nTotFps += (float)fDispFPS;
                nTotSec++;
            }
        }
        // This frame is counted after the check, so it falls into the next window when a window
        // has just closed.
        nDispFrames++;
        nDispFPS = (int)fDispFPS;
        CALVILIO_GameView.pFps = nDispFPS.ToString();
    }
}
