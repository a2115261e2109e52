/*
 * Turns a distance measured along the level's point paths into world positions, and places
 * pattern-driven objects along those paths. The two walkers follow pointPos segment by segment
 * from a start point, in either direction, summing segment lengths until the requested distance
 * falls inside a segment. When a path ends they cross to a connected path found through
 * findPathBasedInput, or extrapolate past a dead end, and both return the target position plus the
 * four path points around it. The pattern code picks a pattern id and expands its grid into
 * objects in pObj.objFrDraw. It queues two-character cells, which patternBased_TrapItems_Placement
 * later turns into special powers or mission items, one path and item type per call.
 */
using UnityEngine;
using System.Linq;

public partial class CALVILIO_PathInfo
{
    /// <summary>
    /// Finds the point GivenDistance along the paths from StartingPosID, walking toward higher
    /// indices unless TraverseReverse is set. Result layout: [0] the target, [2] and [3] the ends
    /// of the segment holding it in walking order, [1] the point before [2] and [4] the point after
    /// [3]; missing neighbours come from a connected path or are extrapolated. Example: points at
    /// x=0, 4 and 10, start 0, distance 6: the first segment brings the total to 4, the second to
    /// 10, so the remaining 2 is laid from x=4 toward x=10, giving x=6 with [2]=4, [3]=10 and
    /// [1]=0.
    /// </summary>
    public Vector3[] TarPosFindngfrKickThrowObjBasedDist(int curPathID, int StartingPosID, float GivenDistance, bool TraverseReverse, int side)
    {
        // Any side other than 1 or 2 collapses to 0 before it is handed to findPathBasedInput for
        // each connected-path lookup.
        if (side != 1 && side != 2)
        {
            side = 0;
        }
        int nCurPathId = curPathID;
        int nStartingPointID = StartingPosID;
        float fGivenDistance = GivenDistance;
        bool bIsCurPathReversed = TraverseReverse;

        Vector3[] TarCachePos = new Vector3[5];
        // Holds the last findPathBasedInput result: [0] is the connected path id or -1 when there
        // is none, [1] the entry index on that path, [2] a further index read only at junctions.
        // The code passes true when it needs the path joined at index 0 and false for the one
        // joined beyond the last point.
        int[] ReturnVariable = new int[6];

        // bOuterLoopReached ends the walk, including across path changes; fPlacedDistFromStarPos
        // is the distance up to the start of the segment being tested and fTotalDistFromStarPos
        // the distance up to its end, so the requested distance minus the first gives the offset
        // inside the segment.
        bool bOuterLoopReached = false;
        float fPlacedDistFromStarPos = 0;
        float fTotalDistFromStarPos = 0;
        // vStart is the far end of the last walked segment and vEnd its near end; they outlive the
        // inner loop so a junction or dead end can continue from the last point reached.
        Vector3 vStart = Vector3.zero;
        Vector3 vEnd = Vector3.zero;
        while (!bOuterLoopReached)
        {
            // Forward walk: each pass takes segment i to i+1, stopping before the last point.
            if (!bIsCurPathReversed)
            {
                // After a path change nStartingPointID is the entry point on the new path, so the
                // walk resumes from there.
                for (int i = nStartingPointID; i + 1 < pointCount[nCurPathId]; i++)
                {
                    float fDistanceBetPoints = Vector3.Distance(new Vector3(pointPos[nCurPathId, i, 0], pointPos[nCurPathId, i, 1], pointPos[nCurPathId, i, 2]), new Vector3(pointPos[nCurPathId, i + 1, 0], pointPos[nCurPathId, i + 1, 1], pointPos[nCurPathId, i + 1, 2]));
                    fTotalDistFromStarPos += fDistanceBetPoints;
                    vStart = new Vector3(pointPos[nCurPathId, i + 1, 0], pointPos[nCurPathId, i + 1, 1], pointPos[nCurPathId, i + 1, 2]);
                    vEnd = new Vector3(pointPos[nCurPathId, i, 0], pointPos[nCurPathId, i, 1], pointPos[nCurPathId, i, 2]);
                    // Strictly less: a total landing exactly on the distance is resolved in this
                    // segment, at its far end.
                    if (fTotalDistFromStarPos < fGivenDistance)
                    {
                        fPlacedDistFromStarPos = fTotalDistFromStarPos;
                        continue;
                    }
                    else
                    {
                        // Distance still to go inside this segment, measured from v1.
                        float remainDistance = fGivenDistance - fPlacedDistFromStarPos;
                        Vector3 v1 = new Vector3(pointPos[nCurPathId, i, 0], pointPos[nCurPathId, i, 1], pointPos[nCurPathId, i, 2]);
                        Vector3 v2 = new Vector3(pointPos[nCurPathId, i + 1, 0], pointPos[nCurPathId, i + 1, 1], pointPos[nCurPathId, i + 1, 2]);
                        Vector3 dir = new Vector3(v2.x - v1.x, v2.y - v1.y, v2.z - v1.z);
                        dir.Normalize();
                        Vector3 cachePosition = v1 + dir * remainDistance;
                        TarCachePos[0] = cachePosition;
                        TarCachePos[2] = v1;
                        TarCachePos[3] = v2;

                        // The point behind the segment comes from this path when it exists; at
                        // index 0 it is looked up on the path joined at index 0.
                        if ((i - 1) >= 0)
                            TarCachePos[1] = new Vector3(pointPos[nCurPathId, i - 1, 0], pointPos[nCurPathId, i - 1, 1], pointPos[nCurPathId, i - 1, 2]);
                        else
                        {
                            ReturnVariable = findPathBasedInput(nCurPathId, true, side);
                            if (ReturnVariable[0] != -1)
                            {
                                // A returned index of 0 is used as is; any other is treated as one
                                // past the point to use, so 1 is subtracted. Every connected-path
                                // index in this file follows that rule.
                                int after_index = -1;
                                if (ReturnVariable[1] == 0)
                                    after_index = ReturnVariable[1];
                                else
                                    after_index = ReturnVariable[1] - 1;
                                TarCachePos[1].x = pointPos[ReturnVariable[0], after_index, 0];
                                TarCachePos[1].y = pointPos[ReturnVariable[0], after_index, 1];
                                TarCachePos[1].z = pointPos[ReturnVariable[0], after_index, 2];
                            }
                            else
                            {
                                // Nothing joined behind: step back from v1 along the segment
                                // direction by twice the remaining distance.
                                TarCachePos[1] = v1 - (dir * (remainDistance * 2));
                            }
                        }

                        // The point after the segment is i+2 when this path has it, otherwise the
                        // entry point of the path joined beyond the last point, else an
                        // extrapolation past v2.
                        if ((i + 2) < pointCount[nCurPathId])
                            TarCachePos[4] = new Vector3(pointPos[nCurPathId, i + 2, 0], pointPos[nCurPathId, i + 2, 1], pointPos[nCurPathId, i + 2, 2]);
                        else
                        {
                            ReturnVariable = findPathBasedInput(nCurPathId, false, side);
                            if (ReturnVariable[0] != -1)
                            {
                                int after_index = -1;
                                if (ReturnVariable[1] == 0)
                                    after_index = ReturnVariable[1];
                                else
                                    after_index = ReturnVariable[1] - 1;
                                TarCachePos[4].x = pointPos[ReturnVariable[0], after_index, 0];
                                TarCachePos[4].y = pointPos[ReturnVariable[0], after_index, 1];
                                TarCachePos[4].z = pointPos[ReturnVariable[0], after_index, 2];
                            }
                            else
                            {
                                TarCachePos[4] = v2 + (dir * (remainDistance * 2));
                            }
                        }

                        // Target found; the flag also stops the outer while loop once the for loop
                        // breaks.
                        bOuterLoopReached = true;
                        break;
                    }
                }
                // The path ran out before the distance was reached: continue on the path joined
                // beyond the last point if there is one.
                if (!bOuterLoopReached)
                {
                    ReturnVariable = findPathBasedInput(nCurPathId, false, side);
                    if (ReturnVariable[0] != -1)
                    {
                        nCurPathId = ReturnVariable[0];
                        nStartingPointID = ReturnVariable[1];
                        // A non-zero entry index makes the walk on the new path run backward,
                        // toward index 0.
                        if (nStartingPointID == 0)
                            bIsCurPathReversed = false;
                        else
                            bIsCurPathReversed = true;
                        int before_index = -1, after_index = -1;
                        if (ReturnVariable[1] == 0)
                        {
                            before_index = ReturnVariable[1];
                            after_index = ReturnVariable[2];
                        }
                        else
                        {
                            before_index = ReturnVariable[1] - 1;
                            after_index = ReturnVariable[2];
                        }
                        // The next pass of the while loop walks the new path from this entry
                        // point.
                        nStartingPointID = before_index;
                        // The gap from the last point reached to the new path's entry point counts
                        // toward the distance like any segment.
                        fTotalDistFromStarPos += Vector3.Distance(vStart, new Vector3(pointPos[nCurPathId, before_index, 0], pointPos[nCurPathId, before_index, 1], pointPos[nCurPathId, before_index, 2]));
                        if (fTotalDistFromStarPos < fGivenDistance)
                        {
                            fPlacedDistFromStarPos = fTotalDistFromStarPos;
                        }
                        else
                        {
                            // The target lies in the gap itself: the remainder is laid from the
                            // old path's last point toward the entry point, with the old segment's
                            // near end behind it and the point at ReturnVariable[2] ahead.
                            float remainDistance = fGivenDistance - fPlacedDistFromStarPos;
                            Vector3 dir = new Vector3(pointPos[nCurPathId, before_index, 0] - vStart.x, pointPos[nCurPathId, before_index, 1] - vStart.y, pointPos[nCurPathId, before_index, 2] - vStart.z);
                            dir.Normalize();

                            TarCachePos[0] = vStart + (dir * (remainDistance));
                            TarCachePos[1] = vEnd;
                            TarCachePos[2] = vStart;
                            TarCachePos[3] = new Vector3(pointPos[nCurPathId, before_index, 0], pointPos[nCurPathId, before_index, 1], pointPos[nCurPathId, before_index, 2]);
                            TarCachePos[4] = new Vector3(pointPos[nCurPathId, after_index, 0], pointPos[nCurPathId, after_index, 1], pointPos[nCurPathId, after_index, 2]);
                            bOuterLoopReached = true;
                        }
                    }
                    else
                    {
                        // Dead end: fPlacedDistFromStarPos already includes the last segment, so
                        // the remainder is how far the target lies beyond the last point. It is
                        // laid along the last segment's direction, and [3] and [4] become phantom
                        // points one and two segment lengths past it. Example: last segment from
                        // x=6 to x=10 with 4 still to go gives target 14, [3] 14 and [4] 18.
                        float remainDistance = fGivenDistance - fPlacedDistFromStarPos;
                        Vector3 dir = new Vector3(vStart.x - vEnd.x, vStart.y - vEnd.y, vStart.z - vEnd.z);
                        dir.Normalize();
                        TarCachePos[0] = vStart + (dir * remainDistance);
                        TarCachePos[1] = vEnd;
                        TarCachePos[2] = vStart;
                        TarCachePos[3] = vStart + (dir * Vector3.Distance(vEnd, vStart));
                        TarCachePos[4] = TarCachePos[3] + (dir * Vector3.Distance(vEnd, vStart));
                        bOuterLoopReached = true;
                        break;
                    }
                }
            }
            else
            {
                // Backward walk: each pass takes segment i to i-1, mirroring the forward branch
                // with the neighbour lookups swapped.
                for (int i = nStartingPointID; (i - 1) >= 0; i--)
                {
                    float fDistanceBetPoints = Vector3.Distance(new Vector3(pointPos[nCurPathId, i, 0], pointPos[nCurPathId, i, 1], pointPos[nCurPathId, i, 2]), new Vector3(pointPos[nCurPathId, i - 1, 0], pointPos[nCurPathId, i - 1, 1], pointPos[nCurPathId, i - 1, 2]));
                    fTotalDistFromStarPos += fDistanceBetPoints;
                    vStart = new Vector3(pointPos[nCurPathId, i - 1, 0], pointPos[nCurPathId, i - 1, 1], pointPos[nCurPathId, i - 1, 2]);
                    vEnd = new Vector3(pointPos[nCurPathId, i, 0], pointPos[nCurPathId, i, 1], pointPos[nCurPathId, i, 2]);
                    if (fTotalDistFromStarPos < fGivenDistance)
                    {
                        fPlacedDistFromStarPos = fTotalDistFromStarPos;
                        continue;
                    }
                    else
                    {
                        float remainDistance = fGivenDistance - fPlacedDistFromStarPos;
                        Vector3 v1 = new Vector3(pointPos[nCurPathId, i, 0], pointPos[nCurPathId, i, 1], pointPos[nCurPathId, i, 2]);
                        Vector3 v2 = new Vector3(pointPos[nCurPathId, i - 1, 0], pointPos[nCurPathId, i - 1, 1], pointPos[nCurPathId, i - 1, 2]);
                        Vector3 dir = new Vector3(v2.x - v1.x, v2.y - v1.y, v2.z - v1.z);
                        dir.Normalize();
                        Vector3 cachePosition = v1 + dir * remainDistance;
                        TarCachePos[0] = cachePosition;
                        TarCachePos[2] = v1;
                        TarCachePos[3] = v2;

                        // Behind a backward walk is the higher index; at the top end the path
                        // joined beyond the last point supplies it.
                        if ((i + 1) < pointCount[nCurPathId])
                            TarCachePos[1] = new Vector3(pointPos[nCurPathId, i + 1, 0], pointPos[nCurPathId, i + 1, 1], pointPos[nCurPathId, i + 1, 2]);
                        else
                        {
                            ReturnVariable = findPathBasedInput(nCurPathId, false, side);
                            // The index is derived before the -1 check here, but it is read only
                            // when a path was found.
                            int after_index = -1;
                            if (ReturnVariable[1] == 0)
                                after_index = ReturnVariable[1];
                            else
                                after_index = ReturnVariable[1] - 1;
                            if (ReturnVariable[0] != -1)
                            {
                                TarCachePos[1].x = pointPos[ReturnVariable[0], after_index, 0];
                                TarCachePos[1].y = pointPos[ReturnVariable[0], after_index, 1];
                                TarCachePos[1].z = pointPos[ReturnVariable[0], after_index, 2];
                            }
                            else
                            {
                                TarCachePos[1] = v1 - (dir * (remainDistance * 2));
                            }
                        }

                        // Ahead of a backward walk is i-2; below index 0 the path joined at index
                        // 0 supplies it.
                        if ((i - 2) >= 0)
                            TarCachePos[4] = new Vector3(pointPos[nCurPathId, i - 2, 0], pointPos[nCurPathId, i - 2, 1], pointPos[nCurPathId, i - 2, 2]);
                        else
                        {
                            ReturnVariable = findPathBasedInput(nCurPathId, true, side);
                            int before_index = -1;
                            if (ReturnVariable[1] == 0)
                                before_index = ReturnVariable[1];
                            else
                                before_index = ReturnVariable[1] - 1;
                            if (ReturnVariable[0] != -1)
                            {
                                TarCachePos[4].x = pointPos[ReturnVariable[0], before_index, 0];
                                TarCachePos[4].y = pointPos[ReturnVariable[0], before_index, 1];
                                TarCachePos[4].z = pointPos[ReturnVariable[0], before_index, 2];
                            }
                            else
                            {
                                // Extrapolated past v2, which in this branch is the lower-index
                                // end of the segment.
                                TarCachePos[4] = v2 + (dir * (remainDistance * 2));
                            }
                        }

                        bOuterLoopReached = true;
                        break;
                    }
                }
                // Reached index 0 short of the distance: continue on the path joined at index 0,
                // with the same entry and gap handling as the forward branch.
                if (!bOuterLoopReached)
                {
                    ReturnVariable = findPathBasedInput(nCurPathId, true, side);
                    if (ReturnVariable[0] != -1)
                    {
                        nCurPathId = ReturnVariable[0];
                        nStartingPointID = ReturnVariable[1];
                        if (nStartingPointID == 0)
                            bIsCurPathReversed = false;
                        else
                            bIsCurPathReversed = true;
                        int before_index = -1, after_index = -1;
                        if (ReturnVariable[1] == 0)
                        {
                            before_index = ReturnVariable[1];
                            after_index = ReturnVariable[2];
                        }
                        else
                        {
                            before_index = ReturnVariable[1] - 1;
                            after_index = ReturnVariable[2];
                        }
                        nStartingPointID = before_index;
                        fTotalDistFromStarPos += Vector3.Distance(vStart, new Vector3(pointPos[nCurPathId, before_index, 0], pointPos[nCurPathId, before_index, 1], pointPos[nCurPathId, before_index, 2]));
                        if (fTotalDistFromStarPos < fGivenDistance)
                        {
                            fPlacedDistFromStarPos = fTotalDistFromStarPos;
                        }
                        else
                        {
                            float remainDistance = fGivenDistance - fPlacedDistFromStarPos;
                            Vector3 dir = new Vector3(pointPos[nCurPathId, before_index, 0] - vStart.x, pointPos[nCurPathId, before_index, 1] - vStart.y, pointPos[nCurPathId, before_index, 2] - vStart.z);
                            dir.Normalize();

                            TarCachePos[0] = vStart + (dir * (remainDistance));
                            TarCachePos[1] = vEnd;
                            TarCachePos[2] = vStart;
                            TarCachePos[3] = new Vector3(pointPos[nCurPathId, before_index, 0], pointPos[nCurPathId, before_index, 1], pointPos[nCurPathId, before_index, 2]);
                            TarCachePos[4] = new Vector3(pointPos[nCurPathId, after_index, 0], pointPos[nCurPathId, after_index, 1], pointPos[nCurPathId, after_index, 2]);
                            bOuterLoopReached = true;
                        }
                    }
                    else
                    {
                        float remainDistance = fGivenDistance - fPlacedDistFromStarPos;
                        Vector3 dir = new Vector3(vStart.x - vEnd.x, vStart.y - vEnd.y, vStart.z - vEnd.z);
                        dir.Normalize();
                        TarCachePos[0] = vStart + (dir * remainDistance);
                        TarCachePos[1] = vEnd;
                        TarCachePos[2] = vStart;
                        TarCachePos[3] = vStart + (dir * Vector3.Distance(vEnd, vStart));
                        TarCachePos[4] = TarCachePos[3] + (dir * Vector3.Distance(vEnd, vStart));
                        bOuterLoopReached = true;
                        break;
                    }
                }
            }
        }
        return TarCachePos;
    }
    /// <summary>
    /// Finds the point a given distance along the paths for a moving object, returning [0] that
    /// point and [1] to [4] the points v1 to v4 around the segment v2 to v3 that holds it. Unlike
    /// the method above, a path change is walked as its own step: the segment from a path's last
    /// point to the connected path's entry is the current segment while bMovingBtwPaths, copied
    /// back to the caller, is true. The distance is taken as an absolute value.
    /// </summary>
    public Vector3[] findPos_FrmGivenDatas(int given_PathID, int given_StartPointID, float given_DistFrmStartPoint, bool given_TraverseReverse, ref bool bMovingBtwPaths, int given_direction = 0)//For moving objs....need path id also to handle multiple paths
    {
        // Only 1 and 2 survive; the value is used only when choosing the path to continue on,
        // while neighbour lookups pass 0.
        if (given_direction != 1 && given_direction != 2)
        {
            given_direction = 0;
        }
        Vector3[] return_value = new Vector3[5];
        int nCurPathId = given_PathID;
        int nStartPointID = given_StartPointID;
        float fDistFrmStartPoint = Mathf.Abs(given_DistFrmStartPoint);
        bool bIsCurPathReversed = given_TraverseReverse;
        int nPointCount=0;
        // nPointCount counts the points already used in walking order, so the path is exhausted
        // once it reaches pointCount. Forward, start 0 on a four-point path gives 1, then 2, 3 and
        // 4 after the three segments. Backward, nStartPointID is one past the current point, so a
        // start of 4 on that path gives 4-4+1=1 and the first segment is points 3 to 2.
        if(!bIsCurPathReversed)
        {
            nPointCount = nStartPointID + 1;
        }
        else
        {
            nPointCount = pointCount[nCurPathId] - nStartPointID + 1;
        }
        bool bOuterLoopReached = false;
        float fPlacedDistFromStarPos = 0;
        float fTotalDistFromStarPos = 0;
        bool bMovingInBtwPaths = false;
        Vector3 v1 = Vector3.zero;
        Vector3 v2 = Vector3.zero;
        Vector3 v3 = Vector3.zero;
        Vector3 v4 = Vector3.zero;
        Vector3 v5 = Vector3.zero;
        int[] ReturnVariable = new int[6];
        while (!bOuterLoopReached)
        {
            // All segments of the current path are used: the next step is either the gap to a
            // connected path or, once in the gap, the switch onto that path.
            if (pointCount[nCurPathId] <= nPointCount)
            {
                // Second pass at the path end: move onto the connected path and resume normal
                // stepping there. With no connected path the flag stays set and the gap segment
                // built earlier is reused.
                if (bMovingInBtwPaths)
                {
                    ReturnVariable = findPathBasedInput(nCurPathId, bIsCurPathReversed, given_direction);
                    if (ReturnVariable[0] != -1)// check if it is last possition on path
                    {
                        bMovingInBtwPaths = false;
                        nCurPathId = ReturnVariable[0];
                        nStartPointID = ReturnVariable[1];
                        if (ReturnVariable[1] == 0)
                        {
                            bIsCurPathReversed = false;
                            // Entered at index 0: walk forward with one point counted.
                            nPointCount = nStartPointID + 1;
                        }
                        else
                        {
                            bIsCurPathReversed = true;
                            // Entered at a non-zero index: walk backward, that index being one
                            // past the entry point.
                            nPointCount = pointCount[nCurPathId] - nStartPointID + 1;
                        }
                    }
                }
                else
                {
                    // First pass at the path end: build the gap segment v2 to v3 from this path's
                    // last point to the entry of the next path.
                    bMovingInBtwPaths = true;
                    if (!bIsCurPathReversed)
                    {
                        // Forward, nStartPointID has already advanced to the last point, so v1 is
                        // the point before it.
                        v2 = new Vector3(pointPos[nCurPathId, nStartPointID, 0], pointPos[nCurPathId, nStartPointID, 1], pointPos[nCurPathId, nStartPointID, 2]);
                        v1 = new Vector3(pointPos[nCurPathId, (nStartPointID - 1), 0], pointPos[nCurPathId, (nStartPointID - 1), 1], pointPos[nCurPathId, (nStartPointID - 1), 2]);
                    }
                    else
                    {
                        // Backward, the walk has ended at index 0, with index 1 behind it.
                        v2 = new Vector3(pointPos[nCurPathId, 0, 0], pointPos[nCurPathId, 0, 1], pointPos[nCurPathId, 0, 2]);
                        v1 = new Vector3(pointPos[nCurPathId, 1, 0], pointPos[nCurPathId, 1, 1], pointPos[nCurPathId, 1, 2]);
                    }

                    ReturnVariable = findPathBasedInput(nCurPathId, bIsCurPathReversed, given_direction);
                    int nBeforethis = -1, nBeforethisSnd = -1;
                    if (ReturnVariable[0] != -1)
                    {
                        // v3 is the entry point on the connected path and v4 the next point into
                        // it: one higher when entered at 0, one lower when entered at a non-zero
                        // index.
                        if (ReturnVariable[1] == 0)
                        {
                            nBeforethis = ReturnVariable[1];
                            nBeforethisSnd = ReturnVariable[1] + 1;
                        }
                        else
                        {
                            nBeforethis = ReturnVariable[1] - 1;
                            nBeforethisSnd = ReturnVariable[1] - 2;
                        }
                        v3 = new Vector3(pointPos[ReturnVariable[0], nBeforethis, 0], pointPos[ReturnVariable[0], nBeforethis, 1], pointPos[ReturnVariable[0], nBeforethis, 2]);
                        v4 = new Vector3(pointPos[ReturnVariable[0], nBeforethisSnd, 0], pointPos[ReturnVariable[0], nBeforethisSnd, 1], pointPos[ReturnVariable[0], nBeforethisSnd, 2]);
                    }
                    else// add and take direction
                    {
                        // No connected path: v3 and v4 are extrapolated one and two segment
                        // lengths past v2 along the last segment. Example: v1 at x=6 and v2 at
                        // x=10 give v3 at 14 and v4 at 18.
                        float distX = v2.x - v1.x;
                        float distY = v2.y - v1.y;
                        float distZ = v2.z - v1.z;
                        Vector3 vDir = new Vector3(distX, distY, distZ);
                        vDir.Normalize();
                        float dist = Vector3.Distance(v2, v1);
                        v3 = v2 + vDir * dist;
                        v4 = v2 + vDir * dist * 2;
                    }
                }
            }
            // Normal step along the current path; skipped while in the gap so v1 to v4 keep the
            // gap segment.
            if (!bMovingInBtwPaths)
            {
                if (!bIsCurPathReversed)
                {
                    // Forward: the segment runs from nStartPointID to the next point.
                    v2.x = pointPos[nCurPathId, nStartPointID, 0];
                    v2.y = pointPos[nCurPathId, nStartPointID, 1];
                    v2.z = pointPos[nCurPathId, nStartPointID, 2];
                    v3.x = pointPos[nCurPathId, (nStartPointID + 1), 0];
                    v3.y = pointPos[nCurPathId, (nStartPointID + 1), 1];
                    v3.z = pointPos[nCurPathId, (nStartPointID + 1), 2];
                    // At the first point there is no previous point on this path, so v1 comes from
                    // the path joined at index 0, else from stepping back one segment length from
                    // v2; v4 is read directly as point 2.
                    if (nStartPointID == 0)
                    {
                        ReturnVariable = findPathBasedInput(nCurPathId, true, 0);
                        if (ReturnVariable[0] != -1)
                        {
                            int nBeforethis = -1;
                            if (ReturnVariable[1] == 0)
                            {
                                nBeforethis = ReturnVariable[1];
                            }
                            else
                            {
                                nBeforethis = ReturnVariable[1] - 1;
                            }
                            v1.x = pointPos[ReturnVariable[0], nBeforethis, 0];
                            v1.y = pointPos[ReturnVariable[0], nBeforethis, 1];
                            v1.z = pointPos[ReturnVariable[0], nBeforethis, 2];
                        }
                        else
                        {
                            float distX = v3.x - v2.x;
                            float distY = v3.y - v2.y;
                            float distZ = v3.z - v2.z;
                            Vector3 vDir = new Vector3(distX, distY, distZ);
                            vDir.Normalize();
                            float dist = Vector3.Distance(v2, v3);
                            v1 = v2 - vDir * (dist);
                        }
                        v4.x = pointPos[nCurPathId, (nStartPointID + 2), 0];
                        v4.y = pointPos[nCurPathId, (nStartPointID + 2), 1];
                        v4.z = pointPos[nCurPathId, (nStartPointID + 2), 2];
                    }
                    else
                    {
                        v1.x = pointPos[nCurPathId, (nStartPointID - 1), 0];
                        v1.y = pointPos[nCurPathId, (nStartPointID - 1), 1];
                        v1.z = pointPos[nCurPathId, (nStartPointID - 1), 2];
                        // v4 is two points ahead when this path has it; otherwise it comes from
                        // the path joined beyond the last point, or lies one segment length past
                        // v3.
                        if ((nStartPointID + 2) < pointCount[nCurPathId])
                        {
                            v4.x = pointPos[nCurPathId, (nStartPointID + 2), 0];
                            v4.y = pointPos[nCurPathId, (nStartPointID + 2), 1];
                            v4.z = pointPos[nCurPathId, (nStartPointID + 2), 2];
                        }
                        else// add and take directions
                        {
                            ReturnVariable = findPathBasedInput(nCurPathId, false, 0);
                            if (ReturnVariable[0] != -1)
                            {
                                int nBeforethis = -1;
                                if (ReturnVariable[1] == 0)
                                {
                                    nBeforethis = ReturnVariable[1];
                                }
                                else
                                {
                                    nBeforethis = ReturnVariable[1] - 1;
                                }
                                v4.x = pointPos[ReturnVariable[0], nBeforethis, 0];
                                v4.y = pointPos[ReturnVariable[0], nBeforethis, 1];
                                v4.z = pointPos[ReturnVariable[0], nBeforethis, 2];
                            }
                            else
                            {
                                float distX = v3.x - v2.x;
                                float distY = v3.y - v2.y;
                                float distZ = v3.z - v2.z;
                                Vector3 vDir = new Vector3(distX, distY, distZ);
                                vDir.Normalize();
                                float dist = Vector3.Distance(v2, v3);
                                v4 = v3 + vDir * (dist);
                            }
                        }
                    }
                }
                else
                {
                    // Backward: nStartPointID is one past the current point, so the segment runs
                    // from nStartPointID-1 down to nStartPointID-2.
                    v2.x = pointPos[nCurPathId, (nStartPointID - 1), 0];
                    v2.y = pointPos[nCurPathId, (nStartPointID - 1), 1];
                    v2.z = pointPos[nCurPathId, (nStartPointID - 1), 2];
                    v3.x = pointPos[nCurPathId, (nStartPointID - 2), 0];
                    v3.y = pointPos[nCurPathId, (nStartPointID - 2), 1];
                    v3.z = pointPos[nCurPathId, (nStartPointID - 2), 2];
                    // Starting at the high end, the point behind lies on the path joined beyond
                    // the last point, else one segment length back from v2.
                    if (pointCount[nCurPathId] == nStartPointID)
                    {
                        ReturnVariable = findPathBasedInput(nCurPathId, false, 0);
                        if (ReturnVariable[0] != -1)
                        {
                            int nBeforethis = -1;
                            if (ReturnVariable[1] == 0)
                            {
                                nBeforethis = ReturnVariable[1];
                            }
                            else
                            {
                                nBeforethis = ReturnVariable[1] - 1;
                            }
                            v1.x = pointPos[ReturnVariable[0], nBeforethis, 0];
                            v1.y = pointPos[ReturnVariable[0], nBeforethis, 1];
                            v1.z = pointPos[ReturnVariable[0], nBeforethis, 2];
                        }
                        else
                        {
                            float distX = v3.x - v2.x;
                            float distY = v3.y - v2.y;
                            float distZ = v3.z - v2.z;
                            Vector3 vDir = new Vector3(distX, distY, distZ);
                            vDir.Normalize();
                            float dist = Vector3.Distance(v2, v3);
                            v1 = v2 - vDir * (dist);
                        }
                        v4.x = pointPos[nCurPathId, (nStartPointID - 3), 0];
                        v4.y = pointPos[nCurPathId, (nStartPointID - 3), 1];
                        v4.z = pointPos[nCurPathId, (nStartPointID - 3), 2];
                    }
                    else
                    {
                        // Otherwise the point behind is nStartPointID itself, the point just
                        // walked from.
                        v1.x = pointPos[nCurPathId, (nStartPointID), 0];
                        v1.y = pointPos[nCurPathId, (nStartPointID), 1];
                        v1.z = pointPos[nCurPathId, (nStartPointID), 2];
                        // v4 is the third point down when it exists; otherwise it comes from the
                        // path joined at index 0 or is extrapolated two segment lengths past v3.
                        if ((nStartPointID - 3) >= 0)
                        {
                            v4.x = pointPos[nCurPathId, (nStartPointID - 3), 0];
                            v4.y = pointPos[nCurPathId, (nStartPointID - 3), 1];
                            v4.z = pointPos[nCurPathId, (nStartPointID - 3), 2];
                        }
                        else// add and take direction
                        {
                            ReturnVariable = findPathBasedInput(nCurPathId, true, 0);
                            if (ReturnVariable[0] != -1)
                            {
                                int nBeforethis = -1;
                                if (ReturnVariable[1] == 0)
                                {
                                    nBeforethis = ReturnVariable[1];
                                }
                                else
                                {
                                    nBeforethis = ReturnVariable[1] - 1;
                                }
                                v4.x = pointPos[ReturnVariable[0], nBeforethis, 0];
                                v4.y = pointPos[ReturnVariable[0], nBeforethis, 1];
                                v4.z = pointPos[ReturnVariable[0], nBeforethis, 2];
                            }
                            else
                            {
                                float distX = v3.x - v2.x;
                                float distY = v3.y - v2.y;
                                float distZ = v3.z - v2.z;
                                Vector3 vDir = new Vector3(distX, distY, distZ);
                                vDir.Normalize();
                                float dist = Vector3.Distance(v2, v3);
                                v4 = v3 + vDir * (dist * 2);
                            }
                        }
                    }
                }
                // Advance one point in walking order so the next pass takes the following segment.
                nPointCount++;
                if (!bIsCurPathReversed)
                    nStartPointID++;
                else
                    nStartPointID--;
            }
            // Every pass adds the current segment's length; the target lies in the first segment
            // whose end passes the distance, and the remainder is laid from v2 toward v3. Example:
            // segments of 4 and 6 with a distance of 7: the first pass totals 4, the second 10, so
            // the point is 3 past the second segment's start.
            float fTempDist = Vector3.Distance(v2, v3);
            fTotalDistFromStarPos += fTempDist;
            // Less than or equal: a distance landing exactly on a segment end moves on and
            // resolves at the start of the next segment, the same point.
            if (fTotalDistFromStarPos <= fDistFrmStartPoint)
            {
                fPlacedDistFromStarPos = fTotalDistFromStarPos;
            }
            else
            {
                float remainDistance = fDistFrmStartPoint - fPlacedDistFromStarPos;
                Vector3 dir = new Vector3(v3.x - v2.x, v3.y - v2.y, v3.z - v2.z);
                dir.Normalize();
                v5 = v2 + (dir * (remainDistance));
                return_value[0] = v5;
                bOuterLoopReached = true;
            }
        }
        // v1 to v4 describe the segment of the last pass, the one holding the target.
        return_value[1] = v1;
        return_value[2] = v2;
        return_value[3] = v3;
        return_value[4] = v4;
        // Tells the caller whether the target lies in a gap between paths.
        bMovingBtwPaths = bMovingInBtwPaths;
        return return_value;
    }
    /// <summary>
    /// Returns one of ten speed samples stored for an animation state, chosen by normalized time.
    /// The time is capped at 1, scaled by 10, rounded, lowered by one and floored at 0, giving an
    /// index from 0 to 9: 0.47 becomes 4.7, then 5, then sample 4; 1.3 gives sample 9; 0.04 gives
    /// sample 0.
    /// </summary>
    public float GetAnimSpeedBasedNormalizeTime(int HumanAnimationState, float fNorTime)
    {
        if (fNorTime > 1)
            fNorTime = 1;
        fNorTime = Mathf.Round(fNorTime * 10);
        fNorTime--;
        if (fNorTime < 0)
            fNorTime = 0;
        float[] values = new float[10];
        // A state with no stored string falls back to state 0.
        if (AnimationCurvesSpeed[HumanAnimationState] == null)
        {
            HumanAnimationState = 0;
        }
        // The string holds '~'-separated numbers, of which the first ten are parsed on every call.
        string st = AnimationCurvesSpeed[HumanAnimationState];
        string[] st_Val = st.Split('~');
        for (int i = 0; i < 10; i++)
            values[i] = float.Parse(st_Val[i]);
        return values[(int)fNorTime];
    }
    /// <summary>
    /// Finds the data record whose second '~' field equals index and returns the whole record
    /// string. It searches first the block of nNoOfMovingObj records ending nNoOfSplPowers records
    /// before nobjLen, then the records from the end of the static object details up to where the
    /// moving, energy and special power blocks begin. Example: nobjLen 100 with 10 moving objects
    /// and 5 special powers makes the first search cover records 85 to 94.
    /// </summary>
    string getDynamicObjDatasBasedonObjIndex(int index)
    {
        string st_ObjInfo = "null";
        for (int i = CALVILIO_FileReading.nobjLen - CALVILIO_Constants.nNoOfMovingObj - CALVILIO_Constants.nNoOfSplPowers; i < CALVILIO_FileReading.nobjLen - CALVILIO_Constants.nNoOfSplPowers; i++)
        {
            st_ObjInfo = CALVILIO_FileReading.data[i];
            string[] st_Split = st_ObjInfo.Split('~');
            int nObjIndex = int.Parse(st_Split[1]);
            if (nObjIndex == index)
            {
                return st_ObjInfo;
            }
        }
        for (int i = pObj.staticObj_TotalDetails.Count; i < CALVILIO_FileReading.nobjLen - CALVILIO_Constants.nNoOfMovingObj - CALVILIO_Constants.nNoOfEnergyItems - CALVILIO_Constants.nNoOfSplPowers; i++)
        {
            st_ObjInfo = CALVILIO_FileReading.data[i];
            string[] st_Split = st_ObjInfo.Split('~');
            int nObjIndex = int.Parse(st_Split[1]);
            if (nObjIndex == index)
            {
                return st_ObjInfo;
            }
        }
        // If nothing matches, the last record read is returned; the literal "null" comes back only
        // when both ranges are empty.
        return st_ObjInfo;
    }
    /// <summary>
    /// Chooses a pattern id for a path. In game mode 1 after more than five retries the pick comes
    /// from a short fixed list: 0, 1 or 3 for six to ten retries, and 0, 1, 3, 6 or 10 above ten.
    /// Otherwise a random id is drawn and redrawn up to ten more times while
    /// isSelectedPatternCanPlace rejects it; the last draw is kept even if still rejected.
    /// </summary>
    int patternIDselectionMethod(int difficulty, int pathid)
    {
        int nPatternId = 0;
        if(CALVILIO_GameView.pHero.nGameMode == 1 && CALVILIO_GameView.pHero.pMissionData.nRetryCount > 5)
        {
            if(CALVILIO_GameView.pHero.pMissionData.nRetryCount > 10)
            {
                int[] availablePatterns = {0,1,3,6,10};
                nPatternId = availablePatterns[Random.Range(0, availablePatterns.Length)];
            }
            else
            {
                int[] availablePatterns = {0,1,3};
                nPatternId = availablePatterns[Random.Range(0, availablePatterns.Length)];
            }
        }
        else
        {
            // Random.Range with ints excludes its upper bound, so ids run from 0 to
            // nTotalPatternCount-1.
            nPatternId = Random.Range(0, pCALVILIO_PatternDataLoading.nTotalPatternCount);
            for (int i = 0; !isSelectedPatternCanPlace(pathid, nPatternId) && i < 10; i++)
            {
                nPatternId = Random.Range(0, pCALVILIO_PatternDataLoading.nTotalPatternCount);
            }
        }
        return nPatternId;
    }
    /// <summary>
    /// Expands every recorded pattern placement into objects. Each row of nPatternPlacementDetails
    /// gives path, pattern id, height and start distance; each column of the pattern grid sits one
    /// gap further along the path, and each cell in a column is a row across it. Cells with
    /// three-character ids become drawable objects in pObj.objFrDraw at once, while two-character
    /// ids are queued in pObj.patternBasedTrapItemsDetails for patternBased_TrapItems_Placement.
    /// </summary>
    public void patternBasedDynamicObjPlacement()
    {
        for (int i = 0; i < nPatternPlacedCount; i++)
        {
            int nPathId = nPatternPlacementDetails[i, 0];
            int nSelectedPatternId = nPatternPlacementDetails[i, 1];
            int nHeight = nPatternPlacementDetails[i, 2];
            float fDistFrmStPnt = nPatternPlacementDetails[i, 3];
            // Column spacing: the height spread over nPatternParams[id][0]-1 intervals. Example:
            // height 20 and a parameter of 5 give 20/4 = 5 units between columns.
            float gap = nHeight / (pCALVILIO_PatternDataLoading.nPatternParams[nSelectedPatternId][0] - 1);
            int indexValue = -1;
            for (int _width = 0; _width < pCALVILIO_PatternDataLoading.nPatternDatas[nSelectedPatternId].Length; _width++)
            {
                int i_Obj;
                if (_width != 0)
                {
                    // The first column sits at the recorded distance; each later one adds one gap.
                    fDistFrmStPnt = fDistFrmStPnt + gap;
                }
                // Reset per column so runs are only merged within one column.
                indexValue = -1;
                for (int _height = 0; _height < pCALVILIO_PatternDataLoading.nPatternDatas[nSelectedPatternId][_width].Length; _height++)
                {
                    i_Obj = pCALVILIO_PatternDataLoading.nPatternDatas[nSelectedPatternId][_width][_height];
                    // A cell equal to the one above it in the same column is skipped, so a run
                    // such as 105, 105, 105 places one object; -1 marks an empty cell.
                    if (i_Obj != indexValue)
                    {
                        if (i_Obj != -1)
                        {
                            // The length of the id's decimal text decides the kind: three
                            // characters, as in 105, for a data-driven object; two, as in 10 or
                            // 20, for a queued item.
                            if (i_Obj.ToString().Length == 3)
                            {
                                string st_ObjInfo = getDynamicObjDatasBasedonObjIndex(i_Obj);
                                // Record fields in order: index, type id, type, ledge direction,
                                // offset, animation frame, running state, rotation offset, then
                                // two wait times.
                                string[] st_Split = st_ObjInfo.Split('~');
                                int nObjIndex = int.Parse(st_Split[0]);
                                int nObjTypeId = int.Parse(st_Split[1]);
                                int nObjType = int.Parse(st_Split[2]);
                                string st_LedgeDir = st_Split[3];
                                float fOffset = float.Parse(st_Split[4]);
                                float fAnimFrame = float.Parse(st_Split[5]);
                                float fRuningState = float.Parse(st_Split[6]);
                                float fRotOffset = float.Parse(st_Split[7]);
                                bool bCollide = false;
                                float timeStamp = Time.timeSinceLevelLoad;

                                float fInitWaitTime, fMoveAgainWaitTime;
                                // Type 3 ignores the record's wait times and uses fixed values of
                                // 3 and 5.
                                if (nObjType == 3)
                                {
                                    fInitWaitTime = 3.0f;
                                    fMoveAgainWaitTime = 5.0f;
                                }
                                else
                                {
                                    fInitWaitTime = float.Parse(st_Split[8]);
                                    fMoveAgainWaitTime = float.Parse(st_Split[9]);
                                }
                                // The row number feeds the offset choice, so cells in different
                                // rows can land at different offsets at the same distance.
                                float fOffsetSel = patternBasedOffsetSel(nObjType, fOffset, nPathId, _height);
                                Vector3 vPosition = findPos(nPathId, fDistFrmStPnt, fOffsetSel);
                                // findRotation reads the shared fields posFrFndngRot and
                                // prevPosFrFndngRot rather than vPosition, so it is kept directly
                                // after the findPos call.
                                Vector3 vRotate = findRotation(posFrFndngRot, prevPosFrFndngRot);
                                pObj.objFrDraw.Add(new CALVILIO_ObjInfo(nObjIndex, nPathId, fDistFrmStPnt, fOffsetSel, vPosition, vRotate, nObjTypeId, nObjType, st_LedgeDir, fOffset, fAnimFrame, fRuningState, fRotOffset, bCollide, timeStamp, fMoveAgainWaitTime, fInitWaitTime, false));
                            }
                            else if (i_Obj.ToString().Length == 2)
                            {
                                // Only the id, path, distance and row are kept; the item's type
                                // and data are resolved when patternBased_TrapItems_Placement runs
                                // for this path.
                                pObj.patternBasedTrapItemsDetails.Add(new CALVILIO_ObjInfo(i_Obj, nPathId, fDistFrmStPnt, _height));
                            }
                        }
                    }
                    // Updated for empty and skipped cells too, so the run check always compares
                    // with the cell directly above.
                    indexValue = i_Obj;

                }
            }
        }
    }
    /// <summary>
    /// Turns queued pattern items for one path and one place type into placed objects: type 20 may
    /// add a special power, type 10 may add a mission collection item. Each is placed only when a 0
    /// to 99 roll falls below its placing percentage, so a percentage of 30 places about three
    /// items in ten.
    /// </summary>
    void patternBased_TrapItems_Placement(int pid, int objTypId)
    {
        for (int i = 0; i < pObj.patternBasedTrapItemsDetails.Count; i++)
        {
            if (pObj.patternBasedTrapItemsDetails.ElementAt(i).nPathId == pid && pObj.patternBasedTrapItemsDetails.ElementAt(i).objPlaceType == objTypId)
            {
                switch (pObj.patternBasedTrapItemsDetails.ElementAt(i).objPlaceType)
                {
                    case 20:
                        // A special power is skipped when any already placed one on the same path
                        // lies less than 10 units away along it; powers added earlier in this loop
                        // count too, since they join the same list.
                        bool checkAvailability = false;
                        for(int j = 0; j < pObj.splPowersObj_PlacedDetails.Count; j++)
                        {
                            if(pObj.splPowersObj_PlacedDetails[j].nPathId == pObj.patternBasedTrapItemsDetails.ElementAt(i).nPathId && Mathf.Abs(pObj.patternBasedTrapItemsDetails.ElementAt(i).fDistFrmStrtPnt - pObj.splPowersObj_PlacedDetails[j].fDistFrmStrtPnt) < 10f)
                            {
                                checkAvailability = true;
                                break;
                            }
                        }
                        if (!checkAvailability && Random.Range(0, 100) < CALVILIO_Constants.nSplPowers_PlacingProb)
                        {
                            // The record comes from the index returned by
                            // specialPowerObjIndexSeletion; its ninth and tenth fields are the
                            // collection time and the active timer.
                            int nObjID = specialPowerObjIndexSeletion(pObj.patternBasedTrapItemsDetails.ElementAt(i).nPathId);
                            string st_ObjInfo = CALVILIO_FileReading.data[nObjID];
                            string[] st_Split = st_ObjInfo.Split('~');
                            int nObjIndex = int.Parse(st_Split[0]);
                            int nObjTypeId = int.Parse(st_Split[1]);
                            int nObjType = int.Parse(st_Split[2]);
                            string st_LedgeDir = st_Split[3];
                            float fOffset = float.Parse(st_Split[4]);
                            float fAnimFrame = float.Parse(st_Split[5]);
                            float fRuningState = float.Parse(st_Split[6]);
                            float fRotOffset = float.Parse(st_Split[7]);
                            float fCollectionTime = float.Parse(st_Split[8]);
                            bool bCollide = false;
                            bool bCollected = false;
                            float timeStamp = Time.timeSinceLevelLoad;
                            float fActiveTimer = float.Parse(st_Split[9]);
                            // Where the pattern pass gives the row, this gives the queued item's
                            // fOffset cast to int.
                            float fRandomOffset = patternBasedOffsetSel(nObjType, fOffset, pObj.patternBasedTrapItemsDetails.ElementAt(i).nPathId, (int)pObj.patternBasedTrapItemsDetails.ElementAt(i).fOffset);
                            Vector3 vPosition = findPos(pid, pObj.patternBasedTrapItemsDetails.ElementAt(i).fDistFrmStrtPnt, fRandomOffset);
                            Vector3 vRotate = findRotation(posFrFndngRot, prevPosFrFndngRot);
                            pObj.splPowersObj_PlacedDetails.Add(new CALVILIO_ObjInfo(nObjIndex, pObj.patternBasedTrapItemsDetails.ElementAt(i).nPathId, pObj.patternBasedTrapItemsDetails.ElementAt(i).fDistFrmStrtPnt, fRandomOffset, vPosition, vRotate, nObjTypeId, nObjType, st_LedgeDir, fOffset, fAnimFrame, fRuningState, fRotOffset, bCollide, timeStamp, fActiveTimer, fCollectionTime, bCollected));
                        }
                        break;
                    case 10:
                    {
                        // Collection items take fixed appearance and timing values; only the item
                        // type, push-out range and placing chance depend on the mission.
                        int nObjTypeId = 1;
                        int nObjType = -1;
                        string st_LedgeDir = "null";
                        float fOffset = 0.4f;
                        float fAnimFrame = 0.25f;
                        float fRuningState = 0.35f;
                        float fRotOffset = 0.25f;
                        bool bCollide = false;
                        bool bCollected = false;
                        float timeStamp = Time.deltaTime;
                        float fCollectionTime = 2.0f;
                        int nObjectType = CALVILIO_GameView.pHero.pMissionData.nCollectionInnerItemType;
                        float fPushOutRange = 1.5f;
                        // Position and rotation are computed before the placing roll, so findPos
                        // and findRotation run even for an item that ends up not placed.
                        float fRandomOffset = patternBasedOffsetSel(nObjType, fOffset, pObj.patternBasedTrapItemsDetails.ElementAt(i).nPathId, (int)pObj.patternBasedTrapItemsDetails.ElementAt(i).fOffset);
                        Vector3 vPosition = findPos(pid, pObj.patternBasedTrapItemsDetails.ElementAt(i).fDistFrmStrtPnt, fRandomOffset);
                        Vector3 vRotate = findRotation(posFrFndngRot, prevPosFrFndngRot);
                        int nPlacingProb = CALVILIO_Constants.nCollItemPlacingProb;
                        if (CALVILIO_GameView.pHero.pMissionData.nMissionType == 0)
                        {
                            nObjectType = CALVILIO_GameView.pHero.pMissionData.nCollectionInnerItemType;
                            fPushOutRange = CALVILIO_Constants.fMinDistBtwCollectionItems;
                            nPlacingProb = CALVILIO_Constants.nCollItemPlacingProb;
                        }
                        else if (CALVILIO_GameView.pHero.pMissionData.nMissionType == 5)
                        {
                            // Mission type 5 picks one of several collection kinds by weight:
                            // column 1 holds percentage weights, added up until the running sum
                            // reaches a 0 to 99 roll. With weights 50, 30 and 20, a roll of 50
                            // picks the first kind and 65 the second. A roll above the sum of all
                            // weights keeps the defaults set above.
                            int sumOfRandomNumber = 0;
                            int placingProbRandomNumber = Random.Range(0, 100);
                            for (int k = 0; k < CALVILIO_GameView.pHero.pMissionData.nNumOfMultipleCollection; k++)
                            {
                                sumOfRandomNumber += CALVILIO_GameView.pHero.pMissionData.nMultipleCollectionDatas[k, 1];
                                if (sumOfRandomNumber >= placingProbRandomNumber)
                                {
                                    nObjectType = CALVILIO_GameView.pHero.pMissionData.nMultipleCollectionDatas[k, 0];
                                    fPushOutRange = CALVILIO_GameView.pHero.pMissionData.nMultipleCollectionDatas[k, 3];
                                    nPlacingProb = CALVILIO_GameView.pHero.pMissionData.nMultipleCollectionDatas[k, 4];
                                    break;
                                }
                            }
                        }
                        // The chosen kind's own percentage decides whether this item is placed.
                        if (Random.Range(0, 100) < nPlacingProb){
                            pObj.missionObj_PlacedDetails.Add(new CALVILIO_ObjInfo(nObjTypeId, pObj.patternBasedTrapItemsDetails.ElementAt(i).nPathId, pObj.patternBasedTrapItemsDetails.ElementAt(i).fDistFrmStrtPnt, fRandomOffset, vPosition, vRotate, nObjectType, nObjType, st_LedgeDir, fOffset, fAnimFrame, fRuningState, fRotOffset, bCollide, timeStamp, fCollectionTime, fPushOutRange, bCollected));
                        }
                        break;
                    }
                }
            }
        }
    }
}
