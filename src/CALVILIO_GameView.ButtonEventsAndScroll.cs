/*
 * Handles the game view's score posting, the leaderboard refreshes that follow, button-driven
 * screen and pause changes, and touch scrolling of its list windows. postScoreURL decides whether
 * a score should be sent, builds a form signed with CRC and hands it to the Facebook helper's
 * coroutine. That coroutine's success and failure callbacks both trigger a leaderboard fetch.
 * loadFBFriendsPicSucess runs after friends' pictures load and posts both game modes. The static
 * button handlers mostly set shared static flags on CALVILIO_Hero and pHero, then call
 * setScreenMode. The gesture methods pick one scroll list by screen mode and open-window flags in
 * a fixed priority, rebuild its vertical bounds and drive that list's scroller.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector {

	/// <summary>
	/// Posts a chase (gametype 0) or mission (gametype 1) score in three cases: it beats or equals
	/// the stored one, the player has no entry in the cached board, or bForcePost is set. Otherwise
	/// it refreshes the board display. Logged-in players are keyed by their Facebook id and guests
	/// by the install id.
	/// </summary>
	private void postScoreURL(int currLevel, int userCurrentScore, int gametype, bool bForcePost = false) {
		// For missions the caller's level is replaced by the highest unlocked level, which also
		// sets the score ceiling checked next.
		if (gametype == 1) {
			currLevel =	pMapObj.getUnlockedLevel();
		}

		// Mission scores above 50000 per unlocked level are dropped with no post and no refresh.
		// With 3 levels unlocked the ceiling is 150000, so a score of 150001 returns here.
		if (gametype == 1 && userCurrentScore > (currLevel*50000)) {
			return;
		}

		string temp;
		bool bUpdateStatus = false;

		// The install id is fetched once and cached, since both branches send it.
		if (strDeviceID == null) {
			strDeviceID = getDeviceID ();
		}

		// If the Facebook id is null nothing is posted, but the steps at the end of the method
		// still refresh the board.
		if (pFacebook.isFBLoginSucess ()) {
			temp = pFacebook.getMEUserID();

			if (temp != null) {
				// A post is only sent when the friend board holds a lower or equal score for this
				// player, or holds no entry for them yet. A score of 0 never qualifies on this
				// path.
				if (gametype == 0) {
					if (pFacebook.UserFrndsInfo != null && pFacebook.Chase_Friends.ContainsKey(temp) && userCurrentScore > 0 && pFacebook.Chase_Friends[temp].userScore <= userCurrentScore) {
						bUpdateStatus = true;
						// A stored score of zero or less, like a missing entry, also clears both
						// leaderboard timestamps, so the board is fetched again after the post.
						if(pFacebook.Chase_Friends[temp].userScore <= 0){
							fLeaderBoard_Chase_LastUpdatedTime = fLeaderBoard_Mission_LastUpdatedTime = 0;
						}
					}else if(pFacebook.UserFrndsInfo != null && userCurrentScore > 0 && !pFacebook.Chase_Friends.ContainsKey(temp)){
						bUpdateStatus = true;
						fLeaderBoard_Chase_LastUpdatedTime = fLeaderBoard_Mission_LastUpdatedTime = 0;
					}
				}else if(gametype == 1){
					// Same rule as the chase case, checked against the mission friend board.
					if (pFacebook.Mission_Friends != null && pFacebook.Mission_Friends.ContainsKey(temp) && userCurrentScore > 0 && pFacebook.Mission_Friends[temp].userScore <= userCurrentScore) {
						bUpdateStatus = true;
						if(pFacebook.Mission_Friends[temp].userScore <= 0){
							fLeaderBoard_Chase_LastUpdatedTime = fLeaderBoard_Mission_LastUpdatedTime = 0;
						}
					}else if(pFacebook.Mission_Friends != null && userCurrentScore >0 && !pFacebook.Mission_Friends.ContainsKey(temp)){
						bUpdateStatus = true;
						fLeaderBoard_Chase_LastUpdatedTime = fLeaderBoard_Mission_LastUpdatedTime = 0;
					}
				}
				
				if (temp != null) {
					if (bUpdateStatus || bForcePost) {
						// Fields are sent as strings; score and level become decimal text by
						// concatenation with an empty string.
						WWWForm form = new WWWForm ();
						form.AddField ("uid", temp);
						form.AddField ("installid", strDeviceID);
						form.AddField ("name", strNickName);
						form.AddField ("mode","2");
						form.AddField ("gametype", "" + gametype);
						form.AddField ("score", "" + userCurrentScore);
						form.AddField ("complevels", "" + currLevel);
						// The checksum covers uid, score and level joined as text plus a fixed
						// suffix. For example, uid "123", score 500 and level 4 give "1235004"
						// followed by the suffix, so the value is tied to the other fields.
						form.AddField ("crc", "" + CRC (temp + userCurrentScore + currLevel + "CRC_SALT_PLACEHOLDER"));
						// The request runs as a coroutine with PostDataSucess and PostData_Failed
						// as callbacks, and each of them refreshes the board.
						StartCoroutine (pFacebook.getDatafromURL (sGameUrl, form, "2", "" + gametype, PostDataSucess, 0, PostData_Failed));
					}
				}
			}
		} else {
			// Guest path: entries in the global boards are keyed by install id. Unlike the
			// logged-in path, a missing entry triggers a post even when the score is 0.
			if (gametype == 0) {
				if (pFacebook.Chase_Global != null && pFacebook.Chase_Global.ContainsKey (strDeviceID) && userCurrentScore > 0 && pFacebook.Chase_Global [strDeviceID].userScore <= userCurrentScore) {
					bUpdateStatus = true;
				}else if(pFacebook.Chase_Global != null && !pFacebook.Chase_Global.ContainsKey(strDeviceID)){
					bUpdateStatus = true;
				}
			}else if (gametype == 1) {
				if (pFacebook.Mission_Global != null && pFacebook.Mission_Global.ContainsKey (strDeviceID) && userCurrentScore > 0 && pFacebook.Mission_Global [strDeviceID].userScore <= userCurrentScore) {
					bUpdateStatus = true;
				}else if(pFacebook.Mission_Global != null && !pFacebook.Mission_Global.ContainsKey(strDeviceID)){
					bUpdateStatus = true;
				}
			}

			if (bUpdateStatus || bForcePost) {
				WWWForm form = new WWWForm ();
				// uid "0" is sent in place of a Facebook id, and the checksum is built from the
				// install id instead.
				form.AddField ("uid", "0");
				form.AddField ("installid", strDeviceID);
				form.AddField ("name", strNickName);
				form.AddField ("mode","2");
				form.AddField ("gametype", "" + gametype);
				form.AddField ("score", "" + userCurrentScore);
				form.AddField ("complevels", "" + currLevel);
				form.AddField ("crc", "" + CRC (strDeviceID + userCurrentScore + currLevel + "CRC_SALT_PLACEHOLDER"));
				StartCoroutine (pFacebook.getDatafromURL (sGameUrl, form, "2", "" + gametype, PostDataSucess,0,PostData_Failed));
			}
		}

		// A forced post always clears both timestamps, even when the score check alone would have
		// posted.
		if (bForcePost) {
			fLeaderBoard_Chase_LastUpdatedTime = fLeaderBoard_Mission_LastUpdatedTime = 0;
		}

		// Nothing was posted. With no score the board is fetched over the network with type 2;
		// otherwise the cached board is re-sorted locally and both display states are set to 2
		// without any request.
		if (!bUpdateStatus && !bForcePost) {
			if (userCurrentScore <= 0) {
				getScoreFromInternet (2);
			} else {
				LocalSorting_ScrollData (gametype);
				nLeaderBoard_Chase_DispState = nLeaderBoard_Mission_DispState = 2;
			}
		}
	}	
	
	/// <summary>
	/// Both outcomes of the post fetch the board, so the display refreshes even when the post
	/// fails.
	/// </summary>
	void PostDataSucess (int type = 0){
		getScoreFromInternet (type);
	}
	
	void PostData_Failed (int type = 0){
		getScoreFromInternet (type);
	}

	/// <summary>
	/// Adler-32-style checksum over the string's UTF-16 chars, not its bytes. a sums the chars plus
	/// one and b sums each running a, both modulo 65521. Example "ab": a=98, b=98, then a=196,
	/// b=294, giving 294&lt;&lt;16|196 = 19267780. An empty string returns 1.
	/// </summary>
	public static long CRC(string str) {
		long Adler = 65521;
		
		long a = 1, b = 0;
		
		int i;
		int lenbyte = str.Length;
		for ( i = 0; i < lenbyte; i++)
		{
			long c = str[i];
			a = (a + c) % Adler;
			b = (b + a) % Adler;
		}

		// b fills the high 16 bits and a the low 16. Both stay below 65521, so the result fits in
		// 32 bits and is never negative.
		long result = (b << 16) | a;
		return result;
	}

	void getUrlDataReceivedSucess(int nCheck = 0) {
	}
	
	void getFBFriendsListEmpty() {
	}

	/// <summary>
	/// Runs after friends' pictures load. It registers their textures, makes sure the player is in
	/// both friend boards, then posts both modes' scores.
	/// </summary>
	void loadFBFriendsPicSucess() {
		setFBPicDataRef ();

		// An entry with only the user id set is added if absent, so postScoreURL finds the
		// player's own key in both friend boards.
		FBFriendInfoList myself= new FBFriendInfoList();
		myself.userID = pFacebook.getMEUserID();

		if (pFacebook.Chase_Friends != null && !pFacebook.Chase_Friends.ContainsKey (myself.userID)) {
			pFacebook.Chase_Friends.Add(myself.userID,myself);
		}
		
		if (pFacebook.Mission_Friends != null && !pFacebook.Mission_Friends.ContainsKey (myself.userID)) {
			pFacebook.Mission_Friends.Add(myself.userID,myself);
		}
		
		fLoadingStrtTime = Time.time;
		fLeaderBoard_Chase_LastUpdatedTime = fLeaderBoard_Mission_LastUpdatedTime = 0;	//force fetch from Internet
		// Chase posts the high score with level 0. Mission posts the running total with the
		// mission id, which postScoreURL replaces with the unlocked level.
		postScoreURL (0, pHero.nHigh_Score_Chase, 0, bForcePostScoreInFbFirstLogin);		// post the data to the URL
		postScoreURL (pHero.nMissionID, pHero.nTotScore_Mission, 1, bForcePostScoreInFbFirstLogin); // post the data to the URL
		// The force flag is cleared after both posts, so only the first call after it is set
		// forces a post.
		bForcePostScoreInFbFirstLogin = false;
	}

	void loadFBFriendsPicFailed() {
	}

	/// <summary>
	/// Hands each friend's downloaded picture data to the texture store, keyed by that friend's
	/// user id.
	/// </summary>
	void setFBPicDataRef() {
		if (pFacebook.UserFrndsInfo.Count > 0) {
			foreach ( KeyValuePair<string, FBFriendInfoList> entry in pFacebook.UserFrndsInfo ) {
				pCalvilio_Textures.forceLoadTextureByData(entry.Value.userProfilePicData,entry.Key);
			}
		}
	}

	/// <summary>
	/// Returns to the home screen (mode 0), resets the robbery scene data, leaves daily-challenge
	/// mode and refreshes the street display.
	/// </summary>
	public static void homeScreenButtonEvents(){
		setScreenMode (0);
		pHero.ReducingPlayerAlphaWhileUsingUseKey (true);
		pHero.Chase_RobbScene_DataSel ();
		bDailyChallenge = false;
		pHero.PlayerObj.ShowGiven_Streets(25,false,false);		
	}

	/// <summary>
	/// Starts chase mode. It sets the start flags, zeroes the hero's shared scene and camera
	/// timers, resets the follow camera animation and loads level data with -1.
	/// </summary>
	static void Chase_ButtonEvents() {
		CALVILIO_Hero.bStrtButton = true;
		CALVILIO_Hero.bPauseButton = false;
		CALVILIO_Hero.bMissionIntro = true;
		CALVILIO_Hero.fdist_robbingscene = 0;
		CALVILIO_Hero.fTime_robbScene = 0;
		CALVILIO_Hero.fTime_CamJoint = 0;
		pHero.ChasingMode_AIPlayerInfoSel (0, 25, 0);
		setScreenMode (20);
		pHero.pCalvilioCamControl.pCamFollow.pAnim.resetAllValues ();
		pHero.nGameMode = 0;
		pHero.setLevelData (-1);
		// InvokeRepeating calls StopMusicWithFade on pHero every 0.1 s with no initial delay, and
		// keeps calling it until it is cancelled.
		pHero.InvokeRepeating("StopMusicWithFade",0,0.1f);
	}

	/// <summary>
	/// Starts a mission. Tutorial ids (below nTutorialLevelCount - 2, outside daily challenge)
	/// replay the robbery intro with a fixed info text and target count; with nTutorialLevelCount
	/// 5, ids 0 to 2 take this path. Other ids skip the intro by marking the robbery scene finished
	/// and the AI started.
	/// </summary>
	public static void mission_ButtonEvents(int buttonID){

		pHero.nGameMode = 1;
		if ((buttonID < (pHero.nTutorialLevelCount -2)) && (!bDailyChallenge)) {
			
			pHero.Chase_RobbScene_DataSel ();
			
			CALVILIO_Hero.fdist_robbingscene = 0; 
			CALVILIO_Hero.fTime_robbScene = 0;
			CALVILIO_Hero.fTime_CamJoint = 0;
			pHero.pMissionData.nMissionType = -1;
			pHero.nMissionID = buttonID;
			CALVILIO_Hero.bMissionIntro = false;
			// Only ids 0 to 2 set the info text and texture; any other tutorial id keeps the
			// previous values.
			switch (pHero.nMissionID) {
			case 0:		// Home
				pMissionInfo_TextureName = "Null";
				MissionInfo = CALVILIO_Constants.LearnChase;
				break;
			case 1:		// Store
				MissionInfo = CALVILIO_Constants.ThrowBottle;
				pMissionInfo_TextureName = CALVILIO_Constants._Bottle;
				pHero.pMissionData.nTargetCount = 2;
				break;
			case 2:		// Friends House
				MissionInfo = CALVILIO_Constants.KickBall;
				pMissionInfo_TextureName = CALVILIO_Constants._Ball;
				pHero.pMissionData.nTargetCount = 2;
				break;
			}
			pHero.pCalvilioCamControl.pCamFollow.pAnim.resetAllValues ();

			// The AI opponent for each tutorial comes from nTutorialAIindex, indexed by mission
			// id.
			pHero.ChasingMode_AIPlayerInfoSel(pHero.nTutorialAIindex[pHero.nMissionID], 25, 0);
        } else {
			CALVILIO_Hero.bRobbingSceneFinished = true;
			CALVILIO_Hero.bAIplayerStart = true;
			CALVILIO_Hero.bMissionIntro = false;
		}

		// Shared by both paths: level data is loaded, then the start flags are set and the info
		// screen (mode 7) is shown.
		pHero.setLevelData (buttonID);
		CALVILIO_Hero.bStrtButton = true;
		CALVILIO_Hero.bPauseButton = false;
		set_MissionInfoScreenData ();
	}

	/// <summary>
	/// Ignored while the map button animation is running. Otherwise the map's buttons are destroyed
	/// before returning home.
	/// </summary>
	public static void mapBackButtonEvents(){
		
		if (bMapButtonAnim) {
			return;
		}
		
		pMapObj.destroyMapBtnObjs();
		
		homeScreenButtonEvents();
	}

	/// <summary>
	/// Pauses the game. It sets screen mode 2, records the pause start time, puts each present
	/// animator into playback mode so it stops advancing, and pauses sounds. bCanResume stays false
	/// until the resume button sets it.
	/// </summary>
	public static void pauseButtonEvents(){
		CALVILIO_Hero.bPauseButton = true;	
		pHero.bCanResume = false;
		setScreenMode (2);
		CALVILIO_Constants.fPauseScreenStrtTime = Time.time;
		CALVILIO_AnimStatesCntrler.HeroAnimator.StartPlayback ();
		if (pHero.isAIplayerAvailable) {
			CALVILIO_AIPlayer.pAIPlayerAnimController.AIHeroAnimator.StartPlayback ();
		}
		if (pHero.isSurpriseAiAvailable) {
			CALVILIO_SurpriseAIplayer.surpriseAIAnimator.StartPlayback();
		}
		pHero.isPausedSounds (true);
	}
	
	/// <summary>
	/// Same freeze as the pause button, but without changing the screen or recording the pause
	/// time. Passing false reverses it by leaving playback mode and unpausing sounds, but does not
	/// touch bCanResume.
	/// </summary>
	public static void freezeGame(bool flag) {
		if (flag) {
			CALVILIO_Hero.bPauseButton = true;	
			pHero.bCanResume = false;
			CALVILIO_AnimStatesCntrler.HeroAnimator.StartPlayback ();
			if (pHero.isAIplayerAvailable) {
				CALVILIO_AIPlayer.pAIPlayerAnimController.AIHeroAnimator.StartPlayback ();
			}
			if (pHero.isSurpriseAiAvailable) {
				CALVILIO_SurpriseAIplayer.surpriseAIAnimator.StartPlayback();
			}
			pHero.isPausedSounds (true);
		} else {
			CALVILIO_Hero.bPauseButton = false;	
			CALVILIO_AnimStatesCntrler.HeroAnimator.StopPlayback ();
			if (pHero.isAIplayerAvailable) {
				CALVILIO_AIPlayer.pAIPlayerAnimController.AIHeroAnimator.StopPlayback ();
			}
			if (pHero.isSurpriseAiAvailable) {
				CALVILIO_SurpriseAIplayer.surpriseAIAnimator.StopPlayback ();
			}
			pHero.isPausedSounds (false);
		}
	}		
	
	/// <summary>
	/// Shows the countdown screen (mode 8) starting at 3, records its start time, plays sound 30
	/// and enables canvas 1.
	/// </summary>
	public static void ResumeButtonEvents(){
		setScreenMode (8);
		nCountDownNum = 3;
		pHero.bCanResume = true;
		pHero.playSound(30,1,false);
		CALVILIO_Constants.fResumeCountDownStartTime = Time.time;
		CanvasManager.enableCanvas (1, true);
	}

	/// <summary>
	/// Plays the settings menu animation in reverse. The slide source is -(x + width), for example
	/// -440 for x 40 and width 400, which puts the window's right edge at 0.
	/// </summary>
	public static void settingCloseButEvents(){
		pAnim_HS_menuBG.resetAllValues ();
		pAnim_HS_menuBG.setIsReverse (true);
		SettingWindow_SrcAnim=0f - (rect_settingWindow.x + rect_settingWindow.width);
		SettingWindow_DestAnim=1;
	}

	/// <summary>
	/// Hides the spinner at once, but reverses the alert animation only after it has finished
	/// playing, so a tap mid-animation does not restart it.
	/// </summary>
	public static void exitAlertCloseButEvents(){
		pHero.setActivitySpinner(false);
		
		if (pAnim_Alert.isAnimFinished ()) {
			pAnim_Alert.resetAllValues();
			pAnim_Alert.setIsReverse (true);
		}
	}

	/// <summary>
	/// Same finished-animation guard as the exit alert.
	/// </summary>
	public static void NoInternetAlertOkButtonEvents(){
		if (pAnim_NoInternet.isAnimFinished ()) {
			pAnim_NoInternet.resetAllValues();
			pAnim_NoInternet.setIsReverse (true);
		}
	}
	
	/// <summary>
	/// Reverses the abort alert only once its animation has finished. It sets the slide source past
	/// the right side, at the scaled 320 offset plus the box's right edge.
	/// </summary>
	public static void abortAlertCloseButEvents(){
		if (pAnim_MissionCompleted_star2.isAnimFinished ()) {
			pAnim_MissionCompleted_star2.resetAllValues();
			pAnim_MissionCompleted_star2.setIsReverse (true);
			DestAbortAlert=1;
			SourceAbortAlert= CALVILIO_UIcommonFunc.ScaleX(320) + (rect_AbortBg.x + rect_AbortBg.width);
		}
	}

	/// <summary>
	/// The flag makes this run once per alert, so later calls neither reset the animations again
	/// nor send a second analytics event.
	/// </summary>
	public static void NoMoLiveAlertScreen(){	
		if (!bNoMoreLiveAlert) {
			bNoMoreLiveAlert = true;
			pAnim_Alert.resetAllValues ();
			
			But_NoLives_Close.ResetAnimationDatas ();
			But_NoLives_AskFriends.ResetAnimationDatas ();
			But_NoLives_GetFree.ResetAnimationDatas ();
			But_NoLives_Purchase2.ResetAnimationDatas ();
			But_NoLives_Purchase1.ResetAnimationDatas ();
			But_NoLives_Purchase3.ResetAnimationDatas ();
			pHero.post_Analytics_Popup("NoMoreLives");
		}
	}

	/// <summary>
	/// Guarded by a flag like the lives alert, so a repeated call does not restart the animation.
	/// </summary>
	public static void setNoInternetAlert(){
		if (!bNoInternetAlert) {
			bNoInternetAlert=true;
			pAnim_NoInternet.resetAllValues ();
			But_NoInternetAlertOK.ResetAnimationDatas ();
		}
	}

	/// <summary>
	/// Marks the level failed and zeroes the game-over animation counter.
	/// </summary>
	public static void surviveCloseButEvents(){
		CALVILIO_Hero.bLevelFailed = true;
		CALVILIO_AnimStatesCntrler.nGameOverAnimFinshd = 0;
	}

	/// <summary>
	/// Shows the mission info screen (mode 7) and resets its background animation, with the
	/// tap-to-continue prompt starting hidden.
	/// </summary>
	public static void set_MissionInfoScreenData(){
		setScreenMode (7);
		pAnim_menu_LeaderBoard.resetAllValues ();	//	for Mission BG display
		bShowMissionTapToContinue = false;
	}
		
	/// <summary>
	/// True only when at least one life is left.
	/// </summary>
	static bool canPlayGameUsingLife(){
		if (pHero.pCalviLio_LifeCalc.getCurrentLifeCount() > 0){
			return true;
		}
		return false;
	}

	/// <summary>
	/// Applies a drag to at most one list, chosen in this order: store, busted list on game over
	/// (scroll type 2), mailbox, send life, ask life, daily challenge. Only the vertical delta is
	/// used, converted with reScaleY, so the stored positions are in unscaled units.
	/// </summary>
	public void OnScroll (float x, float y) {
		if (nScreenMode == (int)CALVILIO_Constants.GameStates.scrw_StoreScreen) {//purchase Window Scroll
			purchaseWindow_CurPos.y += CALVILIO_UIcommonFunc.reScaleY(y);
		} else if (nScreenMode == (int)CALVILIO_Constants.GameStates.ScrW_GameOver_Extra && nGameoverScrollType == 2) {	// Busted Element Scroll
			GameoverScroll_CurPos.y += CALVILIO_UIcommonFunc.reScaleY(y);
		} else if (bHS_mailbox) {
			MailBoxScroll_CurPos.y += CALVILIO_UIcommonFunc.reScaleY(y);
		} else if (bHS_sendlife) {
			SendLifeScroll_CurPos.y += CALVILIO_UIcommonFunc.reScaleY(y);
		} else if (bHS_asklife) {
			AskLifeScroll_CurPos.y += CALVILIO_UIcommonFunc.reScaleY(y);
		} else if (nScreenMode == (int)CALVILIO_Constants.GameStates.ScrW_DailyChallenge) {
			DailyChallenge_CurPos.y += CALVILIO_UIcommonFunc.reScaleY(y);
		}
	}

	/// <summary>
	/// Starts a fling on the same list OnScroll would pick, using only the vertical velocity and
	/// bounds rebuilt from the current row count.
	/// </summary>
	public void OnFling (float x, float y, float velocityX, float velocityY) {
		if (nScreenMode == (int)CALVILIO_Constants.GameStates.scrw_StoreScreen) {//purchase Window Scroll
			int nArrayCount = 0;
			// The row count follows the open store tab; an unknown tab leaves 0 rows.
			switch (nPurchaseType) {
			case (int)CALVILIO_Constants.StoreType.STORE_STORE:
				nArrayCount = pHero.pPurchaseItemsData_Store.Count;
				break;
			case (int)CALVILIO_Constants.StoreType.STORE_DEALS:
				nArrayCount = pHero.pPurchaseItemsData_Deals.Count;
				break;
			case (int)CALVILIO_Constants.StoreType.STORE_BOOST:
				nArrayCount = pHero.pPurchaseItemsData_Boost.Count;
				break;
			case (int)CALVILIO_Constants.StoreType.STORE_FREEMONEY:
				nArrayCount = pHero.pPurchaseItemsData_Free.Count;
				break;
			}

			// The top bound is the first bar's start. The bottom bound reduces to view height -
			// rows*(bar height + gap) - bar start; for example 600 - 10*(80+20) - 50 = -450, which
			// lets the last row scroll into view.
			purchaseWindow_ScrollviwRectMaxY = purchaseWindow_BarStrtPosY;
			purchaseWindow_ScrollviewRectMinY = (ScrollViewRect_purchaseWindow.y + ScrollViewRect_purchaseWindow.height) - (nArrayCount) * (purchaseWindow_BarHeight + purchaseWindow_BarGap) - (ScrollViewRect_purchaseWindow.y + purchaseWindow_BarStrtPosY);

			// The position is converted back with ScaleY because CurPos holds unscaled values.
			pScroller_PuchaseWindow.fling (0, CALVILIO_UIcommonFunc.ScaleY (purchaseWindow_CurPos.y),//refer to definition.
				0, velocityY,
				0, 0, purchaseWindow_ScrollviewRectMinY,
				purchaseWindow_ScrollviwRectMaxY);
		} else if (nScreenMode == (int)CALVILIO_Constants.GameStates.ScrW_GameOver_Extra && nGameoverScrollType == 2) {	// Busted Element Scroll
			GameoverScroll_ScrollviwRectMaxY = GameoverScroll_BarStrtPosY;
			// The busted list uses nBustedScrollCount rows and its own bar gap.
			GameoverScroll_ScrollviewRectMinY = (ScrollViewRect_GameoverScreen.y + ScrollViewRect_GameoverScreen.height) - (nBustedScrollCount) * (GameoverScroll_BarHeight + GameoverScroll_BarGap_Busted) - (ScrollViewRect_GameoverScreen.y + GameoverScroll_BarStrtPosY);
			pScroller_GameoverScroll.fling (0, CALVILIO_UIcommonFunc.ScaleY (GameoverScroll_CurPos.y), 0, velocityY, 0, 0, GameoverScroll_ScrollviewRectMinY, GameoverScroll_ScrollviwRectMaxY);
		} else if (bHS_mailbox) {
			// Mailbox rows come from listAskSend.
			int nArrayCount = listAskSend.Count;
			MailBoxScroll_ScrollviwRectMaxY = MailBoxScroll_BarStrtPosY;
			MailBoxScroll_ScrollviewRectMinY = (ScrollViewRect_MailBoxScroll.y + ScrollViewRect_MailBoxScroll.height) - (nArrayCount) * (MailBoxScroll_BarHeight + MailBoxScroll_BarGap) - (ScrollViewRect_MailBoxScroll.y + MailBoxScroll_BarStrtPosY);
			pScroller_MailBoxScroll.fling (0, CALVILIO_UIcommonFunc.ScaleY (MailBoxScroll_CurPos.y), 0, velocityY, 0, 0, MailBoxScroll_ScrollviewRectMinY, MailBoxScroll_ScrollviwRectMaxY);
		} else if (bHS_sendlife) {
			// The send and ask life lists count one fewer row than fbList holds.
			int nArrayCount = fbList.Count - 1;
			SendLifeScroll_ScrollviwRectMaxY = SendLifeScroll_BarStrtPosY;
			SendLifeScroll_ScrollviewRectMinY = (ScrollViewRect_SendLifeScroll.y + ScrollViewRect_SendLifeScroll.height) - (nArrayCount) * (SendLifeScroll_BarHeight + SendLifeScroll_BarGap) - (ScrollViewRect_SendLifeScroll.y + SendLifeScroll_BarStrtPosY);
			pScroller_SendLifeScroll.fling (0, CALVILIO_UIcommonFunc.ScaleY (SendLifeScroll_CurPos.y), 0, velocityY, 0, 0, SendLifeScroll_ScrollviewRectMinY, SendLifeScroll_ScrollviwRectMaxY);
		} else if (bHS_asklife) {
			int nArrayCount = fbList.Count - 1;
			AskLifeScroll_ScrollviwRectMaxY = AskLifeScroll_BarStrtPosY;
			AskLifeScroll_ScrollviewRectMinY = (ScrollViewRect_AskLifeScroll.y + ScrollViewRect_AskLifeScroll.height) - (nArrayCount) * (AskLifeScroll_BarHeight + AskLifeScroll_BarGap) - (ScrollViewRect_AskLifeScroll.y + AskLifeScroll_BarStrtPosY);
			pScroller_AskLifeScroll.fling (0, CALVILIO_UIcommonFunc.ScaleY (AskLifeScroll_CurPos.y), 0, velocityY, 0, 0, AskLifeScroll_ScrollviewRectMinY, AskLifeScroll_ScrollviwRectMaxY);
		} else if (nScreenMode == (int)CALVILIO_Constants.GameStates.ScrW_DailyChallenge) {
			// Daily challenge rows come from nDailyChallengeCount.
			int nArrayCount = nDailyChallengeCount;
			DailyChallenge_ScrollviwRectMaxY = DailyChallenge_BarStrtPosY;
			DailyChallenge_ScrollviewRectMinY = (ScrollViewRect_DailyChallenge.y + ScrollViewRect_DailyChallenge.height) - (nArrayCount) * (DailyChallenge_BarHeight + DailyChallenge_BarGap) - (ScrollViewRect_DailyChallenge.y + DailyChallenge_BarStrtPosY);
			pScroller_DailyChallenge.fling (0, CALVILIO_UIcommonFunc.ScaleY (DailyChallenge_CurPos.y), 0, velocityY, 0, 0, DailyChallenge_ScrollviewRectMinY, DailyChallenge_ScrollviwRectMaxY);
		}
		
	}

	/// <summary>
	/// Rebuilds the same bounds as OnFling and asks the list's scroller to check whether it sits
	/// past an edge. Bounds are recomputed on every call, so a changed row count or store tab takes
	/// effect at once.
	/// </summary>
	public void OnViewRectBounceChecking () {
		if (nScreenMode == (int)CALVILIO_Constants.GameStates.scrw_StoreScreen) {//purchase Window Scroll
			int nArrayCount =0;
			switch(nPurchaseType){
			case (int)CALVILIO_Constants.StoreType.STORE_STORE:	nArrayCount=pHero.pPurchaseItemsData_Store.Count; break;
			case (int)CALVILIO_Constants.StoreType.STORE_DEALS:	nArrayCount=pHero.pPurchaseItemsData_Deals.Count; break;
			case (int)CALVILIO_Constants.StoreType.STORE_BOOST:	nArrayCount=pHero.pPurchaseItemsData_Boost.Count; break;
			case (int)CALVILIO_Constants.StoreType.STORE_FREEMONEY:	nArrayCount=pHero.pPurchaseItemsData_Free.Count; break;
			}

			purchaseWindow_ScrollviwRectMaxY = purchaseWindow_BarStrtPosY;
			purchaseWindow_ScrollviewRectMinY = (ScrollViewRect_purchaseWindow.y + ScrollViewRect_purchaseWindow.height) - (nArrayCount) * (purchaseWindow_BarHeight+purchaseWindow_BarGap) - (ScrollViewRect_purchaseWindow.y + purchaseWindow_BarStrtPosY);

			pScroller_PuchaseWindow.checkOutOfEdge (0, CALVILIO_UIcommonFunc.ScaleY (purchaseWindow_CurPos.y),//refer to definition.
				0, 0,
				purchaseWindow_ScrollviewRectMinY,
				purchaseWindow_ScrollviwRectMaxY);
		} else if (nScreenMode == (int)CALVILIO_Constants.GameStates.ScrW_GameOver_Extra && nGameoverScrollType == 2) {	// Busted Element Scroll
			GameoverScroll_ScrollviwRectMaxY = GameoverScroll_BarStrtPosY;
			GameoverScroll_ScrollviewRectMinY = (ScrollViewRect_GameoverScreen.y + ScrollViewRect_GameoverScreen.height) - (nBustedScrollCount) * (GameoverScroll_BarHeight + GameoverScroll_BarGap_Busted) - (ScrollViewRect_GameoverScreen.y + GameoverScroll_BarStrtPosY);
			pScroller_GameoverScroll.checkOutOfEdge (0, CALVILIO_UIcommonFunc.ScaleY (GameoverScroll_CurPos.y), 0, 0, GameoverScroll_ScrollviewRectMinY, GameoverScroll_ScrollviwRectMaxY);
		} else if (bHS_mailbox) {
			int nArrayCount = listAskSend.Count;
			MailBoxScroll_ScrollviwRectMaxY = MailBoxScroll_BarStrtPosY;
			MailBoxScroll_ScrollviewRectMinY = (ScrollViewRect_MailBoxScroll.y + ScrollViewRect_MailBoxScroll.height) - (nArrayCount) * (MailBoxScroll_BarHeight + MailBoxScroll_BarGap) - (ScrollViewRect_MailBoxScroll.y + MailBoxScroll_BarStrtPosY);
			pScroller_MailBoxScroll.checkOutOfEdge (0, CALVILIO_UIcommonFunc.ScaleY (MailBoxScroll_CurPos.y), 0, 0, MailBoxScroll_ScrollviewRectMinY, MailBoxScroll_ScrollviwRectMaxY);		
		} else if (bHS_sendlife) {
			int nArrayCount = fbList.Count - 1;
			SendLifeScroll_ScrollviwRectMaxY = SendLifeScroll_BarStrtPosY;
			SendLifeScroll_ScrollviewRectMinY = (ScrollViewRect_SendLifeScroll.y + ScrollViewRect_SendLifeScroll.height) - (nArrayCount) * (SendLifeScroll_BarHeight + SendLifeScroll_BarGap) - (ScrollViewRect_SendLifeScroll.y + SendLifeScroll_BarStrtPosY);
			pScroller_SendLifeScroll.checkOutOfEdge (0, CALVILIO_UIcommonFunc.ScaleY (SendLifeScroll_CurPos.y), 0, 0, SendLifeScroll_ScrollviewRectMinY, SendLifeScroll_ScrollviwRectMaxY);
		} else if (bHS_asklife) {
			int nArrayCount = fbList.Count - 1;
			AskLifeScroll_ScrollviwRectMaxY = AskLifeScroll_BarStrtPosY;
			AskLifeScroll_ScrollviewRectMinY = (ScrollViewRect_AskLifeScroll.y + ScrollViewRect_AskLifeScroll.height) - (nArrayCount) * (AskLifeScroll_BarHeight + AskLifeScroll_BarGap) - (ScrollViewRect_AskLifeScroll.y + AskLifeScroll_BarStrtPosY);
			pScroller_AskLifeScroll.checkOutOfEdge (0, CALVILIO_UIcommonFunc.ScaleY (AskLifeScroll_CurPos.y), 0, 0, AskLifeScroll_ScrollviewRectMinY, AskLifeScroll_ScrollviwRectMaxY);
		}else if(nScreenMode == (int)CALVILIO_Constants.GameStates.ScrW_DailyChallenge){
			int nArrayCount =nDailyChallengeCount;
			DailyChallenge_ScrollviwRectMaxY = DailyChallenge_BarStrtPosY;
			DailyChallenge_ScrollviewRectMinY = (ScrollViewRect_DailyChallenge.y + ScrollViewRect_DailyChallenge.height) - (nArrayCount) * (DailyChallenge_BarHeight+DailyChallenge_BarGap) - (ScrollViewRect_DailyChallenge.y + DailyChallenge_BarStrtPosY);

			pScroller_DailyChallenge.checkOutOfEdge (0, CALVILIO_UIcommonFunc.ScaleY (DailyChallenge_CurPos.y),//refer to definition.
				0, 0,
				DailyChallenge_ScrollviewRectMinY,
				DailyChallenge_ScrollviwRectMaxY);
		}
	}

	/// <summary>
	/// Performs the same bounds rebuild and edge check as OnViewRectBounceChecking, list for list.
	/// </summary>
	public void onOutOfRectScroll (){
		if (nScreenMode == (int)CALVILIO_Constants.GameStates.scrw_StoreScreen) {//purchase Window Scroll
			int nArrayCount =0;
			switch(nPurchaseType){
			case (int)CALVILIO_Constants.StoreType.STORE_STORE:	nArrayCount=pHero.pPurchaseItemsData_Store.Count; break;
			case (int)CALVILIO_Constants.StoreType.STORE_DEALS:	nArrayCount=pHero.pPurchaseItemsData_Deals.Count; break;
			case (int)CALVILIO_Constants.StoreType.STORE_BOOST:	nArrayCount=pHero.pPurchaseItemsData_Boost.Count; break;
			case (int)CALVILIO_Constants.StoreType.STORE_FREEMONEY:	nArrayCount=pHero.pPurchaseItemsData_Free.Count; break;
			}

			purchaseWindow_ScrollviwRectMaxY = purchaseWindow_BarStrtPosY;
			purchaseWindow_ScrollviewRectMinY = (ScrollViewRect_purchaseWindow.y + ScrollViewRect_purchaseWindow.height) - (nArrayCount) * (purchaseWindow_BarHeight+purchaseWindow_BarGap) - (ScrollViewRect_purchaseWindow.y + purchaseWindow_BarStrtPosY);

			pScroller_PuchaseWindow.checkOutOfEdge (0, CALVILIO_UIcommonFunc.ScaleY (purchaseWindow_CurPos.y),//refer to definition.
				0, 0,
				purchaseWindow_ScrollviewRectMinY,
				purchaseWindow_ScrollviwRectMaxY);
		} else if (nScreenMode == (int)CALVILIO_Constants.GameStates.ScrW_GameOver_Extra && nGameoverScrollType == 2) {	// Busted Element Scroll
			GameoverScroll_ScrollviwRectMaxY = GameoverScroll_BarStrtPosY;
			GameoverScroll_ScrollviewRectMinY = (ScrollViewRect_GameoverScreen.y + ScrollViewRect_GameoverScreen.height) - (nBustedScrollCount) * (GameoverScroll_BarHeight + GameoverScroll_BarGap_Busted) - (ScrollViewRect_GameoverScreen.y + GameoverScroll_BarStrtPosY);
			pScroller_GameoverScroll.checkOutOfEdge (0, CALVILIO_UIcommonFunc.ScaleY (GameoverScroll_CurPos.y), 0, 0, GameoverScroll_ScrollviewRectMinY, GameoverScroll_ScrollviwRectMaxY);
		} else if (bHS_mailbox) {
			int nArrayCount = listAskSend.Count;
			MailBoxScroll_ScrollviwRectMaxY = MailBoxScroll_BarStrtPosY;
			MailBoxScroll_ScrollviewRectMinY = (ScrollViewRect_MailBoxScroll.y + ScrollViewRect_MailBoxScroll.height) - (nArrayCount) * (MailBoxScroll_BarHeight + MailBoxScroll_BarGap) - (ScrollViewRect_MailBoxScroll.y + MailBoxScroll_BarStrtPosY);
			pScroller_MailBoxScroll.checkOutOfEdge (0, CALVILIO_UIcommonFunc.ScaleY (MailBoxScroll_CurPos.y), 0, 0, MailBoxScroll_ScrollviewRectMinY, MailBoxScroll_ScrollviwRectMaxY);		
		} else if (bHS_sendlife) {
			int nArrayCount = fbList.Count - 1;
			SendLifeScroll_ScrollviwRectMaxY = SendLifeScroll_BarStrtPosY;
			SendLifeScroll_ScrollviewRectMinY = (ScrollViewRect_SendLifeScroll.y + ScrollViewRect_SendLifeScroll.height) - (nArrayCount) * (SendLifeScroll_BarHeight + SendLifeScroll_BarGap) - (ScrollViewRect_SendLifeScroll.y + SendLifeScroll_BarStrtPosY);
			pScroller_SendLifeScroll.checkOutOfEdge (0, CALVILIO_UIcommonFunc.ScaleY (SendLifeScroll_CurPos.y), 0, 0, SendLifeScroll_ScrollviewRectMinY, SendLifeScroll_ScrollviwRectMaxY);
		} else if (bHS_asklife) {
			int nArrayCount = fbList.Count - 1;
			AskLifeScroll_ScrollviwRectMaxY = AskLifeScroll_BarStrtPosY;
			AskLifeScroll_ScrollviewRectMinY = (ScrollViewRect_AskLifeScroll.y + ScrollViewRect_AskLifeScroll.height) - (nArrayCount) * (AskLifeScroll_BarHeight + AskLifeScroll_BarGap) - (ScrollViewRect_AskLifeScroll.y + AskLifeScroll_BarStrtPosY);
			pScroller_AskLifeScroll.checkOutOfEdge (0, CALVILIO_UIcommonFunc.ScaleY (AskLifeScroll_CurPos.y), 0, 0, AskLifeScroll_ScrollviewRectMinY, AskLifeScroll_ScrollviwRectMaxY);
		}else if(nScreenMode == (int)CALVILIO_Constants.GameStates.ScrW_DailyChallenge){
			int nArrayCount = nDailyChallengeCount;
			DailyChallenge_ScrollviwRectMaxY = DailyChallenge_BarStrtPosY;
			DailyChallenge_ScrollviewRectMinY = (ScrollViewRect_DailyChallenge.y + ScrollViewRect_DailyChallenge.height) - (nArrayCount) * (DailyChallenge_BarHeight+DailyChallenge_BarGap) - (ScrollViewRect_DailyChallenge.y + DailyChallenge_BarStrtPosY);

			pScroller_DailyChallenge.checkOutOfEdge (0, CALVILIO_UIcommonFunc.ScaleY (DailyChallenge_CurPos.y),//refer to definition.
				0, 0,
				DailyChallenge_ScrollviewRectMinY,
				DailyChallenge_ScrollviwRectMaxY);
		}
	}
}
