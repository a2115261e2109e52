/*
 * Builds per-path data for the waypoint paths registered in SWS.WaypointManager.Paths, and
 * controls which street and joint scene objects are active. The constructor copies each path's
 * waypoint positions, counts, lengths and name-derived attributes into fixed arrays. It then
 * caches each path's three neighbours for both travel directions, so getAdjPathID is a plain array
 * read. Load_StreetReferences binds one street object and two shared joint objects to each path
 * index; ShowGiven_Streets and Show_AdjStreets then switch on the current street and its
 * neighbours. SelectStaticObjectsDetailsFromFile parses static-object records from
 * CALVILIO_FileReading.data, and CumulativeProbCalc, which depends on its result, turns the file's
 * records into weighted spawn tables and their sums in CALVILIO_Constants.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public partial class CALVILIO_PathInfo  {

    public CALVILIO_Objects pObj;
    CALVILIO_PatternDataLoading pCALVILIO_PatternDataLoading;

    public SWS.PathManager pathContainer;
    public Transform[] waypoints;
    /// <summary>
    /// Waypoint coordinates indexed as [path, waypoint, axis], with axis 0, 1 and 2 holding x, y
    /// and z. The constructor fills it, so a scene with more than 50 paths or a path with more than
    /// 100 waypoints throws IndexOutOfRangeException there.
    /// </summary>
    public float[,,] pointPos = new float[50, 100, 3];

	/// <summary>
	/// Waypoint count per path. Like the other per-path arrays below it has 50 slots, and PathInit
	/// uses it to choose the travel direction.
	/// </summary>
	public int[] pointCount = new int[50];
	
	/// <summary>
	/// Width, location and shape type are parsed in the constructor from fields 2, 3 and 4 that
	/// getCurPathIdx_Width returns for the path's name.
	/// </summary>
	public float[] pathWidth = new float[50];
	public float[] pathLength = new float[50];
	public int[] pathLocation = new int[50];
	public int[] path_Shape_Type = new int[50];

	public int nGameStrtPath;
	public int nGameStrtPoint;
	public float fGameStrtDist;
	
	public int currentPathIndex;
	public int prevPathIndex = -1;
	
	public int currentPoint;
	public int nStartPoint;
    public int noOfTargetReached;

	public bool bTargetReached;
    public bool bTotalTarReached = false;
    public bool bTraverseReverse;

    public Vector3 _prevPos, _curPos , _nextPos ,_nextToTarPos ,_prevPathEndPos ,_prevPath_BeforeEndPos;
	public bool bTravRevFrPrevPath;
	
	public float animPointX;
    public float animPointY;
    public float animPointZ;
	
	public float speed = 3.5f;
	public float setSpeed = 3.5f;
	
	public float PrevSpeed = 3.5f;
	public float MaxSpeed = 3.5f;
	public float PrevMaxSpeed = 3.5f;
	
	public float MinSpeed;
	
	public float BaseSpeed;
	public float prevBaseSpeed;
    public float SpeedAccelerationFactor;
    public float EnergyDeAcceleratorFactorPerSecond;
    public float prevSpeedProportion;
    public float EnergyReductionValue;
    public float EnergyIncreasingTotValue;
    public float EnergyDecMinVal;
    public float EnergyDecMaxVal;

	public float fMinPathIdx = 0.0f;
	public float fMinPathCurPntIdx = 0.0f;
	
	public float fMinAngle = 9999.0f;
	
	public List<int> nAdjpathToCurPath = new List<int>();
	
	public List<int> nAdjPIDs = new List<int>();
	
	public float fDistFrmStrtPnt = 0.0f;
	
	public float fTotDistTraveled = 0.0f;

	public Vector3 posFrFndngRot = new Vector3 (0.0f,0.0f,0.0f);
	public Vector3 prevPosFrFndngRot = new Vector3 (0.0f,0.0f,0.0f);
	private int nPatternPlacedCount = 0;
	
	public bool bMovingFinishdInPath = false;
	public float fCenterOffset = 0.0f;

    public bool bIncraseSpeed_SplPower = false;
    public double dIncreaseSpdStrtTime = 0.0f;
    public double dIncreaseSpdTotTime = 0.0f;

    public float dEnergyIncreasingStrtTime = 0.0f;
    public float dEnergyIncValWhenNotVisibleToHero;

	public bool bEnergyMeterChangesinBezier = false;
	public float fTimeForEnergyMeterChanges;
	
	public string[] AnimationCurvesSpeed = new string[20];

	/// <summary>
	/// Neighbour path indexed as [path, side, 0], filled by store_AdjPaths_Det. ShowGiven_Streets
	/// shows side 0 as the straight continuation, and Show_AdjStreets adds sides 1 and 2. Both
	/// arrays stay null until the constructor runs.
	/// </summary>
	public int[,,] nAdjPaths_Frwd=null;
	public int[,,] nAdjPaths_Rev=null;

    public int[] EnergyLevelsArr = new int[5];
    public int[] EnergyPickingProbArr = new int[5];

	public float nEnergyMeter = 1f;
	public float nEnergyMeterPrev = 1f;
	public float nEnergyMeterNext = 1f;
	
	
	/// <summary>
	/// One street object per path index, assigned in Load_StreetReferences.
	/// </summary>
	public GameObject[] pStreets = null;
	/// <summary>
	/// Two joint objects per path, indexed as [path, end]. The same joint GameObject sits in
	/// several rows, so toggling one row's joint also changes what the other rows that share it
	/// show.
	/// </summary>
	public GameObject[,] pStreetJoints = null;

	
	/// <summary>
	/// Sized from SWS.WaypointManager.Paths.Count when the instance is created. Field initializers
	/// run before the constructor body, so the paths must already be registered by then.
	/// </summary>
	public float[] collItemPlacdTimeInPath = new float[SWS.WaypointManager.Paths.Count];
	public float fDeviceWidth = 320f;
	public float fDeviceHeight = 480f;
	public float fTotalOffsetDeviation = 0.4f;

    /// <summary>
    /// A 5×5 table; no method shown here reads or writes it.
    /// </summary>
    int[,] nPatternPlacementDetails = new int[5,5];
    
    /// <summary>
    /// Single-row, two-column tables: one row holding a pair of values.
    /// </summary>
    public int[,] prevPathID_LastPointID = new int[1, 2];
    public int[,] prevPathID_BeforeLastPointID = new int[1, 2];
    

    /// <summary>
    /// Creates the helper objects and loads every registered path into the arrays above, in the
    /// dictionary's enumeration order. It also sets the speed-curve strings and finally caches the
    /// neighbour table.
    /// </summary>
    public CALVILIO_PathInfo()
    {

        this.pObj = new CALVILIO_Objects();
        this.pCALVILIO_PatternDataLoading = new CALVILIO_PatternDataLoading();

        for (int i = 0; i < SWS.WaypointManager.Paths.Count; i++)
        {
            // ElementAt on the dictionary walks it from the start on each call, so index i here
            // matches index i in PathInit's lookup only while the dictionary's enumeration order
            // is unchanged.
            KeyValuePair<string, SWS.PathManager> path = SWS.WaypointManager.Paths.ElementAt(i);
            SWS.PathManager pathContainer = path.Value;

            string pathName = path.Key;

            // Each of these name fields must parse as a number. Otherwise Parse throws
            // FormatException and the constructor fails partway, with earlier paths filled and
            // later ones left at zero.
            this.pathWidth[i] = float.Parse(this.getCurPathIdx_Width(pathName, 2));
            this.pathLocation[i] = int.Parse(this.getCurPathIdx_Width(pathName, 3));
            this.path_Shape_Type[i] = int.Parse(this.getCurPathIdx_Width(pathName, 4));


            pointCount[i] = pathContainer.waypoints.Length;
            
            // TotPathDistance receives the whole waypoint array and its length.
            this.pathLength[i] = TotPathDistance(pathContainer.waypoints, pathContainer.waypoints.Length);

            // Copies only the first pointCount[i] waypoints. Slots beyond that keep their zero
            // defaults from the previous contents of a fresh array.
            for (int j = 0; j < this.pointCount[i]; j++)
            {
                pointPos[i, j, 0] = pathContainer.waypoints[j].position.x;
                pointPos[i, j, 1] = pathContainer.waypoints[j].position.y;
                pointPos[i, j, 2] = pathContainer.waypoints[j].position.z;
            }
        }

        // Seventeen of the twenty slots get ten '~'-separated values. Only entries 14 and 15
        // differ from all ones, and slots 17 to 19 stay null.
        AnimationCurvesSpeed[0] = "1~1~1~1~1~1~1~1~1~1";
        AnimationCurvesSpeed[1] = "1~1~1~1~1~1~1~1~1~1";
        AnimationCurvesSpeed[2] = "1~1~1~1~1~1~1~1~1~1";
        AnimationCurvesSpeed[3] = "1~1~1~1~1~1~1~1~1~1";
        AnimationCurvesSpeed[4] = "1~1~1~1~1~1~1~1~1~1";
        AnimationCurvesSpeed[5] = "1~1~1~1~1~1~1~1~1~1";
        AnimationCurvesSpeed[6] = "1~1~1~1~1~1~1~1~1~1";
        AnimationCurvesSpeed[7] = "1~1~1~1~1~1~1~1~1~1";
        AnimationCurvesSpeed[8] = "1~1~1~1~1~1~1~1~1~1";
        AnimationCurvesSpeed[9] = "1~1~1~1~1~1~1~1~1~1";
        AnimationCurvesSpeed[10] = "1~1~1~1~1~1~1~1~1~1";
        AnimationCurvesSpeed[11] = "1~1~1~1~1~1~1~1~1~1";
        AnimationCurvesSpeed[12] = "1~1~1~1~1~1~1~1~1~1";
        AnimationCurvesSpeed[13] = "1~1~1~1~1~1~1~1~1~1";
        AnimationCurvesSpeed[14] = "1~1~0.9~0.85~0.8~0.8~0.9~1~1~1";
        AnimationCurvesSpeed[15] = "1~0.8~0.85~0.85~0.9~0.9~0.95~1~1~1";
        AnimationCurvesSpeed[16] = "1~1~1~1~1~1~1~1~1~1";

        // Must finish before any getAdjPathID call, because the neighbour arrays are created
        // inside this call.
        this.store_AdjPaths_Det();
    }

    /// <summary>
    /// For every path and each of the three sides, this asks findPathBasedInput once per direction
    /// and keeps only element 0 of the returned array. The int[6] allocated first is replaced by
    /// the first call's result.
    /// </summary>
    void store_AdjPaths_Det()
    {
        int[] nPathSeg = new int[6];
        nAdjPaths_Frwd = new int[SWS.WaypointManager.Paths.Count, 3, 1];
        nAdjPaths_Rev = new int[SWS.WaypointManager.Paths.Count, 3, 1];

        for (int curPath = 0; curPath < SWS.WaypointManager.Paths.Count; curPath++)
        {
                for (int j = 0; j < 3; j++)
                {
                    nPathSeg = findPathBasedInput(curPath, false, j);
                    nAdjPaths_Frwd[curPath, j, 0] = (nPathSeg[0]);
                    nPathSeg = findPathBasedInput(curPath, true, j);
                    nAdjPaths_Rev[curPath, j, 0] = (nPathSeg[0]);

                }
        }

    }

    /// <summary>
    /// Reads the cached neighbour for the given side and direction; callers in this class treat -1
    /// as no neighbour. A pathIdx or side outside the cached ranges throws
    /// IndexOutOfRangeException.
    /// </summary>
    public int getAdjPathID(int pathIdx, bool travRev, int side)
    {
        int nPathSeg = -1;

        if (!travRev)
        {
            nPathSeg = (nAdjPaths_Frwd[pathIdx,side,0]);
        }
        else
        {
            nPathSeg = (nAdjPaths_Rev[pathIdx, side, 0]);
        }

        return nPathSeg;
    }

    /// <summary>
    /// GameObject.Find returns only active objects, so this must run while every street and joint
    /// is still active. It ends by disabling them all, and after that Find can no longer locate
    /// them, so a second call would store nulls.
    /// </summary>
    public void Load_StreetReferences()
    {
        int nTotPaths = SWS.WaypointManager.Paths.Count;

        string strStreetDir = "Terrian/street_";

        pStreets = new GameObject[nTotPaths];

        for (int i = 0; i < nTotPaths; i++)
        {
            // Indices 0 to 9 are zero-padded: path 3 looks up Terrian/street_03, while path 12
            // looks up Terrian/street_12.
            if (i < 10)
            {
                pStreets[i] = GameObject.Find(strStreetDir + "0" + i);
            }
            else
            {
                // Path 28 gets a new empty GameObject at the scene root instead of a found street,
                // so activating or hiding it has no visible effect.
                if (i == 28)
                {
                    pStreets[i] = new GameObject();
                }
                else
                {
                    pStreets[i] = GameObject.Find(strStreetDir + i);
                }
            }
        }

        string strPath = "Terrian/";

        // A joint's name lists the path indices that share it; for example, Joint_00_01_07 fills
        // [0,1], [1,0] and [7,0]. Disable_Enable_All_Streets visits every row, so every row below
        // nTotPaths must be assigned and found, or SetActive throws NullReferenceException.
        pStreetJoints = new GameObject[nTotPaths,2];

        pStreetJoints[0, 0] = GameObject.Find(strPath + "Joint_00_06_07_22");
        pStreetJoints[0, 1] = GameObject.Find(strPath + "Joint_00_01_07");

        pStreetJoints[1, 0] = GameObject.Find(strPath + "Joint_00_01_07");
        pStreetJoints[1, 1] = GameObject.Find(strPath + "Joint_01_03_20");

        pStreetJoints[2, 0] = GameObject.Find(strPath + "Joint_02_13_15_29");
        pStreetJoints[2, 1] = GameObject.Find(strPath + "Joint_02_03_14_29");

        pStreetJoints[3, 0] = GameObject.Find(strPath + "Joint_02_03_14_29");
        pStreetJoints[3, 1] = GameObject.Find(strPath + "Joint_01_03_20");

        pStreetJoints[4, 0] = GameObject.Find(strPath + "Joint_04_17_19");
        pStreetJoints[4, 1] = GameObject.Find(strPath + "Joint_04_09_21_27");

        pStreetJoints[5, 0] = GameObject.Find(strPath + "Joint_05_08_21_26");
        pStreetJoints[5, 1] = GameObject.Find(strPath + "Joint_05_18_20");

        pStreetJoints[6, 0] = GameObject.Find(strPath + "Joint_06_16_24");
        pStreetJoints[6, 1] = GameObject.Find(strPath + "Joint_00_06_07_22");

        pStreetJoints[7, 0] = GameObject.Find(strPath + "Joint_00_01_07");
        pStreetJoints[7, 1] = GameObject.Find(strPath + "Joint_00_06_07_22");

        pStreetJoints[8, 0] = GameObject.Find(strPath + "Joint_05_08_21_26");
        pStreetJoints[8, 1] = GameObject.Find(strPath + "Joint_08_09_23_25");

        pStreetJoints[9, 0] = GameObject.Find(strPath + "Joint_04_09_21_27");
        pStreetJoints[9, 1] = GameObject.Find(strPath + "Joint_08_09_23_25");

        pStreetJoints[10, 0] = GameObject.Find(strPath + "Joint_10_11_17");
        pStreetJoints[10, 1] = GameObject.Find(strPath + "Joint_10_11_12");

        pStreetJoints[11, 0] = GameObject.Find(strPath + "Joint_10_11_12");
        pStreetJoints[11, 1] = GameObject.Find(strPath + "Joint_10_11_17");

        pStreetJoints[12, 0] = GameObject.Find(strPath + "Joint_12_18_24");
        pStreetJoints[12, 1] = GameObject.Find(strPath + "Joint_10_11_12");

        pStreetJoints[13, 0] = GameObject.Find(strPath + "Joint_13_14_22");
        pStreetJoints[13, 1] = GameObject.Find(strPath + "Joint_02_13_15_29");

        pStreetJoints[14, 0] = GameObject.Find(strPath + "Joint_02_03_14_29");
        pStreetJoints[14, 1] = GameObject.Find(strPath + "Joint_13_14_22");

        pStreetJoints[15, 0] = GameObject.Find(strPath + "Joint_15_16_19");
        pStreetJoints[15, 1] = GameObject.Find(strPath + "Joint_02_13_15_29");

        pStreetJoints[16, 0] = GameObject.Find(strPath + "Joint_15_16_19");
        pStreetJoints[16, 1] = GameObject.Find(strPath + "Joint_06_16_24");

        pStreetJoints[17, 0] = GameObject.Find(strPath + "Joint_04_17_19");
        pStreetJoints[17, 1] = GameObject.Find(strPath + "Joint_10_11_17");

        pStreetJoints[18, 0] = GameObject.Find(strPath + "Joint_05_18_20");
        pStreetJoints[18, 1] = GameObject.Find(strPath + "Joint_12_18_24");

        pStreetJoints[19, 0] = GameObject.Find(strPath + "Joint_04_17_19");
        pStreetJoints[19, 1] = GameObject.Find(strPath + "Joint_15_16_19");

        pStreetJoints[20, 0] = GameObject.Find(strPath + "Joint_01_03_20");
        pStreetJoints[20, 1] = GameObject.Find(strPath + "Joint_05_18_20");

        pStreetJoints[21, 0] = GameObject.Find(strPath + "Joint_05_08_21_26");
        pStreetJoints[21, 1] = GameObject.Find(strPath + "Joint_04_09_21_27");

        pStreetJoints[22, 0] = GameObject.Find(strPath + "Joint_00_06_07_22");
        pStreetJoints[22, 1] = GameObject.Find(strPath + "Joint_13_14_22");

        pStreetJoints[23, 0] = GameObject.Find(strPath + "Joint_08_09_23_25");
        pStreetJoints[23, 1] = GameObject.Find(strPath + "Joint_10_11_12");

        pStreetJoints[24, 0] = GameObject.Find(strPath + "Joint_06_16_24");
        pStreetJoints[24, 1] = GameObject.Find(strPath + "Joint_12_18_24");

        pStreetJoints[25, 0] = GameObject.Find(strPath + "Joint_08_09_23_25");
        pStreetJoints[25, 1] = GameObject.Find(strPath + "Joint_25_26_27");

        pStreetJoints[26, 0] = GameObject.Find(strPath + "Joint_05_08_21_26");
        pStreetJoints[26, 1] = GameObject.Find(strPath + "Joint_25_26_27");

        pStreetJoints[27, 0] = GameObject.Find(strPath + "Joint_04_09_21_27");
        pStreetJoints[27, 1] = GameObject.Find(strPath + "Joint_25_26_27");

        pStreetJoints[28, 0] = GameObject.Find(strPath + "Joint_25_26_27");
        pStreetJoints[28, 1] = GameObject.Find(strPath + "Joint_08_09_23_25");

        pStreetJoints[29, 0] = GameObject.Find(strPath + "Joint_02_13_15_29");
        pStreetJoints[29, 1] = GameObject.Find(strPath + "Joint_02_03_14_29");

        // Everything is hidden first, then CameraStart_StreetSetup reveals only the opening set.
        Disable_Enable_All_Streets(false);
        CameraStart_StreetSetup();

    }

    /// <summary>
    /// Resets the scene to a single path's street and both of its joints. It optionally adds the
    /// straight-ahead neighbour street, but not that neighbour's joints.
    /// </summary>
    public void ShowGiven_Streets(int pathid, bool rev, bool bStratightNeeded = true)
    {
        //Turn Off Current Streets
        this.Disable_Enable_All_Streets(false);

        this.pStreets[pathid].SetActive(true);

        this.pStreetJoints[pathid,0].SetActive(true);
        this.pStreetJoints[pathid,1].SetActive(true);

        // In these three path and direction cases, the joint at end 1 of path 22 (Joint_13_14_22)
        // is also switched on.
        if ((pathid == 7 && rev) || (pathid == 6 && rev) || (pathid == 0 && !rev))
        {
            this.pStreetJoints[22, 1].SetActive(true);
        }

        // Side 0 of the neighbour cache is the straight continuation for the given direction; -1
        // skips it.
        if (bStratightNeeded)
        {
            int nGivenPathID = -1;

            nGivenPathID = getAdjPathID(pathid, rev, 0);

            if (nGivenPathID != -1)
            {
                this.pStreets[nGivenPathID].SetActive(true);
                // Reaching street 23 from 25 also shows street 10 and joint Joint_10_11_12.
                // Reaching it from 10 shows street 25 and Joint_08_09_23_25. In both cases the
                // streets on both sides of 23 are visible.
                if (nGivenPathID == 23 && pathid == 25)
                {
                    this.pStreets[10].SetActive(true);
                    this.pStreetJoints[23, 1].SetActive(true);
                }
                else if (nGivenPathID == 23 && pathid == 10)
                {
                    this.pStreets[25].SetActive(true);
                    this.pStreetJoints[23, 0].SetActive(true);
                }
            }
        }

    }

    /// <summary>
    /// Adds the side 1 and side 2 neighbour streets without hiding anything and without their
    /// joints. A later ShowGiven_Streets call hides them again, so this has lasting effect only
    /// after that reset.
    /// </summary>
    public void Show_AdjStreets(int pathid, bool rev)
    {
        int nGivenPathID = -1;
        for (int i = 1; i < 3; i++)
        {
            nGivenPathID = getAdjPathID(pathid, rev, i);

            if (nGivenPathID != -1)
            {
                this.pStreets[nGivenPathID].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Toggles every street and every joint slot. Shared joints are set several times, and any null
    /// entry throws NullReferenceException.
    /// </summary>
    public void Disable_Enable_All_Streets(bool flag)
    {
        for (int i = 0; i < this.pStreets.Length; i++)
        {
            this.pStreets[i].SetActive(flag);
        }
        for (int i = 0; i < this.pStreetJoints.GetLength(0); i++)
        {
            for (int j = 0; j < this.pStreetJoints.GetLength(1); j++)
            {
                this.pStreetJoints[i, j].SetActive(flag);
            }
        }
    }

    /// <summary>
    /// Opening view: streets 25, 26 and 27 plus joint Joint_25_26_27 (slot [25,1]).
    /// </summary>
    public void CameraStart_StreetSetup()
    {
        this.pStreets[25].SetActive(true);
        this.pStreets[26].SetActive(true);
        this.pStreets[27].SetActive(true);
        this.pStreetJoints[25, 1].SetActive(true);
    }

	/// <summary>
	/// Binds the path at dictionary position pathID and resets the traversal state for starting at
	/// waypoint curPoint. The start point's position in the path picks the direction.
	/// </summary>
	public void PathInit(int pathID , int curPoint)
	{
		KeyValuePair<string,SWS.PathManager> path = SWS.WaypointManager.Paths.ElementAt(pathID);
        SetPath(SWS.WaypointManager.Paths[path.Key]);

        this.fDistFrmStrtPnt = 0.0f;
        currentPoint = curPoint;
        this.nStartPoint = curPoint;
        // currentPathIndex comes from field 1 of the path's name, not from pathID. The half-way
        // test uses pointCount[pathID], while the reverse count uses pointCount[currentPathIndex].
        currentPathIndex = (int.Parse(this.getCurPathIdx_Width(this.pathContainer.name, 1)));
        bTargetReached = false;
        this.bTotalTarReached = false;
        this.fMinAngle = 9999.0f;

        // Integer halving with 10 waypoints: curPoint 3 is below 5, so travel goes forward with
        // noOfTargetReached 4. curPoint 7 goes in reverse with 10 - 7 + 1 = 4. curPoint 5 also
        // goes in reverse, with 6.
        if (currentPoint < pointCount[pathID] / 2)
        {
            bTraverseReverse = false;
            noOfTargetReached = currentPoint + 1;
        }
        else
        {
            bTraverseReverse = true;
            noOfTargetReached = pointCount[currentPathIndex] - currentPoint + 1;
        }
    }

    /// <summary>
    /// Rebuilds the static-object list from the loaded file data, finds each object's scene
    /// GameObject, gives most of them a construction sound, and counts static objects per path.
    /// </summary>
    public void SelectStaticObjectsDetailsFromFile()
	{
        this.pObj.staticObj_TotalDetails.Clear();

		int nSubIndex = 0;
		int nIndex = 0;
		int nPos = 0;
		string strObjName = "null";
		
		float fPosX = 0.0f;
		float fPosZ = 0.0f;
		float fRotfX = 0.0f;
        float fRotY = 0.0f;
        float fRotfZ = 0.0f;

		int nType = 100;
		float nObjScaleVal = 0f;
		float nObjYVal = 0f;
		
        Vector3 fRotVecStatic = Vector3.zero;
        Vector3 fPosVecStatic = Vector3.zero;

		bool bFacingCamera = false ;
		bool bAlwaysVisible = true;
		
		float fWidth = 0f;
		float fWildProb = 0;

		for(int i = 0 ; i < CALVILIO_FileReading.nobjLen ; i++)
		{
			string str = (string)CALVILIO_FileReading.data[i] ;
			// Only records whose text begins with the character '0' are taken as static objects.
			// Column 0 is still parsed as an int, so it must be numeric.
			if(str.StartsWith("0"))
			{
                //1~09~00~Wall_11~-70.82~0.56~-24.2~0~0~1.32~10~8
                string[] strArray = str.Split('~');

                nSubIndex = int.Parse(strArray[0]);//1
                nIndex = int.Parse(strArray[1]);//9
                nType = int.Parse(strArray[2]);//00
                strObjName = strArray[3];//Wall_11

                fPosX = float.Parse(strArray[4]);//-70.82
                fPosZ = float.Parse(strArray[5]);//0.56
                fRotY = float.Parse(strArray[6]);//-24.2
                fRotfX = float.Parse(strArray[7]);
                fRotfZ = float.Parse(strArray[8]);

                nPos = int.Parse(strArray[9]);
                fWildProb = float.Parse(strArray[10]);
                nObjYVal = float.Parse(strArray[11]);

                // Every static record gets the same fixed rotation vector, zero position vector,
                // no camera facing, zero width and always-visible flag. Only the file columns vary
                // per object.
                fRotVecStatic = new Vector3(270, 90, 0);
                fPosVecStatic = new Vector3(0.0f, 0.0f, 0.0f);

                bFacingCamera = false;
                fWidth = 0.0f;
                // Column 14 supplies the scale, skipping columns 12 and 13. CumulativeProbCalc
                // reads those two later as value and probability, so a record needs at least 15
                // columns.
                nObjScaleVal = float.Parse(strArray[14]);
                bAlwaysVisible = true;

                pObj.staticObj_TotalDetails.Add(new CALVILIO_ObjInfo(
                    nSubIndex,
                    nPos,
                    fWildProb,
                    nObjYVal,
                    fPosVecStatic,
                    fRotVecStatic,
                    nIndex,
                    nType,
                    strObjName,
                    fPosX,
                    fPosZ,
                    fRotY,
                    fRotfX,
                    bFacingCamera,
                    fWidth,
                    nObjScaleVal,
                    fRotfZ,
                    bAlwaysVisible
                ));
			}
		}

        // This array runs parallel to staticObj_TotalDetails, so index i in both refers to the
        // same object.
        this.pObj.StaticGameObjectsArray = new GameObject[pObj.staticObj_TotalDetails.Count];

        for(int i = 0 ; i < pObj.staticObj_TotalDetails.Count ; i++)
		{
            // Integer division selects an objID from 300 to 399. Those objects are found under a
            // path built from CALVILIO_Constants and get no sound; all others are found by bare
            // name.
            if (this.pObj.staticObj_TotalDetails[i].objID / 100== 3)
            {
                this.pObj.StaticGameObjectsArray[i] = GameObject.Find(CALVILIO_Constants.Path_StaticObjString + this.pObj.staticObj_TotalDetails[i].objName + CALVILIO_Constants.Cap);
            }
            else
            {
                this.pObj.StaticGameObjectsArray[i] = GameObject.Find(this.pObj.staticObj_TotalDetails[i].objName);
                // Find returns null for a missing or inactive object, and the GetComponent call
                // then throws NullReferenceException.
                if (this.pObj.StaticGameObjectsArray[i].GetComponent<AudioSource>() == null)
                {
                    this.pObj.StaticGameObjectsArray[i].AddComponent<AudioSource>();
                }
                // Resources.Load runs twice with the same path. When the clip is missing, the
                // AudioSource is still configured below but keeps whatever clip it had.
                if (Resources.Load(CALVILIO_Constants.AudioClipsPath + "construction") != null)
                {
                    this.pObj.StaticGameObjectsArray[i].GetComponent<AudioSource>().clip = Resources.Load(CALVILIO_Constants.AudioClipsPath + "construction") as AudioClip;
                }
                else
                {
                    Debug.Log("No audio clips found in name Constrution sound ");
                }
                this.pObj.StaticGameObjectsArray[i].GetComponent<AudioSource>().volume = 0.2f;
                // A spatialBlend of 1 makes the sound fully 3D; with linear rolloff, its volume
                // falls from full at 1 unit to silent at 3 units.
                this.pObj.StaticGameObjectsArray[i].GetComponent<AudioSource>().spatialBlend = 1;
                this.pObj.StaticGameObjectsArray[i].GetComponent<AudioSource>().rolloffMode = AudioRolloffMode.Linear;
                this.pObj.StaticGameObjectsArray[i].GetComponent<AudioSource>().minDistance = 1;
                this.pObj.StaticGameObjectsArray[i].GetComponent<AudioSource>().maxDistance = 3;
                this.pObj.StaticGameObjectsArray[i].GetComponent<AudioSource>().playOnAwake = false;
                this.pObj.StaticGameObjectsArray[i].GetComponent<AudioSource>().loop = true;
            }
		}
		
		// Counts matches on nPathId for each path index. An object whose nPathId is outside 0 to
		// Paths.Count - 1 is counted for no path.
		this.pObj.nNoOfStaticObjInEachPath = new int[SWS.WaypointManager.Paths.Count];
		for(int i = 0 ; i < SWS.WaypointManager.Paths.Count ; i++)
		{
			int nStaticObjIndexCount = 0;
            for (int j = 0; j < this.pObj.staticObj_TotalDetails.Count; j++)
			{
                if ( i == this.pObj.staticObj_TotalDetails[j].nPathId )
				{
                    nStaticObjIndexCount++;
				}
			}
            this.pObj.nNoOfStaticObjInEachPath[i] = nStaticObjIndexCount;
		}
        // These enabling constants are overwritten with fixed values on every call, regardless of
        // file contents.
        CALVILIO_Constants.nValfrStaticObjEnablingInPath = 20;
        CALVILIO_Constants.nValArrForEachStaticObjEnableProbability[0] = 10;
        CALVILIO_Constants.nValArrForEachStaticObjEnableProbability[1] = 25;
        CALVILIO_Constants.nValArrForEachStaticObjEnableProbability[2] = 40;

    }

    /// <summary>
    /// Builds four weighted tables from CALVILIO_FileReading.data, taken in file order as static,
    /// dynamic, coin and special-power records. Each row holds the data index, two factors and
    /// their product, and each sum is reset first. It depends on SelectStaticObjectsDetailsFromFile
    /// having filled staticObj_TotalDetails.
    /// </summary>
    public void CumulativeProbCalc()
    {

        CALVILIO_Constants.nSumOfProb_DynamicObj = 0;
        CALVILIO_Constants.nSumOfProb_StaticObj = 0;
        CALVILIO_Constants.nSumOfProb_CoinObj = 0;
        CALVILIO_Constants.nSumOfProb_SplPowersObj = 0;

        string str;
        string[] strArray;
        int nValue = 0;

        CALVILIO_Constants.nNoOfStaticObj = 0;

        // Assumes the static records occupy the first staticObj_TotalDetails.Count entries of the
        // data, because data[i] is read by the same index.
        for (int i = 0; i < this.pObj.staticObj_TotalDetails.Count; i++)
        {
            str = (string)CALVILIO_FileReading.data[i];
            strArray = str.Split('~');
            this.pObj.StaticObjIndexBasedProbability[nValue, 0] = i;
            this.pObj.StaticObjIndexBasedProbability[nValue, 1] = int.Parse(strArray[12]);
            this.pObj.StaticObjIndexBasedProbability[nValue, 2] = int.Parse(strArray[13]);

            // The weight is value times probability; for example, columns 12 and 13 of 5 and 4
            // give 20, which is added to nSumOfProb_StaticObj.
            this.pObj.StaticObjIndexBasedProbability[nValue, 3] = this.pObj.StaticObjIndexBasedProbability[nValue, 1] * this.pObj.StaticObjIndexBasedProbability[nValue, 2];//Value*Prob

            CALVILIO_Constants.nSumOfProb_StaticObj += this.pObj.StaticObjIndexBasedProbability[nValue, 3];

            nValue++;
            CALVILIO_Constants.nNoOfStaticObj++;
        }

        nValue = 0;
        CALVILIO_Constants.nNoOfDynamicObj = 0;

        // The end bound uses <=, so the record at nobjLen - nNoOfMovingObj - nNoOfEnergyItems -
        // nNoOfSplPowers is included as dynamic.
        for (int i = this.pObj.staticObj_TotalDetails.Count ; i <= CALVILIO_FileReading.nobjLen - CALVILIO_Constants.nNoOfMovingObj - CALVILIO_Constants.nNoOfEnergyItems - CALVILIO_Constants.nNoOfSplPowers; i++)
        {
            str = (string)CALVILIO_FileReading.data[i];
            strArray = str.Split('~');

            this.pObj.DynamicObjIndexBasedProbability[nValue, 0] = i;
            this.pObj.DynamicObjIndexBasedProbability[nValue, 1] = int.Parse(strArray[10]);
            this.pObj.DynamicObjIndexBasedProbability[nValue, 2] = int.Parse(strArray[11]);

            // In game mode 1 with mission type 1, the challenge item type picks which column-2
            // category (4, 6, 0 or 1 for types 0 to 3) gets the mission's extra base and
            // difference probabilities before the product is taken.
            if (CALVILIO_GameView.pHero.nGameMode == 1 && CALVILIO_GameView.pHero.pMissionData.nMissionType == 1)
            {
                switch (CALVILIO_GameView.pHero.pMissionData.nChallengesInnerItemType)
                {
                    case 0 :
                        if ( int.Parse(strArray[2]) == 4 )
                        {
                            this.pObj.DynamicObjIndexBasedProbability[nValue, 1] += CALVILIO_GameView.pHero.pMissionData.nChallengeItem_BaseProb;
                            this.pObj.DynamicObjIndexBasedProbability[nValue, 2] += CALVILIO_GameView.pHero.pMissionData.nChallengeItem_DiffProb;
                        }
                        break;
                    case 1 :
                        if ( int.Parse(strArray[2]) == 6 )
                        {
                            this.pObj.DynamicObjIndexBasedProbability[nValue, 1] += CALVILIO_GameView.pHero.pMissionData.nChallengeItem_BaseProb;
                            this.pObj.DynamicObjIndexBasedProbability[nValue, 2] += CALVILIO_GameView.pHero.pMissionData.nChallengeItem_DiffProb;
                        }
                        break;
                    case 2 :
                        if ( int.Parse(strArray[2]) == 0 )
                        {
                            this.pObj.DynamicObjIndexBasedProbability[nValue, 1] += CALVILIO_GameView.pHero.pMissionData.nChallengeItem_BaseProb;
                            this.pObj.DynamicObjIndexBasedProbability[nValue, 2] += CALVILIO_GameView.pHero.pMissionData.nChallengeItem_DiffProb;
                        }
                        break;
                    case 3 :
                        if ( int.Parse(strArray[2]) == 1 )
                        {
                            this.pObj.DynamicObjIndexBasedProbability[nValue, 1] += CALVILIO_GameView.pHero.pMissionData.nChallengeItem_BaseProb;
                            this.pObj.DynamicObjIndexBasedProbability[nValue, 2] += CALVILIO_GameView.pHero.pMissionData.nChallengeItem_DiffProb;
                        }
                        break;
                }
            }

            this.pObj.DynamicObjIndexBasedProbability[nValue, 3] = this.pObj.DynamicObjIndexBasedProbability[nValue, 1] * this.pObj.DynamicObjIndexBasedProbability[nValue, 2];

			int nItemOrRival = int.Parse(strArray[2]);
			
			// Categories 6 and 4 are rescaled by nKick_Throw_AdjFactor and by Multiplier_Bottle or
			// Multiplier_Ball, and the (int) cast truncates the result.
			if ( nItemOrRival == 6 )
			{
				this.pObj.DynamicObjIndexBasedProbability[nValue, 3] = (int)(this.pObj.DynamicObjIndexBasedProbability[nValue, 3] * CALVILIO_Constants.nKick_Throw_AdjFactor * CALVILIO_Constants.Multiplier_Bottle);
			}
			if ( nItemOrRival == 4 )
			{
				this.pObj.DynamicObjIndexBasedProbability[nValue, 3] = (int)(this.pObj.DynamicObjIndexBasedProbability[nValue, 3] * CALVILIO_Constants.nKick_Throw_AdjFactor * CALVILIO_Constants.Multiplier_Ball);
			}
			
            // In game mode 1, categories 6 and 4 are divided by fDiffSpd_CurVal_Mission capped at
            // 1. A weight of 20 with a value of 0.5 becomes 40, and with 1.5 it is capped to 1 and
            // stays 20.
            if (CALVILIO_GameView.pHero.nGameMode == 1)
            {
                if ( nItemOrRival == 6 || nItemOrRival == 4 )
                {
                    float fValue = CALVILIO_Constants.fDiffSpd_CurVal_Mission;
                    if ( fValue >=  1f )
                    {
                        fValue = 1f;
                    }
                    this.pObj.DynamicObjIndexBasedProbability[nValue, 3] = (int)(this.pObj.DynamicObjIndexBasedProbability[nValue, 3] / fValue);
                }
                
            }
			
            CALVILIO_Constants.nSumOfProb_DynamicObj += this.pObj.DynamicObjIndexBasedProbability[nValue, 3];

            nValue++;
            CALVILIO_Constants.nNoOfDynamicObj++;
        }

        nValue = 0;

        // Coin records start just after the last dynamic record and stop before the last
        // nNoOfMovingObj + nNoOfSplPowers entries. The moving-object records between this range
        // and the special powers get no weight here.
        for (int i = CALVILIO_Constants.nNoOfStaticObj + CALVILIO_Constants.nNoOfDynamicObj ; i < CALVILIO_FileReading.nobjLen - CALVILIO_Constants.nNoOfMovingObj - CALVILIO_Constants.nNoOfSplPowers; i++)
        {
            str = (string)CALVILIO_FileReading.data[i];
            strArray = str.Split('~');
                
            this.pObj.CoinObjIndexBasedProbability[nValue, 0] = i;
            this.pObj.CoinObjIndexBasedProbability[nValue, 1] = int.Parse(strArray[10]);
            this.pObj.CoinObjIndexBasedProbability[nValue, 2] = int.Parse(strArray[11]);
            this.pObj.CoinObjIndexBasedProbability[nValue, 3] = this.pObj.CoinObjIndexBasedProbability[nValue, 1] * this.pObj.CoinObjIndexBasedProbability[nValue, 2];

            CALVILIO_Constants.nSumOfProb_CoinObj += this.pObj.CoinObjIndexBasedProbability[nValue, 3];

            nValue++;
        }

        nValue = 0;

        // Special powers are the final nNoOfSplPowers records. Column 1 holds the power ID used
        // below.
        for (int i = CALVILIO_FileReading.nobjLen - CALVILIO_Constants.nNoOfSplPowers ; i < CALVILIO_FileReading.nobjLen; i++)
        {
            str = (string)CALVILIO_FileReading.data[i];
            strArray = str.Split('~');
            this.pObj.specialPowersIndexBasedProbability[nValue, 0] = i;
            this.pObj.specialPowersIndexBasedProbability[nValue, 1] = int.Parse(strArray[10]);
            this.pObj.specialPowersIndexBasedProbability[nValue, 2] = int.Parse(strArray[11]);

            int nSplPwrID = 0;

            this.pObj.specialPowersIndexBasedProbability[nValue, 3] = this.pObj.specialPowersIndexBasedProbability[nValue, 1] * this.pObj.specialPowersIndexBasedProbability[nValue, 2];

            nSplPwrID = int.Parse(strArray[1]);

            // IDs 900 to 904 and 907 are scaled by the positive factor; 905, 906, 908 and 909 by
            // the negative factor. Any other ID keeps its raw product.
            if (nSplPwrID == 900 || nSplPwrID == 901 || nSplPwrID == 902 || nSplPwrID == 903 || nSplPwrID == 904 || nSplPwrID == 907)
            {
                this.pObj.specialPowersIndexBasedProbability[nValue, 3] *= CALVILIO_Constants.nSplPow_Pos_AdjFactor;
            }
            else if (nSplPwrID == 905 || nSplPwrID == 906 || nSplPwrID == 908 || nSplPwrID == 909)
            {
                this.pObj.specialPowersIndexBasedProbability[nValue, 3] *= CALVILIO_Constants.nSplPow_Neg_AdjFactor;
            }
            // IDs 901 and 902 are further multiplied by their upgrade state plus one. With a
            // product of 15, a positive factor of 2 and upgrade state 1, ID 901 gets 15 × 2 × 2 =
            // 60.
            if ( nSplPwrID == 901 )
            {
                this.pObj.specialPowersIndexBasedProbability[nValue, 3] *= (CALVILIO_Constants.nUpgrade_CurState[2] + 1 );
            }
            else if ( nSplPwrID == 902 )
            {
                this.pObj.specialPowersIndexBasedProbability[nValue, 3] *= (CALVILIO_Constants.nUpgrade_CurState[3] + 1 );
            }

            CALVILIO_Constants.nSumOfProb_SplPowersObj += this.pObj.specialPowersIndexBasedProbability[nValue, 3];

            nValue++;
        }
    }

}
