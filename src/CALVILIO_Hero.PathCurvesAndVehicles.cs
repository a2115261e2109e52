/*
 * Moves the player each frame along a lane shifted sideways from the path centreline, bending
 * smoothly through the joins between path segments, and drives roadside vehicles from their own
 * path onto a destination path. MovingInBetweenPath adds speed times frame time to fDistBw2Points,
 * builds lane-offset control points perpendicular to each segment, and samples
 * MovingInBtwPathsUsingEqualDist for the player's position and facing; once that distance runs
 * past the current gap it asks PlayerObj.PositionBasedGivenDistBw2Points for the following points.
 * vehicleMovementsChecking decides per vehicle whether to start it and then calls
 * UpdateVehicleInfo, which chooses control points by the vehicle's phase, moves and turns it,
 * steps its point indices, and stops it near the end of its destination path or on certain
 * collision results. Vehicle entries in PlayerObj.pObj.movingObj line up by index with the objects
 * in CALVILIO_MovingObjPlacing.MovObjList.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class CALVILIO_Hero : MonoBehaviour, CALVILIO_PurchaseFlowListner
{
	/// <summary>
	/// Places the player for this frame: PlayerCurPos follows the unshifted centreline curve, while
	/// the transform follows the parallel lane curve offset by offset_Laneoffset. It updates
	/// fDistBw2Points, NeededPos, the position history, fTotDistTraveled, fCurVelocity and
	/// fAvgSpdFluctuation, and its return value is false on every path.
	/// </summary>
	bool MovingInBetweenPath(Vector3 curpos,Vector3 nextpos,Vector3 prevpos,Vector3 endpos)
	{
		float diff = 0;
		float alpha = 0;
		float dist = 0;

		//this condition is done for adjusting time delay in loading
		float pspeedFactor = 1.5f;
		// With an empty nAdjpathToCurPath the factor stays at 1.5; it drops to 1 only while the
		// player is on the first entry of that list.
		if(PlayerObj.nAdjpathToCurPath.Count>0)
		{
			if(PlayerObj.currentPathIndex == PlayerObj.nAdjpathToCurPath[0])
				pspeedFactor = 1;
		}

		// Example: speed 10, frame time 0.02 s and factor 1.5 add 0.3 units to the distance
		// covered since the current join.
		fDistBw2Points += pspeedFactor*(PlayerObj.speed)*Time.deltaTime;
		Vector3 dir = new Vector3(curpos.x-prevpos.x,curpos.y-prevpos.y,curpos.z-prevpos.z);
		dir.Normalize();

		// Cross(up, dir) is horizontal and at right angles to the segment; for dir = (0,0,1) it
		// gives (1,0,0), so a positive offset_Laneoffset shifts the lane to the right of the
		// travel direction.
		crossProductVal = Vector3.Cross(Vector3.up,dir);
		Vector3 mid1Pos = prevpos + crossProductVal * offset_Laneoffset;
		Vector3 mid2Pos = curpos + crossProductVal * offset_Laneoffset;

		dir = new Vector3(endpos.x-nextpos.x,endpos.y-nextpos.y,endpos.z-nextpos.z);
		dir.Normalize();

		crossProductVal = Vector3.Cross(Vector3.up,dir);
		// The second pair uses its own segment's perpendicular, so each lane piece stays parallel
		// to the centreline piece it belongs to, even across a turn.
		Vector3 mid3Pos = nextpos + crossProductVal * offset_Laneoffset;
		Vector3 mid4Pos = endpos + crossProductVal * offset_Laneoffset;

		// The history is shifted before PlayerCurPos is overwritten below, so PlayerprevPos holds
		// last frame's centreline point for the speed sum at the end.
		playerbeforePrevPos = PlayerprevPos;
		PlayerprevPos = PlayerCurPos;

		// Overshoot case: the distance covered is longer than the lane gap between mid2Pos and
		// mid3Pos, so the excess is carried into the following stretch of path.
		if(Vector3.Distance(mid2Pos,mid3Pos)<fDistBw2Points)
		{
			diff = fDistBw2Points - Vector3.Distance(mid2Pos,mid3Pos);
			// NeededPos is a shared field; entries 1 to 4 become the new centreline control
			// points, and the accumulator is restarted as the distance from entry 0 to entry 2.
			NeededPos = PlayerObj.PositionBasedGivenDistBw2Points(pathIDFrFindingPosBasedGivenDist,StrtPosIDFrFindingPosBasedGivenDist,diff,PlayerObj.bTraverseReverse,nUserInput);
			fDistBw2Points = Vector3.Distance(NeededPos[0],NeededPos[2]);

			dir = new Vector3(NeededPos[2].x-NeededPos[1].x,NeededPos[2].y-NeededPos[1].y,NeededPos[2].z-NeededPos[1].z);
			dir.Normalize();
			crossProductVal = Vector3.Cross(Vector3.up,dir);
			mid1Pos = NeededPos[1] + crossProductVal * offset_Laneoffset;
			mid2Pos = NeededPos[2] + crossProductVal * offset_Laneoffset;

			dir = new Vector3(NeededPos[4].x-NeededPos[3].x,NeededPos[4].y-NeededPos[3].y,NeededPos[4].z-NeededPos[3].z);
			dir.Normalize();
			crossProductVal = Vector3.Cross(Vector3.up,dir);
			mid3Pos = NeededPos[3] + crossProductVal * offset_Laneoffset;
			mid4Pos = NeededPos[4] + crossProductVal * offset_Laneoffset;

			dir = new Vector3(NeededPos[0].x-NeededPos[2].x,NeededPos[0].y-NeededPos[2].y,NeededPos[0].z-NeededPos[2].z);
			dir.Normalize();
			crossProductVal = Vector3.Cross(Vector3.up,dir);
			// Entry 0 shifted sideways; its distance to the new mid2Pos is the distance along the
			// new lane curve at which the transform is placed.
			Vector3 prevPlayer_InbetPaths = NeededPos[0] + crossProductVal * offset_Laneoffset;

			dist = Vector3.Distance(curpos,nextpos);
			diff = Vector3.Distance(mid2Pos,mid3Pos);
			alpha = dist*fDistBw2Points/diff;

			// PlayerCurPos is sampled on the centreline points, while the transform goes to the
			// matching point on the lane-offset curve.
			animPointVec_Spline = MovingInBtwPathsUsingEqualDist(NeededPos[1],NeededPos[2],NeededPos[3],NeededPos[4],fDistBw2Points);
			PlayerCurPos = animPointVec_Spline;
			nextExpectedPos = MovingInBtwPathsUsingEqualDist(mid1Pos,mid2Pos,mid3Pos,mid4Pos ,Vector3.Distance(prevPlayer_InbetPaths,mid2Pos));

			// Both totals use the transform's real displacement this frame, so a jump at the join
			// counts toward distance and velocity.
			PlayerObj.fTotDistTraveled += Vector3.Distance(player.transform.position,nextExpectedPos);
			fCurVelocity = Vector3.Distance(nextExpectedPos,player.transform.position)/Time.deltaTime;
			player.transform.position = nextExpectedPos; 

			PlayerObj.bMovingFinishdInPath = false;
		}
		else
		{
			dist = Vector3.Distance(curpos,nextpos);
			diff = Vector3.Distance(mid2Pos,mid3Pos);
			// Scales lane distance to centreline distance: centre gap 10, lane gap 8 and
			// fDistBw2Points 4 give alpha 5, so PlayerCurPos keeps pace proportionally with the
			// lane position.
			alpha = dist*fDistBw2Points/diff;

			animPointVec_Spline = MovingInBtwPathsUsingEqualDist(prevpos,curpos,nextpos,endpos , alpha);
			PlayerCurPos = animPointVec_Spline;
			nextExpectedPos = MovingInBtwPathsUsingEqualDist(mid1Pos,mid2Pos,mid3Pos,mid4Pos , fDistBw2Points);
				
			PlayerObj.fTotDistTraveled += Vector3.Distance(player.transform.position,nextExpectedPos);
			fCurVelocity = Vector3.Distance(nextExpectedPos,player.transform.position)/Time.deltaTime;

			player.transform.position = nextExpectedPos;

			// Aims the player at a point 1.5 times the current distance along the lane curve; with
			// fDistBw2Points 4 that is 6 units, used directly when the lane gap is longer than 6.
			if(fDistBw2Points + fDistBw2Points/2<Vector3.Distance(mid3Pos,mid2Pos))
			{
				player.transform.LookAt(MovingInBtwPathsUsingEqualDist(mid1Pos,mid2Pos,mid3Pos,mid4Pos , fDistBw2Points + fDistBw2Points/2));
			}
			else
			{
				// Look-ahead runs past the join: with gap 5 and distance 4 the target is 6 - 5 = 1
				// unit into the following points.
				float diff1 = fDistBw2Points + fDistBw2Points/2 - Vector3.Distance(mid3Pos,mid2Pos);
				// This overwrites the shared NeededPos with points fetched only for facing, while
				// fDistBw2Points is left unchanged.
				NeededPos = PlayerObj.PositionBasedGivenDistBw2Points(pathIDFrFindingPosBasedGivenDist,StrtPosIDFrFindingPosBasedGivenDist,diff1,PlayerObj.bTraverseReverse,nUserInput);

				dir = new Vector3(NeededPos[2].x-NeededPos[1].x,NeededPos[2].y-NeededPos[1].y,NeededPos[2].z-NeededPos[1].z);
				dir.Normalize();
				crossProductVal = Vector3.Cross(Vector3.up,dir);
				mid1Pos = NeededPos[1] + crossProductVal * offset_Laneoffset;
				mid2Pos = NeededPos[2] + crossProductVal * offset_Laneoffset;

				dir = new Vector3(NeededPos[4].x-NeededPos[3].x,NeededPos[4].y-NeededPos[3].y,NeededPos[4].z-NeededPos[3].z);
				dir.Normalize();
				crossProductVal = Vector3.Cross(Vector3.up,dir);
				mid3Pos = NeededPos[3] + crossProductVal * offset_Laneoffset;
				mid4Pos = NeededPos[4] + crossProductVal * offset_Laneoffset;

				dir = new Vector3(NeededPos[0].x-NeededPos[2].x,NeededPos[0].y-NeededPos[2].y,NeededPos[0].z-NeededPos[2].z);
				dir.Normalize();
				crossProductVal = Vector3.Cross(Vector3.up,dir);
				Vector3 prevPlayer_InbetPaths = NeededPos[0] + crossProductVal * offset_Laneoffset;


				player.transform.LookAt(MovingInBtwPathsUsingEqualDist(mid1Pos,mid2Pos,mid3Pos,mid4Pos , Vector3.Distance(prevPlayer_InbetPaths,mid2Pos)));
			}
		}

		// A running sum of configured speed minus this frame's centreline speed; nothing here
		// resets or divides it.
		fAvgSpdFluctuation += (PlayerObj.speed - Vector3.Distance(PlayerprevPos,PlayerCurPos)/Time.deltaTime);

		return false;
	}

	/// <summary>
	/// Samples a curve through a bulge point: extendVec is the midpoint of cur and next pushed
	/// along the average of the incoming direction (prev to cur) and the end-to-next direction. On
	/// a straight line those two directions cancel and extendVec is the plain midpoint; on a turn
	/// they add, pushing it off the line. Example: cur and next 10 apart give a push of at most
	/// 0.15 × 10 = 1.5 units.
	/// </summary>
	public Vector3 MovingInBtwPathsUsingMidPoint(Vector3 prev,Vector3 cur,Vector3 next,Vector3 end,float dist)
	{
		Vector3 pos;

		Vector3 prevCurtDir = new Vector3(cur.x - prev.x,cur.y - prev.y,cur.z - prev.z);
		prevCurtDir.Normalize();

		Vector3 endNextDir = new Vector3(next.x - end.x,next.y -end.y,next.z - end.z);
		endNextDir.Normalize();

		Vector3 avgDir = (prevCurtDir + endNextDir)*0.5f;

		Vector3 midofCurNext = CALVILIO_Math.MidPointforTwo3dPoints(cur,next);
		float midddist = Vector3.Distance(cur,next);
		Vector3 extendVec = midofCurNext + avgDir*(midddist*0.15f);//0.15main value

		// The curve is split at extendVec: distances before it use the span
		// prev–cur–extendVec–next, and later ones use cur–extendVec–next–end with the first part
		// subtracted.
		if(dist>Vector3.Distance(cur,extendVec))
		{
			float pdist = dist - Vector3.Distance(cur,extendVec);
			pos = PlayerObj.CurvePoints(cur,extendVec,next,end , pdist);
		}
		else
		{
			pos = PlayerObj.CurvePoints(prev , cur,extendVec , next , dist);
		}

		return pos;
	}

	/// <summary>
	/// Replaces the outer control points so both sit one cur–next length beyond prev and end,
	/// whatever the spacing of the input points. Example: cur (0,0,0), next (10,0,0) and prev
	/// (-2,0,0) give point1 (-12,0,0).
	/// </summary>
	public Vector3 MovingInBtwPathsUsingEqualDist(Vector3 prev,Vector3 cur,Vector3 next,Vector3 end,float dist)
	{
		Vector3 pos;
		Vector3 dir1 = new Vector3(prev.x - cur.x,prev.y - cur.y,prev.z - cur.z);
		dir1.Normalize();
		Vector3 dir2 = new Vector3(end.x - next.x,end.y - next.y,end.z - next.z);
		dir2.Normalize();

		float dist1 = Vector3.Distance(cur,next);

		// The factor 1f leaves the extension equal to the cur–next length.
		Vector3 point1 = prev + dir1*(dist1*1f);
		Vector3 point2 = end + dir2*(dist1*1f);
		pos = PlayerObj.CurvePoints(point1 , cur , next , point2 , dist);

		return pos;
	}

	/// <summary>
	/// Runs each frame over every moving object: it first decides whether an idle vehicle should
	/// start, then advances each vehicle that is moving and not yet arrived.
	/// </summary>
	void vehicleMovementsChecking()
	{
		for(int i=0;i<PlayerObj.pObj.movingObj.Count;i++)
		{
			if(PlayerObj.pObj.movingObj[i].bvehicleMoveEnabled == false && PlayerObj.pObj.movingObj[i].bdataInit == false)
			{
				// A vehicle can start only after the player is 40% of the way along the current
				// path, on a path adjacent to it, headed for a path other than the player's, and
				// more than 15 units from the player.
				if(PlayerObj.fDistFrmStrtPnt>=(PlayerObj.pathLength[PlayerObj.currentPathIndex]*0.4f))
				{
					if(PlayerObj.nAdjPIDs.Contains(PlayerObj.pObj.movingObj[i].nPathId))
					{
						if(PlayerObj.pObj.movingObj[i].VehicleDestPathID != PlayerObj.currentPathIndex)
						{
							if(Vector3.Distance(PlayerObj.pObj.movingObj[i].VehicleAnimPoint,player.transform.position)> 15)
							{
								PlayerObj.pObj.movingObj[i].bvehicleMoveEnabled = true;
								float vehicle_RemainingDistToReachEnd = PlayerObj.pathLength[PlayerObj.pObj.movingObj[i].nPathId] - PlayerObj.pObj.movingObj[i].fDistFrmStrtPnt;
								float vehicle_timeToReachEnd = vehicle_RemainingDistToReachEnd/PlayerObj.pObj.movingObj[i].fVechicleSpeed;


								// Compares times to reach the ends of the two paths: vehicle 30
								// left at speed 10 is 3 s, player 60 left at speed 10 is 6 s, and
								// 3 + 2 < 6 keeps the vehicle running.
								float main_RemainingDistToReachEnd = PlayerObj.pathLength[PlayerObj.currentPathIndex] - PlayerObj.fDistFrmStrtPnt;
								float main_TimeToReachEnd = main_RemainingDistToReachEnd/PlayerObj.speed;

								// The start is withdrawn unless the vehicle finishes its own path
								// more than 2 s before the player finishes the current one; a
								// vehicle speed of zero gives an infinite time, so that vehicle is
								// withdrawn.
								if(vehicle_timeToReachEnd+2 >= main_TimeToReachEnd)
								{
									PlayerObj.pObj.movingObj[i].bvehicleMoveEnabled = false;
								}

							}
						}
					}
				}
			}

			// Runs in the same frame a vehicle is enabled, and keeps running until it is marked
			// arrived.
			if(PlayerObj.pObj.movingObj[i].bvehicleMoveEnabled == true && PlayerObj.pObj.movingObj[i].bvehicleReachd == false)
			{
				UpdateVehicleInfo(i);
			}
		}
	}
	/// <summary>
	/// Does nothing once the vehicle has arrived or when VehicleDestPathID is -1. The phase comes
	/// from bVehicleCrossedCurPath and NoOfTarReached: the first leg runs from ObjPos to
	/// VehicleDestPos, next come legs along its own path, then one crossing leg, then legs along
	/// the destination path.
	/// </summary>
	public void UpdateVehicleInfo(int objID)
	{
		if(!PlayerObj.pObj.movingObj[objID].bvehicleReachd && PlayerObj.pObj.movingObj[objID].VehicleDestPathID != -1)
		{
			Vector3 prev = PlayerObj.pObj.movingObj[objID].ObjPos;
			Vector3 next = PlayerObj.pObj.movingObj[objID].VehicleDestPos;
			Vector3 Lasprev = Vector3.zero;
			Vector3 Laslnext = Vector3.zero;
			// Legs on its own path: the outer control points are one point behind CurPointID and
			// one past NextPointID in travel direction. At the end of the path the point past next
			// falls back to the destination path's current point going forward, or to its point 0
			// going in reverse.
			if(!PlayerObj.pObj.movingObj[objID].bVehicleCrossedCurPath && PlayerObj.pObj.movingObj[objID].NoOfTarReached != 0)
			{
				prev = new Vector3(PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].CurPointID,0],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].CurPointID,1],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].CurPointID,2]);
				next = new Vector3(PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].NextPointID,0],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].NextPointID,1],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].NextPointID,2]);
				if(!PlayerObj.pObj.movingObj[objID].bTravRev)
				{
					Lasprev = new Vector3(PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].CurPointID-1,0],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].CurPointID-1,1],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].CurPointID-1,2]);
					if(PlayerObj.pObj.movingObj[objID].NextPointID+1 < PlayerObj.pointCount[PlayerObj.pObj.movingObj[objID].nPathId])
					{
						Laslnext = new Vector3(PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].NextPointID+1,0],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].NextPointID+1,1],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].NextPointID+1,2]);
					}
					else
					{
						Laslnext = new Vector3(PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathCurPointID,0],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathCurPointID,1],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathCurPointID,2]);
					}
				}
				else
				{
					Lasprev = new Vector3(PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].CurPointID+1,0],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].CurPointID+1,1],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].CurPointID+1,2]);
					if(PlayerObj.pObj.movingObj[objID].NextPointID-1>=0)
					{
						Laslnext = new Vector3(PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].NextPointID-1,0],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].NextPointID-1,1],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].NextPointID-1,2]);
					}
					else
					{
						Laslnext = new Vector3(PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,0,0],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,0,1],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,0,2]);
					}
				}

			}
			else if(PlayerObj.pObj.movingObj[objID].bVehicleCrossedCurPath && PlayerObj.pObj.movingObj[objID].NoOfTarReached == 0)
			{
				prev = new Vector3(PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].NextPointID,0],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].NextPointID,1],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].NextPointID,2]);
				next = new Vector3(PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathCurPointID,0],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathCurPointID,1],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathCurPointID,2]);
				Laslnext = new Vector3(PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathNextPntID,0],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathNextPntID,1],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathNextPntID,2]);
				Lasprev = new Vector3(PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].CurPointID,0],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].CurPointID,1],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].CurPointID,2]);
			}
			else if(PlayerObj.pObj.movingObj[objID].bVehicleCrossedCurPath && PlayerObj.pObj.movingObj[objID].NoOfTarReached != 0)
			{
				prev = new Vector3(PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathCurPointID,0],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathCurPointID,1],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathCurPointID,2]);
				next = new Vector3(PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathNextPntID,0],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathNextPntID,1],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathNextPntID,2]);
				if(PlayerObj.pObj.movingObj[objID].NoOfTarReached == 1)
				{
					Lasprev = new Vector3(PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].NextPointID,0],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].NextPointID,1],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].nPathId,PlayerObj.pObj.movingObj[objID].NextPointID,2]);
				}
				else
				{
					if(!PlayerObj.pObj.movingObj[objID].bVehicleDestPathTravRev)
					{
						Lasprev = new Vector3(PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathCurPointID-1,0],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathCurPointID-1,1],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathCurPointID-1,2]);
					}
					else
					{
						Lasprev = new Vector3(PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathCurPointID+1,0],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathCurPointID+1,1],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathCurPointID+1,2]);
					}
				}
				if(!PlayerObj.pObj.movingObj[objID].bVehicleDestPathTravRev)
				{
					Laslnext = new Vector3(PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathNextPntID+1,0],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathNextPntID+1,1],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathNextPntID+1,2]);
				}
				else
				{
					Laslnext = new Vector3(PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathNextPntID-1,0],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathNextPntID-1,1],PlayerObj.pointPos[PlayerObj.pObj.movingObj[objID].VehicleDestPathID,PlayerObj.pObj.movingObj[objID].VehicleDestPathNextPntID-1,2]);
				}

			}
			Vector3 dir = Vector3.zero;
			Vector3 crossP = Vector3.zero;
			float x,y,z;
			Vector3 tPosition = prev;
			Vector3 Lastprev = Lasprev;
			Vector3 Lastnext = next;
			Vector3 Lastlnext = Laslnext;

			// Distance covered on the current leg; the finished-leg check below compares it with
			// the leg's length.
			PlayerObj.pObj.movingObj[objID].fdistBtw2points += PlayerObj.pObj.movingObj[objID].fVechicleSpeed*Time.deltaTime;

			Vector3 currentPosOfVehicle = PlayerObj.pObj.movingObj[objID].VehicleAnimPoint;
			// The vehicle is placed on the bulged curve and then shifted sideways by fOffset,
			// perpendicular to the step from the point behind to the leg start.
			PlayerObj.pObj.movingObj[objID].VehicleAnimPoint = MovingInBtwPathsUsingMidPoint(Lastprev,tPosition,Lastnext,Lastlnext,PlayerObj.pObj.movingObj[objID].fdistBtw2points);
			x = prev.x - Lastprev.x;
			y = prev.y - Lastprev.y;
			z = prev.z - Lastprev.z;
			dir = new Vector3(x,y,z);
			dir.Normalize();
			crossP = Vector3.Cross(Vector3.up,dir);

			// MovObjList is walked to the same index as movingObj, so both collections must keep
			// their order.
			PlayerObj.pObj.movingObj[objID].VehicleAnimPoint += crossP*PlayerObj.pObj.movingObj[objID].fOffset;
			(CALVILIO_MovingObjPlacing.MovObjList).ElementAt(objID).transform.position = PlayerObj.pObj.movingObj[objID].VehicleAnimPoint;

			// Adds the real movement this frame; vehicleMovementsChecking uses this total for the
			// remaining distance, and it is reset when the vehicle leaves its own path.
			PlayerObj.pObj.movingObj[objID].fDistFrmStrtPnt += Vector3.Distance(currentPosOfVehicle,PlayerObj.pObj.movingObj[objID].VehicleAnimPoint);

			PlayerObj.pObj.movingObj[objID].objRot = PlayerObj.findRotation(PlayerObj.pObj.movingObj[objID].VehicleAnimPoint,currentPosOfVehicle);
			// The z component of objRot is used as yaw, eased toward at 10 × frame time per frame;
			// LerpAngle takes the short way round, so 350 to 10 passes through 0.
			float currentModelRotation = Mathf.LerpAngle((CALVILIO_MovingObjPlacing.MovObjList).ElementAt(objID).transform.localEulerAngles.y,PlayerObj.pObj.movingObj[objID].objRot.z,10*Time.deltaTime);
			(CALVILIO_MovingObjPlacing.MovObjList).ElementAt(objID).transform.localEulerAngles = new Vector3(0,currentModelRotation,0);

			// When a leg is finished the excess carries into the next leg: leg 5 long with 5.3
			// covered leaves 0.3.
			if(Vector3.Distance(prev,next) <PlayerObj.pObj.movingObj[objID].fdistBtw2points)
			{
				PlayerObj.pObj.movingObj[objID].fdistBtw2points = PlayerObj.pObj.movingObj[objID].fdistBtw2points - Vector3.Distance(tPosition,Lastnext);
				PlayerObj.pObj.movingObj[objID].NoOfTarReached ++;
				if(!PlayerObj.pObj.movingObj[objID].bVehicleCrossedCurPath)
				{
					// After as many targets as its path has points, the vehicle switches to
					// crossing and the counter restarts at 0, which selects the crossing-leg
					// branch next frame.
					if(PlayerObj.pointCount[PlayerObj.pObj.movingObj[objID].nPathId] == PlayerObj.pObj.movingObj[objID].NoOfTarReached)
					{
						PlayerObj.pObj.movingObj[objID].bVehicleCrossedCurPath = true;
						PlayerObj.pObj.movingObj[objID].NoOfTarReached = 0;
						PlayerObj.pObj.movingObj[objID].fDistFrmStrtPnt = 0;
					}
					else
					{
						if(!PlayerObj.pObj.movingObj[objID].bTravRev)
						{
							PlayerObj.pObj.movingObj[objID].CurPointID ++;
							PlayerObj.pObj.movingObj[objID].NextPointID ++;
						}
						else
						{
							PlayerObj.pObj.movingObj[objID].CurPointID --;
							PlayerObj.pObj.movingObj[objID].NextPointID --;
						}
					}
				}
				else if(PlayerObj.pointCount[PlayerObj.pObj.movingObj[objID].VehicleDestPathID]-8 <= PlayerObj.pObj.movingObj[objID].NoOfTarReached)
				{
					PlayerObj.pObj.movingObj[objID].bvehicleReachd = true;
					PlayerObj.pObj.movingObj[objID].bvehicleMoveEnabled = false;
					PlayerObj.pObj.movingObj[objID].bdataInit = true;
					PlayerObj.pObj.movingObj[objID].VehicleReachTime = Time.time;

					PlayerObj.pObj.movingObj[objID].VehicleAnimPoint = PlayerObj.pObj.movingObj[objID].VehicleAnimPoint;
					// objRot holds x, z, y of the model's angles in that order, so its z slot
					// keeps the yaw that the turning step reads.
					PlayerObj.pObj.movingObj[objID].objRot = new Vector3((CALVILIO_MovingObjPlacing.MovObjList).ElementAt(objID).transform.localEulerAngles.x,(CALVILIO_MovingObjPlacing.MovObjList).ElementAt(objID).transform.localEulerAngles.z,(CALVILIO_MovingObjPlacing.MovObjList).ElementAt(objID).transform.localEulerAngles.y);
				}
				else
				{
					// A count of 1 means the crossing leg just ended; the first destination leg
					// starts at the current indices, so they are not stepped, and the return skips
					// the collision check this frame.
					if(PlayerObj.pObj.movingObj[objID].NoOfTarReached == 1)
					{
						return;
					}
					if(!PlayerObj.pObj.movingObj[objID].bVehicleDestPathTravRev)
					{
						PlayerObj.pObj.movingObj[objID].VehicleDestPathCurPointID ++;
						PlayerObj.pObj.movingObj[objID].VehicleDestPathNextPntID ++;
					}
					else
					{
						PlayerObj.pObj.movingObj[objID].VehicleDestPathCurPointID --;
						PlayerObj.pObj.movingObj[objID].VehicleDestPathNextPntID --;
					}
				}
			}

			// Results 10 and 2 freeze the vehicle exactly as arrival does; any other result lets
			// it carry on next frame.
			int bummpResult = Vehicle_Objects_Collision(objID);
			if(bummpResult == 10 || bummpResult == 2 )
			{
				PlayerObj.pObj.movingObj[objID].bvehicleReachd = true;
				PlayerObj.pObj.movingObj[objID].bvehicleMoveEnabled = false;
				PlayerObj.pObj.movingObj[objID].bdataInit = true;
				PlayerObj.pObj.movingObj[objID].VehicleReachTime = Time.time;

				PlayerObj.pObj.movingObj[objID].VehicleAnimPoint = PlayerObj.pObj.movingObj[objID].VehicleAnimPoint;
				PlayerObj.pObj.movingObj[objID].objRot = new Vector3((CALVILIO_MovingObjPlacing.MovObjList).ElementAt(objID).transform.localEulerAngles.x,(CALVILIO_MovingObjPlacing.MovObjList).ElementAt(objID).transform.localEulerAngles.z,(CALVILIO_MovingObjPlacing.MovObjList).ElementAt(objID).transform.localEulerAngles.y);
				return ;
			}
		}
	}
}
