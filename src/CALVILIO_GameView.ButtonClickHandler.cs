/*
 * Routes a click from the game's custom buttons to its effect, keyed by the integer that
 * button.getID() returns. Most cases flip flags and reset animation objects that other parts of
 * CALVILIO_GameView read when drawing, or call setScreenMode to switch screens. Others hand the
 * work to pHero, pFacebook, pLeaderBoard, pAds, pMoregame or pSocialShare. Several cases persist
 * settings, coins, keys or character ownership through CALVILIO_Preference. The store tabs and the
 * list popups share one pattern: they restart the scroll animation and precompute the scroll
 * bounds from the number of rows. After the switch the click sound plays, except in cases that
 * return early.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using Firebase.RemoteConfig;
using UnityEngine;

public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector {

    /// <summary>
    /// Dispatches on button.getID(), with IDs matched only as literal numbers. A new button
    /// therefore needs its own case here. An ID with no case does nothing except play the click
    /// sound at the end. Case sections that return instead of break skip that sound.
    /// </summary>
    public void OnButtonClick(CALVILIO_Button button) {
        switch (button.getID()) {

            case 53:
                homeScreenButtonEvents();
                break;

            // Replay path. A daily challenge run restarts at nDailyChallengeCurIndex. Otherwise a
            // run may start when canPlayGameUsingLife() allows it. It may also start without that
            // check while chase mode (nGameMode 0) has fewer than 5 total attempts, or mission
            // mode (nGameMode 1) is on a mission ID below 10. Example: nGameMode 1, nMissionID 7
            // and no life available still replays mission 7. When nothing allows a start, the
            // out-of-lives alert opens.
            case 52:
                if (bDailyChallenge)
                {
                    // bRestart is set before mission_ButtonEvents in each mission restart path.
                    // The chase path instead reselects its scene data through
                    // Chase_RobbScene_DataSel before Chase_ButtonEvents.
                    pHero.bRestart = true;
                    mission_ButtonEvents(nDailyChallengeCurIndex);
                }else if (canPlayGameUsingLife() || (pHero.nGameMode == 0 && pHero.nChaseTotAttemps < 5) || (pHero.nGameMode == 1 && pHero.nMissionID < 10))
                {
                    if (pHero.nGameMode == 0)
                    {
                        pHero.Chase_RobbScene_DataSel();
                        Chase_ButtonEvents();
                    }else if (pHero.nGameMode == 1)
                    {
                        pHero.bRestart = true;
                        mission_ButtonEvents(pHero.nMissionID);
                    }
                }else
                {
                        NoMoLiveAlertScreen();
                }
                break;

            case 0:
                // Entering chase clears the daily challenge flag, so later replay, abort and map
                // cases take their normal branches. The chase starts only when nTutorial is 1, and
                // then only with a usable life or fewer than 5 chase attempts. Otherwise the chase
                // locked alert is raised and timed from Time.time, and the daily challenge locked
                // alert flag is cleared.
                bDailyChallenge = false;
                if (pHero.nTutorial == 1)
                {
                    if ( canPlayGameUsingLife() || pHero.nChaseTotAttemps < 5 )
                    {
                            Chase_ButtonEvents();
                    }
                    else
                    {
                            NoMoLiveAlertScreen();
                    }
                }else
                {
                    bChaseLockedAlert = true;
                    fChaseLockAlert_StartTime = Time.time;
                    bDailyChallenge_LockedAlert = false;
                }
                break;

            case 107:
                this.nickNameOkEvent();
                break;

            case 1:
                bDailyChallenge = false;
                // The nickname prompt opens only when the stored kNickNameAvailable value is 0 and
                // PlayerPrefs has no kGetNickName key. It resets the shared mailbox animation and
                // starts the tap hint timer. Otherwise mission mode (nGameMode 1) is set and the
                // map screen 9 opens.
                if (CALVILIO_Preference.getInstance()._Get(kNickNameAvailable, 0) == 0 && !PlayerPrefs.HasKey(kGetNickName))
                {
                    bShowNickName = true;
                    bDefaultNickNameText = false;
                    pAnim_MailBox.resetAllValues();
                    bNickNameHandTap = true;
                    fNickNameTap_StrtTime = Time.time;
                    pHero.post_Analytics_Screen_Button_Datas("NickNameOpen", string.Empty, false);
                }else
                {
                    pHero.nGameMode = 1;
                    setScreenMode(9);
                }

                // Places the tap-hint parent over the second map point. listVectorPos[1] goes
                // through Camera.main to viewport coordinates (0 to 1 across the view). Those
                // coordinates are used as both anchors, which pins the RectTransform to that
                // point. The Count check guards index 1, and this block runs after either branch
                // above.
                if ((pMapObj != null) && (pMapObj.listVectorPos.Count >= 2))
                {
                    Vector2 tMPos = (Vector2) pMapObj.listVectorPos[1];
                    Vector2 scrPos = (Vector2) Camera.main.WorldToViewportPoint(tMPos);
                    HandTapParent.anchorMin =  scrPos ;
                    HandTapParent.anchorMax =  scrPos ;
                }
                
                break;

            case 15:
                // Tab 0 is the store list, sized from pPurchaseItemsData_Store. Setting
                // bScrollAnim with fScrollAnimTime at 0 restarts the scroll animation from its
                // beginning, and MaxY at the bar start is the top of the list.
                nPurchaseType = 0;
                this.bScrollAnim = true;
                this.fScrollAnimTime = 0.0f;
                this.purchaseWindow_ScrollviwRectMaxY = this.purchaseWindow_BarStrtPosY;
                // Lowest scroll offset for the list is (y + height) - rows * (barHeight + gap) -
                // (y + barStart), which reduces to height - rows * (barHeight + gap) - barStart.
                // Example: height 400, 10 rows of 50 with gap 10, barStart 20 gives 400 - 600 - 20
                // = -220. The same shape recurs below for the other tabs and lists, each with its
                // own row count and sizes.
                this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((pHero.pPurchaseItemsData_Store.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                setScreenMode(6);
                break;
            case 14:
                //InviteFriends
                if (pHero.isConnectedInternet())
                {
                    // The invite has three paths. If not logged in, it logs in first. Once the
                    // friend-list permission is held, it sends the invite with shareMsg and
                    // shareURL joined by a space. Otherwise it sets bInviteReLogin and logs in
                    // again. Every online path clears bCanShowAdOnForeGround before the external
                    // dialog, and offline shows the no-internet alert.
                    if (!pFacebook.isFBLoginSucess())
                    {
                        pFacebook.FBLogin(new Action(FBLoginCompleted), new Action(FBLoginFailed));
                    }
                    else if (pFacebook.HaveFrndListPermission)
                    {
                        pFacebook.inviteAppRequest(CALVILIO_Constants.AllShare, (shareMsg + " " + shareURL), "Data", new Action<string>(AppInviteSucess), new Action<string>(AppInviteFailed));
                    }else
                    {
                        this.bInviteReLogin = true;
                        pFacebook.FBLogin(new Action(FBLoginCompleted), new Action(FBLoginFailed));
                    }
                        pHero.bCanShowAdOnForeGround = false;
                }else
                {
                        setNoInternetAlert();
                }
                break;
            case 16: //Go To characters
                // Opens the character screen (12) centred on the selected character. The loop
                // resets the first five characters_List models to a uniform 1.085 scale, so the
                // list must hold at least five entries.
                centre_character = selected_character;
                for(int i=0 ; i<5 ; i++)
                    characters_List[i].transform.localScale = new Vector3(1.085f, 1.085f, 1.085f);

                bLeaderBoardbtnClick = false;
                setScreenMode(12);
                break;
            case 11: // Achivments
                // pLeaderBoard is created on first use and then kept. When not logged in but
                // online, login starts and OnShowAchievements is called right after it in the same
                // click. Offline shows the no-internet alert instead.
                if (pLeaderBoard == null)
                {
                    pLeaderBoard = new CALVILIO_LeaderboardAchievements();
                }
                if (pLeaderBoard.isLogInSucess())
                {
                    pLeaderBoard.OnShowAchievements();
                }else if (pHero.isConnectedInternet())
                {
                    pHero.bCanShowAdOnForeGround = false;
                    pLeaderBoard.LeaderAchivLogin();
                    pLeaderBoard.OnShowAchievements();
                }else
                {
                    setNoInternetAlert();
                }
                break;
            case 12:
                MoreGamesButtonEvents();
                break;
            case 13:
                // The free tab (nPurchaseType 3) is sized from pPurchaseItemsData_Free. The scroll
                // reset is skipped when tab 3 is already the active tab, which keeps its current
                // scroll position. setFreeTabLanguageSwitching and the analytics post run either
                // way.
                setScreenMode(6); //open store
                if (nPurchaseType != 3)
                {
                    nPurchaseType = 3;
                    this.bScrollAnim = true;
                    this.fScrollAnimTime = 0.0f;
                    this.purchaseWindow_ScrollviwRectMaxY = this.purchaseWindow_BarStrtPosY;
                    this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((pHero.pPurchaseItemsData_Free.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                }
                pHero.post_Analytics_Screen_Button_Datas("HomeScreen", "FreeLives", true);
                setFreeTabLanguageSwitching();
                break;
            case 2:
                // Opens the home leaderboard chooser. The popup animation and both leaderboard
                // buttons restart their animations, and bLBwronganim is cleared.
                bleaderboardHSbtnClick = true;
                bLBwronganim = false;
                pAnim_HS_LeaderBoard.resetAllValues();
                But_HS_GoogleLB.ResetAnimationDatas();
                But_HS_FBLB.ResetAnimationDatas();
                pHero.post_Analytics_Screen_Button_Datas("HomeScreen", "LeaderBoard", true);
                break;
            case 3:
                bleaderboardHSbtnClick = false;
                bLeaderBoardbtnClick = false;
                if (pLeaderBoard == null)
                {
                    pLeaderBoard = new CALVILIO_LeaderboardAchievements();
                }
                if (pLeaderBoard.isLogInSucess())
                {
                    pLeaderBoard.OnShowLeaderBoard();
                }else if (pHero.isConnectedInternet())
                {
                    pHero.bCanShowAdOnForeGround = false;
                    pLeaderBoard.LeaderAchivLogin();
                    pLeaderBoard.OnShowLeaderBoard();
                }else
                {
                    setNoInternetAlert();
                }
                break;

            case 4:  //FB
                // Opens the Facebook leaderboard. bFB_MsnEnablebtnClick picks which scroll state
                // is set. When it is off, nGameoverScrollType goes to 0 with bFBLBglobal false.
                // When it is on, nMC_ScrollType goes to 1 with bFBLBglobal true.
                // getScoreFromInternet(2) uses the same activity value that case 140 uses for the
                // home and character screens.
                bHS_FBbtnClick = true;
                bleaderboardHSbtnClick = false;
                bFBbtnClick = true;
                bLeaderBoardbtnClick = false;
                if (!bFB_MsnEnablebtnClick)
                {
                    nGameoverScrollType = 0;//From FB screen to MC screen.
                    bFBLBglobal = false;
                }else
                {
                    this.nMC_ScrollType = 1;///From MC screen FB screen.
                    bFBLBglobal = true;
                }
                this.getScoreFromInternet(2);
                break;

            case 5: // settings
                // Opens settings and restarts the animation of every settings button and the menu
                // background.
                bHS_settings = true;
                But_settingsClose.ResetAnimationDatas();
                But_Settings_Music.ResetAnimationDatas();
                But_Settings_Sound.ResetAnimationDatas();
                But_settings_Notification.ResetAnimationDatas();
                But_Settings_RestorePurchase.ResetAnimationDatas();
                But_Settings_FBLogout.ResetAnimationDatas();
                But_Settings_Language.ResetAnimationDatas();
                pAnim_HS_menuBG.resetAllValues();
                // The settings panel slides in from just past its own right edge: source x = rect
                // x + width + ScaleX(10), with a destination of 1.0.
                SettingWindow_SrcAnim = (rect_settingWindow.x + rect_settingWindow.width) + CALVILIO_UIcommonFunc.ScaleX(10.0f);
                SettingWindow_DestAnim = 1.0f;
                break;

            case 108:
                bShowNickName = true;
                pAnim_MailBox.resetAllValues();
                // Reopening the nickname box keeps any name already typed. A non-empty strNickName
                // sets bDefaultNickNameText, while an empty one leaves that flag as it was.
                if (strNickName.Length > 0)
                {
                    bDefaultNickNameText = true;
                }
                break;

            case 67: //Anime old

                bShowMissionTapToContinue = false;
                pAnim_menu_LeaderBoard.resetAllValues();
                pAnim_menu_LeaderBoard.setIsReverse( true );
                // Only in mission 13 of mission mode, outside a daily challenge, does this close
                // also clear the demo tap alert flag and unfreeze the game.
                if ((((pHero.nGameMode == 1) && (pHero.nMissionID == 13)) && !bDailyChallenge))
                {
                    bBringBackDemoTapToContinueAlert = false;
                    freezeGame(false);
                }
                break;
            case 7:
                nPurchaseType = 0;
                this.bScrollAnim = true;
                this.fScrollAnimTime = 0.0f;
                this.purchaseWindow_ScrollviwRectMaxY = this.purchaseWindow_BarStrtPosY;
                this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((pHero.pPurchaseItemsData_Store.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                setScreenMode(6);
                pHero.post_Analytics_Screen_Button_Datas("HomeScreen", "AddCoin", true);
                break;
            case 8:
                setScreenMode(6);
                nPurchaseType = 0;
                this.bScrollAnim = true;
                this.fScrollAnimTime = 0.0f;
                // This is store tab 0, but MaxY starts five rows down: barStart - 5 * (barHeight +
                // gap). Example: barStart 20, bar 50 and gap 10 give 20 - 300 = -280, so the list
                // opens scrolled past its first five rows. Case 81 uses the same five-row offset,
                // and case 83 uses seven rows.
                this.purchaseWindow_ScrollviwRectMaxY = (this.purchaseWindow_BarStrtPosY - ((5.0f) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap)));
                this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((pHero.pPurchaseItemsData_Store.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                pHero.post_Analytics_Screen_Button_Datas("HomeScreen", "AddKey", true);
                break;
            case 6: // life open
                // The life button reuses the out-of-lives alert screen.
                NoMoLiveAlertScreen();
                pHero.post_Analytics_Screen_Button_Datas("HomeScreen", "AddLife", true);
                break;
            case 132: // FB connect
                // Facebook connect starts a login with the foreground ad flag cleared. The
                // analytics event at the end is posted even when offline.
                if (pHero.isConnectedInternet())
                {
                    pFacebook.FBLogin(new Action(this.FBLoginCompleted), new Action(this.FBLoginFailed));
                    pHero.bCanShowAdOnForeGround = false;
                    // On screens 0, 12, 5 and 10, both leaderboard display states go back to 0 and
                    // the loading timer restarts at Time.time.
                    if (nScreenMode == 0 || nScreenMode == 12 || nScreenMode == 5 || nScreenMode == 10)
                    {
                        nLeaderBoard_Chase_DispState = nLeaderBoard_Mission_DispState = 0;
                        fLoadingStrtTime = Time.time;
                    }
                }else
                {
                        setNoInternetAlert();
                }
                pHero.post_Analytics_Screen_Button_Datas("HomeScreen", "FConnect", true);
                break;
            case 9: // mailbox open

                // refreshFBListIfneeded runs before the internet check. Online, the mailbox opens
                // whether or not the player is logged in. When logged in, the accept button starts
                // disabled and dMailBoxisLoading is raised. App requests are then fetched through
                // ProcessAppRequest, unless bProcessDeleteAppReqCall is set.
                this.refreshFBListIfneeded();

                if (pHero.isConnectedInternet())
                {
                    if (!pFacebook.isFBLoginSucess())
                    {
                        bHS_mailbox = true;
                        pAnim_MailBox.resetAllValues();
                    }else
                    {
                        But_Mail_Accept.setEnable(false);

                        bHS_mailbox = true;
                        pAnim_MailBox.resetAllValues();
                        if (pFacebook.isFBLoginSucess() && !bProcessDeleteAppReqCall)
                        {
                            dMailBoxisLoading = true;
                            pFacebook.ProcessAppRequest(ProcessAppRequestComplete);
                        }
                        // Scroll bounds are set only when no scroll animation is already running
                        // and listAskSend has more than four rows. With four or fewer rows, the
                        // bounds and the animation flag are left as they were, but the scroll
                        // position is still reset to the top.
                        if (!this.bScrollAnim && (listAskSend != null))
                        {
                            MailBoxScroll_CurPos.y = CALVILIO_UIcommonFunc.ScaleY(0.0f);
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
                    // processAppReqDataHandling(true) runs on every online open, logged in or not.
                    processAppReqDataHandling(true);
                }else
                {
                        setNoInternetAlert();
                }
                break;
            case 10://SendLives
                this.refreshFBListIfneeded();

                if (pHero.isConnectedInternet())
                {
                    But_SendLife_Accept.setEnable(false);
                    
                    bHS_sendlife = true;
                    pAnim_MailBox.resetAllValues();

                    if (pFacebook.isFBLoginSucess())
                    {
                        // Rebuilds the send-life list from fbList on each open, skipping the entry
                        // whose userName is "Me". Each row is keyed by the dictionary key as its
                        // user ID and starts unchecked. When not logged in, the list keeps
                        // whatever rows it had before.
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
                        // tMailBoxCount is fbList.Count minus one, for the skipped "Me" entry.
                        // Example: 7 friends plus "Me" gives 7 rows. That is above four, so the
                        // scroll bounds are set.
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
                        setNoInternetAlert();
                }
                break;
            case 17: //close settings
                settingCloseButEvents();
                break;

            case 18: // MusicBut
                // The music flag is inverted. nMusic 0 becomes 1 and the music fades out through
                // StopMusicWithFade, which repeats every 0.1 s on pHero. 1 becomes 0, a track is
                // selected, and StopMusicWithFadeAndPlayAnother starts. Each branch stores the new
                // value, and _SaveAll writes it.
                if (pHero.nMusic == 0)
                {
                    pHero.nMusic = 1;
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_Music, 1);
                    pHero.InvokeRepeating("StopMusicWithFade", 0.0f, 0.1f);
                }else
                {
                    pHero.nMusic = 0;
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_Music, 0);
                    pHero.MusicAudioSelector();
                    pHero.InvokeRepeating("StopMusicWithFadeAndPlayAnother", 0.0f, 0.1f);
                    
                }
                CALVILIO_Preference.getInstance()._SaveAll();
                pHero.post_Analytics_Screen_Button_Datas("Settings", "Music", true);
                break;

            case 19: // SoundBut
                // Flips nSound between 0 and 1, then stores and saves the value. It also posts a
                // settings analytics event.
                if (pHero.nSound == 0)
                {
                    pHero.nSound = 1;
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_Sound, 1);
                }else
                {
                    pHero.nSound = 0;
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_Sound, 0);
                }
                CALVILIO_Preference.getInstance()._SaveAll();
                pHero.post_Analytics_Screen_Button_Datas("Settings", "Sound", true);
                break;

            case 21: // Notification
                // nGameNotification 1 goes with cancelling all local notifications, and 0 with
                // scheduling them through setGameNotification(3, 7, 14). The click flips between
                // the two and saves the value.
                if (pHero.nGameNotification == 0)
                {
                    pHero.nGameNotification = 1;
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_Notification, 1);
                    CALVILIO_AndroidLocalNotificationManager.getInstance().cancelAllNotification();
                }else
                {
                    pHero.nGameNotification = 0;
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_Notification, 0);
                    CALVILIO_AndroidLocalNotificationManager.getInstance().setGameNotification(3, 7, 14);
                }
                CALVILIO_Preference.getInstance()._SaveAll();
                break;

            case 22: // Restore Purchaser
                break;
                
             case 20: // FB Login
                 // Works as a login/logout toggle. When not logged in, a login starts with the ad
                 // flag cleared. When logged in, a logout runs with FBLogoutCompleted. Both need
                 // internet, and offline shows the alert.
                 if( pHero.isConnectedInternet() )
                 {
                     if (!pFacebook.isFBLoginSucess())
                     {
                         pHero.bCanShowAdOnForeGround = false;
                        pFacebook.FBLogin(new Action(FBLoginCompleted), new Action(FBLoginFailed));
                    }else
                    {
                        pFacebook.FBLogout(new Action(FBLogoutCompleted));
                    }
                }else
                {
                        setNoInternetAlert();
                }
                break;

            case 23: //to show language select window                   
                // previousLanguageIdx remembers the language that was active when the window
                // opened, so case 24 can tell whether the choice changed.
                bShowLanguageWindow = true;
                previousLanguageIdx = selectedLanguage;
                break;

            case 24: //language window close
                    // The chosen index is saved as a string. An unchanged choice just closes the
                    // window. A changed one shows the loading circle from angle 0 and starts the
                    // LoadLangugaeDatas coroutine with LanguageLoadedSuccess as its callback.
                    // Cases 25 to 30 only set selectedLanguage to 0 to 5 until this case runs.
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_Language_Idx, "" + selectedLanguage);
                    fLanguageWindowLoadCircleAngle = 0.0f;
                    ChangedLanguageIdx = selectedLanguage;
                    if(previousLanguageIdx == ChangedLanguageIdx)
                    {
                        bShowLanguageWindow = false;
                    }else
                    {
                        bCanLanguageWindowLoadingDraw = true;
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
                // Reviving with keys needs nTotKeysCount of at least nNoOfKeysToRevive. Example: 3
                // keys with a cost of 3 passes. 2 keys fails, which opens screen 16 and posts a
                // NotEnoughKeys popup event.
                if (CALVILIO_Constants.nTotKeysCount - CALVILIO_Constants.nNoOfKeysToRevive >= 0)
                {
                    UsekeyButEvent(true);
                }else
                {
                    setScreenMode(16);
                    pHero.post_Analytics_Popup("NotEnoughKeys");
                }
                break;
            case 32: //to get keys
                // The analytics event is posted before the internet check. Offline shows a toast
                // here rather than the no-internet alert.
                pHero.post_Analytics_Screen_Button_Datas("Survive", "WatchVideo", true);
                if (pHero.isConnectedInternet())
                {
                    pAds.ShowRewardBasedVideo();
                }else
                {
                    Start_Toast(CALVILIO_Constants.NoInternet);
                }
                break;

            case 33: //to buy
                {
                    // This buy button always opens screen 16 with the NotEnoughKeys popup event,
                    // the same as the failing branch of case 31.
                    setScreenMode(16);
                    pHero.post_Analytics_Popup("NotEnoughKeys");
                }
                break;

            case 34: // yes.. abort button click
                // Shifts the run start time forward by the time spent since fPauseScreenStrtTime,
                // so the elapsed-time checks below exclude the pause. Example: start 100, pause at
                // 130, abort at 160 moves the start to 130, giving an elapsed time of 30. Mission
                // mode also sets nLastLoadedLevel to 0.
                if (pHero.nGameMode == 1) //missin mode
                {
                    pHero.nLastLoadedLevel = 0;
                    pHero.dMissionStrtTime += (Time.time - CALVILIO_Constants.fPauseScreenStrtTime);
                }else //chase mode
                {
                    pHero.dChaseModeStrtTime += (Time.time - CALVILIO_Constants.fPauseScreenStrtTime);
                }

                // The daily challenge returns home and then opens screen 22. A mission below 10,
                // or one played no longer than LIFE_DECREASE_MIN_TIME, goes to the map (screen 9).
                // A chase with fewer than 5 attempts, or within that time, goes home. Anything
                // else raises the abort alert, sliding in from left of the screen by its own
                // width.
                if (bDailyChallenge)
                {
                    homeScreenButtonEvents();
                    setScreenMode(22);
                    pHero.pBezierAnimation.Clear();
                }else if (((pHero.nGameMode == 1) && (pHero.nMissionID < 10)) || ((Time.time - pHero.dMissionStrtTime) <= CALVILIO_Constants.LIFE_DECREASE_MIN_TIME && pHero.nGameMode == 1))
                {
                    setScreenMode(9);
                }else if (((pHero.nGameMode == 0) && (pHero.nChaseTotAttemps < 5)) || ((Time.time - pHero.dChaseModeStrtTime) <= CALVILIO_Constants.LIFE_DECREASE_MIN_TIME && pHero.nGameMode == 0))
                {
                    homeScreenButtonEvents();
                }else
                {
                    bAbortAlert = true;
                    SourceAbortAlert = - (rect_AbortBg.x + rect_AbortBg.width);
                    DestAbortAlert = 1.0f;
                    But_Abort_Cancel.ResetAnimationDatas();
                    But_Abort_Ok.ResetAnimationDatas();
                    pAnim_MissionCompleted_star2.resetAllValues();
                }
                break;
                
            case 35: //boost but click
                setScreenMode(6);
                nPurchaseType = 2;
                pHero.post_Analytics_Screen_Button_Datas("Pause", "Boost", true);
                break;

            case 36: // Resume Button
                ResumeButtonEvents();
                break;
                
            case 37: // abort close
                bAbortAlert = false;
                // Confirming the abort alert calls canDecrease_Life before leaving. It then goes
                // home in chase mode or to the map in mission mode, and any other mode stays where
                // it is.
                pHero.canDecrease_Life();
                if( pHero.nGameMode == 0 ) //chase
                    homeScreenButtonEvents();
                else if( pHero.nGameMode == 1 ) //mission
                    setScreenMode(9);

                break;

            case 38: //abort close but click
                    abortAlertCloseButEvents();
                break;

            case 39://exit close but click
                    exitAlertCloseButEvents();
                break;
            
            case 40://Ask box open
                     // Closes the exit alert first. It then builds the ask-life list the way case
                     // 10 builds the send-life list, skipping "Me" and using fbList.Count minus
                     // one for the row count.
                     exitAlertCloseButEvents();
                     this.refreshFBListIfneeded();
                     if (pHero.isConnectedInternet())
                     {
                        But_AskLife_Accept.setEnable(false);
                        
                        bHS_asklife = true;
                        pAnim_MailBox.resetAllValues();
                        
                        if (pFacebook.isFBLoginSucess())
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
                            setNoInternetAlert();
                     }
                    break;

            case 41://Exitalert Freelives but click
                    // The exit alert's free-lives button closes the alert and opens the store on
                    // the free tab, with the same scroll rule as case 13.
                    exitAlertCloseButEvents();
                    setScreenMode(6);
                    if (nPurchaseType != 3)
                    {
                        nPurchaseType = 3;
                        this.bScrollAnim = true;
                        this.fScrollAnimTime = 0.0f;
                        this.purchaseWindow_ScrollviwRectMaxY = this.purchaseWindow_BarStrtPosY;
                        this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((pHero.pPurchaseItemsData_Free.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                    }
                    setFreeTabLanguageSwitching();
                    break;

            case 42: //AlertScreen For Purchasing Coin 1
                    // The purchase alert buttons map to (group, id) pairs for
                    // checkAlertScreens_Purchase_for_GivenIDs. Case 138 repeats the same coin and
                    // key pairs by option index.
                    this.checkAlertScreens_Purchase_for_GivenIDs(0, 9); //coin
                break;

            case 43: //AlertScreen For Purchasing Coin 2
                this.checkAlertScreens_Purchase_for_GivenIDs(0, 10); //coin
                break;

            case 44: //AlertScreen For Purchasing Coin 3
                this.checkAlertScreens_Purchase_for_GivenIDs(0, 11); //coin
                break;

            case 45: //AlertScreen For Purchasing cancel button 
                    // Cancel returns to nPrevScreenMode.
                    setScreenMode(nPrevScreenMode);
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
                // The remote config value back_method decides how exit works. 0 sends the Android
                // activity to the background through moveTaskToBack. 1 kills the process. 2 does
                // both. Any other value does nothing and leaves bExitAlert unchanged. The value is
                // read as a double and compared exactly.
                var tPath = FirebaseRemoteConfig.GetValue("back_method").DoubleValue;
                if (tPath == 0)
                {
                    AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
                    activity.Call<Boolean>("moveTaskToBack", true);
                    bExitAlert = false;
                } else if (tPath == 1)
                {
                    Process.GetCurrentProcess().Kill();
                } else if (tPath == 2)
                {
                    AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
                    activity.Call<Boolean>("moveTaskToBack", true);
                    Process.GetCurrentProcess().Kill();
                    bExitAlert = false;
                }
                break;

            case 60: //exit alert cancel button
                    exitAlertCloseButEvents();
                break;

            case 124: //MailBoxOk
                    this.MailBoxAcceptEvent();
                break;

            case 125: //MailBoxCheckAll
                {
                    // Checks every row of listAskSend and enables accept when at least one row
                    // exists. An empty list leaves accept disabled. The check-all button disables
                    // itself either way.
                    int tCheckCount = 0;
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
                    // Same as the mailbox check-all, applied to listSendLife and the send-life
                    // buttons.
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
                    // Same as the mailbox check-all, applied to listAskLife and the ask-life
                    // buttons.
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
                // Close buttons restart the shared pAnim_MailBox in reverse, so the one animation
                // object plays the popup out. The mailbox close also runs mailBoxCloseBtnEvent.
                pAnim_MailBox.resetAllValues();
                pAnim_MailBox.setIsReverse(true);
                break;
            case 126: //Mail box close
                pAnim_MailBox.resetAllValues();
                pAnim_MailBox.setIsReverse(true);
                mailBoxCloseBtnEvent();
                break;
            case 128://send life send button
                {
                    // Collects the user IDs of checked rows. With none checked, no request is
                    // sent. Otherwise a request with the data string "life~Send~1" goes to the
                    // list, with callbacks for success (the list of IDs) and failure (an int).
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
                        pHero.bCanShowAdOnForeGround = false;
                        pFacebook.AppRequestPassToList("Send Life", "sent a life", tList, "life~Send~1", new Action<List<string>>(sendSucess), new Action<int>(sendFailed));
                    }
                }
            break;
            case 130://Ask life send button
                {
                    // Same as send life, using listAskLife, the data string "life~Ask~1" and the
                    // ask callbacks.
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
                        pHero.bCanShowAdOnForeGround = false;
                        pFacebook.AppRequestPassToList("Ask Life", "asked a life", tList, "life~Ask~1", new Action<List<string>>(askSucess), new Action<int>(askFailed));
                    }
                }
            break;
            case 61: // Map 
                pauseButtonEvents();
                break;

            case 68:
                // Opens screen 20 and records that the level-up button was pressed.
                setScreenMode(20);
                pHero.bLevelUpButtonPressed = true;
                break;
            
            case 55: //btnStore tab 1
                // Store tab switches act only when the tab changes. Clicking the active tab
                // returns at once, which also skips the click sound. A change resets the scroll
                // for that tab's own data list and clears pHero.pBezierAnimation_Group.
                if (nPurchaseType!=0) 
                {
                    nPurchaseType = 0;
                    this.bScrollAnim = true;
                    this.fScrollAnimTime = 0.0f;
                    this.purchaseWindow_ScrollviwRectMaxY = this.purchaseWindow_BarStrtPosY;
                    this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((pHero.pPurchaseItemsData_Store.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                    pHero.pBezierAnimation_Group.Clear();
                }else
                    return;
                break;

            case 56: //btnStore tab 2
                if (nPurchaseType != 1)
                {
                    nPurchaseType = 1;
                    this.bScrollAnim = true;
                    this.fScrollAnimTime = 0.0f;
                    this.purchaseWindow_ScrollviwRectMaxY = this.purchaseWindow_BarStrtPosY;
                    this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((pHero.pPurchaseItemsData_Deals.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                    pHero.pBezierAnimation_Group.Clear();
                }else
                    return;
                break;

            case 57: //btnStore tab 3
                if (nPurchaseType != 2)
                {
                    nPurchaseType = 2;
             		// The boost tab also turns off the activity spinner, as the free tab does.
             		pHero.setActivitySpinner(false);
                    this.bScrollAnim = true;
                    this.fScrollAnimTime = 0.0f;
                    this.purchaseWindow_ScrollviwRectMaxY = this.purchaseWindow_BarStrtPosY;
                    this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((pHero.pPurchaseItemsData_Boost.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                }else
                    return;
                break;

            case 58:
                // setFreeTabLanguageSwitching runs before the tab check, so it runs even when the
                // early return follows. When switching in, the free tab also requests a rewarded
                // video if none is ready.
                setFreeTabLanguageSwitching();
                if (nPurchaseType != 3)
                {
                    nPurchaseType = 3;
                    pHero.setActivitySpinner(false);
                    this.bScrollAnim = true;
                    this.fScrollAnimTime = 0.0f;
                    this.purchaseWindow_ScrollviwRectMaxY = this.purchaseWindow_BarStrtPosY;
                    this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((pHero.pPurchaseItemsData_Free.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                    pHero.pBezierAnimation_Group.Clear();
                    if (!pAds.isRewardBasedVideoAvailable())
                    {
                        pAds.RequestRewardBasedVideo();
                    }
                }
                else
                {
                    return;
                }
                break;

            case 54: //btnStore close
                // Store close goes back one screen. When nPrevScreenMode equals the current
                // screen, it goes to nBeforePrevScreenMode instead of reopening the same screen.
                // The spinner and the group Bezier animations are cleared on every close.
                if (nPrevScreenMode == nScreenMode)
                    setScreenMode(nBeforePrevScreenMode);
                else
                    setScreenMode(nPrevScreenMode);
             		pHero.setActivitySpinner(false);
                pHero.pBezierAnimation_Group.Clear();
                // Stops audio source 2 only while it is playing clip 16 of pHero._AudioClips.
                if (pHero._AudioSource2.isPlaying && pHero._AudioSource2.clip == pHero._AudioClips[16])
                {
                    pHero._AudioSource2.Stop();
                }
                break;

            case 88: //UpgradeAlert Ok but click
                nPurchaseType = 0;
                this.bScrollAnim = true;
                this.fScrollAnimTime = 0.0f;
                int tmpScrlType;
                // The upgrade alert's ok scrolls the store to a row chosen by item. The lucky
                // wheel gives 9, a name starting with C gives 0, K gives 5, L gives 7, and
                // anything else gives 0. MaxY = barStart - rows * (barHeight + gap), so K with
                // bars of 50 and a gap of 10 gives barStart - 300.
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
                this.purchaseWindow_ScrollviwRectMaxY = (this.purchaseWindow_BarStrtPosY - ((tmpScrlType) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap)));

                this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((pHero.pPurchaseItemsData_Store.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                bUpgradeAlert = false;
		        
                // Only the lucky wheel branch opens the store screen here. The other branches just
                // store the scroll bounds and close the alert.
                if(pLuckyWheel.bNoSpinAlert || bLuckyWheel)//for LuckyWheel
		        {
                    setScreenMode(6);
                }
                
                break;

            case 89: //NoInternetAlert Ok but click
                NoInternetAlertOkButtonEvents();
		        // When the no-internet alert came from the lucky wheel's no-spin alert, that alert
		        // is closed too.
		        if(pLuckyWheel.bNoSpinAlert)//for LuckyWheel
		        {
                    NoSpinCloseButEvents();
                }
                break;

            case 49: //Leaderboard chase
                // The leaderboard tabs 49 and 50 only set nGameoverScrollType. A click on the
                // already active tab returns without the click sound.
                if (nGameoverScrollType != 0)
                {
                    nGameoverScrollType = 0;
                }else
                    return;
                break;

            case 94: //Feed Congrats player List Next Btn
                feedTagListNext();
                break;

            case 95: //Feed Congrats player List Prev Btn
                feedTagListPrev();
                break;

            case 97: //Failed FeedInvite
                pAnim_feedinvite.resetAllValues();
                pAnim_feedinvite.setIsReverse(true);
                feedshareFailed();
                // The declined count defaults to 1 when unset and is incremented, so the first
                // decline stores 2. Case 90 resets it to 1 when the post is accepted.
                int tDeclinedCount = CALVILIO_Preference.getInstance()._Get(CALVILIO_Constants.playerPref_feedDeclinedCount, 1);
                CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_feedDeclinedCount, ++tDeclinedCount);
                break;

            case 96: //Submit FeedInvite
                feedTagListSubmit();
                break;

            case 98: //CheckAll FeedInvite
                this.feedCheckAll();
                break;

            case 90: //Yes FeedPost
                //Check for Permission.
                if (pHero.isConnectedInternet())
                {
                    pAnim_postalert.resetAllValues();
                    pAnim_postalert.setIsReverse(true);
                    pAnim_feedinvite.resetAllValues();
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_feedDeclinedCount, 1);
                    // A normal share posts a feed story whose address is built from feedType plus
                    // selectedLanguage. Type 1 appends feedChaseScore and type 0 appends
                    // feedLeveld, while any other type posts nothing. Without a normal share,
                    // publish permission is requested and givenPermission receives the result.
                    if (bnormalFeedShare)
                    {
                        if (feedType == 1)
                        {
                            pFacebook.FBFeedShare("https://www.meldedor.com/fb/streetchaser/feedstory/crossedscore/" + feedChaseScore + "/" + selectedLanguage, () => feedshareSuccess(), () => feedshareFailed());
                        }else if (feedType == 0)
                        {
                            pFacebook.FBFeedShare("https://www.meldedor.com/fb/streetchaser/feedstory/milestone/" + feedLeveld + "/" + selectedLanguage, () => feedshareSuccess(), () => feedshareFailed());
                        }
                    }else
                    {
                        pHero.bCanShowAdOnForeGround = false;
                        pFacebook.requestPublishPermission((tResult) => givenPermission(tResult));
                    }
                }else
                {
                        setNoInternetAlert();
                }
                break;

            case 91: //No FeedPost
                pAnim_postalert.resetAllValues();
                pAnim_postalert.setIsReverse(true);
                    int tDeclinedCount1 = CALVILIO_Preference.getInstance()._Get(CALVILIO_Constants.playerPref_feedDeclinedCount, 1);
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_feedDeclinedCount, ++tDeclinedCount1);
                break;

            case 92: //PushPermission Feed Sharing.
                // bpermissionYes is set before the internet check, so it stays set when offline
                // too. When publish permission is already held, the permission popup just animates
                // out.
                bpermissionYes = true;
                if (pHero.isConnectedInternet())
                {
                    if (!pFacebook.HavePublishPermission)
                    {
                        pFacebook.requestPublishPermission((result) => feedreply(result));
                    }else
                    {
                        pAnim_permission.resetAllValues();
                        pAnim_permission.setIsReverse(true);
                    }
                }else
                {
                    setNoInternetAlert();
                }
                break;

            case 93: //Not Now PushPermission Feed Sharing.
                pAnim_permission.resetAllValues();
                pAnim_permission.setIsReverse(true);
                break;
            case 50: //Leaderboard Mission
                if (nGameoverScrollType != 1)
                {
                    nGameoverScrollType = 1;
                }else
                    return;
                break;
			
			case 51: //Leaderboard Busted
                if (nGameoverScrollType != 2)
                {
                    // The busted tab sizes its scroll from nBustedScrollCount and the busted gap.
                    // The chase and mission tabs switch without touching the scroll bounds.
                    nGameoverScrollType = 2;
                    this.bScrollAnim = true;
                    this.fScrollAnimTime = 0.0f;
                    this.GameoverScroll_ScrollviwRectMaxY = GameoverScroll_BarStrtPosY;
					this.GameoverScroll_ScrollviewRectMinY = ((ScrollViewRect_GameoverScreen.y + ScrollViewRect_GameoverScreen.height) - (((nBustedScrollCount) * (GameoverScroll_BarHeight + GameoverScroll_BarGap_Busted))) - (this.ScrollViewRect_GameoverScreen.y + GameoverScroll_BarStrtPosY));
                }else
                    return;
                break;

            case 69: //map Back but click
                mapBackButtonEvents();
                break;

            case 72: //back btn Of Menu
                menubackbtnevent();
                break;
            case 81://menu but addKeys click 
                setScreenMode(6);
                nPurchaseType = 0;
                this.bScrollAnim = true;
                this.fScrollAnimTime = 0.0f;
                this.purchaseWindow_ScrollviwRectMaxY = (this.purchaseWindow_BarStrtPosY - ((5.0f) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap)));
                this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((pHero.pPurchaseItemsData_Store.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                pHero.post_Analytics_Screen_Button_Datas("Menu", "Addkey", true);
                break;

            case 82: //menu but addCoins click 
                nPurchaseType = 0;
                this.bScrollAnim = true;
                this.fScrollAnimTime = 0.0f;
                this.purchaseWindow_ScrollviwRectMaxY = this.purchaseWindow_BarStrtPosY;
                this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((pHero.pPurchaseItemsData_Store.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                setScreenMode(6);
                pHero.post_Analytics_Screen_Button_Datas("Menu", "AddCoin", true);
                break;

            case 83: //Menu addLives
                nPurchaseType = 0;
                this.bScrollAnim = true;
                this.fScrollAnimTime = 0.0f;
                this.purchaseWindow_ScrollviwRectMaxY = (this.purchaseWindow_BarStrtPosY - ((7.0f) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap)));
                this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((pHero.pPurchaseItemsData_Store.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                
                setScreenMode(6);
                pHero.post_Analytics_Screen_Button_Datas("Menu", "AddLife", true);
                break;

            case 73: //Menu Store
                nPurchaseType = 0;
                this.bScrollAnim = true;
                this.fScrollAnimTime = 0.0f;
                this.purchaseWindow_ScrollviwRectMaxY = this.purchaseWindow_BarStrtPosY;
                this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((pHero.pPurchaseItemsData_Store.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                setScreenMode(6);
                pHero.post_Analytics_Screen_Button_Datas("Menu", "Shop", true);
                break;

            case 74: //Mene but LeaderBoard
                bLeaderBoardbtnClick = true;
                bLBwronganim = false;
                pAnim_menu_LeaderBoard.resetAllValues();
                But_Menu_GoogleLB.ResetAnimationDatas();	
                But_Menu_FBLB.ResetAnimationDatas();
                break;

            case 101:// G+ Close This button Features showing LB close
                bGoogleLbbtnClick = false;
                bHS_GooglebtnClick = false;
                break;

            case 102:// FB Close This button Features showing LB close
                bFBbtnClick = false;
                bHS_FBbtnClick = false;
                break;

            case 103://close in MColoserBtn selected mode
                // Leaves the mission-close Facebook mode and resets the gameover tab to 0. This
                // happens only when that mode is on.
                if (bFB_MsnEnablebtnClick)
                {
                    bFB_MsnEnablebtnClick = false;
                    bFBLBglobal = false;
                    nGameoverScrollType = 0;
                }
                break;

            case 104://facebook btn in ChaseOverclose
                // Enters that mode with the global Facebook board shown and nMC_ScrollType at 1.
                if (!bFB_MsnEnablebtnClick)
                {
                    bFB_MsnEnablebtnClick = true;
                    bFBLBglobal = true;
                    this.nMC_ScrollType = 1;
                }
                break;

            case 105://MC friends in popup FB selected mode
                bFBLBglobal = false;
                                    
                // tMC is declared in this case section, but C# gives the whole switch block one
                // scope, so case 106 assigns and reuses the same local. In both cases,
                // bFB_MsnEnablebtnClick picks whether nMC_ScrollType or nGameoverScrollType
                // receives the tab value.
                bool tMC = bFB_MsnEnablebtnClick;
                if (tMC)
                {
                    if (this.nMC_ScrollType != 0)
                    {
                        this.nMC_ScrollType = 0;
                    }
                }else
                {
                    if (nGameoverScrollType != 0)
                    {
                        nGameoverScrollType = 0;
                    }
                }
        break;

            case 106://fb in popup FB select mode and MC selct mode
                bFBLBglobal = true;
                tMC = bFB_MsnEnablebtnClick;
                if (tMC)
                {
                    if (this.nMC_ScrollType != 1)
                    {
                        this.nMC_ScrollType = 1;
                    }
                }else
                {
                    if (nGameoverScrollType != 1)
                    {
                        nGameoverScrollType = 1;
                    }
                }
                break;

            case 76: //Menu FREE TAB
                // The menu free tab opens the store on tab 3, with the same scroll rule as case
                // 13.
                setScreenMode(6);
                if (nPurchaseType != 3)
                {
                    nPurchaseType = 3;
                    this.bScrollAnim = true;
                    this.fScrollAnimTime = 0.0f;
                    this.purchaseWindow_ScrollviwRectMaxY = this.purchaseWindow_BarStrtPosY;
                    this.purchaseWindow_ScrollviewRectMinY = ((this.ScrollViewRect_purchaseWindow.y + this.ScrollViewRect_purchaseWindow.height) - (((pHero.pPurchaseItemsData_Free.Count) * (this.purchaseWindow_BarHeight + this.purchaseWindow_BarGap))) - (this.ScrollViewRect_purchaseWindow.y + this.purchaseWindow_BarStrtPosY));
                }
                setFreeTabLanguageSwitching();
                pHero.post_Analytics_Screen_Button_Datas("Menu", "Free", true);
                break;

            case 80: // About Screen open
                pAnim_MailBox.resetAllValues();
                bHS_about = true;
                // fAbtTexY resets the about text start to 440. With pHero.bTestingTeamPurpose on,
                // each open also grants 1000000 coins, 100 keys and 100 lives, and stores the coin
                // and key totals.
                this.fAbtTexY = 440.0f;
                
                if (pHero.bTestingTeamPurpose)
                {
                    CALVILIO_Constants.nTotNoOfCoins = CALVILIO_Constants.nTotNoOfCoins + 1000000;
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_TotCoins, CALVILIO_Constants.nTotNoOfCoins);
                    CALVILIO_Constants.nTotKeysCount = CALVILIO_Constants.nTotKeysCount + 100;
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_TotKeyCount, CALVILIO_Constants.nTotKeysCount);
                    pHero.pCalviLio_LifeCalc.forceAddLifeCount(100);
                }
                break;

            case 70: //Anime new Achievement ok close
                pAnim_GAchievement.resetAllValues();
                pAnim_GAchievement.setIsReverse(true);
                break;

            case 71: //Sorry Message Ok close
                stop_sorryAlert();
                break;

            case 87: //NoInternetAlert Ok but click
                NoInternetAlertOkButtonEvents();
                break;

            case 84: // left but in HS
                // Left and right step the home camera angle by ang_btwn_Characters within the
                // range 270 to 350, compared exactly as floats. The move animates from
                // btn_SourceAngle to btn_DestinationAngle, timed from HSbtn_start_tym. Example:
                // with a step of 20, 290 moves to 270, and a further left press at 270 is ignored.
                if (HScam_cur_angle != 270.0f)
                {
                    this.btn_SourceAngle = HScam_cur_angle;
                    this.btn_DestinationAngle = HScam_cur_angle - ang_btwn_Characters;
                    mov_btn = true;
                    this.HScam_move_tym = 0.0f;
                    HSbtn_start_tym = Time.time;
                    pAnim_coinsBG.resetAllValues();
                }
                break;

            case 85: // right but in HS
                if (HScam_cur_angle != 350.0f)
                {
                    this.btn_SourceAngle = HScam_cur_angle;
                    this.btn_DestinationAngle = HScam_cur_angle + ang_btwn_Characters;
                    mov_btn = true;
                    this.HScam_move_tym = 0.0f;
                    HSbtn_start_tym = Time.time;
                    pAnim_coinsBG.resetAllValues();
                }
                break;
            case 86: // select but in HS
                string CharStr = string.Empty;

                // Buying needs enough coins and a centred character not yet owned (value not 1).
                // The price is deducted, ownership is set to 1 and the coin animation starts. An
                // unowned character (value 0) with too few coins opens the store on tab 0 instead.
                if ((Character_Buy_Coins[centre_character] <= CALVILIO_Constants.nTotNoOfCoins) && (ready_character_idx[centre_character] != 1))
                {
                    ready_character_idx[centre_character] = 1;
                    coins_fission = true;
                    CALVILIO_Constants.nTotNoOfCoins = CALVILIO_Constants.nTotNoOfCoins - Character_Buy_Coins[centre_character];
                    pHero.post_Analytics_CharacterPurchase(centre_character);
                }else if(ready_character_idx[centre_character] == 0){
                    setScreenMode(6);
                    nPurchaseType = 0;
                }

                // Ownership is saved as five values joined by "~", so {1,0,0,1,0} becomes
                // "1~0~0~1~0". Ownership and coins are written and saved on every select click,
                // even when nothing was bought.
                for (int i = 0; i < 5; i++)
                {
                    CharStr += ready_character_idx[i].ToString();

                    if (i != ready_character_idx.GetLength(0) - 1)
                        CharStr += "~";
                }
                CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_hero_purchase, CharStr);
                CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_TotCoins, CALVILIO_Constants.nTotNoOfCoins);
                CALVILIO_Preference.getInstance()._SaveAll();

                break;

            case 62: //map next level click
                // Next level in a daily challenge reselects the chase scene data and returns to
                // the challenge list (22). Otherwise it needs a usable life or a next mission
                // below 10. It then plays the map button animation and loads mission nMissionID +
                // 1 through a coroutine.
                if( bDailyChallenge )
                {
                    pHero.Chase_RobbScene_DataSel();
                    setScreenMode(22);
                    pHero.pBezierAnimation.Clear();
                }else if ((canPlayGameUsingLife() || pHero.nMissionID + 1 < 10))
                {
                    bMapButtonAnim = true;
                    setScreenMode(9);
                    this.StartCoroutine(loadMapNextLevelAnim(pHero.nMissionID + 1));
                }else
                {
                    NoMoLiveAlertScreen();
                }
                break;

            case 63: //map high level click
                // Replaying the current map level fades the music and restarts either the current
                // mission or the daily challenge entry.
                if( canPlayGameUsingLife() || pHero.nMissionID < 10 || bDailyChallenge)
                {
                    pHero.InvokeRepeating("StopMusicWithFade", 0.0f, 0.1f);
                    pHero.bRestart = true;
                    if( !bDailyChallenge ){
                        mission_ButtonEvents(pHero.nMissionID);
                    }else{
                        mission_ButtonEvents(nDailyChallengeCurIndex);
                    }
                }else
                {
                    NoMoLiveAlertScreen();
                }
                break;

            case 64: //map back level click
                // The same map back button first dismisses the chase locked alert and records
                // nChaseUnlockAlert as 1. Only when that alert is not showing does it go home.
                if (bChaseLockedAlert)
                {
                    bChaseLockedAlert = false;
                    pHero.nChaseUnlockAlert = 1;
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_ChaseUnlockAlert, pHero.nChaseUnlockAlert);
                }else
                {
                    homeScreenButtonEvents();
                    pAnim_menu_LeaderBoard.resetAllValues();
                }
                break;

            case 141: // Keys Click inside Skip Screen
                // Skipping to the next level needs a usable life or a next mission below 10, and
                // then SKIPLEVEL_COINS. The coins are deducted and saved, star data -1 is recorded
                // for the next mission, the music fades and that mission starts. Too few coins
                // shows a toast.
                if (canPlayGameUsingLife() || pHero.nMissionID + 1 < 10)
                {
                    if (CALVILIO_Constants.nTotNoOfCoins >= SKIPLEVEL_COINS)
                    {
                        CALVILIO_Constants.nTotNoOfCoins = CALVILIO_Constants.nTotNoOfCoins - SKIPLEVEL_COINS;
                        CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_TotCoins, CALVILIO_Constants.nTotNoOfCoins);
                        pMapObj.insertLevelStarData(pHero.nMissionID + 1, -1);
                        pHero.InvokeRepeating("StopMusicWithFade", 0.0f, 0.1f);
                        mission_ButtonEvents(pHero.nMissionID + 1);
                    }else
                    {
                        Start_Toast(CALVILIO_Constants.NotEnoughCoins);
                    }
                }else
                {
                    NoMoLiveAlertScreen();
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
                // Share has three paths. If not logged in, it logs in with bShareReLogin set.
                // Without publish permission, it shows the permission alert, but only when
                // pMoregame exists and its web view is absent or hidden. Otherwise it shares
                // directly with the success and failure callbacks.
                bAppNotInstalledAlert = false;

                if (pHero.isConnectedInternet())
                {
                    if (!pFacebook.isFBLoginSucess())
                    {
                        this.bShareReLogin = true;
                        pHero.bCanShowAdOnForeGround = false;
                        pFacebook.FBLogin(new Action(FBLoginCompleted), new Action(FBLoginFailed));
                    }else if (!pFacebook.HavePublishPermission)
                    {
                        if (pMoregame != null)
                        {
                            if ((pMoregame.webViewObject == null) || ((pMoregame.webViewObject != null) && !pMoregame.webViewObject.GetVisibility()))
                            {
                                bpermissionAlert = true;
                                pAnim_permission.resetAllValues();
                            }
                        }
                    }else
                    {
                        pHero.bCanShowAdOnForeGround = false;
                        pFacebook.FBShare(shareTitle, shareMsg, shareURL, new Action(this.ShareReqSucess), new Action(this.ShareReqFailed), null);
                    }
                }else
                {
                    setNoInternetAlert();
                }
                break;
            
            case 110: // FB logout
                // Logs out with no completion callback, unlike case 20.
                pFacebook.FBLogout(null);
                break;

            case 111: // AppInvite
                if (pHero.isConnectedInternet())
                {
                    if (pFacebook.HaveFrndListPermission)
                    {
                        pHero.bCanShowAdOnForeGround = false;
                        pFacebook.inviteAppRequest(CALVILIO_Constants.AllShare, shareMsg + " " + shareURL, "Data", new Action<string>(AppInviteSucess), new Action<string>(AppInviteFailed));
                    }else
                    {
                        this.bInviteReLogin = true;
                        pHero.bCanShowAdOnForeGround = false;
                        pFacebook.FBLogin(new Action(this.FBLoginCompleted), new Action(this.FBLoginFailed));
                    }
                }else
                {
                    setNoInternetAlert();
                }
                break;

            case 115: //Morewindow close
                // Closing more games on the free store tab pays 200 coins when more than 2 seconds
                // passed since fMoreGamesClickedTime and bHS_moregames is still set. It also
                // records the show time as whole seconds, sets didClickMoreGames to 1 and hides
                // the offer in the purchase window. OnClose and the flag reset run on every close.
                if (nScreenMode == 6)
                {
                    if (nPurchaseType == 3)
                    {
                        if (((Time.time - fMoreGamesClickedTime) > 2.0f) && bHS_moregames)
                        {
                            CALVILIO_Constants.nTotNoOfCoins = CALVILIO_Constants.nTotNoOfCoins + 200;
                            CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_TotCoins, CALVILIO_Constants.nTotNoOfCoins);
                            bMoreGameEnableInPurchaseWindow = false;
                            dMoregamesLastShownIntervalTimeSec = currentTimeSecs();
                            CALVILIO_Preference.getInstance()._Set<float>(CALVILIO_Constants.playerPref_MoregamesLastShow, ((int) dMoregamesLastShownIntervalTimeSec));
                            CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_didClickMoreGames, 1);
                            didClickMoreGames = 1;
                        }
                    }
                }
                pMoregame.OnClose();
                bHS_moregames = false;
                break;

            case 116://MailBoxClose
                pAnim_MailBox.resetAllValues();
                pAnim_MailBox.setIsReverse(true);
                
                break;

            case 117: //share alert button events
                // Opening the share alert clears every per-channel share flag. The analytics event
                // is posted only when the alert is opened from screen 12.
                bAllShareAlerts = true;
                pAnim_MailBox.resetAllValues();
                bHS_allshare = true;
                cansmsShare = false;
                canfbShare = false;
                canwhatsappShare = false;
                cantwitterShare = false;
                canmailShare = false;
                if (nScreenMode == 12)
                {
                    pHero.post_Analytics_Screen_Button_Datas("Menu", "Share", true);
                }
                break;

            case 118: //whatsapp button events
                if (pHero.isConnectedInternet())
                {
                    pHero.bCanShowAdOnForeGround = false;
                    this.pSocialShare.shareToWhatsApp(shareTitle, shareMsg, this.whatappShareUrl, new Action(this.shareWhatsAppSucess));
                }else
                {
                        setNoInternetAlert();
                }
                break;

            case 119: //twitter button events
                if (pHero.isConnectedInternet())
                {
                    pHero.bCanShowAdOnForeGround = false;
                    this.pSocialShare.shareToTwitter(shareTitle, shareMsg, this.twitterShareUrl, new Action(this.shareTwitterSucess));
                }else
                {
                        setNoInternetAlert();
                }
                break;

            case 120: //Mail button events
                if (pHero.isConnectedInternet())
                {
                    pHero.bCanShowAdOnForeGround = false;
                    // The mail body is "Hi," followed by two newlines, the message, two newlines
                    // and mailShareUrl. The recipient is left empty.
                    this.pSocialShare.shareToMail(string.Empty, shareTitle, "Hi, \n\n" + shareMsg + "\n\n" + this.mailShareUrl, new Action(this.shareMailSucess));
                }else
                {
                        setNoInternetAlert();
                }
                break;

            case 121: //SMS button events
                pHero.bCanShowAdOnForeGround = false;
                // SMS sharing runs without an internet check, unlike the other channels.
                this.pSocialShare.shareToMessage(string.Empty, shareMsg + " " + this.smsShareUrl, new Action(this.shareSMSSucess));
                break;

            case 122: //GooglePluse button events
                // Google+ sharing posts with no callback and leaves the ad flag untouched.
                this.pSocialShare.shareToGooglePluse(shareTitle, shareMsg, shareURL);
                break;

            case 134: //gplusLogin No
                bIsShowGPluseLoginAlert = false;
                bHS_GooglebtnClick = false;
                bGoogleLbbtnClick = false;

                break;

            case 133://gplusLogin Yes
                 // Both answers to the Google login prompt close it and clear the Google
                 // leaderboard click flags. Yes also starts a login when online.
                 if (pHero.isConnectedInternet())
                 {
                    pLeaderBoard.LeaderAchivLogin();
                }else
                {
                    setNoInternetAlert();
                }
                bIsShowGPluseLoginAlert = false;
                bHS_GooglebtnClick = false;
                bGoogleLbbtnClick = false;
                break;

            case 136: //Inapp_Alert_Window_Close_Button
                Inapp_Alert_Window_Close_ButtonEvents();
                break;

            case 137://facebook login in Fb alert
                // Runs the same three-path login and invite flow as case 14, then closes the
                // in-app alert whether the flow started or not.
                if (pHero.isConnectedInternet())
                {
                    if (!pFacebook.isFBLoginSucess())
                    {
                        pHero.bCanShowAdOnForeGround = false;
                        pFacebook.FBLogin(new Action(FBLoginCompleted), new Action(FBLoginFailed));
                    }else if (pFacebook.HaveFrndListPermission)
                    {
                        pHero.bCanShowAdOnForeGround = false;
                        pFacebook.inviteAppRequest(CALVILIO_Constants.AllShare, shareMsg + " " + shareURL, "Data", new Action<string>(AppInviteSucess), new Action<string>(AppInviteFailed));
                    }else
                    {
                        this.bInviteReLogin = true;
                        pHero.bCanShowAdOnForeGround = false;
                        pFacebook.FBLogin(new Action(FBLoginCompleted), new Action(FBLoginFailed));
                    }
                }else
                {
                        setNoInternetAlert();
                }
                Inapp_Alert_Window_Close_ButtonEvents();
                break;

            case 138: //Inapp_Alert_Window_AlertOptions
            
                // The option index maps to a (group, id) pair. Indexes 0 to 5 reuse the coin and
                // key pairs of cases 42 to 48. Indexes 6 to 8 are the life options, and 9 to 11
                // use group 1. An index above 11 calls nothing but still posts analytics.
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

                pHero.post_Analytics_Screen_Button_Datas("InAppAlert", this.getInappAlertButtonName(button.getID_Index()), true);
                break;
            case 139://InAppAlert close
                bInappAlert = false;
                setScreenMode(6);
                // Closing the in-app alert opens the store on tab 1 when nAlertWin is 4, and on
                // tab 0 otherwise. No scroll bounds are reset here.
                if(nAlertWin == 4)//Need to load LuckyWheel
                {
                    nPurchaseType = 1;
                }else
                {
                    nPurchaseType = 0;
                }
                // The Bezier element count is copied from pHero.pBezierAnimation. A positive lucky
                // wheel spin count enables the adding animation.
                pHero.nBezierAnimUIelementCount = pHero.pBezierAnimation.Count;
                if(pHero.nLuckyWheel_SpinCount > 0)
                {
                    bLuckywheelAddingAnimEnabled = true;
                }
                break;

            case 140: // FB right rectangular button in popup FB Refresh At End Of Missions
                this.refreshFBListIfneeded();
                int tActivity;
                // The activity passed to getScoreFromInternet depends on the screen. Screens 0 and
                // 12 give 2, and screen 10 gives 1. Screen 5 gives 0 in chase mode and 1
                // otherwise. Any other screen gives 2. Example: screen 5 in mission mode requests
                // activity 1.
                if ((nScreenMode == 0) || (nScreenMode == 12))
                {
                    tActivity = 2;
                }else if (nScreenMode == 10)
                {
                    tActivity = 1;
                }else if (nScreenMode == 5)
                {
                    if (pHero.nGameMode == 0)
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
                // Opens the game's store page through Application.OpenURL, with the foreground ad
                // flag cleared first.
                pHero.bCanShowAdOnForeGround = false;
                Application.OpenURL("market://details?id=com.zensafen.streetchaser");
                break;

            case 143: //GameUpdateAlert close but click
                GameUpdateAlert_close_ButEvents();
                break;
            case 149:// GDPR close click
                // Stores 1 under GDPR_String and hides the notice.
                CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.GDPR_String, 1);
                bCanShowGDPR = false;
                break;
            case 150://Privacy Btn
                // The privacy window opens only when online. Case 151 closes it through
                // pMoregame.OnClose.
                if (pHero.isConnectedInternet())
                {
                    bPrivacyWindow = true;
                    PrivacyBtnEvents();
                }else
                {
                    setNoInternetAlert();
                }
                break;
            case 151: //PrivacyMoregame close Btn
                pMoregame.OnClose();
                bPrivacyWindow = false;
                break;
            case 144: //LuckyWheel spin BTN
                // Spin and not-now both go through LuckyWheel_Setup, differing only in the flag
                // passed. Only the spin posts analytics.
                LuckyWheel_Setup(true);
                pHero.post_Analytics_Screen_Button_Datas("LuckyWheel", "", false);
                break;
            case 145://Not Now LuckyWheel
                LuckyWheel_Setup(false);
                break;
                
            case 146: //Open Reward Ad
                pHero.post_Analytics_Screen_Button_Datas("CoinMultiplier", "RewardVideo", true);
                // Analytics is posted first. A ready rewarded video is shown and
                // bRewardedVideoTimeUp is cleared. Otherwise a video is requested and a toast is
                // shown. The hand hint is marked seen (1) on the first click, whether online or
                // not.
                if (pHero.isConnectedInternet())
                {
                    if (pAds.isRewardBasedVideoAvailable())
                    {
                        pAds.ShowRewardBasedVideo();
                        bRewardedVideoTimeUp = false;
                    }else
                    {
                        pAds.RequestRewardBasedVideo();
                        Start_Toast(CALVILIO_Constants.NoVideoAvailable);
                    }
                }else
                {
                    setNoInternetAlert();
                }
                if (pHero.nCoinWatchVideoHandAnim == 0)
                {
                    pHero.nCoinWatchVideoHandAnim = 1;
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_CoinWatchvideo_HandAnim, pHero.nCoinWatchVideoHandAnim);
                }
                break;
            case 147:// DailyChallenge Btn
                if (pHero.bCanPlayDailyChallenges())
                {
                    // The daily challenge list scrolls only with more than 5 entries. MinY takes
                    // purchaseWindow_BarStrtPosY. MaxY uses the height-minus-rows shape with
                    // ScaleY(6) added back by the inner subtraction.
                    if (nDailyChallengeCount > 5)
                    {
                        this.bScrollAnim = true;
                        this.fScrollAnimTime = 0.0f;
                        DailyChallenge_ScrollviewRectMinY = purchaseWindow_BarStrtPosY;
                        DailyChallenge_ScrollviwRectMaxY = ((this.ScrollViewRect_DailyChallenge.y + this.ScrollViewRect_DailyChallenge.height) - (((nDailyChallengeCount) * (DailyChallenge_BarHeight + DailyChallenge_BarGap))) - (this.ScrollViewRect_DailyChallenge.y + DailyChallenge_BarStrtPosY - CALVILIO_UIcommonFunc.ScaleY(6)));
                    }
                    // Opens the challenge list (22) with bDailyChallenge set, which the later
                    // replay, abort and map cases read. The hand hint flag is stored as 1 and
                    // saved. When challenges cannot be played, the locked alert starts instead.
                    setScreenMode(22);
                    pHero.pBezierAnimation.Clear();
                    bDailyChallenge = true;
                    pHero.nDailyChalleng_HandAnim = 1;
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_DailyChallenge_HandAnim, pHero.nDailyChalleng_HandAnim);
                    CALVILIO_Preference.getInstance()._SaveAll();
                    break;
                }else
                {
                    this.start_DailyChallenge_LockAlert();
                    break;
                }
            case 148://DailyChallengeCloseBtn
                // Closing the challenge list clears the Bezier animations and goes home.
                // bDailyChallenge stays set until a chase or map button clears it.
                pHero.pBezierAnimation.Clear();
                homeScreenButtonEvents();
                break;
        }
        // Plays sound 6 at full volume, not looped, after every case that ends with break. Cases
        // that return leave before this line.
        pHero.playSound(6, 1.0f, false);
    }
}
