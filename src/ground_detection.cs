/*
 * Reacts to trigger contact: colliders tagged "ground" become visible and, on levels 5 and 7 only,
 * particles switch on while contact lasts; "Finish" colliders get the assigned material.
 */
using UnityEngine;

public class ground_detection : MonoBehaviour {
	public GameObject particles;
	public Material material;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnTriggerStay(Collider col)
	{ 

				if (col.collider.tag == "ground") {
						col.collider.gameObject.GetComponent<MeshRenderer> ().enabled = true;			
						if (Application.loadedLevel == 5 || Application.loadedLevel == 7) {
								particles.SetActive (true);
						}
				}

				if (col.collider.tag == "Finish") {
						col.collider.gameObject.renderer.material = material;
				}

	}

	/// <summary>
	/// Turns particles off on leaving any collider, not just ground.
	/// </summary>
	public void OnTriggerExit(Collider col)
	{ 
			
					if (Application.loadedLevel == 5 || Application.loadedLevel == 7) {
							particles.SetActive (false);
					}	

	}
}
