using UnityEngine;


// Types of easing functions
public enum eEaseFunction
{
    /// Linear easing
    Linear,/// Cubic easeIn
    Cubic_in,/// Cubic easeOut
    Cubic_out,/// Cubic easeInOut
    Cubic_inOut,/** Expo-step easeIn */
    Expo_in,/// Expo-step easeOut
    Expo_out,/// Expo-step easeInOut
    Expo_inOut,/// Circular easeIn
    Circle_in,/// Circular easeOut
    Circle_out,/// Circular easeInOut
    Circle_inOut,/// Quadratic easeIn
    Quad_in,/// Quadratic easeOut
    Quad_out,/// Quadratic easeInOut
    Quad_inOut,/// Bouncy easeIn
    Bounce_in,/// Bouncy easeOut
    Bounce_out,/// Bouncy easeInOut
    Bounce_inOut,/// Elastic easeIn
    Elastic_in,/// Elastic easeOut
    Elastic_out,/// Elastic easeInOut
    Elastic_inOut,/// Quartic easeIn
    Quart_in,/// Quartic easeOut
    Quart_out,/// Quartic easeInOut
    Quart_inOut,/// Quintic easeIn
    Quint_in,/// Quintic easeOut
    Quint_out,/// Quintic easeInOut
    Quint_inOut,/// Sinusoidal easeIn
    Sine_in,/// Sinusoidal easeOut
    Sine_out,/// Sinusoidal easeInOut
    Sine_inOut,/// Back easing in - backing up then going
    Back_easeIn,/// Back easing out - coming out to
    Back_easeOut,/// Back easing in/out - backing up then going
    /// <summary>
    /// Members are matched by their int value, so new curve styles should be appended at the end to
    /// keep the numbers already stored or passed by callers.
    /// </summary>
    Back_easeInOut,
    
};


//////////////////////===Motion Tween Animator=====/////////////
/// This script generates tween animation as a fucntion of time if provided with source destination in timer function(time function)
/// Provides Different kind of tween animations eg EaseInOut(9 varities), elastic, Back, sinusoidal, bouncyanimations etc.
////////////////////////////////////////////////////////////////////////////////////////
public class CALVILIO_Animator
{
  //===Private section of class serves only this class for computation===///
    float fAnimStartTime = 0.0f;//variable to maintain animation time
    float fAnimCurTime   = 0.0f;//variable to maintain animation time
    float fEndAnimCurTime   = 0.0f;//variable to maintain animation time
    bool  bEndingAnimStart = false;//boolean to start ending animation
    bool  bAnimFinished = false;//boolean to maintain start of animation
    bool  isReverse     = false;
   //====================END OF PRIVATE SECTION==================================//
  //////////////////////////////////////////////////////////////////////////////////
   //=====PUBLIC SECTION CAN BE ACCESSED BY OTHER FUNCTIONS///////////////////////////

    //----Function to initialize all class variables before starting an animation-----///
    public void resetAllValues()
    {
       fAnimCurTime      = 0.0f;//variable to maintain animation time
       fEndAnimCurTime   = 0.0f;//variable to maintain animation time
       // Elapsed time is measured from Time.time at this call. Call this immediately before the
       // first frame of an animation, or the first sample starts part-way through the curve.
       fAnimStartTime    = Time.time;//variable to maintain animation time
       bEndingAnimStart  = false;//boolean to start ending animation
       bAnimFinished     = false;//boolean to maintain start of animation
       isReverse         = false;
    }
  //Function to know state if animation  has finished?//
    public bool isAnimFinished()
    {
       return bAnimFinished;
    }
   //Function to reset animation finished flag to false//
    public void setAnimFinished(bool flag)
    {
       bAnimFinished = flag;
    }
    /// <summary>
    /// The direction flag is read at every easeFunctions call, so flipping it mid-run jumps the
    /// value to the mirrored point on the curve. resetAllValues clears it back to forward.
    /// </summary>
    public void setIsReverse(bool flag)
    {
        isReverse = flag;
    }
    public bool getIsReverse()
    {
        return isReverse;
    }

