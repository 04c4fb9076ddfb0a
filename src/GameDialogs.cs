/*
 * Shows the success, failure, time-up, game-over and pause panels, plays their sounds, and handles
 * the buttons on them. Each end dialog sets TimeController.isGamePaused and shows its panel over a
 * shared backdrop. It also hides the gear, brake and race pads and the pause button. Success
 * additionally records level progress and cash in PlayerPrefs, and the buttons load scenes by
 * build index.
 */
using UnityEngine;

public class GameDialogs : MonoBehaviour {

    public GameObject success;
    public GameObject failed;
    public GameObject timesup;
    public GameObject gameover;
    public GameObject paused;

    public GameObject allBG;

    public GameObject gearpad;
    public GameObject breakpad;
    public GameObject racepad;

    public TextMesh timesuccess;
    public TextMesh timefail;

    public GameObject btn_Paused;

    AudioClip levelcomplete;
    AudioClip levelfail;

    // Use this for initialization
    void Start () {

        // Time.timeScale persists across scene loads, so a level entered after a freeze starts
        // running again here.
        Time.timeScale = 1;
        // Replaces any inspector value with the object found at this hierarchy path.
        btn_Paused = GameObject.Find("excavatorcontrollers/pause");

        levelcomplete = Resources.Load<AudioClip>("complete");
        levelfail = Resources.Load<AudioClip>("fail");
	
	}


    // Update is called once per frame
    void Update () {
	
	}
    public void ShowAdd() {

        btn_Paused.SetActive(false);

    }
    public void Dia_Success() {
        TimeController.isGamePaused = true;

        audio.PlayOneShot(levelcomplete);
        success.SetActive(true);
        allBG.SetActive(true);

        DisableVehControls(false);
        ShowAdd();

        // Stores the scene index minus one, e.g. scene 4 stores 3, unless a later level is
        // already open.
        if (PlayerPrefs.GetInt("LevelOpen") < Application.loadedLevel-1)
        {
            PlayerPrefs.SetInt("LevelOpen", Application.loadedLevel-1);
        }
        

        int cash = PlayerPrefs.GetInt("Cash");
        // The reward is a floor, not an addition: finishing scene 5 raises Cash to 3000 if it is
        // lower and otherwise leaves it unchanged.
        int earnCash = (Application.loadedLevel - 2) * 1000;
        if (cash < earnCash)
        {
            PlayerPrefs.SetInt("Cash", earnCash);
        }

    }

    public void Dia_Failed()
    {
        TimeController.isGamePaused = true;

        audio.PlayOneShot(levelfail);

        failed.SetActive(true);
        allBG.SetActive(true);
        
        DisableVehControls(false);
        ShowAdd();
    }
    /// <summary>
    /// Only toggles the panel and the pads; the pause flag and the time scale are restored by
    /// Btn_Resume.
    /// </summary>
    public void Dia_Paused(bool show)
    {
        paused.SetActive(show);
        allBG.SetActive(show);

        DisableVehControls(!show);
    }
    public void Dia_GameOver()
    {
        TimeController.isGamePaused = true;

        gameover.SetActive(true);
        allBG.SetActive(true);
        
        DisableVehControls(false);
        ShowAdd();
    }
    public void Dia_TimesUp()
    {
        audio.PlayOneShot(levelfail);
        TimeController.isGamePaused = true;

        timesup.SetActive(true);
        allBG.SetActive(true);

        DisableVehControls(false);
        ShowAdd();

    }

    /// <summary>
    /// The argument is the wanted active state, so passing false hides all three pads.
    /// </summary>
    public void DisableVehControls(bool active)
    {
        gearpad.SetActive(active);
        breakpad.SetActive(active);
        racepad.SetActive(active);
    }




    public void Btn_Main()
        {
        Debug.Log("Main Clicked");
            Application.LoadLevel(0);
        }
    public void Btn_Restart()
    {
     
            // Reloading the same index restarts the level, and Start then resets the time scale to
            // 1.
            Application.LoadLevel(Application.loadedLevel );
    }
    public void Btn_Next()
    {
            Application.LoadLevel(Application.loadedLevel + 1);
    }


    public void Btn_Resume()
    {
        Dia_Paused(false);
        TimeController.isGamePaused = false;
        Time.timeScale = 1;
    }
}
