/*
 * Routes one touch to whichever on-screen buttons, scrollers and custom touch handlers are
 * currently live, as one part of a partial game-view class. ButtonTouchChecking reads the shared
 * fields pTouchPositon and pTouchPhase and flips the y axis. It then walks one if/else chain.
 * App-wide alerts come first, then a switch on nScreenMode, and each branch holds its own nested
 * overlay chain. Only the first matching branch receives input, so an open alert shuts out every
 * button drawn beneath it. Button reactions live inside each checkBounce call, and other handlers
 * are called after the fixed buttons of their panel.
 */
using System;
using UnityEngine;
using System.Timers;
using GooglePlayGames;



/*---------------------------------------------*/
/*                    Class                    */
/*---------------------------------------------*/
public partial class CALVILIO_GameView : MonoBehaviour,ButtonClickListner,CALVILIO_GestureDetector {

    /// <summary>
    /// Takes no arguments and returns nothing. pTouchPositon and pTouchPhase must already hold the
    /// touch for this frame. Scrollers are the exception: they read every entry of Input.touches
    /// directly instead of the single stored touch.
    /// </summary>
    private void ButtonTouchChecking(){
        
        // x is used unchanged, because both Unity touch space and the buttons' rectangles measure
        // x from the left edge.
        float x = pTouchPositon.x;
        // Unity touch positions count y up from the bottom edge, while the buttons are tested in
        // top-down coordinates. For example, Screen.height 1920 and a touch at y 1800 give y =
        // 120, near the top of the screen.
        float y = Screen.height - pTouchPositon.y;

        // The no-internet alert has the highest priority. While it is up, its OK button is the
        // only thing that can react to touches.
        if (bNoInternetAlert) {
            But_NoInternetAlertOK.checkBounce (x, y, pTouchPhase);
        } else if (bCanShowGDPR) {
            if (bPrivacyWindow) {
                But_Privacy_Close.checkBounce (x, y, pTouchPhase);
            } else {
                But_GDPR_OK.checkBounce (x, y, pTouchPhase);
                But_GDPR_Privacy.checkBounce (x, y, pTouchPhase);
            }
        } else if (bAchievementAlert){
            // The close button stays dead until the achievement popup animation reports finished,
            // so taps made during the slide-in are dropped.
            if(pAnim_GAchievement.isAnimFinished()){
                But_achievementalert_close.checkBounce(x, y, pTouchPhase);
            }
        } else if (bpermissionAlert){
            But_permission_Yes.checkBounce(x, y, pTouchPhase);
            But_permission_No.checkBounce(x, y, pTouchPhase);
        } else if (bPostFBAlert && !pRateit.bShowRateItAlert) {
            But_postFB_Yes.checkBounce(x, y, pTouchPhase);
            But_postFB_No.checkBounce(x, y, pTouchPhase);
        } else if(bNoMoreLiveAlert){
            // None of the six no-lives buttons respond until pAnim_Alert finishes, which blocks
            // accidental purchases during the opening animation.
            if(pAnim_Alert.isAnimFinished()){
                But_NoLives_Close.checkBounce(x, y, pTouchPhase);
                But_NoLives_AskFriends.checkBounce(x, y, pTouchPhase);
                But_NoLives_GetFree.checkBounce(x, y, pTouchPhase);
                But_NoLives_Purchase1.checkBounce(x, y, pTouchPhase);
                But_NoLives_Purchase2.checkBounce(x, y, pTouchPhase);
                But_NoLives_Purchase3.checkBounce(x, y, pTouchPhase);
            }
        } else if(bHS_asklife){
                if(pAnim_MailBox.isAnimFinished()){
                    // Every active touch is offered to the ask-life scroller, not just the stored
                    // one. The scroller is skipped while bScrollAnim is set.
                    foreach (Touch t in Input.touches) {
                        // Scrolling needs fbList.Count minus one to exceed 4. With 6 entries the
                        // test is 5 > 4 and scrolling works; with 5 entries it is 4 > 4 and the
                        // list stays fixed.
                        if (!bScrollAnim && (fbList.Count - 1) > 4) {
                            pScroller_AskLifeScroll.handleTouch(t, ScrollViewRect_MailBoxScroll);
                        }
                    }
                    // Close is checked before any login test, so the mailbox can always be
                    // dismissed once its animation ends.
                    But_MailBox_Close.checkBounce(x, y, pTouchPhase);
                    // Accept and Check-All need a successful login, a completed friend-list fetch
                    // and fbList.Count of at least 2. A logged-in user with a finished but shorter
                    // list gets the Invite button instead. While the fetch is still running,
                    // neither is live.
                    if (pFacebook.isFBLoginSucess() && isFbFriendListCompleted) {
                        if(fbList != null && (fbList.Count - 1) > 0) {
                            But_AskLife_Accept.checkBounce(x, y, pTouchPhase);
                            But_AskLife_CheckAll.checkBounce(x, y, pTouchPhase);
                        } else {
                            But_MailBox_FBInvite.checkBounce(x, y, pTouchPhase);
                        }
                    }
                    // Connect is live only when logged out. It therefore never shares a frame with
                    // the Accept, Check-All or Invite buttons of the branch above.
                    if (!pFacebook.isFBLoginSucess()) {
                        But_MailBox_FBConnect.checkBounce(x, y, pTouchPhase);
                    }
                    // Runs after the fixed buttons on every call while the panel is open and its
                    // animation has finished.
                    askLifecheckBoxBtnEvent();
                }
        } else {
            // The screen modes are plain integers. Each case checks only the buttons that belong
            // to that mode, and an unmatched mode checks nothing.
            switch (nScreenMode) {
                case 0:
                    {
                        // On the lucky wheel, the no-spin alert borrows the upgrade store and
                        // cancel buttons. Otherwise the wheel itself gets the flipped point and
                        // phase through handleTouch, next to its Home and spin-count buttons.
                        if(bLuckyWheel) {
                            if(pLuckyWheel.bNoSpinAlert) {
                                But_Upgrade_Store.checkBounce(x,y,pTouchPhase);
                                But_Upgrade_Cancel.checkBounce(x,y,pTouchPhase);
                            } else {
                                But_LuckyWheel_Home.checkBounce(x,y,pTouchPhase);
                                But_LuckyWheel_SpinCount.checkBounce(x,y,pTouchPhase);
                                pLuckyWheel.handleTouch(x,y,pTouchPhase);
                            }
                        }else if (bSorry) {
                            But_sorryAlert_Quit.checkBounce(x, y, pTouchPhase);
                        }else if (bGameUpdateAlert) {
                            But_GameUpdateAlert_Close.checkBounce(x,y,pTouchPhase);
                            But_GameUpdateAlert_Update.checkBounce(x,y,pTouchPhase);
                        }else if (bIsShowGPluseLoginAlert) {
                            // The Google sign-in prompt is handled by checkBounceGooglePluseAlert
                            // with the flipped point. The same helper serves the leaderboard
                            // Google branch below and mode 12.
                            checkBounceGooglePluseAlert(x,y);
                        }else if (bShowNickName) {
                            btnNickNameOk.checkBounce(x,y,pTouchPhase);
                        } else if (bChaseLockedAlert || bDailyChallenge_LockedAlert) {
                            But_ChsUnlockAlert_Play.checkBounce(x,y,pTouchPhase);
                            But_ChsUnlockAlert_Close.checkBounce(x,y,pTouchPhase);
                        }
                        else {
                            if (bInappAlert) {
                                // nAlertWin is passed through so checkAlertWin can pick which
                                // in-app alert layout to hit-test.
                                checkAlertWin(nAlertWin,x,y,pTouchPhase);
                            } else if (bleaderboardHSbtnClick) {
                                But_HS_GoogleLB.checkBounce(x,y,pTouchPhase);
                                But_HS_FBLB.checkBounce(x,y,pTouchPhase);
                            } else if (bHS_FBbtnClick) {
                                But_FBLB_AlertChase.checkBounce(x,y,pTouchPhase);
                                But_FBLB_AlertMission.checkBounce(x,y,pTouchPhase);
                                But_FBLB_Friends.checkBounce(x,y,pTouchPhase);
                                But_FBLB_Global.checkBounce(x,y,pTouchPhase);
                                But_FBLB_Alertclose.checkBounce(x,y,pTouchPhase);
                                // Retry is live if either leaderboard's display state is 1 or 3.
                                // The login-dependent Connect/Invite buttons are considered only
                                // when neither state is 1 or 3 and one of them is 2.
                                if(nLeaderBoard_Mission_DispState==1||nLeaderBoard_Mission_DispState==3||nLeaderBoard_Chase_DispState==1||nLeaderBoard_Chase_DispState==3) {
                                    But_GetScoreRetry.checkBounce(x,y,pTouchPhase);
                                } else if(nLeaderBoard_Mission_DispState==2||nLeaderBoard_Chase_DispState==2) {
                                    if(!pFacebook.isFBLoginSucess()){
                                        // Because bFB_MsnEnablebtnClick appears both negated and
                                        // plain, this test reduces to !bFBLBglobal. Connect is
                                        // therefore live on the non-global tab whenever the user
                                        // is logged out.
                                        if((!bFB_MsnEnablebtnClick&&!bFBLBglobal)||(bFB_MsnEnablebtnClick&&!bFBLBglobal)) {
                                            But_MailBox_FBConnect.checkBounce(x,y,pTouchPhase);
                                        }
                                    } if(pFacebook.isFBLoginSucess()){
                                        // Invite needs the non-global tab plus the draw flag of
                                        // the selected board. bDrawInvite_Chase applies when the
                                        // mission toggle is off, and bDrawInvite_Mission when it
                                        // is on.
                                        if((!bFB_MsnEnablebtnClick&&!bFBLBglobal&&bDrawInvite_Chase)||(bFB_MsnEnablebtnClick&&!bFBLBglobal&&bDrawInvite_Mission)) {
                                            btnFBLeaderBoardInvite.checkBounce(x,y,pTouchPhase);
                                        }
                                    }
                                }
                            } else if (bHS_GooglebtnClick) {
                                checkBounceGooglePluseAlert(x,y);
                            } else if (bHS_mailbox) {
                                if(pAnim_MailBox.isAnimFinished()){
                                    // As in the ask-life panel, every active touch is offered to
                                    // the scroller. The threshold here uses listAskSend.Count
                                    // directly, so 5 entries already enable scrolling.
                                    foreach (Touch t in Input.touches) {
                                        if (!bScrollAnim && listAskSend.Count > 4) {
                                            pScroller_MailBoxScroll.handleTouch(t, ScrollViewRect_MailBoxScroll);
                                        }
                                    }
                                    But_MailBox_Close.checkBounce(x, y, pTouchPhase);
                                    if (pFacebook.isFBLoginSucess()) {
                                        // While dMailBoxisLoading is set, neither the Accept
                                        // buttons nor Invite respond. Once loading ends, an empty
                                        // list shows Invite and a non-empty one shows Accept and
                                        // Check-All.
                                        if(listAskSend.Count > 0 && !dMailBoxisLoading){
                                            But_Mail_Accept.checkBounce(x, y, pTouchPhase);
                                            But_Mail_CheckAll.checkBounce(x, y, pTouchPhase);
                                        } else if(!dMailBoxisLoading){
                                            But_MailBox_FBInvite.checkBounce(x, y, pTouchPhase);
                                        }
                                    }
                                    if (!pFacebook.isFBLoginSucess()) {
                                        But_MailBox_FBConnect.checkBounce(x, y, pTouchPhase);
                                    }
                                    // Runs only after the mailbox animation has finished, after
                                    // the fixed buttons have been checked.
                                    mailBoxcheckBoxBtnEvent();
                                }
                            } else if (bHS_sendlife) {
                                // In the send-life panel, Close waits for the animation. Connect,
                                // below, is checked even while the panel is still animating.
                                if (pAnim_MailBox.isAnimFinished()) {
                                    But_MailBox_Close.checkBounce(x, y, pTouchPhase);
                                }
                                if (!pFacebook.isFBLoginSucess()) {
                                    But_MailBox_FBConnect.checkBounce(x, y, pTouchPhase);
                                }
                                if(pAnim_MailBox.isAnimFinished()){
                                    foreach (Touch t in Input.touches) {
                                        // This uses the same Count-minus-one threshold as the
                                        // ask-life list: at least 6 fbList entries are needed
                                        // before the send-life scroller moves.
                                        if (!bScrollAnim && (fbList.Count - 1) > 4) {
                                            pScroller_SendLifeScroll.handleTouch(t, ScrollViewRect_MailBoxScroll);
                                        }
                                    }
                                    if (pFacebook.isFBLoginSucess() && isFbFriendListCompleted) {
                                        if(fbList != null && (fbList.Count - 1) > 0) {
                                            But_SendLife_Accept.checkBounce(x, y, pTouchPhase);
                                            But_SendLife_CheckAll.checkBounce(x, y, pTouchPhase);
                                        } else {
                                            But_MailBox_FBInvite.checkBounce(x, y, pTouchPhase);
                                        }
                                    }
                                    // Called after the send-life buttons on every touch once the
                                    // animation is done.
                                    sendLifecheckBoxBtnEvent();
                                }
                            } else if (bHS_allshare) {
                                if(pAnim_MailBox.isAnimFinished()){
                                    // The share buttons recompute the flipped coordinates inline.
                                    // These values match x and y exactly.
                                    btn_fbLog.checkBounce(pTouchPositon.x, Screen.height - pTouchPositon.y, pTouchPhase);
                                    btn_Whatsapp.checkBounce(pTouchPositon.x, Screen.height - pTouchPositon.y, pTouchPhase);
                                    btn_MailShare.checkBounce(pTouchPositon.x, Screen.height - pTouchPositon.y, pTouchPhase);
                                    btn_SMSShare.checkBounce(pTouchPositon.x, Screen.height - pTouchPositon.y, pTouchPhase);
                                    btn_Twitter.checkBounce(pTouchPositon.x, Screen.height - pTouchPositon.y, pTouchPhase);
                                    But_AllShare_Close.checkBounce(pTouchPositon.x, Screen.height - pTouchPositon.y, pTouchPhase);
                                }
                            } else if (bHS_settings) {
                                if (bShowNickName) {
                                    btnNickNameOk.checkBounce(x, y, pTouchPhase);
                                } else {
                                    // While the language window is loading, this empty branch
                                    // swallows the touch, so none of the settings or language
                                    // buttons react.
                                    if(bCanLanguageWindowLoadingDraw){
                                    }else if(bShowLanguageWindow){
                                        But_Language_OK.checkBounce(x, y, pTouchPhase);
                                        But_Language_Eng.checkBounce(x, y, pTouchPhase);
                                        But_Language_Span.checkBounce(x, y, pTouchPhase);
                                        But_Language_Port.checkBounce(x, y, pTouchPhase);
                                        But_Language_Fre.checkBounce(x, y, pTouchPhase);
                                        But_Language_Germ.checkBounce(x, y, pTouchPhase);
                                        But_Language_Jap.checkBounce(x, y, pTouchPhase);
                                    } else if (pAnim_HS_menuBG.isAnimFinished()) {
                                        But_settingsClose.checkBounce(x, y, pTouchPhase);
                                        But_Settings_Music.checkBounce(x, y, pTouchPhase);
                                        But_Settings_Sound.checkBounce(x, y, pTouchPhase);
                                        But_settings_Notification.checkBounce(x, y, pTouchPhase);
                                        if (bRestoreEnabled) {
                                            But_Settings_RestorePurchase.checkBounce(x, y, pTouchPhase);
                                        }
                                        But_Settings_FBLogout.checkBounce(x, y, pTouchPhase);
                                        But_Settings_EditNickName.checkBounce(x, y, pTouchPhase);
                                        But_Settings_Language.checkBounce(x, y, pTouchPhase);
                                    }
                                }
                            } else if (bHS_moregames) {
                                btn_MoregameClose.checkBounce(x, y, pTouchPhase);
                            } else {
                                // The exit alert and the home buttons are checked only while
                                // But_HS_Menu.isStartupAnimFinished() returns false. When it
                                // returns true, this final branch does nothing.
                                if (!But_HS_Menu.isStartupAnimFinished()) {
                                    // The exit confirmation replaces the whole home button set, so
                                    // only OK and Cancel react while it is open.
                                    if (bExitAlert) {
                                        But_Exit_Ok.checkBounce(x, y, pTouchPhase);
                                        But_Exit_Cancel.checkBounce(x, y, pTouchPhase);
                                    } else {
                                        But_HS_Chase.checkBounce(x, y, pTouchPhase);
                                        But_HS_Missions.checkBounce(x, y, pTouchPhase);
                                        But_HS_Missions_Icon.checkBounce(x, y, pTouchPhase);
                                        But_HS_Shop.checkBounce(x, y, pTouchPhase);
                                        But_HS_FConnect.checkBounce(x, y, pTouchPhase);
                                        But_HS_Menu.checkBounce(x, y, pTouchPhase);
                                        But_HS_Acheivement.checkBounce(x, y, pTouchPhase);
                                        But_HS_AllShare.checkBounce(x, y, pTouchPhase);
                                        But_HS_MoreGames.checkBounce(x, y, pTouchPhase);
                                        But_HS_FreeLife.checkBounce(x, y, pTouchPhase);
                                        But_HS_LeaderBoard.checkBounce(x, y, pTouchPhase);
                                        But_HS_Settings.checkBounce(x, y, pTouchPhase);
                                        But_HS_Coin.checkBounce(x, y, pTouchPhase);
                                        But_HS_Key.checkBounce(x, y, pTouchPhase);
                                        But_HS_Life.checkBounce(x, y, pTouchPhase);
                                        But_HS_MailBox.checkBounce(x, y, pTouchPhase);
                                        But_HS_SendLife.checkBounce(x, y, pTouchPhase);
                                        But_HS_LuckWheel.checkBounce(x, y, pTouchPhase);
                                        But_HS_DailyChallenge.checkBounce(x, y, pTouchPhase);
                                    }
                                }
                            }
                            // This tap-outside dismissal runs after the chain above, on a Began
                            // touch while the leaderboard choice popup is open and not already
                            // closing. It works with the raw x and the flipped y.
                            if (!bLBwronganim && bleaderboardHSbtnClick && pTouchPhase == TouchPhase.Began) {
                                // A point counts as outside a button when x is below the original
                                // left edge, or beyond getX() plus the original width, or y is
                                // likewise outside. With x 100, width 200 and getX 100, a tap at x
                                // 350 is outside.
                                if (pTouchPositon.x < But_HS_GoogleLB.getOriginalDimension().x || pTouchPositon.x > (But_HS_GoogleLB.getOriginalDimension().width + But_HS_GoogleLB.getX()) || Screen.height - pTouchPositon.y < But_HS_GoogleLB.getOriginalDimension().y || Screen.height - pTouchPositon.y > (But_HS_GoogleLB.getOriginalDimension().height + But_HS_GoogleLB.getY())) {
                                    if (pTouchPositon.x < But_HS_FBLB.getOriginalDimension().x || pTouchPositon.x > (But_HS_FBLB.getOriginalDimension().width + But_HS_FBLB.getX()) || Screen.height - pTouchPositon.y < But_HS_FBLB.getOriginalDimension().y || Screen.height - pTouchPositon.y > (But_HS_FBLB.getOriginalDimension().height + But_HS_FBLB.getY())) {
                                        // When the tap misses both leaderboard buttons, the popup
                                        // animation is reset and played in reverse. bLBwronganim
                                        // stops the same dismissal from firing on later touches.
                                        pAnim_HS_LeaderBoard.resetAllValues();
                                        pAnim_HS_LeaderBoard.setIsReverse(true);
                                        bLBwronganim = true;
                                    }
                                }
                            }
                        }
                        break;
                    }
                case 7:
                    {
                        // Tap-to-continue in mode 7 needs both the show flag and
                        // nGetCurrentPlatform() returning 2. On any other platform value nothing
                        // in this mode reacts.
                        if(bShowMissionTapToContinue && nGetCurrentPlatform()==2){
                            But_MissonInfoTapToContinue.checkBounce(x,y,pTouchPhase);
                        }
                        break;
                    }
                case 3:
                    {
                        // Both key buttons are always live in mode 3. There are no overlays here.
                        But_Survive_UseKey.checkBounce(x,y,pTouchPhase);
                        But_Survive_TotKey.checkBounce(x,y,pTouchPhase);
                        // The watch-video button needs the availability flag and the interval text
                        // to equal exactly "00:00". Any other string, such as "00:05", keeps it
                        // dead.
                        if(bSuriviveRewardedVideoAvailable && string.Equals(getRewardedVideoTimeIntervel(), "00:00")){
                            But_Survive_Watchvideo.checkBounce(x,y,pTouchPhase);
                        }
                        break;
                    }
                case 2:
                    {
                        // The abort confirmation replaces the pause buttons, so Back, Boost and
                        // Resume ignore touches while it is open.
                        if(bAbortAlert){
                            But_Abort_Ok.checkBounce(x,y,pTouchPhase);
                            But_Abort_Cancel.checkBounce(x,y,pTouchPhase);
                        }else{
                            But_Pause_Back.checkBounce(x,y,pTouchPhase);
                            But_Pause_Boost.checkBounce(x,y,pTouchPhase);
                            But_Pause_Resume.checkBounce(x,y,pTouchPhase);
                        }
                        break;
                    }
                case 16: 
                    {
                        // In mode 16, Close and the three purchase buttons are always live
                        // together.
                        But_NotEnoughKeys_Close.checkBounce(x,y,pTouchPhase);
                        But_NotEnoughKeys_Purchase1.checkBounce(x,y,pTouchPhase);
                        But_NotEnoughKeys_Purchase2.checkBounce(x,y,pTouchPhase);
                        But_NotEnoughKeys_Purchase3.checkBounce(x,y,pTouchPhase);
                        break;
                    }
                
                case 5:
                    {
                        // The rate-it alert does its own hit-testing with the flipped point, and
                        // it blocks every other mode-5 button while shown.
                        if(pRateit.bShowRateItAlert){
                            pRateit.ButtonBounceChecking(pTouchPositon.x, Screen.height - pTouchPositon.y, pTouchPhase);
                        }else if(pAnim_HS_menuBG.isAnimFinished() || pHero.nGameMode != 0){
                            // In game mode 1, the leaderboard Connect and Invite buttons need
                            // nMC_ScrollType 0 on top of display state 2. Retry only needs state 1
                            // or 3.
                            if (pHero.nGameMode == 1) {
                                But_MC_FB_Friends.checkBounce(x,y,pTouchPhase);
                                But_MC_FB_Global.checkBounce(x,y,pTouchPhase);
                                if(nLeaderBoard_Mission_DispState==1||nLeaderBoard_Mission_DispState==3) {
                                    But_GetScoreRetry.checkBounce(x,y,pTouchPhase);
                                } else if(nLeaderBoard_Mission_DispState==2) {
                                    if(!pFacebook.isFBLoginSucess() && nMC_ScrollType==0) {
                                        But_MailBox_FBConnect.checkBounce(x,y,pTouchPhase);
                                    }else if(pFacebook.isFBLoginSucess() && nMC_ScrollType==0 && bDrawInvite_Mission){
                                        btnFBLeaderBoardInvite.checkBounce(x,y,pTouchPhase);
                                    }
                                }
                            } else {
                                // With nGameoverScrollType 2, the touches drive the game-over
                                // scroller, which is skipped during bScrollAnim. Any other scroll
                                // type checks the chase leaderboard Retry, Connect or Invite
                                // buttons instead.
                                if(nGameoverScrollType==2) {
                                    foreach (Touch t in Input.touches) {
                                        if (!bScrollAnim) {
                                            pScroller_GameoverScroll.handleTouch(t, ScrollViewRect_GameoverScreen);
                                        }
                                    }
                                } else {
                                    if (nLeaderBoard_Chase_DispState == 1 || nLeaderBoard_Chase_DispState == 3) {
                                        But_GetScoreRetry.checkBounce(x, y, pTouchPhase);
                                    } else if (nLeaderBoard_Chase_DispState == 2) {
                                        if (!pFacebook.isFBLoginSucess() && nGameoverScrollType == 0) {
                                            But_MailBox_FBConnect.checkBounce(x, y, pTouchPhase);
                                        } else if (pFacebook.isFBLoginSucess() && nGameoverScrollType == 0 && bDrawInvite_Chase) {
                                            btnFBLeaderBoardInvite.checkBounce(x, y, pTouchPhase);
                                        }
                                    }
                                }
                                // The three scroll-tab buttons are checked in every non-mission
                                // game-over view, whatever the scroll type.
                                But_FbScroll.checkBounce(x,y,pTouchPhase);
                                But_TopchaseScroll.checkBounce(x,y,pTouchPhase);
                                But_BustedScroll.checkBounce(x,y,pTouchPhase);
                            }
                            // A nLevelStarCount other than -1 in mission mode selects the
                            // mission-completed buttons. -1, and every non-mission mode, selects
                            // Home and Restart instead.
                            if (pHero.nGameMode == 1 && pHero.pMissionData.nLevelStarCount != -1) {
                                But_MissonCompleted_Next.checkBounce(x,y,pTouchPhase);
                                But_MissonCompleted_Retry.checkBounce(x,y,pTouchPhase);
                                But_MissonCompleted_Home.checkBounce(x,y,pTouchPhase);
                            } else {
                                But_GameoverscreenHome.checkBounce(x,y,pTouchPhase);
                                But_GameoverscreenRestart.checkBounce(x,y,pTouchPhase);
                                // Skip needs both flags. If either bSkipButNeeded or
                                // bSkipButEnable is false, the button stays inert.
                                if(bSkipButNeeded && bSkipButEnable){
                                    But_MissionFailedSkip.checkBounce(x,y,pTouchPhase);
                                }
                            }
                            if(bCoinWatchVideoEnable){
                                But_CoinWatchVideo.checkBounce(x,y,pTouchPhase);
                            }
                        }
                        break;
                    }
                   
                case 6: 
                    {
                        // The null test comes first so GetVisibility is never called on a missing
                        // web view. While the web view is visible, only its close button reacts.
                        if (pMoregame.webViewObject != null && pMoregame.webViewObject.GetVisibility()){
                            btn_MoregameClose.checkBounce(x, y, pTouchPhase);;
                        }else if(bUpgradeAlert){ 
                            But_Upgrade_Store.checkBounce(x,y,pTouchPhase);
                            But_Upgrade_Cancel.checkBounce(x,y,pTouchPhase);
                        }else if (bHS_moregames) {
                            btn_MoregameClose.checkBounce(x, y, pTouchPhase);
                        }else if(!bBoostUpgradeAnim){
                            foreach (Touch t in Input.touches) {
                                if (!bScrollAnim ) {
                                    pScroller_PuchaseWindow.handleTouch(t, ScrollViewRect_purchaseWindow);
                                }
                            }
                            But_Store.checkBounce(x,y,pTouchPhase);
                            But_Combo.checkBounce(x,y,pTouchPhase);
                            But_Boost.checkBounce(x,y,pTouchPhase);
                            But_Free.checkBounce(x,y,pTouchPhase);
                            // Back is not offered when nGetCurrentPlatform() is 0. The
                            // daily-challenge screen uses the same rule.
                            if(nGetCurrentPlatform() != 0){
                                But_BackpurchaseWindow.checkBounce(x,y,pTouchPhase);
                            }
                            // Called after the fixed store buttons on every touch outside the
                            // blocking states above.
                            buyButevents_PurchaseWindow();
                        }
                        break;
                    }
                case 1: 
                    {
                        // Only mission 13, outside a daily challenge, has a tap-to-continue here.
                        // It opens strictly after 3 seconds: a start time of 10.0 with Time.time
                        // 13.5 enables it, while exactly 13.0 does not.
                        if (pHero.nGameMode == 1 && pHero.nMissionID == 13 && !bDailyChallenge) {
                            if(bBringBackDemoTapToContinueAlert == true && Time.time - fBringBack_Demo__TaptoContinue_StartTime > 3) {
                                But_MissonInfoTapToContinue.checkBounce(x, y, pTouchPhase);
                            }
                        }
                        break;
                    }

            	case 10: // Missoncompleted
            	    {
                        // Nothing in mode 10 responds until the menu background animation has
                        // finished. After that, the rate-it alert still takes priority.
                        if(pAnim_HS_menuBG.isAnimFinished()){
                            if(pRateit.bShowRateItAlert){
                                pRateit.ButtonBounceChecking(pTouchPositon.x, Screen.height - pTouchPositon.y, pTouchPhase);
                            }else{
                            But_MissonCompleted_Next.checkBounce(x,y,pTouchPhase);
                            But_MissonCompleted_Retry.checkBounce(x,y,pTouchPhase);
                            But_MissonCompleted_Home.checkBounce(x,y,pTouchPhase);
                            But_MC_FB_Friends.checkBounce(x,y,pTouchPhase);
                            But_MC_FB_Global.checkBounce(x,y,pTouchPhase);
                            // Like mode 5, the coin video button is gated solely by
                            // bCoinWatchVideoEnable.
                            if(bCoinWatchVideoEnable){
                                But_CoinWatchVideo.checkBounce(x,y,pTouchPhase);
                            }
                            // These are the same mission leaderboard rules as game mode 1 in mode
                            // 5. Connect and Invite need nMC_ScrollType 0.
                            if(nLeaderBoard_Mission_DispState==1||nLeaderBoard_Mission_DispState==3) {
                                    But_GetScoreRetry.checkBounce(x,y,pTouchPhase);
                                } else if(nLeaderBoard_Mission_DispState==2) {
                                    if(!pFacebook.isFBLoginSucess() && nMC_ScrollType==0) {
                                        But_MailBox_FBConnect.checkBounce(x,y,pTouchPhase);
                                    }else if(pFacebook.isFBLoginSucess() && nMC_ScrollType==0 && bDrawInvite_Mission){
                                        btnFBLeaderBoardInvite.checkBounce(x,y,pTouchPhase);
                                    }
                                }
                            }
                        }
                        break;
                    }
                case 9: 
            	    {
                        // All map input stops during the map button animation or while either flag
                        // is set. The map object gets the unflipped touch position plus
                        // buttonClickPoint, unlike the buttons.
                        if (!bMapButtonAnim && !bNoMoreLiveAlert && !bHS_asklife) {
                            pMapObj.mapButtonEventChecking(pTouchPositon, pTouchPhase, buttonClickPoint);
                            But_HS_Coin.checkBounce(x, y, pTouchPhase);
                            But_HS_Key.checkBounce(x, y, pTouchPhase);
                            But_HS_Life.checkBounce(x, y, pTouchPhase);
                            But_Mapback.checkBounce(x, y, pTouchPhase);
                        }
                        break;
                    }
            	case 12:
            	    {
                        // Mode 12 mirrors the mode-0 leaderboard, share and settings branches, but
                        // uses the Menu button set and the bLeaderBoardbtnClick, bFBbtnClick and
                        // bGoogleLbbtnClick flags.
                        if(bLeaderBoardbtnClick){
                            But_Menu_GoogleLB.checkBounce(x,y,pTouchPhase);
                            But_Menu_FBLB.checkBounce(x,y,pTouchPhase);
                        }else if(bFBbtnClick){
                            But_FBLB_AlertChase.checkBounce(x,y,pTouchPhase);
                            But_FBLB_AlertMission.checkBounce(x,y,pTouchPhase);
                            But_FBLB_Friends.checkBounce(x,y,pTouchPhase);
                            But_FBLB_Global.checkBounce(x,y,pTouchPhase);
                            But_FBLB_Alertclose.checkBounce(x,y,pTouchPhase);
                            if(nLeaderBoard_Mission_DispState==1||nLeaderBoard_Mission_DispState==3||nLeaderBoard_Chase_DispState==1||nLeaderBoard_Chase_DispState==3) {
                                But_GetScoreRetry.checkBounce(x,y,pTouchPhase);
                            } else if(nLeaderBoard_Mission_DispState==2||nLeaderBoard_Chase_DispState==2) {
                                if(!pFacebook.isFBLoginSucess()){
                                    // As in mode 0, this test reduces to !bFBLBglobal. Connect is
                                    // live on the non-global tab for logged-out users.
                                    if((!bFB_MsnEnablebtnClick&&!bFBLBglobal)||(bFB_MsnEnablebtnClick&&!bFBLBglobal)) {
                                        But_MailBox_FBConnect.checkBounce(x,y,pTouchPhase);
                                    }
                                } if(pFacebook.isFBLoginSucess()){
                                    if((!bFB_MsnEnablebtnClick&&!bFBLBglobal&&bDrawInvite_Chase)||(bFB_MsnEnablebtnClick&&!bFBLBglobal&&bDrawInvite_Mission)) {
                                        btnFBLeaderBoardInvite.checkBounce(x,y,pTouchPhase);
                                    }
                                }
                            }
                        } else if (bGoogleLbbtnClick) {
                            checkBounceGooglePluseAlert(x,y);
                        } else if (bHS_allshare) {
                            if(pAnim_MailBox.isAnimFinished()){
                                btn_fbLog.checkBounce(pTouchPositon.x, Screen.height - pTouchPositon.y, pTouchPhase);
                                btn_Whatsapp.checkBounce(pTouchPositon.x, Screen.height - pTouchPositon.y, pTouchPhase);
                                btn_MailShare.checkBounce(pTouchPositon.x, Screen.height - pTouchPositon.y, pTouchPhase);
                                btn_SMSShare.checkBounce(pTouchPositon.x, Screen.height - pTouchPositon.y, pTouchPhase);
                                btn_Twitter.checkBounce(pTouchPositon.x, Screen.height - pTouchPositon.y, pTouchPhase);
                                But_AllShare_Close.checkBounce(pTouchPositon.x, Screen.height - pTouchPositon.y, pTouchPhase);
                            }
                        } else if (bHS_settings) {
                            if (bShowNickName) {
                                btnNickNameOk.checkBounce(x,y,pTouchPhase);
                            } else {
                                // While the language window is loading, this empty branch drops
                                // the touch, so no settings button reacts.
                                if(bCanLanguageWindowLoadingDraw){
                                }else if(bShowLanguageWindow){
                                    But_Language_OK.checkBounce(x,y,pTouchPhase);
                                    But_Language_Eng.checkBounce(x,y,pTouchPhase);
                                    But_Language_Span.checkBounce(x,y,pTouchPhase);
                                    But_Language_Port.checkBounce(x,y,pTouchPhase);
                                    But_Language_Fre.checkBounce(x,y,pTouchPhase);
                                    But_Language_Germ.checkBounce(x,y,pTouchPhase);
                                    But_Language_Jap.checkBounce(x,y,pTouchPhase);
                                }else if(pAnim_HS_menuBG.isAnimFinished()){
                                    But_settingsClose.checkBounce(x,y,pTouchPhase);
                                    But_Settings_Music.checkBounce(x,y,pTouchPhase);
                                    But_Settings_Sound.checkBounce(x,y,pTouchPhase);
                                    But_settings_Notification.checkBounce(x,y,pTouchPhase);
                                    if(bRestoreEnabled){
                                        But_Settings_RestorePurchase.checkBounce(x,y,pTouchPhase);
                                    }
									But_Settings_FBLogout.checkBounce(x,y,pTouchPhase);
                                    But_Settings_EditNickName.checkBounce(x,y,pTouchPhase);
                                    But_Settings_Language.checkBounce(x,y,pTouchPhase);
                                }
                            }
                        } else if (bHS_moregames) {
                            btn_MoregameClose.checkBounce(x, y, pTouchPhase);
                        } else if (bHS_about) {
                            // The privacy window covers the About panel. While it is open, only
                            // its close button responds and the drag handling below is skipped.
                            if(bPrivacyWindow){
                                But_Privacy_Close.checkBounce(x, y, pTouchPhase);
                            }else if(pAnim_MailBox.isAnimFinished()) {
                                // Drag tracking: Began stores the start point. Moved passes the
                                // new position to checkUpdatePos before overwriting prevTouchPos,
                                // so checkUpdatePos can still see the previous point. Ended clears
                                // bTouchEnabled.
                                if (pTouchPhase == TouchPhase.Began) {
                                    prevTouchPos = pTouchPositon;
                                    bTouchEnabled = true;
                                } else if (pTouchPhase == TouchPhase.Moved) {
                                    bTouchEnabled = true;
                                    checkUpdatePos(pTouchPositon);
                                    prevTouchPos = pTouchPositon;
                                } else if (pTouchPhase == TouchPhase.Ended) {
                                    bTouchEnabled = false;
                                }
                                btn_AboutClose.checkBounce(x, y, pTouchPhase);
                                btn_AboutPrivacy.checkBounce(x, y, pTouchPhase);
                            }
                        } else {
                            // With no overlay open, all menu buttons are checked every call. The
                            // character arrows and the Select/Ready pair below depend on the
                            // centred character.
                            But_Menu_back.checkBounce(x,y,pTouchPhase);
                            But_Menu_Shop.checkBounce(x,y,pTouchPhase);
                            But_Menu_LeaderBoard.checkBounce(x,y,pTouchPhase);
                            But_Menu_Achievement.checkBounce(x,y,pTouchPhase);
                            But_Menu_Free.checkBounce(x,y,pTouchPhase);
                            But_Menu_Share.checkBounce(x,y,pTouchPhase);
                            But_Menu_Settings.checkBounce(x,y,pTouchPhase);
                            But_Menu_MoreGames.checkBounce(x,y,pTouchPhase);
                            But_Menu_About.checkBounce(x,y,pTouchPhase);

                            // centre_character runs from 0 to 4. The left arrow is dead at 0 and
                            // the right arrow is dead at 4, so browsing stops at both ends.
                            if(centre_character != 0) {
                                But_Menu_left.checkBounce(x,y,pTouchPhase);
                            }
                            if(centre_character != 4) {
                                But_Menu_Right.checkBounce(x,y,pTouchPhase);
                            }

                            // ready_character_idx is indexed by centre_character. A value of 1
                            // makes Ready live, and any other value makes Select live, so exactly
                            // one of the two responds.
                            if(ready_character_idx[centre_character] != 1) {
                                But_Menu_Select.checkBounce(x,y,pTouchPhase);
                            } else if(ready_character_idx[centre_character] == 1) {//ready
                                But_Menu_Ready.checkBounce(x,y,pTouchPhase);
                            }

                            But_Menu_Key.checkBounce(x,y,pTouchPhase);
                            But_Menu_Coin.checkBounce(x,y,pTouchPhase);
                            But_Menu_life.checkBounce(x,y,pTouchPhase);
                        }
                        // This is the same tap-outside dismissal as mode 0, here for the menu
                        // leaderboard popup. A Began touch outside both button rectangles reverses
                        // pAnim_menu_LeaderBoard once.
                        if (!bLBwronganim && bLeaderBoardbtnClick && pTouchPhase == TouchPhase.Began) {
                            if (pTouchPositon.x < But_Menu_GoogleLB.getOriginalDimension().x || pTouchPositon.x > (But_Menu_GoogleLB.getOriginalDimension().width + But_Menu_GoogleLB.getX()) || Screen.height - pTouchPositon.y < But_Menu_GoogleLB.getOriginalDimension().y || Screen.height - pTouchPositon.y > (But_Menu_GoogleLB.getOriginalDimension().height + But_Menu_GoogleLB.getY())) {
                                if (pTouchPositon.x < But_Menu_FBLB.getOriginalDimension().x || pTouchPositon.x > (But_Menu_FBLB.getOriginalDimension().width + But_Menu_FBLB.getX()) || Screen.height - pTouchPositon.y < But_Menu_FBLB.getOriginalDimension().y || Screen.height - pTouchPositon.y > (But_Menu_FBLB.getOriginalDimension().height + But_Menu_FBLB.getY())) {
                                    pAnim_menu_LeaderBoard.resetAllValues();
                                    pAnim_menu_LeaderBoard.setIsReverse(true);
                                    bLBwronganim = true;
                                }
                            }
                        }
                        break;
                    }
                case 4: // LEVELUP
                    {
                        // The level-up screen has one button, and the flipped coordinates are
                        // computed inline.
                        But_Levelupscreen_Play.checkBounce(pTouchPositon.x, Screen.height - pTouchPositon.y, pTouchPhase);
                        break;
                    }
                case 22: // Daily_Challenge
                    {
                        
                        if(nGetCurrentPlatform()!=0){
                            But_DailyChallenge_Back.checkBounce(x,y,pTouchPhase);
                        }
                        
                        // The daily-challenge scroller gets every active touch only when
                        // nDailyChallengeCount is 6 or more, and not during bScrollAnim.
                        foreach (Touch t in Input.touches) {
                            if (!bScrollAnim && nDailyChallengeCount>5) {
                                pScroller_DailyChallenge.handleTouch(t, ScrollViewRect_DailyChallenge);
                            }
                        }
                        // Runs on every call in this mode, including touches the scroller has also
                        // used.
                        buyButevents_DailyChallenge();
                        break;
                    }
            }
        }// else bAchievementAlert
    }
}
