/*
 * Turns waypoint paths, held as per-path point arrays (pointPos, pointCount, pathLength), into
 * placement positions, headings, lane offsets and joins between paths. The distance lookups walk a
 * path's segments, summing lengths until the requested distance is reached, then interpolate and
 * push the point sideways by an offset. findPos also leaves the shifted point and the segment
 * start in posFrFndngRot and prevPosFrFndngRot for findRotation, and coin placement calls the two
 * back to back. Joins are found by testing the first and last waypoint of every path within
 * nWAY_SEARCH_RADIUS and keeping the smallest angle to a straight, left or right direction,
 * skipping path 28. PositionBasedGivenDistBw2Points combines these to step a distance across
 * joined paths and return five points that CurvePoints can bend into a Catmull-Rom curve.
 */
using System.Collections.Generic;
using UnityEngine;
using SWS;

public partial class CALVILIO_PathInfo : MonoBehaviour
{
    //places the collection objects in the given paths
    void CollectionObjPlacement_Coin(List<int> PIDx)
    {
        // Every CALVILIO_ObjInfo record built in this call shares these settings; only the path
        // id, distance, lane offset, position and rotation vector differ from record to record.
        int nangle = 1;
        int ncoinViewType = 0;
        int nitemClrd = -1;
        string sitemClrdDesc = "null";
        float fPosOff = 0.25f;
        float fPosOffMul = 0.25f;
        float fcurHgt = 0.35f;
        float fOrirank = 0.15f;
        // Each coin advances x by fcollDist plus fPosOffMul * 0.5 (0.125), so coins within a run
        // are spaced evenly by that sum along the path.
        float fcollDist = CALVILIO_Constants.fMinDistBtwCollectionItems;

        int nPIDxCounter = -1;
        float poff = 0;
        Vector3 _pos = Vector3.zero;
        Vector3 _prevpos = Vector3.zero;
        bool bcoinCol = false;
        bool ballitemsizedown = false;
        // Read once, so every record created by one call carries the same placement time.
        float itemPlacedTime = Time.time;
        float fitegenActTime = 2;

        float x = 0;
        bool ret = true;
        int rndGotoNewPath = 0;
        for (int i = 0; i < PIDx.Count; i++)
        {
            nPIDxCounter = PIDx[i];
            // Start distance along the path: a random value between 2.5 and a fifth of the path
            // length, cut to a whole number by the int cast. For a path of length 40 that is
            // Range(2.5, 8), giving 2 to 7 after the cast (8 only when the draw is exactly 8).
            x = (int)UnityEngine.Random.Range(2.5f, (pathLength[nPIDxCounter] * 0.2f));
            // Per-path cooldown: 0 means coins were never placed on this path; otherwise the path
            // is skipped if it was filled less than 60 seconds ago.
            if (collItemPlacdTimeInPath[nPIDxCounter] != 0)
            {
                if (Time.time - collItemPlacdTimeInPath[nPIDxCounter] < 60)
                {
                    continue;
                }
            }
            // The timestamp is written before any coin is placed, so the path is locked for 60
            // seconds even if the loops below add nothing.
            collItemPlacdTimeInPath[nPIDxCounter] = Time.time;
            // Maximum number of coins in one run, a random count between 45% and 65% of the path
            // length; a length of 40 gives about 18 to 25.
            rndGotoNewPath = (int)UnityEngine.Random.Range(pathLength[nPIDxCounter] * 0.45f, pathLength[nPIDxCounter] * 0.65f);
            ret = true;
            // Up to 10 runs. x carries over between runs, so runs follow each other along the
            // path, each in a lane picked afresh. ret turns false once x is within 3.5 units of
            // the path end, which stops further runs.
            for (int j = 0; ret && j < 10; j++)
            {
                // Three lanes: left edge, centre and right edge at half the path width scaled by
                // fTotalOffsetDeviation; width 4 with deviation 0.5 gives -1, 0 and 1. The int
                // overload of Random.Range excludes its upper bound, so the index is 0, 1 or 2.
                float[] vals1 = new float[] { -(pathWidth[nPIDxCounter] / 2 * (fTotalOffsetDeviation)), 0, (pathWidth[nPIDxCounter] / 2 * (fTotalOffsetDeviation)) };
                poff = vals1[Random.Range(0, vals1.Length)];
                int ngtfdv = 0;
                // A run ends at its coin count, at 3.5 units before the path end, or after 250
                // coins, whichever comes first; ngtfdv counts toward that last cap.
                for (int k = 0; k < rndGotoNewPath && (x < (pathLength[nPIDxCounter] - 3.5f) && ngtfdv < 250); k++)
                {
                    ngtfdv++;
                    x = x + fcollDist + fPosOffMul * 0.5f;
                    // findPos stores posFrFndngRot and prevPosFrFndngRot as a side effect and
                    // findRotation reads them on the next line, so these two calls must stay
                    // together and in this order. _prevpos receives the rotation angles, not a
                    // position.
                    _pos = findPos(nPIDxCounter, x, poff);
                    _prevpos = findRotation(posFrFndngRot, prevPosFrFndngRot);
                    pObj.missionObj_PlacedDetails.Add(new CALVILIO_ObjInfo(nangle, nPIDxCounter, x, poff, _pos, _prevpos, ncoinViewType, nitemClrd, sitemClrdDesc, fPosOff, fPosOffMul, fcurHgt, fOrirank, bcoinCol, itemPlacedTime, fitegenActTime, fcollDist, ballitemsizedown));
                }
                // Between runs x jumps ahead by 3, 4 or 5 units (the int overload excludes 6),
                // leaving a gap before the next run's coins.
                if (x < (pathLength[nPIDxCounter] - 3.5f))
                {
                    x = x + UnityEngine.Random.Range(3, 6);
                }
                else
                {
                    ret = false;
                }
            }
        }
    }
    //Gets the Path ID for placing object
    public int selectRandom_StartPath(int curPid = 1000)
    {
        // The int overload returns 0 to Paths.Count - 1. The loop redraws until the index is
        // neither 28 nor curPid; the default 1000 excludes nothing when there are fewer paths. At
        // least one path other than those two must exist, or the loop keeps drawing.
        int nPathIdx = UnityEngine.Random.Range(0, SWS.WaypointManager.Paths.Count);
        while (nPathIdx == -1 || nPathIdx == 28 || nPathIdx == curPid)
        {
            nPathIdx = UnityEngine.Random.Range(0, SWS.WaypointManager.Paths.Count);
        }
        return nPathIdx;
    }
    //find the adjacent paths from the current path and add 
    public List<int> findAdjPathFrObjPlacing(int pid, bool bTravRevers)
    {
        List<int> ret = new List<int>();
        // Asks getAdjPathID for slots 0, 1 and 2 and keeps each result that is not -1, so the list
        // holds 0 to 3 path ids in slot order; repeated ids are kept.
        for (int i = 0; i < 3; i++)
        {
            int npath = getAdjPathID(pid, bTravRevers, i);
            if(npath != -1)
            {
                ret.Add(npath);
            }
        }
        return ret;
    }
    //Find the nearest path based on user input and returns true if a path is found
    public bool findNearstPath(int curPathID, Vector3 prevPos, Vector3 endPos, int userIp)
    {
        // Only 1 and 2 select a side; every other value falls back to 0, the straight-ahead
        // comparison.
        if (userIp != 1 && userIp != 2)
        {
            userIp = 0;
        }
        // fMinAngle, fMinPathIdx and fMinPathCurPntIdx are fields. Only fMinAngle is reset here,
        // so when no candidate is found the two index fields keep values from an earlier call.
        fMinAngle = 9999;
        float angle = 0;
        float InitVectorPointX = endPos.x - prevPos.x;
        float InitVectorPointY = endPos.y - prevPos.y;
        float InitVectorPointZ = endPos.z - prevPos.z;
        // Unit heading from prevPos to endPos; candidate endpoints are judged by their direction
        // from endPos relative to this heading.
        Vector3 InitVectorPoint = new Vector3(InitVectorPointX, InitVectorPointY, InitVectorPointZ);
        InitVectorPoint.Normalize();
        for (int i = 0; i < WaypointManager.Paths.Count; i++)
        {
            for (int j = 0; j < pointCount[i]; j++)
            {
                // Only the first and last waypoint of each path are tested, since paths are joined
                // at their ends.
                if (j == 0 || (j + 1) == pointCount[i])
                {
                    Vector3 temp = new Vector3(pointPos[i, j, 0], pointPos[i, j, 1], pointPos[i, j, 2]);
                    float dist = Vector3.Distance(temp, endPos);
                    float VectorPointX = temp.x - endPos.x;
                    float VectorPointY = temp.y - endPos.y;
                    float VectorPointZ = temp.z - endPos.z;
                    Vector3 VectorPoint = new Vector3(VectorPointX, VectorPointY, VectorPointZ);
                    VectorPoint.Normalize();
                    if (dist < CALVILIO_Constants.nWAY_SEARCH_RADIUS)
                    {
                        // Candidates must lie within nWAY_SEARCH_RADIUS of endPos and belong to a
                        // path other than the current one and other than path 28.
                        if (i != curPathID && i != 28)
                        {
                            // In Unity's left-handed axes Cross(heading, up) points to the left of
                            // the heading (forward x up gives -x), so case 1 measures the angle to
                            // the left side, case 2 negates it to measure to the right, and case 0
                            // measures against the heading itself.
                            Vector3 crossproduct1 = Vector3.Cross(InitVectorPoint, Vector3.up);
                            switch (userIp)
                            {
                                case 1:
                                    angle = Vector3.Angle(crossproduct1, VectorPoint);
                                    break;
                                case 2:
                                    crossproduct1 = -crossproduct1;
                                    angle = Vector3.Angle(VectorPoint, crossproduct1);
                                    break;
                                case 0:
                                    angle = Vector3.Angle(InitVectorPoint, VectorPoint);
                                    break;
                            }
                            // With >= a later candidate at an equal angle replaces an earlier one,
                            // so ties go to the last in scan order.
                            if (fMinAngle >= angle)
                            {
                                fMinAngle = angle;
                                fMinPathIdx = i;
                                // The start point is stored as 0 and the end point as j + 1, which
                                // equals pointCount, so 0 marks a join at the start and pointCount
                                // a join at the end; this value is what PathInit receives.
                                if (j + 1 == pointCount[i])
                                {
                                    fMinPathCurPntIdx = j + 1;
                                }
                                else
                                {
                                    fMinPathCurPntIdx = j;
                                }
                            }
                        }
                    }

                }

            }
        }
        //if user want to reach nearest direction or middle direction
        if ((userIp == 0 && fMinAngle > 10) || fMinAngle == 9999)
        {
            // Straight ahead only counts if the best candidate is within 10 degrees; left and
            // right accept any angle. 9999 remaining means no endpoint was in range, and then
            // PathInit is not called.
            return false;
        }
        PathInit((int)fMinPathIdx, (int)fMinPathCurPntIdx);
        return true;
    }
    //find whether the way point is reached or not using the src and dest point
    public bool isTargetReached(Vector3 SrcPoint, Vector3 MovingPoint, Vector3 DestPoint)
    {
        //create a vector based on dest and src position arguments
        float srcVecPntX = DestPoint.x - SrcPoint.x;
        // Both vectors point toward DestPoint; a dot product at or below zero means the moving
        // point is level with or past the destination along the source-to-destination line.
        // Example: Src (0,0,0) and Dest (10,0,0): Moving (5,0,0) gives 1, not reached; Moving
        // (11,0,0) gives -1, reached.
        float srcVecPntY = DestPoint.y - SrcPoint.y;
        float srcVecPntZ = DestPoint.z - SrcPoint.z;
        Vector3 srcVecPnt = new Vector3(srcVecPntX, srcVecPntY, srcVecPntZ);
        srcVecPnt.Normalize();

        //create a vector based on dest and moving position arguments
        float desVecPntX = DestPoint.x - MovingPoint.x;
        float desVecPntY = DestPoint.y - MovingPoint.y;
        float desVecPntZ = DestPoint.z - MovingPoint.z;
        Vector3 desVecPnt = new Vector3(desVecPntX, desVecPntY, desVecPntZ);
        // When MovingPoint equals DestPoint, Normalize leaves a zero vector, the dot product is 0
        // and the target counts as reached.
        desVecPnt.Normalize();

        //if dot product of srcVecPnt and desVecPnt is less then or equal 
        if (Vector3.Dot(srcVecPnt, desVecPnt) <= 0)
        {
            return true;
        }
        else
            return false;
    }
    //set the paths manager
    public void SetPath(PathManager newPath)
    {
        // Replaces the path container and caches its waypoints array as it is at the time of the
        // call.
        pathContainer = newPath;
        waypoints = pathContainer.waypoints;
    }
    public string getCurPathIdx_Width(string str, int retIdx)
    {
        // Splits on underscores and returns the part at retIdx, so a_3_4 with retIdx 1 gives 3; an
        // index beyond the parts throws IndexOutOfRangeException.
        string[] _s = str.Split('_');
        return _s[retIdx];
    }
    public float TotPathDistance(Transform[] wayPnts, int waypntLen)
    {
        // Sums the straight-line lengths between consecutive transforms over the first waypntLen
        // entries; waypntLen of 0 or 1 gives 0.
        float fret = 0;
        for (int i = 0; i < waypntLen - 1; i++)
        {
            float Path3Dist = Vector3.Distance(wayPnts[i].position, wayPnts[i + 1].position);
            fret += Path3Dist;
        }
        return fret;
    }
    //finding the distance between object with players starting point
    public float objDistFrmStrtPoint(int Pid, int EndPnt, Vector3 objPos)
    {
        // Sums the segment lengths from waypoint 0 up to waypoint EndPnt, then adds the distance
        // from waypoint EndPnt to objPos. With EndPnt 2 the result is |p0p1| + |p1p2| + |p2
        // objPos|; with EndPnt 0 the loop does not run and the result is 0.
        float fret = 0;
        for (int i = 0; i < EndPnt; i++)
        {
            float Path3Dist = Vector3.Distance(new Vector3(pointPos[Pid, i, 0], pointPos[Pid, i, 1], pointPos[Pid, i, 2]), new Vector3(pointPos[Pid, i + 1, 0], pointPos[Pid, i + 1, 1], pointPos[Pid, i + 1, 2]));
            fret += Path3Dist;
            if ((i + 1) == EndPnt)
            {
                Path3Dist = Vector3.Distance(new Vector3(pointPos[Pid, EndPnt, 0], pointPos[Pid, EndPnt, 1], pointPos[Pid, EndPnt, 2]), objPos);
                fret += Path3Dist;
            }
        }
        return fret;
    }
    //finding the object placement positions
    public Vector3 findPos(int Pid, float dist, float offset)
    {
        // dist is clamped to the path length, and a negative dist becomes 0.05 rather than 0.
        if (dist > pathLength[Pid])
            dist = pathLength[Pid];
        if (dist < 0)
            dist = 0.05f;
        float fpathLengthTemp = 0;
        float fpathLengthFinal = 0;
        // fpathLengthTemp is the length up to the end of segment i and fpathLengthFinal the length
        // up to its start. The first segment whose end reaches dist holds the point: with segment
        // lengths 4 and 6 and dist 7, segment 0 ends at 4 and segment 1 at 10, so the point lies 3
        // units into segment 1.
        for (int i = 0; i < pointCount[Pid]; i++)
        {
            float Path3Dist = Vector3.Distance(new Vector3(pointPos[Pid, i, 0], pointPos[Pid, i, 1], pointPos[Pid, i, 2]), new Vector3(pointPos[Pid, i + 1, 0], pointPos[Pid, i + 1, 1], pointPos[Pid, i + 1, 2]));
            fpathLengthTemp += Path3Dist;
            if (fpathLengthTemp < dist)
            {
                fpathLengthFinal = fpathLengthTemp;
            }
            else
            {
                float LengthDif = dist - fpathLengthFinal;
                Vector3 _myPos = new Vector3(pointPos[Pid, i, 0], pointPos[Pid, i, 1], pointPos[Pid, i, 2]);
                Vector3 _nextPos = new Vector3(pointPos[Pid, i + 1, 0], pointPos[Pid, i + 1, 1], pointPos[Pid, i + 1, 2]);
                Vector3 _direction = new Vector3(_nextPos.x - _myPos.x, _nextPos.y - _myPos.y, _nextPos.z - _myPos.z);
                _direction.Normalize();
                Vector3 _objDis = _myPos + _direction * LengthDif;

                Vector3 _tarVec = new Vector3(_objDis.x - _myPos.x, _objDis.y - _myPos.y, _objDis.z - _myPos.z);
                _tarVec.Normalize();

                // Cross(up, direction) is the right-hand side of travel in Unity's axes, so a
                // positive offset moves right and a negative one left. When dist falls exactly on
                // a waypoint, _tarVec is zero and the offset does not move the returned point.
                Vector3 _rightobj = Vector3.Cross(Vector3.up, _tarVec);
                Vector3 _newobjPos = _objDis + _rightobj * offset;

                //rotation
                posFrFndngRot = _newobjPos;
                // posFrFndngRot and prevPosFrFndngRot are fields left for findRotation: the
                // shifted point and the segment start shifted by the same offset, so the pair
                // gives the heading of this segment.
                Vector3 _prepos = Vector3.Cross(Vector3.up, _direction);
                prevPosFrFndngRot = _myPos + _prepos * offset;

                return _newobjPos;
            }

        }
        // Reached only when no cumulative length reaches dist; the rotation fields then keep their
        // previous values.
        return Vector3.zero;
    }

