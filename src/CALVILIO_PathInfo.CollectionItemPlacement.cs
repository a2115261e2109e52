/*
 * Places pickups along waypoint paths: chase-mode special powers, mission collection items (spread
 * along a path, clustered, or set inside obstacles), single targets on another path, and a fixed
 * set of items for a static mission, plus a helper that picks a letter index. Most placers follow
 * the same steps. objDetInCurPath loads a path's obstacles into pObj.obj. A distance cursor then
 * moves forward through findNxtObjIdBasedDistinFrwdPath and drops an item wherever the gap before
 * the next obstacle is wide enough. Each drop calls findPos for the world position and then
 * findRotation with posFrFndngRot and prevPosFrFndngRot, and appends a CALVILIO_ObjInfo record to
 * a pObj list. State shared between calls lives in those pObj lists, in collItemPlacdTimeInPath
 * and in static fields of CALVILIO_Constants, and every search loop has an iteration cap.
 */
using System.Collections.Generic;
using System.Linq;
using SWS;
using UnityEngine;

public partial class CALVILIO_PathInfo
{
    /// <summary>
    /// Places at most one special power on the given path. It asks
    /// specialPowerObjIndexSeletion_Chase for a data row and returns at once on -1. It parses that
    /// row, walks the path for the first gap ahead of an obstacle, picks a lane and records the
    /// item, then marks in static constants which power was placed and when.
    /// </summary>
    public void splPowersInfoSelection_Chase(int givenPathId)
    {
        int nMissiondId = 0;
        int nPowerId = 0;
        int nItemType = 0;
        string szItemRsName = "null";
        float fPlacingHeight = 0f;
        float fLength = 0;
        float fWidth = 0;
        float fColliderHeight = 0;
        float objWidth = 0f;
        float objMinDist = 0f;
        int nCurPathIndx = -1;
        float fOffset = 0F;
        Vector3 initPos = Vector3.zero;
        Vector3 placedDir = Vector3.zero;
        bool coinPlacingPosChanged = false;
        bool bOffsetChanged = false;
        float placedTime = 0;
        float powerupDurationTime = 0;
        float objLength = 0;
        float strtPntFrEachObj = 0;
        float curDist = 0;
        float fSuffThrshldDist = 3f;    //To avoid Spl_powers object placement in line end

        nCurPathIndx = givenPathId;
        // The three lanes, left, centre and right, as lateral offsets from the path line.
        float[] offsetDataSource = { -fTotalOffsetDeviation, 0, fTotalOffsetDeviation };
        float fTempDist = 0;
        // Runs before the forward search so that the indices it returns refer to this path's
        // objects in pObj.obj.
        objDetInCurPath(nCurPathIndx);
        // The cursor starts 4 units from the path start, so nothing is placed right at the
        // entrance.
        strtPntFrEachObj = curDist = 4;
        float fStrtPntOfObj = 0; int x = -1;
        bool spcL_obj = false;
        bool rtn = false; int tot_Itrs_wt_itr_MxVal = 0;
        rtn = false;
        int selectedSplPowerObj_Index = specialPowerObjIndexSeletion_Chase();
        if (selectedSplPowerObj_Index == -1)
            return;
        // Fields are '~'-separated: 0 mission id, 1 power id, 2 item type, 3 resource name, 4
        // length, 5 object length, 6 width, 7 collider height, 8 placing height, 9 duration. A row
        // with fewer than ten fields throws IndexOutOfRangeException, and a non-numeric field
        // makes Parse throw FormatException.
        string szItemInfo = CALVILIO_FileReading.data[selectedSplPowerObj_Index];
        string[] InfoArray = szItemInfo.Split('~');
        nMissiondId = int.Parse(InfoArray[0]);
        nPowerId = int.Parse(InfoArray[1]); ;
        nItemType = int.Parse(InfoArray[2]); ;
        szItemRsName = InfoArray[3];
        objLength = float.Parse(InfoArray[5]);
        fLength = float.Parse(InfoArray[4]);
        fWidth = float.Parse(InfoArray[6]);
        fColliderHeight = float.Parse(InfoArray[7]);
        // The parsed height plus 0.5 also serves below as the forward step from the cursor to the
        // candidate spot. For example, a field of 1.0 gives 1.5, so a cursor at 4 tests the spot
        // at 5.5.
        fPlacingHeight = 0.5f + float.Parse(InfoArray[8]);
        coinPlacingPosChanged = false;
        bOffsetChanged = false;
        placedTime = Time.timeSinceLevelLoad;
        powerupDurationTime = float.Parse(InfoArray[9]);

        // Stops once an item is placed, once the cursor comes within 3 units of the path end, or
        // after 50 passes.
        while (!rtn && (curDist < pathLength[nCurPathIndx] - fSuffThrshldDist && tot_Itrs_wt_itr_MxVal < 50))
        {
            x = findNxtObjIdBasedDistinFrwdPath(strtPntFrEachObj);
            if (x == -1)
            {
                // With no obstacle ahead, a zero-width barrier 3.5 units before the end stands in
                // for one, so the rest of the path can still take the item.
                fStrtPntOfObj = pathLength[nCurPathIndx] - 3.5f; // line end position
                objMinDist = objWidth = 0;
            }
            else
            {
                fStrtPntOfObj = pObj.obj[x].fDistFrmStrtPnt;
                objMinDist = pObj.obj[x].fMinDstBwObj;
                objWidth = pObj.obj[x].fWidth;
                // The distance of a type-3 object that has crossed this path and travels its
                // destination path in reverse is mirrored against that path's length. A length of
                // 40 and a distance of 10 give 30.
                if (pObj.obj[x].objType == 3 && pObj.obj[x].bVehicleCrossedCurPath && pObj.obj[x].bVehicleDestPathTravRev)
                    fStrtPntOfObj = pathLength[pObj.obj[x].nPathId] - fStrtPntOfObj;
            }
            // The spot fits if it lies before the obstacle's near edge, less half its minimum
            // spacing. Example: cursor 4, step 1.5 gives a spot at 5.5; an obstacle at 12 with
            // width 2 and spacing 3 leaves room up to 12 - 1 - 1.5 = 9.5, so it fits.
            if (strtPntFrEachObj + fPlacingHeight < fStrtPntOfObj - objWidth / 2 - objMinDist / 2)
            {
                fTempDist = strtPntFrEachObj + fPlacingHeight;
                strtPntFrEachObj = fTempDist + objLength / 2;
                curDist = fTempDist;
                spcL_obj = true;
            }
            else
            {
                // No room: the cursor jumps to the obstacle's far edge and the next pass searches
                // beyond it.
                strtPntFrEachObj = fStrtPntOfObj + objWidth / 2;
                curDist = strtPntFrEachObj;
                spcL_obj = false;
            }
            // A fitting spot is also dropped if it lies in the end zone or overlaps a pattern
            // already placed on this path.
            if (spcL_obj && fTempDist < pathLength[nCurPathIndx] - fSuffThrshldDist 
                && !isSelectedObjColllidedWithAlreadyPlacedPattern(nCurPathIndx, fTempDist, objLength, fPlacingHeight))
            {
                // For power ids other than 905 and 906, the lane opposes a neighbouring type-4 or
                // type-6 obstacle: a centred obstacle sends the item to the left lane, and any
                // other offset is negated. For 905 and 906 the item takes the obstacle's own
                // offset.
                if (nPowerId != 905 && nPowerId != 906)
                {
                    if (x != -1)
                    {
                        if (pObj.obj[x].objType == 4 || pObj.obj[x].objType == 6)
                        {
                            if (pObj.obj[x].fOffset == fCenterOffset)
                                fOffset = offsetDataSource[0];
                            else
                                fOffset = -pObj.obj[x].fOffset;
                        }
                    }
                    // The obstacle behind the cursor, from the reverse search, is checked after
                    // the one ahead, so when both are type 4 or 6 the one behind decides the lane.
                    int y = findNxtObjIdBasedDistinRevPath(strtPntFrEachObj);
                    if (y != -1)
                    {
                        if (pObj.obj[y].objType == 4 || pObj.obj[y].objType == 6)
                        {
                            if (pObj.obj[y].fOffset == fCenterOffset)
                                fOffset = offsetDataSource[0];
                            else
                                fOffset = -pObj.obj[y].fOffset;
                        }
                    }
                }
                else
                {
                    if (x != -1)
                    {
                        if (pObj.obj[x].objType == 4 || pObj.obj[x].objType == 6)
                        {
                            fOffset = pObj.obj[x].fOffset;
                        }
                    }
                    int y = findNxtObjIdBasedDistinRevPath(strtPntFrEachObj);
                    if (y != -1)
                    {
                        if (pObj.obj[y].objType == 4 || pObj.obj[y].objType == 6)
                        {
                            fOffset = pObj.obj[y].fOffset;
                        }
                    }

                }
                // Final lane pass so the item does not share a side with a coin or mission item
                // within 1 unit on this path.
                fOffset = offset_Adjustment_fr_Splpowers(fOffset, nCurPathIndx, fTempDist);
                initPos = findPos(nCurPathIndx, fTempDist, fOffset);
                placedDir = findRotation(posFrFndngRot, prevPosFrFndngRot);
                // The new record is appended, and then the whole special-power list is handed by
                // reference to CALVILIO_ObjPlacing.splPowersPlacing.
                pObj.splPowersObj_PlacedDetails.Add(new CALVILIO_ObjInfo(nMissiondId, nCurPathIndx, fTempDist, fOffset, initPos
                    , placedDir, nPowerId, nItemType, szItemRsName, fLength, objLength, fWidth, fColliderHeight
                    , coinPlacingPosChanged, placedTime, powerupDurationTime, fPlacingHeight, bOffsetChanged));
                // Ends the loop after this pass, which limits each call to one placement.
                rtn = true;
                CALVILIO_ObjPlacing.splPowersPlacing(ref pObj.splPowersObj_PlacedDetails);

                // splPowers_Chase_placedObj holds one row per power group: column 0 is set to 1 as
                // a placed flag and column 1 takes Time.time.
                if (selectedSplPowerObj_Index == 67) // Magnet placed
                {
                    CALVILIO_Constants.splPowers_Chase_placedObj[0, 0] = 1f;
                    CALVILIO_Constants.splPowers_Chase_placedObj[0, 1] = Time.time;
                }
                else if (selectedSplPowerObj_Index == 70 || selectedSplPowerObj_Index == 71) // DOUBLE or MULTIPLIER placed
                {
                    CALVILIO_Constants.splPowers_Chase_placedObj[1, 0] = 1f;
                    CALVILIO_Constants.splPowers_Chase_placedObj[1, 1] = Time.time;
                    // The coin interval is raised to 120 only when it is exactly 60. Any other
                    // value is left as it is.
                    if (CALVILIO_Constants.Interval_Coin == 60)
                    {
                        CALVILIO_Constants.Interval_Coin = 120f;
                    }
                }
                else if (selectedSplPowerObj_Index == 74) // Shield placed
                {
                    CALVILIO_Constants.splPowers_Chase_placedObj[2, 0] = 1f;
                    CALVILIO_Constants.splPowers_Chase_placedObj[2, 1] = Time.time;
                }
                // Stamped for every placement, whatever the selection index.
                CALVILIO_Constants.splPowers_Chase_LastPlacedTime = Time.time;
            }
            // Failed passes count too, so a path with many tight gaps still ends after 50 passes.
            tot_Itrs_wt_itr_MxVal++;
        }
    }
    /// <summary>
    /// To avoid Spl_objects placed at same offset as adj.. exsisting Coin and mission Objects to avoid vert props overlap
    /// </summary>
    public float offset_Adjustment_fr_Splpowers(float oldOffset, int curPid, float distFrmStrt)
    {
        // Starts from the given offset and checks coin records, then mission records, for the
        // first item on the same path strictly within 1 unit of distFrmStrt. If both are centred,
        // the result moves to the left lane. If both are on the same side, the offset is mirrored.
        // Opposite sides leave it unchanged. Both scans compare with the original offset, so a
        // match in the mission scan replaces the coin-scan result instead of adding to it.
        float tmpOffset = oldOffset;
        for (int i = 0, len = pObj.pCoinDatas.Count; i < len; i++)
        {
            if (pObj.pCoinDatas.ElementAt(i).nPathId == curPid)
            {
                float tempfDistFrmStrtPnt = pObj.pCoinDatas.ElementAt(i).fDistFrmStrtPnt;
                // Open window: an item at 10 matches distances from 9 to 11 exclusive.
                if (distFrmStrt > tempfDistFrmStrtPnt - 1 && distFrmStrt < tempfDistFrmStrtPnt + 1)
                {
                    if (pObj.pCoinDatas.ElementAt(i).fOffset == 0 && oldOffset == 0)
                    {
                        tmpOffset = -fTotalOffsetDeviation;
                    }
                    else if ((pObj.pCoinDatas.ElementAt(i).fOffset < 0 && oldOffset < 0) ||
                        (pObj.pCoinDatas.ElementAt(i).fOffset > 0 && oldOffset > 0))
                    {
                        tmpOffset = -oldOffset;
                    }
                    // Only the first record in range is considered, even if later records also lie
                    // within the window.
                    break;
                }
            }
        }
        for (int i = 0; i < pObj.missionObj_PlacedDetails.Count; i++)
        {
            if (pObj.missionObj_PlacedDetails.ElementAt(i).nPathId == curPid)
            {
                float tempfDistFrmStrtPnt = pObj.missionObj_PlacedDetails.ElementAt(i).fDistFrmStrtPnt;
                if (distFrmStrt > tempfDistFrmStrtPnt - 1 && distFrmStrt < tempfDistFrmStrtPnt + 1)
                {
                    if (pObj.missionObj_PlacedDetails.ElementAt(i).fOffset == 0 && oldOffset == 0)
                    {
                        tmpOffset = -fTotalOffsetDeviation;
                    }
                    else if ((pObj.missionObj_PlacedDetails.ElementAt(i).fOffset < 0 && oldOffset < 0) ||
                        (pObj.missionObj_PlacedDetails.ElementAt(i).fOffset > 0 && oldOffset > 0))
                    {
                        tmpOffset = -oldOffset;
                    }
                    break;
                }
            }
        }
        return tmpOffset;
    }


