/*
 * Lifecycle and persistence for the hero component. On pause it takes a life in certain screen
 * states, pauses local notifications, calls pauseButtonEvents in modes 1 and 21, saves preferences
 * and freezes time. On resume it restores time, may show an interstitial, may refresh Facebook
 * data, gives that life back under the same screen test and closes the update alert. The life
 * rules decide when a finished run costs a life and schedule a refill notification. getSavedDatas
 * loads every persisted setting, writing a default for any missing key, and rebuilds the
 * caught-details list, stored as '~'-joined JSON; small helpers create the bag object and restart
 * a level.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Facebook.Unity;

public partial class CALVILIO_Hero : MonoBehaviour, CALVILIO_PurchaseFlowListner
{
	void OnApplicationPause(bool isPause)
	{
		if (isPause)
        {
            // The same screen-mode and out-of-energy test is repeated on resume, where
            // forceAddLifeCount(1) returns the life.
            if ( (CALVILIO_GameView.nScreenMode == 1)||
                 (CALVILIO_GameView.nScreenMode == 2) ||
                 (CALVILIO_GameView.nScreenMode == 3) ||
				 CALVILIO_GameView.bOutOfEnergyTextAlert || 
				 (CALVILIO_GameView.nScreenMode==21) )  
			{
					decrease_LifeCount(1);
			}


			CALVILIO_AndroidLocalNotificationManager.getInstance().onPause ();


			if ((CALVILIO_GameView.nScreenMode == 1)||(CALVILIO_GameView.nScreenMode==21)) {
				// Only modes 1 and 21 also enter the pause state before time is frozen.
				CALVILIO_GameView.pauseButtonEvents();
			}

			// Preferences are saved before timeScale goes to 0, so changes made so far are written
			// before the app sits in the background.
			CALVILIO_Preference.getInstance()._SaveAll ();

			Time.timeScale = 0;

		}
		else
		{
			// Time resumes first, so scaled timers run again before anything below.
			Time.timeScale = 1.0f;

			CALVILIO_AndroidLocalNotificationManager.getInstance().onResume ();


            // An interstitial shows on resume only when ads are not removed,
            // CanIgnoreAdOnFirstInstall allows it, bCanShowAdOnForeGround is set, and the screen
            // mode is none of 1, 2, 3, 4, 7, 8 or 20.
            if (!bRemoveAds && (CALVILIO_GameView.CanIgnoreAdOnFirstInstall()) && (bCanShowAdOnForeGround) &&
                (CALVILIO_GameView.nScreenMode != 1) && (CALVILIO_GameView.nScreenMode != 2) &&
                (CALVILIO_GameView.nScreenMode != 8) && (CALVILIO_GameView.nScreenMode != 3) &&
                (CALVILIO_GameView.nScreenMode != 4) && (CALVILIO_GameView.nScreenMode != 20) &&
                (CALVILIO_GameView.nScreenMode != 7))
            {

                // bDontShowAdOnAppPause suppresses exactly one such resume and is cleared here.
                if (bDontShowAdOnAppPause == false)
                {
                    if (CALVILIO_GameView.pAds != null)
                    {
                        // A load is requested when none is ready, then ShowInterstitial(false) is
                        // called straight away either way.
                        if (!CALVILIO_GameView.pAds.isInterstitialAdAvailable())
                        {
                            CALVILIO_GameView.pAds.RequestInterstitial();
                        }
                        CALVILIO_GameView.pAds.ShowInterstitial(false);
                    }
                }
                else
                {
                    bDontShowAdOnAppPause = false;
                }
            }

            // This is re-armed after every resume, whatever happened above.
            bCanShowAdOnForeGround = true;                                                                       
                
            // Facebook data refreshes at most once per fbProPicRefreshInterval while logged in and
            // online. The time is stamped before the call, so a refresh that fails is not tried
            // again until the interval passes.
            if (CALVILIO_GameView.currentTimeSecs() - CALVILIO_GameView.timeTorRefreshFBlistDict >= fbProPicRefreshInterval &&
                        CALVILIO_GameView.pFacebook != null && CALVILIO_GameView.pFacebook.isFBLoginSucess() && isConnectedInternet())
            {
                CALVILIO_GameView.timeTorRefreshFBlistDict = CALVILIO_GameView.currentTimeSecs();
                if (CALVILIO_GameView.pRefreshFBlistAction != null)
                {
                    CALVILIO_GameView.pRefreshFBlistAction(CALVILIO_GameView.pGetCompleted, null, null, null);
                }
            }



            if ((CALVILIO_GameView.nScreenMode == 1) || (CALVILIO_GameView.nScreenMode == 2) ||
                (CALVILIO_GameView.nScreenMode == 3) || CALVILIO_GameView.bOutOfEnergyTextAlert || (CALVILIO_GameView.nScreenMode == 21))
            {
                pCalviLio_LifeCalc.forceAddLifeCount(1);
            }


			// An open update alert is closed whenever the app returns.
			if(CALVILIO_GameView.bGameUpdateAlert)
			{
				CALVILIO_GameView.GameUpdateAlert_close_ButEvents();
			}
		}


        // This runs on both pause and resume. The first open list among mailbox, ask life and send
        // life, in that order, has its scroll position reset to the top.
        if(CALVILIO_GameView.bHS_mailbox && CALVILIO_GameView.listAskSend != null)
        {
            CALVILIO_GameView.MailBoxScroll_CurPos.y = CALVILIO_UIcommonFunc.ScaleY(0f);
        }
        else if(CALVILIO_GameView.bHS_asklife && CALVILIO_GameView.listAskLife != null)
        {
            CALVILIO_GameView.AskLifeScroll_CurPos.y = CALVILIO_UIcommonFunc.ScaleY(0f);
        }
        else if (CALVILIO_GameView.bHS_sendlife && CALVILIO_GameView.listSendLife != null)
        {
            CALVILIO_GameView.SendLifeScroll_CurPos.y = CALVILIO_UIcommonFunc.ScaleY(0f);
        }
    }

	void OnApplicationQuit()
	{
		// Quitting gets the same notification-manager call as pausing.
		CALVILIO_AndroidLocalNotificationManager.getInstance().onPause ();
	}

	public void canDecrease_Life()
	{
		// Every chase-mode call counts an attempt and saves the count, whether or not a life is
		// taken.
		if(nGameMode==0) {
			nChaseTotAttemps++;
			CALVILIO_Preference.getInstance()._Set<int> (CALVILIO_Constants.playerPref_chaseTotAttempts, nChaseTotAttemps);
		}

		// A life is taken from the sixth chase attempt on (count above 5), or in mission mode from
		// mission 10 on. In both cases the run must have lasted at least LIFE_DECREASE_MIN_TIME of
		// Time.time; e.g. the fifth chase attempt never costs a life.
		if( (nGameMode == 0 && nChaseTotAttemps > 5
                            && Time.time - dChaseModeStrtTime >= CALVILIO_Constants.LIFE_DECREASE_MIN_TIME) 
          ||(nGameMode == 1 && nMissionID>= 10 && Time.time- dMissionStrtTime>= CALVILIO_Constants.LIFE_DECREASE_MIN_TIME))
			decrease_LifeCount (1);
	}

	public void decrease_LifeCount(int count)
	{
		// This takes one life. When lives drop below the full count and nGameNotification is 0, a
		// refill notification is set for the remaining count times the per-life respawn interval,
		// e.g. 3 × 1800 = 5400.
		pCalviLio_LifeCalc.decreaseLifeCount (1);
		if (pCalviLio_LifeCalc.getCurrentLifeCount () < pCalviLio_LifeCalc.getTotalGivenLifeCount ()) {
            long respawnTime = (long)((pCalviLio_LifeCalc.getRemainingLifeCount() * pCalviLio_LifeCalc.getEachLife_RespawnInterval()));
            if (nGameNotification == 0)
            {
                CALVILIO_AndroidLocalNotificationManager.getInstance().setLifeNotification(respawnTime);
            }
		}
	}

	void getSavedDatas()
	{
		// Each key follows the same rule: read it when present, otherwise write the default so
		// later reads find it. The default is 0 except where noted, and the writes are flushed by
		// the _SaveAll near the end or by save_CaugthDetails.
		if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_HighScore_Chase)) {
			nHigh_Score_Chase = CALVILIO_Preference.getInstance()._Get<int> (CALVILIO_Constants.playerPref_HighScore_Chase, 0);
		} else {
			CALVILIO_Preference.getInstance()._Set<int> (CALVILIO_Constants.playerPref_HighScore_Chase, 0);
		}

		if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_HighScore_Mission)) {
			nHigh_Score_Mission = CALVILIO_Preference.getInstance()._Get<int> (CALVILIO_Constants.playerPref_HighScore_Mission, 0);
		} else {
			CALVILIO_Preference.getInstance()._Set<int> (CALVILIO_Constants.playerPref_HighScore_Mission, 0);
		}

		if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_TotScore_Chase)) {
			nTotScore_Chase = CALVILIO_Preference.getInstance()._Get<int> (CALVILIO_Constants.playerPref_TotScore_Chase, 0);
		} else {
			CALVILIO_Preference.getInstance()._Set<int> (CALVILIO_Constants.playerPref_TotScore_Chase, 0);
		}

		if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_TotScore_Mission)) {
			nTotScore_Mission = CALVILIO_Preference.getInstance()._Get<int> (CALVILIO_Constants.playerPref_TotScore_Mission, 0);
		} else {
			CALVILIO_Preference.getInstance()._Set<int> (CALVILIO_Constants.playerPref_TotScore_Mission, 0);
		}

		if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_TotCoins)) {
			// Coins and keys default to whatever the static total already holds, and that value is
			// written when the key is missing.
			CALVILIO_Constants.nTotNoOfCoins = CALVILIO_Preference.getInstance()._Get<int> (CALVILIO_Constants.playerPref_TotCoins, CALVILIO_Constants.nTotNoOfCoins);
		} else {
			CALVILIO_Preference.getInstance()._Set<int> (CALVILIO_Constants.playerPref_TotCoins, CALVILIO_Constants.nTotNoOfCoins);
		}

		if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_Music)) {
			nMusic = CALVILIO_Preference.getInstance()._Get<int> (CALVILIO_Constants.playerPref_Music, 0);
		} else {
			CALVILIO_Preference.getInstance()._Set<int> (CALVILIO_Constants.playerPref_Music, 0);
		}

		if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_Sound)) {
			nSound = CALVILIO_Preference.getInstance()._Get<int> (CALVILIO_Constants.playerPref_Sound, 0);
		} else {
			CALVILIO_Preference.getInstance()._Set<int> (CALVILIO_Constants.playerPref_Sound, 0);
		}

		if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_Notification)) {
			nGameNotification = CALVILIO_Preference.getInstance()._Get<int> (CALVILIO_Constants.playerPref_Notification, 0);
		} else {
			CALVILIO_Preference.getInstance()._Set<int> (CALVILIO_Constants.playerPref_Notification, 0);
		}

		if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_TotKeyCount)) {
			CALVILIO_Constants.nTotKeysCount = CALVILIO_Preference.getInstance()._Get<int> (CALVILIO_Constants.playerPref_TotKeyCount, CALVILIO_Constants.nTotKeysCount);
		} else {
			CALVILIO_Preference.getInstance()._Set<int> (CALVILIO_Constants.playerPref_TotKeyCount, CALVILIO_Constants.nTotKeysCount);
		}
		if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_Tutorial)) {
			nTutorial = CALVILIO_Preference.getInstance()._Get<int> (CALVILIO_Constants.playerPref_Tutorial, 0);
		} else {
			CALVILIO_Preference.getInstance()._Set<int> (CALVILIO_Constants.playerPref_Tutorial, 0);
		}

        if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent(CALVILIO_Constants.playerPref_chaseNewBadge))
        {
            // The chase new badge defaults to 1, not 0.
            nChaseNewBadge = CALVILIO_Preference.getInstance()._Get<int>(CALVILIO_Constants.playerPref_chaseNewBadge, 1);
        }
        else
        {
            nChaseNewBadge = 1;
            CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.playerPref_chaseNewBadge, nChaseNewBadge);
        }

		// Both combo offers start at 1 and stay 1 on a first run.
		nDealComboOffer_1 = nDealComboOffer_2 = 1;
		if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_Combo1)) {
			nDealComboOffer_1 = CALVILIO_Preference.getInstance()._Get<int> (CALVILIO_Constants.playerPref_Combo1, 1);
		} else {
			CALVILIO_Preference.getInstance()._Set<int> (CALVILIO_Constants.playerPref_Combo1, 1);
		}

		if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_Combo2)) {
			nDealComboOffer_2 = CALVILIO_Preference.getInstance()._Get<int> (CALVILIO_Constants.playerPref_Combo2, 1);
		} else {
			CALVILIO_Preference.getInstance()._Set<int> (CALVILIO_Constants.playerPref_Combo2, 1);
		}

		if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_KickCount)) {
			nTot_KickCount = CALVILIO_Preference.getInstance()._Get<int> (CALVILIO_Constants.playerPref_KickCount, 0);
		} else {
			CALVILIO_Preference.getInstance()._Set<int> (CALVILIO_Constants.playerPref_KickCount, nTot_KickCount);
		}

		if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_ThrowCount)) {
			nTot_ThrowCount = CALVILIO_Preference.getInstance()._Get<int> (CALVILIO_Constants.playerPref_ThrowCount, 0);
		} else {
			CALVILIO_Preference.getInstance()._Set<int> (CALVILIO_Constants.playerPref_ThrowCount, nTot_ThrowCount);
		}

		// The list is recreated before loading. On a first run it gets one zeroed entry per AI
		// player, in pAIPlayerData order, and is saved at once.
		pCALVILIO_CaughtDet = new List<CALVILIO_CaughtDetails> ();
		if (!CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_CaugthDatas)) {
			for (int i = 0; i < pAIPlayerData.Count; i++) {
				pCALVILIO_CaughtDet.Add (new CALVILIO_CaughtDetails (pAIPlayerData [i].Name, 0, 0));
			}
			save_CaugthDetails ();
		} else {
			retrive_CaughtDetails ();
		}

        if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent(CALVILIO_Constants.playerPref_RemoveAds))
        {
            // The stored int is read into a float; any nonzero value means ads are removed.
            float removeAds = CALVILIO_Preference.getInstance()._Get<int>(CALVILIO_Constants.playerPref_RemoveAds, 0);
            if (removeAds == 0)
            {
                bRemoveAds = false;
            }
            else
            {
                bRemoveAds = true;
            }
        }
        else
        {
            bRemoveAds = false;
            CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.playerPref_RemoveAds, 0);
        }


        // These are written only on the first run: the ignore flag at 0 and the current time as
        // its start, so later launches keep the first value.
        if (!CALVILIO_Preference.getInstance()._isKey_AlreadyPresent(CALVILIO_Constants.playerPref_AdsIgonreFirstInstall))
        {
            CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.playerPref_AdsIgonreFirstInstall, 0);
            CALVILIO_Preference.getInstance()._Set<float>(CALVILIO_Constants.playerPref_AdsIgonreFirstInstall_StrtTime, CALVILIO_GameView.currentTimeSecs());
        }

		// This only makes sure the key exists; no field is loaded from it.
		if (!CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_Tot3StarCount)) {
			CALVILIO_Preference.getInstance()._Set<int> (CALVILIO_Constants.playerPref_Tot3StarCount, 0);
		}

		if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_chaseTotAttempts)) {
			nChaseTotAttemps = CALVILIO_Preference.getInstance()._Get<int> (CALVILIO_Constants.playerPref_chaseTotAttempts, 0);
		} else {
			nChaseTotAttemps = 0;
			CALVILIO_Preference.getInstance()._Set<int> (CALVILIO_Constants.playerPref_chaseTotAttempts, nChaseTotAttemps);
		}

        nLuckyWheel_SpinCount = 0;
		if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent (CALVILIO_Constants.playerPref_SpinCount)) {
            nLuckyWheel_SpinCount = CALVILIO_Preference.getInstance()._Get<int> (CALVILIO_Constants.playerPref_SpinCount, nLuckyWheel_SpinCount);
		}
		else {
            CALVILIO_Preference.getInstance()._Set<int> (CALVILIO_Constants.playerPref_SpinCount, nLuckyWheel_SpinCount);
		}

        fLuckyWheel_Spin_AddedTime = 0;
        if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent(CALVILIO_Constants.playerPref_SpinTime))
        {
            fLuckyWheel_Spin_AddedTime = CALVILIO_Preference.getInstance()._Get<double>(CALVILIO_Constants.playerPref_SpinTime, fLuckyWheel_Spin_AddedTime);
        }
        else
        {
            CALVILIO_Preference.getInstance()._Set<double>(CALVILIO_Constants.playerPref_SpinTime, fLuckyWheel_Spin_AddedTime);
        }

        if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent(CALVILIO_Constants.playerPref_LW_HandAnim))
        {
            nLuckyWheelHandAnim = CALVILIO_Preference.getInstance()._Get<int>(CALVILIO_Constants.playerPref_LW_HandAnim, 0);
        }
        else
        {
            nLuckyWheelHandAnim = 0;
            CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.playerPref_LW_HandAnim, nLuckyWheelHandAnim);
        }

        // The chase-unlock alert defaults to 1.
        nChaseUnlockAlert = 1;
        if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent(CALVILIO_Constants.playerPref_ChaseUnlockAlert))
        {
            nChaseUnlockAlert = CALVILIO_Preference.getInstance()._Get<int>(CALVILIO_Constants.playerPref_ChaseUnlockAlert, nChaseUnlockAlert);
        }
        else
        {
            CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.playerPref_ChaseUnlockAlert, nChaseUnlockAlert);
        }

        if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent(CALVILIO_Constants.playerPref_CoinWatchvideo_HandAnim))
        {
            nCoinWatchVideoHandAnim = CALVILIO_Preference.getInstance()._Get<int>(CALVILIO_Constants.playerPref_CoinWatchvideo_HandAnim, 0);
        }
        else
        {
            nCoinWatchVideoHandAnim = 0;
            CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.playerPref_CoinWatchvideo_HandAnim, nCoinWatchVideoHandAnim);
        }
        if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent(CALVILIO_Constants.playerPref_Mission_NewBadge))
        {
            nMissionNewBadge = CALVILIO_Preference.getInstance()._Get<int>(CALVILIO_Constants.playerPref_Mission_NewBadge, 0);
        }
        else
        {
            nMissionNewBadge = 0;
            CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.playerPref_Mission_NewBadge, nMissionNewBadge);
        }


        // The daily challenge list starts empty here, and Copy_v111_DailyChallengeDatas runs only
        // after the prefill setting is decided.
        pCALVILIO_DailyChallenge = new List<CALVILIO_DailyChallengeDatas>();
        if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent(CALVILIO_Constants.playerPref_DailyChallenge_HandAnim))
        {
            nDailyChalleng_HandAnim = CALVILIO_Preference.getInstance()._Get<int>(CALVILIO_Constants.playerPref_DailyChallenge_HandAnim, 0);
        }
        else
        {
            nDailyChalleng_HandAnim = 0;
            CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.playerPref_DailyChallenge_HandAnim, nDailyChalleng_HandAnim);
        }

        if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent(CALVILIO_Constants.playerPref_DailyChallenge_PreFilledLev))
        {
            nDailyChallenge_PrefillLevSel = CALVILIO_Preference.getInstance()._Get<int>(CALVILIO_Constants.playerPref_DailyChallenge_PreFilledLev, 0);
        }
        else
        {
            // On a first run the prefill choice depends on progress: 20 or fewer unlocked levels
            // give 1, more give 0. The choice is then stored and not recomputed.
            if (CALVILIO_GameView.pMapObj.getUnlockedLevel() <= 20) {
                nDailyChallenge_PrefillLevSel = 1;
            } else {
                nDailyChallenge_PrefillLevSel = 0;
            }
            CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.playerPref_DailyChallenge_PreFilledLev, nDailyChallenge_PrefillLevSel);
        }

        Copy_v111_DailyChallengeDatas();

        // This flushes every default written above in one go.
        CALVILIO_Preference.getInstance()._SaveAll ();

		// The tutorial tables are rebuilt on every load, not stored. There are five levels, each
		// with a start path and an AI index, read by level index 0 to 4.
		nTutorialLevelCount = 5;
		nTutorialStartPath = new int[nTutorialLevelCount];
		nTutorialStartPath[0] = 25;
		nTutorialStartPath[1] = 25;
		nTutorialStartPath[2] = 25;
		nTutorialStartPath[3] = 29;
		nTutorialStartPath[4] = 15;

		nTutorialAIindex = new int[nTutorialLevelCount];
		nTutorialAIindex [0] = 0;
		nTutorialAIindex [1] = 1;
		nTutorialAIindex [2] = 2;
		nTutorialAIindex [3] = 0;
		nTutorialAIindex [4] = 0;
    }

	void save_CaugthDetails()
	{
		// Each entry is JSON followed by '~', so the string ends with a separator. E.g. two
		// entries give "{..}~{..}~", which splits into three pieces, the last one empty; an empty
		// list stores an empty string.
		string data = string.Empty;

		for (int i = 0; i < pCALVILIO_CaughtDet.Count; i++) {
			string details = JsonUtility.ToJson (pCALVILIO_CaughtDet [i]);
			data += details + "~";
		}

		CALVILIO_Preference.getInstance()._Set<string> (CALVILIO_Constants.playerPref_CaugthDatas, data);
		CALVILIO_Preference.getInstance()._SaveAll ();
	}

	void retrive_CaughtDetails()
	{
		// The default "null" marks a missing value. In that case the list is rebuilt with zeroed
		// entries and saved, as on a first run.
		string details = (CALVILIO_Preference.getInstance()._Get<string> (CALVILIO_Constants.playerPref_CaugthDatas, "null"));
		if (details == "null") {
			for (int i = 0; i < pAIPlayerData.Count; i++) {
				pCALVILIO_CaughtDet.Add (new CALVILIO_CaughtDetails (pAIPlayerData [i].Name, 0, 0));
			}
			save_CaugthDetails ();
		} else {
			string[] split = details.Split ('~');
			// Exactly the first ten pieces are parsed, so the stored string needs at least ten
			// '~'-separated pieces; any beyond the tenth are ignored.
			for(int i=0; i< 10;i++) {
				pCALVILIO_CaughtDet.Add(JsonUtility.FromJson<CALVILIO_CaughtDetails> (split[i]));
			}
		}
	}

	void EndlessBag_Creation(Transform trans)
	{
		// Hero index 1 gets the suitcase prefab and every other hero the bag, placed at trans's
		// position and rotation. Name and tag are set from constants after instantiation.
		if (nHeroIndex != 1) {
			Endless_Bag = (GameObject)Instantiate (CALVILIO_ObjPlacing.Bag, trans.position, trans.rotation);
		} else {
			Endless_Bag = (GameObject)Instantiate (CALVILIO_ObjPlacing.Suitcase, trans.position, trans.rotation);
		}

		Endless_Bag.name = CALVILIO_Constants.EndlessBag;
		Endless_Bag.tag = CALVILIO_Constants.Tag_Bag;
	}


	public void ReStartGame()
    {
        // The flag is set before setLevelData(-1) runs. The player is then moved to the start
        // point whose x, y and z come from pointPos at the start path and point.
        bRestart = true;
		setLevelData(-1);
		player.transform.position=new Vector3(PlayerObj.pointPos [(int)PlayerObj.nGameStrtPath, PlayerObj.nGameStrtPoint, 0], PlayerObj.pointPos [(int)PlayerObj.nGameStrtPath, PlayerObj.nGameStrtPoint, 1], PlayerObj.pointPos [(int)PlayerObj.nGameStrtPath, PlayerObj.nGameStrtPoint, 2]);
	}
}
