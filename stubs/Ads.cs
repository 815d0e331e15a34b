// Stand-ins for the ad networks' SDKs (Unity Ads, Google Mobile Ads, Chartboost): no network;
// each prints what it would show. A test may set the Unity Ads result or turn AdMob fill off.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool isInitialized;
		public static ShowResult result = ShowResult.Finished;

		public static void Initialize(string gameId)
		{
			isInitialized = true;
			Console.WriteLine("Unity Ads: initialized " + gameId);
		}

		public static bool IsReady() { return isInitialized; }
		public static bool IsReady(string placementId) { return isInitialized; }
		public static void Show() { Console.WriteLine("Unity Ads: showing video"); }

		public static void Show(string placementId, ShowOptions options)
		{
			Console.WriteLine("Unity Ads: showing " + placementId + ": " + result);
			options.resultCallback(result);
		}
	}
}

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition { Top, Bottom }

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class InterstitialAd
	{
		public static bool fill = true;
		public event EventHandler<EventArgs> OnAdLoaded, OnAdClosed;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		public InterstitialAd(string adUnitId) { }

		public void LoadAd(AdRequest request)
		{
			if (fill)
			{
				Console.WriteLine("AdMob: interstitial loaded");
				if (OnAdLoaded != null) OnAdLoaded(this, EventArgs.Empty);
			}
			else
			{
				Console.WriteLine("AdMob: no interstitial to load");
				if (OnAdFailedToLoad != null) OnAdFailedToLoad(this, new AdFailedToLoadEventArgs());
			}
		}

		public void Show()
		{
			Console.WriteLine("AdMob: showing interstitial");
			if (OnAdClosed != null) OnAdClosed(this, EventArgs.Empty);
		}

		public void Destroy() { }
	}

	public class BannerView
	{
		public bool visible;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }

		public void LoadAd(AdRequest request) { Console.WriteLine("AdMob: banner loaded"); }
		public void Show() { visible = true; Console.WriteLine("AdMob: banner shown"); }
		public void Hide() { visible = false; Console.WriteLine("AdMob: banner hidden"); }
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;
		CBLocation(string name) { this.name = name; }
		public override string ToString() { return name; }
	}

	public static class Chartboost
	{
		public static readonly HashSet<string> cached = new HashSet<string>();
		public static event Action<CBLocation> didDismissInterstitial, didClickInterstitial;

		public static void cacheInterstitial(CBLocation location) { Cache("interstitial", location); }
		public static bool hasInterstitial(CBLocation location) { return cached.Contains("interstitial " + location); }

		public static void showInterstitial(CBLocation location)
		{
			if (Show("interstitial", location) && didDismissInterstitial != null) didDismissInterstitial(location);
		}

		public static void cacheRewardedVideo(CBLocation location) { Cache("rewarded video", location); }
		public static bool hasRewardedVideo(CBLocation location) { return cached.Contains("rewarded video " + location); }
		public static void showRewardedVideo(CBLocation location) { Show("rewarded video", location); }
		public static void cacheInPlay(CBLocation location) { Cache("in-play", location); }
		public static void cacheMoreApps(CBLocation location) { Cache("more apps", location); }
		public static void showMoreApps(CBLocation location) { Console.WriteLine("Chartboost: showing more apps at " + location); }

		static void Cache(string kind, CBLocation location)
		{
			cached.Add(kind + " " + location);
			Console.WriteLine("Chartboost: cached " + kind + " at " + location);
		}

		static bool Show(string kind, CBLocation location)
		{
			if (!cached.Remove(kind + " " + location))
			{
				Console.WriteLine("Chartboost: no " + kind + " cached at " + location);
				return false;
			}
			Console.WriteLine("Chartboost: showing " + kind + " at " + location);
			return true;
		}
	}
}
