/*
 * Holds a rigidbody frozen until a static flag on CALVILIO_Hero releases it, then lets physics and
 * gravity move it, only once.
 */
using UnityEngine;

public class CALVILIO_ThrowObjects : MonoBehaviour {

	public Rigidbody Rb;
	public float fForce=10;
	public float fMovForce=1.5f;
	
	public Vector3 dir;
	public Vector3 vel;
	/// <summary>
	/// Set on the first release so that neither release branch runs again.
	/// </summary>
	bool btest;

	// Use this for initialization
	void Start () 
	{
		Rb = GetComponent<Rigidbody> ();
		Rb.mass=1;
		Rb.drag=0;
		Rb.angularDrag=0;
		Rb.isKinematic = true;
		Rb.useGravity=false;
	}
	
	void FixedUpdate () 
	{
		// Torque has no effect while the body is kinematic.
		Rb.AddTorque (1000,1000,1000,ForceMode.VelocityChange);

		if (!CALVILIO_Hero.bGameOver) {
			if (CALVILIO_Hero.bPickdObjCanThrow && (!btest)) {
				// Release by throw copies vel straight into the velocity.
				Rb.isKinematic = false;
				Rb.useGravity = true;
				Rb.velocity = (vel);
				btest = true;
			}

			// Release by movement pushes along dir with an impulse, unless hero animation state is
			// 2.
			if ((CALVILIO_Hero.bThrowObjMoving) && (!btest) && CALVILIO_AnimStatesCntrler.nHeroAnimState != 2) {
				Rb.isKinematic = false;
				Rb.AddForce ((dir) * fMovForce, ForceMode.Impulse);
				Rb.useGravity = true;
				btest = true;
			}
		}
	}
}
