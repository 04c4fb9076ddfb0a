/*
 * Checks the menu screens: the main button, the garage showroom, the vehicle shop, episode
 * selection and the path screens of each episode. Garage and Paths load the build slot a test
 * names and lay out a screen's buttons with Button, leaving the remaining fields to the script and
 * Engine.Fill. Tests press buttons through Click or the screen's methods and read the outcome from
 * Application.loadedLevel and PlayerPrefs. Methods called directly are followed by a frame before
 * loadedLevel is read, while a Click is checked at once.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	/// <summary>
	/// Builds the garage in slot 1 with its buttons, four truck textures from Resources and the
	/// cash dialog hidden, then runs one frame before handing the garage back.
	/// </summary>
	excavatorselectionscript Garage ()
	{
		Load (1);
		MainCamera ();
		GameObject showroom = new GameObject ("showroom");
		showroom.AddComponent<AudioSource> ();
		excavatorselectionscript garage = showroom.AddComponent<excavatorselectionscript> ();
		garage.leftSelectButton = Button ("left", 0);
		garage.rightSelectButton = Button ("right", 100);
		garage.buy = Button ("buy", 200);
		garage.Okbutton = Button ("okbutton", 300);
		// buttons holds left, right, select and back; the cash dialog is expected to turn off the
		// collider of select, the third of these.
		garage.buttons = new[] { garage.leftSelectButton, garage.rightSelectButton, Button ("select", 400), Button ("back", 500) };
		garage.carMaterial = new Material ();
		garage.texture1 = Resources.Load<Texture> ("t1");
		garage.texture2 = Resources.Load<Texture> ("t2");
		garage.texture3 = Resources.Load<Texture> ("t3");
		garage.texture4 = Resources.Load<Texture> ("t4");
		garage.truck = new GameObject ("truck").transform;
		Engine.Fill (garage).cashdialog.SetActive (false);
		Frames (1);
		return garage;
	}

	[Fact]
	public void MainScreenPlayLoadsTheGarage ()
	{
		// With these three names, index 1 is the garage.
		Engine.levels = new[] { "main", "garage", "missionSelection" };
		MainButtons main = new GameObject ("buttons").AddComponent<MainButtons> ();
		Frames (1);
		main.Btn_Play ();
		Frames (1);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void GarageBrowsesBuysAndSelects ()
	{
		// 6000 covers one 5000 truck and leaves 1000, which is too little for the truck after it.
		PlayerPrefs.SetInt ("Cash", 6000);
		excavatorselectionscript garage = Garage ();
		Assert.Equal ("$ 0", garage.price.text);
		Assert.False (garage.buy.activeSelf);
		// Selecting a truck that is not yet bought leaves the garage open, so loadedLevel stays at
		// 1.
		Click (GameObject.Find ("left"));
		Click (GameObject.Find ("select"));
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal ("$ 5000", garage.price.text);
		Assert.Same (garage.texture2, garage.carMaterial.mainTexture);
		Assert.True (garage.buy.activeSelf);
		// Buying takes off the 5000 price: 6000 − 5000 = 1000.
		Click (garage.buy);
		Assert.Equal (1000, PlayerPrefs.GetInt ("Cash"));
		Click (GameObject.Find ("left"));
		// The next truck costs more than the 1000 left, so buying it opens the cash dialog and
		// disables select's collider; once OK closes the dialog, Cash is unchanged.
		Click (garage.buy);
		Assert.True (garage.cashdialog.activeSelf);
		Assert.False (garage.buttons [2].GetComponent<BoxCollider> ().enabled);
		Click (garage.Okbutton);
		Assert.False (garage.cashdialog.activeSelf);
		Assert.True (garage.buttons [2].GetComponent<BoxCollider> ().enabled);
		Assert.Equal (1000, PlayerPrefs.GetInt ("Cash"));
		// Right returns to the truck just bought, so buy hides and select loads slot 2.
		Click (GameObject.Find ("right"));
		Frames (1);
		Assert.False (garage.buy.activeSelf);
		Click (GameObject.Find ("select"));
		Assert.Equal (2, Application.loadedLevel);

		// The choice reaches the level.
		GameObject camera = MainCamera ().gameObject;
		GameSetup setup = Engine.Fill (camera.AddComponent<GameSetup> ());
		setup.truckMaterial = new Material ();
		// Only t1 and t2 are listed, enough to match the second truck chosen above; of the three
		// excavators only index 1, the choice, is expected to show.
		setup.truckTextures = new[] { garage.texture1, garage.texture2 };
		VehicleController vehicles = camera.AddComponent<VehicleController> ();
		camera.AddComponent<AudioListener> ();
		vehicles.dumper = new GameObject ("dumper");
		vehicles.dumper.AddComponent<Rigidbody> ();
		vehicles.exc = new[] { new GameObject ("e0"), new GameObject ("e1"), new GameObject ("e2") };
		Frames (1);
		Assert.Same (garage.texture2, setup.truckMaterial.mainTexture);
		Assert.Equal (new[] { false, true, false }, System.Array.ConvertAll (vehicles.exc, e => e.activeSelf));
	}

	[Fact]
	public void GarageGoesBackByButtonAndEscape ()
	{
		Garage ();
		// Both ways back reach slot 0: the back button at once, Escape after a frame.
		Click (GameObject.Find ("back"));
		Assert.Equal (0, Application.loadedLevel);
		Garage ();
		Input.PressKey (KeyCode.Escape);
		Frames (1);
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void VehicleShopWrapsBuysAndMovesOn ()
	{
		Engine.levels = new[] { "main", "garage", "missionSelection" };
		PlayerPrefs.SetInt ("PocketMoney", 1000);
		VehicleSelection shop = new GameObject ("shop").AddComponent<VehicleSelection> ();
		shop.GOList = new[] { new GameObject ("v0"), new GameObject ("v1"), new GameObject ("v2") };
		Engine.Fill (shop);
		Frames (1);
		// Left from the first vehicle wraps round to the last, v2, whose 1500 is more than the
		// 1000 held, so buying it is refused.
		Input.PressKey (KeyCode.LeftArrow);
		Frames (1);
		Assert.True (shop.GOList [2].activeSelf);
		Assert.Equal ("1500 Coins", shop.pricetruck.text);
		shop.buy ();
		Assert.Equal ("You can not buy this tractor", shop.BuyMsg.text);
		// Two steps on reach a vehicle priced 800; buying it leaves 1000 − 800 = 200, shows
		// next_btn and marks the vehicle Free.
		shop.ShowNext ();
		Input.PressKey (KeyCode.RightArrow);
		Frames (1);
		Assert.False (shop.GOList [0].activeSelf);
		Assert.Equal ("800 Coins", shop.pricetruck.text);
		shop.buy ();
		Frames (1);
		Assert.Equal (200, PlayerPrefs.GetInt ("PocketMoney"));
		Assert.True (shop.next_btn.activeSelf);
		Assert.Equal ("Free", shop.pricetruck.text);
		shop.ButtonNext ();
		Frames (1);
		Assert.Equal (2, Application.loadedLevel);
		shop.ButtonBack ();
		Frames (1);
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void MissionSelectionBoundsLevelOpenAndLoadsEpisodes ()
	{
		// Five names, so OnBtn i is expected to load slot i − 1.
		Engine.levels = new[] { "LevelSelection1", "LevelSelection2", "LevelSelection3", "LevelSelection4", "LevelSelection5" };
		// A first screen, with no LevelOpen saved, stores 1.
		new GameObject ("missions").AddComponent<LevelSelection> ();
		Frames (1);
		Assert.Equal (1, PlayerPrefs.GetInt ("LevelOpen"));
		// A saved 7 is expected to be capped at 5.
		PlayerPrefs.SetInt ("LevelOpen", 7);
		LevelSelection missions = new GameObject ("missions").AddComponent<LevelSelection> ();
		Frames (1);
		Assert.Equal (5, missions.levelOpen);
		for (int i = 1; i <= 5; i++) {
			missions.SendMessage ("OnBtn" + i);
			// Engine.Frame (0) runs the load without moving game time.
			Engine.Frame (0);
			Assert.Equal (i - 1, Application.loadedLevel);
		}
	}

	// A level selection screen at its build index, with its seven paths and back button.
	static GameObject[] Paths<T> (int level) where T : MonoBehaviour, new()
	{
		Engine.levels = new[] { "main", "garage", "missionSelection" };
		Load (level);
		MainCamera ();
		// dynamic lets one helper set levels, backBtn and loading on level1, level2 or level3
		// alike; a field missing on T fails only at run time.
		dynamic screen = new GameObject ("screen").AddComponent<T> ();
		GameObject[] paths = new GameObject[7];
		for (int i = 0; i < 7; i++) {
			paths [i] = Button ("path" + (i + 1), i * 100);
			// Every path collider starts off, so the test sees exactly which ones the screen turns
			// on.
			paths [i].GetComponent<BoxCollider> ().enabled = false;
		}
		screen.levels = paths;
		screen.backBtn = Button ("backBtn", 0, 300);
		screen.loading = new GameObject ("loading");
		return paths;
	}

	[Fact]
	public void EpisodeOneOpensSavedPathsAndLoadsTheChoice ()
	{
		PlayerPrefs.SetInt ("PathNo", 3);
		// Collects the log so that the interstitial id the screen logs on opening can be found in
		// it.
		var log = CaptureLog ();
		GameObject[] paths = Paths<level1> (3);
		Frames (1);
		Assert.Contains (MoPubAds._interstitialOnSelectionId, log.ToString ());
		// Open paths get their collider on and their SpriteRenderer off, while path 4, beyond
		// PathNo 3, stays shut.
		Assert.True (paths [2].GetComponent<BoxCollider> ().enabled);
		Assert.False (paths [2].GetComponent<SpriteRenderer> ().enabled);
		Assert.False (paths [3].GetComponent<BoxCollider> ().enabled);
		// Choosing path 3 loads slot 4 and saves 3 as Path, which the round then reads as LEVEL 3.
		Click (paths [2]);
		Assert.Equal (4, Application.loadedLevel);
		Assert.Equal (3, PlayerPrefs.GetInt ("Path"));
		// A fresh screen each time, because each earlier step loaded away from the last one; back
		// reaches slot 2 by button or by Escape.
		Paths<level1> (3);
		Frames (1);
		Click (GameObject.Find ("backBtn"));
		Assert.Equal (2, Application.loadedLevel);
		Paths<level1> (3);
		Input.PressKey (KeyCode.Escape);
		Frames (1);
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void EpisodesTwoAndThreeOpenOnlySavedPaths ()
	{
		var log = CaptureLog ();
		GameObject[] paths = Paths<level2> (9);
		Frames (1);
		Assert.Contains (MoPubAds._interstitialOnSelectionId, log.ToString ());
		// With no PathNo2 saved, even path 1 stays closed in episode two.
		Assert.False (paths [0].GetComponent<BoxCollider> ().enabled);
		PlayerPrefs.SetInt ("PathNo2", 3);
		// Path 3 of episode two loads slot 5 and saves Path2; below, path 3 of episode three loads
		// slot 6 and saves Path3.
		Click (Paths<level2> (9) [2]);
		Frames (1);
		Assert.Equal (5, Application.loadedLevel);
		Assert.Equal (3, PlayerPrefs.GetInt ("Path2"));

		log = CaptureLog ();
		paths = Paths<level3> (10);
		Frames (1);
		Assert.Contains (MoPubAds._interstitialOnSelectionId, log.ToString ());
		Assert.False (paths [0].GetComponent<BoxCollider> ().enabled);
		PlayerPrefs.SetInt ("PathNo3", 3);
		Click (Paths<level3> (10) [2]);
		Frames (1);
		Assert.Equal (6, Application.loadedLevel);
		Assert.Equal (3, PlayerPrefs.GetInt ("Path3"));
	}
}
