/// <summary>
/// Declares the shared enums and constant-holding static classes the game uses for button ids,
/// screen modes, mission parameters, sound slots, ease curves and the other categories below. Many
/// later enums take their values by casting members of earlier ones to int, so a dependent such as
/// eJTween_Ease or ChallengeInnerTypes follows the order of its base enum. Reordering or inserting
/// members in a base enum therefore changes every dependent value as well. Members without an
/// explicit value count up by one from the previous member, starting at 0, and default(T) of each
/// enum is the member equal to 0.
/// </summary>
public enum PRODUCT_TYPE
{
    PRODUCT_TYPE_CONSUMABLE,
    PRODUCT_TYPE_NON_CONSUMABLE,
    PRODUCT_TYPE_SUBSCRIPTION
}

/// <summary>
/// Values run Android 0, Ios 1, Editor 2, Others 3; eDeviceType.OtherPC is built from Others, so it
/// equals 3.
/// </summary>
public enum CurrentPlatform
{
    Android,
    Ios,
    Editor,
    Others
}

/// <summary>
/// Numbering starts at 0 and rises by one per member, so BID_HS_Menu is 16 and BID_Set_Close is 17;
/// a member inserted anywhere renumbers every member after it.
/// </summary>
public enum ButtonID
{

    BID_HS_Chase = 0,
    BID_HS_Missions,
    BID_HS_LeaderBoard,
    BID_HS_GoogleLB,
    BID_HS_FBLB,
    BID_HS_Settings,
    BID_HS_LifeAdd,
    BID_HS_CoinAdd,
    BID_HS_KeyAdd,
    BID_HS_MailBox,
    BID_HS_SendLife,
    BID_HS_Achievement,
    BID_HS_MoreGames,
    BID_HS_FreeLife, // In Menu
    BID_HS_Fconnect,
    BID_HS_Shop,
    BID_HS_Menu,

    BID_Set_Close,
    BID_Set_Music,
    BID_Set_Sound,
    BID_Set_FBLogout,
    BID_Set_Notification,
    BID_Set_RestorePurchase,
    BID_Set_Language,

    BID_Language_OK,
    BID_Language_Eng ,
    BID_Language_Span ,
    BID_Language_Port ,
    BID_Language_Fre ,
    BID_Language_Germ ,
    BID_Language_Jap ,

    BID_survive_UseKey,
    BID_survive_WatchVideo,
    BID_survive_TotKey,

    BID_Pause_Back,
    BID_Pause_Boost,
    BID_Pause_Resume,

    BID_Abort_Ok,
    BID_Abort_Cancel,

    BID_NoMoreLives_Close,
    BID_NoMoreLives_AskFriends,
    BID_NoMoreLives_GetFree,
    BID_NoMoreLives_Purchase1,
    BID_NoMoreLives_Purchase2,
    BID_NoMoreLives_Purchase3,

    BID_NotEnoughKey_Close,
    BID_NotEnoughKey_Purchase1,
    BID_NotEnoughKey_Purchase2,
    BID_NotEnoughKey_Purchase3,

    BID_FacebookScroll,
    BID_TopchaseScroll,
    BID_BustedScroll,
    BID_gameoverRestart,
    BID_gameoverHome,
    BID_BackPurchaseWindow,
    BID_Store,
    BID_Combo,
    BID_Boost,
    BID_Free,

    BID_Exit_Ok,
    BID_Exit_Cancel,

    BID_gamescreen_Pause,

    BID_MC_Next,
    BID_MC_Retry,
    BID_MC_Home,
    BID_MC_FB_Friends,
    BID_MC_FB_Global,
    BID_MissionTaptoContinue,
    BID_LevlupscreenPlay,

    BID_Mapback,
    BID_Achievementalert_close,

    BID_sorryAlert_Quit,

    BID_Menu_Back,
    BID_Menu_Shop,
    BID_Menu_LeaderBoard,
    BID_Menu_Achievement,
    BID_Menu_Free,
    BID_Menu_Settings,
    BID_Menu_Share,
    BID_Menu_MoreGames,
    BID_Menu_About,
    BID_Menu_key,
    BID_Menu_coin,
    BID_Menu_life,
    BID_Menu_Left,
    BID_Menu_Right,
    BID_Menu_Select,
    BID_NoInternetAlertOK,

