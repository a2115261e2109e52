using UnityEngine;
using UnityEngine.SceneManagement;
using Facebook.Unity;
using System.Diagnostics;

public partial class CALVILIO_Hero : MonoBehaviour, CALVILIO_PurchaseFlowListner {

	/// <summary>
	/// Decides whether the lane at distance heroDist on the current path is free for a placement.
	/// It looks up the next object from heroDist and answers true unless that object overlaps the
	/// hero's lane offset (offset_Laneoffset) near that distance. The result comes from
	/// bCanPlaceThink, which starts false and is set true whenever a check finds nothing in the
	/// way.
	/// </summary>
	private bool HeroCanThrow(float heroDist){//AI Function
		bool bCanPlaceThink = false;
		int nObj = -1;
		// fPos keeps this default only when the object is skipped or none is found. In both cases
		// bCanPlaceThink is already true, so the overlap tests never read it.
		float fPos = 1000;
		float fLaneoffset = offset_Laneoffset;
		// Runs against the current path index before either next-object lookup below, which search
		// from heroDist along that same path.
		PlayerObj.objDetInCurPath (PlayerObj.currentPathIndex);
		if (!PlayerObj.bTraverseReverse) {
			nObj = PlayerObj.findNxtObjIdBasedDistinFrwdPath (heroDist);
		} else {
			// In reverse, the lookup is given the distance measured from the path's start. For
			// example, pathLength 500 and heroDist 120 pass 380.
			nObj = PlayerObj.findNxtObjIdBasedDistinRevPath (PlayerObj.pathLength [PlayerObj.currentPathIndex] - heroDist);
		}
		if (nObj != -1) {
			// Only objects that pass this type and ID test go on to the overlap checks and have
			// their lane offset and position copied. Every other found object makes the spot count
			// as free at once.
			if (PlayerObj.pObj.obj [nObj].objType != (int)CALVILIO_ThrowingObject.ObjectType.OT_IMPEDER && PlayerObj.pObj.obj [nObj].objType != (int)CALVILIO_ThrowingObject.ObjectType.OT_ObjectDevistator || (PlayerObj.pObj.obj [nObj].objType == (int)CALVILIO_ThrowingObject.ObjectType.OT_ObjectDevistator && PlayerObj.pObj.obj [nObj].objID == 906 || PlayerObj.pObj.obj [nObj].objID == 905)) {
				fLaneoffset = PlayerObj.pObj.obj [nObj].fOffset;
				fPos = PlayerObj.pObj.obj [nObj].fDistFrmStrtPnt;
				if (PlayerObj.bTraverseReverse) {
					// Mirrors the object's position and lane offset into the hero's reverse frame,
					// so both compare directly with heroDist and offset_Laneoffset. For example,
					// on a 500-long path an object at 100 becomes 400.
					fPos = PlayerObj.pathLength [PlayerObj.currentPathIndex] - fPos;
					fLaneoffset = -PlayerObj.pObj.obj [nObj].fOffset; //invert offset sign if running in reverse direction					
				}

			} else {
				bCanPlaceThink = true;
			}


		} else {
			bCanPlaceThink = true;
		}

		// Both branches read pObj.obj[nObj], which is safe only because bCanPlaceThink is still
		// false here, and that holds only when nObj is not -1. For slide placement, the spot is
		// blocked only when all three hold: same path, lane within half of fLength of the object's
		// offset, and heroDist within one speed of fPos.
		if (!bCanPlaceThink && PlayerObj.pObj.obj [nObj].objPlaceType == (int)CALVILIO_ThrowingObject.ObjectPlacement.PLACEMENT_SLIDE) {
			//Slidable
			if (!bCanPlaceThink && PlayerObj.currentPathIndex == PlayerObj.pObj.obj [nObj].nPathId && offset_Laneoffset >= fLaneoffset - PlayerObj.pObj.obj [nObj].fLength / 2.0f && offset_Laneoffset <= fLaneoffset + PlayerObj.pObj.obj [nObj].fLength / 2.0f ) {
				// With fPos 200 and speed 10, heroDist 205 is blocked (false), while 215 is free
				// (true).
				if (heroDist <= fPos + PlayerObj.speed * 1 && heroDist >= fPos - PlayerObj.speed * 1) {
					bCanPlaceThink = false;
				} else {
					bCanPlaceThink = true;
				}

			} else {
				bCanPlaceThink = true;
			}
		}
		//** Non Slidable
		else if (!bCanPlaceThink && PlayerObj.pObj.obj [nObj].objPlaceType == (int)CALVILIO_ThrowingObject.ObjectPlacement.PLACEMENT_PERCISION) {
			// For precision placement, the object counts only while its far edge, fPos plus half
			// of fWidth, is at or beyond heroDist. The distance window is also widened by half of
			// fWidth.
			if (!bCanPlaceThink && fPos + PlayerObj.pObj.obj [nObj].fWidth / 2.0f >= heroDist) {
				if (PlayerObj.currentPathIndex == PlayerObj.pObj.obj [nObj].nPathId && offset_Laneoffset >= fLaneoffset - PlayerObj.pObj.obj [nObj].fLength / 2.0f && offset_Laneoffset <= fLaneoffset + PlayerObj.pObj.obj [nObj].fLength / 2.0f) {
					// With fPos 200, fWidth 8 and speed 10, the window is 186 to 214, so heroDist
					// 190 is blocked.
					if (heroDist <= fPos + (PlayerObj.speed + PlayerObj.pObj.obj [nObj].fWidth / 2.0f) && heroDist >= fPos - (PlayerObj.speed + PlayerObj.pObj.obj [nObj].fWidth / 2.0f)) {
						bCanPlaceThink = false;	
					} else {
						bCanPlaceThink = true;
					}
				} else {
					bCanPlaceThink = true;
				}
			} else {
				bCanPlaceThink = true;
			}
		}

		// When the found object is a skill point, the answer comes from a recursive check starting
		// at that skill point's position. This way the result reflects whatever lies beyond it
		// rather than the skill point itself.
		if (bCanPlaceThink && nObj != -1) {
			if (PlayerObj.pObj.obj [nObj].objType == (int)CALVILIO_ThrowingObject.ObjectType.OT_SKILLPOINT) {
				bCanPlaceThink = HeroCanThrow (fPos);
			}
		}

		return bCanPlaceThink;
	}

