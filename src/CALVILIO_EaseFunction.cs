using UnityEngine;

// Description :
// Provides various ease function to animate objects

public class CALVILIO_EaseFunction
{
	
	/// <summary>
	/// Used for ease type animation 
	/// </summary>
	/// <returns>
	/// returns object changing position
	/// </returns>
	/// <param name='t'>
	/// runs from 0.0 to fDuration
	/// </param>
	/// <param name='fCurrentPos'>
	/// it is type of current position of object from where its start it movement, also called Initial Value
	/// </param>
	/// <param name='fTargetPos'>
	/// it is a type that particular object should end its positon reprend by Final Value
	/// </param>
	/// <param name='fDuration'>
	/// it is duration for which object needs to travel.
	/// </param>
	public static float Linear_ease(float t, float fCurrentPos, float fTargetPos, float fDuration)
	{
		// Returns fCurrentPos at t = 0 and fTargetPos at t = fDuration; a zero fDuration divides
		// by zero, and t beyond fDuration carries on past the target.
		return ((fTargetPos - fCurrentPos) * t) / fDuration + fCurrentPos;
	}
	
	/// <summary>
	/// It provides cubic ease function. we can ease in using it, easeIn reprend object slow in initially to complete the distance.
	/// </summary>
	/// <returns>
	/// returns object new position.
	/// </returns>
	public static float Cubic_easeIn(float fTime, float startVal, float endVal, float fDuration)
	{
		var valueOffSet = endVal - startVal;
		// The assignment rescales fTime to the 0..1 range before it is cubed, so the first factor
		// in the product already uses the normalised time.
		return valueOffSet * (fTime = fTime/fDuration) * fTime * fTime + startVal;
	}
	
	/// <summary>
	/// It provides cubic ease function. we can ease out using it, easeOut reprend object fast initially and slow down when it reaches destination
	/// </summary>
	/// <returns>
	/// returns object new position
	/// </returns>
	public static float Cubic_easeOut(float fTime, float startVal, float endVal, float fDuration)
	{
		var valueOffSet = endVal - startVal;
		// Shifting the time to run from -1 to 0 makes the cube climb from -1 to 0, so adding 1
		// runs the factor from 0 to 1 with the fast part at the start.
		return valueOffSet * ((fTime = fTime/fDuration- 1)* fTime * fTime +1) + startVal;
	}
	/// <summary>
	/// It provides cubic ease function. we can ease in out using it, easeInOut reprend object slow initially, faster in the middle and slow down near to destination.
	/// </summary>
	/// <returns>
	/// returns object new position
	/// </returns>
	public static float Cubic_easeInOut(float fTime, float startVal, float endVal, float fDuration)
	
	{
		// Time is measured in half durations, so fTime below 1 is the first half; for example
		// fTime 3 with fDuration 4 gives 1.5 and takes the second branch.
		if( (fTime = fTime/(fDuration/2f)) < 1f)
			return (endVal - startVal) /2f * fTime * fTime *fTime + startVal;
		// Subtracting 2 maps the second half onto -1..0, so the result rises from the midpoint to
		// endVal at fTime = 2.
		return (endVal - startVal)/2f *((fTime = fTime -2f)* fTime * fTime + 2) + startVal;
	}
	