    BID_Upgrade_Store,
    BID_Upgrade_Cancel,

    BID_postFB_Yes,
    BID_PostFB_No,
    BID_permission_Yes,
    BID_permission_No,

    BID_feedInvite_Next,
    BID_feedInvite_Prev,
    BID_feedInvite_Submit,
    BID_feedInvite_Close,
    BID_feedInvite_Checkall,

    BID_Menu_GoogleLB,
    BID_Menu_FBLB,
    BID_GoogleLB_Alertclose,
    BID_FBLB_Alertclose,
    BID_FBLB_Alertchase,
    BID_FBLB_Alertmission,
    BID_FBLB_Friends,
    BID_FBLB_Global,

    BID_NickNameOk,
    BID_EditNickName,

    BID_FBLogin,
    BID_FBLogOut,
    BID_FBInvite,
    BID_FBShare,

    BID_About,
    BID_Moregame,
    BID_WebViewClose,

    BID_AboutClose,

    BID_Share,
    BID_Whatsapp,
    BID_Twitter,
    BID_Mail,
    BID_SMS,
    BID_gpluse,

    BID_Mail_Check,
    BID_MailBox_Accept,
    BID_MailBox_Checkall,
    BID_MailBox_Close,

    BID_AllShare_Close,

    BID_SendLife_Accept,
    BID_SendLife_Checkall,
    BID_AskLife_Accept,
    BID_AskLife_Checkall,
    BID_MailBox_FBConnect,

    BID_gpluseSignin,
    BID_gplusealertClose,
    BID_rewardedVideoAlertClose,

    BID_inappAlertClose,
    BID_inappAlertFBconnect,
    BID_inappAlertOffer,
    BID_inappAlertStore,

    BID_GetScoreRetry,
    BID_SkipLevel,

    BID_UpdateOK,
    BID_UpdateCancel,

    BID_LuckyWheel,
    BID_LuckyWheel_Home,
    BID_CoinWatchVideo,

    BID_DailyChallenge,
    BID_DailyChalleng_Back,
    //GDPR
    BID_GDPR_OK,
    /// <summary>
    /// BID_GDPR_Privacy and BID_Privacy_Close are the last two values; a member added after them
    /// does not shift any earlier id.
    /// </summary>
    BID_GDPR_Privacy,
    BID_Privacy_Close,
}




/// <summary>
/// Only two modes exist, so GMT_EndlessRun is 0 and GMT_Missions is 1.
/// </summary>
public enum GameModeType
{
    GMT_EndlessRun,
    GMT_Missions,
}
public enum BGM
{
    BG_Matrix,
    BG_ChaseAction,
    BG_HybridTension,
    BG_Chase,
    BG_Menu,
}
public enum LOCATIONS_TYPE
{
    LT_City,
    LT_Forest,
    LT_Market,
    LT_Bridge,
}

public enum ActionType
{

    SEND,
    ASKFOR,
    TURN
}