    //find position and rotation of current, prev and next waypoints
    public void find_CurPos_PrevPos_BasedGivenDist(int Pid, float dist, float offset, ref Vector3 curPos, ref Vector3 prevWaypointPos, ref Vector3 nextWaypointPos)
    {
        // Same clamping and segment walk as findPos, but results go to the ref arguments and the
        // rotation fields are left alone; if no segment is reached the ref arguments are not
        // changed.
        if (dist > pathLength[Pid])
            dist = pathLength[Pid];
        if (dist < 0)
            dist = 0.05f;

        float fpathLengthTemp = 0;
        float fpathLengthFinal = 0;
        for (int i = 0; i < pointCount[Pid]; i++)
        {
            float Path3Dist = Vector3.Distance(new Vector3(pointPos[Pid, i, 0], pointPos[Pid, i, 1], pointPos[Pid, i, 2]), new Vector3(pointPos[Pid, i + 1, 0], pointPos[Pid, i + 1, 1], pointPos[Pid, i + 1, 2]));
            fpathLengthTemp += Path3Dist;
            if (fpathLengthTemp < dist)
            {
                fpathLengthFinal = fpathLengthTemp;
            }
            else
            {
                float LengthDif = dist - fpathLengthFinal;
                Vector3 _myPos = new Vector3(pointPos[Pid, i, 0], pointPos[Pid, i, 1], pointPos[Pid, i, 2]);
                Vector3 _nextPos = new Vector3(pointPos[Pid, i + 1, 0], pointPos[Pid, i + 1, 1], pointPos[Pid, i + 1, 2]);
                Vector3 _direction = new Vector3(_nextPos.x - _myPos.x, _nextPos.y - _myPos.y, _nextPos.z - _myPos.z);
                _direction.Normalize();
                Vector3 _objDis = _myPos + _direction * LengthDif;

                Vector3 _tarVec = new Vector3(_objDis.x - _myPos.x, _objDis.y - _myPos.y, _objDis.z - _myPos.z);
                _tarVec.Normalize();

                Vector3 _rightobj = Vector3.Cross(Vector3.up, _tarVec);
                curPos = _objDis + _rightobj * offset;
                // prevWaypointPos is the segment's start waypoint shifted by the same side offset
                // as curPos.
                prevWaypointPos = _myPos + _rightobj * offset;

                //next way point pos
                _tarVec = _nextPos - _objDis;
                // The next waypoint is shifted using the direction from the unshifted point to the
                // segment end, which equals the segment direction unless that point sits on the
                // end.
                _tarVec.Normalize();
                _rightobj = Vector3.Cross(Vector3.up, _tarVec);
                nextWaypointPos = _nextPos + _rightobj * offset;

                break;
            }
        }
    }
    //find the rotation of object based on curpos and prev pos 
    public Vector3 findRotation(Vector3 pos, Vector3 prevpos)
    {
        // Returns angles for the heading from prevpos to pos: z is the angle to world forward
        // signed by the z of Cross(heading, up), and x is that same angle signed by its x.
        // Example: heading (1,0,0) gives cross (0,0,1), so (90, 0, 90); heading (-1,0,0) gives
        // cross (0,0,-1), so (90, 0, -90).
        Vector3 _tarVec = new Vector3(pos.x - prevpos.x, pos.y - prevpos.y, pos.z - prevpos.z);
        _tarVec.Normalize();
        Vector3 _rightVec = Vector3.Cross(_tarVec, Vector3.up);
        float _tarHeading = Vector3.Angle(_tarVec, Vector3.forward);
        if (_rightVec.z < 0)
        {
            _tarHeading = -_tarHeading;
        }

        float _tarHeadingX = Vector3.Angle(_tarVec, Vector3.forward);
        if (_rightVec.x < 0)
        {
            _tarHeadingX = -_tarHeadingX;
        }

        Vector3 _rotobj = new Vector3(_tarHeadingX, 0, _tarHeading);
        return _rotobj;
    }
    public Vector3 findRotationSample(Vector3 pos, Vector3 prevpos, Vector3 refForward, Vector3 refUp)
    {
        // Like findRotation but measured against a caller-given forward and up, returning only the
        // signed angle in z; the sign comes from the world z of Cross(heading, refUp).
        Vector3 _tarVec = new Vector3(pos.x - prevpos.x, pos.y - prevpos.y, pos.z - prevpos.z);
        _tarVec.Normalize();
        float _tarHeading = Vector3.Angle(_tarVec, refForward);
        Vector3 _rightVec = Vector3.Cross(_tarVec, refUp);
        if (_rightVec.z < 0)
        {
            _tarHeading = -_tarHeading;
        }
        Vector3 _rotobj = new Vector3(0, 0, _tarHeading);
        return _rotobj;
    }
    //find a random offset to place objects
    public float fndRandOffset(int Objtyp, float objLen, int pId)
    {
        // Returns a sideways lane offset for an object of type Objtyp and length objLen on path
        // pId; every branch below replaces this first draw.
        float off = 0;
        float[] vals1 = new float[] { -off, 0, off };
        float poff = vals1[Random.Range(0, vals1.Length)];

        //side blocker or side barrier
        if (Objtyp == 4)
        {
            // Type 4 uses the centre or plus or minus fTotalOffsetDeviation + 0.15, independent of
            // path width.
            off = fTotalOffsetDeviation + (0.15f);
            vals1 = new float[] { -off, 0, off };
            poff = vals1[Random.Range(0, vals1.Length)];
        }
        else if (Objtyp == 6)
        {
            //overhead
            vals1 = new float[] { -0.35f, 0.5f };
            // Type 6 picks -0.35 or 0.5 and leaves off at 0; it also skips the edge clamp below,
            // so one of those two values is returned as is.
            poff = vals1[Random.Range(0, vals1.Length)];
        }
        else
        {
            // Other types use three lanes at plus or minus 35% of the path width (half width times
            // 0.7); width 4 gives -1.4, 0 and 1.4.
            off = (pathWidth[pId] / 2 * 0.7f);
            vals1 = new float[] { -off, 0, off };
            poff = vals1[Random.Range(0, vals1.Length)];
        }
        // Types 1 and 5 at least 0.8 long are moved from the centre to one of the two side lanes;
        // other types may stay centred.
        if (poff == 0 && objLen >= 0.8f)
        {
            if (Objtyp == 5 || Objtyp == 1)
            {
                off = (pathWidth[pId] / 2 * 0.7f);
                vals1 = new float[] { -off, off };
                poff = vals1[Random.Range(0, vals1.Length)];
            }
        }
        // Keeps the object's half length inside plus or minus off by pulling the lane inward.
        // Example: off 1.4, poff 1.4, objLen 1: the right end 1.9 exceeds 1.4 by 0.5, so poff
        // becomes 0.9. A centred object is not changed.
        if (Objtyp != 6)
        {
            if (poff < 0)
            {
                float offL = poff - objLen / 2;
                if (offL < -off)
                {
                    float dblock = offL + off;
                    poff = poff - dblock;
                }
            }
            else if (poff > 0)
            {
                float offR = poff + objLen / 2;
                if (offR > off)
                {
                    float dblock = offR - off;
                    poff = poff - dblock;
                }
            }
        }
        return poff;
    }
    //scales down the given object
    public Vector3 ScaleDownObject(Vector3 curSize, Vector3 tarSize, float scaleFactor)
    {
        // Moves a fraction scaleFactor * deltaTime of the remaining gap each call, so the size
        // closes in on tarSize frame by frame; Vector3.Lerp clamps the fraction to 1, where
        // tarSize is returned exactly. Example: scaleFactor 3 at 60 frames per second covers 5% of
        // the gap per frame.
        return Vector3.Lerp(curSize, tarSize, scaleFactor * Time.deltaTime);
    }
    //get the bounds of object
    public Vector3[] GetBounds(Vector3 pos, float wid, float height, float len)
    {
        // Returns four axis-aligned corners on the bottom face (y - height/2): len spans x and wid
        // spans z, in the order (-x,-z), (-x,+z), (+x,-z), (+x,+z). No rotation is applied, and
        // all four share the same height despite the Top names.
        Vector3 ScrLeftBotPos = new Vector3(pos.x - len / 2, pos.y - height / 2, pos.z - wid / 2);
        Vector3 ScrRightBotPos = new Vector3(pos.x - len / 2, pos.y - height / 2, pos.z + wid / 2);
        Vector3 ScrleftTopPos = new Vector3(pos.x + len / 2, pos.y - height / 2, pos.z - wid / 2);
        Vector3 ScrRightTopPos = new Vector3(pos.x + len / 2, pos.y - height / 2, pos.z + wid / 2);

        Vector3[] SrcPos = new Vector3[4];
        SrcPos[0] = ScrLeftBotPos;
        SrcPos[1] = ScrRightBotPos;
        SrcPos[2] = ScrleftTopPos;
        SrcPos[3] = ScrRightTopPos;

        return SrcPos;

    }
    //Curvepoints used for back ground movement to make it more realistic
    //pass paths points at t and t + 1 as firstPt and secondPt
    //Get points for t - 1 and t + 2 as prevPt and nextPt
    //dist - used to calculate t based on distance between GivenDistance between firstPt, secondPt,prevPt and nextPt
    ///dist < actual dist, returns a position 
    public Vector3 CurvePoints(Vector3 prevPt, Vector3 firstPt, Vector3 secondPt, Vector3 nextPt, float dist)
    {
        // t is the share of the firstPt to secondPt distance that dist covers, capped at 1;
        // firstPt and secondPt must differ, since t divides by their distance. A negative dist is
        // not clamped and gives a point before firstPt.
        float GivenDistance = 0;
        GivenDistance = Vector3.Distance(firstPt, secondPt);
        if (dist > GivenDistance)
        {
            dist = GivenDistance;
        }
        float tVariable = dist / GivenDistance;
        float tension = 0;
        float bias = 0;
        float m0X, m0Y, m0Z;
        float coef;
        float t, t2, t3, h1, h2, h3, h4;

        // Determine the coefficients

        coef = (1.0f - tension) * (1.0f - bias) * (1.0f - 0) / 2.0f;

        // With tension and bias both 0, coef is 0.5 and the tangents take Catmull-Rom form: m0 =
        // (secondPt - prevPt) / 2 at firstPt, and below m1 = (nextPt - firstPt) / 2 at secondPt.
        m0X = coef * ((firstPt.x - prevPt.x) * (1.0f + bias))
            + coef * ((secondPt.x - firstPt.x) * (1.0f - bias));

        m0Y = coef * ((firstPt.y - prevPt.y) * (1.0f + bias))
            + coef * ((secondPt.y - firstPt.y) * (1.0f - bias));

        m0Z = coef * ((firstPt.z - prevPt.z) * (1.0f + bias))
            + coef * ((secondPt.z - firstPt.z) * (1.0f - bias));

        coef = (1.0f - tension) * (1.0f - bias) * (1.0f - 0) / 2.0f;

        //-- Determine last tangent
        float m1X = coef * ((secondPt.x - firstPt.x) * (1 + bias))
            + coef * ((nextPt.x - secondPt.x) * (1 - bias));

        float m1Y = coef * ((secondPt.y - firstPt.y) * (1 + bias))
            + coef * ((nextPt.y - secondPt.y) * (1 - bias));

        float m1Z = coef * ((secondPt.z - firstPt.z) * (1 + bias))
            + coef * ((nextPt.z - secondPt.z) * (1 - bias));

        t = tVariable;
        t2 = t * t;
        t3 = t * t * t;

        // Cubic Hermite basis weights. At t = 0.5 they are 0.5, 0.125, -0.125 and 0.5, so the
        // point is the midpoint of firstPt and secondPt plus one eighth of (m0 - m1); at t = 0 the
        // result is firstPt and at t = 1 it is secondPt.
        h1 = 2f * t3 - 3f * t2 + 1f;
        h2 = t3 - 2f * t2 + t;
        h3 = t3 - t2;
        h4 = -2f * t3 + 3f * t2;
        float nx = h1 * firstPt.x + h2 * m0X + h3 * m1X + h4 * secondPt.x;
        float ny = h1 * firstPt.y + h2 * m0Y + h3 * m1Y + h4 * secondPt.y;
        float nz = h1 * firstPt.z + h2 * m0Z + h3 * m1Z + h4 * secondPt.z;

        return new Vector3(nx, ny, nz);
    }
    //Input - curPathID
    //StartingPosID
    //side - for left or right input
    //GivenDistance distance from obj
    //TravRev true or false
    //return - current position, prev position, future position 5 length array
    public Vector3[] PositionBasedGivenDistBw2Points(int curPathID, int StartingPosID, float GivenDistance, bool TraverseReverse, int side)
    {
        // Walks GivenDistance along path curPathID from waypoint StartingPosID, upward by index or
        // downward when TraverseReverse is true, crossing into joined paths chosen by
        // findPathBasedInput with the given side. The result holds [0] the point reached, [2] and
        // [3] the waypoints around it, [1] the point before [2] and [4] the point after [3],
        // matching CurvePoints' prevPt, firstPt, secondPt and nextPt.
        if (side != 1 && side != 2)
            side = 0;
        int _curPathID = curPathID;
        int _StartingPosID = StartingPosID;
        float _givenDis = GivenDistance;
        bool _TraverseReverse = TraverseReverse;

        Vector3[] pos = new Vector3[5];
        int[] retPath = new int[6];
        bool bRetVal = false;
        float TrackDistance = 0;
        // _tempDist accumulates across every path crossed, so GivenDistance is measured from the
        // first start point; TrackDistance keeps the last total that did not pass it.
        float _tempDist = 0;
        // The loop repeats only when the walk moves onto a joined path and still falls short;
        // every other branch sets bRetVal.
        while (!bRetVal)
        {
            if (_TraverseReverse == false)
            {
                // Upward walk: segment i runs from waypoint i to i + 1. The first segment whose
                // running total exceeds the distance holds the target, _remDist units from its
                // start.
                for (int i = _StartingPosID; (i + 1) < (pointCount[_curPathID]); i++)
                {
                    float Path3Dist = Vector3.Distance(new Vector3(pointPos[_curPathID, i, 0], pointPos[_curPathID, i, 1], pointPos[_curPathID, i, 2]), new Vector3(pointPos[_curPathID, i + 1, 0], pointPos[_curPathID, i + 1, 1], pointPos[_curPathID, i + 1, 2]));
                    _tempDist += Path3Dist;
                    if (_tempDist <= _givenDis)
                    {
                        TrackDistance = _tempDist;
                        continue;
                    }
                    else
                    {
                        float _remDist = _givenDis - TrackDistance;
                        Vector3 _myPos = new Vector3(pointPos[_curPathID, i, 0], pointPos[_curPathID, i, 1], pointPos[_curPathID, i, 2]);
                        Vector3 _nextPos = new Vector3(pointPos[_curPathID, i + 1, 0], pointPos[_curPathID, i + 1, 1], pointPos[_curPathID, i + 1, 2]);
                        Vector3 _direction = new Vector3(_nextPos.x - _myPos.x, _nextPos.y - _myPos.y, _nextPos.z - _myPos.z);
                        _direction.Normalize();
                        Vector3 currPos = _myPos + _direction * _remDist;
                        pos[0] = currPos;
                        pos[2] = _myPos;
                        pos[3] = _nextPos;
                        //now for next position
                        if ((i - 1) >= 0)
                        {
                            pos[1] = new Vector3(pointPos[_curPathID, (i - 1), 0], pointPos[_curPathID, (i - 1), 1], pointPos[_curPathID, (i - 1), 2]);
                        }
                        else
                        {
                            //for first point
                            //find the right path in adjacent and check the direction
                            retPath = findPathBasedInput(_curPathID, true, side); //default 0
                            // At waypoint 0 there is no earlier point on this path, so it comes
                            // from the path joined at this path's start. retPath[1] is 0 or that
                            // path's point count, and _pt turns the latter into its last index;
                            // without a joined path a point 2 * _remDist behind _myPos is used.
                            if (retPath[0] != -1)
                            {
                                int _pt = -1;
                                if (retPath[1] == 0)
                                {
                                    _pt = retPath[1];
                                }
                                else
                                {
                                    _pt = retPath[1] - 1;
                                }
                                pos[1].x = pointPos[retPath[0], _pt, 0];
                                pos[1].y = pointPos[retPath[0], _pt, 1];
                                pos[1].z = pointPos[retPath[0], _pt, 2];
                            }
                            else
                            {
                                pos[1] = _myPos - _direction * (_remDist * 2);
                            }
                        }
                        //now for future position
                        if ((i + 2) < pointCount[_curPathID])
                        {
                            pos[4] = new Vector3(pointPos[_curPathID, (i + 2), 0], pointPos[_curPathID, (i + 2), 1], pointPos[_curPathID, (i + 2), 2]);
                        }
                        else
                        {
                            // Past the last waypoint the following point likewise comes from the
                            // path joined at this path's end, or is extrapolated 2 * _remDist
                            // beyond _nextPos.
                            retPath = findPathBasedInput(_curPathID, false, side); //default 0
                            if (retPath[0] != -1)
                            {
                                int _pt = -1;
                                if (retPath[1] == 0)
                                {
                                    _pt = retPath[1];
                                }
                                else
                                {
                                    _pt = retPath[1] - 1;
                                }
                                pos[4].x = pointPos[retPath[0], _pt, 0];
                                pos[4].y = pointPos[retPath[0], _pt, 1];
                                pos[4].z = pointPos[retPath[0], _pt, 2];
                            }
                            else
                            {
                                pos[4] = _nextPos + _direction * (_remDist * 2);
                            }
                        }
                        bRetVal = true;
                        break;
                    }
                }
                //for next path
                if (!bRetVal)
                {
                    // The distance runs past this path. _myPos is taken at _StartingPosID and
                    // _nextPos at the waypoint before it (the same point at index 0), and a joined
                    // path at this path's end is looked up.
                    Vector3 _myPos = Vector3.zero;
                    Vector3 _nextPos = Vector3.zero;
                    _myPos = new Vector3(pointPos[_curPathID, (_StartingPosID), 0], pointPos[_curPathID, (_StartingPosID), 1], pointPos[_curPathID, (_StartingPosID), 2]);
                    if ((_StartingPosID) > 0)
                    {
                        _nextPos = new Vector3(pointPos[_curPathID, (_StartingPosID - 1), 0], pointPos[_curPathID, (_StartingPosID - 1), 1], pointPos[_curPathID, (_StartingPosID - 1), 2]);
                    }
                    else
                    {
                        _nextPos = new Vector3(pointPos[_curPathID, (_StartingPosID), 0], pointPos[_curPathID, (_StartingPosID), 1], pointPos[_curPathID, (_StartingPosID), 2]);
                    }
                    retPath = findPathBasedInput(_curPathID, false, side); //default 0
                    if (retPath[0] != -1)
                    {
                        // Entering the joined path at its start means walking it upward; entering
                        // at its end means walking downward. _StartingPosID1 is the entry waypoint
                        // index and _tempC the neighbour inside that path from retPath[2].
                        _curPathID = retPath[0];
                        _StartingPosID = retPath[1];
                        if (_StartingPosID == 0)
                        {
                            _TraverseReverse = false;
                        }
                        else
                        {
                            _TraverseReverse = true;
                        }
                        int _StartingPosID1 = -1;
                        int _tempC = -1;
                        if (retPath[1] == 0)
                        {
                            _StartingPosID1 = retPath[1];
                        }
                        else
                        {
                            _StartingPosID1 = retPath[1] - 1;
                        }
                        if (retPath[1] == 0)
                        {
                            _tempC = retPath[2];
                        }
                        else
                        {
                            _tempC = retPath[2];
                        }
                        _StartingPosID = _StartingPosID1;
                        // The gap from _myPos to the entry waypoint is added to the total; if
                        // still short, the while loop walks the joined path from its entry point.
                        _tempDist += Vector3.Distance(_myPos, new Vector3(pointPos[_curPathID, _StartingPosID1, 0], pointPos[_curPathID, _StartingPosID1, 1], pointPos[_curPathID, _StartingPosID1, 2]));
                        if (_tempDist <= _givenDis)
                        {
                            TrackDistance = _tempDist;
                            continue;
                        }
                        else
                        {
                            // Otherwise the target lies on that gap, _remDist units from _myPos
                            // toward the entry waypoint.
                            float _remDist = _givenDis - TrackDistance;
                            Vector3 _direction = new Vector3((pointPos[_curPathID, _StartingPosID1, 0] - _myPos.x), (pointPos[_curPathID, _StartingPosID1, 1] - _myPos.y), (pointPos[_curPathID, _StartingPosID1, 2] - _myPos.z));
                            _direction.Normalize();
                            Vector3 currPos = _myPos + _direction * _remDist;
                            pos[0] = currPos;
                            pos[1] = _nextPos;
                            pos[2] = _myPos;
                            pos[3] = new Vector3(pointPos[_curPathID, _StartingPosID1, 0], pointPos[_curPathID, _StartingPosID1, 1], pointPos[_curPathID, _StartingPosID1, 2]);
                            pos[4] = new Vector3(pointPos[_curPathID, _tempC, 0], pointPos[_curPathID, _tempC, 1], pointPos[_curPathID, _tempC, 2]);
                            bRetVal = true;
                        }
                    }
                    else
                    {
                        // No joined path: the target is extrapolated past _myPos along the
                        // direction from _nextPos to _myPos, and [3] and [4] are placed one and
                        // two such spacings further on.
                        float _remDist = _givenDis - TrackDistance;
                        Vector3 _direction = new Vector3((_myPos.x - _nextPos.x), (_myPos.y - _nextPos.y), (_myPos.z - _nextPos.z));
                        _direction.Normalize();
                        Vector3 currPos = _myPos + _direction * _remDist;
                        pos[0] = currPos;
                        pos[1] = _nextPos;
                        pos[2] = _myPos;
                        pos[3] = _myPos + _direction * Vector3.Distance(_nextPos, _myPos);
                        pos[4] = pos[3] + _direction * Vector3.Distance(_nextPos, _myPos);
                        bRetVal = true;
                    }
                }
            }
            else
            {
                // Downward walk mirrors the upward one: segment i runs from waypoint i to i - 1,
                // the point before comes from i + 1 or the path joined at this path's end, and the
                // point after from i - 2 or the path joined at its start.
                for (int i = _StartingPosID; (i - 1) >= 0; i--)
                {
                    float Path3Dist = Vector3.Distance(new Vector3(pointPos[_curPathID, i, 0], pointPos[_curPathID, i, 1], pointPos[_curPathID, i, 2]), new Vector3(pointPos[_curPathID, i - 1, 0], pointPos[_curPathID, i - 1, 1], pointPos[_curPathID, i - 1, 2]));
                    _tempDist += Path3Dist;
                    if (_tempDist <= _givenDis)
                    {
                        TrackDistance = _tempDist;
                        continue;
                    }
                    else
                    {
                        float _remDist = _givenDis - TrackDistance;
                        Vector3 _myPos = new Vector3(pointPos[_curPathID, i, 0], pointPos[_curPathID, i, 1], pointPos[_curPathID, i, 2]);
                        Vector3 _nextPos = new Vector3(pointPos[_curPathID, i - 1, 0], pointPos[_curPathID, i - 1, 1], pointPos[_curPathID, i - 1, 2]);
                        Vector3 _direction = new Vector3(_nextPos.x - _myPos.x, _nextPos.y - _myPos.y, _nextPos.z - _myPos.z);
                        _direction.Normalize();
                        Vector3 currPos = _myPos + _direction * _remDist;
                        pos[0] = currPos;
                        pos[2] = _myPos;
                        pos[3] = _nextPos;
                        //now for next position
                        if ((i + 1) < pointCount[_curPathID])
                        {
                            pos[1] = new Vector3(pointPos[_curPathID, (i + 1), 0], pointPos[_curPathID, (i + 1), 1], pointPos[_curPathID, (i + 1), 2]);
                        }
                        else
                        {
                            //for last point
                            retPath = findPathBasedInput(_curPathID, false, side); //default 0
                            int _pt = -1;
                            if (retPath[1] == 0)
                            {
                                _pt = retPath[1];
                            }
                            else
                            {
                                _pt = retPath[1] - 1;
                            }
                            if (retPath[0] != -1)
                            {
                                pos[1].x = pointPos[retPath[0], _pt, 0];
                                pos[1].y = pointPos[retPath[0], _pt, 1];
                                pos[1].z = pointPos[retPath[0], _pt, 2];
                            }
                            else
                            {
                                pos[1] = _myPos - _direction * (_remDist * 2);
                            }
                        }
                        //now for future position
                        if ((i - 2) >= 0)
                        {
                            pos[4] = new Vector3(pointPos[_curPathID, (i - 2), 0], pointPos[_curPathID, (i - 2), 1], pointPos[_curPathID, (i - 2), 2]);
                        }
                        else
                        {
                            retPath = findPathBasedInput(_curPathID, true, side); //default 0
                            int _pt = -1;
                            if (retPath[1] == 0)
                            {
                                _pt = retPath[1];
                            }
                            else
                            {
                                _pt = retPath[1] - 1;
                            }
                            if (retPath[0] != -1)
                            {
                                pos[4].x = pointPos[retPath[0], _pt, 0];
                                pos[4].y = pointPos[retPath[0], _pt, 1];
                                pos[4].z = pointPos[retPath[0], _pt, 2];
                            }
                            else
                            {
                                pos[4] = _nextPos + _direction * (_remDist * 2);
                            }
                        }
                        bRetVal = true;
                        break;
                    }
                }
                if (!bRetVal)
                {
                    // Downward counterpart of the overrun case: _myPos is the waypoint at
                    // _StartingPosID, _nextPos the one after it, and the joined path is sought at
                    // this path's start.
                    Vector3 _myPos = Vector3.zero;
                    Vector3 _nextPos = Vector3.zero;
                    _myPos = new Vector3(pointPos[_curPathID, (_StartingPosID), 0], pointPos[_curPathID, (_StartingPosID), 1], pointPos[_curPathID, (_StartingPosID), 2]);
                    _nextPos = new Vector3(pointPos[_curPathID, (_StartingPosID + 1), 0], pointPos[_curPathID, (_StartingPosID + 1), 1], pointPos[_curPathID, (_StartingPosID + 1), 2]);

                    retPath = findPathBasedInput(_curPathID, true, side); //default 0
                    if (retPath[0] != -1)
                    {
                        _curPathID = retPath[0];
                        _StartingPosID = retPath[1];
                        if (_StartingPosID == 0)
                        {
                            _TraverseReverse = false;
                        }
                        else
                        {
                            _TraverseReverse = true;
                        }
                        int _StartingPosID1 = -1;
                        int _tempC = -1;
                        if (retPath[1] == 0)
                        {
                            _StartingPosID1 = retPath[1];
                        }
                        else
                        {
                            _StartingPosID1 = retPath[1] - 1;
                        }
                        if (retPath[1] == 0)
                        {
                            _tempC = retPath[2];
                        }
                        else
                        {
                            _tempC = retPath[2];
                        }
                        _StartingPosID = _StartingPosID1;
                        _tempDist += Vector3.Distance(_myPos, new Vector3(pointPos[_curPathID, _StartingPosID1, 0], pointPos[_curPathID, _StartingPosID1, 1], pointPos[_curPathID, _StartingPosID1, 2]));
                        if (_tempDist <= _givenDis)
                        {
                            TrackDistance = _tempDist;
                            continue;
                        }
                        else
                        {
                            float _remDist = _givenDis - TrackDistance;
                            Vector3 _direction = new Vector3((pointPos[_curPathID, _StartingPosID1, 0] - _myPos.x), (pointPos[_curPathID, _StartingPosID1, 1] - _myPos.y), (pointPos[_curPathID, _StartingPosID1, 2] - _myPos.z));
                            _direction.Normalize();
                            Vector3 currPos = _myPos + _direction * _remDist;
                            pos[0] = currPos;
                            pos[1] = _nextPos;
                            pos[2] = _myPos;
                            pos[3] = new Vector3(pointPos[_curPathID, _StartingPosID1, 0], pointPos[_curPathID, _StartingPosID1, 1], pointPos[_curPathID, _StartingPosID1, 2]);
                            pos[4] = new Vector3(pointPos[_curPathID, _tempC, 0], pointPos[_curPathID, _tempC, 1], pointPos[_curPathID, _tempC, 2]);
                            bRetVal = true;
                        }
                    }
                    else
                    {
                        float _remDist = _givenDis - TrackDistance;
                        Vector3 _direction = new Vector3((_myPos.x - _nextPos.x), (_myPos.y - _nextPos.y), (_myPos.z - _nextPos.z));
                        _direction.Normalize();
                        Vector3 currPos = _myPos + _direction * _remDist;
                        pos[0] = currPos;
                        pos[1] = _nextPos;
                        pos[2] = _myPos;
                        pos[3] = _myPos + _direction * Vector3.Distance(_nextPos, _myPos);
                        pos[4] = pos[3] + _direction * Vector3.Distance(_nextPos, _myPos);
                        bRetVal = true;
                    }
                }
            }
        }
        return pos;
    }
    //finds the path based on input
    public int[] findPathBasedInput(int pid, bool travRev, int side) // 0 - sraight, 1 - left, 2 - right, default 0
    {
        // retPath layout: [0] joined path or -1, [1] 0 when joined at its start or its point count
        // when joined at its end, [2] and [3] the next two waypoint indices inward from that end,
        // [4] the number of endpoints found in reach.
        int[] retPath = new int[6];
        retPath[0] = -1;
        float angle = 0;
        // A local fMinAngle, separate from the field that findNearstPath sets.
        float fMinAngle = 9999;
        int pathsFoundInReach = 0;
        Vector3 waypnttouse_Cur, waypnttouse_Prev;
        // Not reversed, the heading leaves the last waypoint away from the second-to-last;
        // reversed, it leaves waypoint 0 away from waypoint 1. The path needs at least two
        // waypoints.
        if (!travRev)
        {
            waypnttouse_Cur = new Vector3(pointPos[pid, pointCount[pid] - 1, 0], pointPos[pid, pointCount[pid] - 1, 1], pointPos[pid, pointCount[pid] - 1, 2]);
            waypnttouse_Prev = new Vector3(pointPos[pid, pointCount[pid] - 2, 0], pointPos[pid, pointCount[pid] - 2, 1], pointPos[pid, pointCount[pid] - 2, 2]);
        }
        else
        {
            waypnttouse_Cur = new Vector3(pointPos[pid, 0, 0], pointPos[pid, 0, 1], pointPos[pid, 0, 2]);
            waypnttouse_Prev = new Vector3(pointPos[pid, 1, 0], pointPos[pid, 1, 1], pointPos[pid, 1, 2]);
        }
        float InitVectorPointX = waypnttouse_Cur.x - waypnttouse_Prev.x;
        float InitVectorPointY = waypnttouse_Cur.y - waypnttouse_Prev.y;
        float InitVectorPointZ = waypnttouse_Cur.z - waypnttouse_Prev.z;
        Vector3 InitVectorPoint = new Vector3(InitVectorPointX, InitVectorPointY, InitVectorPointZ);
        InitVectorPoint.Normalize();
        for (int i = 0; i < WaypointManager.Paths.Count; i++)
        {
            for (int j = 0; j < pointCount[i]; j++)
            {
                if (j == 0 || (j + 1) == pointCount[i])
                {
                    Vector3 temp = new Vector3(pointPos[i, j, 0], pointPos[i, j, 1], pointPos[i, j, 2]);
                    float dist = Vector3.Distance(temp, waypnttouse_Cur);
                    float VectorPointX = temp.x - waypnttouse_Cur.x;
                    float VectorPointY = temp.y - waypnttouse_Cur.y;
                    float VectorPointZ = temp.z - waypnttouse_Cur.z;
                    Vector3 VectorPoint = new Vector3(VectorPointX, VectorPointY, VectorPointZ);
                    VectorPoint.Normalize();
                    // Same endpoint test as findNearstPath, measured from this path's exit point;
                    // pathsFoundInReach counts endpoints, so a path with both ends in range counts
                    // twice.
                    if ((dist < CALVILIO_Constants.nWAY_SEARCH_RADIUS) && (i != pid && i != 28))
                    {
                        pathsFoundInReach++;
                        Vector3 crossproduct1 = Vector3.Cross(InitVectorPoint, Vector3.up);
                        // side 1 compares with the left of the heading, 2 with the right and 0
                        // with the heading itself; no other value has a case, so angle would keep
                        // its previous value.
                        switch (side)
                        {
                            case 1:
                                angle = Vector3.Angle(crossproduct1, VectorPoint);
                                break;
                            case 2:
                                crossproduct1 = -crossproduct1;
                                angle = Vector3.Angle(VectorPoint, crossproduct1);
                                break;
                            case 0:
                                angle = Vector3.Angle(InitVectorPoint, VectorPoint);
                                break;
                        }
                        // With >= later candidates win ties.
                        if (fMinAngle >= angle)
                        {
                            fMinAngle = angle;
                            retPath[0] = i;
                            // For an 8-point candidate matched at its last point (j = 7) this
                            // stores 8, 6 and 5; matched at its start it stores 0, 1 and 2.
                            if (j + 1 == pointCount[i])
                                retPath[1] = j + 1;
                            else
                                retPath[1] = j;
                            if (j + 1 == pointCount[i])
                            {
                                retPath[2] = j - 1;
                                retPath[3] = j - 2;
                            }
                            else
                            {
                                retPath[2] = j + 1;
                                retPath[3] = j + 2;
                            }
                        }
                    }
                }

            }
        }
        retPath[4] = pathsFoundInReach;
        //if user want to reach nearest direction or middle direction
        if (side == 0 && fMinAngle > 10)
        {
            // A straight match must be within 10 degrees and a side match within 80; otherwise [0]
            // becomes -1, while [1] to [3] keep the best candidate's indices and [4] the count.
            retPath[0] = -1;
            return retPath;
        }
        if (side == 1 && fMinAngle > 80)
        {
            retPath[0] = -1;
            return retPath;
        }
        if (side == 2 && fMinAngle > 80)
        {
            retPath[0] = -1;
            return retPath;
        }
        return retPath;
    }
    //convert device coordinates to graph coordinates
    public Vector3 DeviceCoordinatesToGraphCoordinates(Vector3 deviceCoorinates, float devicewidth, float deviceHeight)
    {
        // Maps pixel coordinates to -1 to 1 on each axis: x 270 on a 1080-wide screen gives 540 /
        // 1080 - 1 = -0.5, and the centre maps to 0. The z input is dropped.
        float _posX = (2.0f * deviceCoorinates.x) / devicewidth;
        _posX = -1.0f + _posX;
        float _posY = (2.0f * deviceCoorinates.y) / deviceHeight;
        _posY = -1.0f + _posY;
        return new Vector3(_posX, _posY, 0);
    }
}
