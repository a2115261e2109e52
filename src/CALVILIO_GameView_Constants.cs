// The ids the view's buttons are built with: each is the OnButtonClick case that handles it (ButtonID order).
public partial class CALVILIO_GameView
{
	/// <summary>
	/// Gameplay and revise are named aliases for two eScreenMode values, so code using this enum
	/// compares against the same numbers as the screen mode itself.
	/// </summary>
	public enum E_GAMESCREENMODE { eSCREEN_GAMEPLAY = eScreenMode.ScrnMd_GameScreen, eSCREEN_REVISE = eScreenMode.ScrnMd_MissionSurviveAlert }

	// CALVILIO_PrograssBar fill directions
	const int PROGRESS_BAR_MOVE_LEFT = 1, PROGRESS_BAR_MOVE_RIGHT = 2, PROGRESS_BAR_SCALE_VERTICAL = 3;

	/// <summary>
	/// These are the home-screen ids. Each constant is the int of a ButtonID member; because they
	/// are const, they can serve as switch case labels, which C# requires to be compile-time
	/// constants.
	/// </summary>
	const int _Chase = (int)ButtonID.BID_HS_Chase, _Missions = (int)ButtonID.BID_HS_Missions, _LeaderBoard = (int)ButtonID.BID_HS_LeaderBoard,
		_GLB = (int)ButtonID.BID_HS_GoogleLB, _FBLB = (int)ButtonID.BID_HS_FBLB, _Setting = (int)ButtonID.BID_HS_Settings, _Life = (int)ButtonID.BID_HS_LifeAdd,
		_MailBox = (int)ButtonID.BID_HS_MailBox, _SendLife = (int)ButtonID.BID_HS_SendLife, _gAchievement = (int)ButtonID.BID_HS_Achievement,
		_MoreGames = (int)ButtonID.BID_HS_MoreGames, _FreeLife = (int)ButtonID.BID_HS_FreeLife, _FConnect = (int)ButtonID.BID_HS_Fconnect,
		_Shop = (int)ButtonID.BID_HS_Shop, _Menu = (int)ButtonID.BID_HS_Menu;
	/// <summary>
	/// These are the settings toggles and the language picker. The language constants are the
	/// picker's OK plus one id per language.
	/// </summary>
	const int _SettingsMusic = (int)ButtonID.BID_Set_Music, _SettingsSound = (int)ButtonID.BID_Set_Sound, _SettingsFBLogiut = (int)ButtonID.BID_Set_FBLogout,
		_SettingsNotifaction = (int)ButtonID.BID_Set_Notification, _SettingsRestorePurchase = (int)ButtonID.BID_Set_RestorePurchase, _Language = (int)ButtonID.BID_Set_Language,
		_setSelect = (int)ButtonID.BID_Language_OK, _selectEnglish = (int)ButtonID.BID_Language_Eng, _select_Spanish = (int)ButtonID.BID_Language_Span,
		_select_Port = (int)ButtonID.BID_Language_Port, _select_French = (int)ButtonID.BID_Language_Fre, _select_German = (int)ButtonID.BID_Language_Germ,
		_select_Japanese = (int)ButtonID.BID_Language_Jap;
	/// <summary>
	/// These are the survive-alert ids (use key, watch video, key total), followed by the pause and
	/// abort ids.
	/// </summary>
	const int _btnUseKey = (int)ButtonID.BID_survive_UseKey, _btnWatchVideo = (int)ButtonID.BID_survive_WatchVideo, _btnTotKeys = (int)ButtonID.BID_survive_TotKey,
		_PauseBack = (int)ButtonID.BID_Pause_Back, _Pause_Boost = (int)ButtonID.BID_Pause_Boost, _PauseResume = (int)ButtonID.BID_Pause_Resume,
		_AbortOK = (int)ButtonID.BID_Abort_Ok, _AbortCancel = (int)ButtonID.BID_Abort_Cancel;
	/// <summary>
	/// _AskFriend and _NoMoreLives_AskFriends hold the same ButtonID value. One switch can
	/// therefore use only one of them as a case label, because a duplicate case label does not
	/// compile.
	/// </summary>
	const int _NoMoreLivesClose = (int)ButtonID.BID_NoMoreLives_Close, _NoMoreLives_AskFriends = (int)ButtonID.BID_NoMoreLives_AskFriends,
		_NoMoreLives_GetFree = (int)ButtonID.BID_NoMoreLives_GetFree, _NoMorelives_PriceTagHeart1 = (int)ButtonID.BID_NoMoreLives_Purchase1,
		_NoMorelives_PriceTagHeart2 = (int)ButtonID.BID_NoMoreLives_Purchase2, _NoMorelives_PriceTagHeart3 = (int)ButtonID.BID_NoMoreLives_Purchase3,
		_NoMoreKeysClose = (int)ButtonID.BID_NotEnoughKey_Close, _NoMoreKeys_priceTag3 = (int)ButtonID.BID_NotEnoughKey_Purchase3,
		_AskFriend = (int)ButtonID.BID_NoMoreLives_AskFriends;
	/// <summary>
	/// These are the end-of-game scroll tabs and buttons, the purchase window's back and tab ids,
	/// the shop exit confirmation, and the in-game pause button.
	/// </summary>
	const int _EG_FB = (int)ButtonID.BID_FacebookScroll, _EG_Top_chase = (int)ButtonID.BID_TopchaseScroll, _EG_Busted = (int)ButtonID.BID_BustedScroll,
		_GameoverRestart = (int)ButtonID.BID_gameoverRestart, _GameoverHome = (int)ButtonID.BID_gameoverHome, _Back = (int)ButtonID.BID_BackPurchaseWindow,
		_Store = (int)ButtonID.BID_Store, _Combo = (int)ButtonID.BID_Combo, _Boost = (int)ButtonID.BID_Boost, _Free = (int)ButtonID.BID_Free,
		_Shop_ExitOK = (int)ButtonID.BID_Exit_Ok, _Shop_ExitCancel = (int)ButtonID.BID_Exit_Cancel, _PauseBtnGameScene = (int)ButtonID.BID_gamescreen_Pause;
	// The chase-unlock alert's Play and Close both reach case 64, the only one that closes that alert.
	const int _MC_Play = (int)ButtonID.BID_MC_Home, _MC_Type_FB_Friends = (int)ButtonID.BID_MC_FB_Friends, _MC_Type_FB_Global = (int)ButtonID.BID_MC_FB_Global,
		_MissionInfo_TapToInto = (int)ButtonID.BID_MissionTaptoContinue;
	// The Menu (hero selection) achievement, settings, share and more-games buttons reuse ids that have a case (75, 77-79 have none). Ready is Select for an owned hero.
	const int _Shop_Menu = (int)ButtonID.BID_Menu_Shop, _LeaderBoard_Menu = (int)ButtonID.BID_Menu_LeaderBoard, _About = (int)ButtonID.BID_Menu_About,
		_HomeBtn_Key = (int)ButtonID.BID_Menu_key, _HomeBtn_Coin = (int)ButtonID.BID_Menu_coin, _HomeBtn_Life = (int)ButtonID.BID_Menu_life,
		_Prev_btn = (int)ButtonID.BID_Menu_Left, _Next_btn = (int)ButtonID.BID_Menu_Right, _Select_c = (int)ButtonID.BID_Menu_Select, _Ready = (int)ButtonID.BID_Menu_Select,
		_Alert_OK = (int)ButtonID.BID_NoInternetAlertOK, _SubmitBut = (int)ButtonID.BID_postFB_Yes;
	/// <summary>
	/// These are the feed-invite paging, posting, closing and check-all ids, the leaderboard alert
	/// tabs, and the nickname confirm and edit ids.
	/// </summary>
	const int _FILE_Next = (int)ButtonID.BID_feedInvite_Next, _FILE_Prev = (int)ButtonID.BID_feedInvite_Prev, _Feed_wall_POST = (int)ButtonID.BID_feedInvite_Submit,
		_Feed_wall_CLose = (int)ButtonID.BID_feedInvite_Close, _Feed_wall_CHECKALL = (int)ButtonID.BID_feedInvite_Checkall,
		_FBLB_TabChase = (int)ButtonID.BID_FBLB_Alertchase, _FBLB_TabMission = (int)ButtonID.BID_FBLB_Alertmission, _FBLB_TabFriends = (int)ButtonID.BID_FBLB_Friends,
		_FBLB_TabGlobal = (int)ButtonID.BID_FBLB_Global, SET_NICK_NAME = (int)ButtonID.BID_NickNameOk, _Settings__EditNickName = (int)ButtonID.BID_EditNickName;
	/// <summary>
	/// These are social login, invite and share targets, web view close, send-life accept and
	/// check-all, mailbox connect, and the sign-in, in-app alert, score retry, skip level and daily
	/// challenge ids.
	/// </summary>
	const int _facebookLogin = (int)ButtonID.BID_FBLogin, _Invite = (int)ButtonID.BID_FBInvite, _CloseBtn = (int)ButtonID.BID_WebViewClose, _AllShare = (int)ButtonID.BID_Share,
		_Whatsapp = (int)ButtonID.BID_Whatsapp, _Twitter = (int)ButtonID.BID_Twitter, _MailShare = (int)ButtonID.BID_Mail, _SMSShare = (int)ButtonID.BID_SMS,
		_SendLifeAccept = (int)ButtonID.BID_SendLife_Accept, _SendLifeCheck = (int)ButtonID.BID_SendLife_Checkall, _Connect = (int)ButtonID.BID_MailBox_FBConnect,
		ButYes = (int)ButtonID.BID_gpluseSignin, _selectBut = (int)ButtonID.BID_inappAlertOffer, _StorePopup = (int)ButtonID.BID_inappAlertStore,
		_Store_Retry = (int)ButtonID.BID_GetScoreRetry, _MissionFailedSkipBut = (int)ButtonID.BID_SkipLevel, _downDiagonal = (int)ButtonID.BID_DailyChallenge;
}
