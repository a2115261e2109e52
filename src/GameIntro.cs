// Drives the intro cutscene target.
// Added to the intro target object. On Start it is placed at the path start
// and then moved along the path, after which it moves through the camera joint points.
//
using UnityEngine;



public class GameIntro : MonoBehaviour
{
	
	  /// <summary>
	  /// Path state shared by the path walk and the joint walk: waypoints, point positions, moving
	  /// anim point, speed and reach flags.
	  /// </summary>
	  CALVILIO_PathInfo pPathinfo;

	// used to store the object that our curves will control
	private Transform player;
	
	
	/// <summary>
	/// Assigned only 0 here, so the sideways shift in MovingInPath leaves the object on the path.
	/// </summary>
	float offset;
	
	/// <summary>
	/// Static, so CamFollow reads it to switch from intro framing to follow; Start clears it each
	/// time a GameIntro starts.
	/// </summary>
	public static bool bIntroOver = false;

	/// <summary>
	/// Four fixed x, y, z rows that the object visits in order after the path walk.
	/// </summary>
	float[,] camJointPoints;
	int currentCamJointIdx;

	
	void Start()
	{

		pPathinfo = new CALVILIO_PathInfo ();
		// Must run before the waypoint reads below, which index waypoints by currentPoint.
		pPathinfo.PathInit (28, 0);
        
		player    = transform;
		offset    = 0.0f;
		bIntroOver = false;


		// The path walk runs at 2.5; the joint walk later uses 1.5.
		pPathinfo.speed=2.5f;
		
		// Place the object at the starting point of the curve
		if (!pPathinfo.bTraverseReverse)
		{
			// Forward start puts the anim point and object on waypoint currentPoint, facing
			// currentPoint+1, so at least one waypoint must follow it.
			pPathinfo.animPointX = pPathinfo.waypoints[pPathinfo.currentPoint].position.x;
			pPathinfo.animPointY = pPathinfo.waypoints[pPathinfo.currentPoint].position.y;
			pPathinfo. animPointZ = pPathinfo.waypoints[pPathinfo.currentPoint].position.z;
			
			player.position = pPathinfo.waypoints[pPathinfo.currentPoint].position;
			// Looking in direction of motion
			player.transform.LookAt  (pPathinfo.waypoints[pPathinfo.currentPoint+1].position);
		}
		else
		{
			
			// Reverse start uses waypoint currentPoint-1, so currentPoint must be at least 1.
			pPathinfo.animPointX = pPathinfo.waypoints[pPathinfo.currentPoint-1].position.x;
			pPathinfo.animPointY = pPathinfo.waypoints[pPathinfo.currentPoint-1].position.y;
			pPathinfo. animPointZ = pPathinfo.waypoints[pPathinfo.currentPoint-1].position.z;
			
			player.position = pPathinfo.waypoints[pPathinfo.currentPoint-1].position;
			player.transform.LookAt  (pPathinfo.waypoints[pPathinfo.currentPoint-1].position);
			
		}



		// Rows are joints 0 to 3, columns are x, y and z.
		camJointPoints = new float[4,3];
		camJointPoints[0,0] = 0.475f;
		camJointPoints[0,1] = 0.04f;
		camJointPoints[0,2] = -70.146f;
		
		camJointPoints[1,0] = 0.711f;
		camJointPoints[1,1] = 0.04f;
		camJointPoints[1,2] = -69.749f;
		
		
		camJointPoints[2,0] = 0.72f;
		camJointPoints[2,1] = 0.04f;
		camJointPoints[2,2] = -69.087f;
		
		camJointPoints[3,0] = 0.72f;
		camJointPoints[3,1] = 0.052f;
		camJointPoints[3,2] = -68.788f;

	}

	
	void FixedUpdate()
	{
		// Runs the path walk until bIntroOver, then the joint walk until the robbing scene
		// finishes, after which the object stays where it is.
		if(bIntroOver == false)
			PlayerMovement ();
		else
		{
			if(CALVILIO_Hero.bRobbingSceneFinished == false)
				CameraJointMovement();
		}
	}