	/// <summary>
	/// The Expo ease in function.### It provides expo ease function. we can ease in using it, easeIn
	/// </summary>
	/// <returns>
	/// returns object new position.
	/// </returns>
	public static float Expo_easeIn(float fTime, float startVal, float endVal, float fDuration)
	{
		float valOffSet = endVal - startVal;
		
		// Pow(2, -10) is about 0.001 and not zero, so without the check for time zero the first
		// frame would sit slightly past startVal.
		return (fTime == 0) ? startVal : valOffSet * Mathf.Pow(2f, 10f * (fTime/fDuration - 1f)) + startVal;
	}
	/// <summary>
	/// The Expo ease out function.### It provides expo ease function. we can ease out using it, easeOut,
	/// </summary>
	/// <returns>
	/// returns object new position
	/// </returns>
	public static float Expo_easeOut(float fTime, float startVal, float endVal, float fDuration)
	{
		float valOffSet = endVal - startVal;
		// The curve only comes near 1 at the end, so fTime equal to fDuration is tested on its own
		// to land exactly on endVal.
		return ( fTime == fDuration) ? startVal + valOffSet : valOffSet * (-Mathf.Pow(2, -10 * fTime/fDuration) + 1) + startVal;
	}
	/// <summary>
	/// It provides expo ease function. we can ease inout using it, easeInOut reprend object slow increase initially to speed middle and matches near to final movement.
	/// </summary>
	/// <returns>
	/// returns object new position.
	/// </returns>
	public static float Expo_easeInOut(float fTime, float startVal, float endVal, float fDuration)
	{
		// Both ends are returned directly because the exponential halves never reach exactly 0 or
		// 1.
		if( fTime == 0)
			return startVal;
		if( fTime == fDuration)
			return startVal + (endVal - startVal);
		float valOffSet = endVal - startVal;
		
		if( (fTime = fTime/(fDuration/2f)) < 1f)
			return valOffSet / 2f * Mathf.Pow(2f, 10f * (fTime - 1f)) + startVal;
		
		// The pre-decrement moves the second half onto 0..1 before the power is taken, giving 1 at
		// the midpoint and 2 at the end.
		return valOffSet / 2f * (-Mathf.Pow(2f, -10f * --fTime) + 2) + startVal;
	}
	
	/// <summary>
	/// The Circle ease in.### It provides circular ease function., we can ease in using it, easeIn.
	/// </summary>
	/// <returns>
	/// returns object new posiiton.
	/// </returns>
	public static float Circle_easeIn(float fTime, float startVal, float endVal, float fDuration)
	{
		// fTime is normalised in place; a value above fDuration makes the square root argument
		// negative and the result NaN.
		return -(endVal - startVal) * (Mathf.Sqrt(1 - ( fTime /= fDuration) * fTime) - 1) + startVal;
	}
	/// <summary>
	/// The Circle ease out.### It provides circular ease function., we can ease out using it, easeOut,
	/// </summary>
	/// <returns>
	/// returns object new position.
	/// </returns>
	public static float Circle_easeOut(float fTime, float startVal, float endVal, float fDuration)
	{
		float valOffSet = endVal - startVal;
		// Time runs from -1 to 0 here, so the square root rises from 0 to 1.
		return valOffSet * Mathf.Sqrt(1 - ( fTime = fTime/fDuration - 1) * fTime) + startVal;
	}
	/// <summary>
	/// The Circle ease in out.### It provides circular ease function., we can ease in out using it, easeInOut
	/// </summary>
	/// <returns>
	/// returns object new posiitoon.
	/// </returns>
	public static float Circle_easeInOut(float fTime, float startVal, float endVal, float fDuration)
	{
		if( (fTime = fTime/(fDuration/2f)) < 1f)
			return -(endVal - startVal) / 2f * (Mathf.Sqrt(1 - fTime * fTime) - 1) + startVal;
		// Subtracting 2 puts the second half on -1..0; the square root then goes from 0 to 1 and
		// the added 1 lifts it from the midpoint to the full offset.
		return (endVal - startVal) / 2 * (Mathf.Sqrt(1 - (fTime = fTime - 2) * fTime) + 1) + startVal;
	}
	
