/*
 * Chooses which objects are laid out along track paths. Special-power ids come from a weighted
 * random draw that game mode and mission type then filter or override. Static objects defined for
 * a path are copied into the placed list after probability and spacing checks. Each path is then
 * walked with a cursor that lays down either recorded patterns or single objects parsed from a
 * '~'-separated data table. The methods share pObj's lists, pathLength, nPatternPlacementDetails
 * and nPatternPlacedCount, and the spacing checks call objDetInCurPath for a path before searching
 * pObj.obj with findNxtObjIdBasedDistin*.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;

public partial class CALVILIO_PathInfo
{

		/// <summary>
		/// Weighted draw over specialPowersIndexBasedProbability: column 3 holds each row's weight
		/// and column 0 the returned id. Running sums are compared with the random draw; with
		/// weights 10, 20, 30 and a draw of 25 the sums run 10 then 30, so the second row's id is
		/// chosen.
		/// </summary>
		public int specialPowerObjIndexSeletion (int PathID)
		{
				int objindex = -1;
				int nSum = 0;

				// With a zero total weight no draw is made and 72 is returned directly.
				if ((CALVILIO_Constants.nSumOfProb_SplPowersObj) == 0) {
						return (72);
				} else {
				
						// Up to 50 draws are tried. If none reaches a row, objindex stays -1, and
						// only the challenge/target branch below replaces it.
						for (int j = 0; (objindex == -1) && (j < 50); j++) {
								// The running sum restarts for every draw.
								nSum = 0;
								int prob = getRandomNumber (CALVILIO_Constants.nSumOfProb_SplPowersObj);
								for (int i = 0; i < CALVILIO_Constants.nNoOfSplPowers; i++) {
										nSum = nSum + pObj.specialPowersIndexBasedProbability [i, 3];
										if (nSum >= prob) {
												objindex = pObj.specialPowersIndexBasedProbability [i, 0];
												break;
										}
								}
						}

						// In mode 0 the listed ids are rejected, and the whole selection runs
						// again through recursion with fresh random numbers.
						if (CALVILIO_GameView.pHero.nGameMode == 0) {
								if ((objindex == 67)
										|| (objindex == 70)
										|| (objindex == 71)
										|| (objindex == 74)
										|| (objindex == 75)) {
										objindex = specialPowerObjIndexSeletion (PathID);
								}
						} else if (CALVILIO_GameView.pHero.nGameMode == 1) {

								// Mission types 0 and 5 reject a different set of ids.
								if ((CALVILIO_GameView.pHero.pMissionData.nMissionType == 0)
										|| (CALVILIO_GameView.pHero.pMissionData.nMissionType == 5)) {
										// ability mission
										if ((objindex == 67)
												|| (objindex == 68)
												|| (objindex == 69)
												|| (objindex == 70)
												|| (objindex == 71)
												|| (objindex == 76)) {
												objindex = specialPowerObjIndexSeletion (PathID);	// special Object ReSelection
										}
								} else if ((CALVILIO_GameView.pHero.pMissionData.nMissionType == 1)
										|| (CALVILIO_GameView.pHero.pMissionData.nMissionType == 2)) {
										//challenge & target mission
										if (CALVILIO_GameView.pHero.pMissionData.nMissionType == 1) {

												// Challenge missions whose inner item is coins or
												// gems always get 72 and ignore the draw. Otherwise
												// Random.Range(0,100) yields 0..99, so 68 comes up
												// 80% of the time and 72 the other 20%.
												if ((CALVILIO_GameView.pHero.pMissionData.nChallengesInnerItemType == (int)CALVILIO_Enums.Challenges_ItemIndex.eSplPowerType_Coins)
														|| (CALVILIO_GameView.pHero.pMissionData.nChallengesInnerItemType == (int)CALVILIO_Enums.Challenges_ItemIndex.eSplPowerType_Gems)) {
														objindex = 72;
												} else {
														if (UnityEngine.Random.Range (0, 100) < 80) {
																objindex = 68;
														} else {
																objindex = 72;
														}
												}
										} else {
												// Target missions ignore the draw and use the same
												// 80/20 split.
												if (UnityEngine.Random.Range (0, 100) < 80) {
														objindex = 68;
												} else {
														objindex = 72;
												}
										}
								} else if ((CALVILIO_GameView.pHero.pMissionData.nMissionType == 4)
										|| (CALVILIO_GameView.pHero.pMissionData.nMissionType == 3)) {
										// Mission types 3 and 4 reject their own set of ids and
										// redraw.
										if ((objindex == 67)
												|| (objindex == 69)
												|| (objindex == 70)
												|| (objindex == 71)
												|| (objindex == 73)
												|| (objindex == 74)) {
												objindex = specialPowerObjIndexSeletion (PathID);
										}
								}
						}
				}

				return(objindex);
		}


		/// <summary>
		/// Picks a special power for chase play from three slots in splPowers_Chase_placedObj,
		/// using the magnet, coin and shield intervals in that order. Column 0 is a placed flag
		/// (1f) and column 1 a time. This method only reads column 1 and never sets a flag to 1. It
		/// returns -1 when no slot is available.
		/// </summary>
		public int specialPowerObjIndexSeletion_Chase ()
		{
				int objindex = -1;

				// Once all three slots are flagged, every flag is cleared so the cycle starts
				// again.
				if ((CALVILIO_Constants.splPowers_Chase_placedObj [0, 0] == 1f)
						&& (CALVILIO_Constants.splPowers_Chase_placedObj [1, 0] == 1f)
						&& (CALVILIO_Constants.splPowers_Chase_placedObj [2, 0] == 1f)) {
						CALVILIO_Constants.splPowers_Chase_placedObj [0, 0] = 0f;
						CALVILIO_Constants.splPowers_Chase_placedObj [1, 0] = 0f;
						CALVILIO_Constants.splPowers_Chase_placedObj [2, 0] = 0f;
				}

				List<int> AvailableObjIndexs = new List<int> ();

				for (int i = 0; i < 3; i++) {
						if (CALVILIO_Constants.splPowers_Chase_placedObj [i, 0] == 0f) {
								float objIntervalValue = 0f;
								if (i == 0) {
										objIntervalValue = CALVILIO_Constants.Interval_Magnet;
								} else if (i == 1) {
										objIntervalValue = CALVILIO_Constants.Interval_Coin;
								} else if (i == 2) {
										objIntervalValue = CALVILIO_Constants.Interval_Shield;
								}

								// A slot is available only if it is unflagged and more than its
								// interval has passed since the time stored in column 1.
								if ((Time.time - CALVILIO_Constants.splPowers_Chase_placedObj [i, 1]) > (objIntervalValue)) {
										AvailableObjIndexs.Add (i);
								}
						}
				}

				if (AvailableObjIndexs.Count > 0) {
						// The slot is chosen uniformly among the available ones.
						int Index = UnityEngine.Random.Range (0, AvailableObjIndexs.Count);
						int selectedSlot = AvailableObjIndexs.ElementAt (Index);
						if (selectedSlot == 0) {
								objindex = 67;
						} else if (selectedSlot == 1) {
								// The coin slot splits 66/34 between ids 70 and 71.
								if (UnityEngine.Random.Range (0, 100) < 66) {
										objindex = 70;
								} else {
										objindex = 71;
								}
						} else if (selectedSlot == 2) {
								objindex = 74;
						}
				}

				return(objindex);
		}

		public void StaticObjPlacingInfoselection (List<int> PIDx)
		{
				bool StaticOBjForCrntPthPlaced = false;

				for (int k = 0; k < PIDx.Count; k++) {

						if (!StaticOBjForCrntPthPlaced) {
								// Each path first passes a gate: a draw above
								// nValfrStaticObjEnablingInPath skips every static object on that
								// path.
								int percentage = getRandomNumber (100);
								if (percentage > CALVILIO_Constants.nValfrStaticObjEnablingInPath) {
										continue;
								}
								// Every object on the path uses the first entry of the probability
								// array.
								int percentage100 = CALVILIO_Constants.nValArrForEachStaticObjEnableProbability [0];
								List<CALVILIO_ObjInfo> staticObjFrCurPath = new List<CALVILIO_ObjInfo> ();
								staticObjFrCurPath = StaticObjDetailsInGivenPath (PIDx [k]);

								for (int ctrObj = 0; ctrObj < staticObjFrCurPath.Count; ctrObj++) {
										// Objects are matched by objID across all paths, so an id
										// that is already placed anywhere is not added again.
										if (!isStaticObjAlreadyPlaced (staticObjFrCurPath [ctrObj].objID)) {
												if (!isSelectedStaticObjCollidedWithAlreadyPlacedObjects (staticObjFrCurPath [ctrObj])) {
														// n runs 0..99, so with a threshold of 70 the values
														// 71..99 skip the object and 71 in 100 pass.
														int n = UnityEngine.Random.Range (0, 100);
														if (n > percentage100) {
																continue;
														}
														// Ids 600 and 601 are never added by this branch.
														if ((staticObjFrCurPath [ctrObj].objID == 600)
																|| (staticObjFrCurPath [ctrObj].objID == 601)) {
																continue;
														}

														// The entry is rebuilt with Time.time as its time,
														// and false is passed as the last argument.
														pObj.staticObj_PlacedDetails.Add (new CALVILIO_ObjInfo (
																staticObjFrCurPath [ctrObj].objPlaceType,
																staticObjFrCurPath [ctrObj].nPathId,
																staticObjFrCurPath [ctrObj].fDistFrmStrtPnt,
																staticObjFrCurPath [ctrObj].fOffset,
																staticObjFrCurPath [ctrObj].ObjPos,
																staticObjFrCurPath [ctrObj].objRot,
																staticObjFrCurPath [ctrObj].objID,
																staticObjFrCurPath [ctrObj].objType,
																staticObjFrCurPath [ctrObj].objName,
																staticObjFrCurPath [ctrObj].fLength,
																staticObjFrCurPath [ctrObj].fWidth,
																staticObjFrCurPath [ctrObj].fHeight,
																staticObjFrCurPath [ctrObj].fHeight1,
																staticObjFrCurPath [ctrObj].bplyrCrsd,
																Time.time,
																staticObjFrCurPath [ctrObj].fLifeTime,
																staticObjFrCurPath [ctrObj].fMinDstBwObj,false));
												}
										}
								}
						} else {
								for (int q = 0; q < pObj.staticObj_TotalDetails.Count; q++) {
										if (PIDx [k] == pObj.staticObj_TotalDetails [q].nPathId) {
												pObj.staticObj_PlacedDetails.Add (new CALVILIO_ObjInfo (
														pObj.staticObj_TotalDetails [q].objPlaceType,
														pObj.staticObj_TotalDetails [q].nPathId,
														pObj.staticObj_TotalDetails [q].fDistFrmStrtPnt,
														pObj.staticObj_TotalDetails [q].fOffset,
														pObj.staticObj_TotalDetails [q].ObjPos,
														pObj.staticObj_TotalDetails [q].objRot,
														pObj.staticObj_TotalDetails [q].objID,
														pObj.staticObj_TotalDetails [q].objType,
														pObj.staticObj_TotalDetails [q].objName,
														pObj.staticObj_TotalDetails [q].fLength,
														pObj.staticObj_TotalDetails [q].fWidth,
														pObj.staticObj_TotalDetails [q].fHeight,
														pObj.staticObj_TotalDetails [q].fHeight1,
														pObj.staticObj_TotalDetails [q].bplyrCrsd,
														Time.time,
														pObj.staticObj_TotalDetails [q].fLifeTime,
														pObj.staticObj_TotalDetails [q].fMinDstBwObj,false));
										}
								}
						}
				}
		}

		/// <summary>
		/// Looks up the nearest object ahead and behind in pObj.obj and reports an overlap. Each
		/// object's edges are widened by half its width plus its fMinDstBwObj.
		/// </summary>
		bool isSelectedStaticObjCollidedWithAlreadyPlacedObjects (CALVILIO_ObjInfo pobjInfo)
		{
				bool bValue = false;
				float fTotalLength = 0f;
				float fMinDstBwOb = 0f;
				float fw = 0f;
				int nIndx = -1;

				// forward
				objDetInCurPath (pobjInfo.nPathId);
				nIndx = findNxtObjIdBasedDistinFrwdPath (pobjInfo.fDistFrmStrtPnt);
				if (nIndx != -1) {
						fTotalLength = pObj.obj [nIndx].fDistFrmStrtPnt;
						fMinDstBwOb = pObj.obj [nIndx].fMinDstBwObj;
						fw = pObj.obj [nIndx].fWidth;

						// Example: a new object at 20 with width 2 and gap 3 reaches 24. A next
						// object at 28 with width 4 and gap 2 starts at 24. Since 24 > 24 is
						// false, there is no collision, and anything closer collides.
						if (pobjInfo.fDistFrmStrtPnt + (pobjInfo.fWidth / 2) + pobjInfo.fMinDstBwObj
								> fTotalLength - (fw / 2) - fMinDstBwOb) {
								bValue = true;
								// A placeType 0 neighbour at a different lateral offset does not
								// count as a collision.
								if (pObj.obj [nIndx].objPlaceType == 0
										&& pObj.obj [nIndx].fOffset != pobjInfo.fOffset) {
										bValue = false;
								}
						}

						// For vehicles (objType 3) a flat 5-unit margin is used instead of width
						// and gap. That margin can set a collision even after the offset exemption
						// above.
						if (pObj.obj [nIndx].objType == 3) {
								// Vehicle Object
								if (pObj.obj [nIndx].bVehicleCrossedCurPath && pObj.obj [nIndx].bTravRev) {		// vehicle crossed path
										// A vehicle that crossed onto this path travelling in
										// reverse has its distance mirrored through its own path's
										// length, e.g. 30 on a 100-long path becomes 70.
										fTotalLength = pathLength [pObj.obj [nIndx].nPathId] - fTotalLength;
								}
								if (pobjInfo.fDistFrmStrtPnt + (pobjInfo.fWidth / 2) + pobjInfo.fMinDstBwObj
										> fTotalLength - 5f) {
										bValue = true;
								}
						}
				}

				// Reverse
				if (!bValue) {
						nIndx = -1;
						nIndx = findNxtObjIdBasedDistinRevPath (pobjInfo.fDistFrmStrtPnt);
						if (nIndx != -1) {
								fTotalLength = pObj.obj [nIndx].fDistFrmStrtPnt;
								fMinDstBwOb = pObj.obj [nIndx].fMinDstBwObj;
								fw = pObj.obj [nIndx].fWidth;
				
								// This mirrors the forward test: the previous object's far edge
								// plus its gap must stay before the new object's near edge minus
								// its gap.
								if (fTotalLength + (fw / 2) + fMinDstBwOb
										> pobjInfo.fDistFrmStrtPnt - (pobjInfo.fWidth / 2) - pobjInfo.fMinDstBwObj) {
										bValue = true;
										if (pObj.obj [nIndx].objPlaceType == 0
												&& pObj.obj [nIndx].fOffset != pobjInfo.fOffset) {
												bValue = false;
										}
								}

								if (pObj.obj [nIndx].objType == 3) {
										// Vehicle Object
										if (pObj.obj [nIndx].bVehicleCrossedCurPath && pObj.obj [nIndx].bTravRev) {
												// vehicle crossed path
												fTotalLength = pathLength [pObj.obj [nIndx].nPathId] - fTotalLength;
										}
										if (fTotalLength + 5f
												> pobjInfo.fDistFrmStrtPnt - (pobjInfo.fWidth / 2) - pobjInfo.fMinDstBwObj) {
												bValue = true;
										}
								}
						}
				}

				return(bValue);
		}

		/// <summary>
		/// Linear search by objID over the placed list that stops at the first match.
		/// </summary>
		public bool isStaticObjAlreadyPlaced (int objId)
		{
				bool bVal = false;
				int iCnt = pObj.staticObj_PlacedDetails.Count;
				for (int i = 0; i < iCnt; i++) {
						if (pObj.staticObj_PlacedDetails [i].objID.Equals (objId)) {
								bVal = true;
								break;
						}
				}
				return(bVal);
		}

		/// <summary>
		/// Builds new CALVILIO_ObjInfo entries for every total-details item on the given path, each
		/// stamped with Time.time. The list is empty when the path has none.
		/// </summary>
		public List<CALVILIO_ObjInfo> StaticObjDetailsInGivenPath (int pid)
		{
				List<CALVILIO_ObjInfo> pObjInfo = new List<CALVILIO_ObjInfo> ();

				for (int i = 0; i < pObj.staticObj_TotalDetails.Count; i++) {
						if (pid == pObj.staticObj_TotalDetails [i].nPathId) {
								pObjInfo.Add (new CALVILIO_ObjInfo (
										pObj.staticObj_TotalDetails [i].objPlaceType,
										pObj.staticObj_TotalDetails [i].nPathId,
										pObj.staticObj_TotalDetails [i].fDistFrmStrtPnt,
										pObj.staticObj_TotalDetails [i].fOffset,
										pObj.staticObj_TotalDetails [i].ObjPos,
										pObj.staticObj_TotalDetails [i].objRot,
										pObj.staticObj_TotalDetails [i].objID,
										pObj.staticObj_TotalDetails [i].objType,
										pObj.staticObj_TotalDetails [i].objName,
										pObj.staticObj_TotalDetails [i].fLength,
										pObj.staticObj_TotalDetails [i].fWidth,
										pObj.staticObj_TotalDetails [i].fHeight,
										pObj.staticObj_TotalDetails [i].fHeight1,
										pObj.staticObj_TotalDetails [i].bplyrCrsd,
										Time.time,
										pObj.staticObj_TotalDetails [i].fLifeTime,
										pObj.staticObj_TotalDetails [i].fMinDstBwObj,false
								));
						}
				}
				return(pObjInfo);
		}

		public void DynamicObjInfoSelection (List<int> PIDx)
		{
				int objID = 0;
				int objType = 0;
				string objName = "null";
				float fLength = 0f;
				float fWidth = 0f, fHeight = 0f;
				float fHeight1 = 0f;
				float fMinDstBwObj = 0f;
				int ObjPlaceType = 0;
				float fDstFrmStrtPnt = 0f;
				Vector3 ObjPos = Vector3.zero;
				Vector3 objRot = Vector3.zero;
				bool bplyrCrsd = false;
				bool bPatternPlaced = false;
				float fTime = 0f;
				float objLifeTime = 0f;
				float pDstFrmStrtPnt = 0f;
				int pCurvePathID = -1;
				// For random distance from start point
				float randDstfrmStrtPnt = 0f;
				float fOffSet = 0f;
				bool bVehicleChsObj = false;
				float prvChsObjWidth = 0f;
				float prvChsObjX = 0f;
				float prvChsObjY = 0f;
				int nIndx = -1;
				int prvObjID = 0;


				// New Place Objects by Pattern 
				float randomMinDist_RangeValue = 4f;
				// The pattern table is reset on every call: 10 rows of path, pattern, count, start
				// and end, all set to -1.
				nPatternPlacedCount = 0;
				nPatternPlacementDetails = new int[10, 5];
				for (int i = 0; i < nPatternPlacementDetails.GetLength (0); i++) {
						for (int j = 0; j < nPatternPlacementDetails.GetLength (1); j++) {
								nPatternPlacementDetails [i, j] = -1;
						}
				}

				for (int k = 0; k < PIDx.Count; k++) {
						pCurvePathID = PIDx [k];
						fDstFrmStrtPnt = 0f;
						objDetInCurPath (pCurvePathID);						
						// Each path's cursor starts 4 units in, and the walk stops 4 units before
						// the end.
						randDstfrmStrtPnt = pDstFrmStrtPnt = randomMinDist_RangeValue;
						prvChsObjX = 0f;
						prvChsObjY = 0f;
						prvChsObjWidth = 0f;
						nIndx = -1;
						bVehicleChsObj = false;
						prvObjID = 0;
						float StaticObjRandFactor = 1f;
						// With a nValfrStaticObjEnablingInPath percent chance, spacing on this
						// path shrinks to 75%.
						if (UnityEngine.Random.Range (0, 100) < CALVILIO_Constants.nValfrStaticObjEnablingInPath) {
								StaticObjRandFactor = 0.75f;
						}

						// The 200-iteration cap bounds the walk even when steps do not advance the
						// cursor.
						for (int j = 0; (pDstFrmStrtPnt < pathLength [pCurvePathID] - randomMinDist_RangeValue) && (j < 200); j++) {
								bPatternPlaced = false;
								// These draws make this step skip the pattern attempt. In mode 0,
								// values 76..99 skip, which is 24 in 100. For mission types 1 and
								// 2, values 31..99 skip, which is 69 in 100.
								if (((CALVILIO_GameView.pHero.nGameMode == 0) && (UnityEngine.Random.Range (0, 100) > 75))
										|| ((CALVILIO_GameView.pHero.nGameMode == 1) && (CALVILIO_GameView.pHero.pMissionData.nMissionType == 1) && (UnityEngine.Random.Range (0, 100) > 30))
										|| ((CALVILIO_GameView.pHero.pMissionData.nMissionType == 2) && (UnityEngine.Random.Range (0, 100) > 30))) {
										bPatternPlaced = false;
								} else if (UnityEngine.Random.Range (0, 100) < CALVILIO_Constants.nDynamicObj_PlacingProb) {
										// Find the Probability & no of Counts Pattern Ids and their proper data
										int patternID = patternIDselectionMethod (CALVILIO_Constants.nDynamicObj_PlacingProb, pCurvePathID);
										int nObjCnt = pCALVILIO_PatternDataLoading.nPatternParams [patternID] [3];
										// Example: a cursor at 10.7 with param[4] of 2 and 5
										// objects gives start 15 and end 20. On success the cursor
										// moves to 20+2+3 = 25.
										int pStart = (int)pDstFrmStrtPnt + pCALVILIO_PatternDataLoading.nPatternParams [patternID] [4] + 3;
										int pEnd = pStart + nObjCnt;
										// Check Adjacent Pattern Placing Condition ----------
										// cond1) start End should not exceed crvPth length
										if ((pEnd < pathLength [pCurvePathID] - randomMinDist_RangeValue)
												&& (nPatternPlacedCount < nPatternPlacementDetails.GetLength (0))) {
												// The collision range extends past the end by the
												// same param[4]+3 padding.
												if (!isSelectedPatternColllidedWithAlreadyPlacedObjects (pCurvePathID, pStart, (pEnd + pCALVILIO_PatternDataLoading.nPatternParams [patternID] [4] + 3f))) {
														nPatternPlacementDetails [nPatternPlacedCount, 0] = pCurvePathID;
														nPatternPlacementDetails [nPatternPlacedCount, 1] = patternID;
														nPatternPlacementDetails [nPatternPlacedCount, 2] = nObjCnt;
														nPatternPlacementDetails [nPatternPlacedCount, 3] = pStart;
														nPatternPlacementDetails [nPatternPlacedCount, 4] = pEnd;
														nPatternPlacedCount++;
														bPatternPlaced = true;
														pDstFrmStrtPnt = randDstfrmStrtPnt = (pEnd + pCALVILIO_PatternDataLoading.nPatternParams [patternID] [4] + 3f);
												}
										}
								}
								// Mission 4, or a retry count of 3 or more in mission types 1 and
								// 2, forces a single object in this step. A pattern row recorded
								// above stays in the table.
								if ((CALVILIO_GameView.pHero.nGameMode == 1) && (
										(CALVILIO_GameView.pHero.nMissionID == 4) || (
												CALVILIO_GameView.pHero.pMissionData.nRetryCount >= 3 && (CALVILIO_GameView.pHero.pMissionData.nMissionType == 1 || CALVILIO_GameView.pHero.pMissionData.nMissionType == 2)))) {
										bPatternPlaced = false;
								}

								if (!bPatternPlaced) {
										int fID = DynObjSeletion (pCurvePathID);	// Object Selection
										// Field order of the data row: place type, id, type, name,
										// length, width, height, height1, minimum gap, lifetime.
										string objInfo = CALVILIO_FileReading.data [fID];
										string[] values = objInfo.Split ('~');
										ObjPlaceType = int.Parse (values [0]);
										objID = int.Parse (values [1]);
										objType = int.Parse (values [2]);
										objName = values [3];
										fLength = float.Parse (values [4]);
										fWidth = float.Parse (values [5]);
										fHeight = float.Parse (values [6]);
										fHeight1 = float.Parse (values [7]);
										fMinDstBwObj = float.Parse (values [8]);
										bplyrCrsd = false;
										bPatternPlaced = false;
										fTime = Time.timeSinceLevelLoad;
										objLifeTime = float.Parse (values [9]);

										// Two such objects are not placed in a row
										if ((prvObjID == 6
												|| prvObjID == 4)
												&& (objType == 6
												|| objType == 4)) {
												continue;
										}
										// With no object ahead, the path end minus 4 acts as the
										// boundary.
										nIndx = findNxtObjIdBasedDistinFrwdPath (randDstfrmStrtPnt);
										if (nIndx == -1) {
												prvChsObjX = pathLength [pCurvePathID] - randomMinDist_RangeValue;
												prvChsObjY = 0f;
												prvChsObjWidth = 0f;
										} else {
												prvChsObjX = pObj.obj [nIndx].fDistFrmStrtPnt;
												prvChsObjY = pObj.obj [nIndx].fMinDstBwObj;
												prvChsObjWidth = pObj.obj [nIndx].fWidth;
												if ((pObj.obj [nIndx].objType == 3)
														&& (pObj.obj [nIndx].bVehicleCrossedCurPath)
														&& (pObj.obj [nIndx].bVehicleDestPathTravRev)) {
														// A vehicle that crossed this path and travels its
														// destination in reverse is measured from the other
														// end.
														prvChsObjX = pathLength [pObj.obj [nIndx].nPathId] - prvChsObjX;
												}
										}
										// The random extra gap falls between 30% and 100% of
										// fRandValFrObjPlacing.
										float MultiplyingFactor = UnityEngine.Random.Range (CALVILIO_Constants.fRandValFrObjPlacing * 0.3f, CALVILIO_Constants.fRandValFrObjPlacing);

										prvChsObjY = prvChsObjY * StaticObjRandFactor;
										MultiplyingFactor = MultiplyingFactor * StaticObjRandFactor;

										// Example: cursor 10, gap 2 and random 3 give 15. A next
										// object at 30 with width 4 and gap 2 starts at 26, so the
										// object is placed at 15 and the cursor moves on by half
										// its width. Otherwise the cursor jumps to the blocker's
										// far edge.
										if (randDstfrmStrtPnt + fMinDstBwObj
												+ MultiplyingFactor
												< prvChsObjX - (prvChsObjWidth / 2) - prvChsObjY) {
												fDstFrmStrtPnt = randDstfrmStrtPnt + fMinDstBwObj + MultiplyingFactor;
												randDstfrmStrtPnt = fDstFrmStrtPnt + (fWidth / 2);
												pDstFrmStrtPnt = fDstFrmStrtPnt;
												bPatternPlaced = true;
										} else {
												randDstfrmStrtPnt = prvChsObjX + (prvChsObjWidth / 2);
												pDstFrmStrtPnt = randDstfrmStrtPnt;
												bPatternPlaced = false;
										}
										// Placing also needs a point inside the path, another
										// probability roll, and no pattern within ±1 of the
										// position.
										if (bPatternPlaced && fDstFrmStrtPnt < pathLength [pCurvePathID] - randomMinDist_RangeValue
												&& UnityEngine.Random.Range (0, 100) < CALVILIO_Constants.nDynamicObj_PlacingProb
												&& !isSelectedPatternColllidedWithAlreadyPlacedObjects (pCurvePathID, fDstFrmStrtPnt - 1f, (fDstFrmStrtPnt + 1f))
										) {
												fOffSet = fndRandOffset (objType, fLength, pCurvePathID);
												ObjPos = findPos (pCurvePathID, pDstFrmStrtPnt, fOffSet);
												objRot = findRotation (posFrFndngRot, prevPosFrFndngRot);

												pObj.objFrDraw.Add (new CALVILIO_ObjInfo (ObjPlaceType, pCurvePathID, pDstFrmStrtPnt, fOffSet, ObjPos, objRot, objID, objType, objName, fLength, fWidth, fHeight, fHeight1, bplyrCrsd, fTime, objLifeTime, fMinDstBwObj, false));
												prvObjID = objType;
		
										}
								}
						}
				}
		}

		void AdjustThrowObjOffset ()
		{
				int[] PIDs = new int[6];

				for (int k = 0; k < 3; k++) {
						// The three path ids from findPathBasedInput are handled in turn. A path
						// counts only when the first entry is not -1 and the second is not 0.
						PIDs = findPathBasedInput (currentPathIndex, bTraverseReverse, k);
						if ((PIDs [0] != -1) && (PIDs [1] != 0)) {
								// Decide the Object Offset Value Based On the Player Position	
								for (int j = 0; j < pObj.objFrDraw.Count; j++) {
										if ((PIDs [0] == pObj.objFrDraw [j].nPathId)
												&& (pObj.objFrDraw [j].objType == 6)
												&& (pObj.objFrDraw [j].fOffset) != 0f) {
												// Type 6 objects with a non-zero offset snap to -0.5
												// on the negative side or 0.35 on the positive side,
												// and their position is recomputed. An offset of 0
												// is left alone.
												if (pObj.objFrDraw [j].fOffset < 0) {
														pObj.objFrDraw [j].fOffset = -0.5f;
												} else {
														pObj.objFrDraw [j].fOffset = 0.35f;
												}

												pObj.objFrDraw [j].ObjPos = findPos (pObj.objFrDraw [j].nPathId, pObj.objFrDraw [j].fDistFrmStrtPnt, pObj.objFrDraw [j].fOffset);
										}
								}
						}
				}
		}

		/// <summary>
		/// Fills the starting path with patterns and rebuilds the drawn objects. Only the count is
		/// reset here, so rows beyond the new count keep their old values.
		/// </summary>
		public void placingObjAtStartPah (int pathID)
		{
				nPatternPlacedCount = 0;
				// In reverse travel the start distance is mirrored. On a path of length 100, a
				// start of 10 becomes 90.
				float pDist = fGameStrtDist;
				if (bTraverseReverse) {
						pDist = pathLength [pathID] - pDist;
				}
				// Going forward, patterns start 5 past the rounded-up start and stop 3 before the
				// end. Example: a start of 10 gives a first pStart of 15.
				int pStart = UnityEngine.Mathf.CeilToInt (pDist + 5);
				int pEndOffset = 3;
				// In reverse, patterns start at 5 and stop before the mirrored start plus 6.
				if (bTraverseReverse) {
						pStart = 5;
						pEndOffset = UnityEngine.Mathf.CeilToInt (pDist + 6);
				}
				for (int i = 0; (pStart < pathLength [pathID] - pEndOffset) && (i < 50); i++) {
						int patternID = patternIDselectionMethod (CALVILIO_Constants.nDynamicObj_PlacingProb, pathID);
						int nObjCnt = pCALVILIO_PatternDataLoading.nPatternParams [patternID] [3];
						int pStart1 = pStart + pCALVILIO_PatternDataLoading.nPatternParams [patternID] [4] + 3;
						int pEnd = pStart1 + nObjCnt;

						// No collision check is made here. A pattern is recorded only if it ends
						// inside the limit and a row is free.
						if ((pEnd < pathLength [pathID] - pEndOffset)
								&& (nPatternPlacedCount < nPatternPlacementDetails.GetLength (0))) {
								nPatternPlacementDetails [nPatternPlacedCount, 0] = pathID;
								nPatternPlacementDetails [nPatternPlacedCount, 1] = patternID;
								nPatternPlacementDetails [nPatternPlacedCount, 2] = nObjCnt;
								nPatternPlacementDetails [nPatternPlacedCount, 3] = pStart1;
								nPatternPlacementDetails [nPatternPlacedCount, 4] = pEnd;
								nPatternPlacedCount++;
						}
						// The cursor advances by the pattern's end plus param[4]+2 whether or not
						// the pattern was recorded.
						pStart = pEnd + pCALVILIO_PatternDataLoading.nPatternParams [patternID] [4] + 2;
				}

				// Order matters: the draw list is cleared, existing objects destroyed, objects
				// rebuilt from the recorded patterns, and placed at runtime. Only then are the
				// hero's object list and, if present, the AI player's refreshed.
				pObj.objFrDraw.Clear();
				CALVILIO_ObjPlacing.objDestruction ();
				patternBasedDynamicObjPlacement ();
				CALVILIO_ObjPlacing.objPlaceAtRuntime (ref pObj.objFrDraw);
				pObj.ObjListInCurPathOfHero = objDetInGivenPath (pathID);
				if (CALVILIO_GameView.pHero.isAIplayerAvailable) {
						CALVILIO_AIPlayer.ObjListInCurPathOfAIPlayer = objDetInGivenPath (CALVILIO_AIPlayer.AI_PlayerObj.currentPathIndex);
				}
		}
}
