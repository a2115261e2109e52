/*
 * Loads the game's UI assets and builds the 3D character preview. `loadTextures` creates a new
 * `CALVILIO_Textures` and registers resource paths from `CALVILIO_Constants`. As it goes, it fills
 * the static face sprite arrays and writes the resolved face paths back into the constants.
 * `loadAllCollectionImages` reuses that same `pCalvilio_Textures`, so it must run after
 * `loadTextures`. `loadFonts` and `LoadCanvasSprite` fill their own holders independently.
 * `Instantiate_3DGUIcharacters` needs `pHero.pHeroData` to be populated. It clones one hero per
 * entry, plus a copy of the main camera limited to the 3D UI layer, and leaves all of them
 * inactive.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Firebase.Analytics;

public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector
{

	/// <summary>
	/// Set to true by `Instantiate_3DGUIcharacters` once the preview characters and their camera
	/// exist; nothing in this file sets it back to false.
	/// </summary>
	public static bool is3dObjNeeded=false;

    /// <summary>
    /// Filled by index in `loadTextures` but never allocated here, so it must already hold an array
    /// at least as long as `Hero_FacePicx` when that method runs.
    /// </summary>
    public static Sprite[] heroFaceSprites;
    /// <summary>
    /// Same precondition as `heroFaceSprites`, measured against `AIPlayer_FacePicx`; entry c holds
    /// the sprite for AI face c.
    /// </summary>
    public static Sprite[] enemyFaceSprite;

    /// <summary>
    /// Registers every UI texture path with the texture holder in a fixed sequence, then builds the
    /// numbered face and purchase-item paths from prefixes.
    /// </summary>
    private void loadTextures()
	{
		// A new holder replaces any previous one, so textures registered through an earlier
		// instance are not reachable from this field after a second call.
		pCalvilio_Textures=new CALVILIO_Textures ();

		// Main menu, HUD and social button textures; each argument is a resource path constant
		// passed straight to `LoadTexture`.
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._leaderBoard);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Settings);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Settings_tilt);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Life);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._CoinImg);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._KeyImg);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Email);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._SendLife);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Achievement);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._AllShare);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._MoreGames);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._WatchVideo);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Shop_HS);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._FConnect);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Menu);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Chase);

		// Mission, dialog-board and settings-panel textures follow, grouped by the screen that
		// uses them.
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._MissionBtn);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._MissionBtn_Icon);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._DC_Btn);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._AcceptYellow);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Blue_btn);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._CornerBoard_green);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._CornerBoard_green_Rt);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._ScoreBoard_green);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Hs_Menu_Bg);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._SettingsBg);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._SettingsBar);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._CloseRect);

		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Music);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Sound);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Notification);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._RestorePurchase);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._FbIcon);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._GlobeIcon);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._BustedIcon);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._TopchaseIcon);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._On);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Off);

		// The Save Me, Pause, Abort, No More Lives and Not Enough Keys popups each get their own
		// group of background and button textures.
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._SaveMeBG);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._SaveMeCorn);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._SaveMeRed);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._SaveMeWatchVideo);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._SaveMeUseKey);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._SaveMeGreen);

		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Pause_Bg);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Pause_Resume);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Pause_Back);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Pause_Boost);

		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Abort_BG);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Abort_Life);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Abort_Cancel);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Abort_Ok);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Abort_LifeIcon);

		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._NoMoreLives_BG);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._NoMoreLives_AskFriends);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._NoMoreLives_GetFree);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._NoMoreLives_PriceTag);

		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._NotEnoughKeys_BG);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._NotEnoughKeys_priceTag);

		// Game-over screen textures for both the endless run tabs and the common home, play and
		// counter graphics.
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._EndlessRun_GameOver_TabBG);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._EndlessRun_GameOver_TopChaseTab);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._EndlessRun_GameOver_BustedTab);

		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._GameOver_ScrollBar);

		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._GameOver_BG);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._GameOver_Home);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._GameOver_Play);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._GameOver_CoinCount);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._GameOver_KeyCount);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._GameOver_LifeCount);

		//CharacterFace_AI_:
		for (int c = 0; c < CALVILIO_Constants.AIPlayer_FacePicx.Length; c++) {
			// The path is the prefix plus the index, so with c = 2 the entry becomes the prefix
			// followed by "2". The resource files must be numbered from 0 up to the array length
			// minus one. The array's length, not a file count, decides how many faces load.
			CALVILIO_Constants.AIPlayer_FacePicx [c] = CALVILIO_Constants.Path_AIPlayerFace + c;
			pCalvilio_Textures.LoadTexture (CALVILIO_Constants.AIPlayer_FacePicx [c]);
            // The sprite is loaded separately from the texture registration using the same path.
            // `Resources.Load<Sprite>` yields null when no sprite exists there, so a missing file
            // leaves a null slot rather than stopping the loop.
            enemyFaceSprite[c] = Resources.Load<Sprite>((CALVILIO_Constants.Path_AIPlayerFace + c));

		}

		//CharacterFace_Hero
		for (int d = 0; d < CALVILIO_Constants.Hero_FacePicx.Length; d++) {
			 // Same prefix-plus-index scheme as the AI faces, stored back into `Hero_FacePicx` so
			 // later readers of that array get full paths.
			 CALVILIO_Constants.Hero_FacePicx [d] = CALVILIO_Constants.Path_HeroFace + d;
			pCalvilio_Textures.LoadTexture (CALVILIO_Constants.Hero_FacePicx [d]);
            heroFaceSprites[d] = Resources.Load<Sprite>((CALVILIO_Constants.Path_HeroFace + d));
		}
		// The heroine has a single face image, so it is registered by its fixed path rather than
		// through a numbered loop.
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants.Path_Heroine_Face);

		// Shop tabs, price backgrounds and category icons.
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Shop_Tab);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Shop_Back);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Shop_ScrollBar);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Shop_Boost);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Shop_Combo);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Shop_Free);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Shop_Store);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Shop_PriceBg);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Store_Icon);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Combo_Icon);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Boost_Icon);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Free_Icon);

		// In-game HUD pieces: chase header, map dock, life bars, pause button and countdown
		// graphics.
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Game_ChaseHeader);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Game_MapDock);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Game_LifeBar_Green);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Game_LifeBar_Red);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Game_PauseBtn);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._countDown_Bg);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._CountDown_Glow);

		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Mission_TagRound);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._StarImg);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Star_Empty);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Retry);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Next);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._DotImg);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._MissionGameOverTab);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._MC_FbLB_Tab_Bg);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._MC_FbLB_Tab_Bg_grn);


		// Miscellaneous menu, leaderboard and overlay textures.
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants.mailCheckBox);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants.mailCheckMarkBox);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants.map_ScoreBoard);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Menu_Bg);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._About);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._GreyOverLay);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._lkc_btn);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Button_select);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._MoveRight);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._glowLB);

		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._BtnEnable_MC_LB);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._BtnDisable_MC_LB);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Msn_Fb_FriendsTab);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Chs_FBLB_Tab);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Leaderboard_FB_Alert);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._FacebookLB);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._GoogleLB);

		// Power-up icons; several of these paths are loaded again as sprites in
		// `LoadCanvasSprite`.
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Magnet);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._MedPlus);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._MedKit);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._coin2X);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._coin3x);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._coin2X_Store);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._coin3x_Store);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Invisble);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._SpdInc);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._SpdDec);

		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Busted);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Arrow);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._HandTap);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Lock);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Bottle);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Ball);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._TickMark);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Button_Green);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Button_Blue);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Button_Red);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._AlertBoard_Blue);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._AlertBoard_Green);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._AlertBoard_IconBG);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._TalkingCloud);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._BBHeader);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._MapPointer);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._ScoreMultiplier);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._UpgradeON);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._UpgradeOFF);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Jump);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Slide);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._PopupInfoBG);

		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Whatsapp);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Twitter);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._EmailShare);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Message);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._New);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._wordDock);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._GameIcon);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Plus_Icon);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._RateitBg);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._EmailCount);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants.defaultFB);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._skipLevel);

		//endlessRun surprise chase image
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._street_chaser);

		// Lucky wheel screen parts and gift box images.
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._luckyWheel);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._luckyWheel_Bottom);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._luckyWheel_SpinBtn);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._luckyWheel_Home);

		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._GameOver_CoinCountVideo);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._BlueGift);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._OrangeGift);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._RoseGift);

		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._DC_ScrollBar);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._SmileGreen);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._SmileRed);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Radio_On);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Radio_Off);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._Swipe_Trail);
		pCalvilio_Textures.LoadTexture (CALVILIO_Constants._loadCircle);

		// Textures whose constant names carry the `_Eng_` prefix, loaded alongside the generic
		// versions of the same buttons and badges.
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants._Eng_Abort_Cancel);
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants._Eng_Abort_Ok);
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants._Eng_AskfriendsBtn);
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants._Eng_BustedBadge);
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants._Eng_GetFreeBtn);
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants._Eng_MenuBg);
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants._Eng_new);
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants._Eng_saveMeWatchvideo);
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants._Eng_Shop_Tabs);

		//purchase items
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.Path_purchaseItemsImages + "HeapOfCoin");
		// Purchase item paths are the folder prefix plus a literal file name, so these strings
		// must match the resource file names exactly, including letter case.
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.Path_purchaseItemsImages + "BagOfCoins");
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.Path_purchaseItemsImages + "TrolleyOfCoin");
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.Path_purchaseItemsImages + "vaultOfCoins");
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.Path_purchaseItemsImages + "TruckOfCoin");
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.Path_purchaseItemsImages + "HandFullOfKeys");
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.Path_purchaseItemsImages + "PouchOfkeys");
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.Path_purchaseItemsImages + "TrayOfKeys");
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.Path_purchaseItemsImages + "BoxOfKeys");
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.Path_purchaseItemsImages + "5lives");
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.Path_purchaseItemsImages + "25lives");
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.Path_purchaseItemsImages + "100lives");
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.Path_purchaseItemsImages + "Spin");
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.Path_purchaseItemsImages + "Coin_keys");
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.Path_purchaseItemsImages + "Coin_Life");
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.Path_purchaseItemsImages + "Keys_Life");
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.Path_purchaseItemsImages + "MegaBundle");
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.Path_purchaseItemsImages + "BoosterOffer1");
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.Path_purchaseItemsImages + "BoosterOffer2");
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.Path_purchaseItemsImages + "WatchVideo");
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.Path_purchaseItemsImages + "connectFB");
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.Path_purchaseItemsImages + "fInvite");
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.Path_purchaseItemsImages + "igtmore");
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.Path_purchaseItemsImages + "likeCALVILIO");

		// Titles and page graphics for the more-games, about, like-page and invite screens.
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.MoregamesTitle);
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.aboutTxt);
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.AlphaHalfButton);
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.LikePageTitle);
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants.fbInvite);

		//_gpluse_Signin_Btn
		pCalvilio_Textures.LoadTexture(CALVILIO_Constants._gpluse_Signin_Btn);
	}

    /// <summary>
    /// Sizes both collection arrays from the number of names in `CollectionItemTypes`, so adding an
    /// enum name adds a slot and expects a matching numbered file. It uses `pCalvilio_Textures`,
    /// which only exists after `loadTextures` has run.
    /// </summary>
    void loadAllCollectionImages()
    {
        // `Enum.GetNames` counts names, not distinct values, so two names sharing one value still
        // produce two slots.
        CALVILIO_Constants.collectionItemsImg = new string[Enum.GetNames(typeof(CollectionItemTypes)).Length];
        CALVILIO_Constants.CanvasCollectionImg = new Sprite[Enum.GetNames(typeof(CollectionItemTypes)).Length];
        for (int i = 0; i < CALVILIO_Constants.collectionItemsImg.Length; i++)
        {
            // With i = 4 the path is the collection prefix followed by "4"; the index, not the
            // enum name, picks the file.
            CALVILIO_Constants.collectionItemsImg[i] = CALVILIO_Constants.Path_CollectionItemsImages + i;
            pCalvilio_Textures.LoadTexture(CALVILIO_Constants.collectionItemsImg[i]);
            // Keeps a sprite copy of each collection image in the same index order, null where no
            // sprite exists at the path.
            CALVILIO_Constants.CanvasCollectionImg[i]=Resources.Load<Sprite>(CALVILIO_Constants.collectionItemsImg[i]);
        }

        // The bring-back list is a reordered subset of the collection images. It reads collection
        // indexes 2 through 8, so `CollectionItemTypes` needs at least nine names.
        // `BringBackItems` needs at least seven, or the fixed writes below go out of range.
        CALVILIO_Constants.BringBackItemsImg = new string[Enum.GetNames(typeof(BringBackItems)).Length];
        // Slot order follows `BringBackItems`, not the collection order. For example, bring-back
        // slot 2 takes collection image 3 and slot 3 takes collection image 2.
        CALVILIO_Constants.BringBackItemsImg[0] = CALVILIO_Constants.collectionItemsImg[4];//Shoes_
        CALVILIO_Constants.BringBackItemsImg[1] = CALVILIO_Constants.collectionItemsImg[5];//Cap_
        CALVILIO_Constants.BringBackItemsImg[2] = CALVILIO_Constants.collectionItemsImg[3];//Clabs_
        CALVILIO_Constants.BringBackItemsImg[3] = CALVILIO_Constants.collectionItemsImg[2];//Locker_
        CALVILIO_Constants.BringBackItemsImg[4] = CALVILIO_Constants.collectionItemsImg[6];//Radio_
        CALVILIO_Constants.BringBackItemsImg[5] = CALVILIO_Constants.collectionItemsImg[7];//Stroke_
        CALVILIO_Constants.BringBackItemsImg[6] = CALVILIO_Constants.collectionItemsImg[8];//Watch_

        // The sprite array repeats the exact index mapping used for the path array above, so the
        // two must be edited together or a slot's path and sprite will describe different items.
        CALVILIO_Constants.CanvasBringBack = new Sprite[Enum.GetNames(typeof(BringBackItems)).Length];
        CALVILIO_Constants.CanvasBringBack[0] = CALVILIO_Constants.CanvasCollectionImg[4];//Shoes_
        CALVILIO_Constants.CanvasBringBack[1] = CALVILIO_Constants.CanvasCollectionImg[5];//Cap_
        CALVILIO_Constants.CanvasBringBack[2] = CALVILIO_Constants.CanvasCollectionImg[3];//Clabs_
        CALVILIO_Constants.CanvasBringBack[3] = CALVILIO_Constants.CanvasCollectionImg[2];//Locker_
        CALVILIO_Constants.CanvasBringBack[4] = CALVILIO_Constants.CanvasCollectionImg[6];//Radio_
        CALVILIO_Constants.CanvasBringBack[5] = CALVILIO_Constants.CanvasCollectionImg[7];//Stroke_
        CALVILIO_Constants.CanvasBringBack[6] = CALVILIO_Constants.CanvasCollectionImg[8];//Watch_
    }

	/// <summary>
	/// Creates a new label helper on each call and registers every font the UI uses by its constant
	/// name.
	/// </summary>
	private void loadFonts()
	{
		pCalvilio_Lable = new CALVILIO_Lable ();
		pCalvilio_Lable.LoadFont (CALVILIO_Constants.Font_TitanOne);
		pCalvilio_Lable.LoadFont (CALVILIO_Constants.Font_Nunito);
		pCalvilio_Lable.LoadFont (CALVILIO_Constants.Font_Jellee_Roman);
		pCalvilio_Lable.LoadFont (CALVILIO_Constants.Font_nulshock);
		pCalvilio_Lable.LoadFont (CALVILIO_Constants.Font_Nunito_Bold);
		pCalvilio_Lable.LoadFont (CALVILIO_Constants.Font_TakeYour);
		pCalvilio_Lable.LoadFont (CALVILIO_Constants.Font_alpha_echo);
		pCalvilio_Lable.LoadFont (CALVILIO_Constants.Font_alpha_echo_1);
		pCalvilio_Lable.LoadFont (CALVILIO_Constants.Font_TTMasters);
		pCalvilio_Lable.LoadFont (CALVILIO_Constants.Font_chelaOne);
		pCalvilio_Lable.LoadFont (CALVILIO_Constants.Font_SevenSegment);
		pCalvilio_Lable.LoadFont (CALVILIO_Constants.Font_LemonR);
	}

    /// <summary>
    /// Loads a few HUD and power-up images as sprites directly from `Resources`, independent of the
    /// texture holder, so it can run before or after `loadTextures`. Each field is null if no
    /// sprite exists at its path.
    /// </summary>
    private void LoadCanvasSprite()
    {
        CALVILIO_Constants.Spr_Ball = Resources.Load<Sprite>(CALVILIO_Constants._Ball);
        CALVILIO_Constants.Spr_Bottle = Resources.Load<Sprite>(CALVILIO_Constants._Bottle);
        CALVILIO_Constants.Spr_Jump = Resources.Load<Sprite>(CALVILIO_Constants._Jump);
        CALVILIO_Constants.Spr_Slide = Resources.Load<Sprite>(CALVILIO_Constants._Slide);
        CALVILIO_Constants.Spr_Coin = Resources.Load<Sprite>(CALVILIO_Constants._CoinImg);
        CALVILIO_Constants.Spr_MapArrow = Resources.Load<Sprite>(CALVILIO_Constants._MapPointer);
        CALVILIO_Constants.Spr_Magnet = Resources.Load<Sprite>(CALVILIO_Constants._Magnet);
        CALVILIO_Constants.Spr_Coin2X = Resources.Load<Sprite>(CALVILIO_Constants._coin2X);
        CALVILIO_Constants.Spr_Coin3X = Resources.Load<Sprite>(CALVILIO_Constants._coin3x);
        CALVILIO_Constants.Spr_Invisible = Resources.Load<Sprite>(CALVILIO_Constants._Invisble);
        CALVILIO_Constants.Spr_SpeedInc = Resources.Load<Sprite>(CALVILIO_Constants._SpdInc);
        CALVILIO_Constants.Spr_SpeedDec = Resources.Load<Sprite>(CALVILIO_Constants._SpdDec);
    }

	/// <summary>
	/// Builds one preview character per hero data entry and an extra orthographic camera that draws
	/// only the 3D UI layer. Everything is left inactive for other code to show.
	/// </summary>
	void Instantiate_3DGUIcharacters()
	{
		is3dObjNeeded = true;
		// The array length comes from `pHero.pHeroData.Count`, and hero i uses prefab and material
		// resources whose paths end in i.
		pOnGui_3dObj_Hero = new GameObject[pHero.pHeroData.Count];

		for (int i = 0; i < pOnGui_3dObj_Hero.Length; i++)
		{
			// Each clone is placed at the same point, turned 180 degrees about Y. The camera built
			// below sits at z -70.45 looking along +Z, so each clone faces it about 0.9 units
			// away.
			pOnGui_3dObj_Hero[i] = GameObject.Instantiate(Resources.Load(CALVILIO_Constants.Path_Hero_Prefab + i.ToString()), new Vector3(0.742f, 0.04f, -69.551f), Quaternion.Euler(new Vector3(0f, 180f, 0f))) as GameObject;

			SkinnedMeshRenderer skinnedMeshRenderer_3dUI;
			// Only the first `SkinnedMeshRenderer` found in the clone's hierarchy receives the
			// hero's material; any other skinned meshes keep their prefab materials.
			skinnedMeshRenderer_3dUI = pOnGui_3dObj_Hero [i].GetComponentInChildren<SkinnedMeshRenderer>();
			skinnedMeshRenderer_3dUI.material = Resources.Load(CALVILIO_Constants.Path_HeroMaterials+i.ToString(),typeof(Material)) as Material;

			// Moves the whole clone hierarchy onto the 3D UI layer, which is the one layer the
			// preview camera is explicitly set to draw.
			pHero.setLayerToAllChildrens(pOnGui_3dObj_Hero[i], CALVILIO_Constants.layer_3DUI);
			// Clearing the tag stops lookups by the prefab's tag from returning these preview
			// clones instead of the playing hero.
			pOnGui_3dObj_Hero[i].tag="Untagged";
			// With i = 0 the clone is named "3dGuiChar0".
			pOnGui_3dObj_Hero[i].name="3dGuiChar"+i.ToString();
			// Swaps in the preview animator controller, and turns off root motion so its
			// animations cannot drift the character away from the fixed spot in front of the
			// camera.
			pOnGui_3dObj_Hero[i].GetComponent<Animator>().runtimeAnimatorController =Resources.Load(CALVILIO_Constants.Path_Controller_3DUI) as RuntimeAnimatorController;
			pOnGui_3dObj_Hero[i].GetComponent<Animator>().applyRootMotion=false;
			pOnGui_3dObj_Hero[i].SetActive(false);
		}
		// Cloning the main camera copies all its components. The Destroy calls that follow remove
		// the audio listener, GUI layer, flare layer and the camera control script, so the copy
		// does not hear, draw GUI or move with the player. Unity applies Destroy at the end of the
		// frame.
		Camera cam = Camera.Instantiate (Camera.main);
		GameObject.Destroy (cam.GetComponent<AudioListener>());
		GameObject.Destroy (cam.GetComponent<GUILayer>());
		GameObject.Destroy (cam.GetComponent<FlareLayer>());
		GameObject.Destroy (cam.GetComponent<CALVILIO_CamControl>());
		cam.name = "3duicam";
		// Clearing only depth keeps the image already drawn by earlier cameras and draws the
		// characters on top of it.
		cam.clearFlags = CameraClearFlags.Depth;
		// Hide every layer up to the character layer, then show the 3D UI layer.
		cam.cullingMask &= ~((2<<LayerMask.NameToLayer(CALVILIO_Constants.layer_Characters)) -1);
		cam.cullingMask |= (1<<LayerMask.NameToLayer(CALVILIO_Constants.layer_3DUI));

		// Cameras with lower depth render first, so this one draws after any camera whose depth is
		// below 0.
		cam.depth = 0;

		// Placed just behind the clones and tilted slightly downward. With a near plane of 0.01
		// and a far plane of 1.15, the clones at about 0.9 units lie inside the drawn range.
		cam.transform.position = new Vector3(0.743f, 0.582f, -70.45f);
		cam.transform.eulerAngles = new Vector3(3.611f, 0f, 0f);

		cam.orthographic = true;
		// Orthographic size is half the visible height, so about one world unit of height is
		// shown, enough to frame a single character.
		cam.orthographicSize = 0.5f;
		cam.nearClipPlane = 0.01f;
		cam.farClipPlane = 1.15f;

		// The viewport spans the full width and the bottom 86 percent of the screen height.
		cam.rect = new Rect (0, 0, 1f, 0.86f);
		cam.useOcclusionCulling = true;

		// `GameObject.Find` only returns active objects, so this lookup has to happen before the
		// camera is deactivated below. If another active object is already named "3duicam", Find
		// may return that one instead.
		pOnGUI_3dObj_Camera = GameObject.Find (cam.name);
		pOnGUI_3dObj_Camera.tag = "Untagged";
		pOnGUI_3dObj_Camera.SetActive (false);
	}

}
