/*
 * Turns touches inside a view rectangle into scroll deltas and fling or bounce requests for a
 * gesture listener, then animates those flings and edge bounces over time. handleTouch reports
 * movement through OnScroll and, on release, either asks for a bounce check or passes a fling
 * velocity to OnFling. The listener is expected to call fling to start the animation, call
 * computeFlingScroller each frame and read getFlingX and getFlingY. When a fling ends past the
 * bounds, the scroller switches to an edge bounce driven by CalcEdgeEffect, getEdgeX and getEdgeY.
 * Touches are ignored while an edge bounce runs.
 */
using UnityEngine;

public class CALVILIO_Scroller
{
	private CALVILIO_GestureDetector gesture;

	private Vector2 downTouchPos;

	private Vector2 moveTouchPos;

	private Vector2 diffPos;

	private float downTime;

	private float upTime;

	private float diffTime;

	private Vector2 mStartPos;

	private Vector2 mMinMaxX;

	private Vector2 mMinMaxY;

	private Vector2 flingVelocity;

	private Vector2 flingPos;

	private bool isFling;

	/// <summary>
	/// Minimum fling speed in 320×480 reference units; it is scaled to screen pixels before it is
	/// compared.
	/// </summary>
	private Vector2 mMinVelocity = new Vector2(5f, 5f);

	private float fFlingTimeInterval;

	/// <summary>
	/// A fling lasts 5 seconds of frame time unless it is cut short at the overscroll limit.
	/// </summary>
	private float fFlingTotTmeInterval = 5f;

	private float fEdgeTimeInterval;

	/// <summary>
	/// Edge time advances at three times the frame time, so a bounce lasts about one second.
	/// </summary>
	private float fEdgeTotTmeInterval = 3f;

	private bool isOutOfEdge;

	private Vector2 edgeStartPos;

	private Vector2 edgeEndPos;

	/// <summary>
	/// How far a fling may overshoot the min/max bounds before it is stopped.
	/// </summary>
	private float fEdgeDistance = 120f;

	/// <summary>
	/// 0 scrolls horizontally, 1 vertically and 2 on both axes; any other value produces no fling
	/// or bounce request on release.
	/// </summary>
	private int nScrollType;

	public CALVILIO_Scroller(float fEdgeDistance, Vector2 minVelocity, int ScrollType)
	{
		this.fEdgeDistance = fEdgeDistance;
		mMinVelocity = minVelocity;
		nScrollType = ScrollType;
	}

	public void setListener(CALVILIO_GestureDetector listener)
	{
		gesture = listener;
	}

	private float reScaleX(float x)
	{
		return x / (float)Screen.width * 320f;
	}

	private float reScaleY(float y)
	{
		return y / (float)Screen.height * 480f;
	}

	private float ScaleX(float x)
	{
		return x / 320f * (float)Screen.width;
	}

	private float ScaleY(float y)
	{
		return y / 480f * (float)Screen.height;
	}

