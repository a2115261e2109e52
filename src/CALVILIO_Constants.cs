/*
 * Holds, as static members of one class, the string keys, asset paths, tags, layer names, tuning
 * numbers, shared timers and shared sprites that are meant to be read by name. None of it runs
 * logic of its own. Const members are copied into every caller when it compiles. The static fields
 * get their initial values once, in textual order, when the class's statics initialize, and any
 * script can overwrite them after that. Fields without initializers, such as the localized text,
 * several arrays and the sprites, start as null or zero until other code assigns them, and the
 * closing block turns enum members and screen-mode values into int and string constants for places
 * that require constants.
 */
using UnityEngine;
using System;

/// <summary>
/// Declared as an ordinary class, but every member is static, const or a nested enum, so everything
/// is reached through the type name and no instance carries state of its own.
/// </summary>
public class CALVILIO_Constants
{
    /// <summary>
    /// The four feed entries are const, so their text is copied into each caller at compile time
    /// and changing one means recompiling its users; the first two end in a slash and so act as
    /// bases for a further segment, while the two image entries name complete files.
    /// </summary>
    public const string feedMissionUrl = "https://www.feeds.example/fb/streetchaser/feedstory/milestone/";
    public const string feedChaseUrl = "https://www.feeds.example/fb/streetchaser/feedstory/crossedscore/";
    public const string feedMissionDefaultImgUrl = "https://www.feeds.example/fb/games/comm/streetchaser/feedstory/image/streetchaser_mission.jpg";
    public const string feedChaseDefaultImgUrl = "https://www.feeds.example/fb/games/comm/streetchaser/feedstory/image/streetchaser_chase.jpg";

    //******************************************************************* Localized Texts
    public static string StoreLableName;
    /// <summary>
    /// The localized text fields, from the first of this block down to the end of it, have no
    /// initializer, so each one is null until assigned, and concatenating or measuring one before
    /// then works on null; being static, a single assignment is seen by every reader, and replacing
    /// the text means writing each field again because none is derived from another.
    /// </summary>
    public static string ComboLableName;
    public static string BoostLableName;
    public static string FreeLableName;
    public static string Complete5Levels;
    public static string New;
    public static string HomeScreen_MissionLableName;
    public static string HomeScreen_ChaseLableName;
    public static string HS_Shop_Name;
    public static string HS_Fconnect_Name;
    public static string HS_Menu_Name;
    public static string Music;
    public static string Sound;
    public static string Settings;
    public static string MailBox;
    public static string SendLife;
    public static string AllShare;
    public static string AskLife;
    public static string Notification;
    public static string RestorePurchase;
    public static string FbConnect;
    public static string FbLogOut;
    public static string EditName;
    public static string AskFriends;
    public static string GetFree;
    public static string Ask;
    public static string Accept;
    public static string CheckAll;
    public static string LoginFBContinue;
    public static string Facebook;
    public static string Leaderboard;
    public static string Friends;
    public static string World;
    public static string Topchase;
    public static string Caught;
    public static string Retry;
    public static string Attempt;
    public static string NoInternet;
    public static string CheckConnection;
    public static string RemainingLives;
    public static string NoMoreLives;
    public static string Youwillget;
    public static string Loading;
    public static string AskedLife;
    public static string SentLife;
    public static string HighScore;
    public static string ConnectionFailed;
    public static string NoNewMsgs;
    public static string InviteAndAsk;
    public static string EmptyFriendList;
    public static string Get1Life;
    public static string Get2Lives;
    public static string Processing;
    public static string LifeAdded;
    public static string LifeFull;
    public static string Ready;
    public static string SuperAgile;
    public static string MoreStamina;
    public static string Champion;
    public static string SpecialOne;
    public static string Later;
    public static string RemoveAds;
    public static string Yes;
    public static string No;
    public static string ShareOnFB;
    public static string AcceptNextScreen;
    public static string NotEnoughKeys;
    public static string Time;
    public static string Distance;
    public static string Score;
    public static string MissionFailed;
    public static string Skip;
    public static string Meters;
    public static string OK;
    public static string Cancel;
    public static string TotalScore;
    public static string Tap;
    public static string NickName;
    public static string Click;
    public static string Achievement;
    public static string Share;
    public static string MoreGames;
    public static string About;
    public static string ChaseUnlock;
    public static string Play;
    public static string GrabOffer;
    public static string MoreOffer;
    public static string GetMore;
    public static string ConnectAndEarn;
    public static string InviteMore;
    public static string Connect;
    public static string Invite;
    public static string GetFreeLives;
    public static string LearnChase;
    public static string ThrowBottle;
    public static string KickBall;
    public static string CatchRobber;
    public static string CollectBelowObjects;
    public static string FindWord;
    public static string GoForIt;
    public static string ComeBack;
    public static string MapToItem;
    public static string MapToCompanion;
    public static string JumpHurdles;
    public static string SlideObstacles;
    public static string CollectObjects;
    public static string AreYouSure;
    public static string AreYouLeave;
    public static string Quit;
    public static string Resume;
    public static string Paused;
    public static string SaveMe;
    public static string WatchVideo;
    public static string RateYourExp;
    public static string ProvideReason;
    public static string Send;
    public static string Feedback;
    public static string To;
    public static string Subject;
    public static string Message;
    public static string ThanksForPlaying;
    public static string MomentToRateUs;
    public static string AppreciateYourReviews;
    public static string ImprovingThisGame;
    public static string Like;
    public static string RateIt;
    public static string BottleAvailability;
    public static string BallAvailability;
    public static string HealthBooster;
    public static string MegaHealthBooster;
    public static string ScoreMultiplier;
    public static string Coin2XDuration;
    public static string Coin3XDuration;
    public static string MagnetDuration;
    public static string ShieldDuration;
    public static string IncreasesByPercent;
    public static string HealthIncreases;
    public static string ScoreMultiply;
    public static string Coins2X_Duration;
    public static string Coins3X_Duration;
    public static string MagnetDurationIncreases;
    public static string ShieldDurationIncreases;
    public static string Tst_FreeLives;
    public static string Tst_SendFailed;
    public static string Tst_SendSuccess;
    public static string Tst_RequestSent;
    public static string Tst_RequestFailed;
    public static string Tst_ConnectedFB;
    public static string Tst_LogoutSuccess;
    public static string Tst_LoginFailed;
    public static string NewVersion;
    public static string Update;
    public static string SorryNotAdequate;
    public static string ChangeToLow;
    public static string SpinsAvailable;
    public static string Coins;
    public static string Keys;
    public static string Lives;
    public static string Complete10Mission;
    public static string Day;
    public static string DailyChallenges;
    public static string ComeLaterDailyChallenge;
    public static string Claim;
    public static string Me;
    public static string WhatsAppNotInstall;
    public static string Languages;
    public static string Life;
    public static string WrongDirection;
    public static string Slow;
    public static string NotEnoughCoins;
    public static string NoVideoAvailable;
    public static string SwipeUp;
    public static string SwipeDown;
    public static string SwipeRight;
    public static string SwipeLeft;
    public static string DemoTap;
    public static string OutOfEnergy;
    public static string TimeUp;
    public static string DistanceExceed;
    public static string AwesomeGameLetsPlay;
    public static string PlayerNotSignedIn;
    public static string RobbersEscapedJail;
    public static string NewMissionsAwaitingYou;
    public static string PlayUniqueMissionByExploringTown;
    public static string RobbersEscapedCatchThem;
    public static string LivesRefilledPlayNow;

    //******************************************************************* Special Setting Strings
    public static string GDPR_String = "bbnnmmfdertupoddssss";

    //******************************************************************** PlayerPrefs String
    
    // rewarded video ad time
    public static string playerPref_rewardedTimeInterVal = "rewbmnnnbnbnbnnbbnbcxzzzzz";

    // feed
    public static string playerPref_feedLastShareTime = "f38t5u4tbfksnfd;";
    /// <summary>
    /// Like the other keys in this group, the text itself is what identifies the stored entry, so
    /// editing the string leaves anything saved under the old text unreachable and makes the value
    /// read back as absent.
    /// </summary>
    public static string playerPref_feedShareCount = "kfahf3rbnkndf";
    public static string playerPref_feedDeclinedCount = "t94kdkmt2ydhaa";

    //******************************************************************** Facebook ID's

    public static string defaultFB = "Images/UI/default_fb";
    public static string gamePageID = "YOUR_GAME_PAGE_ID";
    public static string companyPageID = "YOUR_COMPANY_PAGE_ID";

