using UnityEngine;

public class CALVILIO_CoinRotation : MonoBehaviour {

	public float RotateSpeed = 20.0F;		//Initialized rotaion speed at editor
	
	// Update is called once per frame
	void Update () {
		// Spins only during active play; it stops while paused, before the start button, before
		// the robbing scene ends, on game over or on level up.
		if(CALVILIO_Hero.bStrtButton && !CALVILIO_Hero.bPauseButton && CALVILIO_Hero.bRobbingSceneFinished && !CALVILIO_Hero.bGameOver  && !CALVILIO_Hero.bLevelUp)
		{
			// The factor 360/60 is 6, so RotateSpeed 20 gives 120 degrees per second around the Y
			// axis.
			transform.Rotate(new Vector3(0, (RotateSpeed * Time.deltaTime * (360.0F/60.0F)), 0));
		}
	}
}
