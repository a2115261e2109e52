using UnityEngine;

/// <summary>
/// Turns the frame's touches into the hero's input codes in CALVILIO_Hero.userInputQueue: 1/2 swipe
/// left/right, 3/4 swipe up/down, 5 tap. A swipe counts once its drag passes
/// CALVILIO_Hero.nPixelFrTouchCalc pixels; a touch lifted before that is a tap.
/// </summary>
public class CALVILIO_TouchHandler
{
	Vector2 pTouchStartPos;
	bool bSwipeDone;
	int nLastFrame = -1;

	public void TouchProcessingArea()
	{
		// The hero and the view may both ask in one frame; the touches of a frame count once.
		if (nLastFrame == Time.frameCount)
			return;
		nLastFrame = Time.frameCount;

		foreach (Touch pTouch in Input.touches)
		{
			if (pTouch.phase == TouchPhase.Began)
			{
				pTouchStartPos = pTouch.position;
				bSwipeDone = false;
				continue;
			}
			if (bSwipeDone)
				continue;

			Vector2 pDrag = pTouch.position - pTouchStartPos;
			if (pDrag.magnitude >= CALVILIO_Hero.nPixelFrTouchCalc)
			{
				// Touch y grows upwards: 45-135 degrees is up, 135-225 left, 225-315 down, the rest right.
				float fAngle = angleBtwTwoPts(0f, 0f, pDrag.x, pDrag.y);
				CALVILIO_Hero.userInputQueue.Enqueue(fAngle >= 45f && fAngle < 135f ? 3 : fAngle >= 135f && fAngle < 225f ? 1 : fAngle >= 225f && fAngle < 315f ? 4 : 2);
				bSwipeDone = true;
			}
			else if (pTouch.phase == TouchPhase.Ended)
			{
				CALVILIO_Hero.userInputQueue.Enqueue(5);
			}
		}
	}

	/// <summary>
	/// Direction of the line from (x1, y1) to (x2, y2) in degrees, 0 to 360 counter-clockwise from +x.
	/// </summary>
	public float angleBtwTwoPts(float x1, float y1, float x2, float y2)
	{
		float fAngle = Mathf.Atan2(y2 - y1, x2 - x1) * Mathf.Rad2Deg;
		return fAngle < 0f ? fAngle + 360f : fAngle;
	}
}
