using UnityEngine;
using UnityEngine.SocialPlatforms;
using Facebook.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using UnityEngine.Rendering;
using UnityEngine.UI;
using Firebase.Analytics;
using Random=UnityEngine.Random;
#if UNITY_IOS
#endif

public partial class CALVILIO_Hero : MonoBehaviour, CALVILIO_PurchaseFlowListner
{
     
	public static string currentLang = null;

	public CALVILIO_AcceleroMeter AccObj; //gameobject of accelerometer
	public CALVILIO_TouchHandler TchObj;
	public CALVILIO_FileReading fileDatas;  
	private CALVILIO_ThrowObjects pThrow;  

	//Player gameobject
	private bool bDontShowAdOnAppPause; 
	public static System.Func<int, int> pGetMissionInfo; 
	public static GameObject Hero_shadow_projector;  //heroshadow projector
	public static GameObject AI_shadow_projector;    //aicharacter shadow projector
	public static GameObject Hero_shadow_projector1; //hero shadow projector
	private GameObject Hero_headPath;
 	public float offset_Laneoffset; //offset for lane
	public float fLaneTempOffset;
	public float centerOffset;  //offset based on center
	public float fDestinationLaneOffset; //variable for destination lan offsetr
	public float fprevOffet;             //for finding the previous position of the player

	public static int nUserInput; //for iput by user

	public static Queue<int> userInputQueue = new Queue<int>();      //user input for queue

	public static bool bGameOver; //gameover values
	public static bool bLevelUp; //level -up

	private bool bNxtPathAvail;

	public int playerCollisionStates;  
	public int playerCollisionStatesfrMovingObj; 







	public static bool bMissionIntro; 

	public static float fdist_robbingscene;

	public static float fTime_robbScene;

	public static float fTime_CamJoint;


	public float fDistBw2Points;

	public float fCurVelocity;

	public static List<CALVILIO_CamPositions> pCalvilioCamPos; 

	public static bool bKickWithinAnimRange;

	public static bool bKickAnimCanEnable;

	public static bool bKickAnimMissed;

	public static bool bkickObjFly;

	public static bool bKickObjMoving;

	public static bool bKickobjCanMove;


	public static bool bPickdObjCanThrow;

	public static bool bThrowObjCanMove;

	public static bool bThrowObjMoving;

	public static bool bPickObjSelected;

	private double dPickobjSelectdTime;

	private bool bLeftLaneShift;
	private bool bRightLaneShift;

	public static bool bAcceleroMeterEnabled; //bool for accleromete enable

	private bool bTurning; //bool for checking for turn
	private float fInitAccAngle;
	private float fMinAccRange;
	private float fMaxAccRange;

	public static int nPixelFrTouchCalc;


	public static double startFrame;// for counting no of frames passed during swipe & used for

	public static double fLastFPSTick;    //for finding frame per sec






	public static double fTimeFrObjDiffculty;

  private int nDispFrames;  

  private int nDispFPS;

  private int nMinFrameCount;

  private double fDispFPS;

    

    //Heroine scanning Gameobjects





    private bool bSelectDataFrMovingBWPath;

	public static bool bLevelFailed; //bool for completion of level

	public bool bCanResume; //bool for reume

	public bool bUseKey; //bool for set key




	private Material pKick_TrailFireMaterial; //kick on gameobject's material                         
	private Material pHeroTransperent_Material;  //hero gameobject material that is transparent     

	
	public float fGameoverAnimTime; //time to wait after gameover

	public bool bEnergyItemsAnimation; 

	public bool bAutoMaticModefrTesting;
	public bool bTestingTeamPurpose;	

	public bool bAnalyticsDisabled; //to disable analytics

	private bool bAIMode; //to differentiate normal and AI modes




	public bool bNextAIPlayerGonnaPickPurse;

	public bool bLevelUpButtonPressed;



	public static bool bBagMovingInCurve;
	private float fEndlessBag_offset_inPicking;
	private Vector3 PlayerToAIStrtVecwhileGonnaPickPurse;
	private Vector3 PlayerToAICurVecwhileGonnaPickPurse;


