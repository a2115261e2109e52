// Stand-in for the Google Mobile Ads SDK for Unity (ads): an ad loads at once; Show raises opening and closed, and a rewarded video also started and its reward, so the scripts' reward paths run; FullScreenAd.Shown records each ad shown.
using System;
using System.Collections.Generic;
namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight, Center }
	public class AdRequest { public class Builder { public AdRequest Build() => new AdRequest(); } }
	public class AdFailedToLoadEventArgs : EventArgs { public string Message { get; set; } }
	public class Reward : EventArgs { public string Type { get; set; } public double Amount { get; set; } }

	public static class MobileAds
	{
		public static void Initialize(string appId) { }
		public static void SetiOSAppPauseOnBackground(bool pause) { }
	}

	public class BannerView
	{
		public void LoadAd(AdRequest request) { }
		public void Show() { }
		public void Hide() { }
		public void Destroy() { }
	}

	// What an interstitial and a rewarded video share: load at once, show once per load.
	public abstract class FullScreenAd
	{
		/// <summary>Every ad shown since the app's start, by kind ("InterstitialAd", "RewardBasedVideoAd").</summary>
		public static readonly List<string> Shown = new List<string>();
		bool loaded;
		public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public void LoadAd(AdRequest request)
		{
			loaded = true;
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}
		public bool IsLoaded() => loaded;
		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Shown.Add(GetType().Name);
			UnityEngine.Debug.Log("Ad shown: " + GetType().Name);
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			Play();
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
		protected virtual void Play() { }
	}

	public class InterstitialAd : FullScreenAd
	{
		public InterstitialAd(string adUnitId) { }
		public void Destroy() { }
	}

	public class RewardBasedVideoAd : FullScreenAd
	{
		public static RewardBasedVideoAd Instance { get; private set; } = new RewardBasedVideoAd();
		internal static void Reset() { Instance = new RewardBasedVideoAd(); Shown.Clear(); } // an app start (EngineHost.Reset): no handler of an earlier run stays
		public event EventHandler<EventArgs> OnAdStarted;
		public event EventHandler<Reward> OnAdRewarded;
		public void LoadAd(AdRequest request, string adUnitId) => LoadAd(request);
		protected override void Play()
		{
			OnAdStarted?.Invoke(this, EventArgs.Empty);
			OnAdRewarded?.Invoke(this, new Reward { Type = "Reward", Amount = 1 });
		}
	}
}
