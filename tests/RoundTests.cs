/*
 * Plays rounds of the level scenes. Covers the countdown, pause, the end-of-round dialogues, the
 * round buttons, the GameDialogs panels, and the checkpoint, crane, grass and ground triggers.
 * Round loads a slot and returns its GameSetup after one frame, with the dialogues hidden;
 * Touching makes a tagged collider for a trigger to meet. Trigger handlers are called directly,
 * and the frame counts between asserts pin how long each delayed ending takes. Slots 4, 5 and 6
 * read Path, Path2 and Path3, and slot 8 reads Path5, as the keys each test saves show.
 */
using UnityEngine;
using Xunit;

public class RoundTests : Scene
{
	// A level scene: the camera with GameSetup, its dialogues hidden as the scene saves them.
	static GameSetup Round (int level)
	{
		Load (level);
		GameSetup setup = Engine.Fill (MainCamera ().gameObject.AddComponent<GameSetup> ());
		setup.maxTime = 60;
		foreach (GameObject dialogue in new[] { setup.successDialogue, setup.timeUpDialogue, setup.crashDialogue, setup.gameOverDialogue, setup.pauseDialogue })
			dialogue.SetActive (false);
		Frames (1);
		return setup;
	}

	/// <summary>
	/// The renderer starts disabled, so a test can see a trigger script turn it on, as the ground
	/// test does.
	/// </summary>
	static GameObject Touching (string tag)
	{
		GameObject thing = new GameObject (tag);
		thing.tag = tag;
		thing.AddComponent<BoxCollider> ();
		thing.AddComponent<MeshRenderer> ().enabled = false;
		return thing;
	}

