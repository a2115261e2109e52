using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using Facebook.Unity;

#if UNITY_EDITOR
using UnityEditor;
using GoogleMobileAds.Api;
using SQLite4Unity3d;
using UnityEngine.Purchasing;
using Firebase.Analytics;
using Firebase.RemoteConfig;
#endif

#if PLATFORM_OSX
#endif



#if UNITY_IOS || UNITY_STANDALONE_OSX
#endif


/// <summary>
/// Game view layout 1-nov-2016
/// </summary>
public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector
{
	#region GameView_Files
	#region ObjectsAndGlobalVariables

	private static bool dMailBoxisLoading = false; 

	public static string strNickName = string.Empty;
	public static string strDeviceID = null;
	public static string sTitle = string.Empty;
	public static string strTest_1 = "strTest_1 :";
	public static string strTest1 = "strTest1";
	public static string strTest = "strTest...";
	public static bool bMapButtonAnim = false;
	public static bool bRewardedVideoTimeUp = false;

	private static DateTime June2017 = new DateTime(2017, 06, 20, 0, 0, 0, System.DateTimeKind.Utc);

	public static string shareURL = string.Empty; 

	private static bool bProcessDeleteAppReqCall = false; 

	public static bool bIsShowGPluseLoginAlert = false; 

	public static Action<bool> pIsFBGameLiked = null; 

	public static Action<bool> pIsFBCompanyLiked = null;

	public static Action<int, int, int, int> pMissionLevelComplitedInfo = null;

    public static bool bLBwronganim = false;

    public static bool bleaderboardHSbtnClick = false;
    public static bool bHS_FBbtnClick = false;
    public static bool bHS_GooglebtnClick = false;
    public static bool bHS_mailbox = false;
    public static bool bHS_sendlife = false;
    public static bool bHS_asklife = false;
    public static bool bHS_allshare = false;
    public static bool bHS_settings = false;
    public static bool bHS_moregames = false;
    public static bool bHS_about = false;
    public static bool bHS_like = false;

    public static bool bShowLanguageWindow = false; 
    public static string[] sLanguages = new string[] { "English", "Spanish", "Portuguese", "French", "German", "Japanese" };
    public static string[] UI_Languages = new string[] { "English", "Español", "Português", "Français", "Deutsche", "日本語" };
	public static int selectedLanguage = 0;

	public static bool bCanLanguageWindowLoadingDraw = false; 
	public static float fLanguageWindowLoadCircleAngle = 0f;

	public static bool bIsEnglishLanguage = false; // UI displaying texts are in English or Not
	public static bool bIsJapanese = false;

	public static bool bLeaderBoardbtnClick = false; 
	public static bool bGoogleLbbtnClick = false; 
	public static bool bFBbtnClick = false; 
	public static bool bFBLBglobal = false; 
	public static bool bFB_MsnEnablebtnClick = false; 

	private static float menu_btn_rotAng = 0;

	public static bool bInappAlert = false;
	public static bool bFacebookAlert = false;
	public static bool bpostFBYes = false;
	public static bool bpostFBNo = false;
	public static bool bPostFBAlert = false;
	public static bool bnormalFeedShare = false;
	public static bool bFeedInviteFriendAlert = false;
	public static bool bpermissionYes = false;
	public static bool bpermissionNo = false;
	public static bool bpermissionAlert = false;

	public static Dictionary<string, FBFriendInfoList> fbTagableFriends = null;
	public static List<string> feedTagkeys = null;
	public static List<string> taggableFriendsString = null;

	public static bool showLoading = true;
	public static bool showNetworkError = false;
	public static bool showFriendListError = false;
	public static bool prevBtnEnabled = false;
	public static bool nextBtnEnabled = true;
	public static bool showPartialLoading = false;
	public static float feedLoadingTime = 0f;
	public static int currentPage = 1;
	public static int feedType = 0;

	public static Dictionary<string, string> dictAskReqID = new Dictionary<string, string>();
	public static Dictionary<string, string> dictSendReqID = new Dictionary<string, string>();
	public static List<MailBoxAskSendInfo> listAskSend = new List<MailBoxAskSendInfo>();
	public static List<MailBoxAskSendInfo> listSendLife = new List<MailBoxAskSendInfo>();
	public static List<MailBoxAskSendInfo> listAskLife = new List<MailBoxAskSendInfo>();

	private void Change_Button_TexturesForLanguage()
	{
		// For non -langauge buttons, Change the button Texture with English
		if (!bIsEnglishLanguage)
        {
            But_Exit_Ok.changeButtonTexture(pCalvilio_Textures.GetTexture(CALVILIO_Constants._Abort_Ok));
			But_Exit_Cancel.changeButtonTexture(pCalvilio_Textures.GetTexture(CALVILIO_Constants._Abort_Cancel));
			But_NoLives_AskFriends.changeButtonTexture(pCalvilio_Textures.GetTexture(CALVILIO_Constants._NoMoreLives_AskFriends));
			But_NoLives_GetFree.changeButtonTexture(pCalvilio_Textures.GetTexture(CALVILIO_Constants._NoMoreLives_GetFree));
			But_Survive_Watchvideo.changeButtonTexture(pCalvilio_Textures.GetTexture(CALVILIO_Constants._SaveMeWatchVideo));
			But_Inapp_fAskFriends.changeButtonTexture(pCalvilio_Textures.GetTexture(CALVILIO_Constants._NoMoreLives_AskFriends));
		} else {
            But_Exit_Ok.changeButtonTexture(pCalvilio_Textures.GetTexture(CALVILIO_Constants._Eng_Abort_Ok));
			But_Exit_Cancel.changeButtonTexture(pCalvilio_Textures.GetTexture(CALVILIO_Constants._Eng_Abort_Cancel));
			But_NoLives_AskFriends.changeButtonTexture(pCalvilio_Textures.GetTexture(CALVILIO_Constants._Eng_AskfriendsBtn));
			But_NoLives_GetFree.changeButtonTexture(pCalvilio_Textures.GetTexture(CALVILIO_Constants._Eng_GetFreeBtn));
			But_Survive_Watchvideo.changeButtonTexture(pCalvilio_Textures.GetTexture(CALVILIO_Constants._Eng_saveMeWatchvideo));
			But_Inapp_fAskFriends.changeButtonTexture(pCalvilio_Textures.GetTexture(CALVILIO_Constants._Eng_AskfriendsBtn));
		}
	}


	/// <summary>
	/// Calculates the size of the text font.
	/// </summary>
	/// <returns>The text font size as integer</returns>
	/// <param name="Ref_rect">Reference rectangle.</param>
	/// <param name="ScaleFactor">Scale factor.</param>
	/// <param name="Text">Text.</param>
	/// <param name="MinSize">Minimum size with pixel</param>
	/// <param name="MaxSize">Max size with pixel</param>
	/// <param name="GapPercent">Width gap percent.</param>
	public static int CalculateFontSize(Rect Ref_rect, float ScaleFactor, string Text, int MinSize, int MaxSize, float GapPercent)
	{
		customlabel.fontSize = (int)(ScaleFactor * Ref_rect.height);
		customlabel.alignment = TextAnchor.MiddleCenter;
		GUIContent gContent = new GUIContent(Text);
		Vector2 v2Size = new Vector2();
		v2Size = customlabel.CalcSize(gContent);

		for (int i = 0; (v2Size.x > Ref_rect.width - Ref_rect.width * GapPercent * 2) && i < 75; i++)
		{
			customlabel.fontSize -= (int)CALVILIO_UIcommonFunc.ScaleY(1.0f);
			v2Size = customlabel.CalcSize(gContent);
		}
		if (customlabel.fontSize < MinSize)
		{
			customlabel.fontSize = MinSize;
		}
		if (customlabel.fontSize > MaxSize)
		{
			customlabel.fontSize = MaxSize;
		}
		return customlabel.fontSize;
	}

	private static void setFreeTabLanguageSwitching()
	{
		cansmsShare = false;
		canfbShare = false;
		canwhatsappShare = false;
		cantwitterShare = false;
		canmailShare = false;
	}

    public void draw_LanguageChangingLoadingCircle()
    {
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._countDown_Bg, new Rect(CALVILIO_UIcommonFunc.ScaleX(0f), CALVILIO_UIcommonFunc.ScaleY(0f), CALVILIO_UIcommonFunc.ScaleX(320f), CALVILIO_UIcommonFunc.ScaleY(480f)), false);
        pCalvilio_Textures.DrawTexture(CALVILIO_Constants._loadCircle, new Rect(rect_LanguageWindow.x + rect_LanguageWindow.width / 2 - CALVILIO_UIcommonFunc.ScaleX(17.5f), rect_LanguageWindow.y + rect_LanguageWindow.height / 2 - CALVILIO_UIcommonFunc.ScaleY(35), CALVILIO_UIcommonFunc.ScaleX(35), CALVILIO_UIcommonFunc.ScaleX(35)), fLanguageWindowLoadCircleAngle, new Vector2(0.5f, 0.5f));
        fLanguageWindowLoadCircleAngle += 3;
        if (fLanguageWindowLoadCircleAngle > 360)
        {
            fLanguageWindowLoadCircleAngle = 0;
        }
    }
    
    IEnumerator LoadLangugaeDatas(Action IsLoaded)
    {
        yield return 0;
        pHero.MultiLanguageDataSel();
        pHero.PurchaseItemsDataSelectionFromFile();
        Change_Button_TexturesForLanguage(); // change all buttons texture according to language

        yield return new WaitForSeconds(1.50f);

        IsLoaded();
    }

    void LanguageLoadedSuccess()
    {
        bCanLanguageWindowLoadingDraw = false; 
        bShowLanguageWindow = false; // to disable the language windows
    }
    #endregion

    #region AskListWindow

    float CalculatePosInAskFriendWindow(Rect Refer_Rect, bool IsAddOffset)
	{
		float x;
		if (!IsAddOffset)
		{
            //For Texture alignment
			x = Refer_Rect.y + Refer_Rect.height / 2 - CALVILIO_UIcommonFunc.ScaleX(20);
			return x;
		}
        //For Friends sprite alignment
		x = Refer_Rect.y + Refer_Rect.height / 2 + CALVILIO_UIcommonFunc.ScaleX(2);
		return x;
	}
    #endregion

	#region Character_Selectmenu_AnimVariables
	private static float characters_circle_radius = 1f;                 // radius for the character in Gameview's character HerosSelection screen
	private static float camera_circle_radius = 2.3f;                   // radius for the Gameview's character HerosSelection screen
	public static float HScam_cur_angle = 270f;                         // start angle to pop up at (on the Screen)
	public static float HScam_start_angle = 270f;                       // start angle to pop up at

	private static float character_angle = 270f;  // Current Character's angle during animation
	private static float source_angle = 270f;  // Initial Character's angle at the time of animation start 
	private static float fling_dest_angle = 0; // destination angle for animation

	public static int selected_character = 0;   // New Selected character's index in character list (start from 0)
	public static int centre_character = 0;     // Character's index in character list, which should come in the centre position (start from 0)
	public static int playing_character = 0;    // Selected Character's index in Character list, which user has already selected and used (start from 0)

    private static int coins_ary = 0;

    #endregion
    #region RateUsPopVariables
    public static bool bAchievementAlert = false;
	public static bool bSorry = false;
	#endregion

	#region AdsCalculations
	// Rewarded Video

	/// <summary>
	/// Time in sec to prevent multiple rewarded video show request within the interval
	/// </summary>
	private static double dRewardedVideoLastShowTimeIntervelSec = 60f;

	/// <summary>
	/// Time interval for more Game alert pop up
	/// </summary>
	private static double dMoregamesLastShownTimeHrs = 24f;
	private static double dMoregamesLastShownTimeMins = 60f;
	private static double dMoregamesLastShownTimeSecs = 60f;
	private static int didClickMoreGames = 0;
	#endregion

	#region SocialShareVariables
	public static bool canfbShare = false;
	public static bool canwhatsappShare = false;
	public static bool cansmsShare = false;
	public static bool canmailShare = false;
	public static bool caninstaShare = false;
	public static bool cantwitterShare = false;
	public static int isPendingfbShare = 0;
	public static int isPendingwhatsappShare = 0;
	public static int isPendingsmsShare = 0;
	public static int isPendingmailShare = 0;
	public static int isPendinginstaShare = 0;
	public static int isPendingtwitterShare = 0;
	public static long fbShareTime = 0;
	public static long whatsappShareTime = 0;
	public static long smsShareTime = 0;
	public static long mailShareTime = 0;
	public static long instaShareTime = 0;
	public static long twitterShareTime = 0;
	public static long feedShareTime = 0;
	#endregion



	#region FriendslistShowOption
	public static float fLoadingTotTime = 30f;
	#endregion

	#region PurchaseWindow
    public static Action<Action, Action, Action, Action> pRefreshFBlistAction = null;
    public static Action pGetCompleted = null;
    public static bool bGameUpdateAlert = false;
    public static GUIStyle customlabel = new GUIStyle();
	// Lifecount - like window
	private static bool bPurchaseWindow_LifeAdd = false;
	private static bool bPurchaseWindow_LifeCountScroll = false;
	// KeyCount - key window
	private static bool bPurchaseWindow_KeyAdd = false;
	private static bool bPurchaseWindow_KeyCountScroll = false;
	// CoinCount - store window
	private static bool bPurchaseWindow_coinAdd = false;
	private static bool bPurchaseWindow_CoinCountScroll = false;
	#endregion
	#endregion
}
