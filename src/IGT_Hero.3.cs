using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using System.Linq;
using System;
using System.Text;
using Stores;
public partial class IGT_Hero : MonoBehaviour, IGT_PurchaseFlowListner
{

	/// <summary>
	/// Stores the placed objects for one level/type key, replacing any earlier row. Level data
	/// saved through Save_LevelData uses the same table and key, so saving both under the same
	/// _levelID and _Type overwrites one with the other.
	/// </summary>
	void Save_MissionObjPlacedInfo(int _levelID, int _Type, List<IGT_ObjInfo> pObjInfo)
	{
		List<string> pList_detail = new List<string>();
		for(int i = 0; i < pObjInfo.Count; i++)
		{
			var x = JsonUtility.ToJson(pObjInfo.ElementAt(i));
			pList_detail.Add(x);
		}
		// Each JSON record is followed by a NUL byte so the loader can split the records apart.
		// ASCII encoding turns any non-ASCII character in a string field into '?', so such text
		// does not survive the round trip.
		byte[] Binformation = pList_detail.SelectMany(s => Encoding.ASCII.GetBytes(s + '\0')).ToArray();
		// Checks whether a row exists and then either inserts or updates, so a key never ends up
		// with two rows.
		if(pIgtSavelevelData.isAlreadyPresent(_levelID, _Type) == false)
		{
			pIgtSavelevelData.insertTableInfo(_levelID, _Type, IGT_EncodeDecode.encrypt(Binformation));
		}
		else
		{
			pIgtSavelevelData.updateTableInfo(_levelID, _Type, IGT_EncodeDecode.encrypt(Binformation));
		}

	}

	 List<IGT_ObjInfo> retrive_Saved_MissionObjPlacedInfos(int _levelID, int _Type)
	{
		// Reads the row unchanged. The save paths store the encrypted bytes, so any decryption
		// must already happen inside getTableData or the data will not parse.
		byte[] Binformation = pIgtSavelevelData.getTableData(_levelID, _Type);
		if (Binformation == null)
			return null;

		List<string> pList_detail = new List<string>();
		// Decodes the NUL-separated JSON records produced by Save_MissionObjPlacedInfo. An empty
		// buffer yields an empty list, while a missing row yields null, so callers must handle
		// both cases.
		for(int i = 0; i < Binformation.Length; i++)
		{
			int j = i;
			// The scan relies on every record ending in a NUL byte, as written by
			// Save_MissionObjPlacedInfo; a buffer without a trailing zero would run j past the end
			// and throw IndexOutOfRangeException.
			while (Binformation[j] != 0)
			{
				j += 1;
			}

			var buffSize = j - i;
			var buffArray = new byte[buffSize];
			Array.Copy(Binformation, i, buffArray, 0, buffSize);

			pList_detail.Add(Encoding.ASCII.GetString(buffArray));
			// Skips the record's bytes; the loop's own i++ then steps over the NUL terminator. For
			// "AB\0CD\0" (length 6): i=0 finds j=2, i becomes 2, i++ makes 3, next record starts
			// at 'C'.
			i += buffSize;
		}

		List<IGT_ObjInfo> pObjInfo = new List<IGT_ObjInfo>();
		for (int i = 0; i < pList_detail.Count; i++)
		{
			pObjInfo.Add(JsonUtility.FromJson<IGT_ObjInfo>(pList_detail.ElementAt(i)));
		}
		return pObjInfo;
	}

	void Save_LevelData(int _levelID, int _Type, IGT_Missions pMission)
	{
		// Mission type 5 holds data that JsonUtility cannot serialize directly, so it is flattened
		// to a string before ToJson. The load path reverses this with GetArrayFromString, and the
		// two conversions must stay paired.
		if(pMission.nMissionType == 5)
		{
			pIGT_LevGenerator.ConvertArrayToString(ref pMission);
		}			
		
		// Uses UTF8 here, unlike the ASCII encoding used for object records, so mission text keeps
		// non-ASCII characters. The loader must decode with the same encoding.
		byte[] Binformation = System.Text.Encoding.UTF8.GetBytes(JsonUtility.ToJson(pMission));
		if (pIgtSavelevelData.isAlreadyPresent(_levelID, _Type) == false)
		{			
			pIgtSavelevelData.insertTableInfo(_levelID, _Type, IGT_EncodeDecode.encrypt(Binformation));
		}
		else
		{
			pIgtSavelevelData.updateTableInfo(_levelID, _Type, IGT_EncodeDecode.encrypt(Binformation));
		}
	}


