/*
 * A texture button drawn with Unity's immediate-mode GUI. It decides its own animation each frame
 * and takes touch input through checkBounce. Drawing through Draw runs three phases: a startup
 * animation chosen by type, then an idle animation repeated on a fixed cycle, plus a
 * squash-and-settle effect on press and on release. The timers and flags are shared across these
 * phases, and startUpAnimFinshed is the hand-off from startup to idle. Only the twelve-argument
 * constructor sets up that animation state. The Draw_Button family reads only position, size,
 * texture, enable and press state.
 */
using UnityEngine;

public class CALVILIO_Button
{
    /// <summary>
    /// Receives OnButtonClick when a press ends inside the button. It must be set through
    /// setListener before a press can end inside the bounds.
    /// </summary>
    private ButtonClickListner pButtonClickListner;

    private Texture pTexture;
    private int ID;
    /// <summary>
    /// Secondary number kept alongside ID and returned by getID_Index. This class never reads it.
    /// </summary>
    private int ID_index;
    private float X;
    private float Y;
    private float Width;
    private float Height;

    private bool isBtnDown;
    private bool isBtnUp;
    private bool isEnable;

    //for consitent button scaling based on screenwidth and height
    private bool isSameRatio;
    /// <summary>
    /// Used when isSameRatio is set. True (the default) keeps Width and derives the drawn height;
    /// false, set by setSameRatioBasedOnHeight, keeps Height and derives the drawn width.
    /// </summary>
    private bool isWidthBased;

    private float fRotationAngle;
    /// <summary>
    /// Pivot given as fractions of the box. For X=100, Width=50 and RotationPivot.x=0.5, the
    /// rotation centre's x is 125.
    /// </summary>
    private Vector2 RotationPivot;

    private int nStartupAnimationType;
    private float fStartUpAnimTotTime;
    private int nStaticAnimationType;
    private float fStaticAnimTotTime;
    /// <summary>
    /// Full length of one idle cycle: the animation time plus the rest gap after it. It is filled
    /// in by the first constructor.
    /// </summary>
    private float fStaticAnimGap;

    /// <summary>
    /// Elapsed time shared by the press wobble, the startup animation and the idle animation. Only
    /// one of them reads it at a time, and each resets it when it takes over.
    /// </summary>
    private float fAnimCurTime;
    /// <summary>
    /// Start of the current idle cycle. A value of -1 means the idle animation has not begun and is
    /// still waiting out the first gap after startup.
    /// </summary>
    private float fStaicAnimStartTime;
    /// <summary>
    /// Elapsed time for both the release wobble and the squash wobble at the end of a sliding
    /// startup animation. It advances by Time.deltaTime each time it is drawn.
    /// </summary>
    private float fEndAnimCurTime;
    private float fStartUpAnimStartTime;
    /// <summary>
    /// Recorded by startUpAnimFinshed. The idle phase measures its first wait from this moment.
    /// </summary>
    private float fStartUpAnimEndTime;

    private bool bStartupAnim;
    private bool bStaticAnim;
    /// <summary>
    /// Latches true once a sliding startup animation nears its rest position. From then on the
    /// squash wobble runs on fEndAnimCurTime.
    /// </summary>
    private bool bEndingAnimStart;

    /// <summary>
    /// Rectangle actually drawn on the last animated frame, including any scaling or squash.
    /// getCurrentDimension returns it.
    /// </summary>
    private Rect CurrentButtonDimensions;
    /// <summary>
    /// Set only by the first two constructors, and never changed afterwards.
    /// </summary>
    private Rect OriginalDimensions;

    /// <summary>
    /// Start and target arguments passed to Bounce_easeOut by the LEFT, RIGHT, UP and DOWN startup
    /// animations, and the rotation multiplier used by WOBBLE. They stay 0 until setAnimProperties
    /// or setAnimRotSpeed is called.
    /// </summary>
    private float fSrcPos;
    private float fTarPos;
    private float fRotSpd;

