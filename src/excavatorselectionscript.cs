/*
 * Runs a vehicle selection screen with four choices held in exnumber (1 to 4). Update redraws the
 * texture, price and buy button for the current choice every frame and stores it as the static
 * truckColor and the "choice" pref. It then handles clicks by collider name. Choices 2 to 4 are
 * locked until bought: buying deducts from the "Cash" pref and sets that vehicle's status pref to
 * 1, and select only moves to the next level for a free or owned choice.
 */
using UnityEngine;

public class excavatorselectionscript : MonoBehaviour {
	Ray ray;
	RaycastHit hit;
	int exnumber;
	public TextMesh price;
	public TextMesh cash;
	public Material carMaterial;
	public GameObject leftSelectButton;
	public GameObject rightSelectButton;
	public GameObject buy;
	public GameObject cashdialog;
	public GameObject Okbutton;
	public GameObject yelowbusbar;
	public GameObject whitebusbar;
	public static int truckColor;
	public Texture texture1;
	public Texture texture2;
	public Texture texture3;
	public Texture texture4;

	public Transform truck;
	/// <summary>
	/// Indexed directly at 2 when the cash dialog opens or closes, so it needs at least three
	/// entries; the loops there skip the last entry.
	/// </summary>
	public GameObject[] buttons;

	AudioSource audioSource;
	public AudioClip buttonSound;

	// Use this for initialization
	void Start () {
		exnumber=1;
		Debug.Log(PlayerPrefs.GetInt("Cash"));
		cash.text="$ "+PlayerPrefs.GetInt("Cash");
		if (audio) {
			audioSource=audio;
		}
		// Replaces any clip set in the Inspector with the "button" resource.
		buttonSound=Resources.Load<AudioClip>("button");

	}
	
