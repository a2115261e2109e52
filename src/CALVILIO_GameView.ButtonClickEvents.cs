/*
 * Handles taps on the level map, the purchase window and the friend-list screens. Map taps go
 * through a one-time first-mission social prompt and a life check before a mission starts.
 * Purchase-window taps become a row index through OnClickEventsInPurchaseWindow. That index either
 * upgrades a boost, which spends coins, keys or lives in canUpgrade and queues a flight animation,
 * or starts a store purchase, rewarded video, invite, like or share. The checkbox handlers toggle
 * one friend row and set the accept and check-all buttons from how many rows are ticked.
 * gameMissionsLeveUpItems stores stars and best scores and posts the score when online.
 */
using UnityEngine;
using System;
using System.Linq;

public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector
{
    //--------------------------
    public void gameMissionsLeveUpItems(int _levelId, int _starCount, int _score, int _gameType)
    {
        // A _gameType of 1 stores stars and updates the mission leaderboard; any other value goes
        // to the chase leaderboard and stores no stars.
        if (_gameType == 1)
        {
            // Stars are stored under _levelId + 1, which matches buttonClickPoint passing
            // _clickedLevelPoint - 1 to mission_ButtonEvents.
            pMapObj.insertLevelStarData(_levelId + 1, _starCount);

            //---------------------In Game MisnAchievementsions updatation----------------------------
            if (_score > 0)
            {
                // The best mission score is cached in preferences under the leaderboard id itself.
                // A score is submitted only when it beats the cached value: with 1200 cached, a
                // _score of 1500 is submitted and cached, while 1000 submits nothing.
                int misnScore = CALVILIO_Preference.getInstance()._Get(CALVILIO_Constants.learboard_AchivID_Mission, 0);
                if (misnScore < _score)
                {
                    pLeaderBoard.OnAddScoreToLeaderBorad(CALVILIO_Constants.learboard_AchivID_Mission, _score);
                    CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.learboard_AchivID_Mission, _score);
                }
            }
        }
        else
        {
            if (_score > 0)
            {
                // Chase mode caches its best score under a fixed preference key but submits it to
                // the chase leaderboard id, using the same "beat the cache" rule.
                int chsScore = CALVILIO_Preference.getInstance()._Get("CHASE_LEADERBOARD_ID", 0);
                if (chsScore < _score)
                {
                    pLeaderBoard.OnAddScoreToLeaderBorad(Android_GPGSIds.leaderboard_chase_leaders, _score);
                    CALVILIO_Preference.getInstance()._Set("CHASE_LEADERBOARD_ID", _score);
                }
            }
        }

        //---------------------------------------------------------------------
        if (pHero.isConnectedInternet())
        {
            // Both leaderboard display states are set to 0 and fLoadingStrtTime is stamped before
            // postScoreURL runs. When offline they go straight to 1 and nothing is posted.
            nLeaderBoard_Chase_DispState = nLeaderBoard_Mission_DispState = 0;
            fLoadingStrtTime = Time.time;
            postScoreURL(_levelId, _score, _gameType, false);
        }
        else
            nLeaderBoard_Chase_DispState = nLeaderBoard_Mission_DispState = 1;
        //---
    }
    /// <summary>
    /// Forwards the leaderboard type unchanged to getScoreFromInternet.
    /// </summary>
    void callGetScoreFunction(int type)
    {
        getScoreFromInternet(type);
    }
    //.....................................ENDS Here.............................
    #region "button click events"

    void MapPointChecking(int _clickedLevelPoint)
    {
        // Stores 3 stars for the tapped point directly, then runs the map's back-button handling.
        pMapObj.insertLevelStarData(_clickedLevelPoint, 3);
        mapBackButtonEvents();
    }
    //............
    void buttonClickPoint(int _clickedLevelPoint)
    {
        // Every map tap clears bDailyChallenge before any of the checks below.
        pHero.playSound(CALVILIO_Constants.buttonClick1, 0.5f, false);
        bDailyChallenge = false;
        //-----------------------------------
        if (_clickedLevelPoint == 1 && pAds.firstFBCheck == 1 && CALVILIO_Preference.getInstance()._Get(CALVILIO_Constants.playerPref_firstMissionFbConnect, 0) == 0 && !pFacebook.isFBLoginSucess())
        {
            // The first mission shows a one-time social prompt while pAds.firstFBCheck is 1, the
            // saved first-mission flag is still 0 and the player is not logged in. The tap is
            // consumed here, and frstMissionFbLoginEvent takes over.
            bFirstMissionFbAlert = true;
            frstMissionFbLoginEvent();
            return;
        }

        // Points 1 to 10 start even when canPlayGameUsingLife is false: point 10 gives 9 < 10.
        // From point 11 on (10 < 10 is false), a missing life opens the no-more-lives alert.
        if (canPlayGameUsingLife() || _clickedLevelPoint - 1 < 10)
        {
            // Tapping the last loaded level, when it is above 10, returns to the map instead of
            // starting that mission again.
            if (pHero.nLastLoadedLevel > 10 && pHero.nLastLoadedLevel != 0 && _clickedLevelPoint == pHero.nLastLoadedLevel)
            {
                // If that level is also the highest unlocked one, levUnlockPoints runs for it
                // first. nLastLoadedLevel is then reset to 0, so the next tap on the same point
                // starts the mission normally.
                if (pMapObj.getUnlockedLevel() == pHero.nLastLoadedLevel)
                {
                    pMapObj.levUnlockPoints(pHero.nLastLoadedLevel);
                }

                mapBackButtonEvents();
                pHero.nLastLoadedLevel = 0;
            }
            else
            {
                // mission_ButtonEvents takes the zero-based index. The map buttons are then
                // destroyed, and StopMusicWithFade is invoked on pHero every 0.1 s starting now.
                mission_ButtonEvents(_clickedLevelPoint - 1);
                pMapObj.destroyMapBtnObjs();
                pHero.InvokeRepeating("StopMusicWithFade", 0f, 0.1f);
            }
        }
        else
        {
            // Reached only for points above 10 when canPlayGameUsingLife is false.
            NoMoLiveAlertScreen();
        }

    }
    //---of frstMissionFbLoginEvent()---
    void frstMissionFbalertCloseButEvents()
    {
        // Closing the prompt saves the first-mission flag as 1, so the prompt condition in
        // buttonClickPoint is false from then on. The retap of point 1 happens only while
        // nScreenMode is still the mission mode, and it then goes through the normal life checks.
        bFirstMissionFbAlert = false;
        CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_firstMissionFbConnect, 1);
        
        if(nScreenMode == CALVILIO_Constants._nMissionMode)
        buttonClickPoint(1);
    }
    void frstMissionFbLoginEvent()
    {
        // When offline, the prompt is closed at once, which records it as shown and retaps point
        // 1. When online, a player who is not logged in gets a login. A logged-in player with the
        // friend-list permission gets the invite dialog. A logged-in player without it gets
        // bInviteReLogin set and a second login.
        if (pHero.isConnectedInternet())
        {
            if (!pFacebook.isFBLoginSucess())
            {
                // pHero.bCanShowAdOnForeGround is cleared before every login, invite and share
                // call in this file.
                pHero.bCanShowAdOnForeGround = false;
                pFacebook.FBLogin(FBLoginCompleted, FBLoginFailed);
            }
            else
            {
                if (pFacebook.HaveFrndListPermission)
                {
                    pHero.bCanShowAdOnForeGround = false;
                    pFacebook.inviteAppRequest(CALVILIO_Constants.AllShare, shareMsg + " " + shareURL, "Data", AppInviteSucess, AppInviteFailed);
                }
                else
                {
                    bInviteReLogin = true;
                    pHero.bCanShowAdOnForeGround = false;
                    pFacebook.FBLogin(FBLoginCompleted, FBLoginFailed);
                }
            }
        }
        else
        {
            frstMissionFbalertCloseButEvents();
        }
    }
    //-----------------

    void buyButevents_PurchaseWindow()
    {
        // OnClickEventsInPurchaseWindow turns the touch into a row index of the scrolled list, or
        // NOT_PRESSED. The touch y is flipped with Screen.height - y because Unity touch positions
        // count from the bottom of the screen, while this layout counts from the top.
        int res;
        res = OnClickEventsInPurchaseWindow(
        pTouchPositon.x, Screen.height - pTouchPositon.y, pTouchPhase,
        CALVILIO_UIcommonFunc.ScaleY(purchaseWindow_CurPos.y), purchaseWindow_BarHeight + purchaseWindow_BarGap,
        ScrollViewRect_purchaseWindow, rect_ClickPos_PurchaseWindow);

        if (res != CALVILIO_Constants.NOT_PRESSED)
        {
            if (nPurchaseType == CALVILIO_Constants.nPurchasee_IN_Deals)
            {
                // The last two deal rows are the combo offers, and a tap on one whose
                // nDealComboOffer flag is 0 is ignored. For example, with 6 deals, rows 4 and 5
                // are the combos.
                if (pHero.nDealComboOffer_1 == 0 && res == pHero.pPurchaseItemsData_Deals.Count - 2)
                    return;

                if (pHero.nDealComboOffer_2 == 0 && res == pHero.pPurchaseItemsData_Deals.Count - 1)
                    return;
            }

            //     Upgrades 
            if (nPurchaseType == CALVILIO_Constants.nPurchasee_IN_Boosts)
            {
                // A boost row acts only below nMax_Level; at the maximum, the tap does nothing,
                // not even the click sound.
                if (pHero.pPurchaseItemsData_Boost.ElementAt(res).nCurUpgradeState < CALVILIO_Constants.nMax_Level)
                {
                    pHero.playSound(CALVILIO_Constants.buttonClickUpgrade, 1f, false);
                    // canUpgrade both checks the balance and deducts the cost, so the level is
                    // raised only after the currency has been spent.
                    if (canUpgrade(res))
                    {
                        pHero.pPurchaseItemsData_Boost.ElementAt(res).nCurUpgradeState++;
                        // If the level overshoots nMax_Level, it is set back to 5.
                        if (pHero.pPurchaseItemsData_Boost.ElementAt(res).nCurUpgradeState > CALVILIO_Constants.nMax_Level)
                        {
                            pHero.pPurchaseItemsData_Boost.ElementAt(res).nCurUpgradeState = 5;
                        }

                        // The new level is copied into CALVILIO_Constants.nUpgrade_CurState and
                        // into the row's preference key. _SaveAll is then called after both this
                        // _Set and the currency _Set made in canUpgrade.
                        CALVILIO_Constants.nUpgrade_CurState[res] = pHero.pPurchaseItemsData_Boost.ElementAt(res).nCurUpgradeState;

                        CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_Upgrade_CurStateKey[res],
                        CALVILIO_Constants.nUpgrade_CurState[res]);
                        CALVILIO_Preference.getInstance()._SaveAll();

                        pHero.update_UpgradeInfo();

                        // The flight animation is queued only while the boost can still go higher;
                        // reaching the maximum skips it. The group and its time are reset first,
                        // so a previous flight that is still running is replaced.
                        if (pHero.pPurchaseItemsData_Boost.ElementAt(res).nCurUpgradeState < CALVILIO_Constants.nMax_Level)
                        {
                            pHero.fBezierGroupAnimTime = 0;
                            pHero.pBezierAnimation_Group.Clear();
                            bBoostUpgradeAnim = true;


                            Vector3 vStrtPoint;
                            Vector3 vEndPoint;
                            // All ten items get the same points, sizes and texture, because
                            // nothing in the loop depends on i.
                            for (int i = 0; i < 10; i++)
                            {
                                // Every flight ends just left of the tapped row's buy button. The
                                // end y is the list's scaled scroll offset, plus the scroll rect's
                                // y, plus res row pitches, plus the button's y, plus ScaleY(2).
                                vEndPoint = new Vector3(rect_purchaseBuy.x - CALVILIO_UIcommonFunc.ScaleX(8.0f),
                                    CALVILIO_UIcommonFunc.ScaleY(purchaseWindow_CurPos.y) + this.ScrollViewRect_purchaseWindow.y
                                    + (purchaseWindow_BarHeight + purchaseWindow_BarGap) * res + rect_purchaseBuy.y + CALVILIO_UIcommonFunc.ScaleY(2),
                                    0);
                                float fStrtWid, fDisWid, fDisLen;
                                float fStrtHei, fDisHei, fDisHen;

                                fStrtWid = CALVILIO_UIcommonFunc.ScaleX(32);
                                fDisWid = CALVILIO_UIcommonFunc.ScaleX(50);
                                fDisLen = CALVILIO_UIcommonFunc.ScaleX(20);

                                fStrtHei = CALVILIO_UIcommonFunc.ScaleY(32);
                                fDisHei = CALVILIO_UIcommonFunc.ScaleY(50);
                                fDisHen = CALVILIO_UIcommonFunc.ScaleY(20);
                                // The start point and the icon follow the currency that paid. Rows
                                // 0 and 8 fly a key from the key counter, rows 2 and 3 a life from
                                // the life counter, and rows 1, 4, 5, 6 and 7 a coin from the coin
                                // counter. This row grouping matches the one in canUpgrade.
                                if (res == 0 || res == 8)
                                {
                                    vStrtPoint = new Vector3(rect_KeycountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(26), rect_KeycountPurchasewindow.y - CALVILIO_UIcommonFunc.ScaleY(6),
                                    0);
                                    // Each currency bends its curve differently. Keys use a fixed
                                    // x of ScaleX(80) with the end's y plus ScaleY(10). Lives use
                                    // the x halfway between start and end with the same y. Coins
                                    // use a fixed x of ScaleX(50) with the y halfway between start
                                    // and end.
                                    Vector3 vMiddlePoint = new Vector3(CALVILIO_UIcommonFunc.ScaleX(80), vEndPoint.y + CALVILIO_UIcommonFunc.ScaleY(10));

                                    // Arguments are start time 0 and speed 5, then sizes for the
                                    // start, centre and end points of 32, 50 and 20 scaled units.
                                    // The icon therefore grows toward the middle of the curve and
                                    // shrinks at its end.
                                    pHero.pBezierAnimation_Group.Add(new CALVILIO_BezierAnimation(vStrtPoint, vMiddlePoint, vEndPoint,
                                    0, 5,
                                    fStrtWid, fStrtHei,
                                    fDisWid, fDisHei,
                                    fDisLen, fDisHen,
                                    pCalvilio_Textures.GetTexture(CALVILIO_Constants._KeyImg), false));
                                }
                                else if (res == 2 || res == 3)
                                {
                                    vStrtPoint = new Vector3(rect_LifecountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(26), rect_LifecountPurchasewindow.y - CALVILIO_UIcommonFunc.ScaleY(6),
                                    0);
                                    Vector3 vMiddlePoint = new Vector3((vStrtPoint.x + vEndPoint.x) / 2, vEndPoint.y + CALVILIO_UIcommonFunc.ScaleY(10));

                                    pHero.pBezierAnimation_Group.Add(new CALVILIO_BezierAnimation(vStrtPoint, vMiddlePoint, vEndPoint,
                                    0, 5,
                                    fStrtWid, fStrtHei,
                                    fDisWid, fDisHei,
                                    fDisLen, fDisHen,
                                    pCalvilio_Textures.GetTexture(CALVILIO_Constants._Life), false));
                                }
                                else if (res == 1 || res == 4 || res == 5 || res == 6 || res == 7)
                                {
                                    vStrtPoint = new Vector3(rect_CoincountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(30), rect_CoincountPurchasewindow.y - CALVILIO_UIcommonFunc.ScaleY(6),
                                    0);
                                    Vector3 vMiddlePoint = new Vector3(CALVILIO_UIcommonFunc.ScaleX(50), (vStrtPoint.y + vEndPoint.y) / 2);

                                    pHero.pBezierAnimation_Group.Add(new CALVILIO_BezierAnimation(vStrtPoint, vMiddlePoint, vEndPoint,
                                    0, 5,
                                    fStrtWid, fStrtHei,
                                    fDisWid, fDisHei,
                                    fDisLen, fDisHen,
                                    pCalvilio_Textures.GetTexture(CALVILIO_Constants._CoinImg), false));
                                }
                            }
                        }

                        // Analytics get the row and its new level after every successful upgrade,
                        // whether or not the animation was queued.
                        pHero.post_Analytics_Upgrades(res, CALVILIO_Constants.nUpgrade_CurState[res]);
                    }
                    else
                    {
                        // When canUpgrade fails, the upgrade alert is raised, its store and cancel
                        // buttons reset and pAnim_NoInternet restarted. canUpgrade has already set
                        // sUpgradeAlertItemName and sUpgradeAlertItemCount for this row.
                        bUpgradeAlert = true;
                        But_Upgrade_Store.ResetAnimationDatas();
                        But_Upgrade_Cancel.ResetAnimationDatas();
                        pAnim_NoInternet.resetAllValues();
                    }
                }
            }
            else
            {
                // Every tab other than boosts is handled here.
                switch (nPurchaseType)
                {
                    //  Store
                    case (CALVILIO_Constants.nPurchasee_IN_Store):
                        {
                            pHero.playSound(CALVILIO_Constants.buttonClickUpgrade, 1f, false);
                            // Store and deal rows start a purchase with the row's
                            // ProductID_GooglePlayStore, with no connection check on this path.
                            pHero.StartPurchase(pHero.pPurchaseItemsData_Store[res].ProductID_GooglePlayStore);

                            break;
                        }
                    //   Deals
                    case (CALVILIO_Constants.nPurchasee_IN_Deals):
                        {
                            pHero.playSound(CALVILIO_Constants.buttonClickUpgrade, 1f, false);
                            pHero.StartPurchase(pHero.pPurchaseItemsData_Deals[res].ProductID_GooglePlayStore);
                            break;
                        }
                    //    Boost
                    case (CALVILIO_Constants.nPurchasee_IN_Boosts):
                        {

                            // Boost taps never reach this case, because the branch above handles
                            // that tab.
                            break;
                        }
                    //   Lives
                    case (CALVILIO_Constants.nPurchasee_IN_Lives):
                        {
                            // The lives tab needs a connection, except for row 0 while
                            // bRewardedVideoTimeUp is false. In that case the row-0 handler below
                            // finds its own condition false and does nothing, so the tap is
                            // absorbed without showing the no-internet alert.
                            if (pHero.isConnectedInternet() || (nPurchaseType == CALVILIO_Constants.nPurchasee_IN_Lives && res == 0 && !bRewardedVideoTimeUp))
                            {
                                switch (res)//LIfe
                                {
                                    case 0:
                                        {
                                            // A rewarded video is offered only when lives are
                                            // below the given total and bRewardedVideoTimeUp is
                                            // set. Showing the video clears that flag. If no video
                                            // is available, a new one is requested and a toast is
                                            // shown instead.
                                            if (pHero.pCalviLio_LifeCalc.getCurrentLifeCount() < pHero.pCalviLio_LifeCalc.getTotalGivenLifeCount() && bRewardedVideoTimeUp)
                                            {
                                                //Show Reward based ads......
                                                if (pAds.isRewardBasedVideoAvailable())
                                                {
                                                    pHero.playSound(CALVILIO_Constants.buttonClickUpgrade, 1f, false);
                                                    pAds.ShowRewardBasedVideo();
                                                    bRewardedVideoTimeUp = false;
                                                }
                                                else
                                                {
                                                    pAds.RequestRewardBasedVideo();
                                                    Start_Toast(CALVILIO_Constants.NoVideoAvailable);
                                                }
                                            }

                                            break;
                                        }
                                    case 1://Invite friends
                                        {
                                            // Invite follows the same three-way path as
                                            // frstMissionFbLoginEvent: login, invite dialog, or
                                            // re-login with bInviteReLogin set.
                                            if (!pFacebook.isFBLoginSucess())
                                            {
                                                pHero.bCanShowAdOnForeGround = false;
                                                pFacebook.FBLogin(FBLoginCompleted, FBLoginFailed);
                                            }
                                            else
                                            {
                                                if (pFacebook.HaveFrndListPermission)
                                                {
                                                    pHero.bCanShowAdOnForeGround = false;
                                                    pFacebook.inviteAppRequest(CALVILIO_Constants.AllShare, shareMsg + " " + shareURL, "Data", AppInviteSucess, AppInviteFailed);
                                                }
                                                else
                                                {
                                                    bInviteReLogin = true;
                                                    pHero.bCanShowAdOnForeGround = false;
                                                    pFacebook.FBLogin(FBLoginCompleted, FBLoginFailed);
                                                }
                                            }
                                            break;
                                        }
                                    case 2://More Games
                                        {
                                            // More Games acts only while
                                            // bMoreGameEnableInPurchaseWindow is set, and it
                                            // stamps fMoreGamesClickedTime with the tap time.
                                            if (bMoreGameEnableInPurchaseWindow)
                                            {
                                                MoreGamesButtonEvents();
                                                pHero.playSound(CALVILIO_Constants.buttonClickUpgrade, 1f, false);
                                                fMoreGamesClickedTime = Time.time;
                                            }

                                            break;
                                        }
                                    case 3://Like
                                        {
                                            pHero.playSound(CALVILIO_Constants.buttonClickUpgrade, 1f, false);
                                            // bLikeReGamePage is set on every like tap, before
                                            // either the login or the like call. Only the like
                                            // call passes likePageOpened as its callback.
                                            bLikeReGamePage = true;
                                            if (!pFacebook.isFBLoginSucess())
                                            {
                                                pFacebook.FBLogin(FBLoginCompleted, FBLoginFailed);
                                            }
                                            else
                                            {
                                                pFacebook.FBLike(CALVILIO_Constants.gamePageID, CALVILIO_Constants.gamePageName, likePageOpened);
                                            }
                                            break;
                                        }
                                    case 4://Whatsapp
                                        {
                                            // The share row sends shareTitle, shareMsg and
                                            // whatappShareUrl, and falls back to the no-internet
                                            // alert when offline.
                                            if (pHero.isConnectedInternet())
                                            {
                                                pHero.bCanShowAdOnForeGround = false;
                                                pSocialShare.shareToWhatsApp(shareTitle, shareMsg, whatappShareUrl, shareWhatsAppSucess);
                                            }
                                            else
                                            {
                                                setNoInternetAlert();
                                            }
                                            break;
                                        }
                                }
                            }
                            else
                            {
                                // Offline taps on the lives tab, other than the row-0 exception,
                                // still play the click sound before the no-internet alert.
                                pHero.playSound(CALVILIO_Constants.buttonClickUpgrade, 1f, false);
                                setNoInternetAlert();
                            }

                            break;
                        }
                }
            }
        }
    }


    /// <summary>
    /// Handles rows in the same way as buyButevents_PurchaseWindow, except that the connection test
    /// wraps every tab other than boosts. Here store and deal purchases also need a connection.
    /// </summary>
    void buyButevents_PurchaseWindow_Old()
    {
        int res;
        res = OnClickEventsInPurchaseWindow(
        pTouchPositon.x, Screen.height - pTouchPositon.y, pTouchPhase,
        CALVILIO_UIcommonFunc.ScaleY(purchaseWindow_CurPos.y), purchaseWindow_BarHeight + purchaseWindow_BarGap,
        ScrollViewRect_purchaseWindow, rect_ClickPos_PurchaseWindow);

        if (res != CALVILIO_Constants.NOT_PRESSED)
        {
            if (nPurchaseType == CALVILIO_Constants.nPurchasee_IN_Deals)
            {
                if (pHero.nDealComboOffer_1 == 0 && res == pHero.pPurchaseItemsData_Deals.Count - 2)
                    return;

                if (pHero.nDealComboOffer_2 == 0 && res == pHero.pPurchaseItemsData_Deals.Count - 1)
                    return;
            }

            //     Upgrades 
            if (nPurchaseType == CALVILIO_Constants.nPurchasee_IN_Boosts)
            {
                if (pHero.pPurchaseItemsData_Boost.ElementAt(res).nCurUpgradeState < CALVILIO_Constants.nMax_Level)
                {
                    pHero.playSound(CALVILIO_Constants.buttonClickUpgrade, 1f, false);
                    if (canUpgrade(res))
                    {
                        pHero.pPurchaseItemsData_Boost.ElementAt(res).nCurUpgradeState++;
                        if (pHero.pPurchaseItemsData_Boost.ElementAt(res).nCurUpgradeState > CALVILIO_Constants.nMax_Level)
                        {
                            pHero.pPurchaseItemsData_Boost.ElementAt(res).nCurUpgradeState = 5;
                        }

                        CALVILIO_Constants.nUpgrade_CurState[res] = pHero.pPurchaseItemsData_Boost.ElementAt(res).nCurUpgradeState;

                        CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_Upgrade_CurStateKey[res],
                        CALVILIO_Constants.nUpgrade_CurState[res]);
                        CALVILIO_Preference.getInstance()._SaveAll();

                        pHero.update_UpgradeInfo();

                        if (pHero.pPurchaseItemsData_Boost.ElementAt(res).nCurUpgradeState < CALVILIO_Constants.nMax_Level)
                        {
                            pHero.fBezierGroupAnimTime = 0;
                            pHero.pBezierAnimation_Group.Clear();
                            bBoostUpgradeAnim = true;


                            Vector3 vStrtPoint;
                            Vector3 vEndPoint;
                            for (int i = 0; i < 10; i++)
                            {
                                vEndPoint = new Vector3(rect_purchaseBuy.x - CALVILIO_UIcommonFunc.ScaleX(8.0f),
                                    CALVILIO_UIcommonFunc.ScaleY(purchaseWindow_CurPos.y) + this.ScrollViewRect_purchaseWindow.y
                                    + (purchaseWindow_BarHeight + purchaseWindow_BarGap) * res + rect_purchaseBuy.y + CALVILIO_UIcommonFunc.ScaleY(2),
                                    0);
                                float fStrtWid, fDisWid, fDisLen;
                                float fStrtHei, fDisHei, fDisHen;

                                fStrtWid = CALVILIO_UIcommonFunc.ScaleX(32);
                                fDisWid = CALVILIO_UIcommonFunc.ScaleX(50);
                                fDisLen = CALVILIO_UIcommonFunc.ScaleX(20);

                                fStrtHei = CALVILIO_UIcommonFunc.ScaleY(32);
                                fDisHei = CALVILIO_UIcommonFunc.ScaleY(50);
                                fDisHen = CALVILIO_UIcommonFunc.ScaleY(20);
                                if (res == 0 || res == 8)
                                {
                                    vStrtPoint = new Vector3(rect_KeycountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(26), rect_KeycountPurchasewindow.y - CALVILIO_UIcommonFunc.ScaleY(6),
                                    0);
                                    Vector3 vMiddlePoint = new Vector3(CALVILIO_UIcommonFunc.ScaleX(80), vEndPoint.y + CALVILIO_UIcommonFunc.ScaleY(10));

                                    pHero.pBezierAnimation_Group.Add(new CALVILIO_BezierAnimation(vStrtPoint, vMiddlePoint, vEndPoint,
                                    0, 5,
                                    fStrtWid, fStrtHei,
                                    fDisWid, fDisHei,
                                    fDisLen, fDisHen,
                                    pCalvilio_Textures.GetTexture(CALVILIO_Constants._KeyImg), false));
                                }
                                else if (res == 2 || res == 3)
                                {
                                    vStrtPoint = new Vector3(rect_LifecountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(26), rect_LifecountPurchasewindow.y - CALVILIO_UIcommonFunc.ScaleY(6),
                                    0);
                                    Vector3 vMiddlePoint = new Vector3((vStrtPoint.x + vEndPoint.x) / 2, vEndPoint.y + CALVILIO_UIcommonFunc.ScaleY(10));

                                    pHero.pBezierAnimation_Group.Add(new CALVILIO_BezierAnimation(vStrtPoint, vMiddlePoint, vEndPoint,
                                    0, 5,
                                    fStrtWid, fStrtHei,
                                    fDisWid, fDisHei,
                                    fDisLen, fDisHen,
                                    pCalvilio_Textures.GetTexture(CALVILIO_Constants._Life), false));
                                }
                                else if (res == 1 || res == 4 || res == 5 || res == 6 || res == 7)
                                {
                                    vStrtPoint = new Vector3(rect_CoincountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(30), rect_CoincountPurchasewindow.y - CALVILIO_UIcommonFunc.ScaleY(6),
                                    0);
                                    Vector3 vMiddlePoint = new Vector3(CALVILIO_UIcommonFunc.ScaleX(50), (vStrtPoint.y + vEndPoint.y) / 2);

                                    pHero.pBezierAnimation_Group.Add(new CALVILIO_BezierAnimation(vStrtPoint, vMiddlePoint, vEndPoint,
                                    0, 5,
                                    fStrtWid, fStrtHei,
                                    fDisWid, fDisHei,
                                    fDisLen, fDisHen,
                                    pCalvilio_Textures.GetTexture(CALVILIO_Constants._CoinImg), false));
                                }
                            }
                        }

                        pHero.post_Analytics_Upgrades(res, CALVILIO_Constants.nUpgrade_CurState[res]);
                    }
                    else
                    {
                        bUpgradeAlert = true;
                        But_Upgrade_Store.ResetAnimationDatas();
                        But_Upgrade_Cancel.ResetAnimationDatas();
                        pAnim_NoInternet.resetAllValues();
                    }
                }
            }
            else if (pHero.isConnectedInternet() || (nPurchaseType == CALVILIO_Constants.nPurchasee_IN_Lives && res == 0 && !bRewardedVideoTimeUp))
            {
                switch (nPurchaseType)
                {
                    //  Store
                    case (CALVILIO_Constants.nPurchasee_IN_Store):
                        {
                            pHero.playSound(CALVILIO_Constants.buttonClickUpgrade, 1f, false);
                            pHero.StartPurchase(pHero.pPurchaseItemsData_Store[res].ProductID_GooglePlayStore);

                            break;
                        }
                    //   Deals
                    case (CALVILIO_Constants.nPurchasee_IN_Deals):
                        {
                            pHero.playSound(CALVILIO_Constants.buttonClickUpgrade, 1f, false);
                            pHero.StartPurchase(pHero.pPurchaseItemsData_Deals[res].ProductID_GooglePlayStore);
                            break;
                        }
                    //    Boost
                    case (CALVILIO_Constants.nPurchasee_IN_Boosts):
                        {

                            break;
                        }
                    //   Lives
                    case (CALVILIO_Constants.nPurchasee_IN_Lives):
                        {
                            // The lives rows behave as in buyButevents_PurchaseWindow; only the
                            // connection test around them differs.
                            switch (res)//LIfe
                            {
                                case 0:
                                    {
                                        if (pHero.pCalviLio_LifeCalc.getCurrentLifeCount() < pHero.pCalviLio_LifeCalc.getTotalGivenLifeCount() && bRewardedVideoTimeUp)
                                        {
                                            //Show Reward based ads......
                                            if (pAds.isRewardBasedVideoAvailable())
                                            {
                                                pHero.playSound(CALVILIO_Constants.buttonClickUpgrade, 1f, false);
                                                pAds.ShowRewardBasedVideo();
                                                bRewardedVideoTimeUp = false;
                                            }
                                            else
                                            {
                                                pAds.RequestRewardBasedVideo();
                                                Start_Toast(CALVILIO_Constants.NoVideoAvailable);
                                            }
                                        }

                                        break;
                                    }
                                case 1://Invite friends
                                    {
                                        if (!pFacebook.isFBLoginSucess())
                                        {
                                            pHero.bCanShowAdOnForeGround = false;
                                            pFacebook.FBLogin(FBLoginCompleted, FBLoginFailed);
                                        }
                                        else
                                        {
                                            if (pFacebook.HaveFrndListPermission)
                                            {
                                                pHero.bCanShowAdOnForeGround = false;
                                                pFacebook.inviteAppRequest(CALVILIO_Constants.AllShare, shareMsg + " " + shareURL, "Data", AppInviteSucess, AppInviteFailed);
                                            }
                                            else
                                            {
                                                bInviteReLogin = true;
                                                pHero.bCanShowAdOnForeGround = false;
                                                pFacebook.FBLogin(FBLoginCompleted, FBLoginFailed);
                                            }
                                        }
                                        break;
                                    }
                                case 2://More Games
                                    {
                                        if (bMoreGameEnableInPurchaseWindow)
                                        {
                                            MoreGamesButtonEvents();
                                            pHero.playSound(CALVILIO_Constants.buttonClickUpgrade, 1f, false);
                                            fMoreGamesClickedTime = Time.time;
                                        }

                                        break;
                                    }
                                case 3://Like
                                    {
                                        pHero.playSound(CALVILIO_Constants.buttonClickUpgrade, 1f, false);
                                        bLikeReGamePage = true;
                                        if (!pFacebook.isFBLoginSucess())
                                        {
                                            pFacebook.FBLogin(FBLoginCompleted, FBLoginFailed);
                                        }
                                        else
                                        {
                                            pFacebook.FBLike(CALVILIO_Constants.gamePageID, CALVILIO_Constants.gamePageName, likePageOpened);
                                        }
                                        break;
                                    }
                                case 4://Whatsapp
                                    {
                                        if (pHero.isConnectedInternet())
                                        {
                                            pHero.bCanShowAdOnForeGround = false;
                                            pSocialShare.shareToWhatsApp(shareTitle, shareMsg, whatappShareUrl, shareWhatsAppSucess);
                                        }
                                        else
                                        {
                                            setNoInternetAlert();
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                }
            }
            else
            {
                // Every offline tap that falls through here plays the click sound, then shows the
                // no-internet alert.
                pHero.playSound(CALVILIO_Constants.buttonClickUpgrade, 1f, false);
                setNoInternetAlert();
            }
        }
    }

    /// <summary>
    /// Sets bHS_like only on a true result; a false result leaves any earlier true value in place.
    /// </summary>
    void likePageOpened(bool islikeOpened)
    {
        if (islikeOpened)
        {
            bHS_like = true;
        }
    }
    /// <summary>
    /// Reads the cost of the row's next level from its upgrade data at index nCurUpgradeState,
    /// strips thousands commas and parses the rest, so "1,500" becomes 1500. It then spends that
    /// cost from the currency chosen by the row and returns true only if the balance covered it.
    /// </summary>
    bool canUpgrade(int idx)
    {
        bool bRes = false;
        // The caller only calls this below nMax_Level, so the upgrade data needs a cost entry for
        // each index from 0 up to nMax_Level - 1.
        string strCost = pHero.pPurchaseItemsData_Boost[idx].pCALVILIO_UpgradeData.ElementAt(pHero.pPurchaseItemsData_Boost[idx].nCurUpgradeState).Amount;
        strCost = strCost.Replace(",", string.Empty);
        strCost.Trim();
        // int.Parse throws a FormatException if Amount is not a whole number once the commas are
        // removed.
        int tempCost = int.Parse(strCost);

        //--------------------------------------     Coins Upgrade  -------------------------------
        if (idx == 1 || idx == 4 || idx == 5 || idx == 6 || idx == 7)
        {
            if (CALVILIO_Constants.nTotNoOfCoins >= tempCost)
            {
                // Coins are deducted and the new total stored with _Set; the caller's _SaveAll
                // runs after a successful upgrade.
                CALVILIO_Constants.nTotNoOfCoins -= tempCost;
                CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_TotCoins, CALVILIO_Constants.nTotNoOfCoins);
                bRes = true;
            }

            // The alert name and count are set on both outcomes. After a failed check, the count
            // is the shortfall: a cost of 500 with 320 coins gives "180".
            sUpgradeAlertItemName = "Coins";
            sUpgradeAlertItemCount = (tempCost - CALVILIO_Constants.nTotNoOfCoins).ToString();
        }
        //--------------------------------------     Order Upgrade  -------------------------------
        else if (idx == 0 || idx == 8)
        {
            if (CALVILIO_Constants.nTotKeysCount >= tempCost)
            {
                // Keys follow the same deduct-and-store rule as coins, using their own preference
                // key.
                CALVILIO_Constants.nTotKeysCount -= tempCost;
                CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_TotKeyCount, CALVILIO_Constants.nTotKeysCount);
                bRes = true;
            }

            sUpgradeAlertItemName = "Keys";
            sUpgradeAlertItemCount = (tempCost - CALVILIO_Constants.nTotKeysCount).ToString();
        }
        //--------------------------------------     Life Upgrade  -------------------------------
        else if (idx == 2 || idx == 3)
        {
            if (pHero.pCalviLio_LifeCalc.getCurrentLifeCount() >= tempCost)
            {
                // Lives are spent through pCalviLio_LifeCalc rather than a stored total. If the
                // count ends up below the given total, setLastLifeAddedTime is called as well.
                pHero.pCalviLio_LifeCalc.decreaseLifeCount(tempCost);
                bRes = true;
                if (pHero.pCalviLio_LifeCalc.getCurrentLifeCount() < pHero.pCalviLio_LifeCalc.getTotalGivenLifeCount())
                {
                    pHero.pCalviLio_LifeCalc.setLastLifeAddedTime();
                }
            }

            sUpgradeAlertItemName = "Lives";
            sUpgradeAlertItemCount = (tempCost - pHero.pCalviLio_LifeCalc.getCurrentLifeCount()).ToString();
        }

        // A row index outside 0 to 8 matches no group, so the method returns false and leaves the
        // alert fields unchanged.
        return bRes;
    }
    void mailBoxcheckBoxBtnEvent()
    {
        // Acts only when logged in, with a non-empty list and no load in progress. The hit area is
        // one list bar, shifted right by ScaleX(20).
        if (pFacebook.isFBLoginSucess() && listAskSend.Count > 0 && !dMailBoxisLoading)
        {
            int res;
            res = OnClickEventsInPurchaseWindow(
            pTouchPositon.x, Screen.height - pTouchPositon.y, pTouchPhase,
            CALVILIO_UIcommonFunc.ScaleY(MailBoxScroll_CurPos.y), this.MailBoxScroll_BarHeight + MailBoxScroll_BarGap,
            ScrollViewRect_MailBoxScroll, new Rect(MailBoxScroll_BarStrtPosX + CALVILIO_UIcommonFunc.ScaleX(20), MailBoxScroll_BarStrtPosY, MailBoxScroll_BarWid, MailBoxScroll_BarHeight));

            // The res < Count test keeps a row index beyond the end of the list from indexing it.
            if (res != CALVILIO_Constants.NOT_PRESSED && res < listAskSend.Count)
            {
                if (!listAskSend[res].bCheckbox)
                {
                    listAskSend[res].bCheckbox = true;
                }
                else
                {
                    listAskSend[res].bCheckbox = false;
                }

                // After the toggle, the ticked rows are counted again. Accept is enabled while at
                // least one row is ticked, and check-all is disabled once every row is ticked: 3
                // of 3 ticked disables it, 2 of 3 enables it.
                int nCheckCount = 0;
                for (int i = 0; i < listAskSend.Count; i++)
                {
                    if (listAskSend[i].bCheckbox)
                        nCheckCount++;
                }

                if (nCheckCount > 0)
                {
                    But_Mail_Accept.setEnable(true);
                }
                else
                {
                    But_Mail_Accept.setEnable(false);
                }

                if (nCheckCount == listAskSend.Count)
                {
                    But_Mail_CheckAll.setEnable(false);
                }
                else
                {
                    But_Mail_CheckAll.setEnable(true);
                }
            }
        }
    }
    /// <summary>
    /// Applies the same toggle and button rules as the mail-box list to listSendLife, but requires
    /// only a login.
    /// </summary>
    void sendLifecheckBoxBtnEvent()
    {
        if (pFacebook.isFBLoginSucess())
        {
            int res;
            res = OnClickEventsInPurchaseWindow(
            pTouchPositon.x, Screen.height - pTouchPositon.y, pTouchPhase,
            CALVILIO_UIcommonFunc.ScaleY(SendLifeScroll_CurPos.y), this.SendLifeScroll_BarHeight + SendLifeScroll_BarGap,
            ScrollViewRect_SendLifeScroll, new Rect(SendLifeScroll_BarStrtPosX + CALVILIO_UIcommonFunc.ScaleX(20), SendLifeScroll_BarStrtPosY, SendLifeScroll_BarWid, SendLifeScroll_BarHeight));

            if (res != CALVILIO_Constants.NOT_PRESSED && res < listSendLife.Count)
            {
                if (!listSendLife[res].bCheckbox)
                {
                    listSendLife[res].bCheckbox = true;
                }
                else
                {
                    listSendLife[res].bCheckbox = false;
                }

                int nCheckCount = 0;
                for (int i = 0; i < listSendLife.Count; i++)
                {
                    if (listSendLife[i].bCheckbox)
                        nCheckCount++;
                }

                if (nCheckCount > 0)
                {
                    But_SendLife_Accept.setEnable(true);
                }
                else
                {
                    But_SendLife_Accept.setEnable(false);
                }

                if (nCheckCount == listSendLife.Count)
                {
                    But_SendLife_CheckAll.setEnable(false);
                }
                else
                {
                    But_SendLife_CheckAll.setEnable(true);
                }
            }
        }
    }
    /// <summary>
    /// Applies the same toggle and button rules to listAskLife. Unticking also enables check-all
    /// straight away, and the recount below then sets it again.
    /// </summary>
    void askLifecheckBoxBtnEvent()
    {
        if (pFacebook.isFBLoginSucess())
        {
            int res;
            res = OnClickEventsInPurchaseWindow(
            pTouchPositon.x, Screen.height - pTouchPositon.y, pTouchPhase,
            CALVILIO_UIcommonFunc.ScaleY(AskLifeScroll_CurPos.y), this.AskLifeScroll_BarHeight + AskLifeScroll_BarGap,
            ScrollViewRect_AskLifeScroll, new Rect(AskLifeScroll_BarStrtPosX + CALVILIO_UIcommonFunc.ScaleX(20), AskLifeScroll_BarStrtPosY, AskLifeScroll_BarWid, AskLifeScroll_BarHeight));

            if (res != CALVILIO_Constants.NOT_PRESSED && res < listAskLife.Count)
            {
                if (!listAskLife[res].bCheckbox)
                {
                    listAskLife[res].bCheckbox = true;
                }
                else
                {
                    listAskLife[res].bCheckbox = false;
                    But_AskLife_CheckAll.setEnable(true);
                }

                int nCheckCount = 0;
                for (int i = 0; i < listAskLife.Count; i++)
                {
                    if (listAskLife[i].bCheckbox)
                        nCheckCount++;
                }

                if (nCheckCount > 0)
                {
                    But_AskLife_Accept.setEnable(true);
                }
                else
                {
                    But_AskLife_Accept.setEnable(false);
                }

                if (nCheckCount == listAskLife.Count)
                {
                    But_AskLife_CheckAll.setEnable(false);
                }
                else
                {
                    But_AskLife_CheckAll.setEnable(true);
                }
            }
        }
    }
    #endregion "button click events"
    //-------------------------------------------
}
