// The game's scenes as the host builds them: each object, component and reference that the
// scenes' inspectors would hold.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Cameras;
using UnityStandardAssets.Characters.ThirdPerson;
using UnityStandardAssets.Water;

public static class Scenes
{
	public static void Register()
	{
		Engine.Register("Splash", () => C<PELSALIAStartLoading>(O("Splash")).SceneToLoad = "Loading");
		Engine.Register("Loading", () =>
		{
			GameObject loading = O("LoadingScreen");
			C<LoadingMenu>(loading).loadingBar = C<Image>(O("LoadingBar", loading));
		});
		Engine.Register("MainMenu", MainMenu);
		Engine.Register("PELSALIAInGameLoading", () => C<PELSALIAInGameLoading>(O("InGameLoading")));
		Engine.Register("AdsTestScene", () =>
		{
			GameObject screen = O("AdsTest");
			C<AdCallingTest>(screen).TotalScore = C<Text>(O("TotalScore", screen));
			C<AdsTestSceneHandler>(screen);
		});
		Engine.Register("game", Game);
	}

	static GameObject O(string name, GameObject parent = null, bool active = true, string tag = "Untagged", float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name) { tag = tag };
		go.SetActive(active);
		go.transform.parent = parent != null ? parent.transform : null;
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	static T C<T>(GameObject go) where T : Component, new()
	{
		return go.AddComponent<T>();
	}

	static GameObject[] Many(string name, int count, GameObject parent, bool active, Func<int, Vector3> at)
	{
		return Enumerable.Range(1, count).Select(i =>
		{
			Vector3 p = at(i);
			return O(name + i, parent, active, "Untagged", p.x, p.y, p.z);
		}).ToArray();
	}

	static Transform[] Spots(string name, GameObject parent, Func<int, Vector3> at)
	{
		return Many(name, 10, parent, true, at).Select(go => go.transform).ToArray();
	}

	static GameObject Button(string name, GameObject parent, bool active = true)
	{
		GameObject go = O(name, parent, active);
		C<Button>(go);
		return go;
	}

	static Animator Controller(string name, GameObject assets)
	{
		Animator animator = C<Animator>(O(name, assets));
		animator.runtimeAnimatorController = new RuntimeAnimatorController { name = name };
		return animator;
	}

	static void MainMenu()
	{
		C<GameController>(O("GameController"));
		GameObject sound = O("SounController");
		SounController sc = C<SounController>(sound);
		sc.background = C<AudioSource>(sound);
		sc.gameplay = C<AudioSource>(sound);
		string[] clips = { "MainMenuMusic", "ButtonClick", "LevelComplete", "LevelFail", "GameplayMusic", "Hit", "Air", "SpiderDeath", "EnemyDeath" };
		AudioClip[] c = clips.Select(n => new AudioClip { name = n }).ToArray();
		sc.MainMeue = c[0]; sc.ButtonClick = c[1]; sc.levelcomplete = c[2]; sc.levelFail = c[3]; sc.gameplayMusic = c[4];
		sc.hitsound = c[5]; sc.AirSound = c[6]; sc.SpiderDeathSound = c[7]; sc.EnemyDeathSound = c[8];
		GameObject ads = O("AdInitializer");
		C<AdInitializer>(ads);
		C<MainMenuButtons>(ads);
		C<MainMenuHandler>(ads);

		GameObject canvas = O("Canvas");
		LevelSelection ls = C<LevelSelection>(O("LevelSelection"));
		ls.MainMenu = O("MainPanel", canvas);
		C<MainMenuBackHandler>(ls.MainMenu).ShowBannerInThisScene = true;
		ls.levelSelectionMenu = O("LevelPanel", canvas, false);
		C<SelectionScreenBackHandler>(ls.levelSelectionMenu).ShowBannerInThisScene = true;
		ls.ALlLevels = Enumerable.Range(1, 10).Select(i => Button("Level" + i, ls.levelSelectionMenu)).ToArray();
		ls.LevelLock = Many("Lock", 10, ls.levelSelectionMenu, true, i => Vector3.zero);
		ls.Loading = O("LoadingPanel", canvas, false);
		C<LoadingGamePlay>(ls.Loading).loadingBar = C<Image>(O("LoadingBar", ls.Loading));
		ls.setting = O("SettingsPanel", canvas, false);
		C<Animator>(ls.setting);
		SettingUI ui = C<SettingUI>(ls.setting);
		ui.SoundOn = Button("SoundOn", ls.setting);
		ui.SoundOff = Button("SoundOff", ls.setting, false);
		ui.MusicOn = Button("MusicOn", ls.setting);
		ui.MusicOff = Button("MusicOff", ls.setting, false);
		ls.AboutUS = O("AboutPanel", canvas, false);
		C<Animator>(ls.AboutUS);
		ls.Bg = O("Background", canvas);
	}

