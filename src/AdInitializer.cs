/*
 * Wraps the AdMob, Chartboost and Unity Ads SDKs behind static calls that game screens use to show
 * banners, interstitials and rewarded videos. Start stores the running component in the static
 * instance, reads the ad IDs from the settings class and caches Chartboost content. Once per
 * process it also initializes Unity Ads and loads a top banner. When nothing is ready, show calls
 * fall through from one network to the next: Chartboost to Unity Ads, Unity Ads to an AdMob
 * interstitial, and a failed AdMob load back to Chartboost. Per-screen methods rotate networks
 * using counters saved in PlayerPrefs, and the remaining helpers open store and social links.
 */
using System;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;




public class AdInitializer : MonoBehaviour
{
    //Application Brand
    public static Brand ApplicationUploadBrand;

    public static string MORE_APPS_URL_PELSALIA1 = "https://play.google.com/store/apps/developer?id=Example+Studio+One";
	   public static string MORE_APPS_URL_PELSALIA4 = "https://play.google.com/store/apps/developer?id=Example+Studio+Two";
	   public static string MORE_APPS_URL_PELSALIA = "https://play.google.com/store/apps/developer?id=Example+Studio+Main";
	   public static string MORE_APPS_URL_PELSALIA3 = "https://play.google.com/store/apps/developer?id=Example+Studio+Three";
	   public static string MORE_APPS_URL_PELSALIA2 = "https://play.google.com/store/apps/developer?id=Example+Studio+Two";
	   public static string MORE_APPS_URL_PELSALIA5 = "https://play.google.com/store/apps/developer?id=Example+Studio+Three";
    #region Variables
    //All Ids for Advertisement
    private string FLURRY_API_ANDROID = "YOUR_FLURRY_API_KEY";

    private string FLURRY_API_IOS = "YOUR_FLURRY_API_KEY";
    private string UNITY_ADS = "YOUR_UNITY_ADS_GAME_ID";
    private string UNITY_PROJECT_ID = "YOUR_UNITY_PROJECT_ID";

    private string adUnitId = "YOUR_ADMOB_BANNER_UNIT_ID";

    private string adUnitIdIntestetial = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
    /// <summary>
    /// Static so the static show calls can reach it; each CreateAndLoadInterstitial call replaces
    /// it.
    /// </summary>
    public static InterstitialAd interstitial;

    public static BannerView bannerView;

    /// <summary>
    /// Static, so it stays true across scene loads and later instances skip the SDK setup in Start.
    /// </summary>
    private static bool initialized;
    /// <summary>
    /// Holds the most recently started instance; ShowAdmobIntestetial goes through it, so some
    /// instance's Start must have run first.
    /// </summary>
    public static AdInitializer intance;
    #endregion



    /// <summary>
    /// Destroys the previous interstitial, builds a new one on every call and shows it as soon as
    /// it loads. The handlers are attached before LoadAd, so no load or failure event is raised
    /// without them.
    /// </summary>
    public void CreateAndLoadInterstitial()
    {
        if (interstitial != null)
        {
            interstitial.Destroy();
        }
        interstitial = new InterstitialAd(this.adUnitIdIntestetial);

        // Destroying on close frees the native ad; the next show request builds a fresh one
        // anyway.
        interstitial.OnAdClosed += delegate (object sender, EventArgs args)
        {
            interstitial.Destroy();
        };
        interstitial.OnAdLoaded += delegate (object sender, EventArgs args)
        {
            interstitial.Show();
        };
        interstitial.OnAdFailedToLoad +=
            delegate (object sender, AdFailedToLoadEventArgs args)
            {
				// A load failure hands over to Chartboost, which can in turn fall back to Unity
				// Ads and from there to AdMob again.
				ShowChartboost();
            };
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }
	/// <summary>
	/// Handler for Chartboost dismiss and click events that requests a new interstitial for the
	/// same location, so the next ShowChartboost can find one ready.
	/// </summary>
	private static void CacheChartboost(CBLocation location)
	{
		print("I am Caching Chartboost");
		Chartboost.cacheInterstitial(location);
		
	}
    /// <summary>
    /// Initialize All IDs
    /// </summary>
    void InitializeIds()
    {
        //Read flurry get inside codes
       FLURRY_API_ANDROID= PELSALIASettings.getFLURRY_API_ANDROID();
        // These reads and the ones below overwrite the field defaults every time an instance
        // starts.
        FLURRY_API_IOS=PELSALIASettings.getFLURRY_API_IOS();
		
		    //Cache at the Start of the Game
            Chartboost.cacheMoreApps(CBLocation.Default);
            Chartboost.cacheInPlay(CBLocation.Default);
            // Caching up front lets hasInterstitial in ShowChartboost be true on the first
            // request.
            Chartboost.cacheInterstitial(CBLocation.Default);
		// InitializeIds runs on every Start, before the initialized check, so the static handler is
		// removed before it is added and stays subscribed once.
		Chartboost.didDismissInterstitial-=CacheChartboost;
		Chartboost.didClickInterstitial-=CacheChartboost;
		Chartboost.didDismissInterstitial+=CacheChartboost;
		Chartboost.didClickInterstitial+=CacheChartboost;
		//Read Unity Ads
		UNITY_ADS= PELSALIASettings.getUNITY_ADS_ANDROID();
		// Only the Android getters are read for Unity Ads, AdMob and the brand.
		UNITY_PROJECT_ID=PELSALIASettings.getUNITY_PROJECT_ID_ANDROID();
		//Read Admob
		adUnitId=PELSALIASettings.getAD_UNIT_ID_ANDROID();
		adUnitIdIntestetial=PELSALIASettings.getAD_UNIT_ID_INTERSTETIAL_ANDROID();

		ApplicationUploadBrand=PELSALIASettings.getAPPLICATION_UPLOAD_BRAND_ANDROID();
	}

