/*
 * Runs one level scene with a countdown, the mission, pause, level, success, time-up, crash and
 * game-over dialogues, cash readouts, and level progress kept in PlayerPrefs. Start reads the
 * stored path number for scene build indices 4 to 8, sets the level label and holds play behind
 * the mission dialogue with pauseActive set. Update counts down each frame and shows or hides the
 * driving controls from pauseActive. On timeout, crash, game over or finish it freezes time and
 * opens the matching dialogue. The button handlers switch pauseActive and Time.timeScale together,
 * and btn_next and level_restart reload or advance scenes from the path numbers.
 */
using UnityEngine;
using System.Collections;

public class GameSetup : MonoBehaviour {

	public GameObject timeBar;
	public GameObject successDialogue;
	public GameObject timeUpDialogue;
	public GameObject missionStatementDialogue;
	public GameObject pauseButton;
	public GameObject pauseDialogue;
	public GameObject levelDialogue;
	public GameObject crashDialogue;
	public GameObject gameOverDialogue;
	public GameObject lightButton;
	public GameObject brake;
	public GameObject gear;
	public GameObject race;
	public GameObject arrow;
	public GameObject carRestartBtn;
	public GameObject cameraSwitchBtn;
	public GameObject miniMap;
	public GameObject truckIcon;
	public GameObject parkingIcon;

	public TextMesh timeText;
	public TextMesh cashText;
	public TextMesh gameOvercashText;
	public TextMesh timeUpcashText;
	public TextMesh successcashText;
	public TextMesh levelText;

	/// <summary>
	/// Level length in seconds. timePassed counts down from it, and both are shown as three-digit
	/// numbers.
	/// </summary>
	public float maxTime;
	/// <summary>
	/// Holds the seconds left, not the seconds elapsed. Start and btn_Play reset it to maxTime, and
	/// Update subtracts each frame's delta time.
	/// </summary>
	public float timePassed;
	/// <summary>
	/// Set when the end block first handles a timeout, so it is not handled again while timePassed
	/// stays at or below zero.
	/// </summary>
	bool timeUp;
	public GameObject transport;
	/// <summary>
	/// Set from outside this class. Update acts on it only while pauseActive is false.
	/// </summary>
	public bool isLevelFinish;
	public bool isCrashed;
	public bool gameOver;
	/// <summary>
	/// Static, so all GameSetup instances share it and it outlives scene loads; Start resets it.
	/// True means play is halted: controls are hidden and the end checks are skipped.
	/// </summary>
	public static bool pauseActive;
	AudioSource audioSource;
	public AudioClip levelComplete;
	public AudioClip levelFail;
	public AudioClip buttonSound;
	public CarGamePlay carPlayScript;
	public Texture[] truckTextures;
	public Material truckMaterial;
	public GameObject canvas;

	/// <summary>
	/// Path numbers read from the PlayerPrefs keys Path to Path5, one for each scene build index 4
	/// to 8. They choose the level label and drive btn_next and level_restart.
	/// </summary>
	public int PathNo;
	public int PathNo2;
	int PathNo3;
	int PathNo4;
	int PathNo5;

	public static bool banner_bool;
	bool once;
	bool once2;
	// Use this for initialization
	void Start () {

		// The banner stays hidden during play. btn_Pause shows it and btn_Resume hides it again.
		MoPubAds.hideBanner();

		#region path number variable assigned

		// These are read only once here. The increments that Update writes on completion reach
		// these fields only when the scene loads again.
		PathNo = PlayerPrefs.GetInt("Path");
		PathNo2 = PlayerPrefs.GetInt("Path2");
		PathNo3 = PlayerPrefs.GetInt("Path3");
		PathNo4 = PlayerPrefs.GetInt("Path4");
		PathNo5 = PlayerPrefs.GetInt("Path5");

		#endregion

		banner_bool = false;
		once = false;
		once2 = false;
		// Time.timeScale is global and survives scene loads, and this class sets it to 0 when
		// pausing or ending. Without this reset a level reached from such a state would start
		// frozen.
		Time.timeScale = 1;
		timePassed = maxTime;
		// Play starts halted behind the mission dialogue until btn_Play clears pauseActive.
		pauseActive = true;
		timeUp = false;
		isCrashed = false;
		gameOver = false;
		missionStatementDialogue.SetActive(true);
		pauseButton.SetActive(false);
		timeBar.SetActive(false);

		// Must come after the PlayerPrefs reads above, because level_no picks the label from the
		// path fields.
		level_no();

		#region Ambient sound assign code

		canvas.SetActive(false);
		
		if (GetComponent<AudioSource>())
		{
			audioSource = GetComponent<AudioSource>();			
		}
		// These clips are loaded by name from a Resources folder, replacing whatever the Inspector
		// assigned to these fields.
		levelComplete = Resources.Load<AudioClip>("complete");
		levelFail = Resources.Load<AudioClip>("fail");
		buttonSound = Resources.Load<AudioClip>("button");
		 
		#endregion

		// Picks the texture at index truckColor - 1, so a truckColor of 1 selects
		// truckTextures[0]. A value of 0, or one beyond the array length, matches no index and
		// leaves truckMaterial's texture unchanged.
		for (int i = 0; i < truckTextures.Length; i++)
		{

			if (excavatorselectionscript.truckColor -1  == i)
			{

				truckMaterial.mainTexture = truckTextures[i];

			}

		}


	}
	
