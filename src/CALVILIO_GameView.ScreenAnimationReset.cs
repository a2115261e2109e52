/*
 * Resets the immediate-mode GUI state for whichever screen the game is entering, and draws the
 * scrolling About text. reSetAnimationsInCurScreen first hides every on-GUI 3D camera and model,
 * then the switch re-arms only that screen's button and animator resets, timers and flags, which
 * the draw code in the rest of the partial class reads on later frames. After the switch, it may
 * show an interstitial on the map or menu screen, gated by CanIgnoreAdOnFirstInstall and its
 * 300-second window. drawAbout moves the About texture by itself each frame, and checkUpdatePos
 * nudges it while a touch is dragging.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector {
	//public static variables
	public static CALVILIO_AdManager pAds;
	public static CALVILIO_Hero pHero;
	public static CALVILIO_Textures pCalvilio_Textures;
	public static int nScreenMode;


	/// <summary>
	/// Cached once on entry to the challenge screen from the ad manager, so it reflects
	/// availability at that moment, not live.
	/// </summary>
	static bool bSuriviveRewardedVideoAvailable;

	/// <summary>
	/// Restarts at 0 each time the mission-completed screen opens.
	/// </summary>
	static int nCurBustedFaceIdx;
	static bool bBoostUpgradeAnim;
	static CALVILIO_Button But_Gamescreen_Pause;
	static CALVILIO_Button But_MissonCompleted_Next;
	static CALVILIO_Button But_Mapback;
	public static CALVILIO_Animator pAnim_coinsBG;
	public static bool bChaseLockedAlert;
	/// <summary>
	/// Time.time stamps taken on home-screen entry, used as start points for the hand-tap hint
	/// animations.
	/// </summary>
	static float fChaseNewTap_StrtTime;
	static float fMissionNewTap_StrtTime;

	/// <summary>
	/// While true, drawAbout stops its automatic scroll so a drag from checkUpdatePos is not fought
	/// by the drift.
	/// </summary>
	bool bTouchEnabled = false;
	Rect rectAboutBG = new Rect ();

	public static lib_FaceBook pFacebook;
	public static CALVILIO_RateIt pRateit;
	public static MapAPI pMapObj;

	public static GameObject[] pOnGui_3dObj_Hero;
	public static GameObject pOnGUI_3dObj_Camera;

	public static GameObject heroSelection_onGUICam;
	public static GameObject[] characters_List;



	public static CALVILIO_Animator pAnim_GameUpdateAlert;

	static float fLuckyWheel_HandTap_StrtTime;
	static CALVILIO_Button But_CoinWatchVideo;
	static float fCoinWatchVideo_HandTap_StrtTime;

	static CALVILIO_Button But_HS_DailyChallenge;
	static CALVILIO_Button But_DailyChallenge_Back;
	/// <summary>
	/// -1 is written on home-screen entry, before any gift-adding animation has picked an index.
	/// </summary>
	static int nDailyChallenge_GiftIdx;

	/// <summary>
	/// Switches off all shared 3D preview objects first, so each case only turns on what its own
	/// screen needs; pOnGUI_3dObj_Camera and pOnGui_3dObj_Hero are used without a null check,
	/// unlike the two objects after them.
	/// </summary>
	private static void reSetAnimationsInCurScreen(int screenID){
		pOnGUI_3dObj_Camera.SetActive (false);
		for (int cou = 0; cou < pOnGui_3dObj_Hero.Length; cou++) {
			pOnGui_3dObj_Hero [cou].SetActive (false);
		}
		if(heroSelection_onGUICam != null) {
			heroSelection_onGUICam.SetActive (false);
		}

		if (characters_List != null) {
			for (int cou = 0; cou < characters_List.Length; cou++) {
				characters_List [cou].SetActive (false);
			}
		}

		// nGetCurrentPlatform returns 0, so this branch runs on every call, and the skip screen
		// case below is what turns fullscreen back off.
		if (nGetCurrentPlatform () == 0) {
			Screen.fullScreen = true;
		}


		switch (screenID) {
		case CALVILIO_Constants._gameScreen:
			But_Gamescreen_Pause.ResetAnimationDatas ();
			if (pHero._AudioSource2.isPlaying) {
				pHero._AudioSource2.Stop ();
			}
			pRateit.setCloseButEvents (false);

			bCoinWatchVideo_Sound = false;
			bCoinWatchVideoEnable = true;//always visible in game

			bLuckywheelAddingAnimEnabled = false;
			break;
		case CALVILIO_Constants._missionCompleted:
			pAnim_HS_menuBG.resetAllValues ();
			But_GameoverscreenHome.ResetAnimationDatas ();
			But_GameoverscreenRestart.ResetAnimationDatas ();
			But_MissonCompleted_Next.ResetAnimationDatas ();
			But_MissonCompleted_Retry.ResetAnimationDatas ();
			But_MissonCompleted_Home.ResetAnimationDatas ();
			pAnim_MissionCompleted_star1.resetAllValues ();
			nCurBustedFaceIdx = 0;
			if (is3dObjNeeded) {
				pOnGUI_3dObj_Camera.SetActive (true);
				pOnGui_3dObj_Hero [pHero.nHeroIndex].SetActive (true);
				pOnGui_3dObj_Hero [pHero.nHeroIndex].GetComponent<Animator> ().speed = 1.0f;
				// Mode 0 with AI player index 9 shows the model in its non-game-over pose; every
				// other mission-completed case sets Isgameover to true.
				if (pHero.nGameMode == 0 && pHero.nAIPlayerIndex==9) {
					pOnGui_3dObj_Hero [pHero.nHeroIndex].GetComponent<Animator> ().SetBool ("Isgameover", false);
				} else {
					pOnGui_3dObj_Hero [pHero.nHeroIndex].GetComponent<Animator> ().SetBool ("Isgameover", true);
				}
			}
			if (pHero.nGameMode == 0) {
				pHero.nChaseNewBadge = 1;
				CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_chaseNewBadge, pHero.nChaseNewBadge);
				CALVILIO_Preference.getInstance()._SaveAll ();
			}
			// Skip appears only in mission mode on the newest playable level after at least four
			// retries; for example, mission 4 with unlocked level 5 gives 4 + 1 >= 5, and with
			// nRetryCount 4 the skip button is enabled.
			if (pHero.nGameMode == 1 && pHero.pMissionData != null && pHero.nMissionID + 1 >= pMapObj.getUnlockedLevel () && pHero.pMissionData.nRetryCount >= 4) {
				bSkipButEnable = true;
			} else {
				bSkipButEnable = false;
			}
			fCoinWatchVideo_HandTap_StrtTime = Time.time;
			But_CoinWatchVideo.ResetAnimationDatas ();
			// A run with no coins hides the watch-video offer, but the next check turns it back on
			// for a collection mission of inner item type 0 that gathered items while
			// nLevelStarCount is still -1.
			if (CALVILIO_Constants.nNoOfCollectedCoins <= 0) {
				bCoinWatchVideoEnable = false;
			}
			if (pHero.nGameMode == 1 && pHero.pMissionData.nMissionType == 0
			   && pHero.pMissionData.nCollectionInnerItemType == 0
			   && pHero.nCollectedItemCount > 0 && pHero.pMissionData.nLevelStarCount == -1) {
				bCoinWatchVideoEnable = true;
			}
			break;
		case CALVILIO_Constants._lvlFailed:
			But_NotEnoughKeys_Close.ResetAnimationDatas ();
			But_NotEnoughKeys_Purchase2.ResetAnimationDatas ();
			But_NotEnoughKeys_Purchase1.ResetAnimationDatas ();
			But_NotEnoughKeys_Purchase3.ResetAnimationDatas ();

			break;
		case CALVILIO_Constants._homeScreen:
			But_HS_LeaderBoard.ResetAnimationDatas ();
			But_HS_Settings.ResetAnimationDatas ();
			But_HS_MailBox.ResetAnimationDatas ();
			But_HS_SendLife.ResetAnimationDatas ();
			But_HS_Life.ResetAnimationDatas ();
			But_HS_Acheivement.ResetAnimationDatas ();
			But_HS_AllShare.ResetAnimationDatas ();
			But_HS_MoreGames.ResetAnimationDatas ();
			But_HS_FreeLife.ResetAnimationDatas ();
			But_HS_Shop.ResetAnimationDatas ();
			But_HS_FConnect.ResetAnimationDatas ();
			But_HS_Menu.ResetAnimationDatas ();
			But_HS_Missions.ResetAnimationDatas ();
			But_HS_Missions_Icon.ResetAnimationDatas ();
			But_HS_Chase.ResetAnimationDatas ();
			But_HS_LuckWheel.ResetAnimationDatas ();
			But_HS_LuckWheel.resetRotationAngle ();//stop rotation

			But_HS_DailyChallenge.ResetAnimationDatas ();
	
			// Shows the connect texture before a Facebook login and the invite texture after one,
			// on the same button.
			if (!pFacebook.isFBLoginSucess ()) {
				But_HS_FConnect.changeButtonTexture (pCalvilio_Textures.GetTexture (CALVILIO_Constants._FConnect));
			} else {
				But_HS_FConnect.changeButtonTexture(pCalvilio_Textures.GetTexture(CALVILIO_Constants.fbInvite));
			}

			pAnim_HS_menuBG.resetAllValues ();
			pAnim_HS_menudwn.resetAllValues ();

			if (pHero.nChaseUnlockAlert == 0 && pHero.nTutorial == 1) {
				bChaseLockedAlert = true;
			} else {
				bChaseLockedAlert = false;
			}
		
			pAnim_MailBox.resetAllValues ();
			But_Menu_GoogleLB.ResetAnimationDatas ();
			But_Menu_FBLB.ResetAnimationDatas ();
			But_Menu_LeaderBoard.ResetAnimationDatas ();
			fNewBadgeAnimStrtTime = Time.time;
			bNewBadgeIsInAnim = false;

			pAnim_StartupAlert.resetAllValues();

			//============RAM Management=========================
			if (Time.time - fGcCollectStrtTime > 50f) {
				fGcCollectStrtTime = Time.time;
				Resources.UnloadUnusedAssets ();
			}
			//============RAM Management=========================
			//===========FPS-limit==========================
			if(pHero.bFpsBased3dModelUsage_FirstTime){
				pHero.fTimeForFpsBased3dModelUsage = Time.time;
				pHero.nDispFrames_3dModelUsage = 0;
				pHero.nTargetFrameRate = 60;//back to high state, let next assets decide the state.
			}
			//===========FPS-limit==========================

			fChaseNewTap_StrtTime = Time.time;
			fMissionNewTap_StrtTime = Time.time;
			fLuckyWheel_HandTap_StrtTime = Time.time;

			bShowHomeScreenAd = true;

			if(bGameUpdateAlert){
				pAnim_GameUpdateAlert.resetAllValues ();
			}

			// No mission badge while only the first level is unlocked, for example
			// getUnlockedLevel() == 1 gives 0, and 2 gives 1.
			if (pMapObj.getUnlockedLevel () <= 1) {
				pHero.nMissionNewBadge = 0;
			} else {
				pHero.nMissionNewBadge = 1;
			}
			if(bNewBadgeInMoreGames && pHero.nLuckyWheelHandAnim==0){
				bNewBadgeInMoreGames = false;
			}
			// Clears pending Bezier hand animations unless a lucky-wheel add or an in-app alert
			// may still be using them.
			if(!bLuckywheelAddingAnimEnabled && !bInappAlert){
				pHero.pBezierAnimation.Clear();//to clear the abundoned hand anim
			}

			// The hand hint shows only when it has not been shown yet (nDailyChalleng_HandAnim ==
			// 0) and a daily challenge can be played now.
			if(pHero.nDailyChalleng_HandAnim==0 && pHero.bCan_DC_Play()){
				bDailyChallenge_HandAnimEnabled = true;
			}else{
				bDailyChallenge_HandAnimEnabled = false;
			}
			bDailyChallenge_GiftAddingAnim = false;
			nDailyChallenge_GiftIdx = -1;
			break;
		case CALVILIO_Constants._challengeMode: 
			But_Survive_UseKey.ResetAnimationDatas ();
			But_Survive_Watchvideo.ResetAnimationDatas ();
			pAnim_HS_menuBG.resetAllValues ();
			bSuriviveRewardedVideoAvailable = pAds.isRewardBasedVideoAvailable ();
			break;
		case CALVILIO_Constants._lvlPaused:
			But_Pause_Boost.ResetAnimationDatas ();
			But_Pause_Back.ResetAnimationDatas ();
			But_Pause_Resume.ResetAnimationDatas ();
			pAnim_HS_menuBG.resetAllValues ();
			break;
		case CALVILIO_Constants._chaseMode:
			pAnim_HS_menuBG.resetAllValues ();
			break;
		case CALVILIO_Constants._missionCompleted_collectionMode:
			But_MissonCompleted_Retry.ResetAnimationDatas ();
			But_MissonCompleted_Next.ResetAnimationDatas ();
			But_MissonCompleted_Home.ResetAnimationDatas ();
			pAnim_MissionCompleted_star1.resetAllValues ();
			pAnim_HS_menuBG.resetAllValues ();

			if (is3dObjNeeded) {
				pOnGUI_3dObj_Camera.SetActive (true);
				pOnGui_3dObj_Hero [pHero.nHeroIndex].SetActive (true);
				pOnGui_3dObj_Hero [pHero.nHeroIndex].GetComponent <Animator> ().SetBool ("Isgameover", false);
				pOnGui_3dObj_Hero [pHero.nHeroIndex].GetComponent<Animator> ().speed = 1.0f;
			}

			fCoinWatchVideo_HandTap_StrtTime = Time.time;
			But_CoinWatchVideo.ResetAnimationDatas ();
			if (CALVILIO_Constants.nNoOfCollectedCoins <= 0) {
				bCoinWatchVideoEnable = false;
			}
			if (pHero.pMissionData.nMissionType == 0 && pHero.pMissionData.nCollectionInnerItemType == 0
			    && pHero.nCollectedItemCount > 0 && pHero.pMissionData.nLevelStarCount==-1) {
				bCoinWatchVideoEnable = true;
			}
			break;
		case CALVILIO_Constants._mapScreen:
			But_Mapback.ResetAnimationDatas ();
			loadMapButtons ();
			// Moves the player, the AI player when there is one, and the heroine to (-100, -100,
			// -100) while the map is shown, and turns all streets back on.
			pHero.player.transform.position = new Vector3 (-100f, -100f, -100f);
			if (pHero.isAIplayerAvailable && CALVILIO_AIPlayer.AI_Player != null) {
				CALVILIO_AIPlayer.AI_Player.transform.position = new Vector3 (-100f, -100f, -100f);
			}
			if(pHero.Heroine.transform!=null){
				pHero.Heroine.transform.position = new Vector3 (-100f, -100f, -100f);
			}
			pHero.PlayerObj.Disable_Enable_All_Streets (true);
			break;
		case CALVILIO_Constants._menuScreen:
			But_Menu_back.ResetAnimationDatas ();
			But_Menu_Shop.ResetAnimationDatas ();
			But_Menu_LeaderBoard.ResetAnimationDatas ();
			But_Menu_Achievement.ResetAnimationDatas ();
			But_Menu_Free.ResetAnimationDatas ();
			But_Menu_Share.ResetAnimationDatas ();
			But_Menu_Settings.ResetAnimationDatas ();
			But_Menu_MoreGames.ResetAnimationDatas ();
			But_Menu_About.ResetAnimationDatas ();
			heroSelection_onGUICam.SetActive (true);
			// Turns on the first five entries, so characters_List must hold at least five objects
			// when the menu opens.
			for (int cou = 0; cou < 5; cou++) {
				characters_List [cou].SetActive (true);
			}
			pAnim_coinsBG.resetAllValues();
			But_Menu_GoogleLB.ResetAnimationDatas ();
			But_Menu_FBLB.ResetAnimationDatas ();
			break;
		case CALVILIO_Constants._missionCompleted_with_Star3: 
			if (pHero._AudioSource2.isPlaying) {
				pHero._AudioSource2.Stop ();
			}
			pAnim_MissionCompleted_star3.resetAllValues ();
			break;
		case CALVILIO_Constants._skipScreen: 
			if(nGetCurrentPlatform()==0){
				Screen.fullScreen = false;
			}
			bBoostUpgradeAnim = false;
			// Asks for a new rewarded video only when none is loaded, so the skip screen has one
			// ready.
			if(!pAds.isRewardBasedVideoAvailable()){
				pAds.RequestRewardBasedVideo ();
			}
			break;
		case CALVILIO_Constants._playVideo: 
			pHero.nChaseNewBadge = 1;
			CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_chaseNewBadge, pHero.nChaseNewBadge);
			CALVILIO_Preference.getInstance()._SaveAll ();
			break;
		case CALVILIO_Constants._dailyChallenge:
			But_DailyChallenge_Back.ResetAnimationDatas ();
			break;



		}

		// This test reads the static nScreenMode, not screenID, so the ad depends on the mode the
		// caller set before this call; the user must not have bought ad removal.
		bCanShowAdd = true;
		if(!pHero.bRemoveAds){
			if (nScreenMode == CALVILIO_Constants._mapScreen || nScreenMode==CALVILIO_Constants._menuScreen){
				if(CanIgnoreAdOnFirstInstall())
				{
					pAds.ShowInterstitial (false);
				}
			}
		}


	}

	/// <summary>
	/// Returns true when an interstitial may be shown. A stored flag of 1, also the default when
	/// nothing is stored, allows it at once. Otherwise it returns false until 300 seconds pass from
	/// the stored start time, then writes the flag back to 1 and returns true: a start at 1000
	/// gives false at 1200 (200 s) and true at 1400 (400 s). With no stored start time, the default
	/// is now, so the gap is about 0 and the result is false.
	/// </summary>
	public static bool CanIgnoreAdOnFirstInstall(){
		bool _ = true;

		if (CALVILIO_Preference.getInstance()._Get(CALVILIO_Constants.playerPref_AdsIgonreFirstInstall, 1) == 1) {
			_ = true;
		} else if (currentTimeSecs() - CALVILIO_Preference.getInstance()._Get<float>(CALVILIO_Constants.playerPref_AdsIgonreFirstInstall_StrtTime, currentTimeSecs()) < 300f) {
			_ = false;
		} else {
			CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_AdsIgonreFirstInstall, 1);
			_ = true;
		}
		return _;
	}

	/// <summary>
	/// Returns 0; the first value of 3 is replaced before the return.
	/// </summary>
	public static int nGetCurrentPlatform(){
		int _ = 3;
		_ = 0;

		return _;
	}
	private void drawAbout(){
		// Drift per frame grows with deltaTime: at 60 fps, 0.0167 * 12 + 0.6 gives about 0.8
		// units, moving the text upward.
		float _ = Time.deltaTime * 12f + 0.6f;
		if (!bTouchEnabled) {
			fAbtTexY -= _;
		}
		// Wraps the text so the scroll loops: going past -532 restarts it at 440, and dragging
		// above 500 sends it to -532.
		if(fAbtTexY < -532){
			Debug.Log ("djhf low");
			fAbtTexY = 440;
		}
		if(fAbtTexY > 500 ){
			Debug.Log ("high===");
			fAbtTexY = -532;
		}
		// scrollPos starts at zero on each call and the content rect is empty, so the scroll view
		// only clips; all motion comes from fAbtTexY, scaled by ScaleY when drawn.
		Vector2 scrollPos = Vector2.zero;
		scrollPos = GUI.BeginScrollView (new Rect (rectAboutBG.x + CALVILIO_UIcommonFunc.ScaleX (20), rectAboutBG.y + CALVILIO_UIcommonFunc.ScaleY (15),
			                   rectAboutBG.width, rectAboutBG.height - CALVILIO_UIcommonFunc.ScaleY (65)), scrollPos, new Rect ());
		pCalvilio_Textures.DrawTexture (CALVILIO_Constants.aboutTxt, rectAboutBG.x - CALVILIO_UIcommonFunc.ScaleX (28), CALVILIO_UIcommonFunc.ScaleY (fAbtTexY), rectAboutBG.width, rectAboutBG.height + CALVILIO_UIcommonFunc.ScaleY (100));
		GUI.EndScrollView ();
	}

	/// <summary>
	/// Unscaled vertical offset of the About texture, starting at 440, the same point the lower
	/// wrap resets to.
	/// </summary>
	float fAbtTexY = 440;
	/// <summary>
	/// Compares the new touch with the stored previous position and moves 5 units per call toward
	/// the finger's direction; equal y leaves the offset unchanged.
	/// </summary>
	private void checkUpdatePos(Vector2 _touchPos){
		if (prevTouchPos.y < _touchPos.y) {
			fAbtTexY -= 5f;
		} else if (prevTouchPos.y > _touchPos.y) {
			fAbtTexY += 5f;
		}
	}
}
