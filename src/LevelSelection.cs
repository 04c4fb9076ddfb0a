/*
 * Sets up the level-selection menu and loads one of five named selection scenes when its buttons
 * are pressed.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour {
	
	public bool  check;
	public GameObject backBtn;
	public GameObject loading;	
	RaycastHit hit;
	public GameObject[]levels;
	private AudioSource audioSource;
	[Range(0,10)]
	public int levelOpen; 
	public AudioClip buttonSound;
	// Use this for initialization
	void Awake(){
		Debug.Log(PlayerPrefs.GetInt("LevelOpen"));
		// An absent key also reads as 0, so a first run opens level 1. Stored values of 6 or more
		// are cut back to 5.
		if (PlayerPrefs.GetInt ("LevelOpen") == 0) {
			PlayerPrefs.SetInt ("LevelOpen", 1);
		}
        if(PlayerPrefs.GetInt("LevelOpen")>=6)
            PlayerPrefs.SetInt("LevelOpen", 5);

		levelOpen = PlayerPrefs.GetInt ("LevelOpen");

	}
	void Start () {
		if (audio) {
			audioSource=audio;	
		}
		// Overrides any clip assigned in the inspector.
		buttonSound=Resources.Load<AudioClip>("button");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnBtn1(){
		
		Application.LoadLevel ("LevelSelection1");
		
	}
	
	public void OnBtn2(){
		
		Application.LoadLevel ("LevelSelection2");
		
	}
	
	public void OnBtn3(){
		
		Application.LoadLevel ("LevelSelection3");
		
	}
	
	public void OnBtn4(){
		
		Application.LoadLevel ("LevelSelection4");
		
	}
	
	public void OnBtn5(){
		
		Application.LoadLevel ("LevelSelection5");
		
	}

}
