/*
 * Declares the state of one Unity MonoBehaviour game view that implements ButtonClickListner and
 * CALVILIO_GestureDetector: buttons, layout rectangles, font sizes, textures, animators,
 * scroll-list geometry, timers and flags, grouped by screen in the marked blocks below. Every
 * declaration here is a field or a constant. Many widget handles, alert flags and start times are
 * static and shared by the type, while per-instance fields hold most layout numbers, textures and
 * scroller state. Unassigned fields take C# defaults: false, 0, all-zero Rect and vector structs,
 * and null references. The only objects created here are five lists, two three-element Rect arrays
 * and one GUIStyle, and four strings start empty rather than null.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

using UnityEngine.UI;
using Facebook.Unity;


public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector
{
	/// <summary>
	/// The fields marked static belong to the type, not to one component. They stay alive across
	/// scene loads, can still point at destroyed objects after a scene unloads, and a second
	/// instance of this view overwrites them.
	/// </summary>
	/// <summary>
	/// The nickname prompt is hidden by default, and the default-text flag starts cleared.
	/// </summary>
	public static bool bShowNickName=false;
	public static bool bDefaultNickNameText=false;
	CALVILIO_Button btnNickNameOk;
	Rect rectNickNameAlert;
	/// <summary>
	/// Created per component when the component is constructed, unlike the static nickname flags
	/// above, so each view instance owns its own style object and settings applied to it never
	/// reach another instance.
	/// </summary>
	GUIStyle styleNickName=new GUIStyle();
	
	/// <summary>
	/// FaceBook
	/// </summary>
	bool bInviteReLogin=false;
	/// <summary>
	/// Like the invite flag above, this flag and the next three are per-instance and explicitly
	/// false, so a new view starts with none of them set even while static fields keep whatever an
	/// earlier view left in them.
	/// </summary>
	bool bShareReLogin=false;
	bool bLikeReGamePage=false;
	bool bLikeReCompanyPage=false;
	bool bCheckLBUpdate=false;
	
	/// <summary>
	/// Explicit null matches the C# default; each of these four forms stays null until assigned, so
	/// touching a member of one before that throws NullReferenceException.
	/// </summary>
	WWWForm formFrndChase = null;
	WWWForm formFrndMission =  null;
	WWWForm formTopWithMeChase = null;
	WWWForm formTopWithMeMission =  null;
	/// <summary>
	/// Static floats with default 0, shared by every view instance; both read 0 until something
	/// assigns them.
	/// </summary>
	public static float audioclipLength;
	public static float audioclipstartTime;
	/// <summary>
	/// This and shareMsg start as empty strings rather than null, so members such as Length work on
	/// them from the start; assigning null later removes that guarantee.
	/// </summary>
	public static string shareTitle="";
    public static string shareMsg="";


    /// <summary>
    /// Per-instance double with explicit 0; double keeps about 15 to 16 significant digits where
    /// float keeps about 7.
    /// </summary>
    double timeDiff=0;
	
	/// <summary>
	/// Static and initialised to an empty string, so it is never null unless something assigns null
	/// to it.
	/// </summary>
	public static string fbLogInTxt = ""; 

	/// <summary>
	/// Static reference, null until assigned; every instance of the view reads the same object
	/// through it.
	/// </summary>
	public static CALVILIO_LeaderboardAchievements pLeaderBoard;
 
	/// <summary>
	/// A static delegate field starts null, and invoking it directly while null throws
	/// NullReferenceException, so a call needs a null check or ?.Invoke. Targets added with += stay
	/// attached across instances until removed with -=, and each += adds one more call per
	/// invocation.
	/// </summary>
	public static Action<int> CallGetScoreFunction_Action;



	/// <summary>
	/// Static and null until assigned; a new view instance does not reset it.
	/// </summary>
	public static webView pMoregame;


	Vector2 pTouchPositon;

	/// <summary>
	/// TouchPhase is an enum whose zero member is Began, so before any assignment this field reads
	/// as Began rather than as an absent touch; the same holds for CS_touchPhase and tmp_phase
	/// below.
	/// </summary>
	TouchPhase pTouchPhase;


	/// <summary>
	/// Both this and nBeforePrevScreenMode are static ints starting at 0, so they compare equal
	/// until one of them is assigned.
	/// </summary>
	public static int nPrevScreenMode;
	
	public static int nBeforePrevScreenMode;
	
	/// <summary>
	/// Per-instance flag with default false.
	/// </summary>
	bool bMouseTouchNeeded=false;

	Vector2 CS_touchPosition;

	TouchPhase CS_touchPhase;

	/// <summary>
	/// Waiting Animations Decleration  strt
	/// </summary>
	public static CALVILIO_Animator pAnim_HS_menudwn;
	
	public static CALVILIO_Animator pAnim_HS_menuBG;
	
	public static CALVILIO_Animator pAnim_Alert;

	/// <summary>
	/// The three star animators are separate static fields rather than an array, so each must be
	/// assigned and checked on its own; all three start null.
	/// </summary>
	public static CALVILIO_Animator pAnim_MissionCompleted_star1;
	
	public static CALVILIO_Animator pAnim_MissionCompleted_star2;
	
	public static CALVILIO_Animator pAnim_MissionCompleted_star3;
	
	public static CALVILIO_Animator pAnim_MailBox;

	public static CALVILIO_Animator pAnim_GAchievement;

	public static CALVILIO_Animator pAnim_NoInternet;
	
	public static CALVILIO_Animator pAnim_StartupAlert;
	/// <summary>
	///  Waiting Animations Decleration End
	/// </summary>

	/// Home Screen buttons decleration 
	public static CALVILIO_Button But_HS_Acheivement;

	/// <summary>
	/// Each home-screen button is public static, so assigning a new button to one of these fields
	/// replaces it for every instance of the view at once.
	/// </summary>
	public static CALVILIO_Button But_HS_LuckWheel;
	
	public static CALVILIO_Button But_HS_Missions;

	public static CALVILIO_Button But_HS_Chase;

	public static CALVILIO_Button But_HS_Missions_Icon;

	public static CALVILIO_Button But_HS_LeaderBoard;

	public static CALVILIO_Button But_HS_Settings;

	public static CALVILIO_Button But_HS_Life;

	public static CALVILIO_Button But_HS_Coin;

	public static CALVILIO_Button But_HS_Key;

	public static CALVILIO_Button But_HS_MailBox;

	public static CALVILIO_Button But_HS_SendLife;

	public static CALVILIO_Button But_HS_AllShare;

	public static CALVILIO_Button But_HS_MoreGames;

	public static CALVILIO_Button But_HS_FreeLife;

	public static CALVILIO_Button But_HS_Shop;

	public static CALVILIO_Button But_HS_FConnect;

	public static CALVILIO_Button But_HS_Menu;
	/// <summary>
	/// Home Screen Buttons Decleration End
	/// </summary>
    
    /// <summary>
	/// Home Screen Rect Decleration strt
	/// </summary>
	Rect rect_HS_LeaderBoardBg;
	
	/// <summary>
	/// Rect is a struct, so each of these layout fields starts as x, y, width and height all 0
	/// rather than null.
	/// </summary>
	Rect rect_HS_SettingsBg;
	
	Rect rect_HS_CoinCount;
	
	Rect rect_HS_CoinImg;
	
	Rect rect_HS_KeyCount;
	
	Rect rect_HS_KeyImg;
	
	Rect rect_HS_MenuBarBg;
	
	Rect rect_HS_TopFrame;	

	// font size decleration Strt
	
	int fontSize_HS_Chase_Mission;

	/// <summary>
	/// Font sizes are ints with default 0 until set.
	/// </summary>
	int fontSize_HS_LifeCount;
	
	int fontSize_HS_CoinCount;
	
	int fontSize_HS_KeyCount;
		
	int fontSize_HS_MenuBar;

	float ck; 
	float zz11;

	Rect rect_samp;
	//font size decleration End
	/// <summary>
	/// Home Screen Rect Decleration End
	/// </summary>

	/// <summary>
	/// Home Screen Textures decleration Start
	/// </summary>
	Texture2D Mirror_Corner_Board;

	/// <summary>
	/// Private static, unlike the public home-screen buttons above, so only members of this class
	/// can reach it.
	/// </summary>
	static CALVILIO_Button But_HS_FBLB;
	
	static CALVILIO_Button But_HS_GoogleLB;
	
	
	public static CALVILIO_Animator pAnim_HS_LeaderBoard;

	Texture2D Mirror_Chs_FB;

	Texture2D Mirror_Msn_FB;
	
	/// <summary>
	/// Home Screen Textures decleration End
	/// </summary>
	static CALVILIO_Button But_settingsClose;

	static CALVILIO_Button But_Settings_Music;

	static CALVILIO_Button But_Settings_Sound;

	static CALVILIO_Button But_settings_Notification;
	
	static CALVILIO_Button But_Settings_RestorePurchase;

	static CALVILIO_Button But_Settings_FBLogout;

	static CALVILIO_Button But_Settings_EditNickName;
	
	static CALVILIO_Button But_Settings_Language;
	
	/// <summary>
	/// Settings rectangles are public static Rect structs. Writing rect_settingWindow.x = 10
	/// changes the stored field, but copying it into a local Rect and changing the local leaves the
	/// field untouched.
	/// </summary>
	public static Rect rect_settingWindow;
	
	public static Rect rect_Set_MusicIcon;
	
	public static Rect rect_Set_SoundIcon;
	
	public static Rect rect_Set_NotifyIcon;
	
	public static Rect rect_Set_RestorePurchaseIcon;
	
	public static Rect rect_Set_FbIcon;
	
	public static Rect rect_Set_EditNameIcon;
	
	public static Rect rect_Set_EditNameLable;
	
	public static Rect rect_Set_MusicLable;
	
	public static Rect rect_Set_SoundLabel;
	
	public static Rect rect_Set_NotifyLabel;
	
	public static Rect rect_Set_RestorePurchaseLabel;
	
	public static Rect rect_Set_FbLabel;
	
	public static Rect rect_Set_MusicToggleImg;
	
	public static Rect rect_Set_SoundToggleImg;
	
	public static Rect rect_Set_Notify_ToggleImg;
	
	/// <summary>
	/// Per-instance gap values, all 0 until set; being ints they hold whole numbers only, although
	/// Rect coordinates are floats.
	/// </summary>
	int settingsBarGap;

	int settingsIconsGapfrmBar_Y;

	int settingsIconsGapfrmBar_X;

	int settingsToggleGapfrmBar_Y;

	int settingsToggleGapfrmBar_X;

	/// <summary>
	/// Per-instance flag with default false.
	/// </summary>
	bool bRestoreEnabled;

	Rect rect_Set_LanguageLabel;
	
	Rect rect_Set_LanguageIcon;
	
	public static Rect rect_SettingWindowLabelFontSize;
	
	/// <summary>
	/// Source and destination values are both static floats starting at 0, so they are equal until
	/// assigned.
	/// </summary>
	public static float SettingWindow_SrcAnim;
	
	public static float SettingWindow_DestAnim;

	/// <summary>
	/// Language Windows Button Decleration
	/// </summary>
	static CALVILIO_Button But_Language_OK;
	
	static CALVILIO_Button But_Language_Eng;
		
	static CALVILIO_Button But_Language_Span;

	static CALVILIO_Button But_Language_Port;
	
	static CALVILIO_Button But_Language_Fre;
	
	static CALVILIO_Button But_Language_Germ;
	
	static CALVILIO_Button But_Language_Jap;
	
	Rect rect_LanguageWindow;

	/// <summary>
	/// Both language indices are static ints starting at 0, so they are equal until one is
	/// assigned, and their values survive the creation of a new view.
	/// </summary>
	public static int previousLanguageIdx;
	
	public static int ChangedLanguageIdx;
	/// <summary>
	/// Language windows Button Decleration End
	/// </summary>
	
	/// <summary>
	/// /////////////Out Of Eaneger Strt
	/// </summary>	
	
	CALVILIO_PrograssBar pSaveMeText;

	CALVILIO_PrograssBar pSmile;

	/// <summary>
	/// Static float with default 0, shared by every view instance.
	/// </summary>
	public static float fSaveMeTextFillingCurTime;

	/// <summary>
	/// The three survive buttons are public static and start null.
	/// </summary>
	public static CALVILIO_Button But_Survive_UseKey;
	
	public static CALVILIO_Button But_Survive_Watchvideo;
	
	public static CALVILIO_Button But_Survive_TotKey;
		
	Rect rect_SurviveWindowBG;

	
	/// <summary>
	/// ///////////////Out Of Eaneger End
	/// </summary>
	
	/// <summary>
	/// ///////////////Pause Window Strt
	/// </summary>	
	
	
	static CALVILIO_Button But_Pause_Back;
	
	static CALVILIO_Button But_Pause_Boost;
	
	static CALVILIO_Button But_Pause_Resume;

	Rect rect_Prob;
	
	/// <summary>
	/// Unlike shareTitle and shareMsg, this static string has no initialiser, so it starts null and
	/// calling a member on it throws until it is assigned.
	/// </summary>
	public static string sProb;
	
	/// <summary>
	/// ///////////////Pause Window End
	/// </summary>

	/// <summary>
	/// ////////////////Abourt Window Strt
	/// </summary>
	public static Rect rect_AbortBg;

	/// <summary>
	/// Public static rectangles; each starts as an all-zero Rect.
	/// </summary>
	public static Rect rect_Abort_Heart;

	static CALVILIO_Button But_Abort_Ok;
	
	static CALVILIO_Button But_Abort_Cancel;
	/// <summary>
	/// ////////////////Abourt Window End
	/// </summary>
	
	/// <summary>
	/// NO more Lives Window Strt
	/// </summary>

	Rect rect_NoMoreLivesBg;

	Rect rect_NoMoreLivs_Heart;

	/// <summary>
	/// The three purchase buttons are separate fields rather than an array; all six buttons in this
	/// group are public static and start null.
	/// </summary>
	public static CALVILIO_Button But_NoLives_Close;
	
	public static CALVILIO_Button But_NoLives_AskFriends;
	
	public static CALVILIO_Button But_NoLives_GetFree;
	
	public static CALVILIO_Button But_NoLives_Purchase1;
	
	public static CALVILIO_Button But_NoLives_Purchase2;
	
	public static CALVILIO_Button But_NoLives_Purchase3;

	/// <summary>
	/// NO more Lives Window End
	/// </summary>

	Rect rect_ForFontSize;

	Rect rect_NotEnoughKeysBG;

	/// <summary>
	/// Private static buttons, null until assigned and shared by every view instance.
	/// </summary>
	static CALVILIO_Button But_NotEnoughKeys_Close; 
	static CALVILIO_Button But_NotEnoughKeys_Purchase1;
	static CALVILIO_Button But_NotEnoughKeys_Purchase2;
	static CALVILIO_Button But_NotEnoughKeys_Purchase3;

	/// <summary>
	/// ///////////////GameOver Screen Strt
	/// </summary>
 
	CALVILIO_Scroller pScroller_GameoverScroll;
	
	/// <summary>
	/// Per-instance rectangles for this screen, each starting as an all-zero Rect.
	/// </summary>
	Rect rect_GameoverBg;

	Rect rect_GameoverScrollTitleBar;

	Rect ScrollViewRect_GameoverScreen;

	Rect ScrollViewRectImg_GameoverScreen;

	Rect rect_Gameover_Coins;

	Rect rect_Gameover_Key;
	
	Rect rect_Gameover_Life;

	Rect rect_GameoverScroll_Idx;

	Rect rect_GameoverScroll_pic;
	
	Rect rect_GameoverScroll_Name;
	
	Rect rect_GameoverScroll_Score;
	
	Rect rect_GameoverScroll_Dot;

	Rect rect_GameoverScroll_IdxBg;


	static CALVILIO_Button But_FbScroll;

	static CALVILIO_Button But_TopchaseScroll;
	
	static CALVILIO_Button But_BustedScroll;

	static CALVILIO_Button But_GameoverscreenRestart;
	
	static CALVILIO_Button But_GameoverscreenHome;
	

	/// <summary>
	/// Per-instance, whereas MailBoxScroll_CurPos, SendLifeScroll_CurPos and AskLifeScroll_CurPos
	/// are public static, so only those three scroll positions carry over to a new view instance.
	/// </summary>
	Vector3 GameoverScroll_CurPos;

	Vector2 GameoverScroll_beginScrollViewScrollPos;

	/// <summary>
	/// Static ints starting at 0 and shared across instances.
	/// </summary>
	public static int nBustedScrollCount;

	public static int nGameoverScrollType;

	/// <summary>
	/// Public static font sizes, 0 until set.
	/// </summary>
	public static int fontSize_GameoverScrollName;

	public static int fontSize_GameoverScrollScore;

	/// <summary>
	/// Maximum and minimum both start at 0, so the range between them is empty until both are
	/// assigned.
	/// </summary>
	float GameoverScroll_ScrollviwRectMaxY ; 

	float GameoverScroll_ScrollviewRectMinY ;

	float GameoverScroll_BarWid;

	float GameoverScroll_BarHeight;

	float GameoverScroll_BarStrtPosX;

	float GameoverScroll_BarStrtPosY;

	float GameoverScroll_BarGap_Busted;

	float GameoverScroll_DatasGapFrmBar;

	float GameoverScroll_BarGap;

	float Gameover_FBitems_StrtY;
	
	/// <summary>
	/// Rect arrays are null until allocated; once allocated with new Rect[n], their length is fixed
	/// at n and each element starts as an all-zero Rect.
	/// </summary>
	Rect[] rect_Gameover_Busted_Face;
	
	Rect[] rect_Gameover_Busted_Badge;
	
	/// <summary>
	/// Public static, unlike the other border and colour textures below, which are per-instance.
	/// </summary>
	public static Texture2D Border_White;
	
	Texture2D Border_custom;
	
	Texture2D Drawrect_clr1;
	
	Texture2D Drawrect_clr2;
	
	Texture2D Nickname_clr;
	
	Texture2D Border_Black;
	
	Texture2D rect_Black;
	/// <summary>
	/// ///////////////GameOver Screen End
	/// </summary>

	public static List <CALVILIO_ScrollData> pCALVILIO_ScrollData_GameOver_Fb=new List<CALVILIO_ScrollData>();
	
	/// <summary>
	/// This list and the other three scroll-data lists are created once when the type is
	/// initialised and shared by every view instance; entries stay until removed, and reassigning a
	/// field to a new list changes it for all instances.
	/// </summary>
	public static List <CALVILIO_ScrollData> pCALVILIO_ScrollData_GameOver_Topchase=new List<CALVILIO_ScrollData>();
	
	public static List <CALVILIO_ScrollData> pCALVILIO_ScrollData_MC_FbFriends=new List<CALVILIO_ScrollData>();
	
	public static List <CALVILIO_ScrollData> pCALVILIO_ScrollData_MC_FbGlobal=new List<CALVILIO_ScrollData>();

	
	
	/// <summary>
	/// Private static index, starting at 0.
	/// </summary>
	static int nCurBustedBadgeIdx;
	
	
	Texture2D Mirror_MC_FBtab;
	
	Texture2D Mirror_BustedTab;



	/// <summary>
	/// ///////////////Purchase Strt
	/// </summary>

	CALVILIO_Scroller pScroller_PuchaseWindow;
	
	/// <summary>
	/// Per-instance rectangles; each starts as an all-zero Rect.
	/// </summary>
	Rect rect_puchaseBG;
	
	Rect rect_purchaseTitlebar;
	
	Rect ScrollViewRect_purchaseWindow;
	
	Rect ScrollViewRectImg_purchaseWindow;

	Rect rect_purchseProductImg;

	Rect rect_CoincountPurchasewindow;
	
	Rect rect_LifecountPurchasewindow ;
	
	Rect rect_KeycountPurchasewindow;

	Rect rect_purchaseProductName;
	
	Rect rect_purchaseProductDescp;

	Rect rect_purchaseBuy;

 
	static CALVILIO_Button     But_BackpurchaseWindow;
	
	static CALVILIO_Button     But_Store;

	static CALVILIO_Button     But_Combo;
	
	static CALVILIO_Button    But_Boost;

	static CALVILIO_Button     But_Free;

	Vector3 purchaseWindow_CurPos;

	Vector2 purchaseWindow_beginScrollViewScrollPos;

	/// <summary>
	/// Public static int, 0 until assigned.
	/// </summary>
	public static int nPurchaseType;

	public static  int fontSize_purProdName;
	
	public static int fontSize_purProdDescp;

	public static int fontSize_purProdPrice;

	float purchaseWindow_ScrollviwRectMaxY; 
	
	float purchaseWindow_ScrollviewRectMinY;
	
	float purchaseWindow_BarWid;
	
	float purchaseWindow_BarHeight;
	
	float purchaseWindow_BarStrtPosX;
	
	float purchaseWindow_BarStrtPosY;
	
	float purchaseWindow_BarGap;
	
	float PurchaseScroll_ProductNameGapFrmBar;
	
	float PurchaseScroll_ProductDescpGapFrmBar;
	
	float PurchaseScroll_ProductImgGapFrmBar;
	
	/// <summary>
	/// Both animation times start at 0. In float arithmetic 0f / 0f is NaN and a positive value
	/// divided by 0f is +Infinity; neither throws, so a ratio of these two taken while the total is
	/// 0 gives no error.
	/// </summary>
	float fScrollAnimTime;
	
	float fScrollAnimTotTime;
	
	/// <summary>
	/// Per-instance flag with default false.
	/// </summary>
	bool bScrollAnim;


	/// <summary>
	/// Per-instance pair: a flag with default false and a float position with default 0.
	/// </summary>
	bool isPurchaseButBtnDown; 

	float fPurChaseButClickDownPos;
	/// <summary>
	/// //////////////Purchase End
	/// </summary>


	Rect rect_Upgrade;

	Rect rect_ClickPos_PurchaseWindow;

	/// <summary>
	/// Per-instance float, 0 until set.
	/// </summary>
	float fUpgradeGapX; 


	Rect rect_ExitBg;
	
	/// <summary>
	/// Public static buttons, both null until assigned.
	/// </summary>
	public static CALVILIO_Button But_Exit_Ok;
	
	public static CALVILIO_Button But_Exit_Cancel;

	/// <summary>
	/// All alert flags in this group are public static bools starting false, so any code with
	/// access to the type can set them, and the values outlive a single view instance.
	/// </summary>
	public static bool bExitAlert;

	public static bool bNoMoreLiveAlert;
	
	public static bool bAbortAlert;

	public static bool bAllShareAlerts;

	public static bool bNoInternetAlert;

	/// <summary>
	/// Public static floats, both 0 until assigned.
	/// </summary>
	public static  float  SourceAbortAlert;
	
	public static float DestAbortAlert;


	/// <summary>
	/// ///////////////Gamescene Strt
	/// </summary>


	public static Rect rect_Game_ChaseHeader;
	
	/// <summary>
	/// Public static rectangles; each starts as an all-zero Rect.
	/// </summary>
	public static Rect rect_Game_ScroeText;
	
	public static Rect rect_Game_CoinImg;
	
	public static Rect rect_Game_CoinBg;

	public static Rect rect_DirMap;
	
	public static Rect rect_DirMapHero;
	
	public static Rect rect_DirMapEnemy;

	public static Rect rect_DirMapDist;

	public static Rect rect_EnemyHealthBar;
	
	public static Rect rect_HeroHealthBar;

	public static Rect rect_EnemyHealthBarText;

	public static Rect rect_HeroHealthBarText;


	/// <summary>
	/// Per-instance progress bars, null in every new view until assigned.
	/// </summary>
	CALVILIO_PrograssBar pEnemy_Healthprograss;
	CALVILIO_PrograssBar pHero_Healthprograss;

	/// <summary>
	/// Declared float despite the n prefix, so fractional values are kept; both health values start
	/// at 0.
	/// </summary>
	public static float nHealth_hero; 

	public static float nHelath_Enemy;

    public static float fDirMapDist;
    /// <summary>
    /// The low-energy, catch-mode and blink flags are public static bools starting false.
    /// </summary>
    public static bool bLowEnergy_Enemy;
    public static bool bLowEnergy_Hero;
    public static bool bCatchMode_End;
    public static bool bDirMapBlink;
    /// <summary>
    /// Public static start times, all 0 until assigned.
    /// </summary>
    public static float fLowEnergy_Enemy_StrtTime;
    public static float fLowEnergy_Hero_StrtTime;
    public static float fCatchMode_StartTime;
    public static float fDirMapBlink_StartTime;

	/// <summary>
	/// Private static font sizes, 0 until set.
	/// </summary>
	static int nHero_Name_FontSize;

	static int nHero_Health_Fontsize;
	/// <summary>
	/// /////////////gamescreen End
	/// </summary>	
	
	/// <summary>
	/// /////////////CountDown Strt
	/// </summary>	
	
	Rect rect_CountDownBG;

	/// <summary>
	/// Static double starting at 0.
	/// </summary>
	public static double nCountDownNum;
	
	/// <summary>
	/// //////////////CountDown End
	/// </summary>

	public static Rect[] rect_MultipleCollectionItemCount=new Rect[]{new Rect(),new Rect(),new Rect()};
	
	/// <summary>
	/// Like rect_MultipleCollectionItemCount, holds exactly three Rects, so valid indices are 0 to
	/// 2 and index 3 throws IndexOutOfRangeException. Writing
	/// rect_MultipleCollectionItemImg[1].width = 40 stores into the array, while Rect r =
	/// rect_MultipleCollectionItemImg[1]; r.width = 40; leaves the element's width at 0.
	/// </summary>
	public static Rect[] rect_MultipleCollectionItemImg=new Rect[]{new Rect(),new Rect(),new Rect()};
	
	int fontSize_MissionTargetCount;
	
	/// <summary>
	/// Public static Rect, all zero until set.
	/// </summary>
	public static Rect rect_TickMark;
		
	Rect rect_Fps;

	/// <summary>
	/// Static strings without initialisers, so both start null.
	/// </summary>
	public static string pFps;
	
	public static string pSpdParams;

	int fontSize_Fps;
	
	/// <summary>
	/// /////////////MissionCompleted strt
	/// </summary>
	
	static CALVILIO_Button But_MissonCompleted_Retry;
	
	static CALVILIO_Button But_MissonCompleted_Home;
	
	static CALVILIO_Button But_ChsUnlockAlert_Play;

	static CALVILIO_Button But_ChsUnlockAlert_Close;

	/// <summary>
	/// Null until allocated.
	/// </summary>
	Rect[] rect_starPos;
		
	/// <summary>
	/// Per-instance int, 0 until set.
	/// </summary>
	int nMC_ScrollType;

	static CALVILIO_Button But_MC_FB_Friends;

	static CALVILIO_Button But_MC_FB_Global;


	
	/// <summary>
	/// ////////////////MissionCompleted End
	/// </summary>	
	/// <summary>
	/// ////////////////Menu strt
	/// </summary>

	Rect rect_Menu_Bg;

	/// <summary>
	/// The menu buttons are private static and start null.
	/// </summary>
	static CALVILIO_Button But_Menu_back;

	static CALVILIO_Button But_Menu_Shop;

	static CALVILIO_Button But_Menu_LeaderBoard;

	static CALVILIO_Button But_Menu_Achievement;

	static CALVILIO_Button But_Menu_Free;

	static CALVILIO_Button But_Menu_Settings;

	static CALVILIO_Button But_Menu_Share;

	static CALVILIO_Button But_Menu_MoreGames;
	
	static CALVILIO_Button But_Menu_About;


	Rect rect_Menu_Shop;

	Rect rect_Menu_LeaderBoard;
	
	Rect rect_Menu_Achievement;
	
	Rect rect_Menu_Free;
	
	Rect rect_Menu_Settings;
	
	Rect rect_Menu_Share;
	
	Rect rect_Menu_MoreGames;
	
	Rect rect_Menu_About;

	static CALVILIO_Button But_Menu_Key;

	static CALVILIO_Button But_Menu_Coin;

	static CALVILIO_Button But_Menu_life;
	
	static CALVILIO_Button But_Menu_GoogleLB;

	static CALVILIO_Button But_Menu_FBLB;
	
	static CALVILIO_Button But_FBLB_AlertChase;
	
	static CALVILIO_Button But_FBLB_AlertMission;
	
	static CALVILIO_Button But_GoogleLB_Alertclose;

	static CALVILIO_Button But_FBLB_Alertclose;

	static CALVILIO_Button But_FBLB_Friends;
	
	static CALVILIO_Button But_FBLB_Global;

	/// <summary>
	/// Per-instance layout floats for the menu leaderboard, each 0 until set.
	/// </summary>
	float menuLB_BarStrtPosX; 
	
	float menuLB_FBitems_startY; 
	
	float menuLB_BarHeight;
	
	float menuLB_BarWidth;
	
	float menuLB_DatasGapFrmBar;
	
	float menuLB_BarGap;

	Rect rect_menuLB_dot;
	
	Rect rect_menuLB_pic;
	
	Rect rect_menuLB_Idx;
	
	Rect rect_menuLB_Name;
	
	Rect rect_menuLB_Score;
	
	Rect rect_menuLB_IdxBG;
	
	/// <summary>
	/// Texture array, null until allocated.
	/// </summary>
	Texture2D [] rankbg;

	public static CALVILIO_Animator pAnim_menu_LeaderBoard;

	/// <summary>
	/// ////////////////Menu End
	/// </summary>	
	static CALVILIO_Button But_Menu_left;
	
	static CALVILIO_Button But_Menu_Right;
		
	static CALVILIO_Button But_Menu_Select;

	static CALVILIO_Button But_Menu_Ready;

	Rect rect_Herocoins_Bg;

	Rect rect_coinsLabel;

	Rect rect_coinsText;


	/// <summary>
	/// Static list created once at type initialisation and shared by every view instance.
	/// </summary>
	public static List<CALVILIO_DisplayProperties> pCalvilioDispProp=new List<CALVILIO_DisplayProperties>();


	//tutorial
	/// <summary>
	/// ///Tutorial strt
	/// </summary>
	Rect rect_ArrowDim;

	Rect rect_TapGlow;

	/// <summary>
	/// Public static int, 0 until assigned.
	/// </summary>
	public static int nArrowAnimType;

	CALVILIO_Sprites pCALVILIO_Sprites_Tap;

	public static bool bTutorialResetAnim;

	/// <summary>
	/// The swipe and tap sizes are public static ints starting at 0.
	/// </summary>
	public static int nsizeSwipeUp;

	public static int nsizeSwipeDown;

	public static int  nsizeSwipeRight;
	
	public static int  nsizeSwipeLeft;
	
	public static int nsizeDemoTap;
	/// <summary>
	/// ///Tutorial End
	/// </summary>	
	
	/// <summary>
	/// ////////Alert When Player Clicks Locked Chase 
	/// </summary>
	
	public static bool bChaseLock_Alpha;
	
	/// <summary>
	/// Public static flag starting false.
	/// </summary>
	public static bool bChaseUnlockAlertAnim;
	
	/// <summary>
	/// The chase-lock timing floats are public static and start at 0.
	/// </summary>
	public static float fChaseLockAlert_StartTime;
	
	public static float fChaseLockAlert_TotTime;
	
	public static float fChaseLockAlpha_StartTime;
	Rect rect_lockBG;     
	/// <summary>
	/// ////////Alert When Player Clicks Locked Chase  END
	/// </summary>
	
	
	/// <summary>
	////InAPP-2 ALerts Decleration Strt//////////////////////////////
	/// </summary>
	public static bool bAppNotInstalledAlert;

	/// <summary>
	/// Private static button, null until assigned.
	/// </summary>
	static CALVILIO_Button	But_NoInternetAlertOK;
	
	/// <summary>
	/// The in-app alert buttons from here through But_Inapp_fAskFriends are per-instance, unlike
	/// most buttons in this class, so each new view starts with its own null set.
	/// </summary>
	CALVILIO_Button But_Inapp_Alert_Life1;
	CALVILIO_Button But_Inapp_Alert_Life2;
	CALVILIO_Button But_Inapp_Alert_Life3;
	CALVILIO_Button But_Inapp__Alert_Store;
	CALVILIO_Button But_Inapp__Alert_Close;
	
	CALVILIO_Button But_Inapp_Alert_Key1;
	CALVILIO_Button But_Inapp_Alert_Key2;
	CALVILIO_Button But_Inapp_Alert_Key3;
	
	CALVILIO_Button But_Inapp_Alert_Coin1;
	CALVILIO_Button But_Inapp_Alert_Coin2;
	CALVILIO_Button But_Inapp_Alert_Coin3;
	
	CALVILIO_Button But_Inapp_Alert_Combo1;
	CALVILIO_Button But_Inapp_Alert_Combo2;
	CALVILIO_Button But_Inapp_Alert_Combo3;
	
	CALVILIO_Button But_Inapp_fbconnect;
	CALVILIO_Button But_Inapp_fAskFriends;
	
	Rect rect_Inappalert_Win;
	/// <summary>
	/// Public static int, 0 until assigned.
	/// </summary>
	public static int nAlertWin;
	///end
	public static bool bOutOfEnergyTextAlert;
	
	/// <summary>
	/// Public static Rect, all zero until set.
	/// </summary>
	public static Rect rect_AlertSize;
	
	public static string sAlertText;
	
	public static float fOutOfEnergyTextAlert_StrtTime;
	
	public static float fOutOfEnergyTextAlert_TotTime;
	
	/// <summary>
	/// The size values in this group are public static ints starting at 0.
	/// </summary>
	public static int nSizeOutOfEnergy;

	public static int nSizeTimeUp;

	public static int nSizeDistanceExceeded;
	
	public static int nSizeAlertText;
	
	/// <summary>
	/// The bring-back flags are public static bools starting false.
	/// </summary>
	public static bool bBringBackAlert;
	public static bool bBringBackAlert_Alpha;
	public static bool bBringBackDemoTapToContinueAlert;
	
	/// <summary>
	/// The bring-back timing floats are public static and start at 0.
	/// </summary>
	public static float fBringBack_Alert_StrtTime;
	public static float fBringBack_Alert_TotTime;
	public static float fBringBack_Alert_Alpha_StartTime;
	public static float fBringBack_Demo__TaptoContinue_StartTime;
	
	public static string sBringBackAlertText;
	public static string sBringBackDemoText;
	
	Rect rect_BringBackAlert;
	
	/// <summary>
	/// Public static rectangles; each starts as an all-zero Rect.
	/// </summary>
	public static Rect rect_BB_DirMap;
	
	public static Rect rect_BB_DirMapHero;
	
	public static Rect rect_BB_DirMapEnemy;
	
	public static Rect rect_BB_DirMapDist;
	/// <summary>
	/////InAPP-2 ALerts Decleration End//////////////////////////////
	/// </summary>
	
	/// <summary>
	///// ///Upgrade when clicking Locked chase character ALERT BOX START
	/// </summary>
	public static bool bUpgradeAlert;

	/// <summary>
	/// Private static buttons, null until assigned.
	/// </summary>
	static CALVILIO_Button But_Upgrade_Store;
	static CALVILIO_Button But_Upgrade_Cancel;
	
	/// <summary>
	/// Per-instance strings without initialisers; the item count is held as a string, and both
	/// start null.
	/// </summary>
	string sUpgradeAlertItemName;
	
	string sUpgradeAlertItemCount;
	
	/// <summary>
	/// ///Upgrade when clicking Locked chase character ALERT BOX END
	/// </summary>
	
	int fontSize_missionPopupInfo;
	
	Rect rect_MissionPopup;

	/// <summary>
	/// Static strings, null until assigned.
	/// </summary>
	public static string MissionInfo;
	
	public static string pMissionInfo_TextureName;
	
	static CALVILIO_Button But_MissonInfoTapToContinue;

	/// <summary>
	/// Private static flag starting false.
	/// </summary>
	static bool bShowMissionTapToContinue;
	
	
	CALVILIO_Sprites pCALVILIO_Sprites_MissionInfoTap;
	/// <summary>
	/// Per-instance start time, while most other start times in this class are static.
	/// </summary>
	float fMissionInfoTapToContinue_StartTime;
	
	CALVILIO_Sprites pCALVILIO_Sprites_Chase_NewTap;
	CALVILIO_Sprites pCALVILIO_Sprites_Mission_NewTap;
	
	
	/// <summary>
	/// feed after chase complete
	/// </summary>
	static CALVILIO_Button But_postFB_Yes;
	static CALVILIO_Button But_postFB_No;
	
	static CALVILIO_Button But_feedInvite_Submit;
	static CALVILIO_Button But_feedInvite_Prev;
	static CALVILIO_Button But_feedInvite_Next;
	static CALVILIO_Button But_feedInvite_Close;
	static CALVILIO_Button But_feedInvite_Checkall;
	
	
	/// <summary>
	/// Public static animators, null until assigned.
	/// </summary>
	public static CALVILIO_Animator pAnim_postalert;
	public static CALVILIO_Animator pAnim_feedinvite;
	/// <summary>
	/// Private static Rect, all zero until set.
	/// </summary>
	static Rect rect_postonFB;
	
	Rect rect_feedInvBG;
	
	/// <summary>
	/// Public static texture array, null until allocated.
	/// </summary>
	public static Texture2D[]tex;
	/// <summary>
	/// end
	/// </summary>
	
	
	/// <summary>
	/// game permission
	/// </summary>
	static CALVILIO_Button But_permission_Yes;
	static CALVILIO_Button But_permission_No;  
	static Rect rect_permission;
	
	public static CALVILIO_Animator pAnim_permission;
	/// <summary>
	/// Null until allocated; once created with new bool[n], each of the n elements starts false.
	/// </summary>
	public static bool[] feedElementLoading;
	/// <summary>
	/// Public static strings without initialisers, so both start null.
	/// </summary>
	public static string feedLeveld;
	public static string feedChaseScore;
	
	/// <summary>
	/// end
	/// </summary>
	
	CALVILIO_Button btn_MoregameClose;
	
	CALVILIO_Button btn_AboutClose;
	
	CALVILIO_Button btn_AboutPrivacy;
	
	CALVILIO_Button But_Levelupscreen_Play;
	
	
	Rect rect_MailBoxName;
	Rect rect_AllShareBg;

	CALVILIO_Button btnFBLeaderBoardInvite;

	
	
	/// <summary>
	/// Per-instance Rect, all zero until set.
	/// </summary>
	Rect rect_MailBoxWin;

	CALVILIO_Scroller pScroller_MailBoxScroll;
	
	/// <summary>
	/// Per-instance int, 0 until set.
	/// </summary>
	int nMailType;
	
	/// <summary>
	/// Public static, so this scroll position outlives any one view instance.
	/// </summary>
	public static Vector3 MailBoxScroll_CurPos;
	
	Vector2 MailBoxScroll_beginScrollViewScrollPos;
	
	float MailBoxScroll_BarWid;
	
	float MailBoxScroll_BarHeight;
	
	float MailBoxScroll_BarStrtPosX;
	
	float MailBoxScroll_BarStrtPosY;
	
	float MailBoxScroll_BarGap;
	
	float MailBoxScroll_ScrollviwRectMaxY ;
	
	float MailBoxScroll_ScrollviewRectMinY ;
	
	Rect ScrollViewRect_MailBoxScroll;
	
	public static CALVILIO_Button But_AllShare_Close;
	public static CALVILIO_Button But_Mail_Accept;
	public static CALVILIO_Button But_Mail_CheckAll;
	public static CALVILIO_Button But_MailBox_Close;
	public static CALVILIO_Button But_SendLife_Accept;
	public static CALVILIO_Button But_AskLife_Accept;
	
	public static CALVILIO_Button But_SendLife_CheckAll;
	public static CALVILIO_Button But_AskLife_CheckAll;
	
	public static CALVILIO_Button But_MailBox_FBConnect;
	public static CALVILIO_Button But_MailBox_FBInvite;
	
	
	CALVILIO_Scroller pScroller_SendLifeScroll;
	
	/// <summary>
	/// Public static like MailBoxScroll_CurPos.
	/// </summary>
	public static Vector3 SendLifeScroll_CurPos;
	
	Vector2 SendLifeScroll_beginScrollViewScrollPos;
	
	float SendLifeScroll_BarWid;
	
	float SendLifeScroll_BarHeight;
	
	float SendLifeScroll_BarStrtPosX;
	
	float SendLifeScroll_BarStrtPosY;
	
	float SendLifeScroll_BarGap;
	
	float SendLifeScroll_ScrollviwRectMaxY ;
	
	float SendLifeScroll_ScrollviewRectMinY ;
	
	Rect ScrollViewRect_SendLifeScroll;
	
	Rect rect_SendLifeNamePos;
	
	
	CALVILIO_Scroller pScroller_AskLifeScroll;
	
	/// <summary>
	/// Public static like the mail-box and send-life positions.
	/// </summary>
	public static Vector3 AskLifeScroll_CurPos;
	
	Vector2 AskLifeScroll_beginScrollViewScrollPos;
	
	float AskLifeScroll_BarWid;
	
	float AskLifeScroll_BarHeight;
	
	float AskLifeScroll_BarStrtPosX;
	
	float AskLifeScroll_BarStrtPosY;
	
	float AskLifeScroll_BarGap;
	
	float AskLifeScroll_ScrollviwRectMaxY ;
	
	float AskLifeScroll_ScrollviewRectMinY ;
	
	Rect ScrollViewRect_AskLifeScroll;
	
	Rect rect_AskLifeNamePos;
	
	CALVILIO_Button btnGpluseSignin;
	CALVILIO_Button btnGplusealertClose;
	
	Rect rectGpluseSigninalert;
		
	CALVILIO_Button btn_fbLog;
	CALVILIO_Button btn_Whatsapp;
	CALVILIO_Button btn_Twitter;
	CALVILIO_Button btn_MailShare;
	CALVILIO_Button btn_SMSShare;

	/// <summary>
	/// Per-instance reference, null until assigned.
	/// </summary>
	calvilioSocialShare pSocialShare;





	/// <summary>
	/// ///////////////Home Screen Variable Decleration
	/// </summary>
	Rect rect_MailBoxNamePos;
   
	/// <summary>
	/// flipping items in Gameover Variable Decleration Start
	/// </summary>
	int fontSz_fbName;
	


	


	/// <summary>
	/// Per-instance angles; source and destination both start at 0.
	/// </summary>
	float btn_SourceAngle;

	float btn_DestinationAngle;

	/// <summary>
	/// Public static angle starting at 0; dest_angle below is private static.
	/// </summary>
	public static float ang_btwn_Characters;
	static float dest_angle;


	/// <summary>
	/// This and the following timing and distance floats are per-instance and start at 0.
	/// </summary>
	float tmp_XBegan;

	float tmp_XMove;

	float tmp_XEnd;

	float diff_X;

	float fling_diffX;

	float move_tym1;

	float start_tym;

	float end_tym;

	float v_city;

	float distance_pts;

	float HSbtn_start_tym;

	float HScam_move_tym;
 
	/// <summary>
	/// Static fields are not serialized by Unity, so this camera cannot be set in the Inspector. If
	/// the Camera is destroyed, a == null comparison on this field returns true through Unity's
	/// equality override, even though the C# reference itself is not null.
	/// </summary>
	public static Camera HS_selectionCamera;

	/// <summary>
	/// Per-instance flags starting false.
	/// </summary>
	bool IsMove;

	bool IsTouchEnd;

	bool bfling;

	bool bwrongmovement;

	/// <summary>
	/// Static int array, null until allocated.
	/// </summary>
	static int[] Character_Buy_Coins;

	static int[] ready_character_idx;

	TouchPhase tmp_phase;

	static bool mov_btn;

	static bool coins_fission;

	/// <summary>
	/// Static array of Unity Animator components, null until allocated; destroyed elements compare
	/// equal to null through Unity's equality override.
	/// </summary>
	static Animator[] CS_hero_anim;

	/// <summary>
	/// The curve points and the two timing arrays are static and null until allocated.
	/// </summary>
	static Vector2[] coin_curve;

	static CALVILIO_Animator coin_move;

	static float[] coin_move_tym;

	static float[] coin_tmp_tym;

	/// <summary>
	/// ///////////////Menu Variable Decleration
	/// </summary>
	static string completed_achievement="";

	/// <summary>
	/// Private static button, null until assigned.
	/// </summary>
	static CALVILIO_Button But_achievementalert_close;
 
	
	static CALVILIO_Button But_sorryAlert_Quit;
	
	public static CALVILIO_Animator pAnim_sorryAlert;
	
	/// <summary>
	/// ///////////////Menu Variable Decleration End
	/// </summary>
	
	static bool bCanShowAdd = false;


	/// <summary>
	/// The two intervals agree only if this value is in minutes and the next in seconds: 3.0 × 60 =
	/// 180. Changing one alone breaks that match.
	/// </summary>
	static double dRewardedVideoLastShowTimeIntervelMin = 3.0;
	/// <summary>
	/// Static double set to 180.
	/// </summary>
	static double dRewardedVideoLastShowIntervelSec = 180;


	/// <summary>
	/// Starts true, unlike most flags in this class.
	/// </summary>
	static bool bMoreGameEnableInPurchaseWindow=true;

	/// <summary>
	/// Static float explicitly set to 0.
	/// </summary>
	static float fLastShownTime_MoreGamesinPurchaseWindow=0.0f;

	/// <summary>
	/// Static float explicitly set to 0.
	/// </summary>
	static float fMoreGamesClickedTime=0;

	/// <summary>
	/// Static float explicitly set to 0.
	/// </summary>
	static float fGcCollectStrtTime=0;

	/// <summary>
	/// Static double set to 180, the same value as dRewardedVideoLastShowIntervelSec.
	/// </summary>
	static double dMoregamesLastShownIntervalTimeSec = 180;
	/// <summary>
	/// Both badge flags start false, and the badge start time starts at 0.
	/// </summary>
	static bool bNewBadgeInMoreGames=false;
	static bool bNewBadgeIsInAnim=false;
	static float fNewBadgeAnimStrtTime=0;
	
	/// <summary>
	/// The toast flags are public static bools starting false.
	/// </summary>
	public static bool bToast;
	public static bool bToast_Alpha;
	public static float fToast_StartTime;
	public static float fToastAlpha_StartTime;
	
	public static string pToastText;
	
	public static Rect rect_Toast;

	/// <summary>
	/// Public static ints starting at 0.
	/// </summary>
	public static int nLeaderBoard_Chase_DispState;
	
	public static int nLeaderBoard_Mission_DispState;
	
	/// <summary>
	/// Public static floats starting at 0.
	/// </summary>
	public static float fLeaderBoard_Chase_LastUpdatedTime;
	
	public static float fLeaderBoard_Mission_LastUpdatedTime;
	
	public static float fLoadingStrtTime;
	
	/// <summary>
	/// Public static flag starting false.
	/// </summary>
	public static bool bCanGetScoreFrmInternet;
	
	/// <summary>
	/// A public const is copied into every assembly that reads it at compile time, so a change to
	/// 180.0f reaches other assemblies only after they are recompiled.
	/// </summary>
	public const float LEADERBOARD_UPDATE_INTERVAL=180.0f;
	
	
	/// <summary>
	/// Public instance field, null until assigned.
	/// </summary>
	public CALVILIO_Button But_GetScoreRetry;
	
	/// <summary>
	/// Static and not initialised, so it is null until created. Once it exists,
	/// userProfilePicDict["a"] = t run twice keeps one entry, while Add("a", t) run twice throws
	/// ArgumentException.
	/// </summary>
	public static Dictionary <string,Texture> userProfilePicDict;
	
	/// <summary>
	/// Static double explicitly set to 0.
	/// </summary>
	public static double timeTorRefreshFBlistDict=0;

	/// <summary>
	/// ///////skip lvl
	/// </summary>
	static CALVILIO_Button But_MissionFailedSkip;
	/// <summary>
	/// Both skip flags are private static and start false.
	/// </summary>
	static bool bSkipButNeeded=false;
	
	static bool bSkipButEnable=false;
	
	/// <summary>
	/// Private const int of 1000, fixed at compile time.
	/// </summary>
	const int SKIPLEVEL_COINS=1000;
	/// <summary>
	/// /// skip lvl END
	/// </summary>

	static bool bShowHomeScreenAd=true;


	/// <summary>
	/// ////Home Screen / Game Over/ LevelComplete/ Achievement Ad Commercial
	/// </summary>
	
	bool bFirstMissionFbAlert=true;
	/// <summary>
	/// Per-instance flag explicitly false.
	/// </summary>
	bool isFbFriendListCompleted = false;
	
	//options for fb Leaderboard
	bool bForcePostScoreInFbFirstLogin=false;
    
	
	/// <summary>
	/// Public static Rect, all zero until set; the two buttons below are public static and start
	/// null.
	/// </summary>
	public static Rect rect_GameUpdateAlert_BG;
	public static CALVILIO_Button But_GameUpdateAlert_Close;
	public static CALVILIO_Button But_GameUpdateAlert_Update;
	
	/// <summary>
	/// Lucky wheel
	/// </summary>
	

	public static bool bLuckyWheel;

	/// <summary>
	/// Public static flag explicitly false.
	/// </summary>
	public static bool bLuckywheelAddingAnimEnabled=false;

	

	/// <summary>
	/// Private static buttons, null until assigned.
	/// </summary>
	static CALVILIO_Button But_LuckyWheel_Home;
	static CALVILIO_Button But_LuckyWheel_SpinCount;
	
	/// <summary>
	/// end
	/// </summary>

	CALVILIO_Sprites pCALVILIO_Sprites_LW_HandTap;
	


	///////////Coin Watch Video/////////////////
	
	
	static bool bCoinWatchVideoEnable=false;
	
	/// <summary>
	/// Private static flag explicitly false.
	/// </summary>
	static bool bCoinWatchVideo_Sound=false;
	
	CALVILIO_Sprites pCALVILIO_Sprites_CoinWatchVideo_HandTap;
	
	
	/// <summary>
	/// Private static float starting at 0.
	/// </summary>
	static float fCoinWatchVideoPrevVal;
	///////////////


	/// <summary>
	/// Daily Challange
	/// </summary>
	
	CALVILIO_Scroller pScroller_DailyChallenge;
	
	
	/// <summary>
	/// Per-instance rectangles, each all zero until set.
	/// </summary>
	Rect ScrollViewRect_DailyChallenge;
	Rect ScrollViewRectImg_DailyChallenge;
	
	Vector3 DailyChallenge_CurPos;
	
	Vector2 DailyChallenge_beginScrollViewScrollPos;
	
	/// <summary>
	/// Unlike the per-instance scroll geometry of the other lists, the daily-challenge geometry is
	/// static, so every view instance shares these values and they persist between instances.
	/// </summary>
	static float DailyChallenge_ScrollviwRectMaxY ;
	static float DailyChallenge_ScrollviewRectMinY ;
	static float DailyChallenge_BarWid;
	static float DailyChallenge_BarHeight;
	static float DailyChallenge_BarStrtPosX;
	static float DailyChallenge_BarStrtPosY;
	static float DailyChallenge_BarGap;
	
	Rect rect_ClickPos_DailyChallenge;
	
	Rect rect_DchallengeReward;
	
	int fontSize_DChallenge_Title;

	/// <summary>
	/// Public static int starting at 0.
	/// </summary>
	public static int nDailyChallengeCount;
	
	public static bool bDailyChallenge;
	public static int nDailyChallengeCurIndex;
	
	public static bool bDailyChallenge_LockedAlert;
	public static bool bDailyChallenge_Lock_Alpha;
	
	/// <summary>
	/// Private static start times starting at 0.
	/// </summary>
	static float fDailyChallenge_LockAlert_StartTime;
	static float fDailyChallenge_LockAlpha_StartTime;
	

	CALVILIO_Sprites pCALVILIO_Sprites_DailyChallange_HandTap;
	
	static float fDailyChallange_HandTap_StrtTime;
	
	/// <summary>
	/// Both are private static flags explicitly false.
	/// </summary>
	static bool bDailyChallenge_HandAnimEnabled=false;
	static bool bDailyChallenge_GiftAddingAnim=false;
	
	
	CALVILIO_Sprites pCALVILIO_Sprites_NickName_HandTap;
	
	static float fNickNameTap_StrtTime;
	
	/// <summary>
	/// Private static flag explicitly false.
	/// </summary>
	static bool bNickNameHandTap=false;

	Rect rect_countDownGlow;
	/// 
	/// end
	/// 
	
	
	//unity UI 
	public static GameObject terrianObj, GameCanvas;
	/// <summary>
	/// These UnityEngine.UI references are static, so Unity never serializes them and they cannot
	/// be set in the Inspector. A destroyed Text or GameObject compares equal to null through
	/// Unity's equality override, even though the field itself still holds the reference.
	/// </summary>
	public static Text headingTxt, scoreTxt, nickNameTxt, robberNameTxt, lifebarHeroTxt, lifebarRobberTxt, distanceBetweenTxt;
	public static RectTransform EnemyFace;
	public static float enemyAngle;
	public static Text coinCount;
	/// <summary>
	/// Public static Image references, null until assigned.
	/// </summary>
	public static Image heroLifeBar, EnemyLifeBar, heroLifeRedBar, EnemyLifeRedBar;
	public static Image EnemyFaceImg, HeroFaceImg, ChallengeImg, ChaseCoinImg, ChaseTintImg;
	public static Text ChallengeCountTxt;
	
	GameObject CountDownCanvas;
	GameObject GlowImg;
	/// <summary>
	/// Public static GameObject references, null until assigned.
	/// </summary>
	public static GameObject count3, count2, count1, Msn_SingleCollection, Msn_DoubleCollection, Msn_TripleCollection;
	public static Image Single_MaroonBG;
	public static Text Single_CountVsTarget;
	public static Image Single_TargetImg;
	public static Image Double_MaroonBG1, Double_MaroonBG2;
	public static Text Double_CountVsTarget1, Double_CountVsTarget2;
	public static Image Double_TargetImg1, Double_TargetImg2, Double_Tick1, Double_Tick2;
	public static Image Triple_MaroonBG1, Triple_MaroonBG2, Triple_MaroonBG3;
	public static Text Triple_CountVsTarget1, Triple_CountVsTarget2, Triple_CountVsTarget3;
	public static Image Triple_TargetImg1, Triple_TargetImg2, Triple_TargetImg3, Triple_Tick1, Triple_Tick2, Triple_Tick3;
	
	public static GameObject BBCanvas;
	public static Text BB_HeroNameText;
	public static Text BB_HeroLifePercent;
	public static Image BB_header, BB_heroGreenBar, BB_heroRedBar, BB_CollectionImg, BB_MapDock, BB_Arrow, BB_HeroineFace, BB_MapCollection, BB_HeroFace, BB_Tick;
	public static Text BB_Timer, BB_MapDistance;
	public static RectTransform BB_ItemRect, BB_heroineFaceRect, BB_mapArrowRect;
	
	public static float BB_mapItem, BB_mapHeroineFace;
	
	public static GameObject ChallengeMsnCanvas;
	public static Image ChallengeMsnTag, ChallengeMsnImg, ChallengeCoinTintImg, ChallengeCoinImage;
	public static Text ChallengeMsnCount, ChallengeCoinCount;
	
	public static GameObject WordFindingCanvas;
	public static Image WF_Header, WF_LifeBarHero, WF_LifeBarHeroRed;
	public static Text WF_HeroLifePercent, WF_NickName, WF_Heading, WF_TimeCount;
	public static Image wd1, wd2, wd3, wd4, wd5, wd6, wd7;
	public static Text GreyWord1, GreyWord2, GreyWord3, GreyWord4, GreyWord5, GreyWord6, GreyWord7;
	public static Text YellowWord1, YellowWord2, YellowWord3, YellowWord4, YellowWord5, YellowWord6, YellowWord7;
	/// <summary>
	/// Both arrays are null until allocated; they are separate from the individual wd and word
	/// fields above, which are not updated by writing into an array element.
	/// </summary>
	public static Image[] WordDocks;
	public static Text[] YellowTextAry;
	public static RectTransform WordDocksParentRect;
	
	public static GameObject SplPowerShowingCanvas;
	public static Image SplPowerIcon1, SplPowerIcon2, SplPowerIcon3;
	public static Text SplPowerTimeText1, SplPowerTimeText2, SplPowerTimeText3;
	/// <summary>
	/// Public static RectTransform references, null until assigned.
	/// </summary>
	public static RectTransform SplPowerIcon1Rect, SplPowerIcon2Rect, SplPowerIcon3Rect;
	
	public static GameObject PauseButtonCanvas;
	/// <summary>
	/// Public static UnityEngine.UI Button, null until assigned.
	/// </summary>
	public static Button PauseBtnInGameScreen;
	
	public static GameObject HandTapCanvas;
	public static RectTransform HandTapParent;

	
	/// <summary>
	/// GDPR
	/// </summary>
	public static bool bCanShowGDPR;
	/// <summary>
	/// Public instance buttons, null until assigned.
	/// </summary>
	public CALVILIO_Button But_GDPR_Privacy;
	public CALVILIO_Button But_GDPR_OK;
	/// <summary>
	/// As a public instance Rect on a MonoBehaviour, Unity serializes this field, so a value saved
	/// with the component in a scene or prefab is loaded over the zero default.
	/// </summary>
	public Rect rect_GDPR;
	public CALVILIO_Button But_Privacy_Close;
	public static bool bPrivacyWindow;
	/// <summary>
	/// Per-instance texture, null until assigned.
	/// </summary>
	Texture2D Tint_GDPR;
	/// end
	
	bool bStartAnimMapBtn=false;
	
	Texture2D rectBgTexture;

	/// <summary>
	/// Per-instance style with no initialiser, so it stays null until assigned, unlike
	/// styleNickName, which is created with the component.
	/// </summary>
	GUIStyle guiStyle;


	/// <summary>
	/// Each source and destination pair is private static and starts at 0, so the two values in a
	/// pair are equal until assigned.
	/// </summary>
	static int nPurchaseWindow_Anim_Life_Src;
	static int nPurchaseWindow_Anim_Life_Des;
	static int nPurchaseWindow_Anim_Key_Src;
	static int nPurchaseWindow_Anim_Key_Des;
	static int nPurchaseWindow_Anim_Coin_Src;
	static int nPurchaseWindow_Anim_Coin_Des;
	
	/// <summary>
	/// Per-instance flags starting false.
	/// </summary>
	bool bDrawInvite_Chase;
	
	/// <summary>
	/// Per-instance flag starting false, matching bDrawInvite_Chase.
	/// </summary>
	bool bDrawInvite_Mission;
}
