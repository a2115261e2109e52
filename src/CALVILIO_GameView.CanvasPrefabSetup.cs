/*
 * Builds every in-game HUD canvas once, when the component wakes. For each one it loads a prefab
 * from Resources under "CanvasPrefabs/", instantiates it and renames it. It then caches child
 * Text, Image, RectTransform and Button components into fields of this partial class, registers
 * the canvas with CanvasManager, and deactivates it. The rest of the class then shows, hides and
 * updates these canvases through the cached references rather than searching the hierarchy again.
 * Configuration fields for ads, sharing, stored keys and friend data are declared alongside.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using Facebook.Unity;
using Firebase.RemoteConfig;

public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector
{
    float fMapBtnAnimTimeInter = 0.8f;
    /// <summary>
    /// Offsets are scaled through CALVILIO_UIcommonFunc so they keep the same proportion on every screen
    /// size.
    /// </summary>
    float adjX = CALVILIO_UIcommonFunc.ScaleX(41f);
    float adjY = CALVILIO_UIcommonFunc.ScaleY(25f);

    /// <summary>
    /// Android and iOS each get their own interstitial string and their own reward string, so code
    /// that picks one must branch on platform.
    /// </summary>
    string sAndInterID = "ca-app-pub-0000000000000000/ANDROID_INTERSTITIAL_ID";
    string sIOSInterID = "ca-app-pub-0000000000000000/IOS_INTERSTITIAL_ID";
    string sIOSRewardID = "ca-app-pub-0000000000000000/IOS_REWARD_ID";
    string sAndRewardID = "ca-app-pub-0000000000000000/ANDROID_REWARD_ID";

    string kNickNameAvailable = "knicknameavailable";
    string kGetNickName = "kgetnickname";
    int nReqLimitLifeCount = 20;
    string kFBInviteLastUpdateTime = "fbinvitelastupdatetime";

    string whatappShareUrl = "https://www.game-host.example/fb/games/comm/streetchaser/share/share.php?type=0";
    string mailShareUrl = "https://www.game-host.example/fb/games/comm/streetchaser/share/share.php?type=1";
    string twitterShareUrl = "https://www.game-host.example/fb/games/comm/streetchaser/share/share.php?type=2";
    string smsShareUrl = "https://www.game-host.example/fb/games/comm/streetchaser/share/share.php?type=3";
    double timeDifference = 2;
    Vector2 prevTouchPos = Vector2.zero;
    string kFBLoginfirstTime = "firsttimefblogin";
    string fbAppInviteUri = "https://fb.me/FB_APP_INVITE_ID";
    string sGameUrl = "https://www.game-host.example/fb/android/igt_fbinfo_streetchaser/gamescore_streetchaser_1.php";
    string sGpluseSignInTxt = "Please sign in  to use \n Google Play Game services !";


    /// <summary>
    /// Starts empty, keyed by string; each key maps to one FBFriendInfoList.
    /// </summary>
    Dictionary<string, FBFriendInfoList> fbList = new Dictionary<string, FBFriendInfoList>();

    int levNum = 10;


    /// <summary>
    /// Unity calls Awake once, before any Start, so the lookups below have run before other methods
    /// of this class use the cached fields.
    /// </summary>
    private void Awake()
    {
        // If any prefab path fails to load, Resources.Load returns null and Instantiate throws.
        // The rest of this method is then skipped, and every field after the failing block stays
        // unassigned.
        InstantiateCanvasPrefabs();
    }

    /// <summary>
    /// Every block follows the same order: instantiate, rename, look up children, register,
    /// deactivate. The lookups must happen before SetActive(false), because GetComponentInChildren
    /// without includeInactive ignores inactive objects.
    /// </summary>
    void InstantiateCanvasPrefabs()
    {
        // Allocates empty slots only; each element is null until something assigns a sprite.
        heroFaceSprites = new Sprite[5];
        enemyFaceSprite = new Sprite[10];
        //Chase Canvas 
        GameCanvas = Instantiate(Resources.Load<GameObject>("CanvasPrefabs/ChaseGameCanvas"));
        // Instantiate appends "(Clone)" to the object name, and renaming removes it, so the canvas
        // can be found by the plain name.
        GameCanvas.name = "ChaseGameCanvas";
        // Transform.Find with a plain name searches only direct children, so "HeadingText" and the
        // siblings below must sit directly under the canvas root. A missing child makes
        // GetComponent throw a NullReferenceException.
        headingTxt = GameCanvas.transform.Find("HeadingText").GetComponent<Text>();
        scoreTxt = GameCanvas.transform.Find("ScoreNumber").GetComponent<Text>();
        nickNameTxt = GameCanvas.transform.Find("NickName").GetComponent<Text>();
        robberNameTxt = GameCanvas.transform.Find("RobberName").GetComponent<Text>();
        lifebarHeroTxt = GameCanvas.transform.Find("HeroLifePercent").GetComponent<Text>();
        lifebarRobberTxt = GameCanvas.transform.Find("EnemyLifePercent").GetComponent<Text>();
        // Returns the first Text found on MapDock itself or in its children. This works only while
        // the canvas is still active, which is why it runs before the deactivation below.
        distanceBetweenTxt = GameCanvas.transform.Find("MapDock").GetComponentInChildren<Text>();
        coinCount = GameCanvas.transform.Find("CoinCount").GetComponent<Text>();
        // EnemyFace is cached twice, as a RectTransform for moving it and as an Image on the next
        // lines for changing its sprite.
        EnemyFace = GameCanvas.transform.Find("EnemyFace").GetComponent<RectTransform>();
        heroLifeBar = GameCanvas.transform.Find("LifeBarHero").GetComponent<Image>();
        heroLifeRedBar = GameCanvas.transform.Find("LifeBarHeroRed").GetComponent<Image>();
        EnemyLifeRedBar = GameCanvas.transform.Find("LifeBarEnemyRed").GetComponent<Image>();
        EnemyLifeBar = GameCanvas.transform.Find("LifeBarEnemy").GetComponent<Image>();
        HeroFaceImg = GameCanvas.transform.Find("HeroFace").GetComponent<Image>();
        EnemyFaceImg = GameCanvas.transform.Find("EnemyFace").GetComponent<Image>();
        ChallengeImg = GameCanvas.transform.Find("ChallengeImage").GetComponent<Image>();
        ChaseTintImg = GameCanvas.transform.Find("TintImage").GetComponent<Image>();
        ChaseCoinImg = GameCanvas.transform.Find("CoinImage").GetComponent<Image>();
        ChallengeCountTxt = GameCanvas.transform.Find("ChallengeTargetText").GetComponent<Text>();
        // Registration happens while the canvas is still active; deactivation follows immediately
        // afterwards.
        CanvasManager.addCanvas(GameCanvas);
        // An instantiated prefab starts active, so it is hidden here until a game mode turns it
        // on.
        GameCanvas.SetActive(false);

        CountDownCanvas = Instantiate(Resources.Load<GameObject>("CanvasPrefabs/CountDownCanvas"));
        CountDownCanvas.name = "CountDownCanvas";
        GlowImg = CountDownCanvas.transform.Find("Glow").gameObject;
        // Each digit is hidden on its own so that 3, 2 and 1 can be switched on separately once
        // the countdown canvas is shown; Glow keeps its prefab state.
        count3 = CountDownCanvas.transform.Find("3").gameObject;
        count3.SetActive(false);
        count2 = CountDownCanvas.transform.Find("2").gameObject;
        count2.SetActive(false);
        count1 = CountDownCanvas.transform.Find("1").gameObject;
        count1.SetActive(false);
        CanvasManager.addCanvas(CountDownCanvas);
        CountDownCanvas.SetActive(false);



        //Single_Collection_Mission
        Msn_SingleCollection = Instantiate(Resources.Load<GameObject>("CanvasPrefabs/SingleCollectionCanvas"));
        Msn_SingleCollection.name = "SingleCollectionCanvas";
        // The collection canvases pair children by number: the text, image and tick with the same
        // digit describe the same target item.
        Single_CountVsTarget = Msn_SingleCollection.transform.Find("SC1_txt").GetComponent<Text>();
        Single_TargetImg = Msn_SingleCollection.transform.Find("SC1_img").GetComponent<Image>();
        CanvasManager.addCanvas(Msn_SingleCollection);
        Msn_SingleCollection.SetActive(false);

        //Double_Collection_Mission
        Msn_DoubleCollection = Instantiate(Resources.Load<GameObject>("CanvasPrefabs/DoubleCollectionCanvas"));
        Msn_DoubleCollection.name = "DoubleCollectionCanvas";
        Double_CountVsTarget1 = Msn_DoubleCollection.transform.Find("DC1_txt").GetComponent<Text>();
        Double_TargetImg1 = Msn_DoubleCollection.transform.Find("DC1_img").GetComponent<Image>();
        // The double canvas names its ticks "DCn_TickImg", while the triple canvas uses
        // "TCn_Tick". Each Find string has to match its own prefab.
        Double_Tick1 = Msn_DoubleCollection.transform.Find("DC1_TickImg").GetComponent<Image>();
        Double_CountVsTarget2 = Msn_DoubleCollection.transform.Find("DC2_txt").GetComponent<Text>();
        Double_TargetImg2 = Msn_DoubleCollection.transform.Find("DC2_img").GetComponent<Image>();
        Double_Tick2 = Msn_DoubleCollection.transform.Find("DC2_TickImg").GetComponent<Image>();
        CanvasManager.addCanvas(Msn_DoubleCollection);
        Msn_DoubleCollection.SetActive(false);

        //Triple_Collection_Mission
        Msn_TripleCollection = Instantiate(Resources.Load<GameObject>("CanvasPrefabs/TripleCollectionCanvas"));
        Msn_TripleCollection.name = "TripleCollectionCanvas";
        Triple_CountVsTarget1 = Msn_TripleCollection.transform.Find("TC1_txt").GetComponent<Text>();
        Triple_TargetImg1 = Msn_TripleCollection.transform.Find("TC1_img").GetComponent<Image>();
        Triple_Tick1 = Msn_TripleCollection.transform.Find("TC1_Tick").GetComponent<Image>();
        Triple_CountVsTarget2 = Msn_TripleCollection.transform.Find("TC2_txt").GetComponent<Text>();
        Triple_TargetImg2 = Msn_TripleCollection.transform.Find("TC2_img").GetComponent<Image>();
        Triple_Tick2 = Msn_TripleCollection.transform.Find("TC2_Tick").GetComponent<Image>();
        Triple_CountVsTarget3 = Msn_TripleCollection.transform.Find("TC3_txt").GetComponent<Text>();
        Triple_TargetImg3 = Msn_TripleCollection.transform.Find("TC3_img").GetComponent<Image>();
        Triple_Tick3 = Msn_TripleCollection.transform.Find("TC3_Tick").GetComponent<Image>();
        CanvasManager.addCanvas(Msn_TripleCollection);
        Msn_TripleCollection.SetActive(false);

        //BB_Mission
        BBCanvas = Instantiate(Resources.Load<GameObject>("CanvasPrefabs/BringBackCanvas"));
        // The runtime name "BringBackMissionCanvas" differs from the prefab name
        // "BringBackCanvas", so lookups by name must use the new one.
        BBCanvas.name = "BringBackMissionCanvas";
        BB_Timer = BBCanvas.transform.Find("BB_Time").GetComponent<Text>();
        BB_HeroNameText = BBCanvas.transform.Find("BB_NickName").GetComponent<Text>();
        BB_MapDistance = BBCanvas.transform.Find("BB_MapDistanceText").GetComponent<Text>();
        BB_HeroLifePercent = BBCanvas.transform.Find("BB_HeroLifePercent").GetComponent<Text>();
        BB_header = BBCanvas.transform.Find("BringbackHeader").GetComponent<Image>();
        BB_heroGreenBar = BBCanvas.transform.Find("BB_LifeBarHero").GetComponent<Image>();
        BB_heroRedBar = BBCanvas.transform.Find("BB_LifeBarHeroRed").GetComponent<Image>();
        BB_CollectionImg = BBCanvas.transform.Find("BB_Item").GetComponent<Image>();
        BB_MapDock = BBCanvas.transform.Find("BB_MapDock").GetComponent<Image>();
        BB_Arrow = BBCanvas.transform.Find("BB_Arrow").GetComponent<Image>();
        BB_HeroineFace = BBCanvas.transform.Find("BB_HeroineFace").GetComponent<Image>();
        BB_MapCollection = BBCanvas.transform.Find("BB_CollectionItem").GetComponent<Image>();
        BB_HeroFace = BBCanvas.transform.Find("BB_HeroFace").GetComponent<Image>();
        BB_Tick = BBCanvas.transform.Find("BB_TickMark").GetComponent<Image>();
        // These three RectTransforms belong to the same objects whose Images were cached above;
        // they are handles for positioning those objects.
        BB_ItemRect = BBCanvas.transform.Find("BB_CollectionItem").GetComponent<RectTransform>();
        BB_heroineFaceRect = BBCanvas.transform.Find("BB_HeroineFace").GetComponent<RectTransform>();
        BB_mapArrowRect = BBCanvas.transform.Find("BB_Arrow").GetComponent<RectTransform>();
        CanvasManager.addCanvas(BBCanvas);
        BBCanvas.SetActive(false);

        //MSN_DailyChallenge
        ChallengeMsnCanvas = Instantiate(Resources.Load<GameObject>("CanvasPrefabs/ChallengeMissionCanvas"));
        ChallengeMsnCanvas.name = "ChallengeMissionCanvas";
        // This canvas reuses the child names CoinCount, TintImage and CoinImage from
        // ChaseGameCanvas. Find is relative to each canvas's own transform, so the two sets do not
        // clash.
        ChallengeCoinCount = ChallengeMsnCanvas.transform.Find("CoinCount").GetComponent<Text>();
        ChallengeMsnCount = ChallengeMsnCanvas.transform.Find("ChallengeCount").GetComponent<Text>();
        ChallengeMsnTag = ChallengeMsnCanvas.transform.Find("ChallengeTag").GetComponent<Image>();
        ChallengeMsnImg = ChallengeMsnCanvas.transform.Find("ChallengeImg").GetComponent<Image>();
        ChallengeCoinTintImg = ChallengeMsnCanvas.transform.Find("TintImage").GetComponent<Image>();
        ChallengeCoinImage = ChallengeMsnCanvas.transform.Find("CoinImage").GetComponent<Image>();
        CanvasManager.addCanvas(ChallengeMsnCanvas);
        ChallengeMsnCanvas.SetActive(false);

        //WordFindingCanvas
        WordFindingCanvas = Instantiate(Resources.Load<GameObject>("CanvasPrefabs/WordFindingCanvas"));
        WordFindingCanvas.name = "WordFindingCanvas";
        WF_Header = WordFindingCanvas.transform.Find("WF_Header").GetComponent<Image>();
        WF_LifeBarHero = WordFindingCanvas.transform.Find("WF_LifeBarHero").GetComponent<Image>();
        WF_LifeBarHeroRed = WordFindingCanvas.transform.Find("WF_LifeBarHeroRed").GetComponent<Image>();
        // wObj and WordDocksParentRect both point to WordDocksGroup, the container for the docks
        // and words below.
        var wObj = WordFindingCanvas.transform.Find("WordDocksGroup").gameObject;
        WordDocksParentRect = WordFindingCanvas.transform.Find("WordDocksGroup").GetComponent<RectTransform>();
        // The docks and the words are children of WordDocksGroup, not of the canvas root, so they
        // are searched from wObj.
        wd1 = wObj.transform.Find("WordDock1").GetComponent<Image>();
        wd2 = wObj.transform.Find("WordDock2").GetComponent<Image>();
        wd3 = wObj.transform.Find("WordDock3").GetComponent<Image>();
        wd4 = wObj.transform.Find("WordDock4").GetComponent<Image>();
        wd5 = wObj.transform.Find("WordDock5").GetComponent<Image>();
        wd6 = wObj.transform.Find("WordDock6").GetComponent<Image>();
        wd7 = wObj.transform.Find("WordDock7").GetComponent<Image>();
        WF_HeroLifePercent = WordFindingCanvas.transform.Find("WF_HeroLifePercent").GetComponent<Text>();
        WF_NickName = WordFindingCanvas.transform.Find("WF_NickName").GetComponent<Text>();
        WF_Heading = WordFindingCanvas.transform.Find("WF_Heading").GetComponent<Text>();
        WF_TimeCount = WordFindingCanvas.transform.Find("WF_TimeCount").GetComponent<Text>();
        YellowWord1 = wObj.transform.Find("Word1").GetComponent<Text>();
        YellowWord2 = wObj.transform.Find("Word2").GetComponent<Text>();
        YellowWord3 = wObj.transform.Find("Word3").GetComponent<Text>();
        YellowWord4 = wObj.transform.Find("Word4").GetComponent<Text>();
        YellowWord5 = wObj.transform.Find("Word5").GetComponent<Text>();
        YellowWord6 = wObj.transform.Find("Word6").GetComponent<Text>();
        YellowWord7 = wObj.transform.Find("Word7").GetComponent<Text>();


        // Both arrays have a fixed length of 7, matching the seven docks and seven words found
        // above.
        WordDocks = new Image[7];
        YellowTextAry = new Text[7];

        // Index i holds the object whose name ends in i+1, for example WordDocks[3] is WordDock4
        // and YellowTextAry[3] is Word4.
        WordDocks[6] = wd7;
        WordDocks[5] = wd6;
        WordDocks[4] = wd5;
        WordDocks[3] = wd4;
        WordDocks[2] = wd3;
        WordDocks[1] = wd2;
        WordDocks[0] = wd1;

        YellowTextAry[6] = YellowWord7;
        YellowTextAry[5] = YellowWord6;
        YellowTextAry[4] = YellowWord5;
        YellowTextAry[3] = YellowWord4;
        YellowTextAry[2] = YellowWord3;
        YellowTextAry[1] = YellowWord2;
        YellowTextAry[0] = YellowWord1;

        // The bound 7 must equal the array lengths. Every dock and word starts hidden, and every
        // word starts grey, before the canvas is first shown.
        for (int i = 0; i < 7; i++)
        {
            WordDocks[i].enabled = false;
            YellowTextAry[i].color = Color.grey;
            YellowTextAry[i].enabled = false;
        }
        CanvasManager.addCanvas(WordFindingCanvas);
        WordFindingCanvas.SetActive(false);
        //SpecialPower_Timing_Canvas 
        SplPowerShowingCanvas = Instantiate(Resources.Load<GameObject>("CanvasPrefabs/OneSplPowerTimeCanvas"));
        SplPowerShowingCanvas.name = "SplPowerShowingCanvas";
        // The three power icons sit under ParentObj, not directly under the canvas.
        GameObject SplPowerParentObj = SplPowerShowingCanvas.transform.Find("ParentObj").gameObject;
        SplPowerIcon1 = SplPowerParentObj.transform.Find("OneSplPowerIcon").GetComponent<Image>();
        // The Text is taken from the icon itself or its children, so each icon must contain
        // exactly the timer Text intended. The lookup also needs the canvas to still be active.
        SplPowerTimeText1 = SplPowerIcon1.transform.GetComponentInChildren<Text>();
        SplPowerIcon2 = SplPowerParentObj.transform.Find("TwoSplPowerIcon").GetComponent<Image>();
        SplPowerTimeText2 = SplPowerIcon2.transform.GetComponentInChildren<Text>();
        SplPowerIcon3 = SplPowerParentObj.transform.Find("ThreeSplPowerIcon").GetComponent<Image>();
        SplPowerTimeText3 = SplPowerIcon3.transform.GetComponentInChildren<Text>();
        SplPowerIcon1Rect = SplPowerParentObj.transform.Find("OneSplPowerIcon").GetComponent<RectTransform>();
        SplPowerIcon2Rect = SplPowerParentObj.transform.Find("TwoSplPowerIcon").GetComponent<RectTransform>();
        SplPowerIcon3Rect = SplPowerParentObj.transform.Find("ThreeSplPowerIcon").GetComponent<RectTransform>();
        CanvasManager.addCanvas(SplPowerShowingCanvas);
        SplPowerShowingCanvas.SetActive(false);

        //Pause_Button_Canvas
        PauseButtonCanvas = Instantiate(Resources.Load<GameObject>("CanvasPrefabs/PauseButtonCanvas"));
        PauseButtonCanvas.name = "PauseButtonCanvas";
        PauseBtnInGameScreen = PauseButtonCanvas.transform.Find("PauseBtn").GetComponent<Button>();
        CanvasManager.addCanvas(PauseButtonCanvas);
        PauseButtonCanvas.SetActive(false);


        //Hand_Anim_Canvas
        HandTapCanvas = Instantiate(Resources.Load<GameObject>("CanvasPrefabs/HandTapAnimation"));
        HandTapCanvas.name = "HandTapCanvas";
        // Only the RectTransform of HandTapParent is kept; children under it are reached through
        // this transform.
        HandTapParent = HandTapCanvas.transform.Find("HandTapParent").GetComponent<RectTransform>();
        CanvasManager.addCanvas(HandTapCanvas);
        // The hand-tap canvas is registered and hidden like the others, so it stays invisible
        // until some code activates it.
        HandTapCanvas.SetActive(false);

    }
}
