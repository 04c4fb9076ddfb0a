/*
 * Tracks which numbered path trigger, p1 to p7, the vehicle enters. When that trigger is the one
 * stored for the current scene, the level ends after a delay. The entry flags and the counter are
 * static, so every instance shares them, and Start resets them. Each scene index from 4 to 8 reads
 * its own stored path value. A match starts success, which marks the level finished on the
 * camera's GameSetup, pays a reward and stops time.
 */
using UnityEngine;
using System.Collections;


public class collider_detection : MonoBehaviour {
	/// <summary>
	/// Each flag turns true on the first entry into p1 through p7 in turn, and only Start clears
	/// it.
	/// </summary>
	public static bool a;
	public static bool b;
	public static bool c;
	public static bool d;
	public static bool e;
	public static bool f;
	public static bool g;
	/// <summary>
	/// Counts every entry into any p trigger, including repeat entries into triggers that stay
	/// active.
	/// </summary>
	public static int b1;

	int id;
	int id2;
	int id3;
	int id4;
	int id5;

	void Start () {
		a = false;
		b = false;
		c = false;
		d = false;
		e = false;
		f = false;
		g = false;
		b1 = 0;

		// Path serves scene 4, Path2 scene 5, and so on up to Path5 for scene 8. They are read
		// once here, and a missing key gives 0, which matches no trigger.
		id = PlayerPrefs.GetInt("Path");
		id2 = PlayerPrefs.GetInt("Path2");
		id3 = PlayerPrefs.GetInt("Path3");
		id4 = PlayerPrefs.GetInt("Path4");
		id5 = PlayerPrefs.GetInt("Path5");
	}
	void Update () {
	}
	public void OnTriggerEnter  (Collider col){
		// Matching uses the exact collider name. For example, on scene 6 with Path3 set to 1,
		// entering p1 sets a, raises b1, starts success and hides p1 so it cannot fire again. p1
		// is the only trigger checked for scene 8.
		if (col.collider.name == "p1") { b1 = b1 + 1;a = true;
			if (Application.loadedLevel == 4 && id == 1) { StartCoroutine ("success"); col.collider.gameObject.SetActive (false); }
			if (Application.loadedLevel == 5 && id2 == 1) { StartCoroutine ("success"); col.collider.gameObject.SetActive (false); }
			if (Application.loadedLevel == 6 && id3 == 1) { StartCoroutine ("success"); col.collider.gameObject.SetActive (false); }
			if (Application.loadedLevel == 7 && id4 == 1) { StartCoroutine ("success"); col.collider.gameObject.SetActive (false); }
			if (Application.loadedLevel == 8 && id5 == 1) { StartCoroutine ("success"); col.collider.gameObject.SetActive (false); }
		}
		
		// From here on only scenes 4 to 7 are checked, so on scene 8 these triggers just set their
		// flag and raise the count.
		if (col.collider.name == "p2") { b1 = b1 + 1;b = true;

			if (Application.loadedLevel == 4 && id == 2) { StartCoroutine ("success"); col.collider.gameObject.SetActive (false); }
			if (Application.loadedLevel == 5 && id2 == 2) { StartCoroutine ("success"); col.collider.gameObject.SetActive (false); }
			if (Application.loadedLevel == 6 && id3 == 2) { StartCoroutine ("success"); col.collider.gameObject.SetActive (false); }
			if (Application.loadedLevel == 7 && id4 == 2) { StartCoroutine ("success"); col.collider.gameObject.SetActive (false); }
		}
		
		if (col.collider.name == "p3") { b1 = b1 + 1;c= true;
			if (Application.loadedLevel == 4 && id == 3) { StartCoroutine ("success"); col.collider.gameObject.SetActive (false); }
			if (Application.loadedLevel == 5 && id2 == 3) { StartCoroutine ("success"); col.collider.gameObject.SetActive (false); }
			if (Application.loadedLevel == 6 && id3 == 3) { StartCoroutine ("success"); col.collider.gameObject.SetActive (false); }
			if (Application.loadedLevel == 7 && id4 == 3) { StartCoroutine ("success"); col.collider.gameObject.SetActive (false); }
		}
		if (col.collider.name == "p4") { b1 = b1 + 1;d= true;
			if (Application.loadedLevel == 4 && id == 4) { StartCoroutine ("success"); col.collider.gameObject.SetActive (false); }
			if (Application.loadedLevel == 5 && id2 == 4) { StartCoroutine ("success"); col.collider.gameObject.SetActive (false); }
			if (Application.loadedLevel == 6 && id3 == 4) { StartCoroutine ("success"); col.collider.gameObject.SetActive (false); }
			if (Application.loadedLevel == 7 && id4 == 4) { StartCoroutine ("success"); col.collider.gameObject.SetActive (false); }
		}
		if (col.collider.name == "p5") { b1 = b1 + 1;e = true;
			if (Application.loadedLevel == 4 && id == 5) { StartCoroutine ("success"); col.collider.gameObject.SetActive (false); }
			if (Application.loadedLevel == 5 && id2 == 5) { StartCoroutine ("success"); col.collider.gameObject.SetActive (false); }
			if (Application.loadedLevel == 6 && id3 == 5) { StartCoroutine ("success"); col.collider.gameObject.SetActive (false); }
			if (Application.loadedLevel == 7 && id4 == 5) { StartCoroutine ("success"); col.collider.gameObject.SetActive (false); }
		}
		if (col.collider.name == "p6") { b1 = b1 + 1;f = true;
			if (Application.loadedLevel == 4 && id == 6) { StartCoroutine ("success"); col.collider.gameObject.SetActive (false); }
			if (Application.loadedLevel == 5 && id2 == 6) { StartCoroutine ("success"); col.collider.gameObject.SetActive (false); }
			if (Application.loadedLevel == 6 && id3 == 6) { StartCoroutine ("success"); col.collider.gameObject.SetActive (false); }
			if (Application.loadedLevel == 7 && id4 == 6) { StartCoroutine ("success"); col.collider.gameObject.SetActive (false); }
		}
		// p7 also writes the PathNo key one above the current scene's path key. For example, scene
		// 5 with Path2 at 7 sets PathNo3 to 1.
		if (col.collider.name == "p7") { b1 = b1 + 1;g= true;
			if (Application.loadedLevel == 4 && id == 7) {
				StartCoroutine ("success"); col.collider.gameObject.SetActive (false);
				PlayerPrefs.SetInt ("PathNo2", 1);
			}
			if (Application.loadedLevel == 5 && id2 == 7) {
				StartCoroutine ("success"); col.collider.gameObject.SetActive (false);
				PlayerPrefs.SetInt ("PathNo3", 1);
			}
			if (Application.loadedLevel == 6 && id3 == 7) {
				StartCoroutine ("success"); col.collider.gameObject.SetActive (false);
				PlayerPrefs.SetInt ("PathNo4", 1);
			}
			if (Application.loadedLevel == 7 && id4 == 7) {
				StartCoroutine ("success"); col.collider.gameObject.SetActive (false);
				PlayerPrefs.SetInt ("PathNo5", 1);
			}
		}
	
	}

	/// <summary>
	/// WaitForSeconds runs on scaled time, so the 26.5 s delay stretches if timeScale is lowered.
	/// After it, the camera's GameSetup is marked finished and its canvas hidden, 100 is added to
	/// PocketMoney, and a timeScale of 0 freezes the game.
	/// </summary>
	IEnumerator success (){

		yield  return new WaitForSeconds (26.5f);
		GameObject.FindWithTag("MainCamera").GetComponent<GameSetup>().isLevelFinish= true;
		GameObject.FindWithTag("MainCamera").GetComponent<GameSetup>().canvas.SetActive (false);
		PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney")+ 100);
		Time.timeScale = 0f;	
	}
}
