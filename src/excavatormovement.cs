/*
 * Runs the excavator's digging cycle from a clickable joystick sprite. A click plays an animation,
 * counts a pick and starts a swing that Update plays out by rotating the body. After the
 * animation's length, SwitchVehicle re-arms the joystick. It then either asks for another fill or,
 * once the level's pick count is reached, hands control to the dumper through the main camera.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class excavatormovement : MonoBehaviour {
	public GameObject dumperArrow;
	bool status = false;
	/// <summary>
	/// Pick count per level, indexed by Application.loadedLevel, so the level index must stay below
	/// 18.
	/// </summary>
	int[] pictimeCal=new int[]{0,0,0,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1};
	bool isjoystickup;
	float yamount = 0;
	RaycastHit hit;
	RaycastHit hit2;
	public Camera hcamera;
	Ray ray;
	public GameObject excavatorinsand;
	public GameObject sandindumper;
	public GameObject excavatorbody;
	public GameObject joystick;
	public GameObject sandpar;
	public Sprite joyForward;
	public Sprite joyReverse;
	public GameObject fillAgainTextMesh;
	Vector3 fillAgainTextMeshPos;
	public int howManyTimesPick;
	int Counter;
	bool dumped=false;
	bool isJoyStickPressed=false;
	// Use this for initialization
	void Start () {
		if (sandpar) {
			sandpar.SetActive (false);
		}
		howManyTimesPick=pictimeCal[Application.loadedLevel];
		fillAgainTextMeshPos=fillAgainTextMesh.transform.localPosition;
		yamount = 0;
		isjoystickup = true;
		dumped = false;
	}


	// Update is called once per frame
	void Update () {
		// yamount rises 0.005 per frame and doubles as the rotation step, so from 0 the swing ends
		// after about 139 frames.
		if (status && yamount <= 0.7f) {
			excavatorinsand.SetActive (true);
			yamount+= 0.005f;
				if(yamount>0.69)
					{
					// Sand grows once per swing, and only from the second pick on.
					if(Counter>1 && dumped==false)
						{
							sandindumper.transform.localScale=new Vector3 (sandindumper.transform.localScale.x,sandindumper.transform.localScale.y+0.5f,sandindumper.transform.localScale.z);
							dumped=true;
						}
						Debug.Log(yamount);
						status=false;
						excavatorinsand.SetActive(false);
						sandindumper.SetActive(true);
						
					}
			excavatorbody.transform.Rotate(0, yamount, 0);
		}
		
		if (status == false && yamount >= 0) {
			yamount-=0.005f;
			excavatorbody.transform.Rotate(0, -yamount, 0);
		}

		ray = hcamera.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray, out hit) && Input.GetMouseButtonDown (0) && hit.collider.gameObject==joystick && isJoyStickPressed==false) {
			fillAgainTextMesh.transform.localPosition=fillAgainTextMeshPos;
			fillAgainTextMesh.SetActive(false);
			Debug.Log ("new "+hit.collider.gameObject.name);
			status = !status;
			hit.collider.gameObject.GetComponent<SpriteRenderer>().sprite=joyReverse;
			isjoystickup = !isjoystickup;
			isJoyStickPressed=true;
			animation.Play("Take 001");
			Counter++;
			StartCoroutine("SwitchVehicle",animation["Take 001"].length);
				}
	}

	IEnumerator SwitchVehicle(float t)
	{
		yield return new WaitForSeconds (t);
		isJoyStickPressed=false;
		joystick.GetComponent<SpriteRenderer>().sprite=joyForward;
			// Needs an exact match; otherwise the prompt returns and dumped resets so the next
			// swing adds sand.
			if (Counter == howManyTimesPick) {
			dumperArrow.SetActive(true);
				joystick.SetActive (false);
				GameObject.FindWithTag("MainCamera").SendMessageUpwards("ChangeTarget");
				GameObject.FindWithTag("MainCamera").GetComponent<VehicleController>().ChangeCar();
				Debug.Log ("Car Change");
				dumped=true;
						} else {
			fillAgainTextMesh.SetActive(true);
			dumped=false;
				}
		
	}
}
