/*
 * Computes the hero's running speed and animation speed, ramps a global chase speed multiplier,
 * and drives picking, throwing and kicking of objects on the hero's path. SpeedCalc sets a
 * start-up speed, caps it at MaxSpeed and keeps the uncapped value in fTempChaseSpdStrtUpAdj or
 * fTempMissionSpdStrtUpAdj, which AnimationSpeedCalc scales while the mission-complete animation
 * runs. pickingThrowObjects and kickObjects act on distance: as the hero nears the next pick or
 * kick object they choose an animation, and on contact or passing they find the object in
 * CALVILIO_ObjPlacing.dynObjList by x/z position, add a Rigidbody and a motion component, and drop
 * it from the draw list. Throw_pickedObjects and the kick launch both aim through
 * FindTarPosForKick_ThrowObjects, which leads the AI player when one exists.
 */
using System;
using System.Linq;
using UnityEngine;

public partial class CALVILIO_Hero : MonoBehaviour,CALVILIO_PurchaseFlowListner
{
	/// <summary>
	/// Starts from BaseSpeed on every call, so the multipliers never compound; mode 0 uses the
	/// global multiplier and any other mode uses the mission difficulty and mission multipliers.
	/// The temp field is written before the cap; e.g. BaseSpeed 6 and multiplier 1.2 give 7.2, and
	/// with MaxSpeed 7 speed becomes 7 while fTempChaseSpdStrtUpAdj stays 7.2.
	/// </summary>
	void SpeedCalc()
	{
		//Base Speed
		PlayerObj.speed = PlayerObj.BaseSpeed;
		//Difficult speed adjustment
		if(nGameMode == 0)
		{
			//game play mode
            PlayerObj.speed = fTempChaseSpdStrtUpAdj = PlayerObj.speed * CALVILIO_Constants.fGlobal_Spd_Multiplier;
        }else
		{
			PlayerObj.speed = fTempMissionSpdStrtUpAdj = PlayerObj.speed * CALVILIO_Constants.fDiffSpd_CurVal_Mission * CALVILIO_Constants.fMission_Spd_Multiplier;
		}
		//reason is that hero reaches the destination faster even before plane reaches right point, which leads to confusion if he should continue his path or another path
		if(PlayerObj.speed > PlayerObj.MaxSpeed)
		{
			//maximum Speed
			PlayerObj.speed = PlayerObj.MaxSpeed;
		}
		// PrevSpeed records the capped value.
		PlayerObj.PrevSpeed = PlayerObj.speed;
	}
	/// <summary>
	/// While the mission-complete star animation is unfinished, speed is replaced by the stored
	/// start-up speed times a factor from easeFunctions (third argument 1.5 for missions past ID 2,
	/// 1.0 in chase mode); once it finishes, speed is left as set elsewhere.
	/// </summary>
	void AnimationSpeedCalc()
	{
		//Animation speed adjustment
		if (nGameMode == 1 && nMissionID > 2 && !CALVILIO_GameView.pAnim_MissionCompleted_star1.isAnimFinished())
		{
			float fFreezeval = CALVILIO_GameView.pAnim_MissionCompleted_star1.easeFunctions(0.1f,1,1.5f,(int)CALVILIO_Animation.Moving_Direction.Linear);
			PlayerObj.speed = fTempMissionSpdStrtUpAdj * fFreezeval;
		}
		if (nGameMode == 0 && !CALVILIO_GameView.pAnim_MissionCompleted_star1.isAnimFinished())
		{
			float fFreezeval = CALVILIO_GameView.pAnim_MissionCompleted_star1.easeFunctions(0.1f, 1, 1.0f, (int)CALVILIO_Animation.Moving_Direction.Linear);
			PlayerObj.speed = fTempChaseSpdStrtUpAdj * fFreezeval;
		}
			// Animator speed is updated only while energy is at least 0.05, otherwise it keeps its
			// last value; it is 0.15 plus the interpolated result for current over base speed,
			// e.g. 7.2 / 6 passes 1.2.
			if (PlayerObj.nEnergyMeter >= 0.05f) 
		{
			CALVILIO_AnimStatesCntrler.HeroAnimator.speed = 0.15f + pLegrangeInterPolation_AI.getResultValue(PlayerObj.speed / PlayerObj.BaseSpeed);
		}

    }
	/// <summary>
	/// Adds (Max - Min) / Interval per second, scaled by deltaTime, so the multiplier climbs from
	/// Min to Max over Interval seconds of calls, then clamps to [Min, Max]; e.g. Min 1, Max 1.5,
	/// Interval 100 adds 0.005 per second.
	/// </summary>
	void GlobalSpdMultiplierCalc()
	{
			CALVILIO_Constants.fGlobal_Spd_Multiplier += ((CALVILIO_Constants.fGlobal_Spd_Multiplier_Max - CALVILIO_Constants.fGlobal_Spd_Multiplier_Min) / CALVILIO_Constants.fGlobal_Spd_Multiplier_Interval * Time.deltaTime);
		
			if (CALVILIO_Constants.fGlobal_Spd_Multiplier < CALVILIO_Constants.fGlobal_Spd_Multiplier_Min)
				{
				CALVILIO_Constants.fGlobal_Spd_Multiplier = CALVILIO_Constants.fGlobal_Spd_Multiplier_Min;
			}
				else if (CALVILIO_Constants.fGlobal_Spd_Multiplier > CALVILIO_Constants.fGlobal_Spd_Multiplier_Max)
				{
				CALVILIO_Constants.fGlobal_Spd_Multiplier = CALVILIO_Constants.fGlobal_Spd_Multiplier_Max;
			}
	}