	/// <summary>
	/// The Quad ease in.### It provides Qudradic ease function, we can ease in using it, easeIn,
	/// </summary>
	/// <returns>
	/// returns object new position.
	/// </returns>
	public static float Quad_easeIn(float fTime, float startVal, float endVal, float fDuration)
	{
		float valOffSet = endVal - startVal;
		return valOffSet * ( fTime /= fDuration) * fTime + startVal;
	}
	/// <summary>
	/// The Quad ease out.### It provides Qudradic ease function, we can ease out using it, easeOut,
	/// </summary>
	/// <returns>
	/// returns object new position.
	/// </returns>
	public static float Quad_easeOut(float fTime, float startVal, float endVal, float fDuration)
	{
		float valOffSet = -(endVal - startVal);
		// The offset is negated and the time is multiplied by (t - 2), which is t(2 - t): 0 at the
		// start and 1 at the end.
		return valOffSet * (fTime /= fDuration) * (fTime - 2) + startVal;
	}
	/// <summary>
	/// The Quad ease in out.### It provides Qudradic ease function, we can ease in out using it, easeInOut
	/// </summary>
	/// <returns>
	/// returns object new position.
	/// </returns>
	public static float Quad_easeInOut(float fTime, float startVal, float endVal, float fDuration)
	{
		if( (( fTime = fTime/(fDuration/2)) < 1)) 
			return (endVal - startVal)/2f * fTime * fTime + startVal;
		float valOffSet = -(endVal - startVal)/2f;
		// Decrementing moves the second half onto 0..1; the expression then runs from the midpoint
		// value up to endVal.
		return valOffSet * ((--fTime) * (fTime - 2) - 1) + startVal;
	}
	
	/// <summary>
	/// The Bounce ease in.### It provides Bounce ease function, we can ease in using it, easeIn
	/// </summary>
	/// <returns>
	/// returns object new position.
	/// </returns>
	public static float Bounce_easeIn(float fTime, float startVal, float endVal, float fDuration)
	{
		// Runs ease out backwards in time and subtracts it from the full offset, so the bounces
		// come at the start.
		return endVal - startVal - Bounce_easeOut(fDuration - fTime, 0f, endVal - startVal, fDuration) + startVal;
	}
	/// <summary>
	/// The Bounce ease out.### It provides Bounce ease function, we can ease out using it, easeOut,
	/// </summary>
	/// <returns>
	/// returns object new position.
	/// </returns>
	public static float Bounce_easeOut(float fTime, float startVal, float endVal, float fDuration)
		
	{
		// Four parabola pieces split at 1, 2, 2.5 and 2.75 over 2.75; each piece after the first
		// starts lower and peaks at 0.75, 0.9375 and 0.984375, giving shrinking bounces.
		if( (fTime = fTime/fDuration) < (1.0f/2.75f))
			return (endVal - startVal) * (7.5625f * fTime * fTime) + startVal;
		else if(fTime < (2f/2.75f))
			return (endVal - startVal) * (7.5625f * (fTime -= (1.5f/2.75f)) * fTime + 0.75f) + startVal;
		else if(fTime < (2.5f/2.75f))
			return (endVal - startVal) * (7.5625f * (fTime -= (2.25f/2.75f)) * fTime + 0.9375f) + startVal;
		else
			return (endVal - startVal) * (7.5625f * (fTime -= (2.625f/2.75f)) * fTime + 0.984375f) + startVal;
	}
	/// <summary>
	/// The Bounce ease in out.### It provides Bounce ease function, we can ease in out using it, easeInOut,
	/// </summary>
	/// <returns>
	/// returns object new position.
	/// </returns>
	public static float Bounce_easeInOut(float fTime, float startVal, float endVal, float fDuration)
	{
		// Each half replays a full bounce at double speed and scaled by 0.5. The inner calls start
		// from 0 and span endVal - startVal, so the two halves together cover the full
		// offset.
		if(fTime < fDuration/2)
			return Bounce_easeIn(fTime * 2, 0, endVal - startVal, fDuration) * .5f + startVal;
		else
			return Bounce_easeOut(fTime * 2 - fDuration, 0, endVal - startVal, fDuration) * 0.5f + (endVal - startVal) *0.5f + startVal;
	}
	
