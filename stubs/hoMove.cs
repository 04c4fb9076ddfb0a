// Stand-in for hoMove, the waypoint mover of a path-following plug-in: while enabled and not
// paused it moves its object along its forward direction at speed units a second.
using UnityEngine;

public class hoMove : MonoBehaviour
{
	public float speed;
	bool paused;

	void Update ()
	{
		if (!paused)
			transform.position = transform.position + transform.forward * (speed * Time.deltaTime);
	}

	public void Pause ()
	{
		paused = true;
	}

	public void Resume ()
	{
		paused = false;
	}
}
