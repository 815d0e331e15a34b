/*
 * Checks how the ad code credits coins, starts the networks once, rotates and falls back between
 * AdMob, Unity Ads and Chartboost, and opens store and social pages. Most cases run command
 * scripts with Run, extend them with More and assert on the printed text, PlayerPrefs counters or
 * UI text. Failures are forced through static switches on the ad classes, such as
 * InterstitialAd.fill and Advertisement.isInitialized, and the fill and initialised switches are
 * set back afterwards.
 */
using System.Collections.Generic;
using System.Reflection;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;
using static Play;

public class AdTests
{
	[Fact]
	public void OnlyAFinishedRewardedVideoCreditsCoins()
	{
		// One Finished result must bring the total to exactly 1000, so the engine is reset first
		// rather than keeping an earlier run's coins; Skipped and Failed then add nothing.
		Engine.Reset();
		AdInitializer.HandleShowResult(ShowResult.Finished);
		Assert.Equal(1000, PlayerPrefs.GetInt("TotalEarnedCoins"));
		AdInitializer.HandleShowResult(ShowResult.Skipped);
		AdInitializer.HandleShowResult(ShowResult.Failed);
		Assert.Equal(1000, PlayerPrefs.GetInt("TotalEarnedCoins"));
	}

	[Fact]
	public void StartUpInitialisesUnityAdsAndTheBannerOncePerRun()
	{
		// The once-per-run guard is a private static field, so it is cleared by reflection;
		// otherwise a run started by another test would leave nothing to print and the
		// exactly-once checks would fail.
		typeof(AdInitializer).GetField("initialized", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		string output = Run("scene MainMenu\nwait 0.1\nscene MainMenu\nwait 0.1");
		Assert.Single(output.Split('\n'), l => l == "Unity Ads: initialized YOUR_UNITY_ADS_GAME_ID");
		Assert.Single(output.Split('\n'), l => l == "AdMob: banner loaded");
		Assert.True(Chartboost.hasInterstitial(CBLocation.Default));
		More("call AdInitializer.HideBannerViewNonStatic");
		Assert.False(AdInitializer.bannerView.visible);
		More("call AdInitializer.ShowBannerViewNonStatic");
		Assert.True(AdInitializer.bannerView.visible);
	}

	[Fact]
	public void GameEventAdsCycleThroughTheNetworks()
	{
		// Two pauses with a resume between show AdMob first, then Chartboost, leaving the even/odd
		// counter back at 0.
		string output = Run(Level(3) + "call InGameUiClicks.PauseButtonClick\ncall InGameUiClicks.Resume\ncall InGameUiClicks.PauseButtonClick");
		Assert.True(output.IndexOf("AdMob: showing interstitial") < output.IndexOf("Chartboost: showing interstitial"));
		Assert.Equal(0, PlayerPrefs.GetInt("AdsGamePauseEvenOdd"));

		More("scene AdsTestScene");
		// Game-complete ads rotate AdMob, Unity Ads, Chartboost, then AdMob again: a cycle of
		// three.
		Assert.Contains("AdMob: showing interstitial", More("call AdCallingTest.ShowGameCompleteAd"));
		Assert.Contains("Unity Ads: showing video", More("call AdCallingTest.ShowGameCompleteAd"));
		Assert.Contains("Chartboost: showing interstitial", More("call AdCallingTest.ShowGameCompleteAd"));
		Assert.Contains("AdMob: showing interstitial", More("call AdCallingTest.ShowGameCompleteAd"));
		Assert.Contains("AdMob: showing interstitial", More("call AdCallingTest.ShowGameFailAd"));
		Assert.Equal(1, PlayerPrefs.GetInt("AdsGameFailEvenOdd"));
		Assert.Contains("Chartboost: showing interstitial", More("call AdCallingTest.ShowBackToMainMenuAd"));
		Assert.True(Chartboost.hasInterstitial(CBLocation.Default));
		output = More("scene MainMenu\ncall AdInitializer.ShowRandomIntertetial");
		// The != works as exclusive or: exactly one of AdMob and Chartboost must show.
		Assert.True(output.Contains("AdMob: showing interstitial") != output.Contains("Chartboost: showing interstitial"));
	}

	[Fact]
	public void EachNetworkFallsBackToTheNext()
	{
		Run("scene MainMenu\nwait 0.1");
		// Without fill, AdMob has nothing to load and hands over to Chartboost.
		InterstitialAd.fill = false;
		string output = More("call AdCallingTest.ShowAdmobIntestetial\nscene AdsTestScene\ncall AdCallingTest.ShowAdmobIntestetial");
		Assert.Contains("AdMob: no interstitial to load", output);
		Assert.Contains("Chartboost: showing interstitial", output);
		InterstitialAd.fill = true;

		// An empty Chartboost cache makes the call cache one and fall through to a Unity Ads
		// video.
		Chartboost.cached.Clear();
		output = More("call AdCallingTest.ShowChartboost");
		Assert.Contains("Chartboost: cached interstitial", output);
		Assert.Contains("Unity Ads: showing video", output);

		Advertisement.isInitialized = false;
		// The finally restores the static flag even when an assertion throws, so later tests see
		// initialised Unity Ads.
		try
		{
			output = More("call AdCallingTest.ShowUnityAds");
			Assert.DoesNotContain("Unity Ads: showing", output);
			Assert.Contains("AdMob: showing interstitial", output);
		}
		finally { Advertisement.isInitialized = true; }
	}

	[Fact]
	public void RewardedVideoCreditsCoinsThatTheTestScreenShows()
	{
		Run("scene MainMenu\ncall MainMenuHandler.LoadAdsTestSceneWithLoadingScreen\nwait 0.1\ncall AdCallingTest.UnityCoinsRewardedVideo\nwait 0.1");
		Assert.Equal("1000", Get<Text>("TotalScore").text);
		Advertisement.result = ShowResult.Skipped;
		More("call AdCallingTest.UnityCoinsRewardedVideo\nwait 0.1");
		Assert.Equal("1000", Get<Text>("TotalScore").text);

		// Traced: the result is still Skipped, so false; Finished gives true; uninitialised ads
		// give false, hence [false, true, false].
		List<bool> answers = new List<bool>();
		AdInitializer.ShowUnityAdIncentivized(answers.Add);
		Advertisement.result = ShowResult.Finished;
		AdInitializer.ShowUnityAdIncentivized(answers.Add);
		Advertisement.isInitialized = false;
		try
		{
			AdInitializer.ShowUnityAdIncentivized(answers.Add);
			More("call AdCallingTest.UnityCoinsRewardedVideo\nwait 0.1");
		}
		finally { Advertisement.isInitialized = true; }
		Assert.Equal(new[] { false, true, false }, answers);
		Assert.Equal("1000", Get<Text>("TotalScore").text);
	}

	[Fact]
	public void ShowAllAdsAsksEachEnabledNetwork()
	{
		// The set line turns off the TestUnityAds switch on the AdsTest object, so only AdMob and
		// Chartboost are asked.
		string output = Run("scene MainMenu\nwait 0.1\nscene AdsTestScene\nset AdsTest AdCallingTest.TestUnityAds false\ncall AdCallingTest.ShowAllAds");
		Assert.Contains("AdMob: showing interstitial", output);
		Assert.Contains("Chartboost: showing interstitial", output);
		Assert.DoesNotContain("Unity Ads: showing video", output);
	}

	[Fact]
	public void StoreAndSocialLinksOpenTheirPages()
	{
		string output = Run("scene MainMenu\ncall MainMenuButtons.MoreAppsButtonClick\ncall MainMenuButtons.RateUsButtonClick\ncall MainMenuButtons.FBButtonClick\ncall MainMenuButtons.TwitterButtonClick\ncall MainMenuButtons.MoreAppsCBButtonClick\ncall AdInitializer.GetbundleVersion\ncall AdInitializer.GetproductName");
		// The trailing newline makes the URL match exactly, not as the start of a longer one.
		Assert.Contains("Open URL: " + AdInitializer.MORE_APPS_URL_PELSALIA + "\n", output);
		Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=com.example.spiderhero", output);
		Assert.Contains("Open URL: https://www.facebook.com/", output);
		Assert.Contains("Open URL: https://twitter.com/", output);
		Assert.Contains("Chartboost: showing more apps", output);
		Assert.Contains("\n1.0\n", output);
		Assert.Contains(PELSALIASettings.getNAME(), output);
	}
}
