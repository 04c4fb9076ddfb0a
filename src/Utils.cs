/*
 * Scales coordinates written for an 800 by 480 layout to the current screen size, and reports
 * presses of the Escape key.
 */
using UnityEngine;

public class Utils  {

	public static  float getX(float valX){

		// The percent steps reduce to valX / 800 * Screen.width, so 400 on a 1600-pixel-wide
		// screen gives 800.
		float temp = valX/800 * 100;
		return ((temp /100) * Screen.width);
	}


	public static float getY(float valY){

		float temp = valY/480 * 100;
		return ((temp/100) * Screen.height);
	}

	 public bool isBackKeyPressed(){

		return (Input.GetKeyDown(KeyCode.Escape));
	}

//  percent measurement
	// percentage X

	public static float percX(float valX){

		float temp1 = valX /800 * 100 ;
		return ((temp1 /100 )  * Screen.width);
	}

	// percentage Y
	
	public static float percY(float valY){
		
		float temp1 = valY/480 * 100;
		return ((temp1/100) * Screen.height);
	}
}
