/*
 * Keeps the objects around the current path up to date in a path-based level. A stepwise
 * dispatcher prunes expired entries, selects new placement data and re-places scene objects. It
 * does this for static objects, dynamic objects, coins, mission items and special powers. The
 * lists held in pObj are the shared state. Removal methods keep any entry whose path is
 * currentPathIndex or is listed in nAdjPIDs, and drop others once their lifetime runs out.
 * Per-path copies of these lists are built for the hero and the AI player. Weighted random picks
 * choose dynamic and energy objects from rows of CALVILIO_FileReading.data, filtered by the path's
 * location and the mission.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;

public partial class CALVILIO_PathInfo{

	/// <summary>
	/// objplaceInfo places the objects step by step, one switch case per step. Cases 0 to 3 handle static objects, 7 to 9 dynamic objects,
	/// 10 to 12 coins and mission items, 13 special powers and 14 the surprise AI player data.
	/// </summary>
	/// <param name="Index">Switch Case Number.</param>

	public void objplaceInfo(int Index){
		// Only the listed indices do anything: 4 to 6, negatives and values above 14 fall through
		// with no effect. nAdjPIDs is set in case 0 and read by the removal steps in cases 1, 7
		// and 10 and by the selection steps in cases 2, 8, 11 and 13. Case 0 must therefore run
		// for the current path before those cases give path-correct results.
		switch(Index){
            case(0):
                // Raises placement difficulty at most once per call, and only when enough
                // startFrame time has passed since the last raise.
                objDiffcultySelection();
                // The path recorded here is the one case 9 uses when it builds the hero's object
                // list.
                pObj.nPathID = currentPathIndex;
                nAdjPIDs.Clear();
                // The adjacent paths depend on the traversal direction bTraverseReverse. An entry
                // on any path in this list counts as near the hero and is spared by the time-based
                // removal methods.
                nAdjPIDs = findAdjPathFrObjPlacing(currentPathIndex, bTraverseReverse);
                break;
            case(1):
                // Prunes expired static entries before case 2 selects new ones; entries on the
                // current or adjacent paths stay regardless of age.
                RemoveTimeExceeded_StaticObj();
                break;
            case(2): StaticObjPlacingInfoselection(nAdjPIDs);
                //Static objects info selection
                break;
            // Rebuilds the active state of every object in StaticGameObjectsArray from the pruned
            // and refilled static list.
            case(3): Enable_PlacedStaticObjects();
                break;
            // Prunes the dynamic list; the pattern-based trap details are emptied here, ahead of
            // the pattern-based placement in case 8.
            case(7): RemoveTimeExceeded_DynamiObj(ref pObj.objFrDraw);
                pObj.patternBasedTrapItemsDetails.Clear();
                break;
            case(8): DynamicObjInfoSelection(nAdjPIDs);            // Dynamic objects info selection
                patternBasedDynamicObjPlacement();
                AdjustThrowObjOffset();
                break;
            case(9):
                // Scene objects are destroyed first and then placed again from objFrDraw, so the
                // scene mirrors the list as pruned in case 7 and filled in case 8.
                CALVILIO_ObjPlacing.objDestruction();
                CALVILIO_ObjPlacing.objPlaceAtRuntime(ref pObj.objFrDraw);  // Dynamic objects placing
                // Built after placing, so the hero's list reflects the dynamic entries just placed
                // along with the other placed lists.
                pObj.ObjListInCurPathOfHero = objDetInGivenPath(pObj.nPathID);/// objects in current path of Hero
				// The AI list is built only when an AI player exists, and it uses the AI's own
				// path index, which can differ from the hero's.
				if(CALVILIO_GameView.pHero.isAIplayerAvailable){
				   	CALVILIO_AIPlayer.ObjListInCurPathOfAIPlayer=objDetInGivenPath(CALVILIO_AIPlayer.AI_PlayerObj.currentPathIndex);
				}
                break;
            case(10): 
				// Mission items are pruned only in game mode 1 and only for mission types 0, 5 and
				// 3, the same types that case 11 selects mission placements for.
				if(CALVILIO_GameView.pHero.nGameMode==1){
					if(CALVILIO_GameView.pHero.pMissionData.nMissionType==0 || CALVILIO_GameView.pHero.pMissionData.nMissionType==5 || CALVILIO_GameView.pHero.pMissionData.nMissionType==3){
						removingTimeExceeded_missionItemDatas();
					}
				}
				// Coins go through the same age, path and player-crossed rules as dynamic objects.
				RemoveTimeExceeded_DynamiObj(ref pObj.pCoinDatas);
                break;
            // Ordinary coin placement always runs; the mission-specific placement below adds to it
            // in game mode 1.
            case(11): Coin_PlacingInfoSel(nAdjPIDs, false);
				if(CALVILIO_GameView.pHero.nGameMode==1){
					if(CALVILIO_GameView.pHero.pMissionData.nMissionType==0){
						// Inner item type 0 reuses the coin placement with its flag set, while any
						// other inner type places the collection items in obstacles.
						if(CALVILIO_GameView.pHero.pMissionData.nCollectionInnerItemType==0){
							Coin_PlacingInfoSel(nAdjPIDs, true);
						}else if(CALVILIO_GameView.pHero.pMissionData.nCollectionInnerItemType!=0){
							CollectionObjPlacementInObjstacles(nAdjPIDs);
						}
					}else if(CALVILIO_GameView.pHero.pMissionData.nMissionType==5){
						CollectionObjPlacementInObjstacles(nAdjPIDs);
					}else if(CALVILIO_GameView.pHero.pMissionData.nMissionType==3){
						// Word-formation style placement takes its chance of placing and its count
						// per 20 meters from the mission data.
						WF_CharPlacementSel(nAdjPIDs,
							CALVILIO_GameView.pHero.pMissionData.nWF_OringinalCharPlacingProb,
							CALVILIO_GameView.pHero.pMissionData.nWF_NoOfCharPer_20Meters);
					}
				}
				
                break;
            case(12): 
				// Collection items are destroyed and rebuilt from missionObj_PlacedDetails only
				// for mission types 0 and 5.
				if(CALVILIO_GameView.pHero.nGameMode==1){
					if(CALVILIO_GameView.pHero.pMissionData.nMissionType==0 || CALVILIO_GameView.pHero.pMissionData.nMissionType==5){
						CALVILIO_ObjPlacing.collectionItemsDestruction();
						CALVILIO_ObjPlacing.CollectionItemPlacing(ref pObj.missionObj_PlacedDetails);
						if(CALVILIO_GameView.pHero.pMissionData.nMissionType==0
							&& CALVILIO_GameView.pHero.pMissionData.nCollectionInnerItemType==0){
							// Only collection items placed through the coin route (mission type 0,
							// inner type 0) get the coin rotation.
							CALVILIO_ObjPlacing.Rotate_CollectionItems_Coins ();
						}
					}
				}
				// Coins are destroyed, rebuilt from pCoinDatas and rotated in every mode, after
				// any mission items.
				CALVILIO_ObjPlacing.Coin_Destruction();
				CALVILIO_ObjPlacing.Coin_Placing(ref pObj.pCoinDatas);
				CALVILIO_ObjPlacing.Rotation_Coin();
                break;
            // Special powers run prune, select and place in one step, unlike the other object
            // kinds, which spread these over several cases.
            case(13): removingTimeExceeded_SplPowersDatas();
                splPowersInfoSelection(nAdjPIDs);
                CALVILIO_ObjPlacing.splPowersPlacing(ref pObj.splPowersObj_PlacedDetails);
                break;
            // The surprise AI player data is chosen by the hero object, not by this class.
            case(14): CALVILIO_GameView.pHero.SurpriseAIPlayerDataSelection();
                break;
        }
	}

    /// <summary>
    /// Empties the dynamic, static and moving lists and destroys their scene objects. Unless
    /// bDestroyOnlyObjstacles is true, it also empties coins, mission items, special powers and
    /// pattern-based trap details. With the flag set, those lists and the hero's extra game objects
    /// are left as they are.
    /// </summary>
    public void DestroyAllTypesofObjects(bool bDestroyOnlyObjstacles = false)
    {
        //Dynamic Objects
        pObj.objFrDraw.Clear();
        CALVILIO_ObjPlacing.objDestruction();

        //Static Objects
        pObj.staticObj_PlacedDetails.Clear();
        // With the static list empty, this call only runs its reset pass: objects whose names end
        // in CALVILIO_Constants.Cap are activated and all others are silenced and deactivated.
        Enable_PlacedStaticObjects();

        //Moving Objects
        pObj.movingObj.Clear();
        CALVILIO_MovingObjPlacing.MovObjDestruction();

        if (!bDestroyOnlyObjstacles)
        {
            //Coins
            pObj.pCoinDatas.Clear();
            CALVILIO_ObjPlacing.Coin_Destruction();

            //Mission items
            pObj.missionObj_PlacedDetails.Clear();
            CALVILIO_ObjPlacing.collectionItemsDestruction();

            //Special Powers
            pObj.splPowersObj_PlacedDetails.Clear();
            CALVILIO_ObjPlacing.splPowersobjDestruction();

            pObj.patternBasedTrapItemsDetails.Clear();
            // Glow objects are destroyed together with the pattern-based trap details, which are
            // cleared just above.
            CALVILIO_ObjPlacing.glowObjDestruction();

        }

        // The hero is checked for null only here; the other methods in this class use pHero
        // without a check.
        if (CALVILIO_GameView.pHero != null && !bDestroyOnlyObjstacles)
        {
            CALVILIO_GameView.pHero.destroyUnwantedGameobjects();
        }
    }

    /// <summary>
    /// Prunes only vehicle entries (objType 3), walking backward so RemoveAt does not shift entries
    /// that have not yet been visited.
    /// </summary>
    public void RemoveTimeExceeded_Vehicles(ref List<CALVILIO_ObjInfo> datas){
		for(int i = datas.Count-1; i >= 0 ; i--){
			if(datas[i].objType==3){
				int pID = datas[i].nPathId;
				// A vehicle that has crossed onto another path is judged by its destination path
				// instead of the path it was placed on.
				if(datas[i].bVehicleCrossedCurPath){
					pID = datas[i].VehicleDestPathID;
				}
				// Vehicles on the current or an adjacent path are always kept, however long ago
				// they arrived.
				if(pID==currentPathIndex || nAdjPIDs.Contains(pID)){
					continue;
				}
				// Removes a vehicle 5 seconds after it reached its target, for example one that
				// arrived at 100 s is removed at 105.1 s. It also removes one that was never
				// initialised, never moved and has no reach time recorded.
				if((datas[i].bvehicleReachd && Time.timeSinceLevelLoad - datas[i].VehicleReachTime > 5f)
				|| (!datas[i].bdataInit && !datas[i].bvehicleMoveEnabled && datas[i].VehicleReachTime==0)){
					datas.RemoveAt(i);
				}
			}
		}
	}

    /// <summary>
    /// Considers only entries with objPlaceType 0; other static place types are never pruned by
    /// age.
    /// </summary>
    public void RemoveTimeExceeded_StaticObj(){

		for(int i=pObj.staticObj_PlacedDetails.Count-1;i>=0;i--){
			if(pObj.staticObj_PlacedDetails[i].objPlaceType==0){
				if(nAdjPIDs.Contains(pObj.staticObj_PlacedDetails[i].nPathId) || pObj.staticObj_PlacedDetails[i].nPathId==currentPathIndex){
					continue;
				}
				// Age is measured from level load. An entry placed at 30 s with fLifeTime 20 is
				// removed only once the time exceeds 50 s and the entry is off the current and
				// adjacent paths.
				if(Time.timeSinceLevelLoad-pObj.staticObj_PlacedDetails[i].fObjPlacedTime>pObj.staticObj_PlacedDetails[i].fLifeTime){
					pObj.staticObj_PlacedDetails.RemoveAt(i);
				}
			}
		}
	}

	public void Enable_PlacedStaticObjects(){
		// The reset pass runs over the whole array on every call, so any object not matched below
		// ends up in its reset state.
		for(int i=0;i<pObj.StaticGameObjectsArray.Length;i++){
            if (pObj.StaticGameObjectsArray[i].name.EndsWith(CALVILIO_Constants.Cap))
            {
                pObj.StaticGameObjectsArray[i].SetActive(true);
            }
            else
            {
                // Every object without the Cap suffix is expected to carry an AudioSource;
                // GetComponent returns null when it is missing, and the Stop call then throws.
                pObj.StaticGameObjectsArray[i].GetComponent<AudioSource>().Stop();
                pObj.StaticGameObjectsArray[i].SetActive(false);
            }
		}
		// Entries marked bDisabled are skipped and their objects stay in the reset state.
		for(int i=0;i<pObj.staticObj_PlacedDetails.Count;i++){
			if(!pObj.staticObj_PlacedDetails[i].bDisabled){
				for(int j=0;j<pObj.StaticGameObjectsArray.Length;j++){

					// objID/100 is integer division, so IDs 300 to 399 take this branch. Each
					// entry stops at its first matching object. For such an ID, whichever of the
					// capped and the plain object comes first in the array is the only one
					// handled.
					if((pObj.staticObj_PlacedDetails[i].objID/100==3) && pObj.StaticGameObjectsArray[j].name.Equals(pObj.staticObj_PlacedDetails[i].objName+CALVILIO_Constants.Cap)){
						pObj.StaticGameObjectsArray[j].SetActive(false);
						break;
					}else if(pObj.StaticGameObjectsArray[j].name.Equals(pObj.staticObj_PlacedDetails[i].objName)){
						pObj.StaticGameObjectsArray[j].SetActive(true);
                        // The looping sound of an enabled object plays only when pHero.nSound is
                        // 0.
                        if (CALVILIO_GameView.pHero.nSound == 0)
                        {
                            pObj.StaticGameObjectsArray[j].GetComponent<AudioSource>().Play();
                        }
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// objDetInGivenPath collects the info of all placed static, dynamic, moving, mission and special power objects that lie in the given path.
	/// </summary>
	public List<CALVILIO_ObjInfo> objDetInGivenPath(int pid){
		// Returns new CALVILIO_ObjInfo instances built from the fields, so editing the result does
		// not change the placed lists.
		List<CALVILIO_ObjInfo>	ObjDetInCurPath				= new List<CALVILIO_ObjInfo>();
		// Results are appended in a fixed order: static, dynamic, moving, mission, then special
		// powers. Coins and pattern-based trap details are not included.
		for(int i=0;i<pObj.staticObj_PlacedDetails.Count;i++){
			if(pid==pObj.staticObj_PlacedDetails[i].nPathId){
				ObjDetInCurPath.Add(new CALVILIO_ObjInfo(pObj.staticObj_PlacedDetails[i].objPlaceType,
													pObj.staticObj_PlacedDetails[i].nPathId,
													pObj.staticObj_PlacedDetails[i].fDistFrmStrtPnt,
													pObj.staticObj_PlacedDetails[i].fOffset,
													pObj.staticObj_PlacedDetails[i].ObjPos,
													pObj.staticObj_PlacedDetails[i].objRot,
													pObj.staticObj_PlacedDetails[i].objID,
													pObj.staticObj_PlacedDetails[i].objType,
													pObj.staticObj_PlacedDetails[i].objName,
													pObj.staticObj_PlacedDetails[i].fLength,
													pObj.staticObj_PlacedDetails[i].fWidth,
													pObj.staticObj_PlacedDetails[i].fHeight,
													pObj.staticObj_PlacedDetails[i].fHeight1,
													pObj.staticObj_PlacedDetails[i].bplyrCrsd,
													pObj.staticObj_PlacedDetails[i].fObjPlacedTime,
													pObj.staticObj_PlacedDetails[i].fLifeTime,
													pObj.staticObj_PlacedDetails[i].fMinDstBwObj,
													pObj.staticObj_PlacedDetails[i].bDisabled)
							);
			}	
		}
		for(int i=0;i<pObj.objFrDraw.Count;i++){
			if(pid==pObj.objFrDraw[i].nPathId){
				ObjDetInCurPath.Add(new CALVILIO_ObjInfo(pObj.objFrDraw[i].objPlaceType,
													pObj.objFrDraw[i].nPathId,
													pObj.objFrDraw[i].fDistFrmStrtPnt,
													pObj.objFrDraw[i].fOffset,
													pObj.objFrDraw[i].ObjPos,
													pObj.objFrDraw[i].objRot,
													pObj.objFrDraw[i].objID,
													pObj.objFrDraw[i].objType,
													pObj.objFrDraw[i].objName,
													pObj.objFrDraw[i].fLength,
													pObj.objFrDraw[i].fWidth,
													pObj.objFrDraw[i].fHeight,
													pObj.objFrDraw[i].fHeight1,
													pObj.objFrDraw[i].bplyrCrsd,
													pObj.objFrDraw[i].fObjPlacedTime,
													pObj.objFrDraw[i].fLifeTime,
													pObj.objFrDraw[i].fMinDstBwObj,
													pObj.objFrDraw[i].bDisabled)
							);
			}
		}
		// A moving object is matched by its destination path once bVehicleCrossedCurPath is set,
		// and by its own path before that.
		for(int i=0;i<pObj.movingObj.Count;i++){
			int pID = pObj.movingObj[i].nPathId;
			if(pObj.movingObj[i].bVehicleCrossedCurPath){
				pID = pObj.movingObj[i].VehicleDestPathID;
			}
			if(pid==pID){
				if(!pObj.movingObj[i].bVehicleCrossedCurPath){
					// For a vehicle still on its own path, the copy keeps nPathId and bTravRev;
					// the three trailing arguments are always 0, 0 and 3.
					ObjDetInCurPath.Add(new CALVILIO_ObjInfo(pObj.movingObj[i].fVechicleSpeed,
														pObj.movingObj[i].objPlaceType,
														pObj.movingObj[i].nPathId,
														pObj.movingObj[i].fOffset,
														pObj.movingObj[i].ObjPos,
														pObj.movingObj[i].objRot,
														pObj.movingObj[i].objID,
														pObj.movingObj[i].objType,
														pObj.movingObj[i].objName,
														pObj.movingObj[i].fLength,
														pObj.movingObj[i].fWidth,
														pObj.movingObj[i].fHeight,
														pObj.movingObj[i].fHeight1,
														pObj.movingObj[i].bvehicleMoveEnabled,
														pObj.movingObj[i].bvehicleReachd,
														pObj.movingObj[i].bdataInit,
														pObj.movingObj[i].CurPointID,
														pObj.movingObj[i].VehicleDestPos,
														pObj.movingObj[i].VehicleAnimPoint,
														pObj.movingObj[i].VehicleDestPathID,
														pObj.movingObj[i].NextPointID,
														pObj.movingObj[i].bTravRev,
														pObj.movingObj[i].NoOfTarReached,
														pObj.movingObj[i].VehicleDestPathCurPointID,
														pObj.movingObj[i].bVehicleDestPathTravRev,
														pObj.movingObj[i].bVehicleCrossedCurPath,
														pObj.movingObj[i].VehicleDestPathNextPntID,
														pObj.movingObj[i].fDistFrmStrtPnt,
														0f,
														0f,
														3f)
                        );
                }
                else
                {
					// For a vehicle that has crossed, the copy takes VehicleDestPathID as its path
					// and bVehicleDestPathTravRev in place of bTravRev, so readers see it as an
					// object of the destination path.
					ObjDetInCurPath.Add(new CALVILIO_ObjInfo(pObj.movingObj[i].fVechicleSpeed,
														pObj.movingObj[i].objPlaceType,
														pObj.movingObj[i].VehicleDestPathID,
														pObj.movingObj[i].fOffset,
														pObj.movingObj[i].ObjPos,
														pObj.movingObj[i].objRot,
														pObj.movingObj[i].objID,
														pObj.movingObj[i].objType,
														pObj.movingObj[i].objName,
														pObj.movingObj[i].fLength,
														pObj.movingObj[i].fWidth,
														pObj.movingObj[i].fHeight,
														pObj.movingObj[i].fHeight1,
														pObj.movingObj[i].bvehicleMoveEnabled,
														pObj.movingObj[i].bvehicleReachd,
														pObj.movingObj[i].bdataInit,
														pObj.movingObj[i].CurPointID,
														pObj.movingObj[i].VehicleDestPos,
														pObj.movingObj[i].VehicleAnimPoint,
														pObj.movingObj[i].VehicleDestPathID,
														pObj.movingObj[i].NextPointID,
														pObj.movingObj[i].bVehicleDestPathTravRev,
														pObj.movingObj[i].NoOfTarReached,
														pObj.movingObj[i].VehicleDestPathCurPointID,
														pObj.movingObj[i].bVehicleDestPathTravRev,
														pObj.movingObj[i].bVehicleCrossedCurPath,
														pObj.movingObj[i].VehicleDestPathNextPntID,
														pObj.movingObj[i].fDistFrmStrtPnt,
														0f,
														0f,
														3f)
                        );
                }
            }
		}
		for(int i=0;i<pObj.missionObj_PlacedDetails.Count;i++){
			if(pid==pObj.missionObj_PlacedDetails[i].nPathId){
				ObjDetInCurPath.Add(new CALVILIO_ObjInfo(pObj.missionObj_PlacedDetails[i].objPlaceType,
													pObj.missionObj_PlacedDetails[i].nPathId,
													pObj.missionObj_PlacedDetails[i].fDistFrmStrtPnt,
													pObj.missionObj_PlacedDetails[i].fOffset,
													pObj.missionObj_PlacedDetails[i].ObjPos,
													pObj.missionObj_PlacedDetails[i].objRot,
													pObj.missionObj_PlacedDetails[i].objID,
													pObj.missionObj_PlacedDetails[i].objType,
													pObj.missionObj_PlacedDetails[i].objName,
													pObj.missionObj_PlacedDetails[i].fLength,
													pObj.missionObj_PlacedDetails[i].fWidth,
													pObj.missionObj_PlacedDetails[i].fHeight,
													pObj.missionObj_PlacedDetails[i].fHeight1,
													pObj.missionObj_PlacedDetails[i].bplyrCrsd,
													pObj.missionObj_PlacedDetails[i].fObjPlacedTime,
													pObj.missionObj_PlacedDetails[i].fLifeTime,
													pObj.missionObj_PlacedDetails[i].fMinDstBwObj,
													pObj.missionObj_PlacedDetails[i].bDisabled)
							);
			}			
		}
		for(int i=0;i<pObj.splPowersObj_PlacedDetails.Count;i++){
			if(pid==pObj.splPowersObj_PlacedDetails[i].nPathId){
				ObjDetInCurPath.Add(new CALVILIO_ObjInfo(pObj.splPowersObj_PlacedDetails[i].objPlaceType,
													pObj.splPowersObj_PlacedDetails[i].nPathId,
													pObj.splPowersObj_PlacedDetails[i].fDistFrmStrtPnt,
													pObj.splPowersObj_PlacedDetails[i].fOffset,
													pObj.splPowersObj_PlacedDetails[i].ObjPos,
													pObj.splPowersObj_PlacedDetails[i].objRot,
													pObj.splPowersObj_PlacedDetails[i].objID,
													pObj.splPowersObj_PlacedDetails[i].objType,
													pObj.splPowersObj_PlacedDetails[i].objName,
													pObj.splPowersObj_PlacedDetails[i].fLength,
													pObj.splPowersObj_PlacedDetails[i].fWidth,
													pObj.splPowersObj_PlacedDetails[i].fHeight,
													pObj.splPowersObj_PlacedDetails[i].fHeight1,
													pObj.splPowersObj_PlacedDetails[i].bplyrCrsd,
													pObj.splPowersObj_PlacedDetails[i].fObjPlacedTime,
													pObj.splPowersObj_PlacedDetails[i].fLifeTime,
													pObj.splPowersObj_PlacedDetails[i].fMinDstBwObj,
													pObj.splPowersObj_PlacedDetails[i].bDisabled)
							);
			}			
		}
        // A path with no objects yields an empty list, never null.
        return ObjDetInCurPath;
    }

    /// <summary>
    /// Gathers the same objects as objDetInGivenPath into the preallocated array pObj.obj instead
    /// of a new list. Readers must use nTotObjinCurPath as the count, because slots beyond it keep
    /// stale entries from earlier calls.
    /// </summary>
    public void objDetInCurPath(int pid)
    {
        // ind is both the next free slot and the running total; it is shared across all five
        // passes.
        int ind = 0;
        for (int i = 0; i < pObj.staticObj_PlacedDetails.Count; i++)
        {
            if (pid == pObj.staticObj_PlacedDetails[i].nPathId)
            {
                // pObj.obj must hold every match for the path; one match more than its length
                // throws IndexOutOfRangeException.
                pObj.obj[ind] = new CALVILIO_ObjInfo(pObj.staticObj_PlacedDetails[i].objPlaceType,
                                                    pObj.staticObj_PlacedDetails[i].nPathId,
                                                    pObj.staticObj_PlacedDetails[i].fDistFrmStrtPnt,
                                                    pObj.staticObj_PlacedDetails[i].fOffset,
                                                    pObj.staticObj_PlacedDetails[i].ObjPos,
                                                    pObj.staticObj_PlacedDetails[i].objRot,
                                                    pObj.staticObj_PlacedDetails[i].objID,
                                                    pObj.staticObj_PlacedDetails[i].objType,
                                                    pObj.staticObj_PlacedDetails[i].objName,
                                                    pObj.staticObj_PlacedDetails[i].fLength,
                                                    pObj.staticObj_PlacedDetails[i].fWidth,
                                                    pObj.staticObj_PlacedDetails[i].fHeight,
                                                    pObj.staticObj_PlacedDetails[i].fHeight1,
                                                    pObj.staticObj_PlacedDetails[i].bplyrCrsd,
                                                    pObj.staticObj_PlacedDetails[i].fObjPlacedTime,
                                                    pObj.staticObj_PlacedDetails[i].fLifeTime,
                                                    pObj.staticObj_PlacedDetails[i].fMinDstBwObj,
                                                    pObj.staticObj_PlacedDetails[i].bDisabled
                        );
                ind++;
            }
        }
        for (int i = 0; i < pObj.objFrDraw.Count; i++)
        {
            if (pid == pObj.objFrDraw[i].nPathId)
            {
                pObj.obj[ind] = new CALVILIO_ObjInfo(pObj.objFrDraw[i].objPlaceType,
                                                    pObj.objFrDraw[i].nPathId,
                                                    pObj.objFrDraw[i].fDistFrmStrtPnt,
                                                    pObj.objFrDraw[i].fOffset,
                                                    pObj.objFrDraw[i].ObjPos,
                                                    pObj.objFrDraw[i].objRot,
                                                    pObj.objFrDraw[i].objID,
                                                    pObj.objFrDraw[i].objType,
                                                    pObj.objFrDraw[i].objName,
                                                    pObj.objFrDraw[i].fLength,
                                                    pObj.objFrDraw[i].fWidth,
                                                    pObj.objFrDraw[i].fHeight,
                                                    pObj.objFrDraw[i].fHeight1,
                                                    pObj.objFrDraw[i].bplyrCrsd,
                                                    pObj.objFrDraw[i].fObjPlacedTime,
                                                    pObj.objFrDraw[i].fLifeTime,
                                                    pObj.objFrDraw[i].fMinDstBwObj,
                                                    pObj.objFrDraw[i].bDisabled
                        );
                ind++;
            }
        }
        for (int i = 0; i < pObj.movingObj.Count; i++)
        {
            int pID = pObj.movingObj[i].nPathId;
            if (pObj.movingObj[i].bVehicleCrossedCurPath)
            {
                pID = pObj.movingObj[i].VehicleDestPathID;
            }
            if (pid == pID)
            {
                if (!pObj.movingObj[i].bVehicleCrossedCurPath)
                {
                    // Same field mapping as the non-crossed branch of objDetInGivenPath.
                    pObj.obj[ind] = new CALVILIO_ObjInfo(pObj.movingObj[i].fVechicleSpeed,
                                                        pObj.movingObj[i].objPlaceType,
                                                        pObj.movingObj[i].nPathId,
                                                        pObj.movingObj[i].fOffset,
                                                        pObj.movingObj[i].ObjPos,
                                                        pObj.movingObj[i].objRot,
                                                        pObj.movingObj[i].objID,
                                                        pObj.movingObj[i].objType,
                                                        pObj.movingObj[i].objName,
                                                        pObj.movingObj[i].fLength,
                                                        pObj.movingObj[i].fWidth,
                                                        pObj.movingObj[i].fHeight,
                                                        pObj.movingObj[i].fHeight1,
                                                        pObj.movingObj[i].bvehicleMoveEnabled,
                                                        pObj.movingObj[i].bvehicleReachd,
                                                        pObj.movingObj[i].bdataInit,
                                                        pObj.movingObj[i].CurPointID,
                                                        pObj.movingObj[i].VehicleDestPos,
                                                        pObj.movingObj[i].VehicleAnimPoint,
                                                        pObj.movingObj[i].VehicleDestPathID,
                                                        pObj.movingObj[i].NextPointID,
                                                        pObj.movingObj[i].bTravRev,
                                                        pObj.movingObj[i].NoOfTarReached,
                                                        pObj.movingObj[i].VehicleDestPathCurPointID,
                                                        pObj.movingObj[i].bVehicleDestPathTravRev,
                                                        pObj.movingObj[i].bVehicleCrossedCurPath,
                                                        pObj.movingObj[i].VehicleDestPathNextPntID,
                                                        pObj.movingObj[i].fDistFrmStrtPnt,
                                                        0f,
                                                        0f,
                                                        3f
                        );
                }
                else
                {
                    // Same field mapping as the crossed branch of objDetInGivenPath.
                    pObj.obj[ind] = new CALVILIO_ObjInfo(pObj.movingObj[i].fVechicleSpeed,
                                                        pObj.movingObj[i].objPlaceType,
                                                        pObj.movingObj[i].VehicleDestPathID,
                                                        pObj.movingObj[i].fOffset,
                                                        pObj.movingObj[i].ObjPos,
                                                        pObj.movingObj[i].objRot,
                                                        pObj.movingObj[i].objID,
                                                        pObj.movingObj[i].objType,
                                                        pObj.movingObj[i].objName,
                                                        pObj.movingObj[i].fLength,
                                                        pObj.movingObj[i].fWidth,
                                                        pObj.movingObj[i].fHeight,
                                                        pObj.movingObj[i].fHeight1,
                                                        pObj.movingObj[i].bvehicleMoveEnabled,
                                                        pObj.movingObj[i].bvehicleReachd,
                                                        pObj.movingObj[i].bdataInit,
                                                        pObj.movingObj[i].CurPointID,
                                                        pObj.movingObj[i].VehicleDestPos,
                                                        pObj.movingObj[i].VehicleAnimPoint,
                                                        pObj.movingObj[i].VehicleDestPathID,
                                                        pObj.movingObj[i].NextPointID,
                                                        pObj.movingObj[i].bVehicleDestPathTravRev,
                                                        pObj.movingObj[i].NoOfTarReached,
                                                        pObj.movingObj[i].VehicleDestPathCurPointID,
                                                        pObj.movingObj[i].bVehicleDestPathTravRev,
                                                        pObj.movingObj[i].bVehicleCrossedCurPath,
                                                        pObj.movingObj[i].VehicleDestPathNextPntID,
                                                        pObj.movingObj[i].fDistFrmStrtPnt,
                                                        0f,
                                                        0f,
                                                        3f
                        );
                }
                ind++;
            }
        }
        for (int i = 0; i < pObj.missionObj_PlacedDetails.Count; i++)
        {
            if (pid == pObj.missionObj_PlacedDetails[i].nPathId)
            {
                pObj.obj[ind] = new CALVILIO_ObjInfo(pObj.missionObj_PlacedDetails[i].objPlaceType,
                                                    pObj.missionObj_PlacedDetails[i].nPathId,
                                                    pObj.missionObj_PlacedDetails[i].fDistFrmStrtPnt,
                                                    pObj.missionObj_PlacedDetails[i].fOffset,
                                                    pObj.missionObj_PlacedDetails[i].ObjPos,
                                                    pObj.missionObj_PlacedDetails[i].objRot,
                                                    pObj.missionObj_PlacedDetails[i].objID,
                                                    pObj.missionObj_PlacedDetails[i].objType,
                                                    pObj.missionObj_PlacedDetails[i].objName,
                                                    pObj.missionObj_PlacedDetails[i].fLength,
                                                    pObj.missionObj_PlacedDetails[i].fWidth,
                                                    pObj.missionObj_PlacedDetails[i].fHeight,
                                                    pObj.missionObj_PlacedDetails[i].fHeight1,
                                                    pObj.missionObj_PlacedDetails[i].bplyrCrsd,
                                                    pObj.missionObj_PlacedDetails[i].fObjPlacedTime,
                                                    pObj.missionObj_PlacedDetails[i].fLifeTime,
                                                    pObj.missionObj_PlacedDetails[i].fMinDstBwObj,
                                                    pObj.missionObj_PlacedDetails[i].bDisabled
                        );
                ind++;
            }
        }
        for (int i = 0; i < pObj.splPowersObj_PlacedDetails.Count; i++)
        {
            if (pid == pObj.splPowersObj_PlacedDetails[i].nPathId)
            {
                pObj.obj[ind] = new CALVILIO_ObjInfo(pObj.splPowersObj_PlacedDetails[i].objPlaceType,
                                                    pObj.splPowersObj_PlacedDetails[i].nPathId,
                                                    pObj.splPowersObj_PlacedDetails[i].fDistFrmStrtPnt,
                                                    pObj.splPowersObj_PlacedDetails[i].fOffset,
                                                    pObj.splPowersObj_PlacedDetails[i].ObjPos,
                                                    pObj.splPowersObj_PlacedDetails[i].objRot,
                                                    pObj.splPowersObj_PlacedDetails[i].objID,
                                                    pObj.splPowersObj_PlacedDetails[i].objType,
                                                    pObj.splPowersObj_PlacedDetails[i].objName,
                                                    pObj.splPowersObj_PlacedDetails[i].fLength,
                                                    pObj.splPowersObj_PlacedDetails[i].fWidth,
                                                    pObj.splPowersObj_PlacedDetails[i].fHeight,
                                                    pObj.splPowersObj_PlacedDetails[i].fHeight1,
                                                    pObj.splPowersObj_PlacedDetails[i].bplyrCrsd,
                                                    pObj.splPowersObj_PlacedDetails[i].fObjPlacedTime,
                                                    pObj.splPowersObj_PlacedDetails[i].fLifeTime,
                                                    pObj.splPowersObj_PlacedDetails[i].fMinDstBwObj,
                                                    pObj.splPowersObj_PlacedDetails[i].bDisabled
                        );
                ind++;
            }
        }
        // Written last, so the count stays stale if any pass throws.
        pObj.nTotObjinCurPath = ind;
    }

    /// <summary>
    /// Walks backward so RemoveAt is safe during the loop. Types 7 and 8 follow player-crossing
    /// rules. All other types follow age rules with a protected-path exemption.
    /// </summary>
    public void RemoveTimeExceeded_DynamiObj(ref List<CALVILIO_ObjInfo> datas)
    {
        for (int i = datas.Count - 1; i >= 0; i--)
        {
            if (datas[i].objType != 7 && datas[i].objType != 8)
            {
                // Entries on the current or an adjacent path, and every entry with objPlaceType 0,
                // are never removed by age.
                if (nAdjPIDs.Contains(datas[i].nPathId) || datas[i].nPathId == currentPathIndex || (datas[i].objPlaceType == 0))
                {
                    continue;
                }
                // An entry placed at 40 s with fLifeTime 15 becomes removable after 55 s.
                if (Time.timeSinceLevelLoad - datas[i].fObjPlacedTime > datas[i].fLifeTime)
                {
                    // A type 6 entry is kept past its lifetime while it sits at
                    // ThrowObj_Placed_Pos and the hero's picked flag is set.
                    if (datas[i].objType == 6 && datas[i].ObjPos == CALVILIO_Objects.ThrowObj_Placed_Pos && CALVILIO_Hero.bThrwObjPicked)
                    {
                        continue;
                    }
                    datas.RemoveAt(i);
                }
            }
            else if (datas[i].objType == 7 || datas[i].objType == 8)
            {
                // On the current path, or with place type 0, a type 7 or 8 entry is removed only
                // once the player has crossed it. Adjacent paths get no such exemption.
                if (datas[i].nPathId == currentPathIndex || (datas[i].objPlaceType == 0))
                {
                    if (datas[i].bplyrCrsd)
                    {
                        datas.RemoveAt(i);
                    }
                }
                else if (Time.timeSinceLevelLoad - datas[i].fObjPlacedTime > datas[i].fLifeTime || datas[i].bplyrCrsd)
                {
                    // Elsewhere a type 7 or 8 entry goes when it expires or once it has been
                    // crossed, whichever comes first.
                    datas.RemoveAt(i);
                }
            }
        }
    }

	// ******************************** Dynamic Object Placing Functions **********************************

	private void objDiffcultySelection(){
		// The check uses <= 100 before adding 3, so the probability can end at 101, 102 or 103.
		// Elapsed time is measured in CALVILIO_Hero.startFrame units against the last raise stored
		// in fTimeFrObjDiffculty.
		if((CALVILIO_Hero.startFrame - CALVILIO_Hero.fTimeFrObjDiffculty > 20) && (CALVILIO_Constants.nDynamicObj_PlacingProb <= 100)){
			CALVILIO_Constants.nDynamicObj_PlacingProb+=3;
			// Raises the enable weight of the static object kind stored at index 2 of the
			// probability array.
			CALVILIO_Constants.nValArrForEachStaticObjEnableProbability[2]+=2;
			// The cumulative weights are recomputed straight after the change, so later weighted
			// picks use the new weight.
			CumulativeProbCalc();
			// The random threshold is rebuilt from the new dynamic probability plus a constant
			// offset.
			CALVILIO_Constants.fRandValFrObjPlacing=(CALVILIO_Constants.fInitRandValfrObjPlacing/CALVILIO_Constants.nDynamicObj_PlacingProb)+CALVILIO_Constants.nConsValFrRandValSelection;
			// Restarting the timer from the current frame means the next raise needs another 20
			// units to pass.
			CALVILIO_Hero.fTimeFrObjDiffculty=CALVILIO_Hero.startFrame;
		}
	}

	/// <summary>
	/// Sums three remainders, from 0 to 88, from 0 to 9348 and from 0 to 98178. The result lies in
	/// 0 to 107612. Next never returns a negative number, so none of the remainders can be
	/// negative.
	/// </summary>
	private int getRandomNumber(){
		System.Random rnd =new System.Random();
		int randNo = rnd.Next()%89;
		randNo=randNo+(rnd.Next()%9349);
		randNo=randNo+(rnd.Next()%98179);
		return (int)randNo;
	}

	/// <summary>
	/// Same sum as the parameterless overload, reduced modulo maxRange. For a positive maxRange the
	/// result lies in 0 to maxRange-1, and a maxRange of 0 throws DivideByZeroException.
	/// </summary>
	public int getRandomNumber(int maxRange){
		System.Random rnd =new System.Random();
		int randNo = rnd.Next()%89;
		randNo=randNo+(rnd.Next()%9349);
		randNo=randNo+(rnd.Next()%98179);
        randNo = randNo%maxRange;
		return (int)randNo;
	}

	/// <summary>
	/// Draws weighted random rows until one passes the location, mission and helipad filters, then
	/// returns its data row index. At least one row must be able to pass for the path and mission,
	/// or the loop never ends.
	/// </summary>
	public int DynObjSeletion(int PathID){
		int DynamicObjIndex=-1;
		int RandOccurence=0;
		while(DynamicObjIndex==-1){
			RandOccurence=0;
            // The integer Range excludes its maximum, so anyRand runs from 0 to
            // nSumOfProb_DynamicObj - 1.
            int anyRand = UnityEngine.Random.Range(0, CALVILIO_Constants.nSumOfProb_DynamicObj);
			// The number of dynamic rows is the total object count minus the moving objects, the
			// energy items and the static objects.
			for(int j=0;j<(CALVILIO_FileReading.nobjLen-CALVILIO_Constants.nNoOfMovingObj-CALVILIO_Constants.nNoOfEnergyItems-pObj.staticObj_TotalDetails.Count);j++)
			{
				RandOccurence=RandOccurence+pObj.DynamicObjIndexBasedProbability[j,3];
				// Column 3 of each row holds its weight. With weights 10, 30 and 60 and anyRand
				// 25, the running sum goes 10 and then 40, so the second row is picked. Because
				// the test is >=, a draw of 0 always picks the first row.
				if(RandOccurence>=anyRand)
				{
					// Column 0 maps the weighted row to its index in CALVILIO_FileReading.data.
					int Cubeindex=pObj.DynamicObjIndexBasedProbability[j,0];
					string anyString=CALVILIO_FileReading.data[Cubeindex];
					string[] d;
					d=anyString.Split('~');
					// Field 12 of the '~'-separated row is a string of digits, and each character
					// becomes one digit. The digit at position k flags whether the object may
					// appear in location k, so the string needs at least four characters.
					string s=d[12];
					int[] fileIndex=new int[10];
					fileIndex=s.Select (x => x - '0').ToArray();

					for(int h=0;h<1;h++){
						// pathLocation of the path chooses which flag to test; any location
						// outside 0 to 3 leaves the index at -1 and forces another draw.
						switch(pathLocation[PathID]){
						case 0://Other folder
							if(fileIndex[0]==1){
								DynamicObjIndex=Cubeindex;
							}
							break;
						case 1://Rural 001 folder
							if(fileIndex[1]==1){
								DynamicObjIndex=Cubeindex;
							}
							break;
						case 2://Urban 001 folder
                            if (fileIndex[2] == 1){
								DynamicObjIndex=Cubeindex;
							}
							break;
						case 3://Desert 001 folder
                            if (fileIndex[3] == 1){
								DynamicObjIndex=Cubeindex;
							}
							break;
						default:
							break;
						}

						//check for mission items, helipad ony for missions.
						if(CALVILIO_GameView.pHero.nGameMode==1){
							// Field 2 is the object type. In mission types 4, 0, 5 and 3, types 4
							// and 6 are always rejected.
							if(CALVILIO_GameView.pHero.pMissionData.nMissionType==4 || CALVILIO_GameView.pHero.pMissionData.nMissionType==0
								|| CALVILIO_GameView.pHero.pMissionData.nMissionType==5 || CALVILIO_GameView.pHero.pMissionData.nMissionType==3){
                                if ((int.Parse(d[2]) == 4) || (int.Parse(d[2]) == 6))//if mode in helipad or magBoost
                                {//helipad is in ObjType 4
									DynamicObjIndex=-1;
								}
							}else if(CALVILIO_GameView.pHero.nGameMode==1 && CALVILIO_GameView.pHero.pMissionData.nMissionType==1){
								// In mission type 1, type 4 is rejected for inner item 1 and type
								// 6 for inner item 0. Inner items 2 and 3 reject both.
								if(((int.Parse(d[2]) == 4) && (CALVILIO_GameView.pHero.pMissionData.nChallengesInnerItemType==1))
									|| ((int.Parse(d[2]) == 6) && (CALVILIO_GameView.pHero.pMissionData.nChallengesInnerItemType==0))){//if mode in helipad or magBoost
									DynamicObjIndex=-1;
								}
								//if mission is collect objects handling another thing; if res type is magnet-->remove magBoost completely and helipad partly.
								//if res tyep is magBoost-->remove magnet completely helipad partly
								if((CALVILIO_GameView.pHero.pMissionData.nChallengesInnerItemType==3 && (int.Parse(d[2])==4 || int.Parse(d[2])==6))
									|| (CALVILIO_GameView.pHero.pMissionData.nChallengesInnerItemType==2 && (int.Parse(d[2])==4 || int.Parse(d[2])==6))){
									DynamicObjIndex=-1;
								}
							}
						}
						if(int.Parse(d[2]) == 4 ) // helipod
						{
                            if ((PathID == 4) || (PathID == 5) || (PathID == 25))
							{
                                // On paths 4, 5 and 25, a type 4 object survives only when the
                                // draw is 0, 1 or 2, which is 3 draws out of 100.
                                if (UnityEngine.Random.Range(0, 100) > 2)//Restricting to place in the first 250
								{
									DynamicObjIndex=-1;
								}
							}
						}
					}
					// The scan always stops at the first row whose running sum reaches anyRand,
					// even if that row was rejected; the outer loop then draws again.
					break;
				}
			}
		}
		// Never -1, since the loop only exits with an accepted index.
		return DynamicObjIndex;
	}

	/// <summary>
	/// Same weighted draw as DynObjSeletion, but over the energy rows and their own weight sum. It
	/// filters only by location, with no mission or helipad rules, and it repeats forever if no
	/// energy row fits the path's location.
	/// </summary>
	public int EnergyObjIndexSeletion(int PathID){
		int DynamicObjIndex=-1;
		int RandOccurence=0;
		while(DynamicObjIndex==-1){
			RandOccurence=0;
            int anyRand = UnityEngine.Random.Range(0, CALVILIO_Constants.nSumOfProb_CoinObj);
			// Only the first nNoOfEnergyItems rows of CoinObjIndexBasedProbability take part in
			// the draw.
			for(int j=0;j<CALVILIO_Constants.nNoOfEnergyItems;j++)
			{
				RandOccurence=RandOccurence+pObj.CoinObjIndexBasedProbability[j,3];
				if(RandOccurence>=anyRand)
				{
					int Cubeindex=pObj.CoinObjIndexBasedProbability[j,0];
					string anyString=CALVILIO_FileReading.data[Cubeindex];
					string[] d;
					d=anyString.Split('~');
					string s=d[12];
					int[] fileIndex=new int[10];
					fileIndex=s.Select (x => x - '0').ToArray();

					for(int h=0;h<1;h++){
						// A location outside 0 to 3 rejects every row, so the draw repeats.
						switch(pathLocation[PathID]){
						case 0://Other folder
							if(fileIndex[0]==1){
								DynamicObjIndex=Cubeindex;
							}
							break;
						case 1://Rural 001 folder
							if(fileIndex[1]==1){
								DynamicObjIndex=Cubeindex;
							}
							break;
						case 2://Urban 001 folder
                            if (fileIndex[2] == 1)
							{
								DynamicObjIndex=Cubeindex;
							}
							break;
						case 3://Desert 001 folder
                            if (fileIndex[3] == 1)
							{
								DynamicObjIndex=Cubeindex;
							}
							break;
						default:
							break;
						}
					}
					// Stops the scan at the first row whose running sum reaches anyRand, whether
					// or not its location flag passed.
					break;
				}
			}
		}
		// Holds a data row index from column 0 of the coin table, never -1.
		return DynamicObjIndex;
	}
}