	/// <summary>
	/// The Elastic ease in.### It provides Elastic ease function., we can ease in using it, easeIn,
	/// </summary>
	/// <returns>
	/// returns object new position.
	/// </returns>
	public static float Elastic_easeIn(float fTime, float startVal, float endVal, float fDuration)
	{
		if( fTime == 0) return startVal;
		// After this test fTime holds the normalised time, and an exact 1 returns endVal without
		// evaluating the oscillation.
		if( (fTime /= fDuration) == 1) return startVal + (endVal - startVal);
		
		float period = fDuration * 0.3f;
		float valOffSet = endVal - startVal;
		float val = period / 4;
		
		// fTime is moved to -1..0 before the power, so the swing grows toward the end. Multiplying
		// back by fDuration expresses the sine phase in the same units as period, which is 0.3 of
		// the duration.
		return -(valOffSet * Mathf.Pow(2, 10 * ( fTime -= 1)) * Mathf.Sin((fTime * fDuration - val) * ( 2 * Mathf.PI) / period)) + startVal;
	}
	/// <summary>
	/// The Elastic ease out.### It provides Elastic ease function., we can ease out using it, easeOut,
	/// </summary>
	/// <returns>
	/// returns object new position.
	/// </returns>
	public static float Elastic_easeOut(float fTime, float startVal, float endVal, float fDuration)
	{
		if( fTime == 0) return startVal;
		if( (fTime /= fDuration) == 1) return startVal + (endVal - startVal);
		
		float period = fDuration * 0.3f;
		float valOffSet = endVal - startVal;
		float val = period / 4;
		
		// Swings around endVal with a size that decays as Pow(2, -10t); the phase offset of period
		// / 4 makes the sine start at -1, so the result starts at startVal.
		return valOffSet * Mathf.Pow(2, -10 * fTime) * Mathf.Sin((fTime * fDuration - val) * ( 2 * Mathf.PI) / period) + valOffSet + startVal;
	}
	/// <summary>
	/// The Elastic ease out (This ease function also do bouncing over previous ease out function.
	/// </summary>
	public static float easeOutElastic(float t, float fBeginPos, float fTargetPos, float fDuration, float fAmplitude, float fPeriod)
	{	
		if(t ==0) return fBeginPos;  
		// Returns fBeginPos plus fTargetPos at the end, the same value the general formula
		// approaches.
		if((t /= fDuration) ==1) return fTargetPos + fBeginPos; 
		
		// The fPeriod passed in is always overwritten with 0.3 of the duration.
		fPeriod = fDuration *0.3f;
		
		float fArcSin = 0f;
		
		
		// Amplitudes smaller than the target are replaced by the target itself, with a quarter
		// period phase; otherwise Asin needs fTargetPos / fAmplitude to lie within -1..1.
		if(fAmplitude < Mathf.Abs(fTargetPos)) {
			fAmplitude = fTargetPos; 
			fArcSin = fPeriod / 4f;
		}
		else fArcSin = fPeriod / (2f*Mathf.PI) * Mathf.Asin (fTargetPos/fAmplitude);
		
		return (fAmplitude*Mathf.Pow(2f,-10f*t) * Mathf.Sin( (t*fDuration-fArcSin)*(2f*Mathf.PI)/fPeriod ) + fTargetPos + fBeginPos);
	}
	/// <summary>
	/// The Elastic ease in out.### It provides Elastic ease function., we can ease in out using it, easeInOut.
	/// </summary>
	/// <returns>
	/// returns object new position.
	/// </returns>
	public static float Elastic_easeInOut(float fTime, float startVal, float endVal, float fDuration)
	{
		if( fTime == 0) return startVal;
		// Time is counted in half durations, so 2 means the end.
		if( (fTime /= fDuration / 2) == 2) return startVal + (endVal - startVal);
		
		// The period is 1.5 times longer than in the one-sided elastic functions, giving slower
		// swings across the two halves.
		float period = fDuration * 0.3f * 1.5f;
		float valOffSet = endVal - startVal;
		float val = period / 4;
		if(fTime < 1)
			return -.5f * (valOffSet * Mathf.Pow(2, 10 * (fTime -= 1)) * Mathf.Sin((fTime * fDuration - val) * (2 * Mathf.PI) / period)) + startVal;
		return valOffSet * Mathf.Pow(2, -10 * (fTime -= 1)) * Mathf.Sin((fTime * fDuration - val) * (2 * Mathf.PI) / period) * 0.5f + valOffSet + startVal;
	}
	