    /// <summary>
    /// gamePageName repeats gamePageID's text after its own prefix, but as a separate literal, so
    /// editing either one leaves the other as it was.
    /// </summary>
    public static string gamePageName = "Street-Chaser-YOUR_GAME_PAGE_ID";
    public static string companyPageName = "zensafen";


    /// <summary>
    /// A fixed-order array of 46 identifiers, so any use by index depends on this order; comparing
    /// against them with == or string.Equals is ordinal and case-sensitive, which matters because
    /// some entries begin with a capital letter and others don't.
    /// </summary>
    public static string[] iosBundleId = new string[] {
        "anthitterfree",                "anthitter",
        "riderx",                       "swipedfree",                   "swiped",
        "3dproshootinglite",            "3dproshooting",                
        "wordswipefree",                "wordswipe",                    "funshootinglite",
        "funshooting",                  "fruitedlite",                  "fruited1",
        "fruited",                      "fruited2lite",                 "Fruited2",
        "fruitedxmas",                  "jewelmagiclite",               "jewelmagic",
        "jm2lite",                      "jewelmagic2hd",                "jewelmagicxmas",
        "jm2lite",                      "jmchallengefree",              "jmchallenge",
        "unblockball",                  "jumperx",                      "jumperxmas",
        "copterx",                      "swiped2",                      "swipedfruits",
        "swipedcandyfree",              "swipedcandy",                  "riderxmas",
        "firedlightsfree",              "firedlights",                  "superreactorlite",
        "wordsearch",                   "towncontrol",                  "superreactor",
        "funcopter",                    "Jewelmagicsaga",               "roperider",
        "brainshapes",                  "tappedgeo",                    "slingshotfireworks" };



    /// <summary>
    /// Child paths below a character root, appended to the root's name for GameObject.Find, so they
    /// start with "/". They must match the model's bone names exactly, including the .L and .R suffixes.
    /// </summary>
    public static string Path_AIPlayerWrist_Left = "/Body/hip/spine/chest/shoulder.L/upper_arm.L/forearm.L/hand.L";
    /// <summary>
    /// The AI head path used for shadows stops at the head bone, while Path_AIPlayer_Head goes one
    /// level deeper to head_end; if a bone is renamed in the model, GameObject.Find returns null
    /// for the whole path, so the caller ends up holding null.
    /// </summary>
    public static string Path_AIPlayer_HeadforShadow = "/Body/hip/spine/chest/neck/head";
    public static string Path_AIPlayerWrist_Right = "/Body/hip/spine/chest/shoulder.R/upper_arm.R/forearm.R/hand.R";
    public static string Path_AIPlayer_Head = "/Body/hip/spine/chest/neck/head/head_end";

    /// <summary>
    /// The hero's shadow anchor is the hip bone, directly under Body, rather than a head bone as
    /// with the AI player.
    /// </summary>
    public static string Hero_headfor_shadow = "/Body/hip";

    /// <summary>
    /// Hero_String has the same text as Tag_Hero and as the tails of Path_HeroMaterials,
    /// Path_Hero_Prefab and Path_Hero_Prefab_Low; they are separate fields, so changing one of them
    /// does not change the others.
    /// </summary>
    public static string Hero_String = "Hero_";

    /// <summary>
    /// The hero's head and wrist paths end at end bones (head_end, hand.R_end, hand.L_end), one
    /// level below the AI wrist paths, which stop at hand.L and hand.R themselves.
    /// </summary>
    public static string Path_Hero_Head = "/Body/hip/spine/chest/neck/head/head_end";
    public static string Path_Hero_Wrist = "/Body/hip/spine/chest/shoulder.R/upper_arm.R/forearm.R/hand.R/hand.R_end";
    public static string Path_Hero_Wrist_Left = "/Body/hip/spine/chest/shoulder.L/upper_arm.L/forearm.L/hand.L/hand.L_end";

    public static string Path_Hero_Chest = "/Body/hip/spine/chest";
    public static string Path_Hero_thingR = "/Body/hip/thigh.R";

    public static string Path_HeroFace = "HeroMaterials/face/hero";
    /// <summary>
    /// Paths that end in an underscore or a slash are prefixes, so a caller has to append the rest
    /// of the name before the path names one asset. Those with no trailing separator, such as
    /// Path_HeroMat_Transparent and the Controller paths, already name a single asset.
    /// </summary>
    public static string Path_HeroMaterials = "HeroMaterials/Materials/Hero_";
    public static string Path_HeroMat_Transparent = "HeroMaterials/Materials/hero_Transparent";

    public static string Path_Hero_Prefab = "HeroMaterials/Hero_";
    /// <summary>
    /// The low variants mirror the normal prefab and model folders, with one extra folder level
    /// named low in between.
    /// </summary>
    public static string Path_Hero_Prefab_Low = "HeroMaterials/low/Hero_";

    public static string Heroine_String = "Heroine";
    public static string Path_Heroine_Face = "HeroMaterials/face/Heroine";

    public static string Path_Controller_Hero = "Controller/Hero";
    public static string Path_Controller_AIPlayer = "Controller/AIPlayerCtrlr";
    public static string Path_Controller_SurpriseAIPlayer = "Controller/Surprise_playerController";
    public static string Path_Controller_3DUI = "Controller/GUI_Char_Contoller";
    public static string Path_Controller_Heroine = "Controller/Heroine";

    public static string Path_AIPlayerMaterials = "AIPlayer/Materials/";
    public static string Path_AIPlayerWoundedTexures = "AIPlayer/Materials/WoundedTextures/";
    public static string Path_AIPlayerModels = "AIPlayer/";
    public static string Path_AIPlayerModels_Low = "AIPlayer/low/";
	
	/// <summary>
	/// Folder prefixes end with a slash, so appending a name gives a complete path:
	/// Path_StaticObjString followed by Tree would read StaticObjects/Tree.
	/// </summary>
	public static string Path_StaticObjString = "StaticObjects/";  
	
	public static string Path_purchaseItemsImages= "Images/PurchaseItems/";
	
	public static string Path_Alphabetics= "Objects/Letters/"; 
	
	public static string Path_CollectionItemsImages = "Images/CollectionItems/";
	
	/// <summary>
	/// Both arrays are declared with no size or initializer, so they are null until assigned, and
	/// indexing either one before that throws NullReferenceException.
	/// </summary>
	public static string[] collectionItemsImg;
	public static string[] BringBackItemsImg;
	
	/// <summary>
	/// Path_AIPlayerFace has no trailing slash, unlike the AIPlayer folder paths above it, so
	/// anything appended joins onto the file name itself rather than starting a new path segment.
	/// </summary>
	public static string Path_AIPlayerFace = "AIPlayer/Materials/Faces/AIPlayer";

    // quest objs attachment
    public static string Path_ObjTextures = "Objects/Materials/Texture/";

    /// <summary>
    /// Collider begins with an underscore, so it reads as a suffix to join onto a name with no
    /// separator in between; Cap has no such leading character.
    /// </summary>
    public static string Cap = "Cap";
    public static string Collider = "_Collider";

    public static string AIPlayerString = "AIPlayer";
    public static string SurpriseAIplayer = "SurpriseAIPlayer";
    /// <summary>
    /// These name strings match only where the compared text is identical character for character,
    /// case included.
    /// </summary>
    public static string AI_AttackedState = "Attacked";
    public static string CamIntroTarget = "CamIntroTarget";
    public static string EndlessBag = "EndlessBag";
    public static string String_AIWrist = "AIWRIST";
	
	// player pref 
	public static string playerPref_Music= "irtgn26aw78ie"; 
	/// <summary>
	/// These keys are mutable statics, not consts, so a script that reassigns one at runtime sends
	/// every later read and write to a different stored entry.
	/// </summary>
	public static string playerPref_Sound= "nvlfu0j27hd";
	public static string playerPref_Notification = "w7dsvrid1fg65re";
    public static string playerPref_LevelGeneration = "oke2naser5yvn"; 
	public static string playerPref_HighScore_Chase= "ud1cxense4he0"; 
	public static string playerPref_HighScore_Mission = "ud1cxsdgvew55tghe0";
	public static string playerPref_TotScore_Chase = "dgvednvnekf7448lhe0";
	public static string playerPref_TotScore_Mission = "serf3wevtghegaser";
	public static string playerPref_TotCoins = "m2kfiqt8ggw6qk";
	public static string playerPref_LifeLastAddedTime = "kl1nvia9erh4fh";
    public static string playerPref_currentLifeCount = "aw0eiufcv32bn6";
	public static string playerPref_TotKeyCount ="yas2einlasr3eif8";
    public static string playerPref_GameOver_FB = "alsdgfifnnFb0";
    public static string playerPref_GameOver_TopChase = "h8fiuwaeofcse32qsfTc1";
    public static string playerPref_MC_FbFriends = "kavncse5ndfh78";
    public static string playerPref_MC_FbGlobal = "e6wtlkhc2vu";
    public static string playerPref_Tutorial = "gavh4ieghnvfcs5e";
	public static string playerPref_Combo1 = "vjnoiwhef35345bbn";
	public static string playerPref_Combo2 = "ewgbersf35b4exfber";