	public void handleTouch(Touch touch, Rect viewRect)
	{
		if (isOutOfEdge)
		{
			return;
		}
		// The hit test flips the touch y, whose origin is at the bottom of the screen, into GUI
		// coordinates whose origin is at the top, so viewRect uses GUI coordinates.
		if (touch.position.x >= viewRect.x && touch.position.x <= viewRect.x + viewRect.width && (float)Screen.height - touch.position.y >= viewRect.y && (float)Screen.height - touch.position.y <= viewRect.y + viewRect.height)
		{
			if (touch.phase == TouchPhase.Began)
			{
				downTouchPos = touch.position;
				downTime = Time.time;
				isFling = false;
			}
			if (touch.phase == TouchPhase.Moved)
			{
				moveTouchPos = touch.position;
				diffPos.x = moveTouchPos.x - downTouchPos.x;
				// The delta is the change since the last Moved event, not since Began, and y is
				// flipped so that moving the finger down the screen gives a positive value.
				diffPos.y = (float)Screen.height - moveTouchPos.y - ((float)Screen.height - downTouchPos.y);
				// Resetting the start point and time on each move makes the release velocity
				// measure only the last segment of the drag.
				downTouchPos = moveTouchPos;
				downTime = Time.time;
				gesture.OnScroll(diffPos.x, diffPos.y);
			}
			if (touch.phase != TouchPhase.Ended)
			{
				return;
			}
			moveTouchPos = touch.position;
			upTime = Time.time;
			diffPos.x = moveTouchPos.x - downTouchPos.x;
			diffPos.y = (float)Screen.height - moveTouchPos.y - ((float)Screen.height - downTouchPos.y);
			diffTime = upTime - downTime;
			// Example: 30 pixels in 0.1 s gives 300 px/s; on a 640-wide screen a minimum of 5
			// scales to 10 px/s, so a fling is reported. A slower release asks the listener to
			// check for a bounce instead.
			switch (nScrollType)
			{
			case 2:
				flingVelocity.x = diffPos.x / diffTime;
				flingVelocity.y = diffPos.y / diffTime;
				// With both axes enabled, a fling is reported unless both axes are below their
				// minimum speeds.
				if (Mathf.Abs(flingVelocity.y) <= ScaleY(mMinVelocity.y) && Mathf.Abs(flingVelocity.x) <= ScaleX(mMinVelocity.x))
				{
					isFling = false;
					gesture.OnViewRectBounceChecking();
					return;
				}
				downTouchPos = moveTouchPos;
				isOutOfEdge = false;
				gesture.OnFling(flingPos.x, flingPos.y, flingVelocity.x, flingVelocity.y);
				break;
			case 0:
				flingVelocity.x = diffPos.x / diffTime;
				if (Mathf.Abs(flingVelocity.x) <= ScaleX(mMinVelocity.x))
				{
					isFling = false;
					gesture.OnViewRectBounceChecking();
					return;
				}
				downTouchPos = moveTouchPos;
				isOutOfEdge = false;
				gesture.OnFling(flingPos.x, flingPos.y, flingVelocity.x, 0f);
				break;
			case 1:
				flingVelocity.y = diffPos.y / diffTime;
				if (Mathf.Abs(flingVelocity.y) <= ScaleY(mMinVelocity.y))
				{
					isFling = false;
					gesture.OnViewRectBounceChecking();
					return;
				}
				downTouchPos = moveTouchPos;
				isOutOfEdge = false;
				gesture.OnFling(flingPos.x, flingPos.y, 0f, flingVelocity.y);
				break;
			}
		}
		else
		{
			// Touches outside the rectangle, in any phase, only notify the listener.
			gesture.onOutOfRectScroll();
		}
	}

