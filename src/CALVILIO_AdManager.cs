using UnityEngine;
using System.Collections;
using System;
using GoogleMobileAds.Api;

public class CALVILIO_AdManager
{
	System.Action<string,double> delegateRewardedVideoAd;
	System.Action<bool>delegateRewardedVideoAdClosed;
	System.Action<bool>delegateAdView;

	const int DEF_INTERSHOWINTERVAL = 3;
	const int DEF_STARTUPAD = 1;
	const int DEF_STARTUPFB = 0;
	
	int interShowIntervel;
	int startupAd;
	public int firstFBCheck;
	public int  rateITVal;
	public int php_canShowGDPR;

	double lastIntetAdShown ;
	public webView pWebViewObj;

	public BannerView bannerView;
	public bool bDisabledAd{get;set;}
	private InterstitialAd interstitial;
	private RewardBasedVideoAd rewardBasedVideo;
	
	string iosBannerAdID;
	string iosInterAdID;
	string andBannerAdID;
	string andInterAdID;
	
	string iosRewardedAdID;
	string andRewardedAdID;
	
	string iosPanelAdUrl;
	string andPanelAdUrl;
	static public string OutputMessage { set { outputMessage = value; } }
	static string outputMessage = null;


	string kInetrShowIntervel = "kInetrShowIntervel";
	string kInetrStartupAdShow= "kInetrStartupAdShow";
	string kFBEnabled = "kisFBEnabled";
	bool bRewardedVideoCompleted = false;
	bool bRewardedVideoAdLoaded = false;

	float fStartupAdTime = 3.0f;

