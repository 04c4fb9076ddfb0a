/*
 * Parks a truck that enters this trigger. A collider tagged "truck" is snapped to parkingPoint's
 * position and rotation and frozen, then this trigger object deactivates. The UI then swaps
 * canvas[3], the arrow and refresh for controls[0]. FinishDelay, once started, flags level
 * completion on the GameSetup of the object named MainCamera.
 */
using UnityEngine;
using System.Collections;

public class TruckDetection : MonoBehaviour {

	public GameObject parkingPoint;
	public GameObject backParkingPoint;
	AudioSource audioSource;
	public AudioClip truckParkedAudio;

	public GameObject[] tractors;
    public static bool a;
    public float id;
    public GameObject refresh;
    public GameObject[] controls;
    public GameObject[] canvas;
    public GameObject arrow_harvestor;

	// Use this for initialization
	void Start () {
		if(GetComponent<AudioSource>())
		{
			audioSource = GetComponent<AudioSource>();			
		}
        id=PlayerPrefs.GetInt("limousine");

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter (Collider colInfo)
	{
		if (colInfo.gameObject.tag == "truck")
		{
			colInfo.gameObject.transform.position =  parkingPoint.transform.position;
			
			colInfo.gameObject.transform.rotation = parkingPoint.transform.rotation;
			// Being kinematic with its controller disabled, the truck stays where it was placed.
			colInfo.gameObject.GetComponent<Rigidbody>().isKinematic = true;
			colInfo.gameObject.GetComponent<CarController1>().enabled = false;
            transform.gameObject.SetActive(false);
            canvas[3].SetActive(false);
            controls[0].SetActive(true);
            arrow_harvestor.SetActive(false);
          
            refresh.SetActive(false);
           
		}
	}
    IEnumerator FinishDelay(float time)
    {
        yield return new WaitForSeconds(time);
       
        GameObject.Find("MainCamera").GetComponent<GameSetup>().isLevelFinish = true;
    }
}
