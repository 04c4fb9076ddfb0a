// The start: plays the engine's part for one round of episode one with the game's own scripts,
// and prints what a player would see.
using System;
using UnityEngine;

// Runs one round of episode one, path one, outside Unity. The level list and saved path are set
// where the menus would leave them, scene 4 is built by hand around the truck, the camera with
// GameSetup and one checkpoint, and Engine.Frame steps time by 0.1 s. Show prints the shared
// setup, car, truck and camera state after each stage: mission statement, Play, a second of right
// steering, release, the p1 trigger, then driving until success. The last line prints the saved
// PocketMoney and path keys.
Engine.levels = new[] { "main", "garage", "missionSelection", "LevelSelection1", "episode1" };
// As level1's path1 button leaves them.
PlayerPrefs.SetInt ("PathNo", 1);
PlayerPrefs.SetInt ("Path", 1);
Application.LoadLevel (4);
// A load takes effect on a frame, so this zero-length frame lets it happen before the scene
// objects below are made.
Engine.Frame (0);

// Scene 4, as Unity would load it.
GameObject truck = new GameObject ("truck");
truck.tag = "truck";
CarController1 car = truck.AddComponent<CarController1> ();
truck.AddComponent<Rotation> ().texture_steering = new Texture2D (256, 256);
truck.AddComponent<collider_detection> ();

GameObject cam = new GameObject ("MainCamera");
cam.tag = "MainCamera";
cam.AddComponent<Camera> ();
cam.AddComponent<AudioSource> ();
GameSetup setup = Engine.Fill (cam.AddComponent<GameSetup> ());
setup.maxTime = 60;
// The scene saves the end-of-round dialogues hidden.
foreach (GameObject dialogue in new[] { setup.successDialogue, setup.timeUpDialogue, setup.crashDialogue, setup.gameOverDialogue, setup.pauseDialogue })
	dialogue.SetActive (false);
cam.AddComponent<SmoothFollow> ().target = truck.transform;

GameObject p1 = new GameObject ("p1");
p1.AddComponent<BoxCollider> ();
p1.transform.position = new Vector3 (0, 0, 30);

void Show (string what)
{
	Console.WriteLine ("{0,-22} {1}  time {2}  steer {3:F1}  heading {4:F1}  camera {5:F1} away  success {6}",
		what, setup.levelText.text, setup.timeText.text, car.steer, truck.transform.eulerAngles.y,
		(cam.transform.position - truck.transform.position).magnitude, setup.successDialogue.activeSelf);
}

// Three frames before the first print let the scene come up on its mission statement.
for (int i = 0; i < 3; i++)
	Engine.Frame (0.1f);
Show ("mission statement");

setup.btn_Play ();
Engine.Frame (0.1f);
Show ("play pressed");

// A desktop platform, so the wheel follows the Horizontal axis and not touches, unlike the Android
// case in the driving tests.
Application.platform = RuntimePlatform.WindowsEditor;
Input.axes ["Horizontal"] = 1;
for (int i = 0; i < 10; i++)
	Engine.Frame (0.1f);
Show ("right arrow held 1 s");
Input.axes ["Horizontal"] = 0;
Engine.Frame (0.1f);
Show ("right arrow released");

// With Path 1, p1 is this path's goal, as p2 is for path 2 in the round tests, and the round ends
// only after a delay.
truck.transform.position = p1.transform.position;
truck.SendMessage ("OnTriggerEnter", p1.GetComponent<Collider> ());
Show ("checkpoint p1 reached");

// 600 frames of 0.1 s allow up to a minute of game time for the delayed finish, with a print every
// 50th frame, every 5 s.
for (int i = 1; !setup.successDialogue.activeSelf && i <= 600; i++) {
	Engine.Frame (0.1f);
	if (i % 50 == 0)
		Show ("driving on");
}
Show ("round over");
Console.WriteLine ("PocketMoney {0}, Path {1}, PathNo {2}", PlayerPrefs.GetInt ("PocketMoney"), PlayerPrefs.GetInt ("Path"), PlayerPrefs.GetInt ("PathNo"));
