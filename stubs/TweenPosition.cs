// Stand-in for TweenPosition of the UI tween library: once enabled, it moves its object's
// localPosition from `from` to `to` over `duration` seconds, then stops.
using UnityEngine;

public class TweenPosition : MonoBehaviour
{
	public Vector3 from;
	public Vector3 to;
	public float duration = 1f;
	float passed;

	void Update ()
	{
		passed += Time.deltaTime;
		transform.localPosition = Vector3.Lerp (from, to, passed / duration);
	}
}
