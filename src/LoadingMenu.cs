using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// A timed splash screen that then opens "MainMenu".
/// </summary>
public class LoadingMenu : MonoBehaviour {

	public  AsyncOperation asyncOp;
	public Image loadingBar;
	private float a;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {	
		
		// This counts frames, not seconds: 1 / 0.002 is about 500 frames, roughly 8 seconds at 60
		// fps.
		a+=0.002f;
		if (a>1)
		{
			SceneManager.LoadScene("MainMenu");
		}
	}
	void LoadingMainMenu()
	{
		print ("Loading");
		print ("a:" + a);
	}
}
