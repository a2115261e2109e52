/*
 * Moves the hero along a network of point paths one segment at a time, following a four-point
 * curve and holding its speed steady. PlayerMovement builds the previous, current, next and
 * after-next control points from PlayerObj.pointPos, borrowing them from an adjacent path or
 * extrapolating at path ends, then calls MovingInPath to advance. MovingInPath carries leftover
 * distance into the next segment and corrects speed through VelocityOptimization. At the end of a
 * path a turn is chosen, through selectpathNearToAI when steering toward the AI player, and
 * HeroMovingInDeadEnds takes over when no next path exists.
 */
using System;
using UnityEngine;

public partial class CALVILIO_Hero : MonoBehaviour, CALVILIO_PurchaseFlowListner
{
	/// <summary>
	/// Each call first rebuilds the four control points for the segment under the hero, then
	/// advances along it; once bTotalTarReached is set it instead chooses and joins the next path.
	/// The forward and reverse branches mirror each other: forward reads points nStartPoint and
	/// nStartPoint + 1, reverse reads nStartPoint - 1 and nStartPoint - 2, so in reverse
	/// nStartPoint sits one past the current point.
	/// </summary>
	private void PlayerMovement()
	{
		// Update player's position
		int[] nInfo = new int[6];
		if (!PlayerObj.bTraverseReverse && !PlayerObj.bTotalTarReached)
		{
			PlayerObj._curPos.x = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint, 0];
			PlayerObj._curPos.y = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint, 1];
			PlayerObj._curPos.z = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint, 2];

			PlayerObj._nextPos.x = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint + 1, 0];
			PlayerObj._nextPos.y = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint + 1, 1];
			PlayerObj._nextPos.z = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint + 1, 2];
			// Saved for PositionBasedGivenDistBw2Points in MovingInPath, which resolves distance
			// left over past the segment starting from the segment's target point.
			pathIDFrFindingPosBasedGivenDist = PlayerObj.currentPathIndex;
			StrtPosIDFrFindingPosBasedGivenDist = PlayerObj.nStartPoint + 1;

			if (PlayerObj.nStartPoint == 0)
			{
				// At the first point there is no earlier point on this path, so the previous
				// control point comes from the path joined at this end. findPathBasedInput is
				// passed true where the neighbour at the index-0 end is needed and false where the
				// last-point end is needed. nInfo[0] is the path id (-1 for none) and nInfo[1] a
				// point index, stepped back by one unless it is already 0.
				nInfo = PlayerObj.findPathBasedInput(PlayerObj.currentPathIndex, true, 0);

				if (nInfo[0] != -1)
				{
					int nPreviousIndex = -1;
					if (nInfo[1] == 0)
					{
						nPreviousIndex = nInfo[1];
					}
					else
					{
						nPreviousIndex = nInfo[1] - 1;
					}
					PlayerObj._prevPos.x = PlayerObj.pointPos[nInfo[0], nPreviousIndex, 0];
					PlayerObj._prevPos.y = PlayerObj.pointPos[nInfo[0], nPreviousIndex, 1];
					PlayerObj._prevPos.z = PlayerObj.pointPos[nInfo[0], nPreviousIndex, 2];
				}
				else
				{
					// No neighbour: mirror the next point through the current one, prev = cur -
					// unit(next - cur) * |next - cur| = 2cur - next. Example: cur (0,0,0) and next
					// (2,0,0) give prev (-2,0,0).
					float matA_Abscissa = (PlayerObj._nextPos.x - PlayerObj._curPos.x);
					float matA_Ordinate = (PlayerObj._nextPos.y - PlayerObj._curPos.y);
					float matA_Constant = (PlayerObj._nextPos.z - PlayerObj._curPos.z);
					Vector3 matA = new Vector3(matA_Abscissa, matA_Ordinate, matA_Constant);
					matA.Normalize();
					float distBetweenPl_Nextpos = Vector3.Distance(PlayerObj._curPos, PlayerObj._nextPos);
					PlayerObj._prevPos = PlayerObj._curPos - (matA * distBetweenPl_Nextpos);
				}

				// Read with no count check, so a path entered at point 0 needs at least three
				// points.
				PlayerObj._nextToTarPos.x = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint + 2, 0];
				PlayerObj._nextToTarPos.y = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint + 2, 1];
				PlayerObj._nextToTarPos.z = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint + 2, 2];
			}
			else
			{
				PlayerObj._prevPos.x = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint - 1, 0];
				PlayerObj._prevPos.y = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint - 1, 1];
				PlayerObj._prevPos.z = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint - 1, 2];

				// Past the path's last point, the after-next control point comes from the path
				// joined at the end, or else is extrapolated as next + (next - cur); cur (0,0,0)
				// and next (2,0,0) give (4,0,0).
				if (PlayerObj.nStartPoint + 2 < PlayerObj.pointCount[PlayerObj.currentPathIndex])
				{
					PlayerObj._nextToTarPos.x = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint + 2, 0];
					PlayerObj._nextToTarPos.y = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint + 2, 1];
					PlayerObj._nextToTarPos.z = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint + 2, 2];
				}
				else
				{
					nInfo = PlayerObj.findPathBasedInput(PlayerObj.currentPathIndex, false, 0);

					if (nInfo[0] != -1)
					{
						int nIndex = -1;
						if (nInfo[1] == 0)
						{
							nIndex = nInfo[1];
						}
						else
						{
							nIndex = nInfo[1] - 1;
						}
						PlayerObj._nextToTarPos.x = PlayerObj.pointPos[nInfo[0], nIndex, 0];
						PlayerObj._nextToTarPos.y = PlayerObj.pointPos[nInfo[0], nIndex, 1];
						PlayerObj._nextToTarPos.z = PlayerObj.pointPos[nInfo[0], nIndex, 2];
					}
					else
					{
						float matA_Abscissa = (PlayerObj._nextPos.x - PlayerObj._curPos.x);
						float matA_Ordinate = (PlayerObj._nextPos.y - PlayerObj._curPos.y);
						float matA_Constant = (PlayerObj._nextPos.z - PlayerObj._curPos.z);
						Vector3 matA = new Vector3(matA_Abscissa, matA_Ordinate, matA_Constant);
						matA.Normalize();
						float distBetweenPl_Nextpos = Vector3.Distance(PlayerObj._curPos, PlayerObj._nextPos);
						PlayerObj._nextToTarPos = PlayerObj._nextPos + (matA * distBetweenPl_Nextpos);
					}
				}
			}
		}
		else if (PlayerObj.bTraverseReverse && !PlayerObj.bTotalTarReached)
		{
			// Reverse: the hero runs from point nStartPoint - 1 toward nStartPoint - 2, and the
			// continuation index saved below is that target, nStartPoint - 2.
			PlayerObj._curPos.x = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint - 1, 0];
			PlayerObj._curPos.y = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint - 1, 1];
			PlayerObj._curPos.z = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint - 1, 2];

			PlayerObj._nextPos.x = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint - 2, 0];
			PlayerObj._nextPos.y = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint - 2, 1];
			PlayerObj._nextPos.z = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint - 2, 2];

			pathIDFrFindingPosBasedGivenDist = PlayerObj.currentPathIndex;
			StrtPosIDFrFindingPosBasedGivenDist = PlayerObj.nStartPoint - 2;

			// nStartPoint equal to the point count means the hero starts at the path's last point,
			// so the control point behind it comes from the path joined at that end or is mirrored
			// as in the forward case. The after-next point nStartPoint - 3 is then read without a
			// count check.
			if (PlayerObj.pointCount[PlayerObj.currentPathIndex] == PlayerObj.nStartPoint)
			{
				nInfo = PlayerObj.findPathBasedInput(PlayerObj.currentPathIndex, false, 0);

				if (nInfo[0] != -1)
				{
					int nPreviousIndex = -1;
					if (nInfo[1] == 0)
					{
						nPreviousIndex = nInfo[1];
					}
					else
					{
						nPreviousIndex = nInfo[1] - 1;
					}
					PlayerObj._prevPos.x = PlayerObj.pointPos[nInfo[0], nPreviousIndex, 0];
					PlayerObj._prevPos.y = PlayerObj.pointPos[nInfo[0], nPreviousIndex, 1];
					PlayerObj._prevPos.z = PlayerObj.pointPos[nInfo[0], nPreviousIndex, 2];
				}
				else
				{
					float matA_Abscissa = (PlayerObj._nextPos.x - PlayerObj._curPos.x);
					float matA_Ordinate = (PlayerObj._nextPos.y - PlayerObj._curPos.y);
					float matA_Constant = (PlayerObj._nextPos.z - PlayerObj._curPos.z);
					Vector3 matA = new Vector3(matA_Abscissa, matA_Ordinate, matA_Constant);
					matA.Normalize();
					float distBetweenPl_Nextpos = Vector3.Distance(PlayerObj._curPos, PlayerObj._nextPos);
					PlayerObj._prevPos = PlayerObj._curPos - (matA * distBetweenPl_Nextpos);
				}

				PlayerObj._nextToTarPos.x = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint - 3, 0];
				PlayerObj._nextToTarPos.y = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint - 3, 1];
				PlayerObj._nextToTarPos.z = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint - 3, 2];
			}
			else
			{
				PlayerObj._prevPos.x = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint, 0];
				PlayerObj._prevPos.y = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint, 1];
				PlayerObj._prevPos.z = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint, 2];


				// Point nStartPoint - 3 is used only while its index is above 0; otherwise the
				// after-next point comes from the path joined at the start end, or is
				// extrapolated.
				if (PlayerObj.nStartPoint - 3 > 0)
				{
					PlayerObj._nextToTarPos.x = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint - 3, 0];
					PlayerObj._nextToTarPos.y = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint - 3, 1];
					PlayerObj._nextToTarPos.z = PlayerObj.pointPos[PlayerObj.currentPathIndex, PlayerObj.nStartPoint - 3, 2];
				}
				else
				{
					nInfo = PlayerObj.findPathBasedInput(PlayerObj.currentPathIndex, true, 0);
					if (nInfo[0] != -1)
					{
						int mIndex = -1;
						if (nInfo[1] == 0)
						{
							mIndex = nInfo[1];
						}
						else
						{
							mIndex = nInfo[1] - 1;
						}
						PlayerObj._nextToTarPos.x = PlayerObj.pointPos[nInfo[0], mIndex, 0];
						PlayerObj._nextToTarPos.y = PlayerObj.pointPos[nInfo[0], mIndex, 1];
						PlayerObj._nextToTarPos.z = PlayerObj.pointPos[nInfo[0], mIndex, 2];
					}
					else
					{
						float matA_Abscissa = (PlayerObj._nextPos.x - PlayerObj._curPos.x);
						float matA_Ordinate = (PlayerObj._nextPos.y - PlayerObj._curPos.y);
						float matA_Constant = (PlayerObj._nextPos.z - PlayerObj._curPos.z);
						Vector3 matA = new Vector3(matA_Abscissa, matA_Ordinate, matA_Constant);
						matA.Normalize();
						float distBetweenPl_Nextpos = Vector3.Distance(PlayerObj._curPos, PlayerObj._nextPos);
						PlayerObj._nextToTarPos = PlayerObj._nextPos + (matA * distBetweenPl_Nextpos);
					}
				}
			}
		}

		if (!PlayerObj.bTotalTarReached)
		{
			// MovingInPath returns false on every path through it, so this block runs on each
			// call; only bTargetReached, set when the segment end was passed, advances the
			// indices.
			if (!MovingInPath(PlayerObj._curPos, PlayerObj._nextPos, PlayerObj._prevPos, PlayerObj._nextToTarPos))
			{
				if (PlayerObj.bTargetReached)
				{
					// Set next target
					PlayerObj.noOfTargetReached++;
					PlayerObj.bTargetReached = false;

					if (!PlayerObj.bTraverseReverse)
					{
						// Step the segment index in the travel direction; the path is finished
						// once noOfTargetReached equals the waypoint count.
						PlayerObj.nStartPoint = PlayerObj.nStartPoint + 1;
						PlayerObj.currentPoint = PlayerObj.currentPoint + 1;
					}
					else
					{
						PlayerObj.nStartPoint = PlayerObj.nStartPoint - 1;
						PlayerObj.currentPoint = PlayerObj.currentPoint - 1;
					}

					// Check if reached end of the segment
					if (PlayerObj.waypoints.Length == PlayerObj.noOfTargetReached)
					{
						PlayerObj.bTotalTarReached = true;
					}
				}
			}
		}
		else if (PlayerObj.bTotalTarReached)
		{
			// With an AI player present during a level-up, a random choice from 0 to 2 (the
			// integer Random.Range excludes 3) is retried up to 50 times until its adjacent path
			// equals the AI's current path. The last drawn choice stays in nUserInput whether or
			// not a match was found.
			if (isAIplayerAvailable && bLevelUp)
			{
				int count = 0;
				nUserInput = UnityEngine.Random.Range(0, 3);
				int pp_id = PlayerObj.getAdjPathID(PlayerObj.currentPathIndex, PlayerObj.bTraverseReverse, nUserInput);
				
				if (pp_id != CALVILIO_AIPlayer.AI_PlayerObj.currentPathIndex)
				{
					pp_id = -1;
				}
				
				while (pp_id == -1 && count < 50)
				{
					nUserInput = UnityEngine.Random.Range(0, 3);
					pp_id = PlayerObj.getAdjPathID(PlayerObj.currentPathIndex, PlayerObj.bTraverseReverse, nUserInput);
					if (pp_id != CALVILIO_AIPlayer.AI_PlayerObj.currentPathIndex && count < 50)
					{
						pp_id = -1;
					}
					count++;
				}
			}
			else if ((Time.time - CALVILIO_Constants.useKeyLifeStartTime) < (CALVILIO_Constants.useKeyTotLifeTime) || bInvisibleMode)
			{
				// While the key power is within its lifetime or invisibility is on, and
				// bReduceAlpha is set, a straight-ahead choice (0) is replaced by the turn leading
				// toward the AI.
				if (bReduceAlpha)
				{
					if(nUserInput ==0)
					{
						nUserInput = selectpathNearToAI();
					}
				}
			}


			// AI mode and the automatic testing mode override any earlier choice with the
			// path-toward-AI pick.
			if (bAIMode || bAutoMaticModefrTesting)
			{
				nUserInput = selectpathNearToAI();
			}

			// Refresh the ids of the three adjacent paths, one for each input value 0, 1 and 2.
			PlayerObj.nAdjpathToCurPath.Clear();
			for (int k = 0; k < 3; k++)
			{
				PlayerObj.nAdjpathToCurPath.Add(PlayerObj.getAdjPathID(PlayerObj.currentPathIndex, PlayerObj.bTraverseReverse, k));
			}

			// When bCanTurnDisable reports true, turning is cleared and findNearstPath below is
			// given input 0 instead of the chosen input.
			bool bCanTurnValue = bCanTurnDisable();
			if (bCanTurnValue)
			{
				bTurning = false;
			}
			// find next available path

			if (!PlayerObj.bTraverseReverse)
			{
				// Remember the path being left and its last two points in travel order;
				// HeroMovingInDeadEnds uses them for the run-off direction. Forward the last point
				// is currentPoint, in reverse it is currentPoint - 1.
				PlayerObj.prevPathIndex = PlayerObj.currentPathIndex;
				PlayerObj.bTravRevFrPrevPath = PlayerObj.bTraverseReverse;

				PlayerObj.prevPathID_LastPointID[0, 0] = PlayerObj.currentPathIndex;
				PlayerObj.prevPathID_LastPointID[0, 1] = PlayerObj.currentPoint;

				PlayerObj.prevPathID_BeforeLastPointID[0, 0] = PlayerObj.currentPathIndex;
				PlayerObj.prevPathID_BeforeLastPointID[0, 1] = PlayerObj.currentPoint - 1;


				if (!bCanTurnValue)
				{
					bNxtPathAvail = PlayerObj.findNearstPath(PlayerObj.currentPathIndex, PlayerObj.waypoints[PlayerObj.currentPoint - 1].position, PlayerObj.waypoints[PlayerObj.currentPoint].position, nUserInput);
				}
				else
				{
					bNxtPathAvail = PlayerObj.findNearstPath(PlayerObj.currentPathIndex, PlayerObj.waypoints[PlayerObj.currentPoint - 1].position, PlayerObj.waypoints[PlayerObj.currentPoint].position, 0);
				}
			}
			else
			{
				PlayerObj.prevPathIndex = PlayerObj.currentPathIndex;
				PlayerObj.bTravRevFrPrevPath = PlayerObj.bTraverseReverse;

				PlayerObj.prevPathID_LastPointID[0, 0] = PlayerObj.currentPathIndex;
				PlayerObj.prevPathID_LastPointID[0, 1] = PlayerObj.currentPoint - 1;

				PlayerObj.prevPathID_BeforeLastPointID[0, 0] = PlayerObj.currentPathIndex;
				PlayerObj.prevPathID_BeforeLastPointID[0, 1] = PlayerObj.currentPoint;


				if (!bCanTurnValue)
				{
					bNxtPathAvail = PlayerObj.findNearstPath(PlayerObj.currentPathIndex, PlayerObj.waypoints[PlayerObj.currentPoint].position, PlayerObj.waypoints[PlayerObj.currentPoint - 1].position, nUserInput);
				}
				else
				{
					bNxtPathAvail = PlayerObj.findNearstPath(PlayerObj.currentPathIndex, PlayerObj.waypoints[PlayerObj.currentPoint].position, PlayerObj.waypoints[PlayerObj.currentPoint - 1].position, 0);
				}
			}
			// Outcomes in order: a next path was found; during a level-up a missing path flags the
			// game-over animation as finished; otherwise the hero keeps running straight past the
			// end, and once HeroMovingInDeadEnds reports the run-off complete the game ends with
			// sound 26 and game-over animation 3.
			if (bNxtPathAvail)
			{
				PlayerObj.bMovingFinishdInPath = true;

				if (nUserInput != 1 && nUserInput != 2)
				{
					bHeroPathSelctionUptoReachAnotherPathEndFinishd = false;
				}
			}
			else if (bLevelUp && !bNxtPathAvail)
			{
                    CALVILIO_AnimStatesCntrler.nGameOverAnimFinshd = 1;
			}
			else if (HeroMovingInDeadEnds())
			{
				playSound(26, 1f, false);
				bGameOver = true;
				GameOver_AnimationSelection(3);
			}
			// The choice is consumed once used; while turning is disabled it is kept for a later
			// junction.
			if (!bCanTurnValue)
			{
				nUserInput = 0;
			}

			playEnvironmentSound(CALVILIO_SoundObjects.eRunningHero, 1, player.transform.position, 0.6f, false, true, 0, 0);
		}
	}

	/// <summary>
	/// Continues the hero straight off the end of the last path, in the direction of its final two
	/// points, at PlayerObj.speed per second and with the same lane offset as MovingInPath. It
	/// returns true, without moving the transform on that call, once isTargetReached reports the
	/// point 1 unit beyond the last point as reached.
	/// </summary>
	private bool HeroMovingInDeadEnds()
	{
		Vector3 prevPathID_LastPt = new Vector3(PlayerObj.pointPos[PlayerObj.prevPathIndex, PlayerObj.prevPathID_LastPointID[0, 1], 0],
											PlayerObj.pointPos[PlayerObj.prevPathIndex, PlayerObj.prevPathID_LastPointID[0, 1], 1],
											PlayerObj.pointPos[PlayerObj.prevPathIndex, PlayerObj.prevPathID_LastPointID[0, 1], 2]);
		Vector3 prevPathID_BefLastPt = new Vector3(PlayerObj.pointPos[PlayerObj.prevPathIndex, PlayerObj.prevPathID_BeforeLastPointID[0, 1], 0],
											PlayerObj.pointPos[PlayerObj.prevPathIndex, PlayerObj.prevPathID_BeforeLastPointID[0, 1], 1],
											PlayerObj.pointPos[PlayerObj.prevPathIndex, PlayerObj.prevPathID_BeforeLastPointID[0, 1], 2]);

		Vector3 direction = prevPathID_LastPt - prevPathID_BefLastPt;
		direction.Normalize();
		Vector3 lastPointIsReached = prevPathID_LastPt + (direction * 1f);

		PlayerCurPos += direction * PlayerObj.speed * Time.deltaTime;
		movingDirOfPlayer = new Vector3(PlayerCurPos.x - PlayerprevPos.x, PlayerCurPos.y - PlayerprevPos.y, PlayerCurPos.z - PlayerprevPos.z);
		movingDirOfPlayer.Normalize();
		crossProductVal = Vector3.Cross(new Vector3(0, 1, 0), movingDirOfPlayer);

		nextExpectedPos = PlayerCurPos + (crossProductVal * offset_Laneoffset);

		if (PlayerObj.isTargetReached(prevPathID_LastPt, PlayerCurPos, lastPointIsReached))
		{
			return true;
		}
		player.transform.position = nextExpectedPos;
		PlayerprevPos = PlayerCurPos;
		return false;
	}

	/// <summary>
	/// Returns an input from 0 to 2 for the next junction. Without an AI player it returns the
	/// first of 0 and 1 that leads to a path, otherwise 2 unchecked. With one, it first returns any
	/// choice landing directly on the AI's current path; failing that it picks the choice whose
	/// entry point lies closest in angle to the hero-to-AI direction.
	/// </summary>
	private int selectpathNearToAI()
	{
		float[] angles = new float[3] { 0, 0, 0 };
		Vector3 dirAI_To_Pl = Vector3.zero;
		int[] nInfo = new int[6];
		float fMinAngle = 9999;
		int nToReturn = 0;

		if (!isAIplayerAvailable)
		{
			nToReturn = 0;
			nInfo = PlayerObj.findPathBasedInput(PlayerObj.currentPathIndex, PlayerObj.bTraverseReverse, nToReturn);
			if (nInfo[0] == -1)
			{
				nToReturn = 1;
				nInfo = PlayerObj.findPathBasedInput(PlayerObj.currentPathIndex, PlayerObj.bTraverseReverse, nToReturn);
				if (nInfo[0] == -1)
				{
					nToReturn = 2;
				}
			}
		}
		else
		{
			for (int i = 0; i < 3; i++)
			{
				nInfo = PlayerObj.findPathBasedInput(PlayerObj.currentPathIndex, PlayerObj.bTraverseReverse, i);
				if (nInfo[0] == CALVILIO_AIPlayer.AI_PlayerObj.currentPathIndex)
				{
					return i;
				}
			}

			

			Vector3 triA = new Vector3((CALVILIO_AIPlayer.AI_Player.transform.position.x - player.transform.position.x),
								   (CALVILIO_AIPlayer.AI_Player.transform.position.y - player.transform.position.y),
								   (CALVILIO_AIPlayer.AI_Player.transform.position.z - player.transform.position.z));
			triA.Normalize();

			movingDirOfPlayer = new Vector3(PlayerCurPos.x - PlayerprevPos.x,
											PlayerCurPos.y - PlayerprevPos.y,
											PlayerCurPos.z - PlayerprevPos.z);
			movingDirOfPlayer.Normalize();
			// Reference point 0.25 units past the current waypoint along the hero's motion, from
			// which each candidate entry point is measured.
			Vector3 curVectorPl = PlayerObj.waypoints[PlayerObj.currentPoint].position + (movingDirOfPlayer * 0.25f);

			for (int t = 0; t < 3; t++)
			{
				nInfo = PlayerObj.findPathBasedInput(PlayerObj.currentPathIndex, PlayerObj.bTraverseReverse, t);
				if (nInfo[0] == -1)
				{
					// Marks a choice with no path so the minimum search skips it; Vector3.Angle
					// otherwise yields 0 to 180 degrees.
					angles[t] = -1000;
					continue;
				}
				int nIndex = nInfo[1];
				if (nInfo[1] == 0)
				{
					nIndex = nInfo[1];
				}
				else
				{
					nIndex = nInfo[1] - 1;
				}

				Vector3 pathIndex = new Vector3((PlayerObj.pointPos[nInfo[0], nIndex, 0]),
												(PlayerObj.pointPos[nInfo[0], nIndex, 1]),
												(PlayerObj.pointPos[nInfo[0], nIndex, 2]));

				dirAI_To_Pl = new Vector3((pathIndex.x - curVectorPl.x),
										  (pathIndex.y - curVectorPl.y),
										  (pathIndex.z - curVectorPl.z));
				dirAI_To_Pl.Normalize();

				angles[t] = Vector3.Angle(triA, dirAI_To_Pl);
			}

			// Keeps the smallest angle; an equal angle does not trigger the skip, so a later
			// choice wins a tie, and 0 is returned if every choice was skipped.
			for (int t = 0; t < 3; t++)
			{
					if (angles[t] == -1000 || fMinAngle < angles[t])
						continue;
				{
					fMinAngle = angles[t];
					nToReturn = t;
				}
			}
		}
		return nToReturn;
	}

	/// <summary>
	/// Nudges the curve distance selectedDist for up to eight iterations until the step from
	/// prevHeroPos runs within 1% of speed, re-evaluating CurvePoints each time. The base step is a
	/// thousandth of the segment length; a step in the same direction as the last doubles until it
	/// reaches five base steps, then grows by one base step, and a reversal resets it. Example:
	/// segment 10, base 0.01, repeatedly too fast: steps 0.01, 0.02, 0.04, 0.08, 0.09. Zero frame
	/// time returns the input; selectedDist is clamped at 0.
	/// </summary>
	public Vector3 VelocityOptimization(float speed, Vector3 prevHeroPos, Vector3 calcHeroPos, float frameTime, ref float selectedDist, Vector3 prevPos, Vector3 curPos, Vector3 nextPos, Vector3 endPos)
	{
		if (frameTime == 0)
		{
			return calcHeroPos;
		}
		Vector3 retPos = calcHeroPos;

		float distMaxDiff, distMinDiff = distMaxDiff = Vector3.Distance(curPos, nextPos) / 1000f;
		float execute = 0f;

		for (int x = 0; x < 8; x++)
		{
			float distanceVal = Vector3.Distance(prevHeroPos, retPos) / frameTime;
			float percentageSpeed = distanceVal / speed;
			if (percentageSpeed > 1.01f)
			{
				if (execute != 0 && execute > 0)
				{
					distMinDiff = distMaxDiff;
				}
				else if (execute < 0)
				{
					if (distMinDiff < distMaxDiff * 5)
					{
						distMinDiff = distMinDiff * 2;
					}
					else
					{
						distMinDiff = distMinDiff + distMaxDiff;
					}
				}
				execute = -1;
				selectedDist = selectedDist + (distMinDiff * execute);
			}
			else if (percentageSpeed < 0.99f)
			{
				if (execute != 0 && execute < 0)
				{
					distMinDiff = distMaxDiff;
				}
				else if (execute > 0)
				{
					if (distMinDiff < distMaxDiff * 5)
					{
						distMinDiff = distMinDiff * 2;
					}
					else
					{
						distMinDiff = distMinDiff + distMaxDiff;
					}
				}

				execute = 1;
				selectedDist = selectedDist + (distMinDiff * execute);
			}
			else
			{
				// It is in the range of maximum Deviation.
				break;
			}
			retPos = PlayerObj.CurvePoints(prevPos, curPos, nextPos, endPos, selectedDist);
		}
		if (selectedDist < 0)
		{
			selectedDist = 0;
		}

		return retPos;
	}

	/// <summary>
	/// Advances fDistBw2Points, the distance along the current segment, by speed times frame time,
	/// and places the hero on the curve through the four control points, shifted sideways by
	/// offset_Laneoffset along up × direction of motion. When the distance passes the segment
	/// length, the remainder is resolved on the following segment through
	/// PositionBasedGivenDistBw2Points and bTargetReached is set for PlayerMovement.
	/// </summary>
	private bool MovingInPath(Vector3 curpos, Vector3 nextpos, Vector3 prevpos, Vector3 endpos)
	{
		fDistBw2Points += PlayerObj.speed * Time.deltaTime;

		playerbeforePrevPos = PlayerprevPos;
		PlayerprevPos = PlayerCurPos;

		if (Vector3.Distance(curpos, nextpos) < fDistBw2Points)
		{
			
			// Leftover past the segment end: length 3 and distance 3.2 leave 0.2 for the next
			// segment.
			fDistBw2Points = fDistBw2Points - Vector3.Distance(curpos, nextpos);

			NeededPos = PlayerObj.PositionBasedGivenDistBw2Points(pathIDFrFindingPosBasedGivenDist, StrtPosIDFrFindingPosBasedGivenDist, fDistBw2Points, PlayerObj.bTraverseReverse, nUserInput);

			// The distance is rebased to the span from NeededPos[0] to NeededPos[2], which is the
			// parameter CurvePoints then takes with NeededPos[1] to NeededPos[4] as control
			// points.
			fDistBw2Points = Vector3.Distance(NeededPos[0], NeededPos[2]);

			animPointVec_Spline = PlayerObj.CurvePoints(NeededPos[1], NeededPos[2], NeededPos[3], NeededPos[4], fDistBw2Points);

			PlayerCurPos = animPointVec_Spline;
			movingDirOfPlayer = new Vector3(PlayerCurPos.x - PlayerprevPos.x, PlayerCurPos.y - PlayerprevPos.y, PlayerCurPos.z - PlayerprevPos.z);
			movingDirOfPlayer.Normalize();
			crossProductVal = Vector3.Cross(new Vector3(0, 1, 0), movingDirOfPlayer);
			nextExpectedPos = (animPointVec_Spline) + ((crossProductVal) * (offset_Laneoffset));

			// A measured speed outside 98–102% of PlayerObj.speed triggers VelocityOptimization,
			// which tightens it to 1%, and the lane offset is recomputed from the corrected
			// position.
			fCurVelocity = Vector3.Distance(PlayerprevPos, PlayerCurPos) / Time.deltaTime;
			if(!(fCurVelocity > PlayerObj.speed * 0.98f && fCurVelocity < PlayerObj.speed * 1.02f))
			{
				animPointVec_Spline = VelocityOptimization(PlayerObj.speed, PlayerprevPos, PlayerCurPos, Time.deltaTime, ref fDistBw2Points, NeededPos[1], NeededPos[2], NeededPos[3], NeededPos[4]);
				PlayerCurPos = animPointVec_Spline;


				movingDirOfPlayer = new Vector3(PlayerCurPos.x - PlayerprevPos.x, PlayerCurPos.y - PlayerprevPos.y, PlayerCurPos.z - PlayerprevPos.z);
				movingDirOfPlayer.Normalize();
				crossProductVal = Vector3.Cross(new Vector3(0, 1, 0), movingDirOfPlayer);
				nextExpectedPos = (animPointVec_Spline) + ((crossProductVal) * (offset_Laneoffset));
			}

			// fDistFrmStrtPnt grows by the on-curve step, while fTotDistTraveled grows by the step
			// of the offset transform; the magnet power compares fDistFrmStrtPnt with item
			// distances.
			PlayerObj.fDistFrmStrtPnt += Vector3.Distance(PlayerCurPos, PlayerprevPos);
			PlayerObj.fTotDistTraveled += Vector3.Distance(player.transform.position, nextExpectedPos);
			
		    fCurVelocity = Vector3.Distance(PlayerprevPos, PlayerCurPos) / Time.deltaTime;

			player.transform.position = nextExpectedPos;

			PlayerObj.bTargetReached = true;


		}
		else
		{
			

			animPointVec_Spline = PlayerObj.CurvePoints(prevpos, curpos, nextpos, endpos, fDistBw2Points);

			PlayerCurPos = animPointVec_Spline;

			movingDirOfPlayer = new Vector3(PlayerCurPos.x - PlayerprevPos.x, PlayerCurPos.y - PlayerprevPos.y, PlayerCurPos.z - PlayerprevPos.z);
			movingDirOfPlayer.Normalize();
			crossProductVal = Vector3.Cross(new Vector3(0, 1, 0), movingDirOfPlayer);
			nextExpectedPos = (animPointVec_Spline) + ((crossProductVal) * (offset_Laneoffset));

			fCurVelocity = Vector3.Distance(PlayerprevPos, PlayerCurPos) / Time.deltaTime;

			if(!(fCurVelocity > PlayerObj.speed * 0.98f && fCurVelocity < PlayerObj.speed * 1.02f))
			{

				animPointVec_Spline = VelocityOptimization(PlayerObj.speed, PlayerprevPos, PlayerCurPos, Time.deltaTime, ref fDistBw2Points, prevpos, curpos, nextpos, endpos);
				PlayerCurPos = animPointVec_Spline;


				movingDirOfPlayer = new Vector3(PlayerCurPos.x - PlayerprevPos.x, PlayerCurPos.y - PlayerprevPos.y, PlayerCurPos.z - PlayerprevPos.z);
				movingDirOfPlayer.Normalize();
				crossProductVal = Vector3.Cross(new Vector3(0, 1, 0), movingDirOfPlayer);
				nextExpectedPos = (animPointVec_Spline) + ((crossProductVal) * (offset_Laneoffset));
			}

			PlayerObj.fDistFrmStrtPnt += Vector3.Distance(PlayerCurPos, PlayerprevPos);
			PlayerObj.fTotDistTraveled += Vector3.Distance(player.transform.position, nextExpectedPos);

		    fCurVelocity = Vector3.Distance(PlayerprevPos, PlayerCurPos) / Time.deltaTime;

			player.transform.position = nextExpectedPos;

			// The hero faces a point 1.5 times the current distance along the segment. If that
			// lies past the segment end, the excess is looked up on the following segment and that
			// point's own lane offset is used. Example: on a segment of length 4, distance 2 looks
			// at 3, while distance 3 needs 4.5, so 0.5 is resolved past the end.
			if (fDistBw2Points + (fDistBw2Points / 2) < Vector3.Distance(nextpos, curpos))
			{
				player.transform.LookAt(PlayerObj.CurvePoints(prevpos, curpos, nextpos, endpos, fDistBw2Points + (fDistBw2Points / 2)) + (crossProductVal * offset_Laneoffset)); 
			}
			else
			{
				float distExpected = (fDistBw2Points + (fDistBw2Points / 2)) - Vector3.Distance(nextpos, curpos);
				
				NeededPos = PlayerObj.PositionBasedGivenDistBw2Points(pathIDFrFindingPosBasedGivenDist, StrtPosIDFrFindingPosBasedGivenDist, distExpected, PlayerObj.bTraverseReverse, nUserInput);

				Vector3 movingDirOfPlayerTemp = new Vector3(NeededPos[0].x - NeededPos[1].x, NeededPos[0].y - NeededPos[1].y, NeededPos[0].z - NeededPos[1].z);
				movingDirOfPlayerTemp.Normalize();
				Vector3 crossProductValTemp = Vector3.Cross(new Vector3(0, 1, 0), movingDirOfPlayerTemp);

				player.transform.LookAt(PlayerObj.CurvePoints(NeededPos[1], NeededPos[2], NeededPos[3], NeededPos[4], Vector3.Distance(NeededPos[0], NeededPos[2])) + (crossProductValTemp * offset_Laneoffset));
			}
		}

		// Accumulates the shortfall of the actual step speed against PlayerObj.speed; it goes
		// negative when the hero moved faster.
		fAvgSpdFluctuation += PlayerObj.speed - Vector3.Distance(PlayerprevPos, PlayerCurPos) / Time.deltaTime;

		return false;
	}
}