	static void Game()
	{
		GameSceneController gsc = C<GameSceneController>(O("GameSceneController"));
		C<GamePlaySceneBackHandler>(gsc.gameObject).BackSceneName = "MainMenu";
		InGameUiClicks clicks = C<InGameUiClicks>(O("InGameUi"));
		GameObject assets = O("Assets", null, false);
		GameObject blast = O("Blast", assets), deathParticles = O("DeathParticles", assets), spanCube = O("SpanCube", assets);

		// the player
		GameObject player = O("Player", null, true, "Player", 1000);
		player.layer = 8;
		C<Animator>(player);
		C<Rigidbody>(player);
		C<BoxCollider>(player);
		C<AudioSource>(player).enabled = false;
		C<ThirdPersonCharacter>(player);
		C<TutorialDestination>(player);
		PlayerAnims pa = C<PlayerAnims>(player);
		PlayerHealth ph = C<PlayerHealth>(player);
		SpiderMovement sm = C<SpiderMovement>(player);
		GameObject[] hands = { O("LeftHand", player, true, "Untagged", 1000), O("RightHand", player, true, "Untagged", 1000) };
		foreach (GameObject hand in hands)
		{
			hand.layer = 8;
			C<BoxCollider>(hand).enabled = false;
			C<Rigidbody>(hand);
			C<PlayerSword>(hand);
		}

		// cameras
		GameObject mainCamera = O("MainCamera", null, true, "MainCamera", 0, 5, -10);
		C<Camera>(mainCamera);
		C<AutoCam>(mainCamera);
		GameObject rayCamera = O("RayCamera", null, true, "Untagged", 0, 10);
		C<Camera>(rayCamera).enabled = false;
		DrawRayCamer tutorialRay = C<DrawRayCamer>(rayCamera);
		DrawRayFromCam ray = C<DrawRayFromCam>(rayCamera);
		GameObject introCamera = O("IntroCamera", null, false);
		C<Camera>(introCamera);
		CamPos camPos = C<CamPos>(introCamera);
		GameObject flyCamera = O("FlyCamera", introCamera, true, "MainCamera");
		C<Camera>(flyCamera);
		CameraAnimation fly = C<CameraAnimation>(flyCamera);
		fly.mainCamera = mainCamera.transform;
		fly.point1 = O("FlyFrom", null, true, "Untagged", 0, 0, -100).transform;
		fly.point2 = O("FlyTo", null, true, "Untagged", 0, 0, -10).transform;
		fly.StartPoint = Spots("FlyStart", null, i => new Vector3(i * 1000, 0, -100));
		camPos.pos = Spots("CamSpot", null, i => new Vector3(i * 1000, 30, -50));

		// world
		C<BoxCollider>(O("Ground", null, true, "Ground", 0, -0.5f)).size = new Vector3(20000, 1, 20000);
		C<BoxCollider>(O("Wall", null, true, "Untagged", 0, 10, 50)).size = new Vector3(20, 40, 2);
		C<BillBoard>(O("Billboard", null, true, "Untagged", 0, 5, 20));
		C<Rotate>(O("Windmill", null, true, "Untagged", 10, 0, 20));
		GameObject water = O("Water", null, true, "Untagged", 0, -1);
		C<WaterBase>(water).sharedMaterial = new Material { name = "WaterMaterial" };
		C<GerstnerDisplace>(water);
		GameObject sun = O("Sun");
		sun.transform.eulerAngles = new Vector3(50, 330, 0);
		C<SpecularLighting>(water).specularLight = sun.transform;

		// interface
		GameObject canvas = O("Canvas");
		GameObject tutorialUI = O("TutorialUI", canvas);
		GameObject gameUI = O("GameUI", canvas);
		GameObject joystickOut = O("JoystickOut", canvas), joystickIn = O("JoystickIn", canvas);
		foreach (GameObject joystick in new[] { joystickOut, joystickIn })
		{
			C<Image>(joystick);
			C<Animator>(joystick);
		}
		GameObject aimOut = O("AimJoystickOut", canvas), aimIn = O("AimJoystickIn", canvas);
		C<ETCJoystick>(aimOut);
		GameObject crosshair = O("Crosshair", canvas);
		C<Image>(crosshair);
		CrosshairScript tutorialCrosshair = C<CrosshairScript>(crosshair);
		AimCrossHair aim = C<AimCrossHair>(crosshair);
		aim.enabled = false;
		aim.crosshairImage = tutorialCrosshair.crosshairImage = crosshair.GetComponent<Image>();
		aim.objectCam = tutorialCrosshair.objectCam = mainCamera;
		aim.TouchPad = tutorialCrosshair.TouchPad = O("TouchPad", canvas, false);
		aim.playerPoint = tutorialCrosshair.playerPoint = player;
		tutorialCrosshair.touchPady = O("TouchPadY", canvas, false);
		GameObject fade = O("Fade", canvas, false);
		GameObject tutorialDone = O("TutorialDone", canvas, false);
		GameObject spiderButton = Button("SpiderButton", canvas, false);
		GameObject flyButton = Button("FlyButton", gameUI, false);
		GameObject pauseButton = Button("PauseButton", gameUI);
		GameObject punchButton = Button("PunchButton", gameUI), kickButton = Button("KickButton", gameUI);
		GameObject aimButton = Button("AimButton", gameUI), webButton = Button("WebButton", gameUI, false);
		GameObject pickButton = Button("PickUpButton", gameUI, false);
		C<Animator>(pickButton).enabled = false;
		ph.healthImage = C<Image>(O("HealthBar", gameUI));
		ph.death = Controller("PlayerDeath", assets);
		GameObject pauseUI = O("PauseUI", canvas, false);

		// tutorial
		GameTutorial tutorial = C<GameTutorial>(O("Tutorial", tutorialUI));
		tutorial.player = player;
		tutorial.UserTutorial = Enumerable.Range(0, 5).Select(i => O("TutorialStep" + i, tutorialUI, false)).ToArray();
		tutorial.UserTutorial[0].SetActive(true);
		foreach (GameObject step in tutorial.UserTutorial) C<Animator>(step);
		tutorial.UserTutorialText = Enumerable.Range(0, 5).Select(i => O("TutorialText" + i, tutorialUI, false)).ToArray();
		GameObject tutorialSpider = Button("TutorialSpiderButton", tutorialUI, false);
		GameObject spiderText = O("SpiderText", tutorialUI, false);
		GameObject tutorialFly = Button("TutorialFlyButton", tutorialUI);

		// levels
		MissionManager missions = C<MissionManager>(O("MissionManager"));
		MissionOrganizer mission = C<MissionOrganizer>(O("Mission1", missions.gameObject));
		missions.gameMissions.Add(mission);
		LevelOrganizer[] levels = new LevelOrganizer[11];
		for (int l = 1; l <= 10; l++)
		{
			levels[l] = C<LevelOrganizer>(O("Level" + l, mission.gameObject, false));
			levels[l].objects = new[] { O("Level" + l + "Props", levels[l].gameObject) };
			mission.gameLevels.Add(levels[l]);
		}
		GameObject tutorialDummy = O("TutorialDummy", levels[1].gameObject, true, "Dummy", 1000, 0, 50);
		C<BoxCollider>(tutorialDummy);
		C<bl_MiniMapItem>(tutorialDummy);
		levels[1].Dummy = tutorialDummy;
		GameObject[] finish = new GameObject[11], bodies = new GameObject[11], inHand = new GameObject[11];
		foreach (int l in new[] { 2, 5, 6, 8, 10 })
		{
			GameObject injured = O("Injured" + l, levels[l].gameObject, false);
			C<BoxCollider>(injured);
			C<bl_MiniMapItem>(injured);
			DummyCollision dc = C<DummyCollision>(injured);
			dc.DummyMesh = O("Injured" + l + "Mesh", injured);
			bodies[l] = O("Injured" + l + "Body", injured);
			inHand[l] = O("InHand" + l, player, false);
			dc.PickUpButton = pickButton;
			dc.gameUI = gameUI;
			dc.JoyesticOut = joystickOut;
			dc.JoyestickIn = joystickIn;
			dc.player = player;
			finish[l] = O("FinishPoint" + l, levels[l].gameObject, false, "Untagged", l * 1000, 0, 500);
			C<BoxCollider>(finish[l]);
			C<bl_MiniMapItem>(finish[l]);
			O("FinishMarker" + l, finish[l]);
			if (l == 10) C<level10Checker>(finish[l]).gsc = gsc;
			else C<Level1Checker>(finish[l]).gsc = gsc;
			levels[l].Dummy = injured;
		}
		foreach (int l in new[] { 2, 5, 6, 8, 10 })
		{
			DummyCollision dc = levels[l].Dummy.GetComponent<DummyCollision>();
			dc.finalPoint = finish[2];
			dc.finalPoint2 = finish[5];
			dc.finalPoint3 = finish[6];
			dc.finalpoint8 = finish[8];
			dc.finalPoint10 = finish[10];
		}
		GameObject death = O("Death", canvas);
		foreach (int l in new[] { 3, 4, 7, 9 })
		{
			levels[l].Dummy = O("Dummy" + l, levels[l].gameObject, false);
			foreach (char k in "ab")
			{
				GameObject enemy = O("Enemy" + l + k, levels[l].gameObject, true, "Enemy", l * 1000, 0, 250);
				C<Animator>(enemy);
				C<BoxCollider>(enemy);
				C<bl_MiniMapItem>(enemy);
				EnemyHealth eh = C<EnemyHealth>(enemy);
				eh.particle = O("Enemy" + l + k + "Particle", enemy, false);
				eh.enemyHealthBar = C<Image>(O("Enemy" + l + k + "Bar", O("Enemy" + l + k + "BarFrame", enemy)));
				GameObject sword = O("Sword" + l + k, enemy);
				C<BoxCollider>(sword);
				C<SwordHit>(sword).death = death;
			}
			levels[l].numberOfEnemies = 2;
		}
		GameObject bus = O("Bus", levels[7].gameObject, true, "bus", 7000, 0, 100);
		C<Rigidbody>(bus);
		C<BoxCollider>(bus);
		GameObject busStop = O("BusStop", levels[7].gameObject, true, "Untagged", 7000, 0, 150);
		C<BoxCollider>(busStop);
		C<level7Checker>(busStop).Civilians = Many("Civilian", 2, busStop, false, i => new Vector3(7000 + i, 0, 150));
		GameObject mine = O("Mine", levels[9].gameObject, false, "Untagged", 9000, 0, 300);
		C<AudioSource>(mine).enabled = false;
		MineDetector md = C<MineDetector>(mine);
		md.radius = 10;
		md.power = 10;
		md.prefab = blast;
		md.deathParticel = deathParticles;
		md.DeathAinm = Controller("BomberDeath", assets);
		md.player = player;
		md.pos = mine;
		md.bomber = O("Bomber", levels[9].gameObject, true, "bomber", 9003, 0, 300);
		C<Animator>(md.bomber);
		C<BoxCollider>(md.bomber);
		C<Rigidbody>(md.bomber);
		md.bomberDummy = O("BomberDummy", levels[9].gameObject, false, "Untagged", 9003, 0, 300);
		camPos.Level9Objects = new[] { mine };

		// flying paths
		Func<int, int, GameObject[]> path = (l, lane) => Many("Level" + l + (lane == 0 ? "Point" : "AfterPickUp"), 2, levels[l].gameObject, true, i => new Vector3(l * 1000 + lane * 50, 0, 100 * i));
		sm.Player = player;
		sm.level1point = O("Level1Point", levels[1].gameObject, true, "Untagged", 1000, 0, 300);
		sm.Level2Points = path(2, 0); sm.level2PointsAfterPickUp = path(2, 1);
		sm.level3Points = path(3, 0);
		sm.level4Points = path(4, 0);
		sm.Level5Points = path(5, 0); sm.level5PointsAfterPickUp = path(5, 1);
		sm.Level6Points = path(6, 0); sm.Level6PointsAfterPickUp = path(6, 1);
		sm.Level7Points = path(7, 0);
		sm.Level8Points = path(8, 0); sm.Level8PointsAfterPickUp = path(8, 1);
		sm.Level9Points = path(9, 0);
		sm.Level10Points = path(10, 0); sm.Level10PointsAfterPickUp = path(10, 1);
		sm.playerCamera = O("PlayerCamera", null, false);
		GameObject groundChecker = O("GroundChecker", player);
		C<GroundCHeck>(groundChecker).enabled = false;
		sm.groundChecker = groundChecker;
		sm.playerHand = hands;

		// the player's parts
		pa.player = player;
		pa.playerAvtar = new Avatar { name = "HumanAvatar" };
		pa.SpiderAvatr = new Avatar { name = "SpiderAvatar" };
		pa.playerMesh = O("HumanMesh", player);
		pa.SpiderMesh = O("SpiderMesh", player, false);
		pa.Particles = O("SpinParticles", player, false);
		pa.SpiderButton = spiderButton;
		pa.SpiderButtontut = tutorialSpider;
		pa.level1object = bodies[2]; pa.level1objectinHand = inHand[2];
		pa.level5object = bodies[5]; pa.level5objectinHand = inHand[5];
		pa.level6object = bodies[6]; pa.level6objectinHand = inHand[6];
		pa.level8object = bodies[8]; pa.level8objectinHand = inHand[8];
		pa.level10object = new[] { bodies[10] };
		pa.text = O("TutorialFlyText", tutorialUI, false);
		pa.Spidertext = spiderText;
		pa.PickUpAnimator = Controller("CarryController", assets);
		pa.playerHand1 = hands[0];
		pa.playerHand2 = hands[1];
		pa.PickButton = pickButton;

		// the aim
		foreach (GameObject image in new[] { aimOut, aimIn }) C<Image>(image);
		tutorialRay.camera1 = ray.camera1 = rayCamera.GetComponent<Camera>();
		tutorialRay.camera2 = ray.camera2 = mainCamera.GetComponent<Camera>();
		tutorialRay.cube = ray.cube = spanCube;
		tutorialRay.player = ray.player = player;
		tutorialRay.parentCam = ray.parentCam = mainCamera;
		tutorialRay.fadeImage = ray.fadeImage = fade;
		tutorialRay.tutComp = ray.tutComp = tutorialDone;
		tutorialRay.AimJoyesticOut = ray.AimJoyesticOut = aimOut.GetComponent<Image>();
		tutorialRay.AimJoyesticIn = ray.AimJoyesticIn = aimIn.GetComponent<Image>();
		tutorialRay.go = Button("TutorialWebButton", tutorialUI, false);
		tutorialRay.Aim = Button("TutorialAimButton", tutorialUI);
		tutorialRay.hand = O("AimHand", tutorialUI, false);
		ray.go = webButton;
		ray.Aim = aimButton;
		ray.playerHand = hands;
		camPos.fadeImage = fade;
		camPos.SpiderButton = spiderButton;

		// the scene controller and the screens
		gsc.Player = gsc.OrignalPlayer = player;
		gsc.playerDummy = O("PlayerDummy", null, false);
		gsc.TutorialUI = tutorialUI;
		gsc.gameUI = gameUI;
		gsc.playerMesh = pa.playerMesh;
		gsc.controll = new[] { O("ControlPanel", gameUI) };
		gsc.TutorialFlyButton = tutorialFly;
		gsc.ControllTrueBtn = Button("ControlOnButton", gameUI, false);
		gsc.ControllFalseBtn = Button("ControlOffButton", gameUI);
		gsc.FlyingModeBtn = Button("FlyingModeButton", gameUI);
		gsc.Dummy = tutorialDummy;
		gsc.DummyPos = Many("DummySpot", 10, null, true, i => new Vector3(i * 1000, 0, 150));
		gsc.tutorialCrosshair = crosshair;
		gsc.minimap = O("Minimap", canvas);
		gsc.brief = Many("Brief", 10, canvas, false, i => Vector3.zero);
		gsc.playerPos = Many("StartSpot", 10, null, true, i => new Vector3(i * 1000, 0, 0));
		gsc.AnimCam = introCamera;
		gsc.Pausebutton = pauseButton;
		gsc.joystickout = joystickOut.GetComponent<Image>();
		gsc.joyestickIn = joystickIn.GetComponent<Image>();
		gsc.RayCamera = rayCamera;
		gsc.spiderButton = tutorialSpider;
		gsc.spidertext = spiderText;
		gsc.kickButton = kickButton;
		gsc.PunchButton = punchButton;
		gsc.death = death;
		gsc.flyBtn = flyButton;
		gsc.GameWinUi = clicks.GameWin = O("WinScreen", canvas, false);
		gsc.TutorialCopmUI = O("TutorialComplete", canvas, false);
		clicks.pauseUIs = pauseUI;
		clicks.pauseScreen = O("PauseScreen", pauseUI);
		clicks.GameFail = O("FailScreen", canvas, false);
		clicks.LoadingNext = O("NextLoading", canvas, false);
		C<LoadingGamePlay>(clicks.LoadingNext).loadingBar = C<Image>(O("NextLoadingBar", clicks.LoadingNext));
		clicks.joyestickOut = clicks.joyeStick = joystickOut;
		clicks.joyestickIn = joystickIn;
		clicks.uiButtons = new[] { flyButton, pauseButton, punchButton, kickButton, aimButton };
	}
}