	/// <summary>
	/// Same logic as the Touch overload, for callers that supply position and phase directly, such
	/// as mouse input.
	/// </summary>
	public void handleTouch(Vector2 touchPosition, TouchPhase touchPhase, Rect viewRect)
	{
		if (!isOutOfEdge)
		{
			if (touchPosition.x >= viewRect.x && touchPosition.x <= viewRect.x + viewRect.width && (float)Screen.height - touchPosition.y >= viewRect.y && (float)Screen.height - touchPosition.y <= viewRect.y + viewRect.height)
			{
				if (touchPhase == TouchPhase.Began)
				{
					downTouchPos = touchPosition;
					downTime = Time.time;
					isFling = false;
				}
				if (touchPhase == TouchPhase.Moved)
				{
					moveTouchPos = touchPosition;
					diffPos.x = moveTouchPos.x - downTouchPos.x;
					diffPos.y = (float)Screen.height - moveTouchPos.y - ((float)Screen.height - downTouchPos.y);
					downTouchPos = moveTouchPos;
					downTime = Time.time;
					gesture.OnScroll(diffPos.x, diffPos.y);
				}
				if (touchPhase != TouchPhase.Ended)
				{
					return;
				}
				moveTouchPos = touchPosition;
				upTime = Time.time;
				diffPos.x = moveTouchPos.x - downTouchPos.x;
				diffPos.y = (float)Screen.height - moveTouchPos.y - ((float)Screen.height - downTouchPos.y);
				diffTime = upTime - downTime;
				switch (nScrollType)
				{
				case 2:
					flingVelocity.x = diffPos.x / diffTime;
					flingVelocity.y = diffPos.y / diffTime;
					if (Mathf.Abs(flingVelocity.y) <= ScaleY(mMinVelocity.y) && Mathf.Abs(flingVelocity.x) <= ScaleX(mMinVelocity.x))
					{
						isFling = false;
						gesture.OnViewRectBounceChecking();
						return;
					}
					downTouchPos = moveTouchPos;
					isOutOfEdge = false;
					gesture.OnFling(flingPos.x, flingPos.y, flingVelocity.x, flingVelocity.y);
					break;
				case 0:
					flingVelocity.x = diffPos.x / diffTime;
					if (Mathf.Abs(flingVelocity.x) <= ScaleX(mMinVelocity.x))
					{
						isFling = false;
						gesture.OnViewRectBounceChecking();
						return;
					}
					downTouchPos = moveTouchPos;
					isOutOfEdge = false;
					gesture.OnFling(flingPos.x, flingPos.y, flingVelocity.x, 0f);
					break;
				case 1:
					flingVelocity.y = diffPos.y / diffTime;
					if (Mathf.Abs(flingVelocity.y) <= ScaleY(mMinVelocity.y))
					{
						isFling = false;
						gesture.OnViewRectBounceChecking();
						return;
					}
					downTouchPos = moveTouchPos;
					isOutOfEdge = false;
					gesture.OnFling(flingPos.x, flingPos.y, 0f, flingVelocity.y);
					break;
				}
				return;
			}
			gesture.onOutOfRectScroll();
		}
	}

	/// <summary>
	/// Advances the edge bounce by one frame; it returns true on the frame in which the bounce
	/// reaches its end and false from the next call on.
	/// </summary>
	public bool CalcEdgeEffect()
	{
		if (!isOutOfEdge)
		{
			return false;
		}
		if (fEdgeTimeInterval >= fEdgeTotTmeInterval)
		{
			fEdgeTimeInterval = fEdgeTotTmeInterval;
			isOutOfEdge = false;
		}
		fEdgeTimeInterval += Time.deltaTime * fEdgeTotTmeInterval;
		if (fEdgeTimeInterval > fEdgeTotTmeInterval)
		{
			fEdgeTimeInterval = fEdgeTotTmeInterval;
		}
		return true;
	}

	public float getEdgeX()
	{
		// Eases from the overshoot position back to the clamped bound over the edge duration.
		return easeOutQuad(fEdgeTimeInterval, edgeStartPos.x, edgeEndPos.x, fEdgeTotTmeInterval);
	}

	public float getEdgeY()
	{
		return easeOutQuad(fEdgeTimeInterval, edgeStartPos.y, edgeEndPos.y, fEdgeTotTmeInterval);
	}

	/// <summary>
	/// Clamps each axis to its bounds. If either axis is outside, a bounce starts from (x, y)
	/// toward the clamped point; an axis that is inside its bounds gets the same start and end, so
	/// it does not move. Example: x = -50 with minX = 0 bounces x from -50 to 0.
	/// </summary>
	public void checkOutOfEdge(float x, float y, float minX, float maxX, float minY, float maxY)
	{
		bool bOutOfEdge = false;
		if (x < minX)
		{
			edgeEndPos.x = minX;
			bOutOfEdge = true;
		}
		else if (x > maxX)
		{
			edgeEndPos.x = maxX;
			bOutOfEdge = true;
		}
		else
		{
			edgeEndPos.x = x;
		}
		if (y < minY)
		{
			edgeEndPos.y = minY;
			bOutOfEdge = true;
		}
		else if (y > maxY)
		{
			edgeEndPos.y = maxY;
			bOutOfEdge = true;
		}
		else
		{
			edgeEndPos.y = y;
		}
		if (bOutOfEdge)
		{
			fEdgeTimeInterval = 0f;
			edgeStartPos.x = x;
			isOutOfEdge = true;
			edgeStartPos.y = y;
		}
	}