internal enum Human_Animation_Types
{
    /// <summary>
    /// Idle is pinned to 0 and the rest count up from it, ending with Human_Anim_None at 32.
    /// </summary>
    Human_Anim_Idle = 0,
    Human_Anim_Running,
    Human_Anim_Jumping,
    Human_Anim_Sliding,
    Human_Anim_Picking,
    Human_Anim_GameOver,
    Human_Anim_slightlyHit,
    Human_Anim_Hit,
    Human_Anim_Pit,
    Human_Anim_Rkick,
    Human_Anim_LeftLane,
    Human_Anim_RightLane,
    Human_Anim_Lkick,
    Human_Anim_Throw,
    Human_Anim_Attacked,
    Human_Anim_UTurn,
    Human_Anim_LevelUp,
    Human_Anim_FallThrow,
    Human_Anim_Walking,
    Human_Anim_LeftTurn,
    Human_Anim_RightTurn,
    Human_Anim_Blocking,
    Human_Anim_SlideTackling,
    Human_Anim_Peek,
    Human_Anim_MissionSucces,
    Human_Anim_Distraction,
    Human_Anim_Distract_punch,
    Human_Anim_Distract_UpperKick,
    Human_Anim_Distract_legSweep,
    Human_Anim_Grab,
    Human_Anim_GonnaDie,
    Human_Anim_Looser,
    /// <summary>
    /// As the last member, None takes 32 and moves whenever a type is added before it.
    /// </summary>
    Human_Anim_None
}
public enum Collision_Based_Anim_Type
{
    Collision_Type_Jump,
    Collision_Type_Slide,
    Collision_Type_Pit,
    Collision_Type_Vehicle,
    Collision_Type_Kick,
    Collision_Type_Blocked,
    Collision_Type_Throw,
    Collision_Type_Coins,
    Collision_Type_EnergyItems,
    Collision_Type_SpcialObj,
    Collision_Type_Hit,
    Collision_Type_Escape
}
/// <summary>
/// The star buttons take 3 to 7, so the star count is the value minus 2, e.g. BID_Star_4 is 6.
/// </summary>
internal enum ButtonType
{
    BID_AlertClose,
    BID_RateNow,
    BID_Send,
    BID_Star_1,
    BID_Star_2,
    BID_Star_3,
    BID_Star_4,
    BID_Star_5
}
/// <summary>
/// The first three states after NOTSTARTED track the list request and the last three track the
/// picture request, each as started, completed or failed.
/// </summary>
public enum FBStatus
{
    NOTSTARTED,
    LISTSTARTED,
    LISTCOMPLETED,
    LISTFAILED,
    PICTURESTARTED,
    PICTURECOMPLETED,
    PICTUREFAILED
}
/// <summary>
/// Values 0 to 5 in this order; GameType reuses 0 to 4 for the same mission kinds.
/// </summary>
public enum MissionTypes
{
    MT_Collection,
    MT_Challenges,
    MT_Catching,
    MT_WordFinding,
    MT_BringBackHere,
    MT_MultipleCollection,
}
/// <summary>
/// The first 29 members take 0 to 28, and MP_MultiColl_NoOfitems is 29.
/// </summary>
public enum MissionParams
{
    MP_ZoneIDx,
    MP_HeroIDx,
    MP_isAiAvail,
    MP_AI_StartIndex,
    MP_AI_EndIndex,
    MP_Catch_HeroStartEnergy,
    MP_Catch_EnemyStartEnergy,
    MP_StaticObjEnabVal,
    MP_StaticObj_PlacingProb,
    MP_DynamicObj_PlacingProb,
    MP_Kick_Throw_AdjFactor,
    MP_Vehicle_SelProb,
    MP_SurprisePlayer_SelProb,
    MP_SplPowers_PlacingProb,
    MP_SplPow_Pos_AdjFact,
    MP_SplPow_Neg_AdjFact,
    MP_Coin_PlacingProb,
    MP_BB_AbsDist,
    MP_WF_WordLength,
    MP_WF_OringinalCharPlacingProb,
    MP_WF_NoOfCharPer_20Mtr,
    MP_ChallengeInnerType,
    MP_Challenge_BaseProb,
    MP_Challenge_DiffProb,
    MP_CatchingInnerType,
    MP_Target,
    MP_CollInnerType_Interval,
    MP_CollObjMinDist,
    MP_CollObjPlacingProb,
    //NEW Paremeters for Multiple Collection
    MP_MultiColl_NoOfitems,
    /// <summary>
    /// Each collected item has a group of five members, laid out in MultipleCollectionDetails
    /// order: item 1 takes 30 to 34, item 2 takes 35 to 39 and item 3 takes 40 to 44. A member is
    /// therefore ObjTyp_1 + 5 × (item − 1) + detail; for example, item 2's Target is 30 + 5 + 2 =
    /// 37, which is MP_MultiColl_Target_2.
    /// </summary>
    MP_MultiColl_ObjTyp_1,
    MP_MultiColl_ObjSelProb_1,
    MP_MultiColl_Target_1,
    MP_MultiColl_MinDist_1,
    MP_MultiColl_placingProb_1,
    MP_MultiColl_ObjTyp_2,
    MP_MultiColl_ObjSelProb_2,
    MP_MultiColl_Target_2,
    MP_MultiColl_MinDist_2,
    MP_MultiColl_placingProb_2,
    MP_MultiColl_ObjTyp_3,
    MP_MultiColl_ObjSelProb_3,
    MP_MultiColl_Target_3,
    MP_MultiColl_MinDist_3,
    MP_MultiColl_placingProb_3,
    /// <summary>
    /// These two follow the three groups, at 45 and 46.
    /// </summary>
    MP_CollectionItems_MissingProb,
    MP_Challenge_CrossedProb


}
/// <summary>
/// MCD_ObjType 0 to MCD_PlacingProb 4, the same offsets used inside each MissionParams item group.
/// </summary>
public enum MultipleCollectionDetails
{
    MCD_ObjType,
    MCD_ObjProb,
    MCD_Target,
    MCD_MinDist,
    MCD_PlacingProb
}