    public static string playerPref_hero_purchase = "nchf3outvea7wfu";
    public static string playerPref_hero_menu = "khk35vuwegfnk43";
	
	public static string playerPref_ThrowCount = "fmlkefn7328r74w5r";
	public static string playerPref_KickCount = "knhc382rnclhjvefc";
	
	/// <summary>
	/// playerPref_Upgrade_CurStateKey and nUpgrade_CurState further down are both declared without
	/// a size, so both are null until other code creates them, and nothing here makes their lengths
	/// match.
	/// </summary>
	public static string[] playerPref_Upgrade_CurStateKey;
	
	public static string playerPref_CaugthDatas = "ajhfuhaeifj47tybfnajsg";
	
	public static string playerPref_startUpAlert = "gbverw3r2afcFgwnfh76wer6t3wn";
	
	public static string playerPref_GSignInOnGameFirstOpen = "mdfljcnf7r87m3m2b4bkm";
	public static string playerPref_MoreGamesPurchaseWindow = "nvcjnasfw5ere23nsdjfbvf";
	public static string playerPref_RewardedVideoLastShow = "lkvnuf7634mnffb6235nkdf";
	public static string playerPref_chaseNewBadge = "djbfywer8q4tfmt45";
	public static string playerPref_NewBadgeMoreGamesHomeScreen_Time = "uiugjabeasrksr2a83rybzsfqe";
	public static string playerPref_isNewBadgeMoreGamesHomeScreenShown = "nvknalihg76sdfu53knbncb";
	public static string playerPref_RemoveAds = "kdfnwuerhrf385tr34ebn";
	public static string playerPref_AdsIgonreFirstInstall = "mfoicjwaef3485esldjfcb";
	public static string playerPref_AdsIgonreFirstInstall_StrtTime = "kerfq739r283wtbelfsdlifu834r";
	public static string playerPref_Tot3StarCount = "jbcnzflj74374r23jhvsd7dsg";
	public static string playerPref_MoregamesLastShow = "asdryetrezzzzsxsswwqwgmrme";
	
	// New badge More games button
	public static  string playerPref_didClickMoreGames = "didclick";
	
	public static string playerPref_chaseTotAttempts = "snfuhawsnf347534wjbvkhfbd";
	
	public static string playerPref_ForcedLowMode = "sdkncwef8743dert4cmbzfsdkf";
	
	// player pref - fbconnect for mission
	public static string playerPref_firstMissionFbConnect = "dknfuer3j4b534nsdmfnhasg7634rwe";
	public static string playerPref_Game_Version_Php = "lkjif8er4wegyhvahhjvordfg";
	public static string playerPref_Game_Updatae_LastShownTime = "dkfhksdbf34u5h478egsydvfd";
	public static string playerPref_SpinCount = "ndkjfhvauerf634r5uebhvf";
	public static string playerPref_SpinTime = "kdflnshf35834qbkjsdhfysf";
	public static string playerPref_LW_HandAnim = "sdfuweyfrg23ewsvdhfc";
	public static string playerPref_ChaseUnlockAlert = "ruihgdgwe4lkkfesdf323rsdg";
	public static string playerPref_CoinWatchvideo_HandAnim = "khfuewibvjdvjb4rr435u23br";
	
	// Mission New Badge
	public static string playerPref_Mission_NewBadge  = "kjfuegfi73454hvfyaesftgu4e";
	public static string playerPref_DailyChallengeDatas = "iureygbvjkrhguyryfga74ert34tbl";
	public static string playerPref_DailyChallenge_LastAddedTime = "dhfugtub4t3ubhdfbywe";
	public static string playerPref_LevelGeneration_DailyChallenge= "idnfewbi4r5345qajbsdf";
	public static string playerPref_DailyChallenge_HandAnim ="sdfuwe23atrb4websf";
	public static string playerPref_DailyChallenge_PreFilledLev = "wetfbcwekhrkj5b4jwb5rkjbfwyer";
	
	public static string playerPref_Language_Idx = "jutinglos345deqr";
    /// <summary>
    /// The three daily-challenge data keys are different strings, so each names its own stored
    /// entry, and data saved under one of them is never seen when reading another.
    /// </summary>
    public static string playerPref_DailyChallengeDatas_New = "jfhyw345gfas4h5jhjbdf";
    public static string playerPref_DailyChallengeDatas_v111 = "hl;gaih34u5t93427asbfdasfg";



//******************************************************************** Layer & Tag Strings
    public static string layer_CollisionCheck = "CollsionCheck";
    public static string layer_3DUI = "3DUI";
    public static string layer_Characters = "Characters";
    public static string layer_selection = "selection";

    /// <summary>
    /// Player and Finish are among Unity's built-in tags, but every other tag string here has to
    /// exist in the project's tag list, since CompareTag against an undefined tag reports an error
    /// instead of returning false.
    /// </summary>
    public static string Tag_Hero = "Hero_";
    public static string Tag_Player = "Player";

    public static string Tag_ThrowObj = "ThrowObj";
    public static string Tag_KickObj = "KickObj";
    public static string Tag_Letter = "Letters";

    public static string Tag_SplPowers = "SplPowers";

    public static string Tag_Finish = "Finish";

    public static string Tag_CollectionObj = "CollectionItems";
    public static string Tag_BB_Item = "BB_Items";
    public static string Tag_BB_DestArea = "BB_DestArea";

    public static string Tag_MissionFailedGate = "MissionFailedGate";



    /// <summary>
    /// Tag comparison is exact, so Tag_DynamicObj matches only objects tagged with exactly that
    /// text, not longer tags that merely begin with it.
    /// </summary>
    public static string Tag_DynamicObj = "Obj";

    public static string Tag_EnergyItem = "EnergyItems";

    public static string Tag_Coin = "Coin";
    public static string Tag_Glow = "Glow";
	public static string Tag_MapBtnGlow = "MapBtnGlow";



    public static string Tag_Bag = "Bag";



//******************************************************************** ImageResources

    // HOME UI
    public static string _leaderBoard = "Images/UI/LeaderBoard";
    /// <summary>
    /// The image entries are slash-separated asset paths without file extensions, and two fields
    /// can point at one asset: _CountDown_Glow and _glowLB both name the same Glow image, so
    /// renaming that file affects both.
    /// </summary>
    public static string _Settings = "Images/UI/Setting";
	public static string _Settings_tilt = "Images/UI/Setting_tilt";
    public static string _Life = "Images/UI/Life";
    public static string _CoinImg = "Images/UI/Coin";
    public static string _KeyImg = "Images/UI/Key";
    public static string _Email = "Images/UI/Mail";
    public static string _SendLife = "Images/UI/SendLife";
    public static string _Achievement = "Images/UI/Achievement";
    public static string _AllShare = "Images/UI/Share";
    /// <summary>
    /// _MoreGames sits in the purchase-items folder rather than the UI folder, the same directory
    /// that Path_purchaseItemsImages names.
    /// </summary>
    public static string _MoreGames = "Images/PurchaseItems/igtmore";
    public static string _WatchVideo = "Images/UI/Watchvideo";

	public static string _Shop_HS = "Images/UI/Shop";
	public static string _FConnect = "Images/UI/FB";
    public static string _Menu = "Images/UI/Menu";
    public static string _Chase = "Images/UI/Chase_btn"; 
	public static string _MissionBtn = "Images/UI/Mission_Btn";
    public static string _MissionBtn_Icon = "Images/UI/Mission_BtnIcon";
	// Daily Challenge
    public static string _DC_Btn = "Images/UI/DC_Btn";
	
	//General btn
	public static string _AcceptYellow = "Images/UI/Btn2";
	public static string _Blue_btn = "Images/UI/Bluebtn";

