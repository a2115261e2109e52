using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class CALVILIO_PathInfo : MonoBehaviour
{
    /// <summary>
    /// Rebuilds every object of a tutorial mission from scratch. Positions come from fixed path ids
    /// and distances, so the tutorial layout must contain paths 1, 6, 8, 9, 10, 11, 12, 17 and 22
    /// as used below. Missions 3, 4 and any unlisted id place nothing, but still run the spawn and
    /// lookup steps at the end.
    /// </summary>
    public void tutorial_ObjPlacing_atStarting(int pathID, int missionID)
    {
        // The list is cleared and existing objects destroyed first, so objects of an earlier
        // mission or path do not stay in the scene.
        pObj.objFrDraw.Clear();
        // If a record below fails to parse, the exception leaves objFrDraw holding only the
        // entries added before it, with the earlier objects already destroyed, and neither
        // objPlaceAtRuntime nor the lookup refresh at the end runs.
        CALVILIO_ObjPlacing.objDestruction();
        /**************************mission0 starts***********************/
        switch(missionID)
        {
            // Mission 0 adds 21 entries: five on pathID from the table in the loop, seven pylons
            // from record 57 on paths 10, 11 and 17, and nine collectibles from record 59 on paths
            // 12, 9 and 8.
            case 0:
                // Each pass picks a record and a distance through the inner switch, then parses
                // and stores one entry, so the five items are added in order of increasing
                // distance: 10, 16, 22, 25 and 30.
                for(int i = 0; i < 5; i++)
                {
                    // Declared inside the loop so every pass starts from fresh values. Each i from
                    // 0 to 4 has a case, so the -1 start is never used as an index into data.
                    int serialNo = -1 ;
                    float fPos = 0f;
                    // Starting at 0 keeps an item centred unless its case sets a lane. Declared
                    // outside the loop, it would carry the lane of item 3 into item 4.
                    float fOffsetVal = 0f;
                    // Example: i = 1 selects record 42 at distance 16 with offset 0, so that entry
                    // sits in the centre lane 16 units along pathID.
                    switch(i)
                    {
                        case 0:
                            // Record 59 is used here and again for item 3. It is also the
                            // collectible record parsed after the pylons.
                            serialNo = 59;
                            fPos = 10f;                    
                            break;
                       
                        case 1:
                            serialNo = 42;
                            fPos = 16f;                    
                            break;
                        
                        case 2:
                            serialNo = 58;
                            // The int literal 22 converts to 22f, the same value the float
                            // literals in the other cases give.
                            fPos = 22;                            
                            // Items 2 and 3 sit on opposite side lanes at 22 and 25. The other
                            // three stay centred.
                            fOffsetVal = -fTotalOffsetDeviation;
                            break;
                      
                        case 3:
                            serialNo = 59;
                            fPos = 25f;
                            // The sign is opposite to item 2's, so item 3 sits in the other side
                            // lane, three units further along at 25 against 22.
                            fOffsetVal = fTotalOffsetDeviation;
                            break;
                        
                        case 4:
                            // Item 4 is the farthest of the five and returns to the centre lane,
                            // because fOffsetVal keeps its starting 0 here.
                            serialNo = 48;
                            fPos = 30f;                    
                            break;

                    }

                    // Records are '~'-separated with at least ten fields. In order these are model
                    // id, id, prefab id, collider name, width, height, depth, minimum distance,
                    // points and speed. int.Parse and float.Parse throw on a short or malformed
                    // record, and float.Parse follows the current culture.
                    string splitVehicleString = CALVILIO_FileReading.data[serialNo];
                    // Split keeps empty fields, so two '~' in a row give an empty string that
                    // int.Parse or float.Parse rejects. Fields after the tenth are ignored.
                    string[] objItemString = splitVehicleString.Split('~');

                    // Field 0 goes to the first constructor slot and field 1 to the slot after the
                    // rotation. splPowersInfoSelection fills those two slots from fields 0 and 1
                    // in the same way.
                    int nModlId = int.Parse(objItemString[0]);
                    int id = int.Parse(objItemString[1]);
                    int nPreFabId = int.Parse(objItemString[2]);
                    // Field 3 is kept as text with no check, so any string, including an empty
                    // one, is stored in the collider-name slot.
                    string sCollidrName = objItemString[3];

                    // Fields 4 to 7 are passed to the constructor in the order they are read,
                    // between the collider name and the first flag.
                    float fWidth = float.Parse(objItemString[4]);
                    float fHeight = float.Parse(objItemString[5]);
                    float fDepth = float.Parse(objItemString[6]);
                    float fMinDistFrmOtherObjs = float.Parse(objItemString[7]);

                    // Field 8 is passed after speed, in the last slot but one, so the constructor
                    // receives speed before points even though the record stores points first.
                    float nPoints = float.Parse(objItemString[8]);
                    float fSpeed = float.Parse(objItemString[9]);
                    
                    // The rotation is read after findPos, from the instance fields, for the
                    // position just found.
                    Vector3 tempPos = findPos(pathID, fPos, fOffsetVal);
                    Vector3 tempRot = findRotation(posFrFndngRot,prevPosFrFndngRot);
                    // The entry keeps both the path-relative data (pathID, fPos, fOffsetVal) and
                    // the world position and rotation derived from them, so editing one without
                    // recomputing the other makes them disagree. The two false flags fill the
                    // slots that splPowersInfoSelection passes as addDotFr3DProbTxt and
                    // isShowPlaceHolderObj.
                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                    nModlId,
                                    pathID,
                                    fPos,
                                    fOffsetVal,
                                    tempPos,
                                    tempRot,
                                    id, nPreFabId,
                                    sCollidrName, fWidth, fHeight, fDepth, fMinDistFrmOtherObjs,
                                    false, Time.timeSinceLevelLoad, fSpeed, nPoints, false
                                ));
                }

                /**************************center pylons starts***********************/
                        
                string s1 = CALVILIO_FileReading.data[57];
                // Record 57 is parsed once here, and its size, spacing, points and speed values
                // are shared by all seven pylons below.
                string[] str1 = s1.Split('~');

                // int.Parse accepts surrounding spaces and a leading sign, but a decimal point in
                // fields 0 to 2 makes it throw.
                int nModlId1 = int.Parse(str1[0]);
                int id1 = int.Parse(str1[1]);
                int nPreFabId1 = int.Parse(str1[2]);
                string sCollidrName1 = str1[3];

                // Under a culture that uses ',' for decimals, float.Parse can read "1.5" as 15,
                // because '.' is the group separator there.
                float fWidth1 = float.Parse(str1[4]);
                float fHeight1 = float.Parse(str1[5]);
                float fDepth1 = float.Parse(str1[6]);
                float fMinDistFrmOtherObjs1 = float.Parse(str1[7]);

                float nPoints1 = float.Parse(str1[8]);
                float fSpeed1 = float.Parse(str1[9]);

                // These pylons go on the fixed paths 10, 11 and 17, not on pathID. Their distances
                // are absolute values, 5 to 18, not fractions of the path length.
                float fPos1 = 5f;

                // C# evaluates arguments left to right, so the inline findPos call runs before the
                // findRotation call beside it. If those two arguments were swapped, each object
                // would get the rotation left by the previous placement.
                pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId1,
                                10,
                                fPos1,
                                0f,
                                findPos(10, fPos1, 0f),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id1, nPreFabId1,
                                sCollidrName1, fWidth1, fHeight1, fDepth1, fMinDistFrmOtherObjs1,
                                false, Time.timeSinceLevelLoad, fSpeed1, nPoints1, false
                            ));

                    //second set

                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId1,
                                10,
                                18,
                                -fTotalOffsetDeviation,
                                findPos(10, 18, -fTotalOffsetDeviation),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id1, nPreFabId1,
                                sCollidrName1, fWidth1, fHeight1, fDepth1, fMinDistFrmOtherObjs1,
                                false, Time.timeSinceLevelLoad, fSpeed1, nPoints1, false
                            ));

                    //third set

                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId1,
                                11,
                                5,
                                0,
                                findPos(11, 5, 0),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id1, nPreFabId1,
                                sCollidrName1, fWidth1, fHeight1, fDepth1, fMinDistFrmOtherObjs1,
                                false, Time.timeSinceLevelLoad, fSpeed1, nPoints1, false
                            ));

                    //fourth set

                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId1,
                                11,
                                12,
                                fTotalOffsetDeviation,
                                findPos(11, 12, fTotalOffsetDeviation),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id1, nPreFabId1,
                                sCollidrName1, fWidth1, fHeight1, fDepth1, fMinDistFrmOtherObjs1,
                                false, Time.timeSinceLevelLoad, fSpeed1, nPoints1, false
                            ));

                    //fifth  set

                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId1,
                                11,
                                18,
                                -fTotalOffsetDeviation,
                                findPos(11, 18, -fTotalOffsetDeviation),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id1, nPreFabId1,
                                sCollidrName1, fWidth1, fHeight1, fDepth1, fMinDistFrmOtherObjs1,
                                false, Time.timeSinceLevelLoad, fSpeed1, nPoints1, false
                            ));

                        //sixth set

                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId1,
                                17,
                                5f,
                                0f,
                                findPos(17, 5f, 0f),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id1, nPreFabId1,
                                sCollidrName1, fWidth1, fHeight1, fDepth1, fMinDistFrmOtherObjs1,
                                false, Time.timeSinceLevelLoad, fSpeed1, nPoints1, false
                            ));

                    //seventh  set

                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId1,
                                17,
                                12f,
                                fTotalOffsetDeviation,
                                findPos(17, 12f, fTotalOffsetDeviation),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id1, nPreFabId1,
                                sCollidrName1, fWidth1, fHeight1, fDepth1, fMinDistFrmOtherObjs1,
                                false, Time.timeSinceLevelLoad, fSpeed1, nPoints1, false
                            ));


                /**************************center item starts***********************/            

                string s2 = CALVILIO_FileReading.data[59];
                // The collectibles parse record 59 into their own set of locals, separate from the
                // loop's, and all nine entries below share them.
                string[] str2 = s2.Split('~');

                int nModlId3 = int.Parse(str2[0]);
                int id3 = int.Parse(str2[1]);
                int nPreFabId3 = int.Parse(str2[2]);
                string sCollidrName3 = str2[3];

                float fWidth3 = float.Parse(str2[4]);
                float fHeight3 = float.Parse(str2[5]);
                float fDepth3 = float.Parse(str2[6]);
                float fMinDistFrmOtherObjs3 = float.Parse(str2[7]);

                float nPoints3 = float.Parse(str2[8]);
                float fSpeed3 = float.Parse(str2[9]);

                // Collectibles sit at 0.1 so they are at the very start of paths 12 and 9, one in
                // each of the three lanes.
                pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                            nModlId3,
                            12,
                            0.1f,
                            0f,
                            findPos(12, 0.1f, 0f),
                            findRotation(posFrFndngRot,prevPosFrFndngRot),
                            id3, nPreFabId3,
                            sCollidrName3, fWidth3, fHeight3, fDepth3, fMinDistFrmOtherObjs3,
                            false, Time.timeSinceLevelLoad, fSpeed3, nPoints3, false
                        ));

                 // Same path and distance as the centre collectible above, moved to the positive
                 // side offset.
                 pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                            nModlId3,
                            12,
                            0.1f,
                            fTotalOffsetDeviation,
                            findPos(12, 0.1f, fTotalOffsetDeviation),
                            findRotation(posFrFndngRot,prevPosFrFndngRot),
                            id3, nPreFabId3,
                            sCollidrName3, fWidth3, fHeight3, fDepth3, fMinDistFrmOtherObjs3,
                            false, Time.timeSinceLevelLoad, fSpeed3, nPoints3, false
                        ));

                // The third collectible at the start of path 12, on the negative offset, so each
                // of the three lanes has one.
                pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                            nModlId3,
                            12,
                            0.1f,
                            -fTotalOffsetDeviation,
                            findPos(12, 0.1f, -fTotalOffsetDeviation),
                            findRotation(posFrFndngRot,prevPosFrFndngRot),
                            id3, nPreFabId3,
                            sCollidrName3, fWidth3, fHeight3, fDepth3, fMinDistFrmOtherObjs3,
                            false, Time.timeSinceLevelLoad, fSpeed3, nPoints3, false
                        ));

                    //second set

                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId3,
                                9,
                                0.1f,
                                0f,
                                findPos(9, 0.1f, 0f),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id3, nPreFabId3,
                                sCollidrName3, fWidth3, fHeight3, fDepth3, fMinDistFrmOtherObjs3,
                                false, Time.timeSinceLevelLoad, fSpeed3, nPoints3, false
                            ));

                    // Positive-offset collectible at the start of path 9. The centre one is added
                    // just before it.
                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId3,
                                9,
                                0.1f,
                                fTotalOffsetDeviation,
                                findPos(9, 0.1f, fTotalOffsetDeviation),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id3, nPreFabId3,
                                sCollidrName3, fWidth3, fHeight3, fDepth3, fMinDistFrmOtherObjs3,
                                false, Time.timeSinceLevelLoad, fSpeed3, nPoints3, false
                            ));

                    // Negative-offset collectible on path 9, completing that path's three lanes.
                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId3,
                                9,
                                0.1f,
                                -fTotalOffsetDeviation,
                                findPos(9, 0.1f, -fTotalOffsetDeviation),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id3, nPreFabId3,
                                sCollidrName3, fWidth3, fHeight3, fDepth3, fMinDistFrmOtherObjs3,
                                false, Time.timeSinceLevelLoad, fSpeed3, nPoints3, false
                            ));

                    //third set

                        pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                    nModlId3,
                                    8,
                                    pathLength[8],
                                    0,
                                    findPos(8, pathLength[8], 0),
                                    findRotation(posFrFndngRot,prevPosFrFndngRot),
                                    id3, nPreFabId3,
                                    sCollidrName3, fWidth3, fHeight3, fDepth3, fMinDistFrmOtherObjs3,
                                    false, Time.timeSinceLevelLoad, fSpeed3, nPoints3, false
                                ));

                        // A distance of pathLength[8] puts these at the far end of path 8, while
                        // the path 12 and 9 sets are near their start. pathLength[8] is read at
                        // call time, so it must already be filled.
                        pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                    nModlId3,
                                    8,
                                    pathLength[8],
                                    fTotalOffsetDeviation,
                                    findPos(8, pathLength[8], fTotalOffsetDeviation),
                                    findRotation(posFrFndngRot,prevPosFrFndngRot),
                                    id3, nPreFabId3,
                                    sCollidrName3, fWidth3, fHeight3, fDepth3, fMinDistFrmOtherObjs3,
                                    false, Time.timeSinceLevelLoad, fSpeed3, nPoints3, false
                                ));

                        // Last of the nine collectibles, on the negative offset at the end of path
                        // 8.
                        pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                    nModlId3,
                                    8,
                                    pathLength[8],
                                    -fTotalOffsetDeviation,
                                    findPos(8, pathLength[8], -fTotalOffsetDeviation),
                                    findRotation(posFrFndngRot,prevPosFrFndngRot),
                                    id3, nPreFabId3,
                                    sCollidrName3, fWidth3, fHeight3, fDepth3, fMinDistFrmOtherObjs3,
                                    false, Time.timeSinceLevelLoad, fSpeed3, nPoints3, false
                                ));

                /**************************mission0 ends***********************/
                break;

            // Pylons go at quarter, half and three-quarter length in the centre, right and left
            // lanes in turn. Example: pathLength 40 gives 10, 20 and 30.
            case 1:

                /**************************mission1 starts***********************/
                

                /**************************center pylons starts***********************/

                string s3 = CALVILIO_FileReading.data[57];
                // Record 57 is parsed again into mission 1's own locals. All switch sections share
                // one scope in C#, so each block needs distinct names such as nModlId4.
                string[] str3 = s3.Split('~');

                int nModlId4 = int.Parse(str3[0]);
                int id4 = int.Parse(str3[1]);
                int nPreFabId4 = int.Parse(str3[2]);
                string sCollidrName4 = str3[3];

                float fWidth4 = float.Parse(str3[4]);
                float fHeight4 = float.Parse(str3[5]);
                float fDepth4 = float.Parse(str3[6]);
                float fMinDistFrmOtherObjs4 = float.Parse(str3[7]);

                float nPoints4 = float.Parse(str3[8]);
                // The three pylons below read pathLength[pathID] for each distance. With a length
                // of 0, all three would sit at distance 0, one in each lane.
                float fSpeed4 = float.Parse(str3[9]);

                    //first set

                pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                            nModlId4,
                            pathID,
                            1 * (pathLength[pathID] / 4f),
                            0f,
                            findPos(pathID, (1 * (pathLength[pathID] / 4f)), 0f),
                            findRotation(posFrFndngRot,prevPosFrFndngRot),
                            id4, nPreFabId4,
                            sCollidrName4, fWidth4, fHeight4, fDepth4, fMinDistFrmOtherObjs4,
                            false, Time.timeSinceLevelLoad, fSpeed4, nPoints4, false
                        ));

                    //second set

                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId4,
                                pathID,
                                2 * (pathLength[pathID] / 4f),
                                fTotalOffsetDeviation,
                                findPos(pathID, (2 * (pathLength[pathID] / 4f)), fTotalOffsetDeviation),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id4, nPreFabId4,
                                sCollidrName4, fWidth4, fHeight4, fDepth4, fMinDistFrmOtherObjs4,
                                false, Time.timeSinceLevelLoad, fSpeed4, nPoints4, false
                            ));

                    //third set

                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId4,
                                pathID,
                                3 * (pathLength[pathID] / 4f),
                                -fTotalOffsetDeviation,
                                findPos(pathID, (3 * (pathLength[pathID] / 4f)), -fTotalOffsetDeviation),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id4, nPreFabId4,
                                sCollidrName4, fWidth4, fHeight4, fDepth4, fMinDistFrmOtherObjs4,
                                false, Time.timeSinceLevelLoad, fSpeed4, nPoints4, false
                            ));


                /**************************center item starts***********************/

                string s4 = CALVILIO_FileReading.data[59];
                // Mission 1 uses the same collectible layout as mission 0: record 59, three lanes
                // at 0.1 on paths 12 and 9, and three lanes at the end of path 8.
                string[] str4 = s4.Split('~');

                int nModlId5 = int.Parse(str4[0]);
                int id5 = int.Parse(str4[1]);
                int nPreFabId5 = int.Parse(str4[2]);
                string sCollidrName5 = str4[3];

                float fWidth5 = float.Parse(str4[4]);
                float fHeight5 = float.Parse(str4[5]);
                float fDepth5 = float.Parse(str4[6]);
                float fMinDistFrmOtherObjs5 = float.Parse(str4[7]);

                float nPoints5 = float.Parse(str4[8]);
                float fSpeed5 = float.Parse(str4[9]);

                    //first set

                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId5,
                                12,
                                0.1f,
                                0f,
                                findPos(12, 0.1f, 0f),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id5, nPreFabId5,
                                sCollidrName5, fWidth5, fHeight5, fDepth5, fMinDistFrmOtherObjs5,
                                false, Time.timeSinceLevelLoad, fSpeed5, nPoints5, false
                            ));

                    // Positive offset at the start of path 12.
                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId5,
                                12,
                                0.1f,
                                fTotalOffsetDeviation,
                                findPos(12, 0.1f, fTotalOffsetDeviation),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id5, nPreFabId5,
                                sCollidrName5, fWidth5, fHeight5, fDepth5, fMinDistFrmOtherObjs5,
                                false, Time.timeSinceLevelLoad, fSpeed5, nPoints5, false
                            ));

                    // Negative offset at the start of path 12.
                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId5,
                                12,
                                0.1f,
                                -fTotalOffsetDeviation,
                                findPos(12, 0.1f, -fTotalOffsetDeviation),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id5, nPreFabId5,
                                sCollidrName5, fWidth5, fHeight5, fDepth5, fMinDistFrmOtherObjs5,
                                false, Time.timeSinceLevelLoad, fSpeed5, nPoints5, false
                            ));

                    //second set

                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId5,
                                9,
                                0.1f,
                                0f,
                                findPos(9, 0.1f, 0f),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id5, nPreFabId5,
                                sCollidrName5, fWidth5, fHeight5, fDepth5, fMinDistFrmOtherObjs5,
                                false, Time.timeSinceLevelLoad, fSpeed5, nPoints5, false
                            ));

                    // Positive offset at the start of path 9.
                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId5,
                                9,
                                0.1f,
                                fTotalOffsetDeviation,
                                findPos(9, 0.1f, fTotalOffsetDeviation),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id5, nPreFabId5,
                                sCollidrName5, fWidth5, fHeight5, fDepth5, fMinDistFrmOtherObjs5,
                                false, Time.timeSinceLevelLoad, fSpeed5, nPoints5, false
                            ));

                    // Negative offset at the start of path 9.
                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId5,
                                9,
                                0.1f,
                                -fTotalOffsetDeviation,
                                findPos(9, 0.1f, -fTotalOffsetDeviation),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id5, nPreFabId5,
                                sCollidrName5, fWidth5, fHeight5, fDepth5, fMinDistFrmOtherObjs5,
                                false, Time.timeSinceLevelLoad, fSpeed5, nPoints5, false
                            ));

                    //third set
                        pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                    nModlId5,
                                    8,
                                    pathLength[8],
                                    0,
                                    findPos(8, pathLength[8], 0),
                                    findRotation(posFrFndngRot,prevPosFrFndngRot),
                                    id5, nPreFabId5,
                                    sCollidrName5, fWidth5, fHeight5, fDepth5, fMinDistFrmOtherObjs5,
                                    false, Time.timeSinceLevelLoad, fSpeed5, nPoints5, false
                                ));

                        // Positive offset at the end of path 8.
                        pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                    nModlId5,
                                    8,
                                    pathLength[8],
                                    fTotalOffsetDeviation,
                                    findPos(8, pathLength[8], fTotalOffsetDeviation),
                                    findRotation(posFrFndngRot,prevPosFrFndngRot),
                                    id5, nPreFabId5,
                                    sCollidrName5, fWidth5, fHeight5, fDepth5, fMinDistFrmOtherObjs5,
                                    false, Time.timeSinceLevelLoad, fSpeed5, nPoints5, false
                                ));

                        // Negative offset at the end of path 8. Mission 1 adds twelve entries in
                        // all: three pylons and nine collectibles.
                        pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                    nModlId5,
                                    8,
                                    pathLength[8],
                                    -fTotalOffsetDeviation,
                                    findPos(8, pathLength[8], -fTotalOffsetDeviation),
                                    findRotation(posFrFndngRot,prevPosFrFndngRot),
                                    id5, nPreFabId5,
                                    sCollidrName5, fWidth5, fHeight5, fDepth5, fMinDistFrmOtherObjs5,
                                    false, Time.timeSinceLevelLoad, fSpeed5, nPoints5, false
                                ));

                


                /**************************mission1 ends***********************/
                break;

            // The first pylon sits at a fixed 4.5, which is 18 / 4. Only the second scales with
            // the path length. Mission 2 uses record 54 rather than 57.
            case 2:

                /**************************mission2 starts***********************/
                

                /**************************center pylons starts***********************/
                    

                string s7 = CALVILIO_FileReading.data[54];
                // Record 54 is split the same way as the others, and the next ten parses take
                // fields 0 to 9 in order.
                string[] str7 = s7.Split('~');

                int nModlId7 = int.Parse(str7[0]);
                int id7 = int.Parse(str7[1]);
                int nPreFabId7 = int.Parse(str7[2]);
                    string sCollidrName7 = str7[3];

                    float fWidth7 = float.Parse(str7[4]);
                    float fHeight7 = float.Parse(str7[5]);
                    float fDepth7 = float.Parse(str7[6]);
                    float fMinDistFrmOtherObjs7 = float.Parse(str7[7]);

                    float nPoints7 = float.Parse(str7[8]);
                    // The fixed 4.5 does not shrink on short paths. With pathLength 18 the pylons
                    // sit at 4.5 and 13.5, but with pathLength 6 both sit at 4.5, one in the
                    // centre and one on the negative offset.
                    float fSpeed7 = float.Parse(str7[9]);

                    //first set

                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId7,
                                pathID,
                                18/4f,
                                0f,
                                findPos(pathID, 18/4f, 0f),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id7, nPreFabId7,
                                sCollidrName7, fWidth7, fHeight7, fDepth7, fMinDistFrmOtherObjs7,
                                false, Time.timeSinceLevelLoad, fSpeed7, nPoints7, false
                            ));
                   
                    //second set

                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId7,
                                pathID,
                                3 * (pathLength[pathID] / 4f),
                                -fTotalOffsetDeviation,
                                findPos(pathID, (3 * (pathLength[pathID] / 4f)), -fTotalOffsetDeviation),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id7, nPreFabId7,
                                sCollidrName7, fWidth7, fHeight7, fDepth7, fMinDistFrmOtherObjs7,
                                false, Time.timeSinceLevelLoad, fSpeed7, nPoints7, false
                            ));

                
                /**************************center item starts***********************/
                    

                string s8 = CALVILIO_FileReading.data[59];
                // Mission 2 reuses the nine-collectible layout from record 59, so it adds eleven
                // entries: two pylons and nine collectibles.
                string[] str8 = s8.Split('~');

                int nModlId8 = int.Parse(str8[0]);
                int id8 = int.Parse(str8[1]);
                int nPreFabId8 = int.Parse(str8[2]);
                    string sCollidrName8 = str8[3];

                    float fWidth8 = float.Parse(str8[4]);
                    float fHeight8 = float.Parse(str8[5]);
                    float fDepth8 = float.Parse(str8[6]);
                    float fMinDistFrmOtherObjs8 = float.Parse(str8[7]);

                    float nPoints8 = float.Parse(str8[8]);
                    float fSpeed8 = float.Parse(str8[9]);

                    //first set

                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId8,
                                12,
                                0.1f,
                                0f,
                                findPos(12, 0.1f, 0f),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id8, nPreFabId8,
                                sCollidrName8, fWidth8, fHeight8, fDepth8, fMinDistFrmOtherObjs8,
                                false, Time.timeSinceLevelLoad, fSpeed8, nPoints8, false
                            ));

                    // Positive offset at the start of path 12.
                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId8,
                                12,
                                0.1f,
                                fTotalOffsetDeviation,
                                findPos(12, 0.1f, fTotalOffsetDeviation),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id8, nPreFabId8,
                                sCollidrName8, fWidth8, fHeight8, fDepth8, fMinDistFrmOtherObjs8,
                                false, Time.timeSinceLevelLoad, fSpeed8, nPoints8, false
                            ));

                    // Negative offset at the start of path 12.
                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId8,
                                12,
                                0.1f,
                                -fTotalOffsetDeviation,
                                findPos(12, 0.1f, -fTotalOffsetDeviation),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id8, nPreFabId8,
                                sCollidrName8, fWidth8, fHeight8, fDepth8, fMinDistFrmOtherObjs8,
                                false, Time.timeSinceLevelLoad, fSpeed8, nPoints8, false
                            ));

                    //second set

                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId8,
                                9,
                                0.1f,
                                0f,
                                findPos(9, 0.1f, 0f),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id8, nPreFabId8,
                                sCollidrName8, fWidth8, fHeight8, fDepth8, fMinDistFrmOtherObjs8,
                                false, Time.timeSinceLevelLoad, fSpeed8, nPoints8, false
                            ));

                    // Positive offset at the start of path 9.
                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId8,
                                9,
                                0.1f,
                                fTotalOffsetDeviation,
                                findPos(9, 0.1f, fTotalOffsetDeviation),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id8, nPreFabId8,
                                sCollidrName8, fWidth8, fHeight8, fDepth8, fMinDistFrmOtherObjs8,
                                false, Time.timeSinceLevelLoad, fSpeed8, nPoints8, false
                            ));

                    // Negative offset at the start of path 9.
                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId8,
                                9,
                                0.1f,
                                -fTotalOffsetDeviation,
                                findPos(9, 0.1f, -fTotalOffsetDeviation),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id8, nPreFabId8,
                                sCollidrName8, fWidth8, fHeight8, fDepth8, fMinDistFrmOtherObjs8,
                                false, Time.timeSinceLevelLoad, fSpeed8, nPoints8, false
                            ));

                    //third set

                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId8,
                                8,
                                pathLength[8],
                                0,
                                findPos(8, pathLength[8], 0),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id8, nPreFabId8,
                                sCollidrName8, fWidth8, fHeight8, fDepth8, fMinDistFrmOtherObjs8,
                                false, Time.timeSinceLevelLoad, fSpeed8, nPoints8, false
                            ));

                    // Positive offset at the end of path 8.
                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId8,
                                8,
                                pathLength[8],
                                fTotalOffsetDeviation,
                                findPos(8, pathLength[8], fTotalOffsetDeviation),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id8, nPreFabId8,
                                sCollidrName8, fWidth8, fHeight8, fDepth8, fMinDistFrmOtherObjs8,
                                false, Time.timeSinceLevelLoad, fSpeed8, nPoints8, false
                            ));

                    // Negative offset at the end of path 8, the last of mission 2's entries.
                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId8,
                                8,
                                pathLength[8],
                                -fTotalOffsetDeviation,
                                findPos(8, pathLength[8], -fTotalOffsetDeviation),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id8, nPreFabId8,
                                sCollidrName8, fWidth8, fHeight8, fDepth8, fMinDistFrmOtherObjs8,
                                false, Time.timeSinceLevelLoad, fSpeed8, nPoints8, false
                            ));



                /**************************mission2 ends***********************/
                break;

            // These missions add no entries, so objFrDraw stays empty after the Clear above, and
            // objPlaceAtRuntime receives an empty list.
            case 3:

                /**************************mission3 starts***********************/
                

                /**************************mission3 ends***********************/
                break;

            case 4:

                /**************************mission4 starts***********************/
                

                /**************************mission4 ends***********************/
                break;

            // Three lanes of collectibles at the start of paths 22 and 6 and at the end of path 1.
            // Nothing is placed on pathID.
            case 13:

                /**************************mission13 starts***********************/
                

                /**************************singlePath_CenterPath starts***********************/
                

                string s10 = CALVILIO_FileReading.data[59];
                // Only record 59 is parsed in mission 13, so every entry it adds has the same
                // size, points and speed.
                string[] str10 = s10.Split('~');

                int nModlId10 = int.Parse(str10[0]);
                int id10 = int.Parse(str10[1]);
                int nPreFabId10 = int.Parse(str10[2]);
                string sCollidrName10 = str10[3];

                float fWidth10 = float.Parse(str10[4]);
                float fHeight10 = float.Parse(str10[5]);
                float fDepth10 = float.Parse(str10[6]);
                float fMinDistFrmOtherObjs10 = float.Parse(str10[7]);

                float nPoints10 = float.Parse(str10[8]);
                float fSpeed10 = float.Parse(str10[9]);

                // Centre-lane collectible 0.1 along path 22.
                pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                            nModlId10,
                            22,
                            0.1f,
                            0f,
                            findPos(22, 0.1f, 0f),
                            findRotation(posFrFndngRot,prevPosFrFndngRot),
                            id10, nPreFabId10,
                            sCollidrName10, fWidth10, fHeight10, fDepth10, fMinDistFrmOtherObjs10,
                            false, Time.timeSinceLevelLoad, fSpeed10, nPoints10, false
                        ));

                    // Positive offset at the start of path 22.
                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId10,
                                22,
                                0.1f,
                                fTotalOffsetDeviation,
                                findPos(22, 0.1f, fTotalOffsetDeviation),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id10, nPreFabId10,
                                sCollidrName10, fWidth10, fHeight10, fDepth10, fMinDistFrmOtherObjs10,
                                false, Time.timeSinceLevelLoad, fSpeed10, nPoints10, false
                            ));

                    // Negative offset at the start of path 22.
                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId10,
                                22,
                                0.1f,
                                -fTotalOffsetDeviation,
                                findPos(22, 0.1f, -fTotalOffsetDeviation),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id10, nPreFabId10,
                                sCollidrName10, fWidth10, fHeight10, fDepth10, fMinDistFrmOtherObjs10,
                                false, Time.timeSinceLevelLoad, fSpeed10, nPoints10, false
                            ));

                //second set

                pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                            nModlId10,
                            6,
                            0.1f,
                            0f,
                            findPos(6, 0.1f, 0f),
                            findRotation(posFrFndngRot,prevPosFrFndngRot),
                            id10, nPreFabId10,
                            sCollidrName10, fWidth10, fHeight10, fDepth10, fMinDistFrmOtherObjs10,
                            false, Time.timeSinceLevelLoad, fSpeed10, nPoints10, false
                        ));

                    // Positive offset at the start of path 6. The centre one is added just before
                    // it.
                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId10,
                                6,
                                0.1f,
                                fTotalOffsetDeviation,
                                findPos(6, 0.1f, fTotalOffsetDeviation),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id10, nPreFabId10,
                                sCollidrName10, fWidth10, fHeight10, fDepth10, fMinDistFrmOtherObjs10,
                                false, Time.timeSinceLevelLoad, fSpeed10, nPoints10, false
                            ));

                    // Negative offset at the start of path 6.
                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId10,
                                6,
                                0.1f,
                                -fTotalOffsetDeviation,
                                findPos(6, 0.1f, -fTotalOffsetDeviation),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id10, nPreFabId10,
                                sCollidrName10, fWidth10, fHeight10, fDepth10, fMinDistFrmOtherObjs10,
                                false, Time.timeSinceLevelLoad, fSpeed10, nPoints10, false
                            ));

                //third set post

                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId10,
                                1,
                                pathLength[1],
                                0f,
                                findPos(1, pathLength[1], 0f),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id10, nPreFabId10,
                                sCollidrName10, fWidth10, fHeight10, fDepth10, fMinDistFrmOtherObjs10,
                                false, Time.timeSinceLevelLoad, fSpeed10, nPoints10, false
                            ));

                    // A distance of pathLength[1] is the end of path 1, the same way path 8 is
                    // used in the other missions.
                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId10,
                                1,
                                pathLength[1],
                                fTotalOffsetDeviation,
                                findPos(1, pathLength[1], fTotalOffsetDeviation),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id10, nPreFabId10,
                                sCollidrName10, fWidth10, fHeight10, fDepth10, fMinDistFrmOtherObjs10,
                                false, Time.timeSinceLevelLoad, fSpeed10, nPoints10, false
                            ));

                    // Negative offset at the end of path 1, the last of mission 13's nine entries.
                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                nModlId10,
                                1,
                                pathLength[1],
                                -fTotalOffsetDeviation,
                                findPos(1, pathLength[1], -fTotalOffsetDeviation),
                                findRotation(posFrFndngRot,prevPosFrFndngRot),
                                id10, nPreFabId10,
                                sCollidrName10, fWidth10, fHeight10, fDepth10, fMinDistFrmOtherObjs10,
                                false, Time.timeSinceLevelLoad, fSpeed10, nPoints10, false
                            ));

                // After this break, control joins every other mission at the shared placement step
                // below.
                break;
        }
                        
            
        /************************singlePath_CenterPath ends*************/

        CALVILIO_ObjPlacing.objPlaceAtRuntime(ref pObj.objFrDraw);

        // nPathID takes the current path index, while the hero's object list is built for pathID.
        // The two agree only when the caller passes the current path.
        pObj.nPathID = currentPathIndex;
        // The result replaces the hero's previous list outright. It is built after the new entries
        // have been handed to objPlaceAtRuntime.
        pObj.ObjListInCurPathOfHero = objDetInGivenPath(pathID);

        // The AI player's list is rebuilt only when it exists, from its own current path.
        if(CALVILIO_GameView.pHero.isAIplayerAvailable)
        {
            // The AI list uses the AI player's own currentPathIndex, which may be a different path
            // from the hero's.
            CALVILIO_AIPlayer.ObjListInCurPathOfAIPlayer = objDetInGivenPath(CALVILIO_AIPlayer.AI_PlayerObj.currentPathIndex);
        }
    }

    /// <summary>
    /// Adds pylons to the paths next to curPid for missions 1 and 2 only. It appends to objFrDraw
    /// without clearing, so the starting-path objects stay queued.
    /// </summary>
    public void tutorial_ObjPlacing_AdjPath(int missionID, int curPid, bool travRev)
    {
        // The direction flag decides which neighbouring paths are returned.
        List<int> adjPIDTemp = findAdjPathFrObjPlacing(curPid, travRev);
        // adjPIDTemp is built before this check, so the adjacent-path lookup runs for every
        // mission, even when nothing is added.
        if(missionID == 1 || missionID == 2)
        {
            /**********************placing center pylons in adjacent paths***************/
        
            
            string s1;

            // Mission 1 uses pylon record 57 and mission 2 uses record 54, the same ones as on
            // their starting paths.
            if(missionID == 1)
            {
                s1 = CALVILIO_FileReading.data[57];
            }
            else
            {
                s1 = CALVILIO_FileReading.data[54];
            }            
            // The record uses the same ten-field '~' layout as the starting placement, with the
            // same parse failures on short or malformed data.
            string[] str1 = s1.Split('~');

            int nModlId1 = int.Parse(str1[0]);
            int id1 = int.Parse(str1[1]);
            int nPreFabId1 = int.Parse(str1[2]);
            string sCollidrName1 = str1[3];

            float fWidth1 = float.Parse(str1[4]);
            float fHeight1 = float.Parse(str1[5]);
            float fDepth1 = float.Parse(str1[6]);
            float fMinDistFrmOtherObjs1 = float.Parse(str1[7]);

            // The parsed values are shared by every pylon on every adjacent path in this call.
            float nPoints1 = float.Parse(str1[8]);
            float fSpeed1 = float.Parse(str1[9]);

            // This start value is always replaced inside the loop.
            float fPos1 = 2;

            // Kept outside the loops but set for every j, so no lane carries over between pylons
            // or between paths.
            float fOffsetVal = 0f;
            // Each adjacent path gets three pylons, so n paths add 3n entries. Example: two
            // adjacent paths add six pylons. An empty list adds nothing, and only the respawn
            // below takes effect.
            for(int i = 0; i < adjPIDTemp.Count; i++)
            {

                // apid indexes pathLength directly, so every id in the adjacent list must be a
                // valid pathLength index.
                int apid = adjPIDTemp[i];
                
                // j runs from 0 to 2, and each value matches exactly one branch below, so fPos1
                // and fOffsetVal are always set before use.
                for(int j = 0; j < 3; j++)
                {
                    // Three pylons per adjacent path at 1/4, 2/4 and 3/4 of that path's own
                    // length, in the centre, left and right lanes. Example: length 60 gives 15, 30
                    // and 45.
                    if(j == 0)
                    {
                        // A quarter of this adjacent path's length, in the centre lane.
                        fPos1 = 1 * (pathLength[apid]/4f);
                        fOffsetVal = 0f;
                    }
                    else if(j == 1)
                    {
                        fPos1 = 2 * (pathLength[apid]/4f);
                        // Here the half-length pylon goes on the negative offset and the
                        // three-quarter one on the positive, the mirror of mission 1's starting
                        // placement.
                        fOffsetVal = -fTotalOffsetDeviation;
                    }
                    else if(j == 2)
                    {
                        fPos1 = 3 * (pathLength[apid]/4f);
                        fOffsetVal = fTotalOffsetDeviation;
                    }

                    // The path passed to findPos is apid, not curPid, so positions follow each
                    // adjacent path's own length and shape.
                    Vector3 tempPos = findPos(apid, fPos1, fOffsetVal);
                    Vector3 tempRot = findRotation(posFrFndngRot,prevPosFrFndngRot);
                    // Entries from the adjacent paths are appended after the starting objects
                    // already in objFrDraw, in the order of the adjacency list.
                    pObj.objFrDraw.Add(new CALVILIO_ObjInfo(
                                    nModlId1,
                                    apid,
                                    fPos1,
                                    fOffsetVal,
                                    tempPos,
                                    tempRot,
                                    id1, nPreFabId1,
                                    sCollidrName1, fWidth1, fHeight1, fDepth1, fMinDistFrmOtherObjs1,
                                    false, Time.timeSinceLevelLoad, fSpeed1, nPoints1, false
                                ));
                }
            }

            /**********************placing center pylons in adjacent paths***ends ************/
        }
        else if(missionID == 3)
        {

        }
        // Adjacent paths end


        CALVILIO_ObjPlacing.objDestruction();
        // Everything spawned is destroyed first and then the whole list is placed again, starting
        // and adjacent objects alike.
        CALVILIO_ObjPlacing.objPlaceAtRuntime(ref pObj.objFrDraw);
        // nPathID takes currentPathIndex rather than curPid, so the hero list below follows the
        // current path even if curPid is a different path.
        pObj.nPathID = currentPathIndex;

        // Unlike the starting placement, the hero's list here follows nPathID, which was just set
        // to the current path.
        pObj.ObjListInCurPathOfHero = objDetInGivenPath(pObj.nPathID);

        // The AI list is refreshed under the same condition as in the starting placement, from the
        // AI player's own path.
        if(CALVILIO_GameView.pHero.isAIplayerAvailable)
        {
            CALVILIO_AIPlayer.ObjListInCurPathOfAIPlayer = objDetInGivenPath(CALVILIO_AIPlayer.AI_PlayerObj.currentPathIndex);
        }
    }



    /// <summary>
    /// Drops recorded special powers whose paths are no longer the current path or next to it.
    /// </summary>
    public void removingTimeExceeded_SplPowersDatas()
    {
        // Iterates backwards so RemoveAt does not shift entries that are still to be checked.
        for(int i = pObj.splPowersObj_PlacedDetails.Count - 1; i >= 0; i--)
        {
            // Entries on the current path or on any path in nAdjPIDs are kept. All others are
            // removed, so a path that returns to this set can receive a new power.
            if(nAdjPIDs.Contains(pObj.splPowersObj_PlacedDetails[i].nPathId) || pObj.splPowersObj_PlacedDetails[i].nPathId == currentPathIndex)
            {   
                // Only nPathId is compared, so no time value stored in the entry affects whether
                // it is kept. An empty list skips the loop.
                continue;
            }
            else
            {
                // The method changes nothing except this list.
                pObj.splPowersObj_PlacedDetails.RemoveAt(i);
            }
        }
    }


    /// <summary>
    /// Chooses and records at most one special power for each path in PIDx, at the first free
    /// stretch after distance 4. Results go to splPowersObj_PlacedDetails and are not spawned here.
    /// </summary>
    public void splPowersInfoSelection(List<int> PIDx)
    {

        // Each of these locals is assigned before the Add below reads it, so none of these
        // starting values is ever stored in a record.
        int serialNo = 0;
        int modelId = 0;
        int idx = 0;
        string prefabName = "null";
        float fWidth = 0f;
        float fHeight = 0f;
        float fDepth = 0f;
        float fMinDistFrmOtherObjs = 0f;
        // These locals shadow the instance fields of the same name for the rest of the method.
        // They carry the position and rotation that get stored, while the instance fields stay the
        // inputs to findRotation.
        Vector3 posFrFndngRot = Vector3.zero;
        Vector3 prevPosFrFndngRot = Vector3.zero;
        bool addDotFr3DProbTxt = false;
        bool isShowPlaceHolderObj = false;
        float lightPosY = 0f;
        float speed = 0f;

        float fMinCentDist = fCenterOffset * 2;
        // fSelectedCollLG is the scan's progress along the path and the value the loop bound
        // tests. fPrevCollLG and fPrevCollMinDist describe the obstacle found ahead of the scan.
        float fSelectedCollLG = 0f;
        float fPrevCollLG = 0f;          
        float fPrevCollMinDist = 0f;
        // fHereCollBG is the start distance of the chosen power and is stored in the record's
        // distance slot.
        float fHereCollBG = 0f;
        // This 3-unit margin from the path end bounds both the scan loop and the final check
        // before a power is chosen.
        float fCritalWidth = 3f;        

        // bfind and returnFalse are declared once for all paths and are reset for each path below.
        bool bfind = false;
        int nObjid = -1;
        float fOffsetX = 0f;
        bool returnFalse = false;        

        

        // Paths are handled in list order. If a path id appears twice, the second pass still runs
        // the pattern trap placement and is then skipped by the one-per-path check when the first
        // pass recorded a power.
        for(int i = 0; i < PIDx.Count; i++)
        {
            nObjid = PIDx[i]; // id of path

            returnFalse = false;

            // Pattern trap items are placed on every listed path first, so the collision check
            // below sees them.
            patternBased_TrapItems_Placement(
                nObjid, 
                20
            );

            // Only one special power is kept per path. A path that already has an entry is skipped
            // before the random roll. The pattern placement above still runs for it.
            for(int k = 0; k < pObj.splPowersObj_PlacedDetails.Count; k++)
            {
                // A linear search over all recorded powers, including ones on paths that are not
                // in PIDx.
                if(pObj.splPowersObj_PlacedDetails[k].nPathId == nObjid)
                {
                    returnFalse = true;
                    break;
                }
            }

            if(returnFalse)
            {                
                // continue leaves this path with only the pattern traps placed for it in this
                // call.
                continue;
            }              

            // The three lane offsets are left, centre and right. Index 0 is used when moving away
            // from a centred obstacle.
            float[] offsetVal = { -fTotalOffsetDeviation, 0f, fTotalOffsetDeviation };

            // Random.Range with ints excludes 100, so nSplPowers_PlacingProb is a percentage
            // chance. A value of 0 never places and 100 or more always does.
            if(UnityEngine.Random.Range(0, 100) < CALVILIO_Constants.nSplPowers_PlacingProb)
            {
                fHereCollBG = 0f;

                // Loads this path's obstacles so the forward and reverse lookups below search the
                // path being filled.
                objDetInCurPath(nObjid);

                // The scan starts at 4, and each step uses a lead-in of 2.5, so the earliest
                // possible power start is 6.5.
                fSelectedCollLG = 4;
                float fXPos = 4;
                // Cleared for each path, although every scan step reassigns both before reading
                // them.
                fPrevCollLG = 0;
                fPrevCollMinDist = 0;
                // Holds an index into pObj.obj for the obstacle found ahead, or -1. The lane
                // choice reads it later, so it keeps the value from the step where the power was
                // found.
                int modelIdInPrevColl = -1;
                bool dontChk = false;

                // Reset for each path, so every path in PIDx gets its own scan.
                bfind = false;
                // Scans forward along the path for the first gap long enough to hold a special
                // power. It stops when one is placed, when the scan passes pathLength minus
                // fCritalWidth, or after 100 steps. The step cap ends the loop even if the
                // obstacle lookup keeps returning positions that do not move fXPos forward.
                for(int count = 0; !bfind && (fSelectedCollLG < (pathLength[nObjid]) - fCritalWidth && count < 100); count++)
                {
                    // Resets the lead-in distance to 2.5 and the power length to 0.4 on every
                    // step. This replaces the fCenterOffset * 2 start value and any values read
                    // from a record.
                    fMinCentDist = 2.5f;
                    // During the scan, fHeight is the power's length: it sets how far fXPos
                    // advances and the span given to the collision check.
                    fHeight = 0.4f;

                    // Returns an index into pObj.obj for the next obstacle ahead of fXPos among
                    // those loaded for this path, or -1 when there is none.
                    modelIdInPrevColl = findNxtObjIdBasedDistinFrwdPath(fXPos);

                    if(modelIdInPrevColl == -1)
                    {
                        // With no obstacle ahead, the path end less 3.5 acts as the next obstacle,
                        // with zero width and spacing. The gap test then only keeps the power
                        // clear of the path's end.
                        fPrevCollLG = pathLength[nObjid] - 3.5f;
                        fPrevCollMinDist = 0f;
                        // A depth of 0 gives the path-end marker no half-width in the gap test.
                        fDepth = 0f;
                    }
                    else
                    {
                        // fDistFrmStrtPnt gives the obstacle's distance along the path, and
                        // fMinDstBwObj gives the spacing it keeps from its neighbours.
                        fPrevCollLG = pObj.obj[modelIdInPrevColl].fDistFrmStrtPnt;
                        fPrevCollMinDist = pObj.obj[modelIdInPrevColl].fMinDstBwObj;
                        // fDepth here holds the obstacle's width, the size along the path used by
                        // the gap test. It is overwritten with the record's depth only once a
                        // power is chosen.
                        fDepth = pObj.obj[modelIdInPrevColl].fWidth;

                        // Only objType 3 entries with both flags set are flipped. All other
                        // obstacles are used at their stored distance.
                        if(pObj.obj[modelIdInPrevColl].objType == 3 && 
                            pObj.obj[modelIdInPrevColl].bVehicleCrossedCurPath && 
                            pObj.obj[modelIdInPrevColl].bVehicleDestPathTravRev
                        )
                        {
                            // A vehicle that crossed onto this path while travelling in reverse
                            // stores its distance from the other end, so it is flipped to be
                            // measured from this path's start. Example: path length 50, stored 12,
                            // gives 38.
                            fPrevCollLG = pathLength[pObj.obj[modelIdInPrevColl].nPathId] - fPrevCollLG;                    
                        }
                    }

                    // Gap test: the candidate start fXPos + fMinCentDist must end before the next
                    // obstacle's near edge, less half its minimum spacing. Example: fXPos 4,
                    // obstacle at 20 with width 2 and spacing 4 gives 20 - 1 - 2 = 17. Since 6.5 <
                    // 17, the power goes at 6.5. Otherwise the scan jumps past the obstacle to 20
                    // + 1 = 21.
                    if(fXPos + fMinCentDist < fPrevCollLG - fDepth / 2f - fPrevCollMinDist / 2f)
                    {
                        fHereCollBG = fXPos + fMinCentDist;
                        // fXPos moves to the power's centre, half of 0.4 past its start, so a
                        // start of 6.5 gives 6.7. The rear lookup used for the lane choice starts
                        // from this value.
                        fXPos = fHereCollBG + fHeight / 2f;

                        // Setting fSelectedCollLG to the start keeps the loop bound in step with
                        // the chosen spot.
                        fSelectedCollLG = fHereCollBG;

                        // dontChk marks the step where a gap was found, so the checks below run
                        // only on that step.
                        dontChk = true;
                    }
                    else
                    {
                        // When no obstacle is ahead, fXPos lands on pathLength - 3.5, and the next
                        // step fails the gap test and lands on the same spot. Example: pathLength
                        // 30 gives 26.5, which is below the bound 27, so the scan repeats until
                        // count reaches 100 with nothing placed on that path.
                        fXPos = fPrevCollLG + fDepth / 2f;                        
                        fSelectedCollLG = fXPos;

                        // On a jump no power is considered, and the loop bound is tested against
                        // the new fSelectedCollLG.
                        dontChk = false;
                    }

                    if(dontChk)
                    {
                        // The gap test can pass close to the end, so this bound still decides.
                        // Example: with pathLength 30, any start of 27 or more is rejected.
                        if(fHereCollBG < (pathLength[nObjid] - fCritalWidth))
                        {
                            // The candidate span starts at fHereCollBG and is fHeight long with
                            // fMinCentDist clearance. It is rejected if it overlaps a pattern
                            // already placed on this path. The scan then goes on from the advanced
                            // fXPos.
                            if(!isSelectedObjColllidedWithAlreadyPlacedPattern(nObjid, fHereCollBG, fHeight, fMinCentDist))
                            {                                

                                // specialPowerObjIndexSeletion gives the record index for this
                                // path, and that record supplies all of the power's fields.
                                idx = specialPowerObjIndexSeletion(nObjid);

                                // The special-power record uses the same ten-field '~' layout, and
                                // the same parse failures apply.
                                string splitVehicleString = CALVILIO_FileReading.data[idx];                                
                                string[] objItemString = splitVehicleString.Split('~');

                                serialNo = int.Parse(objItemString[0]);
                                modelId = int.Parse(objItemString[1]);
                                // idx first held the record index chosen for this path. From here
                                // it holds field 2 of that record, which is passed in the
                                // prefab-id slot.
                                idx = int.Parse(objItemString[2]);
                                prefabName = objItemString[3];

                                fWidth = float.Parse(objItemString[4]);
                                // The record's height replaces the 0.4 the collision check used,
                                // and this record value is the one stored.
                                fHeight = float.Parse(objItemString[5]);
                                // fDepth stops holding the obstacle width it held during the scan
                                // and now holds the power's own depth.
                                fDepth = float.Parse(objItemString[6]);
                                // Field 7, the spacing, is stored unchanged. The gap test used the
                                // obstacle's spacing, not this one.
                                fMinDistFrmOtherObjs = float.Parse(objItemString[7]);

                                // Field 8 is stored as the minimum centre distance, plus 0.5. In
                                // the tutorial placements, the same constructor slot receives
                                // field 8 unchanged as points.
                                fMinCentDist = 0.5f + float.Parse(objItemString[8]);

                                // Both flags are stored as false, matching the two false flags in
                                // the tutorial entries.
                                addDotFr3DProbTxt = false;
                                isShowPlaceHolderObj = false;
                                // The constructor slot that tutorial placements fill with the
                                // placement time receives the level time here as well.
                                lightPosY = Time.timeSinceLevelLoad;
                                speed = float.Parse(objItemString[9]);

                                // Most powers avoid the lane of a neighbouring type 4 or 6
                                // obstacle. If that obstacle is centred, the power goes to the
                                // first offset. Otherwise the power takes the mirrored offset, so
                                // an obstacle at +d puts the power at -d.
                                if(modelId != 905 && modelId != 906)
                                {
                                    // -1 means no obstacle was ahead. The path-end distance used
                                    // in that case has no object to read a lane from.
                                    if(modelIdInPrevColl != -1)
                                    {
                                        // Only obstacles of objType 4 or 6 affect the lane choice.
                                        if(pObj.obj[modelIdInPrevColl].objType == 4 || pObj.obj[modelIdInPrevColl].objType == 6)
                                        {
                                            if(pObj.obj[modelIdInPrevColl].fOffset == fCenterOffset)
                                            {
                                                // offsetVal[0] is -fTotalOffsetDeviation, the
                                                // negative side lane.
                                                fOffsetX = offsetVal[0];
                                            }
                                            else
                                            {
                                                fOffsetX = -pObj.obj[modelIdInPrevColl].fOffset;
                                            }
                                        }
                                    }

                                    // The obstacle behind is checked after the one ahead. When
                                    // both are type 4 or 6, the one behind decides fOffsetX.
                                    int modelIdInNxtColl = findNxtObjIdBasedDistinRevPath(fXPos);

                                    if(modelIdInNxtColl != -1)
                                    {
                                        // The obstacle behind is tested with the same type rule as
                                        // the one ahead.
                                        if(pObj.obj[modelIdInNxtColl].objType == 4 || pObj.obj[modelIdInNxtColl].objType == 6)
                                        {
                                            if(pObj.obj[modelIdInNxtColl].fOffset == fCenterOffset)
                                            {
                                                fOffsetX = offsetVal[0];
                                            }
                                            else
                                            {
                                                fOffsetX = -pObj.obj[modelIdInNxtColl].fOffset;
                                            }
                                        }
                                    }
                                }
                                else if(modelId == 905 || modelId == 906)
                                {
                                    // For models 905 and 906, the lane is copied from a type 4 or
                                    // 6 neighbour instead of mirrored, so these powers share that
                                    // obstacle's lane. The obstacle behind again decides when both
                                    // qualify.
                                    if(modelIdInPrevColl != -1)
                                    {
                                        if(pObj.obj[modelIdInPrevColl].objType == 4 || pObj.obj[modelIdInPrevColl].objType == 6)
                                        {
                                            fOffsetX = pObj.obj[modelIdInPrevColl].fOffset;
                                        }
                                    }

                                    // The same rear lookup from the power's centre as in the other
                                    // branch.
                                    int modelIdInNxtColl = findNxtObjIdBasedDistinRevPath(fXPos);

                                    if(modelIdInNxtColl != -1)
                                    {
                                        if(pObj.obj[modelIdInNxtColl].objType == 4 || pObj.obj[modelIdInNxtColl].objType == 6)
                                        {
                                            fOffsetX = pObj.obj[modelIdInNxtColl].fOffset;
                                        }
                                    }                                                        
                                }
                                
                                // The lane chosen from the neighbours is passed through a final
                                // per-path adjustment at this distance before the world position
                                // is worked out.
                                fOffsetX = offset_Adjustment_fr_Splpowers(fOffsetX, nObjid, fHereCollBG);                                

                                // findPos must run before findRotation for the same placement. The
                                // rotation is read from the instance position fields, not from
                                // arguments tied to this call.
                                posFrFndngRot = findPos(nObjid, fHereCollBG, fOffsetX);
                                // Uses this. to read the instance fields, because the locals of
                                // the same name shadow them. The local prevPosFrFndngRot receives
                                // the rotation, not a position, and is passed in the rotation
                                // slot.
                                prevPosFrFndngRot = findRotation(this.posFrFndngRot, this.prevPosFrFndngRot);

                                // The stored distance is fHereCollBG, the power's start, not the
                                // centre fXPos. The rotation goes in the sixth argument, the same
                                // slot the tutorial entries use.
                                pObj.splPowersObj_PlacedDetails.Add(new CALVILIO_ObjInfo(
                                            serialNo,
                                            nObjid,
                                            fHereCollBG,
                                            fOffsetX,
                                            posFrFndngRot,
                                            prevPosFrFndngRot,
                                            modelId, idx,
                                            prefabName, fWidth, fHeight, fDepth, fMinDistFrmOtherObjs,
                                            addDotFr3DProbTxt, lightPosY, speed, fMinCentDist, isShowPlaceHolderObj
                                        )
                                    );
                                
                                // Ends the scan for this path at once. The next path in PIDx
                                // starts with fresh scan values.
                                bfind = true;
                            }
                        }
                    }
                }
            }
        }
    }  
}
