/*
 * Sets up the hero controller when the scene starts, holds the level tables used for missions and
 * daily challenges, and includes two editor-side helpers that build a random level list and write
 * it to text files under Assets/Resources/Info. Start creates the helper objects, loads saved,
 * purchase and zone data, and sets the flags that the rest of the partial class reads. The
 * post_Analytics_* methods each send the same event to Unity Analytics and to Firebase Analytics,
 * and each returns at once when bAnalyticsDisabled is set. The file also builds and places the
 * hero and AI shadow projectors, and creates the magnet and smoke objects that splPower_Hide later
 * hides again.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.IO;
using Firebase.Analytics;
using UnityEngine.Analytics;

public partial class CALVILIO_Hero : MonoBehaviour , CALVILIO_PurchaseFlowListner
{
    void Start()
	{
        // The three coin textures are loaded once from Resources here, so later coin-texture
        // switches can reuse them without loading again.
        CoinYellow = (Texture)Resources.Load(CALVILIO_Constants.Path_ObjTextures + "Coin", typeof(Texture));
        CoinOrange_2X = (Texture)Resources.Load(CALVILIO_Constants.Path_ObjTextures + "Coin_2x", typeof(Texture));
        CoinBlue_3X = (Texture)Resources.Load(CALVILIO_Constants.Path_ObjTextures + "Coin_3x", typeof(Texture));

        // The FPS timer starts at the current scene time, so the first measured interval starts
        // here rather than at zero.
        fLastFPSTick = Time.time;
		PlayerObj = new CALVILIO_PathInfo();
		AccObj = new CALVILIO_AcceleroMeter();
		TchObj = new CALVILIO_TouchHandler();
		fileDatas = new CALVILIO_FileReading();
		// The life calculator takes its PlayerPrefs keys for the life count and the last-added
		// time, so it reads and writes state that persists between sessions.
		pCalviLio_LifeCalc = new CALVILIO_LifeCalc(12, 10f, CALVILIO_Constants.playerPref_currentLifeCount, CALVILIO_Constants.playerPref_LifeLastAddedTime);
		pCALVILIO_LevGenerator = new CALVILIO_LevelGenerator();
		pCalvilioSavelevelData = new CALVILIO_saveLevelData();
		pSaveDC_Datas = new CALVILIO_SaveDailyChallengesDatas();
		pMissionData = new CALVILIO_Missions();

		// Street references are loaded before the static object details are read at the PlayerObj
		// call further down.
		PlayerObj.Load_StreetReferences();

		loadPredefinedMissionLevelInfo();

		// The camera controller is looked up on the object tagged MainCamera; if that object or
		// component is missing, the _Start call below throws.
		pCalvilioCamControl = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<CALVILIO_CamControl> ();
		MultiLanguageDataSel ();

		// _Start runs only after the language data is selected by the line above.
		pCalvilioCamControl._Start ();

		_MainCam = GameObject.FindGameObjectWithTag ("MainCamera");
		_LuckywheelCam = GameObject.Find ("Luckywheel");
		pLegrangeInterPolation_Hero = new CALVILIO_LagrangeInterPolation ();
		// Hero and AI each get their own interpolator filled with a fixed table of twelve values,
		// so changing one curve does not affect the other.
		pLegrangeInterPolation_Hero.addReferenceValues (new float[]{ 0.1f, 0.95f, 0.08f, 0.8f, 0.06f, 0.5f, 0.04f, 0.3f, 0.02f, 0.1f, 0f, 0f});
		pLegrangeInterPolation_AI = new CALVILIO_LagrangeInterPolation ();
		pLegrangeInterPolation_AI.addReferenceValues (new float[]{ 1f, 1f, 0.75f, 0.97f, 0.50f, 0.90f, 0.25f, 0.75f, 0.10f, 0.65f, 0f, 0.60f});

		// Pickable and moving objects, and the special-power objects, are created before hero and
		// saved data are read.
		CALVILIO_ObjPlacing.objInstantiating ();
		CALVILIO_MovingObjPlacing.MovingObjInstantiating ();
		splPowers_Instantiation ();
		PlayerObj.SelectStaticObjectsDetailsFromFile ();

		// AddComponent already returns the new AudioSource; the GetComponent call that follows
		// fetches the same component.
		_AudioSourceGameObject = new GameObject ("AudioSource_1");
		_AudioSourceGameObject.AddComponent<AudioSource> ();
		_AudioSource = _AudioSourceGameObject.GetComponent<AudioSource> ();
		// Only the first audio source loops; the fifth is left with the default non-looping
		// setting.
		_AudioSource.loop = true;

		_AudioSource5GameObject = new GameObject ("AudioSource_5");
		_AudioSource5GameObject.AddComponent<AudioSource> ();
		_AudioSource5 = _AudioSource5GameObject.GetComponent<AudioSource> ();

		Surprise_CharInstantiation ();

		//Hero data selection from playerprefs
		HeroDataSelection ();
		//Hero char Instantiation
		HeroCharInstantiation ();
			
		//AI player data selection from file
		AIPlayerDataSelfrmFile ();
		
		//Zone data selection for showing and creating up pre-level data generation
		Load_ZoneDatas ();

		//Saved datas selection
		getSavedDatas ();

		//In-App integration
		PurchaseItemsDataSelectionFromFile();
		// The purchase item data is read from file just above, before in-app purchasing is
		// initialised.
		INAPP_Init();

		loadAudios();

		//Local notification
		Game_Notification ();

		checkVersionUpdate ();

		bCanAdd_Spin ();

		bStrtButton = false;
		// Multi-touch is turned off here. The touch threshold below uses integer division, so each
		// half only grows in whole steps of the reference size; for a 1080 x 1920 screen it gives
		// 1080/320=3, 3*11/2=16, 1920/480=4, 4*11/2=22, total 38, and a width under 320 adds 0.
		Input.multiTouchEnabled = false;
		//According to the 320 * 480 device width and height, the pixel calculation is performed based on device width and height of the running device

		nPixelFrTouchCalc = Screen.width / 320 * 11 / 2 + Screen.height / 480 * 11 / 2;

		Acceleration = Input.acceleration;
		PlayerObj.fDeviceWidth = Screen.width;
		PlayerObj.fDeviceHeight = Screen.height;

		//Initial Value for AI player index
		nAIPlayerIndex = -1;

		//Pickable objects placement setup
		bFpsBased3dModelUsage_FirstTime = true;

		// Start clears 30 FPS mode, so each launch begins in the normal frame-rate mode.
		b30FpsMode = false;

		//Background music selection asper the zone
		MusicAudioSelector ();
		// The music selector picks the track first; PlayMusicWithFade then runs at once and every
		// 0.2 seconds for as long as this component lives.
		InvokeRepeating ("PlayMusicWithFade", 0f, 0.2f);


		bCanShowAdOnForeGround = true;

		// pGetMissionInfo is bound to getMissionModeInfo, so callers of the delegate get this
		// instance's mission data.
		pGetMissionInfo = this.getMissionModeInfo;

		bDontShowAdOnAppPause = true;

		// The GameStart event is posted before bAnalyticsDisabled is assigned below, so this call
		// sees whatever value the field held beforehand.
		post_Analytics_Screen_Button_Datas ("GameStart", string.Empty, false);
		
		bAutoMaticModefrTesting = false;
		bTestingTeamPurpose = false;

		// From here on analytics are enabled for the session.
		bAnalyticsDisabled = false;

		bFpsTest = false;
		bAIMode = false;
		nLastLoadedLevel = 0;
	}

	/// <summary>
	/// Fills two fixed lookup tables with two columns per row. The mission table's row count (35)
	/// is also the offset that write_GeneratedDatasInfo subtracts.
	/// </summary>
	void loadPredefinedMissionLevelInfo()
	{
		// Rows 0 to 4 hold -1 in both columns. In rows 5 to 34 the first column ranges over 0 to 5
		// and the second over 0 to 4, and each of the 30 possible pairs appears exactly once.
		nPreDefinedMissionLevelInfo = new int[35,2];
		nPreDefinedMissionLevelInfo [0, 0] = -1;
		nPreDefinedMissionLevelInfo [0, 1] = -1;
		nPreDefinedMissionLevelInfo [1, 0] = -1;
		nPreDefinedMissionLevelInfo [1, 1] = -1;
		nPreDefinedMissionLevelInfo [2, 0] = -1;
		nPreDefinedMissionLevelInfo [2, 1] = -1;
		nPreDefinedMissionLevelInfo [3, 0] = -1;
		nPreDefinedMissionLevelInfo [3, 1] = -1;
		nPreDefinedMissionLevelInfo [4, 0] = -1;
		nPreDefinedMissionLevelInfo [4, 1] = -1;

		nPreDefinedMissionLevelInfo [5, 0] = 1;
		nPreDefinedMissionLevelInfo [5, 1] = 0;
		nPreDefinedMissionLevelInfo [6, 0] = 2;
		nPreDefinedMissionLevelInfo [6, 1] = 3;
		nPreDefinedMissionLevelInfo [7, 0] = 1;
		nPreDefinedMissionLevelInfo [7, 1] = 2;
		nPreDefinedMissionLevelInfo [8, 0] = 0;
		nPreDefinedMissionLevelInfo [8, 1] = 2;
		nPreDefinedMissionLevelInfo [9, 0] = 1;
		nPreDefinedMissionLevelInfo [9, 1] = 4;
		nPreDefinedMissionLevelInfo [10, 0] = 3;
		nPreDefinedMissionLevelInfo [10, 1] = 0;
		nPreDefinedMissionLevelInfo [11, 0] = 3;
		nPreDefinedMissionLevelInfo [11, 1] = 1;
		nPreDefinedMissionLevelInfo [12, 0] = 5;
		nPreDefinedMissionLevelInfo [12, 1] = 0;
		nPreDefinedMissionLevelInfo [13, 0] = 4;
		nPreDefinedMissionLevelInfo [13, 1] = 0;
		nPreDefinedMissionLevelInfo [14, 0] = 4;
		nPreDefinedMissionLevelInfo [14, 1] = 1;
		nPreDefinedMissionLevelInfo [15, 0] = 0;
		nPreDefinedMissionLevelInfo [15, 1] = 0;
		nPreDefinedMissionLevelInfo [16, 0] = 2;
		nPreDefinedMissionLevelInfo [16, 1] = 1;
		nPreDefinedMissionLevelInfo [17, 0] = 3;
		nPreDefinedMissionLevelInfo [17, 1] = 2;
		nPreDefinedMissionLevelInfo [18, 0] = 1;
		nPreDefinedMissionLevelInfo [18, 1] = 1;
		nPreDefinedMissionLevelInfo [19, 0] = 5;
		nPreDefinedMissionLevelInfo [19, 1] = 1;
		nPreDefinedMissionLevelInfo [20, 0] = 4;
		nPreDefinedMissionLevelInfo [20, 1] = 2;
		nPreDefinedMissionLevelInfo [21, 0] = 2;
		nPreDefinedMissionLevelInfo [21, 1] = 4;
		nPreDefinedMissionLevelInfo [22, 0] = 0;
		nPreDefinedMissionLevelInfo [22, 1] = 4;
		nPreDefinedMissionLevelInfo [23, 0] = 3;
		nPreDefinedMissionLevelInfo [23, 1] = 3;
		nPreDefinedMissionLevelInfo [24, 0] = 5;
		nPreDefinedMissionLevelInfo [24, 1] = 2;
		nPreDefinedMissionLevelInfo [25, 0] = 2;
		nPreDefinedMissionLevelInfo [25, 1] = 2;
		nPreDefinedMissionLevelInfo [26, 0] = 0;
		nPreDefinedMissionLevelInfo [26, 1] = 1;

		nPreDefinedMissionLevelInfo [27, 0] = 4;
		nPreDefinedMissionLevelInfo [27, 1] = 3;
		nPreDefinedMissionLevelInfo [28, 0] = 5;
		nPreDefinedMissionLevelInfo [28, 1] = 3;
		nPreDefinedMissionLevelInfo [29, 0] = 2;
		nPreDefinedMissionLevelInfo [29, 1] = 0;
		nPreDefinedMissionLevelInfo [30, 0] = 0;
		nPreDefinedMissionLevelInfo [30, 1] = 3;
		nPreDefinedMissionLevelInfo [31, 0] = 4;
		nPreDefinedMissionLevelInfo [31, 1] = 4;
		nPreDefinedMissionLevelInfo [32, 0] = 1;
		nPreDefinedMissionLevelInfo [32, 1] = 3;
		nPreDefinedMissionLevelInfo [33, 0] = 3;
		nPreDefinedMissionLevelInfo [33, 1] = 4;
		nPreDefinedMissionLevelInfo [34, 0] = 5;
		nPreDefinedMissionLevelInfo [34, 1] = 4;

		// The daily challenge table has five rows with the same two-column layout.
		nPreDefinedLevelInfo_DailyChallenge = new int[5,2];
		nPreDefinedLevelInfo_DailyChallenge [0, 0] = 1;
		nPreDefinedLevelInfo_DailyChallenge [0, 1] = 0;
		nPreDefinedLevelInfo_DailyChallenge [1, 0] = 3;
		nPreDefinedLevelInfo_DailyChallenge [1, 1] = 1;
		nPreDefinedLevelInfo_DailyChallenge [2, 0] = 1;
		nPreDefinedLevelInfo_DailyChallenge [2, 1] = 4;
		nPreDefinedLevelInfo_DailyChallenge [3, 0] = 0;
		nPreDefinedLevelInfo_DailyChallenge [3, 1] = 1;
		nPreDefinedLevelInfo_DailyChallenge [4, 0] = 2;
		nPreDefinedLevelInfo_DailyChallenge [4, 1] = 4;
	}

	/// <summary>
	/// Builds a list of 2000 random level indices in the range 0 to 29, rejecting draws that repeat
	/// recent patterns, and writes the list as "{a,b,...}" to a text file. The local array hides
	/// the class member of the same name, so that member is not filled here and the file is the
	/// only output.
	/// </summary>
	void select_LevelGenerationDatas()
	{
		// These 30 weights add up to exactly 3975, the modulus used below, so each draw falls
		// inside one weight's band.
		int[] ZoneDatasCount = new int[30];
		ZoneDatasCount [0] = 100;
		ZoneDatasCount [1] = 75;
		ZoneDatasCount [2] = 50;
		ZoneDatasCount [3] = 50;
		ZoneDatasCount [4] = 100;

		ZoneDatasCount [5] = 200;
		ZoneDatasCount [6] = 250;
		ZoneDatasCount [7] = 150;
		ZoneDatasCount [8] = 175;
		ZoneDatasCount [9] = 250;

		ZoneDatasCount [10] = 225;
		ZoneDatasCount [11] = 125;
		ZoneDatasCount [12] = 250;
		ZoneDatasCount [13] = 150;
		ZoneDatasCount [14] = 150;

		ZoneDatasCount [15] = 100;
		ZoneDatasCount [16] = 125;
		ZoneDatasCount [17] = 150;
		ZoneDatasCount [18] = 200;
		ZoneDatasCount [19] = 200;

		ZoneDatasCount [20] = 75;
		ZoneDatasCount [21] = 100;
		ZoneDatasCount [22] = 125;
		ZoneDatasCount [23] = 150;
		ZoneDatasCount [24] = 150;

		ZoneDatasCount [25] = 25;
		ZoneDatasCount [26] = 50;
		ZoneDatasCount [27] = 50;
		ZoneDatasCount [28] = 100;
		ZoneDatasCount [29] = 75;

		// arrCnt counts accepted entries only; a rejected draw leaves it unchanged and the loop
		// simply draws again.
		int arrCnt = 0;

		int TotalLevelCount = 2000;

		System.Random rnd = new System.Random();

		int[,] GeneratedLevelDatas = new int[TotalLevelCount,3];

		while (arrCnt < TotalLevelCount)
		{
			bool bIsLevelMatch = false;
			int totalDatas = 0;
			// This Unity random value is only a default; the weighted loop below always replaces
			// it, because the draw never exceeds the weight total.
			int nRandLevelDatas = UnityEngine.Random.Range(0,30);

			// Three System.Random values are reduced modulo 89, 991 and 9967, summed, and taken
			// modulo 3975, giving a number from 0 to 3974.
			int PsuedorandNum = (((rnd.Next()) % 89) + (rnd.Next() % (991)) + rnd.Next() % 9967) % (3975);

			// The weights are walked as a running total, and the first index whose total reaches
			// the draw wins. For a draw of 400 the totals are 100, 175, 225, 275, 375, 575, so
			// index 5 is chosen.
			for (int i = 0; i < ZoneDatasCount.Length; ++i)
			{
				totalDatas += ZoneDatasCount [i];
				if (totalDatas >= PsuedorandNum)
				{
					nRandLevelDatas = i;
					break;
				}
			}

			// Index 5 gives zone 5/5 = 1 and type 5%5 = 0; since the index is under 30, the %6
			// never changes the zone.
			int nZone = (nRandLevelDatas / 5) % 6;
			int nType = nRandLevelDatas % 5;
			
			//To avoid the same zone gets appears more than 3 times
			if (arrCnt > (4 - 1))
		{
				// Once more than three entries exist, a draw is rejected if its zone equals the
				// zones of both of the two previous entries, so no zone appears three times in a
				// row.
				int PrevCnt = GeneratedLevelDatas [arrCnt - 1, 0];
				int PrevPrevCnt = GeneratedLevelDatas [arrCnt - 2, 0];
				if ((nZone == PrevCnt) && (nZone == PrevPrevCnt))
				{
					bIsLevelMatch = true;
				}
			}

			//To avoid same type(mission) is present in closer zone
			int startIndx = 0;

			// The backward scan covers at most the last ten accepted entries, or all of them while
			// fewer than eleven exist.
			if (arrCnt > 10)
			{
				startIndx = arrCnt - 10;
			}

			for (int i = arrCnt - 1; i >= startIndx; --i)
		{

				// A draw whose zone and type both match any entry in that window is rejected.
				if ((nZone == GeneratedLevelDatas[i, 0]) && (nType == GeneratedLevelDatas [i, 1]))
			{
					bIsLevelMatch = true;
					break;
				}
			}

			//saving values if it doesn't match previous one
			if (!bIsLevelMatch)
			{
				// Each accepted row stores zone, type and the raw index; only the raw index, in
				// column 2, is written to the file.
				GeneratedLevelDatas [arrCnt, 0] = nZone;
				GeneratedLevelDatas [arrCnt, 1] = nType;
				GeneratedLevelDatas[arrCnt,2] = nRandLevelDatas;
				arrCnt++;
			}
		}

			// The last element is followed by "}" and every other element by ",", giving for
			// example "{5,12,...,3}".
			string sGenratedLevelDatas = "{";

		for (int i = 0; i < GeneratedLevelDatas.GetLength (0); ++i)
		{
			if (i != GeneratedLevelDatas.GetLength(0) - 1)
					sGenratedLevelDatas += GeneratedLevelDatas [i, 2] + ",";
			else
					sGenratedLevelDatas += GeneratedLevelDatas [i, 2] + "}";
		}
		// The relative path resolves against the process working directory, and WriteAllText
		// replaces any existing file.
		File.WriteAllText("Assets/Resources/Info/GeneratedLevels.txt",sGenratedLevelDatas);

	}

	/// <summary>
	/// Writes one line per generated level to GeneratedLevelInfo.txt: the level number, the
	/// generated value, a zone label, the type, and how many earlier entries had the same zone and
	/// type. It reads the class member GeneratedLevelDatas as a one-dimensional array of indices.
	/// </summary>
	void write_GeneratedDatasInfo()
	{
		// Counts per zone (6) and type (5), so each line records how many earlier entries already
		// had that pair, starting at 0.
		int[,] bnTypeLevCount = new int[6,5];
		int nLevCurr = 35;		//Since,we are generating level data for level after 35th level and using then index info * for getting generated data's

		string nAddThisInLevelInfo = "Assets/Resources/Info/GeneratedLevelInfo.txt";

		// This array is never modified inside the loop, so the loop runs once for each element of
		// GeneratedLevelDatas.
		for (int i = 0; i < GeneratedLevelDatas.Length; ++i)
		{
			string sInfoWriting = string.Empty;

			// The zone and type are split from the index the same way as in the generator: a value
			// of 12 gives zone 2 and type 2.
			int nZoneTemp = (GeneratedLevelDatas [i] / 5) % 6;
			int nTypeTemp = GeneratedLevelDatas [i] % 5;

			switch(nZoneTemp)
			{
			case 0:
				// Because nLevCurr starts at the mission table's row count and rises by one each
				// pass, nLevCurr minus that row count equals i. For the value 5 at i = 0, the line
				// is "35,5,Challenge,0,0".
				sInfoWriting = nLevCurr.ToString () + "," + GeneratedLevelDatas [nLevCurr - nPreDefinedMissionLevelInfo.GetLength (0)] + ",Collection," + nTypeTemp.ToString () + "," + bnTypeLevCount [0, nTypeTemp];
				bnTypeLevCount [0, nTypeTemp]++;
				break;
			case 1:
				sInfoWriting = nLevCurr.ToString () + "," + GeneratedLevelDatas [nLevCurr - nPreDefinedMissionLevelInfo.GetLength (0)] + ",Challenge," +  nTypeTemp.ToString()  + "," + bnTypeLevCount [1, nTypeTemp];
				bnTypeLevCount [1, nTypeTemp]++;
				break;
			case 2:
				
				sInfoWriting = nLevCurr.ToString () + "," + GeneratedLevelDatas [nLevCurr - nPreDefinedMissionLevelInfo.GetLength (0)] + ",Catch," +  nTypeTemp.ToString ()  + "," + bnTypeLevCount[2,nTypeTemp];
				bnTypeLevCount [2, nTypeTemp]++;
				break;
			case 3:
				sInfoWriting = nLevCurr.ToString () + "," + GeneratedLevelDatas [nLevCurr - nPreDefinedMissionLevelInfo.GetLength (0)] + ",Word," + nTypeTemp.ToString () + "," + bnTypeLevCount [3, nTypeTemp];
				bnTypeLevCount [3, nTypeTemp]++;
				break;
			case 4:
				sInfoWriting = nLevCurr.ToString () + "," + GeneratedLevelDatas [nLevCurr - nPreDefinedMissionLevelInfo.GetLength (0)] + ",BB," +  nTypeTemp.ToString()  + "," + bnTypeLevCount [4, nTypeTemp];
				bnTypeLevCount [4, nTypeTemp]++;
				break;
			case 5:
				sInfoWriting = nLevCurr.ToString () + "," + GeneratedLevelDatas [nLevCurr - nPreDefinedMissionLevelInfo.GetLength (0)] + ",MultiColl," + nTypeTemp.ToString () + "," + bnTypeLevCount [5, nTypeTemp];
				bnTypeLevCount [5, nTypeTemp]++;
				break;
			}

			nLevCurr++;

		if (i == 0)
			File.WriteAllText (nAddThisInLevelInfo, sInfoWriting);
		else
		{
			// After the first line, each pass reads the whole file back, appends a newline and the
			// new line, and rewrites it, so the file ends up holding all lines in order.
			string preInfo =File.ReadAllText (nAddThisInLevelInfo);
			preInfo += "\n" + sInfoWriting;

			File.WriteAllText (nAddThisInLevelInfo, preInfo);
		}
		}
	}

	//*******Analytics Function Start*******//
	public void post_Analytics_Screen_Button_Datas(string screenName,string buttonName,bool bHasParameters=true)
	{
		if (bAnalyticsDisabled) {
			return;
		}

		// With parameters, the event is always named "Buttons" and carries the screen and button
		// names. Without them, screenName itself becomes the event name and buttonName is not
		// sent.
		if (bHasParameters) {
			Analytics.CustomEvent ("Buttons", new Dictionary<string, object>
			{
				{"ScreenName",screenName},
				{"But_Name",buttonName}
			});

			Firebase.Analytics.Parameter[] ScreenParametersDatas = {
				new Parameter ("ScreenName", screenName),
				new Parameter("But_Name",buttonName)
			};

			FirebaseAnalytics.LogEvent("Buttons", ScreenParametersDatas);
		}
		else {
			Analytics.CustomEvent (screenName);
			FirebaseAnalytics.LogEvent (screenName);
		}
	}

	//2.3
	private void post_Analytics_Purchase(int screenName,string PurchaseItemName, int PurchaseStatus)
	{
		if (bAnalyticsDisabled) {
			return;
		}

		// The same three values are sent to Unity Analytics and, as Firebase parameters, to
		// Firebase under the event name "Purchase".
		Analytics.CustomEvent("Purchase", new Dictionary<string, object>
		{
				{"ScreenName",screenName},
				{"PurchaseObjName", PurchaseItemName},
				{"PurchaseStatus",PurchaseStatus}
		});

		//Firebase related->Starts
		Firebase.Analytics.Parameter[] PurchaseDatas = {
			new Firebase.Analytics.Parameter ("ScreenName", screenName),

			new Firebase.Analytics.Parameter ("PurchaseObjName", PurchaseItemName),
			new Firebase.Analytics.Parameter("PurchaseStatus",PurchaseStatus)
		};
		FirebaseAnalytics.LogEvent ("Purchase", PurchaseDatas);
		//Firebase related->Ends
	}

	//2.4
	private void post_Analytics_EndlessRun(int RobberIdx)	
	{
		if (bAnalyticsDisabled) {
			return;
		}

		// The robber index is sent plus one, so index 0 is reported as 1; the Firebase event uses
		// the same value.
		Analytics.CustomEvent("EndlessRun", new Dictionary<string, object>
			{
				{"Robber_",RobberIdx+1}
			});

		//Firebase related->Starts
		Firebase.Analytics.Parameter[] EndlessDatas = {
			new Firebase.Analytics.Parameter("Robber_",RobberIdx+1),

		};
		FirebaseAnalytics.LogEvent("EndlessRun", EndlessDatas);
		//Firebase related->Ends
	}

	//2.5
	private void post_Analytics_Missions(int levelID,string missionName,int attempts)
	{
		if (bAnalyticsDisabled) {
			return;
		}

		// Level, mission type and attempt count go to both services under "Mission"; the event
		// name and keys must match in both calls for reports to line up.
		Analytics.CustomEvent("Mission", new Dictionary<string, object>
			{
				{"Lev_",levelID},
				{"MissionType",missionName},
				{"Attempts",attempts}

			});

		//Firebase related->Starts
		Firebase.Analytics.Parameter[] EndlessDatas = {
			new Firebase.Analytics.Parameter("Lev_",levelID),
			new Firebase.Analytics.Parameter("MissionType",missionName),
			new Firebase.Analytics.Parameter("Attempts",attempts)

		};
		FirebaseAnalytics.LogEvent("Mission", EndlessDatas);
		//Firebase related->Ends
	}

	//2.6
	public void post_Analytics_Popup(string popupName)	
	{
		if (bAnalyticsDisabled) {
			return;
		}

		Analytics.CustomEvent("Popup", new Dictionary<string, object>
			{
				{"Name",popupName}
			});

		//Firebase related->Starts
		Firebase.Analytics.Parameter[] EndlessDatas = {
			new Firebase.Analytics.Parameter("Name",popupName),
		};
		FirebaseAnalytics.LogEvent("Popup", EndlessDatas);
		//Firebase related->Ends
	}

	//2.7
	public void post_Analytics_RateIt(string windowName)	
	{
		if (bAnalyticsDisabled) {
			return;
		}

		Analytics.CustomEvent("RateIt", new Dictionary<string, object>
			{
				{"Name",windowName}
			});

		//Firebase related->Starts
		Firebase.Analytics.Parameter[] EndlessDatas = {
			new Firebase.Analytics.Parameter("Name",windowName),
		};
		FirebaseAnalytics.LogEvent("RateIt", EndlessDatas);
		//Firebase related->Ends
	}

	//2.8
	private void post_Analytics_Performance(int fps,int Gmode)	
	{
		if (bAnalyticsDisabled) {
			return;
		}

		// Frame rate and graphics mode are sent as integers to both services under "Performance".
		Analytics.CustomEvent("Performance", new Dictionary<string, object>
			{
				{"fps",fps},
				{"Graphics",Gmode}
			});

		//Firebase related->Starts
		Firebase.Analytics.Parameter[] EndlessDatas = {
			new Firebase.Analytics.Parameter("fps",fps),
			new Firebase.Analytics.Parameter("Graphics",Gmode)
		};
		FirebaseAnalytics.LogEvent("Performance", EndlessDatas);
		//Firebase related->Ends

	}

	//2.9
	public void post_Analytics_Upgrades(int Index,int state)
	{
		if (bAnalyticsDisabled) {
			return;
		}

		Analytics.CustomEvent("BoostUpgrades", new Dictionary<string, object>
			{
				{"Index",Index},
				{"state",state}
			});

		//Firebase related->Starts
		Firebase.Analytics.Parameter[] EndlessDatas = {
			new Firebase.Analytics.Parameter("Index",Index),
			new Firebase.Analytics.Parameter("state",state)
		};
		FirebaseAnalytics.LogEvent("BoostUpgrades", EndlessDatas);
		//Firebase related->Ends
	}

	//2.10
	public void post_Analytics_CharacterPurchase(int CharIdx)	
	{
		if (bAnalyticsDisabled) {
			return;
		}

		// As with the robber event, the character index is reported plus one.
		Analytics.CustomEvent("Character", new Dictionary<string, object>
			{
				{"Char_",CharIdx+1}
			
			});

		//Firebase related->Starts
		Firebase.Analytics.Parameter[] EndlessDatas = {
			new Firebase.Analytics.Parameter("Char_",CharIdx+1),
		};
		FirebaseAnalytics.LogEvent("Character", EndlessDatas);
		//Firebase related->Ends
	}

	//2.12
	private void post_Analytics_FpsGameOpen(int fps)	
	{
		if (bAnalyticsDisabled) {
			return;
		}

		Analytics.CustomEvent("FpsGameOpen", new Dictionary<string, object>
			{
				{"fps",fps}
			});

		//Firebase related->Starts
		Firebase.Analytics.Parameter[] EndlessDatas = {
			new Firebase.Analytics.Parameter("fps",fps),
		};
		FirebaseAnalytics.LogEvent("FpsGameOpen", EndlessDatas);
		//Firebase related->Ends
	}

	//2.13
	private void post_Analytics_FpsGameAvg(float fps)	
	{
		if (bAnalyticsDisabled) {
			return;
		}

		// The float frame rate is passed as a float to Unity Analytics and as a double parameter
		// to Firebase.
		Analytics.CustomEvent("FpsGameAverage", new Dictionary<string, object>
			{
				{"fps",fps}
			});

		//Firebase related->Starts
		Firebase.Analytics.Parameter[] EndlessDatas = {
			new Firebase.Analytics.Parameter("fps",fps),

		};
		FirebaseAnalytics.LogEvent("FpsGameAverage", EndlessDatas);
		//Firebase related->Ends
	}

	//2.15
	private void post_Analytics_DailyChallenge(int day,string difficulty)
	{
		if (bAnalyticsDisabled) {
			return;
		}

		// Day and difficulty are sent as two separate events, "DC_Day" and "DC_DIff", to each
		// service, so four calls are made in all.
		Analytics.CustomEvent("DC_Day", new Dictionary<string, object>
			{
				{"Day_",day}
			});

		//Firebase related->Starts
		Firebase.Analytics.Parameter[] EndlessDatas = {
			new Firebase.Analytics.Parameter("Day_",day),

		};
		FirebaseAnalytics.LogEvent("DC_Day", EndlessDatas);
		//Firebase related->Ends

		Analytics.CustomEvent("DC_DIff", new Dictionary<string, object>
			{
				{"Diff_",difficulty}
			});

		//Firebase related->Starts
		Firebase.Analytics.Parameter[] EndlessDatas1 = {
			new Firebase.Analytics.Parameter("Diff_",difficulty),

		};
		// Only the difficulty string is carried on this second event.
		FirebaseAnalytics.LogEvent("DC_DIff", EndlessDatas1);
		//Firebase related->Ends
	}
	//*******Analytics Function End*******//

	//For changing the shadow positions in dynamic manner
	//Hero's position is first related use, thus seperate function

	public void shadowprojectorCreation(bool bheroforshadow=true)
	{

		// Any shadow projector left from an earlier call is switched back on before the setup
		// below.
		if (Hero_shadow_projector1 != null) {
			Hero_shadow_projector1.SetActive (true);
		}


		// One shadow material is shared by all three projectors. The hero's head object is found
		// by a name built from the hero index, and its transform is used without a null check in
		// the hero branch.
		Material matShadowProj = Resources.Load ("HeroMaterials/Materials/ShadowProjector") as Material;
		Hero_headPath = GameObject.Find (CALVILIO_Constants.Hero_String + nHeroIndex + CALVILIO_Constants.Hero_headfor_shadow);

		if (bheroforshadow) {
			//initializing for hero channing Shadow
			if (GameObject.Find ("shadow_projector") == null) {
				Hero_shadow_projector = new GameObject ("shadow_projector");
			} else {
				Hero_shadow_projector = GameObject.Find ("shadow_projector");
			}

			// Both branches find the projector object by name or create it, then add a Projector
			// only if one is missing, so repeated calls reuse the same objects.
			if (Hero_shadow_projector.GetComponent<Projector> () == null) {
				Hero_shadow_projector.AddComponent<Projector> ();
			}

			Projector projector = Hero_shadow_projector.GetComponent<Projector> ();
			projector.transform.position = new Vector3 (1.10705f, 0.61981f, -69.663f);
			projector.transform.rotation = Quaternion.Euler (new Vector3 (90f, 0f, 0f));
			projector.nearClipPlane = 0.1f;
			projector.farClipPlane = 4.52f;
			projector.fieldOfView = 50.75f;
			projector.aspectRatio = 1f;
			projector.material = matShadowProj;
			// The characters layer bit is ORed into ignoreLayers, so the projector does not draw
			// onto characters; applying it again on a later call changes nothing.
			projector.ignoreLayers |= 1 << LayerMask.NameToLayer (CALVILIO_Constants.layer_Characters);

			// The first hero projector is set up fully but left inactive here.
			Hero_shadow_projector.SetActive (false);

			// The second hero projector is configured only when it is first created; on later
			// calls the existing one is reused with its earlier settings.
			if (GameObject.Find ("shadow_projector1") == null) {
				Hero_shadow_projector1 = new GameObject ("shadow_projector1");
				if (Hero_shadow_projector1.GetComponent<Projector> () == null) {
					Hero_shadow_projector1.AddComponent<Projector> ();
				}

				Projector projector1 = Hero_shadow_projector1.GetComponent<Projector> ();
				projector1.transform.position = new Vector3 (1.103f, 0.689f, -69.724f);
				projector1.transform.rotation = Quaternion.Euler (new Vector3 (86.4f, 154.33f, -11.4f));
				projector1.nearClipPlane = 0.1f;
				projector1.farClipPlane = 4.52f;
				projector1.fieldOfView = 25.75f;
				projector1.aspectRatio = 1f;
				projector1.material = matShadowProj;
				projector1.ignoreLayers |= 1 << LayerMask.NameToLayer (CALVILIO_Constants.layer_Characters);
			}
			else {
				Hero_shadow_projector1 = GameObject.Find ("shadow_projector1");
			}

			// Parenting the second projector to the hero head makes it follow the head as the hero
			// moves.
			Hero_shadow_projector1.transform.parent = Hero_headPath.transform;

		} else {
			// initializing for AI shadow
			if (GameObject.Find ("shadow_projector_AI") == null) {
				AI_shadow_projector = new GameObject ("shadow_projector_AI");
			} else {
				AI_shadow_projector = GameObject.Find ("shadow_projector_AI");
			}

			if (AI_shadow_projector.GetComponent<Projector> () == null) {
				AI_shadow_projector.AddComponent<Projector> ();
			}

			Projector AIprojector = AI_shadow_projector.GetComponent<Projector> ();

			// The AI projector is placed at the AI head's current world position only once and is
			// not parented, so it does not follow the head afterwards.
			AIprojector.transform.position = new Vector3 (CALVILIO_AIPlayer.AI_Headforshadow.transform.position.x, CALVILIO_AIPlayer.AI_Headforshadow.transform.position.y, CALVILIO_AIPlayer.AI_Headforshadow.transform.position.z);

			AIprojector.transform.rotation = Quaternion.Euler (new Vector3 (83.843f, -169.4f, -15.991f));
			AIprojector.nearClipPlane = 0.1f;
			AIprojector.farClipPlane = 4.52f;
			AIprojector.fieldOfView = 45.75f;
			AIprojector.aspectRatio = 1f;
			AIprojector.material = matShadowProj;
			AIprojector.ignoreLayers |= 1 << LayerMask.NameToLayer (CALVILIO_Constants.layer_Characters);
		}
	}

	private void Game_Notification()
	{		
		// Notifications are set only when nGameNotification is 0.
		if (nGameNotification == 0)
		{
			CALVILIO_AndroidLocalNotificationManager.getInstance().setGameNotification(3, 7, 14);

			// The life notification is cancelled when the current life count has already reached
			// the total given count.
			if (pCalviLio_LifeCalc.getCurrentLifeCount() >= pCalviLio_LifeCalc.getTotalGivenLifeCount())
			{
				CALVILIO_AndroidLocalNotificationManager.getInstance().cancelLifeNotification ();
			}
		}
	}


	public void schedule_LocalNotificationFor_IOS()
	{
		
	}

	private void set_LifeNotification_IOS(long intervel)
	{
		
	}


	private void splPowers_Instantiation()
	{
		// Both objects are created at a fixed position, named, and left inactive until a power
		// uses them; splPower_Hide needs _Go_Magnet to exist, so this must run first.
		_Go_Magnet = Instantiate (Resources.Load ("Objects/spl_MagnetYellow"), new Vector3 (300f, -100f, 300f), Quaternion.identity) as GameObject;
		_Go_Magnet.transform.localScale = Vector3.one * 50f;
		_Go_Magnet.name = "MagnetPower";
		_Go_Magnet.SetActive (false);

		_Go_Smoke = Instantiate (Resources.Load ("Objects/WhiteSmoke"), new Vector3 (300f, -100f, 300f), Quaternion.identity) as GameObject;
		_Go_Smoke.transform.Rotate (new Vector3 (-90f, 0f, 0f));
		_Go_Smoke.name = "Smoke";
		// The smoke particle system is stopped as well as deactivated, so it does not start
		// playing by itself when it is next turned on.
		_Go_Smoke.GetComponent<ParticleSystem> ().Stop ();
		_Go_Smoke.SetActive (false);

	}


	//splpower reposition
	private void splPower_Hide()
	{
		//SpeedIncrement, resetting to previous speed
		if (bSpdInc) {
			// Only one saved speed is restored: the increment case wins if both flags are set.
			PlayerObj.speed = fSpd_Inc_PrevSpd;
		}
		//SpeedDecrement, resetting to previous speed
		else if (bSpdDec) {
			// A slowdown restores the speed stored when it began.
			PlayerObj.speed = fSpd_Dec_PrevSpd;

			//If the splpower is SpeedDecrement and AI player is available
			if(isAIplayerAvailable)
			{
				// The robber link flag is cleared only for the slowdown case and only when an AI
				// player is present.
				CALVILIO_AIPlayer.bRobberDisconnect = false;
			}
		}

		// All power flags are cleared together, so no power stays half active after this call.
		bSplPowersActivated = false;
		bMagnet = bCoin_2x = bCoin_3x = bInvisibleMode = bSpdInc = bSpdDec = false;
		_Go_Magnet.SetActive (false);
		// The coin texture is set back to texture 1 whichever coin multiplier was active.
		CALVILIO_ObjPlacing.Change_CoinTexture (1);

		CALVILIO_GameView.pCalvilioDispProp.Clear ();

		//If the user has got BB item in collection item, while the player is in game and ahs got fully invisible, the BB image wont reposition, thus while ending the collection item forcebly deactivating the object

		//For IOS and Android	
		if (bHasPicked_BBitem && BB_CollectionItem != null) {
			// The picked BB item is hidden only if it was picked and its object still exists.
			BB_CollectionItem.SetActive (false);
		}
	}
}
