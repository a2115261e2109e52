/*
 * Holds a rigidbody frozen until a static CALVILIO_Hero flag launches it: bkickObjFly sets
 * velocity vel plus spin, bKickObjMoving pushes along dir unless the hero is dead. Nothing runs
 * after game over.
 */
using UnityEngine;

public class CALVILIO_KickObjects : MonoBehaviour {

	public  Rigidbody Rb;
	public float fForce;
	public float fMovForce  = 1.5f;
	public Vector3 dir;
	public Vector3 vel;

	/// <summary>
	/// Set on the first launch, so each body is launched at most once, by whichever flag comes
	/// first.
	/// </summary>
	private bool btest;    
	
	void Start () {		
		Rb = GetComponent<Rigidbody>();
		Rb.mass = 1f;
		Rb.drag = 0f;
		Rb.angularDrag = 0f;
		Rb.isKinematic = true;
		Rb.useGravity = false;
		Rb.collisionDetectionMode = CollisionDetectionMode.Discrete;
	}

	void FixedUpdate()
	{
		if (!CALVILIO_Hero.bGameOver) 
		{
			if (CALVILIO_Hero.bkickObjFly && btest == false) 
			{
				Rb.isKinematic = false;
				Rb.useGravity = true;
				btest = true;
				Rb.velocity = vel;
				Rb.AddTorque (vel / 2);
			}
			
			if (CALVILIO_Hero.bKickObjMoving) 
			{
				if (btest == false) 
				{
					if (CALVILIO_AnimStatesCntrler.nHeroAnimState != (int)CALVILIO_Constants.HeroAnimationState.DEAD) 
					{
						Rb.isKinematic = false;
						Rb.AddForce (dir * fMovForce, ForceMode.Impulse);
						Rb.useGravity = true;
						btest = true;
					}
				}
			}
		}
	}	
}