    //Main Menus
    public static string _Hs_Menu_Bg = "Images/UI/Base_green";
    public static string _CornerBoard_green = "Images/UI/CornerBoard_green";
    public static string _CornerBoard_green_Rt = "Images/UI/CornerBoard_green_Rt";
    public static string _ScoreBoard_green = "Images/UI/ScoreBoard_green";
    public static string _Plus_Icon = "Images/UI/Plus_Icon";

    // Setting UI
    public static string _SettingsBg = "Images/UI/SettingBoard";
    public static string _SettingsBar = "Images/UI/SettingsBar";
    public static string _CloseRect = "Images/UI/RectClose";

    public static string _Music = "Images/UI/Music";
    public static string _Sound = "Images/UI/Sound";
    public static string _Notification = "Images/UI/Notify";
    public static string _RestorePurchase = "Images/UI/Restore";
    public static string _FbIcon = "Images/UI/FBIcon";

    public static string _GlobeIcon = "Images/UI/Globe_Icon";
    public static string _BustedIcon = "Images/UI/Busted_Icon";
    public static string _TopchaseIcon = "Images/UI/Topchase_Icon";

    /// <summary>
    /// _On and _Off give one image per state of a setting; each is a separate path, so renaming
    /// either asset means updating its field.
    /// </summary>
    public static string _On = "Images/UI/ON";
    public static string _Off = "Images/UI/OFF";


    //SaveMe UI
    public static string _SaveMeBG = "Images/UI/SaveMeScreen";
    public static string _SaveMeCorn = "Images/UI/SaveMeCorner";
    public static string _SaveMeRed = "Images/UI/SavemeRed";
    public static string _SaveMeGreen = "Images/UI/SavemeGreen";
    public static string _SaveMeWatchVideo = "Images/UI/saveMeWatchvideo";
    public static string _SaveMeUseKey = "Images/UI/saveMeUseKey";

    //Pause UI
    public static string _Pause_Bg = "Images/UI/AlertBoard_Red";
    public static string _Pause_Resume = "Images/UI/Pause_Resume";
    public static string _Pause_Back = "Images/UI/Pause_Back";
	public static string _Pause_Boost = "Images/UI/Pause_Boost";

    // Abort UI
    public static string _Abort_BG = "Images/UI/AbortBG";
    public static string _Abort_Ok = "Images/UI/Abort_Ok";
    public static string _Abort_Cancel = "Images/UI/Abort_Cancel";

    public static string _Abort_Life = "Images/UI/Abort_NegativeLife";
    public static string _Abort_LifeIcon = "Images/UI/Abort_HearIcon";

    //New Mission No more lives
    public static string _NoMoreLives_BG = "Images/UI/NoMoreLivesBG";
    public static string _NoMoreLives_AskFriends = "Images/UI/AskfriendsBtn";
    public static string _NoMoreLives_GetFree = "Images/UI/GetFreeBtn";
    public static string _NoMoreLives_PriceTag = "Images/UI/LifepriceTag";

    //New Mission not enough keys 
    public static string _NotEnoughKeys_BG = "Images/UI/NotEnoughKeyBG";
    public static string _NotEnoughKeys_priceTag = "Images/UI/KeyPriceTag";

    // GameOver endless run
    public static string _EndlessRun_GameOver_TabBG = "Images/UI/EndlessRunGameOverTabBg";
    public static string _EndlessRun_GameOver_TopChaseTab = "Images/UI/EndlessRunGameOverTopChase_Tab";
    public static string _EndlessRun_GameOver_BustedTab = "Images/UI/EndlessRunGameOverBusted_Tab";
    public static string _GameOver_ScrollBar = "Images/UI/ListBar";
	public static string _GameOver_BG = "Images/UI/PlaneBG_red";
	public static string _GameOver_Home = "Images/UI/RoundHomeBtn";
	public static string _GameOver_Play = "Images/UI/RoundPlaybtn";
	
	public static string _GameOver_CoinCount = "Images/UI/CoinScore";
	public static string _GameOver_KeyCount = "Images/UI/KeyScore";
	public static string _GameOver_LifeCount = "Images/UI/LifeScore";
	
	
	// Purchase Items UI
	
	public static string _Shop_Tab = "Images/UI/Shop_Tabs";
    public static string _Shop_Back = "Images/UI/Shop_Back";
	public static string _Shop_ScrollBar ="Images/UI/Shop_ScrollBar";
	public static string _Shop_Boost  ="Images/UI/Shop_Boost";
	public static string _Shop_Combo  ="Images/UI/Shop_Combo";
	public static string _Shop_Free ="Images/UI/Shop_Free";
	public static string _Shop_Store  ="Images/UI/Shop_Store";
	
	public static string _Shop_PriceBg = "Images/UI/Shop_PriceTag";
	
	public static string _Store_Icon = "Images/UI/Store_icon";
	public static string _Combo_Icon = "Images/UI/Combo_icon";
	public static string _Boost_Icon  = "Images/UI/Boost_icon";
	public static string _Free_Icon  = "Images/UI/Free_icon";
	


    // In Game UI
    public static string _Game_PauseBtn = "Images/UI/Pause_btn";
    public static string _Game_MapDock = "Images/UI/Mapdock";
    public static string _Game_ChaseHeader = "Images/UI/ChaseHeader";
    public static string _Game_LifeBar_Green = "Images/UI/LifeBar";
    public static string _Game_LifeBar_Red = "Images/UI/LifeBar_Red";

    // Missions
    public static string _countDown_Bg = "Images/UI/countdownBG"; 
    public static string _CountDown_Glow = "Images/UI/Glow"; 
    public static string _Mission_TagRound = "Images/UI/Tag_Maroon";
    public static string _StarImg = "Images/UI/StarImage";
    public static string _Star_Empty = "Images/UI/StarImage_Null";
    public static string _Retry = "Images/UI/Replay_btn";
    public static string _Next = "Images/UI/Next_btn";
    public static string _DotImg = "Images/UI/Dots";
    public static string _MissionGameOverTab = "Images/UI/Mission_Gameover_Tab";
    
    
    
    // MenuMore
    public static string _Menu_Bg = "Images/UI/MenuBg";
    public static string _About = "Images/UI/About";
    public static string _lkc_btn = "Images/UI/menu_lkc_btn";
    // LeaderBoard
    public static string _Button_select = "Images/UI/Btn_select";
    public static string _MoveRight = "Images/UI/MoveRightR";
    public static string _glowLB = "Images/UI/Glow";
    public static string _BtnEnable_MC_LB = "Images/UI/Btn_EnableLB";
    public static string _BtnDisable_MC_LB = "Images/UI/Btn_DisableLB";
    public static string _Leaderboard_FB_Alert = "Images/UI/Leaderboard_FB_Alert";

    public static string _Chs_FBLB_Tab = "Images/UI/Chs_Facebook_Tab";
    public static string _Msn_Fb_FriendsTab = "Images/UI/Msn_Friends_Tab";
	public static string _MC_FbLB_Tab_Bg = "Images/UI/MCTabLBBg";
	public static string _MC_FbLB_Tab_Bg_grn = "Images/UI/MCTabLBBg_grn";
	
    public static string _FacebookLB = "Images/UI/FacebookLB";
    public static string _GoogleLB = "Images/UI/GoogleLB";
    public static string _GreyOverLay = "Images/UI/GreyOverlay";


    //PowerUps
    public static string _Magnet = "Images/UI/magnet";
	
    public static string _MedPlus = "Images/UI/MedPlus";
    public static string _MedKit = "Images/UI/MedKit";

    public static string _coin2X = "Images/UI/coin_2x";
    public static string _coin3x ="Images/UI/coin_3x";
	
	/// <summary>
	/// The store versions of the 2x and 3x coin images are separate assets from the in-game ones
	/// above, so each pair has to be kept in step by hand.
	/// </summary>
	public static string _coin2X_Store = "Images/UI/coin_2x_Store";
    public static string _coin3x_Store ="Images/UI/coin_3x_Store";

    public static string _Invisble = "Images/UI/invisible";
    public static string _SpdInc = "Images/UI/SpdInc";
    public static string _SpdDec = "Images/UI/SpdDec";
	
	public static string _Busted = "Images/UI/BustedBadge";
	
	public static string _Arrow = "Images/UI/Arrow";
	public static string _HandTap = "Images/UI/hand_Tap";
	public static string _Lock = "Images/UI/lock";
	
	public static string _Bottle = "Images/UI/Bottle";
	public static string _Ball = "Images/UI/Ball";
	public static string _TickMark = "Images/UI/TickMark";
	public static string _Button_Green = "Images/UI/Btn_Green";
	public static string _Button_Blue = "Images/UI/Btn_Blue";
	public static string _Button_Red = "Images/UI/Btn_Red";
	
