/*
 * Sets the banner ad's visibility 2 seconds after the scene starts, according to
 * ShowBannerInThisScene, and on Escape loads BackSceneName (MainMenu by default) and requests a
 * random interstitial through AdInitializer.
 */
using UnityEngine;

public class SelectionScreenBackHandler : MonoBehaviour
{
	public bool ShowBannerInThisScene=false;
	public string BackSceneName="MainMenu";
		
	void Start ()
	{
		Invoke("ShowingBannerStatus",2);
	}
	void ShowingBannerStatus ()
	{
		if (ShowBannerInThisScene) {
			AdInitializer.ShowBannerView ();
		} else {
			AdInitializer.HideBannerView ();
		}
	}

	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape) == true) {
			Debug.Log ("selectionscene Back1 ");
			Application.LoadLevel (BackSceneName);
			AdInitializer.ShowRandomIntertetial ();
		Debug.Log ("selectionscene Back 2");
		}
	}
}
