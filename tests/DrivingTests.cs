/*
 * Drives the vehicle scripts with faked input and checks steering, turning, braking, parking and
 * the excavator-to-dumper handover. Each test sets Input and PlayerPrefs directly and builds its
 * vehicles with Vehicle. It calls trigger handlers through SendMessage or directly, where physics
 * would otherwise call them, and advances time with Frames. Static state such as
 * GameSetup.pauseActive outlives a test, so a test that depends on it sets it first.
 */
using UnityEngine;
using Xunit;

public class DrivingTests : Scene
{
	/// <summary>
	/// Returns a vehicle with every part the vehicle scripts reach for; callers pass the tag a
	/// trigger script looks for, such as "car" or "truck".
	/// </summary>
	static GameObject Vehicle (string name, string tag = "Untagged")
	{
		GameObject vehicle = new GameObject (name);
		vehicle.tag = tag;
		vehicle.AddComponent<BoxCollider> ();
		vehicle.AddComponent<Rigidbody> ();
		vehicle.AddComponent<CarController1> ();
		vehicle.AddComponent<Rotation> ().texture_steering = new Texture2D (256, 256);
		return vehicle;
	}

	// On an 800 x 480 screen the wheel's centre is at (138, 92): A lies at 135 degrees, B at 90.
	static readonly Vector3 A = new Vector3 (100, 130, 0), B = new Vector3 (138, 142, 0);

	[Fact]
	public void WheelSteersTheVehicleByKeysAndMouseWithinFullLock ()
	{
		CarController1 car = Vehicle ("truck").GetComponent<CarController1> ();
		Input.axes ["Horizontal"] = 1;
		Frames (5);
		// Five frames of the right arrow are expected to give 40/9, about 4.44, compared to three
		// decimal places.
		Assert.Equal (40f / 9, car.steer, 3);
		Input.axes ["Horizontal"] = -1;
		Frames (45);
		Input.axes ["Horizontal"] = 0;
		Input.mousePosition = A;
		// PressMouse gives the frame of the press with the pointer on A; mouseHeld then keeps the
		// button down while the pointer moves to B, so the wheel sees a grab followed by a drag.
		Input.PressMouse ();
		Frames (1);
		Input.mouseHeld = true;
		Input.mousePosition = B;
		Frames (2);
		Assert.Equal (-25, car.steer, 3);
		Input.ReleaseMouse ();
		Frames (20);
		// An exact 0, not just near it: twenty frames after release are enough for the wheel to
		// spring fully back.
		Assert.Equal (0, car.steer);
	}

	[Fact]
	public void WheelFollowsATouchOnDevicesAndSpringsBack ()
	{
		// On Android the wheel is driven by Input.touches, not by the mouse.
		Application.platform = RuntimePlatform.Android;
		CarController1 car = Vehicle ("truck").GetComponent<CarController1> ();
		Frames (1);
		// Another finger is down first, off the wheel, and lifts while the wheel is turned.
		Input.touches.Add (new Touch { fingerId = 0, position = new Vector2 (700, 240), phase = TouchPhase.Stationary });
		Input.touches.Add (new Touch { fingerId = 1, position = new Vector2 (A.x, A.y), phase = TouchPhase.Began });
		Frames (1);
		// The same drag as in the mouse test, but here it starts from a centred wheel.
		Input.touches [1] = new Touch { fingerId = 1, position = new Vector2 (B.x, B.y), phase = TouchPhase.Moved };
		Frames (2);
		Assert.Equal (5, car.steer, 3);
		// Removing finger 0 shifts finger 1 down to index 0, which is why the Ended touch is
		// written to slot 0.
		Input.touches.RemoveAt (0);
		Input.touches [0] = new Touch { fingerId = 1, position = new Vector2 (B.x, B.y), phase = TouchPhase.Ended };
		Frames (1);
		// Only "less than 5": one frame after the lift the wheel is springing back and is not yet
		// centred.
		Assert.True (car.steer < 5);
		Input.touches.Clear ();
		Frames (5);
		Assert.Equal (0, car.steer);
	}