	// Compute the number of milliseconds elapsed since January 1, 2017.
	DateTime Jan1st2017 = new DateTime(2017, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	public CALVILIO_AdManager(string timeInterUrl = null, AdPosition _adPos = AdPosition.Bottom) 
		// banner is on bottom of the screen
	{
		bDisabledAd = false;
		bRewardedVideoCompleted = false;
		bRewardedVideoAdLoaded = false;
		if(PlayerPrefs.HasKey(kInetrStartupAdShow)){
			startupAd = PlayerPrefs.GetInt(kInetrStartupAdShow,DEF_STARTUPAD);
		}
		else{
			startupAd = DEF_STARTUPAD;
		}

		if (PlayerPrefs.HasKey(kInetrShowIntervel)){
			interShowIntervel = PlayerPrefs.GetInt(kInetrShowIntervel,DEF_INTERSHOWINTERVAL);
		}
		else{
			interShowIntervel = DEF_INTERSHOWINTERVAL;
		}

		if(PlayerPrefs.HasKey(kFBEnabled)){
			firstFBCheck =	PlayerPrefs.GetInt(kFBEnabled,DEF_STARTUPFB);
		}
		else{
			firstFBCheck = DEF_STARTUPFB;
		}


		php_canShowGDPR = 1;

		if(timeInterUrl != null){
			Coroutiner.StartCoroutine(geturlData(new WWW(timeInterUrl)));
		}

		pWebViewObj = new webView(null,null);
		pWebViewObj.setWebViewMargins(25,50,25,20);			

		// Starting the clock now means the first non-startup interstitial waits a full interval.
		// With the default of 3 minutes, that is more than 180000 ms after construction.
		lastIntetAdShown = currentTimeMillis ();
	}
	public void Log(string str)
	{ 
	}
	public void setAdViewDelegate(Action<bool> _delegateAdView){
		delegateAdView = _delegateAdView;
	}

	public void setRewardedVideoAdDelegate(Action<string,double>_methodInfo,Action<bool>_delegateClosed = null)
	{
		delegateRewardedVideoAd = _methodInfo;
		delegateRewardedVideoAdClosed = _delegateClosed;
	}
	public bool isInstalledApp(string bundleID)
	{
		return pWebViewObj.isInstalledApp(bundleID);
	}


	/// <summary>
	/// The response is space-separated integers in a fixed order: startup flag, interval in
	/// minutes, reward video time, FB flag, rate value, GDPR flag. For example, "1 3 30 0 1 1". The
	/// first two fields are required, and a missing or non-numeric one throws and ends the
	/// coroutine before later fields are read.
	/// </summary>
	IEnumerator geturlData(WWW timeInterUrl)
	{
		// wait till all data are downloaded
		yield return timeInterUrl;
		
		//if is connected to internet and url is margonled appropriately 
		// if interstitial url is in wrong format, it returns no url and this null.
		if (timeInterUrl.error == null)
		{
			string[] a = timeInterUrl.text.Split(' ');
			startupAd = Convert.ToInt32(a[0]); 
			PlayerPrefs.SetInt(kInetrStartupAdShow,startupAd);

			interShowIntervel = Convert.ToInt32(a[1]); 
			PlayerPrefs.SetInt(kInetrShowIntervel,interShowIntervel);
			if(a.Length >= 3)
			{
				CALVILIO_GameView.setRewardVideoTimeFromPhp(Convert.ToInt32(a[2]));
			}
			if(a.Length >= 4)
			{
				firstFBCheck = Convert.ToInt32(a[3]);
			}
			// This is saved even when the fourth field is absent, so the value already held is
			// written back unchanged.
			PlayerPrefs.SetInt(kFBEnabled,firstFBCheck);

			// Reset on every successful response and not saved, so a reply without a fifth field
			// leaves it at 0.
			rateITVal = 0;
			if(a.Length >= 5)
			{
				rateITVal = Convert.ToInt32(a[4]);
			}
			if(a.Length >= 6)
			{
				// Not saved to PlayerPrefs; each launch starts at 1 until a sixth field arrives.
				php_canShowGDPR = Convert.ToInt32(a[5]);
			}
		}
	}


	double currentTimeMillis()
	{
		return (DateTime.UtcNow - Jan1st2017).TotalMilliseconds;
	}
	public void initInterAdIDs(string _iosInterAdID ,string _andInterAdID)
	{
		iosInterAdID = _iosInterAdID;
		andInterAdID = _andInterAdID;

		// Only the Android unit id is used to initialize and create the interstitial; the iOS id
		// is stored but not read here.
		string adUnitId = andInterAdID;
		MobileAds.SetiOSAppPauseOnBackground(true);
		// Initialize the Google Mobile Ads SDK.
		MobileAds.Initialize(adUnitId);

		// Create an interstitial.
		interstitial = new InterstitialAd(adUnitId);


		// Called when an ad request has successfully loaded.
		interstitial.OnAdLoaded += HandleInterstitialLoaded;
		// Called when an ad request failed to load.
		interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
		// Called when an ad is shown.
		interstitial.OnAdOpening += HandleInterstitialOpened;
		// Called when the ad is closed.
		interstitial.OnAdClosed += HandleInterstitialClosed;
		// Called when the ad click caused the user to leave the application.
		interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;

		RequestInterstitial();
		// The startup ad is started here, so initInterAdIDs must run after the server values or
		// prefs are loaded if they should take effect.
		ShowStartupAd();


	}
	public void initRewardAdIDs(string _iosRewardedAdID ,string _andRewardedAdID)
	{
		iosRewardedAdID = _iosRewardedAdID;
		andRewardedAdID = _andRewardedAdID;
		string adUnitId = andRewardedAdID;
		
		// Get singleton reward based video ad reference.
		this.rewardBasedVideo = RewardBasedVideoAd.Instance;
		
		// RewardBasedVideoAd is a singleton, so handlers should only be registered once.
		this.rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
		// RewardBasedVideoAd is shared, so calling initRewardAdIDs twice would add each handler
		// twice and fire every callback twice.
		this.rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
		this.rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
		this.rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
		this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
		this.rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
		this.rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;
		
		this.RequestRewardBasedVideo();
	}
	public void initPanelAdURL(string _iosPanelAdUrl ,string _andPanelAdUrl, string closeBtn = null)
	{
		iosPanelAdUrl = _iosPanelAdUrl;
		andPanelAdUrl = _andPanelAdUrl;
	}
	public void showBannerAd()
	{
		bannerView.Show();	
	}
	public void hideBannerAd()
	{
		bannerView.Hide();	
	}
	public void destroyBannerAd()
	{
		bannerView.Destroy();	
	}
	private void RequestBanner()
	{
		if (bDisabledAd)
			return;	

		bannerView.LoadAd(this.createAdRequest());
	}
	public void RequestInterstitial() // start from here to test google ads
	{
		if (bDisabledAd)
			return;

		// The load is skipped while one is already loaded, so repeated calls do not replace a
		// ready ad.
		if (!interstitial.IsLoaded()) 
		{
			interstitial.LoadAd(createAdRequest());
		}		
	}
	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder().Build();
	}
	public void RequestRewardBasedVideo()
	{
		if (bDisabledAd)
			return;
		
		string adUnitId = andRewardedAdID;
		if (!this.isRewardBasedVideoAvailable())
		{
			this.rewardBasedVideo.LoadAd(this.createAdRequest(), adUnitId);
		}
	}