	/// <summary>
	/// The Quart ease in.### It provides Qart ease function., we can ease in out using it, easeIn.
	/// </summary>
	public static float Quart_easeIn(float fTime, float startVal, float endVal, float fDuration)
	{
		float valOffSet = endVal - startVal;
		return valOffSet * (fTime /= fDuration) * fTime * (fTime) * (fTime) + startVal;
	}
	/// <summary>
	/// The Quart ease out.### It provides Qart ease function., we can ease out using it, easeOut.
	/// </summary>
	public static float Quart_easeOut(float fTime, float startVal, float endVal, float fDuration)
	{
		float valOffSet = endVal - startVal;
		
		return - valOffSet * ((fTime = fTime/fDuration - 1) * (fTime) * (fTime) * (fTime) - 1) + startVal;
	}
	/// <summary>
	/// The Quart ease in out.### It provides Qart ease function., we can ease in out using it, easeInOut
	/// </summary>
	public static float Quart_easeInOut(float fTime, float startVal, float endVal, float fDuration)
	{
		// Dividing fDuration in place halves it for the rest of the method, so fTime is now
		// counted in half durations.
		if( (fTime = fTime/(fDuration /= 2)) < 1) return (endVal - startVal) / 2f * fTime * fTime * fTime * fTime + startVal;
		var valOffSet = -(endVal - startVal) / 2f;
		
		// The second half is shifted to -1..0; the quartic is never negative, so subtracting 2 and
		// negating the half offset gives a value that rises to endVal.
		return valOffSet * ((fTime = fTime - 2) * fTime * fTime *fTime - 2) + startVal;
	}
	
	/// <summary>
	///  The Quint ease in.### It provides Quint ease function., we can ease in using it, easeIn
	/// </summary>
	public static float Quint_easeIn(float fTime, float startVal, float endVal, float fDuration)
	{
		float valOffSet = endVal - startVal;
		return valOffSet * (fTime/=fDuration)*fTime*fTime*fTime*fTime + startVal;
	}
	/// <summary>
	/// The Quint ease out.### It provides Quint ease function., we can ease out using it, easeOut.
	/// </summary>
	public static float Quint_easeOut(float fTime, float startVal, float endVal, float fDuration)
	{
		float valOffSet = endVal - startVal;
		return valOffSet * ((fTime = fTime/fDuration - 1)* fTime *fTime * fTime * fTime + 1) + startVal;
	}
	/// <summary>
	/// The Quint ease in out.### It provides Quint ease function., we can ease in out using it, easeInOut
	/// </summary>
	public static float Quint_easeInOut(float fTime, float startVal, float endVal, float fDuration)
	{
		if( ((fTime = fTime/(fDuration/2)) < 1)) return ((endVal - startVal)/2f * fTime * fTime *fTime * fTime * fTime + startVal);
		float valOffSet = (endVal - startVal)/2f;
		return valOffSet * ((fTime = fTime - 2) * fTime * fTime *fTime *fTime + 2) + startVal;
	}
	
