/*
 * Sets up the vehicle scene. The dumper starts kinematic and every excavator except the saved
 * choice is deactivated. ChangeCar later hands the dumper to physics and enables its driving and
 * rotation components.
 */
using UnityEngine;

public class VehicleController : MonoBehaviour
{

	public GameObject excavator1;
	public GameObject excavator2;
	public GameObject dumper;

	public GameObject[] exc;
	
		
	void Start ()
	{
		dumper.rigidbody.isKinematic = true;

		ActiveExc ();

		GetComponent<AudioListener> ().enabled = true;


	}

	public void ActiveExc ()
	{
		for (int i = 0; i < exc.Length; i++) {
			// With no saved choice, GetInt returns 0, so only exc[0] stays active.
			if (i != PlayerPrefs.GetInt("choice")) {
				exc [i].SetActive (false);
			}
		}

	}

	void Update ()
	{

	}

	public void ChangeCar ()
	{
		dumper.rigidbody.isKinematic = false;
		dumper.GetComponent<CarController1>().enabled=true;
		dumper.GetComponent<CarController1>().Default();

		dumper.GetComponent<Rotation>().enabled=true;


	}

	public void ApplyBreaks (bool a)
	{
		excavator1.SendMessage ("ApplyBreaks");
		dumper.SendMessage ("ApplyBreaks");

	}



}