/// <summary>
/// Coins is 0 and Necklaces is 8.
/// </summary>
public enum CollectionItemTypes
{
    Coins,
    Diamonds,
    Pendants,
    Rings,
    Hats,
    Coolers,
    Carcanets,
    Torcs,
    Necklaces
}

/// <summary>
/// CT_Jump_Slide is 4 and has no counterpart in ChallengeInnerTypes.
/// </summary>
public enum ChallengesTypes
{
    CT_Kick,
    CT_Throw,
    CT_Jump,
    CT_Slide,
    CT_Jump_Slide
}

/// <summary>
/// The values are explicit, 10 and 20, so neither depends on member order.
/// </summary>
public enum PatternTrapIDx
{
    PTI_Collection = 10,
    PTI_Special = 20,
};

public enum OBJECT_PLACING_TYPE
{
    OPT_Static,
    OPT_Dynamic
}

/// <summary>
/// PS_Curved 0, PS_Straight 1, PS_Ramp 2; PathShape maps Corner, Straight and Up onto these in that
/// order.
/// </summary>
public enum Path_Shape
{
    PS_Curved,
    PS_Straight,
    PS_Ramp
}

/// <summary>
/// The fifteen steps are one difficulty step, then remove, select and draw steps for each of four
/// object kinds, then two selection steps.
/// </summary>
public enum Object_Placement_Techniques
{
    OPT_ObjDiffculty_AdjPathInfoSelection,

    OPT_StaticObj_RemovingOldObjInfo,
    OPT_StaticObj_InfoSel,
    OPT_StaticObj_Draw,

    OPT_Vehicle_RemovingOldObjInfo,
    OPT_Vehicle_InfoSel,
    OPT_Vehicle_DestructionOfOldObj_Draw,

    OPT_DynamicObj_RemovingOldObjInfo,
    OPT_DynamicObj_InfoSel,
    OPT_DynamicObj_DestructionOfOldObj_Draw,

    OPT_EnergyObj_RemovingOldObjInfo,
    OPT_EnergyObj_InfoSel,
    OPT_EnergyObj_DestructionOfOldObj_Draw,

    OPT_SpecialPowerSel,

    OPT_SurpriseAIplayerSelection
}

public enum PatternDetails
{
    PD_NumOfRows,
    PD_RecomendedDist,
    PD_MinDist,
    PD_MaxDist,
    PD_MinDistBtwPatterns
}

/// <summary>
/// The thresholds descend from 90 to 0, so a lower value means a higher energy band;
/// EnergyLevel_GT_0 is 4.
/// </summary>
internal enum AIPlayerEnergyLevel
{
    EnergyLevel_GT_90,
    EnergyLevel_GT_70,
    EnergyLevel_GT_50,
    EnergyLevel_GT_25,
    EnergyLevel_GT_0
}

/// <summary>
/// CatchingRobberTypes takes TIMER, DISTANCE and CROSSCOUNT from these, as 0, 1 and 2.
/// </summary>
public enum CatchingModeTypes
{
    CT_Time,
    CT_Dist,
    CT_Energy
}

/// <summary>
/// The order differs from CollectionItemTypes: Hat is 0 here but Hats is 4 there, so one enum
/// cannot be cast to the other by value.
/// </summary>
public enum BringBackItems
{
    Hat,
    Cooler,
    Ring,
    Pendant,
    Carcanet,
    Torc,
    Necklace
}

/// <summary>
/// Twelve canvases, numbered 0 to 11 in the order listed.
/// </summary>
public enum CanvasName
{
    ChaseGameCanvas,
    CountDownCanvas,
    SingleCollectionMissionCanvas,
    DoubleCollectionMissionCanvas,
    TripleCollectionMissionCanvas,
    BringBackItemMissionCanvas,
    ChallengeMissionCanvas,
    WordFindingCanvas,
    SpecialPowerShowingCanvas,
    PauseButtonCanvas,
    HandTapCanvas,
    FPSCanvas
}

