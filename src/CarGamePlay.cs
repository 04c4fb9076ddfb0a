/*
 * Runs the cars one at a time, with CarDetection advancing the shared carReachCount. Each frame
 * that index decides which car can be driven and which destination and arrow are shown. Start
 * saves every car's starting pose so CarReset can put the current car back.
 */
using UnityEngine;

public class CarGamePlay : MonoBehaviour
{
	
		public GameObject[] car;
		public GameObject[] destination;
		public GameObject[] arrow;
		public int carReachCount;
		public GameObject carResetPoint;
		private Vector3[] carResetPositions;
		private Vector3[] carResetRotation;

		// Use this for initialization
		void Start ()
		{
				carResetPositions = new Vector3[car.Length];
				carResetRotation = new Vector3[car.Length];

				for (int i=0; i<car.Length; i++) {
						carResetPositions [i] = car [i].transform.position;
						carResetRotation [i] = car [i].transform.eulerAngles;
					
				}
			
				carReachCount = 0;


		}
	
		// Update is called once per frame
		void Update ()
		{


				for (int i=0; i<car.Length; i++) {
						// Only the car at carReachCount gets its controls and free constraints,
						// and only while GameSetup.pauseActive is false; every other car is kept
						// disabled.
						if (i == carReachCount && !GameSetup.pauseActive) {
								car [i].GetComponent<CarController1> ().enabled = true;
								car [i].GetComponent<Rotation> ().enabled = true;	
								car [i].GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
						} else {
								car [i].GetComponent<CarController1> ().enabled = false;
								car [i].GetComponent<Rotation> ().enabled = false;	
						}
				}


				// Destinations are switched on here but never off, so earlier ones stay active.
				// The arrow array must be at least as long as destination.
				for (int i=0; i<destination.Length; i++) {
						if (i == carReachCount) {
								destination [i].SetActive (true);
								arrow[i].SetActive(true);
						} else {
								arrow[i].SetActive(false);
						}
				}
			
		}

		public void CarReset ()
		{
				// Uses the pose saved in Start; at count 1 this restores car[1].
				car[carReachCount].transform.position = carResetPositions[carReachCount];
				car[carReachCount].transform.eulerAngles = carResetRotation[carReachCount];
		}
}