	/// <summary>
	/// Picks a lane offset from three choices (+fTotalOffsetDeviation, -fTotalOffsetDeviation or
	/// centerOffset) by comparing the AI's lane with centerOffset and then the hero's lane. With
	/// deviation 2, centerOffset 0, the AI at 0 and the hero at -1.5, the hero is below -1, so the
	/// result is +2.
	/// </summary>
	public float findOffsetforPurseandAIinLevelup(){
		float fOffset = 0;
		if (CALVILIO_AIPlayer.AI_offset_Laneoffset == centerOffset) {
			if (offset_Laneoffset < -PlayerObj.fTotalOffsetDeviation / 2.0f) {
				fOffset = PlayerObj.fTotalOffsetDeviation;
			} else {
				fOffset = -PlayerObj.fTotalOffsetDeviation;
			}
		} else if (CALVILIO_AIPlayer.AI_offset_Laneoffset < centerOffset) {
			// With the AI below centerOffset, a hero at or below centre gets
			// +fTotalOffsetDeviation, and a hero above centre gets centerOffset.
			if (offset_Laneoffset <= centerOffset) {
				fOffset = PlayerObj.fTotalOffsetDeviation;
			} else {
				fOffset = centerOffset;
			}
		} else if (CALVILIO_AIPlayer.AI_offset_Laneoffset > centerOffset ) {
			// With the AI above centerOffset, a hero below centre gets centerOffset, and any other
			// hero lane gets -fTotalOffsetDeviation.
			if (offset_Laneoffset < centerOffset) {
				fOffset = centerOffset;
			} else {
				fOffset = -PlayerObj.fTotalOffsetDeviation;
			}
		}
		return fOffset;
	}


