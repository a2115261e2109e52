/*
 * Tracks the hero's feet and head heights as its animator moves through running, jumping and
 * sliding, and ends kicked and thrown object states once a fixed time has passed. Start finds the
 * hero by the "Player" tag and caches its Animator. FixedUpdate recomputes the height step sizes
 * and clears the kick and throw flags when their timers run out. Update moves feetPos and HeadPos
 * each frame and pushes nHeroAnimState into the animator's "AnimState" parameter. Animation events
 * call EndOfAnimCheck with a code that resets input, switches state or starts a level-up. Most
 * state is public static, so it is shared across instances and reachable from any script.
 */
using UnityEngine;
using System.Linq;

public class CALVILIO_AnimStatesCntrler : MonoBehaviour
{
    public static float fKickAnimFulLen = 0.92f;
    public static float fkickAnimHitLen = 0.72f;
    /// <summary>
    /// Seconds after which FixedUpdate ends a kicked object's flight or move and a throw's state.
    /// </summary>
    public static float fKickThrowObjDuration = 1.0f;

    public static  Animator HeroAnimator;
    public static  float   feetPos, HeadPos;
    /// <summary>
    /// Written to the animator's "AnimState" parameter every Update, even while paused or after
    /// game over.
    /// </summary>
    public static  int     nHeroAnimState;
    private  float   fRunnigFeetPos;
    private  float   fRunningHeadPos;

    private  float   fJumpFeetPos;
    private  float   fSlideFeetPos, fSlideHeadpos;

    /// <summary>
    /// Normalized-time spans; half of each is where a jump turns from rising to falling and a slide
    /// from lowering the head to raising it.
    /// </summary>
    private  float   fJumpNormalizeTime, fSlideNormalizeTime;
    private  float   fAnimNormStrtTime;

    public static float   fjmpFeetPosFrPit;

    private float fJumpIncreseFactor;
    private float fslideIncreseFactor;

    /// <summary>
    /// Set once a jump or slide has latched its start time into fAnimNormStrtTime; within this
    /// class only Start clears it.
    /// </summary>
    public static bool bAnimstrtNorTime;

    public static int nGameOverAnimFinshd;
    public static float fkickEnableAnimatorSpd;

    /// <summary>
    /// Seconds since level load, compared in FixedUpdate against fKickThrowObjDuration; this class
    /// never sets them.
    /// </summary>
    public static double objFlyTrueTime;
    public static double objMovTrueTime;
    public static double dThrowObjTrueTime;
    public static double dThrowObjMovTrueTime;

    CALVILIO_Hero pHero;

