using UnityEngine;

/// <summary>
/// One recorded hero position along the path, with the segment data needed to place the camera
/// behind it.
/// </summary>
public class CALVILIO_CamPositions
{
	public Vector3 centerPosition;
	/// <summary>
	/// The moving position. If the Hero lane is changing in middle of path then MovingPosition value will be there other wise CenterPositions value will be there
	/// </summary>
	public Vector3 MovingPosition;
	/// <summary>
	/// Length from the previous recorded point; the camera sums these values to measure distance
	/// back along the path.
	/// </summary>
	public float fDistFrmLastPos;
	public int nPathId, nCurrentPointId;
	public Vector3 prevPointPos, CurPointPos, NextPointPos, EndPointPos;
	public bool bMovingBetweenPath;
	public float fTimeSinceLastUpdate;

	public CALVILIO_CamPositions (Vector3 cenPos, Vector3 movPos, float dist, int pId, int curPointID, Vector3 prevposition, Vector3 curposition, Vector3 nextposition, Vector3 endposition, bool movingBetweenpath, float timesinceLastUpdat)
	{

		centerPosition = cenPos;
		MovingPosition = movPos;
		fDistFrmLastPos = dist;
		nPathId = pId;
		nCurrentPointId = curPointID;

		prevPointPos = prevposition;
		CurPointPos = curposition;
		NextPointPos = nextposition;
		EndPointPos = endposition;
		bMovingBetweenPath = movingBetweenpath;
		fTimeSinceLastUpdate = timesinceLastUpdat;
	}

}