public enum AlertType
{
    NotEnoughLives,
    NotEnoughKeys,
    GameOver
}

public enum MissionCompletedScrollType
{
    MCS_FB_Friends,
    MCS_FB_Global
}

/// <summary>
/// default(LeaderBoardDisplayState) is Loading, not None, because None is 4.
/// </summary>
public enum LeaderBoardDisplayState
{
    Loading,
    NoInternet,
    Success,
    ConnectionFailed,
    None
}

public enum FeedStory
{
    MissionCompleted,
    ChaseScore
}
public enum GameoverScrollType
{
    GST_Facebook,
    GST_TopChase,
    GST_Busted
}
/// <summary>
/// High is 0 and is therefore the default.
/// </summary>
public enum Game3dModelUsageMode
{
    High,
    Medium,
    Low
}
public enum CameraModes
{
    CM_None,
    CM_look_Head,
    CM_Turning
}
/// <summary>
/// None is 0, so an unset field of this type reads as None.
/// </summary>
internal enum Achivements_Type
{
    None,
    AchiveMissionsCmplt,
    AchiveChaseScore,
    AchiveMissionsScore,
    AchiveChaseCatchRobber,
    AchiveMissionsStars,
    AchiveGameObjectsUsed,
    AchiveTopScoreList,
    AchiveBoosters
}
/// <summary>
/// ActionState_None is explicitly 0 and the two later states are 1 and 2.
/// </summary>
public enum ActionState_AI
{
    ActionState_None = 0,
    ActionState_WaitingToDie,
    ActionState_Died
}
/// <summary>
/// Prize takes COINS, LIFE and GOLDEN_BADGE from these three, as 0, 1 and 2.
/// </summary>
public enum DailyChallenge_RewardType
{
    Coin,
    Life,
    Spin
}

/// <summary>
/// Linear is 0, and each later family takes three values in In, Out, InOut order, starting at 3f −
/// 2 for family f. Bounce, the fifth family, therefore takes 13 to 15 and Bounce_easeOut is 14.
/// </summary>
internal enum EASE_ANIMATION_TYPES
{
    Linear,
    Cubic_easeIn,
    Cubic_easeOut,
    Cubic_easeInOut,
    Expo_easeIn,
    Expo_easeOut,
    Expo_easeInOut,
    Circle_easeIn,
    Circle_easeOut,
    Circle_easeInOut,
    Quad_easeIn,
    Quad_easeOut,
    Quad_easeInOut,
    Bounce_easeIn,
    Bounce_easeOut,
    Bounce_easeInOut,
    Elastic_easeIn,
    Elastic_easeOut,
    Elastic_easeInOut,
    Quart_easeIn,
    Quart_easeOut,
    Quart_easeInOut,
    Quint_easeIn,
    Quint_easeOut,
    Quint_easeInOut,
    Sine_easeIn,
    Sine_easeOut,
    Sine_easeInOut,
    Back_easeIn,
    Back_easeOut,
    Back_easeInOut
}

