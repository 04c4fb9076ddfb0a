using UnityEngine;

/// <summary>
/// The vehicle's driving part: turns the vehicle about y by steer degrees a second. The wheel sets
/// steer as its angle over divider, so the full lock of 270 gives 30. ApplyBreaks holds the vehicle
/// until Default sets it back to its start.
/// </summary>
public class CarController1 : MonoBehaviour {

	public float steer;
	public float divider = 9;
	bool breaks;

	// Update is called once per frame
	void Update () {
		if (!breaks) {
			transform.Rotate (0, steer * Time.deltaTime, 0);
		}
	}

	void ApplyBreaks () {
		breaks = true;
	}

	public void Default () {
		steer = 0;
		breaks = false;
	}
}