	 IGT_Missions retrive_Saved_LevelData(int _levelID, int _Type)
	{
		byte[] Binformation = pIgtSavelevelData.getTableData(_levelID, _Type);
		if (Binformation == null)
			return null;


		// Assumes the whole row is one UTF8 JSON document; a row written by
		// Save_MissionObjPlacedInfo, which holds NUL-joined records, would not parse as a single
		// mission.
		IGT_Missions pMission = JsonUtility.FromJson<IGT_Missions>(System.Text.Encoding.UTF8.GetString(Binformation));
		// Rebuilds the type-5 array from the string form written by Save_LevelData; other mission
		// types are returned exactly as deserialized.
		if (pMission.nMissionType == 5)
		{
			pIGT_LevGenerator.GetArrayFromString(ref pMission);
		}
		return pMission;
	}

	/// <summary>
	/// Picks a random start path. Passing -1 (the default) also picks a random zone. An index
	/// passed in must be inside ZoneData, and the chosen zone must not be empty, or ElementAt
	/// throws.
	/// </summary>
	IGT_ZoneData selectStartPathInfo(int index_zone = -1)
	{
		// Random.Range with int arguments excludes the maximum, so the result is always a valid
		// index into ZoneData.
		if(index_zone == -1)
			index_zone = UnityEngine.Random.Range(0, ZoneData.Count());

		int nDat = UnityEngine.Random.Range(0, ZoneData[index_zone].Count);

		return ZoneData[index_zone].ElementAt(nDat);
	}

