using UnityEngine;

public class UnrealisticCollision : MonoBehaviour {

	public GameObject _unrealFire;

	// Use this for initialization
	void Start () {
			
	}


	void OnTriggerEnter (Collider collision)
	{
		
	}

}
