using UnityEngine;
using System.Collections;

public class UISplashScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine(NextScene(2f));
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator NextScene(float waitTime)
	{
		Debug.Log ("I am in this method");
		// Holds the splash for two seconds, as set in Start, before main loads.
		yield return new WaitForSeconds(waitTime);

		Application.LoadLevel("main");
	}
}