    /// <summary>
    /// Full constructor. It starts the startup phase at once, with its clock at the current
    /// Time.time, so the startup animation runs from construction unless ResetAnimationDatas is
    /// called later.
    /// </summary>
    public CALVILIO_Button(Rect buttonDimension, Texture img, int id, int index, bool bsameRatio, float rotAngle, Vector2 rotPivot, int startAnimType,
        float strtupAnimTotTime, int staticAnimType, float staticAnimTotTime, float gapBTWstaticAnim)
    {
        X = buttonDimension.x;
        Y = buttonDimension.y;
        Width = buttonDimension.width;
        Height = buttonDimension.height;
        OriginalDimensions = buttonDimension;
        CurrentButtonDimensions = buttonDimension;
        pTexture = img;
        ID = id;
        ID_index = index;
        isSameRatio = bsameRatio;
        isWidthBased = true;
        fRotationAngle = rotAngle;
        RotationPivot = rotPivot;

        nStartupAnimationType = startAnimType;
        fStartUpAnimTotTime = strtupAnimTotTime;

        nStaticAnimationType = staticAnimType;
        fStaticAnimTotTime = staticAnimTotTime;
        // Example: an idle animation of 1 second with a gap of 2 gives a cycle of 3 seconds, so
        // the idle effect replays every 3 seconds and rests for 2.
        fStaticAnimGap = fStaticAnimTotTime + gapBTWstaticAnim;

        //setting default
        isBtnDown = false;
        isBtnUp = false;
        isEnable = true;

        //setting anim
        fAnimCurTime = 0.0f;
        fStaicAnimStartTime = Time.time;

        bStartupAnim = true;
        fStartUpAnimStartTime = Time.time;

        bStaticAnim = false;

        bEndingAnimStart = false;
        fEndAnimCurTime = 0.0f;
    }

    /// <summary>
    /// Sets only id, position and size and leaves the texture null. Draw and every Draw_Button
    /// variant return at once until changeButtonTexture supplies one.
    /// </summary>
    public CALVILIO_Button(int id, float x, float y, float w, float h
    )
    {
        ID = id;
        X = x;
        Y = y;
        Width = w;
        Height = h;
        OriginalDimensions = CurrentButtonDimensions = new Rect(x, y, w, h);
        isBtnDown = false;
        isBtnUp = false;
        isEnable = true;
        pTexture = null;
    }

    /// <summary>
    /// Leaves OriginalDimensions and CurrentButtonDimensions at their default zero Rect, and all
    /// animation flags false.
    /// </summary>
    public CALVILIO_Button(Texture img, int id, float x, float y, float w, float h
    )
    {
        pTexture = img;
        ID = id;
        X = x;
        Y = y;
        Width = w;
        Height = h;
        isBtnDown = false;
        isEnable = true;
    }

    public CALVILIO_Button(Texture img, int id, int index, float x, float y, float w, float h
    )
    {
        pTexture = img;
        ID = id;
        X = x;
        Y = y;
        Width = w;
        Height = h;
        isBtnDown = false;
        isEnable = true;

        ID_index = index;
    }

    /// <summary>
    /// Without this call, pButtonClickListner stays null and checkBounce cannot report a click.
    /// </summary>
    public void setListener(ButtonClickListner listener)
    {
        pButtonClickListner = listener;
    }
    /// <summary>
    /// Returns the button to the start of its startup phase. It does not reset fRotationAngle, so
    /// an angle left by the WOBBLE idle animation stays until resetRotationAngle or setAngle_Pivot
    /// changes it.
    /// </summary>
    public void ResetAnimationDatas()
    {
        fAnimCurTime = 0.0f;
        fStaicAnimStartTime = Time.time;

        bStartupAnim = true;
        // The -1 sentinel makes drawButtonWithAnimtion start the startup clock on the first draw
        // after this call, not at the moment of the reset.
        fStartUpAnimStartTime = -1.0f;

        bStaticAnim = false;

        bEndingAnimStart = false;
        fEndAnimCurTime = 0.0f;

        isBtnDown = false;
        isBtnUp = false;

    }

    /// <summary>
    /// These values feed only the sliding startup animations and WOBBLE, so set them before the
    /// first Draw when one of those types is used.
    /// </summary>
    public void setAnimProperties(float srcPos, float tarPos, float rotSpd)
    {
        fSrcPos = srcPos;
        fTarPos = tarPos;
        fRotSpd = rotSpd;
    }

    /// <summary>
    /// Multiplier for a full turn in WOBBLE. A value of 1 eases through 360 degrees and 0.5 through
    /// 180.
    /// </summary>
    public void setAnimRotSpeed(float spd)
    {
        fRotSpd = spd;
    }

    public void resetRotationAngle()
    {
        fRotationAngle = 0.0f;
    }

