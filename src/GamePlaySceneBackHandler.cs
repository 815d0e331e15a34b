/*
 * Two seconds after start, shows or hides the ad banner according to ShowBannerInThisScene; on
 * Escape, shows an interstitial ad and loads BackSceneName.
 */
using UnityEngine;

public class GamePlaySceneBackHandler : MonoBehaviour 
{
	public bool ShowBannerInThisScene;
	public string BackSceneName = "LevelSelection";

	void Start () 
	{
		Invoke("ShowingBannerStatus",2.0f);
	}

	void ShowingBannerStatus()
	{
		if(ShowBannerInThisScene)
		{
			AdInitializer.ShowBannerView();
		}
		else
		{
			AdInitializer.HideBannerView();
		}
	}
	
	void Update ()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Debug.Log("GamePlay Back");
			AdInitializer.ShowRandomIntertetial();
			Application.LoadLevel(BackSceneName);
			Debug.Log("GamePlay Back 2");
		}
	}
}
