using UnityEngine;

/// <summary>
/// The limousine's second stop: the vehicle tagged "truck" entering sets f, which enable_car reads
/// and clears.
/// </summary>
public class parking5 : MonoBehaviour {

	public static bool f;

	void OnTriggerEnter (Collider colInfo) {
		if (colInfo.gameObject.tag == "truck") {
			f = true;
		}
	}
}
