/*
 * Moves the map screen camera along a looping chain of waypoints loaded from "Info/MapPoint",
 * first as an opening glide toward the chosen level and then by vertical swipes with a decaying
 * fling. CALVILIO_GameView.pMapObj.fCameraTravesDistance tracks progress as whole laps of
 * fCameraTravesTotalDistance plus distance into the current lap, and button indices are derived
 * from it. setCameraStartPos must run before checkLateUpdate, the per-frame entry. idx is the
 * waypoint the camera is leaving and camMoveDist how far along the segment to idx+1 it is.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

public class MapLevelCamMove
{
	bool TestingEnable;

	List<GameObject> testObj;
	int nUnlockedLevel;
	int idx = 0, prevIdx = 0, cameraStartIdx;
	int _idx = 0;

	List<Vector3> cameraPosList;
	List<Vector3> tmpCameraPosList;
	CALVILIO_File fileObj;

	float velocityFact = 0f, ftouchVelocityFact = 0f;

	float touchBegenY, touchEndY, touchDistance,prevTouchY,pPrevY;
	float fTimeDiff, fStartTime, fEndTime;
	public static bool bMapScreenStartAnim;

	int testPara;


	float camMoveDist ;
	
	public MapLevelCamMove():base()
	{
		bMapScreenStartAnim = true;
		velocityFact = 0f;
		ftouchVelocityFact = 0f;

		fileObj = new CALVILIO_File();
		List<string> data = fileObj.readFile ("Info/MapPoint");

		cameraPosList = new List<Vector3> ();
		tmpCameraPosList = new List<Vector3> ();

		// Each record is four tokens; the first three are parsed as x, y, z with the invariant
		// culture, so a decimal point parses the same under any locale, and the fourth is skipped.
		for (int i=0; i<=data.Count-3; i+=4) {
			cameraPosList.Add(new Vector3(float.Parse(data[i], CultureInfo.InvariantCulture), float.Parse(data[i+1], CultureInfo.InvariantCulture), float.Parse(data[i+2], CultureInfo.InvariantCulture)));
		}

		for (int i=cameraPosList.Count-3; i<cameraPosList.Count; i++) {
			tmpCameraPosList.Add(cameraPosList[i]);
		}
	}

	/// <summary>
	/// Places the camera 4 waypoints before the clicked button's position when the clicked id
	/// modulo 200 exceeds 3, else 3 before, reduced into one lap: with Count-1 = 50, a start of 57
	/// gives idx 7, and a zero or negative result gives 0.
	/// </summary>
	public void setCameraStartPos()
	{
		idx 			= 0; 
		_idx 			= 0;
		velocityFact	= 0.0f;

		CALVILIO_GameView.pMapObj.nClickedBtnId = CALVILIO_GameView.pMapObj.getCurrentClickedBtnPosIdx();
		
		if(CALVILIO_GameView.pMapObj.nClickedBtnId == 0){
			CALVILIO_GameView.pMapObj.nClickedBtnId = CALVILIO_GameView.pMapObj.nBtnUnlockedCnt;
		}

		CALVILIO_GameView.pMapObj.direction  = 1f;
		ftouchVelocityFact 				= 0.75f;
		bMapScreenStartAnim 			= true;

		if(CALVILIO_GameView.pMapObj.getButtonClickedId()%200 > 3){
			cameraStartIdx = CALVILIO_GameView.pMapObj.getCurrentClickedBtnPosIdx() - 4;
		} else {
			cameraStartIdx = CALVILIO_GameView.pMapObj.getCurrentClickedBtnPosIdx() - 3;
		}
		
		if(cameraStartIdx % (cameraPosList.Count-1) > 0) {
			idx	= cameraStartIdx % (cameraPosList.Count-1);
		} else {
			idx = 0;
		}

		prevIdx	= idx;

		updateTravesDistance ();

		nUnlockedLevel = CALVILIO_GameView.pMapObj.getUnlockedLevel();

		Camera.main.rect = new Rect (0f, 0f, 8f, 1f);
		Camera.main.transform.position = cameraPosList[idx];
		Camera.main.transform.position += Vector3.up; 

		int _n = idx+2;

		if(_n > cameraPosList.Count-1) {
			_n %= cameraPosList.Count-1;
		}

		if (_n == 2) {
			Camera.main.transform.LookAt (new Vector3 (cameraPosList[_n].x, cameraPosList[_n].y+1f, cameraPosList[_n].z));
		} else {
			Camera.main.transform.LookAt(cameraPosList[_n]);
		}

		CALVILIO_GameView.pMapObj.processPlaceObjectsDetails ();
	}

	/// <summary>
	/// Rebuilds fCameraTravesDistance from scratch: segment lengths from waypoint 0 up to idx, plus
	/// one lap length per completed lap, where laps = (clicked position index - 3) / (Count - 1) in
	/// integer division; with Count-1 = 50 and index 108, 105 / 50 adds 2 laps.
	/// </summary>
	public void updateTravesDistance()
	{

		CALVILIO_GameView.pMapObj.fCameraTravesDistance = 0;

		if(idx != 0) {
			for (int i=0; i<idx; i++) {
				CALVILIO_GameView.pMapObj.fCameraTravesDistance += Vector3.Distance( cameraPosList[i], cameraPosList[i+1] ) ;
			}
		}

		int val = (CALVILIO_GameView.pMapObj.getCurrentClickedBtnPosIdx() -3) / (cameraPosList.Count-1);
		
		CALVILIO_GameView.pMapObj.fCameraTravesDistance += val * CALVILIO_GameView.pMapObj.fCameraTravesTotalDistance;
	}

	public void checkLateUpdate() {
		if(MapLevelCamMove.bMapScreenStartAnim == true){
			moveCameraToMapPoint();
		} else {

			if(CALVILIO_GameView.bMapButtonAnim == false){
				checkLateUpdateTouchPos();
			}
		}
	}

	/// <summary>
	/// On a reversal of swipe direction the swipe origin moves to the turning point, so
	/// touchDistance changes sign at once rather than after the finger retraces its earlier
	/// movement.
	/// </summary>
	void switchSwipeDirection( float currY ) {

		//Change Direction 
		float cDir = prevTouchY - pPrevY;

		if (cDir > 0 && currY < prevTouchY) {
			touchBegenY = prevTouchY;
		}

		if (cDir < 0 && currY > prevTouchY) {
			touchBegenY = prevTouchY;
		}
		pPrevY=prevTouchY;
	}

	void checkLateUpdateTouchPos()
	{

		//Touch based Input
		foreach (Touch t in Input.touches) {
			if(t.phase == TouchPhase.Began) {
				velocityFact  = 0f;
				fStartTime    = Time.time;
				touchBegenY   = Screen.height-Input.mousePosition.y;
				pPrevY=prevTouchY = touchBegenY;
			} 
			
			if(t.phase == TouchPhase.Moved) {

				float currY = Screen.height-t.position.y;

				if (prevTouchY != currY) {
					touchDistance = touchBegenY - currY;
					findCameraMovePos (touchDistance);
					switchSwipeDirection (currY);
				}
				prevTouchY = currY;

			}

			if(t.phase == TouchPhase.Ended) {
				fEndTime 		= Time.time;
				touchEndY 		= Screen.height-Input.mousePosition.y;
				touchDistance	= touchBegenY - touchEndY;
				fTimeDiff		= fEndTime - fStartTime;
				
				velocityFact	= 0.75f;
				setVelocityForTouchDistance();
			}


		}//Touch Based loop ends here


		// After release the fling keeps moving the camera each frame until
		// findCameraMovePosVelocity has lowered velocityFact, by 0.018 per call, to zero or below.
		if(velocityFact > 0) {
			findCameraMovePosVelocity(touchDistance);
		}

		if(TestingEnable ==  true) {
			checkTraves();
		}

		setCameTraveDistance(touchDistance);

	}

	/// <summary>
	/// Adjusts progress by the length between prevIdx and idx only when idx changed: a negative
	/// swipe distance adds it and a positive one subtracts it, whichever way idx moved. The total
	/// is clamped at 0 and prevIdx updated so each change is counted once.
	/// </summary>
	void setCameTraveDistance(float dist) {

		if ( CALVILIO_GameView.pMapObj.fCameraTravesDistance < 0	) {
			return;
		}

		if(dist == 0) {
			return;
		}

		if(idx == prevIdx){
			return;
		}

		if(idx > prevIdx) {
			if(dist < 0) {
				CALVILIO_GameView.pMapObj.fCameraTravesDistance += Vector3.Distance( cameraPosList[prevIdx], cameraPosList[idx] );
			} else if(dist > 0) {
				CALVILIO_GameView.pMapObj.fCameraTravesDistance -= Vector3.Distance( cameraPosList[prevIdx], cameraPosList[idx] );
			}
		} else if(idx < prevIdx) {
			if(dist < 0) {
				CALVILIO_GameView.pMapObj.fCameraTravesDistance += Vector3.Distance( cameraPosList[prevIdx], cameraPosList[idx] );
			} else if(dist > 0) {
				CALVILIO_GameView.pMapObj.fCameraTravesDistance -= Vector3.Distance( cameraPosList[prevIdx], cameraPosList[idx] );
			}
		}
		
		if(CALVILIO_GameView.pMapObj.fCameraTravesDistance < 0 ) {
			CALVILIO_GameView.pMapObj.fCameraTravesDistance = 0;
		}

		CALVILIO_GameView.pMapObj.processPlaceObjectsDetails ();

		prevIdx = idx;
	}

	/// <summary>
	/// Fling speed is swipe length as a fraction of screen height per second, times 0.75, capped at
	/// 2: half the screen in 0.25 s gives 0.5 / 0.25 * 0.75 = 1.5.
	/// </summary>
	void setVelocityForTouchDistance()
	{
		velocityFact = Mathf.Abs( ( touchDistance / Screen.height ) / fTimeDiff )*0.75f;
		if(velocityFact > 2) {
			velocityFact = 2;
		}
	}


	void checkTraves() {

		foreach (Touch t in Input.touches) {
			if(t.phase == TouchPhase.Moved) {
				if(touchBegenY - (Screen.height-t.position.y) < 0) {
					testPara = -1;
				} 
				
				if(touchBegenY - (Screen.height-t.position.y) > 0) {
					testPara = 1;
				} 
				
				if(touchBegenY - (Screen.height-t.position.y) == 0) {
					testPara = 0;
				}
			}
		}

		ftouchVelocityFact = 1.5f;

		findCameraMovePos(testPara);

	}

	/// <summary>
	/// Button index = completed laps * (Count-1) + first segment whose cumulative end reaches the
	/// distance into the lap + 1. With Count-1 = 50, 10-unit segments, lap 100 and distance 230: 2
	/// laps, remainder 30 reached at segment 2, giving 2 + 1 + 100 = 103. If no segment reaches the
	/// remainder, the segment term is 0.
	/// </summary>
	public int getCurrButtonIndex() {

		int n =(int)( CALVILIO_GameView.pMapObj.fCameraTravesDistance / CALVILIO_GameView.pMapObj.fCameraTravesTotalDistance);

		if(n<0) {
			n = 0;
		}

		double traves_mod = CALVILIO_GameView.pMapObj.fCameraTravesDistance % CALVILIO_GameView.pMapObj.fCameraTravesTotalDistance;

		double tmpVal = 0;

		int j =0;

		for (int i=0; i<cameraPosList.Count-1; i++) {
			tmpVal += Vector3.Distance( cameraPosList[i], cameraPosList[i+1] ) ;
			if(tmpVal >= traves_mod) {
				j = i;
				break;
			}
		}

		if(j == (199)) {
			n--;
		}

		return j+ 1 +  n * (cameraPosList.Count-1);

	}

	void findCameraMovePosVelocity(float _distance)
	{

		if(CALVILIO_GameView.pMapObj.bButtonClick == true) {
			return;
		}

		if(_distance == 0) {
			return;
		}

		if(_distance < 0 && getCurrButtonIndex() >= nUnlockedLevel-1 ) {
			MapLevelCamMove.bMapScreenStartAnim = false;
			return;
		}


		Vector3 vTravLocTmp = cameraPosList[idx];
		Vector3 vTravLocTrg = cameraPosList[idx+1];

		float f = Vector3.Distance(vTravLocTmp, vTravLocTrg);

		// Step per call is 0.1 * (segment length * deltaTime + velocityFact): a 2-unit segment at
		// 60 fps with velocityFact 1.5 moves about 0.1 * (0.033 + 1.5) ≈ 0.153.
		float delta = (f * Time.deltaTime)+velocityFact; 

		velocityFact = velocityFact - 0.018f ;

		// Positive distance walks backward: when camMoveDist reaches 0 idx steps back and the
		// overshoot carries into the previous segment; moving forward past a segment end advances
		// idx, or wraps it to 0 from Count-2, carrying the overshoot the same way.
		if(_distance > 0) {
			camMoveDist -= (0.1f * delta);

			if(camMoveDist <=0 ) {
				if(idx > 0) {
					idx--;

					CALVILIO_GameView.pMapObj.direction = -1.0f;
					vTravLocTmp = cameraPosList[idx];
					vTravLocTrg = cameraPosList[idx+1];
					
					camMoveDist = Vector3.Distance(vTravLocTmp, vTravLocTrg) + camMoveDist;

				} else if(idx == 0 && CALVILIO_GameView.pMapObj.fCameraTravesDistance > 0 && getCurrButtonIndex() >1) {
					idx = 199;
					
					vTravLocTmp = cameraPosList[idx];
					vTravLocTrg = cameraPosList[idx+1];
					
					camMoveDist = Vector3.Distance(vTravLocTmp, vTravLocTrg) + camMoveDist;
				} else {
					camMoveDist = 0;
				}
			}
		} else {
			camMoveDist += (0.1f * delta);

			if(camMoveDist > f) {
				if(idx < cameraPosList.Count-2) {
					idx++;
					CALVILIO_GameView.pMapObj.direction = 1.0f;

				} else {
					idx = 0;
				}

				camMoveDist = camMoveDist - Vector3.Distance(vTravLocTmp, vTravLocTrg);
			}
			

			vTravLocTmp = cameraPosList[idx];
			vTravLocTrg = cameraPosList[idx+1];
		}

		Vector3 d_locDir = vTravLocTrg - vTravLocTmp;
		d_locDir.Normalize();
		
		resetCameraPos( vTravLocTmp + (d_locDir*camMoveDist ) );
	}

	/// <summary>
	/// Same stepping as findCameraMovePosVelocity at the constant speed ftouchVelocityFact, but
	/// first it may end the opening glide: a forward move beyond the last unlocked level, or
	/// reaching the clicked id during the glide, clears bMapScreenStartAnim and returns without
	/// moving.
	/// </summary>
	void findCameraMovePos(float _distance)
	{

		if(CALVILIO_GameView.pMapObj.bButtonClick == true) {
			return;
		}

		if(_distance == 0) {
			return;
		}

		if( (_distance < 0 && getCurrButtonIndex() >= nUnlockedLevel-1 ) ||
		    ( getCurrButtonIndex() == CALVILIO_GameView.pMapObj.getButtonClickedId() && MapLevelCamMove.bMapScreenStartAnim == true
		     ) ) {
			MapLevelCamMove.bMapScreenStartAnim = false;
			return;
		}

		int di = (int)( CALVILIO_GameView.pMapObj.fCameraTravesDistance / CALVILIO_GameView.pMapObj.fCameraTravesTotalDistance);

		if(di == 0) {
			if(CALVILIO_GameView.pMapObj.getButtonClickedId() == 1 && idx+1 == CALVILIO_GameView.pMapObj.getButtonClickedId() &&
			   MapLevelCamMove.bMapScreenStartAnim == true) {
				MapLevelCamMove.bMapScreenStartAnim = false;
			} else if(CALVILIO_GameView.pMapObj.getButtonClickedId() == 2 && idx+1 == CALVILIO_GameView.pMapObj.getButtonClickedId() &&
			          MapLevelCamMove.bMapScreenStartAnim == true) {
				MapLevelCamMove.bMapScreenStartAnim = false;
			}
		}

		if(idx+1 + (2*(di+1)) * 100 == CALVILIO_GameView.pMapObj.getButtonClickedId() && MapLevelCamMove.bMapScreenStartAnim == true) {
			MapLevelCamMove.bMapScreenStartAnim = false;
		} else if(idx == 1 && CALVILIO_GameView.pMapObj.getCurrentClickedBtnPosIdx() == (idx+2) + (2 *di * 100) ) {
			MapLevelCamMove.bMapScreenStartAnim = false;
		}




		Vector3 vTravLocTmp = cameraPosList[idx];
		Vector3 vTravLocTrg = cameraPosList[idx+1];

		float f = Vector3.Distance(vTravLocTmp, vTravLocTrg);

		float delta = (f * Time.deltaTime)+ftouchVelocityFact; 
		
		if(_distance > 0) {

			camMoveDist -= (0.1f * delta);
			
			if(camMoveDist <=0 ) {
				if(idx > 0) {
					idx--;

					CALVILIO_GameView.pMapObj.direction = -1.0f;
					vTravLocTmp = cameraPosList[idx];
					vTravLocTrg = cameraPosList[idx+1];
					
					camMoveDist = Vector3.Distance(vTravLocTmp, vTravLocTrg) + camMoveDist;
				} else if(idx == 0 && CALVILIO_GameView.pMapObj.fCameraTravesDistance > 0) {
					idx = 199;
					vTravLocTmp = cameraPosList[idx];
					vTravLocTrg = cameraPosList[idx+1];
					
					camMoveDist = Vector3.Distance(vTravLocTmp, vTravLocTrg) + camMoveDist;
				} else {
					camMoveDist = 0;
				}
			}
		} else {
			camMoveDist += (0.1f * delta);

			if(camMoveDist > f) {
				if(idx < cameraPosList.Count-2) {
					idx++;
					CALVILIO_GameView.pMapObj.direction = 1.0f;
				} else {
					idx = 0;
				}

				camMoveDist = camMoveDist - Vector3.Distance(vTravLocTmp, vTravLocTrg);
			}
			
			vTravLocTmp = cameraPosList[idx];
			vTravLocTrg = cameraPosList[idx+1];
		}


		Vector3 d_locDir = vTravLocTrg - vTravLocTmp;
		d_locDir.Normalize();

		resetCameraPos( vTravLocTmp + (d_locDir*camMoveDist ) );
	}

	/// <summary>
	/// Slides along the straight line from waypoint 0 to waypoint 3 at the touch speed minus 0.5,
	/// without changing idx.
	/// </summary>
	void moveCameraFromImg(float _distance)
	{

		
		if(CALVILIO_GameView.pMapObj.bButtonClick == true) {
			return;
		}
		
		if(_distance == 0) {
			return;
		}

		int n = (int)( CALVILIO_GameView.pMapObj.fCameraTravesDistance / CALVILIO_GameView.pMapObj.fCameraTravesTotalDistance);


		if(idx+1 + (2*(n+1)) * 100 == CALVILIO_GameView.pMapObj.getCurrentClickedBtnPosIdx() && MapLevelCamMove.bMapScreenStartAnim == true) {
			MapLevelCamMove.bMapScreenStartAnim = false;
		}


		Vector3 vTravLocTmp = cameraPosList[0];
		Vector3 vTravLocTrg = cameraPosList[3];
		
		float f = Vector3.Distance(vTravLocTmp, vTravLocTrg);
		
		float delta = (f * Time.deltaTime)+ftouchVelocityFact-0.5f; 
		
		camMoveDist += (0.1f * delta);
		
		vTravLocTmp = cameraPosList[0];
		vTravLocTrg = cameraPosList[3];
		
		
		Vector3 d_locDir = vTravLocTrg - vTravLocTmp;
		d_locDir.Normalize();
		
		resetCameraPos( vTravLocTmp + (d_locDir*camMoveDist ) );
	}


	void findCameraPosForImagin(  )
	{

		
		Vector3 vTravLocTmp = tmpCameraPosList[_idx];
		Vector3 vTravLocTrg = tmpCameraPosList[_idx+1];
		
		float f = Vector3.Distance(vTravLocTmp, vTravLocTrg);
		
		float delta = (f * Time.deltaTime)+0.6f; 

		camMoveDist += (0.1f * delta);
		
		if(camMoveDist > f) {
			if(_idx < tmpCameraPosList.Count-1) {
				_idx++;
			}
			
			camMoveDist = camMoveDist - Vector3.Distance(vTravLocTmp, vTravLocTrg);
		}
		vTravLocTmp = tmpCameraPosList[_idx];
		
		if(_idx<tmpCameraPosList.Count-1) {
			vTravLocTrg = tmpCameraPosList[_idx+1];
		} else {
			vTravLocTrg = cameraPosList[idx];
		}
		
		Vector3 d_locDir = vTravLocTrg - vTravLocTmp;
		d_locDir.Normalize();

		resetCameraPos( vTravLocTmp + (d_locDir*camMoveDist ) );
	}

	/// <summary>
	/// The camera sits 1 unit above the path point and turns 3.25 * smoothDeltaTime of the way
	/// toward getCameraLookAtPos each call, so its facing lags its position.
	/// </summary>
	void resetCameraPos(Vector3 camPos)
	{
		Camera.main.transform.position = camPos;
		Camera.main.transform.position += Vector3.up;
		
		Camera.main.transform.rotation = Quaternion.Slerp (Camera.main.transform.rotation, 
		                                                   Quaternion.LookRotation (getCameraLookAtPos () - Camera.main.transform.position), 
		                                                   3.25f * Time.smoothDeltaTime);
	}

	/// <summary>
	/// Aims three waypoints ahead of idx, with Count-3 mapping to 0, Count-2 to 1 and anything past
	/// Count-2 to 0; when moving backward it aims at idx+1. The point returned lies camMoveDist
	/// from the camera along that direction, or 1 unit when camMoveDist is 0.
	/// </summary>
	Vector3 getCameraLookAtPos()
	{
		int _nVal = 0;
		if (idx == cameraPosList.Count-3) {
			_nVal = 0;
		} else if(idx == cameraPosList.Count-2){
			_nVal = 1;
		} else {
			_nVal = idx+3;
		}
		
		if ( _nVal > cameraPosList.Count-2 ){
			_nVal = 0;
		}
		
		if(CALVILIO_GameView.pMapObj.direction == -1.0f) {
			_nVal = idx + 1;
		}
		
		Vector3 vDir = cameraPosList[_nVal] + Vector3.up - Camera.main.transform.position;
		vDir.Normalize();
		
		if (camMoveDist != 0) {
			vDir *= camMoveDist;
		}
		
		return Camera.main.transform.position + vDir;
	}

	/// <summary>
	/// Steps forward each frame until idx exceeds the lap-reduced start index plus one, adding each
	/// waypoint change to progress; then the glide flag is cleared and touches take over.
	/// </summary>
	void moveCameraToMapPoint() {

		if( idx <= ( ( cameraStartIdx % ( cameraPosList.Count-1 ) ) +1 ) ) {
		
		 	findCameraMovePos(-1f);
			CALVILIO_GameView.pMapObj.fCameraTravesDistance += Vector3.Distance( cameraPosList[prevIdx], cameraPosList[idx] );
			
			prevIdx = idx;

		} else {
			MapLevelCamMove.bMapScreenStartAnim = false;
		}

	}
}
