/*
 * Runs a path selection screen. On wake it reads how many paths are unlocked from the PathNo
 * preference, and each frame it makes that many entries of levels clickable. A left click is
 * resolved with a physics raycast from the main camera: hitting backBtn loads missionSelection,
 * and in scene build index 3 hitting an object named path1 to path7 stores that number under Path
 * and loads scene 4.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class level1 : MonoBehaviour {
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
		// A missing key reads as 0, so on first run this raises the count to 1 and one path starts
		// unlocked.
		if (PlayerPrefs.GetInt("PathNo")==0){
			PlayerPrefs.SetInt("PathNo",1);
		}
		// Values of 8 or more are written back as 7, so PathNo is at most 7 and levels must hold
		// at least that many entries for the loop in Update.
		if (PlayerPrefs.GetInt("PathNo")>=8){
			PlayerPrefs.SetInt("PathNo",7);
		}
		PathNo =PlayerPrefs.GetInt("PathNo");
    }
    void Update() {
		if(Input.GetKeyDown(KeyCode.Escape))
		{                     
			// Escape loads the scene whose build index is one below the current one.
			Application.LoadLevel (Application.loadedLevel - 1);
		}	
		// Repeats every frame. Entries 0 to PathNo-1 get their BoxCollider enabled so the raycast
		// can hit them, and their SpriteRenderer hidden; with PathNo 3, levels[0] to levels[2]
		// change.
		for(int i=0; i < PathNo  ;i++){
			levels[i].GetComponent<BoxCollider>().enabled = true;	
			levels[i].GetComponent<SpriteRenderer> ().enabled = false;
		}		
		
		
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);		
		if(check && Input.GetMouseButtonDown(0) && hit.collider != null)
		{
			if(hit.collider.gameObject == backBtn)
			{
				Application.LoadLevel("missionSelection");
			}
			if(Application.loadedLevel == 3)
			{
				// Each name maps to its own number. A hit on path5 shows loading, saves Path = 5
				// and loads scene 4.
				if(hit.collider.name == "path1")
				{
						loading.SetActive(true);
						PlayerPrefs.SetInt("Path",1);
						Debug.Log("path" + PlayerPrefs.GetInt("Path"));
						Application.LoadLevel(4);
				}
				if(hit.collider.name == "path2")
				{
						loading.SetActive(true);
						PlayerPrefs.SetInt("Path",2);
						Debug.Log("path" + PlayerPrefs.GetInt("Path"));
						Application.LoadLevel(4);
				}
				if(hit.collider.name == "path3")
				{
						loading.SetActive(true);
						PlayerPrefs.SetInt("Path",3);
						Debug.Log("path" + PlayerPrefs.GetInt("Path"));
						Application.LoadLevel(4);
				}
				if(hit.collider.name == "path4")
				{
						loading.SetActive(true);
						PlayerPrefs.SetInt("Path",4);
						Debug.Log("path" + PlayerPrefs.GetInt("Path"));
						Application.LoadLevel(4);
				}	
				if(hit.collider.name == "path5")
				{
						loading.SetActive(true);
						PlayerPrefs.SetInt("Path",5);
						Debug.Log("path" + PlayerPrefs.GetInt("Path"));
						Application.LoadLevel(4);
				}
				if(hit.collider.name == "path6")
				{
						loading.SetActive(true);
						PlayerPrefs.SetInt("Path",6);
						Debug.Log("path" + PlayerPrefs.GetInt("Path"));
						Application.LoadLevel(4);
				}
				if(hit.collider.name == "path7")
				{
						loading.SetActive(true);
						PlayerPrefs.SetInt("Path",7);
						Debug.Log("path" + PlayerPrefs.GetInt("Path"));
						Application.LoadLevel(4);
				}
			}
		}
	}
}