    void Start()
    { 
        // Assigned before the initialized check, so each new scene instance becomes the one the
        // static calls use.
        intance = this;
        InitializeIds();

        if (!initialized)
        {
            try
            {
                // Set before the SDK calls, so an exception below still leaves it true and setup
                // is not tried again.
                initialized = true;
                Screen.sleepTimeout = SleepTimeout.NeverSleep;
                Debug.Log("Initializing Ads");
                //Initialize Unity Ads
                Advertisement.Initialize(UNITY_ADS);

                Debug.Log("Registring unity analytics with " + UNITY_PROJECT_ID);
                //Load Banner of Admob
                bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);


                // The banner is requested and shown at the top in SmartBanner size; ShowBannerView
                // and HideBannerView reuse this same object.
                bannerView.LoadAd(new AdRequest.Builder().Build());

                bannerView.Show();
            }
            catch (Exception exception)
            {
                Debug.Log("Error Initializing Ads");
            }
        }
        
    }

    public static void ShowCBMoreApps()
    {
		Debug.Log("Showing Chartboost more apps");
        Chartboost.showMoreApps(CBLocation.Default);
    }

    public static void ShowChartboost()
    {
        // Shows only if an interstitial is cached; otherwise it requests one for next time and
        // falls back to Unity Ads at once.
        if (Chartboost.hasInterstitial(CBLocation.Default))
        {
			
            Chartboost.showInterstitial(CBLocation.Default);
			
        }
        else
        {
			Chartboost.cacheInterstitial(CBLocation.Default);
            ShowUnityAds();
			
        }
    }
	public static void ShowChartboostRewardedVideo()
    {
        // Same pattern for rewarded video, but the fallback is a plain Unity Ads video, which
        // grants nothing because no result callback is attached.
        if (Chartboost.hasRewardedVideo(CBLocation.Default))
        {
			
            Chartboost.showRewardedVideo(CBLocation.Default);
			
        }
        else
        {
			Chartboost.cacheRewardedVideo(CBLocation.Default);
            ShowUnityAds();
			
        }
    }
    public static void ShowBannerView()
    {
        try
        {
            // Shown only on Android, so elsewhere the call does nothing, while HideBannerView
            // hides on any platform.
            if (Application.platform == RuntimePlatform.Android)
            {
                bannerView.Show();
            }
        }
        catch (Exception exception)
        {
            Debug.Log("Exception Hiding Banner");
        }
    }

    public static void HideBannerView()
    {
        try
        {
            // If Start never created the banner, the resulting exception is caught and only
            // logged.
            bannerView.Hide();
        }
        catch (Exception exception)
        {
            Debug.Log("Exception Hiding Banner");
        }
    }

    public void LogFlurryEvent(string e)
    {
        try
        {
        }
        catch (Exception exception)
        {
            Debug.Log("Loging Flurry");
        }
    }

	public static void ShowUnityAdIncentivized()
	{
		// When the rewardedVideo placement is not ready, nothing is shown and no result is
		// reported.
		if(Advertisement.IsReady("rewardedVideo"))
		{
		 ShowOptions options = new ShowOptions();
         options.resultCallback = HandleShowResult;
         Advertisement.Show("rewardedVideo", options);
		}
	}
	
	public static void HandleShowResult (ShowResult result) {
    switch (result) {
        case ShowResult.Finished:
            //This is for incetivized to give user virtual currency after video completion
			TotalEarnedCoins.CoinsRewardedAfterAd(1000);
            Debug.Log ("The ad was successfully shown.");
            break;
        case ShowResult.Skipped:
            Debug.Log ("The ad was skipped before reaching the end.");
            break;
        case ShowResult.Failed:
            Debug.LogError ("The ad failed to be shown.");
            break;
    }
}

	 /// <summary>
	 /// Overload that reports through the callback: true only for Finished, false for skipped,
	 /// failed or not ready. When the placement is not ready, the callback runs at once, before
	 /// this method returns.
	 /// </summary>
	 public static void ShowUnityAdIncentivized(Action<bool> onVideoPlayed)
	{
        if (Advertisement.IsReady("rewardedVideo"))

        {

               Advertisement.Show("rewardedVideo", new ShowOptions() { resultCallback = result => {

                switch (result)
                {
                    case ShowResult.Finished: onVideoPlayed(true); break;
                    case ShowResult.Failed: onVideoPlayed(false); break;
                    case ShowResult.Skipped: onVideoPlayed(false); break;

                }
              } });

        }
        else
        {
		     onVideoPlayed(false);
        }
	}
    public static void ShowUnityAds()
    {
        try
        {
            
            Debug.Log("Trying To Show Unity Ads");
            // IsReady with no argument checks the default placement; if it is not ready, an AdMob
            // interstitial is requested instead.
            if (Advertisement.IsReady())
            {
                Debug.Log("Showing Unity Ads");
                //Prompt A Video Ad
                Advertisement.Show();

            }
            else
            {
				ShowAdmobIntestetial();
					
				
            }
        }
        catch (Exception exception)
        {
            Debug.Log("Loging Flurry");
        }
    }
    public void HideBannerViewNonStatic()
    {
        HideBannerView();
    }
    public void ShowBannerViewNonStatic()
    {
        ShowBannerView();
    }
    public static void ShowAdmobIntestetial()
    {
        // Needs intance to be set by some instance's Start, otherwise the call throws.
        intance.CreateAndLoadInterstitial();
    }

    #region AdsLogic
    //Create a logic to show advertisements
    // You have to change it for depending upon your own game flow
    public static void ShowGamePlayStartAdd()
    {
            // GetInt returns 0 for a missing key, so the first call shows AdMob and stores 1, and
            // the next shows Chartboost and stores 0. Because the value is saved, the alternation
            // carries across sessions.
            int t = PlayerPrefs.GetInt("AdsGameStartEvenOdd");
            if (t == 0)
            {
                PlayerPrefs.SetInt("AdsGameStartEvenOdd", 1);
                ShowAdmobIntestetial();
            }
            else
            {
                ShowChartboost();
                PlayerPrefs.SetInt("AdsGameStartEvenOdd", 0);
            }

    }
    public static void ShowGamePausedAdd()
    {
		int t=PlayerPrefs.GetInt("AdsGamePauseEvenOdd");
		if(t==0)
		{
		PlayerPrefs.SetInt("AdsGamePauseEvenOdd",1);
		ShowAdmobIntestetial();
		}
		else
		{
		ShowChartboost();
		PlayerPrefs.SetInt("AdsGamePauseEvenOdd",0);
		}
        
    }
	public static void ShowGameCompleteScreenAdd()
    {
		// Three-step cycle: 0 shows AdMob, 1 shows Unity Ads and 2 shows Chartboost, each storing
		// the next step. t is read once, so storing 1 in the first branch does not make the second
		// branch run in the same call. Any other stored value matches no branch and is left
		// unchanged.
		int t=PlayerPrefs.GetInt("AdsGameCompleteEvenOdd");
		if(t==0)
		{
		PlayerPrefs.SetInt("AdsGameCompleteEvenOdd",1);
		ShowAdmobIntestetial();
		}
		if(t==1)
		{
			
		ShowUnityAds();
		PlayerPrefs.SetInt("AdsGameCompleteEvenOdd",2);
		}
		if(t==2)
		{
		ShowChartboost();
		PlayerPrefs.SetInt("AdsGameCompleteEvenOdd",0);
		}
    }

	public static void ShowGameFaillScreenAdd()
    {
		// Same three-step cycle as the complete screen, kept under its own key so the two screens
		// rotate separately.
		int t=PlayerPrefs.GetInt("AdsGameFailEvenOdd");

		if(t==0)
		{
		PlayerPrefs.SetInt("AdsGameFailEvenOdd",1);
		ShowAdmobIntestetial();
		}
		if(t==1)
		{
		
		ShowUnityAds();
		PlayerPrefs.SetInt("AdsGameFailEvenOdd",2);
		}
		if(t==2)
		{
		ShowChartboost();
		PlayerPrefs.SetInt("AdsGameFailEvenOdd",0);
		}
       
    }

	public static void ShowBackToMainMenuScreenAdd()
	{
		//Only Show Chartboost
			ShowChartboost();
	}
	/// <summary>
	/// These instance wrappers give UI events an instance method to bind to, and each one forwards
	/// to the static ad logic.
	/// </summary>
	public void ShowGamePlayStartAddNonStatic()
    {
        ShowGamePlayStartAdd();
    }
	
	public void ShowGamePausedAddNonStatic()
    {
     ShowGamePausedAdd();
    }
	
	public void ShowGameCompleteScreenAddNonStatic()
    {
      ShowGameCompleteScreenAdd();
    }

	public void ShowGameFaillScreenAddNonStatic()
    {
     ShowGameFaillScreenAdd();
    }

	public void ShowBackToMainMenuScreenAddNonStatic()
	{
		ShowBackToMainMenuScreenAdd();
	}
    //Start Of Game Play
    public static void StartGamePlay()
    {
        HideBannerView();
    }

    #endregion
	public static void ShowRandomIntertetial()
	{
		try
        {
            
            // Range with int bounds excludes the maximum, so values run from 0 to 9: 0 to 4 (half
            // the cases) go to AdMob and 5 to 9 go to Chartboost.
            int random=UnityEngine.Random.Range(0,10);
			if(random<5)
			{
			ShowAdmobIntestetial();
			}else
			{
			ShowChartboost();	
			}
        }
        catch (Exception exception)
        {
            Debug.Log("Loging Flurry");
        }
	}
    public static void MoreAppsButtonPress()
    {
        // The brand holds a single value, so at most one of these checks matches; a brand with no
        // match opens nothing.
        if (ApplicationUploadBrand == Brand.PELSALIA1)
        {
            Application.OpenURL(MORE_APPS_URL_PELSALIA1);
        }

		if (ApplicationUploadBrand == Brand.PELSALIA)
        {
            Application.OpenURL(MORE_APPS_URL_PELSALIA);
        }
		if (ApplicationUploadBrand == Brand.PELSALIA3)
        {
            Application.OpenURL(MORE_APPS_URL_PELSALIA3);
        }
		if (ApplicationUploadBrand == Brand.PELSALIA4)
        {
            Application.OpenURL(MORE_APPS_URL_PELSALIA4);
        }
		if (ApplicationUploadBrand == Brand.PELSALIA2)
        {
            Application.OpenURL(MORE_APPS_URL_PELSALIA2);
        }
		if (ApplicationUploadBrand == Brand.PELSALIA5)
        {
            Application.OpenURL(MORE_APPS_URL_PELSALIA5);
        }
    }

    public static void FBButtonClick()
    {
        Application.OpenURL("https://www.facebook.com/Example-Studio-000000000000000/"
            );
    }

    public static void TwitterButtonClick()
    {
        Application.OpenURL("https://twitter.com/ExampleStudio");
    }
	 public static void YoutubeButtonClick()
    {
        
    }
	 public static void GPlusButtonClick()
    {
        
    }
    public static string GetbundleIdentifier()
    {
       return PELSALIASettings.getANDROID_PACKAGE();
    }

    public static string GetbundleVersion()
    {
        return PELSALIASettings.getBUNDLE_VERSION();
    }

    public static string GetproductName()
    {
        return PELSALIASettings.getNAME();
    }

    public static void RateUsButtonPress()
    {
        // Builds the store details link from the package identifier that the settings class
        // returns.
        Application.OpenURL("https://play.google.com/store/apps/details?id="+GetbundleIdentifier());
    }
    void Update()
    {
        
    }

}