    /// <summary>
    /// Keeps only mission item records on the current path or on one of the paths in nAdjPIDs and
    /// removes all others.
    /// </summary>
    public void removingTimeExceeded_missionItemDatas()
    {
        // Walks backwards so that RemoveAt never shifts an index that is still to be visited.
        for (int i = pObj.missionObj_PlacedDetails.Count - 1; i >= 0; i--)
        {
            if (nAdjPIDs.Contains(pObj.missionObj_PlacedDetails[i].nPathId) ||
            pObj.missionObj_PlacedDetails[i].nPathId == currentPathIndex)
            {
                continue;
            }
            pObj.missionObj_PlacedDetails.RemoveAt(i);
        }
    }

    /// <summary>
    /// Spreads collection items along each listed path. They are spaced by
    /// fMinDistBtwCollectionItems plus a random extra, the lane cycles left, centre, right, and
    /// each candidate is kept with a percentage chance. Records are appended to
    /// pObj.missionObj_PlacedDetails without clearing earlier ones.
    /// </summary>
    public void collectionItemPlacementDataSel_Dynamic(List<int> PIDx)
    {
        int nMissiondId = 1;
        int nItemType = 1;
        int nSecondsId = -1;
        string szItemRsName = "null";
        float fLength = 0.25f;
        float fWidth = 0.25f;
        float fColliderHeight = 0.35f;
        float fPlacingHeight = 0.25f;
        int nCurPathIndex = -1;
        float fOffset = 0f;
        Vector3 initPos = Vector3.zero;
        Vector3 placedDir = Vector3.zero;
        bool coinPlacingPosChanged = false;
        bool bOffsetChanged = false;
        float placedTime = Time.deltaTime;
        float powerupDurationTime = 10f;
        float objWidth = 0f;
        bool rtn = false;
        float curDist = 0;
        float strtPntFrEachObj = 0;
        float fTempDist = 0;
        float fStrtPntOfObj = 0;
        int x = -1;

        float[] offsetDataSource = { -fTotalOffsetDeviation, 0, fTotalOffsetDeviation };
        int curOffsetDataSrcIdx = 0;

        float fLength3 = CALVILIO_Constants.fMinDistBtwCollectionItems;
        float fSuffThrshldDist = 3f;    //To avoid Collection object placement in line end

        for (int j = 0; j < PIDx.Count; j++)
        {
            nCurPathIndex = PIDx[j];
            objDetInCurPath(nCurPathIndex);
            // Unity's float Random.Range includes both bounds, so the cursor starts between 6 and
            // 8 units from the path start.
            strtPntFrEachObj = curDist = 4 + UnityEngine.Random.Range(2f, 4f);
            fTempDist = 0;
            fStrtPntOfObj = 0;
            x = -1;
            rtn = false;
            // Each path gets its own cap of 200 passes.
            int tot_Itrs_wt_itr_MxVal = 0;

            while (curDist < pathLength[nCurPathIndex] - fSuffThrshldDist && tot_Itrs_wt_itr_MxVal < 200)
            {
                x = findNxtObjIdBasedDistinFrwdPath(strtPntFrEachObj);
                if (x == -1)
                {
                    // With no obstacle ahead, the barrier sits exactly at the end-zone boundary
                    // and has no width.
                    fStrtPntOfObj = pathLength[nCurPathIndex] - fSuffThrshldDist; // line end position
                    objWidth = 0;
                }
                else
                {
                    fStrtPntOfObj = pObj.obj[x].fDistFrmStrtPnt;
                    objWidth = pObj.obj[x].fWidth;
                    if (pObj.obj[x].objType == 3 && pObj.obj[x].bVehicleCrossedCurPath && pObj.obj[x].bVehicleDestPathTravRev)
                        fStrtPntOfObj = pathLength[pObj.obj[x].nPathId] - fStrtPntOfObj;
                }
                // Random extra spacing of 10% to 30% of fRandValFrObjPlacing, drawn again on every
                // pass.
                float fLength2 = Random.Range(CALVILIO_Constants.fRandValFrObjPlacing * 0.1f, CALVILIO_Constants.fRandValFrObjPlacing * 0.3f);
                // Fit test with a fixed 0.5 margin before the obstacle's near edge. Example:
                // cursor 6, spacing 2, extra 0.5 gives a spot at 8.5, and an obstacle at 12 with
                // width 2 allows up to 10.5, so the cursor moves on to 8.625.
                if (strtPntFrEachObj + fLength3 + fLength2 < fStrtPntOfObj - objWidth / 2 - 0.5f)
                {
                    fTempDist = strtPntFrEachObj + fLength3 + fLength2;
                    strtPntFrEachObj = fTempDist + fWidth / 2;
                    curDist = fTempDist;
                    rtn = true;
                    // The lane comes from the rotating index and is not adjusted against nearby
                    // coins.
                    fOffset = offsetDataSource[curOffsetDataSrcIdx];
                }
                else
                {
                    // No room: the cursor moves to the obstacle's far edge.
                    strtPntFrEachObj = fStrtPntOfObj + objWidth / 2;
                    curDist = strtPntFrEachObj;
                    rtn = false;
                }

                // The integer Random.Range excludes 100, so it yields 0 to 99: a probability of 0
                // never places and 100 always places.
                if (rtn && fTempDist < pathLength[nCurPathIndex] - fSuffThrshldDist
                    && Random.Range(0, 100) < CALVILIO_Constants.nCollItemPlacingProb)
                {
                    initPos = findPos(nCurPathIndex, fTempDist, fOffset);
                    placedDir = findRotation(posFrFndngRot, prevPosFrFndngRot);
                    pObj.missionObj_PlacedDetails.Add(new CALVILIO_ObjInfo(nMissiondId, nCurPathIndex, fTempDist, fOffset, initPos,
                        placedDir, nItemType, nSecondsId, szItemRsName, fLength, fWidth, fColliderHeight, fPlacingHeight, coinPlacingPosChanged,
                        placedTime, powerupDurationTime, fLength3, bOffsetChanged));
                }

                tot_Itrs_wt_itr_MxVal++;
                // The lane index advances on every pass, including passes that placed nothing, so
                // the lanes of placed items need not follow in order.
                curOffsetDataSrcIdx++;
                if (curOffsetDataSrcIdx > 2)
                {
                    curOffsetDataSrcIdx = 0;
                }
            }
        }
    }

