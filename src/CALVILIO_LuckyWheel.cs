/*
 * Runs a prize wheel. handleTouch turns touches into a rotation state and speed.
 * wheelRotationSpdDataSel runs each frame to decay the speed, advance the angle and read which
 * prize is under the pointer, and draw_LuckyWheel applies that angle to the transform. A spin is
 * consumed only on entering state 4. The payout happens only when state 4 decays to 5, and
 * LuckyItems_AddingAnimationSel then queues fly-to-counter sprites and adds lives, coins or keys.
 * _InititalSetup must run first to set the touch area and fill the labels.
 */
using UnityEngine;

public class CALVILIO_LuckyWheel : MonoBehaviour
{
	
	/// <summary>
	/// Upper bound in degrees of each segment; value_str and value share these indices, so all
	/// three arrays must stay aligned at ten entries.
	/// </summary>
	int[] WHEEL_ANGLE = new int[]{60,90,105,150,180,255,270,300,345,360};
	string[]  value_str = new string[10];
	/// <summary>
	/// Amount paid per segment. Whether it counts as lives, coins or keys depends only on the
	/// index, as the switch at the end of LuckyItems_AddingAnimationSel shows.
	/// </summary>
	int[]  value = new int[]{1,1000,1,500,3,250,5,2000,2,5000};
	
	
	private Matrix4x4 oldMatrix;
	
	private float fWheel_RotationalAngle;
	private float fWheel_Speed;
	
	private float downTouchPosX;
	private float downTouchPosY;
	
	private float moveTouchPosX;
	private float moveTouchPosY;
	
	private float diffPosX;
	private float diffPosY;
	
	private float downTime;
	private float upTime;
	private float diffTime;

	public string  LuckyOfffer;                                                                    
	public string LuckyState;
	public int nWheelRotationState;
	private bool bReverse;
	
	private Rect viewRect;
	
	public bool bHandAnim;
	public float fHandAnimtime;
	
	public bool bNoSpinAlert;
	
	private int nSoundIndx;

	
	public  void _InititalSetup () {
		
		
		fWheel_RotationalAngle = fWheel_Speed = 0.0f;
		this.bReverse = false;
		
		// 0 - Normal state, 1-on Turning by touch, 2-Wrong direction, 3=slow rotation, 4-play rotation
		nWheelRotationState = 0; 
		
		// Touch area in scaled screen coordinates; touches outside it are ignored.
		viewRect = new Rect(CALVILIO_UIcommonFunc.ScaleX(30),CALVILIO_UIcommonFunc.ScaleY(150),CALVILIO_UIcommonFunc.ScaleX(275),CALVILIO_UIcommonFunc.ScaleY(235));
		
		// The hint hand starts only if spins remain.
		if(CALVILIO_GameView.pHero.nLuckyWheel_SpinCount > 0) {
			bHandAnim = true;
		}
		
		fHandAnimtime = 0;
		
		nSoundIndx = 0;
		// With false this stops and resets the second audio source rather than playing anything.
		playSoud(false);
		
		value_str[0] = "1 "  + CALVILIO_Constants.Life;
		value_str[1] = "1000 " + CALVILIO_Constants.Coins;
		value_str[2] = "1 "  + CALVILIO_Constants.Keys;
		value_str[3] = "500 "  + CALVILIO_Constants.Coins;
		value_str[4] = "3 "  + CALVILIO_Constants.Lives;
		value_str[5] = "250 " + CALVILIO_Constants.Coins;
		value_str[6] = "5 "  + CALVILIO_Constants.Lives;
		value_str[7] = "2000 " + CALVILIO_Constants.Coins;
		value_str[8] = "2 "  + CALVILIO_Constants.Lives;
		value_str[9] = "5000 "  + CALVILIO_Constants.Coins;
	}
	
