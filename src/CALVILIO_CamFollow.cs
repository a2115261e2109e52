/*
 * Positions the main camera each LateUpdate. Until the intro, start-button and robbing-scene flags
 * all hold, it sits 0.6 behind CamIntroTarget, eases toward its height plus 0.5 and looks at
 * CamIntroLookat. Afterwards it follows a point a set path distance back through
 * CALVILIO_Hero.pCalvilioCamPos, a list shared with the hero, and trims that list; static
 * CamCurPos carries the smoothed position between frames.
 */
using UnityEngine;

public class CALVILIO_CamFollow : MonoBehaviour
{
	CALVILIO_Hero pHero;
	public  Transform camTarget;
	public GameObject CamIntroTarget;
	public Transform CamIntroLookat;
	Vector3 CamPos;
	public static Vector3 CameraStartingPos;
	public static Vector3 CamBeforePrevPos;
	public static Vector3 CamPrevPos;
	public static Vector3 CamCurPos;

	Vector3 dir_PrevToBeforePrev;
	Vector3 dir_NewToPrev;
	Vector3 camLookAt;
	Vector3 CamDir;
	float heightDamping = 2.75f;
	float fCamdistFrmTarget = 1.5f;
	float fXtraDistFrmTar = 0.25f;
	public float chec;
	void Start ()
	{
		camTarget = GameObject.FindGameObjectWithTag ("Player").transform;
		pHero = camTarget.GetComponent<CALVILIO_Hero> ();
		CamPos = Vector3.zero;
		chec = 0.9f;
	}
	void LateUpdate ()
	{
	
		if (GameIntro.bIntroOver && CALVILIO_Hero.bStrtButton && CALVILIO_Hero.bRobbingSceneFinished) {
			
			if (!camTarget)
				return;
			CamPos = FindCamPos_BasedGivenDistFrm_camTarget (fCamdistFrmTarget);
			Vector3 CurDir = new Vector3 (CamPos.x - CamCurPos.x, CamPos.y - CamCurPos.y, CamPos.z - CamCurPos.z);
			float fDist = CurDir.magnitude;
			CurDir.Normalize ();
			Vector3 NextMoveDir = new Vector3 (pHero.nextExpectedPos.x - CamCurPos.x, pHero.nextExpectedPos.y - CamCurPos.y, pHero.nextExpectedPos.z - CamCurPos.z);
			NextMoveDir.Normalize ();
			float angle = Vector3.Angle (CurDir, NextMoveDir);
			Debug.Log ("Angle: " + angle);
			// The blend of 80% toward the target point and 20% toward the hero's next position is
			// not renormalized, so when the two differ its length is below 1 and the camera closes
			// less than the full gap.
			Vector3 FinalDir = CurDir * 0.8f + NextMoveDir * 0.2f;
			CamCurPos += FinalDir * fDist;
			Camera.main.transform.position = CamCurPos + Vector3.up * 0.65f;
			Vector3 NextExpPos = pHero.nextExpectedPos;
			// The look target is raised HeroHeight above the next expected position, while the
			// camera sits 0.65 above the path point.
			Camera.main.transform.LookAt(new Vector3(NextExpPos.x,NextExpPos.y+CALVILIO_Constants.HeroHeight,NextExpPos.z));
			// Keeps entries up to the follow distance plus 25%, 1.5 + 0.375 = 1.875 units, and
			// drops older ones.
			RemovingXtraValFrmList(fCamdistFrmTarget+fCamdistFrmTarget*fXtraDistFrmTar);
		
		} else {
		
			if (!CamIntroTarget)
				return;
			float wantedHeight = CamIntroTarget.transform.position.y + 0.5f;
			float currentHeight = Camera.main.transform.position.y;
			
			currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
			Camera.main.transform.position = CamIntroTarget.transform.position;
			Camera.main.transform.position -= Vector3.forward * 0.6f;
			Camera.main.transform.position = new Vector3 (Camera.main.transform.position.x, currentHeight, Camera.main.transform.position.z);
			Camera.main.transform.LookAt (new Vector3 (CamIntroLookat.transform.position.x, chec, CamIntroLookat.transform.position.z));
		}
		
	}