    public void setSameRatioBasedOnHeight()
    {
        isWidthBased = false;
    }

 
    //********* all anim start *********//
    public void startUpAnimFinshed()
    {
        // Called from drawButtonWithAnimtion when a startup animation ends. It clears any press
        // state, so a press made during startup is dropped.
        bStartupAnim = false;
        bStaticAnim = true;

        bEndingAnimStart = false;
        fEndAnimCurTime = 0.0f;

        isBtnDown = false;
        isBtnUp = false;

        fStartUpAnimEndTime = Time.time;

        // For static type 0, the idle cycle starts now. Any other type gets -1 sentinels, so the
        // idle branch first waits fStaticAnimGap after fStartUpAnimEndTime, drawing the plain
        // texture meanwhile.
        if (nStaticAnimationType == 0)
        {
            fAnimCurTime = 0.0f;
            fStaicAnimStartTime = Time.time;

        }
        else
        {
            fAnimCurTime = -1.0f;
            fStaicAnimStartTime = -1.0f;
            
        }
    }

    /// <summary>
    /// Returns bStartupAnim as it is: true while the startup animation is still running, false once
    /// startUpAnimFinshed has run. getStartupAnimFinished returns the same value.
    /// </summary>
    public bool isStartupAnimFinished()
    {
        return bStartupAnim;
    }

    /// <summary>
    /// Chooses the box and the rotation, then hands the box to drawButtonWithAnimtion. It must be
    /// called from an OnGUI pass because it uses GUI and GUIUtility.
    /// </summary>
    public void Draw()
    {
        if (pTexture == null)
            return;

        // With isSameRatio set, the other side comes from reScaleX(Width) / reScaleY(Height) times
        // the kept side. The rotation pivot's y (or x) uses that derived side too, so the pivot
        // follows the box actually drawn.
        if (isSameRatio && fRotationAngle != 0.0f)
        {
            // The matrix is saved so the rotation added by RotateAroundPivot can be undone
            // afterwards. Without this, every later GUI draw in the pass would also be rotated.
            Matrix4x4 matrix = GUI.matrix;
            if (isWidthBased)
            {

                GUIUtility.RotateAroundPivot(fRotationAngle, new Vector2(X + Width * RotationPivot.x,
                    Y + CALVILIO_UIcommonFunc.reScaleX(Width) / CALVILIO_UIcommonFunc.reScaleY(Height) * Width * RotationPivot.y));

                drawButtonWithAnimtion(X, Y, Width, CALVILIO_UIcommonFunc.reScaleX(Width) / CALVILIO_UIcommonFunc.reScaleY(Height) * Width);
            }
            else
            {
                GUIUtility.RotateAroundPivot(fRotationAngle, new Vector2(X + CALVILIO_UIcommonFunc.reScaleX(Width) / CALVILIO_UIcommonFunc.reScaleY(Height) * Height * RotationPivot.x,
                    Y + Height * RotationPivot.y));

                drawButtonWithAnimtion(X, Y, CALVILIO_UIcommonFunc.reScaleX(Width) / CALVILIO_UIcommonFunc.reScaleY(Height) * Height, Height);
            }
            GUI.matrix = matrix;
        }
        else if (isSameRatio)
        {
            if (isWidthBased)
            {
                drawButtonWithAnimtion(X, Y, Width, CALVILIO_UIcommonFunc.reScaleX(Width) / CALVILIO_UIcommonFunc.reScaleY(Height) * Width);
            }
            else
            {
                drawButtonWithAnimtion(X, Y, CALVILIO_UIcommonFunc.reScaleX(Width) / CALVILIO_UIcommonFunc.reScaleY(Height) * Height, Height);
            }
        }
        else if (fRotationAngle != 0.0f)
        {
            Matrix4x4 matrix = GUI.matrix;
            // When fRotationAngle is non-zero the rotation is applied here, before drawing. The
            // WOBBLE idle animation sets that angle, so its turn shows through this branch from
            // the next Draw onward.
            GUIUtility.RotateAroundPivot(fRotationAngle, new Vector2(X + Width * RotationPivot.x, Y + Height * RotationPivot.y));
            drawButtonWithAnimtion(X, Y, Width, Height);
            GUI.matrix = matrix;
        }
        else
        {
            drawButtonWithAnimtion(X, Y, Width, Height);
        }
    }

