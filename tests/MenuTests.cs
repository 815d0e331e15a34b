/*
 * Checks the menu flow, saved settings and progress, ads, the long-lived controllers and pause
 * timing through the same script host as the level tests. Run starts a fresh engine and More
 * continues it, so the waits add up within a test.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class MenuTests
{
	[Fact]
	public void StartGoesFromSplashThroughLoadingToTheMainMenu()
	{
		// The splash hands over to the Loading scene within 1.3 s, and the main menu loads within
		// a further 10.5 s.
		string output = Run("wait 1.3");
		Assert.Contains("Loading scene: Loading", output);
		Assert.DoesNotContain("Loading scene: MainMenu", output);
		Assert.Contains("Loading scene: MainMenu", More("wait 10.5"));
		Assert.True(Active("MainPanel"));
	}

	[Fact]
	public void MenuPanelsOpenAndTheBackgroundHidesTwoSecondsAfterBack()
	{
		Run("scene MainMenu\nwait 0.1\ncall LevelSelection.PlayClick");
		Assert.True(Active("LevelPanel"));
		Assert.False(Active("MainPanel"));
		More("call LevelSelection.backFromLevel");
		Assert.True(Active("MainPanel"));
		Assert.False(Active("LevelPanel"));

		More("call LevelSelection.SettingClick");
		Assert.True(Active("SettingsPanel"));
		Assert.True(Active("Background"));
		// SettingBack sets the animator's Menu flag at once, but the background stays until about
		// 2 s later: still active at 1.9 s and gone at 2.1 s.
		More("call LevelSelection.SettingBack\nwait 1.9");
		Assert.True(Get<Animator>("SettingsPanel").bools["Menu"]);
		Assert.True(Active("Background"));
		More("wait 0.2");
		Assert.False(Active("Background"));

		More("call LevelSelection.AboutUsClick");
		Assert.True(Active("AboutPanel"));
		Assert.False(Active("SettingsPanel"));
		Assert.True(Active("Background"));
	}

	[Fact]
	public void LevelLocksFollowSavedProgress()
	{
		Run("scene MainMenu");
		Assert.True(Get<Button>("Level1").interactable);
		Assert.False(Get<Button>("Level2").interactable);
		Assert.True(Engine.Find("Lock2").activeSelf);

		Run("");
		// Progress is set between the empty Run and the menu load, so the locks follow 1_4: levels
		// up to 4 are unlocked and level 5 is locked.
		PlayerPrefs.SetString("GameMissions", "1_4");
		More("scene MainMenu");
		Assert.True(Get<Button>("Level4").interactable);
		Assert.False(Engine.Find("Lock4").activeSelf);
		Assert.False(Get<Button>("Level5").interactable);
		Assert.True(Engine.Find("Lock5").activeSelf);
	}

	[Fact]
	public void SettingsAreSavedAppliedAndRestored()
	{
		// Value 1 mutes and value 2 unmutes, and each choice is saved under Music or Sound. The
		// click is still recorded on the muted gameplay source.
		Run("scene MainMenu\ncall LevelSelection.SettingClick\nwait 0.1\ncall SettingUI.MusicMethod 1\ncall SettingUI.SoundMethod 1");
		SounController sound = SounController.Instance;
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.True(sound.background.mute);
		Assert.True(sound.gameplay.mute);
		Assert.True(Active("MusicOff"));
		Assert.Equal("MainMenuMusic", sound.background.clip.name);
		Assert.Contains(sound.ButtonClick, sound.gameplay.played);

		More("call SettingUI.MusicMethod 2");
		Assert.False(sound.background.mute);
		Assert.Equal(2, PlayerPrefs.GetInt("Music"));

		// Reloading the menu must restore the toggles from the saved values: music on, sound off.
		More("scene MainMenu\ncall LevelSelection.SettingClick\nwait 0.1");
		Assert.True(Active("MusicOn"));
		Assert.False(Active("MusicOff"));
		Assert.True(Active("SoundOff"));
		Assert.False(Active("SoundOn"));
	}

	[Fact]
	public void BackKeyOnTheMainPanelShowsAnAdAndQuits()
	{
		// The echo of the final wait is expected to be missing, so no command runs after the quit.
		string output = Run("scene MainMenu\nwait 0.1\nkey Escape\nwait 1");
		Assert.Contains("AdMob: showing interstitial", output);
		Assert.Contains("Application.Quit", output);
		Assert.DoesNotContain("> wait 1", output);
	}

	[Fact]
	public void BackKeyOnTheLevelListReloadsTheMainMenu()
	{
		Run("scene MainMenu\nwait 0.1\ncall LevelSelection.PlayClick\nwait 0.1");
		string output = More("key Escape\nwait 0.1");
		Assert.Contains("Loading scene: MainMenu", output);
		Assert.True(Active("MainPanel"));
		Assert.False(Active("LevelPanel"));
	}

	[Fact]
	public void EachMenuScreenShowsTheBannerTwoSecondsAfterItStarts()
	{
		// The banner is hidden at 0.1 s. At 1.9 s it is still hidden, and at 2.1 s it is visible
		// again.
		Run("scene MainMenu\nwait 0.1\ncall AdInitializer.HideBannerViewNonStatic\nwait 1.8");
		Assert.False(AdInitializer.bannerView.visible);
		More("wait 0.2");
		Assert.True(AdInitializer.bannerView.visible);
	}

	[Fact]
	public void AdsTestScreenOpensThroughTheLoadingSceneAndGoesBack()
	{
		string output = Run("scene MainMenu\ncall MainMenuHandler.LoadAdsTestSceneWithLoadingScreen\nwait 0.1");
		// In both directions the loading scene must load before the target scene.
		Assert.True(output.IndexOf("Loading scene: PELSALIAInGameLoading") < output.IndexOf("Loading scene: AdsTestScene"));
		Assert.True(Active("AdsTest"));
		output = More("call AdsTestSceneHandler.BackButtonPressed\nwait 0.1");
		Assert.True(output.IndexOf("Loading scene: PELSALIAInGameLoading") < output.IndexOf("Loading scene: MainMenu"));
		Assert.True(Active("MainPanel"));
	}

	[Fact]
	public void CashAndGoldAreKept()
	{
		string output = Run("scene MainMenu\ncall GameController.SetTotalCash 250\ncall GameController.SetTotalGold 7\ncall GameController.GetTotalCash\ncall GameController.GetTotalGold");
		Assert.Contains("250", output);
		Assert.Equal(7, GameController.Instance.TotalGold);
	}

	[Fact]
	public void GameControllerAndSounControllerStayOneAcrossLoads()
	{
		Run("scene MainMenu\nwait 0.1");
		GameController first = GameController.Instance;
		More("scene MainMenu\nwait 0.1\nscene MainMenu\nwait 0.1");
		// Loading the menu three more times must leave exactly one GameController and one
		// SounController, and the same GameController instance.
		Assert.Single(Engine.objects, go => go.GetComponent<GameController>() != null);
		Assert.Single(Engine.objects, go => go.GetComponent<SounController>() != null);
		Assert.Same(first, GameController.Instance);
	}

	[Fact]
	public void APauseHoldsInvokeAndWaitForSeconds()
	{
		// Ten paused seconds must not advance the spider swap or the fade. After Resume the mesh
		// appears within 3.1 s and the fade within 5.1 s, the same timing as without a pause.
		Run(Level(3) + "call PlayerAnims.ChangeToSpider\ncall InGameUiClicks.PauseButtonClick\nwait 10");
		Assert.False(Active("SpiderMesh"));
		Assert.False(Active("Fade"));
		More("call InGameUiClicks.Resume\nwait 3.1");
		Assert.True(Active("SpiderMesh"));
		More("wait 2");
		Assert.True(Active("Fade"));
	}
}
