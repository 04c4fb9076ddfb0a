/*
 * Runs a third path selection screen. Awake reads the unlocked count from PathNo3 and caps it at
 * 7. Every frame the first PathNo entries of levels get clickable colliders and hidden sprites. A
 * raycast click on backBtn returns to missionSelection, and in build index 10 a click on path1 to
 * path7 saves that number under Path3 and loads scene 6.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class level3 : MonoBehaviour {
	public GameObject[] levels;
	RaycastHit hit;
	public bool check;
	public GameObject backBtn;
	public GameObject loading;
	public int PathNo;
	Collider path_number;
	void Start() {
		MoPubAds.showAd (MoPubAds._interstitialOnSelectionId);
	}
	void Awake(){
		// Values of 8 or more become 7. Zero is not raised, so with no saved PathNo3 nothing is
		// unlocked.
		if (PlayerPrefs.GetInt("PathNo3")>=8){
			PlayerPrefs.SetInt("PathNo3",7);
		}
		PathNo =PlayerPrefs.GetInt("PathNo3");
	}
    void Update() {

		if(Input.GetKeyDown(KeyCode.Escape))
		{                     

			// Escape loads the scene at the current build index minus one.
			Application.LoadLevel (Application.loadedLevel - 1);
		}	
		// Enables the BoxCollider and hides the SpriteRenderer of entries 0 to PathNo-1. With
		// PathNo 2, only levels[0] and levels[1] change.
		for(int i=0; i <PathNo;i++){
			levels[i].GetComponent<BoxCollider>().enabled = true;
			levels[i].GetComponent<SpriteRenderer> ().enabled = false;
		}		

		
		// Only enabled 3D colliders can be hit, so locked entries cannot be picked.
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);		
		if(check && Input.GetMouseButtonDown(0) && hit.collider != null)
		{
			if(hit.collider.gameObject == backBtn)
			{
				Application.LoadLevel("missionSelection");
			}
			// A hit on path6 while build index 10 is loaded saves Path3 = 6, shows loading and
			// loads scene 6.
			if(Application.loadedLevel == 10)
			{
				if(hit.collider.name == "path1")
				{
					loading.SetActive(true);
					PlayerPrefs.SetInt("Path3",1);
					Debug.Log("path" + PlayerPrefs.GetInt("Path3"));
					Application.LoadLevel(6);
				}
				if(hit.collider.name == "path2")
				{
					loading.SetActive(true);
					PlayerPrefs.SetInt("Path3",2);
					Debug.Log("path" + PlayerPrefs.GetInt("Path3"));
					Application.LoadLevel(6);
				}
				if(hit.collider.name == "path3")
				{
					loading.SetActive(true);
					PlayerPrefs.SetInt("Path3",3);
					Debug.Log("path" + PlayerPrefs.GetInt("Path3"));
					Application.LoadLevel(6);
				}
				if(hit.collider.name == "path4")
				{
					loading.SetActive(true);
					PlayerPrefs.SetInt("Path3",4);
					Debug.Log("path" + PlayerPrefs.GetInt("Path3"));
					Application.LoadLevel(6);
				}
				if(hit.collider.name == "path5")
				{
					loading.SetActive(true);
					PlayerPrefs.SetInt("Path3",5);
					Debug.Log("path" + PlayerPrefs.GetInt("Path3"));
					Application.LoadLevel(6);
				}
				if(hit.collider.name == "path6")
				{
					loading.SetActive(true);
					PlayerPrefs.SetInt("Path3",6);
					Debug.Log("path" + PlayerPrefs.GetInt("Path3"));
					Application.LoadLevel(6);
				}
				if(hit.collider.name == "path7")
				{
					loading.SetActive(true);
					PlayerPrefs.SetInt("Path3",7);
					Debug.Log("path" + PlayerPrefs.GetInt("Path3"));
					Application.LoadLevel(6);
				}
			}

		}
	}
}
