/*
 * Drives the fleeing robber along the street's waypoint paths ahead of the hero. Nearly all of its
 * state is static, so the hero, the game view and other scripts read and write it directly.
 * init_AiplayerComponents must bind the hero, the robber object and the animator before setDatas
 * resets a run and places the robber. Each frame Update eases the lane offset, steps the robber
 * along a curve through the current path (AI_PlayerMovement, MovingInPath_AIPlayer) or across a
 * junction onto the chosen branch (MovingInBetweenPath_AIPlayer), tunes speed and the energy meter
 * by game mode, and asks for a jump or slide from AI_CheckCollisions. Kicked and thrown objects
 * reach it through OnCollisionEnter, which lowers the energy meter and shrinks the chase gap.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Because the movement and meter fields are static, every instance of this component reads and
/// writes the same robber state. The instance fields keep only the last collision result, the ids
/// for junction lookups, the last hit position and scratch arrays.
/// </summary>
public class CALVILIO_AIPlayer : MonoBehaviour
{
    /// <summary>
    /// Cleared by setDatas; nothing in this class sets it true.
    /// </summary>
    public static bool AI_bGameOver = false;
    /// <summary>
    /// True once Movement_AiPlayer has copied the junction's four control points into AI_PlayerObj.
    /// It is cleared when the junction crossing ends or a U-turn starts, so the points are gathered
    /// again at the next junction.
    /// </summary>
    public static bool AI_bSelectDataFrMovingBWPath = false; 
    /// <summary>
    /// Scratch vectors of the last step. AI_movingDirOfPlayer is the normalised step direction and
    /// AI_crossProductVal its horizontal side vector (up × direction); that vector times the lane
    /// offset shifts a centre-line point into the lane. AI_nextExpectedPos is the shifted point the
    /// object is moved to.
    /// </summary>
    public static Vector3 AI_prevAnimpointVec = Vector3.zero, AI_crossProductVal = Vector3.zero, AI_nextExpectedPos = Vector3.zero, AI_movingDirOfPlayer = Vector3.zero, AI_animPointVec = Vector3.zero, AI_animPointVec_Spline = Vector3.zero;
    /// <summary>
    /// Distance already covered along the current segment or junction curve. Each step adds speed ×
    /// deltaTime, and the leftover past a segment's end is carried into the next segment.
    /// </summary>
    public static float AI_fDistBw2Points = 0;
    /// <summary>
    /// Centre-line positions before and after the current step, without the lane offset. Their
    /// difference gives the step direction and the measured speed.
    /// </summary>
    public static Vector3 AI_PlayerprevPos = Vector3.zero, AI_PlayerCurPos = Vector3.zero;
    /// <summary>
    /// Speed measured over the last step: distance moved divided by deltaTime.
    /// </summary>
    public static float fCurVelocity = 0;
    /// <summary>
    /// bPauseAIPlayer halts movement and lane easing in Update, and bRePositionsFinished marks a
    /// branch chosen while the robber is hidden. bUTurnAnimationPlaying is raised by UTurn and also
    /// halts movement.
    /// </summary>
    public static bool  bPauseAIPlayer = false, bRePositionsFinished = false, bUTurnAnimationPlaying = false;
    public static float fAiSpdChangeVal =0;
    /// <summary>
    /// Timer and duration of a lane change. The offset eases from AI_fprevOffet to
    /// AI_DestinationOffset over fTarTime, which is 0.75 s by default.
    /// </summary>
    public static float fTimeOffsetChange = 0, fTarTime = 0.75f;
    /// <summary>
    /// Path state of the robber: current path, point, direction, speed and energy meter. init and
    /// init_AiPlayerDatas replace it with a new object, while AI_player_Restart reuses the existing
    /// one.
    /// </summary>
    public static CALVILIO_PathInfo AI_PlayerObj;
    public static CALVILIO_Hero pHero;
    public static GameObject AI_Player;
    /// <summary>
    /// The lane offset now, the target it is easing to, and the value the ease started from.
    /// Offsets are measured sideways from the path's centre line, in the robber's own travel frame.
    /// </summary>
    public static float AI_offset_Laneoffset = 0, AI_DestinationOffset = 0, AI_fprevOffet = 0;
    /// <summary>
    /// Branch input 0–2 used at the next junction. It is -1 after setDatas and is reset to 0 once
    /// each junction has been chosen.
    /// </summary>
    public static int nInputFrAIPlayer = 0;
    /// <summary>
    /// Result of the last findNearstPath call. It is true from setDatas until a junction finds no
    /// next path.
    /// </summary>
    public static bool AI_bNxtPathAvail = false;
    /// <summary>
    /// Last AI_CheckCollisions result: 0 or 2 ask for a jump, 1 asks for a slide, and 11 asks for
    /// nothing.
    /// </summary>
    private int AI_playerCollisionStates = 0;
    /// <summary>
    /// Path id and point id handed to PositionBasedGivenDistBw2Points when a step runs past a
    /// segment end. AI_PlayerMovement and Movement_AiPlayer set them to the point the robber is
    /// heading for.
    /// </summary>
    private int AI_pathIDFrFindingPosBasedGivenDist = -1, AI_StrtPosIDFrFindingPosBasedGivenDist = -1;
    /// <summary>
    /// Position of the last object that hit the robber. A contact from an object at that exact spot
    /// is ignored, so one resting hit counts once.
    /// </summary>
    private Vector3 lastCollidedEnergyItemPos = Vector3.zero;
    /// <summary>
    /// Smoothed speed: each step keeps 90% of the old value and adds 10% of fCurVelocity.
    /// </summary>
    public static float fAvgVelocity = 0;

    /// <summary>
    /// Three wounded-look textures for the current robber. AIPlayerTexturesSelection fills the
    /// array and ChangingTextures reads it.
    /// </summary>
    private static Texture[] AiPlayerTextures;

    /// <summary>
    /// Chance, in points out of 100, that SelectNextPathIDBasedOnIntelligence takes the branch
    /// pointing furthest from the hero.
    /// </summary>
    public static int nIntelligenceValue = 0;
    public static CALVILIO_AIPlayerAnimStateCtrl pAIPlayerAnimController;
    public static GameObject AI_Wrist, AI_Head,AI_Headforshadow;
    /// <summary>
    /// Obstacles on the robber's current path. The list is fetched from the hero's PathInfo at
    /// start and after each junction, and AI_CheckCollisions scans it every frame.
    /// </summary>
    public static List<CALVILIO_ObjInfo> ObjListInCurPathOfAIPlayer = null;
    /// <summary>
    /// Running sum, over junction steps, of target speed minus measured centre-line speed. setDatas
    /// sets it to 0.
    /// </summary>
    public static float fAIavgSpdFluct = 0;
    /// <summary>
    /// Set by a kick or throw hit in spdCalc_inAttackedState. While it is set, SpeedCalc_AI leaves
    /// the speed alone for dAttackedTotTime seconds counted from dAttackedStartTime.
    /// </summary>
    public static bool bAttacked = false;
    public static float dAttackedStartTime = 0, dAttackedTotTime = 0;
    /// <summary>
    /// bRobberDisconnect marks a robber that has run onto another path far from the hero.
    /// bRobberHighSpd and fRobberHighSpdStrtTime time its 5 s burst at 1.25 × the hero's base
    /// speed.
    /// </summary>
    public static bool bRobberDisconnect = false, bRobberHighSpd = false;
    public static float fRobberHighSpdStrtTime = 0;
    
 
    /// <summary>
    /// Six positions returned by PositionBasedGivenDistBw2Points. Index 0 is used as the point at
    /// the carried-over distance, and indices 1–4 as the next segment's control points.
    /// </summary>
    private Vector3[] NeededPos = new Vector3[6];

    /// <summary>
    /// Branch chosen from the hero's path while the robber is hidden. Element 0 is the path id and
    /// element 3 the start point used to place the robber.
    /// </summary>
    private int[] nxtPathDet;


    /// <summary>
    /// Sets up a fresh run: it binds the components, makes a new PathInfo, resets state on the
    /// given path and point, then moves the object to that start. init_AiplayerComponents has to
    /// come first because setDatas reads pHero and the animator controller.
    /// </summary>
    public void init(int strtPath = 25, int strtPoint = 2) {


        init_AiplayerComponents();
       
        AI_PlayerObj = new CALVILIO_PathInfo();
        setDatas(strtPath, strtPoint);
        AI_Player.transform.position = AI_PlayerCurPos;

    }

    /// <summary>
    /// Restarts the chase with the existing PathInfo. In endless mode (nGameMode 0) with a later
    /// robber active, all robbers found by tag are destroyed and robber 0 is loaded again, so that
    /// run begins with the first robber. Placement then uses pointPos of the start path and point
    /// rather than waypoints, and the animator is put in Idle.
    /// </summary>
    public static void AI_player_Restart(int StrtPath = 25, int StrtPoint = 2) {
        if (pHero.nGameMode == 0 && pHero.nAIPlayerIndex != 0)
        {
            pHero.DestroyAllAIPlayersUsingTags();
            pHero.nAIPlayerIndex = 0;

            // The robber is spawned at a fixed spot and renamed below to its data name.
            // init_AiplayerComponents finds the wrist and head by paths starting with that name,
            // and finds the object by the tag made from AIPlayerString and the index, which the
            // player's robber prefabs carry.
            GameObject p = Instantiate(Resources.Load(CALVILIO_Constants.Path_AIPlayerModels_Low + CALVILIO_Constants.AIPlayerString + pHero.nAIPlayerIndex.ToString()), new Vector3(0.5f, 0.08f, -63.59f), Quaternion.identity) as GameObject;
            SkinnedMeshRenderer rendererComponent = p.GetComponentInChildren<SkinnedMeshRenderer>();
            rendererComponent.material = (Material)Resources.Load(CALVILIO_Constants.Path_AIPlayerMaterials + CALVILIO_Constants.AIPlayerString + pHero.nAIPlayerIndex.ToString(), typeof(Material));
            p.name = pHero.pAIPlayerData[pHero.nAIPlayerIndex].Name;

            init_AiplayerComponents();
        }
        
        
        
        // Rebinds when the stored robber reference is null or its object destroyed; Unity's ==
        // null covers both cases.
        if (AI_Player == null) { Debug.Log(" null "); init_AiplayerComponents(); }
        setDatas(StrtPath, StrtPoint);
        AI_Player.transform.position = new Vector3(AI_PlayerObj.pointPos[(AI_PlayerObj.nGameStrtPath), (AI_PlayerObj.nGameStrtPoint), 0],AI_PlayerObj.pointPos[(AI_PlayerObj.nGameStrtPath), (AI_PlayerObj.nGameStrtPoint), 1],AI_PlayerObj.pointPos[(AI_PlayerObj.nGameStrtPath), (AI_PlayerObj.nGameStrtPoint), 2]);

        // Idle is played at once, while the state value is set to 1 (Running in the robber
        // controller's state list).
        pAIPlayerAnimController.AIHeroAnimator.Play("Idle", 0);
        pAIPlayerAnimController.nHeroAnimState = 1;
       
    }

    /// <summary>
    /// Works like init, but starts at point 0 and leaves the object where it is. It also clears
    /// bAIplayerStart, so Update stays idle until another script sets it.
    /// </summary>
    public void init_AiPlayerDatas(int strtPath = 25, int strtPoint = 0) {
        
        init_AiplayerComponents();
        
        AI_PlayerObj = new CALVILIO_PathInfo();
        setDatas(strtPath, strtPoint);
        CALVILIO_Hero.bAIplayerStart = false;
    }

    /// <summary>
    /// Resets every per-run value of the robber. PathInit sets currentPoint and the travel
    /// direction first. The start position is that waypoint when going forward and the one before
    /// it when going backward, the same currentPoint − 1 convention that AI_PlayerMovement and
    /// Movement_AiPlayer use for reverse travel.
    /// </summary>
    static void setDatas(int path, int point) {
        
        AI_PlayerObj.nGameStrtPath = path;
        AI_PlayerObj.nGameStrtPoint = point;
        AI_PlayerObj.PathInit(AI_PlayerObj.nGameStrtPath, AI_PlayerObj.nGameStrtPoint);

        if (!AI_PlayerObj.bTraverseReverse)
        {
            AI_PlayerObj.animPointX = AI_PlayerObj.waypoints[AI_PlayerObj.currentPoint].position.x;
            AI_PlayerObj.animPointY = AI_PlayerObj.waypoints[AI_PlayerObj.currentPoint].position.y;
            AI_PlayerObj.animPointZ = AI_PlayerObj.waypoints[AI_PlayerObj.currentPoint].position.z;
        }
        else {
            AI_PlayerObj.animPointX = AI_PlayerObj.waypoints[AI_PlayerObj.currentPoint-1].position.x;
            AI_PlayerObj.animPointY = AI_PlayerObj.waypoints[AI_PlayerObj.currentPoint - 1].position.y;
            AI_PlayerObj.animPointZ = AI_PlayerObj.waypoints[AI_PlayerObj.currentPoint - 1].position.z;
        }

        // All position trackers start on the same point, so the first step measures no distance
        // instead of a jump from an old position.
        Vector3 temp = new Vector3(AI_PlayerObj.animPointX, AI_PlayerObj.animPointY, AI_PlayerObj.animPointZ);

        AI_prevAnimpointVec = temp;
        AI_animPointVec_Spline = temp;
        AI_animPointVec = temp;

        AI_PlayerCurPos = temp;
        AI_PlayerprevPos = temp;
        // Distance is kept along the travel direction. Going backward it is the path length minus
        // the forward distance, e.g. 40 − 10 = 30 on a 40-long path.
        AI_PlayerObj.fDistFrmStrtPnt = AI_PlayerObj.objDistFrmStrtPoint(AI_PlayerObj.currentPathIndex, AI_PlayerObj.currentPoint, AI_PlayerObj.waypoints[AI_PlayerObj.currentPoint].position);
        if (AI_PlayerObj.bTraverseReverse) { AI_PlayerObj.fDistFrmStrtPnt =AI_PlayerObj.pathLength[AI_PlayerObj.currentPathIndex] - AI_PlayerObj.fDistFrmStrtPnt; }

        AI_PlayerObj.fTotDistTraveled = AI_PlayerObj.fDistFrmStrtPnt;
        fCurVelocity = 0;
        // The smoothed speed starts at the path speed, so the first averages are not pulled
        // towards zero.
        fAvgVelocity = AI_PlayerObj.speed;

        AI_bGameOver = false;
        // The lane offsets start at the hero's centre offset. No lane change is pending, because
        // all three values are equal.
        float dummy = pHero.centerOffset;
        AI_DestinationOffset = dummy; AI_fprevOffet = dummy; AI_offset_Laneoffset = dummy;
        // Restarts the random lane-change timer that OffsetFixing_AIPlayer checks.
        CALVILIO_Constants.AI_dStrtTimefrOffsetSwitchng = Time.time;
        AI_bNxtPathAvail = true;
        // Stays -1 until the first junction picks a branch.
        nInputFrAIPlayer = -1;
        AI_fDistBw2Points = 0;

        

        // The special power is off, and its increase window is set to 5 s from now.
        AI_PlayerObj.bIncraseSpeed_SplPower = false;
        AI_PlayerObj.dIncreaseSpdTotTime = 5;
        AI_PlayerObj.dEnergyIncreasingStrtTime = Time.time;

        // The energy meter starts full at 1, with no blend running and the low-energy warning off.
        // CALVILIO_GameView.nHelath_Enemy mirrors the meter.
        CALVILIO_GameView.nHelath_Enemy = 1;
        AI_PlayerObj.nEnergyMeter = AI_PlayerObj.nEnergyMeterPrev = AI_PlayerObj.nEnergyMeterNext = 1;
        AI_PlayerObj.bEnergyMeterChangesinBezier = false;
        AI_PlayerObj.fTimeForEnergyMeterChanges = 0;
        CALVILIO_GameView.bLowEnergy_Enemy = false;
        CALVILIO_GameView.fLowEnergy_Enemy_StrtTime = 0;

        bPauseAIPlayer = false;
        bRePositionsFinished = false;

        AI_bSelectDataFrMovingBWPath = false;
        AI_PlayerObj.bMovingFinishdInPath = false;
        bUTurnAnimationPlaying = false;



        // Animation runs at default speed; the tutorial and speed code in Update change it per
        // frame.
        pAIPlayerAnimController.AIHeroAnimator.speed = CALVILIO_Constants.nAnimation_Default_Spd;
        bAttacked = false;
        // The 2 s in dAttackedTotTime is both how long a hit keeps its set speed and the planning
        // window used in spdCalc_inAttackedState.
        dAttackedTotTime = 2;

        // The obstacle list for the starting path is taken from the hero's PathInfo.
        ObjListInCurPathOfAIPlayer = pHero.PlayerObj.objDetInGivenPath(AI_PlayerObj.currentPathIndex);
        bRobberDisconnect = bRobberHighSpd = false;
        fRobberHighSpdStrtTime = 0;
        fAIavgSpdFluct = 0;
        fAiSpdChangeVal = 0;
    }

    /// <summary>
    /// Looks up the hero and the robber object and wires up the robber's parts. The wrist anchor is
    /// made once under the left-hand bone and found again by path on each call, so repeated calls
    /// reuse it. The state controller component and the Animator are added only when missing, then
    /// the robber controller is loaded with root motion on.
    /// </summary>
    public static void init_AiplayerComponents() {
        // Requires a GameObject tagged "Player" with CALVILIO_Hero. The thief object is found by a tag
        // made from AIPlayerString and the thief index.
        pHero = GameObject.FindGameObjectWithTag("Player").GetComponent<CALVILIO_Hero>();
        AI_Player = GameObject.FindGameObjectWithTag(CALVILIO_Constants.AIPlayerString + pHero.nAIPlayerIndex.ToString());
        // Checks before creating, so calls after a restart do not stack a second anchor.
        if (GameObject.Find(pHero.pAIPlayerData[pHero.nAIPlayerIndex].Name + CALVILIO_Constants.Path_AIPlayerWrist_Left + "/" + CALVILIO_Constants.String_AIWrist) == null)
        {
            GameObject wristAnchor = new GameObject(CALVILIO_Constants.String_AIWrist);
            wristAnchor.transform.SetParent(GameObject.Find(pHero.pAIPlayerData[pHero.nAIPlayerIndex].Name + CALVILIO_Constants.Path_AIPlayerWrist_Left).transform);
            // A tiny local offset from the wrist bone. Update puts the endless bag at this anchor
            // each frame.
            wristAnchor.transform.localPosition = new Vector3(0, 0.00059f, 0);
            wristAnchor.transform.localScale = Vector3.one;
            wristAnchor.transform.localRotation = Quaternion.Euler(Vector3.zero);
        }
        AI_Wrist = GameObject.Find(pHero.pAIPlayerData[pHero.nAIPlayerIndex].Name + CALVILIO_Constants.Path_AIPlayerWrist_Left + "/" + CALVILIO_Constants.String_AIWrist);
        AI_Head = GameObject.Find(pHero.pAIPlayerData[pHero.nAIPlayerIndex].Name + CALVILIO_Constants.Path_AIPlayer_Head);

        if (AI_Player.GetComponent<CALVILIO_AIPlayerAnimStateCtrl>() == null)
        {
            AI_Player.AddComponent<CALVILIO_AIPlayerAnimStateCtrl>();
        }
        pAIPlayerAnimController = AI_Player.GetComponent<CALVILIO_AIPlayerAnimStateCtrl>();
        // An Animator is added when the prefab has none, so the controller can be assigned below.
        if (AI_Player.GetComponent<Animator>() == null)
        {
            AI_Player.AddComponent<Animator>();
        }
        pAIPlayerAnimController.AIHeroAnimator = AI_Player.GetComponent<Animator>();
        pAIPlayerAnimController.AIHeroAnimator.runtimeAnimatorController = Resources.Load(CALVILIO_Constants.Path_Controller_AIPlayer) as RuntimeAnimatorController;
        pAIPlayerAnimController.AIHeroAnimator.applyRootMotion = true;
        pAIPlayerAnimController.nHeroAnimState = 0;
        pAIPlayerAnimController.AIHeroAnimator.speed = CALVILIO_Constants.nAnimation_Default_Spd;

        // Only logs here. Hits arrive through OnCollisionEnter, which needs a collider; the
        // player's robber prefabs are given a BoxCollider when they are built.
        if (AI_Player.GetComponent<BoxCollider>() == null)
        {
            Debug.Log("Add box collider to the AiPlayer " + pHero.nAIPlayerIndex + " for checking  the collisions");
        }

        // Head point that Update keeps the shadow projector on.
        AI_Headforshadow = GameObject.Find(pHero.pAIPlayerData[pHero.nAIPlayerIndex].Name + CALVILIO_Constants.Path_AIPlayer_HeadforShadow);

        pHero.shadowprojectorCreation(false);
        
    }

    /// <summary>
    /// Handles a kicked or thrown object hitting the robber. It sets state 14 (Attacked in the
    /// robber controller's list), lowers the energy meter and shrinks the chase gap. It then turns
    /// the object into a trigger and records the running hit count in preferences and achievements.
    /// </summary>
    void OnCollisionEnter(Collision col)
    {
        // Repeated contacts from an object resting in place are dropped. The check is on exact
        // position, so the object counts again once it has moved.
        if (lastCollidedEnergyItemPos == col.gameObject.transform.position) { return; }
        lastCollidedEnergyItemPos = col.gameObject.transform.position;
        if (col.gameObject.tag == CALVILIO_Constants.Tag_KickObj || col.gameObject.tag == CALVILIO_Constants.Tag_ThrowObj)
        {
            pAIPlayerAnimController.nHeroAnimState = 14;
            EnergyMeterCalcFrEnemy(col.gameObject.tag);
            // Turning the object into a trigger ends further solid contacts, so one throw or kick
            // does not register twice.
            col.gameObject.GetComponent<BoxCollider>().isTrigger = true;
            if (col.gameObject.tag == CALVILIO_Constants.Tag_ThrowObj)
            {
                // The bottle is shrunk to almost nothing rather than destroyed. A crack effect
                // with its own Rigidbody drops from 0.2 above it and is removed after 4 s.
                col.gameObject.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
                GameObject hitanim = Instantiate(CALVILIO_ObjPlacing.Throw_BottleCrackAnim, new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y + 0.2f, col.gameObject.transform.position.z), col.gameObject.transform.rotation) as GameObject;
                hitanim.AddComponent<Rigidbody>();
                Destroy(hitanim, 4);
                pHero.playSound(4, 1, false);
                // Type 0 uses the robber's wanted throw count and type 1 its wanted kick count to
                // size how far the gap shrinks.
                spdCalc_inAttackedState(0);
                pHero.nTot_ThrowCount++;
                CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_ThrowCount, pHero.nTot_ThrowCount);
                CALVILIO_Achivements.completeAchivements(6,pHero.nTot_ThrowCount, 6);

            }
            else if (col.gameObject.tag == CALVILIO_Constants.Tag_KickObj)
            {
                pHero.playSound(11, 1, false);
                spdCalc_inAttackedState(1);
                pHero.nTot_KickCount++;
                CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_KickCount, pHero.nTot_KickCount);
                CALVILIO_Achivements.completeAchivements(6,pHero.nTot_KickCount,4);
            }
        }
    }

    /// <summary>
    /// Sets the energy meter's next target for one hit and starts a 2 s blend towards it from the
    /// current value; AI_EnergyMeterChanges or energyMeterChanges_ChallengeMode runs the blend.
    /// Tutorial missions use fixed drops, and type-1 challenge missions count only the required
    /// object type. Every other case spends 0.6 of the meter over the robber's wanted hit count.
    /// </summary>
    public void EnergyMeterCalcFrEnemy(string tag)
    {

        AI_PlayerObj.nEnergyMeterPrev = AI_PlayerObj.nEnergyMeter;
        // Tutorial missions are those with nGameMode 1 and a mission id below the tutorial count,
        // outside daily challenges.
        if (pHero.nGameMode == 1 && pHero.nMissionID < pHero.nTutorialLevelCount&& !CALVILIO_GameView.bDailyChallenge)
        {

            switch (pHero.nMissionID)
            {
                case 0:

                    // Mission 0: the meter drops straight to 0.05, and the speeds are set so the
                    // hero at 3 gains on the robber at 2.2. On path 17, before its last 1.75 m,
                    // the gap closes faster: 3.25 against 1.75.
                    AI_PlayerObj.nEnergyMeterNext = 0.05f;
                    pHero.PlayerObj.speed = 3;
                    AI_PlayerObj.speed = 2.2f;
                    if (AI_PlayerObj.currentPathIndex == 17 && AI_PlayerObj.fDistFrmStrtPnt < AI_PlayerObj.pathLength[AI_PlayerObj.currentPathIndex] - 1.75f)
                    {
                        pHero.PlayerObj.speed = 3.25f;
                        AI_PlayerObj.speed = 1.75f;
                    }
                    break;

                case 1:
                    // Each hit takes 0.4, never going below 0. Once the target is under 0.25 the
                    // robber also loses a quarter of its speed, e.g. the meter goes 0.6 → 0.2 and
                    // the speed 4 → 3.
                    AI_PlayerObj.nEnergyMeterNext = AI_PlayerObj.nEnergyMeter - 0.4f;
                    if (AI_PlayerObj.nEnergyMeterNext < 0) { AI_PlayerObj.nEnergyMeterNext = 0; }
                    if (AI_PlayerObj.nEnergyMeterNext < 0.25f) { AI_PlayerObj.speed *= 0.75f; }
                    pHero.nCollectedItemCount +=1;
                    break;
                case 2:
                    AI_PlayerObj.nEnergyMeterNext = AI_PlayerObj.nEnergyMeter - 0.45f;
                    if (AI_PlayerObj.nEnergyMeterNext < 0) { AI_PlayerObj.nEnergyMeterNext = 0; }
                    if (AI_PlayerObj.nEnergyMeterNext < 0.25f) { AI_PlayerObj.speed *= 0.75f; }
                    pHero.nCollectedItemCount +=1;
                    break;
                case 3:
                    // Mission 3: each hit takes 0.3, and every hit also costs a quarter of the
                    // speed.
                    AI_PlayerObj.nEnergyMeterNext = AI_PlayerObj.nEnergyMeter - 0.3f;
                    if (AI_PlayerObj.nEnergyMeterNext < 0) { AI_PlayerObj.nEnergyMeterNext = 0; }
                    AI_PlayerObj.speed *= 0.75f;
                    break;
                case 4:
                    // Mission 4 sets no new target, so the blend started below heads to whatever
                    // nEnergyMeterNext already held.
                    break;
            }
           
        }
        else if (pHero.nGameMode == 1 && pHero.pMissionData.nMissionType == 1)
        {
            // Type-1 challenge missions count only the required kind: throws when the inner item
            // type is 1, kicks when it is 0. Each counted hit takes 1 / target count, e.g. 0.2
            // with a target of 5.
            if ((tag == CALVILIO_Constants.Tag_ThrowObj && pHero.pMissionData.nChallengesInnerItemType == 1) ||
                (tag == CALVILIO_Constants.Tag_KickObj && pHero.pMissionData.nChallengesInnerItemType == 0))
            {
                AI_PlayerObj.nEnergyMeterNext = AI_PlayerObj.nEnergyMeter - (1f / pHero.pMissionData.nTargetCount);
                pHero.nCollectedItemCount += 1;
            }
        }
        else
        {
            // Endless and other missions: the meter loses 0.6 over the robber's wanted hit count,
            // e.g. 0.2 per hit for a count of 3, and stops at 0.02. The default of 2 applies only
            // to a tag that is neither kick nor throw.
            int count = 2;
            if (tag == CALVILIO_Constants.Tag_ThrowObj)
            {
                count = CALVILIO_Constants.Wanted_Throw_Count[pHero.nAIPlayerIndex];
            }
            else if (tag == CALVILIO_Constants.Tag_KickObj)
            {
                count = CALVILIO_Constants.Wanted_Kick_Count[pHero.nAIPlayerIndex];
            }

            AI_PlayerObj.nEnergyMeterNext = AI_PlayerObj.nEnergyMeter - (0.6f / count);

            if (AI_PlayerObj.nEnergyMeterNext <= 0.02f) {
                AI_PlayerObj.nEnergyMeterNext = 0.02f;
            }

        }

        // Starts the blend: t goes back to 0, and the low-energy warning is shown from this
        // moment.
        AI_PlayerObj.fTimeForEnergyMeterChanges = 0;
        AI_PlayerObj.bEnergyMeterChangesinBezier = true;
        CALVILIO_GameView.bLowEnergy_Enemy = true;
        CALVILIO_GameView.fLowEnergy_Enemy_StrtTime = Time.time;
    }

    /// <summary>
    /// Per-frame speed of the robber in endless and mission type 2 chases, after the robbing scene
    /// and in action state 0. After the energy update, the first matching case wins: a recent hit
    /// keeps its set speed, a meter under 0.05 slowly tires the robber, a connected robber holds
    /// the chase gap, and a disconnected one runs a 5 s burst. Steps are per call, so they scale
    /// with frame rate: +0.05 a frame is +3 per second at 60 fps.
    /// </summary>
    void SpeedCalc_AI()
    {

        if (pHero.nAIPlayerActionState == 0 && CALVILIO_Hero.bRobbingSceneFinished)
        {
            // Ground distance, with both heights zeroed.
            float DistBwAiAndPlayer_NoY = Vector3.Distance(new Vector3(pHero.player.transform.position.x, 0, pHero.player.transform.position.z), new Vector3(AI_Player.transform.position.x, 0, AI_Player.transform.position.z));

            AI_EnergyMeterChanges(DistBwAiAndPlayer_NoY);

            if (bAttacked)
            {
                // A hit's speed holds for dAttackedTotTime seconds; after that, the normal cases
                // take over from the next frame.
                if ((Time.time - dAttackedStartTime) > dAttackedTotTime)
                {
                    bAttacked = false;
                }
            }
            else if (AI_PlayerObj.nEnergyMeter < 0.05f)
            {

                // A tired robber loses 0.0015 a frame until the floor of 2 below stops it.
                AI_PlayerObj.speed -= 0.0015f;

                if (!CALVILIO_GameView.bLowEnergy_Enemy)
                {
                    CALVILIO_GameView.bLowEnergy_Enemy = true;
                    CALVILIO_GameView.fLowEnergy_Enemy_StrtTime = Time.time;
                }
            }
            else if (!bRobberDisconnect)
            {
                // Holding the gap: the robber slows when it is further than
                // INITIAL_DISTGAP_BTW_HERO_ENEMY and speeds up when more than 0.25 closer. Inside
                // that 0.25 band it matches the hero's base speed, times the mode's multiplier.
                if (Vector3.Distance(pHero.player.transform.position, AI_Player.transform.position) > CALVILIO_Constants.INITIAL_DISTGAP_BTW_HERO_ENEMY)
                {
                    AI_PlayerObj.speed -= 0.015f;
                }
                else if (Vector3.Distance(pHero.player.transform.position, AI_Player.transform.position) < CALVILIO_Constants.INITIAL_DISTGAP_BTW_HERO_ENEMY - 0.25f)
                {
                    AI_PlayerObj.speed += 0.05f;
                }
                else
                {
                    AI_PlayerObj.speed = pHero.PlayerObj.BaseSpeed;
                    if (pHero.nGameMode == 0)
                    {
                        AI_PlayerObj.speed *= CALVILIO_Constants.fGlobal_Spd_Multiplier;
                    }
                    else
                    {
                        AI_PlayerObj.speed = (AI_PlayerObj.speed * CALVILIO_Constants.fDiffSpd_CurVal_Mission) * CALVILIO_Constants.fMission_Spd_Multiplier;
                    }
                }
            }else if (bRobberDisconnect)
            {
                if (bRobberHighSpd)
                {
                    // Disconnected: the robber runs at 1.25 × the hero's base speed for 5 s from
                    // setDissconnectSpdCalc, then at the base speed.
                    if (Time.time - fRobberHighSpdStrtTime > 5f)
                    {
                        bRobberHighSpd = false;
                    }else 
                    {
                        
                        AI_PlayerObj.speed = pHero.PlayerObj.BaseSpeed * 1.25f;
                    }
                }
                else {
                    AI_PlayerObj.speed = pHero.PlayerObj.BaseSpeed;
                }
            }


        }

        // The clamp applies even when the chase cases were skipped. The floor of 2 is applied
        // last, so it wins if MaxSpeed is below 2.
        if (AI_PlayerObj.speed > AI_PlayerObj.MaxSpeed) { AI_PlayerObj.speed = AI_PlayerObj.MaxSpeed; }
        if (AI_PlayerObj.speed < 2) { AI_PlayerObj.speed = 2f; }
        
        AI_PlayerObj.PrevSpeed = AI_PlayerObj.speed;

        pAIPlayerAnimController.AIHeroAnimator.speed = CALVILIO_Constants.nAnimation_Default_Spd - 0.1f;
        // The low-energy warning stays up at least 2 s and clears once the meter is back above
        // 0.06.
        if (AI_PlayerObj.nEnergyMeter > 0.06f && CALVILIO_GameView.bLowEnergy_Enemy && (Time.time - CALVILIO_GameView.fLowEnergy_Enemy_StrtTime > 2f))
        {
            CALVILIO_GameView.bLowEnergy_Enemy = false;
        }


        // After the burst, the robber reconnects once the hero is within 1.1 × the gap. It
        // disconnects when the two are on different paths more than 13 apart.
        if ((bRobberDisconnect) && !bRobberHighSpd && Vector3.Distance(pHero.player.transform.position, AI_Player.transform.position) < CALVILIO_Constants.INITIAL_DISTGAP_BTW_HERO_ENEMY *1.1f)
        {
            bRobberDisconnect = false;
        }
        else if (!bRobberDisconnect && pHero.PlayerObj.currentPathIndex != AI_PlayerObj.currentPathIndex && Vector3.Distance(pHero.player.transform.position, AI_Player.transform.position) > 13.0f) {

            setDissconnectSpdCalc();
        }
    }

    /// <summary>
    /// Marks the robber as disconnected and starts its 5 s high-speed burst now.
    /// </summary>
    public static void setDissconnectSpdCalc() {
        bRobberDisconnect = true;
        bRobberHighSpd = true;
        fRobberHighSpdStrtTime = Time.time;
    }

    /// <summary>
    /// Shrinks the hero-robber gap after a hit and sets the speed that reaches the new gap in
    /// dAttackedTotTime seconds. The shrink is (ChasingRadius − fLevelUpOuterRadius) / wanted
    /// count, so the wanted number of hits uses up the whole span. With the hero at 6, a 2 s window
    /// and a shrink of 1: dist = 12 + (gap − 1) − gap = 11, giving speed 5.5, so the hero gains 1
    /// in 2 s.
    /// </summary>
    void spdCalc_inAttackedState(int type)
    {
        // Type-1 challenge missions leave the gap alone.
        if (pHero.nGameMode == 1 && pHero.pMissionData.nMissionType == 1)
        {
            return;
        }

        dAttackedStartTime = Time.time;
        bAttacked = true;

        float forOffsetupdown = 0.5f;
        float totSpcBwAiAndPlayer = CALVILIO_Constants.ChasingRadius - CALVILIO_Constants.fLevelUpOuterRadius;
        if (type == 0)
        {
            forOffsetupdown = totSpcBwAiAndPlayer / CALVILIO_Constants.Wanted_Throw_Count[pHero.nAIPlayerIndex];
        }
        else
        {
            forOffsetupdown = totSpcBwAiAndPlayer / CALVILIO_Constants.Wanted_Kick_Count[pHero.nAIPlayerIndex];
        }

        float DistPlayerTravelled = dAttackedTotTime * pHero.PlayerObj.speed;

        float curDistBWHeroAndEnemy = CALVILIO_Constants.INITIAL_DISTGAP_BTW_HERO_ENEMY - forOffsetupdown;
        float dist = DistPlayerTravelled + curDistBWHeroAndEnemy - CALVILIO_Constants.INITIAL_DISTGAP_BTW_HERO_ENEMY;
        float Spd = dist / dAttackedTotTime;
        // The speed is applied only in endless mode or in missions above the tutorial count (&&
        // binds before ||). The gap shrink below applies in every mode that reaches this line.
        if (pHero.nGameMode == 0 || pHero.nGameMode == 1 && pHero.nMissionID > pHero.nTutorialLevelCount)
        {
            AI_PlayerObj.speed = Spd;
        }
        // Writes the shared constant, so every later check reading INITIAL_DISTGAP_BTW_HERO_ENEMY
        // uses the smaller gap.
        CALVILIO_Constants.INITIAL_DISTGAP_BTW_HERO_ENEMY = curDistBWHeroAndEnemy;
    }







    /// <summary>
    /// Moves the energy meter by one frame. With no blend running it drains at
    /// EnergyDeAcceleratorFactorPerSecond per second, or refills at that rate while the robber is
    /// on another path more than 25 from the hero; nEnergyMeterPrev follows the meter, so a later
    /// blend starts from it. During a blend, the meter interpolates from Prev to Next as t rises
    /// 0.5 per second, about 2 s in all: Prev 0.8 and Next 0.5 at t 0.5 give 0.65.
    /// </summary>
    public void AI_EnergyMeterChanges(float distBTWHerotoAI)
    {

        if (!AI_PlayerObj.bEnergyMeterChangesinBezier)
        {

            if (pHero.PlayerObj.currentPathIndex != AI_PlayerObj.currentPathIndex && Vector3.Distance(pHero.player.transform.position, AI_Player.transform.position) > 25)
            {
                AI_PlayerObj.nEnergyMeter += (Time.deltaTime * AI_PlayerObj.EnergyDeAcceleratorFactorPerSecond);
                

            }
            else
            {
                AI_PlayerObj.nEnergyMeter -= (Time.deltaTime * AI_PlayerObj.EnergyDeAcceleratorFactorPerSecond);
            }

            AI_PlayerObj.nEnergyMeterPrev = AI_PlayerObj.nEnergyMeter;
        }
        else
        {
            AI_PlayerObj.nEnergyMeter = (1 - AI_PlayerObj.fTimeForEnergyMeterChanges) * AI_PlayerObj.nEnergyMeterPrev + AI_PlayerObj.fTimeForEnergyMeterChanges * AI_PlayerObj.nEnergyMeterNext;
            AI_PlayerObj.fTimeForEnergyMeterChanges += Time.deltaTime * 0.5f;

            // At the end the blend stops on its target, and drain or refill resumes next frame.
            if (AI_PlayerObj.fTimeForEnergyMeterChanges > 1)
            {
                AI_PlayerObj.fTimeForEnergyMeterChanges = 1;
                AI_PlayerObj.bEnergyMeterChangesinBezier = false;
            }
        }

        // The meter is kept within 0.02–1 and copied to CALVILIO_GameView.nHelath_Enemy.
        if (AI_PlayerObj.nEnergyMeter <= 0.02f) { AI_PlayerObj.nEnergyMeter = 0.02f; }
        if (AI_PlayerObj.nEnergyMeter > 1) { AI_PlayerObj.nEnergyMeter = 1; }
        CALVILIO_GameView.nHelath_Enemy = AI_PlayerObj.nEnergyMeter;

    }

    /// <summary>
    /// Type-1 challenge missions: the meter moves only by hit blends, with no drain, and is kept
    /// within 0–1. Speed holds the chase gap as in SpeedCalc_AI, but is scaled only by the mission
    /// difficulty value. Here the low-energy warning clears 2 s after it was raised, whatever the
    /// meter shows.
    /// </summary>
    void energyMeterChanges_ChallengeMode() {

        if (AI_PlayerObj.bEnergyMeterChangesinBezier)
        {

            AI_PlayerObj.nEnergyMeter = (1 - AI_PlayerObj.fTimeForEnergyMeterChanges) * AI_PlayerObj.nEnergyMeterPrev + AI_PlayerObj.fTimeForEnergyMeterChanges * AI_PlayerObj.nEnergyMeterNext;
            AI_PlayerObj.fTimeForEnergyMeterChanges += Time.deltaTime * 0.5f;

            if (AI_PlayerObj.fTimeForEnergyMeterChanges > 1)
            {
                AI_PlayerObj.fTimeForEnergyMeterChanges = 1;
                AI_PlayerObj.bEnergyMeterChangesinBezier = false;
            }
        }
        if (AI_PlayerObj.nEnergyMeter < 0) { AI_PlayerObj.nEnergyMeter = 0; }
        if (AI_PlayerObj.nEnergyMeter > 1) { AI_PlayerObj.nEnergyMeter = 1; }
        CALVILIO_GameView.nHelath_Enemy = AI_PlayerObj.nEnergyMeter;


        // Same gap rule as SpeedCalc_AI: −0.015 a frame when too far, +0.05 when more than 0.25
        // too close, otherwise the hero's base speed.
        if (Vector3.Distance(pHero.player.transform.position, AI_Player.transform.position) > CALVILIO_Constants.INITIAL_DISTGAP_BTW_HERO_ENEMY)
        {
            AI_PlayerObj.speed -= 0.015f;
        }
        else if (Vector3.Distance(pHero.player.transform.position, AI_Player.transform.position) < CALVILIO_Constants.INITIAL_DISTGAP_BTW_HERO_ENEMY - 0.25f)
        {
            AI_PlayerObj.speed += 0.05f;
        }
        else
        {
            AI_PlayerObj.speed = pHero.PlayerObj.BaseSpeed;
            AI_PlayerObj.speed *= CALVILIO_Constants.fDiffSpd_CurVal_Mission;

        }



        if (AI_PlayerObj.speed > AI_PlayerObj.MaxSpeed) { AI_PlayerObj.speed = AI_PlayerObj.MaxSpeed; }
        if (AI_PlayerObj.speed < 2) { AI_PlayerObj.speed = 2f; }

        AI_PlayerObj.PrevSpeed = AI_PlayerObj.speed;

        pAIPlayerAnimController.AIHeroAnimator.speed = CALVILIO_Constants.nAnimation_Default_Spd-0.1f;
        if (CALVILIO_GameView.bLowEnergy_Enemy && (Time.time-CALVILIO_GameView.fLowEnergy_Enemy_StrtTime>2f))
        {
            CALVILIO_GameView.bLowEnergy_Enemy = false;
        }

    }
    /// <summary>
    /// Applies when the robber is past 45% of its path and the hero past 25% of a different one. It
    /// looks for a branch from the robber's path that enters the hero's path against the hero's
    /// direction, i.e. a head-on meeting. If the robber would reach its path end no more than 2 s
    /// after the hero, it runs at the hero's speed + 0.65 and its meter blends by a random amount
    /// between EnergyDecMinVal and EnergyDecMaxVal. Example: 10 left at 5 is 2 s, 12 left at 6 is 2
    /// s, and 2 ≤ 4.
    /// </summary>
    public void SpeedChangesBasedOnIntelligenceWhileClasheswithHero()
    {
        if (AI_PlayerObj.currentPathIndex != pHero.PlayerObj.currentPathIndex && AI_PlayerObj.fDistFrmStrtPnt > AI_PlayerObj.pathLength[AI_PlayerObj.currentPathIndex] * 0.45f && pHero.PlayerObj.fDistFrmStrtPnt > pHero.PlayerObj.pathLength[pHero.PlayerObj.currentPathIndex] * 0.25f)
        {
            bool bReverse = false;
            int[] data = new int[6];
            for (int inp = 0; inp < 3; inp++)
            {
                // data[0] is the branch's path id, or -1 when that input has no branch. data[1] is
                // 0 when the branch is entered going forward.
                data = AI_PlayerObj.findPathBasedInput(AI_PlayerObj.currentPathIndex, AI_PlayerObj.bTraverseReverse, inp);
                if (data[0] == -1) { continue; }
                if (data[1] == 0)
                {
                    bReverse = false;
                }
                else
                {
                    bReverse = true;
                }

                if (data[0] == pHero.PlayerObj.currentPathIndex && bReverse != pHero.PlayerObj.bTraverseReverse)
                {
                    float remDist = AI_PlayerObj.pathLength[AI_PlayerObj.currentPathIndex] - AI_PlayerObj.fDistFrmStrtPnt;
                    float PredicatedTimeForAI = remDist / AI_PlayerObj.speed;
                    float remDistPlayer = pHero.PlayerObj.pathLength[pHero.PlayerObj.currentPathIndex] - pHero.PlayerObj.fDistFrmStrtPnt;
                    float PredicatedTimeForPlayer = remDistPlayer / pHero.PlayerObj.speed;
                    if (PredicatedTimeForAI <= PredicatedTimeForPlayer + 2)
                    {
                        AI_PlayerObj.speed = pHero.PlayerObj.speed + 0.65f;
                        AI_PlayerObj.fTimeForEnergyMeterChanges = 0;
                        AI_PlayerObj.bEnergyMeterChangesinBezier = true;
                        AI_PlayerObj.nEnergyMeterPrev = AI_PlayerObj.nEnergyMeter;
                        AI_PlayerObj.nEnergyMeterNext = AI_PlayerObj.nEnergyMeter + Random.Range(AI_PlayerObj.EnergyDecMinVal, AI_PlayerObj.EnergyDecMaxVal);
                    }
                }
            }
        }
    }



    /// <summary>
    /// Loads the three wounded textures of robber index, named by the index with suffixes _0 to _2.
    /// ChangingTextures indexes this array, so this method has to run first.
    /// </summary>
    public static void AIPlayerTexturesSelection(int index)
    {
        AiPlayerTextures = new Texture[3];
        AiPlayerTextures[0] = (Texture)Resources.Load(CALVILIO_Constants.Path_AIPlayerWoundedTexures + CALVILIO_Constants.AIPlayerString + index.ToString() + "_0", typeof(Texture));
        AiPlayerTextures[1] = (Texture)Resources.Load(CALVILIO_Constants.Path_AIPlayerWoundedTexures + CALVILIO_Constants.AIPlayerString + index.ToString() + "_1", typeof(Texture));
        AiPlayerTextures[2] = (Texture)Resources.Load(CALVILIO_Constants.Path_AIPlayerWoundedTexures + CALVILIO_Constants.AIPlayerString + index.ToString() + "_2", typeof(Texture));

    }
    /// <summary>
    /// Puts one of the loaded textures on the robber's first skinned mesh, and only logs when there
    /// is no such mesh.
    /// </summary>
    static void ChangingTextures(int index)
    {
        SkinnedMeshRenderer rendererComponent = AI_Player.GetComponentInChildren<SkinnedMeshRenderer>();

        if (rendererComponent != null)
            rendererComponent.material.mainTexture = AiPlayerTextures[index];
        else
            Debug.Log(" null point exception in changin textures ");

    }


    /// <summary>
    /// Runs each frame once the game is started and not paused, the robber is released and the
    /// mission intro is done. On game over it sets the robber's ending animation by mode. Otherwise
    /// it eases the lane, moves the robber, applies the mode's speed and energy rules unless the
    /// hero is levelling up, then asks for a jump or slide. The shadow projector follows the head
    /// whatever the gates.
    /// </summary>
    void Update()
    {

        if (CALVILIO_Hero.bStrtButton && !CALVILIO_Hero.bPauseButton && CALVILIO_Hero.bAIplayerStart && CALVILIO_Hero.bMissionIntro)
        {

            if (CALVILIO_Hero.bGameOver)
            {


                // Endless mode, mission type 2 and tutorial missions get the catch sequence; other
                // missions are handled in the branch further below.
                if (pHero.nGameMode == 0 || (pHero.nGameMode == 1 && (pHero.pMissionData.nMissionType == 2 || (pHero.nMissionID < pHero.nTutorialLevelCount && !CALVILIO_GameView.bDailyChallenge))))
                {



                    if (!pHero.bLevelUpButtonPressed)
                    {
                        if (!CALVILIO_Hero.bLevelUp)
                        {
                            if (pHero.nGameMode == 1)
                            {
                                // Tutorial missions 1 and 2 end on state 30 (Idle in the robber
                                // controller's list). Mission type 2 with a manual ending keeps
                                // the robber moving.
                                if (pHero.nMissionID == 1 || pHero.nMissionID == 2)
                                {
                                    pAIPlayerAnimController.nHeroAnimState = 30;
                                }
                                else
                                {
                                    if (pHero.nGameMode == 1 && pHero.pMissionData.nMissionType == 2 && pHero.bMissionManualEnding)
                                    {
                                        Movement_AiPlayer();
                                    }
                                    else
                                    {
                                        pAIPlayerAnimController.nHeroAnimState = 0;
                                    }

                                }


                            }
                            else
                            {

                                pAIPlayerAnimController.nHeroAnimState = 0;
                            }
                        }
                        else if (CALVILIO_AnimStatesCntrler.nHeroAnimState == 8)//back to normal 
                        {
                            pAIPlayerAnimController.nHeroAnimState = 0;
                        }
                        else if (CALVILIO_GameView.nScreenMode != 4)
                        {
                            // While levelling up and not on screen mode 4, the state is 5, which
                            // is another Running entry in the robber controller's list.
                            pAIPlayerAnimController.nHeroAnimState = 5;
                        }

                        // The robber keeps running until the hero's game-over animation is flagged
                        // finished, but not while the hero plays MissionSuccess. After that it is
                        // Caught (16), unless the screen mode is 4.
                        if (CALVILIO_Hero.bLevelUp && CALVILIO_AnimStatesCntrler.nGameOverAnimFinshd != 1 &&
                            !CALVILIO_AnimStatesCntrler.HeroAnimator.GetCurrentAnimatorStateInfo(0).IsName("MissionSuccess"))
                        {
                            Movement_AiPlayer();
                        }
                        else if (CALVILIO_Hero.bLevelUp && CALVILIO_AnimStatesCntrler.nGameOverAnimFinshd == 1 && CALVILIO_GameView.nScreenMode != 4)
                        {
                            pAIPlayerAnimController.nHeroAnimState = 16;
                        }

                    }
                    else if (pHero.bLevelUpButtonPressed && CALVILIO_AnimStatesCntrler.nGameOverAnimFinshd != 0)
                    {
                        // After the level-up button is pressed, the state becomes 17 (Throw in the
                        // controller list) once the hero's game-over animation flag is non-zero.
                        pAIPlayerAnimController.nHeroAnimState = 17;
                    }
                }
                else if (pHero.nGameMode == 1)
                {
                    // Mission type 1: a manual ending keeps the robber moving, an unfinished
                    // mission idles it (0), and a completed mission or a level-up uses state 30.
                    if (pHero.pMissionData.nMissionType == 1)
                    {
                        if (pHero.bMissionManualEnding)
                        {
                            Movement_AiPlayer();
                        }
                        else if (CALVILIO_Hero.bLevelUp == false && pHero.bMissionCompleted == false)
                        {
                            pAIPlayerAnimController.nHeroAnimState = 0;
                        }
                        else
                        {
                            pAIPlayerAnimController.nHeroAnimState = 30;
                        }
                    }
                    else
                        pAIPlayerAnimController.nHeroAnimState = 0;
                }



            }
            else
            {
              
                // Hidden and U-turning robbers stand still. The lane ease runs before the move, so
                // the step uses this frame's offset.
                if (!bPauseAIPlayer && !bUTurnAnimationPlaying)
                {
                    OffsetFixing_AIPlayer();
                    // The hero's coin animation is advanced from here while its energy items
                    // animate.
                    if (pHero.bEnergyItemsAnimation && pHero.pCoinObj.Count > 0)
                    {
                        pHero.GameOverScreen_CoinAnimation(5f);
                    }
                    Movement_AiPlayer();
                        if (!CALVILIO_Hero.bLevelUp)
                        {

                            

                        // Type-1 challenge missions use the hit-only meter, and tutorial missions
                        // 0 and 3 drain the meter and tire the robber. Tutorial missions 1 and 2
                        // change nothing here. Other chases use SpeedCalc_AI unless the hero has a
                        // speed boost.
                        if (pHero.nGameMode == 1 && (pHero.nMissionID >= pHero.nTutorialLevelCount|| CALVILIO_GameView.bDailyChallenge) && pHero.pMissionData.nMissionType == 1)
                        {

                                energyMeterChanges_ChallengeMode();

                        }else if (pHero.nGameMode == 1 && pHero.nMissionID< pHero.nTutorialLevelCount&& !CALVILIO_GameView.bDailyChallenge)
                            {
                            
                            
                            // Mission 0: under 0.1 energy the robber loses 0.04 a frame, down to
                            // 1.5. Mission 3: it loses 0.005 a frame, down to 2, and animates at
                            // 75% speed; this is the tiring robber that the street layout's paths
                            // 29 and 13 are made long enough for the hero to catch.
                            if (pHero.nMissionID == 3 || pHero.nMissionID == 0)
                            {
                                
                                        float DistBwAiAndPlayer_NoY = Vector3.Distance(new Vector3(pHero.player.transform.position.x, 0, pHero.player.transform.position.z), new Vector3(AI_Player.transform.position.x, 0, AI_Player.transform.position.z));

                                        AI_EnergyMeterChanges(DistBwAiAndPlayer_NoY);
                                pAIPlayerAnimController.AIHeroAnimator.speed = CALVILIO_Constants.nAnimation_Default_Spd;
                                if (pHero.nMissionID == 0)
                                        {
                                            if (AI_PlayerObj.nEnergyMeter < 0.1f)
                                            { AI_PlayerObj.speed -= 0.04f; }
                                            if (AI_PlayerObj.speed < 1.5f) { AI_PlayerObj.speed = 1.5f; }
                                        }
                                        else
                                        {
                                            if (AI_PlayerObj.nEnergyMeter < 0.1f)
                                            { AI_PlayerObj.speed -= 0.005f;
                                    pAIPlayerAnimController.AIHeroAnimator.speed = CALVILIO_Constants.nAnimation_Default_Spd * 0.75f; }
                                            if (AI_PlayerObj.speed < 2f) { AI_PlayerObj.speed = 2f; }
                                        }
                                   
                            }
                            }else if (!pHero.bSpdInc)
                        {
                            if (pHero.nGameMode == 0 || (pHero.nGameMode == 1 && pHero.pMissionData.nMissionType == 2))
                            {
                                SpeedCalc_AI();
                            }
                        }
                    }

                    // Checks the obstacles ahead. Results 0 and 2 give state 2 (Jump), 1 gives
                    // state 3 (Sliding), and 11 leaves the state alone.
                    AI_playerCollisionStates = AI_CheckCollisions(AI_PlayerObj.fDistFrmStrtPnt, AI_Player.transform.position, AI_offset_Laneoffset, AI_PlayerObj.bTraverseReverse, AI_PlayerObj.pathLength[AI_PlayerObj.currentPathIndex], AI_PlayerObj.speed, AI_PlayerObj.currentPathIndex);

                        switch (AI_playerCollisionStates)
                        {
                            case 0:
                                pAIPlayerAnimController.nHeroAnimState = 2;
                                break;
                            case 1:
                                pAIPlayerAnimController.nHeroAnimState = 3;
                                break;
                            case 2:
                                pAIPlayerAnimController.nHeroAnimState = 2;
                                break;

                        }
              

                }
                // UTurn sits outside the pause check, so a hidden robber can still turn.
                UTurn();

            }
            // The endless bag sits at the robber's wrist anchor and faces its way, unless the bag
            // is flying along its curve.
            if (pHero.Endless_Bag != null && !CALVILIO_Hero.bBagMovingInCurve)//To move endless backpack with AI character
            {
                pHero.Endless_Bag.transform.position = AI_Wrist.transform.position;
                pHero.Endless_Bag.transform.rotation = AI_Player.transform.rotation;
                
            }



        }
  
        // The shadow projector follows the head every frame, as long as the head was found.
        if (AI_Headforshadow != null)
        {
            CALVILIO_Hero.AI_shadow_projector.transform.position = AI_Headforshadow.transform.position;
        }

        // Repeated outside the start and pause gates for missions 3 and up, so the bag stays in
        // hand even while those gates are closed.
        if (pHero.Endless_Bag != null && !CALVILIO_Hero.bBagMovingInCurve && pHero.nGameMode == 1 && pHero.nMissionID >= 3)//To move endless backpack with AI character
        {
            pHero.Endless_Bag.transform.position = AI_Wrist.transform.position;
            pHero.Endless_Bag.transform.rotation = AI_Player.transform.rotation;

        }
    }

        /// <summary>
        /// Turns the robber round when it meets the hero head-on, on the same path within 8. Its
        /// counts are mirrored onto the opposite direction, and its distance becomes length minus
        /// distance. The lane offset is negated, since offsets are measured in the travel frame,
        /// and the segment distance becomes what was left of the segment. Forward example with 20
        /// points and 7 reached: reached becomes 13 and currentPoint becomes 20 − 13 + 1 = 8.
        /// Movement stops while bUTurnAnimationPlaying is set, which this class clears only in
        /// setDatas.
        /// </summary>
        void UTurn()
        {


            if (!bUTurnAnimationPlaying && AI_PlayerObj.currentPathIndex == pHero.PlayerObj.currentPathIndex && AI_PlayerObj.bTraverseReverse != pHero.PlayerObj.bTraverseReverse && Vector3.Distance(pHero.player.transform.position, AI_Player.transform.position) < 8)
            {
              
                
                if (!AI_PlayerObj.bTraverseReverse)
                {
                    AI_PlayerObj.noOfTargetReached = AI_PlayerObj.pointCount[AI_PlayerObj.currentPathIndex] - AI_PlayerObj.noOfTargetReached;
                    AI_PlayerObj.currentPoint = AI_PlayerObj.pointCount[AI_PlayerObj.currentPathIndex] - AI_PlayerObj.noOfTargetReached + 1;
                }
                else
                {
                    AI_PlayerObj.noOfTargetReached = AI_PlayerObj.pointCount[AI_PlayerObj.currentPathIndex] - AI_PlayerObj.noOfTargetReached;
                    AI_PlayerObj.currentPoint = AI_PlayerObj.noOfTargetReached - 1;
                }
                AI_PlayerObj.bTraverseReverse = pHero.PlayerObj.bTraverseReverse;
                AI_PlayerObj.nStartPoint = AI_PlayerObj.currentPoint;
                AI_PlayerObj.fDistFrmStrtPnt = AI_PlayerObj.pathLength[AI_PlayerObj.currentPathIndex] - AI_PlayerObj.fDistFrmStrtPnt;

               

                // State 15 is UTurn in the robber controller's list.
                pAIPlayerAnimController.nHeroAnimState = 15;
                AI_PlayerObj.bTotalTarReached = false;
                AI_bSelectDataFrMovingBWPath = false;
                bUTurnAnimationPlaying = true;

                CALVILIO_Constants.AI_dStrtTimefrOffsetSwitchng = Time.time;
                float dummy = -AI_offset_Laneoffset;
                AI_offset_Laneoffset = dummy;
                AI_fprevOffet = dummy;
                AI_DestinationOffset = dummy;
                AI_fDistBw2Points = Vector3.Distance(AI_PlayerObj._curPos, AI_PlayerObj._nextPos) - AI_fDistBw2Points;
            }

        }


       
    /// <summary>
    /// Returns true when the robber is on another path within 8 of the hero and one of its three
    /// branches enters the hero's path against the hero's direction.
    /// </summary>
    bool isAIclashesWithHeroInjunction() {
        bool result = false;
        if (AI_PlayerObj.currentPathIndex != pHero.PlayerObj.currentPathIndex && Vector3.Distance(pHero.player.transform.position, AI_Player.transform.position) < 8) {
            bool bReverse = false;
            int[] data = new int[6];
            for (int inp = 0; inp < 3; inp++)
            {
                data = AI_PlayerObj.findPathBasedInput(AI_PlayerObj.currentPathIndex, AI_PlayerObj.bTraverseReverse, inp);
                if (data[0] == -1) { continue; }
                if (data[1] == 0)
                {
                    bReverse = false;
                }
                else
                {
                    bReverse = true;
                }

                if (data[0] == pHero.PlayerObj.currentPathIndex && bReverse != pHero.PlayerObj.bTraverseReverse)
                {
                    result = true;
                    break;
                }
            }
        }
        return result;
    }
    /// <summary>
    /// Chooses which of the three junction inputs to take, based on where the hero is. Each
    /// existing branch is scored by the angle between the direction to the hero and the direction
    /// to the branch's entry point. randVal runs 0–100, so with intelligence 70 the 71 values 0–70
    /// pick the largest angle (a branch leading away) and the other 30 pick the smallest. On ties
    /// the later input wins. If the pick is the hero's own path, up to 50 random draws look for
    /// another branch that exists.
    /// </summary>
    int SelectNextPathIDBasedOnIntelligence() {
        float[] nxtPathVal = new float[3];
        Vector3 _curVec;

        int[] data = new int[6];
        float minExpAngle = 9999f, maxExpAngle = 0, nextPathINput = 0;

        int randVal = Random.Range(0, 101);//random value from 0->100
        int avrgValFrCallName;
        int rangeMaxVal = 100;
        bool minAngleSelect = false, maxAngleSelect = false;
        // 100 − (100 − n) works out to nIntelligenceValue itself.
        avrgValFrCallName = rangeMaxVal - (100 - nIntelligenceValue);
        if (randVal >= 0 && randVal <= avrgValFrCallName)
        {
            minAngleSelect = true;
        }
        else if (randVal > avrgValFrCallName && randVal <= rangeMaxVal)
        {
            maxAngleSelect = true;
        }




        Vector3 _playerMovVec = new Vector3((pHero.player.transform.position.x - AI_Player.transform.position.x), (pHero.player.transform.position.y - AI_Player.transform.position.y), (pHero.player.transform.position.z - AI_Player.transform.position.z));
        _playerMovVec.Normalize();

        AI_movingDirOfPlayer = new Vector3(AI_PlayerCurPos.x - AI_PlayerprevPos.x, AI_PlayerCurPos.y - AI_PlayerprevPos.y, AI_PlayerCurPos.z - AI_PlayerprevPos.z);
        AI_movingDirOfPlayer.Normalize();

        // Angles are measured from a point 0.25 past the current waypoint, along the last step's
        // direction.
        Vector3 strtPnt = AI_PlayerObj.waypoints[AI_PlayerObj.currentPoint].position + AI_movingDirOfPlayer * 0.25f;
       
        for (int inp = 0; inp < 3; inp++)
        {
            data = AI_PlayerObj.findPathBasedInput(AI_PlayerObj.currentPathIndex, AI_PlayerObj.bTraverseReverse, inp);
            if (data[0] == -1)
            {
                // Missing branches get −1000, which the selection loop skips.
                nxtPathVal[inp] = -1000;
                continue;
            }

            int pointIndex = data[1];
            // A data[1] of 0 is used as it is; otherwise data[1] − 1 is taken as the entry point
            // index.
            if (data[1] == 0)
            {
                pointIndex = data[1];
            }
            else
            {
                pointIndex = data[1] - 1;
            }
            Vector3 givenpoint = new Vector3(AI_PlayerObj.pointPos[(data[0]), pointIndex, 0], AI_PlayerObj.pointPos[(data[0]), pointIndex, 1], AI_PlayerObj.pointPos[(data[0]), pointIndex, 2]);

            _curVec = new Vector3(givenpoint.x - strtPnt.x, givenpoint.y - strtPnt.y, givenpoint.z - strtPnt.z);
            _curVec.Normalize();
            nxtPathVal[inp] = Vector3.Angle(_playerMovVec, _curVec);


        }

        for (int inp = 0; inp < 3; inp++)
        {

            if (maxAngleSelect && nxtPathVal[inp] != -1000 && minExpAngle >= nxtPathVal[inp])
            {
                minExpAngle = nxtPathVal[inp];
                nextPathINput = inp;
            }
            if (minAngleSelect && nxtPathVal[inp] != -1000 && maxExpAngle <= nxtPathVal[inp])
            {
                maxExpAngle = nxtPathVal[inp];
                nextPathINput = inp;
            }

        }


        data = AI_PlayerObj.findPathBasedInput(AI_PlayerObj.currentPathIndex, AI_PlayerObj.bTraverseReverse, (int)nextPathINput);

        if (data[0] == pHero.PlayerObj.currentPathIndex)
        {
            {
                int count = 0;
                data[0] = -1;
                // If none of the 50 draws succeeds, the last input drawn is returned as it stands.
                while (data[0] == -1 && count < 50)
                {

                    nextPathINput = Random.Range(0, 3);

                    data = AI_PlayerObj.findPathBasedInput(AI_PlayerObj.currentPathIndex, AI_PlayerObj.bTraverseReverse, (int)nextPathINput);

                    if (data[0] == pHero.PlayerObj.currentPathIndex) { data[0] = -1; }
                    count++;

                }

            }
        }

        return (int)nextPathINput;
    }
    /// <summary>
    /// Hides the robber when the hero has turned onto a path far from it, then brings it back on a
    /// branch of the hero's path. Hiding starts when the paths differ, the hero's first branch is
    /// not the robber's path, and the two are over 15 apart. After AI_dTotHiddingTime, a random
    /// branch other than the hero's own path is drawn. Once the hero is within 2 s of its path end,
    /// the robber is placed on that branch if it can cover its stretch in under half the hero's
    /// remaining time; otherwise a new branch is drawn on the next frame.
    /// </summary>
    void RePositioning_AIPlayer() {

        if (!bPauseAIPlayer & !bRePositionsFinished && pHero.PlayerObj.currentPathIndex != AI_PlayerObj.currentPathIndex)
        {
            int[] dat = AI_PlayerObj.findPathBasedInput(pHero.PlayerObj.currentPathIndex, pHero.PlayerObj.bTraverseReverse, 0);
            if (dat[0] != AI_PlayerObj.currentPathIndex && Vector3.Distance(pHero.player.transform.position, AI_Player.transform.position) > 15)
            {
                bPauseAIPlayer = true;
                CALVILIO_Constants.AI_dStrtTimeFrAIPlayerHiding = Time.time;
                pAIPlayerAnimController.nHeroAnimState = 0;
            }

        }

        if (bPauseAIPlayer && !bRePositionsFinished && Time.time - CALVILIO_Constants.AI_dStrtTimeFrAIPlayerHiding > CALVILIO_Constants.AI_dTotHiddingTime)
        {
            nxtPathDet = AI_PlayerObj.findPathBasedInput(pHero.PlayerObj.currentPathIndex, pHero.PlayerObj.bTraverseReverse, Random.Range(0, 3));
            if (nxtPathDet[0] == pHero.PlayerObj.currentPathIndex)
            {
                nxtPathDet[0] = -1;
            }
            // Draws until the branch exists and differs from the hero's path; this loop has no try
            // limit.
            while (nxtPathDet[0] == -1)
            {
                nxtPathDet = AI_PlayerObj.findPathBasedInput(pHero.PlayerObj.currentPathIndex, pHero.PlayerObj.bTraverseReverse, Random.Range(0, 3));
                if (nxtPathDet[0] == pHero.PlayerObj.currentPathIndex)
                {
                    nxtPathDet[0] = -1;
                }
            }
            bRePositionsFinished = true;
        }


        if (bRePositionsFinished && bPauseAIPlayer)
        {
            float strPath = AI_PlayerObj.pathLength[pHero.PlayerObj.currentPathIndex];
            if (pHero.PlayerObj.fDistFrmStrtPnt > strPath - 2 * pHero.PlayerObj.speed)
            {
                int strtInd = nxtPathDet[3];
                Vector3 strArpos, endPTarPos;
                strArpos = new Vector3(AI_PlayerObj.pointPos[(nxtPathDet[0]), strtInd, 0], AI_PlayerObj.pointPos[(nxtPathDet[0]), strtInd, 1], AI_PlayerObj.pointPos[(nxtPathDet[0]), strtInd, 2]);
                int tar = -1;
                if (strtInd > AI_PlayerObj.pointCount[nxtPathDet[0]] / 2)
                { tar = AI_PlayerObj.pointCount[nxtPathDet[0]] - 1; }
                else { tar = 0; }
                endPTarPos = new Vector3(AI_PlayerObj.pointPos[(nxtPathDet[0]), tar, 0], AI_PlayerObj.pointPos[(nxtPathDet[0]), tar, 1], AI_PlayerObj.pointPos[(nxtPathDet[0]), tar, 2]);

                // Example: the hero 10 from its path end at speed 5 needs 2 s, and a robber
                // stretch of 3 at speed 4 needs 0.75 s; since 1.5 < 2, the robber is placed.
                float timeForPlayer = (strPath - pHero.PlayerObj.fDistFrmStrtPnt) / (pHero.PlayerObj.speed);
                float timeForAi = Vector3.Distance(strArpos, endPTarPos) / AI_PlayerObj.speed;
                if (timeForAi * 2 < timeForPlayer)
                {

                    AI_PlayerObj.PathInit(nxtPathDet[0], strtInd);
                    // Past the middle of the path the robber travels forward, otherwise backward.
                    // The reached count and the start point are set to match that direction.
                    if (AI_PlayerObj.currentPoint > AI_PlayerObj.pointCount[AI_PlayerObj.currentPathIndex] / 2)
                    {
                        AI_PlayerObj.bTraverseReverse = false;
                        AI_PlayerObj.noOfTargetReached = AI_PlayerObj.currentPoint;
                        AI_PlayerObj.currentPoint -= 1;
                        AI_PlayerObj.nStartPoint = AI_PlayerObj.currentPoint;

                    }
                    else
                    {
                        AI_PlayerObj.bTraverseReverse = true;
                        AI_PlayerObj.noOfTargetReached = AI_PlayerObj.pointCount[AI_PlayerObj.currentPathIndex] - AI_PlayerObj.currentPoint;
                        AI_PlayerObj.currentPoint += 1;
                        AI_PlayerObj.nStartPoint = AI_PlayerObj.currentPoint;
                    }

                    AI_fDistBw2Points = 0;
                    bRePositionsFinished = false;
                    bPauseAIPlayer = false;
                    pAIPlayerAnimController.nHeroAnimState = 1;
                }
                else { bRePositionsFinished = false; }

            }
        }
        // Within 3 of the hero the robber reappears and takes the hero's direction, with its
        // reached count recomputed for that direction.
        if (bPauseAIPlayer && Vector3.Distance(pHero.player.transform.position, AI_Player.transform.position) < 3)
        {
            bPauseAIPlayer = false;
            bRePositionsFinished = false;
            pAIPlayerAnimController.nHeroAnimState = 1;
            if(AI_PlayerObj.bTraverseReverse != pHero.PlayerObj.bTraverseReverse)
            {
                AI_PlayerObj.bTraverseReverse = pHero.PlayerObj.bTraverseReverse;
                if(!AI_PlayerObj.bTraverseReverse)
                {
                    AI_PlayerObj.noOfTargetReached = AI_PlayerObj.currentPoint + 1;
                }
                else
                {
                    AI_PlayerObj.noOfTargetReached = AI_PlayerObj.pointCount[AI_PlayerObj.currentPathIndex] - AI_PlayerObj.currentPoint;
                }
            }
        }

    }

    /// <summary>
    /// Moves the robber by one frame. Inside a path, AI_PlayerMovement does the work. After a path
    /// end it first copies the junction's control points: the last two points of the old path and
    /// two points at currentPoint of the path findNearstPath joined. It then crosses the junction
    /// curve each frame. MovingInBetweenPath_AIPlayer returns false, so the test depends only on
    /// bMovingFinishdInPath, which is cleared on leaving the curve; the new path's obstacle list is
    /// fetched at that point.
    /// </summary>
    void Movement_AiPlayer()
    {

        if (!AI_PlayerObj.bMovingFinishdInPath)
        {
            AI_PlayerMovement();
        }
        else
        {
            if (!AI_bSelectDataFrMovingBWPath)
            {
                // Forward, the next two points are currentPoint and currentPoint + 1. Backward
                // they are currentPoint − 1 and − 2, the reverse convention used throughout.
                if (!AI_PlayerObj.bTraverseReverse)
                {
                    AI_PlayerObj._nextPos = AI_PlayerObj.waypoints[AI_PlayerObj.currentPoint].position;
                    AI_PlayerObj._nextToTarPos = AI_PlayerObj.waypoints[AI_PlayerObj.currentPoint + 1].position;

                    AI_pathIDFrFindingPosBasedGivenDist = AI_PlayerObj.currentPathIndex;
                    AI_StrtPosIDFrFindingPosBasedGivenDist = AI_PlayerObj.currentPoint;

                }
                else
                {
                    AI_PlayerObj._nextPos = AI_PlayerObj.waypoints[AI_PlayerObj.currentPoint - 1].position;
                    AI_PlayerObj._nextToTarPos = AI_PlayerObj.waypoints[AI_PlayerObj.currentPoint - 2].position;

                    AI_pathIDFrFindingPosBasedGivenDist = AI_PlayerObj.currentPathIndex;
                    AI_StrtPosIDFrFindingPosBasedGivenDist = AI_PlayerObj.currentPoint - 1;
                }




                // AI_PlayerMovement filled prevPathID_* at the old path's end, with the path id in
                // [0,0] and the point id in [0,1].
                AI_PlayerObj._prevPos.x = AI_PlayerObj.pointPos[AI_PlayerObj.prevPathID_BeforeLastPointID[0, 0], AI_PlayerObj.prevPathID_BeforeLastPointID[0, 1], 0];
                AI_PlayerObj._prevPos.y = AI_PlayerObj.pointPos[AI_PlayerObj.prevPathID_BeforeLastPointID[0, 0], AI_PlayerObj.prevPathID_BeforeLastPointID[0, 1], 1];
                AI_PlayerObj._prevPos.z = AI_PlayerObj.pointPos[AI_PlayerObj.prevPathID_BeforeLastPointID[0, 0], AI_PlayerObj.prevPathID_BeforeLastPointID[0, 1], 2];

                AI_PlayerObj._curPos.x = AI_PlayerObj.pointPos[AI_PlayerObj.prevPathID_LastPointID[0, 0], AI_PlayerObj.prevPathID_LastPointID[0, 1], 0];
                AI_PlayerObj._curPos.y = AI_PlayerObj.pointPos[AI_PlayerObj.prevPathID_LastPointID[0, 0], AI_PlayerObj.prevPathID_LastPointID[0, 1], 1];
                AI_PlayerObj._curPos.z = AI_PlayerObj.pointPos[AI_PlayerObj.prevPathID_LastPointID[0, 0], AI_PlayerObj.prevPathID_LastPointID[0, 1], 2];

               

               

                AI_bSelectDataFrMovingBWPath = true;
            }



            if (!MovingInBetweenPath_AIPlayer(AI_PlayerObj._curPos, AI_PlayerObj._nextPos, AI_PlayerObj._prevPos, AI_PlayerObj._nextToTarPos) && !AI_PlayerObj.bMovingFinishdInPath)

            {
                
                    AI_prevAnimpointVec = new Vector3(AI_PlayerObj.animPointX, AI_PlayerObj.animPointY, AI_PlayerObj.animPointZ);

                    AI_bSelectDataFrMovingBWPath = false;

                    ObjListInCurPathOfAIPlayer = pHero.PlayerObj.objDetInGivenPath(AI_PlayerObj.currentPathIndex);
                }
           
        }
    }

    /// <summary>
    /// Every AI_dOffsetSwitchingTime plus 0–4 s (integer Random.Range excludes 5), picks a new lane
    /// as if a 0.2-wide obstacle sat at offset 0. The offset then eases there linearly over
    /// fTarTime. The timer is shared, so obstacle dodges that reset AI_dStrtTimefrOffsetSwitchng
    /// also delay the next random change.
    /// </summary>
    void OffsetFixing_AIPlayer() {

        if (Time.time - CALVILIO_Constants.AI_dStrtTimefrOffsetSwitchng > CALVILIO_Constants.AI_dOffsetSwitchingTime+Random.Range(0,5))
        {
            CALVILIO_Constants.AI_dStrtTimefrOffsetSwitchng = Time.time;
            float dummy = AI_offset_Laneoffset;
            AI_fprevOffet = dummy;
            AI_DestinationOffset = FindDestinationOffset(AI_offset_Laneoffset, 0, 0.2f, AI_PlayerObj.bTraverseReverse);
        }


        if (AI_offset_Laneoffset != AI_DestinationOffset)
        {

            // Linear ease from the start offset to the target, by elapsed time out of fTarTime. At
            // the end the offset snaps to the target and the timer restarts from 0.
            AI_offset_Laneoffset = CALVILIO_EaseFunction.Linear_ease(fTimeOffsetChange, AI_fprevOffet, AI_DestinationOffset, fTarTime);

            fTimeOffsetChange += Time.deltaTime;
            if (fTimeOffsetChange >= fTarTime)
            {
                fTimeOffsetChange = 0;
                AI_offset_Laneoffset = AI_DestinationOffset;
            }


        }
    }
    /// <summary>
    /// Scans what lies ahead of the robber and returns 0 (jump), 1 (slide) or 11 (nothing),
    /// steering the lane target as a side effect. When travelling backward, offsets are turned into
    /// the path's forward frame so they can be compared with obstacle offsets. Vehicles near it
    /// push the robber to the opposite side, and near a manual mission end gate it speeds up and
    /// slides. Fixed obstacles ask for a jump, a slide or a lane change. The surprise robber and a
    /// boosted hero are dodged.
    /// </summary>
    public int AI_CheckCollisions(float PlayerdistFrmStrtPnt, Vector3 playerPos, float offset, bool TravRev, float TotPathLength, float playerSpd, int AIPlayerPathID)
    {

        float objActDis = 0;

        if (TravRev)
        {
            offset = -offset;
        }

        for (int i = 0; i < pHero.PlayerObj.pObj.movingObj.Count; i++)
        {

            // A vehicle's distance is its front minus its width. Once the vehicle has crossed to
            // another path, that destination path and its direction are the ones compared.
            float distFrmStrtPnt = pHero.PlayerObj.pObj.movingObj[i].fDistFrmStrtPnt - pHero.PlayerObj.pObj.movingObj[i].fWidth;
            float PlayerDistFrmStPnt = PlayerdistFrmStrtPnt;

            float offsetVal = pHero.PlayerObj.pObj.movingObj[i].fOffset;


            bool reverseTraversing;
            int comparativePathID;

            if (pHero.PlayerObj.pObj.movingObj[i].bVehicleCrossedCurPath)
            {
                comparativePathID = pHero.PlayerObj.pObj.movingObj[i].VehicleDestPathID;
                reverseTraversing = pHero.PlayerObj.pObj.movingObj[i].bVehicleDestPathTravRev;
            }
            else
            {
                comparativePathID = pHero.PlayerObj.pObj.movingObj[i].nPathId;
                reverseTraversing = pHero.PlayerObj.pObj.movingObj[i].bTravRev;
            }

            if (reverseTraversing)
            {
                offsetVal = -offsetVal;
                if (pHero.PlayerObj.pObj.movingObj[i].bVehicleCrossedCurPath) { distFrmStrtPnt = TotPathLength - pHero.PlayerObj.pObj.movingObj[i].fDistFrmStrtPnt; }

            }

            if (TravRev)
            {
                // When going backward, the robber's distance is turned into forward terms, less
                // 1.5.
                PlayerDistFrmStPnt= TotPathLength- PlayerdistFrmStrtPnt - 1.5f;
            }

            // A vehicle counts when on the same path, within ±1 along it, and within
            // fTotalOffsetDeviation sideways.
            if (AIPlayerPathID == comparativePathID && PlayerDistFrmStPnt <= distFrmStrtPnt + 1 && PlayerDistFrmStPnt >= distFrmStrtPnt - 1
                && offset >= offsetVal - AI_PlayerObj.fTotalOffsetDeviation && offset <= offsetVal + AI_PlayerObj.fTotalOffsetDeviation)
            {
                AI_fprevOffet = AI_offset_Laneoffset;
                // A vehicle on the negative side sends the robber to +fTotalOffsetDeviation and
                // vice versa, mirrored when travelling backward. The lane-change timer is not
                // reset here.
                if (offsetVal < 0)
                {
                    AI_DestinationOffset = AI_PlayerObj.fTotalOffsetDeviation;
                }
                else
                {
                    AI_DestinationOffset = -AI_PlayerObj.fTotalOffsetDeviation;
                }
                if (TravRev) { AI_DestinationOffset = -AI_DestinationOffset; }
            }

        }
        // Manual-ending missions: within the 0.2 band from 4 to 3.8 before the end gate, on the
        // hero's path, the robber gains 25% speed, heads for offset 0 and slides.
        if (pHero.nGameMode == 1 && pHero.bMissionManualEnding && pHero.missionEndWall != null && AI_PlayerObj.currentPathIndex == pHero.PlayerObj.currentPathIndex && CALVILIO_Constants.nDistBtwHero_MissionEndGate - 4f < AI_PlayerObj.fDistFrmStrtPnt && CALVILIO_Constants.nDistBtwHero_MissionEndGate - 3.8 > AI_PlayerObj.fDistFrmStrtPnt)
        {
            AI_PlayerObj.speed = AI_PlayerObj.speed * 1.25f;
            AI_fprevOffet = AI_offset_Laneoffset;
            AI_DestinationOffset = 0;
            CALVILIO_Constants.AI_dStrtTimefrOffsetSwitchng = Time.time;
            return 1;
        }



        // For fixed obstacles, objActDis is the obstacle's distance in the robber's travel
        // direction.
        for (int i = 0; i < ObjListInCurPathOfAIPlayer.Count; i++)
        {

            if (!TravRev)
            {
                objActDis = ObjListInCurPathOfAIPlayer[i].fDistFrmStrtPnt;
            }
            else {
                objActDis = TotPathLength - ObjListInCurPathOfAIPlayer[i].fDistFrmStrtPnt;
            }

            // Obstacles of place type 1, except types 4 and 6, count when the robber is within
            // half their length sideways. Along the path it must be 0.75 to width/2 + 1.05 short
            // of them, e.g. 18.45–19.25 for an obstacle at 20 with width 1.
            if (ObjListInCurPathOfAIPlayer[i].objPlaceType == 1 && (ObjListInCurPathOfAIPlayer[i].objType != 4) && (ObjListInCurPathOfAIPlayer[i].objType != 6))
            {
                if (AIPlayerPathID == ObjListInCurPathOfAIPlayer[i].nPathId
                    && offset >= ObjListInCurPathOfAIPlayer[i].fOffset - ObjListInCurPathOfAIPlayer[i].fLength / 2f
                    && offset <= ObjListInCurPathOfAIPlayer[i].fOffset + ObjListInCurPathOfAIPlayer[i].fLength / 2f
                    && PlayerdistFrmStrtPnt <= objActDis - 0.75f && PlayerdistFrmStrtPnt >= objActDis - ObjListInCurPathOfAIPlayer[i].fWidth / 2 - 1.05f)
                {




                    // Type 0 asks for a jump and type 1 for a slide, unless that animation already
                    // runs. Types 5 and 9, and type 3 with no speed (&& binds before ||), make the
                    // robber change lane.
                    if (ObjListInCurPathOfAIPlayer[i].objType == 0 && pAIPlayerAnimController.nHeroAnimState != 2)
                    {
                        return 0;

                    }
                    else if (ObjListInCurPathOfAIPlayer[i].objType == 1 && pAIPlayerAnimController.nHeroAnimState != 3)
                    {
                        return 1;
                    }
                    else if (ObjListInCurPathOfAIPlayer[i].objType == 5 || ObjListInCurPathOfAIPlayer[i].objType == 9 || ObjListInCurPathOfAIPlayer[i].objType == 3 && ObjListInCurPathOfAIPlayer[i].fVechicleSpeed <= 0)
                    {
                        AI_fprevOffet = AI_offset_Laneoffset;
                        AI_DestinationOffset = FindDestinationOffset(offset, ObjListInCurPathOfAIPlayer[i].fOffset, ObjListInCurPathOfAIPlayer[i].fLength / 2f, TravRev);
                        CALVILIO_Constants.AI_dStrtTimefrOffsetSwitchng = Time.time;
                    }

                }

            }
            else if (ObjListInCurPathOfAIPlayer[i].objPlaceType == 0 && ((objActDis + ObjListInCurPathOfAIPlayer[i].fWidth / 2f) >= (PlayerdistFrmStrtPnt)) && AIPlayerPathID == ObjListInCurPathOfAIPlayer[i].nPathId && offset >= ObjListInCurPathOfAIPlayer[i].fOffset - ObjListInCurPathOfAIPlayer[i].fLength / 2f - CALVILIO_Constants.AIPlayerWidth / 3 && offset <= ObjListInCurPathOfAIPlayer[i].fOffset + ObjListInCurPathOfAIPlayer[i].fLength / 2f + CALVILIO_Constants.AIPlayerWidth / 3 && PlayerdistFrmStrtPnt <= (objActDis) && PlayerdistFrmStrtPnt >= objActDis - 1.6f - ObjListInCurPathOfAIPlayer[i].fWidth / 2)
            {

                // Place type 0 counts within half the length plus a third of the robber's width
                // sideways, and from 0 to 1.6 + width/2 short of the obstacle along the path. Type
                // 2 off centre makes the robber change lane, type 2 centred makes it jump, and
                // type 5 makes it change lane.
                if (ObjListInCurPathOfAIPlayer[i].objType == 2)
                {
                    if (ObjListInCurPathOfAIPlayer[i].fOffset != 0)
                    {
                        AI_fprevOffet = AI_offset_Laneoffset;

                        AI_DestinationOffset = FindDestinationOffset(offset, ObjListInCurPathOfAIPlayer[i].fOffset, ObjListInCurPathOfAIPlayer[i].fLength / 2f, TravRev);

                        CALVILIO_Constants.AI_dStrtTimefrOffsetSwitchng = Time.time;

                    }
                    else
                    {
                        return 0;
                    }
                }
                else if (ObjListInCurPathOfAIPlayer[i].objType == 5)
                {
                    AI_fprevOffet = AI_offset_Laneoffset;

                    AI_DestinationOffset = FindDestinationOffset(offset, ObjListInCurPathOfAIPlayer[i].fOffset, ObjListInCurPathOfAIPlayer[i].fLength / 2f, TravRev);

                    CALVILIO_Constants.AI_dStrtTimefrOffsetSwitchng = Time.time;
                }
            }
        }


        // The surprise robber is dodged when it is on the same path, in exactly the same lane, and
        // within 3.
        if (pHero.isSurpriseAiAvailable && CALVILIO_SurpriseAIplayer.SurpriseAI != null)
        {
            int surPlayerPath = CALVILIO_SurpriseAIplayer.Surprise_PlayerObj.currentPathIndex;
            float surPlayerOffset = CALVILIO_SurpriseAIplayer.offset_Laneoffset;
            if (CALVILIO_SurpriseAIplayer.Surprise_PlayerObj.bTraverseReverse)
            {
                surPlayerOffset = -surPlayerOffset;
            }

            if (AI_PlayerObj.currentPathIndex == surPlayerPath && offset == surPlayerOffset && Vector3.Distance(AI_Player.transform.position, CALVILIO_SurpriseAIplayer.SurpriseAI.transform.position) < 3)
            {
                AI_fprevOffet = AI_offset_Laneoffset;

                AI_DestinationOffset = FindDestinationOffset(offset, surPlayerOffset, pHero.PlayerObj.fTotalOffsetDeviation, TravRev);

                CALVILIO_Constants.AI_dStrtTimefrOffsetSwitchng = Time.time;
            }
        }

        // While the hero is boosted on the same path, a robber in the hero's lane 0.25–2 ahead in
        // the same direction moves aside. Going the other way, the robber's mirrored offset is
        // compared with the hero's lane, and it moves off that lane when they match.
        if (pHero.bSpdInc && AI_PlayerObj.currentPathIndex == pHero.PlayerObj.currentPathIndex)
        {

            if (AI_PlayerObj.bTraverseReverse == pHero.PlayerObj.bTraverseReverse && AI_offset_Laneoffset == pHero.offset_Laneoffset && (AI_PlayerObj.fDistFrmStrtPnt - pHero.PlayerObj.fDistFrmStrtPnt) < 2 && (AI_PlayerObj.fDistFrmStrtPnt - pHero.PlayerObj.fDistFrmStrtPnt) > (0.25f))
            {
                AI_fprevOffet = AI_offset_Laneoffset;
                AI_DestinationOffset = FindDestinationOffset(AI_offset_Laneoffset, pHero.offset_Laneoffset, pHero.PlayerObj.fTotalOffsetDeviation, TravRev);

                CALVILIO_Constants.AI_dStrtTimefrOffsetSwitchng = Time.time;
            }

            else if (AI_PlayerObj.bTraverseReverse != pHero.PlayerObj.bTraverseReverse)
            {

                float powerUpOffset = AI_offset_Laneoffset;
                if (powerUpOffset != 0) { powerUpOffset = -powerUpOffset; }
                if (powerUpOffset == pHero.offset_Laneoffset)
                {
                    AI_fprevOffet = AI_offset_Laneoffset;
                    CALVILIO_Constants.AI_dStrtTimefrOffsetSwitchng = Time.time;
                    if (powerUpOffset == 0)
                    {
                        AI_DestinationOffset = -pHero.PlayerObj.fTotalOffsetDeviation;
                    }
                    else
                    {
                        AI_DestinationOffset = -AI_offset_Laneoffset;
                    }
                }

            }

        }
        // 11 means no jump or slide is needed.
        return 11;
    }
    /// <summary>
    /// Picks the lane away from an obstacle at objOff spanning objLen on each side, relative to the
    /// hero's centre offset; the result is negated for backward travel. With centre 0 and deviation
    /// 0.6: an obstacle at −0.6 with half-length 0.3 ends at −0.3, short of the centre, so 0 is
    /// chosen. One at −0.2 reaches 0.1 past the centre, so +0.6 is chosen, and a centred one also
    /// gives +0.6.
    /// </summary>
    public static float FindDestinationOffset(float curOff, float objOff, float objLen, bool TravRev)
    {

        float destOff = 0;
        if (objOff == pHero.centerOffset)
        {
            destOff = pHero.PlayerObj.fTotalOffsetDeviation;
        }
        else if (objOff < pHero.centerOffset)
        {
            if ((objOff + objLen) < pHero.centerOffset)
            {
                destOff = pHero.centerOffset;
            }
            else
            {
                destOff = pHero.PlayerObj.fTotalOffsetDeviation;
            }
        }
        else if (objOff > pHero.centerOffset)
        {
            if ((objOff - objLen) > pHero.centerOffset)
            {
                destOff = pHero.centerOffset;
            }
            else
            {
                destOff = -pHero.PlayerObj.fTotalOffsetDeviation;
            }
        }
        if (TravRev)
        {
            destOff = -destOff;
        }

        return destOff;
    }

    /// <summary>
    /// Steps the robber along its current path. It builds the four control points of the curve
    /// through the current segment: previous, current, next and the one after next. Where the path
    /// has no point there, a point is taken from the joined path, or the segment is extended by its
    /// own length. After the step, a finished segment advances the counts. Once every segment is
    /// done, the next branch is chosen by mode, and findNearstPath sets up the junction that
    /// Movement_AiPlayer then crosses.
    /// </summary>
    void AI_PlayerMovement()
    {
        int[] data = new int[6];
        if (!AI_PlayerObj.bTraverseReverse && !AI_PlayerObj.bTotalTarReached)
        {
            AI_PlayerObj._curPos.x = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint, 0];
            AI_PlayerObj._curPos.y = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint, 1];
            AI_PlayerObj._curPos.z = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint, 2];
            AI_PlayerObj._nextPos.x = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint + 1, 0];
            AI_PlayerObj._nextPos.y = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint + 1, 1];
            AI_PlayerObj._nextPos.z = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint + 1, 2];

            AI_pathIDFrFindingPosBasedGivenDist = AI_PlayerObj.currentPathIndex;
            AI_StrtPosIDFrFindingPosBasedGivenDist = AI_PlayerObj.nStartPoint + 1;
            // At the first point, the previous control point comes from the path joined behind
            // (findPathBasedInput with the reverse flag). When there is none, the start is
            // mirrored back by one segment length.
            if (AI_PlayerObj.nStartPoint == 0)
            {
                data = AI_PlayerObj.findPathBasedInput(AI_PlayerObj.currentPathIndex, true, 0);
                if (data[0] != -1)
                {
                    int pointIndex = -1;
                    if (data[1] == 0)
                    {
                        pointIndex = data[1];
                    }
                    else
                    {
                        pointIndex = data[1] - 1;
                    }
                    AI_PlayerObj._prevPos.x = AI_PlayerObj.pointPos[(data[0]), pointIndex, 0];
                    AI_PlayerObj._prevPos.y = AI_PlayerObj.pointPos[(data[0]), pointIndex, 1];
                    AI_PlayerObj._prevPos.z = AI_PlayerObj.pointPos[(data[0]), pointIndex, 2];
                }
                else
                {
                    float dirX = AI_PlayerObj._nextPos.x - AI_PlayerObj._curPos.x;
                    float dirY = AI_PlayerObj._nextPos.y - AI_PlayerObj._curPos.y;
                    float dirZ = AI_PlayerObj._nextPos.z - AI_PlayerObj._curPos.z;
                    Vector3 tempdir = new Vector3(dirX, dirY, dirZ);
                    tempdir.Normalize();
                    float temp = Vector3.Distance(AI_PlayerObj._curPos, AI_PlayerObj._nextPos);
                    AI_PlayerObj._prevPos = AI_PlayerObj._curPos - tempdir * temp;
                }


                    AI_PlayerObj._nextToTarPos.x = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint + 2, 0];
                AI_PlayerObj._nextToTarPos.y = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint + 2, 1];
                AI_PlayerObj._nextToTarPos.z = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint + 2, 2];
            }
            else
            {
                AI_PlayerObj._prevPos.x = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint - 1, 0];
                AI_PlayerObj._prevPos.y = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint - 1, 1];
                AI_PlayerObj._prevPos.z = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint - 1, 2];

                // The point after next comes from this path while it has one, otherwise from the
                // path ahead, otherwise from the segment extended forward.
                if (AI_PlayerObj.nStartPoint + 2 < AI_PlayerObj.pointCount[AI_PlayerObj.currentPathIndex])
                {
                    AI_PlayerObj._nextToTarPos.x = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint + 2, 0];
                    AI_PlayerObj._nextToTarPos.y = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint + 2, 1];
                    AI_PlayerObj._nextToTarPos.z = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint + 2, 2];
                }
                else
                {
                    data = AI_PlayerObj.findPathBasedInput(AI_PlayerObj.currentPathIndex, false, 0);

                    if (data[0] != -1)
                    {
                        int pointIndex = -1;
                        if (data[1] == 0)
                        {
                            pointIndex = data[1];
                        }
                        else
                        {
                            pointIndex = data[1] - 1;
                        }
                        AI_PlayerObj._nextToTarPos.x = AI_PlayerObj.pointPos[(data[0]), pointIndex, 0];
                        AI_PlayerObj._nextToTarPos.y = AI_PlayerObj.pointPos[(data[0]), pointIndex, 1];
                        AI_PlayerObj._nextToTarPos.z = AI_PlayerObj.pointPos[(data[0]), pointIndex, 2];
                    }
                    else
                    {
                        float dirX = AI_PlayerObj._nextPos.x - AI_PlayerObj._curPos.x;
                        float dirY = AI_PlayerObj._nextPos.y - AI_PlayerObj._curPos.y;
                        float dirZ = AI_PlayerObj._nextPos.z - AI_PlayerObj._curPos.z;
                        Vector3 tempdir = new Vector3(dirX, dirY, dirZ);
                        tempdir.Normalize();
                        float temp = Vector3.Distance(AI_PlayerObj._curPos, AI_PlayerObj._nextPos);
                        AI_PlayerObj._nextToTarPos = AI_PlayerObj._nextPos + tempdir * temp;

                    }
                }
              

            }
        }
        else if (AI_PlayerObj.bTraverseReverse && !AI_PlayerObj.bTotalTarReached)
        {

            // Backward, the current point is nStartPoint − 1 and the next one nStartPoint − 2,
            // matching setDatas.
            AI_PlayerObj._curPos.x = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint - 1, 0];
            AI_PlayerObj._curPos.y = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint - 1, 1];
            AI_PlayerObj._curPos.z = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint - 1, 2];
            AI_PlayerObj._nextPos.x = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint - 2, 0];
            AI_PlayerObj._nextPos.y = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint - 2, 1];
            AI_PlayerObj._nextPos.z = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint - 2, 2];

            AI_pathIDFrFindingPosBasedGivenDist = AI_PlayerObj.currentPathIndex;

            AI_StrtPosIDFrFindingPosBasedGivenDist = AI_PlayerObj.nStartPoint - 2;
            // At the path's far end, where nStartPoint equals the point count, the previous
            // control point comes from the path joined there.
            if (AI_PlayerObj.pointCount[AI_PlayerObj.currentPathIndex] == AI_PlayerObj.nStartPoint)
            {
                data = AI_PlayerObj.findPathBasedInput(AI_PlayerObj.currentPathIndex, false, 0);
                if (data[0] != -1)
                {
                    int pointIndex = -1;
                    if (data[1] == 0)
                    {
                        pointIndex = data[1];
                    }
                    else
                    {
                        pointIndex = data[1] - 1;
                    }
                    AI_PlayerObj._prevPos.x = AI_PlayerObj.pointPos[(data[0]), pointIndex, 0];
                    AI_PlayerObj._prevPos.y = AI_PlayerObj.pointPos[(data[0]), pointIndex, 1];
                    AI_PlayerObj._prevPos.z = AI_PlayerObj.pointPos[(data[0]), pointIndex, 2];
                }
                else
                {
                    float dirX = AI_PlayerObj._nextPos.x - AI_PlayerObj._curPos.x;
                    float dirY = AI_PlayerObj._nextPos.y - AI_PlayerObj._curPos.y;
                    float dirZ = AI_PlayerObj._nextPos.z - AI_PlayerObj._curPos.z;
                    Vector3 tempdir = new Vector3(dirX, dirY, dirZ);
                    tempdir.Normalize();
                    float temp = Vector3.Distance(AI_PlayerObj._curPos, AI_PlayerObj._nextPos);
                    AI_PlayerObj._prevPos = AI_PlayerObj._curPos - tempdir * temp;
                    
                }
                AI_PlayerObj._nextToTarPos.x = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint - 3, 0];
                AI_PlayerObj._nextToTarPos.y = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint - 3, 1];
                AI_PlayerObj._nextToTarPos.z = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint - 3, 2];
            }
            else
            {


                AI_PlayerObj._prevPos.x = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint, 0];
                AI_PlayerObj._prevPos.y = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint, 1];
                AI_PlayerObj._prevPos.z = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint, 2];
                // The point three back comes from this path only while nStartPoint − 3 is above 0.
                // Otherwise it comes from the path joined at the start, or from an extension.
                if (AI_PlayerObj.nStartPoint - 3 > 0)
                {
                    AI_PlayerObj._nextToTarPos.x = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint - 3, 0];
                    AI_PlayerObj._nextToTarPos.y = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint - 3, 1];
                    AI_PlayerObj._nextToTarPos.z = AI_PlayerObj.pointPos[AI_PlayerObj.currentPathIndex, AI_PlayerObj.nStartPoint - 3, 2];
                }
                else
                {
                    data = AI_PlayerObj.findPathBasedInput(AI_PlayerObj.currentPathIndex, true, 0);
                    if (data[0] != -1)
                    {
                        int pointIndex = -1;
                        if (data[1] == 0)
                        {
                            pointIndex = data[1];
                        }
                        else
                        {
                            pointIndex = data[1] - 1;
                        }
                        AI_PlayerObj._nextToTarPos.x = AI_PlayerObj.pointPos[(data[0]), pointIndex, 0];
                        AI_PlayerObj._nextToTarPos.y = AI_PlayerObj.pointPos[(data[0]), pointIndex, 1];
                        AI_PlayerObj._nextToTarPos.z = AI_PlayerObj.pointPos[(data[0]), pointIndex, 2];
                    }
                    else
                    {
                        float dirX = AI_PlayerObj._nextPos.x - AI_PlayerObj._curPos.x;
                        float dirY = AI_PlayerObj._nextPos.y - AI_PlayerObj._curPos.y;
                        float dirZ = AI_PlayerObj._nextPos.z - AI_PlayerObj._curPos.z;
                        Vector3 tempdir = new Vector3(dirX, dirY, dirZ);
                        tempdir.Normalize();
                        float temp = Vector3.Distance(AI_PlayerObj._curPos, AI_PlayerObj._nextPos);
                        AI_PlayerObj._nextToTarPos = AI_PlayerObj._nextPos + tempdir * temp;

                    }
                }

            }
        }

       
        // MovingInPath_AIPlayer returns false, so this block runs every frame; bTargetReached
        // tells whether the step crossed into the next segment.
        if (!AI_PlayerObj.bTotalTarReached && !MovingInPath_AIPlayer(AI_PlayerObj._curPos, AI_PlayerObj._nextPos, AI_PlayerObj._prevPos, AI_PlayerObj._nextToTarPos))
        {
            if (AI_PlayerObj.bTargetReached)
            {
                AI_PlayerObj.noOfTargetReached++;
                AI_PlayerObj.bTargetReached = false;
                if (!AI_PlayerObj.bTraverseReverse)
                {
                    AI_PlayerObj.nStartPoint++;
                    AI_PlayerObj.currentPoint++;

                }
                else
                {
                    AI_PlayerObj.nStartPoint--;
                    AI_PlayerObj.currentPoint--;
                }

                // A path of n waypoints has n − 1 segments; once that many are done, the robber is
                // at the end.
                if ((AI_PlayerObj.waypoints.Length - 1) <= AI_PlayerObj.noOfTargetReached)
                {
                    AI_PlayerObj.bTotalTarReached = true;
                }
            }
        }

        // Branch choice at the path end; the first matching case wins. A robber due to snatch the
        // purse while off the hero's path draws up to 50 times for the branch onto the hero's
        // path. On the hero's path, or in action state 1, it takes the first existing input of 0,
        // 1, 2, and it does the same during level-up, the attacked animation or a tutorial
        // mission. On the hero's path in the same direction it draws a random existing branch.
        // Otherwise intelligence decides.
        if (AI_PlayerObj.bTotalTarReached)
        {

            

            if (pHero.bNextAIPlayerGonnaPickPurse && pHero.PlayerObj.currentPathIndex != AI_PlayerObj.currentPathIndex)
            {

                int count = 0;
                nInputFrAIPlayer = Random.Range(0, 3);

                int Id = AI_PlayerObj.getAdjPathID(AI_PlayerObj.currentPathIndex, AI_PlayerObj.bTraverseReverse, nInputFrAIPlayer);
                if (Id != pHero.PlayerObj.currentPathIndex) { Id = -1; }
                while (Id == -1 && count < 50)
                {

                    nInputFrAIPlayer = Random.Range(0, 3);

                    Id = AI_PlayerObj.getAdjPathID(AI_PlayerObj.currentPathIndex, AI_PlayerObj.bTraverseReverse, nInputFrAIPlayer);

                    if (Id != pHero.PlayerObj.currentPathIndex && count < 50) { Id = -1; }
                    count++;

                }

            }
            else if (pHero.bNextAIPlayerGonnaPickPurse && pHero.PlayerObj.currentPathIndex == AI_PlayerObj.currentPathIndex || pHero.nAIPlayerActionState == 1)
            {
                nInputFrAIPlayer = 0;

                int Id = AI_PlayerObj.getAdjPathID(AI_PlayerObj.currentPathIndex, AI_PlayerObj.bTraverseReverse, nInputFrAIPlayer);

                if (Id == -1)
                {
                    nInputFrAIPlayer = 1;
                    Id = AI_PlayerObj.getAdjPathID(AI_PlayerObj.currentPathIndex, AI_PlayerObj.bTraverseReverse, nInputFrAIPlayer);
                    if (Id == -1)
                    {
                        nInputFrAIPlayer = 2;
                    }
                }

            }
            else if (CALVILIO_Hero.bLevelUp || ((pAIPlayerAnimController.AIHeroAnimator.GetCurrentAnimatorStateInfo(0).IsName(CALVILIO_Constants.AI_AttackedState)) || (pHero.nGameMode == 1 && pHero.nMissionID < pHero.nTutorialLevelCount)))
            {
                nInputFrAIPlayer = 0;

                int Id = AI_PlayerObj.getAdjPathID(AI_PlayerObj.currentPathIndex, AI_PlayerObj.bTraverseReverse, nInputFrAIPlayer);

                if (Id == -1)
                {
                    nInputFrAIPlayer = 1;
                    Id = AI_PlayerObj.getAdjPathID(AI_PlayerObj.currentPathIndex, AI_PlayerObj.bTraverseReverse, nInputFrAIPlayer);
                    if (Id == -1)
                    {
                        nInputFrAIPlayer = 2;
                    }
                }
            }
            else if (AI_PlayerObj.currentPathIndex == pHero.PlayerObj.currentPathIndex && AI_PlayerObj.bTraverseReverse == pHero.PlayerObj.bTraverseReverse)
            {

                    int count = 0;
                    nInputFrAIPlayer = Random.Range(0, 3);
                int Id = AI_PlayerObj.getAdjPathID(AI_PlayerObj.currentPathIndex, AI_PlayerObj.bTraverseReverse, nInputFrAIPlayer);
                while (Id == -1 && count < 50)
                    {
                        nInputFrAIPlayer = Random.Range(0, 3);
                        Id = AI_PlayerObj.getAdjPathID(AI_PlayerObj.currentPathIndex, AI_PlayerObj.bTraverseReverse, nInputFrAIPlayer);
                        count++;
                    }
                
            }
            else

            {
                    nInputFrAIPlayer = SelectNextPathIDBasedOnIntelligence();
            }
            // Keeps the three branch ids; MovingInBetweenPath_AIPlayer compares the current path
            // with entry 0 to set its speed.
            AI_PlayerObj.nAdjpathToCurPath.Clear();

            for (int i = 0; i < 3; i++) { AI_PlayerObj.nAdjpathToCurPath.Add(AI_PlayerObj.getAdjPathID(AI_PlayerObj.currentPathIndex, AI_PlayerObj.bTraverseReverse, i)); }


            



            // Records the old path's last and second-to-last points, in travel direction, for the
            // junction curve. It then asks findNearstPath to join the chosen branch from the old
            // path's last two waypoints.
            if (!AI_PlayerObj.bTraverseReverse)
            {
                AI_PlayerObj.prevPathIndex = AI_PlayerObj.currentPathIndex;
                AI_PlayerObj.bTravRevFrPrevPath = AI_PlayerObj.bTraverseReverse;
                AI_PlayerObj.prevPathID_LastPointID[0, 0] = AI_PlayerObj.currentPathIndex;
                AI_PlayerObj.prevPathID_LastPointID[0, 1] = (AI_PlayerObj.currentPoint);
                AI_PlayerObj.prevPathID_BeforeLastPointID[0, 0] = AI_PlayerObj.currentPathIndex;
                AI_PlayerObj.prevPathID_BeforeLastPointID[0, 1] = (AI_PlayerObj.currentPoint - 1);

                AI_bNxtPathAvail = AI_PlayerObj.findNearstPath(AI_PlayerObj.currentPathIndex, AI_PlayerObj.waypoints[AI_PlayerObj.pointCount[AI_PlayerObj.currentPathIndex] - 2].position, AI_PlayerObj.waypoints[AI_PlayerObj.pointCount[AI_PlayerObj.currentPathIndex] - 1].position, nInputFrAIPlayer);
            }
            else
            {
                AI_PlayerObj.prevPathIndex = AI_PlayerObj.currentPathIndex;
                AI_PlayerObj.bTravRevFrPrevPath = AI_PlayerObj.bTraverseReverse;
                AI_PlayerObj.prevPathID_LastPointID[0, 0] = AI_PlayerObj.currentPathIndex;
                AI_PlayerObj.prevPathID_LastPointID[0, 1] = (AI_PlayerObj.currentPoint - 1);
                AI_PlayerObj.prevPathID_BeforeLastPointID[0, 0] = AI_PlayerObj.currentPathIndex;
                AI_PlayerObj.prevPathID_BeforeLastPointID[0, 1] = (AI_PlayerObj.currentPoint);

                AI_bNxtPathAvail = AI_PlayerObj.findNearstPath(AI_PlayerObj.currentPathIndex, AI_PlayerObj.waypoints[1].position, AI_PlayerObj.waypoints[0].position, nInputFrAIPlayer);
            }

            // On success, junction mode starts on the next frame. When no branch is found during
            // level-up, the catch is flagged as finished.
            if (AI_bNxtPathAvail)
            {

            
                AI_PlayerObj.bMovingFinishdInPath = true;
            }
            else if (!AI_bNxtPathAvail && CALVILIO_Hero.bLevelUp)
            {
                CALVILIO_AnimStatesCntrler.nGameOverAnimFinshd = 1;
            }
            else
            {
                Debug.Log("Next path not found");
            }
            // Cleared once the junction has been chosen.
            nInputFrAIPlayer = 0;

        }
    }


    /// <summary>
    /// Advances the robber by speed × deltaTime along the curve CurvePoints draws through prevpos,
    /// curpos, nextpos and endpos, then shifts it sideways by the lane offset. When the distance
    /// passes the segment, the leftover is carried into the next segment through
    /// PositionBasedGivenDistBw2Points, and bTargetReached is raised. If the measured speed is off
    /// by more than 2%, VelocityOptimization recomputes the point and may change the distance.
    /// Example: speed 5 at 0.02 s moves 0.1; a 0.11 step measures 5.5, which is above 5.1, so it is
    /// corrected.
    /// </summary>
    bool MovingInPath_AIPlayer(Vector3 curpos, Vector3 nextpos, Vector3 prevpos, Vector3 endpos)
    {
        // The distance along the segment grows by this frame's travel.
        AI_fDistBw2Points += AI_PlayerObj.speed * Time.deltaTime;
        AI_PlayerprevPos = AI_PlayerCurPos;
        if (Vector3.Distance(curpos, nextpos) < AI_fDistBw2Points)
        {
            AI_fDistBw2Points -= Vector3.Distance(curpos, nextpos);


            NeededPos = AI_PlayerObj.PositionBasedGivenDistBw2Points(AI_pathIDFrFindingPosBasedGivenDist, AI_StrtPosIDFrFindingPosBasedGivenDist, AI_fDistBw2Points, AI_PlayerObj.bTraverseReverse, nInputFrAIPlayer);

            AI_fDistBw2Points = Vector3.Distance(NeededPos[0], NeededPos[2]);

            AI_animPointVec_Spline = AI_PlayerObj.CurvePoints(NeededPos[1], NeededPos[2], NeededPos[3], NeededPos[4], AI_fDistBw2Points);
            AI_PlayerCurPos = AI_animPointVec_Spline;
            AI_movingDirOfPlayer = new Vector3(AI_PlayerCurPos.x - AI_PlayerprevPos.x, AI_PlayerCurPos.y - AI_PlayerprevPos.y, AI_PlayerCurPos.z - AI_PlayerprevPos.z);
            AI_movingDirOfPlayer.Normalize();
            // Up × direction is the horizontal sideways vector, so the offset times it moves the
            // robber across the path; the side follows the travel direction.
            AI_crossProductVal = Vector3.Cross(Vector3.up, AI_movingDirOfPlayer);

            AI_nextExpectedPos = AI_animPointVec_Spline + AI_crossProductVal * AI_offset_Laneoffset;
            fCurVelocity = Vector3.Distance(AI_PlayerprevPos, AI_PlayerCurPos)/Time.deltaTime;
            if (!((fCurVelocity > (AI_PlayerObj.speed * 0.98f)) && (fCurVelocity < (AI_PlayerObj.speed * 1.02f))))
            {
                AI_animPointVec_Spline = pHero.VelocityOptimization(AI_PlayerObj.speed, AI_PlayerprevPos, AI_PlayerCurPos, Time.deltaTime, ref AI_fDistBw2Points, NeededPos[1], NeededPos[2], NeededPos[3], NeededPos[4]);
                AI_PlayerCurPos = AI_animPointVec_Spline;
                AI_movingDirOfPlayer = new Vector3(AI_PlayerCurPos.x - AI_PlayerprevPos.x, AI_PlayerCurPos.y - AI_PlayerprevPos.y, AI_PlayerCurPos.z - AI_PlayerprevPos.z);
                AI_movingDirOfPlayer.Normalize();
                AI_crossProductVal = Vector3.Cross(Vector3.up, AI_movingDirOfPlayer);

                AI_nextExpectedPos = AI_animPointVec_Spline + AI_crossProductVal * AI_offset_Laneoffset;
            }

            // fDistFrmStrtPnt grows by the centre-line step, while fTotDistTraveled grows by the
            // step actually taken in the lane.
            AI_PlayerObj.fDistFrmStrtPnt += Vector3.Distance(AI_PlayerCurPos, AI_PlayerprevPos);
            AI_PlayerObj.fTotDistTraveled += Vector3.Distance(AI_Player.transform.position, AI_nextExpectedPos);
            fCurVelocity = Vector3.Distance(AI_PlayerprevPos, AI_PlayerCurPos) / Time.deltaTime;
            AI_Player.transform.position = AI_nextExpectedPos;
            AI_PlayerObj.bTargetReached = true;

        }
        else
        {
            AI_animPointVec_Spline = AI_PlayerObj.CurvePoints(prevpos, curpos, nextpos, endpos, AI_fDistBw2Points);
            AI_PlayerCurPos = AI_animPointVec_Spline;
            AI_movingDirOfPlayer = new Vector3(AI_PlayerCurPos.x - AI_PlayerprevPos.x, AI_PlayerCurPos.y - AI_PlayerprevPos.y, AI_PlayerCurPos.z - AI_PlayerprevPos.z);
            AI_movingDirOfPlayer.Normalize();
            AI_crossProductVal = Vector3.Cross(Vector3.up, AI_movingDirOfPlayer);

            AI_nextExpectedPos = AI_animPointVec_Spline + AI_crossProductVal * AI_offset_Laneoffset;
            fCurVelocity = Vector3.Distance(AI_PlayerprevPos, AI_PlayerCurPos) /Time.deltaTime;
            if (!((fCurVelocity > (AI_PlayerObj.speed * 0.98f)) && (fCurVelocity < (AI_PlayerObj.speed * 1.02f))))
            {
                AI_animPointVec_Spline = pHero.VelocityOptimization(AI_PlayerObj.speed, AI_PlayerprevPos, AI_PlayerCurPos, Time.deltaTime, ref AI_fDistBw2Points, prevpos, curpos, nextpos, endpos);
                AI_PlayerCurPos = AI_animPointVec_Spline;
                AI_movingDirOfPlayer = new Vector3(AI_PlayerCurPos.x - AI_PlayerprevPos.x, AI_PlayerCurPos.y - AI_PlayerprevPos.y, AI_PlayerCurPos.z - AI_PlayerprevPos.z);
                AI_movingDirOfPlayer.Normalize();
                AI_crossProductVal = Vector3.Cross(Vector3.up, AI_movingDirOfPlayer);

                AI_nextExpectedPos = AI_animPointVec_Spline + AI_crossProductVal * AI_offset_Laneoffset;
            }
            AI_PlayerObj.fDistFrmStrtPnt += Vector3.Distance(AI_PlayerCurPos, AI_PlayerprevPos);
            AI_PlayerObj.fTotDistTraveled += Vector3.Distance(AI_Player.transform.position, AI_nextExpectedPos);
            fCurVelocity = Vector3.Distance(AI_PlayerprevPos, AI_PlayerCurPos) / Time.deltaTime;
            AI_Player.transform.position = AI_nextExpectedPos;
            
            // The robber faces a point 1.5 × the covered distance along the curve. When that point
            // lies past the segment end it is found on the next segment, e.g. with 4 covered on a
            // 5-long segment, it looks 1 into the next.
            if (AI_fDistBw2Points + AI_fDistBw2Points / 2 < Vector3.Distance(nextpos, curpos))
            {
                AI_Player.transform.LookAt(AI_PlayerObj.CurvePoints(prevpos, curpos, nextpos, endpos, AI_fDistBw2Points + AI_fDistBw2Points / 2) + AI_crossProductVal * AI_offset_Laneoffset);
            }
            else
            {
                
                float rem = AI_fDistBw2Points + AI_fDistBw2Points / 2 - Vector3.Distance(nextpos, curpos);
                NeededPos = AI_PlayerObj.PositionBasedGivenDistBw2Points(AI_pathIDFrFindingPosBasedGivenDist, AI_StrtPosIDFrFindingPosBasedGivenDist, rem, AI_PlayerObj.bTraverseReverse, nInputFrAIPlayer);

                Vector3 curdir = new Vector3(NeededPos[0].x - NeededPos[1].x, NeededPos[0].y - NeededPos[1].y, NeededPos[0].z - NeededPos[1].z);
                curdir.Normalize();

                Vector3 crossProductValTemp = Vector3.Cross(Vector3.up, curdir);
                AI_Player.transform.LookAt(AI_PlayerObj.CurvePoints(NeededPos[1], NeededPos[2], NeededPos[3], NeededPos[4], Vector3.Distance(NeededPos[0], NeededPos[2])) + crossProductValTemp*AI_offset_Laneoffset);
            }
        }
        // Exponential average with weight 0.1 on the newest speed.
        fAvgVelocity = fCurVelocity * 0.1f + fAvgVelocity * 0.9f;
        return false;
    }

    /// <summary>
    /// Crosses the junction from the old path's end onto the new path. Speed is 1× when the current
    /// path is entry 0 of nAdjpathToCurPath, otherwise 1.5×. The four control points are shifted
    /// sideways by the lane offset: the first two along the incoming direction and the last two
    /// along the outgoing one. Once the covered distance passes the offset gap, the leftover goes
    /// into the new path's segment and bMovingFinishdInPath is cleared.
    /// </summary>
    bool MovingInBetweenPath_AIPlayer(Vector3 curpos, Vector3 nextpos, Vector3 prevpos, Vector3 endpos)
    {
        float distBtwCurMid, distBtwNneFTarMid, canvasX;
        float speedVal = 1.5f;
        if (AI_PlayerObj.currentPathIndex == AI_PlayerObj.nAdjpathToCurPath[0]) { speedVal = 1; }

        // Adds this frame's travel at the junction speed.
        AI_fDistBw2Points += speedVal * AI_PlayerObj.speed * Time.deltaTime;
        AI_movingDirOfPlayer = new Vector3(curpos.x - prevpos.x, curpos.y - prevpos.y, curpos.z - prevpos.z);
        AI_movingDirOfPlayer.Normalize();
        AI_crossProductVal = Vector3.Cross(Vector3.up, AI_movingDirOfPlayer);
        Vector3 _prevOffsetLeft = prevpos + AI_crossProductVal * AI_offset_Laneoffset;
        Vector3 _currOffsetRight = curpos + AI_crossProductVal * AI_offset_Laneoffset;

        AI_movingDirOfPlayer = new Vector3(endpos.x - nextpos.x, endpos.y - nextpos.y, endpos.z - nextpos.z);
        AI_movingDirOfPlayer.Normalize();
        AI_crossProductVal = Vector3.Cross(Vector3.up, AI_movingDirOfPlayer);
        Vector3 _nextOffsetLeft = nextpos + AI_crossProductVal * AI_offset_Laneoffset;
        Vector3 _nextToTarOffsetRight = endpos + AI_crossProductVal * AI_offset_Laneoffset;


        AI_PlayerprevPos = AI_PlayerCurPos;

        // Past the offset gap, the leftover distance is used on the new path's segment, offset
        // with that segment's own directions.
        if (Vector3.Distance(_currOffsetRight, _nextOffsetLeft) < AI_fDistBw2Points)
        {
            float rem = AI_fDistBw2Points - Vector3.Distance(_currOffsetRight, _nextOffsetLeft);

            NeededPos = AI_PlayerObj.PositionBasedGivenDistBw2Points(AI_pathIDFrFindingPosBasedGivenDist, AI_StrtPosIDFrFindingPosBasedGivenDist, rem, AI_PlayerObj.bTraverseReverse, nInputFrAIPlayer);
            //Mid offset val
            AI_fDistBw2Points = Vector3.Distance(NeededPos[0], NeededPos[2]);
            AI_movingDirOfPlayer = new Vector3(NeededPos[2].x - NeededPos[1].x, NeededPos[2].y - NeededPos[1].y, NeededPos[2].z - NeededPos[1].z);
            AI_movingDirOfPlayer.Normalize();
            AI_crossProductVal = Vector3.Cross(Vector3.up, AI_movingDirOfPlayer);
            _prevOffsetLeft = NeededPos[1] + AI_crossProductVal * AI_offset_Laneoffset;
            _currOffsetRight = NeededPos[2] + AI_crossProductVal * AI_offset_Laneoffset;

            AI_movingDirOfPlayer = new Vector3(NeededPos[4].x - NeededPos[3].x, NeededPos[4].y - NeededPos[3].y, NeededPos[4].z - NeededPos[3].z);
            AI_movingDirOfPlayer.Normalize();
            AI_crossProductVal = Vector3.Cross(Vector3.up, AI_movingDirOfPlayer);
            _nextOffsetLeft = NeededPos[3] + AI_crossProductVal * AI_offset_Laneoffset;
            _nextToTarOffsetRight = NeededPos[4] + AI_crossProductVal * AI_offset_Laneoffset;

            AI_movingDirOfPlayer = new Vector3(NeededPos[0].x - NeededPos[2].x, NeededPos[0].y - NeededPos[2].y, NeededPos[0].z - NeededPos[2].z);
            AI_movingDirOfPlayer.Normalize();
            AI_crossProductVal = Vector3.Cross(Vector3.up, AI_movingDirOfPlayer);
            Vector3 endOffsetLeft = NeededPos[0] + AI_crossProductVal * AI_offset_Laneoffset;




            distBtwCurMid = Vector3.Distance(curpos, nextpos);
            distBtwNneFTarMid = Vector3.Distance(_currOffsetRight, _nextOffsetLeft);

            canvasX = distBtwCurMid * AI_fDistBw2Points / distBtwNneFTarMid;

            AI_animPointVec_Spline = pHero.MovingInBtwPathsUsingEqualDist(NeededPos[1], NeededPos[2], NeededPos[3], NeededPos[4], AI_fDistBw2Points);
            AI_PlayerCurPos = AI_animPointVec_Spline;


            AI_nextExpectedPos = pHero.MovingInBtwPathsUsingEqualDist(_prevOffsetLeft, _currOffsetRight, _nextOffsetLeft, _nextToTarOffsetRight, Vector3.Distance(endOffsetLeft, _currOffsetRight));
            AI_PlayerObj.fTotDistTraveled += Vector3.Distance(AI_Player.transform.position, AI_nextExpectedPos); ;
            fCurVelocity = Vector3.Distance(AI_Player.transform.position, AI_nextExpectedPos) / Time.deltaTime;
            AI_Player.transform.position = AI_nextExpectedPos;
            AI_PlayerObj.bMovingFinishdInPath = false;


        }
        else
        {


            distBtwCurMid = Vector3.Distance(curpos, nextpos);
            distBtwNneFTarMid = Vector3.Distance(_currOffsetRight, _nextOffsetLeft);

            // canvasX scales the distance by the ratio of the centre gap to the offset gap, so the
            // centre point and the lane point sit at the same fraction of their curves. For
            // example, a gap of 4 on the centre and 3 in the lane with 1.5 covered gives 2.
            canvasX = distBtwCurMid * AI_fDistBw2Points / distBtwNneFTarMid;

            AI_animPointVec_Spline = pHero.MovingInBtwPathsUsingEqualDist(prevpos, curpos, nextpos, endpos, canvasX);
            AI_PlayerCurPos = AI_animPointVec_Spline;


            AI_nextExpectedPos = pHero.MovingInBtwPathsUsingEqualDist(_prevOffsetLeft, _currOffsetRight, _nextOffsetLeft, _nextToTarOffsetRight, AI_fDistBw2Points);
            AI_PlayerObj.fTotDistTraveled += Vector3.Distance(AI_Player.transform.position, AI_nextExpectedPos); ;
            fCurVelocity = Vector3.Distance(AI_Player.transform.position, AI_nextExpectedPos) / Time.deltaTime;
            AI_Player.transform.position = AI_nextExpectedPos;
            // The robber faces 1.5 × the covered distance ahead on the offset curve. Past the
            // curve's end it faces a point on the next segment's offset curve.
            if (AI_fDistBw2Points + AI_fDistBw2Points / 2 < Vector3.Distance(_currOffsetRight, _nextOffsetLeft))
            {
                AI_Player.transform.LookAt(pHero.MovingInBtwPathsUsingEqualDist(_prevOffsetLeft, _currOffsetRight, _nextOffsetLeft, _nextToTarOffsetRight, AI_fDistBw2Points + AI_fDistBw2Points / 2));
            }
            else
            {
                float rem = AI_fDistBw2Points + AI_fDistBw2Points / 2 - Vector3.Distance(_currOffsetRight, _nextOffsetLeft);
                NeededPos = AI_PlayerObj.PositionBasedGivenDistBw2Points(AI_pathIDFrFindingPosBasedGivenDist, AI_StrtPosIDFrFindingPosBasedGivenDist, rem, AI_PlayerObj.bTraverseReverse, nInputFrAIPlayer);
                AI_movingDirOfPlayer = new Vector3(NeededPos[2].x - NeededPos[1].x, NeededPos[2].y - NeededPos[1].y, NeededPos[2].z - NeededPos[1].z);
                AI_movingDirOfPlayer.Normalize();
                AI_crossProductVal = Vector3.Cross(Vector3.up, AI_movingDirOfPlayer);
                _prevOffsetLeft = NeededPos[1] + AI_crossProductVal * AI_offset_Laneoffset;
                _currOffsetRight = NeededPos[2] + AI_crossProductVal * AI_offset_Laneoffset;

                AI_movingDirOfPlayer = new Vector3(NeededPos[4].x - NeededPos[3].x, NeededPos[4].y - NeededPos[3].y, NeededPos[4].z - NeededPos[3].z);
                AI_movingDirOfPlayer.Normalize();
                AI_crossProductVal = Vector3.Cross(Vector3.up, AI_movingDirOfPlayer);
                _nextOffsetLeft = NeededPos[3] + AI_crossProductVal * AI_offset_Laneoffset;
                _nextToTarOffsetRight = NeededPos[4] + AI_crossProductVal * AI_offset_Laneoffset;

                AI_movingDirOfPlayer = new Vector3(NeededPos[0].x - NeededPos[2].x, NeededPos[0].y - NeededPos[2].y, NeededPos[0].z - NeededPos[2].z);
                AI_movingDirOfPlayer.Normalize();
                AI_crossProductVal = Vector3.Cross(Vector3.up, AI_movingDirOfPlayer);
                AI_Player.transform.LookAt(pHero.MovingInBtwPathsUsingEqualDist(_prevOffsetLeft, _currOffsetRight, _nextOffsetLeft, _nextToTarOffsetRight, Vector3.Distance(_currOffsetRight, _nextOffsetLeft)));
            }
        }
        // Adds this step's target speed minus its measured centre-line speed.
        fAIavgSpdFluct += AI_PlayerObj.speed - Vector3.Distance(AI_PlayerprevPos, AI_PlayerCurPos) / Time.deltaTime;
        fAvgVelocity = fCurVelocity * 0.1f + fAvgVelocity * 0.9f;
        return false;
    }


   


}