	/// <summary>
	/// Returns at once after game over or when no object is picked (PickedObj_InstanceID is -1).
	/// </summary>
	public void Throw_pickedObjects()
{
		
		if(bGameOver == true)
		{
			return;
		}
		
		// On the first throw the picked object is retagged as a thrown object and gets a Rigidbody
		// and CALVILIO_ThrowObjects; the Rigidbody check stops the components from being added
		// twice.
		if((CALVILIO_Objects.PickedObj_InstanceID != -1) && (CALVILIO_ObjPlacing.dynObjList.ElementAt(CALVILIO_Objects.PickedObj_InstanceID).GetComponent<Rigidbody>()== null))
    {
			CALVILIO_ObjPlacing.dynObjList.ElementAt(CALVILIO_Objects.PickedObj_InstanceID).tag = CALVILIO_Constants.Tag_ThrowObj;
            CALVILIO_ObjPlacing.dynObjList.ElementAt(CALVILIO_Objects.PickedObj_InstanceID).AddComponent<Rigidbody>();
			CALVILIO_ObjPlacing.dynObjList.ElementAt(CALVILIO_Objects.PickedObj_InstanceID).AddComponent<CALVILIO_ThrowObjects> ();
            pThrow = CALVILIO_ObjPlacing.dynObjList.ElementAt(CALVILIO_Objects.PickedObj_InstanceID).GetComponent<CALVILIO_ThrowObjects>();
		}
		
		if(CALVILIO_Objects.PickedObj_InstanceID != -1) 
		{
			// pThrow is read from the picked object whether or not the components were added in
			// this call.
			pThrow = CALVILIO_ObjPlacing.dynObjList.ElementAt(CALVILIO_Objects.PickedObj_InstanceID).GetComponent<CALVILIO_ThrowObjects>();
		}
		else
		{
			return; //no object picked
		}
		
		float fTravelTime = 0.5f;
		float throwDist = 0.0f;
		// Flight time shortens as the AI player gets closer: 0.5 s by default, 0.35 s under 1.5
		// units, 0.25 s under 1.25.
		if(isAIplayerAvailable)
		{
			if(Vector3.Distance(player.transform.position,CALVILIO_AIPlayer.AI_Player.transform.position) < 1.5)
			{
				fTravelTime = 0.35f;
				if(Vector3.Distance(player.transform.position,CALVILIO_AIPlayer.AI_Player.transform.position) < 1.25)
				{
					fTravelTime = 0.25f;
				}
			}
		}
		// throwDist is written by reference with the forward distance to the aim point.
		Vector3 tarPos = FindTarPosForKick_ThrowObjects(fTravelTime,ref throwDist);
		float theta = 10.0f;//Throw Angle
		Vector3 start = Hero_HandWristPos.transform.position;
		// Aims a quarter of HeroHeight above the target point.
		Vector3 end = new Vector3(tarPos.x, CALVILIO_Constants.HeroHeight/4 + tarPos.y ,tarPos.z);
		float theta_Rad = Mathf.Deg2Rad * 2 * theta;
		// Level-ground range R = v^2 sin(2θ) / g solved for v with θ = 10°; e.g. R 8, g 9.81, sin
		// 20° ≈ 0.342 gives v ≈ 15.1. A negative distance is clamped to 0, giving zero speed.
		float vel = Mathf.Sqrt(Mathf.Max(0.0f, throwDist)*-Physics.gravity.y/ Mathf.Sin(theta_Rad)); //calculating magntitude of force
			
		Vector3 dirtoString = new Vector3(end.x - start.x, end.y - start.y, end.z - start.z);
		dirtoString.Normalize();
		// The line to the target is rotated by θ about the horizontal axis perpendicular to it,
		// pivoting at the start point, to get the launch direction.
		Vector3 perpDir = Vector3.Cross(dirtoString,Vector3.up);
		Vector3 agulrDirec = CALVILIO_Math.RotatePoint_ByAxis(end,theta,perpDir,start);
		dirtoString = new Vector3(agulrDirec.x -start.x , agulrDirec.y -start.y, agulrDirec.z-start.z);
		dirtoString.Normalize();
		Vector3 resultant = dirtoString * vel;
		pThrow.vel = resultant;
		pThrow.dir = dirtoString;
			
		// bPickdObjCanThrow and dThrowObjTrueTime mark the moment of the throw for the animation
		// state code.
		bPickdObjCanThrow = true;
			
		CALVILIO_AnimStatesCntrler.dThrowObjTrueTime = Time.timeSinceLevelLoad;
			//removing that object from draw list
			for (int i = 0; i < PlayerObj.pObj.objFrDraw.Count; i++)
			{
				// The first draw-list entry at the remembered placement position is removed, so
				// the thrown object leaves the draw list.
				if(CALVILIO_Objects.ThrowObj_Placed_Pos == PlayerObj.pObj.objFrDraw.ElementAt(i).ObjPos)
				{
					PlayerObj.pObj.objFrDraw.RemoveAt(i);
					break;
				}
			}

        //Mission Mode
        if (nGameMode == 1 && pMissionData.nMissionType == 1 && pMissionData.nChallengesInnerItemType == 1)
        {
            //throw items
            nNoOfChallengeObjHeroMissed++;
        }
    }

