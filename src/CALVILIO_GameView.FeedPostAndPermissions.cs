/*
 * Drives the Facebook feed-story flow and the social-share reward labels. postFeedStory stores the
 * story type, level and score in static fields, then either shares at once when publish permission
 * exists or raises the "share on Facebook?" alert. givenPermission(true) requests the taggable
 * friends list. feedCheckAll, addItemToList and removeItemFromList build taggableFriendsString,
 * which feedTagListSubmit joins with commas and sends with the stored story. The two alert windows
 * are drawn each frame while their flag is set; they slide with an eased offset and clear their
 * flag once their reversed animation finishes, which is how feedreply and givenPermission close
 * them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public partial class CALVILIO_GameView : MonoBehaviour , ButtonClickListner, CALVILIO_GestureDetector
{
	/// <summary>
	/// Ignored while any loading or error state is showing. Otherwise it shares the story chosen
	/// earlier by postFeedStory, tagging every friend currently in taggableFriendsString; a
	/// feedType other than 0 or 1 shares nothing.
	/// </summary>
	public static void feedTagListSubmit()
	{
		if (showLoading || showNetworkError || showPartialLoading || showFriendListError)
			return;

		// Resetting and then reversing the animation plays the invite window out instead of in.
		if (bFeedInviteFriendAlert) 
		{
			bFeedInviteFriendAlert = false;
			pAnim_feedinvite.resetAllValues ();
			pAnim_feedinvite.setIsReverse (true);
		}

		if (feedType == 1) 
		{
			//perstepscore  + seleted language 
			pFacebook.FBFeedShare("https://www.game-server.example/fb/streetchaser/feedstory/crossedscore/" + feedChaseScore + "/" + selectedLanguage,
				feedshareSuccess,feedshareFailed,listSeperatedByCommas(taggableFriendsString));
		} else if (feedType == 0) 
		{
			//permilestonelevel		
			pFacebook.FBFeedShare("https://www.game-server.example/fb/streetchaser/feedstory/milestone/" + feedLeveld + "/" + selectedLanguage,
				feedshareSuccess,feedshareFailed,listSeperatedByCommas(taggableFriendsString));
		}
	}


	/// <summary>
	/// Ticks and adds the friends on the current page only; pages hold 5 friends and currentPage
	/// counts from 1, so page p covers feedTagkeys indices 5*(p-1) to 5*(p-1)+4.
	/// </summary>
	public void feedCheckAll()
	{
		if (showLoading || showNetworkError || showFriendListError)
			return;

		int pageArrayCount = 5;

		// Pages up to Count/5 are full; later pages hold Count%5. Example: 12 friends gives full
		// pages 1 and 2, and page 3 covers the 2 items at indices 10 and 11. With 10 friends, page
		// 3 would cover 0 items.
		if (currentPage <= (fbTagableFriends.Count / 5)) {
			pageArrayCount = 5;
		} else {
			pageArrayCount = fbTagableFriends.Count % 5;
		}

		//select
		for (int i = 0; i < pageArrayCount; i++) 
		{
			fbTagableFriends [feedTagkeys [5 * (currentPage - 1) + i]].isCheckBoxTicked = true;
			addItemToList (feedTagkeys [5 * (currentPage - 1) + i]);
		}

	}


	/// <summary>
	/// Keeps the selection free of duplicates, so ticking a friend twice tags them once.
	/// </summary>
	public void addItemToList (string item)
	{
		if (!taggableFriendsString.Contains (item)) 
		{
			taggableFriendsString.Add (item);
		}
	}

	/// <summary>
	/// Removing a friend who is not selected does nothing.
	/// </summary>
	public void removeItemFromList(string item)
	{
		if (taggableFriendsString.Contains (item)) 
		{
			taggableFriendsString.Remove (item);
		}
	}

	/// <summary>
	/// Returns null, not an empty string, for an empty list; feedTagListSubmit passes that result
	/// straight to FBFeedShare. Example: ["a","b","c"] gives "a,b,c". Because the check is
	/// IsNullOrEmpty, an empty first item is dropped without a comma, so ["", "x"] gives "x".
	/// </summary>
	public static string listSeperatedByCommas(List<string> list)
	{
		string result = null;
		foreach (string item in list)
		{
			if (string.IsNullOrEmpty (result)) 
			{
				result = item;
				continue;
			}
			result = result + "," + item;
		}
		return result;
	}

	/// <summary>
	/// The answer is not used; either way the permission alert plays out, and PermissionAlertWindow
	/// clears bpermissionAlert when the reverse animation ends.
	/// </summary>
	public static void feedreply(bool val)
	{
		pAnim_permission.resetAllValues ();
		pAnim_permission.setIsReverse (true);
	}

	/// <summary>
	/// On acceptance it hides the post alert, clears both error flags and raises the invite window,
	/// then starts the taggable-friends request with its completed, failed and no-friends
	/// callbacks.
	/// </summary>
	public static void givenPermission(bool val)
	{
		if (val == true) 
		{
			pAnim_postalert.resetAllValues ();
			pAnim_postalert.setIsReverse (true);

			showNetworkError = false;
			showFriendListError = false;
			// Set before the request returns, so the invite window is already up to show a loading
			// state or an error message.
			bFeedInviteFriendAlert = true; // for Error message

			pFacebook.FBTaggableFriends (feedTagListCompleted,feedTagListFailed,feedTagNoFriends);
			// Time.time is seconds since startup, recorded as the start of the friend-list load.
			feedLoadingTime = Time.time;
			// No reverse here, so the invite window animates in.
			pAnim_feedinvite.resetAllValues ();

		} else
		{
			pAnim_postalert.resetAllValues ();
			pAnim_postalert.setIsReverse (true);
		}
	}

	/// <summary>
	/// id counts from 1, so slot id-1 receives the decoded texture. LoadImage replaces the 1x1
	/// placeholder with the image's real size. Clearing the loading flag marks the element ready to
	/// draw.
	/// </summary>
	public static void getProPicImageData(int id, byte [] _url) {
		Texture2D tempTex = new Texture2D (1, 1);
		ImageConversion.LoadImage (tempTex, _url);

		tex [id - 1] = tempTex;
		feedElementLoading[id - 1] = false;
	}

	/// <summary>
	/// Coroutine: it must be started with StartCoroutine and resumes once the download finishes.
	/// </summary>
	public static IEnumerator getImageData(int id, string _url) {
		WWW url = new WWW (_url);
		yield return url;
		// On a failed download neither the texture nor the loading flag is changed, so that
		// element keeps its loading state.
		if (url.error == null) {
			tex [id - 1] = url.texture;
			feedElementLoading [id - 1] = false;
		}
	}
		
	/// <summary>
	/// Loads each channel's last-share time and pending flag from preferences, then picks each
	/// channel's button text for the current 24-hour window. A missing key leaves the field at its
	/// current value.
	/// </summary>
	private void setSocialShareValues() 
	{
		if (CALVILIO_Preference.getInstance ()._isKey_AlreadyPresent (CALVILIO_Constants.fbLastShare)) {
			// The time is stored as a float and cast back to whole seconds.
			fbShareTime =(long) CALVILIO_Preference.getInstance ()._Get<float> (CALVILIO_Constants.fbLastShare, currentTimeSecs ());
		}
		if (CALVILIO_Preference.getInstance ()._isKey_AlreadyPresent (CALVILIO_Constants.whatsAppLastShare)) {
			whatsappShareTime =(long) CALVILIO_Preference.getInstance ()._Get<float> (CALVILIO_Constants.whatsAppLastShare, currentTimeSecs ());
		}
		if (CALVILIO_Preference.getInstance ()._isKey_AlreadyPresent (CALVILIO_Constants.smsLastShare)) {
			smsShareTime =(long) CALVILIO_Preference.getInstance ()._Get<float> (CALVILIO_Constants.smsLastShare, currentTimeSecs ());
		}
		if (CALVILIO_Preference.getInstance ()._isKey_AlreadyPresent (CALVILIO_Constants.mailLastShare)) {
			mailShareTime =(long) CALVILIO_Preference.getInstance ()._Get<float> (CALVILIO_Constants.mailLastShare, currentTimeSecs ());
		}
		if (CALVILIO_Preference.getInstance ()._isKey_AlreadyPresent (CALVILIO_Constants.instaLastShare)) {
			instaShareTime =(long) CALVILIO_Preference.getInstance ()._Get<float> (CALVILIO_Constants.instaLastShare, currentTimeSecs ());
		}
		if (CALVILIO_Preference.getInstance ()._isKey_AlreadyPresent (CALVILIO_Constants.twitterLastShare)) {
			twitterShareTime =(long) CALVILIO_Preference.getInstance ()._Get<float> (CALVILIO_Constants.twitterLastShare, currentTimeSecs ());
		}
		if (CALVILIO_Preference.getInstance ()._isKey_AlreadyPresent (CALVILIO_Constants.pendingFBShare)) {
			isPendingfbShare = CALVILIO_Preference.getInstance ()._Get<int> (CALVILIO_Constants.pendingFBShare, 0);
		}
		if (CALVILIO_Preference.getInstance ()._isKey_AlreadyPresent (CALVILIO_Constants.pendingwhatsAppShare)) {
			isPendingwhatsappShare = CALVILIO_Preference.getInstance ()._Get<int> (CALVILIO_Constants.pendingwhatsAppShare, 0);
		}
		if (CALVILIO_Preference.getInstance ()._isKey_AlreadyPresent (CALVILIO_Constants.pendingSMSShare)) {
			isPendingsmsShare = CALVILIO_Preference.getInstance ()._Get<int> (CALVILIO_Constants.pendingSMSShare, 0);
		}
		if (CALVILIO_Preference.getInstance ()._isKey_AlreadyPresent (CALVILIO_Constants.pendingMailShare)) {
			isPendingmailShare = CALVILIO_Preference.getInstance ()._Get<int> (CALVILIO_Constants.pendingMailShare, 0);
		}
		if (CALVILIO_Preference.getInstance ()._isKey_AlreadyPresent (CALVILIO_Constants.pendingInstaShare)) {
			isPendinginstaShare = CALVILIO_Preference.getInstance ()._Get<int> (CALVILIO_Constants.pendingInstaShare, 0);
		}
		if (CALVILIO_Preference.getInstance ()._isKey_AlreadyPresent (CALVILIO_Constants.pendingTwitterShare)) {
			isPendingtwitterShare = CALVILIO_Preference.getInstance ()._Get<int> (CALVILIO_Constants.pendingTwitterShare, 0);
		}
			
		//###check last share time is 24 hrs or not ###
		if (currentTimeSecs () - fbShareTime >= 86400L) 
		{
			CALVILIO_Constants.fbText = CALVILIO_Constants.Get2Lives;
		} else 
		{
			if (isPendingfbShare == 1) {
				CALVILIO_Constants.fbText = CALVILIO_Constants.Processing;
			} else 
			{
				CALVILIO_Constants.fbText = CALVILIO_Constants.LifeAdded;
			}
		}
		if (currentTimeSecs () - whatsappShareTime >= 86400L) {
			CALVILIO_Constants.whatsAppText = CALVILIO_Constants.Get1Life;
		} else 
		{
			if (isPendingwhatsappShare == 1) {
				CALVILIO_Constants.whatsAppText = CALVILIO_Constants.Processing;
			} else 
			{
				CALVILIO_Constants.whatsAppText = CALVILIO_Constants.LifeAdded;
			}
		}
		if (currentTimeSecs () - smsShareTime >= 86400L) {
			CALVILIO_Constants.smsText = CALVILIO_Constants.Get1Life;
		} else 
		{
			if (isPendingsmsShare == 1) {
				CALVILIO_Constants.smsText = CALVILIO_Constants.Processing;
			} else 
			{
				CALVILIO_Constants.smsText = CALVILIO_Constants.LifeAdded;
			}
		}
		if (currentTimeSecs () - mailShareTime >= 86400L) {
			CALVILIO_Constants.mailText = CALVILIO_Constants.Get1Life;
		} else 
		{
			if (isPendingmailShare == 1) {
				CALVILIO_Constants.mailText = CALVILIO_Constants.Processing;
			} else 
			{
				CALVILIO_Constants.mailText = CALVILIO_Constants.LifeAdded;
			}
		}
		if (currentTimeSecs () - instaShareTime >= 86400L) {
			CALVILIO_Constants.instaText = CALVILIO_Constants.Get1Life;
		} else 
		{
			if (isPendinginstaShare == 1) {
				CALVILIO_Constants.instaText = CALVILIO_Constants.Processing;
			} else 
			{
				CALVILIO_Constants.instaText = CALVILIO_Constants.LifeAdded;
			}
		}
		if (currentTimeSecs () - twitterShareTime >= 86400L) {
			CALVILIO_Constants.twitterText = CALVILIO_Constants.Get1Life;
		} else 
		{
			if (isPendingtwitterShare == 1) {
				CALVILIO_Constants.twitterText = CALVILIO_Constants.Processing;
			} else 
			{
				CALVILIO_Constants.twitterText = CALVILIO_Constants.LifeAdded;
			}
		}

	}

	/// <summary>
	/// Does nothing without a Facebook login and an internet connection.
	/// </summary>
	public static void postFeedStory(int type , string levelId, string chaseScore)
	{
		if (!pFacebook.isFBLoginSucess () || !pHero.isConnectedInternet())
			return;

		// Kept in static fields so feedTagListSubmit can share the same story later, after the
		// permission and friend-tagging steps.
		feedType = type;
		feedLeveld = levelId;
		feedChaseScore = chaseScore;
		bnormalFeedShare = true;

		//feedType 0 = milestoneStory and
		//feedType 1 = crossedScoreStory
		if(pFacebook.HavePublishPermission)
		{
			// With publish permission the story is shared at once, with no tagged friends.
			if (feedType == 1) 
			{
				//perCrossedScore  + selectlang							
				pFacebook.FBFeedShare("https://www.game-server.example/fb/streetchaser/feedstory/crossedscore/" + feedChaseScore + "/" + selectedLanguage,
					feedshareSuccess , feedshareFailed , null);
			} else if (feedType == 0) 
			{
				//permilestonelevel		
				pFacebook.FBFeedShare("https://www.game-server.example/fb/streetchaser/feedstory/milestone/" + feedLeveld + "/" + selectedLanguage,
					feedshareSuccess , feedshareFailed , null);
			}
		}
		else
		{
			// Without permission, it shows the post alert and logs the popup to analytics.
			bPostFBAlert = true;
			pAnim_postalert.resetAllValues ();
			pHero.post_Analytics_Popup("FeedStory");
		}
	}

	/// <summary>
	/// Draws the "share on Facebook?" alert over a grey overlay each frame while bPostFBAlert is
	/// set. The panel, icon, label and buttons all share one eased horizontal offset from
	/// pAnim_postalert, so they slide together.
	/// </summary>
	private void PostonFB_AlertWindow ()
	{
		pCalvilio_Textures.DrawTexture (CALVILIO_Constants._GreyOverLay, new Rect (0, 0, Screen.width, Screen.height));
		float currentTtY = pAnim_postalert.easeFunctions(Screen.width - CALVILIO_UIcommonFunc.ScaleX(10), 0f, 1f, 29);

		// Once the reverse animation has finished, the flag is cleared and nothing is drawn, which
		// closes the window.
		if (pAnim_postalert.isAnimFinished () && pAnim_postalert.getIsReverse()) 
		{
			bPostFBAlert = false;
		} else
		{
			pCalvilio_Textures.DrawTexture (CALVILIO_Constants._NotEnoughKeys_BG, new Rect (rect_postonFB.x + currentTtY, rect_postonFB.y, rect_postonFB.width, rect_postonFB.height));
			pCalvilio_Textures.DrawTexture (CALVILIO_Constants._FbIcon, new Rect (rect_postonFB.x + currentTtY - CALVILIO_UIcommonFunc.ScaleX(5), rect_postonFB.y - CALVILIO_UIcommonFunc.ScaleY(5), CALVILIO_UIcommonFunc.ScaleX(33), CALVILIO_UIcommonFunc.ScaleX(33)));

 			//TEXT: Share On facebook?
			pCalvilio_Lable.DrawLable (new Rect (rect_postonFB.x + currentTtY , rect_postonFB.y +  CALVILIO_UIcommonFunc.ScaleY(35),rect_postonFB.width , CALVILIO_UIcommonFunc.ScaleY(15)),
				CALVILIO_Constants.ShareOnFB, CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(16),
				TextAnchor.MiddleCenter, true, Color.white, 0, Color.black, new Vector2 (2, 2));

			// The x is rebuilt from the button's original position plus the offset every frame, so
			// the offset never accumulates.
			But_postFB_Yes.setX(But_postFB_Yes.getOriginalDimension().x + currentTtY);
			But_postFB_Yes.Draw_Button ();
			But_postFB_No.setX(But_postFB_No.getOriginalDimension().x + currentTtY);
			But_postFB_No.Draw_Button ();

			pCalvilio_Lable.DrawLable (But_postFB_Yes.getCurrentDimension(),
				CALVILIO_Constants.Yes, CALVILIO_Constants.Font_LemonR, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleCenter, true,
				Color.white, 2, Color.black, new Vector2 (1, 1));

			pCalvilio_Lable.DrawLable (But_postFB_No.getCurrentDimension(),
				CALVILIO_Constants.No, CALVILIO_Constants.Font_LemonR, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleCenter, true,
				Color.white, 2, Color.black, new Vector2 (1, 1));
		}
	}

	/// <summary>
	/// Draws the permission prompt the same way as the post alert, using pAnim_permission and
	/// rect_permission.
	/// </summary>
	private void PermissionAlertWindow ()
	{
		pCalvilio_Textures.DrawTexture (CALVILIO_Constants._GreyOverLay, new Rect (0, 0, Screen.width, Screen.height));
		float currentTtY = pAnim_permission.easeFunctions(Screen.width - CALVILIO_UIcommonFunc.ScaleX(10), 0f, 1f, 29);

		if (pAnim_permission.isAnimFinished () && pAnim_permission.getIsReverse()) 
		{
			bpermissionAlert = false;
			// When this prompt came from the first-mission flow, closing it also runs that flow's
			// close handling.
			if (bFirstMissionFbAlert)
			{
				frstMissionFbalertCloseButEvents();
			}
		} else
		{
			pCalvilio_Textures.DrawTexture (CALVILIO_Constants._NotEnoughKeys_BG, new Rect (rect_permission.x + currentTtY, rect_permission.y, rect_permission.width, rect_permission.height));
			pCalvilio_Textures.DrawTexture (CALVILIO_Constants._FbIcon, new Rect (rect_permission.x + currentTtY - CALVILIO_UIcommonFunc.ScaleX(5), rect_permission.y - CALVILIO_UIcommonFunc.ScaleY(5), CALVILIO_UIcommonFunc.ScaleX(33), CALVILIO_UIcommonFunc.ScaleX(33)));

			// English text uses a fixed size; other languages take a size from
			// PurchaseScreen_fontSize based on the text's length.
			if (bIsEnglishLanguage) {
				pCalvilio_Lable.DrawLable (new Rect (rect_permission.x + currentTtY + CALVILIO_UIcommonFunc.ScaleX(5) , rect_permission.y +  CALVILIO_UIcommonFunc.ScaleY(50),rect_permission.width - CALVILIO_UIcommonFunc.ScaleX(14) , CALVILIO_UIcommonFunc.ScaleY(15)),
					CALVILIO_Constants.AcceptNextScreen, CALVILIO_Constants.Font_Nunito_Bold, (int)CALVILIO_UIcommonFunc.ScaleX(13),
					TextAnchor.MiddleCenter, true, Color.white, 0, Color.black, new Vector2 (2, 2));
			} else 
			{
				pCalvilio_Lable.DrawLable (new Rect (rect_permission.x + currentTtY + CALVILIO_UIcommonFunc.ScaleX(5) , rect_permission.y +  CALVILIO_UIcommonFunc.ScaleY(50),rect_permission.width - CALVILIO_UIcommonFunc.ScaleX(14) , CALVILIO_UIcommonFunc.ScaleY(15)),
					CALVILIO_Constants.AcceptNextScreen , CALVILIO_Constants.Font_Nunito_Bold, (int)PurchaseScreen_fontSize(CALVILIO_Constants.AcceptNextScreen.Length),
					TextAnchor.MiddleCenter, true, Color.white, 0, Color.black, new Vector2 (2, 2));
			}

			But_permission_Yes.setX(But_permission_Yes.getOriginalDimension().x + currentTtY);
			But_permission_Yes.Draw_Button ();
			But_permission_No.setX(But_permission_No.getOriginalDimension().x + currentTtY);
			But_permission_No.Draw_Button ();

			pCalvilio_Lable.DrawLable (But_permission_Yes.getCurrentDimension(),
				CALVILIO_Constants.Yes, CALVILIO_Constants.Font_LemonR, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleCenter, true,
				Color.white, 2, Color.black, new Vector2 (1, 1));

			pCalvilio_Lable.DrawLable (But_permission_No.getCurrentDimension(),
				CALVILIO_Constants.No, CALVILIO_Constants.Font_LemonR, (int)CALVILIO_UIcommonFunc.ScaleX(15), TextAnchor.MiddleCenter, true,
				Color.white, 2, Color.black, new Vector2 (1, 1));
		}
	}

}