	// Update is called once per frame
	void Update () {
		truckColor=exnumber;
		// Escape and the back button both return to the previous level index.
		if (Input.GetKeyDown(KeyCode.Escape)) {
						Application.LoadLevel (Application.loadedLevel - 1);
				}

		// exnumber stays within 1 to 4 only because the right button is hidden at 1 and the left
		// button at 4; the clicks themselves do no bounds check.
		if (exnumber == 1) {
			rightSelectButton.SetActive(false);
				} else {
			rightSelectButton.SetActive(true);
				}
				// Stored zero-based, so choice 1 is saved as 0.
				PlayerPrefs.SetInt ("choice", exnumber - 1);
				if (exnumber == 1) {
						buy.SetActive (false);
						// carMaterial is a shared material, so changing its texture recolours
						// every renderer using it.
						carMaterial.mainTexture = texture1;
						leftSelectButton.SetActive (true);
			
						price.text = "$ 0";
				} else if (exnumber == 2) {
						carMaterial.mainTexture = texture2;
						price.text = "$ 5000";
						Debug.Log (PlayerPrefs.GetInt ("redtruckstatus"));
						// Buy is offered only while the status pref is 0, meaning not yet owned.
						if (PlayerPrefs.GetInt ("redtruckstatus") == 0)
								buy.SetActive (true);
						else
								buy.SetActive (false);
				} else if (exnumber == 3) {

						carMaterial.mainTexture = texture3;
						price.text = "$ 8000";
						Debug.Log (PlayerPrefs.GetInt ("backtruckstatus"));
						if (PlayerPrefs.GetInt ("backtruckstatus") == 0)
							buy.SetActive (true);
						else
								buy.SetActive (false);
				} else if (exnumber == 4) {

						carMaterial.mainTexture = texture4;
						price.text = "$ 10000";
						leftSelectButton.SetActive (false);
						Debug.Log (PlayerPrefs.GetInt ("whitetruckstatus"));
						if (PlayerPrefs.GetInt ("whitetruckstatus") == 0)
							buy.SetActive (true);
						else
								buy.SetActive (false);
				}

				ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast (ray, out hit)) {
						if (Input.GetMouseButtonDown (0)) {
								Debug.Log (hit.collider.name);
								// Despite the name, "left" moves forward through the list and
								// "right" moves back.
								if (hit.collider.name == "left") { 
										audio.PlayOneShot (buttonSound);
										truck.eulerAngles = new Vector3 (0, -137.3f, 0);
										Debug.Log ("left click");
										exnumber++;

										Debug.Log ("Excavaotr no " + exnumber);
								}

								if (hit.collider.name == "right") {
										audio.PlayOneShot (buttonSound);
										truck.eulerAngles = new Vector3 (0, -137.3f, 0);
										cashdialog.SetActive(false);
										Debug.Log ("right click");
										exnumber--;
										leftSelectButton.SetActive (true);
									
										Debug.Log ("Excavaotr no " + exnumber);
								}

								if (hit.collider.gameObject.name == "back") {
										audio.PlayOneShot (buttonSound);
										Application.LoadLevel (Application.loadedLevel - 1);
								}

								if (hit.collider.name == "select") {
										audio.PlayOneShot (buttonSound);
										cashdialog.SetActive(false);
										
											// Choice 1 is free and always proceeds; 2 to 4 proceed
											// only if their status pref is 1, and an unowned one
											// does nothing.
											if(exnumber>1){
											if (exnumber == 2) {	
			if (PlayerPrefs.GetInt ("redtruckstatus") == 1) {
													Application.LoadLevel (Application.loadedLevel + 1);
											} 
			} else if (exnumber == 3) {
			if (PlayerPrefs.GetInt ("backtruckstatus") == 1) {
													Application.LoadLevel (Application.loadedLevel + 1);
											}
			} else if (exnumber == 4) {
			if (PlayerPrefs.GetInt ("whitetruckstatus") == 1) {
													Application.LoadLevel (Application.loadedLevel + 1);
											}
			}
											}
										else
											{
											Application.LoadLevel (Application.loadedLevel + 1);
										}
								}

								// Undoes the insufficient-cash state: hides the dialog and
								// re-enables the buttons hidden by the buy branch.
								if (hit.collider.name == "okbutton") {
										audio.PlayOneShot (buttonSound);
										
										Debug.Log ("clickitok");
										cashdialog.SetActive (false);
										for (int i = 0; i < buttons.Length-1; i++) {
												buttons [i].SetActive (true);
										}
										buttons[2].GetComponent<SpriteRenderer>().enabled=true;
										buttons[2].GetComponent<BoxCollider>().enabled=true;
								}

								if (hit.collider.name == "buy") {
										audio.PlayOneShot (buttonSound);
										
										if(exnumber>1){
										if (exnumber == 2) {
												if (PlayerPrefs.GetInt ("redtruckstatus") == 0) {
														// Example: with 6000 cash, buying choice 2 sets
														// redtruckstatus to 1 and leaves 1000; choice 3 at
														// 8000 would instead open the cash dialog.
														if (PlayerPrefs.GetInt ("Cash") >= 5000) {
																PlayerPrefs.SetInt ("redtruckstatus", 1);
															PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")-5000);
															cash.text=PlayerPrefs.GetInt("Cash")+"$";
														} else {
					// Not enough cash: shows the dialog, hides every button except the last entry
					// and disables rendering and collision on entry 2 until okbutton restores
					// them.
					cashdialog.SetActive(true);
					for (int i = 0; i < buttons.Length-1; i++) {
															buttons [i].SetActive (false);
													}
					buttons[2].GetComponent<SpriteRenderer>().enabled=false;
					buttons[2].GetComponent<BoxCollider>().enabled=false;
														}
												}
										} else if (exnumber == 3) {
												if (PlayerPrefs.GetInt ("backtruckstatus") == 0) {
														if (PlayerPrefs.GetInt ("Cash") >= 8000) {
																PlayerPrefs.SetInt ("backtruckstatus", 1);
																PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")-8000);
																cash.text=PlayerPrefs.GetInt("Cash")+"$";
														} else {
					cashdialog.SetActive(true);
					for (int i = 0; i < buttons.Length-1; i++) {
															buttons [i].SetActive (false);
													}
					buttons[2].GetComponent<SpriteRenderer>().enabled=false;
					buttons[2].GetComponent<BoxCollider>().enabled=false;
														}
												}
										} else if (exnumber == 4) {
												if (PlayerPrefs.GetInt ("whitetruckstatus") == 0) {
														if (PlayerPrefs.GetInt ("Cash") >= 10000) {
																PlayerPrefs.SetInt ("whitetruckstatus", 1);
																PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")-10000);
																cash.text=PlayerPrefs.GetInt("Cash")+"$";
														} else {
					cashdialog.SetActive(true);
					for (int i = 0; i < buttons.Length-1; i++) {
															buttons [i].SetActive (false);
													}
					buttons[2].GetComponent<SpriteRenderer>().enabled=false;
					buttons[2].GetComponent<BoxCollider>().enabled=false;

														}
												}
										}

										}
								}	
						}
				}
	}
}
