// Stand-in for TweenRotation of the UI tween library: once enabled, it turns its object's
// eulerAngles from `from` to `to` over `duration` seconds, then stops.
using UnityEngine;

public class TweenRotation : MonoBehaviour
{
	public Vector3 from;
	public Vector3 to;
	public float duration = 1f;
	float passed;

	void Update ()
	{
		passed += Time.deltaTime;
		transform.eulerAngles = Vector3.Lerp (from, to, passed / duration);
	}
}