    /// <summary>
    /// Draws one frame, chosen by priority: press wobble, then release wobble, then the startup
    /// animation, then the idle animation. Every branch writes the drawn rectangle into
    /// CurrentButtonDimensions except the plain NEW draws.
    /// </summary>
    private void drawButtonWithAnimtion(float x, float y, float w, float h)
    {
        float anscale = 1.0f;
        if (isBtnDown)
        {
            // Damped wobble: 10·sin(4πt)/e^t, which has a period of 0.5 s and shrinks over time.
            // At t=0 it is 0, and at t=0.125 it is 10/e^0.125, about 8.8 pixels.
            float fScale = 10.0f * Mathf.Sin(fAnimCurTime * 2.0f * Mathf.PI * 2.0f)
                               / Mathf.Exp(fAnimCurTime * 1.0f);

            fAnimCurTime += Time.deltaTime;

            // The w*0.5 terms cancel. The box is inset 5 pixels on each side plus half the wobble.
            // At t=0 and w=100, the drawn width is 90 and it starts 5 pixels in.
            CurrentButtonDimensions.x = x + w * 0.5f - w * 0.5f + fScale * 0.5f + 5.0f;
            CurrentButtonDimensions.y = y + h * 0.5f - h * 0.5f + fScale * 0.5f + 5.0f;
            CurrentButtonDimensions.width = w - fScale - 10.0f;
            CurrentButtonDimensions.height = h - fScale - 10.0f;
            GUI.DrawTexture(CurrentButtonDimensions, pTexture);
        }
        else if (isBtnUp)
        {
            // Same wobble as a press but without the fixed 5-pixel inset, so the button springs
            // back around its full size.
            float fScale = 10.0f * Mathf.Sin(fEndAnimCurTime * 2.0f * Mathf.PI * 2.0f) / Mathf.Exp(fEndAnimCurTime * 1.0f);
            fEndAnimCurTime += Time.deltaTime;

            CurrentButtonDimensions.x = x + w * 0.5f - w * 0.5f + fScale * 0.5f;
            CurrentButtonDimensions.y = y + h * 0.5f - h * 0.5f + fScale * 0.5f;
            CurrentButtonDimensions.width = w - fScale;
            CurrentButtonDimensions.height = h - fScale;
            GUI.DrawTexture(CurrentButtonDimensions, pTexture);
            // After 3 seconds of release time, the release effect stops and later frames fall
            // through to the startup or idle branch.
            if (fEndAnimCurTime > 3.0f)
            {
                isBtnUp = false;
                fEndAnimCurTime = 0.0f;
                fAnimCurTime = 0.0f;
            }
        }
        else if (bStartupAnim)
        {
            // Picks up the -1 sentinel left by ResetAnimationDatas and starts the startup clock on
            // this frame.
            if (fStartUpAnimStartTime == -1.0f)
                fStartUpAnimStartTime = Time.time;

            fAnimCurTime = Time.time - fStartUpAnimStartTime;
            switch (nStartupAnimationType)
            {
                // The texture is drawn at full size and the phase ends on the same frame.
                case (int)CALVILIO_Constants.BUTTON_STARTUP_ANIMATION.NEW:
                    {
                        GUI.DrawTexture(new Rect(x, y, w, h), pTexture);
                        startUpAnimFinshed();
                    }
                    break;
                case (int)CALVILIO_Constants.BUTTON_STARTUP_ANIMATION.BOUNCE:
                    {
                        if (fAnimCurTime < fStartUpAnimTotTime)
                        {
                            // The ease result is used as a scale factor about the box centre. With
                            // w=100 and anscale 0.5, x becomes x+25 and the width becomes 50.
                            anscale = CALVILIO_EaseFunction.Bounce_easeOut(fAnimCurTime, 0.0f, 1f, fStartUpAnimTotTime);
                        }
                        else
                        {
                            // Once time runs out, anscale stays 1.0 for this last frame, so the
                            // button is drawn at full size as the phase switches.
                            startUpAnimFinshed();
                        }

                        CurrentButtonDimensions.x = x + w * 0.5f - w * 0.5f * anscale;
                        CurrentButtonDimensions.y = y + h * 0.5f - h * 0.5f * anscale;
                        CurrentButtonDimensions.width = w * anscale;
                        CurrentButtonDimensions.height = h * anscale;
                        GUI.DrawTexture(CurrentButtonDimensions, pTexture);
                    }
                    break;
                case (int)CALVILIO_Constants.BUTTON_STARTUP_ANIMATION.LEFT:
                    {
                        float fScale = 0.0f;
                        float fPos = x;
                        if (fAnimCurTime < fStartUpAnimTotTime)
                        {
                            // Only the horizontal position is eased. When time runs out, fPos
                            // stays x and fScale stays 0, so the last frame is drawn at rest.
                            fPos = CALVILIO_EaseFunction.Bounce_easeOut(fAnimCurTime, fSrcPos, fTarPos, fStartUpAnimTotTime);
                            // When the eased x reaches 90% of the rest x, the squash wobble starts
                            // and keeps running until the startup time ends.
                            if (fPos >= x * 0.9f)
                            {
                                bEndingAnimStart = true;
                            }

                            // Squash with twice the press amplitude. At fEndAnimCurTime=0.125,
                            // fScale is about 17.6: the left edge moves right 8.8 while the right
                            // edge stays, and the height grows 8.8, 4.4 pixels past each of the
                            // top and bottom.
                            if (bEndingAnimStart)
                            {
                                fScale = 20.0f * Mathf.Sin(fEndAnimCurTime * 2.0f * Mathf.PI * 2.0f)
                                            / Mathf.Exp(fEndAnimCurTime * 1.0f);
                                fEndAnimCurTime += Time.deltaTime;
                            }
                        }
                        else
                        {
                            startUpAnimFinshed();
                        }

                        CurrentButtonDimensions.x = fPos + fScale * 0.5f;
                        CurrentButtonDimensions.y = y - fScale * 0.25f;
                        CurrentButtonDimensions.width = w - fScale * 0.5f;
                        CurrentButtonDimensions.height = h + fScale * 0.5f;
                        GUI.DrawTexture(CurrentButtonDimensions, pTexture);
                    }
                    break;
                case (int)CALVILIO_Constants.BUTTON_STARTUP_ANIMATION.RIGHT:
                    {
                        float fScale = 0.0f;
                        float fPos = x;
                        if (fAnimCurTime < fStartUpAnimTotTime)
                        {
                            fPos = CALVILIO_EaseFunction.Bounce_easeOut(fAnimCurTime, fSrcPos, fTarPos, fStartUpAnimTotTime);
                            // The same as LEFT, but arriving from the right. The squash starts
                            // once the eased x is within a quarter width of the rest x.
                            if (fPos <= (x + w / 4.0f))
                            {
                                bEndingAnimStart = true;
                            }
                            if (bEndingAnimStart)
                            {
                                fScale = 20.0f * Mathf.Sin(fEndAnimCurTime * 2.0f * Mathf.PI * 2.0f)
                                                / Mathf.Exp(fEndAnimCurTime * 1.0f);
                                fEndAnimCurTime += Time.deltaTime;
                            }
                        }
                        else
                        {
                            startUpAnimFinshed();
                        }

                        CurrentButtonDimensions.x = fPos + fScale * 0.5f;
                        CurrentButtonDimensions.y = y - fScale * 0.25f;
                        CurrentButtonDimensions.width = w - fScale * 0.5f;
                        CurrentButtonDimensions.height = h + fScale * 0.5f;
                        GUI.DrawTexture(CurrentButtonDimensions, pTexture);
                    }
                    break;
                case (int)CALVILIO_Constants.BUTTON_STARTUP_ANIMATION.UP:
                    {
                        float fScale = 0.0f;
                        float fPos = y;
                        if (fAnimCurTime < fStartUpAnimTotTime)
                        {
                            fPos = CALVILIO_EaseFunction.Bounce_easeOut(fAnimCurTime, fSrcPos, fTarPos, fStartUpAnimTotTime);
                            // Eases y instead of x. The squash starts once the eased y is no more
                            // than one height above the rest y.
                            if (fPos >= (y - h))
                            {
                                bEndingAnimStart = true;
                            }
                            if (bEndingAnimStart)
                            {
                                fScale = 20.0f * Mathf.Sin(fEndAnimCurTime * 2.0f * Mathf.PI * 2.0f)
                                            / Mathf.Exp(fEndAnimCurTime * 1.0f);
                                fEndAnimCurTime += Time.deltaTime;
                            }
                        }
                        else
                        {
                            startUpAnimFinshed();
                        }

                        CurrentButtonDimensions.x = x + fScale * 0.5f;
                        CurrentButtonDimensions.y = fPos - fScale * 0.25f;
                        CurrentButtonDimensions.width = w - fScale * 0.5f;
                        CurrentButtonDimensions.height = h + fScale * 0.5f;
                        GUI.DrawTexture(CurrentButtonDimensions, pTexture);
                    }
                    break;
                case (int)CALVILIO_Constants.BUTTON_STARTUP_ANIMATION.DOWN:
                    {
                        float fScale = 0.0f;
                        float fPos = y;
                        if (fAnimCurTime < fStartUpAnimTotTime)
                        {
                            fPos = CALVILIO_EaseFunction.Bounce_easeOut(fAnimCurTime, fSrcPos, fTarPos, fStartUpAnimTotTime);
                            // Eases y and starts the squash once the eased y is within a quarter
                            // height below the rest y.
                            if (fPos <= (y + h / 4.0f))
                            {
                                bEndingAnimStart = true;
                            }
                            if (bEndingAnimStart)
                            {
                                fScale = 20.0f * Mathf.Sin(fEndAnimCurTime * 2.0f * Mathf.PI * 2.0f)
                                            / Mathf.Exp(fEndAnimCurTime * 1.0f);
                                fEndAnimCurTime += Time.deltaTime;
                            }
                        }
                        else
                        {
                            startUpAnimFinshed();
                        }

                        CurrentButtonDimensions.x = x + fScale * 0.5f;
                        CurrentButtonDimensions.y = fPos - fScale * 0.25f;
                        CurrentButtonDimensions.width = w - fScale * 0.5f;
                        CurrentButtonDimensions.height = h + fScale * 0.5f;
                        GUI.DrawTexture(CurrentButtonDimensions, pTexture);
                    }
                    break;
            }
        }
        else if (bStaticAnim)
        {
            // A start time other than -1 means an idle cycle is active. A start time of -1 means
            // the idle phase is still in its first wait after startup.
            if (fStaicAnimStartTime != -1.0f)
            {
                switch (nStaticAnimationType)
                {
                    case (int)CALVILIO_Constants.BUTTON_STATIC_ANIMATION.NEW:
                        {
                            GUI.DrawTexture(new Rect(x, y, w, h), pTexture);
                        }
                        break;
                    case (int)CALVILIO_Constants.BUTTON_STATIC_ANIMATION.BOUNCE:
                        {
                            // The cycle restarts once a full fStaticAnimGap has passed since its
                            // start.
                            if (Time.time - fStaicAnimStartTime > fStaticAnimGap)
                            {
                                fAnimCurTime = 0.0f;
                                fStaicAnimStartTime = Time.time;
                            }

                            // fAnimCurTime is updated after the ease call, so each frame eases
                            // with the previous frame's elapsed time. Once the animation time
                            // passes, anscale stays 1.0 until the next cycle.
                            if (fAnimCurTime < fStaticAnimTotTime)
                            {
                                anscale = CALVILIO_EaseFunction.Bounce_easeOut(fAnimCurTime, 0.0f, 1f, fStaticAnimTotTime);
                                fAnimCurTime = Time.time - fStaicAnimStartTime;
                            }

                            CurrentButtonDimensions.x = x + w * 0.5f - w * 0.5f * anscale;
                            CurrentButtonDimensions.y = y + h * 0.5f - h * 0.5f * anscale;
                            CurrentButtonDimensions.width = w * anscale;
                            CurrentButtonDimensions.height = h * anscale;
                            GUI.DrawTexture(CurrentButtonDimensions, pTexture);
                        }
                        break;
                    case (int)CALVILIO_Constants.BUTTON_STATIC_ANIMATION.CUSTOM_BOUNCE:
                        {
                            // Here the result is added in pixels to both width and height, centred
                            // on the box, and it runs through the whole cycle with no
                            // animation-time cut-off.
                            anscale = CALVILIO_EaseFunction.customeBounce(fAnimCurTime, 8.0f, 2.0f, 1.0f);
                            fAnimCurTime = Time.time - fStaicAnimStartTime;

                            if (Time.time - fStaicAnimStartTime > fStaticAnimGap)
                            {
                                fAnimCurTime = 0.0f;
                                fStaicAnimStartTime = Time.time;
                            }

                            CurrentButtonDimensions.x = x + w * 0.5f - w * 0.5f - anscale * 0.5f;
                            CurrentButtonDimensions.y = y + h * 0.5f - h * 0.5f - anscale * 0.5f;
                            CurrentButtonDimensions.width = w + anscale;
                            CurrentButtonDimensions.height = h + anscale;
                            GUI.DrawTexture(CurrentButtonDimensions, pTexture);
                        }
                        break;
                    case (int)CALVILIO_Constants.BUTTON_STATIC_ANIMATION.WOBBLE:
                        {
                            if (Time.time - fStaicAnimStartTime > fStaticAnimGap)
                            {
                                fAnimCurTime = 0.0f;
                                fStaicAnimStartTime = Time.time;
                            }

                            // Zero is written first so the angle rests at 0 between wobbles. Draw
                            // then skips its rotation branch while the button rests.
                            fRotationAngle = 0.0f;
                            if (fAnimCurTime < fStaticAnimTotTime)
                            {
                                // Eases the angle from 0 through 360·fRotSpd degrees over the
                                // animation time. The box drawn here is unrotated, and the angle
                                // takes effect in Draw on the next call.
                                fRotationAngle = CALVILIO_EaseFunction.Cubic_easeInOut(fAnimCurTime, 0.0f, 360.0f * fRotSpd, fStaticAnimTotTime);
                                fAnimCurTime = Time.time - fStaicAnimStartTime;
                            }
                            CurrentButtonDimensions.x = x;
                            CurrentButtonDimensions.y = y;
                            CurrentButtonDimensions.width = w;
                            CurrentButtonDimensions.height = h;
                            GUI.DrawTexture(CurrentButtonDimensions, pTexture);
                        }
                        break;
                }
            }
            else if (fStaicAnimStartTime == -1.0f)
            {
                // After the first gap since startup ended, the idle cycle begins. Nothing is drawn
                // on that single frame, and the plain texture is drawn on every frame before it.
                if (Time.time - fStartUpAnimEndTime > fStaticAnimGap)
                {
                    fStaicAnimStartTime = Time.time;
                    fAnimCurTime = 0.0f;
                }
                else
                {
                    GUI.DrawTexture(new Rect(x, y, w, h), pTexture);
                }
            }
        }
        else
        {
            // Reached when the button is neither pressed, releasing, starting up nor idling. This
            // is the case for buttons built with the shorter constructors, and nothing is drawn
            // then.
            Debug.Log("else part ");
        }
    }