	[Fact]
	public void RoundCountsDownPausesAndTimesOut ()
	{
		PlayerPrefs.SetInt ("Path", 3);
		GameSetup setup = Round (4);
		Assert.Equal ("LEVEL 3", setup.levelText.text);
		Assert.True (setup.missionStatementDialogue.activeSelf);
		setup.btn_Play ();
		// Twenty frames after Play the clock reads 058 of 060, and the play controls have replaced
		// the mission statement.
		Frames (20);
		Assert.Equal ("058/060", setup.timeText.text);
		Assert.False (setup.missionStatementDialogue.activeSelf);
		Assert.True (setup.race.activeSelf && setup.gear.activeSelf && setup.brake.activeSelf && setup.cameraSwitchBtn.activeSelf);
		setup.btn_Pause ();
		Assert.True (setup.pauseDialogue.activeSelf);
		// Frames run while paused leave the clock at 058.
		Frames (20);
		Assert.Equal ("058/060", setup.timeText.text);
		setup.btn_Resume ();
		Assert.False (GameSetup.pauseActive);
		// Escape pauses again and sets the static pauseActive.
		Input.PressKey (KeyCode.Escape);
		Frames (1);
		Assert.True (GameSetup.pauseActive);
		setup.btn_Resume ();
		// Frames (30, 2) runs the clock out. The time-up dialogue shows, not the crash one, and
		// timeScale drops to 0 to freeze the round.
		Frames (30, 2);
		Assert.True (setup.timeUpDialogue.activeSelf);
		Assert.False (setup.crashDialogue.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void RoundEndsInCrashGameOverOrSuccessOnce ()
	{
		GameSetup setup = Round (4);
		setup.btn_Play ();
		// Each ending is set by its own flag and is shown within one frame.
		setup.isCrashed = true;
		Frames (1);
		Assert.True (setup.crashDialogue.activeSelf);
		setup = Round (4);
		setup.btn_Play ();
		setup.gameOver = true;
		Frames (1);
		Assert.True (setup.gameOverDialogue.activeSelf);

		// Success on path 3 of slot 8 moves both Path5 and PathNo5 to 4, opening and selecting the
		// next path.
		PlayerPrefs.SetInt ("Path5", 3);
		PlayerPrefs.SetInt ("PathNo5", 3);
		PlayerPrefs.SetInt ("PocketMoney", 100);
		setup = Round (8);
		setup.btn_Play ();
		setup.isLevelFinish = true;
		Frames (3);
		Assert.True (setup.successDialogue.activeSelf);
		Assert.Equal ("$ 100", setup.successcashText.text);
		Assert.Equal (4, PlayerPrefs.GetInt ("Path5"));
		Assert.Equal (4, PlayerPrefs.GetInt ("PathNo5"));
	}

	[Fact]
	public void RoundButtonsReloadRestartOrMoveOn ()
	{
		PlayerPrefs.SetInt ("Path3", 2);
		GameSetup setup = Round (6);
		// This fits seven paths to an episode: path 2 of episode three is 2 × 7 + 2 = 16.
		Assert.Equal ("LEVEL 16", setup.levelText.text);
		// From a middle path, next reloads the same slot; the old GameSetup is destroyed and so
		// converts to false, as a destroyed Unity Object does.
		setup.btn_next ();
		Frames (1);
		Assert.Equal (6, Application.loadedLevel);
		Assert.False (setup);

		// Path 7 is the last of an episode. Next moves from slot 4 to slot 5 and starts episode
		// two at Path2 1; after the last path of slot 8 it returns to slot 0.
		PlayerPrefs.SetInt ("Path", 7);
		setup = Round (4);
		setup.btn_next ();
		Frames (1);
		Assert.Equal (5, Application.loadedLevel);
		Assert.Equal (1, PlayerPrefs.GetInt ("Path2"));
		PlayerPrefs.SetInt ("Path5", 7);
		Round (8).btn_next ();
		Frames (1);
		Assert.Equal (0, Application.loadedLevel);

		PlayerPrefs.SetInt ("Path", 3);
		setup = Round (4);
		setup.btn_Play ();
		setup.isLevelFinish = true;
		Frames (1);
		// Restart reloads with Path still at 3, even though the round was marked finished one
		// frame earlier.
		setup.btn_restart ();
		Frames (1);
		Assert.Equal (3, PlayerPrefs.GetInt ("Path"));
		Assert.False (setup);
		Round (4).btn_main ();
		Frames (1);
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void DialogsShowPanelsAndRaiseCash ()
	{
		Load (5);
		GameObject controllers = new GameObject ("excavatorcontrollers");
		// A pause object under excavatorcontrollers for Dia_Success to hide; GameObject.Find sees
		// active objects only, so the failed find shows it is hidden.
		new GameObject ("pause").transform.parent = controllers.transform;
		GameObject host = new GameObject ("dialogs");
		host.AddComponent<AudioSource> ();
		GameDialogs dialogs = Engine.Fill (host.AddComponent<GameDialogs> ());
		// With Cash 1000 and no LevelOpen saved, success in slot 5 gives LevelOpen 4 and Cash
		// 3000, 2000 more.
		PlayerPrefs.SetInt ("Cash", 1000);
		Frames (1);
		dialogs.Dia_Success ();
		Assert.True (dialogs.success.activeSelf);
		Assert.False (dialogs.racepad.activeSelf);
		Assert.False (GameObject.Find ("pause"));
		Assert.True (TimeController.isGamePaused);
		Assert.Equal (4, PlayerPrefs.GetInt ("LevelOpen"));
		Assert.Equal (3000, PlayerPrefs.GetInt ("Cash"));
		// With LevelOpen already at 6, a second success changes neither LevelOpen nor the 5000
		// Cash.
		PlayerPrefs.SetInt ("Cash", 5000);
		PlayerPrefs.SetInt ("LevelOpen", 6);
		dialogs.Dia_Success ();
		Assert.Equal (5000, PlayerPrefs.GetInt ("Cash"));
		Assert.Equal (6, PlayerPrefs.GetInt ("LevelOpen"));
		dialogs.Dia_Failed ();
		dialogs.Dia_GameOver ();
		dialogs.Dia_TimesUp ();
		Assert.True (dialogs.failed.activeSelf && dialogs.gameover.activeSelf && dialogs.timesup.activeSelf);
		dialogs.Dia_Paused (true);
		Assert.True (dialogs.paused.activeSelf);
		// timeScale is zeroed here so that Btn_Resume can be seen restoring it to 1.
		Time.timeScale = 0;
		dialogs.Btn_Resume ();
		Assert.False (dialogs.paused.activeSelf);
		Assert.False (TimeController.isGamePaused);
		Assert.Equal (1, Time.timeScale);
		// Restart reloads slot 5 and destroys the component. Its methods still run afterwards,
		// because the C# object lives on, so Next and Main are checked on it.
		dialogs.Btn_Restart ();
		Frames (1);
		Assert.Equal (5, Application.loadedLevel);
		Assert.False (dialogs);
		dialogs.Btn_Next ();
		Frames (1);
		Assert.Equal (6, Application.loadedLevel);
		dialogs.Btn_Main ();
		Frames (1);
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void GoalCheckpointEndsRoundLaterOthersOnlyCount ()
	{
		PlayerPrefs.SetInt ("Path", 2);
		GameSetup setup = Round (4);
		collider_detection truck = new GameObject ("truck").AddComponent<collider_detection> ();
		Frames (1);
		// With Path 2, p1 is passed first and p2 is the goal. The static a is set, b1 counts 2 and
		// p2 is hidden.
		truck.OnTriggerEnter (Touching ("p1").GetComponent<Collider> ());
		GameObject p2 = Touching ("p2");
		truck.OnTriggerEnter (p2.GetComponent<Collider> ());
		Assert.True (collider_detection.a);
		Assert.Equal (2, collider_detection.b1);
		Assert.False (p2.activeSelf);
		// The finish waits: it has not come after 264 frames but has by 266, paying 100
		// PocketMoney and freezing time.
		Frames (264);
		Assert.False (setup.isLevelFinish);
		Frames (2);
		Assert.True (setup.isLevelFinish);
		Assert.Equal (100, PlayerPrefs.GetInt ("PocketMoney"));
		Assert.Equal (0, Time.timeScale);

		PlayerPrefs.SetInt ("Path", 7);
		Round (4);
		truck = new GameObject ("truck").AddComponent<collider_detection> ();
		Frames (1);
		// Reaching p7, the goal of the last path, opens episode two by saving PathNo2 as 1.
		truck.OnTriggerEnter (Touching ("p7").GetComponent<Collider> ());
		Assert.Equal (1, PlayerPrefs.GetInt ("PathNo2"));
	}

	/// <summary>
	/// Builds a crane, runs one frame, then feeds it one stay contact with the given crone.
	/// </summary>
	static crone_detection Crane (GameObject crone)
	{
		crone_detection crane = Engine.Fill (new GameObject ("crane").AddComponent<crone_detection> ());
		Frames (1);
		crane.OnTriggerStay (crone.GetComponent<Collider> ());
		return crane;
	}

	[Fact]
	public void CronesClearedEndRoundOrShowTheWay ()
	{
		GameSetup setup = Round (8);
		GameObject crone = Touching ("crone");
		// The crone is removed within a frame of the contact, and the round ends between 35 and 45
		// frames after it, paying 100.
		Crane (crone);
		Frames (1);
		Assert.False (crone);
		Frames (34);
		Assert.False (setup.isLevelFinish);
		Frames (10);
		Assert.True (setup.isLevelFinish);
		Assert.Equal (100, PlayerPrefs.GetInt ("PocketMoney"));

		PlayerPrefs.SetInt ("Path5", 7);
		Round (8);
		// On path 7 the cleared crone brings up an alert that is gone within 32 frames, followed
		// by the arrow and the destination.
		crone_detection crane = Crane (Touching ("crone"));
		Frames (2);
		Assert.True (crane.alert.activeSelf);
		Frames (30);
		Assert.False (crane.alert.activeSelf);
		Assert.True (crane.arrow.activeSelf && crane.destination.activeSelf);

		setup = Round (8);
		crane = Crane (Touching ("crone"));
		// Touching unreal lights the fire at once and crashes the round within 30 frames.
		crane.OnTriggerStay (Touching ("unreal").GetComponent<Collider> ());
		Assert.True (crane._unrealFire.activeSelf);
		Frames (30);
		Assert.True (setup.isCrashed);
	}

	[Fact]
	public void GrassCrashesTheRoundAndPressShowsTheDoctor ()
	{
		GameSetup setup = Round (4);
		SmoothFollow follow = setup.gameObject.AddComponent<SmoothFollow> ();
		// target3 is the doctor car that the camera is expected to switch to on OnPress.
		follow.target3 = new GameObject ("doctor car").transform;
		GameObject vehicle = new GameObject ("ambulance");
		vehicle.AddComponent<AudioSource> ();
		vehicle.AddComponent<Rigidbody> ();
		Detection3 detection = Engine.Fill (vehicle.AddComponent<Detection3> ());
		Frames (1);
		setup.btn_Play ();
		// Hitting Grass mutes the setup's audio at once. The crash comes after more than 26 frames
		// and at most 28, making the vehicle kinematic and freezing time.
		detection.OnCollisionEnter (new Collision { collider = Touching ("Grass").GetComponent<Collider> () });
		Assert.False (setup.audio.enabled);
		Frames (26);
		Assert.False (setup.isCrashed);
		Frames (2);
		Assert.True (setup.crashDialogue.activeSelf);
		Assert.True (vehicle.rigidbody.isKinematic);
		Assert.Equal (0, Time.timeScale);

		// OnPress then hands the camera to target3 and shows the doctor, the joystick and the main
		// destination, hiding the user button.
		detection.OnPress ();
		Assert.Same (follow.target3, follow.target);
		Assert.True (detection.Doctor.activeSelf && detection.joyStick.activeSelf && detection.destination_main.activeSelf);
		Assert.False (detection.user_btn.activeSelf);
	}

	[Fact]
	public void GroundShowsItselfAndDustInDustyScenes ()
	{
		// In slot 5, staying on ground shows it and raises the dust. Staying on Finish gives it
		// the wheels' material, and leaving the ground stops the dust.
		Load (5);
		ground_detection wheels = Engine.Fill (new GameObject ("wheels").AddComponent<ground_detection> ());
		wheels.material = new Material ();
		GameObject ground = Touching ("ground"), finish = Touching ("Finish");
		wheels.OnTriggerStay (ground.GetComponent<Collider> ());
		wheels.OnTriggerStay (finish.GetComponent<Collider> ());
		Assert.True (ground.renderer.enabled);
		Assert.True (wheels.particles.activeSelf);
		Assert.Same (wheels.material, finish.renderer.material);
		wheels.OnTriggerExit (ground.GetComponent<Collider> ());
		Assert.False (wheels.particles.activeSelf);
		// In slot 4 the same contact raises no dust.
		Load (4);
		wheels = Engine.Fill (new GameObject ("wheels").AddComponent<ground_detection> ());
		wheels.particles.SetActive (false);
		wheels.OnTriggerStay (Touching ("ground").GetComponent<Collider> ());
		Assert.False (wheels.particles.activeSelf);
	}
}