	/// <summary>
	/// Returns a point one camera step from CameraPrevPos along 80% of the camera's own motion plus
	/// 20% toward the player; the 0.5 factor is undone by the normalize.
	/// </summary>
	public Vector3 FindAvgPosFrCamera (Vector3 CameraPrevPos, Vector3 CameraCurPos, Vector3 PlayerPos)
	{
		Vector3 DirCamMove = new Vector3 (CameraCurPos.x - CameraPrevPos.x, CameraCurPos.y - CameraPrevPos.y, CameraCurPos.z - CameraPrevPos.z);
		DirCamMove.Normalize ();
		Vector3 DirPlayMove = new Vector3 (PlayerPos.x - CameraPrevPos.x, PlayerPos.y - CameraPrevPos.y, PlayerPos.z - CameraPrevPos.z);
		DirPlayMove.Normalize ();
		Vector3 FinavgCamDir = (new Vector3 (DirCamMove.x * 0.8f, DirCamMove.y * 0.8f, DirCamMove.z * 0.8f) + new Vector3 (DirPlayMove.x * 0.2f, DirPlayMove.y * 0.2f, DirPlayMove.z * 0.2f)) * 0.5f;
		FinavgCamDir.Normalize ();
		Vector3 FinalCamPos = CameraPrevPos + FinavgCamDir * Vector3.Distance (CameraPrevPos, CameraCurPos);
		return FinalCamPos;
	}

	/// <summary>
	/// Sums fDistFrmLastPos from newest to oldest entry until the total reaches givenDist, then
	/// steps the remainder from that entry toward the next older one, or, at the oldest entry,
	/// along the direction from LastPos to it. With givenDist 1.5 and distances 0.6, 0.5, 0.7 the
	/// sum crosses at the third entry, leaving 1.5 - 1.1 = 0.4. If the total never reaches
	/// givenDist, CameraStartingPos is returned.
	/// </summary>
	public Vector3 FindCamPos_BasedGivenDistFrm_camTarget (float givenDist)
	{
		CALVILIO_CamPositions obj;
		float lastdist = 0;
		float RemovingdistanceVal = 0;
		Vector3 LastPos = Vector3.zero;
		Vector3 CamPos = CameraStartingPos;
		int listCountVal = CALVILIO_Hero.pCalvilioCamPos.Count;
		for (int i = listCountVal - 1; i >=0; i--) {
			obj = CALVILIO_Hero.pCalvilioCamPos [i];
			RemovingdistanceVal += obj.fDistFrmLastPos;
			if (RemovingdistanceVal < givenDist) {
				lastdist = RemovingdistanceVal;
				LastPos = obj.centerPosition;

			} else {
				float remainingdist = givenDist - lastdist;
		
				if (obj.bMovingBetweenPath == false && pHero.PlayerObj.bMovingFinishdInPath==false) {
					Vector3 CenterPosition = obj.centerPosition;
					Vector3 halfDistPos;
					int NxtId = i - 1;
					if (NxtId >= 0) {
						halfDistPos = CALVILIO_Hero.pCalvilioCamPos [NxtId].centerPosition;
					} else {
						halfDistPos = CenterPosition;
						CenterPosition = LastPos;
					}
				
					Vector3 DirNext = new Vector3 (halfDistPos.x - CenterPosition.x, halfDistPos.y - CenterPosition.y, halfDistPos.z - CenterPosition.z);
					DirNext.Normalize ();
					CamPos = obj.centerPosition + DirNext * remainingdist;
					
					Vector3 MoveDirToRight = Vector3.Cross (DirNext, Vector3.up);
					// Cross(DirNext, up) gives the horizontal perpendicular for the lane offset;
					// the MovingPosition branch below adds no offset.
					CamPos += MoveDirToRight * pHero.offset_Laneoffset;
				
					break;
				} else {
					Vector3 CenterPosition = obj.MovingPosition;
					Vector3 halfDistPos;
					int NxtId = i - 1;
					if (NxtId >= 0) {
						halfDistPos = CALVILIO_Hero.pCalvilioCamPos [NxtId].MovingPosition;
					} else {
						halfDistPos = CenterPosition;
						CenterPosition = LastPos;
					}
					
					Vector3 DirNext = new Vector3 (halfDistPos.x - CenterPosition.x, halfDistPos.y - CenterPosition.y, halfDistPos.z - CenterPosition.z);
					DirNext.Normalize ();
					CamPos =obj.MovingPosition+ DirNext * remainingdist;
					break;
				}
			}
		}
		return CamPos;
	}
	/// <summary>
	/// Removes each entry, walking newest to oldest, once the running distance sum exceeds
	/// GivenDist; walking downward means RemoveAt only shifts entries already visited.
	/// </summary>
	public void RemovingXtraValFrmList (float GivenDist)
	{
		CALVILIO_CamPositions obj;
		float RemovingdistanceVal = 0;
		int listCountVal = CALVILIO_Hero.pCalvilioCamPos.Count;
		for (int i = listCountVal - 1; i >=0; i--) {
			obj = CALVILIO_Hero.pCalvilioCamPos [i];
			RemovingdistanceVal += obj.fDistFrmLastPos;
			if (RemovingdistanceVal > GivenDist) {
					
				CALVILIO_Hero.pCalvilioCamPos.RemoveAt(i);

			} 
		}
	}
}
