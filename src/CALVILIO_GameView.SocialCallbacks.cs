/*
 * Handles the results of social, sharing, mailbox, purchase and leaderboard actions for the game
 * view, plus two map animation coroutines. Most methods are callbacks passed to the pFacebook,
 * pAds and pMoregame helpers; they update shared static flags, lists and preferences that other
 * parts of the view read. Mailbox work is kept in order by bProcessDeleteAppReqCall: while a
 * request deletion is in flight, closing the mailbox does not refresh pending requests, and each
 * delete callback clears the flag and refreshes instead. Leaderboard loading runs from
 * getScoreFromInternet, through the URL request callbacks, to the copy coroutines and
 * copyScoreDatas_Chase_Success, which marks the board shown and records when it was updated.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector
{
    /// <summary>
    /// Plays the hand-off from the map to the chosen level. bStartAnimMapBtn is true only during
    /// the first 1.65 s while pMapObj animates the object. The scale coroutine started next waits
    /// fMapBtnAnimTimeInter - 0.3 s, so the glow, scale and sound begin 0.3 s before this
    /// coroutine's own wait of fMapBtnAnimTimeInter ends. Only after that wait are the music fade,
    /// mission start and removal of map buttons done, and bMapButtonAnim is cleared last.
    /// </summary>
    private IEnumerator loadMapNextLevelAnim(int _nMapPointIndex)
    {
        bStartAnimMapBtn = true;
        pMapObj.setObject(_nMapPointIndex);
        yield return new WaitForSeconds(1.65f);
        bStartAnimMapBtn = false;
        StartCoroutine(animScaleButton(_nMapPointIndex));
        yield return new WaitForSeconds(fMapBtnAnimTimeInter);
        // Calls StopMusicWithFade on pHero at once and then every 0.1 s until something cancels
        // the repeat.
        pHero.InvokeRepeating("StopMusicWithFade", 0, 0.1f);
        
        mission_ButtonEvents(_nMapPointIndex);

        // The level is started before the map buttons are destroyed, so mission_ButtonEvents still
        // runs while those objects exist.
        pMapObj.destroyMapBtnObjs();
        bMapButtonAnim = false;
    }

    private IEnumerator animScaleButton(int _nButtonIndex)
    {
        // The delay is 0.3 s shorter than the caller's wait, so this effect finishes its start
        // just ahead of the mission launch.
        yield return new WaitForSeconds(fMapBtnAnimTimeInter - 0.3f);
        pMapObj.setGlowAnim(_nButtonIndex);
        pMapObj.animMapButtonScale(_nButtonIndex);
        pHero.playSound(31, 0.5f, false);
    }

    /// <summary>
    /// Saves the nickname the player typed. An empty or null strNickName changes nothing. The first
    /// branch runs only when no nickname is stored yet. The second branch overwrites a nickname
    /// that is already stored.
    /// </summary>
    private void nickNameOkEvent()
    {
        if (strNickName != null && !strNickName.Equals(string.Empty) && !PlayerPrefs.HasKey(kGetNickName))
        {
            // Outside the settings panel a first nickname also moves the game on, setting game
            // mode 1 and screen mode 9; from settings it only saves.
            if (!bHS_settings)
            {
                pHero.nGameMode = 1;
                setScreenMode(9);
            }
            bShowNickName = false;
            CALVILIO_Preference.getInstance()._Set<int> (kNickNameAvailable, 1);
            PlayerPrefs.SetString(kGetNickName, strNickName);

            pHero.post_Analytics_Screen_Button_Datas("NickNameSuccess", string.Empty, false);
        }
        else if (PlayerPrefs.HasKey(kGetNickName) && strNickName != null && !strNickName.Equals(string.Empty))
        {
            PlayerPrefs.SetString(kGetNickName, strNickName);
            // Reads back the value just written, so strNickName stays as typed; the "Player"
            // default applies only when the key is missing.
            strNickName = PlayerPrefs.GetString(kGetNickName, "Player");
            bShowNickName = false;
        }
    }

    /// <summary>
    /// Applies the checked mailbox rows. Rows with "sent a life" are gifts to claim and rows with
    /// "asked a life" are requests to answer; unchecked rows and any other message are ignored.
    /// </summary>
    private void MailBoxAcceptEvent()
    {
        List<string> reqSentIDList = new List<string>();
        List<string> askReqIDList = new List<string>();
        for (int v = 0; v < listAskSend.Count; v++)
        {
            if (listAskSend[v].bCheckbox)
            {
                if (listAskSend[v].msg.Equals("sent a life"))
                    reqSentIDList.Add(listAskSend[v].userID);
                if (listAskSend[v].msg.Equals("asked a life"))
                    askReqIDList.Add(listAskSend[v].userID);
            }
        }

        if (reqSentIDList.Count > 0)
        {
            bProcessDeleteAppReqCall = true;
            // Claims are capped so lives never go past nReqLimitLifeCount. Example: 3 lives, a
            // limit of 5 and 4 gifts give a total of 7, so delLifeIdCount is 2 and only the first
            // 2 IDs are claimed; the toast then reports that some gifts were left over.
            if (pHero.pCalviLio_LifeCalc.getCurrentLifeCount() < nReqLimitLifeCount)
            {
                List<string> addLifeIds = new List<string>();
                int totLifeCount = pHero.pCalviLio_LifeCalc.getCurrentLifeCount() + reqSentIDList.Count;
                if (totLifeCount <= nReqLimitLifeCount)
                {
                    // Uses the same list instance, not a copy.
                    addLifeIds = reqSentIDList;
                }
                else if (totLifeCount > nReqLimitLifeCount)
                {
                    int delLifeIdCount = totLifeCount - nReqLimitLifeCount;
                    for (int i = 0; i < reqSentIDList.Count - delLifeIdCount; i++)
                    {
                        addLifeIds.Add(reqSentIDList[i]);
                    }
                }
                // Life is added later, one per call, in processDeleteAppReqSucess when it reports
                // 0 and the count is still under the limit.
                pFacebook.processDeleteAppReq(addLifeIds, 0, processDeleteAppReqSucess, processDeleteAppReqFailed);
                if (addLifeIds.Count < reqSentIDList.Count)
                    Start_Toast(CALVILIO_Constants.Tst_FreeLives);
            }
            else
            {
                // Already at the limit: no request is deleted, so the gifts stay in the mailbox
                // and the flag is cleared so a later close can refresh requests.
                bProcessDeleteAppReqCall = false;
                Start_Toast(CALVILIO_Constants.Tst_FreeLives);
            }

            // The mailbox closes here only when no reply is needed; otherwise the send-life
            // callbacks close it.
            if (askReqIDList.Count <= 0)
            {
                mailBoxCloseBtnEvent();
            }
        }

        if (askReqIDList.Count > 0)
        {
            // Answers every checked ask with one life; sendLifeMailSucess then deletes those
            // requests and closes the mailbox.
            pFacebook.AppRequestPassToList("Send Life", "sent a life", askReqIDList, "life~Send~1", sendLifeMailSucess, sendLifeMailFailed);
        }
    }

    /// <summary>
    /// Opens the more-games page when online, with the result of pMoregame.androidInstalledApps()
    /// appended to the query. Otherwise it shows the no-internet alert. The analytics post runs in
    /// both cases.
    /// </summary>
    private static void MoreGamesButtonEvents()
    {
        if (pHero.isConnectedInternet())
        {
            bHS_moregames = true;

            string urlString = "https://moregames.example/mobileads/moregames/an/an_moregames_v2.php?src=streetchaser&insts=";
            // Only this second assignment reaches LoadUrl; it overwrites the value set one line
            // above.
            urlString = "https://moregames.example/mobileads/moregames/an/an_moregames_v2.php?src=streetchaser&insts=" + pMoregame.androidInstalledApps();

            Coroutiner.StartCoroutine(pMoregame.LoadUrl(urlString));

            // The new badge is cleared only when this is opened from screen mode 0. The time is
            // saved so the badge logic has a reference point, and _SaveAll writes the preferences
            // at once.
            if (bNewBadgeInMoreGames && nScreenMode == 0)
            {
                CALVILIO_Preference.getInstance()._Set<float>(CALVILIO_Constants.playerPref_NewBadgeMoreGamesHomeScreen_Time, currentTimeSecs());
                CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.playerPref_isNewBadgeMoreGamesHomeScreenShown, 1);
                CALVILIO_Preference.getInstance()._SaveAll();
                bNewBadgeInMoreGames = false;
            }
        }
        else
        {
            setNoInternetAlert();
        }
        pHero.post_Analytics_Screen_Button_Datas("HomeScreen", "MoreGames", true);
    }
    
    /// <summary>
    /// Revives the hero after a crash. With bKey true it spends keys, and each use doubles the next
    /// cost: 1, then 2, 4, 8 and so on. With bKey false the same revive runs without spending keys.
    /// </summary>
    private static void UsekeyButEvent(bool bKey)
    {
        if (bKey)
        {
            // No check here that enough keys exist; the caller must ensure nTotKeysCount covers
            // the cost, or the count goes below zero.
            CALVILIO_Constants.nTotKeysCount -= CALVILIO_Constants.nNoOfKeysToRevive;
            CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.playerPref_TotKeyCount, CALVILIO_Constants.nTotKeysCount);
            if(CALVILIO_Constants.nNoOfKeysToRevive == 1){
                CALVILIO_Constants.nNoOfKeysToRevive = 2;
            }else{
                CALVILIO_Constants.nNoOfKeysToRevive *= 2;
            }
        }
        pHero.bUseKey = true;
        // Stores the start of the 3-second countdown that screen mode 8 runs before play resumes.
        CALVILIO_Constants.fUseKeyCountDownStrtTime = Time.time;
        setScreenMode(8);
        nCountDownNum = 3;
        CALVILIO_AnimStatesCntrler.HeroAnimator.Play("Idle", 0);

        // The AI player's animator is only touched when one exists, because its controller is
        // static and may not be set up.
        if (pHero.isAIplayerAvailable)
        {
            CALVILIO_AIPlayer.pAIPlayerAnimController.AIHeroAnimator.Play("Idle", 0);
        }
        pHero.playSound(30);
        CanvasManager.enableCanvas(1, true);
    }

    /// <summary>
    /// Starts a store purchase for the product at index id. purchaseType 0 reads the store item
    /// list and 1 reads the deals list; any other value does nothing. id must be a valid index into
    /// the chosen list.
    /// </summary>
    private void checkAlertScreens_Purchase_for_GivenIDs(int purchaseType, int id)
    {
        if (purchaseType == 0)
        {
            pHero.StartPurchase(pHero.pPurchaseItemsData_Store[id].ProductID_GooglePlayStore);
        }
        else if (purchaseType == 1)
        {
            pHero.StartPurchase(pHero.pPurchaseItemsData_Deals[id].ProductID_GooglePlayStore);
        }
    }
    
    /// <summary>
    /// Maps alert item indices to labels in groups of three: 0–2 lives, 3–5 keys, 6–8 coins and
    /// 9–11 combos. Any other index, negative ones included, gives "Others".
    /// </summary>
    private string getInappAlertButtonName(int index)
    {
        string name = "Others";
        switch (index)
        {
            case 0:
                name = "Life_1";
                break;
            case 1:
                name = "Life_2";
                break;
            case 2:
                name = "Life_3";
                break;

            case 3:
                name = "Key_1";
                break;
            case 4:
                name = "Key_2";
                break;
            case 5:
                name = "Key_3";
                break;

            case 6:
                name = "Coin_1";
                break;
            case 7:
                name = "Coin_2";
                break;
            case 8:
                name = "Coin_3";
                break;

            case 9:
                name = "Combo_1";
                break;
            case 10:
                name = "Combo_2";
                break;
            case 11:
                name = "Combo_3";
                break;
        }
        return name;
    }

    public static void loadMapButtons()
    {
        pMapObj.placeLevelObjects1();
        pHero.PlayerObj.DestroyAllTypesofObjects(false);
    }

    /// <summary>
    /// Minutes since the fixed UTC reference instant held in the epoch field, as a float. The
    /// invite cooldown in AppInviteSucess is measured in these units.
    /// </summary>
    private float currentTimeMins()
    {
        return (float)(System.DateTime.UtcNow - June2017).TotalMinutes;
    }

    /// <summary>
    /// Whole seconds since the same reference instant, cut down to a long. The share and
    /// rewarded-video timers use it.
    /// </summary>
    public static long currentTimeSecs()
    {
        return (long)(System.DateTime.UtcNow - June2017).TotalSeconds;
    }

    /// <summary>
    /// Returns the time left on the rewarded-video cooldown as "MM:SS" and sets
    /// bRewardedVideoTimeUp. Example: a cooldown of 5 minutes and 60 seconds with 120 s elapsed
    /// gives dRvai (5 − 2) % 5 = 3 and dRvx (60 − 0) % 60 = 0, so it returns "03:00".
    /// </summary>
    public string getRewardedVideoTimeIntervel()
    {
        double dRvai = (dRewardedVideoLastShowTimeIntervelMin - ((currentTimeSecs() - dRewardedVideoLastShowIntervelSec) / 60)) % dRewardedVideoLastShowTimeIntervelMin;
        double dRvx = (dRewardedVideoLastShowTimeIntervelSec - ((currentTimeSecs() - dRewardedVideoLastShowIntervelSec) % 60)) % 60;
        // A seconds part of exactly 60 is shown as 0 so the display never reads ":60".
        if (dRvx == 60)
        {
            dRvx = 0;
        }

        // At exactly one minute and zero seconds left, a video is requested early so one can be
        // loaded when the cooldown ends.
        if (dRvai == 1 && dRvx == 0 && !pAds.isRewardBasedVideoAvailable())
        {
            pAds.RequestRewardBasedVideo();
        }
        if (dRvai <= 0 && dRvx <= 0)
        {
            bRewardedVideoTimeUp = true;
            if (!pAds.isRewardBasedVideoAvailable())
                pAds.RequestRewardBasedVideo();
        }
        else
            bRewardedVideoTimeUp = false;

        // Any minutes part at or below zero returns "00:00" and counts as time up, even if the
        // seconds part is still positive.
        if (dRvai <= 0)
        {	
            dRvai = 0;
            bRewardedVideoTimeUp = true;
            return "00:00";
        }
        return Mathf.Floor((float)dRvai).ToString("00") + ":" + Mathf.Floor((float)dRvx).ToString("00");
    }
    
    /// <summary>
    /// Records a finished share. The can flag makes this run once per cooldown, so a repeated
    /// success callback does not move the saved time. The pending flag set to 1 and the Processing
    /// text mark a reward as not yet handled.
    /// </summary>
    private void shareWhatsAppSucess()
    {
        if (canwhatsappShare)
        {
            CALVILIO_Preference.getInstance()._Set<float> (CALVILIO_Constants.whatsAppLastShare, currentTimeSecs());
            CALVILIO_Preference.getInstance()._Set<int> (CALVILIO_Constants.pendingwhatsAppShare, 1);
            whatsappShareTime = currentTimeSecs();
            canwhatsappShare = false;
            isPendingwhatsappShare = 1;
            CALVILIO_Constants.whatsAppText = CALVILIO_Constants.Processing;
        }
    }

    /// <summary>
    /// Same pattern as the other share callbacks, using the twitter fields.
    /// </summary>
    private void shareTwitterSucess()
    {
        if (cantwitterShare)
        {
            CALVILIO_Preference.getInstance()._Set<float>(CALVILIO_Constants.twitterLastShare, currentTimeSecs());
            CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.pendingTwitterShare, 1);
            twitterShareTime = currentTimeSecs();
            cantwitterShare = false;
            isPendingtwitterShare = 1;
            CALVILIO_Constants.twitterText = CALVILIO_Constants.Processing;
        }
    }

    /// <summary>
    /// Same pattern as the other share callbacks, using the mail fields.
    /// </summary>
    private void shareMailSucess()
    {
        if (canmailShare)
        {
            CALVILIO_Preference.getInstance()._Set<float>(CALVILIO_Constants.mailLastShare, currentTimeSecs());
            CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.pendingMailShare, 1);
            isPendingmailShare = 1;
            mailShareTime = currentTimeSecs();
            canmailShare = false;
            CALVILIO_Constants.mailText = CALVILIO_Constants.Processing;
        }
    }

    /// <summary>
    /// Same pattern as the other share callbacks, using the insta fields.
    /// </summary>
    private void shareInstaSucess()
    {
        if (caninstaShare)
        {
            CALVILIO_Preference.getInstance()._Set<float>(CALVILIO_Constants.instaLastShare, currentTimeSecs());
            CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.pendingInstaShare, 1);
            instaShareTime = currentTimeSecs();
            caninstaShare = false;
            CALVILIO_Constants.instaText = CALVILIO_Constants.Processing;
            isPendinginstaShare = 1;
        }
    }
    
    /// <summary>
    /// Same pattern as the other share callbacks, using the sms fields.
    /// </summary>
    private void shareSMSSucess()
    {
        if (cansmsShare)
        {
            CALVILIO_Preference.getInstance()._Set<float>(CALVILIO_Constants.smsLastShare, currentTimeSecs());
            CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.pendingSMSShare, 1);
            smsShareTime = currentTimeSecs();
            cansmsShare = false;
            CALVILIO_Constants.smsText = CALVILIO_Constants.Processing;
            isPendingsmsShare = 1;
        }
    }

    /// <summary>
    /// Gives the invite reward at most once per dFBInviteTime minutes. Example: with the last
    /// reward at minute 1000 and a cooldown of 60, an invite at minute 1059 gives nothing and one
    /// at minute 1060 gives nFBInviteLife lives. The mailbox is closed either way.
    /// </summary>
    private void AppInviteSucess(string result)
    {
        // A missing key reads as 0, so the first invite is always rewarded.
        long lastUpdateInvite = (long)CALVILIO_Preference.getInstance()._Get<float>(kFBInviteLastUpdateTime, 0);
        if (lastUpdateInvite + CALVILIO_Constants.dFBInviteTime <= (long)currentTimeMins())
        {
            lastUpdateInvite = (long)currentTimeMins();
            CALVILIO_Preference.getInstance()._Set<float>(kFBInviteLastUpdateTime, lastUpdateInvite);
            pHero.pCalviLio_LifeCalc.forceAddLifeCount(CALVILIO_Constants.nFBInviteLife);
        }
        mailBoxCloseBtnEvent();
    }

    private void AppInviteFailed(string error)
    {
    }

    /// <summary>
    /// Closes whichever of the mailbox, send-life and ask-life panels are open. For each one it
    /// scrolls back to the top, re-enables its check-all button and unchecks every row, so nothing
    /// stays selected when it is opened again.
    /// </summary>
    public static void mailBoxCloseBtnEvent()
    {
        if (bHS_mailbox)
        {
            if (bHS_mailbox && listAskSend != null)
            {
                MailBoxScroll_CurPos.y = CALVILIO_UIcommonFunc.ScaleY(0);
            }
            bHS_mailbox = false;
            But_Mail_CheckAll.setEnable(true);
            for (int v = 0; v < listAskSend.Count; v++)
            {
                listAskSend[v].bCheckbox = false;
            }
        }
        
        if (bHS_sendlife)
        {
            if (bHS_sendlife && listSendLife != null)
            {
                SendLifeScroll_CurPos.y = CALVILIO_UIcommonFunc.ScaleY(0);
            }
            bHS_sendlife = false;
            But_SendLife_CheckAll.setEnable(true);
            for (int v = 0; v < listSendLife.Count; v++)
            {
                listSendLife[v].bCheckbox = false;
            }
        }

        if (bHS_asklife)
        {
            if (bHS_asklife && listAskLife != null)
            {
                AskLifeScroll_CurPos.y = CALVILIO_UIcommonFunc.ScaleY(0);
            }
            bHS_asklife = false;
            But_AskLife_CheckAll.setEnable(true);
            for (int v = 0; v < listAskLife.Count; v++)
            {
                listAskLife[v].bCheckbox = false;
            }
        }
 
        // Pending requests are refetched only when logged in and no deletion is in flight;
        // otherwise the delete callbacks do it when they finish.
        if (pFacebook.isFBLoginSucess() && !bProcessDeleteAppReqCall)
            pFacebook.ProcessAppRequest(ProcessAppRequestComplete);
    }

    /// <summary>
    /// Ends one request deletion. A life is added only when the callback reports 0 and the player
    /// is below nReqLimitLifeCount. The flag is then cleared before the refresh check, so the
    /// refresh always runs when logged in.
    /// </summary>
    private void processDeleteAppReqSucess(int val)
    {
        if (val == 0 && pHero.pCalviLio_LifeCalc.getCurrentLifeCount() < nReqLimitLifeCount)
            pHero.pCalviLio_LifeCalc.forceAddLifeCount(1);
        bProcessDeleteAppReqCall = false;
        if (pFacebook.isFBLoginSucess() && !bProcessDeleteAppReqCall)
            pFacebook.ProcessAppRequest(ProcessAppRequestComplete);
    }

    private void processDeleteAppReqFailed(int val)
    {
        bProcessDeleteAppReqCall = false;
        if (pFacebook.isFBLoginSucess() && !bProcessDeleteAppReqCall)
            pFacebook.ProcessAppRequest(ProcessAppRequestComplete);
    }

    /// <summary>
    /// Lives were sent in reply to asks. The answered requests are deleted with mode 1, and the
    /// flag is set first so that closing the mailbox does not refresh while that deletion runs.
    /// </summary>
    private void sendLifeMailSucess(List<string> _reqID)
    {
        bProcessDeleteAppReqCall = true;
        pFacebook.processDeleteAppReq(_reqID, 1, processDeleteAppReqSucess, processDeleteAppReqFailed);
        mailBoxCloseBtnEvent();
    }

    /// <summary>
    /// Leaves the mailbox open for another try: shows a toast, disables accept, re-enables
    /// check-all and unchecks every row. It closes only when the list is empty.
    /// </summary>
    private void sendLifeMailFailed(int countval)
    {
        Start_Toast(CALVILIO_Constants.Tst_SendFailed);
        But_Mail_Accept.setEnable(false);
        But_Mail_CheckAll.setEnable(true);
        for (int v = 0; v < listAskSend.Count; v++)
        {
            listAskSend[v].bCheckbox = false;
        }
        if (bHS_mailbox && listAskSend != null)
        {
            MailBoxScroll_CurPos.y = CALVILIO_UIcommonFunc.ScaleY(0);
        }
        if (listAskSend.Count == 0)
        {
            mailBoxCloseBtnEvent();
        }
    }

    private void sendSucess(List<string> _reqID)
    {
        Start_Toast(CALVILIO_Constants.Tst_SendSuccess);
        mailBoxCloseBtnEvent();
    }

    /// <summary>
    /// Leaves the send-life panel open with its scroll reset so the player can retry.
    /// </summary>
    private void sendFailed(int countval)
    {
        Start_Toast(CALVILIO_Constants.Tst_SendFailed);
        But_Mail_Accept.setEnable(false);
        But_Mail_CheckAll.setEnable(true);
        if (bHS_sendlife && listSendLife != null)
        {
            SendLifeScroll_CurPos.y = CALVILIO_UIcommonFunc.ScaleY(0);
        }
    }

    private void askSucess(List<string> _reqID)
    {
        Start_Toast(CALVILIO_Constants.Tst_RequestSent);
        mailBoxCloseBtnEvent();
    }

    /// <summary>
    /// Leaves the ask-life panel open with its scroll reset so the player can retry.
    /// </summary>
    private void askFailed(int countval)
    {
        Start_Toast(CALVILIO_Constants.Tst_RequestFailed);
        But_Mail_Accept.setEnable(false);
        But_Mail_CheckAll.setEnable(true);
        if (bHS_asklife && listAskLife != null)
        {
            AskLifeScroll_CurPos.y = CALVILIO_UIcommonFunc.ScaleY(0);
        }
    }

    //		Facebook Callbacks
    private void FBLoginCompleted()
    {
        // The connect button's texture changes only when the home screen is showing; other screens
        // are left as they are.
        if (nScreenMode == 0)
        {
            But_HS_FConnect.changeButtonTexture(pCalvilio_Textures.GetTexture(CALVILIO_Constants.fbInvite));
        }
        if (bHS_allshare)
        {
            btn_fbLog.changeButtonTexture(pCalvilio_Textures.GetTexture(CALVILIO_Constants._FbIcon));
        }
        mailBoxCloseBtnEvent();


        // The login bonus is paid once per install, guarded by a stored flag.
        // bForcePostScoreInFbFirstLogin tells other code to post the score after this first login.
        if (CALVILIO_Preference.getInstance()._Get<int>(kFBLoginfirstTime,0) == 0) {
            pHero.pCalviLio_LifeCalc.forceAddLifeCount(CALVILIO_Constants.nFBLoginLife);
            CALVILIO_Preference.getInstance()._Set<int>(kFBLoginfirstTime,1);
            bForcePostScoreInFbFirstLogin = true;
        }

        pFacebook.GetFriendsInfo(getFBFriendsListCompleted, getFBFriendsListEmpty,loadFBFriendsPicSucess,loadFBFriendsPicFailed);
        // At most one deferred action resumes after login, checked in this order: invite, share,
        // like game page, like company page. Each clears its own flag. The like actions also need
        // screen mode 6 with purchase type 3.
        if (bInviteReLogin && pFacebook.HaveFrndListPermission)
        {
            bInviteReLogin = false;
            pFacebook.inviteAppRequest(CALVILIO_Constants.AllShare, shareMsg + " " + shareURL, "Data", AppInviteSucess, AppInviteFailed);
        }
        else if (bShareReLogin && pFacebook.HaveFrndListPermission)
        {
            bShareReLogin = false;
            pFacebook.FBShare (shareTitle, shareMsg, shareURL, ShareReqSucess, ShareReqFailed, null);
        }
        else if (bLikeReGamePage && nScreenMode == 6 && nPurchaseType == 3)
        {
            bLikeReGamePage = false;
            pFacebook.FBLike(CALVILIO_Constants.gamePageID, CALVILIO_Constants.gamePageName, likePageOpened);
        }
        else if (bLikeReCompanyPage && nScreenMode == 6 && nPurchaseType == 3)
        {
            bLikeReCompanyPage = false;
            pFacebook.FBLike(CALVILIO_Constants.companyPageID, CALVILIO_Constants.companyPageName, likePageOpened);
        }
        // Without publish permission, the permission alert is shown only when no more-games web
        // view is visible on top of it.
        if (!pFacebook.HavePublishPermission)
        {
            if (pMoregame != null)
            {
                if (pMoregame.webViewObject == null || (pMoregame.webViewObject != null && !pMoregame.webViewObject.GetVisibility()))
                {
                    bpermissionAlert = true;
                    pAnim_permission.resetAllValues();
                }
            }
        }
        else
        {
            if (bFirstMissionFbAlert)
            {
                frstMissionFbalertCloseButEvents();
            }
        }
        Start_Toast(CALVILIO_Constants.Tst_ConnectedFB);
    }

    private void FBLogoutCompleted()
    {
        if (nScreenMode == 0)
        {
            But_HS_FConnect.changeButtonTexture(pCalvilio_Textures.GetTexture(CALVILIO_Constants._FConnect));
        }
        if (bHS_allshare)
        {
            btn_fbLog.changeButtonTexture(pCalvilio_Textures.GetTexture(CALVILIO_Constants._FbIcon));
        }
        // Setting both update times to 0 makes getScoreFromInternet treat both boards as stale, so
        // the refetch below loads the logged-out boards. It still returns early if a fetch for
        // flag 2 is in progress.
        isFbFriendListCompleted = false;
        fLeaderBoard_Chase_LastUpdatedTime = fLeaderBoard_Mission_LastUpdatedTime = 0;
        getScoreFromInternet(2);
        Start_Toast(CALVILIO_Constants.Tst_LogoutSuccess);
    }

    private void FBLoginFailed()
    {
        Start_Toast(CALVILIO_Constants.Tst_LoginFailed);
        // Boards loaded earlier are kept on display (state 2) instead of staying in a loading or
        // error state.
        if (pCALVILIO_ScrollData_GameOver_Topchase != null && pCALVILIO_ScrollData_GameOver_Topchase.Count > 0)
        {
            nLeaderBoard_Chase_DispState = nLeaderBoard_Mission_DispState = 2;
        }
        if (bFirstMissionFbAlert)
        {
            frstMissionFbalertCloseButEvents();
        }
    }

    private void ShareReqSucess()
    {
        if (canfbShare)
        {
            CALVILIO_Preference.getInstance()._Set<float> (CALVILIO_Constants.fbLastShare, currentTimeSecs());
            CALVILIO_Preference.getInstance()._Set<int> (CALVILIO_Constants.pendingFBShare, 1);
            fbShareTime = currentTimeSecs();
            canfbShare = false;
            isPendingfbShare = 1;
            CALVILIO_Constants.fbText = CALVILIO_Constants.Processing;
        }
    }

    private void ShareReqFailed()
    {
    }

    /// <summary>
    /// Rebuilds both life lists from the same friend dictionary, leaving out the entry named "Me".
    /// Each list is cleared first so repeated callbacks don't add duplicates. Profile picture
    /// loading starts before the lists are built.
    /// </summary>
    private void getFBFriendsListCompleted()
    {	
        StartCoroutine(getProfilePic(ProPicDownloadSuccess,ProPicDownloadFailed));
        fbList = pFacebook.getFBFrndsList();
        listSendLife.Clear();
        foreach (KeyValuePair<string,FBFriendInfoList> fb in fbList) {
            if(!fb.Value.userName.Equals("Me")){
                MailBoxAskSendInfo new_ms = new MailBoxAskSendInfo();
                new_ms.userID = fb.Key;
                new_ms.bCheckbox = false;
                listSendLife.Add(new_ms);
            }
        }
        listAskLife.Clear();
        foreach (KeyValuePair<string,FBFriendInfoList> fb in fbList) {
            if(!fb.Value.userName.Equals("Me")){
                MailBoxAskSendInfo new_ms = new MailBoxAskSendInfo();
                new_ms.userID = fb.Key;
                new_ms.bCheckbox = false;
                listAskLife.Add(new_ms);
            }
        }
    }

    /// <summary>
    /// Loads leaderboards: flag 0 is chase, 1 is mission and 2 is both. A board is fetched when its
    /// local lists are empty, when it has never been updated, or when it is older than
    /// LEADERBOARD_UPDATE_INTERVAL seconds of Time.time. The display state goes to 4 first, then 1
    /// when offline, 2 when local data is shown, or 0 while a request runs.
    /// </summary>
    private void getScoreFromInternet(int flag)
    {
        // Stops a second request for both boards while one is already running; flags 0 and 1 don't
        // check this.
        if (flag == 2 && bCanGetScoreFrmInternet)
        {
            return;
        }
        bool flag_chaseScor = false;
        bool flag_missionScor = false;
        if (flag == 0 || flag == 2)
        {
            // Empty local lists for either board force a fetch of both.
            if (pCALVILIO_ScrollData_GameOver_Fb.Count == 0 && pCALVILIO_ScrollData_GameOver_Topchase.Count == 0)
            {
                flag_chaseScor = true;
                flag_missionScor = true;
            }
        }
        if (flag == 1 || flag == 2)
        {
            if (pCALVILIO_ScrollData_MC_FbFriends.Count == 0 && pCALVILIO_ScrollData_MC_FbGlobal.Count == 0)
            {
                flag_missionScor = true;
                flag_chaseScor = true;
            }
        }
        if (!flag_chaseScor)
        {
            if (flag == 0 || flag == 2)
            {
                if (fLeaderBoard_Chase_LastUpdatedTime == 0 || Time.time - fLeaderBoard_Chase_LastUpdatedTime > LEADERBOARD_UPDATE_INTERVAL)
                {
                    flag_chaseScor = true;
                }
            }
        }
        if (!flag_missionScor)
        {
            if (flag == 1 || flag == 2)
            {
                if (fLeaderBoard_Mission_LastUpdatedTime == 0 || Time.time - fLeaderBoard_Mission_LastUpdatedTime > LEADERBOARD_UPDATE_INTERVAL)
                {
                    flag_missionScor = true;
                }
            }
        }
        nLeaderBoard_Chase_DispState = nLeaderBoard_Mission_DispState = 4;
        if (pHero.isConnectedInternet())
        {
            // && binds tighter than ||, so this is true whenever a requested board is still fresh.
            // In that case only local sorting runs and no request is sent, even if the other
            // requested board is stale.
            if ((flag == 0 || flag == 2) && !flag_chaseScor || (flag == 1 || flag == 2) && !flag_missionScor)
            {
                LocalSorting_ScrollData(flag);
                nLeaderBoard_Chase_DispState = nLeaderBoard_Mission_DispState = 2;
            }
            else
            {
                // Stays true until a failure callback or the chase copy callback clears it.
                bCanGetScoreFrmInternet = true;
                fLoadingStrtTime = Time.time;
                nLeaderBoard_Chase_DispState = nLeaderBoard_Mission_DispState = 0;
                if (pFacebook.isFBLoginSucess())
                {
                    string frndStrWithoutMe = string.Empty;
                    string me = string.Empty;
                    if (flag == 0 || flag == 2)
                    {
                        // Chase ScoreBoard
                        foreach (KeyValuePair<string,FBFriendInfoList> fb in fbList) {
                            if(fb.Value.userName.Equals("Me")){
                                me = fb.Key;
                            }else{
                                frndStrWithoutMe += fb.Key;
                                frndStrWithoutMe += ",";
                            }
                        }
                        frndStrWithoutMe += me;

                        formFrndChase.AddField("uid", me);
                        formFrndChase.AddField("mode", "6");
                        formFrndChase.AddField("gametype", "0");
                        formFrndChase.AddField("friendsid", frndStrWithoutMe);
                        formFrndChase.AddField("installid", "0");
                        formFrndChase.AddField("lb", "0,1");
                        formFrndChase.AddField("val1", pHero.nHigh_Score_Chase);
                        // When logged in, both boards use mode "6" with the friend list. gametype
                        // "0" is chase and "1" is mission, and each carries the matching score in
                        // val1.
                        StartCoroutine(pFacebook.getDatafromURL(sGameUrl, formFrndChase, "6", "0", getScoreFromInternet_Sucess_Chase, 0, getScoreFromInternet_Failed_Chase));
                    }
                    if (flag == 1 || flag == 2)
                    {
                        // Mission ScoreBoard
                        frndStrWithoutMe = string.Empty;
                        me = string.Empty;
                        foreach (KeyValuePair<string, FBFriendInfoList> fb in fbList)
                        {
                            if (fb.Value.userName.Equals("Me"))
                            {
                                me = fb.Key;
                            }
                            else
                            {
                                frndStrWithoutMe += fb.Key;
                                frndStrWithoutMe += ",";
                            }
                        }
                        frndStrWithoutMe += me;

                        formFrndMission.AddField("uid", me);
                        formFrndMission.AddField("mode", "6");
                        formFrndMission.AddField("gametype", "1");
                        formFrndMission.AddField("friendsid", frndStrWithoutMe);
                        formFrndMission.AddField("installid", "0");
                        formFrndMission.AddField("lb", "0,1");
                        formFrndMission.AddField("val1", pHero.nTotScore_Mission);
                        StartCoroutine(pFacebook.getDatafromURL(sGameUrl, formFrndMission, "6", "1", getScoreFromInternet_Sucess_Mission, 0, getScoreFromInternet_Failed_Misison));
                    }
                }
                else
                {
                    if (flag == 0 || flag == 2)
                    {
                        // When logged out, mode "4" is sent with uid "0" and the device ID in
                        // place of a user.
                        formTopWithMeChase.AddField("mode", "4");
                        formTopWithMeChase.AddField("uid", "0");
                        formTopWithMeChase.AddField("gametype", "0");
                        formTopWithMeChase.AddField("installid", strDeviceID);
                        formTopWithMeChase.AddField("val1", pHero.nHigh_Score_Chase);
                        StartCoroutine(pFacebook.getDatafromURL(sGameUrl, formTopWithMeChase, "4", "0", getScoreFromInternet_Sucess_Chase, 0, getScoreFromInternet_Failed_Chase));
                    }
                    if (flag == 1 || flag == 2)
                    {
                        formTopWithMeMission.AddField("mode", "4");
                        formTopWithMeMission.AddField("uid", "0");
                        formTopWithMeMission.AddField("gametype", "1");
                        formTopWithMeMission.AddField("installid", strDeviceID);
                        formTopWithMeMission.AddField("val1", pHero.nTotScore_Mission);
                        StartCoroutine(pFacebook.getDatafromURL(sGameUrl, formTopWithMeMission, "4", "1", getScoreFromInternet_Sucess_Mission, 0, getScoreFromInternet_Failed_Misison));
                    }
                }
            }
        }
        else
        {
            nLeaderBoard_Chase_DispState = nLeaderBoard_Mission_DispState = 1;
        }
    }

    /// <summary>
    /// The response is copied into the scroll lists by a coroutine; the board only becomes visible
    /// in its success callback.
    /// </summary>
    private void getScoreFromInternet_Sucess_Chase(int nCheck = 0)
    {
        StartCoroutine(copyScoreDatas_Chase(copyScoreDatas_Chase_Success));
    }

    private void getScoreFromInternet_Failed_Chase(int val = 0)
    {
        // Clears the in-progress flag so a later call can try again. The display state is left
        // unchanged.
        bCanGetScoreFrmInternet = false;
    }

    private void getScoreFromInternet_Sucess_Mission(int nCheck = 0)
    {
        StartCoroutine(copyScoreDatas_Mission(copyScoreDatas_Mission_Success));
    }

    private void getScoreFromInternet_Failed_Misison(int val = 0)
    {
        bCanGetScoreFrmInternet = false;
    }

    /// <summary>
    /// Marks the chase board shown, clears the in-progress flag and stamps its update time. When
    /// logged in it then attaches profile pictures.
    /// </summary>
    private void copyScoreDatas_Chase_Success(int flag)
    {
        nLeaderBoard_Chase_DispState = 2;
        bCanGetScoreFrmInternet = false;
        fLeaderBoard_Chase_LastUpdatedTime = Time.time;
        if (pFacebook.isFBLoginSucess())
        {
            for (int idx = 0; idx < pCALVILIO_ScrollData_GameOver_Fb.Count; idx++)
            {
            	// Takes a picture already cached in userProfilePicDict if there is one; otherwise
            	// it decodes the raw bytes stored with the friend's info. LoadImage resizes the
            	// 1×1 texture to the image's size.
            	if(userProfilePicDict != null && pCALVILIO_ScrollData_GameOver_Fb.ElementAt(idx).Id != null && userProfilePicDict.ContainsKey(pCALVILIO_ScrollData_GameOver_Fb.ElementAt(idx).Id))
            	{
            		pCALVILIO_ScrollData_GameOver_Fb.ElementAt(idx).pTexture = (Texture2D)userProfilePicDict[pCALVILIO_ScrollData_GameOver_Fb.ElementAt(idx).Id];
            	}
            	else if(pFacebook.UserFrndsInfo.ContainsKey(pCALVILIO_ScrollData_GameOver_Fb.ElementAt(idx).Id))
            	{
                byte[] profilepic = pFacebook.  UserFrndsInfo [pCALVILIO_ScrollData_GameOver_Fb.ElementAt(idx).Id].userProfilePicData;
                if (profilepic != null)
                {
                    Texture2D newtext = new Texture2D(1, 1);
		            newtext.LoadImage(profilepic); 
                    pCALVILIO_ScrollData_GameOver_Fb.ElementAt(idx).pTexture = newtext;
                }
            }
            }

            for (int idx = 0; idx < pCALVILIO_ScrollData_GameOver_Topchase.Count; idx++)
            {
                // Top-chase IDs must parse as long, or long.Parse throws. IDs from 1 to 20 are
                // skipped and get no profile picture request; every other ID has its picture
                // loaded by index into its row's texture.
                if (long.Parse(pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(idx).Id) >= 1 && long.Parse(pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(idx).Id) <= 20)
                {
                    continue;
                }
                else
                {
                    StartCoroutine(pFacebook.getProfilePicture(pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(idx).Id, pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(idx).pTexture, idx, pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(idx).Name, chaseglobalimgsuccess));
                }
            }
        }
    }
}