    /// <summary>
    /// To place collection objects inside obstacles
    /// </summary>
    private void CollectionObjPlacementInObjstacles(List<int> PIDx)
    {
        // For each listed path, trap items are placed first. Then, at most once per 30 seconds per
        // path, the path is walked and mission collection items are placed in one of three ways: a
        // single cluster of 2 or 3 items in a wide gap, an item set inside a nearby type-0 or
        // type-1 obstacle, or an ordinary item in a gap.
        int nMissiondId = 1;    //boostType
        int nItemType = 1;  //powerup type
        int nSecondsId = -1;    //seconds powerup type
        string szItemRsName = "null";
        float fLength = 0.25f;
        float fWidth = 0.25f;
        float fColliderHeight = 0.3f;
        float fPlacingHeight = 0.25f;
        int nCurPathIndex = -1;
        float fOffset = 0f;
        Vector3 initPos = Vector3.zero;
        Vector3 placedDir = Vector3.zero;
        bool coinPlacingPosChanged = false;
        bool bOffsetChanged = false;
        float placedTime = Time.deltaTime;
        float powerupDurationTime = 2f;
        float objWidth = 0f;
        float objMinDist = 0f;
        float objOffset = 0f;
        int objType = -1;
        bool rtn = false;
        float curDist = 0;
        float strtPntFrEachObj = 0;
        float fTempDist = 0;
        float fStrtPntOfObj = 0;
        int x = -1;

        float[] offsetDataSource = { -fTotalOffsetDeviation, 0, fTotalOffsetDeviation };
        int curOffsetDataSrcIdx = 0;

        float fLength3 = CALVILIO_Constants.fMinDistBtwCollectionItems;
        float fSuffThrshldDist = 3f;    //To avoid Collection object placement in line end 

        // Placing chance in percent. In mission type 5 each pass may replace it with the chance of
        // the entry just drawn.
        int nTmpCollisonItemType = CALVILIO_Constants.nCollItemPlacingProb;

        bool patternCreated_Ovr_CollObjInObs = false;

        for (int j = 0; j < PIDx.Count; j++)
        {
            nCurPathIndex = PIDx[j];
            fTempDist = 0;
            //Adding Trap items first 
            patternBased_TrapItems_Placement(nCurPathIndex, 10);
            // Trap placement runs before this check, so it happens on every call. A zero stamp
            // means nothing has been placed on this path yet. The stamp is renewed before the walk
            // starts, even if the walk then places nothing.
            if (collItemPlacdTimeInPath[nCurPathIndex] != 0 &&
                    (Time.time - collItemPlacdTimeInPath[nCurPathIndex]) < 30) // 30 secs  coll Obj place time
                continue;
            else
                collItemPlacdTimeInPath[nCurPathIndex] = Time.time;

            objDetInCurPath(nCurPathIndex);
            strtPntFrEachObj = curDist = 4;
            fStrtPntOfObj = 0;
            objMinDist = 0;
            objWidth = 0;
            x = -1;
            // Allows at most one cluster per path per call.
            patternCreated_Ovr_CollObjInObs = false;

            int tot_Itrs_wt_itr_MxVal = 0;
            while (curDist < pathLength[nCurPathIndex] - fSuffThrshldDist && tot_Itrs_wt_itr_MxVal < 200)
            {
                // Item settings are read again on every pass, so a change in mission data takes
                // effect in the middle of a walk.
                if (CALVILIO_GameView.pHero.pMissionData.nMissionType == 0)
                {//powerUpType
                    nItemType = CALVILIO_GameView.pHero.pMissionData.nCollectionInnerItemType;
                    fLength3 = CALVILIO_Constants.fMinDistBtwCollectionItems;
                    nTmpCollisonItemType = CALVILIO_Constants.nCollItemPlacingProb;
                }
                else if (CALVILIO_GameView.pHero.pMissionData.nMissionType == 5) //multipleCollection...
                {
                    // Weighted draw over the multiple-collection table: column 1 percentages are
                    // summed until they reach the roll. Weights 30, 50, 20 with a roll of 45 give
                    // sums of 30 and then 80, so the second entry is chosen. If the sums never
                    // reach the roll, the previous item settings stay in use.
                    int percentSum = 0;
                    int randPercent = Random.Range(0, 100);
                    for (int j2 = 0; j2 < CALVILIO_GameView.pHero.pMissionData.nNumOfMultipleCollection; j2++)
                    {
                        percentSum += CALVILIO_GameView.pHero.pMissionData.nMultipleCollectionDatas[j2, 1];//Percentage
                        if (percentSum >= randPercent)
                        {
                            nItemType = CALVILIO_GameView.pHero.pMissionData.nMultipleCollectionDatas[j2, 0];//itemSlNo
                            fLength3 = CALVILIO_GameView.pHero.pMissionData.nMultipleCollectionDatas[j2, 3];//distBtwItems
                            nTmpCollisonItemType = CALVILIO_GameView.pHero.pMissionData.nMultipleCollectionDatas[j2, 4];//powerProb
                            break;
                        }
                    }
                }
                // Reset on every pass so that a placement from an earlier pass does not carry over
                // into this one.
                rtn = false;
                x = findNxtObjIdBasedDistinFrwdPath(strtPntFrEachObj);
                if (x == -1)
                {
                    fStrtPntOfObj = pathLength[nCurPathIndex] - fSuffThrshldDist; // line end position
                    objMinDist = 0;
                    objWidth = 0;
                    objOffset = 0;
                    objType = -1;
                }
                else
                {
                    fStrtPntOfObj = pObj.obj[x].fDistFrmStrtPnt;
                    objMinDist = pObj.obj[x].fMinDstBwObj;
                    objWidth = pObj.obj[x].fWidth;
                    objOffset = pObj.obj[x].fOffset;
                    objType = pObj.obj[x].objType;
                    if (pObj.obj[x].objType == 3 && pObj.obj[x].bVehicleCrossedCurPath && pObj.obj[x].bVehicleDestPathTravRev)
                        fStrtPntOfObj = pathLength[pObj.obj[x].nPathId] - fStrtPntOfObj;
                }

                float fLength2 = Random.Range(CALVILIO_Constants.fRandValFrObjPlacing * 0.1f, CALVILIO_Constants.fRandValFrObjPlacing * 0.3f);

                // A cluster needs no earlier cluster on this path, a pass of the placing chance,
                // more than 6 units from the cursor to the obstacle's near edge, and a further 10%
                // roll.
                if (!patternCreated_Ovr_CollObjInObs && Random.Range(0, 100) < nTmpCollisonItemType &&
                    fStrtPntOfObj - objWidth / 2 - curDist > 6 && UnityEngine.Random.Range(0, 100) < 10)
                {
                    patternCreated_Ovr_CollObjInObs = true;
                    // The first item sits 1.5 times the spacing past the cursor. Its lane is
                    // random but adjusted against nearby coins and mission items.
                    fTempDist = strtPntFrEachObj + fLength3 * 1.5f;
                    curDist = strtPntFrEachObj = fTempDist + fWidth / 2;
                    fOffset = offset_Adjustment_fr_Splpowers(offsetDataSource[Random.Range(0, 3)], nCurPathIndex, fTempDist);

                    // The integer Random.Range(2, 4) gives 2 or 3 items, all in the same lane.
                    // Example: cursor 4, spacing 2, width 0.25 puts items at 7, 8.625 and 12.375.
                    // The cluster stops early once the cursor passes the end zone.
                    for (int i2 = Random.Range(2, 4), x2 = 0; x2 < i2; x2++)
                    {
                        fColliderHeight = 0.3f;
                        initPos = findPos(nCurPathIndex, fTempDist, fOffset);
                        placedDir = findRotation(posFrFndngRot, prevPosFrFndngRot);
                        pObj.missionObj_PlacedDetails.Add(new CALVILIO_ObjInfo(nMissiondId, nCurPathIndex, fTempDist, fOffset, initPos,
                            placedDir, nItemType, nSecondsId, szItemRsName, fLength, fWidth, fColliderHeight, fPlacingHeight, coinPlacingPosChanged,
                            placedTime, powerupDurationTime, fLength3, bOffsetChanged));

                        fTempDist = strtPntFrEachObj + 1.5f;
                        curDist = strtPntFrEachObj = fTempDist + fWidth + 2;
                        if (curDist > pathLength[nCurPathIndex] - fSuffThrshldDist)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // The inner-obstacle option is tried only on a 20% roll combined with a roll
                    // against the placing chance.
                    if (Random.Range(0, 100) < 20 && Random.Range(0, 100) < nTmpCollisonItemType)
                    {
                        if (objType == 0 || objType == 1)
                        {//Adding inner object... Based on obj
                            // The item is set at the obstacle's own distance only when the
                            // obstacle is close, meaning its distance from the cursor is below the
                            // item width plus spacing, the obstacle's minimum spacing and half its
                            // width.
                            if ((fStrtPntOfObj - strtPntFrEachObj) < (fWidth + fLength3 + objMinDist + objWidth / 2))
                            {
                                fTempDist = fStrtPntOfObj;
                                // The cursor is moved past the obstacle by spacing, item width and
                                // the random extra.
                                curDist = strtPntFrEachObj = fTempDist + fLength3 + fWidth + fLength2;
                                rtn = true;
                                if (objType == 0)
                                {
                                    // The collider height depends on the obstacle type: 0.75 for
                                    // type 0 and 0 for type 1.
                                    fColliderHeight = 0.75f;
                                }
                                else if (objType == 1)
                                {
                                    fColliderHeight = 0.0f;
                                }
                                fOffset = objOffset;
                                // The obstacle's offset is snapped to a lane with ±0.2 thresholds:
                                // -0.5 goes to the left lane and 0.1 to the centre.
                                if (fOffset < -0.2f)
                                {
                                    fOffset = offsetDataSource[0];
                                }
                                else if (fOffset > 0.2f)
                                {
                                    fOffset = offsetDataSource[2];
                                }
                                else
                                {
                                    fOffset = offsetDataSource[1];
                                }
                            }
                        }
                    }
                    if (!rtn)
                    {//Add Collection obj to remaining distance
                        // Ordinary gap fill, which keeps half the obstacle's minimum spacing as
                        // margin.
                        if (strtPntFrEachObj + fLength3 + fLength2 < fStrtPntOfObj - objWidth / 2 - objMinDist / 2)
                        {
                            fTempDist = strtPntFrEachObj + fLength3 + fLength2;
                            curDist = strtPntFrEachObj = fTempDist + fWidth / 2;
                            rtn = true;
                            fColliderHeight = 0.3f;
                            fOffset = offsetDataSource[curOffsetDataSrcIdx];
                        }
                        else
                        {
                            strtPntFrEachObj = fStrtPntOfObj + objWidth / 2;
                            curDist = strtPntFrEachObj;
                            rtn = false;
                        }
                    }
                    // Every candidate, inner or gap, faces one last roll against the placing
                    // chance and a lane adjustment before it is recorded.
                    if (rtn && fTempDist < pathLength[nCurPathIndex] - fSuffThrshldDist && Random.Range(0, 100) < nTmpCollisonItemType)
                    {
                        fOffset = offset_Adjustment_fr_Splpowers(fOffset, nCurPathIndex, fTempDist);
                        initPos = findPos(nCurPathIndex, fTempDist, fOffset);
                        placedDir = findRotation(posFrFndngRot, prevPosFrFndngRot);
                        pObj.missionObj_PlacedDetails.Add(new CALVILIO_ObjInfo(nMissiondId, nCurPathIndex, fTempDist, fOffset, initPos,
                            placedDir, nItemType, nSecondsId, szItemRsName, fLength, fWidth, fColliderHeight, fPlacingHeight, coinPlacingPosChanged,
                            placedTime, powerupDurationTime, fLength3, bOffsetChanged));
                    }
                    // These counters advance only on non-cluster passes; the cluster branch can
                    // run at most once per path.
                    tot_Itrs_wt_itr_MxVal++;
                    curOffsetDataSrcIdx++;
                    if (curOffsetDataSrcIdx > 2)
                    {
                        curOffsetDataSrcIdx = 0;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Tries up to 200 randomly drawn paths, other than curPathID and the excluded index, to place
    /// a single target item in the first gap ahead of a random start. Returns the placed position,
    /// or Vector3.zero when nothing is placed.
    /// </summary>
    public Vector3 bringBackHere_DataSel(int curPathID)
    {
        int nMissiondId = 1;
        int nItemType = -1;
        int nSecondsId = -1;
        string szItemRsName = "null";
        float fLength = 0.5f;
        float fWidth = 0.25f;
        float fColliderHeight = 0.35f;
        float fPlacingHeight = 0.25f;
        int nCurPathIndex = -1;
        float fOffset = 0f;
        Vector3 initPos = Vector3.zero;
        Vector3 placedDir = Vector3.zero;
        bool coinPlacingPosChanged = false;
        bool bOffsetChanged = false;
        float placedTime = Time.deltaTime;
        float powerupDurationTime = 10f;
        float objWidth = 0f;
        float objMinDist = 0f;
        bool rtn = false;
        float strtPntFrEachObj = 0;
        float fTempDist = 0;
        float fStrtPntOfObj = 0;
        int x = -1;

        float[] offsetDataSource = { -fTotalOffsetDeviation, 0, fTotalOffsetDeviation };

        float fLength3 = CALVILIO_Constants.fMinDistBtwCollectionItems;
        float fSuffThrshldDist = 3;

        for (int j = 0; !rtn && j < 200; j++)
        {
            nCurPathIndex = UnityEngine.Random.Range(0, SWS.WaypointManager.Paths.Count);
            // Redraws until the index is neither the excluded path nor the hero's current path.
            while (nCurPathIndex == 28 || nCurPathIndex == curPathID) // path 28 is never used
            {
                nCurPathIndex = UnityEngine.Random.Range(0, SWS.WaypointManager.Paths.Count);
            }

            fTempDist = 0;

            objDetInCurPath(nCurPathIndex);
            // The start lies between 7 and 9 units from the path start, and only the first gap
            // ahead of it is tried.
            strtPntFrEachObj = 5 + UnityEngine.Random.Range(2f, 4f);

            x = findNxtObjIdBasedDistinFrwdPath(strtPntFrEachObj);
            if (x == -1)
            {
                fStrtPntOfObj = pathLength[nCurPathIndex] - fSuffThrshldDist;
                objMinDist = 0;
                objWidth = 0;
            }
            else
            {
                fStrtPntOfObj = pObj.obj[x].fDistFrmStrtPnt;
                objMinDist = pObj.obj[x].fMinDstBwObj;
                objWidth = pObj.obj[x].fWidth;
                if (pObj.obj[x].objType == 3 && pObj.obj[x].bVehicleCrossedCurPath && pObj.obj[x].bVehicleDestPathTravRev)
                    fStrtPntOfObj = pathLength[pObj.obj[x].nPathId] - fStrtPntOfObj;
            }

            float fLength2 = Random.Range(CALVILIO_Constants.fRandValFrObjPlacing * 0.1f, CALVILIO_Constants.fRandValFrObjPlacing * 0.3f);
            if (strtPntFrEachObj + fLength3 + fLength2 < fStrtPntOfObj - objWidth / 2 - objMinDist / 2)
            {
                fTempDist = strtPntFrEachObj + fLength3 + fLength2;
                strtPntFrEachObj = fTempDist + fWidth / 2;
                // Setting rtn ends the outer loop. If the spot then falls in the end zone, no
                // record is added and zero is returned.
                rtn = true;
                fColliderHeight = 0.35f;
                // A random lane from the three offsets, with no adjustment against coins.
                fOffset = offsetDataSource[Random.Range(0, offsetDataSource.Length)];
            }
            else
            {
                strtPntFrEachObj = fStrtPntOfObj + objWidth / 2;
                rtn = false;
            }

            if (rtn && fTempDist < pathLength[nCurPathIndex] - fSuffThrshldDist)
            {
                initPos = findPos(nCurPathIndex, fTempDist, fOffset);
                placedDir = findRotation(posFrFndngRot, prevPosFrFndngRot);
                pObj.missionObj_PlacedDetails.Add(new CALVILIO_ObjInfo(nMissiondId, nCurPathIndex, fTempDist, fOffset, initPos,
                    placedDir, nItemType, nSecondsId, szItemRsName, fLength, fWidth, fColliderHeight, fPlacingHeight, coinPlacingPosChanged,
                    placedTime, powerupDurationTime, fLength3, bOffsetChanged));
            }
        }

        return initPos;
    }

    /// <summary>
    /// Moves forward through connected paths from a start waypoint until the walked length passes
    /// dist, then returns the centre-lane position at the leftover distance. Each next path comes
    /// from findPathBasedInput with a random branch 0 to 2. Returns Vector3.zero if 500 steps pass
    /// without reaching dist.
    /// </summary>
    public Vector3 findPos_Based_GivenDist(int strtPID, int strtPointID, float dist, bool travRev)
    {
        float prevTotalDist = 0;
        float totalDist = 0;
        bool nMaxVal = false;
        int[] ret2;
        Vector3 missionItemPos = new Vector3(0, 0, 0);

        // Measures how far the start point lies along its path. When the walk is not reversed,
        // this becomes the length left to the end: a 20-unit path with the point at 5 leaves 15.
        totalDist = objDistFrmStrtPoint(strtPID, strtPointID, new Vector3(
                pointPos[strtPID, strtPointID, 0],
                pointPos[strtPID, strtPointID, 1],
                pointPos[strtPID, strtPointID, 2]));
        if (!travRev)
        {
            totalDist = pathLength[strtPID] - totalDist;
        }
        prevTotalDist = totalDist;
        for (int j2 = 0; !nMaxVal && j2 < 500; j2++)
        {
            // A result of -1 means no path was found. The step is spent and another random branch
            // is tried.
            ret2 = findPathBasedInput(strtPID, travRev, Random.Range(0, 3));
            if (ret2[0] != -1)
            {
                strtPID = ret2[0];
                strtPointID = ret2[1];

                // Entering a path at point 0 means the walk goes forward. Any other entry point
                // means it runs in reverse.
                if (strtPointID == 0)
                {
                    travRev = false;
                }
                else
                {
                    travRev = true;
                }
                totalDist = pathLength[strtPID];
                // Example: dist 30, 15 already walked and a next path of length 20 gives 35 > 30,
                // so the item goes 15 along it, or 20 - 15 = 5 from its start when the walk is
                // reversed.
                if (prevTotalDist + totalDist > dist)
                {
                    nMaxVal = true;
                    float randDist = dist - prevTotalDist;
                    if (travRev)
                    {
                        randDist = pathLength[strtPID] - randDist;
                    }
                    missionItemPos = findPos(strtPID, randDist, 0);
                }
                else
                {
                    prevTotalDist += totalDist;
                }
            }
        }
        return missionItemPos;
    }

    /// <summary>
    /// Searches other paths, in shuffled order, for a centre-lane point whose straight-line
    /// distance from the start waypoint is between 0.8 and 1.5 times absDist. The first hit is
    /// recorded as a mission item and returned, and Vector3.zero is returned if no point qualifies.
    /// </summary>
    public Vector3 findPos_Based_AbsoluteDist(int strtPID, int strtPointID, bool travRev, float absDist)
    {
        bool isPosFound = false;
        Vector3 targetPos = Vector3.zero;
        Vector3 pos = new Vector3(
                    pointPos[strtPID, strtPointID, 0],
                    pointPos[strtPID, strtPointID, 1],
                    pointPos[strtPID, strtPointID, 2]);
        float benDist = 0;
        float offsetVal = 0;
        int curPID = -1;

        List<int> pathIndexList = new List<int>();
        for (int i = 0; i < SWS.WaypointManager.Paths.Count; i++)
        {
            if (i != strtPID && i != 28) // path 28 is never used
                pathIndexList.Add(i);
        }
        // The shuffle gives a random path order, so repeated calls can pick different paths.
        CALVILIO_Suffle.Shuffle<int>(pathIndexList);
        for (int j = 0; j < pathIndexList.Count; j++)
        {
            curPID = pathIndexList[j];
            benDist = Random.Range(1f, 3f);

            // Samples every 1 to 3 units along each path, stopping 2.5 units before its end or
            // after 50 samples. With absDist 10 a point is accepted at a straight-line distance of
            // 8 to 15.
            for (int i = 0; !isPosFound && benDist < pathLength[curPID] - 2.5f && i < 50; benDist += Random.Range(1f, 3f), i++)
            {
                targetPos = findPos(curPID, benDist, offsetVal);
                float tst_dist = Vector3.Distance(pos, targetPos);

                if (tst_dist >= absDist - absDist * 0.2f && tst_dist <= absDist + absDist * 0.5f)
                {
                    isPosFound = true;
                    pObj.missionObj_PlacedDetails.Add(new CALVILIO_ObjInfo(1, curPID, benDist, offsetVal, targetPos,
                                        findRotation(posFrFndngRot, prevPosFrFndngRot), -1, -1, "null", 0.25f, 0.25f,
                                        0.35f, 0.35f, false, Time.time, 10f,
                                        CALVILIO_Constants.fMinDistBtwCollectionItems, false));

                    // Returns on the first hit, so each call adds at most one record.
                    return targetPos;
                }
            }
        }
        return Vector3.zero;
    }

    /// <summary>
    /// Straight-line distance from heroCurPos to the first mission item record. The list must hold
    /// at least one record, or the indexer throws ArgumentOutOfRangeException.
    /// </summary>
    public float findShortestDistToBringBackTarget(Vector3 heroCurPos, int heroCurPathID, bool isRev)
    {
        float distToTgtFrHero = Vector3.Distance(heroCurPos, pObj.missionObj_PlacedDetails[0].ObjPos);
        return distToTgtFrHero;
    }

    /// <summary>
    /// Clears all mission item records and then places up to nTargetCount items, each on a random
    /// path just after its first or second obstacle. Paths with more than two obstacles are
    /// skipped, and the 2000-attempt cap can leave fewer items than the target. The same path can
    /// be drawn again and get another item.
    /// </summary>
    public void collectionItemPlacementDataSel_Static(CALVILIO_Missions pCalvilioMission)
    {
        pObj.missionObj_PlacedDetails.Clear();

        int nMissiondId = 1;
        int nItemType = 1;
        int nSecondsId = -1;
        string szItemRsName = "null";
        float fLength = 0.25f;
        float fWidth = 0.25f;
        float fColliderHeight = 0.35f;
        float fPlacingHeight = 0.25f;
        float fLength3 = 5f;
        int nCurPathIndex = -1;
        float fOffset = 0f;
        Vector3 initPos = Vector3.zero;
        Vector3 placedDir = Vector3.zero;
        bool coinPlacingPosChanged = false;
        bool bOffsetChanged = false;
        float placedTime = Time.deltaTime;
        float powerupDurationTime = 10f;

        float tempDist = 0;
        float strtPntFrEachObj1 = 0;

        int tmp_counter = 0, targetCount = 0;
        while (targetCount < pCalvilioMission.nTargetCount && tmp_counter < 2000)
        {
            nCurPathIndex = UnityEngine.Random.Range(0, SWS.WaypointManager.Paths.Count);
            objDetInCurPath(nCurPathIndex);
            if (nCurPathIndex == 28) // path 28 is never used
            {
                tmp_counter++;
                continue;
            }
            tempDist = 0;
            // The start point depends on the obstacle count. With no obstacles it is 3 to 4 units
            // in. With one obstacle at 6 and width 2 it is 8.5 to 9.25. With two it is the second
            // obstacle's distance plus its full width.
            if (pObj.nTotObjinCurPath == 0)
            {
                strtPntFrEachObj1 = 2 + Random.Range(1f, 2f);
            }
            else if (pObj.nTotObjinCurPath == 1)
            {
                strtPntFrEachObj1 = pObj.obj[0].fDistFrmStrtPnt + pObj.obj[0].fWidth + Random.Range(0.5f, 1.25f);
            }
            else if (pObj.nTotObjinCurPath == 2)
            {
                strtPntFrEachObj1 = pObj.obj[1].fDistFrmStrtPnt + pObj.obj[1].fWidth;
            }
            else
            {
                tmp_counter++;
                continue;
            }
            // The item goes a fixed 5 units plus 50% to 100% of fRandValFrObjPlacing beyond the
            // start point.
            tempDist = strtPntFrEachObj1 + fLength3 + Random.Range(CALVILIO_Constants.fRandValFrObjPlacing * 0.5f, CALVILIO_Constants.fRandValFrObjPlacing);
            // A spot within 2.5 units of the path end is dropped, and the attempt still counts
            // toward the cap.
            if (tempDist < pathLength[nCurPathIndex] - 2.5f)
            {
                float[] offsetDataSource = { -fTotalOffsetDeviation, 0, fTotalOffsetDeviation };
                fOffset = offsetDataSource[Random.Range(0, offsetDataSource.Length)];
                initPos = findPos(nCurPathIndex, tempDist, fOffset);
                placedDir = findRotation(posFrFndngRot, prevPosFrFndngRot);
                pObj.missionObj_PlacedDetails.Add(new CALVILIO_ObjInfo(nMissiondId, nCurPathIndex, tempDist, fOffset, initPos,
                                                             placedDir, nItemType, nSecondsId, szItemRsName, fLength, fWidth,
                                                               fColliderHeight, fPlacingHeight, coinPlacingPosChanged, placedTime,
                                                                  powerupDurationTime, fLength3, bOffsetChanged));
                targetCount++;
            }
            tmp_counter++;
        }
    }

    /// <summary>
    /// Returns an index into CALVILIO_ObjPlacing.Alphabetics. When isSelectOriginalChar is false
    /// and 20 seconds have passed since the last such pick, it chooses a letter of givenWord that
    /// matches a hero character entry that is not enabled. Otherwise the same choice is made on a
    /// nWF_OringinalCharPlacingProb percent roll. Failing that, it tries a 20% chance of an enabled
    /// hero character, then a random letter not in givenWord. A true isSelectOriginalChar always
    /// goes to the last option.
    /// </summary>
    private int findLetterIdx(string givenWord, bool isSelectOriginalChar)
    {
        int letterIdx = -1;
        if (!isSelectOriginalChar && Time.time - CALVILIO_Constants.fWF_OriginalCharPlacedTime > 20f)
        { // placing orginal Word...
            // The timestamp is renewed before the search, so the 20-second wait starts again even
            // if no letter is found.
            CALVILIO_Constants.fWF_OriginalCharPlacedTime = Time.time;

            int tmp_cnt1 = 0; bool nullAsgn = false;
            while (letterIdx == -1 && tmp_cnt1 < 50)
            {
                letterIdx = getIndexBasedonGivenValueinArray(ref CALVILIO_ObjPlacing.Alphabetics, givenWord.ElementAt(
                                                                        Random.Range(0, givenWord.Length)));
                for (int i = 0; i < CALVILIO_GameView.pHero.pCharArray.Length; i++)
                {
                    // A drawn letter counts only if some hero character entry with that letter is
                    // not enabled. Otherwise it is discarded and up to 50 draws are made.
                    if (CALVILIO_GameView.pHero.pCharArray[i].character == CALVILIO_ObjPlacing.Alphabetics[letterIdx] &&
                           !CALVILIO_GameView.pHero.pCharArray[i].isEnable)
                    {
                        nullAsgn = true; break;
                    }
                }
                if (!nullAsgn)
                {
                    letterIdx = -1;
                }
                tmp_cnt1++;
            }
        }
        else
        {
            int charTypePercent = Random.Range(0, 100);
            if (!isSelectOriginalChar && charTypePercent < CALVILIO_GameView.pHero.pMissionData.nWF_OringinalCharPlacingProb)
            {
                int tmp_cnt = 0; bool nullAsgn = false;
                while (letterIdx == -1 && tmp_cnt < 50)
                {
                    letterIdx = getIndexBasedonGivenValueinArray(ref CALVILIO_ObjPlacing.Alphabetics, givenWord.ElementAt(
                                                                            Random.Range(0, givenWord.Length)));
                    for (int i = 0; i < CALVILIO_GameView.pHero.pCharArray.Length; i++)
                    {
                        if (CALVILIO_GameView.pHero.pCharArray[i].character == CALVILIO_ObjPlacing.Alphabetics[letterIdx] &&
                            !CALVILIO_GameView.pHero.pCharArray[i].isEnable)
                        {
                            nullAsgn = true; break;
                        }
                    }
                    if (!nullAsgn)
                    {
                        letterIdx = -1;
                    }
                    tmp_cnt++;
                }
            }
            else
            {
                charTypePercent = Random.Range(0, 100);
                if (charTypePercent < 20)
                {
                    int tmp_cnt = 0;
                    while (letterIdx == -1 && tmp_cnt < 10)
                    {
                        // Up to 10 random draws from pCharArray, keeping the first entry that is
                        // enabled.
                        int tmp_val = Random.Range(0, CALVILIO_GameView.pHero.pCharArray.Length);
                        if (CALVILIO_GameView.pHero.pCharArray[tmp_val].isEnable)
                        {
                            letterIdx = getIndexBasedonGivenValueinArray(ref CALVILIO_ObjPlacing.Alphabetics, CALVILIO_GameView.pHero.pCharArray[tmp_val].character);
                        }
                        tmp_cnt++;
                    }
                }
                int tmp_cnt1 = 0;
                while (letterIdx == -1 && tmp_cnt1 < 50)
                {
                    letterIdx = Random.Range(0, CALVILIO_ObjPlacing.Alphabetics.Length);
                    // Letters contained in givenWord are rejected here, so this search yields
                    // letters outside the word.
                    if (givenWord.Contains((char)CALVILIO_ObjPlacing.Alphabetics[letterIdx]))
                    {
                        letterIdx = -1;
                    }
                    tmp_cnt1++;
                }
            }
        }

        // If every search fails, any random letter is returned, including one from givenWord.
        if (letterIdx == -1)
        {
            letterIdx = Random.Range(0, CALVILIO_ObjPlacing.Alphabetics.Length);
        }
        return letterIdx;
    }
}
