using UnityEngine;

/// <summary>
/// The limousine's first stop: the vehicle tagged "truck" entering sets c, which enable_car reads
/// and clears.
/// </summary>
public class parking4 : MonoBehaviour {

	public static bool c;

	void OnTriggerEnter (Collider colInfo) {
		if (colInfo.gameObject.tag == "truck") {
			c = true;
		}
	}
}
