/*
 * Every frame, turns this object so its forward axis points at arrowTarget's position.
 */
using UnityEngine;

public class TargetPod : MonoBehaviour
{
	public GameObject arrowTarget;
	
	void Start () 
	{
	}
	
	
	void Update () 
	{
		transform.LookAt(arrowTarget.transform);
	}
}