	private Vector3 AIplayerToHeroStrtVecInGameLevelUpScreen; //vector from ai player to hero
	private Vector3 AIplayerToHeroCurVecInGameLevelUpScreen; //vector from ai player to hero


	public List<CALVILIO_AIPlayerData> pAIPlayerData;
	public List<CALVILIO_HeroData> pHeroData; //List for hero data
  //Variables for placing routebased objects
  public int PartialObjPlacement_curStep; //to figure out the current step of placing objects in curve
  public float PartialObjPlacement_MinDist; //minimun distance of placement
  public CALVILIO_LagrangeInterPolation pLegrangeInterPolation_Hero; //object for lagrangeinterpolation of player

  public CALVILIO_LagrangeInterPolation pLegrangeInterPolation_AI; //object for lagrangeineterploation of ai players
  public int nAIPlayerActionState;  

  public bool isSurpriseAiAvailable;  //to check surprise ai availabilty

  //added common code for storekit and playstore
  public CALVILIO_IAPManagerAssist pCALVILIO_IAPManagerAssist; 
  public List<CALVILIO_PurchaseItemsData> pPurchaseItemsData_Store; 
  public List<CALVILIO_PurchaseItemsData> pPurchaseItemsData_Deals; 
  public List<CALVILIO_PurchaseItemsData> pPurchaseItemsData_Free; 
  public List<CALVILIO_PurchaseItemsData> pPurchaseItemsData_Boost; 

	public static CALVILIO_Translator pCalvilioTranslator; 

  private TextAsset xmlTextAsset; 


	//Variables for AIPlayer    
	public bool isAIplayerAvailable; 

	public CALVILIO_Missions pMissionData; 


	public bool bMissionCompleted;
	public bool bMissionManualEnding; 


	//for checking if mission gameover reached from collision with gameover wall





	//for mode WordGetter

	public int nCollectedItemCount; 

	public int nNoOfCollectionObjHeroCrossed; 

	public int nNoOfChallengeObjHeroMissed;

	public int nNoOf_WF_CharCrossed;

  public int[] nCollectedMultipleItemCount; 
  public int[] nNoOfMulitpleCollObjHeroCrossed;
  public int[] nNoOfMultiColObjCrossedUntillTargetAcheived;	


	public double dChaseModeStrtTime;
	public double dMissionStrtTime;
	public double dLiftTime_of_WordFindingMode;
	public double dLifeTime_of_BringBackMode;


	public int nTimeLeft_in_WordFindingMode;  
	public int nTimeLeft_in_BringBackMode; 

	public bool bHasPicked_BBitem; //variable for checking if the required item is picked once
	private float BB_TarAbsDistfrmStrt; 


	public CALVILIO_CharArray[] pCharArray;  


	private CALVILIO_ZoneData pCalvilioZoneData; 

	public CALVILIO_saveLevelData pCalvilioSavelevelData; 

  public AudioSource _AudioSource; //audiosource
  public AudioSource _AudioSource2;
  public AudioSource _AudioSource3;
  public AudioSource _AudioSource4; 
  public AudioClip[] _AudioClips;   
  public AudioClip[] _AudioClips_Coin; 
  public AudioClip[] _AudioClips_BGM;  
  private int nCoinSoundIdx; 

	private GameObject _AudioSourceGameObject; 
	private GameObject _AudioSource2GameObject;
	private GameObject _AudioSource3GameObject;
	private GameObject _AudioSource4GameObject;
	private GameObject _AudioSource5GameObject; 


	public int nMusic; 
	public int nSound; 
	public int nGameNotification;  

	private CALVILIO_LevelGenerator pCALVILIO_LevGenerator; 


  public float fBezierGroupAnimTime; 

	public CALVILIO_LifeCalc pCalviLio_LifeCalc; 

	private int curArrpnt; 
	private int grapLimitval;
	private Vector3[] graph1;  
	private Vector3[] graph2; 
	private float fAvgSpdFluctuation; 

	// added for add ons

	public bool bSplPowersActivated;
	public bool bMagnet;
	public bool bCoin_2x;
	public bool bCoin_3x;
	public bool bInvisibleMode;
	public bool bSpdInc;
	public bool bSpdDec;
	private GameObject _Go_Magnet; 
	private GameObject _Go_Smoke;

