/*
 * Sets up the gameplay scene for GameController's current mission and level and drives the level's
 * UI. Start picks that level's LevelOrganizer, then enables either the tutorial setup on level 1
 * or the aiming setup and intro camera on later levels. CameraAnimation calls StartObjective to
 * show the brief, ObjectiveOK closes it and enables the play controls, and GameWin or
 * levelFailMethod end the level. The arrays brief, playerPos and DummyPos are indexed by level
 * minus one.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameSceneController : MonoBehaviour 
{
	public MissionManager missionManager;
	public GameObject Player;
	public GameObject playerDummy;
	public GameObject TutorialUI;
	public GameObject gameUI;
	public GameObject playerMesh;
	public GameObject[] controll;
	public GameObject TutorialFlyButton;
	public GameObject ControllTrueBtn;
	public GameObject ControllFalseBtn;
	public GameObject FlyingModeBtn;
	public GameObject Dummy;
	public GameObject[] DummyPos;
	public GameObject tutorialCrosshair;
	public LevelOrganizer selectedLevelOrganizer;
	InGameUiClicks uiclicks;
	public GameObject GameWinUi;
	public GameObject minimap;
	public GameObject[] brief;
	public GameObject[] playerPos;
	public GameObject OrignalPlayer;
	public GameObject AnimCam;
	public GameObject Pausebutton;
	public Image joystickout;
	public Image joyestickIn;
	public GameObject RayCamera;
	public bool JoystickActive;
	public GameObject spiderButton;
	public GameObject spidertext;
	public PlayerAnims pAnims;
	public GameObject kickButton;
	public GameObject PunchButton;
	public GameObject death;
	public GameObject flyBtn;
	public bool isBodyPickUp = false;
	int num = 0;
	public GameObject TutorialCopmUI;

	// Use this for initialization

	void Start () 
	{
		// Restores the time scale, which ShowLevelComplete and the pause button set to 0.
		Time.timeScale = 1;
		pAnims = FindObjectOfType<PlayerAnims>();
		joystickout.enabled = false;
		joyestickIn.enabled = false;
		Pausebutton.SetActive(false);
		SounController.Instance.GameplaySound();

        uiclicks = FindObjectOfType<InGameUiClicks>();
        //Getting missionOrganizer of script;
		missionManager = FindObjectOfType<MissionManager>();

        //getting level organizer script
		selectedLevelOrganizer = missionManager.gameMissions[GameController.Instance.CurrentMission-1].gameLevels[GameController.Instance.CurrentLevel-1];

        //activating current level
		selectedLevelOrganizer.gameObject.SetActive(true);


		//Displaying UI as of current level
		if(GameController.Instance.CurrentLevel > 1)
		{
			// These are the same levels DummyCollision handles with a pick-up step; here they lose
			// the kick and punch buttons.
			if(GameController.Instance.CurrentLevel == 2 || GameController.Instance.CurrentLevel == 5 || GameController.Instance.CurrentLevel == 6 || GameController.Instance.CurrentLevel == 8 || GameController.Instance.CurrentLevel == 10)
			{
				kickButton.SetActive(false);
				PunchButton.SetActive(false);
			}
			joystickout.
			GetComponent<Animator>().enabled = false;
			joyestickIn.
			GetComponent<Animator>().enabled = false;



			Player.GetComponent<TutorialDestination>().enabled = false;
			tutorialCrosshair.GetComponent<CrosshairScript>().enabled = false;
			tutorialCrosshair.GetComponent<AimCrossHair>().enabled = true;
			TutorialUI.SetActive(false);
			// Later levels turn off DrawRayCamer on the ray camera, while level 1 turns off
			// DrawRayFromCam instead.
			RayCamera.GetComponent<DrawRayCamer>().enabled = false;
			AnimCam.SetActive(true);

		}else
		{
			Player.GetComponent<TutorialDestination>().enabled = true;
			tutorialCrosshair.GetComponent<CrosshairScript>().enabled = true;
			tutorialCrosshair.GetComponent<AimCrossHair>().enabled = false;
			TutorialUI.SetActive(true);
			spiderButton.SetActive(true);
			spidertext.SetActive(true);
			gameUI.SetActive(false);
			RayCamera.GetComponent<DrawRayFromCam>().enabled = false;
			joystickout.GetComponent<Animator>().enabled = true;
			joyestickIn.
			GetComponent<Animator>().enabled = true;
			joystickout.
			GetComponent<Image>().enabled = false;
			joyestickIn.
			GetComponent<Image>().enabled = false;

			AnimCam.SetActive(false);

		}
	}
	
	// Update is called once per frame
	void Update ()
	{

	}


	public void invokePlayerObjective()
	{
		// The loop runs over brief.Length, so playerPos needs at least as many entries. Only the
		// current level's spawn stays active, and the player is placed on it.
		for(int i = 0; i < brief.Length; i++)
		{
			if(i == GameController.Instance.CurrentLevel-1)
			{
				playerPos[i].SetActive(true);
				Player.transform.position = playerPos[i].transform.position;
				Player.transform.rotation = playerPos[i].transform.rotation;
			}else
			{
				playerPos[i].SetActive(false);
			}


		}
	}
	public void StartObjective()
	{
		for(int i = 0; i < brief.Length; i++)
		{
			if(i == GameController.Instance.CurrentLevel-1)
			{
				brief[i].SetActive(true);
			}else
			{
				brief[i].SetActive(false);
			}
				
			
		}
	}
	public void ObjectiveOK()
	{
		flyBtn.SetActive(true);
		JoystickActive = true;
		Pausebutton.SetActive(true);
		// Only the current level's brief is hidden; the others keep their state.
		for(int i = 0; i < brief.Length; i++)
		{
			if(i == GameController.Instance.CurrentLevel-1)
			{

				brief[i].SetActive(false);

			}
			
			
		}
	}
	public void levelFailMethod()
	{
		AdInitializer.ShowGameFaillScreenAdd();
		joystickout.enabled = false;
		joyestickIn.enabled = false;
		uiclicks.GameFail.SetActive(true);
		death.SetActive(false);
		// Hides every in-game button so that only the fail screen shows.
		for(int i = 0; i < uiclicks.uiButtons.Length; i++)
		{
			uiclicks.uiButtons[i].SetActive(false);
		}
	}


	public void GameWin()
	{
		Player.GetComponent<UnityStandardAssets.Characters.ThirdPerson.ThirdPersonCharacter>().levelUp = true;
		joyestickIn.enabled = false;
		joystickout.enabled = false;
		// The coroutine waits five seconds of scaled time before ShowLevelComplete, while the ad
		// call below runs right away.
		StartCoroutine("WaitForLevelComp");
		Debug.Log("IsComingHere!2");
		AdInitializer.ShowGameCompleteScreenAdd();
		Debug.Log("IsComingHere!3");
	
	}

	void ShowLevelComplete()
	{
		// Level 1 gets TutorialCopmUI instead of the normal win panel.
		if(GameController.Instance.CurrentLevel == 1)
		{
			
			TutorialCopmUI.SetActive(true);

		}else
		{
			GameWinUi.SetActive(true);
		}
		flyBtn.SetActive(false);
		// A time scale of 0 freezes gameplay; the InGameUiClicks buttons set it back to 1.
		Time.timeScale = 0;
	}

	IEnumerator WaitForLevelComp()
	{
		yield return new WaitForSeconds(5);
		ShowLevelComplete();

	}

	public void ChangeControllFalse()
	{
		for(int i = 0; i < controll.Length; i++)
		{
			controll[i].SetActive(false);
		}
		ControllFalseBtn.SetActive(false);
		ControllTrueBtn.SetActive(true);
	}
	public void ChangeControllTrue()
	{
		for(int i = 0; i < controll.Length; i++)
		{
			controll[i].SetActive(true);
		}
		ControllFalseBtn.SetActive(true);
		ControllTrueBtn.SetActive(false);
	}
	public void JoyStickMode()
	{
		joyestickIn.enabled = true;
		joystickout.enabled = true;
		joystickout.GetComponent<Animator>().enabled = false;
		joyestickIn.GetComponent<Animator>().enabled = false;
		FlyingModeBtn.SetActive(false);
		// Both modes end by hiding the controll objects and showing the button that brings them
		// back.
		ChangeControllFalse();
	}

	public void FlyingMode()
	{
		joyestickIn.enabled = false;
		joystickout.enabled = false;
		FlyingModeBtn.SetActive(true);
		ChangeControllFalse();
	}

}