    void Start()
    {
        pHero = GameObject.FindGameObjectWithTag("Player").GetComponent<CALVILIO_Hero>();
        HeroAnimator = pHero.player.GetComponent<Animator>();

        fjmpFeetPosFrPit = ((pHero.player.transform.position.y));
        fJumpNormalizeTime = 0.464f;
        fSlideNormalizeTime = 0.526f;
        // Step per 1/60 s (Update scales it by the frame's time) so a jump covers the hero's height
        // over half the jump's normalized length. Example: y 0, height 2 gives (2 / 0.232) / 100, about 0.086.
        fJumpIncreseFactor = ((pHero.player.transform.position.y + CALVILIO_Constants.HeroHeight) / (fJumpNormalizeTime / 2.0f)) / (100);
        // A quarter of the hero's height over half the slide length; with y 0 and height 2 this
        // gives (0.5 / 0.263) / 100, about 0.019.
        fslideIncreseFactor = (((pHero.player.transform.position.y + (CALVILIO_Constants.HeroHeight / 4.0f)) / (fSlideNormalizeTime / 2.0f)) / (100));

        // Default start time, used until a jump or slide latches the real one.
        fAnimNormStrtTime = 0.3f;
        bAnimstrtNorTime = false;
        nGameOverAnimFinshd = 0;

    }
    void FixedUpdate()
    {
        // Recomputed every physics step so the step sizes follow the player's current height; a
        // higher y gives larger steps.
        fJumpIncreseFactor = ((pHero.player.transform.position.y + CALVILIO_Constants.HeroHeight) / (fJumpNormalizeTime / 2.0f)) / (100);
        fslideIncreseFactor = (((pHero.player.transform.position.y + (CALVILIO_Constants.HeroHeight / 4.0f)) / (fSlideNormalizeTime / 2.0f)) / (100));

        // When the timer runs out, the kicked object's Rigidbody is made kinematic with rotation
        // frozen so it stops, and a new kick move is allowed; the else-if handles flight before
        // moving.
        if (CALVILIO_Hero.bkickObjFly == true && Time.timeSinceLevelLoad - objFlyTrueTime > fKickThrowObjDuration)
        {
            // -1 means there is no kicked object; otherwise the ID is used as an index into
            // dynObjList, so it must be in range.
            if (CALVILIO_Objects.kickObj_InstanceID != -1)
            {
                if (CALVILIO_ObjPlacing.dynObjList.ElementAt(CALVILIO_Objects.kickObj_InstanceID).GetComponent<Rigidbody>() != null)
                {
                    CALVILIO_ObjPlacing.dynObjList.ElementAt(CALVILIO_Objects.kickObj_InstanceID).GetComponent<Rigidbody>().isKinematic = true;
                    CALVILIO_ObjPlacing.dynObjList.ElementAt(CALVILIO_Objects.kickObj_InstanceID).GetComponent<Rigidbody>().freezeRotation = true;
                }
            }

            CALVILIO_Hero.bkickObjFly  = false;
            CALVILIO_Hero.bKickobjCanMove = true;
        }
        else if (CALVILIO_Hero.bKickObjMoving == true && Time.timeSinceLevelLoad - objMovTrueTime > fKickThrowObjDuration)
        {
            if (CALVILIO_Objects.kickObj_InstanceID != -1)
            {
                if (CALVILIO_ObjPlacing.dynObjList.ElementAt(CALVILIO_Objects.kickObj_InstanceID).GetComponent<Rigidbody>() != null)
                {
                    CALVILIO_ObjPlacing.dynObjList.ElementAt(CALVILIO_Objects.kickObj_InstanceID).GetComponent<Rigidbody>().isKinematic = true;
                    CALVILIO_ObjPlacing.dynObjList.ElementAt(CALVILIO_Objects.kickObj_InstanceID).GetComponent<Rigidbody>().freezeRotation = true;
                }
            }
            CALVILIO_Hero.bKickObjMoving = false;
            CALVILIO_Hero.bKickobjCanMove = true;
        }

        // A moving throw is finished first; only when it is not moving does the throw window close
        // and reset the picked ID and placed position.
        if (CALVILIO_Hero.bThrowObjMoving == true && Time.timeSinceLevelLoad - dThrowObjMovTrueTime > fKickThrowObjDuration)
        {
            CALVILIO_Hero.bThrowObjMoving = false;
        }
        else if (CALVILIO_Hero.bPickdObjCanThrow == true && Time.timeSinceLevelLoad - dThrowObjTrueTime > fKickThrowObjDuration)
        {
            CALVILIO_Hero.bPickdObjCanThrow = false;
            CALVILIO_Objects.PickedObj_InstanceID = -1;
            CALVILIO_Objects.ThrowObj_Placed_Pos  = Vector3.zero;
        }

    }