	/// <summary>
	/// Velocities are not stored here; getFlingX and getFlingY use the velocity computed in
	/// handleTouch as the total fling distance.
	/// </summary>
	public void fling(float startX, float startY, float velocityX, float velocityY, float minX, float maxX, float minY, float maxY)
	{
		mStartPos.x = startX;
		mStartPos.y = startY;
		mMinMaxX.x = minX;
		mMinMaxX.y = maxX;
		mMinMaxY.x = minY;
		mMinMaxY.y = maxY;
		fFlingTimeInterval = 0f;
		isFling = true;
	}

	public void forceStopFlingAction()
	{
		isFling = false;
		isOutOfEdge = false;
	}

	public bool computeFlingScroller()
	{
		if (!isFling)
		{
			return false;
		}
		// The end is detected one call after the time reaches its total, and only then is the
		// final position checked against the bounds.
		if (fFlingTimeInterval >= fFlingTotTmeInterval)
		{
			fFlingTimeInterval = fFlingTotTmeInterval;
			isFling = false;
			checkOutOfEdge(getFlingX(), getFlingY(), mMinMaxX.x, mMinMaxX.y, mMinMaxY.x, mMinMaxY.y);
		}
		fFlingTimeInterval += Time.deltaTime;
		if (fFlingTimeInterval > fFlingTotTmeInterval)
		{
			fFlingTimeInterval = fFlingTotTmeInterval;
		}
		return true;
	}

	public float getFlingX()
	{
		// The position eases from the start by a total of flingVelocity.x. Example: velocity 100
		// at half the duration gives 75.
		float fPos = easeOutQuad(fFlingTimeInterval, 0f, flingVelocity.x, fFlingTotTmeInterval);
		fPos = mStartPos.x + fPos;
		if (fPos < mMinMaxX.x - fEdgeDistance)
		{
			fPos = mMinMaxX.x - fEdgeDistance;
			flingPos.x = fPos;
			// Setting the time to its total makes the next computeFlingScroller call end the fling
			// and start the edge check.
			fFlingTimeInterval = fFlingTotTmeInterval;
		}
		else if (fPos > mMinMaxX.y + fEdgeDistance)
		{
			fPos = mMinMaxX.y + fEdgeDistance;
			flingPos.x = fPos;
			fFlingTimeInterval = fFlingTotTmeInterval;
		}
		return fPos;
	}

	public float getFlingY()
	{
		float fPos = easeOutQuad(fFlingTimeInterval, 0f, flingVelocity.y, fFlingTotTmeInterval);
		fPos = mStartPos.y + fPos;
		if (fPos < mMinMaxY.x - fEdgeDistance)
		{
			fPos = mMinMaxY.x - fEdgeDistance;
			fFlingTimeInterval = fFlingTotTmeInterval;
			flingPos.y = fPos;
		}
		else if (fPos > mMinMaxY.y + fEdgeDistance)
		{
			fPos = mMinMaxY.y + fEdgeDistance;
			fFlingTimeInterval = fFlingTotTmeInterval;
			flingPos.y = fPos;
		}
		return fPos;
	}

	private float lineartwean(float t, float fCurrentPos, float fTargetPos, float fDuration)
	{
		// Linear interpolation: begin at t = 0, target at t = fDuration.
		return (fTargetPos - fCurrentPos) * t / fDuration + fCurrentPos;
	}

	private float easeInQuad(float t, float fBeginPos, float fTargetPos, float fDuration)
	{
		float fChange = fTargetPos - fBeginPos;
		float fNormTime = t / fDuration;
		t = fNormTime;
		// Quadratic ease-in: change × n² + begin, where n = t / fDuration.
		return fChange * fNormTime * t + fBeginPos;
	}

	private float easeOutQuad(float t, float fBeginPos, float fTargetPos, float fDuration)
	{
		float fChange = -(fTargetPos - fBeginPos);
		float fNormTime = t / fDuration;
		t = fNormTime;
		// Quadratic ease-out: −change × n × (n − 2) + begin, which gives begin at n = 0 and target
		// at n = 1. At n = 0.5 it covers 75% of the change.
		return fChange * fNormTime * (t - 2f) + fBeginPos;
	}
}
