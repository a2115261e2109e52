using UnityEngine;

/// <summary>
/// Start and end points of a line segment.
/// </summary>
public class IGT_LineVector  {	
	public Vector3 strtLinePnts;
	public Vector3 endLinePnts;
	
	public IGT_LineVector(Vector3 strt, Vector3 end)
	{
		strtLinePnts = strt;
		endLinePnts = end;
	}
}
