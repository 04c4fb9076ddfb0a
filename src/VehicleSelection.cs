using UnityEngine;

public class VehicleSelection : MonoBehaviour {

	// All the game objects to switch between
	public GameObject[] GOList;
	
	// The current game object being displayed
	private int _currentID;
	
	// Text To display the name of the current object
	public TextMesh pricetruck;
	public TextMesh BuyMsg;
	
	public Transform GOLocationSpot;   // This is for centering the game objects in the same place
	
	// price
	public float score1;
	public GameObject buy_btn;
	public GameObject next_btn;
	public int count;
	public TextMesh money;
	
	public UnityEngine.UI.Image bar;
	private float money1;
	public float id;

	public int priceYellow = 800;
	public int priceorange = 1500;

		// Use this for initialization
	void Start ()
	{
		// id keeps the index saved by the last visit; the key is then reset so the shop opens on
		// entry 0.
		id = PlayerPrefs.GetInt("tractor");
		PlayerPrefs.SetInt("tractor",0);
		if(GOLocationSpot == null){
			
			GOLocationSpot = transform;   // Make sure the spot has been set for the selected game objects to appear
			
		}
		
		// Loop through thelist and set all the display objects inactive and sync them to the same position
		foreach(GameObject GO in GOList)
		{
			
			// Set the location
			GO.transform.position = GOLocationSpot.position;
			
			// Set as Inactive
			GO.active = false;
			
		}
		
		
		// Shows entry 0 and saves 0 to "tractor"; _currentID already starts at 0, so hiding the
		// old entry first touches the same object.
		ShowID(0);
		
	}

	public void ButtonBack()
	{
		Application.LoadLevel("main");
	}
	
	public void buy()
	{

		// Entry 1 costs priceYellow and entry 2 priceorange; ownership is saved as TruckBuyStatus1
		// = 1 and TruckBuyStatus2 = 2, and every other entry is free.
		if(PlayerPrefs.GetInt("tractor")== 1 && PlayerPrefs.GetInt("TruckBuyStatus1")!= 1)
		{

			Debug.Log(PlayerPrefs.GetInt("PocketMoney"));

			// The balance check keeps PocketMoney from going below zero: 1000 coins buying an 800
			// truck leaves 200.
			if(PlayerPrefs.GetInt("PocketMoney") >= priceYellow)
			{

				Debug.Log("select yellow truck");
				PlayerPrefs.SetInt("TruckBuyStatus1", 1);
				
				//deduct money
				PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney")- priceYellow);

				buy_btn.SetActive(false);
				next_btn.SetActive(true);
				
			}
			else 
			{
				BuyMsg.text = "You can not buy this tractor";	
			}


		}

		else  if(PlayerPrefs.GetInt("tractor")== 2 && PlayerPrefs.GetInt("TruckBuyStatus2")!= 2)
		{
			if(PlayerPrefs.GetInt("PocketMoney") >= priceorange)
			{
				Debug.Log("select orange truck");
				
				//      deduct money
				PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney")- priceorange);
				
				PlayerPrefs.SetInt("TruckBuyStatus2", 2);
				buy_btn.SetActive(false);
				next_btn.SetActive(true);
				
			}
			else 
			{
				BuyMsg.text = "You can not buy this tractor";	
			}
			
			
		}
		
	}
	
	public void ButtonNext()
	{
		Application.LoadLevel("missionSelection");
	}
	
	// Update is called once per frame
	void Update () {

		// Next:
		if(Input.GetKeyDown(KeyCode.RightArrow))
		{	
			ShowNext();
		}
		
		// Previous:
		if(Input.GetKeyDown(KeyCode.LeftArrow))
		{
			ShowPrevious();
		}


		// It is to show the buying button or the next button .


		if(PlayerPrefs.GetInt("tractor")== 1 && PlayerPrefs.GetInt("TruckBuyStatus1")!= 1)
		{
			// Checked every frame, so the buttons switch as soon as buy saves the status or the
			// shown entry changes.
			buy_btn.SetActive(true);
			next_btn.SetActive(false);
			pricetruck.text = "800 Coins";
		}
		else if(PlayerPrefs.GetInt("tractor")== 2 && PlayerPrefs.GetInt("TruckBuyStatus2")!= 2)
		{
			buy_btn.SetActive(true);
			next_btn.SetActive(false);
			pricetruck.text = "1500 Coins";
		}
		else 
		{
			buy_btn.SetActive(false);
			next_btn.SetActive(true);
			pricetruck.text = "Free";
			BuyMsg.text = string.Empty;


			// The balance text is only refreshed while a free or owned entry is shown.
			money1 = PlayerPrefs.GetInt("PocketMoney");

			money.text = "Earned Money= " + money1.ToString() + " Coins";

		}

	}
	
	
	
	public void ShowNext()
	{
		ShowID(_currentID+1);
	}
	
	public void ShowPrevious()
	{
		ShowID(_currentID-1);	
	}
	
	// Set the id and display / hide the selected game object
	private void ShowID(int ID)
	{
		// If too high
		if(ID == GOList.Length){
			// Wraps only one step past either end, which is all ShowNext and ShowPrevious ever ask
			// for.
			ID = 0;
		}
		
		// If too low
		else if(ID <= -1){
			ID = GOList.Length - 1;	
		}
		
		// Set old one as inactive
		GOList[_currentID].active = false;
		
		// Save new ID
		_currentID = ID;
		
		// Set it as active
		GOList[_currentID].active = true;


		// buy and Update read the shown index back from this key.
		PlayerPrefs.SetInt("tractor",_currentID);

		Debug.Log(_currentID);
	}
	

}
