using UnityEngine;

public class Forever : MonoBehaviour
{
	public static Forever newf = null;
	
	/// <summary>
	/// The first instance survives scene loads. Any later copy destroys itself, so only one exists.
	/// </summary>
	void Awake()
	{
		if (newf) 
		{
			Destroy(gameObject);
		}
		else
		{
			newf = this;
			DontDestroyOnLoad(transform.gameObject);
		}
	}

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