    /// <summary>
    /// Feeds one touch event to the button. Only Began and Ended change state; every other phase
    /// falls through with no effect. Bounds are inclusive on all four edges and use X, Y, Width and
    /// Height, not the derived height used when isSameRatio is set.
    /// </summary>
    public void checkBounce(float TouchX, float TouchY, TouchPhase touchPhase)
    {
        // CALVILIO_Constants.isButtonClicked is shared by all buttons. While one button holds a
        // press, the other buttons see the flag, clear it and ignore the event. This keeps two
        // buttons from taking the same touch.
        if (CALVILIO_Constants.isButtonClicked && isBtnDown == false)
        {
            CALVILIO_Constants.isButtonClicked = false;
            return;
        }

        if (isBtnDown && touchPhase == TouchPhase.Ended)
        {
            // The click fires only if the touch ends inside the bounds. A press released outside
            // still ends and plays the release animation without a click.
            if (isEnable && 
                (TouchX >= X && TouchX <= X + Width) && (TouchY >= Y && TouchY <= Y + Height))
                pButtonClickListner.OnButtonClick(this);

            // Switching from pressed to releasing hands drawButtonWithAnimtion to the release
            // wobble. Clearing the shared flag lets other buttons accept touches again.
            isBtnDown = false;
            isBtnUp = true;
            CALVILIO_Constants.isButtonClicked = false;
        }

        else if (touchPhase == TouchPhase.Began && isEnable &&
            (TouchX >= X && TouchX <= X + Width) && (TouchY >= Y && TouchY <= Y + Height))
        {
            // Both wobble timers restart so the press animation begins from zero size change.
            isBtnDown = true;
            fEndAnimCurTime = 0.0f;
            fAnimCurTime = 0.0f;
            CALVILIO_Constants.isButtonClicked = true;
        }
    }

