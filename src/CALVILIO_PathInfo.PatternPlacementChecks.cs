/*
 * Decides where a pattern or object may go along a path and how far sideways it sits.
 * patternBasedOffsetSel turns an object type and an offset pattern id into a lateral offset,
 * clamped to an allowed band. The two collision checks compare distance ranges along one path: one
 * checks against objects returned by objDetInGivenPath, the other against ranges recorded in
 * nPatternPlacementDetails. isSelectedPatternCanPlace refuses a pattern on some path shapes by
 * scanning its grid from pCALVILIO_PatternDataLoading. All of them read shared state of the
 * partial class, such as pathWidth, path_Shape_Type and the placement counters, and none of them
 * writes to it directly.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class CALVILIO_PathInfo {

    /// <summary>
    /// Returns a sideways offset from the path centre: offsetPatternID 0 places to the negative
    /// side, 2 to the positive side, and any other id at 0. The band half-width actOffsetUsed
    /// depends on Objtyp, and types -1 and 9 skip the edge clamp below.
    /// </summary>
    public float patternBasedOffsetSel(int Objtyp, float objLen, int pId, int offsetPatternID)
    {
        float actOffsetUsed = 0;
        float takenOffset = 0;
        if (Objtyp == 4)
        {
            actOffsetUsed = fTotalOffsetDeviation + 0.15f;
        }
        else if (Objtyp == 6)
        {
            actOffsetUsed = fTotalOffsetDeviation + 0.1f;
        }
        else if (Objtyp == -1 || Objtyp == 9)
        {
            actOffsetUsed = fTotalOffsetDeviation;
        }
        else
        {
            // Other types use 70% of half the path width, so a pathWidth of 10 gives 3.5.
            actOffsetUsed = pathWidth[pId] / 2.0f * 0.7f;
        }

        if (offsetPatternID == 0)
        {
            takenOffset = -actOffsetUsed;
        }
        else if (offsetPatternID == 2)
        {
            takenOffset = actOffsetUsed;
        }
        else
        {
            takenOffset = 0;
        }

        if (Objtyp == -1 || Objtyp == 9)
        {
            return takenOffset;
        }
        // Pulls the object inward so its far edge (offset ± objLen/2) stays inside ±actOffsetUsed.
        // Example: actOffsetUsed 3.5, offset 3.5 and objLen 2 put the right edge at 4.5, so 1 is
        // subtracted and 2.5 is returned. A zero offset is left alone.
        if (takenOffset < 0)
        {
            float objLeftForgiveOffsetCheck = takenOffset - objLen / 2.0f;
            if (objLeftForgiveOffsetCheck < -actOffsetUsed)
            {
                float tempValue = objLeftForgiveOffsetCheck + actOffsetUsed;
                takenOffset -= tempValue;
            }
        }
        else if (takenOffset > 0)
        {
            float objRightForgiveOffsetCheck = takenOffset + objLen / 2.0f;
            if (objRightForgiveOffsetCheck > actOffsetUsed)
            {
                float tempValue = objRightForgiveOffsetCheck - actOffsetUsed;
                takenOffset -= tempValue;
            }
        }
        return takenOffset;
    }								
	/// <summary>
	/// Returns true when the span strtDist..endDist overlaps any object on pathID, each object
	/// covering fDistFrmStrtPnt ± fWidth/2. It matches if the span start falls inside an object, or
	/// if the object's centre, right edge or left edge falls inside the span. All comparisons are
	/// strict, so shared endpoints don't count.
	/// </summary>
	bool isSelectedPatternColllidedWithAlreadyPlacedObjects(int pathID, float strtDist, float endDist)
    {

        bool isCollidedWithAlreadyPlacedObj = false;
        List<CALVILIO_ObjInfo> objInLine = objDetInGivenPath(pathID);
        for (int i = 0; i < objInLine.Count; i++)
        {
            float objInLeftSEdgeDist = objInLine[i].fDistFrmStrtPnt - objInLine[i].fWidth / 2.0f;
            float objInRightSEdgeDist = objInLine[i].fDistFrmStrtPnt + objInLine[i].fWidth / 2.0f;
            if ((strtDist > objInLeftSEdgeDist && strtDist < objInRightSEdgeDist) ||
                (objInLine[i].fDistFrmStrtPnt > strtDist && objInLine[i].fDistFrmStrtPnt < endDist) ||
                (objInLine[i].fDistFrmStrtPnt + objInLine[i].fWidth / 2.0f > strtDist && (objInLine[i].fDistFrmStrtPnt + objInLine[i].fWidth / 2.0f < endDist)) ||
                (objInLine[i].fDistFrmStrtPnt - objInLine[i].fWidth / 2.0f > strtDist && (objInLine[i].fDistFrmStrtPnt - objInLine[i].fWidth / 2.0f < endDist)))
            {
                isCollidedWithAlreadyPlacedObj = true;
                break;
            }
        }
        return isCollidedWithAlreadyPlacedObj;
    }


    /// <summary>
    /// Checks the object against each recorded pattern on the same path, using the first
    /// nPatternPlacedCount rows of nPatternPlacementDetails with column 0 as path id and columns 3
    /// and 4 as the range. Two points are tested, each pushed minDist beyond an edge: an object at
    /// 50 with width 2 and minDist 3 tests 54 and 46, each strictly between the bounds.
    /// </summary>
    public bool isSelectedObjColllidedWithAlreadyPlacedPattern(int pathID, float ObjDistFrmStart, float ObjWid, float minDist)
    {
        bool isCollided = false;
        for (int i = 0; i < nPatternPlacedCount; i++)
        {
            if (nPatternPlacementDetails[i, 0] == pathID)
            {
                if ((ObjDistFrmStart + minDist + ObjWid/2.0f) > nPatternPlacementDetails[i, 3] &&
                    (ObjDistFrmStart + minDist + ObjWid/2.0f) < nPatternPlacementDetails[i, 4])
                {
                    isCollided = true;
                    break;
                }
                else if ((ObjDistFrmStart - minDist - ObjWid / 2.0f) > nPatternPlacementDetails[i, 3] &&
            (ObjDistFrmStart - minDist - ObjWid / 2.0f) < nPatternPlacementDetails[i, 4])
                {
                    isCollided = true;
                    break;
                }
            }
        }
        return isCollided;
    }

    /// <summary>
    /// Scans every cell of the pattern's grid; dividing a cell by 100 gives its object type, so 402
    /// gives 4. If a type 4 appears and the path's shape type is 0 or 2, the pattern is refused;
    /// otherwise the result is true.
    /// </summary>
    bool isSelectedPatternCanPlace(int pathId, int patternID)
    {
        bool isPatPlced = true;
        bool isCoinPatternPresent = false;
        for (int i = 0; i < pCALVILIO_PatternDataLoading.nPatternDatas[patternID].Length; i++)
        {
            for (int j = 0; j < pCALVILIO_PatternDataLoading.nPatternDatas[patternID][i].Length; j++)
            {
                int objTyp = pCALVILIO_PatternDataLoading.nPatternDatas[patternID][i][j];
                objTyp = objTyp / 100;  // Pattern has offsetpatternID also in last two digits;
                if (objTyp == 4)
                {
                    isCoinPatternPresent = true;
                    break;
                }
            }
        }
        if (isCoinPatternPresent)
        {
            if (path_Shape_Type[pathId] == 0 || path_Shape_Type[pathId] == 2)
            {
                isPatPlced = false; //Not Going to place pattern
            }
        }
        return isPatPlced;
    }
    /// <summary>
    /// Parses a single digit character; int.Parse throws a FormatException for anything else.
    /// charToDigitValue below does the same.
    /// </summary>
    static int charToDigit(char c)
    {
        return (int.Parse(c.ToString()));
    }
    static int charToDigitValue(char c)
    {
        return (int.Parse(c.ToString()));
    }

}
