/*
 * Drives a Unity camera that trails one Transform at a set distance and height, damping only its
 * yaw and height each LateUpdate. The public methods retarget it by assigning `target` and
 * resetting `distance` and `height`. Some pick values by whether the loaded scene index is 8, and
 * some pick a Transform by the stored index `i`. `Main` fills `i` from PlayerPrefs, so it must run
 * before the view methods for them to use the saved value.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu ("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{
    public Transform target;
	public Transform target0;
	public Transform target1;
	public Transform target2;
	public Transform target3;
	public Transform target4;
	public Transform target5;
	public Transform target6;
	public Transform[] angle1;
	public Transform[] angle2;
	public Transform[] angle3;
	public Transform VIEW1,VIEW2,VIEW3,VIEW4,VIEW5,VIEW6;
	
	/// <summary>
	/// The view methods compare `i` to exactly 0, 1 or 2; any other value leaves `target`
	/// unchanged.
	/// </summary>
	public float i;
    public float distance = 10.0f;
    public float height = 5.0f;
    public float heightDamping = 2.0f;
    public float rotationDamping = 3.0f;
	
	public virtual void ChangeTarget () 
	{
		target=target2;
		
		// The two ifs test complementary conditions, so exactly one pair of distance and height
		// values is applied.
		if (Application.loadedLevel!=8)
		{
		print ("Target has changed");
		distance = 10.37f;
		height = 2.5f;
		}
		if (Application.loadedLevel==8)
		{
		distance = 15.42f;
		height = 4.9f;
		}
		
	}
	public virtual void ChangeTarget0 () 
	{

		target=target0;
		if (Application.loadedLevel!=8)
		{
		print ("Target has changed 1");
		distance = 10.37f;
		height = 2.5f;
		}
		if (Application.loadedLevel==8)
		{
		distance = 15.42f;
		height = 4.9f;
		}
	}
	public virtual void ChangeTarget1 () 
	{
		
		target=target1;
		if (Application.loadedLevel!=8)
		{
		print ("Target has changed");
		distance = 10.37f;
		height = 2.5f;
		}
	
		if (Application.loadedLevel==8)
		{
		distance = 15.42f;
		height = 4.9f;
		}
		
	}
	public virtual void SetTar () 
	{
		target=target0;
		Debug.Log ("truck parking ");
		// In the Bulldozer case only `distance` is set, so `height` keeps whatever the previous
		// call left.
		if (target0.gameObject.name == "Bulldozer")
			distance = 10.0f;
		else 
		{
			distance = 11.88f;
			height = 0.2f;
		}
		
	}
	public virtual void again_change ()
	{
		target=target4;
		print ("Target has changed");
		distance = 7.5f;
		height = 2.7f;
	}
	public virtual void again_change1 ()
	{
		target=target5;
		print ("Target has changed");
		distance = 7.5f;
		height = 2.7f;
	}
	public virtual void again_change2 ()
	{
		target=target6;
		print ("Target has changed");
		distance = 7.5f;
		height = 2.7f;
	}
	public virtual void SetTar2 () 
	{
		target=target1;
		Debug.Log ("Changed ");
		distance = 1.17f;
		height = 0.31f;
	}
	public virtual void SetLastTarget ()
	{
		target=target3;
		
		distance = 11.92f;
		height = 4.39f;
	}
	public virtual void view1 ()
	{
		// If `i` is not 0, 1 or 2, the target stays as it was, but distance and height are still
		// reset below.
		if (i == 0) target = angle1[0];
		if (i == 1) target = angle1[1];
		if (i == 2) target = angle1[2];
		
		distance = 1.17f;
		height = 0.31f;
	}
	public virtual void view2 ()
	{
		if (i == 0) target = angle2[0];
		if (i == 1) target = angle2[1];
		if (i == 2) target = angle2[2];

		distance = 1.17f;
		height = 0.31f;
	}
	public virtual void view3 ()
	{
		if (i == 0) target = angle3[0];
		if (i == 1) target = angle3[1];
		if (i == 2) target = angle3[2];
		
		distance = 1.17f;
		height = 0.31f;
	}
	public virtual void last_angle1 ()
	{
		target = VIEW1;
		distance = 1.17f;
		height = 0.31f;
	}
	public virtual void last_angle2 ()
	{
		target = VIEW2;
		distance = 1.17f;
		height = 0.31f;
	}
	public virtual void last_angle3 ()
	{
		target = VIEW3;
		distance = 1.17f;
		height = 0.31f;
	}
	
	public virtual void last_angle11 ()
	{
		target = VIEW4;
		distance = 1.17f;
		height = 0.31f;
	}
	public virtual void last_angle21 ()
	{
		target = VIEW5;
		distance = 1.17f;
		height = 0.31f;
	}
	public virtual void last_angle31 ()
	{
		target = VIEW6;
		distance = 1.17f;
		height = 0.31f;
	}
	public virtual void LateUpdate ()
	{
		
			// A null or destroyed Transform converts to false, so the camera holds its last pose.
			if (!target)
				return;
			
			// Calculate the current rotation angles
			var wantedRotationAngle = target.eulerAngles.y;
			// For example, a target at y = 1 with height 2.5 gives a wanted height of 3.5.
			var wantedHeight = target.position.y + height;
			var currentRotationAngle =  transform.eulerAngles.y;
			// Each frame the height closes heightDamping × deltaTime of the gap. With 2 × 0.02 =
			// 0.04, going from 5 toward 3.5 gives 4.94.
			var currentHeight =  transform.position.y;
			
			// Damp the rotation around the y-axis
			currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
			
			// Damp the height
			currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
			
			// Convert the angle into a rotation
			var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
			
			// Set the position of the camera on the x-z plane to:
			// distance meters behind the target
			transform.position = target.position;
			
			// This places the camera `distance` units behind the target along the damped yaw. At
			// yaw 0 with distance 10, z ends up 10 less than the target's z. The y value is
			// overwritten next.
			transform.position -= currentRotation * Vector3.forward * distance;
			
			// Set the height of the camera
			transform.position =  new Vector3(transform.position.x,currentHeight,transform.position.z);
			
			// Always look at the target
			transform.LookAt (target);
			
	}
	public virtual void Main ()
	{
		// GetInt returns 0 when the key is absent, so the view methods then use entry 0.
		i=PlayerPrefs.GetInt("limousine");
	}

}
