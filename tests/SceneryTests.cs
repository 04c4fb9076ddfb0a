/*
 * Drives the game's scene behaviours through scripted frames and checks their timing and results:
 * the limousine stops, the traffic triggers, the follow camera's placement and presets, the
 * surviving music object, small turning behaviours and the screen-scaling helpers. Each test
 * builds bare GameObjects, attaches the component under test, advances frames with Frames and
 * asserts on the state that the scene code changed.
 */
using UnityEngine;
using Xunit;

public class SceneryTests : Scene
{
	/// <summary>
	/// Adds T already disabled, so a later assertion that it is enabled proves the scene code
	/// switched it on.
	/// </summary>
	static GameObject With<T> (string name) where T : MonoBehaviour, new()
	{
		GameObject thing = new GameObject (name);
		thing.AddComponent<T> ().enabled = false;
		return thing;
	}

	/// <summary>
	/// Returns the BoxCollider rather than the object, since the triggers are fed a Collider; the
	/// tag defaults to Unity's "Untagged".
	/// </summary>
	static Collider Box (string name, string tag = "Untagged")
	{
		GameObject thing = new GameObject (name);
		thing.tag = tag;
		return thing.AddComponent<BoxCollider> ();
	}

	[Fact]
	public void LimousineStopsOpenDoorsHandOverAndFinish ()
	{
		// Both are static fields, so they are reset here and no earlier test's values carry into
		// this run.
		parking4.c = parking5.f = false;
		PlayerPrefs.SetInt ("limousine", 1);
		Load (8);
		Camera camera = MainCamera ();
		GameSetup setup = Engine.Fill (camera.gameObject.AddComponent<GameSetup> ());
		SmoothFollow follow = camera.gameObject.AddComponent<SmoothFollow> ();
		follow.target0 = new GameObject ("limousine1").transform;
		enable_car stops = new GameObject ("stops").AddComponent<enable_car> ();
		stops.dors = new GameObject[6];
		stops.dors2 = new GameObject[6];
		for (int i = 0; i < 6; i++) {
			stops.dors [i] = With<TweenRotation> ("door" + i);
			stops.dors2 [i] = With<TweenRotation> ("second door" + i);
		}
		// Door 3 gets an 80° yaw target so that its final angle can be checked after the doors
		// open.
		stops.dors [3].GetComponent<TweenRotation> ().to = new Vector3 (0, 80, 0);
		stops.cars = new[] { new GameObject ("car0"), new GameObject ("car1"), new GameObject ("car2") };
		stops.cars [1].AddComponent<Rigidbody> ().isKinematic = true;
		stops.controls = new[] { Box ("control0").gameObject, new GameObject ("control1") };
		stops.controls [0].GetComponent<BoxCollider> ().enabled = false;
		stops.civilian2 = With<hoMove> ("civilian2");
		stops.civilian2.AddComponent<Animation> ().enabled = false;
		Engine.Fill (stops);
		foreach (GameObject control in stops.controls)
			control.SetActive (false);
		Collider limousine = Box ("limousine", "truck");
		Frames (1);

		GameObject stop1 = new GameObject ("stop1");
		stop1.AddComponent<parking4> ().SendMessage ("OnTriggerEnter", limousine);
		// Ten frames after the first entry, the stop is entered again before the scripted sequence
		// plays.
		Frames (10);
		// The limousine rolls out and back into the stop.
		stop1.SendMessage ("OnTriggerEnter", limousine);
		Frames (29);
		// Civilian 1 is shown at frame 29 and hidden by frame 31, together with door 2.
		Assert.True (stops.civilian.activeSelf);
		Frames (2);
		Assert.False (stops.civilian.activeSelf || stops.dors [2].activeSelf);
		Frames (10);
		Assert.Equal (80, stops.dors [3].transform.eulerAngles.y, 3);
		// During the hand-over the camera follows something other than target0, and it returns to
		// target0 thirty frames later.
		Assert.NotSame (follow.target0, follow.target);
		Frames (30);
		Assert.Same (follow.target0, follow.target);
		Assert.False (stops.cars [1].rigidbody.isKinematic);
		Assert.True (stops.controls [1].activeSelf && stops.controls [0].GetComponent<BoxCollider> ().enabled);
		// The player switches the camera view after the hand-over, and it stays.
		follow.angle1 = new[] { follow.target0, new GameObject ("view").transform, follow.target0 };
		follow.view1 ();
		Frames (15);
		Assert.Same (follow.angle1 [1], follow.target);

		// Second stop: civilian2 starts walking and playing "Move" by frame 33, the second-row
		// door 3 tween starts by frame 53, and the level finishes between frames 90 and 92.
		new GameObject ("stop2").AddComponent<parking5> ().SendMessage ("OnTriggerEnter", limousine);
		Frames (33);
		Assert.True (stops.civilian2.GetComponent<hoMove> ().enabled);
		Assert.True (stops.civilian2.animation.IsPlaying ("Move"));
		Frames (20);
		Assert.True (stops.dors2 [3].GetComponent<TweenRotation> ().enabled);
		Frames (37);
		Assert.False (setup.isLevelFinish);
		Frames (2);
		Assert.True (setup.isLevelFinish);
	}

