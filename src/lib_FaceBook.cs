/*
 * Wraps the Facebook Unity SDK for login, friends, sharing, invites and app requests, and keeps
 * leaderboard rows in dictionaries of FBFriendInfoList that are mirrored into a local SQLite
 * database. Construction opens the database, then either starts SDK initialisation, which finishes
 * later in InitCallback, or reloads the friend and mission tables at once when the SDK is already
 * up. Login and GetFriendsInfo fill UserFrndsInfo, and a coroutine then downloads each friend's
 * picture before persisting. getDatafromURL parses line-based server replies into the friend,
 * chase and mission lists according to a mode number. Incoming app requests are indexed per
 * sender, and a sender whose request was just deleted is remembered with a timestamp so repeats
 * inside the window are deleted straight away. A progress code is held both in status and in the
 * preference store under one key, so it outlives a restart.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Facebook.Unity;
using System.Collections;
using Facebook.MiniJSON;
using System.Collections.Generic;
using SQLite4Unity3d;

/// <summary>
/// A plain class with no base type, so it cannot start coroutines itself. Its own coroutines go
/// through Coroutiner, and its public IEnumerator methods must be run by a caller that can host
/// coroutines. Every dictionary below is keyed by user ID, and the code assumes each key equals the
/// entry's userID, because ranking looks entries up again by userID.
/// </summary>
public class lib_FaceBook
{
    /// <summary>
    /// Preference key for the progress code. Every assignment to status in this class is paired
    /// with a write under this key, so the field and the stored value stay equal.
    /// </summary>
    private const string kFBLISTSTATUS = "liststatus";

    /// <summary>
    /// Read once when the object is built, defaulting to 0 when nothing was stored yet, so a new
    /// instance resumes from the last saved progress code.
    /// </summary>
    public int status = CALVILIO_Preference.getInstance()._Get<int>(kFBLISTSTATUS, 0); // 0 - nothing, 1 - Access token ok, 2 - login ok, 3 - login failed, 4 - friends list ok, 5 - temporary friends list ok, 6 - list building failed
    /// <summary>
    /// Square edge in pixels, used in the login and friends field queries and in every picture URL.
    /// Changing it only affects requests made afterwards, not pictures already stored.
    /// </summary>
    public int nPicSize = 64;
    /// <summary>
    /// Sent as the limit of the friends query. Only the data array of that single response is read,
    /// so at most this many friends are taken per call.
    /// </summary>
    public int nTotUserLim = 100;

    /// <summary>
    /// The central friends list. It holds the current user under the name "Me" plus friends, with
    /// scores merged in by getDatafromURL; storeDicData ranks it and writes it to SQL_FBFrndTable.
    /// </summary>
    public Dictionary<string, FBFriendInfoList> UserFrndsInfo = new Dictionary<string, FBFriendInfoList>();

    /// <summary>
    /// Stays null when the constructor gets no file name. Every store and load method below uses it
    /// directly.
    /// </summary>
    private SQLiteConnection sqlliteConn;

    /// <summary>
    /// Chase lists hold gameType "0" rows. Chase_Friends is filled by mode 6 replies, and
    /// Chase_Global by modes 4 and 6 with ranks supplied by the server.
    /// </summary>
    public Dictionary<string, FBFriendInfoList> Chase_Friends = new Dictionary<string, FBFriendInfoList>();
    public Dictionary<string, FBFriendInfoList> Chase_Global = new Dictionary<string, FBFriendInfoList>();

    /// <summary>
    /// Mission lists hold gameType "1" rows. Modes 1 and 5 also add every known friend to
    /// Mission_Friends without setting a score, so friends with no server score still appear in it.
    /// </summary>
    public Dictionary<string, FBFriendInfoList> Mission_Friends = new Dictionary<string, FBFriendInfoList>();
    public Dictionary<string, FBFriendInfoList> Mission_Global = new Dictionary<string, FBFriendInfoList>();

    /// <summary>
    /// Top-five flags taken from a one-token flag line in server replies: the reply's second line
    /// in mode 4, or any single-token line in mode 6. Each is true only when that token is 1.
    /// </summary>
    public bool bGlobalTop5inChase = false;
    public bool bGlobalTop5inMission = false;

    /// <summary>
    /// Snapshot of FB.IsLoggedIn taken at initialisation and at login. The friend and mission load
    /// methods test this copy, not the SDK, so they do nothing until it has been set.
    /// </summary>
    public bool bFBLoginSucess = false;
    /// <summary>
    /// Kept so that InitCallback can report success after FB.Init finishes asynchronously.
    /// </summary>
    private Action pInitActivateSucess;

    /// <summary>
    /// Held in fields because deletion results arrive later through appReqDeleteSucess and
    /// appReqDeleteFailed, which only receive the request ID and the user ID.
    /// </summary>
    private Action<int> processDeleteAppReqSucess;
    private Action<int> processDeleteAppReqFailed;
    /// <summary>
    /// The caller's success callback, saved by getDatafromURL mode 6 before a name lookup so the
    /// user-details handlers can later notify with 0.
    /// </summary>
    private Action<int> getDataSucess;


    /// <summary>
    /// Within this class it is only returned, by getInviteFrndList.
    /// </summary>
    public List<string> strInvitedList = new List<string>();
    /// <summary>
    /// Maps a sender's user ID to the app request ID for requests whose data marks them "Ask".
    /// ProcessAppRequest keeps at most one request per sender here.
    /// </summary>
    public Dictionary<string, string> dictAskReqID = new Dictionary<string, string>();
    /// <summary>
    /// The same mapping for "Send" requests.
    /// </summary>
    public Dictionary<string, string> dictSendReqID = new Dictionary<string, string>();
    public Dictionary<string, string> dictPicUrl = new Dictionary<string, string>();
    /// <summary>
    /// Cached ID of the current user, filled by the login callback, getMEUserID and getDatafromURL.
    /// A non-empty value short-circuits getMEUserID.
    /// </summary>
    public string sMeUserID = null;
    public string sMeUserName = null;
    public string strUrl;

    /// <summary>
    /// Maps a sender ID to the Time.time at which that sender's request was deleted through
    /// processDeleteAppReq. ProcessAppRequest deletes new requests from that sender while the entry
    /// is no older than dReqDelTimeDiff.
    /// </summary>
    private Dictionary<string, double> delDictSendReqID = new Dictionary<string, double>();
    private Dictionary<string, double> delDictAskReqID = new Dictionary<string, double>();
    /// <summary>
    /// Window in seconds, compared with Time.time differences. With 300, a sender deleted at time
    /// 100 has further requests removed until time 400.
    /// </summary>
    private double dReqDelTimeDiff = 300.0;
    /// <summary>
    /// The player's own key in the global lists when not logged in. The storeGlobal methods write
    /// only if the list contains this key.
    /// </summary>
    private String strDeviceID;

    /// <summary>
    /// Order matters here. The callback is stored before FB.Init so that InitCallback can reach it,
    /// and DBSettings runs before any load so that sqlliteConn exists. With a null file name
    /// sqlliteConn stays null and the table creation step is skipped. When the SDK is already
    /// initialised the callback runs synchronously inside the constructor; otherwise it runs later
    /// from InitCallback.
    /// </summary>
    public lib_FaceBook(string _sFBDBFileName, Action fbAppActivatedSucess = null)
    {
        if (fbAppActivatedSucess != null)
        {
            pInitActivateSucess = fbAppActivatedSucess;
        }

        if (_sFBDBFileName != null)
        {
            DBSettings(_sFBDBFileName);
        }

        // FB.Init returns before initialisation ends. In that path the cached tables are loaded
        // neither by the constructor nor by InitCallback.
        if (FB.IsInitialized == false)
        {
            FB.Init(InitCallback, OnHideUnity);
        }
        else
        {
            // Already initialized, signal an app activation App Event
            FB.ActivateApp();

            // Set before loading, because loadDataToDic and loadFrndsMissionDataToDic return
            // without reading anything when this flag is false.
            bFBLoginSucess = FB.IsLoggedIn;
            FB.Mobile.ShareDialogMode = ShareDialogMode.WEB;
            // Both loads clear their dictionary and rebuild it from the matching table.
            loadDataToDic();

            loadFrndsMissionDataToDic();

            // Fills the cached ID as soon as a session exists, from the access token or else from
            // a stored "Me" row.
            if (isFBLoginSucess() && sMeUserID == null)
            {
                sMeUserID = getMEUserID();
            }

            if (fbAppActivatedSucess != null)
            {
                fbAppActivatedSucess();
            }
        }

        // Reuses a device ID the game view already knows, and asks it to compute one only when
        // none is set.
        if (CALVILIO_GameView.strDeviceID != null)
        {
            strDeviceID = CALVILIO_GameView.strDeviceID;
        }
        else
        {
            strDeviceID = CALVILIO_GameView.getDeviceID();
        }


        // CreateTable creates each table only when it does not exist, so existing rows survive a
        // restart. The five tables back the friends list, the chase and mission friends lists, and
        // the two global lists.
        if (sqlliteConn != null)
        {
            sqlliteConn.CreateTable<SQL_FBFrndTable>(CreateFlags.None);
            sqlliteConn.CreateTable<SQL_FBFrndTableChase>(CreateFlags.None);
            sqlliteConn.CreateTable<SQL_FBFrndTableMission>(CreateFlags.None);
            sqlliteConn.CreateTable<SQL_GlobalListTableChase>(CreateFlags.None);
            sqlliteConn.CreateTable<SQL_GlobalListTableMission>(CreateFlags.None);
        }
    }



    /// <summary>
    /// Builds the path under persistentDataPath. If no file is there, it reads the database
    /// packaged in the Android APK through a jar URL, spinning until the WWW finishes, and writes
    /// those bytes out. It then opens the connection read-write, creating the file if it is still
    /// absent, with DateTime values not stored as ticks.
    /// </summary>
    private void DBSettings(string DatabaseName)
    {

        string filepath = string.Format(@"{0}/{1}", Application.persistentDataPath, DatabaseName);

        if (!File.Exists(filepath))
        {
            UnityEngine.Debug.Log("Database not in Persistent path ");

            WWW loadDb = new WWW("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
            while (!loadDb.isDone)
            {
            }

            // then save to Application.persistentDataPath
            File.WriteAllBytes(filepath, loadDb.bytes);

            UnityEngine.Debug.Log("Database written");
        }


        var dbPath = filepath;
        sqlliteConn = new SQLiteConnection(dbPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create, false);
    }


    /// <summary>
    /// Runs once FB.Init completes. The activation event and the caller's callback fire only when
    /// the SDK reports it is initialised. The login flag and the web share mode are set again
    /// afterwards in either case.
    /// </summary>
    private void InitCallback()
    {
        if (FB.IsInitialized)
        {
            // Signal an app activation App Event
            FB.ActivateApp();

            bFBLoginSucess = FB.IsLoggedIn;
            FB.Mobile.ShareDialogMode = ShareDialogMode.WEB;
            if (pInitActivateSucess != null)
            {
                pInitActivateSucess();
            }
        }

        bFBLoginSucess = FB.IsLoggedIn;
        FB.Mobile.ShareDialogMode = ShareDialogMode.WEB;
    }

    /// <summary>
    /// Called by the SDK when its own UI covers or uncovers the game. Setting timeScale to 0
    /// freezes time-scaled updates, and 1 restores normal speed rather than any earlier value.
    /// </summary>
    private void OnHideUnity(bool isGameShown)
    {
        if (!isGameShown)
        {
            // Pause the game - we will need to hide
            Time.timeScale = 0;
        }
        else
        {
            // Resume the game - we're getting focus again
            Time.timeScale = 1;
        }
    }

    /// <summary>
    /// Only picture and field queries made after this call use the new size.
    /// </summary>
    public void setProfilePicSize(int _nPicSize)
    {
        nPicSize = _nPicSize;
    }

    /// <summary>
    /// Asks the SDK directly on each call, unlike bFBLoginSucess, which is a snapshot.
    /// </summary>
    public bool isFBLoginSucess()
    {
        return FB.IsLoggedIn;
    }


    /// <summary>
    /// Read permissions requested at login. user_friends is the one HaveFrndListPermission checks
    /// before the friends list is offered.
    /// </summary>
    private static readonly List<string> readPermissions = new List<string>() { "public_profile", "user_friends" };

    /// <summary>
    /// Marks status 1 before the dialog opens. After a successful login it asks the Graph API for
    /// the user's ID and records an entry named "Me". Status becomes 2 or 3 only when the matching
    /// callback was supplied; otherwise it stays 1. The Graph reply's error is not checked, so a
    /// reply without an id creates no entry but still runs the completion path.
    /// </summary>
    public void FBLogin(Action FBLoginCompleted = null, Action FBLoginFailed = null)
    {
        status = 1;
        CALVILIO_Preference.getInstance()._Set<int>(kFBLISTSTATUS, 1);

        FB.LogInWithReadPermissions(readPermissions, delegate (ILoginResult result)
            {
                if (FB.IsLoggedIn)
                {
                    // With nPicSize 64 this asks for id, first_name and a 64 by 64 picture, but
                    // only id is read from the reply.
                    string fbURL = "/me?fields=id,first_name,picture.width(" + nPicSize + ").height(" + nPicSize + ")";

                    FB.API(fbURL, HttpMethod.GET, delegate (IGraphResult result1)
                    {

                        FBFriendInfoList meInfo = new FBFriendInfoList();
                        string userID;
                        // Utilities.TryGetValue leaves userID unset when the reply has no id, so
                        // sMeUserID keeps its previous value.
                        if (Utilities.TryGetValue<string>(result1.ResultDictionary, "id", out userID))
                        {
                            meInfo.userID = userID;
                            sMeUserID = userID;
                        }

                        // "Me" is the marker that getMEUserID, getUserInfo and the leaderboard
                        // code use to find the current user's row.
                        meInfo.userName = "Me";

                        if (meInfo.userID != null)
                        {
                            if (!UserFrndsInfo.ContainsKey(meInfo.userID))
                            {
                                UserFrndsInfo.Add(meInfo.userID, meInfo);
                            }
                            else
                            {
                                // Replacing the entry discards any score, level, picture or rank
                                // already held for the user.
                                UserFrndsInfo[meInfo.userID] = meInfo;
                            }
                        }

                        bFBLoginSucess = FB.IsLoggedIn;

                        if (FBLoginCompleted != null)
                        {
                            status = 2;
                            CALVILIO_Preference.getInstance()._Set<int>(kFBLISTSTATUS, 2);
                            FBLoginCompleted();
                        }
                    });
                }
                else
                {
                    if (FBLoginFailed != null)
                    {
                        status = 3;
                        CALVILIO_Preference.getInstance()._Set<int>(kFBLISTSTATUS, 3);
                        FBLoginFailed();
                    }

                }
            });
    }

    /// <summary>
    /// Passes the first name to the callback only on a successful reply. Nothing is called when the
    /// user is logged out or the request fails.
    /// </summary>
    public void getMeUserName(Action<string> updateMeUserName = null)
    {
        if (FB.IsLoggedIn)
        {
            FB.API("/me?fields=first_name", HttpMethod.GET, delegate (IGraphResult result)
            {

                if (result.Error == null)
                {
                    if (updateMeUserName != null)
                    {
                        updateMeUserName(result.ResultDictionary["first_name"].ToString());
                    }
                }
                else
                {
                    Debug.Log("Error : " + result.Error);
                }
            });
        }
    }

    public bool HavePublishPermission
    {
        get
        {
            return true;
        }
        private set { }
    }

    /// <summary>
    /// True only when logged in and the current token's permission list contains user_friends. The
    /// &amp;&amp; short-circuits, so the token is read only while a session exists.
    /// </summary>
    public bool HaveFrndListPermission
    {
        get
        {
            return FB.IsLoggedIn && (AccessToken.CurrentAccessToken.Permissions as List<string>).Contains("user_friends") ? true : false;
        }
        private set { }
    }

    /// <summary>
    /// Resolves the current user's ID from three sources in order: the cached field, the access
    /// token, then a UserFrndsInfo entry named "Me". Taking it from the token also adds a "Me"
    /// entry when that ID has none yet, and persists the whole list, which re-ranks and rewrites
    /// SQL_FBFrndTable. Returns null when none of the three yields an ID. An ID found by the scan
    /// is not cached.
    /// </summary>
    public string getMEUserID()
    {
        if (!string.IsNullOrEmpty(sMeUserID))
        {
            return sMeUserID;
        }
        if (string.IsNullOrEmpty(sMeUserID))
        {
            if (AccessToken.CurrentAccessToken != null && !String.IsNullOrEmpty(AccessToken.CurrentAccessToken.UserId))
            {
                sMeUserID = AccessToken.CurrentAccessToken.UserId;

                if (sMeUserID != null && UserFrndsInfo != null && !UserFrndsInfo.ContainsKey(sMeUserID))
                {
                    FBFriendInfoList meInfo1 = new FBFriendInfoList();
                    meInfo1.userID = sMeUserID;
                    meInfo1.userName = "Me";
                    UserFrndsInfo.Add(sMeUserID, meInfo1);
                    storeDicData();
                }

                return sMeUserID;
            }
            else if (UserFrndsInfo != null)
            {
                // Returns the first key whose entry is named "Me". With no such entry the method
                // falls through to null.
                foreach (KeyValuePair<string, FBFriendInfoList> kvp in UserFrndsInfo)
                {
                    if (kvp.Value.userName.Equals("Me"))
                        return kvp.Key;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Calls one of three callbacks: the list when logged in with user_friends, noFriendList when
    /// logged in without it, and tagFriendsListFailed when logged out. The dictionary passed on is
    /// UserFrndsInfo itself, so a caller that edits it edits this class's state.
    /// </summary>
    public void FBTaggableFriends(Action<Dictionary<string, FBFriendInfoList>> tagFriendsListCompleted = null, Action tagFriendsListFailed = null, Action noFriendList = null)
    {
        Dictionary<string, FBFriendInfoList> TaggableFrndsInfoList = new Dictionary<string, FBFriendInfoList>();

        if (isFBLoginSucess() && HaveFrndListPermission)
        {
            TaggableFrndsInfoList = UserFrndsInfo;

            if (tagFriendsListCompleted != null)
            {
                tagFriendsListCompleted(TaggableFrndsInfoList);
            }
        }
        else if (isFBLoginSucess() && !HaveFrndListPermission)
        {
            if (noFriendList != null)

            {
                noFriendList();
            }
        }
        else if (!isFBLoginSucess() && tagFriendsListFailed != null)
        {
            tagFriendsListFailed();
        }
    }


    /// <summary>
    /// Does nothing while the game view's rate-it alert flag is set or when logged out. Otherwise
    /// imageURL is shared as the link, with an empty title and message.
    /// </summary>
    public void FBFeedShare(string imageURL, Action fbfeedShareSuccess = null, Action fbfeedShareFailed = null, string friendstoTag = null)
    {
        if (!CALVILIO_GameView.pRateit.bShowRateItAlert && isFBLoginSucess())
        {
            FBShare(string.Empty, string.Empty, imageURL, fbfeedShareSuccess, fbfeedShareFailed);
        }
        else
        {
            Debug.Log("FB not loggedin");
        }

    }


    public void requestPublishPermission(Action<bool> permissionGiven = null)
    {
    }

    /// <summary>
    /// Maps the login result to one callback: permissionGiven(true) when there is neither an error
    /// nor a cancel, and permissionDenied(false) otherwise.
    /// </summary>
    public void requestReadPermission(Action<bool> permissionGiven = null, Action<bool> permissionDenied = null)
    {

        FB.LogInWithPublishPermissions(readPermissions, delegate (ILoginResult result)
        {
            if ((result.Error == null) && (!result.Cancelled))
            {
                if (permissionGiven != null)
                    permissionGiven(true);
            }
            else
            {
                if (permissionDenied != null)
                    permissionDenied(false);
            }
        });
    }

    /// <summary>
    /// Acts only when logged in. If the Facebook app is installed, the page is opened by ID through
    /// the app's URL scheme; otherwise the web page for _fbPageLink is loaded through a coroutine.
    /// The callback gets true in both cases.
    /// </summary>
    public void FBLike(string _fbPageID = null, string _fbPageLink = null, Action<bool> isLikePageOpened = null)
    {
        if (isFBLoginSucess())
        {


            if (CALVILIO_GameView.pMoregame.isInstalledApp("com.facebook.katana"))
            {
                Application.OpenURL("fb://page/" + _fbPageID);
                if (isLikePageOpened != null)
                {
                    isLikePageOpened(true);
                }
            }
            else
            {
                Coroutiner.StartCoroutine(CALVILIO_GameView.pMoregame.LoadUrl("https://www.facebook.com/" + _fbPageLink));
                if (isLikePageOpened != null)
                {
                    isLikePageOpened(true);
                }
            }
        }
    }

    /// <summary>
    /// Reports the page as liked when the reply has a data key and its raw text contains the page
    /// ID anywhere. When RawResult is null no callback is made.
    /// </summary>
    public void checkUserFBLike(string _fbPageID, Action<bool> isFBPageLiked = null)
    {
        FB.API("me/likes/" + _fbPageID, HttpMethod.GET, delegate (IGraphResult result)
        {
            if (result.RawResult != null)
            {
                if (result.ResultDictionary.ContainsKey("data") && result.RawResult.Contains(_fbPageID))
                {
                    if (isFBPageLiked != null)
                    {
                        isFBPageLiked.Invoke(true);
                    }
                }
                else
                {
                    if (isFBPageLiked != null)
                    {
                        isFBPageLiked.Invoke(false);
                    }
                }
            }
        });
    }

    /// <summary>
    /// Returns the live dictionary, not a copy.
    /// </summary>
    public Dictionary<string, string> getDictAskReqID()
    {
        return dictAskReqID;
    }

    public Dictionary<string, string> getDictSendReqID()
    {
        return dictSendReqID;
    }

    /// <summary>
    /// Fetches pending app requests and files each one into dictAskReqID or dictSendReqID by the
    /// second '~'-separated field of its data string. Requests with no data, with a single field,
    /// or with no sender id are skipped. If the sender was deleted within dReqDelTimeDiff seconds,
    /// the new request is deleted at once. Otherwise the first request per sender is kept, and a
    /// second, different request from the same sender is deleted. The completion callback runs
    /// after both success and error.
    /// </summary>
    public void ProcessAppRequest(Action ProcessAppRequestComplete = null)
    {
        if (FB.IsLoggedIn)
        {
            FB.API("/me/apprequests", HttpMethod.GET, delegate (IGraphResult result)
            {
                if ((result.Error == null) && !result.Cancelled)
                {
                    // The reply is parsed again from RawResult with MiniJSON, so data arrives as a
                    // list of dictionaries.
                    Dictionary<string, object> Reqdict = Json.Deserialize(result.RawResult) as Dictionary<string, object>;
                    List<object> data = (List<object>)Reqdict["data"];
                    for (int i = 0; i < data.Count; i++)
                    {
                        string reqdata = null;

                        object value;
                        if (((Dictionary<string, object>)data[i]).TryGetValue("data", out value))
                        {
                            reqdata = (string)value;
                        }

                        string[] arrReq = null;
                        if (reqdata != null)
                        {
                            // For example, data "abc~Ask" splits into ["abc","Ask"], and arrReq[1]
                            // selects the Ask branch. A value without '~' gives one field and is
                            // ignored.
                            arrReq = reqdata.Split('~');
                        }
                        else
                        {
                            continue;
                        }

                        if (arrReq.Length > 1)
                        {
                            if (arrReq[1].Equals("Ask"))
                            {
                                // A request with no id gives an empty string from
                                // getDataValueforKey, not null.
                                string AskReqID = getDataValueforKey((Dictionary<string, object>)data[i], "id");
                                Dictionary<string, object> AskfromInfo = new Dictionary<string, object>();
                                object AsktoValue;
                                if (((Dictionary<string, object>)data[i]).TryGetValue("from", out AsktoValue))
                                {
                                    AskfromInfo = (Dictionary<string, object>)AsktoValue;
                                }
                                // When "from" is absent, AskfromInfo stays the empty dictionary,
                                // so this check also drops requests with no sender.
                                if (!AskfromInfo.ContainsKey("id"))
                                    continue;
                                string AskfromID = (string)AskfromInfo["id"];

                                if (dictAskReqID != null)
                                {
                                    bool isAlreadyteleted = false;
                                    // Example: a deletion recorded at Time.time 100 and this
                                    // request seen at 350 gives a gap of 250, within 300, so the
                                    // request is deleted. Seen at 450, the gap is 350, so the
                                    // entry is dropped and the request is recorded normally.
                                    if (delDictAskReqID.ContainsKey(AskfromID))
                                    {
                                        if ((Time.time - delDictAskReqID[AskfromID]) <= dReqDelTimeDiff)
                                        {
                                            isAlreadyteleted = true;
                                            deleteAppReq(AskReqID);
                                        }
                                        else
                                        {
                                            delDictAskReqID.Remove(AskfromID);
                                        }
                                    }

                                    // Deletions in this method pass no user ID, so they record no
                                    // timestamp and call no callbacks.
                                    if (!isAlreadyteleted)
                                    {
                                        if (!dictAskReqID.ContainsKey(AskfromID))
                                        {
                                            dictAskReqID.Add(AskfromID, AskReqID);
                                        }
                                        else if (!dictAskReqID.ContainsValue(AskReqID))
                                        {
                                            deleteAppReq(AskReqID);
                                        }
                                    }
                                }
                            }
                            else if (arrReq[1].Equals("Send"))
                            {
                                // Mirrors the Ask branch, using dictSendReqID and
                                // delDictSendReqID.
                                string SendReqID = getDataValueforKey((Dictionary<string, object>)data[i], "id");
                                Dictionary<string, object> SendfromInfo = new Dictionary<string, object>();
                                object SendtoValue;
                                if (((Dictionary<string, object>)data[i]).TryGetValue("from", out SendtoValue))
                                {
                                    SendfromInfo = (Dictionary<string, object>)SendtoValue;
                                }
                                if (!SendfromInfo.ContainsKey("id"))
                                    continue;
                                string SendfromID = (string)SendfromInfo["id"];

                                if (dictSendReqID != null)
                                {
                                    bool isAlreadyteleted = false;
                                    if (delDictSendReqID.ContainsKey(SendfromID))
                                    {
                                        if ((Time.time - delDictSendReqID[SendfromID]) <= dReqDelTimeDiff)
                                        {
                                            isAlreadyteleted = true;
                                            deleteAppReq(SendReqID);
                                        }
                                        else
                                        {
                                            delDictSendReqID.Remove(SendfromID);
                                        }
                                    }

                                    if (!isAlreadyteleted)
                                    {
                                        if (!dictSendReqID.ContainsKey(SendfromID))
                                        {
                                            dictSendReqID.Add(SendfromID, SendReqID);
                                        }
                                        else if (!dictSendReqID.ContainsValue(SendReqID))
                                        {
                                            deleteAppReq(SendReqID);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    UnityEngine.Debug.Log("ProcessAppRequest Error : " + result.Error);
                }
                // Runs after both outcomes.
                if (ProcessAppRequestComplete != null)
                {
                    ProcessAppRequestComplete();
                }
            });
        }

    }

    /// <summary>
    /// Deletes the recorded request for each user. Type 1 uses dictAskReqID, type 0 uses
    /// dictSendReqID, and any other type does nothing. The loop returns at the first user with no
    /// recorded request, so later users in the list are not processed. The callbacks are kept in
    /// fields and replaced only when non-null, so a call without them reuses the previous ones.
    /// </summary>
    public void processDeleteAppReq(List<string> _ReqUserIDs, int _ActionType, Action<int> _processDeleteAppReqSucess = null, Action<int> _processDeleteAppReqFailed = null)
    {
        if (FB.IsLoggedIn)
        {
            if (_processDeleteAppReqSucess != null)
            {
                processDeleteAppReqSucess = _processDeleteAppReqSucess;
            }
            if (_processDeleteAppReqFailed != null)
            {
                processDeleteAppReqFailed = _processDeleteAppReqFailed;
            }

            if (_ActionType == 1)
            {
                for (int i = 0; i < _ReqUserIDs.Count; i++)
                {
                    string AskReqID = null;
                    if (dictAskReqID.ContainsKey(_ReqUserIDs[i]))
                    {
                        AskReqID = dictAskReqID[_ReqUserIDs[i]];// Ask Request.
                        // Passing the user ID and the type makes deleteAppReq record the deletion
                        // time and route its result to the two handlers below.
                        deleteAppReq(AskReqID, _ReqUserIDs[i], _ActionType, appReqDeleteSucess, appReqDeleteFailed);
                    }
                    else
                    {
                        return;
                    }
                }
            }
            else if (_ActionType == 0)
            {
                for (int i = 0; i < _ReqUserIDs.Count; i++)
                {
                    string SendReqID = null;
                    if (dictSendReqID.ContainsKey(_ReqUserIDs[i]))
                    {
                        SendReqID = dictSendReqID[_ReqUserIDs[i]]; // Send Request.
                        // Same routing as the Ask case, with type 0 recorded in delDictSendReqID.
                        deleteAppReq(SendReqID, _ReqUserIDs[i], _ActionType, appReqDeleteSucess, appReqDeleteFailed);
                    }
                    else
                    {
                        return;
                    }
                }
            }
        }
    }


    /// <summary>
    /// Called after deleteAppReq has stored the deletion time. Send is checked before Ask: the
    /// user's entry is removed and the stored success callback gets 0 for Send or 1 for Ask. The
    /// value test finds the request ID under any user, not only under reqUserID.
    /// </summary>
    private void appReqDeleteSucess(string appReqID, string reqUserID)
    {
        if (reqUserID != null)
        {
            if (dictSendReqID.ContainsValue(appReqID) && dictSendReqID.ContainsKey(reqUserID))
            {
                dictSendReqID.Remove(reqUserID);

                if (processDeleteAppReqSucess != null)
                {
                    processDeleteAppReqSucess(0);
                }
            }
            else if (dictAskReqID.ContainsValue(appReqID) && dictAskReqID.ContainsKey(reqUserID))
            {
                dictAskReqID.Remove(reqUserID);

                if (processDeleteAppReqSucess != null)
                {
                    processDeleteAppReqSucess(1);
                }
            }
        }
    }
    /// <summary>
    /// Reports 0 or 1 the same way as the success handler, then clears both request maps whatever
    /// the outcome, so they stay empty until ProcessAppRequest rebuilds them. The check must come
    /// before the clear because it reads the maps.
    /// </summary>
    private void appReqDeleteFailed(string appReqID, string reqUserID)
    {
        if (processDeleteAppReqFailed != null && reqUserID != null)
        {
            if (dictSendReqID.ContainsValue(appReqID) && dictSendReqID.ContainsKey(reqUserID))
            {
                processDeleteAppReqFailed(0);
            }
            else if (dictAskReqID.ContainsValue(appReqID) && dictAskReqID.ContainsKey(reqUserID))
            {
                processDeleteAppReqFailed(1);
            }
        }
        dictAskReqID.Clear();
        dictSendReqID.Clear();
    }

    /// <summary>
    /// Issues a Graph DELETE on the request ID. On success with a user ID, the current time is
    /// recorded in the delete map chosen by the action type (0 for Send, 1 for Ask; the default -1
    /// records nothing) before the success callback runs. When logged out it only logs.
    /// </summary>
    private void deleteAppReq(string _appReqID, string _reqID = null, int _actionType = -1, Action<string, string> appReqDeleteSucess = null, Action<string, string> appReqDeleteFailed = null)
    {
        if (FB.IsLoggedIn)
        {
            FB.API("/" + _appReqID, HttpMethod.DELETE, delegate (IGraphResult result)
            {
                if ((result.Error != null) || (result.Cancelled))
                {
                    UnityEngine.Debug.Log("Error : " + result.Error);
                    if (appReqDeleteFailed != null)
                    {
                        appReqDeleteFailed(_appReqID, _reqID);
                    }
                }
                else
                {
                    UnityEngine.Debug.Log(result.RawResult + " Delete app req call req id : " + _appReqID);
                    if (_reqID != null)
                    {
                        if (_actionType == 0)
                            delDictSendReqID.Add(_reqID, Time.time);
                        if (_actionType == 1)
                            delDictAskReqID.Add(_reqID, Time.time);
                    }



                    if (appReqDeleteSucess != null)
                    {
                        appReqDeleteSucess(_appReqID, _reqID);

                    }
                }
            });
        }
        else
        {
            UnityEngine.Debug.Log("FB is not logged in...");
        }

    }


    /// <summary>
    /// Null strings become null Uri values for the SDK. Success needs an empty error and no cancel.
    /// A cancel is logged and reported through the failure callback. When logged out, no callback
    /// runs.
    /// </summary>
    public void FBShare(string sTitle, string sMsg, string sShareURL = null, Action ShareReqSucess = null, Action ShareReqFailed = null, string sPhotoURL = null)
    {
        if (FB.IsLoggedIn)
        {
            Uri _sShareURL = null;
            if (sShareURL != null)
            {
                _sShareURL = new Uri(sShareURL);
            }

            Uri _sPhotoURL = null;
            if (sPhotoURL != null)
            {
                _sPhotoURL = new Uri(sPhotoURL);
            }

            FB.ShareLink(_sShareURL, sTitle, sMsg, _sPhotoURL,
            delegate (IShareResult result)
            {
                if ((string.IsNullOrEmpty(result.Error)) && (!result.Cancelled))
                {
                    if (ShareReqSucess != null)
                    {
                        ShareReqSucess();
                    }
                }
                else
                {
                    if (result.Cancelled)
                    {
                        UnityEngine.Debug.Log("failed Share for result.Cancelled ");
                    }

                    if (ShareReqFailed != null)
                    {
                        ShareReqFailed();
                    }
                }
            });
        }
    }

    /// <summary>
    /// Success requires no error, no cancel and a raw result, which is passed on. A cancel or an
    /// empty result goes to the failure callback with a null error string.
    /// </summary>
    public void FBInvite(string inviteUri, Action<string> AppInviteSucess = null, Action<string> AppInviteFailed = null)
    {
        if (FB.IsLoggedIn)
        {
            FB.Mobile.AppInvite(new Uri(inviteUri), null, delegate (IAppInviteResult result)
            {
                if (result.Error != null)
                {
                    UnityEngine.Debug.Log("result.Error : " + result.Error);
                    if (AppInviteFailed != null)
                    {
                        AppInviteFailed(result.Error);
                    }
                }
                else if (!result.Cancelled && (result.RawResult != null))
                {
                    if (AppInviteSucess != null)
                    {
                        AppInviteSucess(result.RawResult);
                    }
                }
                else if (AppInviteFailed != null)
                {
                    AppInviteFailed(result.Error);
                }
            });
        }
    }

    /// <summary>
    /// Returns the single character right after the first occurrence of _SubStr. For example, in
    /// "lv=7;" with "lv=", the index is 0 and the length is 3, so "7" is returned.
    /// </summary>
    private string FindDataFromStr(string _SrcStr, string _SubStr)
    {
        string sValue;

        int index = _SrcStr.IndexOf(_SubStr);

        char lastCharFromSubStr = _SrcStr.ToCharArray()[index + _SubStr.Length];


        sValue = (lastCharFromSubStr).ToString();

        return sValue;
    }

    /// <summary>
    /// Ranks UserFrndsInfo by score, highest first, then rewrites SQL_FBFrndTable with every entry.
    /// OrderByDescending is stable, so equal scores keep dictionary order. For example, scores 80,
    /// 50, 80 in that order give ranks 1, 3, 2.
    /// </summary>
    public void storeDicData()
    {
        var test = UserFrndsInfo.Values.OrderByDescending(fbFriendInfoListt => fbFriendInfoListt.userScore);

        for (int i = 0; i < test.ToList().Count; i++)
        {
            UserFrndsInfo[test.ElementAt(i).userID].rank = i + 1;
        }


        // The table is dropped and recreated rather than updated row by row, so entries removed
        // from the dictionary also disappear from the table.
        sqlliteConn.DropTable<SQL_FBFrndTable>();
        sqlliteConn.CreateTable<SQL_FBFrndTable>(CreateFlags.None);

        foreach (KeyValuePair<string, FBFriendInfoList> entry in UserFrndsInfo)
        {
            sqlliteConn.Insert(new SQL_FBFrndTable()
            {
                UID = entry.Value.userID,
                Name = entry.Value.userName,
                userCurrentLevel = entry.Value.userCurrentLevel,
                Score = entry.Value.userScore,
                picData = entry.Value.userProfilePicData,
                isImageLoad = entry.Value.isImageLoad,
                userAskMsg = entry.Value.userAskMsg,
                userSendMsg = entry.Value.userSendMsg,
                gameType = entry.Value.gameType,
                rank = entry.Value.rank
            });
        }
    }

    /// <summary>
    /// Only when bFBLoginSucess is true: clears UserFrndsInfo and refills it row by row from
    /// SQL_FBFrndTable, keying each entry by its stored UID.
    /// </summary>
    public void loadDataToDic()
    {
        if (bFBLoginSucess)
        {
            if (UserFrndsInfo.Count > 0)
            {
                UserFrndsInfo.Clear();
            }

            TableQuery<SQL_FBFrndTable> output = sqlliteConn.Table<SQL_FBFrndTable>();

            foreach (var dbItem in output)
            {
                FBFriendInfoList tmpfrndData = new FBFriendInfoList();
                tmpfrndData.userID = dbItem.UID;
                tmpfrndData.userName = dbItem.Name;
                tmpfrndData.userCurrentLevel = dbItem.userCurrentLevel;
                tmpfrndData.userScore = dbItem.Score;
                tmpfrndData.userProfilePicData = dbItem.picData;
                tmpfrndData.isImageLoad = dbItem.isImageLoad;
                tmpfrndData.userAskMsg = dbItem.userAskMsg;
                tmpfrndData.userSendMsg = dbItem.userSendMsg;
                tmpfrndData.gameType = dbItem.gameType;
                tmpfrndData.rank = dbItem.rank;
                UserFrndsInfo.Add(tmpfrndData.userID, tmpfrndData);
            }
        }
    }


    /// <summary>
    /// The same ranking and full table rewrite as storeDicData, applied to Chase_Friends and
    /// SQL_FBFrndTableChase.
    /// </summary>
    public void storeChaseFrndsData()
    {
        var test = Chase_Friends.Values.OrderByDescending(fbFriendInfoListt => fbFriendInfoListt.userScore);

        for (int i = 0; i < test.ToList().Count; i++)
        {
            Chase_Friends[test.ElementAt(i).userID].rank = i + 1;
        }


        if (getMEUserID() != null && Chase_Friends != null && Chase_Friends.ContainsKey(getMEUserID()) && Chase_Friends[getMEUserID()].userName.Equals("Me"))
        {
            if (Chase_Friends.Count > 5 && Chase_Friends[getMEUserID()].rank <= 5)
            {
            }
        }


        sqlliteConn.DropTable<SQL_FBFrndTableChase>();
        sqlliteConn.CreateTable<SQL_FBFrndTableChase>(CreateFlags.None);

        foreach (KeyValuePair<string, FBFriendInfoList> entry in Chase_Friends)
        {
            sqlliteConn.Insert(new SQL_FBFrndTableChase()
            {
                UID = entry.Value.userID,
                Name = entry.Value.userName,
                userCurrentLevel = entry.Value.userCurrentLevel,
                Score = entry.Value.userScore,
                picData = entry.Value.userProfilePicData,
                isImageLoad = entry.Value.isImageLoad,
                userAskMsg = entry.Value.userAskMsg,
                userSendMsg = entry.Value.userSendMsg,
                gameType = entry.Value.gameType,
                rank = entry.Value.rank
            });
        }

    }
    /// <summary>
    /// Reloads Chase_Friends from SQL_FBFrndTableChase after clearing it, but only when
    /// bFBLoginSucess is set.
    /// </summary>
    public void loadChaseFrndsData()
    {
        if (bFBLoginSucess)
        {
            if (Chase_Friends.Count > 0)
            {
                Chase_Friends.Clear();
            }

            TableQuery<SQL_FBFrndTableChase> output = sqlliteConn.Table<SQL_FBFrndTableChase>();

            foreach (var dbItem in output)
            {
                FBFriendInfoList tmpfrndData = new FBFriendInfoList();
                tmpfrndData.userID = dbItem.UID;
                tmpfrndData.userName = dbItem.Name;
                tmpfrndData.userCurrentLevel = dbItem.userCurrentLevel;
                tmpfrndData.userScore = dbItem.Score;
                tmpfrndData.userProfilePicData = dbItem.picData;
                tmpfrndData.isImageLoad = dbItem.isImageLoad;
                tmpfrndData.userAskMsg = dbItem.userAskMsg;
                tmpfrndData.userSendMsg = dbItem.userSendMsg;
                tmpfrndData.gameType = dbItem.gameType;
                tmpfrndData.rank = dbItem.rank;
                Chase_Friends.Add(tmpfrndData.userID, tmpfrndData);
            }
        }
    }

    /// <summary>
    /// Makes sure the current user is in Mission_Friends, copying name and picture from
    /// UserFrndsInfo without setting a score, then ranks by score and rewrites
    /// SQL_FBFrndTableMission. The ask and send message columns are not written here, so after a
    /// reload they come back at their defaults.
    /// </summary>
    public void storeFrndsMissionDicData()
    {

        // Depends on the user's entry in UserFrndsInfo. Without it, no row for the user is added.
        if (!Mission_Friends.ContainsKey(sMeUserID) && UserFrndsInfo.ContainsKey(sMeUserID))
        {
            FBFriendInfoList meUser = new FBFriendInfoList();
            meUser.userID = sMeUserID;
            meUser.userName = UserFrndsInfo[sMeUserID].userName;
            meUser.userProfilePicData = UserFrndsInfo[sMeUserID].userProfilePicData;
            meUser.isImageLoad = true;
            Mission_Friends.Add(sMeUserID, meUser);
        }

        var test = Mission_Friends.Values.OrderByDescending(fbFriendInfoListt => fbFriendInfoListt.userScore);

        for (int i = 0; i < test.ToList().Count; i++)
        {
            Mission_Friends[test.ElementAt(i).userID].rank = i + 1;
        }

        if (getMEUserID() != null && Mission_Friends.ContainsKey(getMEUserID()) && Mission_Friends[getMEUserID()].userName.Equals("Me"))
        {
            if (Mission_Friends.Count > 5 && Mission_Friends[getMEUserID()].rank <= 5)
            {
            }
        }


        sqlliteConn.DropTable<SQL_FBFrndTableMission>();
        sqlliteConn.CreateTable<SQL_FBFrndTableMission>(CreateFlags.None);

        foreach (KeyValuePair<string, FBFriendInfoList> entry in Mission_Friends)
        {
            sqlliteConn.Insert(new SQL_FBFrndTableMission()
            {
                UID = entry.Value.userID,
                Name = entry.Value.userName,
                userCurrentLevel = entry.Value.userCurrentLevel,
                Score = entry.Value.userScore,
                picData = entry.Value.userProfilePicData,
                isImageLoad = entry.Value.isImageLoad,
                gameType = entry.Value.gameType,
                rank = entry.Value.rank
            });
        }
    }
    /// <summary>
    /// Reloads Mission_Friends from its table after clearing it, but only when bFBLoginSucess is
    /// set.
    /// </summary>
    public void loadFrndsMissionDataToDic()
    {
        if (bFBLoginSucess)
        {
            if (Mission_Friends.Count > 0)
            {
                Mission_Friends.Clear();
            }

            TableQuery<SQL_FBFrndTableMission> output = sqlliteConn.Table<SQL_FBFrndTableMission>();

            foreach (var dbItem in output)
            {
                FBFriendInfoList tmpfrndData = new FBFriendInfoList();
                tmpfrndData.userID = dbItem.UID;
                tmpfrndData.userName = dbItem.Name;
                tmpfrndData.userCurrentLevel = dbItem.userCurrentLevel;
                tmpfrndData.userScore = dbItem.Score;
                tmpfrndData.userProfilePicData = dbItem.picData;
                tmpfrndData.isImageLoad = dbItem.isImageLoad;
                tmpfrndData.userAskMsg = dbItem.userAskMsg;
                tmpfrndData.userSendMsg = dbItem.userSendMsg;
                tmpfrndData.gameType = dbItem.gameType;
                tmpfrndData.rank = dbItem.rank;
                Mission_Friends.Add(tmpfrndData.userID, tmpfrndData);
            }
        }
    }



    /// <summary>
    /// The player's key is the user ID when logged in and the device ID otherwise. The table is
    /// replaced only when Chase_Global contains that key, so a list without the player leaves the
    /// stored one untouched. Ranks are written as received from the server, and pictures are not
    /// stored.
    /// </summary>
    public void storeGlobalChaseDicData()
    {
        string key = null;
        if (isFBLoginSucess())
        {
            key = getMEUserID();
        }
        else
        {
            key = strDeviceID;
        }


        if (key != null && Chase_Global.ContainsKey(key))
        {
            sqlliteConn.DropTable<SQL_GlobalListTableChase>();
            sqlliteConn.CreateTable<SQL_GlobalListTableChase>(CreateFlags.None);

            foreach (KeyValuePair<string, FBFriendInfoList> entry in Chase_Global)
            {
                sqlliteConn.Insert(new SQL_GlobalListTableChase()
                {
                    UID = entry.Value.userID,
                    Name = entry.Value.userName,
                    userCurrentLevel = entry.Value.userCurrentLevel,
                    Score = entry.Value.userScore,
                    gameType = entry.Value.gameType,
                    rank = entry.Value.rank
                });
            }
        }
    }

    /// <summary>
    /// There is no login check here, so the global list also reloads for players known only by
    /// device ID.
    /// </summary>
    public void loadGlobalChaseDataToDic()
    {
        if (Chase_Global.Count > 0)
        {
            Chase_Global.Clear();
        }

        TableQuery<SQL_GlobalListTableChase> output = sqlliteConn.Table<SQL_GlobalListTableChase>();

        foreach (var dbItem in output)
        {
            FBFriendInfoList tmpfrndData = new FBFriendInfoList();
            tmpfrndData.userID = dbItem.UID;
            tmpfrndData.userName = dbItem.Name;
            tmpfrndData.userCurrentLevel = dbItem.userCurrentLevel;
            tmpfrndData.userScore = dbItem.Score;
            tmpfrndData.gameType = dbItem.gameType;
            tmpfrndData.rank = dbItem.rank;
            Chase_Global.Add(tmpfrndData.userID, tmpfrndData);
        }
    }

    /// <summary>
    /// The same rule as the chase version, applied to Mission_Global and its table.
    /// </summary>
    public void storeGlobalMissionDicData()
    {
        string key = null;
        if (isFBLoginSucess())
        {
            key = getMEUserID();
        }
        else
        {
            key = strDeviceID;
        }

        if (key != null && Mission_Global.ContainsKey(key))
        {
            sqlliteConn.DropTable<SQL_GlobalListTableMission>();
            sqlliteConn.CreateTable<SQL_GlobalListTableMission>(CreateFlags.None);

            foreach (KeyValuePair<string, FBFriendInfoList> entry in Mission_Global)
            {
                sqlliteConn.Insert(new SQL_GlobalListTableMission()
                {
                    UID = entry.Value.userID,
                    Name = entry.Value.userName,
                    userCurrentLevel = entry.Value.userCurrentLevel,
                    Score = entry.Value.userScore,
                    gameType = entry.Value.gameType,
                    rank = entry.Value.rank
                });
            }
        }
    }

    /// <summary>
    /// Reloads Mission_Global unconditionally, clearing it first.
    /// </summary>
    public void loadGlobalMissionDataToDic()
    {
        if (Mission_Global.Count > 0)
        {
            Mission_Global.Clear();
        }

        TableQuery<SQL_GlobalListTableMission> output = sqlliteConn.Table<SQL_GlobalListTableMission>();

        foreach (var dbItem in output)
        {
            FBFriendInfoList tmpfrndData = new FBFriendInfoList();
            tmpfrndData.userID = dbItem.UID;
            tmpfrndData.userName = dbItem.Name;
            tmpfrndData.userCurrentLevel = dbItem.userCurrentLevel;
            tmpfrndData.userScore = dbItem.Score;
            tmpfrndData.gameType = dbItem.gameType;
            tmpfrndData.rank = dbItem.rank;
            Mission_Global.Add(tmpfrndData.userID, tmpfrndData);
        }
    }

    /// <summary>
    /// Waits one frame, then asks the Graph API for the user's first name and writes it into
    /// Chase_Global and Mission_Global wherever the ID is present. An entry named "Me" keeps that
    /// name, and in that case the global lists are left as they are. IDs that parse to a value from
    /// 1 to 100, non-numeric IDs, and replies without first_name all give "Player".
    /// </summary>
    IEnumerator getUserInfo(string _userID, Action<string, string, byte[]> delegateFunc = null)
    {
        yield return (int?)0;
        FB.API("/" + _userID + "?fields=first_name,picture", HttpMethod.GET, delegate (IGraphResult result1)
        {
            // RawResult is parsed with MiniJSON into the dictionary read below.
            Dictionary<string, object> getinfo = Json.Deserialize(((object)result1.RawResult).ToString()) as Dictionary<string, object>;

            string name = null;
            if (UserFrndsInfo != null && _userID != null && UserFrndsInfo.ContainsKey(_userID) && UserFrndsInfo[_userID].userName.Equals("Me"))
            {
                name = UserFrndsInfo[_userID].userName;
            }
            else
            {
                try
                {
                    // long.Parse throws for non-numeric text, and the catch turns that into
                    // "Player".
                    long temp = long.Parse(_userID);
                    if ((temp >= 1L && temp <= 100L) || !getinfo.ContainsKey("first_name"))
                    {
                        name = "Player";
                    }
                    else
                    {
                        name = getinfo["first_name"].ToString();
                    }
                }
                catch (Exception)
                {
                    name = "Player";
                }

                // For example, "ABCDEFGHIJ" has 10 characters and becomes "ABCDEFG...".
                if (name.Length > 8)
                {
                    name = name.Substring(0, 7) + "...";
                }

                // Only the global lists are renamed here. UserFrndsInfo and Mission_Friends are
                // not touched.
                if (Chase_Global != null && Chase_Global.ContainsKey(_userID))
                {
                    Chase_Global[_userID].userName = name;
                }
                if (Mission_Global != null && Mission_Global.ContainsKey(_userID))
                {
                    Mission_Global[_userID].userName = name;
                }
            }
        });
    }

    /// <summary>
    /// Downloads the user's square picture at nPicSize, re-encodes the texture as PNG, and hands
    /// the ID, name and bytes to the delegate. A download error sets status 6, persists it, and
    /// ends without calling the delegate.
    /// </summary>
    IEnumerator getProfilePic(string _userID, string _userName = null, Action<string, string, byte[]> delegateFunc = null)
    {
        string imgURL = "https://graph.facebook.com/" + _userID + "/picture?width=" + nPicSize + "&height=" + nPicSize;

        WWW www = new WWW(Uri.EscapeUriString(imgURL));
        yield return www;
        if (www.error != null)
        {
            Debug.Log(www.error);

            status = 6;
            CALVILIO_Preference.getInstance()._Set<int>(kFBLISTSTATUS, 6); // 0 - nothing, 1 - Access token ok, 2 - login ok, 3 - login failed, 4 - friends list ok, 5 - temporary friends list ok, 6 - list building failed
            yield break;
        }

        byte[] picData = www.texture.EncodeToPNG();
        if (delegateFunc != null)
        {
            delegateFunc(_userID, _userName, picData);
        }
    }

    /// <summary>
    /// Downloads the picture and passes the raw bytes, not re-encoded, to success along with the
    /// caller's list index. A name of "Player" is replaced by the name held in Chase_Global, or
    /// failing that in Mission_Global. A download error sets status 6 and no callback runs.
    /// </summary>
    public IEnumerator getProfilePicture(string _userID, Texture2D profPic, int listIDX, string name, System.Action<int, byte[], string> success)
    {
        string imgURL = "https://graph.facebook.com/" + _userID + "/picture?width=" + nPicSize + "&height=" + nPicSize;

        WWW www = new WWW(Uri.EscapeUriString(imgURL));
        yield return www;
        if (www.error != null)
        {
            Debug.Log(www.error);

            status = 6;
            CALVILIO_Preference.getInstance()._Set<int>(kFBLISTSTATUS, 6); // 0 - nothing, 1 - Access token ok, 2 - login ok, 3 - login failed, 4 - friends list ok, 5 - temporary friends list ok, 6 - list building failed
            yield break;
        }

        if (Chase_Global.ContainsKey(_userID) && name.Equals("Player"))
        {
            name = Chase_Global[_userID].userName;
        }
        else if (Mission_Global.ContainsKey(_userID) && name.Equals("Player"))
        {
            name = Mission_Global[_userID].userName;
        }

        success(listIDX, www.bytes, name);
    }

    /// <summary>
    /// Posts the form only when the device reports LAN or carrier reachability; otherwise, or on a
    /// network error, GetDataFailed gets 0. The reply's first line "0" marks success. _sMode
    /// selects the parse: 1 and 5 merge friend scores, 2 only reports, 3 does nothing, 4 loads a
    /// global list, and 6 loads friend and global rows from one reply. nCheck is handed back
    /// unchanged to the success callback.
    /// </summary>
    public IEnumerator getDatafromURL(string _url, WWWForm _form, string _sMode, string _gameType, Action<int> GetDataSucess = null, int nCheck = 0, Action<int> GetDataFailed = null)
    {
        if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
        {

            // A WWW built with a form sends a POST. The coroutine resumes once the reply has
            // arrived.
            WWW url = new WWW(_url, _form);
            yield return url;

            if (url.error == null)
            {
                // Fills the cached ID before parsing, because the store methods look up the
                // player's key.
                if (isFBLoginSucess() && sMeUserID == null)
                {
                    sMeUserID = getMEUserID();
                }

                string datas = url.text.Trim();
                // Environment.NewLine is "\n" on Android and iOS, so lines ending in "\r\n" keep a
                // '\r' until each line is trimmed below.
                string[] arrData = datas.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

                // _sMode arrives as text. A number that matches no case produces no callback.
                switch (int.Parse(_sMode))
                {
                    case 1:
                        {
                            // When logged out, modes 1 and 5 do nothing at all, not even a failure
                            // callback.
                            if (isFBLoginSucess())
                            {
                                if (arrData[0].Equals("0"))
                                {
                                    if (_gameType.Equals("0"))
                                    {
                                        // Each later line is "id score level", separated by
                                        // spaces. For example, "42 900 7" gives userID "42", score
                                        // 900 and level 7. An existing entry is updated only when
                                        // the new score is equal or higher.
                                        for (int i = 1; i < arrData.Length; i++)
                                        {
                                            string datas1 = arrData[i].Trim();
                                            string[] arrsubData = datas1.Split(" ".ToCharArray());

                                            FBFriendInfoList newScoreData = new FBFriendInfoList();
                                            newScoreData.userID = arrsubData[0];
                                            newScoreData.userScore = int.Parse(arrsubData[1]);
                                            newScoreData.userCurrentLevel = int.Parse(arrsubData[2]);
                                            newScoreData.gameType = _gameType;

                                            if (!UserFrndsInfo.ContainsKey(newScoreData.userID))
                                            {
                                                UserFrndsInfo.Add(newScoreData.userID, newScoreData);
                                            }
                                            else if (UserFrndsInfo.ContainsKey(newScoreData.userID) && UserFrndsInfo[newScoreData.userID].userScore <= newScoreData.userScore)
                                            {
                                                UserFrndsInfo[newScoreData.userID].userScore = newScoreData.userScore;
                                                UserFrndsInfo[newScoreData.userID].userCurrentLevel = newScoreData.userCurrentLevel;
                                                UserFrndsInfo[newScoreData.userID].gameType = newScoreData.gameType;
                                            }
                                        }
                                    }
                                    else if (_gameType.Equals("1"))
                                    {
                                        // Here mission entries are updated only on a strictly
                                        // higher score, unlike mode 5, which also accepts an equal
                                        // score. Names are copied from UserFrndsInfo when the ID
                                        // is known there.
                                        for (int i = 1; i < arrData.Length; i++)
                                        {
                                            string datas1 = arrData[i].Trim();
                                            string[] arrsubData = datas1.Split(" ".ToCharArray());

                                            FBFriendInfoList newScoreData = new FBFriendInfoList();
                                            newScoreData.userID = arrsubData[0];
                                            newScoreData.userScore = int.Parse(arrsubData[1]);
                                            newScoreData.userCurrentLevel = int.Parse(arrsubData[2]);
                                            newScoreData.gameType = _gameType;

                                            if (!Mission_Friends.ContainsKey(newScoreData.userID))
                                            {
                                                Mission_Friends.Add(newScoreData.userID, newScoreData);

                                                if (UserFrndsInfo.ContainsKey(newScoreData.userID))
                                                {
                                                    Mission_Friends[newScoreData.userID].userName = UserFrndsInfo[newScoreData.userID].userName;
                                                }

                                            }
                                            else if (Mission_Friends.ContainsKey(newScoreData.userID) && Mission_Friends[newScoreData.userID].userScore < newScoreData.userScore)
                                            {
                                                Mission_Friends[newScoreData.userID].userScore = newScoreData.userScore;
                                                Mission_Friends[newScoreData.userID].userCurrentLevel = newScoreData.userCurrentLevel;
                                                Mission_Friends[newScoreData.userID].gameType = newScoreData.gameType;

                                                if (UserFrndsInfo.ContainsKey(newScoreData.userID))
                                                {
                                                    Mission_Friends[newScoreData.userID].userName = UserFrndsInfo[newScoreData.userID].userName;
                                                }
                                            }
                                        }
                                        // Adds every known friend still absent from
                                        // Mission_Friends, with this gameType and no score set.
                                        foreach (KeyValuePair<string, FBFriendInfoList> kvp in UserFrndsInfo)
                                        {
                                            if (!Mission_Friends.ContainsKey(kvp.Key))
                                            {
                                                FBFriendInfoList newScoreData = new FBFriendInfoList();
                                                newScoreData.userID = kvp.Key;
                                                newScoreData.userName = kvp.Value.userName;
                                                newScoreData.isImageLoad = kvp.Value.isImageLoad;
                                                newScoreData.gameType = _gameType;
                                                Mission_Friends.Add(newScoreData.userID, newScoreData);
                                            }
                                        }
                                    }

                                    if (GetDataSucess != null)
                                    {
                                        GetDataSucess(nCheck);
                                    }
                                }
                                else
                                {
                                    // Any first line other than "0" is reported as failure 0,
                                    // whatever the game type.
                                    if (GetDataFailed != null)
                                    {
                                        GetDataFailed(0);
                                    }
                                }
                            }
                            break;
                        }
                    case 2:
                        {
                            // A status-only reply: the callback gets the game type as a number
                            // instead of nCheck.
                            if (arrData[0].Equals("0"))
                            {
                                if (GetDataSucess != null)
                                {
                                    GetDataSucess(int.Parse(_gameType));
                                }
                            }
                            else
                            {
                                if (GetDataFailed != null)
                                {
                                    GetDataFailed(int.Parse(_gameType));
                                }
                            }
                            break;
                        }
                    case 3:
                        {
                            // Mode 3 accepts the reply without acting on it.
                            break;
                        }
                    case 4:
                        {
                            // There is no failure callback in this mode: a first line other than
                            // "0" ends with nothing reported.
                            if (arrData[0].Equals("0"))
                            {

                                if (_gameType.Equals("0"))
                                {
                                    // The reply's second line carries the top-five flag, and rows
                                    // start at its third line as "id score level rank [name]". A
                                    // missing fifth token gives "Player"; for example, "42 900 7
                                    // 3" gives rank 3 and the name "Player".
                                    if (arrData[1].Equals("1"))
                                    {
                                        bGlobalTop5inChase = true;
                                    }
                                    else
                                    {
                                        bGlobalTop5inChase = false;
                                    }

                                    // The list is cleared first, so after this reply it holds
                                    // exactly the rows the server sent.
                                    if (Chase_Global != null && Chase_Global.Count > 0)
                                    {
                                        Chase_Global.Clear();
                                    }

                                    for (int i = 2; i < arrData.Length; i++)
                                    {
                                        string datas1 = arrData[i].Trim();
                                        string[] arrsubData = datas1.Split(" ".ToCharArray());

                                        FBFriendInfoList newScoreData = new FBFriendInfoList();
                                        newScoreData.userID = arrsubData[0];
                                        newScoreData.userScore = int.Parse(arrsubData[1]);
                                        newScoreData.userCurrentLevel = int.Parse(arrsubData[2]);
                                        newScoreData.rank = System.Convert.ToInt32(arrsubData[3]);

                                        if (arrsubData.Length > 4)
                                        {
                                            newScoreData.userName = arrsubData[4];
                                        }
                                        else
                                        {
                                            newScoreData.userName = "Player";
                                        }
                                        newScoreData.gameType = _gameType;

                                        if (!Chase_Global.ContainsKey(newScoreData.userID))
                                        {
                                            Chase_Global.Add(newScoreData.userID, newScoreData);
                                        }
                                        else if (Chase_Global.ContainsKey(newScoreData.userID) && Chase_Global[newScoreData.userID].userScore <= newScoreData.userScore)
                                        {
                                            Chase_Global[newScoreData.userID].userName = newScoreData.userName;
                                            Chase_Global[newScoreData.userID].userScore = newScoreData.userScore;
                                            Chase_Global[newScoreData.userID].userCurrentLevel = newScoreData.userCurrentLevel;
                                            Chase_Global[newScoreData.userID].rank = newScoreData.rank;
                                            Chase_Global[newScoreData.userID].gameType = newScoreData.gameType;
                                        }
                                    }
                                    // Saves only if the list contains the player's own key.
                                    storeGlobalChaseDicData();

                                }
                                if (_gameType.Equals("1"))
                                {
                                    if (arrData[1].Equals("1"))
                                    {
                                        bGlobalTop5inMission = true;
                                    }
                                    else
                                    {
                                        bGlobalTop5inMission = false;
                                    }
                                    if (Mission_Global != null && Mission_Global.Count > 0)
                                    {
                                        Mission_Global.Clear();
                                    }


                                    for (int i = 2; i < arrData.Length; i++)
                                    {
                                        string datas1 = arrData[i].Trim();
                                        string[] arrsubData = datas1.Split(" ".ToCharArray());

                                        FBFriendInfoList newScoreData = new FBFriendInfoList();
                                        newScoreData.userID = arrsubData[0];
                                        newScoreData.userScore = int.Parse(arrsubData[1]);
                                        newScoreData.userCurrentLevel = int.Parse(arrsubData[2]);
                                        newScoreData.rank = System.Convert.ToInt32(arrsubData[3]);

                                        if (arrsubData.Length > 4)
                                        {
                                            newScoreData.userName = arrsubData[4];
                                        }
                                        else
                                        {
                                            newScoreData.userName = "Player";
                                        }
                                        newScoreData.gameType = _gameType;

                                        if (!Mission_Global.ContainsKey(newScoreData.userID))
                                        {
                                            Mission_Global.Add(newScoreData.userID, newScoreData);
                                        }
                                        else if (Mission_Global.ContainsKey(newScoreData.userID) && Mission_Global[newScoreData.userID].userScore <= newScoreData.userScore)
                                        {
                                            Mission_Global[newScoreData.userID].userName = newScoreData.userName;
                                            Mission_Global[newScoreData.userID].userScore = newScoreData.userScore;
                                            Mission_Global[newScoreData.userID].userCurrentLevel = newScoreData.userCurrentLevel;
                                            Mission_Global[newScoreData.userID].rank = newScoreData.rank;
                                            Mission_Global[newScoreData.userID].gameType = newScoreData.gameType;
                                        }
                                    }

                                    storeGlobalMissionDicData();
                                }

                                // Runs for any gameType once the first line is "0", including
                                // values that matched neither branch.
                                if (GetDataSucess != null)
                                {
                                    GetDataSucess(nCheck);
                                }

                            }

                            break;
                        }
                    case 5:
                        {
                            // Identical to mode 1, except that Mission_Friends entries are also
                            // updated on an equal score.
                            if (isFBLoginSucess())
                            {
                                if (arrData[0].Equals("0"))
                                {
                                    if (_gameType.Equals("0"))
                                    {
                                        for (int i = 1; i < arrData.Length; i++)
                                        {
                                            string datas1 = arrData[i].Trim();
                                            string[] arrsubData = datas1.Split(" ".ToCharArray());

                                            FBFriendInfoList newScoreData = new FBFriendInfoList();
                                            newScoreData.userID = arrsubData[0];
                                            newScoreData.userScore = int.Parse(arrsubData[1]);
                                            newScoreData.userCurrentLevel = int.Parse(arrsubData[2]);
                                            newScoreData.gameType = _gameType;

                                            if (!UserFrndsInfo.ContainsKey(newScoreData.userID))
                                            {
                                                UserFrndsInfo.Add(newScoreData.userID, newScoreData);
                                            }
                                            else if (UserFrndsInfo.ContainsKey(newScoreData.userID) && UserFrndsInfo[newScoreData.userID].userScore <= newScoreData.userScore)
                                            {
                                                UserFrndsInfo[newScoreData.userID].userScore = newScoreData.userScore;
                                                UserFrndsInfo[newScoreData.userID].userCurrentLevel = newScoreData.userCurrentLevel;
                                                UserFrndsInfo[newScoreData.userID].gameType = newScoreData.gameType;
                                            }
                                        }
                                    }
                                    else if (_gameType.Equals("1"))
                                    {
                                        for (int i = 1; i < arrData.Length; i++)
                                        {
                                            string datas1 = arrData[i].Trim();
                                            string[] arrsubData = datas1.Split(" ".ToCharArray());

                                            FBFriendInfoList newScoreData = new FBFriendInfoList();
                                            newScoreData.userID = arrsubData[0];
                                            newScoreData.userScore = int.Parse(arrsubData[1]);
                                            newScoreData.userCurrentLevel = int.Parse(arrsubData[2]);
                                            newScoreData.gameType = _gameType;

                                            if (!Mission_Friends.ContainsKey(newScoreData.userID))
                                            {
                                                Mission_Friends.Add(newScoreData.userID, newScoreData);

                                                if (UserFrndsInfo.ContainsKey(newScoreData.userID))
                                                {
                                                    Mission_Friends[newScoreData.userID].userName = UserFrndsInfo[newScoreData.userID].userName;
                                                }

                                            }
                                            else if (Mission_Friends.ContainsKey(newScoreData.userID) && Mission_Friends[newScoreData.userID].userScore <= newScoreData.userScore)
                                            {
                                                Mission_Friends[newScoreData.userID].userScore = newScoreData.userScore;
                                                Mission_Friends[newScoreData.userID].userCurrentLevel = newScoreData.userCurrentLevel;
                                                Mission_Friends[newScoreData.userID].gameType = newScoreData.gameType;

                                                if (UserFrndsInfo.ContainsKey(newScoreData.userID))
                                                {
                                                    Mission_Friends[newScoreData.userID].userName = UserFrndsInfo[newScoreData.userID].userName;
                                                }
                                            }
                                        }
                                        foreach (KeyValuePair<string, FBFriendInfoList> kvp in UserFrndsInfo)
                                        {
                                            if (!Mission_Friends.ContainsKey(kvp.Key))
                                            {
                                                FBFriendInfoList newScoreData = new FBFriendInfoList();
                                                newScoreData.userID = kvp.Key;
                                                newScoreData.userName = kvp.Value.userName;
                                                newScoreData.isImageLoad = kvp.Value.isImageLoad;
                                                newScoreData.gameType = _gameType;
                                                Mission_Friends.Add(newScoreData.userID, newScoreData);
                                            }
                                        }
                                    }
                                    if (GetDataSucess != null)
                                    {
                                        GetDataSucess(nCheck);
                                    }
                                }
                                else
                                {
                                    if (GetDataFailed != null)
                                    {
                                        GetDataFailed(0);
                                    }
                                }
                            }
                            break;
                        }

                    case 6:
                        {
                            // Each line is classified by its token count. One token is the
                            // top-five flag (1 sets it true). Four tokens form a friend row "id
                            // score level" whose fourth token is not read. Five tokens form a
                            // global row whose fourth token is the rank and whose fifth is not
                            // read.
                            if (arrData[0].Equals("0"))
                            {
                                if (_gameType.Equals("0"))
                                {
                                    // The chase branch clears both chase lists, so this reply
                                    // fully replaces them.
                                    if (Chase_Global != null)
                                    {
                                        Chase_Global.Clear();
                                    }

                                    if (Chase_Friends != null)
                                    {
                                        Chase_Friends.Clear();
                                    }

                                    for (int i = 1; i < arrData.Length; i++)
                                    {
                                        string tmpArrData = arrData[i].Trim();
                                        string[] subArrData = tmpArrData.Split(" ".ToCharArray());

                                        if (subArrData.Length == 1)
                                        {
                                            if (int.Parse(subArrData[0]) == 1)
                                            {
                                                bGlobalTop5inChase = true;

                                            }
                                            else
                                            {

                                                bGlobalTop5inChase = false;
                                            }
                                        }
                                        else
                                        {
                                            FBFriendInfoList tmpFBData = new FBFriendInfoList();
                                            tmpFBData.userID = subArrData[0];
                                            tmpFBData.userScore = int.Parse(subArrData[1]);
                                            tmpFBData.userCurrentLevel = int.Parse(subArrData[2]);
                                            tmpFBData.gameType = _gameType;

                                            if (subArrData.Length == 4)
                                            {
                                                // Friend rows take their name from UserFrndsInfo, or
                                                // "Player" when the ID is unknown there.
                                                if (UserFrndsInfo.ContainsKey(tmpFBData.userID))
                                                {
                                                    tmpFBData.userName = UserFrndsInfo[tmpFBData.userID].userName;
                                                }
                                                else
                                                {
                                                    tmpFBData.userName = "Player";
                                                }

                                                Chase_Friends.Add(tmpFBData.userID, tmpFBData);
                                            }
                                            else if (subArrData.Length == 5)
                                            {
                                                // For example, "42 900 7 3 x" gives rank 3 for user
                                                // 42. An existing global entry keeps its name and
                                                // receives the new numbers.
                                                tmpFBData.rank = int.Parse(subArrData[3]);

                                                if (Chase_Global.ContainsKey(tmpFBData.userID))
                                                {
                                                    Chase_Global[tmpFBData.userID].userScore = tmpFBData.userScore;
                                                    Chase_Global[tmpFBData.userID].userCurrentLevel = tmpFBData.userCurrentLevel;
                                                    Chase_Global[tmpFBData.userID].gameType = tmpFBData.gameType;
                                                    Chase_Global[tmpFBData.userID].rank = tmpFBData.rank;
                                                }
                                                else
                                                {
                                                    Chase_Global.Add(tmpFBData.userID, tmpFBData);
                                                }

                                                if (UserFrndsInfo != null && UserFrndsInfo.ContainsKey(tmpFBData.userID))
                                                {
                                                    Chase_Global[tmpFBData.userID].userName = UserFrndsInfo[tmpFBData.userID].userName;
                                                }
                                                else
                                                {
                                                    // An unknown global user gets a name lookup. The
                                                    // coroutine waits until getUserInfo has issued its
                                                    // request, and the name is written when the Graph
                                                    // reply arrives. The caller's callback is saved for
                                                    // the details handlers.
                                                    yield return Coroutiner.StartCoroutine(getUserInfo(tmpFBData.userID, getChaseGlobalUserDetails));
                                                    getDataSucess = GetDataSucess;
                                                }
                                            }
                                        }
                                    }

                                    // Both lists are persisted after the loop, the global one only
                                    // if it contains the player's key.
                                    storeChaseFrndsData();
                                    storeGlobalChaseDicData();

                                }
                                else if (_gameType.Equals("1"))
                                {
                                    // Unlike the chase branch, only the global list is cleared
                                    // here. Mission_Friends rows are updated in place, and rows
                                    // absent from the reply remain.
                                    if (Mission_Global != null)
                                    {
                                        Mission_Global.Clear();
                                    }

                                    for (int i = 1; i < arrData.Length; i++)
                                    {
                                        string tmpArrData = arrData[i].Trim();
                                        string[] subArrData = tmpArrData.Split(" ".ToCharArray());

                                        if (subArrData.Length == 1)
                                        {
                                            if (int.Parse(subArrData[0]) == 1)
                                            {
                                                bGlobalTop5inMission = true;
                                            }
                                            else
                                            {
                                                bGlobalTop5inMission = false;

                                            }
                                        }
                                        else
                                        {
                                            FBFriendInfoList tmpFBData = new FBFriendInfoList();
                                            tmpFBData.userID = subArrData[0];
                                            tmpFBData.userScore = int.Parse(subArrData[1]);
                                            tmpFBData.userCurrentLevel = int.Parse(subArrData[2]);
                                            tmpFBData.gameType = _gameType;
                                            if (subArrData.Length == 4)
                                            {
                                                if (Mission_Friends.ContainsKey(tmpFBData.userID))
                                                {
                                                    Mission_Friends[tmpFBData.userID].userScore = tmpFBData.userScore;
                                                    Mission_Friends[tmpFBData.userID].userCurrentLevel = tmpFBData.userCurrentLevel;
                                                    Mission_Friends[tmpFBData.userID].gameType = tmpFBData.gameType;
                                                }
                                                else
                                                {

                                                    Mission_Friends.Add(tmpFBData.userID, tmpFBData);
                                                }

                                                if (UserFrndsInfo != null && UserFrndsInfo.ContainsKey(tmpFBData.userID))
                                                {
                                                    Mission_Friends[tmpFBData.userID].userName = UserFrndsInfo[tmpFBData.userID].userName;
                                                }
                                            }
                                            else if (subArrData.Length == 5)
                                            {
                                                tmpFBData.rank = int.Parse(subArrData[3]);
                                                if (Mission_Global.ContainsKey(tmpFBData.userID))
                                                {

                                                    Mission_Global[tmpFBData.userID].userScore = tmpFBData.userScore;
                                                    Mission_Global[tmpFBData.userID].userCurrentLevel = tmpFBData.userCurrentLevel;
                                                    Mission_Global[tmpFBData.userID].gameType = tmpFBData.gameType;
                                                    Mission_Global[tmpFBData.userID].rank = tmpFBData.rank;

                                                }
                                                else
                                                {
                                                    Mission_Global.Add(tmpFBData.userID, tmpFBData);
                                                }

                                                // Names are taken from the friends list first, then
                                                // from the chase global list, and otherwise from a
                                                // Graph lookup.
                                                if (UserFrndsInfo != null && UserFrndsInfo.ContainsKey(tmpFBData.userID))
                                                {
                                                    Mission_Global[tmpFBData.userID].userName = UserFrndsInfo[tmpFBData.userID].userName;
                                                }
                                                else if (Chase_Global != null && Chase_Global.ContainsKey(tmpFBData.userID))
                                                {
                                                    Mission_Global[tmpFBData.userID].userName = Chase_Global[tmpFBData.userID].userName;
                                                }
                                                else
                                                {

                                                    yield return Coroutiner.StartCoroutine(getUserInfo(tmpFBData.userID, getMissionGlobalUserDetails));
                                                    getDataSucess = GetDataSucess;
                                                }
                                            }
                                        }
                                    }
                                    // Also adds the player's own row if needed and re-ranks
                                    // Mission_Friends before saving.
                                    storeFrndsMissionDicData();
                                    storeGlobalMissionDicData();
                                }
                                // Success is reported for any gameType once the first line is "0".
                                if (GetDataSucess != null)
                                {
                                    GetDataSucess(nCheck);
                                }
                            }
                            else
                            {
                                // A first line other than "0" leaves all four lists as they were
                                // and reports failure 0.
                                if (GetDataFailed != null)
                                {
                                    GetDataFailed(0);
                                }
                            }
                            break;
                        }
                }
            }
            else if (GetDataFailed != null)
            {
                GetDataFailed(0);
            }
        }
        else if (GetDataFailed != null)
        {
            GetDataFailed(0);
        }
    }


    /// <summary>
    /// Applies a looked-up name and picture to an existing Chase_Global row, using "Player" for a
    /// null or empty name. It then persists the global list and calls the saved getDataSucess with
    /// 0. IDs not in the list are ignored.
    /// </summary>
    private void getChaseGlobalUserDetails(string _uid, string _name, byte[] _picData)
    {
        if (Chase_Global != null && Chase_Global.ContainsKey(_uid))
        {
            if (_name == null || _name.Equals(string.Empty))
            {
                _name = "Player";
            }
            Chase_Global[_uid].userName = _name;
            Chase_Global[_uid].userProfilePicData = _picData;
            Chase_Global[_uid].isImageLoad = true;

            storeGlobalChaseDicData();

            if (getDataSucess != null)
            {
                getDataSucess(0);
            }
        }
    }

    /// <summary>
    /// Mission counterpart of getChaseGlobalUserDetails, writing into Mission_Global and its table.
    /// </summary>
    private void getMissionGlobalUserDetails(string _uid, string _name, byte[] _picData)
    {
        if (Mission_Global != null && Mission_Global.ContainsKey(_uid))
        {
            if (_name == null || _name.Equals(string.Empty))
            {
                _name = "Player";
            }

            Mission_Global[_uid].userName = _name;
            Mission_Global[_uid].userProfilePicData = _picData;
            Mission_Global[_uid].isImageLoad = true;

            storeGlobalMissionDicData();

            if (getDataSucess != null)
            {
                getDataSucess(0);
            }
        }
    }


    /// <summary>
    /// Sends a request to the given recipients. On success the value of the "to" key is split on
    /// commas into the recipient list; for example, "11,22" gives ["11","22"]. On cancel or error
    /// the failure callback gets the number of intended recipients. When logged out, nothing
    /// happens.
    /// </summary>
    public void AppRequestPassToList(string title, string msg, List<string> toRecipientsList, string data, Action<List<string>> AppRequestSucess = null, Action<int> AppRequestFailed = null)
    {
        if (isFBLoginSucess())
        {

            FB.AppRequest(
                message: msg,
                to: toRecipientsList,
                data: data,
                title: title,
                callback: delegate (IAppRequestResult result)
                {
                    if ((result.Error == null) && (!result.Cancelled))
                    {
                        List<string> tmpList = new List<string>();
                        foreach (KeyValuePair<string, object> entry in result.ResultDictionary)
                        {
                            bool isTo = false;
                            isTo = entry.Key.Equals("to");
                            if (isTo)
                            {
                                string[] unpacking = entry.Value.ToString().Split(',');
                                for (int i = 0; i < unpacking.Length; i++)
                                {
                                    tmpList.Add(unpacking[i]);
                                }
                            }
                        }

                        if (AppRequestSucess != null)
                        {
                            AppRequestSucess(tmpList);
                        }
                    }
                    else
                    {
                        if (result.Cancelled)
                        {
                            UnityEngine.Debug.Log("AppReq is Cancelled ");
                        }
                        else
                            UnityEngine.Debug.Log(" AppReq failed with result.Error " + result.Error);
                        if (AppRequestFailed != null)
                        {
                            AppRequestFailed(toRecipientsList.Count);
                        }
                    }
                });
        }

    }

    /// <summary>
    /// Same as AppRequestPassToList, except recipients are read from every key beginning with
    /// "to[", so indexed results such as to[0] and to[1] each contribute their IDs.
    /// </summary>
    public void AppRequestPassToListIOS(string title, string msg, List<string> toRecipientsList, string data, Action<List<string>> AppRequestSucess = null, Action<int> AppRequestFailed = null)
    {
        if (isFBLoginSucess())
        {

            FB.AppRequest(
                message: msg,
                to: toRecipientsList,
                data: data,
                title: title,
                callback: delegate (IAppRequestResult result)
                {
                    if ((result.Error == null) && (!result.Cancelled))
                    {
                        List<string> tmpList = new List<string>();
                        foreach (KeyValuePair<string, object> entry in result.ResultDictionary)
                        {
                            if (entry.Key.StartsWith("to["))
                            {
                                string[] unpacking = entry.Value.ToString().Split(',');
                                for (int i = 0; i < unpacking.Length; i++)
                                {
                                    tmpList.Add(unpacking[i]);
                                }
                            }
                        }

                        if (AppRequestSucess != null)
                        {
                            AppRequestSucess(tmpList);
                        }
                    }
                    else
                    {
                        if (result.Cancelled)
                        {
                            UnityEngine.Debug.Log("AppReq is Cancelled ");
                        }
                        else
                            UnityEngine.Debug.Log(" AppReq failed with result.Error " + result.Error);
                        if (AppRequestFailed != null)
                        {
                            AppRequestFailed(toRecipientsList.Count);
                        }
                    }
                });
        }

    }

    /// <summary>
    /// Maps _actionType 1 to ASKFOR, 0 to SEND, and 2 or any other value to TURN, and limits the
    /// recipient picker to app users. Both callbacks receive the chosen OGActionType cast to int,
    /// not _actionType itself.
    /// </summary>
    public void AppRequest(string sMsg, int _actionType, string sObjectId, string sTitle, string sData, Action<int> AppRequestSucess = null, Action<int> AppRequestFailed = null)
    {
        if (FB.IsLoggedIn)
        {

            OGActionType nActionType = OGActionType.TURN;
            if (_actionType == 1)
            {
                nActionType = OGActionType.ASKFOR;
            }
            else if (_actionType == 0)
            {
                nActionType = OGActionType.SEND;
            }
            else if (_actionType == 2)
            {
                nActionType = OGActionType.TURN;
            }


            FB.AppRequest(
                message: sMsg,
                actionType: nActionType,
                objectId: sObjectId,
                filters: new List<object>() { "app_users" },
                data: sData,
                title: sTitle,
                callback: delegate (IAppRequestResult result)
                {
                    if ((result.Error == null) && (!result.Cancelled))
                    {
                        object Astmp;

                        if (result.ResultDictionary.TryGetValue("to", out Astmp))
                        {
                        }
                        if (AppRequestSucess != null)
                        {
                            AppRequestSucess((int)nActionType);
                        }
                    }
                    else
                    {
                        if (result.Cancelled)
                        {
                            UnityEngine.Debug.Log("AppReq is Cancelled ");
                        }
                        else
                            UnityEngine.Debug.Log(" AppReq failed with result.Error " + result.Error);
                        if (AppRequestFailed != null)
                        {
                            AppRequestFailed((int)nActionType);
                        }
                    }
                });
        }
    }

    public List<string> getInviteFrndList()
    {
        return strInvitedList;
    }

    /// <summary>
    /// Offers only people who do not use the app yet. On success the recipient IDs under "to" are
    /// logged and the callback gets "sucess"; on cancel or error it gets "failed".
    /// </summary>
    public void inviteAppRequest(string title, string sMsg, string sData = "", Action<string> inviteReqSucess = null, Action<string> inviteReqFailed = null)
    {
        if (FB.IsLoggedIn)
        {
            FB.AppRequest(
                message: sMsg,

                filters: new List<object>() { "app_non_users" },
                data: sData,
                title: title,
                callback: delegate (IAppRequestResult result)
                {
                    if ((result.Error == null) && (!result.Cancelled))
                    {
                        foreach (KeyValuePair<string, object> entry in result.ResultDictionary)
                        {
                            bool isTo = false;
                            isTo = entry.Key.Equals("to");
                            if (isTo)
                            {
                                string[] unpacking = entry.Value.ToString().Split(',');
                                for (int i = 0; i < unpacking.Length; i++)
                                {
                                    UnityEngine.Debug.Log(unpacking[i]);
                                }
                            }
                        }
                        if (inviteReqSucess != null)
                        {
                            inviteReqSucess("sucess");
                        }
                    }
                    else
                    {
                        if (result.Cancelled)
                        {
                            UnityEngine.Debug.Log("failed Invite for result.Cancelled ");
                        }
                        else
                            UnityEngine.Debug.Log("failed Invite for result.Error " + result.Error);

                        if (inviteReqFailed != null)
                        {
                            inviteReqFailed("failed");
                        }
                    }
                });
        }

    }

    /// <summary>
    /// Acts only when logged in. It logs out, clears UserFrndsInfo, Mission_Friends, both global
    /// lists and both request maps, and empties the three friend tables, while the two global
    /// tables keep their rows. The callback runs before status returns to 0.
    /// </summary>
    public void FBLogout(Action FBLogoutCompleted = null)
    {
        if (FB.IsLoggedIn)
        {
            FB.LogOut();

            if (UserFrndsInfo != null && UserFrndsInfo.Count > 0)
            {
                UserFrndsInfo.Clear();
            }
            if (Mission_Friends != null && Mission_Friends.Count > 0)
            {
                Mission_Friends.Clear();
            }
            if (Chase_Global != null && Chase_Global.Count > 0)
            {
                Chase_Global.Clear();
            }
            if (Mission_Global != null && Mission_Global.Count > 0)
            {
                Mission_Global.Clear();
            }
            if (dictAskReqID != null && dictAskReqID.Count > 0)
            {
                dictAskReqID.Clear();
            }
            if (dictSendReqID != null && dictSendReqID.Count > 0)
            {
                dictSendReqID.Clear();
            }

            // DeleteAll removes the rows but keeps the tables, unlike the drop-and-recreate used
            // by the store methods.
            sqlliteConn.DeleteAll<SQL_FBFrndTable>();
            sqlliteConn.DeleteAll<SQL_FBFrndTableChase>();
            sqlliteConn.DeleteAll<SQL_FBFrndTableMission>();

            bFBLoginSucess = false;
            if (FBLogoutCompleted != null)
            {
                FBLogoutCompleted();
            }

            status = 0;
            CALVILIO_Preference.getInstance()._Set<int>(kFBLISTSTATUS, 0); // 0 - nothing, 1 - Access token ok, 2 - login ok, 3 - login failed, 4 - friends list ok, 5 - temporary friends list ok, 6 - list building failed

        }
    }

    /// <summary>
    /// Sets status 4 before the request. On success it adds a "Me" entry from the token if needed
    /// and stores each friend, replacing existing entries. It then starts the picture coroutine,
    /// persists at once, and calls getFBFriendsListCompleted; the coroutine fills in pictures
    /// later, persists again and sets status 5. On error or cancel, status becomes 6 and
    /// getFBFriendsListEmpty runs.
    /// </summary>
    public void GetFriendsInfo(Action getFBFriendsListCompleted = null, Action getFBFriendsListEmpty = null, Action loadFBFriendsPicSucess = null, Action loadFBFriendsPicFailed = null)
    {
        if (FB.IsLoggedIn)
        {
            status = 4;
            CALVILIO_Preference.getInstance()._Set<int>(kFBLISTSTATUS, 4); // 0 - nothing, 1 - Access token ok, 2 - login ok, 3 - login failed, 4 - friends list ok, 5 - temporary friends list ok, 6 - list building failed

            string fbURL = "/me/friends?fields=id,first_name,picture.width(" + nPicSize + ").height(" + nPicSize + ")&limit=" + nTotUserLim;

            FB.API(fbURL, HttpMethod.GET, delegate (IGraphResult result)
            {
                if ((string.IsNullOrEmpty(result.Error)) && (!result.Cancelled))
                {
                    var fdata = Json.Deserialize(result.RawResult) as Dictionary<string, object>;
                    List<object> getinfo = new List<object>();
                    getinfo = (List<object>)fdata["data"];

                    // Reads the token directly, independent of sMeUserID.
                    string sMeId = Facebook.Unity.AccessToken.CurrentAccessToken.UserId;
                    if (!string.IsNullOrEmpty(sMeId) && !UserFrndsInfo.ContainsKey(sMeId))
                    {
                        FBFriendInfoList meInfo = new FBFriendInfoList();
                        meInfo.userID = sMeId;
                        meInfo.userName = "Me";
                        UserFrndsInfo.Add(meInfo.userID, meInfo);
                    }

                    for (int i = 0; i < getinfo.Count; i++)
                    {
                        FBFriendInfoList frndInfo = new FBFriendInfoList();
                        frndInfo.userID = getDataValueforKey((Dictionary<string, object>)getinfo[i], "id");
                        frndInfo.userName = getDataValueforKey((Dictionary<string, object>)getinfo[i], "first_name");

                        // For example, "ABCDEFGHIJ" is 10 characters and becomes "ABCDEFG...". A
                        // missing first_name gives an empty string of length 0.
                        if (frndInfo.userName.Length > 8)
                        {
                            frndInfo.userName = frndInfo.userName.Substring(0, 7) + "...";
                        }

                        // A missing id yields an empty string rather than null, so such an entry
                        // is stored under the empty key.
                        if (frndInfo.userID != null)
                        {

                            if (!UserFrndsInfo.ContainsKey(frndInfo.userID))
                            {
                                UserFrndsInfo.Add(frndInfo.userID, frndInfo);
                            }
                            else
                            {
                                UserFrndsInfo[frndInfo.userID] = frndInfo;
                            }
                        }
                    }

                    // The coroutine runs asynchronously, so the store and the callback below
                    // happen before any picture has arrived.
                    Coroutiner.StartCoroutine(LoadProfilePicEnumerator(loadFBFriendsPicSucess));
                    storeDicData();

                    if (getFBFriendsListCompleted != null)
                    {
                        getFBFriendsListCompleted();
                    }
                }
                else
                {
                    status = 6;
                    CALVILIO_Preference.getInstance()._Set<int>(kFBLISTSTATUS, 6); // 0 - nothing, 1 - Access token ok, 2 - login ok, 3 - login failed, 4 - friends list ok, 5 - temporary friends list ok, 6 - list building failed
                    if (getFBFriendsListEmpty != null)
                    {
                        getFBFriendsListEmpty();
                    }
                }
            });
        }
    }



    /// <summary>
    /// Copies the keys first, so UserFrndsInfo may change while the loop yields. Pictures are
    /// downloaded one at a time, each finishing before the next starts. It then persists, calls the
    /// callback and sets status 5, even if some downloads failed. When logged out it does nothing.
    /// </summary>
    public IEnumerator LoadProfilePicEnumerator(Action loadFBFriendsPicSucess = null)
    {
        if (isFBLoginSucess())
        {
            List<string> fbKeys = new List<string>(UserFrndsInfo.Keys);

            foreach (string fbKey in fbKeys)
            {
                yield return Coroutiner.StartCoroutine(getProfilePic1(fbKey, loadFBFriendsPicSucess));
            }
            storeDicData();
            if (loadFBFriendsPicSucess != null)
            {
                loadFBFriendsPicSucess();
            }
            status = 5;
            CALVILIO_Preference.getInstance()._Set<int>(kFBLISTSTATUS, 5); // 0 - nothing, 1 - Access token ok, 2 - login ok, 3 - login failed, 4 - friends list ok, 5 - temporary friends list ok, 6 - list building failed
        }
    }

    /// <summary>
    /// Stores the PNG-encoded picture on the user's entries in UserFrndsInfo and Mission_Friends. A
    /// friend absent from Mission_Friends is added as the same object held in UserFrndsInfo, so
    /// later edits to either list show in both. Errors are only logged.
    /// </summary>
    IEnumerator getProfilePic1(string _userID, Action loadFBFriendsPicSucess = null)
    {
        string imgURL = "https://graph.facebook.com/" + _userID + "/picture?width=" + nPicSize + "&height=" + nPicSize;

        WWW www = new WWW(Uri.EscapeUriString(imgURL));
        yield return www;
        if (www.error == null)
        {
            if (UserFrndsInfo != null && UserFrndsInfo.ContainsKey(_userID))
            {
                UserFrndsInfo[_userID].userProfilePicData = www.texture.EncodeToPNG();
                UserFrndsInfo[_userID].isImageLoad = true;
            }
            if (Mission_Friends != null && Mission_Friends.ContainsKey(_userID))
            {
                Mission_Friends[_userID].userProfilePicData = www.texture.EncodeToPNG();
                Mission_Friends[_userID].isImageLoad = true;
            }
            else if (UserFrndsInfo.ContainsKey(_userID) && !Mission_Friends.ContainsKey(_userID))
            {
                Mission_Friends.Add(_userID, UserFrndsInfo[_userID]);
            }
        }
        else
        {
            UnityEngine.Debug.Log("img error : " + www.error);
        }
    }

    /// <summary>
    /// Sets picture bytes on an existing entry. The ID must already be a key, or the dictionary
    /// indexer throws.
    /// </summary>
    void delegateFunction1(string _uid, string _uName, byte[] _picData)
    {
        UserFrndsInfo[_uid].userProfilePicData = _picData;
        UserFrndsInfo[_uid].isImageLoad = true;
    }

    /// <summary>
    /// Returns the value cast to string, or an empty string when the key is absent.
    /// </summary>
    private string getDataValueforKey(Dictionary<string, object> dict, string key)
    {
        object val;
        if (dict.TryGetValue(key, out val))
            return (string)val;
        return string.Empty;
    }

    /// <summary>
    /// Returns the live dictionary, not a copy.
    /// </summary>
    public Dictionary<string, FBFriendInfoList> getFBFrndsList()
    {
        return UserFrndsInfo;
    }



    // easy wrapper for placing a Requred/Optional publish permissions dialog.
    private static readonly List<string> publishPermissions = new List<string>() { "publish_actions" };

    /// <summary>
    /// Acts only when already logged in. It asks for publish_actions and, on success, issues a /me
    /// request whose reply is not read before calling FBLoginCompleted. A failed prompt or the
    /// absence of a session calls FBLoginFailed.
    /// </summary>
    public void PromptForPublishPermissions(Action FBLoginCompleted = null, Action FBLoginFailed = null, Action loadFBFriendsPicSucess = null)
    {
        if (FB.IsLoggedIn)
        {
            FB.LogInWithPublishPermissions(publishPermissions, delegate (ILoginResult result)
            {
                if (FB.IsLoggedIn)
                {
                    string fbURL = "/me?fields=id,first_name,picture.width(" + nPicSize + ").height(" + nPicSize + ")";

                    FB.API(fbURL, HttpMethod.GET, delegate (IGraphResult result1)
                    {
                        if (FBLoginCompleted != null)
                        {
                            FBLoginCompleted();
                        }
                    });
                }
                else
                {
                    if (FBLoginFailed != null)
                    {
                        FBLoginFailed();
                    }
                }
            });
        }
        else
        {
            if (FBLoginFailed != null)
            {
                FBLoginFailed();
            }
        }
    }
}
