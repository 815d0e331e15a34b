/*
 * Drives level play through the host's text commands and asserts on scene objects, timers and
 * saved progress. Each test starts a fresh engine with Run, often via Level(n), then continues
 * that session with More, so each assertion depends on the total time waited since that Run.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class LevelTests
{
	[Fact]
	public void LevelSelectFillsTheBarAndStartsThatLevel()
	{
		// At 0.04 s the loading bar is partly filled, and by 0.14 s level 3 is running, which the
		// 0.2 s wait in Level(n) covers.
		Run("scene MainMenu\ncall LevelSelection.LevelSelect 3\nwait 0.04");
		Assert.True(Active("LoadingPanel"));
		Assert.InRange(Get<Image>("LoadingBar").fillAmount, 0.1f, 0.9f);
		More("wait 0.1");
		Assert.Equal(3, GameController.Instance.CurrentLevel);
		Assert.True(Active("Level3"));
		Assert.False(Active("Level2"));
		Assert.True(Active("PunchButton"));

		// Level 2 expects no attack buttons, and level 1 shows the tutorial instead of the game UI
		// and intro camera.
		Run(Level(2));
		Assert.False(Active("PunchButton"));
		Assert.False(Active("KickButton"));
		Assert.False(Active("TutorialUI"));

		Run(Level(1));
		Assert.True(Active("TutorialUI"));
		Assert.False(Active("GameUI"));
		Assert.False(Active("IntroCamera"));
	}

	[Fact]
	public void IntroPlacesTheCameraThenThePlayerAndTheDummy()
	{
		// Counting the 0.2 s in Level(5), the fade is up by 5.2 s, the player and injured figure
		// are placed by 7.2 s, and the main camera and brief are back by 10.4 s.
		Run(Level(5));
		Assert.Equal(new Vector3(5000, 30, -50), Engine.Find("IntroCamera").transform.position);
		Assert.False(Active("MainCamera"));
		More("wait 5");
		Assert.True(Active("Fade"));
		Assert.False(Active("SpiderButton"));
		More("wait 2");
		Assert.False(Active("Fade"));
		Assert.True(Active("SpiderButton"));
		Assert.Equal(new Vector3(5000, 0, 0), Engine.Find("Player").transform.position);
		Assert.False(Active("Level5Props"));
		Assert.True(Active("Injured5"));
		Assert.Equal(new Vector3(5000, 0, 150), Engine.Find("Injured5").transform.position);
		Assert.False(Active("Brief5"));
		More("wait 3.2");
		Assert.True(Active("MainCamera"));
		Assert.False(Active("FlyCamera"));
		Assert.True(Active("Brief5"));

		Run("scene MainMenu\ncall LevelSelection.LevelSelect 5\nwait 0.1\nset FlyTo Transform.position 0,0,-10.3\nwait 10.3");
		Assert.False(Active("FlyCamera"));
		Assert.True(Active("Brief5"));
	}

	[Fact]
	public void SpiderFormSwapsAvatarAndMeshThenBriefs()
	{
		// The swap lands about 3 s after ChangeToSpider: the mesh is still hidden at 2.9 s, the
		// mesh and avatar have swapped at 3.1 s, and the brief appears at 6.1 s.
		Run(Level(4) + "call PlayerAnims.ChangeToSpider\nwait 2.9");
		Assert.True(Active("SpinParticles"));
		Assert.False(Active("SpiderMesh"));
		More("wait 0.2");
		Assert.True(Active("SpiderMesh"));
		Assert.False(Active("HumanMesh"));
		Assert.Equal("SpiderAvatar", Get<Animator>("Player").avatar.name);
		Assert.False(Active("Brief4"));
		More("wait 3");
		Assert.True(Active("Brief4"));
		// Dismissing the brief is what brings up the fly and pause buttons.
		More("call GameSceneController.ObjectiveOK");
		Assert.False(Active("Brief4"));
		Assert.True(Active("FlyButton"));
		Assert.True(Active("PauseButton"));

		Run(Level(1) + "call PlayerAnims.ChangeToSpiderTutorial\nwait 4.1");
		Assert.True(Active("SpiderMesh"));
		Assert.False(Active("TutorialSpiderButton"));
		Assert.True(Get<Image>("JoystickOut").enabled);
		Assert.True(Active("TutorialFlyText"));
	}

	[Fact]
	public void EachHopFliesToTheNextWaypointAndTheLastHandsOverToTheJoystick()
	{
		// The first hop reaches z 100 within 1.02 s, and the fly button is enabled again somewhere
		// between 1.02 s and 2.12 s.
		Run(Level(3) + "call GameSceneController.ObjectiveOK\ncall SpiderMovement.StartLerping\nwait 1.02");
		Assert.Equal(new Vector3(3000, 10, 100), Engine.Find("Player").transform.position);
		Assert.False(Get<Button>("FlyButton").interactable);
		More("wait 1.1");
		Assert.True(Get<Button>("FlyButton").interactable);
		More("call SpiderMovement.StartLerping\nwait 0.5");
		// Half a second into the second hop, z lies between 120 and 180. At 1.1 s it is 200, level
		// 3's last waypoint, so the fly button goes and the joystick takes over.
		Assert.InRange(Engine.Find("Player").transform.position.z, 120f, 180f);
		More("wait 0.6");
		Assert.Equal(new Vector3(3000, 10, 200), Engine.Find("Player").transform.position);
		Assert.False(Active("FlyButton"));
		Assert.True(Get<Image>("JoystickOut").enabled);
	}

	[Fact]
	public void TutorialRunsFromTheDummyToTheCompleteScreen()
	{
		// The touch between Player and TutorialDummy is expected to remove the dummy and show step
		// 3.
		Run(Level(1) + "touch Player TutorialDummy");
		Assert.False(Active("TutorialDummy"));
		Assert.True(Active("TutorialStep3"));
		More("call GameTutorial.PunchAnimation\nwait 2.1");
		Assert.True(Active("TutorialStep4"));
		More("call GameTutorial.KickAnimation\nwait 3.1");
		Assert.True(Active("TutorialStep2"));
		More("call CrosshairScript.Aiming true\nwait 0.1");
		Assert.True(Get<Camera>("RayCamera").enabled);
		// SpanCube with RayCamera pitched straight up (-90) must leave the player at (1000,0,0).
		// Aimed level, it must bring the player to (0,10,49) and make its body kinematic.
		More("set RayCamera Transform.eulerAngles -90,0,0\nwait 0.1\ncall DrawRayCamer.SpanCube\nwait 6.5\nset RayCamera Transform.eulerAngles 0,0,0\nwait 0.1");
		Assert.Equal(new Vector3(1000, 0, 0), Engine.Find("Player").transform.position);
		More("call DrawRayCamer.SpanCube\nwait 6.5");
		Assert.Equal(new Vector3(0, 10, 49), Engine.Find("Player").transform.position);
		Assert.True(Get<Rigidbody>("Player").isKinematic);
		// The fade comes about 3 s after landing and the done panel 2 s later. A 1.1 s hop then
		// reaches (1000,10,300), and the tutorial complete screen is shown instead of the win
		// screen.
		More("wait 3.1");
		Assert.True(Active("Fade"));
		More("wait 2");
		Assert.True(Active("TutorialDone"));
		More("call SpiderMovement.StartLerping\nwait 1.1");
		Assert.Equal(new Vector3(1000, 10, 300), Engine.Find("Player").transform.position);
		More("wait 7.1");
		Assert.True(Active("TutorialComplete"));
		Assert.False(Active("WinScreen"));
	}

	[Fact]
	public void WinScreenComesAfterFiveSecondsAndNextLevelSavesProgress()
	{
		// The win screen is due 5 s after GameWin: hidden at 4.9 s, shown at 5.1 s, with timeScale
		// at 0 until NextLevel sets it back to 1.
		Run(Level(2) + "call GameSceneController.GameWin\nwait 4.9");
		Assert.False(Active("WinScreen"));
		More("wait 0.2");
		Assert.True(Active("WinScreen"));
		Assert.Equal(0f, Time.timeScale);
		More("call InGameUiClicks.NextLevel\nwait 0.2");
		// Finishing level 2 saves 1_3, and the tutorial path below saves 1_2.
		Assert.Equal("1_3", PlayerPrefs.GetString("GameMissions"));
		Assert.True(Active("Level3"));
		Assert.Equal(1f, Time.timeScale);

		Run(Level(1) + "call GameSceneController.GameWin\nwait 5.2");
		Assert.True(Active("TutorialComplete"));
		More("call InGameUiClicks.NextLevelTutorial\nwait 0.2");
		Assert.Equal("1_2", PlayerPrefs.GetString("GameMissions"));
		Assert.True(Active("Level2"));
	}

	[Fact]
	public void ReplayingAnEarlierLevelKeepsTheFurthestProgress()
	{
		Run("scene MainMenu");
		// Progress is set after Run's reset, and the rest runs through More on the same engine.
		// Replaying level 2 keeps 1_5, while finishing level 5 raises it to 1_6.
		PlayerPrefs.SetString("GameMissions", "1_5");
		More("call LevelSelection.LevelSelect 2\nwait 0.2\ncall InGameUiClicks.NextLevel\nwait 0.2");
		Assert.Equal("1_5", PlayerPrefs.GetString("GameMissions"));
		More(Level(5) + "call InGameUiClicks.NextLevel\nwait 0.2");
		Assert.Equal("1_6", PlayerPrefs.GetString("GameMissions"));
		Assert.True(Active("Level6"));
	}

	[Fact]
	public void UnlockStopsAtLevelTen()
	{
		Run("scene MainMenu");
		PlayerPrefs.SetString("GameMissions", "1_10");
		// At level 10, NextLevel keeps 1_10 and level 10 stays active.
		More("call LevelSelection.LevelSelect 10\nwait 0.2\ncall InGameUiClicks.NextLevel\nwait 0.2");
		Assert.Equal("1_10", PlayerPrefs.GetString("GameMissions"));
		Assert.True(Active("Level10"));
	}

	[Fact]
	public void APauseDuringTheWinWaitDelaysTheWinScreen()
	{
		// The game runs 2 s, then 10 s pass paused, then 3.1 s after Resume. That makes 5.1
		// unpaused seconds in all, so the paused time does not count toward the 5 s delay.
		Run(Level(3) + "call GameSceneController.GameWin\nwait 2\ncall InGameUiClicks.PauseButtonClick\nwait 10");
		Assert.False(Active("WinScreen"));
		More("call InGameUiClicks.Resume\nwait 3.1");
		Assert.True(Active("WinScreen"));
	}

	[Fact]
	public void PauseResumeReplayAndMainMenu()
	{
		Run(Level(3) + "call InGameUiClicks.PauseButtonClick");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Active("PauseScreen"));
		More("call InGameUiClicks.Resume");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Active("PauseUI"));

		// Both replay paths reload the game scene on level 3, and leaving for the menu from pause
		// sets timeScale back to 1.
		More("call InGameUiClicks.PauseButtonClick\ncall InGameUiClicks.ReplayPause");
		Assert.Contains("Loading scene: game", More("wait 0.2"));
		Assert.True(Active("Level3"));
		Assert.False(Active("PauseUI"));

		Assert.Contains("Loading scene: game", More("call InGameUiClicks.ReplayComplete\nwait 0.2"));
		Assert.True(Active("Level3"));

		More("call InGameUiClicks.PauseButtonClick\ncall InGameUiClicks.MainMenuClick\nwait 0.1");
		Assert.True(Active("MainPanel"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void ControlModesSwitchTheirButtonsAndControls()
	{
		// Joystick mode and flying mode flip the joystick image, the flying mode button and the
		// control panel in opposite ways.
		Run(Level(3) + "call GameSceneController.JoyStickMode");
		Assert.True(Get<Image>("JoystickIn").enabled);
		Assert.False(Active("FlyingModeButton"));
		Assert.False(Active("ControlPanel"));
		Assert.True(Active("ControlOnButton"));
		More("call GameSceneController.ChangeControllTrue");
		Assert.True(Active("ControlPanel"));
		Assert.True(Active("ControlOffButton"));
		Assert.False(Active("ControlOnButton"));
		More("call GameSceneController.FlyingMode");
		Assert.False(Get<Image>("JoystickIn").enabled);
		Assert.True(Active("FlyingModeButton"));
		Assert.False(Active("ControlPanel"));
	}

	[Fact]
	public void BackKeyInTheGameShowsAnAdAndGoesToTheMainMenu()
	{
		// Two seconds in, the banner is hidden, and Escape shows an interstitial and then loads
		// the main menu.
		Run(Level(3) + "wait 2");
		Assert.False(AdInitializer.bannerView.visible);
		string output = More("key Escape\nwait 0.1");
		Assert.Contains("showing interstitial", output);
		Assert.Contains("Loading scene: MainMenu", output);
		Assert.True(Active("MainPanel"));
	}
}