	[Fact]
	public void VehicleTurnsBySteerUntilBraked ()
	{
		GameObject truck = Vehicle ("truck");
		truck.GetComponent<Rotation> ().enabled = false;
		CarController1 car = truck.GetComponent<CarController1> ();
		car.steer = 30;
		// Each Frames (1, 1) is expected to add the current steer to the heading: 30 first,
		// nothing while braked, then 30 + 10 = 40 once Default lets the truck turn again.
		Frames (1, 1);
		Assert.Equal (30, truck.transform.eulerAngles.y, 3);
		truck.SendMessage ("ApplyBreaks");
		Frames (1, 1);
		Assert.Equal (30, truck.transform.eulerAngles.y, 3);
		car.Default ();
		car.steer = 10;
		Frames (1, 1);
		Assert.Equal (40, truck.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void ParkedCarHandsOverToTheNext ()
	{
		// pauseActive is static, so it is set here rather than carried over from an earlier test.
		GameSetup.pauseActive = false;
		CarGamePlay play = new GameObject ("play").AddComponent<CarGamePlay> ();
		play.car = new[] { Vehicle ("car0", "car"), Vehicle ("car1", "car") };
		// car1 starts at (5, 0, 0); CarReset at the end must bring it back there.
		play.car [1].transform.position = new Vector3 (5, 0, 0);
		Engine.Fill (play);
		play.destination = new[] { new GameObject ("d0"), new GameObject ("d1") };
		play.arrow = new[] { new GameObject ("a0"), new GameObject ("a1") };
		GameObject parking = new GameObject ("parking");
		parking.AddComponent<MeshRenderer> ();
		CarDetection detection = Engine.Fill (parking.AddComponent<CarDetection> ());
		detection.carPlayScript = play;
		detection.popUp.AddComponent<Animation> ();
		detection.parkingPoints = new[] { new GameObject ("spot0"), new GameObject ("spot1") };
		// Only spot0 is placed, at z = 20, and car0 is expected to be moved onto it when it parks.
		detection.parkingPoints [0].transform.position = new Vector3 (0, 0, 20);
		Frames (1);
		Assert.True (play.car [0].GetComponent<CarController1> ().enabled && play.arrow [0].activeSelf);
		Assert.False (play.car [1].GetComponent<Rotation> ().enabled || play.arrow [1].activeSelf);

		// Entering the parking trigger is the handover: car0 is paid 50 Cash, snapped to spot0,
		// made kinematic with its controller off, and the parking renderer is hidden. car1 then
		// gets its controller, its arrow and an unconstrained rigidbody.
		parking.SendMessage ("OnTriggerEnter", play.car [0].GetComponent<Collider> ());
		Frames (1);
		Assert.True (detection.popUp.animation.IsPlaying ("popUP"));
		Assert.Equal (50, PlayerPrefs.GetInt ("Cash"));
		Assert.Equal (20, play.car [0].transform.position.z);
		Assert.True (play.car [0].rigidbody.isKinematic);
		Assert.False (play.car [0].GetComponent<CarController1> ().enabled || parking.renderer.enabled);
		Assert.True (play.car [1].GetComponent<CarController1> ().enabled && play.arrow [1].activeSelf);
		Assert.Equal (RigidbodyConstraints.None, play.car [1].rigidbody.constraints);

		// car1 is moved away, and CarReset is expected to return it to the (5, 0, 0) it stood at
		// when the first frame ran, not to where it was moved.
		play.car [1].transform.position = new Vector3 (9, 9, 9);
		play.CarReset ();
		Assert.Equal ("(5.0, 0.0, 0.0)", play.car [1].transform.position.ToString ());
	}

	[Fact]
	public void TruckParksOnItsPoint ()
	{
		GameObject truck = Vehicle ("truck", "truck");
		GameObject trigger = new GameObject ("parking");
		TruckDetection detection = Engine.Fill (trigger.AddComponent<TruckDetection> ());
		detection.canvas = new[] { null, null, null, new GameObject ("canvas3") };
		detection.controls = new[] { new GameObject ("controls0") };
		detection.controls [0].SetActive (false);
		// The truck is expected to end at this point's z of 7.
		detection.parkingPoint.transform.position = new Vector3 (3, 0, 7);
		Frames (1);
		// The asserts follow with no frame in between, so the parking happens inside
		// OnTriggerEnter itself.
		trigger.SendMessage ("OnTriggerEnter", truck.GetComponent<Collider> ());
		Assert.Equal (7, truck.transform.position.z);
		Assert.True (truck.rigidbody.isKinematic);
		Assert.False (truck.GetComponent<CarController1> ().enabled);
		Assert.False (trigger.activeSelf || detection.canvas [3].activeSelf || detection.arrow_harvestor.activeSelf || detection.refresh.activeSelf);
		Assert.True (detection.controls [0].activeSelf);
	}

	[Fact]
	public void ExcavatorScoopsThenHandsOverToTheDumper ()
	{
		Load (3);
		Camera camera = MainCamera ();
		camera.gameObject.AddComponent<AudioListener> ();
		SmoothFollow follow = camera.gameObject.AddComponent<SmoothFollow> ();
		VehicleController vehicles = Engine.Fill (camera.gameObject.AddComponent<VehicleController> ());
		GameObject dumper = vehicles.dumper = Vehicle ("dumper");
		follow.target2 = dumper.transform;
		// The dumper starts with its controls off; the handover later is expected to turn both on.
		dumper.GetComponent<CarController1> ().enabled = false;
		dumper.GetComponent<Rotation> ().enabled = false;
		GameObject excavator = vehicles.excavator1 = new GameObject ("excavator");
		excavator.AddComponent<CarController1> ();
		excavator.AddComponent<Animation> () ["Take 001"].length = 1;
		excavatormovement movement = excavator.AddComponent<excavatormovement> ();
		movement.hcamera = camera;
		movement.joystick = Button ("joystick", 0);
		movement.joyForward = new Sprite ();
		movement.joyReverse = new Sprite ();
		Engine.Fill (movement);
		Frames (1);
		Assert.True (dumper.rigidbody.isKinematic);
		Assert.Equal (1, movement.howManyTimesPick);
		// Raising the count to 2 makes the second click below the one after which the dumper takes
		// over.
		movement.howManyTimesPick = 2;

		// The first click starts a scoop. The dig clip plays, the joystick shows joyReverse and
		// the sand appears in the bucket; ten frames on, the joystick is back to joyForward and
		// the refill text is up.
		Click (movement.joystick);
		Assert.True (excavator.animation.IsPlaying ("Take 001"));
		Assert.Same (movement.joyReverse, movement.joystick.GetComponent<SpriteRenderer> ().sprite);
		Assert.True (movement.excavatorinsand.activeSelf);
		Frames (10);
		Assert.True (movement.fillAgainTextMesh.activeSelf);
		Assert.Same (movement.joyForward, movement.joystick.GetComponent<SpriteRenderer> ().sprite);
		// The body then swings past 40 degrees towards the dumper and drops the sand there; 150
		// frames later it has swung back under 5.
		Frames (130);
		Assert.True (movement.excavatorbody.transform.eulerAngles.y > 40);
		Assert.True (movement.sandindumper.activeSelf);
		Frames (150);
		Assert.True (movement.excavatorbody.transform.eulerAngles.y < 5);

		// The second scoop ends in the handover. The joystick is hidden, the dumper is released
		// and shows its arrow, and the camera follows the dumper.
		Click (movement.joystick);
		Frames (10);
		Assert.True (movement.dumperArrow.activeSelf);
		Assert.False (movement.joystick.activeSelf || dumper.rigidbody.isKinematic);
		Assert.Same (dumper.transform, follow.target);
		Assert.True (dumper.GetComponent<CarController1> ().enabled && dumper.GetComponent<Rotation> ().enabled);

		excavator.GetComponent<CarController1> ().steer = 30;
		dumper.GetComponent<CarController1> ().steer = 30;
		// Each yaw lies in 0..360, so a sum of 0 means both vehicles stayed at 0 despite steer 30
		// while VehicleController braked them.
		vehicles.ApplyBreaks (true);
		Frames (1, 1);
		Assert.Equal (0, excavator.transform.eulerAngles.y + dumper.transform.eulerAngles.y, 3);
	}
}