	// Update is called once per frame
	void Update () {
		// Runs even while pauseActive is set, so time drains behind the mission dialogue until
		// btn_Play resets it. Once time is frozen, deltaTime is 0 and the count stops.
		timePassed -= Time.deltaTime;
		// Example: a timePassed of 45.6 and a maxTime of 120 show as "046/120".
		timeText.text = Mathf.Round(timePassed).ToString("000") + "/" + maxTime.ToString("000");

		// All four cash labels are rewritten every frame, and Update still runs at timeScale 0.
		// The balance is therefore current in whichever dialogue is open.
		cashText.text = "$ " + PlayerPrefs.GetInt("PocketMoney");
		gameOvercashText.text = "$ " + PlayerPrefs.GetInt("PocketMoney");
		timeUpcashText.text = "$ " + PlayerPrefs.GetInt("PocketMoney");
		successcashText.text = "$ " + PlayerPrefs.GetInt("PocketMoney");

		#region Pause enable Buttons and disable Button 

		// Checked every frame, so any change to pauseActive shows or hides the controls on the
		// next frame. The optional buttons are null-checked, but the others must be assigned.
		if (pauseActive)
		{
			if(carRestartBtn) {carRestartBtn.SetActive(false);}
			if(cameraSwitchBtn){cameraSwitchBtn.SetActive(false);}
			if(miniMap){miniMap.SetActive(false);}
			if(lightButton){lightButton.SetActive(false);}
			levelDialogue.SetActive(false);
			race.SetActive(false);
			gear.SetActive(false);
			brake.SetActive(false);
			timeBar.SetActive(false);
		}
		
		else
		{
			if(carRestartBtn) {carRestartBtn.SetActive(true);}
			if(cameraSwitchBtn) {cameraSwitchBtn.SetActive(true);}
			if(miniMap) {miniMap.SetActive(true);}
			if(lightButton){lightButton.SetActive(true);}
			race.SetActive(true);
			gear.SetActive(true);
			brake.SetActive(true);
			timeBar.SetActive(true);
			pauseButton.SetActive(true);
		}

		#endregion

		#region If mobile Back button pressed then pause call

		// Escape is the Android back button. It pauses only during play, so pressing it again
		// while paused does nothing.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if(!pauseActive)
			btn_Pause();
		}

		#endregion

		#region Time up state(timeout-gameover-crash)

		// The end block runs once per ending because it sets pauseActive, which its guard then
		// rejects on later frames. timeUp also keeps an already handled timeout from entering
		// again.
		if ((timePassed <= 0 && !timeUp) || isCrashed || gameOver )
		{
			if (!pauseActive)
			{
				timeUp = true;
				Time.timeScale = 0;
				timeBar.SetActive(false);
				MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
				pauseButton.SetActive(false);
				
				// If several endings hold in the same frame, crash takes precedence over game
				// over, and game over over timeout, so only one dialogue opens.
				if(isCrashed)
				{
					crashDialogue.SetActive(true);
					canvas.SetActive(false);
				}
				else if(gameOver)
				{
					gameOverDialogue.SetActive(true);
				}
				else if(timePassed <= 0)
				{
					timeUpDialogue.SetActive(true);
				}
				
				canvas.SetActive(false);
				pauseButton.SetActive(false);
				
				pauseActive = true;
				audio.PlayOneShot(levelFail);
				Debug.Log("TimeUp");
			}
		}

		#endregion

		#region level complete dialogue call

