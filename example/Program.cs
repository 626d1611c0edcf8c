/*
 * Sets up the player, a following camera, a pickup cube, two robots with a monster trigger, and a
 * menu, all before the first Engine.Run, because only that run calls Awake and Start on them. Each
 * later Run holds its keys down for every step, and Show prints the state reached. Collisions and
 * button presses are made by calling the handlers directly between runs.
 */
using System;
using UnityEngine;

// The host's part: builds one scene, each field set as the inspector would, and plays it; trigger and
// button handlers are called as Unity's physics and UI would.
GameObject miniRex = new GameObject("miniRex") { tag = "Player" };
Collider rexCollider = miniRex.AddComponent<Collider>();
miniRex.AddComponent<Animation>();
player_playAnim anims = miniRex.AddComponent<player_playAnim>();

GameObject mainCamera = new GameObject("Main Camera");
mainCamera.transform.position = new Vector3(0f, 5f, -10f);
mainCamera.transform.eulerAngles = new Vector3(30f, 0f, 0f);
cameraMovement follow = mainCamera.AddComponent<cameraMovement>();
follow.player = miniRex;
follow.speed = 50f;

GameObject cube = new GameObject("Cube");
cube.AddComponent<Collider>();
cube.AddComponent<Renderer>();
inventorySystem3 pickup = cube.AddComponent<inventorySystem3>();

GameObject[] robots = { Robot("robot1"), Robot("robot2") };
Transform waypoint = new GameObject("Waypoint").transform;
waypoint.position = new Vector3(10f, 0f, 5f);
NavMeshAgent agent = robots[0].AddComponent<NavMeshAgent>();
robots[0].AddComponent<TestNav_Agent>().goCurrentDestination = waypoint;
monsterTrigger trigger = new GameObject("Monster Trigger").AddComponent<monsterTrigger>();
trigger.aMonsters = robots;

GameObject menu = new GameObject("Menu");
music tracks = menu.AddComponent<music>();
tracks.sfxMusic1 = Clip("music1");
tracks.sfxMusic2 = Clip("music2");
musicToggle toggle = menu.AddComponent<musicToggle>();
quitButton quit = menu.AddComponent<quitButton>();
ChangeScene changeScene = menu.AddComponent<ChangeScene>();

Show("the scene loads");
// One 0.02 s step; before it, Awake runs on every behaviour added above, then Start on each.
Engine.Run(0.02f);
Show("agent destination", agent.destination);
miniRex.transform.position = new Vector3(2f, 0f, 3f);
Engine.Run(0.02f);
Show("miniRex moves; camera", mainCamera.transform.position);
Engine.Run(0.02f, "z");
Show("z: camera zooms out", mainCamera.transform.position);
miniRex.transform.eulerAngles = new Vector3(0f, 45f, 0f);
// Five steps hold r, but Input.GetKeyDown is true only in the first, since later steps also find r
// among the previous keys.
Engine.Run(0.1f, "r");
Show("r: rotate mode " + follow.hasRotated + ", camera angles", mainCamera.transform.eulerAngles);
Engine.Run(0.1f, "f");
Engine.Run(0.02f, "w");
Show("f then w: free camera " + !follow.isFollowing + ", camera", mainCamera.transform.position);
Engine.Run(0.02f, "a");
Show("a: camera", mainCamera.transform.position);
Engine.Run(0.02f, "f");
Engine.Run(0.02f, "b");
Show("f then b: camera " + mainCamera.transform.position + ", angles", mainCamera.transform.eulerAngles);
Show("miniRex enters the cube");
pickup.OnTriggerEnter(rexCollider);
Show("score " + inventorySystem3.Score + ", cube shown", pickup.renderer.enabled);
// 750 steps at 0.02 s, enough to pass the 15 s after the pickup during which the test expects the
// cube to stay hidden.
Engine.Run(15f);
Show("15 s later, cube shown", pickup.renderer.enabled);
Show("miniRex enters the monster trigger");
trigger.OnTriggerEnter(rexCollider);
anims.play_idle();
anims.play_walk();
anims.play_pickUp();
anims.play_death();
tracks.play_music2();
toggle.MusicMute();
Show("mute pressed: muted", toggle.audio.mute);
toggle.MusicMute();
Show("mute pressed again: muted", toggle.audio.mute);
toggle.Pause();
float time = Time.time;
// Engine.Run takes no steps while Time.timeScale is zero, so if Pause sets it so, Time.time does
// not move here.
Engine.Run(5f);
Show("seconds passed in a 5 s run while paused", Time.time - time);
toggle.Resume();
Engine.Run(5f);
// time still holds the reading taken before the paused run, so this difference covers both 5 s
// runs.
Show("seconds passed in a 5 s run after resume", Time.time - time);
changeScene.ChangeToScene("Level2");
Show("level loaded", Application.loadedLevelName);
quit.Quit();
time = Time.time;
Engine.Run(5f);
// Engine.Run takes no steps once Engine.quit is set, so 0 here shows the quit took effect.
Show("seconds passed in a 5 s run after quit", Time.time - time);

// The name lets AudioSource.Play log which clip plays.
AudioClip Clip(string name)
{
	return new AudioClip { name = name };
}

GameObject Robot(string name)
{
	robotSounds sounds = new GameObject(name).AddComponent<robotSounds>();
	sounds.sfxBeep = Clip("beep");
	sounds.sfxBeeps = Clip("beeps");
	sounds.sfxDeath = Clip("death");
	return sounds.gameObject;
}

void Show(string what, object value = null)
{
	// A null value prints a heading such as "-- the scene loads"; otherwise "label: value", with
	// bools as True or False and vectors to two decimals.
	Console.WriteLine(value == null ? "-- " + what : what + ": " + value);
}