    //***** setter and getter funcs *****
    public int getID()
    {
        return ID;
    }

    /// <summary>
    /// Returns the index given to a constructor. Constructors that take no index leave it at 0.
    /// </summary>
    public int getID_Index()
    {
        return ID_index;
    }

    public float getX()
    {
        return X;
    }

    public float getY()
    {
        return Y;
    }

    public float getWidth()
    {
        return Width;
    }

    public float getHeight()
    {
        return Height;
    }

    public Rect getOriginalDimension()
    {
        return OriginalDimensions;
    }

    /// <summary>
    /// Holds the last animated rectangle. It moves with every animated draw and changes through
    /// setX, setY, setWidth and setHeight.
    /// </summary>
    public Rect getCurrentDimension()
    {
        return CurrentButtonDimensions;
    }

    /// <summary>
    /// Unlike setX, setY, setWidth and setHeight, this leaves CurrentButtonDimensions unchanged
    /// until the next animated draw rewrites it.
    /// </summary>
    public void setDimensions(float x, float y, float w, float h)
    {
        X = x;
        Y = y;
        Width = w;
        Height = h;
    }

    public void changeButtonTexture(Texture img)
    {
        pTexture = img;
    }

    public void setEnable(bool isEnable)
    {
        this.isEnable = isEnable;
    }