		// This check comes after the failure block. If a failure and a finish happen in the same
		// frame, pauseActive is already true and success is skipped.
		if (isLevelFinish && !pauseActive)
		{
			
			Time.timeScale = 0;
			MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
			pauseActive = true;
			successDialogue.SetActive(true);
			canvas.SetActive(false);
			pauseButton.SetActive(false);
			audio.PlayOneShot(levelComplete);
			

			#region get path values

			// Advances the keys for the finished scene only. Start reads back just the Path keys.
			// Example: finishing path 3 in scene 4 stores Path 4, so the next load of that scene
			// shows LEVEL 4.
			if(Application.loadedLevel == 4)
			{
				PlayerPrefs.SetInt("PathNo", PlayerPrefs.GetInt("PathNo")+1);
				PlayerPrefs.SetInt("Path", PlayerPrefs.GetInt("Path")+1);
			}

			if (Application.loadedLevel == 5)
			{
				PlayerPrefs.SetInt("PathNo2", PlayerPrefs.GetInt("PathNo2") + 1);
				PlayerPrefs.SetInt("Path2", PlayerPrefs.GetInt("Path2") + 1);
			}

			if (Application.loadedLevel == 6)
			{
				PlayerPrefs.SetInt("PathNo3", PlayerPrefs.GetInt("PathNo3") + 1);
				PlayerPrefs.SetInt("Path3", PlayerPrefs.GetInt("Path3") + 1);
			}

			if (Application.loadedLevel == 7)
			{
				PlayerPrefs.SetInt("PathNo4", PlayerPrefs.GetInt("PathNo4") + 1);
				PlayerPrefs.SetInt("Path4", PlayerPrefs.GetInt("Path4") + 1);
			}

			if (Application.loadedLevel == 8)
			{
				PlayerPrefs.SetInt("PathNo5", PlayerPrefs.GetInt("PathNo5") + 1);
				PlayerPrefs.SetInt("Path5", PlayerPrefs.GetInt("Path5") + 1);
			}
			
			#endregion 
			
		}

