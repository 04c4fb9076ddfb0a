/*
 * Ends the run when the vehicle touches grass by playing a fail sound and freezing the game after
 * a short delay. It also drives a hand-off sequence in which delay3 stops one ambulance and then
 * shows a button. Pressing that button through OnPress activates the doctor, the joystick and the
 * main destination.
 */
using UnityEngine;
using System.Collections;

public class Detection3 : MonoBehaviour {
	public AudioClip failSound1;
	public AudioClip crash;
	Camera cam;

	public GameObject joyStick;
	public GameObject arrow;
	public GameObject Parking_Ref;
	public GameObject destination;
	public GameObject reference2;
	public GameObject destination2;
	public GameObject MESSAGE3;
	public GameObject civilian;
	public GameObject user_btn;
	public GameObject[] Ambulances;
	public GameObject Doctor;
	public GameObject[] arrows;
	public GameObject health_bar;
	public GameObject destination_main;
	public GameObject gui;
	public float speed2;
	public bool c,d ;
	public bool one;
	public bool two;
	int id;

	int lifeCount=5;
	 
	// Use this for initialization
	void Start () {
		cam = GameObject.FindWithTag ("MainCamera").camera;
		// Selects which entry of Ambulances delay3 stops; only the values 0, 1 and 2 are handled.
		id = PlayerPrefs.GetInt ("truckNo");
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag=="Grass")
			{
		
			Debug.Log(" Hit");
			audio.PlayOneShot(failSound1);
				// The camera's audio source is switched off, leaving only the fail sound playing.
				GameObject.FindWithTag("MainCamera").GetComponent<AudioSource>().enabled=false;
				StartCoroutine("delay5");
			}
	}
	IEnumerator delay3(){

		if(id==0)
		{Ambulances[0].GetComponent<Rotation>().enabled=false;}
		else if(id==1)
		{Ambulances[1].GetComponent<Rotation>().enabled=false;}
		else if(id==2)
		{Ambulances[2].GetComponent<Rotation>().enabled=false;}
		gui.SetActive(false);
		yield return new WaitForSeconds(2.5f);
		user_btn.SetActive(true);
		
		

	}
	public void OnPress(){
		GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetLastTarget");
	
		Doctor.SetActive(true);
		joyStick.SetActive(true);
		destination_main.SetActive(true);
		user_btn.SetActive(false);
	}
	/// <summary>
	/// WaitForSeconds uses scaled time, so this wait ends before the freeze. After 2.7 seconds it
	/// sets the crash flag on the object named MainCamera, stops physics from moving the body, and
	/// halts time.
	/// </summary>
	IEnumerator delay5(){
		yield return new WaitForSeconds(2.7f);
		GameObject.Find("MainCamera").GetComponent<GameSetup>().isCrashed =true;
		rigidbody.isKinematic=true;
		Time.timeScale=0;
	}
}
