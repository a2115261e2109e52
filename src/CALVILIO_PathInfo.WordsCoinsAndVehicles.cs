/*
 * Places three kinds of runtime content along the level's paths: letters for the word mission,
 * rows of coins and collection items, and vehicles that drive from a path onto a destination path.
 * Each placer reads the shared path tables (pathLength, pointPos, pointCount, pathWidth) and the
 * per-path obstacle data in pObj.obj, then appends CALVILIO_ObjInfo records to
 * pObj.missionObj_PlacedDetails, pObj.pCoinDatas or pObj.movingObj. objDetInCurPath must run
 * before findNxtObjIdBasedDistinFrwdPath and findNxtObjIdBasedDistinRevPath, because both scan
 * pObj.obj only up to pObj.nTotObjinCurPath. collItemPlacdTimeInPath holds a per-path timestamp
 * that throttles how often letters and collection items are refilled on the same path. Each
 * findPos call is followed by findRotation on the fields posFrFndngRot and prevPosFrFndngRot, so
 * the two calls must stay together and in that order.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public partial class CALVILIO_PathInfo
{
    /// <summary>
    /// To select Letter of Word  based on function parameter using probablity
    /// </summary>
    /// <param name="PIDx"></param>
    /// <param name="originalcharProb"></param>
    /// <param name="charPer20m"></param>
    private void WF_CharPlacementSel(List<int> PIDx, int originalcharProb, int charPer20m)
    {
        // Only a starting value; it is recomputed for every path from that path's length before it
        // is used.
        int charProb = charPer20m;
        // Letters are picked for this word by findLetterIdx, and a letter that occurs in the word
        // sets bWordPlaced for the rest of the path.
        string sCurMissionWord = CALVILIO_GameView.pHero.pMissionData.WordTobeFind;
        // fMinDis, fRad, fLength and fwidth go into every letter record; fMinDis is later set to
        // 0.75, 0 or 0.3 depending on which placement case chose the slot.
        float fMinDis = 0.35f;//distmin;
        float fRad = 0.35f;//distRad;
        float fLength = 1f;//LetterLength;
        float fwidth = 0.25f; //LetterWidth;
        Vector3 objpos_frof_col = Vector3.zero;
        Vector3 objrot = Vector3.zero;
        float pos = 0;
        // Distance along the path of the slot chosen for the current letter.
        float fTempDis = 1;
        bool bWordPlaced = false;

        for (int i = 0; i < PIDx.Count; i++)
        {
            int counter = 0;
            int Pid = PIDx[i];
            // Letter budget scales with path length at charPer20m per 20 units, truncated; e.g.
            // charPer20m 3 on a 50-unit path gives 150/20 = 7.5, so 7 letters at most.
            charProb = (int)(charPer20m * pathLength[Pid] / 20);
            // A zero stamp means the path has never been filled; a path filled less than 20
            // seconds ago is skipped, and any other path is stamped with the current time before
            // letters are placed.
            if (collItemPlacdTimeInPath[Pid] != 0 && (Time.time - collItemPlacdTimeInPath[Pid]) < 20f)
                continue;
            else
                collItemPlacdTimeInPath[Pid] = Time.time;
            float offsetval = 0;
            Vector3 pos_fr_col = Vector3.zero;
            // Three lanes: left, centre and right, at the full lateral offset.
            float[] lanePos = new float[] { -fTotalOffsetDeviation, 0, fTotalOffsetDeviation };
            // Both distances start 4 units into the path; nextObj_Dist is the placement cursor and
            // deltadist_fr_obj mirrors it for the loop condition.
            float deltadist_fr_obj = 4;
            float nextObj_Dist = 4;
            // fLetter_offset is the margin kept before the path end and is also added to each
            // cursor advance; fLetterpos is the gap required ahead of a letter.
            float fLetter_offset = 3; float fLetterpos = 5;
            float objDist_from_Str_pnt = 0f;
            float Min_dist_btwn_objs = 0; float fWidth_of_OBJ = 0;
            float Off_set = 0;
            int objType = -1;
            offsetval = -fTotalOffsetDeviation;
            bool check1 = false;
            int Lanepos_increasecout = 0;

            // Called first so that the forward and reverse object lookups below scan this path's
            // objects.
            objDetInCurPath(Pid);
            bWordPlaced = false;
            int safetyforinf = 0;
            // Stops when the letter budget is used, when the cursor comes within fLetter_offset of
            // the end, or after 50 passes, which bounds the loop even when no slot is accepted.
            while (counter < charProb && deltadist_fr_obj < pathLength[Pid] - fLetter_offset && (safetyforinf < 50))
            {
                check1 = false;
                // Index of the nearest object strictly ahead of the cursor, or -1 when none is
                // left.
                int objIDint = findNxtObjIdBasedDistinFrwdPath(nextObj_Dist);
                if (objIDint == -1)
                {
                    // With nothing ahead, the path end minus the margin acts as a zero-width
                    // obstacle with 0.5 spacing, so the free-gap test below still has a limit.
                    objDist_from_Str_pnt = pathLength[Pid] - fLetter_offset; Min_dist_btwn_objs = 0.5f;
                    fWidth_of_OBJ = 0f; Off_set = 0; objType = -1;

                }
                else
                {
                    objDist_from_Str_pnt = pObj.obj[objIDint].fDistFrmStrtPnt;
                    Min_dist_btwn_objs = pObj.obj[objIDint].fMinDstBwObj;
                    fWidth_of_OBJ = pObj.obj[objIDint].fWidth;
                    Off_set = pObj.obj[objIDint].fOffset;
                    objType = pObj.obj[objIDint].objType;
                    //if vehicle is moving on the same path, the distance of the obj need to calc as viceversa
                    if (pObj.obj[objIDint].objType == 3 && pObj.obj[objIDint].bVehicleCrossedCurPath && pObj.obj[objIDint].bVehicleDestPathTravRev)
                        objDist_from_Str_pnt = pathLength[pObj.obj[objIDint].nPathId] - objDist_from_Str_pnt;
                }

                // Random extra spacing between 10% and 30% of fRandValFrObjPlacing, added to each
                // cursor advance so letters are not evenly spaced.
                float addDist = Random.Range(CALVILIO_Constants.fRandValFrObjPlacing * 0.1f, CALVILIO_Constants.fRandValFrObjPlacing * 0.3f);
                // About one pass in five tries to put the letter on the lane of a nearby object of
                // type 0 or 1 instead of in the free gap before it.
                if (Random.Range(0, 100) < 20)
                {
                    if (objType == 0 || objType == 1)
                    {
                        // Taken when the object is too close for a letter to fit in front of it;
                        // e.g. object at 20, cursor 12, spacing 2, width 2: 20 - 12 = 8 < 1 + 5 +
                        // 2 + 1 = 9, so the letter goes at 20 and the cursor moves to 20 + 5 + 1 +
                        // 3 + addDist.
                        if (objDist_from_Str_pnt - nextObj_Dist < fLength + fLetterpos + Min_dist_btwn_objs + fWidth_of_OBJ / 2f)
                        {
                            fTempDis = objDist_from_Str_pnt;
                            deltadist_fr_obj = nextObj_Dist = fTempDis + fLetterpos + fLength + fLetter_offset + addDist;
                            check1 = true;
                            if (objType == 0)
                                fMinDis = 0.75f;
                            else if (objType == 1)
                                fMinDis = 0;
                            // The object's offset is snapped to a lane: below -0.2 gives the left
                            // lane, above 0.2 the right lane, anything else the centre.
                            offsetval = Off_set;
                            if (offsetval < -0.2f)
                                offsetval = lanePos[0];
                            else if (offsetval > 0.2f)
                                offsetval = lanePos[2];
                            else
                                offsetval = lanePos[1];
                        }
                    }
                }

                if (!check1)
                {
                    // The letter fits in front of the object when the cursor plus the gap and
                    // jitter stays short of the object's near edge less half its spacing; e.g.
                    // cursor 4, jitter 0.2, object at 15, width 2, spacing 2: 9.2 < 13, so the
                    // letter goes at 4 and the cursor moves to 4 + 1 + 5 + 0.2 + 2 + 3 = 15.2.
                    if ((nextObj_Dist + fLetterpos + addDist) < objDist_from_Str_pnt - fWidth_of_OBJ / 2f - (Min_dist_btwn_objs / 2f))
                    {
                        fTempDis = nextObj_Dist;
                        deltadist_fr_obj = nextObj_Dist = fTempDis + fLength + fLetterpos + addDist + Min_dist_btwn_objs + fLetter_offset;
                        check1 = true;
                        fMinDis = 0.3f;
                        // Letters placed in free gaps cycle through left, centre and right lanes
                        // on successive passes.
                        offsetval = lanePos[Lanepos_increasecout];

                        //to check is word already placed if so adding fLetter_offset to objDist_from_Str_pnt
                        int curIndex = findNxtObjIdBasedDistinRevPath(fTempDis);
                        // An object behind the slot within 1 unit of it cancels the letter, but
                        // the cursor has already advanced, so the loop moves on rather than
                        // retrying the same slot.
                        if (curIndex != -1 && (fTempDis < pObj.obj[curIndex].fDistFrmStrtPnt + 1f && fTempDis > pObj.obj[curIndex].fDistFrmStrtPnt - 1f))
                        {
                            check1 = false;
                        }

                    }
                    else
                    {
                        // No room in front of the object, so the cursor jumps to the object's far
                        // edge and the next pass measures from there.
                        nextObj_Dist = objDist_from_Str_pnt + fWidth_of_OBJ / 2f;
                        deltadist_fr_obj = nextObj_Dist;
                        check1 = false;
                    }
                }

                if (check1 && fTempDis < (pathLength[Pid] - fLetter_offset) && Random.Range(0, 100) < 100)
                {
                    // The lane offset passes through offset_Adjustment_fr_Splpowers before being
                    // turned into a world position.
                    offsetval = offset_Adjustment_fr_Splpowers(offsetval, Pid, fTempDis);
                    pos_fr_col = findPos(Pid, fTempDis, offsetval);
                    // bWordPlaced is passed in, so the choice can depend on whether a word letter
                    // has already appeared on this path.
                    int LetterId = findLetterIdx(sCurMissionWord, bWordPlaced);
                    // Alphabetics holds letter codes; an entry that matches a character of the
                    // mission word marks the word as started on this path.
                    if (sCurMissionWord.Contains((char)CALVILIO_ObjPlacing.Alphabetics[LetterId]))
                        bWordPlaced = true;
                    // Type code 1 marks a letter record; it carries the slot distance, lane
                    // offset, world position, rotation and the letter's index into Alphabetics.
                    pObj.missionObj_PlacedDetails.Add(new CALVILIO_ObjInfo(1, Pid, fTempDis, offsetval, pos_fr_col,
                                                          findRotation(posFrFndngRot, prevPosFrFndngRot), LetterId
                                                         , -1, "null", fwidth, fLength, fMinDis, fRad, false,
                                                          Time.time, 10f, 4f, false)
                                                          );
                    // Only accepted letters count against the budget; rejected passes consume only
                    // the 50-pass safety limit.
                    counter++;
                }
                safetyforinf++;
                Lanepos_increasecout++;
                // Wraps the lane index back to the left lane after the right lane.
                if (Lanepos_increasecout > 2)
                    Lanepos_increasecout = 0;
            }
        }
        // Runs once after every path has been processed, handing the whole mission list to
        // CALVILIO_ObjPlacing by reference.
        CALVILIO_ObjPlacing.wordPlacing(ref pObj.missionObj_PlacedDetails);
    }


    /// <summary>
    /// To find noOfMaxCharsOfWord based on WordLength
    /// </summary>
    /// <param name="wordLength"></param>
    /// <returns></returns>
    private int noOfMaxCharCalc(int wordLength)
    {
        // Words of 2 to 4 letters get four slots per letter, 5 or 6 letters get three, any other
        // length two, and the total is capped at 20; e.g. 3 gives 12, 6 gives 18, 8 gives 16, and
        // 12 gives 24, clamped to 20.
        int noOfMaxChars = wordLength * 2;
        if (wordLength >= 2 && wordLength <= 4)
            noOfMaxChars = wordLength * 4;
        else if (wordLength == 5 || wordLength == 6)
            noOfMaxChars = wordLength * 3;
        else
            noOfMaxChars = wordLength * 2;

        if (noOfMaxChars > 20)
            noOfMaxChars = 20;

        return noOfMaxChars;
    }

   /// <summary>
   /// To place FirstLetter of World in Word
   /// </summary>
   /// <param name="strtPid"></param>
   /// <param name="strtPoint"></param>
   /// <param name="word"></param>
   /// <param name="absDist"></param>
   /// <param name="noOfTimesLettersinWordCanPlaced"></param>
    public void wordPlacement(int strtPid, int strtPoint, string word, float absDist, float noOfTimesLettersinWordCanPlaced)
    {
        bool bTravRev;
        // A start point in the first half of the start path's points means forward travel; in the
        // second half it means reverse, which later mirrors decoy distances on the start path.
        if (strtPoint < pointCount[strtPid] / 2)
            bTravRev = false;
        else
            bTravRev = true;

        // Reference point for every candidate: a letter is accepted only at a world distance from
        // here that is close to absDist.
        Vector3 prevFirstLet_Pos = new Vector3(pointPos[strtPid, strtPoint, 0], pointPos[strtPid, strtPoint, 1], pointPos[strtPid, strtPoint, 2]);

        // Set true and not changed here, so the decoy-letter pass always runs.
        bool bSameWordCanPlaceInOtherPaths = true;

        int npPlaceMentMax_chars = 25;
        // Slot count is word length times the factor, rounded up and capped at 25; e.g. a 3-letter
        // word with factor 2.5 gives ceil(7.5) = 8 slots.
        int noOfTimesWordPlaced = (int)Mathf.Ceil(word.Length * noOfTimesLettersinWordCanPlaced);
        if (noOfTimesWordPlaced > npPlaceMentMax_chars)
            noOfTimesWordPlaced = npPlaceMentMax_chars;

        //Actual Letters taken from word array
        char[] wordCharArrFrPlcmnt = word.ToCharArray();
        //Letters to be placed in final mission 
        char[] lettersTobePlaced = new char[noOfTimesWordPlaced];
        // The first slots take the word's letters in order and the rest repeat random letters of
        // the word; e.g. 8 slots for CAT give C, A, T and then five random picks from C, A and T.
        for (int i = 0; i < noOfTimesWordPlaced; i++)
        {
            if (i < wordCharArrFrPlcmnt.Length)
                lettersTobePlaced[i] = wordCharArrFrPlcmnt[i];
            else
                lettersTobePlaced[i] = wordCharArrFrPlcmnt[Random.Range(0, wordCharArrFrPlcmnt.Length)];
        }

        // Shared scratch values for the placement passes; each pass reassigns them before use.
        int nCurSelPid = -1;
        float fCurDistannce = 0;
        bool bCurWordPlaced = false;
        Vector3 curPos = Vector3.zero;
        float[] lanePos = new float[] { -fTotalOffsetDeviation, 0, fTotalOffsetDeviation };
        float Off_set = 0;
        // Index of the next letter in lettersTobePlaced; it advances only when a letter is placed
        // and is carried from the first pass into the second.
        int countForArrayTravel = 0;

        //Getting List of path id exept current path ids
        List<int> pid = new List<int>();
        // Candidates are every waypoint path except the start path and path index 28.
        for (int i = 0; i < SWS.WaypointManager.Paths.Count; i++)
        {
            if (i == strtPid || i == 28)
                continue;
            else
                pid.Add(i);
        }

        //Shuffling paths ids so that not placing all lines in same random path ids.
        CALVILIO_Suffle.Shuffle<int>(pid);
        // First pass: at most one letter per path, stopping once every slot is filled.
        for (int i = 0; i < pid.Count && countForArrayTravel < noOfTimesWordPlaced; i++)
        {
            nCurSelPid = pid[i];
            // Each path is walked from a random point 1 to 3 units in, in random steps of 1 to 3
            // units, up to 50 steps, staying 2.5 units clear of the path end.
            fCurDistannce = UnityEngine.Random.Range(1f, 3f);

            int cout = 0;
            bCurWordPlaced = false;
            Off_set = lanePos[UnityEngine.Random.Range(0, lanePos.Length)];
            while (!bCurWordPlaced && (fCurDistannce < pathLength[nCurSelPid] - 2.5f && cout < 50))//Checking candidacy for placement of letter in unselcted paths
            {
                curPos = findPos(nCurSelPid, fCurDistannce, Off_set);
                float dist = Vector3.Distance(prevFirstLet_Pos, curPos);
                // Accepts a point between 0.75 and 1.5 times absDist from the reference point on a
                // path that has no mission record yet; e.g. absDist 20 accepts distances from 15
                // to 30.
                if (dist >= absDist - absDist * 0.25f && dist <= absDist + absDist * 0.5f
                    && !isGivenPathAlreadyInMissionObjPlacdDetatils(nCurSelPid))
                {
                    bCurWordPlaced = true;
                    // The letter character converts to its integer code and is looked up in
                    // Alphabetics, so the record stores an index rather than the character.
                    int IndexValFrLetter = getIndexBasedonGivenValueinArray(ref CALVILIO_ObjPlacing.Alphabetics, lettersTobePlaced[countForArrayTravel]);

                    pObj.missionObj_PlacedDetails.Add(new CALVILIO_ObjInfo(1, nCurSelPid, fCurDistannce, Off_set, curPos,
                                                          findRotation(posFrFndngRot, prevPosFrFndngRot), IndexValFrLetter
                                                         , -1, "null", 0.25f, 0.25f, 0.35f, 0.35f, false,
                                                          Time.time, 10f, 4f, false)
                                                          );
                    // Advancing the shared index means the next path receives the next letter in
                    // lettersTobePlaced.
                    countForArrayTravel++;
                }
                else
                    fCurDistannce = fCurDistannce + UnityEngine.Random.Range(1f, 3f);
                cout++;
            }
        }

        // Second pass, only when the first left slots unfilled: the paths are reshuffled and
        // walked again with looser rules.
        if (countForArrayTravel < noOfTimesWordPlaced)
        {
            CALVILIO_Suffle.Shuffle<int>(pid);
            for (int i = 0; i < pid.Count && countForArrayTravel < noOfTimesWordPlaced; i++)
            {
                nCurSelPid = pid[i];
                // Starts 2 to 4 units in and steps 4 to 6 units, so fewer candidate points are
                // tried per path than in the first pass.
                fCurDistannce = UnityEngine.Random.Range(2f, 4f);

                int cout = 0;
                bCurWordPlaced = false;
                Off_set = lanePos[UnityEngine.Random.Range(0, lanePos.Length)];
                while (!bCurWordPlaced && (fCurDistannce < pathLength[nCurSelPid] - 2.5f && (cout < 50)))//Checking candidacy for placement of letter in unselcted paths
                {
                    curPos = findPos(nCurSelPid, fCurDistannce, Off_set);
                    float dist = Vector3.Distance(prevFirstLet_Pos, curPos);
                    // The band widens to 0.25 to 1.5 times absDist (5 to 30 for absDist 20), and a
                    // path that already holds a record is allowed as long as the distance passes
                    // the spacing check against that path's first record.
                    if (dist >= absDist - absDist * 0.75f && dist <= absDist + absDist * 0.5f &&
                      !isGivenDistCollideWithAlreadyPlacedObjInMissionObjPlacdDetatils(nCurSelPid, fCurDistannce))
                    {
                        bCurWordPlaced = true;
                        int IndexValFrLetter = getIndexBasedonGivenValueinArray(ref CALVILIO_ObjPlacing.Alphabetics, lettersTobePlaced[countForArrayTravel]);

                        // Unlike the other passes, the rotation here is taken from posFrFndngRot
                        // toward the first-letter reference point.
                        pObj.missionObj_PlacedDetails.Add(new CALVILIO_ObjInfo(1, nCurSelPid, fCurDistannce, Off_set, curPos,
                                                              findRotation(posFrFndngRot, prevFirstLet_Pos), IndexValFrLetter
                                                             , -1, "null", 0.25f, 0.25f, 0.35f, 0.35f, false,
                                                              Time.time, 10f, 4f, false)
                                                              );
                        countForArrayTravel++;
                    }
                    else
                        fCurDistannce = fCurDistannce + UnityEngine.Random.Range(4f, 6f);
                    cout++;
                }
            }
        }

        // Third pass: scatters letters that are not in the word, one per path, across every path
        // except index 28, including the start path.
        if (bSameWordCanPlaceInOtherPaths)
        {
            // The candidate list is rebuilt, so the start-path exclusion of the earlier passes
            // does not apply here.
            pid.Clear();
            // Getting paths ids which are having empty space for word placement
            for (int i = 0; i < SWS.WaypointManager.Paths.Count; i++)
            {
                if (i ==28)
                    continue;
                else
                    pid.Add(i);
            }


            //Actual number of word remain
            int cnt = pid.Count;
            if (cnt < 0)
                cnt = 0;

            //array to store actaul words which is not there in word
            char[] tempArrFrPlcmnt = new char[cnt];

            //Selecting words which is not there in word
            if (cnt > 0)
            {
                // Draws random Alphabetics entries, rejects any that occur in the word, and gives
                // up after 100 draws; slots left unfilled at that point keep the default char
                // value.
                for (int i = 0, safteyparam = 0; i < cnt && (safteyparam < 100); safteyparam++)
                {
                    int rnd = Random.Range(0, CALVILIO_ObjPlacing.Alphabetics.Length);

                    //If the word in word array skip current word.Find other word
                    if (word.Contains((char)CALVILIO_ObjPlacing.Alphabetics[rnd]))
                        continue;

                    tempArrFrPlcmnt[i] = (char)CALVILIO_ObjPlacing.Alphabetics[rnd];
                    i++;
                }

                //Placing the remaining words which is not there in word in remaining paths for extra coin grab game play.
                int cout = 0;
                // One decoy goes to each listed path in list order, which here is plain index
                // order because the rebuilt list is not shuffled.
                for (int i = 0; i < cnt; i++)
                {
                    nCurSelPid = pid[i];
                    Off_set = lanePos[UnityEngine.Random.Range(0, lanePos.Length)];

                    // Decoys sit at a random distance from 6 units in to 3 units before the path
                    // end.
                    fCurDistannce = UnityEngine.Random.Range(6, pathLength[nCurSelPid] - 3);
                    if (nCurSelPid == strtPid)
                    {
                        // On the start path the decoy goes in the far half; when travel is
                        // reversed the distance is mirrored, e.g. a 40-unit path draws from 20 to
                        // 37, and reverse travel turns that into 3 to 20.
                        fCurDistannce = UnityEngine.Random.Range(pathLength[nCurSelPid] / 2, pathLength[nCurSelPid] - 3);
                        if (bTravRev)
                            fCurDistannce = pathLength[strtPid] - fCurDistannce;
                    }

                    curPos = findPos(nCurSelPid, fCurDistannce, Off_set);
                    // Looks up the decoy's index in Alphabetics the same way as the word letters.
                    int g = getIndexBasedonGivenValueinArray(ref CALVILIO_ObjPlacing.Alphabetics, tempArrFrPlcmnt[cout]);
                    pObj.missionObj_PlacedDetails.Add(new CALVILIO_ObjInfo(1, nCurSelPid, fCurDistannce, Off_set, curPos,
                                                              findRotation(posFrFndngRot, prevPosFrFndngRot), g
                                                             , -1, "null", 0.25f, 0.25f, 0.35f, 0.35f, false,
                                                              Time.time, 10f, 4f, false)
                                                              );
                    cout++;
                }
            }
        }
    }

    /// <summary>
    /// To check the selected path is already considered for this mission or not
    /// </summary>
    /// <param name="pid"></param>
    /// <returns></returns>
    private bool isGivenPathAlreadyInMissionObjPlacdDetatils(int pid)
    {
        // Linear scan of the mission list that stops at the first record with the same path id.
        bool isPresent = false;
        for (int i =0; i< pObj.missionObj_PlacedDetails.Count; i++)
        {
            if (pid == pObj.missionObj_PlacedDetails[i].nPathId)
            {
                isPresent = true;
                break;
            }
        }
        return isPresent;
    }

    /// <summary>
    /// To get the index location orf the gievn value from the given array
    /// </summary>
    /// <param name="arr"></param>
    /// <param name="val"></param>
    /// <returns></returns>
    private int getIndexBasedonGivenValueinArray(ref int[] arr, int val)
    {
        // Array.IndexOf returns the position of the first matching code, or -1 when the value is
        // absent.
        int index = System.Array.IndexOf(arr, val);
        return index;
    }

    /// <summary>
    /// To check the given distance is in between of any already placed object in the selected path
    /// </summary>
    /// <param name="pid"></param>
    /// <param name="dist"></param>
    /// <returns></returns>
    private bool isGivenDistCollideWithAlreadyPlacedObjInMissionObjPlacdDetatils(int pid, float dist)
    {
        // Only the first mission record found on the path is compared, because the loop breaks
        // after the first match whether or not it collides.
        bool collides = false;
        for (int i = 0; i < pObj.missionObj_PlacedDetails.Count; i++)
        {
            if (pid == pObj.missionObj_PlacedDetails[i].nPathId)
            {
                // Collides when the distance lies within that record's fMinDstBwObj on either
                // side; e.g. record at 10 with spacing 0.35: 9.8 collides (9.8 + 0.35 > 10), while
                // 10.5 does not (10.5 - 0.35 = 10.15 is not below 10).
                if (dist < pObj.missionObj_PlacedDetails[i].fDistFrmStrtPnt)
                {
                    if (dist + pObj.missionObj_PlacedDetails[i].fMinDstBwObj > pObj.missionObj_PlacedDetails[i].fDistFrmStrtPnt)
                        collides = true;
                }
                else if ((dist - pObj.missionObj_PlacedDetails[i].fMinDstBwObj) < pObj.missionObj_PlacedDetails[i].fDistFrmStrtPnt)
                    collides = true;
                break;
            }
        }
        return collides;
    }

    /// <summary>
    /// To find shortest distance Obj index from given distance in forward Path
    /// </summary>
    /// <param name="givenDist"></param>
    /// <returns></returns>
    public int findNxtObjIdBasedDistinFrwdPath(float givenDist)
    {
        // Returns the index of the nearest object strictly beyond givenDist, or -1 when none is
        // beyond it.
        int nNxtObjIndex = -1;
        // A value of 0 means no candidate has been found yet; any later candidate replaces it only
        // when it is nearer; e.g. objects at 5, 12 and 9 with givenDist 6 return the object at 9.
        float fMinDist = 0;
        for (int i = 0; i < pObj.nTotObjinCurPath; i++)
        {
            if (givenDist < pObj.obj[i].fDistFrmStrtPnt)
            {
                if (fMinDist == 0)
                {
                    fMinDist = pObj.obj[i].fDistFrmStrtPnt;
                    nNxtObjIndex = i;
                }
                else if (fMinDist > pObj.obj[i].fDistFrmStrtPnt)
                {
                    fMinDist = pObj.obj[i].fDistFrmStrtPnt;
                    nNxtObjIndex = i;
                }
            }
        }
        return nNxtObjIndex;
    }



    /// <summary>
    /// To find shortest distance Obj index from given distance in reverse Path
    /// </summary>
    /// <param name="givenDist"></param>
    /// <returns></returns>
    public int findNxtObjIdBasedDistinRevPath(float givenDist)
    {
        // Mirror of the forward search: returns the object with the largest distance strictly
        // below givenDist, or -1.
        int nNxtObjIndex = -1;
        // 0 again means no candidate yet; e.g. objects at 5, 12 and 9 with givenDist 10 return the
        // object at 9.
        float fMinDist = 0;
        for (int i = 0; i < pObj.nTotObjinCurPath; i++)
        {
            if (givenDist > pObj.obj[i].fDistFrmStrtPnt)
            {
                if (fMinDist == 0)
                {
                    fMinDist = pObj.obj[i].fDistFrmStrtPnt;
                    nNxtObjIndex = i;
                }
                else if (fMinDist < pObj.obj[i].fDistFrmStrtPnt)
                {
                    fMinDist = pObj.obj[i].fDistFrmStrtPnt;
                    nNxtObjIndex = i;
                }
            }
        }
        return nNxtObjIndex;
    }


    /// <summary>
    /// Spawns at most one vehicle per call. The steps are: a random draw against the selection
    /// probability, then a search for a suitable curved nearby path, a check that no vehicle is
    /// already on an adjacent path or on the chosen destination, and a clearance test against
    /// existing objects. Only then is the vehicle record added to pObj.movingObj.
    /// </summary>
    public void MovingObjInfoSelection()
    {
        int nVehicleObjProb = CALVILIO_Constants.nVehicle_SelProb;
        int rand = getRandomNumber(100);
        // The call returns when the draw exceeds nVehicle_SelProb, so a larger constant means more
        // frequent spawns.
        if (rand > nVehicleObjProb)
            return;

        int[] PIDx = new int[8];
        // Searches with mode 1 first and falls back to mode 2; -1 in the first entry means no path
        // matched, and entries 1 and 4 of the result are read below as direction and shape.
        PIDx = findPathBasedInput(currentPathIndex, bTraverseReverse, 1);
        if (PIDx[0] == -1) //If no such input return -1
            PIDx = findPathBasedInput(currentPathIndex, bTraverseReverse, 2);
        if (PIDx[0] == -1)
            return;



        // Vehicles are not spawned on corner or straight path shapes.
        if (path_Shape_Type[PIDx[0]] == (int)PathShape.Corner || path_Shape_Type[PIDx[0]] == (int)PathShape.Straight)
            return;

        // Any vehicle already on, or heading to, a path listed in nAdjPIDs cancels the spawn.
        if (PIDx[4] >= (int)PathShape.Up) // only near by east west north included in vehicle spawn to avoid collision
        {
            for (int i = 0; i < pObj.movingObj.Count; i++)
            {
                if (nAdjPIDs.Contains(pObj.movingObj[i].nPathId) || nAdjPIDs.Contains(pObj.movingObj[i].VehicleDestPathID))
                    return;
            }

            // Picks one vehicle entry at random from the nNoOfMovingObj entries just before the
            // last nNoOfSplPowers entries of the data table; e.g. with 50 entries, 5 vehicles and
            // 3 special powers the index is 42 to 46.
            string vechicleInfo = CALVILIO_FileReading.data[Random.Range(CALVILIO_FileReading.nobjLen - (CALVILIO_Constants.nNoOfMovingObj) - CALVILIO_Constants.nNoOfSplPowers, CALVILIO_FileReading.nobjLen - CALVILIO_Constants.nNoOfSplPowers)];
            // Fields are separated by '~': id, two type codes, name, width, length, height, a
            // speed value, and a minimum speed to which a random 0.5 to 1.5 is added.
            string[] vechicleprop = vechicleInfo.Split('~');
            int objId = int.Parse(vechicleprop[0]);
            int cType = int.Parse(vechicleprop[1]);
            int sType = int.Parse(vechicleprop[2]);
            string name = vechicleprop[3];
            float width = float.Parse(vechicleprop[4]);
            float length = float.Parse(vechicleprop[5]);
            float height = float.Parse(vechicleprop[6]);
            float speedfr_LCol = float.Parse(vechicleprop[7]);
            float minSpeed_to_gen = float.Parse(vechicleprop[8]) + UnityEngine.Random.Range(0.5f, 1.5f);
            bool bdblspeed = false;
            bool bspeedbreak = false;
            bool bpushed = false;
            int nCurPathId = PIDx[0];

            int t1, t2, t3, t4;//t2 and t3 indexes need to updated based on movement if not positions are going wrong

            // The vehicle spawns around the middle point of the path.
            int pointCountby2 = pointCount[nCurPathId] / 2;
            bool bTravRevFrVeh;
            // Result entry 1 of 0 means reverse travel. For an 11-point path (mid 5), reverse
            // gives t1 5, t2 4, t3 6, t4 6, and forward gives t1 6, t2 7, t3 5, t4 7.
            if (PIDx[1] == 0)
            {
                bTravRevFrVeh = true;
                t1 = pointCountby2;
                t2 = pointCountby2 - 1;
                t3 = pointCountby2 + 1;
                t4 = pointCount[nCurPathId] - t1;

            }
            else
            {
                bTravRevFrVeh = false;
                t1 = pointCount[nCurPathId] - pointCountby2;
                t2 = pointCount[nCurPathId] - (pointCountby2 - 1);
                t3 = pointCount[nCurPathId] - (pointCountby2 + 1);
                t4 = t1 + 1;
            }
            Vector3 curPos1 = new Vector3(pointPos[nCurPathId, t1, 0], pointPos[nCurPathId, t1, 1], pointPos[nCurPathId, t1, 2]);
            Vector3 curPos2 = new Vector3(pointPos[nCurPathId, t3, 0], pointPos[nCurPathId, t3, 1], pointPos[nCurPathId, t3, 2]);
            // Vehicles use only two lanes, at two thirds of the full offset on either side, and
            // never the centre.
            float[] lanePos = new float[] { -(fTotalOffsetDeviation / 1.5f), (fTotalOffsetDeviation / 1.5f) };
            float vhcLaneOffset = lanePos[UnityEngine.Random.Range(0, lanePos.Length)];

            // Direction from the t3 point toward the spawn point t1, normalised; its cross product
            // with world up gives the sideways vector that shifts the spawn position onto the
            // chosen lane.
            float X = curPos1.x - curPos2.x;
            float Y = curPos1.y - curPos2.y;
            float Z = curPos1.z - curPos2.z;
            Vector3 dirOfPos = new Vector3(X, Y, Z);
            dirOfPos.Normalize();
            Vector3 right = Vector3.Cross(Vector3.up, dirOfPos);

            //Vehilce spawn path position w.r.t to  straight path near
            Vector3 adjust_curpos1 = curPos1 + right * vhcLaneOffset;

            //Vehicle spawn path rotation
            Vector3 rot1 = findRotation(adjust_curpos1, curPos2 + right * vhcLaneOffset);

            // Distance of the spawn point along the path, mirrored for reverse travel so it
            // matches the forward-measured distances of other objects.
            float objDist_from_Str_pnt = objDistFrmStrtPoint(nCurPathId, t1, curPos1);
            if (bTravRevFrVeh)
                objDist_from_Str_pnt = pathLength[nCurPathId] - objDist_from_Str_pnt;

            //Destination Path Vehicle Details
            //Retriving Details of vehicle spawning parent path id paths to destination path 

            int[] fDestplatformdetails = new int[8];
            // Mode 0 returns the destination path; the spawn is cancelled when none is found or
            // when the destination is one of the listed path ids 4, 5 or 25.
            fDestplatformdetails = findPathBasedInput(nCurPathId, bTravRevFrVeh, 0);
            if (fDestplatformdetails[0] == -1 || fDestplatformdetails[0] == 4 || fDestplatformdetails[0] == 5 || fDestplatformdetails[0] == 25)
                return;
            int nVehDestPathId = fDestplatformdetails[0];
            int VehDestPathIntersectPtByteVeh = fDestplatformdetails[3];//First Intersect point

            int sidepathtype = fDestplatformdetails[1]; //To split them as Big Car and Small Car

            int originalPathTravRev = fDestplatformdetails[2];

            bool VehicleDestPathTravRev;
            bool bVehicleCrossedCurPath = false;
            // A side-path type of 0 means forward travel on the destination; any other value means
            // reverse and is reduced by one, e.g. 2 becomes 1.
            if (sidepathtype == 0)
                VehicleDestPathTravRev = false;
            else
            {
                VehicleDestPathTravRev = true;
                sidepathtype--;
            }

            //Ignoring all Vehicles of the same destination path if one already there
            for (int i = 0; i < pObj.movingObj.Count; i++)
            {
                if (pObj.movingObj[i].VehicleDestPathID == nVehDestPathId)
                    return;
            }

            //updated vechiles curpos 2 w.r.to newpath 
            Vector3 curpos2_wrkPos = new Vector3(pointPos[nVehDestPathId, VehDestPathIntersectPtByteVeh, 0], pointPos[nVehDestPathId, VehDestPathIntersectPtByteVeh, 1], pointPos[nVehDestPathId, VehDestPathIntersectPtByteVeh, 2]);
            // The same record is built twice, once for the clearance test and once for storage, so
            // both argument lists must change together.
            if (!isSelectedVEHICLEObjCollidedWithAlreadyPlacedObjects(new CALVILIO_ObjInfo(minSpeed_to_gen, objId, nCurPathId, vhcLaneOffset, curPos1, rot1, cType, sType, name,
                                                          width, length, height, speedfr_LCol, bdblspeed, bspeedbreak, bpushed,
                                                 t1, curpos2_wrkPos, adjust_curpos1, nVehDestPathId, t2,
                                                           bTravRevFrVeh, t4, sidepathtype, VehicleDestPathTravRev, bVehicleCrossedCurPath, originalPathTravRev, objDist_from_Str_pnt,
                       0, 0, (int)ObjType.Vehicle)))
            {
                pObj.movingObj.Add(new CALVILIO_ObjInfo(minSpeed_to_gen, objId, nCurPathId, vhcLaneOffset, curPos1, rot1, cType, sType, name,
                                                          width, length, height, speedfr_LCol, bdblspeed, bspeedbreak, bpushed,
                                                 t1, curpos2_wrkPos, adjust_curpos1, nVehDestPathId, t2,
                                                           bTravRevFrVeh, t4, sidepathtype, VehicleDestPathTravRev, bVehicleCrossedCurPath, originalPathTravRev, objDist_from_Str_pnt,
                       0, 0, (int)ObjType.Vehicle));
            }
        }
    }


    /// <summary>
    /// To make sure any objects are not colliding before selecting path to spwan vehicle(Though there is an option to override it)
    /// This is to give more road space for vehicle spawning platforms
    /// </summary>
    /// <param name="pobjInfo"></param>
    /// <returns></returns>
    private bool isSelectedVEHICLEObjCollidedWithAlreadyPlacedObjects(CALVILIO_ObjInfo pobjInfo)
    {
        // The objDetInCurPath call below changes the shared object list to the vehicle's path, so
        // lookups made after this method see that path's objects.
        bool collides = false;
        float distFrmStrtPnt = 0;
        float minDstBwObj = 0;
        float objWidth = 0;
        int indexval = -1;
        //Forward check - Start
        objDetInCurPath(pobjInfo.nPathId);
        // Forward check against the nearest object ahead of the vehicle.
        indexval = findNxtObjIdBasedDistinFrwdPath(pobjInfo.fDistFrmStrtPnt);
        if (indexval != -1)
        {
            distFrmStrtPnt = pObj.obj[indexval].fDistFrmStrtPnt;
            minDstBwObj = pObj.obj[indexval].fMinDstBwObj;
            objWidth = pObj.obj[indexval].fWidth;

            //objWidth/2f + fMinDstBwObj* 0.5f for blocker object (fMinDstBwObj not needed)
            if (pobjInfo.fDistFrmStrtPnt + pobjInfo.fWidth / 2f + pobjInfo.fMinDstBwObj / 2f > distFrmStrtPnt - objWidth / 2f - minDstBwObj / 2f)
            {
                collides = true;
            }
            // A vehicle ahead also needs a 5-unit gap: with the numbers above, 20 + 1 + 4 = 25 >
            // 26 - 5 = 21, so a vehicle at 26 counts as a collision.
            if (pObj.obj[indexval].objType == (int)ObjType.Vehicle)
            {
                if (pObj.obj[indexval].bVehicleCrossedCurPath)
                {
                    // A vehicle that has crossed onto its destination and travels in reverse has
                    // its distance mirrored before the comparison.
                    if (pObj.obj[indexval].bTravRev)
                        distFrmStrtPnt = pathLength[pObj.obj[indexval].nPathId] - distFrmStrtPnt;
                }
                if (pobjInfo.fDistFrmStrtPnt + pobjInfo.fWidth / 2f + pobjInfo.fMinDstBwObj > distFrmStrtPnt - 5)
                    collides = true;
            }
        }
        //Forward check - End

        if (!collides)
        {
            // The reverse check runs only when the forward check found no collision.
            indexval = findNxtObjIdBasedDistinRevPath(pobjInfo.fDistFrmStrtPnt);
            if (indexval != -1)
            {
                distFrmStrtPnt = pObj.obj[indexval].fDistFrmStrtPnt;
                minDstBwObj = pObj.obj[indexval].fMinDstBwObj;
                objWidth = pObj.obj[indexval].fWidth;
                //objWidth/2f + fMinDstBwObj * 0.5f for blocker object (fMinDstBwObj not needed)
                if (distFrmStrtPnt + objWidth / 2f + minDstBwObj / 2f > pobjInfo.fDistFrmStrtPnt - pobjInfo.fWidth / 2f - pobjInfo.fMinDstBwObj / 2f)
                {
                    collides = true;
                }
                if (pObj.obj[indexval].objType == (int)ObjType.Vehicle)
                {
                    if (pObj.obj[indexval].bVehicleCrossedCurPath)
                    {
                        if (pObj.obj[indexval].bTravRev)
                            distFrmStrtPnt = pathLength[pObj.obj[indexval].nPathId] - distFrmStrtPnt;
                    }
                    // A vehicle behind also needs a 5-unit gap, measured against the new vehicle's
                    // rear edge less its full spacing.
                    if (distFrmStrtPnt + 5 > pobjInfo.fDistFrmStrtPnt - pobjInfo.fWidth / 2f - pobjInfo.fMinDstBwObj)
                        collides = true;
                }
            }
        }
        return collides;
    }

    /// <summary>
    /// To  select coin object and too place them in selected path
    /// </summary>
    /// <param name="PIDx"></param>
    /// <param name="bCoinMission"></param>
    public void Coin_PlacingInfoSel(List<int> PIDx, bool bCoinMission = false)
    {
        // Places coins on each listed path. Small obstacles get an 8-coin arc over them, platforms
        // get an 8-coin run, and the rest of the path is filled with straight rows. Rows skip the
        // obstacle runs and swing to a side lane around other obstacles. In coin-mission mode the
        // coins go to the mission list as collection items instead of the coin list.
        int objIDint = 0;
        int objType = 0;
        int subType = 0;
        string name = "null";
        float width = 0, length = 0, height = 0;
        float sx = 0, sy = 0;

        int nPathId = -1;
        float offset = 0;

        Vector3 pos = Vector3.zero;
        Vector3 rot = Vector3.zero;

        bool hasCollected = false, inAIMode = false;

        string rawData = CALVILIO_FileReading.data[pObj.CoinObjIndexBasedProbability[0, 0]];
        string[] curColl = rawData.Split('~');
        // fMinDist keeps coins 3 units clear of the path end and is also the starting margin for
        // the free rows.
        float fMinDist = 3;
        int nNoOfCoinsInPath = 0;
        int noOfCoinsInPath_max = 8;
        // Gap left between the end of one coin row and the start of the next.
        float fMinDist_BtwnCols = 2.5f;
        float fDist = 0;
        float PlateChundist = 0;
        bool bCurve = false;
        float Startoffset_4_Curve = 0;
        float temOfsetPlat = 0;
        float fCoinArcAngle = 0;

        // Start distances of the obstacle runs already placed on the current path, used to keep
        // runs and rows from overlapping.
        List<float> CoinSegmDist = new List<float>();

        for (int j = 0; j < PIDx.Count; j++)
        {
            nPathId = PIDx[j];
            // Outside the coin mission, game mode 1 places coins on a path only when a random draw
            // falls below nCoin_PlacingProb.
            if (!bCoinMission && CALVILIO_GameView.pHero.nGameMode == 1 && UnityEngine.Random.Range(1, 100) >= CALVILIO_Constants.nCoin_PlacingProb)
                continue;


            if (bCoinMission) { 
                // In coin-mission mode a path filled less than 30 seconds ago, or one that fails
                // the nCollItemPlacingProb draw, is skipped; otherwise it is stamped now.
                if ((collItemPlacdTimeInPath[nPathId] != 0 && Time.time - collItemPlacdTimeInPath[nPathId] < 30f) || UnityEngine.Random.Range(1, 100) >= CALVILIO_Constants.nCollItemPlacingProb )
                continue;
                else
                    collItemPlacdTimeInPath[nPathId] = Time.time;
                }

            // Coin lanes scale with path width; e.g. width 4 with deviation 0.5 gives lanes at -1,
            // 0 and 1.
            float[] fCoin_LanePos = new float[] { -(pathWidth[nPathId] / 2 * fTotalOffsetDeviation), 0, pathWidth[nPathId] / 2 * fTotalOffsetDeviation };

            string cureachcolleob = CALVILIO_FileReading.data[pObj.CoinObjIndexBasedProbability[0, 0]];

            string[] cureachObjData = cureachcolleob.Split('~');

            // Fields are separated by '~': id, type, subtype, name, width, length, height, sx, sy,
            // then destroy time; sy serves as the step between coins.
            objIDint = int.Parse(cureachObjData[0]);
            objType = int.Parse(cureachObjData[1]);
            subType = int.Parse(cureachObjData[2]);
            name = cureachObjData[3];
            width = float.Parse(cureachObjData[4]);
            length = float.Parse(cureachObjData[5]);
            height = float.Parse(cureachObjData[6]);
            sx = float.Parse(cureachObjData[7]);
            sy = float.Parse(cureachObjData[8]);

            hasCollected = false;
            inAIMode = false;

            float fSpawnStrtTime = Time.timeSinceLevelLoad;


            float fDestroyTime = float.Parse(cureachObjData[9]);

            offset = fCoin_LanePos[UnityEngine.Random.Range(0, fCoin_LanePos.Length)];

            bCurve = false;
            fCoinArcAngle = 0;

            // Row length grows with path length: 8 coins under 25 units, 10 under 35, otherwise
            // 15.
            if (pathLength[nPathId] < 25)
                noOfCoinsInPath_max = 8;
            else if (pathLength[nPathId] < 35)
                noOfCoinsInPath_max = 10;
            else
                noOfCoinsInPath_max = 15;

            CoinSegmDist.Clear();

            // Every run over an obstacle has 8 coins.
            int nSafteyIteration = 8;
            bool straighttrackplaced = false;
            bool Curvetrackplaced = false;
            List<CALVILIO_ObjInfo> lObstaclesData = objDetInGivenPath(nPathId);
            for (int k = 0; k < lObstaclesData.Count; k++)
            {
                // Small obstacles, and type-2 obstacles narrower than 1 unit, get an arc of coins
                // over them.
                if (lObstaclesData[k].objType == (int)ObjType.Small ||
                    (lObstaclesData[k].objType == 2 && lObstaclesData[k].fWidth < 1))
                {
                    straighttrackplaced = true;
                    fCoinArcAngle = 0;
                    // The run starts at the obstacle's near edge less half its spacing, and the
                    // lane is snapped to the obstacle's side.
                    fDist = lObstaclesData[k].fDistFrmStrtPnt - lObstaclesData[k].fMinDstBwObj / 2f - lObstaclesData[k].fWidth / 2f;
                    if (lObstaclesData[k].fOffset < 0)
                        offset = fCoin_LanePos[0];
                    else if (lObstaclesData[k].fOffset > 0)
                        offset = fCoin_LanePos[2];
                    else
                        offset = lObstaclesData[k].fOffset;

                    // The run is dropped when 8 steps of sy would pass the end margin, or when it
                    // would start inside a run already placed.
                    if (fDist + nSafteyIteration * sy > pathLength[nPathId] - fMinDist)
                        straighttrackplaced = false;
                    for (int m = 0; m < CoinSegmDist.Count; m++)
                    {
                        if (fDist > CoinSegmDist.ElementAt(m) && fDist < CoinSegmDist.ElementAt(m) + nSafteyIteration * sy)
                        {
                            straighttrackplaced = false;
                            break;
                        }
                    }
                    if (straighttrackplaced)
                    {
                        int checkTimeOut = 0;
                        nNoOfCoinsInPath = 0;
                        CoinSegmDist.Add(fDist);

                        // Each coin advances sy plus half the coin length; checkTimeOut caps the
                        // loop at 200 passes.
                        for (; nNoOfCoinsInPath < nSafteyIteration && (fDist < pathLength[nPathId] - fMinDist && checkTimeOut < 200); nNoOfCoinsInPath++, checkTimeOut++)
                        {
                            fDist = fDist + sy + length / 2.0f; //i=0 - Distance of First iteration = offset of first coin

                            pos = findPos(nPathId, fDist, offset);
                            rot = findRotation(posFrFndngRot, prevPosFrFndngRot);

                            //Coins rise in an arc over the obstacle
                            float adjustAboveOfTrack = 0;
                            // Arc height is 0.295 times the sine of an angle that grows 22.5
                            // degrees per coin. The first coin is lifted 0, the second about 0.11,
                            // and the fifth reaches the 0.295 peak. The eighth coin computes about
                            // 0.11, but its angle has already reached 180, so it stays at track
                            // level.
                            if (fCoinArcAngle <= 180f)
                            {
                                adjustAboveOfTrack = 0.295f * Mathf.Sin(Mathf.Deg2Rad * fCoinArcAngle);
                                fCoinArcAngle += 22.5f;
                            }
                            if (fCoinArcAngle != 0 && fCoinArcAngle != 180f)
                                pos.y += adjustAboveOfTrack;

                            // Regular coins go to pCoinDatas with their table values; mission
                            // items go to missionObj_PlacedDetails with type 0, subtype -1, length
                            // 1 and double height. Both skip a position already in the list.
                            if (!bCoinMission)
                              {
                                if (!isCoinAlreadyPlaced(ref pObj.pCoinDatas, nPathId, pos))
                                  {
                                      pObj.pCoinDatas.Add(new CALVILIO_ObjInfo(objIDint, nPathId, fDist, offset, pos,
                                                                          rot, objType, subType, name, width, length,
                                                                          height, sx, hasCollected, fSpawnStrtTime, fDestroyTime,
                                                                          sy, inAIMode));
                                  }
                              }
                              else
                              {
                                if (!isCoinAlreadyPlaced(ref pObj.missionObj_PlacedDetails, nPathId, pos))
                                {

                                    pObj.missionObj_PlacedDetails.Add(new CALVILIO_ObjInfo(objIDint, nPathId, fDist, offset, pos,
                                                                        rot, 0, -1, name, width, 1f,
                                                                        height * 2, sx, hasCollected, fSpawnStrtTime, fDestroyTime,
                                                                        sy, inAIMode));
                                }
                              }


                        } //End of coin Placing
                    }
                }
                else if (lObstaclesData[k].objType == (int)ObjType.Platform)
                {
                    Curvetrackplaced = true;
                    fDist = lObstaclesData[k].fDistFrmStrtPnt - lObstaclesData[k].fMinDstBwObj / 2f - lObstaclesData[k].fWidth / 2f;
                    if (lObstaclesData[k].fOffset < 0)
                        offset = fCoin_LanePos[0];
                    else if (lObstaclesData[k].fOffset > 0)
                        offset = fCoin_LanePos[2];
                    else
                        offset = lObstaclesData[k].fOffset;

                    if (fDist + nSafteyIteration * sy > pathLength[nPathId] - fMinDist)
                        Curvetrackplaced = false;
                    for (int m = 0; m < CoinSegmDist.Count; m++)
                    {
                        if (fDist > CoinSegmDist.ElementAt(m) && fDist < CoinSegmDist.ElementAt(m) + nSafteyIteration * sy)
                        {
                            Curvetrackplaced = false;
                            break;
                        }
                    }
                    if(Curvetrackplaced && UnityEngine.Random.Range( 0, 100) < 80)
                    {
                        int checkTimeOut = 0;
                        nNoOfCoinsInPath = 0;
                        CoinSegmDist.Add(fDist);
                        for (; nNoOfCoinsInPath < nSafteyIteration && (fDist < pathLength[nPathId] - fMinDist && (checkTimeOut < 200)); nNoOfCoinsInPath++, checkTimeOut++)
                        {

                            fDist = fDist + sy + length / 2.0f; //i=0 - Distance of First iteration = offset of first coin

                            pos = findPos(nPathId, fDist, offset);
                            rot = findRotation(posFrFndngRot, prevPosFrFndngRot);

                            if (!bCoinMission)
                            {
                                if (!isCoinAlreadyPlaced(ref pObj.pCoinDatas, nPathId, pos))
                                {
                                    pObj.pCoinDatas.Add(new CALVILIO_ObjInfo(objIDint, nPathId, fDist, offset, pos,
                                                          rot, objType, subType, name, width, length,
                                                          height, sx, hasCollected, fSpawnStrtTime, fDestroyTime,
                                                          sy, inAIMode));
                                }
                            }
                            else
                            {
                                if (!isCoinAlreadyPlaced(ref pObj.missionObj_PlacedDetails, nPathId, pos))
                                {
                                    pObj.missionObj_PlacedDetails.Add(new CALVILIO_ObjInfo(objIDint, nPathId, fDist, offset, pos,
                                                          rot, 0, -1, name, width, 1f,
                                                          height * 2, sx, hasCollected, fSpawnStrtTime, fDestroyTime,
                                                          sy, inAIMode));
                                }
                            }


                        } //End of coin Placing
                    }
                }
            }    
            // Free rows start 4 to 5 units into the path.
            fDist = fMinDist + UnityEngine.Random.Range(1f, 2f);
            int nCoinPlaceTimeOut= 0;
            float check_if_the_FirstObject_is_Week4TTC_fDist = fDist;
            bool checkIfTargetZoneStart = false;
            // Continues while a full row still fits before the end margin, for at most 50 passes.
            while(fDist + noOfCoinsInPath_max * sy < pathLength[nPathId] - fMinDist && nCoinPlaceTimeOut<50)
            {
                checkIfTargetZoneStart = false;
                // Tests each coin position of the next row against every obstacle run; any overlap
                // moves the row past that run and onto a random lane, and the pass ends without
                // placing coins.
                for (int m = 0; m < CoinSegmDist.Count; m++)
                {
                    check_if_the_FirstObject_is_Week4TTC_fDist = fDist;
                    for(int n=0;n< noOfCoinsInPath_max;n++)
                    {
                        if (check_if_the_FirstObject_is_Week4TTC_fDist > CoinSegmDist.ElementAt(m) && check_if_the_FirstObject_is_Week4TTC_fDist < CoinSegmDist.ElementAt(m) + nSafteyIteration * (sy + length / 2.0f))
                        {
                            fDist = CoinSegmDist.ElementAt(m) + noOfCoinsInPath_max * sy + fMinDist_BtwnCols + UnityEngine.Random.Range(1f, 2f);
                            offset = fCoin_LanePos[UnityEngine.Random.Range(0, fCoin_LanePos.Length)];
                            bCurve = false;
                            Startoffset_4_Curve = temOfsetPlat = offset;
                            PlateChundist = 0;
                            checkIfTargetZoneStart = true;
                            break;
                        }
                        check_if_the_FirstObject_is_Week4TTC_fDist += (sy + length / 2.0f);
                    }
                    if (checkIfTargetZoneStart)
                        break;
                }
                if(!checkIfTargetZoneStart)
                {
                    // Half the time the row is pushed further on: past the last obstacle run plus
                    // a row length, the gap and 5 to 8 units, or, when there are no runs, past the
                    // current point plus a row, the gap and 7 to 10 units.
                    if (UnityEngine.Random.Range(0, 100) < 50)
                    {
                        float fDistinc = fDist;
                        if (CoinSegmDist.Count > 0)
                        {
                            fDistinc = CoinSegmDist.ElementAt(CoinSegmDist.Count - 1);
                            fDist = fDistinc + noOfCoinsInPath_max * sy + fMinDist_BtwnCols + UnityEngine.Random.Range(5f, 8f);
                        }
                        else
                        {
                            fDist = fDistinc + noOfCoinsInPath_max * sy + fMinDist_BtwnCols + UnityEngine.Random.Range(7f, 10f);
                        }
                    }
                    int checkTimeOut = 0;
                    nNoOfCoinsInPath = 0;
                    for (; nNoOfCoinsInPath < noOfCoinsInPath_max && (fDist < pathLength[nPathId] - fMinDist && (checkTimeOut < 200)); nNoOfCoinsInPath++, checkTimeOut++)
                    {

                        fDist = fDist + sy + length / 2.0f; //i=0 - Distance of First iteration = offset of first coin

                        //Check for obstacles coming offse should be different - Start
                        for (int k = 0; k < lObstaclesData.Count; k++)
                        {
                            // A coin inside a non-platform obstacle's span, widened by half its
                            // width plus its spacing, and inside its lateral span of half its
                            // length, starts a lane change toward the offset from
                            // FindAImodeDestinationOffset.
                            if (fDist >= lObstaclesData[k].fDistFrmStrtPnt - lObstaclesData[k].fWidth / 2 - lObstaclesData[k].fMinDstBwObj &&
                                fDist <= lObstaclesData[k].fDistFrmStrtPnt + lObstaclesData[k].fWidth / 2 + lObstaclesData[k].fMinDstBwObj &&
                                offset >= lObstaclesData[k].fOffset - lObstaclesData[k].fLength / 2 &&
                                offset <= lObstaclesData[k].fOffset + lObstaclesData[k].fLength / 2 &&
                                !bCurve &&
                                lObstaclesData[k].objType != (int)ObjType.Platform
                                )
                            {
                                Startoffset_4_Curve = offset;
                                temOfsetPlat = CALVILIO_GameView.pHero.FindAImodeDestinationOffset(offset, lObstaclesData[k].fOffset, lObstaclesData[k].fLength / 2, lObstaclesData[k].bTravRev);
                                bCurve = true;
                                break;
                            }
                        }
                        // The offset is eased from the start lane toward the target by
                        // Linear_ease, with PlateChundist as progress over 0.1. Progress grows by
                        // twice the frame time per coin, so at 60 frames a second the target is
                        // reached on about the third coin.
                        if(bCurve && offset!=temOfsetPlat)
                        {
                            offset = CALVILIO_EaseFunction.Linear_ease(PlateChundist, Startoffset_4_Curve, temOfsetPlat, 0.1f);
                            PlateChundist += Time.deltaTime * 2;
                            if (PlateChundist >= 0.1f)
                            {
                                PlateChundist = 0;
                                offset = temOfsetPlat;
                                bCurve = false;
                            }
                        }
                        //Check of obstacles coming offse should be different - End

                        pos = findPos(nPathId, fDist, offset);
                        rot = findRotation(posFrFndngRot, prevPosFrFndngRot);

                        if (!bCoinMission)
                        {
                            if (!isCoinAlreadyPlaced(ref pObj.pCoinDatas, nPathId, pos))
                            {
                                pObj.pCoinDatas.Add(new CALVILIO_ObjInfo(objIDint, nPathId, fDist, offset, pos,
                                                                    rot, objType, subType, name, width, length,
                                                                    height, sx, hasCollected, fSpawnStrtTime, fDestroyTime,
                                                                    sy, inAIMode));
                            }
                        }
                        else
                        {
                            if (!isCoinAlreadyPlaced(ref pObj.missionObj_PlacedDetails, nPathId, pos))
                            {
                                pObj.missionObj_PlacedDetails.Add(new CALVILIO_ObjInfo(objIDint, nPathId, fDist, offset, pos,
                                                                    rot, 0, -1, name, width, 1f,
                                                                    height * 2, sx, hasCollected, fSpawnStrtTime, fDestroyTime,
                                                                    sy, inAIMode));
                            }
                        }


                    } //End of coin Placing
                    // After each row the cursor skips the gap plus 1 to 2 units, and the next row
                    // starts on a random lane with any lane change reset.
                    fDist += fMinDist_BtwnCols + UnityEngine.Random.Range(1f, 2f);
                    offset = fCoin_LanePos[UnityEngine.Random.Range(0, fCoin_LanePos.Length)];
                    bCurve = false;
                    Startoffset_4_Curve = temOfsetPlat = offset;
                    PlateChundist = 0;

                }
                nCoinPlaceTimeOut++;
            }
        } 
    }
    /// <summary>
    /// To Destroy,select and place large no of coins in given pathId 
    /// </summary>
    /// <param name="PId"></param>
    /// <param name="bcoinMissionMode"></param>
    public void coinPlacing_In_GivenPath(int PId, bool bcoinMissionMode)
    {
        // Clears the whole target list, not only this path's entries, so records on every other
        // path are discarded before the refill.
        if (bcoinMissionMode)
            pObj.missionObj_PlacedDetails.Clear();
        else
            pObj.pCoinDatas.Clear();

        List<int> PIDx = new List<int>();
        PIDx.Add(PId);
        // Fills the list for this one path only; the destruction call then runs before placing, so
        // the old objects are cleared before the new ones spawn.
        Coin_PlacingInfoSel(PIDx, bcoinMissionMode);
        if (bcoinMissionMode)
        {
            CALVILIO_ObjPlacing.collectionItemsDestruction();
            CALVILIO_ObjPlacing.CollectionItemPlacing(ref pObj.missionObj_PlacedDetails);
            CALVILIO_ObjPlacing.Rotate_CollectionItems_Coins();
        }
        else
        {
            CALVILIO_ObjPlacing.Coin_Destruction();
            CALVILIO_ObjPlacing.Coin_Placing(ref pObj.pCoinDatas);
            CALVILIO_ObjPlacing.Rotation_Coin();
        }
    }


    ////<Summary>
    ////To chec the coin datas is already placed in the lsit or not
    ////</Summary>
    private bool isCoinAlreadyPlaced(ref List<CALVILIO_ObjInfo> datas, int pid, Vector3 pos)
    {
        // Scans from the newest record back and matches on path id and position, using Unity's
        // Vector3 equality, which compares within a small tolerance.
        bool placed = false;
        for (int i = datas.Count - 1; i >= 0; i--)
        {
            if (datas[i].nPathId == pid && datas[i].ObjPos == pos)
            {
                placed = true;
                break;
            }
        }
        return placed;
    }
}