	private float fSpd_Dec_PrevSpd; 
	private float fSpd_Inc_PrevSpd; 


	private GameObject heartSound; 
	private AudioSource heartSource; 

	public int nTutorial; 
	public int nTutorialLevelCount; 

	public int nChaseNewBadge; 
	public int nMissionNewBadge; 

	public int nChaseUnlockAlert; 


	public int[] nTutorialStartPath; 
	public int[] nTutorialAIindex;
  


	public int nScore_Current;

	public int nScore_Coin_Chase;

	public int nTotScore_Chase;

	public int nTotScore_Mission;

	public int nHigh_Score_Chase; //high score for chase mode
	public int nHigh_Score_Mission; //high score for mission mode



	public  int nDealComboOffer_1; 
	public  int nDealComboOffer_2; 

	int [,] nPreDefinedMissionLevelInfo;	 
	

	private bool bReduceAlpha; 


	public int nTot_KickCount;  

	public int nTot_ThrowCount;  

	public List<CALVILIO_CaughtDetails> pCALVILIO_CaughtDet; 

	private float fTempMissionSpdStrtUpAdj; 
	private float fTempChaseSpdStrtUpAdj; //temp variable for backup of strt up speed of select chase mode





	public bool bFpsBased3dModelUsage_FirstTime; 
	public float fTimeForFpsBased3dModelUsage; 

	public int nDispFrames_3dModelUsage; 

	public int n3dModelUsageMode; 
	public int n3dModelUsageMode_Prev; 
	public float fLowFpsMode_StrtTime; 
	public float fMediumFpsMode_StrtTime; 
	public float nTotFps; 
	public float nTotSec;  
    
  public bool bRemoveAds; //variable for ad removal
  public bool bCanShowAdOnForeGround; //variable for ads on forground
  
  private List<int> nHeroAdjPath;

  // profile pic related //
  private const double fbProPicRefreshInterval = 21600;

  
	public int nChaseTotAttemps; 

	public bool b30FpsMode; 

  
	private bool bSplTurning; 



  public GameObject _MainCam; 
	public GameObject _LuckywheelCam; 
  
 
	public int nLuckyWheel_SpinCount;
	public int nLuckyWheelHandAnim;
	public int nCoinWatchVideoHandAnim;


	private double fLuckyWheel_Spin_AddedTime;


	public bool isShowFeedStoryinChase; 

	public List<CALVILIO_DailyChallengeDatas> pCALVILIO_DailyChallenge;  
	public CALVILIO_SaveDailyChallengesDatas pSaveDC_Datas; 

	private double fDaily_Challenge_AddedTime; 

	int [,] nPreDefinedLevelInfo_DailyChallenge; 


	public int nDailyChalleng_HandAnim; 
	public int nDailyChallenge_PrefillLevSel; 


	public bool b10thEnemyCaught; 

	public int nBezierAnimUIelementCount; 

	public float fDispChaseScoreTime; 
	public float fDispChaseScoreTotTime; 
	public String sDispChaseScore; 

	public bool bFpsTest; 

	public static Texture CoinYellow; 

	public static Texture CoinOrange_2X;  

	public static Texture CoinBlue_3X; 

	public int nLastLoadedLevel; 
	public bool bRestart; 

	public float fBB_DirMapAngle; //angle for bring back mode direction mapping

	private float fTimeOffsetChange; 