	public static string _AlertBoard_Blue = "Images/UI/AlertBoard_Blue";
	public static string _AlertBoard_Green = "Images/UI/AlertBoard_Green";
	public static string _AlertBoard_IconBG = "Images/UI/AlertBoardIconBG";
	
	public static string _TalkingCloud = "Images/UI/Talking Cloud";
	
	public static string _BBHeader = "Images/UI/BringBackHeader";
	
	
	public static string _MapPointer = "Images/UI/MapPointer";
	public static string _ScoreMultiplier = "Images/UI/ScoreMultiplier";
	
	public static string _UpgradeON = "Images/UI/prgrs_on"; 
	public static string _UpgradeOFF = "Images/UI/prgrs_off"; 
	
	public static string _Jump = "Images/UI/jump"; 
	public static string _Slide = "Images/UI/slide"; 
	
	public static string _PopupInfoBG = "Images/UI/popupinfoBG";
	
	// feed related
	public static string _Whatsapp="Images/UI/whatsapp";
	public static string _Twitter = "Images/UI/Twitter";
	public static string _EmailShare = "Images/UI/EMail";
	public static string _Message = "Images/UI/Message";
	
	public static string _New = "Images/UI/new";
	
	public static string _RateitBg = "Images/UI/Rateit_BG";
	
	public static string _wordDock = "Images/UI/worddock";
	
	public static string _EmailCount = "Images/UI/MailCount";
	
	public static string _skipLevel = "Images/UI/SkipButton";
	
	// MoreGames
	public static string _GameIcon = "Images/Character_Color"; 
	public static string aboutTxt ="Images/AboutDescription";
	public static string MoregamesTitle  = "Images/MoregameTitle";
	public static string _street_chaser = "Images/StreetChaserTitle";
	
	public static string _luckyWheel = "Images/UI/luckywheel";
	public static string _luckyWheel_Bottom = "Images/UI/LuckyWheelBottom";
	public static string _luckyWheel_SpinBtn = "Images/UI/LuckyWheel_Spin_btn";
	public static string _luckyWheel_Home = "Images/UI/LuckyWheel_home";
	public static string _GameOver_CoinCountVideo = "Images/UI/CoinScore2";
	
	// Daily Challenge
	public static string _BlueGift = "Images/UI/DC_Gift_Blue";
	public static string _OrangeGift = "Images/UI/DC_Gift_Orange";
	public static string _RoseGift = "Images/UI/DC_Gift_Rose";
	
	public static string _DC_ScrollBar = "Images/UI/DailyChallengeBar";
	
	//Daily Ch Result Screen
	public static string _SmileGreen = "Images/UI/Smily_Green";
	public static string _SmileRed = "Images/UI/Smily_Red";
	
	//Multilanguage Support
	public static string _Radio_On = "Images/UI/Radio_On";
	public static string _Radio_Off = "Images/UI/Radio_Off";
	public static string _Swipe_Trail = "Images/UI/swipe_Trail";
	public static string _loadCircle = "Images/UI/loadcircle";
	
	// English alphabets
	public static string _Eng_Abort_Cancel = "Images/UI/Eng_Abort_Cancel";
	/// <summary>
	/// Each Eng_ path parallels a plain one elsewhere, as Eng_Abort_Ok does Abort_Ok, so an image
	/// with an English-text version exists twice in the UI folder under two names.
	/// </summary>
	public static string _Eng_Abort_Ok = "Images/UI/Eng_Abort_Ok";
	public static string _Eng_AskfriendsBtn = "Images/UI/Eng_AskfriendsBtn";
	public static string _Eng_BustedBadge = "Images/UI/Eng_BustedBadge";
	public static string _Eng_GetFreeBtn= "Images/UI/Eng_GetFreeBtn";
	public static string _Eng_MenuBg = "Images/UI/Eng_MenuBg";
	public static string _Eng_new = "Images/UI/Eng_new";
	public static string _Eng_saveMeWatchvideo = "Images/UI/Eng_saveMeWatchvideo";
	public static string _Eng_Shop_Tabs = "Images/UI/Eng_Shop_Tabs";


    // Facebook Resources

    public static string AlphaHalfButton = "Images/Coinscorebg";
    public static string LikePageTitle = "Images/LikeUs";
    public static string fbInvite = "Images/UI/F_Invite";

    public static string mailCheckBox = "Images/UI/CheckBox";
    public static string mailCheckMarkBox = "Images/UI/Checkmark";


    public static string map_ScoreBoard = "Images/UI/Scoredock";
	
	public static string _gpluse_Signin_Btn = "Images/UI/gplus_sign_btn";

//******************************************************************** Fonts


    public static string Font_TitanOne = "Fonts/TitanOne-Regular";
    /// <summary>
    /// Font paths keep the spaces the asset names contain, as in nulshock bd and TT Masters DEMO
    /// Black, and must match those names exactly.
    /// </summary>
    public static string Font_Nunito = "Fonts/Nunito-Regular";
    public static string Font_Jellee_Roman = "Fonts/Jellee-Roman";
    public static string Font_nulshock = "Fonts/nulshock bd";
    public static string Font_Nunito_Bold = "Fonts/Nunito-Bold";

    public static string Font_TakeYour = "Fonts/TakeYourClothesOffWhenYouDance";
	public static string Font_alpha_echo = "Fonts/alpha_echo";
	public static string Font_alpha_echo_1 = "Fonts/alpha_echo_1";
	public static string Font_TTMasters = "Fonts/TT Masters DEMO Black";
    public static string Font_chelaOne = "Fonts/ChelaOne-Regular";
    public static string Font_SevenSegment = "Fonts/LED";
	public static string Font_LemonR = "Fonts/Lemon-Regular";

//***************************************************************************AUDIOS
	public static string AudioClipsPath = "Audio/";
	/// <summary>
	/// AudioClipsPath_Coins lies inside the folder named by AudioClipsPath and ends in an
	/// underscore, so a suffix has to be appended to name a single clip.
	/// </summary>
	public static string AudioClipsPath_Coins = "Audio/CoinSounds/Coin_";
	
//***************************************************************************
	//Social
    public static int nFBLoginLife = 5;
    /// <summary>
    /// These are life counts for each social action; nFBLoginLife and nFBInviteLife have no text
    /// field here, while each of the six share counts feeds exactly one text field below.
    /// </summary>
    public static int nFBInviteLife = 2;
    public static int nFBShareLife = 2;
    public static int nWhatsappShareLife = 1;
	public static int nTwitterShareLife = 1;
    public static int nSMSShareLife = 1;
	public static int nInstaShareLife = 1;
	public static int nMailShareLife = 1;
	
    /// <summary>
    /// Each text is built once, when the statics initialize, after its count above already holds
    /// its value: "Get " + 2 + " Lives" gives "Get 2 Lives". Moving a text field above its count
    /// would make it read the default 0, and changing a count later at runtime leaves the text as
    /// it was first built.
    /// </summary>
    public static string fbText = "Get " + nFBShareLife + " Lives";
	public static string whatsAppText = "Get " + nWhatsappShareLife + " Lives";
	public static string instaText = "Get " + nInstaShareLife + " Lives";
	public static string smsText = "Get " + nSMSShareLife + " Lives";
	public static string mailText = "Get " + nMailShareLife + " Lives";
	public static string twitterText = "Get " + nTwitterShareLife + " Lives";
	
	
	/// <summary>
	/// There is one last-share name per platform here and one pending name per platform below, six
	/// of each, listed in the same platform order in both groups.
	/// </summary>
	public static string fbLastShare = "fbLastShare";
	public static string whatsAppLastShare = "whatsAppLastShare";
	public static string smsLastShare = "smsLastShare";
	public static string mailLastShare = "mailLastShare";
	public static string twitterLastShare = "twitterLastShare";
	public static string instaLastShare = "instaLastShare";
	
	public static string pendingFBShare = "pendingFBShare";
	public static string pendingwhatsAppShare = "pendingwhatsAppShare";
	public static string pendingSMSShare = "pendingSMSShare";
	public static string pendingMailShare = "pendingMailShare";
	public static string pendingTwitterShare = "pendingTwitterShare";
	public static string pendingInstaShare = "pendingInstaShare";
	
    /// <summary>
    /// 24 * 60 and 12 * 60 are evaluated when the statics initialize, giving 1440 and 720 as long
    /// values, so the invite interval is half the share interval; the unit is whatever the values
    /// are compared against.
    /// </summary>
    public static long dFBShareTime = 24 * 60;
    public static long dOtherShareTime = 24 * 60;
    public static long dFBInviteTime = 12 * 60;

