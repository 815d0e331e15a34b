using UnityEngine;

public class MainMenuHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	public void LoadAdsTestSceneWithLoadingScreen()
	{
		// "AdsTestScene" must match a scene name included in the build.
		PELSALIAApplication.LoadLevel ("AdsTestScene");
	}

	// Update is called once per frame
	void Update () {
	
	}
}
