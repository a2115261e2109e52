/*
 * Persists per-level data and sets up the interface language for the hero component. Two pairs of
 * save/load methods write into pCalvilioSavelevelData, keyed by a level id and a type number. One
 * pair stores a list of placed mission objects as null-terminated ASCII JSON records. The other
 * stores a single mission as UTF-8 JSON. Each save passes its bytes through
 * CALVILIO_EncodeDecode.encrypt before inserting or updating the row. MultiLanguageDataSel
 * resolves a language index from a saved preference or the device language, then fills the shared
 * static text fields in CALVILIO_Constants and CALVILIO_GameView from the translation asset.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Text;
public partial class CALVILIO_Hero : MonoBehaviour, CALVILIO_PurchaseFlowListner
{

	/// <summary>
	/// Serializes each object to its own JSON string, joins them into one null-separated byte block
	/// and writes it under the (_levelID, _Type) key. retrive_Saved_MissionObjPlacedInfos reads
	/// this layout back, so the separator and encoding must stay matched between the two.
	/// </summary>
	void Save_MissionObjPlacedInfo(int _levelID, int _Type, List<CALVILIO_ObjInfo> pObjInfo)
	{
		List<string> pList_detail = new List<string>();
		for(int i = 0; i < pObjInfo.Count; i++)
		{
			var x = JsonUtility.ToJson(pObjInfo.ElementAt(i));
			pList_detail.Add(x);
		}
		// Each record is its ASCII bytes followed by a single zero byte, including the last one.
		// For example, the JSON strings {"a":1} and {"b":2} become the bytes of {"a":1}, 0,
		// {"b":2}, 0. Characters outside ASCII are replaced by '?' by Encoding.ASCII, so object
		// fields are expected to hold ASCII text.
		byte[] Binformation = pList_detail.SelectMany(s => Encoding.ASCII.GetBytes(s + '\0')).ToArray();
		// Insert-or-update keeps one row per level and type. Calling insert on an existing key is
		// avoided by checking first, and a later save overwrites the earlier list.
		if(pCalvilioSavelevelData.isAlreadyPresent(_levelID, _Type) == false)
		{
			pCalvilioSavelevelData.insertTableInfo(_levelID, _Type, CALVILIO_EncodeDecode.encrypt(Binformation));
		}
		else
		{
			pCalvilioSavelevelData.updateTableInfo(_levelID, _Type, CALVILIO_EncodeDecode.encrypt(Binformation));
		}

	}

	 /// <summary>
	 /// Rebuilds the object list saved by Save_MissionObjPlacedInfo. It returns null when no row
	 /// exists for the key, so callers can tell "never saved" apart from an empty list. The bytes
	 /// returned by getTableData are parsed directly as the zero-terminated record layout.
	 /// </summary>
	 List<CALVILIO_ObjInfo> retrive_Saved_MissionObjPlacedInfos(int _levelID, int _Type)
	{
		byte[] Binformation = pCalvilioSavelevelData.getTableData(_levelID, _Type);
		if (Binformation == null)
			return null;

		List<string> pList_detail = new List<string>();
		// Walks the block one record per pass, with i always at the first byte of a record.
		for(int i = 0; i < Binformation.Length; i++)
		{
			int j = i;
			// j advances to the terminating zero of the current record, so j - i is the record
			// length without its terminator.
			while (Binformation[j] != 0)
			{
				j += 1;
			}

			var buffSize = j - i;
			var buffArray = new byte[buffSize];
			Array.Copy(Binformation, i, buffArray, 0, buffSize);

			pList_detail.Add(Encoding.ASCII.GetString(buffArray));
			// Moves i onto the terminator, and the loop's own i++ then steps past it to the next
			// record. For example, the bytes a b 0 c 0 give i=0, j=2, "ab", then i=2, then i=3,
			// j=4, "c", then i=4, then i=5, which ends the loop.
			i += buffSize;
		}

		// Each string is parsed back into a CALVILIO_ObjInfo in the same order it was written, so
		// list positions survive the round trip.
		List<CALVILIO_ObjInfo> pObjInfo = new List<CALVILIO_ObjInfo>();
		for (int i = 0; i < pList_detail.Count; i++)
		{
			pObjInfo.Add(JsonUtility.FromJson<CALVILIO_ObjInfo>(pList_detail.ElementAt(i)));
		}
		return pObjInfo;
	}

	/// <summary>
	/// Saves one mission as UTF-8 JSON under the (_levelID, _Type) key, using the same
	/// insert-or-update pattern as the object list. This key space is shared with
	/// Save_MissionObjPlacedInfo in pCalvilioSavelevelData. A given _Type value must therefore
	/// always be read back with the matching retrieve method.
	/// </summary>
	void Save_LevelData(int _levelID, int _Type, CALVILIO_Missions pMission)
	{
		// Missions of type 5 have their array data turned into a string form before serialization.
		// retrive_Saved_LevelData applies GetArrayFromString for the same type, so these two
		// conversions must stay paired. CALVILIO_Missions is a reference type (retrieval returns
		// null for it), so fields changed by the conversion are visible on the caller's object
		// too.
		if(pMission.nMissionType == 5)
		{
			pCALVILIO_LevGenerator.ConvertArrayToString(ref pMission);
		}			
		
		// The whole mission is stored as one UTF-8 JSON document with no separators, unlike the
		// ASCII record list above.
		byte[] Binformation = System.Text.Encoding.UTF8.GetBytes(JsonUtility.ToJson(pMission));
		if (pCalvilioSavelevelData.isAlreadyPresent(_levelID, _Type) == false)
		{			
			pCalvilioSavelevelData.insertTableInfo(_levelID, _Type, CALVILIO_EncodeDecode.encrypt(Binformation));
		}
		else
		{
			pCalvilioSavelevelData.updateTableInfo(_levelID, _Type, CALVILIO_EncodeDecode.encrypt(Binformation));
		}
	}


	 /// <summary>
	 /// Loads a mission written by Save_LevelData, or returns null when the key has no row. The
	 /// bytes are decoded as UTF-8 JSON before any type-specific fix-up.
	 /// </summary>
	 CALVILIO_Missions retrive_Saved_LevelData(int _levelID, int _Type)
	{
		byte[] Binformation = pCalvilioSavelevelData.getTableData(_levelID, _Type);
		if (Binformation == null)
			return null;


		CALVILIO_Missions pMission = JsonUtility.FromJson<CALVILIO_Missions>(System.Text.Encoding.UTF8.GetString(Binformation));
		// This reverses the type 5 string conversion done in Save_LevelData, restoring the array
		// form after JsonUtility has filled the string fields.
		if (pMission.nMissionType == 5)
		{
			pCALVILIO_LevGenerator.GetArrayFromString(ref pMission);
		}
		return pMission;
	}

	/// <summary>
	/// Picks a random start entry, either from a given zone or from a random zone when the default
	/// of -1 is passed. Both draws use the integer overload of Random.Range, whose upper bound is
	/// exclusive.
	/// </summary>
	CALVILIO_ZoneData selectStartPathInfo(int index_zone = -1)
	{
		// With three zones, Random.Range(0, 3) yields 0, 1 or 2, so every zone index is reachable
		// and none is out of range.
		if(index_zone == -1)
			index_zone = UnityEngine.Random.Range(0, ZoneData.Count());

		// The entry is drawn uniformly from the chosen zone's list. For example, a zone with 4
		// entries gives nDat in 0..3.
		int nDat = UnityEngine.Random.Range(0, ZoneData[index_zone].Count);

		return ZoneData[index_zone].ElementAt(nDat);
	}

    #region Multi-language Changes
    /// <summary>
    /// Picks the language index and loads every translated interface string into CALVILIO_Constants. Run
    /// this before any UI reads those constants, since they hold the previous language until it
    /// finishes.
    /// </summary>
    public void MultiLanguageDataSel()
    {
        // A stored language choice takes priority over the device language. The device language is
        // only consulted on first run, before a preference has been written.
        if (CALVILIO_Preference.getInstance()._isKey_AlreadyPresent(CALVILIO_Constants.playerPref_Language_Idx))
        {
            // The stored text is parsed as an int and used directly as an index into sLanguages,
            // so it must lie between 0 and sLanguages.Length - 1.
            CALVILIO_GameView.selectedLanguage = int.Parse(CALVILIO_Preference.getInstance()._Get(CALVILIO_Constants.playerPref_Language_Idx, "0"));
            currentLang = CALVILIO_GameView.sLanguages[CALVILIO_GameView.selectedLanguage];
        }
        else
        {
            // langIndx stays -1 unless the device language name matches an entry. The loop stops
            // at the first match, so with duplicate names the earlier index wins.
            int langIndx = -1;
            for (int i = 0; i < CALVILIO_GameView.sLanguages.Length; i++)
            {
                // The match compares the SystemLanguage enum name, such as "Japanese", against the
                // strings in sLanguages. Entries must therefore be spelled exactly as the enum
                // names to be auto-selected.
                if (Application.systemLanguage.ToString() == CALVILIO_GameView.sLanguages[i])
                {
                    langIndx = i;
                    break;
                }
            }
            if (langIndx >= 0)
            {
                CALVILIO_GameView.selectedLanguage = langIndx;
                currentLang = CALVILIO_GameView.sLanguages[CALVILIO_GameView.selectedLanguage];
            }
            else
            {
                // Any unmatched device language falls back to index 0, so sLanguages must contain
                // at least one entry.
                CALVILIO_GameView.selectedLanguage = 0;
                currentLang = CALVILIO_GameView.sLanguages[CALVILIO_GameView.selectedLanguage];
            }
        }

        // The translation text is loaded from Resources each call. The translator is then built
        // for the language name at the selected index, so it must be created after the index is
        // settled above.
        xmlTextAsset = (TextAsset)Resources.Load("Info/TranslationDATAS", typeof(TextAsset));
        pCalvilioTranslator = new CALVILIO_Translator(
                    xmlTextAsset.text,
                    CALVILIO_GameView.sLanguages[CALVILIO_GameView.selectedLanguage],
                        false);

        // The Japanese flag is decided by the language name string. The English flag below is
        // decided by comparing the index against the eLanguageSel enum value, so the order of
        // sLanguages must agree with that enum.
        if (currentLang == "Japanese")
        {
            CALVILIO_GameView.bIsJapanese = true;
        }
        else
        {
            CALVILIO_GameView.bIsJapanese = false;
        }
        if (CALVILIO_GameView.selectedLanguage == (int)CALVILIO_MultiLanguages.eLanguageSel.English)
        {
            CALVILIO_GameView.bIsEnglishLanguage = true;
        }
        else
        {
            CALVILIO_GameView.bIsEnglishLanguage = false;
        }
        // Each static field is overwritten from the translator by key. UI text read before this
        // block finishes still shows the previous language's values.
        CALVILIO_Constants.StoreLableName = pCalvilioTranslator.getString("StoreLableName");
        CALVILIO_Constants.ComboLableName = pCalvilioTranslator.getString("ComboLableName");
        CALVILIO_Constants.BoostLableName = pCalvilioTranslator.getString("BoostLableName");
        CALVILIO_Constants.FreeLableName = pCalvilioTranslator.getString("FreeLableName");
        CALVILIO_Constants.HomeScreen_MissionLableName = pCalvilioTranslator.getString("HomeScreen_MissionLableName");
        CALVILIO_Constants.HomeScreen_ChaseLableName = pCalvilioTranslator.getString("HomeScreen_ChaseLableName");
        CALVILIO_Constants.Complete5Levels = pCalvilioTranslator.getString("Complete5Levels");
        CALVILIO_Constants.New = pCalvilioTranslator.getString("New");
        CALVILIO_Constants.Music = pCalvilioTranslator.getString("Music");
        CALVILIO_Constants.Sound = pCalvilioTranslator.getString("Sound");
        CALVILIO_Constants.Settings = pCalvilioTranslator.getString("Settings");
        CALVILIO_Constants.MailBox = pCalvilioTranslator.getString("MailBox");
        CALVILIO_Constants.SendLife = pCalvilioTranslator.getString("SendLife");
        CALVILIO_Constants.AskLife = pCalvilioTranslator.getString("AskLife");
        CALVILIO_Constants.AllShare = pCalvilioTranslator.getString("AllShare");
        CALVILIO_Constants.HS_Shop_Name = pCalvilioTranslator.getString("HS_Shop_Name");
        CALVILIO_Constants.HS_Fconnect_Name = pCalvilioTranslator.getString("HS_Fconnect_Name");
        CALVILIO_Constants.HS_Menu_Name = pCalvilioTranslator.getString("HS_Menu_Name");
        CALVILIO_Constants.Notification = pCalvilioTranslator.getString("Notification");
        CALVILIO_Constants.RestorePurchase = pCalvilioTranslator.getString("RestorePurchase");
        CALVILIO_Constants.FbLogOut = pCalvilioTranslator.getString("FbLogOut");
        CALVILIO_Constants.FbConnect = pCalvilioTranslator.getString("FbConnect");
        // The field name and the translation key differ here. The value comes from the
        // "EditNickName" entry.
        CALVILIO_Constants.EditName = pCalvilioTranslator.getString("EditNickName");
        CALVILIO_Constants.AskFriends = pCalvilioTranslator.getString("AskFriends");
        CALVILIO_Constants.GetFree = pCalvilioTranslator.getString("GetFree");
        CALVILIO_Constants.Ask = pCalvilioTranslator.getString("Ask");
        CALVILIO_Constants.Accept = pCalvilioTranslator.getString("Accept");
        CALVILIO_Constants.CheckAll = pCalvilioTranslator.getString("CheckAll");
        CALVILIO_Constants.LoginFBContinue = pCalvilioTranslator.getString("LoginFBContinue");
        CALVILIO_Constants.NoNewMsgs = pCalvilioTranslator.getString("NoNewMsgs");
        CALVILIO_Constants.InviteAndAsk = pCalvilioTranslator.getString("InviteAndAsk");
        CALVILIO_Constants.EmptyFriendList = pCalvilioTranslator.getString("EmptyFriendList");
        CALVILIO_Constants.Facebook = pCalvilioTranslator.getString("Facebook");
        CALVILIO_Constants.Leaderboard = pCalvilioTranslator.getString("Leaderboard");
        CALVILIO_Constants.Friends = pCalvilioTranslator.getString("Friends");
        CALVILIO_Constants.World = pCalvilioTranslator.getString("World");
        CALVILIO_Constants.Topchase = pCalvilioTranslator.getString("Topchase");
        CALVILIO_Constants.Caught = pCalvilioTranslator.getString("Caught");
        CALVILIO_Constants.Retry = pCalvilioTranslator.getString("Retry");
        CALVILIO_Constants.Attempt = pCalvilioTranslator.getString("Attempt");
        CALVILIO_Constants.Get1Life = pCalvilioTranslator.getString("Get1Life");
        CALVILIO_Constants.Get2Lives = pCalvilioTranslator.getString("Get2Lives");
        CALVILIO_Constants.Processing = pCalvilioTranslator.getString("Processing");
        CALVILIO_Constants.LifeAdded = pCalvilioTranslator.getString("LifeAdded");
        CALVILIO_Constants.NoInternet = pCalvilioTranslator.getString("NoInternet");
        CALVILIO_Constants.CheckConnection = pCalvilioTranslator.getString("CheckConnection");
        CALVILIO_Constants.Later = pCalvilioTranslator.getString("Later");
        CALVILIO_Constants.Loading = pCalvilioTranslator.getString("Loading");
        CALVILIO_Constants.ConnectionFailed = pCalvilioTranslator.getString("ConnectionFailed");
        CALVILIO_Constants.HighScore = pCalvilioTranslator.getString("HighScore");
        CALVILIO_Constants.RemainingLives = pCalvilioTranslator.getString("RemainingLives");
        CALVILIO_Constants.Youwillget = pCalvilioTranslator.getString("Youwillget");
        CALVILIO_Constants.NoMoreLives = pCalvilioTranslator.getString("NoMoreLives");
        CALVILIO_Constants.LifeFull = pCalvilioTranslator.getString("LifeFull");
        CALVILIO_Constants.Ready = pCalvilioTranslator.getString("Ready");
        CALVILIO_Constants.SuperAgile = pCalvilioTranslator.getString("SuperAgile");
        CALVILIO_Constants.MoreStamina = pCalvilioTranslator.getString("MoreStamina");
        CALVILIO_Constants.Champion = pCalvilioTranslator.getString("Champion");
        CALVILIO_Constants.SpecialOne = pCalvilioTranslator.getString("SpecialOne");
        CALVILIO_Constants.Achievement = pCalvilioTranslator.getString("Achievement");
        CALVILIO_Constants.Share = pCalvilioTranslator.getString("Share");
        CALVILIO_Constants.MoreGames = pCalvilioTranslator.getString("MoreGames");
        CALVILIO_Constants.About = pCalvilioTranslator.getString("About");
        CALVILIO_Constants.RemoveAds = pCalvilioTranslator.getString("RemoveAds");
        CALVILIO_Constants.Yes = pCalvilioTranslator.getString("Yes");
        CALVILIO_Constants.No = pCalvilioTranslator.getString("No");
        CALVILIO_Constants.ShareOnFB = pCalvilioTranslator.getString("ShareOnFB");
        CALVILIO_Constants.AcceptNextScreen = pCalvilioTranslator.getString("AcceptNextScreen");
        CALVILIO_Constants.NotEnoughKeys = pCalvilioTranslator.getString("NotEnoughKeys");
        CALVILIO_Constants.Time = pCalvilioTranslator.getString("Time");
        CALVILIO_Constants.Distance = pCalvilioTranslator.getString("Distance");
        CALVILIO_Constants.Score = pCalvilioTranslator.getString("Score");
        CALVILIO_Constants.MissionFailed = pCalvilioTranslator.getString("MissionFailed");
        CALVILIO_Constants.Skip = pCalvilioTranslator.getString("Skip");
        CALVILIO_Constants.Meters = pCalvilioTranslator.getString("Meters");
        CALVILIO_Constants.OK = pCalvilioTranslator.getString("OK");
        CALVILIO_Constants.Cancel = pCalvilioTranslator.getString("Cancel");
        CALVILIO_Constants.TotalScore = pCalvilioTranslator.getString("TotalScore");
        CALVILIO_Constants.Tap = pCalvilioTranslator.getString("Tap");
        CALVILIO_Constants.NickName = pCalvilioTranslator.getString("NickName");
        CALVILIO_Constants.Click = pCalvilioTranslator.getString("Click");
        CALVILIO_Constants.ChaseUnlock = pCalvilioTranslator.getString("ChaseUnlock");
        CALVILIO_Constants.Play = pCalvilioTranslator.getString("Play");
        CALVILIO_Constants.GrabOffer = pCalvilioTranslator.getString("GrabOffer");
        CALVILIO_Constants.MoreOffer = pCalvilioTranslator.getString("MoreOffer");
        CALVILIO_Constants.ConnectAndEarn = pCalvilioTranslator.getString("ConnectAndEarn");
        CALVILIO_Constants.GetMore = pCalvilioTranslator.getString("GetMore");
        CALVILIO_Constants.InviteMore = pCalvilioTranslator.getString("InviteMore");
        CALVILIO_Constants.GetFreeLives = pCalvilioTranslator.getString("GetFreeLives");
        CALVILIO_Constants.Invite = pCalvilioTranslator.getString("Invite");
        CALVILIO_Constants.LearnChase = pCalvilioTranslator.getString("LearnChase");
        CALVILIO_Constants.ThrowBottle = pCalvilioTranslator.getString("ThrowBottle");
        CALVILIO_Constants.KickBall = pCalvilioTranslator.getString("KickBall");
        CALVILIO_Constants.CatchRobber = pCalvilioTranslator.getString("CatchRobber");
        CALVILIO_Constants.CollectBelowObjects = pCalvilioTranslator.getString("CollectBelowObjects");
        CALVILIO_Constants.FindWord = pCalvilioTranslator.getString("FindWord");
        CALVILIO_Constants.CollectObjects = pCalvilioTranslator.getString("CollectObjects");
        CALVILIO_Constants.GoForIt = pCalvilioTranslator.getString("GoForIt");
        CALVILIO_Constants.MapToItem = pCalvilioTranslator.getString("MapToItem");
        CALVILIO_Constants.MapToCompanion = pCalvilioTranslator.getString("MapToCompanion");
        CALVILIO_Constants.ComeBack = pCalvilioTranslator.getString("ComeBack");
        CALVILIO_Constants.CollectObjects = pCalvilioTranslator.getString("CollectObjects");
        CALVILIO_Constants.JumpHurdles = pCalvilioTranslator.getString("JumpHurdles");
        CALVILIO_Constants.SlideObstacles = pCalvilioTranslator.getString("SlideObstacles");
        CALVILIO_Constants.SaveMe = pCalvilioTranslator.getString("SaveMe");
        CALVILIO_Constants.Paused = pCalvilioTranslator.getString("Paused");
        CALVILIO_Constants.Quit = pCalvilioTranslator.getString("Quit");
        CALVILIO_Constants.Resume = pCalvilioTranslator.getString("Resume");
        CALVILIO_Constants.AreYouSure = pCalvilioTranslator.getString("AreYouSure");
        CALVILIO_Constants.AreYouLeave = pCalvilioTranslator.getString("AreYouLeave");
        CALVILIO_Constants.WatchVideo = pCalvilioTranslator.getString("WatchVideo");
        CALVILIO_Constants.RateYourExp = pCalvilioTranslator.getString("RateYourExp");
        CALVILIO_Constants.ProvideReason = pCalvilioTranslator.getString("ProvideReason");
        CALVILIO_Constants.Send = pCalvilioTranslator.getString("Send");
        CALVILIO_Constants.Feedback = pCalvilioTranslator.getString("Feedback");
        CALVILIO_Constants.To = pCalvilioTranslator.getString("To");
        CALVILIO_Constants.Subject = pCalvilioTranslator.getString("Subject");
        CALVILIO_Constants.Message = pCalvilioTranslator.getString("Message");
        CALVILIO_Constants.Like = pCalvilioTranslator.getString("Like");
        CALVILIO_Constants.RateIt = pCalvilioTranslator.getString("RateIt");
        CALVILIO_Constants.ThanksForPlaying = pCalvilioTranslator.getString("ThanksForPlaying");
        CALVILIO_Constants.MomentToRateUs = pCalvilioTranslator.getString("MomentToRateUs");
        CALVILIO_Constants.AppreciateYourReviews = pCalvilioTranslator.getString("AppreciateYourReviews");
        CALVILIO_Constants.ImprovingThisGame = pCalvilioTranslator.getString("ImprovingThisGame");
        CALVILIO_Constants.BottleAvailability = pCalvilioTranslator.getString("BottleAvailability");
        CALVILIO_Constants.BallAvailability = pCalvilioTranslator.getString("BallAvailability");
        CALVILIO_Constants.HealthBooster = pCalvilioTranslator.getString("HealthBooster");
        CALVILIO_Constants.MegaHealthBooster = pCalvilioTranslator.getString("MegaHealthBooster");
        CALVILIO_Constants.ScoreMultiplier = pCalvilioTranslator.getString("ScoreMultiplier");
        CALVILIO_Constants.Coin2XDuration = pCalvilioTranslator.getString("Coin2XDuration");
        CALVILIO_Constants.Coin3XDuration = pCalvilioTranslator.getString("Coin3XDuration");
        CALVILIO_Constants.MagnetDuration = pCalvilioTranslator.getString("MagnetDuration");
        CALVILIO_Constants.ShieldDuration = pCalvilioTranslator.getString("ShieldDuration");
        CALVILIO_Constants.IncreasesByPercent = pCalvilioTranslator.getString("IncreasesByPercent");
        CALVILIO_Constants.HealthIncreases = pCalvilioTranslator.getString("HealthIncreases");
        CALVILIO_Constants.ScoreMultiply = pCalvilioTranslator.getString("ScoreMultiply");
        CALVILIO_Constants.Coins2X_Duration = pCalvilioTranslator.getString("Coins2X_Duration");
        CALVILIO_Constants.Coins3X_Duration = pCalvilioTranslator.getString("Coins3X_Duration");
        CALVILIO_Constants.MagnetDurationIncreases = pCalvilioTranslator.getString("MagnetDurationIncreases");
        CALVILIO_Constants.ShieldDurationIncreases = pCalvilioTranslator.getString("ShieldDurationIncreases");
        CALVILIO_Constants.Tst_FreeLives = pCalvilioTranslator.getString("Tst_FreeLives");
        CALVILIO_Constants.Tst_SendFailed = pCalvilioTranslator.getString("Tst_SendFailed");
        CALVILIO_Constants.Tst_SendSuccess = pCalvilioTranslator.getString("Tst_SendSuccess");
        CALVILIO_Constants.Tst_RequestSent = pCalvilioTranslator.getString("Tst_RequestSent");
        CALVILIO_Constants.Tst_RequestFailed = pCalvilioTranslator.getString("Tst_RequestFailed");
        CALVILIO_Constants.Tst_ConnectedFB = pCalvilioTranslator.getString("Tst_ConnectedFB");
        CALVILIO_Constants.Tst_LogoutSuccess = pCalvilioTranslator.getString("Tst_LogoutSuccess");
        CALVILIO_Constants.Tst_LoginFailed = pCalvilioTranslator.getString("Tst_LoginFailed");
        CALVILIO_Constants.NewVersion = pCalvilioTranslator.getString("NewVersion");
        CALVILIO_Constants.Update = pCalvilioTranslator.getString("Update");
        CALVILIO_Constants.SorryNotAdequate = pCalvilioTranslator.getString("SorryNotAdequate");
        CALVILIO_Constants.ChangeToLow = pCalvilioTranslator.getString("ChangeToLow");
        CALVILIO_Constants.SpinsAvailable = pCalvilioTranslator.getString("SpinsAvailable");
        CALVILIO_Constants.Coins = pCalvilioTranslator.getString("Coins");
        CALVILIO_Constants.Keys = pCalvilioTranslator.getString("Keys");
        CALVILIO_Constants.Lives = pCalvilioTranslator.getString("Lives");
        CALVILIO_Constants.AskedLife = pCalvilioTranslator.getString("AskedLife");
        CALVILIO_Constants.SentLife = pCalvilioTranslator.getString("SentLife");
        CALVILIO_Constants.Complete10Mission = pCalvilioTranslator.getString("Complete10Mission");
        CALVILIO_Constants.Day = pCalvilioTranslator.getString("Day");
        CALVILIO_Constants.DailyChallenges = pCalvilioTranslator.getString("DailyChallenges");
        CALVILIO_Constants.ComeLaterDailyChallenge = pCalvilioTranslator.getString("ComeLaterDailyChallenge");
        CALVILIO_Constants.Claim = pCalvilioTranslator.getString("Claim");
        CALVILIO_Constants.Me = pCalvilioTranslator.getString("Me");
        CALVILIO_Constants.WhatsAppNotInstall = pCalvilioTranslator.getString("WhatsAppNotInstall");
        CALVILIO_Constants.Languages = pCalvilioTranslator.getString("Languages");
        CALVILIO_Constants.Life = pCalvilioTranslator.getString("Life");
        CALVILIO_Constants.WrongDirection = pCalvilioTranslator.getString("WrongDirection");
        CALVILIO_Constants.Slow = pCalvilioTranslator.getString("Slow");
        CALVILIO_Constants.NotEnoughCoins = pCalvilioTranslator.getString("NotEnoughCoins");
        CALVILIO_Constants.NoVideoAvailable = pCalvilioTranslator.getString("NoVideoAvailable");
        CALVILIO_Constants.SwipeUp = pCalvilioTranslator.getString("SwipeUp");
        CALVILIO_Constants.SwipeDown = pCalvilioTranslator.getString("SwipeDown");
        CALVILIO_Constants.SwipeRight = pCalvilioTranslator.getString("SwipeRight");
        CALVILIO_Constants.SwipeLeft = pCalvilioTranslator.getString("SwipeLeft");
        CALVILIO_Constants.DemoTap = pCalvilioTranslator.getString("DemoTap");
        CALVILIO_Constants.OutOfEnergy = pCalvilioTranslator.getString("OutOfEnergy");
        CALVILIO_Constants.TimeUp = pCalvilioTranslator.getString("TimeUp");
        CALVILIO_Constants.DistanceExceed = pCalvilioTranslator.getString("DistanceExceed");
        CALVILIO_Constants.AwesomeGameLetsPlay = pCalvilioTranslator.getString("AwesomeGameLetsPlay");
        CALVILIO_Constants.PlayerNotSignedIn = pCalvilioTranslator.getString("PlayerNotSignedIn");
        CALVILIO_Constants.RobbersEscapedJail = pCalvilioTranslator.getString("RobbersEscapedJail");
        CALVILIO_Constants.NewMissionsAwaitingYou = pCalvilioTranslator.getString("NewMissionsAwaitingYou");
        CALVILIO_Constants.PlayUniqueMissionByExploringTown = pCalvilioTranslator.getString("PlayUniqueMissionByExploringTown");
        CALVILIO_Constants.RobbersEscapedCatchThem = pCalvilioTranslator.getString("RobbersEscapedCatchThem");
        CALVILIO_Constants.LivesRefilledPlayNow = pCalvilioTranslator.getString("LivesRefilledPlayNow");
        // These share and login texts are copied from constants just filled above, so they must
        // stay after the assignments they read.
        CALVILIO_GameView.fbLogInTxt = CALVILIO_Constants.LoginFBContinue;
        CALVILIO_GameView.shareMsg = CALVILIO_Constants.AwesomeGameLetsPlay;

        // The share title depends on the English flag set earlier in this method rather than on a
        // translated entry.
        if (CALVILIO_GameView.bIsEnglishLanguage)
        {
            CALVILIO_GameView.shareTitle = "StreetChaser - Addictive Chasing Game";
        }
        else
        {
            CALVILIO_GameView.shareTitle = "Street Chaser";
        }

        // The share link appends the selected language index as its query value, so it follows
        // whichever index was chosen above.
        CALVILIO_GameView.shareURL = "https://www.games-portal.example/fb/games/comm/streetchaser/feedstory/iosshare.php?langidx=" + CALVILIO_GameView.selectedLanguage;

        // Called last, after the language index, flags and every text field for this language have
        // been set.
        FontSizeDeclaration();
    }
    #endregion        
}