    /// <summary>
    /// These per-platform caps are separate numbers from the per-share rewards above, and none is
    /// computed from another, so keeping them consistent is done by hand.
    /// </summary>
    public static int fbMaxShareLife = 15;
    public static int twitterMaxShareLife = 9;
    public static int instaMaxShareLife = 10;
    public static int whatsappMaxShareLife = 5;
    public static int mailMaxShareLife = 6;
    public static int msgMaxShareLife = 5;


//******************************************************************************// HP&MP CONSTANTS

	// Way search
    public static int nWAY_SEARCH_RADIUS = 5;

    // Hero Hp & Mp;
    public static float HeroMinimumScale = 0.1f;
    /// <summary>
    /// Hero and AI player use the same height, 0.487, and the same width, 0.12, but as separate
    /// fields, so tuning one pair leaves the other unchanged.
    /// </summary>
    public static float HeroHeight = 0.487f;
    public static float HeroWidth = 0.12f;

    //AIPlayer
    public static float AIPlayerHeight = 0.487f;
    public static float AIPlayerWidth = 0.12f;
    
    // Object Placing Max Size
    public static int OBJMAXSIZE = 250;
    /// <summary>
    /// These three counts have no initializer and start at 0, unlike their neighbours, so they hold
    /// a real count only after something assigns them.
    /// </summary>
    public static int nNoOfStaticObj;
    public static int nNoOfDynamicObj;
    public static int nValfrStaticObjEnablingInPath;
    public static int nNoOfMovingObj = 4;
	public static int nNoOfEnergyItems = 2;
    public static int nNoOfSplPowers = 10;
    public static float fInitRandValfrObjPlacing = 30f;
    public static float fRandValFrObjPlacing = 1f;
    public static int nConsValFrRandValSelection = 1;

    /// <summary>
    /// The nSumOfProb_ totals all start at 0, and nothing in this class adds to them.
    /// </summary>
    public static int nSumOfProb_DynamicObj = 0;

    /// <summary>
    /// A three-element int array created with every element 0; its length is fixed at 3, so index 3
    /// or higher throws IndexOutOfRangeException.
    /// </summary>
    public static int[] nValArrForEachStaticObjEnableProbability = new int[3];
    public static int nSumOfProb_StaticObj = 0;

    public static int nSumOfProb_CoinObj = 0;
    public static int nSumOfProb_SplPowersObj = 0;

    // Probabilities
    public static int nDynamicObj_PlacingProb = 30;
    /// <summary>
    /// The chances in this group are ints, while fMissionItemMissingProb and
    /// fChallengeItemCrossedProb further down are floats between 0 and 1, so the two groups are on
    /// different scales and a value can't be moved from one to the other unchanged.
    /// </summary>
    public static float nKick_Throw_AdjFactor = 1f;
	public static int nVehicle_SelProb = 50;
    public static int nSurpriseAI_SelProb = 90;
    public static int nSplPowers_PlacingProb = 100;
    public static int nSplPow_Pos_AdjFactor = 1;
    public static int nSplPow_Neg_AdjFactor = 1;
    public static int nCoin_PlacingProb = 0;

    // AI
    public static double AI_dOffsetSwitchingTime = 30.0f;       // In game sec
    public static double AI_dTotHiddingTime = 5.0f;             // In game sec
    public static double AI_dStrtTimefrOffsetSwitchng = 0.0f;                 // In Game sec
    public static double AI_dStrtTimeFrAIPlayerHiding = 0.0f;

    // use keys
    public static float useKeyLifeStartTime = 0f;
    /// <summary>
    /// The start fields begin at 0 and the paired totals are 5 for key use and 3 for each
    /// countdown; every one of them is a mutable static shared by all readers.
    /// </summary>
    public static float useKeyTotLifeTime = 5f;
    public static float fPauseScreenStrtTime = 0f;
	public static float fSurviveScreenStrtTime = 0;
	
	public static float fUseKeyCountDownStrtTime = 0f;
	public static float fUseKeyCountDownTotTime = 3f;
	
	public static float fResumeCountDownStartTime = 0f;
    public static float fResumeCountDownTotTime = 3f;

    public static float fLevelUpStartTime = 0f;
    public static float fLevelUpAnimTotTime = 5f;

    // Accelerate
    public static int PartialObjPlacement_MaxStep = System.Enum.GetNames(typeof(Object_Placement_Techniques)).Length;
    /// <summary>
    /// fGlobal_Spd_Multiplier has no initializer and starts at 0, outside the 0.85 to 1.6 range
    /// given by the next two fields, until something assigns it.
    /// </summary>
    public static float fGlobal_Spd_Multiplier;
    public static float fGlobal_Spd_Multiplier_Min = 0.85f;
    public static float fGlobal_Spd_Multiplier_Max = 1.6f;
    public static float fGlobal_Spd_Multiplier_Interval = 300;
    public static float fDiffSpd_CurVal_Mission = 0.8f;
    public static float fDiffSpd_MinVal_Mission = 0.6f;
    public static float fDiffSpd_MaxVal_Mission = 1.2f;
    public static float fMission_Spd_Multiplier = 1.0f;

    /// <summary>
    /// fChasingStrtTime is the only start time here that begins below zero, at -5; bChaseStrtd and
    /// the chase times are shared mutable statics, so their values persist between uses.
    /// </summary>
    public static float ChasingRadius = 2.5f;
    public static float ChasingTime = 30f;
    public static float fChasingStrtTime = -5f;
    public static bool bChaseStrtd = false;
    public static float fGapbtwChases = 15f;

    /// <summary>
    /// The inner level-up radius, 0.5, is smaller than the outer one, 0.75, and the two
    /// acceleration radii differ tenfold: 2 for the AI player against 20 for the hero.
    /// </summary>
    public static float fLevelUpOuterRadius = 0.75f;
    public static float fLevelUpInnerRadius = 0.5f;
    public static float fAccelerationRadius_AiPlayer = 2.0f;
    public static float fAccelerationRadius_Hero = 20.0f;

    public static float fRadius_heroStrtToChaseNewAiPlayer = 4.0f;

    public static int nCollItemPlacingProb = 100;

    public static float fMinDistBtwCollectionItems = 1f; // Minimum distance between two items
    public static string hero_purchase_id;    
    public static float fMissionItemMissingProb = 0.2f;
    public static float fChallengeItemCrossedProb = 0.5f;
    /// <summary>
    /// play_hero_idx has no initializer, so reading it before assignment gives 0, the first index,
    /// rather than an error.
    /// </summary>
    public static int play_hero_idx;

	// Missions
    public static int nZoneCount = 5;
	/// <summary>
	/// The mission numbers are five zones, a gate distance of 17, a 0.5 life-decrease time and one
	/// key per revive; nTotKeysCount below starts at 3 but, being a static field, can change while
	/// the game runs.
	/// </summary>
	public static int nDistBtwHero_MissionEndGate = 17;
	public static float fLifeDecreasingTotTime = 0.5f;
	public static int nNoOfKeysToRevive = 1;

	public static int nTotKeysCount = 3;
	public static int nNoOfCollectedCoins = 0;
    /// <summary>
    /// nNoOfCollectedCoins starts at 0 and nTotNoOfCoins at 100. Unity does not reset static fields
    /// when a scene loads, so a count left over from an earlier run stays until some code resets
    /// it.
    /// </summary>
    public static int nTotNoOfCoins = 100;
    public static float nAnimation_Default_Spd = 1.1f;

    /// <summary>
    /// nUpgrade_CurState is declared without a size and is null until created.
    /// </summary>
    public static int[] nUpgrade_CurState;
	
	// Multipliers 
	public static float Multiplier_MedPlus;
    /// <summary>
    /// The MedPlus, MedKit, Ball and Bottle multipliers have no initializer and start at 0, while
    /// Multiplier_Score starts at 1, so any product with one of the zero fields comes out as 0
    /// until that field is set.
    /// </summary>
    public static float Multiplier_MedKit;
    public static float Multiplier_Ball;
    public static float Multiplier_Bottle;
    public static int Multiplier_Score = 1;
    //*************************************************************************************Missions *************************************