	public bool isInterstitialAdAvailable() // start from here to test google ads
	{
		return interstitial.IsLoaded();
	}
	public bool isRewardBasedVideoAvailable()
	{
		return bRewardedVideoAdLoaded;
	}

	public void loadReqRewardBasedVideo()
	{
		if (!this.isRewardBasedVideoAvailable())
		{
			RequestRewardBasedVideo();
		}
	}


	public void ShowStartupAd()
	{
		if (bDisabledAd)
			return;
		// if need to show ad when app first starts, means DEF_STARTUPAD = 1;
		if (startupAd == DEF_STARTUPAD)
		{
			RequestInterstitial();
			Coroutiner.StartCoroutine(ShowStartupInter());
		}
	}
	        
	IEnumerator ShowStartupInter()
	{
		// The delay gives the interstitial requested just before it time to load. If it has not
		// loaded, ShowInterstitial only issues another request.
		yield return new WaitForSeconds(fStartupAdTime);
		if (
			CALVILIO_Preference.getInstance()._Get<int>(CALVILIO_Constants.playerPref_RemoveAds,0) == 0 &&
			CALVILIO_GameView.CanIgnoreAdOnFirstInstall() &&
			CALVILIO_GameView.bIsShowGPluseLoginAlert == false &&
			CALVILIO_GameView.bInappAlert == false &&
			CALVILIO_GameView.bGameUpdateAlert == false
		)
		{
			ShowInterstitial(true);
		}
	}
	