    /// <summary>
    /// Each of these single setters updates both the logical value and the matching field of
    /// CurrentButtonDimensions.
    /// </summary>
    public void setX(float x)
    {
        X = x;
        CurrentButtonDimensions.x = x;
    }

    public void setY(float y)
    {
        Y = y;
        CurrentButtonDimensions.y = y;
    }

    public void setWidth(float w)
    {
        Width = w;
        CurrentButtonDimensions.width = w;
    }

    public void setHeight(float h)
    {
        Height = h;
        CurrentButtonDimensions.height = h;
    }

    public void setAngle_Pivot(float ang, Vector2 pivot)
    {
        fRotationAngle = ang;
        RotationPivot = pivot;
    }

    public bool getStartupAnimFinished()
    {
        return bStartupAnim;
    }

    //***** Drawing funcs begin *****
    //draws from the top left corner
    public void Draw_Button()
    {
        if (pTexture == null)
            return;

        // An enabled button draws inset by 5 pixels on each side while pressed. A disabled button
        // draws at full size at 60% alpha, ignoring press state.
        if (isEnable)
        {
            if (isBtnDown)
            {
                GUI.DrawTexture(new Rect(X + 5f, Y + 5f, Width - 10f, Height - 10f), pTexture);
            }
            else
            {
                GUI.DrawTexture(new Rect(X, Y, Width, Height), pTexture);
            }
        }
        else
        {
            // GUI.color is afterwards set to opaque white rather than restored to its earlier
            // value.
            GUI.color = new Color(1, 1, 1, 0.6f);
            GUI.DrawTexture(new Rect(X, Y, Width, Height), pTexture);
            GUI.color = new Color(1, 1, 1, 1);
        }
    }