	/// <summary>
	/// Picking starts in one of three distance bands, and only when nothing is picked or selected:
	/// 2.0 to 1.95 sets state 4 only, 1.95 to 1.0 plays Pick from 25%, and 1.0 to 0.2 plays it from
	/// 35%, so a late start skips more of the clip.
	/// </summary>
	void pickingThrowObjects()
{
		if (bThrwObjPicked == false  && bPickObjSelected == false)
		{
			// E.g. a distance of 1.5 falls in the second band, so Pick starts at 0.25.
			if(PlayerObj.pObj.fDistfrmPlyrTo_pickObj <= 2.0f && PlayerObj.pObj.fDistfrmPlyrTo_pickObj > 1.95f && bPickObjSelected == false)
			{
			CALVILIO_AnimStatesCntrler.nHeroAnimState =4;
				bPickObjSelected = true;
				dPickobjSelectdTime = Time.time;
			}
			else if (PlayerObj.pObj.fDistfrmPlyrTo_pickObj <= 1.95f && PlayerObj.pObj.fDistfrmPlyrTo_pickObj > 1.0f && bPickObjSelected == false)
			{
			CALVILIO_AnimStatesCntrler.nHeroAnimState = 4;
			CALVILIO_AnimStatesCntrler.HeroAnimator.Play("Pick",0,0.25f);
			bPickObjSelected = true;
			dPickobjSelectdTime = Time.time;
		}
			else if (PlayerObj.pObj.fDistfrmPlyrTo_pickObj < 1.0f && PlayerObj.pObj.fDistfrmPlyrTo_pickObj > 0.20f && bPickObjSelected == false)
			{
			CALVILIO_AnimStatesCntrler.nHeroAnimState = 4;
			CALVILIO_AnimStatesCntrler.HeroAnimator.Play("Pick",0,0.35f);
			bPickObjSelected = true;
			dPickobjSelectdTime = Time.time;
		}
		}
		//for picking
		if(CALVILIO_AnimStatesCntrler.HeroAnimator.GetCurrentAnimatorStateInfo(0).IsName("Pick") && PlayerObj.pObj.fDistfrmPlyrTo_pickObj <0.05f && bThrwObjPicked == false && bPickObjSelected == true)
		{
			//for based on pos
			for(int i = 0; i < CALVILIO_ObjPlacing.dynObjList.Count;i++)
			{
				// Objects are matched on x and z only, with y forced to 0.1 on both sides and
				// exact Vector3 equality; only type 6 entries without a Rigidbody qualify.
				Vector3 temp = new Vector3(CALVILIO_ObjPlacing.dynObjList.ElementAt(i).transform.position.x,0.1f,CALVILIO_ObjPlacing.dynObjList.ElementAt(i).transform.position.z);
				Vector3 temp2= new Vector3(PlayerObj.pObj.ObjListInCurPathOfHero[PlayerObj.pObj.PickObjId].ObjPos.x,0.1f,PlayerObj.pObj.ObjListInCurPathOfHero[PlayerObj.pObj.PickObjId].ObjPos.z);
				if(temp == temp2 && 	(CALVILIO_ObjPlacing.dynObjList.ElementAt(i).GetComponent<Rigidbody>() == null) && ( PlayerObj.pObj.ObjListInCurPathOfHero[PlayerObj.pObj.PickObjId].objType == 6))
				{
					CALVILIO_Objects.PickedObj_InstanceID = i;
					break;
				}
			}
			// On contact during Pick these flags are set once the search ends;
			// PickedObj_InstanceID changes only if a match was found.
			bThrwObjPicked = true;
			bPickObjSelected = false;
			bPickdObjCanThrow = false;
            // The placement position is kept so Throw_pickedObjects can find the matching
            // draw-list entry.
            CALVILIO_Objects.ThrowObj_Placed_Pos = PlayerObj.pObj.ObjListInCurPathOfHero [PlayerObj.pObj.PickObjId].ObjPos;
		}else if(PlayerObj.pObj.fDistfrmPlyrTo_pickObj <0.0f && bThrowObjMoving == false && bPickObjSelected == false &&  CALVILIO_AnimStatesCntrler.nHeroAnimState != 2 )
		{
			//for based on pos
			for(int i = 0; i < CALVILIO_ObjPlacing.dynObjList.Count;i++)
			{
				// When the hero passes the object without picking it, the object gets a Rigidbody
				// and CALVILIO_ThrowObjects pushing along Vector3.right with force 3.5, leaves the
				// draw list, and sound 10 plays.
				Vector3 temp = new Vector3(CALVILIO_ObjPlacing.dynObjList.ElementAt(i).transform.position.x,0.1f,CALVILIO_ObjPlacing.dynObjList.ElementAt(i).transform.position.z);
				Vector3 temp2= new Vector3(PlayerObj.pObj.ObjListInCurPathOfHero[PlayerObj.pObj.PickObjId].ObjPos.x,0.1f,PlayerObj.pObj.ObjListInCurPathOfHero[PlayerObj.pObj.PickObjId].ObjPos.z);
				if(temp == temp2 && 	(CALVILIO_ObjPlacing.dynObjList.ElementAt(i).GetComponent<Rigidbody>() == null) && ( PlayerObj.pObj.ObjListInCurPathOfHero[PlayerObj.pObj.PickObjId].objType == 6))
				{
					CALVILIO_ObjPlacing.dynObjList.ElementAt(i).AddComponent<Rigidbody>();
					CALVILIO_ObjPlacing.dynObjList.ElementAt(i).AddComponent<CALVILIO_ThrowObjects>();
					CALVILIO_ThrowObjects pMoveObj = CALVILIO_ObjPlacing.dynObjList.ElementAt(i).GetComponent<CALVILIO_ThrowObjects>();
					pMoveObj.fMovForce = 3.5f;
					pMoveObj.dir = Vector3.right;
					for (int j = 0; j < PlayerObj.pObj.objFrDraw.Count; j++)
					{
						if(temp2 == new Vector3(PlayerObj.pObj.objFrDraw.ElementAt(j).ObjPos.x,0.1f,PlayerObj.pObj.objFrDraw.ElementAt(j).ObjPos.z))
						{
							PlayerObj.pObj.objFrDraw.RemoveAt(j);
							playSound(10, 1.0f,false);
							break;
						}
					}
					break;
				}
			}
			// bThrowObjMoving and the timestamp mark the pushed object for the animation state
			// code.
			bThrowObjMoving = true;
			CALVILIO_AnimStatesCntrler.dThrowObjMovTrueTime = Time.timeSinceLevelLoad;
		}else if(PlayerObj.pObj.fDistfrmPlyrTo_pickObj <0.0f && bPickObjSelected == true && bThrwObjPicked == false)
		{
			// Passing the object while the pick is still selected cancels it and returns the hero
			// to running.
			bPickObjSelected = false;//cancelled
			//set to running anim
			CALVILIO_AnimStatesCntrler.nHeroAnimState = 1;
			CALVILIO_AnimStatesCntrler.HeroAnimator.Play("Running",0);
		}
	}