	private bool isConnectedInternet()
	{
		// Platform 2 is always treated as offline, so no interstitial or rewarded video is shown
		// there.
		if (CALVILIO_GameView.nGetCurrentPlatform() == 2) //WindowsP8
			return false;
		// delegate function to check if cell or wifi is connected.
		if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork 
		    || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
			return true;
		else return false;
	}
	public void testShowInterstial() // start from here to test google ads
	{

		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
		} else {
			RequestInterstitial();
		}
	}
	public void ShowInterstitial(bool bStartup = false)  // start from here to test google ads
	{
		// if ads is disabled, return
		if (bDisabledAd || !isConnectedInternet() || !CALVILIO_GameView.pHero.bCanShowAdOnForeGround)
			return;

		// interval from the startup
		if(bStartup || (currentTimeMillis () - lastIntetAdShown) > TimeSpan.FromMinutes (interShowIntervel).TotalMilliseconds)
		{
			// if interstitial ad is available??
			if (interstitial.IsLoaded ()) {
				interstitial.Show ();
				// The time is stamped only when an ad is actually shown; if none is loaded, a load
				// is requested and the next call tries again.
				lastIntetAdShown = currentTimeMillis ();
			} else {
				RequestInterstitial();
			}
		}
	}

	public void ShowRewardBasedVideo() // start from here to test google ads
	{
		if (bDisabledAd || !isConnectedInternet())
			return;

		if (this.rewardBasedVideo.IsLoaded()) 
		{
			this.Log("Reward based video ad is Loaded..");
			this.rewardBasedVideo.Show();
		}
		else 
		{
			this.Log("Reward based video ad is not ready yet.");
			RequestRewardBasedVideo();
		}
	}
	public void ShowPanelAds()
	{
		Coroutiner.StartCoroutine(pWebViewObj.LoadUrl(andPanelAdUrl));
	}
	public void OnClosePanelAdView()
	{
		pWebViewObj.OnClose();
	}
	
	public void HandleAdLoaded(object sender, EventArgs args)  // start from here to test google ads
	{
		this.Log("HandleAdLoaded event received.");
	}
	
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args) 
	                  // start from here to test google ads
	{
		this.Log("HandleFailedToReceiveAd event received with message: " + args.Message);
	}

	public void HandleAdOpened(object sender, EventArgs args) 
	                  // start from here to test google ads
	{
		this.Log("HandleAdOpened event received");
	}
	
	void HandleAdClosing(object sender, EventArgs args) 
	                  // start from here to test google ads
	{
		Log("HandleAdClosing event received");
	}

	public void HandleAdClosed(object sender, EventArgs args) 
	                  // start from here to test google ads
	{
		this.Log("HandleAdClosed event received");
	}
	
	public void HandleAdLeftApplication(object sender, EventArgs args) // start from here to test google ads
	{
		this.Log("HandleAdLeftApplication event received");
	}
	
	public void HandleInterstitialLoaded(object sender, EventArgs args) // start from here to test google ads
	{
		this.Log("HandleInterstitialLoaded event received.");
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args) // start from here to test google ads
	{
		this.Log("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}
	
	public void HandleInterstitialOpened(object sender, EventArgs args) // start from here to test google ads
	{
		this.Log("HandleInterstitialOpened event received");
		if(delegateAdView != null)
		{
			delegateAdView(true);
		}
	}
	
	void HandleInterstitialClosing(object sender, EventArgs args) // start from here to test google ads
	{
		this.Log("HandleInterstitialClosing event received");
	}
	
	public void HandleInterstitialClosed(object sender, EventArgs args) // start from here to test google ads
	{
		if(delegateAdView != null)
		{
			delegateAdView(false);
		}

		this.Log("HandleInterstitialClosed event received");
		// Request the next interstitial as soon as one closes, so one is usually ready by the time
		// the interval has passed.
		interstitial.Destroy();
		interstitial = new InterstitialAd(andInterAdID);
		interstitial.OnAdLoaded += HandleInterstitialLoaded;
		interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.OnAdOpening += HandleInterstitialOpened;
		interstitial.OnAdClosed += HandleInterstitialClosed;
		interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;
		RequestInterstitial();

	}
	
	public void HandleInterstitialLeftApplication(object sender, EventArgs args) // start from here to test google ads
	{
		this.Log("HandleInterstitialLeftApplication event received");
	}

	public void HandleRewardBasedVideoLoaded(object sender, EventArgs args) // start from here to test google ads
	{
		this.Log("HandleRewardBasedVideoLoaded event received.");
		// isRewardBasedVideoAvailable reads only this flag, which is kept up to date by the load,
		// fail, leave and close events, not by asking the SDK.
		bRewardedVideoAdLoaded = true;
	}
	
	public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args) // start from here to test google ads
	{
		this.Log("HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);
		bRewardedVideoAdLoaded = false;
	}
	
	public void HandleRewardBasedVideoOpened(object sender, EventArgs args) // start from here to test google ads
	{
		this.Log("HandleRewardBasedVideoOpened event received");
		// Reset per showing so a reward from an earlier video cannot count for this one.
		bRewardedVideoCompleted = false;
		if(delegateAdView != null)
		{
			delegateAdView(true);
		}
		// A rewarded video also restarts the interstitial spacing, so a full-screen ad cannot
		// follow straight after one; this is set again on close, so the wait is counted from when
		// the video ends.
		lastIntetAdShown = currentTimeMillis(); // by this when the ad is played the time is updated and next ad will be played afte interShowIntervel time.
	}
	
	public void HandleRewardBasedVideoStarted(object sender, EventArgs args) // start from here to test google ads
	{
		this.Log("HandleRewardBasedVideoStarted event received");
	}
	
	public void HandleRewardBasedVideoClosed(object sender, EventArgs args) // start from here to test google ads
	{
		this.Log("HandleRewardBasedVideoClosed event received");
		lastIntetAdShown = currentTimeMillis(); // by this when the ad is played the time is updated and next ad will be played afte interShowIntervel time.
		// This flag must be cleared before the request below, because RequestRewardBasedVideo
		// skips loading while the flag still says an ad is loaded.
		bRewardedVideoAdLoaded = false;
		RequestRewardBasedVideo();
		
		if(delegateAdView != null)
		{
			delegateAdView(false);
		}
		
		// The close callback gets true only if the rewarded event fired after the last open, since
		// opening resets bRewardedVideoCompleted.
		if(delegateRewardedVideoAdClosed != null && bRewardedVideoCompleted)
		{
			delegateRewardedVideoAdClosed(true);
		}
		else if(delegateRewardedVideoAdClosed != null)
		{
			delegateRewardedVideoAdClosed(false);
		}
	}
	
	public void HandleRewardBasedVideoRewarded(object sender, Reward args) // start from here to test google ads
	{
		string type = args.Type;
		double amount = args.Amount;
		this.Log("HandleRewardBasedVideoRewarded event received for " + amount.ToString() + " " + type);
		bRewardedVideoCompleted = true;
		if (delegateRewardedVideoAd != null) 
		{
			delegateRewardedVideoAd(type, amount);
		}
	}
	
	public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args) 
															// start from here to test google ads
	{
		this.Log("HandleRewardBasedVideoLeftApplication event received");
		// Leaving the app through the ad also counts as not loaded, so the next request will load
		// a fresh video.
		bRewardedVideoAdLoaded = false;
	}

}
