/*
 * Plays scripted levels and checks their jobs: rescue, melee fights, a sword enemy, the bus stop,
 * a mine blast, the web swing and scenery props. Each case builds a script from Level(n) plus
 * wait, touch, call and set commands, runs it with Run and extends it with More. It then reads
 * object activity through Active and component state through Get. Where a single frame matters,
 * the test steps Engine.Frame itself instead of waiting.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Cameras;
using UnityStandardAssets.Utility;
using Xunit;
using static Play;

public class LevelJobTests
{
	[Fact]
	public void RescueCarriesTheInjuredToTheFinishPoint()
	{
		Run(Level(2) + "wait 7.1\ntouch Player Injured2");
		Assert.True(Active("PickUpButton"));
		Assert.True(Active("FinishPoint2"));
		Assert.False(Active("Injured2Mesh"));
		More("call PlayerAnims.PickAnimation\nwait 1.4");
		// The carry switches on between 1.4 s and 1.6 s into the pick animation.
		Assert.False(Active("InHand2"));
		More("wait 0.2");
		Assert.True(Active("InHand2"));
		Assert.False(Active("Injured2Body"));
		Assert.True(Active("FlyButton"));
		More("call SpiderMovement.StartLerping\nwait 1.1");
		// Assert.Equal goes through Vector3.Equals, which compares components exactly rather than
		// with the 1e-5 tolerance of ==, so the flight must end precisely on its target.
		Assert.Equal(new Vector3(2050, 10, 100), Engine.Find("Player").transform.position);
		More("touch Player FinishPoint2\nwait 5.1");
		Assert.True(Active("WinScreen"));

		Run(Level(6) + "wait 7.1\ntouch Player Injured6");
		Assert.True(Active("InHand6"));
		Assert.True(Active("FinishPoint6"));
		Assert.False(Active("PickUpButton"));
	}

	[Fact]
	public void HitsWearEnemiesDownAndTheLastOneDownWins()
	{
		Assert.Contains("No contact", Run(Level(3) + "touch LeftHand Enemy3a"));
		More("call PlayerAnims.PunchAnimation");
		// The numbers fit ten points per hit from 100: nine hits leave 10, and the bar shows 10 /
		// 100 = 0.1.
		for (int i = 0; i < 9; i++) More("touch LeftHand Enemy3a");
		EnemyHealth enemy = Get<EnemyHealth>("Enemy3a");
		Assert.Equal(10, enemy.enemyHealth);
		Assert.Equal(0.1f, Get<Image>("Enemy3aBar").fillAmount, 3);
		More("touch RightHand Enemy3a");
		Assert.True(enemy.enemydie);
		Assert.Contains("death", Get<Animator>("Enemy3a").triggers);
		Assert.False(Active("Enemy3aBarFrame"));
		Assert.Equal(1, Get<LevelOrganizer>("Level3").numberOfEnemies);
		// Damaging the dead enemy again must not count a second kill.
		More("call Enemy3a EnemyHealth.EnemyDamage\nwait 5.1");
		Assert.Equal(1, Get<LevelOrganizer>("Level3").numberOfEnemies);
		Assert.False(Active("WinScreen"));

		// At 10 health one right-hand hit kills, as with Enemy3a, and with no enemies left the win
		// screen shows.
		More("set Enemy3b EnemyHealth.enemyHealth 10\ntouch RightHand Enemy3b\nwait 5.1");
		Assert.Equal(0, Get<LevelOrganizer>("Level3").numberOfEnemies);
		Assert.True(Active("WinScreen"));
	}

	[Fact]
	public void SwordHitsOnlyInItsAttackFrameAndDeathFailsTheLevel()
	{
		Run(Level(4));
		SwordHit sword = Get<SwordHit>("Sword4a");
		PlayerHealth health = Get<PlayerHealth>("Player");
		while (!sword.Attack) Engine.Frame();
		More("touch Sword4a Player");
		Assert.Equal(0.95f, health.Health, 3);
		// One frame later the flag is down, so the next touch must leave health at 0.95.
		Engine.Frame();
		Assert.False(sword.Attack);
		More("touch Sword4a Player");
		Assert.Equal(0.95f, health.Health, 3);

		health.Health = 0.05f;
		while (!sword.Attack) Engine.Frame();
		More("touch Sword4a Player\nwait 4.9");
		Assert.True(health.playerDie);
		Assert.Equal("PlayerDeath", Get<Animator>("Player").runtimeAnimatorController.name);
		Assert.False(Active("FailScreen"));
		More("wait 0.2");
		Assert.True(Active("FailScreen"));
		Assert.False(Active("PauseButton"));
	}

	[Fact]
	public void TheBusStopsOnceAndCiviliansAppear()
	{
		Run(Level(7) + "touch Bus BusStop");
		Assert.True(Get<Rigidbody>("Bus").isKinematic);
		Assert.True(Active("Civilian1"));
		Assert.True(Active("Civilian2"));
		// After the bus is made non-kinematic again, a second touch of the stop must not stop it.
		More("set Bus Rigidbody.isKinematic false\ntouch Bus BusStop");
		Assert.False(Get<Rigidbody>("Bus").isKinematic);
	}

	[Fact]
	public void MineBlastPushesBodiesAndReplacesTheBomberInReach()
	{
		Run(Level(9) + "wait 7.1");
		Assert.True(Active("Mine"));
		// There is no push by 9.9 s; the blast comes before 10.2 s.
		string output = More("wait 2.8");
		Assert.Equal(Vector3.zero, Get<Rigidbody>("Bomber").velocity);
		output = More("wait 0.3");
		Assert.Contains("Vibrate", output);
		Assert.True(Get<Rigidbody>("Bomber").velocity.x > 0);
		Assert.Equal("BomberDeath", Get<Animator>("Bomber").runtimeAnimatorController.name);
		Assert.NotNull(Engine.Find("Blast(Clone)"));
		More("wait 3");
		Assert.Null(Engine.Find("Blast(Clone)"));
		Assert.True(Active("BomberDummy"));
		Assert.False(Active("Bomber"));

		// Far from the mine, the same wait gives no vibration, no push and no swap.
		output = Run(Level(9) + "set Bomber Transform.position 9100,0,300\nwait 10.2");
		Assert.DoesNotContain("Vibrate", output);
		Assert.Equal(Vector3.zero, Get<Rigidbody>("Bomber").velocity);
		Assert.True(Active("Bomber"));
		Assert.False(Active("BomberDummy"));
	}

	[Fact]
	public void WebSwingClingsToAWallAndLandsOnTheGround()
	{
		Run(Level(5) + "call AimCrossHair.Aiming true\nwait 0.1");
		Assert.True(Get<Camera>("RayCamera").enabled);
		Assert.False(Get<AutoCam>("MainCamera").enabled);
		Assert.Equal(new Vector3(0, 10, 49), Get<DrawRayFromCam>("RayCamera").Hitpos);
		More("call DrawRayFromCam.SpanCube\nwait 3.9");
		Assert.False(Get<Camera>("RayCamera").enabled);
		// The player is still moving at 3.9 s, then at the wall by 6.1 s, clinging there kinematic
		// and without gravity.
		Assert.NotEqual(new Vector3(0, 10, 45), Engine.Find("Player").transform.position);
		More("wait 2.2");
		Assert.Equal(new Vector3(0, 10, 45), Engine.Find("Player").transform.position);
		Assert.True(Get<Rigidbody>("Player").isKinematic);
		Assert.False(Get<Rigidbody>("Player").useGravity);
		Assert.False(Get<Image>("JoystickOut").enabled);

		// Pitch 90 turns the camera's forward (0, 0, 1) into (0, -1, 0), straight down, so the
		// swing lands on the ground with physics and controls back.
		More("call AimCrossHair.Aiming true\nset RayCamera Transform.eulerAngles 90,0,0\nwait 0.1\ncall DrawRayFromCam.SpanCube\nwait 6.2");
		Assert.Equal(new Vector3(0, 0, -4), Engine.Find("Player").transform.position);
		Assert.False(Get<Rigidbody>("Player").isKinematic);
		Assert.True(Get<Rigidbody>("Player").useGravity);
		Assert.True(Get<Image>("JoystickOut").enabled);
		Assert.True(Get<AutoCam>("MainCamera").enabled);

		// At pitch -90 the ray points straight up; the swing must not throw, and the player stays
		// put.
		string output = More("call AimCrossHair.Aiming true\nset RayCamera Transform.eulerAngles -90,0,0\nwait 0.1\ncall DrawRayFromCam.SpanCube\nwait 6.2");
		Assert.DoesNotContain("Exception", output);
		Assert.Equal(new Vector3(0, 0, -4), Engine.Find("Player").transform.position);
		Assert.True(Get<Camera>("RayCamera").enabled);
	}

	[Fact]
	public void PropsFaceSpinBobAndLightTheWater()
	{
		Run(Level(1) + "set MainCamera Transform.eulerAngles 0,45,0\nwait 0.1");
		Assert.Equal(45f, Engine.Find("Billboard").transform.eulerAngles.y, 2);
		float before = Engine.Find("Windmill").transform.eulerAngles.y;
		More("wait 1");
		Assert.Equal(36f, Engine.Find("Windmill").transform.eulerAngles.y - before, 1);

		bl_LerpControlledBob bob = new bl_LerpControlledBob { BobDuration = 0.2f, BobAmount = 1f };
		Get<Rotate>("Windmill").StartCoroutine(bob.DoBobCycle());
		List<float> offsets = new List<float>();
		// Over 30 frames the offset peaks between 0.85 and the bob amount of 1 and ends at exactly
		// 0.
		for (int i = 0; i < 30; i++) { Engine.Frame(); offsets.Add(bob.Offset()); }
		Assert.InRange(offsets.Max(), 0.85f, 1f);
		Assert.Equal(0f, offsets[29]);

		Assert.Contains("WATER_VERTEX_DISPLACEMENT_ON", Shader.keywords);
		More("set Water GerstnerDisplace.enabled false");
		Assert.Contains("WATER_VERTEX_DISPLACEMENT_OFF", Shader.keywords);
		Assert.DoesNotContain("WATER_VERTEX_DISPLACEMENT_ON", Shader.keywords);
		Assert.Equal(Engine.Find("Sun").transform.forward, Get<UnityStandardAssets.Water.WaterBase>("Water").sharedMaterial.vectors["_WorldLightDir"]);
	}
}
