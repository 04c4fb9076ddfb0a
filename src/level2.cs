/*
 * Runs a second path selection screen, the same as the first but with its own preference keys and
 * scenes. The unlocked count comes from PathNo2 and sets how many entries of levels accept clicks
 * each frame. A raycast click on backBtn loads missionSelection. In scene build index 9, a click
 * on path1 to path7 saves that number under Path2 and loads scene 5.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class level2 : MonoBehaviour {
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
	
		// Only the upper bound is clamped here. A missing or zero PathNo2 leaves PathNo at 0, so
		// the loop in Update unlocks no entry.
		if (PlayerPrefs.GetInt("PathNo2")>=8){
			PlayerPrefs.SetInt("PathNo2",7);
		}
		PathNo =PlayerPrefs.GetInt("PathNo2");
		Debug.Log (PlayerPrefs.GetInt ("PathNo2"));
	}
    void Update() {

		if(Input.GetKeyDown(KeyCode.Escape))
		{                     

			// Escape steps back to the previous build index.
			Application.LoadLevel (Application.loadedLevel - 1);
		}	
		// Each frame, enables the BoxCollider and hides the SpriteRenderer of the first PathNo
		// entries, and logs each index. levels needs at least PathNo elements.
		for (int i =0;i < PathNo;i++){
			levels[i].GetComponent<BoxCollider>().enabled = true;
			Debug.Log (i);
			levels[i].GetComponent<SpriteRenderer> ().enabled = false;
		}
		
		
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);		
		if(check && Input.GetMouseButtonDown(0) && hit.collider != null)
		{
			if(hit.collider.gameObject == backBtn)
			{
				Application.LoadLevel("missionSelection");
			}
			// These clicks are handled only while build index 9 is loaded. For example, path3
			// stores Path2 = 3 before scene 5 loads.
			if(Application.loadedLevel == 9)
			{
				if(hit.collider.name == "path1")
				{
					loading.SetActive(true);
					PlayerPrefs.SetInt("Path2",1);
					Debug.Log("path" + PlayerPrefs.GetInt("Path2"));
					Application.LoadLevel(5);
				}
				if(hit.collider.name == "path2")
				{
					loading.SetActive(true);
					PlayerPrefs.SetInt("Path2",2);
					Debug.Log("path" + PlayerPrefs.GetInt("Path2"));
					Application.LoadLevel(5);
				}
				if(hit.collider.name == "path3")
				{
					loading.SetActive(true);
					PlayerPrefs.SetInt("Path2",3);
					Debug.Log("path" + PlayerPrefs.GetInt("Path2"));
					Application.LoadLevel(5);
				}
				if(hit.collider.name == "path4")
				{
					loading.SetActive(true);
					PlayerPrefs.SetInt("Path2",4);
					Debug.Log("path" + PlayerPrefs.GetInt("Path2"));
					Application.LoadLevel(5);
				}
				if(hit.collider.name == "path5")
				{
					loading.SetActive(true);
					PlayerPrefs.SetInt("Path2",5);
					Debug.Log("path" + PlayerPrefs.GetInt("Path2"));
					Application.LoadLevel(5);
				}
				if(hit.collider.name == "path6")
				{
					loading.SetActive(true);
					PlayerPrefs.SetInt("Path2",6);
					Debug.Log("path" + PlayerPrefs.GetInt("Path2"));
					Application.LoadLevel(5);
				}
				if(hit.collider.name == "path7")
				{
					loading.SetActive(true);
					PlayerPrefs.SetInt("Path2",7);
					Debug.Log("path" + PlayerPrefs.GetInt("Path2"));
					Application.LoadLevel(5);
				}
			}
		}
	}
}