	//kicking animation
	void kickObjects()
{
		// Three distance bands like picking: 2.5 to 1.85 sets state only, 1.85 to 1.04 plays the
		// kick from 35%, 1.0 to 0.2 from 50%. Each band clears bKickAnimCanEnable so it fires
		// once, and clears the missed and can-move flags.
		if(bKickAnimCanEnable == true)
		{
			if(PlayerObj.pObj.fDistfrmPlyrTo_KickObj <2.5f && PlayerObj.pObj.fDistfrmPlyrTo_KickObj >= 1.85f && bKickAnimCanEnable == true)
			{
				//set animation
				float temp = PlayerObj.pObj.ObjListInCurPathOfHero[PlayerObj.pObj.kickObjId].fOffset;
				// The lateral offset is negated when traversing in reverse; a negative result
				// picks Leftkick (state 12), otherwise Kick (state 9). E.g. offset 0.3 while
				// reversed becomes -0.3 and picks Leftkick.
				if(PlayerObj.bTraverseReverse == true)
				{
					temp = -temp;
				}
				if(temp < 0.0f)
				{
					CALVILIO_AnimStatesCntrler.nHeroAnimState = 12;
				}else
				{
					CALVILIO_AnimStatesCntrler.nHeroAnimState = 9;
				}
				bKickAnimCanEnable = false;
				bKickAnimMissed = false;
				bKickobjCanMove = false;
			}
			else if (PlayerObj.pObj.fDistfrmPlyrTo_KickObj < 1.85f && PlayerObj.pObj.fDistfrmPlyrTo_KickObj > 1.04f && bKickAnimCanEnable == true)
			{
				float temp = PlayerObj.pObj.ObjListInCurPathOfHero[PlayerObj.pObj.kickObjId].fOffset;
				if(PlayerObj.bTraverseReverse == true)
				{
					temp = -temp;
				}
				if(temp < 0.0f)
				{
					CALVILIO_AnimStatesCntrler.nHeroAnimState =12;
					CALVILIO_AnimStatesCntrler.HeroAnimator.Play("Leftkick",0,0.35f);
				}else
				{
					CALVILIO_AnimStatesCntrler.nHeroAnimState =9 ;
					CALVILIO_AnimStatesCntrler.HeroAnimator.Play("Kick",0,0.35f);
				}
				bKickAnimCanEnable = false;
				bKickAnimMissed = false;
				bKickobjCanMove = false;
			}
			else if (PlayerObj.pObj.fDistfrmPlyrTo_KickObj < 1.0f && PlayerObj.pObj.fDistfrmPlyrTo_KickObj >0.20f && bKickAnimCanEnable == true)
			{
				float temp = PlayerObj.pObj.ObjListInCurPathOfHero[PlayerObj.pObj.kickObjId].fOffset;
				if(PlayerObj.bTraverseReverse == true)
				{
					temp = -temp;
				}
				if(temp < 0.0f)
				{
					CALVILIO_AnimStatesCntrler.nHeroAnimState = 12;
					CALVILIO_AnimStatesCntrler.HeroAnimator.Play("Leftkick",0,0.5f) ;
				}else
				{
					CALVILIO_AnimStatesCntrler.nHeroAnimState = 9;
					CALVILIO_AnimStatesCntrler.HeroAnimator.Play("Kick",0,0.5f);
				}
				bKickAnimCanEnable = false;
				bKickAnimMissed = false;
				bKickobjCanMove = false;
			}
		}
		// Contact while a Kick or Leftkick state is playing launches the object, once per flight
		// because bkickObjFly is then set.
		if((bkickObjFly == false )&& PlayerObj.pObj.fDistfrmPlyrTo_KickObj < 0.05f && bKickAnimMissed == false)
		{
			if (CALVILIO_AnimStatesCntrler.HeroAnimator.GetCurrentAnimatorStateInfo(0).IsName("Kick") || CALVILIO_AnimStatesCntrler.HeroAnimator.GetCurrentAnimatorStateInfo(0).IsName("Leftkick"))
			{
				playSound(11,1.0f,false);
				bkickObjFly = true;
				CALVILIO_AnimStatesCntrler.objFlyTrueTime = Time.timeSinceLevelLoad;
				bKickWithinAnimRange = false;

				//based on position
				for (int i = 0; i < CALVILIO_ObjPlacing.dynObjList.Count; i++)
				{
					Vector3 temp = new Vector3(CALVILIO_ObjPlacing.dynObjList.ElementAt(i).transform.position.x, 0.1f, CALVILIO_ObjPlacing.dynObjList.ElementAt(i).transform.position.z);
					Vector3 temp2 = new Vector3(PlayerObj.pObj.ObjListInCurPathOfHero[PlayerObj.pObj.kickObjId].ObjPos.x, 0.1f, PlayerObj.pObj.ObjListInCurPathOfHero[PlayerObj.pObj.kickObjId].ObjPos.z);
                    if (temp == temp2)
					{

						if ((CALVILIO_ObjPlacing.dynObjList.ElementAt(i).GetComponent<Rigidbody>() == null) && (PlayerObj.pObj.ObjListInCurPathOfHero[PlayerObj.pObj.kickObjId].objType == 4))
						{
							// Only an untouched type 4 object is tagged as a kick object and given
							// a Rigidbody, a fire trail and CALVILIO_KickObjects.
							CALVILIO_ObjPlacing.dynObjList.ElementAt(i).tag = CALVILIO_Constants.Tag_KickObj;
							CALVILIO_ObjPlacing.dynObjList.ElementAt(i).AddComponent<Rigidbody>();
							CALVILIO_ObjPlacing.dynObjList.ElementAt(i).AddComponent<TrailRenderer>() ;
							TrailRenderer pTrailrender = CALVILIO_ObjPlacing.dynObjList.ElementAt(i).GetComponent<TrailRenderer>();
							// The trail narrows from 0.04 to 0.005 over 0.1 s, with no shadows,
							// reflection probes or motion vectors; autodestruct off keeps the
							// object alive when the trail empties.
							pTrailrender.autodestruct = false;
							pTrailrender.endWidth = 0.005f;
							pTrailrender.startWidth = 0.04f;
							pTrailrender.time = 0.1f;
							pTrailrender.receiveShadows = false;
							pTrailrender.reflectionProbeUsage = UnityEngine.Rendering.ReflectionProbeUsage.Off;
							pTrailrender.motionVectorGenerationMode = MotionVectorGenerationMode.ForceNoMotion;
							pTrailrender.material = pKick_TrailFireMaterial;
							CALVILIO_ObjPlacing.dynObjList.ElementAt(i).AddComponent<CALVILIO_KickObjects>();
							CALVILIO_KickObjects pKickObj = CALVILIO_ObjPlacing.dynObjList.ElementAt(i).GetComponent<CALVILIO_KickObjects>();
							CALVILIO_Objects.kickObj_InstanceID = i;
							//Kick the Object
							float fTravelTime = 0.65f;
							float kickTarfindingDist = 0.0f;
							if(isAIplayerAvailable)
							{
								if(Vector3.Distance(temp2,CALVILIO_AIPlayer.AI_Player.transform.position) < 1.5)
								{
									fTravelTime = 0.55f;
									if(Vector3.Distance(temp2,CALVILIO_AIPlayer.AI_Player.transform.position) < 1.25)
									{
										fTravelTime = 0.425f;
									}
								}
							}
							Vector3 tarPos = FindTarPosForKick_ThrowObjects(fTravelTime,ref kickTarfindingDist);
							float theta = 15.0f;
							// Start and end are both at half hero height, so the aim line is level
							// before the θ rotation.
							Vector3 start = new Vector3(temp2.x, CALVILIO_Constants.HeroHeight / 2 , temp2.z); //just launching the object at middle of hero - might need to launch from hand after proper animation
							Vector3 end = new Vector3(tarPos.x, CALVILIO_Constants.HeroHeight / 2 , tarPos.z); //this is not the obj position: this is the position with offset
							// Same range formula as the throw, with θ = 15°: sin 30° = 0.5, so v =
							// sqrt(2 R g); e.g. R 8 gives about 12.5.
							float vel = Mathf.Sqrt(Mathf.Max(0.0f, kickTarfindingDist) * -Physics.gravity.y / Mathf.Sin(Mathf.Deg2Rad * (theta) * 2));

							Vector3 dirtoString = new Vector3(end.x - start.x, end.y - start.y, end.z - start.z);
							dirtoString.Normalize();
							Vector3 perpDir = Vector3.Cross(dirtoString, Vector3.up);
							Vector3 agulrDirec = CALVILIO_Math.RotatePoint_ByAxis(end, theta, perpDir, start);
							dirtoString = new Vector3(agulrDirec.x - start.x, agulrDirec.y - start.y, agulrDirec.z - start.z);
							dirtoString.Normalize();
							Vector3 resultant = dirtoString * vel;
							pKickObj.vel = resultant;
							pKickObj.dir = dirtoString;


							//removing that object from draw list
							for (int j = 0; j < PlayerObj.pObj.objFrDraw.Count; j++)
							{
								if (temp2 == new Vector3(PlayerObj.pObj.objFrDraw.ElementAt(j).ObjPos.x, 0.1f, PlayerObj.pObj.objFrDraw.ElementAt(j).ObjPos.z))
								{
									PlayerObj.pObj.objFrDraw.RemoveAt(j);
									break;
								}
							}

                            //Mission Mode
                            if (nGameMode == 1 && pMissionData.nMissionType == 1 &&pMissionData.nChallengesInnerItemType == 0)
                            {
                                // In missions of type 1 with inner type 0, each launched kick
                                // object is counted here.
                                nNoOfChallengeObjHeroMissed++;
                            }
                           
                        }
						// The search stops at the first position match, whether or not that object
						// qualified.
						break;
					}
				}

			}
		}

		// When the hero passes the object without kicking it, the object gets CALVILIO_KickObjects
		// pushing along Vector3.right with force 3.0, leaves the draw list, and sound 11 plays at
		// half volume.
		if(PlayerObj.pObj.fDistfrmPlyrTo_KickObj <0.0f && bKickobjCanMove == true && bKickAnimCanEnable == false && bkickObjFly == false )
		{
			for (int i = 0; i < CALVILIO_ObjPlacing.dynObjList.Count; i++)
			{
				Vector3 temp = new Vector3(CALVILIO_ObjPlacing.dynObjList.ElementAt(i).transform.position.x, 0.1f, CALVILIO_ObjPlacing.dynObjList.ElementAt(i).transform.position.z);
				Vector3 temp2 = new Vector3(PlayerObj.pObj.ObjListInCurPathOfHero[PlayerObj.pObj.kickObjId].ObjPos.x, 0.1f, PlayerObj.pObj.ObjListInCurPathOfHero[PlayerObj.pObj.kickObjId].ObjPos.z);
				if (temp == temp2)
				{

					if ((CALVILIO_ObjPlacing.dynObjList.ElementAt(i).GetComponent<Rigidbody>() == null) && (PlayerObj.pObj.ObjListInCurPathOfHero[PlayerObj.pObj.kickObjId].objType == 4))
					{
						CALVILIO_ObjPlacing.dynObjList.ElementAt(i).AddComponent<Rigidbody>();
						CALVILIO_ObjPlacing.dynObjList.ElementAt(i).AddComponent<CALVILIO_KickObjects>();
						CALVILIO_KickObjects pMoveObj = CALVILIO_ObjPlacing.dynObjList.ElementAt(i).GetComponent<CALVILIO_KickObjects>();
						pMoveObj.fMovForce = 3.0f;
						pMoveObj.dir = Vector3.right;
						CALVILIO_Objects.kickObj_InstanceID = i;
						//removing that object from draw list
						for (int j = 0; j < PlayerObj.pObj.objFrDraw.Count; j++)
						{
							if (temp2 == new Vector3(PlayerObj.pObj.objFrDraw.ElementAt(j).ObjPos.x, 0.1f, PlayerObj.pObj.objFrDraw.ElementAt(j).ObjPos.z))
							{
								PlayerObj.pObj.objFrDraw.RemoveAt(j);
								break;
							}
						}
						playSound(11,0.5f,false);
					}
					break;
				}
			}
			// bKickObjMoving and objMovTrueTime mark the pushed object for the animation state
			// code.
			bKickObjMoving = true;
			bKickWithinAnimRange = false;
			CALVILIO_AnimStatesCntrler.objMovTrueTime = Time.timeSinceLevelLoad;
		}
	}