    #region Multi-language Changes
    /// <summary>
    /// Picks the language index and loads every translated interface string into IGT_Constants. Run
    /// this before any UI reads those constants, since they hold the previous language until it
    /// finishes.
    /// </summary>
    public void MultiLanguageDataSel()
    {
        if (IGT_Preference.getInstance()._isKey_AlreadyPresent(IGT_Constants.playerPref_Language_Idx))
        {
            // A saved choice takes priority over the device language. The stored index is not
            // range-checked, so a value outside sLanguages throws when indexing, and non-numeric
            // text makes int.Parse throw.
            IGT_GameView.selectedLanguage = int.Parse(IGT_Preference.getInstance()._Get(IGT_Constants.playerPref_Language_Idx, "0"));
            currentLang = IGT_GameView.sLanguages[IGT_GameView.selectedLanguage];
        }
        else
        {
            int langIndx = -1;
            for (int i = 0; i < IGT_GameView.sLanguages.Length; i++)
            {
                // This match works only for entries in sLanguages spelled exactly like the
                // SystemLanguage enum names, such as "Japanese". Any other language falls back to
                // index 0.
                if (Application.systemLanguage.ToString() == IGT_GameView.sLanguages[i])
                {
                    langIndx = i;
                    break;
                }
            }
            if (langIndx >= 0)
            {
                IGT_GameView.selectedLanguage = langIndx;
                currentLang = IGT_GameView.sLanguages[IGT_GameView.selectedLanguage];
            }
            else
            {
                IGT_GameView.selectedLanguage = 0;
                currentLang = IGT_GameView.sLanguages[IGT_GameView.selectedLanguage];
            }
        }

        // The translator is built from the resolved language name, so the language must be chosen
        // before this point. A missing resource makes xmlTextAsset null and the next line throws.
        xmlTextAsset = (TextAsset)Resources.Load("Info/TranslationDATAS", typeof(TextAsset));
        pIgtTranslator = new IGT_Translator(
                    xmlTextAsset.text,
                    IGT_GameView.sLanguages[IGT_GameView.selectedLanguage],
                        false);

        // These flags are derived from the result above and must be recomputed whenever
        // selectedLanguage changes.
        if (currentLang == "Japanese")
        {
            IGT_GameView.bIsJapanese = true;
        }
        else
        {
            IGT_GameView.bIsJapanese = false;
        }
        if (IGT_GameView.selectedLanguage == (int)IGT_MultiLanguages.eLanguageSel.English)
        {
            IGT_GameView.bIsEnglishLanguage = true;
        }
        else
        {
            IGT_GameView.bIsEnglishLanguage = false;
        }
        IGT_Constants.StoreLableName = pIgtTranslator.getString("StoreLableName");
        IGT_Constants.ComboLableName = pIgtTranslator.getString("ComboLableName");
        IGT_Constants.BoostLableName = pIgtTranslator.getString("BoostLableName");
        IGT_Constants.FreeLableName = pIgtTranslator.getString("FreeLableName");
        IGT_Constants.HomeScreen_MissionLableName = pIgtTranslator.getString("HomeScreen_MissionLableName");
        IGT_Constants.HomeScreen_ChaseLableName = pIgtTranslator.getString("HomeScreen_ChaseLableName");
        IGT_Constants.Complete5Levels = pIgtTranslator.getString("Complete5Levels");
        IGT_Constants.New = pIgtTranslator.getString("New");
        IGT_Constants.Music = pIgtTranslator.getString("Music");
        IGT_Constants.Sound = pIgtTranslator.getString("Sound");
        IGT_Constants.Settings = pIgtTranslator.getString("Settings");
        IGT_Constants.MailBox = pIgtTranslator.getString("MailBox");
        IGT_Constants.SendLife = pIgtTranslator.getString("SendLife");
        IGT_Constants.AskLife = pIgtTranslator.getString("AskLife");
        IGT_Constants.AllShare = pIgtTranslator.getString("AllShare");
        IGT_Constants.HS_Shop_Name = pIgtTranslator.getString("HS_Shop_Name");
        IGT_Constants.HS_Fconnect_Name = pIgtTranslator.getString("HS_Fconnect_Name");
        IGT_Constants.HS_Menu_Name = pIgtTranslator.getString("HS_Menu_Name");
        IGT_Constants.Notification = pIgtTranslator.getString("Notification");
        IGT_Constants.RestorePurchase = pIgtTranslator.getString("RestorePurchase");
        IGT_Constants.FbLogOut = pIgtTranslator.getString("FbLogOut");
        IGT_Constants.FbConnect = pIgtTranslator.getString("FbConnect");
        IGT_Constants.EditName = pIgtTranslator.getString("EditNickName");
        IGT_Constants.AskFriends = pIgtTranslator.getString("AskFriends");
        IGT_Constants.GetFree = pIgtTranslator.getString("GetFree");
        IGT_Constants.Ask = pIgtTranslator.getString("Ask");
        IGT_Constants.Accept = pIgtTranslator.getString("Accept");
        IGT_Constants.CheckAll = pIgtTranslator.getString("CheckAll");
        IGT_Constants.LoginFBContinue = pIgtTranslator.getString("LoginFBContinue");
        IGT_Constants.NoNewMsgs = pIgtTranslator.getString("NoNewMsgs");
        IGT_Constants.InviteAndAsk = pIgtTranslator.getString("InviteAndAsk");
        IGT_Constants.EmptyFriendList = pIgtTranslator.getString("EmptyFriendList");
        IGT_Constants.Facebook = pIgtTranslator.getString("Facebook");
        IGT_Constants.Leaderboard = pIgtTranslator.getString("Leaderboard");
        IGT_Constants.Friends = pIgtTranslator.getString("Friends");
        IGT_Constants.World = pIgtTranslator.getString("World");
        IGT_Constants.Topchase = pIgtTranslator.getString("Topchase");
        IGT_Constants.Caught = pIgtTranslator.getString("Caught");
        IGT_Constants.Retry = pIgtTranslator.getString("Retry");
        IGT_Constants.Attempt = pIgtTranslator.getString("Attempt");
        IGT_Constants.Get1Life = pIgtTranslator.getString("Get1Life");
        IGT_Constants.Get2Lives = pIgtTranslator.getString("Get2Lives");
        IGT_Constants.Processing = pIgtTranslator.getString("Processing");
        IGT_Constants.LifeAdded = pIgtTranslator.getString("LifeAdded");
        IGT_Constants.NoInternet = pIgtTranslator.getString("NoInternet");
        IGT_Constants.CheckConnection = pIgtTranslator.getString("CheckConnection");
        IGT_Constants.Later = pIgtTranslator.getString("Later");
        IGT_Constants.Loading = pIgtTranslator.getString("Loading");
        IGT_Constants.ConnectionFailed = pIgtTranslator.getString("ConnectionFailed");
        IGT_Constants.HighScore = pIgtTranslator.getString("HighScore");
        IGT_Constants.RemainingLives = pIgtTranslator.getString("RemainingLives");
        IGT_Constants.Youwillget = pIgtTranslator.getString("Youwillget");
        IGT_Constants.NoMoreLives = pIgtTranslator.getString("NoMoreLives");
        IGT_Constants.LifeFull = pIgtTranslator.getString("LifeFull");
        IGT_Constants.Ready = pIgtTranslator.getString("Ready");
        IGT_Constants.SuperAgile = pIgtTranslator.getString("SuperAgile");
        IGT_Constants.MoreStamina = pIgtTranslator.getString("MoreStamina");
        IGT_Constants.Champion = pIgtTranslator.getString("Champion");
        IGT_Constants.SpecialOne = pIgtTranslator.getString("SpecialOne");
        IGT_Constants.Achievement = pIgtTranslator.getString("Achievement");
        IGT_Constants.Share = pIgtTranslator.getString("Share");
        IGT_Constants.MoreGames = pIgtTranslator.getString("MoreGames");
        IGT_Constants.About = pIgtTranslator.getString("About");
        IGT_Constants.RemoveAds = pIgtTranslator.getString("RemoveAds");
        IGT_Constants.Yes = pIgtTranslator.getString("Yes");
        IGT_Constants.No = pIgtTranslator.getString("No");
        IGT_Constants.ShareOnFB = pIgtTranslator.getString("ShareOnFB");
        IGT_Constants.AcceptNextScreen = pIgtTranslator.getString("AcceptNextScreen");
        IGT_Constants.NotEnoughKeys = pIgtTranslator.getString("NotEnoughKeys");
        IGT_Constants.Time = pIgtTranslator.getString("Time");
        IGT_Constants.Distance = pIgtTranslator.getString("Distance");
        IGT_Constants.Score = pIgtTranslator.getString("Score");
        IGT_Constants.MissionFailed = pIgtTranslator.getString("MissionFailed");
        IGT_Constants.Skip = pIgtTranslator.getString("Skip");
        IGT_Constants.Meters = pIgtTranslator.getString("Meters");
        IGT_Constants.OK = pIgtTranslator.getString("OK");
        IGT_Constants.Cancel = pIgtTranslator.getString("Cancel");
        IGT_Constants.TotalScore = pIgtTranslator.getString("TotalScore");
        IGT_Constants.Tap = pIgtTranslator.getString("Tap");
        IGT_Constants.NickName = pIgtTranslator.getString("NickName");
        IGT_Constants.Click = pIgtTranslator.getString("Click");
        IGT_Constants.ChaseUnlock = pIgtTranslator.getString("ChaseUnlock");
        IGT_Constants.Play = pIgtTranslator.getString("Play");
        IGT_Constants.GrabOffer = pIgtTranslator.getString("GrabOffer");
        IGT_Constants.MoreOffer = pIgtTranslator.getString("MoreOffer");
        IGT_Constants.ConnectAndEarn = pIgtTranslator.getString("ConnectAndEarn");
        IGT_Constants.GetMore = pIgtTranslator.getString("GetMore");
        IGT_Constants.InviteMore = pIgtTranslator.getString("InviteMore");
        IGT_Constants.GetFreeLives = pIgtTranslator.getString("GetFreeLives");
        IGT_Constants.Invite = pIgtTranslator.getString("Invite");
        IGT_Constants.LearnChase = pIgtTranslator.getString("LearnChase");
        IGT_Constants.ThrowBottle = pIgtTranslator.getString("ThrowBottle");
        IGT_Constants.KickBall = pIgtTranslator.getString("KickBall");
        IGT_Constants.CatchRobber = pIgtTranslator.getString("CatchRobber");
        IGT_Constants.CollectBelowObjects = pIgtTranslator.getString("CollectBelowObjects");
        IGT_Constants.FindWord = pIgtTranslator.getString("FindWord");
        IGT_Constants.CollectObjects = pIgtTranslator.getString("CollectObjects");
        IGT_Constants.GoForIt = pIgtTranslator.getString("GoForIt");
        IGT_Constants.MapToItem = pIgtTranslator.getString("MapToItem");
        IGT_Constants.MapToCompanion = pIgtTranslator.getString("MapToCompanion");
        IGT_Constants.ComeBack = pIgtTranslator.getString("ComeBack");
        // CollectObjects is loaded a second time here, which has no effect because it is the same
        // key again.
        IGT_Constants.CollectObjects = pIgtTranslator.getString("CollectObjects");
        IGT_Constants.JumpHurdles = pIgtTranslator.getString("JumpHurdles");
        IGT_Constants.SlideObstacles = pIgtTranslator.getString("SlideObstacles");
        IGT_Constants.SaveMe = pIgtTranslator.getString("SaveMe");
        IGT_Constants.Paused = pIgtTranslator.getString("Paused");
        IGT_Constants.Quit = pIgtTranslator.getString("Quit");
        IGT_Constants.Resume = pIgtTranslator.getString("Resume");
        IGT_Constants.AreYouSure = pIgtTranslator.getString("AreYouSure");
        IGT_Constants.AreYouLeave = pIgtTranslator.getString("AreYouLeave");
        IGT_Constants.WatchVideo = pIgtTranslator.getString("WatchVideo");
        IGT_Constants.RateYourExp = pIgtTranslator.getString("RateYourExp");
        IGT_Constants.ProvideReason = pIgtTranslator.getString("ProvideReason");
        IGT_Constants.Send = pIgtTranslator.getString("Send");
        IGT_Constants.Feedback = pIgtTranslator.getString("Feedback");
        IGT_Constants.To = pIgtTranslator.getString("To");
        IGT_Constants.Subject = pIgtTranslator.getString("Subject");
        IGT_Constants.Message = pIgtTranslator.getString("Message");
        IGT_Constants.Like = pIgtTranslator.getString("Like");
        IGT_Constants.RateIt = pIgtTranslator.getString("RateIt");
        IGT_Constants.ThanksForPlaying = pIgtTranslator.getString("ThanksForPlaying");
        IGT_Constants.MomentToRateUs = pIgtTranslator.getString("MomentToRateUs");
        IGT_Constants.AppreciateYourReviews = pIgtTranslator.getString("AppreciateYourReviews");
        IGT_Constants.ImprovingThisGame = pIgtTranslator.getString("ImprovingThisGame");
        IGT_Constants.BottleAvailability = pIgtTranslator.getString("BottleAvailability");
        IGT_Constants.BallAvailability = pIgtTranslator.getString("BallAvailability");
        IGT_Constants.HealthBooster = pIgtTranslator.getString("HealthBooster");
        IGT_Constants.MegaHealthBooster = pIgtTranslator.getString("MegaHealthBooster");
        IGT_Constants.ScoreMultiplier = pIgtTranslator.getString("ScoreMultiplier");
        IGT_Constants.Coin2XDuration = pIgtTranslator.getString("Coin2XDuration");
        IGT_Constants.Coin3XDuration = pIgtTranslator.getString("Coin3XDuration");
        IGT_Constants.MagnetDuration = pIgtTranslator.getString("MagnetDuration");
        IGT_Constants.ShieldDuration = pIgtTranslator.getString("ShieldDuration");
        IGT_Constants.IncreasesByPercent = pIgtTranslator.getString("IncreasesByPercent");
        IGT_Constants.HealthIncreases = pIgtTranslator.getString("HealthIncreases");
        IGT_Constants.ScoreMultiply = pIgtTranslator.getString("ScoreMultiply");
        IGT_Constants.Coins2X_Duration = pIgtTranslator.getString("Coins2X_Duration");
        IGT_Constants.Coins3X_Duration = pIgtTranslator.getString("Coins3X_Duration");
        IGT_Constants.MagnetDurationIncreases = pIgtTranslator.getString("MagnetDurationIncreases");
        IGT_Constants.ShieldDurationIncreases = pIgtTranslator.getString("ShieldDurationIncreases");
        IGT_Constants.Tst_FreeLives = pIgtTranslator.getString("Tst_FreeLives");
        IGT_Constants.Tst_SendFailed = pIgtTranslator.getString("Tst_SendFailed");
        IGT_Constants.Tst_SendSuccess = pIgtTranslator.getString("Tst_SendSuccess");
        IGT_Constants.Tst_RequestSent = pIgtTranslator.getString("Tst_RequestSent");
        IGT_Constants.Tst_RequestFailed = pIgtTranslator.getString("Tst_RequestFailed");
        IGT_Constants.Tst_ConnectedFB = pIgtTranslator.getString("Tst_ConnectedFB");
        IGT_Constants.Tst_LogoutSuccess = pIgtTranslator.getString("Tst_LogoutSuccess");
        IGT_Constants.Tst_LoginFailed = pIgtTranslator.getString("Tst_LoginFailed");
        IGT_Constants.NewVersion = pIgtTranslator.getString("NewVersion");
        IGT_Constants.Update = pIgtTranslator.getString("Update");
        IGT_Constants.SorryNotAdequate = pIgtTranslator.getString("SorryNotAdequate");
        IGT_Constants.ChangeToLow = pIgtTranslator.getString("ChangeToLow");
        IGT_Constants.SpinsAvailable = pIgtTranslator.getString("SpinsAvailable");
        IGT_Constants.Coins = pIgtTranslator.getString("Coins");
        IGT_Constants.Keys = pIgtTranslator.getString("Keys");
        IGT_Constants.Lives = pIgtTranslator.getString("Lives");
        IGT_Constants.AskedLife = pIgtTranslator.getString("AskedLife");
        IGT_Constants.SentLife = pIgtTranslator.getString("SentLife");
        IGT_Constants.Complete10Mission = pIgtTranslator.getString("Complete10Mission");
        IGT_Constants.Day = pIgtTranslator.getString("Day");
        IGT_Constants.DailyChallenges = pIgtTranslator.getString("DailyChallenges");
        IGT_Constants.ComeLaterDailyChallenge = pIgtTranslator.getString("ComeLaterDailyChallenge");
        IGT_Constants.Claim = pIgtTranslator.getString("Claim");
        IGT_Constants.Me = pIgtTranslator.getString("Me");
        IGT_Constants.WhatsAppNotInstall = pIgtTranslator.getString("WhatsAppNotInstall");
        IGT_Constants.Languages = pIgtTranslator.getString("Languages");
        IGT_Constants.Life = pIgtTranslator.getString("Life");
        IGT_Constants.WrongDirection = pIgtTranslator.getString("WrongDirection");
        IGT_Constants.Slow = pIgtTranslator.getString("Slow");
        IGT_Constants.NotEnoughCoins = pIgtTranslator.getString("NotEnoughCoins");
        IGT_Constants.NoVideoAvailable = pIgtTranslator.getString("NoVideoAvailable");
        IGT_Constants.SwipeUp = pIgtTranslator.getString("SwipeUp");
        IGT_Constants.SwipeDown = pIgtTranslator.getString("SwipeDown");
        IGT_Constants.SwipeRight = pIgtTranslator.getString("SwipeRight");
        IGT_Constants.SwipeLeft = pIgtTranslator.getString("SwipeLeft");
        IGT_Constants.DemoTap = pIgtTranslator.getString("DemoTap");
        IGT_Constants.OutOfEnergy = pIgtTranslator.getString("OutOfEnergy");
        IGT_Constants.TimeUp = pIgtTranslator.getString("TimeUp");
        IGT_Constants.DistanceExceed = pIgtTranslator.getString("DistanceExceed");
        IGT_Constants.AwesomeGameLetsPlay = pIgtTranslator.getString("AwesomeGameLetsPlay");
        IGT_Constants.PlayerNotSignedIn = pIgtTranslator.getString("PlayerNotSignedIn");
        IGT_Constants.RobbersEscapedJail = pIgtTranslator.getString("RobbersEscapedJail");
        IGT_Constants.NewMissionsAwaitingYou = pIgtTranslator.getString("NewMissionsAwaitingYou");
        IGT_Constants.PlayUniqueMissionByExploringTown = pIgtTranslator.getString("PlayUniqueMissionByExploringTown");
        IGT_Constants.RobbersEscapedCatchThem = pIgtTranslator.getString("RobbersEscapedCatchThem");
        IGT_Constants.LivesRefilledPlayNow = pIgtTranslator.getString("LivesRefilledPlayNow");
        // Copied after the lookups so these fields hold the newly translated text.
        IGT_GameView.fbLogInTxt = IGT_Constants.LoginFBContinue;
        IGT_GameView.shareMsg = IGT_Constants.AwesomeGameLetsPlay;

        if (IGT_GameView.bIsEnglishLanguage)
        {
            IGT_GameView.shareTitle = "StreetChaser - Addictive Chasing Game";
        }
        else
        {
            IGT_GameView.shareTitle = "Street Chaser";
        }

        // The share link carries the language index, so changing the order of sLanguages changes
        // which language the page receives.
        IGT_GameView.shareURL = "https://www.games-portal.example/fb/games/comm/streetchaser/feedstory/iosshare.php?langidx=" + IGT_GameView.selectedLanguage;

        // Runs last so font sizes are applied for the language just set.
        FontSizeDeclaration();
    }
    #endregion        
}
