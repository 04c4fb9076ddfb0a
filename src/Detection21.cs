/*
 * Starts scripted traffic as the player's object drives through named trigger zones, and stalls
 * the cars it bumps into. Each trigger named start1 to start7 switches on movement for one
 * assigned car once and is then hidden so it cannot fire again. Two of these triggers only work in
 * certain scene indices. A collision with an object tagged "car" pauses that car's hoMove and
 * starts a coroutine that resumes it about five seconds later with a scene-dependent speed change.
 */
using UnityEngine;
using System.Collections;

public class Detection21 : MonoBehaviour {

	public GameObject cars1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;
	public GameObject car6;
	public GameObject car9;
	public GameObject car10;
	public GameObject car13;
	RaycastHit hit;
	public GameObject controls;
	bool parked = false;
	bool started2 = false;
	Camera cam;
	bool started3 = false;
	bool started4 = false;
	bool started5 = false;
	bool started6 = false;
	bool started1=false;
	bool started7=false;
	public GameObject[] ayazLife;
	public GameObject front_body, back_body;
	public GameObject speed;
	AudioClip crash;
	public int i, lifeCount;
	bool isCollided=false;
	// Use this for initialization
	void Start () {
		cam = GameObject.FindWithTag ("MainCamera").camera;
		crash = Resources.Load <AudioClip> ("CRASH");
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnCollisionEnter(Collision col)
	{
		if(col.collider.tag=="car")
		{
			// The car paused here is the first object found by the collider's name, while the one
			// resumed later is the collided object passed to the coroutine.
			GameObject.Find(col.collider.name).GetComponent<hoMove>().Pause();
			StartCoroutine("resume",col.gameObject);
		}
		
	}
	/// <summary>
	/// Runs once per collision, so repeated bumps stack: in scene 7 a car at speed 10 that is hit
	/// twice leaves at 26. Scene 4 instead sets a fixed 2.6, and scene indices outside 4 to 12
	/// leave the speed unchanged.
	/// </summary>
	IEnumerator resume(GameObject cars)
	{
		yield return new WaitForSeconds(5.2f);
		cars.GetComponent<hoMove>().Resume();
		if(Application.loadedLevel==4)
		{
			cars.GetComponent<hoMove>().speed=2.6f;
				}
		if(Application.loadedLevel==5||Application.loadedLevel==6)
		{
			cars.GetComponent<hoMove>().speed+=5.5f;
				}
		if(Application.loadedLevel==7)
		{
			cars.GetComponent<hoMove>().speed+=8f;
				}
		if(Application.loadedLevel==8||Application.loadedLevel==9)
		{
			cars.GetComponent<hoMove>().speed+=12f;
				}
		if(Application.loadedLevel==10||Application.loadedLevel==11||Application.loadedLevel==12)
		{
			cars.GetComponent<hoMove>().speed+=16f;
				}
	}
	void OnCollisionExit(Collision col)
	{
		
				// Ending contact with anything not tagged "ground" clears the flag, but leaving
				// the ground keeps it.
				if(col.collider.tag!="ground")
						isCollided = false;
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.collider.name == "start1" && started1 != true)
		{cars1.GetComponent<hoMove>().enabled =true;
			col.gameObject.SetActive(false);
						started1=true;
				}
		if(col.collider.name == "start2"&& started2 !=true)
		{car2.GetComponent<hoMove>().enabled =true;
			col.gameObject.SetActive(false);
						started2=true;
				}
		if(col.collider.name == "start3"  && started3 != true)
		{car3.GetComponent<hoMove>().enabled =true;
			col.gameObject.SetActive(false);
						started3=true;
				}
		if(col.collider.name =="start4" && started4 != true)
		{car4.GetComponent<hoMove>().enabled =true;
			col.gameObject.SetActive(false);started4 = true;}
		
		// The start5 zone releases car9, not car5.
		if(col.collider.name =="start5" && started5 != true)
		{ col.gameObject.SetActive(false);
			car9.GetComponent<hoMove>().enabled =true;
			started5 = true;}
		// Without braces, this scene check governs only the start6 test below. As a result start6
		// fires only in scenes 4 to 7, and start7 only in scenes 6 and 7.
		if(Application.loadedLevel==4||Application.loadedLevel==5||Application.loadedLevel==6||Application.loadedLevel==7)
		if(col.collider.name =="start6" && started6 != true)
		{col.gameObject.SetActive(false);
			car6.GetComponent<hoMove>().enabled =true;started6=true;
			
		}
		if(Application.loadedLevel==6||Application.loadedLevel==7){
		if(col.collider.name =="start7"&&started7!=true)
		{
			// Unlike the other zones, start7 moves car13 by enabling its TweenPosition rather than
			// a hoMove.
			col.gameObject.SetActive(false);car13.GetComponent<TweenPosition>().enabled =true;started7=true;
			
		}
		}
		
		
	}
}
