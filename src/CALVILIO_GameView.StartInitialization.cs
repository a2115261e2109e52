/*
 * Builds the whole starting state of CALVILIO_GameView in one pass: Firebase Remote Config
 * defaults, the ad manager and its callbacks, the Player and Wheel scene objects, loaded assets,
 * then the rectangles, buttons, scrollers, progress bars and animators of every screen, and
 * finally preference reads that pick the startup alert and ad timing. Positions are values on a
 * 320 by 480 grid passed through ScaleX and ScaleY; worked numbers below stay in those grid
 * values, treating scaling as proportional. Order matters: assets load before any GetTexture or
 * getFont call, many buttons are placed from earlier buttons, and pHero, pAds and pFacebook exist
 * before the steps that read them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using Firebase.RemoteConfig;
public partial class CALVILIO_GameView : MonoBehaviour ,ButtonClickListner,CALVILIO_GestureDetector
{
	/// <summary>
	/// Unity calls Start by name, not _Start, so this method runs only when something calls it
	/// explicitly.
	/// </summary>
	public void _Start()
	{
		// Creates a new dictionary each time, so if this method ran a second time, every cached
		// picture stored under a string key would be dropped.
		userProfilePicDict = new Dictionary<string, Texture>(); 
		// The default value for "back_method" is 0, an int. Remote Config hands back this value
		// for the key whenever no fetched value has been activated.
		var defaults = new Dictionary<string, object>
		{
			{ "back_method", 0 },
		};

		// Defaults are registered before the fetch is started and before ActivateFetched runs, so
		// reads of the key always have a value to fall back on.
		FirebaseRemoteConfig.SetDefaults(defaults);
		FetchDataAsync();
		// ActivateFetched promotes the values from the most recent completed fetch. A fetch that
		// FetchDataAsync has started but not yet finished is not included, and in that case the
		// defaults set above stay in effect.
		FirebaseRemoteConfig.ActivateFetched();

		// The ad manager takes an info endpoint URL and AdPosition.Bottom. It has to exist at this
		// point, because the startup alert logic further down reads pAds.php_canShowGDPR.
		pAds = new CALVILIO_AdManager("https://ads.example/mobileads/php/calvilio_intadinfo_un_streetchaser_v2.php", GoogleMobileAds.Api.AdPosition.Bottom);
		
		// Both calls pass the iOS id first and the Android id second: one pair for interstitial
		// ads and one pair for rewarded ads.
		pAds.initInterAdIDs(sIOSInterID, sAndInterID);
		pAds.initRewardAdIDs (sIOSRewardID, sAndRewardID);

		// Registers two methods of this class as the rewarded-video callbacks:
		// delegateRewardedVideoAd and delegateRewardedVideoAd_CloseBut.
		pAds.setRewardedVideoAdDelegate(delegateRewardedVideoAd , delegateRewardedVideoAd_CloseBut);

		// Registers delegateAdView as the ad view's delegate.
		pAds.setAdViewDelegate (delegateAdView);

		// Stores Time.time, the seconds since the game started, as the starting point for
		// timeDiff.
		timeDiff = Time.time;

		// The four forms start empty here. Each one is a fresh WWWForm, so fields added in an
		// earlier run do not carry over.
		formFrndChase = new WWWForm ();
		formFrndMission = new WWWForm ();
		formTopWithMeChase = new WWWForm ();
		formTopWithMeMission = new WWWForm ();

		// Needs an object tagged "Player" that has a CALVILIO_Hero component. Without it this line
		// throws, and the internet check and analytics calls later in this method fail.
		pHero = GameObject.FindGameObjectWithTag ("Player").GetComponent<CALVILIO_Hero> ();

		// Canvas sprites, textures, collection images and fonts are loaded before any button below
		// asks pCalvilio_Textures.GetTexture or pCalvilio_Lable.getFont for an asset. Moving a
		// button above these calls would make it ask for assets before they are loaded.
		LoadCanvasSprite ();
		
		loadTextures ();
		
		loadAllCollectionImages ();

		loadFonts ();
		
		// The 3D GUI characters are instantiated after the textures and fonts are loaded and
		// before the screen mode is set.
		Instantiate_3DGUIcharacters ();

		setScreenMode (20);
		
		// These animators are separate instances, each with its own state, so animating one alert
		// does not move another.
		bMouseTouchNeeded = true;
		pAnim_coinsBG = new CALVILIO_Animator ();
		pAnim_HS_menuBG = new CALVILIO_Animator ();
		pAnim_Alert = new CALVILIO_Animator ();
		
		// There are three star animators, one per star. They match the three rect_starPos entries
		// built later in this method.
		pAnim_MissionCompleted_star1 = new CALVILIO_Animator ();
		pAnim_MissionCompleted_star2 = new CALVILIO_Animator ();
		pAnim_MissionCompleted_star3 = new CALVILIO_Animator ();

		pAnim_HS_menudwn = new CALVILIO_Animator ();
		pAnim_MailBox = new CALVILIO_Animator ();
		pAnim_GAchievement = new CALVILIO_Animator ();
		pAnim_NoInternet = new CALVILIO_Animator ();

		pAnim_sorryAlert = new CALVILIO_Animator ();
		pAnim_StartupAlert = new CALVILIO_Animator ();
		
		// All share-alert state starts off, as do the other alert flags set to false throughout
		// this method.
		bAllShareAlerts = false;

		// The device id is read once here and kept in strDeviceID.
		strDeviceID = getDeviceID ();

		bShowNickName = false;
		// The alert's width is LEADERBOARD_UPDATE_INTERVAL passed through ScaleX, like the literal
		// sizes around it. Changing that constant therefore also resizes this alert, the game-over
		// score column, a hand-tap sprite, the post-on-FB rect, the G+ sign-in alert and the
		// update alert height.
		rectNickNameAlert = new Rect (CALVILIO_UIcommonFunc.ScaleX(70),CALVILIO_UIcommonFunc.ScaleY(160),CALVILIO_UIcommonFunc.ScaleX(LEADERBOARD_UPDATE_INTERVAL),CALVILIO_UIcommonFunc.ScaleY(120));
		// The OK button is placed by adding offsets to the alert's own x and y: 70+57 = 127 across
		// and 160+85 = 245 down. Moving rectNickNameAlert moves the button with it.
		btnNickNameOk = new CALVILIO_Button (new Rect (rectNickNameAlert.x+CALVILIO_UIcommonFunc.ScaleX(57),rectNickNameAlert.y+CALVILIO_UIcommonFunc.ScaleY(85),CALVILIO_UIcommonFunc.ScaleX(66),CALVILIO_UIcommonFunc.ScaleY(26)),pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_Red),SET_NICK_NAME,0,false, 0, Vector2.zero, 0, 0, 0, 0, 0);
		btnNickNameOk.setListener (this);
		// The style uses Unity's built-in white texture as its background. The font size is
		// ScaleX(12) cast to int, so any fraction is dropped.
		styleNickName = new GUIStyle ();
		styleNickName.font = pCalvilio_Lable.getFont (CALVILIO_Constants.Font_TitanOne);
		styleNickName.fontSize = (int)CALVILIO_UIcommonFunc.ScaleX (12);
		styleNickName.normal.background = Texture2D.whiteTexture;
		styleNickName.alignment = TextAnchor.MiddleCenter;

		// Both conditions must hold before a stored nickname is loaded: the preference flag must
		// equal 1, and the PlayerPrefs key must exist. Otherwise strNickName keeps whatever it
		// held already, and GetString would also fall back to that same value.
		if (CALVILIO_Preference.getInstance ()._Get<int> (kNickNameAvailable, 0) == 1 && PlayerPrefs.HasKey (kGetNickName)) {
			strNickName = PlayerPrefs.GetString (kGetNickName, strNickName);
		}


		
		// The home-screen top row starts here. Leaderboard sits at the left corner, the top frame
		// spans 68.5..251.5, and the settings background starts at 267. That gives three fixed
		// areas across the 320-wide grid.
		rect_HS_LeaderBoardBg = new Rect (CALVILIO_UIcommonFunc.ScaleX(0),CALVILIO_UIcommonFunc.ScaleY(0),CALVILIO_UIcommonFunc.ScaleX(53),CALVILIO_UIcommonFunc.ScaleY(53));
		But_HS_LeaderBoard = new CALVILIO_Button(new Rect (CALVILIO_UIcommonFunc.ScaleX(2),CALVILIO_UIcommonFunc.ScaleY(3),CALVILIO_UIcommonFunc.ScaleX(35),CALVILIO_UIcommonFunc.ScaleY(32)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._leaderBoard),_LeaderBoard,0,true,0, Vector2.zero,0,3,1,2,2);
		But_HS_LeaderBoard.setListener (this);

		rect_HS_SettingsBg = new Rect (CALVILIO_UIcommonFunc.ScaleX(267),CALVILIO_UIcommonFunc.ScaleY(0),CALVILIO_UIcommonFunc.ScaleX(53),CALVILIO_UIcommonFunc.ScaleY(53));
		But_HS_Settings = new CALVILIO_Button(new Rect (CALVILIO_UIcommonFunc.ScaleX(285),CALVILIO_UIcommonFunc.ScaleY(5),CALVILIO_UIcommonFunc.ScaleX(32),CALVILIO_UIcommonFunc.ScaleY(32)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._Settings),_Setting,0,true,0, new Vector2(0.5f,0.5f),0,3,3,5,2);
		But_HS_Settings.setListener (this);
		// Settings is the only top-row button whose third setAnimProperties value is a named
		// constant (ANIM_REQUEST_SETTINGS). Its first two values are 0.
		But_HS_Settings.setAnimProperties (0, 0, CALVILIO_Constants.ANIM_REQUEST_SETTINGS);



		rect_HS_TopFrame = new Rect (CALVILIO_UIcommonFunc.ScaleX(68.5f),CALVILIO_UIcommonFunc.ScaleY(0),CALVILIO_UIcommonFunc.ScaleX(183),CALVILIO_UIcommonFunc.ScaleY(54));
		But_HS_Life = new CALVILIO_Button(new Rect(CALVILIO_UIcommonFunc.ScaleX(145),CALVILIO_UIcommonFunc.ScaleY(1),CALVILIO_UIcommonFunc.ScaleX(28),CALVILIO_UIcommonFunc.ScaleY(28)),
							    pCalvilio_Textures.GetTexture(CALVILIO_Constants._Life),_Life,0,true,0, Vector2.zero,2,2,2,2,2);
		But_HS_Life.setListener (this);
		// The first value is one button height above the top edge (0 minus height). The second is
		// the button's laid-out Y. The mail and send-life buttons below use the same pattern.
		But_HS_Life.setAnimProperties (0 - But_HS_Life.getHeight(), But_HS_Life.getY(), 0);

		// This overload takes a number and four floats, with no texture. The coin image at x 75
		// and the count at 87..131 both fall inside this 75..137 by 0..22 area.
		But_HS_Coin = new CALVILIO_Button(7,CALVILIO_UIcommonFunc.ScaleX(75),CALVILIO_UIcommonFunc.ScaleY(0),CALVILIO_UIcommonFunc.ScaleX(62),CALVILIO_UIcommonFunc.ScaleY(22));
		But_HS_Coin.setListener(this);
		// The image rect uses ScaleX(16) for both width and height, so its two sides come out
		// equal. The count rect also takes its height from ScaleX.
		rect_HS_CoinImg = new Rect (CALVILIO_UIcommonFunc.ScaleX(75),CALVILIO_UIcommonFunc.ScaleY(4),CALVILIO_UIcommonFunc.ScaleX(16),CALVILIO_UIcommonFunc.ScaleX(16));
		rect_HS_CoinCount = new Rect (CALVILIO_UIcommonFunc.ScaleX(87),CALVILIO_UIcommonFunc.ScaleY(4),CALVILIO_UIcommonFunc.ScaleX(44),CALVILIO_UIcommonFunc.ScaleX(16));
		fontSize_HS_CoinCount = (int)CALVILIO_UIcommonFunc.ScaleX (12);

		// The key area mirrors the coin area on the right half of the top frame: button 183..245,
		// image at 184, count 195..239, and the same font size of ScaleX(12).
		But_HS_Key = new CALVILIO_Button(8,CALVILIO_UIcommonFunc.ScaleX(183),CALVILIO_UIcommonFunc.ScaleY(0),CALVILIO_UIcommonFunc.ScaleX(62),CALVILIO_UIcommonFunc.ScaleY(22));
		But_HS_Key.setListener(this);
		rect_HS_KeyImg = new Rect (CALVILIO_UIcommonFunc.ScaleX(184),CALVILIO_UIcommonFunc.ScaleY(4),CALVILIO_UIcommonFunc.ScaleX(16),CALVILIO_UIcommonFunc.ScaleY(16));
		rect_HS_KeyCount = new Rect (CALVILIO_UIcommonFunc.ScaleX(195),CALVILIO_UIcommonFunc.ScaleY(3.5f),CALVILIO_UIcommonFunc.ScaleX(44),CALVILIO_UIcommonFunc.ScaleY(18));
		fontSize_HS_KeyCount = (int)CALVILIO_UIcommonFunc.ScaleX (12);

		// Mail and send-life sit under the top frame at y 29 (the frame spans 0..54). Mail covers
		// 123..149 and send-life covers 170..196.
		But_HS_MailBox = new CALVILIO_Button( new Rect (CALVILIO_UIcommonFunc.ScaleX(123),CALVILIO_UIcommonFunc.ScaleY(29),CALVILIO_UIcommonFunc.ScaleX(26),CALVILIO_UIcommonFunc.ScaleY(18)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._Email),_MailBox,0, false, 0,Vector2.zero, 2,1,0,5,2);
		But_HS_MailBox.setListener(this);
		But_HS_MailBox.setAnimProperties (0-But_HS_MailBox.getHeight(),But_HS_MailBox.getY(),0);

		But_HS_SendLife = new CALVILIO_Button( new Rect(CALVILIO_UIcommonFunc.ScaleX(170),CALVILIO_UIcommonFunc.ScaleY(29),CALVILIO_UIcommonFunc.ScaleX(26),CALVILIO_UIcommonFunc.ScaleY(18)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._SendLife),_SendLife,0, false, 0, Vector2.zero, 2,1,0,5,2);
		But_HS_SendLife.setListener(this);
		But_HS_SendLife.setAnimProperties (0-But_HS_SendLife.getHeight(),But_HS_SendLife.getY(),0);
		
		But_HS_Acheivement = new CALVILIO_Button(new Rect (CALVILIO_UIcommonFunc.ScaleX(0),CALVILIO_UIcommonFunc.ScaleY(200),CALVILIO_UIcommonFunc.ScaleX(60),CALVILIO_UIcommonFunc.ScaleY(60)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._Achievement),_gAchievement,0,true,0,Vector2.zero,4,1,0,5,2);
		But_HS_Acheivement.setListener(this);
		// The starting value is one width left of the screen edge (0 minus width). Achievement and
		// More Games start off the left edge, while All Share, Free Life and the lucky wheel start
		// past the right edge.
		But_HS_Acheivement.setAnimProperties(0-But_HS_Acheivement.getWidth(),But_HS_Acheivement.getX(),0);
		
		But_HS_AllShare = new CALVILIO_Button(new Rect (CALVILIO_UIcommonFunc.ScaleX(270),CALVILIO_UIcommonFunc.ScaleY(200),CALVILIO_UIcommonFunc.ScaleX(48),CALVILIO_UIcommonFunc.ScaleY(40)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._AllShare),_AllShare,0,true,0,Vector2.zero,5,1,0,5,2);
		But_HS_AllShare.setListener(this);
		// Screen.width plus the button width puts the starting value a full button width beyond
		// the right edge. Screen.width is in real pixels, not grid units.
		But_HS_AllShare.setAnimProperties(Screen.width+But_HS_AllShare.getWidth(),But_HS_AllShare.getX(),0);
		
		But_HS_MoreGames = new CALVILIO_Button (new Rect (CALVILIO_UIcommonFunc.ScaleX(5),CALVILIO_UIcommonFunc.ScaleY(56),CALVILIO_UIcommonFunc.ScaleX(50),CALVILIO_UIcommonFunc.ScaleY(46)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._MoreGames),_MoreGames,0,true,0, Vector2.zero,4,1,0,5,2);
		But_HS_MoreGames.setListener (this);
		But_HS_MoreGames.setAnimProperties(0-But_HS_MoreGames.getWidth(),But_HS_MoreGames.getX(),0);
		
		But_HS_FreeLife = new CALVILIO_Button(new Rect(CALVILIO_UIcommonFunc.ScaleX(265),CALVILIO_UIcommonFunc.ScaleY(54),CALVILIO_UIcommonFunc.ScaleX(53),CALVILIO_UIcommonFunc.ScaleY(48)), 
										pCalvilio_Textures.GetTexture(CALVILIO_Constants._WatchVideo),_FreeLife,0,true,0,Vector2.zero,5,1,0,5,2);
		But_HS_FreeLife.setListener(this);
		But_HS_FreeLife.setAnimProperties(Screen.width+But_HS_FreeLife.getWidth(),But_HS_FreeLife.getX(),0);
		
		
	
		// The bottom menu bar spans y 405..480. Shop, Menu and FConnect sit at y 420 with 50-wide
		// squares at x 20, 132.5 and 245. Their heights use ScaleX(50) so they stay square.
		rect_HS_MenuBarBg = new Rect (CALVILIO_UIcommonFunc.ScaleX(0),CALVILIO_UIcommonFunc.ScaleY(405),CALVILIO_UIcommonFunc.ScaleX(320),CALVILIO_UIcommonFunc.ScaleY(75));
		
		But_HS_Shop = new CALVILIO_Button (new Rect (CALVILIO_UIcommonFunc.ScaleX(20),CALVILIO_UIcommonFunc.ScaleY(420),CALVILIO_UIcommonFunc.ScaleX(50),CALVILIO_UIcommonFunc.ScaleX(50)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._Shop_HS),_Shop,0, false, 0, Vector2.zero,0,1,0,5,2);
		But_HS_Shop.setListener (this);
		
		But_HS_Menu = new CALVILIO_Button ( new Rect (CALVILIO_UIcommonFunc.ScaleX(132.5f),CALVILIO_UIcommonFunc.ScaleY(420),CALVILIO_UIcommonFunc.ScaleX(50),CALVILIO_UIcommonFunc.ScaleX(50)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._Menu),_Menu,0, false, 0, Vector2.zero,0,1,0,5,2);
		But_HS_Menu.setListener (this);
		
		
		
		But_HS_FConnect = new CALVILIO_Button (new Rect (CALVILIO_UIcommonFunc.ScaleX(245),CALVILIO_UIcommonFunc.ScaleY(420),CALVILIO_UIcommonFunc.ScaleX(50),CALVILIO_UIcommonFunc.ScaleX(50)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._FConnect),_FConnect,0, false, 0, Vector2.zero,0,1,0,5,2);
		But_HS_FConnect.setListener (this);
		
		fontSize_HS_MenuBar = (int)CALVILIO_UIcommonFunc.ScaleX (13);
		
		// Chase is the only home button built with a rotation angle
		// (CALVILIO_Constants.Chase_button_Angle), with Vector2(1,0) passed beside it. The daily
		// challenge button later uses angle 10 with Vector2(0,0).
		But_HS_Chase = new CALVILIO_Button ( new Rect (CALVILIO_UIcommonFunc.ScaleX(210),CALVILIO_UIcommonFunc.ScaleY(340),CALVILIO_UIcommonFunc.ScaleX(84),CALVILIO_UIcommonFunc.ScaleY(42)),
									pCalvilio_Textures.GetTexture(CALVILIO_Constants._Chase),_Chase,0,false,CALVILIO_Constants.Chase_button_Angle, new Vector2(1,0),0,1,0,5,2);
		But_HS_Chase.setListener (this);
		// One font size, ScaleX(14) cast to int, is shared by the Chase and Missions labels.
		fontSize_HS_Chase_Mission = (int)CALVILIO_UIcommonFunc.ScaleX(14);

		But_HS_Missions = new CALVILIO_Button ( new Rect (CALVILIO_UIcommonFunc.ScaleX(120),CALVILIO_UIcommonFunc.ScaleY(375),CALVILIO_UIcommonFunc.ScaleX(80),CALVILIO_UIcommonFunc.ScaleY(30)),
									  pCalvilio_Textures.GetTexture(CALVILIO_Constants._MissionBtn),_Missions,0,false,0,new Vector2(1,0),0,1,0,5,2);
		But_HS_Missions.setListener (this);

		// The mission icon and the mission button are built with the same _Missions value. The
		// icon spans 312..392, which overlaps the button's 375..405 area.
		But_HS_Missions_Icon = new CALVILIO_Button ( new Rect (CALVILIO_UIcommonFunc.ScaleX(120),CALVILIO_UIcommonFunc.ScaleY(312),CALVILIO_UIcommonFunc.ScaleX(80),CALVILIO_UIcommonFunc.ScaleY(80)),
										      pCalvilio_Textures.GetTexture(CALVILIO_Constants._MissionBtn_Icon),_Missions,0,false,0,new Vector2(1,0),0,1,0,5,2);
		But_HS_Missions_Icon.setListener (this);

		// Both leaderboard buttons are built with Vector2(0,0) and the trailing values 1, 1.5, 0,
		// 5, 3. The Google one sits at 50,16 and the Facebook one at 8,53.
		But_HS_GoogleLB = new CALVILIO_Button(new Rect(CALVILIO_UIcommonFunc.ScaleX(50),CALVILIO_UIcommonFunc.ScaleY(16),CALVILIO_UIcommonFunc.ScaleX(30),CALVILIO_UIcommonFunc.ScaleY(30)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._GoogleLB),_GLB,0,true,0, new Vector2(0,0),1,1.5f,0,5,3);
		But_HS_GoogleLB.setListener(this);

		But_HS_FBLB = new CALVILIO_Button(new Rect(CALVILIO_UIcommonFunc.ScaleX(8),CALVILIO_UIcommonFunc.ScaleY(53),CALVILIO_UIcommonFunc.ScaleX(30),CALVILIO_UIcommonFunc.ScaleY(30)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._FacebookLB),_FBLB,0,true,0, new Vector2(0,0),1,1.5f,0,5,3);
		But_HS_FBLB.setListener(this);

		// pAnim_HS_LeaderBoard is the animator for the home leaderboard pair. The menu screen gets
		// its own animator, pAnim_menu_LeaderBoard, further down.
		pAnim_HS_LeaderBoard = new CALVILIO_Animator ();
			
		
	
		// Each gap is a ScaleX value cast to int, so fractions are dropped. For example,
		// ScaleX(4.2) on an unscaled screen gives 4. The Y offsets are also taken from ScaleX.
		settingsBarGap = (int)CALVILIO_UIcommonFunc.ScaleX (4.2f);
		settingsIconsGapfrmBar_X =  (int)CALVILIO_UIcommonFunc.ScaleX (8);
		settingsIconsGapfrmBar_Y =  (int)CALVILIO_UIcommonFunc.ScaleX (8);
		settingsToggleGapfrmBar_X = (int)CALVILIO_UIcommonFunc.ScaleX (170);
		settingsToggleGapfrmBar_Y = (int)CALVILIO_UIcommonFunc.ScaleX (14);

		
		// Android and iOS get a seven-row settings window that includes restore purchase. Every
		// other platform gets a shorter window, and restore purchase is pushed out of the list.
		if (nGetCurrentPlatform () == CALVILIO_Constants.Platform_Android || nGetCurrentPlatform () == CALVILIO_Constants.Platform_IOS) {

			// bRestoreEnabled records which branch ran, true here and false in the other branch.
			bRestoreEnabled = true;


			rect_settingWindow = new Rect (CALVILIO_UIcommonFunc.ScaleX(32),CALVILIO_UIcommonFunc.ScaleY(50),CALVILIO_UIcommonFunc.ScaleX(256),CALVILIO_UIcommonFunc.ScaleY(370));

			// Every row below copies Music's x, width and height and steps down by (height +
			// settingsBarGap) times its index. With height 38 and gap 4.2, row 6 (Language) starts
			// at 100 + 6*42.2 = 353.2 and ends at 391.2, inside the window's bottom at 420.
			But_Settings_Music = new CALVILIO_Button(new Rect (CALVILIO_UIcommonFunc.ScaleX(54),CALVILIO_UIcommonFunc.ScaleY(100),CALVILIO_UIcommonFunc.ScaleX(205),CALVILIO_UIcommonFunc.ScaleY(38)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._SettingsBar),_SettingsMusic,0, false, 0, Vector2.zero,0,5,0,5,2);
			But_Settings_Sound = new CALVILIO_Button(new Rect (But_Settings_Music.getX(),But_Settings_Music.getY()+(But_Settings_Music.getHeight()+settingsBarGap)*1,But_Settings_Music.getWidth(),But_Settings_Music.getHeight()),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._SettingsBar),_SettingsSound,0, false, 0, Vector2.zero,0,5,0,5,2);
			But_settings_Notification = new CALVILIO_Button(new Rect (But_Settings_Music.getX(),But_Settings_Music.getY()+(But_Settings_Music.getHeight()+settingsBarGap)*2,But_Settings_Music.getWidth(),But_Settings_Music.getHeight()),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._SettingsBar),_SettingsNotifaction,0, false, 0, Vector2.zero,0,5,0,5,2);
			But_Settings_RestorePurchase = new CALVILIO_Button(new Rect (But_Settings_Music.getX(),But_Settings_Music.getY()+(But_Settings_Music.getHeight()+settingsBarGap)*3,But_Settings_Music.getWidth(),But_Settings_Music.getHeight()),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._SettingsBar),_SettingsRestorePurchase,0, false, 0, Vector2.zero,0,5,0,5,2);
			// Edit-nickname is the one settings bar built with 0,0,0,0,0 as its trailing values.
			// Every other bar uses 0,5,0,5,2.
			But_Settings_EditNickName =  new CALVILIO_Button(new Rect (But_Settings_Music.getX(),But_Settings_Music.getY()+(But_Settings_Music.getHeight()+settingsBarGap)*4,But_Settings_Music.getWidth(),But_Settings_Music.getHeight()),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._SettingsBar),_Settings__EditNickName,0, false, 0, Vector2.zero,0,0,0,0,0);
			
			          
			
			But_Settings_FBLogout = new CALVILIO_Button(new Rect (But_Settings_Music.getX(),But_Settings_Music.getY()+(But_Settings_Music.getHeight()+settingsBarGap)*5,But_Settings_Music.getWidth(),But_Settings_Music.getHeight()),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._SettingsBar),_SettingsFBLogiut,0, false, 0, Vector2.zero,0,5,0,5,2);
			
			
			But_Settings_Language = new CALVILIO_Button (new Rect (But_Settings_Music.getX(),But_Settings_Music.getY()+(But_Settings_Music.getHeight()+settingsBarGap)*6,But_Settings_Music.getWidth(),But_Settings_Music.getHeight()),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._SettingsBar),_Language,0, false, 0, Vector2.zero,0,5,0,5,2);
		}else 
		{
			// The non-mobile window is 350 tall, from 60 to 410. It has no restore-purchase row
			// among the visible ones.
			bRestoreEnabled = false;
		
			rect_settingWindow = new Rect (CALVILIO_UIcommonFunc.ScaleX(32),CALVILIO_UIcommonFunc.ScaleY(60),CALVILIO_UIcommonFunc.ScaleX(256),CALVILIO_UIcommonFunc.ScaleY(350));
			
			// Music's x is 32+22 = 54, the same as in the mobile branch. Its y is 100 +
			// (42+4.2)*0.5 = 123.1, half a row lower than on mobile.
			But_Settings_Music = new CALVILIO_Button(new Rect (rect_settingWindow.x+CALVILIO_UIcommonFunc.ScaleX(22),
														CALVILIO_UIcommonFunc.ScaleY(100)+(CALVILIO_UIcommonFunc.ScaleY(42)+settingsBarGap)*.5f,CALVILIO_UIcommonFunc.ScaleX(205),CALVILIO_UIcommonFunc.ScaleY(38)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._SettingsBar),_SettingsMusic,0, false, 0, Vector2.zero,0,5,0,5,2);
			But_Settings_Sound = new CALVILIO_Button(new Rect (But_Settings_Music.getX(),But_Settings_Music.getY()+(But_Settings_Music.getHeight()+settingsBarGap)*1,But_Settings_Music.getWidth(),But_Settings_Music.getHeight()),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._SettingsBar),_SettingsSound,0, false, 0, Vector2.zero,0,5,0,5,2);
			But_settings_Notification = new CALVILIO_Button(new Rect (But_Settings_Music.getX(),But_Settings_Music.getY()+(But_Settings_Music.getHeight()+settingsBarGap)*2,But_Settings_Music.getWidth(),But_Settings_Music.getHeight()),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._SettingsBar),_SettingsNotifaction,0, false, 0, Vector2.zero,0,5,0,5,2);
		
			// Here edit-nickname takes row 3, FB logout row 4 and Language row 5. Language then
			// ends at 123.1 + 5*42.2 + 38 = 372.1, inside the window's bottom at 410.
			But_Settings_EditNickName =  new CALVILIO_Button(new Rect (But_Settings_Music.getX(),But_Settings_Music.getY()+(But_Settings_Music.getHeight()+settingsBarGap)*3,But_Settings_Music.getWidth(),But_Settings_Music.getHeight()),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._SettingsBar),_Settings__EditNickName,0, false, 0, Vector2.zero,0,0,0,0,0);
			       
			But_Settings_FBLogout = new CALVILIO_Button(new Rect (But_Settings_Music.getX(),But_Settings_Music.getY()+(But_Settings_Music.getHeight()+settingsBarGap)*4,But_Settings_Music.getWidth(),But_Settings_Music.getHeight()),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._SettingsBar),_SettingsFBLogiut,0, false, 0, Vector2.zero,0,5,0,5,2);
			
			// Restore purchase gets row index 100. That is 100 row steps, about 4220 grid units,
			// below Music, far outside the 350-tall window, while the button object still exists
			// for the shared setup below.
			But_Settings_RestorePurchase = new CALVILIO_Button (new Rect (But_Settings_Music.getX(),But_Settings_Music.getY()+(But_Settings_Music.getHeight()+settingsBarGap)*(100),But_Settings_Music.getWidth(),But_Settings_Music.getHeight()),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._SettingsBar),_SettingsRestorePurchase,0, false, 0, Vector2.zero,0,5,0,5,2);
			
			But_Settings_Language = new CALVILIO_Button (new Rect (But_Settings_Music.getX(),But_Settings_Music.getY()+(But_Settings_Music.getHeight()+settingsBarGap)*5,But_Settings_Music.getWidth(),But_Settings_Music.getHeight()),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._SettingsBar),_Language,0, false, 0, Vector2.zero,0,5,0,5,2);
		}
		// The start value for the settings-window animation is 10 past the window's right edge:
		// 32+256+10 = 298. The destination is fixed at 1.
		SettingWindow_SrcAnim = rect_settingWindow.x+rect_settingWindow.width+CALVILIO_UIcommonFunc.ScaleX(10);
		SettingWindow_DestAnim = 1;
		
		// The close button sits 37 in from the window's right edge and 4 down: 32+256-37 = 251
		// across. Its width and height both use ScaleX(35), so they are equal.
		But_settingsClose = new CALVILIO_Button ( new Rect (rect_settingWindow.x+rect_settingWindow.width-CALVILIO_UIcommonFunc.ScaleX(37),rect_settingWindow.y+CALVILIO_UIcommonFunc.ScaleY(4),CALVILIO_UIcommonFunc.ScaleX(35),CALVILIO_UIcommonFunc.ScaleX(35)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._CloseRect),17,0,false, 0,Vector2.zero,0,5,0,5,2);
		But_settingsClose.setListener(this);
		

		// Each settings bar gets three derived rects. The icon is 8,8 inside the bar, the label
		// covers the whole bar, and the toggle is 170 across and 14 down. Music's toggle starts at
		// 54+170 = 224, within the bar's 54..259 width.
		But_Settings_Music.setListener (this);
		rect_Set_MusicIcon = new Rect (But_Settings_Music.getX()+settingsIconsGapfrmBar_X,But_Settings_Music.getY()+settingsIconsGapfrmBar_Y,CALVILIO_UIcommonFunc.ScaleX(26),CALVILIO_UIcommonFunc.ScaleY(26));
		rect_Set_MusicLable = new Rect (But_Settings_Music.getX(),But_Settings_Music.getY(),But_Settings_Music.getWidth(),But_Settings_Music.getHeight());
		rect_Set_MusicToggleImg = new Rect (But_Settings_Music.getX()+settingsToggleGapfrmBar_X,But_Settings_Music.getY()+settingsToggleGapfrmBar_Y,CALVILIO_UIcommonFunc.ScaleX(30),CALVILIO_UIcommonFunc.ScaleY(18));
		
		But_Settings_Sound.setListener (this);
		rect_Set_SoundIcon = new Rect (But_Settings_Sound.getX()+settingsIconsGapfrmBar_X,But_Settings_Sound.getY()+settingsIconsGapfrmBar_Y,CALVILIO_UIcommonFunc.ScaleX(26),CALVILIO_UIcommonFunc.ScaleY(26));
		rect_Set_SoundLabel = new Rect (But_Settings_Sound.getX(),But_Settings_Sound.getY(),But_Settings_Sound.getWidth(),But_Settings_Sound.getHeight());
		rect_Set_SoundToggleImg = new Rect (But_Settings_Sound.getX()+settingsToggleGapfrmBar_X,But_Settings_Sound.getY()+settingsToggleGapfrmBar_Y,CALVILIO_UIcommonFunc.ScaleX(30),CALVILIO_UIcommonFunc.ScaleY(18));
		
		But_settings_Notification.setListener (this);
		rect_Set_NotifyIcon = new Rect (But_settings_Notification.getX()+settingsIconsGapfrmBar_X,But_settings_Notification.getY()+settingsIconsGapfrmBar_Y,CALVILIO_UIcommonFunc.ScaleX(26),CALVILIO_UIcommonFunc.ScaleY(26));
		rect_Set_NotifyLabel = new Rect (But_settings_Notification.getX(),But_settings_Notification.getY(),But_settings_Notification.getWidth(),But_settings_Notification.getHeight());
		rect_Set_Notify_ToggleImg = new Rect (But_settings_Notification.getX()+settingsToggleGapfrmBar_X,But_settings_Notification.getY()+settingsToggleGapfrmBar_Y,CALVILIO_UIcommonFunc.ScaleX(30),CALVILIO_UIcommonFunc.ScaleY(18));
		
		// Restore and edit-nickname have no toggle rect. Their labels are shifted right by 6 and
		// 4.
		But_Settings_RestorePurchase.setListener (this);
		rect_Set_RestorePurchaseIcon = new Rect (But_Settings_RestorePurchase.getX()+settingsIconsGapfrmBar_X,But_Settings_RestorePurchase.getY()+settingsIconsGapfrmBar_Y,CALVILIO_UIcommonFunc.ScaleX(26),CALVILIO_UIcommonFunc.ScaleY(26));
		rect_Set_RestorePurchaseLabel = new Rect (But_Settings_RestorePurchase.getX()+CALVILIO_UIcommonFunc.ScaleX(6),But_Settings_RestorePurchase.getY(),But_Settings_RestorePurchase.getWidth(),But_Settings_RestorePurchase.getHeight());

		But_Settings_EditNickName.setListener (this);
		rect_Set_EditNameIcon = new Rect (But_Settings_EditNickName.getX()+settingsIconsGapfrmBar_X,But_Settings_EditNickName.getY()+settingsIconsGapfrmBar_Y,CALVILIO_UIcommonFunc.ScaleX(26),CALVILIO_UIcommonFunc.ScaleY(26));
		rect_Set_EditNameLable = new Rect (But_Settings_EditNickName.getX()+CALVILIO_UIcommonFunc.ScaleX(4),But_Settings_EditNickName.getY(),But_Settings_EditNickName.getWidth(),But_Settings_EditNickName.getHeight());

		But_Settings_FBLogout.setListener (this);
		rect_Set_FbIcon = new Rect (But_Settings_FBLogout.getX()+settingsIconsGapfrmBar_X,But_Settings_FBLogout.getY()+settingsIconsGapfrmBar_Y,CALVILIO_UIcommonFunc.ScaleX(26),CALVILIO_UIcommonFunc.ScaleY(26));
		rect_Set_FbLabel = new Rect (But_Settings_FBLogout.getX(),But_Settings_FBLogout.getY(),But_Settings_FBLogout.getWidth(),But_Settings_FBLogout.getHeight());

		But_Settings_Language.setListener (this);
		// The language icon takes its height from ScaleX(26), where the other icons use
		// ScaleY(26).
		rect_Set_LanguageIcon = new Rect (But_Settings_Language.getX()+settingsIconsGapfrmBar_X,But_Settings_Language.getY()+settingsIconsGapfrmBar_Y,CALVILIO_UIcommonFunc.ScaleX(26),CALVILIO_UIcommonFunc.ScaleX(26));
		rect_Set_LanguageLabel = new Rect (But_Settings_Language.getX(),But_Settings_Language.getY(),But_Settings_Language.getWidth(),But_Settings_Language.getHeight());


		
		// The language window spans 55..261 across and 110..390 down. Its horizontal centre is
		// 55+103 = 158.
		rect_LanguageWindow = new Rect (CALVILIO_UIcommonFunc.ScaleX(55),CALVILIO_UIcommonFunc.ScaleY(110),CALVILIO_UIcommonFunc.ScaleX(206),CALVILIO_UIcommonFunc.ScaleY(280));
		
		// OK is centred with x = 158-30 = 128 and width 60. It sits 40 above the window's bottom
		// edge, at 390-40 = 350.
		But_Language_OK = new CALVILIO_Button (new Rect (rect_LanguageWindow.x+rect_LanguageWindow.width/2-CALVILIO_UIcommonFunc.ScaleX(30),rect_LanguageWindow.y+rect_LanguageWindow.height-CALVILIO_UIcommonFunc.ScaleY(40),CALVILIO_UIcommonFunc.ScaleX(60),CALVILIO_UIcommonFunc.ScaleX(25)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_select),_setSelect,0, false, 0, Vector2.zero,0,5,0,5,2);
		But_Language_OK.setListener (this);
		
		// Each language button is 90 wide at x 158-45 = 113. The six buttons step down by 30, from
		// window.y+50 to window.y+200, ending at 340 just above OK at 350.
		But_Language_Eng = new CALVILIO_Button (new Rect (rect_LanguageWindow.x+rect_LanguageWindow.width/2-CALVILIO_UIcommonFunc.ScaleX(45),rect_LanguageWindow.y+CALVILIO_UIcommonFunc.ScaleY(50),CALVILIO_UIcommonFunc.ScaleX(90),CALVILIO_UIcommonFunc.ScaleX(30)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_select),_selectEnglish,0, false, 0, Vector2.zero,0,5,0,5,2);
		But_Language_Eng.setListener (this);
		
		But_Language_Span = new CALVILIO_Button (new Rect (rect_LanguageWindow.x+rect_LanguageWindow.width/2-CALVILIO_UIcommonFunc.ScaleX(45),rect_LanguageWindow.y+CALVILIO_UIcommonFunc.ScaleY(80),CALVILIO_UIcommonFunc.ScaleX(90),CALVILIO_UIcommonFunc.ScaleX(30)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_select),_select_Spanish,0, false, 0, Vector2.zero,0,5,0,5,2);
		But_Language_Span.setListener (this);
		
		But_Language_Port = new CALVILIO_Button (new Rect (rect_LanguageWindow.x+rect_LanguageWindow.width/2-CALVILIO_UIcommonFunc.ScaleX(45),rect_LanguageWindow.y+CALVILIO_UIcommonFunc.ScaleY(110),CALVILIO_UIcommonFunc.ScaleX(90),CALVILIO_UIcommonFunc.ScaleX(30)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_select),_select_Port,0, false, 0, Vector2.zero,0,5,0,5,2);
		But_Language_Port.setListener (this);
		
		But_Language_Fre = new CALVILIO_Button (new Rect (rect_LanguageWindow.x+rect_LanguageWindow.width/2-CALVILIO_UIcommonFunc.ScaleX(45),rect_LanguageWindow.y+CALVILIO_UIcommonFunc.ScaleY(140),CALVILIO_UIcommonFunc.ScaleX(90),CALVILIO_UIcommonFunc.ScaleX(30)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_select),_select_French,0, false, 0, Vector2.zero,0,5,0,5,2);
		But_Language_Fre.setListener (this);
		
		But_Language_Germ = new CALVILIO_Button (new Rect (rect_LanguageWindow.x+rect_LanguageWindow.width/2-CALVILIO_UIcommonFunc.ScaleX(45),rect_LanguageWindow.y+CALVILIO_UIcommonFunc.ScaleY(170),CALVILIO_UIcommonFunc.ScaleX(90),CALVILIO_UIcommonFunc.ScaleX(30)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_select),_select_German,0, false, 0, Vector2.zero,0,5,0,5,2);
		But_Language_Germ.setListener (this);
		
		But_Language_Jap = new CALVILIO_Button (new Rect (rect_LanguageWindow.x+rect_LanguageWindow.width/2-CALVILIO_UIcommonFunc.ScaleX(45),rect_LanguageWindow.y+CALVILIO_UIcommonFunc.ScaleY(200),CALVILIO_UIcommonFunc.ScaleX(90),CALVILIO_UIcommonFunc.ScaleX(30)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_select),_select_Japanese,0, false, 0, Vector2.zero,0,5,0,5,2);
		But_Language_Jap.setListener (this);
		
		// The survive window spans 40..280 across and 168..312 down. Its buttons and bars below
		// are placed from these values.
		rect_SurviveWindowBG = new Rect (CALVILIO_UIcommonFunc.ScaleX(40),CALVILIO_UIcommonFunc.ScaleY(168),CALVILIO_UIcommonFunc.ScaleX(240),CALVILIO_UIcommonFunc.ScaleY(144));
		
		// Use-key and watch-video are built with the same rectangle: x 0, y 168+82 = 250, size 80
		// by 40. Their constructor values alone put them on top of each other at the left edge.
		But_Survive_UseKey = new CALVILIO_Button (new Rect (CALVILIO_UIcommonFunc.ScaleX(0),rect_SurviveWindowBG.y+CALVILIO_UIcommonFunc.ScaleY(82),CALVILIO_UIcommonFunc.ScaleX(80),CALVILIO_UIcommonFunc.ScaleY(40)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._SaveMeUseKey),_btnUseKey,0, false, 0, Vector2.zero,0,5,0,5,2);
		But_Survive_UseKey.setListener (this);
		
		But_Survive_Watchvideo = new CALVILIO_Button (new Rect (CALVILIO_UIcommonFunc.ScaleX(0),But_Survive_UseKey.getY(),But_Survive_UseKey.getWidth(),But_Survive_UseKey.getHeight()),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._SaveMeWatchVideo),_btnWatchVideo,0, false, 0, Vector2.zero,0,5,0,5,2);
		But_Survive_Watchvideo.setListener (this);

		// The total-keys area uses the textureless overload. It sits at x 280-70 = 210 and y
		// 168+14 = 182, 53 by 15.
		But_Survive_TotKey = new CALVILIO_Button (_btnTotKeys,rect_SurviveWindowBG.x+rect_SurviveWindowBG.width-CALVILIO_UIcommonFunc.ScaleX(70),rect_SurviveWindowBG.y+CALVILIO_UIcommonFunc.ScaleY(14),CALVILIO_UIcommonFunc.ScaleX(53),CALVILIO_UIcommonFunc.ScaleY(15));
		But_Survive_TotKey.setListener (this);
		
		// The red and green textures get identical rects, centred with x = 40+120-49 = 111 and
		// width 98, so the bar spans 111..209 around the window's centre at 160.
		pSaveMeText = new CALVILIO_PrograssBar (pCalvilio_Textures.GetTexture(CALVILIO_Constants._SaveMeRed),
		                                   new Rect (rect_SurviveWindowBG.x+rect_SurviveWindowBG.width/2 - CALVILIO_UIcommonFunc.ScaleX(98)/2,rect_SurviveWindowBG.y+CALVILIO_UIcommonFunc.ScaleY(20),CALVILIO_UIcommonFunc.ScaleX(98),CALVILIO_UIcommonFunc.ScaleY(22)),
	                                   pCalvilio_Textures.GetTexture(CALVILIO_Constants._SaveMeGreen),
		                                   new Rect (rect_SurviveWindowBG.x+rect_SurviveWindowBG.width/2 - CALVILIO_UIcommonFunc.ScaleX(98)/2,rect_SurviveWindowBG.y+CALVILIO_UIcommonFunc.ScaleY(20),CALVILIO_UIcommonFunc.ScaleX(98),CALVILIO_UIcommonFunc.ScaleY(22)),
		                                   PROGRESS_BAR_MOVE_LEFT,1,1,new Rect(0,0,1,1));

		// The smile uses PROGRESS_BAR_SCALE_VERTICAL where the save-me text uses
		// PROGRESS_BAR_MOVE_LEFT. Its rect is centred at x 160-25 = 135 and y 168+72-30 = 210.
		pSmile = new CALVILIO_PrograssBar (pCalvilio_Textures.GetTexture(CALVILIO_Constants._SmileRed),
		                              new Rect (rect_SurviveWindowBG.x+rect_SurviveWindowBG.width/2 - CALVILIO_UIcommonFunc.ScaleX(25),rect_SurviveWindowBG.y+rect_SurviveWindowBG.height/2 - CALVILIO_UIcommonFunc.ScaleY(30),CALVILIO_UIcommonFunc.ScaleX(50),CALVILIO_UIcommonFunc.ScaleX(50)),
	                              pCalvilio_Textures.GetTexture(CALVILIO_Constants._SmileGreen),
		                              new Rect (rect_SurviveWindowBG.x+rect_SurviveWindowBG.width/2 - CALVILIO_UIcommonFunc.ScaleX(25),rect_SurviveWindowBG.y+rect_SurviveWindowBG.height/2 - CALVILIO_UIcommonFunc.ScaleY(30),CALVILIO_UIcommonFunc.ScaleX(50),CALVILIO_UIcommonFunc.ScaleX(50)),
		                              PROGRESS_BAR_SCALE_VERTICAL,1,1,new Rect(0,0,1,1));
	
		bSuriviveRewardedVideoAvailable = true;
		
		rect_PausescreenBG = new Rect (CALVILIO_UIcommonFunc.ScaleX(20),CALVILIO_UIcommonFunc.ScaleY(154),CALVILIO_UIcommonFunc.ScaleX(280),CALVILIO_UIcommonFunc.ScaleY(150));
		
		// Boost is centred: x = 20+140-26.5 = 133.5 and y = 154+75-21+7 = 215. Back and Resume
		// copy its size and y and sit 24 to either side: Back at 133.5-53-24 = 56.5 and Resume at
		// 133.5+53+24 = 210.5. This leaves 36.5 to each edge of the pause window.
		But_Pause_Boost = new CALVILIO_Button (new Rect (rect_PausescreenBG.x+rect_PausescreenBG.width/2 - CALVILIO_UIcommonFunc.ScaleX(53)/2,rect_PausescreenBG.y+rect_PausescreenBG.height/2 - CALVILIO_UIcommonFunc.ScaleY(42)/2+CALVILIO_UIcommonFunc.ScaleY(7),CALVILIO_UIcommonFunc.ScaleX(53),CALVILIO_UIcommonFunc.ScaleY(42)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._Pause_Boost),_Pause_Boost,0, false, 0, Vector2.zero,0,5,0,5,2);
		But_Pause_Boost.setListener (this);
		
		But_Pause_Back = new CALVILIO_Button (new Rect (But_Pause_Boost.getX() - But_Pause_Boost.getWidth()-CALVILIO_UIcommonFunc.ScaleX(24),But_Pause_Boost.getY(),But_Pause_Boost.getWidth(),But_Pause_Boost.getHeight()),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._Pause_Back),_PauseBack,0, false, 0, Vector2.zero,0,5,0,5,2);
		But_Pause_Back.setListener (this);
		
		But_Pause_Resume = new CALVILIO_Button (new Rect (But_Pause_Boost.getX() + But_Pause_Boost.getWidth()+CALVILIO_UIcommonFunc.ScaleX(24),But_Pause_Boost.getY(),But_Pause_Boost.getWidth(),But_Pause_Boost.getHeight()),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._Pause_Resume),_PauseResume,0, false, 0, Vector2.zero,0,5,0,5,2);
		But_Pause_Resume.setListener (this);
	
		
		rect_Prob = new Rect(CALVILIO_UIcommonFunc.ScaleX(10),CALVILIO_UIcommonFunc.ScaleY(10),CALVILIO_UIcommonFunc.ScaleX(300),CALVILIO_UIcommonFunc.ScaleY(40));

		
		// The abort window spans 62..258. Its centre is 160, and its bottom is 154+150 = 304.
		rect_AbortBg = new Rect(CALVILIO_UIcommonFunc.ScaleX(62), CALVILIO_UIcommonFunc.ScaleY(154), CALVILIO_UIcommonFunc.ScaleX(196), CALVILIO_UIcommonFunc.ScaleY(150));
		
		
		// OK starts 16 right of centre, at 176. It sits 30+20 above the bottom, at y 254. Cancel
		// then ends 16 left of centre: 160-16-60 = 84..144. This mirrors OK's 176..236.
		But_Abort_Ok = new CALVILIO_Button (new Rect (rect_AbortBg.x+rect_AbortBg.width/2+CALVILIO_UIcommonFunc.ScaleX(16),rect_AbortBg.y+rect_AbortBg.height-CALVILIO_UIcommonFunc.ScaleY(30)-CALVILIO_UIcommonFunc.ScaleY(20),CALVILIO_UIcommonFunc.ScaleX(60),CALVILIO_UIcommonFunc.ScaleY(30)),
		                               pCalvilio_Textures.GetTexture(CALVILIO_Constants._Abort_Ok),_AbortOK,0, false, 0, Vector2.zero,0,5,0,5,2);
		But_Abort_Ok.setListener (this);
		
		But_Abort_Cancel = new CALVILIO_Button (new Rect (rect_AbortBg.x+rect_AbortBg.width/2-CALVILIO_UIcommonFunc.ScaleX(16)-But_Abort_Ok.getWidth(),But_Abort_Ok.getY(),But_Abort_Ok.getWidth(),But_Abort_Ok.getHeight()),
		                                     pCalvilio_Textures.GetTexture(CALVILIO_Constants._Abort_Cancel),_AbortCancel,0,false, 0,Vector2.zero,0,5,0,5,2);
		But_Abort_Cancel.setListener (this);
		
		
		// The heart is centred across (160-25 = 135) and raised 7 above vertical centre:
		// 154+75-23.5-7 = 198.5.
		rect_Abort_Heart = new Rect (rect_AbortBg.x+rect_AbortBg.width/2 - CALVILIO_UIcommonFunc.ScaleX(50)/2,rect_AbortBg.y+rect_AbortBg.height/2 - CALVILIO_UIcommonFunc.ScaleY(47)/2 - CALVILIO_UIcommonFunc.ScaleY(7),CALVILIO_UIcommonFunc.ScaleX(50),CALVILIO_UIcommonFunc.ScaleY(47));
		
		bAbortAlert = false;
		
		
		// The no-more-lives window spans 48..272 across and 134..346 down.
		rect_NoMoreLivesBg = new Rect (CALVILIO_UIcommonFunc.ScaleX(48),CALVILIO_UIcommonFunc.ScaleY(134),CALVILIO_UIcommonFunc.ScaleX(224),CALVILIO_UIcommonFunc.ScaleY(212));
		
		
		// Close sits at x 272-36-1 = 235, 33 by 33 using ScaleX on both sides, and 3 below the
		// window's top.
		But_NoLives_Close = new CALVILIO_Button (new Rect (rect_NoMoreLivesBg.x+rect_NoMoreLivesBg.width-CALVILIO_UIcommonFunc.ScaleX(36)-CALVILIO_UIcommonFunc.ScaleX(1),rect_NoMoreLivesBg.y+CALVILIO_UIcommonFunc.ScaleY(3),CALVILIO_UIcommonFunc.ScaleX(33),CALVILIO_UIcommonFunc.ScaleX(33)),
		                                    pCalvilio_Textures.GetTexture(CALVILIO_Constants._CloseRect),_NoMoreLivesClose,0, false, 0, Vector2.zero,0,5,0,5,2);
		But_NoLives_Close.setListener (this);
		
		rect_NoMoreLivs_Heart = new Rect (rect_NoMoreLivesBg.x+rect_NoMoreLivesBg.width/2 - CALVILIO_UIcommonFunc.ScaleX(50)/2,rect_NoMoreLivesBg.y+CALVILIO_UIcommonFunc.ScaleY(45),CALVILIO_UIcommonFunc.ScaleX(50),CALVILIO_UIcommonFunc.ScaleX(50));
		
		// Ask-friends is at x 73 and y 346-21.5-6 = 318.5. With height 43 it reaches 361.5, so it
		// straddles the window's bottom edge. Get-free copies its y and size at x 272-80-25 = 167.
		But_NoLives_AskFriends = new CALVILIO_Button (new Rect (rect_NoMoreLivesBg.x+CALVILIO_UIcommonFunc.ScaleX(25),rect_NoMoreLivesBg.y+rect_NoMoreLivesBg.height-CALVILIO_UIcommonFunc.ScaleY(43)/2-CALVILIO_UIcommonFunc.ScaleY(6),CALVILIO_UIcommonFunc.ScaleX(80),CALVILIO_UIcommonFunc.ScaleY(43)),
		                                         pCalvilio_Textures.GetTexture(CALVILIO_Constants._NoMoreLives_AskFriends),_NoMoreLives_AskFriends,0, false, 0, Vector2.zero,0,5,0,5,2);
		But_NoLives_AskFriends.setListener (this);
		
		But_NoLives_GetFree = new CALVILIO_Button (new Rect (rect_NoMoreLivesBg.x+rect_NoMoreLivesBg.width-But_NoLives_AskFriends.getWidth()-CALVILIO_UIcommonFunc.ScaleX(25),But_NoLives_AskFriends.getY(),
		                                    						But_NoLives_AskFriends.getWidth(),But_NoLives_AskFriends.getHeight()),
		                                    pCalvilio_Textures.GetTexture(CALVILIO_Constants._NoMoreLives_GetFree),_NoMoreLives_GetFree,0, false, 0, Vector2.zero,0,5,0,5,2);
		But_NoLives_GetFree.setListener (this);
		
		// Purchase2 sits at x 48+112-29 = 131 and y 134+106+25 = 265, 50 wide. Purchase1 is 10 to
		// its left (71) and Purchase3 is 10 to its right (191).
		But_NoLives_Purchase2 = new CALVILIO_Button (new Rect (rect_NoMoreLivesBg.x+rect_NoMoreLivesBg.width/2-CALVILIO_UIcommonFunc.ScaleX(58)/2,rect_NoMoreLivesBg.y+rect_NoMoreLivesBg.height/2+CALVILIO_UIcommonFunc.ScaleY(25),CALVILIO_UIcommonFunc.ScaleX(50),CALVILIO_UIcommonFunc.ScaleX(50)),
		                                      pCalvilio_Textures.GetTexture(CALVILIO_Constants._NoMoreLives_PriceTag),_NoMorelives_PriceTagHeart2,0, false, 0, Vector2.zero,0,5,0,5,2);
		But_NoLives_Purchase2.setListener (this);
		
		But_NoLives_Purchase1 = new CALVILIO_Button (new Rect (But_NoLives_Purchase2.getX()-But_NoLives_Purchase2.getWidth()-CALVILIO_UIcommonFunc.ScaleX(10),But_NoLives_Purchase2.getY(),But_NoLives_Purchase2.getWidth(),But_NoLives_Purchase2.getHeight()),
		                                      pCalvilio_Textures.GetTexture(CALVILIO_Constants._NoMoreLives_PriceTag),_NoMorelives_PriceTagHeart1,0, false, 0, Vector2.zero,0,5,0,5,2);
		But_NoLives_Purchase1.setListener (this);
		
		But_NoLives_Purchase3 = new CALVILIO_Button (new Rect (But_NoLives_Purchase2.getX()+But_NoLives_Purchase2.getWidth()+CALVILIO_UIcommonFunc.ScaleX(10),But_NoLives_Purchase2.getY(),But_NoLives_Purchase2.getWidth(),But_NoLives_Purchase2.getHeight()),
		                                      pCalvilio_Textures.GetTexture(CALVILIO_Constants._NoMoreLives_PriceTag),_NoMorelives_PriceTagHeart3,0, false, 0, Vector2.zero,0,5,0,5,2);
		But_NoLives_Purchase3.setListener (this);
		
		// bNoMoreLiveAlert starts false, like the other alert flags.
		bNoMoreLiveAlert = false;
		
		
		// The not-enough-keys window spans 30..290 across and 165..305 down.
		rect_NotEnoughKeysBG = new Rect (CALVILIO_UIcommonFunc.ScaleX(30),CALVILIO_UIcommonFunc.ScaleY(165),CALVILIO_UIcommonFunc.ScaleX(260),CALVILIO_UIcommonFunc.ScaleY(140));
		
		But_NotEnoughKeys_Close = new CALVILIO_Button (new Rect (rect_NotEnoughKeysBG.x+rect_NotEnoughKeysBG.width-CALVILIO_UIcommonFunc.ScaleX(35),rect_NotEnoughKeysBG.y,CALVILIO_UIcommonFunc.ScaleX(30),CALVILIO_UIcommonFunc.ScaleY(30)),
		                                    pCalvilio_Textures.GetTexture(CALVILIO_Constants._CloseRect),_NoMoreKeysClose,0, true, 0, Vector2.zero,0,5,0,5,2);
		But_NotEnoughKeys_Close.setListener (this);
		
		// Purchase2 sits at x 30+130-29 = 131 and y 165+70+1 = 236, 64 by 46. Purchase1 is at
		// 131-64-15 = 52 and Purchase3 at 131+64+15 = 210. Purchase1 and Purchase2 are built with
		// the literals 46 and 47, and Purchase3 with _NoMoreKeys_priceTag3.
		But_NotEnoughKeys_Purchase2 = new CALVILIO_Button (new Rect (rect_NotEnoughKeysBG.x+rect_NotEnoughKeysBG.width/2-CALVILIO_UIcommonFunc.ScaleX(58)/2,rect_NotEnoughKeysBG.y+rect_NotEnoughKeysBG.height/2+CALVILIO_UIcommonFunc.ScaleY(1),CALVILIO_UIcommonFunc.ScaleX(64),CALVILIO_UIcommonFunc.ScaleY(46)),
		                                      pCalvilio_Textures.GetTexture(CALVILIO_Constants._NotEnoughKeys_priceTag),47,0, false, 0, Vector2.zero,0,5,0,5,3);
		But_NotEnoughKeys_Purchase2.setListener (this);
		
		But_NotEnoughKeys_Purchase1 = new CALVILIO_Button (new Rect (But_NotEnoughKeys_Purchase2.getX()-But_NotEnoughKeys_Purchase2.getWidth()-CALVILIO_UIcommonFunc.ScaleX(15),But_NotEnoughKeys_Purchase2.getY(),But_NotEnoughKeys_Purchase2.getWidth(),But_NotEnoughKeys_Purchase2.getHeight()),
		                                      pCalvilio_Textures.GetTexture(CALVILIO_Constants._NotEnoughKeys_priceTag),46,0, false, 0, Vector2.zero,0,5,0,5,2);
		But_NotEnoughKeys_Purchase1.setListener (this);
		
		But_NotEnoughKeys_Purchase3 = new CALVILIO_Button (new Rect (But_NotEnoughKeys_Purchase2.getX()+But_NotEnoughKeys_Purchase2.getWidth()+CALVILIO_UIcommonFunc.ScaleX(15),But_NotEnoughKeys_Purchase2.getY(),But_NotEnoughKeys_Purchase2.getWidth(),But_NotEnoughKeys_Purchase2.getHeight()),
		                                      pCalvilio_Textures.GetTexture(CALVILIO_Constants._NotEnoughKeys_priceTag),_NoMoreKeys_priceTag3,0, false, 0, Vector2.zero,0,5,0,5,2);
		But_NotEnoughKeys_Purchase3.setListener (this);
		
		
		
		
		// Every scroller in this method takes a quarter of Screen.height, so 480 on a
		// 1920-pixel-tall screen. Each also gets Vector2.one times CALVILIO_Scroller_Timer and the
		// vertical type, and this view registered as listener.
		pScroller_GameoverScroll = new CALVILIO_Scroller (Screen.height*0.25f,Vector2.one*CALVILIO_Constants.CALVILIO_Scroller_Timer,CALVILIO_Constants.SCROLL_TYPE_VERTICAL);
		pScroller_GameoverScroll.setListener (this);
		
		rect_GameoverBg = new Rect (CALVILIO_UIcommonFunc.ScaleX(0),CALVILIO_UIcommonFunc.ScaleY(0),CALVILIO_UIcommonFunc.ScaleX(320),CALVILIO_UIcommonFunc.ScaleY(480));
		
		rect_GameoverScrollTitleBar = new Rect (CALVILIO_UIcommonFunc.ScaleX(0),CALVILIO_UIcommonFunc.ScaleY(0),CALVILIO_UIcommonFunc.ScaleX(320),CALVILIO_UIcommonFunc.ScaleY(47));
		
		// The scroll view starts three quarters of the way down the 47-tall title bar, at 35.25,
		// and is 166 tall. Its image rect starts 2 higher and is 10 taller.
		ScrollViewRect_GameoverScreen = new Rect (rect_GameoverScrollTitleBar.x,rect_GameoverScrollTitleBar.y+rect_GameoverScrollTitleBar.height*0.75f,rect_GameoverScrollTitleBar.width,CALVILIO_UIcommonFunc.ScaleY(166));
		ScrollViewRectImg_GameoverScreen = new Rect (ScrollViewRect_GameoverScreen.x,ScrollViewRect_GameoverScreen.y-CALVILIO_UIcommonFunc.ScaleY(2),ScrollViewRect_GameoverScreen.width,ScrollViewRect_GameoverScreen.height+CALVILIO_UIcommonFunc.ScaleY(10));
		// Facebook rows start 6 below the top of the scroll view.
		Gameover_FBitems_StrtY = ScrollViewRect_GameoverScreen.y+CALVILIO_UIcommonFunc.ScaleY(6);
		
		GameoverScroll_BarWid = CALVILIO_UIcommonFunc.ScaleX(281);
		GameoverScroll_BarHeight = CALVILIO_UIcommonFunc.ScaleY(38);
		GameoverScroll_BarGap = CALVILIO_UIcommonFunc.ScaleY(0);
		GameoverScroll_BarGap_Busted = CALVILIO_UIcommonFunc.ScaleY(2);
		GameoverScroll_BarStrtPosX = CALVILIO_UIcommonFunc.ScaleX(19.5f);

		GameoverScroll_CurPos = new Vector3 (0,5,0);
		// The starting Y of the game-over bar is the y component of GameoverScroll_CurPos (5)
		// passed through ScaleY. Both values are set together.
		GameoverScroll_BarStrtPosY = CALVILIO_UIcommonFunc.ScaleY(GameoverScroll_CurPos.y);
		
		// The three tabs split the title bar into thirds. Index 0, 1 and 2 times width/3 gives x
		// 0, 106.7 and 213.3, each three quarters of the bar's height.
		But_FbScroll = new CALVILIO_Button (_EG_FB,0*(rect_GameoverScrollTitleBar.width/3),rect_GameoverScrollTitleBar.y,rect_GameoverScrollTitleBar.width/3,rect_GameoverScrollTitleBar.height*0.75f);
		But_FbScroll.setListener (this);
		
		But_TopchaseScroll = new CALVILIO_Button(_EG_Top_chase,1*(rect_GameoverScrollTitleBar.width/3),rect_GameoverScrollTitleBar.y,rect_GameoverScrollTitleBar.width/3,rect_GameoverScrollTitleBar.height*0.75f);
		But_TopchaseScroll.setListener (this);
		
		But_BustedScroll = new CALVILIO_Button(_EG_Busted,2*(rect_GameoverScrollTitleBar.width/3),rect_GameoverScrollTitleBar.y,rect_GameoverScrollTitleBar.width/3,rect_GameoverScrollTitleBar.height*0.75f);
		But_BustedScroll.setListener (this);
		
		// The Facebook tab is the default game-over list, and the busted count starts at 10.
		nBustedScrollCount = 10;
		nGameoverScrollType = CALVILIO_Constants._EG_FB;
		
		
		GameoverScroll_DatasGapFrmBar = CALVILIO_UIcommonFunc.ScaleY(10);
		
		// These rects give row elements their x from the bar's start (19.5) and a small y offset.
		// Several offsets are negative, so those elements are meant to be added to a row's own y.
		rect_GameoverScroll_IdxBg = new Rect (GameoverScroll_BarStrtPosX+CALVILIO_UIcommonFunc.ScaleX(8),CALVILIO_UIcommonFunc.ScaleY(-8),CALVILIO_UIcommonFunc.ScaleX(28),CALVILIO_UIcommonFunc.ScaleY(28));

		rect_GameoverScroll_Idx = new Rect (GameoverScroll_BarStrtPosX+CALVILIO_UIcommonFunc.ScaleX(15),CALVILIO_UIcommonFunc.ScaleY(1),CALVILIO_UIcommonFunc.ScaleX(15),CALVILIO_UIcommonFunc.ScaleY(15));
		// The dot is centred in the bar: 19.5 + 281/2 - 4 = 156.
		rect_GameoverScroll_Dot = new Rect (GameoverScroll_BarStrtPosX+GameoverScroll_BarWid/2 - CALVILIO_UIcommonFunc.ScaleX(4),CALVILIO_UIcommonFunc.ScaleY(-3),CALVILIO_UIcommonFunc.ScaleX(8),CALVILIO_UIcommonFunc.ScaleY(16));
		
		// The picture rect takes both width and height from ScaleY(20), so its two sides are
		// equal.
		rect_GameoverScroll_pic = new Rect (GameoverScroll_BarStrtPosX+CALVILIO_UIcommonFunc.ScaleX(50),CALVILIO_UIcommonFunc.ScaleY(-2),CALVILIO_UIcommonFunc.ScaleY(20),CALVILIO_UIcommonFunc.ScaleY(20));
		
		rect_GameoverScroll_Name = new Rect (GameoverScroll_BarStrtPosX+CALVILIO_UIcommonFunc.ScaleX(70),CALVILIO_UIcommonFunc.ScaleY(-5),CALVILIO_UIcommonFunc.ScaleX(100),CALVILIO_UIcommonFunc.ScaleY(30));
		
		// The score column's x offset is LEADERBOARD_UPDATE_INTERVAL through ScaleX. It shares the
		// name rect's y.
		rect_GameoverScroll_Score = new Rect (GameoverScroll_BarStrtPosX+CALVILIO_UIcommonFunc.ScaleX(LEADERBOARD_UPDATE_INTERVAL),rect_GameoverScroll_Name.y,CALVILIO_UIcommonFunc.ScaleX(80),CALVILIO_UIcommonFunc.ScaleY(30));
		
		fontSize_GameoverScrollName = (int) CALVILIO_UIcommonFunc.ScaleX (16);
		fontSize_GameoverScrollScore = (int) CALVILIO_UIcommonFunc.ScaleX (14);
		
		// Home is at x 5 and Restart at x 265, both at y 430. Both use ScaleX for width and
		// height, and Restart copies Home's y and size.
		But_GameoverscreenHome = new CALVILIO_Button (new Rect (CALVILIO_UIcommonFunc.ScaleX(5),CALVILIO_UIcommonFunc.ScaleY(430),CALVILIO_UIcommonFunc.ScaleX(46),CALVILIO_UIcommonFunc.ScaleX(46)),
		                                   pCalvilio_Textures.GetTexture(CALVILIO_Constants._GameOver_Home),_GameoverHome,0,false, 0,Vector2.zero,0,5,0,5,2);
		But_GameoverscreenHome.setListener (this);
		
		But_GameoverscreenRestart = new CALVILIO_Button (new Rect (CALVILIO_UIcommonFunc.ScaleX(265),But_GameoverscreenHome.getY(),But_GameoverscreenHome.getWidth(),But_GameoverscreenHome.getHeight()),
		                                      pCalvilio_Textures.GetTexture(CALVILIO_Constants._Retry),_GameoverRestart,0,false, 0,Vector2.zero,0,5,0,5,2);
		But_GameoverscreenRestart.setListener (this);
		
		// rect_Gameover_Coins also sets the area of But_CoinWatchVideo, built further down. Rect
		// is a struct, so the button receives a copy of these values.
		rect_Gameover_Coins = new Rect (CALVILIO_UIcommonFunc.ScaleX(230),CALVILIO_UIcommonFunc.ScaleY(345),CALVILIO_UIcommonFunc.ScaleX(82),CALVILIO_UIcommonFunc.ScaleX(82));
		rect_Gameover_Key = new Rect (CALVILIO_UIcommonFunc.ScaleX(260),CALVILIO_UIcommonFunc.ScaleY(285),CALVILIO_UIcommonFunc.ScaleX(66),CALVILIO_UIcommonFunc.ScaleX(66));
		rect_Gameover_Life = new Rect (CALVILIO_UIcommonFunc.ScaleX(230),CALVILIO_UIcommonFunc.ScaleY(235),CALVILIO_UIcommonFunc.ScaleX(52),CALVILIO_UIcommonFunc.ScaleX(52));

		// Runs after nBustedScrollCount and nGameoverScrollType have been given their starting
		// values above.
		select_CurBustedListDatas();
		
		// Each 1x1 texture is filled with one colour. SetPixel changes only the CPU-side copy, so
		// Apply must follow before the colour shows when the texture is drawn.
		Border_White = new Texture2D(1,1);
		Border_White.SetPixel(0,0,Color.white);
		Border_White.Apply();
		
		Border_custom = new Texture2D(1,1);
		Border_custom.SetPixel(0,0,new Color(0.152f,0.152f,0.149f,0.196f));
		Border_custom.Apply();
		
		Border_Black = new Texture2D(1,1);
		Border_Black.SetPixel(0,0,Color.black);
		Border_Black.Apply();
		
		Drawrect_clr1 = new Texture2D (1,1);
		// The colour channels are written as 8-bit values divided by 255, with alpha 0.5, so each
		// needs a float divisor to avoid integer division.
		Drawrect_clr1.SetPixel (0,0,new Color (41/255f,30/255f,3/255f,0.5f));
		Drawrect_clr1.Apply();
		
		Drawrect_clr2 = new Texture2D (1,1);
		Drawrect_clr2.SetPixel (0,0,new Color (6/255f,49/255f,65/255f,0.5f));
		Drawrect_clr2.Apply();
		
		Nickname_clr = new Texture2D (1,1);
		Nickname_clr.SetPixel (0,0,new Color (18/255f,73/255f,159/255f,1));
		Nickname_clr.Apply();
		
		rect_Black = new Texture2D (1,1);
		rect_Black.SetPixel (0,0,new Color (0.27058825f,0.27058825f,0.27058825f,1));
		rect_Black.Apply();
		
		// The purchase window opens on the store tab, with no scroll animation running and no buy
		// button held down.
		isPurchaseButBtnDown = false;
		bScrollAnim = false;
		fScrollAnimTotTime = CALVILIO_Constants.SCROlLAnimDistSpeed;
		nPurchaseType = CALVILIO_Constants.PURCHASE_WINDOW_STORE;
		
		// The purchase background spans -10..340 across and -30..500 down. That is larger than the
		// 320 by 480 grid on every side.
		rect_puchaseBG = new Rect (CALVILIO_UIcommonFunc.ScaleX(-10),CALVILIO_UIcommonFunc.ScaleY(-30),CALVILIO_UIcommonFunc.ScaleX(350),CALVILIO_UIcommonFunc.ScaleY(530));
		
		But_BackpurchaseWindow = new CALVILIO_Button (new Rect (CALVILIO_UIcommonFunc.ScaleX(5),CALVILIO_UIcommonFunc.ScaleY(440),CALVILIO_UIcommonFunc.ScaleX(40),CALVILIO_UIcommonFunc.ScaleY(40)),
		                                   pCalvilio_Textures.GetTexture(CALVILIO_Constants._Shop_Back),_Back,0,true, 0,Vector2.zero,0,5,0,5,2);
		But_BackpurchaseWindow.setListener (this);
		
		
		pScroller_PuchaseWindow = new CALVILIO_Scroller (Screen.height*0.25f,Vector2.one*CALVILIO_Constants.CALVILIO_Scroller_Timer,CALVILIO_Constants.SCROLL_TYPE_VERTICAL);
		pScroller_PuchaseWindow.setListener (this);
		
		rect_purchaseTitlebar = new Rect (CALVILIO_UIcommonFunc.ScaleX(0),CALVILIO_UIcommonFunc.ScaleY(50),CALVILIO_UIcommonFunc.ScaleX(320),CALVILIO_UIcommonFunc.ScaleY(32));
		
		// Four tabs split the 320-wide title bar into 80-wide slots at x 0, 80, 160 and 240, each
		// 32 tall at y 50.
		But_Store = new CALVILIO_Button (_Store,0*(rect_purchaseTitlebar.width/4),rect_purchaseTitlebar.y,rect_purchaseTitlebar.width/4,rect_purchaseTitlebar.height);
		But_Store.setListener (this);
		
		But_Combo = new CALVILIO_Button (_Combo,1*(rect_purchaseTitlebar.width/4),rect_purchaseTitlebar.y,rect_purchaseTitlebar.width/4,rect_purchaseTitlebar.height);
		But_Combo.setListener (this);
		
		But_Boost = new CALVILIO_Button (_Boost,2*(rect_purchaseTitlebar.width/4),rect_purchaseTitlebar.y,rect_purchaseTitlebar.width/4,rect_purchaseTitlebar.height);
		But_Boost.setListener (this);
		
		But_Free =  new CALVILIO_Button (_Free,3*(rect_purchaseTitlebar.width/4),rect_purchaseTitlebar.y,rect_purchaseTitlebar.width/4,rect_purchaseTitlebar.height);
		But_Free.setListener (this);
		
		// The image rect spans y 45..387. The scroll view starts 47 lower, at 92, and is 285 tall,
		// so it ends at 377.
		ScrollViewRectImg_purchaseWindow = new Rect (rect_purchaseTitlebar.x,rect_purchaseTitlebar.y-CALVILIO_UIcommonFunc.ScaleY(5),rect_purchaseTitlebar.width,CALVILIO_UIcommonFunc.ScaleY(342));
		
		
		ScrollViewRect_purchaseWindow = new Rect (ScrollViewRectImg_purchaseWindow.x,ScrollViewRectImg_purchaseWindow.y+CALVILIO_UIcommonFunc.ScaleY(47),ScrollViewRectImg_purchaseWindow.width,CALVILIO_UIcommonFunc.ScaleY(285));
		
		purchaseWindow_BarWid = CALVILIO_UIcommonFunc.ScaleX(300);
		purchaseWindow_BarHeight = CALVILIO_UIcommonFunc.ScaleY(53);
		purchaseWindow_BarGap = CALVILIO_UIcommonFunc.ScaleY(4);
		purchaseWindow_BarStrtPosX = CALVILIO_UIcommonFunc.ScaleX(10);
		purchaseWindow_CurPos = new Vector3 (0,3,0);
		// The starting Y is ScaleY of CurPos.y (3). Changing one without the other leaves the two
		// out of step.
		purchaseWindow_BarStrtPosY = CALVILIO_UIcommonFunc.ScaleY(purchaseWindow_CurPos.y);
		
		rect_purchseProductImg = new Rect (CALVILIO_UIcommonFunc.ScaleX(0),CALVILIO_UIcommonFunc.ScaleY(0),CALVILIO_UIcommonFunc.ScaleX(64),CALVILIO_UIcommonFunc.ScaleX(64));
		// The negative gap places the product image 8 above the bar's top.
		PurchaseScroll_ProductImgGapFrmBar = CALVILIO_UIcommonFunc.ScaleY(-8);
		
		rect_purchaseProductName = new Rect (CALVILIO_UIcommonFunc.ScaleX(75),CALVILIO_UIcommonFunc.ScaleY(10),CALVILIO_UIcommonFunc.ScaleX(150),CALVILIO_UIcommonFunc.ScaleY(30));
		PurchaseScroll_ProductNameGapFrmBar = CALVILIO_UIcommonFunc.ScaleY(5);
		
		rect_purchaseProductDescp = new Rect (CALVILIO_UIcommonFunc.ScaleX(75),CALVILIO_UIcommonFunc.ScaleY(10),CALVILIO_UIcommonFunc.ScaleX(150),CALVILIO_UIcommonFunc.ScaleY(30));
		PurchaseScroll_ProductDescpGapFrmBar = CALVILIO_UIcommonFunc.ScaleY(25);
		
		// The buy area covers 238..302, inside the bar's 10..310 width.
		rect_purchaseBuy = new Rect (CALVILIO_UIcommonFunc.ScaleX(238),CALVILIO_UIcommonFunc.ScaleY(15),CALVILIO_UIcommonFunc.ScaleX(64),CALVILIO_UIcommonFunc.ScaleY(25));

		fontSize_purProdName = (int)CALVILIO_UIcommonFunc.ScaleX(18);
		fontSize_purProdDescp = (int)CALVILIO_UIcommonFunc.ScaleX(15);
		fontSize_purProdPrice = (int)CALVILIO_UIcommonFunc.ScaleX(16);
		
		rect_Upgrade = new Rect (CALVILIO_UIcommonFunc.ScaleX(80),CALVILIO_UIcommonFunc.ScaleY(33),CALVILIO_UIcommonFunc.ScaleX(26),CALVILIO_UIcommonFunc.ScaleY(14));
		// Each upgrade marker steps right by its width plus 1, so 27 grid units per marker.
		fUpgradeGapX =rect_Upgrade.width+CALVILIO_UIcommonFunc.ScaleX(1);
		
		// The click rect takes x, width and height from the bar, but its y (15) comes from
		// rect_purchaseBuy.
		rect_ClickPos_PurchaseWindow = new Rect(purchaseWindow_BarStrtPosX,rect_purchaseBuy.y,purchaseWindow_BarWid,purchaseWindow_BarHeight);
		
		// Key count sits at x 150. Life is 110 to its left (40) and coin is 110 to its right
		// (260), all sharing y 12 and size 40 by 20.
		rect_KeycountPurchasewindow = new Rect (CALVILIO_UIcommonFunc.ScaleX(150), CALVILIO_UIcommonFunc.ScaleY(12), CALVILIO_UIcommonFunc.ScaleX(40), CALVILIO_UIcommonFunc.ScaleY(20));
		rect_LifecountPurchasewindow = new Rect (rect_KeycountPurchasewindow.x - CALVILIO_UIcommonFunc.ScaleX(110), rect_KeycountPurchasewindow.y, rect_KeycountPurchasewindow.width, rect_KeycountPurchasewindow.height);
		rect_CoincountPurchasewindow = new Rect (rect_KeycountPurchasewindow.x + CALVILIO_UIcommonFunc.ScaleX(110), rect_KeycountPurchasewindow.y, rect_KeycountPurchasewindow.width, rect_KeycountPurchasewindow.height);
		
		bExitAlert = false;
		
		// The exit background spans -10..340 across and 240..340 down.
		rect_ExitBg = new Rect(CALVILIO_UIcommonFunc.ScaleX(-10),CALVILIO_UIcommonFunc.ScaleY(240),CALVILIO_UIcommonFunc.ScaleX(350),CALVILIO_UIcommonFunc.ScaleY(100));
		
		// OK spans 185..245 and Cancel spans 75..135. Both take y 0 from their constructor values.
		But_Exit_Ok = new CALVILIO_Button (new Rect (CALVILIO_UIcommonFunc.ScaleX(245)-CALVILIO_UIcommonFunc.ScaleX(60),0,CALVILIO_UIcommonFunc.ScaleX(60),CALVILIO_UIcommonFunc.ScaleY(30)),
		                                        pCalvilio_Textures.GetTexture(CALVILIO_Constants._Abort_Ok),_Shop_ExitOK,0, false, 0, Vector2.zero,0,2,0,5,2);
		But_Exit_Ok.setListener (this);
		
		But_Exit_Cancel = new CALVILIO_Button (new Rect (CALVILIO_UIcommonFunc.ScaleX(75),But_Exit_Ok.getY(),But_Exit_Ok.getWidth(),But_Exit_Ok.getHeight()),
		                                                                        pCalvilio_Textures.GetTexture(CALVILIO_Constants._Abort_Cancel),_Shop_ExitCancel,0, false, 0, Vector2.zero,0,5,0,5,2);
		But_Exit_Cancel.setListener (this);
		
		
		// The in-game pause button fills the bottom-right 50 by 50 corner: 270..320 across,
		// 430..480 down.
		But_Gamescreen_Pause = new CALVILIO_Button(new Rect(CALVILIO_UIcommonFunc.ScaleX(270),CALVILIO_UIcommonFunc.ScaleY(430),CALVILIO_UIcommonFunc.ScaleX(50),CALVILIO_UIcommonFunc.ScaleY(50)),
                                             pCalvilio_Textures.GetTexture(CALVILIO_Constants._Game_PauseBtn),_PauseBtnGameScene,0,true, 0, Vector2.zero, 0, 0, 0, 0, 0);
		But_Gamescreen_Pause.setListener(this);



		rect_Game_ChaseHeader = new Rect(CALVILIO_UIcommonFunc.ScaleX(0),CALVILIO_UIcommonFunc.ScaleY(0),CALVILIO_UIcommonFunc.ScaleX(320),CALVILIO_UIcommonFunc.ScaleY(42));
	
		// Both health values start full at 1.0.
		nHealth_hero = 1.0f;
		// The hero bar spans 0..112 across, 10 below the header's top, 13 tall. Its text rect
		// copies x, width and height but uses y 0.
		rect_HeroHealthBar = new Rect(CALVILIO_UIcommonFunc.ScaleX(0),rect_Game_ChaseHeader.y+CALVILIO_UIcommonFunc.ScaleY(10),CALVILIO_UIcommonFunc.ScaleX(112),CALVILIO_UIcommonFunc.ScaleY(13));
		rect_HeroHealthBarText = new Rect(rect_HeroHealthBar.x,0,rect_HeroHealthBar.width,rect_HeroHealthBar.height);
		pHero_Healthprograss = new CALVILIO_PrograssBar(pCalvilio_Textures.GetTexture(CALVILIO_Constants._Game_LifeBar_Red),rect_HeroHealthBar,
		                                           pCalvilio_Textures.GetTexture(CALVILIO_Constants._Game_LifeBar_Green),rect_HeroHealthBar,
		                                           CALVILIO_Constants.PROGRESS_BAR_MOVE_LEFT,1,1,new Rect(0,0,1,1));
		
		nHelath_Enemy = 1.0f;
		// The enemy bar is the hero bar moved against the right edge: 320-112 = 208..320 across,
		// with the same y and size.
		rect_EnemyHealthBar = new Rect(CALVILIO_UIcommonFunc.ScaleX(320)-rect_HeroHealthBar.width,rect_HeroHealthBar.y,rect_HeroHealthBar.width,rect_HeroHealthBar.height);
		rect_EnemyHealthBarText = new Rect(rect_EnemyHealthBar.x,0,rect_EnemyHealthBar.width,rect_EnemyHealthBar.height);
		// The enemy bar is built with PROGRESS_BAR_MOVE_RIGHT and a final Rect(0,0,-1,1). The hero
		// bar uses PROGRESS_BAR_MOVE_LEFT with width 1.
		pEnemy_Healthprograss = new CALVILIO_PrograssBar(pCalvilio_Textures.GetTexture(CALVILIO_Constants._Game_LifeBar_Red),rect_EnemyHealthBar,
		                                            pCalvilio_Textures.GetTexture(CALVILIO_Constants._Game_LifeBar_Green),rect_EnemyHealthBar,
		                                            PROGRESS_BAR_MOVE_RIGHT,1,1, new Rect(0,0,-1,1));


		
		// The score text spans 110..210 across, between the two health bars, 2 below the header's
		// top.
		rect_Game_ScroeText = new Rect(CALVILIO_UIcommonFunc.ScaleX(110),rect_Game_ChaseHeader.y+CALVILIO_UIcommonFunc.ScaleY(2),CALVILIO_UIcommonFunc.ScaleX(100),CALVILIO_UIcommonFunc.ScaleY(20));


		// The coin image sits at y 0+21+10 = 31. Its background starts 2 before the image ends (x
		// 18) and 5 lower (y 36).
		rect_Game_CoinImg = new Rect(CALVILIO_UIcommonFunc.ScaleX(0),rect_Game_ChaseHeader.y+rect_Game_ChaseHeader.height/2+CALVILIO_UIcommonFunc.ScaleY(10),CALVILIO_UIcommonFunc.ScaleX(20),CALVILIO_UIcommonFunc.ScaleX(20));
		rect_Game_CoinBg = new Rect(rect_Game_CoinImg.x+rect_Game_CoinImg.width-CALVILIO_UIcommonFunc.ScaleX(2),rect_Game_CoinImg.y+CALVILIO_UIcommonFunc.ScaleY(5),CALVILIO_UIcommonFunc.ScaleX(35),CALVILIO_UIcommonFunc.ScaleY(15));


		// The direction map spans 260..310 across, from y 36. The hero marker is centred in it at
		// 285-5 = 280 by 61-5 = 56.
		rect_DirMap = new Rect(CALVILIO_UIcommonFunc.ScaleX(260),rect_Game_CoinImg.y+CALVILIO_UIcommonFunc.ScaleY(5),CALVILIO_UIcommonFunc.ScaleX(50),CALVILIO_UIcommonFunc.ScaleY(50));
		rect_DirMapHero = new Rect(rect_DirMap.x+rect_DirMap.width/2-CALVILIO_UIcommonFunc.ScaleY(5),rect_DirMap.y+rect_DirMap.height/2-CALVILIO_UIcommonFunc.ScaleY(5),CALVILIO_UIcommonFunc.ScaleY(10),CALVILIO_UIcommonFunc.ScaleY(10));
		// The enemy marker starts as a copy of the hero marker's values, because Rect is a struct.
		rect_DirMapEnemy = rect_DirMapHero;
		rect_DirMapDist = new Rect(rect_DirMapHero.x,rect_DirMapHero.y+rect_DirMapHero.height+CALVILIO_UIcommonFunc.ScaleY(2),rect_DirMapHero.width,rect_DirMapHero.height);
		fDirMapDist = 0.2f;


		nHero_Name_FontSize = (int) CALVILIO_UIcommonFunc.ScaleX(10);
		nHero_Health_Fontsize = (int) CALVILIO_UIcommonFunc.ScaleX(9);

		
		
		// The countdown overlay fills the grid, and its number starts at 3.
		rect_CountDownBG = new Rect(CALVILIO_UIcommonFunc.ScaleX(0),CALVILIO_UIcommonFunc.ScaleY(0),CALVILIO_UIcommonFunc.ScaleX(320),CALVILIO_UIcommonFunc.ScaleY(480));
		
		nCountDownNum = 3;
		fontSize_MissionTargetCount = (int)CALVILIO_UIcommonFunc.ScaleX (21);
		
		// Slots 0–2 are 52 by 52, at x 80, 15 and 185. Slots 3–5 are 50 by 42. Slot 4 sits at
		// 163-50-0 = 113 and slot 5 at 275-50-0 = 225, since slot 3's x is 0.
		rect_MultipleCollectionItemImg = new Rect[6];
		rect_MultipleCollectionItemImg[0] = new Rect (CALVILIO_UIcommonFunc.ScaleX(80),CALVILIO_UIcommonFunc.ScaleY(0),CALVILIO_UIcommonFunc.ScaleX(52),CALVILIO_UIcommonFunc.ScaleX(52));
		rect_MultipleCollectionItemImg[1] = new Rect (CALVILIO_UIcommonFunc.ScaleX(15),rect_MultipleCollectionItemImg[0].y,rect_MultipleCollectionItemImg[0].width,rect_MultipleCollectionItemImg[0].height);
		rect_MultipleCollectionItemImg[2] = new Rect (CALVILIO_UIcommonFunc.ScaleX(185),rect_MultipleCollectionItemImg[0].y,rect_MultipleCollectionItemImg[0].width,rect_MultipleCollectionItemImg[0].height);
		rect_MultipleCollectionItemImg[3] = new Rect (CALVILIO_UIcommonFunc.ScaleX(0),rect_MultipleCollectionItemImg[0].y,CALVILIO_UIcommonFunc.ScaleX(50),CALVILIO_UIcommonFunc.ScaleY(42));
		rect_MultipleCollectionItemImg[4] = new Rect (CALVILIO_UIcommonFunc.ScaleX(163)-rect_MultipleCollectionItemImg[3].width-rect_MultipleCollectionItemImg[3].x,rect_MultipleCollectionItemImg[0].y,rect_MultipleCollectionItemImg[3].width,rect_MultipleCollectionItemImg[3].height);
		rect_MultipleCollectionItemImg[5] = new Rect (CALVILIO_UIcommonFunc.ScaleX(275)-rect_MultipleCollectionItemImg[3].width-rect_MultipleCollectionItemImg[3].x,rect_MultipleCollectionItemImg[0].y,rect_MultipleCollectionItemImg[3].width,rect_MultipleCollectionItemImg[3].height);
		
		rect_MultipleCollectionItemCount = new Rect[6];
		// Count 0 is fixed at 115, 90 wide. The other counts start at the horizontal middle of
		// their image: 15+26 = 41, 185+26 = 211, 25, 138 and 250. Slots 3–5 are 70 by 25.
		rect_MultipleCollectionItemCount[0] = new Rect (CALVILIO_UIcommonFunc.ScaleX(115),CALVILIO_UIcommonFunc.ScaleY(10),CALVILIO_UIcommonFunc.ScaleX(90),CALVILIO_UIcommonFunc.ScaleY(30));
		rect_MultipleCollectionItemCount[1] = new Rect (rect_MultipleCollectionItemImg[1].x+rect_MultipleCollectionItemImg[1].width/2+CALVILIO_UIcommonFunc.ScaleX(0),rect_MultipleCollectionItemCount[0].y,rect_MultipleCollectionItemCount[0].width,rect_MultipleCollectionItemCount[0].height);
		rect_MultipleCollectionItemCount[2] = new Rect (rect_MultipleCollectionItemImg[2].x+rect_MultipleCollectionItemImg[2].width/2+CALVILIO_UIcommonFunc.ScaleX(0),rect_MultipleCollectionItemCount[0].y,rect_MultipleCollectionItemCount[0].width,rect_MultipleCollectionItemCount[0].height);
		rect_MultipleCollectionItemCount[3] = new Rect (rect_MultipleCollectionItemImg[3].x+rect_MultipleCollectionItemImg[3].width/2,rect_MultipleCollectionItemCount[0].y,CALVILIO_UIcommonFunc.ScaleX(70),CALVILIO_UIcommonFunc.ScaleY(25));
		rect_MultipleCollectionItemCount[4] = new Rect (rect_MultipleCollectionItemImg[4].x+rect_MultipleCollectionItemImg[4].width/2,rect_MultipleCollectionItemCount[0].y,rect_MultipleCollectionItemCount[3].width,rect_MultipleCollectionItemCount[3].height);
		rect_MultipleCollectionItemCount[5] = new Rect (rect_MultipleCollectionItemImg[5].x+rect_MultipleCollectionItemImg[5].width/2,rect_MultipleCollectionItemCount[0].y,rect_MultipleCollectionItemCount[3].width,rect_MultipleCollectionItemCount[3].height);
		
		rect_TickMark = new Rect (CALVILIO_UIcommonFunc.ScaleX(0),CALVILIO_UIcommonFunc.ScaleY(0),CALVILIO_UIcommonFunc.ScaleX(32),CALVILIO_UIcommonFunc.ScaleY(32));
		
		// The FPS text starts as the string "60", and pSpdParams holds the literal text "null",
		// not a null reference.
		rect_Fps = new Rect (CALVILIO_UIcommonFunc.ScaleX(1),CALVILIO_UIcommonFunc.ScaleY(440),CALVILIO_UIcommonFunc.ScaleX(100),CALVILIO_UIcommonFunc.ScaleY(40));
		pFps = "60";
		fontSize_Fps = (int) CALVILIO_UIcommonFunc.ScaleX (16);
		pSpdParams = "null";
		
		// Retry is at x 10, y 430. Its animation starts one width left of the screen. Next mirrors
		// Retry across the screen: x = Screen.width - width - Retry's x.
		But_MissonCompleted_Retry = new CALVILIO_Button(new Rect (CALVILIO_UIcommonFunc.ScaleX(10),CALVILIO_UIcommonFunc.ScaleY(430),CALVILIO_UIcommonFunc.ScaleX(46),CALVILIO_UIcommonFunc.ScaleX(46)),
		                                   pCalvilio_Textures.GetTexture(CALVILIO_Constants._Retry),63,0,false, 0,Vector2.zero, 4,0.75f,1, 1, 5);
		But_MissonCompleted_Retry.setListener (this);
		But_MissonCompleted_Retry.setAnimProperties (0-But_MissonCompleted_Retry.getWidth(),But_MissonCompleted_Retry.getX(),0);
		
		But_MissonCompleted_Next = new CALVILIO_Button (new Rect (Screen.width-But_MissonCompleted_Retry.getWidth()-But_MissonCompleted_Retry.getX(),But_MissonCompleted_Retry.getY(),
		                                                But_MissonCompleted_Retry.getWidth(),But_MissonCompleted_Retry.getHeight()),
		                                   pCalvilio_Textures.GetTexture(CALVILIO_Constants._Next),62,0,false, 0,Vector2.zero, 5,0.75f,1, 1, 5);
		But_MissonCompleted_Next.setListener (this);
		But_MissonCompleted_Next.setAnimProperties (Screen.width+But_MissonCompleted_Next.getWidth(),But_MissonCompleted_Next.getX(),0);
		
		// Home copies Retry's x and size and sits one Retry height above it. Like Retry, it starts
		// one width left of the screen.
		But_MissonCompleted_Home = new CALVILIO_Button (new Rect (But_MissonCompleted_Retry.getX() , But_MissonCompleted_Retry.getY()-But_MissonCompleted_Retry.getHeight(),
		                                                   But_MissonCompleted_Retry.getWidth(),But_MissonCompleted_Retry.getHeight()),
		                                     pCalvilio_Textures.GetTexture(CALVILIO_Constants._GameOver_Home),64,0,false, 0,Vector2.zero,4,0.75f,1, 1, 5);
		But_MissonCompleted_Home.setListener (this);
		But_MissonCompleted_Home.setAnimProperties (0-But_MissonCompleted_Home.getWidth(),But_MissonCompleted_Home.getX(),0);


		// Play is centred near 155 (ScaleX(310)/2 minus 30, so 125..195). Close sits at 276,191.
		// Both are built with the same _MC_Play value.
		But_ChsUnlockAlert_Play = new CALVILIO_Button (new Rect (CALVILIO_UIcommonFunc.ScaleX(310)/2-CALVILIO_UIcommonFunc.ScaleX(30),CALVILIO_UIcommonFunc.ScaleY(240),CALVILIO_UIcommonFunc.ScaleX(70),CALVILIO_UIcommonFunc.ScaleY(20)),
		                                    pCalvilio_Textures.GetTexture(CALVILIO_Constants._BtnEnable_MC_LB),_MC_Play,0,false, 0,Vector2.zero, 0,0,0, 0, 0);
		But_ChsUnlockAlert_Play.setListener (this);
		
		But_ChsUnlockAlert_Close = new CALVILIO_Button (new Rect (CALVILIO_UIcommonFunc.ScaleX(276),CALVILIO_UIcommonFunc.ScaleY(191),CALVILIO_UIcommonFunc.ScaleX(25),CALVILIO_UIcommonFunc.ScaleY(25)),
		                                     pCalvilio_Textures.GetTexture(CALVILIO_Constants._CloseRect),_MC_Play,0,true, 0,Vector2.zero, 0,0,0, 0, 0);
		But_ChsUnlockAlert_Close.setListener (this);
		
		rect_starPos = new Rect [3];

		// The middle star [1] is built first because the other two read it. It spans 140..180
		// across, 40 tall at y 204. Each side star is 0.8 as large (32), 15 lower (219), and 5
		// apart from the middle: [0] at 103, [2] at 185.
		rect_starPos [1] = new Rect(CALVILIO_UIcommonFunc.ScaleX(160)-CALVILIO_UIcommonFunc.ScaleX(20),CALVILIO_UIcommonFunc.ScaleY(204),CALVILIO_UIcommonFunc.ScaleX(40),CALVILIO_UIcommonFunc.ScaleY(40));
		rect_starPos [0] = new Rect(rect_starPos [1].x-rect_starPos [1].width*0.8f-CALVILIO_UIcommonFunc.ScaleX(5),rect_starPos [1].y+CALVILIO_UIcommonFunc.ScaleY(15),rect_starPos [1].width*0.8f,rect_starPos [1].height*0.8f);
		rect_starPos [2] = new Rect(rect_starPos[1].x + rect_starPos[1].width + CALVILIO_UIcommonFunc.ScaleX(5), rect_starPos [0].y, rect_starPos [1].width*0.8f,rect_starPos [1].height*0.8f);

		// The Friends tab starts at 0 and is 160-8 = 152 wide. The Global tab starts at 168 and is
		// 160 wide, so it reaches 328, past the right edge of the grid.
		nMC_ScrollType = CALVILIO_Constants._MC_Type_FB_Friends;
		But_MC_FB_Friends = new CALVILIO_Button (_MC_Type_FB_Friends,0*(rect_GameoverScrollTitleBar.width/2),rect_GameoverScrollTitleBar.y,rect_GameoverScrollTitleBar.width/2-CALVILIO_UIcommonFunc.ScaleX(8),rect_GameoverScrollTitleBar.height*0.7f);
		But_MC_FB_Friends.setListener (this);
		
		But_MC_FB_Global = new CALVILIO_Button(_MC_Type_FB_Global,1*(rect_GameoverScrollTitleBar.width/2)+CALVILIO_UIcommonFunc.ScaleX(8),rect_GameoverScrollTitleBar.y,rect_GameoverScrollTitleBar.width/2,rect_GameoverScrollTitleBar.height*0.7f);
		But_MC_FB_Global.setListener (this);
		
		But_Mapback = new CALVILIO_Button(new Rect (CALVILIO_UIcommonFunc.ScaleX(0),CALVILIO_UIcommonFunc.ScaleY(430),CALVILIO_UIcommonFunc.ScaleX(50),CALVILIO_UIcommonFunc.ScaleY(50)),
		                             pCalvilio_Textures.GetTexture(CALVILIO_Constants._GameOver_Home),69,0,true, 0,Vector2.zero,0,0.75f,1, 1, 5);
		But_Mapback.setListener (this);
		
		
		// The menu screen's buttons form a 3-column grid at x 43, 135 and 226. Rows sit at y 190
		// (shop, leaderboard, achievement), 277 (free, share, settings) and 366 (more games,
		// about). Later rows copy Shop's width and height.
		rect_Menu_Bg = new Rect(CALVILIO_UIcommonFunc.ScaleX(0),CALVILIO_UIcommonFunc.ScaleY(0),CALVILIO_UIcommonFunc.ScaleX(320),CALVILIO_UIcommonFunc.ScaleY(480));
		
		But_Menu_back = new CALVILIO_Button(new Rect (CALVILIO_UIcommonFunc.ScaleX(2),CALVILIO_UIcommonFunc.ScaleY(440),CALVILIO_UIcommonFunc.ScaleX(40),CALVILIO_UIcommonFunc.ScaleY(40)),
		                                      pCalvilio_Textures.GetTexture(CALVILIO_Constants._GameOver_Home),72,0,true, 0,Vector2.zero,0,0.75f,1, 1, 5);
		But_Menu_back.setListener (this);
		
		But_Menu_Shop = new CALVILIO_Button(new Rect (CALVILIO_UIcommonFunc.ScaleX(43),CALVILIO_UIcommonFunc.ScaleY(190),CALVILIO_UIcommonFunc.ScaleX(50),CALVILIO_UIcommonFunc.ScaleY(50)),
		                                     pCalvilio_Textures.GetTexture(CALVILIO_Constants._Shop_HS),_Shop_Menu,0,true, 0,Vector2.zero,0,0.75f,0,0,0);
		But_Menu_Shop.setListener (this);
		

		But_Menu_LeaderBoard = new CALVILIO_Button(new Rect (CALVILIO_UIcommonFunc.ScaleX(135),But_Menu_Shop.getY(),But_Menu_Shop.getWidth(),But_Menu_Shop.getHeight()),
		                                           pCalvilio_Textures.GetTexture(CALVILIO_Constants._leaderBoard),_LeaderBoard_Menu,0,true, 0,Vector2.zero,0,0.75f,0,0,0);
		But_Menu_LeaderBoard.setListener (this);
		
		
		// Achievement, Share, Settings and More Games are built with the same values as their
		// home-screen buttons (_gAchievement, _AllShare, _Setting, _MoreGames). Free takes the
		// literal 76.
		But_Menu_Achievement = new CALVILIO_Button(new Rect (CALVILIO_UIcommonFunc.ScaleX(226),But_Menu_Shop.getY(),But_Menu_Shop.getWidth(),But_Menu_Shop.getHeight()),
		                                       pCalvilio_Textures.GetTexture(CALVILIO_Constants._Achievement),_gAchievement,0,true, 0,Vector2.zero,0,0.75f,0,0,0);
		But_Menu_Achievement.setListener (this);


		
		But_Menu_Free = new CALVILIO_Button(new Rect (But_Menu_Shop.getX(),CALVILIO_UIcommonFunc.ScaleY(277),But_Menu_Shop.getWidth(),But_Menu_Shop.getHeight()),
		                                     pCalvilio_Textures.GetTexture(CALVILIO_Constants._WatchVideo),76,0,true, 0,Vector2.zero,0,0.75f, 0, 0, 0);
		But_Menu_Free.setListener (this);
		
		But_Menu_Share = new CALVILIO_Button(new Rect (But_Menu_LeaderBoard.getX(),But_Menu_Free.getY(),But_Menu_Shop.getWidth(),But_Menu_Shop.getHeight()),
                                    pCalvilio_Textures.GetTexture(CALVILIO_Constants._AllShare),_AllShare,0,true, 0,Vector2.zero,0,0.75f, 0, 0, 0);
		But_Menu_Share.setListener (this);
		
		But_Menu_Settings = new CALVILIO_Button(new Rect (But_Menu_Achievement.getX(),But_Menu_Free.getY(),But_Menu_Shop.getWidth(),But_Menu_Shop.getHeight()),
		                                       pCalvilio_Textures.GetTexture(CALVILIO_Constants._Settings_tilt),_Setting,0,true, 0,Vector2.zero,0,0.75f, 0, 0, 0);


		But_Menu_Settings.setListener (this);
		
		But_Menu_MoreGames = new CALVILIO_Button(new Rect (But_Menu_Shop.getX()+CALVILIO_UIcommonFunc.ScaleX(1),CALVILIO_UIcommonFunc.ScaleY(366),But_Menu_Shop.getWidth(),But_Menu_Shop.getHeight()),
		                                               pCalvilio_Textures.GetTexture(CALVILIO_Constants._MoreGames),_MoreGames,0,true, 0,Vector2.zero,0,0.75f, 0, 0, 0);
		But_Menu_MoreGames.setListener (this);
		
		But_Menu_About = new CALVILIO_Button(new Rect (But_Menu_LeaderBoard.getX(),But_Menu_MoreGames.getY(),But_Menu_Shop.getWidth(),But_Menu_Shop.getHeight()),
		                                     pCalvilio_Textures.GetTexture(CALVILIO_Constants._About),_About,0,true, 0,Vector2.zero,0,0.75f, 0, 0, 0);
		But_Menu_About.setListener (this);
	

		
		// The top counters are at x 24..89 (life), 125..185 (key) and 225..300 (coin), all 25 tall
		// at y 8, and all use the _lkc_btn texture.
		But_Menu_life = new CALVILIO_Button(new Rect (CALVILIO_UIcommonFunc.ScaleX(24),CALVILIO_UIcommonFunc.ScaleY(8),CALVILIO_UIcommonFunc.ScaleX(65),CALVILIO_UIcommonFunc.ScaleY(25)),
		                               pCalvilio_Textures.GetTexture(CALVILIO_Constants._lkc_btn),_HomeBtn_Life,0,false, 0,Vector2.zero,0,0.75f, 0, 0, 0);
		But_Menu_life.setListener(this);
		
		
		But_Menu_Key = new CALVILIO_Button(new Rect (CALVILIO_UIcommonFunc.ScaleX(125),CALVILIO_UIcommonFunc.ScaleY(8),CALVILIO_UIcommonFunc.ScaleX(60),CALVILIO_UIcommonFunc.ScaleY(25)),
		                              pCalvilio_Textures.GetTexture(CALVILIO_Constants._lkc_btn),_HomeBtn_Key,0,false, 0,Vector2.zero,0,0.75f, 0, 0, 0);
		But_Menu_Key.setListener(this);
		
		But_Menu_Coin = new CALVILIO_Button(new Rect (CALVILIO_UIcommonFunc.ScaleX(225),CALVILIO_UIcommonFunc.ScaleY(8),CALVILIO_UIcommonFunc.ScaleX(75),CALVILIO_UIcommonFunc.ScaleY(25)),
		                               pCalvilio_Textures.GetTexture(CALVILIO_Constants._lkc_btn),_HomeBtn_Coin,0,false, 0,Vector2.zero,0,0.75f, 0, 0, 0);
		But_Menu_Coin.setListener(this);

		pAnim_menu_LeaderBoard = new CALVILIO_Animator ();
		But_Menu_GoogleLB = new CALVILIO_Button(new Rect(CALVILIO_UIcommonFunc.ScaleX(57),CALVILIO_UIcommonFunc.ScaleY(235),CALVILIO_UIcommonFunc.ScaleX(60),CALVILIO_UIcommonFunc.ScaleY(60)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._GoogleLB),_GLB,0,true,0, new Vector2(0,0),0,2,0,1,2);
		But_Menu_GoogleLB.setListener(this);
		
		But_Menu_FBLB = new CALVILIO_Button(new Rect(CALVILIO_UIcommonFunc.ScaleX(200),CALVILIO_UIcommonFunc.ScaleY(235),CALVILIO_UIcommonFunc.ScaleX(60),CALVILIO_UIcommonFunc.ScaleY(60)),
								pCalvilio_Textures.GetTexture(CALVILIO_Constants._FacebookLB),_FBLB,0,true,0, new Vector2(0,0),0,1.5f,0,1,2);
		But_Menu_FBLB.setListener(this);
		
		// The FB leaderboard close button sits at 290-17 = 273 across, 58.2 down.
		But_FBLB_Alertclose = new CALVILIO_Button(new Rect(CALVILIO_UIcommonFunc.ScaleX(290-17),CALVILIO_UIcommonFunc.ScaleY(58.2f),
		                                              CALVILIO_UIcommonFunc.ScaleX(32),CALVILIO_UIcommonFunc.ScaleY(32)),pCalvilio_Textures.GetTexture(CALVILIO_Constants._CloseRect),102,0,true,0, new Vector2(0,0),0,1.5f,0,0,0);
		But_FBLB_Alertclose.setListener(this);
		
		// Chase and Mission tabs sit side by side at y 110: 30..160 and 166..292. Friends
		// (30..160, 50 tall) and Global (161..291, 30 tall) sit at y 150.
		But_FBLB_AlertChase = new CALVILIO_Button(_FBLB_TabChase,CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleY(110),CALVILIO_UIcommonFunc.ScaleX(130),CALVILIO_UIcommonFunc.ScaleY(35));
		But_FBLB_AlertChase.setListener(this);
		
		But_FBLB_AlertMission = new CALVILIO_Button(_FBLB_TabMission,CALVILIO_UIcommonFunc.ScaleX(166), CALVILIO_UIcommonFunc.ScaleY(110),CALVILIO_UIcommonFunc.ScaleX(126),CALVILIO_UIcommonFunc.ScaleY(35));
		But_FBLB_AlertMission.setListener(this);
		
		But_FBLB_Friends = new CALVILIO_Button(_FBLB_TabFriends,CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleY(150),CALVILIO_UIcommonFunc.ScaleX(130),CALVILIO_UIcommonFunc.ScaleY(50));
		But_FBLB_Friends.setListener(this);
		
		But_FBLB_Global = new CALVILIO_Button(_FBLB_TabGlobal,CALVILIO_UIcommonFunc.ScaleX(161), CALVILIO_UIcommonFunc.ScaleY(150),CALVILIO_UIcommonFunc.ScaleX(130),CALVILIO_UIcommonFunc.ScaleY(30));
		But_FBLB_Global.setListener(this);
		
		But_GoogleLB_Alertclose = new CALVILIO_Button(new Rect(CALVILIO_UIcommonFunc.ScaleX(270),CALVILIO_UIcommonFunc.ScaleY(80),
		                                                  CALVILIO_UIcommonFunc.ScaleX(20),CALVILIO_UIcommonFunc.ScaleY(20)), pCalvilio_Textures.GetTexture(CALVILIO_Constants._CloseRect),101,0,false,0, Vector2.zero,0,1.5f,0,0,0);
		But_GoogleLB_Alertclose.setListener(this);
		
		// Menu leaderboard rows start at y 194. Each is 250 by 35 with 3.5 between rows, starting
		// at x 35, and row text is 9.5 below a row's top.
		menuLB_FBitems_startY = CALVILIO_UIcommonFunc.ScaleY(194);
		menuLB_BarWidth = CALVILIO_UIcommonFunc.ScaleX(250);
		menuLB_BarHeight = CALVILIO_UIcommonFunc.ScaleY(35);
		menuLB_BarGap = CALVILIO_UIcommonFunc.ScaleY (3.5f);
		menuLB_BarStrtPosX = CALVILIO_UIcommonFunc.ScaleX(35);
		menuLB_DatasGapFrmBar = CALVILIO_UIcommonFunc.ScaleY(9.5f);
		rect_menuLB_Idx = new Rect (menuLB_BarStrtPosX+CALVILIO_UIcommonFunc.ScaleX(12),CALVILIO_UIcommonFunc.ScaleY(1),CALVILIO_UIcommonFunc.ScaleX(15),CALVILIO_UIcommonFunc.ScaleY(15));
		// The dot is near the row's middle: 35 + 125 - 6 = 154.
		rect_menuLB_dot = new Rect (menuLB_BarStrtPosX+menuLB_BarWidth/2-CALVILIO_UIcommonFunc.ScaleX(6),CALVILIO_UIcommonFunc.ScaleY(1),CALVILIO_UIcommonFunc.ScaleX(8),CALVILIO_UIcommonFunc.ScaleY(16));
		rect_menuLB_pic = new Rect (menuLB_BarStrtPosX+CALVILIO_UIcommonFunc.ScaleX(40),CALVILIO_UIcommonFunc.ScaleY(-6),CALVILIO_UIcommonFunc.ScaleX(30),CALVILIO_UIcommonFunc.ScaleX(30));
		rect_menuLB_Name = new Rect (menuLB_BarStrtPosX+CALVILIO_UIcommonFunc.ScaleX(68),CALVILIO_UIcommonFunc.ScaleY(-5),CALVILIO_UIcommonFunc.ScaleX(100),CALVILIO_UIcommonFunc.ScaleY(30));
		rect_menuLB_Score = new Rect (menuLB_BarStrtPosX+CALVILIO_UIcommonFunc.ScaleX(162),rect_menuLB_Name.y,CALVILIO_UIcommonFunc.ScaleX(80),CALVILIO_UIcommonFunc.ScaleY(30));
		
		rect_menuLB_IdxBG = new Rect (menuLB_BarStrtPosX+CALVILIO_UIcommonFunc.ScaleX(0),CALVILIO_UIcommonFunc.ScaleY(-13),CALVILIO_UIcommonFunc.ScaleX(35),CALVILIO_UIcommonFunc.ScaleY(35));
		// Each slot takes Images/UI/rankbg0, rankbg1 or rankbg2 from Resources. Resources.Load
		// returns null for a path that has no asset, so a missing file leaves that slot null.
		rankbg = new Texture2D [3];
		for(int i = 0; i < 3; i ++)
		{
			rankbg[i] = Resources.Load<Texture2D> ("Images/UI/rankbg" + i);
		}
		
		// Both arrows are built with the _MoveRight texture. The left one is then given a mirrored
		// copy from Get_MirroredTexture. Both use ScaleY for width and height, so they are square.
		But_Menu_left = new CALVILIO_Button(new Rect (CALVILIO_UIcommonFunc.ScaleX(5),CALVILIO_UIcommonFunc.ScaleY(80),CALVILIO_UIcommonFunc.ScaleY(30),CALVILIO_UIcommonFunc.ScaleY(30)),
			                                  pCalvilio_Textures.GetTexture(CALVILIO_Constants._MoveRight),_Prev_btn,0,true, 0,Vector2.zero,0,0.75f,0,0,0);
		But_Menu_left.changeButtonTexture (pCalvilio_Textures.Get_MirroredTexture ((Texture2D) pCalvilio_Textures.GetTexture(CALVILIO_Constants._MoveRight)));
		But_Menu_left.setListener(this);
		
		But_Menu_Right = new CALVILIO_Button(new Rect (CALVILIO_UIcommonFunc.ScaleX(284),CALVILIO_UIcommonFunc.ScaleY(80),CALVILIO_UIcommonFunc.ScaleY(30),CALVILIO_UIcommonFunc.ScaleY(30)),
			                                  pCalvilio_Textures.GetTexture(CALVILIO_Constants._MoveRight),_Next_btn,0,true, 0,Vector2.zero,0,0.75f,0,0,0);
		But_Menu_Right.setListener(this);

		// 320/2 - 100/2 is integer arithmetic giving 110 before ScaleX, so Select spans 110..210.
		// It and Ready take menu_btn_rotAng as their angle.
		But_Menu_Select = new CALVILIO_Button(new Rect(CALVILIO_UIcommonFunc.ScaleX(320/2-100/2),CALVILIO_UIcommonFunc.ScaleY(145),CALVILIO_UIcommonFunc.ScaleX(100),CALVILIO_UIcommonFunc.ScaleY(30)), 
			                                 pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_select),_Select_c,0,false, menu_btn_rotAng,Vector2.zero, 4, 2,0, 0, 0);
		But_Menu_Select.setListener(this);

		// Ready is Select's original rectangle moved 10 right and made 20 narrower, so it stays
		// centred inside Select.
		But_Menu_Ready = new CALVILIO_Button(new Rect(But_Menu_Select.getOriginalDimension().x+CALVILIO_UIcommonFunc.ScaleX(10),But_Menu_Select.getOriginalDimension().y,
			                                         But_Menu_Select.getOriginalDimension().width-CALVILIO_UIcommonFunc.ScaleX(20),But_Menu_Select.getOriginalDimension().height),
			                                  pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_select),_Ready,0,false, menu_btn_rotAng,Vector2.zero, 0, 0,0, 0, 0);
		But_Menu_Ready.setListener(this);

		But_achievementalert_close = new CALVILIO_Button(new Rect (CALVILIO_UIcommonFunc.ScaleX(272),CALVILIO_UIcommonFunc.ScaleY(200),CALVILIO_UIcommonFunc.ScaleX(20),CALVILIO_UIcommonFunc.ScaleY(20)),
		                                            pCalvilio_Textures.GetTexture(CALVILIO_Constants._CloseRect),70,0,true, 0,Vector2.zero,0,0.75f, 0, 0, 0);
		But_achievementalert_close.setListener (this);
		
		But_sorryAlert_Quit = new CALVILIO_Button(new Rect (CALVILIO_UIcommonFunc.ScaleX(125),CALVILIO_UIcommonFunc.ScaleY(290),CALVILIO_UIcommonFunc.ScaleX(70),CALVILIO_UIcommonFunc.ScaleY(30)),
		                                     pCalvilio_Textures.GetTexture(CALVILIO_Constants._Mission_TagRound),71,0,false, 0,Vector2.zero,0,0.75f, 0, 0, 0);
		But_sorryAlert_Quit.setListener (this);
		
		// The display-property list is created empty.
		pCalvilioDispProp = new List<CALVILIO_DisplayProperties>();
		pCalvilioDispProp.Clear ();
		nArrowAnimType = -1;
		rect_ArrowDim = new Rect (CALVILIO_UIcommonFunc.ScaleX(96),CALVILIO_UIcommonFunc.ScaleY(176),CALVILIO_UIcommonFunc.ScaleX(128),CALVILIO_UIcommonFunc.ScaleY(128));
		
		// The hand-tap sprite's y comes from LEADERBOARD_UPDATE_INTERVAL through ScaleY.
		// rect_TapGlow sits at 170,175, 80 by 80.
		pCALVILIO_Sprites_Tap = new CALVILIO_Sprites (pCalvilio_Textures.GetTexture(CALVILIO_Constants._HandTap),4, 1,1,4,new Rect(CALVILIO_UIcommonFunc.ScaleX(200),CALVILIO_UIcommonFunc.ScaleY(LEADERBOARD_UPDATE_INTERVAL),CALVILIO_UIcommonFunc.ScaleX(100),CALVILIO_UIcommonFunc.ScaleY(100)));
		rect_TapGlow = new Rect(CALVILIO_UIcommonFunc.ScaleX(170),CALVILIO_UIcommonFunc.ScaleY(175),CALVILIO_UIcommonFunc.ScaleX(80),CALVILIO_UIcommonFunc.ScaleY(80));
		bChaseLockedAlert = false;
		bChaseUnlockAlertAnim = false;
		// The lock alert runs over a total of 1, starting from 0. Both alert flags start off.
		fChaseLockAlert_TotTime = 1;
		fChaseLockAlpha_StartTime = 0;
		rect_lockBG = new Rect (CALVILIO_UIcommonFunc.ScaleX(12), CALVILIO_UIcommonFunc.ScaleY(190), CALVILIO_UIcommonFunc.ScaleX(300), CALVILIO_UIcommonFunc.ScaleY(100));
		
		bNoInternetAlert = false;
		// OK is 80 by 30 at x 0. Its y comes from the pause window: 154+150-45 = 259.
		But_NoInternetAlertOK = new CALVILIO_Button(new Rect(0, rect_PausescreenBG.y + rect_PausescreenBG.height - CALVILIO_UIcommonFunc.ScaleY(45),
		                                                CALVILIO_UIcommonFunc.ScaleX(80), CALVILIO_UIcommonFunc.ScaleY(30)),
		                                       pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_Blue),_Alert_OK,0,false,0,Vector2.zero, 0,0,0,0,0);
		But_NoInternetAlertOK.setListener(this);
		
		bOutOfEnergyTextAlert = false;
		
		rect_AlertSize = new Rect(CALVILIO_UIcommonFunc.ScaleX(5), CALVILIO_UIcommonFunc.ScaleY(195),CALVILIO_UIcommonFunc.ScaleX(310),CALVILIO_UIcommonFunc.ScaleY(90));

		// The default alert text has a space at each end. Its total time is 2.0, and the
		// bring-back alert's is 1.5.
		sAlertText = " Time's Up ";
		fOutOfEnergyTextAlert_TotTime = 2.0f;
		
		
		bBringBackAlert = false;
		bBringBackAlert_Alpha = false;
		fBringBack_Alert_TotTime = 1.5f;

		rect_BringBackAlert = new Rect(CALVILIO_UIcommonFunc.ScaleX(150), CALVILIO_UIcommonFunc.ScaleY(285), CALVILIO_UIcommonFunc.ScaleX(80), CALVILIO_UIcommonFunc.ScaleY(30));

		// This direction map spans 262..312 across, 7..57 down. The hero marker is centred at
		// 287-5 = 282 by 32-5 = 27. The enemy marker starts at x 20, y 0 with the hero marker's
		// size.
		rect_BB_DirMap = new Rect(CALVILIO_UIcommonFunc.ScaleX(262),CALVILIO_UIcommonFunc.ScaleY(7),CALVILIO_UIcommonFunc.ScaleX(50),CALVILIO_UIcommonFunc.ScaleY(50));

		rect_BB_DirMapHero = new Rect(rect_BB_DirMap.x+rect_BB_DirMap.width/2-CALVILIO_UIcommonFunc.ScaleY(5),rect_BB_DirMap.y+rect_BB_DirMap.height/2-CALVILIO_UIcommonFunc.ScaleY(5),
		                              CALVILIO_UIcommonFunc.ScaleY(10),CALVILIO_UIcommonFunc.ScaleY(10));
		rect_BB_DirMapEnemy = new Rect(CALVILIO_UIcommonFunc.ScaleX(20),0,rect_BB_DirMapHero.width,rect_BB_DirMapHero.height);
		rect_BB_DirMapDist = new Rect(rect_BB_DirMapHero.x,rect_BB_DirMapHero.y+rect_BB_DirMapHero.height+CALVILIO_UIcommonFunc.ScaleY(2),
		                              rect_BB_DirMapHero.width,rect_BB_DirMapHero.height);


		bUpgradeAlert = false;


		// The upgrade buttons use the pause window's corners. Store is at 20+280-104 = 196 and
		// Cancel at 20+40 = 60, both at 304-50 = 254 and 64 by 32. Store's literal 88 also appears
		// on the lucky-wheel spin button.
		But_Upgrade_Store = new CALVILIO_Button(new Rect(rect_PausescreenBG.x + rect_PausescreenBG.width - CALVILIO_UIcommonFunc.ScaleX(104), rect_PausescreenBG.y + rect_PausescreenBG.height - CALVILIO_UIcommonFunc.ScaleY(50),
		                                            CALVILIO_UIcommonFunc.ScaleX(64), CALVILIO_UIcommonFunc.ScaleY(32)),
		                                   pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_Green),88,0,false,0,Vector2.zero, 0,0,0,0,0);
		But_Upgrade_Store.setListener(this);
		But_Upgrade_Cancel = new CALVILIO_Button(new Rect(rect_PausescreenBG.x + CALVILIO_UIcommonFunc.ScaleX(40), rect_PausescreenBG.y + rect_PausescreenBG.height - CALVILIO_UIcommonFunc.ScaleY(50),
		                                             CALVILIO_UIcommonFunc.ScaleX(64), CALVILIO_UIcommonFunc.ScaleY(32)),
		                                  pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_Red),89,0,false,0,Vector2.zero, 0,0,0,0,0);
		But_Upgrade_Cancel.setListener(this);
		
		// The feed/invite window spans 20..300 across and 30..430 down.
		rect_feedInvBG = new Rect(CALVILIO_UIcommonFunc.ScaleX(20), CALVILIO_UIcommonFunc.ScaleY(30), CALVILIO_UIcommonFunc.ScaleX(280), CALVILIO_UIcommonFunc.ScaleY(400));
		
		taggableFriendsString = new List<string>();

		// Both arrays have six slots. The loop covers indices 0 to 4, giving each a 1x1 texture
		// and loading flag false. Slot 5's flag is set to true on its own below.
		tex = new Texture2D [6];
		feedElementLoading = new bool [6];
		for(int i = 0; i < 5; i ++)
		{
			tex [i] = new Texture2D(1,1) ;
			feedElementLoading [i]=false;
		}
		
		feedElementLoading [5]=true;
		// The post-on-FB rect uses LEADERBOARD_UPDATE_INTERVAL as its y. Yes sits 89 in from its
		// right edge and No 25 in from its left edge.
		rect_postonFB = new Rect(CALVILIO_UIcommonFunc.ScaleX(20), CALVILIO_UIcommonFunc.ScaleY(LEADERBOARD_UPDATE_INTERVAL), CALVILIO_UIcommonFunc.ScaleX(280), CALVILIO_UIcommonFunc.ScaleY(120));

		But_postFB_Yes = new CALVILIO_Button(new Rect(rect_postonFB.x + rect_postonFB.width - CALVILIO_UIcommonFunc.ScaleX(89),
		                                         rect_postonFB.y + rect_postonFB.height - CALVILIO_UIcommonFunc.ScaleY(47),
		                                         CALVILIO_UIcommonFunc.ScaleX(64), CALVILIO_UIcommonFunc.ScaleY(32)),
		                                pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_Green),_SubmitBut,0,false,0,Vector2.zero, 0,0,0,0,0);
		But_postFB_Yes.setListener(this);
		
		But_postFB_No = new CALVILIO_Button(new Rect(rect_postonFB.x + CALVILIO_UIcommonFunc.ScaleX(25),
		                                         rect_postonFB.y + rect_postonFB.height - CALVILIO_UIcommonFunc.ScaleY(47),
		                                         CALVILIO_UIcommonFunc.ScaleX(64), CALVILIO_UIcommonFunc.ScaleY(32)),
		                                 pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_Red),91,0,false,0,Vector2.zero, 0,0,0,0,0);
		But_postFB_No.setListener(this);
		
		// Next is at 300-55 = 245 and Prev at 25, both 42 above the bottom (388). Close is 31 in
		// from the right (269) and 5 below the top (35).
		But_feedInvite_Next = new CALVILIO_Button(new Rect(rect_feedInvBG.x + rect_feedInvBG.width - CALVILIO_UIcommonFunc.ScaleX(55), 
		                                               rect_feedInvBG.y + rect_feedInvBG.height - CALVILIO_UIcommonFunc.ScaleY(42),
		                                               CALVILIO_UIcommonFunc.ScaleX(50), CALVILIO_UIcommonFunc.ScaleY(32)),
		                                     pCalvilio_Textures.GetTexture(CALVILIO_Constants._Mission_TagRound),_FILE_Next,0,false,0,Vector2.zero, 0,0,0,0,0);
		But_feedInvite_Next.setListener(this);

		But_feedInvite_Prev = new CALVILIO_Button(new Rect(rect_feedInvBG.x + CALVILIO_UIcommonFunc.ScaleX(5), 
		                                               rect_feedInvBG.y + rect_feedInvBG.height - CALVILIO_UIcommonFunc.ScaleY(42),
		                                               CALVILIO_UIcommonFunc.ScaleX(50), CALVILIO_UIcommonFunc.ScaleY(32)),
		                                    pCalvilio_Textures.GetTexture(CALVILIO_Constants._Mission_TagRound),_FILE_Prev,0,false,0,Vector2.zero, 0,0,0,0,0);
		But_feedInvite_Prev.setListener(this);

		But_feedInvite_Close = new CALVILIO_Button(new Rect(rect_feedInvBG.x + rect_feedInvBG.width - CALVILIO_UIcommonFunc.ScaleX(31), 
		                                               rect_feedInvBG.y + CALVILIO_UIcommonFunc.ScaleY(5),
		                                               CALVILIO_UIcommonFunc.ScaleX(25), CALVILIO_UIcommonFunc.ScaleY(25)),
		                                     pCalvilio_Textures.GetTexture(CALVILIO_Constants._CloseRect),_Feed_wall_CLose,0,false,0,Vector2.zero, 0,0,0,0,0);
		But_feedInvite_Close.setListener(this);
		
		// Subtracting ScaleX(-3) adds 3, so Submit starts at 160+3 = 163. Check-all spans 95..155,
		// leaving 8 between the two buttons.
		But_feedInvite_Submit = new CALVILIO_Button(new Rect(rect_feedInvBG.x + rect_feedInvBG.width/2 - CALVILIO_UIcommonFunc.ScaleX(-3), 
		                                                 rect_feedInvBG.y + rect_feedInvBG.height - CALVILIO_UIcommonFunc.ScaleY(43),
		                                                 CALVILIO_UIcommonFunc.ScaleX(60), CALVILIO_UIcommonFunc.ScaleY(30)),
		                                      pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_Blue),_Feed_wall_POST,0,false,0,Vector2.zero, 0,0,0,0,0);
		But_feedInvite_Submit.setListener(this);

		But_feedInvite_Checkall = new CALVILIO_Button(new Rect(rect_feedInvBG.x + rect_feedInvBG.width/2 - CALVILIO_UIcommonFunc.ScaleX(65), 
		                                                   rect_feedInvBG.y + rect_feedInvBG.height - CALVILIO_UIcommonFunc.ScaleY(43),
		                                                   CALVILIO_UIcommonFunc.ScaleX(60), CALVILIO_UIcommonFunc.ScaleY(30)),
		                                         pCalvilio_Textures.GetTexture(CALVILIO_Constants._Pause_Bg),_Feed_wall_CHECKALL,0,false,0,Vector2.zero, 0,0,0,0,0);
		But_feedInvite_Checkall.setListener(this);


		pAnim_postalert = new CALVILIO_Animator (); 
		pAnim_feedinvite = new CALVILIO_Animator (); 

		// The permission window spans 20..300 across and 170..310 down. Yes sits at 211 and No at
		// 45, both at 310-50 = 260.
		rect_permission = new Rect(CALVILIO_UIcommonFunc.ScaleX(20), CALVILIO_UIcommonFunc.ScaleY(170), CALVILIO_UIcommonFunc.ScaleX(280), CALVILIO_UIcommonFunc.ScaleY(140));
		

		But_permission_Yes = new CALVILIO_Button(new Rect(rect_permission.x + rect_permission.width - CALVILIO_UIcommonFunc.ScaleX(89),
		                                             rect_permission.y + rect_permission.height - CALVILIO_UIcommonFunc.ScaleY(50),
		                                             CALVILIO_UIcommonFunc.ScaleX(64), CALVILIO_UIcommonFunc.ScaleY(32)),
		                                    pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_Green),92,0,false,0,Vector2.zero, 0,0,0,0,0);
		But_permission_Yes.setListener(this);
		
		But_permission_No = new CALVILIO_Button(new Rect(rect_permission.x + CALVILIO_UIcommonFunc.ScaleX(25),
		                                            rect_permission.y + rect_permission.height - CALVILIO_UIcommonFunc.ScaleY(50),
		                                            CALVILIO_UIcommonFunc.ScaleX(64), CALVILIO_UIcommonFunc.ScaleY(32)),
		                                   pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_Red),93,0,false,0,Vector2.zero, 0,0,0,0,0);
		But_permission_No.setListener(this);
		
		pAnim_permission = new CALVILIO_Animator (); 

		
		fontSize_missionPopupInfo = (int) CALVILIO_UIcommonFunc.ScaleX (17);
		rect_MissionPopup = new Rect(CALVILIO_UIcommonFunc.ScaleX(0), CALVILIO_UIcommonFunc.ScaleY(240), CALVILIO_UIcommonFunc.ScaleX(320), CALVILIO_UIcommonFunc.ScaleY(75));
		
		// This textureless button covers the whole 320 by 480 grid, so any tap lands on it while
		// it is active.
		But_MissonInfoTapToContinue = new CALVILIO_Button(_MissionInfo_TapToInto,0,0,CALVILIO_UIcommonFunc.ScaleX(320),CALVILIO_UIcommonFunc.ScaleY(480));
		But_MissonInfoTapToContinue.setListener(this);
		
		bShowMissionTapToContinue = false;
		
		
		pCALVILIO_Sprites_MissionInfoTap = new CALVILIO_Sprites (pCalvilio_Textures.GetTexture(CALVILIO_Constants._HandTap),4, 1,1,4,new Rect(CALVILIO_UIcommonFunc.ScaleX(200),CALVILIO_UIcommonFunc.ScaleY(290),CALVILIO_UIcommonFunc.ScaleX(80),CALVILIO_UIcommonFunc.ScaleY(80)));


		// These hand-tap sprites take their positions from the Chase and Missions buttons'
		// original rectangles. Both buttons are built earlier in this method.
		pCALVILIO_Sprites_Chase_NewTap = new CALVILIO_Sprites (pCalvilio_Textures.GetTexture(CALVILIO_Constants._HandTap),4, 1,1,4,
		                                             new Rect(But_HS_Chase.getOriginalDimension().x + CALVILIO_UIcommonFunc.ScaleX(30),
		                                                      But_HS_Chase.getOriginalDimension().y + CALVILIO_UIcommonFunc.ScaleY(2),
		                                                      CALVILIO_UIcommonFunc.ScaleX(80),CALVILIO_UIcommonFunc.ScaleY(80)));
		pCALVILIO_Sprites_Mission_NewTap = new CALVILIO_Sprites (pCalvilio_Textures.GetTexture(CALVILIO_Constants._HandTap),4, 1,1,4,
		                                               new Rect(But_HS_Missions.getOriginalDimension().x + CALVILIO_UIcommonFunc.ScaleX(20),
		                                                        But_HS_Missions.getOriginalDimension().y - CALVILIO_UIcommonFunc.ScaleY(18),
		                                                        CALVILIO_UIcommonFunc.ScaleX(80),CALVILIO_UIcommonFunc.ScaleY(80)));
		
		// The share panel spans 20..300 across and 120..340 down. Its five 40-sized icons sit at
		// (140,210) for Facebook, (60,170) and (220,170) for the top pair, and (60,260) and
		// (220,260) for mail and SMS.
		rect_AllShareBg = new Rect(CALVILIO_UIcommonFunc.ScaleX(20), CALVILIO_UIcommonFunc.ScaleY(120), CALVILIO_UIcommonFunc.ScaleX(280), CALVILIO_UIcommonFunc.ScaleY(220));

		btn_fbLog = new CALVILIO_Button(new Rect (rect_AllShareBg.x+CALVILIO_UIcommonFunc.ScaleX(120),rect_AllShareBg.y+CALVILIO_UIcommonFunc.ScaleY(90),CALVILIO_UIcommonFunc.ScaleX(40),CALVILIO_UIcommonFunc.ScaleX(40)),
			                                 pCalvilio_Textures.GetTexture(CALVILIO_Constants._FbIcon),_facebookLogin,0,true, 0,Vector2.zero,0,5,0,5,2);
		btn_fbLog.setListener(this);
		// setSameRatioBasedOnHeight is called right after each share icon is built and given its
		// listener.
		btn_fbLog.setSameRatioBasedOnHeight();

		btn_Whatsapp = new CALVILIO_Button(new Rect (rect_AllShareBg.x+CALVILIO_UIcommonFunc.ScaleX(40),rect_AllShareBg.y+CALVILIO_UIcommonFunc.ScaleY(50),CALVILIO_UIcommonFunc.ScaleX(40),CALVILIO_UIcommonFunc.ScaleX(40)),
		                                 pCalvilio_Textures.GetTexture(CALVILIO_Constants._Whatsapp),_Whatsapp,0,true, 0, Vector2.zero, 0, 5, 0, 5, 2);
		btn_Whatsapp.setListener (this);
		btn_Whatsapp.setSameRatioBasedOnHeight();

		btn_Twitter = new CALVILIO_Button(new Rect (rect_AllShareBg.x+CALVILIO_UIcommonFunc.ScaleX(200),rect_AllShareBg.y+CALVILIO_UIcommonFunc.ScaleY(50),CALVILIO_UIcommonFunc.ScaleX(40),CALVILIO_UIcommonFunc.ScaleX(40)),
			                                 pCalvilio_Textures.GetTexture(CALVILIO_Constants._Twitter),_Twitter,0,true, 0, Vector2.zero, 0, 5, 0, 5, 2);
		btn_Twitter.setListener (this);
		btn_Twitter.setSameRatioBasedOnHeight();

		btn_MailShare = new CALVILIO_Button(new Rect (rect_AllShareBg.x+CALVILIO_UIcommonFunc.ScaleX(40),rect_AllShareBg.y+CALVILIO_UIcommonFunc.ScaleY(140),CALVILIO_UIcommonFunc.ScaleX(40),CALVILIO_UIcommonFunc.ScaleX(40)),
			                                pCalvilio_Textures.GetTexture(CALVILIO_Constants._EmailShare),_MailShare,0,true, 0, Vector2.zero, 0, 5, 0, 5, 2);
		btn_MailShare.setListener (this);
		btn_MailShare.setSameRatioBasedOnHeight();

		btn_SMSShare = new CALVILIO_Button(new Rect (rect_AllShareBg.x+CALVILIO_UIcommonFunc.ScaleX(200),rect_AllShareBg.y+CALVILIO_UIcommonFunc.ScaleY(140),CALVILIO_UIcommonFunc.ScaleX(40),CALVILIO_UIcommonFunc.ScaleX(40)),
			                                 pCalvilio_Textures.GetTexture(CALVILIO_Constants._Message),_SMSShare,0,true, 0,Vector2.zero,0,5,0,5,2);
		btn_SMSShare.setListener (this);
		btn_SMSShare.setSameRatioBasedOnHeight();
		
		// The level-up play button is another full-grid textureless area. Its value comes from
		// CALVILIO_Constants._MC_Level_Up_Play.
		But_Levelupscreen_Play = new CALVILIO_Button(CALVILIO_Constants._MC_Level_Up_Play,CALVILIO_UIcommonFunc.ScaleX(0),CALVILIO_UIcommonFunc.ScaleY(0),CALVILIO_UIcommonFunc.ScaleX(320),CALVILIO_UIcommonFunc.ScaleY(480));
		But_Levelupscreen_Play.setListener(this);


		// Connect (225..273) and Invite (240..288) share x 88 and size 140 by 48, so their areas
		// overlap. The FB leaderboard invite button at y 260 reuses _Invite.
		But_MailBox_FBConnect = new CALVILIO_Button (new Rect (CALVILIO_UIcommonFunc.ScaleX(88),CALVILIO_UIcommonFunc.ScaleY(225),CALVILIO_UIcommonFunc.ScaleX(140),CALVILIO_UIcommonFunc.ScaleY(48)),
		                                        pCalvilio_Textures.GetTexture(CALVILIO_Constants._SettingsBar),_Connect,0,true, 0,Vector2.zero,0,5,0,5,2);
		But_MailBox_FBConnect.setListener (this);
		
		But_MailBox_FBInvite = new CALVILIO_Button (new Rect (CALVILIO_UIcommonFunc.ScaleX(88),CALVILIO_UIcommonFunc.ScaleY(240),CALVILIO_UIcommonFunc.ScaleX(140),CALVILIO_UIcommonFunc.ScaleY(48)),
		                                       pCalvilio_Textures.GetTexture(CALVILIO_Constants._SettingsBar),_Invite,0,true, 0,Vector2.zero,0,5,0,5,2);
		But_MailBox_FBInvite.setListener (this);
		
		// The mailbox window spans 32..288 across and 50..370 down. Mail, send-life and ask-life
		// each place an accept button at x 45 and a check-all button at x 195, at y 340.
		rect_MailBoxWin = new Rect (CALVILIO_UIcommonFunc.ScaleX(32),CALVILIO_UIcommonFunc.ScaleY(50),CALVILIO_UIcommonFunc.ScaleX(256),CALVILIO_UIcommonFunc.ScaleY(320));
		
		But_Mail_Accept = new CALVILIO_Button (new Rect (CALVILIO_UIcommonFunc.ScaleX(45),CALVILIO_UIcommonFunc.ScaleY(340),CALVILIO_UIcommonFunc.ScaleX(80),CALVILIO_UIcommonFunc.ScaleY(40)),
		                                  pCalvilio_Textures.GetTexture(CALVILIO_Constants._AcceptYellow),124,0,true, 0,Vector2.zero,0,5,0,5,2);
		But_Mail_Accept.setListener (this);
		
		But_Mail_CheckAll = new CALVILIO_Button (new Rect (CALVILIO_UIcommonFunc.ScaleX(195),CALVILIO_UIcommonFunc.ScaleY(340),CALVILIO_UIcommonFunc.ScaleX(80),CALVILIO_UIcommonFunc.ScaleY(40)),
		                                    pCalvilio_Textures.GetTexture(CALVILIO_Constants._AcceptYellow),125,0,true, 0,Vector2.zero,0,5,0,5,2);
		But_Mail_CheckAll.setListener (this);
		
		rect_MailBoxName = new Rect (CALVILIO_UIcommonFunc.ScaleX(80),CALVILIO_UIcommonFunc.ScaleY(58),CALVILIO_UIcommonFunc.ScaleX(150),CALVILIO_UIcommonFunc.ScaleY(30));
		
		But_AllShare_Close = new CALVILIO_Button (new Rect (rect_AllShareBg.x+rect_AllShareBg.width-CALVILIO_UIcommonFunc.ScaleX(38),rect_AllShareBg.y+CALVILIO_UIcommonFunc.ScaleY(1.8f),CALVILIO_UIcommonFunc.ScaleX(30),CALVILIO_UIcommonFunc.ScaleY(30)),
		                                     pCalvilio_Textures.GetTexture(CALVILIO_Constants._CloseRect),127,0,true, 0, Vector2.zero, 0, 5, 0, 5, 2);
		But_AllShare_Close.setListener (this);
		
		But_MailBox_Close = new CALVILIO_Button (new Rect (rect_MailBoxWin.x+rect_MailBoxWin.width-CALVILIO_UIcommonFunc.ScaleX(35),rect_MailBoxWin.y+CALVILIO_UIcommonFunc.ScaleY(3),
		                                              CALVILIO_UIcommonFunc.ScaleX(32),CALVILIO_UIcommonFunc.ScaleX(32)),
		                                    pCalvilio_Textures.GetTexture(CALVILIO_Constants._CloseRect),126,0,true, 0,Vector2.zero,0,5,0,5,2);
		But_MailBox_Close.setListener (this);
		
		But_SendLife_Accept = new CALVILIO_Button (new Rect (CALVILIO_UIcommonFunc.ScaleX(45),CALVILIO_UIcommonFunc.ScaleY(340),CALVILIO_UIcommonFunc.ScaleX(80),CALVILIO_UIcommonFunc.ScaleY(40)),
		                                      pCalvilio_Textures.GetTexture(CALVILIO_Constants._AcceptYellow),_SendLifeAccept,0,true, 0,Vector2.zero,0,5,0,5,2);
		But_SendLife_Accept.setListener (this);
		
		But_SendLife_CheckAll = new CALVILIO_Button (new Rect (CALVILIO_UIcommonFunc.ScaleX(195),CALVILIO_UIcommonFunc.ScaleY(340),CALVILIO_UIcommonFunc.ScaleX(80),CALVILIO_UIcommonFunc.ScaleY(40)),
		                                        pCalvilio_Textures.GetTexture(CALVILIO_Constants._AcceptYellow),_SendLifeCheck,0,true, 0,Vector2.zero,0,5,0,5,2);
		But_SendLife_CheckAll.setListener (this);
		
		But_AskLife_Accept = new CALVILIO_Button (new Rect (CALVILIO_UIcommonFunc.ScaleX(45),CALVILIO_UIcommonFunc.ScaleY(340),CALVILIO_UIcommonFunc.ScaleX(80),CALVILIO_UIcommonFunc.ScaleY(40)),
		                                     pCalvilio_Textures.GetTexture(CALVILIO_Constants._AcceptYellow),130,0,true, 0,Vector2.zero,0,5,0,5,2);
		But_AskLife_Accept.setListener (this);
		
		But_AskLife_CheckAll = new CALVILIO_Button (new Rect (CALVILIO_UIcommonFunc.ScaleX(195),CALVILIO_UIcommonFunc.ScaleY(340),CALVILIO_UIcommonFunc.ScaleX(80),CALVILIO_UIcommonFunc.ScaleY(40)),
		                                       pCalvilio_Textures.GetTexture(CALVILIO_Constants._AcceptYellow),131,0,true, 0,Vector2.zero,0,5,0,5,2);
		But_AskLife_CheckAll.setListener (this);
		
		btnFBLeaderBoardInvite = new CALVILIO_Button (new Rect (CALVILIO_UIcommonFunc.ScaleX(88),CALVILIO_UIcommonFunc.ScaleY(260),CALVILIO_UIcommonFunc.ScaleX(140),CALVILIO_UIcommonFunc.ScaleY(48)),
		                                         pCalvilio_Textures.GetTexture(CALVILIO_Constants._SettingsBar),_Invite,0,true, 0,Vector2.zero,0,5,0,5,2);
		btnFBLeaderBoardInvite.setListener(this);
		
		
		// The mail scroll area starts at 50+30+8.5 = 88.5 and is 242 tall. Its rows are 220 by 50
		// with 0.6 between them.
		pScroller_MailBoxScroll = new CALVILIO_Scroller (Screen.height*0.25f,Vector2.one*CALVILIO_Constants.CALVILIO_Scroller_Timer,CALVILIO_Constants.SCROLL_TYPE_VERTICAL);
		pScroller_MailBoxScroll.setListener (this);
		
		MailBoxScroll_BarWid = CALVILIO_UIcommonFunc.ScaleX(220);
		MailBoxScroll_BarHeight = CALVILIO_UIcommonFunc.ScaleY(50);
		MailBoxScroll_BarGap = CALVILIO_UIcommonFunc.ScaleY (0.6f);
		MailBoxScroll_BarStrtPosX = CALVILIO_UIcommonFunc.ScaleX(17);
		MailBoxScroll_BarStrtPosY = CALVILIO_UIcommonFunc.ScaleY(10);

		// All three list scrollers start at CurPos (10,10,0).
		MailBoxScroll_CurPos = new Vector3 (10,10,0);
		
		ScrollViewRect_MailBoxScroll = new Rect (rect_MailBoxWin.x,rect_MailBoxWin.y+rect_MailBoxName.height+CALVILIO_UIcommonFunc.ScaleY(8.5f),rect_MailBoxWin.width,CALVILIO_UIcommonFunc.ScaleY(242));
		rect_MailBoxNamePos = new Rect(CALVILIO_UIcommonFunc.ScaleX(40),CALVILIO_UIcommonFunc.ScaleY(10),CALVILIO_UIcommonFunc.ScaleX(150),CALVILIO_UIcommonFunc.ScaleY(10));

		fontSz_fbName = (int)CALVILIO_UIcommonFunc.ScaleX (16);
		
		
		
		pScroller_SendLifeScroll = new CALVILIO_Scroller (Screen.height*0.25f,Vector2.one*CALVILIO_Constants.CALVILIO_Scroller_Timer,CALVILIO_Constants.SCROLL_TYPE_VERTICAL);
		pScroller_SendLifeScroll.setListener (this);
		
		SendLifeScroll_BarWid = CALVILIO_UIcommonFunc.ScaleX(220);
		SendLifeScroll_BarHeight = CALVILIO_UIcommonFunc.ScaleY(50);
		SendLifeScroll_BarGap = CALVILIO_UIcommonFunc.ScaleY (0.6f);
		SendLifeScroll_BarStrtPosX = CALVILIO_UIcommonFunc.ScaleX(20);
		SendLifeScroll_BarStrtPosY = CALVILIO_UIcommonFunc.ScaleY(10);		
		SendLifeScroll_CurPos = new Vector3 (10,10,0);
		
		// Send-life and ask-life take copies of the mail scroll rectangle, since Rect is a struct.
		// Changing one of the three later does not change the others.
		ScrollViewRect_SendLifeScroll = ScrollViewRect_MailBoxScroll;
		rect_SendLifeNamePos = new Rect(CALVILIO_UIcommonFunc.ScaleX(40),CALVILIO_UIcommonFunc.ScaleY(10),CALVILIO_UIcommonFunc.ScaleX(150),CALVILIO_UIcommonFunc.ScaleY(30));
		
		pScroller_AskLifeScroll = new CALVILIO_Scroller (Screen.height*0.25f,Vector2.one*CALVILIO_Constants.CALVILIO_Scroller_Timer,CALVILIO_Constants.SCROLL_TYPE_VERTICAL);
		pScroller_AskLifeScroll.setListener (this);
		
		AskLifeScroll_BarWid = CALVILIO_UIcommonFunc.ScaleX(220);
		AskLifeScroll_BarHeight = CALVILIO_UIcommonFunc.ScaleY(50);
		AskLifeScroll_BarGap = CALVILIO_UIcommonFunc.ScaleY (0.6f);
		AskLifeScroll_BarStrtPosX = CALVILIO_UIcommonFunc.ScaleX(17);
		AskLifeScroll_BarStrtPosY = CALVILIO_UIcommonFunc.ScaleY(10);
		AskLifeScroll_CurPos = new Vector3 (10,10,0);
		
		ScrollViewRect_AskLifeScroll = ScrollViewRect_MailBoxScroll;
		rect_AskLifeNamePos = new Rect(CALVILIO_UIcommonFunc.ScaleX(40),CALVILIO_UIcommonFunc.ScaleY(10),CALVILIO_UIcommonFunc.ScaleX(150),CALVILIO_UIcommonFunc.ScaleY(30));
		
		pMapObj = new MapAPI ();
		pSocialShare = new calvilioSocialShare ();
		// The Facebook helper receives a database file name and fbAppActivatedSucess as its
		// callback. It is created before the delegate that later reads pFacebook.GetFriendsInfo.
		pFacebook = new lib_FaceBook ( "StreetChaser1.db" ,fbAppActivatedSucess);
	
		// Profile pictures are requested at size 100.
		pFacebook.setProfilePicSize (100);
		pLeaderBoard = new CALVILIO_LeaderboardAchievements(); 	
		bIsShowGPluseLoginAlert = pLeaderBoard.isGpluseSigninChecking ();
		rectGpluseSigninalert = new Rect (CALVILIO_UIcommonFunc.ScaleX(20),CALVILIO_UIcommonFunc.ScaleY(LEADERBOARD_UPDATE_INTERVAL),CALVILIO_UIcommonFunc.ScaleX(280),
										  CALVILIO_UIcommonFunc.ScaleY(120));

		// This overload takes the texture first, then ButYes, then the area. It sits at 20+98 =
		// 118 across and 82 below the alert's top.
		btnGpluseSignin = new CALVILIO_Button (pCalvilio_Textures.GetTexture(CALVILIO_Constants._gpluse_Signin_Btn),ButYes,
				                          rectGpluseSigninalert.x+CALVILIO_UIcommonFunc.ScaleX(98),
		                                  rectGpluseSigninalert.y+CALVILIO_UIcommonFunc.ScaleY(82),CALVILIO_UIcommonFunc.ScaleX(90),CALVILIO_UIcommonFunc.ScaleY(30));
		btnGpluseSignin.setListener (this);

		btnGplusealertClose = new CALVILIO_Button (new Rect (rectGpluseSigninalert.x+CALVILIO_UIcommonFunc.ScaleX(248),rectGpluseSigninalert.y+CALVILIO_UIcommonFunc.ScaleY(2),CALVILIO_UIcommonFunc.ScaleX(25),CALVILIO_UIcommonFunc.ScaleY(25)),
 											  pCalvilio_Textures.GetTexture(CALVILIO_Constants._CloseRect),CALVILIO_Constants._PauseBarNo,0,true, 0, Vector2.zero, 0, 0, 0, 0, 0);
		btnGplusealertClose.setListener (this);

		// bIsShowGPluseLoginAlert is reset here after the isGpluseSigninChecking result was stored
		// in it. The startup checks below therefore always see false.
		bIsShowGPluseLoginAlert = false;
		bInappAlert = false;
		nAlertWin = 0;

		// First open (flag 0): a Google sign-in is tried if online, the flag becomes 1, and GDPR
		// may be queued. Later opens (flag 1): GDPR is queued when it was never answered and pAds
		// allows it; otherwise an in-app alert is picked and logged.
		if(CanShowStartUpAlerts())
		{
			// The flag is set to 1 whether or not the device is online. Sign-in on start is
			// therefore tried only during this first pass.
			if( CALVILIO_Preference.getInstance ()._Get<int> (CALVILIO_Constants.playerPref_GSignInOnGameFirstOpen, 0) == 0)
			{
				if( pHero.isConnectedInternet())
				{
					pLeaderBoard.LeaderAchivLoginOnStart();
				}
				CALVILIO_Preference.getInstance ()._Set<int> (CALVILIO_Constants.playerPref_GSignInOnGameFirstOpen, 1);
				
				if(CALVILIO_Preference.getInstance ()._Get<int> (CALVILIO_Constants.GDPR_String, 0) == 0)
				{
					// php_canShowGDPR above 0 is the only condition that enables GDPR. In this
					// first-open path, no in-app alert is chosen when it is 0.
					if(pAds.php_canShowGDPR > 0)
					{
						bCanShowGDPR = true;
					}
				}
			}
			else if(!bIsShowGPluseLoginAlert && CALVILIO_Preference.getInstance ()._Get<int> (CALVILIO_Constants.playerPref_GSignInOnGameFirstOpen, 0) == 1)
			{
				// The flag is known to be false here, so this branch depends only on the
				// preference being 1.
				if(CALVILIO_Preference.getInstance ()._Get<int> (CALVILIO_Constants.GDPR_String, 0) == 0)
				{
					if(pAds.php_canShowGDPR > 0)
					{
						bCanShowGDPR = true;
					}
					else
					{
						bInappAlert = true;
						nAlertWin = Select_startupAlertWinType ();
						// The name is picked by position in the array Enum.GetNames returns. The
						// array is ordered by value, so position matches value only when the
						// values run 0, 1, 2 with no gaps. An nAlertWin outside the array throws.
						pHero.post_Analytics_Popup (Enum.GetNames (typeof(StartupAlertWin)).GetValue (nAlertWin).ToString ());
					}
				}
				else
				{
					bInappAlert = true;
					nAlertWin = Select_startupAlertWinType ();
					pHero.post_Analytics_Popup (Enum.GetNames (typeof(StartupAlertWin)).GetValue (nAlertWin).ToString ());
				}
			} 
		}

		
		// The in-app alert window spans 10..310 across and 105..325 down. Its buttons come in rows
		// of three.
		rect_Inappalert_Win = new Rect(CALVILIO_UIcommonFunc.ScaleX(10), CALVILIO_UIcommonFunc.ScaleY(105),
									   CALVILIO_UIcommonFunc.ScaleX(300),CALVILIO_UIcommonFunc.ScaleY(220));

		// Close is 30 wide, 7 in from the right edge (273). Its y offset of 4 is taken from
		// ScaleX.
		But_Inapp__Alert_Close = new CALVILIO_Button(new Rect(rect_Inappalert_Win.x+rect_Inappalert_Win.width - CALVILIO_UIcommonFunc.ScaleX(30) - CALVILIO_UIcommonFunc.ScaleX(7),
														 rect_Inappalert_Win.y+CALVILIO_UIcommonFunc.ScaleX( 4 ),
														 CALVILIO_UIcommonFunc.ScaleX(30),CALVILIO_UIcommonFunc.ScaleY(26)),
												pCalvilio_Textures.GetTexture(CALVILIO_Constants._CloseRect),136,0,false,0, Vector2.zero,0,5,0,5,2);
		But_Inapp__Alert_Close.setListener(this);


		// Store is centred at 105..215. It starts 25 above the window's bottom, at 300, and is 36
		// tall, so it extends past the window's bottom edge.
		But_Inapp__Alert_Store = new CALVILIO_Button(new Rect(rect_Inappalert_Win.x+rect_Inappalert_Win.width/2 - CALVILIO_UIcommonFunc.ScaleX(55),
														 rect_Inappalert_Win.y+rect_Inappalert_Win.height - CALVILIO_UIcommonFunc.ScaleY(25),
														 CALVILIO_UIcommonFunc.ScaleX(110), CALVILIO_UIcommonFunc.ScaleY(36)),
											    pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_Blue),_StorePopup,0,false,0, Vector2.zero,0,5,0,5,2);
		But_Inapp__Alert_Store.setListener(this);


		// FB connect and ask-friends share x 90 and pass -1 where the purchase buttons pass a
		// Type_ constant. They sit at 325-95 = 230 and 325-50 = 275.
		But_Inapp_fbconnect = new CALVILIO_Button(new Rect(rect_Inappalert_Win.x+rect_Inappalert_Win.width/2 - CALVILIO_UIcommonFunc.ScaleX(70), 
													  rect_Inappalert_Win.y+rect_Inappalert_Win.height-CALVILIO_UIcommonFunc.ScaleY(95),
													  CALVILIO_UIcommonFunc.ScaleX(140), CALVILIO_UIcommonFunc.ScaleY(48)),
	                                                        pCalvilio_Textures.GetTexture(CALVILIO_Constants._SettingsBar),137,-1,false,0, Vector2.zero,0,5,0,5,2);
		But_Inapp_fbconnect.setListener(this);
		
		But_Inapp_fAskFriends = new CALVILIO_Button(new Rect(rect_Inappalert_Win.x+rect_Inappalert_Win.width/2 - CALVILIO_UIcommonFunc.ScaleX(70), 
													  rect_Inappalert_Win.y+rect_Inappalert_Win.height-CALVILIO_UIcommonFunc.ScaleY(50),
													  CALVILIO_UIcommonFunc.ScaleX(80), CALVILIO_UIcommonFunc.ScaleY(43)),
		                                      pCalvilio_Textures.GetTexture(CALVILIO_Constants._NoMoreLives_AskFriends),_AskFriend,-1,false,0, Vector2.zero,0,5,0,5,2);
		But_Inapp_fAskFriends.setListener(this);

		// Each row centres its middle button at 160-40 = 120, 78 wide. The left button is at
		// 120-78-10 = 32 and the right at 208. Life, key and coin rows sit at y 235, combo at 247.
		// All nine use _selectBut and differ only in their CALVILIO_Constants.Type_ value.
		But_Inapp_Alert_Life2 = new CALVILIO_Button(new Rect(rect_Inappalert_Win.x+rect_Inappalert_Win.width/2- CALVILIO_UIcommonFunc.ScaleX(40),
														rect_Inappalert_Win.y+rect_Inappalert_Win.height - CALVILIO_UIcommonFunc.ScaleY(90),
														CALVILIO_UIcommonFunc.ScaleX(78),CALVILIO_UIcommonFunc.ScaleY(28)),
		                                       pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_select),_selectBut,CALVILIO_Constants.Type_PurchaseHeart, false , 0, 
		                                       Vector2.zero, 0,5,0,5,2);
		But_Inapp_Alert_Life2.setListener(this);

		But_Inapp_Alert_Life1 = new CALVILIO_Button(new Rect(But_Inapp_Alert_Life2.getX() - But_Inapp_Alert_Life2.getWidth() - CALVILIO_UIcommonFunc.ScaleX(10),
														But_Inapp_Alert_Life2.getY(),
														But_Inapp_Alert_Life2.getWidth() , But_Inapp_Alert_Life2.getHeight()),
		                                       pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_select),_selectBut,CALVILIO_Constants.Type_PurchaseLife, false , 0, Vector2.zero, 0,5,0,5,2);
		But_Inapp_Alert_Life1.setListener(this);

		But_Inapp_Alert_Life3 = new CALVILIO_Button(new Rect(But_Inapp_Alert_Life2.getX() + But_Inapp_Alert_Life2.getWidth() +  CALVILIO_UIcommonFunc.ScaleX(10) ,
														But_Inapp_Alert_Life2.getY(),
														But_Inapp_Alert_Life2.getWidth() , But_Inapp_Alert_Life2.getHeight()),
		                                       pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_select),_selectBut,CALVILIO_Constants.Type_PurchaseLifeFhull, false , 0, Vector2.zero, 0,5,0,5,2);
		But_Inapp_Alert_Life3.setListener(this);


		But_Inapp_Alert_Key2 = new CALVILIO_Button(new Rect(rect_Inappalert_Win.x+rect_Inappalert_Win.width/2- CALVILIO_UIcommonFunc.ScaleX(40),
													   rect_Inappalert_Win.y+rect_Inappalert_Win.height - CALVILIO_UIcommonFunc.ScaleY(90),
													   CALVILIO_UIcommonFunc.ScaleX(78),CALVILIO_UIcommonFunc.ScaleY(28)),
		                                      pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_select),_selectBut,CALVILIO_Constants.Type_PurchaseKey, false , 0,Vector2.zero, 0,5,0,5,3);
		But_Inapp_Alert_Key2.setListener(this);



		But_Inapp_Alert_Key1 = new CALVILIO_Button(new Rect(But_Inapp_Alert_Key2.getX() - But_Inapp_Alert_Key2.getWidth() - CALVILIO_UIcommonFunc.ScaleX(10),
													   But_Inapp_Alert_Key2.getY(),
													   But_Inapp_Alert_Key2.getWidth() , But_Inapp_Alert_Key2.getHeight()),
		                                      pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_select),_selectBut,CALVILIO_Constants.Type_KeyCatwork, false , 0, Vector2.zero, 0,5,0,5,2);
		But_Inapp_Alert_Key1.setListener(this);


		But_Inapp_Alert_Key3 = new CALVILIO_Button(new Rect(But_Inapp_Alert_Key2.getX() + But_Inapp_Alert_Key2.getWidth() +  CALVILIO_UIcommonFunc.ScaleX(10) ,
													   But_Inapp_Alert_Key2.getY(),
													   But_Inapp_Alert_Key2.getWidth() , But_Inapp_Alert_Key2.getHeight()),
		                                      pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_select),_selectBut,CALVILIO_Constants.Type_PurchaseKeyFhull, false , 0, Vector2.zero, 0,5,0,5,2);
		But_Inapp_Alert_Key3.setListener(this);


		But_Inapp_Alert_Coin2 = new CALVILIO_Button(new Rect(rect_Inappalert_Win.x+rect_Inappalert_Win.width/2- CALVILIO_UIcommonFunc.ScaleX(40),
														rect_Inappalert_Win.y+rect_Inappalert_Win.height - CALVILIO_UIcommonFunc.ScaleY(90),
														CALVILIO_UIcommonFunc.ScaleX(78),CALVILIO_UIcommonFunc.ScaleY(28)),
		                                       pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_select),_selectBut,CALVILIO_Constants.Type_Purchase_Coin1, false , 0,Vector2.zero, 0,5,0,5,3);
		But_Inapp_Alert_Coin2.setListener(this);



		But_Inapp_Alert_Coin1 = new CALVILIO_Button(new Rect(But_Inapp_Alert_Coin2.getX() - But_Inapp_Alert_Coin2.getWidth() - CALVILIO_UIcommonFunc.ScaleX(10),
														But_Inapp_Alert_Coin2.getY(),
														But_Inapp_Alert_Coin2.getWidth() , But_Inapp_Alert_Coin2.getHeight()),
		                                       pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_select),_selectBut,CALVILIO_Constants.Type_Purchase_CoinGlass, false , 0, Vector2.zero, 0,5,0,5,2);
		But_Inapp_Alert_Coin1.setListener(this);


		But_Inapp_Alert_Coin3 = new CALVILIO_Button(new Rect(But_Inapp_Alert_Coin2.getX() + But_Inapp_Alert_Coin2.getWidth() +  CALVILIO_UIcommonFunc.ScaleX(10) ,
														But_Inapp_Alert_Coin2.getY(),
														But_Inapp_Alert_Coin2.getWidth() , But_Inapp_Alert_Coin2.getHeight()),
		                                       pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_select),_selectBut,CALVILIO_Constants.Type_Purchase_CoinBox, false , 0, Vector2.zero, 0,5,0,5,2);
		But_Inapp_Alert_Coin3.setListener(this);


		But_Inapp_Alert_Combo2 = new CALVILIO_Button(new Rect(rect_Inappalert_Win.x+rect_Inappalert_Win.width/2- CALVILIO_UIcommonFunc.ScaleX(40),
														 rect_Inappalert_Win.y+rect_Inappalert_Win.height - CALVILIO_UIcommonFunc.ScaleY(78),
														 CALVILIO_UIcommonFunc.ScaleX(78),CALVILIO_UIcommonFunc.ScaleY(28)),
		                                        pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_select),_selectBut,CALVILIO_Constants.Type_Purchase_AndAgain, false , 0,Vector2.zero, 0,5,0,5,3);
		But_Inapp_Alert_Combo2.setListener(this);

		But_Inapp_Alert_Combo1 = new CALVILIO_Button(new Rect(But_Inapp_Alert_Combo2.getX() - But_Inapp_Alert_Combo2.getWidth() - CALVILIO_UIcommonFunc.ScaleX(10),
														 But_Inapp_Alert_Combo2.getY(),
														 But_Inapp_Alert_Combo2.getWidth() , But_Inapp_Alert_Combo2.getHeight()),
		                                        pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_select),_selectBut,CALVILIO_Constants.Type_Purchase_AlteAlte2x, false , 0, Vector2.zero, 0,5,0,5,2);
		But_Inapp_Alert_Combo1.setListener(this);


		
		But_Inapp_Alert_Combo3 = new CALVILIO_Button(new Rect(But_Inapp_Alert_Combo2.getX() + But_Inapp_Alert_Combo2.getWidth() +  CALVILIO_UIcommonFunc.ScaleX(10) ,
														 But_Inapp_Alert_Combo2.getY(),
														 But_Inapp_Alert_Combo2.getWidth() , But_Inapp_Alert_Combo2.getHeight()),
		                                        pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_select),_selectBut,CALVILIO_Constants.Type_Purchase_MvpCombo, false , 0, Vector2.zero, 0,5,0,5,2);
		But_Inapp_Alert_Combo3.setListener(this);

		// fGcCollectStrtTime records the current Time.time as its starting point.
		fGcCollectStrtTime = Time.time;
		// A stored interval wins. It is copied into both the field and the static
		// CALVILIO_Constants.REWARD_VIDEO_TOTAL_TIME. Otherwise the constant is used and written
		// back as an int, so later runs take the first branch.
		if(CALVILIO_Preference.getInstance()._isKey_AlreadyPresent(CALVILIO_Constants.playerPref_rewardedTimeInterVal))
		{
			dRewardedVideoLastShowTimeIntervelMin = CALVILIO_Constants.REWARD_VIDEO_TOTAL_TIME = CALVILIO_Preference.getInstance ()._Get<int> (CALVILIO_Constants.playerPref_rewardedTimeInterVal, CALVILIO_Constants.REWARD_VIDEO_TOTAL_TIME);
		}
		else
		{
			dRewardedVideoLastShowTimeIntervelMin = CALVILIO_Constants.REWARD_VIDEO_TOTAL_TIME;
			CALVILIO_Preference.getInstance ()._Set<int> (CALVILIO_Constants.playerPref_rewardedTimeInterVal, (int)dRewardedVideoLastShowTimeIntervelMin);
		}
		
		// With no stored value, the key is created with 0, but dRewardedVideoLastShowIntervelSec
		// is not assigned here and keeps its earlier value.
		if(CALVILIO_Preference.getInstance()._isKey_AlreadyPresent(CALVILIO_Constants.playerPref_RewardedVideoLastShow))
		{
			dRewardedVideoLastShowIntervelSec = CALVILIO_Preference.getInstance()._Get<int> (CALVILIO_Constants.playerPref_RewardedVideoLastShow, 0);
		}
		else
		{
			CALVILIO_Preference.getInstance()._Set<int> (CALVILIO_Constants.playerPref_RewardedVideoLastShow, 0);
		}
		// A stored 0 forces the badge on. Any other value, or a missing key (default 1), leaves
		// the decision to canEnable_NewBadge_in_MoreGames_HomeScreen.
		if(CALVILIO_Preference.getInstance ()._Get<int> (CALVILIO_Constants.playerPref_isNewBadgeMoreGamesHomeScreenShown, 1) == 0)
		{
			bNewBadgeInMoreGames = true;
		}
		else
		{
			bNewBadgeInMoreGames = canEnable_NewBadge_in_MoreGames_HomeScreen (); 
		}

		// The last-shown time is read as a float. When the key is missing, the current time is
		// both stored and used.
		if(CALVILIO_Preference.getInstance ()._isKey_AlreadyPresent(CALVILIO_Constants.playerPref_MoregamesLastShow))
		{
			dMoregamesLastShownIntervalTimeSec =CALVILIO_Preference.getInstance ()._Get<float> (CALVILIO_Constants.playerPref_MoregamesLastShow, currentTimeSecs());
		}
		else
		{
			CALVILIO_Preference.getInstance ()._Set<float> (CALVILIO_Constants.playerPref_MoregamesLastShow, currentTimeSecs());
			dMoregamesLastShownIntervalTimeSec = currentTimeSecs();
		}
		
		didClickMoreGames = CALVILIO_Preference.getInstance ()._Get<int> (CALVILIO_Constants.playerPref_didClickMoreGames, 0);

		// This is computed before the more-games web view is created.
		bMoreGameEnableInPurchaseWindow = canEnableMoreGamesButtonInPurchaseWindow();
		// The web view gets margins 25, 50, 25, 20. The close button's area is read from
		// getCloseBtnPos only after those margins have been set.
		pMoregame = new webView (pCalvilio_Textures,CALVILIO_Constants.MoregamesTitle);
		pMoregame.setWebViewMargins (25,50,25,20);
		Rect rectMoregameCloseBtnPos = pMoregame.getCloseBtnPos ();
		btn_MoregameClose = new CALVILIO_Button (_CloseBtn,rectMoregameCloseBtnPos.x,rectMoregameCloseBtnPos.y,rectMoregameCloseBtnPos.width,rectMoregameCloseBtnPos.height);
		btn_MoregameClose.setListener (this);

		// The About panel spans 10..310 across and 20..460 down. Its privacy button takes the
		// literal 150, the same value used by the GDPR privacy button.
		rectAboutBG = new Rect (CALVILIO_UIcommonFunc.ScaleX(10),CALVILIO_UIcommonFunc.ScaleY(20),CALVILIO_UIcommonFunc.ScaleX(300),CALVILIO_UIcommonFunc.ScaleY(440));
		
		btn_AboutClose = new CALVILIO_Button (pCalvilio_Textures.GetTexture (CALVILIO_Constants._CloseRect),116,CALVILIO_UIcommonFunc.ScaleX(265),CALVILIO_UIcommonFunc.ScaleY(25),
			                                  CALVILIO_UIcommonFunc.ScaleX(40),CALVILIO_UIcommonFunc.ScaleY(40));
		btn_AboutClose.setListener (this);

		btn_AboutPrivacy = new CALVILIO_Button (pCalvilio_Textures.GetTexture(CALVILIO_Constants._DC_ScrollBar),150,
		                                   CALVILIO_UIcommonFunc.ScaleX(100), CALVILIO_UIcommonFunc.ScaleY(420),CALVILIO_UIcommonFunc.ScaleX(120),CALVILIO_UIcommonFunc.ScaleY(40));
		btn_AboutPrivacy.setListener (this);

		pRateit = new CALVILIO_RateIt ();

		// Both values are stored in fields so other code can reach them through these references.
		pMissionLevelComplitedInfo = gameMissionsLeveUpItems;
		CallGetScoreFunction_Action = callGetScoreFunction;

		// The four mirrored textures are made once here from the tab textures and kept for later
		// use.
		Mirror_Chs_FB =  pCalvilio_Textures.Get_MirroredTexture ((Texture2D) pCalvilio_Textures.GetTexture (CALVILIO_Constants._Chs_FBLB_Tab));
		Mirror_Msn_FB =  pCalvilio_Textures.Get_MirroredTexture ((Texture2D) pCalvilio_Textures.GetTexture (CALVILIO_Constants._Msn_Fb_FriendsTab));
		Mirror_MC_FBtab = pCalvilio_Textures.Get_MirroredTexture ((Texture2D) pCalvilio_Textures.GetTexture (CALVILIO_Constants._MissionGameOverTab));
		Mirror_BustedTab = pCalvilio_Textures.Get_MirroredTexture ((Texture2D) pCalvilio_Textures.GetTexture (CALVILIO_Constants._EndlessRun_GameOver_BustedTab));

		
		bInviteReLogin = false;
		setSocialShareValues ();
		// The stored share time is read as a float and cast to long, which drops any fraction. A
		// missing key gives 0.
		feedShareTime = (long) CALVILIO_Preference.getInstance ()._Get<float> (CALVILIO_Constants.playerPref_feedLastShareTime,0);

		// The chained assignment sets both leaderboard timestamps to 0. No score fetch from the
		// internet is allowed yet.
		fLeaderBoard_Chase_LastUpdatedTime = fLeaderBoard_Mission_LastUpdatedTime = 0;
		bCanGetScoreFrmInternet = false; 
		

		// Capacity 4 only sets the initial storage. Each list starts empty and grows as needed.
		pCALVILIO_ScrollData_GameOver_Fb = new List<CALVILIO_ScrollData> (4);  	
		pCALVILIO_ScrollData_GameOver_Topchase = new List<CALVILIO_ScrollData> (4);
		pCALVILIO_ScrollData_MC_FbFriends = new List<CALVILIO_ScrollData> (4); 
		pCALVILIO_ScrollData_MC_FbGlobal = new List<CALVILIO_ScrollData> (4);	
		
		// The retry button is centred: ScaleX(160) - ScaleX(40) = 120 across, 80 wide, at y 140.
		But_GetScoreRetry = new CALVILIO_Button(new Rect (CALVILIO_UIcommonFunc.ScaleX(320/2) - CALVILIO_UIcommonFunc.ScaleX(40),CALVILIO_UIcommonFunc.ScaleY(140),CALVILIO_UIcommonFunc.ScaleX(80),
		                                                                                  CALVILIO_UIcommonFunc.ScaleY(30)),
		                                     pCalvilio_Textures.GetTexture(CALVILIO_Constants._Button_Blue),_Store_Retry,0,false, 0,Vector2.zero, 0,0.75f,0, 0, 0);
		But_GetScoreRetry.setListener (this);

		timeTorRefreshFBlistDict = currentTimeSecs();

		// The value is taken from pFacebook now. It needs the instance created earlier in this
		// method, and a later reassignment of pFacebook does not change what is stored here.
		pGetCompleted = getfrndListCompleted;
		pRefreshFBlistAction = pFacebook.GetFriendsInfo;


		// The skip button spans 190..260 across and 435..470 down. bSkipButNeeded starts true.
		But_MissionFailedSkip = new CALVILIO_Button(new Rect (CALVILIO_UIcommonFunc.ScaleX(190),CALVILIO_UIcommonFunc.ScaleY(435),CALVILIO_UIcommonFunc.ScaleX(70),
		                                                                                  CALVILIO_UIcommonFunc.ScaleY(35)),
		                                     pCalvilio_Textures.GetTexture(CALVILIO_Constants._skipLevel),_MissionFailedSkipBut,0,false, 0,Vector2.zero, 0,0.75f,0, 1, 5);
		But_MissionFailedSkip.setListener (this);
		bSkipButNeeded = true;

		bShowHomeScreenAd = false;
		bFirstMissionFbAlert = false;
		bForcePostScoreInFbFirstLogin = false;

		MenuPlusDimension = new Vector2 (CALVILIO_UIcommonFunc.ScaleX(12),CALVILIO_UIcommonFunc.ScaleY(12));

		// The update alert's height is LEADERBOARD_UPDATE_INTERVAL through ScaleY. Close sits 31
		// in from its right (269) and Update is centred at 125..195, 40 above its bottom.
		rect_GameUpdateAlert_BG = new Rect(CALVILIO_UIcommonFunc.ScaleX(20), CALVILIO_UIcommonFunc.ScaleY(150), CALVILIO_UIcommonFunc.ScaleX(280), CALVILIO_UIcommonFunc.ScaleY(LEADERBOARD_UPDATE_INTERVAL));
		
		But_GameUpdateAlert_Close = new CALVILIO_Button(new Rect (rect_GameUpdateAlert_BG.x+rect_GameUpdateAlert_BG.width-CALVILIO_UIcommonFunc.ScaleX(31),
		                                                     rect_GameUpdateAlert_BG.y+CALVILIO_UIcommonFunc.ScaleY(4),CALVILIO_UIcommonFunc.ScaleX(24),
		                                                     CALVILIO_UIcommonFunc.ScaleY(24)),
		                                           pCalvilio_Textures.GetTexture(CALVILIO_Constants._CloseRect),143,0,true, 0,Vector2.zero,0,5,0,5,2);
		But_GameUpdateAlert_Close.setListener (this);
		
		But_GameUpdateAlert_Update = new CALVILIO_Button(new Rect (rect_GameUpdateAlert_BG.x+rect_GameUpdateAlert_BG.width/2-CALVILIO_UIcommonFunc.ScaleX(35),
		                                                      rect_GameUpdateAlert_BG.y+rect_GameUpdateAlert_BG.height-CALVILIO_UIcommonFunc.ScaleY(40),
		                                                      CALVILIO_UIcommonFunc.ScaleX(70),CALVILIO_UIcommonFunc.ScaleY(25)),
		                                            pCalvilio_Textures.GetTexture(CALVILIO_Constants._BtnEnable_MC_LB),142,0,false,0, Vector2.zero,0,5,0,5,2);
		But_GameUpdateAlert_Update.setListener (this);
		
		
		pAnim_GameUpdateAlert = new CALVILIO_Animator ();

		// Needs an object named "Wheel" that has a CALVILIO_LuckyWheel component. Setup must run
		// before LuckyWheel_Setup.
		pLuckyWheel = GameObject.Find ("Wheel").GetComponent<CALVILIO_LuckyWheel> ();
		pLuckyWheel._InititalSetup ();
		LuckyWheel_Setup (false);

		// The lucky-wheel button (264..314 at y 130) starts one width past the right screen edge
		// and gets rotation speed 5.
		But_HS_LuckWheel = new CALVILIO_Button(new Rect (CALVILIO_UIcommonFunc.ScaleX(264),CALVILIO_UIcommonFunc.ScaleY(130),CALVILIO_UIcommonFunc.ScaleX(50),CALVILIO_UIcommonFunc.ScaleY(50)),
		                                  pCalvilio_Textures.GetTexture(CALVILIO_Constants._luckyWheel),144,0,true, 0,new Vector2(0.5f,0.5f),5,1,3,3,2);
		But_HS_LuckWheel.setListener (this);
		But_HS_LuckWheel.setAnimProperties (Screen.width + But_HS_LuckWheel.getWidth(), But_HS_LuckWheel.getX(), 0);
		But_HS_LuckWheel.setAnimRotSpeed (5);

		
		pAnim_NoSpin = new CALVILIO_Animator ();

		// The wheel screen's bottom strip runs 430..502, past the grid's 480 bottom. Its three
		// counters use the same x layout as the purchase window (40, 150, 260) at y 450.
		rect_Lw_bottom = new Rect (CALVILIO_UIcommonFunc.ScaleX(0),CALVILIO_UIcommonFunc.ScaleY(430),CALVILIO_UIcommonFunc.ScaleX(320),CALVILIO_UIcommonFunc.ScaleY(72));

		rect_Keycount_Lw = new Rect (CALVILIO_UIcommonFunc.ScaleX(150), rect_Lw_bottom.y+CALVILIO_UIcommonFunc.ScaleY(20), CALVILIO_UIcommonFunc.ScaleX(40), CALVILIO_UIcommonFunc.ScaleY(20));
		rect_Lifecount_Lw = new Rect (rect_Keycount_Lw.x - CALVILIO_UIcommonFunc.ScaleX(110), rect_Keycount_Lw.y, rect_Keycount_Lw.width, rect_Keycount_Lw.height);
		rect_Coincount_Lw = new Rect (rect_Keycount_Lw.x + CALVILIO_UIcommonFunc.ScaleX(110), rect_Keycount_Lw.y, rect_Keycount_Lw.width, rect_Keycount_Lw.height);

		// Home sits 55 above the strip (375). The spin button's rectangle is passed through
		// adj_drawrect with Home's current rectangle and 0. The spin button uses literal 88.
		But_LuckyWheel_Home = new CALVILIO_Button (new Rect (CALVILIO_UIcommonFunc.ScaleX(0),rect_Lw_bottom.y-CALVILIO_UIcommonFunc.ScaleY(55),CALVILIO_UIcommonFunc.ScaleX(50),CALVILIO_UIcommonFunc.ScaleX(50)),
		                                      pCalvilio_Textures.GetTexture(CALVILIO_Constants._luckyWheel_Home),145,0,false, 0,Vector2.zero,0,0.75f,1, 1, 5);
		But_LuckyWheel_Home.setListener (this);

		But_LuckyWheel_SpinCount = new CALVILIO_Button ((adj_drawrect (But_LuckyWheel_Home.getCurrentDimension (),new Rect (CALVILIO_UIcommonFunc.ScaleX(233),rect_Lw_bottom.y-CALVILIO_UIcommonFunc.ScaleY(47),
		                                                                                    CALVILIO_UIcommonFunc.ScaleX(72),CALVILIO_UIcommonFunc.ScaleY(30)),0)),
		                                           pCalvilio_Textures.GetTexture(CALVILIO_Constants._luckyWheel_SpinBtn),88,0,false, 0,Vector2.zero,0,0.75f,0, 1, 5);
		But_LuckyWheel_SpinCount.setListener (this);
		

		pCALVILIO_Sprites_LW_HandTap =new CALVILIO_Sprites (pCalvilio_Textures.GetTexture(CALVILIO_Constants._HandTap),4, 1,1,4,
		                                           new Rect(But_HS_LuckWheel.getX()-CALVILIO_UIcommonFunc.ScaleX(3),But_HS_LuckWheel.getY()+CALVILIO_UIcommonFunc.ScaleY(15),CALVILIO_UIcommonFunc.ScaleX(80),CALVILIO_UIcommonFunc.ScaleY(80)));

		// This button's area is a copy of rect_Gameover_Coins. Its hand-tap sprite sits 20 right
		// and 25 below that area's corner.
		But_CoinWatchVideo = new CALVILIO_Button(rect_Gameover_Coins,
		                                              pCalvilio_Textures.GetTexture(CALVILIO_Constants._GameOver_CoinCountVideo),CALVILIO_Constants.BUT_Wheel_CoinAdd,0,false, 0,Vector2.zero,0,0.75f,1, 1, 5);
		But_CoinWatchVideo.setListener (this);

		pCALVILIO_Sprites_CoinWatchVideo_HandTap = new CALVILIO_Sprites (pCalvilio_Textures.GetTexture(CALVILIO_Constants._HandTap),4, 1,1,4,
		                                                       new Rect(rect_Gameover_Coins.x+CALVILIO_UIcommonFunc.ScaleX(20),rect_Gameover_Coins.y+CALVILIO_UIcommonFunc.ScaleY(25),CALVILIO_UIcommonFunc.ScaleX(80),CALVILIO_UIcommonFunc.ScaleY(80)));

		fCoinWatchVideoPrevVal = 0;

		// The daily challenge button has the same 84 by 42 size as Chase but sits at x 26 instead
		// of 210, with angle 10 and Vector2(0,0).
		But_HS_DailyChallenge = new CALVILIO_Button (new Rect (CALVILIO_UIcommonFunc.ScaleX(26),CALVILIO_UIcommonFunc.ScaleY(340),CALVILIO_UIcommonFunc.ScaleX(84),CALVILIO_UIcommonFunc.ScaleY(42)),
		                                   pCalvilio_Textures.GetTexture(CALVILIO_Constants._DC_Btn),_downDiagonal,0,false,10, new Vector2(0,0),0,1,0,5,2);
		But_HS_DailyChallenge.setListener (this);

		But_DailyChallenge_Back = new CALVILIO_Button (new Rect (CALVILIO_UIcommonFunc.ScaleX(5),CALVILIO_UIcommonFunc.ScaleY(440),CALVILIO_UIcommonFunc.ScaleX(40),CALVILIO_UIcommonFunc.ScaleY(40)),
					                              pCalvilio_Textures.GetTexture(CALVILIO_Constants._Shop_Back),148,0,true, 0,Vector2.zero,0,5,0,5,2);
		But_DailyChallenge_Back.setListener (this);

		
		pScroller_DailyChallenge = new CALVILIO_Scroller (Screen.height*0.25f,Vector2.one*CALVILIO_Constants.CALVILIO_Scroller_Timer,CALVILIO_Constants.SCROLL_TYPE_VERTICAL);
		pScroller_DailyChallenge.setListener (this);
		
		// The daily challenge image rect spans 55..397. The scroll view starts 42 lower, at 97,
		// and is 293 tall.
		ScrollViewRectImg_DailyChallenge = new Rect (CALVILIO_UIcommonFunc.ScaleX(0),CALVILIO_UIcommonFunc.ScaleY(55),CALVILIO_UIcommonFunc.ScaleX(320),CALVILIO_UIcommonFunc.ScaleY(342));
		
		ScrollViewRect_DailyChallenge = new Rect (ScrollViewRectImg_DailyChallenge.x,ScrollViewRectImg_DailyChallenge.y+CALVILIO_UIcommonFunc.ScaleY(42),
		                                     ScrollViewRectImg_DailyChallenge.width,CALVILIO_UIcommonFunc.ScaleY(293));
		
		// Row metrics match the purchase window, except that CurPos.y is 8. The click rect again
		// takes its y (15) from the reward rect.
		DailyChallenge_BarWid = CALVILIO_UIcommonFunc.ScaleX(300);
		DailyChallenge_BarHeight = CALVILIO_UIcommonFunc.ScaleY(53);
		DailyChallenge_BarGap = CALVILIO_UIcommonFunc.ScaleY(4);
		DailyChallenge_BarStrtPosX = CALVILIO_UIcommonFunc.ScaleX(10);
		DailyChallenge_CurPos = new Vector3 (0,8,0);
		DailyChallenge_BarStrtPosY = CALVILIO_UIcommonFunc.ScaleY(DailyChallenge_CurPos.y);

		fontSize_DChallenge_Title = (int) CALVILIO_UIcommonFunc.ScaleX (15);
		
		rect_DchallengeReward = new Rect (CALVILIO_UIcommonFunc.ScaleX(238),CALVILIO_UIcommonFunc.ScaleY(15),CALVILIO_UIcommonFunc.ScaleX(64),CALVILIO_UIcommonFunc.ScaleY(25));
		rect_ClickPos_DailyChallenge = new Rect(DailyChallenge_BarStrtPosX,rect_DchallengeReward.y,DailyChallenge_BarWid,DailyChallenge_BarHeight);

		// No daily challenge is active yet: count 0, flag false, and current index -1.
		nDailyChallengeCount = 0;
		bDailyChallenge = false;
		nDailyChallengeCurIndex = -1;
		

		pCALVILIO_Sprites_DailyChallange_HandTap = new CALVILIO_Sprites (pCalvilio_Textures.GetTexture(CALVILIO_Constants._HandTap),4, 1,1,4,
		                                                       new Rect(But_HS_DailyChallenge.getOriginalDimension().x + CALVILIO_UIcommonFunc.ScaleX(30),
		                                                                But_HS_DailyChallenge.getOriginalDimension().y + CALVILIO_UIcommonFunc.ScaleY(0),
		                                                                CALVILIO_UIcommonFunc.ScaleX(80),CALVILIO_UIcommonFunc.ScaleY(80)));

		// The nickname hand tap is placed 80 right and 45 below the nickname alert's corner, which
		// was built near the top of this method.
		pCALVILIO_Sprites_NickName_HandTap = new CALVILIO_Sprites (pCalvilio_Textures.GetTexture(CALVILIO_Constants._HandTap),4, 1,1,4, new Rect(rectNickNameAlert.x+CALVILIO_UIcommonFunc.ScaleX(80),rectNickNameAlert.y+CALVILIO_UIcommonFunc.ScaleY(45),CALVILIO_UIcommonFunc.ScaleX(80),CALVILIO_UIcommonFunc.ScaleY(80)));
		bNickNameHandTap = false;
		
		rect_countDownGlow = new Rect();

		// Runs after nearly every button exists. The GDPR buttons created below are made after
		// this call.
		Change_Button_TexturesForLanguage ();
		shareTitle = "Street Chaser";
		shareMsg = CALVILIO_Constants.AwesomeGameLetsPlay;

		rect_GDPR = new Rect(CALVILIO_UIcommonFunc.ScaleX (13), CALVILIO_UIcommonFunc.ScaleY(99),
								  CALVILIO_UIcommonFunc.ScaleX(300), CALVILIO_UIcommonFunc.ScaleY(220));

		// The GDPR panel spans 13..313 across and 99..319 down. OK is centred at 131 and 44 above
		// the bottom (275). Privacy is 84 wide at 121, 95 above the bottom (224).
		But_GDPR_OK = new CALVILIO_Button(new Rect(rect_GDPR.x + rect_GDPR.width / 2 - CALVILIO_UIcommonFunc.ScaleX(32),rect_GDPR.y + rect_GDPR.height - CALVILIO_UIcommonFunc.ScaleY(44),
											    CALVILIO_UIcommonFunc.ScaleX(64), CALVILIO_UIcommonFunc.ScaleY(28)),
		                                       pCalvilio_Textures.GetTexture(CALVILIO_Constants._BtnEnable_MC_LB),149,0,false,0, Vector2.zero,0,5,0,5,2);
		But_GDPR_OK.setListener(this);

		But_GDPR_Privacy = new CALVILIO_Button(new Rect(rect_GDPR.x + rect_GDPR.width / 2 - CALVILIO_UIcommonFunc.ScaleX(42),rect_GDPR.y + rect_GDPR.height - CALVILIO_UIcommonFunc.ScaleY(95),
											 CALVILIO_UIcommonFunc.ScaleX(84), CALVILIO_UIcommonFunc.ScaleY(24)),
										pCalvilio_Textures.GetTexture(CALVILIO_Constants._BtnDisable_MC_LB),150,0,false,0, Vector2.zero,0,5,0,5,2);
		But_GDPR_Privacy.setListener(this);

		But_Privacy_Close = new CALVILIO_Button(new Rect(CALVILIO_UIcommonFunc.ScaleX (266), CALVILIO_UIcommonFunc.ScaleY(20),
											  CALVILIO_UIcommonFunc.ScaleX(30), CALVILIO_UIcommonFunc.ScaleX(30)),
				                                   pCalvilio_Textures.GetTexture(CALVILIO_Constants._CloseRect),151,0,false,0, Vector2.zero,0,5,0,5,2);
		But_Privacy_Close.setListener(this);

		// This 1x1 tint texture, like the others, needs Apply after SetPixel before its colour is
		// used.
		Tint_GDPR = new Texture2D (1,1);
		Tint_GDPR.SetPixel (0,0,new Color (0.06666667f,0.06666667f,0,0.39215687f));
		Tint_GDPR.Apply();
		// GameObject.Find searches only active objects and returns null when none has this name,
		// so this line throws without an active "Terrian" object. The .gameObject of a GameObject
		// is the object itself.
		terrianObj = GameObject.Find("Terrian").gameObject;
	}

}
