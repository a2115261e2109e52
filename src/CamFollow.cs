/*
 * Places and aims the main camera each frame, either behind the object tagged Player during play
 * or behind a created intro object before play. initCamFollow must run first. It finds the target,
 * creates the intro object carrying GameIntro, and seeds the smoothing state that _LateUpdate
 * reads and rewrites every frame: previous position, previous look direction and average yaw.
 * During play the camera trails the target's yaw, blends its look point with the last look
 * direction, then yaws further toward a point ahead on the hero's path. Before play it sits behind
 * the intro object, looking at a fixed path point.
 */
using UnityEngine;
using System;

public class CamFollow
{
	public Transform camTarget;
	/** distance bw cam and target**/
	public float CamdistFrmTarget;
	public float CamheightFrmGround;
	public float heightToAddinLookAt;

	// The camera follows the object assigned here during the intro
	public GameObject _Go_CamIntro;

	public Vector3 CamCurPos;

	public CALVILIO_Hero pHero;
    Vector3 [] NeededPos ;

	float lookAtTotDistFrmTarget;
	Vector3 tempLookat;
	bool bMovingBtwPaths;
	public Vector3 camPrevDir_Lookat;
	public Vector3 camPrevDir_Pos;

	public void initCamFollow()
	{
		  
		// Needs an object tagged "Player" that carries CALVILIO_Hero; without one, reading
		// transform throws.
		camTarget = GameObject.FindGameObjectWithTag("Player").transform;
		pHero = camTarget.GetComponent<CALVILIO_Hero>();

		_Go_CamIntro=new GameObject();
		_Go_CamIntro.name=CALVILIO_Constants.CamIntroTarget;
		_Go_CamIntro.AddComponent(typeof(GameIntro));

		lookAtTotDistFrmTarget=3.0f;
		CamdistFrmTarget=1.0f;
		CamheightFrmGround = 0.45f;
		heightToAddinLookAt=0.3f;
		bMovingBtwPaths=false;

		// The first look direction is the unit vector from the camera to the target, and each
		// follow frame blends part of its look point along it.
		camPrevDir_Lookat = new Vector3 (camTarget.position.x - Camera.main.transform.position.x,camTarget.position.y - Camera.main.transform.position.y ,camTarget.position.z - Camera.main.transform.position.z);
		camPrevDir_Lookat.Normalize ();


		NeededPos=new Vector3[6];


		// The starting yaw is three quarters of the way from the camera's yaw to the target's yaw.
		currentRotation = Quaternion.Euler( 0,  Mathf.LerpAngle( Camera.main.transform.eulerAngles.y, camTarget.eulerAngles.y, 0.75f ), 0);


		mCamPrevPos = Camera.main.transform.position;
		fAvgAngleToRotate = fAngleNeedtoRotate = 0.0f;
		fCamAvgFluct = 0.0f;
		pAnim = new CALVILIO_Animator ();

	}
	public Quaternion currentRotation;
	public float fAngleNeedtoRotate;
	public float fAvgAngleToRotate;
	public float fCamAvgFluct;
	public Vector3 mCamPrevPos;
	public CALVILIO_Animator pAnim;
	public void _LateUpdate()
	{
		// Follow mode needs the intro, start button and robbing scene all finished; otherwise the
		// else branch frames the intro.
		if (GameIntro.bIntroOver && CALVILIO_Hero.bStrtButton&& CALVILIO_Hero.bRobbingSceneFinished)
		{
			// Holds the camera still while paused, and after game over unless the hero animation
			// state is 8 or a level up is under way.
			if (camTarget == null || CALVILIO_Hero.bPauseButton ||(CALVILIO_Hero.bGameOver && CALVILIO_AnimStatesCntrler.nHeroAnimState != 8&& !CALVILIO_Hero.bLevelUp))
				return;



			// Yaw moves 10% of the way to the target's yaw each frame, e.g. camera at 0° and
			// target at 40° gives 4°.
			currentRotation = Quaternion.Euler( 0,  Mathf.LerpAngle( Camera.main.transform.eulerAngles.y, camTarget.eulerAngles.y, 0.1f ), 0);
			CamCurPos = camTarget.position-currentRotation*Vector3.forward*CamdistFrmTarget;
			// Keeps 80% of the new position and 20% of last frame's; the camera's height ignores
			// CamCurPos.y and is rebuilt from the target's y.
			CamCurPos = CamCurPos*0.8f+mCamPrevPos*0.2f;
			Camera.main.transform.position = new Vector3(CamCurPos.x,camTarget.position.y+CamheightFrmGround+CALVILIO_Constants.fDist_GroundTo_HeroHead*0.75f,CamCurPos.z);
			mCamPrevPos = CamCurPos;

			tempLookat = camTarget.position;
			float fDistFrmCam = Vector3.Distance(CamCurPos,tempLookat);
			// Point at the same distance along last frame's look direction; taking 5% of it and
			// 95% of the target keeps the aim from snapping when the target turns.
			Vector3 newTarget = CamCurPos + camPrevDir_Lookat*fDistFrmCam;
			tempLookat = newTarget*0.05f + tempLookat*0.95f;
			Camera.main.transform.LookAt(new Vector3(tempLookat.x,tempLookat.y+heightToAddinLookAt+CALVILIO_Constants.fDist_GroundTo_HeroHead,tempLookat.z));
			// Stored without the head-height lift added in LookAt, for next frame's blend.
			camPrevDir_Lookat = new Vector3 (tempLookat.x - CamCurPos.x,tempLookat.y - CamCurPos.y,tempLookat.z - CamCurPos.z);
			camPrevDir_Lookat.Normalize ();
			fAngleNeedtoRotate = 0.0f;
			// Lookahead applies only once the hero is more than CamdistFrmTarget+1.25 into the
			// segment and more than lookAtTotDistFrmTarget (3) from the current path's end;
			// otherwise the wanted angle stays 0 and the average decays toward 0.
			if (pHero.PlayerObj.fDistFrmStrtPnt > CamdistFrmTarget+1.25&&pHero.PlayerObj.pathLength[pHero.PlayerObj.currentPathIndex] - pHero.PlayerObj.fDistFrmStrtPnt > lookAtTotDistFrmTarget)
			{
				NeededPos=pHero.PlayerObj.findPos_FrmGivenDatas(pHero.PlayerObj.currentPathIndex,
				                                               pHero.PlayerObj.currentPoint,
				                                               pHero.fDistBw2Points + lookAtTotDistFrmTarget,
				                                               pHero.PlayerObj.bTraverseReverse,
				                                               ref bMovingBtwPaths,
				                                               0
				                                               );
				// Crossing this path direction with up gives a sideways vector that shifts the
				// curve point by the hero's lane offset.
				Vector3 g_castline = new Vector3(NeededPos[0].x-NeededPos[1].x,NeededPos[0].y-NeededPos[1].y,
				                                 NeededPos[0].z-NeededPos[1].z);
				g_castline.Normalize();
				Vector3 vec;
				vec = Vector3.Cross(Vector3.up,g_castline);

				tempLookat = pHero.PlayerObj.CurvePoints(NeededPos[1],NeededPos[2],NeededPos[3],NeededPos[4],
				                                         Vector3.Distance(NeededPos[0],NeededPos[2]))+vec*pHero.offset_Laneoffset;


				//angle bw Vectors
				Vector3 v_source = Vector3.ProjectOnPlane(CamCurPos,Vector3.up);
				Vector3 v_dest = Vector3.ProjectOnPlane(camTarget.transform.position,Vector3.up);
				Vector3 v_dest2 = Vector3.ProjectOnPlane(tempLookat,Vector3.up);

				// Both directions start at the camera in the horizontal plane, one to the target
				// and one to the lookahead point; their angle is the extra yaw needed to face
				// ahead.
				Vector3 v_source_Dest = v_dest-v_source;
				v_source_Dest.Normalize();
				Vector3 v_source_Dest2 = v_dest2 - v_source;
				v_source_Dest2.Normalize();


				fAngleNeedtoRotate = Vector3.Angle(v_source_Dest,v_source_Dest2);

				//to knw is angle clock or anti-clockwise
				Vector3 v_isclock_or_anticlock = Vector3.Cross(v_source_Dest,v_source_Dest2);
				float angle_Plane = Vector3.Angle(v_isclock_or_anticlock,Vector3.up);
				if(angle_Plane >= 90.0f)
					fAngleNeedtoRotate = -fAngleNeedtoRotate;
			}
			// Caps only rises: the wanted angle may exceed the average by at most 3°, e.g. average
			// 1° and wanted 10° becomes 4°; drops are not capped.
			if(fAngleNeedtoRotate-fAvgAngleToRotate > 3.0f)
				fAngleNeedtoRotate = fAvgAngleToRotate+3.0f;
			// Running average weighting the new angle 4%, e.g. average 0° and wanted 3° gives
			// 0.12°.
			fAvgAngleToRotate =  fAvgAngleToRotate*0.96f + fAngleNeedtoRotate*0.04f;
			// Applied after LookAt so the extra yaw adds to this frame's aim instead of being
			// overwritten.
			Camera.main.transform.Rotate(Vector3.up,fAvgAngleToRotate);


		}
		else
		{
			if(_Go_CamIntro==null)
				return;
			
			Camera.main.transform.position = _Go_CamIntro.transform.position;

			// Offset is along world -Z, not the intro object's facing.
			Camera.main.transform.position-=Vector3.forward* CamdistFrmTarget;
			
			if(CALVILIO_Hero.bCamStartFollow == false)
			{
				Camera.main.transform.position = new Vector3(Camera.main.transform.position.x,0.6f ,Camera.main.transform.position.z);
				Camera.main.transform.LookAt(new Vector3(pHero.PlayerObj.pointPos[25,1,0],0.65f,pHero.PlayerObj.pointPos[25,1,2]));
			}
			else
			{
				// fTime_CamJoint grows by frame time and is clamped at 0.5, so the values passed
				// to Linear_ease stop changing once it reaches 0.5.
				Camera.main.transform.position = new Vector3(Camera.main.transform.position.x,CALVILIO_EaseFunction.Linear_ease(CALVILIO_Hero.fTime_CamJoint,0.6f,0.8f,0.5f) ,Camera.main.transform.position.z);
				Camera.main.transform.LookAt(new Vector3(pHero.PlayerObj.pointPos[25,1,0],CALVILIO_EaseFunction.Linear_ease(CALVILIO_Hero.fTime_CamJoint,0.65f,0.778f,0.5f),pHero.PlayerObj.pointPos[25,1,2]));
				CALVILIO_Hero.fTime_CamJoint += Time.deltaTime;
				if(CALVILIO_Hero.fTime_CamJoint > 0.5f)
					CALVILIO_Hero.fTime_CamJoint = 0.5f;
			}
			// Seeds the smoothing state so the first follow frame blends from the intro camera
			// position and looks along +Z.
			mCamPrevPos = Camera.main.transform.position;
			camPrevDir_Lookat =  new Vector3 (0.0f,0.0f,1.0f);
		}
	}
	

}
