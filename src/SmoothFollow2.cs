/*
 * Each LateUpdate, eases this object toward a point height above and distance behind target, in
 * target's local space, and turns it toward target.
 */
using UnityEngine;

public class SmoothFollow2 : MonoBehaviour
{
	public Transform target;
	public float distance=3f;
	public float height=3;
	public float damping = 5;
	public bool smoothRotation = true;
	public float rotationDamping=10;

	void LateUpdate ()
	{
		Vector3 wantedPosition = target.TransformPoint(0, height, -distance);

		// Lerp by deltaTime times damping closes a fraction of the gap each frame: at 60 fps with
		// damping 5 that is about 8%.
		transform.position = Vector3.Lerp (transform.position, wantedPosition, Time.deltaTime * damping);

		if (smoothRotation) 
		{
			var wantedRotation = Quaternion.LookRotation(target.position - transform.position, target.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, wantedRotation, Time.deltaTime * rotationDamping);
		}
		else 
			transform.LookAt (target, target.up);
	}
}