	[Fact]
	public void TrafficStartsOnceAndWaitsAfterABump ()
	{
		Load (6);
		MainCamera ();
		Detection21 player = Engine.Fill (new GameObject ("player").AddComponent<Detection21> ());
		// Each car gets a disabled hoMove so the triggers can be seen starting it.
		foreach (GameObject car in new[] { player.cars1, player.car2, player.car3, player.car4, player.car6, player.car9 })
			car.AddComponent<hoMove> ().enabled = false;
		player.car13.AddComponent<TweenPosition> ().enabled = false;
		hoMove traffic = player.cars1.GetComponent<hoMove> ();
		traffic.speed = 2;
		player.cars1.tag = "car";
		player.cars1.AddComponent<BoxCollider> ();
		Frames (1);
		Collider start1 = Box ("start1");
		player.SendMessage ("OnTriggerEnter", start1);
		// The start trigger deactivates itself as soon as it fires.
		Assert.False (start1.gameObject.activeSelf);
		Frames (10);
		Assert.Equal (2, player.cars1.transform.position.z, 3);
		// Traffic is stopped and the trigger restored, and entering it again must not restart the
		// car, because the start runs only once.
		traffic.enabled = false;
		start1.gameObject.SetActive (true);
		player.SendMessage ("OnTriggerEnter", start1);
		Assert.False (traffic.enabled);
		player.SendMessage ("OnTriggerEnter", Box ("start7"));
		Assert.True (player.car13.GetComponent<TweenPosition> ().enabled);

		traffic.enabled = true;
		// After a bump with cars1, the car holds at z = 2 for 51 frames, then resumes at speed
		// 7.5.
		player.SendMessage ("OnCollisionEnter", new Collision { collider = player.cars1.GetComponent<Collider> () });
		Frames (51);
		Assert.Equal (2, player.cars1.transform.position.z, 3);
		Frames (2);
		Assert.Equal (7.5f, traffic.speed);
		Assert.True (player.cars1.transform.position.z > 2);
	}