	public void draw_LuckyWheel() {
		
		transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, fWheel_RotationalAngle);
		
	}
	
	public void wheelRotationSpdDataSel() {
		// Per-frame fraction, so speeds decay at a rate tied to elapsed time while the angle grows
		// by the speed once per frame.
		float fFactor = Time.deltaTime * 1;
		
		// 0 - Normal state, 1-on Turning by touch, 2-Wrong direction, 3=slow rotation, 4-play rotation
		
		switch (nWheelRotationState) {
		case 2: 
			// Backward spin: the negative speed shrinks toward zero and snaps to idle once above
			// -1 degree per frame.
			fWheel_Speed -= fWheel_Speed * fFactor * 0.75f;
			LuckyState = CALVILIO_Constants.WrongDirection;
			if(fWheel_Speed > -1) {
				fWheel_Speed = 0;
				nWheelRotationState = 0;
				bHandAnim = true;
				fHandAnimtime = 0;
			}
			
			fWheel_RotationalAngle += fWheel_Speed;
			break;
		case 3:
			// A weak release decays faster than a real spin and returns to idle below 0.07.
			fWheel_Speed -= fWheel_Speed * fFactor * 0.65f;
			LuckyState = CALVILIO_Constants.Slow;
			if(fWheel_Speed < 0.07f) {
				fWheel_Speed = 0;
				nWheelRotationState = 0;
				bHandAnim = true;
				fHandAnimtime = 0;
			}
			
			fWheel_RotationalAngle += fWheel_Speed;	
			break;
		case 4:
			// A real spin decays slowest, so the wheel turns longest; on stopping it goes to state
			// 5 rather than 0, so the payout runs on the next frame.
			fWheel_Speed -= fWheel_Speed * fFactor * 0.35f;
			
			if(fWheel_Speed < 0.07f) {
				fWheel_Speed = 0;
				
				nWheelRotationState = 5;
				
			}
			
			fWheel_RotationalAngle += fWheel_Speed;
			break;
		case 5: 
			nWheelRotationState = 0;
			bHandAnim = true;
			fHandAnimtime = 0;
			LuckyItems_AddingAnimationSel();
			break;
		}
		
		// A negative angle is set to 360 instead of being wrapped by adding 360.
		if(fWheel_RotationalAngle > 360) {
			fWheel_RotationalAngle = fWheel_RotationalAngle - 360;
		}
		
		if(fWheel_RotationalAngle < 0) {
			fWheel_RotationalAngle = 360;
		}
		
		// The pointer offset is 2.25 degrees, and the first bound not below it picks the segment.
		// Example: angle 100 gives 102, whose first bound is 105, so index 2. Angle 358 gives 360,
		// which becomes 0 after the modulo and would match index 0, so the band from 357.6 to 359
		// is shown as segment 9.
		int offerVal = (int)(fWheel_RotationalAngle + 2.25f);
		int index = 0;
		int offer_angle = 0;
		for(int i=0;i<WHEEL_ANGLE.Length;i++) {
			offer_angle = WHEEL_ANGLE[i];
			if(offer_angle >= offerVal % 360){
				index = i;
				if(fWheel_RotationalAngle >= 357.6f && fWheel_RotationalAngle <= 359.0f) {
					LuckyOfffer = value_str[9];
				}
				else {
					LuckyOfffer = value_str[index];
				}
				
				// A tick sound plays each time the pointer enters a different segment.
				if(index != nSoundIndx) {
					playSoud(true);
				} 
				
				nSoundIndx = index;
				break;
			}
		}
	}
	
	
	public void handleTouch(float TouchX, float TouchY, TouchPhase touchPhase) {
		
		// While the no-spin alert shows, touches only hide the hand.
		if(bNoSpinAlert) {
			this.bHandAnim = false;
			return;
		}
		
		// Touches are ignored while the wheel coasts or pays out.
		if(nWheelRotationState == 4 || nWheelRotationState == 2 || nWheelRotationState == 3 || nWheelRotationState == 5) {
			return;
		}	
		
		if(TouchX >= viewRect.x && TouchX <= viewRect.x + viewRect.width && TouchY >= viewRect.y && TouchY <= viewRect.y + viewRect.height) {
			
			// With no spins left, the alert is raised once and its animation restarted.
			if(CALVILIO_GameView.pHero.nLuckyWheel_SpinCount <= 0 && !this.bNoSpinAlert) {
				this.bNoSpinAlert = true;
				CALVILIO_GameView.pAnim_NoSpin.resetAllValues();
				return;
			}
			
			if(touchPhase  == TouchPhase.Began) {
				downTouchPosX = TouchX;
				downTouchPosY = TouchY;
				downTime = Time.time;
				
				moveTouchPosX = downTouchPosX;
				moveTouchPosY = downTouchPosY;
				
				nWheelRotationState = 0;
				this.bHandAnim = false;
			}
			
			if(touchPhase == TouchPhase.Moved) {
				
				float moveTouchCurrentPosX = TouchX;
				float moveTouchCurrentPosY = TouchY;
				
				// Angles are taken about the point (160, 240) in touch coordinates. The drag speed
				// is the angle swept since the previous move, in degrees.
				float fInitAngle = Mathf.Atan2(moveTouchPosY - 240, moveTouchPosX - 160);
				float fCurrentAngle = Mathf.Atan2(moveTouchCurrentPosY - 240, moveTouchCurrentPosX - 160);
				
				moveTouchPosX = moveTouchCurrentPosX;
				moveTouchPosY = moveTouchCurrentPosY;
				
				fCurrentAngle -= fInitAngle;
				
				fWheel_Speed = Mathf.Rad2Deg * fCurrentAngle;
				
				nWheelRotationState = 1;
				this.bHandAnim = false;
				
				bReverse = false;
				
				// Only the last move's direction decides whether the release counts as backward.
				if(fWheel_Speed < 0) {
					bReverse = true;
				} 
				
				fWheel_RotationalAngle += fWheel_Speed;
			}
			
			if(touchPhase == TouchPhase.Ended) {
				
				// Release speed is the straight-line distance from press to release over the hold
				// time, and a zero hold counts as one second.
				float touchDistDiff = Mathf.Sqrt((TouchX - downTouchPosX) * (TouchX - downTouchPosX) + (TouchY - downTouchPosY) * (TouchY - downTouchPosY));
				upTime = Time.time;
				
				diffTime = upTime - downTime;
				if(diffTime <= 0) {
					diffTime = 1;
				}
				
				fWheel_Speed = touchDistDiff/diffTime;
				
				// Example: 400 px in 0.25 s gives 1600, a real spin of 19 to 23 degrees per frame;
				// 300 px in 0.5 s gives 600, below 800, so the wheel only turns slowly.
				if(bReverse) {
					nWheelRotationState = 2;
					fWheel_Speed = -3f;
				}
				else if(fWheel_Speed < 800) {
					fWheel_Speed = 3;
					nWheelRotationState = 3;
				}
				else {
					nWheelRotationState = 4; // Wheel Rotation
					fWheel_Speed = 18 + Random.Range(1f,5f);
					
					CALVILIO_GameView.pHero.decrease_LuckyWheel_SpinCount(1);
				}
				
				if(nWheelRotationState == 0) {
					bHandAnim = true;
					fHandAnimtime = 0;
				}
			}
		}
	}
	
	public void drawHandAnim() {
		
		if(this.bHandAnim) {
			
			// At 0.4 per second the hand loop repeats every 2.5 seconds.
			fHandAnimtime += Time.deltaTime * 0.4f;
			
			if(fHandAnimtime >= 1) {
				fHandAnimtime = 0;   
			}
			
			Vector2 OUT2= CALVILIO_EaseFunction.getBezierCurve(new Vector2(CALVILIO_UIcommonFunc.ScaleX(240), CALVILIO_UIcommonFunc.ScaleY(215)), 
			new Vector2(CALVILIO_UIcommonFunc.ScaleX(260), CALVILIO_UIcommonFunc.ScaleY(268)), new Vector2(CALVILIO_UIcommonFunc.ScaleX(185), CALVILIO_UIcommonFunc.ScaleY(300)), fHandAnimtime);
			
			// Only a quarter-width strip of the texture, starting at its middle, is drawn.
			GUI.DrawTextureWithTexCoords(new Rect(OUT2.x, OUT2.y, CALVILIO_UIcommonFunc.ScaleX(55), CALVILIO_UIcommonFunc.ScaleY(55)), CALVILIO_GameView.pCalvilio_Textures.GetTexture(CALVILIO_Constants._HandTap), new Rect(0.5f,0,0.25f,1));
		}	
		
	}

	
	public void LuckyItems_AddingAnimationSel() {
		
		// Same lookup as in wheelRotationSpdDataSel, but here index is also forced to 9 in the
		// 357.6 to 359 band, so the prize paid matches the label shown.
		int offerVal = (int)(fWheel_RotationalAngle + 2.25f);
		int index = 0;
		int offer_angle = 0;
		for(int i=0;i<WHEEL_ANGLE.Length;i++) {
			offer_angle = WHEEL_ANGLE[i];
			if(offer_angle >= offerVal % 360){
				index = i;
				
				if(fWheel_RotationalAngle >= 357.6f && fWheel_RotationalAngle <= 359.0f) {
					LuckyOfffer = value_str[9];
					index = 9;
				}
				else {
					LuckyOfffer = value_str[index];
				}
				break;
			}
		}
		// Bezier Anim ///////////
		CALVILIO_GameView.pHero.fBezierGroupAnimTime = 0;
		
		CALVILIO_GameView.pHero.pBezierAnimation_Group.Clear();
		
		// Eight sprites are queued. Each runs from posc via posd to just left of the matching
		// counter, with a key for index 2, a life for even indices and a coin for the other odd
		// ones.
		for(int i = 0; i < 8; i++) {
			
			float spriteSizeWidth = CALVILIO_UIcommonFunc.ScaleX(32);
			float spriteSizeWidthFinal = CALVILIO_UIcommonFunc.ScaleX(50);
			float spriteSizeWidthSpeed = CALVILIO_UIcommonFunc.ScaleX(20);
			
			float spriteSizeHeight = CALVILIO_UIcommonFunc.ScaleY(32);
			float spriteSizeHeightFinal = CALVILIO_UIcommonFunc.ScaleY(50);
			float spriteSizeHeightSpeed = CALVILIO_UIcommonFunc.ScaleY(20);
			
			Vector3 posc,posd,posA;
			
			if(index == 2) {
				
				posc = new Vector3(CALVILIO_UIcommonFunc.ScaleX(150), CALVILIO_UIcommonFunc.ScaleY(300), 0);
				
				posd = new Vector3(CALVILIO_UIcommonFunc.ScaleX(100), CALVILIO_UIcommonFunc.ScaleY(350), 0);
				
				posA = new Vector3(CALVILIO_GameView.rect_Keycount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(26), CALVILIO_GameView.rect_Keycount_Lw.y - CALVILIO_UIcommonFunc.ScaleY(6), 0);
				
				CALVILIO_GameView.pHero.pBezierAnimation_Group.Add(new CALVILIO_BezierAnimation(posc, posd, posA, 0.0f, 5.0f, spriteSizeWidth, spriteSizeHeight, 
				spriteSizeWidthFinal, spriteSizeHeightFinal, spriteSizeWidthSpeed, spriteSizeHeightSpeed, CALVILIO_GameView.pCalvilio_Textures.GetTexture(CALVILIO_Constants._KeyImg), false));
			}
			
			if(index == 0 || index == 4 || index == 6 || index == 8) {
				
				posc = new Vector3(CALVILIO_UIcommonFunc.ScaleX(150), CALVILIO_UIcommonFunc.ScaleY(300), 0);
				posd = new Vector3(CALVILIO_UIcommonFunc.ScaleX(50), CALVILIO_UIcommonFunc.ScaleY(350), 0);
				posA = new Vector3(CALVILIO_GameView.rect_Lifecount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(26), CALVILIO_GameView.rect_Lifecount_Lw.y - CALVILIO_UIcommonFunc.ScaleY(6), 0);
				
				CALVILIO_GameView.pHero.pBezierAnimation_Group.Add(new CALVILIO_BezierAnimation(posc, posd, posA, 0.0f, 5.0f, spriteSizeWidth, spriteSizeHeight, 
				spriteSizeWidthFinal, spriteSizeHeightFinal, spriteSizeWidthSpeed, spriteSizeHeightSpeed, CALVILIO_GameView.pCalvilio_Textures.GetTexture(CALVILIO_Constants._Life), false));
			}
			
			if(index == 1 || index == 3 || index == 5 || index == 7 || index == 9) {
				
				posc = new Vector3(CALVILIO_UIcommonFunc.ScaleX(150), CALVILIO_UIcommonFunc.ScaleY(300), 0);
				posd = new Vector3(CALVILIO_UIcommonFunc.ScaleX(285), CALVILIO_UIcommonFunc.ScaleY(350), 0);
				posA = new Vector3(CALVILIO_GameView.rect_Coincount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_GameView.rect_Coincount_Lw.y - CALVILIO_UIcommonFunc.ScaleY(6), 0);
				
				CALVILIO_GameView.pHero.pBezierAnimation_Group.Add(new CALVILIO_BezierAnimation(posc, posd, posA, 0.0f, 5.0f, spriteSizeWidth, spriteSizeHeight, 
				spriteSizeWidthFinal, spriteSizeHeightFinal, spriteSizeWidthSpeed, spriteSizeHeightSpeed, 
				CALVILIO_GameView.pCalvilio_Textures.GetTexture(CALVILIO_Constants._CoinImg), false));
			}
		}
		// Lives go through forceAddLifeCount, so a win can lift lives past the cap. Coins and keys
		// are added to the shared totals and stored under their preference keys.
		switch (index) {
		case 0: 
		case 4: 
		case 6: 
		case 8: 
			CALVILIO_GameView.pHero.pCalviLio_LifeCalc.forceAddLifeCount(value[index]);
			break;
		case 1: 
		case 3: 
		case 5: 
		case 7: 
		case 9: 
			CALVILIO_Constants.nTotNoOfCoins += value[index];
			CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_TotCoins, CALVILIO_Constants.nTotNoOfCoins);
			break;
		case 2: 
			CALVILIO_Constants.nTotKeysCount +=  value[index];
			CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_TotKeyCount, CALVILIO_Constants.nTotKeysCount);
			break;
		}	
	}
	
	private void playSoud(bool flag) {
		
		// Clip 38 plays only when requested and nSound is 0. Any other call stops the source and
		// resets its position, looping and volume.
		if(flag && CALVILIO_GameView.pHero.nSound == 0) {
			CALVILIO_GameView.pHero._AudioSource2.PlayOneShot(CALVILIO_GameView.pHero._AudioClips[38]);	
		}
		else if (CALVILIO_GameView.pHero._AudioSource2 != null) {
			CALVILIO_GameView.pHero._AudioSource2.transform.position = transform.position;
			CALVILIO_GameView.pHero._AudioSource2.loop = false;
			CALVILIO_GameView.pHero._AudioSource2.volume = 1.5f;
			CALVILIO_GameView.pHero._AudioSource2.Stop();
		}
		
	}
}