    /// This function is used to generate an tween animation as a fucntion of time if provided with the initial values (strt), 
    ///final values(end), total animation duration(fTotDuration) and easing type
    public float easeFunctions(float strt, float end, float fTotDuration, int EaseType)
    {
        
        float calcValue = end;
        // Reversing swaps the roles of strt and end for every curve below, so a reversed run plays
        // the same curve shape from end back to strt. It does not mirror the curve in time.
        if (isReverse) calcValue = strt;
        // Once elapsed time passes fTotDuration, the switch is skipped and calcValue keeps its
        // default: end, or strt when reversed. So the final frame snaps exactly to the target even
        // if the curve never reached it.
        if (fAnimCurTime <= fTotDuration)//Element positions are between srcY and originalRect.y till the total duration in seconds is less than or equal to bTotDuration value//
        {
            switch (EaseType)
            {
                    case (int)eEaseFunction.Back_easeOut:
                        if (!isReverse)calcValue  =  CALVILIO_EaseFunction.Back_easeOut(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Back_easeOut(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Back_easeIn:
                        if (!isReverse)calcValue = CALVILIO_EaseFunction.Back_easeIn(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Back_easeIn(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Back_easeInOut:
                        if (!isReverse)calcValue = CALVILIO_EaseFunction.Back_easeInOut(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Back_easeInOut(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    ///Use following functions if developer knows to use tween animations and set parameter accordingly///
                    case (int)eEaseFunction.Cubic_out: 
                         if (!isReverse)calcValue = CALVILIO_EaseFunction.Cubic_easeOut(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Cubic_easeOut(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Cubic_in:
                        if (!isReverse)calcValue = CALVILIO_EaseFunction.Cubic_easeIn(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Cubic_easeIn(fAnimCurTime,end,  strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Cubic_inOut:
                        if (!isReverse)calcValue = CALVILIO_EaseFunction.Cubic_easeInOut(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Cubic_easeInOut(fAnimCurTime, end, strt , fTotDuration);
                        break;
                    case (int)eEaseFunction.Bounce_out:
                        if (!isReverse)calcValue = CALVILIO_EaseFunction.Bounce_easeOut(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Bounce_easeOut(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Bounce_in:
                        if (!isReverse)calcValue = CALVILIO_EaseFunction.Bounce_easeIn(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Bounce_easeIn(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Bounce_inOut:
                        if (!isReverse)calcValue = CALVILIO_EaseFunction.Bounce_easeInOut(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Bounce_easeInOut(fAnimCurTime,end,  strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Quad_in:
                        if (!isReverse)calcValue = CALVILIO_EaseFunction.Quad_easeIn(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Quad_easeIn(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Quad_out:
                        if (!isReverse)calcValue = CALVILIO_EaseFunction.Quad_easeOut(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Quad_easeOut(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Quad_inOut:
                        if (!isReverse)calcValue = CALVILIO_EaseFunction.Quad_easeInOut(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Quad_easeInOut(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Elastic_in:
                        if (!isReverse)calcValue = CALVILIO_EaseFunction.Elastic_easeIn(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Elastic_easeIn(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Elastic_out:
                        if (!isReverse)calcValue = CALVILIO_EaseFunction.Elastic_easeOut(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Elastic_easeOut(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Elastic_inOut:
                        if (!isReverse)calcValue = CALVILIO_EaseFunction.Elastic_easeInOut(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Elastic_easeInOut(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Expo_in:
                         if (!isReverse)calcValue= CALVILIO_EaseFunction.Expo_easeIn(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Expo_easeIn(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Expo_out:
                        if (!isReverse)calcValue = CALVILIO_EaseFunction.Expo_easeOut(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Expo_easeOut(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Expo_inOut:
                        if (!isReverse)calcValue = CALVILIO_EaseFunction.Expo_easeInOut(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Expo_easeInOut(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Circle_in:
                        if (!isReverse)calcValue = CALVILIO_EaseFunction.Circle_easeIn(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Circle_easeIn(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Circle_out:
                         if (!isReverse)calcValue = CALVILIO_EaseFunction.Circle_easeOut(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Circle_easeOut(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Circle_inOut:
                        if (!isReverse)calcValue = CALVILIO_EaseFunction.Circle_easeInOut(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Circle_easeInOut(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Sine_in:
                         if (!isReverse)calcValue = CALVILIO_EaseFunction.Sine_easeIn(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Sine_easeIn(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Sine_out:
                        if (!isReverse)calcValue = CALVILIO_EaseFunction.Sine_easeOut(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Sine_easeOut(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Sine_inOut:
                        if (!isReverse)calcValue = CALVILIO_EaseFunction.Sine_easeInOut(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Sine_easeInOut(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Quint_in:
                        if (!isReverse)calcValue = CALVILIO_EaseFunction.Quint_easeIn(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Quint_easeIn(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Quint_out:
                        if (!isReverse)calcValue = CALVILIO_EaseFunction.Quint_easeOut(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Quint_easeOut(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Quint_inOut:
                        if (!isReverse)calcValue = CALVILIO_EaseFunction.Quint_easeInOut(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Quint_easeInOut(fAnimCurTime,end,  strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Quart_in:
                        if (!isReverse)calcValue = CALVILIO_EaseFunction.Quart_easeIn(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Quart_easeIn(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Quart_out:
                        if (!isReverse)calcValue = CALVILIO_EaseFunction.Quart_easeOut(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Quart_easeOut(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    case (int)eEaseFunction.Quart_inOut:
                        if (!isReverse)calcValue = CALVILIO_EaseFunction.Quart_easeInOut(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Quart_easeInOut(fAnimCurTime, end, strt, fTotDuration);
                        break;
                    // Any EaseType that matches no case, including Linear itself or an
                    // out-of-range int, plays linearly.
                    default:
                         if (!isReverse)calcValue = CALVILIO_EaseFunction.Linear_ease(fAnimCurTime, strt, end, fTotDuration);
                        else calcValue = CALVILIO_EaseFunction.Linear_ease(fAnimCurTime, end, strt, fTotDuration);
                        break;

            }
            // The clock advances only after the curve is sampled, so each call returns the value
            // for the time reached on the previous call. The first call after resetAllValues
            // always yields the exact start (or the end when reversed), and the last sampled value
            // can fall slightly short of the target.
            fAnimCurTime = Time.time - fAnimStartTime;
        }
        else
        {
            // The finished flag is raised only on the first call made after the duration has run
            // out, not on the call that returned the last eased value. Callers polling
            // isAnimFinished see it one call late.
            bAnimFinished         = true;
        }
        return calcValue;//Change Current destination value everytime time animation starts

    }
   /////=====IN COMING  ANIMATIONS FROM TOP=======>========================================//
     /// This animation function  generates Motion Tween Coming Animations from Top with ease out animation and till new destination doesn't reach finish animation
    public Rect comingfrm_Top(Rect originalDimension, float srcY, float fTotDuration, float fAmplitude, float fFrequency, float fDecay)
    {    
        Rect rectInAnimation = originalDimension;
        // This method shares fAnimCurTime and the finished flag with easeFunctions. Driving both
        // on one animator instance in the same run advances the shared clock twice.
        if (fAnimCurTime <= fTotDuration)//Elements positions are between srcY and originalRect.y till the total duration in seconds is less than or equal to bTotDuration value//
        {
             // vY stays 0 until the ending phase starts, so during the fall the rect keeps its
             // original x, width and height.
             float vY = 0.0f;//non zero when we desire a bounce effect at the end//
             float newY=originalDimension.y;;
             newY  = CALVILIO_EaseFunction.Bounce_easeOut(fAnimCurTime, srcY, originalDimension.y, fTotDuration);
             
             // As in easeFunctions, time advances after newY is computed. However, the wobble
             // below uses the updated time, so both parts are evaluated at different instants
             // within one call.
             fAnimCurTime = Time.time - fAnimStartTime;
            // The wobble is triggered once the dropping rect's y comes within one rect height of
            // its resting y. After that, bEndingAnimStart stays true until resetAllValues, so the
            // wobble keeps running even if a bounce lifts newY back above that line.
            if (newY >= (originalDimension.y - originalDimension.height))
            {
                //we only begin the ending animation when the previous animation has finished.
                //This provides a nice trick to animate sequentially
                bEndingAnimStart = true;
            }

            if (bEndingAnimStart == true)
            {
                //----SINE WAVE DAMPING MOTION---//// set vY=0 if u do not desire a bounce effect
                vY = fAmplitude * Mathf.Sin (fAnimCurTime*fFrequency * Mathf.PI* 2)/ Mathf.Exp(fAnimCurTime * fDecay);
                //---End of sine wave damping motion---//
                fEndAnimCurTime += Time.deltaTime;
            }
            // The offset is split so the rect squashes and stretches. With vY = 6.07, x moves
            // right by about 3.03, y moves up by about 1.52, width shrinks by about 3.03 and
            // height grows by about 3.03. A negative vY does the reverse.
            rectInAnimation.x = originalDimension.x + vY * 0.5f;
            rectInAnimation.y = newY - vY * 0.25f;
            rectInAnimation.width = originalDimension.width - vY * 0.5f;
            rectInAnimation.height = originalDimension.height + vY * 0.5f;

        }
        else
        {
            // After the duration, the untouched originalDimension is returned, so the rect lands
            // exactly at its resting place with any leftover wobble dropped.
            bAnimFinished = true;
        }
        return rectInAnimation;//Change Current destination value everytime time animation starts//
    }
   // Method to generate simple 2D bezier curves to plot a curved animation line
   // start and end are the points and cp is the control point
   public Vector2 Bezier_2D(Vector2 srcPos, Vector2 cenPos, Vector2 tarPos, float curTime)
    {
        // Only the upper end is clamped, so curTime above 1 holds at tarPos. A negative curTime is
        // not clamped and extrapolates the curve beyond srcPos.
        if (curTime >= 1)
        {
            curTime = 1f;
        }
        // This is a quadratic Bezier with weights (1-t)^2, 2(1-t)t and t^2, which always sum to 1.
        // At t = 0.5 the weights are 0.25·src + 0.5·cen + 0.25·tar, so the curve bends toward
        // cenPos but passes through it only if cenPos equals the midpoint of the other two.
        float curveX = (1 - curTime) * (1 - curTime) * srcPos.x + 2 * (1 - curTime) * curTime * cenPos.x + curTime * curTime * tarPos.x;
        float curveY = (1 - curTime) * (1 - curTime) * srcPos.y + 2 * (1 - curTime) * curTime * cenPos.y + curTime * curTime * tarPos.y;
        return new Vector2(curveX, curveY);
    }
    // Method to generate simple 3D bezier curves to plot a curved animation line
    // start and end are the points and cp is the control point
    public static Vector3 Bezier_3D(Vector3 strt, Vector3 centre, Vector3 endpos, float curTime, float totTime=1)
    {
        // The clamp uses totTime, but the formula below treats curTime directly as the 0-to-1
        // curve parameter. endpos is reached at curTime = 1, which matches the clamp only with the
        // default totTime of 1.
        if (curTime >= totTime)
        {
            curTime = totTime;
        }
        float curveX = (1 - curTime) * (1 - curTime) * strt.x + 2 * (1 - curTime) * curTime * centre.x + curTime * curTime * endpos.x;
        float curveY = (1 - curTime) * (1 - curTime) * strt.y + 2 * (1 - curTime) * curTime * centre.y + curTime * curTime * endpos.y;
        float curveZ = (1 - curTime) * (1 - curTime) * strt.z + 2 * (1 - curTime) * curTime * centre.z + curTime * curTime * endpos.z;

        return new Vector3(curveX, curveY,curveZ);
    }
}
