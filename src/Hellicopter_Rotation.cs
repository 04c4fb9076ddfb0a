using UnityEngine;

public class Hellicopter_Rotation : MonoBehaviour {
	public float rotate;
	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {
		// Turns by `rotate` degrees per frame, so the speed follows the frame rate: 2 at 60 fps
		// gives 120 degrees per second.
		transform.Rotate (0.0f, rotate, 0.0f);
	}
}