	//helper to find target position
	public Vector3 FindTarPosForKick_ThrowObjects(float fTravelTime,ref float dist)
	{
		// Returns an aim point ahead on the hero's path and writes the forward distance into dist.
		// The default is 8; with the AI on the same path, dist = AI distance + AI speed × travel
		// time - hero distance, e.g. AI at 30, speed 6, time 0.5, hero at 25 gives 8.
		Vector3 dir, interSect_at_Lane;
		Vector3[] Pos_point = new Vector3[6];
		dist = 8; //adding some val to initialize, based on speed it might go over 8
		int startPnt;
		int modified_checkpoint = 0;
		if(isAIplayerAvailable)
		{
			if(PlayerObj.currentPathIndex == CALVILIO_AIPlayer.AI_PlayerObj.currentPathIndex)
			{
				dist = CALVILIO_AIPlayer.AI_PlayerObj.fDistFrmStrtPnt + CALVILIO_AIPlayer.AI_PlayerObj.speed * fTravelTime - PlayerObj.fDistFrmStrtPnt;	
			}else
			{
				//differnt routes..calculate here
				//check any adjcent routes are there
				bool bFound = false;
				// When the AI is on the adjacent path with index 0, dist covers the rest of the
				// hero's path plus the AI's led distance plus 1; e.g. path length 40, hero at 35,
				// AI at 2, speed 6, time 0.5 gives 5 + 5 + 1 = 11. Any other path keeps 8.
				int temp = PlayerObj.getAdjPathID(PlayerObj.currentPathIndex, PlayerObj.bTraverseReverse, 0);
				if(temp == CALVILIO_AIPlayer.AI_PlayerObj.currentPathIndex)
				{
					dist = PlayerObj.pathLength[PlayerObj.currentPathIndex] - PlayerObj.fDistFrmStrtPnt + (CALVILIO_AIPlayer.AI_PlayerObj.fDistFrmStrtPnt + CALVILIO_AIPlayer.AI_PlayerObj.speed * fTravelTime);
					dist += 1.0f;
					bFound = true;
				}
				if(bFound == false)
				{
					dist = 8;
				}
			}
		}
		//for  throw	
		if (PlayerObj.bTraverseReverse == false)
		{
			// Forward traversal searches from the current point, stepping back one at the last
			// point; reverse starts at current - 1, raised to 1 when current is 2 or less.
			startPnt = PlayerObj.currentPoint  ;
			if (PlayerObj.currentPoint == PlayerObj.pointCount[PlayerObj.currentPathIndex] -1)
			{
				startPnt = PlayerObj.currentPoint - 1;
			}
		}
		else
		{
			startPnt = PlayerObj.currentPoint  - 1;
			if (startPnt - 1 <= 0)
			{
				startPnt = 1;
			}
		}

        if (PlayerObj.bMovingFinishdInPath)
        {
            // 0.55 is added when movement along the path has finished.
            dist += 0.55f/*body width..so from start of body to middle*/;
        }
        Pos_point = PlayerObj.TarPosFindngfrKickThrowObjBasedDist(PlayerObj.currentPathIndex, startPnt, dist, PlayerObj.bTraverseReverse, modified_checkpoint);



		// Direction runs from the second returned point to the first; crossing up with it gives a
		// horizontal sideways unit vector, scaled by the AI lane offset when an AI exists and by
		// the hero's own lane offset otherwise.
		dir = new Vector3(Pos_point[0].x - Pos_point[1].x, Pos_point[0].y - Pos_point[1].y, Pos_point[0].z - Pos_point[1].z);
		dir.Normalize();
		Vector3 temp3 = Vector3.Cross(Vector3.up, dir);
		if(isAIplayerAvailable)
        {
			interSect_at_Lane = Pos_point[0] + temp3 * CALVILIO_AIPlayer.AI_offset_Laneoffset ;
		}else
		{
			interSect_at_Lane = Pos_point[0] + temp3 * offset_Laneoffset;
		}
		return interSect_at_Lane;
	}

