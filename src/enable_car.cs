/*
 * Runs the hand-over sequences after parking. Update reacts to the static flags parking4.c and
 * parking5.f, clearing each one and starting a timed chain of coroutines. The stored limousine
 * value picks which door pair, car and camera message are used. One chain hides the civilian,
 * opens a door and then gives control of the car. The other brings out a second, walking civilian,
 * opens a door and, on some scenes, finishes the level.
 */
using UnityEngine;
using System.Collections;

public class enable_car : MonoBehaviour {

	bool civilianWalking;
	bool handedOver;
	bool two1;
	RaycastHit hit;
	public float id;
	bool parked;
	public GameObject[] dors;
	public GameObject[] dors2;
	Camera cam;
	public GameObject civilian;
	public GameObject civilian2;
	public GameObject[] cars;
	public GameObject[] controls;
	
	void Start () {

	// Only 0, 1 or 2 select doors and cars below, and any other value leaves them untouched.
	id = PlayerPrefs.GetInt("limousine");

	}
	
	// Update is called once per frame
	void Update () {

		// Clearing the flag at once keeps one parking event from starting the coroutine again on
		// every frame.
		if (parking4.c == true) {


			StartCoroutine("delay");
			parking4.c = false;
				}

		if (parking5.f == true) {
			
			
			StartCoroutine("delay1");
			parking5.f = false;
		}

	}

	IEnumerator delay3(){
		yield return new WaitForSeconds(2f);

		
		if (id == 0)
		{
			dors2[0].SetActive(false);
			dors2[1].SetActive(true);
			dors2[1].GetComponent<TweenRotation>().enabled = true;	
		}
		
		if (id == 1)
		{
			dors2[2].SetActive(false);
			dors2[3].SetActive(true);
			dors2[3].GetComponent<TweenRotation>().enabled = true;
		}
		if (id == 2)
		{
			dors2[4].SetActive(false);
			dors2[5].SetActive(true);
			dors2[5].GetComponent<TweenRotation>().enabled = true;
		}

		// Only scenes 8, 9 and 11 finish here, and success2 sets isLevelFinish 3.8 s later.
		if (Application.loadedLevel == 8 || Application.loadedLevel == 9 || Application.loadedLevel == 11) {

			StartCoroutine("success2");
				
				
				}

		}

	IEnumerator success2 (){
		yield  return new WaitForSeconds (3.8f);
		GameObject.Find ("MainCamera").GetComponent<GameSetup>().isLevelFinish = true;
	}


	
	IEnumerator delay1(){
		
		
		yield return new WaitForSeconds(3.2f);
		civilian2.SetActive(true);

		// civilianWalking keeps the walk animation and hoMove from being restarted.
		if (civilianWalking == false) {

			civilian2.GetComponent<Animation>().enabled = true;
			civilian2.animation.CrossFade ("Move");
			civilian2.GetComponent<hoMove>().enabled = true;
			civilianWalking=true;
		}

		StartCoroutine("delay3");
		parking5.f = false;
		
	}



	IEnumerator delay(){
		
		
		yield return new WaitForSeconds(4f);
		civilian.SetActive(false);
		
		
		
		// Door pairs sit at indices 2*id and 2*id+1. For id 1, dors[2] is hidden and dors[3] is
		// shown with its TweenRotation enabled.
		if (id == 0)
		{
			dors[0].SetActive(false);
			dors[1].SetActive(true);
			dors[1].GetComponent<TweenRotation>().enabled = true;
		StartCoroutine  ("wait");
		}
		
		if (id == 1)
		{
			dors[2].SetActive(false);
			dors[3].SetActive(true);
			dors[3].GetComponent<TweenRotation>().enabled = true;
			StartCoroutine  ("wait");
		}
		if (id == 2)
		{
			dors[4].SetActive(false);
			dors[5].SetActive(true);
			dors[5].GetComponent<TweenRotation>().enabled = true;
			StartCoroutine  ("wait");

		}
		parking4.c = false;
		
	}

	IEnumerator wait(){

		// handedOver lets the hand-over run once: after 4 s the camera gets that car's target
		// message, the car leaves kinematic mode and every control is shown.
		if (handedOver == false) {

			// The flag is set before the wait, so a second wait started during those 4 s returns
			// at once.
			handedOver = true;
			yield return new WaitForSeconds (4f);
			if (id == 0) {
				GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("ChangeTarget");

				cars [0].GetComponent<Rigidbody> ().isKinematic = false;
			}

			if (id == 1) {
				GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("ChangeTarget0");

				cars [1].GetComponent<Rigidbody> ().isKinematic = false;
			}

			if (id == 2) {
				GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("ChangeTarget1");

				cars [2].GetComponent<Rigidbody> ().isKinematic = false;
			}
			int i = 0;
			while (i <= controls.Length - 1) {
				controls [i].SetActive (true);
				i++;

			}

			// controls must hold at least one entry, and controls[0] needs a BoxCollider.
			controls [0].GetComponent<BoxCollider> ().enabled = true;
		}

	}

}