    void Update()
    {
        // Height tracking stops while the game is over or paused, but AnimState below is still
        // updated.
        if (CALVILIO_Hero.bGameOver == false && !CALVILIO_Hero.bPauseButton)
        {
            // While running, feet and head rest on the player's current y, which also resets the
            // jump baseline.
            if (HeroAnimator.GetCurrentAnimatorStateInfo(0).IsName("Running"))
            {
                feetPos = pHero.player.transform.position.y;
                HeadPos = pHero.player.transform.position.y + CALVILIO_Constants.HeroHeight;
                fjmpFeetPosFrPit = pHero.player.transform.position.y;
            }
            else if (HeroAnimator.GetCurrentAnimatorStateInfo(0).IsName("Jump") && !HeroAnimator.IsInTransition(0))
            {
                // Latches the normalized time at entry so the split is relative to it; entering at
                // 0.3 means rising until 0.532.
                if (!bAnimstrtNorTime)
                {
                    fAnimNormStrtTime = HeroAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime;
                    bAnimstrtNorTime = true;
                }
                // During a jump fjmpFeetPosFrPit reports head height, not feet.
                fjmpFeetPosFrPit = pHero.player.transform.position.y + CALVILIO_Constants.HeroHeight;
                // Rises for the first half of the jump and falls after it; the fall step is 1.5
                // times the rise step, both per 1/60 s.
                if (HeroAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime <= (fAnimNormStrtTime + (fJumpNormalizeTime / 2)))
                {
                    // With a factor of 0.086 at 60 fps, this raises the feet by about 0.344 each
                    // frame; the fall below is about 0.516 each frame.
                    feetPos  += fJumpIncreseFactor * 4 * Time.deltaTime * 60f;
                    HeadPos += fJumpIncreseFactor * 4 * Time.deltaTime * 60f;
                }
                else
                {
                    feetPos -= fJumpIncreseFactor * 6 * Time.deltaTime * 60f; ;
                    HeadPos -= fJumpIncreseFactor * 6 * Time.deltaTime * 60f;
                }

            }
            else if (HeroAnimator.GetCurrentAnimatorStateInfo(0).IsName("Sliding"))
            {
                if (!bAnimstrtNorTime)
                {
                    fAnimNormStrtTime = HeroAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime;
                    bAnimstrtNorTime = true;
                }

                // The feet stay on the ground during a slide; only the head moves.
                feetPos = pHero.player.transform.position.y;
                fjmpFeetPosFrPit = pHero.player.transform.position.y;
                // In the first half the head is capped at standing height and then lowered 5
                // steps; in the second half it rises 6 steps and is capped afterward. There is no
                // lower bound.
                if (HeroAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime <= (fAnimNormStrtTime + (fSlideNormalizeTime / 2)))
                {
                    if (HeadPos >= (pHero.player.transform.position.y + CALVILIO_Constants.HeroHeight))
                    {
                        HeadPos =  pHero.player.transform.position.y + CALVILIO_Constants.HeroHeight;
                    }
                    HeadPos  -= fslideIncreseFactor * 5 * Time.deltaTime * 60f;
                }
                else
                {
                    HeadPos  += fslideIncreseFactor * 6 * Time.deltaTime * 60f;
                    if (HeadPos >= (pHero.player.transform.position.y + CALVILIO_Constants.HeroHeight))
                    {
                        HeadPos =  pHero.player.transform.position.y + CALVILIO_Constants.HeroHeight;
                    }
                }
            }
        }

        HeroAnimator.SetInteger("AnimState", nHeroAnimState);
    }

    // This function is called in AnimationEvents window of an animation.
    public void EndOfAnimCheck(int val)
    {
        // Code 1 marks the game-over animation as finished.
        if (val == 1)
        {
            nGameOverAnimFinshd = val;
        }
        else if (val == 2)
        {
            // Code 2 clears input; screen mode 0 forces Idle and state 0, otherwise state 1 unless
            // the game is over.
            CALVILIO_Hero.nUserInput = 0;
            if (CALVILIO_GameView.nScreenMode == 0)
            {

                HeroAnimator.Play("Idle", 0);
                nHeroAnimState = 0;
            }
            else if (CALVILIO_Hero.bGameOver == false)
            {
                nHeroAnimState = 1;
            }
        }
        else if (val == 3) // end of (Hit) animation
        {
            // The picked object is thrown before the picked flag and input are cleared.
            pHero.Throw_pickedObjects();
            CALVILIO_Hero.bThrwObjPicked = false;
            CALVILIO_Hero.nUserInput = 0;
            if (CALVILIO_GameView.nScreenMode == 0)
            {

                HeroAnimator.Play("Idle", 0);
                nHeroAnimState = 0;
                Debug.Log(" idle aniam " );
            }
            else if (CALVILIO_Hero.bGameOver == false)
            {
                nHeroAnimState = 1;
            }
        }
        else if (val == 5)
        {
            // Code 5 sets state 18 and new hero and AI speeds, plays sound 5, then starts the
            // level-up.
            nHeroAnimState = 18;
            pHero.PlayerObj.speed = 2.0f;
            CALVILIO_AIPlayer.AI_PlayerObj.speed = 2.85f;
            pHero.playSound(5, 0.1f, false);
            pHero.Game_LevelUp();

        }
        else if (val == 49)
        {
            // Code 49 switches to RunBlend directly without changing nHeroAnimState. Codes other
            // than those listed are ignored.
            HeroAnimator.Play("RunBlend", 0);
        }
        else if (val == 50)
        {
            pHero.playSound(27, 1, false);
        }

    }



}