// nScreenMode values: the OnGUI switch, setScreenMode(n) calls and their comments.
public static class eScreenMode
{
	/// <summary>
	/// Values 11, 13 to 15 and 17 to 19 have no constant here.
	/// </summary>
	public const int ScrnMd_MenuScreen = 0, ScrnMd_GameScreen = 1, ScrnMd_PAUSESCREENSCREEN = 2, ScrnMd_MissionSurviveAlert = 3, ScrnMd_Help = 4, ScrnMd_ChaseOverScreen = 5,
		ScrnMd_PurchaseScreen = 6, ScrnMd_MissionInfoScreen = 7, ScrnMd_CountDownScreen = 8, ScrnMd_MapScreen = 9, ScrnMd_MissionGameOverScreen = 10, ScrnMd_HeroSelectionScreen = 12,
		ScrnMd_NOMORELIVESAlert = 16, ScrnMd_ChaseScreenStartingAnim = 20, ScrnMd_LandscapeGameScreen = 21, ScrnMd_DailyChallengeScreen = 22;
}
// nScrollType of the mission-complete leaderboard (OnButtonClick 65 and 66).
public static class eMC_ScrollType { public const int eMC_FbFriends = 0, eMC_FbGlobal = 1; }
/// <summary>
/// zero is 0 and one is 1.
/// </summary>
public static class CALVILIO_CommonConstants { public const int zero = 0, one = 1; }
// Special power object ids (CALVILIO_DisplayProperties.ID).
public static class CALVILIO_ProductID { public const int Str_MagnetPower = 900, Str_2xpowerCoins = 903, Str_3xpowerCoins = 904, Str_Invisiblemode = 907, Str_Speedincreasepower = 908, Str_Speeddecreasepower = 909; }
// _AudioClips slots, by the playSound(n) and _AudioClips[n] calls. Slot 0 is never loaded.
public enum SoundIdx
{
	/// <summary>
	/// none is 0, and the 39 slots run from 0 to 38, with spin_single at 38.
	/// </summary>
	none, EFSound_SmokeShot, coin, transition, glassbreaking, slap, button, jetpack, slide, jump, glassfalling, kick, throwing,
	bgSound_water, bgSound_forest, bgSound_wind, EFsound_shield, EFsound_Car, EFsound_supermarket, EFsound_icecreamvehicle, EFsound_policevehicle,
	EFsound_crash, EFsound_AIhit, EFsound_teslahit, EFsound_ropehit, EFsound_swipe, CSsound_death, CSsound_footstep, CSsound_patFalling, CSsound_roll,
	race_countdown, CSsound_ballbounce, CSsound_ConstructionZone, CSsound_CarHorn, CSsound_gate, invinsiblestatesound, EFsound_carhit, EFsound_heartbeat, spin_single
}
/// <summary>
/// GAME_PICKUP_SWORD equals SoundIdx.jetpack, which is 7.
/// </summary>
public static class CALVILIO_SoundManager { public enum SoundID { GAME_PICKUP_SWORD = (int)SoundIdx.jetpack } }
/// <summary>
/// eRunningHero equals SoundIdx.CSsound_footstep, which is 27.
/// </summary>
public static class CALVILIO_SoundObjects { public const int eRunningHero = (int)SoundIdx.CSsound_footstep; }
// Ease types passed to CALVILIO_Animator.easeFunctions; the number selects the eEaseFunction curve of the same order.
public enum eJTween_Ease
{
	/// <summary>
	/// linear is 0, easeInOutSine is 27 and easeOutBackAndReset is 29, which is Back_easeOut.
	/// </summary>
	linear = (int)EASE_ANIMATION_TYPES.Linear, easeInOutSine = (int)EASE_ANIMATION_TYPES.Sine_easeInOut, easeOutBackAndReset = (int)EASE_ANIMATION_TYPES.Back_easeOut,
	/// <summary>
	/// easeOutBounce is 14 and easeOutElastic is 17; easeOutIn is 2, which is Cubic_easeOut.
	/// </summary>
	easeOutBounce = (int)EASE_ANIMATION_TYPES.Bounce_easeOut, easeOutElastic = (int)EASE_ANIMATION_TYPES.Elastic_easeOut, easeOutIn = (int)EASE_ANIMATION_TYPES.Cubic_easeOut
}
/// <summary>
/// bounceOutFunction is 14, the same value as eJTween_Ease.easeOutBounce.
/// </summary>
public enum CALVILIO_EaseType { bounceOutFunction = (int)EASE_ANIMATION_TYPES.Bounce_easeOut }
/// <summary>
/// CURVE_LINEAR is 0 and CURVE_ELASTIC_OUT is 17.
/// </summary>
public enum Easeprop { CURVE_LINEAR = (int)EASE_ANIMATION_TYPES.Linear, CURVE_ELASTIC_OUT = (int)EASE_ANIMATION_TYPES.Elastic_easeOut }
/// <summary>
/// Both values are defined through eJTween_Ease, so BYINGUITAR is 29 and EASEINBUBBLE is 2.
/// </summary>
public static class EaseFuction { public enum EASE_FUNCTIONS { BYINGUITAR = (int)eJTween_Ease.easeOutBackAndReset, EASEINBUBBLE = (int)eJTween_Ease.easeOutIn } }
/// <summary>
/// Linear is 0, matching EASE_ANIMATION_TYPES.Linear.
/// </summary>
public static class CALVILIO_Animation { public enum Moving_Direction { Linear = (int)EASE_ANIMATION_TYPES.Linear } }
// nPurchaseType: the store tabs.
public enum ePurchaseType { Store, Combo, Boost, FreeLife }
// nGetCurrentPlatform values, as CurrentPlatform.
public enum eDeviceType { OtherPC = (int)CurrentPlatform.Others }
// nAlertWin: the startup pop-up (checkAlertWin).
public enum StartupAlertWin { None, Coin, Key, Life, Combo, Social }
/// <summary>
/// ChaseMode is the only member, so it is 0.
/// </summary>
public static class CALVILIO_game_conctants { public enum eGameMode { ChaseMode } }
/// <summary>
/// English is the only member, so it is 0.
/// </summary>
public static class CALVILIO_MultiLanguages { public enum eLanguageSel { English } }
// objType and objPlaceType of CALVILIO_ObjInfo.
public static class CALVILIO_ThrowingObject
{
	/// <summary>
	/// OT_IMPEDER is 0 and OT_SKILLPOINT is 1, while OT_ObjectDevistator is pinned to 9, so values
	/// 2 to 8 have no name.
	/// </summary>
	public enum ObjectType { OT_IMPEDER, OT_SKILLPOINT, OT_ObjectDevistator = 9 }
	public enum ObjectPlacement { PLACEMENT_PERCISION, PLACEMENT_SLIDE }
}
/// <summary>
/// Value 2 has no name; Vehicle is 3.
/// </summary>
public enum ObjType { Small = 0, Platform = 1, Vehicle = 3 }
/// <summary>
/// eSplPowerType_Coins is 0 and eSplPowerType_Gems is 1.
/// </summary>
public static class CALVILIO_Enums { public enum Challenges_ItemIndex { eSplPowerType_Coins, eSplPowerType_Gems } }
// Type key of the saved level tables: level data is saved as type 1.
public enum Intelligence_Level { Starter, Medium }
// Daily-challenge mission types, as nMissionType (MissionTypes).
public enum GameType { COLLECT_OBJECTS_ABOVE = 0, USE_SKILLS = 1, CATCH = 2, FIND_WORD = 3, BRING_BACK = 4, COLLECT_OBJECTS_BELOW = 5, SPIN_WHEEL = 5 }
// Tutorial level ids (nMissionID below nTutorialLevelCount).
public enum TutorialMissionTypes { Chase_Mode, Throw_Move, Kick_Move, Catch_Robber, CollectItems }
/// <summary>
/// Only the first four challenge types are mapped, so CT_Jump_Slide has no member here.
/// </summary>
public enum ChallengeInnerTypes { KICK = (int)ChallengesTypes.CT_Kick, THROW = (int)ChallengesTypes.CT_Throw, JUMP = (int)ChallengesTypes.CT_Jump, SLIDE = (int)ChallengesTypes.CT_Slide }
/// <summary>
/// GOLDEN_BADGE takes Spin's value, 2.
/// </summary>
public enum Prize { COINS = (int)DailyChallenge_RewardType.Coin, LIFE = (int)DailyChallenge_RewardType.Life, GOLDEN_BADGE = (int)DailyChallenge_RewardType.Spin }
/// <summary>
/// CROSSCOUNT takes CT_Energy's value, 2.
/// </summary>
public enum CatchingRobberTypes { TIMER = (int)CatchingModeTypes.CT_Time, DISTANCE = (int)CatchingModeTypes.CT_Dist, CROSSCOUNT = (int)CatchingModeTypes.CT_Energy }
// Slots of CALVILIO_Constants.nValArrForEachStaticObjEnableProbability.
public enum StaticObjIndex { Column, BarricadeA, BarricadeB }
// path_Shape_Type, as Path_Shape.
public enum PathShape { Corner = (int)Path_Shape.PS_Curved, Straight = (int)Path_Shape.PS_Straight, Up = (int)Path_Shape.PS_Ramp }
// nCollectionInnerItemType: collection image 8 is the watch.
public enum Game_Content { CI_Watch = 8 }
/// <summary>
/// GS is the only member, so it is 0.
/// </summary>
public enum Heroindex { GS }
