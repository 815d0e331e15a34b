using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Loads the "game" scene asynchronously and fills the bar from its progress.
/// </summary>
public class LoadingGamePlay : MonoBehaviour {

	public  AsyncOperation asyncOp;
	public Image loadingBar;
	private float a;
	// Use this for initialization
	void Start () {

		asyncOp = SceneManager.LoadSceneAsync ("game");

	}
	
	// Update is called once per frame
	void Update () {
		if(!asyncOp.isDone)
		{
			// Progress is already in the 0–1 range that fillAmount takes.
			loadingBar.fillAmount=asyncOp.progress;
		
		}
	}
	void LoadingMainMenu()
	{
		print ("Loading");
		print ("a:" + a);
	}
}