	/// <summary>
	/// The Sine ease in.### It provides Sine ease function., we can ease in using it, easeIn
	/// </summary>
	public static float Sine_easeIn(float fTime, float startVal, float endVal, float fDuration)
	{
		return - (endVal - startVal) * Mathf.Cos(fTime/fDuration * (Mathf.PI/2f)) + (endVal - startVal) + startVal;
	}
	/// <summary>
	/// The Sine ease out.### It provides Sine ease function., we can ease out using it, easeOut.
	/// </summary>
	public static float Sine_easeOut(float fTime, float startVal, float endVal, float fDuration)
	{
		return (endVal - startVal) * Mathf.Sin(fTime/fDuration * (Mathf.PI/2f)) + startVal;
	}
	/// <summary>
	/// The Sine ease in out.### It provides Sine ease function., we can ease in out using it, easeInOut
	/// </summary>
	public static float Sine_easeInOut(float fTime, float startVal, float endVal, float fDuration)
	{
		return - (endVal - startVal) / 2f * (Mathf.Cos(Mathf.PI * fTime/fDuration) - 1) + startVal;
	}
	/// <summary>
	/// The Back ease in.### It provides Back ease function., we can ease in using it, easeIn
	/// </summary>
	public static float Back_easeIn(float fTime, float startVal, float endVal, float fDuration)
	{
		// 1.70158 sets how far the curve dips below the start, about 10% of the offset.
		float fO = 1.70158f;
		float valOffSet = endVal - startVal;
		return valOffSet * (fTime/=fDuration)*fTime*((fO+1)*fTime - fO) + startVal;
	}
	/// <summary>
	/// The Back ease out.### It provides Back ease function., we can ease out using it, easeOut.
	/// </summary>
	public static float Back_easeOut(float fTime, float startVal, float endVal, float fDuration)
	{
		float fO = 1.70158f;
		float valOffSet = endVal - startVal;
		return valOffSet * ((fTime = fTime/fDuration - 1) * fTime * ((fO + 1) * fTime + fO) + 1) + startVal;
	}
	/// <summary>
	/// The Back ease in out.### It provides Back ease function., we can ease in out using it, easeInOut.
	/// </summary>
	public static float Back_easeInOut(float fTime, float startVal, float endVal, float fDuration)
	{
		float fO = 1.70158f;
		// fO is multiplied by 1.525 in place; only one branch runs, so the scaling is applied once
		// per call.
		if( ((fTime = fTime/(fDuration/2)) < 1)) return (endVal - startVal)/2f * (fTime * fTime * (((fO*=(1.525f))+1)*fTime - fO)) + startVal;
		float valOffSet = (endVal - startVal)/2f;
		return valOffSet * (((fTime = fTime - 2) * fTime) * (((fO *= (1.525f)) + 1) * fTime + fO) + 2) + startVal; 
	}
	
	/// <summary>
	/// The bounce function which is good for using with easeOut function, use negative value for bounce using negative.
	/// </summary>
	public static float customeBounce(float ftime, float fAmplitude, float fFrequency, float fDecay)
		
	{
		// A sine wave at fFrequency cycles per time unit whose size decays as e^(-fDecay * ftime);
		// with fDecay 0 it never settles.
		float fValue  = fAmplitude * Mathf.Sin(ftime*fFrequency*(2f * Mathf.PI)) / Mathf.Exp(ftime*(fDecay));
		return fValue;
	}
	
	/// <summary>
	/// Quadratic bezier with cen as the control point: it gives src at time 0 and dst at time 1,
	/// and at time 0.5 it gives 0.25 src + 0.5 cen + 0.25 dst.
	/// </summary>
	public static Vector2 getBezierCurve( Vector2 src, Vector2 cen, Vector2 dst, float time)
	{
		float	xNew = (1-time)*(1-time)*src.x + 2f*(1-time)*time*cen.x + time*time*dst.x;
		
		float	yNew = (1-time)*(1-time)*src.y + 2f*(1-time)*time*cen.y + time*time*dst.y;
		
		return new Vector2(xNew, yNew);
	}
			 
}
