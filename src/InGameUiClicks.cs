/*
 * Handlers for the gameplay pause, fail and win buttons. They show an ad where called, set the
 * time scale and toggle panels. For a replay or the next level, they also hide the joystick and
 * buttons before showing the loading panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class InGameUiClicks : MonoBehaviour 
{

	public GameObject pauseUIs;
	public GameObject GameWin;
	public GameObject GameFail;
	public GameObject LoadingNext;
	public GameObject joyestickOut;
	public GameObject joyestickIn;
	public GameObject[] uiButtons;
	public GameObject pauseScreen;
	public GameObject joyeStick;



	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}



	public void PauseButtonClick()
	{
        AdInitializer.ShowGamePausedAdd();
		// A time scale of 0 stops scaled time and physics until Resume, a replay or a menu load
		// sets it back to 1.
		Time.timeScale = 0;
		pauseUIs.SetActive(true);
		pauseScreen.SetActive(true);

	}

	public void Resume()
	{
		pauseScreen.SetActive(false);
		pauseUIs.SetActive(false);
		Time.timeScale = 1;
	}

	public void MainMenuClick()
	{
		AdInitializer.ShowBackToMainMenuScreenAdd();
		Time.timeScale = 1;

		SceneManager.LoadScene("MainMenu");
	}

	public void ReplayComplete()
	{
		AdInitializer.ShowGameFaillScreenAdd();
		// Stops coroutines started on this component before the loading panel appears.
		StopAllCoroutines();
		Time.timeScale = 1;
		LoadingNext.SetActive(true);
	}

	public void ReplayPause()
	{
		StopAllCoroutines();
		Time.timeScale = 1;
		pauseUIs.SetActive(false);
		joyestickIn.GetComponent<Image>().enabled = false;
		joyestickOut.GetComponent<Image>().enabled = false;
		for(int i = 0; i < uiButtons.Length; i++)
		{
			uiButtons[i].SetActive(false);
		}

		LoadingNext.SetActive(true);
	}

	public void NextLevel()
	{
		Time.timeScale = 1;
		joyestickIn.GetComponent<Image>().enabled = false;
		joyestickOut.GetComponent<Image>().enabled = false;
		for(int i = 0; i < uiButtons.Length; i++)
		{
			uiButtons[i].SetActive(false);
		}
		// Unlock_Levels raises CurrentLevel only when this is the highest unlocked level below 10;
		// otherwise CurrentLevel stays the same.
		GameController.Instance.Unlock_Levels();
		LoadingNext.SetActive(true);
	}

	public void NextLevelTutorial()
	{
		Time.timeScale = 1;
		joyestickIn.GetComponent<Image>().enabled = false;
		joyestickOut.GetComponent<Image>().enabled = false;
		for(int i = 0; i < uiButtons.Length; i++)
		{
			uiButtons[i].SetActive(false);
		}
		// Runs the same steps as NextLevel.
		GameController.Instance.Unlock_Levels();
		LoadingNext.SetActive(true);
	}

}