    /// <summary>
    /// The same as Draw_Button, but rotated by fRotationAngle around RotationPivot. The saved
    /// GUI.matrix is restored afterwards, so the rotation does not carry over.
    /// </summary>
    public void Draw_ButtonModify()
    {
        if (pTexture == null)
            return;

        Matrix4x4 matrix = GUI.matrix;
        GUIUtility.RotateAroundPivot(fRotationAngle, new Vector2(X + Width * RotationPivot.x, Y + Height * RotationPivot.y));

        if (isEnable)
        {
            if (isBtnDown)
            {
                GUI.DrawTexture(new Rect(X + 5f, Y + 5f, Width - 10f, Height - 10f), pTexture);
            }
            else
            {
                GUI.DrawTexture(new Rect(X, Y, Width, Height), pTexture);
            }
        }
        else
        {
            GUI.color = new Color(1, 1, 1, 0.6f);
            GUI.DrawTexture(new Rect(X, Y, Width, Height), pTexture);
            GUI.color = new Color(1, 1, 1, 1);
        }
        GUI.matrix = matrix;
    }

    /// <summary>
    /// Keeps Width and derives the height from reScaleX(Width) / reScaleY(Height). Unlike
    /// Draw_Button, it ignores isEnable.
    /// </summary>
    public void Draw_Button_CenterPoint()
    {
        if (pTexture == null)
            return;

        if (isBtnDown)
        {
            // The pressed look subtracts 10 pixels from the derived height, the same inset
            // Draw_Button applies to Height.
            GUI.DrawTexture(new Rect(
                X + 5f, Y + 5f, Width - 10f, CALVILIO_UIcommonFunc.reScaleX(Width) / CALVILIO_UIcommonFunc.reScaleY(Height) * Width - 10f), pTexture);
        }
        else
        {
            GUI.DrawTexture(new Rect(X, Y, Width, CALVILIO_UIcommonFunc.reScaleX(Width) / CALVILIO_UIcommonFunc.reScaleY(Height) * Width), pTexture);
        }
    }

    /// <summary>
    /// Uses the angle and pivot passed in and ignores fRotationAngle and RotationPivot. It also
    /// ignores isEnable.
    /// </summary>
    public void Draw_Button_RotateByAngle(float angle, Vector2 pivot)
    {
        if (pTexture == null)
            return;

        GUIUtility.RotateAroundPivot(angle, new Vector2(X + Width * pivot.x, Y + Height * pivot.y));
        if (isBtnDown)
        {
            GUI.DrawTexture(new Rect(X + 5f, Y + 5f, Width - 10f, Height - 10f), pTexture);
        }
        else
        {
            GUI.DrawTexture(new Rect(X, Y, Width, Height), pTexture);
        }
        // GUI.matrix is set to identity rather than restored, so any matrix the caller set before
        // this call no longer applies to later GUI drawing in the pass.
        GUI.matrix = Matrix4x4.identity;
    }
}
