/*
 * Draws a sliding share panel and switches the active screen mode for a partial game view class;
 * the two are linked only through shared static state such as animation objects and flags. The
 * share panel is redrawn every frame from the mail-box animation's eased offset, and it closes
 * itself once that animation has finished playing in reverse. Each share channel keeps a
 * last-share timestamp and a flag, and reopens its reward after 24 hours. setScreenMode records a
 * three-step mode history, then uses the new and previous modes to set ads, terrain visibility,
 * music, camera viewport, frame rate and canvases.
 */
using UnityEngine;

public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector
{
	/// <summary>
	/// Starts the close animation of the startup alert by playing it in reverse. A click made while
	/// the animation is still running is ignored, because the reset and reverse happen only once
	/// isAnimFinished reports true.
	/// </summary>
	public static void Inapp_Alert_Window_Close_ButtonEvents()
	{
		if (pAnim_StartupAlert.isAnimFinished()) {
			pAnim_StartupAlert.resetAllValues ();
			pAnim_StartupAlert.setIsReverse (true);
		}
	}	
	
	/// <summary>
	/// Draws the full share panel for one frame and must be called every frame while the panel is
	/// open. Each element's x is its original x plus adjustedX, so the whole panel slides together
	/// and no position drifts between frames. When the reverse animation finishes, the flags that
	/// keep the panel open are cleared and nothing but the overlay is drawn.
	/// </summary>
	private void drawAllShare()
	{
		// The grey overlay covers the whole screen and is drawn before the closed check, so it
		// still appears on the frame in which the panel closes.
		pCalvilio_Textures.DrawTexture(CALVILIO_Constants._GreyOverLay, new Rect(0, 0, Screen.width, Screen.height), false);
		
		// Horizontal offset for the slide, taken from the mail-box animation's ease function with
		// the screen width minus a scaled margin as its distance; every x below adds it.
		float adjustedX = pAnim_MailBox.easeFunctions((float)Screen.width - CALVILIO_UIcommonFunc.ScaleX(20), 0, 1, 29);
		// While the panel is sliding out, the app-not-installed alert flag is cleared on each
		// frame.
		if (pAnim_MailBox.getIsReverse ()) {
			bAppNotInstalledAlert = false;
		}
		// The panel counts as closed only when the animation is both finished and reversed; a
		// finished forward animation keeps the panel drawn at its resting offset.
		if ((pAnim_MailBox.isAnimFinished () == true) && (pAnim_MailBox.getIsReverse () == true)) {
			bAllShareAlerts = false;
            bHS_allshare = false;
		} else {
			pCalvilio_Textures.DrawTexture (CALVILIO_Constants._NotEnoughKeys_BG, new Rect (rect_AllShareBg.x + adjustedX, rect_AllShareBg.y, rect_AllShareBg.width, rect_AllShareBg.height), false);
			
			pCalvilio_Lable.DrawLable(new Rect (CALVILIO_UIcommonFunc.ScaleX(160) - CALVILIO_UIcommonFunc.ScaleX(75) + adjustedX, rect_AllShareBg.y + CALVILIO_UIcommonFunc.ScaleY(9), CALVILIO_UIcommonFunc.ScaleX(150), CALVILIO_UIcommonFunc.ScaleY(30)), CALVILIO_Constants.AllShare, CALVILIO_Constants.Font_alpha_echo, (int)CALVILIO_UIcommonFunc.ScaleX(22), TextAnchor.MiddleCenter, false, Color.yellow,1f,Color.black,new Vector2(4,4),Color.black);
			pCalvilio_Textures.DrawTexture(CALVILIO_Constants._AllShare, new Rect (rect_AllShareBg.x - CALVILIO_UIcommonFunc.ScaleX(40)/4 + adjustedX, rect_AllShareBg.y -CALVILIO_UIcommonFunc.ScaleY(40)/4, CALVILIO_UIcommonFunc.ScaleX(40), CALVILIO_UIcommonFunc.ScaleY(40)));
			
			// setX writes an absolute position built from the original x, so the close button's
			// hit area moves with the drawn panel.
			But_AllShare_Close.setX (But_AllShare_Close.getOriginalDimension ().x + adjustedX);
			But_AllShare_Close.Draw_Button_CenterPoint ();

				btn_fbLog.setX (btn_fbLog.getOriginalDimension().x + adjustedX);
				btn_fbLog.Draw_Button ();
				// A 24-hour cooldown measured in seconds: 24 * 60 * 60 = 86400. With fbShareTime =
				// 1000, the reward comes back once currentTimeSecs() reaches 87400. The
				// !canfbShare guard makes the label text assignment run only on the frame where
				// the flag turns on.
				if((currentTimeSecs() - fbShareTime) >= 24 * 60 * 60 && !canfbShare){
					canfbShare = true;
					CALVILIO_Constants.fbText = CALVILIO_Constants.Get2Lives;
				}
				// The life icon and "+count" badge appear only while the reward can be claimed;
				// the blue caption strip below is drawn in both states.
				if(canfbShare){
					pCalvilio_Textures.DrawTextureFromCenter(CALVILIO_Constants._Life, new Rect(btn_fbLog.getOriginalDimension().x + adjX + adjustedX, btn_fbLog.getOriginalDimension().y, CALVILIO_UIcommonFunc.ScaleX(27), CALVILIO_UIcommonFunc.ScaleY(25)), 22);
					pCalvilio_Lable.DrawLableFromCenter(new Rect(btn_fbLog.getOriginalDimension().x + adjX + adjustedX + CALVILIO_UIcommonFunc.ScaleX(5), btn_fbLog.getOriginalDimension().y - adjY + CALVILIO_UIcommonFunc.ScaleY(19), CALVILIO_UIcommonFunc.ScaleX(22), CALVILIO_UIcommonFunc.ScaleY(22)), "+" + CALVILIO_Constants.nFBShareLife, CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX(11), TextAnchor.MiddleCenter, false, Color.yellow, 1f, Color.black, Vector2.zero, Color.black, 24f);
				}
				// Caption strip centred 20 scaled units right of the button and 10 below its
				// bottom edge, so it tracks the button's original rectangle plus the slide offset.
				pCalvilio_Textures.DrawTextureFromCenter(CALVILIO_Constants._Button_Blue, new Rect (adjustedX + btn_fbLog.getOriginalDimension ().x + CALVILIO_UIcommonFunc.ScaleX (20),  btn_fbLog.getOriginalDimension ().y + btn_fbLog.getOriginalDimension().height + CALVILIO_UIcommonFunc.ScaleY(10), CALVILIO_UIcommonFunc.ScaleX(58), CALVILIO_UIcommonFunc.ScaleY(18)));
				// The font size comes from CalculateFontSize on a 48 by 14 scaled box with a 5 to
				// 8 scaled size range, so longer texts are shrunk to fit the strip.
				pCalvilio_Lable.DrawLableFromCenter(new Rect(adjustedX + btn_fbLog.getOriginalDimension ().x + CALVILIO_UIcommonFunc.ScaleX(20), btn_fbLog.getOriginalDimension ().y + btn_fbLog.getOriginalDimension().height + CALVILIO_UIcommonFunc.ScaleY(9), CALVILIO_UIcommonFunc.ScaleX(2), CALVILIO_UIcommonFunc.ScaleY(22)), CALVILIO_Constants.fbText, CALVILIO_Constants.Font_TitanOne, CalculateFontSize(new Rect(adjustedX + btn_fbLog.getOriginalDimension ().x + CALVILIO_UIcommonFunc.ScaleX(20), btn_fbLog.getOriginalDimension ().y + btn_fbLog.getOriginalDimension().height + CALVILIO_UIcommonFunc.ScaleY(10), CALVILIO_UIcommonFunc.ScaleX(48), CALVILIO_UIcommonFunc.ScaleY(14)), 0.7f, CALVILIO_Constants.fbText, (int)CALVILIO_UIcommonFunc.ScaleX(5), (int)CALVILIO_UIcommonFunc.ScaleX(8), 0.06f), TextAnchor.MiddleCenter, false, Color.white);
			// The WhatsApp, mail, SMS and Twitter rows below repeat the Facebook row's steps, each
			// with its own timestamp, flag, label text and reward count.
			btn_Whatsapp.setX (btn_Whatsapp.getOriginalDimension().x + adjustedX);
			btn_Whatsapp.Draw_Button ();
			// Same 86400-second cooldown as the Facebook row, but the restored label is Get1Life
			// rather than Get2Lives.
			if((currentTimeSecs() - whatsappShareTime) >= 24 * 60 * 60 && !canwhatsappShare){
				canwhatsappShare = true;
				CALVILIO_Constants.whatsAppText = CALVILIO_Constants.Get1Life;
			}
			if(canwhatsappShare){
				pCalvilio_Textures.DrawTextureFromCenter(CALVILIO_Constants._Life, new Rect(btn_Whatsapp.getOriginalDimension().x + adjX + adjustedX, btn_Whatsapp.getOriginalDimension().y, CALVILIO_UIcommonFunc.ScaleX(27), CALVILIO_UIcommonFunc.ScaleY(25)), 22);
				pCalvilio_Lable.DrawLableFromCenter(new Rect(btn_Whatsapp.getOriginalDimension().x + adjX + adjustedX + CALVILIO_UIcommonFunc.ScaleX(5), btn_Whatsapp.getOriginalDimension().y - adjY + CALVILIO_UIcommonFunc.ScaleY(19), CALVILIO_UIcommonFunc.ScaleX(22), CALVILIO_UIcommonFunc.ScaleY(22)), "+" + CALVILIO_Constants.nWhatsappShareLife, CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX(11), TextAnchor.MiddleCenter, false, Color.yellow, 1f, Color.black, Vector2.zero, Color.black, 24f);
			}
			pCalvilio_Textures.DrawTextureFromCenter(CALVILIO_Constants._Button_Blue, new Rect (adjustedX + btn_Whatsapp.getOriginalDimension ().x + CALVILIO_UIcommonFunc.ScaleX (20),  btn_Whatsapp.getOriginalDimension ().y + btn_Whatsapp.getOriginalDimension().height + CALVILIO_UIcommonFunc.ScaleY(10), CALVILIO_UIcommonFunc.ScaleX(58), CALVILIO_UIcommonFunc.ScaleY(18)));
			pCalvilio_Lable.DrawLableFromCenter(new Rect(adjustedX + btn_Whatsapp.getOriginalDimension ().x + CALVILIO_UIcommonFunc.ScaleX(20), btn_Whatsapp.getOriginalDimension ().y + btn_Whatsapp.getOriginalDimension().height + CALVILIO_UIcommonFunc.ScaleY(9), CALVILIO_UIcommonFunc.ScaleX(2), CALVILIO_UIcommonFunc.ScaleY(22)), CALVILIO_Constants.whatsAppText, CALVILIO_Constants.Font_TitanOne, CalculateFontSize(new Rect(adjustedX + btn_Whatsapp.getOriginalDimension ().x + CALVILIO_UIcommonFunc.ScaleX(20), btn_Whatsapp.getOriginalDimension ().y + btn_Whatsapp.getOriginalDimension().height + CALVILIO_UIcommonFunc.ScaleY(10), CALVILIO_UIcommonFunc.ScaleX(48), CALVILIO_UIcommonFunc.ScaleY(14)), 0.7f, CALVILIO_Constants.whatsAppText, (int)CALVILIO_UIcommonFunc.ScaleX(5), (int)CALVILIO_UIcommonFunc.ScaleX(8), 0.06f), TextAnchor.MiddleCenter, false, Color.white);
			
			// Mail share row: the button moves with the panel and has its own mailShareTime
			// cooldown.
			btn_MailShare.setX (btn_MailShare.getOriginalDimension().x + adjustedX);
			btn_MailShare.Draw_Button ();
			// Restores the one-life label once 86400 seconds have passed since mailShareTime.
			if((currentTimeSecs() - mailShareTime) >= 24 * 60 * 60 && !canmailShare){
				canmailShare = true;
				CALVILIO_Constants.mailText = CALVILIO_Constants.Get1Life;
			}
			if(canmailShare){
				pCalvilio_Textures.DrawTextureFromCenter(CALVILIO_Constants._Life, new Rect(btn_MailShare.getOriginalDimension().x + adjX + adjustedX, btn_MailShare.getOriginalDimension().y, CALVILIO_UIcommonFunc.ScaleX(27), CALVILIO_UIcommonFunc.ScaleY(25)), 22);
				pCalvilio_Lable.DrawLableFromCenter(new Rect(btn_MailShare.getOriginalDimension().x + adjX + adjustedX + CALVILIO_UIcommonFunc.ScaleX(5), btn_MailShare.getOriginalDimension().y - adjY + CALVILIO_UIcommonFunc.ScaleY(19), CALVILIO_UIcommonFunc.ScaleX(22), CALVILIO_UIcommonFunc.ScaleY(22)), "+" + CALVILIO_Constants.nMailShareLife, CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX(11), TextAnchor.MiddleCenter, false, Color.yellow, 1f, Color.black, Vector2.zero, Color.black, 24f);
			}
			pCalvilio_Textures.DrawTextureFromCenter(CALVILIO_Constants._Button_Blue, new Rect (adjustedX + btn_MailShare.getOriginalDimension ().x + CALVILIO_UIcommonFunc.ScaleX (20),  btn_MailShare.getOriginalDimension ().y + btn_MailShare.getOriginalDimension().height + CALVILIO_UIcommonFunc.ScaleY(10), CALVILIO_UIcommonFunc.ScaleX(58), CALVILIO_UIcommonFunc.ScaleY(18)));
			pCalvilio_Lable.DrawLableFromCenter(new Rect(adjustedX + btn_MailShare.getOriginalDimension ().x + CALVILIO_UIcommonFunc.ScaleX(20), btn_MailShare.getOriginalDimension ().y + btn_MailShare.getOriginalDimension().height + CALVILIO_UIcommonFunc.ScaleY(9), CALVILIO_UIcommonFunc.ScaleX(2), CALVILIO_UIcommonFunc.ScaleY(22)), CALVILIO_Constants.mailText, CALVILIO_Constants.Font_TitanOne, CalculateFontSize(new Rect(adjustedX + btn_MailShare.getOriginalDimension ().x + CALVILIO_UIcommonFunc.ScaleX(20), btn_MailShare.getOriginalDimension ().y + btn_MailShare.getOriginalDimension().height + CALVILIO_UIcommonFunc.ScaleY(10), CALVILIO_UIcommonFunc.ScaleX(48), CALVILIO_UIcommonFunc.ScaleY(14)), 0.7f, CALVILIO_Constants.mailText, (int)CALVILIO_UIcommonFunc.ScaleX(5), (int)CALVILIO_UIcommonFunc.ScaleX(8), 0.06f), TextAnchor.MiddleCenter, false, Color.white);
			
			// SMS share row, built in the same way as the rows above.
			btn_SMSShare.setX (btn_SMSShare.getOriginalDimension().x + adjustedX);
			btn_SMSShare.Draw_Button ();
			// Restores the one-life label once 86400 seconds have passed since smsShareTime.
			if((currentTimeSecs() - smsShareTime) >= 24 * 60 * 60 && !cansmsShare){
				cansmsShare = true;
				CALVILIO_Constants.smsText = CALVILIO_Constants.Get1Life;
			}
			if(cansmsShare){
				pCalvilio_Textures.DrawTextureFromCenter(CALVILIO_Constants._Life, new Rect(btn_SMSShare.getOriginalDimension().x + adjX + adjustedX, btn_SMSShare.getOriginalDimension().y, CALVILIO_UIcommonFunc.ScaleX(27), CALVILIO_UIcommonFunc.ScaleY(25)), 22);
				pCalvilio_Lable.DrawLableFromCenter(new Rect(btn_SMSShare.getOriginalDimension().x + adjX + adjustedX + CALVILIO_UIcommonFunc.ScaleX(5), btn_SMSShare.getOriginalDimension().y - adjY + CALVILIO_UIcommonFunc.ScaleY(19), CALVILIO_UIcommonFunc.ScaleX(22), CALVILIO_UIcommonFunc.ScaleY(22)), "+" + CALVILIO_Constants.nSMSShareLife, CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX(11), TextAnchor.MiddleCenter, false, Color.yellow, 1f, Color.black, Vector2.zero, Color.black, 24f);
			}
			pCalvilio_Textures.DrawTextureFromCenter(CALVILIO_Constants._Button_Blue, new Rect (adjustedX + btn_SMSShare.getOriginalDimension ().x + CALVILIO_UIcommonFunc.ScaleX (20),  btn_SMSShare.getOriginalDimension ().y + btn_SMSShare.getOriginalDimension().height + CALVILIO_UIcommonFunc.ScaleY(10), CALVILIO_UIcommonFunc.ScaleX(58), CALVILIO_UIcommonFunc.ScaleY(18)));
			pCalvilio_Lable.DrawLableFromCenter(new Rect(adjustedX + btn_SMSShare.getOriginalDimension ().x + CALVILIO_UIcommonFunc.ScaleX(20), btn_SMSShare.getOriginalDimension ().y + btn_SMSShare.getOriginalDimension().height + CALVILIO_UIcommonFunc.ScaleY(10), CALVILIO_UIcommonFunc.ScaleX(2), CALVILIO_UIcommonFunc.ScaleY(22)), CALVILIO_Constants.smsText, CALVILIO_Constants.Font_TitanOne, CalculateFontSize(new Rect(adjustedX + btn_SMSShare.getOriginalDimension ().x + CALVILIO_UIcommonFunc.ScaleX(20), btn_SMSShare.getOriginalDimension ().y + btn_SMSShare.getOriginalDimension().height + CALVILIO_UIcommonFunc.ScaleY(10), CALVILIO_UIcommonFunc.ScaleX(48), CALVILIO_UIcommonFunc.ScaleY(14)), 0.7f, CALVILIO_Constants.smsText, (int)CALVILIO_UIcommonFunc.ScaleX(5), (int)CALVILIO_UIcommonFunc.ScaleX(8), 0.06f), TextAnchor.MiddleCenter, false, Color.white);
			
			// Twitter share row, built in the same way as the rows above.
			btn_Twitter.setX (btn_Twitter.getOriginalDimension().x + adjustedX);
			btn_Twitter.Draw_Button ();
			// Restores the one-life label once 86400 seconds have passed since twitterShareTime.
			if((currentTimeSecs() - twitterShareTime) >= 24 * 60 * 60 && !cantwitterShare){
				cantwitterShare = true;
				CALVILIO_Constants.twitterText = CALVILIO_Constants.Get1Life;
			}
			if(cantwitterShare){
				pCalvilio_Textures.DrawTextureFromCenter(CALVILIO_Constants._Life, new Rect(btn_Twitter.getOriginalDimension().x + adjX + adjustedX, btn_Twitter.getOriginalDimension().y, CALVILIO_UIcommonFunc.ScaleX(27), CALVILIO_UIcommonFunc.ScaleY(25)), 22);
				pCalvilio_Lable.DrawLableFromCenter(new Rect(btn_Twitter.getOriginalDimension().x + adjX + adjustedX + CALVILIO_UIcommonFunc.ScaleX(5), btn_Twitter.getOriginalDimension().y - adjY + CALVILIO_UIcommonFunc.ScaleY(19), CALVILIO_UIcommonFunc.ScaleX(22), CALVILIO_UIcommonFunc.ScaleY(22)), "+" + CALVILIO_Constants.nTwitterShareLife, CALVILIO_Constants.Font_TitanOne, (int)CALVILIO_UIcommonFunc.ScaleX(11), TextAnchor.MiddleCenter, false, Color.yellow, 1f, Color.black, Vector2.zero, Color.black, 24f);
			}

			pCalvilio_Textures.DrawTextureFromCenter(CALVILIO_Constants._Button_Blue, new Rect (adjustedX + btn_Twitter.getOriginalDimension ().x + CALVILIO_UIcommonFunc.ScaleX (20),  btn_Twitter.getOriginalDimension ().y + btn_Twitter.getOriginalDimension().height + CALVILIO_UIcommonFunc.ScaleY(10), CALVILIO_UIcommonFunc.ScaleX(58), CALVILIO_UIcommonFunc.ScaleY(18)));
			pCalvilio_Lable.DrawLableFromCenter(new Rect(adjustedX + btn_Twitter.getOriginalDimension ().x + CALVILIO_UIcommonFunc.ScaleX(20), btn_Twitter.getOriginalDimension ().y + btn_Twitter.getOriginalDimension().height + CALVILIO_UIcommonFunc.ScaleY(10), CALVILIO_UIcommonFunc.ScaleX(2), CALVILIO_UIcommonFunc.ScaleY(22)), CALVILIO_Constants.twitterText, CALVILIO_Constants.Font_TitanOne, CalculateFontSize(new Rect(adjustedX + btn_Twitter.getOriginalDimension ().x + CALVILIO_UIcommonFunc.ScaleX(20), btn_Twitter.getOriginalDimension ().y + btn_SMSShare.getOriginalDimension().height + CALVILIO_UIcommonFunc.ScaleY(10), CALVILIO_UIcommonFunc.ScaleX(48), CALVILIO_UIcommonFunc.ScaleY(14)), 0.7f, CALVILIO_Constants.twitterText, (int)CALVILIO_UIcommonFunc.ScaleX(5), (int)CALVILIO_UIcommonFunc.ScaleX(8), 0.06f), TextAnchor.MiddleCenter, false, Color.white);

			// This channel only has its cooldown flag and label text updated here; this method
			// draws no button or badge for it.
			if((currentTimeSecs() - instaShareTime) >= 24 * 60 * 60 && !caninstaShare){
				caninstaShare = true;
				CALVILIO_Constants.instaText = CALVILIO_Constants.Get1Life;
			}
		}
        // Runs on every call, including the frame in which the panel has just closed, so any alert
        // drawn there stays on top of the share panel.
        drawAllShareCheckingAlert();
	}

	/// <summary>
	/// Moves to a new screen mode and applies that mode's side effects in a fixed order. The
	/// history shifts by one on each call: going 0, then 2, then 9 leaves nBeforePrevScreenMode =
	/// 0, nPrevScreenMode = 2 and nScreenMode = 9. Calling it with the current mode still shifts
	/// the history and repeats every side effect.
	/// </summary>
	public static void setScreenMode(int screenIDx){
		nBeforePrevScreenMode = nPrevScreenMode;
		nPrevScreenMode = nScreenMode;
		nScreenMode = screenIDx;

		// An interstitial is shown on entering mode 0 only when home-screen ads are on, ads have
		// not been removed, none of the login, in-app or update alerts is up, and
		// CanIgnoreAdOnFirstInstall allows it.
		if (bShowHomeScreenAd && !pHero.bRemoveAds && nScreenMode == 0) {
			if(!bIsShowGPluseLoginAlert && !bInappAlert && !bGameUpdateAlert && CanIgnoreAdOnFirstInstall()){
				pAds.ShowInterstitial (false);
			} 
		} 

		// For Hidding Loader before Pause
		if (nScreenMode == 22) {
			// Clearing the list and resetting the element count together leaves no pending bezier
			// animation to be drawn after the switch.
			pHero.pBezierAnimation.Clear();
			pHero.nBezierAnimUIelementCount = 0;
		}
		if(nScreenMode == 0) {
			// On entering mode 0, the lucky wheel is set up again if its no-spin alert or the
			// bLuckyWheel flag is set.
			if(pLuckyWheel.bNoSpinAlert || bLuckyWheel){
				LuckyWheel_Setup(true);
			}
		}

		if((nScreenMode == 6) || 
			(nScreenMode == 5) || 
			(nScreenMode == 10) || 
			(nScreenMode == 12) ||
			(nScreenMode == 22)){
			// The terrain is hidden for modes 5, 6, 10, 12 and 22 and shown for every other mode;
			// the null and activeInHierarchy checks skip redundant SetActive calls.
			if(terrianObj != null && terrianObj.activeInHierarchy){
				terrianObj.SetActive(false);
			}
		}else{
			if(terrianObj != null && !terrianObj.activeInHierarchy){
				terrianObj.SetActive(true);
			}
		}


		// Animations for the new screen are reset after the mode fields are updated and before the
		// music changes.
		reSetAnimationsInCurScreen(screenIDx);
		
		// The music branches form an else-if chain, so only the first match runs. Going from 10 to
		// 5 takes the third branch, so _AudioSource2.Stop is not called even though the previous
		// mode is 10. Going from 2 to 0 takes the first branch.
		if(nPrevScreenMode == 2 &&
			(nScreenMode == 9 || nScreenMode == 0))
		{
			pHero.MusicAudioSelector();
			// InvokeRepeating calls the named method every 0.1 s with no delay.
			pHero.InvokeRepeating ("StopMusicWithFadeAndPlayAnother", 0.0f, 0.1f);
		} else if(nPrevScreenMode == 20 && nScreenMode == 1){
			pHero.MusicAudioSelector ();
			pHero.InvokeRepeating ("StopMusicWithFadeAndPlayAnother", 0.0f, 0.1f);
		}else if(nScreenMode == 10 || nScreenMode == 5){
			pHero.InvokeRepeating ("StopMusicWithFadeAndPlayAfterDelay", 0.0f, 0.1f);
		} else if(nPrevScreenMode == 10 || nPrevScreenMode == 5){
			pHero._AudioSource2.Stop ();
		}else if(nPrevScreenMode == 7 && nScreenMode == 9)
		{
			pHero.MusicAudioSelector ();
			pHero.InvokeRepeating ("StopMusicWithFadeAndPlayAnother", 0.0f, 0.1f);
		}

		// Outside mode 9, the main camera viewport is reset to the full screen when the hero's
		// main camera object is active.
		if (nScreenMode != 9 && pHero._MainCam.activeSelf) {
			Camera.main.rect = new Rect(0,0,1,1);
		}
		// Modes 1, 9, 20 and 21 run at 60 fps unless the hero is in 30 fps mode; all other cases
		// use pHero.nTargetFrameRate.
		if (!pHero.b30FpsMode && (nScreenMode == 1 
			|| nScreenMode == 21 
			|| nScreenMode == 20 
			|| nScreenMode == 9)) {
			Application.targetFrameRate = 60;
		} else {
			Application.targetFrameRate = pHero.nTargetFrameRate;
		}
		if (nScreenMode == 5 || 
			nScreenMode == 10) {
			// Modes 5 and 10 recalculate the FPS-based 3D model usage, and request a rewarded
			// video only when none is available yet, so no duplicate request is made.
			pHero.FpsBased3dModelUsage_Calc ();
			if (!pAds.isRewardBasedVideoAvailable ()) {
				pAds.RequestRewardBasedVideo ();
			}
		}
		if (nScreenMode == 9) {
            // In mode 9 all canvases are disabled before HandlingCanvasManager runs. That call
            // runs on every mode change, so the canvas state always follows the final mode.
            pHero.disableAllCanvas ();
		}
        pHero.HandlingCanvasManager();

    }
}
