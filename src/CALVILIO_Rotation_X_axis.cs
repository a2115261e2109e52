/*
 * Spins the object about its local Z axis every frame, but only while five static flags on
 * CALVILIO_Hero allow it.
 */
using UnityEngine;

public class CALVILIO_Rotation_X_axis : MonoBehaviour {
	public float RotateSpeed= 30f;
	

	private void Update () {
		if (CALVILIO_Hero.bStrtButton && !CALVILIO_Hero.bPauseButton && CALVILIO_Hero.bRobbingSceneFinished && !CALVILIO_Hero.bGameOver && !CALVILIO_Hero.bLevelUp)
			transform.Rotate (new Vector3(0, 0, RotateSpeed * Time.deltaTime*8), Space.Self);
	}
}