    public static string[] MISSION_GLOBAL_VIRTUAL_NAMES = new string[] { " Gopi ", " Aswin ", " Sanso ", " Clara ", " John ", " Sarah ", " Ragav ", " Raj ", " Srini ", " Eaga ",
        " Joffery ", " Tyrion ", " Sandy ", " Prem ", " Kingston ", " Thilak ", " Lucy ", " Victor ", " Annie ", " Mahi ", " Venkat ", " Chandru ", " Arthur ", " Missandi ", " Ryan ", " Mahesh ", " Sophia ", " Albert ", " Peter ",
        " Cersie ", " Saro ", " Guna ", " Haneef ", " Madhu ", " milena ", " Adam ", " Glen ", " Arya ", " Sansa ", " Bran ", " Khalesi ", " Clegane ", " Khal ", " Ramsey ", " Margaery ", " Ygritte ", " Jorah ",
        " Stannis ", " Samwel ", " Oberyn ", " Bipin ", " Vicky ", " Kaja ", " Mani ", " Thalapathi ", " Krish ", " Bronn ", " Theon ", " Jaimee ", " Isha ", " Seema ", " Rithu ", " Aditi ", " Anand ", " Ponmani ",
        " Kamal ", " Shyam ", " Paul ", " Mathew ", " Parker ", " Marta ", " Tanya ", " Dominic ", " Maya ", " Logan ", " Olivia ", " Isabella ", " Raihana ", " Toshi ", " Arun ", " Saravanan ", " Kandha ", " Toyo ", " Yoshio ", " Dinesh ", " Jack ", " Sam ", " Juliana ", " Shima ", " Robert ",
        " Vipin ", " Linda ", " Koyuki ", " Mary ", " Mark ", " Kevin ", " Aarav ", " Nitin ", " Eliza ", " Jeevan " };

    /// <summary>
    /// Twenty names, at indexes 0 to 19. Entries carry surrounding spaces, but not every entry has
    /// the leading one, so text built from them varies in spacing, and exact comparisons need the
    /// same padding.
    /// </summary>
    public static string[] CHASE_GLOBAL_VIRTUAL_NAMES = new string[] { "Gopi ", " Aswin ", " Sanso ", " Clara ", " John ", " Sarah ", " Ragav ", " Raj ", " Srini ", " Eaga ", "Joffery ", " Stannis ", "Samwel ", " Oberyn ", " Bipin ", " Vicky ", " Kaja ", " Mani ", "Thalapathi ", " Krish " };

    /// <summary>
    /// Both count arrays are null until created, and their lengths are whatever the assigning code
    /// chooses.
    /// </summary>
    public static int[] Wanted_Kick_Count;
    public static int[] Wanted_Throw_Count;

    /// <summary>
    /// REWARD_VIDEO_TOTAL_TIME is an int, unlike the float times around it, so in integer division
    /// 3 / 2 gives 1; LIFE_DECREASE_MIN_TIME is a separate float, 30, unrelated to
    /// fLifeDecreasingTotTime.
    /// </summary>
    public static int REWARD_VIDEO_TOTAL_TIME = 3;
    public static float LIFE_DECREASE_MIN_TIME = 30f;

    //************In-App Purchase Variables ************

    public const int INAP_ALERT_OFFER_Life1 = 0;
    /// <summary>
    /// Twelve consecutive offer indexes, three per kind in the order life, key, coin, combo.
    /// Because of this layout, value / 3 gives the kind and value % 3 the tier: Coin2 = 7 gives 7 /
    /// 3 = 2 (coin) and 7 % 3 = 1 (second tier).
    /// </summary>
    public const int INAP_ALERT_OFFER_Life2 = 1;
    public const int INAP_ALERT_OFFER_Life3 = 2;
    public const int INAP_ALERT_OFFER_Key1 = 3;
    public const int INAP_ALERT_OFFER_Key2 = 4;
    public const int INAP_ALERT_OFFER_Key3 = 5;
    public const int INAP_ALERT_OFFER_Coin1 = 6;
    public const int INAP_ALERT_OFFER_Coin2 = 7;
    public const int INAP_ALERT_OFFER_Coin3 = 8;
    public const int INAP_ALERT_OFFER_Combo1 = 9;
    public const int INAP_ALERT_OFFER_Combo2 = 10;
    public const int INAP_ALERT_OFFER_Combo3 = 11;

    public const int nBB_Demo_LevelID = 13;				// Demo level for Bring Back 

    /// <summary>
    /// The elapse time is const and fixed at compile time, while its partner
    /// fWF_OriginalCharPlacedTime is a mutable start time that begins at 0.
    /// </summary>
    public const float WF_ORIGINAL_CHAR_ELAPSE_TIME = 20.0f;
    public static float fWF_OriginalCharPlacedTime = 0f;

    /// <summary>
    /// One flag shared by every reader; nothing in this class clears it, so whatever sets it to
    /// true also has to set it back.
    /// </summary>
    public static bool isButtonClicked = false;

    // Mini game related constants
    public static float Interval_Coin = 2 * 60f;
    /// <summary>
    /// 2 * 60f and 3 * 60f are evaluated once, as floats, when the statics initialize, giving 120,
    /// 180 and 120 for coin, magnet and shield.
    /// </summary>
    public static float Interval_Magnet = 3 * 60f;
    public static float Interval_Shield = 2 * 60f;
    public static float fDist_GroundTo_HeroHead = 0.42f;


    // Chase Spl Powers
    public static float[,] splPowers_Chase_placedObj = new float[3, 3];
    /// <summary>
    /// The grid above is 3 by 3, nine floats that all start at 0, with valid indexes 0 to 2 on each
    /// axis; the interval is 30 and the last-placed time starts at 0.
    /// </summary>
    public static float splPowers_Chase_Interval = 30f;
    public static float splPowers_Chase_LastPlacedTime = 0f;
    /// <summary>
    /// playerString has the same text as Tag_Player, but the const is copied into callers at
    /// compile time while Tag_Player can be reassigned, so the two can differ at runtime.
    /// </summary>
    public const string playerString = "Player";

    // time remaining for above powers
    public static float fMagnetPowerStartTime = 0f;
    /// <summary>
    /// Every power here has a total of 10 and a start of 0, and the magnet also has a radius of 2;
    /// each power keeps its own start field, so setting one doesn't touch another's.
    /// </summary>
    public static float fMagnetPowerTotTime = 10f;
    public static float fMagnetPowerRadius = 2f;
    public static float fCoin_2x_StartTime = 0f;
    public static float fCoin_2x_TotTime = 10f;
    public static float fCoin_3x_StartTime = 0f;
    public static float fCoin_3x_TotTime = 10f;
    public static float fInvisbleMode_StartTime = 0f;
    public static float fInvisbleMode_TotTime = 10f;
    public static float fSpdInc_StartTime = 0f;
    public static float fSpdInc_TotTime = 10f;
    public static float fSpdDec_StartTime = 0f;
    public static float fSpdDec_TotTime = 10f;


    /// <summary>
    /// Arrays of fixed length, 10 and 5, whose slots are all null until filled.
    /// </summary>
    public static string[] AIPlayer_FacePicx = new string[10];
    public static string[] Hero_FacePicx = new string[5];

    public static float GAME_TO_REAL_WORLD_DIST_MULTIPLIER = 2.2f;
    public static float INITIAL_DISTGAP_BTW_HERO_ENEMY = 0.0f;

    // Rate app ids

    public const string iosRateAppID = "YOUR_IOS_APP_ID";
    /// <summary>
    /// Both rate ids are const; the Android one has the dotted reverse-domain form of an Android
    /// package name.
    /// </summary>
    public const string androidRateAppID = "com.zensafen.streetchaser";

    //******************** Resources ***********************

    // texture resources
    public static Sprite Spr_Bottle;
    /// <summary>
    /// Sprite fields have no initializer and are null until assigned; a sprite stored here stays
    /// referenced, and is seen by every reader, until the field is replaced.
    /// </summary>
    public static Sprite Spr_Ball;
    public static Sprite Spr_Slide;
    public static Sprite Spr_Jump;
    public static Sprite Spr_Coin;
    /// <summary>
    /// The two sprite arrays are null until created, like collectionItemsImg and BringBackItemsImg.
    /// </summary>
    public static Sprite[] CanvasCollectionImg;
    public static Sprite[] CanvasBringBack;
    public static Sprite Spr_TickMark;
    public static Sprite Spr_MapArrow;
    public static Sprite Spr_Magnet;
    public static Sprite Spr_Coin2X;
    public static Sprite Spr_Coin3X;
    public static Sprite Spr_Invisible;
    public static Sprite Spr_SpeedInc;
    public static Sprite Spr_SpeedDec;

