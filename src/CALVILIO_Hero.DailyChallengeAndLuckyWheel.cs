/*
 * Handles four game features that share this hero's state and persisted preferences: spawning a
 * bring-back collectible, checking for a newer app version, the lucky wheel's daily free spin and
 * countdown, and daily challenges. A daily challenge is gated by level progress. The list is
 * loaded from a '~'-joined JSON string in PlayerPrefs, and a new entry is appended once the
 * interval has passed. Each entry carries a generated mission and a random reward. Mission data
 * and object placements are JSON-encoded, encrypted and kept in pSaveDC_Datas, keyed by level id
 * and type. Also included are font sizing, share-button labels and a one-time migration of older
 * daily challenge data.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


public partial class CALVILIO_Hero : MonoBehaviour, CALVILIO_PurchaseFlowListner {
	
	#region __BRING_BACK_ITEM:
	/// <summary>
	/// Maps ids 0 to 6 to specific collectible prefabs, and any other id to the bag. The item is
	/// spawned half a hero height above pos, and its glow marker is spawned at pos itself. Both
	/// results are stored in fields, and bHasPicked_BBitem is reset so the new item counts as not
	/// yet collected.
	/// </summary>
	private void BringBackItem_instantiation(int id,Vector3 pos)
	{
		GameObject coll;
		switch(id)
		{
		case 0:
			coll = CALVILIO_ObjPlacing.coll_Hat;
			break;
		case 1:
			coll = CALVILIO_ObjPlacing.coll_Cooler;
			break;
		case 2:
			coll = CALVILIO_ObjPlacing.coll_Ring;
			break;
		case 3:
			coll = CALVILIO_ObjPlacing.coll_Chain;
			break;
		case 4:
			coll = CALVILIO_ObjPlacing.coll_Necklace;
			break;
		case 5:
			coll = CALVILIO_ObjPlacing.coll_Necklace1;
			break;
		case 6:
			coll = CALVILIO_ObjPlacing.coll_Necklace2;
			break;
		default:
			coll = CALVILIO_ObjPlacing.Bag;
			break;
		}
		
		// The name, tag and collision-check layer set below are how the item is recognised when it
		// is hit. The item is lifted by HeroHeight / 2 so it sits at body height rather than on
		// the ground.
		BB_CollectionItem = (GameObject)Instantiate (coll, new Vector3 (pos.x, pos.y + CALVILIO_Constants.HeroHeight / 2f, pos.z), Quaternion.Euler (0, 0, 0));
		BB_CollectionItem.name = "BB_ColItem";
		BB_CollectionItem.tag = CALVILIO_Constants.Tag_BB_Item;
		BB_CollectionItem.layer = LayerMask.NameToLayer (CALVILIO_Constants.layer_CollisionCheck);
		// A BoxCollider is added only when the prefab lacks one, so the resize below always has a
		// collider to work on.
		if (BB_CollectionItem.GetComponent<BoxCollider> () == null) {
			BB_CollectionItem.AddComponent<BoxCollider>() ;
		}
		// Keeps the collider's x and z extents but flattens its height to 0.006.
		BB_CollectionItem.GetComponent<BoxCollider>().size = new Vector3(BB_CollectionItem.GetComponent<BoxCollider>().size.x,0.006f,BB_CollectionItem.GetComponent<BoxCollider>().size.z);
		bHasPicked_BBitem = false;
		
		BB_CollectionItemGlow = (GameObject)Instantiate (CALVILIO_ObjPlacing.BB_DestinationArea, pos, Quaternion.Euler (0, 0, 0));
	}
	#endregion

	//GetGameVersion from PHP
	#region __CHECK_VERSION__
	
	private void checkVersionUpdate()
	{
		// 7 * 24 * 60 * 60 = 604800 seconds, which is seven days. This is the minimum gap between
		// two update alerts.
		float columnsInADay = 7 * 24 * 60 * 60;

		// The fetch runs only when online and only for platform 0 or 1. Its coroutine stores the
		// result later, so the comparison below uses the version saved by an earlier fetch. If
		// nothing was saved, it uses the app's own version, which raises no alert.
		if(isConnectedInternet())
		{
			if(CALVILIO_GameView.nGetCurrentPlatform() == 0)
			{
				Coroutiner.StartCoroutine((get_GameVersion_fromPHP(new WWW("https://studio.example/apps/unity/calvilio_unity_gamever.php?src=streetchaser_an"))));
			}
			else if(CALVILIO_GameView.nGetCurrentPlatform() == 1)
			{
				Coroutiner.StartCoroutine((get_GameVersion_fromPHP(new WWW("https://studio.example/apps/unity/calvilio_unity_gamever.php?src=streetchaser_ios"))));
			}
		}
		// Expects versions of the form "major.minor.patch" with integer parts. int.Parse throws on
		// any part that is not an integer, and a version with fewer than three parts makes the
		// index access throw.
		string[] splitedString = Application.version.Split('.');
		float fCurVer_1 = int.Parse (splitedString [0]);
		float fCurVer_2 = int.Parse (splitedString [1]);
		float fCurVercheck = int.Parse (splitedString [2]);
		
		string fPhpVer = CALVILIO_Preference.getInstance()._Get<string> (CALVILIO_Constants.playerPref_Game_Version_Php, Application.version);
		splitedString = fPhpVer.Split('.');
		float fPhpVer_1 = int.Parse (splitedString [0]);
		float fPhpVer_2 = int.Parse (splitedString [1]);
		float fPhpVercheck = int.Parse (splitedString [2]);
		
		bool bShowAlert = false;
		
		// Compares major, then minor, then patch. For example, installed 1.2.3 against stored
		// 1.2.5 raises the alert, while stored 1.1.9 does not, because its minor part is lower.
		if(fPhpVer_1 > fCurVer_1)
		{
			bShowAlert = true;
		}
		else if(fPhpVer_1 == fCurVer_1)
		{
			if(fPhpVer_2 > fCurVer_2)
			{
				bShowAlert = true;
			}
			else if((fPhpVer_2 == fCurVer_2) && (fCurVercheck < fPhpVercheck))
			{
				bShowAlert = true;
			}
		}
		
		if(bShowAlert)
		{
			// The alert is shown only if the last one was more than a week ago and no in-app or
			// sorry alert is open. The shown time is then saved, so the alert does not repeat
			// until another week has passed.
			if(CALVILIO_GameView.currentTimeSecs()-CALVILIO_Preference.getInstance()._Get<float> (CALVILIO_Constants.playerPref_Game_Updatae_LastShownTime, 0) > columnsInADay)
			{
				if((CALVILIO_GameView.bInappAlert == false) && (CALVILIO_GameView.bSorry == false))
				{
					CALVILIO_GameView.start_GameUpdateAlert();
					CALVILIO_Preference.getInstance()._Set<float> (CALVILIO_Constants.playerPref_Game_Updatae_LastShownTime, CALVILIO_GameView.currentTimeSecs ());
				}
			}
		}
	}
	
	/// <summary>
	/// Waits for the request to finish and stores the response text only when there is no error, so
	/// a failed request leaves the stored version unchanged. A reply of "0" is replaced by the
	/// installed version, which makes the comparison report no update.
	/// </summary>
	private IEnumerator get_GameVersion_fromPHP(WWW url)
	{
		yield return url;
		if (url.error == null)
		{
			string sPhpResult = url.text;
			if(sPhpResult == "0")
			{
				sPhpResult = Application.version;
			}
			CALVILIO_Preference.getInstance()._Set<string> (CALVILIO_Constants.playerPref_Game_Version_Php,sPhpResult);
		}
	}
	
	#endregion
	
	#region __LUCKY_WHEEL:_
	/// <summary>
	/// Reads the stored count, falling back to the field, then adds count and writes the total
	/// back. Unlike decrease_LuckyWheel_SpinCount, it does not call _SaveAll.
	/// </summary>
	public void add_LuckyWheel_SpinCount(int count)
	{
		nLuckyWheel_SpinCount = CALVILIO_Preference.getInstance ()._Get<int> (CALVILIO_Constants.playerPref_SpinCount, nLuckyWheel_SpinCount) + count;
		CALVILIO_Preference.getInstance ()._Set<int> (CALVILIO_Constants.playerPref_SpinCount, nLuckyWheel_SpinCount);
	}
	
	/// <summary>
	/// Clamps the count at zero. For example, 1 minus 3 gives 0, not -2. The refill clock is then
	/// restarted at now, the hand animation flag is set to 1, and everything is flushed with
	/// _SaveAll.
	/// </summary>
	public void decrease_LuckyWheel_SpinCount(int count)
	{

		nLuckyWheel_SpinCount = nLuckyWheel_SpinCount - count;
		if(nLuckyWheel_SpinCount < 0)
		{
			nLuckyWheel_SpinCount = 0;
		}
		CALVILIO_Preference.getInstance ()._Set<int> (CALVILIO_Constants.playerPref_SpinCount, nLuckyWheel_SpinCount);
		fLuckyWheel_Spin_AddedTime = CALVILIO_GameView.currentTimeSecs();
		CALVILIO_Preference.getInstance()._Set<double> (CALVILIO_Constants.playerPref_SpinTime, fLuckyWheel_Spin_AddedTime);
		CALVILIO_GameView.pHero.nLuckyWheelHandAnim = 1;
		CALVILIO_Preference.getInstance()._Set<int> (CALVILIO_Constants.playerPref_LW_HandAnim, CALVILIO_GameView.pHero.nLuckyWheelHandAnim);
		CALVILIO_Preference.getInstance ()._SaveAll ();
	}
	
	/// <summary>
	/// Grants one free spin only when no spins remain and at least 86400 seconds have passed since
	/// the last stamp. It then restamps the time, so the next grant needs another full day.
	/// </summary>
	public void bCanAdd_Spin()
	{
		if((nLuckyWheel_SpinCount <= 0) && (CALVILIO_GameView.currentTimeSecs() - fLuckyWheel_Spin_AddedTime >= CALVILIO_Constants.secsInADay_86400))//Time is equal or greater than a day.
		{
			add_LuckyWheel_SpinCount(1);
			fLuckyWheel_Spin_AddedTime = CALVILIO_GameView.currentTimeSecs();
			CALVILIO_Preference.getInstance()._Set<double> (CALVILIO_Constants.playerPref_SpinTime, fLuckyWheel_Spin_AddedTime);
			
			// The icon flies from just below the screen's lower edge at 40% of its width, through
			// a raised mid point, to the centre of the lucky wheel button.
			Vector3 vpFrom = new Vector3((Screen.width * 0.4f),(0 - CALVILIO_UIcommonFunc.ScaleY (30.0f)), 0);
			Vector3 vpTo = new Vector3((CALVILIO_GameView.But_HS_LuckWheel.getOriginalDimension().x + ((CALVILIO_GameView.But_HS_LuckWheel.getOriginalDimension().width)*0.5f)),(CALVILIO_GameView.But_HS_LuckWheel.getOriginalDimension().y + ((CALVILIO_GameView.But_HS_LuckWheel.getOriginalDimension().height)*0.5f)), 0);
			Vector3 vpMid = new Vector3((Screen.width*0.35f),(Screen.height*0.75f),-20);
			
			// Sizes grow to 3.5 times the start size at the mid point, then shrink to a quarter at
			// the end. For example, a start of 40 gives 140 at the mid point and 10 at the end.
			float startLuckyWheelWidth = CALVILIO_UIcommonFunc.ScaleX(40f);
			float MidLuckyWheelWidth = startLuckyWheelWidth + (startLuckyWheelWidth*2.5f) ;
			float lastLuckyWheelWidth = startLuckyWheelWidth - (startLuckyWheelWidth*0.75f);
			
			float startLuckyWheelHeight = CALVILIO_UIcommonFunc.ScaleY(40f);
			float MidLuckyWheelHeight = startLuckyWheelHeight + (startLuckyWheelHeight*2.5f);
			float lastLuckyWheelHeight = startLuckyWheelHeight - (startLuckyWheelHeight*0.75f);
			
			pBezierAnimation.Add(new CALVILIO_BezierAnimation(vpFrom,vpMid,vpTo, 0.0f, 0.3f,startLuckyWheelWidth,startLuckyWheelHeight, MidLuckyWheelWidth,MidLuckyWheelHeight,lastLuckyWheelWidth,lastLuckyWheelHeight, CALVILIO_GameView.pCalvilio_Textures.GetTexture(CALVILIO_Constants._luckyWheel),true));
			
			// The adding animation flag is left untouched while an in-app alert is open, and the
			// else branch clears it. nBezierAnimUIelementCount is refreshed on both paths.
			if(CALVILIO_GameView.bInappAlert == false)
			{
				CALVILIO_GameView.bLuckywheelAddingAnimEnabled = true;
			}
		}
		else
		{
			CALVILIO_GameView.bLuckywheelAddingAnimEnabled = false;
		}
		nBezierAnimUIelementCount = pBezierAnimation.Count;
	}
	
	/// <summary>
	/// Counts down to the next free spin from the elapsed time since the last stamp. Each part is a
	/// full unit minus the elapsed remainder, using fractional division. For example, 3661 elapsed
	/// seconds give seconds 60-1=59, minutes 60-1.017=58.98, floored to 58, and hours
	/// 24-1.017=22.98, floored to 22, which shows "22 : 58 : 59".
	/// </summary>
	public string getRemainingTimeFr_Spin_Adding()
	{
		double hour = 24;
		double minutes = 60;
		double sec = 60;
		
		float seconds = (float)(sec - (CALVILIO_GameView.currentTimeSecs() - fLuckyWheel_Spin_AddedTime) % 60);
		float minute = (float)(minutes - (CALVILIO_GameView.currentTimeSecs() - fLuckyWheel_Spin_AddedTime) / 60 % 60);
		float hours = (float)(hour - (CALVILIO_GameView.currentTimeSecs() - fLuckyWheel_Spin_AddedTime) / 3600 % 24);
		
		// A remainder of exactly zero yields 24, 60 or 60, and these checks show it as 00 instead.
		if(hours == 24)
		{
			hours = 00;
		}
		if(minute == 60)
		{
			minute = 00;
		}
		if(seconds == 60)
		{
			seconds = 00;
		}
		
		// Polling this countdown also triggers the daily grant once a full day has passed.
		if(CALVILIO_GameView.currentTimeSecs() - fLuckyWheel_Spin_AddedTime  >= CALVILIO_Constants.secsInADay_86400 )// ready to add the count.
		{
			bCanAdd_Spin();
		}
		
		// When all three parts floor to zero, the fixed string "24:00:00" is shown. It has no
		// spaces, unlike the padded " : " format below.
		if(Mathf.Floor(hours) <= 0 && Mathf.Floor(minute) <= 0 && Mathf.Floor(seconds) <= 0)
		{
			return "24:00:00";
		}
		
		return (string.Format("{00:00}", Mathf.Floor(hours))).ToString()+ " : "+((string.Format("{00:00}", Mathf.Floor(minute)))).ToString() +" : "+ ((string.Format("{00:00}", Mathf.Floor(seconds)))).ToString();
	}
	#endregion
	
	#region __DAILY_CHALLENGE__
	/// <summary>
	/// If the gate passes, the list is rebuilt from scratch, saved entries are loaded, and then a
	/// new one may be appended. Loading must come first, because canAdd_DailyChallenge reads the
	/// last entry's nDay.
	/// </summary>
	public bool bCanPlayDailyChallenges ()
	{
		bool playDailyChallenge = false;
		if(bCan_DC_Play())
		{
			pCALVILIO_DailyChallenge = new List<CALVILIO_DailyChallengeDatas>();
			retrive_DailyChallenge_Details();
			canAdd_DailyChallenge ();
			playDailyChallenge = true;
		}
		else
		{
			playDailyChallenge = false;
		}
		return playDailyChallenge;
	}
	
	/// <summary>
	/// Passes when the unlocked level is above 10, or above 5 with nChaseNewBadge equal to 1. For
	/// example, level 7 passes with the badge flag and fails without it.
	/// </summary>
	public bool bCan_DC_Play()
	{
		bool bCanPlay = false;
		if ((CALVILIO_GameView.pMapObj.getUnlockedLevel() > 10) || (CALVILIO_GameView.pMapObj.getUnlockedLevel() > 5 && nChaseNewBadge == 1))
		{			
			bCanPlay = true;
		}
		return bCanPlay;
	}
	
	/// <summary>
	/// Each entry is written as JSON followed by '~', so a non-empty list always ends with a
	/// separator. The loader relies on this.
	/// </summary>
	public void save_DailyChallenge_Details()
	{
		string pData = string.Empty;
		for(int i = 0; i < pCALVILIO_DailyChallenge.Count ; i++) 
		{
			string jsonNestData = JsonUtility.ToJson (pCALVILIO_DailyChallenge[i]);
			pData = pData + jsonNestData + "~";
		}
		PlayerPrefs.SetString(CALVILIO_Constants.playerPref_DailyChallengeDatas_New, pData);
		PlayerPrefs.Save ();
	}
	
	/// <summary>
	/// Reads the '~'-joined string written by save_DailyChallenge_Details.
	/// </summary>
	private void retrive_DailyChallenge_Details()
	{
		string retData = PlayerPrefs.GetString(CALVILIO_Constants.playerPref_DailyChallengeDatas_New);
		
		// The literal text "null" means nothing is stored. A first challenge is then generated at
		// the current list length, which select_DailyChallengeData adds and saves itself.
		if(retData == "null")//No Daily Challenge Data.
		{
			select_DailyChallengeData(pCALVILIO_DailyChallenge.Count);
		}
		else
		{
			string[] separatingChars = { "~" };
			string[] words = retData.Split(separatingChars, StringSplitOptions.None);
			
			// The last split piece is skipped because it is the empty text after the trailing '~'.
			// For example, "A~B~" splits into A, B and an empty piece, and two entries are loaded.
			for(int cnt = 0; cnt < words.Length - 1; cnt++)
			{
				pCALVILIO_DailyChallenge.Add(JsonUtility.FromJson<CALVILIO_DailyChallengeDatas>(words[cnt]));
			}
		}
		// The displayed count is always one more than the number of entries held.
		CALVILIO_GameView.nDailyChallengeCount = pCALVILIO_DailyChallenge.Count + 1;
	}
	
	/// <summary>
	/// Reloads the stamp from preferences, falling back to the field, and computes the elapsed
	/// seconds.
	/// </summary>
	public void canAdd_DailyChallenge ()
	{
		fDaily_Challenge_AddedTime = CALVILIO_Preference.getInstance()._Get<double> (CALVILIO_Constants.playerPref_DailyChallenge_LastAddedTime, fDaily_Challenge_AddedTime);
		double totalHour = CALVILIO_GameView.currentTimeSecs() - fDaily_Challenge_AddedTime;
		
		// A challenge is added only when more than one full interval has passed.
		if(totalHour > dailyChallenge_Interval)
		{
			//calculate days passed.
			int diffDays = (int)totalHour/dailyChallenge_Interval;
			if(pCALVILIO_DailyChallenge.Count != 0)
			{
				diffDays = diffDays + pCALVILIO_DailyChallenge[pCALVILIO_DailyChallenge.Count-1].nDay;
			}
			else
			{
				// An empty list always starts at day 1.
				diffDays = 1;
			}
			select_DailyChallengeData(pCALVILIO_DailyChallenge.Count,diffDays);
			
		}
	}
	
	/// <summary>
	/// Same countdown arithmetic as the lucky wheel, but measured from the daily challenge stamp.
	/// The displayed cycle is fixed at 24 hours whatever dailyChallenge_Interval is.
	/// </summary>
	public string getRemainingTimeFor_DailyChallenge()
	{
		double hour = 24;
		double minutes = 60;
		double sec = 60;
		
		float seconds = (float)(sec - (CALVILIO_GameView.currentTimeSecs() - fDaily_Challenge_AddedTime) % 60);
		float minute = (float)(minutes - (CALVILIO_GameView.currentTimeSecs() - fDaily_Challenge_AddedTime) / 60 % 60);
		float hours = (float)(hour - (CALVILIO_GameView.currentTimeSecs() - fDaily_Challenge_AddedTime) / 3600 % 24);
		
		if(hours == 24)
		{
			hours = 00;
		}
		if(minute == 60)
		{
			minute = 00;
		}
		if(seconds == 60)
		{
			seconds = 00;
		}
		double totalHour = CALVILIO_GameView.currentTimeSecs() - fDaily_Challenge_AddedTime;
		// Uses a strict "greater than", whereas the spin check uses "greater or equal". Polling
		// this countdown is what appends the next challenge once the interval passes.
		if(totalHour > dailyChallenge_Interval)
		{
			canAdd_DailyChallenge();
		}
		
		if(Mathf.Floor(hours) <= 0 && Mathf.Floor(minute) <= 0 && Mathf.Floor(seconds) <= 0)
		{
			return "24:00:00";
		}
		
		return (string.Format("{00:00}", Mathf.Floor(hours))).ToString()+ " : "+((string.Format("{00:00}", Mathf.Floor(minute)))).ToString() +" : "+ ((string.Format("{00:00}", Mathf.Floor(seconds)))).ToString();
	}
	
	/// <summary>
	/// Each object is written as JSON in ASCII bytes with a NUL terminator, and the pieces are
	/// joined into one buffer. The buffer is encrypted and inserted or updated under the (_levelID,
	/// _Type) key, the same key space that Save_DailyChallenge_LevelData uses.
	/// </summary>
	private void Save_DailyChallenge_ObjPlacedInfo (int _levelID, int _Type, List<CALVILIO_ObjInfo> pObjInfo)
	{
		List<string> listOfJSON = new List<string> ();
		for (int ii = 0; ii < pObjInfo.Count; ii++) {
			string json = JsonUtility.ToJson (pObjInfo.ElementAt (ii));
			listOfJSON.Add (json);
		}
		
		//Convert list of json object to bytes.
		byte[] data = listOfJSON.SelectMany (s => Encoding.ASCII.GetBytes (s + '\0')).ToArray ();
		
		if (pSaveDC_Datas.isAlreadyPresent (_levelID, _Type) == false) {
			pSaveDC_Datas.insertTableInfo (_levelID, _Type, CALVILIO_EncodeDecode.encrypt (data));
		} else {
			pSaveDC_Datas.updateTableInfo (_levelID, _Type, CALVILIO_EncodeDecode.encrypt (data));
		}
	}
	
	/// <summary>
	/// Returns null when no row exists for the key. Otherwise it splits the bytes returned by
	/// getTableData at each NUL.
	/// </summary>
	private List<CALVILIO_ObjInfo> retrive_Saved_DailyChallenge_ObjPlacedInfos (int _levelID, int _Type)
	{
		byte[] byteOfJSON = pSaveDC_Datas.getTableData (_levelID, _Type);
		
		if (byteOfJSON == null)
			return null;
		
		//Convert byte to string using null keyword.
		List<string> listOfJSON = new List<string> ();
		
		// Scans from i to the next zero byte, copies that run as one string, then advances i by
		// its length. The loop's own i++ then steps over the terminator. For example, "ab\0c\0"
		// yields "ab" from 0 to 2 and "c" from 3 to 4. Every string is expected to end with a NUL,
		// as the save method writes it.
		for (int i = 0; i < byteOfJSON.Length; i++) {
			int idx = i;
			
			while (byteOfJSON [idx] != 0) {
				idx++;
			}
			
			int len = idx - i;
			byte[] bytesOfString = new byte[len];
			Array.Copy (byteOfJSON, i, bytesOfString, 0, len);
			
			listOfJSON.Add (Encoding.ASCII.GetString (bytesOfString));
			
			i += len;
		}
		
		//Convert list of json object to structure.
		List<CALVILIO_ObjInfo> objectToreturn = new List<CALVILIO_ObjInfo> ();
		
		for (int ii = 0; ii < listOfJSON.Count; ii++) {
			objectToreturn.Add (JsonUtility.FromJson<CALVILIO_ObjInfo> (listOfJSON.ElementAt (ii)));
		}
		return objectToreturn;
	}
	
	/// <summary>
	/// For SPIN_WHEEL missions, the array data is turned into string form before serialising.
	/// retrive_Saved_DailyChallenge_LevelData reverses this with GetArrayFromString. The mission is
	/// encoded as UTF-8, unlike the ASCII object list.
	/// </summary>
	private void Save_DailyChallenge_LevelData (int _levelID, int _Type, CALVILIO_Missions pMission)
	{
		if (pMission.nMissionType == (int)GameType.SPIN_WHEEL) {//SPIN_WHEEL
			pCALVILIO_LevGenerator.ConvertArrayToString (ref pMission);
		}
		
		byte[] _data = Encoding.UTF8.GetBytes (JsonUtility.ToJson (pMission));
		
		if (pSaveDC_Datas.isAlreadyPresent (_levelID, _Type) == false) {
			pSaveDC_Datas.insertTableInfo (_levelID, _Type, CALVILIO_EncodeDecode.encrypt (_data));
		} else {
			pSaveDC_Datas.updateTableInfo (_levelID, _Type, CALVILIO_EncodeDecode.encrypt (_data));
		}
	}
	
	/// <summary>
	/// Returns null when no row exists for the key. Otherwise it decodes the stored bytes as UTF-8
	/// JSON into a mission.
	/// </summary>
	private CALVILIO_Missions retrive_Saved_DailyChallenge_LevelData (int _levelID, int _Type)
	{
		byte[] pByteData = pSaveDC_Datas.getTableData (_levelID, _Type);
		
		if (pByteData == null)
			return null;
		
		CALVILIO_Missions pMissionToReturn = JsonUtility.FromJson<CALVILIO_Missions> (Encoding.UTF8.GetString (pByteData));
		
		if (pMissionToReturn.nMissionType == (int)GameType.SPIN_WHEEL) {//SPIN_WHEEL
			pCALVILIO_LevGenerator.GetArrayFromString (ref pMissionToReturn);
		}
		
		return pMissionToReturn;
	}
	
	private void select_DailyChallengeData(int index, int days = 1)
	{
		// The predefined table supplies the mission type and inner type for rows it covers, but
		// only while the prefill flag is 1. Otherwise a weighted random index v from 0 to 29 is
		// split into type v / 5 and inner type v % 5. For example, v = 17 gives type 3 and inner
		// type 2.
		if ((index < nPreDefinedLevelInfo_DailyChallenge.GetLength (0)) && (nDailyChallenge_PrefillLevSel == 1)) {
			pMissionData = pCALVILIO_LevGenerator.LevelGenerationDatas_DailyChallenge (index, nPreDefinedLevelInfo_DailyChallenge [index, 0], nPreDefinedLevelInfo_DailyChallenge [index, 1]);
		} else {
			int _PickOneFromEach = DailyChallenge_ModeSelection ();
			int nMissionType = (_PickOneFromEach / 5) % 6;
			int nMissionInnerType = _PickOneFromEach % 5;
			pMissionData = pCALVILIO_LevGenerator.LevelGenerationDatas_DailyChallenge (index, nMissionType, nMissionInnerType);	
		}
		
		// The start path and direction come from the mission's zone.
		pCalvilioZoneData = selectStartPathInfo (pMissionData.nZoneID);
		pMissionData.nStartPathID = pCalvilioZoneData.nPathID;
		pMissionData.bTravRev = pCalvilioZoneData.bIsReverse;
		// The start point is 2 steps from the path start, or pointCount - 3 when travelling in
		// reverse. Bring-back missions start 7 steps in, or at pointCount - 7.
		if( pMissionData.nMissionType != (int)GameType.BRING_BACK) {
			if (pCalvilioZoneData.bIsReverse) {
				pMissionData.nStartPointID = PlayerObj.pointCount [pCalvilioZoneData.nPathID] - 3;
				
			} else {
				pMissionData.nStartPointID = 2;
				
			}
		} else {
			if (pCalvilioZoneData.bIsReverse) {
				pMissionData.nStartPointID = PlayerObj.pointCount [pCalvilioZoneData.nPathID] - 7;
				
			} else {
				pMissionData.nStartPointID = 7;
				
			}
		}
		// A fresh challenge has no retries and a star count of -1.
		pMissionData.nRetryCount = 0;
		pMissionData.nLevelStarCount = -1;
		// The speed factor follows the unlocked level but never goes below 0.9.
		pMissionData.spdFactor = Mission_Spd_Adjustments(CALVILIO_GameView.pMapObj.getUnlockedLevel());
		if(pMissionData.spdFactor<0.9f)
		{
			pMissionData.spdFactor = 0.9f;
		}
		
		// The mission is saved with type 1 under the list index before the entry is appended, so
		// the index matches the entry's position.
		Save_DailyChallenge_LevelData (index, 1, pMissionData);
		switch (pMissionData.nMissionType) {
		case (int)GameType.COLLECT_OBJECTS_ABOVE:
			CALVILIO_GameView.MissionInfo = CALVILIO_Constants.CollectObjects;
			break;
		case (int)GameType.COLLECT_OBJECTS_BELOW:
			CALVILIO_GameView.MissionInfo = CALVILIO_Constants.CollectBelowObjects;
			break;
		case (int)GameType.BRING_BACK:
			// The bring-back text is the translated name of the BringBackItems enum member at
			// nBringBackItemInnerType.
			CALVILIO_GameView.MissionInfo = pCalvilioTranslator.getString (System.Enum.GetNames (typeof(BringBackItems)).GetValue (pMissionData.nBringBackItemInnerType).ToString ());
			break;
		case (int)GameType.CATCH:
			switch (pMissionData.nCatchingInnerItemType) {
			case 0:
				// Placeholder text ("999", "99" or "2") in the template is replaced with the
				// mission's target count.
				CALVILIO_GameView.MissionInfo = CALVILIO_GameView.ReplaceWord (pCalvilioTranslator.getString ("CatchRobInSec"),"999",pMissionData.nTargetCount.ToString());
				break;
			case 1:
				CALVILIO_GameView.MissionInfo = CALVILIO_GameView.ReplaceWord (pCalvilioTranslator.getString ("CatchRobInMts"),"999",pMissionData.nTargetCount.ToString());
				break;
			case 2:
				CALVILIO_GameView.MissionInfo = CALVILIO_Constants.CatchRobber;
				break;
			}
			break;
		case (int)GameType.USE_SKILLS:
			switch (pMissionData.nChallengesInnerItemType) {
			case 2:
				CALVILIO_GameView.MissionInfo = CALVILIO_GameView.ReplaceWord(CALVILIO_Constants.JumpHurdles,"99",pMissionData.nTargetCount.ToString());
				break;
			case 3:
				CALVILIO_GameView.MissionInfo = CALVILIO_GameView.ReplaceWord(CALVILIO_Constants.SlideObstacles,"99",pMissionData.nTargetCount.ToString());
				break;
			case 0:
				CALVILIO_GameView.MissionInfo = CALVILIO_GameView.ReplaceWord(CALVILIO_Constants.KickBall,"2",pMissionData.nTargetCount.ToString());
				break;
			case 1:
				CALVILIO_GameView.MissionInfo = CALVILIO_GameView.ReplaceWord(CALVILIO_Constants.ThrowBottle,"2",pMissionData.nTargetCount.ToString());
				break;
			}
			break;
		case (int)GameType.FIND_WORD:
			CALVILIO_GameView.MissionInfo = CALVILIO_Constants.FindWord;
			break;
		}
		
		int nRewardCount = 1;
		int nRewardChance = 1;
		
		// A roll from 0 to 99 picks the prize: coins for values below 40 (40%), a life for 40 to
		// 69 (30%), and a golden badge for the rest (30%). A second roll picks the amount: 35%
		// small, 50% medium, 15% large. For example, rolls of 55 then 90 give 3 lives.
		int nChance = UnityEngine.Random.Range(0, 100); //Pick a random.
		
		if(nChance < 40)//Can be Coin - 40%.
		{
			nRewardChance = UnityEngine.Random.Range(0, 100);
			
			if(nRewardChance < 35)// 35%.
			{
				nRewardCount = 500;
			}
			else if((nRewardChance < 85))//(100-35)) -- 50%
			{
				nRewardCount = 1000;
			}
			else//Above (2)
			{
				nRewardCount = 2000;
			}
			// Each branch appends the entry with the day computed by the caller. The day is 1 when
			// the caller passes no day.
			pCALVILIO_DailyChallenge.Add (new CALVILIO_DailyChallengeDatas (days, CALVILIO_GameView.MissionInfo, (int)Prize.COINS, nRewardCount));
		}
		else if(nChance < 70)//Can be Life - 30%.
		{
			nRewardChance = UnityEngine.Random.Range(0, 100);
			
			if(nRewardChance < 35)// 35%.
			{
				nRewardCount = 1;
			}
			else if((nRewardChance < 85))//(100-35)) -- 50%
			{
				nRewardCount = 2;
			}
			else//Above (2)
			{
				nRewardCount = 3;
			}
			pCALVILIO_DailyChallenge.Add (new CALVILIO_DailyChallengeDatas (days, CALVILIO_GameView.MissionInfo, (int)Prize.LIFE, nRewardCount));
		}
		else
		{
			nRewardChance = UnityEngine.Random.Range(0, 100);
			
			if(nRewardChance < 35)// 35%.
			{
				nRewardCount = 2;
			}
			else if((nRewardChance < 85))//(100-35)) -- 50%
			{
				nRewardCount = 3;
			}
			else//Above (2)
			{
				nRewardCount = 5;
			}
			pCALVILIO_DailyChallenge.Add (new CALVILIO_DailyChallengeDatas (days, CALVILIO_GameView.MissionInfo, (int)Prize.GOLDEN_BADGE, nRewardCount));
		}
		
		// The list is persisted before the new last-added time is stamped, and the displayed count
		// is refreshed as entries plus one.
		save_DailyChallenge_Details();
		
		CALVILIO_Preference.getInstance()._Set<double> (CALVILIO_Constants.playerPref_DailyChallenge_LastAddedTime, CALVILIO_GameView.currentTimeSecs());
		CALVILIO_GameView.nDailyChallengeCount = pCALVILIO_DailyChallenge.Count + 1;
	}
	
	/// <summary>
	/// Picks an index into 30 weights whose total is 3975. The random value is taken modulo 3975,
	/// giving 0 to 3974, so the cumulative walk always stops on some index. For example, a value of
	/// 300 passes totals 100, 175, 225 and 275, then stops at index 4, where the total reaches 375.
	/// </summary>
	private int DailyChallenge_ModeSelection()
	{
		int[] nPossibilityArray = new int[]
		{
			100,75,50,50,
			100,200,
			250,150,
			175,250,
			225,125,250,
			150,150,100,125,
			150,200,200,
			75,100,
			125,150, 150, 25, 
			50,50,100, 75
		};
		
		int perCentage = 0;
		System.Random random = new System.Random();
		int RndRandomNumber = UnityEngine.Random.Range(0, nPossibilityArray.Length);
		int EnumValue = (random.Next() % 89 + random.Next() % 991 + random.Next() % 9967) % 3975; 
		for(int i = 0; i < nPossibilityArray.Length; i++)
		{		
			perCentage += nPossibilityArray[i];
			
			if(perCentage >= EnumValue)
			{
				RndRandomNumber = i;
				break;
			}
		}
		return RndRandomNumber;
	}
	
	/// <summary>
	/// Japanese text uses a fixed scaled size of 25. Other languages fit each string to its box:
	/// swipe and tap prompts between scaled sizes 10 and 25, and alerts in rect_AlertSize between
	/// 22 and 30.
	/// </summary>
	private void FontSizeDeclaration()
	{
		if(CALVILIO_GameView.bIsJapanese)
		{
			CALVILIO_GameView.nsizeSwipeUp = (int)CALVILIO_UIcommonFunc.ScaleX(25f);
			CALVILIO_GameView.nsizeSwipeDown = (int)CALVILIO_UIcommonFunc.ScaleX(25f);
			CALVILIO_GameView.nsizeSwipeRight = (int)CALVILIO_UIcommonFunc.ScaleX (25f);
			CALVILIO_GameView.nsizeSwipeLeft = (int)CALVILIO_UIcommonFunc.ScaleX(25f);
			CALVILIO_GameView.nsizeDemoTap = (int)CALVILIO_UIcommonFunc.ScaleX (25f);
			CALVILIO_GameView.nSizeOutOfEnergy = (int)CALVILIO_UIcommonFunc.ScaleX (25f);
			CALVILIO_GameView.nSizeTimeUp = (int)CALVILIO_UIcommonFunc.ScaleX (25f);
			CALVILIO_GameView.nSizeDistanceExceeded = (int)CALVILIO_UIcommonFunc.ScaleX (25f);
		}
		else
		{
			CALVILIO_GameView.nsizeSwipeUp = (int)CALVILIO_GameView.CalculateFontSize(new Rect(CALVILIO_UIcommonFunc.ScaleX(5f),CALVILIO_UIcommonFunc.ScaleY(50f),CALVILIO_UIcommonFunc.ScaleX(310f),CALVILIO_UIcommonFunc.ScaleY(100f)),0.5f,CALVILIO_Constants.SwipeUp,(int)CALVILIO_UIcommonFunc.ScaleX(10f),(int)CALVILIO_UIcommonFunc.ScaleX(25f),0.02f);
			CALVILIO_GameView.nsizeSwipeDown = (int)CALVILIO_GameView.CalculateFontSize(new Rect(CALVILIO_UIcommonFunc.ScaleX(5f),CALVILIO_UIcommonFunc.ScaleY(50f),CALVILIO_UIcommonFunc.ScaleX(310f),CALVILIO_UIcommonFunc.ScaleY(100f)),0.5f,CALVILIO_Constants.SwipeDown,(int)CALVILIO_UIcommonFunc.ScaleX(10f),(int)CALVILIO_UIcommonFunc.ScaleX(25f),0.02f);
			CALVILIO_GameView.nsizeSwipeRight = (int)CALVILIO_GameView.CalculateFontSize(new Rect(CALVILIO_UIcommonFunc.ScaleX(5f),CALVILIO_UIcommonFunc.ScaleY(50f),CALVILIO_UIcommonFunc.ScaleX(310f),CALVILIO_UIcommonFunc.ScaleY(100f)),0.5f,CALVILIO_Constants.SwipeRight,(int)CALVILIO_UIcommonFunc.ScaleX(10f),(int)CALVILIO_UIcommonFunc.ScaleX(25f),0.02f);
			CALVILIO_GameView.nsizeSwipeLeft = (int)CALVILIO_GameView.CalculateFontSize(new Rect(CALVILIO_UIcommonFunc.ScaleX(5f),CALVILIO_UIcommonFunc.ScaleY(50f),CALVILIO_UIcommonFunc.ScaleX(310f),CALVILIO_UIcommonFunc.ScaleY(100f)),0.5f,CALVILIO_Constants.SwipeLeft,(int)CALVILIO_UIcommonFunc.ScaleX(10f),(int)CALVILIO_UIcommonFunc.ScaleX(25f),0.02f);
			CALVILIO_GameView.nsizeDemoTap = (int)CALVILIO_GameView.CalculateFontSize(new Rect(CALVILIO_UIcommonFunc.ScaleX(5f),CALVILIO_UIcommonFunc.ScaleY(50f),CALVILIO_UIcommonFunc.ScaleX(310f),CALVILIO_UIcommonFunc.ScaleY(100f)),0.5f,CALVILIO_Constants.DemoTap,(int)CALVILIO_UIcommonFunc.ScaleX(10f),(int)CALVILIO_UIcommonFunc.ScaleX(25f),0.02f);
			CALVILIO_GameView.nSizeOutOfEnergy = (int)CALVILIO_GameView.CalculateFontSize(CALVILIO_GameView.rect_AlertSize,0.5f,CALVILIO_Constants.OutOfEnergy,(int)CALVILIO_UIcommonFunc.ScaleX(22f),(int)CALVILIO_UIcommonFunc.ScaleX(30f),0.02f);
			CALVILIO_GameView.nSizeTimeUp = (int)CALVILIO_GameView.CalculateFontSize(CALVILIO_GameView.rect_AlertSize,0.5f,CALVILIO_Constants.TimeUp,(int)CALVILIO_UIcommonFunc.ScaleX(22f),(int)CALVILIO_UIcommonFunc.ScaleX(30f),0.02f);
			CALVILIO_GameView.nSizeDistanceExceeded = (int)CALVILIO_GameView.CalculateFontSize(CALVILIO_GameView.rect_AlertSize,0.5f,CALVILIO_Constants.DistanceExceed,(int)CALVILIO_UIcommonFunc.ScaleX(22f),(int)CALVILIO_UIcommonFunc.ScaleX(30f),0.02f);
		}
		
		//Game ShareLife
		if(CALVILIO_GameView.canwhatsappShare == true)
		{
			CALVILIO_Constants.whatsAppText = CALVILIO_Constants.Get1Life;
		}
		else if(CALVILIO_GameView.isPendingwhatsappShare == 1)
		{
			CALVILIO_Constants.whatsAppText = CALVILIO_Constants.Processing;
		}
		else
		{
			CALVILIO_Constants.whatsAppText = CALVILIO_Constants.LifeAdded;
		}

		if(CALVILIO_GameView.canfbShare == true)
		{
			CALVILIO_Constants.fbText = CALVILIO_Constants.Get1Life;
		}
		else if(CALVILIO_GameView.isPendingfbShare == 1)
		{
			CALVILIO_Constants.fbText = CALVILIO_Constants.Processing;
		}
		else
		{
			CALVILIO_Constants.fbText = CALVILIO_Constants.LifeAdded;
		}

		if(CALVILIO_GameView.cantwitterShare == true)
		{
			CALVILIO_Constants.twitterText = CALVILIO_Constants.Get1Life;
		}
		else if(CALVILIO_GameView.isPendingtwitterShare == 1)
		{
			CALVILIO_Constants.twitterText = CALVILIO_Constants.Processing;
		}
		else
		{
			CALVILIO_Constants.twitterText = CALVILIO_Constants.LifeAdded;
		}

		if(CALVILIO_GameView.canmailShare == true)
		{
			CALVILIO_Constants.mailText = CALVILIO_Constants.Get1Life;
		}
		else if(CALVILIO_GameView.isPendingmailShare == 1)
		{
			CALVILIO_Constants.mailText = CALVILIO_Constants.Processing;
		}
		else
		{
			CALVILIO_Constants.mailText = CALVILIO_Constants.LifeAdded;
		}

		if(CALVILIO_GameView.cansmsShare == true)
		{
			CALVILIO_Constants.smsText = CALVILIO_Constants.Get1Life;
		}
		else if(CALVILIO_GameView.isPendingsmsShare == 1)
		{
			CALVILIO_Constants.smsText = CALVILIO_Constants.Processing;
		}
		else
		{
			CALVILIO_Constants.smsText = CALVILIO_Constants.LifeAdded;
		}
	}

	
	/// <summary>
	/// A one-time migration. It returns at once if the marker key exists, or if there is no old
	/// data to copy.
	/// </summary>
	private void Copy_v111_DailyChallengeDatas()
	{
		if(CALVILIO_Preference.getInstance()._isKey_AlreadyPresent(CALVILIO_Constants.playerPref_DailyChallengeDatas_v111))
		{
			return;
		}
		if(!CALVILIO_Preference.getInstance()._isKey_AlreadyPresent(CALVILIO_Constants.playerPref_DailyChallengeDatas))
		{
			return;
		}
		// The marker is set before validation, so the migration never runs twice, even if the data
		// below fails to parse.
		CALVILIO_Preference.getInstance()._Set<int>(CALVILIO_Constants.playerPref_DailyChallengeDatas_v111, 1);
		PlayerPrefs.SetString(CALVILIO_Constants.playerPref_DailyChallengeDatas_New, CALVILIO_Preference.getInstance()._Get<string>(CALVILIO_Constants.playerPref_DailyChallengeDatas,string.Empty));

	
		string retData = PlayerPrefs.GetString(CALVILIO_Constants.playerPref_DailyChallengeDatas_New);
		
		string[] separatingChars = { "~" };
		string[] words = retData.Split(separatingChars, StringSplitOptions.None);
		
		// Each copied entry is parsed only as a check, and the parsed objects are discarded. Any
		// exception deletes the copied list and its last-added time, so the next load starts a
		// fresh challenge list.
		try
		{
			for(int cnt = 0; cnt < words.Length - 1; cnt++)
			{
				CALVILIO_DailyChallengeDatas pITG_DC = JsonUtility.FromJson<CALVILIO_DailyChallengeDatas>(words[cnt]);
			}
		}
		catch(Exception)
		{
			PlayerPrefs.DeleteKey(CALVILIO_Constants.playerPref_DailyChallengeDatas_New);
			PlayerPrefs.DeleteKey(CALVILIO_Constants.playerPref_DailyChallenge_LastAddedTime);
		}
	}
	#endregion
}
