using UnityEngine;

using System;





#if UNITY_ANDROID
using GooglePlayGames;

#endif

public class CALVILIO_LeaderboardAchievements
{
	public bool isGameCenterProcessed = false;
	string KEY_LEADERBOARD_SIGNIN = "kleaderboardachivementsignin";
	string KEY_GAME_LAUNCHES_GPLUS_SIGN_IN_ALERT = "kgamelunchgplusesignin";
	static CALVILIO_LeaderboardAchievements pLeaderBoardObj = null;
	bool bShowSignInAlert = false;
	public double gameCenterProcessStartTime = 0.0;

	static System.Action<bool> firstCallback;
	static System.Action<bool> secondCallback;
	

	public CALVILIO_LeaderboardAchievements()
	{
#if UNITY_ANDROID
		PlayGamesPlatform.DebugLogEnabled = true;
		PlayGamesPlatform.Activate();
		// Loging to gplus + when the leader board achiv login success is set to 1 from the login scene
		if(CALVILIO_Preference.getInstance()._Get<int>(KEY_LEADERBOARD_SIGNIN,0) == 1)
        {
            LeaderAchivLogin();
        }
#endif
	}

	public static CALVILIO_LeaderboardAchievements getInstance()
	{
		if(pLeaderBoardObj == null)
		{
			pLeaderBoardObj = new CALVILIO_LeaderboardAchievements();
		}
		return pLeaderBoardObj;
	}

	/// <summary>
	/// Determines whether this instance is gpluse signin checking.
	/// </summary>
	/// <returns><c>true</c> if this instance is gpluse signin checking; otherwise, <c>false</c>.</returns>
	/// // if the user has already signed signin, donot show the alert
	/// if not show once for now always
	public bool isGpluseSigninChecking()
	{

		if(isLogInSucess()) 
		{
			bShowSignInAlert = false;
		}
		else if(CALVILIO_Preference.getInstance()._Get<int>(KEY_LEADERBOARD_SIGNIN,0) == 0 )
		{
			int count = CALVILIO_Preference.getInstance()._Get<int>(KEY_GAME_LAUNCHES_GPLUS_SIGN_IN_ALERT,0);
			if(count <=21 && count% 5 == 0)
			{
				bShowSignInAlert = true;	// show sign in after game launch
				CALVILIO_Preference.getInstance()._Set<int>(KEY_GAME_LAUNCHES_GPLUS_SIGN_IN_ALERT,count = count + 1);
			}
			else{
				bShowSignInAlert = false;
				CALVILIO_Preference.getInstance()._Set<int>(KEY_GAME_LAUNCHES_GPLUS_SIGN_IN_ALERT,count = count + 1);
			}
			
		}
		return bShowSignInAlert;
	}
	/// <summary>
	/// Determines whether this instance is log in sucess.
	/// </summary>
	/// <returns><c>true</c> if this instance is log in sucess; otherwise, <c>false</c>.</returns>
	public bool isLogInSucess()
	{
		return Social.localUser.authenticated;
	}

	/// <summary>
	/// Method is called when called from login page with user interaction!!
	/// </summary>
	public void LeaderAchivLogin()
	{
		try 
		{
			if (!Social.localUser.authenticated) 
			{
				Social.localUser.Authenticate ((bool sucess) => {
					/// if successfully logged in
					isGameCenterProcessed = true;
					if (sucess)
					{
						CALVILIO_Preference.getInstance()._Set<int>(KEY_LEADERBOARD_SIGNIN,1);
					}
					else
					{
						// set ni the login page for method AppDelegate::showGpPlusLoginPage() just return to main menu
					}
				});
			}
		}       
		catch(Exception)
		{
		}
	}
	/// <summary>
	/// Method called from login page without user interaction!!
	/// </summary>
	public void LeaderAchivLoginOnStart()
	{
		try 
		{
			isGameCenterProcessed = true;
			if (!Social.localUser.authenticated) 
			{
				Social.localUser.Authenticate ((bool sucess) => {
					
					if (sucess )
					{
						CALVILIO_Preference.getInstance()._Set<int>(KEY_LEADERBOARD_SIGNIN,1);
					}
					else
					{
						// set ni the login page for method AppDelegate::showGpPlusLoginPage() just return to main menu
					}
				});
			}
		}       
		catch(Exception)
		{
		}
		
	}

	public void OnShowLeaderBoard(){
		Social.ShowLeaderboardUI();
	}
	public void OnShowAchievements()
	{
		Social.ShowAchievementsUI();
	}
	
	/// <summary>
	/// Reports progress to gamecenter
	/// </summary>
	/// <param name="archmentId">Achievement identifier</param>
	/// <param name="progress">in per</param>
	public void OnCompleteAchievements(string achivmentId , double progress){
		// only proceed if gamecenter is enabled
		if (Social.localUser.authenticated)
		{
			Social.ReportProgress(achivmentId, progress, (bool success) => {
				if (success)
				{
				}
				else
				{
				}
			});
		}
	}
	
	
	/// <summary>
	/// Adding the score to leaderborad
	/// </summary>
	/// <param name="scoreValue">Leaderboard identifier.</param>
	public void OnAddScoreToLeaderBorad(string leaderboardId , long score){
		// only proceed if gamecenter is enabled
		if (Social.localUser.authenticated)
		{
			Social.ReportScore(score, leaderboardId, (bool success) => {
				if (success)
				{
				}
				else
				{
				}
			});
		}
	}

	// sign out from the google
	public void gpluseSignOut() {
#if UNITY_ANDROID
		((PlayGamesPlatform)Social.Active).SignOut();
#endif
	}
}
