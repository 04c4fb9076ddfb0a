/*
 * Watches objects tagged crone, and this object's trigger destroys any it touches. When none
 * remain, the level either ends or, with Path5 at 7, goes on to a destination. Touching an object
 * tagged unreal shows fire and flags a crash.
 */
using UnityEngine;
using System.Collections;

public class crone_detection : MonoBehaviour {

	public GameObject alert;
	bool alertShown;
	public GameObject canvas;
	public GameObject arrow;
	public GameObject destination;
	int id5;
	public GameObject _unrealFire;
	
	void Start () {

		id5 = PlayerPrefs.GetInt("Path5");

	
	}
	
	// Update is called once per frame
	void Update () {

		// The tag query runs every frame, and a stored Path5 of 7 takes the branch below instead
		// of this one.
		if (id5!= 7 && GameObject.FindGameObjectsWithTag("crone").Length <=0 )
		{
			StartCoroutine("success");
		}

		// With Path5 at 7, clearing them shows the alert once, guarded by alertShown, then move
		// reveals the arrow and destination.
		if (id5== 7 && GameObject.FindGameObjectsWithTag("crone").Length <=0 && alertShown == false )
		{
		
			alert.SetActive(true);
			canvas.SetActive(false);
			StartCoroutine("move");
			alertShown = true;
		}


	}
	
	
	public void OnTriggerStay(Collider col)
	{
		if (col.collider.tag == "crone") 
	{

			Destroy(col.collider.gameObject,0f);

		}
		
		if (col.gameObject.tag == "unreal") {
			
			_unrealFire.SetActive(true);
			// The fire shows at once, and GameOver sets isCrashed 3 s later on the object named
			// MainCamera, found by name rather than by tag.
			StartCoroutine (GameOver (3f));
		}

	}

	IEnumerator GameOver(float time){
		
		yield return new WaitForSeconds (time);
		GameObject.Find ("MainCamera").GetComponent<GameSetup>().isCrashed = true;

		
	}
	
	IEnumerator move(){
		
		yield return new WaitForSeconds (3f);
		alert.SetActive(false);
		canvas.SetActive(true);
		arrow.SetActive (true);
		destination.SetActive(true);
		
	}

	IEnumerator success (){
	
		// This delay is shorter than in the path version, and the same finish, 100-coin reward and
		// time freeze follow.
		yield  return new WaitForSeconds (3.5f);
		GameObject.FindWithTag("MainCamera").GetComponent<GameSetup>().isLevelFinish= true;
		GameObject.FindWithTag("MainCamera").GetComponent<GameSetup>().canvas.SetActive (false);
		PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney")+ 100);
		Time.timeScale = 0f;	
	}



}