	//******************** Screens, store, buttons and sounds named by callers
	public const int NOT_PRESSED = -1;	// row index OnClickEventsInPurchaseWindow returns for no row
	/// <summary>
	/// PURCHASE_WINDOW_STORE and nPurchasee_IN_Store hold the same value, so a single switch can't
	/// use both as case labels; the other purchase constants each come from a different
	/// ePurchaseType member.
	/// </summary>
	public const int PURCHASE_WINDOW_STORE = (int)ePurchaseType.Store;
	public const int nPurchasee_IN_Store = (int)ePurchaseType.Store, nPurchasee_IN_Deals = (int)ePurchaseType.Combo, nPurchasee_IN_Boosts = (int)ePurchaseType.Boost, nPurchasee_IN_Lives = (int)ePurchaseType.FreeLife;
	/// <summary>
	/// StoreType numbers its members 0 to 3 on its own. As a separate type from the
	/// ePurchaseType-based ints, using one where the other is expected needs a cast, and nothing
	/// makes their numbers line up.
	/// </summary>
	public enum StoreType { STORE_STORE, STORE_DEALS, STORE_BOOST, STORE_FREEMONEY }
	/// <summary>
	/// Counting from 0, this gives six states, so a loop that runs up to and including nMax_Level
	/// makes six passes.
	/// </summary>
	public const int nMax_Level = 5;	// boost upgrade states 0..5
	/// <summary>
	/// The platform values are CurrentPlatform members cast to int, so they follow that enum's
	/// numbering and change if its members are reordered.
	/// </summary>
	public const int Platform_Android = (int)CurrentPlatform.Android, Platform_IOS = (int)CurrentPlatform.Ios;
	public const int SCROLL_TYPE_VERTICAL = 1;	// CALVILIO_Scroller: 0 horizontal, 1 vertical, 2 both
	/// <summary>
	/// Four float consts declared in one statement; being const, they are copied into callers at
	/// compile time.
	/// </summary>
	public const float CALVILIO_Scroller_Timer = 100f, SCROlLAnimDistSpeed = 1f, Chase_button_Angle = 0f, ANIM_REQUEST_SETTINGS = 1f;
	/// <summary>
	/// Both animation enums start with NEW = 0 and BOUNCE = 1 but are distinct types, so a value of
	/// one needs a cast to compare with the other; RIGHT is 5 and WOBBLE is 3.
	/// </summary>
	public enum BUTTON_STARTUP_ANIMATION { NEW, BOUNCE, UP, DOWN, LEFT, RIGHT }
	public enum BUTTON_STATIC_ANIMATION { NEW, BOUNCE, CUSTOM_BOUNCE, WOBBLE }
	/// <summary>
	/// HeroAnimationState has a single member, DEAD, fixed at 5; casting any other number to this
	/// type still compiles but yields a value with no name.
	/// </summary>
	public enum HeroAnimationState { DEAD = 5 }
	/// <summary>
	/// Enum members can only take constant values of the underlying int type, so the eScreenMode
	/// members used here are int constants; ScrW_GameOver_Extra shares its number with
	/// _missionCompleted below, and ScrW_DailyChallenge with _dailyChallenge.
	/// </summary>
	public enum GameStates { ScrW_GameOver_Extra = eScreenMode.ScrnMd_ChaseOverScreen, scrw_StoreScreen = eScreenMode.ScrnMd_PurchaseScreen, ScrW_DailyChallenge = eScreenMode.ScrnMd_DailyChallengeScreen }
	/// <summary>
	/// Most screen constants copy eScreenMode values, and three are written as the literals 23, 24
	/// and 25. Several share a value, as _mapScreen and _nMissionMode do, and a switch cannot list
	/// two equal constants as separate cases.
	/// </summary>
	public const int _homeScreen = eScreenMode.ScrnMd_MenuScreen, _gameScreen = eScreenMode.ScrnMd_GameScreen, _lvlPaused = eScreenMode.ScrnMd_PAUSESCREENSCREEN,
		_challengeMode = eScreenMode.ScrnMd_MissionSurviveAlert, _playVideo = 23, _missionCompleted = eScreenMode.ScrnMd_ChaseOverScreen,
		_skipScreen = 24, _mapScreen = eScreenMode.ScrnMd_MapScreen, _missionCompleted_collectionMode = eScreenMode.ScrnMd_MissionGameOverScreen,
		_menuScreen = eScreenMode.ScrnMd_HeroSelectionScreen, _lvlFailed = eScreenMode.ScrnMd_NOMORELIVESAlert, _chaseMode = eScreenMode.ScrnMd_CountDownScreen,
		_missionCompleted_with_Star3 = 25, _dailyChallenge = eScreenMode.ScrnMd_DailyChallengeScreen;
	public const int _nMissionMode = eScreenMode.ScrnMd_MapScreen;
	public const int PROGRESS_BAR_MOVE_LEFT = 1;	// CALVILIO_PrograssBar move type, as CALVILIO_GameView's own
	/// <summary>
	/// Button ids are ButtonID members cast to int so they can be const ints; reordering ButtonID
	/// changes these values the next time this compiles.
	/// </summary>
	public const int _MC_Level_Up_Play = (int)ButtonID.BID_LevlupscreenPlay, _PauseBarNo = (int)ButtonID.BID_gplusealertClose, BUT_Wheel_CoinAdd = (int)ButtonID.BID_CoinWatchVideo;
	/// <summary>
	/// The same cast pattern applies to the game-over and mission-completed scroll types, so these
	/// follow the numbering of their enums.
	/// </summary>
	public const int _EG_FB = (int)GameoverScrollType.GST_Facebook, _MC_Type_FB_Friends = (int)MissionCompletedScrollType.MCS_FB_Friends;
	// ID_index of the in-app alert's offer buttons (OnButtonClick 138)
	public const int Type_PurchaseLife = INAP_ALERT_OFFER_Life1, Type_PurchaseHeart = INAP_ALERT_OFFER_Life2, Type_PurchaseLifeFhull = INAP_ALERT_OFFER_Life3,
		Type_KeyCatwork = INAP_ALERT_OFFER_Key1, Type_PurchaseKey = INAP_ALERT_OFFER_Key2, Type_PurchaseKeyFhull = INAP_ALERT_OFFER_Key3,
		Type_Purchase_CoinGlass = INAP_ALERT_OFFER_Coin1, Type_Purchase_Coin1 = INAP_ALERT_OFFER_Coin2, Type_Purchase_CoinBox = INAP_ALERT_OFFER_Coin3,
		Type_Purchase_AlteAlte2x = INAP_ALERT_OFFER_Combo1, Type_Purchase_AndAgain = INAP_ALERT_OFFER_Combo2, Type_Purchase_MvpCombo = INAP_ALERT_OFFER_Combo3;
	/// <summary>
	/// The sound indexes are SoundIdx members cast to int, so they track that enum's order.
	/// </summary>
	public const int buttonClick1 = (int)SoundIdx.button, buttonClickUpgrade = (int)SoundIdx.transition;
	// CALVILIO_SurpriseAIplayer.playerAction: idle kick, idle throw, running at the hero
	public const int Surprise_PlayerAction_GTO = 0, Surprise_PlayerAction_ATO = 1, Surprise_PlayerAction_UhHa = 2;
	/// <summary>
	/// The mission-type ints mirror MissionTypes members one for one, so a renumbered MissionTypes
	/// member changes the matching constant here.
	/// </summary>
	public const int missionType_Collection = (int)MissionTypes.MT_Collection, missionType_Challenge = (int)MissionTypes.MT_Challenges, missionType_caching = (int)MissionTypes.MT_Catching,
		missionType_wordSpelling = (int)MissionTypes.MT_WordFinding, missionType_bringBack = (int)MissionTypes.MT_BringBackHere, missionType_multiCollection = (int)MissionTypes.MT_MultipleCollection;
	/// <summary>
	/// caching_timeLeft and caching_Dist copy the TIMER and DISTANCE values of CatchingRobberTypes.
	/// </summary>
	public const int caching_timeLeft = (int)CatchingRobberTypes.TIMER, caching_Dist = (int)CatchingRobberTypes.DISTANCE;
	/// <summary>
	/// A const string can only be set from another constant, so the referenced id must itself be a
	/// const string, and its text is copied in when this compiles.
	/// </summary>
	public const string learboard_AchivID_Mission = Android_GPGSIds.leaderboard_mission_leaders;
	/// <summary>
	/// 86400 is 24 * 60 * 60, the number of seconds in one day, written here as a literal const.
	/// </summary>
	public const int secsInADay_86400 = 86400;
}
