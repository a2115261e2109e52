using UnityEngine;

/// <summary>
/// Vector helpers for aiming throws and kicks, path curves and the direction maps.
/// </summary>
public class CALVILIO_Math
{
	/// <summary>
	/// Angle in degrees, seen from above, from the forward direction to the line from pFrom to pTo:
	/// 0 straight ahead, 90 to the right, -90 to the left.
	/// </summary>
	public static float AngleBtwPoints(Vector3 pFrom, Vector3 pTo, Vector3 pForward)
	{
		Vector3 pDir = pTo - pFrom;
		return Mathf.Atan2(pForward.z * pDir.x - pForward.x * pDir.z, pForward.x * pDir.x + pForward.z * pDir.z) * Mathf.Rad2Deg;
	}

	public static Vector3 MidPointforTwo3dPoints(Vector3 pA, Vector3 pB)
	{
		return (pA + pB) * 0.5f;
	}

	/// <summary>
	/// Rotates pPoint by fAngle degrees about the axis through pPivot.
	/// </summary>
	public static Vector3 RotatePoint_ByAxis(Vector3 pPoint, float fAngle, Vector3 pAxis, Vector3 pPivot)
	{
		return Quaternion.AngleAxis(fAngle, pAxis) * (pPoint - pPivot) + pPivot;
	}
}