	/// <summary>
	/// Handles a release of the Escape key, which Unity reports for the Android back button. The
	/// open alerts are checked first, in a fixed order, and each returns early, so one press closes
	/// only the first alert that matches. Only when no alert flag is set does the press go to the
	/// per-screen handling in the switch.
	/// </summary>
	private void AndroidMobileButtonEvents()
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			if (CALVILIO_GameView.bNoInternetAlert || CALVILIO_GameView.bUpgradeAlert)
			{
				CALVILIO_GameView.NoInternetAlertOkButtonEvents();
				return;
			}
            else if (CALVILIO_GameView.bPrivacyWindow)
            {
                CALVILIO_GameView.pMoregame.OnClose();
                CALVILIO_GameView.bPrivacyWindow = false;
                return;
            }
            else if (CALVILIO_GameView.bCanShowGDPR)
            {
                // The remote config value back_method picks the quit behaviour. 0 moves the app to
                // the background, 1 kills the process, and 2 does both. Any other value does
                // nothing, but the press is still consumed by the return below.
                if (Firebase.RemoteConfig.FirebaseRemoteConfig.GetValue("back_method").DoubleValue == 0)
                {
                    // Gets the current Android activity through UnityPlayer.currentActivity and
                    // calls moveTaskToBack(true). This sends the task to the background while the
                    // process keeps running.
                    AndroidJavaClass jclass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    AndroidJavaObject activity = jclass.GetStatic<AndroidJavaObject>("currentActivity");
                    activity.Call<bool>("moveTaskToBack", true); // minimise app
                }
                else if (Firebase.RemoteConfig.FirebaseRemoteConfig.GetValue("back_method").DoubleValue == 1)
                {
                    Process.GetCurrentProcess().Kill(); // destroy app
                }
                else if (Firebase.RemoteConfig.FirebaseRemoteConfig.GetValue("back_method").DoubleValue == 2)
                {
                    AndroidJavaClass jclass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    AndroidJavaObject activity = jclass.GetStatic<AndroidJavaObject>("currentActivity");
                    activity.Call<bool>("moveTaskToBack", true); // minimise app
                    Process.GetCurrentProcess().Kill(); // destroy app
                }
                return;
            }
			else if (CALVILIO_GameView.bpermissionAlert)
            {
                // The reverse animation starts only once the current animation has finished. A
                // press made mid-animation is still consumed by the return, so it does not fall
                // through to the screen handling.
                if (CALVILIO_GameView.pAnim_permission.isAnimFinished())
                {
                    CALVILIO_GameView.pAnim_permission.resetAllValues();
                    CALVILIO_GameView.pAnim_permission.setIsReverse(true);
                }
                return;
			}
			else if (CALVILIO_GameView.bPostFBAlert)
			{
				CALVILIO_GameView.pAnim_postalert.resetAllValues();
				CALVILIO_GameView.pAnim_postalert.setIsReverse(true);
				CALVILIO_GameView.feedshareFailed();
				// The declined-share counter reads 1 when nothing is stored and is pre-incremented
				// before saving. So the first decline stores 2, and each later decline adds one.
				int iFeedCount = CALVILIO_Preference.getInstance()._Get<int>(CALVILIO_Constants.playerPref_feedDeclinedCount, 1);
				CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.playerPref_feedDeclinedCount, ++iFeedCount);
				return;
			}
			else if (CALVILIO_GameView.bAchievementAlert)
            {
                if (CALVILIO_GameView.pAnim_GAchievement.isAnimFinished())
                {
                    CALVILIO_GameView.pAnim_GAchievement.resetAllValues();
                    CALVILIO_GameView.pAnim_GAchievement.setIsReverse(true);
                }

                return;
			}
			else if (CALVILIO_GameView.bHS_asklife)
			{
                if (CALVILIO_GameView.pAnim_MailBox.isAnimFinished())
                {
                    CALVILIO_GameView.pAnim_MailBox.resetAllValues();
                    CALVILIO_GameView.pAnim_MailBox.setIsReverse(true);
                    CALVILIO_GameView.mailBoxCloseBtnEvent();
                }

                return;
			}
			else if (CALVILIO_GameView.bNoMoreLiveAlert)
			{
				CALVILIO_GameView.exitAlertCloseButEvents();
				return;
			}
			else if (CALVILIO_GameView.bInappAlert)
			{
				CALVILIO_GameView.Inapp_Alert_Window_Close_ButtonEvents();
				return;
			}

			// Reached only when none of the alert flags above is set.
			switch (CALVILIO_GameView.nScreenMode)
			{
				case 1: //** Game play Screen
					CALVILIO_GameView.pauseButtonEvents();
					break;
				case 7://** Game Over
					// In a daily challenge, the game-over back goes to screen 22. Otherwise it
					// moves to screen 9 only once the leaderboard animation has finished, while
					// nLastLoadedLevel is reset on every press either way.
					if(CALVILIO_GameView.bDailyChallenge){
                        CALVILIO_GameView.setScreenMode(22);
                    }
                    else{
                        if (CALVILIO_GameView.pAnim_menu_LeaderBoard.isAnimFinished())
                        {
                            CALVILIO_GameView.setScreenMode(9);
                        }
                        nLastLoadedLevel = 0;
                    }

					break;
				case 8:
                    //** loading screen, this coming from DLC Actions
					break;
				case 2:
					if (CALVILIO_GameView.bAbortAlert)
					{
						CALVILIO_GameView.abortAlertCloseButEvents();
					}
					else
					{
						CALVILIO_GameView.ResumeButtonEvents();
					}
					break;
				
				case 5:
					if (CALVILIO_GameView.pRateit.bShowRateItAlert)
					{
						CALVILIO_GameView.pRateit.setCloseButEvents(true);
					} else {
						CALVILIO_GameView.homeScreenButtonEvents();
					}
					break;
				case 3:
					CALVILIO_GameView.surviveCloseButEvents();
					break;
				case 0: //exit
					// Each press closes only the first overlay in this chain that is open. When
					// none is open, the press reaches the back_method handling at the end.
					if (CALVILIO_GameView.bLuckyWheel)
					{
						if (CALVILIO_GameView.pLuckyWheel.bNoSpinAlert)
						{
							CALVILIO_GameView.NoSpinCloseButEvents();
						}
						else
						{
							CALVILIO_GameView.LuckyWheel_Setup(false);
						}
					}
					else if (CALVILIO_GameView.bSorry)
					{
						CALVILIO_GameView.stop_sorryAlert();
					}
                    else if (CALVILIO_GameView.bGameUpdateAlert) {
                        CALVILIO_GameView.GameUpdateAlert_close_ButEvents();
                    }
                    else if (CALVILIO_GameView.bIsShowGPluseLoginAlert)
                    {
                        CALVILIO_GameView.bIsShowGPluseLoginAlert = false;

                    }
                    else if (CALVILIO_GameView.bShowNickName) {
                          CALVILIO_GameView.bShowNickName = false;
                    }
					else if (CALVILIO_GameView.bChaseLockedAlert)
					{
						CALVILIO_GameView.bChaseLockedAlert = false;
						// Stores 1 in preferences so the chase-lock alert is recorded as already
						// seen.
						nChaseUnlockAlert = 1;
						CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.playerPref_ChaseUnlockAlert, nChaseUnlockAlert);
					}
                    else if (CALVILIO_GameView.bDailyChallenge_LockedAlert) {
                        CALVILIO_GameView.bDailyChallenge_LockedAlert = false;
                    }

                    else if (CALVILIO_GameView.bHS_FBbtnClick)
                    {
                        CALVILIO_GameView.bHS_FBbtnClick = false;
                        CALVILIO_GameView.bFBbtnClick = false;
                    }
                    else if (CALVILIO_GameView.bHS_GooglebtnClick) {
                        CALVILIO_GameView.bHS_GooglebtnClick = false;
                        CALVILIO_GameView.bGoogleLbbtnClick = false;
                    }
                    else if (!CALVILIO_GameView.bLBwronganim && CALVILIO_GameView.bleaderboardHSbtnClick)
                    {
                        if (!CALVILIO_GameView.bHS_FBbtnClick)
                        {
                            CALVILIO_GameView.pAnim_HS_LeaderBoard.resetAllValues();
                            CALVILIO_GameView.pAnim_HS_LeaderBoard.setIsReverse(true);
                            // Setting bLBwronganim stops this branch from running again, so
                            // repeated presses cannot restart the closing animation.
                            CALVILIO_GameView.bLBwronganim = true;
                        }

                    }
                    else if (CALVILIO_GameView.bHS_settings)
                    {
                        // Inside settings, the inner windows close first. Closing the language
                        // window restores previousLanguageIdx, which discards the unconfirmed
                        // selection.
                        if (CALVILIO_GameView.bShowNickName) {
                            CALVILIO_GameView.bShowNickName = false;
                        }
                        else if (CALVILIO_GameView.bShowLanguageWindow) {
                            CALVILIO_GameView.bShowLanguageWindow = false;
                            CALVILIO_GameView.selectedLanguage = CALVILIO_GameView.previousLanguageIdx;
                        }
                        else if (CALVILIO_GameView.pAnim_HS_menuBG.isAnimFinished())
                        {
                            CALVILIO_GameView.settingCloseButEvents();
                        }

                    }
                    else if (CALVILIO_GameView.bHS_mailbox || CALVILIO_GameView.bHS_sendlife || CALVILIO_GameView.bHS_allshare)
                    {

                        if (CALVILIO_GameView.pAnim_MailBox.isAnimFinished())
                        {
                            CALVILIO_GameView.pAnim_MailBox.resetAllValues();
                            CALVILIO_GameView.pAnim_MailBox.setIsReverse(true);
                            CALVILIO_GameView.mailBoxCloseBtnEvent();
                        }
                    }
					else if (CALVILIO_GameView.bHS_moregames)
					{
                        CALVILIO_GameView.pMoregame.OnClose();
                        CALVILIO_GameView.bHS_moregames = false;
					}
                    else if (Firebase.RemoteConfig.FirebaseRemoteConfig.GetValue("back_method").DoubleValue == 0)
                    {
                        AndroidJavaClass jclass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                        AndroidJavaObject activity = jclass.GetStatic<AndroidJavaObject>("currentActivity");
                        activity.Call<bool>("moveTaskToBack", true); // minimise app
                    }

                    else
                    {
                        // For a positive back_method, the first press opens the exit alert by
                        // raising its flag and resetting its animation, and a second press closes
                        // it. A negative value with no alert open leaves the press without effect.
                        if (!CALVILIO_GameView.bExitAlert && Firebase.RemoteConfig.FirebaseRemoteConfig.GetValue("back_method").DoubleValue > 0)
					  	{
							CALVILIO_GameView.bExitAlert = true;
							CALVILIO_GameView.pAnim_Alert.resetAllValues();
						}
						else if(CALVILIO_GameView.bExitAlert)
						{
							CALVILIO_GameView.exitAlertCloseButEvents();
						}
					}
					break;
				case 10:
					if (CALVILIO_GameView.pRateit.bShowRateItAlert)
					{
						CALVILIO_GameView.pRateit.setCloseButEvents(true);
					} else if (CALVILIO_GameView.bDailyChallenge) {
                        CALVILIO_GameView.homeScreenButtonEvents();
                        CALVILIO_GameView.setScreenMode(22);
                    }
                    else {
                        CALVILIO_GameView.setScreenMode(9);
                    }
					break;
				case 9:
					CALVILIO_GameView.mapBackButtonEvents();
					break;
				case 12:
                    if (CALVILIO_GameView.bFBbtnClick) {
                        CALVILIO_GameView.bFBbtnClick = false;
                        CALVILIO_GameView.bHS_FBbtnClick = false;
                    }
                    else if (CALVILIO_GameView.bGoogleLbbtnClick) {
                        CALVILIO_GameView.bHS_GooglebtnClick = false;
                        CALVILIO_GameView.bGoogleLbbtnClick = false;
                    }
                    else if (!CALVILIO_GameView.bLBwronganim && CALVILIO_GameView.bLeaderBoardbtnClick)
                    {
                        // Both flags were already cleared by the two branches above, so this
                        // condition holds whenever this branch is reached.
                        if (!CALVILIO_GameView.bFBbtnClick && !CALVILIO_GameView.bGoogleLbbtnClick)
                        {
                            CALVILIO_GameView.pAnim_menu_LeaderBoard.resetAllValues();
                            CALVILIO_GameView.pAnim_menu_LeaderBoard.setIsReverse(true);
                            CALVILIO_GameView.bLBwronganim = true;
                        }

                    }

                    else if (CALVILIO_GameView.bHS_settings)
                    {
                        if (CALVILIO_GameView.bShowNickName) {
                            CALVILIO_GameView.bShowNickName = false;
                        }
                        else if (CALVILIO_GameView.bShowLanguageWindow) {
                            CALVILIO_GameView.bShowLanguageWindow = false;
                            CALVILIO_GameView.selectedLanguage = CALVILIO_GameView.previousLanguageIdx;
                        }
                        else if (CALVILIO_GameView.pAnim_HS_menuBG.isAnimFinished())
                        {
                            CALVILIO_GameView.settingCloseButEvents();
                        }

                    }
                    else if (CALVILIO_GameView.bHS_allshare)
                    {

                        if (CALVILIO_GameView.pAnim_MailBox.isAnimFinished())
                        {
                            CALVILIO_GameView.pAnim_MailBox.resetAllValues();
                            CALVILIO_GameView.pAnim_MailBox.setIsReverse(true);
                            CALVILIO_GameView.mailBoxCloseBtnEvent();
                        }
                    }
					else if (CALVILIO_GameView.bHS_moregames)
					{
						CALVILIO_GameView.pMoregame.OnClose();
						CALVILIO_GameView.bHS_moregames = false;
					}
					else if (CALVILIO_GameView.bHS_about)
                    {
                        // Only reverses the mailbox animation. Unlike the mailbox branch above, it
                        // does not call mailBoxCloseBtnEvent.
                        if (CALVILIO_GameView.pAnim_MailBox.isAnimFinished())
                        {
                            CALVILIO_GameView.pAnim_MailBox.resetAllValues();
                            CALVILIO_GameView.pAnim_MailBox.setIsReverse(true);
                        }
                    }

                    else
                    {
						CALVILIO_GameView.menubackbtnevent();
					}

					break;
				case 6:
					if (CALVILIO_GameView.bHS_moregames)
					{
						CALVILIO_GameView.pMoregame.OnClose();
						CALVILIO_GameView.bHS_moregames = false;
					}
					else if (CALVILIO_GameView.nPurchaseType == 3 && CALVILIO_GameView.pMoregame.webViewObject != null && CALVILIO_GameView.pMoregame.webViewObject.GetVisibility() == true && CALVILIO_GameView.bHS_like)
					{
						CALVILIO_GameView.pMoregame.OnClose();
						CALVILIO_GameView.bHS_like = false;
					}
					else
					{
						CALVILIO_GameView.setScreenMode(CALVILIO_GameView.nPrevScreenMode);
					}
					break;
				case 21:
					CALVILIO_GameView.pauseButtonEvents();
					break;
				
				case 22: // Challenges
					// The Bezier animation list and its element count are reset together so they
					// stay in step with each other.
					pBezierAnimation.Clear();
					nBezierAnimUIelementCount = 0;
                	CALVILIO_GameView.homeScreenButtonEvents();
                	break;
				default:
					// No back action happens when either the current or the previous mode is 20.
					// If the previous mode equals the current one, for example both 14, going to
					// it would leave the screen unchanged, so nBeforePrevScreenMode is used
					// instead.
					if (CALVILIO_GameView.nScreenMode != 20 && CALVILIO_GameView.nPrevScreenMode != 20)
					{
                        if (CALVILIO_GameView.nPrevScreenMode == CALVILIO_GameView.nScreenMode) {
                            CALVILIO_GameView.setScreenMode(CALVILIO_GameView.nBeforePrevScreenMode);
                        }
                        else {
                            CALVILIO_GameView.setScreenMode(CALVILIO_GameView.nPrevScreenMode);
                        }
						// Clears the grouped Bezier animations after every mode change in this
						// branch.
						pBezierAnimation_Group.Clear();
					}
					break;
					
			}
		}
	}
}
