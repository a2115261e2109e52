using System;
using System.Collections.Generic;
using System.Diagnostics;

using Firebase.RemoteConfig;
using UnityEngine;

public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector {

    /// <summary>
    /// Dispatches every button tap by numeric ID; each case changes screen state and the shared tap
    /// sound at the end plays for every ID except the store and leaderboard tab cases that return
    /// early.
    /// </summary>
    public void OnButtonClick(CALVILIO_Button button) {
        // The IDs are fixed per button; two IDs can lead to the same handler (87 and 89, 42 and
        // 138 index 0), so changing one handler's behaviour does not change its twin.
        switch (button.getID()) {

            case 53:
                this.homeScreenButtonEvents();
                break;

            // Restart: a daily challenge always replays its current index, free of the life check;
            // otherwise play is allowed with a life, or free while chase attempts are under 5 or
            // the mission ID is under 10.
            case 52:
                if (this.bDailyChallenge)
                {
                    // Set before mission_ButtonEvents so that call sees the run as a restart
                    // rather than a fresh entry.
                    this.pHero.bRestart = true;
                    this.mission_ButtonEvents(this.nDailyChallengeCurIndex);
                }else if (this.canPlayGameUsingLife() || (this.pHero.nGameMode == 0 && this.pHero.nChaseTotAttemps < 5) || (this.pHero.nGameMode == 1 && this.pHero.nMissionID < 10))
                {
                    if (this.pHero.nGameMode == 0)
                    {
                        // Chase data must be selected before Chase_ButtonEvents starts the run.
                        this.pHero.Chase_RobbScene_DataSel();
                        Chase_ButtonEvents();
                    }else if (this.pHero.nGameMode == 1)
                    {
                        this.pHero.bRestart = true;
                        this.mission_ButtonEvents(this.pHero.nMissionID);
                    }
                }else
                {
                        this.NoMoLiveAlertScreen();
                }
                break;

            // Chase entry; it clears the daily-challenge flag so later restart and abort logic
            // treats this as a normal chase.
            case 0:
                this.bDailyChallenge = false;
                // Chase is playable only when nTutorial is 1; otherwise the locked alert shows,
                // timed from now, and the daily-challenge locked alert is hidden so the two never
                // overlap.
                if (this.pHero.nTutorial == 1)
                {
                    // The first 5 chase attempts are free; after that a life is needed.
                    if ( this.canPlayGameUsingLife() || this.pHero.nChaseTotAttemps < 5 )
                    {
                            this.Chase_ButtonEvents();
                    }
                    else
                    {
                            this.NoMoLiveAlertScreen();
                    }
                }else
                {
                    this.bChaseLockedAlert = true;
                    this.fChaseLockAlert_StartTime = Time.time;
                    this.bDailyChallenge_LockedAlert = false;
                }
                break;

            case 107:
                this.nickNameOkEvent();
                break;

            // Mission entry; a player with no saved nickname is shown the nickname box first, and
            // goes to the map only when a nickname is stored.
            case 1:
                this.bDailyChallenge = false;
                // The nickname is treated as missing only when both the preference flag is 0 and
                // the PlayerPrefs key is absent; either one alone skips the prompt.
                if (CALVILIO_Preference.getInstance()._Get(kNickNameAvailable, 0) == 0 && !PlayerPrefs.HasKey(kGetNickName))
                {
                    this.bShowNickName = true;
                    this.bDefaultNickNameText = false;
                    this.pAnim_MailBox.resetAllValues();
                    this.bNickNameHandTap = true;
                    this.fNickNameTap_StrtTime = Time.time;
                    this.pHero.post_Analytics_Screen_Button_Datas("NickNameOpen", string.Empty, false);
                }else
                {
                    this.pHero.nGameMode = 1;
                    this.setScreenMode(9);
                }

                // Moves the hand pointer over the second map position, so at least two positions
                // are required; with fewer the pointer stays where it was.
                if ((this.pMapObj != null) && (this.pMapObj.listVectorPos.Count >= 2))
                {
                    Vector2 tMPos = (Vector2) this.pMapObj.listVectorPos[1];
                    // The anchors use viewport coordinates (0..1), so the world position is
                    // converted with WorldToViewportPoint rather than to pixels.
                    Vector2 scrPos = (Vector2) Camera.main.WorldToViewportPoint(tMPos);
                    this.HandTapParent.anchorMin =  scrPos ;
                    this.HandTapParent.anchorMax =  scrPos ;
                }
                
                break;

            // Opens the store on the paid tab (type 0) scrolled to the top.
            case 15:
                this.nPurchaseType = 0;
                this.bScrollAnim = true;
                this.fScrollAnimTime = 0.0f;
                this.purchaseWindow_ScrollviwRectMaxY = this.purchaseWindow_BarStrtPosY;
                // Lowest scroll value so the last bar reaches the bottom of the view: view bottom
                // minus list height minus the start offset. Example: view y 100, height 500, 10
                // items of 80+10, start 20 gives 600-900-120 = -420. With a short list the value
                // comes out above the start and there is nothing to scroll.
                this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((this.pHero.pPurchaseItemsData_Store.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                this.setScreenMode(6);
                break;
            case 14:
                //InviteFriends
                if (this.pHero.isConnectedInternet())
                {
                    // Without a login, a login is started first; once logged in but lacking the
                    // friend-list permission, a fresh login is run with bInviteReLogin set so the
                    // invite can be retried after it.
                    if (!this.pFacebook.isFBLoginSucess())
                    {
                        this.pFacebook.FBLogin(new Action(FBLoginCompleted), new Action(FBLoginFailed));
                    }
                    else if (this.pFacebook.HaveFrndListPermission)
                    {
                        this.pFacebook.inviteAppRequest(CALVILIO_Constants.AllShare, (this.shareMsg + " " + this.shareURL), "Data", new Action<string>(AppInviteSucess), new Action<string>(AppInviteFailed));
                    }else
                    {
                        this.bInviteReLogin = true;
                        this.pFacebook.FBLogin(new Action(FBLoginCompleted), new Action(FBLoginFailed));
                    }
                        // Stops an ad from being shown when the app returns to the foreground
                        // after the external login or invite dialog.
                        this.pHero.bCanShowAdOnForeGround = false;
                }else
                {
                        this.setNoInternetAlert();
                }
                break;
            case 16: //Go To characters
                // Opens character selection centred on the chosen character, with all 5 models at
                // the same scale so none stays enlarged from a previous visit.
                this.centre_character = this.selected_character;
                for(int i=0 ; i<5 ; i++)
                    this.characters_List[i].transform.localScale = new Vector3(1.085f, 1.085f, 1.085f);

                this.bLeaderBoardbtnClick = false;
                this.setScreenMode(12);
                break;
            case 11: // Achivments
                // The leaderboard object is created lazily and shared with the leaderboard button
                // (ID 3).
                if (this.pLeaderBoard == null)
                {
                    this.pLeaderBoard = new CALVILIO_LeaderboardAchievements();
                }
                if (this.pLeaderBoard.isLogInSucess())
                {
                    this.pLeaderBoard.OnShowAchievements();
                }else if (this.pHero.isConnectedInternet())
                {
                    this.pHero.bCanShowAdOnForeGround = false;
                    this.pLeaderBoard.LeaderAchivLogin();
                    this.pLeaderBoard.OnShowAchievements();
                }else
                {
                    this.setNoInternetAlert();
                }
                break;
            case 12:
                this.MoreGamesButtonEvents();
                break;
            case 13:
                // The screen mode is set before the tab change; if the free tab (3) is already
                // active, the scroll range is kept as it was.
                this.setScreenMode(6); //open store
                if (this.nPurchaseType != 3)
                {
                    this.nPurchaseType = 3;
                    this.bScrollAnim = true;
                    this.fScrollAnimTime = 0.0f;
                    this.purchaseWindow_ScrollviwRectMaxY = this.purchaseWindow_BarStrtPosY;
                    // Same scroll-range formula as the paid tab, but sized from the free-items
                    // list.
                    this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((this.pHero.pPurchaseItemsData_Free.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                }
                this.pHero.post_Analytics_Screen_Button_Datas("HomeScreen", "FreeLives", true);
                this.setFreeTabLanguageSwitching();
                break;
            case 2:
                this.bleaderboardHSbtnClick = true;
                this.bLBwronganim = false;
                this.pAnim_HS_LeaderBoard.resetAllValues();
                this.But_HS_GoogleLB.ResetAnimationDatas();
                this.But_HS_FBLB.ResetAnimationDatas();
                this.pHero.post_Analytics_Screen_Button_Datas("HomeScreen", "LeaderBoard", true);
                break;
            case 3:
                this.bleaderboardHSbtnClick = false;
                this.bLeaderBoardbtnClick = false;
                if (this.pLeaderBoard == null)
                {
                    this.pLeaderBoard = new CALVILIO_LeaderboardAchievements();
                }
                if (this.pLeaderBoard.isLogInSucess())
                {
                    this.pLeaderBoard.OnShowLeaderBoard();
                }else if (this.pHero.isConnectedInternet())
                {
                    this.pHero.bCanShowAdOnForeGround = false;
                    this.pLeaderBoard.LeaderAchivLogin();
                    this.pLeaderBoard.OnShowLeaderBoard();
                }else
                {
                    this.setNoInternetAlert();
                }
                break;

            case 4:  //FB
                this.bHS_FBbtnClick = true;
                this.bleaderboardHSbtnClick = false;
                this.bFBbtnClick = true;
                this.bLeaderBoardbtnClick = false;
                // Picks which leaderboard the Facebook view shows, depending on whether it was
                // opened from the mission-complete screen.
                if (!this.bFB_MsnEnablebtnClick)
                {
                    this.nGameoverScrollType = 0;//From FB screen to MC screen.
                    this.bFBLBglobal = false;
                }else
                {
                    this.nMC_ScrollType = 1;///From MC screen FB screen.
                    this.bFBLBglobal = true;
                }
                this.getScoreFromInternet(2);
                break;

            case 5: // settings
                this.bHS_settings = true;
                this.But_settingsClose.ResetAnimationDatas();
                this.But_Settings_Music.ResetAnimationDatas();
                this.But_Settings_Sound.ResetAnimationDatas();
                this.But_settings_Notification.ResetAnimationDatas();
                this.But_Settings_RestorePurchase.ResetAnimationDatas();
                this.But_Settings_FBLogout.ResetAnimationDatas();
                this.But_Settings_Language.ResetAnimationDatas();
                this.pAnim_HS_menuBG.resetAllValues();
                // The settings panel slides in from just past its right edge, 10 scaled units
                // beyond the panel, toward the destination value 1.
                this.SettingWindow_SrcAnim = (this.rect_settingWindow.x + this.rect_settingWindow.width) + CALVILIO_UIcommonFunc.ScaleX(10.0f);
                this.SettingWindow_DestAnim = 1.0f;
                break;

            case 108:
                this.bShowNickName = true;
                this.pAnim_MailBox.resetAllValues();
                // Prefills the nickname box only when a nickname is already set.
                if (this.strNickName.Length > 0)
                {
                    bDefaultNickNameText = true;
                }
                break;

            case 67: //Anime old

                this.bShowMissionTapToContinue = false;
                this.pAnim_menu_LeaderBoard.resetAllValues();
                this.pAnim_menu_LeaderBoard.setIsReverse( true );
                // Only mission 13 outside a daily challenge freezes the game for its
                // tap-to-continue prompt, so only that mission unfreezes here.
                if ((((this.pHero.nGameMode == 1) && (this.pHero.nMissionID == 13)) && !this.bDailyChallenge))
                {
                    this.bBringBackDemoTapToContinueAlert = false;
                    this.freezeGame(false);
                }
                break;
            case 7:
                this.nPurchaseType = 0;
                this.bScrollAnim = true;
                this.fScrollAnimTime = 0.0f;
                this.purchaseWindow_ScrollviwRectMaxY = this.purchaseWindow_BarStrtPosY;
                this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((this.pHero.pPurchaseItemsData_Store.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                this.setScreenMode(6);
                this.pHero.post_Analytics_Screen_Button_Datas("HomeScreen", "AddCoin", true);
                break;
            case 8:
                this.setScreenMode(6);
                this.nPurchaseType = 0;
                this.bScrollAnim = true;
                this.fScrollAnimTime = 0.0f;
                // Same as the coin button but scrolled down 5 bars, so the key items are in view.
                this.purchaseWindow_ScrollviwRectMaxY = (this.purchaseWindow_BarStrtPosY - ((5.0f) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap)));
                this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((this.pHero.pPurchaseItemsData_Store.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                this.pHero.post_Analytics_Screen_Button_Datas("HomeScreen", "AddKey", true);
                break;
            case 6: // life open
                this.NoMoLiveAlertScreen();
                this.pHero.post_Analytics_Screen_Button_Datas("HomeScreen", "AddLife", true);
                break;
            case 132: // FB connect
                if (this.pHero.isConnectedInternet())
                {
                    this.pFacebook.FBLogin(new Action(this.FBLoginCompleted), new Action(this.FBLoginFailed));
                    this.pHero.bCanShowAdOnForeGround = false;
                    // On these screens the leaderboards reload after login, so their display state
                    // resets and the loading timer restarts.
                    if (this.nScreenMode == 0 || this.nScreenMode == 12 || this.nScreenMode == 5 || this.nScreenMode == 10)
                    {
                        this.nLeaderBoard_Chase_DispState = this.nLeaderBoard_Mission_DispState = 0;
                        this.fLoadingStrtTime = Time.time;
                    }
                }else
                {
                        this.setNoInternetAlert();
                }
                this.pHero.post_Analytics_Screen_Button_Datas("HomeScreen", "FConnect", true);
                break;
            case 9: // mailbox open

                this.refreshFBListIfneeded();

                if (this.pHero.isConnectedInternet())
                {
                    if (!this.pFacebook.isFBLoginSucess())
                    {
                        this.bHS_mailbox = true;
                        this.pAnim_MailBox.resetAllValues();
                    }else
                    {
                        But_Mail_Accept.setEnable(false);

                        this.bHS_mailbox = true;
                        this.pAnim_MailBox.resetAllValues();
                        // App requests are fetched only when no delete call is pending, so two
                        // request passes never overlap.
                        if (this.pFacebook.isFBLoginSucess() && !bProcessDeleteAppReqCall)
                        {
                            this.dMailBoxisLoading = true;
                            this.pFacebook.ProcessAppRequest(ProcessAppRequestComplete);
                        }
                        // Resets the mail list to the top; scrolling is enabled only when there
                        // are more than 4 rows, which is all the panel shows at once.
                        if (!this.bScrollAnim && (listAskSend != null))
                        {
                            this.MailBoxScroll_CurPos.y = CALVILIO_UIcommonFunc.ScaleY(0.0f);
                            int tMailBoxCount = listAskSend.Count;
                            if (tMailBoxCount > 4)
                            {
                                this.bScrollAnim = true;
                                this.fScrollAnimTime = 0.0f;
                                MailBoxScroll_ScrollviwRectMaxY = MailBoxScroll_BarStrtPosY;
                                MailBoxScroll_ScrollviewRectMinY = ((ScrollViewRect_MailBoxScroll.y + ScrollViewRect_MailBoxScroll.height) - (((tMailBoxCount) * (this.MailBoxScroll_BarHeight + this.MailBoxScroll_BarGap))) - (this.ScrollViewRect_MailBoxScroll.y + this.MailBoxScroll_BarStrtPosY));
                            }
                        }
                    }
                    processAppReqDataHandling(true);
                }else
                {
                        this.setNoInternetAlert();
                }
                break;
            case 10://SendLives
                this.refreshFBListIfneeded();

                if (this.pHero.isConnectedInternet())
                {
                    this.But_SendLife_Accept.setEnable(false);
                    
                    this.bHS_sendlife = true;
                    this.pAnim_MailBox.resetAllValues();

                    if (this.pFacebook.isFBLoginSucess())
                    {
                        // Rebuilt on each open from the current friend list, leaving out the entry
                        // named "Me" (the player), with every box unchecked.
                        listSendLife.Clear();
                        foreach (KeyValuePair<string, FBFriendInfoList> entry in fbList)
                        {
                            if (!entry.Value.userName.Equals("Me"))
                            {
                                MailBoxAskSendInfo tInfo = new MailBoxAskSendInfo();
                                tInfo.userID = entry.Key;
                                tInfo.bCheckbox = false;
                                listSendLife.Add(tInfo);
                            }
                        }
                    }

                    if (bHS_sendlife && (listSendLife != null))
                    {
                        SendLifeScroll_CurPos.y = CALVILIO_UIcommonFunc.ScaleY(0.0f);
                        // Counts one less than the friend map to leave out the player's own "Me"
                        // entry; this assumes that entry is present.
                        int tMailBoxCount = fbList.Count - 1;
                        if (tMailBoxCount > 4)
                        {
                            this.bScrollAnim = true;
                            this.fScrollAnimTime = 0.0f;
                            SendLifeScroll_ScrollviwRectMaxY = SendLifeScroll_BarStrtPosY;
                            SendLifeScroll_ScrollviewRectMinY = ((ScrollViewRect_SendLifeScroll.y + ScrollViewRect_SendLifeScroll.height) - (((tMailBoxCount) * (this.SendLifeScroll_BarHeight + this.SendLifeScroll_BarGap))) - (this.ScrollViewRect_SendLifeScroll.y + this.SendLifeScroll_BarStrtPosY));
                        }
                    }
                }else
                {
                        this.setNoInternetAlert();
                }
                break;
            case 17: //close settings
                this.settingCloseButEvents();
                break;

            case 18: // MusicBut
                if (this.pHero.nMusic == 0)
                {
                    this.pHero.nMusic = 1;
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_Music, 1);
                    // nMusic 1 means music is off here: setting it to 1 fades the music out, and
                    // setting it to 0 picks a track and fades one in.
                    this.pHero.InvokeRepeating("StopMusicWithFade", 0.0f, 0.1f);
                }else
                {
                    this.pHero.nMusic = 0;
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_Music, 0);
                    this.pHero.MusicAudioSelector();
                    this.pHero.InvokeRepeating("StopMusicWithFadeAndPlayAnother", 0.0f, 0.1f);
                    
                }
                // Saved at once, so the setting survives if the app is killed.
                CALVILIO_Preference.getInstance()._SaveAll();
                this.pHero.post_Analytics_Screen_Button_Datas("Settings", "Music", true);
                break;

            case 19: // SoundBut
                if (this.pHero.nSound == 0)
                {
                    this.pHero.nSound = 1;
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_Sound, 1);
                }else
                {
                    this.pHero.nSound = 0;
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_Sound, 0);
                }
                CALVILIO_Preference.getInstance()._SaveAll();
                this.pHero.post_Analytics_Screen_Button_Datas("Settings", "Sound", true);
                break;

            case 21: // Notification
                // nGameNotification 1 means notifications are off: all pending ones are cancelled;
                // 0 schedules them again with the arguments 3, 7, 14.
                if (this.pHero.nGameNotification == 0)
                {
                    this.pHero.nGameNotification = 1;
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_Notification, 1);
                    CALVILIO_AndroidLocalNotificationManager.getInstance().cancelAllNotification();
                }else
                {
                    this.pHero.nGameNotification = 0;
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_Notification, 0);
                    CALVILIO_AndroidLocalNotificationManager.getInstance().setGameNotification(3, 7, 14);
                }
                CALVILIO_Preference.getInstance()._SaveAll();
                break;

            case 22: // Restore Purchaser
                break;
                
             case 20: // FB Login
                 if( this.pHero.isConnectedInternet() )
                 {
                     if (!this.pFacebook.isFBLoginSucess())
                     {
                         this.pHero.bCanShowAdOnForeGround = false;
                        this.pFacebook.FBLogin(new Action(FBLoginCompleted), new Action(FBLoginFailed));
                    }else
                    {
                        this.pFacebook.FBLogout(new Action(FBLogoutCompleted));
                    }
                }else
                {
                        this.setNoInternetAlert();
                }
                break;

            case 23: //to show language select window                   
                this.bShowLanguageWindow = true;
                // Remembers the language in use so closing the window without a change skips the
                // reload.
                previousLanguageIdx = selectedLanguage;
                break;

            case 24: //language window close
                    // The index is stored as a string.
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_Language_Idx, "" + selectedLanguage);
                    this.fLanguageWindowLoadCircleAngle = 0.0f;
                    this.ChangedLanguageIdx = selectedLanguage;
                    // Language data reloads in a coroutine behind a loading spinner only when the
                    // choice really changed; otherwise the window just closes.
                    if(previousLanguageIdx == ChangedLanguageIdx)
                    {
                        this.bShowLanguageWindow = false;
                    }else
                    {
                        this.bCanLanguageWindowLoadingDraw = true;
                        this.StartCoroutine(this.LoadLangugaeDatas(new Action(this.LanguageLoadedSuccess)));
                    }
                break;

            case 25: //english
                selectedLanguage = 0;
                break;

            case 26:
                selectedLanguage = 1;
                break;

            case 27:
                selectedLanguage = 2;
                break;

            case 28:
                selectedLanguage = 3;
                break;

            case 29:
                selectedLanguage = 4;
                break;

            case 30:
                selectedLanguage = 5;
                break;

            case 31: //to use keys
                // Using keys to revive needs at least nNoOfKeysToRevive keys; if there are too
                // few, the not-enough-keys screen opens and the popup is logged.
                if (CALVILIO_Constants.nTotKeysCount - CALVILIO_Constants.nNoOfKeysToRevive >= 0)
                {
                    this.UsekeyButEvent(true);
                }else
                {
                    this.setScreenMode(16);
                    this.pHero.post_Analytics_Popup("NotEnoughKeys");
                }
                break;
            case 32: //to get keys
                this.pHero.post_Analytics_Screen_Button_Datas("Survive", "WatchVideo", true);
                if (this.pHero.isConnectedInternet())
                {
                    this.pAds.ShowRewardBasedVideo();
                }else
                {
                    this.Start_Toast(CALVILIO_Constants.NoInternet);
                }
                break;

            case 33: //to buy
                {
                    this.setScreenMode(16);
                    this.pHero.post_Analytics_Popup("NotEnoughKeys");
                }
                break;

            // Abort from pause: the pause time is added to the run start time first, so the
            // elapsed-time checks below leave out the paused period.
            case 34: // yes.. abort button click
                if (this.pHero.nGameMode == 1) //missin mode
                {
                    // nLastLoadedLevel is cleared only for missions, so the next mission load
                    // starts fresh.
                    this.pHero.nLastLoadedLevel = 0;
                    this.pHero.dMissionStrtTime += (Time.time - CALVILIO_Constants.fPauseScreenStrtTime);
                }else //chase mode
                {
                    this.pHero.dChaseModeStrtTime += (Time.time - CALVILIO_Constants.fPauseScreenStrtTime);
                }

                if (this.bDailyChallenge)
                {
                    homeScreenButtonEvents();
                    this.setScreenMode(22);
                    this.pHero.pBezierAnimation.Clear();
                }else if (((this.pHero.nGameMode == 1) && (this.pHero.nMissionID < 10)) || ((Time.time - this.pHero.dMissionStrtTime) <= CALVILIO_Constants.LIFE_DECREASE_MIN_TIME && this.pHero.nGameMode == 1))
                {
                    this.setScreenMode(9);
                }else if (((this.pHero.nGameMode == 0) && (this.pHero.nChaseTotAttemps < 5)) || ((Time.time - this.pHero.dChaseModeStrtTime) <= CALVILIO_Constants.LIFE_DECREASE_MIN_TIME && this.pHero.nGameMode == 0))
                {
                    this.homeScreenButtonEvents();
                }else
                {
                    this.bAbortAlert = true;
                    // The abort alert slides in from just past its left edge.
                    this.SourceAbortAlert = - (this.rect_AbortBg.x + this.rect_AbortBg.width);
                    this.DestAbortAlert = 1.0f;
                    this.But_Abort_Cancel.ResetAnimationDatas();
                    this.But_Abort_Ok.ResetAnimationDatas();
                    this.pAnim_MissionCompleted_star2.resetAllValues();
                }
                break;
                
            case 35: //boost but click
                this.setScreenMode(6);
                this.nPurchaseType = 2;
                this.pHero.post_Analytics_Screen_Button_Datas("Pause", "Boost", true);
                break;

            case 36: // Resume Button
                this.ResumeButtonEvents();
                break;
                
            case 37: // abort close
                this.bAbortAlert = false;
                // Confirms the abort: a life may be taken here, after which the player goes back
                // to the screen for the current mode.
                this.pHero.canDecrease_Life();
                if( this.pHero.nGameMode == 0 ) //chase
                    this.homeScreenButtonEvents();
                else if( this.pHero.nGameMode == 1 ) //mission
                    this.setScreenMode(9);

                break;

            case 38: //abort close but click
                    this.abortAlertCloseButEvents();
                break;

            case 39://exit close but click
                    this.exitAlertCloseButEvents();
                break;
            
            case 40://Ask box open
                     this.exitAlertCloseButEvents();
                     this.refreshFBListIfneeded();
                     if (this.pHero.isConnectedInternet())
                     {
                        this.But_AskLife_Accept.setEnable(false);
                        
                        this.bHS_asklife = true;
                        this.pAnim_MailBox.resetAllValues();
                        
                        if (this.pFacebook.isFBLoginSucess())
                        {
                            listAskLife.Clear();
                            foreach (KeyValuePair<string, FBFriendInfoList> entry in fbList)
                            {
                                if (!entry.Value.userName.Equals("Me"))
                                {
                                    MailBoxAskSendInfo tInfo = new MailBoxAskSendInfo();
                                    tInfo.userID = entry.Key;
                                    tInfo.bCheckbox = false;
                                    listAskLife.Add(tInfo);
                                }
                            }
                        }

                        if (bHS_asklife && (listAskLife != null))
                        {
                            AskLifeScroll_CurPos.y = CALVILIO_UIcommonFunc.ScaleY(0.0f);
                            int tMailBoxCount = fbList.Count - 1;
                            if (tMailBoxCount > 4)
                            {
                                this.bScrollAnim = true;
                                this.fScrollAnimTime = 0.0f;
                                AskLifeScroll_ScrollviwRectMaxY = AskLifeScroll_BarStrtPosY;
                                AskLifeScroll_ScrollviewRectMinY = ((ScrollViewRect_AskLifeScroll.y + ScrollViewRect_AskLifeScroll.height) - (((tMailBoxCount) * (this.AskLifeScroll_BarHeight + this.AskLifeScroll_BarGap))) - (this.ScrollViewRect_AskLifeScroll.y + this.AskLifeScroll_BarStrtPosY));
                            }
                        }
                     }else
                     {
                            this.setNoInternetAlert();
                     }
                    break;

            case 41://Exitalert Freelives but click
                    this.exitAlertCloseButEvents();
                    this.setScreenMode(6);
                    if (this.nPurchaseType != 3)
                    {
                        this.nPurchaseType = 3;
                        this.bScrollAnim = true;
                        this.fScrollAnimTime = 0.0f;
                        this.purchaseWindow_ScrollviwRectMaxY = this.purchaseWindow_BarStrtPosY;
                        this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((this.pHero.pPurchaseItemsData_Free.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                    }
                    this.setFreeTabLanguageSwitching();
                    break;

            case 42: //AlertScreen For Purchasing Coin 1
                    this.checkAlertScreens_Purchase_for_GivenIDs(0, 9); //coin
                break;

            case 43: //AlertScreen For Purchasing Coin 2
                this.checkAlertScreens_Purchase_for_GivenIDs(0, 10); //coin
                break;

            case 44: //AlertScreen For Purchasing Coin 3
                this.checkAlertScreens_Purchase_for_GivenIDs(0, 11); //coin
                break;

            case 45: //AlertScreen For Purchasing cancel button 
                    this.setScreenMode(this.nPrevScreenMode);
                break;

            case 46: //AlertScreen For Purchasing Keys 1
                this.checkAlertScreens_Purchase_for_GivenIDs(0, 5);
                break;

            case 47: //AlertScreen For Purchasing Keys 2
                this.checkAlertScreens_Purchase_for_GivenIDs(0, 6);
                break;

            case 48: //AlertScreen For Purchasing Keys 3
                this.checkAlertScreens_Purchase_for_GivenIDs(0, 7);
                break;

            case 59: //exit alert Ok but click
                // The Remote Config value "back_method" picks the exit: 0 sends the task to the
                // background, 1 kills the process, 2 does both; any other value does nothing and
                // the alert stays open.
                var tPath = FirebaseRemoteConfig.GetValue("back_method").DoubleValue;
                if (tPath == 0)
                {
                    AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
                    activity.Call<Boolean>("moveTaskToBack", true);
                    this.bExitAlert = false;
                } else if (tPath == 1)
                {
                    // Kill ends the process at once, so nothing after it in this method runs.
                    Process.GetCurrentProcess().Kill();
                } else if (tPath == 2)
                {
                    AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
                    activity.Call<Boolean>("moveTaskToBack", true);
                    // The task is moved back before the kill so the process ends while the app is
                    // already in the background; the flag reset after it does not run.
                    Process.GetCurrentProcess().Kill();
                    this.bExitAlert = false;
                }
                break;

            case 60: //exit alert cancel button
                    this.exitAlertCloseButEvents();
                break;

            case 124: //MailBoxOk
                    this.MailBoxAcceptEvent();
                break;

            case 125: //MailBoxCheckAll
                {
                    int tCheckCount = 0;
                    // Every row is checked, so the count is just the list size; Accept is enabled
                    // only when the list has rows, and Check-all turns itself off.
                    for (int i = 0; i < listAskSend.Count; i++)
                    {
                        listAskSend[i].bCheckbox = true;
                        tCheckCount++;
                    }

                    if (tCheckCount > 0)
                    {
                        But_Mail_Accept.setEnable(true);
                    }else
                    {
                        But_Mail_Accept.setEnable(false);
                    }
                    But_Mail_CheckAll.setEnable(false);
                }
                break;
            case 129: //SendLiveCheckAll
                {
                    int tCheckCount = 0;
                    for (int i = 0; i < listSendLife.Count; i++)
                    {
                        listSendLife[i].bCheckbox = true;
                        tCheckCount++;
                    }

                    if (tCheckCount > 0)
                    {
                        But_SendLife_Accept.setEnable(true);
                    }else
                    {
                        But_SendLife_Accept.setEnable(false);
                    }
                    But_SendLife_CheckAll.setEnable(false);
                }
            break;
            case 131: //AskLiveCheckAll
                {
                    int tCheckCount = 0;
                    for (int i = 0; i < listAskLife.Count; i++)
                    {
                        listAskLife[i].bCheckbox = true;
                        tCheckCount++;
                    }

                    if (tCheckCount > 0)
                    {
                        But_AskLife_Accept.setEnable(true);
                    }else
                    {
                        But_AskLife_Accept.setEnable(false);
                    }
                    But_AskLife_CheckAll.setEnable(false);
                }
            break;
            case 127: //Ask box close
                this.pAnim_MailBox.resetAllValues();
                this.pAnim_MailBox.setIsReverse(true);
                break;
            case 126: //Mail box close
                this.pAnim_MailBox.resetAllValues();
                this.pAnim_MailBox.setIsReverse(true);
                this.mailBoxCloseBtnEvent();
                break;
            case 128://send life send button
                {
                    // Gathers the checked friend IDs; with none checked nothing is sent.
                    List<string> tList = new List<string>();

                    for (int i = 0; i < listSendLife.Count; i++)
                    {
                        if (listSendLife[i].bCheckbox) //if bCheckbox is true
                        {
                            tList.Add(listSendLife[i].userID);
                        }
                    }

                    if (tList.Count > 0)
                    {
                        this.pHero.bCanShowAdOnForeGround = false;
                        // The "life~Send~1" data string tags the request so the receiver can read
                        // it as one life sent; "life~Ask~1" below does the same for a request.
                        this.pFacebook.AppRequestPassToList("Send Life", "sent a life", tList, "life~Send~1", new Action<List<string>>(sendSucess), new Action<int>(sendFailed));
                    }
                }
            break;
            case 130://Ask life send button
                {
                    List<string> tList = new List<string>();

                    for (int i = 0; i < listAskLife.Count; i++)
                    {
                        if (listAskLife[i].bCheckbox) //if bCheckbox is true
                        {
                            tList.Add(listAskLife[i].userID);
                        }
                    }

                    if (tList.Count > 0)
                    {
                        this.pHero.bCanShowAdOnForeGround = false;
                        this.pFacebook.AppRequestPassToList("Ask Life", "asked a life", tList, "life~Ask~1", new Action<List<string>>(askSucess), new Action<int>(askFailed));
                    }
                }
            break;
            case 61: // Map 
                this.pauseButtonEvents();
                break;

            case 68:
                this.setScreenMode(20);
                this.pHero.bLevelUpButtonPressed = true;
                break;
            
            case 55: //btnStore tab 1
                if (this.nPurchaseType!=0) 
                {
                    this.nPurchaseType = 0;
                    this.bScrollAnim = true;
                    this.fScrollAnimTime = 0.0f;
                    this.purchaseWindow_ScrollviwRectMaxY = this.purchaseWindow_BarStrtPosY;
                    this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((this.pHero.pPurchaseItemsData_Store.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                    this.pHero.pBezierAnimation_Group.Clear();
                }else
                    return;
                break;

            case 56: //btnStore tab 2
                if (this.nPurchaseType != 1)
                {
                    this.nPurchaseType = 1;
                    this.bScrollAnim = true;
                    this.fScrollAnimTime = 0.0f;
                    this.purchaseWindow_ScrollviwRectMaxY = this.purchaseWindow_BarStrtPosY;
                    this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((this.pHero.pPurchaseItemsData_Deals.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                    this.pHero.pBezierAnimation_Group.Clear();
                }else
                    return;
                break;

            case 57: //btnStore tab 3
                if (this.nPurchaseType != 2)
                {
                    this.nPurchaseType = 2;
             		// The activity spinner from another tab is hidden when switching.
             		this.pHero.setActivitySpinner(false);
                    this.bScrollAnim = true;
                    this.fScrollAnimTime = 0.0f;
                    this.purchaseWindow_ScrollviwRectMaxY = this.purchaseWindow_BarStrtPosY;
                    this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((this.pHero.pPurchaseItemsData_Boost.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                }else
                    return;
                break;

            case 58:
                this.setFreeTabLanguageSwitching();
                if (this.nPurchaseType != 3)
                {
                    this.nPurchaseType = 3;
                    this.pHero.setActivitySpinner(false);
                    this.bScrollAnim = true;
                    this.fScrollAnimTime = 0.0f;
                    this.purchaseWindow_ScrollviwRectMaxY = this.purchaseWindow_BarStrtPosY;
                    this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((this.pHero.pPurchaseItemsData_Free.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                    this.pHero.pBezierAnimation_Group.Clear();
                    // Opening the free tab asks for a rewarded video ahead of time when none is
                    // loaded yet, so one can be ready to show.
                    if (!this.pAds.isRewardBasedVideoAvailable())
                    {
                        this.pAds.RequestRewardBasedVideo();
                    }
                }
                else
                {
                    return;
                }
                break;

            case 54: //btnStore close
                // If the previous mode equals the current one (the store was reopened from
                // itself), the mode before that is used so closing does not land back on the
                // store.
                if (this.nPrevScreenMode == this.nScreenMode)
                    this.setScreenMode(this.nBeforePrevScreenMode);
                else
                    this.setScreenMode(this.nPrevScreenMode);
             		this.pHero.setActivitySpinner(false);
                this.pHero.pBezierAnimation_Group.Clear();
                // Stops only the audio clip at index 16 that the store plays on the second source;
                // other clips on that source keep playing.
                if (this.pHero._AudioSource2.isPlaying && this.pHero._AudioSource2.clip == this.pHero._AudioClips[16])
                {
                    this.pHero._AudioSource2.Stop();
                }
                break;

            case 88: //UpgradeAlert Ok but click
                this.nPurchaseType = 0;
                this.bScrollAnim = true;
                this.fScrollAnimTime = 0.0f;
                int tmpScrlType;
                // Picks how many bars down the store scrolls, based on the item that triggered the
                // upgrade alert: 9 for the lucky wheel, 5 for keys, 7 for lives, 0 for coins or
                // anything else. The first letter of the item name selects the case.
                if (pLuckyWheel.bNoSpinAlert || bLuckyWheel)//for LuckyWheel
                {
                    tmpScrlType = 9;
                }else if (this.sUpgradeAlertItemName.StartsWith("C"))//for Coin
                {
                    tmpScrlType = 0;
                }else if (this.sUpgradeAlertItemName.StartsWith("K"))//for key
                {
                    tmpScrlType = 5;
                }else if (this.sUpgradeAlertItemName.StartsWith("L"))//for life
                {
                    tmpScrlType = 7;
                }else
                {
                    tmpScrlType = 0;
                }
                // Example: scroll type 5 with a bar of 80 and a gap of 10 moves the top 450 units
                // up from the start.
                this.purchaseWindow_ScrollviwRectMaxY = (this.purchaseWindow_BarStrtPosY - ((tmpScrlType) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap)));

                this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((this.pHero.pPurchaseItemsData_Store.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                this.bUpgradeAlert = false;
		        
                // Only the lucky-wheel case opens the store; the other cases set the scroll but
                // leave the screen unchanged.
                if(pLuckyWheel.bNoSpinAlert || bLuckyWheel)//for LuckyWheel
		        {
                    this.setScreenMode(6);
                }
                
                break;

            case 89: //NoInternetAlert Ok but click
                this.NoInternetAlertOkButtonEvents();
		        if(pLuckyWheel.bNoSpinAlert)//for LuckyWheel
		        {
                    this.NoSpinCloseButEvents();
                }
                break;

            case 49: //Leaderboard chase
                if (this.nGameoverScrollType != 0)
                {
                    this.nGameoverScrollType = 0;
                }else
                    return;
                break;

            case 94: //Feed Congrats player List Next Btn
                this.feedTagListNext();
                break;

            case 95: //Feed Congrats player List Prev Btn
                this.feedTagListPrev();
                break;

            case 97: //Failed FeedInvite
                this.pAnim_feedinvite.resetAllValues();
                this.pAnim_feedinvite.setIsReverse(true);
                this.feedshareFailed();
                // The decline counter starts at 1, so the first decline stores 2; a confirmed post
                // resets it to 1.
                int tDeclinedCount = CALVILIO_Preference.getInstance()._Get(CALVILIO_Constants.playerPref_feedDeclinedCount, 1);
                CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_feedDeclinedCount, ++tDeclinedCount);
                break;

            case 96: //Submit FeedInvite
                this.feedTagListSubmit();
                break;

            case 98: //CheckAll FeedInvite
                this.feedCheckAll();
                break;

            case 90: //Yes FeedPost
                //Check for Permission.
                if (this.pHero.isConnectedInternet())
                {
                    this.pAnim_postalert.resetAllValues();
                    this.pAnim_postalert.setIsReverse(true);
                    this.pAnim_feedinvite.resetAllValues();
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_feedDeclinedCount, 1);
                    // A plain share posts the story right away, with the score or level and the
                    // language index in the path; otherwise publish permission is asked for first
                    // and the post continues in givenPermission.
                    if (bnormalFeedShare)
                    {
                        if (feedType == 1)
                        {
                            this.pFacebook.FBFeedShare("https://www.meldedor.com/fb/streetchaser/feedstory/crossedscore/" + feedChaseScore + "/" + selectedLanguage, () => feedshareSuccess(), () => feedshareFailed());
                        }else if (feedType == 0)
                        {
                            this.pFacebook.FBFeedShare("https://www.meldedor.com/fb/streetchaser/feedstory/milestone/" + feedLeveld + "/" + selectedLanguage, () => feedshareSuccess(), () => feedshareFailed());
                        }
                    }else
                    {
                        pHero.bCanShowAdOnForeGround = false;
                        this.pFacebook.requestPublishPermission((tResult) => givenPermission(tResult));
                    }
                }else
                {
                        this.setNoInternetAlert();
                }
                break;

            case 91: //No FeedPost
                this.pAnim_postalert.resetAllValues();
                this.pAnim_postalert.setIsReverse(true);
                    int tDeclinedCount1 = CALVILIO_Preference.getInstance()._Get(CALVILIO_Constants.playerPref_feedDeclinedCount, 1);
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_feedDeclinedCount, ++tDeclinedCount1);
                break;

            case 92: //PushPermission Feed Sharing.
                this.bpermissionYes = true;
                if (this.pHero.isConnectedInternet())
                {
                    if (!this.pFacebook.HavePublishPermission)
                    {
                        this.pFacebook.requestPublishPermission((result) => feedreply(result));
                    }else
                    {
                        this.pAnim_permission.resetAllValues();
                        this.pAnim_permission.setIsReverse(true);
                    }
                }else
                {
                    this.setNoInternetAlert();
                }
                break;

            case 93: //Not Now PushPermission Feed Sharing.
                this.pAnim_permission.resetAllValues();
                this.pAnim_permission.setIsReverse(true);
                break;
            case 50: //Leaderboard Mission
                if (this.nGameoverScrollType != 1)
                {
                    this.nGameoverScrollType = 1;
                }else
                    return;
                break;
			
			case 51: //Leaderboard Busted
                if (this.nGameoverScrollType != 2)
                {
                    this.nGameoverScrollType = 2;
                    this.bScrollAnim = true;
                    this.fScrollAnimTime = 0.0f;
                    this.GameoverScroll_ScrollviwRectMaxY = GameoverScroll_BarStrtPosY;
					// The busted list uses its own bar gap and nBustedScrollCount rather than the
					// shared values.
					this.GameoverScroll_ScrollviewRectMinY = ((ScrollViewRect_GameoverScreen.y + ScrollViewRect_GameoverScreen.height) - (((nBustedScrollCount) * (GameoverScroll_BarHeight + GameoverScroll_BarGap_Busted))) - (this.ScrollViewRect_GameoverScreen.y + GameoverScroll_BarStrtPosY));
                }else
                    return;
                break;

            case 69: //map Back but click
                this.mapBackButtonEvents();
                break;

            case 72: //back btn Of Menu
                this.menubackbtnevent();
                break;
            case 81://menu but addKeys click 
                this.setScreenMode(6);
                this.nPurchaseType = 0;
                this.bScrollAnim = true;
                this.fScrollAnimTime = 0.0f;
                this.purchaseWindow_ScrollviwRectMaxY = (this.purchaseWindow_BarStrtPosY - ((5.0f) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap)));
                this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((this.pHero.pPurchaseItemsData_Store.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                this.pHero.post_Analytics_Screen_Button_Datas("Menu", "Addkey", true);
                break;

            case 82: //menu but addCoins click 
                this.nPurchaseType = 0;
                this.bScrollAnim = true;
                this.fScrollAnimTime = 0.0f;
                this.purchaseWindow_ScrollviwRectMaxY = this.purchaseWindow_BarStrtPosY;
                this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((this.pHero.pPurchaseItemsData_Store.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                this.setScreenMode(6);
                this.pHero.post_Analytics_Screen_Button_Datas("Menu", "AddCoin", true);
                break;

            case 83: //Menu addLives
                this.nPurchaseType = 0;
                this.bScrollAnim = true;
                this.fScrollAnimTime = 0.0f;
                this.purchaseWindow_ScrollviwRectMaxY = (this.purchaseWindow_BarStrtPosY - ((7.0f) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap)));
                this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((this.pHero.pPurchaseItemsData_Store.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                
                this.setScreenMode(6);
                this.pHero.post_Analytics_Screen_Button_Datas("Menu", "AddLife", true);
                break;

            case 73: //Menu Store
                this.nPurchaseType = 0;
                this.bScrollAnim = true;
                this.fScrollAnimTime = 0.0f;
                this.purchaseWindow_ScrollviwRectMaxY = this.purchaseWindow_BarStrtPosY;
                this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((this.pHero.pPurchaseItemsData_Store.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                this.setScreenMode(6);
                this.pHero.post_Analytics_Screen_Button_Datas("Menu", "Shop", true);
                break;

            case 74: //Mene but LeaderBoard
                this.bLeaderBoardbtnClick = true;
                this.bLBwronganim = false;
                this.pAnim_menu_LeaderBoard.resetAllValues();
                this.But_Menu_GoogleLB.ResetAnimationDatas();	
                this.But_Menu_FBLB.ResetAnimationDatas();
                break;

            case 101:// G+ Close This button Features showing LB close
                this.bGoogleLbbtnClick = false;
                this.bHS_GooglebtnClick = false;
                break;

            case 102:// FB Close This button Features showing LB close
                this.bFBbtnClick = false;
                this.bHS_FBbtnClick = false;
                break;

            case 103://close in MColoserBtn selected mode
                if (this.bFB_MsnEnablebtnClick)
                {
                    this.bFB_MsnEnablebtnClick = false;
                    this.bFBLBglobal = false;
                    this.nGameoverScrollType = 0;
                }
                break;

            case 104://facebook btn in ChaseOverclose
                if (!this.bFB_MsnEnablebtnClick)
                {
                    this.bFB_MsnEnablebtnClick = true;
                    this.bFBLBglobal = true;
                    this.nMC_ScrollType = 1;
                }
                break;

            case 105://MC friends in popup FB selected mode
                this.bFBLBglobal = false;
                                    
                // Options 105 and 106 change whichever scroll state belongs to the view in front:
                // the mission-complete one when bFB_MsnEnablebtnClick is set, otherwise the
                // game-over one.
                bool tMC = this.bFB_MsnEnablebtnClick;
                if (tMC)
                {
                    if (this.nMC_ScrollType != 0)
                    {
                        this.nMC_ScrollType = 0;
                    }
                }else
                {
                    if (this.nGameoverScrollType != 0)
                    {
                        this.nGameoverScrollType = 0;
                    }
                }
        break;

            case 106://fb in popup FB select mode and MC selct mode
                this.bFBLBglobal = true;
                tMC = this.bFB_MsnEnablebtnClick;
                if (tMC)
                {
                    if (this.nMC_ScrollType != 1)
                    {
                        this.nMC_ScrollType = 1;
                    }
                }else
                {
                    if (this.nGameoverScrollType != 1)
                    {
                        this.nGameoverScrollType = 1;
                    }
                }
                break;

            case 76: //Menu FREE TAB
                this.setScreenMode(6);
                if (this.nPurchaseType != 3)
                {
                    this.nPurchaseType = 3;
                    this.bScrollAnim = true;
                    this.fScrollAnimTime = 0.0f;
                    this.purchaseWindow_ScrollviwRectMaxY = this.purchaseWindow_BarStrtPosY;
                    this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((this.pHero.pPurchaseItemsData_Free.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                }
                this.setFreeTabLanguageSwitching();
                this.pHero.post_Analytics_Screen_Button_Datas("Menu", "Free", true);
                break;

            case 80: // About Screen open
                this.pAnim_MailBox.resetAllValues();
                this.bHS_about = true;
                this.fAbtTexY = 440.0f;
                
                // Test mode only: each time About opens it adds 1,000,000 coins, 100 keys and 100
                // lives, and saves them.
                if (this.pHero.bTestingTeamPurpose)
                {
                    CALVILIO_Constants.nTotNoOfCoins = CALVILIO_Constants.nTotNoOfCoins + 1000000;
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_TotCoins, CALVILIO_Constants.nTotNoOfCoins);
                    CALVILIO_Constants.nTotKeysCount = CALVILIO_Constants.nTotKeysCount + 100;
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_TotKeyCount, CALVILIO_Constants.nTotKeysCount);
                    this.pHero.pCalviLio_LifeCalc.forceAddLifeCount(100);
                }
                break;

            case 70: //Anime new Achievement ok close
                this.pAnim_GAchievement.resetAllValues();
                this.pAnim_GAchievement.setIsReverse(true);
                break;

            case 71: //Sorry Message Ok close
                this.stop_sorryAlert();
                break;

            case 87: //NoInternetAlert Ok but click
                this.NoInternetAlertOkButtonEvents();
                break;

            case 84: // left but in HS
                // The camera rotates one character step per tap and stops at 270 on the left and
                // 350 on the right; these compare exact angles, so they rely on each step landing
                // exactly on them.
                if (this.HScam_cur_angle != 270.0f)
                {
                    this.btn_SourceAngle = this.HScam_cur_angle;
                    this.btn_DestinationAngle = this.HScam_cur_angle - this.ang_btwn_Characters;
                    this.mov_btn = true;
                    this.HScam_move_tym = 0.0f;
                    HSbtn_start_tym = Time.time;
                    this.pAnim_coinsBG.resetAllValues();
                }
                break;

            case 85: // right but in HS
                if (this.HScam_cur_angle != 350.0f)
                {
                    this.btn_SourceAngle = this.HScam_cur_angle;
                    this.btn_DestinationAngle = this.HScam_cur_angle + this.ang_btwn_Characters;
                    this.mov_btn = true;
                    this.HScam_move_tym = 0.0f;
                    HSbtn_start_tym = Time.time;
                    this.pAnim_coinsBG.resetAllValues();
                }
                break;
            case 86: // select but in HS
                string CharStr = string.Empty;

                // Buys the centred character only when the coins cover its price and it is not
                // already owned; an unaffordable character that is not owned opens the paid store
                // instead.
                if ((Character_Buy_Coins[centre_character] <= CALVILIO_Constants.nTotNoOfCoins) && (ready_character_idx[centre_character] != 1))
                {
                    ready_character_idx[centre_character] = 1;
                    this.coins_fission = true;
                    CALVILIO_Constants.nTotNoOfCoins = CALVILIO_Constants.nTotNoOfCoins - Character_Buy_Coins[centre_character];
                    this.pHero.post_Analytics_CharacterPurchase(centre_character);
                }else if(ready_character_idx[centre_character] == 0){
                    setScreenMode(6);
                    this.nPurchaseType = 0;
                }

                // Saves ownership as 5 values joined by "~", for example "1~0~0~1~0"; the
                // separator is left off after the array's last index.
                for (int i = 0; i < 5; i++)
                {
                    CharStr += ready_character_idx[i].ToString();

                    if (i != ready_character_idx.GetLength(0) - 1)
                        CharStr += "~";
                }
                CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_hero_purchase, CharStr);
                CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_TotCoins, CALVILIO_Constants.nTotNoOfCoins);
                // Character ownership and coins are saved together so they stay in step.
                CALVILIO_Preference.getInstance()._SaveAll();

                break;

            case 62: //map next level click
                if( this.bDailyChallenge )
                {
                    this.pHero.Chase_RobbScene_DataSel();
                    this.setScreenMode(22);
                    this.pHero.pBezierAnimation.Clear();
                }else if ((this.canPlayGameUsingLife() || this.pHero.nMissionID + 1 < 10))
                {
                    this.bMapButtonAnim = true;
                    this.setScreenMode(9);
                    this.StartCoroutine(loadMapNextLevelAnim(this.pHero.nMissionID + 1));
                }else
                {
                    this.NoMoLiveAlertScreen();
                }
                break;

            case 63: //map high level click
                if( this.canPlayGameUsingLife() || this.pHero.nMissionID < 10 || bDailyChallenge)
                {
                    this.pHero.InvokeRepeating("StopMusicWithFade", 0.0f, 0.1f);
                    this.pHero.bRestart = true;
                    if( !bDailyChallenge ){
                        this.mission_ButtonEvents(this.pHero.nMissionID);
                    }else{
                        this.mission_ButtonEvents(nDailyChallengeCurIndex);
                    }
                }else
                {
                    this.NoMoLiveAlertScreen();
                }
                break;

            case 64: //map back level click
                if (this.bChaseLockedAlert)
                {
                    this.bChaseLockedAlert = false;
                    this.pHero.nChaseUnlockAlert = 1;
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_ChaseUnlockAlert, this.pHero.nChaseUnlockAlert);
                }else
                {
                    this.homeScreenButtonEvents();
                    this.pAnim_menu_LeaderBoard.resetAllValues();
                }
                break;

            case 141: // Keys Click inside Skip Screen
                if (this.canPlayGameUsingLife() || this.pHero.nMissionID + 1 < 10)
                {
                    // Skipping costs SKIPLEVEL_COINS; the skipped level is stored with star value
                    // -1 and the next level starts.
                    if (CALVILIO_Constants.nTotNoOfCoins >= this.SKIPLEVEL_COINS)
                    {
                        CALVILIO_Constants.nTotNoOfCoins = CALVILIO_Constants.nTotNoOfCoins - this.SKIPLEVEL_COINS;
                        CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_TotCoins, CALVILIO_Constants.nTotNoOfCoins);
                        this.pMapObj.insertLevelStarData(this.pHero.nMissionID + 1, -1);
                        this.pHero.InvokeRepeating("StopMusicWithFade", 0.0f, 0.1f);
                        this.mission_ButtonEvents(this.pHero.nMissionID + 1);
                    }else
                    {
                        this.Start_Toast(CALVILIO_Constants.NotEnoughCoins);
                    }
                }else
                {
                    this.NoMoLiveAlertScreen();
                }
                break;

            case 65: // FB left rectangular button in popup
                if (this.nMC_ScrollType != 0)
                {
                    this.nMC_ScrollType = 0;
                }
                break;

            case 66: // FB right rectangular button in popup
                if (this.nMC_ScrollType != 1)
                {
                    this.nMC_ScrollType = 1;
                }
                break;

            case 109: //share alert yes button events
                this.bAppNotInstalledAlert = false;

                if (this.pHero.isConnectedInternet())
                {
                    if (!this.pFacebook.isFBLoginSucess())
                    {
                        this.bShareReLogin = true;
                        pHero.bCanShowAdOnForeGround = false;
                        this.pFacebook.FBLogin(new Action(FBLoginCompleted), new Action(FBLoginFailed));
                    }else if (!this.pFacebook.HavePublishPermission)
                    {
                        if (this.pMoregame != null)
                        {
                            // The permission prompt shows only when no more-games web view is
                            // visible, so the two never stack.
                            if ((this.pMoregame.webViewObject == null) || ((this.pMoregame.webViewObject != null) && !this.pMoregame.webViewObject.GetVisibility()))
                            {
                                this.bpermissionAlert = true;
                                this.pAnim_permission.resetAllValues();
                            }
                        }
                    }else
                    {
                        this.pHero.bCanShowAdOnForeGround = false;
                        this.pFacebook.FBShare(this.shareTitle, this.shareMsg, this.shareURL, new Action(this.ShareReqSucess), new Action(this.ShareReqFailed), null);
                    }
                }else
                {
                    this.setNoInternetAlert();
                }
                break;
            
            case 110: // FB logout
                this.pFacebook.FBLogout(null);
                break;

            case 111: // AppInvite
                if (this.pHero.isConnectedInternet())
                {
                    if (this.pFacebook.HaveFrndListPermission)
                    {
                        this.pHero.bCanShowAdOnForeGround = false;
                        this.pFacebook.inviteAppRequest(CALVILIO_Constants.AllShare, this.shareMsg + " " + this.shareURL, "Data", new Action<string>(AppInviteSucess), new Action<string>(AppInviteFailed));
                    }else
                    {
                        this.bInviteReLogin = true;
                        this.pHero.bCanShowAdOnForeGround = false;
                        this.pFacebook.FBLogin(new Action(this.FBLoginCompleted), new Action(this.FBLoginFailed));
                    }
                }else
                {
                    this.setNoInternetAlert();
                }
                break;

            case 115: //Morewindow close
                if (this.nScreenMode == 6)
                {
                    if (this.nPurchaseType == 3)
                    {
                        // The 200-coin reward is paid only if the more-games window stayed open
                        // over 2 seconds from the free tab; the show time is stored and further
                        // rewards are turned off.
                        if (((Time.time - this.fMoreGamesClickedTime) > 2.0f) && this.bHS_moregames)
                        {
                            CALVILIO_Constants.nTotNoOfCoins = CALVILIO_Constants.nTotNoOfCoins + 200;
                            CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_TotCoins, CALVILIO_Constants.nTotNoOfCoins);
                            this.bMoreGameEnableInPurchaseWindow = false;
                            this.dMoregamesLastShownIntervalTimeSec = this.currentTimeSecs();
                            CALVILIO_Preference.getInstance()._Set<float>(CALVILIO_Constants.playerPref_MoregamesLastShow, ((int) this.dMoregamesLastShownIntervalTimeSec));
                            CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_didClickMoreGames, 1);
                            this.didClickMoreGames = 1;
                        }
                    }
                }
                this.pMoregame.OnClose();
                this.bHS_moregames = false;
                break;

            case 116://MailBoxClose
                this.pAnim_MailBox.resetAllValues();
                this.pAnim_MailBox.setIsReverse(true);
                
                break;

            case 117: //share alert button events
                this.bAllShareAlerts = true;
                this.pAnim_MailBox.resetAllValues();
                bHS_allshare = true;
                this.cansmsShare = false;
                this.canfbShare = false;
                this.canwhatsappShare = false;
                this.cantwitterShare = false;
                this.canmailShare = false;
                if (this.nScreenMode == 12)
                {
                    this.pHero.post_Analytics_Screen_Button_Datas("Menu", "Share", true);
                }
                break;

            case 118: //whatsapp button events
                if (this.pHero.isConnectedInternet())
                {
                    this.pHero.bCanShowAdOnForeGround = false;
                    this.pSocialShare.shareToWhatsApp(this.shareTitle, this.shareMsg, this.whatappShareUrl, new Action(this.shareWhatsAppSucess));
                }else
                {
                        this.setNoInternetAlert();
                }
                break;

            case 119: //twitter button events
                if (this.pHero.isConnectedInternet())
                {
                    this.pHero.bCanShowAdOnForeGround = false;
                    this.pSocialShare.shareToTwitter(this.shareTitle, this.shareMsg, this.twitterShareUrl, new Action(this.shareTwitterSucess));
                }else
                {
                        this.setNoInternetAlert();
                }
                break;

            case 120: //Mail button events
                if (this.pHero.isConnectedInternet())
                {
                    this.pHero.bCanShowAdOnForeGround = false;
                    this.pSocialShare.shareToMail(string.Empty, this.shareTitle, "Hi, \n\n" + this.shareMsg + "\n\n" + this.mailShareUrl, new Action(this.shareMailSucess));
                }else
                {
                        this.setNoInternetAlert();
                }
                break;

            case 121: //SMS button events
                this.pHero.bCanShowAdOnForeGround = false;
                this.pSocialShare.shareToMessage(string.Empty, this.shareMsg + " " + this.smsShareUrl, new Action(this.shareSMSSucess));
                break;

            case 122: //GooglePluse button events
                this.pSocialShare.shareToGooglePluse(this.shareTitle, this.shareMsg, this.shareURL);
                break;

            case 134: //gplusLogin No
                this.bIsShowGPluseLoginAlert = false;
                this.bHS_GooglebtnClick = false;
                this.bGoogleLbbtnClick = false;

                break;

            case 133://gplusLogin Yes
                 if (this.pHero.isConnectedInternet())
                 {
                    this.pLeaderBoard.LeaderAchivLogin();
                }else
                {
                    this.setNoInternetAlert();
                }
                this.bIsShowGPluseLoginAlert = false;
                this.bHS_GooglebtnClick = false;
                this.bGoogleLbbtnClick = false;
                break;

            case 136: //Inapp_Alert_Window_Close_Button
                this.Inapp_Alert_Window_Close_ButtonEvents();
                break;

            case 137://facebook login in Fb alert
                if (this.pHero.isConnectedInternet())
                {
                    if (!this.pFacebook.isFBLoginSucess())
                    {
                        pHero.bCanShowAdOnForeGround = false;
                        this.pFacebook.FBLogin(new Action(FBLoginCompleted), new Action(FBLoginFailed));
                    }else if (this.pFacebook.HaveFrndListPermission)
                    {
                        this.pHero.bCanShowAdOnForeGround = false;
                        this.pFacebook.inviteAppRequest(CALVILIO_Constants.AllShare, this.shareMsg + " " + this.shareURL, "Data", new Action<string>(AppInviteSucess), new Action<string>(AppInviteFailed));
                    }else
                    {
                        this.bInviteReLogin = true;
                        this.pHero.bCanShowAdOnForeGround = false;
                        this.pFacebook.FBLogin(new Action(FBLoginCompleted), new Action(FBLoginFailed));
                    }
                }else
                {
                        this.setNoInternetAlert();
                }
                this.Inapp_Alert_Window_Close_ButtonEvents();
                break;

            case 138: //Inapp_Alert_Window_AlertOptions
            
                // The index within the in-app alert picks the (group, window) passed on; indexes
                // outside 0..11 do nothing but are still logged.
                switch (button.getID_Index()) // checkAlertScreens_Purchase_for_GivenIDs(group, alertwindowid)
                {
                    case 0: // not enough coins 1
                        this.checkAlertScreens_Purchase_for_GivenIDs(0, 9);
                        break;

                    case 1: // not enough coins 2
                        this.checkAlertScreens_Purchase_for_GivenIDs(0, 10);
                        break;

                    case 2: // not enough coins 3
                        this.checkAlertScreens_Purchase_for_GivenIDs(0, 11);
                        break;

                    case 3: // not enough keys 1
                        this.checkAlertScreens_Purchase_for_GivenIDs(0, 5);
                        break;

                    case 4: // not enough keys 2
                        this.checkAlertScreens_Purchase_for_GivenIDs(0, 6);
                        break;

                    case 5: // not enough keys 3
                        this.checkAlertScreens_Purchase_for_GivenIDs(0, 7);
                        break;

                    case 6: // not enough lives, ad
                        this.checkAlertScreens_Purchase_for_GivenIDs(0, 1);
                        break;

                    case 7: // not enough lives, normal
                        this.checkAlertScreens_Purchase_for_GivenIDs(0, 2);
                        break;

                    case 8: // not enough lives, invite
                        this.checkAlertScreens_Purchase_for_GivenIDs(0, 4);
                        break;

                    case 9: // spin every x hours
                        this.checkAlertScreens_Purchase_for_GivenIDs(1, 0);
                        break;

                    case 10: // free spin video
                        this.checkAlertScreens_Purchase_for_GivenIDs(1, 1);
                        break;

                    case 11: // need to login to FB
                        this.checkAlertScreens_Purchase_for_GivenIDs(1, 3);
                        break;
                }

                this.pHero.post_Analytics_Screen_Button_Datas("InAppAlert", this.getInappAlertButtonName(button.getID_Index()), true);
                break;
            case 139://InAppAlert close
                this.bInappAlert = false;
                this.setScreenMode(6);
                // Alert window 4 reopens the store on tab 1 for the lucky wheel; every other
                // window uses the paid tab.
                if(this.nAlertWin == 4)//Need to load LuckyWheel
                {
                    this.nPurchaseType = 1;
                }else
                {
                    this.nPurchaseType = 0;
                }
                this.pHero.nBezierAnimUIelementCount = this.pHero.pBezierAnimation.Count;
                if(this.pHero.nLuckyWheel_SpinCount > 0)
                {
                    this.bLuckywheelAddingAnimEnabled = true;
                }
                break;

            case 140: // FB right rectangular button in popup FB Refresh At End Of Missions
                this.refreshFBListIfneeded();
                int tActivity;
                // Chooses which scores to fetch from the screen: 2 for home or characters, 1 for
                // map, and on screen 5 0 for chase or 1 for mission.
                if ((this.nScreenMode == 0) || (this.nScreenMode == 12))
                {
                    tActivity = 2;
                }else if (this.nScreenMode == 10)
                {
                    tActivity = 1;
                }else if (this.nScreenMode == 5)
                {
                    if (this.pHero.nGameMode == 0)
                    {
                        tActivity = 0;
                    }else
                    {
                        tActivity = 1;
                    }
                }else
                {
                    tActivity = 2;
                }
                this.getScoreFromInternet(tActivity);
                break;

            case 142:
                this.pHero.bCanShowAdOnForeGround = false;
                Application.OpenURL("market://details?id=com.zensafen.streetchaser");
                break;

            case 143: //GameUpdateAlert close but click
                this.GameUpdateAlert_close_ButEvents();
                break;
            case 149:// GDPR close click
                CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.GDPR_String, 1);
                this.bCanShowGDPR = false;
                break;
            case 150://Privacy Btn
                if (this.pHero.isConnectedInternet())
                {
                    this.bPrivacyWindow = true;
                    this.PrivacyBtnEvents();
                }else
                {
                    this.setNoInternetAlert();
                }
                break;
            case 151: //PrivacyMoregame close Btn
                this.pMoregame.OnClose();
                this.bPrivacyWindow = false;
                break;
            case 144: //LuckyWheel spin BTN
                this.LuckyWheel_Setup(true);
                this.pHero.post_Analytics_Screen_Button_Datas("LuckyWheel", "", false);
                break;
            case 145://Not Now LuckyWheel
                this.LuckyWheel_Setup(false);
                break;
                
            case 146: //Open Reward Ad
                this.pHero.post_Analytics_Screen_Button_Datas("CoinMultiplier", "RewardVideo", true);
                if (pHero.isConnectedInternet())
                {
                    if (pAds.isRewardBasedVideoAvailable())
                    {
                        pAds.ShowRewardBasedVideo();
                        bRewardedVideoTimeUp = false;
                    }else
                    {
                        pAds.RequestRewardBasedVideo();
                        this.Start_Toast(CALVILIO_Constants.NoVideoAvailable);
                    }
                }else
                {
                    this.setNoInternetAlert();
                }
                if (pHero.nCoinWatchVideoHandAnim == 0)
                {
                    pHero.nCoinWatchVideoHandAnim = 1;
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_CoinWatchvideo_HandAnim, pHero.nCoinWatchVideoHandAnim);
                }
                break;
            case 147:// DailyChallenge Btn
                // Scrolling is enabled only for more than 5 challenges; here the min takes the
                // purchase window's start and the max is computed, the reverse of the other lists.
                if (pHero.bCanPlayDailyChallenges())
                {
                    if (nDailyChallengeCount > 5)
                    {
                        this.bScrollAnim = true;
                        this.fScrollAnimTime = 0.0f;
                        this.DailyChallenge_ScrollviewRectMinY = purchaseWindow_BarStrtPosY;
                        this.DailyChallenge_ScrollviwRectMaxY = ((this.ScrollViewRect_DailyChallenge.y + this.ScrollViewRect_DailyChallenge.height) - (((nDailyChallengeCount) * (DailyChallenge_BarHeight + DailyChallenge_BarGap))) - (this.ScrollViewRect_DailyChallenge.y + this.DailyChallenge_BarStrtPosY - CALVILIO_UIcommonFunc.ScaleY(6)));
                    }
                    this.setScreenMode(22);
                    this.pHero.pBezierAnimation.Clear();
                    this.bDailyChallenge = true;
                    pHero.nDailyChalleng_HandAnim = 1;
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_DailyChallenge_HandAnim, pHero.nDailyChalleng_HandAnim);
                    CALVILIO_Preference.getInstance()._SaveAll();
                    // Each branch breaks on its own, so the case never falls through to 148.
                    break;
                }else
                {
                    this.start_DailyChallenge_LockAlert();
                    break;
                }
            case 148://DailyChallengeCloseBtn
                this.pHero.pBezierAnimation.Clear();
                this.homeScreenButtonEvents();
                break;
        }
        // Reached by every case that ends in break; the tab cases that are already selected return
        // before this line, so re-tapping an active tab makes no sound.
        this.pHero.playSound(6, 1.0f, false);
    }
}
