using UnityEngine;

/*
 * This script contains Data structure of Parked Car info and Vehicle Info
 */
public class CALVILIO_ObjInfo
{
    #region Parked Car Sample Constructor
    /// <summary>
    /// Parked-object setup; leaves every vehicle field at its default, so fVechicleSpeed is 0 and
    /// all movement flags stay false.
    /// </summary>
    public CALVILIO_ObjInfo(int objplceTyp, int pid, float dist, float ofset, Vector3 pos, Vector3 rot, int obId, int typ,
        string obName, float len, float wid, float hei, float hei1, bool plyrcrsd, float plcedtme, float lfeTme,
        float mindist, bool disabled)
    {
        objPlaceType = objplceTyp;
        nPathId = pid;
        fDistFrmStrtPnt = dist;
        fOffset = ofset;
        ObjPos = pos;
        objRot = rot;
        objID = obId;
        objType = typ;
        objName = obName;
        fLength = len;
        fWidth = wid;
        fHeight = hei;
        fHeight1 = hei1;
        bplyrCrsd = plyrcrsd;
        fObjPlacedTime = plcedtme;
        fLifeTime = lfeTme;
        fMinDstBwObj = mindist;
        bDisabled = disabled;
    }
    #endregion Parked Car Sample Constructor

    #region Vehicle Sample Constructor
    /// <summary>
    /// Moving-vehicle setup; it never assigns bplyrCrsd, fObjPlacedTime, fLifeTime or bDisabled, so
    /// they keep their defaults (false, 0, 0, false), and a lifetime of 0 counts as infinite.
    /// </summary>
    public CALVILIO_ObjInfo(float vehicleSpd, int objplceTyp, int pid, float ofset, Vector3 pos, Vector3 rot, int obId,
        int typ, string obName, float len, float wid, float hei, float hei1, bool movEnable, bool reachd, bool init,
        int curpnt, Vector3 dstPos, Vector3 AnimPnt, int dstPid, int nxtPnt, bool travrev, int noOfTarRchd,
        int dstpathCurPntId, bool dstPathTravRev, bool CrsdCurPath, int dstpathNxtPntID, float distfrmStrt,
        float reachTme = 0, float distbtw2pnts = 0, float mindist = 3)
    {
        // Speed comes first in this signature, and that ordering keeps it from colliding with the
        // parked-car overload.
        fVechicleSpeed = vehicleSpd;

        objPlaceType = objplceTyp;
        nPathId = pid;
        fOffset = ofset;
        ObjPos = pos;
        objRot = rot;
        objID = obId;
        objType = typ;
        objName = obName;
        fLength = len;
        fWidth = wid;
        fHeight = hei;
        fHeight1 = hei1;
        bvehicleMoveEnabled = movEnable;
        bvehicleReachd = reachd;
        bdataInit = init;
        CurPointID = curpnt;
        NextPointID = nxtPnt;
        bTravRev = travrev;
        NoOfTarReached = noOfTarRchd;

        VehicleDestPos = dstPos;
        VehicleAnimPoint = AnimPnt;
        VehicleReachTime = reachTme;
        VehicleDestPathID = dstPid;
        VehicleDestPathCurPointID = dstpathCurPntId;
        bVehicleDestPathTravRev = dstPathTravRev;
        bVehicleCrossedCurPath = CrsdCurPath;
        VehicleDestPathNextPntID = dstpathNxtPntID;
        // Distance from the start point is near the end of this list, whereas the parked
        // constructor takes it third.
        fDistFrmStrtPnt = distfrmStrt;
        fdistBtw2points = distbtw2pnts;
        // Defaults to 3 unless the caller passes a value, whereas the parked constructor requires
        // one.
        fMinDstBwObj = mindist;
    }
    #endregion Vehicle Sample Constructor

    #region Backup Sample Constructors
    /// <summary>
    /// Minimal placement with only type, path, distance and offset; every other field is left at
    /// its default, including a null objName.
    /// </summary>
    public CALVILIO_ObjInfo(int objTypID, int pid, float dist, float ofset){
        objPlaceType = objTypID;
		nPathId= pid;
		fDistFrmStrtPnt = dist;
		fOffset = ofset;
	}
	#endregion Backup Sample Constructors

	#region Member Variables of CALVILIO_ObjInfo Data Class
	// Member Variables of CALVILIO_ObjInfo Data Class
	public int objPlaceType;			//To set gamobnject placement types
	public int nPathId;					//Placement Path
	public float fDistFrmStrtPnt;		//Distance Of GameObject Placement From Starting Point
	public float fOffset;				//Ideal infront car offset
	public Vector3 ObjPos;				//Objects Position
	public Vector3 objRot;				//Objects Rotation
	public int objID;					//Automatically generated object ID
	public int objType;					//Type of the Object
	public string objName;				//The name of the object
	public float fLength;				//Length of the Object
	public float fWidth;				//Width of the Object
	public float fHeight;				//Height of the Object
	public float fHeight1;				//Height of the Object sitting on Ground
	public bool bplyrCrsd;				//Has player Crossed the object
	public float fObjPlacedTime;		//Time at which object was placed
	public float fLifeTime;				//Life Time of the Object after which object will die  {set 0 for infinite}
	public float fMinDstBwObj;			//Minimum Distance between other objects is present
	public float fVechicleSpeed;		//Speed in which vehicle should move
	public bool bvehicleMoveEnabled;	//Enabling Vehicle
	public bool bvehicleReachd;			//Vehicle Reached its destination

	/// <summary>
	/// Only the vehicle constructor sets these route-tracking fields, and they refer to point IDs
	/// on the path given by nPathId.
	/// </summary>
	public bool bdataInit;
	public bool bTravRev;
	public int CurPointID;
	public int NextPointID;
	public int NoOfTarReached;

	/// <summary>
	/// Destination data lives on a separate path, VehicleDestPathID, whose point IDs and direction
	/// are tracked apart from the current path.
	/// </summary>
	public Vector3 VehicleDestPos;
	public Vector3 VehicleAnimPoint;
	public float VehicleReachTime;
	public int VehicleDestPathID;
	public int VehicleDestPathCurPointID;
	public int VehicleDestPathNextPntID;
	public bool bVehicleDestPathTravRev;
	public bool bVehicleCrossedCurPath;
	/// <summary>
	/// Zero unless the vehicle constructor is given a value.
	/// </summary>
	public float fdistBtw2points;
	/// <summary>
	/// Only the parked constructor sets this; every other construction leaves it false.
	/// </summary>
	public bool bDisabled;
	#endregion Member Variables of CALVILIO_ObjInfo Data Class
	}
