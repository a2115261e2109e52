/*
 * These are handlers for outside services and timed features. A Remote Config fetch has a
 * continuation that activates the fetched values on success. In the Facebook chain, app activation
 * requests the friend list; its completion starts a profile-picture download coroutine and
 * rebuilds the send-life and ask-life lists. Rewarded-video and ad-view callbacks persist show
 * times and grant rewards a frame later. Static helpers derive a device reference id, gate
 * start-up alerts and the more-games badge and button by elapsed time kept in preferences, and
 * format the more-games countdown; most of them read and write static fields and preference keys
 * shared with the rest of the view.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using System;
using System.Security.Cryptography;

public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector {

    /// <summary>
    /// This returns the continuation task, so awaiting it waits for fetchComplete to finish, not
    /// just the fetch.
    /// </summary>
    public System.Threading.Tasks.Task FetchDataAsync() {
        System.Threading.Tasks.Task fetchTask =
            Firebase.RemoteConfig.FirebaseRemoteConfig.FetchAsync();
        return fetchTask.ContinueWith(fetchComplete);
    }

    void fetchComplete(System.Threading.Tasks.Task fetchTask) {
        if (fetchTask.IsCanceled) {
            UnityEngine.Debug.Log("Firebase Cancelled");
        } else if (fetchTask.IsFaulted) {
            UnityEngine.Debug.Log("Firebase Faulted");
        } else if (fetchTask.IsCompleted) {
            UnityEngine.Debug.Log("Firebase Completed");
        }

        // Activation depends on Remote Config's last fetch status, not on the task state logged
        // above. Only a Success status applies the fetched values.
        var info = Firebase.RemoteConfig.FirebaseRemoteConfig.Info;
        switch (info.LastFetchStatus) {
            case Firebase.RemoteConfig.LastFetchStatus.Success:
            Firebase.RemoteConfig.FirebaseRemoteConfig.ActivateFetched();
            UnityEngine.Debug.Log("Firebase fetched");
            break;
            case Firebase.RemoteConfig.LastFetchStatus.Failure:
            UnityEngine.Debug.Log("Firebase fetch failed");
            break;
            case Firebase.RemoteConfig.LastFetchStatus.Pending:
            UnityEngine.Debug.Log("Firebase fetch pending");
            break;
        }
    }

    IEnumerator getProfilePic( Action ProPicDownloadSuccess = null, Action ProPicDownloadFail = null ) {
        // The keys are copied to a list before the first yield, so changes to the friend
        // dictionary while downloads are pending cannot break the loop.
        List<string> tmpKeyList = pFacebook.UserFrndsInfo.Keys.ToList();
        int cnt = tmpKeyList.Count;

        for (int i = 0; i < cnt; i++) {
            string imgURL = "https://graph.facebook.com/" + tmpKeyList[i] + "/picture?width=" + pFacebook.nPicSize + "&height=" + pFacebook.nPicSize;
            // Pictures download one at a time; each yield waits for the request to finish before
            // the next one starts.
            WWW www = new WWW(System.Uri.EscapeUriString(imgURL));

            yield return www;
            // A failed request leaves that friend's dictionary entry unchanged. When either side
            // of the texture is 8 pixels, the default picture is stored instead of the download.
            if (www.error == null) {
                if (www.texture.width != 8 && www.texture.height != 8) {
                    userProfilePicDict[tmpKeyList[i]] = www.texture;
                } else {
                    userProfilePicDict[tmpKeyList[i]] = Resources.Load<Texture2D>(CALVILIO_Constants.defaultFB);
                }
            }
        }
        // This is called once after every friend has been tried, whatever the individual results.
        if (ProPicDownloadSuccess != null) {
            ProPicDownloadSuccess();
        }
    }

    void ProPicDownloadSuccess() {
    }

    void ProPicDownloadFailed() {
    }

    void fbAppActivatedSucess() {
        if (pFacebook.isFBLoginSucess()) {
            if (pFacebook.UserFrndsInfo != null && pFacebook.UserFrndsInfo.Count > 0)	//when this player log out from sudoku and re log with same fb account then thrid party data stores previous logged in player data too. so clear those data from pFacebook.UserFrndsInfo dictionary
                pFacebook.UserFrndsInfo.Clear();
            // getfrndListCompleted runs when the friend request finishes.
            pFacebook.GetFriendsInfo(getfrndListCompleted);
        }
        // App requests are processed only while bProcessDeleteAppReqCall is false.
        if (pFacebook.isFBLoginSucess() && !bProcessDeleteAppReqCall) {
            pFacebook.ProcessAppRequest(ProcessAppRequestComplete);
        }
    }
    void getfrndListCompleted() {

        // The coroutine runs up to its first yield right here, so it snapshots the friend keys
        // before the lists below are rebuilt.
        StartCoroutine(getProfilePic(ProPicDownloadSuccess, ProPicDownloadFailed));

        fbList = pFacebook.getFBFrndsList();
        setFBPicDataRef();

        // Both lists get one unchecked entry per friend whose userName is not "Me", in fbList
        // order, so they start identical. Clearing them first keeps repeated calls from
        // duplicating entries.
        listSendLife.Clear();
        foreach (KeyValuePair<string, FBFriendInfoList> kvp in fbList) {
            if (!kvp.Value.userName.Equals("Me")) {	//set send life data
                MailBoxAskSendInfo mailBoxAskSendInfoObj = new MailBoxAskSendInfo();
                mailBoxAskSendInfoObj.userID = kvp.Key;
                mailBoxAskSendInfoObj.bCheckbox = false;
                listSendLife.Add(mailBoxAskSendInfoObj);
            }
        }
        listAskLife.Clear();
        foreach (KeyValuePair<string, FBFriendInfoList> kvp in fbList) {
            if (!kvp.Value.userName.Equals("Me")) {	//set ask life data
                MailBoxAskSendInfo mailBoxAskSendInfoObj = new MailBoxAskSendInfo();
                mailBoxAskSendInfoObj.userID = kvp.Key;
                mailBoxAskSendInfoObj.bCheckbox = false;
                listAskLife.Add(mailBoxAskSendInfoObj);
            }
        }

        // This flag is raised only after both lists are rebuilt; picture downloads may still be
        // running.
        isFbFriendListCompleted = true;
    }

    void onFBInitCompleted() {
    }

    public static string getDeviceID() {
        // The identifier is split in half, with the second half taking the extra character on odd
        // lengths (33 gives 16 and 17). Each half becomes CRC(...).ToString(), and any string
        // longer than 10 characters is cut to 9. The two are joined, and a result of 20 or more
        // characters is cut to 19; e.g. two 10-digit parts give 19 characters.
        string deviceID = SystemInfo.deviceUniqueIdentifier;

        string sub1 = deviceID.Substring(0, (int)(deviceID.Length / 2));
        string sub2 = deviceID.Substring((int)(deviceID.Length / 2), deviceID.Length - (int)(deviceID.Length / 2));

        sub1 = CRC(sub1).ToString();
        sub2 = CRC(sub2).ToString();

        if (sub1.Length > 10) {
            sub1 = sub1.Substring(0, 9);
        }
        if (sub2.Length > 10) {
            sub2 = sub2.Substring(0, 9);
        }

        string deviceRefID = sub1 + sub2;

        if (deviceRefID.Length < 20)
            return deviceRefID;
        else
            return deviceRefID.Substring(0, 19);
    }

    /// <summary>
    /// The server value becomes the current interval, the default that the close handler restores,
    /// and the persisted preference, stored as an int.
    /// </summary>
    public static void setRewardVideoTimeFromPhp(int val) {
        dRewardedVideoLastShowTimeIntervelMin = val;
        CALVILIO_Constants.REWARD_VIDEO_TOTAL_TIME = val;

        CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_rewardedTimeInterVal, (int)dRewardedVideoLastShowTimeIntervelMin);
    }

    void delegateRewardedVideoAd(string _descrp, double _val) {

        // A completed reward grants one life only in screen mode 6 with purchase type 3. Otherwise
        // this callback only clears the time-up flag.
        bRewardedVideoTimeUp = false;
        if (nScreenMode == 6 && nPurchaseType == 3) {
            pHero.pCalviLio_LifeCalc.addLifeCount(1);
        }
    }

    void delegateRewardedVideoAd_CloseBut(bool _delegateVal) {
        bRewardedVideoTimeUp = false;
        // The close time is saved, so the next wait is measured from it. A false result shortens
        // the interval to 1 and a true one restores REWARD_VIDEO_TOTAL_TIME; only a true result
        // pays out.
        dRewardedVideoLastShowIntervelSec = currentTimeSecs();
        CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_RewardedVideoLastShow, (int)dRewardedVideoLastShowIntervelSec);

        if (!_delegateVal) {
            dRewardedVideoLastShowTimeIntervelMin = 1;
        } else
            dRewardedVideoLastShowTimeIntervelMin = CALVILIO_Constants.REWARD_VIDEO_TOTAL_TIME;

        CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_rewardedTimeInterVal, (int)dRewardedVideoLastShowTimeIntervelMin);

        if (_delegateVal)
            StartCoroutine(_delegateRewardedVideoAd_CloseBut());
    }

    IEnumerator _delegateRewardedVideoAd_CloseBut() {
        // Waiting zero seconds defers the payout to a later frame instead of running it inside the
        // ad callback.
        yield return new WaitForSeconds(0);
        if (nScreenMode == 3) {
            UsekeyButEvent(false);
        } else if (nScreenMode == 5 || nScreenMode == 10) {
            bCoinWatchVideoEnable = false;
            // Coins collected this run are banked and saved first, then the run count doubles.
            // E.g. 40 collected with 100 banked banks 140, remembers 40 as the previous value and
            // shows 80.
            CALVILIO_Constants.nTotNoOfCoins += CALVILIO_Constants.nNoOfCollectedCoins;
            CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_TotCoins, CALVILIO_Constants.nTotNoOfCoins);
            fCoinWatchVideoPrevVal = CALVILIO_Constants.nNoOfCollectedCoins;
            CALVILIO_Constants.nNoOfCollectedCoins = CALVILIO_Constants.nNoOfCollectedCoins * 2;
            pAnim_NoSpin.resetAllValues();
            bCoinWatchVideo_Sound = true;
        }
    }

    void delegateAdView(bool _bShowView) {
        bRewardedVideoTimeUp = false;
        StartCoroutine(_delegateAdView(_bShowView));
    }

    IEnumerator _delegateAdView(bool _bShowView) {
        yield return new WaitForSeconds(0);
        // Four hero audio sources pause while an ad view is shown and resume when it closes.
        if (_bShowView) {
            pHero._AudioSource.Pause();
            pHero._AudioSource2.Pause();
            pHero._AudioSource3.Pause();
            pHero._AudioSource4.Pause();
        } else {
            pHero._AudioSource.UnPause();
            pHero._AudioSource2.UnPause();
            pHero._AudioSource3.UnPause();
            pHero._AudioSource4.UnPause();
        }
    }

    bool CanShowStartUpAlerts() {
        System.DateTime Jan1st2014 = new System.DateTime(2017, 6, 6,
                                                         0, 0, 0,
                                                         System.DateTimeKind.Utc);

        float frequency = 60.0f * 6.0f; // 360 minutes ie 6hrs	
        // This counts minutes since a fixed UTC start. The stored last-show value uses the same
        // scale, and a missing key reads as 0, so the first check passes.
        float minSinceJan1st2014 = (float)(System.DateTime.UtcNow - Jan1st2014).TotalMinutes;
        bool status = false;
        float startUpAlert = 0;
        if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent(CALVILIO_Constants.playerPref_startUpAlert)) {
            startUpAlert = CALVILIO_Preference.getInstance()._Get(CALVILIO_Constants.playerPref_startUpAlert, 0f);
        }

        // While the GDPR preference is still 0 and the server flag is positive, alerts show on
        // every call and the interval check is skipped; the time is still recorded.
        if ((CALVILIO_Preference.getInstance()._Get(CALVILIO_Constants.GDPR_String, 0) == 0) && pAds.php_canShowGDPR > 0) {
            CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_startUpAlert, minSinceJan1st2014);
            return true;
        }
        // Otherwise more than 360 minutes must have passed. E.g. last shown at 1000 and now 1400
        // gives 400, so this returns true and records 1400.
        if (minSinceJan1st2014 - startUpAlert > frequency) {
            CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_startUpAlert, minSinceJan1st2014);
            status = true;
        }

        return status;
    }
    private static bool canEnable_NewBadge_in_MoreGames_HomeScreen() {
        bool isval = false;

        // This is ten days in seconds, 864000. Passing it stores the current time, clears the
        // shown flag and saves every preference at once.
        float frequency = 10 * 24 * 3600;
        float secsJan1st2017 = currentTimeSecs();
        float showAfterDays = 0f;
        float preference_showAfterDays = 0f;
        if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent(CALVILIO_Constants.playerPref_NewBadgeMoreGamesHomeScreen_Time)) {
            preference_showAfterDays = CALVILIO_Preference.getInstance()._Get(CALVILIO_Constants.playerPref_NewBadgeMoreGamesHomeScreen_Time, 0f);
        }

        if (secsJan1st2017 - preference_showAfterDays > frequency) {
            isval = true;
            CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_NewBadgeMoreGamesHomeScreen_Time, secsJan1st2017);
            CALVILIO_Preference.getInstance()._Set(CALVILIO_Constants.playerPref_isNewBadgeMoreGamesHomeScreenShown, 0);
            CALVILIO_Preference.getInstance()._SaveAll();
        }
        return isval;
    }
    private static bool canEnableMoreGamesButtonInPurchaseWindow() {

        // The remaining time per unit is the stored seconds, minutes and hours minus elapsed
        // seconds mod 60, elapsed minutes mod 60 and elapsed hours mod 24. Elapsed time is counted
        // from dMoregamesLastShownIntervalTimeSec.
        float fsec = (float)(dMoregamesLastShownTimeSecs - ((currentTimeSecs() - dMoregamesLastShownIntervalTimeSec) % 60));
        float fmins = (float)(dMoregamesLastShownTimeMins - (((currentTimeSecs() - dMoregamesLastShownIntervalTimeSec) / 60) % 60));
        float fhrs = (float)(dMoregamesLastShownTimeHrs - (((currentTimeSecs() - dMoregamesLastShownIntervalTimeSec) / 3600) % 24));

        if (fhrs == 24) fhrs = 0;
        if (fmins == 60) fmins = 0;
        if (fsec == 60) fsec = 0;

        // The button is enabled when every part has run out, when a full day (secsInADay_86400)
        // has passed, or when didClickMoreGames is 0, whatever the countdown says.
        if (((fhrs <= 0) && (fmins <= 0) && (fsec <= 0)) ||
            ((currentTimeSecs() - dMoregamesLastShownIntervalTimeSec) >= CALVILIO_Constants.secsInADay_86400)
                ||
                (didClickMoreGames == 0)) {
            return true;
        } else
            return false;
    }

    private static string getMoreGamesIntervalinFreeTab() {
        float fsec = (float)(dMoregamesLastShownTimeSecs - ((currentTimeSecs() - dMoregamesLastShownIntervalTimeSec) % 60));
        float fmins = (float)(dMoregamesLastShownTimeMins - (((currentTimeSecs() - dMoregamesLastShownIntervalTimeSec) / 60) % 60));
        float fhrs = (float)(dMoregamesLastShownTimeHrs - (((currentTimeSecs() - dMoregamesLastShownIntervalTimeSec) / 3600) % 24));

        if (fhrs == 24) fhrs = 0;
        if (fmins == 60) fmins = 0;
        if (fsec == 60) fsec = 0;

        // Besides formatting, this sets bMoreGameEnableInPurchaseWindow. A day elapsed or
        // didClickMoreGames 0 enables it, didClickMoreGames 1 disables it, and any other value
        // leaves it as it was.
        if ((currentTimeSecs() - dMoregamesLastShownIntervalTimeSec) >= CALVILIO_Constants.secsInADay_86400
            || didClickMoreGames == 0)
            bMoreGameEnableInPurchaseWindow = true;
        else if (didClickMoreGames == 1) bMoreGameEnableInPurchaseWindow = false;

        // An expired countdown shows 24:00:00 with no spaces. Otherwise each part is floored and
        // padded to two digits by the 00 format; e.g. 5 h 7 min 3 s gives "05 : 07 : 03".
        if ((Mathf.Floor(fhrs) <= 0) && (Mathf.Floor(fmins) <= 0) && (Mathf.Floor(fsec) <= 0))
            return "24:00:00";

        return string.Format("{00:00}", Mathf.Floor(fhrs)) + " : " +
                                       string.Format("{00:00}", Mathf.Floor(fmins)) + " : " +
                                       string.Format("{00:00}", Mathf.Floor(fsec));
    }

    private int Select_startupAlertWinType() {
        int rndm = -1;
        // A first draw divisible by 4 picks type 5. Otherwise a second draw above 90 gives 2,
        // above 75 gives 3, above 50 gives 1, and anything else gives 4, so -1 is never returned.
        int modVal = pHero.PlayerObj.getRandomNumber(100);

        if ((modVal % 4 == 0)) {
            rndm = 5;
        }
        else {
            int modVal1 = pHero.PlayerObj.getRandomNumber(100);
            if (modVal1 > 90) {
                rndm = 2;
            } else if (modVal1 > 75) {
                rndm = 3;
            } else if (modVal1 > 50) {
                rndm = 1;
            }
            else {
                rndm = 4;
            }
        }
        return rndm;
    }

}
