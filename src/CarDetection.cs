/*
 * Acts as a parking trigger: when an object tagged "car" enters, it plays the popup animation,
 * adds 50 to the saved "Cash" value, and snaps the car onto a parking point. It then freezes the
 * car, hides this zone's mesh, and increments CarGamePlay's shared carReachCount so the next car
 * becomes active.
 */
using UnityEngine;

public class CarDetection : MonoBehaviour
{
	
		public CarGamePlay carPlayScript;
		public GameObject[] parkingPoints;
		int reachCount;
		private AudioSource audioSource;
		public AudioClip carParkedAudio;
		public GameObject popUp;

		// Use this for initialization
		void Start ()
		{
				if (gameObject.audio) {
						audioSource = gameObject.audio;
				}
		}
	
		// Update is called once per frame
		void Update ()
		{
		
		}

		void OnTriggerEnter (Collider colInfo)
		{
			if (colInfo.gameObject.tag == "car") {
				Debug.Log ("Parked");
				popUp.animation.Play ("popUP");
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
						// carReachCount is read here, before the increment below, so the first
						// parked car (count 0) goes to parkingPoints[0].
						colInfo.gameObject.transform.position = parkingPoints [carPlayScript.carReachCount].transform.position;
						colInfo.gameObject.transform.rotation = parkingPoints [carPlayScript.carReachCount].transform.rotation;
						colInfo.gameObject.GetComponent<Rigidbody> ().isKinematic = true;
						colInfo.gameObject.GetComponent<CarController1> ().enabled = false;
						colInfo.gameObject.GetComponent<Rotation> ().enabled = false;
						gameObject.GetComponent<MeshRenderer> ().enabled = false;
						carPlayScript.carReachCount++;
				}

		}
}
