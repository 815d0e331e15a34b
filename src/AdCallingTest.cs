/*
 * Test-screen buttons that forward to the static ad calls on AdInitializer and show the saved coin
 * total. Start and Update both read the "TotalEarnedCoins" preference into the text, so coins
 * granted after a rewarded video appear on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class AdCallingTest : MonoBehaviour
{
	public Text TotalScore; int Score;
	public bool TestAdMobInter = true;
	public bool TestChartboost = true;
	public bool TestUnityAds = true;
	void Start()
	{

		//For Testing The Ads
		Score=PlayerPrefs.GetInt("TotalEarnedCoins");
		TotalScore.text = Score.ToString();
	}
    /// <summary>
    /// Methods To Call The Ads
    /// </summary>
    public void ShowBackToMainMenuAd()
    {
		AdInitializer.ShowBackToMainMenuScreenAdd();
    }

    public void ShowGameCompleteAd()
    {
		AdInitializer.ShowGameCompleteScreenAdd();
    }

    public void ShowGameFailAd()
    {
		AdInitializer.ShowGameFaillScreenAdd();
	}
	public void ShowAdmobIntestetial()
	{
		AdInitializer.ShowAdmobIntestetial();
	}
    public void ShowChartboost()
    {
		AdInitializer.ShowChartboost();
	}
    public void ShowChartboostRewardedVideo()
    {
		AdInitializer.ShowChartboostRewardedVideo();
	}
	public void ShowUnityAds()
	{
		AdInitializer.ShowUnityAds();
	}
	public void UnityCoinsRewardedVideo()
	{
		AdInitializer.ShowUnityAdIncentivized();
	}

	public void ShowBanner()
	{
		AdInitializer.ShowBannerView();
	}

	public void HideBanner()
	{
		AdInitializer.HideBannerView();
	}
	public void ShowAllAds()
	{
		// Each enabled flag fires its network in turn, AdMob then Chartboost then Unity Ads, so
		// with all three set one call starts three requests.
		if(TestAdMobInter){AdInitializer.ShowAdmobIntestetial();}

		if(TestChartboost){AdInitializer.ShowChartboost();}

		if(TestUnityAds){AdInitializer.ShowUnityAds();}
	}
    // Update is called once per frame
    void Update()
    {
		// Read again every frame; GetInt gives 0 if the key has never been saved.
		Score=PlayerPrefs.GetInt("TotalEarnedCoins");
		TotalScore.text = Score.ToString();
    }
}
