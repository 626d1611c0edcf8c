/*
 * Each test builds a small scene by hand, calls Engine.Run to give its behaviours Awake and Start,
 * then drives them through held keys, further runs and direct handler calls, asserting on the
 * stub's fields. Source picks an object's AudioSource by its clip, Near compares vectors as
 * two-decimal strings, and Follow builds the camera as the example does. Time.time is never reset,
 * so timing checks use differences from a reading taken inside the test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so these run one at a time, each in a new scene.
public class Tests
{
	public Tests()
	{
		Application.LoadLevel("test");
		// Time.timeScale and Engine.quit are static, so a pause or quit left by an earlier test
		// would otherwise stop every run here.
		Time.timeScale = 1f;
		Engine.quit = false;
	}

	static AudioSource Source(GameObject gameObject, AudioClip clip)
	{
		// Clips are matched by reference, so unnamed clips still find their own source; First
		// throws, failing the test, if no source holds the clip.
		return gameObject.components.OfType<AudioSource>().First(s => s.clip == clip);
	}

	static void Near(Vector3 expected, Vector3 actual)
	{
		// Equal to two decimals after rounding: 1.866 and 1.87 both print as 1.87.
		Assert.Equal(expected.ToString(), actual.ToString());
	}

	static cameraMovement Follow(GameObject player)
	{
		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0f, 5f, -10f);
		camera.transform.eulerAngles = new Vector3(30f, 0f, 0f);
		cameraMovement follow = camera.AddComponent<cameraMovement>();
		follow.player = player;
		follow.speed = 50f;
		return follow;
	}

	[Fact]
	public void PickupScoresForThePlayerAndComesBackAfter15Seconds()
	{
		GameObject cube = new GameObject("Cube");
		cube.AddComponent<Collider>();
		cube.AddComponent<Renderer>();
		inventorySystem3 pickup = cube.AddComponent<inventorySystem3>();
		GameObject miniRex = new GameObject("miniRex") { tag = "Player" };
		Engine.Run(0.02f);
		// Score is static and kept across tests, so only its change is checked.
		int score = inventorySystem3.Score;
		pickup.OnTriggerEnter(new GameObject("rock").AddComponent<Collider>());
		Assert.Equal(score, inventorySystem3.Score);
		Assert.True(pickup.collider.enabled);
		pickup.OnTriggerEnter(miniRex.AddComponent<Collider>());
		Assert.Equal(score + 1, inventorySystem3.Score);
		// 745 steps bring the time to 14.9 s after the pickup; the next five reach 15 s, when the
		// cube is expected back.
		Engine.Run(14.9f);
		Assert.False(pickup.collider.enabled || pickup.renderer.enabled);
		Engine.Run(0.1f);
		Assert.True(pickup.collider.enabled && pickup.renderer.enabled);
	}

	[Fact]
	public void MonsterTriggerWakesEachRobotForMiniRexOnly()
	{
		AudioClip beeps = new AudioClip { name = "beeps" };
		GameObject[] robots = { new GameObject("robot1"), new GameObject("robot2") };
		foreach (GameObject robot in robots)
		{
			robot.AddComponent<robotSounds>().sfxBeeps = beeps;
		}
		monsterTrigger trigger = new GameObject("trigger").AddComponent<monsterTrigger>();
		trigger.aMonsters = robots;
		Engine.Run(0.02f);
		// Both colliders are untagged and differ only in their object's name.
		trigger.OnTriggerEnter(new GameObject("rock").AddComponent<Collider>());
		Assert.DoesNotContain(robots, r => Source(r, beeps).isPlaying);
		trigger.OnTriggerEnter(new GameObject("miniRex").AddComponent<Collider>());
		Assert.All(robots, r => Assert.True(Source(r, beeps).isPlaying));
	}

	[Fact]
	public void CameraFollowsZoomsRotatesOncePerPressMovesFreeAndResets()
	{
		GameObject miniRex = new GameObject("miniRex");
		cameraMovement camera = Follow(miniRex);
		Transform view = camera.transform;
		Engine.Run(0.02f);
		miniRex.transform.position = new Vector3(1f, 0f, 2f);
		Engine.Run(0.02f);
		Near(new Vector3(1f, 5f, -8f), view.position);
		Engine.Run(0.02f, "z");
		Near(new Vector3(1f, 5.5f, -9f), view.position);
		miniRex.transform.eulerAngles = new Vector3(0f, 90f, 0f);
		// Four steps hold r, but GetKeyDown is true only in the first, as each later step also
		// finds r among the last keys; this is how once per press is checked.
		Engine.Run(0.08f, "r");
		Assert.True(camera.hasRotated);
		Near(new Vector3(30f, 90f, 0f), view.eulerAngles);
		Engine.Run(0.04f, "f");
		Engine.Run(0.02f, "w");
		Near(new Vector3(1f, 5.5f, -8f), view.position);
		Engine.Run(0.02f, "z");
		// One unit along the view, which is speed 50 times deltaTime 0.02: the stub's Translate
		// tilts (0, 0, 1) by x 30 to (0, -0.5, 0.87), then turns it by y 90 to (0.87, -0.5, 0).
		Near(new Vector3(1.87f, 5f, -8f), view.position);
		Engine.Run(0.02f, "f");
		Engine.Run(0.02f, "b");
		Near(new Vector3(1f, 5f, -8f), view.position);
		Near(new Vector3(30f, 0f, 0f), view.eulerAngles);
	}

	[Fact]
	public void MusicPlaysTheFirstClipOnLoadAndTheSecondOnCall()
	{
		music tracks = new GameObject("Menu").AddComponent<music>();
		tracks.sfxMusic1 = new AudioClip();
		tracks.sfxMusic2 = new AudioClip();
		// Zero seconds gives no steps, but Awake and Start still run.
		Engine.Run(0f);
		Assert.True(Source(tracks.gameObject, tracks.sfxMusic1).isPlaying);
		Assert.False(Source(tracks.gameObject, tracks.sfxMusic2).isPlaying);
		tracks.play_music2();
		Assert.True(Source(tracks.gameObject, tracks.sfxMusic2).isPlaying);
	}

	[Fact]
	public void MenuButtonsMutePauseResumeChangeSceneAndQuit()
	{
		GameObject menu = new GameObject("Menu");
		AudioSource audio = menu.AddComponent<AudioSource>();
		musicToggle toggle = menu.AddComponent<musicToggle>();
		robotSounds robot = new GameObject("robot").AddComponent<robotSounds>();
		robot.sfxBeep = new AudioClip();
		GameObject miniRex = new GameObject("miniRex");
		Transform view = Follow(miniRex).transform;
		Engine.Run(0f);
		toggle.MusicMute();
		Assert.True(audio.mute);
		toggle.MusicMute();
		Assert.False(audio.mute);
		toggle.Pause();
		miniRex.transform.position = new Vector3(0f, 0f, 5f);
		// Engine.Run takes no steps while Time.timeScale is zero, so the test expects Pause to
		// leave it there: no beep falls due and the camera ignores miniRex's move.
		Engine.Run(25f);
		Assert.False(Source(robot.gameObject, robot.sfxBeep).isPlaying);
		Near(new Vector3(0f, 5f, -10f), view.position);
		toggle.Resume();
		// 20 s covers the longest beep delay; the camera is expected at miniRex's (0, 0, 5) plus
		// the (0, 5, -10) offset.
		Engine.Run(20f);
		Assert.True(Source(robot.gameObject, robot.sfxBeep).isPlaying);
		Near(new Vector3(0f, 5f, -5f), view.position);
		menu.AddComponent<ChangeScene>().ChangeToScene("Level2");
		Assert.Equal("Level2", Application.loadedLevelName);
		menu.AddComponent<quitButton>().Quit();
		float time = Time.time;
		// Engine.Run takes no steps once Engine.quit is set, so Time.time stays put.
		Engine.Run(1f);
		Assert.Equal(time, Time.time);
	}

	[Fact]
	public void PlayerAnimationsEachPlayTheirOwnClip()
	{
		GameObject miniRex = new GameObject("miniRex");
		Animation animation = miniRex.AddComponent<Animation>();
		player_playAnim anims = miniRex.AddComponent<player_playAnim>();
		anims.play_idle();
		Assert.Equal("CRT1_Anims_idle", animation.clip);
		anims.play_walk();
		Assert.Equal("CRT1_Anims_walk", animation.clip);
		anims.play_pickUp();
		Assert.Equal("CRT1_Anims_pickUp", animation.clip);
		anims.play_death();
		Assert.Equal("CRT1_Anims_death", animation.clip);
	}

	[Fact]
	public void RobotBeepsEvery8To20SecondsAndPlaysDeath()
	{
		robotSounds robot = new GameObject("robot").AddComponent<robotSounds>();
		robot.sfxBeep = new AudioClip();
		robot.sfxDeath = new AudioClip();
		Engine.Run(0f);
		AudioSource beep = Source(robot.gameObject, robot.sfxBeep);
		for (int i = 0; i < 3; i++)
		{
			float start = Time.time;
			// The stub never clears isPlaying, so it is reset by hand before waiting for the next
			// beep.
			beep.isPlaying = false;
			while (!beep.isPlaying && Time.time < start + 30f)
			{
				Engine.Run(0.02f);
			}
			// A hundredth either side allows for the 0.02 s step.
			Assert.InRange(Time.time - start, 7.99f, 20.01f);
		}
		robot.play_death();
		Assert.True(Source(robot.gameObject, robot.sfxDeath).isPlaying);
	}

	[Fact]
	public void NavAgentIsSentToTheDestinationOnStart()
	{
		Transform waypoint = new GameObject("Waypoint").transform;
		waypoint.position = new Vector3(10f, 0f, 5f);
		GameObject robot = new GameObject("robot");
		NavMeshAgent agent = robot.AddComponent<NavMeshAgent>();
		robot.AddComponent<TestNav_Agent>().goCurrentDestination = waypoint;
		Engine.Run(0f);
		Near(waypoint.position, agent.destination);
	}
}