	void CameraJointMovement()
	{
		// Until the hero starts the camera follow, the object waits at joint 0 where the path walk
		// left it.
		if(CALVILIO_Hero.bCamStartFollow == false)
			return;
		// Moves from joint idx to idx+1; with four rows the last segment is 2 to 3, after which
		// the index is 3 and nothing moves.
		if(currentCamJointIdx < camJointPoints.GetLength(0) - 1)
		{
			Vector3 pose = new Vector3(camJointPoints[currentCamJointIdx,0],camJointPoints[currentCamJointIdx,1],camJointPoints[currentCamJointIdx,2]);
			Vector3 poseNext = new Vector3(camJointPoints[currentCamJointIdx+1,0],camJointPoints[currentCamJointIdx+1,1],camJointPoints[currentCamJointIdx+1,2]);
			bool bMoving = MovingInPath(pose,poseNext);
			// MovingInPath returns false on every branch, so advancing rests only on
			// bTargetReached, which it sets when the end is hit.
			if(bMoving == false && pPathinfo.bTargetReached)
			{
				pPathinfo.bTargetReached = false;
					
				currentCamJointIdx++;
					
				if(currentCamJointIdx == camJointPoints.GetLength(0) - 1)
				{
					pPathinfo.bTotalTarReached = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Returns the object and anim point to joint 0 at speed 1.5 with reach flags cleared so the
	/// joint walk can replay; bIntroOver is left unchanged.
	/// </summary>
	public void resetAll()
	{
		if (player != null)
		{
			player.position =new Vector3 (camJointPoints[0,0],camJointPoints[0,1],camJointPoints[0,2]);
		}
		if (pPathinfo != null)
		{
			
			pPathinfo.animPointX = camJointPoints[0,0];
			pPathinfo.animPointY = camJointPoints[0,1];
			pPathinfo.animPointZ = camJointPoints[0,2];
			
			pPathinfo.bTotalTarReached = false;
			pPathinfo.bTargetReached = false;
			pPathinfo.speed=1.5f;
			currentCamJointIdx = 0;

		}
		
		
	}
	void PlayerMovement()
	{
		// Segment ends come from pointPos rows nStartPoint and nStartPoint+1 going forward, or
		// nStartPoint-1 and nStartPoint-2 in reverse, so nStartPoint must keep those rows in
		// range.
		if (!pPathinfo.bTraverseReverse && !pPathinfo.bTotalTarReached)
		{
			pPathinfo._curPos.x    = pPathinfo.pointPos [pPathinfo.currentPathIndex,pPathinfo.nStartPoint,0];
			pPathinfo._curPos.y    = pPathinfo.pointPos [pPathinfo.currentPathIndex,pPathinfo.nStartPoint,1];
			pPathinfo._curPos.z    = pPathinfo.pointPos [pPathinfo.currentPathIndex, pPathinfo.nStartPoint,2];
			
			
			pPathinfo._nextPos.x   = pPathinfo.pointPos [pPathinfo.currentPathIndex, pPathinfo.nStartPoint+1,0];
			pPathinfo._nextPos.y   = pPathinfo.pointPos [pPathinfo.currentPathIndex , pPathinfo.nStartPoint+1,1];
			pPathinfo._nextPos.z   = pPathinfo.pointPos [pPathinfo.currentPathIndex, pPathinfo.nStartPoint+1,2];
			
		}
		
		if (pPathinfo.bTraverseReverse  && !pPathinfo.bTotalTarReached)
		{
			pPathinfo._curPos.x    = pPathinfo.pointPos [pPathinfo.currentPathIndex,pPathinfo.nStartPoint-1,0];
			pPathinfo._curPos.y    = pPathinfo.pointPos [pPathinfo.currentPathIndex ,pPathinfo.nStartPoint-1,1];
			pPathinfo._curPos.z    = pPathinfo.pointPos [pPathinfo.currentPathIndex ,pPathinfo.nStartPoint-1 ,2];
			
			pPathinfo._nextPos.x   = pPathinfo.pointPos [pPathinfo.currentPathIndex,pPathinfo.nStartPoint-2,0];
			pPathinfo._nextPos.y   = pPathinfo.pointPos [pPathinfo.currentPathIndex , pPathinfo.nStartPoint-2,1];
			pPathinfo._nextPos.z   = pPathinfo.pointPos [pPathinfo.currentPathIndex ,pPathinfo.nStartPoint-2,2];
			
		}
		
		
		// Cube reached target point so update start and end points for next segment
		if(!pPathinfo.bTotalTarReached && !MovingInPath(pPathinfo._curPos,pPathinfo._nextPos) && pPathinfo.bTargetReached)
		{
			// MovingInPath runs only while the walk is unfinished, because && stops early. Each
			// reached segment is counted and both indexes step one way; with 5 waypoints the walk
			// ends on the fifth reached segment.
			pPathinfo.noOfTargetReached++;
			pPathinfo.bTargetReached = false;
			if (!pPathinfo.bTraverseReverse)
			{
				pPathinfo.nStartPoint++;
				pPathinfo.currentPoint++;
			}
			else
			{
				pPathinfo.nStartPoint--;
				pPathinfo.currentPoint--;
			}
			if(pPathinfo.waypoints.Length == pPathinfo.noOfTargetReached)
			{
				pPathinfo.bTotalTarReached = true;
			}
		}
		
		// Only a finished forward walk ends the intro. It sets screen mode 0, raises bIntroOver
		// for CamFollow and FixedUpdate, jumps the object to joint 0, and resets flags and speed
		// for the joint walk.
		if (!pPathinfo.bTraverseReverse && pPathinfo.bTotalTarReached)
		{
			CALVILIO_GameView.setScreenMode(0);// set the mode to game mode
			bIntroOver = true;
			player.position = new Vector3(camJointPoints[0,0],camJointPoints[0,1],camJointPoints[0,2]);
			pPathinfo.animPointX = player.position.x;
			pPathinfo.animPointY = player.position.y;
			pPathinfo.animPointZ = player.position.z;
			
			pPathinfo.bTotalTarReached = false;
			pPathinfo.bTargetReached = false;
			pPathinfo.speed=1.5f;
			
			
		}
		
		
	}
	
	bool MovingInPath(Vector3 curpos,Vector3 nextpos)
	{
		// The anim point moves speed*deltaTime along the unit direction from cur to next, e.g.
		// speed 2.5 at a 0.02 s fixed step moves 0.05 units; equal points give a zero direction
		// and no movement.
		float x_ = nextpos.x - curpos.x;
		float y_ = nextpos.y - curpos.y ;
		float z_= nextpos.z - curpos.z;
		Vector3 g_castline = new Vector3(x_,y_,z_);
		g_castline.Normalize();// not yet mutiplied with velocity for animation
		
		pPathinfo.animPointX +=g_castline.x*pPathinfo.speed* Time.deltaTime;
		pPathinfo.animPointY +=g_castline.y*pPathinfo.speed* Time.deltaTime;
		pPathinfo.animPointZ +=g_castline.z*pPathinfo.speed* Time.deltaTime;
		
		
		
		Vector3 Positiononpath=new Vector3(pPathinfo.animPointX,
		                                   pPathinfo.animPointY,
		                                   pPathinfo.animPointZ);
		
		// Horizontal vector perpendicular to the segment; scaled by offset it shifts the ground
		// position sideways.
		Vector3 vleft = Vector3.Cross(Vector3.up,g_castline);
		Vector3 posGround = Positiononpath + (vleft*offset);
		
		// Check if have reached end point
		if (pPathinfo.isTargetReached (curpos, Positiononpath, nextpos))
		{
			
			// Setting this flag lets the caller advance to the next segment or joint.
			pPathinfo.bTargetReached =true;
			
			// Measured from the object's last position, so the segment and total distance counters
			// grow by the actual step.
			float fDistTowalked = Vector3.Distance(player.position,posGround);
			pPathinfo.fDistFrmStrtPnt +=  fDistTowalked;
			pPathinfo.fTotDistTraveled += fDistTowalked;
			player.position = posGround;
			
			if(pPathinfo.bTraverseReverse == false)
			{
				// Faces two waypoints ahead when one exists so turning starts early; in reverse,
				// currentPoint-2 > 0 keeps index currentPoint-3 at 0 or more.
				if(pPathinfo.waypoints.Length > pPathinfo.currentPoint+2)
				{
					Vector3 usecube_lookat = pPathinfo.waypoints[pPathinfo.currentPoint+ 2].position + (vleft*offset);
					player.transform.LookAt(usecube_lookat);
				}
				
			}
			else
			{
				if(pPathinfo.currentPoint-2 > 0)
				{
					Vector3 usecube_lookat= pPathinfo.waypoints[pPathinfo.currentPoint - 3].position + (vleft*offset);
					player.transform.LookAt(usecube_lookat);
				}
				
			}
			return false;
			
		}
		else
		{
			float fDistTowalked = Vector3.Distance(player.position,posGround);
			pPathinfo.fDistFrmStrtPnt +=  fDistTowalked;
			pPathinfo.fTotDistTraveled += fDistTowalked;
			player.position = posGround;
			return false;
			
			
		}
		
	}
	
}