	private int[] GeneratedLevelDatas = new int[] {9, 12, 20, 10, 13, 7, 4, 23, 18, 5, 16, 17, 25, 24, 8, 9, 0, 19, 6, 18, 11, 23, 2, 28, 5, 16, 9, 22, 12, 24, 18, 14, 23, 10, 17, 27, 11, 19, 13, 21, 12, 3, 15, 16, 8, 10, 5, 29, 6, 27, 9, 14, 19, 18, 11, 24, 10, 12, 4, 15, 16, 6, 7, 14, 5, 2, 9, 3, 8, 27, 13, 19, 15, 28, 10, 7, 24, 9, 4, 6, 17, 8, 12, 0, 16, 27, 10, 14, 23, 28, 29, 6, 8, 19, 15, 12, 13, 9, 17, 10, 18, 23, 14, 7, 3, 21, 6, 5, 12, 1, 27, 10, 11, 23, 15, 9, 22, 17, 8, 6, 21, 5, 12, 10, 24, 23, 9, 0, 7, 28, 15, 13, 19, 16, 5, 11, 18, 14, 29, 12, 23, 6, 15, 3, 2, 24, 19, 18, 7, 26, 5, 0, 16, 8, 12, 6, 23, 10, 29, 4, 17, 19, 22, 0, 24, 9, 21, 7, 10, 5, 12, 8, 6, 19, 23, 15, 0, 28, 4, 10, 9, 5, 18, 21, 22, 7, 12, 13, 16, 6, 15, 14, 20, 24, 28, 9, 2, 5, 17, 10, 13, 7, 22, 16, 23, 11, 12, 9, 6, 3, 2, 5, 10, 19, 8, 15, 24, 13, 7, 9, 26, 20, 21, 12, 18, 17, 4, 0, 19, 23, 5, 10, 24, 2, 3, 13, 9, 6, 12, 7, 15, 16, 8, 11, 28, 21, 0, 17, 14, 27, 9, 19, 29, 13, 1, 18, 10, 6, 12, 0, 14, 5, 23, 15, 13, 17, 28, 27, 19, 22, 12, 4, 9, 7, 15, 24, 6, 8, 13, 1, 23, 21, 16, 17, 12, 18, 10, 20, 6, 0, 19, 8, 2, 5, 14, 9, 29, 26, 22, 6, 12, 19, 18, 13, 10, 15, 28, 8, 11, 7, 14, 1, 0, 22, 6, 12, 16, 18, 5, 3, 10, 8, 13, 2, 24, 6, 12, 22, 1, 9, 21, 17, 11, 19, 8, 10, 5, 23, 12, 6, 14, 28, 20, 9, 19, 11, 13, 7, 5, 2, 10, 18, 12, 8, 14, 19, 27, 6, 21, 24, 5, 9, 11, 4, 28, 22, 10, 14, 17, 12, 7, 13, 21, 9, 6, 4, 16, 8, 28, 10, 3, 29, 17, 22, 9, 20, 5, 7, 23, 27, 11, 28, 13, 10, 24, 22, 18, 14, 20, 8, 27, 6, 16, 5, 11, 21, 15, 22, 17, 18, 8, 9, 12, 23, 10, 1, 16, 13, 2, 5, 4, 21, 25, 8, 14, 24, 18, 23, 27, 12, 13, 5, 10, 11, 9, 3, 15, 19, 7, 1, 14, 16, 18, 29, 28, 10, 12, 22, 25, 6, 23, 19, 17, 24, 21, 8, 4, 9, 11, 10, 6, 5, 12, 27, 13, 19, 8, 14, 23, 9, 16, 18, 0, 10, 12, 15, 5, 7, 13, 14, 6, 23, 27, 18, 16, 22, 10, 12, 7, 9, 17, 21, 5, 27, 23, 18, 14, 13, 29, 19, 15, 8, 17, 22, 12, 9, 7, 28, 5, 20, 13, 18, 19, 14, 11, 22, 23, 7, 21, 3, 0, 12, 16, 6, 19, 9, 5, 29, 14, 17, 7, 8, 12, 16, 18, 22, 9, 23, 28, 2, 6, 17, 10, 26, 13, 15, 0, 11, 22, 7, 5, 28, 12, 16, 10, 9, 19, 3, 8, 18, 24, 22, 6, 0, 7, 4, 5, 17, 10, 9, 23, 18, 1, 8, 13, 15, 19, 24, 21, 4, 9, 12, 2, 23, 10, 18, 16, 13, 5, 8, 27, 17, 19, 6, 28, 9, 12, 7, 14, 22, 1, 13, 8, 17, 11, 6, 19, 2, 24, 18, 9, 14, 12, 7, 29, 16, 23, 19, 8, 5, 18, 13, 14, 9, 15, 6, 20, 12, 19, 29, 5, 18, 24, 13, 11, 16, 7, 17, 10, 19, 12, 6, 21, 14, 4, 8, 28, 7, 13, 15, 22, 19, 23, 9, 5, 14, 4, 21, 12, 26, 10, 6, 17, 24, 2, 13, 8, 20, 16, 21, 4, 23, 19, 18, 6, 28, 9, 12, 8, 10, 7, 13, 15, 20, 4, 11, 6, 16, 19, 24, 1, 14, 17, 21, 7, 4, 18, 23, 16, 19, 12, 22, 8, 13, 20, 5, 24, 0, 26, 17, 19, 12, 7, 23, 9, 18, 4, 14, 5, 1, 10, 27, 24, 13, 22, 16, 9, 17, 6, 18, 23, 12, 8, 14, 11, 26, 5, 20, 15, 9, 3, 16, 12, 4, 18, 10, 19, 6, 11, 26, 17, 25, 14, 24, 12, 8, 5, 19, 18, 3, 13, 22, 23, 26, 28, 10, 17, 6, 15, 14, 12, 7, 5, 19, 8, 9, 4, 3, 6, 21, 10, 18, 11, 12, 24, 13, 15, 22, 26, 16, 14, 28, 23, 6, 12, 17, 5, 9, 10, 11, 20, 14, 29, 0, 1, 23, 8, 3, 9, 10, 16, 17, 4, 13, 21, 15, 14, 23, 7, 5, 18, 0, 10, 16, 13, 4, 26, 15, 14, 27, 11, 12, 29, 2, 5, 6, 28, 8, 17, 20, 13, 18, 11, 26, 12, 23, 7, 10, 27, 17, 24, 8, 19, 0, 2, 28, 29, 23, 9, 6, 1, 24, 15, 12, 13, 8, 17, 22, 0, 4, 21, 6, 5, 14, 11, 23, 18, 19, 24, 12, 27, 17, 6, 21, 9, 13, 22, 16, 3, 0, 15, 5, 14, 24, 19, 27, 8, 6, 12, 11, 9, 17, 13, 10, 5, 7, 0, 8, 18, 12, 1, 4, 27, 19, 16, 10, 2, 17, 6, 14, 11, 23, 8, 12, 21, 15, 10, 5, 17, 6, 9, 4, 14, 18, 22, 28, 19, 23, 29, 5, 27, 24, 6, 1, 8, 4, 10, 12, 25, 20, 26, 22, 21, 6, 16, 14, 9, 13, 17, 11, 1, 5, 7, 21, 6, 12, 28, 9, 27, 26, 14, 24, 1, 0, 23, 18, 13, 10, 7, 9, 17, 6, 14, 24, 19, 5, 22, 13, 10, 15, 9, 0, 12, 8, 11, 4, 16, 18, 13, 10, 21, 7, 14, 9, 27, 12, 1, 17, 6, 4, 18, 8, 5, 3, 19, 11, 9, 2, 17, 6, 13, 21, 22, 8, 7, 16, 4, 29, 1, 12, 6, 23, 17, 11, 20, 10, 22, 15, 0, 16, 12, 19, 8, 23, 7, 11, 5, 9, 3, 15, 16, 12, 6, 14, 1, 7, 13, 10, 23, 11, 8, 18, 5, 19, 15, 14, 12, 0, 7, 9, 24, 16, 2, 11, 5, 17, 6, 18, 10, 4, 14, 9, 19, 12, 11, 22, 8, 7, 21, 23, 0, 4, 29, 17, 6, 11, 10, 24, 12, 18, 8, 14, 4, 15, 26, 19, 7, 16, 13, 27, 17, 23, 28, 14, 22, 11, 9, 12, 10, 0, 20, 5, 6, 18, 24, 13, 8, 4, 22, 1, 12, 28, 27, 10, 17, 16, 7, 2, 11, 9, 19, 5, 12, 23, 13, 18, 17, 10, 7, 27, 21, 14, 16, 9, 12, 6, 22, 15, 20, 7, 11, 4, 5, 13, 24, 9, 29, 8, 26, 10, 28, 18, 1, 12, 19, 4, 13, 27, 16, 9, 6, 0, 23, 7, 28, 18, 1, 5, 4, 8, 12, 17, 14, 19, 11, 10, 9, 20, 18, 4, 24, 1, 12, 7, 22, 5, 19, 9, 10, 8, 17, 11, 29, 14, 12, 22, 3, 18, 0, 9, 21, 24, 6, 5, 11, 4, 10, 15, 12, 18, 9, 27, 19, 6, 7, 11, 8, 5, 28, 12, 13, 21, 10, 14, 15, 3, 16, 11, 18, 6, 4, 23, 9, 5, 20, 0, 10, 12, 19, 21, 6, 17, 11, 9, 13, 23, 15, 14, 5, 4, 28, 19, 8, 6, 18, 16, 9, 12, 22, 27, 0, 21, 17, 15, 10, 29, 7, 6, 1, 16, 5, 9, 12, 25, 24, 14, 0, 10, 26, 19, 23, 7, 16, 4, 29, 8, 6, 28, 9, 10, 12, 19, 13, 11, 23, 0, 24, 2, 7, 16, 18, 4, 10, 19, 9, 6, 14, 17, 23, 0, 13, 8, 15, 12, 16, 27, 4, 6, 3, 28, 19, 5, 22, 24, 9, 26, 15, 12, 6, 13, 27, 8, 18, 17, 14, 9, 5, 15, 10, 23, 13, 7, 11, 8, 6, 22, 3, 4, 9, 20, 14, 18, 12, 16, 7, 0, 5, 6, 3, 13, 22, 19, 11, 18, 28, 4, 23, 5, 21, 7, 12, 17, 0, 6, 14, 13, 20, 11, 10, 5, 9, 16, 26, 1, 28, 2, 14, 12, 23, 10, 11, 19, 4, 15, 17, 8, 16, 7, 9, 18, 3, 6, 12, 5, 13, 11, 23, 22, 1, 10, 9, 7, 18, 8, 16, 5, 24, 14, 13, 25, 6, 9, 29, 21, 17, 7, 26, 11, 19, 23, 24, 3, 10, 6, 12, 5, 22, 9, 21, 15, 7, 17, 8, 18, 10, 23, 19, 25, 20, 9, 12, 4, 17, 8, 14, 10, 24, 16, 18, 13, 6, 0, 4, 19, 1, 3, 15, 12, 10, 9, 7, 11, 5, 17, 6, 14, 29, 28, 18, 21, 9, 23, 19, 10, 13, 5, 12, 0, 15, 14, 26, 24, 18, 6, 23, 7, 10, 21, 12, 8, 28, 5, 11, 24, 15, 18, 9, 17, 6, 10, 0, 7, 4, 22, 13, 19, 5, 24, 14, 17, 18, 23, 16, 6, 9, 10, 20, 4, 0, 13, 8, 12, 19, 22, 5, 14, 24, 1, 6, 10, 0, 17, 9, 29, 22, 23, 12, 8, 13, 11, 24, 14, 4, 9, 7, 26, 5, 10, 16, 12, 18, 19, 22, 4, 11, 24, 23, 6, 9, 10, 14, 0, 12, 22, 17, 15, 8, 13, 16, 23, 4, 20, 21, 1, 6, 5, 15, 17, 12, 0, 11, 9, 24, 27, 19, 8, 23, 16, 6, 10, 7, 0, 26, 14, 11, 17, 12, 9, 8, 4, 27, 23, 7, 13, 18, 10, 0, 11, 1, 8, 12, 26, 28, 14, 6, 24, 19, 13, 10, 5, 11, 23, 0, 12, 16, 17, 6, 19, 15, 14, 7, 9, 18, 29, 8, 5, 1, 24, 12, 13, 19, 6, 16, 10, 20, 23, 18, 1, 11, 9, 28, 17, 6, 12, 5, 20, 22, 10, 23, 0, 3, 27, 29, 14, 9, 4, 2, 13, 22, 7, 19, 8, 16, 6, 14, 12, 9, 17, 23, 5, 27, 19, 8, 18, 28, 11, 2, 24, 12, 15, 9, 27, 16, 25, 6, 14, 10, 18, 29, 12, 2, 7, 24, 9, 3, 11, 17, 5, 6, 15, 13, 14, 16, 27, 12, 10, 9, 24, 11, 1, 19, 28, 8, 16, 22, 17, 10, 14, 7, 23, 13, 1, 9, 18, 19, 11, 24, 17, 27, 0, 12, 5, 4, 10, 13, 8, 6, 18, 19, 21, 16, 28, 9, 24, 22, 10, 11, 6, 12, 1, 5, 13, 15, 14, 16, 8, 4, 9, 10, 18, 17, 5, 7, 12, 21, 16, 23, 14, 22, 3, 4, 10, 6, 19, 12, 17, 24, 5, 16, 13, 28, 1, 0, 27, 11, 6, 29, 9, 19, 23, 5, 15, 10, 12, 1, 24, 6, 8, 22, 9, 28, 13, 16, 27, 4, 14, 15, 26, 6, 11, 9, 18, 0, 17, 10, 23, 14, 24, 3, 4, 20, 19, 18, 8, 7, 27, 12, 9, 14, 1, 4, 6, 19, 22, 16, 17, 21, 23, 12, 14, 28, 24, 20, 19, 0, 10, 7, 9, 21, 4, 16, 13, 15, 22, 19, 5, 6, 24, 12, 2, 9, 17, 18, 13, 10, 4, 16, 5, 6, 14, 7, 15, 8, 9, 28, 18, 17, 1, 10, 21, 13, 12, 16, 19, 7, 28, 14, 0, 27, 6, 9, 11, 12, 16, 5, 20, 15, 13, 29, 19, 10, 17, 22, 23, 6, 9, 25, 5, 8, 24, 7, 20, 2, 19, 12, 11, 9, 23, 10, 22, 5, 8, 0, 4, 6, 19, 13, 3, 14, 23, 17, 9, 20, 11, 0, 21, 28, 12, 1, 10, 14, 22, 6, 18, 7, 0, 8, 15, 28, 26, 11, 5, 10, 1, 24, 9, 7, 21, 13, 18};