	/// <summary>
	/// Unit vector halfway between the strt-to-end direction and up scaled by upVectPercentage;
	/// e.g. a horizontal direction with percentage 1 tilts 45° upward, and percentage 0 returns the
	/// direction alone.
	/// </summary>
	Vector3	FindAvgVectorBasedGivenPosition(Vector3 strt, Vector3 end, float upVectPercentage)
	{
		Vector3 Dir = new Vector3(end.x - strt.x, end.y - strt.y, end.z - strt.z);
		Dir.Normalize();
		Vector3 up = new Vector3(Vector3.up.x * upVectPercentage, Vector3.up.y * upVectPercentage, Vector3.up.z * upVectPercentage);
		Vector3 temp31 = (Dir + up) * 0.5f;
		temp31.Normalize();
		return temp31;
	}

	/// <summary>
	/// Each call moves the player's local y a deltaTime fraction of the remaining gap toward -0.5,
	/// so it approaches -0.5 gradually; e.g. y 0.5 with deltaTime 0.02 becomes 0.48. X and z are
	/// unchanged.
	/// </summary>
	void ScaleDownObjectHeight()
	{
		Vector3 strt = new Vector3(player.transform.localPosition.x, player.transform.localPosition.y, player.transform.localPosition.z);
		Vector3 end = new Vector3(player.transform.localPosition.x, -0.5f, player.transform.localPosition.z);
		player.transform.localPosition = Vector3.Lerp(strt, end, 1*Time.deltaTime);
	}
}
