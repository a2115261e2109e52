/*
 * Builds the leaderboard rows shown for the chase and mission modes from the score dictionaries
 * held by pFacebook, and keeps the local player's row current. copyScoreDatas_Chase and
 * copyScoreDatas_Mission are static coroutines that rebuild the static row lists and then invoke
 * their callback. For missions, copyScoreDatas_Mission_Success then attaches profile pictures and
 * runs the achievement check. LocalSorting_ScrollData writes the player's best local score into
 * those lists and lets SelectionSort move the player's row up. All of these read and write the
 * same static pCALVILIO_ScrollData_* lists, so a copy coroutine must have finished before the
 * other methods use its lists.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;


public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector
{
    /// <summary>
    /// Runs after the mission rows are built. It records the display state and the refresh time,
    /// then attaches pictures to the friend rows straight away. Global rows other than the virtual
    /// IDs get their pictures through coroutines, and the achievement check runs at the end.
    /// </summary>
    void copyScoreDatas_Mission_Success(int flag)
    {
        // Marks the mission board as shown, blocks further fetches from the network, and stamps
        // the time so later code can measure how old the data is.
        nLeaderBoard_Mission_DispState = 2;
        bCanGetScoreFrmInternet = false;
        fLeaderBoard_Mission_LastUpdatedTime = Time.time;
        // Pictures are only attached when logged in, because the rows built while logged out have
        // no user IDs from pFacebook to look up.
        if (pFacebook.isFBLoginSucess())
        {
            for (int i = 0; i < pCALVILIO_ScrollData_MC_FbFriends.Count; i++)
            {
                // A picture already cached in userProfilePicDict for this row's ID is reused.
                // Otherwise the raw picture bytes kept on the matching Mission_Friends entry are
                // decoded.
                if (userProfilePicDict != null && pCALVILIO_ScrollData_MC_FbFriends.ElementAt(i).Id != null && userProfilePicDict.ContainsKey(pCALVILIO_ScrollData_MC_FbFriends.ElementAt(i).Id))
                {
                    pCALVILIO_ScrollData_MC_FbFriends.ElementAt(i).pTexture = (Texture2D)userProfilePicDict[pCALVILIO_ScrollData_MC_FbFriends.ElementAt(i).Id];
                }
                else
                {
                    // A row whose ID is in neither source keeps the default texture it was given
                    // when the list was built.
                    if (pFacebook.Mission_Friends.ContainsKey(pCALVILIO_ScrollData_MC_FbFriends.ElementAt(i).Id))
                    {
                        byte[] bData = pFacebook.Mission_Friends[pCALVILIO_ScrollData_MC_FbFriends.ElementAt(i).Id].userProfilePicData;
                        if (bData != null)
                        {
                            Texture2D tUserProfPic = new Texture2D(1, 1);
                            // LoadImage resizes the 1x1 placeholder to the decoded image's real
                            // size, so the starting size does not matter.
                            tUserProfPic.LoadImage(bData);
                            pCALVILIO_ScrollData_MC_FbFriends.ElementAt(i).pTexture = (Texture2D)tUserProfPic;
                        }
                    }
                }
            }
            // Global rows are fetched one by one. The row index i goes with each request so that
            // missionglobalimgsuccess can write the result back into the same row.
            for (int i = 0; i < pCALVILIO_ScrollData_MC_FbGlobal.Count; i++)
            {
                // IDs from 1 to 100 are the rows that copyScoreDatas_Mission renamed from
                // MISSION_GLOBAL_VIRTUAL_NAMES, so no picture is requested for them. An ID that is
                // not numeric makes long.Parse throw here.
                bool virtualNames = (long.Parse(pCALVILIO_ScrollData_MC_FbGlobal.ElementAt(i).Id) >= 1 && long.Parse(pCALVILIO_ScrollData_MC_FbGlobal.ElementAt(i).Id) <= 100);
                if (virtualNames) continue;
                // The current row texture and name go along with the request.
                // missionglobalimgsuccess is the callback that receives the downloaded bytes and
                // the name.
                StartCoroutine(pFacebook.getProfilePicture(pCALVILIO_ScrollData_MC_FbGlobal.ElementAt(i).Id,
                    pCALVILIO_ScrollData_MC_FbGlobal.ElementAt(i).pTexture, i, pCALVILIO_ScrollData_MC_FbGlobal.ElementAt(i).Name, missionglobalimgsuccess
                    ));
            }
        }
        // Runs straight after the rows are replaced, before any picture coroutine has finished,
        // because the check only reads IDs and ranks.
        LeaderBoardBasedAcheivementCompletionChecking();
    }

    /// <summary>
    /// Completes rank-based achievements when the local player's row shows a high enough rank. Each
    /// achievement is tried only while its preference flag still reads 0, which is also the default
    /// when the key is absent.
    /// </summary>
    void LeaderBoardBasedAcheivementCompletionChecking()
    {
        // When logged out, rows are keyed by device ID, so that ID is used to find the player's
        // row. When logged in, the pFacebook user ID is used instead.
        string currentPlayerID = strDeviceID;
        if (pFacebook.isFBLoginSucess()) currentPlayerID = pFacebook.getMEUserID();

        // Each flag is true while the stored int is 0. A nonzero stored value skips that
        // achievement.
        bool isTop10Completed = CALVILIO_Preference.getInstance()._Get<int>("CgkInKbEoZQHEAIQHw", 0)==0;
        bool isTop100Completed = CALVILIO_Preference.getInstance()._Get<int>("CgkInKbEoZQHEAIQHg", 0)==0;
        // The global list is scanned only if at least one of the two global achievements is still
        // open.
        if (isTop10Completed || isTop100Completed)
        {
            if (pCALVILIO_ScrollData_MC_FbGlobal != null && pCALVILIO_ScrollData_MC_FbGlobal.Count > 0)
            {
                for (int i = 0; i < pCALVILIO_ScrollData_MC_FbGlobal.Count; i++)
                {
                    // IDs are compared as strings, so the row ID must match currentPlayerID
                    // exactly.
                    if (pCALVILIO_ScrollData_MC_FbGlobal[i].Id == currentPlayerID)
                    {
                        // Only one achievement is completed per call. For example, a rank of 4
                        // with the first flag open calls completeAchivements(7, 10, -1) and stops,
                        // even if the second flag is also open. The (7, 100, -1) call happens at
                        // rank 4 only if the first flag is already nonzero. A rank that is not an
                        // integer makes int.Parse throw.
                        if (int.Parse(pCALVILIO_ScrollData_MC_FbGlobal[i].Rank) <= 10 && isTop10Completed)
                        {
                            CALVILIO_Achivements.completeAchivements(7, 10, -1);
                            break;
                        }
                        else if (int.Parse(pCALVILIO_ScrollData_MC_FbGlobal[i].Rank) <= 100 && isTop100Completed)
                        {
                            CALVILIO_Achivements.completeAchivements(7, 100, -1);
                            break;
                        }
                    }
                }
            }
        }

        // The friends achievement needs a login, since friend rows only exist then, and it needs
        // at least five friend rows. A rank of 5 or better means something only with that many
        // entries.
        bool isTop5Completed = CALVILIO_Preference.getInstance()._Get<int>("CgkInKbEoZQHEAIQHQ", 0) == 0;
        if (pFacebook.isFBLoginSucess() && isTop5Completed)
        {
            // With only four friend rows the loop is skipped, even if the player is ranked first
            // among them.
            if (pCALVILIO_ScrollData_MC_FbFriends != null && pCALVILIO_ScrollData_MC_FbFriends.Count >= 5)
            {
                for (int i = 0; i < pCALVILIO_ScrollData_MC_FbFriends.Count; i++)
                {
                    if (pCALVILIO_ScrollData_MC_FbFriends[i].Id == pFacebook.getMEUserID())
                    {
                        if (int.Parse(pCALVILIO_ScrollData_MC_FbFriends[i].Rank) <= 5 && isTop5Completed)
                        {
                            CALVILIO_Achivements.completeAchivements(7, 5, -1);
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Callback for one global mission row. It decodes the downloaded bytes into a new texture and
    /// replaces both the picture and the name of that row.
    /// </summary>
    public void missionglobalimgsuccess(int ival, byte[] data, string name)
    {
        Texture2D tUserProfPic = new Texture2D(1, 1);
        tUserProfPic.LoadImage(data);
        // ival is the row index passed when the request was started, so the list must still hold
        // the same rows when the callback arrives.
        pCALVILIO_ScrollData_MC_FbGlobal.ElementAt(ival).pTexture = tUserProfPic;
        pCALVILIO_ScrollData_MC_FbGlobal.ElementAt(ival).Name = name;
    }

    /// <summary>
    /// Same as missionglobalimgsuccess, but writes into the chase global list
    /// pCALVILIO_ScrollData_GameOver_Topchase.
    /// </summary>
    public void chaseglobalimgsuccess(int ival, byte[] data, string name)
    {
        Texture2D tUserProfPic = new Texture2D(1, 1);
        tUserProfPic.LoadImage(data);
        pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(ival).pTexture = tUserProfPic;
        pCALVILIO_ScrollData_GameOver_Topchase.ElementAt(ival).Name = name;
    }

    /// <summary>
    /// Rebuilds the chase friend rows and chase global rows from pFacebook's dictionaries, then
    /// calls didFinishd(0). At most five slots are filled per list.
    /// </summary>
    public static IEnumerator copyScoreDatas_Chase(System.Action<int> didFinishd)
    {
        // Yields one frame before touching the lists, so the rebuild starts on the frame after
        // StartCoroutine.
        yield return 0;
        // Both lists are replaced with new instances, not cleared. Any code still holding the old
        // lists keeps the old rows.
        pCALVILIO_ScrollData_GameOver_Fb = new List<CALVILIO_ScrollData>(4);
        pCALVILIO_ScrollData_GameOver_Topchase = new List<CALVILIO_ScrollData>(4);
        if (pFacebook.isFBLoginSucess())
        {
            string sMEUserID = pFacebook.getMEUserID();

            // The friends are ordered by score from high to low. Each row is then looked up again
            // in Chase_Friends by its userID, so each entry's key must equal its userID.
            var sortByScores = pFacebook.Chase_Friends.Values.OrderByDescending(FBFriendInfoList => FBFriendInfoList.userScore);
            // The key list is only used for its count, which limits how many slots and how many j
            // positions are read.
            List<string> lKeysList = new List<string>(pFacebook.Chase_Friends.Keys);

            // Slot i normally takes the i-th best friend. When the player is ranked below 5 with a
            // nonzero score, slots 0-2 hold the top three, slot 3 holds the friend one rank above
            // the player, and slot 4 holds the player. For example, a player ranked 9 yields ranks
            // 1, 2, 3, 8, 9.
            for (int i = 0; i < 5; i++)
            {
                if (i < lKeysList.Count)
                {
                    // If the player has no entry among the friends, the else branch below simply
                    // lists the five best scores.
                    if (pFacebook.Chase_Friends.ContainsKey(sMEUserID))
                    {
                        // A player already in the top five, or one with no score yet, gets the
                        // plain top-five view.
                        if ((pFacebook.Chase_Friends[sMEUserID].rank <= 5) || (pFacebook.Chase_Friends[sMEUserID].userScore == 0))
                        {
                            // Friends with a score of 0 are left out, so this view can hold fewer
                            // than five rows.
                            if (pFacebook.Chase_Friends[sortByScores.ElementAt(i).userID].userScore != 0)
                            {
                                Texture2D tUserProfPic = new Texture2D(100, 100);
                                // Every friend row starts with the default picture from
                                // CALVILIO_Constants.defaultFB. copyScoreDatas_Mission_Success
                                // replaces it for mission rows.
                                tUserProfPic = (Texture2D)Resources.Load(CALVILIO_Constants.defaultFB);

                                pCALVILIO_ScrollData_GameOver_Fb.Add(new CALVILIO_ScrollData(
                               pFacebook.Chase_Friends[sortByScores.ElementAt(i).userID].userID,
                               string.Empty + pFacebook.Chase_Friends[sortByScores.ElementAt(i).userID].rank,
                               pFacebook.Chase_Friends[sortByScores.ElementAt(i).userID].userName,
                               string.Empty + pFacebook.Chase_Friends[sortByScores.ElementAt(i).userID].userScore, tUserProfPic));
                            }
                        }
                        else
                        {
                            // Slots 0 to 2 are the three best friends by score.
                            if (i < 3)
                            {
                                Texture2D tUserProfPic = new Texture2D(100, 100);
                                tUserProfPic = (Texture2D)Resources.Load(CALVILIO_Constants.defaultFB);

                                pCALVILIO_ScrollData_GameOver_Fb.Add(new CALVILIO_ScrollData(
                              pFacebook.Chase_Friends[sortByScores.ElementAt(i).userID].userID,
                              string.Empty + pFacebook.Chase_Friends[sortByScores.ElementAt(i).userID].rank,
                              pFacebook.Chase_Friends[sortByScores.ElementAt(i).userID].userName,
                              string.Empty + pFacebook.Chase_Friends[sortByScores.ElementAt(i).userID].userScore, tUserProfPic));
                            }
                            else if (i == 3)
                            {
                                // Searches the remaining sorted friends for one whose stored rank
                                // is exactly one above the player's. For a player ranked 9, that
                                // is the friend ranked 8. No match adds nothing, and several
                                // matches add several rows.
                                for (int j = 3; j < lKeysList.Count; j++)
                                {
                                    // This compares the stored rank fields, not the position in
                                    // the sorted order, so the two must agree for a row to be
                                    // found.
                                    if ((pFacebook.Chase_Friends[sMEUserID].rank - 1) == (pFacebook.Chase_Friends[sortByScores.ElementAt(j).userID].rank))
                                    {
                                        Texture2D tUserProfPic = new Texture2D(100, 100);
                                        tUserProfPic = (Texture2D)Resources.Load(CALVILIO_Constants.defaultFB);

                                        pCALVILIO_ScrollData_GameOver_Fb.Add(new CALVILIO_ScrollData(
                                           pFacebook.Chase_Friends[sortByScores.ElementAt(j).userID].userID,
                                           string.Empty + pFacebook.Chase_Friends[sortByScores.ElementAt(j).userID].rank,
                                           pFacebook.Chase_Friends[sortByScores.ElementAt(j).userID].userName,
                                           string.Empty + pFacebook.Chase_Friends[sortByScores.ElementAt(j).userID].userScore, tUserProfPic));
                                    }
                                }
                            }
                            else if (i == 4)
                            {
                                // The last slot is always the player's own entry, taken directly
                                // by sMEUserID.
                                Texture2D tUserProfPic = new Texture2D(100, 100);
                                tUserProfPic = (Texture2D)Resources.Load(CALVILIO_Constants.defaultFB);

                                pCALVILIO_ScrollData_GameOver_Fb.Add(new CALVILIO_ScrollData(
                                     sMEUserID,
                                      string.Empty + pFacebook.Chase_Friends[sMEUserID].rank,
                                      pFacebook.Chase_Friends[sMEUserID].userName,
                                      string.Empty + pFacebook.Chase_Friends[sMEUserID].userScore, tUserProfPic));
                            }
                        }
                    }
                    else
                    {
                        // The player is missing from the dictionary, so the five best scores are
                        // listed without special placement.
                        Texture2D tUserProfPic = new Texture2D(100, 100);
                        tUserProfPic = (Texture2D)Resources.Load(CALVILIO_Constants.defaultFB);

                        pCALVILIO_ScrollData_GameOver_Fb.Add(new CALVILIO_ScrollData(
                           pFacebook.Chase_Friends[sortByScores.ElementAt(i).userID].userID,
                           string.Empty + pFacebook.Chase_Friends[sortByScores.ElementAt(i).userID].rank,
                           pFacebook.Chase_Friends[sortByScores.ElementAt(i).userID].userName,
                           string.Empty + pFacebook.Chase_Friends[sortByScores.ElementAt(i).userID].userScore, tUserProfPic));
                    }
                }
            }

            // Global rows are the first five entries in Chase_Global's key order. No sorting
            // happens here, so the stored order decides what is shown.
            if (pFacebook.Chase_Global != null && pFacebook.Chase_Global.Count > 0)
            {
                List<string> lGlkKeys = new List<string>(pFacebook.Chase_Global.Count);
                // The list created on the line above is replaced at once by ToList. Only the
                // result of ToList is used.
                lGlkKeys = pFacebook.Chase_Global.Keys.ToList<string>();

                for (int i = 0; i < 5; i++)
                {
                    if (i < lGlkKeys.Count)
                    {
                        // A missing or empty name is written back into the shared dictionary entry
                        // as "Player", so later readers see it too.
                        if ((pFacebook.Chase_Global[lGlkKeys[i]].userName == null) || (pFacebook.Chase_Global[lGlkKeys[i]].userName.Equals(string.Empty)))
                        {
                            pFacebook.Chase_Global[lGlkKeys[i]].userName = "Player";
                        }
                        // Chase IDs from 1 to 20 take a display name from
                        // CHASE_GLOBAL_VIRTUAL_NAMES at index ID minus 1. For example, ID "7" uses
                        // index 6. This range is narrower than the 1 to 100 used for missions.
                        bool virtualNames = (long.Parse(pFacebook.Chase_Global[lGlkKeys[i]].userID) >= 1 && long.Parse(pFacebook.Chase_Global[lGlkKeys[i]].userID) <= 20);
                        if (virtualNames)
                        {
                            // This is also written back into Chase_Global, replacing whatever name
                            // the entry had.
                            pFacebook.Chase_Global[lGlkKeys[i]].userName = CALVILIO_Constants.CHASE_GLOBAL_VIRTUAL_NAMES[long.Parse(pFacebook.Chase_Global[lGlkKeys[i]].userID) - 1];
                        }
                        Texture2D tUserProfPic = new Texture2D(100, 100);
                        tUserProfPic = (Texture2D)Resources.Load(CALVILIO_Constants.defaultFB);

                        pCALVILIO_ScrollData_GameOver_Topchase.Add(new CALVILIO_ScrollData(
                           pFacebook.Chase_Global[lGlkKeys[i]].userID,
                           string.Empty + pFacebook.Chase_Global[lGlkKeys[i]].rank,
                           pFacebook.Chase_Global[lGlkKeys[i]].userName,
                           string.Empty + pFacebook.Chase_Global[lGlkKeys[i]].userScore, tUserProfPic));
                    }
                }
            }
        }
        else
        {

            // When logged out, only global rows are built, and the local player is identified by
            // strDeviceID.
            if (pFacebook.Chase_Global != null && pFacebook.Chase_Global.Count > 0)
            {
                List<string> lGlkKeys = new List<string>(pFacebook.Chase_Global.Count);
                lGlkKeys = pFacebook.Chase_Global.Keys.ToList<string>();
                // If the player has set a nickname and has a global entry under the device ID, the
                // stored name is replaced so the board shows the current nickname.
                if (!strNickName.Equals(string.Empty) && lGlkKeys.Contains(strDeviceID))
                {
                    if (!strNickName.Equals(pFacebook.Chase_Global[strDeviceID].userName))
                    {
                        pFacebook.Chase_Global[strDeviceID].userName = strNickName;
                    }
                }

                // Logged-out rows get a null picture instead of the default resource.
                for (int i = 0; i < 5; i++)
                {
                    if (i < lGlkKeys.Count)
                    {
                        pCALVILIO_ScrollData_GameOver_Topchase.Add(new CALVILIO_ScrollData(
                            pFacebook.Chase_Global[lGlkKeys[i]].userID,
                            string.Empty + pFacebook.Chase_Global[lGlkKeys[i]].rank,
                            pFacebook.Chase_Global[lGlkKeys[i]].userName,
                            string.Empty + pFacebook.Chase_Global[lGlkKeys[i]].userScore, null));
                    }
                }
            }
        }
        // The callback always receives 0, whether or not any rows were added.
        didFinishd(0);
    }

    /// <summary>
    /// Mission counterpart of copyScoreDatas_Chase. It uses the same slot layout and the same
    /// default picture, reads Mission_Friends and Mission_Global, and treats IDs 1 to 100 as
    /// virtual names.
    /// </summary>
    public static IEnumerator copyScoreDatas_Mission(System.Action<int> didFinishd)
    {
        yield return 0;
        pCALVILIO_ScrollData_MC_FbFriends = new List<CALVILIO_ScrollData>(4);
        pCALVILIO_ScrollData_MC_FbGlobal = new List<CALVILIO_ScrollData>(4);
        if (pFacebook.isFBLoginSucess())
        {
            string sMEUserID = pFacebook.getMEUserID();
            // The ordering is lazy, so each ElementAt call below reads the current contents of
            // Mission_Friends.
            var sortByScores = pFacebook.Mission_Friends.Values.OrderByDescending(FBFriendInfoList => FBFriendInfoList.userScore);
            List<string> lKeysList = new List<string>(pFacebook.Mission_Friends.Keys);
            for (int i = 0; i < 5; i++)
            {
                if (i < lKeysList.Count)
                {
                    if (pFacebook.Mission_Friends.ContainsKey(sMEUserID))
                    {
                        // As in the chase version, a player in the top five or without a score
                        // gets the top five scores, skipping friends whose score is 0.
                        if ((pFacebook.Mission_Friends[sMEUserID].rank <= 5)
                            || (pFacebook.Mission_Friends[sMEUserID].userScore == 0))
                        {
                            if (pFacebook.Mission_Friends[sortByScores.ElementAt(i).userID].userScore != 0)
                            {
                                Texture2D tUserProfPic = (Texture2D)Resources.Load(CALVILIO_Constants.defaultFB);

                                pCALVILIO_ScrollData_MC_FbFriends.Add(new CALVILIO_ScrollData(
                               pFacebook.Mission_Friends[sortByScores.ElementAt(i).userID].userID,
                               string.Empty + pFacebook.Mission_Friends[sortByScores.ElementAt(i).userID].rank,
                               pFacebook.Mission_Friends[sortByScores.ElementAt(i).userID].userName,
                               string.Empty + pFacebook.Mission_Friends[sortByScores.ElementAt(i).userID].userScore, tUserProfPic));
                            }
                        }
                        else
                        {
                            if (i < 3)
                            {
                                Texture2D tUserProfPic = (Texture2D)Resources.Load(CALVILIO_Constants.defaultFB);

                                pCALVILIO_ScrollData_MC_FbFriends.Add(new CALVILIO_ScrollData(
                              pFacebook.Mission_Friends[sortByScores.ElementAt(i).userID].userID,
                              string.Empty + pFacebook.Mission_Friends[sortByScores.ElementAt(i).userID].rank,
                              pFacebook.Mission_Friends[sortByScores.ElementAt(i).userID].userName,
                              string.Empty + pFacebook.Mission_Friends[sortByScores.ElementAt(i).userID].userScore, tUserProfPic));
                            }
                            else if (i == 3)
                            {
                                for (int j = 3; j < lKeysList.Count; j++)
                                {
                                    // Finds the friend ranked directly above the player by
                                    // comparing stored rank fields. A player ranked 7 matches the
                                    // friend ranked 6.
                                    if ((pFacebook.Mission_Friends[sMEUserID].rank - 1) == (pFacebook.Mission_Friends[sortByScores.ElementAt(j).userID].rank))
                                    {
                                        Texture2D tUserProfPic = (Texture2D)Resources.Load(CALVILIO_Constants.defaultFB);

                                        pCALVILIO_ScrollData_MC_FbFriends.Add(new CALVILIO_ScrollData(
                                           pFacebook.Mission_Friends[sortByScores.ElementAt(j).userID].userID,
                                           string.Empty + pFacebook.Mission_Friends[sortByScores.ElementAt(j).userID].rank,
                                           pFacebook.Mission_Friends[sortByScores.ElementAt(j).userID].userName,
                                           string.Empty + pFacebook.Mission_Friends[sortByScores.ElementAt(j).userID].userScore, tUserProfPic));
                                    }
                                }
                            }
                            else if (i == 4)
                            {
                                Texture2D tUserProfPic = (Texture2D)Resources.Load(CALVILIO_Constants.defaultFB);

                                // The fifth slot shows the player's own entry when the player is
                                // ranked below five.
                                pCALVILIO_ScrollData_MC_FbFriends.Add(new CALVILIO_ScrollData(
                                     sMEUserID,
                                      string.Empty + pFacebook.Mission_Friends[sMEUserID].rank,
                                      pFacebook.Mission_Friends[sMEUserID].userName,
                                      string.Empty + pFacebook.Mission_Friends[sMEUserID].userScore, tUserProfPic));
                            }
                        }
                    }
                    else
                    {
                        Texture2D tUserProfPic = (Texture2D)Resources.Load(CALVILIO_Constants.defaultFB);

                        pCALVILIO_ScrollData_MC_FbFriends.Add(new CALVILIO_ScrollData(
                           pFacebook.Mission_Friends[sortByScores.ElementAt(i).userID].userID,
                           string.Empty + pFacebook.Mission_Friends[sortByScores.ElementAt(i).userID].rank,
                           pFacebook.Mission_Friends[sortByScores.ElementAt(i).userID].userName,
                           string.Empty + pFacebook.Mission_Friends[sortByScores.ElementAt(i).userID].userScore, tUserProfPic));
                    }
                }
            }

            // Takes the first five entries in Mission_Global's key order, fixes blank names to
            // "Player", and renames virtual IDs.
            if (pFacebook.Mission_Global != null && pFacebook.Mission_Global.Count > 0)
            {
                List<string> lGlkKeys = new List<string>(pFacebook.Mission_Global.Count);
                lGlkKeys = pFacebook.Mission_Global.Keys.ToList<string>();

                for (int i = 0; i < 5; i++)
                {
                    if (i < lGlkKeys.Count)
                    {
                        if (pFacebook.Mission_Global[lGlkKeys[i]].userName == null || pFacebook.Mission_Global[lGlkKeys[i]].userName.Equals(string.Empty))
                        {
                            pFacebook.Mission_Global[lGlkKeys[i]].userName = "Player";
                        }
                        // For IDs 1 to 100, the name comes from MISSION_GLOBAL_VIRTUAL_NAMES at
                        // index ID minus 1. For example, ID "100" uses index 99. A non-numeric ID
                        // makes long.Parse throw.
                        bool virtualNames = (long.Parse(pFacebook.Mission_Global[lGlkKeys[i]].userID) >= 1
                            && long.Parse(pFacebook.Mission_Global[lGlkKeys[i]].userID) <= 100);
                        if (virtualNames)
                        {
                            pFacebook.Mission_Global[lGlkKeys[i]].userName = CALVILIO_Constants.MISSION_GLOBAL_VIRTUAL_NAMES[long.Parse(pFacebook.Mission_Global[lGlkKeys[i]].userID) - 1];
                        }
                        Texture2D tUserProfPic = (Texture2D)Resources.Load(CALVILIO_Constants.defaultFB);

                        pCALVILIO_ScrollData_MC_FbGlobal.Add(new CALVILIO_ScrollData(
                           pFacebook.Mission_Global[lGlkKeys[i]].userID,
                           string.Empty + pFacebook.Mission_Global[lGlkKeys[i]].rank,
                           pFacebook.Mission_Global[lGlkKeys[i]].userName,
                           string.Empty + pFacebook.Mission_Global[lGlkKeys[i]].userScore, tUserProfPic));

                    }
                }
            }
        }
        else
        {
            // When logged out, the nickname is synced into the player's device-ID entry, then the
            // first five entries are copied with no picture.
            if (pFacebook.Mission_Global != null && pFacebook.Mission_Global.Count > 0)
            {
                List<string> lGlkKeys = new List<string>(pFacebook.Mission_Global.Count);
                lGlkKeys = pFacebook.Mission_Global.Keys.ToList<string>();
                if (!strNickName.Equals(string.Empty) && lGlkKeys.Contains(strDeviceID))
                {
                    if (!strNickName.Equals(pFacebook.Mission_Global[strDeviceID].userName))
                    {
                        pFacebook.Mission_Global[strDeviceID].userName = strNickName;
                    }
                }

                for (int i = 0; i < 5; i++)
                {
                    if (i < lGlkKeys.Count)
                    {
                        // Rank and score are stored as strings. Later code turns them back into
                        // numbers with int.Parse, so they must hold integer text.
                        pCALVILIO_ScrollData_MC_FbGlobal.Add(new CALVILIO_ScrollData(
                            pFacebook.Mission_Global[lGlkKeys[i]].userID,
                            string.Empty + pFacebook.Mission_Global[lGlkKeys[i]].rank,
                            pFacebook.Mission_Global[lGlkKeys[i]].userName,
                            string.Empty + pFacebook.Mission_Global[lGlkKeys[i]].userScore, null));
                    }
                }
            }
        }
        // Reports completion with 0 once both lists are rebuilt.
        didFinishd(0);
    }

    /// <summary>
    /// Writes the player's local best score into the rows and re-sorts them. nVal 0 handles the
    /// chase lists, 1 the mission lists, and 2 both. Any other value changes no list and only runs
    /// the achievement check.
    /// </summary>
    void LocalSorting_ScrollData(int nVal)
    {
        string sMEUserID = strDeviceID;
        if (pFacebook.isFBLoginSucess()) sMEUserID = pFacebook.getMEUserID();

        int iCounter = 0;
        // Chase rows take pHero.nHigh_Score_Chase, while mission rows below take
        // pHero.nTotScore_Mission.
        if (nVal == 0 || nVal == 2)
        {
            iCounter = 0;
            if (pCALVILIO_ScrollData_GameOver_Fb != null) iCounter = pCALVILIO_ScrollData_GameOver_Fb.Count;
            for (int i = 0; i < iCounter; i++)
            {
                // Only the player's own row is changed. If the player has no row, that list keeps
                // its order.
                if (sMEUserID == pCALVILIO_ScrollData_GameOver_Fb[i].Id)
                {
                    pCALVILIO_ScrollData_GameOver_Fb[i].Score = pHero.nHigh_Score_Chase.ToString();
                    // SelectionSort is given the whole list and finds the player's row again by
                    // ID. It is called once per list, after the score is replaced.
                    SelectionSort(ref pCALVILIO_ScrollData_GameOver_Fb);
                    break;
                }
            }
            iCounter = 0;
            if (pCALVILIO_ScrollData_GameOver_Topchase != null) iCounter = pCALVILIO_ScrollData_GameOver_Topchase.Count;
            for (int i = 0; i < iCounter; i++)
            {
                if (sMEUserID == pCALVILIO_ScrollData_GameOver_Topchase[i].Id)
                {
                    pCALVILIO_ScrollData_GameOver_Topchase[i].Score = pHero.nHigh_Score_Chase.ToString();
                    SelectionSort(ref pCALVILIO_ScrollData_GameOver_Topchase);
                    break;
                }
            }
            // This reuses iCounter from the Topchase scan above. The rank read here is the one
            // left after SelectionSort may have moved the player up.
            for (int i = 0; i < iCounter; i++)
            {
                if (sMEUserID == pCALVILIO_ScrollData_GameOver_Topchase[i].Id && int.Parse(pCALVILIO_ScrollData_GameOver_Topchase[i].Rank) <= 5)
                {
                    // The flag is only ever set to true here and is never cleared in this code, so
                    // it stays set for later checks.
                    pFacebook.bGlobalTop5inChase = true;
                    break;
                }
            }
        }

        // Same steps for the mission friend and mission global lists, using the mission total
        // score.
        if (nVal == 1 || nVal == 2)
        {
            iCounter = 0;
            if (pCALVILIO_ScrollData_MC_FbFriends != null) iCounter = pCALVILIO_ScrollData_MC_FbFriends.Count;
            for (int i = 0; i < iCounter; i++)
            {
                if (sMEUserID == pCALVILIO_ScrollData_MC_FbFriends[i].Id)
                {
                    pCALVILIO_ScrollData_MC_FbFriends[i].Score = pHero.nTotScore_Mission.ToString();
                    SelectionSort(ref pCALVILIO_ScrollData_MC_FbFriends); break;
                }
            }
            iCounter = 0;
            if (pCALVILIO_ScrollData_MC_FbGlobal != null) iCounter = pCALVILIO_ScrollData_MC_FbGlobal.Count;
            for (int i = 0; i < iCounter; i++)
            {
                if (sMEUserID == pCALVILIO_ScrollData_MC_FbGlobal[i].Id)
                {
                    pCALVILIO_ScrollData_MC_FbGlobal[i].Score = pHero.nTotScore_Mission.ToString();
                    SelectionSort(ref pCALVILIO_ScrollData_MC_FbGlobal);
                    break;
                }
            }
            // Sets bGlobalTop5inMission when the player's rank after re-sorting is 5 or better.
            for (int i = 0; i < iCounter; i++)
            {
                if (sMEUserID == pCALVILIO_ScrollData_MC_FbGlobal[i].Id && int.Parse(pCALVILIO_ScrollData_MC_FbGlobal[i].Rank) <= 5)
                {
                    pFacebook.bGlobalTop5inMission = true;
                    break;
                }
            }
        }
        // Achievements are checked against the ranks after local re-sorting, so a new best score
        // can complete them before the server lists are refreshed.
        LeaderBoardBasedAcheivementCompletionChecking();
    }

    // This algorithm picks up the current user and finds the appropriate position for Replacement.
    private void SelectionSort(ref List<CALVILIO_ScrollData> ScrollList)
    {
        // Finds the player's row and moves it toward the front past lower scores, swapping ranks
        // as it goes. Scores must be integer text, because int.Parse reads them.
        CALVILIO_ScrollData MEUser = null;
        int MEUserIndex = -1;
        string sMEUserID = strDeviceID;
        if (pFacebook.isFBLoginSucess()) sMEUserID = pFacebook.getMEUserID();

        for (int i = 0; i < ScrollList.Count; i++)
        {
            if (ScrollList[i].Id == sMEUserID)
            {
                MEUserIndex = i;
                MEUser = ScrollList[i];
                break;
            }
        }
        // If the player has no row in this list, nothing changes.
        if (MEUserIndex != -1)
        {
            int lastIndex = MEUserIndex;
            // Walks from the row just above the player up to index 0. Every earlier row with a
            // lower score is swapped with the player's current position. For example, with scores
            // 900, 700, 500 and the player's new 800 at index 3, the player ends at index 1
            // between 900 and 700.
            for (int i = MEUserIndex - 1; i >= 0; i--)
            {
                if (int.Parse(MEUser.Score) > int.Parse(ScrollList[i].Score))
                {
                    CALVILIO_ScrollData temp = ScrollList[i];
                    string tempRank = temp.Rank;
                    // The ranks are exchanged as well as the positions, so the player takes over
                    // the rank of the row it passes and that row drops to the player's old rank.
                    temp.Rank = MEUser.Rank;
                    MEUser.Rank = tempRank;
                    ScrollList[i] = MEUser;
                    // lastIndex follows the player's current position, so the next swap moves the
                    // player from there.
                    ScrollList[lastIndex] = temp;
                    lastIndex = i;
                }
            }
            // The player's row is searched for again, because the swaps may have moved it.
            int MEUserNewIndex = -1;
            for (int i = 0; i < ScrollList.Count; i++)
            {
                if (ScrollList[i].Id == sMEUserID)
                {
                    MEUserNewIndex = i;
                    break;
                }
            }
            // Ranks of the rows after the player are renumbered only when the player ends in one
            // of the first three positions.
            if (MEUserNewIndex != -1 && MEUserNewIndex < 3)
            {
                int temp = 1;
                for (int i = 0; i < ScrollList.Count; i++)
                {
                    if (i > MEUserNewIndex)
                    {
                        // Rows after the player get consecutive ranks counting up from the
                        // player's rank. For example, if the player holds rank "2" at index 1, the
                        // rows at indices 2 and 3 become "3" and "4".
                        ScrollList[i].Rank = (int.Parse(ScrollList[MEUserNewIndex].Rank) + temp).ToString();
                        temp++;
                    }
                }
            }
        }
    }
}