	[Fact]
	public void FollowCameraStaysBehindItsTarget ()
	{
		GameObject truck = new GameObject ("truck");
		truck.transform.position = new Vector3 (0, 1, 0);
		truck.transform.eulerAngles = new Vector3 (0, 90, 0);
		SmoothFollow follow = new GameObject ("camera").AddComponent<SmoothFollow> ();
		Frames (1, 1);
		Assert.Equal ("(0.0, 0.0, 0.0)", follow.transform.position.ToString ());
		follow.target = truck.transform;
		Frames (1, 1);
		// The truck sits at y = 1 and faces +x (yaw 90), so the camera settles 10 units behind it
		// on x and 5 above it: (-10, 6, 0).
		Assert.Equal ("(-10.0, 6.0, 0.0)", follow.transform.position.ToString ());
		Assert.Equal (90, follow.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void FollowCameraPresetsPickTargetDistanceAndHeight ()
	{
		PlayerPrefs.SetInt ("limousine", 2);
		SmoothFollow follow = new GameObject ("camera").AddComponent<SmoothFollow> ();
		Transform[] t = new Transform[13];
		for (int i = 0; i < t.Length; i++)
			t [i] = new GameObject ("target" + i).transform;
		follow.target0 = t [0]; follow.target1 = t [1]; follow.target2 = t [2]; follow.target3 = t [3];
		follow.target4 = t [4]; follow.target5 = t [5]; follow.target6 = t [6];
		follow.VIEW1 = t [7]; follow.VIEW2 = t [8]; follow.VIEW3 = t [9]; follow.VIEW4 = t [10]; follow.VIEW5 = t [11]; follow.VIEW6 = t [12];
		follow.angle1 = follow.angle2 = follow.angle3 = new[] { t [0], t [1], t [6] };
		Frames (1);
		// Each row gives the message to send, the index in t of the expected target, and the
		// expected distance and height.
		object[,] presets = {
			{ "ChangeTarget", 2, 10.37f, 2.5f }, { "ChangeTarget0", 0, 10.37f, 2.5f }, { "ChangeTarget1", 1, 10.37f, 2.5f },
			{ "SetTar", 0, 11.88f, 0.2f }, { "again_change", 4, 7.5f, 2.7f }, { "again_change1", 5, 7.5f, 2.7f },
			{ "again_change2", 6, 7.5f, 2.7f }, { "SetTar2", 1, 1.17f, 0.31f }, { "SetLastTarget", 3, 11.92f, 4.39f },
			{ "view1", 6, 1.17f, 0.31f }, { "view2", 6, 1.17f, 0.31f }, { "view3", 6, 1.17f, 0.31f },
			{ "last_angle1", 7, 1.17f, 0.31f }, { "last_angle2", 8, 1.17f, 0.31f }, { "last_angle3", 9, 1.17f, 0.31f },
			{ "last_angle11", 10, 1.17f, 0.31f }, { "last_angle21", 11, 1.17f, 0.31f }, { "last_angle31", 12, 1.17f, 0.31f },
		};
		for (int i = 0; i < presets.GetLength (0); i++) {
			follow.SendMessage ((string)presets [i, 0]);
			Assert.Equal (t [(int)presets [i, 1]], follow.target);
			Assert.Equal (new[] { presets [i, 2], presets [i, 3] }, new object[] { follow.distance, follow.height });
		}

		// Renaming target0 changes SetTar's result from 11.88/0.2 to 10/0.31, so the code checks
		// the target's name.
		t [0].name = "Bulldozer";
		follow.SendMessage ("SetTar");
		Assert.Equal (new[] { 10f, 0.31f }, new[] { follow.distance, follow.height });
		// In scene 8 a fresh camera's ChangeTarget gives 15.42/4.9 instead of 10.37/2.5.
		Load (8);
		follow = new GameObject ("camera").AddComponent<SmoothFollow> ();
		follow.ChangeTarget ();
		Assert.Equal (new[] { 15.42f, 4.9f }, new[] { follow.distance, follow.height });
	}

	[Fact]
	public void OnlyTheFirstForeverLivesOn ()
	{
		Forever first = new GameObject ("music").AddComponent<Forever> ();
		Frames (1);
		Load (1);
		Forever second = new GameObject ("music").AddComponent<Forever> ();
		Frames (1);
		// Unity objects test false once destroyed, so the Forever created after the load is
		// removed and the first one lives on.
		Assert.True (first);
		Assert.False (second);
	}

	[Fact]
	public void SmallBehavioursTurnAndFace ()
	{
		GameObject target = new GameObject ("target");
		target.transform.position = new Vector3 (10, 0, 0);
		Hellicopter_Rotation rotor = new GameObject ("rotor").AddComponent<Hellicopter_Rotation> ();
		rotor.rotate = 2;
		LookAtTarget looker = new GameObject ("looker").AddComponent<LookAtTarget> ();
		looker.target = target.transform;
		TargetPod pod = new GameObject ("pod").AddComponent<TargetPod> ();
		pod.arrowTarget = target;
		Frames (3);
		// A rotate of 2 gives 6° of yaw after three frames.
		Assert.Equal (6, rotor.transform.eulerAngles.y, 3);
		target.transform.position = new Vector3 (0, 0, -10);
		Frames (1);
		Assert.Equal (180, looker.transform.eulerAngles.y, 3);
		Assert.Equal (180, pod.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void UtilsScaleFromTheLayoutToTheScreen ()
	{
		Screen.width = 1280;
		Screen.height = 960;
		// On a 1280×960 screen, 400 maps to 640 (×1.6) and 240 maps to 480 (×2), on both the get
		// and perc paths.
		Assert.Equal (new[] { 640f, 640f, 480f, 480f }, new[] { Utils.getX (400), Utils.percX (400), Utils.getY (240), Utils.percY (240) });
		Input.PressKey (KeyCode.Escape);
		Assert.True (new Utils ().isBackKeyPressed ());
		Frames (1);
		// The back key counts only in the frame in which it was pressed.
		Assert.False (new Utils ().isBackKeyPressed ());
	}
}