	private string puplicKey = "YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";

  private int surprisePlayerId;

	private Vector3 Acceleration  = Vector3.zero;

	public Vector3 crossProductVal  = Vector3.zero;

	public Vector3 nextExpectedPos  = Vector3.zero;

	public Vector3 movingDirOfPlayer = Vector3.zero;

	private Vector3 animPointVec_Spline = Vector3.zero;

	public Vector3  PlayerprevPos= Vector3.zero;

	public Vector3 PlayerCurPos= Vector3.zero;

	public Vector3 playerbeforePrevPos= Vector3.zero;

	private float initAccDiff = 10000;

  private static Func<string, IEnumerable<byte>> stringToBytesFirst;	

	private static Func<string, IEnumerable<byte>> stringToBytesSecond;	

	private int nMinFramTime = 0;




	//coin animation
	public List<CALVILIO_CoinAnimation> pCoinAnim = new List<CALVILIO_CoinAnimation>();

	public List<GameObject> pCoinObj = new List<GameObject>();


	//For finding PosInfo around a Given distance
	public int pathIDFrFindingPosBasedGivenDist =-1;
	public int StrtPosIDFrFindingPosBasedGivenDist =-1;






	//For storing FacebookData



	public  List<CALVILIO_FacebookData> FacebookDatas = new List<CALVILIO_FacebookData>(); 



	bool bHeroPathSelctionUptoReachAnotherPathEndFinishd = true; 




	//for bezier animated Objects

	private List<CALVILIO_ZoneData> [] ZoneData = new List<CALVILIO_ZoneData>[CALVILIO_Constants.nZoneCount];

	public List<CALVILIO_BezierAnimation> pBezierAnimation = new List<CALVILIO_BezierAnimation>();
	public List<CALVILIO_BezierAnimation> pBezierAnimation_Group = new List<CALVILIO_BezierAnimation>();

	//added for storing current star level (1.xx)
	public int nStar_Current = -1;

	int dailyChallenge_Interval = CALVILIO_Constants.secsInADay_86400;


	//Varibales for NeededPosPlacement
	Vector3 lastCollidedCoinPosition = Vector3.zero;
	Vector3 lastCollidedEnergyItemPos = Vector3.zero;
	Vector3[] NeededPos = new Vector3[6];



	float fMinFrameTime = 999;

}
