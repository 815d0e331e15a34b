/*
 * Sets the banner ad's visibility 2 seconds after the scene starts, according to
 * ShowBannerInThisScene, and on Escape requests an interstitial through AdInitializer before
 * quitting the application.
 */
using UnityEngine;

public class MainMenuBackHandler : MonoBehaviour
{
	public bool ShowBannerInThisScene=false;
		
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
			Debug.Log ("mainmenu Back");
			AdInitializer.ShowAdmobIntestetial ();
			Application.Quit ();
			 Debug.Log ("mainmenu Back 2");
		}
	}
}
