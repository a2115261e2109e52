/*
 * Drives a pop-up opponent that picks one of three behaviours in Start: standing and striking when
 * the hero comes close, standing and throwing a bottle, or running along the path network toward
 * the hero. For the two standing behaviours, idle_StandingPos_Selection and DistanceSel pick a
 * branch next to the hero's path and a free spot on it. For running, Start loads traversal state
 * into the static CALVILIO_PathInfo held in Surprise_PlayerObj. Update does nothing until the
 * hero's start, pause and robbing-scene flags and bCanStart allow it. After that, the standing
 * behaviours set animator integers from distance checks. The running behaviour eases its lane
 * offset, advances along spline segments through AI_PlayerMovement, MovingInPath_AIPlayer and
 * MovingInBetweenPath_AIPlayer, and then checks for obstacles ahead.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Much of the state is static: SurpriseAI, surpriseAIAnimator, Surprise_PlayerObj, the lane
/// offsets and the tracked positions. Whichever instance's Start ran last overwrites these values,
/// and setSurprisePlayerAction reaches the animator without needing an instance. Instance fields
/// hold only per-object data such as the bottle, the wrist, the candidate branches and the distance
/// covered in the current segment.
/// </summary>
public class CALVILIO_SurpriseAIplayer : MonoBehaviour
{
    //Variables
    Vector3 AI_crossProductVal = Vector3.zero, AI_movOffset = Vector3.zero, AI_movingDirOfPlayer = Vector3.zero ,AI_animPointVec = Vector3.zero, AI_animPointVec_Spline = Vector3.zero;
    /// <summary>
    /// These are the path id and point index handed to PositionBasedGivenDistBw2Points when a
    /// segment is overrun. They stay -1 until the first movement frame sets them from the current
    /// segment, and every segment set-up refreshes them.
    /// </summary>
    int AI_pathIDFrFindingPosBasedGivenDist = -1, AI_StrtPosIDFrFindingPosBasedGivenDist = -1;
    /// <summary>
    /// Holds the array returned by PositionBasedGivenDistBw2Points, which replaces the initial
    /// six-element one. The code reads entries 0 to 4: entry 0 is the new straight-line point, and
    /// entries 1 to 4 are the four control points of the next curve.
    /// </summary>
    Vector3[] NeededPos = new Vector3[6];

    //Animator variable
    private const string ANIMATOR_VALUE = "SurpriseAIstate";
    /// <summary>
    /// Static so that setSurprisePlayerAction can reach it without an instance. Start overwrites it
    /// with this object's Animator.
    /// </summary>
    public static Animator surpriseAIAnimator;

    /// <summary>
    /// offset_Laneoffset is the sideways distance currently applied, and fDestinationLaneOffset is
    /// where an ease is heading. fprevOffet is the ease's starting value. centerOffset is never
    /// assigned in this class and serves as the lane middle in FindDestinationOffset.
    /// </summary>
    public static float offset_Laneoffset = 0f, fDestinationLaneOffset = 0f, fprevOffet = 0f, centerOffset = 0f;//Pop-up AI player moving offset
    /// <summary>
    /// AI_PlayerprevPos and AI_PlayerCurPos are the last two curve points; their difference gives
    /// the heading that selectpathNearToAI projects forward. AI_prevAnimpointVec is the
    /// straight-line point from the previous frame, used to add up fDistFrmStrtPnt.
    /// </summary>
    public static Vector3 AI_PlayerprevPos = Vector3.zero, AI_PlayerCurPos = Vector3.zero, AI_prevAnimpointVec = Vector3.zero;//Pop-up AI player moving postions
    
    CALVILIO_Hero phero;//Current player reference
    public static GameObject SurpriseAI;//surprise AI player object referece retained here

    public static int playerAction;//Pop-up AI player action type assigned here
    public enum E_STATE { eHitting = CALVILIO_Constants.Surprise_PlayerAction_UhHa }	// playerAction 2: running at the hero
    /// <summary>
    /// Start resets this to false, and Update runs a behaviour only once it is true.
    /// </summary>
    public static bool bCanStart;//Randomly selected Pop-up AI player idle position offset selection completed or not
    
    Vector3 Standing_Pos;//Pop-up AI player idle position 
    /// <summary>
    /// Filled in Start as left, centre and right from the hero's fTotalOffsetDeviation. For
    /// example, a deviation of 1.2 gives -1.2, 0 and 1.2. idle_StandingPos_Selection draws from it.
    /// </summary>
    float[] offsetRange;//Offset values range used for assigning to the Pop-up AI player
    /// <summary>
    /// Both standing behaviours and the running behaviour set this. bCanAttack and bCanThrow
    /// compare the hero's current path against it.
    /// </summary>
    public static int nCurPathID;//Pop-up AI player random selected path id to place the player
    public static float fDistfrmStart;//Pop-up AI player random selected path start point distance 
    /// <summary>
    /// Result of findPathBasedInput. Entry 0 is the connected path id, or -1 when that branch does
    /// not exist. Start reads entry 1 as zero or non-zero to choose which end of that path to start
    /// from.
    /// </summary>
    int[] nxtPathDet;//Pop-up AI player idle candidate pathes
    /// <summary>
    /// Found only for the throwing behaviour. Update makes the bottle follow it, and
    /// surprisePlayerThrowobj launches from its position.
    /// </summary>
    GameObject Wrist;//Wrist location

    /// <summary>
    /// A new instance is created in each Start. It holds the opponent's path index, point counters,
    /// distance from start, direction flags and the curve points reused between frames.
    /// </summary>
    public static CALVILIO_PathInfo Surprise_PlayerObj;//Pop-up AI player path movement state

    public GameObject ThrwObj;//Throwable object display
    /// <summary>
    /// Time elapsed in the current 0.25 s lane-offset ease. It is reset to 0 when the ease snaps to
    /// its target.
    /// </summary>
    float fTimeOffsetChange;//Pop-up AI player moving offset variables
    
    //Collions
    float AI_fDistBw2Points = 0f;//Pop-up AI player distance between two points in spline distance
    
    //usefull for in between and inpath transition handling
    public bool AI_bNxtPathAvail = false;//Next candidate path available or not
    /// <summary>
    /// Branch index 0 to 2 chosen by selectpathNearToAI at the end of a path. It is passed to
    /// findNearstPath and then reset to 0, so later PositionBasedGivenDistBw2Points calls receive
    /// 0.
    /// </summary>
    int nInputFrAIPlayer;//InPath and InBWPath transitions
    /// <summary>
    /// Guards the one-time loading of the four junction points. It becomes true once they are
    /// loaded and false again when the crossing ends, so the next junction loads fresh points.
    /// </summary>
    bool AI_bSelectDataFrMovingBWPath = false;//Handling transition between in to in_between pathes

    // Pop-up AI player path tokelap objs buffer
    List<CALVILIO_ObjInfo> ObjListInCurPathOfAIPlayer;

    /// <summary>
    /// Reads the hero first, because offsetRange, playerActionSel and both placement routines all
    /// depend on phero.PlayerObj. The selected action then decides which set-up branch runs.
    /// </summary>
    void Start()
    {
        //Retrieving requierd componentes
        phero = GameObject.FindGameObjectWithTag("Player").GetComponent<CALVILIO_Hero>();
        // Any AudioSource used for the strike and throw sounds is added to the object found by
        // this tag, not necessarily to this component's object.
        SurpriseAI = GameObject.FindGameObjectWithTag(CALVILIO_Constants.SurpriseAIplayer);
        surpriseAIAnimator = GetComponent<Animator>();

        // Replacing the static path state here means every later reader works with this spawn's
        // data.
        Surprise_PlayerObj = new CALVILIO_PathInfo();

        bCanStart = false;

        // Built before the action is chosen because idle_StandingPos_Selection draws its first
        // offset from this array.
        offsetRange = new float[3] { -phero.PlayerObj.fTotalOffsetDeviation, 0f, phero.PlayerObj.fTotalOffsetDeviation};

        // Chooses the behaviour by random draw; the running choice is only kept when the hero's
        // path has a connected branch 0.
        playerAction = playerActionSel();
        
        // Both standing behaviours share the same placement; only throwing also creates the
        // bottle.
        if (playerAction == 0 || playerAction == 1)//Selecting idle state of the Pop-up AI player
        {
            idle_StandingPos_Selection();
            //Bottle throw object cretion at right hand of the Pop-up AI player
            if (playerAction == 1)
            {
                // The wrist is found by a name built from two constants, so it has to exist in the
                // scene under that exact name.
                Wrist = GameObject.Find(CALVILIO_Constants.SurpriseAIplayer + CALVILIO_Constants.Path_AIPlayerWrist_Right);
                // The bottle is instantiated at the wrist, then given a fixed name, cleared of its
                // tag and scaled. Its position and rotation are copied again straight from the
                // wrist transform.
                ThrwObj = Instantiate(CALVILIO_ObjPlacing.Throw_Bottle, Wrist.transform.position, Quaternion.Euler(Wrist.transform.rotation.x, Wrist.transform.rotation.y, Wrist.transform.rotation.z)) as GameObject;
                ThrwObj.SetActive(true);
                ThrwObj.name = CALVILIO_Constants.SurpriseAIplayer + CALVILIO_Constants.Tag_ThrowObj;
				ThrwObj.tag= "Untagged";
                ThrwObj.transform.position = Wrist.transform.position;
                ThrwObj.transform.rotation = Wrist.transform.rotation;
                ThrwObj.transform.localScale = new Vector3(75f, 75f, 75f);
            }
        }
        else if(playerAction==2)//Selecting moving Pop-up AI player state
        {
            // Queries branch 0 from the hero's current path in the hero's travel direction, the
            // same query playerActionSel made before returning 2.
            nxtPathDet = new int[6];
            nxtPathDet = phero.PlayerObj.findPathBasedInput(phero.PlayerObj.currentPathIndex, phero.PlayerObj.bTraverseReverse, 0);
            int TryCount = 0;
            // playerActionSel only returns 2 after the same branch-0 query returned a path, so
            // this loop normally does not run. When it does, it retries random branches 0 to 2.
            // TryCount is counted but does not limit the loop.
            while (nxtPathDet[0]==-1)
            {
                nxtPathDet=phero.PlayerObj.findPathBasedInput(phero.PlayerObj.currentPathIndex, phero.PlayerObj.bTraverseReverse, UnityEngine.Random.Range(0, 3));
                TryCount++;
            }
            // Picks the start point three points in from whichever end entry 1 points to. For
            // example, with 20 points and a non-zero entry 1, the start is point 17; otherwise it
            // is point 3.
            nCurPathID = nxtPathDet[0];
            int StrtPoint = 0;
            if (nxtPathDet[1] != 0)
                StrtPoint = Surprise_PlayerObj.pointCount[nCurPathID] - 3;
            else
                StrtPoint = 3;
            
            Surprise_PlayerObj.nGameStrtPath = nCurPathID;
            Surprise_PlayerObj.nGameStrtPoint = StrtPoint;
            // PathInit is given the chosen path and point, and Start then places the transform
            // exactly on that point's stored coordinates.
            Surprise_PlayerObj.PathInit(Surprise_PlayerObj.nGameStrtPath, Surprise_PlayerObj.nGameStrtPoint);
            transform.position = new Vector3(Surprise_PlayerObj.pointPos[Surprise_PlayerObj.nGameStrtPath, Surprise_PlayerObj.nGameStrtPoint, 0], Surprise_PlayerObj.pointPos[Surprise_PlayerObj.nGameStrtPath, Surprise_PlayerObj.nGameStrtPoint, 1], Surprise_PlayerObj.pointPos[Surprise_PlayerObj.nGameStrtPath, Surprise_PlayerObj.nGameStrtPoint, 2]);
            
            

            // Turns the counters from PathInit into their mirror image and then inverts the
            // direction. For example, with 20 points and 3 targets reached, forward travel gives
            // 17 reached and current point 4, while reverse gives 17 and current point 16.
            if (!Surprise_PlayerObj.bTraverseReverse)
            {
                Surprise_PlayerObj.noOfTargetReached = Surprise_PlayerObj.pointCount[Surprise_PlayerObj.currentPathIndex] - Surprise_PlayerObj.noOfTargetReached;
                Surprise_PlayerObj.currentPoint = Surprise_PlayerObj.pointCount[Surprise_PlayerObj.currentPathIndex] - Surprise_PlayerObj.noOfTargetReached + 1;
            }
            else
            {
                Surprise_PlayerObj.noOfTargetReached = Surprise_PlayerObj.pointCount[Surprise_PlayerObj.currentPathIndex] - Surprise_PlayerObj.noOfTargetReached;
                Surprise_PlayerObj.currentPoint = Surprise_PlayerObj.noOfTargetReached - 1;
            }
            Surprise_PlayerObj.bTraverseReverse = !Surprise_PlayerObj.bTraverseReverse;

            // The start point follows the new current point, and the distance from start is
            // mirrored against the path length to match the inverted direction.
            Surprise_PlayerObj.nStartPoint = Surprise_PlayerObj.currentPoint;
            Surprise_PlayerObj.fDistFrmStrtPnt = Surprise_PlayerObj.pathLength[Surprise_PlayerObj.currentPathIndex] - Surprise_PlayerObj.fDistFrmStrtPnt;
            // Clearing these flags makes the first Update frames run in-path movement with no lane
            // change pending.
            AI_bSelectDataFrMovingBWPath = false;
            fDestinationLaneOffset = offset_Laneoffset = fprevOffet = 0f;
            AI_bNxtPathAvail = true;
            
            // Sets the straight-line point on the waypoint the opponent leaves from and turns it
            // toward the next waypoint. Forward travel also preloads the previous point and the
            // point two ahead as curve control points, which needs nStartPoint-1 and nStartPoint+2
            // to be valid indices.
            if (!Surprise_PlayerObj.bTraverseReverse)
            {
                Surprise_PlayerObj.animPointX = Surprise_PlayerObj.waypoints[Surprise_PlayerObj.currentPoint].position.x;
                Surprise_PlayerObj.animPointY = Surprise_PlayerObj.waypoints[Surprise_PlayerObj.currentPoint].position.y;
                Surprise_PlayerObj.animPointZ = Surprise_PlayerObj.waypoints[Surprise_PlayerObj.currentPoint].position.z;
                transform.LookAt(Surprise_PlayerObj.waypoints[Surprise_PlayerObj.currentPoint+1].position);

                Surprise_PlayerObj._prevPos.x = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint - 1, 0];
                Surprise_PlayerObj._prevPos.y = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint - 1, 1];
                Surprise_PlayerObj._prevPos.z = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint - 1, 2];
                                
                Surprise_PlayerObj._nextToTarPos.x = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint + 2, 0];
                Surprise_PlayerObj._nextToTarPos.y = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint + 2, 1];
                Surprise_PlayerObj._nextToTarPos.z = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint + 2, 2];
            }
            else
            {
                Surprise_PlayerObj.animPointX = Surprise_PlayerObj.waypoints[Surprise_PlayerObj.currentPoint - 1].position.x;
                Surprise_PlayerObj.animPointY = Surprise_PlayerObj.waypoints[Surprise_PlayerObj.currentPoint - 1].position.y;
                Surprise_PlayerObj.animPointZ = Surprise_PlayerObj.waypoints[Surprise_PlayerObj.currentPoint - 1].position.z;
                transform.LookAt(Surprise_PlayerObj.waypoints[Surprise_PlayerObj.currentPoint - 1].position);
            }

            // All tracking vectors start on the same point, so the first frame's heading and
            // distance increments start from zero instead of jumping from the origin.
            AI_PlayerprevPos = new Vector3(Surprise_PlayerObj.animPointX, Surprise_PlayerObj.animPointY, Surprise_PlayerObj.animPointZ);
            AI_PlayerCurPos = new Vector3(Surprise_PlayerObj.animPointX, Surprise_PlayerObj.animPointY, Surprise_PlayerObj.animPointZ);

            
            AI_animPointVec = new Vector3(Surprise_PlayerObj.animPointX, Surprise_PlayerObj.animPointY, Surprise_PlayerObj.animPointZ);
            AI_animPointVec_Spline = new Vector3(Surprise_PlayerObj.animPointX, Surprise_PlayerObj.animPointY, Surprise_PlayerObj.animPointZ); ;
            AI_prevAnimpointVec = new Vector3(Surprise_PlayerObj.animPointX, Surprise_PlayerObj.animPointY, Surprise_PlayerObj.animPointZ); ;

            // Recomputes the distance from start at the current waypoint and mirrors it when
            // running in reverse. Distances here are always counted from the end the opponent runs
            // away from, the convention AI_CheckCollisions and Update rely on.
            Surprise_PlayerObj.fDistFrmStrtPnt = Surprise_PlayerObj.objDistFrmStrtPoint(Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.currentPoint, Surprise_PlayerObj.waypoints[Surprise_PlayerObj.currentPoint].position);
            if (Surprise_PlayerObj.bTraverseReverse)
                Surprise_PlayerObj.fDistFrmStrtPnt = Surprise_PlayerObj.pathLength[Surprise_PlayerObj.currentPathIndex] - Surprise_PlayerObj.fDistFrmStrtPnt;

            // Loads the obstacles of the starting path. Movement_AiPlayer reloads this list after
            // every junction crossing.
            ObjListInCurPathOfAIPlayer = phero.PlayerObj.objDetInGivenPath(Surprise_PlayerObj.currentPathIndex);

            // Units per second. Each frame moves the opponent speed * deltaTime; at 60 frames per
            // second that is about 0.029 units.
            Surprise_PlayerObj.speed = 1.75f;
        }
    }

    /// <summary>
    /// Random.Range(0, 100) returns 0 to 99. Values 61 to 99 (39 of them) pick running, 31 to 60
    /// (30) pick tap-kick idling, and 0 to 30 (31) pick throwing.
    /// </summary>
    int playerActionSel()//Selecting Pop-up AI player actions based on probability
    {
        int ActionType=0;
        int ActionSel = UnityEngine.Random.Range(0, 100);//Based on probability
        if (ActionSel > 60)//more than 60% of the command for moving state
        {
            ActionType = 2;//Pop-up AI player moving state
            // When running is drawn but the hero's path has no branch 0, the whole draw is
            // repeated recursively. Each repeat has a 61 in 100 chance of a standing behaviour, so
            // the recursion stops once one is drawn or a path is found.
            nxtPathDet = new int[6];
            nxtPathDet = phero.PlayerObj.findPathBasedInput(phero.PlayerObj.currentPathIndex, phero.PlayerObj.bTraverseReverse, 0);
            if (nxtPathDet[0] == -1)//check whether the according player moving is possible or not
                ActionType = playerActionSel();
        }
        else if (ActionSel > 30)
            ActionType = 0;//Pop-up AI player idle stating handling for tapkick
        else
            ActionType = 1;//Pop-up AI player idle stating handling for throwing
        return ActionType;//selected proper action based probabilty
    }
    void Update()
    {
        // Every behaviour waits for the start flag, no pause, the end of the robbing scene and
        // bCanStart.
        if (CALVILIO_Hero.bStrtButton && !CALVILIO_Hero.bPauseButton && CALVILIO_Hero.bRobbingSceneFinished && bCanStart)
        {
            switch (playerAction)
            {
                // The opponent keeps facing the hero until the game is over.
                case 0://For Idle-state(tapkick)
                    if (!CALVILIO_Hero.bGameOver)
                        transform.LookAt(new Vector3(phero.player.transform.position.x, phero.player.transform.position.y, phero.player.transform.position.z));//Look into the main player map

                    // While the animator holds one of the four attack values, no new choice is
                    // made, so an attack in progress is not replaced. The value has to change
                    // elsewhere, for example through EndOfAnimCheck or setSurprisePlayerAction,
                    // before the next choice.
                    if (surpriseAIAnimator.GetInteger(ANIMATOR_VALUE) != 26 && surpriseAIAnimator.GetInteger(ANIMATOR_VALUE) != 9 && surpriseAIAnimator.GetInteger(ANIMATOR_VALUE) != 27 && surpriseAIAnimator.GetInteger(ANIMATOR_VALUE) != 28)
                    { 
                        if (!bCanAttack())//Whether the player is close to Pop-up AI player or not
                        {
                            surpriseAIAnimator.SetInteger(ANIMATOR_VALUE, 25);//IDEL-action
                        }
                        else
                        {
                            // 100 values taken modulo 4 give exactly 25 values per remainder, so
                            // each of the four attacks is equally likely.
                            int AttackAction = UnityEngine.Random.Range(0, 100);//Probability based action assiging for attack states:bare kick, normal kick, normal punch, bare punch
                            switch (AttackAction % 4)
                            {
                                case 0:
                                    surpriseAIAnimator.SetInteger(ANIMATOR_VALUE, 26);//bare kick
                                    break;
                                case 1:
                                    surpriseAIAnimator.SetInteger(ANIMATOR_VALUE, 9);//normal kick
                                    break;
                                case 2:
                                    surpriseAIAnimator.SetInteger(ANIMATOR_VALUE, 28);//bare punch
                                    break;
                                case 3:
                                    surpriseAIAnimator.SetInteger(ANIMATOR_VALUE, 27);//normal punch
                                    break;
                            }
                        }
                    }
                    break;
                
                // Unlike tap-kick, throwing keeps facing the hero even after game over.
                case 1://For Idle-state(Throwing)
                    transform.LookAt(new Vector3(phero.player.transform.position.x, phero.player.transform.position.y, phero.player.transform.position.z));//Look into the main player map

                    // Skipped while the throw value 13 is set, so the sound plays only on the
                    // frame 13 is first written.
                    if (surpriseAIAnimator.GetInteger(ANIMATOR_VALUE) != 13)
                    {
                        if (!bCanThrow())//Whether the player is close to Pop-up AI player for attacking with throw object
                        {
                            surpriseAIAnimator.SetInteger(ANIMATOR_VALUE, 23);//IDEL-action-throw
                            
                        }
                        else
                        {
                            surpriseAIAnimator.SetInteger(ANIMATOR_VALUE, 13); // Attack action-throw obj
                            // The AudioSource is added on first use, and a spatialBlend of 1 makes
                            // it fully 3D. The clip plays only when the hero's nSound is 0.
                            if (SurpriseAI.GetComponent<AudioSource>() == null)
                            {
                                SurpriseAI.AddComponent<AudioSource>();
                                SurpriseAI.GetComponent<AudioSource>().spatialBlend = 1;
                            }
                            if (phero.nSound == 0)
                                SurpriseAI.GetComponent<AudioSource>().PlayOneShot(CALVILIO_GameView.pHero._AudioClips[12]);
                        }
                    }
                        
                    // The bottle follows the wrist only until surprisePlayerThrowobj adds a
                    // Rigidbody. After Destroy removes it, Unity's null check also turns true and
                    // this stops.
                    if (ThrwObj != null && ThrwObj.GetComponent<Rigidbody>() == null)//Throw object following with the player hand when the player selected for throwing state
                    {
                        ThrwObj.transform.position = Wrist.transform.position;
                        ThrwObj.transform.rotation = Wrist.transform.rotation;
                    }
                    break;
                
                // Lane easing, movement and obstacle checks run every frame. The block below only
                // adds the head-on reaction when the hero is on the same path going the other way.
                case 2://For Pop-up AI player moving state
                    SlideTacklingWithRunnigAction();

                    if (Surprise_PlayerObj.currentPathIndex == phero.PlayerObj.currentPathIndex && phero.PlayerObj.bTraverseReverse != Surprise_PlayerObj.bTraverseReverse)//If Pop-up AI player and player moving in same path in different travelling mode(In and Reverse)
                    {
                        // Converts the opponent's distance into the hero's frame, so the
                        // difference is the gap between them. For example, on a 30-unit path with
                        // the opponent at 10, AI_DistFrmTheEnd is 20; with the hero at 12 the gap
                        // is 8.
                        float AI_DistFrmTheEnd = Surprise_PlayerObj.pathLength[Surprise_PlayerObj.currentPathIndex] - Surprise_PlayerObj.fDistFrmStrtPnt;
                        // With a gap over 5 the opponent moves to the negated hero offset.
                        // Negation is needed because each side's offset is measured relative to
                        // its own heading, and they face opposite ways. It only re-targets when it
                        // is not already on that lane.
                        if (!CALVILIO_Hero.bGameOver && (AI_DistFrmTheEnd - phero.PlayerObj.fDistFrmStrtPnt) > 5f && (AI_DistFrmTheEnd - phero.PlayerObj.fDistFrmStrtPnt) > 0f && -offset_Laneoffset != phero.offset_Laneoffset)//Allowing Pop-up AI player to mingling with player than the Pop-up AI overtaking states
                        {
                            fprevOffet = offset_Laneoffset;
                            fDestinationLaneOffset = -phero.offset_Laneoffset;
                        }

                        // At game over, an opponent on the hero's lane steps aside. It goes to
                        // +deviation when the hero is centred, otherwise to the hero's own value,
                        // which lies on the opposite side in its frame. For example, a hero at 1.2
                        // with the opponent at -1.2 sends the opponent to 1.2.
                        if ((CALVILIO_Hero.bGameOver && -offset_Laneoffset == phero.offset_Laneoffset))//Handling the Pop-up AI player position occupation in same offset of the player at the time of game over
                        {
                            fprevOffet = offset_Laneoffset;
                            if(phero.offset_Laneoffset==0)
                                fDestinationLaneOffset = phero.PlayerObj.fTotalOffsetDeviation;
                            else
                                fDestinationLaneOffset = phero.offset_Laneoffset;
                        }

                        // A gap between 0 and 2 triggers value 3 and clip 8. The != 3 check keeps
                        // the sound from repeating while the value holds.
                        if (!CALVILIO_Hero.bGameOver && (AI_DistFrmTheEnd - phero.PlayerObj.fDistFrmStrtPnt) < 2f && (AI_DistFrmTheEnd - phero.PlayerObj.fDistFrmStrtPnt) > 0f && surpriseAIAnimator.GetInteger(ANIMATOR_VALUE) != 3)
                        {
                            surpriseAIAnimator.SetInteger(ANIMATOR_VALUE, 3);//Setting killing action of player
                            if (SurpriseAI.GetComponent<AudioSource>() == null)
                            {
                                SurpriseAI.AddComponent<AudioSource>();
                                SurpriseAI.GetComponent<AudioSource>().spatialBlend = 1;
                            }
                            if (phero.nSound == 0)
                                SurpriseAI.GetComponent<AudioSource>().PlayOneShot(CALVILIO_GameView.pHero._AudioClips[8]);
                        }
                    }
                    break;
            }
        }
    }

    //Setting the requied animation value to the Pop-up AI player. Mostly used for handling overtaking state of the player by making slide effect
    public static void setSurprisePlayerAction(int action)
    {
        surpriseAIAnimator.SetInteger(ANIMATOR_VALUE, action);
    }

    /// <summary>
    /// Runs once per frame in the running behaviour. It first moves the offset toward its target,
    /// then moves along the path, then looks for obstacles at the new position.
    /// </summary>
    void SlideTacklingWithRunnigAction()//Pop-up AI player slide effect for overtake with player
    {
        //Changing player offset values slowly
        if (offset_Laneoffset != fDestinationLaneOffset)
        {
            // The ease is evaluated with the elapsed time before that time is increased, so the
            // first frame of an ease uses time 0. Once 0.25 s has passed, the offset snaps to the
            // target and the timer is reset.
            offset_Laneoffset = CALVILIO_EaseFunction.Linear_ease(fTimeOffsetChange, fprevOffet, fDestinationLaneOffset, 0.25f);
            fTimeOffsetChange += Time.deltaTime;
            if (fTimeOffsetChange >= 0.25f)
            {
                fTimeOffsetChange = 0f;
                offset_Laneoffset = fDestinationLaneOffset;
            }
        }
        
        // Moving before the collision check means the check sees this frame's distance from start.
        Movement_AiPlayer();//Calling the Pop-up AI player with player in and Reverse mode


        // Looks 1.2 units ahead of the current distance from start. Results 0 and 1 set animator
        // values. The value 11, returned when no obstacle forces a return, matches no case, so the
        // animator is left unchanged.
        switch (AI_CheckCollisions(Surprise_PlayerObj.fDistFrmStrtPnt + 1.2f, transform.position, offset_Laneoffset, Surprise_PlayerObj.bTraverseReverse, Surprise_PlayerObj.pathLength[Surprise_PlayerObj.currentPathIndex], Surprise_PlayerObj.speed, Surprise_PlayerObj.currentPathIndex))//Looking for Pop-up AI player collisions in the moving path
        {
            case 0://Tap-kick state corresponds to stone and water obstacles
                surpriseAIAnimator.SetInteger(ANIMATOR_VALUE, 2);
                break;
            case 1://Slidetacle state corresponds normal rocks, Rock traps and playyer
                surpriseAIAnimator.SetInteger(ANIMATOR_VALUE, 3);
                break;
            case 2:
                surpriseAIAnimator.SetInteger(ANIMATOR_VALUE, 2);
                break;
        }
    }

    /// <summary>
    /// Makes two passes. Moving objects near the opponent only set a new target lane. Placed
    /// objects either return a reaction code at once or set a new target lane, and the scan then
    /// goes on, so a later match can overwrite an earlier lane choice.
    /// </summary>
    public int AI_CheckCollisions(float PlayerdistFrmStrtPnt, Vector3 playerPos, float offset, bool TravRev, float TotPathLength, float playerSpd, int AIPlayerPathID)
    {
        //Checking collision in moving path
        float colDist = 0;
        // In reverse travel the opponent's offset is negated, so it uses the same sign convention
        // as the object offsets it is compared with.
        if (TravRev)
            offset = -offset;

        for (int i = 0; i < Surprise_PlayerObj.pObj.movingObj.Count; i++)//Checking collisions with the player
        {

            // The mover's position is taken at its leading distance minus its width.
            float objDistfrmstrt = Surprise_PlayerObj.pObj.movingObj[i].fDistFrmStrtPnt - Surprise_PlayerObj.pObj.movingObj[i].fWidth;
            float playerDistfrmstrt = PlayerdistFrmStrtPnt;
            float objOffset = Surprise_PlayerObj.pObj.movingObj[i].fOffset;
            bool MovingObjReverse;
            int MovingPathId;


            // A vehicle that has crossed onto another path is compared using that destination path
            // and its direction.
            if (Surprise_PlayerObj.pObj.movingObj[i].bVehicleCrossedCurPath)
            {
                MovingPathId = Surprise_PlayerObj.pObj.movingObj[i].VehicleDestPathID;
                MovingObjReverse = Surprise_PlayerObj.pObj.movingObj[i].bVehicleDestPathTravRev;
            }
            else
            {
                MovingPathId = Surprise_PlayerObj.pObj.movingObj[i].nPathId;
                MovingObjReverse = Surprise_PlayerObj.pObj.movingObj[i].bTravRev;
            }


            // Reverse movers have their offset negated; crossed ones also get their distance
            // mirrored against the opponent's path length.
            if (MovingObjReverse)
            {
                objOffset = -objOffset;
                if (Surprise_PlayerObj.pObj.movingObj[i].bVehicleCrossedCurPath)
                    objDistfrmstrt = TotPathLength - Surprise_PlayerObj.pObj.movingObj[i].fDistFrmStrtPnt;
            }
            // In reverse the look-ahead distance is mirrored and shifted back by a further 1.5.
            if (TravRev)
                playerDistfrmstrt = TotPathLength - PlayerdistFrmStrtPnt - 1.5f;
           

            // Reacts when the mover is on the same path, within 1 unit along it and within one
            // deviation sideways. The opponent heads for the side away from the mover. For
            // example, with a deviation of 1.2 and a mover at -1.2, the target is 1.2, or -1.2 in
            // reverse.
            if (AIPlayerPathID == MovingPathId && playerDistfrmstrt <= objDistfrmstrt + 1 && playerDistfrmstrt >= objDistfrmstrt - 1 && offset >= objOffset - Surprise_PlayerObj.fTotalOffsetDeviation && offset <= objOffset + Surprise_PlayerObj.fTotalOffsetDeviation)//Chase game Pop-up AI player moving based on player
            {
                fprevOffet = offset_Laneoffset;
                if (objOffset < 0)
                    fDestinationLaneOffset = Surprise_PlayerObj.fTotalOffsetDeviation;
                else
                    fDestinationLaneOffset = -Surprise_PlayerObj.fTotalOffsetDeviation;
                if (TravRev)
                    fDestinationLaneOffset = -fDestinationLaneOffset;

            }
        }

        //Checking collsions with Prefab objects

        for (int i = 0; i < ObjListInCurPathOfAIPlayer.Count; i++)
        {
            // Obstacle distances are stored from the path start, so in reverse they are mirrored
            // to match the opponent's frame.
            if (TravRev == false)
                colDist = ObjListInCurPathOfAIPlayer[i].fDistFrmStrtPnt;
            else
                colDist = TotPathLength - ObjListInCurPathOfAIPlayer[i].fDistFrmStrtPnt;
            // Handles placement type 1, except object types 4 and 6.
            if (ObjListInCurPathOfAIPlayer[i].objPlaceType == 1 && ObjListInCurPathOfAIPlayer[i].objType != 4 && ObjListInCurPathOfAIPlayer[i].objType != 6)
            {
                // The sideways span is the object's offset plus or minus half its length. Along
                // the path, the window runs from half its width plus 0.5 before colDist up to
                // colDist. For example, colDist 20 and width 2 give 18.5 to 20.
                if (AIPlayerPathID == ObjListInCurPathOfAIPlayer[i].nPathId && offset >= ObjListInCurPathOfAIPlayer[i].fOffset - ObjListInCurPathOfAIPlayer[i].fLength / 2 && offset <= ObjListInCurPathOfAIPlayer[i].fOffset + ObjListInCurPathOfAIPlayer[i].fLength / 2 && PlayerdistFrmStrtPnt <= colDist && PlayerdistFrmStrtPnt >= colDist - ObjListInCurPathOfAIPlayer[i].fWidth / 2-0.5f)
                {
                    // Types 0 and 1 return their reaction code immediately. Types 5 and 9, and
                    // type 3 with a speed of zero or less, only retarget the lane, and the scan
                    // continues.
                    if (ObjListInCurPathOfAIPlayer[i].objType == 0)//Stone rock
                        return 0;
                    else if (ObjListInCurPathOfAIPlayer[i].objType == 1)//Rock
                        return 1;
                    else if (ObjListInCurPathOfAIPlayer[i].objType == 5 || ObjListInCurPathOfAIPlayer[i].objType == 9 || (ObjListInCurPathOfAIPlayer[i].objType == 3 && ObjListInCurPathOfAIPlayer[i].fVechicleSpeed <= 0))//Puddle+Non-Moving Object
                    {
                        fprevOffet = offset_Laneoffset;
                        fDestinationLaneOffset = FindDestinationOffset(offset, ObjListInCurPathOfAIPlayer[i].fOffset, ObjListInCurPathOfAIPlayer[i].fLength / 2, TravRev);
                    }
                }
            }

            // Placement type 0 widens the sideways span by a third of AIPlayerWidth on each side
            // and checks a window of half the width on either side of colDist.
            if (ObjListInCurPathOfAIPlayer[i].objPlaceType == 0 && (((colDist + ObjListInCurPathOfAIPlayer[i].fWidth / 2) >= PlayerdistFrmStrtPnt)) && AIPlayerPathID == ObjListInCurPathOfAIPlayer[i].nPathId && offset >= ObjListInCurPathOfAIPlayer[i].fOffset - ObjListInCurPathOfAIPlayer[i].fLength / 2 - CALVILIO_Constants.AIPlayerWidth/3 && offset <= ObjListInCurPathOfAIPlayer[i].fOffset + ObjListInCurPathOfAIPlayer[i].fLength / 2 + CALVILIO_Constants.AIPlayerWidth / 3 && PlayerdistFrmStrtPnt <= colDist + ObjListInCurPathOfAIPlayer[i].fWidth / 2 && PlayerdistFrmStrtPnt >= colDist - ObjListInCurPathOfAIPlayer[i].fWidth / 2)
            {
                // A fence that is off centre is passed by changing lane. A centred fence returns 0
                // at once.
                if (ObjListInCurPathOfAIPlayer[i].objType == 2)//Wooden fences
                {
                    if (ObjListInCurPathOfAIPlayer[i].fOffset != 0)
                    {
                        fprevOffet = offset_Laneoffset;
                        fDestinationLaneOffset = FindDestinationOffset(offset, ObjListInCurPathOfAIPlayer[i].fOffset, ObjListInCurPathOfAIPlayer[i].fLength / 2, TravRev);
                    }
                    else
                        return 0;
                }
                if (ObjListInCurPathOfAIPlayer[i].objType == 5)//Non-moving game object
                {
                    fprevOffet = offset_Laneoffset;
                    fDestinationLaneOffset = FindDestinationOffset(offset, ObjListInCurPathOfAIPlayer[i].fOffset, ObjListInCurPathOfAIPlayer[i].fLength / 2, TravRev);
                }
            }
        }
        // Reached when no obstacle returned early. Any lane changes set above still take effect
        // through the next ease.
        return 11;
    }

    /// <summary>
    /// Picks the lane to avoid an object at objOff with half-length objLen. A centred object sends
    /// the opponent to +deviation, and one wholly on one side of centre lets it use the centre.
    /// Otherwise it takes the far side. For example, with a deviation of 1.2, an object at -1.2
    /// with half-length 0.5 ends at -0.7, so the result is 0; at -0.4 it reaches 0.1, so the result
    /// is 1.2.
    /// </summary>
    float FindDestinationOffset(float curOff, float objOff, float objLen, bool TravRev)//Finding new offset for moving Pop-up AI player
    {
        float destOff = 0f;

        if (objOff == centerOffset)
            destOff = Surprise_PlayerObj.fTotalOffsetDeviation;
        else if (objOff < centerOffset)
        {
            if (objOff + objLen < centerOffset)
                destOff = centerOffset;
            else
                destOff = Surprise_PlayerObj.fTotalOffsetDeviation;
        }
        else if (objOff > centerOffset)
        {
            if (objOff - objLen > centerOffset)
                destOff = centerOffset;
            else
                destOff = -Surprise_PlayerObj.fTotalOffsetDeviation;
        }

        // The result is negated in reverse so it matches the sign of the opponent's own offset.
        if (TravRev)
            destOff = -destOff;

        return destOff;
    }


    //-------------------------Idle state of the player handling code--------------------------//

    void idle_StandingPos_Selection()//Finding idle pos of the AI player
    {

        // Draws a random lane first; it is adjusted after the distance has been chosen.
        Standing_Pos = Vector3.zero;
        offset_Laneoffset = offsetRange[UnityEngine.Random.Range(0, offsetRange.Length)];
        nxtPathDet = new int[6];
        // Idle placement is on a random neighbouring branch of the player's path. If that draw
        // gives no branch, each of the three branches is tried in turn, and with none the player's
        // own path is used.
        nxtPathDet = phero.PlayerObj.findPathBasedInput(phero.PlayerObj.currentPathIndex, phero.PlayerObj.bTraverseReverse, UnityEngine.Random.Range(0, 3));
        int TryCount = 0;
        while (nxtPathDet[0] == -1 && TryCount < 3)
        {
            nxtPathDet = phero.PlayerObj.findPathBasedInput(phero.PlayerObj.currentPathIndex, phero.PlayerObj.bTraverseReverse, TryCount);
            TryCount++;
        }
        if (nxtPathDet[0] == -1)
            nxtPathDet[0] = phero.PlayerObj.currentPathIndex;

        nCurPathID = nxtPathDet[0];
        // DistanceSel reads nCurPathID, so the path must be stored before this call.
        fDistfrmStart = DistanceSel();
        // The lane is passed through offset_Adjustment_fr_Splpowers with the chosen path and
        // distance, and findPos places the opponent using the adjusted value.
        offset_Laneoffset = phero.PlayerObj.offset_Adjustment_fr_Splpowers(offset_Laneoffset,nCurPathID,fDistfrmStart);
        Standing_Pos = phero.PlayerObj.findPos(nCurPathID, fDistfrmStart, offset_Laneoffset);

        // Records the standing spot as forward travel from the start, the same convention the
        // running behaviour uses for distances.
        Surprise_PlayerObj.currentPathIndex = nCurPathID;
        Surprise_PlayerObj.fDistFrmStrtPnt = fDistfrmStart;
        Surprise_PlayerObj.bTraverseReverse = false;
        transform.position = Standing_Pos;
        
        transform.LookAt(new Vector3(phero.player.transform.position.x, phero.player.transform.position.y, phero.player.transform.position.z));
    }

    /// <summary>
    /// Scans forward from 4 units for a gap with 2 units of clearance before the next object. The
    /// spot must also lie more than EndPathBuffer before the path end and not collide with an
    /// already placed pattern. The scan stops after 200 steps, and without a spot a random 3 to 5
    /// units is used.
    /// </summary>
    float DistanceSel()
    {
        float pos = 0;
        bool IsObjFree = false, isposFound = false;
        float posToCheck = 4f, objToCheck = 4f, toObjectDist = 0, pointObjWidth = 0, pointObjMinDist = 0, reqdClrWidthBwObj = 2, reqdClrStrip = 1;
        int anObj = -1;
        float EndPathBuffer = 3.0f;
        // Called once on the hero's path data before the scan queries the next object ahead.
        phero.PlayerObj.objDetInCurPath(nCurPathID);
        for (int i = 0; (posToCheck < phero.PlayerObj.pathLength[nCurPathID] - EndPathBuffer) && isposFound == false && i < 200; i++)
        {
            anObj = phero.PlayerObj.findNxtObjIdBasedDistinFrwdPath(objToCheck);
            if (anObj == -1)
            {
                // With no object ahead, the scan treats the path as ending at 3.5 units before its
                // end, with zero width and spacing.
                toObjectDist = phero.PlayerObj.pathLength[nCurPathID] - 3.5f;//sending sample value
                pointObjMinDist = 0;
                pointObjWidth = 0;
            }
            else
            {
                toObjectDist = phero.PlayerObj.pObj.obj[anObj].fDistFrmStrtPnt;
                pointObjMinDist = phero.PlayerObj.pObj.obj[anObj].fMinDstBwObj;
                pointObjWidth = phero.PlayerObj.pObj.obj[anObj].fWidth;
                // For a vehicle that crossed onto a path traversed in reverse, the distance is
                // mirrored using the length of the vehicle's own path id.
                if (phero.PlayerObj.pObj.obj[anObj].objType == 3)
                {
                    if (phero.PlayerObj.pObj.obj[anObj].bVehicleCrossedCurPath == true)
                    {
                        if (phero.PlayerObj.pObj.obj[anObj].bVehicleDestPathTravRev == true)
                        {
                            toObjectDist = phero.PlayerObj.pathLength[phero.PlayerObj.pObj.obj[anObj].nPathId] - toObjectDist;
                        }
                    }
                }
            }
            // The spot is free when objToCheck plus 2 falls short of the object's near edge minus
            // half its spacing. For example, checking from 4 with an object at 12, width 2 and
            // spacing 2: 6 < 10, so pos becomes 6 and the next check starts at 6.5. Otherwise the
            // scan jumps past the object.
            if (((objToCheck + reqdClrWidthBwObj) < (toObjectDist - (pointObjWidth / 2) - pointObjMinDist / 2)))
            {
                pos = objToCheck + reqdClrWidthBwObj;
                objToCheck = pos + reqdClrStrip / 2;
                posToCheck = pos;
                IsObjFree = true;
            }
            else
            {
                posToCheck = toObjectDist + pointObjWidth / 2;
                objToCheck = posToCheck;
                IsObjFree = false;
            }
            // A free gap is accepted only when it lies before the end buffer and
            // isSelectedObjColllidedWithAlreadyPlacedPattern returns false for it.
            if (IsObjFree == true && pos < (phero.PlayerObj.pathLength[nCurPathID] - EndPathBuffer) && !phero.PlayerObj.isSelectedObjColllidedWithAlreadyPlacedPattern(nCurPathID, pos, reqdClrStrip, reqdClrWidthBwObj))
            {
                isposFound = true;
            }
        }

        if (!isposFound)
        {
            pos = UnityEngine.Random.Range(3f, 5f);//Pop-up AI player Idle state buffer distance from the path start
        }
        return pos;
    }


    //--------------------------- Moving State of Pop-up AI player -----------------------------//

    void Movement_AiPlayer()
    {
        
            // Runs in-path movement until a path end has been reached and a next path found; after
            // that it runs the junction crossing.
            if (Surprise_PlayerObj.bMovingFinishdInPath == false)
                AI_PlayerMovement();
            else
            {
                
                // Loads the crossing points once. The target side comes from the current waypoints
                // in the travel direction. The source side comes from the last and before-last
                // points stored when the previous path ended.
                if (AI_bSelectDataFrMovingBWPath == false)
                {
                    if (!Surprise_PlayerObj.bTraverseReverse)
                    {
                        Surprise_PlayerObj._nextPos = Surprise_PlayerObj.waypoints[Surprise_PlayerObj.currentPoint].position;
                        Surprise_PlayerObj._nextToTarPos = Surprise_PlayerObj.waypoints[Surprise_PlayerObj.currentPoint+1].position;
                        AI_pathIDFrFindingPosBasedGivenDist = Surprise_PlayerObj.currentPathIndex;
                        AI_StrtPosIDFrFindingPosBasedGivenDist = Surprise_PlayerObj.currentPoint;
                    }
                    else
                    {
                        Surprise_PlayerObj._nextPos = Surprise_PlayerObj.waypoints[Surprise_PlayerObj.currentPoint-1].position;
                        Surprise_PlayerObj._nextToTarPos = Surprise_PlayerObj.waypoints[Surprise_PlayerObj.currentPoint-2].position;
                        AI_pathIDFrFindingPosBasedGivenDist = Surprise_PlayerObj.currentPathIndex;
                        AI_StrtPosIDFrFindingPosBasedGivenDist = Surprise_PlayerObj.currentPoint-1;
                    }

                    Surprise_PlayerObj._prevPos.x = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.prevPathID_BeforeLastPointID[0, 0], Surprise_PlayerObj.prevPathID_BeforeLastPointID[0, 1], 0];
                    Surprise_PlayerObj._prevPos.y = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.prevPathID_BeforeLastPointID[0, 0], Surprise_PlayerObj.prevPathID_BeforeLastPointID[0, 1], 1];
                    Surprise_PlayerObj._prevPos.z = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.prevPathID_BeforeLastPointID[0, 0], Surprise_PlayerObj.prevPathID_BeforeLastPointID[0, 1], 2];

                    Surprise_PlayerObj._curPos.x = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.prevPathID_LastPointID[0, 0], Surprise_PlayerObj.prevPathID_LastPointID[0, 1], 0];
                    Surprise_PlayerObj._curPos.y = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.prevPathID_LastPointID[0, 0], Surprise_PlayerObj.prevPathID_LastPointID[0, 1], 1];
                    Surprise_PlayerObj._curPos.z = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.prevPathID_LastPointID[0, 0], Surprise_PlayerObj.prevPathID_LastPointID[0, 1], 2];
                                                           
                    AI_bSelectDataFrMovingBWPath = true;
                }
                // MovingInBetweenPath_AIPlayer returns false on every path. The crossing ends once
                // it clears bMovingFinishdInPath on an overrun.
                if (MovingInBetweenPath_AIPlayer(Surprise_PlayerObj._curPos, Surprise_PlayerObj._nextPos, Surprise_PlayerObj._prevPos, Surprise_PlayerObj._nextToTarPos) == false)
                {
                    if(Surprise_PlayerObj.bMovingFinishdInPath==false)
                    {
                        // At the end of a crossing the straight-line reference is resynced, the
                        // flag is cleared for the next junction and the obstacle list is reloaded
                        // for the new path.
                        AI_prevAnimpointVec = new Vector3(Surprise_PlayerObj.animPointX, Surprise_PlayerObj.animPointY, Surprise_PlayerObj.animPointZ);
                        AI_bSelectDataFrMovingBWPath = false;
                        ObjListInCurPathOfAIPlayer = phero.PlayerObj.objDetInGivenPath(Surprise_PlayerObj.currentPathIndex);
                    }
                }
            }
    }

    /// <summary>
    /// Builds the four curve control points for the current segment: previous, current, next and
    /// the one after. At a path end it borrows a point from the connected path, or extends the
    /// segment in a straight line. It then advances the opponent, moves the counters on when a
    /// waypoint is passed, and at the last waypoint asks for the next path.
    /// </summary>
    void AI_PlayerMovement()
    {
        int[] StringArray = new int[6];
        if (!Surprise_PlayerObj.bTraverseReverse && !Surprise_PlayerObj.bTotalTarReached)
        {

            Surprise_PlayerObj._curPos.x = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint, 0];
            Surprise_PlayerObj._curPos.y = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint, 1];
            Surprise_PlayerObj._curPos.z = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint, 2];

            Surprise_PlayerObj._nextPos.x = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint + 1, 0];
            Surprise_PlayerObj._nextPos.y = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint + 1, 1];
            Surprise_PlayerObj._nextPos.z = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint + 1, 2];

            AI_pathIDFrFindingPosBasedGivenDist = Surprise_PlayerObj.currentPathIndex;
            AI_StrtPosIDFrFindingPosBasedGivenDist = Surprise_PlayerObj.nStartPoint + 1;
            
            // At the first point the previous control point comes from the path joined at the
            // start. When there is none, it is the next point mirrored through the current one.
            // For example, current (0,0,0) and next (2,0,0) give (-2,0,0).
            if (Surprise_PlayerObj.nStartPoint == 0)
            {
                StringArray = Surprise_PlayerObj.findPathBasedInput(Surprise_PlayerObj.currentPathIndex, true, 0);
                if (StringArray[0] != -1)
                {
                    int p=-1;
                    // The neighbour's point index is used as is when it is 0, otherwise one less.
                    if (StringArray[1] == 0)
                        p = StringArray[1];
                    else
                        p = StringArray[1] - 1;
                    Surprise_PlayerObj._prevPos.x = Surprise_PlayerObj.pointPos[StringArray[0], p, 0];
                    Surprise_PlayerObj._prevPos.y = Surprise_PlayerObj.pointPos[StringArray[0], p, 1];
                    Surprise_PlayerObj._prevPos.z = Surprise_PlayerObj.pointPos[StringArray[0], p, 2];
                }
                else
                {
                    float x = Surprise_PlayerObj._nextPos.x - Surprise_PlayerObj._curPos.x;
                    float y = Surprise_PlayerObj._nextPos.y - Surprise_PlayerObj._curPos.y;
                    float z = Surprise_PlayerObj._nextPos.z - Surprise_PlayerObj._curPos.z;
                    Vector3 endreprentationVec = new Vector3(x, y, z);
                    endreprentationVec.Normalize();
                    float disBw2Points = Vector3.Distance(Surprise_PlayerObj._curPos, Surprise_PlayerObj._nextPos);
                    Surprise_PlayerObj._prevPos=Surprise_PlayerObj._curPos-endreprentationVec*disBw2Points;
                }

                Surprise_PlayerObj._nextToTarPos.x = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint + 2, 0];
                Surprise_PlayerObj._nextToTarPos.y = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint + 2, 1];
                Surprise_PlayerObj._nextToTarPos.z = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint + 2, 2];

            }
            else
            {
                Surprise_PlayerObj._prevPos.x = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint - 1, 0];
                Surprise_PlayerObj._prevPos.y = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint - 1, 1];
                Surprise_PlayerObj._prevPos.z = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint - 1, 2];

                // Uses the point two ahead when it exists. Otherwise it borrows from the path
                // joined at the end, or extends the segment forward by its own length.
                if ((Surprise_PlayerObj.nStartPoint + 2) < Surprise_PlayerObj.pointCount[Surprise_PlayerObj.currentPathIndex])
                {
                    Surprise_PlayerObj._nextToTarPos.x = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, (Surprise_PlayerObj.nStartPoint + 2), 0];
                    Surprise_PlayerObj._nextToTarPos.y = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, (Surprise_PlayerObj.nStartPoint + 2), 1];
                    Surprise_PlayerObj._nextToTarPos.z = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, (Surprise_PlayerObj.nStartPoint + 2), 2];
                }
                else
                {
                    StringArray = Surprise_PlayerObj.findPathBasedInput(Surprise_PlayerObj.currentPathIndex, false, 0);
                    if (StringArray[0] != -1)
                    {
                        int p = -1;
                        if (StringArray[1] == 0)
                            p = StringArray[1];
                        else
                            p = StringArray[1] - 1;
                        Surprise_PlayerObj._nextToTarPos.x = Surprise_PlayerObj.pointPos[StringArray[0], p, 0];
                        Surprise_PlayerObj._nextToTarPos.y = Surprise_PlayerObj.pointPos[StringArray[0], p, 1];
                        Surprise_PlayerObj._nextToTarPos.z = Surprise_PlayerObj.pointPos[StringArray[0], p, 2];
                    }
                    else
                    {
                        float x = Surprise_PlayerObj._nextPos.x - Surprise_PlayerObj._curPos.x;
                        float y = Surprise_PlayerObj._nextPos.y - Surprise_PlayerObj._curPos.y;
                        float z = Surprise_PlayerObj._nextPos.z - Surprise_PlayerObj._curPos.z;
                        Vector3 endreprentationVec = new Vector3(x, y, z);
                        endreprentationVec.Normalize();
                        float disBw2Points = Vector3.Distance(Surprise_PlayerObj._curPos, Surprise_PlayerObj._nextPos);
                        Surprise_PlayerObj._nextToTarPos = Surprise_PlayerObj._nextPos+endreprentationVec*disBw2Points;
                    }
                }
            }
        }
        else if (Surprise_PlayerObj.bTraverseReverse && !Surprise_PlayerObj.bTotalTarReached)
        {
            // In reverse, nStartPoint is one past the point being left, so the current point is
            // nStartPoint-1 and the next is nStartPoint-2.
            Surprise_PlayerObj._curPos.x = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, (Surprise_PlayerObj.nStartPoint - 1), 0];
            Surprise_PlayerObj._curPos.y = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, (Surprise_PlayerObj.nStartPoint - 1), 1];
            Surprise_PlayerObj._curPos.z = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, (Surprise_PlayerObj.nStartPoint - 1), 2];

            Surprise_PlayerObj._nextPos.x = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint - 2, 0];
            Surprise_PlayerObj._nextPos.y = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint - 2, 1];
            Surprise_PlayerObj._nextPos.z = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint - 2, 2];

            AI_pathIDFrFindingPosBasedGivenDist = Surprise_PlayerObj.currentPathIndex;
            AI_StrtPosIDFrFindingPosBasedGivenDist = Surprise_PlayerObj.nStartPoint - 2;

            // Sitting on the last point in reverse means the previous control point must come from
            // the path joined at the far end.
            if (Surprise_PlayerObj.pointCount[Surprise_PlayerObj.currentPathIndex] == Surprise_PlayerObj.nStartPoint)
            {
                StringArray = Surprise_PlayerObj.findPathBasedInput(Surprise_PlayerObj.currentPathIndex, false, 0);
                if (StringArray[0] != -1)
                {
                    int p=-1;
                    if (StringArray[1] == 0)
                        p = StringArray[1];
                    else
                        p = StringArray[1] - 1;
                    Surprise_PlayerObj._prevPos.x = Surprise_PlayerObj.pointPos[StringArray[0], p, 0];
                    Surprise_PlayerObj._prevPos.y = Surprise_PlayerObj.pointPos[StringArray[0], p, 1];
                    Surprise_PlayerObj._prevPos.z = Surprise_PlayerObj.pointPos[StringArray[0], p, 2];
                }
                else
                {
                    float x = Surprise_PlayerObj._nextPos.x - Surprise_PlayerObj._curPos.x;
                    float y = Surprise_PlayerObj._nextPos.y - Surprise_PlayerObj._curPos.y;
                    float z = Surprise_PlayerObj._nextPos.z - Surprise_PlayerObj._curPos.z;
                    Vector3 endreprentationVec = new Vector3(x, y, z);
                    endreprentationVec.Normalize();
                    float disBw2Points = Vector3.Distance(Surprise_PlayerObj._curPos, Surprise_PlayerObj._nextPos);
                    Surprise_PlayerObj._prevPos = Surprise_PlayerObj._curPos - endreprentationVec * disBw2Points;
                }

                Surprise_PlayerObj._nextToTarPos.x = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint - 3, 0];
                Surprise_PlayerObj._nextToTarPos.y = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint - 3, 1];
                Surprise_PlayerObj._nextToTarPos.z = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint - 3, 2];

            }
            else
            {
                Surprise_PlayerObj._prevPos.x = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint, 0];
                Surprise_PlayerObj._prevPos.y = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint, 1];
                Surprise_PlayerObj._prevPos.z = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.nStartPoint, 2];

                // The point three back is used only while its index is above 0. Otherwise it
                // borrows from the path joined at the start, or extends the segment.
                if ((Surprise_PlayerObj.nStartPoint - 3) > 0)
                {
                    Surprise_PlayerObj._nextToTarPos.x = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, (Surprise_PlayerObj.nStartPoint - 3), 0];
                    Surprise_PlayerObj._nextToTarPos.y = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, (Surprise_PlayerObj.nStartPoint - 3), 1];
                    Surprise_PlayerObj._nextToTarPos.z = Surprise_PlayerObj.pointPos[Surprise_PlayerObj.currentPathIndex, (Surprise_PlayerObj.nStartPoint - 3), 2];
                }
                else
                {
                    StringArray = Surprise_PlayerObj.findPathBasedInput(Surprise_PlayerObj.currentPathIndex, true, 0);
                    if (StringArray[0] != -1)
                    {
                        int p=-1;
                        if (StringArray[1] == 0)
                            p = StringArray[1];
                        else
                            p = StringArray[1] - 1;
                        Surprise_PlayerObj._nextToTarPos.x = Surprise_PlayerObj.pointPos[StringArray[0], p, 0];
                        Surprise_PlayerObj._nextToTarPos.y = Surprise_PlayerObj.pointPos[StringArray[0], p, 1];
                        Surprise_PlayerObj._nextToTarPos.z = Surprise_PlayerObj.pointPos[StringArray[0], p, 2];
                    }
                    else
                    {
                        float x = Surprise_PlayerObj._nextPos.x - Surprise_PlayerObj._curPos.x;
                        float y = Surprise_PlayerObj._nextPos.y - Surprise_PlayerObj._curPos.y;
                        float z = Surprise_PlayerObj._nextPos.z - Surprise_PlayerObj._curPos.z;
                        Vector3 endreprentationVec = new Vector3(x, y, z);
                        endreprentationVec.Normalize();
                        float disBw2Points = Vector3.Distance(Surprise_PlayerObj._curPos, Surprise_PlayerObj._nextPos);
                        Surprise_PlayerObj._nextToTarPos = Surprise_PlayerObj._nextPos+endreprentationVec*disBw2Points;
                    }
                }
            }
        }

        // The condition short-circuits, so no movement happens once bTotalTarReached is set.
        // MovingInPath_AIPlayer always returns false, so the counters advance exactly when it has
        // set bTargetReached.
        if (Surprise_PlayerObj.bTotalTarReached == false && MovingInPath_AIPlayer(Surprise_PlayerObj._curPos, Surprise_PlayerObj._nextPos, Surprise_PlayerObj._prevPos, Surprise_PlayerObj._nextToTarPos) == false && Surprise_PlayerObj.bTargetReached == true)
        {
            Surprise_PlayerObj.noOfTargetReached = Surprise_PlayerObj.noOfTargetReached + 1;
            Surprise_PlayerObj.bTargetReached = false;
            if (!Surprise_PlayerObj.bTraverseReverse)
            {
                Surprise_PlayerObj.nStartPoint = Surprise_PlayerObj.nStartPoint + 1;
                Surprise_PlayerObj.currentPoint = Surprise_PlayerObj.currentPoint + 1;
            }

            else
            {
                Surprise_PlayerObj.nStartPoint = Surprise_PlayerObj.nStartPoint - 1;
                Surprise_PlayerObj.currentPoint = Surprise_PlayerObj.currentPoint - 1;
            }
            // The path counts as finished when the targets reached reach waypoints.Length - 1. For
            // example, with 20 waypoints that happens at 19.
            if (Surprise_PlayerObj.waypoints.Length - 1 <= Surprise_PlayerObj.noOfTargetReached)
            {
                
                Surprise_PlayerObj.bTotalTarReached = true;
            }
        }

        // Picks a branch toward the hero and stores the last and before-last point ids of the path
        // in the travel direction, which the crossing later uses as its source. It then asks
        // findNearstPath for a path joined at the end of the last two waypoints.
        if (Surprise_PlayerObj.bTotalTarReached)
        {
            nInputFrAIPlayer = selectpathNearToAI();
            if(Surprise_PlayerObj.bTraverseReverse==false)
            {
                Surprise_PlayerObj.prevPathIndex = Surprise_PlayerObj.currentPathIndex;
                Surprise_PlayerObj.bTravRevFrPrevPath = Surprise_PlayerObj.bTraverseReverse;
                Surprise_PlayerObj.prevPathID_LastPointID[0, 0] = Surprise_PlayerObj.currentPathIndex;
                Surprise_PlayerObj.prevPathID_LastPointID[0, 1] = Surprise_PlayerObj.currentPoint;
                Surprise_PlayerObj.prevPathID_BeforeLastPointID[0, 0] = Surprise_PlayerObj.currentPathIndex;
                Surprise_PlayerObj.prevPathID_BeforeLastPointID[0, 1] = Surprise_PlayerObj.currentPoint-1;
                AI_bNxtPathAvail = Surprise_PlayerObj.findNearstPath(Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.waypoints[Surprise_PlayerObj.pointCount[Surprise_PlayerObj.currentPathIndex] - 2].position, Surprise_PlayerObj.waypoints[Surprise_PlayerObj.pointCount[Surprise_PlayerObj.currentPathIndex] - 1].position, nInputFrAIPlayer);
            }
            else
            {
                Surprise_PlayerObj.prevPathIndex = Surprise_PlayerObj.currentPathIndex;
                Surprise_PlayerObj.bTravRevFrPrevPath = Surprise_PlayerObj.bTraverseReverse;
                Surprise_PlayerObj.prevPathID_LastPointID[0, 0] = Surprise_PlayerObj.currentPathIndex;
                Surprise_PlayerObj.prevPathID_LastPointID[0, 1] = Surprise_PlayerObj.currentPoint-1;
                Surprise_PlayerObj.prevPathID_BeforeLastPointID[0, 0] = Surprise_PlayerObj.currentPathIndex;
                Surprise_PlayerObj.prevPathID_BeforeLastPointID[0, 1] = Surprise_PlayerObj.currentPoint;
                AI_bNxtPathAvail = Surprise_PlayerObj.findNearstPath(Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.waypoints[1].position, Surprise_PlayerObj.waypoints[0].position, nInputFrAIPlayer);
            }
            // A found path switches to junction crossing. With none found during a level-up, the
            // game-over animation flag is set to 1; otherwise a message is logged.
            if (AI_bNxtPathAvail) Surprise_PlayerObj.bMovingFinishdInPath = true;
            else if (!AI_bNxtPathAvail && CALVILIO_Hero.bLevelUp)
                CALVILIO_AnimStatesCntrler.nGameOverAnimFinshd = 1;
            else
                Debug.Log("Next path not found");
            nInputFrAIPlayer = 0;
        }
    }

    /// <summary>
    /// Returns at once any branch 0 to 2 that leads onto the hero's current path. Otherwise it
    /// returns the branch whose entry point, seen from 0.25 units ahead along the current heading,
    /// makes the smallest angle with the direction to the hero. Missing branches are marked -1000
    /// and skipped. Because ties use &gt;=, the later branch wins, and with no branch at all it
    /// returns 0.
    /// </summary>
    int selectpathNearToAI()//select towards nearby path to Player
    {
        float[] angles = new float[3];
        Vector3 vec = Vector3.zero;
        int[] StringArray = new int[6];
        float mintAngle = 9999;
        int pathcount = 0;
        for (int i = 0; i < 3; i++)
        {
            StringArray = Surprise_PlayerObj.findPathBasedInput(Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.bTraverseReverse, i);
            if (StringArray[0] == phero.PlayerObj.currentPathIndex)
                return i;
        }

        Vector3 vec3 = new Vector3(phero.player.transform.position.x - transform.position.x, phero.player.transform.position.y - transform.position.y, phero.player.transform.position.z - transform.position.z);
        vec3.Normalize();
        Vector3 vec2 = new Vector3(AI_PlayerCurPos.x - AI_PlayerprevPos.x, AI_PlayerCurPos.y - AI_PlayerprevPos.y, AI_PlayerCurPos.z - AI_PlayerprevPos.z);
        vec2.Normalize();
        Vector3 newPos = Surprise_PlayerObj.waypoints[Surprise_PlayerObj.currentPoint].position + vec2 * 0.25f;

        for (int i = 0; i < 3; i++)
        {
            StringArray = Surprise_PlayerObj.findPathBasedInput(Surprise_PlayerObj.currentPathIndex, Surprise_PlayerObj.bTraverseReverse, i);
            if (StringArray[0] == -1)
            {
                angles[i] = -1000f;
                continue;
            }
            else
            {
                int p=-1;
                if (StringArray[1] == 0)
                    p=StringArray[1];
                else
                    p=StringArray[1] - 1;
                Vector3 vec1 = new Vector3(Surprise_PlayerObj.pointPos[StringArray[0], p, 0], Surprise_PlayerObj.pointPos[StringArray[0], p, 1], Surprise_PlayerObj.pointPos[StringArray[0], p, 2]);
                vec = new Vector3(vec1.x - newPos.x, vec1.y - newPos.y, vec1.z - newPos.z);
                vec.Normalize();
                angles[i] = Vector3.Angle(vec3, vec);
            }
        }
        for (int i = 0; i < 3; i++)
        {
            if (angles[i] != -1000f && mintAngle >= angles[i])
            {
                mintAngle = angles[i];
                pathcount = i;
            }
        }
        return pathcount;
    }

    /// <summary>
    /// Moves the straight-line point by speed * deltaTime and adds the same amount to the segment
    /// distance. When the distance passes the segment length, it jumps into the next segment using
    /// the leftover. Otherwise it evaluates the curve at the accumulated distance. Either way, the
    /// result is pushed sideways by the lane offset and the transform is turned toward a point
    /// ahead.
    /// </summary>
    bool MovingInPath_AIPlayer(Vector3 curpos, Vector3 nextpos, Vector3 prevpos, Vector3 endpos)
    {
        float endreprentationVecX = nextpos.x - curpos.x;
        float endreprentationVecY = nextpos.y - curpos.y;
        float endreprentationVecZ = nextpos.z - curpos.z;

        AI_movingDirOfPlayer = new Vector3(endreprentationVecX, endreprentationVecY, endreprentationVecZ);
        AI_movingDirOfPlayer.Normalize();

        Surprise_PlayerObj.animPointX = Surprise_PlayerObj.animPointX + AI_movingDirOfPlayer.x * Surprise_PlayerObj.speed * Time.deltaTime;
        Surprise_PlayerObj.animPointY = Surprise_PlayerObj.animPointY + AI_movingDirOfPlayer.y * Surprise_PlayerObj.speed * Time.deltaTime;
        Surprise_PlayerObj.animPointZ = Surprise_PlayerObj.animPointZ + AI_movingDirOfPlayer.z * Surprise_PlayerObj.speed * Time.deltaTime;

        AI_animPointVec = new Vector3(Surprise_PlayerObj.animPointX, Surprise_PlayerObj.animPointY, Surprise_PlayerObj.animPointZ);
                
        AI_fDistBw2Points = AI_fDistBw2Points + Surprise_PlayerObj.speed * Time.deltaTime;

        

        // Overrun case. For example, with a segment length of 2.0 and an accumulated 2.03, reqDist
        // is 0.03 and becomes the start distance in the next segment.
        if (Vector3.Distance(curpos, nextpos) < AI_fDistBw2Points)
        {
            float reqDist = AI_fDistBw2Points - Vector3.Distance(curpos,nextpos);
            NeededPos = Surprise_PlayerObj.PositionBasedGivenDistBw2Points(AI_pathIDFrFindingPosBasedGivenDist, AI_StrtPosIDFrFindingPosBasedGivenDist, reqDist, Surprise_PlayerObj.bTraverseReverse, nInputFrAIPlayer);
            AI_animPointVec = NeededPos[0];
            Surprise_PlayerObj.animPointX = AI_animPointVec.x;
            Surprise_PlayerObj.animPointY = AI_animPointVec.y;
            Surprise_PlayerObj.animPointZ = AI_animPointVec.z;

            AI_PlayerprevPos = AI_animPointVec_Spline;

            // This is temporarily the length from the new point to NeededPos[2], used to place the
            // curve point. It is replaced by reqDist further down.
            AI_fDistBw2Points = Vector3.Distance(NeededPos[0],NeededPos[2]);
            AI_animPointVec_Spline = Surprise_PlayerObj.CurvePoints(NeededPos[1], NeededPos[2], NeededPos[3], NeededPos[4], AI_fDistBw2Points);
            AI_PlayerCurPos = AI_animPointVec_Spline;

            AI_movingDirOfPlayer = new Vector3(AI_PlayerCurPos.x - AI_PlayerprevPos.x, AI_PlayerCurPos.y - AI_PlayerprevPos.y, AI_PlayerCurPos.z - AI_PlayerprevPos.z);
            AI_movingDirOfPlayer.Normalize();
            // Crossing up with the heading gives the horizontal right-hand side, so a positive
            // offset moves the opponent right of its heading. For example, a heading of +z gives
            // +x.
            AI_crossProductVal = Vector3.Cross(Vector3.up, AI_movingDirOfPlayer);
            AI_movOffset = AI_animPointVec_Spline + (AI_crossProductVal * offset_Laneoffset);

            // The distance from start adds up straight-line movement, while fTotDistTraveled adds
            // up the transform's actual displacement, lane shifts included.
            Surprise_PlayerObj.fDistFrmStrtPnt = Surprise_PlayerObj.fDistFrmStrtPnt + Vector3.Distance(AI_prevAnimpointVec, AI_animPointVec);
            AI_prevAnimpointVec = AI_animPointVec;
            Surprise_PlayerObj.fTotDistTraveled = Surprise_PlayerObj.fTotDistTraveled + Vector3.Distance(transform.position, AI_movOffset);
            
            AI_fDistBw2Points = reqDist;
            
            // Signals AI_PlayerMovement to move nStartPoint and currentPoint on by one.
            Surprise_PlayerObj.bTargetReached = true;
            
            transform.position = AI_movOffset;
            transform.LookAt(Surprise_PlayerObj.CurvePoints(NeededPos[1], NeededPos[2], NeededPos[3], NeededPos[4], Vector3.Distance(NeededPos[0], NeededPos[2])) + (AI_crossProductVal * offset_Laneoffset));
            return false;
        }

        AI_PlayerprevPos = AI_animPointVec_Spline;
        AI_animPointVec_Spline = Surprise_PlayerObj.CurvePoints(prevpos, curpos, nextpos, endpos, AI_fDistBw2Points);
        AI_PlayerCurPos = AI_animPointVec_Spline;
        AI_movingDirOfPlayer = new Vector3(AI_PlayerCurPos.x - AI_PlayerprevPos.x, AI_PlayerCurPos.y - AI_PlayerprevPos.y, AI_PlayerCurPos.z - AI_PlayerprevPos.z);
        AI_movingDirOfPlayer.Normalize();

        AI_crossProductVal = Vector3.Cross(Vector3.up, AI_movingDirOfPlayer);
        AI_movOffset = AI_animPointVec_Spline + (AI_crossProductVal * offset_Laneoffset);

        Surprise_PlayerObj.fDistFrmStrtPnt = Surprise_PlayerObj.fDistFrmStrtPnt + Vector3.Distance(AI_prevAnimpointVec, AI_animPointVec);
        AI_prevAnimpointVec = AI_animPointVec;

        Surprise_PlayerObj.fTotDistTraveled = Surprise_PlayerObj.fTotDistTraveled + Vector3.Distance(transform.position, AI_movOffset);

        transform.position = AI_movOffset;

        // Looks ahead by half again the distance covered, up to the segment end. For example, on a
        // 2-unit segment it looks at 1.5 after covering 1, but at 2 after covering 1.5, since 2.25
        // is past the end.
        if (AI_fDistBw2Points + (AI_fDistBw2Points / 2f) < Vector3.Distance(nextpos, curpos))
        {
            transform.LookAt(Surprise_PlayerObj.CurvePoints(prevpos, curpos, nextpos, endpos, AI_fDistBw2Points + (AI_fDistBw2Points / 2f)) + (AI_crossProductVal * offset_Laneoffset));
        }
        else
        {
            transform.LookAt(Surprise_PlayerObj.CurvePoints(prevpos, curpos, nextpos, endpos, Vector3.Distance(nextpos, curpos)) + (AI_crossProductVal * offset_Laneoffset));
        }
        return false;
    }

    /// <summary>
    /// Crosses a junction along a lane-shifted curve. The first two points are shifted sideways by
    /// the incoming segment's direction and the last two by the outgoing one, so the shifted lane
    /// stays parallel on both sides. The centre-line point is kept proportional to the shifted one.
    /// An overrun moves into the next segment and clears bMovingFinishdInPath, which ends the
    /// crossing.
    /// </summary>
    bool MovingInBetweenPath_AIPlayer(Vector3 curpos, Vector3 nextpos, Vector3 prevpos, Vector3 endpos)
    {
        float DistOfSrcPath_1to2;
        float Dist_2to1;
        float MappingDist;
        
        //Calculating current animpos based on required distance
        AI_fDistBw2Points = AI_fDistBw2Points + Surprise_PlayerObj.speed * Time.deltaTime;

        Vector3 endreprentationVec = new Vector3(curpos.x - prevpos.x, curpos.y - prevpos.y, curpos.z - prevpos.z);
        endreprentationVec.Normalize();
        AI_crossProductVal=Vector3.Cross(Vector3.up,endreprentationVec);
        Vector3 point2 = prevpos + AI_crossProductVal * offset_Laneoffset;
        Vector3 pos2 = curpos + AI_crossProductVal * offset_Laneoffset;

        endreprentationVec = new Vector3(endpos.x - nextpos.x, endpos.y - nextpos.y, endpos.z - nextpos.z);
        endreprentationVec.Normalize();
        AI_crossProductVal = Vector3.Cross(Vector3.up, endreprentationVec);
        Vector3 nextpos1 = nextpos + AI_crossProductVal * offset_Laneoffset;
        Vector3 nextopos2 = endpos + AI_crossProductVal * offset_Laneoffset;

        // Overrun case: the leftover distance is carried into the segment returned by
        // PositionBasedGivenDistBw2Points. All shifted control points are rebuilt from NeededPos
        // before the transform is placed and turned.
        if (Vector3.Distance(pos2, nextpos1) < AI_fDistBw2Points)
        {
            float reqDist = AI_fDistBw2Points - Vector3.Distance(pos2, nextpos1);
            NeededPos = Surprise_PlayerObj.PositionBasedGivenDistBw2Points(AI_pathIDFrFindingPosBasedGivenDist, AI_StrtPosIDFrFindingPosBasedGivenDist, reqDist, Surprise_PlayerObj.bTraverseReverse, nInputFrAIPlayer);
            AI_fDistBw2Points = Vector3.Distance(NeededPos[0], NeededPos[2]);
            AI_animPointVec = NeededPos[0];
            Surprise_PlayerObj.animPointX = AI_animPointVec.x;
            Surprise_PlayerObj.animPointY = AI_animPointVec.y;
            Surprise_PlayerObj.animPointZ = AI_animPointVec.z;

            endreprentationVec = new Vector3(NeededPos[2].x - NeededPos[1].x, NeededPos[2].y - NeededPos[1].y, NeededPos[2].z - NeededPos[1].z);
            endreprentationVec.Normalize();
            AI_crossProductVal = Vector3.Cross(Vector3.up, endreprentationVec);
            point2 = NeededPos[1] + AI_crossProductVal * offset_Laneoffset;
            pos2 = NeededPos[2] + AI_crossProductVal * offset_Laneoffset;

            endreprentationVec = new Vector3(NeededPos[4].x - NeededPos[3].x, NeededPos[4].y - NeededPos[3].y, NeededPos[4].z - NeededPos[3].z);
            endreprentationVec.Normalize();
            AI_crossProductVal = Vector3.Cross(Vector3.up, endreprentationVec);
            nextpos1 = NeededPos[3] + AI_crossProductVal * offset_Laneoffset;
            nextopos2 = NeededPos[4] + AI_crossProductVal * offset_Laneoffset;

            endreprentationVec = new Vector3(NeededPos[0].x - NeededPos[2].x, NeededPos[0].y - NeededPos[2].y, NeededPos[0].z - NeededPos[2].z);
            endreprentationVec.Normalize();
            AI_crossProductVal = Vector3.Cross(Vector3.up, endreprentationVec);
            Vector3 curPos2 = NeededPos[0] + AI_crossProductVal * offset_Laneoffset;

            DistOfSrcPath_1to2 = Vector3.Distance(curpos, nextpos);
            Dist_2to1 = Vector3.Distance(pos2, nextpos1);
            MappingDist = DistOfSrcPath_1to2*AI_fDistBw2Points/Dist_2to1;

            
            AI_PlayerprevPos = AI_animPointVec_Spline;
            
            AI_animPointVec_Spline = phero.MovingInBtwPathsUsingEqualDist(NeededPos[1], NeededPos[2], NeededPos[3], NeededPos[4], AI_fDistBw2Points);
            AI_PlayerCurPos = AI_animPointVec_Spline;

            Vector3 posOfVector = phero.MovingInBtwPathsUsingEqualDist(point2, pos2, nextpos1, nextopos2, Vector3.Distance(curPos2, pos2));
            Surprise_PlayerObj.fTotDistTraveled = Surprise_PlayerObj.fTotDistTraveled + Vector3.Distance(transform.position, posOfVector);

            AI_fDistBw2Points = reqDist;
            transform.position = posOfVector;
            AI_movOffset = posOfVector;
            transform.LookAt(phero.MovingInBtwPathsUsingEqualDist(point2, pos2, nextpos1, nextopos2, Vector3.Distance(pos2, nextpos1)));
            // Clearing this flag hands control back to in-path movement on the next frame.
            Surprise_PlayerObj.bMovingFinishdInPath = false;
            
            return false;
        }

        Dist_2to1 = Vector3.Distance(curpos, nextpos);
        DistOfSrcPath_1to2 = Vector3.Distance(pos2, nextpos1);
        
        // Scales the shifted-lane distance to the centre line. For example, with a centre length
        // of 2, a shifted length of 2.5 and 1 unit covered, the centre point sits at 0.8.
        MappingDist = Dist_2to1 * AI_fDistBw2Points / DistOfSrcPath_1to2;

        AI_PlayerprevPos = AI_animPointVec_Spline;
        AI_animPointVec_Spline = phero.MovingInBtwPathsUsingEqualDist(prevpos, curpos, nextpos, endpos, MappingDist);
        AI_PlayerCurPos = AI_animPointVec_Spline;

        Vector3 posOfVector1 = phero.MovingInBtwPathsUsingEqualDist(point2, pos2, nextpos1, nextopos2, AI_fDistBw2Points);
        Surprise_PlayerObj.fTotDistTraveled = Surprise_PlayerObj.fTotDistTraveled + Vector3.Distance(transform.position, posOfVector1);
        transform.position = posOfVector1;
        AI_movOffset = posOfVector1;
        // Looks ahead by half again the covered distance while that stays inside the shifted
        // segment.
        if (AI_fDistBw2Points + (AI_fDistBw2Points / 2f) < Vector3.Distance(nextpos1, pos2))
        {
            transform.LookAt(phero.MovingInBtwPathsUsingEqualDist(point2, pos2, nextpos1, nextopos2, AI_fDistBw2Points + (AI_fDistBw2Points / 2f)));
        }
        else
        {
            // When the look-ahead passes the junction, the shifted control points of the following
            // segment are fetched and the opponent turns toward that segment's end.
            float reqDist = AI_fDistBw2Points + (AI_fDistBw2Points / 2f) - Vector3.Distance(nextpos1, pos2);
            NeededPos = Surprise_PlayerObj.PositionBasedGivenDistBw2Points(AI_pathIDFrFindingPosBasedGivenDist, AI_StrtPosIDFrFindingPosBasedGivenDist, reqDist, Surprise_PlayerObj.bTraverseReverse, nInputFrAIPlayer);
            endreprentationVec = new Vector3(NeededPos[2].x - NeededPos[1].x, NeededPos[2].y - NeededPos[1].y, NeededPos[2].z - NeededPos[1].z);
            endreprentationVec.Normalize();
            AI_crossProductVal = Vector3.Cross(Vector3.up, endreprentationVec);
            point2 = NeededPos[1] + AI_crossProductVal * offset_Laneoffset;
            pos2 = NeededPos[2] + AI_crossProductVal * offset_Laneoffset;

            endreprentationVec = new Vector3(NeededPos[4].x - NeededPos[3].x, NeededPos[4].y - NeededPos[3].y, NeededPos[4].z - NeededPos[3].z);
            endreprentationVec.Normalize();
            AI_crossProductVal = Vector3.Cross(Vector3.up, endreprentationVec);
            nextpos1 = NeededPos[3] + AI_crossProductVal * offset_Laneoffset;
            nextopos2 = NeededPos[4] + AI_crossProductVal * offset_Laneoffset;
            transform.LookAt(phero.MovingInBtwPathsUsingEqualDist(point2, pos2, nextpos1, nextopos2, Vector3.Distance(pos2, nextpos1)));
        }
        return false;
    }

    //-----------------------------Pop-up AI player action-----------------------------//

    bool bCanAttack()//Checking the player in attacking range of the Pop-up AI player or not
    {
        // Requires the hero to be on nCurPathID and within 1.5 units in straight-line distance.
        bool found = false;
        if(phero.PlayerObj.currentPathIndex == nCurPathID)
        {
            if (Vector3.Distance(phero.player.transform.position, transform.position) < 1.5f)
                found = true;
        }
        return found;
    }

    bool bCanThrow()//Checking the player in throwing range of the Pop-up AI player or not
    {
        // Same path test as bCanAttack, but with a 6-unit range.
        bool found = false;
        if (phero.PlayerObj.currentPathIndex == nCurPathID)
        {
            if (Vector3.Distance(phero.player.transform.position, transform.position) < 6f)
                found = true;
        }
        return found;
    }

    /// <summary>
    /// Returns early when the bottle has already been released or destroyed. Otherwise it predicts
    /// where the hero will be 0.25 s ahead on its path and aims 0.25 above that point, shifted to
    /// the hero's lane. It launches with the level-ground range speed for a 10-degree throw.
    /// </summary>
    void surprisePlayerThrowobj()//Throwing Pop-up AI player throw object
    {
        if (ThrwObj == null || ThrwObj.GetComponent<Rigidbody>() != null)
            return;
        float timeOfIn_path = 0.25f;
        float dist = Vector3.Distance(transform.position, phero.player.transform.position);
        float distOnPath;
        // The predicted distance is measured forward from the path start, so reverse travel is
        // mirrored against the path length.
        if (!phero.PlayerObj.bTraverseReverse)
        {
            distOnPath = phero.PlayerObj.fDistFrmStrtPnt + phero.PlayerObj.speed * timeOfIn_path;
        }
        else
        {
            distOnPath = phero.PlayerObj.pathLength[phero.PlayerObj.currentPathIndex] - (phero.PlayerObj.fDistFrmStrtPnt + phero.PlayerObj.speed * timeOfIn_path);
        }


        Vector3[] vectorList = phero.PlayerObj.TarPosFindngfrKickThrowObjBasedDist(phero.PlayerObj.currentPathIndex, 0, distOnPath, false, 0);
        // The lane direction runs from the second returned point to the first. Crossing it with up
        // gives the sideways vector used to apply the hero's offset.
        Vector3 Lanereprentation = new Vector3(vectorList[0].x - vectorList[1].x, vectorList[0].y - vectorList[1].y, vectorList[0].z - vectorList[1].z);
        Lanereprentation.Normalize();
        Vector3 crossProduct = Vector3.Cross(Vector3.up, Lanereprentation);
        Vector3 atTarPos = vectorList[0] + crossProduct * phero.offset_Laneoffset;

        float throwAngle = 10f;
        Vector3 face = new Vector3(Wrist.transform.position.x, Wrist.transform.position.y, Wrist.transform.position.z);
        Vector3 targetPos = new Vector3(atTarPos.x, 0.25f + atTarPos.y, atTarPos.z);
        dist = Vector3.Distance(transform.position, targetPos);
        // The level-ground range formula v = sqrt(d * g / sin 2θ). For example, d = 6 and g = 9.81
        // with θ = 10 degrees give sqrt(58.86 / 0.342), about 13.1.
        float v = Mathf.Sqrt(dist * -Physics.gravity.y / (Mathf.Sin(Mathf.Deg2Rad * (throwAngle * 2))));

        Vector3 startpoint = face;
        Vector3 direction = new Vector3(targetPos.x - startpoint.x, targetPos.y - startpoint.y, targetPos.z - startpoint.z);
        direction.Normalize();
        Vector3 cross = Vector3.Cross(direction, Vector3.up);
        // The target is rotated by the throw angle about the horizontal axis through the wrist,
        // and the launch direction points at the rotated target.
        Vector3 rot_throw = CALVILIO_Math.RotatePoint_ByAxis(targetPos, throwAngle, cross, startpoint);
        direction = new Vector3(rot_throw.x - startpoint.x, rot_throw.y - startpoint.y, rot_throw.z - startpoint.z);
        direction.Normalize();

        // Adding the Rigidbody is what detaches the bottle from the wrist in Update. Update only
        // snaps it to the wrist while no Rigidbody exists. A later call returns early at the top
        // once the bottle has been released.
        ThrwObj.AddComponent<Rigidbody>().velocity = direction * v;
        ThrwObj.GetComponent<Rigidbody>().isKinematic = false;
        ThrwObj.GetComponent<Rigidbody>().useGravity = true;
        if (ThrwObj.GetComponent<BoxCollider>() == null)
            ThrwObj.AddComponent<BoxCollider>();

        // The bottle is destroyed 4 seconds after launch whether or not it hits anything.
        Destroy(ThrwObj, 4f);
    }
	
    /// <summary>
    /// Value 3 releases the bottle and value 2 sets the animator to 1; any other value does
    /// nothing.
    /// </summary>
    public void EndOfAnimCheck(int val)//For killing Pop-up AI player throw the object at a part corresponding key frame in the killing action else goes to normal action of the Pop-up AI player at the end of the evey attack revert it into idle position
    {
        if (val == 3)
            surprisePlayerThrowobj();
        else if (val == 2)
            surpriseAIAnimator.SetInteger(ANIMATOR_VALUE, 1);
    }
}
