/*
 * Bobs the object upward from its resting height while a run is active and not paused, over or
 * levelling up. The bounce time wraps to 0 after 4 seconds, which restarts the decaying hops.
 */
using UnityEngine;

public class CALVILIO_ObjBouncing : MonoBehaviour {
	
	float bounceAnimTime; 
	private float bounceTotAnimTime = 4;
	private float startY;
	private float yDiff;

	// Use this for initialization
	void Start () 
	{
		startY = transform.position.y;
	}
	public void reset()
	{
		startY = transform.position.y;
		bounceAnimTime = 0f; 
		bounceTotAnimTime = 4; 
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(CALVILIO_Hero.bStrtButton && !CALVILIO_Hero.bPauseButton && CALVILIO_Hero.bRobbingSceneFinished && !CALVILIO_Hero.bGameOver  && !CALVILIO_Hero.bLevelUp)
		{
			yDiff = sineBounce(bounceAnimTime,0.1f,0.75f,0.25f);
			// Resetting y to startY first keeps each frame's offset from adding onto the last one.
			transform.position = new Vector3(transform.position.x,startY,transform.position.z);
			transform.position = new Vector3(transform.position.x,transform.position.y + yDiff,transform.position.z);
			
			bounceAnimTime +=  Time.deltaTime;
			
			if(bounceAnimTime > bounceTotAnimTime)
			{
				bounceAnimTime = 0;
			}
		}
	}
	
	
	public float sineBounce(float t, float amplitude, float frequency, float decay)
	{
		// At t = 1/3 s: 0.1·|sin(≈π/2)|/e^0.083 ≈ 0.092 units.
		float fDampingFactor = amplitude * Mathf.Abs(Mathf.Sin(t * frequency * 3.14f * 2f)) / Mathf.Exp(t * decay);
		return fDampingFactor;
	}
}