		#endregion

	}

	#region Actions For Buttons

	/// <summary>
	/// Halts play. With pauseActive true and timeScale 0, the timer and end checks stop and Update
	/// hides the controls, while the banner and the pause dialogue appear.
	/// </summary>
	public void btn_Pause()
	{
		Debug.Log("Pause");
		pauseButton.SetActive(false);
		MoPubAds.showBanner();
		audio.PlayOneShot (buttonSound);
		pauseActive = true;
		Time.timeScale = 0;
		pauseDialogue.SetActive(true);
		canvas.SetActive(false);
		banner_bool = true;

		once = false;
		once2 = false;
	}

	/// <summary>
	/// Undoes btn_Pause. timePassed is left as it was, so the countdown resumes where it stopped.
	/// </summary>
	public void btn_Resume()
	{
		Debug.Log("Resume");
		pauseButton.SetActive(true);
		MoPubAds.hideBanner();
		Time.timeScale = 1;
		pauseActive = false;
		audio.PlayOneShot (buttonSound);
		pauseDialogue.SetActive(false);
		canvas.SetActive(true);
		banner_bool = false;
		
		once = true;
		once2 = true;
	}

	/// <summary>
	/// Starts play from the mission dialogue. Clearing pauseActive lets Update show the controls
	/// and run the end checks, the timer restarts at maxTime, and the level dialogue shows for two
	/// seconds.
	/// </summary>
	public void btn_Play ()
	{
		audio.PlayOneShot (buttonSound);
		StartCoroutine(LevelDelay (2));

		canvas.SetActive(true);
		pauseButton.SetActive(true);
		pauseActive = false;
		timePassed = maxTime;
		pauseButton.SetActive(false);
		missionStatementDialogue.SetActive (false);
		levelDialogue.SetActive (true);
	}

	public void btn_main ()
	{
		audio.PlayOneShot (buttonSound);
		Application.LoadLevel(0);
	}

	/// <summary>
	/// Decides from the path number read in Start, which is the value before Update's completion
	/// increment. Example: finishing path 2 in scene 4 leaves PathNo at 2, so the same scene
	/// reloads and its Start reads the stored Path 3.
	/// </summary>
	public void btn_next()
	{
		audio.PlayOneShot (buttonSound);

		if (Application.loadedLevel == 4)
		{
			if (PathNo < 8)
			{
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo >= 7)
			{
				Application.LoadLevel(Application.loadedLevel + 1);
				// Starts the following scene at its first path.
				PlayerPrefs.SetInt("Path2", 1);
			}
		}

		if (Application.loadedLevel == 5)
		{
			if (PathNo2 < 8)
			{
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo2 >= 7)
			{
				Application.LoadLevel(Application.loadedLevel + 1);
				PlayerPrefs.SetInt("Path3", 1);
			}
		}

		if (Application.loadedLevel == 6)
		{
			if (PathNo3 < 8)
			{
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo3 >= 7)
			{
				Application.LoadLevel(Application.loadedLevel + 1);
				PlayerPrefs.SetInt("Path4", 1);
			}
		}

		if (Application.loadedLevel == 7)
		{
			if (PathNo4 < 8)
			{
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo4 >= 7)
			{
				Application.LoadLevel(Application.loadedLevel + 1);
				PlayerPrefs.SetInt("Path5", 1);
			}
		}

		if (Application.loadedLevel == 8)
		{
			if (PathNo5 < 8)
			{
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo5 >= 7)
			{
				// From the last scene, play returns to build index 0 instead of advancing.
				Application.LoadLevel(0);
			
			}
		}
	}

	public void btn_restart()
	{
		audio.PlayOneShot (buttonSound);

		#region Restart level

		Debug.Log("level restart");
		// level_restart also shows an interstitial before reloading.
		level_restart();

		#endregion 
		
	}

	#endregion

	#region Level define 

	/// <summary>
	/// The label number is 7 × (scene index − 4) + path. Example: scene 6 with PathNo3 of 3 gives
	/// 14 + 3, shown as LEVEL 17. A path outside 1 to 7 leaves the label's existing text.
	/// </summary>
	public void level_no()
	{
		if (Application.loadedLevel == 4)
		{
			if (PathNo == 1)
			{
				levelText.text = "LEVEL 1";
			}
			else if (PathNo == 2)
			{
				levelText.text = "LEVEL 2";
			}
			else if (PathNo == 3)
			{
				levelText.text = "LEVEL 3";
			}
			else if (PathNo == 4)
			{
				levelText.text = "LEVEL 4";
			}
			else if (PathNo == 5)
			{
				levelText.text = "LEVEL 5";
			}
			else if (PathNo == 6)
			{
				levelText.text = "LEVEL 6";
			}
			else if (PathNo == 7)
			{
				levelText.text = "LEVEL 7";
			}
		}

		if (Application.loadedLevel == 5)
		{
			if (PathNo2 == 1)
			{
				levelText.text = "LEVEL 8";
			}
			else if (PathNo2 == 2)
			{
				levelText.text = "LEVEL 9";
			}
			else if (PathNo2 == 3)
			{
				levelText.text = "LEVEL 10";
			}
			else if (PathNo2 == 4)
			{
				levelText.text = "LEVEL 11";
			}
			else if (PathNo2 == 5)
			{
				levelText.text = "LEVEL 12";
			}
			else if (PathNo2 == 6)
			{
				levelText.text = "LEVEL 13";
			}
			else if (PathNo2 == 7)
			{
				levelText.text = "LEVEL 14";
			}
		}

		if (Application.loadedLevel == 6)
		{
			if (PathNo3 == 1)
			{
				levelText.text = "LEVEL 15";
			}
			else if (PathNo3 == 2)
			{
				levelText.text = "LEVEL 16";
			}
			else if (PathNo3 == 3)
			{
				levelText.text = "LEVEL 17";
			}
			else if (PathNo3 == 4)
			{
				levelText.text = "LEVEL 18";
			}
			else if (PathNo3 == 5)
			{
				levelText.text = "LEVEL 19";
			}
			else if (PathNo3 == 6)
			{
				levelText.text = "LEVEL 20";
			}
			else if (PathNo3 == 7)
			{
				levelText.text = "LEVEL 21";
			}
		}

		if (Application.loadedLevel == 7)
		{
			if (PathNo4 == 1)
			{
				levelText.text = "LEVEL 22";
			}
			else if (PathNo4 == 2)
			{
				levelText.text = "LEVEL 23";
			}
			else if (PathNo4 == 3)
			{
				levelText.text = "LEVEL 24";
			}
			else if (PathNo4 == 4)
			{
				levelText.text = "LEVEL 25";
			}
			else if (PathNo4 == 5)
			{
				levelText.text = "LEVEL 26";
			}
			else if (PathNo4 == 6)
			{
				levelText.text = "LEVEL 27";
			}
			else if (PathNo4 == 7)
			{
				levelText.text = "LEVEL 28";
			}
		}

		if (Application.loadedLevel == 8)
		{
			if (PathNo5 == 1)
			{
				levelText.text = "LEVEL 29";
			}
			else if (PathNo5 == 2)
			{
				levelText.text = "LEVEL 30";
			}
			else if (PathNo5 == 3)
			{
				levelText.text = "LEVEL 31";
			}
			else if (PathNo5 == 4)
			{
				levelText.text = "LEVEL 32";
			}
			else if (PathNo5 == 5)
			{
				levelText.text = "LEVEL 33";
			}
			else if (PathNo5 == 6)
			{
				levelText.text = "LEVEL 34";
			}
			else if (PathNo5 == 7)
			{
				levelText.text = "LEVEL 35";
			}
		}
	}

	#endregion 

	#region Level Restart

	/// <summary>
	/// Writes the current path number back to its key and reloads the scene, so a restart after a
	/// finish undoes the increment Update wrote. A path outside 1 to 7 reloads nothing, but the
	/// interstitial still shows.
	/// </summary>
	public void level_restart()
	{
		MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
		if (Application.loadedLevel == 4)
		{
			if (PathNo == 1)
			{
				PlayerPrefs.SetInt("Path", 1);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo == 2)
			{
				PlayerPrefs.SetInt("Path", 2);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo == 3)
			{
				PlayerPrefs.SetInt("Path", 3);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo == 4)
			{
				PlayerPrefs.SetInt("Path", 4);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo == 5)
			{
				PlayerPrefs.SetInt("Path", 5);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo == 6)
			{
				PlayerPrefs.SetInt("Path", 6);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo == 7)
			{
				PlayerPrefs.SetInt("Path", 7);
				Application.LoadLevel(Application.loadedLevel);
			}
		}

		if (Application.loadedLevel == 5)
		{
			if (PathNo2 == 1)
			{
				PlayerPrefs.SetInt("Path2", 1);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo2 == 2)
			{
				PlayerPrefs.SetInt("Path2", 2);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo2 == 3)
			{
				PlayerPrefs.SetInt("Path2", 3);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo2 == 4)
			{
				PlayerPrefs.SetInt("Path2", 4);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo2 == 5)
			{
				PlayerPrefs.SetInt("Path2", 5);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo2 == 6)
			{
				PlayerPrefs.SetInt("Path2", 6);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo2 == 7)
			{
				PlayerPrefs.SetInt("Path2", 7);
				Application.LoadLevel(Application.loadedLevel);
			}
		}

		if (Application.loadedLevel == 6)
		{
			if (PathNo3 == 1)
			{
				PlayerPrefs.SetInt("Path3", 1);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo3 == 2)
			{
				PlayerPrefs.SetInt("Path3", 2);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo3 == 3)
			{
				PlayerPrefs.SetInt("Path3", 3);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo3 == 4)
			{
				PlayerPrefs.SetInt("Path3", 4);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo3 == 5)
			{
				PlayerPrefs.SetInt("Path3", 5);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo3 == 6)
			{
				PlayerPrefs.SetInt("Path3", 6);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo3 == 7)
			{
				PlayerPrefs.SetInt("Path3", 7);
				Application.LoadLevel(Application.loadedLevel);
			}
		}

		if (Application.loadedLevel == 7)
		{
			if (PathNo4 == 1)
			{
				PlayerPrefs.SetInt("Path4", 1);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo4 == 2)
			{
				PlayerPrefs.SetInt("Path4", 2);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo4 == 3)
			{
				PlayerPrefs.SetInt("Path4", 3);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo4 == 4)
			{
				PlayerPrefs.SetInt("Path4", 4);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo4 == 5)
			{
				PlayerPrefs.SetInt("Path4", 5);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo4 == 6)
			{
				PlayerPrefs.SetInt("Path4", 6);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo4 == 7)
			{
				PlayerPrefs.SetInt("Path4", 7);
				Application.LoadLevel(Application.loadedLevel);
			}
		}

		if (Application.loadedLevel == 8)
		{
			if (PathNo5 == 1)
			{
				PlayerPrefs.SetInt("Path5", 1);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo5 == 2)
			{
				PlayerPrefs.SetInt("Path5", 2);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo5 == 3)
			{
				PlayerPrefs.SetInt("Path5", 3);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo5 == 4)
			{
				PlayerPrefs.SetInt("Path5", 4);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo5 == 5)
			{
				PlayerPrefs.SetInt("Path5", 5);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo5 == 6)
			{
				PlayerPrefs.SetInt("Path5", 6);
				Application.LoadLevel(Application.loadedLevel);
			}
			if (PathNo5 == 7)
			{
				PlayerPrefs.SetInt("Path5", 7);
				Application.LoadLevel(Application.loadedLevel);
			}
		}
	}

	#endregion 

	/// <summary>
	/// WaitForSeconds runs on scaled time, so any pause in the two seconds after btn_Play delays
	/// the hiding of the level dialogue.
	/// </summary>
	IEnumerator LevelDelay(float time)
	{
		yield return new WaitForSeconds (time);
		levelDialogue.SetActive (false);
	}
}
